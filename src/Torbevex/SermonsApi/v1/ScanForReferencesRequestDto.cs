using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Scans text for references.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class ScanForReferencesRequestDto
		: ServiceDto<ScanForReferencesRequestDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="ScanForReferencesRequestDto" /> class.
		/// </summary>
		public ScanForReferencesRequestDto() {
		}

		/// <summary>
		/// Gets or sets the text.
		/// </summary>
		public string Text { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="ScanForReferencesRequestDto" />.
		/// </summary>
		public override bool IsEquivalentTo(ScanForReferencesRequestDto other) {
			// Text is compared exactly with an ordinal match, so whitespace or case differences
			// make two requests differ.
			return other != null && Text == other.Text;
		}
	}
}
