using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A request to set a sermon content.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed partial class SetSermonContentRequestDto : ServiceDto<SetSermonContentRequestDto>
	{
		/// <summary>
		/// Creates a <see cref="SetSermonContentRequestDto"/>.
		/// </summary>
		public SetSermonContentRequestDto()
		{
		}

		/// <summary>
		/// The sermon ID.
		/// </summary>
		public string Id { get; set; }

		/// <summary>
		/// The sermon content.
		/// </summary>
		public SermonContentDto Content { get; set; }

		/// <summary>
		/// Determines whether this DTO is equivalent to another DTO.
		/// </summary>
		/// <param name="other">The other DTO to compare.</param>
		/// <returns><c>true</c> if the DTOs are equivalent.</returns>
		public override bool IsEquivalentTo(SetSermonContentRequestDto other)
		{
			return other != null &&
				Id == other.Id &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(Content, other.Content);
		}
	}
}
