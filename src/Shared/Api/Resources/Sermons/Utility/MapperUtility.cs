/*
 * Converts sermon documents in both directions between the SermonWriter client DTOs (the fully
 * qualified Logos types) and this API's own DTO types. Mapping is recursive: each Map overload
 * builds one target object and calls the matching overload for its nested members, with null
 * members passed on as null. Most overloads are synchronous. Only the chain from content to info,
 * tags info and topic tags is async, because topic tag references are resolved through the shared
 * static DataTypeReferenceMapper. That mapper must be set before mapping any sermon that has topic
 * tags. Date-only values travel as yyyy-MM-dd strings on the API side and as DateTime values on
 * the client side.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Torbevex.SermonsApi.v1;
using Libronix.DigitalLibrary.Documents.Sermon.Dtos;
using Libronix.Utility;
using Libronix.Utility.Json;
using Libronix.Utility.Logging;

namespace Shared.Api.Resources.Sermons.Utility {
	public static class MapperUtility {
		/// <summary>
		/// The hyphens are quoted so they are written literally and do not depend on a culture's
		/// date separator. The invariant culture is passed at every use.
		/// </summary>
		private static readonly string IsoDateOnlyFormat = "yyyy'-'MM'-'dd";
		/// <summary>
		/// Used only by the two MapIsoDateOnly helpers to record date conversion failures before
		/// they are rethrown.
		/// </summary>
		private static readonly Logger Log = LogManager.GetLogger(typeof(MapperUtility).Name);

		/// <summary>
		/// Construct this class does not handle references. Client is responsible for setting this if documents have references
		/// </summary>
		public static ISermonsApiDataTypeReferenceMapper DataTypeReferenceMapper { get; set; }

		#region To DTO mapping

		/// <summary>
		/// The client DateTime becomes a yyyy-MM-dd string, so any time of day is dropped. A null
		/// date stays null.
		/// </summary>
		private static AutoPublishInfoDto Map(this Logos.SermonWriterApi.Client.Dtos.AutoPublishInfoDto dto)
			=> new AutoPublishInfoDto {
				Active = dto.Active,
				AuthorId = dto.AuthorId, AuthorName = dto.AuthorName, Date = dto.Date.MapIsoDateOnly()
			};

		/// <summary>
		/// A null export date stays null through the null-conditional call. The reverse mapping
		/// parses the string back with ParseIso8601.
		/// </summary>
		private static ExportDto Map(this Logos.SermonWriterApi.Client.Dtos.ExportDto dto)
			=> new ExportDto {
				Date = dto.Date?.ToIso8601(),
				Id = dto.Id, Kind = dto.Kind,
				ProclaimServiceItemMapping = dto.ProclaimServiceItemMapping
			};

		/// <summary>
		/// Count is copied as is. The reverse mapping instead turns a null count into 1.
		/// </summary>
		public static FacetTermDto Map(this Logos.SermonWriterApi.Client.Dtos.SermonDocumentFacetTerm dto)
			=> new FacetTermDto {
				Value = dto.Value, Label = dto.Label, Count = dto.Count
			};

		private static SermonInfoChurchDto Map(this Logos.SermonWriterApi.Client.Dtos.GroupInfoDto dto)
			=> new SermonInfoChurchDto {
				GroupId = dto.GroupId, Title = dto.Title
			};

		private static LectionaryInfoDto Map(this Logos.SermonWriterApi.Client.Sync.Dtos.LectionaryInfoDto dto)
			=> new LectionaryInfoDto {
				LectionaryDay = dto.LectionaryDay, LectionarySeason = dto.LectionarySeason,
				LectionaryYear = dto.LectionaryYear, Reference = dto.Reference, ResourceId = dto.ResourceId
			};

		private static OccasionInfoDto Map(this Logos.SermonWriterApi.Client.Sync.Dtos.OccasionInfoDto dto)
			=> new OccasionInfoDto {
				Date = dto.Date.MapIsoDateOnly(), Service = dto.Service, Venue = dto.Venue
			};

		/// <summary>
		/// Clipping and Passage are mapped only when present. SlideGroups also goes through
		/// NullIfEmpty, while Content keeps whatever list Select produces.
		/// </summary>
		private static SermonBlockDto Map(this Logos.SermonWriterApi.Client.Dtos.SermonBlockDto dto) {
			return new SermonBlockDto {
				Clipping = dto.Clipping?.Map(),
				Content = dto.Content?.Select(x => x.Map()).ToList(),
				Handout = dto.Handout,
				Id = dto.Id,
				Indent = dto.Indent,
				Kind = dto.Kind,
				NeedsSlides = dto.NeedsSlides,
				Passage = dto.Passage?.Map(),
				Question = dto.Question,
				SlideGroups = dto.SlideGroups?.Select(x => x.Map()).ToList().NullIfEmpty(),
				Style = dto.Style
			};
		}

		/// <summary>
		/// Highlight and Reference are null-guarded before mapping. The flags and text are copied
		/// unchanged.
		/// </summary>
		public static SermonBlockContentItemDto Map(this Logos.SermonWriterApi.Client.Dtos.SermonBlockContentItemDto dto)
			=> new SermonBlockContentItemDto {
				Blank = dto.Blank,
				Bold = dto.Bold,
				FontCapitals = dto.FontCapitals, FontVariant = dto.FontVariant, Highlight = dto.Highlight?.Map(),
				Italic = dto.Italic,
				Reference = dto.Reference?.Map(), Text = dto.Text,
				Underline = dto.Underline
			};

		private static SermonClippingDto Map(this Logos.SermonWriterApi.Client.Dtos.SermonClippingDto dto)
			=> new SermonClippingDto {
				Resource = dto.Resource?.Map(), SlideText = dto.SlideText, TextRange = dto.TextRange?.Map(), Title = dto.Title
			};

		/// <summary>
		/// Only the content is mapped and the document's title is ignored. dto.Content must not be
		/// null, because the overload below reads its members without a check.
		/// </summary>
		public static async Task<SermonContentDto> MapContent(this Logos.SermonWriterApi.Client.Dtos.SermonDocumentDto dto) {
			return await Map(dto.Content);
		}
		/// <summary>
		/// Info is awaited before Blocks is built, because info may call the async reference
		/// mapper. Blocks are mapped synchronously, and the client Import flag becomes Imported.
		/// </summary>
		public static async Task<SermonContentDto> Map(this Logos.SermonWriterApi.Client.Dtos.SermonContentDto dto)
			=> new SermonContentDto {
				Info = await Map(dto.Info),
				Blocks = dto.Blocks?.Select(x => x.Map()).ToList(),
				Imported = dto.Import
			};

		/// <summary>
		/// Not an extension method, so callers write Map(dto.Info). A null info returns null
		/// instead of throwing. TagsInfo is the only member that needs awaiting.
		/// </summary>
		private static async Task<SermonInfoDto> Map(Logos.SermonWriterApi.Client.Dtos.SermonInfoDto dto) {
			if(dto == null)
				return null;

			return new SermonInfoDto {
				Audiences = dto.Audiences.NullIfEmpty(),
				Author = dto.Author?.Map(),
				AutoPublish = dto.AutoPublish?.Map(),
				Date = dto.Date,
				Church = dto.Church?.Map(),
				Description = dto.Description?.Select(x => x.Map()).ToList(),
				Exports = dto.Exports?.Select(x => x.Map()).ToList(),
				IsTemplate = dto.IsTemplate,
				Language = dto.Language,
				LectionaryInfo = dto.LectionaryInfo?.Map(),
				NotebookId = dto.NotebookId,
				Notes = dto.Notes?.Select(x => x.Map()).ToList(),
				Occasions = dto.Occasions?.Select(x => x.Map()).ToList(),
				Series = dto.Series,
				SlideGroup = dto.SlideGroup?.Map(),
				TagsInfo = await Map(dto.TagsInfo)
			};
		}

		/// <summary>
		/// Each of the three parts is mapped only when present, so a passage can carry any subset
		/// of options, reference and resource.
		/// </summary>
		private static SermonPassageDto Map(this Logos.SermonWriterApi.Client.Dtos.SermonPassageDto dto) {
			return new SermonPassageDto {
				Options = dto.Options?.Map(),
				Reference = dto.Reference?.Map(),
				Resource = dto.Resource?.Map()
			};
		}

		private static SermonPassageOptionsDto Map(this Logos.SermonWriterApi.Client.Dtos.SermonPassageOptionsDto dto)
			=> new SermonPassageOptionsDto {
				SectionHeadings = dto.SectionHeadings, StyleName = dto.StyleName,
				VerseNumbers = dto.VerseNumbers, WordsOfChristInRed = dto.WordsOfChristInRed
			};

		private static SermonReferenceDto Map(this Logos.SermonWriterApi.Client.Dtos.SermonReferenceDto dto)
			=> new SermonReferenceDto { Raw = dto.Raw, Text = dto.Text };

		/// <summary>
		/// Topic tags are resolved and not copied. Only the Raw values are sent to
		/// DataTypeReferenceMapper, and each returned pair becomes a DTO with Item1 as Raw and
		/// Item2 as Text. The input Text is discarded, and the count and order of the result follow
		/// the mapper's output. Null or empty input returns null without calling the mapper. A null
		/// result from the mapper yields an empty collection.
		/// </summary>
		private static async Task<IReadOnlyList<SermonReferenceDto>> Map(IEnumerable<Logos.SermonWriterApi.Client.Dtos.SermonReferenceDto> dtos) {
			if(dtos.IsNullOrEmpty())
				return null;

			var references = await DataTypeReferenceMapper.MapAsync(dtos.Select(x => x.Raw));

			return references.EmptyIfNull().Select(x => new SermonReferenceDto { Raw = x.Item1, Text = x.Item2 }).ToReadOnlyCollection();
		}

		private static SermonResourceDto Map(this Logos.SermonWriterApi.Client.Dtos.SermonResourceDto dto)
			=> new SermonResourceDto {
				AbbreviatedTitle = dto.AbbreviatedTitle, Id = dto.Id, Title = dto.Title, Version = dto.Version
			};

		/// <summary>
		/// Reference tags are copied field by field, but topic tags go through the async mapper
		/// overload, so only TopicTags depends on DataTypeReferenceMapper being set.
		/// </summary>
		private static async Task<SermonTagsInfoDto> Map(Logos.SermonWriterApi.Client.Dtos.SermonTagsInfoDto dto) {
			if(dto == null)
				return null;

			return new SermonTagsInfoDto {
				ReferenceTags = dto.ReferenceTags?.Select(x => x.Map()).ToList(),
				TopicTags = await Map(dto.TopicTags)
			};
		}

		private static SermonTextRangeDto Map(this Logos.SermonWriterApi.Client.Dtos.SermonTextRangeDto dto)
			=> new SermonTextRangeDto { Position = dto.Position, Saved = dto.Saved };

		/// <summary>
		/// AdditionalBlockIds is passed through NullIfEmpty with no null check first. Media is
		/// mapped only when present.
		/// </summary>
		private static SlideGroupDto Map(this Logos.SermonWriterApi.Client.Dtos.SlideGroupDto dto) {
			return new SlideGroupDto {
				AdditionalBlockIds = dto.AdditionalBlockIds.NullIfEmpty(),
				Media = dto.Media?.Map(),
				UserEdited = dto.UserEdited
			};
		}

		/// <summary>
		/// The raw JSON token is deserialized into a typed DTO with IgnoresExtraProperties set.
		/// Unknown fields in the media data are therefore ignored instead of causing an error, and
		/// they are not kept on the result.
		/// </summary>
		private static SlideGroupMediaDto Map(this Logos.SermonWriterApi.Client.Dtos.SlideGroupMediaDto dto)
			=> new SlideGroupMediaDto { Data = dto.Data.FromJToken<SlideGroupMediaDataDto>(new JsonInputSettings { IgnoresExtraProperties = true }), Id = dto.Id, Kind = dto.Kind };

		private static SpeakerHighlightDto Map(this Logos.SermonWriterApi.Client.Dtos.SpeakerHighlightDto dto)
			=> new SpeakerHighlightDto {
				BackgroundColor = dto.BackgroundColor, StrokeColor = dto.StrokeColor, StrokeKind = dto.StrokeKind,
				TextColor = dto.TextColor, TextSize = dto.TextSize
			};

		/// <summary>
		/// The client's UserId becomes Id, so the same DTO shape serves both users and groups.
		/// </summary>
		private static UserOrGroupDto Map(this Logos.SermonWriterApi.Client.Dtos.UserInfoDto dto)
			=> new UserOrGroupDto { Name = dto.Name, Id = dto.UserId };

		#endregion

		#region From DTO Mapping

		/// <summary>
		/// The string date is parsed back by MapIsoDateOnly(string), giving midnight UTC or null. A
		/// string that is not in yyyy-MM-dd form throws.
		/// </summary>
		private static Logos.SermonWriterApi.Client.Dtos.AutoPublishInfoDto Map(this AutoPublishInfoDto dto)
			=> new Logos.SermonWriterApi.Client.Dtos.AutoPublishInfoDto {
				Active = dto.Active,
				AuthorId = dto.AuthorId, AuthorName = dto.AuthorName, Date = dto.Date.MapIsoDateOnly()
			};

		private static Logos.SermonWriterApi.Client.Dtos.ExportDto Map(this ExportDto dto)
			=> new Logos.SermonWriterApi.Client.Dtos.ExportDto {
				Date = dto.Date.ParseIso8601(), Id = dto.Id, Kind = dto.Kind,
				ProclaimServiceItemMapping = dto.ProclaimServiceItemMapping
			};

		/// <summary>
		/// A missing count defaults to 1 because the client term requires a value.
		/// </summary>
		public static Logos.SermonWriterApi.Client.Dtos.SermonDocumentFacetTerm Map(this FacetTermDto dto)
			=> new Logos.SermonWriterApi.Client.Dtos.SermonDocumentFacetTerm {
				Value = dto.Value, Label = dto.Label, Count = dto.Count ?? 1
			};

		private static Logos.SermonWriterApi.Client.Dtos.GroupInfoDto Map(this SermonInfoChurchDto dto)
			=> new Logos.SermonWriterApi.Client.Dtos.GroupInfoDto {
				GroupId = dto.GroupId, Title = dto.Title
			};

		private static Logos.SermonWriterApi.Client.Sync.Dtos.LectionaryInfoDto Map(this LectionaryInfoDto dto)
			=> new Logos.SermonWriterApi.Client.Sync.Dtos.LectionaryInfoDto {
				LectionaryDay = dto.LectionaryDay, LectionarySeason = dto.LectionarySeason,
				LectionaryYear = dto.LectionaryYear, Reference = dto.Reference, ResourceId = dto.ResourceId
			};

		private static Logos.SermonWriterApi.Client.Sync.Dtos.OccasionInfoDto Map(this OccasionInfoDto dto)
			=> new Logos.SermonWriterApi.Client.Sync.Dtos.OccasionInfoDto {
				Date = dto.Date.MapIsoDateOnly(), Service = dto.Service, Venue = dto.Venue
			};

		/// <summary>
		/// The nullable API flags default to false and Indent defaults to 0, because the client
		/// fields require values. Unlike the forward direction, an empty SlideGroups list stays an
		/// empty read-only collection.
		/// </summary>
		private static Logos.SermonWriterApi.Client.Dtos.SermonBlockDto Map(this Torbevex.SermonsApi.v1.SermonBlockDto dto) {
			return new Logos.SermonWriterApi.Client.Dtos.SermonBlockDto {
				Clipping = dto.Clipping?.Map(),
				Content = dto.Content?.Select(x => x.Map()).ToReadOnlyCollection(),
				Handout = dto.Handout ?? false,
				Id = dto.Id,
				Indent = dto.Indent ?? 0,
				Kind = dto.Kind,
				NeedsSlides = dto.NeedsSlides ?? false,
				Passage = dto.Passage?.Map(),
				Question = dto.Question ?? false,
				SlideGroups = dto.SlideGroups?.Select(x => x.Map()).ToReadOnlyCollection(),
				Style = dto.Style
			};
		}

		/// <summary>
		/// Each nullable style flag defaults to false. FontCapitals, FontVariant and Text pass
		/// through as they are.
		/// </summary>
		private static Logos.SermonWriterApi.Client.Dtos.SermonBlockContentItemDto Map(this Torbevex.SermonsApi.v1.SermonBlockContentItemDto dto)
			=> new Logos.SermonWriterApi.Client.Dtos.SermonBlockContentItemDto {
				Blank = dto.Blank ?? false, Bold = dto.Bold ?? false, FontCapitals = dto.FontCapitals,
				FontVariant = dto.FontVariant, Highlight = dto.Highlight?.Map(), Italic = dto.Italic ?? false,
				Reference = dto.Reference?.Map(), Text = dto.Text, Underline = dto.Underline ?? false
			};

		private static Logos.SermonWriterApi.Client.Dtos.SermonClippingDto Map(this Torbevex.SermonsApi.v1.SermonClippingDto dto)
			=> new Logos.SermonWriterApi.Client.Dtos.SermonClippingDto {
				Resource = dto.Resource?.Map(), SlideText = dto.SlideText, TextRange = dto.TextRange?.Map(), Title = dto.Title
			};

		/// <summary>
		/// The public entry point for the reverse direction. Info is awaited because topic tag
		/// resolution may be async. Imported maps back to Import.
		/// </summary>
		public static async Task<Logos.SermonWriterApi.Client.Dtos.SermonContentDto> Map(this Torbevex.SermonsApi.v1.SermonContentDto dto)
			=> new Logos.SermonWriterApi.Client.Dtos.SermonContentDto {
				Import = dto.Imported,
				Info = await Map(dto.Info),
				Blocks = dto.Blocks?.Select(x => x.Map()).ToReadOnlyCollection()
			};

		/// <summary>
		/// A null info returns null. An empty Audiences list stays empty here, whereas the forward
		/// mapping turns it into null.
		/// </summary>
		private static async Task<Logos.SermonWriterApi.Client.Dtos.SermonInfoDto> Map(Torbevex.SermonsApi.v1.SermonInfoDto dto) {
			if(dto == null)
				return null;

			return new Logos.SermonWriterApi.Client.Dtos.SermonInfoDto {
				Audiences = dto.Audiences?.ToReadOnlyCollection(),
				Author = dto.Author?.Map(),
				AutoPublish = dto.AutoPublish?.Map(),
				Date = dto.Date,
				Church = dto.Church?.Map(),
				Description = dto.Description?.Select(x => x.Map()).ToReadOnlyCollection(),
				Exports = dto.Exports?.Select(x => x.Map()).ToReadOnlyCollection(),
				IsTemplate = dto.IsTemplate,
				Language = dto.Language,
				LectionaryInfo = dto.LectionaryInfo?.Map(),
				NotebookId = dto.NotebookId,
				Notes = dto.Notes?.Select(x => x.Map()).ToReadOnlyCollection(),
				Occasions = dto.Occasions?.Select(x => x.Map()).ToReadOnlyCollection(),
				Series = dto.Series,
				SlideGroup = dto.SlideGroup?.Map(),
				TagsInfo = await Map(dto.TagsInfo)
			};
		}
		private static Logos.SermonWriterApi.Client.Dtos.SermonPassageDto Map(this Torbevex.SermonsApi.v1.SermonPassageDto dto) {
			return new Logos.SermonWriterApi.Client.Dtos.SermonPassageDto {
				Options = dto.Options?.Map(),
				Reference = dto.Reference?.Map(),
				Resource = dto.Resource?.Map()
			};
		}

		private static Logos.SermonWriterApi.Client.Dtos.SermonPassageOptionsDto Map(this Torbevex.SermonsApi.v1.SermonPassageOptionsDto dto)
			=> new Logos.SermonWriterApi.Client.Dtos.SermonPassageOptionsDto {
				SectionHeadings = dto.SectionHeadings, StyleName = dto.StyleName,
				VerseNumbers = dto.VerseNumbers, WordsOfChristInRed = dto.WordsOfChristInRed
			};

		private static Logos.SermonWriterApi.Client.Dtos.SermonReferenceDto Map(this SermonReferenceDto dto)
			=> new Logos.SermonWriterApi.Client.Dtos.SermonReferenceDto { Raw = dto.Raw, Text = dto.Text };

		private static Logos.SermonWriterApi.Client.Dtos.SermonResourceDto Map(this SermonResourceDto dto)
			=> new Logos.SermonWriterApi.Client.Dtos.SermonResourceDto {
				AbbreviatedTitle = dto.AbbreviatedTitle, Id = dto.Id, Title = dto.Title, Version = dto.Version
			};

		/// <summary>
		/// An empty AdditionalBlockIds becomes null before it is wrapped, and UserEdited defaults
		/// to false.
		/// </summary>
		private static Logos.SermonWriterApi.Client.Dtos.SlideGroupDto Map(this SlideGroupDto dto)
		{
			return new Logos.SermonWriterApi.Client.Dtos.SlideGroupDto{
				AdditionalBlockIds = dto.AdditionalBlockIds.NullIfEmpty()?.ToReadOnlyCollection(),
				Media = dto.Media?.Map(),
				UserEdited = dto.UserEdited ?? false
			};
		}

		/// <summary>
		/// Typed media data is serialized back into a JSON token for the client DTO.
		/// </summary>
		private static Logos.SermonWriterApi.Client.Dtos.SlideGroupMediaDto Map(this SlideGroupMediaDto dto)
			=> new Logos.SermonWriterApi.Client.Dtos.SlideGroupMediaDto {
				Data = dto.Data.ToJToken(), Id = dto.Id, Kind = dto.Kind
			};

		/// <summary>
		/// Mirrors the forward topic tag overload. Raw values are resolved through
		/// DataTypeReferenceMapper, the results are rebuilt from the returned pairs, and null or
		/// empty input returns null without calling the mapper.
		/// </summary>
		private static async Task<ReadOnlyCollection<Logos.SermonWriterApi.Client.Dtos.SermonReferenceDto>> Map(IEnumerable<SermonReferenceDto> dtos) {
			if(dtos.IsNullOrEmpty())
				return null;

			var references = await DataTypeReferenceMapper.MapAsync(dtos.Select(x => x.Raw));

			return references.EmptyIfNull().Select(x => new Logos.SermonWriterApi.Client.Dtos.SermonReferenceDto {
				Raw = x.Item1, Text =x.Item2 }).ToReadOnlyCollection();
		}

		/// <summary>
		/// Because of the null-conditional operator, a null ReferenceTags short-circuits the whole
		/// chain and stays null.
		/// </summary>
		private static async Task<Logos.SermonWriterApi.Client.Dtos.SermonTagsInfoDto> Map(SermonTagsInfoDto dto) {
			if(dto == null)
				return null;

			return new Logos.SermonWriterApi.Client.Dtos.SermonTagsInfoDto {
				ReferenceTags = dto.ReferenceTags?.Select(x => x.Map()).ToList().EmptyIfNull().ToReadOnlyCollection(),
				TopicTags = await Map(dto.TopicTags)
			};
		}

		private static Logos.SermonWriterApi.Client.Dtos.SermonTextRangeDto Map(this SermonTextRangeDto dto)
			=> new Logos.SermonWriterApi.Client.Dtos.SermonTextRangeDto { Position = dto.Position, Saved = dto.Saved };

		private static Logos.SermonWriterApi.Client.Dtos.SpeakerHighlightDto Map(this SpeakerHighlightDto dto)
			=> new Logos.SermonWriterApi.Client.Dtos.SpeakerHighlightDto {
				BackgroundColor = dto.BackgroundColor, StrokeColor = dto.StrokeColor, StrokeKind = dto.StrokeKind,
				TextColor = dto.TextColor, TextSize = dto.TextSize
			};

		private static Logos.SermonWriterApi.Client.Dtos.UserInfoDto Map(this UserOrGroupDto dto)
			=> new Logos.SermonWriterApi.Client.Dtos.UserInfoDto { Name = dto.Name, UserId = dto.Id };

		#endregion

		#region Full Document Conversions

		/// <summary>
		/// The facet field is turned into text with ToString. Terms is not null-checked, so it must
		/// be non-null. Each term uses the private overload below.
		/// </summary>
		public static FacetDto Map(this SermonDocumentFacet dto)
			=> new FacetDto {
				Field = dto.Field.ToString(), Label = dto.Label,
				Terms = dto.Terms.Select(x => x.Map()).ToList(), More = dto.More
			};

		/// <summary>
		/// This overload takes the imported SermonDocumentFacetTerm type, which is a different type
		/// from the fully qualified client term mapped above.
		/// </summary>
		private static FacetTermDto Map(this SermonDocumentFacetTerm dto)
			=> new FacetTermDto { Value = dto.Value, Label = dto.Label, Count = dto.Count };

		/// <summary>
		/// Builds the flattened search result. Occasion fields are lifted to the top level, and the
		/// nested document keeps only its title and mapped content. dto.Document must not be null.
		/// OccasionDate is converted to UTC before formatting, so a late-evening local time in a
		/// zone behind UTC is written as the next calendar day.
		/// </summary>
		public static async Task<FlattenedSermonDto> Map(this SermonDocumentInfoDto dto) {
			if(dto == null)
				return null;

			// Convert the sermon DTO to our API DTO model
			return new FlattenedSermonDto {
				ExternalId = dto.ExternalId,
				OccasionDate = dto.OccasionDate?.ToUniversalTime().ToString(IsoDateOnlyFormat, CultureInfo.InvariantCulture),
				OccasionVenue = dto.OccasionVenue,
				OccasionService = dto.OccasionService,
				OccasionIndex = dto.OccasionIndex,
				Document = new SermonDocumentDto {
					Title = dto.Document.Title,
					Content = await dto.Document.MapContent()
				}
			};
		}

		/// <summary>
		/// A null date returns null. A formatting failure is logged with the value and then
		/// rethrown, so the caller still sees the exception.
		/// </summary>
		private static string MapIsoDateOnly(this DateTime? date) {
			try {
				return date?.ToString(IsoDateOnlyFormat, CultureInfo.InvariantCulture);
			} catch (Exception e) {
				Log.Error(e, $"SermonWriter: Failed to map {date} to string {e.Message}");
				throw e;
			}
		}

		/// <summary>
		/// A null string returns null. Otherwise the text must match yyyy-MM-dd exactly.
		/// AssumeUniversal followed by ToUniversalTime produces midnight with a UTC Kind. A
		/// malformed string is logged and the parse exception is rethrown.
		/// </summary>
		private static DateTime? MapIsoDateOnly(this string date) {
			try {
				return date == null ? default(DateTime?) :
					DateTime.ParseExact(date, IsoDateOnlyFormat, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal).ToUniversalTime();
			} catch (Exception e) {
				Log.Error(e, $"SermonWriter: Failed to map {date} to DateTime? {e.Message}");
				throw e;
			}
		}

		#endregion
	}
}
