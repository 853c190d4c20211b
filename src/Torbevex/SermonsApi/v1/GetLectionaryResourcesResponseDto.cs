using Facility.Core;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A response containing the list of all available lectionaries.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class GetLectionaryResourcesResponseDto : ServiceDto<GetLectionaryResourcesResponseDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public GetLectionaryResourcesResponseDto() { }

		/// <summary>
		/// The available lectionaries.
		/// </summary>
		public IReadOnlyList<LectionaryResourceDto> Resources { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(GetLectionaryResourcesResponseDto other)
		{
			return other != null
				&& ServiceDataUtility.AreEquivalentFieldValues(Resources, other.Resources);
		}
	}
}
