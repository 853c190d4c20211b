using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// Sermon information.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed partial class SermonInfoDto : ServiceDto<SermonInfoDto>
	{
		/// <summary>
		/// Creates a <see cref="SermonInfoDto"/>.
		/// </summary>
		public SermonInfoDto()
		{
		}

		/// <summary>
		/// The author (not set on individual occasions).
		/// </summary>
		public UserOrGroupDto Author { get; set; }

		/// <summary>
		/// Church info.
		/// </summary>
		public SermonInfoChurchDto Church { get; set; }

		/// <summary>
		/// The series name.
		/// </summary>
		public string Series { get; set; }

		/// <summary>
		/// The date, in yyyy-MM-dd format.
		/// </summary>
		public string Date { get; set; }

		/// <summary>
		/// Tags info.
		/// </summary>
		public SermonTagsInfoDto TagsInfo { get; set; }

		/// <summary>
		/// The audiences.
		/// </summary>
		public System.Collections.Generic.IReadOnlyList<string> Audiences { get; set; }

		/// <summary>
		/// The note blocks.
		/// </summary>
		public System.Collections.Generic.IReadOnlyList<SermonBlockDto> Notes { get; set; }

		/// <summary>
		/// The description blocks.
		/// </summary>
		public System.Collections.Generic.IReadOnlyList<SermonBlockDto> Description { get; set; }

		/// <summary>
		/// Slide group.
		/// </summary>
		public SlideGroupDto SlideGroup { get; set; }

		/// <summary>
		/// The IDL notebook ID.
		/// </summary>
		public string NotebookId { get; set; }

		/// <summary>
		/// Whether this is a template sermon.
		/// </summary>
		public bool? IsTemplate { get; set; }

		/// <summary>
		/// Lectionary info.
		/// </summary>
		public LectionaryInfoDto LectionaryInfo { get; set; }

		/// <summary>
		/// Store exports.
		/// </summary>
		public System.Collections.Generic.IReadOnlyList<ExportDto> Exports { get; set; }

		/// <summary>
		/// Sermon occasions, e.g. services - copy of Document value, duplicated here because linking to Document after the RTF parsing is too difficult.
		/// </summary>
		public System.Collections.Generic.IReadOnlyList<OccasionInfoDto> Occasions { get; set; }

		/// <summary>
		/// Auto publishing info.
		/// </summary>
		public AutoPublishInfoDto AutoPublish { get; set; }

		/// <summary>
		/// Sermon language.
		/// </summary>
		public string Language { get; set; }

		/// <summary>
		/// Determines whether this DTO is equivalent to another DTO.
		/// </summary>
		/// <param name="other">The other DTO to compare.</param>
		/// <returns><c>true</c> if the DTOs are equivalent.</returns>
		public override bool IsEquivalentTo(SermonInfoDto other)
		{
			return other != null &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(Author, other.Author) &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(Church, other.Church) &&
				Series == other.Series &&
				Date == other.Date &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(TagsInfo, other.TagsInfo) &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentFieldValues(Audiences, other.Audiences) &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentFieldValues(Notes, other.Notes) &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentFieldValues(Description, other.Description) &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(SlideGroup, other.SlideGroup) &&
				NotebookId == other.NotebookId &&
				IsTemplate == other.IsTemplate &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(LectionaryInfo, other.LectionaryInfo) &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentFieldValues(Exports, other.Exports) &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentFieldValues(Occasions, other.Occasions) &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(AutoPublish, other.AutoPublish) &&
				Language == other.Language;
		}
	}
}
