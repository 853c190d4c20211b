using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Sermon block content item.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class SermonBlockContentItemDto
		: ServiceDto<SermonBlockContentItemDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="SermonBlockContentItemDto" /> class.
		/// </summary>
		public SermonBlockContentItemDto() {
		}

		/// <summary>
		/// Gets or sets the text.
		/// </summary>
		public string Text { get; set; }

		/// <summary>
		/// Gets or sets a boolean indicating whether to bold the text.
		/// </summary>
		public bool? Bold { get; set; }

		/// <summary>
		/// Gets or sets a boolean indicating whether to italicize the text.
		/// </summary>
		public bool? Italic { get; set; }

		/// <summary>
		/// Gets or sets a boolean indicating whether to underline the text.
		/// </summary>
		public bool? Underline { get; set; }

		/// <summary>
		/// Gets or sets the font capitalization.
		/// </summary>
		public string FontCapitals { get; set; }

		/// <summary>
		/// Gets or sets the font variant.
		/// </summary>
		public string FontVariant { get; set; }

		/// <summary>
		/// Gets or sets the reference.
		/// </summary>
		public SermonReferenceDto Reference { get; set; }

		/// <summary>
		/// Gets or sets the highlight.
		/// </summary>
		public SpeakerHighlightDto Highlight { get; set; }

		/// <summary>
		/// Gets or sets the blank.
		/// </summary>
		public bool? Blank { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="SermonBlockContentItemDto" />.
		/// </summary>
		public override bool IsEquivalentTo(SermonBlockContentItemDto other) {
			// The nullable flags Bold, Italic, Underline and Blank treat unset as distinct from
			// false. An item with Bold unset therefore does not match one with Bold false, even if
			// both render alike. FontCapitals and FontVariant are ordinal string matches.
			// Reference and Highlight use their own equivalence rules, and two nulls count as
			// equal.
			return other != null && Text == other.Text && Bold == other.Bold && Italic == other.Italic && Underline == other.Underline && FontCapitals == other.FontCapitals && FontVariant == other.FontVariant && ServiceDataUtility.AreEquivalentDtos(Reference, other.Reference) && ServiceDataUtility.AreEquivalentDtos(Highlight, other.Highlight) && Blank == other.Blank;
		}
	}
}
