using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// Tags info.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed partial class SermonTagsInfoDto : ServiceDto<SermonTagsInfoDto>
	{
		/// <summary>
		/// Creates a <see cref="SermonTagsInfoDto"/>.
		/// </summary>
		public SermonTagsInfoDto()
		{
		}

		/// <summary>
		/// The reference tags.
		/// </summary>
		public System.Collections.Generic.IReadOnlyList<SermonReferenceDto> ReferenceTags { get; set; }

		/// <summary>
		/// The topic tags.
		/// </summary>
		public System.Collections.Generic.IReadOnlyList<SermonReferenceDto> TopicTags { get; set; }

		/// <summary>
		/// Determines whether this DTO is equivalent to another DTO.
		/// </summary>
		/// <param name="other">The other DTO to compare.</param>
		/// <returns><c>true</c> if the DTOs are equivalent.</returns>
		public override bool IsEquivalentTo(SermonTagsInfoDto other)
		{
			return other != null &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentFieldValues(ReferenceTags, other.ReferenceTags) &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentFieldValues(TopicTags, other.TopicTags);
		}
	}
}
