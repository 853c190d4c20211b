using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Sermon Document Passage Options.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class SermonDocumentPassageOptionsDto
		: ServiceDto<SermonDocumentPassageOptionsDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="SermonDocumentPassageOptionsDto" /> class.
		/// </summary>
		public SermonDocumentPassageOptionsDto() {
		}

		/// <summary>
		/// Gets or sets the style name.
		/// </summary>
		public string StyleName { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether verse numbers will be enabled.
		/// </summary>
		public bool? VerseNumbers { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="SermonDocumentPassageOptionsDto" />.
		/// </summary>
		public override bool IsEquivalentTo(SermonDocumentPassageOptionsDto other) {
			// VerseNumbers is nullable, so unset differs from false. StyleName is an ordinal
			// string match.
			return other != null && StyleName == other.StyleName && VerseNumbers == other.VerseNumbers;
		}
	}
}
