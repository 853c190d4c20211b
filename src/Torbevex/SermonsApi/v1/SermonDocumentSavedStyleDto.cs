using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Sermon Document Saved Styles.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class SermonDocumentSavedStyleDto
		: ServiceDto<SermonDocumentSavedStyleDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="SermonDocumentSavedStyleDto" /> class.
		/// </summary>
		public SermonDocumentSavedStyleDto() {
		}

		/// <summary>
		/// Gets or sets the background color.
		/// </summary>
		public string BackgroundColor { get; set; }

		/// <summary>
		/// Gets or sets the text color.
		/// </summary>
		public string TextColor { get; set; }

		/// <summary>
		/// Gets or sets the text size.
		/// </summary>
		public string TextSize { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether text is bold.
		/// </summary>
		public bool? Bold { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether text is italic.
		/// </summary>
		public bool? Italic { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether text is underlined.
		/// </summary>
		public bool? Underline { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="SermonDocumentSavedStyleDto" />.
		/// </summary>
		public override bool IsEquivalentTo(SermonDocumentSavedStyleDto other) {
			// All six fields must agree. Colors and size are raw strings, so different spellings
			// of the same color, such as a change in case, do not match. The bold, italic and
			// underline flags treat unset as different from false.
			return other != null && BackgroundColor == other.BackgroundColor && TextColor == other.TextColor && TextSize == other.TextSize && Bold == other.Bold && Italic == other.Italic && Underline == other.Underline;
		}
	}
}
