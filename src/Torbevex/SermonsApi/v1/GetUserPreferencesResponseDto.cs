using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Gets preferences.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class GetUserPreferencesResponseDto
		: ServiceDto<GetUserPreferencesResponseDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="GetUserPreferencesResponseDto" /> class.
		/// </summary>
		public GetUserPreferencesResponseDto() {
		}

		/// <summary>
		/// Gets or sets the requested preferences.
		/// </summary>
		/// <remarks>
		/// There is no guarantee of order or completeness in the returned preferences.
		/// </remarks>
		public global::System.Collections.Generic.IReadOnlyList<SermonSchedulerPreferenceDto> Preferences { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="GetUserPreferencesResponseDto" />.
		/// </summary>
		public override bool IsEquivalentTo(GetUserPreferencesResponseDto other) {
			// Preferences are compared in list order. Because the server gives no order guarantee,
			// two responses holding the same preferences can still compare as different.
			return other != null && ServiceDataUtility.AreEquivalentFieldValues(Preferences, other.Preferences);
		}
	}
}
