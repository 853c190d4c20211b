// Stand-in for the document-sharing web service client: the server's shared documents are held in
// memory, loaded from a JSON file (stubs/data/readingplans.json), and every answer is computed from them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Libronix.Utility.Net;
using Logos.DocumentSharing.Client.Dtos;
using Newtonsoft.Json;

namespace Logos.DocumentSharing.Client
{
	public class DocumentSharingClient
	{
		public DocumentSharingClient(string dataPath)
		{
			m_documents = JsonConvert.DeserializeObject<List<SharedDocumentDto>>(File.ReadAllText(dataPath));
		}

		public Task<ListDocumentsResponse> ListDocumentsAsync(bool isMatchingLegacyRevisionNumber, string revisionVisibility, string query, string sortBy, int? offset, int? limit, bool showDownloaded, string culture, string scope, CancellationToken cancellationToken)
		{
			cancellationToken.ThrowIfCancellationRequested();
			if (offset < 0 || limit < 0)
				throw new WebServiceException("Bad request: offset and limit must not be negative.");

			IEnumerable<SharedDocumentDto> documents = m_documents.Where(x => scope == null || x.Scope == scope);
			if (!string.IsNullOrEmpty(query))
				documents = documents.Where(x => x.Title != null && x.Title.IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0);

			if (sortBy != null)
			{
				var descending = sortBy.EndsWith("-desc", StringComparison.Ordinal);
				Func<SharedDocumentDto, object> key = (descending ? sortBy.Substring(0, sortBy.Length - 5) : sortBy) switch
				{
					"title" => x => x.Title,
					"date" => x => x.ModifiedDate,
					"downloadCount" => x => x.DownloadCount,
					_ => throw new WebServiceException("Bad request: unknown sort " + sortBy),
				};
				documents = descending ? documents.OrderByDescending(key) : documents.OrderBy(key);
			}

			var matches = documents.ToList();
			var page = matches.Skip(offset ?? 0).Take(limit ?? int.MaxValue).ToList();
			return Task.FromResult(new ListDocumentsResponse { Ok = new DocumentsPage { TotalCount = matches.Count, Documents = page } });
		}

		public Task<NoContentAsyncResponse> ConnectAsync(Guid documentId, CancellationToken cancellationToken)
		{
			cancellationToken.ThrowIfCancellationRequested();
			var found = m_documents.Any(x => x.DocumentId == documentId);
			return Task.FromResult(new NoContentAsyncResponse { NoContent = found, NotFound = !found });
		}

		public sealed class ListDocumentsResponse
		{
			public DocumentsPage Ok { get; set; }

			public override string ToString() => Ok == null ? "no documents" : $"{Ok.TotalCount} documents";
		}

		public sealed class DocumentsPage
		{
			public int? TotalCount { get; set; }

			public IReadOnlyList<SharedDocumentDto> Documents { get; set; }
		}

		public sealed class NoContentAsyncResponse
		{
			public bool NoContent { get; set; }

			public bool Accepted { get; set; }

			public bool NotFound { get; set; }

			public override string ToString() => NoContent ? "204 No Content" : Accepted ? "202 Accepted" : NotFound ? "404 Not Found" : "no response";
		}

		private readonly List<SharedDocumentDto> m_documents;
	}
}
