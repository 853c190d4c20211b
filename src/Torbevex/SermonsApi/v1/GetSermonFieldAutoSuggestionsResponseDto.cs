using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Get Sermon Field Auto Suggestions Response.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class GetSermonFieldAutoSuggestionsResponseDto
		: ServiceDto<GetSermonFieldAutoSuggestionsResponseDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="GetSermonFieldAutoSuggestionsResponseDto" /> class.
		/// </summary>
		public GetSermonFieldAutoSuggestionsResponseDto() {
		}

		/// <summary>
		/// Gets or sets the suggestions.
		/// </summary>
		public global::System.Collections.Generic.IReadOnlyList<string> Suggestions { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="GetSermonFieldAutoSuggestionsResponseDto" />.
		/// </summary>
		public override bool IsEquivalentTo(GetSermonFieldAutoSuggestionsResponseDto other) {
			// Suggestions are compared item by item, so the same strings in a different order make
			// two responses differ. A null list matches only another null list, not an empty one.
			return other != null && ServiceDataUtility.AreEquivalentFieldValues(Suggestions, other.Suggestions);
		}
	}
}
