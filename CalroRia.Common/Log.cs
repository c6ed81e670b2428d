/*
 * Writes messages at error, warning or information level to a shared TraceSource, each prefixed
 * with a UTC timestamp and the calling type and method.
 */
using System;
using System.Diagnostics;

namespace CalroRia.Common
{
	// a place to put common functions and data that are available to all parts of the app
	public static class Log
	{
		public static void AddListeners(string LogPath)
		{
			// LogPath is joined to error.log with no separator added, so it must end in one; the
			// filter passes only error and more severe events to this listener.
			mySource.Listeners.Add(new TextWriterTraceListener(LogPath + "error.log", "errorListener"));
			mySource.Listeners["errorListener"].Filter = new EventTypeFilter(SourceLevels.Error);
		}

		public static void Error(string _message)
		{
			mySource.TraceEvent(TraceEventType.Error, 0, Format(_message));
		}

		public static void Warning(string _message)
		{
			mySource.TraceEvent(TraceEventType.Warning, 0, Format(_message));
		}

		public static void Information(string _message)
		{
			mySource.TraceEvent(TraceEventType.Information, 0, Format(_message));
		}

		// private members

		private static string Format(string _message)
		{
			string s = "";
			try
			{
				StackTrace stackTrace = new StackTrace();
				StackFrame[] stackFrames = stackTrace.GetFrames();
				// Frame 0 is Format and frame 1 the public level method, so frame 2 is the code
				// that logged.
				StackFrame callingFrame = stackFrames[2];
				DateTime d = DateTime.UtcNow;
				s = d.ToString("yyyyMMddHHmmss.fff") + " : ";
				s += callingFrame.GetMethod().DeclaringType.Name + " : " + callingFrame.GetMethod().ToString() + " : ";
				s += _message;
			}
			catch (Exception)
			{
				s = _message;
			}
			return s;
		}

		// my objects

		private static TraceSource mySource = new TraceSource("CalroRia");
	}
}
