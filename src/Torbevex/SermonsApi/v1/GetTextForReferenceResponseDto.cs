using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Gives text for a specific reference.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class GetTextForReferenceResponseDto
		: ServiceDto<GetTextForReferenceResponseDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="GetTextForReferenceResponseDto" /> class.
		/// </summary>
		public GetTextForReferenceResponseDto() {
		}

		/// <summary>
		/// Gets or sets the text.
		/// </summary>
		public ResourceReferenceTextDto Text { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="GetTextForReferenceResponseDto" />.
		/// </summary>
		public override bool IsEquivalentTo(GetTextForReferenceResponseDto other) {
			// Text is compared through its own equivalence check, which goes deep into resource,
			// reference, content and options. Two null Text values are equivalent.
			return other != null && ServiceDataUtility.AreEquivalentDtos(Text, other.Text);
		}
	}
}
