// Stand-in for Libronix.DigitalLibrary.RichText: the plain XML form of a rich-text sequence. Each
// element is one flat XML element named after its type ("Paragraph", "Run", "End", ...), its set
// properties as attributes and a run's text as content, so unbalanced sequences survive too:
// <RichText><Paragraph FontSize="12"/><Run FontBold="true">In the beginning</Run><End/></RichText>
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Libronix.DataTypes;
using Libronix.Globalization;
using Libronix.RichText;

namespace Libronix.DigitalLibrary.RichText
{
	public static class DigitalLibraryRichText
	{
		public static RichTextSerializer Serializer { get; } = new RichTextSerializer();
	}

	public sealed class RichTextSerializer
	{
		public string WriteRichTextToXml(IEnumerable<RichTextElement> elements) =>
			new XElement("RichText", elements.Select(WriteElement)).ToString(SaveOptions.DisableFormatting);

		public IReadOnlyList<RichTextElement> ReadRichTextFromXml(string xml) =>
			XElement.Parse(xml, LoadOptions.PreserveWhitespace).Elements().Select(ReadElement).ToList();

		private static XElement WriteElement(RichTextElement element)
		{
			var type = element.GetType();
			var result = new XElement(type.Name.Substring(c_prefix.Length));
			foreach (var property in GetProperties(type))
			{
				var value = property.GetValue(element);
				if (value == null)
					continue;
				if (property.Name == "Text")
					result.Add(new XText((string) value));
				else
					result.SetAttributeValue(property.Name, FormatValue(value));
			}
			return result;
		}

		private static RichTextElement ReadElement(XElement xml)
		{
			var type = typeof(RichTextElement).Assembly.GetType(typeof(RichTextElement).Namespace + "." + c_prefix + xml.Name.LocalName);
			if (type == null || !typeof(RichTextElement).IsAssignableFrom(type) || type.IsAbstract)
				throw new FormatException("Unknown rich-text element: " + xml.Name.LocalName);
			var element = (RichTextElement) Activator.CreateInstance(type);
			foreach (var property in GetProperties(type))
			{
				if (property.Name == "Text")
					property.SetValue(element, xml.Value);
				else if (xml.Attribute(property.Name) is XAttribute attribute)
					property.SetValue(element, ParseValue(Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType, attribute.Value));
			}
			return element;
		}

		private static IEnumerable<PropertyInfo> GetProperties(Type type) => type.GetProperties().Where(x => x.CanWrite);

		private static string FormatValue(object value) => value switch
		{
			bool flag => flag ? "true" : "false",
			double number => number.ToString("R", CultureInfo.InvariantCulture),
			int number => number.ToString(CultureInfo.InvariantCulture),
			DataTypeReference reference => reference.SaveToString(),
			_ => value.ToString(),
		};

		private static object ParseValue(Type type, string text)
		{
			if (type == typeof(string))
				return text;
			if (type == typeof(bool))
				return text == "true";
			if (type == typeof(double))
				return double.Parse(text, CultureInfo.InvariantCulture);
			if (type == typeof(int))
				return int.Parse(text, CultureInfo.InvariantCulture);
			if (type == typeof(Color32))
				return Color32.TryParse(text) ?? throw new FormatException("Bad color: " + text);
			if (type == typeof(RichTextFrameThickness))
				return RichTextFrameThickness.Parse(text);
			if (type == typeof(LanguageName))
				return new LanguageName(text);
			if (type == typeof(DataTypeReference))
				return DataTypeUtility.TryLoadReference(text);
			throw new FormatException("Unsupported rich-text property type: " + type.Name);
		}

		private const string c_prefix = "RichText";
	}
}
