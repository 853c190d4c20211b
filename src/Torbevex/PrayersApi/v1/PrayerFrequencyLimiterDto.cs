namespace Torbevex.PrayersApi.v1
{
	/// <summary>
	/// A frequency limiter.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class PrayerFrequencyLimiterDto : global::Facility.Core.ServiceDto<PrayerFrequencyLimiterDto>
	{
		/// <summary>
		/// Week, Month and Year are each optional and are compared independently of Kind. A
		/// week-kind limiter therefore still differs if an unused Month value is set.
		/// </summary>
		public PrayerFrequencyLimiterDto()
		{
		}

		/// <summary>
		/// Gets or sets the prayer limiter (required).
		/// </summary>
		public PrayerFrequencyLimiterKind? Kind { get; set; }

		/// <summary>
		/// Gets or sets the prayer limiter's weekly day (optional).
		/// </summary>
		public PrayerFrequencyLimiterWeekDto? Week { get; set; }

		/// <summary>
		/// Gets or sets the prayer limiter's monthly day (optional).
		/// </summary>
		public PrayerFrequencyLimiterMonthDto? Month { get; set; }

		/// <summary>
		/// Gets or sets the prayer limiter's annual day (optional).
		/// </summary>
		public PrayerFrequencyLimiterYearDto? Year { get; set; }

		/// <summary>
		/// Gets or sets the prayer limiter's recurrence interval (required).
		/// </summary>
		public int? RecurrenceInterval { get; set; }

		/// <summary>
		/// Checks whether the specified DTO is equivalent to the current instance.
		/// </summary>
		public override bool IsEquivalentTo(PrayerFrequencyLimiterDto other)
		{
			if (other is null)
				return false;
			// The nullable != lifts the struct's own operator, so "Week" and "week" match. An
			// unset kind differs from any set one, including a default instance.
			if (Kind != other.Kind)
				return false;
			if (!global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(Week, other.Week))
				return false;
			if (!global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(Month, other.Month))
				return false;
			if (!global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(Year, other.Year))
				return false;
			// An unset interval differs from an interval of 0 or 1.
			if (RecurrenceInterval != other.RecurrenceInterval)
				return false;
			return true;
		}
	}
}
