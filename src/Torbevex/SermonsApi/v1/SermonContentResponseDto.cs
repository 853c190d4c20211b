using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Describes the content of a sermon document.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class SermonContentResponseDto
		: ServiceDto<SermonContentResponseDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="SermonContentResponseDto" /> class.
		/// </summary>
		public SermonContentResponseDto() {
		}

		/// <summary>
		/// Gets or sets the sermon document content.
		/// </summary>
		public string Content { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="SermonContentResponseDto" />.
		/// </summary>
		public override bool IsEquivalentTo(SermonContentResponseDto other) {
			// The serialized content is compared as one string, so equal content serialized
			// differently does not match.
			return other != null && Content == other.Content;
		}
	}
}
