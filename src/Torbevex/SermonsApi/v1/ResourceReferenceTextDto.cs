using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Returns text and context for a resource reference.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class ResourceReferenceTextDto
		: ServiceDto<ResourceReferenceTextDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceReferenceTextDto" /> class.
		/// </summary>
		public ResourceReferenceTextDto() {
		}

		/// <summary>
		/// Gets or sets the resource.
		/// </summary>
		public SermonResourceDto Resource { get; set; }

		/// <summary>
		/// Gets or sets the reference.
		/// </summary>
		public SermonReferenceDto Reference { get; set; }

		/// <summary>
		/// Gets or sets the text.
		/// </summary>
		public global::System.Collections.Generic.IReadOnlyList<SermonBlockContentItemDto> Content { get; set; }

		/// <summary>
		/// Gets or sets the options.
		/// </summary>
		public SermonPassageOptionsDto Options { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="ResourceReferenceTextDto" />.
		/// </summary>
		public override bool IsEquivalentTo(ResourceReferenceTextDto other) {
			// Resource, Reference and Options use their own equivalence rules, and two nulls count
			// as equal. Content items are compared in order, and a null list differs from an empty
			// one. All four fields must agree.
			return other != null && ServiceDataUtility.AreEquivalentDtos(Resource, other.Resource) && ServiceDataUtility.AreEquivalentDtos(Reference, other.Reference) && ServiceDataUtility.AreEquivalentFieldValues(Content, other.Content) && ServiceDataUtility.AreEquivalentDtos(Options, other.Options);
		}
	}
}
