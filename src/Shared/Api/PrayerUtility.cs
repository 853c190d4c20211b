using System;

using Libronix.DigitalLibrary.Documents.PrayerList;

namespace Shared.Api
{
	/// <summary>
	/// Miscellaneous utility methods to use with prayer lists.
	/// </summary>
	public static class PrayerUtility
	{
		/// <summary>
		/// Determines if the prayer needs to be prayed for today.
		/// </summary>
		/// <param name="prayer">The prayer.</param>
		/// <returns>true if the prayer should be prayed for today; false otherwise.</returns>
		public static bool IsTodaysPrayer(this Prayer prayer)
		{
			// Answered prayers are excluded first, even when they were prayed today. Otherwise, a
			// repeating prayer already prayed today also counts.
			return prayer.Status != PrayerStatus.Answered &&
				(prayer.NeedsPrayerToday() || prayer.WasPrayedForToday());
		}

		/// <summary>
		/// Determines if the prayer was prayed for today.
		/// </summary>
		/// <param name="prayer">The prayer.</param>
		/// <returns>true if the prayer was prayed for today; false otherwise.</returns>
		public static bool WasPrayedForToday(this Prayer prayer)
		{
			// Equality needs LastPrayedDate to be a date with no time of day; a value like today
			// at 9:30 never matches. Non-repeating prayers always return false here.
			return prayer.Repeat &&
				prayer.Frequency.AppliesForDate(DateTime.Today) &&
				prayer.LastPrayedDate == DateTime.Today;
		}
	}
}
