/*
 * A one-page wizard dialog that either creates a new datasource on the server or edits an existing
 * one. The one-argument constructor builds the form and fills both host lists from the server's
 * system list. The two-argument constructor runs it first, then copies an existing datasource into
 * the fields and locks fields by privilege and by the datasource's enterprise-server flag. Edits
 * to DB host, port or SID rebuild the read-only connection string. Finish is re-enabled on each
 * watched edit and on each window message. Finish either sends a new value object for creation or
 * updates the existing object for modification; a server error skips the base finish handling.
 */
using System;
using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v3.WebServices.WmDataSource;

namespace IxveMex.eADMIT.Editors_v3 {
	public class wizNewDatasource : Crownwood.DotNetMagic.Forms.WizardDialog {
		private Crownwood.DotNetMagic.Controls.WizardPage wizardPage1;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label lblHostname;
		private System.Windows.Forms.ComboBox cboHostName;
		private System.Windows.Forms.Label lblPort;
		private IxveMex.UtilityLibrary.WinControls.NumericTextBox txtPort;
		private System.Windows.Forms.Label lblConnectionString;
		private System.Windows.Forms.TextBox txtConnectionString;
		private IxveMex.UtilityLibrary.WinControls.NumericTextBox txtWMPMAdminPort;
		private System.Windows.Forms.Label lblWMPMAdminPort;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.TextBox txtUsername;
		private CEServer _server;
		/// <summary>
		/// Sent as maxFetchHours only when a new datasource is created; the edit path never touches
		/// it.
		/// </summary>
		private const int cnMaxFetchHours = 24;
		private System.Windows.Forms.Label lblDBSID;
		private System.Windows.Forms.TextBox txtDBSID;
		private System.Windows.Forms.Label lblDBPort;
		private IxveMex.UtilityLibrary.WinControls.NumericTextBox txtDBPort;
		private System.Windows.Forms.ComboBox cboDBHostname;
		private System.Windows.Forms.Label lblDBHostname;
		/// <summary>
		/// Null selects create mode in OnFinishClick; after a create it holds whatever
		/// CreateDatasourceGlobal returned.
		/// </summary>
		private CDatasource _datasource = null;
		private string _className;
		/// <summary>
		/// Only the edit constructor lowers this, from the "DatasourceEdit" privilege; Finish needs
		/// it together with AreFieldsValid.
		/// </summary>
		private bool _allowEdit = true;

		private System.ComponentModel.IContainer components = null;

		public wizNewDatasource(CEServer server) {
			// The wait cursor covers LoadSystems, which makes two server calls.
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			InitializeComponent();
			Icon = Constants.APP_ICON;
			_className = GetType().Name;
			_server = server;
			
			wizardControl.Title = Messages.GetString(_className, "NewDS.Title");
			wizardPage1.SubTitle = Messages.GetString(_className, "NewDS.SubTitle");
			// Back and Next are hidden because the wizard has just wizardPage1.
			wizardControl.ShowBackButton = Crownwood.DotNetMagic.Controls.Status.No;
			wizardControl.ShowNextButton = Crownwood.DotNetMagic.Controls.Status.No;
			// LoadSystems needs _server, so it must stay after that assignment.
			LoadSystems();				
			
			// Runs after InitializeComponent, so it overrides the alignment loaded from resources.
			txtDBPort.TextAlign = this.txtPort.TextAlign = this.txtWMPMAdminPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// The chained constructor has already bound both host lists, so the host names set below
		/// are applied to loaded lists.
		/// </summary>
		public wizNewDatasource(CEServer server, CDatasource ds) : this(server) {
			_allowEdit = server.SecurityData.UserHasPrivilege("DatasourceEdit");
			_datasource = ds;
			wizardControl.Title = Messages.GetString(_className, "ModifyDS.Title");
			wizardPage1.SubTitle = Messages.GetString(_className, "NewDS.SubTitle");
			DSName = ds.Name;
			txtName.ReadOnly = true;
			DSDescription = ds.Description;
			txtDescription.ReadOnly = !_allowEdit;
			DSHostname = ds.Hostname;
			cboHostName.Enabled = _allowEdit;
			// Setting txtDBPort and txtDBSID next fires UpdateJDBCConnectionString, which rebuilds
			// this text from the three DB fields and replaces the value set here.
			DSConnectionString = ds.JDBCUrl;
			cboDBHostname.Text = ds.DBHostname;
			txtDBPort.Text = ds.DBPort;
			txtDBSID.Text = ds.DBSID;
			FxDSPort = ds.FXDSPort;
			txtPort.ReadOnly = !_allowEdit;
			WmPMAdminPort = ds.WmPMAdminPort;
			txtWMPMAdminPort.ReadOnly = !_allowEdit;
			UserName = ds.DBUser;
			// User, password and DB connection fields are locked when the user lacks the privilege
			// or the datasource is an enterprise server one.
			txtUsername.ReadOnly = !_allowEdit || ds.EnterpriseServer;
			Password = ds.DBPassword;
			txtPassword.ReadOnly = !_allowEdit || ds.EnterpriseServer;
			this.cboDBHostname.Enabled = _allowEdit && !ds.EnterpriseServer;
			txtDBPort.ReadOnly = !_allowEdit || ds.EnterpriseServer;
			txtDBSID.ReadOnly = !_allowEdit || ds.EnterpriseServer;
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null)  {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
        private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wizNewDatasource));
			this.wizardPage1 = new Crownwood.DotNetMagic.Controls.WizardPage();
			this.lblDBSID = new System.Windows.Forms.Label();
			this.txtDBSID = new System.Windows.Forms.TextBox();
			this.lblDBPort = new System.Windows.Forms.Label();
			this.txtDBPort = new IxveMex.UtilityLibrary.WinControls.NumericTextBox();
			this.cboDBHostname = new System.Windows.Forms.ComboBox();
			this.lblDBHostname = new System.Windows.Forms.Label();
			this.lblPassword = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.lblUserName = new System.Windows.Forms.Label();
			this.txtUsername = new System.Windows.Forms.TextBox();
			this.txtWMPMAdminPort = new IxveMex.UtilityLibrary.WinControls.NumericTextBox();
			this.lblWMPMAdminPort = new System.Windows.Forms.Label();
			this.txtConnectionString = new System.Windows.Forms.TextBox();
			this.txtPort = new IxveMex.UtilityLibrary.WinControls.NumericTextBox();
			this.cboHostName = new System.Windows.Forms.ComboBox();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblConnectionString = new System.Windows.Forms.Label();
			this.lblPort = new System.Windows.Forms.Label();
			this.lblHostname = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.wizardPage1.SuspendLayout();
			// 
			// wizardControl
			// 
			this.wizardControl.Name = "wizardControl";
			this.wizardControl.SelectedIndex = 0;
			this.wizardControl.Size = ((System.Drawing.Size)(resources.GetObject("wizardControl.Size")));
			this.wizardControl.TabIndex = ((int)(resources.GetObject("wizardControl.TabIndex")));
			this.wizardControl.Title = resources.GetString("wizardControl.Title");
			this.wizardControl.WizardPages.AddRange(new Crownwood.DotNetMagic.Controls.WizardPage[] {
																										this.wizardPage1});
			// 
			// wizardPage1
			// 
			this.wizardPage1.AccessibleDescription = resources.GetString("wizardPage1.AccessibleDescription");
			this.wizardPage1.AccessibleName = resources.GetString("wizardPage1.AccessibleName");
			this.wizardPage1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wizardPage1.Anchor")));
			this.wizardPage1.AutoScroll = ((bool)(resources.GetObject("wizardPage1.AutoScroll")));
			this.wizardPage1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wizardPage1.AutoScrollMargin")));
			this.wizardPage1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wizardPage1.AutoScrollMinSize")));
			this.wizardPage1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizardPage1.BackgroundImage")));
			this.wizardPage1.CaptionTitle = resources.GetString("wizardPage1.CaptionTitle");
			this.wizardPage1.Controls.Add(this.lblDBSID);
			this.wizardPage1.Controls.Add(this.txtDBSID);
			this.wizardPage1.Controls.Add(this.lblDBPort);
			this.wizardPage1.Controls.Add(this.txtDBPort);
			this.wizardPage1.Controls.Add(this.cboDBHostname);
			this.wizardPage1.Controls.Add(this.lblDBHostname);
			this.wizardPage1.Controls.Add(this.lblPassword);
			this.wizardPage1.Controls.Add(this.txtPassword);
			this.wizardPage1.Controls.Add(this.lblUserName);
			this.wizardPage1.Controls.Add(this.txtUsername);
			this.wizardPage1.Controls.Add(this.txtWMPMAdminPort);
			this.wizardPage1.Controls.Add(this.lblWMPMAdminPort);
			this.wizardPage1.Controls.Add(this.txtConnectionString);
			this.wizardPage1.Controls.Add(this.txtPort);
			this.wizardPage1.Controls.Add(this.cboHostName);
			this.wizardPage1.Controls.Add(this.txtDescription);
			this.wizardPage1.Controls.Add(this.txtName);
			this.wizardPage1.Controls.Add(this.lblConnectionString);
			this.wizardPage1.Controls.Add(this.lblPort);
			this.wizardPage1.Controls.Add(this.lblHostname);
			this.wizardPage1.Controls.Add(this.lblDescription);
			this.wizardPage1.Controls.Add(this.lblName);
			this.wizardPage1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wizardPage1.Dock")));
			this.wizardPage1.Enabled = ((bool)(resources.GetObject("wizardPage1.Enabled")));
			this.wizardPage1.Font = ((System.Drawing.Font)(resources.GetObject("wizardPage1.Font")));
			this.wizardPage1.FullPage = false;
			this.wizardPage1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wizardPage1.ImeMode")));
			this.wizardPage1.Location = ((System.Drawing.Point)(resources.GetObject("wizardPage1.Location")));
			this.wizardPage1.Name = "wizardPage1";
			this.wizardPage1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wizardPage1.RightToLeft")));
			this.wizardPage1.Size = ((System.Drawing.Size)(resources.GetObject("wizardPage1.Size")));
			this.wizardPage1.SubTitle = resources.GetString("wizardPage1.SubTitle");
			this.wizardPage1.TabIndex = ((int)(resources.GetObject("wizardPage1.TabIndex")));
			this.wizardPage1.Text = resources.GetString("wizardPage1.Text");
			this.wizardPage1.Title = resources.GetString("wizardPage1.Title");
			this.wizardPage1.Visible = ((bool)(resources.GetObject("wizardPage1.Visible")));
			// 
			// lblDBSID
			// 
			this.lblDBSID.AccessibleDescription = resources.GetString("lblDBSID.AccessibleDescription");
			this.lblDBSID.AccessibleName = resources.GetString("lblDBSID.AccessibleName");
			this.lblDBSID.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDBSID.Anchor")));
			this.lblDBSID.AutoSize = ((bool)(resources.GetObject("lblDBSID.AutoSize")));
			this.lblDBSID.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDBSID.Dock")));
			this.lblDBSID.Enabled = ((bool)(resources.GetObject("lblDBSID.Enabled")));
			this.lblDBSID.Font = ((System.Drawing.Font)(resources.GetObject("lblDBSID.Font")));
			this.lblDBSID.Image = ((System.Drawing.Image)(resources.GetObject("lblDBSID.Image")));
			this.lblDBSID.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDBSID.ImageAlign")));
			this.lblDBSID.ImageIndex = ((int)(resources.GetObject("lblDBSID.ImageIndex")));
			this.lblDBSID.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDBSID.ImeMode")));
			this.lblDBSID.Location = ((System.Drawing.Point)(resources.GetObject("lblDBSID.Location")));
			this.lblDBSID.Name = "lblDBSID";
			this.lblDBSID.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDBSID.RightToLeft")));
			this.lblDBSID.Size = ((System.Drawing.Size)(resources.GetObject("lblDBSID.Size")));
			this.lblDBSID.TabIndex = ((int)(resources.GetObject("lblDBSID.TabIndex")));
			this.lblDBSID.Text = resources.GetString("lblDBSID.Text");
			this.lblDBSID.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDBSID.TextAlign")));
			this.lblDBSID.Visible = ((bool)(resources.GetObject("lblDBSID.Visible")));
			// 
			// txtDBSID
			// 
			this.txtDBSID.AccessibleDescription = resources.GetString("txtDBSID.AccessibleDescription");
			this.txtDBSID.AccessibleName = resources.GetString("txtDBSID.AccessibleName");
			this.txtDBSID.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtDBSID.Anchor")));
			this.txtDBSID.AutoSize = ((bool)(resources.GetObject("txtDBSID.AutoSize")));
			this.txtDBSID.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtDBSID.BackgroundImage")));
			this.txtDBSID.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtDBSID.Dock")));
			this.txtDBSID.Enabled = ((bool)(resources.GetObject("txtDBSID.Enabled")));
			this.txtDBSID.Font = ((System.Drawing.Font)(resources.GetObject("txtDBSID.Font")));
			this.txtDBSID.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtDBSID.ImeMode")));
			this.txtDBSID.Location = ((System.Drawing.Point)(resources.GetObject("txtDBSID.Location")));
			this.txtDBSID.MaxLength = ((int)(resources.GetObject("txtDBSID.MaxLength")));
			this.txtDBSID.Multiline = ((bool)(resources.GetObject("txtDBSID.Multiline")));
			this.txtDBSID.Name = "txtDBSID";
			this.txtDBSID.PasswordChar = ((char)(resources.GetObject("txtDBSID.PasswordChar")));
			this.txtDBSID.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtDBSID.RightToLeft")));
			this.txtDBSID.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtDBSID.ScrollBars")));
			this.txtDBSID.Size = ((System.Drawing.Size)(resources.GetObject("txtDBSID.Size")));
			this.txtDBSID.TabIndex = ((int)(resources.GetObject("txtDBSID.TabIndex")));
			this.txtDBSID.Text = resources.GetString("txtDBSID.Text");
			this.txtDBSID.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtDBSID.TextAlign")));
			this.txtDBSID.Visible = ((bool)(resources.GetObject("txtDBSID.Visible")));
			this.txtDBSID.WordWrap = ((bool)(resources.GetObject("txtDBSID.WordWrap")));
			this.txtDBSID.TextChanged += new System.EventHandler(this.UpdateJDBCConnectionString);
			// 
			// lblDBPort
			// 
			this.lblDBPort.AccessibleDescription = resources.GetString("lblDBPort.AccessibleDescription");
			this.lblDBPort.AccessibleName = resources.GetString("lblDBPort.AccessibleName");
			this.lblDBPort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDBPort.Anchor")));
			this.lblDBPort.AutoSize = ((bool)(resources.GetObject("lblDBPort.AutoSize")));
			this.lblDBPort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDBPort.Dock")));
			this.lblDBPort.Enabled = ((bool)(resources.GetObject("lblDBPort.Enabled")));
			this.lblDBPort.Font = ((System.Drawing.Font)(resources.GetObject("lblDBPort.Font")));
			this.lblDBPort.Image = ((System.Drawing.Image)(resources.GetObject("lblDBPort.Image")));
			this.lblDBPort.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDBPort.ImageAlign")));
			this.lblDBPort.ImageIndex = ((int)(resources.GetObject("lblDBPort.ImageIndex")));
			this.lblDBPort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDBPort.ImeMode")));
			this.lblDBPort.Location = ((System.Drawing.Point)(resources.GetObject("lblDBPort.Location")));
			this.lblDBPort.Name = "lblDBPort";
			this.lblDBPort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDBPort.RightToLeft")));
			this.lblDBPort.Size = ((System.Drawing.Size)(resources.GetObject("lblDBPort.Size")));
			this.lblDBPort.TabIndex = ((int)(resources.GetObject("lblDBPort.TabIndex")));
			this.lblDBPort.Text = resources.GetString("lblDBPort.Text");
			this.lblDBPort.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDBPort.TextAlign")));
			this.lblDBPort.Visible = ((bool)(resources.GetObject("lblDBPort.Visible")));
			// 
			// txtDBPort
			// 
			this.txtDBPort.AccessibleDescription = resources.GetString("txtDBPort.AccessibleDescription");
			this.txtDBPort.AccessibleName = resources.GetString("txtDBPort.AccessibleName");
			this.txtDBPort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtDBPort.Anchor")));
			this.txtDBPort.AutoSize = ((bool)(resources.GetObject("txtDBPort.AutoSize")));
			this.txtDBPort.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtDBPort.BackgroundImage")));
			this.txtDBPort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtDBPort.Dock")));
			this.txtDBPort.Enabled = ((bool)(resources.GetObject("txtDBPort.Enabled")));
			this.txtDBPort.Font = ((System.Drawing.Font)(resources.GetObject("txtDBPort.Font")));
			this.txtDBPort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtDBPort.ImeMode")));
			this.txtDBPort.InputType = IxveMex.UtilityLibrary.WinControls.NumericTextBox.NumEditType.Integer;
			this.txtDBPort.Location = ((System.Drawing.Point)(resources.GetObject("txtDBPort.Location")));
			this.txtDBPort.MaxLength = ((int)(resources.GetObject("txtDBPort.MaxLength")));
			this.txtDBPort.Multiline = ((bool)(resources.GetObject("txtDBPort.Multiline")));
			this.txtDBPort.Name = "txtDBPort";
			this.txtDBPort.PasswordChar = ((char)(resources.GetObject("txtDBPort.PasswordChar")));
			this.txtDBPort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtDBPort.RightToLeft")));
			this.txtDBPort.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtDBPort.ScrollBars")));
			this.txtDBPort.SetRange = new System.Drawing.Size(-1, -1);
			this.txtDBPort.Size = ((System.Drawing.Size)(resources.GetObject("txtDBPort.Size")));
			this.txtDBPort.TabIndex = ((int)(resources.GetObject("txtDBPort.TabIndex")));
			this.txtDBPort.Text = resources.GetString("txtDBPort.Text");
			this.txtDBPort.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtDBPort.TextAlign")));
			this.txtDBPort.Visible = ((bool)(resources.GetObject("txtDBPort.Visible")));
			this.txtDBPort.WordWrap = ((bool)(resources.GetObject("txtDBPort.WordWrap")));
			this.txtDBPort.TextChanged += new System.EventHandler(this.UpdateJDBCConnectionString);
			// 
			// cboDBHostname
			// 
			this.cboDBHostname.AccessibleDescription = resources.GetString("cboDBHostname.AccessibleDescription");
			this.cboDBHostname.AccessibleName = resources.GetString("cboDBHostname.AccessibleName");
			this.cboDBHostname.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboDBHostname.Anchor")));
			this.cboDBHostname.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboDBHostname.BackgroundImage")));
			this.cboDBHostname.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboDBHostname.Dock")));
			this.cboDBHostname.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDBHostname.Enabled = ((bool)(resources.GetObject("cboDBHostname.Enabled")));
			this.cboDBHostname.Font = ((System.Drawing.Font)(resources.GetObject("cboDBHostname.Font")));
			this.cboDBHostname.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboDBHostname.ImeMode")));
			this.cboDBHostname.IntegralHeight = ((bool)(resources.GetObject("cboDBHostname.IntegralHeight")));
			this.cboDBHostname.ItemHeight = ((int)(resources.GetObject("cboDBHostname.ItemHeight")));
			this.cboDBHostname.Location = ((System.Drawing.Point)(resources.GetObject("cboDBHostname.Location")));
			this.cboDBHostname.MaxDropDownItems = ((int)(resources.GetObject("cboDBHostname.MaxDropDownItems")));
			this.cboDBHostname.MaxLength = ((int)(resources.GetObject("cboDBHostname.MaxLength")));
			this.cboDBHostname.Name = "cboDBHostname";
			this.cboDBHostname.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboDBHostname.RightToLeft")));
			this.cboDBHostname.Size = ((System.Drawing.Size)(resources.GetObject("cboDBHostname.Size")));
			this.cboDBHostname.TabIndex = ((int)(resources.GetObject("cboDBHostname.TabIndex")));
			this.cboDBHostname.Text = resources.GetString("cboDBHostname.Text");
			this.cboDBHostname.Visible = ((bool)(resources.GetObject("cboDBHostname.Visible")));
			this.cboDBHostname.SelectedValueChanged += new System.EventHandler(this.UpdateJDBCConnectionString);
			// 
			// lblDBHostname
			// 
			this.lblDBHostname.AccessibleDescription = resources.GetString("lblDBHostname.AccessibleDescription");
			this.lblDBHostname.AccessibleName = resources.GetString("lblDBHostname.AccessibleName");
			this.lblDBHostname.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDBHostname.Anchor")));
			this.lblDBHostname.AutoSize = ((bool)(resources.GetObject("lblDBHostname.AutoSize")));
			this.lblDBHostname.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDBHostname.Dock")));
			this.lblDBHostname.Enabled = ((bool)(resources.GetObject("lblDBHostname.Enabled")));
			this.lblDBHostname.Font = ((System.Drawing.Font)(resources.GetObject("lblDBHostname.Font")));
			this.lblDBHostname.Image = ((System.Drawing.Image)(resources.GetObject("lblDBHostname.Image")));
			this.lblDBHostname.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDBHostname.ImageAlign")));
			this.lblDBHostname.ImageIndex = ((int)(resources.GetObject("lblDBHostname.ImageIndex")));
			this.lblDBHostname.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDBHostname.ImeMode")));
			this.lblDBHostname.Location = ((System.Drawing.Point)(resources.GetObject("lblDBHostname.Location")));
			this.lblDBHostname.Name = "lblDBHostname";
			this.lblDBHostname.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDBHostname.RightToLeft")));
			this.lblDBHostname.Size = ((System.Drawing.Size)(resources.GetObject("lblDBHostname.Size")));
			this.lblDBHostname.TabIndex = ((int)(resources.GetObject("lblDBHostname.TabIndex")));
			this.lblDBHostname.Text = resources.GetString("lblDBHostname.Text");
			this.lblDBHostname.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDBHostname.TextAlign")));
			this.lblDBHostname.Visible = ((bool)(resources.GetObject("lblDBHostname.Visible")));
			// 
			// lblPassword
			// 
			this.lblPassword.AccessibleDescription = resources.GetString("lblPassword.AccessibleDescription");
			this.lblPassword.AccessibleName = resources.GetString("lblPassword.AccessibleName");
			this.lblPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPassword.Anchor")));
			this.lblPassword.AutoSize = ((bool)(resources.GetObject("lblPassword.AutoSize")));
			this.lblPassword.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPassword.Dock")));
			this.lblPassword.Enabled = ((bool)(resources.GetObject("lblPassword.Enabled")));
			this.lblPassword.Font = ((System.Drawing.Font)(resources.GetObject("lblPassword.Font")));
			this.lblPassword.Image = ((System.Drawing.Image)(resources.GetObject("lblPassword.Image")));
			this.lblPassword.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPassword.ImageAlign")));
			this.lblPassword.ImageIndex = ((int)(resources.GetObject("lblPassword.ImageIndex")));
			this.lblPassword.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPassword.ImeMode")));
			this.lblPassword.Location = ((System.Drawing.Point)(resources.GetObject("lblPassword.Location")));
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPassword.RightToLeft")));
			this.lblPassword.Size = ((System.Drawing.Size)(resources.GetObject("lblPassword.Size")));
			this.lblPassword.TabIndex = ((int)(resources.GetObject("lblPassword.TabIndex")));
			this.lblPassword.Text = resources.GetString("lblPassword.Text");
			this.lblPassword.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPassword.TextAlign")));
			this.lblPassword.Visible = ((bool)(resources.GetObject("lblPassword.Visible")));
			// 
			// txtPassword
			// 
			this.txtPassword.AccessibleDescription = resources.GetString("txtPassword.AccessibleDescription");
			this.txtPassword.AccessibleName = resources.GetString("txtPassword.AccessibleName");
			this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtPassword.Anchor")));
			this.txtPassword.AutoSize = ((bool)(resources.GetObject("txtPassword.AutoSize")));
			this.txtPassword.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtPassword.BackgroundImage")));
			this.txtPassword.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtPassword.Dock")));
			this.txtPassword.Enabled = ((bool)(resources.GetObject("txtPassword.Enabled")));
			this.txtPassword.Font = ((System.Drawing.Font)(resources.GetObject("txtPassword.Font")));
			this.txtPassword.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtPassword.ImeMode")));
			this.txtPassword.Location = ((System.Drawing.Point)(resources.GetObject("txtPassword.Location")));
			this.txtPassword.MaxLength = ((int)(resources.GetObject("txtPassword.MaxLength")));
			this.txtPassword.Multiline = ((bool)(resources.GetObject("txtPassword.Multiline")));
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = ((char)(resources.GetObject("txtPassword.PasswordChar")));
			this.txtPassword.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtPassword.RightToLeft")));
			this.txtPassword.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtPassword.ScrollBars")));
			this.txtPassword.Size = ((System.Drawing.Size)(resources.GetObject("txtPassword.Size")));
			this.txtPassword.TabIndex = ((int)(resources.GetObject("txtPassword.TabIndex")));
			this.txtPassword.Text = resources.GetString("txtPassword.Text");
			this.txtPassword.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtPassword.TextAlign")));
			this.txtPassword.Visible = ((bool)(resources.GetObject("txtPassword.Visible")));
			this.txtPassword.WordWrap = ((bool)(resources.GetObject("txtPassword.WordWrap")));
			this.txtPassword.TextChanged += new System.EventHandler(this.ValidateFields);
			// 
			// lblUserName
			// 
			this.lblUserName.AccessibleDescription = resources.GetString("lblUserName.AccessibleDescription");
			this.lblUserName.AccessibleName = resources.GetString("lblUserName.AccessibleName");
			this.lblUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblUserName.Anchor")));
			this.lblUserName.AutoSize = ((bool)(resources.GetObject("lblUserName.AutoSize")));
			this.lblUserName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblUserName.Dock")));
			this.lblUserName.Enabled = ((bool)(resources.GetObject("lblUserName.Enabled")));
			this.lblUserName.Font = ((System.Drawing.Font)(resources.GetObject("lblUserName.Font")));
			this.lblUserName.Image = ((System.Drawing.Image)(resources.GetObject("lblUserName.Image")));
			this.lblUserName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUserName.ImageAlign")));
			this.lblUserName.ImageIndex = ((int)(resources.GetObject("lblUserName.ImageIndex")));
			this.lblUserName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblUserName.ImeMode")));
			this.lblUserName.Location = ((System.Drawing.Point)(resources.GetObject("lblUserName.Location")));
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblUserName.RightToLeft")));
			this.lblUserName.Size = ((System.Drawing.Size)(resources.GetObject("lblUserName.Size")));
			this.lblUserName.TabIndex = ((int)(resources.GetObject("lblUserName.TabIndex")));
			this.lblUserName.Text = resources.GetString("lblUserName.Text");
			this.lblUserName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUserName.TextAlign")));
			this.lblUserName.Visible = ((bool)(resources.GetObject("lblUserName.Visible")));
			// 
			// txtUsername
			// 
			this.txtUsername.AccessibleDescription = resources.GetString("txtUsername.AccessibleDescription");
			this.txtUsername.AccessibleName = resources.GetString("txtUsername.AccessibleName");
			this.txtUsername.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtUsername.Anchor")));
			this.txtUsername.AutoSize = ((bool)(resources.GetObject("txtUsername.AutoSize")));
			this.txtUsername.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtUsername.BackgroundImage")));
			this.txtUsername.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtUsername.Dock")));
			this.txtUsername.Enabled = ((bool)(resources.GetObject("txtUsername.Enabled")));
			this.txtUsername.Font = ((System.Drawing.Font)(resources.GetObject("txtUsername.Font")));
			this.txtUsername.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtUsername.ImeMode")));
			this.txtUsername.Location = ((System.Drawing.Point)(resources.GetObject("txtUsername.Location")));
			this.txtUsername.MaxLength = ((int)(resources.GetObject("txtUsername.MaxLength")));
			this.txtUsername.Multiline = ((bool)(resources.GetObject("txtUsername.Multiline")));
			this.txtUsername.Name = "txtUsername";
			this.txtUsername.PasswordChar = ((char)(resources.GetObject("txtUsername.PasswordChar")));
			this.txtUsername.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtUsername.RightToLeft")));
			this.txtUsername.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtUsername.ScrollBars")));
			this.txtUsername.Size = ((System.Drawing.Size)(resources.GetObject("txtUsername.Size")));
			this.txtUsername.TabIndex = ((int)(resources.GetObject("txtUsername.TabIndex")));
			this.txtUsername.Text = resources.GetString("txtUsername.Text");
			this.txtUsername.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtUsername.TextAlign")));
			this.txtUsername.Visible = ((bool)(resources.GetObject("txtUsername.Visible")));
			this.txtUsername.WordWrap = ((bool)(resources.GetObject("txtUsername.WordWrap")));
			this.txtUsername.TextChanged += new System.EventHandler(this.ValidateFields);
			// 
			// txtWMPMAdminPort
			// 
			this.txtWMPMAdminPort.AccessibleDescription = resources.GetString("txtWMPMAdminPort.AccessibleDescription");
			this.txtWMPMAdminPort.AccessibleName = resources.GetString("txtWMPMAdminPort.AccessibleName");
			this.txtWMPMAdminPort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtWMPMAdminPort.Anchor")));
			this.txtWMPMAdminPort.AutoSize = ((bool)(resources.GetObject("txtWMPMAdminPort.AutoSize")));
			this.txtWMPMAdminPort.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtWMPMAdminPort.BackgroundImage")));
			this.txtWMPMAdminPort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtWMPMAdminPort.Dock")));
			this.txtWMPMAdminPort.Enabled = ((bool)(resources.GetObject("txtWMPMAdminPort.Enabled")));
			this.txtWMPMAdminPort.Font = ((System.Drawing.Font)(resources.GetObject("txtWMPMAdminPort.Font")));
			this.txtWMPMAdminPort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtWMPMAdminPort.ImeMode")));
			this.txtWMPMAdminPort.InputType = IxveMex.UtilityLibrary.WinControls.NumericTextBox.NumEditType.Integer;
			this.txtWMPMAdminPort.Location = ((System.Drawing.Point)(resources.GetObject("txtWMPMAdminPort.Location")));
			this.txtWMPMAdminPort.MaxLength = ((int)(resources.GetObject("txtWMPMAdminPort.MaxLength")));
			this.txtWMPMAdminPort.Multiline = ((bool)(resources.GetObject("txtWMPMAdminPort.Multiline")));
			this.txtWMPMAdminPort.Name = "txtWMPMAdminPort";
			this.txtWMPMAdminPort.PasswordChar = ((char)(resources.GetObject("txtWMPMAdminPort.PasswordChar")));
			this.txtWMPMAdminPort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtWMPMAdminPort.RightToLeft")));
			this.txtWMPMAdminPort.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtWMPMAdminPort.ScrollBars")));
			this.txtWMPMAdminPort.SetRange = new System.Drawing.Size(-1, -1);
			this.txtWMPMAdminPort.Size = ((System.Drawing.Size)(resources.GetObject("txtWMPMAdminPort.Size")));
			this.txtWMPMAdminPort.TabIndex = ((int)(resources.GetObject("txtWMPMAdminPort.TabIndex")));
			this.txtWMPMAdminPort.Text = resources.GetString("txtWMPMAdminPort.Text");
			this.txtWMPMAdminPort.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtWMPMAdminPort.TextAlign")));
			this.txtWMPMAdminPort.Visible = ((bool)(resources.GetObject("txtWMPMAdminPort.Visible")));
			this.txtWMPMAdminPort.WordWrap = ((bool)(resources.GetObject("txtWMPMAdminPort.WordWrap")));
			this.txtWMPMAdminPort.TextChanged += new System.EventHandler(this.ValidateFields);
			// 
			// lblWMPMAdminPort
			// 
			this.lblWMPMAdminPort.AccessibleDescription = resources.GetString("lblWMPMAdminPort.AccessibleDescription");
			this.lblWMPMAdminPort.AccessibleName = resources.GetString("lblWMPMAdminPort.AccessibleName");
			this.lblWMPMAdminPort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblWMPMAdminPort.Anchor")));
			this.lblWMPMAdminPort.AutoSize = ((bool)(resources.GetObject("lblWMPMAdminPort.AutoSize")));
			this.lblWMPMAdminPort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblWMPMAdminPort.Dock")));
			this.lblWMPMAdminPort.Enabled = ((bool)(resources.GetObject("lblWMPMAdminPort.Enabled")));
			this.lblWMPMAdminPort.Font = ((System.Drawing.Font)(resources.GetObject("lblWMPMAdminPort.Font")));
			this.lblWMPMAdminPort.Image = ((System.Drawing.Image)(resources.GetObject("lblWMPMAdminPort.Image")));
			this.lblWMPMAdminPort.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblWMPMAdminPort.ImageAlign")));
			this.lblWMPMAdminPort.ImageIndex = ((int)(resources.GetObject("lblWMPMAdminPort.ImageIndex")));
			this.lblWMPMAdminPort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblWMPMAdminPort.ImeMode")));
			this.lblWMPMAdminPort.Location = ((System.Drawing.Point)(resources.GetObject("lblWMPMAdminPort.Location")));
			this.lblWMPMAdminPort.Name = "lblWMPMAdminPort";
			this.lblWMPMAdminPort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblWMPMAdminPort.RightToLeft")));
			this.lblWMPMAdminPort.Size = ((System.Drawing.Size)(resources.GetObject("lblWMPMAdminPort.Size")));
			this.lblWMPMAdminPort.TabIndex = ((int)(resources.GetObject("lblWMPMAdminPort.TabIndex")));
			this.lblWMPMAdminPort.Text = resources.GetString("lblWMPMAdminPort.Text");
			this.lblWMPMAdminPort.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblWMPMAdminPort.TextAlign")));
			this.lblWMPMAdminPort.Visible = ((bool)(resources.GetObject("lblWMPMAdminPort.Visible")));
			// 
			// txtConnectionString
			// 
			this.txtConnectionString.AccessibleDescription = resources.GetString("txtConnectionString.AccessibleDescription");
			this.txtConnectionString.AccessibleName = resources.GetString("txtConnectionString.AccessibleName");
			this.txtConnectionString.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtConnectionString.Anchor")));
			this.txtConnectionString.AutoSize = ((bool)(resources.GetObject("txtConnectionString.AutoSize")));
			this.txtConnectionString.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtConnectionString.BackgroundImage")));
			this.txtConnectionString.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtConnectionString.Dock")));
			this.txtConnectionString.Enabled = ((bool)(resources.GetObject("txtConnectionString.Enabled")));
			this.txtConnectionString.Font = ((System.Drawing.Font)(resources.GetObject("txtConnectionString.Font")));
			this.txtConnectionString.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtConnectionString.ImeMode")));
			this.txtConnectionString.Location = ((System.Drawing.Point)(resources.GetObject("txtConnectionString.Location")));
			this.txtConnectionString.MaxLength = ((int)(resources.GetObject("txtConnectionString.MaxLength")));
			this.txtConnectionString.Multiline = ((bool)(resources.GetObject("txtConnectionString.Multiline")));
			this.txtConnectionString.Name = "txtConnectionString";
			this.txtConnectionString.PasswordChar = ((char)(resources.GetObject("txtConnectionString.PasswordChar")));
			this.txtConnectionString.ReadOnly = true;
			this.txtConnectionString.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtConnectionString.RightToLeft")));
			this.txtConnectionString.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtConnectionString.ScrollBars")));
			this.txtConnectionString.Size = ((System.Drawing.Size)(resources.GetObject("txtConnectionString.Size")));
			this.txtConnectionString.TabIndex = ((int)(resources.GetObject("txtConnectionString.TabIndex")));
			this.txtConnectionString.Text = resources.GetString("txtConnectionString.Text");
			this.txtConnectionString.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtConnectionString.TextAlign")));
			this.txtConnectionString.Visible = ((bool)(resources.GetObject("txtConnectionString.Visible")));
			this.txtConnectionString.WordWrap = ((bool)(resources.GetObject("txtConnectionString.WordWrap")));
			this.txtConnectionString.TextChanged += new System.EventHandler(this.ValidateFields);
			// 
			// txtPort
			// 
			this.txtPort.AccessibleDescription = resources.GetString("txtPort.AccessibleDescription");
			this.txtPort.AccessibleName = resources.GetString("txtPort.AccessibleName");
			this.txtPort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtPort.Anchor")));
			this.txtPort.AutoSize = ((bool)(resources.GetObject("txtPort.AutoSize")));
			this.txtPort.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtPort.BackgroundImage")));
			this.txtPort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtPort.Dock")));
			this.txtPort.Enabled = ((bool)(resources.GetObject("txtPort.Enabled")));
			this.txtPort.Font = ((System.Drawing.Font)(resources.GetObject("txtPort.Font")));
			this.txtPort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtPort.ImeMode")));
			this.txtPort.InputType = IxveMex.UtilityLibrary.WinControls.NumericTextBox.NumEditType.Integer;
			this.txtPort.Location = ((System.Drawing.Point)(resources.GetObject("txtPort.Location")));
			this.txtPort.MaxLength = ((int)(resources.GetObject("txtPort.MaxLength")));
			this.txtPort.Multiline = ((bool)(resources.GetObject("txtPort.Multiline")));
			this.txtPort.Name = "txtPort";
			this.txtPort.PasswordChar = ((char)(resources.GetObject("txtPort.PasswordChar")));
			this.txtPort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtPort.RightToLeft")));
			this.txtPort.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtPort.ScrollBars")));
			this.txtPort.SetRange = new System.Drawing.Size(-1, -1);
			this.txtPort.Size = ((System.Drawing.Size)(resources.GetObject("txtPort.Size")));
			this.txtPort.TabIndex = ((int)(resources.GetObject("txtPort.TabIndex")));
			this.txtPort.Text = resources.GetString("txtPort.Text");
			this.txtPort.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtPort.TextAlign")));
			this.txtPort.Visible = ((bool)(resources.GetObject("txtPort.Visible")));
			this.txtPort.WordWrap = ((bool)(resources.GetObject("txtPort.WordWrap")));
			this.txtPort.TextChanged += new System.EventHandler(this.ValidateFields);
			// 
			// cboHostName
			// 
			this.cboHostName.AccessibleDescription = resources.GetString("cboHostName.AccessibleDescription");
			this.cboHostName.AccessibleName = resources.GetString("cboHostName.AccessibleName");
			this.cboHostName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboHostName.Anchor")));
			this.cboHostName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboHostName.BackgroundImage")));
			this.cboHostName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboHostName.Dock")));
			this.cboHostName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboHostName.Enabled = ((bool)(resources.GetObject("cboHostName.Enabled")));
			this.cboHostName.Font = ((System.Drawing.Font)(resources.GetObject("cboHostName.Font")));
			this.cboHostName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboHostName.ImeMode")));
			this.cboHostName.IntegralHeight = ((bool)(resources.GetObject("cboHostName.IntegralHeight")));
			this.cboHostName.ItemHeight = ((int)(resources.GetObject("cboHostName.ItemHeight")));
			this.cboHostName.Location = ((System.Drawing.Point)(resources.GetObject("cboHostName.Location")));
			this.cboHostName.MaxDropDownItems = ((int)(resources.GetObject("cboHostName.MaxDropDownItems")));
			this.cboHostName.MaxLength = ((int)(resources.GetObject("cboHostName.MaxLength")));
			this.cboHostName.Name = "cboHostName";
			this.cboHostName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboHostName.RightToLeft")));
			this.cboHostName.Size = ((System.Drawing.Size)(resources.GetObject("cboHostName.Size")));
			this.cboHostName.TabIndex = ((int)(resources.GetObject("cboHostName.TabIndex")));
			this.cboHostName.Text = resources.GetString("cboHostName.Text");
			this.cboHostName.Visible = ((bool)(resources.GetObject("cboHostName.Visible")));
			// 
			// txtDescription
			// 
			this.txtDescription.AccessibleDescription = resources.GetString("txtDescription.AccessibleDescription");
			this.txtDescription.AccessibleName = resources.GetString("txtDescription.AccessibleName");
			this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtDescription.Anchor")));
			this.txtDescription.AutoSize = ((bool)(resources.GetObject("txtDescription.AutoSize")));
			this.txtDescription.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtDescription.BackgroundImage")));
			this.txtDescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtDescription.Dock")));
			this.txtDescription.Enabled = ((bool)(resources.GetObject("txtDescription.Enabled")));
			this.txtDescription.Font = ((System.Drawing.Font)(resources.GetObject("txtDescription.Font")));
			this.txtDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtDescription.ImeMode")));
			this.txtDescription.Location = ((System.Drawing.Point)(resources.GetObject("txtDescription.Location")));
			this.txtDescription.MaxLength = ((int)(resources.GetObject("txtDescription.MaxLength")));
			this.txtDescription.Multiline = ((bool)(resources.GetObject("txtDescription.Multiline")));
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.PasswordChar = ((char)(resources.GetObject("txtDescription.PasswordChar")));
			this.txtDescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtDescription.RightToLeft")));
			this.txtDescription.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtDescription.ScrollBars")));
			this.txtDescription.Size = ((System.Drawing.Size)(resources.GetObject("txtDescription.Size")));
			this.txtDescription.TabIndex = ((int)(resources.GetObject("txtDescription.TabIndex")));
			this.txtDescription.Text = resources.GetString("txtDescription.Text");
			this.txtDescription.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtDescription.TextAlign")));
			this.txtDescription.Visible = ((bool)(resources.GetObject("txtDescription.Visible")));
			this.txtDescription.WordWrap = ((bool)(resources.GetObject("txtDescription.WordWrap")));
			this.txtDescription.TextChanged += new System.EventHandler(this.ValidateFields);
			// 
			// txtName
			// 
			this.txtName.AccessibleDescription = resources.GetString("txtName.AccessibleDescription");
			this.txtName.AccessibleName = resources.GetString("txtName.AccessibleName");
			this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtName.Anchor")));
			this.txtName.AutoSize = ((bool)(resources.GetObject("txtName.AutoSize")));
			this.txtName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtName.BackgroundImage")));
			this.txtName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtName.Dock")));
			this.txtName.Enabled = ((bool)(resources.GetObject("txtName.Enabled")));
			this.txtName.Font = ((System.Drawing.Font)(resources.GetObject("txtName.Font")));
			this.txtName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtName.ImeMode")));
			this.txtName.Location = ((System.Drawing.Point)(resources.GetObject("txtName.Location")));
			this.txtName.MaxLength = ((int)(resources.GetObject("txtName.MaxLength")));
			this.txtName.Multiline = ((bool)(resources.GetObject("txtName.Multiline")));
			this.txtName.Name = "txtName";
			this.txtName.PasswordChar = ((char)(resources.GetObject("txtName.PasswordChar")));
			this.txtName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtName.RightToLeft")));
			this.txtName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtName.ScrollBars")));
			this.txtName.Size = ((System.Drawing.Size)(resources.GetObject("txtName.Size")));
			this.txtName.TabIndex = ((int)(resources.GetObject("txtName.TabIndex")));
			this.txtName.Text = resources.GetString("txtName.Text");
			this.txtName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtName.TextAlign")));
			this.txtName.Visible = ((bool)(resources.GetObject("txtName.Visible")));
			this.txtName.WordWrap = ((bool)(resources.GetObject("txtName.WordWrap")));
			this.txtName.TextChanged += new System.EventHandler(this.ValidateFields);
			// 
			// lblConnectionString
			// 
			this.lblConnectionString.AccessibleDescription = resources.GetString("lblConnectionString.AccessibleDescription");
			this.lblConnectionString.AccessibleName = resources.GetString("lblConnectionString.AccessibleName");
			this.lblConnectionString.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblConnectionString.Anchor")));
			this.lblConnectionString.AutoSize = ((bool)(resources.GetObject("lblConnectionString.AutoSize")));
			this.lblConnectionString.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblConnectionString.Dock")));
			this.lblConnectionString.Enabled = ((bool)(resources.GetObject("lblConnectionString.Enabled")));
			this.lblConnectionString.Font = ((System.Drawing.Font)(resources.GetObject("lblConnectionString.Font")));
			this.lblConnectionString.Image = ((System.Drawing.Image)(resources.GetObject("lblConnectionString.Image")));
			this.lblConnectionString.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblConnectionString.ImageAlign")));
			this.lblConnectionString.ImageIndex = ((int)(resources.GetObject("lblConnectionString.ImageIndex")));
			this.lblConnectionString.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblConnectionString.ImeMode")));
			this.lblConnectionString.Location = ((System.Drawing.Point)(resources.GetObject("lblConnectionString.Location")));
			this.lblConnectionString.Name = "lblConnectionString";
			this.lblConnectionString.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblConnectionString.RightToLeft")));
			this.lblConnectionString.Size = ((System.Drawing.Size)(resources.GetObject("lblConnectionString.Size")));
			this.lblConnectionString.TabIndex = ((int)(resources.GetObject("lblConnectionString.TabIndex")));
			this.lblConnectionString.Text = resources.GetString("lblConnectionString.Text");
			this.lblConnectionString.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblConnectionString.TextAlign")));
			this.lblConnectionString.Visible = ((bool)(resources.GetObject("lblConnectionString.Visible")));
			// 
			// lblPort
			// 
			this.lblPort.AccessibleDescription = resources.GetString("lblPort.AccessibleDescription");
			this.lblPort.AccessibleName = resources.GetString("lblPort.AccessibleName");
			this.lblPort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPort.Anchor")));
			this.lblPort.AutoSize = ((bool)(resources.GetObject("lblPort.AutoSize")));
			this.lblPort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPort.Dock")));
			this.lblPort.Enabled = ((bool)(resources.GetObject("lblPort.Enabled")));
			this.lblPort.Font = ((System.Drawing.Font)(resources.GetObject("lblPort.Font")));
			this.lblPort.Image = ((System.Drawing.Image)(resources.GetObject("lblPort.Image")));
			this.lblPort.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPort.ImageAlign")));
			this.lblPort.ImageIndex = ((int)(resources.GetObject("lblPort.ImageIndex")));
			this.lblPort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPort.ImeMode")));
			this.lblPort.Location = ((System.Drawing.Point)(resources.GetObject("lblPort.Location")));
			this.lblPort.Name = "lblPort";
			this.lblPort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPort.RightToLeft")));
			this.lblPort.Size = ((System.Drawing.Size)(resources.GetObject("lblPort.Size")));
			this.lblPort.TabIndex = ((int)(resources.GetObject("lblPort.TabIndex")));
			this.lblPort.Text = resources.GetString("lblPort.Text");
			this.lblPort.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPort.TextAlign")));
			this.lblPort.Visible = ((bool)(resources.GetObject("lblPort.Visible")));
			// 
			// lblHostname
			// 
			this.lblHostname.AccessibleDescription = resources.GetString("lblHostname.AccessibleDescription");
			this.lblHostname.AccessibleName = resources.GetString("lblHostname.AccessibleName");
			this.lblHostname.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblHostname.Anchor")));
			this.lblHostname.AutoSize = ((bool)(resources.GetObject("lblHostname.AutoSize")));
			this.lblHostname.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblHostname.Dock")));
			this.lblHostname.Enabled = ((bool)(resources.GetObject("lblHostname.Enabled")));
			this.lblHostname.Font = ((System.Drawing.Font)(resources.GetObject("lblHostname.Font")));
			this.lblHostname.Image = ((System.Drawing.Image)(resources.GetObject("lblHostname.Image")));
			this.lblHostname.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHostname.ImageAlign")));
			this.lblHostname.ImageIndex = ((int)(resources.GetObject("lblHostname.ImageIndex")));
			this.lblHostname.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblHostname.ImeMode")));
			this.lblHostname.Location = ((System.Drawing.Point)(resources.GetObject("lblHostname.Location")));
			this.lblHostname.Name = "lblHostname";
			this.lblHostname.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblHostname.RightToLeft")));
			this.lblHostname.Size = ((System.Drawing.Size)(resources.GetObject("lblHostname.Size")));
			this.lblHostname.TabIndex = ((int)(resources.GetObject("lblHostname.TabIndex")));
			this.lblHostname.Text = resources.GetString("lblHostname.Text");
			this.lblHostname.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHostname.TextAlign")));
			this.lblHostname.Visible = ((bool)(resources.GetObject("lblHostname.Visible")));
			// 
			// lblDescription
			// 
			this.lblDescription.AccessibleDescription = resources.GetString("lblDescription.AccessibleDescription");
			this.lblDescription.AccessibleName = resources.GetString("lblDescription.AccessibleName");
			this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDescription.Anchor")));
			this.lblDescription.AutoSize = ((bool)(resources.GetObject("lblDescription.AutoSize")));
			this.lblDescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDescription.Dock")));
			this.lblDescription.Enabled = ((bool)(resources.GetObject("lblDescription.Enabled")));
			this.lblDescription.Font = ((System.Drawing.Font)(resources.GetObject("lblDescription.Font")));
			this.lblDescription.Image = ((System.Drawing.Image)(resources.GetObject("lblDescription.Image")));
			this.lblDescription.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDescription.ImageAlign")));
			this.lblDescription.ImageIndex = ((int)(resources.GetObject("lblDescription.ImageIndex")));
			this.lblDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDescription.ImeMode")));
			this.lblDescription.Location = ((System.Drawing.Point)(resources.GetObject("lblDescription.Location")));
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDescription.RightToLeft")));
			this.lblDescription.Size = ((System.Drawing.Size)(resources.GetObject("lblDescription.Size")));
			this.lblDescription.TabIndex = ((int)(resources.GetObject("lblDescription.TabIndex")));
			this.lblDescription.Text = resources.GetString("lblDescription.Text");
			this.lblDescription.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDescription.TextAlign")));
			this.lblDescription.Visible = ((bool)(resources.GetObject("lblDescription.Visible")));
			// 
			// lblName
			// 
			this.lblName.AccessibleDescription = resources.GetString("lblName.AccessibleDescription");
			this.lblName.AccessibleName = resources.GetString("lblName.AccessibleName");
			this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblName.Anchor")));
			this.lblName.AutoSize = ((bool)(resources.GetObject("lblName.AutoSize")));
			this.lblName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblName.Dock")));
			this.lblName.Enabled = ((bool)(resources.GetObject("lblName.Enabled")));
			this.lblName.Font = ((System.Drawing.Font)(resources.GetObject("lblName.Font")));
			this.lblName.Image = ((System.Drawing.Image)(resources.GetObject("lblName.Image")));
			this.lblName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblName.ImageAlign")));
			this.lblName.ImageIndex = ((int)(resources.GetObject("lblName.ImageIndex")));
			this.lblName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblName.ImeMode")));
			this.lblName.Location = ((System.Drawing.Point)(resources.GetObject("lblName.Location")));
			this.lblName.Name = "lblName";
			this.lblName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblName.RightToLeft")));
			this.lblName.Size = ((System.Drawing.Size)(resources.GetObject("lblName.Size")));
			this.lblName.TabIndex = ((int)(resources.GetObject("lblName.TabIndex")));
			this.lblName.Text = resources.GetString("lblName.Text");
			this.lblName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblName.TextAlign")));
			this.lblName.Visible = ((bool)(resources.GetObject("lblName.Visible")));
			// 
			// wizNewDatasource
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
			this.Name = "wizNewDatasource";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.wizardPage1.ResumeLayout(false);

		}
		#endregion
		
		private void LoadSystems() {
			cboHostName.DisplayMember = "SystemName";
			cboDBHostname.DisplayMember = "SystemName";
			cboDBHostname.Sorted = cboHostName.Sorted = true;
			cboHostName.DataSource = _server.SecurityData.GetSystems();
			// Each load is checked right after its call; if the first fails, the DB host list is
			// not loaded at all.
			if (_server.SecurityData.LastServerCallError != null) {
				System.Windows.Forms.MessageBox.Show(string.Format(Messages.GetString(_className, "Error"), 
					_server.SecurityData.LastServerCallError.Message));
				wizardPage1.Focus();
				return;
			}			
			cboDBHostname.DataSource = _server.SecurityData.GetSystems();
			if (_server.SecurityData.LastServerCallError != null) {
				System.Windows.Forms.MessageBox.Show(string.Format(Messages.GetString(_className, "Error"), 
					_server.SecurityData.LastServerCallError.Message));
				wizardPage1.Focus();
			}			
		}

		protected override void OnFinishClick(object sender, System.EventArgs e) {
			System.Windows.Forms.Cursor lastCursor = Cursor;
			Cursor = System.Windows.Forms.Cursors.WaitCursor;
			// Null _datasource means create: every value is built from the fields plus fixed
			// defaults (inactive, not local, zero agents, zero time-zone offset).
			if (_datasource == null) {
				WmDataSourceValue value = new WmDataSourceValue();
				value.name = DSName;
				value.description = DSDescription;
				value.hostName = DSHostname;
				value.JDBCUrl = DSConnectionString;
				value.fxDsPort = FxDSPort;
				value.wmpmAdminPort = WmPMAdminPort;
				value.dbUser = UserName;
				value.dbPassword = Password;
				value.active = false;
				value.configuredOnEnterpriseServer = false;
				value.enterpriseServer = false;
				value.maxAgents = 0;
				value.local = false;
				value.deleted = false;
				value.currentTimeZoneOffset = 0;
				value.maxFetchHours = cnMaxFetchHours;
				_datasource = _server.DatasourceData.CreateDatasourceGlobal(value);
			} else {
				// EditLock is raised while the fields are written and the modify call runs, then
				// cleared whatever the call reported.
				_datasource.EditLock = true;
				_datasource.Name = DSName;
				_datasource.Description = DSDescription;
				_datasource.Hostname = DSHostname;
				_datasource.JDBCUrl = DSConnectionString;
				_datasource.FXDSPort = FxDSPort;
				_datasource.WmPMAdminPort = WmPMAdminPort;
				_datasource.DBUser = UserName;
				_datasource.DBPassword = Password;
				_server.DatasourceData.ModifyDatasourceGlobal(_datasource);
				_datasource.EditLock = false;
			}
			// On error the dialog stays on the page with focus on the name; only on success does
			// base finish handling run and a refresh get requested.
			if (_server.DatasourceData.LastServerCallError != null) {
				System.Windows.Forms.MessageBox.Show(string.Format(Messages.GetString(_className, "Error"), 
					_server.DatasourceData.LastServerCallErrorMsg));
				wizardPage1.Focus();
				txtName.Focus();
			} else {
				base.OnFinishClick(this, e);
				_server.DatasourceData.SetRefresh(1);
			}
			// The cursor saved on entry is restored on both branches.
			Cursor = lastCursor;
		}

		/// <summary>
		/// These properties read and write the controls directly, so their values are whatever the
		/// fields show at call time.
		/// </summary>
		public string DSName {
			get {
				return txtName.Text;
			}
			set { 
				txtName.Text = value;
			}
		}

		public string DSDescription {
			get {
				return txtDescription.Text;
			}
			set { 
				txtDescription.Text = value;
			}
		}

		public string DSHostname {
			get {
				return cboHostName.Text;
			}
			set { 
				cboHostName.Text = value;
			}
		}

		public string FxDSPort {
			get {
				return txtPort.Text;
			}
			set { 
				txtPort.Text = value;
			}
		}


		public string WmPMAdminPort {
			get {
				return txtWMPMAdminPort.Text;
			}
			set { 
				txtWMPMAdminPort.Text = value;
			}
		}

		public string DSConnectionString {
			get {
				return txtConnectionString.Text;
			}
			set { 
				txtConnectionString.Text = value;
			}
		}

		public string UserName {
			get {
				return txtUsername.Text;
			}
			set { 
				txtUsername.Text = value;
			}
		}

		public string Password {
			get {
				return txtPassword.Text;
			}
			set { 
				txtPassword.Text = value;
			}
		}

		/// <summary>
		/// Null until a create finishes; in edit mode it is the object passed to the constructor.
		/// </summary>
		public CDatasource Datasource {
			get {
				return _datasource;
			}
		}

		/// <summary>
		/// Only checks that text is non-empty; description and the DB host, port and SID are not
		/// required, but the connection string derived from them is. For example, with all else
		/// filled but an empty connection string, the result is false.
		/// </summary>
		private bool AreFieldsValid() {
			return txtName.Text.Length > 0 
				&& cboHostName.Text.Length > 0 
				&& txtPort.Text.Length > 0
				&& txtConnectionString.Text.Length > 0
				&& txtWMPMAdminPort.Text.Length > 0
				&& txtPassword.Text.Length > 0
				&& txtUsername.Text.Length > 0;
		}

		/// <summary>
		/// Re-evaluating on every message keeps Finish current even for controls with no handler,
		/// such as cboHostName.
		/// </summary>
		protected override void WndProc(ref System.Windows.Forms.Message m) {
			wizardControl.FinishButton.Enabled = _allowEdit && AreFieldsValid();
			base.WndProc(ref m);
		}

		private void ValidateFields(object sender, System.EventArgs e) {
			wizardControl.FinishButton.Enabled = _allowEdit && AreFieldsValid();
		}

		/// <summary>
		/// Assigning txtConnectionString.Text also fires ValidateFields through its own handler.
		/// </summary>
		private void UpdateJDBCConnectionString(object sender, System.EventArgs e) {
			txtConnectionString.Text = CDatasource.MakeJDBCConnectionString(cboDBHostname.Text, txtDBPort.Text, txtDBSID.Text);
			wizardControl.FinishButton.Enabled = _allowEdit && AreFieldsValid();
		}
	}
}
