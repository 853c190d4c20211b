using Facility.Core;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A request for a list of sermons.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class GetSermonDocumentsRequestDto : ServiceDto<GetSermonDocumentsRequestDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public GetSermonDocumentsRequestDto() { }

		/// <summary>
		/// The default translation.
		/// </summary>
		public string PreferredBible { get; set; }
		/// <summary>
		/// A query to search sermons by.
		/// </summary>
		public string Query { get; set; }
		/// <summary>
		/// The language of the sermon results.
		/// </summary>
		public string Language { get; set; }
		/// <summary>
		/// The order in which to return the sermons.
		/// </summary>
		public SermonDocumentSortDto Sort { get; set; }
		/// <summary>
		/// The start of the date range to return.
		/// </summary>
		public string StartDate { get; set; }
		/// <summary>
		/// The end of the date range to return.
		/// </summary>
		public string EndDate { get; set; }
		/// <summary>
		/// The bible reference range to filter by.
		/// </summary>
		public string BibleReferenceRange { get; set; }
		/// <summary>
		/// The filters to apply.
		/// </summary>
		public IReadOnlyList<SermonDocumentFacetFilterDto> Filters { get; set; }
		/// <summary>
		/// The facets to fetch.
		/// </summary>
		public IReadOnlyList<SermonDocumentFacetRequestDto> FacetRequests { get; set; }
		/// <summary>
		/// Specific set of document ids to fetch.
		/// </summary>
		public IReadOnlyList<string> DocumentIds { get; set; }
		/// <summary>
		/// Text to use when finding specific values in a facet response.
		/// </summary>
		public string FacetFindText { get; set; }
		/// <summary>
		/// Do not include templates.
		/// </summary>
		public bool? ExcludeTemplates { get; set; }
		/// <summary>
		/// Do not include non-templates.
		/// </summary>
		public bool? ExcludeNonTemplates { get; set; }
		/// <summary>
		/// If true, include block content in the search results for <see cref="Query"/>.
		/// </summary>
		public bool? IncludeBlockContent { get; set; }
		/// <summary>
		/// The maximum number of results to return.
		/// </summary>
		public int? Limit { get; set; }
		/// <summary>
		/// An opaque token to pass back to the results.
		/// </summary>
		public string NextToken { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(GetSermonDocumentsRequestDto other)
		{
			return other != null
				&& PreferredBible == other.PreferredBible
				&& Query == other.Query
				&& Language == other.Language
				&& ServiceDataUtility.AreEquivalentDtos(Sort, other.Sort)
				&& StartDate == other.StartDate
				&& EndDate == other.EndDate
				&& BibleReferenceRange == other.BibleReferenceRange
				&& ServiceDataUtility.AreEquivalentFieldValues(Filters, other.Filters)
				&& ServiceDataUtility.AreEquivalentFieldValues(FacetRequests, other.FacetRequests)
				&& ServiceDataUtility.AreEquivalentFieldValues(DocumentIds, other.DocumentIds)
				&& FacetFindText == other.FacetFindText
				&& ExcludeTemplates == other.ExcludeTemplates
				&& ExcludeNonTemplates == other.ExcludeNonTemplates
				&& IncludeBlockContent == other.IncludeBlockContent
				&& Limit == other.Limit
				&& NextToken == other.NextToken;
		}
	}
}
