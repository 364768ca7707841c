namespace IxveMex.eADMIT.Editors_v3
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Used by the Enterprise Data Model.
	/// </summary>
	public partial class frmEquivMap : IxveMex.eADMIT.Common.frmEditor
    {
		private System.Windows.Forms.Panel pnlEntities;
		private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TreeListView tlvEntities;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ImageList ilTreeView;
		private System.Windows.Forms.ToolBar toolBar1;
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PropertyGrid propertyGrid1;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.ToolBarButton tbbProperties;
		private System.Windows.Forms.ToolBarButton tbbViewAll;
		private System.Windows.Forms.ToolBarButton tbbViewSingle;
		private System.Windows.Forms.ToolBarButton tbbDivider1;
		private System.Windows.Forms.ToolBarButton tbbDivider2;
		private System.Windows.Forms.ToolBarButton tbbFieldAdd;
		private System.Windows.Forms.ToolBarButton tbbFieldDelete;
		private System.Windows.Forms.ToolBarButton tbbEntityAdd;
		private System.Windows.Forms.ToolBarButton tbbEntityDelete;
		private System.Windows.Forms.ToolBarButton tbbCopyWizard;
		private System.Windows.Forms.ToolBarButton tbbSeparator;
		private System.Windows.Forms.ToolBarButton tbbModifyEntityKeys;
		private System.Windows.Forms.ToolBarButton tbbSeparator2;
		private System.Windows.Forms.ToolBarButton tbbEntityKeysDefine;
		private System.Windows.Forms.ToolBarButton tbbEntityKeysUnDefine;
		private System.Windows.Forms.ToolBarButton tbbEntityEnable;
		private System.Windows.Forms.ToolBarButton tbbEntityDisable;
		private System.Windows.Forms.ToolBarButton tbbSeparator3;
		private System.Windows.Forms.ToolBarButton tbbSearch;
		private System.Windows.Forms.ContextMenu tvContextMenu;
		private System.Windows.Forms.MenuItem tvcmAddMVG;
		private System.Windows.Forms.MenuItem tvcmDeleteMVG;
		private System.Windows.Forms.MenuItem tvcmRenameMVG;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                _eData.AutoRefresh = false;

				if (_eFieldCombo != null) _eFieldCombo.Dispose();
				foreach(ColumnHeader ch in tlvEntities.Columns)
				{
					SetColumnWidth(ch.Text,ch.Width);
				}
				CModuleVersion.SaveDropDownSizes();
				if (_refreshTimer != null)
				{
					_refreshTimer.Enabled = false;
					_refreshTimer.Dispose();
					_refreshTimer = null;
				}
				_eData.SetRefresh(0);				
				_eData.DataCacheReset -= new CBaseServiceAPI.DataCacheResetHandler(_eData_EnterpriseDataReset);
				if (fSearch != null && !fSearch.IsDisposed)
				{
					fSearch.Close();
					fSearch.Dispose();
				}
				fSearch = null;

				if (components != null)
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmEquivMap));
			this.pnlEntities = new System.Windows.Forms.Panel();
			this.tlvEntities = new System.Windows.Forms.TreeListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.tvContextMenu = new System.Windows.Forms.ContextMenu();
			this.tvcmAddMVG = new System.Windows.Forms.MenuItem();
			this.tvcmDeleteMVG = new System.Windows.Forms.MenuItem();
			this.tvcmRenameMVG = new System.Windows.Forms.MenuItem();
			this.ilTreeView = new System.Windows.Forms.ImageList(this.components);
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.tbbViewSingle = new System.Windows.Forms.ToolBarButton();
			this.tbbViewAll = new System.Windows.Forms.ToolBarButton();
			this.tbbProperties = new System.Windows.Forms.ToolBarButton();
			this.tbbDivider1 = new System.Windows.Forms.ToolBarButton();
			this.tbbSearch = new System.Windows.Forms.ToolBarButton();
			this.tbbCopyWizard = new System.Windows.Forms.ToolBarButton();
			this.tbbDivider2 = new System.Windows.Forms.ToolBarButton();
			this.tbbFieldAdd = new System.Windows.Forms.ToolBarButton();
			this.tbbFieldDelete = new System.Windows.Forms.ToolBarButton();
			this.tbbEntityAdd = new System.Windows.Forms.ToolBarButton();
			this.tbbEntityDelete = new System.Windows.Forms.ToolBarButton();
			this.tbbSeparator = new System.Windows.Forms.ToolBarButton();
			this.tbbEntityKeysDefine = new System.Windows.Forms.ToolBarButton();
			this.tbbEntityKeysUnDefine = new System.Windows.Forms.ToolBarButton();
			this.tbbSeparator2 = new System.Windows.Forms.ToolBarButton();
			this.tbbModifyEntityKeys = new System.Windows.Forms.ToolBarButton();
			this.tbbSeparator3 = new System.Windows.Forms.ToolBarButton();
			this.tbbEntityEnable = new System.Windows.Forms.ToolBarButton();
			this.tbbEntityDisable = new System.Windows.Forms.ToolBarButton();
			this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.pnlEntities.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlEntities
			// 
			this.pnlEntities.AccessibleDescription = ((string)(resources.GetObject("pnlEntities.AccessibleDescription")));
			this.pnlEntities.AccessibleName = ((string)(resources.GetObject("pnlEntities.AccessibleName")));
			this.pnlEntities.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlEntities.Anchor")));
			this.pnlEntities.AutoScroll = ((bool)(resources.GetObject("pnlEntities.AutoScroll")));
			this.pnlEntities.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlEntities.AutoScrollMargin")));
			this.pnlEntities.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlEntities.AutoScrollMinSize")));
			this.pnlEntities.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlEntities.BackgroundImage")));
			this.pnlEntities.Controls.Add(this.tlvEntities);
			this.pnlEntities.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlEntities.Dock")));
			this.pnlEntities.Enabled = ((bool)(resources.GetObject("pnlEntities.Enabled")));
			this.pnlEntities.Font = ((System.Drawing.Font)(resources.GetObject("pnlEntities.Font")));
			this.pnlEntities.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlEntities.ImeMode")));
			this.pnlEntities.Location = ((System.Drawing.Point)(resources.GetObject("pnlEntities.Location")));
			this.pnlEntities.Name = "pnlEntities";
			this.pnlEntities.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlEntities.RightToLeft")));
			this.pnlEntities.Size = ((System.Drawing.Size)(resources.GetObject("pnlEntities.Size")));
			this.pnlEntities.TabIndex = ((int)(resources.GetObject("pnlEntities.TabIndex")));
			this.pnlEntities.Text = resources.GetString("pnlEntities.Text");
			this.pnlEntities.Visible = ((bool)(resources.GetObject("pnlEntities.Visible")));
			// 
			// tlvEntities
			// 
			this.tlvEntities.AccessibleDescription = ((string)(resources.GetObject("tlvEntities.AccessibleDescription")));
			this.tlvEntities.AccessibleName = ((string)(resources.GetObject("tlvEntities.AccessibleName")));
			this.tlvEntities.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("tlvEntities.Alignment")));
			this.tlvEntities.AllowColumnReorder = true;
			this.tlvEntities.AllowDrop = true;
			this.tlvEntities.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tlvEntities.Anchor")));
			this.tlvEntities.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tlvEntities.BackgroundImage")));
			this.tlvEntities.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						  this.columnHeader1});
			this.tlvEntities.ContextMenu = this.tvContextMenu;
			this.tlvEntities.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tlvEntities.Dock")));
			this.tlvEntities.Enabled = ((bool)(resources.GetObject("tlvEntities.Enabled")));
			this.tlvEntities.ExpandMethod = System.Windows.Forms.TreeListViewExpandMethod.IconDbleClick;
			this.tlvEntities.Font = ((System.Drawing.Font)(resources.GetObject("tlvEntities.Font")));
			this.tlvEntities.HideSelection = false;
			this.tlvEntities.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tlvEntities.ImeMode")));
			this.tlvEntities.LabelEdit = true;
			this.tlvEntities.LabelWrap = ((bool)(resources.GetObject("tlvEntities.LabelWrap")));
			this.tlvEntities.Location = ((System.Drawing.Point)(resources.GetObject("tlvEntities.Location")));
			this.tlvEntities.MultiSelect = false;
			this.tlvEntities.Name = "tlvEntities";
			this.tlvEntities.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tlvEntities.RightToLeft")));
			this.tlvEntities.Size = ((System.Drawing.Size)(resources.GetObject("tlvEntities.Size")));
			this.tlvEntities.SmallImageList = this.ilTreeView;
			this.tlvEntities.TabIndex = ((int)(resources.GetObject("tlvEntities.TabIndex")));
			this.tlvEntities.Text = resources.GetString("tlvEntities.Text");
			this.tlvEntities.Visible = ((bool)(resources.GetObject("tlvEntities.Visible")));
			this.tlvEntities.BeforeLabelEdit += new System.Windows.Forms.TreeListViewBeforeLabelEditEventHandler(this.tlvEntities_BeforeLabelEdit);
			this.tlvEntities.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tlvEntities_ItemDrag);
			this.tlvEntities.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tlvEntities_MouseDown);
			this.tlvEntities.AfterExpand += new System.Windows.Forms.TreeListViewEventHandler(this.tlvEntities_AfterExpand);
			this.tlvEntities.DragOver += new System.Windows.Forms.DragEventHandler(this.tlvEntities_DragOver);
			this.tlvEntities.DragDrop += new System.Windows.Forms.DragEventHandler(this.tlvEntities_DragDrop);
			this.tlvEntities.AfterLabelEdit += new System.Windows.Forms.TreeListViewLabelEditEventHandler(this.tlvEntities_AfterLabelEdit);
			this.tlvEntities.SelectedIndexChanged += new System.EventHandler(this.tlvEntities_SelectedIndexChanged);
			this.tlvEntities.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tlvEntities_MouseUp);
			this.tlvEntities.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tlvEntities_MouseMove);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = resources.GetString("columnHeader1.Text");
			this.columnHeader1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeader1.TextAlign")));
			this.columnHeader1.Width = ((int)(resources.GetObject("columnHeader1.Width")));
			// 
			// tvContextMenu
			// 
			this.tvContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.tvcmAddMVG,
																						  this.tvcmDeleteMVG,
																						  this.tvcmRenameMVG});
			this.tvContextMenu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tvContextMenu.RightToLeft")));
			this.tvContextMenu.Popup += new System.EventHandler(this.tvContextMenu_Popup);
			// 
			// tvcmAddMVG
			// 
			this.tvcmAddMVG.Enabled = ((bool)(resources.GetObject("tvcmAddMVG.Enabled")));
			this.tvcmAddMVG.Index = 0;
			this.tvcmAddMVG.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("tvcmAddMVG.Shortcut")));
			this.tvcmAddMVG.ShowShortcut = ((bool)(resources.GetObject("tvcmAddMVG.ShowShortcut")));
			this.tvcmAddMVG.Text = resources.GetString("tvcmAddMVG.Text");
			this.tvcmAddMVG.Visible = ((bool)(resources.GetObject("tvcmAddMVG.Visible")));
			this.tvcmAddMVG.Click += new System.EventHandler(this.tvcmAddMVG_Click);
			// 
			// tvcmDeleteMVG
			// 
			this.tvcmDeleteMVG.Enabled = ((bool)(resources.GetObject("tvcmDeleteMVG.Enabled")));
			this.tvcmDeleteMVG.Index = 1;
			this.tvcmDeleteMVG.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("tvcmDeleteMVG.Shortcut")));
			this.tvcmDeleteMVG.ShowShortcut = ((bool)(resources.GetObject("tvcmDeleteMVG.ShowShortcut")));
			this.tvcmDeleteMVG.Text = resources.GetString("tvcmDeleteMVG.Text");
			this.tvcmDeleteMVG.Visible = ((bool)(resources.GetObject("tvcmDeleteMVG.Visible")));
			this.tvcmDeleteMVG.Click += new System.EventHandler(this.tvcmDeleteMVG_Click);
			// 
			// tvcmRenameMVG
			// 
			this.tvcmRenameMVG.Enabled = ((bool)(resources.GetObject("tvcmRenameMVG.Enabled")));
			this.tvcmRenameMVG.Index = 2;
			this.tvcmRenameMVG.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("tvcmRenameMVG.Shortcut")));
			this.tvcmRenameMVG.ShowShortcut = ((bool)(resources.GetObject("tvcmRenameMVG.ShowShortcut")));
			this.tvcmRenameMVG.Text = resources.GetString("tvcmRenameMVG.Text");
			this.tvcmRenameMVG.Visible = ((bool)(resources.GetObject("tvcmRenameMVG.Visible")));
			this.tvcmRenameMVG.Click += new System.EventHandler(this.tvcmRenameMVG_Click);
			// 
			// ilTreeView
			// 
			this.ilTreeView.ImageSize = ((System.Drawing.Size)(resources.GetObject("ilTreeView.ImageSize")));
			this.ilTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilTreeView.ImageStream")));
			this.ilTreeView.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageList1.ImageSize")));
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// toolBar1
			// 
			this.toolBar1.AccessibleDescription = ((string)(resources.GetObject("toolBar1.AccessibleDescription")));
			this.toolBar1.AccessibleName = ((string)(resources.GetObject("toolBar1.AccessibleName")));
			this.toolBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("toolBar1.Anchor")));
			this.toolBar1.Appearance = ((System.Windows.Forms.ToolBarAppearance)(resources.GetObject("toolBar1.Appearance")));
			this.toolBar1.AutoSize = ((bool)(resources.GetObject("toolBar1.AutoSize")));
			this.toolBar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolBar1.BackgroundImage")));
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					this.tbbViewSingle,
																					this.tbbViewAll,
																					this.tbbProperties,
																					this.tbbDivider1,
																					this.tbbSearch,
																					this.tbbCopyWizard,
																					this.tbbDivider2,
																					this.tbbFieldAdd,
																					this.tbbFieldDelete,
																					this.tbbEntityAdd,
																					this.tbbEntityDelete,
																					this.tbbSeparator,
																					this.tbbEntityKeysDefine,
																					this.tbbEntityKeysUnDefine,
																					this.tbbSeparator2,
																					this.tbbModifyEntityKeys,
																					this.tbbSeparator3,
																					this.tbbEntityEnable,
																					this.tbbEntityDisable});
			this.toolBar1.ButtonSize = ((System.Drawing.Size)(resources.GetObject("toolBar1.ButtonSize")));
			this.toolBar1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("toolBar1.Dock")));
			this.toolBar1.DropDownArrows = ((bool)(resources.GetObject("toolBar1.DropDownArrows")));
			this.toolBar1.Enabled = ((bool)(resources.GetObject("toolBar1.Enabled")));
			this.toolBar1.Font = ((System.Drawing.Font)(resources.GetObject("toolBar1.Font")));
			this.toolBar1.ImageList = this.imageList1;
			this.toolBar1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("toolBar1.ImeMode")));
			this.toolBar1.Location = ((System.Drawing.Point)(resources.GetObject("toolBar1.Location")));
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("toolBar1.RightToLeft")));
			this.toolBar1.ShowToolTips = ((bool)(resources.GetObject("toolBar1.ShowToolTips")));
			this.toolBar1.Size = ((System.Drawing.Size)(resources.GetObject("toolBar1.Size")));
			this.toolBar1.TabIndex = ((int)(resources.GetObject("toolBar1.TabIndex")));
			this.toolBar1.TextAlign = ((System.Windows.Forms.ToolBarTextAlign)(resources.GetObject("toolBar1.TextAlign")));
			this.toolBar1.Visible = ((bool)(resources.GetObject("toolBar1.Visible")));
			this.toolBar1.Wrappable = ((bool)(resources.GetObject("toolBar1.Wrappable")));
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// tbbViewSingle
			// 
			this.tbbViewSingle.Enabled = ((bool)(resources.GetObject("tbbViewSingle.Enabled")));
			this.tbbViewSingle.ImageIndex = ((int)(resources.GetObject("tbbViewSingle.ImageIndex")));
			this.tbbViewSingle.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbbViewSingle.Text = resources.GetString("tbbViewSingle.Text");
			this.tbbViewSingle.ToolTipText = resources.GetString("tbbViewSingle.ToolTipText");
			this.tbbViewSingle.Visible = ((bool)(resources.GetObject("tbbViewSingle.Visible")));
			// 
			// tbbViewAll
			// 
			this.tbbViewAll.Enabled = ((bool)(resources.GetObject("tbbViewAll.Enabled")));
			this.tbbViewAll.ImageIndex = ((int)(resources.GetObject("tbbViewAll.ImageIndex")));
			this.tbbViewAll.Pushed = true;
			this.tbbViewAll.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbbViewAll.Text = resources.GetString("tbbViewAll.Text");
			this.tbbViewAll.ToolTipText = resources.GetString("tbbViewAll.ToolTipText");
			this.tbbViewAll.Visible = ((bool)(resources.GetObject("tbbViewAll.Visible")));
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
			// tbbDivider1
			// 
			this.tbbDivider1.Enabled = ((bool)(resources.GetObject("tbbDivider1.Enabled")));
			this.tbbDivider1.ImageIndex = ((int)(resources.GetObject("tbbDivider1.ImageIndex")));
			this.tbbDivider1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tbbDivider1.Text = resources.GetString("tbbDivider1.Text");
			this.tbbDivider1.ToolTipText = resources.GetString("tbbDivider1.ToolTipText");
			this.tbbDivider1.Visible = ((bool)(resources.GetObject("tbbDivider1.Visible")));
			// 
			// tbbSearch
			// 
			this.tbbSearch.Enabled = ((bool)(resources.GetObject("tbbSearch.Enabled")));
			this.tbbSearch.ImageIndex = ((int)(resources.GetObject("tbbSearch.ImageIndex")));
			this.tbbSearch.Text = resources.GetString("tbbSearch.Text");
			this.tbbSearch.ToolTipText = resources.GetString("tbbSearch.ToolTipText");
			this.tbbSearch.Visible = ((bool)(resources.GetObject("tbbSearch.Visible")));
			// 
			// tbbCopyWizard
			// 
			this.tbbCopyWizard.Enabled = ((bool)(resources.GetObject("tbbCopyWizard.Enabled")));
			this.tbbCopyWizard.ImageIndex = ((int)(resources.GetObject("tbbCopyWizard.ImageIndex")));
			this.tbbCopyWizard.Text = resources.GetString("tbbCopyWizard.Text");
			this.tbbCopyWizard.ToolTipText = resources.GetString("tbbCopyWizard.ToolTipText");
			this.tbbCopyWizard.Visible = ((bool)(resources.GetObject("tbbCopyWizard.Visible")));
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
			// tbbFieldAdd
			// 
			this.tbbFieldAdd.Enabled = ((bool)(resources.GetObject("tbbFieldAdd.Enabled")));
			this.tbbFieldAdd.ImageIndex = ((int)(resources.GetObject("tbbFieldAdd.ImageIndex")));
			this.tbbFieldAdd.Text = resources.GetString("tbbFieldAdd.Text");
			this.tbbFieldAdd.ToolTipText = resources.GetString("tbbFieldAdd.ToolTipText");
			this.tbbFieldAdd.Visible = ((bool)(resources.GetObject("tbbFieldAdd.Visible")));
			// 
			// tbbFieldDelete
			// 
			this.tbbFieldDelete.Enabled = ((bool)(resources.GetObject("tbbFieldDelete.Enabled")));
			this.tbbFieldDelete.ImageIndex = ((int)(resources.GetObject("tbbFieldDelete.ImageIndex")));
			this.tbbFieldDelete.Text = resources.GetString("tbbFieldDelete.Text");
			this.tbbFieldDelete.ToolTipText = resources.GetString("tbbFieldDelete.ToolTipText");
			this.tbbFieldDelete.Visible = ((bool)(resources.GetObject("tbbFieldDelete.Visible")));
			// 
			// tbbEntityAdd
			// 
			this.tbbEntityAdd.Enabled = ((bool)(resources.GetObject("tbbEntityAdd.Enabled")));
			this.tbbEntityAdd.ImageIndex = ((int)(resources.GetObject("tbbEntityAdd.ImageIndex")));
			this.tbbEntityAdd.Text = resources.GetString("tbbEntityAdd.Text");
			this.tbbEntityAdd.ToolTipText = resources.GetString("tbbEntityAdd.ToolTipText");
			this.tbbEntityAdd.Visible = ((bool)(resources.GetObject("tbbEntityAdd.Visible")));
			// 
			// tbbEntityDelete
			// 
			this.tbbEntityDelete.Enabled = ((bool)(resources.GetObject("tbbEntityDelete.Enabled")));
			this.tbbEntityDelete.ImageIndex = ((int)(resources.GetObject("tbbEntityDelete.ImageIndex")));
			this.tbbEntityDelete.Text = resources.GetString("tbbEntityDelete.Text");
			this.tbbEntityDelete.ToolTipText = resources.GetString("tbbEntityDelete.ToolTipText");
			this.tbbEntityDelete.Visible = ((bool)(resources.GetObject("tbbEntityDelete.Visible")));
			// 
			// tbbSeparator
			// 
			this.tbbSeparator.Enabled = ((bool)(resources.GetObject("tbbSeparator.Enabled")));
			this.tbbSeparator.ImageIndex = ((int)(resources.GetObject("tbbSeparator.ImageIndex")));
			this.tbbSeparator.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tbbSeparator.Text = resources.GetString("tbbSeparator.Text");
			this.tbbSeparator.ToolTipText = resources.GetString("tbbSeparator.ToolTipText");
			this.tbbSeparator.Visible = ((bool)(resources.GetObject("tbbSeparator.Visible")));
			// 
			// tbbEntityKeysDefine
			// 
			this.tbbEntityKeysDefine.Enabled = ((bool)(resources.GetObject("tbbEntityKeysDefine.Enabled")));
			this.tbbEntityKeysDefine.ImageIndex = ((int)(resources.GetObject("tbbEntityKeysDefine.ImageIndex")));
			this.tbbEntityKeysDefine.Text = resources.GetString("tbbEntityKeysDefine.Text");
			this.tbbEntityKeysDefine.ToolTipText = resources.GetString("tbbEntityKeysDefine.ToolTipText");
			this.tbbEntityKeysDefine.Visible = ((bool)(resources.GetObject("tbbEntityKeysDefine.Visible")));
			// 
			// tbbEntityKeysUnDefine
			// 
			this.tbbEntityKeysUnDefine.Enabled = ((bool)(resources.GetObject("tbbEntityKeysUnDefine.Enabled")));
			this.tbbEntityKeysUnDefine.ImageIndex = ((int)(resources.GetObject("tbbEntityKeysUnDefine.ImageIndex")));
			this.tbbEntityKeysUnDefine.Text = resources.GetString("tbbEntityKeysUnDefine.Text");
			this.tbbEntityKeysUnDefine.ToolTipText = resources.GetString("tbbEntityKeysUnDefine.ToolTipText");
			this.tbbEntityKeysUnDefine.Visible = ((bool)(resources.GetObject("tbbEntityKeysUnDefine.Visible")));
			// 
			// tbbSeparator2
			// 
			this.tbbSeparator2.Enabled = ((bool)(resources.GetObject("tbbSeparator2.Enabled")));
			this.tbbSeparator2.ImageIndex = ((int)(resources.GetObject("tbbSeparator2.ImageIndex")));
			this.tbbSeparator2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tbbSeparator2.Text = resources.GetString("tbbSeparator2.Text");
			this.tbbSeparator2.ToolTipText = resources.GetString("tbbSeparator2.ToolTipText");
			this.tbbSeparator2.Visible = ((bool)(resources.GetObject("tbbSeparator2.Visible")));
			// 
			// tbbModifyEntityKeys
			// 
			this.tbbModifyEntityKeys.Enabled = ((bool)(resources.GetObject("tbbModifyEntityKeys.Enabled")));
			this.tbbModifyEntityKeys.ImageIndex = ((int)(resources.GetObject("tbbModifyEntityKeys.ImageIndex")));
			this.tbbModifyEntityKeys.Text = resources.GetString("tbbModifyEntityKeys.Text");
			this.tbbModifyEntityKeys.ToolTipText = resources.GetString("tbbModifyEntityKeys.ToolTipText");
			this.tbbModifyEntityKeys.Visible = ((bool)(resources.GetObject("tbbModifyEntityKeys.Visible")));
			// 
			// tbbSeparator3
			// 
			this.tbbSeparator3.Enabled = ((bool)(resources.GetObject("tbbSeparator3.Enabled")));
			this.tbbSeparator3.ImageIndex = ((int)(resources.GetObject("tbbSeparator3.ImageIndex")));
			this.tbbSeparator3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tbbSeparator3.Text = resources.GetString("tbbSeparator3.Text");
			this.tbbSeparator3.ToolTipText = resources.GetString("tbbSeparator3.ToolTipText");
			this.tbbSeparator3.Visible = ((bool)(resources.GetObject("tbbSeparator3.Visible")));
			// 
			// tbbEntityEnable
			// 
			this.tbbEntityEnable.Enabled = ((bool)(resources.GetObject("tbbEntityEnable.Enabled")));
			this.tbbEntityEnable.ImageIndex = ((int)(resources.GetObject("tbbEntityEnable.ImageIndex")));
			this.tbbEntityEnable.Text = resources.GetString("tbbEntityEnable.Text");
			this.tbbEntityEnable.ToolTipText = resources.GetString("tbbEntityEnable.ToolTipText");
			this.tbbEntityEnable.Visible = ((bool)(resources.GetObject("tbbEntityEnable.Visible")));
			// 
			// tbbEntityDisable
			// 
			this.tbbEntityDisable.Enabled = ((bool)(resources.GetObject("tbbEntityDisable.Enabled")));
			this.tbbEntityDisable.ImageIndex = ((int)(resources.GetObject("tbbEntityDisable.ImageIndex")));
			this.tbbEntityDisable.Text = resources.GetString("tbbEntityDisable.Text");
			this.tbbEntityDisable.ToolTipText = resources.GetString("tbbEntityDisable.ToolTipText");
			this.tbbEntityDisable.Visible = ((bool)(resources.GetObject("tbbEntityDisable.Visible")));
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
			// frmEquivMap
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.pnlEntities);
			this.Controls.Add(this.propertyGrid1);
			this.Controls.Add(this.toolBar1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "frmEquivMap";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.frmEquivMap_Load);
			this.Closed += new System.EventHandler(this.frmEquivMap_Closed);
			this.pnlEntities.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
