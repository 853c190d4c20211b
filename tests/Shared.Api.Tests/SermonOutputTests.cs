/*
 * Checks the output formats the sermons API builds from stored sermon content: a rich text XML
 * document, a themed presenter HTML page, paged calendar and event listings, field suggestions and
 * duplication. Rich text tests store content, request the rich text and parse it with whitespace
 * preserved, then compare the text of the top-level Run elements in order. The calendar,
 * suggestion and duplication tests rely on data the host already holds rather than on sermons
 * created here.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Shared.Api.Tests
{
	[Collection("host")]
	public sealed class SermonOutputTests
	{
		private readonly TestHost m_host = new TestHost();

		private JToken Sermons(string method, object request) => m_host.Value("SermonsApi", method, request);

		private string Create(object content)
		{
			// The returned document id is "Document:Sermon:" plus the external id in Guid "N"
			// form, 32 hex digits with no hyphens.
			var externalId = Guid.NewGuid();
			Sermons("createSermonDocuments", new { userName = "Anna Berg", autoPublishSettings = new { active = false }, documents = new[] { new { externalId = externalId.ToString(), title = "Export", content } } });
			return "Document:Sermon:" + externalId.ToString("N");
		}

		/// <summary>The rich text of a sermon holding exactly this content (creating one would add the user as author).</summary>
		private XElement RichText(object content)
		{
			var id = Create(new { info = new { } });
			Sermons("setSermonContent", new { id, content });
			// PreserveWhitespace keeps runs such as " / " and " said " with their surrounding
			// spaces.
			return XElement.Parse((string) Sermons("getSermonRichTextContent", new { id })["content"], LoadOptions.PreserveWhitespace);
		}

		/// <summary>
		/// Only direct Run children of the root are read, in document order.
		/// </summary>
		private static string[] Runs(XElement richText) => richText.Elements("Run").Select(x => x.Value).ToArray();

		private static object Block(string kind, string text, int indent = 0) => new { kind, indent, content = new[] { new { text } } };

		[Fact]
		public void RichTextNumbersBlocksByIndent()
		{
			var richText = RichText(new
			{
				info = new { },
				blocks = new[] { Block("number", "one"), Block("number", "sub", 1), Block("number", "subsub", 2), Block("number", "sub again", 1), Block("number", "two"), Block("number", "restarted", 1), Block("heading2", "Title") },
			});
			// Number runs end in a period and a tab; the expected sequence shows arabic numbers at
			// indent 0, letters at 1 and roman numerals at 2, with a deeper level restarting under
			// each new parent, so "restarted" after "2." is "a." again.
			var numbers = Runs(richText).Where(x => x.EndsWith(".\t")).ToArray();
			Assert.Equal(new[] { "1.\t", "a.\t", "i.\t", "b.\t", "2.\t", "a.\t" }, numbers);
			var heading = richText.Elements("Paragraph").Last();
			Assert.Equal("20", (string) heading.Attribute("FontSize"));
			Assert.Equal("Title", Runs(richText).Last());
		}

		[Fact]
		public void RichTextHeaderWritesEachPartThatIsSet()
		{
			Assert.Equal(new[] { "body" }, Runs(RichText(new { info = new { }, blocks = new[] { Block("normal", "body") } })));
			// With only series and topics set, the header is the series, a " / " separator and the
			// topics joined by "; ", then a non-breaking space run before the body.
			Assert.Equal(new[] { "Alone", " / ", "love; hope", "\u00a0", "body" }, Runs(RichText(new { info = new { series = "Alone", tagsInfo = new { topicTags = new[] { new { raw = "love" }, new { raw = "hope" } } } }, blocks = new[] { Block("normal", "body") } })));

			var richText = RichText(new
			{
				info = new
				{
					author = new { name = "Anna Berg" },
					audiences = new[] { "adults", "custom group" },
					series = "Advent",
					tagsInfo = new { referenceTags = new[] { new { raw = "bible.43.3.16" } } },
					notes = new[] { Block("normal", "bring candles") },
				},
				blocks = new[] { new { kind = "passage", passage = new { reference = new { raw = "bible.43.3.16" }, resource = new { id = "bible-kjv" } }, content = new[] { new { text = "For God so loved" } } } },
			});
			var runs = Runs(richText);
			// The known audience "adults" is shown as "Adults" while the custom group is written
			// as given; each reference is preceded by a left-to-right mark run, notes get a
			// "Notes" run, and the passage block gets a heading of reference plus abbreviated
			// resource title before its text.
			Assert.Equal(new[] { "Anna Berg", " / ", "Adults", "; ", "custom group", "Advent", " / ", "\u200E", "John 3:16", "Notes", "bring candles", "\u00a0", "\u200E", "John 3:16 KJV", "For God so loved" }, runs);
			Assert.Equal("bible.43.3.16", (string) richText.Elements("ResourceLink").Last().Attribute("Reference"));
			Assert.Equal("bible-kjv", (string) richText.Elements("ResourceLink").Last().Attribute("ResourceId"));
		}

		[Fact]
		public void RichTextMarksQuestionsBlanksAndHighlights()
		{
			var richText = RichText(new
			{
				info = new { },
				blocks = new object[]
				{
					new { kind = "normal", question = true, content = new object[] { new { text = "Fill", bold = true }, new { text = "abc", blank = true }, new { text = "said", highlight = new { backgroundColor = "#FFFF00", textSize = "1.5" } } } },
				},
			});
			var runs = richText.Elements("Run").ToList();
			Assert.Equal("true", (string) runs[0].Attribute("FontBold"));
			// The three-character blank comes out as three underscores.
			Assert.Equal("___", runs[1].Value);
			// Highlighted text is padded with a space on each side, and a textSize of 1.5 comes
			// out as FontSize 18.
			Assert.Equal(" said ", runs[2].Value);
			Assert.Equal("#FFFF00", (string) runs[2].Attribute("BackgroundColor"));
			Assert.Equal("18", (string) runs[2].Attribute("FontSize"));
			Assert.Equal("#E7FAED", (string) richText.Elements("Paragraph").First().Attribute("BackgroundColor"));
			// Every paragraph must have a matching EndElement.
			Assert.Equal(richText.Elements("Paragraph").Count(), richText.Elements("EndElement").Count());
		}

		[Fact]
		public void PresenterPageUsesTheTheme()
		{
			var id = Create(new { info = new { }, blocks = new[] { Block("heading1", "Love"), Block("normal", "God so <loved>") } });
			string Page(string theme) => (string) Sermons("getPresenterContent", new { id, theme, userId = "1001" })["content"];
			var dark = Page("dark");
			Assert.Contains("class=\"dark\"", dark);
			Assert.Contains("data-sermon-id=\"" + id.Substring("Document:Sermon:".Length) + "\"", dark);
			// heading1 is rendered as an h2, and body text is HTML-escaped.
			Assert.Contains("<h2>Love</h2>", dark);
			Assert.Contains("God so &lt;loved&gt;", dark);
			Assert.Contains("class=\"light\"", Page("light"));
		}

		[Fact]
		public void CalendarsPageWithANextToken()
		{
			var first = Sermons("getCalendars", new { language = "en", limit = 1 });
			Assert.Equal("cal-lectionary", (string) first["calendars"].Single()["id"]);
			// The first page's token fetches the next calendar; the last page returns no token,
			// and a request with no limit gets all three.
			var second = Sermons("getCalendars", new { language = "en", limit = 1, nextToken = (string) first["nextToken"] });
			Assert.Equal("cal-church", (string) second["calendars"].Single()["id"]);
			Assert.Null(second["nextToken"]);
			Assert.Equal(3, Sermons("getCalendars", new { })["calendars"].Count());
			Assert.Equal("InvalidRequest", (string) m_host.Call("SermonsApi", "getCalendars", new { nextToken = "bogus" })["error"]["code"]);
		}

		[Fact]
		public void CalendarEventsFallBetweenTheDates()
		{
			var events = Sermons("getCalendarEvents", new { id = "cal-church", startDate = "2026-12-19", endDate = "2027-01-15" })["events"];
			Assert.Equal(new[] { "Christmas Concert", "Winter Retreat" }, events.Select(x => (string) x["title"]));
			var page = Sermons("getCalendarEvents", new { id = "cal-lectionary", startDate = "2026-12-01", endDate = "2026-12-31", limit = 2 });
			Assert.Equal(2, page["events"].Count());
			// Two events fit the first page of the month's lectionary events, and its token
			// fetches the one remaining.
			Assert.Equal("Christmas Day", (string) Sermons("getCalendarEvents", new { id = "cal-lectionary", startDate = "2026-12-01", endDate = "2026-12-31", nextToken = (string) page["nextToken"] })["events"].Single()["title"]);
			// An unknown calendar gives InvalidResponse, not NotFound.
			Assert.Equal("InvalidResponse", (string) m_host.Call("SermonsApi", "getCalendarEvents", new { id = "cal-none" })["error"]["code"]);
			// A start date not in year-month-day form fails while the request is deserialized, so
			// the exception escapes HandleRequest instead of becoming an error response.
			Assert.Throws<Newtonsoft.Json.JsonSerializationException>(() => m_host.Api.HandleRequest("SermonsApi", "getCalendarEvents", "{\"id\":\"cal-church\",\"startDate\":\"19.12.2026\"}"));
		}

		[Fact]
		public void FieldSuggestionsAreMostRecentFirst()
		{
			Assert.Equal(new[] { "Advent Hope", "Gospel of John", "Psalms of Ascent" }, Sermons("getSermonFieldAutoSuggestions", new { field = "series" })["suggestions"].ToObject<string[]>());
			Assert.Equal(new[] { "Chapel", "Main Sanctuary" }, Sermons("getSermonFieldAutoSuggestions", new { field = "venue" })["suggestions"].ToObject<string[]>());
			Assert.Equal("NotFound", (string) m_host.Call("SermonsApi", "getSermonFieldAutoSuggestions", new { field = "colour" })["error"]["code"]);
		}

		[Fact]
		public void DuplicateGivesNewIdsOrNull()
		{
			var known = "Document:Sermon:5b2d8f0e9c4a4e7d8a1b3c5d7e9f0a12";
			var documents = Sermons("duplicateSermons", new { documentIds = new[] { known, "Document:Sermon:unknown" } })["documents"];
			Assert.Equal(known, (string) documents[0]["sourceDocumentId"]);
			Assert.StartsWith("Document:Sermon:", (string) documents[0]["newDocumentId"]);
			Assert.NotEqual(known, (string) documents[0]["newDocumentId"]);
			// An id the API does not hold keeps its slot in the result with a null newDocumentId,
			// and an empty id list gives null documents rather than an empty array.
			Assert.Null(documents[1]["newDocumentId"]);
			Assert.Null(Sermons("duplicateSermons", new { documentIds = new string[0] })["documents"]);
		}
	}
}
