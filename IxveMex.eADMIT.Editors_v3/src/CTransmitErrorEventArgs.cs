using System;

namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// Error raised by CSecurity while it loads or saves the security sections of an import or
	/// export file. The handler logs it and the transfer carries on with the next item.
	/// </summary>
	public class CTransmitErrorEventArgs : EventArgs
	{
		private Exception _errorException;
		private string _module;

		/// <param name="ErrorException">The exception the server call or the XML handling threw</param>
		/// <param name="Module">The method that was running, written as the log entry's method</param>
		public CTransmitErrorEventArgs(Exception ErrorException, string Module)
		{
			_errorException = ErrorException;
			_module = Module;
		}

		public Exception ErrorException
		{
			get { return _errorException; }
		}

		public string Module
		{
			get { return _module; }
		}
	}
}
