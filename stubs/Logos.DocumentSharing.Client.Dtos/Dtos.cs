// Stand-in for the document-sharing client's DTOs: a shared document as the server describes it.
using System;

namespace Logos.DocumentSharing.Client.Dtos
{
	public sealed class SharedDocumentDto
	{
		public Guid DocumentId { get; set; }

		public long? RevisionNumber { get; set; }

		public DateTime? ModifiedDate { get; set; }

		public string Title { get; set; }

		public DocumentKindDto Kind { get; set; }

		public UserDto Creator { get; set; }

		public UserDto Modifier { get; set; }

		public CollaborationDto Collaboration { get; set; }

		public int? DownloadCount { get; set; }

		/// <summary>The server's scope for the document, such as "readingplans".</summary>
		public string Scope { get; set; }
	}

	public sealed class DocumentKindDto
	{
		public string Name { get; set; }

		public string Title { get; set; }
	}

	public sealed class UserDto
	{
		public string UserId { get; set; }

		public string DisplayName { get; set; }
	}

	public sealed class CollaborationDto
	{
		public CollaborationGroupDto Group { get; set; }
	}

	public sealed class CollaborationGroupDto
	{
		public string GroupId { get; set; }

		public string DisplayName { get; set; }
	}
}
