// Stand-in for the Libronix.Utility string, date and GUID helpers.
using System;
using System.Globalization;

namespace Libronix.Utility
{
	public static class StringUtility
	{
		public static bool IsNullOrEmpty(string value) => string.IsNullOrEmpty(value);

		public static string FormatInvariant(this string format, params object[] args) => string.Format(CultureInfo.InvariantCulture, format, args);

		public static bool StartsWithOrdinal(this string value, string prefix) => value.StartsWith(prefix, StringComparison.Ordinal);

		public static string ToLowerNoDashString(this Guid guid) => guid.ToString("N");
	}

	public static class DateTimeUtility
	{
		public static string ToIso8601(this DateTime value) => value.ToString(Iso8601Format, CultureInfo.InvariantCulture);

		public static DateTime ParseIso8601(this string value) =>
			DateTime.Parse(value, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);

		public static bool TryParseIso8601(string value, out DateTime result) =>
			DateTime.TryParseExact(value, s_formats, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out result);

		private const string Iso8601Format = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'Z'";
		private static readonly string[] s_formats = { Iso8601Format, "yyyy'-'MM'-'dd'T'HH':'mm':'ss.FFFFFFFK", "yyyy'-'MM'-'dd'T'HH':'mm':'ssK", "yyyy'-'MM'-'dd" };
	}
}
