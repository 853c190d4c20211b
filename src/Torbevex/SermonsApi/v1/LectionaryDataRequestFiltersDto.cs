using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Lectionary Data Request Filters.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class LectionaryDataRequestFiltersDto
		: ServiceDto<LectionaryDataRequestFiltersDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="LectionaryDataRequestFiltersDto" /> class.
		/// </summary>
		public LectionaryDataRequestFiltersDto() {
		}

		/// <summary>
		/// Gets or sets the exclude sanctoral reading sets.
		/// </summary>
		public bool? ExcludeSanctoralReadingSets { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="LectionaryDataRequestFiltersDto" />.
		/// </summary>
		public override bool IsEquivalentTo(LectionaryDataRequestFiltersDto other) {
			// Because the flag is nullable, an unset value is not equivalent to false. Only null
			// with null, true with true, and false with false match.
			return other != null && ExcludeSanctoralReadingSets == other.ExcludeSanctoralReadingSets;
		}
	}
}
