// Stand-in for the sermon-writer client's sync DTOs: lectionary and occasion info of a sermon.
using System;

namespace Logos.SermonWriterApi.Client.Sync.Dtos
{
	public sealed class LectionaryInfoDto
	{
		public string ResourceId { get; set; }
		public string Reference { get; set; }
		public string LectionaryDay { get; set; }
		public string LectionarySeason { get; set; }
		public string LectionaryYear { get; set; }
	}

	public sealed class OccasionInfoDto
	{
		public DateTime? Date { get; set; }
		public string Venue { get; set; }
		public string Service { get; set; }
	}
}
