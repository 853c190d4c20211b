namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// Represents a range of text existing in a paragraph or annotation.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class TextRangeDto : global::Facility.Core.ServiceDto<TextRangeDto>
	{
		/// <summary>
		/// The offset counts from the start of the sermon, bullet characters included. An offset of
		/// 4 with a length of 3 covers characters 4, 5 and 6.
		/// </summary>
		public TextRangeDto()
		{
		}

		/// <summary>
		/// Gets or sets the character offset within the sermon that the text begins (includes the leading bullet character --
		/// for example, this property should be 0 when the text begins at the first bullet character in the document).
		/// </summary>
		public int? IndexedOffset { get; set; }

		/// <summary>
		/// Gets or sets the length of the text, in characters.
		/// </summary>
		public int? IndexedLength { get; set; }

		/// <summary>
		/// Checks whether the specified DTO is equivalent to the current instance.
		/// </summary>
		public override bool IsEquivalentTo(TextRangeDto other)
		{
			if (other is null)
				return false;
			// Both values must match. A range with no offset differs from one at offset 0.
			if (IndexedOffset != other.IndexedOffset)
				return false;
			if (IndexedLength != other.IndexedLength)
				return false;
			return true;
		}
	}
}
