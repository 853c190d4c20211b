using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// Slide media field data.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed partial class SlideGroupMediaFieldDataDto : ServiceDto<SlideGroupMediaFieldDataDto>
	{
		/// <summary>
		/// Creates a <see cref="SlideGroupMediaFieldDataDto"/>.
		/// </summary>
		public SlideGroupMediaFieldDataDto()
		{
		}

		/// <summary>
		/// Custom display name.
		/// </summary>
		public string Display { get; set; }

		/// <summary>
		/// Field name.
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Field content kind.
		/// </summary>
		public string Kind { get; set; }

		/// <summary>
		/// Formatting details of the value.
		/// </summary>
		public SlideGroupMediaStyleDto Style { get; set; }

		/// <summary>
		/// Field string value.
		/// </summary>
		public string Value { get; set; }

		/// <summary>
		/// Type of the value.
		/// </summary>
		public string ValueType { get; set; }

		/// <summary>
		/// Determines whether this DTO is equivalent to another DTO.
		/// </summary>
		/// <param name="other">The other DTO to compare.</param>
		/// <returns><c>true</c> if the DTOs are equivalent.</returns>
		public override bool IsEquivalentTo(SlideGroupMediaFieldDataDto other)
		{
			return other != null &&
				Display == other.Display &&
				Name == other.Name &&
				Kind == other.Kind &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(Style, other.Style) &&
				Value == other.Value &&
				ValueType == other.ValueType;
		}
	}
}
