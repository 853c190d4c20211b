using Facility.Core;
using System.Linq;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A request to create a sermon document.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class CreateSermonDocumentDto : ServiceDto<CreateSermonDocumentDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public CreateSermonDocumentDto() { }

		/// <summary>
		/// The title.
		/// </summary>
		public string Title { get; set; }
		/// <summary>
		/// The sermon content.
		/// </summary>
		public SermonContentDto Content { get; set; }
		/// <summary>
		/// An identifier for the sermon from an external system.
		/// </summary>
		public string ExternalId { get; set; }
		/// <summary>
		/// List of document sharing tags to associate with the document
		/// </summary>
		public IReadOnlyList<string> DocumentSharingTags { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(CreateSermonDocumentDto other)
		{
			return other != null
				&& Title == other.Title
				&& ServiceDataUtility.AreEquivalentDtos(Content, other.Content)
				&& ExternalId == other.ExternalId
				&& ServiceDataUtility.AreEquivalentFieldValues(DocumentSharingTags, other.DocumentSharingTags);
		}
	}
}
