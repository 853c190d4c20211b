// Stand-in for Libronix.DataTypes: data types, references and their saved form. The one data type
// here is the Bible ("bible"), whose work is handed on to SIL.Scripture (see Libronix.DataTypes.Bible).
using System.Collections.Generic;
using Libronix.DataTypes.Bible;

namespace Libronix.DataTypes
{
	public abstract class DataType
	{
		protected DataType(string name) => Name = name;

		public string Name { get; }
	}

	public abstract class DataTypeReference
	{
		/// <summary>The raw saved form, such as "bible.43.3.16".</summary>
		public abstract string SaveToString();
	}

	public enum DataTypeRenderStyle
	{
		Default,
		FormatSupplied,
	}

	public static class DataTypeReferenceUtility
	{
		/// <summary>Same passage; a null receiver or argument is never equal.</summary>
		public static bool EqualWithConversion(this DataTypeReference reference, DataTypeReference other) =>
			reference != null && other != null && reference.SaveToString() == other.SaveToString();

		/// <summary>English display text, such as "John 3:16–18".</summary>
		public static string RenderCurrentCulture(this DataTypeReference reference, DataTypeRenderStyle style = DataTypeRenderStyle.Default) =>
			((BibleReference) reference).Render();
	}

	public static class DataTypeUtility
	{
		/// <summary>Loads a raw reference; null, never a throw, for anything that isn't one.</summary>
		public static DataTypeReference TryLoadReference(string raw) => BibleReference.TryLoad(raw);

		public static bool TryCreateReferenceRange(DataTypeReference start, DataTypeReference end, out DataTypeReference range)
		{
			range = start is BibleReferencePoint first && end is BibleReferencePoint last ? BibleReferenceRange.TryCreate(first, last) : null;
			return range != null;
		}
	}

	public static class CommonDataTypes
	{
		public static BibleDataType Bible { get; } = new BibleDataType();
	}

	public sealed class DataTypeManager
	{
		public static DataTypeManager Instance { get; } = new DataTypeManager();

		public DataTypeReference LoadReference(string raw) => DataTypeUtility.TryLoadReference(raw);

		public IReadOnlyDictionary<string, DataType> DataTypes { get; } = new DataTypeDictionary { { CommonDataTypes.Bible.Name, CommonDataTypes.Bible } };

		/// <summary>Answers null for a data type name it doesn't know.</summary>
		private sealed class DataTypeDictionary : Dictionary<string, DataType>, IReadOnlyDictionary<string, DataType>
		{
			DataType IReadOnlyDictionary<string, DataType>.this[string key] => TryGetValue(key, out var value) ? value : null;
		}
	}
}
