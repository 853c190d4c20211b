// Stand-in for Libronix.Utility.Json: JToken conversion with the service JSON rules.
using Facility.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Libronix.Utility.Json
{
	public sealed class JsonInputSettings
	{
		public bool IgnoresExtraProperties { get; set; }
	}

	public static class JsonUtility
	{
		public static T FromJToken<T>(this JToken token, JsonInputSettings settings)
		{
			if (token == null)
				return default;
			var serializer = ServiceJsonUtility.CreateSerializer();
			serializer.MissingMemberHandling = settings?.IgnoresExtraProperties == false ? MissingMemberHandling.Error : MissingMemberHandling.Ignore;
			return token.ToObject<T>(serializer);
		}

		public static JToken ToJToken(this object value) => value == null ? null : JToken.FromObject(value, ServiceJsonUtility.CreateSerializer());
	}
}
