namespace Torbevex.PrayersApi.v1
{
	/// <summary>
	/// Represents a request to add a new prayer to an existing prayer list.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class AddPrayerRequestDto : global::Facility.Core.ServiceDto<AddPrayerRequestDto>
	{
		/// <summary>
		/// Both values are marked required, but both start unset. Two instances with neither value
		/// set are still equivalent.
		/// </summary>
		public AddPrayerRequestDto()
		{
		}

		/// <summary>
		/// Gets or sets the ID of the prayer list (required).
		/// </summary>
		public string? PrayerListId { get; set; }

		/// <summary>
		/// Gets or sets the prayer (required).
		/// </summary>
		public PrayerDto? Prayer { get; set; }

		/// <summary>
		/// Checks whether the specified DTO is equivalent to the current instance.
		/// </summary>
		public override bool IsEquivalentTo(AddPrayerRequestDto other)
		{
			if (other is null)
				return false;
			if (PrayerListId != other.PrayerListId)
				return false;
			// The nested prayer is compared through the library's DTO helper rather than by
			// reference.
			if (!global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(Prayer, other.Prayer))
				return false;
			return true;
		}
	}
}
