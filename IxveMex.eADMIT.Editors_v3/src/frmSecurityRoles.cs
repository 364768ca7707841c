/*
 * Shows a role editor backed by the server's SecurityData. The upper list view lists every role,
 * and the lower DualListBox shows the selected role's granted privileges against the ones still
 * available. Moving items between the two lists adds or removes privileges on the server at once.
 * A toolbar toggle shows a CRoleSecurityPrefs property grid for the selected role. Editing is
 * disabled unless the user holds the "UserEdit" privilege. Every server call is followed by a
 * check of LastServerCallError, and column widths are read from CPreferences at construction and
 * written back on closing.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxveMex.eADMIT.Common;
using IxveMex.UtilityLibrary.WinControls;

namespace IxveMex.eADMIT.Editors_v3
{
	public class frmSecurityRoles : frmEditor
	{
		//#################################################################################
		// General Page Variables
		//#################################################################################
		private Panel pnlUpper;

		private Panel pnlLower;
		private ListViewEx lvUpper;
		private Splitter splitter1;
		private TabControl tabsUpper;
		private TabPage tabUpperRoles;
		private TabControl tabsLower;
		private TabPage tabLowerPrivileges;
		/// <summary>
		/// Server passed to the constructor; every role and privilege read or write goes through
		/// its SecurityData, which also keeps the error of the latest call.
		/// </summary>
		private CEServer _eServer;
		private DualListBox _dualLB;
		private ImageList ilToolBar;
		private ToolBarButton tbbAdd;
		private ToolBarButton tbbDelete;
		private ToolBar toolBar;
		private ToolBarButton tbbDivider1;
		private ToolBarButton tbbProperties;
		private string _className;
		/// <summary>
		/// Starts true so editing stays off until Load has checked the user's privilege.
		/// </summary>
		private bool _isReadOnly=true;
		private Splitter splitter2;
		private PropertyGrid propertyGrid1;
		/// <summary>
		/// Created at field initialisation so InitializeColumnHeaders can set them before
		/// ShowUpperRoles adds them to the list view.
		/// </summary>
		private ColumnHeader colHeadRolesName	= new ColumnHeader();
		private ColumnHeader colHeadRolesSysDefined	= new ColumnHeader();
		private ColumnHeader colHeadRolesDescription= new ColumnHeader();
		private IContainer components = null;
		/// <summary>
		/// Set for the whole body of propertyGrid1_PropertyValueChanged so a nested call returns
		/// immediately.
		/// </summary>
		private bool _inPropertyValueChanged=false;

		/// <summary>
		/// Each width is looked up by the header's localized Text, so the text must be set first;
		/// the Closing handler saves under the same key.
		/// </summary>
		private void InitializeColumnHeaders ()
		{
			colHeadRolesName.Text			= Messages.GetString(_className, "colHeadRolesName.Text");
			colHeadRolesName.Width			= CPreferences.GetColumnWidth(this.Name, tabUpperRoles.Name, colHeadRolesName.Text);

			colHeadRolesSysDefined.Text		= Messages.GetString(_className, "colHeadRolesSysDefined.Text");
			colHeadRolesSysDefined.Width		= CPreferences.GetColumnWidth(this.Name, tabUpperRoles.Name, colHeadRolesSysDefined.Text);

			colHeadRolesDescription.Text    = Messages.GetString(_className, "colHeadRolesDescription.Text");
			colHeadRolesDescription.Width   = CPreferences.GetColumnWidth(this.Name, tabUpperRoles.Name, colHeadRolesDescription.Text);
		}

		//#################################################################################
		// Editor Routines
		//#################################################################################
		public frmSecurityRoles(CEServer server)
		{
			_eServer=server;
			// Must run before the column setup, which reads tabUpperRoles.Name from the
			// designer-built controls.
			InitializeComponent();

			//Default icon set.
			this.Icon=Constants.APP_ICON;
			
			// The runtime type name is the section used for every Messages.GetString lookup in
			// this form.
			_className=this.GetType().Name;
			InitializeColumnHeaders();

			//Initialize Tabs
			tabsUpper_SelectedIndexChanged(this, new EventArgs());  

		}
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSecurityRoles));
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.tbbAdd = new System.Windows.Forms.ToolBarButton();
			this.tbbDelete = new System.Windows.Forms.ToolBarButton();
			this.tbbDivider1 = new System.Windows.Forms.ToolBarButton();
			this.tbbProperties = new System.Windows.Forms.ToolBarButton();
			this.ilToolBar = new System.Windows.Forms.ImageList(this.components);
			this.pnlUpper = new System.Windows.Forms.Panel();
			this.lvUpper = new IxveMex.UtilityLibrary.WinControls.ListViewEx();
			this.tabsUpper = new System.Windows.Forms.TabControl();
			this.tabUpperRoles = new System.Windows.Forms.TabPage();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.pnlLower = new System.Windows.Forms.Panel();
			this._dualLB = new IxveMex.eADMIT.Common.DualListBox();
			this.tabsLower = new System.Windows.Forms.TabControl();
			this.tabLowerPrivileges = new System.Windows.Forms.TabPage();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
			this.pnlUpper.SuspendLayout();
			this.tabsUpper.SuspendLayout();
			this.pnlLower.SuspendLayout();
			this.tabsLower.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolBar
			// 
			this.toolBar.AccessibleDescription = ((string)(resources.GetObject("toolBar.AccessibleDescription")));
			this.toolBar.AccessibleName = ((string)(resources.GetObject("toolBar.AccessibleName")));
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
			this.pnlUpper.AccessibleDescription = ((string)(resources.GetObject("pnlUpper.AccessibleDescription")));
			this.pnlUpper.AccessibleName = ((string)(resources.GetObject("pnlUpper.AccessibleName")));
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
			this.lvUpper.AccessibleDescription = ((string)(resources.GetObject("lvUpper.AccessibleDescription")));
			this.lvUpper.AccessibleName = ((string)(resources.GetObject("lvUpper.AccessibleName")));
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
			this.tabsUpper.AccessibleDescription = ((string)(resources.GetObject("tabsUpper.AccessibleDescription")));
			this.tabsUpper.AccessibleName = ((string)(resources.GetObject("tabsUpper.AccessibleName")));
			this.tabsUpper.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabsUpper.Alignment")));
			this.tabsUpper.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabsUpper.Anchor")));
			this.tabsUpper.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabsUpper.Appearance")));
			this.tabsUpper.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabsUpper.BackgroundImage")));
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
			// tabUpperRoles
			// 
			this.tabUpperRoles.AccessibleDescription = ((string)(resources.GetObject("tabUpperRoles.AccessibleDescription")));
			this.tabUpperRoles.AccessibleName = ((string)(resources.GetObject("tabUpperRoles.AccessibleName")));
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
			this.splitter1.AccessibleDescription = ((string)(resources.GetObject("splitter1.AccessibleDescription")));
			this.splitter1.AccessibleName = ((string)(resources.GetObject("splitter1.AccessibleName")));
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
			this.pnlLower.AccessibleDescription = ((string)(resources.GetObject("pnlLower.AccessibleDescription")));
			this.pnlLower.AccessibleName = ((string)(resources.GetObject("pnlLower.AccessibleName")));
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
			this._dualLB.AccessibleDescription = ((string)(resources.GetObject("_dualLB.AccessibleDescription")));
			this._dualLB.AccessibleName = ((string)(resources.GetObject("_dualLB.AccessibleName")));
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
			this.tabsLower.AccessibleDescription = ((string)(resources.GetObject("tabsLower.AccessibleDescription")));
			this.tabsLower.AccessibleName = ((string)(resources.GetObject("tabsLower.AccessibleName")));
			this.tabsLower.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabsLower.Alignment")));
			this.tabsLower.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabsLower.Anchor")));
			this.tabsLower.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabsLower.Appearance")));
			this.tabsLower.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabsLower.BackgroundImage")));
			this.tabsLower.Controls.Add(this.tabLowerPrivileges);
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
			// tabLowerPrivileges
			// 
			this.tabLowerPrivileges.AccessibleDescription = ((string)(resources.GetObject("tabLowerPrivileges.AccessibleDescription")));
			this.tabLowerPrivileges.AccessibleName = ((string)(resources.GetObject("tabLowerPrivileges.AccessibleName")));
			this.tabLowerPrivileges.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabLowerPrivileges.Anchor")));
			this.tabLowerPrivileges.AutoScroll = ((bool)(resources.GetObject("tabLowerPrivileges.AutoScroll")));
			this.tabLowerPrivileges.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabLowerPrivileges.AutoScrollMargin")));
			this.tabLowerPrivileges.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabLowerPrivileges.AutoScrollMinSize")));
			this.tabLowerPrivileges.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabLowerPrivileges.BackgroundImage")));
			this.tabLowerPrivileges.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabLowerPrivileges.Dock")));
			this.tabLowerPrivileges.Enabled = ((bool)(resources.GetObject("tabLowerPrivileges.Enabled")));
			this.tabLowerPrivileges.Font = ((System.Drawing.Font)(resources.GetObject("tabLowerPrivileges.Font")));
			this.tabLowerPrivileges.ImageIndex = ((int)(resources.GetObject("tabLowerPrivileges.ImageIndex")));
			this.tabLowerPrivileges.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabLowerPrivileges.ImeMode")));
			this.tabLowerPrivileges.Location = ((System.Drawing.Point)(resources.GetObject("tabLowerPrivileges.Location")));
			this.tabLowerPrivileges.Name = "tabLowerPrivileges";
			this.tabLowerPrivileges.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabLowerPrivileges.RightToLeft")));
			this.tabLowerPrivileges.Size = ((System.Drawing.Size)(resources.GetObject("tabLowerPrivileges.Size")));
			this.tabLowerPrivileges.TabIndex = ((int)(resources.GetObject("tabLowerPrivileges.TabIndex")));
			this.tabLowerPrivileges.Text = resources.GetString("tabLowerPrivileges.Text");
			this.tabLowerPrivileges.ToolTipText = resources.GetString("tabLowerPrivileges.ToolTipText");
			this.tabLowerPrivileges.Visible = ((bool)(resources.GetObject("tabLowerPrivileges.Visible")));
			// 
			// splitter2
			// 
			this.splitter2.AccessibleDescription = ((string)(resources.GetObject("splitter2.AccessibleDescription")));
			this.splitter2.AccessibleName = ((string)(resources.GetObject("splitter2.AccessibleName")));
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
			// propertyGrid1
			// 
			this.propertyGrid1.AccessibleDescription = ((string)(resources.GetObject("propertyGrid1.AccessibleDescription")));
			this.propertyGrid1.AccessibleName = ((string)(resources.GetObject("propertyGrid1.AccessibleName")));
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
			// frmSecurityRoles
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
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
			this.Name = "frmSecurityRoles";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmSecurityRoles_Closing);
			this.Load += new System.EventHandler(this.frmSecurity_Load);
			this.pnlUpper.ResumeLayout(false);
			this.tabsUpper.ResumeLayout(false);
			this.pnlLower.ResumeLayout(false);
			this.tabsLower.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region "Control Events"
		private void frmSecurity_Load(object sender, EventArgs e) 
		{
			// The privilege check is made once per load, and the flag also decides tbbDelete in
			// the selection handler.
			_isReadOnly=!_eServer.SecurityData.UserHasPrivilege("UserEdit");

			_dualLB.ReadOnlyAccess=_isReadOnly;
			tbbAdd.Enabled=!_isReadOnly;		
			tbbDelete.Enabled=!_isReadOnly;
			_dualLB.CenterNextResize();
			
		}
		private void frmSecurityRoles_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Keyed by form, tab and current header text, matching the lookup in
			// InitializeColumnHeaders.
			CPreferences.SetColumnWidth(this.Name, tabUpperRoles.Name, colHeadRolesName.Text, colHeadRolesName.Width);
			CPreferences.SetColumnWidth(this.Name, tabUpperRoles.Name, colHeadRolesSysDefined.Text, colHeadRolesSysDefined.Width);
			CPreferences.SetColumnWidth(this.Name, tabUpperRoles.Name, colHeadRolesDescription.Text, colHeadRolesDescription.Width);
		}
		private void tabsUpper_SelectedIndexChanged(object sender, EventArgs e)
		{
			FillUpperPanel();
		}

		private void tabsLower_SelectedIndexChanged(object sender, EventArgs e)
		{
			FillLowerPanel();
		}

		private void lvUpper_SelectedIndexChanged(object sender, EventArgs e)
		{
			// MultiSelect is off, so at most one row is selected and SelectedItems[0] is the role.
			if (lvUpper.SelectedItems.Count>0)
			{
				tbbDelete.Enabled=!_isReadOnly;
				CRole r=lvUpper.SelectedItems[0].Tag as CRole;
				// Prefs and their privileges are fetched only while the grid is visible; a hidden
				// grid is cleared instead.
				if (propertyGrid1.Visible)
				{
					CRoleSecurityPrefs prefs=new CRoleSecurityPrefs(r);
					prefs.Privileges=_eServer.SecurityData.GetRolePrivileges(r);
					propertyGrid1.SelectedObject=prefs;
				}
				else
				{
					propertyGrid1.SelectedObject=null;
				}
			}
			else
			{
				tbbDelete.Enabled=false;
				propertyGrid1.SelectedObject=null;
			}
			FillLowerPanel();
		}

		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if (e.Button.Equals(tbbAdd))
			{
				//Create/Show Wizard
				wizAddRole wiz=new wizAddRole(_eServer);
				// Any result other than Cancel is treated as accepted.
				DialogResult result=wiz.ShowDialog(this);

				//If all the stars are aligned then do work.
				if (result != DialogResult.Cancel)
				{
					// If creation fails with an error, it is shown and the list is not reloaded;
					// if it fails without an error, the list is still reloaded.
					if (_eServer.SecurityData.CreateRole(wiz.NewRole))
					{
						// Privileges and nested roles are added only after the role exists; each
						// error is shown but does not stop the later calls.
						_eServer.SecurityData.AddRolePrivileges(wiz.NewRole, wiz.SelectedPrivileges);

						if (_eServer.SecurityData.LastServerCallError!=null)
							Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);

						if (wiz.SelectedRoles!=null)
						{
							foreach(CRole r in wiz.SelectedRoles)
							{
								_eServer.SecurityData.AddRoleRole(wiz.NewRole, r);
								if (_eServer.SecurityData.LastServerCallError!=null)
								  Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
							}
						}
					}
					else
					{
						if (_eServer.SecurityData.LastServerCallError!=null)
						{
							Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
							return;
						}
					}
					// A full reload rebuilds the rows and drops the selection.
					FillUpperPanel();
				}
			}
			else 
			if (e.Button.Equals(tbbDelete))
			{
				if (lvUpper.SelectedItems.Count==0)
				{
					MessageBox.Show(Messages.GetString(_className, "SelectDelete.Msg"));
					return;
				}

				ListViewItem lvi=lvUpper.SelectedItems[0];
				CRole r=lvi.Tag as CRole;

				// On success only the row is removed, with no reload; on failure the role name and
				// the server message, after StripRMIFromMessage, fill the resource format.
				if (_eServer.SecurityData.DeleteRole(r))
				{
					lvi.Remove();
				}
				else
				{
					string msg=Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
					MessageBox.Show(string.Format(Messages.GetString(_className, "RoleNotDeleted"),r.Name, msg));
				}
			}
			else
			if (e.Button.Equals(tbbProperties))
			{
				_dualLB.CenterNextResize();
				// The toggle button's Pushed state drives grid visibility, so pressing it twice
				// hides the grid again.
				propertyGrid1.Visible=tbbProperties.Pushed;
				if (lvUpper.SelectedItems.Count==0) return;

				if (propertyGrid1.Visible)
				{
					CRole r=lvUpper.SelectedItems[0].Tag as CRole;
					CRoleSecurityPrefs prefs=new CRoleSecurityPrefs(r);
					prefs.Privileges=_eServer.SecurityData.GetRolePrivileges(r);
					propertyGrid1.SelectedObject=prefs;
				}
				else
				{
					propertyGrid1.SelectedObject=null;
				}
			}
		}

		/// <summary>
		/// Items moved left leave the destination list, so they are removed from the role on the
		/// server; on error, the selection handler reloads both lists from the server.
		/// </summary>
		private void _dualLB_MovedLeft(object sender, IxveMex.eADMIT.Common.DualListBoxMoveEventArgs e)
		{
			if (lvUpper.SelectedItems.Count==0) return;
			CRole r=lvUpper.SelectedItems[0].Tag as CRole;

			if (tabsLower.SelectedTab.Equals(tabLowerPrivileges))
			{
				_eServer.SecurityData.RemoveRolePrivileges(r, e.MovedItems);
			}

			if (_eServer.SecurityData.LastServerCallError!=null)
			{
				Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
				lvUpper_SelectedIndexChanged(this, new EventArgs());
			}
		}

		/// <summary>
		/// Mirror of MovedLeft: items moved right are granted to the role, and an error reloads the
		/// lists.
		/// </summary>
		private void _dualLB_MovedRight(object sender, IxveMex.eADMIT.Common.DualListBoxMoveEventArgs e)
		{
			if (lvUpper.SelectedItems.Count==0) return;
			CRole r=lvUpper.SelectedItems[0].Tag as CRole;

			if (tabsLower.SelectedTab.Equals(tabLowerPrivileges))
			{
				_eServer.SecurityData.AddRolePrivileges(r, e.MovedItems);
			}

			if (_eServer.SecurityData.LastServerCallError!=null)
			{
				Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
				lvUpper_SelectedIndexChanged(this, new EventArgs());
			}
		}

		#endregion

		#region "UI Population"
		
		private void ShowUpperRoles()
		{
			// Fetched first; the error check below refers to this call, since nothing between them
			// touches the server.
			ArrayList roles=_eServer.SecurityData.GetRoles();

			lvUpper.BeginUpdate();
			lvUpper.Items.Clear();
			// The same header objects are re-added on each refill, so user-resized widths survive
			// reloads.
			lvUpper.Columns.Clear();
			lvUpper.Columns.AddRange
				(
				new ColumnHeader[] {colHeadRolesName, colHeadRolesSysDefined, colHeadRolesDescription}
				);

			foreach(CRole r in roles)
			{
				// The CRole in Tag is what every other handler reads back from the selected row.
				ListViewItem lvi=lvUpper.Items.Add(r.DisplayName);
				lvi.SubItems.Add(r.IsSystemDefined ?  Constants.LBL_SYSTEM : Constants.LBL_USER);
				lvi.SubItems.Add(r.Description);
				lvi.Tag=r;
			}

			lvUpper.EndUpdate();

			// A reload clears the selection, so the privilege lists are emptied to match.
			_dualLB.Clear();
			{
				if (_eServer.SecurityData.LastServerCallError!=null)
				{
					string msg=Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
					CStatusMessageArgs args=new CStatusMessageArgs(msg, CStatusMessageArgs.AlertLevels.ERROR);
					this.RaiseStatusMessage(args);
				}
				else
					{
						// An empty message at level NONE clears any earlier error from the status
						// area.
						CStatusMessageArgs args=new CStatusMessageArgs("", CStatusMessageArgs.AlertLevels.NONE);
						this.RaiseStatusMessage(args);
					}
			}
		}
		private void ShowLowerPrivileges()
		{
			// With no selected role the dual list is left as it is.
			if (lvUpper.SelectedItems.Count==0) return;
			CRole r=lvUpper.SelectedItems[0].Tag as CRole;

			//Get Privileges...
			ArrayList privileges=_eServer.SecurityData.GetRolePrivileges(r);

			if (_eServer.SecurityData.LastServerCallError!=null)
			{
				string msg=Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
				CStatusMessageArgs args=new CStatusMessageArgs(msg, CStatusMessageArgs.AlertLevels.ERROR);
				this.RaiseStatusMessage(args);
			}
			else
			{
				CStatusMessageArgs args=new CStatusMessageArgs("", CStatusMessageArgs.AlertLevels.NONE);
				this.RaiseStatusMessage(args);
			}

			// Available privileges are computed relative to the granted list just fetched.
			ArrayList available=_eServer.SecurityData.GetAvailableRolePrivileges(privileges);

			//Fill Dual list
			_dualLB.DisplayMember="FormattedDisplay";
			_dualLB.SetSourceList(available);
			_dualLB.SetDestinationList(privileges);
			_dualLB.ToolTipMember="Description";
		} 
		
		/// <summary>
		/// The lower panel is refilled after the upper one, because its content depends on the
		/// upper selection.
		/// </summary>
		private void FillUpperPanel()
		{
			if (tabsUpper.SelectedTab.Equals(tabUpperRoles))
				ShowUpperRoles();

			FillLowerPanel();
		}

		private void FillLowerPanel()
		{
			if (tabsLower.SelectedTab.Equals(tabLowerPrivileges))
				ShowLowerPrivileges();

		}
		#endregion

		/// <summary>
		/// Rewrites the three cells from the role in Tag after a grid edit; SubItems[0] is the
		/// item's own text, and rows without a CRole are skipped.
		/// </summary>
		private void UpdateListViewItem(ListViewItem lvi)
		{
			if (lvi.Tag is CRole) 
			{
				CRole r=lvi.Tag as CRole;
				lvi.SubItems[0].Text=r.DisplayName;
				lvi.SubItems[1].Text=r.IsSystemDefined ?  Constants.LBL_SYSTEM : Constants.LBL_USER;
				lvi.SubItems[2].Text=r.Description;
			}
		}

		private void propertyGrid1_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
			if (_inPropertyValueChanged) return;
			_inPropertyValueChanged=true;

			// Both operands are typed object, so this compares references, not values.
			if (e.OldValue != e.ChangedItem.Value)
			{
				if (propertyGrid1.SelectedObject is CRoleSecurityPrefs)
				{
					CRoleSecurityPrefs o=propertyGrid1.SelectedObject as CRoleSecurityPrefs;

					// An error left by the latest SecurityData call rolls the edit back: the
					// property named by the changed descriptor is set to e.OldValue through
					// reflection.
					if (_eServer.SecurityData.LastServerCallError!=null)
					{
						Constants.ShowExceptionError(_className, _eServer.SecurityData.LastServerCallError);
						System.Reflection.PropertyInfo pi=o.GetType().GetProperty(e.ChangedItem.PropertyDescriptor.Name);
						pi.SetValue(o, e.OldValue, null);
					}
				}

				// The row is refreshed whether or not the edit was rolled back.
				if (lvUpper.SelectedItems.Count>0)
				{
					ListViewItem lvi=lvUpper.SelectedItems[0];
					UpdateListViewItem(lvi);
				}
			}
			
			_inPropertyValueChanged=false;
		}
	}
}
