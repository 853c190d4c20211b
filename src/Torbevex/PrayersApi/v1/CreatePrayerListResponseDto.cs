namespace Torbevex.PrayersApi.v1
{
	/// <summary>
	/// Create prayer list response.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class CreatePrayerListResponseDto : global::Facility.Core.ServiceDto<CreatePrayerListResponseDto>
	{
		public CreatePrayerListResponseDto()
		{
		}

		/// <summary>
		/// Gets or sets the newly created prayer list (optional).
		/// </summary>
		public PrayerListDto? PrayerList { get; set; }

		/// <summary>
		/// Checks whether the specified DTO is equivalent to the current instance.
		/// </summary>
		public override bool IsEquivalentTo(CreatePrayerListResponseDto other)
		{
			if (other is null)
				return false;
			// The list is optional, so a response may carry none. It is compared with the DTO
			// helper rather than by reference.
			if (!global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(PrayerList, other.PrayerList))
				return false;
			return true;
		}
	}
}
