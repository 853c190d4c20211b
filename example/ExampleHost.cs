using System;
using System.IO;
using Libronix.DigitalLibrary.Documents;
using Libronix.Utility.Logging;
using Logos.DocumentSharing.Client;
using Logos.SermonWriterApi.Client;
using Shared.Api;

namespace Example
{
	/// <summary>
	/// Does what the native app does before its first request: registers its logger, creates the
	/// document store and the two service clients, hands in its own implementations of the app
	/// interfaces, and builds the API router.
	/// </summary>
	public static class ExampleHost
	{
		public static SharedXamarinApi Create(LoggerImpl logger)
		{
			LogManager.SetLoggerImpl(logger);
			var dataDirectory = Path.Combine(AppContext.BaseDirectory, "data");
			var native = new ExampleXamarinApiNative();
			native.Initialize(dataDirectory, UserId, dataDirectory);
			MobileReaderAppApi.Shared.Initialize(
				new DocumentManager(UserId),
				new DocumentSharingClient(Path.Combine(dataDirectory, "readingplans.json")),
				new ExampleReferenceMapper(),
				new ExampleLibraryCatalog(),
				new SermonWriterClient(Path.Combine(dataDirectory, "sermonwriter.json")));
			return new SharedXamarinApi(native);
		}

		public const string UserId = "1001";
	}

	/// <summary>The app's logger: every entry at or above the minimum level goes to standard error.</summary>
	public sealed class ConsoleLogger : SimpleLoggerImpl
	{
		public ConsoleLogger(LogLevel level)
			: base("console", level)
		{
		}

		protected override void WriteCore(LogLevel level, string message) => Console.Error.WriteLine($"[{level}] {message}");
	}
}
