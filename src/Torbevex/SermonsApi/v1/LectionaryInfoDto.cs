using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Lectionary Information.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class LectionaryInfoDto
		: ServiceDto<LectionaryInfoDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="LectionaryInfoDto" /> class.
		/// </summary>
		public LectionaryInfoDto() {
		}

		/// <summary>
		/// Gets or sets the resource identifier.
		/// </summary>
		public string ResourceId { get; set; }

		/// <summary>
		/// Gets or sets the reference.
		/// </summary>
		public string Reference { get; set; }

		/// <summary>
		/// Gets or sets the lectionary day.
		/// </summary>
		public string LectionaryDay { get; set; }

		/// <summary>
		/// Gets or sets the lectionary season.
		/// </summary>
		public string LectionarySeason { get; set; }

		/// <summary>
		/// Gets or sets the lectionary year.
		/// </summary>
		public string LectionaryYear { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="LectionaryInfoDto" />.
		/// </summary>
		public override bool IsEquivalentTo(LectionaryInfoDto other) {
			// All five strings must match with an ordinal, case-sensitive comparison. Null matches
			// only null, so an unset day, season or year differs from an empty one. No field is
			// treated as a key on its own.
			return other != null && ResourceId == other.ResourceId && Reference == other.Reference && LectionaryDay == other.LectionaryDay && LectionarySeason == other.LectionarySeason && LectionaryYear == other.LectionaryYear;
		}
	}
}
