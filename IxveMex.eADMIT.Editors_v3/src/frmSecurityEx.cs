/*
 * A Windows Forms editor for the users, groups and roles of one security server, which the user
 * picks in a combo box of servers. The upper tab chooses whether lvUpper lists users, groups or
 * roles. Selecting rows fills the lower area. For users it shows check-box lists of roles and
 * groups, whose states count how many selected users hold each entry. For a group or role it shows
 * a dual list box of member and non-member users. Every edit goes through _eServer.SecurityData,
 * then LastServerCallError is checked and the panels are rebuilt by calling
 * lvUpper_SelectedIndexChanged again. Wait cursors act as busy guards, and two enable flags stop
 * refills while controls are being rebuilt.
 */
using System;
using System.Reflection;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Web.Services.Protocols;


using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v3.WebServices;

namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// Editor form built on frmEditor. Column widths are read from CPreferences when the form is
	/// constructed and written back when it closes.
	/// </summary>
	public class frmSecurityEX : IxveMex.eADMIT.Common.frmEditor
	{
		#region Private Instance Fields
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
		/// <summary>
		/// Server connection passed to the constructor; every security and datasource call goes
		/// through its SecurityData and DatasourceData members.
		/// </summary>
		private CEServer _eServer;
		private System.Windows.Forms.PropertyGrid propertyGrid1;
		private System.Windows.Forms.Splitter splitter2;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Key passed to Messages.GetString for the header captions; it is set from frmSecurity's
		/// type name, not this class's.
		/// </summary>
		private string _className;
		/// <summary>
		/// Cleared by SetServerList while the combo box is being bound, so the SelectedIndexChanged
		/// events that binding raises do not run FillUpperPanel.
		/// </summary>
		private bool _enableUpperPanelChange = true;
		/// <summary>
		/// Cleared by SetLowerTabs while tabsLower's pages are replaced, so those page changes do
		/// not run FillLowerPanel before the upper list is ready.
		/// </summary>
		private bool _enableLowerPanelChange = true;
		/// <summary>
		/// True unless the logged-in user holds the "UserEdit" privilege; it disables adding,
		/// deleting, the property grid, the dual list box and the role and group check lists.
		/// </summary>
		private bool _isReadOnly = true;
		/// <summary>
		/// One tooltip object shared by the server combo box and the role and group lists.
		/// </summary>
		private System.Windows.Forms.ToolTip	_tipServers = new ToolTip();
		/// <summary>
		/// Property-grid wrapper for the first selected user. lvUpper_SelectedIndexChanged rebuilds
		/// it on each user selection, and the Properties button reuses it when it is set.
		/// </summary>
		private CUserSecurityPrefs _usp = null;
		/// <summary>
		/// Name of the last user selected; ShowUpperUsers selects that row again after reloading
		/// the list.
		/// </summary>
		private string _SelectedUser = "";
		/// <summary>
		/// Set once a popup is answered with YesToAll or NoToAll. It is only assigned while it is
		/// false, so after that it stays true and later prompts are skipped.
		/// </summary>
		private bool	_msgYesNoToAll = false;
		/// <summary>
		/// Last popup answer; while _msgYesNoToAll is true it keeps deciding whether multi-user
		/// edits proceed.
		/// </summary>
		private IxveMex.eADMIT.Common.Constants.MessageResponse	_msgResponse =  IxveMex.eADMIT.Common.Constants.MessageResponse.Cancel;
		/// <summary>
		/// True during frmSecurityEX_Load, when ClearLVList does nothing.
		/// </summary>
		private bool                                                _IsLoading = false;
		private System.Windows.Forms.ToolBarButton tbbDivider2;
		private System.Windows.Forms.ToolBarButton tbbUpdate;
		private System.Windows.Forms.Panel pnlGroups;
		private System.Windows.Forms.TabControl tabsGroups;
		private System.Windows.Forms.TabPage tabGroups;
		private System.Windows.Forms.Splitter splitter3;
		private System.Windows.Forms.Panel pnlRoles;
		private System.Windows.Forms.TabControl tabsRoles;
		private System.Windows.Forms.TabPage tabRoles;
		private IxveMex.UtilityLibrary.WinControls.ListViewEx lvGroups;
		private System.Windows.Forms.ColumnHeader colName;
        private IxveMex.UtilityLibrary.WinControls.ListViewEx lvRoles;
		private System.Windows.Forms.ColumnHeader colGroupName;
		private System.Windows.Forms.ColumnHeader colDefault;
		private System.Windows.Forms.Panel pnlMain;
		/// <summary>
		/// The upper header objects are created here rather than by the designer. ShowUpper* swaps
		/// them in and out of lvUpper, so the same objects, and their widths, survive tab switches.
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
		/// Pair of lists. The source side holds non-member users and the destination side holds
		/// members, so MovedRight adds memberships and MovedLeft removes them.
		/// </summary>
		private IxveMex.eADMIT.Common.DualListBox _dualLB;
		#endregion

		#region Public and Private Constructors

		/// <summary>
		/// The server must be stored before anything else because the read-only check and all later
		/// loads use it.
		/// </summary>
		public frmSecurityEX (CEServer server)
		{
			_eServer = server;

			// InitializeComponent must run before InitializeColumnHeaders, because it sets
			// this.Name and the tab page names that form the preference keys.
			InitializeComponent();

			this.Icon = IxveMex.eADMIT.Common.Constants.APP_ICON;

			_className = typeof(frmSecurity).Name;

			InitializeColumnHeaders();

			// Read-only unless the server reports the "UserEdit" privilege for the current user.
			_isReadOnly = !_eServer.SecurityData.UserHasPrivilege("UserEdit");

			_dualLB.ReadOnlyAccess = _isReadOnly;
			tbbAdd.Enabled = !_isReadOnly;
			tbbDelete.Enabled = !_isReadOnly;
			propertyGrid1.Enabled = !_isReadOnly;
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Disposes the designer container, which owns the toolbar image list, and then the base
		/// form.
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

            base.Dispose(disposing);
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Loads each upper header's localized caption and stored width. The lookup keys are the
		/// form name, the upper tab page name and the caption, and they must match the ones
		/// frmSecurityEX_Closing passes to SetColumnWidth. A different caption text therefore reads
		/// and writes a different stored width.
		/// </summary>
		private void InitializeColumnHeaders()
		{
			colHeadUserName.Text = Messages.GetString(_className, "colHeadUserName.Text");
			colHeadUserName.Width = CPreferences.GetColumnWidth(this.Name, tabUpperUsers.Name, colHeadUserName.Text);

			colHeadUserFullName.Text = Messages.GetString(_className, "colHeadUserFullName.Text");
			colHeadUserFullName.Width = CPreferences.GetColumnWidth(this.Name, tabUpperUsers.Name, colHeadUserFullName.Text);

			colHeadUserEmail.Text = Messages.GetString(_className, "colHeadUserEmail.Text");
			colHeadUserEmail.Width = CPreferences.GetColumnWidth(this.Name, tabUpperUsers.Name, colHeadUserEmail.Text);


			colHeadGroupName.Text = Messages.GetString(_className, "colHeadGroupName.Text");
			colHeadGroupName.Width = CPreferences.GetColumnWidth(this.Name, tabUpperGroups.Name, colHeadGroupName.Text);

			colHeadGroupSysDefined.Text = Messages.GetString(_className, "colHeadGroupSysDefined.Text");
			colHeadGroupSysDefined.Width = CPreferences.GetColumnWidth(this.Name, tabUpperGroups.Name, colHeadGroupSysDefined.Text);


			colHeadRolesName.Text = Messages.GetString(_className, "colHeadRolesName.Text");
			colHeadRolesName.Width = CPreferences.GetColumnWidth(this.Name, tabUpperRoles.Name, colHeadRolesName.Text);

			colHeadRolesSysDefined.Text = Messages.GetString(_className, "colHeadRolesSysDefined.Text");
			colHeadRolesSysDefined.Width = CPreferences.GetColumnWidth(this.Name, tabUpperRoles.Name, colHeadRolesSysDefined.Text);

			colHeadRolesDescription.Text = Messages.GetString(_className, "colHeadRolesDescription.Text");
			colHeadRolesDescription.Width = CPreferences.GetColumnWidth(this.Name, tabUpperRoles.Name, colHeadRolesDescription.Text);
		}

		/// <summary>
		/// Kind of record shown on a tab; None is returned when the selected tab matches none of
		/// the known pages.
		/// </summary>
		private enum EditType
		{
			None = 0,
			Users,
			Groups,
			Roles
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSecurityEX));
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.tbbAdd = new System.Windows.Forms.ToolBarButton();
			this.tbbDelete = new System.Windows.Forms.ToolBarButton();
			this.tbbDivider1 = new System.Windows.Forms.ToolBarButton();
			this.tbbUpdate = new System.Windows.Forms.ToolBarButton();
			this.tbbDivider2 = new System.Windows.Forms.ToolBarButton();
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
			this.pnlMain = new System.Windows.Forms.Panel();
			this.pnlGroups = new System.Windows.Forms.Panel();
			this.lvGroups = new IxveMex.UtilityLibrary.WinControls.ListViewEx();
			this.colGroupName = new System.Windows.Forms.ColumnHeader();
			this.colDefault = new System.Windows.Forms.ColumnHeader();
			this.tabsGroups = new System.Windows.Forms.TabControl();
			this.tabGroups = new System.Windows.Forms.TabPage();
			this.splitter3 = new System.Windows.Forms.Splitter();
			this.pnlRoles = new System.Windows.Forms.Panel();
			this.lvRoles = new IxveMex.UtilityLibrary.WinControls.ListViewEx();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.tabsRoles = new System.Windows.Forms.TabControl();
			this.tabRoles = new System.Windows.Forms.TabPage();
			this.pnlUpper.SuspendLayout();
			this.tabsUpper.SuspendLayout();
			this.pnlLower.SuspendLayout();
			this.tabsLower.SuspendLayout();
			this.pnlMain.SuspendLayout();
			this.pnlGroups.SuspendLayout();
			this.tabsGroups.SuspendLayout();
			this.pnlRoles.SuspendLayout();
			this.tabsRoles.SuspendLayout();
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
																					   this.tbbUpdate,
																					   this.tbbDivider2,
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
			// tbbUpdate
			// 
			this.tbbUpdate.Enabled = ((bool)(resources.GetObject("tbbUpdate.Enabled")));
			this.tbbUpdate.ImageIndex = ((int)(resources.GetObject("tbbUpdate.ImageIndex")));
			this.tbbUpdate.Text = resources.GetString("tbbUpdate.Text");
			this.tbbUpdate.ToolTipText = resources.GetString("tbbUpdate.ToolTipText");
			this.tbbUpdate.Visible = ((bool)(resources.GetObject("tbbUpdate.Visible")));
			// 
			// tbbDivider2
			// 
			this.tbbDivider2.Enabled = ((bool)(resources.GetObject("tbbDivider2.Enabled")));
			this.tbbDivider2.ImageIndex = ((int)(resources.GetObject("tbbDivider2.ImageIndex")));
			this.tbbDivider2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tbbDivider2.Text = resources.GetString("tbbDivider2.Text");
			this.tbbDivider2.ToolTipText = resources.GetString("tbbDivider2.ToolTipText");
			this.tbbDivider2.Visible = ((bool)(resources.GetObject("tbbDivider2.Visible")));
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
			this.lvUpper.DoubleClick += new System.EventHandler(this.lvUpper_DoubleClick);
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
			this._dualLB.ReadOnlyAccess = false;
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
			this.propertyGrid1.Cursor = System.Windows.Forms.Cursors.HSplit;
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
			// pnlMain
			// 
			this.pnlMain.AccessibleDescription = resources.GetString("pnlMain.AccessibleDescription");
			this.pnlMain.AccessibleName = resources.GetString("pnlMain.AccessibleName");
			this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlMain.Anchor")));
			this.pnlMain.AutoScroll = ((bool)(resources.GetObject("pnlMain.AutoScroll")));
			this.pnlMain.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlMain.AutoScrollMargin")));
			this.pnlMain.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlMain.AutoScrollMinSize")));
			this.pnlMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlMain.BackgroundImage")));
			this.pnlMain.Controls.Add(this.pnlGroups);
			this.pnlMain.Controls.Add(this.splitter3);
			this.pnlMain.Controls.Add(this.pnlRoles);
			this.pnlMain.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlMain.Dock")));
			this.pnlMain.Enabled = ((bool)(resources.GetObject("pnlMain.Enabled")));
			this.pnlMain.Font = ((System.Drawing.Font)(resources.GetObject("pnlMain.Font")));
			this.pnlMain.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlMain.ImeMode")));
			this.pnlMain.Location = ((System.Drawing.Point)(resources.GetObject("pnlMain.Location")));
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlMain.RightToLeft")));
			this.pnlMain.Size = ((System.Drawing.Size)(resources.GetObject("pnlMain.Size")));
			this.pnlMain.TabIndex = ((int)(resources.GetObject("pnlMain.TabIndex")));
			this.pnlMain.Text = resources.GetString("pnlMain.Text");
			this.pnlMain.Visible = ((bool)(resources.GetObject("pnlMain.Visible")));
			// 
			// pnlGroups
			// 
			this.pnlGroups.AccessibleDescription = resources.GetString("pnlGroups.AccessibleDescription");
			this.pnlGroups.AccessibleName = resources.GetString("pnlGroups.AccessibleName");
			this.pnlGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlGroups.Anchor")));
			this.pnlGroups.AutoScroll = ((bool)(resources.GetObject("pnlGroups.AutoScroll")));
			this.pnlGroups.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlGroups.AutoScrollMargin")));
			this.pnlGroups.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlGroups.AutoScrollMinSize")));
			this.pnlGroups.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlGroups.BackgroundImage")));
			this.pnlGroups.Controls.Add(this.lvGroups);
			this.pnlGroups.Controls.Add(this.tabsGroups);
			this.pnlGroups.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlGroups.Dock")));
			this.pnlGroups.Enabled = ((bool)(resources.GetObject("pnlGroups.Enabled")));
			this.pnlGroups.Font = ((System.Drawing.Font)(resources.GetObject("pnlGroups.Font")));
			this.pnlGroups.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlGroups.ImeMode")));
			this.pnlGroups.Location = ((System.Drawing.Point)(resources.GetObject("pnlGroups.Location")));
			this.pnlGroups.Name = "pnlGroups";
			this.pnlGroups.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlGroups.RightToLeft")));
			this.pnlGroups.Size = ((System.Drawing.Size)(resources.GetObject("pnlGroups.Size")));
			this.pnlGroups.TabIndex = ((int)(resources.GetObject("pnlGroups.TabIndex")));
			this.pnlGroups.Text = resources.GetString("pnlGroups.Text");
			this.pnlGroups.Visible = ((bool)(resources.GetObject("pnlGroups.Visible")));
			// 
			// lvGroups
			// 
			this.lvGroups.AccessibleDescription = resources.GetString("lvGroups.AccessibleDescription");
			this.lvGroups.AccessibleName = resources.GetString("lvGroups.AccessibleName");
			this.lvGroups.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvGroups.Alignment")));
			this.lvGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvGroups.Anchor")));
			this.lvGroups.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvGroups.BackgroundImage")));
			this.lvGroups.CheckBookEvenRowBackColor = System.Drawing.Color.Empty;
			this.lvGroups.CheckBookEvenRowForeColor = System.Drawing.Color.Empty;
			this.lvGroups.CheckBookLookEnabled = false;
			this.lvGroups.CheckBookOddRowBackColor = System.Drawing.Color.Empty;
			this.lvGroups.CheckBookOddRowForeColor = System.Drawing.Color.Empty;
			this.lvGroups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					   this.colGroupName,
																					   this.colDefault});
			this.lvGroups.DataLoading = false;
			this.lvGroups.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvGroups.Dock")));
			this.lvGroups.Enabled = ((bool)(resources.GetObject("lvGroups.Enabled")));
			this.lvGroups.Font = ((System.Drawing.Font)(resources.GetObject("lvGroups.Font")));
			this.lvGroups.FullRowSelect = true;
			this.lvGroups.HeaderColor = System.Drawing.Color.Empty;
			this.lvGroups.HeaderImageList = null;
			this.lvGroups.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvGroups.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvGroups.ImeMode")));
			this.lvGroups.LabelWrap = ((bool)(resources.GetObject("lvGroups.LabelWrap")));
			this.lvGroups.Location = ((System.Drawing.Point)(resources.GetObject("lvGroups.Location")));
			this.lvGroups.Name = "lvGroups";
			this.lvGroups.PaintSortedColumnBackground = false;
			this.lvGroups.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvGroups.RightToLeft")));
			this.lvGroups.Size = ((System.Drawing.Size)(resources.GetObject("lvGroups.Size")));
			this.lvGroups.SortingEnabled = false;
			this.lvGroups.SortOrder = System.Windows.Forms.SortOrder.None;
			this.lvGroups.TabIndex = ((int)(resources.GetObject("lvGroups.TabIndex")));
			this.lvGroups.Text = resources.GetString("lvGroups.Text");
			this.lvGroups.View = System.Windows.Forms.View.Details;
			this.lvGroups.Visible = ((bool)(resources.GetObject("lvGroups.Visible")));
			// 
			// colGroupName
			// 
			this.colGroupName.Text = resources.GetString("colGroupName.Text");
			this.colGroupName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colGroupName.TextAlign")));
			this.colGroupName.Width = ((int)(resources.GetObject("colGroupName.Width")));
			// 
			// colDefault
			// 
			this.colDefault.Text = resources.GetString("colDefault.Text");
			this.colDefault.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colDefault.TextAlign")));
			this.colDefault.Width = ((int)(resources.GetObject("colDefault.Width")));
			// 
			// tabsGroups
			// 
			this.tabsGroups.AccessibleDescription = resources.GetString("tabsGroups.AccessibleDescription");
			this.tabsGroups.AccessibleName = resources.GetString("tabsGroups.AccessibleName");
			this.tabsGroups.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabsGroups.Alignment")));
			this.tabsGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabsGroups.Anchor")));
			this.tabsGroups.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabsGroups.Appearance")));
			this.tabsGroups.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabsGroups.BackgroundImage")));
			this.tabsGroups.Controls.Add(this.tabGroups);
			this.tabsGroups.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabsGroups.Dock")));
			this.tabsGroups.Enabled = ((bool)(resources.GetObject("tabsGroups.Enabled")));
			this.tabsGroups.Font = ((System.Drawing.Font)(resources.GetObject("tabsGroups.Font")));
			this.tabsGroups.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabsGroups.ImeMode")));
			this.tabsGroups.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabsGroups.ItemSize")));
			this.tabsGroups.Location = ((System.Drawing.Point)(resources.GetObject("tabsGroups.Location")));
			this.tabsGroups.Name = "tabsGroups";
			this.tabsGroups.Padding = ((System.Drawing.Point)(resources.GetObject("tabsGroups.Padding")));
			this.tabsGroups.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabsGroups.RightToLeft")));
			this.tabsGroups.SelectedIndex = 0;
			this.tabsGroups.ShowToolTips = ((bool)(resources.GetObject("tabsGroups.ShowToolTips")));
			this.tabsGroups.Size = ((System.Drawing.Size)(resources.GetObject("tabsGroups.Size")));
			this.tabsGroups.TabIndex = ((int)(resources.GetObject("tabsGroups.TabIndex")));
			this.tabsGroups.Text = resources.GetString("tabsGroups.Text");
			this.tabsGroups.Visible = ((bool)(resources.GetObject("tabsGroups.Visible")));
			// 
			// tabGroups
			// 
			this.tabGroups.AccessibleDescription = resources.GetString("tabGroups.AccessibleDescription");
			this.tabGroups.AccessibleName = resources.GetString("tabGroups.AccessibleName");
			this.tabGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabGroups.Anchor")));
			this.tabGroups.AutoScroll = ((bool)(resources.GetObject("tabGroups.AutoScroll")));
			this.tabGroups.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabGroups.AutoScrollMargin")));
			this.tabGroups.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabGroups.AutoScrollMinSize")));
			this.tabGroups.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabGroups.BackgroundImage")));
			this.tabGroups.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabGroups.Dock")));
			this.tabGroups.Enabled = ((bool)(resources.GetObject("tabGroups.Enabled")));
			this.tabGroups.Font = ((System.Drawing.Font)(resources.GetObject("tabGroups.Font")));
			this.tabGroups.ImageIndex = ((int)(resources.GetObject("tabGroups.ImageIndex")));
			this.tabGroups.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabGroups.ImeMode")));
			this.tabGroups.Location = ((System.Drawing.Point)(resources.GetObject("tabGroups.Location")));
			this.tabGroups.Name = "tabGroups";
			this.tabGroups.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabGroups.RightToLeft")));
			this.tabGroups.Size = ((System.Drawing.Size)(resources.GetObject("tabGroups.Size")));
			this.tabGroups.TabIndex = ((int)(resources.GetObject("tabGroups.TabIndex")));
			this.tabGroups.Text = resources.GetString("tabGroups.Text");
			this.tabGroups.ToolTipText = resources.GetString("tabGroups.ToolTipText");
			this.tabGroups.Visible = ((bool)(resources.GetObject("tabGroups.Visible")));
			// 
			// splitter3
			// 
			this.splitter3.AccessibleDescription = resources.GetString("splitter3.AccessibleDescription");
			this.splitter3.AccessibleName = resources.GetString("splitter3.AccessibleName");
			this.splitter3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("splitter3.Anchor")));
			this.splitter3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitter3.BackgroundImage")));
			this.splitter3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("splitter3.Dock")));
			this.splitter3.Enabled = ((bool)(resources.GetObject("splitter3.Enabled")));
			this.splitter3.Font = ((System.Drawing.Font)(resources.GetObject("splitter3.Font")));
			this.splitter3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("splitter3.ImeMode")));
			this.splitter3.Location = ((System.Drawing.Point)(resources.GetObject("splitter3.Location")));
			this.splitter3.MinExtra = ((int)(resources.GetObject("splitter3.MinExtra")));
			this.splitter3.MinSize = ((int)(resources.GetObject("splitter3.MinSize")));
			this.splitter3.Name = "splitter3";
			this.splitter3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("splitter3.RightToLeft")));
			this.splitter3.Size = ((System.Drawing.Size)(resources.GetObject("splitter3.Size")));
			this.splitter3.TabIndex = ((int)(resources.GetObject("splitter3.TabIndex")));
			this.splitter3.TabStop = false;
			this.splitter3.Visible = ((bool)(resources.GetObject("splitter3.Visible")));
			// 
			// pnlRoles
			// 
			this.pnlRoles.AccessibleDescription = resources.GetString("pnlRoles.AccessibleDescription");
			this.pnlRoles.AccessibleName = resources.GetString("pnlRoles.AccessibleName");
			this.pnlRoles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlRoles.Anchor")));
			this.pnlRoles.AutoScroll = ((bool)(resources.GetObject("pnlRoles.AutoScroll")));
			this.pnlRoles.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlRoles.AutoScrollMargin")));
			this.pnlRoles.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlRoles.AutoScrollMinSize")));
			this.pnlRoles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlRoles.BackgroundImage")));
			this.pnlRoles.Controls.Add(this.lvRoles);
			this.pnlRoles.Controls.Add(this.tabsRoles);
			this.pnlRoles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlRoles.Dock")));
			this.pnlRoles.Enabled = ((bool)(resources.GetObject("pnlRoles.Enabled")));
			this.pnlRoles.Font = ((System.Drawing.Font)(resources.GetObject("pnlRoles.Font")));
			this.pnlRoles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlRoles.ImeMode")));
			this.pnlRoles.Location = ((System.Drawing.Point)(resources.GetObject("pnlRoles.Location")));
			this.pnlRoles.Name = "pnlRoles";
			this.pnlRoles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlRoles.RightToLeft")));
			this.pnlRoles.Size = ((System.Drawing.Size)(resources.GetObject("pnlRoles.Size")));
			this.pnlRoles.TabIndex = ((int)(resources.GetObject("pnlRoles.TabIndex")));
			this.pnlRoles.Text = resources.GetString("pnlRoles.Text");
			this.pnlRoles.Visible = ((bool)(resources.GetObject("pnlRoles.Visible")));
			// 
			// lvRoles
			// 
			this.lvRoles.AccessibleDescription = resources.GetString("lvRoles.AccessibleDescription");
			this.lvRoles.AccessibleName = resources.GetString("lvRoles.AccessibleName");
			this.lvRoles.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvRoles.Alignment")));
			this.lvRoles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvRoles.Anchor")));
			this.lvRoles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvRoles.BackgroundImage")));
			this.lvRoles.CheckBookEvenRowBackColor = System.Drawing.Color.Empty;
			this.lvRoles.CheckBookEvenRowForeColor = System.Drawing.Color.Empty;
			this.lvRoles.CheckBookLookEnabled = false;
			this.lvRoles.CheckBookOddRowBackColor = System.Drawing.Color.Empty;
			this.lvRoles.CheckBookOddRowForeColor = System.Drawing.Color.Empty;
			this.lvRoles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					  this.colName});
			this.lvRoles.DataLoading = false;
			this.lvRoles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvRoles.Dock")));
			this.lvRoles.Enabled = ((bool)(resources.GetObject("lvRoles.Enabled")));
			this.lvRoles.Font = ((System.Drawing.Font)(resources.GetObject("lvRoles.Font")));
			this.lvRoles.FullRowSelect = true;
			this.lvRoles.HeaderColor = System.Drawing.Color.Empty;
			this.lvRoles.HeaderImageList = null;
			this.lvRoles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvRoles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvRoles.ImeMode")));
			this.lvRoles.LabelWrap = ((bool)(resources.GetObject("lvRoles.LabelWrap")));
			this.lvRoles.Location = ((System.Drawing.Point)(resources.GetObject("lvRoles.Location")));
			this.lvRoles.MultiSelect = false;
			this.lvRoles.Name = "lvRoles";
			this.lvRoles.PaintSortedColumnBackground = false;
			this.lvRoles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvRoles.RightToLeft")));
			this.lvRoles.Size = ((System.Drawing.Size)(resources.GetObject("lvRoles.Size")));
			this.lvRoles.SortingEnabled = false;
			this.lvRoles.SortOrder = System.Windows.Forms.SortOrder.None;
			this.lvRoles.TabIndex = ((int)(resources.GetObject("lvRoles.TabIndex")));
			this.lvRoles.Text = resources.GetString("lvRoles.Text");
			this.lvRoles.View = System.Windows.Forms.View.Details;
			this.lvRoles.Visible = ((bool)(resources.GetObject("lvRoles.Visible")));
			// 
			// colName
			// 
			this.colName.Text = resources.GetString("colName.Text");
			this.colName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colName.TextAlign")));
			this.colName.Width = ((int)(resources.GetObject("colName.Width")));
			// 
			// tabsRoles
			// 
			this.tabsRoles.AccessibleDescription = resources.GetString("tabsRoles.AccessibleDescription");
			this.tabsRoles.AccessibleName = resources.GetString("tabsRoles.AccessibleName");
			this.tabsRoles.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabsRoles.Alignment")));
			this.tabsRoles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabsRoles.Anchor")));
			this.tabsRoles.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabsRoles.Appearance")));
			this.tabsRoles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabsRoles.BackgroundImage")));
			this.tabsRoles.Controls.Add(this.tabRoles);
			this.tabsRoles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabsRoles.Dock")));
			this.tabsRoles.Enabled = ((bool)(resources.GetObject("tabsRoles.Enabled")));
			this.tabsRoles.Font = ((System.Drawing.Font)(resources.GetObject("tabsRoles.Font")));
			this.tabsRoles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabsRoles.ImeMode")));
			this.tabsRoles.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabsRoles.ItemSize")));
			this.tabsRoles.Location = ((System.Drawing.Point)(resources.GetObject("tabsRoles.Location")));
			this.tabsRoles.Name = "tabsRoles";
			this.tabsRoles.Padding = ((System.Drawing.Point)(resources.GetObject("tabsRoles.Padding")));
			this.tabsRoles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabsRoles.RightToLeft")));
			this.tabsRoles.SelectedIndex = 0;
			this.tabsRoles.ShowToolTips = ((bool)(resources.GetObject("tabsRoles.ShowToolTips")));
			this.tabsRoles.Size = ((System.Drawing.Size)(resources.GetObject("tabsRoles.Size")));
			this.tabsRoles.TabIndex = ((int)(resources.GetObject("tabsRoles.TabIndex")));
			this.tabsRoles.Text = resources.GetString("tabsRoles.Text");
			this.tabsRoles.Visible = ((bool)(resources.GetObject("tabsRoles.Visible")));
			// 
			// tabRoles
			// 
			this.tabRoles.AccessibleDescription = resources.GetString("tabRoles.AccessibleDescription");
			this.tabRoles.AccessibleName = resources.GetString("tabRoles.AccessibleName");
			this.tabRoles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabRoles.Anchor")));
			this.tabRoles.AutoScroll = ((bool)(resources.GetObject("tabRoles.AutoScroll")));
			this.tabRoles.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabRoles.AutoScrollMargin")));
			this.tabRoles.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabRoles.AutoScrollMinSize")));
			this.tabRoles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabRoles.BackgroundImage")));
			this.tabRoles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabRoles.Dock")));
			this.tabRoles.Enabled = ((bool)(resources.GetObject("tabRoles.Enabled")));
			this.tabRoles.Font = ((System.Drawing.Font)(resources.GetObject("tabRoles.Font")));
			this.tabRoles.ImageIndex = ((int)(resources.GetObject("tabRoles.ImageIndex")));
			this.tabRoles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabRoles.ImeMode")));
			this.tabRoles.Location = ((System.Drawing.Point)(resources.GetObject("tabRoles.Location")));
			this.tabRoles.Name = "tabRoles";
			this.tabRoles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabRoles.RightToLeft")));
			this.tabRoles.Size = ((System.Drawing.Size)(resources.GetObject("tabRoles.Size")));
			this.tabRoles.TabIndex = ((int)(resources.GetObject("tabRoles.TabIndex")));
			this.tabRoles.Text = resources.GetString("tabRoles.Text");
			this.tabRoles.ToolTipText = resources.GetString("tabRoles.ToolTipText");
			this.tabRoles.Visible = ((bool)(resources.GetObject("tabRoles.Visible")));
			// 
			// frmSecurityEX
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.pnlLower);
			this.Controls.Add(this.cmbServers);
			this.Controls.Add(this.lblServer);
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
			this.Name = "frmSecurityEX";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmSecurityEX_Closing);
			this.Load += new System.EventHandler(this.frmSecurityEX_Load);
			this.pnlUpper.ResumeLayout(false);
			this.tabsUpper.ResumeLayout(false);
			this.pnlLower.ResumeLayout(false);
			this.tabsLower.ResumeLayout(false);
			this.pnlMain.ResumeLayout(false);
			this.pnlGroups.ResumeLayout(false);
			this.tabsGroups.ResumeLayout(false);
			this.pnlRoles.ResumeLayout(false);
			this.tabsRoles.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Private Properties
		/// <summary>
		/// Maps the selected upper tab page, by reference, to the kind of record lvUpper shows.
		/// </summary>
		private EditType EditTypeUpper
		{
			get
			{
				EditType iEditType = EditType.None;
				
				if (tabsUpper.SelectedTab.Equals(tabUpperUsers))
					iEditType = EditType.Users;
				else if (tabsUpper.SelectedTab.Equals(tabUpperGroups))
					iEditType = EditType.Groups;
				else if (tabsUpper.SelectedTab.Equals(tabUpperRoles))
					iEditType = EditType.Roles;

				return iEditType;
			}
		}

		/// <summary>
		/// Maps the selected lower tab page to an EditType. SetLowerTabs leaves only the Roles page
		/// when users are listed and only the Users page for groups or roles.
		/// </summary>
		private EditType EditTypeLower
		{
			get
			{
				EditType iEditType = EditType.None;
				
				if (tabsLower.SelectedTab.Equals(tabLowerUsers))
					iEditType = EditType.Users;
				else if (tabsLower.SelectedTab.Equals(tabLowerGroups))
					iEditType = EditType.Groups;
				else if (tabsLower.SelectedTab.Equals(tabLowerRoles))
					iEditType = EditType.Roles;

				return iEditType;
			}
		}

		/// <summary>
		/// Display text of the combo box, not the server object.
		/// </summary>
		private string ServerName
		{
			get{return cmbServers.Text;}
		}

		/// <summary>
		/// Selected server, or null when nothing is selected or the item is not a CWmServer; most
		/// SecurityData calls are scoped by it.
		/// </summary>
		private CWmServer Server
		{
			get{return cmbServers.SelectedItem as CWmServer;}
		}
		
		/// <summary>
		/// Role of the selected lvRoles row, falling back to the first row when none is selected;
		/// SetRolesList uses it for the tooltip.
		/// </summary>
		private CRole Role
		{
			get
			{
                if (lvRoles.SelectedItems.Count > 0)
                    return lvRoles.SelectedItems[0].Tag as CRole;
                return lvRoles.Items[0].Tag as CRole;
			}
		}

		/// <summary>
		/// Group of the selected lvGroups row, or of the first row when none is selected;
		/// SetGroupsList uses it for the tooltip.
		/// </summary>
		private CGroup Group
		{
			get
			{
                if (lvGroups.SelectedItems.Count > 0)
                    return lvGroups.SelectedItems[0].Tag as CGroup;
                return lvGroups.Items[0].Tag as CGroup;
			}
		}

		#endregion

		#region Control Events

		/// <summary>
		/// First fill of the form, done while it is hidden. SetServerList binds the combo box with
		/// refills turned off, so tabsUpper_SelectedIndexChanged is then called by hand to do the
		/// first upper and lower fill.
		/// </summary>
		private void frmSecurityEX_Load(object sender, EventArgs e)
		{
			try
			{
				this.Visible = false;
                // Makes ClearLVList a no-op during the first fill, while SetRolesList and
                // SetGroupsList are still building the rows.
                _IsLoading = true;
				SetServerList();
				tabsUpper_SelectedIndexChanged(this, new EventArgs());
				lvRoles.BringToFront();

				_IsLoading = false;
				this.Visible = true;
				// The role and group check lists stay disabled until a user row is selected;
				// lvUpper_SelectedIndexChanged turns them on unless the form is read-only.
				lvRoles.Enabled = false;
				lvGroups.Enabled = false;
				
			}
			catch (Exception ex)
			{
				// A failed load is only logged, and the form is shown anyway so it is not left
				// hidden.
				CDiagnostics.WriteLine("frmSecurityEX_Load", ex.Message, CDiagnostics.DiagnosticLevel.ERROR);
				_IsLoading = false;
				this.Visible = true;
			}

			// Runs on both the normal and the failed path.
			_dualLB.CenterNextResize();


		}
		#endregion

		/// <summary>
		/// Stores the current width of every upper header, using the same form, tab and caption
		/// keys as InitializeColumnHeaders. All eight are saved whichever tab is showing.
		/// </summary>
		private void frmSecurityEX_Closing(object sender, CancelEventArgs e)
		{
			CPreferences.SetColumnWidth(this.Name, this.tabUpperUsers.Name,
				this.colHeadUserName.Text, this.colHeadUserName.Width);

			CPreferences.SetColumnWidth(this.Name, this.tabUpperUsers.Name,
				this.colHeadUserFullName.Text, this.colHeadUserFullName.Width);

			CPreferences.SetColumnWidth(this.Name, this.tabUpperUsers.Name, 
				this.colHeadUserEmail.Text, this.colHeadUserEmail.Width);


			CPreferences.SetColumnWidth(this.Name, this.tabUpperGroups.Name,
				this.colHeadGroupName.Text, this.colHeadGroupName.Width);

			CPreferences.SetColumnWidth(this.Name, this.tabUpperGroups.Name,
				this.colHeadGroupSysDefined.Text, this.colHeadGroupSysDefined.Width);


			CPreferences.SetColumnWidth(this.Name, this.tabUpperRoles.Name,
				this.colHeadRolesName.Text, this.colHeadRolesName.Width);

			CPreferences.SetColumnWidth(this.Name, this.tabUpperRoles.Name,
				this.colHeadRolesSysDefined.Text, this.colHeadRolesSysDefined.Width);

			CPreferences.SetColumnWidth(this.Name, this.tabUpperRoles.Name,
				this.colHeadRolesDescription.Text, this.colHeadRolesDescription.Width);
		}

		#region Tab Events
		/// <summary>
		/// Switching the upper tab rebuilds everything, because FillUpperPanel also resets the
		/// lower tabs and lists.
		/// </summary>
		private void tabsUpper_SelectedIndexChanged(object sender, EventArgs e)
		{
			FillUpperPanel();
		}

		/// <summary>
		/// Only fires into FillLowerPanel while SetLowerTabs is not rebuilding the pages.
		/// </summary>
		private void tabsLower_SelectedIndexChanged(object sender, EventArgs e)
		{
			FillLowerPanel();
		}

		/// <summary>
		/// Handles Add, Delete and Properties. A wait cursor on the form means another operation is
		/// running, and the click is ignored.
		/// </summary>
		private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			if (this.Cursor == Cursors.WaitCursor)
				return;

			Form obj;

			if (e.Button.Equals(tbbAdd))
			{
				switch (EditTypeUpper)
				{
					// The add-user wizard gets the selected server. On any result other than
					// Cancel, each chosen directory user and internet user is added with the
					// wizard's default role and group. An error is shown for each failing user and
					// the loop goes on to the next one.
					case EditType.Users:
						//Add Users
						obj = new wizAddUser(_eServer, this.Server);
						DialogResult resUsers = obj.ShowDialog(this);

						if (resUsers != DialogResult.Cancel)
						{
							foreach (CUser u in ((wizAddUser)obj).SelectedWMUsers)
							{
								_eServer.SecurityData.AddUser(this.Server, u, ((wizAddUser)obj).DefaultRole, ((wizAddUser)obj).DefaultGroup);

                                if (_eServer.SecurityData.LastServerCallError != null)
                                    Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
							}

							foreach (CUser u in ((wizAddUser)obj).SelectedInetUsers)
							{
								_eServer.SecurityData.AddInetUser(this.Server, u, ((wizAddUser)obj).DefaultRole, ((wizAddUser)obj).DefaultGroup);

                                if (_eServer.SecurityData.LastServerCallError != null)
                                    Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
							}
						}

						break;
					// Creates the group described by the wizard when it is not cancelled.
					case EditType.Groups:
						//Add Groups
						obj = new wizAddGroup(_eServer);
						DialogResult resGroups = obj.ShowDialog(this);

						if (resGroups != DialogResult.Cancel)
						{
							_eServer.SecurityData.CreateGroup(((wizAddGroup)obj).NewGroup);

                            if (_eServer.SecurityData.LastServerCallError != null)
                                Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
						}

						break;
					// The role's privileges and contained roles are added only when CreateRole
					// reports success. A failed create shows the stored error if there is one.
					case EditType.Roles:
						//Add Roles
						obj = new wizAddRole(_eServer);
						DialogResult resRoles = obj.ShowDialog(this);

						if (resRoles != DialogResult.Cancel)
						{
							wizAddRole add = obj as wizAddRole;

							if (_eServer.SecurityData.CreateRole(add.NewRole))
							{
								//Add the role-privileges
								_eServer.SecurityData.AddRolePrivileges(add.NewRole, add.SelectedPrivileges);

                                if (_eServer.SecurityData.LastServerCallError != null)
                                    Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);

								if (add.SelectedRoles != null)
								{
									foreach (CRole r in add.SelectedRoles)
									{
										_eServer.SecurityData.AddRoleRole(add.NewRole, r);
										if (_eServer.SecurityData.LastServerCallError != null)
											Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
									}
								}
							}
							else if (_eServer.SecurityData.LastServerCallError != null)
							{
                                Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
							}
						}
						break;
				}

				// Reloads the upper list after any add, including a cancelled one.
				FillUpperPanel();
			}
			else if (e.Button.Equals(tbbDelete))
			{
				int ndx;

				// Delete needs at least one selected row.
				if (lvUpper.SelectedItems.Count == 0)
					return;

				switch (EditTypeUpper)
				{
					// Each selected user is deleted from the selected server. For groups and roles
					// only the first selected row is deleted.
					case EditType.Users:
						//Delete Users
						for(ndx = 0; ndx < lvUpper.SelectedItems.Count; ndx ++)
						{
							CUser u = lvUpper.SelectedItems[ndx].Tag as CUser;

							_eServer.SecurityData.DeleteUser(this.Server, u);
						}
						break;
					case EditType.Groups:
						//Delete Groups
						CGroup g = lvUpper.SelectedItems[0].Tag as CGroup;
						_eServer.SecurityData.DeleteGroup(g);
						break;
					case EditType.Roles:
						//Delete Roles
						CRole r = lvUpper.SelectedItems[0].Tag as CRole;
						_eServer.SecurityData.DeleteRole(r);
						break;
				}

                // The error is checked once, after the switch, not after each delete call.
                if (_eServer.SecurityData.LastServerCallError != null)
                    Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);

				FillUpperPanel();
			}
			else if (e.Button.Equals(tbbProperties))
			{
				// The grid's visibility follows the toggle state even when nothing is selected.
				// The early return below then skips filling it.
				_dualLB.CenterNextResize();
				
				propertyGrid1.Visible = tbbProperties.Pushed;

				if (lvUpper.SelectedItems.Count == 0)
					return;

				if (propertyGrid1.Visible)
				{
					switch (EditTypeUpper)
					{
						// An existing _usp is reused. It is normally the wrapper built for the
						// first selected user by lvUpper_SelectedIndexChanged; a new one is
						// fetched only when none exists.
						case EditType.Users:
                            if (_usp == null)
                            {
							    CUser u = lvUpper.SelectedItems[0].Tag as CUser;
							    _usp = new CUserSecurityPrefs(u, _eServer, this.Server);
							    _usp.UserPrivileges = new ArrayList(_eServer.SecurityData.GetUserPrivileges(this.Server, u).Values);								
							    _usp.UserGroups = _eServer.SecurityData.GetUserGroups(u, this.Server);
                            }

							propertyGrid1.SelectedObject = _usp;
							break;
						// Groups are edited in the grid directly as CGroup objects, while roles
						// are wrapped in a CRoleSecurityPrefs carrying the role's privileges.
						case EditType.Groups:
							CGroup g = lvUpper.SelectedItems[0].Tag as CGroup;
							propertyGrid1.SelectedObject = g;
							break;
						case EditType.Roles:
							CRole r = lvUpper.SelectedItems[0].Tag as CRole;
							CRoleSecurityPrefs _asp = new CRoleSecurityPrefs(r);
							_asp.Privileges = _eServer.SecurityData.GetRolePrivileges(r);
							propertyGrid1.SelectedObject = _asp;
							break;
					}
				}
				else
				{
					propertyGrid1.SelectedObject = null;
				}
			}
		}
		#endregion

		#region ListView Events
		/// <summary>
		/// Reacts to a new upper selection. The lvUpper wait cursor is the busy flag, so selection
		/// changes raised while FillUpperPanel or this method is working are ignored. After
		/// updating the grid, it calls FillLowerPanel to rebuild the lower lists for the new
		/// selection. Other handlers call it directly to refresh after an edit.
		/// </summary>
		private void lvUpper_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lvUpper.Cursor == Cursors.WaitCursor)
				return;

			this.Cursor = Cursors.WaitCursor;
			lvUpper.Cursor = Cursors.WaitCursor;

			if (lvUpper.SelectedItems.Count > 0)
			{
				switch (EditTypeUpper)
				{
					// With more than one user selected, ValidSelection deselects the logged-in
					// user. The property wrapper is still built for the first selected row only.
					case EditType.Users:
						CUser u = lvUpper.SelectedItems[0].Tag as CUser;
						if (lvUpper.SelectedItems.Count > 1)
							ValidSelection();

						lvRoles.Enabled = !_isReadOnly;
						lvGroups.Enabled = !_isReadOnly;
						_usp = new CUserSecurityPrefs(u, _eServer, this.Server);
						_usp.UserPrivileges = new ArrayList(_eServer.SecurityData.GetUserPrivileges(this.Server, u).Values);
						_usp.UserGroups = _eServer.SecurityData.GetUserGroups(u, this.Server);
						if (propertyGrid1.Visible)
						{
							propertyGrid1.SelectedObject = _usp;
						}
						else
						{
							propertyGrid1.SelectedObject = null;
						}
						// Remembered so ShowUpperUsers can select this user again after a reload.
						_SelectedUser = u.Name;
						break;
					case EditType.Groups:
						CGroup g = lvUpper.SelectedItems[0].Tag as CGroup;

						if (propertyGrid1.Visible)
						{
							propertyGrid1.SelectedObject = g;
						}
						else
						{
							propertyGrid1.SelectedObject = null;
						}
						break;
					case EditType.Roles:
						CRole r = lvUpper.SelectedItems[0].Tag as CRole;
						if (propertyGrid1.Visible)
						{
							CRoleSecurityPrefs _rsp = new CRoleSecurityPrefs(r);
							_rsp.Privileges = _eServer.SecurityData.GetRolePrivileges(r);
							propertyGrid1.SelectedObject = _rsp;
						}
						else
						{
							propertyGrid1.SelectedObject =  null;
						}
						break;
				}
			}
			else 
			{
				propertyGrid1.SelectedObject = null;
			}

			// Delete is re-enabled on every selection change unless the form is read-only.
			tbbDelete.Enabled = !_isReadOnly;
			FillLowerPanel();

			this.Cursor = Cursors.Default;
			lvUpper.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Deselects any selected user who is the logged-in user and reports it in a message box.
		/// ResetUserRolesCounter then takes that user's roles out of the role counters. Returns
		/// false if any such user was found.
		/// </summary>
		private bool ValidSelection()
		{
			bool bRes = true;

			for (int i = 0; i < lvUpper.SelectedItems.Count; i++)
			{
				CUser u = lvUpper.SelectedItems[i].Tag as CUser;

				if (_eServer.SecurityData.IsCurrentUser(u))
				{
					MessageBox.Show("User: [" + u.Name + "] is the logged-in user."
						+ "\nYou cannot use this for multi-user editing.",
						"Security Editor", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					lvUpper.SelectedItems[i].Selected = false;
					ResetUserRolesCounter(u);
					bRes = false;
				}
			}

			return bRes;
		}
		#endregion

		#region UI Events
		/// <summary>
		/// A new server changes the tooltip and reloads every list for that server. The lvUpper
		/// wait cursor set here blocks selection events until FillUpperPanel restores the default
		/// cursor.
		/// </summary>
		private void cmbServers_SelectedIndexChanged(object sender, EventArgs e)
		{
			_tipServers.SetToolTip(cmbServers, Server.FormattedDisplay);
			lvUpper.Cursor = Cursors.WaitCursor;

			// FillUpperPanel is always run here, and it fills the lower panel as well.
			this.Cursor = Cursors.Default;

			//Always refresh the upper panel; then the lower panel will follow
			FillUpperPanel();
		}

		/// <summary>
		/// Items moved back to the source side are memberships to remove. The log line reads
		/// MovedItems[0], so at least one moved item is expected.
		/// </summary>
		private void _dualLB_MovedLeft(object sender, DualListBoxMoveEventArgs e)
		{
			CDiagnostics.WriteLine("Moved Left", e.MovedItems[0].ToString(), CDiagnostics.DiagnosticLevel.VERBOSE);
			switch (EditTypeUpper)
			{
				// The user on the upper list is the first selected row. Each moved group or role
				// is removed from that user on the selected server. On the first error, the error
				// is shown, the panels are refreshed and the loop stops.
				case EditType.Users:
					//We change the user against specified logical server instances
					CUser u = lvUpper.SelectedItems[0].Tag as CUser;

					switch (EditTypeLower)
					{
						case EditType.Users:
							break;
						case EditType.Groups:
							foreach (CGroup g in e.MovedItems)
							{
								_eServer.SecurityData.RemoveUserGroup(this.Server, u, g);

                                if (_eServer.SecurityData.LastServerCallError != null)
                                {
                                    Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
                                    lvUpper_SelectedIndexChanged(this, new EventArgs());
                                    break;
                                }
							}

							// Refreshes after the loop whether or not it stopped early.
							lvUpper_SelectedIndexChanged(this, new EventArgs());
							break;
						case EditType.Roles:
							foreach (CRole r in e.MovedItems)
							{
								_eServer.SecurityData.RemoveUserRole(this.Server, u, r);

                                if (_eServer.SecurityData.LastServerCallError != null)
                                {
                                    Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
                                    lvUpper_SelectedIndexChanged(this, new EventArgs());
                                    break;
                                }
							}

							lvUpper_SelectedIndexChanged(this, new EventArgs());
							break;
					}
					break;
				// Each moved user leaves the selected group. An error stops the loop after a
				// refresh; a run without errors does not refresh here.
				case EditType.Groups:
					{
						CGroup g = lvUpper.SelectedItems[0].Tag as CGroup;
						switch (EditTypeLower)
						{
							case EditType.Users:
								foreach (CUser w in e.MovedItems)
								{
									_eServer.SecurityData.RemoveUserGroup(this.Server, w, g);

                                    if (_eServer.SecurityData.LastServerCallError != null)
                                    {
                                        Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
                                        lvUpper_SelectedIndexChanged(this, new EventArgs());
                                        break;
                                    }
								}
								break;
							case EditType.Groups:
								break;
							case EditType.Roles:
								break;
							default:
								break;
						}

					}
					break;
				// Same as the group case, but each moved user loses the selected role.
				case EditType.Roles:
					{
						CRole r = lvUpper.SelectedItems[0].Tag as CRole;
						switch (EditTypeLower)
						{
							case EditType.Users:
								foreach (CUser w in e.MovedItems)
								{
                                    _eServer.SecurityData.RemoveUserRole(this.Server, w, r);

                                    if (_eServer.SecurityData.LastServerCallError != null)
                                    {
                                        Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
                                        lvUpper_SelectedIndexChanged(this, new EventArgs());
                                        break;
                                    }
								}
								break;
							case EditType.Groups:
								break;
							case EditType.Roles:
								break;
							default:
								break;
						}
					}
					break;
			}
		}

		/// <summary>
		/// Items moved to the destination side are memberships to add. It has the same structure as
		/// _dualLB_MovedLeft but with AddUserGroup and AddUserRole calls.
		/// </summary>
		private void _dualLB_MovedRight(object sender, DualListBoxMoveEventArgs e)
		{
			CDiagnostics.WriteLine("Moved Right", e.MovedItems[0].ToString(), CDiagnostics.DiagnosticLevel.VERBOSE);
			switch (EditTypeUpper)
			{
				// For a selected user, every moved group or role is added on the selected server.
				// The panels are refreshed after the loop and, on an error, before it stops.
				case EditType.Users:
					{
						CUser u = lvUpper.SelectedItems[0].Tag as CUser;

						switch (EditTypeLower)
						{
							case EditType.Users:
								break;
							case EditType.Groups:
								{
									foreach (CGroup g in e.MovedItems)
									{
										_eServer.SecurityData.AddUserGroup(this.Server, u, g);

                                        if (_eServer.SecurityData.LastServerCallError != null)
                                        {
                                            Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
                                            lvUpper_SelectedIndexChanged(this, new EventArgs());
                                            break;
                                        }
									}

				                    lvUpper_SelectedIndexChanged(this, new EventArgs());
									break;
								}
							case EditType.Roles:
								{
									foreach (CRole r in e.MovedItems)
									{
										_eServer.SecurityData.AddUserRole(this.Server, u, r);

                                        if (_eServer.SecurityData.LastServerCallError != null)
                                        {
                                            Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
                                            lvUpper_SelectedIndexChanged(this, new EventArgs());
                                            break;
                                        }
									}

				                    lvUpper_SelectedIndexChanged(this, new EventArgs());
									break;
								}
						}
					}
					break;
				// Adds each moved user to the selected group; only an error triggers a refresh
				// here.
				case EditType.Groups:
					{
						CGroup g = lvUpper.SelectedItems[0].Tag as CGroup;
						switch (EditTypeLower)
						{
							case EditType.Users:
								{
									foreach (CUser w in e.MovedItems)
									{
										_eServer.SecurityData.AddUserGroup(this.Server, w, g);

                                        if (_eServer.SecurityData.LastServerCallError != null)
                                        {
                                            Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
                                            lvUpper_SelectedIndexChanged(this, new EventArgs());
                                            break;
                                        }
									}
								}
								break;
							case EditType.Groups:
								break;
							case EditType.Roles:
								break;
							default:
								break;
						}
					}
					break;
				// Gives each moved user the selected role; only an error triggers a refresh here.
				case EditType.Roles:
					{
						CRole r = lvUpper.SelectedItems[0].Tag as CRole;
						switch (EditTypeLower)
						{
							case EditType.Users:
								{
									foreach (CUser w in e.MovedItems)
									{
										_eServer.SecurityData.AddUserRole(this.Server, w, r);

                                        if (_eServer.SecurityData.LastServerCallError != null)
                                        {
                                            Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
                                            lvUpper_SelectedIndexChanged(this, new EventArgs());
                                            break;
                                        }
									}
								}
								break;
							case EditType.Groups:
								break;
							case EditType.Roles:
								break;
							default:
								break;
						}
					}
					break;
			}
		}

		#endregion

		/// <summary>
		/// Binds the combo box to the servers of the datasources that are not deleted. Upper
		/// refills stay disabled during binding, so the events raised by setting DataSource do
		/// nothing. Errors go to the status bar, and the tooltip is set only when a server ended up
		/// selected.
		/// </summary>
		private void SetServerList()
		{
			_enableUpperPanelChange = false;
			ArrayList dsL = GetNonDeletedDatasouces();
			cmbServers.DisplayMember = "FormattedDisplay";
			cmbServers.Sorted = true;
			cmbServers.DataSource = _eServer.SecurityData.GetDSServers(dsL);

			if (_eServer.SecurityData.LastServerCallError != null)
			{
				string msg = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
				RaiseStatusMessage(new CStatusMessageArgs(msg, CStatusMessageArgs.AlertLevels.ERROR));
			}

			if (Server != null)
				_tipServers.SetToolTip(cmbServers, Server.FormattedDisplay);
			_enableUpperPanelChange = true;
		}

		/// <summary>
		/// Brings lvRoles in line with the server's current role table. Rows whose role is no
		/// longer in the table are removed; existing rows are repainted and missing roles get new
		/// rows. A fetch error is reported but the sync still runs.
		/// </summary>
		private void SetRolesList()
		{
			ClearLVList(lvRoles);

			Hashtable rl = new Hashtable();

			rl = _eServer.SecurityData.GetRolesHT();

			if (_eServer.SecurityData.LastServerCallError != null)
			{
				string msg = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
				RaiseStatusMessage(new CStatusMessageArgs(msg, CStatusMessageArgs.AlertLevels.ERROR));
			}

			//Determine if any rows are to be removed
			for (int i = lvRoles.Items.Count - 1; i >= 0; i--)
			{
				// Rows are visited from last to first, so removing one does not shift rows not yet
				// checked. Membership is tested with Hashtable.ContainsValue, which compares with
				// Equals.
				ListViewItem lvi = lvRoles.Items[i];
				CRole r = lvi.Tag as CRole;
				if (!rl.ContainsValue(r))
				{
					RemoveLVI(lvRoles, lvi);
				}
			}

			lock(rl.SyncRoot)
			{
				foreach (CRole r in rl.Values)
				{
					// Each role either updates its existing row or gets a new one. Embedded
					// controls are repositioned after every role.
					if (!UpdateRoleLV(r))
					{
						AddRole(r);
					}

					lvRoles.UpdateEmbeddedControls();
				}	
			}

			if (rl != null)
				_tipServers.SetToolTip(lvRoles, Role.DisplayName);
		}

		/// <summary>
		/// Finds the row whose role Equals the given one and repaints it. The count of selected
		/// rows in lvRoles is passed as the total, and false is returned when no row matches.
		/// </summary>
		private bool UpdateRoleLV(CRole role)
		{
            foreach (ListViewItem lvi in lvRoles.Items)
			{
				CRole o = lvi.Tag as CRole;
				if (o.Equals(role))
				{
					UpdateRoleLVI(lvi, role, lvRoles.SelectedItems.Count);
					return true;
				}
			}
			
			return false;
		}

		/// <summary>
		/// Adds a row for a role. Its counter is zeroed through ResetRolesCounter before the first
		/// paint. A null role adds nothing.
		/// </summary>
		private void AddRole(CRole role)
		{
			if (role == null) return;

			ListViewItem lvi = null;

            lvi = GetNewRoleRow();

            lvi.Tag = role;

            ResetRolesCounter(role);

            // DatasourceData.BlockMode is true only for the duration of the first paint.
            _eServer.DatasourceData.BlockMode = true;
			UpdateRoleLVI(lvi, role, lvUpper.SelectedItems.Count);
            _eServer.DatasourceData.BlockMode = false;
		}

		/// <summary>
		/// Creates an empty lvRoles row with one subitem per column, since Items.Add supplies the
		/// first. A check box is embedded in the name cell, with a Tag pointing back to the row so
		/// OnRoleClicked can find the role. Errors while embedding are swallowed, and the row is
		/// returned either way.
		/// </summary>
		private ListViewItem GetNewRoleRow()
		{
			ListViewItem.ListViewSubItem lvsi = null;
			CheckBox chkBox = null;

			ListViewItem lvi = lvRoles.Items.Add("");
			for (int i = 1; i < lvRoles.Columns.Count; i++)
			{
				lvi.SubItems.Add("");
			}

			try
			{
				lvsi = lvi.SubItems[lvRoles.Columns.IndexOf(colName)];
				chkBox = new CheckBox();
				chkBox.CheckAlign = ContentAlignment.MiddleLeft;
				chkBox.Font = new Font("Microsoft Sans Serif", (float)8);
				chkBox.Click += new EventHandler(OnRoleClicked);
				chkBox.Tag = lvi;
				lvRoles.AddEmbeddedControl(lvsi, chkBox);
			}
			catch 
			{
			}

			return lvi;
		}



		/// <summary>
		/// Applies a click on a role check box to every selected user. The box's new state decides
		/// whether the role is added or removed; Indeterminate does neither. With several users and
		/// no earlier to-all answer, a popup asks first. A single selected user proceeds without
		/// asking, and otherwise Yes or YesToAll is required. Example: with three users and a
		/// YesToAll answer, all three get the role and later clicks run without prompting.
		/// </summary>
		private void OnRoleClicked(object sender, EventArgs e)
		{
			if (lvUpper.SelectedItems.Count == 0)
				return;

			// Either wait cursor means an operation is already running.
			if (this.lvRoles.Cursor == Cursors.WaitCursor || Cursor == Cursors.WaitCursor)
				return;

			this.lvRoles.Cursor = Cursors.WaitCursor;
			Cursor = Cursors.WaitCursor;

			frmPopUpMessage pum = new frmPopUpMessage(true);

			CheckBox chkBox = sender as CheckBox;
			ListViewItem lvi = chkBox.Tag as ListViewItem;

            CRole role = lvi.Tag as CRole;

            if (chkBox.CheckState == CheckState.Checked)
			{
				if ((lvUpper.SelectedItems.Count > 1) && !_msgYesNoToAll)
				{
					string s = "Role: [" + role.DisplayName + "]\n\n";

					s += GetSelectedUsers();

					s += "\n";
					s += "\nThe selected role will be added to the selected user(s).";
					s += "\nWould you like to continue? \n";

					pum.ShowMessage("User Security Editor", s);
					pum.ShowDialog();

					_msgResponse = pum.MessageResponse;
					_msgYesNoToAll = (pum.MessageResponse == Constants.MessageResponse.YesToAll) ||
						(pum.MessageResponse == Constants.MessageResponse.NoToAll);
				}

				if ((lvUpper.SelectedItems.Count == 1) ||
					(_msgResponse == Constants.MessageResponse.YesToAll) ||
					(_msgResponse == Constants.MessageResponse.Yes))
				{
					// An add error is shown with the user and role named, the panels are
					// refreshed, and the loop stops.
					for (int x = 0; x < lvUpper.SelectedItems.Count; x++)
					{
						CUser u = lvUpper.SelectedItems[x].Tag as CUser;

						_eServer.SecurityData.AddUserRole(this.Server, u, role);

                        if (_eServer.SecurityData.LastServerCallError != null)
                        {
                            Constants.ShowExceptionError(this.Text + " - User: " + u.Name + " - Role: " + role.DisplayName, _eServer.SecurityData.LastServerCallError);
                            lvUpper_SelectedIndexChanged(this, new EventArgs());
                            break;
                        }
					}

					// Adds the full selection count to the row's counter, so the box would show
					// Checked. The refresh at the end rebuilds the counters from the server
					// anyway.
					SelectRoleFromLV(role, lvUpper.SelectedItems.Count);
				}
			}
			else if (chkBox.CheckState == CheckState.Unchecked)
			{
				if ((lvUpper.SelectedItems.Count > 1) && !_msgYesNoToAll)
				{
					string s = "Role: [" + role.DisplayName + "]\n\n";

					s += GetSelectedUsers();

					s += "\n";
					s += "The selected role will be removed from the selected user(s).";
					s += "\nWould you like to continue? \n";

					pum.ShowMessage("User Security Editor", s);
					pum.ShowDialog();

					_msgResponse = pum.MessageResponse;
					_msgYesNoToAll = (pum.MessageResponse == Constants.MessageResponse.YesToAll) ||
						(pum.MessageResponse == Constants.MessageResponse.NoToAll);
				}

				if ((lvUpper.SelectedItems.Count == 1) ||
					(_msgResponse == Constants.MessageResponse.YesToAll) ||
					(_msgResponse == Constants.MessageResponse.Yes))
				{
					// Remove errors for which Constants.MessageIsNotAssignedObject returns true
					// are skipped silently and the loop continues; any other error is shown and
					// stops it.
					for (int x = 0; x < lvUpper.SelectedItems.Count; x++)
					{
						CUser u = lvUpper.SelectedItems[x].Tag as CUser;

						_eServer.SecurityData.RemoveUserRole(this.Server, u, role);

                        if (_eServer.SecurityData.LastServerCallError != null)
                        {
                            string ss = Constants.GetMessageErrorKey(_eServer.SecurityData.LastServerCallError.Message.ToString().Trim());
                            if (!Constants.MessageIsNotAssignedObject(ss))
                            {
                                Constants.ShowExceptionError(this.Text + " - User: " + u.Name + " - Role: " + role.DisplayName, _eServer.SecurityData.LastServerCallError);
                                lvUpper_SelectedIndexChanged(this, new EventArgs());
                                break;
                            }
                        }
					}

					UnSelectRoleFromLV(role, lvUpper.SelectedItems.Count);
				}
			}
			

			// Always refreshes, so the check boxes reflect the server even after a declined
			// prompt.
			lvUpper_SelectedIndexChanged(this, new EventArgs());

			lvRoles.Cursor = Cursors.Default;
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Builds the user part of the prompts: "Users:" followed by one selected user name per
		/// line.
		/// </summary>
		private string GetSelectedUsers()
		{
			string sUsers = "Users:\n";
            for (int i = 0; i < lvUpper.SelectedItems.Count; i++)
			{
				CUser u = lvUpper.SelectedItems[i].Tag as CUser;
				sUsers += u.Name + "\n";
			}

			return sUsers;
		}

		/// <summary>
		/// Writes the role name into the cell and onto its check box, then sets the state from
		/// SelectedItemCount against totalItems. Zero gives Unchecked, equal gives Checked,
		/// anything else gives Indeterminate. Example: three users selected and two hold the role,
		/// so the box shows Indeterminate.
		/// </summary>
		private void UpdateRoleLVI(ListViewItem lvi, CRole role, int totalItems)
		{
			ListViewItem.ListViewSubItem lvsi = null;
			CheckBox chk = null;

			lvsi = lvi.SubItems[lvRoles.Columns.IndexOf(colName)];
			SetLVSIValue(lvsi, role.DisplayName);
			chk = lvRoles.GetEmbeddedControl(lvsi).Control as CheckBox;
			chk.Text = lvsi.Text;
			chk.Tag = lvi;

			//Set the CheckState
			if (role.SelectedItemCount == 0)
			{
				chk.CheckState = CheckState.Unchecked;
			}
			else if (role.SelectedItemCount == totalItems)
			{
				chk.CheckState = CheckState.Checked;
			}
			else
			{
				chk.CheckState = CheckState.Indeterminate;
			}
		}

		/// <summary>
		/// A null value is written as an empty string, and the cell is only assigned when its text
		/// actually differs.
		/// </summary>
		private void SetLVSIValue(ListViewItem.ListViewSubItem lvsi, string newValue)
		{
			//Check to see if value changed...if it does updated
			string nv = (newValue == null) ? "" : newValue;
			if (!lvsi.Text.Equals(nv))
			{
				lvsi.Text = nv;
			}
		}

		/// <summary>
		/// Collects datasources that are not deleted. Local enterprise-server ones are inserted at
		/// the front and others configured on the enterprise server are appended, so the local
		/// entries lead the list. Two local entries A then B end up as B, A.
		/// </summary>
		private System.Collections.ArrayList GetNonDeletedDatasouces()
		{
			ArrayList output = new ArrayList();

			CDatasources ds = _eServer.DatasourceData.GetDatasources();
			foreach (CDatasource d in ds.Values)
			{
				if (!d.WmDSV.deleted && d.WmDSV.enterpriseServer 
					&& d.WmDSV.local)
				{
					output.Insert(0, d);
				}
				else if (!d.WmDSV.deleted && d.WmDSV.configuredOnEnterpriseServer)
				{
					output.Add(d);
				}
			}

			return output;
		}

		/// <summary>
		/// Same ordering as GetNonDeletedDatasouces, but deleted datasources are not filtered out.
		/// </summary>
		private System.Collections.ArrayList GetDatasouces()
		{
			ArrayList output = new ArrayList();

			CDatasources ds = _eServer.DatasourceData.GetDatasources();
			foreach (CDatasource d in ds.Values)
			{
				if (d.WmDSV.enterpriseServer && d.WmDSV.local)
				{
					output.Insert(0, d);
				}
				else if (d.WmDSV.configuredOnEnterpriseServer)
				{
					output.Add(d);
				}
			}

			return output;
		}

		/// <summary>
		/// Reloads lvUpper with the selected server's users under the three user headers. The full
		/// name is written as "Last, First", and each row's Tag holds its CUser. The dual list box
		/// is cleared.
		/// </summary>
		private void ShowUpperUsers()
		{
			//Get users
			ArrayList users = _eServer.SecurityData.GetUsers(this.Server);

			//Show users
			lvUpper.BeginUpdate();
			lvUpper.Items.Clear();
			lvUpper.Columns.Clear();
			lvUpper.Columns.AddRange(new ColumnHeader[] {
														this.colHeadUserName,
														this.colHeadUserFullName, 
														this.colHeadUserEmail});
			foreach (CUser u in users)
			{
				ListViewItem lvi = lvUpper.Items.Add(u.Name);
				lvi.SubItems.Add(String.Format("{0}, {1}", u.LastName, u.FirstName));
				lvi.SubItems.Add(u.Email);
				lvi.Tag = u;
			}
			lvUpper.EndUpdate();

			_dualLB.Clear();

			// Errors are reported only when a server is selected; a successful load clears the
			// status message.
			if (_eServer.SecurityData.LastServerCallError != null && this.Server != null)
			{
				string msg = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
				RaiseStatusMessage(new CStatusMessageArgs(msg, CStatusMessageArgs.AlertLevels.ERROR));
			}
			else if (this.Server != null)
			{
				RaiseStatusMessage(new CStatusMessageArgs("", CStatusMessageArgs.AlertLevels.INFORMATIONAL));
			}

            // Selects the remembered user again. The wait cursor set by FillUpperPanel blocks the
            // selection event, and FillUpperPanel fills the lower lists for this user afterwards.
            SelectLVItem(lvUpper, _SelectedUser);

		}

        /// <summary>
        /// Selects and scrolls to the first row whose text equals the search string exactly; rows
        /// that do not match are left as they are.
        /// </summary>
        private void SelectLVItem(ListView lvw, string strSearch)
        {
            foreach (ListViewItem lvi in lvw.Items)
            {
                if (lvi.Text == strSearch)
                {
                    lvi.Selected = true;
                    lvi.EnsureVisible();
                    break;
                }
            }
        }

		/// <summary>
		/// Reloads lvUpper with all groups under the two group headers. The second column shows the
		/// system or user label, and each row's Tag holds its CGroup.
		/// </summary>
		private void ShowUpperGroups()
		{
			//Get groups
			ArrayList groups = _eServer.SecurityData.GetGroups();

			//Show groups
			lvUpper.BeginUpdate();
			lvUpper.Items.Clear();
			lvUpper.Columns.Clear();
			lvUpper.Columns.AddRange(new ColumnHeader[] {
															this.colHeadGroupName,
															this.colHeadGroupSysDefined});
			foreach (CGroup g in groups)
			{
				ListViewItem lvi = lvUpper.Items.Add(g.Name);
				lvi.SubItems.Add(g.IsSystemDefined ? 
					Constants.LBL_SYSTEM : Constants.LBL_USER);
				lvi.Tag = g;
			}
			lvUpper.EndUpdate();

			_dualLB.Clear();

			if (_eServer.SecurityData.LastServerCallError != null)
			{
				string msg = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
				RaiseStatusMessage(new CStatusMessageArgs(msg, CStatusMessageArgs.AlertLevels.ERROR));
			}
			else
			{
				RaiseStatusMessage(new CStatusMessageArgs("", CStatusMessageArgs.AlertLevels.INFORMATIONAL));
			}
		}

		/// <summary>
		/// Reloads lvUpper with all roles: name, system or user label and description, with each
		/// row's Tag holding its CRole.
		/// </summary>
		private void ShowUpperRoles()
		{
			//Get roles
			ArrayList roles = _eServer.SecurityData.GetRoles();

			//Show roles
			lvUpper.BeginUpdate();
			lvUpper.Items.Clear();
			lvUpper.Columns.Clear();
			lvUpper.Columns.AddRange(new ColumnHeader[] {
															this.colHeadRolesName,
															this.colHeadRolesSysDefined,
															this.colHeadRolesDescription});
			foreach (CRole r in roles)
			{
				ListViewItem lvi = lvUpper.Items.Add(r.DisplayName);
				lvi.SubItems.Add(r.IsSystemDefined ? 
					Constants.LBL_SYSTEM : Constants.LBL_USER);
				lvi.SubItems.Add(r.Description);
				lvi.Tag = r;
			}
			lvUpper.EndUpdate();

			_dualLB.Clear();

			if (_eServer.SecurityData.LastServerCallError != null)
			{
				string msg = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
				RaiseStatusMessage(new CStatusMessageArgs(msg, CStatusMessageArgs.AlertLevels.ERROR));
			}
			else
			{
				RaiseStatusMessage(new CStatusMessageArgs("", CStatusMessageArgs.AlertLevels.INFORMATIONAL));
			}
		}

		/// <summary>
		/// Fills the dual list box for the first selected group or role. Members go to the
		/// destination side; non-members are computed from that member list and go to the source
		/// side. For any other upper type it does nothing.
		/// </summary>
		private void ShowLowerUsers()
		{	
			ArrayList members = null;
			ArrayList nonmembers= null;
			bool bShow = false;

			//Determine the original source
			if (lvUpper.SelectedItems.Count == 0)
				return;

			// Only the first selected row is used, even when several are selected.
			object o = lvUpper.SelectedItems[0].Tag;
			switch (EditTypeUpper)
			{
				case EditType.Groups:
					{
						bShow = true;
						CGroup g = o as CGroup;
						members = _eServer.SecurityData.GetGroupUsers(g, this.Server);

						if (_eServer.SecurityData.LastServerCallError != null)
						{
							string msg = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
							RaiseStatusMessage(new CStatusMessageArgs(msg, CStatusMessageArgs.AlertLevels.ERROR));
						}
						else
						{
							RaiseStatusMessage(new CStatusMessageArgs("", CStatusMessageArgs.AlertLevels.INFORMATIONAL));
						}

						nonmembers = _eServer.SecurityData.GetAvailableGroupUsers(members, this.Server);
					}
					break;
				case EditType.Roles:
					{
						bShow = true;
						CRole r = o as CRole;
						members = _eServer.SecurityData.GetRoleUsers(r, this.Server);

						if (_eServer.SecurityData.LastServerCallError != null)
						{
							string msg = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
							RaiseStatusMessage(new CStatusMessageArgs(msg, CStatusMessageArgs.AlertLevels.ERROR));
						}
						else
						{
							RaiseStatusMessage(new CStatusMessageArgs("", CStatusMessageArgs.AlertLevels.INFORMATIONAL));
						}

						nonmembers = _eServer.SecurityData.GetAvailableRoleUsers(members, this.Server);
					}
					break;
			}


			//Show Data
			if (bShow)
			{
				// The FormattedDisplay and Email members of each user are used for text and
				// tooltip.
				_dualLB.DisplayMember = "FormattedDisplay";
				_dualLB.SetSourceList(nonmembers);
				_dualLB.SetDestinationList(members);
				_dualLB.ToolTipMember = "Email";
			}
		}

		/// <summary>
		/// Rebuilds the group check list for every selected user. All counters and default marks
		/// are zeroed first. Then each user's groups are fetched, the one named as their default on
		/// this server is marked, and each group is counted once for that user. A final pass
		/// repaints all rows against the selection size. Example: two users both in A and one in B
		/// give A Checked and B Indeterminate.
		/// </summary>
		private void ShowLowerGroups()
		{
			if (lvUpper.SelectedItems.Count == 0)
				return;
			
			this.Cursor = Cursors.WaitCursor;
			lvUpper.Cursor = Cursors.WaitCursor;

			ResetGroupsCounter();

			try
			{
				for (int i = 0; i < lvUpper.SelectedItems.Count; i ++)
				{
					CUser u = lvUpper.SelectedItems[i].Tag as CUser;
					ArrayList r = _eServer.SecurityData.GetUserGroups(u, this.Server);

					if (_eServer.SecurityData.LastServerCallError != null)
					{
						string msg = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
						RaiseStatusMessage(new CStatusMessageArgs(msg, CStatusMessageArgs.AlertLevels.ERROR));
					}
					else
					{
						// This local _usp holds WmUserData and hides the field of the same name.
						// Its defaultGroup flags the matching CGroup, and SelectGroupFromLV then
						// also counts that group as a default.
						WebServices.WmLdapApi.WmUserData _usp = _eServer.SecurityData.GetUserDataByServer(u, this.Server.WMS, true);
						//Set the member to be Default Group
						SetDefaultGroup(r, _usp.defaultGroup);

						foreach (CGroup x in r)
						{
							SelectGroupFromLV(x, 1);
						}
					}
				}

				SetSelectedGroupsLVI(lvUpper.SelectedItems.Count);
			}
			catch (Exception e)
			{
				string msg = Constants.StripRMIFromMessage(e.Message);
				RaiseStatusMessage(new CStatusMessageArgs(msg, CStatusMessageArgs.AlertLevels.ERROR));
			}

			this.Cursor = Cursors.Default;
			lvUpper.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Works like ShowLowerGroups but for roles. It zeroes every role counter, adds one per
		/// selected user holding each role, then repaints against the selection size.
		/// </summary>
		private void ShowLowerRoles()
		{
			if (lvUpper.SelectedItems.Count == 0)
				return;
			
			this.Cursor = Cursors.WaitCursor;
			lvUpper.Cursor = Cursors.WaitCursor;

			ResetRolesCounter();

			try
			{
				for (int i = 0; i < lvUpper.SelectedItems.Count; i ++)
				{
					CUser u = lvUpper.SelectedItems[i].Tag as CUser;
					ArrayList r = _eServer.SecurityData.GetUserRoles(u, this.Server);

					if (_eServer.SecurityData.LastServerCallError != null)
					{
						string msg = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
						RaiseStatusMessage(new CStatusMessageArgs(msg, CStatusMessageArgs.AlertLevels.ERROR));
					}
					else
					{
						foreach (CRole x in r)
						{
							SelectRoleFromLV(x, 1);
						}
					}
				}

				SetSelectedRolesLVI(lvUpper.SelectedItems.Count);
			}
			catch (Exception e)
			{
				string msg = Constants.StripRMIFromMessage(e.Message);
				RaiseStatusMessage(new CStatusMessageArgs(msg, CStatusMessageArgs.AlertLevels.ERROR));
			}

			this.Cursor = Cursors.Default;
			lvUpper.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Finds the row by role name and adds totalItems to its counter. The row's own CRole is
		/// changed, not the one passed in.
		/// </summary>
		private void SelectRoleFromLV(CRole role, int totalItems)
		{
			ListViewItem lvi = FindRoleItemByTag(lvRoles, role);
			CRole newRole = lvi.Tag as CRole;
			newRole.SelectedItemCount = newRole.SelectedItemCount + totalItems;
			lvi.Tag = newRole;
		}

		/// <summary>
		/// Finds the row by role name and subtracts totalItems from its counter.
		/// </summary>
		private void UnSelectRoleFromLV(CRole role, int totalItems)
		{
			ListViewItem lvi = FindRoleItemByTag(lvRoles, role);
			CRole newRole = lvi.Tag as CRole;
			newRole.SelectedItemCount = newRole.SelectedItemCount - totalItems;
			lvi.Tag = newRole;
		}
		/// <summary>
		/// Repaints every role row against the same total, after the counters have been rebuilt.
		/// </summary>
		private void SetSelectedRolesLVI(int totalItems)
		{
			for (int i = 0; i < lvRoles.Items.Count; i++)
			{
				CRole r = lvRoles.Items[i].Tag as CRole;
				UpdateRoleLVI(lvRoles.Items[i], r, totalItems);
			}
		}

		/// <summary>
		/// Matches rows by role Name, not by object identity, since the server returns new CRole
		/// objects. Returns null when no row has that name.
		/// </summary>
		private ListViewItem FindRoleItemByTag(IxveMex.UtilityLibrary.WinControls.ListViewEx lv, CRole findRole)
		{
			foreach (ListViewItem lvi in lv.Items)
			{
				CRole r = lvi.Tag as CRole;
				if (r.Name == findRole.Name)
				{
					return lvi;
				}
			}

			return null;
		}

		/// <summary>
		/// Zeroes every role row's counter before a recount.
		/// </summary>
		private void ResetRolesCounter()
		{
			for (int i = 0; i < lvRoles.Items.Count; i++)
			{
				CRole r = lvRoles.Items[i].Tag as CRole;
				r.SelectedItemCount = 0;
				lvRoles.Items[i].Tag = r;
			}
		}

        /// <summary>
        /// Zeroes the counter of a single role's row, found through eFieldCombo.FindItemByTag.
        /// </summary>
        private void ResetRolesCounter(CRole resetRole)
        {
           	ListViewItem lvi = eFieldCombo.FindItemByTag(lvRoles, resetRole);
			CRole r = lvi.Tag as CRole;
            r.SelectedItemCount = 0;
			lvi.Tag = r;
        }

		/// <summary>
		/// Fetches the user's roles and subtracts one from each role's counter, taking a deselected
		/// user out of the tally. The rows are not repainted here.
		/// </summary>
		private void ResetUserRolesCounter(CUser user)
		{
            ArrayList roles = _eServer.SecurityData.GetUserRoles(user, this.Server);

			if (_eServer.SecurityData.LastServerCallError != null)
			{
				string msg = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
				RaiseStatusMessage(new CStatusMessageArgs(msg, CStatusMessageArgs.AlertLevels.ERROR));
			}
			else
			{
				foreach (CRole r in roles)
				{
					UnSelectRoleFromLV(r, 1);
				}
			}
		}

		/// <summary>
		/// Sets up the lower area for the upper type. Users get only the Roles page and pnlMain,
		/// with the role and group check lists, in front. Groups and roles get only the Users page
		/// and pnlLower, with the dual list box, in front. Lower refills are off meanwhile, because
		/// FillUpperPanel fills the lower area itself once the upper list is loaded.
		/// </summary>
		private void SetLowerTabs()
		{
			_enableLowerPanelChange = false;
			switch (EditTypeUpper)
			{
				case EditType.Users:
					tabsLower.TabPages.Clear();
					tabsLower.TabPages.AddRange( new System.Windows.Forms.TabPage[] {
																						this.tabLowerRoles});
					tabsLower.SelectedTab = tabLowerRoles;
                    pnlMain.BringToFront();
                    pnlMain.Refresh();
					break;
				case EditType.Groups:
                    pnlLower.BringToFront();
                    pnlLower.Refresh();
					tabsLower.TabPages.Clear();
					tabsLower.TabPages.AddRange( new System.Windows.Forms.TabPage[] {
																						this.tabLowerUsers});
					tabsLower.SelectedTab = tabLowerUsers;
					break;
				case EditType.Roles:
                    pnlLower.BringToFront();
                    pnlLower.Refresh();
					tabsLower.TabPages.Clear();
					tabsLower.TabPages.AddRange( new System.Windows.Forms.TabPage[] {
																						this.tabLowerUsers});
					tabsLower.SelectedTab = tabLowerUsers;
					break;

			}
			_enableLowerPanelChange = true;
		}

		/// <summary>
		/// Main refresh path. It clears the grid, sets the lower tabs, loads the upper list, syncs
		/// whichever check lists the type needs, then fills the lower area. It does nothing while
		/// SetServerList is binding the combo box.
		/// </summary>
		private void FillUpperPanel()
		{
			if (!_enableUpperPanelChange) return;

			propertyGrid1.SelectedObject = null;

			lvUpper.Cursor = Cursors.WaitCursor;
			
			//Set tabs
			SetLowerTabs();

			switch (EditTypeUpper)
			{
				case EditType.Users:
					ShowUpperUsers();
					SetRolesList();
					SetGroupsList();
					break;
				case EditType.Groups:
					ShowUpperGroups();
					SetGroupsList();
					break;
				case EditType.Roles:
					ShowUpperRoles();
					SetRolesList();
					break;
			}

			FillLowerPanel();

			lvUpper.Cursor = Cursors.Default;
		}

		/// <summary>
		/// A lower Roles tab fills both the role and the group check lists, since both are shown
		/// together in pnlMain.
		/// </summary>
		private void FillLowerPanel()
		{
			if (!_enableLowerPanelChange) return;

			switch (EditTypeLower)
			{
				case EditType.Users:
					ShowLowerUsers();
					break;
				case EditType.Groups:
					ShowLowerGroups();
					break;
				case EditType.Roles:
					ShowLowerRoles();
					ShowLowerGroups();
					break;
			}
		}

		//Called before the user list is to be displayed with the Selected checkboxes
		//This needs to occur at this time due to the fact that CUser OBJ only relies
		//on it's host server.  If multi-user server selection modes are not enabled,
		//then you can never get the preset DefaultGroup of a user for another host server
		//aside from that which this client is logged in as...  Thus, want to display the
		//default group, if any, from the host server that we are editing.
		private void SetDefaultGroup(ArrayList GrpList, string DefaultGrpName)
		{
			// Only the first group whose name matches is marked; other groups' marks are left
			// unchanged.
			foreach (CGroup grp in GrpList)
			{
				if (DefaultGrpName == grp.Name)
				{
					grp.IsDefaultGroup = true;
					break;
				}
			}
		}

		/// <summary>
		/// Rewrites a row's text from its Tag after a property-grid edit. The fixed subitem indexes
		/// follow the column layouts built by ShowUpperUsers, ShowUpperRoles and ShowUpperGroups.
		/// </summary>
		private void UpdateListViewItem(ListViewItem lvi)
		{
			if (lvi.Tag is CUser)
			{
				CUser u = lvi.Tag as CUser;
			
				lvi.SubItems[0].Text = u.Name;
				lvi.SubItems[1].Text = string.Format("{0}, {1}", u.LastName, u.FirstName);
				lvi.SubItems[2].Text = u.Email;
			}
			else if (lvi.Tag is CRole)
			{
				CRole r = lvi.Tag as CRole;
			
				lvi.SubItems[0].Text = r.DisplayName;
				lvi.SubItems[1].Text = 
					r.IsSystemDefined ? Constants.LBL_SYSTEM : Constants.LBL_USER;
				lvi.SubItems[2].Text = 
					r.Description;
			}
			else if (lvi.Tag is CGroup)
			{
				CGroup g = lvi.Tag as CGroup;
				
				lvi.SubItems[0].Text = g.Name;
				lvi.SubItems[1].Text = 
					g.IsSystemDefined ? Constants.LBL_SYSTEM : Constants.LBL_USER;
			}
		}

		/// <summary>
		/// Set while propertyGrid1_PropertyValueChanged runs, so a nested call returns at once.
		/// </summary>
		private bool _inPropertyValueChanged = false;
		/// <summary>
		/// After a grid edit, a role wrapper is checked for a stored server error. If there is one,
		/// the error is shown and the old value is written back to the wrapper's property through
		/// reflection, using the descriptor's name. The first selected upper row is then redrawn
		/// from its object.
		/// </summary>
		private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			if (_inPropertyValueChanged)
				return;
			_inPropertyValueChanged = true;
			if (e.OldValue != e.ChangedItem.Value)
			{
				if (propertyGrid1.SelectedObject is CRoleSecurityPrefs)
				{
					CRoleSecurityPrefs rsp = propertyGrid1.SelectedObject as CRoleSecurityPrefs;
                    if (_eServer.SecurityData.LastServerCallError != null)
                    {
                        Constants.ShowExceptionError(_className, _eServer.SecurityData.LastServerCallError);
						PropertyInfo pi = rsp.GetType().GetProperty(e.ChangedItem.PropertyDescriptor.Name);
						pi.SetValue(rsp, e.OldValue, null);
                    }
				}

				if (lvUpper.SelectedItems.Count > 0)
				{
					ListViewItem lvi = lvUpper.SelectedItems[0];
					UpdateListViewItem(lvi);
				}
			}
			_inPropertyValueChanged = false;
		}

		/// <summary>
		/// Opens the modal property form for the first selected user, disposes it, and refreshes
		/// the panels. Wait cursors keep a second double-click out while the form is open.
		/// </summary>
		private void lvUpper_DoubleClick(object sender, EventArgs e)
		{
			if (lvUpper.Cursor == Cursors.WaitCursor || Cursor == Cursors.WaitCursor)
				return;

			lvUpper.Cursor = Cursors.WaitCursor;
			Cursor = Cursors.WaitCursor;

			if (lvUpper.SelectedItems.Count > 0)
			{
				switch (EditTypeUpper)
				{
					case EditType.Users:
						CUser u = lvUpper.SelectedItems[0].Tag as CUser;
						frmSecurityProp s = new frmSecurityProp (this._eServer, u);
						s.ShowDialog();
						s.Dispose();
						s = null;
                        lvUpper_SelectedIndexChanged(this, new EventArgs());
						break;
					case EditType.Groups:
						CGroup g = lvUpper.SelectedItems[0].Tag as CGroup;

						break;
					case EditType.Roles:
						CRole r = lvUpper.SelectedItems[0].Tag as CRole;
                        break;
				}
			}
			else
			{
				// Shown when no row is selected; the grid is cleared as well.
				MessageBox.Show("No User/Group is currently Selected. " 
					+ "Please Select a User/Group before you continue.", 
					"User/Group editor",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				propertyGrid1.SelectedObject = null;
			}

			lvUpper.Cursor = Cursors.Default;
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// For each row visited, embedded controls are detached and removed from the list view's
		/// child controls before the row itself is removed, so no orphaned check boxes stay on
		/// screen. It is skipped during the first load.
		/// </summary>
		private void ClearLVList(IxveMex.UtilityLibrary.WinControls.ListViewEx lvEX)
		{
			if (_IsLoading) return;

			lvEX.BeginUpdate();
			for (int i = 1; i < lvEX.Items.Count; i ++)
			{
				ListViewItem lvi = lvEX.Items[i];
				foreach (ListViewItem.ListViewSubItem lvsi in lvi.SubItems)
				{
					IxveMex.UtilityLibrary.WinControls.ListViewEmbeddedControl lvec =
						lvEX.GetEmbeddedControl(lvsi);
					if (lvec != null)
					{
						lvEX.RemoveEmbeddedControl(lvsi, lvec.Control);
						lvEX.Controls.Remove(lvec.Control);
					}
				}
				lvi.Remove();
			}
			lvEX.EndUpdate();
		}

		/// <summary>
		/// Removes one row together with its embedded check boxes, detaching each from the list
		/// view first.
		/// </summary>
		private void RemoveLVI(IxveMex.UtilityLibrary.WinControls.ListViewEx lvEX, ListViewItem lvi)
		{
			foreach (ListViewItem.ListViewSubItem lvsi in lvi.SubItems)
			{
				IxveMex.UtilityLibrary.WinControls.ListViewEmbeddedControl lvec =
					lvEX.GetEmbeddedControl(lvsi);
				if (lvec != null)
				{
					lvEX.RemoveEmbeddedControl(lvsi, lvec.Control);
					lvEX.Controls.Remove(lvec.Control);
				}
			}
			lvi.Remove();
		}

		/// <summary>
		/// Brings lvGroups in line with the server's group table. It removes rows for groups that
		/// are gone, repaints existing rows and adds new ones; a fetch error is reported but the
		/// sync still runs.
		/// </summary>
		private void SetGroupsList()
		{

			ClearLVList(lvGroups);

			Hashtable rl = new Hashtable();
			rl = _eServer.SecurityData.GetGroupsHT();
			if (_eServer.SecurityData.LastServerCallError != null)
			{
				string msg = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
				RaiseStatusMessage(new CStatusMessageArgs(msg, CStatusMessageArgs.AlertLevels.ERROR));
			}

			//Determine if any rows are to be removed
			for (int i = lvGroups.Items.Count - 1; i >= 0; i--)
			{
				ListViewItem lvi = lvGroups.Items[i];
				CGroup g = lvi.Tag as CGroup;
				if (!rl.ContainsValue(g))
				{
					RemoveLVI(lvGroups, lvi);
				}
			}

			lock (rl.SyncRoot)
			{
				foreach (CGroup g in rl.Values)
				{
					if (!UpdateGroupLV(g))
					{
						AddGroup(g);
					}

					lvGroups.UpdateEmbeddedControls();
				}	
			}

			if (rl != null)
				_tipServers.SetToolTip(lvGroups, Group.FormattedDisplay);
		}

		/// <summary>
		/// Finds the row whose group Equals the given one and repaints it against the number of
		/// selected upper rows; returns false when none matches.
		/// </summary>
		private bool UpdateGroupLV(CGroup grp)
		{
			foreach (ListViewItem lvi in lvGroups.Items)
			{
				CGroup g = lvi.Tag as CGroup;
				if (g.Equals(grp))
				{
					UpdateGroupLVI(lvi, grp, lvUpper.SelectedItems.Count);
					return true;
				}
			}
			
			return false;
		}


		/// <summary>
		/// Adds a row for a group, zeroes its membership counter and paints it; a null group adds
		/// nothing. DatasourceData.BlockMode is true only around those two steps.
		/// </summary>
		private void AddGroup(CGroup grp)
		{
			if (grp == null) 
				return;

			ListViewItem lvi = null;

			lvi = GetNewGroupRow();

			lvi.Tag = grp;

			_eServer.DatasourceData.BlockMode = true;
			
			ResetGroupsCounter(grp);
			UpdateGroupLVI(lvi, grp, lvUpper.SelectedItems.Count);
			
			_eServer.DatasourceData.BlockMode = false;
		}

		/// <summary>
		/// Creates an lvGroups row with embedded check boxes in the name cell and the default cell,
		/// each tagged with the row. The loop starts at 0, so the row has one subitem more than
		/// there are columns. Errors while embedding are swallowed.
		/// </summary>
		private ListViewItem GetNewGroupRow()
		{
			ListViewItem.ListViewSubItem lvsi = null;

			ListViewItem lvi = lvGroups.Items.Add("");
			for (int i = 0; i < lvGroups.Columns.Count; i ++)
			{
				lvi.SubItems.Add("");
			}

			try
			{
				//Group
				lvsi = lvi.SubItems[lvGroups.Columns.IndexOf(colGroupName)];
				// This box handles membership clicks, through OnGroupClicked.
				CheckBox chkBox = new CheckBox();
				chkBox.CheckAlign = ContentAlignment.MiddleLeft;
				chkBox.Font = new Font("Microsoft Sans Serif", (float)8);
				chkBox.Click += new EventHandler(OnGroupClicked);
				chkBox.Tag = lvi;
				lvGroups.AddEmbeddedControl(lvsi, chkBox);

				//Default
				lvsi = lvi.SubItems[lvGroups.Columns.IndexOf(colDefault)];
				// This box sets the user's default group, through OnDefaultGroupClicked.
				chkBox = new CheckBox();
				chkBox.CheckAlign = ContentAlignment.MiddleCenter;
				chkBox.Font = new Font("Microsoft Sans Serif", (float)8);
				chkBox.Click += new EventHandler(OnDefaultGroupClicked);
				chkBox.Tag = lvi;
				lvGroups.AddEmbeddedControl(lvsi, chkBox);
			}
			catch 
			{
			}

			return lvi;
		}

		/// <summary>
		/// Paints a group row. The membership box uses the same three-state rule as roles. The
		/// membership boxes for groups named "Admin" and "Everybody" are disabled.
		/// </summary>
		private void UpdateGroupLVI(ListViewItem lvi, CGroup grp, int totalItems)
		{
			ListViewItem.ListViewSubItem lvsi = null;
			CheckBox chk = null;

			lvsi = lvi.SubItems[lvGroups.Columns.IndexOf(colGroupName)];
			SetLVSIValue(lvsi, grp.FormattedDisplay);
			chk = lvGroups.GetEmbeddedControl(lvsi).Control as CheckBox;
			chk.Text = lvsi.Text;
			chk.Tag = lvi;

			//Set the CheckState
			if (grp.SelectedItemCount == 0)
			{
				chk.CheckState = CheckState.Unchecked;
			}
			else if (grp.SelectedItemCount == totalItems)
			{
				chk.CheckState = CheckState.Checked;
			}
			else
			{
				chk.CheckState = CheckState.Indeterminate;
			}

			if (grp.Name == "Admin" || grp.Name == "Everybody")
				chk.Enabled = false;

			//Default
			lvsi = lvi.SubItems[lvGroups.Columns.IndexOf(colDefault)];
			// For a group marked as default, all, none or some of the selection gives Checked,
			// Unchecked or Indeterminate. An unmarked group shows Unchecked when its default count
			// is zero or equals the total, and Indeterminate otherwise. Example: three users and a
			// marked group with a count of 1 give Indeterminate.
			chk = lvGroups.GetEmbeddedControl(lvsi).Control as CheckBox;
			chk.Tag = lvi;

			if (grp.IsDefaultGroup)
			{
				if (grp.SelectedDefaultGroupCount == totalItems)
				{
					chk.CheckState = CheckState.Checked;
				}
				else
				{
					if (grp.SelectedDefaultGroupCount == 0)
					{
						chk.CheckState = CheckState.Unchecked;
					}
					else
					{
						chk.CheckState = CheckState.Indeterminate;
					}
				}
			}
			else
			{
				if ((grp.SelectedDefaultGroupCount == totalItems) ||
					(grp.SelectedDefaultGroupCount == 0))
				{
					chk.CheckState = CheckState.Unchecked;
				}
				else
				{
					chk.CheckState = CheckState.Indeterminate;
				}
			}
		}


		/// <summary>
		/// Adds or removes the clicked group for every selected user, with the same prompt and
		/// proceed rules as OnRoleClicked.
		/// </summary>
		private void OnGroupClicked(object sender, EventArgs e)
		{
			if (lvUpper.SelectedItems.Count == 0)
				return;

			if (this.lvGroups.Cursor == Cursors.WaitCursor || Cursor == Cursors.WaitCursor)
				return;

			this.lvGroups.Cursor = Cursors.WaitCursor;
			Cursor = Cursors.WaitCursor;

			frmPopUpMessage pum = new frmPopUpMessage(true);

			CheckBox chkBox = sender as CheckBox;
			ListViewItem lvi = chkBox.Tag as ListViewItem;

			CGroup grp = lvi.Tag as CGroup;

			if (chkBox.CheckState == CheckState.Checked)
			{
				if ((lvUpper.SelectedItems.Count > 1) && !_msgYesNoToAll)
				{
					string s = "Group: [" + grp.Name + "]\n\n";

					s += GetSelectedUsers();

					s += "\n";
					s += "\nThe selected group will be added to the selected user(s).";
					s += "\nWould you like to continue? \n";

					pum.ShowMessage("User Security Editor", s);
					pum.ShowDialog();

					_msgResponse = pum.MessageResponse;
					_msgYesNoToAll = (pum.MessageResponse == Constants.MessageResponse.YesToAll) ||
						(pum.MessageResponse == Constants.MessageResponse.NoToAll);
				}

				if ((lvUpper.SelectedItems.Count == 1) ||
					(_msgResponse == Constants.MessageResponse.YesToAll) ||
					(_msgResponse == Constants.MessageResponse.Yes))
				{
					for (int x = 0; x < lvUpper.SelectedItems.Count; x++)
					{
						CUser u = lvUpper.SelectedItems[x].Tag as CUser;

						// An add error is shown and the panels refreshed, but the loop goes on to
						// the next user.
						_eServer.SecurityData.AddUserGroup(this.Server, u, grp);

                        if (_eServer.SecurityData.LastServerCallError != null)
                        {
							Constants.ShowExceptionError(this.Text + " - User: " + u.Name + " - Group: " + grp.Name, _eServer.SecurityData.LastServerCallError);
							lvUpper_SelectedIndexChanged(this, new EventArgs());
                        }
					}

                    SelectGroupFromLV(grp, lvUpper.SelectedItems.Count);
				}
			}
			else if (chkBox.CheckState == CheckState.Unchecked)
			{
				if ((lvUpper.SelectedItems.Count > 1) && !_msgYesNoToAll)
				{
					string s = "Group: [" + grp.Name + "]\n\n";

					s += GetSelectedUsers();

					s += "\n";
					s += "The selected Group will be removed from the selected user(s).";
					s += "\nWould you like to continue? \n";

					pum.ShowMessage("User Security Editor", s);
					pum.ShowDialog();

					_msgResponse = pum.MessageResponse;
					_msgYesNoToAll = (pum.MessageResponse == Constants.MessageResponse.YesToAll) ||
						(pum.MessageResponse == Constants.MessageResponse.NoToAll);
				}

				if ((lvUpper.SelectedItems.Count == 1) ||
					(_msgResponse == Constants.MessageResponse.YesToAll) ||
					(_msgResponse == Constants.MessageResponse.Yes))
				{
					for (int x = 0; x < lvUpper.SelectedItems.Count; x++)
					{
						CUser u = lvUpper.SelectedItems[x].Tag as CUser;

						// Remove errors for which MessageIsNotAssignedObject returns true are
						// ignored; any other error is shown and stops the loop.
						_eServer.SecurityData.RemoveUserGroup(this.Server, u, grp);

                        if (_eServer.SecurityData.LastServerCallError != null)
                        {
                            string ss = Constants.GetMessageErrorKey(_eServer.SecurityData.LastServerCallError.Message.ToString().Trim());
                            if (!Constants.MessageIsNotAssignedObject(ss))
                            {
								Constants.ShowExceptionError(this.Text + " - User: " + u.Name + " - Group: " + grp.Name, _eServer.SecurityData.LastServerCallError);
								lvUpper_SelectedIndexChanged(this, new EventArgs());
                                break;
                            }
                        }
					}

                    UnSelectGroupFromLV(grp, lvUpper.SelectedItems.Count);
				}
			}
			

			lvUpper_SelectedIndexChanged(this, new EventArgs());

			lvGroups.Cursor = Cursors.Default;
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Handles clicks on a default-group box. Unchecking only shows a notice and then puts the
		/// check back, with no server call. Checking clears all default marks, asks unless a to-all
		/// answer exists, and needs Yes or YesToAll even for a single user. Each selected user is
		/// then added to the group if missing and given the group as default on this server.
		/// </summary>
		private void OnDefaultGroupClicked(object sender, EventArgs e)
		{
			if (lvUpper.SelectedItems.Count == 0)
				return;

			if (this.lvGroups.Cursor == Cursors.WaitCursor || Cursor == Cursors.WaitCursor)
				return;

			this.lvGroups.Cursor = Cursors.WaitCursor;
			Cursor = Cursors.WaitCursor;

			frmPopUpMessage pum = new frmPopUpMessage(true);

			CheckBox chkBox = sender as CheckBox;
			ListViewItem lvi = chkBox.Tag as ListViewItem;

			CGroup grp = lvi.Tag as CGroup;

			if (chkBox.CheckState == CheckState.Unchecked)
			{
				if (!_msgYesNoToAll)
				{
					string s = "Group: [" + grp.Name + "]\n\n";

					s += "\nThe selected Default Group cannot be removed cause it's  associated with user(s) Roles.";
					s += "\nWould you like to continue? \n";

					pum.ShowMessage("Set Default Group", s);
					pum.ShowDialog();

					_msgResponse = pum.MessageResponse;
					_msgYesNoToAll = (pum.MessageResponse == Constants.MessageResponse.YesToAll) ||
						(pum.MessageResponse == Constants.MessageResponse.NoToAll);
				}
				//Keep It Checked assuming that the Individual has a Role that needs the DEFAULT selection
				chkBox.CheckState = CheckState.Checked;
			}
			else
			{
					// All rows lose their default mark, including the clicked group's own, so
					// SelectDefaultGroupFromLV below raises only the count. The closing refresh
					// rebuilds the marks from the server.
					ResetDefaultGroupsCounter();
					if (lvUpper.SelectedItems.Count > 0)
					{
						if (!_msgYesNoToAll)
						{
							string s = "Group: [" + grp.Name + "]\n\n";

							s += GetSelectedUsers();

							s += "\n";
							s += "\nThe selected Group will be added to the selected user(s) ";
							s += "\nand will be set as the Default Group";
							s += "\nWould you like to continue? \n";

							pum.ShowMessage("Set Default Group", s);
							pum.ShowDialog();

							_msgResponse = pum.MessageResponse;
							_msgYesNoToAll = (pum.MessageResponse == Constants.MessageResponse.YesToAll) ||
								(pum.MessageResponse == Constants.MessageResponse.NoToAll);
						}

						if ((_msgResponse == Constants.MessageResponse.YesToAll) ||
							(_msgResponse == Constants.MessageResponse.Yes))
						{
							for (int x = 0; x < lvUpper.SelectedItems.Count; x++)
							{
								CUser u = lvUpper.SelectedItems[x].Tag as CUser;
								
								// The user's current groups are fetched so AddUserGroup is only
								// called when the user is not already a member, compared by name.
								ArrayList gl = new ArrayList();
								gl = _eServer.SecurityData.GetUserGroups(u, this.Server);
								if (_eServer.SecurityData.LastServerCallError != null)
								{
									Constants.ShowExceptionError(this.Text + " - User: " + u.Name + " - Group: " + grp.Name, _eServer.SecurityData.LastServerCallError);
									lvUpper_SelectedIndexChanged(this, new EventArgs());
								}
								else
								{
									if (!IsGroupExists(gl, grp))
                                    {
                                        _eServer.SecurityData.AddUserGroup(this.Server, u, grp);

                                        if (_eServer.SecurityData.LastServerCallError != null)
                                        {
											Constants.ShowExceptionError(this.Text + " - User: " + u.Name + " - Group: " + grp.Name, _eServer.SecurityData.LastServerCallError);
											lvUpper_SelectedIndexChanged(this, new EventArgs());
											break;
                                        }
                                    }

									//Set the new default group name for use "Home Server" settings to keep us out of trouble
									_eServer.SecurityData.UpdateDefaultGroup(u.WMU, this.Server.WMS, grp.WMG);

									// A failure to set the default is shown, the panels are
									// refreshed, and the loop stops.
									if (_eServer.SecurityData.LastServerCallError != null)
									{
										Constants.ShowExceptionError(this.Text + " - User: " + u.Name + " - Group: " + grp.Name, _eServer.SecurityData.LastServerCallError);
										lvUpper_SelectedIndexChanged(this, new EventArgs());
										break;
									}
								}
							}

							SelectDefaultGroupFromLV(grp, lvUpper.SelectedItems.Count);
						}
					}
			}			
			
			// Always refreshes, so the boxes reflect the server after an answer of No or a forced
			// re-check.
			lvUpper_SelectedIndexChanged(this, new EventArgs());

			lvGroups.Cursor = Cursors.Default;
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Zeroes every group's membership and default counters and clears its default mark before
		/// a recount.
		/// </summary>
		private void ResetGroupsCounter()
		{
			for (int i = 0; i < lvGroups.Items.Count; i++)
			{
				CGroup g = lvGroups.Items[i].Tag as CGroup;
				g.SelectedItemCount = 0;
				g.SelectedDefaultGroupCount = 0;
				g.IsDefaultGroup = false;
				lvGroups.Items[i].Tag = g;
			}
		}

		/// <summary>
		/// Zeroes only the membership counter of one group's row, found through
		/// eFieldCombo.FindItemByTag.
		/// </summary>
		private void ResetGroupsCounter(CGroup resetGrp)
		{
			ListViewItem lvi = eFieldCombo.FindItemByTag(lvGroups, resetGrp);
			CGroup g = lvi.Tag as CGroup;
            g.SelectedItemCount = 0;
			lvi.Tag = g;
		}

		/// <summary>
		/// Adds totalItems to the row's membership count. If the group passed in is marked default,
		/// the row is marked and its default count rises by the same amount. Example: a default
		/// group counted for one user moves from 0 to 1 in both counters.
		/// </summary>
		private void SelectGroupFromLV(CGroup grp, int totalItems)
		{
			ListViewItem lvi = FindGroupItemByTag(lvGroups, grp);
			CGroup mSet = lvi.Tag as CGroup;
			mSet.SelectedItemCount = mSet.SelectedItemCount + totalItems;
			if (grp.IsDefaultGroup)
			{
				mSet.IsDefaultGroup = true;
				mSet.SelectedDefaultGroupCount = mSet.SelectedDefaultGroupCount + totalItems;
			}
			lvi.Tag = mSet;
		}

		/// <summary>
		/// Reverses SelectGroupFromLV: subtracts from the membership count and, for a marked group,
		/// clears the mark and lowers the default count.
		/// </summary>
		private void UnSelectGroupFromLV(CGroup grp, int totalItems)
		{
			ListViewItem lvi = FindGroupItemByTag(lvGroups, grp);
			CGroup mSet = lvi.Tag as CGroup;
			mSet.SelectedItemCount = mSet.SelectedItemCount - totalItems;
			if (grp.IsDefaultGroup)
			{
				mSet.IsDefaultGroup = false;
				mSet.SelectedDefaultGroupCount = mSet.SelectedDefaultGroupCount - totalItems;
			}
			lvi.Tag = mSet;
		}

		/// <summary>
		/// Repaints every group row against the same total.
		/// </summary>
		private void SetSelectedGroupsLVI(int totalItems)
		{
			for (int i = 0; i < lvGroups.Items.Count; i++)
			{
				CGroup grp = lvGroups.Items[i].Tag as CGroup;
				UpdateGroupLVI(lvGroups.Items[i], grp, totalItems);
			}
		}
				
		/// <summary>
		/// Clears default marks and default counts on all rows but keeps membership counts.
		/// </summary>
		private void ResetDefaultGroupsCounter()
		{
			for (int i = 0; i < lvGroups.Items.Count; i++)
			{
				CGroup g = lvGroups.Items[i].Tag as CGroup;
				g.SelectedDefaultGroupCount = 0;
				g.IsDefaultGroup = false;
				lvGroups.Items[i].Tag = g;
			}
		}

		/// <summary>
		/// Clears the default mark and count of one group's row only.
		/// </summary>
		private void ResetDefaultGroupsCounter(CGroup resetGrp)
		{
			ListViewItem lvi = eFieldCombo.FindItemByTag(lvGroups, resetGrp);
			CGroup g = lvi.Tag as CGroup;
			g.SelectedDefaultGroupCount = 0;
			g.IsDefaultGroup = false;
			lvi.Tag = g;
		}

		/// <summary>
		/// Raises the row's default count. The row is marked default only if the group passed in is
		/// already marked.
		/// </summary>
		private void SelectDefaultGroupFromLV(CGroup grp, int totalItems)
		{
			ListViewItem lvi = FindGroupItemByTag(lvGroups, grp);
			CGroup mSet = lvi.Tag as CGroup;
			mSet.SelectedDefaultGroupCount = mSet.SelectedDefaultGroupCount + totalItems;
			if (grp.IsDefaultGroup)
			{
				mSet.IsDefaultGroup = true;
			}
			lvi.Tag = mSet;
		}

		/// <summary>
		/// Lowers the row's default count and clears the row's mark when the group passed in is
		/// marked.
		/// </summary>
		private void UnSelectDefaultGroupFromLV(CGroup grp, int totalItems)
		{
			ListViewItem lvi = FindGroupItemByTag(lvGroups, grp);
			CGroup mSet = lvi.Tag as CGroup;
			mSet.SelectedDefaultGroupCount = mSet.SelectedDefaultGroupCount - totalItems;
			if (grp.IsDefaultGroup)
			{
				mSet.IsDefaultGroup = false;
			}
			lvi.Tag = mSet;
		}

		/// <summary>
		/// Matches group rows by Name, since the server returns new CGroup objects; returns null
		/// when none matches.
		/// </summary>
		private ListViewItem FindGroupItemByTag(IxveMex.UtilityLibrary.WinControls.ListViewEx lv, CGroup findGroup)
		{
			foreach (ListViewItem lvi in lv.Items)
			{
				CGroup g = lvi.Tag as CGroup;
				if (g.Name == findGroup.Name)
				{
					return lvi;
				}
			}

			return null;
		}

		/// <summary>
		/// True when any group in the list has the same name as the one sought; an empty list gives
		/// false.
		/// </summary>
		private bool IsGroupExists(ArrayList GrpList, CGroup FindGroup)
		{
			bool bRes = false;
			foreach (CGroup s in GrpList)
			{
				if (s.Name == FindGroup.Name)
				{
					bRes = true;
					break;
				}
			}

			return bRes;
		}
	}
}
