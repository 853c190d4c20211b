using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A request to retrieve calendars.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class GetCalendarsRequestDto : ServiceDto<GetCalendarsRequestDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public GetCalendarsRequestDto() { }

		/// <summary>
		/// The language of the results.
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
		public override bool IsEquivalentTo(GetCalendarsRequestDto other)
		{
			return other != null
				&& Language == other.Language
				&& Limit == other.Limit
				&& NextToken == other.NextToken;
		}
	}
}
