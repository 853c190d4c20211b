namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// Represents an emphasized line within a paragraph with special formatting to signal its excerpt or quote status.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class SpeakerHighlightDto : global::Facility.Core.ServiceDto<SpeakerHighlightDto>
	{
		/// <summary>
		/// All five values are strings, so equivalence depends on their exact text.
		/// </summary>
		public SpeakerHighlightDto()
		{
		}

		/// <summary>
		/// Gets or sets the size of the text the paragraph is displayed in.
		/// </summary>
		public string TextSize { get; set; }

		/// <summary>
		/// Gets or sets the color of the text the paragraph is displayed in.
		/// </summary>
		public string? TextColor { get; set; }

		/// <summary>
		/// Gets or sets the kind of stroke the paragraph is showing.
		/// </summary>
		public string StrokeKind { get; set; }

		/// <summary>
		/// Gets or sets the color of the stroke the paragraph is showing.
		/// </summary>
		public string? StrokeColor { get; set; }

		/// <summary>
		/// Gets or sets the color of the background the paragraph is displayed against.
		/// </summary>
		public string? BackgroundColor { get; set; }

		/// <summary>
		/// Checks whether the specified DTO is equivalent to the current instance.
		/// </summary>
		public override bool IsEquivalentTo(SpeakerHighlightDto other)
		{
			if (other is null)
				return false;
			// Comparison is ordinal and case-sensitive: a color of "#FFFFFF" does not match
			// "#ffffff". An unset color does not match an empty one either.
			if (TextSize != other.TextSize)
				return false;
			if (TextColor != other.TextColor)
				return false;
			if (StrokeKind != other.StrokeKind)
				return false;
			if (StrokeColor != other.StrokeColor)
				return false;
			if (BackgroundColor != other.BackgroundColor)
				return false;
			return true;
		}
	}
}
