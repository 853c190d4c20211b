using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// Church info.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed partial class SermonInfoChurchDto : ServiceDto<SermonInfoChurchDto>
	{
		/// <summary>
		/// Creates a <see cref="SermonInfoChurchDto"/>.
		/// </summary>
		public SermonInfoChurchDto()
		{
		}

		/// <summary>
		/// The church name.
		/// </summary>
		public string Title { get; set; }

		/// <summary>
		/// The church group ID.
		/// </summary>
		public int? GroupId { get; set; }

		/// <summary>
		/// Determines whether this DTO is equivalent to another DTO.
		/// </summary>
		/// <param name="other">The other DTO to compare.</param>
		/// <returns><c>true</c> if the DTOs are equivalent.</returns>
		public override bool IsEquivalentTo(SermonInfoChurchDto other)
		{
			return other != null &&
				Title == other.Title &&
				GroupId == other.GroupId;
		}
	}
}
