using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A request for sermon presenter content.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class GetPresenterContentRequestDto : ServiceDto<GetPresenterContentRequestDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public GetPresenterContentRequestDto() { }

		/// <summary>
		/// The sermon id.
		/// </summary>
		public string Id { get; set; }
		/// <summary>
		/// The theme for the fetched contents.
		/// </summary>
		public SermonPresenterThemeKind? Theme { get; set; }
		public string UserId { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(GetPresenterContentRequestDto other)
		{
			return other != null
				&& Id == other.Id
				&& Theme == other.Theme
				&& UserId == other.UserId;
		}
	}
}
