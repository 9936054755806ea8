// Stands in for the engine's UnityEngine.Debug: the log goes to standard output; debug lines draw nothing.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		static void write(string level, object message)
		{
			Console.Out.WriteLine(level == null ? Convert.ToString(message) : level + ": " + message);
		}

		public static void Log(object message) { write(null, message); }
		/// <summary>
		/// Drops the context object, as the other context overloads do. Unity keeps it to link the
		/// log entry to that object.
		/// </summary>
		public static void Log(object message, Object context) { write(null, message); }
		public static void LogWarning(object message) { write("Warning", message); }
		public static void LogWarning(object message, Object context) { write("Warning", message); }
		public static void LogError(object message) { write("Error", message); }
		public static void LogError(object message, Object context) { write("Error", message); }
		public static void LogFormat(string format, params object[] args) { write(null, string.Format(format, args)); }
		public static void LogWarningFormat(string format, params object[] args) { write("Warning", string.Format(format, args)); }
		public static void LogErrorFormat(string format, params object[] args) { write("Error", string.Format(format, args)); }
		public static void LogException(Exception exception) { write("Exception", exception); }
		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawRay(Vector3 start, Vector3 dir) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}
}
