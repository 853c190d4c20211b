using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Lectionary Period.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class LectionaryPeriodDto
		: ServiceDto<LectionaryPeriodDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="LectionaryPeriodDto" /> class.
		/// </summary>
		public LectionaryPeriodDto() {
		}

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Gets or sets the seasons.
		/// </summary>
		public global::System.Collections.Generic.IReadOnlyList<LectionarySeasonDto> Seasons { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="LectionaryPeriodDto" />.
		/// </summary>
		public override bool IsEquivalentTo(LectionaryPeriodDto other) {
			// Seasons are compared in order, each through its own equivalence check, so reordering
			// them breaks equivalence. A null list is not the same as an empty one.
			return other != null && Name == other.Name && ServiceDataUtility.AreEquivalentFieldValues(Seasons, other.Seasons);
		}
	}
}
