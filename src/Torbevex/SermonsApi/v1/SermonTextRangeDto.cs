using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// Sermon text range for getting or setting sermon content.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed partial class SermonTextRangeDto : ServiceDto<SermonTextRangeDto>
	{
		/// <summary>
		/// Creates a <see cref="SermonTextRangeDto"/>.
		/// </summary>
		public SermonTextRangeDto()
		{
		}

		/// <summary>
		/// The saved position of the selection endpoints.
		/// </summary>
		public string Saved { get; set; }

		/// <summary>
		/// The in-memory position of the selection endpoints.
		/// </summary>
		public string Position { get; set; }

		/// <summary>
		/// Determines whether this DTO is equivalent to another DTO.
		/// </summary>
		/// <param name="other">The other DTO to compare.</param>
		/// <returns><c>true</c> if the DTOs are equivalent.</returns>
		public override bool IsEquivalentTo(SermonTextRangeDto other)
		{
			return other != null &&
				Saved == other.Saved &&
				Position == other.Position;
		}
	}
}
