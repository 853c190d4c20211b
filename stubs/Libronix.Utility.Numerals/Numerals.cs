// Stand-in for Libronix.Utility.Numerals: list numbering in letters and roman numerals.
using System.Text;

namespace Libronix.Utility.Numerals
{
	public static class AlphabeticNumerals
	{
		/// <summary>1 gives "a", 26 "z", 27 "aa".</summary>
		public static string ToLowerCaseString(int value)
		{
			var text = new StringBuilder();
			for (; value > 0; value = (value - 1) / 26)
				text.Insert(0, (char) ('a' + (value - 1) % 26));
			return text.ToString();
		}
	}

	public static class RomanNumerals
	{
		public static string ToLowerCaseString(int value)
		{
			var text = new StringBuilder();
			for (int i = 0; i < s_values.Length; i++)
			{
				for (; value >= s_values[i]; value -= s_values[i])
					text.Append(s_symbols[i]);
			}
			return text.ToString();
		}

		private static readonly int[] s_values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
		private static readonly string[] s_symbols = { "m", "cm", "d", "cd", "c", "xc", "l", "xl", "x", "ix", "v", "iv", "i" };
	}
}
