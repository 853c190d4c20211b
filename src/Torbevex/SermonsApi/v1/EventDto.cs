using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A calendar event.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class EventDto : ServiceDto<EventDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public EventDto() { }

		/// <summary>
		/// The title of the event.
		/// </summary>
		public string Title { get; set; }
		/// <summary>
		/// The date and time when the event is starting.
		/// </summary>
		public string StartDate { get; set; }
		/// <summary>
		/// The date and time when the event is ending.
		/// </summary>
		public string EndDate { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(EventDto other)
		{
			return other != null
				&& Title == other.Title
				&& StartDate == other.StartDate
				&& EndDate == other.EndDate;
		}
	}
}
