using Facility.Core;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// The calendar events response.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class GetCalendarEventsResponseDto : ServiceDto<GetCalendarEventsResponseDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public GetCalendarEventsResponseDto() { }

		/// <summary>
		/// The list of calendar events.
		/// </summary>
		public IReadOnlyList<EventDto> Events { get; set; }
		/// <summary>
		/// The next token to request the next page of results.
		/// </summary>
		public string NextToken { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(GetCalendarEventsResponseDto other)
		{
			return other != null
				&& ServiceDataUtility.AreEquivalentFieldValues(Events, other.Events)
				&& NextToken == other.NextToken;
		}
	}
}
