using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// Describes the slides output for a sermon.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed partial class SlideGroupDto : ServiceDto<SlideGroupDto>
	{
		/// <summary>
		/// Creates a <see cref="SlideGroupDto"/>.
		/// </summary>
		public SlideGroupDto()
		{
		}

		/// <summary>
		/// The primary media data.
		/// </summary>
		public SlideGroupMediaDto Media { get; set; }

		/// <summary>
		/// If `additionalBlockIds` have been specified, this property is whether the user edited any changes to the block list.
		/// </summary>
		public bool? UserEdited { get; set; }

		/// <summary>
		/// Additional content block IDs that should be published along with the sermon.
		/// </summary>
		public System.Collections.Generic.IReadOnlyList<string> AdditionalBlockIds { get; set; }

		/// <summary>
		/// Determines whether this DTO is equivalent to another DTO.
		/// </summary>
		/// <param name="other">The other DTO to compare.</param>
		/// <returns><c>true</c> if the DTOs are equivalent.</returns>
		public override bool IsEquivalentTo(SlideGroupDto other)
		{
			return other != null &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(Media, other.Media) &&
				UserEdited == other.UserEdited &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentFieldValues(AdditionalBlockIds, other.AdditionalBlockIds);
		}
	}
}
