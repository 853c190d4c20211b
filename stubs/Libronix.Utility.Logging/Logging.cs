// Stand-in for Libronix.Utility.Logging: named loggers that write through the one implementation the host registers.
using System;

namespace Libronix.Utility.Logging
{
	public enum LogLevel
	{
		Debug,
		Info,
		Warning,
		Error,
	}

	public abstract class LoggerImpl
	{
		public bool IsLevelEnabled(LogLevel level) => IsLevelEnabledCore(level);

		public void Write(LogLevel level, Exception exception, string message, object[] args) => WriteCore(level, exception, message, args);

		protected abstract bool IsLevelEnabledCore(LogLevel level);

		protected abstract void WriteCore(LogLevel level, Exception exception, string message, object[] args);
	}

	public static class LogManager
	{
		public static Logger GetLogger(string name) => new Logger(name);

		/// <summary>
		/// Registers the implementation every logger writes through; until then nothing is written.
		/// </summary>
		public static void SetLoggerImpl(LoggerImpl impl) => Impl = impl;

		internal static LoggerImpl Impl { get; private set; }
	}

	public sealed class Logger
	{
		internal Logger(string name) => Name = name;

		public string Name { get; }

		public void Info(string message, params object[] args) => Write(LogLevel.Info, null, message, args);

		public void Warn(Exception exception, string message, params object[] args) => Write(LogLevel.Warning, exception, message, args);

		public void Error(Exception exception, string message, params object[] args) => Write(LogLevel.Error, exception, message, args);

		private void Write(LogLevel level, Exception exception, string message, object[] args)
		{
			var impl = LogManager.Impl;
			try
			{
				if (impl != null && impl.IsLevelEnabled(level))
					impl.Write(level, exception, Name + ": " + message, args);
			}
			catch (Exception)
			{
				// Logging never throws into the caller.
			}
		}
	}
}
