/*
 * Lets the user pick one or more datasources from a server and set, for each one, whether it is
 * active, its maximum agents and its maximum fetch hours, across the pages of a wizard. The
 * constructor fills a list view with the datasources that are neither the enterprise server nor
 * already configured on it, and keeps each CDatasource in its row's Tag. Leaving the first page
 * builds one property page per selected row. Every property page shares one set of controls, which
 * the enter handler moves onto the page being shown and fills from the matching datasource. Values
 * are written back when a property page is left or Finish is pressed, and callers read the edited
 * rows through SelectedDatasources.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using IxveMex.eADMIT.Common;
using IxveMex.UtilityLibrary.WinControls;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Forms;
using System.Resources;

namespace IxveMex.eADMIT.Editors_v3 {
	/// <summary>
	/// Summary description for wizAddDatasource.
	/// </summary>
	public class wizAddDatasource : WizardDialog {
		private ListViewEx lvDatasources;
		private Button cmdNewDatasource;
		private ColumnHeader colName;
		private ColumnHeader colDescription;
		private ColumnHeader colURL;
		private WizardPage wPageDatasources;
		private WizardPage wPageDSProperties;
		private Label lblDatasource;
		private CheckBox chkEnabled;
		private Label lblMaxAgents;
		private System.Windows.Forms.NumericUpDown numMaxAgents;
		private System.Windows.Forms.Label txtDatasource;
		private Button cmdProperties;
		/// <summary>
		/// Key passed to Messages.GetString for this form's localized texts; the constructor sets
		/// it to the runtime type name.
		/// </summary>
		private string _className;
		private Label label1;
		private NumericUpDown numMaxFetchHours;
		/// <summary>
		/// Supplies the datasource list and is handed to every wizNewDatasource dialog opened from
		/// here.
		/// </summary>
		private CEServer _server;
        /// <summary>
        /// Reads the same resources as InitializeComponent, so the extra property pages built in
        /// the leave handler look like wPageDSProperties.
        /// </summary>
        ResourceManager _rm = new ResourceManager(typeof(wizAddDatasource));
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public wizAddDatasource(CEServer server) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Icon = Constants.APP_ICON;
			_className = this.GetType().Name;
			_server = server;

			// Next waits for a selected row, and Finish waits for the last property page.
			wizardControl.FinishButton.Enabled = false;
			wizardControl.NextButton.Enabled = false;

			// Load existing datasources
			CDatasources ds = _server.DatasourceData.GetDatasources();
			foreach (CDatasource d in ds.Values) {
				// Make sure the datasource can be added
				if (!d.WmDSV.enterpriseServer && !d.WmDSV.configuredOnEnterpriseServer) {
					AddDS(d);
				}
			}
			// Column widths are stored under the form Name, the same key the Closing handler saves
			// them under.
			CPreferences.LoadColumnWidth(lvDatasources, Name);
        }

		private void wizAddDatasource_Load(object sender, EventArgs e) {
			CPreferences.LoadFormSize(this);
		}

		/// <summary>
		/// Persists form size and column widths, which Load and the constructor restore on the next
		/// instance.
		/// </summary>
		private void wizAddDatasource_Closing(object sender, CancelEventArgs e) {
			CPreferences.SaveFormSize(this);
			CPreferences.SaveColumnWidths(lvDatasources, Name);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wizAddDatasource));
            this.wPageDatasources = new Crownwood.DotNetMagic.Controls.WizardPage();
            this.cmdProperties = new System.Windows.Forms.Button();
            this.cmdNewDatasource = new System.Windows.Forms.Button();
            this.lvDatasources = new IxveMex.UtilityLibrary.WinControls.ListViewEx();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colDescription = new System.Windows.Forms.ColumnHeader();
            this.colURL = new System.Windows.Forms.ColumnHeader();
            this.wPageDSProperties = new Crownwood.DotNetMagic.Controls.WizardPage();
            this.label1 = new System.Windows.Forms.Label();
            this.numMaxFetchHours = new System.Windows.Forms.NumericUpDown();
            this.txtDatasource = new System.Windows.Forms.Label();
            this.numMaxAgents = new System.Windows.Forms.NumericUpDown();
            this.lblMaxAgents = new System.Windows.Forms.Label();
            this.chkEnabled = new System.Windows.Forms.CheckBox();
            this.lblDatasource = new System.Windows.Forms.Label();
            this.wPageDatasources.SuspendLayout();
            this.wPageDSProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxFetchHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxAgents)).BeginInit();
            // 
            // wizardControl
            // 
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.SelectedIndex = 1;
            this.wizardControl.Title = resources.GetString("wizardControl.Title");
            this.wizardControl.WizardPages.AddRange(new Crownwood.DotNetMagic.Controls.WizardPage[] {
            this.wPageDatasources,
            this.wPageDSProperties});
            this.wizardControl.WizardPageEnter += new Crownwood.DotNetMagic.Controls.WizardControl.WizardPageHandler(this.wizardControl_WizardPageEnter);
            this.wizardControl.WizardPageLeave += new Crownwood.DotNetMagic.Controls.WizardControl.WizardPageHandler(this.wizardControl_WizardPageLeave);
            // 
            // wPageDatasources
            // 
            this.wPageDatasources.AccessibleDescription = resources.GetString("wPageDatasources.AccessibleDescription");
            this.wPageDatasources.AccessibleName = resources.GetString("wPageDatasources.AccessibleName");
            this.wPageDatasources.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wPageDatasources.Anchor")));
            this.wPageDatasources.AutoScroll = ((bool)(resources.GetObject("wPageDatasources.AutoScroll")));
            this.wPageDatasources.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wPageDatasources.AutoScrollMargin")));
            this.wPageDatasources.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wPageDatasources.AutoScrollMinSize")));
            this.wPageDatasources.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wPageDatasources.BackgroundImage")));
            this.wPageDatasources.CaptionTitle = resources.GetString("wPageDatasources.CaptionTitle");
            this.wPageDatasources.Controls.Add(this.cmdProperties);
            this.wPageDatasources.Controls.Add(this.cmdNewDatasource);
            this.wPageDatasources.Controls.Add(this.lvDatasources);
            this.wPageDatasources.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wPageDatasources.Dock")));
            this.wPageDatasources.Enabled = ((bool)(resources.GetObject("wPageDatasources.Enabled")));
            this.wPageDatasources.Font = ((System.Drawing.Font)(resources.GetObject("wPageDatasources.Font")));
            this.wPageDatasources.FullPage = false;
            this.wPageDatasources.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wPageDatasources.ImeMode")));
            this.wPageDatasources.Location = ((System.Drawing.Point)(resources.GetObject("wPageDatasources.Location")));
            this.wPageDatasources.Name = "wPageDatasources";
            this.wPageDatasources.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wPageDatasources.RightToLeft")));
            this.wPageDatasources.Selected = false;
            this.wPageDatasources.Size = ((System.Drawing.Size)(resources.GetObject("wPageDatasources.Size")));
            this.wPageDatasources.SubTitle = resources.GetString("wPageDatasources.SubTitle");
            this.wPageDatasources.TabIndex = ((int)(resources.GetObject("wPageDatasources.TabIndex")));
            this.wPageDatasources.Text = resources.GetString("wPageDatasources.Text");
            this.wPageDatasources.Title = resources.GetString("wPageDatasources.Title");
            this.wPageDatasources.Visible = ((bool)(resources.GetObject("wPageDatasources.Visible")));
            // 
            // cmdProperties
            // 
            this.cmdProperties.AccessibleDescription = resources.GetString("cmdProperties.AccessibleDescription");
            this.cmdProperties.AccessibleName = resources.GetString("cmdProperties.AccessibleName");
            this.cmdProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmdProperties.Anchor")));
            this.cmdProperties.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdProperties.BackgroundImage")));
            this.cmdProperties.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmdProperties.Dock")));
            this.cmdProperties.Enabled = ((bool)(resources.GetObject("cmdProperties.Enabled")));
            this.cmdProperties.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("cmdProperties.FlatStyle")));
            this.cmdProperties.Font = ((System.Drawing.Font)(resources.GetObject("cmdProperties.Font")));
            this.cmdProperties.Image = ((System.Drawing.Image)(resources.GetObject("cmdProperties.Image")));
            this.cmdProperties.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdProperties.ImageAlign")));
            this.cmdProperties.ImageIndex = ((int)(resources.GetObject("cmdProperties.ImageIndex")));
            this.cmdProperties.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmdProperties.ImeMode")));
            this.cmdProperties.Location = ((System.Drawing.Point)(resources.GetObject("cmdProperties.Location")));
            this.cmdProperties.Name = "cmdProperties";
            this.cmdProperties.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmdProperties.RightToLeft")));
            this.cmdProperties.Size = ((System.Drawing.Size)(resources.GetObject("cmdProperties.Size")));
            this.cmdProperties.TabIndex = ((int)(resources.GetObject("cmdProperties.TabIndex")));
            this.cmdProperties.Text = resources.GetString("cmdProperties.Text");
            this.cmdProperties.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdProperties.TextAlign")));
            this.cmdProperties.Visible = ((bool)(resources.GetObject("cmdProperties.Visible")));
            this.cmdProperties.Click += new System.EventHandler(this.cmdProperties_Click);
            // 
            // cmdNewDatasource
            // 
            this.cmdNewDatasource.AccessibleDescription = resources.GetString("cmdNewDatasource.AccessibleDescription");
            this.cmdNewDatasource.AccessibleName = resources.GetString("cmdNewDatasource.AccessibleName");
            this.cmdNewDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmdNewDatasource.Anchor")));
            this.cmdNewDatasource.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdNewDatasource.BackgroundImage")));
            this.cmdNewDatasource.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmdNewDatasource.Dock")));
            this.cmdNewDatasource.Enabled = ((bool)(resources.GetObject("cmdNewDatasource.Enabled")));
            this.cmdNewDatasource.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("cmdNewDatasource.FlatStyle")));
            this.cmdNewDatasource.Font = ((System.Drawing.Font)(resources.GetObject("cmdNewDatasource.Font")));
            this.cmdNewDatasource.Image = ((System.Drawing.Image)(resources.GetObject("cmdNewDatasource.Image")));
            this.cmdNewDatasource.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdNewDatasource.ImageAlign")));
            this.cmdNewDatasource.ImageIndex = ((int)(resources.GetObject("cmdNewDatasource.ImageIndex")));
            this.cmdNewDatasource.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmdNewDatasource.ImeMode")));
            this.cmdNewDatasource.Location = ((System.Drawing.Point)(resources.GetObject("cmdNewDatasource.Location")));
            this.cmdNewDatasource.Name = "cmdNewDatasource";
            this.cmdNewDatasource.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmdNewDatasource.RightToLeft")));
            this.cmdNewDatasource.Size = ((System.Drawing.Size)(resources.GetObject("cmdNewDatasource.Size")));
            this.cmdNewDatasource.TabIndex = ((int)(resources.GetObject("cmdNewDatasource.TabIndex")));
            this.cmdNewDatasource.Text = resources.GetString("cmdNewDatasource.Text");
            this.cmdNewDatasource.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdNewDatasource.TextAlign")));
            this.cmdNewDatasource.Visible = ((bool)(resources.GetObject("cmdNewDatasource.Visible")));
            this.cmdNewDatasource.Click += new System.EventHandler(this.cmdNewDatasource_Click);
            // 
            // lvDatasources
            // 
            this.lvDatasources.AccessibleDescription = resources.GetString("lvDatasources.AccessibleDescription");
            this.lvDatasources.AccessibleName = resources.GetString("lvDatasources.AccessibleName");
            this.lvDatasources.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvDatasources.Alignment")));
            this.lvDatasources.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvDatasources.Anchor")));
            this.lvDatasources.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvDatasources.BackgroundImage")));
            this.lvDatasources.CheckBookEvenRowBackColor = System.Drawing.Color.Empty;
            this.lvDatasources.CheckBookEvenRowForeColor = System.Drawing.Color.Empty;
            this.lvDatasources.CheckBookLookEnabled = false;
            this.lvDatasources.CheckBookOddRowBackColor = System.Drawing.Color.Empty;
            this.lvDatasources.CheckBookOddRowForeColor = System.Drawing.Color.Empty;
            this.lvDatasources.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colDescription,
            this.colURL});
            this.lvDatasources.DataLoading = false;
            this.lvDatasources.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvDatasources.Dock")));
            this.lvDatasources.Enabled = ((bool)(resources.GetObject("lvDatasources.Enabled")));
            this.lvDatasources.Font = ((System.Drawing.Font)(resources.GetObject("lvDatasources.Font")));
            this.lvDatasources.FullRowSelect = true;
            this.lvDatasources.HeaderColor = System.Drawing.Color.Empty;
            this.lvDatasources.HeaderImageList = null;
            this.lvDatasources.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvDatasources.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvDatasources.ImeMode")));
            this.lvDatasources.LabelWrap = ((bool)(resources.GetObject("lvDatasources.LabelWrap")));
            this.lvDatasources.Location = ((System.Drawing.Point)(resources.GetObject("lvDatasources.Location")));
            this.lvDatasources.Name = "lvDatasources";
            this.lvDatasources.PaintSortedColumnBackground = false;
            this.lvDatasources.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvDatasources.RightToLeft")));
            this.lvDatasources.Size = ((System.Drawing.Size)(resources.GetObject("lvDatasources.Size")));
            this.lvDatasources.SortingEnabled = true;
            this.lvDatasources.SortOrder = System.Windows.Forms.SortOrder.None;
            this.lvDatasources.TabIndex = ((int)(resources.GetObject("lvDatasources.TabIndex")));
            this.lvDatasources.Text = resources.GetString("lvDatasources.Text");
            this.lvDatasources.View = System.Windows.Forms.View.Details;
            this.lvDatasources.Visible = ((bool)(resources.GetObject("lvDatasources.Visible")));
            this.lvDatasources.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvDatasources_MouseUp);
            // 
            // colName
            // 
            this.colName.Text = resources.GetString("colName.Text");
            this.colName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colName.TextAlign")));
            this.colName.Width = ((int)(resources.GetObject("colName.Width")));
            // 
            // colDescription
            // 
            this.colDescription.Text = resources.GetString("colDescription.Text");
            this.colDescription.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colDescription.TextAlign")));
            this.colDescription.Width = ((int)(resources.GetObject("colDescription.Width")));
            // 
            // colURL
            // 
            this.colURL.Text = resources.GetString("colURL.Text");
            this.colURL.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colURL.TextAlign")));
            this.colURL.Width = ((int)(resources.GetObject("colURL.Width")));
            // 
            // wPageDSProperties
            // 
            this.wPageDSProperties.AccessibleDescription = resources.GetString("wPageDSProperties.AccessibleDescription");
            this.wPageDSProperties.AccessibleName = resources.GetString("wPageDSProperties.AccessibleName");
            this.wPageDSProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wPageDSProperties.Anchor")));
            this.wPageDSProperties.AutoScroll = ((bool)(resources.GetObject("wPageDSProperties.AutoScroll")));
            this.wPageDSProperties.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wPageDSProperties.AutoScrollMargin")));
            this.wPageDSProperties.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wPageDSProperties.AutoScrollMinSize")));
            this.wPageDSProperties.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wPageDSProperties.BackgroundImage")));
            this.wPageDSProperties.CaptionTitle = resources.GetString("wPageDSProperties.CaptionTitle");
            this.wPageDSProperties.Controls.Add(this.label1);
            this.wPageDSProperties.Controls.Add(this.numMaxFetchHours);
            this.wPageDSProperties.Controls.Add(this.txtDatasource);
            this.wPageDSProperties.Controls.Add(this.numMaxAgents);
            this.wPageDSProperties.Controls.Add(this.lblMaxAgents);
            this.wPageDSProperties.Controls.Add(this.chkEnabled);
            this.wPageDSProperties.Controls.Add(this.lblDatasource);
            this.wPageDSProperties.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wPageDSProperties.Dock")));
            this.wPageDSProperties.Enabled = ((bool)(resources.GetObject("wPageDSProperties.Enabled")));
            this.wPageDSProperties.Font = ((System.Drawing.Font)(resources.GetObject("wPageDSProperties.Font")));
            this.wPageDSProperties.FullPage = false;
            this.wPageDSProperties.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wPageDSProperties.ImeMode")));
            this.wPageDSProperties.Location = ((System.Drawing.Point)(resources.GetObject("wPageDSProperties.Location")));
            this.wPageDSProperties.Name = "wPageDSProperties";
            this.wPageDSProperties.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wPageDSProperties.RightToLeft")));
            this.wPageDSProperties.Size = ((System.Drawing.Size)(resources.GetObject("wPageDSProperties.Size")));
            this.wPageDSProperties.SubTitle = resources.GetString("wPageDSProperties.SubTitle");
            this.wPageDSProperties.TabIndex = ((int)(resources.GetObject("wPageDSProperties.TabIndex")));
            this.wPageDSProperties.Text = resources.GetString("wPageDSProperties.Text");
            this.wPageDSProperties.Title = resources.GetString("wPageDSProperties.Title");
            this.wPageDSProperties.Visible = ((bool)(resources.GetObject("wPageDSProperties.Visible")));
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
            // numMaxFetchHours
            // 
            this.numMaxFetchHours.AccessibleDescription = resources.GetString("numMaxFetchHours.AccessibleDescription");
            this.numMaxFetchHours.AccessibleName = resources.GetString("numMaxFetchHours.AccessibleName");
            this.numMaxFetchHours.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numMaxFetchHours.Anchor")));
            this.numMaxFetchHours.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numMaxFetchHours.Dock")));
            this.numMaxFetchHours.Enabled = ((bool)(resources.GetObject("numMaxFetchHours.Enabled")));
            this.numMaxFetchHours.Font = ((System.Drawing.Font)(resources.GetObject("numMaxFetchHours.Font")));
            this.numMaxFetchHours.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numMaxFetchHours.ImeMode")));
            this.numMaxFetchHours.Location = ((System.Drawing.Point)(resources.GetObject("numMaxFetchHours.Location")));
            this.numMaxFetchHours.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.numMaxFetchHours.Name = "numMaxFetchHours";
            this.numMaxFetchHours.ReadOnly = true;
            this.numMaxFetchHours.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numMaxFetchHours.RightToLeft")));
            this.numMaxFetchHours.Size = ((System.Drawing.Size)(resources.GetObject("numMaxFetchHours.Size")));
            this.numMaxFetchHours.TabIndex = ((int)(resources.GetObject("numMaxFetchHours.TabIndex")));
            this.numMaxFetchHours.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numMaxFetchHours.TextAlign")));
            this.numMaxFetchHours.ThousandsSeparator = ((bool)(resources.GetObject("numMaxFetchHours.ThousandsSeparator")));
            this.numMaxFetchHours.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numMaxFetchHours.UpDownAlign")));
            this.numMaxFetchHours.Value = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.numMaxFetchHours.Visible = ((bool)(resources.GetObject("numMaxFetchHours.Visible")));
            // 
            // txtDatasource
            // 
            this.txtDatasource.AccessibleDescription = resources.GetString("txtDatasource.AccessibleDescription");
            this.txtDatasource.AccessibleName = resources.GetString("txtDatasource.AccessibleName");
            this.txtDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtDatasource.Anchor")));
            this.txtDatasource.AutoSize = ((bool)(resources.GetObject("txtDatasource.AutoSize")));
            this.txtDatasource.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtDatasource.Dock")));
            this.txtDatasource.Enabled = ((bool)(resources.GetObject("txtDatasource.Enabled")));
            this.txtDatasource.Font = ((System.Drawing.Font)(resources.GetObject("txtDatasource.Font")));
            this.txtDatasource.Image = ((System.Drawing.Image)(resources.GetObject("txtDatasource.Image")));
            this.txtDatasource.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("txtDatasource.ImageAlign")));
            this.txtDatasource.ImageIndex = ((int)(resources.GetObject("txtDatasource.ImageIndex")));
            this.txtDatasource.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtDatasource.ImeMode")));
            this.txtDatasource.Location = ((System.Drawing.Point)(resources.GetObject("txtDatasource.Location")));
            this.txtDatasource.Name = "txtDatasource";
            this.txtDatasource.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtDatasource.RightToLeft")));
            this.txtDatasource.Size = ((System.Drawing.Size)(resources.GetObject("txtDatasource.Size")));
            this.txtDatasource.TabIndex = ((int)(resources.GetObject("txtDatasource.TabIndex")));
            this.txtDatasource.Text = resources.GetString("txtDatasource.Text");
            this.txtDatasource.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("txtDatasource.TextAlign")));
            this.txtDatasource.Visible = ((bool)(resources.GetObject("txtDatasource.Visible")));
            // 
            // numMaxAgents
            // 
            this.numMaxAgents.AccessibleDescription = resources.GetString("numMaxAgents.AccessibleDescription");
            this.numMaxAgents.AccessibleName = resources.GetString("numMaxAgents.AccessibleName");
            this.numMaxAgents.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numMaxAgents.Anchor")));
            this.numMaxAgents.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numMaxAgents.Dock")));
            this.numMaxAgents.Enabled = ((bool)(resources.GetObject("numMaxAgents.Enabled")));
            this.numMaxAgents.Font = ((System.Drawing.Font)(resources.GetObject("numMaxAgents.Font")));
            this.numMaxAgents.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numMaxAgents.ImeMode")));
            this.numMaxAgents.Location = ((System.Drawing.Point)(resources.GetObject("numMaxAgents.Location")));
            this.numMaxAgents.Name = "numMaxAgents";
            this.numMaxAgents.ReadOnly = true;
            this.numMaxAgents.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numMaxAgents.RightToLeft")));
            this.numMaxAgents.Size = ((System.Drawing.Size)(resources.GetObject("numMaxAgents.Size")));
            this.numMaxAgents.TabIndex = ((int)(resources.GetObject("numMaxAgents.TabIndex")));
            this.numMaxAgents.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numMaxAgents.TextAlign")));
            this.numMaxAgents.ThousandsSeparator = ((bool)(resources.GetObject("numMaxAgents.ThousandsSeparator")));
            this.numMaxAgents.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numMaxAgents.UpDownAlign")));
            this.numMaxAgents.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numMaxAgents.Visible = ((bool)(resources.GetObject("numMaxAgents.Visible")));
            // 
            // lblMaxAgents
            // 
            this.lblMaxAgents.AccessibleDescription = resources.GetString("lblMaxAgents.AccessibleDescription");
            this.lblMaxAgents.AccessibleName = resources.GetString("lblMaxAgents.AccessibleName");
            this.lblMaxAgents.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblMaxAgents.Anchor")));
            this.lblMaxAgents.AutoSize = ((bool)(resources.GetObject("lblMaxAgents.AutoSize")));
            this.lblMaxAgents.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblMaxAgents.Dock")));
            this.lblMaxAgents.Enabled = ((bool)(resources.GetObject("lblMaxAgents.Enabled")));
            this.lblMaxAgents.Font = ((System.Drawing.Font)(resources.GetObject("lblMaxAgents.Font")));
            this.lblMaxAgents.Image = ((System.Drawing.Image)(resources.GetObject("lblMaxAgents.Image")));
            this.lblMaxAgents.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMaxAgents.ImageAlign")));
            this.lblMaxAgents.ImageIndex = ((int)(resources.GetObject("lblMaxAgents.ImageIndex")));
            this.lblMaxAgents.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblMaxAgents.ImeMode")));
            this.lblMaxAgents.Location = ((System.Drawing.Point)(resources.GetObject("lblMaxAgents.Location")));
            this.lblMaxAgents.Name = "lblMaxAgents";
            this.lblMaxAgents.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblMaxAgents.RightToLeft")));
            this.lblMaxAgents.Size = ((System.Drawing.Size)(resources.GetObject("lblMaxAgents.Size")));
            this.lblMaxAgents.TabIndex = ((int)(resources.GetObject("lblMaxAgents.TabIndex")));
            this.lblMaxAgents.Text = resources.GetString("lblMaxAgents.Text");
            this.lblMaxAgents.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMaxAgents.TextAlign")));
            this.lblMaxAgents.Visible = ((bool)(resources.GetObject("lblMaxAgents.Visible")));
            // 
            // chkEnabled
            // 
            this.chkEnabled.AccessibleDescription = resources.GetString("chkEnabled.AccessibleDescription");
            this.chkEnabled.AccessibleName = resources.GetString("chkEnabled.AccessibleName");
            this.chkEnabled.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkEnabled.Anchor")));
            this.chkEnabled.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkEnabled.Appearance")));
            this.chkEnabled.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkEnabled.BackgroundImage")));
            this.chkEnabled.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkEnabled.CheckAlign")));
            this.chkEnabled.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkEnabled.Dock")));
            this.chkEnabled.Enabled = ((bool)(resources.GetObject("chkEnabled.Enabled")));
            this.chkEnabled.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkEnabled.FlatStyle")));
            this.chkEnabled.Font = ((System.Drawing.Font)(resources.GetObject("chkEnabled.Font")));
            this.chkEnabled.Image = ((System.Drawing.Image)(resources.GetObject("chkEnabled.Image")));
            this.chkEnabled.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkEnabled.ImageAlign")));
            this.chkEnabled.ImageIndex = ((int)(resources.GetObject("chkEnabled.ImageIndex")));
            this.chkEnabled.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkEnabled.ImeMode")));
            this.chkEnabled.Location = ((System.Drawing.Point)(resources.GetObject("chkEnabled.Location")));
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkEnabled.RightToLeft")));
            this.chkEnabled.Size = ((System.Drawing.Size)(resources.GetObject("chkEnabled.Size")));
            this.chkEnabled.TabIndex = ((int)(resources.GetObject("chkEnabled.TabIndex")));
            this.chkEnabled.Text = resources.GetString("chkEnabled.Text");
            this.chkEnabled.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkEnabled.TextAlign")));
            this.chkEnabled.Visible = ((bool)(resources.GetObject("chkEnabled.Visible")));
            // 
            // lblDatasource
            // 
            this.lblDatasource.AccessibleDescription = resources.GetString("lblDatasource.AccessibleDescription");
            this.lblDatasource.AccessibleName = resources.GetString("lblDatasource.AccessibleName");
            this.lblDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDatasource.Anchor")));
            this.lblDatasource.AutoSize = ((bool)(resources.GetObject("lblDatasource.AutoSize")));
            this.lblDatasource.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDatasource.Dock")));
            this.lblDatasource.Enabled = ((bool)(resources.GetObject("lblDatasource.Enabled")));
            this.lblDatasource.Font = ((System.Drawing.Font)(resources.GetObject("lblDatasource.Font")));
            this.lblDatasource.Image = ((System.Drawing.Image)(resources.GetObject("lblDatasource.Image")));
            this.lblDatasource.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDatasource.ImageAlign")));
            this.lblDatasource.ImageIndex = ((int)(resources.GetObject("lblDatasource.ImageIndex")));
            this.lblDatasource.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDatasource.ImeMode")));
            this.lblDatasource.Location = ((System.Drawing.Point)(resources.GetObject("lblDatasource.Location")));
            this.lblDatasource.Name = "lblDatasource";
            this.lblDatasource.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDatasource.RightToLeft")));
            this.lblDatasource.Size = ((System.Drawing.Size)(resources.GetObject("lblDatasource.Size")));
            this.lblDatasource.TabIndex = ((int)(resources.GetObject("lblDatasource.TabIndex")));
            this.lblDatasource.Text = resources.GetString("lblDatasource.Text");
            this.lblDatasource.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDatasource.TextAlign")));
            this.lblDatasource.Visible = ((bool)(resources.GetObject("lblDatasource.Visible")));
            // 
            // wizAddDatasource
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
            this.Name = "wizAddDatasource";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Closing += new System.ComponentModel.CancelEventHandler(this.wizAddDatasource_Closing);
            this.Load += new System.EventHandler(this.wizAddDatasource_Load);
            this.wPageDatasources.ResumeLayout(false);
            this.wPageDSProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numMaxFetchHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxAgents)).EndInit();

        }
		#endregion
		
		/// <summary>
		/// Adds one row: name, description, and host and port joined by a colon, so host "db1" with
		/// port 9000 shows "db1:9000". A null datasource or one without WmDSV is skipped. The Tag
		/// keeps the CDatasource that the page handlers and SelectedDatasources callers read back.
		/// </summary>
		private void AddDS(CDatasource ds) {
			if (ds != null && ds.WmDSV != null) {
				// Add ds to the listview
				ListViewItem i = lvDatasources.Items.Add(ds.WmDSV.name);
				i.SubItems.Add(ds.WmDSV.description);
                i.SubItems.Add(ds.WmDSV.hostName + ":" + ds.WmDSV.fxDsPort);
				i.Tag = ds;
			}
		}

		private void cmdNewDatasource_Click(object sender, EventArgs e) {
			wizNewDatasource w = new wizNewDatasource(_server);
			DialogResult r = w.ShowDialog();
			// Any result other than Cancel adds the new datasource, and AddDS ignores a null one.
			if (r != DialogResult.Cancel) {
				// Add ds to the listview
				AddDS(w.Datasource);
			}
		}

		private void lvDatasources_MouseUp(object sender, MouseEventArgs e) {
			// Next and Properties need at least one selected row; this runs on mouse release.
			wizardControl.NextButton.Enabled = lvDatasources.SelectedItems.Count > 0;
            cmdProperties.Enabled = lvDatasources.SelectedItems.Count > 0;
		}

		private void wizardControl_WizardPageLeave(WizardPage wp, WizardControl wc) {
			if (wp.Equals(wPageDatasources)) {
				// Add a page to enter all the props for the user controls
				while (wizardControl.WizardPages.Count > 2) {
					wizardControl.WizardPages.RemoveAt(2);
				}
				// Starts at 1 because wPageDSProperties already serves the first selected row.
				// With 3 rows selected, two pages are added and the wizard has 4 pages. Page k
				// maps to SelectedItems[k-1].
				for (int i = 1; i < lvDatasources.SelectedItems.Count; i++) {
					WizardPage page = new WizardPage();
					page.AccessibleDescription = _rm.GetString("wPageDSProperties.AccessibleDescription");
					page.AccessibleName = _rm.GetString("wPageDSProperties.AccessibleName");
					page.Anchor = (AnchorStyles)_rm.GetObject("wPageDSProperties.Anchor");
					page.AutoScroll = (bool)_rm.GetObject("wPageDSProperties.AutoScroll");
					page.AutoScrollMargin = (Size)_rm.GetObject("wPageDSProperties.AutoScrollMargin");
					page.AutoScrollMinSize = (Size)_rm.GetObject("wPageDSProperties.AutoScrollMinSize");
					page.BackgroundImage = (Image)_rm.GetObject("wPageDSProperties.BackgroundImage");
					page.CaptionTitle = _rm.GetString("wPageDSProperties.CaptionTitle");
					page.Dock = (DockStyle)_rm.GetObject("wPageDSProperties.Dock");
					page.Enabled = (bool)_rm.GetObject("wPageDSProperties.Enabled");
					page.Font = (Font)_rm.GetObject("wPageDSProperties.Font");
					page.FullPage = false;
					page.ImeMode = (ImeMode)_rm.GetObject("wPageDSProperties.ImeMode");
					page.Location = (Point)_rm.GetObject("wPageDSProperties.Location");
                    // The index suffix keeps the page names distinct.
                    page.Name = "wPageDSProperties" + i;
					page.RightToLeft = (RightToLeft)_rm.GetObject("wPageDSProperties.RightToLeft");
					page.Selected = false;
					page.Size = (Size)_rm.GetObject("wPageDSProperties.Size");
					page.SubTitle = _rm.GetString("wPageDSProperties.SubTitle");
					page.Text = _rm.GetString("wPageDSProperties.Text");
					page.Title = _rm.GetString("wPageDSProperties.Title");
					page.Visible = (bool)_rm.GetObject("wPageDSProperties.Visible");
					wizardControl.WizardPages.Add(page);
                }
			} else {
				// Save the state of the props from the current user control
				int index = wizardControl.WizardPages.IndexOf(wp);
				// Page 0 is the list page, hence the offset of one.
				ListViewItem lvi = (ListViewItem)lvDatasources.SelectedItems[index - 1];
				CDatasource ds = (CDatasource)lvi.Tag;
				// Held until frmDatasources has added it, so the cache refresh keeps these values.
				ds.EditLock = true;
				ds.WmDSV.active = chkEnabled.Checked;
				ds.WmDSV.maxAgents = (int)numMaxAgents.Value;
				ds.WmDSV.maxFetchHours = (int)numMaxFetchHours.Value;
				lvi.Tag = ds;
			}
		}

		private void wizardControl_WizardPageEnter(WizardPage wp, WizardControl wc) {
			// Only property pages load values; page 0 is the list.
			if (wizardControl.SelectedIndex > 0) {
				ListViewItem lvi = (ListViewItem)lvDatasources.SelectedItems[wizardControl.SelectedIndex - 1];
				CDatasource ds = (CDatasource)lvi.Tag;

				txtDatasource.Text = lvi.SubItems[lvDatasources.Columns.IndexOf(colName)].Text;
				chkEnabled.Checked = ds.WmDSV.active;
                // Minimums are set here, while InitializeComponent caps numMaxFetchHours at 24.
                numMaxAgents.Minimum = 0;
				// A stored value of zero or less keeps what the control already shows. That is 10
				// agents and 24 hours at first, or the value left from the previous page.
				numMaxAgents.Value = ds.WmDSV.maxAgents <= 0 ? numMaxAgents.Value : ds.WmDSV.maxAgents;
                numMaxFetchHours.Minimum = 1;
				numMaxFetchHours.Value = ds.WmDSV.maxFetchHours <= 0? numMaxFetchHours.Value : ds.WmDSV.maxFetchHours;

                // Add all the appropriate views to the page
                wp.Controls.Add(txtDatasource);
				// A control has one parent, so adding these shared controls moves them off the
				// page shown before; all property pages reuse the same seven controls.
				wp.Controls.Add(numMaxAgents);
				wp.Controls.Add(lblMaxAgents);
				wp.Controls.Add(chkEnabled);
				wp.Controls.Add(lblDatasource);
                wp.Controls.Add(numMaxFetchHours);
                wp.Controls.Add(label1);

                // The SubTitle2 text is a format string whose placeholder receives the datasource
                // name.
                wp.SubTitle = string.Format(Messages.GetString(_className, "wPageDSProperties.SubTitle2"), 
					txtDatasource.Text);
            }

			// Finish is enabled only on the last page; with one selected row, that is page 1.
			wizardControl.FinishButton.Enabled = (wizardControl.SelectedIndex == wizardControl.WizardPages.Count - 1);
        }

		protected override void OnFinishClick(object sender, EventArgs e) {
			// The wait cursor also guards against a second Finish while the first is still
			// running.
			if (Cursor == Cursors.WaitCursor)
				return;
			Cursor = Cursors.WaitCursor;

			int index = wizardControl.SelectedIndex;
            WizardPage wpg = wizardControl.WizardPages[index];
			// Finish can come from the list page or from a property page, and only a property page
			// has values to copy back.
			if (!wpg.Equals(wPageDatasources)) {
				// Commit any new values the user just entered
				ListViewItem lvi = (ListViewItem)lvDatasources.SelectedItems[index - 1];
				CDatasource ds = (CDatasource)lvi.Tag;
				ds.EditLock = true;
				ds.WmDSV.active = chkEnabled.Checked;
				ds.WmDSV.maxAgents = (int)numMaxAgents.Value;
				// A failed check shows a message, focuses the field, restores the cursor and
				// returns without closing, so the user can correct the value.
				if (numMaxAgents.Value < 0 || numMaxAgents.Value > numMaxAgents.Maximum) {
					MessageBox.Show(string.Format(Messages.GetString(_className, "MaxAgents.Msg"), numMaxAgents.Value), Messages.GetString(_className, "MaxAgents.Title"));
					numMaxAgents.Focus();
					Cursor = Cursors.Default;
					return;
                }
                if (numMaxFetchHours.Value < 1 || numMaxFetchHours.Value > numMaxFetchHours.Maximum)
                {
                    MessageBox.Show("Maximum Hours To Fetch has to be from 1 to 24. \nPlease enter another value", "Error:Maximum Hours To Fetch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    numMaxFetchHours.Focus();
                    Cursor = Cursors.Default;
                    return;

                }
                // Fetch hours are stored only after they pass the 1 to 24 check.
                ds.WmDSV.maxFetchHours = (int)numMaxFetchHours.Value;
				lvi.Tag = ds;
                
			}
				
			// Allow the base class to display DialogResult.OK and close this wizard
			base.OnFinishClick(sender, e);

			Cursor = Cursors.Default;
		}

		private void cmdProperties_Click(object sender, EventArgs e) {
			// After a Yes, each selected datasource opens in its own wizNewDatasource dialog, one
			// after another.
			DialogResult r = MessageBox.Show(Messages.GetString(_className, "ChangeDSProps.Msg"), Messages.GetString(_className, "ChangeDSProps.Title"), MessageBoxButtons.YesNo);
			if (r == DialogResult.Yes) {
				foreach (ListViewItem lvi in lvDatasources.SelectedItems) {
					CDatasource ds = (CDatasource)lvi.Tag;
					wizNewDatasource w = new wizNewDatasource(_server, ds);
					r = w.ShowDialog();
				}
			}
		}

		#region Properties
		/// <summary>
		/// Callers read each row's Tag as the CDatasource this wizard edited.
		/// </summary>
		public ListView.SelectedListViewItemCollection SelectedDatasources {
			get { return lvDatasources.SelectedItems; }
		}
		#endregion		
	}
}
