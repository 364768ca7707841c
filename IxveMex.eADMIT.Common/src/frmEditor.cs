using System;
using System.Windows.Forms;

namespace IxveMex.eADMIT.Common
{
	/// <summary>
	/// Base of the editor forms that the main window hosts; an editor reports its status text
	/// to the main window through the StatusMessage event.
	/// </summary>
	public class frmEditor : Form
	{
		public delegate void StatusMessageHandler(object sender, CStatusMessageArgs e);

		public event StatusMessageHandler StatusMessage;

		public frmEditor()
		{
		}

		/// <summary>
		/// Passes the message to the StatusMessage listeners, if any.
		/// </summary>
		protected void RaiseStatusMessage(CStatusMessageArgs e)
		{
			if (StatusMessage != null)
			{
				StatusMessage(this, e);
			}
		}
	}
}
