/*
 * Exercises the prayers API through the test host: prayer lists are created, renamed to unique
 * titles and deleted, and prayers are added, updated and removed inside them. Most of the file
 * checks scheduling, where a repeating prayer's frequency object decides whether needsPrayerToday
 * is true on the day the tests run. Dates are built relative to DateTime.Today, so every schedule
 * case holds whatever the run date. Request checks pin down which bad inputs give InvalidRequest
 * and which give NotFound.
 */
using System;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Shared.Api.Tests
{
	[Collection("host")]
	public sealed class PrayersApiTests
	{
		private readonly TestHost m_host = new TestHost();

		private JToken Prayers(string method, object request) => m_host.Value("PrayersApi", method, request);

		private string CreateList(string title) => (string) Prayers("createPrayerList", new { title })["prayerList"]["id"];

		private JToken GetList(string id) => Prayers("getPrayerList", new { id })["prayerList"];

		/// <summary>
		/// Formats today plus offset days as a midnight timestamp with a literal Z, so offset -2
		/// gives the date two days back at T00:00:00Z; InvariantCulture keeps digits and separators
		/// fixed whatever the machine culture.
		/// </summary>
		private static string Day(int offset) => DateTime.Today.AddDays(offset).ToString("yyyy'-'MM'-'dd'T00:00:00Z'", CultureInfo.InvariantCulture);

		/// <summary>Adds one repeating prayer with the frequency and returns it as the list reports it.</summary>
		private JToken AddAndGet(object frequency)
		{
			// A fresh list per call means the list holds only this prayer, which lets the caller
			// use Single.
			var listId = CreateList("Schedule");
			Prayers("addPrayer", new { prayerListId = listId, prayer = new { userId = "1001", title = "p", repeats = true, frequency } });
			return GetList(listId)["prayers"].Single();
		}

		[Fact]
		public void CreateGetListAndDeletePrayerList()
		{
			var created = Prayers("createPrayerList", new { title = "Family" })["prayerList"];
			var id = (string) created["id"];
			Assert.StartsWith("Document:PrayerList:", id);
			Assert.Equal("Family", (string) GetList(id)["title"]);
			Assert.Contains(Prayers("getPrayerLists", new { })["prayerLists"], x => (string) x["id"] == id);
			Prayers("deletePrayerList", new { id });
			Assert.Equal("NotFound", (string) m_host.Call("PrayersApi", "getPrayerList", new { id })["error"]["code"]);
		}

		[Fact]
		public void TitlesAreUniqueAmongOtherDocuments()
		{
			var first = CreateList("Church");
			var second = Prayers("createPrayerList", new { title = "Church" })["prayerList"];
			Assert.Equal("Church (2)", (string) second["title"]);
			// Checking a list against its own title finds no clash, so the first list may keep
			// "Church"; the second list proposing "Church" collides with the first and gets
			// "Church (2)".
			Assert.Equal("Church", (string) Prayers("generateUniqueTitle", new { prayerListId = first, proposedTitle = "Church" })["newTitle"]);
			Assert.Equal("Church (2)", (string) Prayers("generateUniqueTitle", new { prayerListId = (string) second["id"], proposedTitle = "Church" })["newTitle"]);
			var renamed = Prayers("updatePrayerList", new { id = first, title = "Church (2)" })["prayerList"];
			// Renaming to a title the other list already holds appends another suffix rather than
			// incrementing: "Church (2) (2)".
			Assert.Equal("Church (2) (2)", (string) renamed["title"]);
			Assert.Equal("Church (2) (2)", (string) GetList(first)["title"]);
		}

		[Fact]
		public void AddUpdateAndDeletePrayer()
		{
			var listId = CreateList("Friends");
			Prayers("addPrayer", new { prayerListId = listId, prayer = new { userId = "1001", title = "Anna", notes = "exam" } });
			var prayer = GetList(listId)["prayers"].Single();
			Assert.Equal("unscheduled", (string) prayer["status"]);
			Assert.False((bool) prayer["needsPrayerToday"]);

			// The update omits notes and the next read shows notes gone, so an update replaces the
			// whole prayer rather than merging fields; setting answer moves the status to
			// answered.
			Prayers("updatePrayer", new { prayerListId = listId, prayer = new { id = (string) prayer["id"], title = "Anna", answer = "passed" } });
			prayer = GetList(listId)["prayers"].Single();
			Assert.Equal("answered", (string) prayer["status"]);
			Assert.Null(prayer["notes"]);

			Prayers("deletePrayer", new { prayerListId = listId, prayer = new { id = (string) prayer["id"] } });
			Assert.Empty(GetList(listId)["prayers"]);
		}

		[Fact]
		public void PrayingTodayEndsTheNeedButKeepsTodaysPrayer()
		{
			var listId = CreateList("Daily");
			Prayers("addPrayer", new { prayerListId = listId, prayer = new { userId = "1001", title = "d", repeats = true, frequency = new { limiter = new { kind = "day" } } } });
			var prayer = GetList(listId)["prayers"].Single();
			Assert.True((bool) prayer["needsPrayerToday"]);
			Assert.True((bool) prayer["todaysPrayer"]);

			// Setting lastPrayed to today clears the need while todaysPrayer stays true, so the
			// prayer still counts as scheduled for today.
			Prayers("updatePrayer", new { prayerListId = listId, prayer = new { id = (string) prayer["id"], title = "d", repeats = true, lastPrayed = Day(0), frequency = new { limiter = new { kind = "day" } } } });
			prayer = GetList(listId)["prayers"].Single();
			Assert.False((bool) prayer["needsPrayerToday"]);
			Assert.True((bool) prayer["todaysPrayer"]);
			Assert.Equal(Day(0), (string) prayer["lastPrayed"]);
		}

		public static TheoryData<string, bool> Schedules()
		{
			var today = DateTime.Today;
			// Lower-cased weekday names such as "monday" are used directly as property names
			// inside the week limiter.
			var weekday = today.DayOfWeek.ToString().ToLowerInvariant();
			var otherWeekday = today.AddDays(1).DayOfWeek.ToString().ToLowerInvariant();
			// The occurrence of today's weekday within the month: day 15 gives (15 - 1) / 7 + 1 =
			// 3, the third such weekday; days 29 to 31 give 5.
			var ordinal = (today.Day - 1) / 7 + 1;
			// Each case pairs a frequency with whether it is due today. Interval 2 from two days
			// back lands on today but from one day back does not; a two-week interval starting
			// seven days back sits in its off week; ordinal % 4 + 1 always differs from ordinal
			// for 1 to 5 (3 gives 4, 5 gives 2); a start tomorrow or an end yesterday excludes
			// today, while a range around today includes it.
			return new TheoryData<string, bool>
			{
				{ "{limiter:{kind:'day',recurrenceInterval:2},startDate:'" + Day(-2) + "'}", true },
				{ "{limiter:{kind:'day',recurrenceInterval:2},startDate:'" + Day(-1) + "'}", false },
				{ "{limiter:{kind:'week',week:{" + weekday + ":true}}}", true },
				{ "{limiter:{kind:'week',week:{" + otherWeekday + ":true}}}", false },
				{ "{limiter:{kind:'week',recurrenceInterval:2,week:{" + weekday + ":true}},startDate:'" + Day(-7) + "'}", false },
				{ "{limiter:{kind:'month',month:{option:'dayNumber',dayOfMonth:" + today.Day + "}}}", true },
				{ "{limiter:{kind:'month',month:{option:'dayNumber',dayOfMonth:" + today.AddDays(1).Day + "}}}", false },
				{ "{limiter:{kind:'month',month:{option:'ordinalWeekday',ordinalDayInMonth:" + ordinal + ",dayOfWeekInMonth:'" + weekday + "'}}}", true },
				{ "{limiter:{kind:'month',month:{option:'ordinalWeekday',ordinalDayInMonth:" + (ordinal % 4 + 1) + ",dayOfWeekInMonth:'" + weekday + "'}}}", false },
				{ "{limiter:{kind:'year',year:{specificDate:'" + Day(0) + "'}}}", true },
				{ "{limiter:{kind:'year',year:{specificDate:'" + Day(1) + "'}}}", false },
				{ "{limiter:{kind:'day'},startDate:'" + Day(1) + "',startDateSelected:true}", false },
				{ "{limiter:{kind:'day'},endDate:'" + Day(-1) + "',endDateSelected:true}", false },
				{ "{limiter:{kind:'day'},startDate:'" + Day(-1) + "',startDateSelected:true,endDate:'" + Day(1) + "',endDateSelected:true}", true },
			};
		}

		[Theory]
		[MemberData(nameof(Schedules))]
		public void ScheduleDecidesWhetherThePrayerIsDueToday(string frequency, bool due)
		{
			// JObject.Parse accepts the unquoted names and single-quoted strings used in the
			// cases, and the parsed object is sent as the frequency.
			Assert.Equal(due, (bool) AddAndGet(JObject.Parse(frequency))["needsPrayerToday"]);
		}

		[Fact]
		public void MonthOptionsSurviveTheRoundTrip()
		{
			var ordinal = AddAndGet(new { limiter = new { kind = "month", recurrenceInterval = 3, month = new { option = "ordinalWeekday", ordinalDayInMonth = 2, dayOfWeekInMonth = "tuesday" } } })["frequency"]["limiter"];
			Assert.Equal("ordinalWeekday", (string) ordinal["month"]["option"]);
			Assert.Equal(2, (int) ordinal["month"]["ordinalDayInMonth"]);
			Assert.Equal("tuesday", (string) ordinal["month"]["dayOfWeekInMonth"]);
			Assert.Equal(3, (int) ordinal["recurrenceInterval"]);
			var dayNumber = AddAndGet(new { limiter = new { kind = "month", month = new { option = "dayNumber", dayOfMonth = 15 } } })["frequency"]["limiter"]["month"];
			Assert.Equal("dayNumber", (string) dayNumber["option"]);
			Assert.Equal(15, (int) dayNumber["dayOfMonth"]);
		}

		[Fact]
		public void UnknownMonthOptionNamesTheRejectedValue()
		{
			var listId = CreateList("Bad");
			// Raw JSON goes straight to HandleRequest, so the ArgumentException reaches the test
			// instead of becoming an error response.
			var exception = Assert.Throws<ArgumentException>(() => m_host.Api.HandleRequest("PrayersApi", "addPrayer",
				"{\"prayerListId\":\"" + listId + "\",\"prayer\":{\"userId\":\"1\",\"repeats\":true,\"frequency\":{\"limiter\":{\"kind\":\"month\",\"month\":{\"option\":\"fortnightly\"}}}}}"));
			Assert.Contains("fortnightly", exception.Message);
		}

		[Fact]
		public void RequestChecks()
		{
			var listId = CreateList("Checks");
			string Error(string method, object request) => (string) m_host.Call("PrayersApi", method, request)["error"]["code"];
			Assert.Equal("InvalidRequest", Error("addPrayer", new { prayerListId = listId }));
			Assert.Equal("InvalidRequest", Error("addPrayer", new { prayerListId = listId, prayer = new { title = "no user" } }));
			// A repeating prayer without a frequency is rejected.
			Assert.Equal("InvalidRequest", Error("addPrayer", new { prayerListId = listId, prayer = new { userId = "1", repeats = true } }));
			Assert.Equal("InvalidRequest", Error("addPrayer", new { prayer = new { userId = "1" } }));
			Assert.Equal("NotFound", Error("addPrayer", new { prayerListId = "Document:PrayerList:none", prayer = new { userId = "1" } }));
			Assert.Equal("InvalidRequest", Error("updatePrayer", new { prayerListId = listId, prayer = new { title = "no id" } }));
			// An unknown prayer id in update or delete gives InvalidRequest, while an unknown list
			// id gives NotFound.
			Assert.Equal("InvalidRequest", Error("updatePrayer", new { prayerListId = listId, prayer = new { id = Guid.NewGuid().ToString() } }));
			Assert.Equal("InvalidRequest", Error("deletePrayer", new { prayerListId = listId, prayer = new { id = Guid.NewGuid().ToString() } }));
			Assert.Equal("InvalidRequest", Error("createPrayerList", new { }));
			Assert.Equal("NotFound", Error("updatePrayerList", new { id = "Document:PrayerList:none", title = "x" }));
			Assert.Equal("NotFound", Error("deletePrayerList", new { id = "Document:PrayerList:none" }));
		}
	}
}
