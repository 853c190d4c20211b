using Facility.Core;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A request to duplicate existing sermons.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class DuplicateSermonsRequestDto : ServiceDto<DuplicateSermonsRequestDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public DuplicateSermonsRequestDto() { }

		/// <summary>
		/// The Document identifiers of the sermons to duplicate.
		/// </summary>
		public IReadOnlyList<string> DocumentIds { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(DuplicateSermonsRequestDto other)
		{
			return other != null
				&& ServiceDataUtility.AreEquivalentFieldValues(DocumentIds, other.DocumentIds);
		}
	}
}
