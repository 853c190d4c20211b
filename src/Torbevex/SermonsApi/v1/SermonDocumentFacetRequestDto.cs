using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Narrows down the search results.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class SermonDocumentFacetRequestDto
		: ServiceDto<SermonDocumentFacetRequestDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="SermonDocumentFacetRequestDto" /> class.
		/// </summary>
		public SermonDocumentFacetRequestDto() {
		}

		/// <summary>
		/// Gets or sets the field being faceted.
		/// </summary>
		public string Field { get; set; }

		/// <summary>
		/// Gets or sets the term limit.
		/// </summary>
		/// <remarks>
		/// If not supplied the limit will be 5.
		/// </remarks>
		public int? TermLimit { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="SermonDocumentFacetRequestDto" />.
		/// </summary>
		public override bool IsEquivalentTo(SermonDocumentFacetRequestDto other) {
			// An unset TermLimit matches only another unset one. It is not equivalent to an
			// explicit 5, even though 5 is the default.
			return other != null && Field == other.Field && TermLimit == other.TermLimit;
		}
	}
}
