using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// Auto publish settings information.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class AutoPublishSettingsDto : ServiceDto<AutoPublishSettingsDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public AutoPublishSettingsDto() { }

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
		public override bool IsEquivalentTo(AutoPublishSettingsDto other)
		{
			return (other != null
				&& AuthorId == other.AuthorId
				&& AuthorName == other.AuthorName
				&& Active == other.Active);
		}
	}

}
