using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Sermon Clipping.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class SermonClippingDto
		: ServiceDto<SermonClippingDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="SermonClippingDto" /> class.
		/// </summary>
		public SermonClippingDto() {
		}

		/// <summary>
		/// Gets or sets the resource.
		/// </summary>
		public SermonResourceDto Resource { get; set; }

		/// <summary>
		/// Gets or sets the text range.
		/// </summary>
		public SermonTextRangeDto TextRange { get; set; }

		/// <summary>
		/// Gets or sets the title.
		/// </summary>
		public string Title { get; set; }

		/// <summary>
		/// Gets or sets the slide text.
		/// </summary>
		public string SlideText { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="SermonClippingDto" />.
		/// </summary>
		public override bool IsEquivalentTo(SermonClippingDto other) {
			// Resource and TextRange compare deeply, and two nulls count as equal. Title and
			// SlideText are ordinal string matches, so editing the slide text alone makes two
			// clippings differ.
			return other != null && ServiceDataUtility.AreEquivalentDtos(Resource, other.Resource) && ServiceDataUtility.AreEquivalentDtos(TextRange, other.TextRange) && Title == other.Title && SlideText == other.SlideText;
		}
	}
}
