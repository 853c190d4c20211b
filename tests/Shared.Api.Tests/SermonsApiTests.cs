/*
 * Exercises the sermons API end to end: sermons are created from JSON content, read back with
 * references expanded to display text, edited by content, title or chosen fields, deleted,
 * searched with filters and facets, and scanned for Bible references in plain text. Create returns
 * the document id built from the external id; get, set and search calls use that id, while
 * updateSermonDocuments addresses sermons by external id. The search test asserts exact result
 * sets built only from the three sermons it creates.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Shared.Api.Tests
{
	[Collection("host")]
	public sealed class SermonsApiTests
	{
		private readonly TestHost m_host = new TestHost();

		private JToken Sermons(string method, object request) => m_host.Value("SermonsApi", method, request);

		private string Error(string method, object request) => (string) m_host.Call("SermonsApi", method, request)["error"]["code"];

		/// <summary>
		/// Auto-publish settings sent on every create; the author id here reappears in the stored
		/// sermon's autoPublish info.
		/// </summary>
		private static readonly object s_autoPublish = new { active = false, authorId = 7, authorName = "Editor" };

		/// <summary>Creates the sermon and returns its document id.</summary>
		private string Create(string title, object content, string externalId = null)
		{
			// A missing external id gets a fresh GUID; the id must parse as a GUID because the
			// document id is built from it below.
			externalId ??= Guid.NewGuid().ToString();
			var created = Sermons("createSermonDocuments", new { userName = "Anna Berg", autoPublishSettings = s_autoPublish, documents = new[] { new { externalId, title, content } } });
			Assert.Equal(externalId, (string) created["documents"].Single()["externalId"]);
			// The "N" form drops hyphens and braces, so any GUID text format for the external id
			// maps to the same document id.
			return "Document:Sermon:" + new Guid(externalId).ToString("N");
		}

		private JToken Get(string id, int? userId = null, string userName = null) => Sermons("getSermonDocument", new { id, userId, userName })["sermon"];

		private static object Text(string text) => new { kind = "normal", content = new[] { new { text } } };

		/// <summary>
		/// Newtonsoft parses this lenient JSON with unquoted names and single quotes; it fills many
		/// info fields and three block kinds, so one create-and-get checks the mapping of each.
		/// </summary>
		private static readonly JObject s_fullContent = JObject.Parse(@"{
			info: { author: { id: 1001 }, church: { groupId: 5, title: 'Grace Church' }, series: 'Gospel of John', date: '2026-12-20',
				audiences: ['adults'], language: 'en', isTemplate: false,
				tagsInfo: { referenceTags: [ { raw: 'bible.43.3.16' } ], topicTags: [ { raw: 'love' } ] },
				occasions: [ { date: '2026-12-20', venue: 'Main Sanctuary', service: 'Morning Worship' }, { date: '2026-12-27', venue: 'Chapel' } ],
				autoPublish: { date: '2026-12-20' },
				exports: [ { kind: 'slides', id: 'x1', date: '2026-12-01T10:00:00Z' } ],
				lectionaryInfo: { resourceId: 'rcl', lectionaryDay: 'Advent 4' } },
			blocks: [
				{ id: 'b1', kind: 'heading1', content: [ { text: 'God so loved' } ] },
				{ id: 'b2', kind: 'passage', passage: { reference: { raw: 'bible.43.3.16-43.3.18' }, resource: { id: 'bible-kjv' }, options: { verseNumbers: true } }, content: [ { text: 'For God', bold: true } ] },
				{ id: 'b3', kind: 'number', indent: 1, question: true, content: [ { text: 'Who?', italic: true, reference: { raw: 'bible.45.8.28' } } ] }
			] }");

		[Fact]
		public void CreateAndGetMapsAFullSermon()
		{
			var id = Create("Born Again", s_fullContent);
			var content = Get(id)["content"];
			var info = content["info"];
			Assert.Equal("Gospel of John", (string) info["series"]);
			Assert.Equal("Grace Church", (string) info["church"]["title"]);
			Assert.Equal("John 3:16", (string) info["tagsInfo"]["referenceTags"][0]["text"]);
			Assert.Equal("love", (string) info["tagsInfo"]["topicTags"][0]["raw"]);
			Assert.Equal(new[] { "2026-12-20", "2026-12-27" }, info["occasions"].Select(x => (string) x["date"]));
			Assert.Equal("2026-12-01T10:00:00Z", (string) info["exports"][0]["date"]);
			Assert.Equal("Advent 4", (string) info["lectionaryInfo"]["lectionaryDay"]);
			Assert.Equal("2026-12-20", (string) info["autoPublish"]["date"]);
			// active and authorId come from the auto-publish settings of the create call, while
			// the date comes from the content.
			Assert.False((bool) info["autoPublish"]["active"]);
			Assert.Equal(7, (int) info["autoPublish"]["authorId"]);
			var passage = content["blocks"][1]["passage"];
			// A range's display text joins the verses with an en dash, U+2013.
			Assert.Equal("John 3:16\u201318", (string) passage["reference"]["text"]);
			Assert.Equal("KJV", (string) passage["resource"]["abbreviatedTitle"]);
			Assert.True((bool) passage["options"]["verseNumbers"]);
			Assert.True((bool) content["blocks"][1]["content"][0]["bold"]);
			var numbered = content["blocks"][2];
			Assert.Equal(1, (int) numbered["indent"]);
			Assert.True((bool) numbered["question"]);
			Assert.Equal("Romans 8:28", (string) numbered["content"][0]["reference"]["text"]);
		}

		[Fact]
		public void CreateFillsAuthorAndAutoPublishFromTheUser()
		{
			// No author is given, so the test expects one filled from the creating user: the
			// request's user name and id 1001.
			var id = Create("Mine", new { info = new { autoPublish = new { date = "2026-12-20" } } });
			var info = Get(id)["content"]["info"];
			Assert.Equal("Anna Berg", (string) info["author"]["name"]);
			Assert.Equal(1001, (int) info["author"]["id"]);
		}

		[Fact]
		public void AuthorNameIsBackFilledOnlyForTheRequestingUser()
		{
			var id = Create("Back-fill", new { info = new { author = new { id = 1001 } } });
			// Another user reading gets no name back, the matching user id back-fills the given
			// name, and a later read without user details still shows it, so the back-filled name
			// is stored.
			Assert.Null(Get(id, 2002, "Someone Else")["content"]["info"]["author"]["name"]);
			Assert.Equal("Anna B.", (string) Get(id, 1001, "Anna B.")["content"]["info"]["author"]["name"]);
			Assert.Equal("Anna B.", (string) Get(id)["content"]["info"]["author"]["name"]);
		}

		[Fact]
		public void SetContentAndTitle()
		{
			// This first sermon takes the title "Taken", so retitling the second one yields "Taken
			// (2)".
			Create("Taken", new { info = new { } });
			var id = Create("Mine", new { info = new { }, blocks = new[] { Text("old") } });
			Sermons("setSermonContent", new { id, content = new { blocks = new[] { new { kind = "normal", content = new[] { new { text = "new", reference = new { raw = "note.7", text = "Note 7" } } } } } } });
			Sermons("setSermonTitle", new { id, title = "Taken" });
			var sermon = Get(id);
			Assert.Equal("Taken (2)", (string) sermon["title"]);
			var item = sermon["content"]["blocks"].Single()["content"][0];
			Assert.Equal("new", (string) item["text"]);
			Assert.Equal("Note 7", (string) item["reference"]["text"]);
		}

		[Fact]
		public void UpdateChangesOnlyTheListedFields()
		{
			var externalId = Guid.NewGuid().ToString();
			var id = Create("Original", new { info = new { series = "Old", audiences = new[] { "adults" } } }, externalId);
			// Only fields named in updatedFields apply: the series changes while the title and
			// audiences sent alongside are ignored; the update is addressed by external id, not
			// document id.
			var updates = Sermons("updateSermonDocuments", new { updatedFields = new[] { "series" }, updates = new[] { new { id = externalId, document = new { title = "Ignored", content = new { info = new { series = "New", audiences = new[] { "youth" } } } } } } });
			Assert.Equal("New", (string) updates["updates"].Single()["document"]["content"]["info"]["series"]);
			var sermon = Get(id);
			Assert.Equal("Original", (string) sermon["title"]);
			Assert.Equal("New", (string) sermon["content"]["info"]["series"]);
			Assert.Equal(new[] { "adults" }, sermon["content"]["info"]["audiences"].ToObject<string[]>());
		}

		[Fact]
		public void UpdateWithDeleteRemovesTheSermons()
		{
			var externalId = Guid.NewGuid().ToString();
			var id = Create("Doomed", new { info = new { } }, externalId);
			// With deleteDocuments the update entry comes back with a null document, and the
			// sermon is gone afterwards.
			var update = Sermons("updateSermonDocuments", new { deleteDocuments = true, updates = new[] { new { id = externalId } } })["updates"].Single();
			Assert.Null(update["document"]);
			Assert.Equal("NotFound", Error("getSermonDocument", new { id }));
		}

		[Fact]
		public void SearchFiltersAndCountsFacets()
		{
			Create("Born Again", s_fullContent);
			Create("The Shepherd", new { info = new { series = "Psalms", occasions = new[] { new { date = "2026-11-01", venue = "Chapel" } }, tagsInfo = new { referenceTags = new[] { new { raw = "bible.19.23" } } } }, blocks = new[] { Text("The LORD is my shepherd") } });
			Create("Template", new { info = new { series = "Psalms", isTemplate = true } });

			JToken Search(object request) => Sermons("getSermonDocuments", request);
			string[] Titles(JToken result) => result["sermons"].Select(x => (string) x["document"]["title"]).ToArray();

			var all = Search(new { preferredBible = "bible-kjv", excludeTemplates = true, facetRequests = new[] { new { field = "venue" }, new { field = "series" } } });
			// "Born Again" appears once per occasion, so twice, and the template is excluded; its
			// first two rows have occasionIndex 1 then 0, so its second occasion comes first.
			Assert.Equal(new[] { "Born Again", "Born Again", "The Shepherd" }, Titles(all));
			Assert.Equal(new[] { 1, 0 }, all["sermons"].Take(2).Select(x => (int) x["occasionIndex"]));
			var venues = all["facets"][0]["terms"];
			// Chapel is counted once from each of the two sermons, Main Sanctuary once; the
			// template has no venue.
			Assert.Equal(new[] { "Chapel:2", "Main Sanctuary:1" }, venues.Select(x => (string) x["value"] + ":" + (int) x["count"]));

			Assert.Equal(new[] { "The Shepherd" }, Titles(Search(new { preferredBible = "bible-kjv", query = "shepherd" })));
			Assert.Equal(new[] { "Born Again", "Born Again" }, Titles(Search(new { preferredBible = "bible-kjv", bibleReferenceRange = "bible.43.3" })));
			Assert.Equal(new[] { "The Shepherd" }, Titles(Search(new { preferredBible = "bible-kjv", startDate = "2026-10-01T00:00:00Z", endDate = "2026-11-30T00:00:00Z" })));
			Assert.Equal(new[] { "Template" }, Titles(Search(new { preferredBible = "bible-kjv", excludeNonTemplates = true })));
			// The filter value "psalms" matches series "Psalms", so filter values ignore case; in
			// descending title order "The Shepherd" precedes "Template" because 'h' sorts after
			// 'e'. Templates are included because neither exclude flag is set.
			Assert.Equal(new[] { "The Shepherd", "Template" }, Titles(Search(new { preferredBible = "bible-kjv", filters = new[] { new { field = "series", values = new[] { "psalms" } } }, sort = new { field = "title", order = "desc" } })));
			// termLimit 1 and facetFindText "o" leave only "Gospel of John", since "Psalms" holds
			// no letter o.
			var limited = Search(new { preferredBible = "bible-kjv", limit = 1, facetRequests = new[] { new { field = "series", termLimit = 1 } }, facetFindText = "o" });
			Assert.Single(limited["sermons"]);
			Assert.Equal("Gospel of John", (string) limited["facets"][0]["terms"].Single()["value"]);
		}

		[Fact]
		public void ScanFindsReferencesInTextOrTheWholeTextAsOne()
		{
			var references = Sermons("scanForReferences", new { text = "see John 3:16-18 and Rom 8:28 and 2 Tim 3:16, not John 99" })["references"];
			// Offsets and lengths count characters: "see " puts John 3:16-18 at 4 with length 12,
			// then Rom 8:28 at 21 with length 8 and 2 Tim 3:16 at 34 with length 10; "John 99"
			// yields nothing.
			Assert.Equal(new[] { "bible.43.3.16-43.3.18@4+12", "bible.45.8.28@21+8", "bible.55.3.16@34+10" }, references.Select(x => $"{x["reference"]["raw"]}@{x["offset"]}+{x["length"]}"));
			Assert.Equal("John 3:16\u201318", (string) references[0]["reference"]["text"]);
			// A text that is only a reference with no space, "Jn3:16", is found spanning all 6
			// characters, while a chapter alone, "Jn3", gives nothing.
			var whole = Sermons("scanForReferences", new { text = "Jn3:16" })["references"].Single();
			Assert.Equal("bible.43.3.16@0+6", $"{whole["reference"]["raw"]}@{whole["offset"]}+{whole["length"]}");
			Assert.Empty(Sermons("scanForReferences", new { text = "Jn3" })["references"]);
		}

		[Fact]
		public void TextForReferenceDropsHeadingsAndVerseNumbersUnlessAsked()
		{
			string Text(bool verseNumbers) => (string) Sermons("getTextForReference", new { reference = "bible.1.1.1-1.1.2", resource = new { id = "bible-kjv", version = "1" }, options = new { verseNumbers } })["text"]["content"].Single()["text"];
			Assert.StartsWith("In the beginning God created", Text(false));
			// Without verse numbers, no marker such as "2 " may appear in the opening 60
			// characters.
			Assert.DoesNotContain("2 ", Text(false).Substring(0, 60));
			Assert.StartsWith("1 In the beginning", Text(true));
			Assert.Contains("earth. 2 And the earth", Text(true));
			// A reference sent without options still returns text; a whole chapter's display name
			// is book plus chapter, and the text ends with a trailing space.
			var chapter = Sermons("getTextForReference", new { reference = "bible.19.23", resource = new { id = "bible-kjv" } })["text"];
			Assert.Equal("Psalms 23", (string) chapter["reference"]["text"]);
			Assert.EndsWith("for his name's sake. ", (string) chapter["content"].Single()["text"]);
			Assert.Empty(Sermons("getTextForReference", new { reference = "nonsense", resource = new { id = "bible-kjv" }, options = new { } })["text"]["content"]);
		}

		[Fact]
		public void RequestChecks()
		{
			// A create lacking the user name, or lacking auto-publish settings, is rejected even
			// with an empty document list.
			Assert.Equal("InvalidRequest", Error("createSermonDocuments", new { autoPublishSettings = s_autoPublish, documents = new object[0] }));
			Assert.Equal("InvalidRequest", Error("createSermonDocuments", new { userName = "Anna", documents = new object[0] }));
			// A search without preferredBible is rejected; every other search in this file
			// supplies it.
			Assert.Equal("InvalidRequest", Error("getSermonDocuments", new { query = "x" }));
			var id = Create("Titled", new { info = new { } });
			Assert.Equal("InvalidRequest", Error("setSermonTitle", new { id }));
			Assert.Equal("NotFound", Error("setSermonTitle", new { id = "Document:Sermon:none", title = "x" }));
		}
	}
}
