namespace IxveMex.eADMIT.Editors_v3
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using IxveMex.eADMIT.Common;
	using IxveMex.eADMIT.Editors_v3.WebServices.WmDataSource;

	/// <summary>
	/// Status window for the server upgrade at logon. The caller shows it modelessly and then
	/// calls ProcessUpgrade, which asks whether to upgrade now, runs the server's upgradeServer
	/// operation while the window says so, and closes the window.
	/// </summary>
	public class frmPopUpDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblStatus;
		private WmDataSourceSessionService _dsService = null;
		private string _caption = "Upgrade Server";

		public frmPopUpDialog()
		{
			InitializeComponent();
			this.Icon = Constants.APP_ICON;
			this.Text = _caption;
		}

		private void InitializeComponent()
		{
			this.lblStatus = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblStatus
			// 
			this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Padding = new System.Windows.Forms.Padding(12);
			this.lblStatus.Text = "The server needs to be upgraded.";
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// frmPopUpDialog
			// 
			this.ClientSize = new System.Drawing.Size(360, 90);
			this.ControlBox = false;
			this.Controls.Add(this.lblStatus);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Name = "frmPopUpDialog";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The data source service of the server to upgrade.
		/// </summary>
		public WmDataSourceSessionService DSService
		{
			set { _dsService = value; }
		}

		/// <summary>
		/// The window title, also used as the title of the question and error boxes.
		/// </summary>
		public string SetCaption
		{
			set
			{
				_caption = value;
				this.Text = value;
			}
		}

		/// <summary>
		/// Asks whether to upgrade the server now and, if so, calls upgradeServer. Returns false
		/// only when the upgrade ran and failed; declining returns true and the logon goes on
		/// with the server as it is. The window is closed in every case.
		/// </summary>
		public bool ProcessUpgrade()
		{
			bool ret = true;

			DialogResult res = MessageBox.Show(this,
				"The server database must be upgraded to this release.\nUpgrade the server now?",
				_caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			if (res == DialogResult.Yes)
			{
				lblStatus.Text = "Upgrading the server, please wait...";
				lblStatus.Refresh();
				Cursor.Current = Cursors.WaitCursor;
				try
				{
					_dsService.upgradeServer();
					CDiagnostics.WriteLine("ProcessUpgrade", "Server upgraded", CDiagnostics.DiagnosticLevel.Info);
				}
				catch (Exception ex)
				{
					ret = false;
					CDiagnostics.WriteLine("ProcessUpgrade", ex.Message, CDiagnostics.DiagnosticLevel.Error);
					Cursor.Current = Cursors.Default;
					Constants.ShowExceptionError(_caption, ex);
				}
				Cursor.Current = Cursors.Default;
			}

			this.Close();
			return ret;
		}
	}
}
