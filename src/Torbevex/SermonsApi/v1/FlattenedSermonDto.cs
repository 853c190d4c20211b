using Facility.Core;
using System.Linq;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A sermon document with its occasion information.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class FlattenedSermonDto : ServiceDto<FlattenedSermonDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public FlattenedSermonDto() { }

		/// <summary>
		/// A identifier from an external system.
		/// </summary>
		public string ExternalId { get; set; }
		/// <summary>
		/// The occasion date.
		/// </summary>
		public string OccasionDate { get; set; }
		/// <summary>
		/// The venue used to occasion the sermon.
		/// </summary>
		public string OccasionVenue { get; set; }
		/// <summary>
		/// The occasion service used to occasion the sermon
		/// </summary>
		public string OccasionService { get; set; }
		/// <summary>
		/// The ordering of how this occasion falls within a given day.
		/// </summary>
		public int? OccasionIndex { get; set; }
		/// <summary>
		/// The sermon document.
		/// </summary>
		public SermonDocumentDto Document { get; set; }
		/// <summary>
		/// List of document sharing tags associated with the document
		/// </summary>
		public IReadOnlyList<string> DocumentSharingTags { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(FlattenedSermonDto other)
		{
			return other != null
				&& ExternalId == other.ExternalId
				&& OccasionDate == other.OccasionDate
				&& OccasionVenue == other.OccasionVenue
				&& OccasionService == other.OccasionService
				&& OccasionIndex == other.OccasionIndex
				&& ServiceDataUtility.AreEquivalentDtos(Document, other.Document)
				&& ServiceDataUtility.AreEquivalentFieldValues(DocumentSharingTags, other.DocumentSharingTags);
		}
	}
}
