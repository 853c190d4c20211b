/*
 * Wraps the example host for the tests. TestHost builds a RecordingLogger at the chosen level,
 * hands it to ExampleHost.Create, sends each request to HandleRequest as JSON text and parses the
 * JSON answer back into a JObject. RecordingLogger stores each (level, message) pair its base
 * passes to WriteCore, so a test can assert on what the host logged.
 */
using System;
using System.Collections.Generic;
using Example;
using Libronix.Utility.Logging;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Shared.Api;

namespace Shared.Api.Tests
{
	/// <summary>The example host's API, with its log entries kept for the tests to read.</summary>
	public sealed class TestHost
	{
		public TestHost(LogLevel level = LogLevel.Info)
		{
			Log = new RecordingLogger(level);
			Api = ExampleHost.Create(Log);
		}

		public SharedXamarinApi Api { get; }

		public RecordingLogger Log { get; }

		public JObject Call(string api, string method, object request)
		{
			// A string request is sent as it is, so a test can pass hand-written or malformed
			// JSON. Any other object is serialized by its property names, so new { documentId =
			// "x" } becomes {"documentId":"x"}.
			var response = Api.HandleRequest(api, method, request as string ?? JObject.FromObject(request).ToString());
			// DateParseHandling.None keeps a date string such as "2026-02-01T07:45:00Z" as its
			// exact text. Json.NET's default would read it as a DateTime, and reading it back as a
			// string would give it a different format.
			using var reader = new JsonTextReader(new StringReader(response)) { DateParseHandling = DateParseHandling.None };
			return JObject.Load(reader);
		}

		public JToken Value(string api, string method, object request)
		{
			var response = Call(api, method, request);
			// The whole response is the failure message, so an answer that carries "error" instead
			// of "value" shows up in the test output.
			Xunit.Assert.True(response["value"] != null, response.ToString());
			return response["value"];
		}
	}

	public sealed class RecordingLogger : SimpleLoggerImpl
	{
		public RecordingLogger(LogLevel level)
			: base("test", level)
		{
		}

		public List<(LogLevel Level, string Message)> Entries { get; } = new List<(LogLevel, string)>();

		protected override void WriteCore(LogLevel level, string message)
		{
			// List<T> is not safe for concurrent writes, so additions are made one at a time under
			// a lock on the list.
			lock (Entries)
				Entries.Add((level, message));
		}
	}
}
