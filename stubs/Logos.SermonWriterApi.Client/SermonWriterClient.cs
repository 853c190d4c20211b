// Stand-in for the sermon-writer web service client: the server's state (calendars and their
// events, recently used field values, the sermons it holds) is held in memory, loaded from a JSON
// file (stubs/data/sermonwriter.json), and every answer is computed from it and the request.
// A page's next token is the position of its first item.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Logos.SermonWriterApi.Client
{
	public class SermonWriterClient
	{
		public SermonWriterClient(string dataPath) => m_state = JsonConvert.DeserializeObject<ServerState>(File.ReadAllText(dataPath));

		public Task<ServiceResponse<CalendarsPage>> ListCalendarsAsync(string language, CancellationToken cancellationToken, string nextToken, int? limit)
		{
			var calendars = m_state.Calendars.Where(x => language == null || string.Equals(x.Language, language, StringComparison.OrdinalIgnoreCase)).ToList();
			return Task.FromResult(Page(calendars, nextToken, limit, (items, next) => new CalendarsPage { Calendars = items, Next = next }));
		}

		public Task<ServiceResponse<EventsPage>> GetCalendarEventsAsync(string calendarId, string language, CancellationToken cancellationToken, string nextToken = null, DateTime? startDate = null, DateTime? endDate = null, int? limit = null)
		{
			var calendar = m_state.Calendars.FirstOrDefault(x => x.Id == calendarId);
			if (calendar == null)
				return Task.FromResult(ServiceResponse<EventsPage>.Failed(404, "Calendar not found: " + calendarId));
			var events = calendar.Events
				.Where(x => startDate == null || string.CompareOrdinal(x.EndDate, startDate.Value.ToString("yyyy'-'MM'-'dd", CultureInfo.InvariantCulture)) >= 0)
				.Where(x => endDate == null || string.CompareOrdinal(x.StartDate, endDate.Value.ToString("yyyy'-'MM'-'dd", CultureInfo.InvariantCulture)) <= 0)
				.OrderBy(x => x.StartDate, StringComparer.Ordinal)
				.ToList();
			return Task.FromResult(Page(events, nextToken, limit ?? 100, (items, next) => new EventsPage { Events = items, Next = next }));
		}

		public Task<ServiceResponse<SuggestionsResult>> GetSermonFieldAutoSuggestions(SermonFieldAutoCompleteKind field, string userInput, string language, CancellationToken cancellationToken)
		{
			var suggestions = m_state.RecentValues.TryGetValue(field.ToString(), out var values) ? values : new List<RecentValue>();
			return Task.FromResult(ServiceResponse<SuggestionsResult>.Ok(new SuggestionsResult
			{
				Suggestions = suggestions
					.Where(x => string.IsNullOrEmpty(userInput) || x.Value.IndexOf(userInput, StringComparison.CurrentCultureIgnoreCase) >= 0)
					.OrderByDescending(x => x.LastUsed)
					.Select(x => x.Value)
					.ToList()
					.AsReadOnly(),
			}));
		}

		public Task<ServiceResponse<DuplicatedSermon>> DuplicateSermon(string documentId, CancellationToken cancellationToken)
		{
			lock (m_state)
			{
				if (documentId == null || !m_state.Sermons.Contains(documentId))
					return Task.FromResult(ServiceResponse<DuplicatedSermon>.Failed(404, "Sermon not found: " + documentId));
				var id = "Document:Sermon:" + Guid.NewGuid().ToString("N");
				m_state.Sermons.Add(id);
				return Task.FromResult(ServiceResponse<DuplicatedSermon>.Ok(new DuplicatedSermon { Id = id }));
			}
		}

		private static ServiceResponse<TPage> Page<TItem, TPage>(List<TItem> items, string nextToken, int? limit, Func<IReadOnlyList<TItem>, string, TPage> createPage)
			where TPage : class
		{
			int start = 0;
			if (nextToken != null && (!int.TryParse(nextToken, NumberStyles.None, CultureInfo.InvariantCulture, out start) || start > items.Count))
				return ServiceResponse<TPage>.BadRequested("Invalid next token: " + nextToken);
			if (limit < 1)
				return ServiceResponse<TPage>.BadRequested("Invalid limit: " + limit);
			var count = Math.Min(limit ?? int.MaxValue, items.Count - start);
			var next = start + count < items.Count ? (start + count).ToString(CultureInfo.InvariantCulture) : null;
			return ServiceResponse<TPage>.Ok(createPage(items.GetRange(start, count), next));
		}

		private readonly ServerState m_state;

		private sealed class ServerState
		{
			public List<Calendar> Calendars { get; set; } = new List<Calendar>();
			public Dictionary<string, List<RecentValue>> RecentValues { get; set; } = new Dictionary<string, List<RecentValue>>(StringComparer.OrdinalIgnoreCase);
			public HashSet<string> Sermons { get; set; } = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		}

		private sealed class RecentValue
		{
			public string Value { get; set; }
			public DateTime LastUsed { get; set; }
		}
	}

	/// <summary>A service answer: OK on success, BadRequest when rejected, otherwise an error status.</summary>
	public sealed class ServiceResponse<T> where T : class
	{
		public T OK { get; private set; }

		public ErrorResponse BadRequest { get; private set; }

		public int StatusCode { get; private set; }

		public Exception CreateException() => new InvalidOperationException($"Sermon writer service answered {StatusCode}: {m_message}");

		internal static ServiceResponse<T> Ok(T value) => new ServiceResponse<T> { OK = value, StatusCode = 200 };

		internal static ServiceResponse<T> BadRequested(string message) => new ServiceResponse<T> { BadRequest = new ErrorResponse { Message = message }, StatusCode = 400, m_message = message };

		internal static ServiceResponse<T> Failed(int statusCode, string message) => new ServiceResponse<T> { StatusCode = statusCode, m_message = message };

		private string m_message;
	}

	public sealed class ErrorResponse
	{
		public string Message { get; set; }
	}

	public sealed class Calendar
	{
		public string Id { get; set; }
		public string Title { get; set; }
		public string Language { get; set; }
		public bool? IsOptOut { get; set; }
		public List<CalendarEvent> Events { get; set; } = new List<CalendarEvent>();
	}

	public sealed class CalendarEvent
	{
		public string Title { get; set; }
		/// <summary>yyyy-MM-dd.</summary>
		public string StartDate { get; set; }
		/// <summary>yyyy-MM-dd.</summary>
		public string EndDate { get; set; }
	}

	public sealed class CalendarsPage
	{
		public IReadOnlyList<Calendar> Calendars { get; set; }
		public string Next { get; set; }
	}

	public sealed class EventsPage
	{
		public IReadOnlyList<CalendarEvent> Events { get; set; }
		public string Next { get; set; }
	}

	public sealed class SuggestionsResult
	{
		public IReadOnlyList<string> Suggestions { get; set; }
	}

	public sealed class DuplicatedSermon
	{
		public string Id { get; set; }
	}
}
