using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A response to a request to set a sermon title.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed partial class SetSermonTitleResponseDto : ServiceDto<SetSermonTitleResponseDto>
	{
		/// <summary>
		/// Creates a <see cref="SetSermonTitleResponseDto"/>.
		/// </summary>
		public SetSermonTitleResponseDto()
		{
		}

		/// <summary>
		/// Determines whether this DTO is equivalent to another DTO.
		/// </summary>
		/// <param name="other">The other DTO to compare.</param>
		/// <returns><c>true</c> if the DTOs are equivalent.</returns>
		public override bool IsEquivalentTo(SetSermonTitleResponseDto other)
		{
			return other != null;
		}
	}
}
