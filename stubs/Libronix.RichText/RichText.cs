// Stand-in for the Libronix.RichText element model: a flat sequence in which each start element
// (paragraph, section, span, field, link, footnote, interlinear line) is closed by an end element,
// and runs and tabs are leaves.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Libronix.DataTypes;
using Libronix.Globalization;

namespace Libronix.RichText
{
	public abstract class RichTextElement
	{
		/// <summary>Whether an end element closes this element.</summary>
		public bool IsStart => this is RichTextStartElement || this is RichTextSpan;
	}

	public abstract class RichTextStartElement : RichTextElement
	{
	}

	public sealed class RichTextEndElement : RichTextElement
	{
	}

	public sealed class RichTextParagraph : RichTextStartElement
	{
		public RichTextFrameThickness? Margin { get; set; }
		public RichTextFrameThickness? Padding { get; set; }
		public RichTextFrameThickness? BorderThickness { get; set; }
		public double? FontSize { get; set; }
		public bool? FontBold { get; set; }
		public Color32? FontColor { get; set; }
		public Color32? BackgroundColor { get; set; }
		public double? TextIndent { get; set; }
	}

	public sealed class RichTextSection : RichTextStartElement
	{
		public RichTextFrameThickness? Margin { get; set; }
		public double? FontSize { get; set; }
	}

	/// <summary>Character formatting, held by runs and by the spans around them.</summary>
	public abstract class RichTextFormattedElement : RichTextElement
	{
		public bool? FontBold { get; set; }
		public bool? FontItalic { get; set; }
		public bool? FontUnderline { get; set; }
		public double? FontSize { get; set; }
		public Color32? FontColor { get; set; }
		public Color32? BackgroundColor { get; set; }
	}

	public sealed class RichTextSpan : RichTextFormattedElement
	{
	}

	public sealed class RichTextRun : RichTextFormattedElement
	{
		public string Text { get; set; }
	}

	public sealed class RichTextTab : RichTextElement
	{
	}

	public sealed class RichTextFootnote : RichTextStartElement
	{
	}

	/// <summary>Content tagged as a named field of the resource, such as "versenum" or "heading".</summary>
	public sealed class RichTextField : RichTextStartElement
	{
		public string Name { get; set; }
	}

	/// <summary>One line of interlinear text; line 0 is the top line.</summary>
	public sealed class RichTextInterlinearLine : RichTextStartElement
	{
		public int Line { get; set; }
	}

	public sealed class RichTextResourceLink : RichTextStartElement
	{
		public DataTypeReference Reference { get; set; }
		public string ResourceId { get; set; }
		public LanguageName Language { get; set; }
	}

	public struct RichTextFrameThickness : IEquatable<RichTextFrameThickness>
	{
		public RichTextFrameThickness(double uniform)
			: this(uniform, uniform, uniform, uniform)
		{
		}

		public RichTextFrameThickness(double left, double top, double right, double bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public double Left { get; }
		public double Top { get; }
		public double Right { get; }
		public double Bottom { get; }

		public bool Equals(RichTextFrameThickness other) => Left == other.Left && Top == other.Top && Right == other.Right && Bottom == other.Bottom;

		public override bool Equals(object obj) => obj is RichTextFrameThickness other && Equals(other);

		public override int GetHashCode() => (Left, Top, Right, Bottom).GetHashCode();

		public override string ToString() => string.Join(",", new[] { Left, Top, Right, Bottom }.Select(x => x.ToString("R", CultureInfo.InvariantCulture)));

		public static RichTextFrameThickness Parse(string text)
		{
			var parts = text.Split(',');
			return new RichTextFrameThickness(double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture), double.Parse(parts[2], CultureInfo.InvariantCulture), double.Parse(parts[3], CultureInfo.InvariantCulture));
		}
	}

	public struct Color32 : IEquatable<Color32>
	{
		public Color32(byte r, byte g, byte b)
		{
			R = r;
			G = g;
			B = b;
		}

		public static Color32 FromRgb(byte r, byte g, byte b) => new Color32(r, g, b);

		public byte R { get; }
		public byte G { get; }
		public byte B { get; }

		public bool Equals(Color32 other) => R == other.R && G == other.G && B == other.B;

		public override bool Equals(object obj) => obj is Color32 other && Equals(other);

		public override int GetHashCode() => (R, G, B).GetHashCode();

		/// <summary>"#RRGGBB".</summary>
		public override string ToString() => $"#{R:X2}{G:X2}{B:X2}";

		/// <summary>Parses "#RRGGBB"; null for anything else.</summary>
		public static Color32? TryParse(string text) =>
			text != null && text.Length == 7 && text[0] == '#' && int.TryParse(text.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var rgb)
				? new Color32((byte) (rgb >> 16), (byte) (rgb >> 8), (byte) rgb) : default(Color32?);
	}

	public static class RichTextUtility
	{
		/// <summary>Adds the start element now and its end element when disposed.</summary>
		public static IDisposable AddScopedElement(ICollection<RichTextElement> elements, RichTextElement start)
		{
			elements.Add(start);
			return new Scope(() => elements.Add(new RichTextEndElement()));
		}

		private sealed class Scope : IDisposable
		{
			public Scope(Action dispose) => m_dispose = dispose;

			public void Dispose() => m_dispose?.Invoke();

			private Action m_dispose;
		}
	}
}
