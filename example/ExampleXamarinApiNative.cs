/*
 * Serves rich text for a raw Bible reference from a small in-memory table of verses. Initialize
 * only sets a flag, and GetRichText refuses to work until it is set. GetRichText widens the
 * reference to whole verses, picks the table entries inside that span, and emits each one as plain
 * text. Heading, chapter-number and verse-number fields come before the text, and the library's
 * rich-text serializer writes the result out. The connection-string and driver-version answers are
 * fixed strings; they are built from their argument or are constant.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Libronix.DataTypes;
using Libronix.DataTypes.Bible;
using Libronix.DigitalLibrary.RichText;
using Libronix.RichText;
using Shared.Api;

namespace Example
{
	/// <summary>
	/// The app's resource reader: it holds a few verses of the King James Version (public domain)
	/// and answers a raw reference with their rich text, verse and chapter numbers and headings
	/// tagged as fields.
	/// </summary>
	public sealed class ExampleXamarinApiNative : IXamarinApiNative
	{
		/// <summary>
		/// All three paths and the user id are ignored; the call only marks the reader ready.
		/// </summary>
		public void Initialize(string lrSystemPath, string userId, string licensesPath) => m_initialized = true;

		public void Uninitialize() => m_initialized = false;

		public string GetMilestoneIndexConnectionString(string resourceFilePath) => "Data Source=" + resourceFilePath;

		public string GetResourceDriverVersion(string resourceFilePath) => "1";

		public string GetRichText(string resourceId, string resourceVersion, string reference)
		{
			// This throws both before Initialize and after Uninitialize.
			if (!m_initialized)
				throw new InvalidOperationException("The resource reader is not initialized.");
			// A reference that isn't a Bible reference loads as null. In that case the element
			// list stays empty and an empty rich text is returned, not an error.
			var range = DataTypeUtility.TryLoadReference(reference) as BibleReference;
			var elements = new List<RichTextElement>();
			if (range != null && ExampleLibraryCatalog.HasText(resourceId))
			{
				// A chapter or book reference is widened here. For example, "bible.43.3" runs from
				// John 3:1 to 3:36, the chapter's last verse in the English versification. That
				// span selects the table entries 3:16, 3:17 and 3:18.
				var first = range.StartPoint.FirstVerse;
				var last = range.EndPoint.LastVerse;
				// Both ends are inclusive. The output keeps the order of s_verses, not the order
				// of comparison.
				var verses = s_verses.Where(x => Compare(x.Point, first) >= 0 && Compare(x.Point, last) <= 0).ToList();
				// When no verse matches, even the paragraph is left out.
				if (verses.Count != 0)
				{
					elements.Add(new RichTextParagraph());
					foreach (var verse in verses)
					{
						if (verse.Heading != null)
							AddField(elements, "heading", verse.Heading + " ");
						// The chapter number shows only at verse 1, so Genesis 1:1 gets "1 " and
						// John 3:16 gets none.
						if (verse.Point.Verse == 1)
							AddField(elements, "chapternum", verse.Point.Chapter + " ");
						AddField(elements, "versenum", verse.Point.Verse + " ");
						// Each piece ends with a space so that adjacent runs don't run together.
						elements.Add(new RichTextRun { Text = verse.Text + " " });
					}
					// This closes the paragraph opened above.
					elements.Add(new RichTextEndElement());
				}
			}
			return DigitalLibraryRichText.Serializer.WriteRichTextToXml(elements);
		}

		/// <summary>
		/// This method opens a field, adds its text run, then closes it with an end element. That
		/// end element must come last so that it closes this field and not the paragraph.
		/// </summary>
		private static void AddField(List<RichTextElement> elements, string name, string text)
		{
			elements.Add(new RichTextField { Name = name });
			elements.Add(new RichTextRun { Text = text });
			elements.Add(new RichTextEndElement());
		}

		/// <summary>
		/// No data types are passed, and the comparison works from the points alone.
		/// </summary>
		private static int Compare(BibleReferencePoint a, BibleReferencePoint b) => ReferenceComparisonUtility.CompareReferences(a, b, null);

		/// <summary>
		/// TryCreate gives null for a point that doesn't exist in the English versification.
		/// </summary>
		private static (BibleReferencePoint Point, string Heading, string Text) Verse(int book, int chapter, int verse, string text, string heading = null) =>
			(BibleReferencePoint.TryCreate(book, chapter, verse), heading, text);

		/// <summary>
		/// The entries are listed in canonical order because GetRichText emits them in array order.
		/// </summary>
		private static readonly (BibleReferencePoint Point, string Heading, string Text)[] s_verses =
		{
			Verse(1, 1, 1, "In the beginning God created the heaven and the earth.", "The Creation"),
			Verse(1, 1, 2, "And the earth was without form, and void; and darkness was upon the face of the deep. And the Spirit of God moved upon the face of the waters."),
			Verse(1, 1, 3, "And God said, Let there be light: and there was light."),
			Verse(19, 23, 1, "The LORD is my shepherd; I shall not want.", "A Psalm of David"),
			Verse(19, 23, 2, "He maketh me to lie down in green pastures: he leadeth me beside the still waters."),
			Verse(19, 23, 3, "He restoreth my soul: he leadeth me in the paths of righteousness for his name's sake."),
			Verse(43, 3, 16, "For God so loved the world, that he gave his only begotten Son, that whosoever believeth in him should not perish, but have everlasting life."),
			Verse(43, 3, 17, "For God sent not his Son into the world to condemn the world; but that the world through him might be saved."),
			Verse(43, 3, 18, "He that believeth on him is not condemned: but he that believeth not is condemned already, because he hath not believed in the name of the only begotten Son of God."),
			Verse(45, 8, 28, "And we know that all things work together for good to them that love God, to them who are the called according to his purpose."),
		};

		/// <summary>
		/// This flag is set by Initialize, cleared by Uninitialize and checked by GetRichText.
		/// </summary>
		private bool m_initialized;
	}
}
