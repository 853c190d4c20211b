namespace Torbevex.PrayersApi.v1
{
	/// <summary>
	/// Represents a request to delete a prayer to an existing prayer list.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class DeletePrayerRequestDto : global::Facility.Core.ServiceDto<DeletePrayerRequestDto>
	{
		/// <summary>
		/// The prayer to delete is sent as a whole PrayerDto, not as an id alone.
		/// </summary>
		public DeletePrayerRequestDto()
		{
		}

		/// <summary>
		/// Gets or sets the ID of the prayer list (required).
		/// </summary>
		public string? PrayerListId { get; set; }

		/// <summary>
		/// Gets or sets the prayer to delete (required).
		/// </summary>
		public PrayerDto? Prayer { get; set; }

		/// <summary>
		/// Checks whether the specified DTO is equivalent to the current instance.
		/// </summary>
		public override bool IsEquivalentTo(DeletePrayerRequestDto other)
		{
			if (other is null)
				return false;
			if (PrayerListId != other.PrayerListId)
				return false;
			// The nested prayer goes through the library's DTO helper rather than a reference
			// comparison.
			if (!global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(Prayer, other.Prayer))
				return false;
			return true;
		}
	}
}
