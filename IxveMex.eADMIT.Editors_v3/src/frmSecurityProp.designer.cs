using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;

using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v3.WebServices.WmLdapApi;

#region PartialClass
namespace IxveMex.eADMIT.Editors_v3
{
    public class frmSecurityProp : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ImageList ilToolBar;
        private System.Windows.Forms.ToolBarButton tbbAdd;
        private System.Windows.Forms.ToolBarButton tbbDelete;
        private System.Windows.Forms.ToolBarButton tbbDivider1;
        private System.Windows.Forms.ToolBarButton tbbProperties;
        private System.Windows.Forms.ToolBar toolBar;

        private CEServer _eServer;
        private string _className;
        private System.Windows.Forms.Panel pnlServer;
        private System.Windows.Forms.TabPage tabServer;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TabControl tabsServers;

        private System.Windows.Forms.ColumnHeader colDSName;
        private IxveMex.UtilityLibrary.WinControls.ListViewEx lvServers;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlGroups;
        private IxveMex.eADMIT.Common.DualListBox dllb_Groups;
        private System.Windows.Forms.TabControl tabsGroups;
        private System.Windows.Forms.TabPage tabGroups;
        private System.Windows.Forms.Splitter splitter3;
        private System.Windows.Forms.Panel pnlRoles;
        private IxveMex.eADMIT.Common.DualListBox dllb_Roles;
        private System.Windows.Forms.TabControl tabsRoles;
        private System.Windows.Forms.TabPage tabRoles;
        private System.Windows.Forms.Splitter splitter1;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip _tipServers = new System.Windows.Forms.ToolTip();
        private System.Windows.Forms.ToolTip _tipLVServers = new System.Windows.Forms.ToolTip();
        private CUser _user = new CUser();

        private string _addGroupErrMsg = "";
        private string _addRolesErrMsg = "";


        private CGroup _defaultGroup = new CGroup();
        private CRole _defaultRole = new CRole();
        private bool _enableUpperPanelChange = true;

        #region columnheaders
        private System.Windows.Forms.ColumnHeader colHeadUserName = new System.Windows.Forms.ColumnHeader();
        private System.Windows.Forms.ColumnHeader colHeadUserFullName = new System.Windows.Forms.ColumnHeader();
        private System.Windows.Forms.ColumnHeader colHeadUserEmail = new System.Windows.Forms.ColumnHeader();
        private System.Windows.Forms.ColumnHeader colHeadGroupName = new System.Windows.Forms.ColumnHeader();
        private System.Windows.Forms.ColumnHeader colHeadGroupSysDefined = new System.Windows.Forms.ColumnHeader();
        private System.Windows.Forms.ColumnHeader colHeadRolesName = new System.Windows.Forms.ColumnHeader();
        private System.Windows.Forms.ColumnHeader colHeadRolesSysDefined = new System.Windows.Forms.ColumnHeader();
        private System.Windows.Forms.ColumnHeader colHeadRolesDescription = new System.Windows.Forms.ColumnHeader();
        #endregion


        public frmSecurityProp(CEServer server, CUser user)
        {
            _eServer = server;
            _user = user;
            InitializeComponent();
            this.Icon = Constants.APP_ICON;

            _className = typeof(frmSecurityProp).Name;
            InitializeColumnHeaders();
        }

        #region Windows Form Designer generated code
        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeColumnHeaders()
        {
            CPreferences.LoadFormSize(this);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSecurityProp));
            this.toolBar = new System.Windows.Forms.ToolBar();
            this.tbbAdd = new System.Windows.Forms.ToolBarButton();
            this.tbbDelete = new System.Windows.Forms.ToolBarButton();
            this.tbbDivider1 = new System.Windows.Forms.ToolBarButton();
            this.tbbProperties = new System.Windows.Forms.ToolBarButton();
            this.ilToolBar = new System.Windows.Forms.ImageList(this.components);
            this.lblUser = new System.Windows.Forms.Label();
            this.pnlServer = new System.Windows.Forms.Panel();
            this.lvServers = new IxveMex.UtilityLibrary.WinControls.ListViewEx();
            this.colDSName = new System.Windows.Forms.ColumnHeader();
            this.tabsServers = new System.Windows.Forms.TabControl();
            this.tabServer = new System.Windows.Forms.TabPage();
            this.lblUserName = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlGroups = new System.Windows.Forms.Panel();
            this.dllb_Groups = new IxveMex.eADMIT.Common.DualListBox();
            this.tabsGroups = new System.Windows.Forms.TabControl();
            this.tabGroups = new System.Windows.Forms.TabPage();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.pnlRoles = new System.Windows.Forms.Panel();
            this.dllb_Roles = new IxveMex.eADMIT.Common.DualListBox();
            this.tabsRoles = new System.Windows.Forms.TabControl();
            this.tabRoles = new System.Windows.Forms.TabPage();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlServer.SuspendLayout();
            this.tabsServers.SuspendLayout();
            this.pnlButtons.SuspendLayout();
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
            // lblUser
            // 
            this.lblUser.AccessibleDescription = resources.GetString("lblUser.AccessibleDescription");
            this.lblUser.AccessibleName = resources.GetString("lblUser.AccessibleName");
            this.lblUser.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblUser.Anchor")));
            this.lblUser.AutoSize = ((bool)(resources.GetObject("lblUser.AutoSize")));
            this.lblUser.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblUser.Dock")));
            this.lblUser.Enabled = ((bool)(resources.GetObject("lblUser.Enabled")));
            this.lblUser.Font = ((System.Drawing.Font)(resources.GetObject("lblUser.Font")));
            this.lblUser.Image = ((System.Drawing.Image)(resources.GetObject("lblUser.Image")));
            this.lblUser.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUser.ImageAlign")));
            this.lblUser.ImageIndex = ((int)(resources.GetObject("lblUser.ImageIndex")));
            this.lblUser.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblUser.ImeMode")));
            this.lblUser.Location = ((System.Drawing.Point)(resources.GetObject("lblUser.Location")));
            this.lblUser.Name = "lblUser";
            this.lblUser.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblUser.RightToLeft")));
            this.lblUser.Size = ((System.Drawing.Size)(resources.GetObject("lblUser.Size")));
            this.lblUser.TabIndex = ((int)(resources.GetObject("lblUser.TabIndex")));
            this.lblUser.Text = resources.GetString("lblUser.Text");
            this.lblUser.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUser.TextAlign")));
            this.lblUser.Visible = ((bool)(resources.GetObject("lblUser.Visible")));
            // 
            // pnlServer
            // 
            this.pnlServer.AccessibleDescription = resources.GetString("pnlServer.AccessibleDescription");
            this.pnlServer.AccessibleName = resources.GetString("pnlServer.AccessibleName");
            this.pnlServer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlServer.Anchor")));
            this.pnlServer.AutoScroll = ((bool)(resources.GetObject("pnlServer.AutoScroll")));
            this.pnlServer.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlServer.AutoScrollMargin")));
            this.pnlServer.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlServer.AutoScrollMinSize")));
            this.pnlServer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlServer.BackgroundImage")));
            this.pnlServer.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lvServers,
            this.tabsServers});
            this.pnlServer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlServer.Dock")));
            this.pnlServer.Enabled = ((bool)(resources.GetObject("pnlServer.Enabled")));
            this.pnlServer.Font = ((System.Drawing.Font)(resources.GetObject("pnlServer.Font")));
            this.pnlServer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlServer.ImeMode")));
            this.pnlServer.Location = ((System.Drawing.Point)(resources.GetObject("pnlServer.Location")));
            this.pnlServer.Name = "pnlServer";
            this.pnlServer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlServer.RightToLeft")));
            this.pnlServer.Size = ((System.Drawing.Size)(resources.GetObject("pnlServer.Size")));
            this.pnlServer.TabIndex = ((int)(resources.GetObject("pnlServer.TabIndex")));
            this.pnlServer.Text = resources.GetString("pnlServer.Text");
            this.pnlServer.Visible = ((bool)(resources.GetObject("pnlServer.Visible")));
            // 
            // lvServers
            // 
            this.lvServers.AccessibleDescription = resources.GetString("lvServers.AccessibleDescription");
            this.lvServers.AccessibleName = resources.GetString("lvServers.AccessibleName");
            this.lvServers.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvServers.Alignment")));
            this.lvServers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvServers.Anchor")));
            this.lvServers.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvServers.BackgroundImage")));
            this.lvServers.CheckBookEvenRowBackColor = System.Drawing.Color.Empty;
            this.lvServers.CheckBookEvenRowForeColor = System.Drawing.Color.Empty;
            this.lvServers.CheckBookLookEnabled = false;
            this.lvServers.CheckBookOddRowBackColor = System.Drawing.Color.Empty;
            this.lvServers.CheckBookOddRowForeColor = System.Drawing.Color.Empty;
            this.lvServers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDSName});
            this.lvServers.DataLoading = false;
            this.lvServers.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvServers.Dock")));
            this.lvServers.Enabled = ((bool)(resources.GetObject("lvServers.Enabled")));
            this.lvServers.Font = ((System.Drawing.Font)(resources.GetObject("lvServers.Font")));
            this.lvServers.FullRowSelect = true;
            this.lvServers.HeaderColor = System.Drawing.Color.Empty;
            this.lvServers.HeaderImageList = null;
            this.lvServers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvServers.HideSelection = false;
            this.lvServers.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvServers.ImeMode")));
            this.lvServers.LabelWrap = ((bool)(resources.GetObject("lvServers.LabelWrap")));
            this.lvServers.Location = ((System.Drawing.Point)(resources.GetObject("lvServers.Location")));
            this.lvServers.MultiSelect = false;
            this.lvServers.Name = "lvServers";
            this.lvServers.PaintSortedColumnBackground = false;
            this.lvServers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvServers.RightToLeft")));
            this.lvServers.Size = ((System.Drawing.Size)(resources.GetObject("lvServers.Size")));
            this.lvServers.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvServers.SortingEnabled = true;
            this.lvServers.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.lvServers.TabIndex = ((int)(resources.GetObject("lvServers.TabIndex")));
            this.lvServers.Text = resources.GetString("lvServers.Text");
            this.lvServers.View = System.Windows.Forms.View.Details;
            this.lvServers.Visible = ((bool)(resources.GetObject("lvServers.Visible")));
            this.lvServers.SelectedIndexChanged += new System.EventHandler(this.lvServers_SelectedIndexChanged);
            // 
            // colDSName
            // 
            this.colDSName.Text = resources.GetString("colDSName.Text");
            this.colDSName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colDSName.TextAlign")));
            this.colDSName.Width = ((int)(resources.GetObject("colDSName.Width")));
            // 
            // tabsServers
            // 
            this.tabsServers.AccessibleDescription = resources.GetString("tabsServers.AccessibleDescription");
            this.tabsServers.AccessibleName = resources.GetString("tabsServers.AccessibleName");
            this.tabsServers.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabsServers.Alignment")));
            this.tabsServers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabsServers.Anchor")));
            this.tabsServers.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabsServers.Appearance")));
            this.tabsServers.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabsServers.BackgroundImage")));
            this.tabsServers.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tabServer});
            this.tabsServers.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabsServers.Dock")));
            this.tabsServers.Enabled = ((bool)(resources.GetObject("tabsServers.Enabled")));
            this.tabsServers.Font = ((System.Drawing.Font)(resources.GetObject("tabsServers.Font")));
            this.tabsServers.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabsServers.ImeMode")));
            this.tabsServers.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabsServers.ItemSize")));
            this.tabsServers.Location = ((System.Drawing.Point)(resources.GetObject("tabsServers.Location")));
            this.tabsServers.Name = "tabsServers";
            this.tabsServers.Padding = ((System.Drawing.Point)(resources.GetObject("tabsServers.Padding")));
            this.tabsServers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabsServers.RightToLeft")));
            this.tabsServers.SelectedIndex = 0;
            this.tabsServers.ShowToolTips = ((bool)(resources.GetObject("tabsServers.ShowToolTips")));
            this.tabsServers.Size = ((System.Drawing.Size)(resources.GetObject("tabsServers.Size")));
            this.tabsServers.TabIndex = ((int)(resources.GetObject("tabsServers.TabIndex")));
            this.tabsServers.Text = resources.GetString("tabsServers.Text");
            this.tabsServers.Visible = ((bool)(resources.GetObject("tabsServers.Visible")));
            // 
            // tabServer
            // 
            this.tabServer.AccessibleDescription = resources.GetString("tabServer.AccessibleDescription");
            this.tabServer.AccessibleName = resources.GetString("tabServer.AccessibleName");
            this.tabServer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabServer.Anchor")));
            this.tabServer.AutoScroll = ((bool)(resources.GetObject("tabServer.AutoScroll")));
            this.tabServer.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabServer.AutoScrollMargin")));
            this.tabServer.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabServer.AutoScrollMinSize")));
            this.tabServer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabServer.BackgroundImage")));
            this.tabServer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabServer.Dock")));
            this.tabServer.Enabled = ((bool)(resources.GetObject("tabServer.Enabled")));
            this.tabServer.Font = ((System.Drawing.Font)(resources.GetObject("tabServer.Font")));
            this.tabServer.ImageIndex = ((int)(resources.GetObject("tabServer.ImageIndex")));
            this.tabServer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabServer.ImeMode")));
            this.tabServer.Location = ((System.Drawing.Point)(resources.GetObject("tabServer.Location")));
            this.tabServer.Name = "tabServer";
            this.tabServer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabServer.RightToLeft")));
            this.tabServer.Size = ((System.Drawing.Size)(resources.GetObject("tabServer.Size")));
            this.tabServer.TabIndex = ((int)(resources.GetObject("tabServer.TabIndex")));
            this.tabServer.Text = resources.GetString("tabServer.Text");
            this.tabServer.ToolTipText = resources.GetString("tabServer.ToolTipText");
            this.tabServer.Visible = ((bool)(resources.GetObject("tabServer.Visible")));
            // 
            // lblUserName
            // 
            this.lblUserName.AccessibleDescription = resources.GetString("lblUserName.AccessibleDescription");
            this.lblUserName.AccessibleName = resources.GetString("lblUserName.AccessibleName");
            this.lblUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblUserName.Anchor")));
            this.lblUserName.AutoSize = ((bool)(resources.GetObject("lblUserName.AutoSize")));
            this.lblUserName.BackColor = System.Drawing.SystemColors.Window;
            this.lblUserName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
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
            // pnlButtons
            // 
            this.pnlButtons.AccessibleDescription = resources.GetString("pnlButtons.AccessibleDescription");
            this.pnlButtons.AccessibleName = resources.GetString("pnlButtons.AccessibleName");
            this.pnlButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlButtons.Anchor")));
            this.pnlButtons.AutoScroll = ((bool)(resources.GetObject("pnlButtons.AutoScroll")));
            this.pnlButtons.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlButtons.AutoScrollMargin")));
            this.pnlButtons.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlButtons.AutoScrollMinSize")));
            this.pnlButtons.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlButtons.BackgroundImage")));
            this.pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btnClose,
            this.btnApply});
            this.pnlButtons.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlButtons.Dock")));
            this.pnlButtons.Enabled = ((bool)(resources.GetObject("pnlButtons.Enabled")));
            this.pnlButtons.Font = ((System.Drawing.Font)(resources.GetObject("pnlButtons.Font")));
            this.pnlButtons.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlButtons.ImeMode")));
            this.pnlButtons.Location = ((System.Drawing.Point)(resources.GetObject("pnlButtons.Location")));
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlButtons.RightToLeft")));
            this.pnlButtons.Size = ((System.Drawing.Size)(resources.GetObject("pnlButtons.Size")));
            this.pnlButtons.TabIndex = ((int)(resources.GetObject("pnlButtons.TabIndex")));
            this.pnlButtons.Text = resources.GetString("pnlButtons.Text");
            this.pnlButtons.Visible = ((bool)(resources.GetObject("pnlButtons.Visible")));
            // 
            // btnClose
            // 
            this.btnClose.AccessibleDescription = resources.GetString("btnClose.AccessibleDescription");
            this.btnClose.AccessibleName = resources.GetString("btnClose.AccessibleName");
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnClose.Anchor")));
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnClose.Dock")));
            this.btnClose.Enabled = ((bool)(resources.GetObject("btnClose.Enabled")));
            this.btnClose.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnClose.FlatStyle")));
            this.btnClose.Font = ((System.Drawing.Font)(resources.GetObject("btnClose.Font")));
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnClose.ImageAlign")));
            this.btnClose.ImageIndex = ((int)(resources.GetObject("btnClose.ImageIndex")));
            this.btnClose.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnClose.ImeMode")));
            this.btnClose.Location = ((System.Drawing.Point)(resources.GetObject("btnClose.Location")));
            this.btnClose.Name = "btnClose";
            this.btnClose.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnClose.RightToLeft")));
            this.btnClose.Size = ((System.Drawing.Size)(resources.GetObject("btnClose.Size")));
            this.btnClose.TabIndex = ((int)(resources.GetObject("btnClose.TabIndex")));
            this.btnClose.Text = resources.GetString("btnClose.Text");
            this.btnClose.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnClose.TextAlign")));
            this.btnClose.Visible = ((bool)(resources.GetObject("btnClose.Visible")));
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnApply
            // 
            this.btnApply.AccessibleDescription = resources.GetString("btnApply.AccessibleDescription");
            this.btnApply.AccessibleName = resources.GetString("btnApply.AccessibleName");
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnApply.Anchor")));
            this.btnApply.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnApply.BackgroundImage")));
            this.btnApply.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnApply.Dock")));
            this.btnApply.Enabled = ((bool)(resources.GetObject("btnApply.Enabled")));
            this.btnApply.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnApply.FlatStyle")));
            this.btnApply.Font = ((System.Drawing.Font)(resources.GetObject("btnApply.Font")));
            this.btnApply.Image = ((System.Drawing.Image)(resources.GetObject("btnApply.Image")));
            this.btnApply.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnApply.ImageAlign")));
            this.btnApply.ImageIndex = ((int)(resources.GetObject("btnApply.ImageIndex")));
            this.btnApply.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnApply.ImeMode")));
            this.btnApply.Location = ((System.Drawing.Point)(resources.GetObject("btnApply.Location")));
            this.btnApply.Name = "btnApply";
            this.btnApply.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnApply.RightToLeft")));
            this.btnApply.Size = ((System.Drawing.Size)(resources.GetObject("btnApply.Size")));
            this.btnApply.TabIndex = ((int)(resources.GetObject("btnApply.TabIndex")));
            this.btnApply.Text = resources.GetString("btnApply.Text");
            this.btnApply.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnApply.TextAlign")));
            this.btnApply.Visible = ((bool)(resources.GetObject("btnApply.Visible")));
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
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
            this.pnlMain.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.pnlGroups,
            this.splitter3,
            this.pnlRoles});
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
            this.pnlGroups.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.dllb_Groups,
            this.tabsGroups});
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
            // dllb_Groups
            // 
            this.dllb_Groups.AccessibleDescription = resources.GetString("dllb_Groups.AccessibleDescription");
            this.dllb_Groups.AccessibleName = resources.GetString("dllb_Groups.AccessibleName");
            this.dllb_Groups.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dllb_Groups.Anchor")));
            this.dllb_Groups.AutoScroll = ((bool)(resources.GetObject("dllb_Groups.AutoScroll")));
            this.dllb_Groups.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("dllb_Groups.AutoScrollMargin")));
            this.dllb_Groups.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("dllb_Groups.AutoScrollMinSize")));
            this.dllb_Groups.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dllb_Groups.BackgroundImage")));
            this.dllb_Groups.DisplayMember = null;
            this.dllb_Groups.DL_DestinationLabel = "Selected Item(s):";
            this.dllb_Groups.DL_GroupBoxLabel = "Select Item(s): ";
            this.dllb_Groups.DL_SourceLabel = "Source Item(s):";
            this.dllb_Groups.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dllb_Groups.Dock")));
            this.dllb_Groups.Enabled = ((bool)(resources.GetObject("dllb_Groups.Enabled")));
            this.dllb_Groups.EnableLeftUpDownControls = false;
            this.dllb_Groups.EnableRightUpDownControls = false;
            this.dllb_Groups.Font = ((System.Drawing.Font)(resources.GetObject("dllb_Groups.Font")));
            this.dllb_Groups.GoupBoxVisible = false;
            this.dllb_Groups.GroupBoxText = "Select Item(s): ";
            this.dllb_Groups.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dllb_Groups.ImeMode")));
            this.dllb_Groups.Location = ((System.Drawing.Point)(resources.GetObject("dllb_Groups.Location")));
            this.dllb_Groups.Name = "dllb_Groups";
            this.dllb_Groups.ReadOnlyAccess = false;
            this.dllb_Groups.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dllb_Groups.RightToLeft")));
            this.dllb_Groups.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.dllb_Groups.Size = ((System.Drawing.Size)(resources.GetObject("dllb_Groups.Size")));
            this.dllb_Groups.Sorted = true;
            this.dllb_Groups.TabIndex = ((int)(resources.GetObject("dllb_Groups.TabIndex")));
            this.dllb_Groups.ToolTipMember = null;
            this.dllb_Groups.Visible = ((bool)(resources.GetObject("dllb_Groups.Visible")));
            this.dllb_Groups.MovedLeft += new IxveMex.eADMIT.Common.DualListBox.MovedLeftHandler(this.dllb_Groups_MovedLeft);
            this.dllb_Groups.MovedRight += new IxveMex.eADMIT.Common.DualListBox.MovedRightHandler(this.dllb_Groups_MovedRight);
            // 
            // tabsGroups
            // 
            this.tabsGroups.AccessibleDescription = resources.GetString("tabsGroups.AccessibleDescription");
            this.tabsGroups.AccessibleName = resources.GetString("tabsGroups.AccessibleName");
            this.tabsGroups.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabsGroups.Alignment")));
            this.tabsGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabsGroups.Anchor")));
            this.tabsGroups.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabsGroups.Appearance")));
            this.tabsGroups.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabsGroups.BackgroundImage")));
            this.tabsGroups.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tabGroups});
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
            this.pnlRoles.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.dllb_Roles,
            this.tabsRoles});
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
            // dllb_Roles
            // 
            this.dllb_Roles.AccessibleDescription = resources.GetString("dllb_Roles.AccessibleDescription");
            this.dllb_Roles.AccessibleName = resources.GetString("dllb_Roles.AccessibleName");
            this.dllb_Roles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dllb_Roles.Anchor")));
            this.dllb_Roles.AutoScroll = ((bool)(resources.GetObject("dllb_Roles.AutoScroll")));
            this.dllb_Roles.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("dllb_Roles.AutoScrollMargin")));
            this.dllb_Roles.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("dllb_Roles.AutoScrollMinSize")));
            this.dllb_Roles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dllb_Roles.BackgroundImage")));
            this.dllb_Roles.DisplayMember = null;
            this.dllb_Roles.DL_DestinationLabel = "Selected Item(s):";
            this.dllb_Roles.DL_GroupBoxLabel = "Select Item(s): ";
            this.dllb_Roles.DL_SourceLabel = "Source Item(s):";
            this.dllb_Roles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dllb_Roles.Dock")));
            this.dllb_Roles.Enabled = ((bool)(resources.GetObject("dllb_Roles.Enabled")));
            this.dllb_Roles.EnableLeftUpDownControls = false;
            this.dllb_Roles.EnableRightUpDownControls = false;
            this.dllb_Roles.Font = ((System.Drawing.Font)(resources.GetObject("dllb_Roles.Font")));
            this.dllb_Roles.GoupBoxVisible = false;
            this.dllb_Roles.GroupBoxText = "Select Item(s): ";
            this.dllb_Roles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dllb_Roles.ImeMode")));
            this.dllb_Roles.Location = ((System.Drawing.Point)(resources.GetObject("dllb_Roles.Location")));
            this.dllb_Roles.Name = "dllb_Roles";
            this.dllb_Roles.ReadOnlyAccess = false;
            this.dllb_Roles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dllb_Roles.RightToLeft")));
            this.dllb_Roles.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.dllb_Roles.Size = ((System.Drawing.Size)(resources.GetObject("dllb_Roles.Size")));
            this.dllb_Roles.Sorted = true;
            this.dllb_Roles.TabIndex = ((int)(resources.GetObject("dllb_Roles.TabIndex")));
            this.dllb_Roles.ToolTipMember = null;
            this.dllb_Roles.Visible = ((bool)(resources.GetObject("dllb_Roles.Visible")));
            this.dllb_Roles.MovedLeft += new IxveMex.eADMIT.Common.DualListBox.MovedLeftHandler(this.dllb_Roles_MovedLeft);
            this.dllb_Roles.MovedRight += new IxveMex.eADMIT.Common.DualListBox.MovedRightHandler(this.dllb_Roles_MovedRight);
            // 
            // tabsRoles
            // 
            this.tabsRoles.AccessibleDescription = resources.GetString("tabsRoles.AccessibleDescription");
            this.tabsRoles.AccessibleName = resources.GetString("tabsRoles.AccessibleName");
            this.tabsRoles.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabsRoles.Alignment")));
            this.tabsRoles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabsRoles.Anchor")));
            this.tabsRoles.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabsRoles.Appearance")));
            this.tabsRoles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabsRoles.BackgroundImage")));
            this.tabsRoles.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tabRoles});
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
            // splitter1
            // 
            this.splitter1.AccessibleDescription = resources.GetString("splitter1.AccessibleDescription");
            this.splitter1.AccessibleName = resources.GetString("splitter1.AccessibleName");
            this.splitter1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("splitter1.Anchor")));
            this.splitter1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitter1.BackgroundImage")));
            this.splitter1.Cursor = System.Windows.Forms.Cursors.HSplit;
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
            // frmSecurityProp
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.pnlMain,
            this.splitter1,
            this.pnlButtons,
            this.lblUserName,
            this.pnlServer,
            this.lblUser,
            this.toolBar});
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "frmSecurityProp";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmSecurity_Closing);
            this.Load += new System.EventHandler(this.frmSecurity_Load);
            this.pnlServer.ResumeLayout(false);
            this.tabsServers.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlGroups.ResumeLayout(false);
            this.tabsGroups.ResumeLayout(false);
            this.pnlRoles.ResumeLayout(false);
            this.tabsRoles.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Properties

        enum EditType { None = 0, Roles = 1, Groups = 2, Servers = 3 };
        private EditType EditTypeUpper
        {
            get
            {
                EditType retval = EditType.None;
                if (tabsRoles.SelectedTab.Equals(tabRoles))
                {
                    retval = EditType.Roles;
                }
                else if (tabsGroups.SelectedTab.Equals(tabGroups))
                {
                    retval = EditType.Groups;
                }
                else if (tabsServers.SelectedTab.Equals(tabServer))
                {
                    retval = EditType.Servers;
                }

                return retval;
            }
        }



        private EditType EditTypeLower
        {
            get
            {
                EditType retval = EditType.None;
                if (tabsRoles.SelectedTab.Equals(tabRoles))
                {
                    retval = EditType.Roles;
                }
                else if (tabsGroups.SelectedTab.Equals(tabGroups))
                {
                    retval = EditType.Groups;
                }
                else if (tabsServers.SelectedTab.Equals(tabServer))
                {
                    retval = EditType.Servers;
                }

                return retval;
            }
        }

        private string ServerName
        {
            get
            {
                return this.lvServers.SelectedItems[0].Text;
            }
        }

        private CWmServer Server
        {
            get
            {
                return this.lvServers.SelectedItems[0].Tag as CWmServer;
            }
        }


        #endregion

        #region Event Handlers

        #region Form-Level
        private void frmSecurity_Load(object sender, System.EventArgs e)
        {
            
            Cursor = Cursors.WaitCursor;
            try
            {
                lblUserName.Text = _user.FormattedDisplay;

                SetLVServerList();
                ShowRoles();
                ShowGroups();
            }
            catch (Exception ex)
            {
                CDiagnostics.WriteLine("frmSecurity_Load", ex.Message, CDiagnostics.DiagnosticLevel.Error);
            }
            dllb_Groups.CenterNextResize();
            dllb_Roles.CenterNextResize();
            SetCenter();
            Cursor = Cursors.Default;
        }

        private void frmSecurity_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CPreferences.SaveFormSize(this);
        }
        #endregion

        #region Toolbar Event Handler

        private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            if (Cursor == Cursors.WaitCursor)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;
            lvServers.Cursor = Cursors.WaitCursor;

            if (e.Button.Equals(tbbAdd))
            {
                frmAddServer f = new frmAddServer(_eServer, _user);
                f.ShowDialog();
                foreach (CWmServer Server in f.SelectedServers)
                {
                    ListViewItem lvi = lvServers.Items.Add(Server.DisplayName);
                    lvi.Tag = Server;
                }
            }
            else if (e.Button.Equals(tbbDelete) && this.lvServers.SelectedItems.Count > 0)
            {


                _eServer.SecurityData.DeleteUser(this.Server, _user);
                if (_eServer.SecurityData.LastServerCallError != null)
                {
                    Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
                }
                else
                {
                    this.lvServers.SelectedItems[0].Remove();
                }
            }
            lvServers.Refresh();
            Cursor = Cursors.Default;
            lvServers.Cursor = Cursors.Default;
        }
        #endregion

        #region Dual ListBox Event Handlers

        private void dllb_Roles_MovedLeft(object sender, IxveMex.eADMIT.Common.DualListBoxMoveEventArgs e)
        {
            CDiagnostics.WriteLine("Moved Left", e.MovedItems[0].ToString(), CDiagnostics.DiagnosticLevel.Verbose);
            foreach (CRole role in e.MovedItems)
            {
                _eServer.SecurityData.RemoveUserRole(this.Server, this._user, role);
                if (_eServer.SecurityData.LastServerCallError != null)
                {
                    Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
                    FillUpperPanel();
                    break;
                }
            }
            FillUpperPanel();
        }

        private void dllb_Roles_MovedRight(object sender, IxveMex.eADMIT.Common.DualListBoxMoveEventArgs e)
        {
            CDiagnostics.WriteLine("Moved Right", e.MovedItems[0].ToString(), CDiagnostics.DiagnosticLevel.Verbose);
            foreach (CRole role in e.MovedItems)
            {
                _eServer.SecurityData.AddUserRole(this.Server, this._user, role);
                if (_eServer.SecurityData.LastServerCallError != null)
                {
                    Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
                    FillUpperPanel();
                    break;
                }
            }
            FillUpperPanel();
        }

        private void dllb_Groups_MovedLeft(object sender, IxveMex.eADMIT.Common.DualListBoxMoveEventArgs e)
        {
            CDiagnostics.WriteLine("Moved Left", e.MovedItems[0].ToString(), CDiagnostics.DiagnosticLevel.Verbose);
            foreach (CGroup group in e.MovedItems)
            {
                _eServer.SecurityData.RemoveUserGroup(this.Server, this._user, group);
                if (_eServer.SecurityData.LastServerCallError != null)
                {
                    Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
                    FillUpperPanel();
                    break;
                }
            }
            FillUpperPanel();
        }

        private void dllb_Groups_MovedRight(object sender, IxveMex.eADMIT.Common.DualListBoxMoveEventArgs e)
        {
            CDiagnostics.WriteLine("Moved Right", e.MovedItems[0].ToString(), CDiagnostics.DiagnosticLevel.Verbose);
            foreach (CGroup group in e.MovedItems)
            {
                _eServer.SecurityData.AddUserGroup(this.Server, this._user, group);
                if (_eServer.SecurityData.LastServerCallError != null)
                {
                    Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
                    FillUpperPanel();
                    break;
                }
            }
            FillUpperPanel();
        }

        #endregion

        #region Populate/Display routines

        private void SetLVServerList()
        {
            _enableUpperPanelChange = false;
            this.lvServers.Items.Clear();

            ArrayList alDS = GetNonDeletedDatasources();

            ArrayList alWmServer = _eServer.SecurityData.GetDSServers(alDS);
            if (_eServer.SecurityData.LastServerCallError != null)
            {
                string err = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
            }

            this.lvServers.BeginUpdate();
            foreach (CWmServer cwms in alWmServer)
            {
                if (IsUserInServer(_user, cwms))
                {
                    ListViewItem lvi = this.lvServers.Items.Add(cwms.DisplayName);
                    lvi.Tag = cwms;
                }
            }
            this.lvServers.EndUpdate();

            if (lvServers.Items.Count > 0)
            {
                this.lvServers.Items[0].Selected = true;
            }
            ((Control)lvServers).Focus();
            CWmServer wms;
            if (Server != null)
            {
                wms = lvServers.Items[0].Tag as CWmServer;
                _tipLVServers.SetToolTip(lvServers, wms.FormattedDisplay);
            }
            _enableUpperPanelChange = true;
        }

        private bool IsUserInServer(CUser user, CWmServer server)
        {
            bool result = false;

            WmUserData wmData = _eServer.SecurityData.GetUserDataByServer(user, server.WMS);
            if (_eServer.SecurityData.LastServerCallError != null)
            {
                return result;
            }
            if (wmData != null)
            {
                result = true;
            }

            return result;
        }

        private ArrayList GetNonDeletedDatasources()
        {
            ArrayList alDatasource = new ArrayList();
            CDatasources cdss = _eServer.DatasourceData.GetDatasources();
            foreach (CDatasource cds in cdss.Values)
            {
                if (cds.WmDSV.deleted == false && cds.WmDSV.enterpriseServer && cds.WmDSV.local)
                {
                    alDatasource.Insert(0, cds);
                }
                else if (cds.WmDSV.deleted == false && cds.WmDSV.configuredOnEnterpriseServer)
                {
                    alDatasource.Add(cds);
                }
            }

            return alDatasource;
        }

        private ArrayList GetDatasources()
        {
            ArrayList alDatasource = new ArrayList();
            CDatasources cdss = _eServer.DatasourceData.GetDatasources();
            foreach (CDatasource cds in cdss.Values)
            {
                if (cds.WmDSV.enterpriseServer && cds.WmDSV.local)
                {
                    alDatasource.Insert(0, cds);
                }
                else if (cds.WmDSV.configuredOnEnterpriseServer)
                {
                    alDatasource.Add(cds);
                }
            }

            return alDatasource;
        }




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

        private void ShowGroups()
        {
            ArrayList alGroups = _eServer.SecurityData.GetUserGroups(_user, Server);
            if (_eServer.SecurityData.LastServerCallError != null)
            {
                string err = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
            }
            try
            {
                ArrayList alAvailableUserGroups = _eServer.SecurityData.GetAvailableUserGroups(alGroups);
                WmUserData uData = _eServer.SecurityData.GetUserDataByServer(_user, Server.WMS);
                SetDefaultGroup(alAvailableUserGroups, uData.defaultGroup);
                SetDefaultGroup(alGroups, uData.defaultGroup);
                this.dllb_Groups.DisplayMember = "FormattedDisplay";
                this.dllb_Groups.SetSourceList(alAvailableUserGroups);
                this.dllb_Groups.SetDestinationList(alGroups);
                this.dllb_Groups.ToolTipMember = null;
            }
            catch (Exception ex)
            {
                string err = Constants.StripRMIFromMessage(ex.Message);
            }
        }

        private void ShowRoles()
        {
            ArrayList alRoles = _eServer.SecurityData.GetUserRoles(_user, Server);
            if (_eServer.SecurityData.LastServerCallError != null)
            {
                string err = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
            }
            try
            {
                ArrayList alAvailableRoles = _eServer.SecurityData.GetAvailableUserRoles(alRoles);
                this.dllb_Roles.DisplayMember = "FormattedDisplay";
                this.dllb_Roles.SetSourceList(alAvailableRoles);
                this.dllb_Roles.SetDestinationList(alRoles);
                this.dllb_Roles.ToolTipMember = "Description";
            }
            catch (Exception ex)
            {
                string err = Constants.StripRMIFromMessage(ex.Message);
            }
        }
        #endregion


        private void FillUpperPanel()
        {
            if (!_enableUpperPanelChange)
            {
                return;
            }
            if (Cursor == Cursors.WaitCursor)
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            switch (EditTypeUpper)
            {
                case EditType.Roles:
                    ShowRoles();
                    break;
                case EditType.Groups:
                    ShowGroups();
                    break;
                case EditType.None:
                    break;
            }
            Cursor = Cursors.Default;
        }



        private void SetDefaultGroup(ArrayList GrpList, string DefaultGrpName)
        {
            foreach (CGroup grpTest in GrpList)
            {
                if (grpTest.Name == DefaultGrpName)
                {
                    grpTest.IsDefaultGroup = true;
                    break;
                }
            }
        }


        #endregion

        /// <summary>
        /// Refreshes the sub items of a list view item from its tag.
        /// </summary>
        /// <param name="lvi">ListViewItem to be updated</param>
        private void UpdateListViewItem(ListViewItem lvi)
        {
            if (lvi.Tag is CUser)
            {
                CUser u = lvi.Tag as CUser;
                lvi.SubItems[0].Text = u.Name;
                lvi.SubItems[1].Text = String.Format("{0}, {1}", u.LastName, u.FirstName);
                lvi.SubItems[2].Text = u.Email;
            }
            else if (lvi.Tag is CRole)
            {
                CRole r = lvi.Tag as CRole;
                lvi.SubItems[0].Text = r.DisplayName;
                lvi.SubItems[1].Text = r.IsSystemDefined ? Constants.LBL_SYSTEM : Constants.LBL_USER; ;
                lvi.SubItems[2].Text = r.Description;
            }
            else if (lvi.Tag is CGroup)
            {
                CGroup g = lvi.Tag as CGroup;
                lvi.SubItems[0].Text = g.Name;
                lvi.SubItems[1].Text = g.IsSystemDefined ? Constants.LBL_SYSTEM : Constants.LBL_USER; ;
            }
        }

        private void lvServers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lvServers.SelectedItems.Count > 0)
            {
                CWmServer wms = this.lvServers.SelectedItems[0].Tag as CWmServer;
                _tipLVServers.SetToolTip(this.lvServers, wms.FormattedDisplay);

                ShowRoles();
                ShowGroups();
            }
        }

        private void SetCenter()
        {
            int halfWidth = this.Width / 2;
            if (halfWidth > 0)
            {
                this.pnlRoles.Width = halfWidth;
            }
        }
        
        private void AddGroupsToServers(CUser user, CWmServer cwms)
        {
            foreach (CGroup grp in this.dllb_Groups.DL_SelectedItems)
            {
                _eServer.SecurityData.AddUserGroup(cwms, user, grp);
                if (_eServer.SecurityData.LastServerCallError != null)
                {
                    _addGroupErrMsg += "Server: " + cwms.Name + " - " + Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallError.Message) + "\n";
                }
            }
        }
        
        private void AddRolesToServers(CUser user, CWmServer cwms)
        {
            foreach (CRole role in this.dllb_Roles.DL_SelectedItems)
            {
                _eServer.SecurityData.AddUserRole(cwms, user, role);
                if (_eServer.SecurityData.LastServerCallError != null)
                {
                    _addRolesErrMsg += "Server: " + cwms.Name + " - " + Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallError.Message) + "\n";
                }
            }
        }

        private CGroup GetEverybodyGroup(ArrayList Groups)
        {
            CGroup retGroup = null;

            foreach (CGroup g in Groups)
            {
                if (g.WMG.groupName == "Everybody")
                {
                    retGroup = new CGroup(g.WMG);
                    break;
                }
            }
            return retGroup;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            string servers = "";
            foreach (ListViewItem lviservers in this.lvServers.Items)
            {
                CWmServer cwmsServer = lviservers.Tag as CWmServer;
                servers = servers + cwmsServer.DisplayName + "\n";
            }

            _addGroupErrMsg = "";
            _addRolesErrMsg = "";


            DialogResult res = MessageBox.Show("This will apply the currently selected Roles and Groups of this\nuser to the following selected servers.\n\n" + servers + "\nWould you like to continue?", "Apply User Rights to Servers", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (res == DialogResult.Yes)
            {
                foreach (ListViewItem lvi in this.lvServers.Items)
                {
                    if (!lvi.Selected)
                    {
                        CWmServer cwms = lvi.Tag as CWmServer;

                        ArrayList groups = _eServer.SecurityData.GetUserGroups(this._user, cwms);
                        if (_eServer.SecurityData.LastServerCallError != null)
                        {
                            Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
                            return;
                        }

                        CGroup defGroup = null;
                        foreach (CGroup g in groups)
                        {
                            if (g.IsDefaultGroup)
                            {
                                defGroup = new CGroup(g.WMG);
                                break;
                            }
                        }

                        CGroup everybodyGroup = GetEverybodyGroup(groups);
                        if (everybodyGroup != null)
                            _eServer.SecurityData.UpdateDefaultGroup(this._user.WMU, cwms.WMS, everybodyGroup.WMG);
                        if (_eServer.SecurityData.LastServerCallError != null)
                        {
                            Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
                            return;
                        }


                        #region Update Roles
                        //remove the roles
                        ArrayList roles = _eServer.SecurityData.GetUserRoles(_user, cwms);
                        foreach (CRole role in roles)
                        {
                            _eServer.SecurityData.RemoveUserRole(cwms, _user, role);
                            if (_eServer.SecurityData.LastServerCallError != null)
                            {
                                Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
                                return;
                            }
                        }

                        //remove the groups
                        foreach (CGroup grp in groups)
                        {
                            _eServer.SecurityData.RemoveUserGroup(cwms, _user, grp);
                            // Everybody, the default group set above, stays: the server refuses to remove it.
                            if (_eServer.SecurityData.LastServerCallError != null && grp.WMG.groupName != Constants.DEFAULT_GROUP_EVERYBODY)
                            {
                                Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
                                return;
                            }
                        }
                        #endregion


                        #region Apply new roles and groups information
                        AddRolesToServers(_user, cwms);
                        AddGroupsToServers(_user, cwms);
                        #endregion

                    }
                }
                if (_addGroupErrMsg != "" | _addRolesErrMsg != "")
                {
                    MessageBox.Show("The following Errors/Warnings were encountered on update.\nRoles: \n" + _addRolesErrMsg + "\n\nGroups: \n" + _addGroupErrMsg, this.Text);
                }
            }


        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }


    }
}

#endregion
