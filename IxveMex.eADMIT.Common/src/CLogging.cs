/*
 * Writes leveled lines to a log file chosen by the caller and counts Error, Warning and Diagnostic
 * entries. The exception overload formats the exception and picks a level from the error key that
 * Constants extracts. It passes the result to the string overload and, unless diagnostics are off,
 * also sends it to CDiagnostics. The string overload updates the counters, then uses the entry's
 * level and the current CDiagnostics.Level to decide whether DoWrite appends the line.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;


namespace IxveMex.eADMIT.Common
{
	public class CLogging
	{
		/// <summary>
		/// These counts last for the whole process; only ResetCounts or the setters clear them.
		/// </summary>
		private static int _ErrCount;
		private static int _WarnCount;
		private static int _DiagCount;
		static CLogging()
		{
			_ErrCount = 0;
			_WarnCount = 0;
			_DiagCount = 0;
		}

		private CLogging() 
		{
		}
		#region Private Methods
		/// <summary>
		/// Opens and closes the file on each call, so it is not held open between entries. A
		/// failure is reported to CDiagnostics at Error level.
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
				CDiagnostics.WriteLine("CLogging.DoWrite", e.Message, CDiagnostics.DiagnosticLevel.Error);
			}

			sw = null;
		}
		#endregion Private Methods
		#region Properties
		public static int ErrorCount
		{
			get {return _ErrCount;}
			set {_ErrCount = value;}
		}
		public static int WarningCount
		{
			get {return _WarnCount;}
			set {_WarnCount = value;}
		}
		public static int DiagnosticCount
		{
			get {return _DiagCount;}
			set {_DiagCount = value;}
		}
		#endregion Properties
		#region Public Methods
		public static void ResetCounts()
		{
			_ErrCount = 0;
			_DiagCount = 0;
			_WarnCount = 0;
		}
		/// <summary>
		/// Exceptions to the system are written to the log file and, when diagnostics are on, to the diagnostic output.
		/// </summary>
		/// <param name="logFile"></param>
		/// <param name="objException"></param>
		public static void WriteLog(string logFile, Exception objException)
		{
			string sMessage = String.Empty;
			string sErrorMsg = Constants.StripRMIFromMessage(objException.Message.ToString().Trim());
			string sMethodName = objException.TargetSite == null ? "" : objException.TargetSite.Name.Trim();
			int index=0;
			string sInnerExMsg = "";
			if(objException.InnerException != null)
			{
				sInnerExMsg = "\nInnerException: " + objException.InnerException.Message;
			}
			// This full block, with method, inner exception, source and stack trace, is logged
			// only for ordinary errors. The classified cases below log just the stripped message.
			sMessage = sMessage = " Method: " + sMethodName + "\n" 
				+ "   Error:  " + Constants.StripRMIFromMessage(objException.Message.ToString().Trim()) + sInnerExMsg + "\n"
				+ "   Source:      " + (objException.Source == null ? "" : objException.Source.Trim()) + "\n"
				+ "   Stack Trace: " + (objException.StackTrace == null ? "" : objException.StackTrace.Trim()) + "\n";

			string sErrorKey = Constants.GetMessageErrorKey(objException.Message.ToString().Trim());
			// A key recognized by any of these checks is logged as a Warning. Otherwise a message
			// that mentions the AXIS engine is logged as Diagnostic, and any other message as
			// Error.
			if(Constants.MessageIsSystemDefined(sErrorKey) ||
				Constants.MessageNoReporDefinitions(sErrorKey) ||
				Constants.MessageIsDuplicateObject(sErrorKey) ||
				Constants.MessageLDAPValidations(sErrorKey))
			{
				WriteLog(logFile, sErrorMsg, CDiagnostics.DiagnosticLevel.Warning);
			}
			else
			{
				index = sErrorMsg.IndexOf("AXIS engine");
				if (index == -1)
			 	{
			 		WriteLog(logFile, sMessage, CDiagnostics.DiagnosticLevel.Error); 
				}
				else
				{
					WriteLog(logFile, sErrorMsg, CDiagnostics.DiagnosticLevel.Diagnostic); 
				}

			}

			// Passing the current Level as the message level always passes the check in
			// CDiagnostics, because the Level getter also sets the cached value to the same
			// number.
			if(CDiagnostics.Level != CDiagnostics.DiagnosticLevel.None)
			{
				CDiagnostics.WriteLine(sMethodName, sMessage, CDiagnostics.Level);
			}
		}

		/// <summary>
		/// This open the log file (or sets it up) and appends the message to it.
		/// </summary>
		/// <param name="LogFile">Log file location</param>
		/// <param name="Msg">Message to write (Header, Cancelled Error)</param>
		/// <param name="DiagLevel">Level to display this message at.</param>
		public static void WriteLog(string LogFile, string Msg, CDiagnostics.DiagnosticLevel DiagLevel)
		{
			char FillChar = Convert.ToChar("-");
			int FillCount = 13;
			string level = DiagLevel.ToString();
			string DiagMsg = string.Empty;

			// Entries are counted before the level check, so an entry that is never written still
			// counts.
			switch(DiagLevel)
			{
				case CDiagnostics.DiagnosticLevel.Diagnostic:
					_DiagCount += 1;
					break;

				case CDiagnostics.DiagnosticLevel.Warning:
					_WarnCount += 1;
					break;

				case CDiagnostics.DiagnosticLevel.Error:
					_ErrCount += 1;
					break;
			}

			switch(DiagLevel)
			{
				case CDiagnostics.DiagnosticLevel.Header:
				case CDiagnostics.DiagnosticLevel.Error:
					// Always write these levels
					DiagMsg = string.Format("{0}: - {1}", level.Trim().PadRight(FillCount, FillChar), Msg);
					DoWrite(LogFile, DiagMsg);
					break;
				default:
				
					//Only log if the current diagnostic level allows it
					switch(CDiagnostics.Level)
					{
						case CDiagnostics.DiagnosticLevel.Diagnostic:
							try
							{
								DiagMsg = string.Format("{0}: - {1}", level.PadRight(FillCount, FillChar), Msg);
								DoWrite(LogFile, DiagMsg);
							}
							catch(Exception e)
							{
								CDiagnostics.WriteLine("CLogging.WriteLog", e.Message,CDiagnostics.DiagnosticLevel.Error);
							}
							break;
					
						case CDiagnostics.DiagnosticLevel.Warning:
							if(DiagLevel == CDiagnostics.DiagnosticLevel.Warning)
							{
								DiagMsg = string.Format("{0}: - {1}", level.Trim().PadRight(FillCount, FillChar), Msg);
								DoWrite(LogFile, DiagMsg);
							}
							break;
					}
					break;
			}
		}
		#endregion Public Methods
	}
}
