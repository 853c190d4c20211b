using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// The result of a request for sermon presenter content.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class GetPresenterContentResponseDto : ServiceDto<GetPresenterContentResponseDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public GetPresenterContentResponseDto() { }

		/// <summary>
		/// The html content for the sermon.
		/// </summary>
		public string Content { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(GetPresenterContentResponseDto other)
		{
			return other != null
				&& Content == other.Content;
		}
	}
}
