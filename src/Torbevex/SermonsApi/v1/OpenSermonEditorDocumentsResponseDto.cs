using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Response after client opens documents.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class OpenSermonEditorDocumentsResponseDto
		: ServiceDto<OpenSermonEditorDocumentsResponseDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="OpenSermonEditorDocumentsResponseDto" /> class.
		/// </summary>
		public OpenSermonEditorDocumentsResponseDto() {
		}

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="OpenSermonEditorDocumentsResponseDto" />.
		/// </summary>
		public override bool IsEquivalentTo(OpenSermonEditorDocumentsResponseDto other) {
			// The response carries no fields, so any two non-null instances are equivalent.
			return other != null;
		}
	}
}
