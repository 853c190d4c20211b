using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// Passage options.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed partial class SermonPassageOptionsDto : ServiceDto<SermonPassageOptionsDto>
	{
		/// <summary>
		/// Creates a <see cref="SermonPassageOptionsDto"/>.
		/// </summary>
		public SermonPassageOptionsDto()
		{
		}

		/// <summary>
		/// Name of the saved style to be used.
		/// </summary>
		public string StyleName { get; set; }

		/// <summary>
		/// Specifies whether to display verse numbers.
		/// </summary>
		public bool? VerseNumbers { get; set; }

		/// <summary>
		/// Specifies whether to display section headings.
		/// </summary>
		public bool? SectionHeadings { get; set; }

		/// <summary>
		/// Specifies whether to display words of Christ in red.
		/// </summary>
		public bool? WordsOfChristInRed { get; set; }

		/// <summary>
		/// Determines whether this DTO is equivalent to another DTO.
		/// </summary>
		/// <param name="other">The other DTO to compare.</param>
		/// <returns><c>true</c> if the DTOs are equivalent.</returns>
		public override bool IsEquivalentTo(SermonPassageOptionsDto other)
		{
			return other != null &&
				StyleName == other.StyleName &&
				VerseNumbers == other.VerseNumbers &&
				SectionHeadings == other.SectionHeadings &&
				WordsOfChristInRed == other.WordsOfChristInRed;
		}
	}
}
