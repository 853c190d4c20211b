/*
 * Checks how the host's request dispatch and logging behave on bad input: an unknown API, an
 * unknown method and truncated JSON, plus how the recording logger filters by level and formats
 * messages.
 */
using System;
using System.Linq;
using Libronix.Utility.Logging;
using Newtonsoft.Json;
using Xunit;

namespace Shared.Api.Tests
{
	/// <summary>
	/// This shares the "host" collection with DocumentSharingApiTests, so xUnit runs them one after
	/// another, not in parallel. The logger test below reaches the host's log through the static
	/// LogManager.
	/// </summary>
	[Collection("host")]
	public sealed class CoreTests
	{
		[Fact]
		public void UnknownApiThrowsBeforeLogging()
		{
			var host = new TestHost();
			Assert.Throws<ArgumentException>(() => host.Api.HandleRequest("NoSuchApi", "x", "{}"));
			Assert.Empty(host.Log.Entries);
		}

		[Fact]
		public void UnknownMethodIsLoggedWithRequestAndRethrown()
		{
			var host = new TestHost();
			Assert.Throws<InvalidOperationException>(() => host.Api.HandleRequest("PrayersApi", "noSuchMethod", "{\"a\":1}"));
			var entry = Assert.Single(host.Log.Entries);
			Assert.Equal(LogLevel.Error, entry.Level);
			Assert.Contains("noSuchMethod with request: {\"a\":1}", entry.Message);
		}

		[Fact]
		public void MalformedRequestThrows()
		{
			var host = new TestHost();
			// The request stops right after "words":, so JSON parsing fails. ThrowsAny also
			// accepts subclasses such as JsonReaderException.
			Assert.ThrowsAny<JsonException>(() => host.Api.HandleRequest("MobileReaderApi", "removeStopWords", "{\"words\":"));
		}

		[Fact]
		public void LoggerFiltersByLevelAndFormatsOnlyWithArguments()
		{
			var host = new TestHost(LogLevel.Warning);
			var logger = LogManager.GetLogger("T");
			// Info is below the Warning level the host was built with, so it is not recorded.
			logger.Info("hidden");
			// With no arguments the text is not formatted, so "{0}" stays as written. With 42 it
			// becomes "value 42". Each message is prefixed with the logger name and a colon, as in
			// "T: value 42".
			logger.Warn(null, "braces {0} stay");
			logger.Error(null, "value {0}", 42);
			Assert.Equal(new[] { "T: braces {0} stay", "T: value 42" }, host.Log.Entries.Select(x => x.Message));
		}
	}
}
