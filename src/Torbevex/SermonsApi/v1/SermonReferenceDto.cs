using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A sermon reference.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed partial class SermonReferenceDto : ServiceDto<SermonReferenceDto>
	{
		/// <summary>
		/// Creates a <see cref="SermonReferenceDto"/>.
		/// </summary>
		public SermonReferenceDto()
		{
		}

		/// <summary>
		/// A string in "bcv.range" format.
		/// </summary>
		public string Raw { get; set; }

		/// <summary>
		/// The full passage.
		/// </summary>
		public string Text { get; set; }

		/// <summary>
		/// Determines whether this DTO is equivalent to another DTO.
		/// </summary>
		/// <param name="other">The other DTO to compare.</param>
		/// <returns><c>true</c> if the DTOs are equivalent.</returns>
		public override bool IsEquivalentTo(SermonReferenceDto other)
		{
			return other != null &&
				Raw == other.Raw &&
				Text == other.Text;
		}
	}
}
