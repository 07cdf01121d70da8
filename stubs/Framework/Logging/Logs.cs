// Stands in for the maker's framework logger (Stingray.UI.Logging.Logs, Level, Prefixes): per-tag levels, lines written
// to standard error.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Stingray.UI.Logging
{
	public enum Level
	{
		Verbose = 0,
		Debug = 1,
		Info = 2,
		Warning = 3,
		Error = 4,
		Critical = 5,
		None = 6,
		Off = None,
	}

	[Flags]
	public enum Prefixes
	{
		None = 0,
		Time = 1,
		Thread = 2,
		All = Time | Thread,
	}

	public static class Logs
	{
		/// <summary>Level used for a tag that was never set.</summary>
		public const Level DefaultLevel = Level.Warning;

		private static readonly ConcurrentDictionary<string, Level> levels = new ConcurrentDictionary<string, Level>();
		private static readonly ConcurrentDictionary<string, Prefixes> prefixes = new ConcurrentDictionary<string, Prefixes>();
		private static readonly object writeLock = new object();

		public static void SetLevel(Level level, string tag)
		{
			levels[tag ?? string.Empty] = level;
		}

		public static void SetVerbose(Prefixes prefix, string tag)
		{
			prefixes[tag ?? string.Empty] = prefix;
		}

		public static bool IsEnabled(Level level, string tag)
		{
			if (!levels.TryGetValue(tag ?? string.Empty, out Level min))
				min = DefaultLevel;
			return min != Level.None && level >= min;
		}

		public static void Debug(string message, string tag = "") => Write(Level.Debug, tag, message);
		public static void Debug(Func<string> message, string tag = "") => Write(Level.Debug, tag, message);
		public static void Info(string message, string tag = "") => Write(Level.Info, tag, message);
		public static void Info(Func<string> message, string tag = "") => Write(Level.Info, tag, message);
		public static void Warning(string message, string tag = "") => Write(Level.Warning, tag, message);
		public static void Warning(Func<string> message, string tag = "") => Write(Level.Warning, tag, message);
		public static void Error(string message, string tag = "") => Write(Level.Error, tag, message);
		public static void Error(Func<string> message, string tag = "") => Write(Level.Error, tag, message);
		public static void Critical(string message, string tag = "") => Write(Level.Critical, tag, message);
		public static void Critical(Func<string> message, string tag = "") => Write(Level.Critical, tag, message);

		private static void Write(Level level, string tag, Func<string> message)
		{
			if (IsEnabled(level, tag))
				Emit(level, tag, message?.Invoke());
		}

		private static void Write(Level level, string tag, string message)
		{
			if (IsEnabled(level, tag))
				Emit(level, tag, message);
		}

		private static void Emit(Level level, string tag, string message)
		{
			prefixes.TryGetValue(tag ?? string.Empty, out Prefixes prefix);
			string line = "[" + level + "] " + tag + ": " + message;
			if ((prefix & Prefixes.Thread) != 0)
				line = "#" + Thread.CurrentThread.ManagedThreadId + " " + line;
			if ((prefix & Prefixes.Time) != 0)
				line = DateTime.Now.ToString("HH:mm:ss.fff") + " " + line;
			lock (writeLock)
				Console.Error.WriteLine(line);
		}
	}
}
