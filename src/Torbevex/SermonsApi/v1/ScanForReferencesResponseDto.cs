using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Scans text for references.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class ScanForReferencesResponseDto
		: ServiceDto<ScanForReferencesResponseDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="ScanForReferencesResponseDto" /> class.
		/// </summary>
		public ScanForReferencesResponseDto() {
		}

		/// <summary>
		/// Gets or sets the references.
		/// </summary>
		public global::System.Collections.Generic.IReadOnlyList<DetectedReferenceDto> References { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="ScanForReferencesResponseDto" />.
		/// </summary>
		public override bool IsEquivalentTo(ScanForReferencesResponseDto other) {
			// References are compared element by element in list order. The same references found
			// in a different order are not equivalent.
			return other != null && ServiceDataUtility.AreEquivalentFieldValues(References, other.References);
		}
	}
}
