// Stand-in for the Facility.Core JSON rules: lowerCamel names, nulls omitted, unknown properties ignored.
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Facility.Core
{
	public static class ServiceJsonUtility
	{
		public static T FromJson<T>(string json) => JsonConvert.DeserializeObject<T>(json, Settings);

		public static string ToJson(object value) => JsonConvert.SerializeObject(ToWire(value), Settings);

		public static JsonSerializer CreateSerializer() => JsonSerializer.Create(Settings);

		// A result goes on the wire as {"value":...} or {"error":...}.
		private static object ToWire(object value) =>
			value is ServiceResult result ? (result.Error != null ? new { error = result.Error } : new { value = result.GetType().GetProperty("Value").GetValue(result) }) : value;

		public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
		{
			ContractResolver = new CamelCasePropertyNamesContractResolver(),
			NullValueHandling = NullValueHandling.Ignore,
			MissingMemberHandling = MissingMemberHandling.Ignore,
			DateParseHandling = DateParseHandling.None,
		};
	}

	public abstract class ServiceEnumJsonConverter<T> : JsonConverter where T : struct
	{
		protected abstract T CreateCore(string value);

		public override bool CanConvert(Type objectType) => objectType == typeof(T) || objectType == typeof(T?);

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			if (reader.TokenType == JsonToken.Null)
				return null;
			return CreateCore(Convert.ToString(reader.Value, System.Globalization.CultureInfo.InvariantCulture));
		}

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) => writer.WriteValue(value.ToString());
	}
}
