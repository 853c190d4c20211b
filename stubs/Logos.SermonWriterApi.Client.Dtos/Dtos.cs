// Stand-in for the sermon-writer client's DTOs: the stored form of a sermon's content.
using System;
using System.Collections.ObjectModel;
using Logos.SermonWriterApi.Client.Sync.Dtos;
using Newtonsoft.Json.Linq;

namespace Logos.SermonWriterApi.Client.Dtos
{
	public sealed class SermonDocumentDto
	{
		public string Title { get; set; }
		public SermonContentDto Content { get; set; }
	}

	public sealed class SermonContentDto
	{
		public SermonInfoDto Info { get; set; }
		public ReadOnlyCollection<SermonBlockDto> Blocks { get; set; }
		public bool? Import { get; set; }
	}

	public sealed class SermonInfoDto
	{
		public ReadOnlyCollection<string> Audiences { get; set; }
		public UserInfoDto Author { get; set; }
		public AutoPublishInfoDto AutoPublish { get; set; }
		public string Date { get; set; }
		public GroupInfoDto Church { get; set; }
		public ReadOnlyCollection<SermonBlockDto> Description { get; set; }
		public ReadOnlyCollection<ExportDto> Exports { get; set; }
		public bool? IsTemplate { get; set; }
		public string Language { get; set; }
		public LectionaryInfoDto LectionaryInfo { get; set; }
		public string NotebookId { get; set; }
		public ReadOnlyCollection<SermonBlockDto> Notes { get; set; }
		public ReadOnlyCollection<OccasionInfoDto> Occasions { get; set; }
		public string Series { get; set; }
		public SlideGroupDto SlideGroup { get; set; }
		public SermonTagsInfoDto TagsInfo { get; set; }
	}

	public sealed class AutoPublishInfoDto
	{
		public bool? Active { get; set; }
		public int? AuthorId { get; set; }
		public string AuthorName { get; set; }
		public DateTime? Date { get; set; }
	}

	public sealed class UserInfoDto
	{
		public string Name { get; set; }
		public int? UserId { get; set; }
	}

	public sealed class GroupInfoDto
	{
		public int? GroupId { get; set; }
		public string Title { get; set; }
	}

	public sealed class SermonBlockDto
	{
		public string Id { get; set; }
		public string Kind { get; set; }
		public bool Question { get; set; }
		public bool Handout { get; set; }
		public int Indent { get; set; }
		public bool NeedsSlides { get; set; }
		public ReadOnlyCollection<SermonBlockContentItemDto> Content { get; set; }
		public SermonPassageDto Passage { get; set; }
		public SermonClippingDto Clipping { get; set; }
		public string Style { get; set; }
		public ReadOnlyCollection<SlideGroupDto> SlideGroups { get; set; }
	}

	public sealed class SermonBlockContentItemDto
	{
		public string Text { get; set; }
		public bool Bold { get; set; }
		public bool Italic { get; set; }
		public bool Underline { get; set; }
		public bool Blank { get; set; }
		public string FontCapitals { get; set; }
		public string FontVariant { get; set; }
		public SpeakerHighlightDto Highlight { get; set; }
		public SermonReferenceDto Reference { get; set; }
	}

	public sealed class SermonReferenceDto
	{
		public string Raw { get; set; }
		public string Text { get; set; }
	}

	public sealed class SermonResourceDto
	{
		public string Id { get; set; }
		public string Version { get; set; }
		public string Title { get; set; }
		public string AbbreviatedTitle { get; set; }
	}

	public sealed class SermonPassageDto
	{
		public SermonReferenceDto Reference { get; set; }
		public SermonResourceDto Resource { get; set; }
		public SermonPassageOptionsDto Options { get; set; }
	}

	public sealed class SermonPassageOptionsDto
	{
		public string StyleName { get; set; }
		public bool? VerseNumbers { get; set; }
		public bool? SectionHeadings { get; set; }
		public bool? WordsOfChristInRed { get; set; }
	}

	public sealed class SermonClippingDto
	{
		public SermonResourceDto Resource { get; set; }
		public SermonTextRangeDto TextRange { get; set; }
		public string Title { get; set; }
		public string SlideText { get; set; }
	}

	public sealed class SermonTextRangeDto
	{
		public string Saved { get; set; }
		public string Position { get; set; }
	}

	public sealed class SermonTagsInfoDto
	{
		public ReadOnlyCollection<SermonReferenceDto> ReferenceTags { get; set; }
		public ReadOnlyCollection<SermonReferenceDto> TopicTags { get; set; }
	}

	public sealed class SlideGroupDto
	{
		public SlideGroupMediaDto Media { get; set; }
		public bool UserEdited { get; set; }
		public ReadOnlyCollection<string> AdditionalBlockIds { get; set; }
	}

	public sealed class SlideGroupMediaDto
	{
		public string Id { get; set; }
		public string Kind { get; set; }
		public JToken Data { get; set; }
	}

	public sealed class SpeakerHighlightDto
	{
		public string TextSize { get; set; }
		public string TextColor { get; set; }
		public string StrokeKind { get; set; }
		public string StrokeColor { get; set; }
		public string BackgroundColor { get; set; }
	}

	public sealed class ExportDto
	{
		public string Kind { get; set; }
		public string Id { get; set; }
		public DateTime? Date { get; set; }
		public string ProclaimServiceItemMapping { get; set; }
	}

	public sealed class SermonDocumentFacetTerm
	{
		public string Value { get; set; }
		public string Label { get; set; }
		public int Count { get; set; }
	}
}
