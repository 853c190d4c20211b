using Facility.Core;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// The calendar response.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class GetCalendarsResponseDto : ServiceDto<GetCalendarsResponseDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public GetCalendarsResponseDto() { }

		/// <summary>
		/// The list of calendars.
		/// </summary>
		public IReadOnlyList<CalendarDto> Calendars { get; set; }
		/// <summary>
		/// The next token to request the next page of results.
		/// </summary>
		public string NextToken { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(GetCalendarsResponseDto other)
		{
			return other != null
				&& ServiceDataUtility.AreEquivalentFieldValues(Calendars, other.Calendars)
				&& NextToken == other.NextToken;
		}
	}
}
