using Facility.Core;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A response containing the list all of church groups.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class GetChurchGroupsResponseDto : ServiceDto<GetChurchGroupsResponseDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public GetChurchGroupsResponseDto() { }

		/// <summary>
		/// The list of groups in the church.
		/// </summary>
		public IReadOnlyList<UserOrGroupDto> Groups { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(GetChurchGroupsResponseDto other)
		{
			return other != null
				&& ServiceDataUtility.AreEquivalentFieldValues(Groups, other.Groups);
		}
	}
}
