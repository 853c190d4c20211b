using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Sermon document.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class SermonDocumentDto
		: ServiceDto<SermonDocumentDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="SermonDocumentDto" /> class.
		/// </summary>
		public SermonDocumentDto() {
		}

		/// <summary>
		/// Gets or sets the title.
		/// </summary>
		public string Title { get; set; }

		/// <summary>
		/// Gets or sets the content.
		/// </summary>
		public SermonContentDto Content { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="SermonDocumentDto" />.
		/// </summary>
		public override bool IsEquivalentTo(SermonDocumentDto other) {
			// Title and Content must both match. Content is compared deeply, down to every block
			// and item.
			return other != null && Title == other.Title && ServiceDataUtility.AreEquivalentDtos(Content, other.Content);
		}
	}
}
