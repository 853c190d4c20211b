using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// The "user or group" info about the user associated with the current user token.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class GetCurrentUserResponseDto : ServiceDto<GetCurrentUserResponseDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public GetCurrentUserResponseDto() { }

		/// <summary>
		/// The response.
		/// </summary>
		public UserOrGroupDto Response { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(GetCurrentUserResponseDto other)
		{
			return other != null
				&& ServiceDataUtility.AreEquivalentDtos(Response, other.Response);
		}
	}
}
