namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// Represents media style.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class SlideGroupMediaStyleDto : global::Facility.Core.ServiceDto<SlideGroupMediaStyleDto>
	{
		public SlideGroupMediaStyleDto()
		{
		}

		/// <summary>
		/// Gets or sets the font weight (e.g. normal, strong).
		/// </summary>
		public string? FontWeight { get; set; }

		/// <summary>
		/// Gets or sets the font style (e.g. normal, italic).
		/// </summary>
		public string? FontStyle { get; set; }

		/// <summary>
		/// Gets or sets the font capitalization (e.g. normal, allcaps).
		/// </summary>
		public string? FontCapitals { get; set; }

		/// <summary>
		/// Gets or sets the font family (a comma separated list of font names).
		/// </summary>
		public string? FontFamily { get; set; }

		/// <summary>
		/// Gets or sets the font color.
		/// </summary>
		public string? FontColor { get; set; }

		/// <summary>
		/// Gets or sets the font size in pixels.
		/// </summary>
		public double? FontSize { get; set; }

		/// <summary>
		/// Gets or sets the spacing factor between characters (1.0 = normal).
		/// </summary>
		public double? FontSpacing { get; set; }

		/// <summary>
		/// Gets or sets the opacity (1.0 = opaque).
		/// </summary>
		public double? Opacity { get; set; }

		/// <summary>
		/// Gets or sets the rotation in degrees (clockwise).
		/// </summary>
		public double? Rotation { get; set; }

		/// <summary>
		/// Gets or sets the horizontal alignment (e.g. Left, Center, Right).
		/// </summary>
		public string? HorizontalAlignment { get; set; }

		/// <summary>
		/// Gets or sets the vertical alignment (e.g. Top, Center, Bottom).
		/// </summary>
		public string? VerticalAlignment { get; set; }

		/// <summary>
		/// Gets or sets the top margin in pixels.
		/// </summary>
		public int? TopMargin { get; set; }

		/// <summary>
		/// Gets or sets the bottom margin in pixels.
		/// </summary>
		public int? BottomMargin { get; set; }

		/// <summary>
		/// Gets or sets the left margin in pixels.
		/// </summary>
		public int? LeftMargin { get; set; }

		/// <summary>
		/// Gets or sets the right margin in pixels.
		/// </summary>
		public int? RightMargin { get; set; }

		/// <summary>
		/// Gets or sets the line height in pixels.
		/// </summary>
		public double? LineHeight { get; set; }

		/// <summary>
		/// Gets or sets the height of the second line in pixels (when shortening text).
		/// </summary>
		public double? LineHeight2 { get; set; }

		/// <summary>
		/// Gets or sets the height in pixels.
		/// </summary>
		public int? Height { get; set; }

		/// <summary>
		/// Gets or sets the width in pixels.
		/// </summary>
		public int? Width { get; set; }

		/// <summary>
		/// Checks whether the specified DTO is equivalent to the current instance.
		/// </summary>
		public override bool IsEquivalentTo(SlideGroupMediaStyleDto other)
		{
			// A null argument is never equivalent. Every field below must match for a true result,
			// and the first mismatch returns false.
			if (other is null)
				return false;
			// Strings are compared ordinally and case-sensitively, so a weight of "Strong" does
			// not match "strong". An unset value also does not match an empty string.
			if (FontWeight != other.FontWeight)
				return false;
			if (FontStyle != other.FontStyle)
				return false;
			if (FontCapitals != other.FontCapitals)
				return false;
			if (FontFamily != other.FontFamily)
				return false;
			if (FontColor != other.FontColor)
				return false;
			// Doubles are compared exactly, with no tolerance: 12.0 and 12.000001 differ, and a
			// NaN value never matches, even itself.
			if (FontSize != other.FontSize)
				return false;
			if (FontSpacing != other.FontSpacing)
				return false;
			if (Opacity != other.Opacity)
				return false;
			if (Rotation != other.Rotation)
				return false;
			if (HorizontalAlignment != other.HorizontalAlignment)
				return false;
			if (VerticalAlignment != other.VerticalAlignment)
				return false;
			// An unset margin differs from a margin of zero.
			if (TopMargin != other.TopMargin)
				return false;
			if (BottomMargin != other.BottomMargin)
				return false;
			if (LeftMargin != other.LeftMargin)
				return false;
			if (RightMargin != other.RightMargin)
				return false;
			if (LineHeight != other.LineHeight)
				return false;
			// LineHeight2 is compared on its own, so two styles with the same LineHeight still
			// differ when only one of them sets it.
			if (LineHeight2 != other.LineHeight2)
				return false;
			if (Height != other.Height)
				return false;
			if (Width != other.Width)
				return false;
			return true;
		}
	}
}
