// Stand-in for the sermon search of Libronix.DigitalLibrary.Documents.Sermon, run over the sermons
// the document manager holds.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Libronix.DataTypes;
using Libronix.DataTypes.Bible;
using Libronix.DigitalLibrary.Documents.Sermon.Dtos;
using Libronix.Utility;
using Logos.SermonWriterApi.Client.Dtos;
using SermonDocumentFacetTerm = Libronix.DigitalLibrary.Documents.Sermon.Dtos.SermonDocumentFacetTerm;

namespace Libronix.DigitalLibrary.Documents.Sermon
{
	public sealed class SermonDocumentService
	{
		/// <summary>Without a Bible data type the reference-range filter is skipped.</summary>
		public SermonDocumentService(DocumentManager documentManager, SermonManager sermonManager, BibleDataType bibleDataType, SermonDocumentFieldServices fieldServices)
		{
			m_documentManager = documentManager;
			m_bibleDataType = bibleDataType;
			m_fieldServices = fieldServices;
		}

		public Task<GetSermonDocumentsResponseDto> GetSermonDocuments(GetSermonDocumentsRequestDto request, CancellationToken cancellationToken)
		{
			var range = m_bibleDataType == null ? null : DataTypeUtility.TryLoadReference(request.BibleReferenceRange) as BibleReference;
			var sermons = m_documentManager.GetDocuments(SermonDocument.DocumentKind)
				.Select(x => x.Open() as SermonDocument)
				.WhereNotNull()
				.Select(x => (document: x, dto: new SermonDocumentDto { Title = x.Title, Content = x.GetContent() }))
				.Where(x => request.DocumentIds == null || request.DocumentIds.Any(id => IsDocument(x.document, id)))
				.Where(x => !(request.ExcludeTemplates && x.dto.Content.Info?.IsTemplate == true) && !(request.ExcludeNonTemplates && x.dto.Content.Info?.IsTemplate != true))
				.Where(x => string.IsNullOrEmpty(request.Query) || MatchesQuery(x.dto, request.Query))
				.Where(x => request.BibleReferenceRange == null || m_bibleDataType == null || (range != null && GetReferences(x.dto.Content).Any(r => Overlaps(r, range))))
				.ToList();

			var rows = sermons.SelectMany(x => CreateRows(x.document, x.dto))
				.Where(x => (request.StartDate == null || x.OccasionDate >= request.StartDate) && (request.EndDate == null || x.OccasionDate <= request.EndDate))
				.Where(x => request.Filters.EmptyIfNull().All(filter => filter.Values.IsNullOrEmpty() || GetValues(x, filter.Field).Intersect(filter.Values, StringComparer.OrdinalIgnoreCase).Any()))
				.ToList();

			var facets = request.FacetRequests.EmptyIfNull().Select(x => CreateFacet(rows, x, request.FacetFindText)).ToList();

			var descending = !string.Equals(request.Sort?.Order, "asc", StringComparison.OrdinalIgnoreCase) && !string.Equals(request.Sort?.Order, "ascending", StringComparison.OrdinalIgnoreCase);
			IEnumerable<SermonDocumentInfoDto> sorted = string.Equals(request.Sort?.Field, "title", StringComparison.OrdinalIgnoreCase)
				? (descending ? rows.OrderByDescending(x => x.Document.Title, StringComparer.CurrentCultureIgnoreCase) : rows.OrderBy(x => x.Document.Title, StringComparer.CurrentCultureIgnoreCase))
				: (descending ? rows.OrderByDescending(x => x.OccasionDate) : rows.OrderBy(x => x.OccasionDate));
			if (request.Limit != null)
				sorted = sorted.Take(request.Limit.Value);

			var result = sorted.ToList();
			if (!request.IncludeBlockContent)
			{
				foreach (var row in result)
					row.Document.Content.Blocks = null;
			}
			foreach (var row in result)
				SermonDtoUtility.UpdateGeneratedFields(row.Document, m_fieldServices);

			return Task.FromResult(new GetSermonDocumentsResponseDto { Sermons = result, Facets = facets });
		}

		private static bool IsDocument(SermonDocument document, string id) =>
			document.Info.DocumentId == id || (Guid.TryParse(id, out var guid) && DocumentSyncUtility.ConvertDocumentIdToGuid(document.Info.DocumentId) == guid);

		private static bool MatchesQuery(SermonDocumentDto sermon, string query)
		{
			var info = sermon.Content.Info;
			var texts = new[] { sermon.Title, info?.Series }
				.Concat(sermon.Content.Blocks.EmptyIfNull().Concat(info?.Description.EmptyIfNull() ?? Enumerable.Empty<SermonBlockDto>()).Concat(info?.Notes.EmptyIfNull() ?? Enumerable.Empty<SermonBlockDto>())
					.SelectMany(x => x.Content.EmptyIfNull()).Select(x => x.Text));
			return texts.Any(x => x != null && x.IndexOf(query, StringComparison.CurrentCultureIgnoreCase) >= 0);
		}

		private static IEnumerable<BibleReference> GetReferences(SermonContentDto content) =>
			content.Blocks.EmptyIfNull().Select(x => x.Passage?.Reference?.Raw)
				.Concat((content.Info?.TagsInfo?.ReferenceTags).EmptyIfNull().Select(x => x.Raw))
				.Select(x => DataTypeUtility.TryLoadReference(x) as BibleReference)
				.WhereNotNull();

		private static bool Overlaps(BibleReference a, BibleReference b) =>
			ReferenceComparisonUtility.CompareReferences(a.StartPoint.FirstVerse, b.EndPoint.LastVerse, null) <= 0 &&
			ReferenceComparisonUtility.CompareReferences(b.StartPoint.FirstVerse, a.EndPoint.LastVerse, null) <= 0;

		/// <summary>One row per occasion, or one row without occasion data when the sermon has none.</summary>
		private static IEnumerable<SermonDocumentInfoDto> CreateRows(SermonDocument document, SermonDocumentDto dto)
		{
			var externalId = DocumentSyncUtility.ConvertDocumentIdToGuid(document.Info.DocumentId).ToString();
			var occasions = (dto.Content.Info?.Occasions).EmptyIfNull();
			if (occasions.Count == 0)
				return new[] { new SermonDocumentInfoDto { ExternalId = externalId, Document = dto } };
			return occasions.Select((occasion, index) => new SermonDocumentInfoDto
			{
				ExternalId = externalId,
				OccasionDate = occasion.Date == null ? default(DateTime?) : DateTime.SpecifyKind(occasion.Date.Value, DateTimeKind.Utc),
				OccasionVenue = occasion.Venue,
				OccasionService = occasion.Service,
				OccasionIndex = index,
				Document = index == 0 ? dto : new SermonDocumentDto { Title = dto.Title, Content = document.GetContent() },
			});
		}

		private static IEnumerable<string> GetValues(SermonDocumentInfoDto row, SermonDocumentFacetField field)
		{
			var info = row.Document.Content.Info;
			switch (field.ToString().ToLowerInvariant())
			{
			case "series": return new[] { info?.Series };
			case "author": return new[] { info?.Author?.Name };
			case "church": return new[] { info?.Church?.Title };
			case "language": return new[] { info?.Language };
			case "venue": return new[] { row.OccasionVenue };
			case "service": return new[] { row.OccasionService };
			case "audiences": return (info?.Audiences).EmptyIfNull();
			case "topictags": return (info?.TagsInfo?.TopicTags).EmptyIfNull().Select(x => x.Text ?? x.Raw);
			case "referencetags": return (info?.TagsInfo?.ReferenceTags).EmptyIfNull().Select(x => x.Raw);
			default: return Enumerable.Empty<string>();
			}
		}

		/// <summary>Term counts of the field over the rows, most frequent first, at most TermLimit (default 5).</summary>
		private static SermonDocumentFacet CreateFacet(List<SermonDocumentInfoDto> rows, SermonDocumentFacetRequest request, string findText)
		{
			var terms = rows.SelectMany(x => GetValues(x, request.Field).Where(v => !string.IsNullOrEmpty(v)).Distinct(StringComparer.OrdinalIgnoreCase))
				.Where(x => string.IsNullOrEmpty(findText) || x.IndexOf(findText, StringComparison.CurrentCultureIgnoreCase) >= 0)
				.GroupBy(x => x, StringComparer.OrdinalIgnoreCase)
				.Select(x => new SermonDocumentFacetTerm { Value = x.Key, Label = x.Key, Count = x.Count() })
				.OrderByDescending(x => x.Count).ThenBy(x => x.Value, StringComparer.CurrentCultureIgnoreCase)
				.ToList();
			var limit = request.TermLimit ?? 5;
			return new SermonDocumentFacet { Field = request.Field, Label = request.Field.ToString(), Terms = terms.Take(limit).ToList(), More = terms.Count > limit };
		}

		private readonly DocumentManager m_documentManager;
		private readonly BibleDataType m_bibleDataType;
		private readonly SermonDocumentFieldServices m_fieldServices;
	}
}
