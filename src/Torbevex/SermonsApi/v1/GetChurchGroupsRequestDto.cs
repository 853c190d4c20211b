using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A request to return the list of available church groups.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class GetChurchGroupsRequestDto : ServiceDto<GetChurchGroupsRequestDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public GetChurchGroupsRequestDto() { }

		/// <inheritdoc />
		public override bool IsEquivalentTo(GetChurchGroupsRequestDto other) { return other != null; }
	}
}
