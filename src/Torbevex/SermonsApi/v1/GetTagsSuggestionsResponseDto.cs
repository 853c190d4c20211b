using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// GetTagsSuggestions Response.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class GetTagsSuggestionsResponseDto
		: ServiceDto<GetTagsSuggestionsResponseDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="GetTagsSuggestionsResponseDto" /> class.
		/// </summary>
		public GetTagsSuggestionsResponseDto() {
		}

		/// <summary>
		/// Gets or sets the response.
		/// </summary>
		public global::System.Collections.Generic.IReadOnlyList<AutoCompleteSuggestionDto> Response { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="GetTagsSuggestionsResponseDto" />.
		/// </summary>
		public override bool IsEquivalentTo(GetTagsSuggestionsResponseDto other) {
			// Each suggestion is compared through its own equivalence check and in list order. A
			// reordered but otherwise identical list is not equivalent, and a null list differs
			// from an empty one.
			return other != null && ServiceDataUtility.AreEquivalentFieldValues(Response, other.Response);
		}
	}
}
