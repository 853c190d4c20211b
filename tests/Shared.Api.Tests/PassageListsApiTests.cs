/*
 * Exercises the passage list API end to end through the test host: lists are created with grouped
 * references, read back with or without sorting, renamed, edited item by item and deleted. Small
 * helpers build request objects and flatten a returned list into one array of references per
 * group, so assertions compare plain string arrays. Each test creates its own lists and finds them
 * again by the id the create call returns.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Shared.Api.Tests
{
	[Collection("host")]
	public sealed class PassageListsApiTests
	{
		/// <summary>
		/// xUnit builds a new instance of the class for every test, so each test works against its
		/// own TestHost object.
		/// </summary>
		private readonly TestHost m_host = new TestHost();

		private JToken Lists(string method, object request) => m_host.Value("PassageListsApi", method, request);

		private JToken Create(object request) => Lists("createPassageList", request)["passageList"];

		private JToken Get(string id, string sortOrder = null) => Lists("getPassageList", new { id, sortOrder })["passageList"];

		/// <summary>
		/// A null title makes a group without a heading; each item becomes an object holding only a
		/// reference.
		/// </summary>
		private static object Group(string title, params string[] references) => new { title, items = references.Select(x => new { reference = x }) };

		private static string[][] References(JToken list) => list["groups"].Select(g => g["items"].Select(x => (string) x["reference"]).ToArray()).ToArray();

		[Fact]
		public void CreateGroupsItemsUnderHeadings()
		{
			// Expected: the unparseable "garbage" is dropped from the second group, the third
			// group has no items yet survives as an empty group, and passageCount is 3, counting
			// only the two plus one valid references.
			var list = Create(new { title = "Advent", items = new object[] { Group(null, "bible.43.3.16", "bible.1.1.1"), Group("Psalms", "bible.19.23", "garbage"), new { title = "Later" } } });
			Assert.Equal(new[] { null, "Psalms", "Later" }, list["groups"].Select(x => (string) x["title"]));
			Assert.Equal(new[] { new[] { "bible.43.3.16", "bible.1.1.1" }, new[] { "bible.19.23" }, new string[0] }, References(list));
			Assert.Equal(References(list), References(Get((string) list["id"])));
			Assert.Equal(3, (int) list["passageCount"]);
		}

		[Fact]
		public void LeadingHeadingNamesTheFirstGroup()
		{
			var list = Create(new { title = "Named", items = new[] { Group("Gospels", "bible.43.1.1"), Group("Letters", "bible.45.8.28") } });
			Assert.Equal(new[] { "Gospels", "Letters" }, list["groups"].Select(x => (string) x["title"]));
		}

		[Fact]
		public void GetSortsEachGroupInCanonicalOrder()
		{
			var id = (string) Create(new { title = "Sorted", items = new[] { Group(null, "bible.66.1.1", "bible.43.3.16-43.3.18", "bible.43.3.16", "bible.1.1.1"), Group("B", "bible.45.8.28", "bible.19.23") } })["id"];
			Assert.Equal(new[] { new[] { "bible.66.1.1", "bible.43.3.16-43.3.18", "bible.43.3.16", "bible.1.1.1" }, new[] { "bible.45.8.28", "bible.19.23" } }, References(Get(id)));
			// Without sortOrder the stored order comes back; with "reference" each group is sorted
			// on its own by book, chapter and verse, and a range sorts after the single verse it
			// starts with.
			Assert.Equal(new[] { new[] { "bible.1.1.1", "bible.43.3.16", "bible.43.3.16-43.3.18", "bible.66.1.1" }, new[] { "bible.19.23", "bible.45.8.28" } }, References(Get(id, "reference")));
		}

		[Fact]
		public void GetPassageListsListsEveryList()
		{
			var id = (string) Create(new { title = "Listed" })["id"];
			Assert.Contains(Lists("getPassageLists", new { })["passageLists"], x => (string) x["id"] == id);
		}

		[Fact]
		public void ResourceIdsSurviveAsSingleOrMultipleLists()
		{
			Assert.Equal(new[] { "bible-kjv" }, Create(new { title = "One", resourceIds = new[] { "bible-kjv" } })["resourceIds"].ToObject<string[]>());
			var two = Create(new { title = "Two", resourceIds = new[] { "bible-kjv", "bible-asv" } });
			Assert.Equal(new[] { "bible-kjv", "bible-asv" }, two["resourceIds"].ToObject<string[]>());
			// A list created without resource ids reports the field as absent rather than as an
			// empty array.
			Assert.Null(Create(new { title = "None" })["resourceIds"]);
			var updated = Lists("updatePassageList", new { id = (string) two["id"], resourceIds = new[] { "bible-asv" } })["passageList"];
			Assert.Equal(new[] { "bible-asv" }, updated["resourceIds"].ToObject<string[]>());
		}

		[Fact]
		public void UpdateRenamesToAUniqueTitleAndMovesLastModified()
		{
			Create(new { title = "Lent" });
			var list = Create(new { title = "Easter" });
			var updated = Lists("updatePassageList", new { id = (string) list["id"], title = "Lent" })["passageList"];
			Assert.Equal("Lent (2)", (string) updated["title"]);
			// Ordinal string comparison orders the two timestamps correctly only while both use
			// the same fixed-width format.
			Assert.True(string.CompareOrdinal((string) updated["lastModified"], (string) list["lastModified"]) >= 0);
			// A list's own title does not count as a clash, so it keeps "Lent (2)"; for another
			// list the suffix is appended to the whole proposed title rather than incrementing the
			// number.
			Assert.Equal("Lent (2)", (string) Lists("generateUniquePassageListTitle", new { passageListId = (string) list["id"], proposedTitle = "Lent (2)" })["newTitle"]);
			Assert.Equal("Lent (2) (2)", (string) Lists("generateUniquePassageListTitle", new { passageListId = (string) Create(new { title = "Other" })["id"], proposedTitle = "Lent (2)" })["newTitle"]);
		}

		[Fact]
		public void AddSkipsPresentAndUnparseableReferences()
		{
			var id = (string) Create(new { title = "Add", items = new[] { Group(null, "bible.43.3.16") } })["id"];
			// The reference already present and the unparseable one are skipped, so only the new
			// reference is appended to the single group.
			Lists("addPassageListItems", new { id, items = new[] { new { reference = "bible.43.3.16" }, new { reference = "junk" }, new { reference = "bible.45.8.28" } } });
			Assert.Equal(new[] { new[] { "bible.43.3.16", "bible.45.8.28" } }, References(Get(id)));
		}

		[Fact]
		public void RemoveIgnoresUnknownAndUnparseableReferences()
		{
			var id = (string) Create(new { title = "Remove", items = new[] { Group("H", "bible.1.1.1", "bible.43.3.16") } })["id"];
			// Duplicate, unparseable and absent references pass without an error; the group keeps
			// its heading after losing one item.
			Lists("removePassageListItems", new { id, references = new[] { "bible.1.1.1", "bible.1.1.1", "nope", "bible.66.1.1" } });
			var list = Get(id);
			Assert.Equal(new[] { new[] { "bible.43.3.16" } }, References(list));
			Assert.Equal("H", (string) list["groups"][0]["title"]);
		}

		[Fact]
		public void DeleteThenGetIsNotFound()
		{
			var id = (string) Create(new { title = "Gone" })["id"];
			Lists("deletePassageList", new { id });
			Assert.Equal("NotFound", (string) m_host.Call("PassageListsApi", "getPassageList", new { id })["error"]["code"]);
			Assert.Equal("NotFound", (string) m_host.Call("PassageListsApi", "addPassageListItems", new { id })["error"]["code"]);
			Assert.Equal("InvalidRequest", (string) m_host.Call("PassageListsApi", "createPassageList", new { })["error"]["code"]);
		}
	}
}
