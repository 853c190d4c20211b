/*
 * Checks that an enum value the DTO does not define, FORTNIGHT, survives a Facility JSON round
 * trip, while the unknown "extra" property is dropped.
 */
using Facility.Core;
using Torbevex.PrayersApi.v1;
using Xunit;

namespace Shared.Api.Tests
{
	public sealed class JsonTests
	{
		[Fact]
		public void EnumStructKeepsAnUnknownValue()
		{
			var limiter = ServiceJsonUtility.FromJson<PrayerFrequencyLimiterDto>("{\"kind\":\"FORTNIGHT\",\"extra\":1}");
			Assert.False(limiter.Kind.Value.IsDefined());
			Assert.Equal("{\"kind\":\"FORTNIGHT\"}", ServiceJsonUtility.ToJson(limiter));
		}
	}
}
