using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Describes a document to open.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class OpenSermonDocumentDto
		: ServiceDto<OpenSermonDocumentDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="OpenSermonDocumentDto" /> class.
		/// </summary>
		public OpenSermonDocumentDto() {
		}

		/// <summary>
		/// Gets or sets the unique document identifier.
		/// </summary>
		public string Id { get; set; }

		/// <summary>
		/// Gets or sets the document title.
		/// </summary>
		public string Title { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="OpenSermonDocumentDto" />.
		/// </summary>
		public override bool IsEquivalentTo(OpenSermonDocumentDto other) {
			// Both Id and Title must match, so the same document under a changed title is not
			// equivalent. Null matches only null.
			return other != null && Id == other.Id && Title == other.Title;
		}
	}
}
