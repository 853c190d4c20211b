// Stand-in for Libronix.Utility.Invariant: culture-invariant number conversion.
using System.Globalization;

namespace Libronix.Utility.Invariant
{
	public static class InvariantConvert
	{
		public static int? TryParseInt32(this string value) =>
			int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int result) ? result : default(int?);

		public static string ToInvariantString(int value) => value.ToString(CultureInfo.InvariantCulture);
	}
}
