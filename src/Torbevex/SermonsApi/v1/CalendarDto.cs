using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// Metadata about a calendar.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class CalendarDto : ServiceDto<CalendarDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public CalendarDto() { }

		/// <summary>
		/// The id of the calendar.
		/// </summary>
		public string Id { get; set; }
		/// <summary>
		/// The title of the calendar.
		/// </summary>
		public string Title { get; set; }
		/// <summary>
		/// Whether the calendar is opted out.
		/// </summary>
		public bool? IsOptOut { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(CalendarDto other)
		{
			return other != null
				&& Id == other.Id
				&& Title == other.Title
				&& IsOptOut == other.IsOptOut;
		}
	}
}
