using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Describes the rich text of a sermon document.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class GetSermonRichTextContentResponseDto
		: ServiceDto<GetSermonRichTextContentResponseDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="GetSermonRichTextContentResponseDto" /> class.
		/// </summary>
		public GetSermonRichTextContentResponseDto() {
		}

		/// <summary>
		/// Gets or sets the sermon document rich text.
		/// </summary>
		public string Content { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="GetSermonRichTextContentResponseDto" />.
		/// </summary>
		public override bool IsEquivalentTo(GetSermonRichTextContentResponseDto other) {
			// Content is compared as a whole string with an ordinal, case-sensitive match. A
			// formatting-only difference in the rich text, such as whitespace, makes two responses
			// differ.
			return other != null && Content == other.Content;
		}
	}
}
