/*
 * A two-page wizard that reads datasource definitions from a comma-delimited file, lists them with
 * checkboxes, and creates each checked one on the server through CEServer.DatasourceData. The
 * first page takes the file path, either typed or picked with the browse button, and the file is
 * parsed into the list when picked or when the second page is entered. Each list item keeps its
 * CDatasource in Tag, so the property grid, the run and the status menus all work on that same
 * object. Running writes a timestamped log, marks every checked item with a success or failure
 * icon and message, and lets the user fix data and run again.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using IxveMex.eADMIT.Common;
using CDiag = IxveMex.eADMIT.Common.CDiagnostics;
using CConst = IxveMex.eADMIT.Common.Constants;
using CMsg = IxveMex.eADMIT.Common.Messages;
using CPrefs = IxveMex.eADMIT.Common.CPreferences;

using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Forms;

namespace IxveMex.eADMIT.Editors_v1
{
	/// <summary>
	/// Wizard that loads datasources from a comma delimited file.
	/// </summary>
	public class wizLoadDatasources : WizardDialog
	{
		# region Constants

		# region Wizard Pages
		private const int	wpgFileInfo = 0;
		private const int	wpgDS = 1;
		# endregion

		# region ListView ImageList
		/// <summary>
		/// Indexes into imageList1 that show an item's status from the last run; AddDSInfoToLV uses
		/// the literal 0 for the default, and the uncheck menus read these values back from
		/// ImageIndex.
		/// </summary>
		private const int	imgDefault = 0;
		private const int	imgSuccessful = 1;
		private const int	imgUnsuccessful = 2;
		# endregion
		#endregion

        private Crownwood.DotNetMagic.Controls.WizardPage wpFileInfo;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Button btnFolder;
        private System.Windows.Forms.Label label1;
        private Crownwood.DotNetMagic.Controls.WizardPage wpDS;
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
        private System.ComponentModel.IContainer components = null;
        private CEServer _eServer;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.ContextMenu cmnuLV;
        private System.Windows.Forms.MenuItem cmnuLV_CheckAll;
        private System.Windows.Forms.MenuItem cmnuLV_UncheckAll;
        private System.Windows.Forms.MenuItem cmnuLV_CheckSelected;
        private System.Windows.Forms.MenuItem cmnuLV_UncheckSelected;
        private System.Windows.Forms.MenuItem cmnuLV_UncheckSuccessful;
        private System.Windows.Forms.MenuItem cmnuLV_UncheckFailed;
        private System.Windows.Forms.ColumnHeader colErrors;

        private string _className = typeof(wizLoadDatasources).Name;
        /// <summary>
        /// True only while lvDS holds the parsed contents of the current txtFileName; any text
        /// change resets it, and OnWizardPageEnter reparses only when it is false.
        /// </summary>
        private bool _fileLoaded = false;
        private string _logFile = null;
        /// <summary>
        /// Set by LoadDatasourceToDB when any item fails; OnFinishClick reads it after the run and
        /// clears it only when the user chooses to run again.
        /// </summary>
        private bool _bHadErrors = false;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem cmnuLV_ViewLogs;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.PropertyGrid propDS;
        private System.Windows.Forms.MenuItem cmnuLV_ViewProps;
        /// <summary>
        /// Shared log folder, Logs\DSLoad under the application start-up folder; the constructor
        /// creates it if needed, and the log viewer opens there.
        /// </summary>
        private static string _logPath = Path.Combine(Application.StartupPath, Path.Combine("Logs", "DSLoad"));
        private bool _inPropertyValueChanged = false;

        public wizLoadDatasources(CEServer server)
        {
            InitializeComponent();

            Icon = CConst.APP_ICON;

            _eServer = server;

            // Create the log folder up front, because LoadDatasourceToDB writes its log file into
            // it without checking that it exists.
            DirectoryInfo di = new DirectoryInfo(_logPath);
            if (!di.Exists)
            {
                di.Create();
            }
            di = null;


            // Next stays disabled until a file name is entered or picked; txtFileName_TextChanged
            // and btnFolder_Click turn it back on.
            wizardControl.EnableNextButton = Status.No;
            wizardControl.ShowUpdateButton = Status.Yes;
            wizardControl.ShowHelpButton = Status.Yes;
            wizardControl.EnableHelpButton = Status.Yes;
            wizardControl.HelpButton.Show();
            // Finish starts the load rather than closing the wizard, so it is relabelled;
            // OnFinishClick swaps the label between "Run" and "Finish".
            wizardControl.FinishButton.Text = "Run";
            // The help button is reused as a log viewer; OnHelpClick sends it to the same handler
            // as the context menu item.
            wizardControl.HelpButton.Text = "View Logs";

            wizardControl.EnableUpdateButton = Status.No;
            wizardControl.UpdateButton.Hide();
            
            // Column widths are restored here and saved in the Closing handler, both keyed by the
            // form name.
            CPrefs.LoadColumnWidth(lvDS, this.Name);

            _fileLoaded = false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.lvDS.Dock = System.Windows.Forms.DockStyle.Left;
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
		#endregion

        /// <summary>
        /// Setting txtFileName.Text below fires txtFileName_TextChanged, which clears the list and
        /// resets _fileLoaded. The file is therefore parsed after that, and only then is
        /// _fileLoaded set to true, so the list and the flag agree.
        /// </summary>
        private void btnFolder_Click(object sender, System.EventArgs e)
        {
            string fileName;
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
   
            openFileDialog1.Multiselect	= false;
            openFileDialog1.CheckPathExists = true;
            openFileDialog1.CheckFileExists = true;
            openFileDialog1.DefaultExt = ".csv";
            openFileDialog1.Filter = "csv files (*.csv)|*.csv";
            openFileDialog1.RestoreDirectory = true;   
   
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                fileName = openFileDialog1.FileName;
                if (fileName == "")
                {
                    _fileLoaded = false;
                    return;
                }
                try
                {
                    txtFileName.Text = fileName;
                    LoadDatasourcesFromFile(txtFileName.Text);
                    _fileLoaded = true;
                    wizardControl.EnableNextButton = Status.Yes;

                    wizardControl.UpdateButton.Hide();
                }
                catch (Exception ex)
                {
                    // The user sees a short localized message; parsing errors are not logged here,
                    // unlike the page-enter path, which writes to diagnostics.
                    string strErr = CConst.GetMessageFromLocalizedError(ex.Message)
                        + "\n\n Please see log file for error message(s)";

                    MessageBox.Show(strErr, "Get Comma Delimited File Location",  MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _fileLoaded = false;
                    txtFileName.Focus();
                }
            }
            else
            {
                // Cancelling the dialog empties the list even if a file had been loaded before, so
                // the user must pick or reload a file.
                _fileLoaded = false;
                lvDS.Items.Clear();
            }

            // Selecting the first row gives lvDS_Click something to show if the property grid is
            // opened.
            if (_fileLoaded && lvDS.Items.Count > 0)
            {
                lvDS.Items[0].Selected = true;
                lvDS.Focus();
            }
        }


        /// <summary>
        /// Checked before a run: a file name must be present and at least one item must be checked.
        /// Each failure shows a message, moves focus to the control at fault and returns false.
        /// </summary>
        private bool IsValidData()
        {
            if (txtFileName.Text.Length == 0)
            {
                MessageBox.Show("Please Select a File to be use for Datasource Load.", "Load Datasource From File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtFileName.Focus();
                return false;
            }

            if(lvDS.CheckedItems.Count < 1)
            {
                MessageBox.Show("Please Select Datasource(s) to Load.", "Load Datasource From File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                lvDS.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// The first line is read and discarded as a header. Each later line is split with a
        /// capturing group, so Regex.Split keeps the commas as elements of their own: 10 fields
        /// give 19 elements, with the fields at even indexes and commas at odd ones. Lines that do
        /// not give exactly 19 elements are skipped without notice. For example, a field that holds
        /// a comma gives 21 elements, and a blank line gives 1.
        /// </summary>
        private void LoadDatasourcesFromFile(string sFileName)
        {
            StreamReader sr = new StreamReader(sFileName);
            sr.BaseStream.Seek(0, SeekOrigin.Begin);
            
            // Clearing here keeps a reload from appending rows to those from an earlier file.
            lvDS.Items.Clear();

            string sLine = sr.ReadLine(); 
            
            Regex reg = new Regex("(,)");

            while(sr.Peek()>-1)
            {
                sLine = sr.ReadLine();
                string[] strArr = reg.Split(sLine); 
                if (strArr.Length == 19)
                {
                    
                    WmDataSourceValue wmds = new WmDataSourceValue();
                    // The CDatasource wraps a new WmDataSourceValue, which SaveDataSources later
                    // completes and sends to the server as ds.WmDSV.
                    CDatasource ds = new CDatasource(wmds);

                    ds.Name = strArr[0];//DS Name	            0
                    ds.Hostname = strArr[2];//DS Host	        2
                    ds.FXDSPort = strArr[4];//FXDS PORT	        4
                    ds.WmPMAdminPort = strArr[6];//WMPM PORT	6
                    ds.DBUser = strArr[8];//DBUSER	            8
                    ds.DBPassword = strArr[10];//DBPASS	        10
                    ds.DBHostname = strArr[12];//DB HOST	        12
                    ds.DBPort = strArr[14];//DB PORT	            14
                    ds.DBSID = strArr[16];//DBSID	            16
                    // The description is the last field in the file but the second column in the
                    // list view.
                    ds.Description = strArr[18];//DBDESC	        18

                    AddDSInfoToLV(ds);
                } 
            }
        }


        /// <summary>
        /// The sub-items are added in the same order as lvDS.Columns, so the error text ends up at
        /// the index of colErrors, which LoadDatasourceToDB looks up. New items start checked, with
        /// the default icon and the datasource in Tag.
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
                // The connection string column shows ds.JDBCUrl; no field is read from the file
                // for this column.
                lvi.SubItems.Add(ds.JDBCUrl);
                lvi.SubItems.Add(""); //Error Column
                lvi.ImageIndex = 0;
                lvi.Tag = ds;
                lvi.Checked = true;
            }
        }


        protected override void OnFinishClick(object sender, EventArgs e) 
        {
            if (!IsValidData())
                return;

            // The wait cursor doubles as a re-entry guard, so a second Finish click during a run
            // is ignored.
            if (this.Cursor == Cursors.WaitCursor)
                return;

            this.Cursor = Cursors.WaitCursor;
            
            wizardControl.FinishButton.Text = "Finish";
            
            // Runs synchronously on the UI thread, so the wait cursor stays until every checked
            // item has been tried.
            LoadDatasourceToDB();

            this.Cursor = Cursors.Default;

            // After errors, Yes keeps the wizard open with the label back at "Run" so that items
            // can be edited or unchecked and run again. No, or a run without errors, passes to the
            // base class to finish the wizard.
            if (_bHadErrors)
            {
                DialogResult dr = MessageBox.Show("Processing encountered some errors. \nWould you like to modify the data and run again?.",
                    "Load Datasource From File", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                if ( dr == DialogResult.Yes)
                {
                    wizardControl.FinishButton.Text = "Run";
                    _bHadErrors = false;
                    return;
                }
                else
                {
                    base.OnFinishClick(sender,e);
                    return;
                }
            } 
                            
            base.OnFinishClick(sender,e);
        }

        protected override void OnHelpClick(object sender, EventArgs e) 
        {
            cmnuLV_ViewLogs_Click(this, new EventArgs());
        }

        /// <summary>
        /// Entering the list page checks and parses the file only when _fileLoaded is false. Moving
        /// back and forth without changing the path therefore keeps the existing checks and run
        /// results. Any failure sends the wizard back to page 0 with focus on the path box.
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
                    // The FileInfo constructor can throw for a malformed path; that case is
                    // swallowed and fi stays null, so it is reported the same way as a missing
                    // file.
                    FileInfo fi = null;
                    try
                    {
                        fi = new FileInfo(txtFileName.Text);
                    }
                    catch {}

                    if (fi == null || !fi.Exists)
                    {
                        MessageBox.Show(string.Format("Filename: {0} - Not Found.", txtFileName.Text), "Load Datasource From File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        wc.SelectedIndex = 0;
                        txtFileName.Focus();
                    }
                    else
                    {
                        try
                        {
                            string loc = txtFileName.Text;
                            if (loc.Equals(""))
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
                        catch (Exception ex)
                        {
                            string strErr = CConst.GetMessageFromLocalizedError(ex.Message);
                            MessageBox.Show(strErr, "Load Datasources form File",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            CDiag.WriteLine(CMsg.GetString(_className, "GetLocation"), ex.Message, CDiag.DiagnosticLevel.Error);
                            wc.SelectedIndex = 0;
                            txtFileName.Focus();
                        }
                    }
                    wp.Refresh();
                }
            }
            // The update button is hidden again on every page change, here and in
            // OnWizardPageLeave, so it stays out of view whatever the base wizard does with it.
            wizardControl.UpdateButton.Hide();
        }

        protected override void OnWizardPageLeave(WizardPage wp, WizardControl wc) 
        {
            if (wp.Name == "wpFileInfo") 
            {
                wc.EnableNextButton = Status.Default; 
            }
            if (wp.Name == "wpDS")
            {
                wc.EnableNextButton = Status.Default; 
               
            }
            wizardControl.UpdateButton.Hide();
        }

        /// <summary>
        /// Closing only goes ahead after the user confirms with Yes; any other answer leaves the
        /// wizard open.
        /// </summary>
        protected override void OnCancelClick(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, 
                CMsg.GetString(_className, "ConfirmExit.Msg"), 
                CMsg.GetString(_className, "ConfirmExit.Title"),
                MessageBoxButtons.YesNo, 
                MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                base.OnCancelClick (sender, e);
            }
        }
       
        /// <summary>
        /// Any edit makes the loaded list stale, so the list is cleared and _fileLoaded reset. Next
        /// and Finish are enabled for any non-empty text; whether the file exists is checked only
        /// when the list page is entered.
        /// </summary>
        private void txtFileName_TextChanged(object sender, EventArgs e)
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
        /// Pairs with the Load handler and the constructor, which restore the size and column
        /// widths saved here.
        /// </summary>
        private void wizLoadDatasources_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CPrefs.SaveFormSize(this);
            CPrefs.SaveColumnWidths(lvDS, this.Name);
        }

        private void wizLoadDatasources_Load(object sender, System.EventArgs e)
        {
            CPrefs.LoadFormSize(this);
        }

        /// <summary>
        /// Each run writes to its own log file, named DSLoad_ followed by the 8-digit date, the
        /// 6-digit time and .log; a run at 14:05:09 ends in 140509.log. Every checked item is saved
        /// in turn, its icon is set to success or failure, and its error column shows "Done." or
        /// the error text. An exception marks only that item as failed, and the loop goes on.
        /// </summary>
        private void LoadDatasourceToDB()
        {
            lvDS.Cursor = Cursors.WaitCursor;
            string sNow = DateTime.Now.ToString("HHmmss");
            string sToday = DateTime.Now.ToString("yyyyMMdd");
            // Looked up by column object rather than a fixed number; with the twelve columns added
            // in InitializeComponent it is 11, the last sub-item that AddDSInfoToLV adds.
            int colIndex = lvDS.Columns.IndexOf(colErrors);
            _logFile = Path.Combine(_logPath, string.Format( "DSLoad_{0}{1}{2}", sToday, sNow, ".log"));
            CLogging.WriteLog(_logFile, string.Format("Start Loading DataSources from File - {0}", DateTime.Now.ToString()));
            string errMsg = "";

            for (int i=0; i<lvDS.CheckedItems.Count; i++)
            {
                try
                {
                    CDatasource ds = lvDS.CheckedItems[i].Tag as CDatasource;
                    if (SaveDataSources(ds, out errMsg))
                    {
                        lvDS.CheckedItems[i].ImageIndex = imgSuccessful;
                        errMsg = "Done.";
                    }
                    else
                    {
                        lvDS.CheckedItems[i].ImageIndex = imgUnsuccessful;
                        _bHadErrors = true;
                    }

                    lvDS.CheckedItems[i].SubItems[colIndex].Text = CConst.StripRMIFromMessage(errMsg.Trim());
                }
                catch (Exception ex)
                {
                    CLogging.WriteLog(_logFile, ex);
                    lvDS.CheckedItems[i].ImageIndex = imgUnsuccessful;
                    lvDS.CheckedItems[i].SubItems[colIndex].Text = CConst.StripRMIFromMessage(ex.Message.Trim());
                    _bHadErrors = true;
                }
            }

            // Both server caches are cleared once after the loop, so later reads reflect the
            // datasources just created.
            _eServer.Data.ClearCache();
            _eServer.DatasourceData.ClearCache();

            CLogging.WriteLog(_logFile, string.Format("End Loading DataSources from File - {0}", DateTime.Now.ToString()));
            lvDS.Cursor = Cursors.Default;

        }

        /// <summary>
        /// A fixed set of flags is stamped on the wrapped value before it is sent. The server call
        /// reports failure through LastServerCallError rather than by throwing; that error is
        /// logged, and its message, with the RMI part stripped, is returned in sErrMsg with false.
        /// </summary>
        private bool SaveDataSources(CDatasource ds, out string sErrMsg)
        {
            bool retVal = true;
            lvDS.Cursor = Cursors.WaitCursor;
            sErrMsg = "";
            ds.WmDSV.active = true;
            ds.WmDSV.configuredOnEnterpriseServer = false;
            ds.WmDSV.enterpriseServer = false;
            ds.WmDSV.maxAgents = 0;
            ds.WmDSV.local = false;
            ds.WmDSV.deleted = false;
            ds.WmDSV.currentTimeZoneOffset = 0;

            _eServer.DatasourceData.CreateDatasourceGlobal(ds.WmDSV);

            if (_eServer.DatasourceData.LastServerCallError != null)
            {
                CLogging.WriteLog(_logFile, _eServer.DatasourceData.LastServerCallError);
                sErrMsg = CConst.StripRMIFromMessage(_eServer.DatasourceData.LastServerCallError.Message.Trim());
                this.Cursor = Cursors.Default;
                retVal = false;
            }
            lvDS.Cursor = Cursors.Default;
            return retVal;
        }

        private void SetLVSIValue(ListViewItem.ListViewSubItem lvsi, string newValue)
        {
            string newText = (newValue == null) ? "" : newValue;
            if (!lvsi.Text.Equals(newText))
            {
                lvsi.Text = newText;
            }
        }

        /// <summary>
        /// The check and uncheck menu items only change Checked, and a run processes only checked
        /// items.
        /// </summary>
        private void cmnuLV_CheckAll_Click(object sender, System.EventArgs e)
        {
            for (int i=0; i<lvDS.Items.Count; i++)
            {
                lvDS.Items[i].Checked = true;
            }
        }

        private void cmnuLV_UncheckAll_Click(object sender, System.EventArgs e)
        {
            for (int i=0; i<lvDS.Items.Count; i++)
            {
                lvDS.Items[i].Checked = false;
            }
        }

        private void cmnuLV_CheckSelected_Click(object sender, System.EventArgs e)
        {
            for (int i=0; i<lvDS.SelectedItems.Count; i++)
            {
                lvDS.SelectedItems[i].Checked = true;
            }
        }

        private void cmnuLV_UncheckSelected_Click(object sender, System.EventArgs e)
        {
            for (int i=0; i<lvDS.SelectedItems.Count; i++)
            {
                lvDS.SelectedItems[i].Checked = false;
            }
        }

        /// <summary>
        /// After a run this leaves the failed items checked, so a second run retries only those;
        /// the icons come from the previous run.
        /// </summary>
        private void cmnuLV_UncheckSuccessful_Click(object sender, System.EventArgs e)
        {
            for (int i=0; i<lvDS.Items.Count; i++)
            {
                if (lvDS.Items[i].ImageIndex == imgSuccessful)
                {
                    lvDS.Items[i].Checked = false;
                }
            }
        }

        private void cmnuLV_UncheckFailed_Click(object sender, System.EventArgs e)
        {
            for (int i=0; i<lvDS.Items.Count; i++)
            {
                if (lvDS.Items[i].ImageIndex == imgUnsuccessful)
                {
                    lvDS.Items[i].Checked = false;
                }
            }
        }

        /// <summary>
        /// The chosen log is opened with Process.Start, so it opens in the program associated with
        /// .log files; any failure is shown in a message box.
        /// </summary>
        private void cmnuLV_ViewLogs_Click(object sender, System.EventArgs e)
        {
            string fileName;
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Multiselect = false;
            openFileDialog1.CheckPathExists = true;
            openFileDialog1.CheckFileExists = true;
            openFileDialog1.InitialDirectory = _logPath;
            openFileDialog1.DefaultExt = ".log";
            openFileDialog1.Filter = "log files (*.log)|*.log";   
   
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                fileName = openFileDialog1.FileName;
                if (fileName == "")
                    return;
                try
                {
                    System.Diagnostics.Process.Start(fileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Get Comma Delimited File Location",  MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void propDS_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
        {
            if(_inPropertyValueChanged)
                return;

            _inPropertyValueChanged = true;
            
            object oldValue = e.OldValue;
            object newValue = e.ChangedItem.Value;

            _inPropertyValueChanged = false;

            return;
        }

        /// <summary>
        /// The grid and the menu check mark are toggled together, then the selection is pushed to
        /// the grid so it shows the current row straight away.
        /// </summary>
        private void cmnuLV_ViewProps_Click(object sender, System.EventArgs e)
        {
            propDS.Visible = !propDS.Visible;
            cmnuLV_ViewProps.Checked = !cmnuLV_ViewProps.Checked;

            lvDS_Click(this, new EventArgs());
        }

        /// <summary>
        /// Only the first selected row is shown. The grid edits the same CDatasource object that
        /// LoadDatasourceToDB later reads from the item's Tag, so edits made here are what the next
        /// run sends. Hiding the grid detaches it from the object.
        /// </summary>
        private void lvDS_Click(object sender, System.EventArgs e)
        {
            if (lvDS.SelectedItems.Count > 0)
            {
                this.Cursor = Cursors.WaitCursor;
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
                this.Cursor = Cursors.Default;            
            }
        }

    }
}
