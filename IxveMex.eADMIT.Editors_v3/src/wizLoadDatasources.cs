/*
 * Wizard dialog that reads datasource records from a comma-delimited file into a checked list,
 * then creates each checked one through the server object and registers it with the enterprise
 * server. The first page takes a file path, typed or picked. Picking a file, or entering the
 * second page with an unloaded path, parses the file into list rows whose Tag holds a CDatasource.
 * Pressing Run validates, then runs LoadDatasourceToDBII on a thread pool thread while a modal
 * progress window is shown; the worker updates each row's icon and error cell through RunOnUI and
 * sets _bHadErrors on failure. After the window closes, OnFinishClick uses the dialog result and
 * _bHadErrors to finish, report a cancel, or send the user back to reload the file. Each run
 * writes a time-stamped log under Logs\DSLoad, which the View Logs button and menu let the user
 * open.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;

using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Forms;

using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v3.WebServices.WmDataSource;

namespace IxveMex.eADMIT.Editors_v3
{
    /// <summary>
    /// Wizard that loads datasources from a comma delimited file.
    /// </summary>
    public class wizLoadDatasources : WizardDialog
    {

        #region UI Widgets
        /// <summary>
        /// Page indices into wizardControl.WizardPages, fixed by the order the pages are added in
        /// InitializeComponent; assigning SelectedIndex = 0 elsewhere returns to the file page.
        /// </summary>
        private const int wpgFileInfo = 0;
        private const int wpgDS = 1;
        /// <summary>
        /// Indices into imageList1 for row status icons; the literals 0, 1 and 2 used when adding
        /// rows, saving and unchecking match these values, so changing one means changing those
        /// literals too.
        /// </summary>
        private const int imgDefault = 0;
        private const int imgSuccessful = 1;
        private const int imgUnsuccessful = 2;

        private WizardPage wpFileInfo;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Button btnFolder;
        private System.Windows.Forms.Label label1;
        private WizardPage wpDS;
        private System.Windows.Forms.ListView lvDS;
        private System.Windows.Forms.ColumnHeader colDSName;
        private System.Windows.Forms.ColumnHeader colDescription;
        private System.Windows.Forms.ColumnHeader colDSHostName;
        private System.Windows.Forms.ColumnHeader colFxDSPort;
        private System.Windows.Forms.ColumnHeader colWmPmPort;
        private System.Windows.Forms.ColumnHeader colUser;
        private System.Windows.Forms.ColumnHeader colPwd;
        private System.Windows.Forms.ColumnHeader colCNString;
        private System.Windows.Forms.ColumnHeader colDBHostName;
        private System.Windows.Forms.ColumnHeader colDBSID;
        private System.Windows.Forms.ColumnHeader colDBPort;

        private System.Windows.Forms.ImageList imageList1;
        #endregion

        #region Private Member Variables
        private IContainer components = null;
        /// <summary>
        /// Key passed to Messages.GetString for this form's localized strings.
        /// </summary>
        private string _className = typeof(wizLoadDatasources).Name;
        /// <summary>
        /// Server object the loaded datasources are created on; its DatasourceData is queried per
        /// row and its caches are cleared after each run.
        /// </summary>
        private CEServer _eServer;
        private MenuItem menuItem3;
        private MenuItem menuItem6;

        /// <summary>
        /// Shared log folder, StartupPath\Logs\DSLoad; the constructor creates it if missing so log
        /// writes and the log picker have a directory.
        /// </summary>
        private static string _logPath = Path.Combine(Application.StartupPath, Path.Combine("Logs", "DSLoad"));
        /// <summary>
        /// True once the current path has been parsed into lvDS; any edit of the path clears it, so
        /// entering the list page parses the file again.
        /// </summary>
        private bool _fileLoaded = false;
        /// <summary>
        /// Log for the current run, set when a run starts and used by SaveDataSources for every
        /// entry it writes.
        /// </summary>
        private string _logFile = null;
        /// <summary>
        /// Set by the worker thread when any row fails and read by OnFinishClick after the progress
        /// window closes; reset only on the cancel and retry paths.
        /// </summary>
        private bool _bHadErrors = false;
        #endregion
        private ContextMenu cmnuLV;
        private MenuItem cmnuLV_CheckAll;
        private MenuItem cmnuLV_UncheckAll;
        private MenuItem cmnuLV_CheckSelected;
        private MenuItem cmnuLV_UncheckSelected;
        private MenuItem cmnuLV_UncheckSuccessful;
        private MenuItem cmnuLV_UncheckFailed;
        private ColumnHeader colErrors;
        private MenuItem menuItem1;
        private MenuItem cmnuLV_ViewLogs;
        private Splitter splitter2;
        private PropertyGrid propDS;
        private MenuItem cmnuLV_ViewProps;
        /// <summary>
        /// Guard that stops propDS_PropertyValueChanged from re-entering itself.
        /// </summary>
        private bool _inPropertyValueChanged = false;
        /// <summary>
        /// Progress window cast to IProgressCallback by the worker; OnProgressStatus reads the same
        /// field, so both must run against the same run's window.
        /// </summary>
        private IProgressCallback callback;
        #region Public Methods
        /// <summary>
        /// Next, Finish and Update start disabled; Next becomes available once a path is typed or a
        /// file is loaded, and the Help button is repurposed to open logs.
        /// </summary>
        public wizLoadDatasources(CEServer server)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.Icon = Constants.APP_ICON;
            _eServer = server;
            // Creating the log folder up front means a run does not fail just because the folder
            // is absent.
            DirectoryInfo dirLogs = new DirectoryInfo(_logPath);
            if (!dirLogs.Exists)
            {
                dirLogs.Create();
            }
            dirLogs = null;

            wizardControl.EnableNextButton = Status.No;
            wizardControl.ShowUpdateButton = Status.Yes;
            wizardControl.ShowHelpButton = Status.Yes;
            wizardControl.EnableHelpButton = Status.Yes;

            wizardControl.HelpButton.Show();
            // The Finish button is relabeled Run; pressing it starts the load in OnFinishClick
            // rather than closing the wizard.
            wizardControl.FinishButton.Text = "Run";
            wizardControl.EnableFinishButton = Status.No;
            wizardControl.HelpButton.Text = "View Logs";
            wizardControl.EnableUpdateButton = Status.No; // Once Loaded.. a user can select the datasources to load.

            // Restores saved column widths keyed by the form name; wizLoadDatasources_Closing
            // saves them under the same key.
            CPreferences.LoadColumnWidth(lvDS, Name);
            wizardControl.UpdateButton.Hide();
            _fileLoaded = false;
        }

        #endregion

        #region Event Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Pages are added as file page then list page, giving indices 0 and 1. The list columns
        /// are added in the same order AddDSInfoToLV fills subitems, ending with the errors column.
        /// The context menu holds the check, uncheck, log and property commands.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wizLoadDatasources));
            this.wpFileInfo = new Crownwood.DotNetMagic.Controls.WizardPage();
            this.label1 = new System.Windows.Forms.Label();
            this.btnFolder = new System.Windows.Forms.Button();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.wpDS = new Crownwood.DotNetMagic.Controls.WizardPage();
            this.lvDS = new System.Windows.Forms.ListView();
            this.colDSName = new System.Windows.Forms.ColumnHeader();
            this.colDescription = new System.Windows.Forms.ColumnHeader();
            this.colDSHostName = new System.Windows.Forms.ColumnHeader();
            this.colFxDSPort = new System.Windows.Forms.ColumnHeader();
            this.colWmPmPort = new System.Windows.Forms.ColumnHeader();
            this.colUser = new System.Windows.Forms.ColumnHeader();
            this.colPwd = new System.Windows.Forms.ColumnHeader();
            this.colDBHostName = new System.Windows.Forms.ColumnHeader();
            this.colDBPort = new System.Windows.Forms.ColumnHeader();
            this.colDBSID = new System.Windows.Forms.ColumnHeader();
            this.colCNString = new System.Windows.Forms.ColumnHeader();
            this.colErrors = new System.Windows.Forms.ColumnHeader();
            this.cmnuLV = new System.Windows.Forms.ContextMenu();
            this.cmnuLV_CheckAll = new System.Windows.Forms.MenuItem();
            this.cmnuLV_UncheckAll = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.cmnuLV_CheckSelected = new System.Windows.Forms.MenuItem();
            this.cmnuLV_UncheckSelected = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.cmnuLV_UncheckSuccessful = new System.Windows.Forms.MenuItem();
            this.cmnuLV_UncheckFailed = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.cmnuLV_ViewLogs = new System.Windows.Forms.MenuItem();
            this.cmnuLV_ViewProps = new System.Windows.Forms.MenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.propDS = new System.Windows.Forms.PropertyGrid();
            this.wpFileInfo.SuspendLayout();
            this.wpDS.SuspendLayout();
            // 
            // wizardControl
            //
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.SelectedIndex = 1;
            this.wizardControl.ShowHelpButton = Crownwood.DotNetMagic.Controls.Status.Yes;
            this.wizardControl.Size = new System.Drawing.Size(656, 381);
            this.wizardControl.WizardPages.AddRange(new Crownwood.DotNetMagic.Controls.WizardPage[] {
            this.wpFileInfo,
            this.wpDS});
            // 
            // wpFileInfo
            // 
            this.wpFileInfo.CaptionTitle = "Load Datasources from File";
            this.wpFileInfo.Controls.Add(this.label1);
            this.wpFileInfo.Controls.Add(this.btnFolder);
            this.wpFileInfo.Controls.Add(this.txtFileName);
            this.wpFileInfo.FullPage = false;
            this.wpFileInfo.Location = new System.Drawing.Point(0, 0);
            this.wpFileInfo.Name = "wpFileInfo";
            this.wpFileInfo.Selected = false;
            this.wpFileInfo.Size = new System.Drawing.Size(656, 252);
            this.wpFileInfo.SubTitle = "Load Datasources from a comma delimited file. ";
            this.wpFileInfo.TabIndex = 3;
            this.wpFileInfo.Title = "Please select the Input File Location.";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(7, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(176, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "Comma-Delimited Input File:";
            // 
            // btnFolder
            //
            this.btnFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFolder.Location = new System.Drawing.Point(628, 72);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(24, 24);
            this.btnFolder.TabIndex = 1;
            this.btnFolder.Text = "...";
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // txtFileName
            //
            this.txtFileName.AcceptsReturn = true;
            this.txtFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileName.Location = new System.Drawing.Point(7, 72);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(617, 21);
            this.txtFileName.TabIndex = 0;
            this.txtFileName.Text = "";
            this.txtFileName.TextChanged += new System.EventHandler(this.txtFileName_TextChanged);
            // 
            // wpDS
            // 
            this.wpDS.CaptionTitle = "Select Datasources to Load";
            this.wpDS.Controls.Add(this.lvDS);
            this.wpDS.Controls.Add(this.splitter2);
            this.wpDS.Controls.Add(this.propDS);
            this.wpDS.FullPage = false;
            this.wpDS.Location = new System.Drawing.Point(0, 0);
            this.wpDS.Name = "wpDS";
            this.wpDS.Size = new System.Drawing.Size(656, 252);
            this.wpDS.SubTitle = "Select Datasources to Load - (To Access Menu Items, please right click on the Lis" +
                "t View).";
            this.wpDS.TabIndex = 4;
            this.wpDS.Title = "Select Datasource To Load.";
            // 
            // lvDS
            // 
            this.lvDS.AllowColumnReorder = true;
            this.lvDS.CheckBoxes = true;
            this.lvDS.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDSName,
            this.colDescription,
            this.colDSHostName,
            this.colFxDSPort,
            this.colWmPmPort,
            this.colUser,
            this.colPwd,
            this.colDBHostName,
            this.colDBPort,
            this.colDBSID,
            this.colCNString,
            this.colErrors});
            this.lvDS.ContextMenu = this.cmnuLV;
            this.lvDS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDS.FullRowSelect = true;
            this.lvDS.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvDS.HideSelection = false;
            this.lvDS.Location = new System.Drawing.Point(0, 0);
            this.lvDS.Name = "lvDS";
            this.lvDS.Size = new System.Drawing.Size(427, 252);
            this.lvDS.SmallImageList = this.imageList1;
            this.lvDS.TabIndex = 0;
            this.lvDS.View = System.Windows.Forms.View.Details;
            this.lvDS.Click += new System.EventHandler(this.lvDS_Click);
            // 
            // colDSName
            // 
            this.colDSName.Text = "Datasource Name";
            this.colDSName.Width = 103;
            // 
            // colDescription
            // 
            this.colDescription.Text = "Description";
            this.colDescription.Width = 75;
            // 
            // colDSHostName
            // 
            this.colDSHostName.Text = "Datasource Host Name";
            this.colDSHostName.Width = 125;
            // 
            // colFxDSPort
            // 
            this.colFxDSPort.Text = "FX Datasource Port";
            this.colFxDSPort.Width = 73;
            // 
            // colWmPmPort
            // 
            this.colWmPmPort.Text = "WMPM Port";
            this.colWmPmPort.Width = 71;
            // 
            // colUser
            // 
            this.colUser.Text = "User Name";
            // 
            // colPwd
            // 
            this.colPwd.Text = "Password";
            // 
            // colDBHostName
            // 
            this.colDBHostName.Text = "DB Host Name";
            this.colDBHostName.Width = 125;
            // 
            // colDBPort
            // 
            this.colDBPort.Text = "Database Port";
            // 
            // colDBSID
            // 
            this.colDBSID.Text = "DB SID";
            this.colDBSID.Width = 100;
            // 
            // colCNString
            // 
            this.colCNString.Text = "Connection String";
            this.colCNString.Width = 350;
            // 
            // colErrors
            // 
            this.colErrors.Text = "Run-Time Errors";
            this.colErrors.Width = 400;
            // 
            // cmnuLV
            // 
            this.cmnuLV.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmnuLV_CheckAll,
            this.cmnuLV_UncheckAll,
            this.menuItem3,
            this.cmnuLV_CheckSelected,
            this.cmnuLV_UncheckSelected,
            this.menuItem6,
            this.cmnuLV_UncheckSuccessful,
            this.cmnuLV_UncheckFailed,
            this.menuItem1,
            this.cmnuLV_ViewLogs,
            this.cmnuLV_ViewProps});
            // 
            // cmnuLV_CheckAll
            // 
            this.cmnuLV_CheckAll.Index = 0;
            this.cmnuLV_CheckAll.Text = "Check All";
            this.cmnuLV_CheckAll.Click += new System.EventHandler(this.cmnuLV_CheckAll_Click);
            // 
            // cmnuLV_UncheckAll
            // 
            this.cmnuLV_UncheckAll.Index = 1;
            this.cmnuLV_UncheckAll.Text = "UnCheck All";
            this.cmnuLV_UncheckAll.Click += new System.EventHandler(this.cmnuLV_UncheckAll_Click);
            // 
            // menuItem3
            //
            this.menuItem3.Index = 2;
            this.menuItem3.Text = "-";
            // 
            // cmnuLV_CheckSelected
            // 
            this.cmnuLV_CheckSelected.Index = 3;
            this.cmnuLV_CheckSelected.Text = "Check Selected";
            this.cmnuLV_CheckSelected.Click += new System.EventHandler(this.cmnuLV_CheckSelected_Click);
            // 
            // cmnuLV_UncheckSelected
            // 
            this.cmnuLV_UncheckSelected.Index = 4;
            this.cmnuLV_UncheckSelected.Text = "UnCheck Selected";
            this.cmnuLV_UncheckSelected.Click += new System.EventHandler(this.cmnuLV_UncheckSelected_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 5;
            this.menuItem6.Text = "-";
            // 
            // cmnuLV_UncheckSuccessful
            // 
            this.cmnuLV_UncheckSuccessful.Index = 6;
            this.cmnuLV_UncheckSuccessful.Text = "UnCheck Successful Items";
            this.cmnuLV_UncheckSuccessful.Click += new System.EventHandler(this.cmnuLV_UncheckSuccessful_Click);
            // 
            // cmnuLV_UncheckFailed
            // 
            this.cmnuLV_UncheckFailed.Index = 7;
            this.cmnuLV_UncheckFailed.Text = "UnCheck failed Items";
            this.cmnuLV_UncheckFailed.Click += new System.EventHandler(this.cmnuLV_UncheckFailed_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 8;
            this.menuItem1.Text = "-";
            // 
            // cmnuLV_ViewLogs
            // 
            this.cmnuLV_ViewLogs.Index = 9;
            this.cmnuLV_ViewLogs.Text = "View Log File(s)";
            this.cmnuLV_ViewLogs.Click += new System.EventHandler(this.cmnuLV_ViewLogs_Click);
            // 
            // cmnuLV_ViewProps
            // 
            this.cmnuLV_ViewProps.Index = 10;
            this.cmnuLV_ViewProps.Text = "View Properties";
            this.cmnuLV_ViewProps.Click += new System.EventHandler(this.cmnuLV_ViewProps_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.splitter2.Location = new System.Drawing.Point(427, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(5, 252);
            this.splitter2.TabIndex = 8;
            this.splitter2.TabStop = false;
            // 
            // propDS
            // 
            this.propDS.CommandsVisibleIfAvailable = true;
            this.propDS.Dock = System.Windows.Forms.DockStyle.Right;
            this.propDS.LargeButtons = false;
            this.propDS.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.propDS.Location = new System.Drawing.Point(432, 0);
            this.propDS.Name = "propDS";
            this.propDS.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.propDS.Size = new System.Drawing.Size(224, 252);
            this.propDS.TabIndex = 7;
            this.propDS.Text = "propertyGrid1";
            this.propDS.ViewBackColor = System.Drawing.SystemColors.Window;
            this.propDS.ViewForeColor = System.Drawing.SystemColors.WindowText;
            this.propDS.Visible = false;
            this.propDS.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propDS_PropertyValueChanged);
            // 
            // wizLoadDatasources
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(656, 381);
            this.Name = "wizLoadDatasources";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.wizLoadDatasources_Closing);
            this.Load += new System.EventHandler(this.wizLoadDatasources_Load);
            this.wpFileInfo.ResumeLayout(false);
            this.wpDS.ResumeLayout(false);

        }

        /// <summary>
        /// Picks a csv file and parses it at once, so the list is filled before Next is pressed.
        /// Cancelling the picker clears the list and marks nothing loaded.
        /// </summary>
        private void btnFolder_Click(object sender, System.EventArgs e)
        {
            string sFileName;
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.Multiselect = false;
            openFileDialog.CheckPathExists = true;
            openFileDialog.CheckFileExists = true;
            openFileDialog.DefaultExt = ".csv";
            openFileDialog.Filter = "csv files (*.csv)|*.csv";
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                sFileName = openFileDialog.FileName;
                if (sFileName == "")
                {
                    _fileLoaded = false;
                    return;
                }
                try
                {
                    // The path is set before loading because setting Text fires
                    // txtFileName_TextChanged, which clears lvDS and _fileLoaded; loading first
                    // would have its rows wiped.
                    txtFileName.Text = sFileName;
                    LoadDatasourcesFromFile(txtFileName.Text);
                    _fileLoaded = true;
                    // TextChanged has just enabled Finish, so it is switched back off here and Run
                    // is offered only from the list page.
                    wizardControl.EnableNextButton = Status.Yes;
                    wizardControl.EnableFinishButton = Status.No;
                    wizardControl.UpdateButton.Hide();
                }
                catch (Exception eX)
                {
                    // A failure to open or read the file leaves _fileLoaded false, so entering the
                    // list page tries the same path again.
                    string sMessage = Constants.GetMessageFromLocalizedError(eX.Message) + "\n\n Please see log file for error message(s)";
                    MessageBox.Show(sMessage, "Get Comma Delimited File Location", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _fileLoaded = false;
                    txtFileName.Focus();
                }
            }
            else
            {
                _fileLoaded = false;
                lvDS.Items.Clear();
            }

            // With rows present, the first is selected and the list focused so the user lands on
            // the data.
            if (_fileLoaded == true & lvDS.Items.Count > 0)
            {
                lvDS.Items[0].Selected = true;
                lvDS.Focus();
            }
        }
        /// <summary>
        /// Run precondition: a path and at least one checked row; each failing check shows a
        /// message and focuses the control to fix.
        /// </summary>
        private bool IsValidData()
        {
            if (txtFileName.Text.Length == 0)
            {
                MessageBox.Show("Please Select a File to be use for Datasource Load.", "Load Datasource From File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtFileName.Focus();
                return false;
            }
            if (lvDS.CheckedItems.Count < 1)
            {
                MessageBox.Show("Please Select Datasource(s) to Load.", "Load Datasource From File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                lvDS.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Replaces all rows in lvDS with the records in the file, skipping its first line.
        /// Splitting on "(,)" keeps each comma as its own element because the pattern captures it,
        /// so "a,b" becomes "a", ",", "b"; a record of ten fields therefore yields 19 elements,
        /// with field k at index 2k. Lines with any other count are collected and shown together
        /// after the file is closed. Exceptions from opening or reading propagate to the caller.
        /// </summary>
        private void LoadDatasourcesFromFile(string sFileName)
        {
            StreamReader fileIn;
            Regex reg = new Regex("(,)");
            string sLine;
            string[] arrLine;
            string sBadRecords;

            fileIn = new StreamReader(sFileName);
            try
            {
                fileIn.BaseStream.Seek(0, SeekOrigin.Begin);
                lvDS.Items.Clear();

                // The first line is read and discarded as a header; an empty file leaves the loop
                // unrun and the list empty.
                sLine = fileIn.ReadLine();

                sBadRecords = "";
                // Peek returns -1 at end of stream, so the loop stops after the last line; a blank
                // line splits to one element and is reported as bad.
                while (fileIn.Peek() > -1)
                {
                    sLine = fileIn.ReadLine();
                    arrLine = reg.Split(sLine);
                    // The element count is the only check made; fields are not trimmed, and a
                    // quoted value containing a comma splits into extra elements and lands in the
                    // bad list.
                    if (arrLine.Length != 19)
                    {
                        sBadRecords = sBadRecords + sLine + "\n";
                    }
                    else
                    {
                        WmDataSourceValue wmDSV = new WmDataSourceValue();
                        CDatasource ds = new CDatasource(wmDSV);
                        // File field order differs from the column order: name, host, FX port,
                        // WMPM admin port, DB user, DB password, DB host, DB port, DB SID, then
                        // description as the tenth field at index 18.
                        ds.Name = arrLine[0];
                        ds.Hostname = arrLine[2];
                        ds.FXDSPort = arrLine[4];
                        ds.WmPMAdminPort = arrLine[6];
                        ds.DBUser = arrLine[8];
                        ds.DBPassword = arrLine[10];
                        ds.DBHostname = arrLine[12];
                        ds.DBPort = arrLine[14];
                        ds.DBSID = arrLine[16];
                        ds.Description = arrLine[18];
                        AddDSInfoToLV(ds);
                    }
                }
            }
            finally
            {
                // Closing in finally releases the file even when a row throws, and before any
                // message box is shown.
                fileIn.Close();
            }
            if (sBadRecords != "")
            {
                MessageBox.Show("The following records in the file seems to not have the correct information\n" + sBadRecords + "\nPlease check the records and try again or just continue on and re-load it later.", "Load Datasource From File");
            }
        }
        /// <summary>
        /// Subitems follow the column order, so the final empty subitem is the errors cell at
        /// column index 11, which a run fills. Tag keeps the CDatasource so the worker and the
        /// property grid read the object rather than cell text. New rows start checked with the
        /// default icon; a null argument adds nothing.
        /// </summary>
        private void AddDSInfoToLV(CDatasource ds)
        {
            if (ds != null)
            {
                ListViewItem lvi = lvDS.Items.Add(ds.Name);
                lvi.SubItems.Add(ds.Description);
                lvi.SubItems.Add(ds.Hostname);
                lvi.SubItems.Add(ds.FXDSPort);
                lvi.SubItems.Add(ds.WmPMAdminPort);
                lvi.SubItems.Add(ds.DBUser);
                lvi.SubItems.Add(ds.DBPassword);
                lvi.SubItems.Add(ds.DBHostname);
                lvi.SubItems.Add(ds.DBPort);
                lvi.SubItems.Add(ds.DBSID);
                lvi.SubItems.Add(ds.JDBCUrl);
                lvi.SubItems.Add("");
                lvi.ImageIndex = 0;
                lvi.Tag = ds;
                lvi.Checked = true;
            }
        }
        /// <summary>
        /// Runs the load for the checked rows, then decides from the outcome whether to close, stay
        /// for another run, or go back to reload the file.
        /// </summary>
        protected override void OnFinishClick(object sender, EventArgs e)
        {
            if (!IsValidData())
            {
                return;
            }
            // The wait cursor doubles as a busy flag, so a second Run click during a run returns
            // at once.
            if (this.Cursor == System.Windows.Forms.Cursors.WaitCursor)
            {
                return;
            }
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            wizardControl.EnableFinishButton = Status.No;
            wizardControl.UpdateButton.Hide();
            ProgressWindow prg = new ProgressWindow();
            prg.Text = "Load Datasource Process";
            // The worker gets the progress window as its state object and is queued before
            // ShowDialog, which blocks here while still pumping messages, so the worker's Invoke
            // calls through RunOnUI are served on this thread. The code below runs only after the
            // window closes.
            ThreadPool.QueueUserWorkItem(LoadDatasourceToDBII, prg);
            DialogResult dlgRes = prg.ShowDialog();

            // Rows saved before the cancel stay saved; the wizard stays on the list page with Run
            // enabled so the remaining rows can be run again.
            if (dlgRes == DialogResult.Cancel)
            {
                MessageBox.Show("Load Datasource from File was cancelled.\nPlease note that some records might have been added successfully.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                _bHadErrors = false;
                wizardControl.EnableNextButton = Status.Default;
                wizardControl.EnableFinishButton = Status.Yes;
                wizardControl.UpdateButton.Hide();
                return;
            }

            // Yes sends the user to page 0 with an empty list so the edited file is parsed fresh;
            // No falls through, like a clean run, to base.OnFinishClick.
            if (_bHadErrors)
            {
                DialogResult Response = MessageBox.Show("Processing encountered some errors. \nWould you like to modify the data and run again?.\nIf you do, please make sure to reload the file again after modifying it", "Load Datasource From File", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                if (Response == DialogResult.Yes)
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    wizardControl.FinishButton.Text = "Run";
                    MessageBox.Show("Please make sure to reload the file again after modifying it.", "Load Datasource From File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    wizardControl.SelectedIndex = 0;
                    lvDS.Items.Clear();
                    txtFileName.Focus();
                    _fileLoaded = false;
                    _bHadErrors = false;
                    return;
                }
            }
            else
            {
                MessageBox.Show("Load Datasource from File completed successfully.", this.Text);
            }
            base.OnFinishClick(sender, e);
        }

        /// <summary>
        /// The Help button was relabeled View Logs in the constructor, so it opens the log picker.
        /// </summary>
        protected override void OnHelpClick(object sender, System.EventArgs e)
        {
            cmnuLV_ViewLogs_Click(this, new EventArgs());
        }

        /// <summary>
        /// Entering the list page with a path but no loaded file, as after typing it, checks that
        /// the file exists and parses it; a blank path, missing file or read error returns to page
        /// 0. A malformed path makes the FileInfo constructor throw, which is caught and reported
        /// as not found.
        /// </summary>
        protected override void OnWizardPageEnter(WizardPage wp, WizardControl wc)
        {
            if (wp.Name == "wpFileInfo")
            {
                wc.EnableNextButton = Status.Default;
            }

            if (wp.Name == "wpDS")
            {
                if (txtFileName.Text.Length == 0)
                {
                    MessageBox.Show("Please Enter the location of the comma delimited file.", "Load Datasource From File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    wc.SelectedIndex = 0;
                    txtFileName.Focus();
                }
                else if (!_fileLoaded)
                {
                    FileInfo fi = null;
                    try
                    {
                        fi = new FileInfo(txtFileName.Text);
                    }
                    catch { }
                    if (fi == null || !fi.Exists)
                    {
                        MessageBox.Show(String.Format("Filename: {0} - Not Found.", txtFileName.Text), "Load Datasource From File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        wc.SelectedIndex = 0;
                        txtFileName.Focus();
                    }
                    else
                    {
                        try
                        {
                            string sFileName = txtFileName.Text;
                            if (sFileName == "")
                            {
                                wc.SelectedIndex = 0;
                                txtFileName.Focus();
                            }
                            else
                            {
                                LoadDatasourcesFromFile(txtFileName.Text);
                                _fileLoaded = true;
                            }
                        }
                        catch (Exception eX)
                        {
                            string sMessage = Constants.GetMessageFromLocalizedError(eX.Message);
                            MessageBox.Show(sMessage, "Load Datasources from File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // The read error is also written to diagnostics here, whereas
                            // btnFolder_Click only shows it.
                            CDiagnostics.WriteLine(Messages.GetString(_className, "GetLocation"), eX.Message, CDiagnostics.DiagnosticLevel.Error);
                            wc.SelectedIndex = 0;
                            txtFileName.Focus();
                        }
                    }
                    wp.Refresh();
                }
            }
            wizardControl.UpdateButton.Hide();
        }
        /// <summary>
        /// Leaving the file page enables Run and leaving the list page disables it, so Run is
        /// available only while the list page is shown.
        /// </summary>
        protected override void OnWizardPageLeave(WizardPage wp, WizardControl wc)
        {
            if (wp.Name == "wpFileInfo")
            {
                wc.EnableNextButton = Status.Default;
                wc.EnableFinishButton = Status.Yes;
            }
            if (wp.Name == "wpDS")
            {
                wc.EnableNextButton = Status.Default;
                wc.EnableFinishButton = Status.No;
            }
            wizardControl.UpdateButton.Hide();
        }
        /// <summary>
        /// The wizard closes only when the user confirms with Yes; the prompt text comes from
        /// Messages keyed on _className.
        /// </summary>
        protected override void OnCancelClick(object sender, System.EventArgs e)
        {
            DialogResult rtnDialogResult;

            rtnDialogResult = MessageBox.Show(this,
                Messages.GetString(_className, "ConfirmExit.Msg"),
                Messages.GetString(_className, "ConfirmExit.Title"),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning);

            if (rtnDialogResult == DialogResult.Yes)
            {
                base.OnCancelClick(sender, e);
            }
        }
        /// <summary>
        /// Any change to the path invalidates the list: rows are cleared and _fileLoaded reset, so
        /// entering the list page reloads. This also fires when btnFolder_Click writes the chosen
        /// path.
        /// </summary>
        private void txtFileName_TextChanged(object sender, System.EventArgs e)
        {
            _fileLoaded = false;
            lvDS.Items.Clear();
            if (txtFileName.Text == "" | txtFileName.Text.Length == 0)
            {
                wizardControl.EnableNextButton = Status.No;
                wizardControl.EnableFinishButton = Status.No;
            }
            else
            {
                wizardControl.EnableNextButton = Status.Yes;
                wizardControl.EnableFinishButton = Status.Yes;
            }
            wizardControl.UpdateButton.Hide();
        }

        /// <summary>
        /// Saves form size and column widths; wizLoadDatasources_Load and the constructor restore
        /// them.
        /// </summary>
        private void wizLoadDatasources_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CPreferences.SaveFormSize(this);
            CPreferences.SaveColumnWidths(lvDS, Name);
        }

        private void wizLoadDatasources_Load(object sender, System.EventArgs e)
        {
            CPreferences.LoadFormSize(this);
        }
        /// <summary>
        /// Synchronous form of the run that reads and writes lvDS directly, so it can only be
        /// called on the UI thread; it shares the log naming, per-row marking and cache clearing
        /// with LoadDatasourceToDBII.
        /// </summary>
        private void LoadDatasourceToDB()
        {
            lvDS.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            #region log start
            string sTimeStamp = DateTime.Now.ToString("HHmmss");
            string sDateStamp = DateTime.Now.ToString("yyyyMMdd");
            string message;
            int errorIdx = lvDS.Columns.IndexOf(colErrors);
            // The log name is DSLoad_ followed by an eight-digit date, a six-digit time and .log,
            // so runs started in different seconds write separate files.
            _logFile = Path.Combine(_logPath, string.Format("DSLoad_{0}{1}{2}", sDateStamp, sTimeStamp, ".log"));
            CLogging.WriteLog(_logFile, string.Format("Start Loading DataSources from File - {0}", DateTime.Now.ToString()), CDiagnostics.DiagnosticLevel.Info);
            #endregion
            message = "";

            for (int i = 0; i < lvDS.CheckedItems.Count; i++)
            {
                try
                {
                    CDatasource ds = lvDS.CheckedItems[i].Tag as CDatasource;
                    if (SaveDataSources(ds, out message))
                    {
                        lvDS.CheckedItems[i].ImageIndex = 1;
                        if (message != "") message = "Done.";
                    }
                    else
                    {
                        lvDS.CheckedItems[i].ImageIndex = 2;
                        _bHadErrors = true;
                    }
                    lvDS.CheckedItems[i].SubItems[errorIdx].Text = Constants.StripRMIFromMessage(message.Trim());
                }
                catch (Exception eX)
                {
                    CLogging.WriteLog(_logFile, eX);
                    lvDS.CheckedItems[i].ImageIndex = 2;
                    lvDS.CheckedItems[i].SubItems[errorIdx].Text = Constants.StripRMIFromMessage(eX.Message.Trim());
                    _bHadErrors = true;
                }
            }
            #region log end
            // Caches are cleared after the loop so later reads through the server object fetch the
            // datasources again.
            _eServer.Data.ClearCache();
            _eServer.DatasourceData.ClearCache();
            CLogging.WriteLog(_logFile, string.Format("End Loading DataSources from File - {0}", DateTime.Now.ToString()), CDiagnostics.DiagnosticLevel.Info);
            #endregion
            lvDS.Cursor = System.Windows.Forms.Cursors.Default;
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Runs on a thread pool thread and reaches lvDS through RunOnUI; status must be the progress
        /// window, or the IProgressCallback calls fail.
        /// </summary>
        private void LoadDatasourceToDBII(object status)
        {
            const int TOTAL_PROGRESS_STEPS = 100;
            int ProgressStepCounter = 0;
            int progressValue = 0;

            // Stored in the shared field so OnProgressStatus, called from this same thread,
            // reaches the window.
            callback = status as IProgressCallback;
            ProgressStruct p = new ProgressStruct();

            try
            {
                callback.Begin(0, TOTAL_PROGRESS_STEPS);
                callback.Increment(1);
                p.ProcessedCount = CTransmitData.GetPercentage(progressValue, TOTAL_PROGRESS_STEPS);

                p.Message = "Load Datasources";
                ListViewItem[] checkedItems = null;
                int errorIdx = -1;
                // The checked rows and the errors column index are captured once on the UI thread;
                // the loop works on this array, so checking or unchecking rows during the run does
                // not change what is processed.
                RunOnUI(delegate
                {
                    checkedItems = new ListViewItem[lvDS.CheckedItems.Count];
                    lvDS.CheckedItems.CopyTo(checkedItems, 0);
                    errorIdx = lvDS.Columns.IndexOf(colErrors);
                });
                p.TotalRecords = checkedItems.Length;
                OnProgressStatus(p);
                #region log start
                string sTimeStamp = DateTime.Now.ToString("HHmmss");
                string sDateStamp = DateTime.Now.ToString("yyyyMMdd");
                string message;
                _logFile = Path.Combine(_logPath, string.Format("DSLoad_{0}{1}{2}", sDateStamp, sTimeStamp, ".log"));
                CLogging.WriteLog(_logFile, string.Format("Start Loading DataSources from File - {0}", DateTime.Now.ToString()), CDiagnostics.DiagnosticLevel.Info);
                #endregion
                message = "";

                for (int i = 0; i < checkedItems.Length; i++)
                {
                    ListViewItem item = checkedItems[i];
                    try
                    {
                        CDatasource ds = item.Tag as CDatasource;
                        // The step value cycles through 0 to 99: the first row gets 0, and the
                        // 105th row (i = 104) gets 4 because the counter is taken modulo
                        // TOTAL_PROGRESS_STEPS.
                        progressValue = ProgressStepCounter++ % TOTAL_PROGRESS_STEPS;
                        p.ProcessedCount = CTransmitData.GetPercentage(progressValue, TOTAL_PROGRESS_STEPS);
                        p.Message = "Loading Datasource\nDS Name: " + ds.Name;
                        p.TotalRecords = checkedItems.Length;
                        OnProgressStatus(p);
                        if (SaveDataSources(ds, out message))
                        {
                            RunOnUI(delegate { item.ImageIndex = 1; });
                            // On success, a non-empty message from SaveDataSources, such as the
                            // already-exists or already-configured notice, is replaced by Done.;
                            // an empty message leaves the cell empty.
                            if (message != "") message = "Done.";
                        }
                        else
                        {
                            RunOnUI(delegate { item.ImageIndex = 2; });
                            _bHadErrors = true;
                        }
                        // The text is built on this thread and only the assignment is marshalled;
                        // Invoke waits, so the row shows its result before the next row starts.
                        string cellText = Constants.StripRMIFromMessage(message.Trim());
                        RunOnUI(delegate { item.SubItems[errorIdx].Text = cellText; });
                    }
                    catch (Exception eX)
                    {
                        CLogging.WriteLog(_logFile, eX);
                        // A row that throws is logged and marked failed.
                        string errText = Constants.StripRMIFromMessage(eX.Message.Trim());
                        RunOnUI(delegate
                        {
                            item.ImageIndex = 2;
                            item.SubItems[errorIdx].Text = errText;
                        });
                        _bHadErrors = true;
                    }
                    // Abort is checked after each row, so the row in progress always finishes;
                    // unprocessed rows keep their earlier icon and text.
                    if (callback.IsAborting)
                    {
                        break;
                    }
                }
                #region log end
                _eServer.Data.ClearCache();
                _eServer.DatasourceData.ClearCache();
                CLogging.WriteLog(_logFile, string.Format("End Loading DataSources from File - {0}", DateTime.Now.ToString()), CDiagnostics.DiagnosticLevel.Info);
                #endregion
            }
            catch (ThreadAbortException) { }
            catch (ThreadInterruptedException) { }

            finally
            {
                // End sits in finally so it is reached on every exit path, including thread aborts
                // and the abort break.
                if (callback != null)
                    callback.End();
            }
        }

        /// <summary>
        /// Runs the action on the UI thread: Invoke blocks the caller until the action finishes,
        /// and on the UI thread itself the action runs directly, so SaveDataSources works from
        /// either run method.
        /// </summary>
        private void RunOnUI(MethodInvoker action)
        {
            if (InvokeRequired)
                Invoke(action);
            else
                action();
        }

        /// <summary>
        /// Pushes the message and step to the window; TotalRecords is not used here, and nothing
        /// happens when no callback is set.
        /// </summary>
        private void OnProgressStatus(ProgressStruct progs)
        {
            if (callback != null)
            {
                // content with datasource name on a new line
                string sMsg = progs.Message + "\n";
                callback.SetText(sMsg);
                callback.StepTo(progs.ProcessedCount);
            }
        }


        /// <summary>
        /// Creates one datasource if its name is new and registers it with the enterprise server.
        /// Returns true when registered or already configured, and false when creation reports an
        /// error, no datasource is found by name, or registration reports an error. sErrMsg holds
        /// that error or a warning, and stays empty on a clean add.
        /// </summary>
        private bool SaveDataSources(CDatasource ds, out string sErrMsg)
        {
            bool rtnBool = true;
            CDatasource matchedDS;
            sErrMsg = "";

            RunOnUI(delegate
            {
                lvDS.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            });

            // Fixed settings written to the value object before creation; when the name already
            // exists they are not sent to the server.
            ds.WmDSV.active = true;
            ds.WmDSV.maxAgents = 10;
            ds.WmDSV.local = false;
            ds.WmDSV.maxFetchHours = 24;

            matchedDS = null;
            #region Create Datasource on EServer
            // The name lookup chooses between create and reuse: an existing name skips creation,
            // logs a warning and goes on to the enterprise step with the existing entry.
            if (!_eServer.DatasourceData.Datasouces.Contains(ds.Name))
            {
                _eServer.DatasourceData.CreateDatasourceGlobal(ds.WmDSV);
                if (_eServer.DatasourceData.LastServerCallError != null)
                {
                    CLogging.WriteLog(_logFile, _eServer.DatasourceData.LastServerCallError);
                    sErrMsg = Constants.StripRMIFromMessage(_eServer.DatasourceData.LastServerCallError.Message.Trim());
                    RunOnUI(delegate { this.Cursor = System.Windows.Forms.Cursors.Default; });
                    // A creation error ends the row at once; the error is logged and returned as
                    // the row's message.
                    return false;
                }
                matchedDS = _eServer.DatasourceData.Datasouces[ds.Name];
            }
            else
            #endregion Create Datasource on EServer
            {
                sErrMsg = "DataSource: (" + ds.Name + ") * Already Exists in LDAP.";
                CLogging.WriteLog(_logFile, sErrMsg, CDiagnostics.DiagnosticLevel.Warn);
                matchedDS = _eServer.DatasourceData.Datasouces[ds.Name];

            }

            if (matchedDS != null)
            {
                // Only datasources not yet on the enterprise server are added; the object loaded
                // from the file is passed, not the matched one.
                if (!matchedDS.WmDSV.configuredOnEnterpriseServer)
                {
                    _eServer.DatasourceData.AddDatasourceToEnterprise(ds);
                    if (_eServer.DatasourceData.LastServerCallError != null)
                    {
                        CLogging.WriteLog(_logFile, _eServer.DatasourceData.LastServerCallError);
                        sErrMsg = Constants.StripRMIFromMessage(_eServer.DatasourceData.LastServerCallError.Message.Trim());
                        rtnBool = false;
                    }
                }
                else
                {
                    sErrMsg = "DataSource: (" + ds.Name + ") is already Configured on Enterprise Server.";
                    CLogging.WriteLog(_logFile, sErrMsg, CDiagnostics.DiagnosticLevel.Warn);
                }
            }
            else
            {
                sErrMsg = "DataSource: (" + ds.Name + ")  Not Imported - Datasource is not created.";
                CLogging.WriteLog(_logFile, sErrMsg, CDiagnostics.DiagnosticLevel.Warn);
                rtnBool = false;
            }
            RunOnUI(delegate
            {
                lvDS.Cursor = System.Windows.Forms.Cursors.Default;
                this.Cursor = System.Windows.Forms.Cursors.Default;
            });
            return rtnBool;
        }
        /// <summary>
        /// Progress snapshot passed to OnProgressStatus; only Message and ProcessedCount reach the
        /// window.
        /// </summary>
        public struct ProgressStruct
        {
            public string Message;
            public int ProcessedCount;
            public int TotalRecords;
        }
        /// <summary>
        /// Writes a subitem only when its text differs, treating null as empty text.
        /// </summary>
        private void SetLVSIValue(ListViewItem.ListViewSubItem lvsi, string newValue)
        {
            string newV;
            newV = (newValue == null ? "" : newValue);
            if (!lvsi.Text.Equals(newV))
            {
                lvsi.Text = newV;
            }
        }
        private void cmnuLV_CheckAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lvDS.Items.Count; i++)
            {
                lvDS.Items[i].Checked = true;
            }
        }

        private void cmnuLV_UncheckAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lvDS.Items.Count; i++)
            {
                lvDS.Items[i].Checked = false;
            }
        }

        /// <summary>
        /// Selection commands act on the highlighted rows, whatever their current check state.
        /// </summary>
        private void cmnuLV_CheckSelected_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lvDS.SelectedItems.Count; i++)
            {
                lvDS.SelectedItems[i].Checked = true;
            }
        }

        private void cmnuLV_UncheckSelected_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lvDS.SelectedItems.Count; i++)
            {
                lvDS.SelectedItems[i].Checked = false;
            }
        }

        /// <summary>
        /// Icon index 1 marks rows saved in an earlier run, so unchecking them leaves failed and
        /// unrun rows checked for another Run.
        /// </summary>
        private void cmnuLV_UncheckSuccessful_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lvDS.Items.Count; i++)
            {
                if (lvDS.Items[i].ImageIndex == 1)
                {
                    lvDS.Items[i].Checked = false;
                }
            }
        }

        /// <summary>
        /// Icon index 2 marks rows that failed or threw in an earlier run.
        /// </summary>
        private void cmnuLV_UncheckFailed_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lvDS.Items.Count; i++)
            {
                if (lvDS.Items[i].ImageIndex == 2)
                {
                    lvDS.Items[i].Checked = false;
                }
            }
        }

        /// <summary>
        /// Opens a chosen log from the DSLoad folder with the program associated with its file
        /// type; a launch error is shown in a message box.
        /// </summary>
        private void cmnuLV_ViewLogs_Click(object sender, EventArgs e)
        {
            string sFileName;
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.Multiselect = false;
            openFileDialog.CheckPathExists = true;
            openFileDialog.CheckFileExists = true;
            openFileDialog.InitialDirectory = _logPath;
            openFileDialog.DefaultExt = ".log";
            openFileDialog.Filter = "log files (*.log)|*.log";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                sFileName = openFileDialog.FileName;
                if (sFileName == "")
                {
                    return;
                }
                try
                {
                    System.Diagnostics.Process.Start(sFileName);
                }
                catch (Exception eX)
                {
                    MessageBox.Show(eX.Message, "Get Comma Delimited File Location", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Toggles the grid and the menu check together, then reuses lvDS_Click to bind or clear
        /// the grid for the current selection.
        /// </summary>
        private void cmnuLV_ViewProps_Click(object sender, EventArgs e)
        {
            propDS.Visible = !propDS.Visible;
            cmnuLV_ViewProps.Checked = !cmnuLV_ViewProps.Checked;
            lvDS_Click(this, new EventArgs());
        }

        /// <summary>
        /// The old and new values are read but not kept, so a grid edit changes only the bound
        /// CDatasource; runs save from Tag, so the edited values are what get saved while the list
        /// cells still show file values.
        /// </summary>
        private void propDS_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            if (_inPropertyValueChanged) return;
            _inPropertyValueChanged = true;
            object o = e.OldValue;
            object n = e.ChangedItem.Value;
            _inPropertyValueChanged = false;
        }

        /// <summary>
        /// Binds the first selected row's CDatasource to the grid only while it is visible; with no
        /// selection the grid keeps what it showed before.
        /// </summary>
        private void lvDS_Click(object sender, EventArgs e)
        {
            if (lvDS.SelectedItems.Count > 0)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                CDatasource ds = lvDS.SelectedItems[0].Tag as CDatasource;
                if (propDS.Visible)
                {
                    propDS.SelectedObject = ds;
                }
                else
                {
                    propDS.SelectedObject = null;
                }
                propDS.Refresh();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion  Event Methods
    }
}
