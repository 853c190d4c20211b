using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// Slide media definition.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed partial class SlideGroupMediaDto : ServiceDto<SlideGroupMediaDto>
	{
		/// <summary>
		/// Creates a <see cref="SlideGroupMediaDto"/>.
		/// </summary>
		public SlideGroupMediaDto()
		{
		}

		/// <summary>
		/// The unique media id.
		/// </summary>
		public string Id { get; set; }

		/// <summary>
		/// Name of the definition kind.
		/// </summary>
		public string Kind { get; set; }

		/// <summary>
		/// The media data.
		/// </summary>
		public SlideGroupMediaDataDto Data { get; set; }

		/// <summary>
		/// Determines whether this DTO is equivalent to another DTO.
		/// </summary>
		/// <param name="other">The other DTO to compare.</param>
		/// <returns><c>true</c> if the DTOs are equivalent.</returns>
		public override bool IsEquivalentTo(SlideGroupMediaDto other)
		{
			return other != null &&
				Id == other.Id &&
				Kind == other.Kind &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(Data, other.Data);
		}
	}
}
