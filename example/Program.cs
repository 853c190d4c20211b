using System;
using Libronix.Utility.Logging;

namespace Example
{
	/// <summary>
	/// Reads one request a line, "&lt;api&gt; &lt;method&gt; &lt;json&gt;", and prints each response on one
	/// line, or "error: &lt;ExceptionType&gt;: &lt;message&gt;" when the call throws.
	/// </summary>
	public static class Program
	{
		public static void Main()
		{
			var api = ExampleHost.Create(new ConsoleLogger(LogLevel.Info));
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				if (line.Trim().Length == 0)
					continue;
				var parts = line.Trim().Split(new[] { ' ' }, 3);
				try
				{
					Console.WriteLine(api.HandleRequest(parts[0], parts.Length > 1 ? parts[1] : "", parts.Length > 2 ? parts[2] : null));
				}
				catch (Exception exception)
				{
					Console.WriteLine($"error: {exception.GetType().Name}: {exception.Message}");
				}
			}
		}
	}
}
