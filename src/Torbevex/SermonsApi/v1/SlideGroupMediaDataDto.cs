using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// Slide media data definition.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed partial class SlideGroupMediaDataDto : ServiceDto<SlideGroupMediaDataDto>
	{
		/// <summary>
		/// Creates a <see cref="SlideGroupMediaDataDto"/>.
		/// </summary>
		public SlideGroupMediaDataDto()
		{
		}

		/// <summary>
		/// Name of the layout.
		/// </summary>
		public string Layout { get; set; }

		/// <summary>
		/// The format.
		/// </summary>
		public SlideGroupMediaFormatDataDto Format { get; set; }

		/// <summary>
		/// Name of either predefined or custom rendering kind.
		/// </summary>
		public string RenderingKind { get; set; }

		/// <summary>
		/// Ordered list of fields.
		/// </summary>
		public System.Collections.Generic.IReadOnlyList<SlideGroupMediaFieldDataDto> Fields { get; set; }

		/// <summary>
		/// Determines whether this DTO is equivalent to another DTO.
		/// </summary>
		/// <param name="other">The other DTO to compare.</param>
		/// <returns><c>true</c> if the DTOs are equivalent.</returns>
		public override bool IsEquivalentTo(SlideGroupMediaDataDto other)
		{
			return other != null &&
				Layout == other.Layout &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(Format, other.Format) &&
				RenderingKind == other.RenderingKind &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentFieldValues(Fields, other.Fields);
		}
	}
}
