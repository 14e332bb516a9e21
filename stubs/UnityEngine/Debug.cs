// Stand-in for UnityEngine (Unity's engine API): log output, written to the console. Written from the callers.
using System;

namespace UnityEngine
{
	public enum LogType
	{
		Error = 0,
		Assert = 1,
		Warning = 2,
		Log = 3,
		Exception = 4
	}

	public static class Debug
	{
		static readonly object sync = new object();

		// A release player.
		public static bool isDebugBuild { get { return false; } }

		/// <summary>
		/// Output goes to this process's standard output and error streams with a text prefix,
		/// whereas Unity sends it to its Console and player log.
		/// </summary>
		internal static void Write(LogType type, string text)
		{
			lock (sync)
			{
				switch (type)
				{
					case LogType.Log: Console.Out.WriteLine(text); break;
					case LogType.Warning: Console.Error.WriteLine("Warning: " + text); break;
					case LogType.Exception: Console.Error.WriteLine("Exception: " + text); break;
					default: Console.Error.WriteLine("Error: " + text); break;
				}
			}
		}

		static string Text(object message) { return message == null ? "Null" : message.ToString(); }

		public static void Log(object message) { Write(LogType.Log, Text(message)); }
		public static void LogWarning(object message) { Write(LogType.Warning, Text(message)); }
		public static void LogError(object message) { Write(LogType.Error, Text(message)); }
		public static void LogException(Exception exception) { Write(LogType.Exception, exception == null ? "Null" : exception.ToString()); }
	}
}
