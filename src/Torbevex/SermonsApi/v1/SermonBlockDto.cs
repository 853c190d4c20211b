using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Sermon block.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class SermonBlockDto
		: ServiceDto<SermonBlockDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="SermonBlockDto" /> class.
		/// </summary>
		public SermonBlockDto() {
		}

		/// <summary>
		/// Gets or sets the identifier.
		/// </summary>
		public string Id { get; set; }

		/// <summary>
		/// Gets or sets the kind.
		/// </summary>
		public string Kind { get; set; }

		/// <summary>
		/// Gets or sets the question.
		/// </summary>
		public bool? Question { get; set; }

		/// <summary>
		/// Gets or sets the handout.
		/// </summary>
		public bool? Handout { get; set; }

		/// <summary>
		/// Gets or sets the needs slides.
		/// </summary>
		public bool? NeedsSlides { get; set; }

		/// <summary>
		/// Gets or sets the indent.
		/// </summary>
		public int? Indent { get; set; }

		/// <summary>
		/// Gets or sets the content.
		/// </summary>
		public global::System.Collections.Generic.IReadOnlyList<SermonBlockContentItemDto> Content { get; set; }

		/// <summary>
		/// Gets or sets the passage.
		/// </summary>
		public SermonPassageDto Passage { get; set; }

		/// <summary>
		/// Gets or sets the clipping.
		/// </summary>
		public SermonClippingDto Clipping { get; set; }

		/// <summary>
		/// Gets or sets the style.
		/// </summary>
		public string Style { get; set; }

		/// <summary>
		/// Gets or sets the slide groups.
		/// </summary>
		public global::System.Collections.Generic.IReadOnlyList<SlideGroupDto> SlideGroups { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="SermonBlockDto" />.
		/// </summary>
		public override bool IsEquivalentTo(SermonBlockDto other) {
			// Every field takes part in the comparison. The nullable flags and Indent treat null
			// as different from false or 0. Content and SlideGroups are compared in order, and a
			// null list differs from an empty one. Passage and Clipping compare deeply, and two
			// nulls count as equal. Blocks that differ only in Id are not equivalent.
			return other != null && Id == other.Id && Kind == other.Kind && Question == other.Question && Handout == other.Handout && NeedsSlides == other.NeedsSlides && Indent == other.Indent && ServiceDataUtility.AreEquivalentFieldValues(Content, other.Content) && ServiceDataUtility.AreEquivalentDtos(Passage, other.Passage) && ServiceDataUtility.AreEquivalentDtos(Clipping, other.Clipping) && Style == other.Style && ServiceDataUtility.AreEquivalentFieldValues(SlideGroups, other.SlideGroups);
		}
	}
}
