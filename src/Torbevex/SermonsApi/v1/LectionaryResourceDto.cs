using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Lectionary Resource.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class LectionaryResourceDto
		: ServiceDto<LectionaryResourceDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="LectionaryResourceDto" /> class.
		/// </summary>
		public LectionaryResourceDto() {
		}

		/// <summary>
		/// Gets or sets the resource identifier.
		/// </summary>
		public string ResourceId { get; set; }

		/// <summary>
		/// Gets or sets the title.
		/// </summary>
		public string Title { get; set; }

		/// <summary>
		/// Gets or sets the abbreviated title.
		/// </summary>
		public string AbbreviatedTitle { get; set; }

		/// <summary>
		/// Gets or sets the cover URL.
		/// </summary>
		public string CoverUrl { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="LectionaryResourceDto" />.
		/// </summary>
		public override bool IsEquivalentTo(LectionaryResourceDto other) {
			// All four strings must be equal with an ordinal comparison. That includes CoverUrl,
			// so two resources that differ only in the URL's casing or query text are not
			// equivalent.
			return other != null && ResourceId == other.ResourceId && Title == other.Title && AbbreviatedTitle == other.AbbreviatedTitle && CoverUrl == other.CoverUrl;
		}
	}
}
