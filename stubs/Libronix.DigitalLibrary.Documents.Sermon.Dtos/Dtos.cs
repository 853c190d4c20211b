// Stand-in for the sermon search DTOs of Libronix.DigitalLibrary.Documents.Sermon.Dtos.
using System;
using System.Collections.Generic;
using Logos.SermonWriterApi.Client.Dtos;

namespace Libronix.DigitalLibrary.Documents.Sermon.Dtos
{
	public sealed class GetSermonDocumentsRequestDto
	{
		public string Query { get; set; }
		public DateTime? StartDate { get; set; }
		public DateTime? EndDate { get; set; }
		/// <summary>A raw Bible reference; sermons whose passages or reference tags overlap it match.</summary>
		public string BibleReferenceRange { get; set; }
		public bool IncludeBlockContent { get; set; }
		public bool ExcludeTemplates { get; set; }
		public bool ExcludeNonTemplates { get; set; }
		public IReadOnlyList<SermonDocumentFacetFilter> Filters { get; set; }
		public IReadOnlyList<SermonDocumentFacetRequest> FacetRequests { get; set; }
		public IReadOnlyList<string> DocumentIds { get; set; }
		public string FacetFindText { get; set; }
		public SermonDocumentsSort Sort { get; set; }
		public int? Limit { get; set; }
	}

	/// <summary>Field "title" or "date" (the default); order "asc" or "desc" (the default).</summary>
	public sealed class SermonDocumentsSort
	{
		public string Field { get; set; }
		public string Order { get; set; }
	}

	/// <summary>
	/// A field sermons are filtered and faceted by: "series", "author", "church", "audiences",
	/// "topicTags", "referenceTags", "venue", "service" or "language".
	/// </summary>
	public struct SermonDocumentFacetField : IEquatable<SermonDocumentFacetField>
	{
		public SermonDocumentFacetField(string value) => m_value = value;

		public override string ToString() => m_value ?? "";

		public bool Equals(SermonDocumentFacetField other) => StringComparer.OrdinalIgnoreCase.Equals(ToString(), other.ToString());

		public override bool Equals(object obj) => obj is SermonDocumentFacetField other && Equals(other);

		public override int GetHashCode() => StringComparer.OrdinalIgnoreCase.GetHashCode(ToString());

		private readonly string m_value;
	}

	public sealed class SermonDocumentFacetFilter
	{
		public SermonDocumentFacetField Field { get; set; }
		public IReadOnlyList<string> Values { get; set; }
	}

	public sealed class SermonDocumentFacetRequest
	{
		public SermonDocumentFacetField Field { get; set; }
		public int? TermLimit { get; set; }
	}

	public sealed class SermonDocumentFacet
	{
		public SermonDocumentFacetField Field { get; set; }
		public string Label { get; set; }
		public IReadOnlyList<SermonDocumentFacetTerm> Terms { get; set; }
		public bool More { get; set; }
	}

	public sealed class SermonDocumentFacetTerm
	{
		public string Value { get; set; }
		public string Label { get; set; }
		public int Count { get; set; }
	}

	/// <summary>One search row: a sermon at one of its occasions.</summary>
	public sealed class SermonDocumentInfoDto
	{
		public string ExternalId { get; set; }
		public DateTime? OccasionDate { get; set; }
		public string OccasionVenue { get; set; }
		public string OccasionService { get; set; }
		public int? OccasionIndex { get; set; }
		public SermonDocumentDto Document { get; set; }
	}

	public sealed class GetSermonDocumentsResponseDto
	{
		public IReadOnlyList<SermonDocumentInfoDto> Sermons { get; set; }
		public IReadOnlyList<SermonDocumentFacet> Facets { get; set; }
	}
}
