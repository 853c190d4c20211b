using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A complete sermon.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed partial class SermonDto : ServiceDto<SermonDto>
	{
		/// <summary>
		/// Creates a <see cref="SermonDto"/>.
		/// </summary>
		public SermonDto()
		{
		}

		/// <summary>
		/// The ID.
		/// </summary>
		public string Id { get; set; }

		/// <summary>
		/// The document.
		/// </summary>
		public SermonDocumentDto Document { get; set; }

		/// <summary>
		/// Document sharing Tags.
		/// </summary>
		public System.Collections.Generic.IReadOnlyList<string> DocumentSharingTags { get; set; }

		/// <summary>
		/// Determines whether this DTO is equivalent to another DTO.
		/// </summary>
		/// <param name="other">The other DTO to compare.</param>
		/// <returns><c>true</c> if the DTOs are equivalent.</returns>
		public override bool IsEquivalentTo(SermonDto other)
		{
			return other != null &&
				Id == other.Id &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(Document, other.Document) &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentFieldValues(DocumentSharingTags, other.DocumentSharingTags);
		}
	}
}
