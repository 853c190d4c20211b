using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Gets preferences using the specified keys.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class GetUserPreferencesRequestDto
		: ServiceDto<GetUserPreferencesRequestDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="GetUserPreferencesRequestDto" /> class.
		/// </summary>
		public GetUserPreferencesRequestDto() {
		}

		/// <summary>
		/// Gets or sets the preference keys being requested.
		/// </summary>
		public global::System.Collections.Generic.IReadOnlyList<string> Keys { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="GetUserPreferencesRequestDto" />.
		/// </summary>
		public override bool IsEquivalentTo(GetUserPreferencesRequestDto other) {
			// Keys are compared in order, so the same keys requested in a different order make two
			// requests differ. A null Keys list is not equivalent to an empty one.
			return other != null && ServiceDataUtility.AreEquivalentFieldValues(Keys, other.Keys);
		}
	}
}
