using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// Auto publish occasion information.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class AutoPublishInfoDto : ServiceDto<AutoPublishInfoDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public AutoPublishInfoDto() { }

		/// <summary>
		/// The date of the occasion.
		/// </summary>
		public string Date { get; set; }
		/// <summary>
		/// The user id of the author.
		/// </summary>
		public int? AuthorId { get; set; }
		/// <summary>
		/// The name of the author.
		/// </summary>
		public string AuthorName { get; set; }
		/// <summary>
		/// Whether auto publishing is active.
		/// </summary>
		public bool? Active { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(AutoPublishInfoDto other)
		{
			return (other != null
				&& Date == other.Date
				&& AuthorId == other.AuthorId
				&& AuthorName == other.AuthorName
				&& Active == other.Active);
		}
	}
}
