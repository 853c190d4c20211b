namespace Torbevex.PrayersApi.v1
{
	/// <summary>
	/// A prayer frequency.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class PrayerFrequencyDto : global::Facility.Core.ServiceDto<PrayerFrequencyDto>
	{
		/// <summary>
		/// Each date has its own Selected flag, and the two are compared separately. A date left
		/// set while its flag is false still counts toward equivalence.
		/// </summary>
		public PrayerFrequencyDto()
		{
		}

		/// <summary>
		/// Gets or sets the prayer limiter (optional).
		/// </summary>
		public PrayerFrequencyLimiterDto? Limiter { get; set; }

		/// <summary>
		/// Gets or sets the prayer start date selected (required).
		/// </summary>
		public bool? StartDateSelected { get; set; }

		/// <summary>
		/// Gets or sets the prayer start date (optional).
		/// </summary>
		public string? StartDate { get; set; }

		/// <summary>
		/// Gets or sets the prayer end date selected (required).
		/// </summary>
		public bool? EndDateSelected { get; set; }

		/// <summary>
		/// Gets or sets the prayer end date (optional).
		/// </summary>
		public string? EndDate { get; set; }

		/// <summary>
		/// Checks whether the specified DTO is equivalent to the current instance.
		/// </summary>
		public override bool IsEquivalentTo(PrayerFrequencyDto other)
		{
			if (other is null)
				return false;
			if (!global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(Limiter, other.Limiter))
				return false;
			if (StartDateSelected != other.StartDateSelected)
				return false;
			// Dates are plain strings compared ordinally, so the same day written in two formats
			// counts as a difference.
			if (StartDate != other.StartDate)
				return false;
			if (EndDateSelected != other.EndDateSelected)
				return false;
			if (EndDate != other.EndDate)
				return false;
			return true;
		}
	}
}
