using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Gets text for a specific reference.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class GetTextForReferenceRequestDto
		: ServiceDto<GetTextForReferenceRequestDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="GetTextForReferenceRequestDto" /> class.
		/// </summary>
		public GetTextForReferenceRequestDto() {
		}

		/// <summary>
		/// Gets or sets the reference.
		/// </summary>
		public string Reference { get; set; }

		/// <summary>
		/// Gets or sets the resource.
		/// </summary>
		public SermonResourceDto Resource { get; set; }

		/// <summary>
		/// Gets or sets the options.
		/// </summary>
		public SermonPassageOptionsDto Options { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="GetTextForReferenceRequestDto" />.
		/// </summary>
		public override bool IsEquivalentTo(GetTextForReferenceRequestDto other) {
			// Resource and Options are compared by their own equivalence rules, and two nulls
			// count as equal. Reference is an ordinal string match, so differently written forms
			// of the same reference differ.
			return other != null && Reference == other.Reference && ServiceDataUtility.AreEquivalentDtos(Resource, other.Resource) && ServiceDataUtility.AreEquivalentDtos(Options, other.Options);
		}
	}
}
