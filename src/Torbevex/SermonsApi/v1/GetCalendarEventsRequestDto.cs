using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A request to retrieve a calendar and its events by ID.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class GetCalendarEventsRequestDto : ServiceDto<GetCalendarEventsRequestDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public GetCalendarEventsRequestDto() { }

		/// <summary>
		/// The id of the calendar.
		/// </summary>
		public string Id { get; set; }
		/// <summary>
		/// The start date of the date range to return.
		/// </summary>
		public string StartDate { get; set; }
		/// <summary>
		/// The end date of the date range to return.
		/// </summary>
		public string EndDate { get; set; }
		/// <summary>
		/// The language of the calendar and event results.
		/// </summary>
		public string Language { get; set; }
		/// <summary>
		/// The maximum number of results to return.
		/// </summary>
		public int? Limit { get; set; }
		/// <summary>
		/// An opaque token to pass back to the results.
		/// </summary>
		public string NextToken { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(GetCalendarEventsRequestDto other)
		{
			return other != null
				&& Id == other.Id
				&& StartDate == other.StartDate
				&& EndDate == other.EndDate
				&& Language == other.Language
				&& Limit == other.Limit
				&& NextToken == other.NextToken;
		}
	}
}
