using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Lectionary Data Content Bible Reference.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class LectionaryDataContentBibleReferenceDto
		: ServiceDto<LectionaryDataContentBibleReferenceDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="LectionaryDataContentBibleReferenceDto" /> class.
		/// </summary>
		public LectionaryDataContentBibleReferenceDto() {
		}

		/// <summary>
		/// Gets or sets the raw.
		/// </summary>
		public string Raw { get; set; }

		/// <summary>
		/// Gets or sets the title.
		/// </summary>
		public string Title { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="LectionaryDataContentBibleReferenceDto" />.
		/// </summary>
		public override bool IsEquivalentTo(LectionaryDataContentBibleReferenceDto other) {
			// Raw and Title must both match exactly with an ordinal comparison. A null value
			// equals only another null, not an empty string.
			return other != null && Raw == other.Raw && Title == other.Title;
		}
	}
}
