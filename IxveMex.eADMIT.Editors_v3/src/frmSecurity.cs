/*
 * Provides an editor window for the users, groups and roles held by _eServer.SecurityData, scoped
 * to a server picked in a combo box. The upper tab strip picks which kind of entity lvUpper lists.
 * The lower tab set is rebuilt from that kind, and its dual list box shows what the selected
 * entity has assigned against what is still available; moving items across is sent at once as add
 * or remove calls. After most server calls the code checks LastServerCallError and reports it in a
 * dialog or through a status message. Two flags hold off panel refreshes while the combo box or
 * the lower tabs are changed in code, and FillUpperPanel ends by calling FillLowerPanel.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using IxveMex.eADMIT.Editors_v3;
using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v3.WebServices.WmLdapApi;

namespace IxveMex.eADMIT.Editors_v3
{
	public class frmSecurity : frmEditor
	{
		private System.Windows.Forms.Panel pnlUpper;
		private System.Windows.Forms.Panel pnlLower;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.TabControl tabsUpper;
		private System.Windows.Forms.TabControl tabsLower;
		private System.Windows.Forms.TabPage tabLowerGroups;
		private System.Windows.Forms.TabPage tabLowerRoles;
		private System.Windows.Forms.TabPage tabLowerUsers;
		private System.Windows.Forms.ImageList ilToolBar;
		private IxveMex.UtilityLibrary.WinControls.ListViewEx lvUpper;
		private System.Windows.Forms.ToolBarButton tbbAdd;
		private System.Windows.Forms.ToolBarButton tbbDelete;
		private System.Windows.Forms.ToolBarButton tbbDivider1;
		private System.Windows.Forms.ToolBarButton tbbProperties;
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.TabPage tabUpperUsers;
		private System.Windows.Forms.TabPage tabUpperGroups;
		private System.Windows.Forms.TabPage tabUpperRoles;
		private System.Windows.Forms.ComboBox cmbServers;
		private System.Windows.Forms.Label lblServer;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Source of all security and datasource data; every list, add, remove and delete in this
		/// form goes through its SecurityData or DatasourceData.
		/// </summary>
		private CEServer _eServer;
		/// <summary>
		/// While false, FillUpperPanel returns at once; SetServerList clears it so that binding the
		/// combo box does not trigger a refill.
		/// </summary>
		private bool _enableUpperPanelChange = true;
		/// <summary>
		/// While false, FillLowerPanel returns at once; SetLowerTabs clears it while it swaps the
		/// lower tab pages.
		/// </summary>
		private bool _enableLowerPanelChange = true;
		/// <summary>
		/// Starts true and is set in the constructor from the "UserEdit" privilege; it drives the
		/// add and delete buttons, the property grid and the dual list box.
		/// </summary>
		private bool _isReadOnly = true;
		/// <summary>
		/// Left side holds available items and right side holds assigned items; a move right
		/// becomes an Add call and a move left becomes a Remove call.
		/// </summary>
		private IxveMex.eADMIT.Common.DualListBox _dualLB;
		/// <summary>
		/// Shows the selected server's FormattedDisplay when the mouse rests on the combo box.
		/// </summary>
		private ToolTip _tipServers = new ToolTip();
		private System.Windows.Forms.PropertyGrid propertyGrid1;
		private System.Windows.Forms.Splitter splitter2;
		/// <summary>
		/// Runtime type name used as the key for Messages lookups and as the caption of
		/// property-grid error dialogs.
		/// </summary>
		private string _className;
		/// <summary>
		/// Property-grid object for the user selected in lvUpper, rebuilt on each user selection so
		/// the Properties button can show it without another server round trip.
		/// </summary>
		private CUserSecurityPrefs _usp = null;
		/// <summary>
		/// Name of the last user selected in lvUpper; ShowUpperUsers uses it to select the same row
		/// again after the list is rebuilt.
		/// </summary>
		private string _SelectedUser = "";

		public frmSecurity(CEServer server)
		{
			//
			// Required for Windows Form Designer support
			//
			_eServer = server;
			// The column header fields are created by their field initializers, which run before
			// this body, so InitializeColumnHeaders can set them right after the designer controls
			// exist.
			InitializeComponent();
			this.Icon = Constants.APP_ICON;
			_className = this.GetType().Name;
			InitializeColumnHeaders();
			// A user without the "UserEdit" privilege can browse but not add, delete or edit
			// properties.
			_isReadOnly = !(_eServer.SecurityData.UserHasPrivilege("UserEdit"));
			_dualLB.ReadOnlyAccess = _isReadOnly;
			tbbAdd.Enabled = !_isReadOnly;
			tbbDelete.Enabled = !_isReadOnly;
			propertyGrid1.Enabled = !_isReadOnly;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released here, and only when called from Dispose rather
			// than from a finalizer.
			if( disposing )
			{
				if( components != null )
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSecurity));
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.tbbAdd = new System.Windows.Forms.ToolBarButton();
			this.tbbDelete = new System.Windows.Forms.ToolBarButton();
			this.tbbDivider1 = new System.Windows.Forms.ToolBarButton();
			this.tbbProperties = new System.Windows.Forms.ToolBarButton();
			this.ilToolBar = new System.Windows.Forms.ImageList(this.components);
			this.pnlUpper = new System.Windows.Forms.Panel();
			this.lvUpper = new IxveMex.UtilityLibrary.WinControls.ListViewEx();
			this.tabsUpper = new System.Windows.Forms.TabControl();
			this.tabUpperUsers = new System.Windows.Forms.TabPage();
			this.tabUpperGroups = new System.Windows.Forms.TabPage();
			this.tabUpperRoles = new System.Windows.Forms.TabPage();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.pnlLower = new System.Windows.Forms.Panel();
			this._dualLB = new IxveMex.eADMIT.Common.DualListBox();
			this.tabsLower = new System.Windows.Forms.TabControl();
			this.tabLowerRoles = new System.Windows.Forms.TabPage();
			this.tabLowerGroups = new System.Windows.Forms.TabPage();
			this.tabLowerUsers = new System.Windows.Forms.TabPage();
			this.cmbServers = new System.Windows.Forms.ComboBox();
			this.lblServer = new System.Windows.Forms.Label();
			this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.pnlUpper.SuspendLayout();
			this.tabsUpper.SuspendLayout();
			this.pnlLower.SuspendLayout();
			this.tabsLower.SuspendLayout();
			this.SuspendLayout();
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
			this.tbbProperties.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbbProperties.Text = resources.GetString("tbbProperties.Text");
			this.tbbProperties.ToolTipText = resources.GetString("tbbProperties.ToolTipText");
			this.tbbProperties.Visible = ((bool)(resources.GetObject("tbbProperties.Visible")));
			// 
			// ilToolBar
			// 
			this.ilToolBar.ImageSize = ((System.Drawing.Size)(resources.GetObject("ilToolBar.ImageSize")));
			this.ilToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilToolBar.ImageStream")));
			this.ilToolBar.TransparentColor = System.Drawing.Color.Transparent;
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
			this.lvUpper.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lvUpper.SortingEnabled = true;
			this.lvUpper.SortOrder = System.Windows.Forms.SortOrder.Ascending;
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
			this.tabsUpper.Controls.Add(this.tabUpperGroups);
			this.tabsUpper.Controls.Add(this.tabUpperRoles);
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
			this.tabsUpper.SelectedIndexChanged += new System.EventHandler(this.tabsUpper_SelectedIndexChanged);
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
			// tabUpperGroups
			// 
			this.tabUpperGroups.AccessibleDescription = resources.GetString("tabUpperGroups.AccessibleDescription");
			this.tabUpperGroups.AccessibleName = resources.GetString("tabUpperGroups.AccessibleName");
			this.tabUpperGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabUpperGroups.Anchor")));
			this.tabUpperGroups.AutoScroll = ((bool)(resources.GetObject("tabUpperGroups.AutoScroll")));
			this.tabUpperGroups.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabUpperGroups.AutoScrollMargin")));
			this.tabUpperGroups.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabUpperGroups.AutoScrollMinSize")));
			this.tabUpperGroups.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabUpperGroups.BackgroundImage")));
			this.tabUpperGroups.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabUpperGroups.Dock")));
			this.tabUpperGroups.Enabled = ((bool)(resources.GetObject("tabUpperGroups.Enabled")));
			this.tabUpperGroups.Font = ((System.Drawing.Font)(resources.GetObject("tabUpperGroups.Font")));
			this.tabUpperGroups.ImageIndex = ((int)(resources.GetObject("tabUpperGroups.ImageIndex")));
			this.tabUpperGroups.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabUpperGroups.ImeMode")));
			this.tabUpperGroups.Location = ((System.Drawing.Point)(resources.GetObject("tabUpperGroups.Location")));
			this.tabUpperGroups.Name = "tabUpperGroups";
			this.tabUpperGroups.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabUpperGroups.RightToLeft")));
			this.tabUpperGroups.Size = ((System.Drawing.Size)(resources.GetObject("tabUpperGroups.Size")));
			this.tabUpperGroups.TabIndex = ((int)(resources.GetObject("tabUpperGroups.TabIndex")));
			this.tabUpperGroups.Text = resources.GetString("tabUpperGroups.Text");
			this.tabUpperGroups.ToolTipText = resources.GetString("tabUpperGroups.ToolTipText");
			this.tabUpperGroups.Visible = ((bool)(resources.GetObject("tabUpperGroups.Visible")));
			// 
			// tabUpperRoles
			// 
			this.tabUpperRoles.AccessibleDescription = resources.GetString("tabUpperRoles.AccessibleDescription");
			this.tabUpperRoles.AccessibleName = resources.GetString("tabUpperRoles.AccessibleName");
			this.tabUpperRoles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabUpperRoles.Anchor")));
			this.tabUpperRoles.AutoScroll = ((bool)(resources.GetObject("tabUpperRoles.AutoScroll")));
			this.tabUpperRoles.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabUpperRoles.AutoScrollMargin")));
			this.tabUpperRoles.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabUpperRoles.AutoScrollMinSize")));
			this.tabUpperRoles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabUpperRoles.BackgroundImage")));
			this.tabUpperRoles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabUpperRoles.Dock")));
			this.tabUpperRoles.Enabled = ((bool)(resources.GetObject("tabUpperRoles.Enabled")));
			this.tabUpperRoles.Font = ((System.Drawing.Font)(resources.GetObject("tabUpperRoles.Font")));
			this.tabUpperRoles.ImageIndex = ((int)(resources.GetObject("tabUpperRoles.ImageIndex")));
			this.tabUpperRoles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabUpperRoles.ImeMode")));
			this.tabUpperRoles.Location = ((System.Drawing.Point)(resources.GetObject("tabUpperRoles.Location")));
			this.tabUpperRoles.Name = "tabUpperRoles";
			this.tabUpperRoles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabUpperRoles.RightToLeft")));
			this.tabUpperRoles.Size = ((System.Drawing.Size)(resources.GetObject("tabUpperRoles.Size")));
			this.tabUpperRoles.TabIndex = ((int)(resources.GetObject("tabUpperRoles.TabIndex")));
			this.tabUpperRoles.Text = resources.GetString("tabUpperRoles.Text");
			this.tabUpperRoles.ToolTipText = resources.GetString("tabUpperRoles.ToolTipText");
			this.tabUpperRoles.Visible = ((bool)(resources.GetObject("tabUpperRoles.Visible")));
			// 
			// splitter1
			// 
			this.splitter1.AccessibleDescription = resources.GetString("splitter1.AccessibleDescription");
			this.splitter1.AccessibleName = resources.GetString("splitter1.AccessibleName");
			this.splitter1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("splitter1.Anchor")));
			this.splitter1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitter1.BackgroundImage")));
			this.splitter1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("splitter1.Dock")));
			this.splitter1.Enabled = ((bool)(resources.GetObject("splitter1.Enabled")));
			this.splitter1.Font = ((System.Drawing.Font)(resources.GetObject("splitter1.Font")));
			this.splitter1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("splitter1.ImeMode")));
			this.splitter1.Location = ((System.Drawing.Point)(resources.GetObject("splitter1.Location")));
			this.splitter1.MinExtra = ((int)(resources.GetObject("splitter1.MinExtra")));
			this.splitter1.MinSize = ((int)(resources.GetObject("splitter1.MinSize")));
			this.splitter1.Name = "splitter1";
			this.splitter1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("splitter1.RightToLeft")));
			this.splitter1.Size = ((System.Drawing.Size)(resources.GetObject("splitter1.Size")));
			this.splitter1.TabIndex = ((int)(resources.GetObject("splitter1.TabIndex")));
			this.splitter1.TabStop = false;
			this.splitter1.Visible = ((bool)(resources.GetObject("splitter1.Visible")));
			// 
			// pnlLower
			// 
			this.pnlLower.AccessibleDescription = resources.GetString("pnlLower.AccessibleDescription");
			this.pnlLower.AccessibleName = resources.GetString("pnlLower.AccessibleName");
			this.pnlLower.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlLower.Anchor")));
			this.pnlLower.AutoScroll = ((bool)(resources.GetObject("pnlLower.AutoScroll")));
			this.pnlLower.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlLower.AutoScrollMargin")));
			this.pnlLower.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlLower.AutoScrollMinSize")));
			this.pnlLower.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlLower.BackgroundImage")));
			this.pnlLower.Controls.Add(this._dualLB);
			this.pnlLower.Controls.Add(this.tabsLower);
			this.pnlLower.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlLower.Dock")));
			this.pnlLower.Enabled = ((bool)(resources.GetObject("pnlLower.Enabled")));
			this.pnlLower.Font = ((System.Drawing.Font)(resources.GetObject("pnlLower.Font")));
			this.pnlLower.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlLower.ImeMode")));
			this.pnlLower.Location = ((System.Drawing.Point)(resources.GetObject("pnlLower.Location")));
			this.pnlLower.Name = "pnlLower";
			this.pnlLower.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlLower.RightToLeft")));
			this.pnlLower.Size = ((System.Drawing.Size)(resources.GetObject("pnlLower.Size")));
			this.pnlLower.TabIndex = ((int)(resources.GetObject("pnlLower.TabIndex")));
			this.pnlLower.Text = resources.GetString("pnlLower.Text");
			this.pnlLower.Visible = ((bool)(resources.GetObject("pnlLower.Visible")));
			// 
			// _dualLB
			// 
			this._dualLB.AccessibleDescription = resources.GetString("_dualLB.AccessibleDescription");
			this._dualLB.AccessibleName = resources.GetString("_dualLB.AccessibleName");
			this._dualLB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_dualLB.Anchor")));
			this._dualLB.AutoScroll = ((bool)(resources.GetObject("_dualLB.AutoScroll")));
			this._dualLB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_dualLB.AutoScrollMargin")));
			this._dualLB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_dualLB.AutoScrollMinSize")));
			this._dualLB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_dualLB.BackgroundImage")));
			this._dualLB.DisplayMember = null;
			this._dualLB.DL_DestinationLabel = "Selected Item(s):";
			this._dualLB.DL_GroupBoxLabel = "Select Item(s): ";
			this._dualLB.DL_SourceLabel = "Source Item(s):";
			this._dualLB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_dualLB.Dock")));
			this._dualLB.Enabled = ((bool)(resources.GetObject("_dualLB.Enabled")));
			this._dualLB.EnableLeftUpDownControls = false;
			this._dualLB.EnableRightUpDownControls = false;
			this._dualLB.Font = ((System.Drawing.Font)(resources.GetObject("_dualLB.Font")));
			this._dualLB.GoupBoxVisible = false;
			this._dualLB.GroupBoxText = "Select Item(s): ";
			this._dualLB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_dualLB.ImeMode")));
			this._dualLB.Location = ((System.Drawing.Point)(resources.GetObject("_dualLB.Location")));
			this._dualLB.Name = "_dualLB";
			this._dualLB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_dualLB.RightToLeft")));
			this._dualLB.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this._dualLB.Size = ((System.Drawing.Size)(resources.GetObject("_dualLB.Size")));
			this._dualLB.Sorted = true;
			this._dualLB.TabIndex = ((int)(resources.GetObject("_dualLB.TabIndex")));
			this._dualLB.ToolTipMember = null;
			this._dualLB.Visible = ((bool)(resources.GetObject("_dualLB.Visible")));
			this._dualLB.MovedLeft += new IxveMex.eADMIT.Common.DualListBox.MovedLeftHandler(this._dualLB_MovedLeft);
			this._dualLB.MovedRight += new IxveMex.eADMIT.Common.DualListBox.MovedRightHandler(this._dualLB_MovedRight);
			// 
			// tabsLower
			// 
			this.tabsLower.AccessibleDescription = resources.GetString("tabsLower.AccessibleDescription");
			this.tabsLower.AccessibleName = resources.GetString("tabsLower.AccessibleName");
			this.tabsLower.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabsLower.Alignment")));
			this.tabsLower.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabsLower.Anchor")));
			this.tabsLower.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabsLower.Appearance")));
			this.tabsLower.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabsLower.BackgroundImage")));
			this.tabsLower.Controls.Add(this.tabLowerRoles);
			this.tabsLower.Controls.Add(this.tabLowerGroups);
			this.tabsLower.Controls.Add(this.tabLowerUsers);
			this.tabsLower.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabsLower.Dock")));
			this.tabsLower.Enabled = ((bool)(resources.GetObject("tabsLower.Enabled")));
			this.tabsLower.Font = ((System.Drawing.Font)(resources.GetObject("tabsLower.Font")));
			this.tabsLower.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabsLower.ImeMode")));
			this.tabsLower.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabsLower.ItemSize")));
			this.tabsLower.Location = ((System.Drawing.Point)(resources.GetObject("tabsLower.Location")));
			this.tabsLower.Name = "tabsLower";
			this.tabsLower.Padding = ((System.Drawing.Point)(resources.GetObject("tabsLower.Padding")));
			this.tabsLower.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabsLower.RightToLeft")));
			this.tabsLower.SelectedIndex = 0;
			this.tabsLower.ShowToolTips = ((bool)(resources.GetObject("tabsLower.ShowToolTips")));
			this.tabsLower.Size = ((System.Drawing.Size)(resources.GetObject("tabsLower.Size")));
			this.tabsLower.TabIndex = ((int)(resources.GetObject("tabsLower.TabIndex")));
			this.tabsLower.Text = resources.GetString("tabsLower.Text");
			this.tabsLower.Visible = ((bool)(resources.GetObject("tabsLower.Visible")));
			this.tabsLower.SelectedIndexChanged += new System.EventHandler(this.tabsLower_SelectedIndexChanged);
			// 
			// tabLowerRoles
			// 
			this.tabLowerRoles.AccessibleDescription = resources.GetString("tabLowerRoles.AccessibleDescription");
			this.tabLowerRoles.AccessibleName = resources.GetString("tabLowerRoles.AccessibleName");
			this.tabLowerRoles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabLowerRoles.Anchor")));
			this.tabLowerRoles.AutoScroll = ((bool)(resources.GetObject("tabLowerRoles.AutoScroll")));
			this.tabLowerRoles.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabLowerRoles.AutoScrollMargin")));
			this.tabLowerRoles.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabLowerRoles.AutoScrollMinSize")));
			this.tabLowerRoles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabLowerRoles.BackgroundImage")));
			this.tabLowerRoles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabLowerRoles.Dock")));
			this.tabLowerRoles.Enabled = ((bool)(resources.GetObject("tabLowerRoles.Enabled")));
			this.tabLowerRoles.Font = ((System.Drawing.Font)(resources.GetObject("tabLowerRoles.Font")));
			this.tabLowerRoles.ImageIndex = ((int)(resources.GetObject("tabLowerRoles.ImageIndex")));
			this.tabLowerRoles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabLowerRoles.ImeMode")));
			this.tabLowerRoles.Location = ((System.Drawing.Point)(resources.GetObject("tabLowerRoles.Location")));
			this.tabLowerRoles.Name = "tabLowerRoles";
			this.tabLowerRoles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabLowerRoles.RightToLeft")));
			this.tabLowerRoles.Size = ((System.Drawing.Size)(resources.GetObject("tabLowerRoles.Size")));
			this.tabLowerRoles.TabIndex = ((int)(resources.GetObject("tabLowerRoles.TabIndex")));
			this.tabLowerRoles.Text = resources.GetString("tabLowerRoles.Text");
			this.tabLowerRoles.ToolTipText = resources.GetString("tabLowerRoles.ToolTipText");
			this.tabLowerRoles.Visible = ((bool)(resources.GetObject("tabLowerRoles.Visible")));
			// 
			// tabLowerGroups
			// 
			this.tabLowerGroups.AccessibleDescription = resources.GetString("tabLowerGroups.AccessibleDescription");
			this.tabLowerGroups.AccessibleName = resources.GetString("tabLowerGroups.AccessibleName");
			this.tabLowerGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabLowerGroups.Anchor")));
			this.tabLowerGroups.AutoScroll = ((bool)(resources.GetObject("tabLowerGroups.AutoScroll")));
			this.tabLowerGroups.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabLowerGroups.AutoScrollMargin")));
			this.tabLowerGroups.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabLowerGroups.AutoScrollMinSize")));
			this.tabLowerGroups.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabLowerGroups.BackgroundImage")));
			this.tabLowerGroups.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabLowerGroups.Dock")));
			this.tabLowerGroups.Enabled = ((bool)(resources.GetObject("tabLowerGroups.Enabled")));
			this.tabLowerGroups.Font = ((System.Drawing.Font)(resources.GetObject("tabLowerGroups.Font")));
			this.tabLowerGroups.ImageIndex = ((int)(resources.GetObject("tabLowerGroups.ImageIndex")));
			this.tabLowerGroups.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabLowerGroups.ImeMode")));
			this.tabLowerGroups.Location = ((System.Drawing.Point)(resources.GetObject("tabLowerGroups.Location")));
			this.tabLowerGroups.Name = "tabLowerGroups";
			this.tabLowerGroups.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabLowerGroups.RightToLeft")));
			this.tabLowerGroups.Size = ((System.Drawing.Size)(resources.GetObject("tabLowerGroups.Size")));
			this.tabLowerGroups.TabIndex = ((int)(resources.GetObject("tabLowerGroups.TabIndex")));
			this.tabLowerGroups.Text = resources.GetString("tabLowerGroups.Text");
			this.tabLowerGroups.ToolTipText = resources.GetString("tabLowerGroups.ToolTipText");
			this.tabLowerGroups.Visible = ((bool)(resources.GetObject("tabLowerGroups.Visible")));
			// 
			// tabLowerUsers
			// 
			this.tabLowerUsers.AccessibleDescription = resources.GetString("tabLowerUsers.AccessibleDescription");
			this.tabLowerUsers.AccessibleName = resources.GetString("tabLowerUsers.AccessibleName");
			this.tabLowerUsers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabLowerUsers.Anchor")));
			this.tabLowerUsers.AutoScroll = ((bool)(resources.GetObject("tabLowerUsers.AutoScroll")));
			this.tabLowerUsers.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabLowerUsers.AutoScrollMargin")));
			this.tabLowerUsers.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabLowerUsers.AutoScrollMinSize")));
			this.tabLowerUsers.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabLowerUsers.BackgroundImage")));
			this.tabLowerUsers.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabLowerUsers.Dock")));
			this.tabLowerUsers.Enabled = ((bool)(resources.GetObject("tabLowerUsers.Enabled")));
			this.tabLowerUsers.Font = ((System.Drawing.Font)(resources.GetObject("tabLowerUsers.Font")));
			this.tabLowerUsers.ImageIndex = ((int)(resources.GetObject("tabLowerUsers.ImageIndex")));
			this.tabLowerUsers.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabLowerUsers.ImeMode")));
			this.tabLowerUsers.Location = ((System.Drawing.Point)(resources.GetObject("tabLowerUsers.Location")));
			this.tabLowerUsers.Name = "tabLowerUsers";
			this.tabLowerUsers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabLowerUsers.RightToLeft")));
			this.tabLowerUsers.Size = ((System.Drawing.Size)(resources.GetObject("tabLowerUsers.Size")));
			this.tabLowerUsers.TabIndex = ((int)(resources.GetObject("tabLowerUsers.TabIndex")));
			this.tabLowerUsers.Text = resources.GetString("tabLowerUsers.Text");
			this.tabLowerUsers.ToolTipText = resources.GetString("tabLowerUsers.ToolTipText");
			this.tabLowerUsers.Visible = ((bool)(resources.GetObject("tabLowerUsers.Visible")));
			// 
			// cmbServers
			// 
			this.cmbServers.AccessibleDescription = resources.GetString("cmbServers.AccessibleDescription");
			this.cmbServers.AccessibleName = resources.GetString("cmbServers.AccessibleName");
			this.cmbServers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbServers.Anchor")));
			this.cmbServers.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbServers.BackgroundImage")));
			this.cmbServers.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbServers.Dock")));
			this.cmbServers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbServers.Enabled = ((bool)(resources.GetObject("cmbServers.Enabled")));
			this.cmbServers.Font = ((System.Drawing.Font)(resources.GetObject("cmbServers.Font")));
			this.cmbServers.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbServers.ImeMode")));
			this.cmbServers.IntegralHeight = ((bool)(resources.GetObject("cmbServers.IntegralHeight")));
			this.cmbServers.ItemHeight = ((int)(resources.GetObject("cmbServers.ItemHeight")));
			this.cmbServers.Location = ((System.Drawing.Point)(resources.GetObject("cmbServers.Location")));
			this.cmbServers.MaxDropDownItems = ((int)(resources.GetObject("cmbServers.MaxDropDownItems")));
			this.cmbServers.MaxLength = ((int)(resources.GetObject("cmbServers.MaxLength")));
			this.cmbServers.Name = "cmbServers";
			this.cmbServers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbServers.RightToLeft")));
			this.cmbServers.Size = ((System.Drawing.Size)(resources.GetObject("cmbServers.Size")));
			this.cmbServers.TabIndex = ((int)(resources.GetObject("cmbServers.TabIndex")));
			this.cmbServers.Text = resources.GetString("cmbServers.Text");
			this.cmbServers.Visible = ((bool)(resources.GetObject("cmbServers.Visible")));
			this.cmbServers.SelectedIndexChanged += new System.EventHandler(this.cmbServers_SelectedIndexChanged);
			// 
			// lblServer
			// 
			this.lblServer.AccessibleDescription = resources.GetString("lblServer.AccessibleDescription");
			this.lblServer.AccessibleName = resources.GetString("lblServer.AccessibleName");
			this.lblServer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblServer.Anchor")));
			this.lblServer.AutoSize = ((bool)(resources.GetObject("lblServer.AutoSize")));
			this.lblServer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblServer.Dock")));
			this.lblServer.Enabled = ((bool)(resources.GetObject("lblServer.Enabled")));
			this.lblServer.Font = ((System.Drawing.Font)(resources.GetObject("lblServer.Font")));
			this.lblServer.Image = ((System.Drawing.Image)(resources.GetObject("lblServer.Image")));
			this.lblServer.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblServer.ImageAlign")));
			this.lblServer.ImageIndex = ((int)(resources.GetObject("lblServer.ImageIndex")));
			this.lblServer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblServer.ImeMode")));
			this.lblServer.Location = ((System.Drawing.Point)(resources.GetObject("lblServer.Location")));
			this.lblServer.Name = "lblServer";
			this.lblServer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblServer.RightToLeft")));
			this.lblServer.Size = ((System.Drawing.Size)(resources.GetObject("lblServer.Size")));
			this.lblServer.TabIndex = ((int)(resources.GetObject("lblServer.TabIndex")));
			this.lblServer.Text = resources.GetString("lblServer.Text");
			this.lblServer.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblServer.TextAlign")));
			this.lblServer.Visible = ((bool)(resources.GetObject("lblServer.Visible")));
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
			// frmSecurity
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.cmbServers);
			this.Controls.Add(this.lblServer);
			this.Controls.Add(this.pnlLower);
			this.Controls.Add(this.splitter1);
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
			this.Name = "frmSecurity";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmSecurity_Closing);
			this.Load += new System.EventHandler(this.frmSecurity_Load);
			this.pnlUpper.ResumeLayout(false);
			this.tabsUpper.ResumeLayout(false);
			this.pnlLower.ResumeLayout(false);
			this.tabsLower.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region members
		/// <summary>
		/// Maps the selected page of tabsUpper to an EditType by comparing it with the three page
		/// fields; any other page gives None.
		/// </summary>
		private EditType EditTypeUpper
		{
			get
			{
				EditType returnvalue = EditType.None;
				if (this.tabsUpper.SelectedTab.Equals(this.tabUpperUsers))
				{
					returnvalue = EditType.Users;
				}
				else if (this.tabsUpper.SelectedTab.Equals(this.tabUpperGroups))
				{
					returnvalue = EditType.Groups;
				}
				else if (this.tabsUpper.SelectedTab.Equals(this.tabUpperRoles))
				{
					returnvalue = EditType.Roles;
				}
				return returnvalue;
			}
		}
		/// <summary>
		/// Same mapping for tabsLower. Because SetLowerTabs leaves only Roles and Groups pages for
		/// users, and only the Users page for groups and roles, the lower type never matches the
		/// upper type.
		/// </summary>
		private EditType EditTypeLower
		{
			get
			{
				EditType returnvalue = EditType.None;
				if (this.tabsLower.SelectedTab.Equals(this.tabLowerUsers))
				{
					returnvalue = EditType.Users;
				}
				else if (this.tabsLower.SelectedTab.Equals(this.tabLowerGroups))
				{
					returnvalue = EditType.Groups;
				}
				else if (this.tabsLower.SelectedTab.Equals(this.tabLowerRoles))
				{
					returnvalue = EditType.Roles;
				}
				return returnvalue;
			}
		}

		/// <summary>
		/// Header text comes from localized messages, and the width is read with the key (form
		/// name, tab page name, header text). frmSecurity_Closing saves widths with the same key,
		/// so a change in localized text starts from a different stored width.
		/// </summary>
		private void InitializeColumnHeaders()
		{
			this.colHeadUserName.Text = Messages.GetString(_className, "colHeadUserName.Text");
			this.colHeadUserName.Width = CPreferences.GetColumnWidth(this.Name, tabUpperUsers.Name, colHeadUserName.Text);
			this.colHeadUserFullName.Text = Messages.GetString(_className, "colHeadUserFullName.Text");
			this.colHeadUserFullName.Width = CPreferences.GetColumnWidth(this.Name, tabUpperUsers.Name, colHeadUserFullName.Text);
			this.colHeadUserEmail.Text = Messages.GetString(_className, "colHeadUserEmail.Text");
			this.colHeadUserEmail.Width = CPreferences.GetColumnWidth(this.Name, tabUpperUsers.Name, colHeadUserEmail.Text);

			this.colHeadGroupName.Text = Messages.GetString(_className, "colHeadGroupName.Text");
			this.colHeadGroupName.Width = CPreferences.GetColumnWidth(this.Name, tabUpperGroups.Name, colHeadGroupName.Text);
			this.colHeadGroupSysDefined.Text = Messages.GetString(_className, "colHeadGroupSysDefined.Text");
			this.colHeadGroupSysDefined.Width = CPreferences.GetColumnWidth(this.Name, tabUpperGroups.Name, colHeadGroupSysDefined.Text);

			this.colHeadRolesName.Text = Messages.GetString(_className, "colHeadRolesName.Text");
			this.colHeadRolesName.Width = CPreferences.GetColumnWidth(this.Name, tabUpperRoles.Name, colHeadRolesName.Text);
			this.colHeadRolesSysDefined.Text = Messages.GetString(_className, "colHeadRolesSysDefined.Text");
			this.colHeadRolesSysDefined.Width = CPreferences.GetColumnWidth(this.Name, tabUpperRoles.Name, colHeadRolesSysDefined.Text);
			this.colHeadRolesDescription.Text = Messages.GetString(_className, "colHeadRolesDescription.Text");
			this.colHeadRolesDescription.Width = CPreferences.GetColumnWidth(this.Name, tabUpperRoles.Name, colHeadRolesDescription.Text);
		}

		/// <summary>
		/// Returns the combo box's displayed text, which comes from FormattedDisplay once
		/// SetServerList has bound it.
		/// </summary>
		private string ServerName
		{
			get
			{
				return this.cmbServers.Text;
			}
		}

		/// <summary>
		/// Null when nothing is selected or the selected item is not a CWmServer; most SecurityData
		/// calls take this value.
		/// </summary>
		private CWmServer Server
		{
			get
			{
				return cmbServers.SelectedItem as CWmServer;
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// The form is hidden while the server list and first panel are built so the user does not
		/// see them fill. SetServerList suppresses refreshes triggered by binding, so the explicit
		/// tab handler call below does the one real fill.
		/// </summary>
		private void frmSecurity_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.Visible = false;
				SetServerList();
				this.tabsUpper_SelectedIndexChanged(this, new EventArgs());
				this.Visible = true;
			}
			catch(Exception ee)
			{
				// Any load failure is only logged at low level; the form is still made visible,
				// possibly with empty lists.
				CDiagnostics.WriteLine("frmSecurity_Load", ee.Message, CDiagnostics.DiagnosticLevel.Low);
				this.Visible = true;
			}

			// Runs on both the success path and the failure path, after the try block.
			_dualLB.CenterNextResize();

		}

		/// <summary>
		/// Saves all eight column widths, including those of tabs not currently shown, under the
		/// keys InitializeColumnHeaders read them from.
		/// </summary>
		private void frmSecurity_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			CPreferences.SetColumnWidth(this.Name, tabUpperUsers.Name, colHeadUserName.Text, colHeadUserName.Width);
			CPreferences.SetColumnWidth(this.Name, tabUpperUsers.Name, colHeadUserFullName.Text, colHeadUserFullName.Width);
			CPreferences.SetColumnWidth(this.Name, tabUpperUsers.Name, colHeadUserEmail.Text, colHeadUserEmail.Width);
			CPreferences.SetColumnWidth(this.Name, tabUpperGroups.Name, colHeadGroupName.Text, colHeadGroupName.Width);
			CPreferences.SetColumnWidth(this.Name, tabUpperGroups.Name, colHeadGroupSysDefined.Text, colHeadGroupSysDefined.Width);
			CPreferences.SetColumnWidth(this.Name, tabUpperRoles.Name, colHeadRolesName.Text, colHeadRolesName.Width);
			CPreferences.SetColumnWidth(this.Name, tabUpperRoles.Name, colHeadRolesSysDefined.Text, colHeadRolesSysDefined.Width);
			CPreferences.SetColumnWidth(this.Name, tabUpperRoles.Name, colHeadRolesDescription.Text, colHeadRolesDescription.Width);
		}

		/// <summary>
		/// Switching between users, groups and roles rebuilds the list, the lower tabs and the dual
		/// list box.
		/// </summary>
		private void tabsUpper_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.FillUpperPanel();
		}

		private void tabsLower_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.FillLowerPanel();
		}

		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// A wait cursor means a server operation is still running, so clicks are dropped
			// instead of queued.
			if (this.Cursor.Equals(Cursors.WaitCursor)) {return;}

			if (e.Button.Equals(tbbAdd))
			{
				switch(this.EditTypeUpper)
				{
					// Each chosen user is added with the wizard's default role and group. A
					// failure is shown, and the loop moves on to the next user, so part of the
					// selection can succeed.
					case EditType.Users:
						Form addUser = new wizAddUser(_eServer, this.Server);
						DialogResult userResult = addUser.ShowDialog(this);
						if (userResult != DialogResult.Cancel)
						{
							foreach(CUser wmUser in ((wizAddUser)addUser).SelectedWMUsers)
							{
								_eServer.SecurityData.AddUser(this.Server, wmUser, ((wizAddUser)addUser).DefaultRole, ((wizAddUser)addUser).DefaultGroup);
								if (_eServer.SecurityData.LastServerCallError != null)
								{
									Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
								}
							}
							foreach(CUser inetUser in ((wizAddUser)addUser).SelectedInetUsers)
							{
								_eServer.SecurityData.AddInetUser(this.Server, inetUser, ((wizAddUser)addUser).DefaultRole, ((wizAddUser)addUser).DefaultGroup);
								if (_eServer.SecurityData.LastServerCallError != null)
								{
									Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
								}
							}
						}
						break;
					case EditType.Groups:
						Form addGroup = new wizAddGroup(_eServer);
						DialogResult grpResult = addGroup.ShowDialog(this);
						if (grpResult != DialogResult.Cancel)
						{
							// The group is created only when the wizard was not cancelled; a
							// failed create is reported but no retry is made.
							_eServer.SecurityData.CreateGroup(((wizAddGroup)addGroup).NewGroup);
							if (_eServer.SecurityData.LastServerCallError != null)
								Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
						}
						break;
					case EditType.Roles:
						Form addRole = new wizAddRole(_eServer);
						DialogResult roleResult = addRole.ShowDialog(this);
						if (roleResult != DialogResult.Cancel)
						{
							wizAddRole tmpRole = addRole as wizAddRole;
							// Privileges and sub-roles are attached only when CreateRole reports
							// success, since they refer to the new role.
							if (_eServer.SecurityData.CreateRole(tmpRole.NewRole))
							{
								_eServer.SecurityData.AddRolePrivileges(tmpRole.NewRole, tmpRole.SelectedPrivileges);
								if (_eServer.SecurityData.LastServerCallError != null)
									Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);

								// SelectedRoles may be null when no parent roles were chosen; each
								// AddRoleRole error is shown on its own and the loop goes on.
								if (tmpRole.SelectedRoles != null)
									foreach (CRole selectedRole in tmpRole.SelectedRoles)
									{
										_eServer.SecurityData.AddRoleRole(tmpRole.NewRole, selectedRole);
										if (_eServer.SecurityData.LastServerCallError != null)
											Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
									}
							}
							else
							    if (_eServer.SecurityData.LastServerCallError != null)
									Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
						}
						break;
					case EditType.None:
					default:
						break;
				}
				// The upper panel is refilled even after Cancel, which also clears the property
				// grid and resets the lower tabs.
				this.FillUpperPanel();
			}
			else if (e.Button.Equals(tbbDelete))
			{
				// Delete acts on the first selected row; the list allows only single selection, so
				// that is the only one.
				if (lvUpper.SelectedItems.Count == 0) {return;}
				switch(this.EditTypeUpper)
				{
					case EditType.Users:
						CUser wmUser = lvUpper.SelectedItems[0].Tag as CUser;
						// The logged-in user is refused with a message box instead of being passed
						// to DeleteUser.
						if (_eServer.SecurityData.IsCurrentUser(wmUser))
						{
							MessageBox.Show("User: [" + wmUser.Name + "] is the logged-in user.\nThe user cannot be deleted.", "Delete User", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else
						{
							_eServer.SecurityData.DeleteUser(this.Server, wmUser);
						}
						break;
					case EditType.Groups:
						CGroup grp = lvUpper.SelectedItems[0].Tag as CGroup;
						_eServer.SecurityData.DeleteGroup(grp);
						break;
					case EditType.Roles:
						CRole role = lvUpper.SelectedItems[0].Tag as CRole;
						_eServer.SecurityData.DeleteRole(role);
						break;
					case EditType.None:
					default:
						break;
				}
				// One check after the switch covers whichever delete ran; the refill then drops
				// the deleted row from the list.
				if (_eServer.SecurityData.LastServerCallError != null)
					Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
				this.FillUpperPanel();
			}
			else if (e.Button.Equals(tbbProperties))
			{
				// Showing or hiding the grid changes the layout, so the dual list box is asked to
				// re-center on its next resize.
				_dualLB.CenterNextResize();
				// tbbProperties is a toggle button: while pushed the grid is visible, and while
				// released it is hidden and emptied.
				this.propertyGrid1.Visible = this.tbbProperties.Pushed;
				if (lvUpper.SelectedItems.Count == 0) {return;}
				if (this.propertyGrid1.Visible)
				{
					switch(this.EditTypeUpper)
					{
						case EditType.Users:
							// Reuses the _usp that lvUpper_SelectedIndexChanged built for the
							// current row; it is built here only when none exists yet.
							if (_usp == null)
							{
								CUser wmUser = lvUpper.SelectedItems[0].Tag as CUser;
								_usp = new CUserSecurityPrefs(wmUser, _eServer, this.Server);
								_usp.UserPrivileges = new ArrayList(_eServer.SecurityData.GetUserPrivileges(this.Server, wmUser).Values);
								_usp.UserGroups = _eServer.SecurityData.GetUserGroups(wmUser, this.Server);
							}
							this.propertyGrid1.SelectedObject = _usp;
							break;
						case EditType.Groups:
							CGroup grp = lvUpper.SelectedItems[0].Tag as CGroup;
							// Groups are edited directly as their CGroup object, while roles get a
							// fresh CRoleSecurityPrefs wrapper filled with their privileges.
							this.propertyGrid1.SelectedObject = grp;
							break;
						case EditType.Roles:
							CRole role = lvUpper.SelectedItems[0].Tag as CRole;
							CRoleSecurityPrefs rsp = new CRoleSecurityPrefs(role);
							rsp.Privileges = _eServer.SecurityData.GetRolePrivileges(role);
							this.propertyGrid1.SelectedObject = rsp;
							break;
						case EditType.None:
						default:
							break;
					}
				}
				else
					this.propertyGrid1.SelectedObject = null;
			}
		}

		/// <summary>
		/// Runs whenever the row selection changes, including when SelectLVItem selects a row in
		/// code. It rebuilds the property-grid object for the new row and then the lower panel.
		/// </summary>
		private void lvUpper_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (lvUpper.SelectedItems.Count > 0)
			{
				switch(this.EditTypeUpper)
				{
					case EditType.None:
						break;

					case EditType.Users:
						CUser wmUser = lvUpper.SelectedItems[0].Tag as CUser;
						// Built even while the grid is hidden, so pushing the Properties button
						// later finds _usp ready.
						_usp = new CUserSecurityPrefs(wmUser, _eServer, this.Server);
						_usp.UserPrivileges = new ArrayList(_eServer.SecurityData.GetUserPrivileges(this.Server, wmUser).Values);
						_usp.UserGroups = _eServer.SecurityData.GetUserGroups(wmUser, this.Server);
						if (this.propertyGrid1.Visible)
							this.propertyGrid1.SelectedObject = _usp;
						else
							this.propertyGrid1.SelectedObject = null;
					    // Remembered so that a later ShowUpperUsers, after add, delete or a server
					    // change, selects the same user again.
					    _SelectedUser = wmUser.Name;
						break;

					case EditType.Groups:
						CGroup grp = lvUpper.SelectedItems[0].Tag as CGroup;
						if (this.propertyGrid1.Visible)
							this.propertyGrid1.SelectedObject = grp;
						else
							this.propertyGrid1.SelectedObject = null;
						break;

					case EditType.Roles:
						CRole role = lvUpper.SelectedItems[0].Tag as CRole;
						if (this.propertyGrid1.Visible)
						{
							CRoleSecurityPrefs rsp = new CRoleSecurityPrefs(role);
							rsp.Privileges = _eServer.SecurityData.GetRolePrivileges(role);
							this.propertyGrid1.SelectedObject = rsp;
						}
						else
							this.propertyGrid1.SelectedObject = null;
						break;
				}
			}
			else
				this.propertyGrid1.SelectedObject = null;

			// Re-applies the read-only rule to the delete button on every selection change.
			this.tbbDelete.Enabled = !_isReadOnly;
			this.FillLowerPanel();
		}

		/// <summary>
		/// A new server changes which users and assignments are listed, so the whole upper panel is
		/// refilled; during SetServerList this call is held off by _enableUpperPanelChange.
		/// </summary>
		private void cmbServers_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (Server != null)
			{
				_tipServers.SetToolTip(this.cmbServers, Server.FormattedDisplay);
			}
			this.FillUpperPanel();
		}

		/// <summary>
		/// A move left takes items out of the assigned list, so each moved item is removed from the
		/// entity selected in lvUpper; the calls made depend on the pair of upper and lower types.
		/// </summary>
		private void _dualLB_MovedLeft(object sender, IxveMex.eADMIT.Common.DualListBoxMoveEventArgs e)
		{
			CDiagnostics.WriteLine("Moved Left", e.MovedItems[0].ToString(), CDiagnostics.DiagnosticLevel.Debug);
			switch(this.EditTypeUpper)
			{
				case EditType.Users:
					CUser wmUser = lvUpper.SelectedItems[0].Tag as CUser;
					switch(this.EditTypeLower)
					{
						case EditType.None:
							break;
						case EditType.Users:
							break;
						case EditType.Groups:
							// Stops at the first failure. The break leaves only the foreach, so
							// after an error the lower lists are rebuilt twice: once inside the
							// loop and once after it. Example: removing groups A, B and C where B
							// fails removes A, shows the error, never tries C, and redraws the
							// lists from the server.
							foreach (CGroup movedGroup in e.MovedItems)
							{
								_eServer.SecurityData.RemoveUserGroup(this.Server, wmUser, movedGroup);
								if (_eServer.SecurityData.LastServerCallError != null)
								{
									Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
									this.lvUpper_SelectedIndexChanged(this, new EventArgs());
									break;
								}
							}
							// Rebuilding after success also refreshes _usp, whose group and
							// privilege lists change with the membership.
							this.lvUpper_SelectedIndexChanged(this, new EventArgs());
							break;
						case EditType.Roles:
							foreach (CRole movedRole in e.MovedItems)
							{
								_eServer.SecurityData.RemoveUserRole(this.Server, wmUser, movedRole);
								if (_eServer.SecurityData.LastServerCallError != null)
								{
									Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
									this.lvUpper_SelectedIndexChanged(this, new EventArgs());
									break;
								}
							}
							this.lvUpper_SelectedIndexChanged(this, new EventArgs());
							break;
					}
					break;
				case EditType.Groups:
					CGroup grp = lvUpper.SelectedItems[0].Tag as CGroup;
					switch(this.EditTypeLower)
					{
						case EditType.None:
							break;
						case EditType.Users:
							// For a selected group, the moved users lose membership in that group;
							// after success no refresh is made because the dual list box already
							// shows the move.
							foreach (CUser wmu in e.MovedItems)
							{
								_eServer.SecurityData.RemoveUserGroup(this.Server, wmu, grp);
								if (_eServer.SecurityData.LastServerCallError != null)
								{
									Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
									this.lvUpper_SelectedIndexChanged(this, new EventArgs());
									break;
								}
							}
							break;
						case EditType.Groups:
							break;
						case EditType.Roles:
							break;
					}
					break;
				case EditType.Roles:
					CRole role = lvUpper.SelectedItems[0].Tag as CRole;
					switch(this.EditTypeLower)
					{
						case EditType.None:
							break;
						case EditType.Users:
							// For a selected role, each moved user loses that role; only an error
							// triggers a rebuild from the server.
							foreach (CUser wmu in e.MovedItems)
							{
								_eServer.SecurityData.RemoveUserRole(this.Server, wmu, role);
								if (_eServer.SecurityData.LastServerCallError != null)
								{
									Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
									this.lvUpper_SelectedIndexChanged(this, new EventArgs());
									break;
								}
							}
							break;
						case EditType.Groups:
							break;
						case EditType.Roles:
							break;
					}
					break;
				case EditType.None:
					break;
			}
		}

		/// <summary>
		/// Mirror of _dualLB_MovedLeft: a move right adds the moved items to the entity selected in
		/// lvUpper, using the same stop-on-first-error and refresh rules.
		/// </summary>
		private void _dualLB_MovedRight(object sender, IxveMex.eADMIT.Common.DualListBoxMoveEventArgs e)
		{
			CDiagnostics.WriteLine("Moved Right", e.MovedItems[0].ToString(), CDiagnostics.DiagnosticLevel.Debug);
			switch(this.EditTypeUpper)
			{
				case EditType.Users:
					CUser wmUser = lvUpper.SelectedItems[0].Tag as CUser;
					switch(this.EditTypeLower)
					{
						case EditType.None:
							break;
						case EditType.Users:
							break;
						case EditType.Groups:
							// Each moved group is added to the selected user; the later refresh
							// also rebuilds _usp so the property grid reflects the new groups.
							foreach (CGroup movedGroup in e.MovedItems)
							{
								_eServer.SecurityData.AddUserGroup(this.Server, wmUser, movedGroup);
								if (_eServer.SecurityData.LastServerCallError != null)
								{
									Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
									this.lvUpper_SelectedIndexChanged(this, new EventArgs());
									break;
								}
							}
							this.lvUpper_SelectedIndexChanged(this, new EventArgs());
							break;
						case EditType.Roles:
							foreach (CRole movedRole in e.MovedItems)
							{
								_eServer.SecurityData.AddUserRole(this.Server, wmUser, movedRole);
								if (_eServer.SecurityData.LastServerCallError != null)
								{
									Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
									this.lvUpper_SelectedIndexChanged(this, new EventArgs());
									break;
								}
							}
							this.lvUpper_SelectedIndexChanged(this, new EventArgs());
							break;
					}
					break;
				case EditType.Groups:
					CGroup grp = lvUpper.SelectedItems[0].Tag as CGroup;
					switch(this.EditTypeLower)
					{
						case EditType.None:
							break;
						case EditType.Users:
							// Adds each moved user to the selected group, stopping at the first
							// failure.
							foreach (CUser wmu in e.MovedItems)
							{
								_eServer.SecurityData.AddUserGroup(this.Server, wmu, grp);
								if (_eServer.SecurityData.LastServerCallError != null)
								{
									Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
									this.lvUpper_SelectedIndexChanged(this, new EventArgs());
									break;
								}
							}
							break;
						case EditType.Groups:
							break;
						case EditType.Roles:
							break;
					}
					break;
				case EditType.Roles:
					CRole role = lvUpper.SelectedItems[0].Tag as CRole;
					switch(this.EditTypeLower)
					{
						case EditType.None:
							break;
						case EditType.Users:
							// Gives the selected role to each moved user, stopping at the first
							// failure.
							foreach (CUser wmu in e.MovedItems)
							{
								_eServer.SecurityData.AddUserRole(this.Server, wmu, role);
								if (_eServer.SecurityData.LastServerCallError != null)
								{
									Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
									this.lvUpper_SelectedIndexChanged(this, new EventArgs());
									break;
								}
							}
							break;
						case EditType.Groups:
							break;
						case EditType.Roles:
							break;
					}
					break;
				case EditType.None:
					break;
			}
		}
		#endregion

		#region Utility methods

		/// <summary>
		/// Binding DataSource raises SelectedIndexChanged on the combo box, so panel refreshes are
		/// switched off for the whole method and switched back on at the end.
		/// </summary>
		private void SetServerList()
		{
			_enableUpperPanelChange = false;
			// Only datasources that are not marked deleted are turned into the server list.
			ArrayList dsList = this.GetNonDeletedDatasouces();
			cmbServers.DisplayMember = "FormattedDisplay";
			cmbServers.Sorted = true;
			// Sorted is set before DataSource; the list shows each server's FormattedDisplay.
			cmbServers.DataSource = _eServer.SecurityData.GetDSServers(dsList);
			if (_eServer.SecurityData.LastServerCallError != null)
			{
				string msg = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
				CStatusMessageArgs msgargs = new CStatusMessageArgs(msg, CStatusMessageArgs.AlertLevels.Error);
				this.RaiseStatusMessage(msgargs);
			}
			// Binding does not fire the handler that would set the tooltip, so it is set here for
			// the first selected server.
			if (Server != null)
			{
				_tipServers.SetToolTip(this.cmbServers, this.Server.FormattedDisplay);
			}

			_enableUpperPanelChange = true;
		}

		/// <summary>
		/// Puts local datasources on the Enterprise Server at the front and remote ones configured
		/// on it at the end; deleted ones are skipped. Each front entry goes to index 0, so local
		/// entries come out in reverse order of enumeration. Example: enumeration A (local), B
		/// (remote), C (local) gives [C, A, B].
		/// </summary>
		private ArrayList GetNonDeletedDatasouces()
		{
			ArrayList returnvalue = new ArrayList();
			CDatasources dsTable = _eServer.DatasourceData.GetDatasources();

			foreach(CDatasource ds in dsTable.Values)
			{
				// make sure we only get local entries on the Enterprise Server and remote datasouces configured on us
				if ((ds.WmDSV.deleted == false) && (ds.WmDSV.enterpriseServer == true) && (ds.WmDSV.local == true))
				{
					// A datasource that matches both tests is placed by this first branch only.
					returnvalue.Insert(0, ds);
				}
				else if ((ds.WmDSV.deleted == false) && (ds.WmDSV.configuredOnEnterpriseServer == true))
				{
					returnvalue.Add(ds);
				}
			}
			return returnvalue;
		}

		/// <summary>
		/// Same ordering as GetNonDeletedDatasouces, but deleted datasources are kept.
		/// </summary>
		private ArrayList GetDatasouces()
		{
			ArrayList returnvalue = new ArrayList();
			CDatasources dsTable = _eServer.DatasourceData.GetDatasources();

			foreach(CDatasource ds in dsTable.Values)
			{
				// make sure we only get local entries on the Enterprise Server and remote datasouces configured on us
				if ((ds.WmDSV.enterpriseServer == true) && (ds.WmDSV.local == true))
				{
					returnvalue.Insert(0, ds);
				}
				else if (ds.WmDSV.configuredOnEnterpriseServer == true)
				{
					returnvalue.Add(ds);
				}
			}
			return returnvalue;
		}

		private void ShowUpperUsers()
		{
			// Users are fetched for the selected server before the list is cleared, so the old
			// rows stay visible while the call runs.
			ArrayList wmUsers = _eServer.SecurityData.GetUsers(this.Server);
			lvUpper.BeginUpdate();
			lvUpper.Items.Clear();
			// Columns are removed and the user headers added back each time, because the three
			// tabs share lvUpper with different column sets; the header objects are kept in fields
			// so their widths survive the swap.
			lvUpper.Columns.Clear();
			lvUpper.Columns.AddRange(new ColumnHeader[] {this.colHeadUserName, this.colHeadUserFullName, this.colHeadUserEmail});

			foreach(CUser user in wmUsers)
			{
				ListViewItem lvi = lvUpper.Items.Add(user.Name);
				// Full name is shown as "Last, First"; UpdateListViewItem builds it the same way.
				lvi.SubItems.Add(string.Format("{0}, {1}", user.LastName, user.FirstName));
				lvi.SubItems.Add(user.Email);
				// The row's Tag holds the CUser, which every handler reads back from
				// lvUpper.SelectedItems[0].
				lvi.Tag = user;
			}

			lvUpper.EndUpdate();
			// The list now has no selection, so the dual list box is emptied until a row is
			// selected.
			_dualLB.Clear();
			// Errors and the clearing of the status message are both skipped when no server is
			// selected.
			if (_eServer.SecurityData.LastServerCallError != null && this.Server != null)
			{
				string msg = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
				CStatusMessageArgs msgargs = new CStatusMessageArgs(msg, CStatusMessageArgs.AlertLevels.Error);
				this.RaiseStatusMessage(msgargs);
			}
			else if (this.Server != null)
			{
				CStatusMessageArgs msgargs = new CStatusMessageArgs("", CStatusMessageArgs.AlertLevels.None);
				this.RaiseStatusMessage(msgargs);	
			}
		    // Selecting the remembered user raises lvUpper's SelectedIndexChanged, which fills the
		    // lower panel for that user.
		    SelectLVItem(this.lvUpper, _SelectedUser);			
        }
        /// <summary>
        /// Selects the first row whose text equals strSearch exactly (case-sensitive) and scrolls
        /// it into view; with no match nothing changes.
        /// </summary>
        private void SelectLVItem(System.Windows.Forms.ListView lvw, string strSearch)
        {
            foreach (ListViewItem item in lvw.Items)
            {
                if (item.Text == strSearch)
                {
                    item.Selected = true;
                    item.EnsureVisible();
                    break;
                }
            }
        }


		private void ShowUpperGroups()
		{
			// Groups are listed without a server argument, unlike users.
			ArrayList wmGroups = _eServer.SecurityData.GetGroups();
			lvUpper.BeginUpdate();
			lvUpper.Items.Clear();
			lvUpper.Columns.Clear();
			lvUpper.Columns.AddRange(new ColumnHeader[] {this.colHeadGroupName, this.colHeadGroupSysDefined});

			foreach(CGroup grp in wmGroups)
			{
				ListViewItem lvi = lvUpper.Items.Add(grp.Name);
				// Second column shows the system or user label taken from IsSystemDefined;
				// UpdateListViewItem uses the same rule.
				lvi.SubItems.Add(grp.IsSystemDefined ? Constants.LBL_SYSTEM : Constants.LBL_USER);
				lvi.Tag = grp;
			}
			
			lvUpper.EndUpdate();
			_dualLB.Clear();

			// An empty status message at level None clears any earlier error when the call
			// succeeds.
			if (_eServer.SecurityData.LastServerCallError != null)
			{
				string msg = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
				CStatusMessageArgs msgargs = new CStatusMessageArgs(msg, CStatusMessageArgs.AlertLevels.Error);
				this.RaiseStatusMessage(msgargs);
			}
			else
			{
				CStatusMessageArgs msgargs = new CStatusMessageArgs("", CStatusMessageArgs.AlertLevels.None);
				this.RaiseStatusMessage(msgargs);	
			}
		}

		private void ShowUpperRoles()
		{
			ArrayList wmRoles = _eServer.SecurityData.GetRoles();
			lvUpper.BeginUpdate();
			lvUpper.Items.Clear();
			lvUpper.Columns.Clear();
			lvUpper.Columns.AddRange(new ColumnHeader[] {this.colHeadRolesName, this.colHeadRolesSysDefined, this.colHeadRolesDescription});

			foreach(CRole role in wmRoles)
			{
				// Roles are shown by DisplayName; the Tag keeps the CRole for delete and property
				// handling.
				ListViewItem lvi = lvUpper.Items.Add(role.DisplayName);
				lvi.SubItems.Add(role.IsSystemDefined ? Constants.LBL_SYSTEM : Constants.LBL_USER);
				lvi.SubItems.Add(role.Description);
				lvi.Tag = role;
			}
			
			lvUpper.EndUpdate();
			_dualLB.Clear();
			
			if (_eServer.SecurityData.LastServerCallError != null)
			{
				string msg = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
				CStatusMessageArgs msgargs = new CStatusMessageArgs(msg, CStatusMessageArgs.AlertLevels.Error);
				this.RaiseStatusMessage(msgargs);
			}
			else
			{
				CStatusMessageArgs msgargs = new CStatusMessageArgs("", CStatusMessageArgs.AlertLevels.None);
				this.RaiseStatusMessage(msgargs);	
			}
		}

		/// <summary>
		/// Used when a group or role is selected above: the destination list gets the users that
		/// hold it and the source list the users that can still get it. For a user row both lists
		/// stay null.
		/// </summary>
		private void ShowLowerUsers()
		{
			// With no selected row there is nothing to show, and the dual list box keeps what it
			// has, which ShowUpper methods have already cleared.
			if (lvUpper.SelectedItems.Count == 0) {return;}
			object tmpObj = lvUpper.SelectedItems[0].Tag;
			ArrayList assignedUsers = null;
			ArrayList availableUsers = null;
			switch(this.EditTypeUpper)
			{
				case EditType.Groups:
					CGroup grp = tmpObj as CGroup;
					assignedUsers = _eServer.SecurityData.GetGroupUsers(grp, this.Server);
					if (_eServer.SecurityData.LastServerCallError != null)
					{
						string msg = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
						CStatusMessageArgs msgargs = new CStatusMessageArgs(msg, CStatusMessageArgs.AlertLevels.Error);
						this.RaiseStatusMessage(msgargs);
					}
					else
					{
						CStatusMessageArgs msgargs = new CStatusMessageArgs("", CStatusMessageArgs.AlertLevels.None);
						this.RaiseStatusMessage(msgargs);	
					}
					// Available users are computed from the assigned list, so this call must come
					// after the assigned fetch.
					availableUsers = _eServer.SecurityData.GetAvailableGroupUsers(assignedUsers, this.Server);
					break;
				case EditType.Roles:
					CRole role = tmpObj as CRole;
					assignedUsers = _eServer.SecurityData.GetRoleUsers(role, this.Server);
					if (_eServer.SecurityData.LastServerCallError != null)
					{
						string msg = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
						CStatusMessageArgs msgargs = new CStatusMessageArgs(msg, CStatusMessageArgs.AlertLevels.Error);
						this.RaiseStatusMessage(msgargs);
					}
					else
					{
						CStatusMessageArgs msgargs = new CStatusMessageArgs("", CStatusMessageArgs.AlertLevels.None);
						this.RaiseStatusMessage(msgargs);	
					}
					availableUsers = _eServer.SecurityData.GetAvailableRoleUsers(assignedUsers, this.Server);
					break;
				case EditType.None:
				case EditType.Users:
				default:
					break;
			}

			_dualLB.DisplayMember = "FormattedDisplay";
			_dualLB.SetSourceList(availableUsers);
			_dualLB.SetDestinationList(assignedUsers);
			// Hovering over a user in the dual list box shows the user's e-mail.
			_dualLB.ToolTipMember = "Email";
		}

		/// <summary>
		/// For a selected user, lists assigned groups on the right and the others on the left,
		/// marking the user's default group in whichever list holds it.
		/// </summary>
		private void ShowLowerGroups()
		{
			if (lvUpper.SelectedItems.Count == 0) {return;}
			CUser wmUser = lvUpper.SelectedItems[0].Tag as CUser;
			ArrayList assignedGroups = _eServer.SecurityData.GetUserGroups(wmUser, this.Server);
			if (_eServer.SecurityData.LastServerCallError != null)
			{
				string msg = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
				CStatusMessageArgs msgargs = new CStatusMessageArgs(msg, CStatusMessageArgs.AlertLevels.Error);
				this.RaiseStatusMessage(msgargs);
			}
			else
			{
				CStatusMessageArgs msgargs = new CStatusMessageArgs("", CStatusMessageArgs.AlertLevels.None);
				this.RaiseStatusMessage(msgargs);	
			}
			try
			{
				ArrayList availableGroups = _eServer.SecurityData.GetAvailableUserGroups(assignedGroups);
				// The default group is read from the user's data for the selected server's WMS
				// value.
				WmUserData wmUserData = _eServer.SecurityData.GetUserDataByServer(wmUser, Server.WMS);
				this.SetDefaultGroup(availableGroups, wmUserData.defaultGroup);
				// Both lists are marked because the default group may be in either one.
				this.SetDefaultGroup(assignedGroups, wmUserData.defaultGroup);

				_dualLB.DisplayMember = "FormattedDisplay";
				_dualLB.SetSourceList(availableGroups);
				_dualLB.SetDestinationList(assignedGroups);
				_dualLB.ToolTipMember = null;
			}
			catch(Exception ee)
			{
				string msg = Constants.StripRMIFromMessage(ee.Message);
				CStatusMessageArgs msgargs = new CStatusMessageArgs(msg, CStatusMessageArgs.AlertLevels.Error);
				this.RaiseStatusMessage(msgargs);					
			}
		}

		/// <summary>
		/// For a selected user, lists assigned roles on the right and the rest on the left, with
		/// each role's description as its tooltip.
		/// </summary>
		private void ShowLowerRoles()
		{
			if (lvUpper.SelectedItems.Count == 0) {return;}
			CUser wmUser = lvUpper.SelectedItems[0].Tag as CUser;
			ArrayList assignedRoles = _eServer.SecurityData.GetUserRoles(wmUser, this.Server);
			if (_eServer.SecurityData.LastServerCallError != null)
			{
				string msg = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
				CStatusMessageArgs msgargs = new CStatusMessageArgs(msg, CStatusMessageArgs.AlertLevels.Error);
				this.RaiseStatusMessage(msgargs);
			}
			else
			{
				CStatusMessageArgs msgargs = new CStatusMessageArgs("", CStatusMessageArgs.AlertLevels.None);
				this.RaiseStatusMessage(msgargs);	
			}
			try
			{
				ArrayList availableRoles = _eServer.SecurityData.GetAvailableUserRoles(assignedRoles);
				
				_dualLB.DisplayMember = "FormattedDisplay";
				_dualLB.SetSourceList(availableRoles);
				_dualLB.SetDestinationList(assignedRoles);
				_dualLB.ToolTipMember = "Description";
			}
			catch(Exception ee)
			{
				string msg = Constants.StripRMIFromMessage(ee.Message);
				CStatusMessageArgs msgargs = new CStatusMessageArgs(msg, CStatusMessageArgs.AlertLevels.Error);
				this.RaiseStatusMessage(msgargs);					
			}
		}

		/// <summary>
		/// Changing TabPages and SelectedTab raises tabsLower's SelectedIndexChanged; the flag
		/// keeps those events from filling the lower panel with a half-built tab set.
		/// </summary>
		private void SetLowerTabs()
		{
			_enableLowerPanelChange = false;
			EditType current = this.EditTypeUpper;
			switch(current)
			{
				// A user row has roles and groups below it, and the Roles page is selected first.
				case EditType.Users:
					this.tabsLower.TabPages.Clear();
					this.tabsLower.TabPages.AddRange(new TabPage[] {this.tabLowerRoles, this.tabLowerGroups});
					this.tabsLower.SelectedTab = this.tabLowerRoles;
					break;
				case EditType.Groups:
					this.tabsLower.TabPages.Clear();
					this.tabsLower.TabPages.AddRange(new TabPage[] {this.tabLowerUsers});
					this.tabsLower.SelectedTab = this.tabLowerUsers;
					break;
				case EditType.Roles:
					this.tabsLower.TabPages.Clear();
					this.tabsLower.TabPages.AddRange(new TabPage[] {this.tabLowerUsers});
					this.tabsLower.SelectedTab = this.tabLowerUsers;
					break;
				// None leaves the lower tabs as they are.
				case EditType.None:
					break;
			}
			_enableLowerPanelChange = true;
		}

		/// <summary>
		/// Refresh order: clear the grid, rebuild the lower tabs so EditTypeLower fits the upper
		/// type, reload lvUpper, then fill the lower panel.
		/// </summary>
		private void FillUpperPanel()
		{
			if (!_enableUpperPanelChange)
				return;

			this.propertyGrid1.SelectedObject = null;
			this.SetLowerTabs();
			EditType current = this.EditTypeUpper;
			switch(current)
			{
				case EditType.Users:
					ShowUpperUsers();
					break;
				case EditType.Groups:
					ShowUpperGroups();
					break;
				case EditType.Roles:
					ShowUpperRoles();
					break;
				case EditType.None:
				default:
					break;
			}
			// After a group or role reload nothing is selected, so this only matters when
			// ShowUpperUsers has already selected the remembered user.
			FillLowerPanel();
		}

		/// <summary>
		/// Picks the ShowLower method for the current lower tab; each one returns at once when no
		/// row in lvUpper is selected.
		/// </summary>
		private void FillLowerPanel()
		{
			if (!_enableLowerPanelChange)
				return;

			switch(this.EditTypeLower)
			{
				case EditType.Users:
					this.ShowLowerUsers();
					break;
				case EditType.Groups:
					this.ShowLowerGroups();
					break;
				case EditType.Roles:
					this.ShowLowerRoles();
					break;
				case EditType.None:
				default:
					break;
			}
		}

		/// <summary>
		/// Sets IsDefaultGroup on the first group whose Name equals DefaultGrpName
		/// (case-sensitive). Other groups are left as they are, and with no match nothing changes.
		/// </summary>
		private void SetDefaultGroup(ArrayList GrpList, string DefaultGrpName)
		{
			foreach (CGroup g in GrpList)
			{
				if (g.Name == DefaultGrpName)
				{
					g.IsDefaultGroup = true;
					break;
				}
			}
		}
		#endregion

		//privates
		private enum EditType
		{
			/// <summary>
			/// None is the zero value and stands for a tab page that matches none of the three
			/// kinds.
			/// </summary>
			None = 0,
			Users = 1,
			Groups = 2,
			Roles = 3
		}

		/// <summary>
		/// Rewrites a row's cells from its Tagged object after a property edit. Cell indexes follow
		/// the column layouts set in the ShowUpper methods: three cells for users and roles, two
		/// for groups.
		/// </summary>
		private void UpdateListViewItem(ListViewItem lvi)
		{
			if (lvi.Tag is CUser) {
				CUser user = lvi.Tag as CUser;
				lvi.SubItems[0].Text = user.Name;
				lvi.SubItems[1].Text = String.Format("{0}, {1}", user.LastName, user.FirstName);
				lvi.SubItems[2].Text = user.Email;
			}
			else if (lvi.Tag is CRole) {
				CRole role = lvi.Tag as CRole;
				lvi.SubItems[0].Text = role.DisplayName;
				lvi.SubItems[1].Text = role.IsSystemDefined ? Constants.LBL_SYSTEM : Constants.LBL_USER;
				lvi.SubItems[2].Text = role.Description;
			}
			else if (lvi.Tag is CGroup) {
				CGroup grp = lvi.Tag as CGroup;
				lvi.SubItems[0].Text = grp.Name;
				lvi.SubItems[1].Text = grp.IsSystemDefined ? Constants.LBL_SYSTEM : Constants.LBL_USER;
			}
		}
		
		/// <summary>
		/// Created here instead of in InitializeComponent, these headers are added to lvUpper only
		/// when their tab is shown; their text and width are set in InitializeColumnHeaders.
		/// </summary>
		private System.Windows.Forms.ColumnHeader colHeadUserName = new ColumnHeader();
		private System.Windows.Forms.ColumnHeader colHeadUserFullName = new ColumnHeader();
		private System.Windows.Forms.ColumnHeader colHeadUserEmail = new ColumnHeader();
		private System.Windows.Forms.ColumnHeader colHeadGroupName = new ColumnHeader();
		private System.Windows.Forms.ColumnHeader colHeadGroupSysDefined = new ColumnHeader();
		private System.Windows.Forms.ColumnHeader colHeadRolesName = new ColumnHeader();
		private System.Windows.Forms.ColumnHeader colHeadRolesSysDefined = new ColumnHeader();
		private System.Windows.Forms.ColumnHeader colHeadRolesDescription = new ColumnHeader();
		/// <summary>
		/// Set while propertyGrid1_PropertyValueChanged runs so that a nested change event is
		/// ignored.
		/// </summary>
		bool _inPropertyValueChanged = false;

		/// <summary>
		/// After a property edit, undoes a role edit that left a server error and refreshes the
		/// selected row's text to match the edited object.
		/// </summary>
		private void propertyGrid1_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
		{

			if (_inPropertyValueChanged) return;
			_inPropertyValueChanged = true;

			// Compares the boxed old and new values with object !=, so nothing further is done
			// when both refer to the same object.
			if (e.OldValue != e.ChangedItem.Value)
			{
				if (((PropertyGrid)s).SelectedObject is CRoleSecurityPrefs)
				{
					CRoleSecurityPrefs rp = ((PropertyGrid)s).SelectedObject as CRoleSecurityPrefs;
					// If the last server call failed, the error is shown and the old value is
					// written back by reflection, using the name of the property that changed.
					if (_eServer.SecurityData.LastServerCallError != null)
					{
						Constants.ShowExceptionError(_className, _eServer.SecurityData.LastServerCallError);
						System.Reflection.PropertyInfo pi = rp.GetType().GetProperty(e.ChangedItem.PropertyDescriptor.Name);
						pi.SetValue(rp, e.OldValue, null);
					}
				}

				// The row is refreshed even after a revert, so its text shows whatever the object
				// now holds.
				if (lvUpper.SelectedItems.Count > 0)
				{
					ListViewItem lvi = lvUpper.SelectedItems[0];
					UpdateListViewItem(lvi);
				}
			}

			// Cleared on every path through the handler, so the next edit is handled again.
			_inPropertyValueChanged = false;
		}

	}
}
