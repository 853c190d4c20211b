using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Gets the content of a specific sermon document.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class SermonContentRequestDto
		: ServiceDto<SermonContentRequestDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="SermonContentRequestDto" /> class.
		/// </summary>
		public SermonContentRequestDto() {
		}

		/// <summary>
		/// Gets or sets the unique document identifier for which content is being requested.
		/// </summary>
		public string Id { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="SermonContentRequestDto" />.
		/// </summary>
		public override bool IsEquivalentTo(SermonContentRequestDto other) {
			// Id is an ordinal, case-sensitive match, and null matches only null.
			return other != null && Id == other.Id;
		}
	}
}
