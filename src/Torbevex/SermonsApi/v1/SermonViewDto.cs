using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A view of a sermon.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed partial class SermonViewDto : ServiceDto<SermonViewDto>
	{
		/// <summary>
		/// Creates a <see cref="SermonViewDto"/>.
		/// </summary>
		public SermonViewDto()
		{
		}

		/// <summary>
		/// The sermon document.
		/// </summary>
		public SermonDocumentDto Document { get; set; }

		/// <summary>
		/// The view settings.
		/// </summary>
		public SermonViewSettingsDto ViewSettings { get; set; }

		/// <summary>
		/// Determines whether this DTO is equivalent to another DTO.
		/// </summary>
		/// <param name="other">The other DTO to compare.</param>
		/// <returns><c>true</c> if the DTOs are equivalent.</returns>
		public override bool IsEquivalentTo(SermonViewDto other)
		{
			return other != null &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(Document, other.Document) &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(ViewSettings, other.ViewSettings);
		}
	}
}
