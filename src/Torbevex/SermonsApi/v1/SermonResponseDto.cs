using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A sermon response.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed partial class SermonResponseDto : ServiceDto<SermonResponseDto>
	{
		/// <summary>
		/// Creates a <see cref="SermonResponseDto"/>.
		/// </summary>
		public SermonResponseDto()
		{
		}

		/// <summary>
		/// Sermon ID received in the request.
		/// </summary>
		public string ExternalId { get; set; }

		/// <summary>
		/// The date, in yyyy-MM-dd format, received in the request.
		/// </summary>
		public string OccasionDate { get; set; }

		/// <summary>
		/// The venue, received in the request.
		/// </summary>
		public string OccasionVenue { get; set; }

		/// <summary>
		/// The service, received in the request.
		/// </summary>
		public string OccasionService { get; set; }

		/// <summary>
		/// The index of this occasion (e.g. specific service) of this sermon (e.g. series), received in the request.
		/// </summary>
		public int? OccasionIndex { get; set; }

		/// <summary>
		/// Sermon document after update, if it was one of the resources to update.
		/// </summary>
		public UpdatedSermonDocumentDto Document { get; set; }

		/// <summary>
		/// Sermon tags after update, if document was one of the resources to update.
		/// </summary>
		public System.Collections.Generic.IReadOnlyList<string> DocumentSharingTags { get; set; }

		/// <summary>
		/// Determines whether this DTO is equivalent to another DTO.
		/// </summary>
		/// <param name="other">The other DTO to compare.</param>
		/// <returns><c>true</c> if the DTOs are equivalent.</returns>
		public override bool IsEquivalentTo(SermonResponseDto other)
		{
			return other != null &&
				ExternalId == other.ExternalId &&
				OccasionDate == other.OccasionDate &&
				OccasionVenue == other.OccasionVenue &&
				OccasionService == other.OccasionService &&
				OccasionIndex == other.OccasionIndex &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(Document, other.Document) &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentFieldValues(DocumentSharingTags, other.DocumentSharingTags);
		}
	}
}
