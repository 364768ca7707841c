/*
 * Sends diagnostic text to System.Diagnostics.Trace, filtered by a level stored in CPreferences
 * and cached in a static field. The static constructor reads that level, starts with no output and
 * builds a log path under the startup folder. Setting Output rebuilds the Trace listener list, so
 * messages go to the console window, the log file, both or neither. The public WriteLine overloads
 * add the method name, pass the message through Constants and hand it to the private WriteLine,
 * which applies the cached level.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace IxveMex.eADMIT.Common
{
	public class CDiagnostics
	{
		#region Enums
    /// <summary>
    /// Only the first six names get distinct values, None 0 through Cancelled 5. Every later name
    /// is an alias of one of them, so the &lt;= test in WriteLine ranks Error lowest and Cancelled
    /// highest.
    /// </summary>
    public enum DiagnosticLevel
		{
			None
			, Error
			, Warning
			, Diagnostic
			, Header
			, Cancelled
			// names used by the callers, mapped by meaning
			, ERROR = Error
			, Critical = Error
			, Warn = Warning
			, Important = Warning
			, Notice = Diagnostic
			, Info = Diagnostic
			, INFO = Diagnostic
			, Information = Diagnostic
			, Informational = Diagnostic
			, Normal = Diagnostic
			, Basic = Diagnostic
			, Low = Diagnostic
			, Details = Diagnostic
			, Verbose = Diagnostic
			, VERBOSE = Diagnostic
			, Debug = Diagnostic
			, Instrument = Diagnostic
		}
		public enum DiagnosticOutput
		{
			None
			, Console
			, File
			, Both
		}
		#endregion
		/// <summary>
		/// Cached copy of the level that WriteLine filters on; it changes only when the Level
		/// getter runs.
		/// </summary>
		private static DiagnosticLevel	_level;
		private static DiagnosticOutput	_output;
		private static string			_logfile;

		/// <summary>
		/// Reading Level here also loads _level. The Logs\Diagnostics folder is created if it is
		/// missing, so a later open only has to create the file.
		/// </summary>
		static CDiagnostics()
		{
      _level = Level;
			_output = DiagnosticOutput.None;

			// Set the log file location
			string path = Application.StartupPath;								
			path = System.IO.Path.Combine(path, "Logs");
			path = System.IO.Path.Combine(path, "Diagnostics");
			DirectoryInfo di = new DirectoryInfo(path);
			if (!di.Exists) di.Create();
			path = System.IO.Path.Combine(path, "Diagnostics.log");
			_logfile = path; 
			di = null;
		}
		private CDiagnostics()
		{
		}
		#region Properties
		public static string Logfile
		{
			get {return _logfile;}
			set {_logfile = value;}
		}
    /// <summary>
    /// The getter re-reads preferences and updates _level on every call. The setter writes only to
    /// preferences, so _level keeps its old value until the getter is read again.
    /// </summary>
    public static DiagnosticLevel Level
    {
      get
      {
        _level = (DiagnosticLevel) (Convert.ToInt32(CPreferences.DiagnosticLevel));
        return _level;
      }
      set
      {
        CPreferences.DiagnosticLevel = Convert.ToInt32(value);
      }
    }
			
		public static DiagnosticOutput Output
		{
			get {return _output;}
			set
			{
				_output = value;
				Trace.Flush();

				//Remove all listeners except for the default.  We will add them back as needed
				TraceListener[] listeners = new TraceListener[Trace.Listeners.Count];
				Trace.Listeners.CopyTo(listeners, 0);
				foreach(TraceListener TL in listeners)
				{
					// The listener named Default is kept. A removed text listener that writes to
					// the console writer is not closed, so that writer still works if Console or
					// Both is chosen again; other text listeners, such as the file listener, are
					// closed and release their stream.
					if (TL.Name != "Default")
					{
						Trace.Listeners.Remove(TL);
						TextWriterTraceListener removed = TL as TextWriterTraceListener;
						if (removed != null && removed.Writer != WinConsole.Out)
						{
							removed.Close();
						}
					}
				}
				WinConsole.Visible = false;   // Turn off the console

				//Set the new diagnostic output
				if(_output == DiagnosticOutput.Console || _output == DiagnosticOutput.Both)
				{
					TextWriterTraceListener twtl = new TextWriterTraceListener(WinConsole.Out);
					Trace.Listeners.Add(twtl);
					WinConsole.Visible = true;
					WinConsole.Clear();
					WinConsole.Color = System.ConsoleColor.Yellow;
					WinConsole.WriteLine("WARNING....");
					WinConsole.WriteLine("Diagnostic output console.  Closing this window will terminate the application.");
					WinConsole.WriteLine("To close this window change the diagnostic output via the options menu.");
					WinConsole.Color = System.ConsoleColor.Green;
				}
				if(_output == DiagnosticOutput.File || _output == DiagnosticOutput.Both)
				{
					try
					{
						// OpenWrite creates the file if needed and writes from its start without
						// truncating. If the open fails, the error goes to whatever listeners
						// remain.
						FileInfo fi = new System.IO.FileInfo(_logfile);
						Stream str = fi.OpenWrite();
						TextWriterTraceListener twtl = new TextWriterTraceListener(str);
						Trace.Listeners.Add(twtl);
					}
					catch(Exception e)
					{
						Trace.WriteLine(string.Format("CDiagnostics.DiagnosticOutput error: {0}", e.Message));
					}
				}
			}
		}
		#endregion Properties
		#region Methods
		/// <summary>
		/// WriteLine()
		/// </summary>
		private static void WriteLine(string message, DiagnosticLevel level)
		{
			// Example: with _level Warning (2), Error (1) and Warning messages are traced and a
			// Diagnostic (3) message is dropped; with None nothing passes.
			if (level <= _level && _level != DiagnosticLevel.None)
			{
				Trace.WriteLine(message);
			}
		}
		#endregion Methods
		#region Private Methods
		/// <summary>
		/// Appends one line and creates the file if it is absent. A failure goes to the public
		/// WriteLine at Error level instead of being thrown.
		/// </summary>
		private static void DoWrite(string FileName, string Message)
		{
			StreamWriter sw = null;

			try
			{
				using (sw = new StreamWriter(FileName, true))
				{
					sw.WriteLine(Message);
					sw.Flush();
					sw.Close();
				}
			}
			catch (Exception e)
			{
				WriteLine("CLogging.DoWrite", e.Message, DiagnosticLevel.Error);
			}

			sw = null;
		}
		#endregion Private Methods
		#region Public Methods
		/// <summary>
		/// WriteLine()
		/// </summary>
		public static void WriteLine(string methodName, string message, DiagnosticLevel level)
		{
			string s;
			
			s = string.Format("{0}: {1}",methodName,Constants.GetMessageFromLocalizedError(message));
			CDiagnostics.WriteLine(s, level);
			
		}

		/// <summary>
		/// WriteLine() at the Error level
		/// </summary>
		public static void WriteLine(string methodName, string message)
		{
			// Error is the lowest rank, so these calls pass under any level except None.
			WriteLine(methodName, message, DiagnosticLevel.Error);
		}

		#endregion Public Methods
	}
}
