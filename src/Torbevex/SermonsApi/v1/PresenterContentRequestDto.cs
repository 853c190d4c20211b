using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Gets the content of a sermon document for the Sermon Presenter.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class PresenterContentRequestDto
		: ServiceDto<PresenterContentRequestDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="PresenterContentRequestDto" /> class.
		/// </summary>
		public PresenterContentRequestDto() {
		}

		/// <summary>
		/// Gets or sets the unique document identifier for which content is being requested.
		/// </summary>
		public string Id { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="PresenterContentRequestDto" />.
		/// </summary>
		public override bool IsEquivalentTo(PresenterContentRequestDto other) {
			// Ids are compared with an ordinal, case-sensitive match, and null matches only null.
			return other != null && Id == other.Id;
		}
	}
}
