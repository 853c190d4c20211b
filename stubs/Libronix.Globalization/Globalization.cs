// Stand-in for Libronix.Globalization: language names, the current culture and stop lists.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Libronix.Globalization
{
	public sealed class LanguageName
	{
		public LanguageName(string name) => Name = name;

		public string Name { get; }

		public override string ToString() => Name ?? "";
	}

	public sealed class Culture
	{
		private Culture(CultureInfo cultureInfo) => LanguageName = new LanguageName(cultureInfo.Name.Length == 0 ? "en" : cultureInfo.Name);

		public static Culture Current => new Culture(CultureInfo.CurrentUICulture);

		public LanguageName LanguageName { get; }
	}

	public static class StopListUtility
	{
		/// <summary>
		/// Returns the stop list of the language (by its primary subtag), or null when it has none.
		/// </summary>
		public static ISet<string> GetStopList(LanguageName language)
		{
			var name = language?.Name ?? "";
			var primary = name.Split('-', '_')[0];
			return string.Equals(primary, "en", StringComparison.OrdinalIgnoreCase) ? s_english : null;
		}

		private static readonly ISet<string> s_english = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{
			"a", "an", "and", "are", "as", "at", "be", "but", "by", "for", "from", "if", "in", "into", "is", "it",
			"no", "not", "of", "on", "or", "such", "that", "the", "their", "then", "there", "these", "they",
			"this", "to", "was", "will", "with",
		};
	}
}
