// Stand-in for Libronix.DataTypes.Bible: Bible references in the English versification, handed on to
// SIL.Scripture for book ids, English names and chapter and verse counts.
// Raw form: "bible.{book}.{chapter}[.{verse}]" with SIL book numbers (John is 43), and a range as two
// points joined by "-": "bible.43.3.16" is John 3:16, "bible.43.3.16-43.3.18" is John 3:16-18.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Libronix.Globalization;
using SIL.Scripture;

namespace Libronix.DataTypes.Bible
{
	public abstract class BibleReference : DataTypeReference
	{
		public abstract bool IsRange { get; }

		public abstract BibleReferencePoint StartPoint { get; }

		public abstract BibleReferencePoint EndPoint { get; }

		public override string SaveToString() => "bible." + SaveCore();

		internal abstract string SaveCore();

		internal abstract string Render();

		internal static BibleReference TryLoad(string raw)
		{
			var match = raw == null ? null : s_rawPattern.Match(raw);
			if (match == null || !match.Success)
				return null;
			var start = BibleReferencePoint.TryCreate(Number(match, 1), Number(match, 2), Number(match, 3));
			if (!match.Groups[4].Success)
				return start;
			var end = BibleReferencePoint.TryCreate(Number(match, 4), Number(match, 5), Number(match, 6));
			return start == null || end == null ? null : BibleReferenceRange.TryCreate(start, end);
		}

		private static int? Number(Match match, int group) =>
			match.Groups[group].Success && int.TryParse(match.Groups[group].Value, NumberStyles.None, CultureInfo.InvariantCulture, out var value) ? value : default(int?);

		private static readonly Regex s_rawPattern = new Regex(@"^bible\.(\d+)(?:\.(\d+)(?:\.(\d+))?)?(?:-(\d+)(?:\.(\d+)(?:\.(\d+))?)?)?$", RegexOptions.CultureInvariant);
	}

	public sealed class BibleReferencePoint : BibleReference
	{
		private BibleReferencePoint(int book, int? chapter, int? verse)
		{
			Book = book;
			Chapter = chapter;
			Verse = verse;
		}

		/// <summary>A point in the English versification, or null when it doesn't exist there.</summary>
		public static BibleReferencePoint TryCreate(int? book, int? chapter, int? verse)
		{
			if (book == null || book < 1 || book > ScrVers.English.GetLastBook() || !Canon.IsCanonical(book.Value) || (chapter == null && verse != null))
				return null;
			if (chapter != null && (chapter < 1 || chapter > ScrVers.English.GetLastChapter(book.Value)))
				return null;
			if (verse != null && (verse < 1 || verse > ScrVers.English.GetLastVerse(book.Value, chapter.Value)))
				return null;
			return new BibleReferencePoint(book.Value, chapter, verse);
		}

		public int Book { get; }

		public int? Chapter { get; }

		public int? Verse { get; }

		public bool HasVerse => Verse != null;

		public override bool IsRange => false;

		public override BibleReferencePoint StartPoint => this;

		public override BibleReferencePoint EndPoint => this;

		/// <summary>The first verse the point covers: a chapter starts at verse 1, a book at 1:1.</summary>
		public BibleReferencePoint FirstVerse => HasVerse ? this : new BibleReferencePoint(Book, Chapter ?? 1, 1);

		/// <summary>The last verse the point covers, from the English versification.</summary>
		public BibleReferencePoint LastVerse
		{
			get
			{
				if (HasVerse)
					return this;
				var chapter = Chapter ?? ScrVers.English.GetLastChapter(Book);
				return new BibleReferencePoint(Book, chapter, ScrVers.English.GetLastVerse(Book, chapter));
			}
		}

		public string BookName => Canon.BookNumberToEnglishName(Book);

		internal int CompareTo(BibleReferencePoint other)
		{
			var result = Book.CompareTo(other.Book);
			if (result == 0)
				result = (Chapter ?? 0).CompareTo(other.Chapter ?? 0);
			return result != 0 ? result : (Verse ?? 0).CompareTo(other.Verse ?? 0);
		}

		internal override string SaveCore() =>
			Book.ToString(CultureInfo.InvariantCulture) + (Chapter == null ? "" : "." + Chapter.Value.ToString(CultureInfo.InvariantCulture)) + (Verse == null ? "" : "." + Verse.Value.ToString(CultureInfo.InvariantCulture));

		internal override string Render() => BookName + (Chapter == null ? "" : " " + RenderChapterAndVerse());

		internal string RenderChapterAndVerse() => Chapter.Value.ToString(CultureInfo.InvariantCulture) + (Verse == null ? "" : ":" + Verse.Value.ToString(CultureInfo.InvariantCulture));
	}

	public sealed class BibleReferenceRange : BibleReference
	{
		private BibleReferenceRange(BibleReferencePoint start, BibleReferencePoint end)
		{
			m_start = start;
			m_end = end;
		}

		/// <summary>A range from start to end, or null when end comes before start.</summary>
		public static BibleReferenceRange TryCreate(BibleReferencePoint start, BibleReferencePoint end) =>
			start.CompareTo(end) <= 0 ? new BibleReferenceRange(start, end) : null;

		public override bool IsRange => true;

		public override BibleReferencePoint StartPoint => m_start;

		public override BibleReferencePoint EndPoint => m_end;

		internal override string SaveCore() => m_start.SaveCore() + "-" + m_end.SaveCore();

		internal override string Render()
		{
			if (m_start.Book != m_end.Book || m_start.Chapter == null || m_end.Chapter == null)
				return m_start.Render() + "\u2013" + m_end.Render();
			if (m_start.Chapter == m_end.Chapter && m_start.HasVerse && m_end.HasVerse)
				return m_start.Render() + "\u2013" + m_end.Verse.Value.ToString(CultureInfo.InvariantCulture);
			return m_start.Render() + "\u2013" + m_end.RenderChapterAndVerse();
		}

		private readonly BibleReferencePoint m_start;
		private readonly BibleReferencePoint m_end;
	}

	public sealed class BibleDataType : DataType
	{
		internal BibleDataType()
			: base("bible")
		{
		}

		public BibleReferenceFormatInfo CurrentCultureFormatInfo { get; } = new BibleReferenceFormatInfo();

		/// <summary>Every reference in English text, such as "John 3:16-18" or "Rom 8:28", with where it stands.</summary>
		public IEnumerable<ParsedReference> ScanForReferences(Culture culture, string text)
		{
			// A match that isn't a reference ("and 2" in "and 2 Timothy 3:16") gives way to one starting after it.
			var references = new List<ParsedReference>();
			text ??= "";
			for (var match = BibleReferenceFormatInfo.s_referencePattern.Match(text); match.Success;)
			{
				var reference = BibleReferenceFormatInfo.TryCreate(match);
				if (reference != null)
					references.Add(new ParsedReference(reference, match.Index, match.Length));
				match = BibleReferenceFormatInfo.s_referencePattern.Match(text, reference != null ? match.Index + match.Length : match.Index + 1);
			}
			return references;
		}
	}

	public sealed class BibleReferenceFormatInfo
	{
		/// <summary>The whole text as one English reference, or null when it isn't one.</summary>
		public DataTypeReference ParseReference(string text)
		{
			var match = s_wholeReferencePattern.Match(text ?? "");
			return match.Success ? TryCreate(match) : null;
		}

		internal static BibleReference TryCreate(Match match)
		{
			if (!s_books.TryGetValue(Regex.Replace(match.Groups[1].Value, @"[\s.]", ""), out var book))
				return null;
			var chapter = int.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture);
			int? verse = match.Groups[3].Success ? int.Parse(match.Groups[3].Value, CultureInfo.InvariantCulture) : default(int?);
			var start = BibleReferencePoint.TryCreate(book, chapter, verse);
			if (start == null || !match.Groups[4].Success)
				return start;
			var endNumber = int.Parse(match.Groups[4].Value, CultureInfo.InvariantCulture);
			var end = match.Groups[5].Success ? BibleReferencePoint.TryCreate(book, endNumber, int.Parse(match.Groups[5].Value, CultureInfo.InvariantCulture))
				: verse != null ? BibleReferencePoint.TryCreate(book, chapter, endNumber) : BibleReferencePoint.TryCreate(book, endNumber, null);
			return end == null ? null : BibleReferenceRange.TryCreate(start, end);
		}

		// English book names and their unambiguous abbreviations, keyed without spaces or dots.
		private static Dictionary<string, int> CreateBookNames()
		{
			var names = Enumerable.Range(1, 66).ToDictionary(book => Canon.BookNumberToEnglishName(book).Replace(" ", ""), book => book, StringComparer.OrdinalIgnoreCase);
			var prefixes = new Dictionary<string, List<int>>(StringComparer.OrdinalIgnoreCase);
			foreach (var name in names)
			{
				var digits = name.Key.TakeWhile(char.IsDigit).Count();
				for (int length = digits + 2; length < name.Key.Length; length++)
				{
					var prefix = name.Key.Substring(0, length);
					if (!prefixes.TryGetValue(prefix, out var books))
						prefixes.Add(prefix, books = new List<int>());
					books.Add(name.Value);
				}
			}
			foreach (var prefix in prefixes.Where(x => x.Value.Count == 1 && !names.ContainsKey(x.Key)))
				names.Add(prefix.Key, prefix.Value[0]);
			foreach (var (alias, book) in new[] { ("Psalm", 19), ("Song", 22), ("Mt", 40), ("Mk", 41), ("Lk", 42), ("Jn", 43), ("Rm", 45), ("Phil", 50), ("Phlm", 57) })
				names[alias] = book;
			return names;
		}

		private static readonly Dictionary<string, int> s_books = CreateBookNames();

		// In free text a book name stands apart from its chapter ("John 3:16"); a whole text may also run them together ("Jn3:16").
		internal static readonly Regex s_referencePattern = new Regex(@"\b((?:[123]\s?)?[A-Za-z]+\.?)\s+" + c_chapterAndVerse, RegexOptions.CultureInvariant);
		private static readonly Regex s_wholeReferencePattern = new Regex(@"^\s*((?:[123]\s?)?[A-Za-z]+\.?)\s*" + c_chapterAndVerse + @"\s*$", RegexOptions.CultureInvariant);
		private const string c_chapterAndVerse = @"(\d+)(?::(\d+))?(?:\s*[-\u2013]\s*(\d+)(?::(\d+))?)?";
	}

	public sealed class ParsedReference
	{
		public ParsedReference(DataTypeReference reference, int textIndex, int textLength)
		{
			Reference = reference;
			TextIndex = textIndex;
			TextLength = textLength;
		}

		public DataTypeReference Reference { get; }

		public int TextIndex { get; }

		public int TextLength { get; }
	}

	public static class ReferenceComparisonUtility
	{
		/// <summary>Canonical Bible order: by start point, then by end point.</summary>
		public static int CompareReferences(DataTypeReference a, DataTypeReference b, IReadOnlyCollection<BibleDataType> dataTypes)
		{
			if (!(a is BibleReference x) || !(b is BibleReference y))
				return (a is BibleReference ? 1 : 0) - (b is BibleReference ? 1 : 0);
			var result = x.StartPoint.CompareTo(y.StartPoint);
			return result != 0 ? result : x.EndPoint.CompareTo(y.EndPoint);
		}
	}
}
