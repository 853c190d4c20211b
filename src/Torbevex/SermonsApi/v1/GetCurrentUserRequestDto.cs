using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A request to return the "user or group" info about the user associated with the current user token.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class GetCurrentUserRequestDto : ServiceDto<GetCurrentUserRequestDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public GetCurrentUserRequestDto() { }

		/// <inheritdoc />
		public override bool IsEquivalentTo(GetCurrentUserRequestDto other) { return other != null; }
	}
}
