using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A response to a request to set a sermon content.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed partial class SetSermonContentResponseDto : ServiceDto<SetSermonContentResponseDto>
	{
		/// <summary>
		/// Creates a <see cref="SetSermonContentResponseDto"/>.
		/// </summary>
		public SetSermonContentResponseDto()
		{
		}

		/// <summary>
		/// Determines whether this DTO is equivalent to another DTO.
		/// </summary>
		/// <param name="other">The other DTO to compare.</param>
		/// <returns><c>true</c> if the DTOs are equivalent.</returns>
		public override bool IsEquivalentTo(SetSermonContentResponseDto other)
		{
			return other != null;
		}
	}
}
