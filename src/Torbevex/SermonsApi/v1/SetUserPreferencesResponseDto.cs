using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A response to a request to set user preferences.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed partial class SetUserPreferencesResponseDto : ServiceDto<SetUserPreferencesResponseDto>
	{
		/// <summary>
		/// Creates a <see cref="SetUserPreferencesResponseDto"/>.
		/// </summary>
		public SetUserPreferencesResponseDto()
		{
		}

		/// <summary>
		/// Determines whether this DTO is equivalent to another DTO.
		/// </summary>
		/// <param name="other">The other DTO to compare.</param>
		/// <returns><c>true</c> if the DTOs are equivalent.</returns>
		public override bool IsEquivalentTo(SetUserPreferencesResponseDto other)
		{
			return other != null;
		}
	}
}
