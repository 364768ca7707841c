/*
 * A Windows Forms editor that lists users from an LDAP web service and lets the operator add,
 * delete and edit them. On load it asks for credentials in a loop until the service accepts them
 * or the user cancels, and the session proxy created there is used by every later call.
 * ShowUpperUsers fetches users through GetInetUsers and fills one row per user, keeping each
 * CLDAPUser in the row's Tag, which the toolbar, selection and property-grid handlers read back.
 * Service failures are stored in _lastEMSS_Error and shown once the list or row has been
 * refreshed. Column widths are read from preferences at construction and saved on closing.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Reflection;

using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v3.WebServices.WmLdapApi;

namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// Summary description for frmLDAPUsers.
	/// </summary>
	public class frmLDAPUsers : IxveMex.eADMIT.Common.frmEditor
	{
		#region Constructor

		public frmLDAPUsers(CEServer server)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Replaces the icon that InitializeComponent loaded from resources, so it must stay
            // after that call.
            this.Icon = Constants.APP_ICON;

			// Must be set before InitializeColumnHeaders, which uses it as the key for localized
			// header texts.
			_className = typeof(frmLDAPUsers).Name;
			_server = server;

			// The three list columns are built here, not in InitializeComponent.
			InitializeColumnHeaders();
        }

		#endregion

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmLDAPUsers));
			this.ilToolBar = new System.Windows.Forms.ImageList(this.components);
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.tbbAdd = new System.Windows.Forms.ToolBarButton();
			this.tbbDelete = new System.Windows.Forms.ToolBarButton();
			this.tbbDivider1 = new System.Windows.Forms.ToolBarButton();
			this.tbbProperties = new System.Windows.Forms.ToolBarButton();
			this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.pnlUpper = new System.Windows.Forms.Panel();
			this.lvUpper = new IxveMex.UtilityLibrary.WinControls.ListViewEx();
			this.tabsUpper = new System.Windows.Forms.TabControl();
			this.tabUpperUsers = new System.Windows.Forms.TabPage();
			this.pnlUpper.SuspendLayout();
			this.tabsUpper.SuspendLayout();
			this.SuspendLayout();
			// 
			// ilToolBar
			// 
			this.ilToolBar.ImageSize = ((System.Drawing.Size)(resources.GetObject("ilToolBar.ImageSize")));
			this.ilToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilToolBar.ImageStream")));
			this.ilToolBar.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// toolBar
			// 
			this.toolBar.AccessibleDescription = resources.GetString("toolBar.AccessibleDescription");
			this.toolBar.AccessibleName = resources.GetString("toolBar.AccessibleName");
			this.toolBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("toolBar.Anchor")));
			this.toolBar.Appearance = ((System.Windows.Forms.ToolBarAppearance)(resources.GetObject("toolBar.Appearance")));
			this.toolBar.AutoSize = ((bool)(resources.GetObject("toolBar.AutoSize")));
			this.toolBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolBar.BackgroundImage")));
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					   this.tbbAdd,
																					   this.tbbDelete,
																					   this.tbbDivider1,
																					   this.tbbProperties});
			this.toolBar.ButtonSize = ((System.Drawing.Size)(resources.GetObject("toolBar.ButtonSize")));
			this.toolBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("toolBar.Dock")));
			this.toolBar.DropDownArrows = ((bool)(resources.GetObject("toolBar.DropDownArrows")));
			this.toolBar.Enabled = ((bool)(resources.GetObject("toolBar.Enabled")));
			this.toolBar.Font = ((System.Drawing.Font)(resources.GetObject("toolBar.Font")));
			this.toolBar.ImageList = this.ilToolBar;
			this.toolBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("toolBar.ImeMode")));
			this.toolBar.Location = ((System.Drawing.Point)(resources.GetObject("toolBar.Location")));
			this.toolBar.Name = "toolBar";
			this.toolBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("toolBar.RightToLeft")));
			this.toolBar.ShowToolTips = ((bool)(resources.GetObject("toolBar.ShowToolTips")));
			this.toolBar.Size = ((System.Drawing.Size)(resources.GetObject("toolBar.Size")));
			this.toolBar.TabIndex = ((int)(resources.GetObject("toolBar.TabIndex")));
			this.toolBar.TextAlign = ((System.Windows.Forms.ToolBarTextAlign)(resources.GetObject("toolBar.TextAlign")));
			this.toolBar.Visible = ((bool)(resources.GetObject("toolBar.Visible")));
			this.toolBar.Wrappable = ((bool)(resources.GetObject("toolBar.Wrappable")));
			this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			// 
			// tbbAdd
			// 
			this.tbbAdd.Enabled = ((bool)(resources.GetObject("tbbAdd.Enabled")));
			this.tbbAdd.ImageIndex = ((int)(resources.GetObject("tbbAdd.ImageIndex")));
			this.tbbAdd.Text = resources.GetString("tbbAdd.Text");
			this.tbbAdd.ToolTipText = resources.GetString("tbbAdd.ToolTipText");
			this.tbbAdd.Visible = ((bool)(resources.GetObject("tbbAdd.Visible")));
			// 
			// tbbDelete
			// 
			this.tbbDelete.Enabled = ((bool)(resources.GetObject("tbbDelete.Enabled")));
			this.tbbDelete.ImageIndex = ((int)(resources.GetObject("tbbDelete.ImageIndex")));
			this.tbbDelete.Text = resources.GetString("tbbDelete.Text");
			this.tbbDelete.ToolTipText = resources.GetString("tbbDelete.ToolTipText");
			this.tbbDelete.Visible = ((bool)(resources.GetObject("tbbDelete.Visible")));
			// 
			// tbbDivider1
			// 
			this.tbbDivider1.Enabled = ((bool)(resources.GetObject("tbbDivider1.Enabled")));
			this.tbbDivider1.ImageIndex = ((int)(resources.GetObject("tbbDivider1.ImageIndex")));
			this.tbbDivider1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tbbDivider1.Text = resources.GetString("tbbDivider1.Text");
			this.tbbDivider1.ToolTipText = resources.GetString("tbbDivider1.ToolTipText");
			this.tbbDivider1.Visible = ((bool)(resources.GetObject("tbbDivider1.Visible")));
			// 
			// tbbProperties
			// 
			this.tbbProperties.Enabled = ((bool)(resources.GetObject("tbbProperties.Enabled")));
			this.tbbProperties.ImageIndex = ((int)(resources.GetObject("tbbProperties.ImageIndex")));
			this.tbbProperties.Pushed = true;
			this.tbbProperties.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbbProperties.Text = resources.GetString("tbbProperties.Text");
			this.tbbProperties.ToolTipText = resources.GetString("tbbProperties.ToolTipText");
			this.tbbProperties.Visible = ((bool)(resources.GetObject("tbbProperties.Visible")));
			// 
			// propertyGrid1
			// 
			this.propertyGrid1.AccessibleDescription = resources.GetString("propertyGrid1.AccessibleDescription");
			this.propertyGrid1.AccessibleName = resources.GetString("propertyGrid1.AccessibleName");
			this.propertyGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("propertyGrid1.Anchor")));
			this.propertyGrid1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("propertyGrid1.BackgroundImage")));
			this.propertyGrid1.CommandsVisibleIfAvailable = true;
			this.propertyGrid1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("propertyGrid1.Dock")));
			this.propertyGrid1.Enabled = ((bool)(resources.GetObject("propertyGrid1.Enabled")));
			this.propertyGrid1.Font = ((System.Drawing.Font)(resources.GetObject("propertyGrid1.Font")));
			this.propertyGrid1.HelpVisible = ((bool)(resources.GetObject("propertyGrid1.HelpVisible")));
			this.propertyGrid1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("propertyGrid1.ImeMode")));
			this.propertyGrid1.LargeButtons = false;
			this.propertyGrid1.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.propertyGrid1.Location = ((System.Drawing.Point)(resources.GetObject("propertyGrid1.Location")));
			this.propertyGrid1.Name = "propertyGrid1";
			this.propertyGrid1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("propertyGrid1.RightToLeft")));
			this.propertyGrid1.Size = ((System.Drawing.Size)(resources.GetObject("propertyGrid1.Size")));
			this.propertyGrid1.TabIndex = ((int)(resources.GetObject("propertyGrid1.TabIndex")));
			this.propertyGrid1.Text = resources.GetString("propertyGrid1.Text");
			this.propertyGrid1.ViewBackColor = System.Drawing.SystemColors.Window;
			this.propertyGrid1.ViewForeColor = System.Drawing.SystemColors.WindowText;
			this.propertyGrid1.Visible = ((bool)(resources.GetObject("propertyGrid1.Visible")));
			this.propertyGrid1.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid1_PropertyValueChanged);
			// 
			// splitter2
			// 
			this.splitter2.AccessibleDescription = resources.GetString("splitter2.AccessibleDescription");
			this.splitter2.AccessibleName = resources.GetString("splitter2.AccessibleName");
			this.splitter2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("splitter2.Anchor")));
			this.splitter2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitter2.BackgroundImage")));
			this.splitter2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("splitter2.Dock")));
			this.splitter2.Enabled = ((bool)(resources.GetObject("splitter2.Enabled")));
			this.splitter2.Font = ((System.Drawing.Font)(resources.GetObject("splitter2.Font")));
			this.splitter2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("splitter2.ImeMode")));
			this.splitter2.Location = ((System.Drawing.Point)(resources.GetObject("splitter2.Location")));
			this.splitter2.MinExtra = ((int)(resources.GetObject("splitter2.MinExtra")));
			this.splitter2.MinSize = ((int)(resources.GetObject("splitter2.MinSize")));
			this.splitter2.Name = "splitter2";
			this.splitter2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("splitter2.RightToLeft")));
			this.splitter2.Size = ((System.Drawing.Size)(resources.GetObject("splitter2.Size")));
			this.splitter2.TabIndex = ((int)(resources.GetObject("splitter2.TabIndex")));
			this.splitter2.TabStop = false;
			this.splitter2.Visible = ((bool)(resources.GetObject("splitter2.Visible")));
			// 
			// pnlUpper
			// 
			this.pnlUpper.AccessibleDescription = resources.GetString("pnlUpper.AccessibleDescription");
			this.pnlUpper.AccessibleName = resources.GetString("pnlUpper.AccessibleName");
			this.pnlUpper.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlUpper.Anchor")));
			this.pnlUpper.AutoScroll = ((bool)(resources.GetObject("pnlUpper.AutoScroll")));
			this.pnlUpper.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlUpper.AutoScrollMargin")));
			this.pnlUpper.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlUpper.AutoScrollMinSize")));
			this.pnlUpper.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlUpper.BackgroundImage")));
			this.pnlUpper.Controls.Add(this.lvUpper);
			this.pnlUpper.Controls.Add(this.tabsUpper);
			this.pnlUpper.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlUpper.Dock")));
			this.pnlUpper.Enabled = ((bool)(resources.GetObject("pnlUpper.Enabled")));
			this.pnlUpper.Font = ((System.Drawing.Font)(resources.GetObject("pnlUpper.Font")));
			this.pnlUpper.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlUpper.ImeMode")));
			this.pnlUpper.Location = ((System.Drawing.Point)(resources.GetObject("pnlUpper.Location")));
			this.pnlUpper.Name = "pnlUpper";
			this.pnlUpper.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlUpper.RightToLeft")));
			this.pnlUpper.Size = ((System.Drawing.Size)(resources.GetObject("pnlUpper.Size")));
			this.pnlUpper.TabIndex = ((int)(resources.GetObject("pnlUpper.TabIndex")));
			this.pnlUpper.Text = resources.GetString("pnlUpper.Text");
			this.pnlUpper.Visible = ((bool)(resources.GetObject("pnlUpper.Visible")));
			// 
			// lvUpper
			// 
			this.lvUpper.AccessibleDescription = resources.GetString("lvUpper.AccessibleDescription");
			this.lvUpper.AccessibleName = resources.GetString("lvUpper.AccessibleName");
			this.lvUpper.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvUpper.Alignment")));
			this.lvUpper.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvUpper.Anchor")));
			this.lvUpper.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvUpper.BackgroundImage")));
			this.lvUpper.CheckBookEvenRowBackColor = System.Drawing.Color.Empty;
			this.lvUpper.CheckBookEvenRowForeColor = System.Drawing.Color.Empty;
			this.lvUpper.CheckBookLookEnabled = false;
			this.lvUpper.CheckBookOddRowBackColor = System.Drawing.Color.Empty;
			this.lvUpper.CheckBookOddRowForeColor = System.Drawing.Color.Empty;
			this.lvUpper.DataLoading = false;
			this.lvUpper.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvUpper.Dock")));
			this.lvUpper.Enabled = ((bool)(resources.GetObject("lvUpper.Enabled")));
			this.lvUpper.Font = ((System.Drawing.Font)(resources.GetObject("lvUpper.Font")));
			this.lvUpper.FullRowSelect = true;
			this.lvUpper.HeaderColor = System.Drawing.Color.Empty;
			this.lvUpper.HeaderImageList = null;
			this.lvUpper.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvUpper.HideSelection = false;
			this.lvUpper.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvUpper.ImeMode")));
			this.lvUpper.LabelWrap = ((bool)(resources.GetObject("lvUpper.LabelWrap")));
			this.lvUpper.Location = ((System.Drawing.Point)(resources.GetObject("lvUpper.Location")));
			this.lvUpper.MultiSelect = false;
			this.lvUpper.Name = "lvUpper";
			this.lvUpper.PaintSortedColumnBackground = false;
			this.lvUpper.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvUpper.RightToLeft")));
			this.lvUpper.Size = ((System.Drawing.Size)(resources.GetObject("lvUpper.Size")));
			this.lvUpper.SortingEnabled = true;
			this.lvUpper.SortOrder = System.Windows.Forms.SortOrder.None;
			this.lvUpper.TabIndex = ((int)(resources.GetObject("lvUpper.TabIndex")));
			this.lvUpper.Text = resources.GetString("lvUpper.Text");
			this.lvUpper.View = System.Windows.Forms.View.Details;
			this.lvUpper.Visible = ((bool)(resources.GetObject("lvUpper.Visible")));
			this.lvUpper.SelectedIndexChanged += new System.EventHandler(this.lvUpper_SelectedIndexChanged);
			// 
			// tabsUpper
			// 
			this.tabsUpper.AccessibleDescription = resources.GetString("tabsUpper.AccessibleDescription");
			this.tabsUpper.AccessibleName = resources.GetString("tabsUpper.AccessibleName");
			this.tabsUpper.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabsUpper.Alignment")));
			this.tabsUpper.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabsUpper.Anchor")));
			this.tabsUpper.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabsUpper.Appearance")));
			this.tabsUpper.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabsUpper.BackgroundImage")));
			this.tabsUpper.Controls.Add(this.tabUpperUsers);
			this.tabsUpper.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabsUpper.Dock")));
			this.tabsUpper.Enabled = ((bool)(resources.GetObject("tabsUpper.Enabled")));
			this.tabsUpper.Font = ((System.Drawing.Font)(resources.GetObject("tabsUpper.Font")));
			this.tabsUpper.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabsUpper.ImeMode")));
			this.tabsUpper.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabsUpper.ItemSize")));
			this.tabsUpper.Location = ((System.Drawing.Point)(resources.GetObject("tabsUpper.Location")));
			this.tabsUpper.Name = "tabsUpper";
			this.tabsUpper.Padding = ((System.Drawing.Point)(resources.GetObject("tabsUpper.Padding")));
			this.tabsUpper.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabsUpper.RightToLeft")));
			this.tabsUpper.SelectedIndex = 0;
			this.tabsUpper.ShowToolTips = ((bool)(resources.GetObject("tabsUpper.ShowToolTips")));
			this.tabsUpper.Size = ((System.Drawing.Size)(resources.GetObject("tabsUpper.Size")));
			this.tabsUpper.TabIndex = ((int)(resources.GetObject("tabsUpper.TabIndex")));
			this.tabsUpper.Text = resources.GetString("tabsUpper.Text");
			this.tabsUpper.Visible = ((bool)(resources.GetObject("tabsUpper.Visible")));
			// 
			// tabUpperUsers
			// 
			this.tabUpperUsers.AccessibleDescription = resources.GetString("tabUpperUsers.AccessibleDescription");
			this.tabUpperUsers.AccessibleName = resources.GetString("tabUpperUsers.AccessibleName");
			this.tabUpperUsers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabUpperUsers.Anchor")));
			this.tabUpperUsers.AutoScroll = ((bool)(resources.GetObject("tabUpperUsers.AutoScroll")));
			this.tabUpperUsers.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabUpperUsers.AutoScrollMargin")));
			this.tabUpperUsers.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabUpperUsers.AutoScrollMinSize")));
			this.tabUpperUsers.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabUpperUsers.BackgroundImage")));
			this.tabUpperUsers.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabUpperUsers.Dock")));
			this.tabUpperUsers.Enabled = ((bool)(resources.GetObject("tabUpperUsers.Enabled")));
			this.tabUpperUsers.Font = ((System.Drawing.Font)(resources.GetObject("tabUpperUsers.Font")));
			this.tabUpperUsers.ImageIndex = ((int)(resources.GetObject("tabUpperUsers.ImageIndex")));
			this.tabUpperUsers.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabUpperUsers.ImeMode")));
			this.tabUpperUsers.Location = ((System.Drawing.Point)(resources.GetObject("tabUpperUsers.Location")));
			this.tabUpperUsers.Name = "tabUpperUsers";
			this.tabUpperUsers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabUpperUsers.RightToLeft")));
			this.tabUpperUsers.Size = ((System.Drawing.Size)(resources.GetObject("tabUpperUsers.Size")));
			this.tabUpperUsers.TabIndex = ((int)(resources.GetObject("tabUpperUsers.TabIndex")));
			this.tabUpperUsers.Text = resources.GetString("tabUpperUsers.Text");
			this.tabUpperUsers.ToolTipText = resources.GetString("tabUpperUsers.ToolTipText");
			this.tabUpperUsers.Visible = ((bool)(resources.GetObject("tabUpperUsers.Visible")));
			// 
			// frmLDAPUsers
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.pnlUpper);
			this.Controls.Add(this.splitter2);
			this.Controls.Add(this.propertyGrid1);
			this.Controls.Add(this.toolBar);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "frmLDAPUsers";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.frmLDAPUsers_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmLDAPUsers_Closing);
			this.pnlUpper.ResumeLayout(false);
			this.tabsUpper.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Private Member Variables

		/// <summary>
		/// Holds the exception from the last service call and is reset to null before each one.
		/// GetInetUsers returns a list instead of throwing, so callers test this field afterwards.
		/// </summary>
		protected Exception _lastEMSS_Error = null;
		private System.Windows.Forms.ImageList ilToolBar;
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.ToolBarButton tbbAdd;
		private System.Windows.Forms.ToolBarButton tbbDelete;
		private System.Windows.Forms.ToolBarButton tbbDivider1;
		private System.Windows.Forms.ToolBarButton tbbProperties;
		private System.Windows.Forms.PropertyGrid propertyGrid1;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.Panel pnlUpper;
		private IxveMex.UtilityLibrary.WinControls.ListViewEx lvUpper;
		private System.Windows.Forms.TabControl tabsUpper;
		private System.Windows.Forms.TabPage tabUpperUsers;

		/// <summary>
		/// Set while a grid edit is being sent to the service, so a nested PropertyValueChanged
		/// during that work returns at once.
		/// </summary>
		private bool _inPropertyValueChanged = false;

		private CEServer	_server;
		private string		_className;
		private System.Windows.Forms.ColumnHeader colHeadUserName = new ColumnHeader();
		private System.Windows.Forms.ColumnHeader colHeadUserFullName = new ColumnHeader();
		private System.Windows.Forms.ColumnHeader colHeadUserEmail = new ColumnHeader();
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Session proxy, replaced on every login attempt in AuthenticateUser and used by all later
		/// service calls.
		/// </summary>
		private WmLdapApiSessionService _LASS;


		#endregion

		#region Private Methods

		private void InitializeColumnHeaders()
		{
			this.colHeadUserName.Text = Messages.GetString(_className, "colHeadUserName.Text");
			// The width is keyed by form name, tab name and the localized header text, so a width
			// saved under one header text is not found once that text changes.
			this.colHeadUserName.Width = CPreferences.GetColumnWidth(this.Name, this.tabUpperUsers.Name, this.colHeadUserName.Text);

			this.colHeadUserFullName.Text = Messages.GetString(_className, "colHeadUserFullName.Text");
			this.colHeadUserFullName.Width = CPreferences.GetColumnWidth(this.Name, this.tabUpperUsers.Name, this.colHeadUserFullName.Text);

			this.colHeadUserEmail.Text = Messages.GetString(_className, "colHeadUserEmail.Text");
			this.colHeadUserEmail.Width = CPreferences.GetColumnWidth(this.Name, this.tabUpperUsers.Name, this.colHeadUserEmail.Text);

			// Clearing first keeps a repeated call from adding the columns twice.
			this.lvUpper.Columns.Clear();
			this.lvUpper.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																				 this.colHeadUserName,
																				 this.colHeadUserFullName,
																				 this.colHeadUserEmail });
		}

		#endregion

		#region EventHandlers

		private void frmLDAPUsers_Load(object sender, System.EventArgs e)
		{
			// Passing true closes the editor if the first login is cancelled.
			AuthenticateUser(true);
		}

		/// <summary>
		/// Asks for the credentials again; on Cancel the editor closes only when closeOnCancel is set.
		/// </summary>
		public void AuthenticateUser(bool closeOnCancel)
		{
			// The login dialog repeats after a rejected or failed attempt. The loop ends only by
			// return on success or by break on Cancel.
			while (true)
			{
				frmLogin login = new frmLogin(_server.WMUser);
				DialogResult dr = login.ShowDialog(this);
				if (dr == DialogResult.Cancel)
					break;

				try
				{
					// create a LDAP apiSessionService
					_LASS = new WmLdapApiSessionService();
					_LASS.Url = _server.SecurityServiceURL;
					// Timeout is in milliseconds: 300000 is five minutes.
					_LASS.Timeout = 300000;
					// The same user and password serve both as HTTP credentials and as the
					// arguments to authenticateUser.
					_LASS.Credentials = new System.Net.NetworkCredential(login.UID, login.PWD);
					_LASS.PreAuthenticate = true;
					bool ok = _LASS.authenticateUser(login.UID, login.PWD);
					if (ok)
					{
						// The list is loaded only after the service accepts the login.
						ShowUpperUsers();
						return;
					}
					else
						MessageBox.Show(Messages.GetString("frmLogin", "LDAPLogonError.Msg"), 
							Messages.GetString("frmLogin", "LDAPLogonError.Title"),
							MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				catch (Exception ex)
				{
					// The diagnostic log gets the localized text, while the message box shows the
					// raw exception message.
					string errMsg	= Constants.GetMessageFromLocalizedError (ex.Message);
					CDiagnostics.WriteLine( "cmdLogOn_Click", errMsg, CDiagnostics.DiagnosticLevel.Error);
					MessageBox.Show(String.Format(Messages.GetString(_className, "LDAPLogonError2.Msg"), ex.Message), 
							Messages.GetString("frmLogin", "LDAPLogonError.Title"),
							MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			// Reached only through Cancel, because success returns from inside the loop.
			if (closeOnCancel)
				Close();
		}

		private void frmLDAPUsers_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Widths are saved under the same keys InitializeColumnHeaders reads, so the next form
			// opened in the same language restores them.
			CPreferences.SetColumnWidth(this.Name, this.tabUpperUsers.Name, this.colHeadUserName.Text, this.colHeadUserName.Width);
			CPreferences.SetColumnWidth(this.Name, this.tabUpperUsers.Name, this.colHeadUserFullName.Text, this.colHeadUserFullName.Width);
			CPreferences.SetColumnWidth(this.Name, this.tabUpperUsers.Name, this.colHeadUserEmail.Text, this.colHeadUserEmail.Width);
		}

		#endregion

		#region Public Methods

		public ArrayList GetInetUsers()
		{
			// On failure the users added before the exception stay in the list and the exception
			// goes to _lastEMSS_Error.
			ArrayList a = new ArrayList();
			_lastEMSS_Error = null;
			try
			{
				foreach(WmInetUser wmiu in _LASS.getInetUsers())
				{
					a.Add(new CLDAPUser(wmiu));
				}
			}
			catch(Exception e)
			{
				CDiagnostics.WriteLine("GetInetUsers()", e.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = e;
			}
			return a;
		}

		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Clicks are ignored while the wait cursor is showing.
			if (Cursor == Cursors.WaitCursor)
				return;

			if (e.Button.Equals(tbbAdd))
			{
				wizNewLDAPUser wiz = new wizNewLDAPUser(_LASS);
				DialogResult dr = wiz.ShowDialog(this);
				if (dr != DialogResult.Cancel)
				{
					ShowUpperUsers();

					// After the reload, the row whose first column equals the new UserID is
					// selected and scrolled into view. If no row matches, nothing is selected.
					foreach(ListViewItem lvi in lvUpper.Items)
					{
						if (lvi.SubItems[0].Text == wiz.UserID)
						{
							lvi.Selected = true;
							lvi.EnsureVisible();
							break;
						}
					}
				}
			}
			else if (e.Button.Equals(tbbDelete))
			{
				if (lvUpper.SelectedItems.Count == 0)
					return;

				// Tag holds the CLDAPUser stored by ShowUpperUsers.
				CLDAPUser du = lvUpper.SelectedItems[0].Tag as CLDAPUser;

				DialogResult dr = MessageBox.Show(String.Format(Messages.GetString(_className, "ConfirmDelete.Msg"), du.UserID),
					Messages.GetString(_className, "ConfirmDelete.Title"), 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question);

				// Reset before the call, so answering No leaves it null and no error is shown. The
				// list is still reloaded.
				_lastEMSS_Error = null;

				if (dr == DialogResult.Yes)
				{
					try
					{
						_LASS.deleteInetUser(du.WMIU);
					}
					catch(Exception ex)
					{
						CDiagnostics.WriteLine("toolBar_ButtonClick(Delete)", ex.Message, CDiagnostics.DiagnosticLevel.Error);
						_lastEMSS_Error = ex;
					}
				}

				if (_lastEMSS_Error != null)
				{
					Constants.ShowExceptionError(this.Text, _lastEMSS_Error);
				}

				// Reloads even after a failed delete so the list shows the service's current
				// state.
				ShowUpperUsers();
			}
			else if (e.Button.Equals(tbbProperties))
			{
				// The toggle button's pushed state drives whether the grid is visible.
				propertyGrid1.Visible = tbbProperties.Pushed;

				if (propertyGrid1.Visible)
				{
					if (lvUpper.SelectedItems.Count > 0)
						propertyGrid1.SelectedObject = lvUpper.SelectedItems[0].Tag;
					else
						propertyGrid1.SelectedObject = null;
				}
			}
		}

		private void ShowUpperUsers()
		{
			// The list is cleared and refilled even on error, so a failed fetch leaves it empty or
			// partial.
			ArrayList userAccounts = this.GetInetUsers();
			lvUpper.BeginUpdate();
			lvUpper.Items.Clear();
			// The grid's object belonged to a row that has just been removed.
			propertyGrid1.SelectedObject = null;
			foreach(CLDAPUser da in userAccounts)
			{
				ListViewItem lvi = lvUpper.Items.Add(da.UserID);
				// Name column as "last, first": LastName "Doe" and FirstName "Jane" give "Doe,
				// Jane".
				lvi.SubItems.Add(String.Format("{0}, {1}", da.LastName, da.FirstName));
				lvi.SubItems.Add(da.Email);
				lvi.Tag = da;
			}
			lvUpper.EndUpdate();

			if (_lastEMSS_Error != null)
			{
				Constants.ShowExceptionError(this.Text, _lastEMSS_Error);
			}

			if (lvUpper.SelectedItems.Count > 0)
				propertyGrid1.SelectedObject = lvUpper.SelectedItems[0].Tag;
		}

		private void UpdateListViewItem(System.Windows.Forms.ListViewItem lvi)
		{
			CLDAPUser da = lvi.Tag as CLDAPUser;
			// Only the name and email cells are refreshed. The UserID in the first cell is left as
			// it was.
			lvi.SubItems[1].Text = String.Format("{0}, {1}", da.LastName, da.FirstName);
			lvi.SubItems[2].Text = da.Email;
		}

		private void propertyGrid1_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
			if (_inPropertyValueChanged)
				return;

			_inPropertyValueChanged = true;
			// Every edit, PWD included, is sent to the service: the grid raises this only for a
			// changed value, and under Mono OldValue already holds the new value.
			{
				// The grid edits the row's CLDAPUser in place, and its whole WMIU is then sent to
				// the service.
				CLDAPUser da = propertyGrid1.SelectedObject as CLDAPUser;

				_lastEMSS_Error = null;
				try
				{
					_LASS.modifyInetUser(da.WMIU);
				}
				catch(Exception ex)
				{
					CDiagnostics.WriteLine("GetInetUsers()", ex.Message, CDiagnostics.DiagnosticLevel.Error);
					_lastEMSS_Error = ex;
				}

				// restored to original if error.
				if (_lastEMSS_Error != null)
				{
					Constants.ShowExceptionError(_className, _lastEMSS_Error);
					// Rollback finds the property by its descriptor name through reflection. PWD
					// is reset to an empty string, and any other property gets back e.OldValue.
					PropertyInfo pi = da.GetType().GetProperty(e.ChangedItem.PropertyDescriptor.Name);
					if (e.ChangedItem.PropertyDescriptor.Name == "PWD")
						pi.SetValue(da, "", null);
					else
						pi.SetValue(da, e.OldValue, null);
				}

				// The row is refreshed whether or not the rollback ran, so it matches the object's
				// current values.
				if (lvUpper.SelectedItems.Count > 0)
				{
					ListViewItem lvi = lvUpper.SelectedItems[0];
					UpdateListViewItem(lvi);
				}
			}
			_inPropertyValueChanged = false;
		}

		private void lvUpper_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// While the grid is hidden it keeps its old object. The Properties toggle resyncs it
			// when the grid is shown again.
			if (propertyGrid1.Visible)
			{
				if (lvUpper.SelectedItems.Count > 0)
					propertyGrid1.SelectedObject = lvUpper.SelectedItems[0].Tag;
				else
					propertyGrid1.SelectedObject = null;
			}
		}
		#endregion

	}
}
