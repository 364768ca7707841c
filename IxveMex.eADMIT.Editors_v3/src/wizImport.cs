/*
 * Runs a wizard that imports a previously exported XML file into the connected server. The user
 * picks a file, which is version-transformed and parsed for data sources; then picks categories of
 * data, where checkboxes are enabled by the user's privileges and checking one also checks what it
 * depends on; then picks data sources and presses Import. IsValidData copies every selection into
 * the shared _Struct, which btnImport_Click passes with the file and a log path to
 * CTransmitData.StartImport. _fileLoaded records whether the current file name has been parsed,
 * and the Finish button is enabled only after an import succeeds, with every selection change
 * disabling it again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Forms;

using IxveMex.eADMIT.Common;


namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// Wizard that imports previously exported data from a file.
	/// </summary>
	public class wizImport : WizardDialog
	{
		private WizardPage wpgSelectDS;
		private WizardPage wpgSelectData;
		private WizardPage wpgFileLocation;
		private System.Windows.Forms.ListView lvRemoteServers;
        private System.Windows.Forms.ColumnHeader colRSName;
        private System.Windows.Forms.ColumnHeader colRSDescription;
		private System.Windows.Forms.CheckBox chkUserAccts;
		private System.Windows.Forms.CheckBox chkUserPrefs;
		private System.Windows.Forms.CheckBox chkDS;
		private System.Windows.Forms.CheckBox chkEntities;
		private System.Windows.Forms.CheckBox chkFields;
		private System.Windows.Forms.CheckBox chkEquivalencies;
		private System.Windows.Forms.CheckBox chkRptDefs;
		private System.Windows.Forms.CheckBox chkInstances;
		private System.Windows.Forms.CheckBox chkSchedules;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnFolder;
		private WizardPage wpgFinish;
		private System.Windows.Forms.ProgressBar progBar;
		private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblProcess;
		private System.Windows.Forms.Label lblFinish;
		private System.Windows.Forms.TextBox txtFileName;
		private System.Windows.Forms.Label lblSubTitle;

		private System.ComponentModel.IContainer components = null;
		public CEServer _eServer = null;
		private CTransmitData _eTData = null;
		/// <summary>
		/// Refilled by IsValidData before each import. Every flag is reassigned each time, so a
		/// category left over from an earlier attempt in the same dialog is not carried into the
		/// next one.
		/// </summary>
		private CTransmitData.TransmitStruct _Struct;
		/// <summary>
		/// Set once in the constructor along with dtYTD, so every import run from one dialog
		/// instance writes to the same log file name, for example ImportLog_ followed by the date
		/// and then 140509 for 14:05:09.
		/// </summary>
		private string dtHMS;
        private System.Windows.Forms.ColumnHeader colUserName;
        private System.Windows.Forms.ColumnHeader colPWD;
        private System.Windows.Forms.ColumnHeader colHost_URL;
        private string dtYTD;
        private System.Windows.Forms.CheckBox chkFolders;
		private System.Windows.Forms.CheckBox chkRptResults;
        private System.Windows.Forms.Button btnImport;
		private string _className;

		/// <summary>
		/// Page indexes follow the order passed to WizardPages.AddRange: file location 0, select
		/// data 1, select data sources 2, finish 3. The finish-page code uses 2 and 3 directly.
		/// </summary>
		private int wpGetLocation = 0;
		private int wpSelectData = 1;

		/// <summary>
		/// True only after the file named in txtFileName has been transformed and its data sources
		/// listed. Any edit to the text box resets it, so the select-data page parses the file
		/// again.
		/// </summary>
		private bool _fileLoaded = false;
		/// <summary>
		/// Holds the result of the last StartImport call. While it is true, entering or leaving the
		/// data source page does not disable Finish.
		/// </summary>
		private bool _ImportCompleted = false;
		private System.Windows.Forms.CheckBox chkUDC;
		private System.Windows.Forms.CheckBox chkProspectPages;
        private System.Windows.Forms.CheckBox chkRAD;

		/// <summary>
		/// Becomes true once the user answers OK-to-all in DeselectWarning, and then silences every
		/// later dependency warning for the life of the dialog.
		/// </summary>
		private bool _okResponseToAll = false;

		public wizImport(CEServer server)
		{
			InitializeComponent();
			this.Icon = Constants.APP_ICON;

			_className = this.GetType().Name;

            _eServer = server;
			// Both stamps are taken when the dialog is built, not when the import runs.
			dtHMS = System.DateTime.Now.ToString("HHmmss");
			dtYTD = System.DateTime.Now.ToString("yyyyMMdd");

			_eTData  = new CTransmitData(_eServer);
			_Struct = new CTransmitData.TransmitStruct();

			_fileLoaded = false;

			// A disabled box is also skipped by the cascade handlers below, because each one tests
			// Enabled before checking a dependency, so a missing privilege stops that category
			// from being pulled in automatically.
			chkUserAccts.Enabled = _eServer.SecurityData.UserHasPrivilege("UserEdit");
			chkFolders.Enabled = _eServer.SecurityData.UserHasPrivilege("UserEdit");

			chkDS.Enabled = _eServer.SecurityData.UserHasPrivilege("DatasourceEdit");

            // User preferences can never be chosen, so IncludeUserPreferences always ends up
            // false.
            chkUserPrefs.Enabled = false;

			chkEntities.Enabled = _eServer.SecurityData.UserHasPrivilege("MappingEdit");
			chkFields.Enabled = _eServer.SecurityData.UserHasPrivilege("MappingEdit");
			chkEquivalencies.Enabled = _eServer.SecurityData.UserHasPrivilege("MappingEdit");

			chkInstances.Enabled = _eServer.SecurityData.UserHasPrivilege("EntityDataEdit");

			chkRptDefs.Enabled = _eServer.SecurityData.UserHasPrivilege("EnterpriseReportDefinitionEdit") ||
								 _eServer.SecurityData.UserHasPrivilege("WebReportDefinitionEdit");

			chkSchedules.Enabled = _eServer.SecurityData.UserHasPrivilege("ScheduleDefinitionEdit");

            chkRAD.Enabled = _eServer.Data.IsAutoDownloadGUIEnabled;
            chkRAD.Visible = _eServer.Data.IsAutoDownloadGUIEnabled;

			// hide these controls for Client
			chkEntities.Visible = _eServer.Data.IsEnterpriseServer;
			chkFields.Visible = _eServer.Data.IsEnterpriseServer;
			chkEquivalencies.Visible = _eServer.Data.IsEnterpriseServer;
			chkInstances.Visible = _eServer.Data.IsEnterpriseServer;

			chkUDC.Enabled = _eServer.Data.IsEnterpriseServer;
			chkUDC.Visible = _eServer.Data.IsEnterpriseServer;

			chkProspectPages.Enabled = false;	// Doesn't mean anything in this version

			// Next stays off until txtFileName_TextChanged sees a non-empty name. The Import
			// button stays off until the data source page is entered and a privilege check passes.
			wizardControl.EnableFinishButton = Crownwood.DotNetMagic.Controls.Status.No;
			wizardControl.EnableNextButton = Crownwood.DotNetMagic.Controls.Status.No;
            btnImport.Enabled = false;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// Drops the reference to the import helper.
				_eTData = null;
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wizImport));
            this.wpgSelectDS = new Crownwood.DotNetMagic.Controls.WizardPage();
            this.btnImport = new System.Windows.Forms.Button();
            this.lvRemoteServers = new System.Windows.Forms.ListView();
            this.colRSName = new System.Windows.Forms.ColumnHeader();
            this.colUserName = new System.Windows.Forms.ColumnHeader();
            this.colPWD = new System.Windows.Forms.ColumnHeader();
            this.colRSDescription = new System.Windows.Forms.ColumnHeader();
            this.colHost_URL = new System.Windows.Forms.ColumnHeader();
            this.wpgSelectData = new Crownwood.DotNetMagic.Controls.WizardPage();
            this.chkRAD = new System.Windows.Forms.CheckBox();
            this.chkProspectPages = new System.Windows.Forms.CheckBox();
            this.chkUDC = new System.Windows.Forms.CheckBox();
            this.chkRptResults = new System.Windows.Forms.CheckBox();
            this.chkFolders = new System.Windows.Forms.CheckBox();
            this.chkSchedules = new System.Windows.Forms.CheckBox();
            this.chkInstances = new System.Windows.Forms.CheckBox();
            this.chkRptDefs = new System.Windows.Forms.CheckBox();
            this.chkEquivalencies = new System.Windows.Forms.CheckBox();
            this.chkFields = new System.Windows.Forms.CheckBox();
            this.chkEntities = new System.Windows.Forms.CheckBox();
            this.chkDS = new System.Windows.Forms.CheckBox();
            this.chkUserPrefs = new System.Windows.Forms.CheckBox();
            this.chkUserAccts = new System.Windows.Forms.CheckBox();
            this.wpgFileLocation = new Crownwood.DotNetMagic.Controls.WizardPage();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnFolder = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.wpgFinish = new Crownwood.DotNetMagic.Controls.WizardPage();
            this.lblSubTitle = new System.Windows.Forms.Label();
            this.progBar = new System.Windows.Forms.ProgressBar();
            this.lblFinish = new System.Windows.Forms.Label();
            this.lblProcess = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.wpgSelectDS.SuspendLayout();
            this.wpgSelectData.SuspendLayout();
            this.wpgFileLocation.SuspendLayout();
            this.wpgFinish.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardControl
            // 
            this.wizardControl.AccessibleDescription = resources.GetString("wizardControl.AccessibleDescription");
            this.wizardControl.AccessibleName = resources.GetString("wizardControl.AccessibleName");
            this.wizardControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wizardControl.Anchor")));
            this.wizardControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizardControl.BackgroundImage")));
            this.wizardControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wizardControl.Dock")));
            this.wizardControl.Enabled = ((bool)(resources.GetObject("wizardControl.Enabled")));
            this.wizardControl.Font = ((System.Drawing.Font)(resources.GetObject("wizardControl.Font")));
            this.wizardControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wizardControl.ImeMode")));
            this.wizardControl.Location = ((System.Drawing.Point)(resources.GetObject("wizardControl.Location")));
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wizardControl.RightToLeft")));
            this.wizardControl.SelectedIndex = 1;
            this.wizardControl.Size = ((System.Drawing.Size)(resources.GetObject("wizardControl.Size")));
            this.wizardControl.Title = resources.GetString("wizardControl.Title");
            this.wizardControl.Visible = ((bool)(resources.GetObject("wizardControl.Visible")));
            this.wizardControl.WizardPages.AddRange(new Crownwood.DotNetMagic.Controls.WizardPage[] {
            this.wpgFileLocation,
            this.wpgSelectData,
            this.wpgSelectDS,
            this.wpgFinish});
            this.wizardControl.Load += new System.EventHandler(this.wizardControl_Load);
            // 
            // wpgSelectDS
            // 
            this.wpgSelectDS.AccessibleDescription = resources.GetString("wpgSelectDS.AccessibleDescription");
            this.wpgSelectDS.AccessibleName = resources.GetString("wpgSelectDS.AccessibleName");
            this.wpgSelectDS.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wpgSelectDS.Anchor")));
            this.wpgSelectDS.AutoScroll = ((bool)(resources.GetObject("wpgSelectDS.AutoScroll")));
            this.wpgSelectDS.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wpgSelectDS.AutoScrollMargin")));
            this.wpgSelectDS.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wpgSelectDS.AutoScrollMinSize")));
            this.wpgSelectDS.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wpgSelectDS.BackgroundImage")));
            this.wpgSelectDS.CaptionTitle = resources.GetString("wpgSelectDS.CaptionTitle");
            this.wpgSelectDS.Controls.Add(this.btnImport);
            this.wpgSelectDS.Controls.Add(this.lvRemoteServers);
            this.wpgSelectDS.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wpgSelectDS.Dock")));
            this.wpgSelectDS.Enabled = ((bool)(resources.GetObject("wpgSelectDS.Enabled")));
            this.wpgSelectDS.Font = ((System.Drawing.Font)(resources.GetObject("wpgSelectDS.Font")));
            this.wpgSelectDS.FullPage = false;
            this.wpgSelectDS.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wpgSelectDS.ImeMode")));
            this.wpgSelectDS.Location = ((System.Drawing.Point)(resources.GetObject("wpgSelectDS.Location")));
            this.wpgSelectDS.Name = "wpgSelectDS";
            this.wpgSelectDS.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wpgSelectDS.RightToLeft")));
            this.wpgSelectDS.Selected = false;
            this.wpgSelectDS.Size = ((System.Drawing.Size)(resources.GetObject("wpgSelectDS.Size")));
            this.wpgSelectDS.SubTitle = resources.GetString("wpgSelectDS.SubTitle");
            this.wpgSelectDS.TabIndex = ((int)(resources.GetObject("wpgSelectDS.TabIndex")));
            this.wpgSelectDS.Text = resources.GetString("wpgSelectDS.Text");
            this.wpgSelectDS.Title = resources.GetString("wpgSelectDS.Title");
            this.wpgSelectDS.Visible = ((bool)(resources.GetObject("wpgSelectDS.Visible")));
            // 
            // btnImport
            // 
            this.btnImport.AccessibleDescription = resources.GetString("btnImport.AccessibleDescription");
            this.btnImport.AccessibleName = resources.GetString("btnImport.AccessibleName");
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnImport.Anchor")));
            this.btnImport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnImport.BackgroundImage")));
            this.btnImport.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnImport.Dock")));
            this.btnImport.Enabled = ((bool)(resources.GetObject("btnImport.Enabled")));
            this.btnImport.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnImport.FlatStyle")));
            this.btnImport.Font = ((System.Drawing.Font)(resources.GetObject("btnImport.Font")));
            this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.Image")));
            this.btnImport.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnImport.ImageAlign")));
            this.btnImport.ImageIndex = ((int)(resources.GetObject("btnImport.ImageIndex")));
            this.btnImport.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnImport.ImeMode")));
            this.btnImport.Location = ((System.Drawing.Point)(resources.GetObject("btnImport.Location")));
            this.btnImport.Name = "btnImport";
            this.btnImport.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnImport.RightToLeft")));
            this.btnImport.Size = ((System.Drawing.Size)(resources.GetObject("btnImport.Size")));
            this.btnImport.TabIndex = ((int)(resources.GetObject("btnImport.TabIndex")));
            this.btnImport.Text = resources.GetString("btnImport.Text");
            this.btnImport.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnImport.TextAlign")));
            this.btnImport.Visible = ((bool)(resources.GetObject("btnImport.Visible")));
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // lvRemoteServers
            // 
            this.lvRemoteServers.AccessibleDescription = resources.GetString("lvRemoteServers.AccessibleDescription");
            this.lvRemoteServers.AccessibleName = resources.GetString("lvRemoteServers.AccessibleName");
            this.lvRemoteServers.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvRemoteServers.Alignment")));
            this.lvRemoteServers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvRemoteServers.Anchor")));
            this.lvRemoteServers.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvRemoteServers.BackgroundImage")));
            this.lvRemoteServers.CheckBoxes = true;
            this.lvRemoteServers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colRSName,
            this.colUserName,
            this.colPWD,
            this.colRSDescription,
            this.colHost_URL});
            this.lvRemoteServers.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvRemoteServers.Dock")));
            this.lvRemoteServers.Enabled = ((bool)(resources.GetObject("lvRemoteServers.Enabled")));
            this.lvRemoteServers.Font = ((System.Drawing.Font)(resources.GetObject("lvRemoteServers.Font")));
            this.lvRemoteServers.FullRowSelect = true;
            this.lvRemoteServers.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvRemoteServers.ImeMode")));
            this.lvRemoteServers.LabelWrap = ((bool)(resources.GetObject("lvRemoteServers.LabelWrap")));
            this.lvRemoteServers.Location = ((System.Drawing.Point)(resources.GetObject("lvRemoteServers.Location")));
            this.lvRemoteServers.Name = "lvRemoteServers";
            this.lvRemoteServers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvRemoteServers.RightToLeft")));
            this.lvRemoteServers.Size = ((System.Drawing.Size)(resources.GetObject("lvRemoteServers.Size")));
            this.lvRemoteServers.TabIndex = ((int)(resources.GetObject("lvRemoteServers.TabIndex")));
            this.lvRemoteServers.Text = resources.GetString("lvRemoteServers.Text");
            this.lvRemoteServers.View = System.Windows.Forms.View.Details;
            this.lvRemoteServers.Visible = ((bool)(resources.GetObject("lvRemoteServers.Visible")));
            this.lvRemoteServers.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvRemoteServers_ItemCheck);
            // 
            // colRSName
            // 
            this.colRSName.Text = resources.GetString("colRSName.Text");
            this.colRSName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colRSName.TextAlign")));
            this.colRSName.Width = ((int)(resources.GetObject("colRSName.Width")));
            // 
            // colUserName
            // 
            this.colUserName.Text = resources.GetString("colUserName.Text");
            this.colUserName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colUserName.TextAlign")));
            this.colUserName.Width = ((int)(resources.GetObject("colUserName.Width")));
            // 
            // colPWD
            // 
            this.colPWD.Text = resources.GetString("colPWD.Text");
            this.colPWD.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colPWD.TextAlign")));
            this.colPWD.Width = ((int)(resources.GetObject("colPWD.Width")));
            // 
            // colRSDescription
            // 
            this.colRSDescription.Text = resources.GetString("colRSDescription.Text");
            this.colRSDescription.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colRSDescription.TextAlign")));
            this.colRSDescription.Width = ((int)(resources.GetObject("colRSDescription.Width")));
            // 
            // colHost_URL
            // 
            this.colHost_URL.Text = resources.GetString("colHost_URL.Text");
            this.colHost_URL.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colHost_URL.TextAlign")));
            this.colHost_URL.Width = ((int)(resources.GetObject("colHost_URL.Width")));
            // 
            // wpgSelectData
            // 
            this.wpgSelectData.AccessibleDescription = resources.GetString("wpgSelectData.AccessibleDescription");
            this.wpgSelectData.AccessibleName = resources.GetString("wpgSelectData.AccessibleName");
            this.wpgSelectData.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wpgSelectData.Anchor")));
            this.wpgSelectData.AutoScroll = ((bool)(resources.GetObject("wpgSelectData.AutoScroll")));
            this.wpgSelectData.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wpgSelectData.AutoScrollMargin")));
            this.wpgSelectData.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wpgSelectData.AutoScrollMinSize")));
            this.wpgSelectData.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wpgSelectData.BackgroundImage")));
            this.wpgSelectData.CaptionTitle = resources.GetString("wpgSelectData.CaptionTitle");
            this.wpgSelectData.Controls.Add(this.chkRAD);
            this.wpgSelectData.Controls.Add(this.chkProspectPages);
            this.wpgSelectData.Controls.Add(this.chkUDC);
            this.wpgSelectData.Controls.Add(this.chkRptResults);
            this.wpgSelectData.Controls.Add(this.chkFolders);
            this.wpgSelectData.Controls.Add(this.chkSchedules);
            this.wpgSelectData.Controls.Add(this.chkInstances);
            this.wpgSelectData.Controls.Add(this.chkRptDefs);
            this.wpgSelectData.Controls.Add(this.chkEquivalencies);
            this.wpgSelectData.Controls.Add(this.chkFields);
            this.wpgSelectData.Controls.Add(this.chkEntities);
            this.wpgSelectData.Controls.Add(this.chkDS);
            this.wpgSelectData.Controls.Add(this.chkUserPrefs);
            this.wpgSelectData.Controls.Add(this.chkUserAccts);
            this.wpgSelectData.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wpgSelectData.Dock")));
            this.wpgSelectData.Enabled = ((bool)(resources.GetObject("wpgSelectData.Enabled")));
            this.wpgSelectData.Font = ((System.Drawing.Font)(resources.GetObject("wpgSelectData.Font")));
            this.wpgSelectData.FullPage = false;
            this.wpgSelectData.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wpgSelectData.ImeMode")));
            this.wpgSelectData.Location = ((System.Drawing.Point)(resources.GetObject("wpgSelectData.Location")));
            this.wpgSelectData.Name = "wpgSelectData";
            this.wpgSelectData.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wpgSelectData.RightToLeft")));
            this.wpgSelectData.Size = ((System.Drawing.Size)(resources.GetObject("wpgSelectData.Size")));
            this.wpgSelectData.SubTitle = resources.GetString("wpgSelectData.SubTitle");
            this.wpgSelectData.TabIndex = ((int)(resources.GetObject("wpgSelectData.TabIndex")));
            this.wpgSelectData.Text = resources.GetString("wpgSelectData.Text");
            this.wpgSelectData.Title = resources.GetString("wpgSelectData.Title");
            this.wpgSelectData.Visible = ((bool)(resources.GetObject("wpgSelectData.Visible")));
            // 
            // chkRAD
            // 
            this.chkRAD.AccessibleDescription = resources.GetString("chkRAD.AccessibleDescription");
            this.chkRAD.AccessibleName = resources.GetString("chkRAD.AccessibleName");
            this.chkRAD.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkRAD.Anchor")));
            this.chkRAD.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkRAD.Appearance")));
            this.chkRAD.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRAD.BackgroundImage")));
            this.chkRAD.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkRAD.CheckAlign")));
            this.chkRAD.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkRAD.Dock")));
            this.chkRAD.Enabled = ((bool)(resources.GetObject("chkRAD.Enabled")));
            this.chkRAD.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkRAD.FlatStyle")));
            this.chkRAD.Font = ((System.Drawing.Font)(resources.GetObject("chkRAD.Font")));
            this.chkRAD.Image = ((System.Drawing.Image)(resources.GetObject("chkRAD.Image")));
            this.chkRAD.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkRAD.ImageAlign")));
            this.chkRAD.ImageIndex = ((int)(resources.GetObject("chkRAD.ImageIndex")));
            this.chkRAD.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkRAD.ImeMode")));
            this.chkRAD.Location = ((System.Drawing.Point)(resources.GetObject("chkRAD.Location")));
            this.chkRAD.Name = "chkRAD";
            this.chkRAD.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkRAD.RightToLeft")));
            this.chkRAD.Size = ((System.Drawing.Size)(resources.GetObject("chkRAD.Size")));
            this.chkRAD.TabIndex = ((int)(resources.GetObject("chkRAD.TabIndex")));
            this.chkRAD.Text = resources.GetString("chkRAD.Text");
            this.chkRAD.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkRAD.TextAlign")));
            this.chkRAD.Visible = ((bool)(resources.GetObject("chkRAD.Visible")));
            // 
            // chkProspectPages
            // 
            this.chkProspectPages.AccessibleDescription = resources.GetString("chkProspectPages.AccessibleDescription");
            this.chkProspectPages.AccessibleName = resources.GetString("chkProspectPages.AccessibleName");
            this.chkProspectPages.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkProspectPages.Anchor")));
            this.chkProspectPages.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkProspectPages.Appearance")));
            this.chkProspectPages.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkProspectPages.BackgroundImage")));
            this.chkProspectPages.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkProspectPages.CheckAlign")));
            this.chkProspectPages.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkProspectPages.Dock")));
            this.chkProspectPages.Enabled = ((bool)(resources.GetObject("chkProspectPages.Enabled")));
            this.chkProspectPages.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkProspectPages.FlatStyle")));
            this.chkProspectPages.Font = ((System.Drawing.Font)(resources.GetObject("chkProspectPages.Font")));
            this.chkProspectPages.Image = ((System.Drawing.Image)(resources.GetObject("chkProspectPages.Image")));
            this.chkProspectPages.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkProspectPages.ImageAlign")));
            this.chkProspectPages.ImageIndex = ((int)(resources.GetObject("chkProspectPages.ImageIndex")));
            this.chkProspectPages.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkProspectPages.ImeMode")));
            this.chkProspectPages.Location = ((System.Drawing.Point)(resources.GetObject("chkProspectPages.Location")));
            this.chkProspectPages.Name = "chkProspectPages";
            this.chkProspectPages.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkProspectPages.RightToLeft")));
            this.chkProspectPages.Size = ((System.Drawing.Size)(resources.GetObject("chkProspectPages.Size")));
            this.chkProspectPages.TabIndex = ((int)(resources.GetObject("chkProspectPages.TabIndex")));
            this.chkProspectPages.Text = resources.GetString("chkProspectPages.Text");
            this.chkProspectPages.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkProspectPages.TextAlign")));
            this.chkProspectPages.Visible = ((bool)(resources.GetObject("chkProspectPages.Visible")));
            this.chkProspectPages.CheckedChanged += new System.EventHandler(this.chkProspectPages_CheckedChanged);
            // 
            // chkUDC
            // 
            this.chkUDC.AccessibleDescription = resources.GetString("chkUDC.AccessibleDescription");
            this.chkUDC.AccessibleName = resources.GetString("chkUDC.AccessibleName");
            this.chkUDC.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkUDC.Anchor")));
            this.chkUDC.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkUDC.Appearance")));
            this.chkUDC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkUDC.BackgroundImage")));
            this.chkUDC.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkUDC.CheckAlign")));
            this.chkUDC.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkUDC.Dock")));
            this.chkUDC.Enabled = ((bool)(resources.GetObject("chkUDC.Enabled")));
            this.chkUDC.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkUDC.FlatStyle")));
            this.chkUDC.Font = ((System.Drawing.Font)(resources.GetObject("chkUDC.Font")));
            this.chkUDC.Image = ((System.Drawing.Image)(resources.GetObject("chkUDC.Image")));
            this.chkUDC.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkUDC.ImageAlign")));
            this.chkUDC.ImageIndex = ((int)(resources.GetObject("chkUDC.ImageIndex")));
            this.chkUDC.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkUDC.ImeMode")));
            this.chkUDC.Location = ((System.Drawing.Point)(resources.GetObject("chkUDC.Location")));
            this.chkUDC.Name = "chkUDC";
            this.chkUDC.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkUDC.RightToLeft")));
            this.chkUDC.Size = ((System.Drawing.Size)(resources.GetObject("chkUDC.Size")));
            this.chkUDC.TabIndex = ((int)(resources.GetObject("chkUDC.TabIndex")));
            this.chkUDC.Text = resources.GetString("chkUDC.Text");
            this.chkUDC.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkUDC.TextAlign")));
            this.chkUDC.Visible = ((bool)(resources.GetObject("chkUDC.Visible")));
            this.chkUDC.CheckedChanged += new System.EventHandler(this.chkUDC_CheckedChanged);
            // 
            // chkRptResults
            // 
            this.chkRptResults.AccessibleDescription = resources.GetString("chkRptResults.AccessibleDescription");
            this.chkRptResults.AccessibleName = resources.GetString("chkRptResults.AccessibleName");
            this.chkRptResults.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkRptResults.Anchor")));
            this.chkRptResults.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkRptResults.Appearance")));
            this.chkRptResults.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRptResults.BackgroundImage")));
            this.chkRptResults.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkRptResults.CheckAlign")));
            this.chkRptResults.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkRptResults.Dock")));
            this.chkRptResults.Enabled = ((bool)(resources.GetObject("chkRptResults.Enabled")));
            this.chkRptResults.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkRptResults.FlatStyle")));
            this.chkRptResults.Font = ((System.Drawing.Font)(resources.GetObject("chkRptResults.Font")));
            this.chkRptResults.Image = ((System.Drawing.Image)(resources.GetObject("chkRptResults.Image")));
            this.chkRptResults.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkRptResults.ImageAlign")));
            this.chkRptResults.ImageIndex = ((int)(resources.GetObject("chkRptResults.ImageIndex")));
            this.chkRptResults.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkRptResults.ImeMode")));
            this.chkRptResults.Location = ((System.Drawing.Point)(resources.GetObject("chkRptResults.Location")));
            this.chkRptResults.Name = "chkRptResults";
            this.chkRptResults.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkRptResults.RightToLeft")));
            this.chkRptResults.Size = ((System.Drawing.Size)(resources.GetObject("chkRptResults.Size")));
            this.chkRptResults.TabIndex = ((int)(resources.GetObject("chkRptResults.TabIndex")));
            this.chkRptResults.Text = resources.GetString("chkRptResults.Text");
            this.chkRptResults.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkRptResults.TextAlign")));
            this.chkRptResults.Visible = ((bool)(resources.GetObject("chkRptResults.Visible")));
            this.chkRptResults.CheckedChanged += new System.EventHandler(this.chkRptResults_CheckedChanged);
            // 
            // chkFolders
            // 
            this.chkFolders.AccessibleDescription = resources.GetString("chkFolders.AccessibleDescription");
            this.chkFolders.AccessibleName = resources.GetString("chkFolders.AccessibleName");
            this.chkFolders.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkFolders.Anchor")));
            this.chkFolders.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkFolders.Appearance")));
            this.chkFolders.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkFolders.BackgroundImage")));
            this.chkFolders.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkFolders.CheckAlign")));
            this.chkFolders.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkFolders.Dock")));
            this.chkFolders.Enabled = ((bool)(resources.GetObject("chkFolders.Enabled")));
            this.chkFolders.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkFolders.FlatStyle")));
            this.chkFolders.Font = ((System.Drawing.Font)(resources.GetObject("chkFolders.Font")));
            this.chkFolders.Image = ((System.Drawing.Image)(resources.GetObject("chkFolders.Image")));
            this.chkFolders.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkFolders.ImageAlign")));
            this.chkFolders.ImageIndex = ((int)(resources.GetObject("chkFolders.ImageIndex")));
            this.chkFolders.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkFolders.ImeMode")));
            this.chkFolders.Location = ((System.Drawing.Point)(resources.GetObject("chkFolders.Location")));
            this.chkFolders.Name = "chkFolders";
            this.chkFolders.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkFolders.RightToLeft")));
            this.chkFolders.Size = ((System.Drawing.Size)(resources.GetObject("chkFolders.Size")));
            this.chkFolders.TabIndex = ((int)(resources.GetObject("chkFolders.TabIndex")));
            this.chkFolders.Text = resources.GetString("chkFolders.Text");
            this.chkFolders.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkFolders.TextAlign")));
            this.chkFolders.Visible = ((bool)(resources.GetObject("chkFolders.Visible")));
            this.chkFolders.CheckedChanged += new System.EventHandler(this.chkFolders_CheckedChanged);
            // 
            // chkSchedules
            // 
            this.chkSchedules.AccessibleDescription = resources.GetString("chkSchedules.AccessibleDescription");
            this.chkSchedules.AccessibleName = resources.GetString("chkSchedules.AccessibleName");
            this.chkSchedules.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkSchedules.Anchor")));
            this.chkSchedules.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkSchedules.Appearance")));
            this.chkSchedules.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkSchedules.BackgroundImage")));
            this.chkSchedules.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkSchedules.CheckAlign")));
            this.chkSchedules.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkSchedules.Dock")));
            this.chkSchedules.Enabled = ((bool)(resources.GetObject("chkSchedules.Enabled")));
            this.chkSchedules.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkSchedules.FlatStyle")));
            this.chkSchedules.Font = ((System.Drawing.Font)(resources.GetObject("chkSchedules.Font")));
            this.chkSchedules.Image = ((System.Drawing.Image)(resources.GetObject("chkSchedules.Image")));
            this.chkSchedules.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkSchedules.ImageAlign")));
            this.chkSchedules.ImageIndex = ((int)(resources.GetObject("chkSchedules.ImageIndex")));
            this.chkSchedules.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkSchedules.ImeMode")));
            this.chkSchedules.Location = ((System.Drawing.Point)(resources.GetObject("chkSchedules.Location")));
            this.chkSchedules.Name = "chkSchedules";
            this.chkSchedules.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkSchedules.RightToLeft")));
            this.chkSchedules.Size = ((System.Drawing.Size)(resources.GetObject("chkSchedules.Size")));
            this.chkSchedules.TabIndex = ((int)(resources.GetObject("chkSchedules.TabIndex")));
            this.chkSchedules.Text = resources.GetString("chkSchedules.Text");
            this.chkSchedules.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkSchedules.TextAlign")));
            this.chkSchedules.Visible = ((bool)(resources.GetObject("chkSchedules.Visible")));
            this.chkSchedules.CheckedChanged += new System.EventHandler(this.chkSchedules_CheckedChanged);
            // 
            // chkInstances
            // 
            this.chkInstances.AccessibleDescription = resources.GetString("chkInstances.AccessibleDescription");
            this.chkInstances.AccessibleName = resources.GetString("chkInstances.AccessibleName");
            this.chkInstances.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkInstances.Anchor")));
            this.chkInstances.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkInstances.Appearance")));
            this.chkInstances.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkInstances.BackgroundImage")));
            this.chkInstances.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkInstances.CheckAlign")));
            this.chkInstances.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkInstances.Dock")));
            this.chkInstances.Enabled = ((bool)(resources.GetObject("chkInstances.Enabled")));
            this.chkInstances.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkInstances.FlatStyle")));
            this.chkInstances.Font = ((System.Drawing.Font)(resources.GetObject("chkInstances.Font")));
            this.chkInstances.Image = ((System.Drawing.Image)(resources.GetObject("chkInstances.Image")));
            this.chkInstances.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkInstances.ImageAlign")));
            this.chkInstances.ImageIndex = ((int)(resources.GetObject("chkInstances.ImageIndex")));
            this.chkInstances.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkInstances.ImeMode")));
            this.chkInstances.Location = ((System.Drawing.Point)(resources.GetObject("chkInstances.Location")));
            this.chkInstances.Name = "chkInstances";
            this.chkInstances.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkInstances.RightToLeft")));
            this.chkInstances.Size = ((System.Drawing.Size)(resources.GetObject("chkInstances.Size")));
            this.chkInstances.TabIndex = ((int)(resources.GetObject("chkInstances.TabIndex")));
            this.chkInstances.Text = resources.GetString("chkInstances.Text");
            this.chkInstances.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkInstances.TextAlign")));
            this.chkInstances.Visible = ((bool)(resources.GetObject("chkInstances.Visible")));
            this.chkInstances.CheckedChanged += new System.EventHandler(this.chkInstances_CheckedChanged);
            // 
            // chkRptDefs
            // 
            this.chkRptDefs.AccessibleDescription = resources.GetString("chkRptDefs.AccessibleDescription");
            this.chkRptDefs.AccessibleName = resources.GetString("chkRptDefs.AccessibleName");
            this.chkRptDefs.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkRptDefs.Anchor")));
            this.chkRptDefs.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkRptDefs.Appearance")));
            this.chkRptDefs.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRptDefs.BackgroundImage")));
            this.chkRptDefs.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkRptDefs.CheckAlign")));
            this.chkRptDefs.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkRptDefs.Dock")));
            this.chkRptDefs.Enabled = ((bool)(resources.GetObject("chkRptDefs.Enabled")));
            this.chkRptDefs.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkRptDefs.FlatStyle")));
            this.chkRptDefs.Font = ((System.Drawing.Font)(resources.GetObject("chkRptDefs.Font")));
            this.chkRptDefs.Image = ((System.Drawing.Image)(resources.GetObject("chkRptDefs.Image")));
            this.chkRptDefs.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkRptDefs.ImageAlign")));
            this.chkRptDefs.ImageIndex = ((int)(resources.GetObject("chkRptDefs.ImageIndex")));
            this.chkRptDefs.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkRptDefs.ImeMode")));
            this.chkRptDefs.Location = ((System.Drawing.Point)(resources.GetObject("chkRptDefs.Location")));
            this.chkRptDefs.Name = "chkRptDefs";
            this.chkRptDefs.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkRptDefs.RightToLeft")));
            this.chkRptDefs.Size = ((System.Drawing.Size)(resources.GetObject("chkRptDefs.Size")));
            this.chkRptDefs.TabIndex = ((int)(resources.GetObject("chkRptDefs.TabIndex")));
            this.chkRptDefs.Text = resources.GetString("chkRptDefs.Text");
            this.chkRptDefs.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkRptDefs.TextAlign")));
            this.chkRptDefs.Visible = ((bool)(resources.GetObject("chkRptDefs.Visible")));
            this.chkRptDefs.CheckedChanged += new System.EventHandler(this.chkRptDefs_CheckedChanged);
            // 
            // chkEquivalencies
            // 
            this.chkEquivalencies.AccessibleDescription = resources.GetString("chkEquivalencies.AccessibleDescription");
            this.chkEquivalencies.AccessibleName = resources.GetString("chkEquivalencies.AccessibleName");
            this.chkEquivalencies.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkEquivalencies.Anchor")));
            this.chkEquivalencies.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkEquivalencies.Appearance")));
            this.chkEquivalencies.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkEquivalencies.BackgroundImage")));
            this.chkEquivalencies.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkEquivalencies.CheckAlign")));
            this.chkEquivalencies.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkEquivalencies.Dock")));
            this.chkEquivalencies.Enabled = ((bool)(resources.GetObject("chkEquivalencies.Enabled")));
            this.chkEquivalencies.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkEquivalencies.FlatStyle")));
            this.chkEquivalencies.Font = ((System.Drawing.Font)(resources.GetObject("chkEquivalencies.Font")));
            this.chkEquivalencies.Image = ((System.Drawing.Image)(resources.GetObject("chkEquivalencies.Image")));
            this.chkEquivalencies.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkEquivalencies.ImageAlign")));
            this.chkEquivalencies.ImageIndex = ((int)(resources.GetObject("chkEquivalencies.ImageIndex")));
            this.chkEquivalencies.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkEquivalencies.ImeMode")));
            this.chkEquivalencies.Location = ((System.Drawing.Point)(resources.GetObject("chkEquivalencies.Location")));
            this.chkEquivalencies.Name = "chkEquivalencies";
            this.chkEquivalencies.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkEquivalencies.RightToLeft")));
            this.chkEquivalencies.Size = ((System.Drawing.Size)(resources.GetObject("chkEquivalencies.Size")));
            this.chkEquivalencies.TabIndex = ((int)(resources.GetObject("chkEquivalencies.TabIndex")));
            this.chkEquivalencies.Text = resources.GetString("chkEquivalencies.Text");
            this.chkEquivalencies.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkEquivalencies.TextAlign")));
            this.chkEquivalencies.Visible = ((bool)(resources.GetObject("chkEquivalencies.Visible")));
            this.chkEquivalencies.CheckedChanged += new System.EventHandler(this.chkEquivalencies_CheckedChanged);
            // 
            // chkFields
            // 
            this.chkFields.AccessibleDescription = resources.GetString("chkFields.AccessibleDescription");
            this.chkFields.AccessibleName = resources.GetString("chkFields.AccessibleName");
            this.chkFields.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkFields.Anchor")));
            this.chkFields.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkFields.Appearance")));
            this.chkFields.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkFields.BackgroundImage")));
            this.chkFields.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkFields.CheckAlign")));
            this.chkFields.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkFields.Dock")));
            this.chkFields.Enabled = ((bool)(resources.GetObject("chkFields.Enabled")));
            this.chkFields.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkFields.FlatStyle")));
            this.chkFields.Font = ((System.Drawing.Font)(resources.GetObject("chkFields.Font")));
            this.chkFields.Image = ((System.Drawing.Image)(resources.GetObject("chkFields.Image")));
            this.chkFields.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkFields.ImageAlign")));
            this.chkFields.ImageIndex = ((int)(resources.GetObject("chkFields.ImageIndex")));
            this.chkFields.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkFields.ImeMode")));
            this.chkFields.Location = ((System.Drawing.Point)(resources.GetObject("chkFields.Location")));
            this.chkFields.Name = "chkFields";
            this.chkFields.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkFields.RightToLeft")));
            this.chkFields.Size = ((System.Drawing.Size)(resources.GetObject("chkFields.Size")));
            this.chkFields.TabIndex = ((int)(resources.GetObject("chkFields.TabIndex")));
            this.chkFields.Text = resources.GetString("chkFields.Text");
            this.chkFields.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkFields.TextAlign")));
            this.chkFields.Visible = ((bool)(resources.GetObject("chkFields.Visible")));
            this.chkFields.CheckedChanged += new System.EventHandler(this.chkFields_CheckedChanged);
            // 
            // chkEntities
            // 
            this.chkEntities.AccessibleDescription = resources.GetString("chkEntities.AccessibleDescription");
            this.chkEntities.AccessibleName = resources.GetString("chkEntities.AccessibleName");
            this.chkEntities.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkEntities.Anchor")));
            this.chkEntities.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkEntities.Appearance")));
            this.chkEntities.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkEntities.BackgroundImage")));
            this.chkEntities.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkEntities.CheckAlign")));
            this.chkEntities.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkEntities.Dock")));
            this.chkEntities.Enabled = ((bool)(resources.GetObject("chkEntities.Enabled")));
            this.chkEntities.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkEntities.FlatStyle")));
            this.chkEntities.Font = ((System.Drawing.Font)(resources.GetObject("chkEntities.Font")));
            this.chkEntities.Image = ((System.Drawing.Image)(resources.GetObject("chkEntities.Image")));
            this.chkEntities.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkEntities.ImageAlign")));
            this.chkEntities.ImageIndex = ((int)(resources.GetObject("chkEntities.ImageIndex")));
            this.chkEntities.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkEntities.ImeMode")));
            this.chkEntities.Location = ((System.Drawing.Point)(resources.GetObject("chkEntities.Location")));
            this.chkEntities.Name = "chkEntities";
            this.chkEntities.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkEntities.RightToLeft")));
            this.chkEntities.Size = ((System.Drawing.Size)(resources.GetObject("chkEntities.Size")));
            this.chkEntities.TabIndex = ((int)(resources.GetObject("chkEntities.TabIndex")));
            this.chkEntities.Text = resources.GetString("chkEntities.Text");
            this.chkEntities.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkEntities.TextAlign")));
            this.chkEntities.Visible = ((bool)(resources.GetObject("chkEntities.Visible")));
            this.chkEntities.CheckedChanged += new System.EventHandler(this.chkEntities_CheckedChanged);
            // 
            // chkDS
            // 
            this.chkDS.AccessibleDescription = resources.GetString("chkDS.AccessibleDescription");
            this.chkDS.AccessibleName = resources.GetString("chkDS.AccessibleName");
            this.chkDS.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkDS.Anchor")));
            this.chkDS.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkDS.Appearance")));
            this.chkDS.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkDS.BackgroundImage")));
            this.chkDS.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkDS.CheckAlign")));
            this.chkDS.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkDS.Dock")));
            this.chkDS.Enabled = ((bool)(resources.GetObject("chkDS.Enabled")));
            this.chkDS.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkDS.FlatStyle")));
            this.chkDS.Font = ((System.Drawing.Font)(resources.GetObject("chkDS.Font")));
            this.chkDS.Image = ((System.Drawing.Image)(resources.GetObject("chkDS.Image")));
            this.chkDS.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkDS.ImageAlign")));
            this.chkDS.ImageIndex = ((int)(resources.GetObject("chkDS.ImageIndex")));
            this.chkDS.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkDS.ImeMode")));
            this.chkDS.Location = ((System.Drawing.Point)(resources.GetObject("chkDS.Location")));
            this.chkDS.Name = "chkDS";
            this.chkDS.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkDS.RightToLeft")));
            this.chkDS.Size = ((System.Drawing.Size)(resources.GetObject("chkDS.Size")));
            this.chkDS.TabIndex = ((int)(resources.GetObject("chkDS.TabIndex")));
            this.chkDS.Text = resources.GetString("chkDS.Text");
            this.chkDS.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkDS.TextAlign")));
            this.chkDS.Visible = ((bool)(resources.GetObject("chkDS.Visible")));
            this.chkDS.CheckedChanged += new System.EventHandler(this.chkDS_CheckedChanged);
            // 
            // chkUserPrefs
            // 
            this.chkUserPrefs.AccessibleDescription = resources.GetString("chkUserPrefs.AccessibleDescription");
            this.chkUserPrefs.AccessibleName = resources.GetString("chkUserPrefs.AccessibleName");
            this.chkUserPrefs.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkUserPrefs.Anchor")));
            this.chkUserPrefs.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkUserPrefs.Appearance")));
            this.chkUserPrefs.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkUserPrefs.BackgroundImage")));
            this.chkUserPrefs.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkUserPrefs.CheckAlign")));
            this.chkUserPrefs.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkUserPrefs.Dock")));
            this.chkUserPrefs.Enabled = ((bool)(resources.GetObject("chkUserPrefs.Enabled")));
            this.chkUserPrefs.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkUserPrefs.FlatStyle")));
            this.chkUserPrefs.Font = ((System.Drawing.Font)(resources.GetObject("chkUserPrefs.Font")));
            this.chkUserPrefs.Image = ((System.Drawing.Image)(resources.GetObject("chkUserPrefs.Image")));
            this.chkUserPrefs.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkUserPrefs.ImageAlign")));
            this.chkUserPrefs.ImageIndex = ((int)(resources.GetObject("chkUserPrefs.ImageIndex")));
            this.chkUserPrefs.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkUserPrefs.ImeMode")));
            this.chkUserPrefs.Location = ((System.Drawing.Point)(resources.GetObject("chkUserPrefs.Location")));
            this.chkUserPrefs.Name = "chkUserPrefs";
            this.chkUserPrefs.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkUserPrefs.RightToLeft")));
            this.chkUserPrefs.Size = ((System.Drawing.Size)(resources.GetObject("chkUserPrefs.Size")));
            this.chkUserPrefs.TabIndex = ((int)(resources.GetObject("chkUserPrefs.TabIndex")));
            this.chkUserPrefs.Text = resources.GetString("chkUserPrefs.Text");
            this.chkUserPrefs.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkUserPrefs.TextAlign")));
            this.chkUserPrefs.Visible = ((bool)(resources.GetObject("chkUserPrefs.Visible")));
            // 
            // chkUserAccts
            // 
            this.chkUserAccts.AccessibleDescription = resources.GetString("chkUserAccts.AccessibleDescription");
            this.chkUserAccts.AccessibleName = resources.GetString("chkUserAccts.AccessibleName");
            this.chkUserAccts.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkUserAccts.Anchor")));
            this.chkUserAccts.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkUserAccts.Appearance")));
            this.chkUserAccts.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkUserAccts.BackgroundImage")));
            this.chkUserAccts.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkUserAccts.CheckAlign")));
            this.chkUserAccts.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkUserAccts.Dock")));
            this.chkUserAccts.Enabled = ((bool)(resources.GetObject("chkUserAccts.Enabled")));
            this.chkUserAccts.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkUserAccts.FlatStyle")));
            this.chkUserAccts.Font = ((System.Drawing.Font)(resources.GetObject("chkUserAccts.Font")));
            this.chkUserAccts.Image = ((System.Drawing.Image)(resources.GetObject("chkUserAccts.Image")));
            this.chkUserAccts.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkUserAccts.ImageAlign")));
            this.chkUserAccts.ImageIndex = ((int)(resources.GetObject("chkUserAccts.ImageIndex")));
            this.chkUserAccts.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkUserAccts.ImeMode")));
            this.chkUserAccts.Location = ((System.Drawing.Point)(resources.GetObject("chkUserAccts.Location")));
            this.chkUserAccts.Name = "chkUserAccts";
            this.chkUserAccts.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkUserAccts.RightToLeft")));
            this.chkUserAccts.Size = ((System.Drawing.Size)(resources.GetObject("chkUserAccts.Size")));
            this.chkUserAccts.TabIndex = ((int)(resources.GetObject("chkUserAccts.TabIndex")));
            this.chkUserAccts.Text = resources.GetString("chkUserAccts.Text");
            this.chkUserAccts.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkUserAccts.TextAlign")));
            this.chkUserAccts.Visible = ((bool)(resources.GetObject("chkUserAccts.Visible")));
            this.chkUserAccts.CheckedChanged += new System.EventHandler(this.chkUserAccts_CheckedChanged);
            // 
            // wpgFileLocation
            // 
            this.wpgFileLocation.AccessibleDescription = resources.GetString("wpgFileLocation.AccessibleDescription");
            this.wpgFileLocation.AccessibleName = resources.GetString("wpgFileLocation.AccessibleName");
            this.wpgFileLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wpgFileLocation.Anchor")));
            this.wpgFileLocation.AutoScroll = ((bool)(resources.GetObject("wpgFileLocation.AutoScroll")));
            this.wpgFileLocation.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wpgFileLocation.AutoScrollMargin")));
            this.wpgFileLocation.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wpgFileLocation.AutoScrollMinSize")));
            this.wpgFileLocation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wpgFileLocation.BackgroundImage")));
            this.wpgFileLocation.CaptionTitle = resources.GetString("wpgFileLocation.CaptionTitle");
            this.wpgFileLocation.Controls.Add(this.txtFileName);
            this.wpgFileLocation.Controls.Add(this.btnFolder);
            this.wpgFileLocation.Controls.Add(this.label1);
            this.wpgFileLocation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wpgFileLocation.Dock")));
            this.wpgFileLocation.Enabled = ((bool)(resources.GetObject("wpgFileLocation.Enabled")));
            this.wpgFileLocation.Font = ((System.Drawing.Font)(resources.GetObject("wpgFileLocation.Font")));
            this.wpgFileLocation.FullPage = false;
            this.wpgFileLocation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wpgFileLocation.ImeMode")));
            this.wpgFileLocation.Location = ((System.Drawing.Point)(resources.GetObject("wpgFileLocation.Location")));
            this.wpgFileLocation.Name = "wpgFileLocation";
            this.wpgFileLocation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wpgFileLocation.RightToLeft")));
            this.wpgFileLocation.Selected = false;
            this.wpgFileLocation.Size = ((System.Drawing.Size)(resources.GetObject("wpgFileLocation.Size")));
            this.wpgFileLocation.SubTitle = resources.GetString("wpgFileLocation.SubTitle");
            this.wpgFileLocation.TabIndex = ((int)(resources.GetObject("wpgFileLocation.TabIndex")));
            this.wpgFileLocation.Text = resources.GetString("wpgFileLocation.Text");
            this.wpgFileLocation.Title = resources.GetString("wpgFileLocation.Title");
            this.wpgFileLocation.Visible = ((bool)(resources.GetObject("wpgFileLocation.Visible")));
            // 
            // txtFileName
            // 
            this.txtFileName.AccessibleDescription = resources.GetString("txtFileName.AccessibleDescription");
            this.txtFileName.AccessibleName = resources.GetString("txtFileName.AccessibleName");
            this.txtFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtFileName.Anchor")));
            this.txtFileName.AutoSize = ((bool)(resources.GetObject("txtFileName.AutoSize")));
            this.txtFileName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtFileName.BackgroundImage")));
            this.txtFileName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtFileName.Dock")));
            this.txtFileName.Enabled = ((bool)(resources.GetObject("txtFileName.Enabled")));
            this.txtFileName.Font = ((System.Drawing.Font)(resources.GetObject("txtFileName.Font")));
            this.txtFileName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtFileName.ImeMode")));
            this.txtFileName.Location = ((System.Drawing.Point)(resources.GetObject("txtFileName.Location")));
            this.txtFileName.MaxLength = ((int)(resources.GetObject("txtFileName.MaxLength")));
            this.txtFileName.Multiline = ((bool)(resources.GetObject("txtFileName.Multiline")));
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.PasswordChar = ((char)(resources.GetObject("txtFileName.PasswordChar")));
            this.txtFileName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtFileName.RightToLeft")));
            this.txtFileName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtFileName.ScrollBars")));
            this.txtFileName.Size = ((System.Drawing.Size)(resources.GetObject("txtFileName.Size")));
            this.txtFileName.TabIndex = ((int)(resources.GetObject("txtFileName.TabIndex")));
            this.txtFileName.Text = resources.GetString("txtFileName.Text");
            this.txtFileName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtFileName.TextAlign")));
            this.txtFileName.Visible = ((bool)(resources.GetObject("txtFileName.Visible")));
            this.txtFileName.WordWrap = ((bool)(resources.GetObject("txtFileName.WordWrap")));
            this.txtFileName.TextChanged += new System.EventHandler(this.txtFileName_TextChanged);
            // 
            // btnFolder
            // 
            this.btnFolder.AccessibleDescription = resources.GetString("btnFolder.AccessibleDescription");
            this.btnFolder.AccessibleName = resources.GetString("btnFolder.AccessibleName");
            this.btnFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnFolder.Anchor")));
            this.btnFolder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFolder.BackgroundImage")));
            this.btnFolder.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnFolder.Dock")));
            this.btnFolder.Enabled = ((bool)(resources.GetObject("btnFolder.Enabled")));
            this.btnFolder.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnFolder.FlatStyle")));
            this.btnFolder.Font = ((System.Drawing.Font)(resources.GetObject("btnFolder.Font")));
            this.btnFolder.Image = ((System.Drawing.Image)(resources.GetObject("btnFolder.Image")));
            this.btnFolder.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnFolder.ImageAlign")));
            this.btnFolder.ImageIndex = ((int)(resources.GetObject("btnFolder.ImageIndex")));
            this.btnFolder.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnFolder.ImeMode")));
            this.btnFolder.Location = ((System.Drawing.Point)(resources.GetObject("btnFolder.Location")));
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnFolder.RightToLeft")));
            this.btnFolder.Size = ((System.Drawing.Size)(resources.GetObject("btnFolder.Size")));
            this.btnFolder.TabIndex = ((int)(resources.GetObject("btnFolder.TabIndex")));
            this.btnFolder.Text = resources.GetString("btnFolder.Text");
            this.btnFolder.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnFolder.TextAlign")));
            this.btnFolder.Visible = ((bool)(resources.GetObject("btnFolder.Visible")));
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
            this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
            this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
            this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
            this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
            this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
            this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
            this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
            this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
            this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
            this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
            this.label1.Name = "label1";
            this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
            this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
            this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
            this.label1.Text = resources.GetString("label1.Text");
            this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
            this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
            // 
            // wpgFinish
            // 
            this.wpgFinish.AccessibleDescription = resources.GetString("wpgFinish.AccessibleDescription");
            this.wpgFinish.AccessibleName = resources.GetString("wpgFinish.AccessibleName");
            this.wpgFinish.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wpgFinish.Anchor")));
            this.wpgFinish.AutoScroll = ((bool)(resources.GetObject("wpgFinish.AutoScroll")));
            this.wpgFinish.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wpgFinish.AutoScrollMargin")));
            this.wpgFinish.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wpgFinish.AutoScrollMinSize")));
            this.wpgFinish.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wpgFinish.BackgroundImage")));
            this.wpgFinish.CaptionTitle = resources.GetString("wpgFinish.CaptionTitle");
            this.wpgFinish.Controls.Add(this.lblSubTitle);
            this.wpgFinish.Controls.Add(this.progBar);
            this.wpgFinish.Controls.Add(this.lblFinish);
            this.wpgFinish.Controls.Add(this.lblProcess);
            this.wpgFinish.Controls.Add(this.label3);
            this.wpgFinish.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wpgFinish.Dock")));
            this.wpgFinish.Enabled = ((bool)(resources.GetObject("wpgFinish.Enabled")));
            this.wpgFinish.Font = ((System.Drawing.Font)(resources.GetObject("wpgFinish.Font")));
            this.wpgFinish.FullPage = false;
            this.wpgFinish.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wpgFinish.ImeMode")));
            this.wpgFinish.Location = ((System.Drawing.Point)(resources.GetObject("wpgFinish.Location")));
            this.wpgFinish.Name = "wpgFinish";
            this.wpgFinish.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wpgFinish.RightToLeft")));
            this.wpgFinish.Selected = false;
            this.wpgFinish.Size = ((System.Drawing.Size)(resources.GetObject("wpgFinish.Size")));
            this.wpgFinish.SubTitle = resources.GetString("wpgFinish.SubTitle");
            this.wpgFinish.TabIndex = ((int)(resources.GetObject("wpgFinish.TabIndex")));
            this.wpgFinish.Text = resources.GetString("wpgFinish.Text");
            this.wpgFinish.Title = resources.GetString("wpgFinish.Title");
            this.wpgFinish.Visible = ((bool)(resources.GetObject("wpgFinish.Visible")));
            // 
            // lblSubTitle
            // 
            this.lblSubTitle.AccessibleDescription = resources.GetString("lblSubTitle.AccessibleDescription");
            this.lblSubTitle.AccessibleName = resources.GetString("lblSubTitle.AccessibleName");
            this.lblSubTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSubTitle.Anchor")));
            this.lblSubTitle.AutoSize = ((bool)(resources.GetObject("lblSubTitle.AutoSize")));
            this.lblSubTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSubTitle.Dock")));
            this.lblSubTitle.Enabled = ((bool)(resources.GetObject("lblSubTitle.Enabled")));
            this.lblSubTitle.Font = ((System.Drawing.Font)(resources.GetObject("lblSubTitle.Font")));
            this.lblSubTitle.Image = ((System.Drawing.Image)(resources.GetObject("lblSubTitle.Image")));
            this.lblSubTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSubTitle.ImageAlign")));
            this.lblSubTitle.ImageIndex = ((int)(resources.GetObject("lblSubTitle.ImageIndex")));
            this.lblSubTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSubTitle.ImeMode")));
            this.lblSubTitle.Location = ((System.Drawing.Point)(resources.GetObject("lblSubTitle.Location")));
            this.lblSubTitle.Name = "lblSubTitle";
            this.lblSubTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSubTitle.RightToLeft")));
            this.lblSubTitle.Size = ((System.Drawing.Size)(resources.GetObject("lblSubTitle.Size")));
            this.lblSubTitle.TabIndex = ((int)(resources.GetObject("lblSubTitle.TabIndex")));
            this.lblSubTitle.Text = resources.GetString("lblSubTitle.Text");
            this.lblSubTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSubTitle.TextAlign")));
            this.lblSubTitle.Visible = ((bool)(resources.GetObject("lblSubTitle.Visible")));
            // 
            // progBar
            // 
            this.progBar.AccessibleDescription = resources.GetString("progBar.AccessibleDescription");
            this.progBar.AccessibleName = resources.GetString("progBar.AccessibleName");
            this.progBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("progBar.Anchor")));
            this.progBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("progBar.BackgroundImage")));
            this.progBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("progBar.Dock")));
            this.progBar.Enabled = ((bool)(resources.GetObject("progBar.Enabled")));
            this.progBar.Font = ((System.Drawing.Font)(resources.GetObject("progBar.Font")));
            this.progBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("progBar.ImeMode")));
            this.progBar.Location = ((System.Drawing.Point)(resources.GetObject("progBar.Location")));
            this.progBar.Name = "progBar";
            this.progBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("progBar.RightToLeft")));
            this.progBar.Size = ((System.Drawing.Size)(resources.GetObject("progBar.Size")));
            this.progBar.TabIndex = ((int)(resources.GetObject("progBar.TabIndex")));
            this.progBar.Text = resources.GetString("progBar.Text");
            this.progBar.Visible = ((bool)(resources.GetObject("progBar.Visible")));
            // 
            // lblFinish
            // 
            this.lblFinish.AccessibleDescription = resources.GetString("lblFinish.AccessibleDescription");
            this.lblFinish.AccessibleName = resources.GetString("lblFinish.AccessibleName");
            this.lblFinish.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFinish.Anchor")));
            this.lblFinish.AutoSize = ((bool)(resources.GetObject("lblFinish.AutoSize")));
            this.lblFinish.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFinish.Dock")));
            this.lblFinish.Enabled = ((bool)(resources.GetObject("lblFinish.Enabled")));
            this.lblFinish.Font = ((System.Drawing.Font)(resources.GetObject("lblFinish.Font")));
            this.lblFinish.Image = ((System.Drawing.Image)(resources.GetObject("lblFinish.Image")));
            this.lblFinish.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFinish.ImageAlign")));
            this.lblFinish.ImageIndex = ((int)(resources.GetObject("lblFinish.ImageIndex")));
            this.lblFinish.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFinish.ImeMode")));
            this.lblFinish.Location = ((System.Drawing.Point)(resources.GetObject("lblFinish.Location")));
            this.lblFinish.Name = "lblFinish";
            this.lblFinish.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFinish.RightToLeft")));
            this.lblFinish.Size = ((System.Drawing.Size)(resources.GetObject("lblFinish.Size")));
            this.lblFinish.TabIndex = ((int)(resources.GetObject("lblFinish.TabIndex")));
            this.lblFinish.Text = resources.GetString("lblFinish.Text");
            this.lblFinish.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFinish.TextAlign")));
            this.lblFinish.Visible = ((bool)(resources.GetObject("lblFinish.Visible")));
            // 
            // lblProcess
            // 
            this.lblProcess.AccessibleDescription = resources.GetString("lblProcess.AccessibleDescription");
            this.lblProcess.AccessibleName = resources.GetString("lblProcess.AccessibleName");
            this.lblProcess.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblProcess.Anchor")));
            this.lblProcess.AutoSize = ((bool)(resources.GetObject("lblProcess.AutoSize")));
            this.lblProcess.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblProcess.Dock")));
            this.lblProcess.Enabled = ((bool)(resources.GetObject("lblProcess.Enabled")));
            this.lblProcess.Font = ((System.Drawing.Font)(resources.GetObject("lblProcess.Font")));
            this.lblProcess.Image = ((System.Drawing.Image)(resources.GetObject("lblProcess.Image")));
            this.lblProcess.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblProcess.ImageAlign")));
            this.lblProcess.ImageIndex = ((int)(resources.GetObject("lblProcess.ImageIndex")));
            this.lblProcess.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblProcess.ImeMode")));
            this.lblProcess.Location = ((System.Drawing.Point)(resources.GetObject("lblProcess.Location")));
            this.lblProcess.Name = "lblProcess";
            this.lblProcess.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblProcess.RightToLeft")));
            this.lblProcess.Size = ((System.Drawing.Size)(resources.GetObject("lblProcess.Size")));
            this.lblProcess.TabIndex = ((int)(resources.GetObject("lblProcess.TabIndex")));
            this.lblProcess.Text = resources.GetString("lblProcess.Text");
            this.lblProcess.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblProcess.TextAlign")));
            this.lblProcess.Visible = ((bool)(resources.GetObject("lblProcess.Visible")));
            // 
            // label3
            // 
            this.label3.AccessibleDescription = resources.GetString("label3.AccessibleDescription");
            this.label3.AccessibleName = resources.GetString("label3.AccessibleName");
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label3.Anchor")));
            this.label3.AutoSize = ((bool)(resources.GetObject("label3.AutoSize")));
            this.label3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label3.Dock")));
            this.label3.Enabled = ((bool)(resources.GetObject("label3.Enabled")));
            this.label3.Font = ((System.Drawing.Font)(resources.GetObject("label3.Font")));
            this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
            this.label3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.ImageAlign")));
            this.label3.ImageIndex = ((int)(resources.GetObject("label3.ImageIndex")));
            this.label3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label3.ImeMode")));
            this.label3.Location = ((System.Drawing.Point)(resources.GetObject("label3.Location")));
            this.label3.Name = "label3";
            this.label3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label3.RightToLeft")));
            this.label3.Size = ((System.Drawing.Size)(resources.GetObject("label3.Size")));
            this.label3.TabIndex = ((int)(resources.GetObject("label3.TabIndex")));
            this.label3.Text = resources.GetString("label3.Text");
            this.label3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.TextAlign")));
            this.label3.Visible = ((bool)(resources.GetObject("label3.Visible")));
            // 
            // wizImport
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "wizImport";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.wpgSelectDS.ResumeLayout(false);
            this.wpgSelectData.ResumeLayout(false);
            this.wpgFileLocation.ResumeLayout(false);
            this.wpgFinish.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Replaces the data source list with the sources read from the given file. Exceptions from
		/// the read are not caught here, so callers catch them and keep _fileLoaded false.
		/// </summary>
		private void GetDataSourceNodes(string fileName)
		{
			this.lvRemoteServers.Items.Clear();

            CDatasources _dsNodes = _eTData.GetImportDataSources(fileName);
			
			foreach (CDatasource _ds in _dsNodes.Values)
			{
				AddDS(_ds);
			}
		}
		/// <summary>
		/// Skips a null source and one without WmDSV, which means every listed item has a non-null
		/// WmDSV that the ItemCheck handler can read.
		/// </summary>
		private void AddDS(CDatasource ds)
		{
			if (ds != null)
			if (ds.WmDSV != null)
			{
                ListViewItem _item = lvRemoteServers.Items.Add(ds.WmDSV.name);
                _item.SubItems.Add(ds.WmDSV.dbUser);
                _item.SubItems.Add(ds.WmDSV.dbPassword);
                _item.SubItems.Add(ds.WmDSV.description);
                // Last column shows host and port joined by a colon, for example host db1 and port
                // 1521 give db1:1521.
                _item.SubItems.Add(ds.WmDSV.hostName + ":" + ds.WmDSV.fxDsPort);

				// IsValidData and lvRemoteServers_ItemCheck read the source back from Tag.
				_item.Tag = ds;
               
				// Local sources start checked and greyed, and lvRemoteServers_ItemCheck refuses to
				// uncheck them, so they are always part of the selection.
				if (ds.WmDSV.local)
				{
					_item.Checked = true;
					_item.BackColor = Color.LightGray;
				}
			}
		}
		private void btnFolder_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlgOpen = new OpenFileDialog();
			dlgOpen.Multiselect = false;
			dlgOpen.CheckPathExists = true;
			dlgOpen.CheckFileExists = true;
			dlgOpen.DefaultExt = ".xml";
			dlgOpen.Filter="xml files (*.xml)|*.xml";           
			dlgOpen.RestoreDirectory = true;

			if (dlgOpen.ShowDialog() == DialogResult.OK)
			{
                // An empty result means the transform failed. The text box then keeps its old
                // value and the file counts as not loaded.
                string sNewFile = CTransform.GetTransformedFile(dlgOpen.FileName, CTransform.CurrentServerVersion);
                if (sNewFile == "")
                {
                    _fileLoaded = false;
                    return;
                }
 
                // Setting Text fires txtFileName_TextChanged, which clears _fileLoaded, so the
                // flag has to be set to true after this line and not before.
                this.txtFileName.Text = sNewFile;
				try
				{					
					GetDataSourceNodes(this.txtFileName.Text);

					_fileLoaded = true;
				}
				catch (Exception ex)
				{
                    // Error text is logged to diagnostics and the log and also shown, and focus
                    // returns to the file name.
                    string sMsg = Constants.GetMessageFromLocalizedError(ex.Message) + "\n\n Please see log file for error message(s)";
					CDiagnostics.WriteLine(Messages.GetString(_className, "GetLocation"), sMsg, 
						CDiagnostics.DiagnosticLevel.Basic);
					_eTData.WriteLog(ex);           

					MessageBox.Show(sMsg, 
						Messages.GetString(_className, "GetLocation"), 
						MessageBoxButtons.OK, MessageBoxIcon.Error);

					_fileLoaded = false;
					this.txtFileName.Focus();
				}
			}
			else
			{
				// A cancelled dialog also marks the file as not loaded, even if a file was loaded
				// before.
				_fileLoaded = false;
			}
		}
		protected override void OnFinishClick(object sender, EventArgs e)
		{
			// The wait cursor serves as a busy flag and ignores a second Finish press while one is
			// being handled.
			if (this.Cursor == Cursors.WaitCursor)
				return;

			this.Cursor = Cursors.WaitCursor;

			base.OnFinishClick (sender, e);

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Returns false at the first problem after showing a message and moving focus. The order
		/// of checks is file name, then at least one data source, then at least one category. As a
		/// side effect it fills _Struct with the checked sources and every category flag.
		/// </summary>
		private bool IsValidData()
		{
			bool isValid = true;

			if (this.txtFileName.Text.Length == 0)
			{
				MessageBox.Show(Messages.GetString(_className, "SelectFile.Msg"),
					Messages.GetString(_className, "SelectFile.Title"));
				this.txtFileName.Focus();
				return false;
			}

			if (this.lvRemoteServers.CheckedItems.Count > 0)
			{
				CDatasource[] _eDSs;
				CDatasource _eDS;
				// The array follows the order of CheckedItems, so index i holds the Tag of the
				// i-th checked row.
				_eDSs = new CDatasource[this.lvRemoteServers.CheckedItems.Count];

				for (int i = 0; i < this.lvRemoteServers.CheckedItems.Count; i++)
				{
					_eDS = this.lvRemoteServers.CheckedItems[i].Tag as CDatasource;
					_eDSs[i] = _eDS;
				}
				_Struct.SelectedDS = _eDSs;
			}
			else 
			{
				MessageBox.Show(Messages.GetString(_className, "SelectDS.Msg"),
					Messages.GetString(_className, "SelectDS.Title"));
				this.lvRemoteServers.Focus();
				return false;
			}

			// Counts the checked categories. A box that is hidden or disabled but checked still
			// counts and is still sent.
			int iTotal = 0;

			if (this.chkUserAccts.Checked)
			{
				_Struct.IncludeUserAccounts = this.chkUserAccts.Checked;
				iTotal++;
			}
			else
			{
                // This MUST be cleared so it doesn't overrun the parent wizard.
				_Struct.IncludeUserAccounts = false;
			}

			if (this.chkUserPrefs.Checked)
			{
				_Struct.IncludeUserPreferences = this.chkUserPrefs.Checked;
				iTotal++;
			}
			else
			{
                // This MUST be cleared so it doesn't overrun the parent wizard.
				_Struct.IncludeUserPreferences = false;
			}

			if (this.chkDS.Checked)
			{
				_Struct.IncludeDataSources = this.chkDS.Checked;
				iTotal++;
			}
			else
			{
				// this should be cleared
				_Struct.IncludeDataSources = chkDS.Checked;
			}

			if (this.chkEntities.Checked)
			{
				_Struct.IncludeEntities = this.chkEntities.Checked;
				iTotal++;
			}
			else
			{
                // This MUST be cleared so it doesn't overrun the parent wizard.
				_Struct.IncludeEntities = false;
			}

			if (this.chkFields.Checked)
			{
				_Struct.IncludeFields = this.chkFields.Checked;
				iTotal++;
			}
			else
			{
                // This MUST be cleared so it doesn't overrun the parent wizard.
				_Struct.IncludeFields = false;
			}

			if (this.chkEquivalencies.Checked)
			{
				_Struct.IncludeEquivalencies = this.chkEquivalencies.Checked;
				iTotal++;
			}
			else
			{
                // This MUST be cleared so it doesn't overrun the parent wizard.
				_Struct.IncludeEquivalencies = false;
			}

			if (this.chkRptDefs.Checked)
			{
                _Struct.IncludeRptDefinitions = this.chkRptDefs.Checked;
                iTotal++;
            }
			else
			{
                // This MUST be cleared so it doesn't overrun the parent wizard.
				_Struct.IncludeRptDefinitions = false;
			}

			if (this.chkSchedules.Checked)
			{
				_Struct.IncludeSchedules = this.chkSchedules.Checked;
				iTotal++;
			}
			else
			{
                // This MUST be cleared so it doesn't overrun the parent wizard.
				_Struct.IncludeSchedules = false;
			}

			if (this.chkUDC.Checked)
			{
				_Struct.IncludeUDCs = this.chkUDC.Checked;
				iTotal++;
			}
			else
			{
                // This MUST be cleared so it doesn't overrun the parent wizard.
				_Struct.IncludeUDCs = false;
			}

			if (this.chkInstances.Checked)
			{
				_Struct.IncludeEntityData = this.chkInstances.Checked;
				iTotal++;
			}
			else
			{
                // This MUST be cleared so it doesn't overrun the parent wizard.
				_Struct.IncludeEntityData = false;
			}

			if (this.chkFolders.Checked)
			{
				_Struct.IncludeFolders = this.chkFolders.Checked;
				iTotal++;
			}
            else
            {
                // This MUST be cleared so it doesn't overrun the parent wizard.
                _Struct.IncludeFolders = false;
            }
            
            if (this.chkRptResults.Checked)
			{
				_Struct.IncludeRptResults = this.chkRptResults.Checked;
				iTotal++;
			}
            else
            {
                // This MUST be cleared so it doesn't overrun the parent wizard.
                _Struct.IncludeRptResults = false;
            }

			if (this.chkProspectPages.Checked)
			{
				_Struct.IncludeProspectPages = this.chkProspectPages.Checked;
				iTotal++;
			}
            else
            {
                // This MUST be cleared so it doesn't overrun the parent wizard.
                _Struct.IncludeProspectPages = false;
            }

			if (this.chkRAD.Checked)
			{
                _Struct.IncludeRemoteAutoDownload = this.chkRAD.Checked;
                iTotal++;
            }
			else
			{
                // This MUST be cleared so it doesn't overrun the parent wizard.
				_Struct.IncludeRemoteAutoDownload = false;
			}

			// With no category chosen, the wizard jumps back to the select-data page.
			if (iTotal == 0)
			{
				MessageBox.Show(Messages.GetString(_className, "SelectData.Msg"),
					Messages.GetString(_className, "SelectData.Title"));
				this.wizardControl.SelectedIndex = this.wpSelectData;
				this.chkUserAccts.Focus();
				return false;
			}

			return isValid;
		}

		protected override void OnWizardPageEnter(WizardPage wp, WizardControl wc) 
		{
			if (wp.Name == "wpgFileLocation")
			{
				// The file page leaves Next at its default state, and the text box handler then
				// switches it on or off.
				wc.EnableNextButton = Crownwood.DotNetMagic.Controls.Status.Default;
			}
			if (wp.Name == "wpgSelectDS")
			{
				wc.EnableNextButton = Crownwood.DotNetMagic.Controls.Status.No;
                // Finish stays enabled after a successful import, so the user can close the wizard
                // from this page.
                if (!_ImportCompleted)
				wc.EnableFinishButton = Crownwood.DotNetMagic.Controls.Status.No;;                

                // The single | operator evaluates every privilege call. Import is enabled if the
                // user holds at least one of these edit privileges.
                if (_eServer.SecurityData.UserHasPrivilege("UserEdit")		|
                    _eServer.SecurityData.UserHasPrivilege("DatasourceEdit")	|
                    _eServer.SecurityData.UserHasPrivilege("MappingEdit")		|
                    _eServer.SecurityData.UserHasPrivilege("MappingEdit")		|
                    _eServer.SecurityData.UserHasPrivilege("MappingEdit")		|
                    _eServer.SecurityData.UserHasPrivilege("EntityDataEdit")	|
                    _eServer.SecurityData.UserHasPrivilege("EnterpriseReportDefinitionEdit")	|
                    _eServer.SecurityData.UserHasPrivilege("WebReportDefinitionEdit")			|
                    _eServer.SecurityData.UserHasPrivilege("ScheduleDefinitionEdit"))
                {
                    this.btnImport.Enabled = true;
                }
                else
                {
                    this.btnImport.Enabled = false;
                }
			}

			if (wp.Name == "wpgSelectData")
			{
				// Entering the data page validates the file in three steps: the name must not be
				// empty, the file must exist, and it must transform and parse, or the wizard
				// returns to the file page.
				if (txtFileName.Text.Length == 0)
				{
					MessageBox.Show(Messages.GetString(_className, "SelectFile.Msg"),
						Messages.GetString(_className, "SelectFile.Title"));
					wc.SelectedIndex = wpGetLocation;
					txtFileName.Focus();
				}
				else if (!_fileLoaded)
				{
					// The FileInfo constructor can throw on a malformed path. The empty catch
					// leaves f null, which the next check treats as a missing file.
					System.IO.FileInfo f = null;
					try
					{
						f = new System.IO.FileInfo(txtFileName.Text);
					}
					catch 
					{
					}
					if (f == null || !f.Exists)
					{
						MessageBox.Show(string.Format(Messages.GetString(_className, "FileName"), txtFileName.Text),
							Messages.GetString(_className, "SelectFile.Title"));
						wc.SelectedIndex = wpGetLocation;
						this.txtFileName.Focus();
					}
					else
					{
						try
						{
                            // Unlike btnFolder_Click, the transformed path is used only for
                            // listing and is not written back to txtFileName, so the import later
                            // reads the name still shown in the box.
                            string sNewFile = CTransform.GetTransformedFile(txtFileName.Text, CTransform.CurrentServerVersion);
                            if (sNewFile == "")
                            {
                                wc.SelectedIndex = wpGetLocation;
                                txtFileName.Focus();
                            }
                            else
                            {
                                GetDataSourceNodes(sNewFile);
                                _fileLoaded = true;
                            }
						}
						catch (Exception ex)
						{
                            string sMsg = Constants.GetMessageFromLocalizedError(ex.Message);
							MessageBox.Show(sMsg,
								Messages.GetString(_className, "SelectFile.Title"),
								MessageBoxButtons.OK, MessageBoxIcon.Error);
							_eTData.WriteLog(ex);

							CDiagnostics.WriteLine(Messages.GetString(_className, "GetLocation"), ex.Message, 
								CDiagnostics.DiagnosticLevel.Basic);

							wc.SelectedIndex = wpGetLocation;;
							this.txtFileName.Focus();
						}
					}
					(wp as Control).Refresh();
				}

				// Next is switched on for this page even after one of the redirects above.
				wizardControl.EnableNextButton = Crownwood.DotNetMagic.Controls.Status.Yes;
			}
			if (wp.Name == "wpgFinish")
			{
				// The finish page requires at least one checked source and otherwise sends the
				// user back to the data source page at index 2. Once it is reached, Back is
				// disabled.
				if (this.lvRemoteServers.CheckedItems.Count < 1)
				{
					MessageBox.Show(Messages.GetString(_className, "SelectDS.Msg"),
						Messages.GetString(_className, "SelectDS.Title"));
					wc.SelectedIndex = 2;
					this.lvRemoteServers.Focus();
					return;
				}
				wc.EnableBackButton = Crownwood.DotNetMagic.Controls.Status.No;;
				wc.SelectedIndex = 3;
			}
		}

		protected override void OnWizardPageLeave(WizardPage wp, WizardControl wc)
		{
			if (wp.Name == "wpgFileLocation")
			{
				wc.EnableNextButton = Crownwood.DotNetMagic.Controls.Status.Default;
			}
			if (wp.Name == "wpgSelectDS")
			{
				// Leaving the data source page restores Next, and unless an import has completed
				// it keeps Finish off.
				wc.EnableNextButton = Crownwood.DotNetMagic.Controls.Status.Default;
                if (!_ImportCompleted)
                    wc.EnableFinishButton = Crownwood.DotNetMagic.Controls.Status.No;;                
			}
		}

		protected override void OnCancelClick(object sender, System.EventArgs e)
		{
			// Cancel closes the wizard only after the user confirms with Yes. Answering No leaves
			// it open with no change.
			DialogResult result = MessageBox.Show(this, 
				Messages.GetString(_className, "ConfirmExit.Msg"),
				Messages.GetString(_className, "ConfirmExit.Title"), 
				MessageBoxButtons.YesNo, MessageBoxIcon.Warning );

			if ( result == DialogResult.Yes )
			{
				base.OnCancelClick (sender, e);
			}
		}

		private void OnProgressTick(object sender, EventArgs e)
		{
		}

		#endregion

		/// <summary>
		/// Checking a box checks every enabled box it depends on, and each assignment fires that
		/// box's own handler, so the cascade spreads. Example: checking Schedules checks Report
		/// Definitions, whose handler checks Data Sources, User Accounts and Folders. The Folders
		/// handler then finds User Accounts already checked, so it raises no further event.
		/// Unchecking never cascades; it only warns.
		/// </summary>
		private void chkSchedules_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkSchedules.Checked)
			{
				if (chkRptDefs.Enabled)
					chkRptDefs.Checked = true;

				if (chkDS.Enabled)
					chkDS.Checked = true;

				if (chkUserAccts.Enabled)
					chkUserAccts.Checked = true;

				if (chkFolders.Enabled)
					chkFolders.Checked = true;
			}
			// Every change disables Finish, so a new selection needs another Import run before the
			// wizard can finish.
			wizardControl.EnableFinishButton = Crownwood.DotNetMagic.Controls.Status.No;;
		}

		private void chkRptDefs_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkRptDefs.Checked)
			{
				if (chkDS.Enabled)
					chkDS.Checked = true;

				if (chkUserAccts.Enabled)
					chkUserAccts.Checked = true;

				if (chkFolders.Enabled)
					chkFolders.Checked = true;
			}
			else
			{
				DeselectWarning(chkRptDefs);
			}
			wizardControl.EnableFinishButton = Crownwood.DotNetMagic.Controls.Status.No;;
		}

		private void chkEquivalencies_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkEquivalencies.Checked)
			{
				if (chkDS.Enabled)
					chkDS.Checked = true;

				if (chkEntities.Enabled)
				{
					chkEntities.Checked = true;
					// Fields is not tested for Enabled separately, because the constructor gives
					// it the same privilege as Entities.
					chkFields.Checked = true;
				}

				if (chkUDC.Enabled)
					chkUDC.Checked = true;
			}
			else
			{
				DeselectWarning(chkEquivalencies);
			}

			wizardControl.EnableFinishButton = Crownwood.DotNetMagic.Controls.Status.No;;
		}

		/// <summary>
		/// Entity data pulls in data sources, entities, fields, equivalencies and UDCs. Checking
		/// equivalencies then cascades through its own handler, which sets the same boxes again.
		/// </summary>
		private void chkInstances_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkInstances.Checked)
			{
				if (chkDS.Enabled)
					chkDS.Checked = true;

				if (chkEntities.Enabled)
				{
					chkEntities.Checked = true;
					chkFields.Checked = true;
				}

				if (chkEquivalencies.Enabled)
					chkEquivalencies.Checked = true;

				if (chkUDC.Enabled)
					chkUDC.Checked = true;
			}
			wizardControl.EnableFinishButton = Crownwood.DotNetMagic.Controls.Status.No;;
		}

		private void chkFolders_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkFolders.Checked)
			{
				if (chkUserAccts.Enabled)
					chkUserAccts.Checked = true; 
			}
			else
			{
				DeselectWarning(chkFolders);
			}
			wizardControl.EnableFinishButton = Crownwood.DotNetMagic.Controls.Status.No;;
		}

		private void chkUserAccts_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!chkUserAccts.Checked)
			{
				DeselectWarning(chkUserAccts);
			}
			wizardControl.EnableFinishButton = Crownwood.DotNetMagic.Controls.Status.No;;
		}

		private void chkProspectPages_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkProspectPages.Checked)
			{
				if (chkUserAccts.Enabled)
					chkUserAccts.Checked = true; 
				if (chkFolders.Enabled)
					chkFolders.Checked = true; 
			}
			wizardControl.EnableFinishButton = Crownwood.DotNetMagic.Controls.Status.No;;
		}

		private void chkRptResults_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkRptResults.Checked)
			{
				if (chkUserAccts.Enabled)
					chkUserAccts.Checked = true;

				if (chkFolders.Enabled)
					chkFolders.Checked = true; 
			}
			wizardControl.EnableFinishButton = Crownwood.DotNetMagic.Controls.Status.No;;
		}

		private void chkUDC_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkUDC.Checked)
			{
				if (chkDS.Enabled)
					chkDS.Checked = true;
			}
			else
			{
				DeselectWarning(chkUDC);
			}
			wizardControl.EnableFinishButton = Crownwood.DotNetMagic.Controls.Status.No;;
		}

		private void chkEntities_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!chkEntities.Checked)
			{
				DeselectWarning(chkEntities);
			}
			wizardControl.EnableFinishButton = Crownwood.DotNetMagic.Controls.Status.No;;
		}

		private void chkFields_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!chkFields.Checked)
			{
				DeselectWarning(chkFields);
			}
			wizardControl.EnableFinishButton = Crownwood.DotNetMagic.Controls.Status.No;;
		}

		private void chkDS_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!chkDS.Checked)
			{
				DeselectWarning(chkDS);
			}
			wizardControl.EnableFinishButton = Crownwood.DotNetMagic.Controls.Status.No;;
		}

		private void txtFileName_TextChanged(object sender, System.EventArgs e)
		{
			_fileLoaded = false;
			// Both tests match only an empty name. An empty name disables Next, and any other name
			// enables it; either way Finish is turned off.
			if (this.txtFileName.Text == "" | this.txtFileName.Text.Length == 0)
			{
				this.wizardControl.EnableNextButton = Crownwood.DotNetMagic.Controls.Status.No;;
				this.wizardControl.EnableFinishButton = Crownwood.DotNetMagic.Controls.Status.No;;
			}
			else
			{
                this.wizardControl.EnableNextButton = Crownwood.DotNetMagic.Controls.Status.Yes;
                this.wizardControl.EnableFinishButton = Crownwood.DotNetMagic.Controls.Status.No;;                
            }
		}

		private void lvRemoteServers_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			// Only an attempt to uncheck is examined. Writing Checked back into NewValue cancels
			// the change for local sources after the user is told why.
			if (e.NewValue == System.Windows.Forms.CheckState.Unchecked)
			{
				CDatasource _ds = this.lvRemoteServers.Items[e.Index].Tag as CDatasource;

				if (_ds.WmDSV.local)
				{
					MessageBox.Show(Messages.GetString(_className, "SelectDataSource.Msg"), 
						"Select Datasource(s)",  MessageBoxButtons.OK, MessageBoxIcon.Information);
					e.NewValue = System.Windows.Forms.CheckState.Checked;
				}
			}
            wizardControl.EnableFinishButton = Crownwood.DotNetMagic.Controls.Status.No;;
		}

		private void btnImport_Click(object sender, System.EventArgs e)
		{
			// The wait cursor keeps a second click from starting another import while one is
			// running.
			if (this.Cursor == Cursors.WaitCursor)
				return;

			this.Cursor = Cursors.WaitCursor;

			if (!IsValidData())
			{
				this.Cursor = Cursors.Default;
				return;
			}

			System.IO.FileInfo f = null;
			f = new System.IO.FileInfo(this.txtFileName.Text);

			if (!f.Exists)
			{
				MessageBox.Show(string.Format(Messages.GetString(_className, "FileName"), f.FullName));
				this.txtFileName.Focus();

				this.Cursor = Cursors.Default;
				return;
			}

			// The log goes under TransmitBase.ImportLogPath and is named from the constructor's
			// date and time stamps.
			string sLogFile = System.IO.Path.Combine(TransmitBase.ImportLogPath, 
				string.Format("ImportLog_{0}{1}{2}", dtYTD, dtHMS, ".log"));

            // Runs the whole import synchronously on the UI thread using the selections
            // IsValidData just stored in _Struct.
            _ImportCompleted = this._eTData.StartImport(sLogFile, this.txtFileName.Text, _Struct);
            // The server's cached data is cleared whether or not the import succeeded, because a
            // failed run may still have written some records.
            _eServer.Data.ClearCache();

			if (_ImportCompleted) 
			{
				wizardControl.EnableFinishButton = Crownwood.DotNetMagic.Controls.Status.Yes;
			}
			else
			{
				MessageBox.Show("Export might have encountered a fatal error.\nOr the process is cancelled.\nPlease check the log file for further information.",
					"Import",  MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			this.Cursor = Cursors.Default;
		}
		/// <summary>
		/// Lists the checked categories that depend on the box being unchecked and shows them with
		/// a warning. The box is never rechecked, so the user can still go ahead.
		/// </summary>
		private void DeselectWarning(CheckBox chkBox)
		{
			if (_okResponseToAll)
				return;

			string sMsg = "";
			// The switch compares the box's displayed Text, which comes from resources. A label
			// that differs from these case strings matches no case and shows no warning.
			switch (chkBox.Text)
			{
				case "User Accounts": //can't be unselected if folders or report definitions are selected
					if (chkFolders.Checked)
						sMsg = sMsg + "\n*-" + chkFolders.Text;
					
					if (chkRptDefs.Checked)
						sMsg = sMsg + "\n*-" + chkRptDefs.Text;

					if (chkSchedules.Checked)
						sMsg = sMsg + "\n*-" + chkSchedules.Text;

					if (chkRptResults.Checked)
						sMsg = sMsg + "\n*-" + chkRptResults.Text;

					if (chkProspectPages.Checked)
						sMsg = sMsg + "\n*-" + chkProspectPages.Text;
					break;

				case "Folders": //can't be unselected if report definitions are selected
					if (chkRptDefs.Checked)
						sMsg = sMsg + "*-" + chkRptDefs.Text;

					if (chkSchedules.Checked)
						sMsg = sMsg + "\n*-" + chkSchedules.Text;

					if (chkRptResults.Checked)
						sMsg = sMsg + "\n*-" + chkRptResults.Text;

					if (chkProspectPages.Checked)
						sMsg = sMsg + "\n*-" + chkProspectPages.Text;
					break;

				case "Data Sources": //can't be unselected if report definitions or wms UDC's are selected
					if (chkRptDefs.Checked)
						sMsg = sMsg + "*-" + chkRptDefs.Text;

					if (chkSchedules.Checked)
						sMsg = sMsg + "\n*-" + chkSchedules.Text;

					if (chkEquivalencies.Checked)
						sMsg = sMsg + "\n*-" + chkEquivalencies.Text;

					if (chkUDC.Checked)
						sMsg = sMsg + "\n*-" + chkUDC.Text;

					if (chkInstances.Checked)
						sMsg = sMsg + "\n*-" + chkInstances.Text;
					break;

				case "Entities": //can't be unselected if entity data or equivalencies are selected
				case "Fields":
				// These three boxes share one check, because equivalencies and entity data both
				// depend on each of them.
				case "Promoted UDC's":
					if (chkEquivalencies.Checked)
						sMsg = sMsg + "\n*-" + chkEquivalencies.Text;

					if (chkInstances.Checked)
						sMsg = sMsg + "\n*-" + chkInstances.Text;

					break;

				case "Report Definitions": //can't be unselected if schedules are selected
					if (chkSchedules.Checked)
						sMsg = sMsg + "\n*-" + chkSchedules.Text;

					break;

				case "Entity and Field Equivalencies":	//can't be unselected if entity data are selected
					if (chkInstances.Checked)
						sMsg = sMsg + "\n*-" + chkInstances.Text;

					break;
			}

			// No dialog is shown when nothing that depends on the box is checked.
			if (sMsg != "")
			{
				sMsg = sMsg + "\n\n";
				sMsg = sMsg + "[" + chkBox.Text + "] is required for the above selected item(s).\n" +
					"If this is unselected, some or all of the record(s) of the item(s) \n" +
					"listed above may not get imported.";
				frmMessage dlgMsg = new frmMessage();
				dlgMsg.ShowMessage("Import Wizard", sMsg);
				dlgMsg.ShowDialog();

				// Any answer other than OK-to-all leaves the warnings on for the next deselection.
				_okResponseToAll = (dlgMsg.MessageResponse == Constants.MessageResponse.OkToAll);
			}
		}

		private void wizardControl_Load(object sender, System.EventArgs e)
		{
		
		}

	}
}
