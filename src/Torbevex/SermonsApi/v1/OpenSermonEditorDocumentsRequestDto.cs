using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Open sermon editor.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class OpenSermonEditorDocumentsRequestDto
		: ServiceDto<OpenSermonEditorDocumentsRequestDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="OpenSermonEditorDocumentsRequestDto" /> class.
		/// </summary>
		public OpenSermonEditorDocumentsRequestDto() {
		}

		/// <summary>
		/// Gets or sets the documents to open.
		/// </summary>
		public global::System.Collections.Generic.IReadOnlyList<OpenSermonDocumentDto> Documents { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="OpenSermonEditorDocumentsRequestDto" />.
		/// </summary>
		public override bool IsEquivalentTo(OpenSermonEditorDocumentsRequestDto other) {
			// Documents are compared in list order, each by Id and Title. A null list differs from
			// an empty one.
			return other != null && ServiceDataUtility.AreEquivalentFieldValues(Documents, other.Documents);
		}
	}
}
