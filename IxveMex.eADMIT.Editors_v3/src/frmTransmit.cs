/*
 * Exports the server's definitions to a file or runs the import wizard, depending on the
 * TransmitType passed to the constructor. In export mode the form builds a timestamped log file
 * name in the export log folder and calls CTransmitData.StartExport with that log and the target
 * file. It reports the result in the status bar and offers to open the exported file. In import
 * mode it only opens wizImport as a modal dialog. The Open logs and Delete logs buttons act on the
 * log folder that matches the mode.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using IxveMex.eADMIT.Common;

namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// Import and export editor. Export writes the server's definitions to a file through
	/// CTransmitData; import runs wizImport, which picks the file and its sections.
	/// </summary>
	public class frmTransmit : frmEditor
	{
		private CEServer _eServer;
		/// <summary>
		/// Fixed for the life of the form: only EXPORT counts as export, and any other value makes
		/// the form behave as an import.
		/// </summary>
		private Constants.TransmitType _type;
		private string _className;
		private GroupBox grpTransmit;
		private Label lblFile;
		private TextBox txtFile;
		private Button btnBrowse;
		private Button btnTransmit;
		private Button btnOpenLogs;
		private Button btnDeleteLogs;
		private ToolTip toolTip;

		public frmTransmit(CEServer server, Constants.TransmitType type)
		{
			_eServer = server;
			_type = type;
			_className = this.GetType().Name;
			// The setters create the folders; the export folder is the one chosen in Options.
			TransmitBase.ExportLogPath = TransmitBase.ExportLogPath;
			TransmitBase.ImportLogPath = TransmitBase.ImportLogPath;
			// This must run before InitializeComponent, which builds the default export file name
			// from ExportDataPath.
			TransmitBase.ExportDataPath = CPreferences.DefaultExportFolder;
			InitializeComponent();
			this.Icon = Constants.APP_ICON;
		}

		private bool IsExport
		{
			get { return _type == Constants.TransmitType.EXPORT; }
		}

		private string LogPath
		{
			get { return IsExport ? TransmitBase.ExportLogPath : TransmitBase.ImportLogPath; }
		}

		/// <summary>
		/// The default file name gets a yyyyMMdd_HHmmss stamp, so each newly opened form suggests a
		/// different file, to the second.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpTransmit = new GroupBox();
			this.lblFile = new Label();
			this.txtFile = new TextBox();
			this.btnBrowse = new Button();
			this.btnTransmit = new Button();
			this.btnOpenLogs = new Button();
			this.btnDeleteLogs = new Button();
			this.toolTip = new ToolTip();

			this.grpTransmit.Text = Messages.GetString(_className, Messages.FRMTRANSMIT_TRANSMITGROUPBOXTEXT);
			this.grpTransmit.Location = new Point(8, 8);
			this.grpTransmit.Size = new Size(520, 110);
			this.grpTransmit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.lblFile.Text = "File:";
			this.lblFile.Location = new Point(12, 28);
			this.lblFile.Size = new Size(40, 20);
			this.txtFile.Location = new Point(56, 26);
			this.txtFile.Size = new Size(370, 20);
			this.txtFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtFile.Text = Path.Combine(TransmitBase.ExportDataPath, "Export_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xml");
			this.btnBrowse.Text = "&Browse...";
			this.btnBrowse.Location = new Point(432, 24);
			this.btnBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnBrowse.Click += new EventHandler(btnBrowse_Click);
			this.btnTransmit.Text = IsExport ? "&Export" : "&Import...";
			this.btnTransmit.Location = new Point(56, 64);
			this.btnTransmit.Click += new EventHandler(btnTransmit_Click);
			this.toolTip.SetToolTip(this.btnTransmit, Messages.GetString(_className, Messages.FRMTRANSMIT_TRANSMITTOOLTIPTEXT));
			this.btnOpenLogs.Text = "&Open logs";
			this.btnOpenLogs.Location = new Point(140, 64);
			this.btnOpenLogs.Click += new EventHandler(btnOpenLogs_Click);
			this.btnDeleteLogs.Text = "&Delete logs";
			this.btnDeleteLogs.Location = new Point(224, 64);
			this.btnDeleteLogs.Click += new EventHandler(btnDeleteLogs_Click);
			// An import picks its file inside wizImport.
			this.lblFile.Visible = this.txtFile.Visible = this.btnBrowse.Visible = IsExport;
			this.grpTransmit.Controls.AddRange(new Control[] { lblFile, txtFile, btnBrowse, btnTransmit, btnOpenLogs, btnDeleteLogs });

			this.Text = IsExport ? "Export" : "Import";
			this.ClientSize = new Size(540, 130);
			this.Controls.Add(this.grpTransmit);
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			// The dialog starts from the current text, and the text changes only when the user
			// confirms with OK.
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
			dlg.FileName = txtFile.Text;
			if (dlg.ShowDialog(this) == DialogResult.OK)
				txtFile.Text = dlg.FileName;
		}

		private void btnTransmit_Click(object sender, EventArgs e)
		{
			if (IsExport)
				Export();
			else
				new wizImport(_eServer).ShowDialog(this);
		}

		private void Export()
		{
			// A blank name stops the export before any log file name is built or any server call
			// is made.
			string file = txtFile.Text.Trim();
			if (file.Length == 0)
			{
				RaiseStatusMessage(new CStatusMessageArgs("Enter the export file name", CStatusMessageArgs.AlertLevels.Warning));
				return;
			}
			// The date and time parts are joined with no separator, giving ExportLog_ followed by
			// a 14-digit stamp.
			string logFile = Path.Combine(LogPath, "ExportLog_" + DateTime.Now.ToString("yyyyMMdd") + DateTime.Now.ToString("HHmmss") + ".log");
			CTransmitData data = new CTransmitData(_eServer);
			// If StartExport returns false, the user is pointed to the log; the offer to open the
			// file comes only after a successful export.
			if (!data.StartExport(logFile, file))
			{
				RaiseStatusMessage(new CStatusMessageArgs("Export did not complete; see " + logFile, CStatusMessageArgs.AlertLevels.Error));
				return;
			}
			RaiseStatusMessage(new CStatusMessageArgs("Exported to " + file, CStatusMessageArgs.AlertLevels.Normal));
			if (MessageBox.Show(this, string.Format(Messages.GetString(_className, Messages.FRMTRANSMIT_OPENEXPORTFILE_MSG), file),
				Messages.GetString(_className, Messages.FRMTRANSMIT_OPENEXPORTFILE_TITLE), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				Open(file);
		}

		private void btnOpenLogs_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(this, string.Format(Messages.GetString(_className, Messages.FRMTRANSMIT_OPENLOGS_MSG), LogPath),
				Messages.GetString(_className, Messages.FRMTRANSMIT_OPENLOGS_TITLE), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				Open(LogPath);
		}

		private void btnDeleteLogs_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(this, string.Format(Messages.GetString(_className, Messages.FRMTRANSMIT_DELETELOGS_MSG), LogPath),
				Messages.GetString(_className, Messages.FRMTRANSMIT_DELETELOGS_TITLE), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			int count = 0;
			// Directory.GetFiles with a pattern looks only at the folder's top level, so only .log
			// files directly in the log folder are deleted and counted.
			foreach (string log in Directory.GetFiles(LogPath, "*.log"))
			{
				File.Delete(log);
				count++;
			}
			RaiseStatusMessage(new CStatusMessageArgs(count + " log files deleted", CStatusMessageArgs.AlertLevels.Normal));
		}

		private void Open(string path)
		{
			try
			{
				// Process.Start with a file or folder path opens it in its associated program. A
				// failure is shown in the status bar instead of a dialog.
				Process.Start(path);
			}
			catch (Exception exc)
			{
				RaiseStatusMessage(new CStatusMessageArgs(exc.Message, CStatusMessageArgs.AlertLevels.Error));
			}
		}
	}
}
