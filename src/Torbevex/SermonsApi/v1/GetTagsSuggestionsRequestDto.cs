using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// GetTagsSuggestions Request.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class GetTagsSuggestionsRequestDto
		: ServiceDto<GetTagsSuggestionsRequestDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="GetTagsSuggestionsRequestDto" /> class.
		/// </summary>
		public GetTagsSuggestionsRequestDto() {
		}

		/// <summary>
		/// Gets or sets the text.
		/// </summary>
		public string Text { get; set; }

		/// <summary>
		/// Gets or sets the auto complete kinds.
		/// </summary>
		/// <remarks>
		/// Absent entries are auto detected.
		/// </remarks>
		public global::System.Collections.Generic.IReadOnlyList<string> AutoCompleteKinds { get; set; }

		/// <summary>
		/// Gets or sets the limit.
		/// </summary>
		/// <remarks>
		/// Optional limit which defaults to 5.
		/// </remarks>
		public int? Limit { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="GetTagsSuggestionsRequestDto" />.
		/// </summary>
		public override bool IsEquivalentTo(GetTagsSuggestionsRequestDto other) {
			// A null Limit only matches another null Limit, even though a missing limit stands for
			// 5, so null and 5 are not equivalent. AutoCompleteKinds is compared in order, and a
			// null list differs from an empty one.
			return other != null && Text == other.Text && ServiceDataUtility.AreEquivalentFieldValues(AutoCompleteKinds, other.AutoCompleteKinds) && Limit == other.Limit;
		}
	}
}
