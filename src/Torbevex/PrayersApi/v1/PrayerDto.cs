namespace Torbevex.PrayersApi.v1
{
	/// <summary>
	/// A prayer.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class PrayerDto : global::Facility.Core.ServiceDto<PrayerDto>
	{
		/// <summary>
		/// Most fields are marked required, yet all are nullable and start unset. Equivalence
		/// compares all fifteen, so a change to any one of them makes two prayers differ.
		/// </summary>
		public PrayerDto()
		{
		}

		/// <summary>
		/// Gets or sets the prayer ID (required).
		/// </summary>
		public string? Id { get; set; }

		/// <summary>
		/// Gets or sets the ID of the parent prayer list (required).
		/// </summary>
		public string? PrayerListId { get; set; }

		/// <summary>
		/// Gets or sets the prayer user id (required).
		/// </summary>
		public string? UserId { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether the user is the owner of the prayer list (required).
		/// </summary>
		public bool? PrayerOwner { get; set; }

		/// <summary>
		/// Gets or sets the prayer title (required).
		/// </summary>
		public string? Title { get; set; }

		/// <summary>
		/// Gets or sets the prayer notes (optional).
		/// </summary>
		public string? Notes { get; set; }

		/// <summary>
		/// Gets or sets the prayer answer (optional).
		/// </summary>
		public string? Answer { get; set; }

		/// <summary>
		/// Gets or sets the prayer tags (optional).
		/// </summary>
		public global::System.Collections.Generic.IReadOnlyList<string>? Tags { get; set; }

		/// <summary>
		/// Gets or sets the prayer status (optional).
		/// </summary>
		public PrayerStatus? Status { get; set; }

		/// <summary>
		/// Gets or sets the prayer last prayed (optional).
		/// </summary>
		public string? LastPrayed { get; set; }

		/// <summary>
		/// Gets or sets the prayer modified (optional).
		/// </summary>
		public string? Modified { get; set; }

		/// <summary>
		/// Gets or sets the prayer repeats (required).
		/// </summary>
		public bool? Repeats { get; set; }

		/// <summary>
		/// Gets or sets the prayer needs prayer today (required).
		/// </summary>
		public bool? NeedsPrayerToday { get; set; }

		/// <summary>
		/// Gets or sets the prayer todays prayer (required).
		/// </summary>
		public bool? TodaysPrayer { get; set; }

		/// <summary>
		/// Gets or sets the prayer frequency (optional).
		/// </summary>
		public PrayerFrequencyDto? Frequency { get; set; }

		/// <summary>
		/// Checks whether the specified DTO is equivalent to the current instance.
		/// </summary>
		public override bool IsEquivalentTo(PrayerDto other)
		{
			if (other is null)
				return false;
			if (Id != other.Id)
				return false;
			if (PrayerListId != other.PrayerListId)
				return false;
			if (UserId != other.UserId)
				return false;
			// These booleans are nullable, so an unset flag differs from false.
			if (PrayerOwner != other.PrayerOwner)
				return false;
			if (Title != other.Title)
				return false;
			if (Notes != other.Notes)
				return false;
			if (Answer != other.Answer)
				return false;
			// Tags is a list, so it goes through the field-value helper instead of !=, which would
			// compare references.
			if (!global::Facility.Core.ServiceDataUtility.AreEquivalentFieldValues(Tags, other.Tags))
				return false;
			if (Status != other.Status)
				return false;
			// LastPrayed and Modified are plain strings, so the same moment written in two text
			// forms counts as a difference.
			if (LastPrayed != other.LastPrayed)
				return false;
			// Because Modified is part of equivalence, two prayers with identical content but
			// saved at different times differ.
			if (Modified != other.Modified)
				return false;
			if (Repeats != other.Repeats)
				return false;
			if (NeedsPrayerToday != other.NeedsPrayerToday)
				return false;
			if (TodaysPrayer != other.TodaysPrayer)
				return false;
			if (!global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(Frequency, other.Frequency))
				return false;
			return true;
		}
	}
}
