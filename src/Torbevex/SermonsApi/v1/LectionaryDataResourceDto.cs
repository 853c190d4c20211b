using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Lectionary Data Resource.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class LectionaryDataResourceDto
		: ServiceDto<LectionaryDataResourceDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="LectionaryDataResourceDto" /> class.
		/// </summary>
		public LectionaryDataResourceDto() {
		}

		/// <summary>
		/// Gets or sets the identifier.
		/// </summary>
		public string Id { get; set; }

		/// <summary>
		/// Gets or sets the version.
		/// </summary>
		public string Version { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="LectionaryDataResourceDto" />.
		/// </summary>
		public override bool IsEquivalentTo(LectionaryDataResourceDto other) {
			// Id and Version must both match exactly. The same Id with a different or null Version
			// makes two resources differ.
			return other != null && Id == other.Id && Version == other.Version;
		}
	}
}
