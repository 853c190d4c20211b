/*
 * Filters by a minimum level, then folds the format arguments and any exception into one string
 * before passing it to the subclass's two-argument WriteCore.
 */
using System;
using Libronix.Utility.Logging;

namespace Shared.Api
{
	public abstract class SimpleLoggerImpl : LoggerImpl
	{
		public string Name { get; }

		protected SimpleLoggerImpl(string name, LogLevel level)
		{
			Name = name;
			m_level = level;
		}

		protected sealed override bool IsLevelEnabledCore(LogLevel level)
		{
			return level >= m_level;
		}

		protected sealed override void WriteCore(LogLevel level, Exception exception, string message, object[] args)
		{
			// With no args the message is left unformatted, so literal braces in it survive.
			if (args != null && args.Length != 0)
				message = string.Format(message, args);

			if (exception != null)
				message = message + Environment.NewLine + exception;

			WriteCore(level, message);
		}

		protected abstract void WriteCore(LogLevel level, string message);

		private readonly LogLevel m_level;
	}
}
