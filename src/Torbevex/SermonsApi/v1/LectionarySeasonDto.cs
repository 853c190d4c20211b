using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Lectionary Season.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class LectionarySeasonDto
		: ServiceDto<LectionarySeasonDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="LectionarySeasonDto" /> class.
		/// </summary>
		public LectionarySeasonDto() {
		}

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Gets or sets the text range.
		/// </summary>
		public TextRangeDto TextRange { get; set; }

		/// <summary>
		/// Gets or sets the start date.
		/// </summary>
		public string StartDate { get; set; }

		/// <summary>
		/// Gets or sets the end date.
		/// </summary>
		public string EndDate { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="LectionarySeasonDto" />.
		/// </summary>
		public override bool IsEquivalentTo(LectionarySeasonDto other) {
			// TextRange is compared through its own equivalence check, and two nulls count as
			// equal. StartDate and EndDate are raw strings, so differently formatted forms of the
			// same date do not match.
			return other != null && Name == other.Name && ServiceDataUtility.AreEquivalentDtos(TextRange, other.TextRange) && StartDate == other.StartDate && EndDate == other.EndDate;
		}
	}
}
