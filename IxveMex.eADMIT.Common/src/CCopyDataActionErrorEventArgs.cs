/*
 * Carries the module, title and message of a copy, paste or delete failure to CopyDataActionError
 * handlers; module and title are fixed at construction, while the message can still be replaced.
 */
using System;

namespace IxveMex.eADMIT.Common
{
	/// <summary>
	/// Summary description for CCopyDataActionErrorEventArgs.
	/// </summary>
	public class CCopyDataActionErrorEventArgs : EventArgs
	{
		private string _errMsg = null;
		private string _module = null;
		private string _title = null;

		public CCopyDataActionErrorEventArgs(string Module, string Title, string ErrMsg)
		{
			_module = Module;
			_errMsg= ErrMsg;
			_title = Title;
		}
		public string Message
		{
			get { return _errMsg;}
			set { _errMsg=value;}
		}
		public string Module
		{
			get { return _module;}
		}
		public string Title
		{
			get { return _title;}
		}
	}
}
