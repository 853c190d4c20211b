using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Describes the content of a sermon document for the Sermon Presenter.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class PresenterContentResponseDto
		: ServiceDto<PresenterContentResponseDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="PresenterContentResponseDto" /> class.
		/// </summary>
		public PresenterContentResponseDto() {
		}

		/// <summary>
		/// Gets or sets the sermon document content for the Sermon Presenter.
		/// </summary>
		public string Content { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="PresenterContentResponseDto" />.
		/// </summary>
		public override bool IsEquivalentTo(PresenterContentResponseDto other) {
			// The whole presenter content string is compared ordinally. Any single difference in a
			// character makes two responses differ.
			return other != null && Content == other.Content;
		}
	}
}
