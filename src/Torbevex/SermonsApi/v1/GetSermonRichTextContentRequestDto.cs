using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Gets the rich text of a sermon document.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class GetSermonRichTextContentRequestDto
		: ServiceDto<GetSermonRichTextContentRequestDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="GetSermonRichTextContentRequestDto" /> class.
		/// </summary>
		public GetSermonRichTextContentRequestDto() {
		}

		/// <summary>
		/// Gets or sets the unique document identifier for which rich text is being requested.
		/// </summary>
		public string Id { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="GetSermonRichTextContentRequestDto" />.
		/// </summary>
		public override bool IsEquivalentTo(GetSermonRichTextContentRequestDto other) {
			// Ids are compared with the string == operator, which is ordinal and case-sensitive.
			// Two requests with null Ids are equivalent, but a null Id never matches an empty Id.
			return other != null && Id == other.Id;
		}
	}
}
