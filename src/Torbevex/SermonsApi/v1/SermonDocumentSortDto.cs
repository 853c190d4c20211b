using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Sermon Search Sort.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class SermonDocumentSortDto
		: ServiceDto<SermonDocumentSortDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="SermonDocumentSortDto" /> class.
		/// </summary>
		public SermonDocumentSortDto() {
		}

		/// <summary>
		/// Gets or sets the field being sorted.
		/// </summary>
		public string Field { get; set; }

		/// <summary>
		/// Gets or sets the sort order.
		/// </summary>
		public string Order { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="SermonDocumentSortDto" />.
		/// </summary>
		public override bool IsEquivalentTo(SermonDocumentSortDto other) {
			// Field and Order are ordinal, case-sensitive matches, so two sorts that differ only
			// in the case of Order are not equivalent.
			return other != null && Field == other.Field && Order == other.Order;
		}
	}
}
