using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Lectionary Data Content.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class LectionaryDataContentDto
		: ServiceDto<LectionaryDataContentDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="LectionaryDataContentDto" /> class.
		/// </summary>
		public LectionaryDataContentDto() {
		}

		/// <summary>
		/// Gets or sets the bible references.
		/// </summary>
		public global::System.Collections.Generic.IReadOnlyList<LectionaryDataContentBibleReferenceDto> BibleReferences { get; set; }

		/// <summary>
		/// Gets or sets the color.
		/// </summary>
		public string Color { get; set; }

		/// <summary>
		/// Gets or sets the reading title.
		/// </summary>
		public string ReadingTitle { get; set; }

		/// <summary>
		/// Gets or sets the season.
		/// </summary>
		public string Season { get; set; }

		/// <summary>
		/// Gets or sets the year.
		/// </summary>
		public string Year { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="LectionaryDataContentDto" />.
		/// </summary>
		public override bool IsEquivalentTo(LectionaryDataContentDto other) {
			// BibleReferences is compared element by element in order, using each reference's own
			// equivalence. A null list differs from an empty one. The remaining string fields are
			// exact ordinal matches, and all five fields must agree.
			return other != null && ServiceDataUtility.AreEquivalentFieldValues(BibleReferences, other.BibleReferences) && Color == other.Color && ReadingTitle == other.ReadingTitle && Season == other.Season && Year == other.Year;
		}
	}
}
