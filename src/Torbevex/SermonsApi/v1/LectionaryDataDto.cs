using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Lectionary Data.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class LectionaryDataDto
		: ServiceDto<LectionaryDataDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="LectionaryDataDto" /> class.
		/// </summary>
		public LectionaryDataDto() {
		}

		/// <summary>
		/// Gets or sets the date.
		/// </summary>
		public string Date { get; set; }

		/// <summary>
		/// Gets or sets the reference.
		/// </summary>
		public string Reference { get; set; }

		/// <summary>
		/// Gets or sets the resource.
		/// </summary>
		public LectionaryDataResourceDto Resource { get; set; }

		/// <summary>
		/// Gets or sets the content.
		/// </summary>
		public LectionaryDataContentDto Content { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="LectionaryDataDto" />.
		/// </summary>
		public override bool IsEquivalentTo(LectionaryDataDto other) {
			// Date and Reference are plain string matches, so dates written in different formats
			// never match. Resource and Content use their own equivalence rules, and two null
			// values count as equal.
			return other != null && Date == other.Date && Reference == other.Reference && ServiceDataUtility.AreEquivalentDtos(Resource, other.Resource) && ServiceDataUtility.AreEquivalentDtos(Content, other.Content);
		}
	}
}
