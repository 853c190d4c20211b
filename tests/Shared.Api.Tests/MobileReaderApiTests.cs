/*
 * Drives the mobile reader API through the test host: the two link conversions, stop-word removal
 * by language, and a forced crash that must surface as a thrown exception rather than as an error
 * response.
 */
using System;
using Xunit;

namespace Shared.Api.Tests
{
	[Collection("host")]
	public sealed class MobileReaderApiTests
	{
		private readonly TestHost m_host = new TestHost();

		/// <summary>
		/// Sends the link as the request's url field and reads the converted url back from the url
		/// field of the result.
		/// </summary>
		private string Url(string method, string url) => (string) m_host.Value("MobileReaderApi", method, new { url })["url"];

		[Fact]
		public void ResourceLinkBecomesResourceUri()
		{
			// The middle segment is dropped and the trailing number is kept; in the next case a
			// non-numeric tail leaves only the resource id.
			Assert.Equal("reader:res/bible-kjv/12", Url("convertReflyToLogosProtocol", "https://ref.ly/res/bible-kjv/2010.12.06/12"));
			Assert.Equal("reader:res/bible-kjv", Url("convertReflyToLogosProtocol", "https://ref.ly/res/bible-kjv/x/abc"));
		}

		[Fact]
		public void ConversionsAreInverses()
		{
			var custom = Url("convertReflyToLogosProtocol", "https://ref.ly/John3.16;kjv");
			Assert.Equal("reader:John3.16;kjv", custom);
			Assert.Equal("https://ref.ly/John3.16;kjv", Url("convertLogosToReflyProtocol", custom));
		}

		[Fact]
		public void RemoveStopWordsUsesTheLanguagesList()
		{
			// The capitalised "The" is removed along with "of", so matching against the en-US list
			// ignores case.
			Assert.Equal(new[] { "love", "God" }, m_host.Value("MobileReaderApi", "removeStopWords", new { words = new[] { "The", "love", "of", "God" }, language = "en-US" })["words"].ToObject<string[]>());
			Assert.Equal(new[] { "der", "Hirte" }, m_host.Value("MobileReaderApi", "removeStopWords", new { words = new[] { "der", "Hirte" }, language = "de" })["words"].ToObject<string[]>());
		}

		[Fact]
		public void ForceCrashThrowsWithInnerExceptionAndLogs()
		{
			var exception = Assert.Throws<InvalidOperationException>(() => m_host.Api.HandleRequest("MobileReaderApi", "forceCrash", "{\"logMessage\":\"crash now\"}"));
			Assert.Equal("crash now", exception.Message);
			Assert.NotNull(exception.InnerException);
			Assert.Single(m_host.Log.Entries);
		}
	}
}
