using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// Sermon details for the editor.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed partial class SermonEditorDocumentDto : ServiceDto<SermonEditorDocumentDto>
	{
		/// <summary>
		/// Creates a <see cref="SermonEditorDocumentDto"/>.
		/// </summary>
		public SermonEditorDocumentDto()
		{
		}

		/// <summary>
		/// The sermon ID.
		/// </summary>
		public string Id { get; set; }

		/// <summary>
		/// The sermon title.
		/// </summary>
		public string Title { get; set; }

		/// <summary>
		/// Determines whether this DTO is equivalent to another DTO.
		/// </summary>
		/// <param name="other">The other DTO to compare.</param>
		/// <returns><c>true</c> if the DTOs are equivalent.</returns>
		public override bool IsEquivalentTo(SermonEditorDocumentDto other)
		{
			return other != null &&
				Id == other.Id &&
				Title == other.Title;
		}
	}
}
