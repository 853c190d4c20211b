/*
 * Drives DocumentSharingApi through the host's sample reading plans. It covers filtering, sorting,
 * paging and field mapping in getGroupReadingPlans, its default sort direction, its error on an
 * unknown sort, and connect with a held and an unheld plan id.
 */
using System.Linq;
using Xunit;

namespace Shared.Api.Tests
{
	[Collection("host")]
	public sealed class DocumentSharingApiTests
	{
		/// <summary>
		/// xUnit creates a new instance of the class for each test, so every test gets its own host
		/// and log.
		/// </summary>
		private readonly TestHost m_host = new TestHost();

		[Fact]
		public void GetGroupReadingPlansFiltersSortsPagesAndMaps()
		{
			// Two plans have titles containing "gospel", sorted by title ascending. Offset 1 and
			// limit 1 leave only the second of them, while totalCount still counts both matches,
			// not just the page.
			var value = m_host.Value("DocumentSharingApi", "getGroupReadingPlans", new { filter = "gospel", sortOrder = "title", sortDirection = "ascending", offset = 1, limit = 1 });
			Assert.Equal(2, (int) value["totalCount"]);
			var plan = Assert.Single(value["groupReadingPlans"]);
			Assert.Equal("The Gospel of John", (string) plan["title"]);
			Assert.Equal("Dan Evans", (string) plan["creator"]["displayName"]);
			Assert.Equal("Youth Group", (string) plan["collaborationGroup"]["displayName"]);
			Assert.Equal("readingplan", (string) plan["kind"]["name"]);
			// This exact text holds only because TestHost.Call reads dates as plain strings.
			Assert.Equal("2026-02-01T07:45:00Z", (string) plan["modifiedDate"]);
		}

		[Fact]
		public void NullDirectionSortsDescending()
		{
			// No filter, offset or limit is given, so all four plans come back.
			var value = m_host.Value("DocumentSharingApi", "getGroupReadingPlans", new { sortOrder = "downloadCount" });
			Assert.Equal(new[] { 300, 120, 80, 45 }, value["groupReadingPlans"].Select(x => (int) x["downloadCount"]));
		}

		[Fact]
		public void UnknownSortComesBackAsFailure()
		{
			// The request is sent as raw JSON. Call does not throw here: the failure arrives as an
			// "error" object whose message names the rejected sort.
			var response = m_host.Call("DocumentSharingApi", "getGroupReadingPlans", "{\"sortOrder\":\"popularity\"}");
			Assert.Contains("popularity", (string) response["error"]["message"]);
		}

		[Fact]
		public void ConnectSucceedsOnlyForAHeldPlan()
		{
			// The two ids differ only in their last two digits. The first is a held plan, and the
			// failure message for the second repeats that id.
			Assert.NotNull(m_host.Call("DocumentSharingApi", "connect", new { documentId = "6f1c2a4e-0b7d-4e59-9a53-1f7e3c2d9a01" })["value"]);
			var failure = m_host.Call("DocumentSharingApi", "connect", new { documentId = "6f1c2a4e-0b7d-4e59-9a53-1f7e3c2d9a99" });
			Assert.Contains("6f1c2a4e-0b7d-4e59-9a53-1f7e3c2d9a99", (string) failure["error"]["message"]);
		}
	}
}
