using Facility.Core;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// The results of a sermon duplication request.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class DuplicateSermonsResponseDto : ServiceDto<DuplicateSermonsResponseDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public DuplicateSermonsResponseDto() { }

		/// <summary>
		/// The information about each duplicated sermon.
		/// </summary>
		public IReadOnlyList<DuplicatedSermonDto> Documents { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(DuplicateSermonsResponseDto other)
		{
			return other != null
				&& ServiceDataUtility.AreEquivalentFieldValues(Documents, other.Documents);
		}
	}
}
