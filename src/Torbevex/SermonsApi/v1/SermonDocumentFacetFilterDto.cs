using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Sermon Search Facet.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class SermonDocumentFacetFilterDto
		: ServiceDto<SermonDocumentFacetFilterDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="SermonDocumentFacetFilterDto" /> class.
		/// </summary>
		public SermonDocumentFacetFilterDto() {
		}

		/// <summary>
		/// Gets or sets the fields being faceted.
		/// </summary>
		public string Field { get; set; }

		/// <summary>
		/// Gets or sets the values being used for faceting.
		/// </summary>
		/// <remarks>
		/// If values are not supplied, the results will be unfiltered.
		/// </remarks>
		public global::System.Collections.Generic.IReadOnlyList<string> Values { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="SermonDocumentFacetFilterDto" />.
		/// </summary>
		public override bool IsEquivalentTo(SermonDocumentFacetFilterDto other) {
			// Values are compared in order, so the same values listed differently do not match. A
			// null list, meaning unfiltered, is not equivalent to an empty list.
			return other != null && Field == other.Field && ServiceDataUtility.AreEquivalentFieldValues(Values, other.Values);
		}
	}
}
