namespace Torbevex.PrayersApi.v1
{
	/// <summary>
	/// Gets prayer list response.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class GetPrayerListResponseDto : global::Facility.Core.ServiceDto<GetPrayerListResponseDto>
	{
		public GetPrayerListResponseDto()
		{
		}

		/// <summary>
		/// Gets or sets the prayer list (required).
		/// </summary>
		public PrayerListDto? PrayerList { get; set; }

		/// <summary>
		/// Checks whether the specified DTO is equivalent to the current instance.
		/// </summary>
		public override bool IsEquivalentTo(GetPrayerListResponseDto other)
		{
			if (other is null)
				return false;
			// The list is a nested DTO, so it is compared with the library helper rather than by
			// reference.
			if (!global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(PrayerList, other.PrayerList))
				return false;
			return true;
		}
	}
}
