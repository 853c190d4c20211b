using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A sermon document.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class GetSermonDocumentResponseDto : ServiceDto<GetSermonDocumentResponseDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public GetSermonDocumentResponseDto() { }

		/// <summary>
		/// The document of a sermon.
		/// </summary>
		public SermonDocumentDto Sermon { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(GetSermonDocumentResponseDto other)
		{
			return other != null
				&& ServiceDataUtility.AreEquivalentDtos(Sermon, other.Sermon);
		}
	}
}
