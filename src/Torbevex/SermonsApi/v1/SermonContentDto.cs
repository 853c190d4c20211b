using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Sermon content.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class SermonContentDto
		: ServiceDto<SermonContentDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="SermonContentDto" /> class.
		/// </summary>
		public SermonContentDto() {
		}

		/// <summary>
		/// Gets or sets the info.
		/// </summary>
		public SermonInfoDto Info { get; set; }

		/// <summary>
		/// Gets or sets the blocks.
		/// </summary>
		public global::System.Collections.Generic.IReadOnlyList<SermonBlockDto> Blocks { get; set; }

		/// <summary>
		/// Gets or sets the imported.
		/// </summary>
		public bool? Imported { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="SermonContentDto" />.
		/// </summary>
		public override bool IsEquivalentTo(SermonContentDto other) {
			// Blocks are compared in order, so reordering blocks changes equivalence. Info
			// compares deeply. Imported is nullable, so unset does not match false.
			return other != null && ServiceDataUtility.AreEquivalentDtos(Info, other.Info) && ServiceDataUtility.AreEquivalentFieldValues(Blocks, other.Blocks) && Imported == other.Imported;
		}
	}
}
