using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Occasion Information.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class OccasionInfoDto
		: ServiceDto<OccasionInfoDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="OccasionInfoDto" /> class.
		/// </summary>
		public OccasionInfoDto() {
		}

		/// <summary>
		/// Gets or sets the date.
		/// </summary>
		public string Date { get; set; }

		/// <summary>
		/// Gets or sets the venue.
		/// </summary>
		public string Venue { get; set; }

		/// <summary>
		/// Gets or sets the service.
		/// </summary>
		public string Service { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="OccasionInfoDto" />.
		/// </summary>
		public override bool IsEquivalentTo(OccasionInfoDto other) {
			// Date, Venue and Service are compared as exact ordinal strings. A null value matches
			// only another null, not an empty string.
			return other != null && Date == other.Date && Venue == other.Venue && Service == other.Service;
		}
	}
}
