/*
 * Builds a two-pane editor that assigns users to servers and toggles each user's roles, groups and
 * default group on those servers. All reads and writes go through _eServer.SecurityData. The upper
 * tab sets the orientation: listing the local server's users makes the lower pane list servers,
 * and listing servers makes the lower pane list users, so every action works on each pair of an
 * upper and a lower selection. A selection change runs FillUpperPanel, then FillLowerPanel, then
 * lvLower_Click, then FillBottomPanel, where each role and group check box shows how many selected
 * pairs hold that item. Toolbar and check box handlers send changes to the server and then call
 * lvLower_Click, so the counts stored on the row tags are rebuilt from server data.
 */
namespace IxveMex.eADMIT.Editors_v3
{
	using System;
	using System.Drawing;
	using System.Reflection;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;
	using IxveMex.eADMIT.Editors_v3.WebServices;
	using IxveMex.eADMIT.Common;
	using IxveMex.UtilityLibrary.WinControls;
    using System.Linq;

	/// <summary>
	/// Summary description for frmSecurityServers.
	/// </summary>
	public class frmSecurityServers : frmEditor
	{ 
		/// <summary>
		/// Order matters here. SetLocalDSAndServer runs first so _localServer is ready for the Load
		/// handler. _className must be set before InitializeColumnHeaders, because the localized
		/// header texts are looked up under it.
		/// </summary>
		public frmSecurityServers(CEServer server)
		{
			//
			// Required for Windows Form Designer support
			//
			_eServer = server;
            // Picks the local datasource and its server before any control exists; this step reads
            // only _eServer, so it can safely come before InitializeComponent.
            SetLocalDSAndServer();
			
			
			InitializeComponent();
			
			Icon = Constants.APP_ICON;
			_className = GetType().Name;

			// The shared column headers get their localized text and their saved widths here.
			// Widths are stored per form, tab and header text, and the Closing handler writes them
			// back under the same key.
			InitializeColumnHeaders();

			// Write access depends on a single privilege check made once at construction. A user
			// without "UserEdit" keeps disabled add, delete and property editing for the life of
			// the form, and role and group check boxes are created without click handlers.
			_isReadOnly = !_eServer.SecurityData.UserHasPrivilege("UserEdit");
			
			tbbAdd.Enabled		= !_isReadOnly;
			tbbDelete.Enabled	= !_isReadOnly;
            propertyGrid1.Enabled = !_isReadOnly; 
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed cleanup of the designer container happens on an explicit Dispose; on
            // the finalizer path the base class alone runs.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Controls
		private System.Windows.Forms.Panel pnlUpper;
		private System.Windows.Forms.Panel pnlLower;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.TabControl tabsUpper;
		private System.Windows.Forms.TabControl tabsLower;
		private System.Windows.Forms.TabPage tabLowerUsers;
		private System.Windows.Forms.ImageList ilToolBar;
		private ListViewEx lvUpper;
		private ListViewEx lvLower;
		private System.Windows.Forms.ToolBarButton tbbAdd;
		private System.Windows.Forms.ToolBarButton tbbDelete;
		private System.Windows.Forms.ToolBarButton tbbDivider1;
		private System.Windows.Forms.ToolBarButton tbbProperties;
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.TabPage tabUpperUsers;
		private System.Windows.Forms.Label lblServer;
		private System.Windows.Forms.Splitter splitter3;
		private System.Windows.Forms.Splitter splitter4;
		private ListViewEx lvGroups;
		private ListViewEx lvRoles;
		private System.Windows.Forms.Panel pnlBottom;
		private System.Windows.Forms.Panel pnlGroups;
		private System.Windows.Forms.Panel pnlRoles;
		private System.Windows.Forms.TabControl tabsRoles;
		private System.Windows.Forms.TabControl tabsGroups;
		private System.Windows.Forms.TabPage tabRoles;
		private System.Windows.Forms.TabPage tabGroups;
		private System.Windows.Forms.TabPage tabUpperServers;
		private System.Windows.Forms.TabPage tabLowerServers;
		private System.Windows.Forms.PropertyGrid propertyGrid1;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.ColumnHeader colGroupName;
		private System.Windows.Forms.ColumnHeader colDefault;
		private System.Windows.Forms.Label lblLocalServer;
		private System.Windows.Forms.ColumnHeader colName;

		/// <summary>
		/// These headers are created here rather than in the designer and are reused by both
		/// lvUpper and lvLower. The user set sits in the upper list when the Users tab is shown and
		/// in the lower list when the Servers tab is shown, so one set is never needed by both
		/// lists at once. ClearTab and SetLowerColumns detach the headers before they are added
		/// again.
		/// </summary>
		private System.Windows.Forms.ColumnHeader colHeadUserName = new System.Windows.Forms.ColumnHeader();
		private System.Windows.Forms.ColumnHeader colHeadUserFullName = new System.Windows.Forms.ColumnHeader();
		private System.Windows.Forms.ColumnHeader colHeadUserEmail = new System.Windows.Forms.ColumnHeader();
		private System.Windows.Forms.ColumnHeader colHeadUserServer = new System.Windows.Forms.ColumnHeader();
		private System.Windows.Forms.ColumnHeader colHeadServerName = new System.Windows.Forms.ColumnHeader();
		private System.Windows.Forms.ColumnHeader colHeadServerCount = new System.Windows.Forms.ColumnHeader();
		private System.Windows.Forms.ColumnHeader colHeadGroupName = new System.Windows.Forms.ColumnHeader();
		private System.Windows.Forms.ColumnHeader colHeadGroupSysDefined = new System.Windows.Forms.ColumnHeader();
		private System.Windows.Forms.ColumnHeader colHeadRolesName = new System.Windows.Forms.ColumnHeader();
		private System.Windows.Forms.ColumnHeader colHeadRolesSysDefined = new System.Windows.Forms.ColumnHeader();
		private System.Windows.Forms.ColumnHeader colHeadRolesDescription = new System.Windows.Forms.ColumnHeader();
		#endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Turned off by SetLowerTabs while it rebuilds the lower tab pages. Rebuilding raises
		/// tabsLower.SelectedIndexChanged, and without this flag that event would refill the lower
		/// list against half-built columns.
		/// </summary>
		private bool			_enableLowerPanelChange = true;

		#region CTOR
		#endregion

		#region Variable Declarations

		/// <summary>
		/// Names which kind of object a pane lists. EditTypeUpper and EditTypeLower derive it from
		/// the selected tab page, and the two panes always hold opposite kinds.
		/// </summary>
		private enum EditType { None, Users, Servers }
		/// <summary>
		/// Starts true and is set once in the constructor from the privilege check;
		/// EnableToolbarButtons and the row builders read it to keep editing off.
		/// </summary>
		private bool	_isReadOnly				= true;
        private ToolTip _tipServers				= new ToolTip();

		private CEServer		_eServer		    = null;
		private string			_className		    = null;
		/// <summary>
		/// Cached preferences object shown in the property grid. RefreshPropertyGrid rebuilds it
		/// for the single selected user and server pair, or clears it while the grid is hidden.
		/// </summary>
		private CUserSecurityPrefs	_usp			= null;
		/// <summary>
		/// Name of the last user clicked in the lower user list. ShowUpperUsers reselects a row
		/// with this text, so switching to the Users tab keeps that user selected. The empty
		/// initial value matches only a row whose text is empty.
		/// </summary>
		private string			_SelectedUser	    = "";

		/// <summary>
		/// Server of the first local, enterprise-configured, non-deleted datasource; it stays null
		/// if none qualifies. The Users tab lists this server's users, and the Load handler shows
		/// its name.
		/// </summary>
		private CWmServer		_localServer	    = null;
		private CDatasource		_localDS		    = null;
		/// <summary>
		/// Once a confirmation dialog returns "Yes to all" or "No to all", this becomes true.
		/// Nothing in the form sets it back to false, so every later prompt in the role, group and
		/// default-group handlers is skipped and _msgResponse is reused.
		/// </summary>
		private bool			_msgYesNoToAll	    = false;
        /// <summary>
        /// Last answer from a confirmation dialog. It decides whether multi-pair changes go ahead:
        /// only Yes or Yestoall proceed. Cancel is the starting value, so a change that needs a
        /// prompt does nothing until a prompt has been shown.
        /// </summary>
        private Constants.MessageResponse _msgResponse = Constants.MessageResponse.Cancel;
		/// <summary>
		/// Re-entrancy guard for propertyGrid1_PropertyValueChanged. It stops a nested call from
		/// handling the change a second time while the handler is still running.
		/// </summary>
		private bool			_inPropertyValueChanged = false;

		#endregion

		#region Designer

		/// <summary>
		/// Sets only the user and server headers. The group and role headers used in the bottom
		/// lists take fixed resource values in InitializeComponent.
		/// </summary>
		private void InitializeColumnHeaders()
		{
			colHeadUserName.Text = Messages.GetString(_className, "colHeadUserName.Text");
			// The saved-width key includes the localized header text. If that text changes, the
			// lookup uses a new key and the previously stored width is not found.
			colHeadUserName.Width = CPreferences.GetColumnWidth(this.Name, tabUpperUsers.Name, colHeadUserName.Text);
			colHeadUserFullName.Text = Messages.GetString(_className, "colHeadUserFullName.Text");
			colHeadUserFullName.Width = CPreferences.GetColumnWidth(this.Name, tabUpperUsers.Name, colHeadUserFullName.Text);
			colHeadUserEmail.Text = Messages.GetString(_className, "colHeadUserEmail.Text");
			colHeadUserEmail.Width = CPreferences.GetColumnWidth(this.Name, tabUpperUsers.Name, colHeadUserEmail.Text);
			colHeadUserServer.Text = Messages.GetString(_className, "colHeadUserServer.Text");
			colHeadUserServer.Width = CPreferences.GetColumnWidth(this.Name, tabUpperUsers.Name, colHeadUserServer.Text);
			colHeadServerName.Text = Messages.GetString(_className, "colHeadServerName.Text");
			colHeadServerName.Width = CPreferences.GetColumnWidth(this.Name, tabUpperServers.Name, colHeadServerName.Text);
			colHeadServerCount.Text = Messages.GetString(_className, "colHeadServerCount.Text");
			colHeadServerCount.Width = CPreferences.GetColumnWidth(this.Name, tabUpperServers.Name, colHeadServerCount.Text);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSecurityServers));
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.tbbAdd = new System.Windows.Forms.ToolBarButton();
			this.tbbDelete = new System.Windows.Forms.ToolBarButton();
			this.tbbDivider1 = new System.Windows.Forms.ToolBarButton();
			this.tbbProperties = new System.Windows.Forms.ToolBarButton();
			this.ilToolBar = new System.Windows.Forms.ImageList(this.components);
			this.pnlUpper = new System.Windows.Forms.Panel();
			this.lvUpper = new ListViewEx();
			this.tabsUpper = new System.Windows.Forms.TabControl();
			this.tabUpperUsers = new System.Windows.Forms.TabPage();
			this.tabUpperServers = new System.Windows.Forms.TabPage();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.pnlLower = new System.Windows.Forms.Panel();
			this.lvLower = new ListViewEx();
			this.tabsLower = new System.Windows.Forms.TabControl();
			this.tabLowerServers = new System.Windows.Forms.TabPage();
			this.tabLowerUsers = new System.Windows.Forms.TabPage();
			this.lblServer = new System.Windows.Forms.Label();
			this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.splitter3 = new System.Windows.Forms.Splitter();
			this.pnlBottom = new System.Windows.Forms.Panel();
			this.pnlGroups = new System.Windows.Forms.Panel();
			this.lvGroups = new ListViewEx();
			this.colGroupName = new System.Windows.Forms.ColumnHeader();
			this.colDefault = new System.Windows.Forms.ColumnHeader();
			this.tabsGroups = new System.Windows.Forms.TabControl();
			this.tabGroups = new System.Windows.Forms.TabPage();
			this.splitter4 = new System.Windows.Forms.Splitter();
			this.pnlRoles = new System.Windows.Forms.Panel();
			this.lvRoles = new ListViewEx();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.tabsRoles = new System.Windows.Forms.TabControl();
			this.tabRoles = new System.Windows.Forms.TabPage();
			this.lblLocalServer = new System.Windows.Forms.Label();
			this.pnlUpper.SuspendLayout();
			this.tabsUpper.SuspendLayout();
			this.pnlLower.SuspendLayout();
			this.tabsLower.SuspendLayout();
			this.pnlBottom.SuspendLayout();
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
			this.lvUpper.DoubleClick += new System.EventHandler(this.lvUpper_DoubleClick);
			this.lvUpper.Click += new System.EventHandler(this.lvUpper_Click);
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
			this.tabsUpper.Controls.Add(this.tabUpperServers);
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
			// tabUpperServers
			// 
			this.tabUpperServers.AccessibleDescription = resources.GetString("tabUpperServers.AccessibleDescription");
			this.tabUpperServers.AccessibleName = resources.GetString("tabUpperServers.AccessibleName");
			this.tabUpperServers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabUpperServers.Anchor")));
			this.tabUpperServers.AutoScroll = ((bool)(resources.GetObject("tabUpperServers.AutoScroll")));
			this.tabUpperServers.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabUpperServers.AutoScrollMargin")));
			this.tabUpperServers.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabUpperServers.AutoScrollMinSize")));
			this.tabUpperServers.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabUpperServers.BackgroundImage")));
			this.tabUpperServers.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabUpperServers.Dock")));
			this.tabUpperServers.Enabled = ((bool)(resources.GetObject("tabUpperServers.Enabled")));
			this.tabUpperServers.Font = ((System.Drawing.Font)(resources.GetObject("tabUpperServers.Font")));
			this.tabUpperServers.ImageIndex = ((int)(resources.GetObject("tabUpperServers.ImageIndex")));
			this.tabUpperServers.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabUpperServers.ImeMode")));
			this.tabUpperServers.Location = ((System.Drawing.Point)(resources.GetObject("tabUpperServers.Location")));
			this.tabUpperServers.Name = "tabUpperServers";
			this.tabUpperServers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabUpperServers.RightToLeft")));
			this.tabUpperServers.Size = ((System.Drawing.Size)(resources.GetObject("tabUpperServers.Size")));
			this.tabUpperServers.TabIndex = ((int)(resources.GetObject("tabUpperServers.TabIndex")));
			this.tabUpperServers.Text = resources.GetString("tabUpperServers.Text");
			this.tabUpperServers.ToolTipText = resources.GetString("tabUpperServers.ToolTipText");
			this.tabUpperServers.Visible = ((bool)(resources.GetObject("tabUpperServers.Visible")));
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
			this.pnlLower.Controls.Add(this.lvLower);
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
			// lvLower
			// 
			this.lvLower.AccessibleDescription = resources.GetString("lvLower.AccessibleDescription");
			this.lvLower.AccessibleName = resources.GetString("lvLower.AccessibleName");
			this.lvLower.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvLower.Alignment")));
			this.lvLower.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvLower.Anchor")));
			this.lvLower.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvLower.BackgroundImage")));
			this.lvLower.CheckBookEvenRowBackColor = System.Drawing.Color.Empty;
			this.lvLower.CheckBookEvenRowForeColor = System.Drawing.Color.Empty;
			this.lvLower.CheckBookLookEnabled = false;
			this.lvLower.CheckBookOddRowBackColor = System.Drawing.Color.Empty;
			this.lvLower.CheckBookOddRowForeColor = System.Drawing.Color.Empty;
			this.lvLower.DataLoading = false;
			this.lvLower.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvLower.Dock")));
			this.lvLower.Enabled = ((bool)(resources.GetObject("lvLower.Enabled")));
			this.lvLower.Font = ((System.Drawing.Font)(resources.GetObject("lvLower.Font")));
			this.lvLower.FullRowSelect = true;
			this.lvLower.HeaderColor = System.Drawing.Color.Empty;
			this.lvLower.HeaderImageList = null;
			this.lvLower.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvLower.HideSelection = false;
			this.lvLower.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvLower.ImeMode")));
			this.lvLower.LabelWrap = ((bool)(resources.GetObject("lvLower.LabelWrap")));
			this.lvLower.Location = ((System.Drawing.Point)(resources.GetObject("lvLower.Location")));
			this.lvLower.Name = "lvLower";
			this.lvLower.PaintSortedColumnBackground = false;
			this.lvLower.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvLower.RightToLeft")));
			this.lvLower.Size = ((System.Drawing.Size)(resources.GetObject("lvLower.Size")));
			this.lvLower.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lvLower.SortingEnabled = true;
			this.lvLower.SortOrder = System.Windows.Forms.SortOrder.Ascending;
			this.lvLower.TabIndex = ((int)(resources.GetObject("lvLower.TabIndex")));
			this.lvLower.Text = resources.GetString("lvLower.Text");
			this.lvLower.View = System.Windows.Forms.View.Details;
			this.lvLower.Visible = ((bool)(resources.GetObject("lvLower.Visible")));
			this.lvLower.Click += new System.EventHandler(this.lvLower_Click);
			// 
			// tabsLower
			// 
			this.tabsLower.AccessibleDescription = resources.GetString("tabsLower.AccessibleDescription");
			this.tabsLower.AccessibleName = resources.GetString("tabsLower.AccessibleName");
			this.tabsLower.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabsLower.Alignment")));
			this.tabsLower.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabsLower.Anchor")));
			this.tabsLower.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabsLower.Appearance")));
			this.tabsLower.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabsLower.BackgroundImage")));
			this.tabsLower.Controls.Add(this.tabLowerServers);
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
			// tabLowerServers
			// 
			this.tabLowerServers.AccessibleDescription = resources.GetString("tabLowerServers.AccessibleDescription");
			this.tabLowerServers.AccessibleName = resources.GetString("tabLowerServers.AccessibleName");
			this.tabLowerServers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabLowerServers.Anchor")));
			this.tabLowerServers.AutoScroll = ((bool)(resources.GetObject("tabLowerServers.AutoScroll")));
			this.tabLowerServers.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabLowerServers.AutoScrollMargin")));
			this.tabLowerServers.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabLowerServers.AutoScrollMinSize")));
			this.tabLowerServers.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabLowerServers.BackgroundImage")));
			this.tabLowerServers.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabLowerServers.Dock")));
			this.tabLowerServers.Enabled = ((bool)(resources.GetObject("tabLowerServers.Enabled")));
			this.tabLowerServers.Font = ((System.Drawing.Font)(resources.GetObject("tabLowerServers.Font")));
			this.tabLowerServers.ImageIndex = ((int)(resources.GetObject("tabLowerServers.ImageIndex")));
			this.tabLowerServers.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabLowerServers.ImeMode")));
			this.tabLowerServers.Location = ((System.Drawing.Point)(resources.GetObject("tabLowerServers.Location")));
			this.tabLowerServers.Name = "tabLowerServers";
			this.tabLowerServers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabLowerServers.RightToLeft")));
			this.tabLowerServers.Size = ((System.Drawing.Size)(resources.GetObject("tabLowerServers.Size")));
			this.tabLowerServers.TabIndex = ((int)(resources.GetObject("tabLowerServers.TabIndex")));
			this.tabLowerServers.Text = resources.GetString("tabLowerServers.Text");
			this.tabLowerServers.ToolTipText = resources.GetString("tabLowerServers.ToolTipText");
			this.tabLowerServers.Visible = ((bool)(resources.GetObject("tabLowerServers.Visible")));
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
			// pnlBottom
			// 
			this.pnlBottom.AccessibleDescription = resources.GetString("pnlBottom.AccessibleDescription");
			this.pnlBottom.AccessibleName = resources.GetString("pnlBottom.AccessibleName");
			this.pnlBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlBottom.Anchor")));
			this.pnlBottom.AutoScroll = ((bool)(resources.GetObject("pnlBottom.AutoScroll")));
			this.pnlBottom.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlBottom.AutoScrollMargin")));
			this.pnlBottom.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlBottom.AutoScrollMinSize")));
			this.pnlBottom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlBottom.BackgroundImage")));
			this.pnlBottom.Controls.Add(this.pnlGroups);
			this.pnlBottom.Controls.Add(this.splitter4);
			this.pnlBottom.Controls.Add(this.pnlRoles);
			this.pnlBottom.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlBottom.Dock")));
			this.pnlBottom.Enabled = ((bool)(resources.GetObject("pnlBottom.Enabled")));
			this.pnlBottom.Font = ((System.Drawing.Font)(resources.GetObject("pnlBottom.Font")));
			this.pnlBottom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlBottom.ImeMode")));
			this.pnlBottom.Location = ((System.Drawing.Point)(resources.GetObject("pnlBottom.Location")));
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlBottom.RightToLeft")));
			this.pnlBottom.Size = ((System.Drawing.Size)(resources.GetObject("pnlBottom.Size")));
			this.pnlBottom.TabIndex = ((int)(resources.GetObject("pnlBottom.TabIndex")));
			this.pnlBottom.Text = resources.GetString("pnlBottom.Text");
			this.pnlBottom.Visible = ((bool)(resources.GetObject("pnlBottom.Visible")));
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
			// splitter4
			// 
			this.splitter4.AccessibleDescription = resources.GetString("splitter4.AccessibleDescription");
			this.splitter4.AccessibleName = resources.GetString("splitter4.AccessibleName");
			this.splitter4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("splitter4.Anchor")));
			this.splitter4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitter4.BackgroundImage")));
			this.splitter4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("splitter4.Dock")));
			this.splitter4.Enabled = ((bool)(resources.GetObject("splitter4.Enabled")));
			this.splitter4.Font = ((System.Drawing.Font)(resources.GetObject("splitter4.Font")));
			this.splitter4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("splitter4.ImeMode")));
			this.splitter4.Location = ((System.Drawing.Point)(resources.GetObject("splitter4.Location")));
			this.splitter4.MinExtra = ((int)(resources.GetObject("splitter4.MinExtra")));
			this.splitter4.MinSize = ((int)(resources.GetObject("splitter4.MinSize")));
			this.splitter4.Name = "splitter4";
			this.splitter4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("splitter4.RightToLeft")));
			this.splitter4.Size = ((System.Drawing.Size)(resources.GetObject("splitter4.Size")));
			this.splitter4.TabIndex = ((int)(resources.GetObject("splitter4.TabIndex")));
			this.splitter4.TabStop = false;
			this.splitter4.Visible = ((bool)(resources.GetObject("splitter4.Visible")));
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
			// lblLocalServer
			// 
			this.lblLocalServer.AccessibleDescription = resources.GetString("lblLocalServer.AccessibleDescription");
			this.lblLocalServer.AccessibleName = resources.GetString("lblLocalServer.AccessibleName");
			this.lblLocalServer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblLocalServer.Anchor")));
			this.lblLocalServer.AutoSize = ((bool)(resources.GetObject("lblLocalServer.AutoSize")));
			this.lblLocalServer.BackColor = System.Drawing.SystemColors.Window;
			this.lblLocalServer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLocalServer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblLocalServer.Dock")));
			this.lblLocalServer.Enabled = ((bool)(resources.GetObject("lblLocalServer.Enabled")));
			this.lblLocalServer.Font = ((System.Drawing.Font)(resources.GetObject("lblLocalServer.Font")));
			this.lblLocalServer.Image = ((System.Drawing.Image)(resources.GetObject("lblLocalServer.Image")));
			this.lblLocalServer.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLocalServer.ImageAlign")));
			this.lblLocalServer.ImageIndex = ((int)(resources.GetObject("lblLocalServer.ImageIndex")));
			this.lblLocalServer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblLocalServer.ImeMode")));
			this.lblLocalServer.Location = ((System.Drawing.Point)(resources.GetObject("lblLocalServer.Location")));
			this.lblLocalServer.Name = "lblLocalServer";
			this.lblLocalServer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblLocalServer.RightToLeft")));
			this.lblLocalServer.Size = ((System.Drawing.Size)(resources.GetObject("lblLocalServer.Size")));
			this.lblLocalServer.TabIndex = ((int)(resources.GetObject("lblLocalServer.TabIndex")));
			this.lblLocalServer.Text = resources.GetString("lblLocalServer.Text");
			this.lblLocalServer.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLocalServer.TextAlign")));
			this.lblLocalServer.Visible = ((bool)(resources.GetObject("lblLocalServer.Visible")));
			// 
			// frmSecurityServers
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.lblLocalServer);
			this.Controls.Add(this.pnlBottom);
			this.Controls.Add(this.splitter3);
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
			this.Name = "frmSecurityServers";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmSecurityServers_Closing);
			this.Load += new System.EventHandler(this.frmSecurityServers_Load);
			this.pnlUpper.ResumeLayout(false);
			this.tabsUpper.ResumeLayout(false);
			this.pnlLower.ResumeLayout(false);
			this.tabsLower.ResumeLayout(false);
			this.pnlBottom.ResumeLayout(false);
			this.pnlGroups.ResumeLayout(false);
			this.tabsGroups.ResumeLayout(false);
			this.pnlRoles.ResumeLayout(false);
			this.tabsRoles.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#region Properties
		/// <summary>
		/// Derived from the upper tab page currently selected. A page that is neither users nor
		/// servers yields None, and every switch in the form treats None as a no-op.
		/// </summary>
		EditType EditTypeUpper
		{
			get
			{
				EditType et = EditType.None;
				
                // Equals on the page reference identifies which page is active. If no page were
                // selected, SelectedTab would be null and this call would throw.
                if (tabsUpper.SelectedTab.Equals(tabUpperUsers))
                    et = EditType.Users;
                else if (tabsUpper.SelectedTab.Equals(tabUpperServers))
                    et = EditType.Servers;
				
				return et;
			}
		}

		/// <summary>
		/// Mirrors EditTypeUpper for the lower tabs. SetLowerTabs leaves a single page in
		/// tabsLower, so in practice this is always the opposite of the upper type.
		/// </summary>
		EditType EditTypeLower
		{
			get
			{
				EditType et = EditType.None;
				
                if (tabsLower.SelectedTab.Equals(tabLowerUsers))
                    et = EditType.Users;
                else if (tabsLower.SelectedTab.Equals(tabLowerServers))
                    et = EditType.Servers;				
				return et;
			}
		}

		/// <summary>
		/// Resolves the same server as the Server property and turns it into a display string,
		/// using a fixed placeholder text when no server can be resolved.
		/// </summary>
		string ServerName
		{
			get
			{
				CWmServer ed = new CWmServer();
				switch (EditTypeUpper) 
				{
					case EditType.Servers:
						// Reads the first selected upper row. With no selection, SelectedItems[0]
						// throws, so callers must only read this while at least one server row is
						// selected.
						ed = lvUpper.SelectedItems[0].Tag as CWmServer;
						break;

					case EditType.Users:
						ed=_localServer;
						break;

					case EditType.None:
						break;
				}

				// if at one time no server was selected..
				if (ed != null)
				{
					// A server is null here when the selected row's tag is not a CWmServer, or
					// when no local server was found in the Users case.
					return ed.DisplayName;
				}
				else
				{
					return "Server Empty";
				}
			}
		}

		/// <summary>
		/// The server that edits apply to. On the Servers tab it is the first selected upper row,
		/// so with several servers selected only the first one counts. On the Users tab it is
		/// always the local server. For None it is a new, empty CWmServer.
		/// </summary>
		CWmServer Server
		{
			get
			{
				CWmServer ed = new CWmServer();
				
				switch (EditTypeUpper) 
				{
					case EditType.Servers:
						ed = lvUpper.SelectedItems[0].Tag as CWmServer;
						break;

					case EditType.Users:
						ed=_localServer;
						break;

					case EditType.None:
						break;
				}

				return ed;
			}
		}

		#endregion

		#region Events
		/// <summary>
		/// The form is hidden while the panes, roles and groups load, then shown again. If any step
		/// throws, for example because no local server was found and _localServer is null, the
		/// message goes to diagnostics and the steps after it, including setting Visible back to
		/// true, do not run.
		/// </summary>
		private void frmSecurityServers_Load(object sender, System.EventArgs e)
		{
			try
			{
				Visible = false;

				lblLocalServer.Text = this._localServer.DisplayName;

				// Calling the tab handler directly fills the upper and lower panes for the tab
				// selected at start, without waiting for a real tab change.
				tabsUpper_SelectedIndexChanged(this, new System.EventArgs());
				SetRolesList();
				SetGroupsList();
				// The role and group lists stay disabled until lvLower_Click sees a lower
				// selection, so no check box can act on an empty pair set.
				lvRoles.Enabled = false;
				lvGroups.Enabled = false;
				EnableToolbarButtons(false);
				// Removing the handler makes every toolbar button inert for read-only users,
				// including the properties toggle, which EnableToolbarButtons never disables.
				if (_isReadOnly)
				{
                    toolBar.ButtonClick -= new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
				}
				Visible = true;
			}
            catch (Exception ex)
            {
                CDiagnostics.WriteLine("frmSecurityServers_Load", ex.Message, CDiagnostics.DiagnosticLevel.Important);
            }
		}

        /// <summary>
        /// Takes the first matching datasource in dictionary order and stops there. If none is
        /// local, configured on the enterprise server and not deleted, _localDS and _localServer
        /// stay null.
        /// </summary>
        private void SetLocalDSAndServer()
        {
            foreach (CDatasource ds in _eServer.DatasourceData.Datasouces.Values)
            {
                if (ds.WmDSV.local && ds.WmDSV.configuredOnEnterpriseServer && !ds.WmDSV.deleted)
                {
                    _localDS = ds;
                    _localServer = _eServer.SecurityData.GetServer(ds);
                    break;
                }
            }
        }

		/// <summary>
		/// Saves the widths of the user columns and the server-name column under the same form, tab
		/// and header-text key that InitializeColumnHeaders reads.
		/// </summary>
		private void frmSecurityServers_Closing(object sender, CancelEventArgs e)
		{
			CPreferences.SetColumnWidth(this.Name, tabUpperUsers.Name,   colHeadUserName.Text,    colHeadUserName.Width);
			CPreferences.SetColumnWidth(this.Name, tabUpperUsers.Name,   colHeadUserFullName.Text, colHeadUserFullName.Width);
			CPreferences.SetColumnWidth(this.Name, tabUpperUsers.Name,   colHeadUserEmail.Text,    colHeadUserEmail.Width);
			CPreferences.SetColumnWidth(this.Name, tabUpperUsers.Name,  colHeadUserServer.Text,   colHeadUserServer.Width);
			CPreferences.SetColumnWidth(this.Name, tabUpperServers.Name, colHeadServerName.Text, colHeadServerName.Width);
		}

		/// <summary>
		/// In read-only mode the buttons keep the disabled state set in the constructor, whatever
		/// value is passed.
		/// </summary>
		private void EnableToolbarButtons(bool bEnabled)
		{
			if (!_isReadOnly)
			{
				tbbAdd.Enabled = bEnabled;
				tbbDelete.Enabled = bEnabled;
                tbbProperties.Enabled = bEnabled;
			}
		}
		
		/// <summary>
		/// A tab change rebuilds both panes. The buttons are then disabled, because the refill
		/// clears the selection the buttons would act on.
		/// </summary>
		private void tabsUpper_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            FillUpperPanel();
			EnableToolbarButtons(false);
		}

		private void tabsLower_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            FillLowerPanel();
		}

        /// <summary>
        /// A wait cursor marks a fill or an edit still in progress, and a click during that time is
        /// dropped.
        /// </summary>
        private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            if (this.Cursor == Cursors.WaitCursor)
                return;

            if (e.Button.Equals(tbbAdd))
            {
                // Add needs both panes to have a selection, because the new users or servers are
                // added across the upper selection.
                if (lvUpper.SelectedItems.Count == 0 || lvLower.SelectedItems.Count == 0)
                {
                    return;
                }

                // The lower list's kind decides what Add does. A user list runs the add-user
                // wizard against the selected servers. A server list runs the datasource picker to
                // add the selected users to more servers.
                switch (EditTypeLower)
                {
                    case EditType.Users:
                        // The wizard is opened for Server, which on the Servers tab is the first
                        // selected upper row. Its chosen users are then added to every selected
                        // upper server, not just that first one.
                        Form wizAddUser = new wizAddUser(this._eServer, this.Server);
                        DialogResult drAddUser = wizAddUser.ShowDialog(this);
                        if ((drAddUser != DialogResult.Cancel))
                        {
                            for (int j = 0; j < lvUpper.SelectedItems.Count; j++)
                            {
                                CWmServer s = lvUpper.SelectedItems[j].Tag as CWmServer;
                                // Each failed AddUser or AddInetUser shows its own error and the
                                // loop goes on, so one bad user does not stop the rest.
                                foreach (CUser wmUser in ((wizAddUser)wizAddUser).SelectedWMUsers)
                                {
                                    _eServer.SecurityData.AddUser(s, wmUser, ((wizAddUser)wizAddUser).DefaultRole, ((wizAddUser)wizAddUser).DefaultGroup);
                                    if (_eServer.SecurityData.LastServerCallError != null)
                                    {
                                        Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
                                    }        
                                }

                                foreach (CUser inetUser in ((wizAddUser)wizAddUser).SelectedInetUsers)
                                {
                                    _eServer.SecurityData.AddInetUser(s, inetUser, ((wizAddUser)wizAddUser).DefaultRole, ((wizAddUser)wizAddUser).DefaultGroup);
                                    
                                    if (_eServer.SecurityData.LastServerCallError != null)
                                    {
                                        Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
                                    }
                                }
                            }
                        }
                        break;

                    case EditType.Servers:
                        Form frmDataSource = new frmDatasources(_eServer);
                        ((frmDatasources)frmDataSource).ShowButtonControls(true);
                        frmDataSource.ShowDialog();
                        DialogResult dr = ((frmDatasources)frmDataSource).DialogResponse;
                        if (dr != DialogResult.Cancel)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            // New server memberships get the role row named "WebUserBasic" and the
                            // group row named "Everybody". Both rows must already be in the bottom
                            // lists, or the following Tag reads throw.
                            ListViewItem lviRole = FindRoleItemByTag(lvRoles, "WebUserBasic");
                            CRole role = lviRole.Tag as CRole;
                            ListViewItem lviGroup = FindGroupItemByTag(lvGroups, "Everybody");
                            CGroup grp = lviGroup.Tag as CGroup;
                            // Errors are collected across all datasources and users and shown
                            // together in one warning box, instead of one dialog per failure.
                            String errStr = "";
                            foreach (ListViewItem lvi in ((frmDatasources)frmDataSource).SelectedDatasources)
                            {
                                CDatasource ds = lvi.Tag as CDatasource;
                                string errLine = "";
                                CWmServer wms = _eServer.SecurityData.GetServer(ds);

                                for (int j = 0; j < lvUpper.SelectedItems.Count; j++)
                                {
                                    CUser user = lvUpper.SelectedItems[j].Tag as CUser;
                                    // A user who already exists on the target server is skipped,
                                    // so running Add again does not call AddUser twice for the
                                    // same pair.
                                    if (!IsUserInServer(user, wms))
                                    {
                                        _eServer.SecurityData.AddUser(wms, user, role, grp);
                                        if (_eServer.SecurityData.LastServerCallError != null)
                                        {
                                            errLine += "AddUser: [" + user.Name + "]\n";
                                            errLine += "Error:    " + Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallError.Message) + "\n\n";
                                        }

                                        _eServer.SecurityData.AddInetUser(wms, user, role, grp);

                                        if (_eServer.SecurityData.LastServerCallError != null)
                                        {
                                            errLine += "AddInetUser: [" + user.Name + "]\n";
                                            errLine += "Error:        " + Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallError.Message) + "\n\n";
                                        }
                                    }
                                    // Each user's error lines are added to the combined text and
                                    // then cleared, so the text of one user is never repeated
                                    // under the next.
                                    if (errLine != "")
                                        errStr += "\n" + errLine + "\n";
                                    errLine = "";
                                }
                            }
                            if (errStr != "")
                            {
                                MessageBox.Show("The following Errors were Encountered during the Add process..\n" + errStr,
                                    this.Text,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                            // Asks the datasource data to refresh after servers may have been
                            // added; the argument is passed as given.
                            _eServer.DatasourceData.SetRefresh(1);
                        }
                        frmDataSource.Dispose();
                        break;

                    case EditType.None:
                        break;
                }
                FillLowerPanel();
                lvLower.Focus();
            }
            else if (e.Button.Equals(tbbDelete))
            {
                // Delete removes memberships for each upper and lower pair. With no upper
                // selection there is nothing to remove from.
                if (lvUpper.SelectedItems.Count == 0)
                {
                    return;
                }

                CUser user=new CUser();
                CWmServer wms = new CWmServer();

                switch (EditTypeLower)
                {
                    case EditType.Users:
                        // Example: two selected servers and three selected users make six
                        // DeleteUser calls, each reporting its own error without stopping the
                        // loops.
                        for (int j = 0; j < lvUpper.SelectedItems.Count; j++)
                        {
                            wms = lvUpper.SelectedItems[j].Tag as CWmServer;
                            for (int i = 0; i < lvLower.SelectedItems.Count; i++)
                            {
                                user = lvLower.SelectedItems[i].Tag as CUser;
                                _eServer.SecurityData.DeleteUser(wms, user);
                                if (_eServer.SecurityData.LastServerCallError != null)
                                {
                                    Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
                                }
                            }
                        }
                        break;

                    case EditType.Servers:
                        for (int j = 0; j < lvUpper.SelectedItems.Count; j++)
                        {
                            user = lvUpper.SelectedItems[j].Tag as CUser;
                            for (int i = 0; i < lvLower.SelectedItems.Count; i++)
                            {
                                wms = lvLower.SelectedItems[i].Tag as CWmServer;
                                _eServer.SecurityData.DeleteUser(wms, user);
                                if (_eServer.SecurityData.LastServerCallError != null)
                                {
                                    Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
                                }
                            }
                        }
                        break;    

                    case EditType.None:
                        break;
                }
                // Skipped if the lower list is empty after the delete. FillLowerPanel then rebuilds
                // the list and reselects its first row anyway.
                if (lvLower.Items.Count > 0)
                {
                    lvLower.Items[0].Selected = true;
                    lvLower.Items[0].Focused = true;
                }
                this.FillLowerPanel();
                lvLower.Focus();
            }
            else if (e.Button.Equals(tbbProperties))
            {
                // The grid's visibility follows the toggle state first, so pressing the button
                // with no selection still shows or hides the grid and then returns.
                propertyGrid1.Visible = tbbProperties.Pushed;
                if (lvUpper.SelectedItems.Count == 0)
                {
                    return;
                }

                if (propertyGrid1.Visible)
                {
                    switch(EditTypeUpper)
                    {
                        case EditType.None:
                            break;
                        case EditType.Users:
                            // The cached _usp is reused while it is set. RefreshPropertyGrid
                            // replaces it on every lower click, or clears it while the grid is
                            // hidden, so it reflects the last clicked pair.
                            if (_usp == null)
                            {
                                // Builds preferences for the first selected upper user on Server,
                                // the local server in this orientation, along with that user's
                                // privileges and groups.
                                CUser wmUser = lvUpper.SelectedItems[0].Tag as CUser;
                                _usp = new CUserSecurityPrefs(wmUser, this._eServer, this.Server);

                                _usp.UserPrivileges = new ArrayList(_eServer.SecurityData.GetUserPrivileges(this.Server, wmUser).Values);
                                _usp.UserGroups = _eServer.SecurityData.GetUserGroups(wmUser, this.Server);
                            }

                            propertyGrid1.SelectedObject = _usp;
                            break;

                        case EditType.Servers:
                            CGroup group = lvUpper.SelectedItems[0].Tag as CGroup;

                            propertyGrid1.SelectedObject = group;
                            break;
                    }
                }
                else
                {
                    propertyGrid1.SelectedObject = null;
                }
            }
        }

		private void lvUpper_SelectedIndexChanged(object sender, System.EventArgs e)
        {
			// Called from lvUpper_Click and not wired as an event. The grid is emptied and is
			// enabled only while at most one row is selected in each pane, because one preferences
			// object describes one user and server pair.
			lvUpper.Cursor = Cursors.WaitCursor;
			this.Cursor = Cursors.WaitCursor;
			propertyGrid1.SelectedObject = null;
			if (lvUpper.SelectedItems.Count > 1 || lvLower.SelectedItems.Count > 1)
			{
				if (propertyGrid1.Visible)
				{
					propertyGrid1.Enabled = false;
				}
			}
			else
			{
				if (propertyGrid1.Visible)
				{
					propertyGrid1.Enabled = true;
				}
			}
			FillLowerPanel();
			this.Cursor = Cursors.Default;
			lvUpper.Cursor = Cursors.Default;
        }

		private void lvLower_Click(object sender, EventArgs e)
		{
            Cursor = Cursors.WaitCursor;
			lvLower.Cursor = Cursors.WaitCursor;
			// Without a lower selection the bottom lists and buttons keep their current state.
			// FillLowerPanel relies on this when it calls the handler on a list that stayed empty.
			if (lvLower.SelectedItems.Count == 0)
			{
				Cursor = Cursors.Default;
				lvLower.Cursor = Cursors.Default;
				return;
			}

			// A lower selection gives at least one pair, so role and group edits and the toolbar
			// become usable.
			lvRoles.Enabled = true;
			lvGroups.Enabled = true;
			EnableToolbarButtons(true);
			
			FillBottomPanel();
			RefreshPropertyGrid();
			Cursor = Cursors.Default;
			lvLower.Cursor = Cursors.Default;
		}

		private void RefreshPropertyGrid()
		{
			// Clearing _usp while the grid is hidden makes the Properties button build a new
			// object the next time the grid is shown.
			if (!propertyGrid1.Visible)
			{
				propertyGrid1.SelectedObject = null;
				_usp = null;
				return;
			}

			// The grid only edits one pair. With no lower row, or several rows in either pane, it
			// is left empty.
			if (lvLower.SelectedItems.Count == 0 || lvUpper.SelectedItems.Count >1 || lvLower.SelectedItems.Count >1)
			{
				propertyGrid1.SelectedObject = null;
			}
			else
			{
				CWmServer wms       = new CWmServer();
				CUser     user      = new CUser();
				switch (EditTypeLower)
				{
					case EditType.Users:
						wms = lvUpper.SelectedItems[0].Tag as CWmServer;
						user = lvLower.SelectedItems[0].Tag as CUser;
						// Remembers the user clicked in the lower list so ShowUpperUsers can
						// select the same user after a tab switch.
						_SelectedUser=user.Name;
						break;
						
					case EditType.Servers:
						user = lvUpper.SelectedItems[0].Tag as CUser;
						wms = lvLower.SelectedItems[0].Tag as CWmServer;
						break;

					case EditType.None:
						break;
				}

				if (EditTypeLower != EditType.None)
				{
					// A new preferences object is built on every lower click, so the grid always
					// shows the server's current privileges and groups for the clicked pair.
					_usp = new CUserSecurityPrefs(user, this._eServer, wms);
					_usp.UserPrivileges = new ArrayList(_eServer.SecurityData.GetUserPrivileges(wms, user).Values);
					_usp.UserGroups = _eServer.SecurityData.GetUserGroups(user, wms);

                    if (propertyGrid1.Visible)
                        propertyGrid1.SelectedObject = _usp;
				}
			}
			propertyGrid1.Refresh();
		}

		
		/// <summary>
		/// Local enterprise-server datasources go to the front and others configured on the
		/// enterprise server go to the end; deleted ones are skipped. Because each local one is
		/// inserted at index 0, they appear in reverse order. Example: visiting local A, configured
		/// B, then local C gives [C, A, B].
		/// </summary>
		private ArrayList GetNonDeletedDatasources()
		{
			ArrayList dsList = new ArrayList();
			CDatasources dss = _eServer.DatasourceData.GetDatasources();

			foreach (CDatasource ds in dss.Values)
			{
				// A datasource that is both local-enterprise and configured matches the first
				// branch only, so it is listed once.
				if (!ds.WmDSV.deleted && ds.WmDSV.enterpriseServer && ds.WmDSV.local )
				{
					dsList.Insert(0, ds);
				}
				else if (!ds.WmDSV.deleted && ds.WmDSV.configuredOnEnterpriseServer)
				{
					dsList.Add(ds);
				}
			}
			return dsList;
		}

		/// <summary>
		/// Same ordering as GetNonDeletedDatasources, but deleted datasources are kept.
		/// </summary>
		private ArrayList GetDatasources()
		{
			ArrayList dsList = new ArrayList();
			CDatasources dss = _eServer.DatasourceData.GetDatasources();
			foreach (CDatasource ds in dss.Values)
			{
				if (ds.WmDSV.enterpriseServer && ds.WmDSV.local)
				{
					dsList.Insert(0, ds);
				}
				else if (ds.WmDSV.configuredOnEnterpriseServer)
				{
					dsList.Add(ds);
				}
			}
			return dsList;
		}
		
		  
		private void ShowUpperUsers()
		{
			lvUpper.Cursor = Cursors.WaitCursor;
			this.Cursor = Cursors.WaitCursor;

			// Server resolves to the local server on this tab, so the upper pane lists the local
			// server's users, each tagged with its CUser.
			ArrayList users = this._eServer.SecurityData.GetUsers(Server);
			ClearTab(lvUpper);
			lvUpper.BeginUpdate();
            // Columns are added after ClearTab removed the old ones, so the shared user headers
            // are never attached to lvUpper twice.
            lvUpper.Columns.AddRange(new ColumnHeader[] { colHeadUserName,colHeadUserFullName,colHeadUserEmail,colHeadUserServer});
			foreach (CUser user in users)
			{
				ListViewItem lvi = lvUpper.Items.Add(user.Name);
				lvi.SubItems.Add(String.Format("{0}, {1}", user.LastName, user.FirstName));
                lvi.SubItems.Add(user.Email);
                lvi.SubItems.Add(this.Server.DisplayName);
				lvi.Tag = user;
			}

			lvUpper.EndUpdate();

			// A failed call with a known server posts the stripped error to the status bar. A
			// successful call posts an empty message to clear an earlier error.
			if ((_eServer.SecurityData.LastServerCallError != null) && (Server != null))
			{
				string sMsg = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
				CStatusMessageArgs eMsg = new CStatusMessageArgs(sMsg, CStatusMessageArgs.AlertLevels.Error);
				base.RaiseStatusMessage(eMsg);
			}
			else if (Server != null)
			{
				CStatusMessageArgs eMsg = new CStatusMessageArgs("", CStatusMessageArgs.AlertLevels.Information);
				base.RaiseStatusMessage(eMsg);
			}
			// Restores the user last clicked in the lower pane, so the selection survives the
			// rebuild.
			SelectLVItem(lvUpper, _SelectedUser);

			lvUpper.Cursor = Cursors.Default;
			this.Cursor = Cursors.Default;                
		}

		/// <summary>
		/// Selects the first row whose text equals the search string exactly and scrolls it into
		/// view; no match leaves the selection unchanged.
		/// </summary>
		private void SelectLVItem(ListView lvw, string strSearch)
		{
			foreach(ListViewItem lvi in lvw.Items)
			{
				if (lvi.Text == strSearch)
				{
					lvi.Selected=true;
					lvi.EnsureVisible();
					break;
				}
			}
		}
		/// <summary>
		/// Returns the first row whose text matches exactly, or null when none does.
		/// </summary>
		private ListViewItem GetLVItem(ListView lvw, string strSearch)
		{
			foreach(ListViewItem lvi in lvw.Items)
			{
				if (lvi.Text == strSearch)
				{
					return lvi;
				}
			}
			return null;
		}



		private void ShowUpperServers()
		{
			lvUpper.Cursor = Cursors.WaitCursor;
			this.Cursor = Cursors.WaitCursor;

			// Servers come from the non-deleted datasources in GetNonDeletedDatasources order, so
			// local enterprise servers are listed first.
			ArrayList dss = this.GetNonDeletedDatasources();
			ArrayList servers = _eServer.SecurityData.GetDSServers(dss);
			ClearTab(lvUpper);

			lvUpper.BeginUpdate();
			lvUpper.Columns.AddRange(new ColumnHeader[]{colHeadServerName});
			foreach (CWmServer server in servers)
			{
				ListViewItem lvi = lvUpper.Items.Add(server.DisplayName);
				lvi.Tag = server;
			}

			lvUpper.EndUpdate();

			// The status bar shows the last call's error, or is cleared when the call succeeded.
			if ((_eServer.SecurityData.LastServerCallError != null))
			{
                string sMsg = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
				CStatusMessageArgs eMsg = new CStatusMessageArgs(sMsg, CStatusMessageArgs.AlertLevels.Error);
				base.RaiseStatusMessage(eMsg);
			}
			else
			{
				CStatusMessageArgs eMsg=new CStatusMessageArgs("",CStatusMessageArgs.AlertLevels.Information);
				base.RaiseStatusMessage(eMsg);
			}

			lvUpper.Cursor = Cursors.Default;
			this.Cursor = Cursors.Default;

		}

		/// <summary>
		/// Removes rows and columns inside one update block, so the list is drawn once, empty,
		/// instead of row by row.
		/// </summary>
		private void ClearTab(ListViewEx lvTab)
		{
			lvTab.BeginUpdate();

			lvTab.Items.Clear();
			lvTab.Columns.Clear();
			lvTab.Refresh();

			lvTab.EndUpdate();
		}

		/// <summary>
		/// Lower columns depend on the upper type because the lower pane lists the opposite kind:
		/// servers with a count column under users, users under servers.
		/// </summary>
		private void SetLowerColumns()
		{
			lvLower.BeginUpdate();
			lvLower.Items.Clear();
			lvLower.Columns.Clear();
            lvLower.Refresh();

			switch (EditTypeUpper)
			{
				case EditType.Users:
					lvLower.Columns.AddRange(new ColumnHeader[] { colHeadServerName,colHeadServerCount});
					break;

				case EditType.Servers:
					lvLower.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]{colHeadUserName,colHeadUserFullName,colHeadUserEmail,colHeadUserServer});
					break;

				case EditType.None:
					break;
			}
            lvLower.Refresh();
			lvLower.EndUpdate();                        
		}

        /// <summary>
        /// Joins a server name and a user name with a colon, for example "srvA" and "bob" give
        /// "srvA:bob".
        /// </summary>
        private string UserKey(string ServerName, string UserName)
        {
            string sKey = ServerName + ":" + UserName;
            return sKey;
        }

		/// <summary>
		/// Lists the users of every selected upper server once each, keyed by user name. UserCount
		/// tells how many of the selected servers that user appears on.
		/// </summary>
		private void ShowLowerUsers()
		{
            if(lvUpper.SelectedItems.Count == 0)
                return;

			this.Cursor = Cursors.WaitCursor;
			lvLower.Cursor = Cursors.WaitCursor;

			ArrayList users = null;
			lvLower.BeginUpdate();
			// The table stores the first CUser object seen for each name, and later hits only
			// raise its count, so the row's tag is that first instance.
			Hashtable userHT = new Hashtable();

			CWmServer wms = new CWmServer();

			Hashtable servers = new Hashtable();
			for (int j = 0; j < lvUpper.SelectedItems.Count; j++)
			{
				wms = lvUpper.SelectedItems[j].Tag as CWmServer;
				servers.Add(wms.Name, wms);

				users = _eServer.SecurityData.GetUsers(wms);
				if (_eServer.SecurityData.LastServerCallError != null)
				{
                    string sMsg = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
					CStatusMessageArgs eMsg = new CStatusMessageArgs(sMsg, CStatusMessageArgs.AlertLevels.Error);
					base.RaiseStatusMessage(eMsg);
				}
				else
				{
					CStatusMessageArgs eMsg=new CStatusMessageArgs("",CStatusMessageArgs.AlertLevels.Information);
					base.RaiseStatusMessage(eMsg);
				}

				if (users != null)
				{
					foreach (CUser usr in users)
					{
						// Example: with servers S1 and S2 selected, a user on both ends with count
						// 2, and a user only on S2 ends with count 1.
						if (!userHT.ContainsKey(usr.Name))
						{
                            usr.UserCount = 1;
							userHT.Add(usr.Name, usr);
						}
						else
						{
							CUser wmUser = (CUser)userHT[usr.Name];
							userHT.Remove(usr.Name);
                            wmUser.UserCount = wmUser.UserCount + 1;
							userHT.Add(usr.Name, wmUser);
						}
					}
				}
			}               
			
			foreach (CUser wmUser in userHT.Values)
			{
				ListViewItem lvi = lvLower.Items.Add(wmUser.Name);

				lvi.SubItems.Add(String.Format("{0}, {1}", wmUser.LastName, wmUser.FirstName));

				lvi.SubItems.Add(wmUser.Email);

				// With one server selected the fourth column repeats that server's name; with
				// several it shows how many selected servers hold the user.
				if (lvUpper.SelectedItems.Count == 1)
				{
					lvi.SubItems.Add(wms.Name);
				}
				else
				{
                    lvi.SubItems.Add(wmUser.UserCount.ToString());
				}

				lvi.Tag = wmUser;

				// Rows shaded light gray belong to users missing from at least one selected
				// server. Example: three servers selected and a count of 2 gives a gray row.
				if (wmUser.UserCount != lvUpper.SelectedItems.Count)
				{
					SetLVIBackColor(lvi, Color.LightGray);
				}
				else
				{
					SetLVIBackColor(lvi, SystemColors.Window);
				}
			}

			lvLower.EndUpdate();
			this.Cursor = Cursors.Default;
			lvLower.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Sub-item 0 is the row itself, whose color lvi.BackColor already sets, so the loop starts
		/// at 1.
		/// </summary>
		private void SetLVIBackColor(ListViewItem lvi, Color backColor)
		{
			lvi.BackColor = backColor;
            for (int i = 1; i < lvi.SubItems.Count; i++)
				lvi.SubItems[i].BackColor = backColor;
		}

		/// <summary>
		/// For each selected upper user, checks every server from the non-deleted datasources and
		/// counts how many selected users it holds. This makes one membership query per user and
		/// server.
		/// </summary>
		private void ShowLowerServers()
		{
            if (lvUpper.SelectedItems.Count == 0)
                return;

			this.Cursor = Cursors.WaitCursor;
			lvLower.Cursor = Cursors.WaitCursor;
			lvLower.BeginUpdate();

			ArrayList dss = GetNonDeletedDatasources();
			ArrayList servers = _eServer.SecurityData.GetDSServers(dss);
			
			if (_eServer.SecurityData.LastServerCallError != null)
			{
				string sMsg = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
				CStatusMessageArgs eMsg = new CStatusMessageArgs(sMsg, CStatusMessageArgs.AlertLevels.Error);
				base.RaiseStatusMessage(eMsg);
			}

			// Keyed by server name. UserCheckCount is written on the CWmServer objects returned by
			// GetDSServers, so each rebuild must start it again at 1.
			Hashtable userHT = new Hashtable();

			for (int j = 0; j < lvUpper.SelectedItems.Count; j++)
			{
				CUser user = lvUpper.SelectedItems[j].Tag as CUser;

				foreach (CWmServer wms in servers)
				{
					if (IsUserInServer(user, wms))
					{
						if (!userHT.ContainsKey(wms.Name))
						{
							wms.UserCheckCount = 1;
							
							userHT.Add(wms.Name, wms);
						}
						else
						{
							CWmServer tServer = (CWmServer)userHT[wms.Name];
							userHT.Remove(wms.Name);
							tServer.UserCheckCount = tServer.UserCheckCount + 1;
							userHT.Add(tServer.Name, tServer);
						}
					}
				}
			}

			foreach (CWmServer wms in userHT.Values)
			{
				ListViewItem lvi = lvLower.Items.Add(wms.DisplayName);

				string sCount = wms.UserCheckCount.ToString();
				lvi.SubItems.Add(sCount);

                // Gray marks a server that does not hold all selected users. Example: two users
                // selected and a server holding one of them gives count 1 and a gray row.
                if (wms.UserCheckCount != lvUpper.SelectedItems.Count)
				{
					SetLVIBackColor(lvi, Color.LightGray);
				}
				else
				{
					SetLVIBackColor(lvi, SystemColors.Window);
				}
				lvi.Tag = wms;
			}

			lvLower.EndUpdate();
			this.Cursor = Cursors.Default;
			lvLower.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Membership means the server returns user data for this user. A failed call counts as not
		/// a member, and so does a null result.
		/// </summary>
		bool IsUserInServer(CUser user, CWmServer server )
		{
			bool bRet = false;

			WebServices.WmLdapApi.WmUserData wmUser = _eServer.SecurityData.GetUserDataByServer(user, server.WMS);
			if (_eServer.SecurityData.LastServerCallError != null)
			{
				return bRet;
			}

			if (wmUser != null)
			{
				bRet = true;
			}

			return bRet;
		}



		/// <summary>
		/// The lower tab strip is rebuilt with one page of the opposite kind, so EditTypeLower
		/// follows EditTypeUpper.
		/// </summary>
		private void SetLowerTabs()
		{
            // Changing the tab pages and SelectedTab raises tabsLower.SelectedIndexChanged. The
            // flag makes FillLowerPanel return at once until the columns and counters are set.
            this._enableLowerPanelChange = false;

			switch (EditTypeUpper)
			{
				case EditType.Users:
					tabsLower.TabPages.Clear();
					tabsLower.TabPages.AddRange(new System.Windows.Forms.TabPage[]{tabLowerServers});
					tabsLower.SelectedTab = tabLowerServers;
					break;

				case EditType.Servers:
					tabsLower.TabPages.Clear();
					tabsLower.TabPages.AddRange(new System.Windows.Forms.TabPage[]{ tabLowerUsers});
					tabsLower.SelectedTab = tabLowerUsers;
					break;

				case EditType.None:
					break;
			}

            // After the columns are rebuilt and the role and group counts are reset,
            // FillUpperPanel fills the lower list itself.
            SetLowerColumns();
            ResetRolesCounter();
            ResetGroupsCounter();
            this._enableLowerPanelChange = true;
		}
		
		
		/// <summary>
		/// lvUpper is cleared before SetLowerTabs so the shared headers leave the upper list before
		/// SetLowerColumns gives them to the lower list.
		/// </summary>
		private void FillUpperPanel()
		{
			lvUpper.Cursor = Cursors.WaitCursor;
			this.Cursor = Cursors.WaitCursor;
			propertyGrid1.SelectedObject = null;
			ClearTab(lvUpper);

			SetLowerTabs();
            switch (EditTypeUpper)
            {
			    case EditType.Users:
				    DisplayStatus("Loading Local Users Information", CStatusMessageArgs.AlertLevels.Information);
				    ShowUpperUsers();
				    break;
					
			    case EditType.Servers:
				    DisplayStatus("Loading Local Users Associated Servers", CStatusMessageArgs.AlertLevels.Information);
				    ShowUpperServers();
				    break;

			    case EditType.None:
				    break;
            }
			// The lower pane depends on the new upper rows and their selection, so it is filled
			// only after the upper list is complete.
			FillLowerPanel();
			DisplayStatus("", CStatusMessageArgs.AlertLevels.Information);

			lvUpper.Cursor = Cursors.Default;
			this.Cursor = Cursors.Default;
		}
		
		/// <summary>
		/// Rebuilds the lower pane for the current upper selection, selects its first row and hands
		/// over to lvLower_Click. That step refills the role and group check boxes and the property
		/// grid.
		/// </summary>
		private void FillLowerPanel()
		{
            if (this._enableLowerPanelChange == false)
                return;

			this.Cursor = Cursors.WaitCursor;
			lvLower.Cursor = Cursors.WaitCursor;
            lvLower.Items.Clear();
			// Counts from the previous selection are zeroed first, so the check boxes never show
			// stale states while the new lists load.
			ClearBottomPanel();
			
			switch (EditTypeLower)
			{
				case EditType.Users:
					DisplayStatus("Loading User(s) Information for Selected Servers", CStatusMessageArgs.AlertLevels.Information);
					ShowLowerUsers();
					break;
					
				case EditType.Servers:
					DisplayStatus("Loading Server(s) Information for Selected Users", CStatusMessageArgs.AlertLevels.Information);
					ShowLowerServers();
					break;

				case EditType.None:
					break;
			}

			if (lvLower.Items.Count > 0)
			{
				lvLower.Items[0].Selected = true;
				lvLower.Items[0].EnsureVisible();
				lvLower.Items[0].Focused = true;
			}
			
			// Called directly so the bottom panel follows the new first row. If the list stayed
			// empty, the handler returns without changing the bottom panel.
			lvLower_Click(this, new EventArgs());

			DisplayStatus("", CStatusMessageArgs.AlertLevels.Information);
			this.Cursor = Cursors.Default;
			lvLower.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Marks only the first group whose name equals the default name. If no name matches, every
		/// flag stays as it was.
		/// </summary>
		private void SetDefaultGroup(ArrayList GrpList, string DefaultGrpName)
		{
			foreach (CGroup grp in GrpList)
			{
				if (grp.Name == DefaultGrpName)
				{
					grp.IsDefaultGroup = true;
					break;
				}
			}
		}

		/// <summary>
		/// Rewrites the upper row's texts from its CUser tag after a property edit; the row needs
		/// the four user columns.
		/// </summary>
		private void UpdateListViewItem(ListViewItem lvi)
		{
			if (lvi.Tag is CUser)
			{
				CUser wmUser = lvi.Tag as CUser;
				lvi.SubItems[0].Text = wmUser.Name;
				lvi.SubItems[1].Text = String.Format("{0}, {1}", wmUser.LastName, wmUser.FirstName);
				lvi.SubItems[2].Text = wmUser.Email;
				lvi.SubItems[3].Text = this.Server.DisplayName;
			}
		}

		private void UpdateLowerListViewItem(ListViewItem lvi, int iCount)
		{
			if (lvi.Tag is CUser)
			{
				CUser wmUser = lvi.Tag as CUser;
				lvi.SubItems[0].Text = wmUser.Name;
				lvi.SubItems[1].Text = String.Format("{0}, {1}", wmUser.LastName, wmUser.FirstName);
				lvi.SubItems[2].Text = wmUser.Email;
				lvi.SubItems[2].Text = this.Server.DisplayName;
			}
			else if (lvi.Tag is CWmServer)
			{
				lvi.SubItems[1].Text = lvi.SubItems[1].Text + "x";
			}
		}

		/// <summary>
		/// Changes made in the grid go straight to the selected object. This handler only reverts
		/// failed role edits and refreshes the upper row text.
		/// </summary>
		private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
            if (this._inPropertyValueChanged)
				return;

			this._inPropertyValueChanged = true;

            if (e.OldValue != e.ChangedItem.Value)
            {
                if (((PropertyGrid)s).SelectedObject is CRoleSecurityPrefs)
                {
                    CRoleSecurityPrefs roleSecPrefs = ((PropertyGrid)s).SelectedObject as CRoleSecurityPrefs;
                    if (_eServer.SecurityData.LastServerCallError != null)
                    {
                        Constants.ShowExceptionError(_className, _eServer.SecurityData.LastServerCallError);
                        // When the last server call failed, the changed property is written back
                        // to its old value by name through reflection, so the grid does not keep a
                        // value the server did not accept.
                        PropertyInfo pfi = roleSecPrefs.GetType().GetProperty(e.ChangedItem.PropertyDescriptor.Name);
                        pfi.SetValue(roleSecPrefs, e.OldValue, null);
                    }
                }

                // Only the first selected upper row is refreshed, which matches the grid editing a
                // single pair.
                if (lvUpper.SelectedItems.Count > 0)
                {
                    ListViewItem lvi = lvUpper.SelectedItems[0];
                    UpdateListViewItem(lvi);
                }
            }
			this._inPropertyValueChanged = false;
		}

		private void lvUpper_DoubleClick(object sender, System.EventArgs e)
		{
		}
		
		private void lvUpper_Click(object sender, System.EventArgs e)
		{
			// A wait cursor on the upper list means a fill is under way, and the click is ignored.
			if (lvUpper.Cursor == Cursors.WaitCursor)
			{
				return;
			}
			this.Cursor = Cursors.WaitCursor;
			lvUpper.Cursor = Cursors.WaitCursor;

			EnableToolbarButtons(false);

			// Selection handling runs from the click, because the SelectedIndexChanged handler is
			// not attached to the list.
			this.lvUpper_SelectedIndexChanged(sender, e);
			this.Cursor = Cursors.Default;
			lvUpper.Cursor = Cursors.Default;
		}
		
		#endregion

		#region ROLES LISTVIEW

		/// <summary>
		/// Roles are filled before groups; both recount from the server for every selected pair.
		/// </summary>
		private void FillBottomPanel()
		{
			ShowLowerRoles();
			ShowLowerGroups();
		}

		private void ClearLVList(ListViewEx lvEX)
		{
			lvEX.BeginUpdate();

			for (int i = 1; i < lvEX.Items.Count; i++)
			{
				ListViewItem lvi = (ListViewItem)lvEX.Items[i];
				foreach (ListViewItem.ListViewSubItem lvsi in lvi.SubItems)
				{
					ListViewEmbeddedControl emCtrl = lvEX.GetEmbeddedControl(lvsi);
					if (emCtrl != null)
					{
						lvEX.RemoveEmbeddedControl(lvsi, emCtrl.Control);
						lvEX.Controls.Remove(emCtrl.Control);
					}
				}
				lvi.Remove();
			}
			lvEX.EndUpdate();
		}

		/// <summary>
		/// Embedded check boxes are child controls of the list. They are detached from the sub-item
		/// and removed from the list's controls before the row goes, so no control is left behind.
		/// </summary>
		private void RemoveLVI(ListViewEx lvEX, ListViewItem lvi)
		{
			foreach (ListViewItem.ListViewSubItem lvsi in lvi.SubItems)
			{
				ListViewEmbeddedControl emCtrl = lvEX.GetEmbeddedControl(lvsi);
				if (emCtrl != null)
				{
					lvEX.RemoveEmbeddedControl(lvsi, emCtrl.Control);
					lvEX.Controls.Remove(emCtrl.Control);
				}
			}
			lvi.Remove();
		}
		
		/// <summary>
		/// Null becomes an empty string, and the text is written only when it differs, to avoid
		/// redrawing unchanged cells.
		/// </summary>
		private void SetLVSIValue(ListViewItem.ListViewSubItem lvsi, string newValue)
		{
			string sNewValue = (newValue == null) ? "" : newValue;
			
			if (!lvsi.Text.Equals(sNewValue))
				lvsi.Text = sNewValue;
		}

		/// <summary>
		/// Syncs the role rows with the server's role table: rows whose role is gone are removed,
		/// known roles are refreshed and new roles get a new row.
		/// </summary>
		private void SetRolesList()
		{
			ClearLVList(lvRoles);

			Hashtable roles = new Hashtable();
			roles = _eServer.SecurityData.GetRolesHT();

			if (_eServer.SecurityData.LastServerCallError != null)
			{
                string sMsg = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
				CStatusMessageArgs eMsg = new CStatusMessageArgs(sMsg, CStatusMessageArgs.AlertLevels.Error);
				base.RaiseStatusMessage(eMsg);
			}

			// Walks backwards so removing a row does not shift the indexes of rows not yet
			// visited.
			for (int i = lvRoles.Items.Count - 1; i >= 0; i--)
			{
				ListViewItem lvi = lvRoles.Items[i];
				
				CRole role = lvi.Tag as CRole;

				if (!roles.ContainsValue(role))
					RemoveLVI(lvRoles, lvi);
			}

            IDictionary roleDictionary = roles;
            // The table is enumerated under its sync root so it cannot change while the rows are
            // matched against it.
            lock (roleDictionary.SyncRoot)
            {
                foreach (CRole role in roleDictionary.Values)
                {
                    // A role already matched by Equals updates its row; otherwise a new check box
                    // row is added.
                    if (!UpdateRoleLV(role)) AddRole(role);
                    lvRoles.UpdateEmbeddedControls();
                }
            }
		}

		/// <summary>
		/// Finds the row whose role Equals the given role and redraws it, using the number of
		/// selected role rows as the total.
		/// </summary>
		private bool UpdateRoleLV(CRole role)
		{
			foreach (ListViewItem lvi in lvRoles.Items)
			{
				CRole r = lvi.Tag as CRole;
				if(r.Equals(role))
				{
					UpdateRoleLVI(lvi, role, lvRoles.SelectedItems.Count);
					return true;
				}
			}
			return false;
		}

		private void AddRole(CRole role)
		{
			if(role == null)
				return;

            ListViewItem lvi = null;
			//this method adds a role to an existing list
			lvi = GetNewRoleRow();
			// The tag must be set before ResetRolesCounter, which finds the row by that tag.
			lvi.Tag = role;
            ResetRolesCounter(role);
			// BlockMode is on only while the new row is drawn and is switched back off right
			// after.
			_eServer.DatasourceData.BlockMode = true;
			UpdateRoleLVI(lvi, role, lvUpper.SelectedItems.Count);
			_eServer.DatasourceData.BlockMode = false;
		}


		/// <summary>
		/// Adds a blank cell for every column after the first, then embeds a check box in the
		/// role-name cell. The check box's tag points back to the row, so a click can find the row
		/// and its role.
		/// </summary>
		private ListViewItem GetNewRoleRow()
		{
			ListViewItem.ListViewSubItem t = null;
            
			ListViewItem lvi = lvRoles.Items.Add("");
            for (int x = 1; x < lvRoles.Columns.Count; x++)
            {
                lvi.SubItems.Add("");
            }
			
			//populate it with embedded controls
			try
			{
				t = lvi.SubItems[(lvRoles.Columns.IndexOf(colName))];
				CheckBox c1 = new CheckBox();
				c1.CheckAlign = ContentAlignment.MiddleLeft;
				c1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8);
				
				// Removing a handler that was never added does nothing, so read-only check boxes
				// simply have no click behavior.
				if (_isReadOnly)
				    c1.Click -= new System.EventHandler(this.OnRoleClicked);
				else
                    c1.Click += new System.EventHandler(this.OnRoleClicked);
                
				c1.Tag = lvi;
				lvRoles.AddEmbeddedControl(t,c1);
			}
			catch {}
			return lvi;
		}

		/// <summary>
		/// For each pair of an upper and a lower selection, counts how many pairs hold each role.
		/// The checkboxes then show all, none or some.
		/// </summary>
		private void ShowLowerRoles()
		{
            if (lvUpper.SelectedItems.Count == 0 || lvLower.SelectedItems.Count == 0)
                return;

			// Counts are zeroed first because the role objects on the row tags keep their counts
			// from the last fill.
			ResetRolesCounter();
			Hashtable roleHT = new Hashtable();

			try
			{
                switch (EditTypeLower)
                {
                    case EditType.Servers:
                        for (int j = 0; j < lvUpper.SelectedItems.Count; j++)
                        {
                            CUser user = lvUpper.SelectedItems[j].Tag as CUser;
                            ArrayList roles = new ArrayList();
                            for (int i = 0; i < lvLower.SelectedItems.Count; i++)
                            {
                                CWmServer wms = lvLower.SelectedItems[i].Tag as CWmServer;
                                roles = _eServer.SecurityData.GetUserRoles(user, wms);

                                if (_eServer.SecurityData.LastServerCallError != null)
                                {
                                    string sMsg = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
                                    CStatusMessageArgs eMsg = new CStatusMessageArgs(sMsg, CStatusMessageArgs.AlertLevels.Error);
                                    base.RaiseStatusMessage(eMsg);
                                }
                                else
                                {
                                    foreach (CRole role in roles)
                                    {
                                        // The first pair holding a role stores its object with a
                                        // count of 1; later pairs raise that count. A failed role
                                        // query adds nothing for that pair.
                                        if (!roleHT.ContainsKey(role.Name))
                                        {
                                            role.SelectedItemCount = 1;
                                            roleHT.Add(role.Name, role);
                                        }
                                        else
                                        {
                                            CRole tRole = (CRole)roleHT[role.Name];
                                            roleHT.Remove(role.Name);
                                            tRole.SelectedItemCount = tRole.SelectedItemCount + 1;
                                            roleHT.Add(role.Name, tRole);
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    case EditType.Users:
                        for (int j = 0; j < lvUpper.SelectedItems.Count; j++)
                        {
                            CWmServer wms = lvUpper.SelectedItems[j].Tag as CWmServer;
                            ArrayList roles = new ArrayList();
                            for (int i = 0; i < lvLower.SelectedItems.Count; i++)
                            {
                                CUser user = lvLower.SelectedItems[i].Tag as CUser;
                                roles = _eServer.SecurityData.GetUserRoles(user, wms);

                                if (_eServer.SecurityData.LastServerCallError != null)
                                {
                                    string sMsg = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
                                    CStatusMessageArgs eMsg = new CStatusMessageArgs(sMsg, CStatusMessageArgs.AlertLevels.Error);
                                    base.RaiseStatusMessage(eMsg);
                                }
                                else
                                {
                                    foreach (CRole role in roles)
                                    {
                                        if (!roleHT.ContainsKey(role.Name))
                                        {
                                            role.SelectedItemCount = 1;
                                            roleHT.Add(role.Name, role);
                                        }
                                        else
                                        {
                                            CRole tRole = (CRole)roleHT[role.Name];
                                            roleHT.Remove(role.Name);
                                            tRole.SelectedItemCount = tRole.SelectedItemCount + 1;
                                            roleHT.Add(role.Name, tRole);
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    case EditType.None:
                        break;
                }

                // The total is upper count times lower count. Example: two users and three servers
                // give 6 pairs, and a role held in 4 of them shows as indeterminate.
                int totalUpperItems = lvUpper.SelectedItems.Count * lvLower.SelectedItems.Count;
                foreach (CRole role in roleHT.Values)
                {
                    // The row is found by role name and its tag is replaced by the counted role
                    // object, so later handlers read these counts.
                    ListViewItem lvi = FindRoleItemByTag(lvRoles, role.Name);
                    lvi.Tag = role;
                    UpdateRoleLVI(lvi, role, totalUpperItems);
                }
			}
            catch (System.Exception ex)
            {
                string sMsg = Constants.StripRMIFromMessage(ex.Message);
                CStatusMessageArgs eMsg = new CStatusMessageArgs(sMsg, CStatusMessageArgs.AlertLevels.Error);
                base.RaiseStatusMessage(eMsg);
            }
		}


		/// <summary>
		/// Adds or removes the clicked role for every selected pair. It then rebuilds the bottom
		/// panel from the server through lvLower_Click, so the counts adjusted during the loop only
		/// matter until that rebuild.
		/// </summary>
		private void OnRoleClicked(object sender, EventArgs e)
		{
			// Both panes need a selection to form at least one pair.
			if (lvUpper.SelectedItems.Count == 0 || lvLower.SelectedItems.Count == 0)
			{
				return;
			}

			// Any wait cursor means another fill or edit is running, and the click is dropped.
			if (lvLower.Cursor == Cursors.WaitCursor || lvUpper.Cursor == Cursors.WaitCursor || lvRoles.Cursor == Cursors.WaitCursor || this.Cursor == Cursors.WaitCursor)
			{
				return;
			}
			this.Cursor = Cursors.WaitCursor;
			lvRoles.Cursor = Cursors.WaitCursor;

			frmPopUpMessage frm = new frmPopUpMessage(true); 
			string sMsg;

			CheckBox cCheckBox = sender as CheckBox;
			ListViewItem lvi = cCheckBox.Tag as ListViewItem;
			CRole role = lvi.Tag as CRole;

			// Pairs are counted the same way as in ShowLowerRoles, so a single pair never needs
			// confirmation.
			int totalItems = lvUpper.SelectedItems.Count * lvLower.SelectedItems.Count;

			// The check box state after the click picks the action: Checked adds the role and
			// Unchecked removes it. Any other state does nothing before the final refresh.
			if (cCheckBox.CheckState == CheckState.Checked)
			{
				// A prompt appears only for several pairs and only until a "to all" answer is
				// stored. After that, the stored answer decides on its own.
				if (totalItems > 1 && !_msgYesNoToAll)
				{
					sMsg = "Role: [" + role.DisplayName + "]\n\n";
					sMsg += GetSelectedUsers();
					sMsg += "\n";
					sMsg += "\nThe selected role will be added to the selected user(s).\nWould you like to continue? \n";
					frm.ShowMessage("User Security Editor", sMsg);
					frm.ShowDialog();
                    _msgResponse = frm.MessageResponse;
                    _msgYesNoToAll = frm.MessageResponse == Constants.MessageResponse.Yestoall || frm.MessageResponse == Constants.MessageResponse.Notoall;
				}

				// The change goes ahead for a single pair, or when the last answer was Yes or Yes
				// to all. A stored No to all skips every later multi-pair change.
				if (totalItems == 1 || _msgResponse == Constants.MessageResponse.Yestoall || _msgResponse == Constants.MessageResponse.Yes)
				{
					switch (EditTypeLower)
					{
						case EditType.None:
							break;
                        
						case EditType.Servers:
							for (int j = 0; j < lvUpper.SelectedItems.Count; j++)
							{
								CUser user = lvUpper.SelectedItems[j].Tag as CUser;
								for (int i = 0; i < lvLower.SelectedItems.Count; i++)
								{
                                    CWmServer wms = lvLower.SelectedItems[i].Tag as CWmServer;
									// A failed add shows its error, refreshes the bottom panel and
									// leaves the inner loop for this user; the outer loop moves on
									// to the next user.
									_eServer.SecurityData.AddUserRole(wms, user, role);
									if (_eServer.SecurityData.LastServerCallError != null)
									{
										Constants.ShowExceptionError(this.Text + " - User: " + user.Name + " - Role: " + role.DisplayName, _eServer.SecurityData.LastServerCallError);
										lvLower_Click(this, new System.EventArgs());
										break;

									}
									else
									{
										SelectRoleFromLV(role, lvUpper.SelectedItems.Count);
										UpdateRoleLVI(lvi, role, totalItems);
									}
								}
							}
							break;
						
						case EditType.Users:
							for (int j = 0; j < lvUpper.SelectedItems.Count; j++)
                            {
                                CWmServer wms = lvUpper.SelectedItems[j].Tag as CWmServer;
								for (int i = 0; i < lvLower.SelectedItems.Count; i++)
                                {
                                    CUser user = lvLower.SelectedItems[i].Tag as CUser;
                                    _eServer.SecurityData.AddUserRole(wms, user, role);
									if (_eServer.SecurityData.LastServerCallError != null)
									{
										Constants.ShowExceptionError(this.Text + " - User: " + user.Name + " - Role: " + role.DisplayName, _eServer.SecurityData.LastServerCallError);
										lvLower_Click(this, new System.EventArgs());
										break;
									}
									else
									{
										SelectRoleFromLV(role, lvUpper.SelectedItems.Count);
										UpdateRoleLVI(lvi, role, totalItems);
									}
                                }
                            }
							break;
					}
				}
			}
			else if (cCheckBox.CheckState == CheckState.Unchecked)
			{
				if (totalItems > 1 && !_msgYesNoToAll)
				{
					sMsg = "Role: [" + role.DisplayName + "]\n\n";
					sMsg += GetSelectedUsers();
					sMsg += "\n";
					sMsg += "The selected role will be removed from the selected user(s).\nWould you like to continue? \n";
					frm.ShowMessage("User Security Editor", sMsg);
					frm.ShowDialog();
                    _msgResponse = frm.MessageResponse;
					_msgYesNoToAll = frm.MessageResponse == Constants.MessageResponse.Yestoall || frm.MessageResponse == Constants.MessageResponse.Notoall;
				}

				if (totalItems == 1 || _msgResponse == Constants.MessageResponse.Yestoall || _msgResponse == Constants.MessageResponse.Yes)
				{
					switch (EditTypeLower)
					{
						case EditType.None:
							break;
                        
						case EditType.Servers:
							for (int j = 0; j < lvUpper.SelectedItems.Count; j++)
							{
								CUser user = lvUpper.SelectedItems[j].Tag as CUser;
								for (int i = 0; i < lvLower.SelectedItems.Count; i++)
								{
									CWmServer wms = lvLower.SelectedItems[i].Tag as CWmServer;
									_eServer.SecurityData.RemoveUserRole(wms, user, role);
									if (_eServer.SecurityData.LastServerCallError != null)
									{
										Constants.ShowExceptionError(this.Text + " - User: " + user.Name + " - Role: " + role.DisplayName, _eServer.SecurityData.LastServerCallError);
										lvLower_Click(this, new System.EventArgs());
										break;
									}
									else
									{
										UnSelectRoleFromLV(role, lvUpper.SelectedItems.Count);
										UpdateRoleLVI(lvi, role, totalItems);
									}
								}
							}
							break;
						
						case EditType.Users:
							for (int j = 0; j < lvUpper.SelectedItems.Count; j++)
							{
								CWmServer wms = lvUpper.SelectedItems[j].Tag as CWmServer;
								for (int i = 0; i < lvLower.SelectedItems.Count; i++)
								{
									CUser user = lvLower.SelectedItems[i].Tag as CUser;
									_eServer.SecurityData.RemoveUserRole(wms, user, role);
									if (_eServer.SecurityData.LastServerCallError != null)
									{
										Constants.ShowExceptionError(this.Text + " - User: " + user.Name + " - Role: " + role.DisplayName, _eServer.SecurityData.LastServerCallError);
										lvLower_Click(this, new System.EventArgs());
										break;
									}
									else
									{
										UnSelectRoleFromLV(role, lvUpper.SelectedItems.Count);
										UpdateRoleLVI(lvi, role, totalItems);
									}
								}
							}
							break;
					}
				}
			}
			// The final refresh reloads role and group states from the server whatever happened
			// above, so the check boxes match the server's state.
			lvLower_Click(this, new System.EventArgs());
			
			lvRoles.Cursor = Cursors.Default;
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Despite its name, the text lists both the users and the servers involved, which the
		/// confirmation dialogs show.
		/// </summary>
		private string  GetSelectedUsers()
		{
			string strReturn = "Users:\n";
			string strServers = "Servers:\n";
			switch (EditTypeLower)
			{
				case EditType.Servers:
					for (int j = 0; j < lvUpper.SelectedItems.Count; j++)
					{
						CUser user = lvUpper.SelectedItems[j].Tag as CUser;
						strReturn += user.Name + "\n";
					}
					for (int i = 0; i < lvLower.SelectedItems.Count; i++)
					{
						CWmServer wms = lvLower.SelectedItems[i].Tag as CWmServer;
						strServers += wms.Name + "\n";
					}
					break;
						
				case EditType.Users:
					for (int j = 0; j < lvUpper.SelectedItems.Count; j++)
					{
						CWmServer wms = lvUpper.SelectedItems[j].Tag as CWmServer;
						strServers += wms.Name + "\n";
					}
					for (int i = 0; i < lvLower.SelectedItems.Count; i++)
					{
						CUser user = lvLower.SelectedItems[i].Tag as CUser;
						strReturn += user.Name + "\n";
					}
					break;

				case EditType.None:
					break;
			}
			// Example: users "a" and "b" on server "s" give "Users:\na\nb\n" followed by two
			// newlines and "Servers:\ns\n".
			strReturn = strReturn + "\n\n" + strServers;
			return strReturn;
		}

		/// <summary>
		/// Puts the role name in the cell and on the embedded check box, and sets the check state
		/// from the role's count compared with the total.
		/// </summary>
		private void UpdateRoleLVI(ListViewItem lvi, CRole role, int totalItems)
		{
			ListViewItem.ListViewSubItem t = null;
			CheckBox chkBox = null;

			t = lvi.SubItems[(lvRoles.Columns.IndexOf(colName))];
			SetLVSIValue(t, role.DisplayName);
			chkBox = lvRoles.GetEmbeddedControl(t).Control as CheckBox;
			chkBox.Text = t.Text;
			chkBox.Tag = lvi;
			
			// A count of 0 means unchecked, a count equal to the total means checked, and anything
			// between means indeterminate. Example: total 4 and count 4 gives checked.
			if (role.SelectedItemCount == 0)
				chkBox.CheckState = CheckState.Unchecked;
			else if (role.SelectedItemCount == totalItems)
				chkBox.CheckState = CheckState.Checked;
			else
				chkBox.CheckState = CheckState.Indeterminate;
		}

		/// <summary>
		/// Only rows with a positive count are zeroed and redrawn, so untouched rows skip the
		/// redraw.
		/// </summary>
		private void ResetRolesCounter()
		{
			int totalItems = lvUpper.SelectedItems.Count * lvLower.SelectedItems.Count;
			CRole role;
			foreach (ListViewItem lvi in lvRoles.Items)
			{
				role = lvi.Tag as CRole;
				if (role.SelectedItemCount > 0)
				{
					role.SelectedItemCount = 0;
					lvi.Tag = role;
					UpdateRoleLVI(lvi, role, totalItems);
				}
			}
		}

		/// <summary>
		/// Finds the row by its tag object through eFieldCombo and zeroes that one role's count.
		/// The role must already be tagged on a row, or the lookup result is null.
		/// </summary>
		private void ResetRolesCounter(CRole resetRole)
		{
			int totalItems = lvUpper.SelectedItems.Count * lvLower.SelectedItems.Count;
			ListViewItem resetRoleItem = eFieldCombo.FindItemByTag(lvRoles, resetRole);

			CRole role = resetRoleItem.Tag as CRole;
			
			role.SelectedItemCount = 0;
			resetRoleItem.Tag = role;
			UpdateRoleLVI(resetRoleItem, role, totalItems);
		}

		/// <summary>
		/// Lowers the count of each role the user holds on Server by one. Rows are not redrawn
		/// here.
		/// </summary>
		private void ResetUserRolesCounter(CUser user)
		{
			ArrayList roles = _eServer.SecurityData.GetUserRoles(user, Server);
			
			if (_eServer.SecurityData.LastServerCallError != null)
			{
				string sMsg = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
				CStatusMessageArgs eMsg = new CStatusMessageArgs(sMsg, CStatusMessageArgs.AlertLevels.Error);
				base.RaiseStatusMessage(eMsg);
			}
			else
			{
				foreach (CRole role in roles)
				{
					UnSelectRoleFromLV(role, 1);
				}
			}
		}
		
		/// <summary>
		/// Raises the named role's count by the given amount without redrawing. A role with no row
		/// makes the lookup return null.
		/// </summary>
		private void SelectRoleFromLV(CRole role, int totalItems)
		{
			ListViewItem lvi = FindRoleItemByTag(lvRoles, role.Name);
			
			CRole tRole = lvi.Tag as CRole;
			tRole.SelectedItemCount = tRole.SelectedItemCount + totalItems;
			lvi.Tag = tRole;							
		}

		/// <summary>
		/// The reverse of SelectRoleFromLV; nothing stops the count from going below zero.
		/// </summary>
		private void UnSelectRoleFromLV(CRole role, int totalItems)
		{
			ListViewItem lvi = FindRoleItemByTag(lvRoles, role.Name);
            CRole tRole = lvi.Tag as CRole;
            tRole.SelectedItemCount = tRole.SelectedItemCount - totalItems;
            lvi.Tag = tRole;
		}

		/// <summary>
		/// Redraws every role row against the same total, taking the counts as they are on the
		/// tags.
		/// </summary>
		private void SetSelectedRolesLVI(int totalItems)
		{
			for (int i = 0; i < lvRoles.Items.Count; i++)
			{
				CRole tRole = lvRoles.Items[i].Tag as CRole;
				UpdateRoleLVI(lvRoles.Items[i], tRole, totalItems);
			}
		}
		
		/// <summary>
		/// Matches rows by role name, not by object, and returns the first hit or null.
		/// </summary>
		private ListViewItem FindRoleItemByTag(ListViewEx lv, string findRole)
		{
			foreach (ListViewItem l in lv.Items)
			{
				CRole item = l.Tag as CRole;
				if (item.Name == findRole)
					return l;
			}
			return null;
		}
	
		#endregion

		#region GROUPS LISTVIEW
		/// <summary>
		/// Syncs the group rows with the server's group table the same way SetRolesList syncs
		/// roles: stale rows go, known groups refresh, new groups get a row.
		/// </summary>
		private void SetGroupsList()
		{
			ClearLVList(lvGroups);

			Hashtable groups = new Hashtable();

			groups = _eServer.SecurityData.GetGroupsHT();

			if (_eServer.SecurityData.LastServerCallError != null)
			{
				string sMsg = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
				CStatusMessageArgs eMsg = new CStatusMessageArgs(sMsg, CStatusMessageArgs.AlertLevels.Error);
				base.RaiseStatusMessage(eMsg);
			}

			// Walks backwards so removing a row does not shift rows that are still to be checked.
			for (int i = lvGroups.Items.Count - 1; i >= 0; i--)
			{
				ListViewItem lvi = lvGroups.Items[i];
				CGroup grp = lvi.Tag as CGroup;
				if (!groups.ContainsValue(grp))
					RemoveLVI(lvGroups, lvi);
			}

            IDictionary groupDictionary = groups; 
            lock(groupDictionary.SyncRoot)
            {
                foreach (CGroup group in groupDictionary.Values)
                {
                    // Known groups are redrawn against the number of selected upper rows; unknown
                    // ones get new rows with their counts reset.
                    if (!UpdateGroupLV(group)) AddGroup(group);
                    lvGroups.UpdateEmbeddedControls();
                }
            }
		}

		/// <summary>
		/// Finds the row whose group Equals the given one and redraws it, using the upper selection
		/// count as the total.
		/// </summary>
		private bool UpdateGroupLV(CGroup grp)
		{
			foreach (ListViewItem lvi in lvGroups.Items)
			{
				CGroup g = lvi.Tag as CGroup;
				if(g.Equals(grp))
				{
					UpdateGroupLVI(lvi, grp, lvUpper.SelectedItems.Count);
					return true;
				}
			}
			return false;
		}

		private void AddGroup(CGroup grp)
		{
			if(grp == null)
				return;

			//this method adds a group to an existing list
			ListViewItem lvi=null;
			
			lvi = GetNewGroupRow();
			lvi.Tag = grp;
			// Unlike AddRole, the counter reset also happens while BlockMode is on.
			_eServer.DatasourceData.BlockMode = true;
			ResetGroupsCounter(grp);
			UpdateGroupLVI(lvi, grp, lvUpper.SelectedItems.Count);
			_eServer.DatasourceData.BlockMode = false;
		}

		/// <summary>
		/// Each group row embeds two check boxes: membership in the name cell and default group in
		/// the default cell. Both are tagged with the row so handlers can reach the group.
		/// </summary>
		private ListViewItem GetNewGroupRow()
		{
			ListViewItem.ListViewSubItem t = null;

			ListViewItem lvi = lvGroups.Items.Add("");
            for (int x = 0; x < lvGroups.Columns.Count; x++)
            {
                lvi.SubItems.Add("");
            }

			//populate it with embedded controls
			try
			{
				CheckBox c1 = null;
				// Cells are found through the column's index, not a fixed position, so reordering
				// the designer columns does not move the check boxes to the wrong cells.
				t = lvi.SubItems[(lvGroups.Columns.IndexOf(colGroupName))];
				c1 = new CheckBox();
				c1.CheckAlign = ContentAlignment.MiddleLeft;
				c1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8);
				if (_isReadOnly)
				    c1.Click -= new System.EventHandler(this.OnGroupClicked);
				else
				    c1.Click += new System.EventHandler(this.OnGroupClicked);
				c1.Tag = lvi;
				
				lvGroups.AddEmbeddedControl(t,c1);

				// Default check box centered in its column; it gets a click handler only when the
				// form is writable.
				CheckBox c2 = null;
				t = lvi.SubItems[(lvGroups.Columns.IndexOf(colDefault))];
				c2 = new CheckBox();
				c2.CheckAlign = ContentAlignment.MiddleCenter;
				c2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8);
				if (_isReadOnly)
				    c2.Click -= new System.EventHandler(this.OnDefaultGroupClicked);
                else
                    c2.Click += new System.EventHandler(this.OnDefaultGroupClicked);
                
				c2.Tag = lvi;
				lvGroups.AddEmbeddedControl(t, c2);
			}
			catch {}
			return lvi;
		}

		private void UpdateGroupLVI(ListViewItem lvi, CGroup grp, int totalItems)
		{
			ListViewItem.ListViewSubItem t = null;
			CheckBox chkBox = null;

			//part 1 - the group
			t = lvi.SubItems[(lvGroups.Columns.IndexOf(colGroupName))];
			// FormattedDisplay is what the group row shows, while lookups elsewhere match by Name.
			SetLVSIValue(t, grp.FormattedDisplay);
			chkBox = lvGroups.GetEmbeddedControl(t).Control as CheckBox;
			chkBox.Text = t.Text;
			chkBox.Tag = lvi;
			
			// Membership uses the same rule as roles: none unchecked, all checked, some
			// indeterminate.
			if (grp.SelectedItemCount == 0)
			{
				chkBox.CheckState = CheckState.Unchecked;
			}
			else if (grp.SelectedItemCount == totalItems)
			{
				chkBox.CheckState = CheckState.Checked;
			}
			else
			{
				chkBox.CheckState = CheckState.Indeterminate;
			}

			// The membership check box is disabled for the "Admin" and "Everybody" groups. Nothing
			// here enables it again, so those rows stay locked for the life of the row.
			if (grp.Name == "Admin" || grp.Name == "Everybody")
			{
				chkBox.Enabled = false;
			}

			//part 2 - the default selection
			t = lvi.SubItems[(lvGroups.Columns.IndexOf(colDefault))];
			// The default check box is updated after the membership check box in the same row.
			chkBox = lvGroups.GetEmbeddedControl(t).Control as CheckBox;
			chkBox.Tag = lvi;

			// For a group flagged as default, the default count sets the state. Otherwise
			// all-or-none counts show unchecked and a partial count shows indeterminate. Example:
			// 3 pairs with the group default for 2 gives indeterminate.
			if (grp.IsDefaultGroup)
				if (grp.SelectedDefaultGroupCount == totalItems)
					chkBox.CheckState = CheckState.Checked;
				else if (grp.SelectedDefaultGroupCount == 0)
					chkBox.CheckState = CheckState.Unchecked;
				else
					chkBox.CheckState = CheckState.Indeterminate;
			else
				if ((grp.SelectedDefaultGroupCount == totalItems) || (grp.SelectedDefaultGroupCount == 0))
				chkBox.CheckState = CheckState.Unchecked;
			else
				chkBox.CheckState = CheckState.Indeterminate;
		}


		/// <summary>
		/// Counts each group's holders across all selected pairs and, separately, how many pairs
		/// have it as their default group. The default comes from the user's server data.
		/// </summary>
		private void ShowLowerGroups()
		{
            if (lvUpper.SelectedItems.Count == 0 || lvLower.SelectedItems.Count == 0)
                return;

			ResetGroupsCounter();
			Hashtable grpHT = new Hashtable();
			
			try
			{
				switch (EditTypeLower)
				{
					case EditType.Servers:
						for (int j = 0; j < lvUpper.SelectedItems.Count; j++)
						{
							CUser user = lvUpper.SelectedItems[j].Tag as CUser;
							ArrayList grps = new ArrayList();
							for (int i = 0; i < lvLower.SelectedItems.Count; i++)
							{
                                CWmServer wms = lvLower.SelectedItems[i].Tag as CWmServer;
								grps = _eServer.SecurityData.GetUserGroups(user, wms);

								if (_eServer.SecurityData.LastServerCallError != null)
								{
									string sMsg = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
									CStatusMessageArgs eMsg = new CStatusMessageArgs(sMsg, CStatusMessageArgs.AlertLevels.Error);
									base.RaiseStatusMessage(eMsg);
								}
								else
								{
                                    // User data comes from the server with the extra flag set, and
                                    // its defaultGroup name marks one group in this pair's list
                                    // before counting.
                                    WebServices.WmLdapApi.WmUserData wmUserData = _eServer.SecurityData.GetUserDataByServer(user, wms.WMS, true);
                                    if (wmUserData != null)
                                    {
                                        SetDefaultGroup(grps, wmUserData.defaultGroup);
                                    }
									foreach	(CGroup grp in grps)
									{
										if (!grpHT.ContainsKey(grp.Name))
										{
											grp.SelectedItemCount = 1;
											// The default count is raised only for the pair whose
											// own list flagged the group, so it can fall below the
											// membership count.
											if (grp.IsDefaultGroup) grp.SelectedDefaultGroupCount = 1;
											grpHT.Add(grp.Name, grp);
										}
										else
										{
											CGroup tGroup = (CGroup)grpHT[grp.Name];
											grpHT.Remove(grp.Name);
											tGroup.SelectedItemCount = tGroup.SelectedItemCount + 1;
											if (grp.IsDefaultGroup) tGroup.SelectedDefaultGroupCount = tGroup.SelectedDefaultGroupCount + 1;
											grpHT.Add(tGroup.Name, tGroup);
										}
									}

								}
							}
						}
						break;

					case EditType.Users:
						for (int j = 0; j < lvUpper.SelectedItems.Count; j++)
						{
							CWmServer wms = lvUpper.SelectedItems[j].Tag as CWmServer;
							ArrayList grps = new ArrayList();
							for (int i = 0; i < lvLower.SelectedItems.Count; i++)
							{
								CUser user = lvLower.SelectedItems[i].Tag as CUser;
								grps = _eServer.SecurityData.GetUserGroups(user, wms);

								if (_eServer.SecurityData.LastServerCallError != null)
								{
									string sMsg = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
									CStatusMessageArgs eMsg = new CStatusMessageArgs(sMsg, CStatusMessageArgs.AlertLevels.Error);
									base.RaiseStatusMessage(eMsg);
								}
								else
								{
                                    WebServices.WmLdapApi.WmUserData wmUserData = _eServer.SecurityData.GetUserDataByServer(user, wms.WMS, true);

                                    if (wmUserData != null)
										SetDefaultGroup(grps, wmUserData.defaultGroup);

									foreach	(CGroup grp in grps)
									{
										if (!grpHT.ContainsKey(grp.Name))
										{
											grp.SelectedItemCount = 1;
											if (grp.IsDefaultGroup) grp.SelectedDefaultGroupCount = 1;
											grpHT.Add(grp.Name, grp);
										}
										else
										{
											CGroup tGroup = (CGroup)grpHT[grp.Name];
											grpHT.Remove(grp.Name);
											tGroup.SelectedItemCount = tGroup.SelectedItemCount + 1;
											if (grp.IsDefaultGroup) tGroup.SelectedDefaultGroupCount = tGroup.SelectedDefaultGroupCount + 1;
											grpHT.Add(tGroup.Name, tGroup);
										}
									}

								}
							}
						}
						break;

					case EditType.None:
						break;
				}

				// Both counts are compared against the same pair total when the rows are drawn.
				int totalUpperItems = lvUpper.SelectedItems.Count * lvLower.SelectedItems.Count;
				foreach (CGroup group in grpHT.Values)
				{
					ListViewItem lvi = FindGroupItemByTag(lvGroups, group.Name);
					lvi.Tag = group;
                    UpdateGroupLVI(lvi, group, totalUpperItems);
				}
				
			}
			catch (System.Exception ex)
			{
				string sMsg = Constants.StripRMIFromMessage(ex.Message);
				CStatusMessageArgs eMsg = new CStatusMessageArgs(sMsg, CStatusMessageArgs.AlertLevels.Error);
				base.RaiseStatusMessage(eMsg);
			}
		}

		/// <summary>
		/// Adds or removes the clicked group for each selected pair, with the same guards, prompts
		/// and stored answers as OnRoleClicked.
		/// </summary>
		private void OnGroupClicked(object sender, EventArgs e)
		{
			if (lvUpper.SelectedItems.Count == 0 || lvLower.SelectedItems.Count == 0)
			{
				return;
			}
			
			if (lvLower.Cursor == Cursors.WaitCursor || lvUpper.Cursor == Cursors.WaitCursor || lvGroups.Cursor == Cursors.WaitCursor || this.Cursor == Cursors.WaitCursor)
			{
				return;
			}
			lvGroups.Cursor = Cursors.WaitCursor;
			this.Cursor = Cursors.WaitCursor;

			frmPopUpMessage frm = new frmPopUpMessage(true); 
			string sMsg;

			CheckBox cCheckBox = sender as CheckBox;
			ListViewItem lvi = cCheckBox.Tag as ListViewItem;
			CGroup grp = lvi.Tag as CGroup;

			int totalItems = lvUpper.SelectedItems.Count * lvLower.SelectedItems.Count;

			// Checked adds membership and Unchecked removes it; any other state only triggers the
			// final refresh.
			if (cCheckBox.CheckState == CheckState.Checked)
			{
				if (totalItems > 1 && !_msgYesNoToAll)
				{
					sMsg = "Group: [" + grp.Name + "]\n\n";
					sMsg += GetSelectedUsers();
					sMsg += "\n";
					sMsg += "\nThe selected group will be added to the selected user(s).\nWould you like to continue? \n";
					frm.ShowMessage("User Security Editor", sMsg);
					frm.ShowDialog();
					_msgResponse = frm.MessageResponse;
                    _msgYesNoToAll = frm.MessageResponse == Constants.MessageResponse.Yestoall || frm.MessageResponse == Constants.MessageResponse.Notoall;
				}

				// A single pair goes ahead without a prompt. Several pairs need Yes or Yes to all,
				// either just given or stored.
				if (totalItems == 1 || _msgResponse == Constants.MessageResponse.Yestoall || _msgResponse == Constants.MessageResponse.Yes)
				{
					switch (EditTypeLower)
					{
						case EditType.None:
							break;
                        
						case EditType.Servers:
							for (int j = 0; j < lvUpper.SelectedItems.Count; j++)
							{
								CUser user = lvUpper.SelectedItems[j].Tag as CUser;
								for (int i = 0; i < lvLower.SelectedItems.Count; i++)
								{
                                    CWmServer wms = lvLower.SelectedItems[i].Tag as CWmServer;
									_eServer.SecurityData.AddUserGroup(wms, user, grp);
									if (_eServer.SecurityData.LastServerCallError != null)
									{
										Constants.ShowExceptionError(this.Text + " - User: " + user.Name + " - Group: " + grp.Name, _eServer.SecurityData.LastServerCallError);
										lvLower_Click(this, new System.EventArgs());
									}
									// The row's count is raised by one per pair even when the add
									// failed; the final lvLower_Click reloads the real states.
									SelectGroupFromLV(grp, 1);
									UpdateGroupLVI(lvi, grp, totalItems);
								}
							}
							break;
						
						case EditType.Users:
							for (int j = 0; j < lvUpper.SelectedItems.Count; j++)
							{
								CWmServer wms = lvUpper.SelectedItems[j].Tag as CWmServer;
								for (int i = 0; i < lvLower.SelectedItems.Count; i++)
								{
									CUser user = lvLower.SelectedItems[i].Tag as CUser;
									_eServer.SecurityData.AddUserGroup(wms, user, grp);
									if (_eServer.SecurityData.LastServerCallError != null)
									{
										Constants.ShowExceptionError(this.Text + " - User: " + user.Name + " - Group: " + grp.Name, _eServer.SecurityData.LastServerCallError);
										lvLower_Click(this, new System.EventArgs());
									}
									SelectGroupFromLV(grp, 1);
									UpdateGroupLVI(lvi, grp, totalItems);
								}
							}
							break;
					}
				}
			}
			else if (cCheckBox.CheckState == CheckState.Unchecked)
			{
				if (totalItems > 1 && !_msgYesNoToAll)
				{
					sMsg = "Group: [" + grp.Name + "]\n\n";
					sMsg += GetSelectedUsers();
					sMsg += "\n";
					sMsg += "The selected Group will be removed from the selected user(s).\nWould you like to continue? \n";
					frm.ShowMessage("User Security Editor", sMsg);
					frm.ShowDialog();
					_msgResponse = frm.MessageResponse;
                    _msgYesNoToAll = frm.MessageResponse == Constants.MessageResponse.Yestoall || frm.MessageResponse == Constants.MessageResponse.Notoall;
				}

				if (totalItems == 1 || _msgResponse == Constants.MessageResponse.Yestoall || _msgResponse == Constants.MessageResponse.Yes)
				{
					switch (EditTypeLower)
					{
						case EditType.None:
							break;
                        
						case EditType.Servers:
							for (int j = 0; j < lvUpper.SelectedItems.Count; j++)
							{
								CUser user = lvUpper.SelectedItems[j].Tag as CUser;
								for (int i = 0; i < lvLower.SelectedItems.Count; i++)
								{
									CWmServer wms = lvLower.SelectedItems[i].Tag as CWmServer;
                                    _eServer.SecurityData.RemoveUserGroup(wms, user, grp);

                                    // Errors whose key Constants.MessageIsNotAssignedObject
                                    // accepts are passed over and the loop continues. Any other
                                    // error is shown, refreshes the panel and ends the inner loop.
                                    if (_eServer.SecurityData.LastServerCallError != null)
									{
                                        string errorName = Constants.GetMessageErrorKey(_eServer.SecurityData.LastServerCallError.Message.ToString().Trim());

                                        if (!Constants.MessageIsNotAssignedObject(errorName))
                                        {
                                            Constants.ShowExceptionError(this.Text + " - User: " + user.Name + " - Group: " + grp.Name, _eServer.SecurityData.LastServerCallError);
                                            lvLower_Click(this, new System.EventArgs());
                                            break;
                                        }
									}
                                    // Lowers the count for this pair before the row is redrawn.
                                    UnSelectGroupFromLV(grp, 1);
                                    UpdateGroupLVI(lvi, grp, totalItems);
                                }
							}
							break;
						
						case EditType.Users:
							for (int j = 0; j < lvUpper.SelectedItems.Count; j++)
							{
								CWmServer wms = lvUpper.SelectedItems[j].Tag as CWmServer;
								for (int i = 0; i < lvLower.SelectedItems.Count; i++)
								{
									CUser user = lvLower.SelectedItems[i].Tag as CUser;
									_eServer.SecurityData.RemoveUserGroup(wms, user, grp);
									if (_eServer.SecurityData.LastServerCallError != null)
									{
                                        string errorName = Constants.GetMessageErrorKey(_eServer.SecurityData.LastServerCallError.Message.ToString().Trim());

                                        if (!Constants.MessageIsNotAssignedObject(errorName))
                                        {
                                            Constants.ShowExceptionError(this.Text + " - User: " + user.Name + " - Group: " + grp.Name, _eServer.SecurityData.LastServerCallError);
                                            lvLower_Click(this, new System.EventArgs());
                                            break;
                                        }
									}
									UnSelectGroupFromLV(grp, 1);
                                    UpdateGroupLVI(lvi, grp, totalItems);
								}
							}
							break;
					}
				}
			}
			
			// Reloads role and group states from the server after all pairs are processed.
			lvLower_Click(this, new System.EventArgs());
			
			lvGroups.Cursor = Cursors.Default;
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Sets the clicked group as the default group for every selected pair. Unchecking is not
		/// allowed: the box is forced back to checked after a notice.
		/// </summary>
		private void OnDefaultGroupClicked(object sender, EventArgs e)
		{
			if (lvUpper.SelectedItems.Count == 0 || lvLower.SelectedItems.Count == 0)
			{
				return;
			}
			
			if (lvLower.Cursor == Cursors.WaitCursor || lvUpper.Cursor == Cursors.WaitCursor || lvGroups.Cursor == Cursors.WaitCursor || this.Cursor == Cursors.WaitCursor)
			{
				return;
			}
			lvGroups.Cursor = Cursors.WaitCursor;
			this.Cursor = Cursors.WaitCursor;

			frmPopUpMessage frm = new frmPopUpMessage(true); 
			string sMsg;

			CheckBox cCheckBox = sender as CheckBox;
			ListViewItem lvi = cCheckBox.Tag as ListViewItem;
			CGroup grp = lvi.Tag as CGroup;

			// Unchecking shows a notice unless a "to all" answer is stored. Whatever the answer,
			// the box is set back to checked.
			if (cCheckBox.CheckState == CheckState.Unchecked)
			{
				if (!_msgYesNoToAll)
				{
					sMsg = "Group: [" + grp.Name + "]\n\n";
					sMsg += "\nThe selected Default Group cannot be removed cause it's  associated with user(s) Roles.\nWould you like to continue? \n";
					frm.ShowMessage("Set Default Group", sMsg);
					frm.ShowDialog();
					_msgResponse = frm.MessageResponse;
                    _msgYesNoToAll = frm.MessageResponse == Constants.MessageResponse.Yestoall || frm.MessageResponse == Constants.MessageResponse.Notoall;
				}
				cCheckBox.CheckState = CheckState.Checked;
			}
			else
			{
				
				// All default counts and flags are cleared before a new default is set, since each
				// pair can have only one default group.
				ResetDefaultGroupsCounter();
				// Unlike the role and group handlers, even a single pair gets the prompt here
				// unless a "to all" answer is stored.
				if (SelectedItemsCount() > 0)
				{
					if (!_msgYesNoToAll)
					{
						sMsg = "Group: [" + grp.Name + "]\n\n";
						sMsg += GetSelectedUsers();
						sMsg += "\n";
						sMsg += "\nThe selected Group will be added to the selected user(s) in \nthe selected Servers and will be set as their Default Group.\nWould you like to continue? \n";
						frm.ShowMessage("Set Default Group", sMsg);
						frm.ShowDialog();
						_msgResponse = frm.MessageResponse;
                        _msgYesNoToAll = frm.MessageResponse == Constants.MessageResponse.Yestoall || frm.MessageResponse == Constants.MessageResponse.Notoall;
					}

					// Only Yes or Yes to all applies the change. With a stored No to all, the
					// default counts are still raised below, and the final refresh then reloads
					// the real states.
					if (_msgResponse == Constants.MessageResponse.Yestoall || _msgResponse == Constants.MessageResponse.Yes)
					{
						switch (EditTypeLower)
						{
							case EditType.None:
								break;
                        
							case EditType.Servers:
								for (int j = 0; j < lvUpper.SelectedItems.Count; j++)
								{
									CUser user = lvUpper.SelectedItems[j].Tag as CUser;
									for (int i = 0; i < lvLower.SelectedItems.Count; i++)
									{
                                        CWmServer wms = lvLower.SelectedItems[i].Tag as CWmServer;
                                        UpdateDefaultUserGroup(user, wms, grp);
                                    }
								}
								break;
						
							case EditType.Users:
								for (int j = 0; j < lvUpper.SelectedItems.Count; j++)
								{
									CWmServer wms = lvUpper.SelectedItems[j].Tag as CWmServer;
									for (int i = 0; i < lvLower.SelectedItems.Count; i++)
									{
										CUser user = lvLower.SelectedItems[i].Tag as CUser;
                                        UpdateDefaultUserGroup(user, wms, grp);
									}
								}
								break;
						}
					}
					// Raises the row's default count by the upper selection count; the refresh
					// that follows rebuilds it from the server.
					SelectDefaultGroupFromLV(grp, lvUpper.SelectedItems.Count);
				}
			}
			lvLower_Click(this, new System.EventArgs());
			
			lvGroups.Cursor = Cursors.Default;
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Joins the user to the group on that server if needed, then makes it the default. Each
		/// failing step shows its error, refreshes the panel and stops, so the default is never set
		/// for a group the add just failed to create.
		/// </summary>
		private void UpdateDefaultUserGroup(CUser user, CWmServer wms, CGroup lviGroup)
		{
			try
			{
				ArrayList groups = new ArrayList();
                
				// The user's current groups are read first, so the group is added only when it is
				// not already there.
				groups = _eServer.SecurityData.GetUserGroups(user, wms);
				if (_eServer.SecurityData.LastServerCallError != null)
				{
					Constants.ShowExceptionError(this.Text + " - User: " + user.Name + " - Group: " + lviGroup.Name, _eServer.SecurityData.LastServerCallError);
					lvLower_Click(this, new System.EventArgs());
					return;
				}

				if (!IsGroupExists(groups, lviGroup))
				{
					_eServer.SecurityData.AddUserGroup(wms, user, lviGroup);
					if (_eServer.SecurityData.LastServerCallError != null)
					{
						Constants.ShowExceptionError(this.Text + " - User: " + user.Name + " - Group: " + lviGroup.Name, _eServer.SecurityData.LastServerCallError);
						lvLower_Click(this, new System.EventArgs());
						return;
					}
				}
                // The default is set with the user, server and group values taken from the three
                // objects.
                _eServer.SecurityData.UpdateDefaultGroup(user.WMU, wms.WMS, lviGroup.WMG);
				if (_eServer.SecurityData.LastServerCallError != null)
				{
					Constants.ShowExceptionError(this.Text + " - User: " + user.Name + " - Group: " + lviGroup.Name, _eServer.SecurityData.LastServerCallError);
					lvLower_Click(this, new System.EventArgs());
				}
			}
			catch(System.Exception ex)
			{
				string sMsg = Constants.StripRMIFromMessage(ex.Message);
				CStatusMessageArgs eMsg = new CStatusMessageArgs(sMsg, CStatusMessageArgs.AlertLevels.Error);
				base.RaiseStatusMessage(eMsg);
			}
		}

		/// <summary>
		/// Zeroes membership and default counts and the default flag for each row with a positive
		/// membership count, then redraws it.
		/// </summary>
		private void ResetGroupsCounter()
		{
			int totalItems = lvUpper.SelectedItems.Count * lvLower.SelectedItems.Count;
			CGroup grp;
			foreach (ListViewItem lvi in lvGroups.Items)
			{
				grp = lvi.Tag as CGroup;
				// Rows with a zero membership count are skipped, so their default count and flag
				// are left as they are.
				if (grp.SelectedItemCount > 0)
				{
					grp.SelectedItemCount = 0;
					grp.SelectedDefaultGroupCount = 0;
					grp.IsDefaultGroup = false;
					lvi.Tag = grp;
					UpdateGroupLVI(lvi, grp, totalItems);
				}
			}
		}

		/// <summary>
		/// Zeroes only the membership count of the row tagged with this group; its default count
		/// and flag stay as they are.
		/// </summary>
		private void ResetGroupsCounter(CGroup resetGrp)
		{
			int totalItems = lvUpper.SelectedItems.Count * lvLower.SelectedItems.Count;
			ListViewItem resetGroupItem = eFieldCombo.FindItemByTag(lvGroups, resetGrp);

			CGroup group = resetGroupItem.Tag as CGroup;
			
			group.SelectedItemCount = 0;
			resetGroupItem.Tag = group;
			UpdateGroupLVI(resetGroupItem, group, totalItems);
		}

		/// <summary>
		/// Raises the row's membership count by the given amount. The passed group's default flag
		/// also marks the row as default and raises its default count.
		/// </summary>
		private void SelectGroupFromLV(CGroup grp, int totalItems)
		{
			ListViewItem lv = FindGroupItemByTag(lvGroups, grp.Name);

			CGroup tGroup = lv.Tag as CGroup;
			tGroup.SelectedItemCount = tGroup.SelectedItemCount + totalItems;
			if (grp.IsDefaultGroup)
			{
				tGroup.IsDefaultGroup = true;
				tGroup.SelectedDefaultGroupCount = tGroup.SelectedDefaultGroupCount + totalItems;
			}
			lv.Tag = tGroup;
												
		}

		/// <summary>
		/// The reverse of SelectGroupFromLV. A default group also loses its default flag on the
		/// row.
		/// </summary>
		private void UnSelectGroupFromLV(CGroup grp, int totalItems)
		{
			ListViewItem lv = FindGroupItemByTag(lvGroups, grp.Name);

			CGroup tGroup = lv.Tag as CGroup;
			tGroup.SelectedItemCount = tGroup.SelectedItemCount - totalItems;
			if (grp.IsDefaultGroup)
			{
				tGroup.IsDefaultGroup = false;
				tGroup.SelectedDefaultGroupCount = tGroup.SelectedDefaultGroupCount - totalItems;
			}
			lv.Tag = tGroup;
		}

		/// <summary>
		/// Redraws every group row against one total using the counts already on the tags.
		/// </summary>
		private void SetSelectedGroupsLVI(int totalItems)
		{
			for (int i = 0; i < lvGroups.Items.Count; i++)
			{
				CGroup tGroup = lvGroups.Items[i].Tag as CGroup;
				UpdateGroupLVI(lvGroups.Items[i], tGroup, totalItems);
			}
		}

		/// <summary>
		/// Clears default counts and flags on every row without redrawing; OnDefaultGroupClicked
		/// relies on the refresh that follows.
		/// </summary>
		private void ResetDefaultGroupsCounter()
		{
			for (int i = 0; i < lvGroups.Items.Count; i++)
			{
				CGroup tGroup = lvGroups.Items[i].Tag as CGroup;
				tGroup.SelectedDefaultGroupCount = 0;
                tGroup.IsDefaultGroup=false;
                lvGroups.Items[i].Tag = tGroup;
			}
		}

		/// <summary>
		/// Clears the default count and flag of the single row tagged with this group, found by
		/// object through eFieldCombo.
		/// </summary>
		private void ResetDefaultGroupsCounter(CGroup resetGrp)
		{
			ListViewItem resetGroupItem = eFieldCombo.FindItemByTag(lvGroups, resetGrp);

			CGroup group = resetGroupItem.Tag as CGroup;
			
            group.SelectedDefaultGroupCount = 0;
            group.IsDefaultGroup=false;
			
			resetGroupItem.Tag = group;
		}

		/// <summary>
		/// Raises the row's default count. The default flag is set only when the passed group is
		/// itself flagged.
		/// </summary>
		private void SelectDefaultGroupFromLV(CGroup grp, int totalItems)
		{
			ListViewItem lv = FindGroupItemByTag(lvGroups, grp.Name);
            
			CGroup tGroup = lv.Tag as CGroup;
			tGroup.SelectedDefaultGroupCount = tGroup.SelectedDefaultGroupCount + totalItems;
			if (grp.IsDefaultGroup)
				tGroup.IsDefaultGroup = true;
			
			lv.Tag = tGroup;							
		}

		/// <summary>
		/// Lowers the row's default count and clears its flag when the passed group is flagged.
		/// </summary>
		private void UnSelectDefaultGroupFromLV(CGroup grp, int totalItems)
		{
			ListViewItem lv = FindGroupItemByTag(lvGroups, grp.Name);

			CGroup tGroup = lv.Tag as CGroup;
			tGroup.SelectedDefaultGroupCount = tGroup.SelectedDefaultGroupCount - totalItems;
			if (grp.IsDefaultGroup)
				tGroup.IsDefaultGroup = false;

			lv.Tag = tGroup;
		}
		
		/// <summary>
		/// Matches rows by group name and returns the first hit, or null when no row has that name.
		/// </summary>
		private ListViewItem FindGroupItemByTag(ListViewEx lv, string findGroup)
		{
			foreach (ListViewItem l in lv.Items)
			{
				CGroup item = l.Tag as CGroup;
				if (item.Name == findGroup)
					return l;
			}
			return null;
		}

		/// <summary>
		/// Compares by name, so a group object from another query still counts as present.
		/// </summary>
		private bool IsGroupExists(ArrayList GrpList, CGroup FindGroup)
		{
			bool bReturn = false;
			foreach (CGroup grp in GrpList)
			{
				if (grp.Name == FindGroup.Name)
				{
					bReturn = true;
					break;
				}
			}
			return bReturn;
		}

		/// <summary>
		/// Number of upper and lower pairs; zero when either pane has no selection.
		/// </summary>
		private int SelectedItemsCount()
		{
			return lvUpper.SelectedItems.Count * lvLower.SelectedItems.Count;
		}
		#endregion

		#region Utilities
		/// <summary>
		/// Zeroes role counts before group counts; both redraw only the rows that had counts.
		/// </summary>
		private void ClearBottomPanel()
		{
			ResetRolesCounter();
			ResetGroupsCounter();
		}
		
		/// <summary>
		/// Routes a message and its level to the status event of the base editor form.
		/// </summary>
		private void DisplayStatus(string sMsg, CStatusMessageArgs.AlertLevels alertLevels)
		{
			CStatusMessageArgs eMsg = new CStatusMessageArgs(sMsg, alertLevels);
			base.RaiseStatusMessage(eMsg);
		}

		#endregion
    }
}
