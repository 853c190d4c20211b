using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// Information about a duplicated sermon.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class DuplicatedSermonDto : ServiceDto<DuplicatedSermonDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public DuplicatedSermonDto() { }

		/// <summary>
		/// The Document identifier of the new sermon.
		/// </summary>
		public string NewDocumentId { get; set; }
		/// <summary>
		/// The Document identifier of the duplicated sermon.
		/// </summary>
		public string SourceDocumentId { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(DuplicatedSermonDto other)
		{
			return other != null
				&& NewDocumentId == other.NewDocumentId
				&& SourceDocumentId == other.SourceDocumentId;
		}
	}
}
