/*
 * Runs a wizard that picks users to add, then one default group and role for them, then collects a
 * user ID for each chosen directory user. Page 0 lists candidates from two server queries, page 1
 * holds the group and role lists, and page 2 onward is one info page per selected entry in the
 * second list, with page index minus two giving that entry's position among the selected items.
 * The page enter and leave handlers keep the pages, buttons and the shared info panel in step. On
 * Finish the choices are checked and copied into the fields that the public properties expose.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Crownwood.DotNetMagic.Forms;
using Crownwood.DotNetMagic.Controls;
using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v3.WebServices.WmLdapApi;

namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// Summary description for wizAddUser.
	/// </summary>
	public class wizAddUser : WizardDialog
	{
		private Crownwood.DotNetMagic.Controls.WizardPage wpSelectUsers;
		private Crownwood.DotNetMagic.Controls.WizardPage wpUserInfo;
		private Crownwood.DotNetMagic.Controls.WizardPage wpSelectGroup;
		private System.Windows.Forms.TabControl tabsUsers;
		private System.Windows.Forms.TabPage tabProspectUsers;
		private System.Windows.Forms.TabPage tabOtherUsers;
		private IxveMex.UtilityLibrary.WinControls.ListViewEx lvProspectUsers;
		private System.Windows.Forms.ColumnHeader colPUFullName;
		private System.Windows.Forms.ColumnHeader colPUEmail;
		private System.Windows.Forms.ColumnHeader colOULastName;
		private System.Windows.Forms.ColumnHeader colOUUID;
		private System.Windows.Forms.ColumnHeader colOUEmail;
		private System.Windows.Forms.ColumnHeader colOUFirstName;
		private IxveMex.UtilityLibrary.WinControls.ListViewEx lvOtherUsers;
		private System.Windows.Forms.Panel pnlUserInfo;
		private System.Windows.Forms.TextBox txtProspectName;
		private System.Windows.Forms.TextBox txtFullName;
		private System.Windows.Forms.Label lblFullName;
		private System.Windows.Forms.TextBox txtEmail;
		private System.Windows.Forms.Label lblEmail;
		private System.Windows.Forms.ComboBox cboDefaultGroup;
		private System.Windows.Forms.Label lblDefaultGroup;
		private System.Windows.Forms.Label lblDefaultRole;
		private System.Windows.Forms.CheckBox chkEnabled;
		private System.Windows.Forms.Label lblUserID;
		private System.Windows.Forms.ComboBox cboDefaultRoles;

		private CEServer _eServer = null;
		private CWmServer _server = null;

		private string _className;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Filled on Finish from the Tag of each selected item in the first list.
		/// </summary>
		private ArrayList _selectedWMUsers = new ArrayList();
		/// <summary>
		/// One CUser per info page, in page order, rebuilt each time the group page is left.
		/// </summary>
		private ArrayList _selectedInetUsers = new ArrayList();
		private CGroup _defaultGroup = null;
		private CRole _defaultRole = null;
		private System.Resources.ResourceManager _resources = new System.Resources.ResourceManager(typeof(wizAddUser));

		public wizAddUser(CEServer eServer, CWmServer server)
		{
			InitializeComponent();

			Icon = Constants.APP_ICON;
			_eServer = eServer;
			_server = server;
			_className = GetType().Name;

			// Both buttons stay off while the lists and combo boxes load from the server.
			wizardControl.FinishButton.Enabled = false;
			wizardControl.NextButton.Enabled = false;

			tabProspectUsers.Text = Constants.APP_TARGETPRODUCTNAME + tabProspectUsers.Text;
			lblUserID.Text = Constants.APP_TARGETPRODUCTNAME + lblUserID.Text;


			FillWMUsers();
			FillInetUsers();
			cboDefaultGroup.DataSource = eServer.SecurityData.GetGroups();
			// SelectedIndex is set only when the list has items, because index 0 is out of range
			// on an empty list.
			if (cboDefaultGroup.Items.Count > 0) cboDefaultGroup.SelectedIndex = 0;
			cboDefaultRoles.DataSource = eServer.SecurityData.GetRoles();
			if (cboDefaultRoles.Items.Count > 0) cboDefaultRoles.SelectedIndex = 0;

			wizardControl.NextButton.Enabled = true;
			wizardControl.FinishButton.Enabled = false;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if(components != null)
				{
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
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wizAddUser));
			this.wpSelectUsers = new Crownwood.DotNetMagic.Controls.WizardPage();
			this.tabsUsers = new System.Windows.Forms.TabControl();
			this.tabProspectUsers = new System.Windows.Forms.TabPage();
			this.lvProspectUsers = new IxveMex.UtilityLibrary.WinControls.ListViewEx();
			this.colPUFullName = new System.Windows.Forms.ColumnHeader();
			this.colPUEmail = new System.Windows.Forms.ColumnHeader();
			this.tabOtherUsers = new System.Windows.Forms.TabPage();
			this.lvOtherUsers = new IxveMex.UtilityLibrary.WinControls.ListViewEx();
			this.colOULastName = new System.Windows.Forms.ColumnHeader();
			this.colOUFirstName = new System.Windows.Forms.ColumnHeader();
			this.colOUUID = new System.Windows.Forms.ColumnHeader();
			this.colOUEmail = new System.Windows.Forms.ColumnHeader();
			this.wpUserInfo = new Crownwood.DotNetMagic.Controls.WizardPage();
			this.pnlUserInfo = new System.Windows.Forms.Panel();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.lblEmail = new System.Windows.Forms.Label();
			this.txtFullName = new System.Windows.Forms.TextBox();
			this.lblFullName = new System.Windows.Forms.Label();
			this.chkEnabled = new System.Windows.Forms.CheckBox();
			this.txtProspectName = new System.Windows.Forms.TextBox();
			this.lblUserID = new System.Windows.Forms.Label();
			this.wpSelectGroup = new Crownwood.DotNetMagic.Controls.WizardPage();
			this.cboDefaultGroup = new System.Windows.Forms.ComboBox();
			this.lblDefaultGroup = new System.Windows.Forms.Label();
			this.cboDefaultRoles = new System.Windows.Forms.ComboBox();
			this.lblDefaultRole = new System.Windows.Forms.Label();
			this.wpSelectUsers.SuspendLayout();
			this.tabsUsers.SuspendLayout();
			this.tabProspectUsers.SuspendLayout();
			this.tabOtherUsers.SuspendLayout();
			this.wpUserInfo.SuspendLayout();
			this.pnlUserInfo.SuspendLayout();
			this.wpSelectGroup.SuspendLayout();
			// 
			// wizardControl
			// 
			this.wizardControl.Name = "wizardControl";
			this.wizardControl.SelectedIndex = 1;
			this.wizardControl.Size = ((System.Drawing.Size)(resources.GetObject("wizardControl.Size")));
			this.wizardControl.Title = resources.GetString("wizardControl.Title");
			this.wizardControl.WizardPages.AddRange(new Crownwood.DotNetMagic.Controls.WizardPage[] {
																										this.wpSelectUsers,
																										this.wpSelectGroup,
																										this.wpUserInfo});
			this.wizardControl.WizardPageEnter += new Crownwood.DotNetMagic.Controls.WizardControl.WizardPageHandler(this.wizardControl_WizardPageEnter);
			this.wizardControl.WizardPageLeave += new Crownwood.DotNetMagic.Controls.WizardControl.WizardPageHandler(this.wizardControl_WizardPageLeave);
			// 
			// wpSelectUsers
			// 
			this.wpSelectUsers.AccessibleDescription = ((string)(resources.GetObject("wpSelectUsers.AccessibleDescription")));
			this.wpSelectUsers.AccessibleName = ((string)(resources.GetObject("wpSelectUsers.AccessibleName")));
			this.wpSelectUsers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wpSelectUsers.Anchor")));
			this.wpSelectUsers.AutoScroll = ((bool)(resources.GetObject("wpSelectUsers.AutoScroll")));
			this.wpSelectUsers.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wpSelectUsers.AutoScrollMargin")));
			this.wpSelectUsers.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wpSelectUsers.AutoScrollMinSize")));
			this.wpSelectUsers.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wpSelectUsers.BackgroundImage")));
			this.wpSelectUsers.CaptionTitle = resources.GetString("wpSelectUsers.CaptionTitle");
			this.wpSelectUsers.Controls.Add(this.tabsUsers);
			this.wpSelectUsers.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wpSelectUsers.Dock")));
			this.wpSelectUsers.Enabled = ((bool)(resources.GetObject("wpSelectUsers.Enabled")));
			this.wpSelectUsers.Font = ((System.Drawing.Font)(resources.GetObject("wpSelectUsers.Font")));
			this.wpSelectUsers.FullPage = false;
			this.wpSelectUsers.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wpSelectUsers.ImeMode")));
			this.wpSelectUsers.Location = ((System.Drawing.Point)(resources.GetObject("wpSelectUsers.Location")));
			this.wpSelectUsers.Name = "wpSelectUsers";
			this.wpSelectUsers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wpSelectUsers.RightToLeft")));
			this.wpSelectUsers.Selected = false;
			this.wpSelectUsers.Size = ((System.Drawing.Size)(resources.GetObject("wpSelectUsers.Size")));
			this.wpSelectUsers.SubTitle = resources.GetString("wpSelectUsers.SubTitle");
			this.wpSelectUsers.TabIndex = ((int)(resources.GetObject("wpSelectUsers.TabIndex")));
			this.wpSelectUsers.Text = resources.GetString("wpSelectUsers.Text");
			this.wpSelectUsers.Title = resources.GetString("wpSelectUsers.Title");
			this.wpSelectUsers.Visible = ((bool)(resources.GetObject("wpSelectUsers.Visible")));
			// 
			// tabsUsers
			// 
			this.tabsUsers.AccessibleDescription = ((string)(resources.GetObject("tabsUsers.AccessibleDescription")));
			this.tabsUsers.AccessibleName = ((string)(resources.GetObject("tabsUsers.AccessibleName")));
			this.tabsUsers.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabsUsers.Alignment")));
			this.tabsUsers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabsUsers.Anchor")));
			this.tabsUsers.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabsUsers.Appearance")));
			this.tabsUsers.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabsUsers.BackgroundImage")));
			this.tabsUsers.Controls.Add(this.tabProspectUsers);
			this.tabsUsers.Controls.Add(this.tabOtherUsers);
			this.tabsUsers.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabsUsers.Dock")));
			this.tabsUsers.Enabled = ((bool)(resources.GetObject("tabsUsers.Enabled")));
			this.tabsUsers.Font = ((System.Drawing.Font)(resources.GetObject("tabsUsers.Font")));
			this.tabsUsers.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabsUsers.ImeMode")));
			this.tabsUsers.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabsUsers.ItemSize")));
			this.tabsUsers.Location = ((System.Drawing.Point)(resources.GetObject("tabsUsers.Location")));
			this.tabsUsers.Name = "tabsUsers";
			this.tabsUsers.Padding = ((System.Drawing.Point)(resources.GetObject("tabsUsers.Padding")));
			this.tabsUsers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabsUsers.RightToLeft")));
			this.tabsUsers.SelectedIndex = 0;
			this.tabsUsers.ShowToolTips = ((bool)(resources.GetObject("tabsUsers.ShowToolTips")));
			this.tabsUsers.Size = ((System.Drawing.Size)(resources.GetObject("tabsUsers.Size")));
			this.tabsUsers.TabIndex = ((int)(resources.GetObject("tabsUsers.TabIndex")));
			this.tabsUsers.Text = resources.GetString("tabsUsers.Text");
			this.tabsUsers.Visible = ((bool)(resources.GetObject("tabsUsers.Visible")));
			this.tabsUsers.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvOnMouseUp);
			// 
			// tabProspectUsers
			// 
			this.tabProspectUsers.AccessibleDescription = ((string)(resources.GetObject("tabProspectUsers.AccessibleDescription")));
			this.tabProspectUsers.AccessibleName = ((string)(resources.GetObject("tabProspectUsers.AccessibleName")));
			this.tabProspectUsers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabProspectUsers.Anchor")));
			this.tabProspectUsers.AutoScroll = ((bool)(resources.GetObject("tabProspectUsers.AutoScroll")));
			this.tabProspectUsers.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabProspectUsers.AutoScrollMargin")));
			this.tabProspectUsers.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabProspectUsers.AutoScrollMinSize")));
			this.tabProspectUsers.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabProspectUsers.BackgroundImage")));
			this.tabProspectUsers.Controls.Add(this.lvProspectUsers);
			this.tabProspectUsers.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabProspectUsers.Dock")));
			this.tabProspectUsers.Enabled = ((bool)(resources.GetObject("tabProspectUsers.Enabled")));
			this.tabProspectUsers.Font = ((System.Drawing.Font)(resources.GetObject("tabProspectUsers.Font")));
			this.tabProspectUsers.ImageIndex = ((int)(resources.GetObject("tabProspectUsers.ImageIndex")));
			this.tabProspectUsers.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabProspectUsers.ImeMode")));
			this.tabProspectUsers.Location = ((System.Drawing.Point)(resources.GetObject("tabProspectUsers.Location")));
			this.tabProspectUsers.Name = "tabProspectUsers";
			this.tabProspectUsers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabProspectUsers.RightToLeft")));
			this.tabProspectUsers.Size = ((System.Drawing.Size)(resources.GetObject("tabProspectUsers.Size")));
			this.tabProspectUsers.TabIndex = ((int)(resources.GetObject("tabProspectUsers.TabIndex")));
			this.tabProspectUsers.Text = resources.GetString("tabProspectUsers.Text");
			this.tabProspectUsers.ToolTipText = resources.GetString("tabProspectUsers.ToolTipText");
			this.tabProspectUsers.Visible = ((bool)(resources.GetObject("tabProspectUsers.Visible")));
			this.tabProspectUsers.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvOnMouseUp);
			// 
			// lvProspectUsers
			// 
			this.lvProspectUsers.AccessibleDescription = ((string)(resources.GetObject("lvProspectUsers.AccessibleDescription")));
			this.lvProspectUsers.AccessibleName = ((string)(resources.GetObject("lvProspectUsers.AccessibleName")));
			this.lvProspectUsers.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvProspectUsers.Alignment")));
			this.lvProspectUsers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvProspectUsers.Anchor")));
			this.lvProspectUsers.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvProspectUsers.BackgroundImage")));
			this.lvProspectUsers.CheckBookEvenRowBackColor = System.Drawing.Color.Empty;
			this.lvProspectUsers.CheckBookEvenRowForeColor = System.Drawing.Color.Empty;
			this.lvProspectUsers.CheckBookLookEnabled = false;
			this.lvProspectUsers.CheckBookOddRowBackColor = System.Drawing.Color.Empty;
			this.lvProspectUsers.CheckBookOddRowForeColor = System.Drawing.Color.Empty;
			this.lvProspectUsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							  this.colPUFullName,
																							  this.colPUEmail});
			this.lvProspectUsers.DataLoading = false;
			this.lvProspectUsers.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvProspectUsers.Dock")));
			this.lvProspectUsers.Enabled = ((bool)(resources.GetObject("lvProspectUsers.Enabled")));
			this.lvProspectUsers.Font = ((System.Drawing.Font)(resources.GetObject("lvProspectUsers.Font")));
			this.lvProspectUsers.FullRowSelect = true;
			this.lvProspectUsers.HeaderColor = System.Drawing.Color.Empty;
			this.lvProspectUsers.HeaderImageList = null;
			this.lvProspectUsers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvProspectUsers.HideSelection = false;
			this.lvProspectUsers.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvProspectUsers.ImeMode")));
			this.lvProspectUsers.LabelWrap = ((bool)(resources.GetObject("lvProspectUsers.LabelWrap")));
			this.lvProspectUsers.Location = ((System.Drawing.Point)(resources.GetObject("lvProspectUsers.Location")));
			this.lvProspectUsers.Name = "lvProspectUsers";
			this.lvProspectUsers.PaintSortedColumnBackground = false;
			this.lvProspectUsers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvProspectUsers.RightToLeft")));
			this.lvProspectUsers.Size = ((System.Drawing.Size)(resources.GetObject("lvProspectUsers.Size")));
			this.lvProspectUsers.SortingEnabled = true;
			this.lvProspectUsers.SortOrder = System.Windows.Forms.SortOrder.None;
			this.lvProspectUsers.TabIndex = ((int)(resources.GetObject("lvProspectUsers.TabIndex")));
			this.lvProspectUsers.Text = resources.GetString("lvProspectUsers.Text");
			this.lvProspectUsers.View = System.Windows.Forms.View.Details;
			this.lvProspectUsers.Visible = ((bool)(resources.GetObject("lvProspectUsers.Visible")));
			this.lvProspectUsers.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvOnMouseUp);
			// 
			// colPUFullName
			// 
			this.colPUFullName.Text = resources.GetString("colPUFullName.Text");
			this.colPUFullName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colPUFullName.TextAlign")));
			this.colPUFullName.Width = ((int)(resources.GetObject("colPUFullName.Width")));
			// 
			// colPUEmail
			// 
			this.colPUEmail.Text = resources.GetString("colPUEmail.Text");
			this.colPUEmail.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colPUEmail.TextAlign")));
			this.colPUEmail.Width = ((int)(resources.GetObject("colPUEmail.Width")));
			// 
			// tabOtherUsers
			// 
			this.tabOtherUsers.AccessibleDescription = ((string)(resources.GetObject("tabOtherUsers.AccessibleDescription")));
			this.tabOtherUsers.AccessibleName = ((string)(resources.GetObject("tabOtherUsers.AccessibleName")));
			this.tabOtherUsers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabOtherUsers.Anchor")));
			this.tabOtherUsers.AutoScroll = ((bool)(resources.GetObject("tabOtherUsers.AutoScroll")));
			this.tabOtherUsers.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabOtherUsers.AutoScrollMargin")));
			this.tabOtherUsers.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabOtherUsers.AutoScrollMinSize")));
			this.tabOtherUsers.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabOtherUsers.BackgroundImage")));
			this.tabOtherUsers.Controls.Add(this.lvOtherUsers);
			this.tabOtherUsers.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabOtherUsers.Dock")));
			this.tabOtherUsers.Enabled = ((bool)(resources.GetObject("tabOtherUsers.Enabled")));
			this.tabOtherUsers.Font = ((System.Drawing.Font)(resources.GetObject("tabOtherUsers.Font")));
			this.tabOtherUsers.ImageIndex = ((int)(resources.GetObject("tabOtherUsers.ImageIndex")));
			this.tabOtherUsers.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabOtherUsers.ImeMode")));
			this.tabOtherUsers.Location = ((System.Drawing.Point)(resources.GetObject("tabOtherUsers.Location")));
			this.tabOtherUsers.Name = "tabOtherUsers";
			this.tabOtherUsers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabOtherUsers.RightToLeft")));
			this.tabOtherUsers.Size = ((System.Drawing.Size)(resources.GetObject("tabOtherUsers.Size")));
			this.tabOtherUsers.TabIndex = ((int)(resources.GetObject("tabOtherUsers.TabIndex")));
			this.tabOtherUsers.Text = resources.GetString("tabOtherUsers.Text");
			this.tabOtherUsers.ToolTipText = resources.GetString("tabOtherUsers.ToolTipText");
			this.tabOtherUsers.Visible = ((bool)(resources.GetObject("tabOtherUsers.Visible")));
			// 
			// lvOtherUsers
			// 
			this.lvOtherUsers.AccessibleDescription = ((string)(resources.GetObject("lvOtherUsers.AccessibleDescription")));
			this.lvOtherUsers.AccessibleName = ((string)(resources.GetObject("lvOtherUsers.AccessibleName")));
			this.lvOtherUsers.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvOtherUsers.Alignment")));
			this.lvOtherUsers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvOtherUsers.Anchor")));
			this.lvOtherUsers.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvOtherUsers.BackgroundImage")));
			this.lvOtherUsers.CheckBookEvenRowBackColor = System.Drawing.Color.Empty;
			this.lvOtherUsers.CheckBookEvenRowForeColor = System.Drawing.Color.Empty;
			this.lvOtherUsers.CheckBookLookEnabled = false;
			this.lvOtherUsers.CheckBookOddRowBackColor = System.Drawing.Color.Empty;
			this.lvOtherUsers.CheckBookOddRowForeColor = System.Drawing.Color.Empty;
			this.lvOtherUsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						   this.colOULastName,
																						   this.colOUFirstName,
																						   this.colOUUID,
																						   this.colOUEmail});
			this.lvOtherUsers.DataLoading = false;
			this.lvOtherUsers.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvOtherUsers.Dock")));
			this.lvOtherUsers.Enabled = ((bool)(resources.GetObject("lvOtherUsers.Enabled")));
			this.lvOtherUsers.Font = ((System.Drawing.Font)(resources.GetObject("lvOtherUsers.Font")));
			this.lvOtherUsers.FullRowSelect = true;
			this.lvOtherUsers.HeaderColor = System.Drawing.Color.Empty;
			this.lvOtherUsers.HeaderImageList = null;
			this.lvOtherUsers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvOtherUsers.HideSelection = false;
			this.lvOtherUsers.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvOtherUsers.ImeMode")));
			this.lvOtherUsers.LabelWrap = ((bool)(resources.GetObject("lvOtherUsers.LabelWrap")));
			this.lvOtherUsers.Location = ((System.Drawing.Point)(resources.GetObject("lvOtherUsers.Location")));
			this.lvOtherUsers.Name = "lvOtherUsers";
			this.lvOtherUsers.PaintSortedColumnBackground = false;
			this.lvOtherUsers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvOtherUsers.RightToLeft")));
			this.lvOtherUsers.Size = ((System.Drawing.Size)(resources.GetObject("lvOtherUsers.Size")));
			this.lvOtherUsers.SortingEnabled = true;
			this.lvOtherUsers.SortOrder = System.Windows.Forms.SortOrder.None;
			this.lvOtherUsers.TabIndex = ((int)(resources.GetObject("lvOtherUsers.TabIndex")));
			this.lvOtherUsers.Text = resources.GetString("lvOtherUsers.Text");
			this.lvOtherUsers.View = System.Windows.Forms.View.Details;
			this.lvOtherUsers.Visible = ((bool)(resources.GetObject("lvOtherUsers.Visible")));
			this.lvOtherUsers.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvOnMouseUp);
			// 
			// colOULastName
			// 
			this.colOULastName.Text = resources.GetString("colOULastName.Text");
			this.colOULastName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colOULastName.TextAlign")));
			this.colOULastName.Width = ((int)(resources.GetObject("colOULastName.Width")));
			// 
			// colOUFirstName
			// 
			this.colOUFirstName.Text = resources.GetString("colOUFirstName.Text");
			this.colOUFirstName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colOUFirstName.TextAlign")));
			this.colOUFirstName.Width = ((int)(resources.GetObject("colOUFirstName.Width")));
			// 
			// colOUUID
			// 
			this.colOUUID.Text = resources.GetString("colOUUID.Text");
			this.colOUUID.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colOUUID.TextAlign")));
			this.colOUUID.Width = ((int)(resources.GetObject("colOUUID.Width")));
			// 
			// colOUEmail
			// 
			this.colOUEmail.Text = resources.GetString("colOUEmail.Text");
			this.colOUEmail.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colOUEmail.TextAlign")));
			this.colOUEmail.Width = ((int)(resources.GetObject("colOUEmail.Width")));
			// 
			// wpUserInfo
			// 
			this.wpUserInfo.AccessibleDescription = ((string)(resources.GetObject("wpUserInfo.AccessibleDescription")));
			this.wpUserInfo.AccessibleName = ((string)(resources.GetObject("wpUserInfo.AccessibleName")));
			this.wpUserInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wpUserInfo.Anchor")));
			this.wpUserInfo.AutoScroll = ((bool)(resources.GetObject("wpUserInfo.AutoScroll")));
			this.wpUserInfo.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wpUserInfo.AutoScrollMargin")));
			this.wpUserInfo.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wpUserInfo.AutoScrollMinSize")));
			this.wpUserInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wpUserInfo.BackgroundImage")));
			this.wpUserInfo.CaptionTitle = resources.GetString("wpUserInfo.CaptionTitle");
			this.wpUserInfo.Controls.Add(this.pnlUserInfo);
			this.wpUserInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wpUserInfo.Dock")));
			this.wpUserInfo.Enabled = ((bool)(resources.GetObject("wpUserInfo.Enabled")));
			this.wpUserInfo.Font = ((System.Drawing.Font)(resources.GetObject("wpUserInfo.Font")));
			this.wpUserInfo.FullPage = false;
			this.wpUserInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wpUserInfo.ImeMode")));
			this.wpUserInfo.Location = ((System.Drawing.Point)(resources.GetObject("wpUserInfo.Location")));
			this.wpUserInfo.Name = "wpUserInfo";
			this.wpUserInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wpUserInfo.RightToLeft")));
			this.wpUserInfo.Selected = false;
			this.wpUserInfo.Size = ((System.Drawing.Size)(resources.GetObject("wpUserInfo.Size")));
			this.wpUserInfo.SubTitle = resources.GetString("wpUserInfo.SubTitle");
			this.wpUserInfo.TabIndex = ((int)(resources.GetObject("wpUserInfo.TabIndex")));
			this.wpUserInfo.Text = resources.GetString("wpUserInfo.Text");
			this.wpUserInfo.Title = resources.GetString("wpUserInfo.Title");
			this.wpUserInfo.Visible = ((bool)(resources.GetObject("wpUserInfo.Visible")));
			// 
			// pnlUserInfo
			// 
			this.pnlUserInfo.AccessibleDescription = ((string)(resources.GetObject("pnlUserInfo.AccessibleDescription")));
			this.pnlUserInfo.AccessibleName = ((string)(resources.GetObject("pnlUserInfo.AccessibleName")));
			this.pnlUserInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlUserInfo.Anchor")));
			this.pnlUserInfo.AutoScroll = ((bool)(resources.GetObject("pnlUserInfo.AutoScroll")));
			this.pnlUserInfo.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlUserInfo.AutoScrollMargin")));
			this.pnlUserInfo.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlUserInfo.AutoScrollMinSize")));
			this.pnlUserInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlUserInfo.BackgroundImage")));
			this.pnlUserInfo.Controls.Add(this.txtEmail);
			this.pnlUserInfo.Controls.Add(this.lblEmail);
			this.pnlUserInfo.Controls.Add(this.txtFullName);
			this.pnlUserInfo.Controls.Add(this.lblFullName);
			this.pnlUserInfo.Controls.Add(this.chkEnabled);
			this.pnlUserInfo.Controls.Add(this.txtProspectName);
			this.pnlUserInfo.Controls.Add(this.lblUserID);
			this.pnlUserInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlUserInfo.Dock")));
			this.pnlUserInfo.Enabled = ((bool)(resources.GetObject("pnlUserInfo.Enabled")));
			this.pnlUserInfo.Font = ((System.Drawing.Font)(resources.GetObject("pnlUserInfo.Font")));
			this.pnlUserInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlUserInfo.ImeMode")));
			this.pnlUserInfo.Location = ((System.Drawing.Point)(resources.GetObject("pnlUserInfo.Location")));
			this.pnlUserInfo.Name = "pnlUserInfo";
			this.pnlUserInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlUserInfo.RightToLeft")));
			this.pnlUserInfo.Size = ((System.Drawing.Size)(resources.GetObject("pnlUserInfo.Size")));
			this.pnlUserInfo.TabIndex = ((int)(resources.GetObject("pnlUserInfo.TabIndex")));
			this.pnlUserInfo.Text = resources.GetString("pnlUserInfo.Text");
			this.pnlUserInfo.Visible = ((bool)(resources.GetObject("pnlUserInfo.Visible")));
			// 
			// txtEmail
			// 
			this.txtEmail.AccessibleDescription = ((string)(resources.GetObject("txtEmail.AccessibleDescription")));
			this.txtEmail.AccessibleName = ((string)(resources.GetObject("txtEmail.AccessibleName")));
			this.txtEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtEmail.Anchor")));
			this.txtEmail.AutoSize = ((bool)(resources.GetObject("txtEmail.AutoSize")));
			this.txtEmail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtEmail.BackgroundImage")));
			this.txtEmail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtEmail.Dock")));
			this.txtEmail.Enabled = ((bool)(resources.GetObject("txtEmail.Enabled")));
			this.txtEmail.Font = ((System.Drawing.Font)(resources.GetObject("txtEmail.Font")));
			this.txtEmail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtEmail.ImeMode")));
			this.txtEmail.Location = ((System.Drawing.Point)(resources.GetObject("txtEmail.Location")));
			this.txtEmail.MaxLength = ((int)(resources.GetObject("txtEmail.MaxLength")));
			this.txtEmail.Multiline = ((bool)(resources.GetObject("txtEmail.Multiline")));
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.PasswordChar = ((char)(resources.GetObject("txtEmail.PasswordChar")));
			this.txtEmail.ReadOnly = true;
			this.txtEmail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtEmail.RightToLeft")));
			this.txtEmail.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtEmail.ScrollBars")));
			this.txtEmail.Size = ((System.Drawing.Size)(resources.GetObject("txtEmail.Size")));
			this.txtEmail.TabIndex = ((int)(resources.GetObject("txtEmail.TabIndex")));
			this.txtEmail.Text = resources.GetString("txtEmail.Text");
			this.txtEmail.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtEmail.TextAlign")));
			this.txtEmail.Visible = ((bool)(resources.GetObject("txtEmail.Visible")));
			this.txtEmail.WordWrap = ((bool)(resources.GetObject("txtEmail.WordWrap")));
			// 
			// lblEmail
			// 
			this.lblEmail.AccessibleDescription = ((string)(resources.GetObject("lblEmail.AccessibleDescription")));
			this.lblEmail.AccessibleName = ((string)(resources.GetObject("lblEmail.AccessibleName")));
			this.lblEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblEmail.Anchor")));
			this.lblEmail.AutoSize = ((bool)(resources.GetObject("lblEmail.AutoSize")));
			this.lblEmail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblEmail.Dock")));
			this.lblEmail.Enabled = ((bool)(resources.GetObject("lblEmail.Enabled")));
			this.lblEmail.Font = ((System.Drawing.Font)(resources.GetObject("lblEmail.Font")));
			this.lblEmail.Image = ((System.Drawing.Image)(resources.GetObject("lblEmail.Image")));
			this.lblEmail.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEmail.ImageAlign")));
			this.lblEmail.ImageIndex = ((int)(resources.GetObject("lblEmail.ImageIndex")));
			this.lblEmail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblEmail.ImeMode")));
			this.lblEmail.Location = ((System.Drawing.Point)(resources.GetObject("lblEmail.Location")));
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblEmail.RightToLeft")));
			this.lblEmail.Size = ((System.Drawing.Size)(resources.GetObject("lblEmail.Size")));
			this.lblEmail.TabIndex = ((int)(resources.GetObject("lblEmail.TabIndex")));
			this.lblEmail.Text = resources.GetString("lblEmail.Text");
			this.lblEmail.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEmail.TextAlign")));
			this.lblEmail.Visible = ((bool)(resources.GetObject("lblEmail.Visible")));
			// 
			// txtFullName
			// 
			this.txtFullName.AccessibleDescription = ((string)(resources.GetObject("txtFullName.AccessibleDescription")));
			this.txtFullName.AccessibleName = ((string)(resources.GetObject("txtFullName.AccessibleName")));
			this.txtFullName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtFullName.Anchor")));
			this.txtFullName.AutoSize = ((bool)(resources.GetObject("txtFullName.AutoSize")));
			this.txtFullName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtFullName.BackgroundImage")));
			this.txtFullName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtFullName.Dock")));
			this.txtFullName.Enabled = ((bool)(resources.GetObject("txtFullName.Enabled")));
			this.txtFullName.Font = ((System.Drawing.Font)(resources.GetObject("txtFullName.Font")));
			this.txtFullName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtFullName.ImeMode")));
			this.txtFullName.Location = ((System.Drawing.Point)(resources.GetObject("txtFullName.Location")));
			this.txtFullName.MaxLength = ((int)(resources.GetObject("txtFullName.MaxLength")));
			this.txtFullName.Multiline = ((bool)(resources.GetObject("txtFullName.Multiline")));
			this.txtFullName.Name = "txtFullName";
			this.txtFullName.PasswordChar = ((char)(resources.GetObject("txtFullName.PasswordChar")));
			this.txtFullName.ReadOnly = true;
			this.txtFullName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtFullName.RightToLeft")));
			this.txtFullName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtFullName.ScrollBars")));
			this.txtFullName.Size = ((System.Drawing.Size)(resources.GetObject("txtFullName.Size")));
			this.txtFullName.TabIndex = ((int)(resources.GetObject("txtFullName.TabIndex")));
			this.txtFullName.Text = resources.GetString("txtFullName.Text");
			this.txtFullName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtFullName.TextAlign")));
			this.txtFullName.Visible = ((bool)(resources.GetObject("txtFullName.Visible")));
			this.txtFullName.WordWrap = ((bool)(resources.GetObject("txtFullName.WordWrap")));
			// 
			// lblFullName
			// 
			this.lblFullName.AccessibleDescription = ((string)(resources.GetObject("lblFullName.AccessibleDescription")));
			this.lblFullName.AccessibleName = ((string)(resources.GetObject("lblFullName.AccessibleName")));
			this.lblFullName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFullName.Anchor")));
			this.lblFullName.AutoSize = ((bool)(resources.GetObject("lblFullName.AutoSize")));
			this.lblFullName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFullName.Dock")));
			this.lblFullName.Enabled = ((bool)(resources.GetObject("lblFullName.Enabled")));
			this.lblFullName.Font = ((System.Drawing.Font)(resources.GetObject("lblFullName.Font")));
			this.lblFullName.Image = ((System.Drawing.Image)(resources.GetObject("lblFullName.Image")));
			this.lblFullName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFullName.ImageAlign")));
			this.lblFullName.ImageIndex = ((int)(resources.GetObject("lblFullName.ImageIndex")));
			this.lblFullName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFullName.ImeMode")));
			this.lblFullName.Location = ((System.Drawing.Point)(resources.GetObject("lblFullName.Location")));
			this.lblFullName.Name = "lblFullName";
			this.lblFullName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFullName.RightToLeft")));
			this.lblFullName.Size = ((System.Drawing.Size)(resources.GetObject("lblFullName.Size")));
			this.lblFullName.TabIndex = ((int)(resources.GetObject("lblFullName.TabIndex")));
			this.lblFullName.Text = resources.GetString("lblFullName.Text");
			this.lblFullName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFullName.TextAlign")));
			this.lblFullName.Visible = ((bool)(resources.GetObject("lblFullName.Visible")));
			// 
			// chkEnabled
			// 
			this.chkEnabled.AccessibleDescription = ((string)(resources.GetObject("chkEnabled.AccessibleDescription")));
			this.chkEnabled.AccessibleName = ((string)(resources.GetObject("chkEnabled.AccessibleName")));
			this.chkEnabled.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkEnabled.Anchor")));
			this.chkEnabled.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkEnabled.Appearance")));
			this.chkEnabled.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkEnabled.BackgroundImage")));
			this.chkEnabled.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkEnabled.CheckAlign")));
			this.chkEnabled.Checked = true;
			this.chkEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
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
			// txtProspectName
			// 
			this.txtProspectName.AccessibleDescription = ((string)(resources.GetObject("txtProspectName.AccessibleDescription")));
			this.txtProspectName.AccessibleName = ((string)(resources.GetObject("txtProspectName.AccessibleName")));
			this.txtProspectName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtProspectName.Anchor")));
			this.txtProspectName.AutoSize = ((bool)(resources.GetObject("txtProspectName.AutoSize")));
			this.txtProspectName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtProspectName.BackgroundImage")));
			this.txtProspectName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtProspectName.Dock")));
			this.txtProspectName.Enabled = ((bool)(resources.GetObject("txtProspectName.Enabled")));
			this.txtProspectName.Font = ((System.Drawing.Font)(resources.GetObject("txtProspectName.Font")));
			this.txtProspectName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtProspectName.ImeMode")));
			this.txtProspectName.Location = ((System.Drawing.Point)(resources.GetObject("txtProspectName.Location")));
			this.txtProspectName.MaxLength = ((int)(resources.GetObject("txtProspectName.MaxLength")));
			this.txtProspectName.Multiline = ((bool)(resources.GetObject("txtProspectName.Multiline")));
			this.txtProspectName.Name = "txtProspectName";
			this.txtProspectName.PasswordChar = ((char)(resources.GetObject("txtProspectName.PasswordChar")));
			this.txtProspectName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtProspectName.RightToLeft")));
			this.txtProspectName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtProspectName.ScrollBars")));
			this.txtProspectName.Size = ((System.Drawing.Size)(resources.GetObject("txtProspectName.Size")));
			this.txtProspectName.TabIndex = ((int)(resources.GetObject("txtProspectName.TabIndex")));
			this.txtProspectName.Text = resources.GetString("txtProspectName.Text");
			this.txtProspectName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtProspectName.TextAlign")));
			this.txtProspectName.Visible = ((bool)(resources.GetObject("txtProspectName.Visible")));
			this.txtProspectName.WordWrap = ((bool)(resources.GetObject("txtProspectName.WordWrap")));
			// 
			// lblUserID
			// 
			this.lblUserID.AccessibleDescription = ((string)(resources.GetObject("lblUserID.AccessibleDescription")));
			this.lblUserID.AccessibleName = ((string)(resources.GetObject("lblUserID.AccessibleName")));
			this.lblUserID.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblUserID.Anchor")));
			this.lblUserID.AutoSize = ((bool)(resources.GetObject("lblUserID.AutoSize")));
			this.lblUserID.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblUserID.Dock")));
			this.lblUserID.Enabled = ((bool)(resources.GetObject("lblUserID.Enabled")));
			this.lblUserID.Font = ((System.Drawing.Font)(resources.GetObject("lblUserID.Font")));
			this.lblUserID.Image = ((System.Drawing.Image)(resources.GetObject("lblUserID.Image")));
			this.lblUserID.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUserID.ImageAlign")));
			this.lblUserID.ImageIndex = ((int)(resources.GetObject("lblUserID.ImageIndex")));
			this.lblUserID.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblUserID.ImeMode")));
			this.lblUserID.Location = ((System.Drawing.Point)(resources.GetObject("lblUserID.Location")));
			this.lblUserID.Name = "lblUserID";
			this.lblUserID.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblUserID.RightToLeft")));
			this.lblUserID.Size = ((System.Drawing.Size)(resources.GetObject("lblUserID.Size")));
			this.lblUserID.TabIndex = ((int)(resources.GetObject("lblUserID.TabIndex")));
			this.lblUserID.Text = resources.GetString("lblUserID.Text");
			this.lblUserID.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUserID.TextAlign")));
			this.lblUserID.Visible = ((bool)(resources.GetObject("lblUserID.Visible")));
			// 
			// wpSelectGroup
			// 
			this.wpSelectGroup.AccessibleDescription = ((string)(resources.GetObject("wpSelectGroup.AccessibleDescription")));
			this.wpSelectGroup.AccessibleName = ((string)(resources.GetObject("wpSelectGroup.AccessibleName")));
			this.wpSelectGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wpSelectGroup.Anchor")));
			this.wpSelectGroup.AutoScroll = ((bool)(resources.GetObject("wpSelectGroup.AutoScroll")));
			this.wpSelectGroup.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wpSelectGroup.AutoScrollMargin")));
			this.wpSelectGroup.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wpSelectGroup.AutoScrollMinSize")));
			this.wpSelectGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wpSelectGroup.BackgroundImage")));
			this.wpSelectGroup.CaptionTitle = resources.GetString("wpSelectGroup.CaptionTitle");
			this.wpSelectGroup.Controls.Add(this.cboDefaultRoles);
			this.wpSelectGroup.Controls.Add(this.lblDefaultRole);
			this.wpSelectGroup.Controls.Add(this.cboDefaultGroup);
			this.wpSelectGroup.Controls.Add(this.lblDefaultGroup);
			this.wpSelectGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wpSelectGroup.Dock")));
			this.wpSelectGroup.Enabled = ((bool)(resources.GetObject("wpSelectGroup.Enabled")));
			this.wpSelectGroup.Font = ((System.Drawing.Font)(resources.GetObject("wpSelectGroup.Font")));
			this.wpSelectGroup.FullPage = false;
			this.wpSelectGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wpSelectGroup.ImeMode")));
			this.wpSelectGroup.Location = ((System.Drawing.Point)(resources.GetObject("wpSelectGroup.Location")));
			this.wpSelectGroup.Name = "wpSelectGroup";
			this.wpSelectGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wpSelectGroup.RightToLeft")));
			this.wpSelectGroup.Size = ((System.Drawing.Size)(resources.GetObject("wpSelectGroup.Size")));
			this.wpSelectGroup.SubTitle = resources.GetString("wpSelectGroup.SubTitle");
			this.wpSelectGroup.TabIndex = ((int)(resources.GetObject("wpSelectGroup.TabIndex")));
			this.wpSelectGroup.Text = resources.GetString("wpSelectGroup.Text");
			this.wpSelectGroup.Title = resources.GetString("wpSelectGroup.Title");
			this.wpSelectGroup.Visible = ((bool)(resources.GetObject("wpSelectGroup.Visible")));
			// 
			// cboDefaultGroup
			// 
			this.cboDefaultGroup.AccessibleDescription = ((string)(resources.GetObject("cboDefaultGroup.AccessibleDescription")));
			this.cboDefaultGroup.AccessibleName = ((string)(resources.GetObject("cboDefaultGroup.AccessibleName")));
			this.cboDefaultGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboDefaultGroup.Anchor")));
			this.cboDefaultGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboDefaultGroup.BackgroundImage")));
			this.cboDefaultGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboDefaultGroup.Dock")));
			this.cboDefaultGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDefaultGroup.Enabled = ((bool)(resources.GetObject("cboDefaultGroup.Enabled")));
			this.cboDefaultGroup.Font = ((System.Drawing.Font)(resources.GetObject("cboDefaultGroup.Font")));
			this.cboDefaultGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboDefaultGroup.ImeMode")));
			this.cboDefaultGroup.IntegralHeight = ((bool)(resources.GetObject("cboDefaultGroup.IntegralHeight")));
			this.cboDefaultGroup.ItemHeight = ((int)(resources.GetObject("cboDefaultGroup.ItemHeight")));
			this.cboDefaultGroup.Location = ((System.Drawing.Point)(resources.GetObject("cboDefaultGroup.Location")));
			this.cboDefaultGroup.MaxDropDownItems = ((int)(resources.GetObject("cboDefaultGroup.MaxDropDownItems")));
			this.cboDefaultGroup.MaxLength = ((int)(resources.GetObject("cboDefaultGroup.MaxLength")));
			this.cboDefaultGroup.Name = "cboDefaultGroup";
			this.cboDefaultGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboDefaultGroup.RightToLeft")));
			this.cboDefaultGroup.Size = ((System.Drawing.Size)(resources.GetObject("cboDefaultGroup.Size")));
			this.cboDefaultGroup.TabIndex = ((int)(resources.GetObject("cboDefaultGroup.TabIndex")));
			this.cboDefaultGroup.Text = resources.GetString("cboDefaultGroup.Text");
			this.cboDefaultGroup.Visible = ((bool)(resources.GetObject("cboDefaultGroup.Visible")));
			// 
			// lblDefaultGroup
			// 
			this.lblDefaultGroup.AccessibleDescription = ((string)(resources.GetObject("lblDefaultGroup.AccessibleDescription")));
			this.lblDefaultGroup.AccessibleName = ((string)(resources.GetObject("lblDefaultGroup.AccessibleName")));
			this.lblDefaultGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDefaultGroup.Anchor")));
			this.lblDefaultGroup.AutoSize = ((bool)(resources.GetObject("lblDefaultGroup.AutoSize")));
			this.lblDefaultGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDefaultGroup.Dock")));
			this.lblDefaultGroup.Enabled = ((bool)(resources.GetObject("lblDefaultGroup.Enabled")));
			this.lblDefaultGroup.Font = ((System.Drawing.Font)(resources.GetObject("lblDefaultGroup.Font")));
			this.lblDefaultGroup.Image = ((System.Drawing.Image)(resources.GetObject("lblDefaultGroup.Image")));
			this.lblDefaultGroup.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDefaultGroup.ImageAlign")));
			this.lblDefaultGroup.ImageIndex = ((int)(resources.GetObject("lblDefaultGroup.ImageIndex")));
			this.lblDefaultGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDefaultGroup.ImeMode")));
			this.lblDefaultGroup.Location = ((System.Drawing.Point)(resources.GetObject("lblDefaultGroup.Location")));
			this.lblDefaultGroup.Name = "lblDefaultGroup";
			this.lblDefaultGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDefaultGroup.RightToLeft")));
			this.lblDefaultGroup.Size = ((System.Drawing.Size)(resources.GetObject("lblDefaultGroup.Size")));
			this.lblDefaultGroup.TabIndex = ((int)(resources.GetObject("lblDefaultGroup.TabIndex")));
			this.lblDefaultGroup.Text = resources.GetString("lblDefaultGroup.Text");
			this.lblDefaultGroup.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDefaultGroup.TextAlign")));
			this.lblDefaultGroup.Visible = ((bool)(resources.GetObject("lblDefaultGroup.Visible")));
			// 
			// cboDefaultRoles
			// 
			this.cboDefaultRoles.AccessibleDescription = ((string)(resources.GetObject("cboDefaultRoles.AccessibleDescription")));
			this.cboDefaultRoles.AccessibleName = ((string)(resources.GetObject("cboDefaultRoles.AccessibleName")));
			this.cboDefaultRoles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboDefaultRoles.Anchor")));
			this.cboDefaultRoles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboDefaultRoles.BackgroundImage")));
			this.cboDefaultRoles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboDefaultRoles.Dock")));
			this.cboDefaultRoles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDefaultRoles.Enabled = ((bool)(resources.GetObject("cboDefaultRoles.Enabled")));
			this.cboDefaultRoles.Font = ((System.Drawing.Font)(resources.GetObject("cboDefaultRoles.Font")));
			this.cboDefaultRoles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboDefaultRoles.ImeMode")));
			this.cboDefaultRoles.IntegralHeight = ((bool)(resources.GetObject("cboDefaultRoles.IntegralHeight")));
			this.cboDefaultRoles.ItemHeight = ((int)(resources.GetObject("cboDefaultRoles.ItemHeight")));
			this.cboDefaultRoles.Location = ((System.Drawing.Point)(resources.GetObject("cboDefaultRoles.Location")));
			this.cboDefaultRoles.MaxDropDownItems = ((int)(resources.GetObject("cboDefaultRoles.MaxDropDownItems")));
			this.cboDefaultRoles.MaxLength = ((int)(resources.GetObject("cboDefaultRoles.MaxLength")));
			this.cboDefaultRoles.Name = "cboDefaultRoles";
			this.cboDefaultRoles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboDefaultRoles.RightToLeft")));
			this.cboDefaultRoles.Size = ((System.Drawing.Size)(resources.GetObject("cboDefaultRoles.Size")));
			this.cboDefaultRoles.TabIndex = ((int)(resources.GetObject("cboDefaultRoles.TabIndex")));
			this.cboDefaultRoles.Text = resources.GetString("cboDefaultRoles.Text");
			this.cboDefaultRoles.Visible = ((bool)(resources.GetObject("cboDefaultRoles.Visible")));
			// 
			// lblDefaultRole
			// 
			this.lblDefaultRole.AccessibleDescription = ((string)(resources.GetObject("lblDefaultRole.AccessibleDescription")));
			this.lblDefaultRole.AccessibleName = ((string)(resources.GetObject("lblDefaultRole.AccessibleName")));
			this.lblDefaultRole.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDefaultRole.Anchor")));
			this.lblDefaultRole.AutoSize = ((bool)(resources.GetObject("lblDefaultRole.AutoSize")));
			this.lblDefaultRole.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDefaultRole.Dock")));
			this.lblDefaultRole.Enabled = ((bool)(resources.GetObject("lblDefaultRole.Enabled")));
			this.lblDefaultRole.Font = ((System.Drawing.Font)(resources.GetObject("lblDefaultRole.Font")));
			this.lblDefaultRole.Image = ((System.Drawing.Image)(resources.GetObject("lblDefaultRole.Image")));
			this.lblDefaultRole.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDefaultRole.ImageAlign")));
			this.lblDefaultRole.ImageIndex = ((int)(resources.GetObject("lblDefaultRole.ImageIndex")));
			this.lblDefaultRole.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDefaultRole.ImeMode")));
			this.lblDefaultRole.Location = ((System.Drawing.Point)(resources.GetObject("lblDefaultRole.Location")));
			this.lblDefaultRole.Name = "lblDefaultRole";
			this.lblDefaultRole.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDefaultRole.RightToLeft")));
			this.lblDefaultRole.Size = ((System.Drawing.Size)(resources.GetObject("lblDefaultRole.Size")));
			this.lblDefaultRole.TabIndex = ((int)(resources.GetObject("lblDefaultRole.TabIndex")));
			this.lblDefaultRole.Text = resources.GetString("lblDefaultRole.Text");
			this.lblDefaultRole.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDefaultRole.TextAlign")));
			this.lblDefaultRole.Visible = ((bool)(resources.GetObject("lblDefaultRole.Visible")));
			// 
			// wizAddUser
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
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
			this.Name = "wizAddUser";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.wpSelectUsers.ResumeLayout(false);
			this.tabsUsers.ResumeLayout(false);
			this.tabProspectUsers.ResumeLayout(false);
			this.tabOtherUsers.ResumeLayout(false);
			this.wpUserInfo.ResumeLayout(false);
			this.pnlUserInfo.ResumeLayout(false);
			this.wpSelectGroup.ResumeLayout(false);
		}
		#endregion

		private void FillWMUsers()
		{
			ArrayList items = _eServer.SecurityData.GetAvailableUsers(_server);
			foreach(CUser u in items)
			{
				ListViewItem lvi = lvProspectUsers.Items.Add(u.Name);
				lvi.SubItems.Add(u.WMU.inetUser.emailAddress);
				// The Tag keeps the CUser, so OnFinishClick can read the chosen users back without
				// a lookup.
				lvi.Tag = u;
			}
		}

		private void FillInetUsers()
		{
			ArrayList items = _eServer.SecurityData.GetAvailableInetUsers(_server);
			// BeginUpdate and EndUpdate stop the list from repainting once for every row added.
			lvOtherUsers.BeginUpdate();
			foreach(WmInetUser u in items)
			{
				ListViewItem lvi = lvOtherUsers.Items.Add(u.lastName);
				lvi.SubItems.Add(u.firstName);
				lvi.SubItems.Add(u.userId);
				lvi.SubItems.Add(u.emailAddress);
				// The Tag keeps the directory record, which the info pages use to fill the panel
				// and build a CUser.
				lvi.Tag = u;
			}
			lvOtherUsers.EndUpdate();
		}

		private void SetButtonState()
		{
		}

		private void lvOnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		private void wizardControl_WizardPageLeave(WizardPage wp, WizardControl wc)
		{
			if (wp.Equals(wpSelectUsers))
			{
				wizardControl.NextButton.Enabled = true;
				return;
			}

			if (wp.Equals(wpSelectGroup))
			{
				// Drops the info pages added on an earlier pass, keeping only the three from the
				// designer, so changing the selection and going back does not stack up pages.
				while(wizardControl.WizardPages.Count > 3)
					wizardControl.WizardPages.RemoveAt(3);
				_selectedInetUsers.Clear();

				// The designer page at index 2 serves the first selected user, so the loop starts
				// at 1 and adds one page for each further user. With 3 users selected it adds 2
				// pages, 5 in all, and pages 2, 3 and 4 map to users 0, 1 and 2.
				for(int i=1; i<lvOtherUsers.SelectedItems.Count; i++)
				{
					Crownwood.DotNetMagic.Controls.WizardPage p = new Crownwood.DotNetMagic.Controls.WizardPage();
					p.CaptionTitle = _resources.GetString("wpUserInfo.CaptionTitle");
					p.FullPage = false;
					p.Location = ((System.Drawing.Point)(_resources.GetObject("wpUserInfo.Location")));
					p.Name = "wpUserInfo_" + i.ToString();
					p.Selected = false;
					p.Size = ((System.Drawing.Size)(_resources.GetObject("wpUserInfo.Size")));
					p.SubTitle = _resources.GetString("wpUserInfo.SubTitle");
					wizardControl.WizardPages.Add(p); 
				
				}
				return;
			}

			int pageIndex = wizardControl.WizardPages.IndexOf(wp);
			// Pages before index 2 hold no user, so page 3 maps to the second selected item (index
			// 1).
			int userIndex = pageIndex-2;
			ListViewItem lvi = lvOtherUsers.SelectedItems[userIndex];
			WmInetUser inetUser = lvi.Tag as WmInetUser;
			CUser user;
			// Reuses the CUser built on an earlier visit to this page, and appends a new one on
			// the first visit.
			if (userIndex < _selectedInetUsers.Count)
				user = _selectedInetUsers[userIndex] as CUser;
			else
			{
				user = new CUser(new WmUser());
				_selectedInetUsers.Add(user);
			}
			user.WMIU = inetUser;
			// Takes the user ID as edited in the text box, not the directory value it was filled
			// with.
			user.WMU.userId = txtProspectName.Text;
		}

		private void wizardControl_WizardPageEnter(WizardPage wp, WizardControl wc)
		{
			// Finish is on only for the last page, and the group-page branch below can change
			// that.
			bool isFinishEnabled = wizardControl.SelectedIndex == wizardControl.WizardPages.Count-1;
			wizardControl.FinishButton.Enabled = isFinishEnabled;

			if (wp.Equals(wpSelectUsers))
			{
				wizardControl.NextButton.Enabled = true;
				wc.EnableFinishButton = Status.Default;
				return;
			}
			if (wp.Equals(wpSelectGroup))
			{
				// With no directory users selected there are no info pages, so the group page is
				// the end and Finish takes the place of Next.
				if (lvOtherUsers.SelectedItems.Count == 0)
				{
					wizardControl.NextButton.Enabled = false;
					wizardControl.FinishButton.Enabled = true;
				}
				else
				{
					wizardControl.NextButton.Enabled = true;
					wizardControl.FinishButton.Enabled = false;
				}
			}

			if (wizardControl.SelectedIndex>1)
			{
				ListViewItem lvi = lvOtherUsers.SelectedItems[wizardControl.SelectedIndex-2];
				WmInetUser inetUser = lvi.Tag as WmInetUser;
				// Name and email come from the directory record and show in read-only boxes, while
				// the ID box starts with the directory user ID and can be changed.
				txtFullName.Text = string.Format("{0} {1}", inetUser.firstName, inetUser.lastName);
				txtEmail.Text = inetUser.emailAddress;
				txtProspectName.Text = inetUser.userId;
				chkEnabled.Checked = true;

				// The one shared panel moves to whichever info page is entered, since a control
				// has only one parent.
				wp.Controls.Add(pnlUserInfo);
				wp.SubTitle = string.Format(Messages.GetString(_className, "EnterUserInfo.Msg"), txtFullName.Text);
			}
			SetButtonState();
		}

		protected override void OnFinishClick(object sender, EventArgs e)
		{
			// The wait cursor marks a Finish already in progress, so a second click returns at
			// once.
			if (Cursor == Cursors.WaitCursor)
				return;
			Cursor = Cursors.WaitCursor;

			int pageIndex = wizardControl.SelectedIndex;
			Crownwood.DotNetMagic.Controls.WizardPage wp = wizardControl.WizardPages[pageIndex];

			// Saves the open info page's entry in the same way as the leave handler, so the last
			// page's edits are kept.
			if (wizardControl.SelectedIndex>1)
			{
				int userIndex = pageIndex-2;
				ListViewItem lvi = lvOtherUsers.SelectedItems[userIndex];
				WmInetUser inetUser = lvi.Tag as WmInetUser;
				CUser user;
				if (userIndex < _selectedInetUsers.Count)
					user = _selectedInetUsers[userIndex] as CUser;
				else
				{
					user = new CUser(new WmUser());
					_selectedInetUsers.Add(user);
				}
				user.WMIU = inetUser;
				user.WMU.userId = txtProspectName.Text;
			}

			if (cboDefaultGroup.SelectedItem == null)
			{
				// The cursor is reset before the message box, and the wizard returns to the group
				// page so the user can pick one.
				Cursor = Cursors.Default;
				MessageBox.Show(Messages.GetString(_className, "SelectDefaultGroup.Msg"),
					Messages.GetString(_className, "SelectDefaultGroup.Title"),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				wizardControl.SelectedIndex = 1;
				cboDefaultGroup.Focus();
				return;
			}
			_defaultGroup = cboDefaultGroup.SelectedItem as CGroup;

			if (cboDefaultRoles.SelectedItem == null)
			{
				Cursor = Cursors.Default;
				MessageBox.Show(Messages.GetString(_className, "SelectDefaultRole.Msg"),
					Messages.GetString(_className, "SelectDefaultRole.Title"),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				wizardControl.SelectedIndex = 1;
				cboDefaultRoles.Focus();
				return;
			}
			_defaultRole = cboDefaultRoles.SelectedItem as CRole;

			foreach(ListViewItem item in lvProspectUsers.SelectedItems)
			{
				CUser user = item.Tag as CUser;
				_selectedWMUsers.Add(user);
			}
        			
			// The base handler runs only after both checks pass and the chosen users have been
			// collected.
			base.OnFinishClick (sender, e);
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Read by the caller after the wizard closes, and filled only when Finish passes its
		/// checks.
		/// </summary>
		public System.Collections.ArrayList SelectedWMUsers
		{
			get { return _selectedWMUsers; }
		}

		public System.Collections.ArrayList SelectedInetUsers
		{
			get { return _selectedInetUsers; }
		}

		public CGroup DefaultGroup
		{
			get { return _defaultGroup; }
		}
		public CRole DefaultRole
		{
			get { return _defaultRole; }
		}
	}
}
