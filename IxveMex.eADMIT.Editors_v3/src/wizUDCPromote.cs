/*
 * A four-page wizard: the user picks a module version, then an entity from that version's tree,
 * then one or more UDC fields of that entity, and a confirm page lists them along with their
 * dependent fields. Data is loaded from _server.Data when each page is entered, through
 * wizardControl_WizardPageEnter. The fields _elmv and _udcmve remember the last loaded version and
 * entity, so re-entering a page with an unchanged choice keeps its list. Next is enabled only
 * while the current page has a selection, and Finish is enabled by FillConfirmPage. Finish
 * nominates every dependent field and then the selected fields.
 */
#region Using Statements
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using IxveMex.eADMIT.Common;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Forms;
using IxveMex.UtilityLibrary.WinControls;
#endregion

namespace IxveMex.eADMIT.Editors_v3
{
	public class wizUDCPromote : WizardDialog
	{
		#region controls

		private WizardPage wpgConfirmSelections;
		private System.Windows.Forms.ColumnHeader colPublishUDC;
		private System.Windows.Forms.ColumnHeader colPublishValue;
		private WizardPage wpgSelectServer;
		private WizardPage wpgSelectEntity;
		private WizardPage wpgSelectUDC;
		private ListViewEx lvUDC;
		private TreeView tvEntities;
		private ListViewEx lvModuleVersions;
		private ColumnHeader colMVName;
		private ColumnHeader coMVVersion;
		private ColumnHeader colMVParentName;
		private ColumnHeader colMVVersionTag;
		private ColumnHeader colUDCName;
		private ColumnHeader colUDCDescription;
		private ColumnHeader colUDCCalc;
		private Label lblModuleVersion;
		private TextBox txtModuleVersion;
		private TextBox txtEntity;
		private Label lblEntity;
		private TextBox txtSelectedUDC;
		private Label lblSelectedUDC;
		private ColumnHeader colUDCDatasource;
		private ColumnHeader colUDCHeader1;
		private ColumnHeader colUDCHeader2;
		private ColumnHeader colUDCEntity;
		private Panel panel1;
		private GroupBox grpSelected;
		private ListViewEx lvSelectedUDC;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;
		private ColumnHeader columnHeader5;
		private ColumnHeader columnHeader6;
		private ColumnHeader columnHeader7;
		private Splitter splitter1;
		private GroupBox grpDependentUDCs;
		private System.Windows.Forms.ListView lvDependentUDCs;
		private ColumnHeader colDepUDCName;
		private ColumnHeader colDepUDCEntity;
		private ColumnHeader colDepUDCDatasource;
		private ColumnHeader colDepUDCHeader1;
		private ColumnHeader colDepUDCHeader2;
		private ColumnHeader colDepUDCDescription;
		private ColumnHeader colDepUDCCalculation;

		#endregion

		#region private variables

		/// <summary>
		/// Source of every data call. It is set once in the constructor and never checked for null,
		/// so a null server fails in FillMVList.
		/// </summary>
		private CEServer _server = null;
		/// <summary>
		/// Module version whose entities are in tvEntities. FillEntityList compares against it to
		/// skip reloading, and later steps use it as the target of listing, nomination and cache
		/// clearing.
		/// </summary>
		private CModuleVersion _elmv = null;
		/// <summary>
		/// Entity whose UDC fields are in lvUDC. FillUDCList compares against it, and the confirm
		/// page and the cache clear in OnFinishClick read its name or pass it on.
		/// </summary>
		private CWMMVEntity _udcmve = null;
		private System.ComponentModel.IContainer components = null;

		#endregion

		/// <summary>
		/// Promote WMDB UDCs to module level dimension list
		/// </summary>
		public wizUDCPromote(CEServer server)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Icon = Constants.APP_ICON;

			_server = server;
			// InitializeComponent must run first, because these calls fill controls that it
			// creates.
			SetColumnWidths();
			FillMVList();

			//By default disable move to 'Next' tab
			wizardControl.NextButton.Enabled = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wizUDCPromote));
			this.wpgSelectServer = new Crownwood.DotNetMagic.Controls.WizardPage();
			this.lvModuleVersions = new IxveMex.UtilityLibrary.WinControls.ListViewEx();
			this.colMVName = new System.Windows.Forms.ColumnHeader();
			this.coMVVersion = new System.Windows.Forms.ColumnHeader();
			this.colMVVersionTag = new System.Windows.Forms.ColumnHeader();
			this.colMVParentName = new System.Windows.Forms.ColumnHeader();
			this.wpgConfirmSelections = new Crownwood.DotNetMagic.Controls.WizardPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.grpSelected = new System.Windows.Forms.GroupBox();
			this.lvSelectedUDC = new IxveMex.UtilityLibrary.WinControls.ListViewEx();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.txtSelectedUDC = new System.Windows.Forms.TextBox();
			this.lblSelectedUDC = new System.Windows.Forms.Label();
			this.txtEntity = new System.Windows.Forms.TextBox();
			this.lblEntity = new System.Windows.Forms.Label();
			this.txtModuleVersion = new System.Windows.Forms.TextBox();
			this.lblModuleVersion = new System.Windows.Forms.Label();
			this.colPublishUDC = new System.Windows.Forms.ColumnHeader();
			this.colPublishValue = new System.Windows.Forms.ColumnHeader();
			this.wpgSelectEntity = new Crownwood.DotNetMagic.Controls.WizardPage();
			this.tvEntities = new System.Windows.Forms.TreeView();
			this.wpgSelectUDC = new Crownwood.DotNetMagic.Controls.WizardPage();
			this.lvUDC = new IxveMex.UtilityLibrary.WinControls.ListViewEx();
			this.colUDCName = new System.Windows.Forms.ColumnHeader();
			this.colUDCEntity = new System.Windows.Forms.ColumnHeader();
			this.colUDCDatasource = new System.Windows.Forms.ColumnHeader();
			this.colUDCHeader1 = new System.Windows.Forms.ColumnHeader();
			this.colUDCHeader2 = new System.Windows.Forms.ColumnHeader();
			this.colUDCDescription = new System.Windows.Forms.ColumnHeader();
			this.colUDCCalc = new System.Windows.Forms.ColumnHeader();
			this.grpDependentUDCs = new System.Windows.Forms.GroupBox();
			this.lvDependentUDCs = new System.Windows.Forms.ListView();
			this.colDepUDCName = new System.Windows.Forms.ColumnHeader();
			this.colDepUDCEntity = new System.Windows.Forms.ColumnHeader();
			this.colDepUDCDatasource = new System.Windows.Forms.ColumnHeader();
			this.colDepUDCHeader1 = new System.Windows.Forms.ColumnHeader();
			this.colDepUDCHeader2 = new System.Windows.Forms.ColumnHeader();
			this.colDepUDCDescription = new System.Windows.Forms.ColumnHeader();
			this.colDepUDCCalculation = new System.Windows.Forms.ColumnHeader();
			this.wpgSelectServer.SuspendLayout();
			this.wpgConfirmSelections.SuspendLayout();
			this.panel1.SuspendLayout();
			this.grpSelected.SuspendLayout();
			this.wpgSelectEntity.SuspendLayout();
			this.wpgSelectUDC.SuspendLayout();
			this.grpDependentUDCs.SuspendLayout();
			// 
			// wizardControl
			// 
			this.wizardControl.Name = "wizardControl";
			this.wizardControl.SelectedIndex = 3;
			this.wizardControl.Size = ((System.Drawing.Size)(resources.GetObject("wizardControl.Size")));
			this.wizardControl.Title = resources.GetString("wizardControl.Title");
			this.wizardControl.WizardPages.AddRange(new Crownwood.DotNetMagic.Controls.WizardPage[] {
																										this.wpgSelectServer,
																										this.wpgSelectEntity,
																										this.wpgSelectUDC,
																										this.wpgConfirmSelections});
			this.wizardControl.WizardPageEnter += new Crownwood.DotNetMagic.Controls.WizardControl.WizardPageHandler(this.wizardControl_WizardPageEnter);
			// 
			// wpgSelectServer
			// 
			this.wpgSelectServer.AccessibleDescription = resources.GetString("wpgSelectServer.AccessibleDescription");
			this.wpgSelectServer.AccessibleName = resources.GetString("wpgSelectServer.AccessibleName");
			this.wpgSelectServer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wpgSelectServer.Anchor")));
			this.wpgSelectServer.AutoScroll = ((bool)(resources.GetObject("wpgSelectServer.AutoScroll")));
			this.wpgSelectServer.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wpgSelectServer.AutoScrollMargin")));
			this.wpgSelectServer.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wpgSelectServer.AutoScrollMinSize")));
			this.wpgSelectServer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wpgSelectServer.BackgroundImage")));
			this.wpgSelectServer.CaptionTitle = resources.GetString("wpgSelectServer.CaptionTitle");
			this.wpgSelectServer.Controls.Add(this.lvModuleVersions);
			this.wpgSelectServer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wpgSelectServer.Dock")));
			this.wpgSelectServer.Enabled = ((bool)(resources.GetObject("wpgSelectServer.Enabled")));
			this.wpgSelectServer.Font = ((System.Drawing.Font)(resources.GetObject("wpgSelectServer.Font")));
			this.wpgSelectServer.FullPage = false;
			this.wpgSelectServer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wpgSelectServer.ImeMode")));
			this.wpgSelectServer.Location = ((System.Drawing.Point)(resources.GetObject("wpgSelectServer.Location")));
			this.wpgSelectServer.Name = "wpgSelectServer";
			this.wpgSelectServer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wpgSelectServer.RightToLeft")));
			this.wpgSelectServer.Selected = false;
			this.wpgSelectServer.Size = ((System.Drawing.Size)(resources.GetObject("wpgSelectServer.Size")));
			this.wpgSelectServer.SubTitle = resources.GetString("wpgSelectServer.SubTitle");
			this.wpgSelectServer.TabIndex = ((int)(resources.GetObject("wpgSelectServer.TabIndex")));
			this.wpgSelectServer.Text = resources.GetString("wpgSelectServer.Text");
			this.wpgSelectServer.Title = resources.GetString("wpgSelectServer.Title");
			this.wpgSelectServer.Visible = ((bool)(resources.GetObject("wpgSelectServer.Visible")));
			// 
			// lvModuleVersions
			// 
			this.lvModuleVersions.AccessibleDescription = resources.GetString("lvModuleVersions.AccessibleDescription");
			this.lvModuleVersions.AccessibleName = resources.GetString("lvModuleVersions.AccessibleName");
			this.lvModuleVersions.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvModuleVersions.Alignment")));
			this.lvModuleVersions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvModuleVersions.Anchor")));
			this.lvModuleVersions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvModuleVersions.BackgroundImage")));
			this.lvModuleVersions.CheckBookEvenRowBackColor = System.Drawing.Color.Empty;
			this.lvModuleVersions.CheckBookEvenRowForeColor = System.Drawing.Color.Empty;
			this.lvModuleVersions.CheckBookLookEnabled = false;
			this.lvModuleVersions.CheckBookOddRowBackColor = System.Drawing.Color.Empty;
			this.lvModuleVersions.CheckBookOddRowForeColor = System.Drawing.Color.Empty;
			this.lvModuleVersions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								this.colMVName,
																								this.coMVVersion,
																								this.colMVVersionTag,
																								this.colMVParentName});
			this.lvModuleVersions.DataLoading = false;
			this.lvModuleVersions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvModuleVersions.Dock")));
			this.lvModuleVersions.Enabled = ((bool)(resources.GetObject("lvModuleVersions.Enabled")));
			this.lvModuleVersions.Font = ((System.Drawing.Font)(resources.GetObject("lvModuleVersions.Font")));
			this.lvModuleVersions.FullRowSelect = true;
			this.lvModuleVersions.HeaderColor = System.Drawing.Color.Empty;
			this.lvModuleVersions.HeaderImageList = null;
			this.lvModuleVersions.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvModuleVersions.HideSelection = false;
			this.lvModuleVersions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvModuleVersions.ImeMode")));
			this.lvModuleVersions.LabelWrap = ((bool)(resources.GetObject("lvModuleVersions.LabelWrap")));
			this.lvModuleVersions.Location = ((System.Drawing.Point)(resources.GetObject("lvModuleVersions.Location")));
			this.lvModuleVersions.MultiSelect = false;
			this.lvModuleVersions.Name = "lvModuleVersions";
			this.lvModuleVersions.PaintSortedColumnBackground = false;
			this.lvModuleVersions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvModuleVersions.RightToLeft")));
			this.lvModuleVersions.Size = ((System.Drawing.Size)(resources.GetObject("lvModuleVersions.Size")));
			this.lvModuleVersions.SortingEnabled = true;
			this.lvModuleVersions.SortOrder = System.Windows.Forms.SortOrder.None;
			this.lvModuleVersions.TabIndex = ((int)(resources.GetObject("lvModuleVersions.TabIndex")));
			this.lvModuleVersions.Text = resources.GetString("lvModuleVersions.Text");
			this.lvModuleVersions.View = System.Windows.Forms.View.Details;
			this.lvModuleVersions.Visible = ((bool)(resources.GetObject("lvModuleVersions.Visible")));
			this.lvModuleVersions.SelectedIndexChanged += new System.EventHandler(this.lvModuleVersions_SelectedIndexChanged);
			// 
			// colMVName
			// 
			this.colMVName.Text = resources.GetString("colMVName.Text");
			this.colMVName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colMVName.TextAlign")));
			this.colMVName.Width = ((int)(resources.GetObject("colMVName.Width")));
			// 
			// coMVVersion
			// 
			this.coMVVersion.Text = resources.GetString("coMVVersion.Text");
			this.coMVVersion.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("coMVVersion.TextAlign")));
			this.coMVVersion.Width = ((int)(resources.GetObject("coMVVersion.Width")));
			// 
			// colMVVersionTag
			// 
			this.colMVVersionTag.Text = resources.GetString("colMVVersionTag.Text");
			this.colMVVersionTag.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colMVVersionTag.TextAlign")));
			this.colMVVersionTag.Width = ((int)(resources.GetObject("colMVVersionTag.Width")));
			// 
			// colMVParentName
			// 
			this.colMVParentName.Text = resources.GetString("colMVParentName.Text");
			this.colMVParentName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colMVParentName.TextAlign")));
			this.colMVParentName.Width = ((int)(resources.GetObject("colMVParentName.Width")));
			// 
			// wpgConfirmSelections
			// 
			this.wpgConfirmSelections.AccessibleDescription = resources.GetString("wpgConfirmSelections.AccessibleDescription");
			this.wpgConfirmSelections.AccessibleName = resources.GetString("wpgConfirmSelections.AccessibleName");
			this.wpgConfirmSelections.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wpgConfirmSelections.Anchor")));
			this.wpgConfirmSelections.AutoScroll = ((bool)(resources.GetObject("wpgConfirmSelections.AutoScroll")));
			this.wpgConfirmSelections.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wpgConfirmSelections.AutoScrollMargin")));
			this.wpgConfirmSelections.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wpgConfirmSelections.AutoScrollMinSize")));
			this.wpgConfirmSelections.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wpgConfirmSelections.BackgroundImage")));
			this.wpgConfirmSelections.CaptionTitle = resources.GetString("wpgConfirmSelections.CaptionTitle");
			this.wpgConfirmSelections.Controls.Add(this.panel1);
			this.wpgConfirmSelections.Controls.Add(this.txtSelectedUDC);
			this.wpgConfirmSelections.Controls.Add(this.lblSelectedUDC);
			this.wpgConfirmSelections.Controls.Add(this.txtEntity);
			this.wpgConfirmSelections.Controls.Add(this.lblEntity);
			this.wpgConfirmSelections.Controls.Add(this.txtModuleVersion);
			this.wpgConfirmSelections.Controls.Add(this.lblModuleVersion);
			this.wpgConfirmSelections.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wpgConfirmSelections.Dock")));
			this.wpgConfirmSelections.Enabled = ((bool)(resources.GetObject("wpgConfirmSelections.Enabled")));
			this.wpgConfirmSelections.Font = ((System.Drawing.Font)(resources.GetObject("wpgConfirmSelections.Font")));
			this.wpgConfirmSelections.FullPage = false;
			this.wpgConfirmSelections.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wpgConfirmSelections.ImeMode")));
			this.wpgConfirmSelections.Location = ((System.Drawing.Point)(resources.GetObject("wpgConfirmSelections.Location")));
			this.wpgConfirmSelections.Name = "wpgConfirmSelections";
			this.wpgConfirmSelections.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wpgConfirmSelections.RightToLeft")));
			this.wpgConfirmSelections.Size = ((System.Drawing.Size)(resources.GetObject("wpgConfirmSelections.Size")));
			this.wpgConfirmSelections.SubTitle = resources.GetString("wpgConfirmSelections.SubTitle");
			this.wpgConfirmSelections.TabIndex = ((int)(resources.GetObject("wpgConfirmSelections.TabIndex")));
			this.wpgConfirmSelections.Text = resources.GetString("wpgConfirmSelections.Text");
			this.wpgConfirmSelections.Title = resources.GetString("wpgConfirmSelections.Title");
			this.wpgConfirmSelections.Visible = ((bool)(resources.GetObject("wpgConfirmSelections.Visible")));
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = resources.GetString("panel1.AccessibleDescription");
			this.panel1.AccessibleName = resources.GetString("panel1.AccessibleName");
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel1.Anchor")));
			this.panel1.AutoScroll = ((bool)(resources.GetObject("panel1.AutoScroll")));
			this.panel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMargin")));
			this.panel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMinSize")));
			this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
			this.panel1.Controls.Add(this.grpDependentUDCs);
			this.panel1.Controls.Add(this.splitter1);
			this.panel1.Controls.Add(this.grpSelected);
			this.panel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel1.Dock")));
			this.panel1.Enabled = ((bool)(resources.GetObject("panel1.Enabled")));
			this.panel1.Font = ((System.Drawing.Font)(resources.GetObject("panel1.Font")));
			this.panel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel1.ImeMode")));
			this.panel1.Location = ((System.Drawing.Point)(resources.GetObject("panel1.Location")));
			this.panel1.Name = "panel1";
			this.panel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel1.RightToLeft")));
			this.panel1.Size = ((System.Drawing.Size)(resources.GetObject("panel1.Size")));
			this.panel1.TabIndex = ((int)(resources.GetObject("panel1.TabIndex")));
			this.panel1.Text = resources.GetString("panel1.Text");
			this.panel1.Visible = ((bool)(resources.GetObject("panel1.Visible")));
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
			// grpSelected
			// 
			this.grpSelected.AccessibleDescription = resources.GetString("grpSelected.AccessibleDescription");
			this.grpSelected.AccessibleName = resources.GetString("grpSelected.AccessibleName");
			this.grpSelected.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpSelected.Anchor")));
			this.grpSelected.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpSelected.BackgroundImage")));
			this.grpSelected.Controls.Add(this.lvSelectedUDC);
			this.grpSelected.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpSelected.Dock")));
			this.grpSelected.Enabled = ((bool)(resources.GetObject("grpSelected.Enabled")));
			this.grpSelected.Font = ((System.Drawing.Font)(resources.GetObject("grpSelected.Font")));
			this.grpSelected.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpSelected.ImeMode")));
			this.grpSelected.Location = ((System.Drawing.Point)(resources.GetObject("grpSelected.Location")));
			this.grpSelected.Name = "grpSelected";
			this.grpSelected.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpSelected.RightToLeft")));
			this.grpSelected.Size = ((System.Drawing.Size)(resources.GetObject("grpSelected.Size")));
			this.grpSelected.TabIndex = ((int)(resources.GetObject("grpSelected.TabIndex")));
			this.grpSelected.TabStop = false;
			this.grpSelected.Text = resources.GetString("grpSelected.Text");
			this.grpSelected.Visible = ((bool)(resources.GetObject("grpSelected.Visible")));
			// 
			// lvSelectedUDC
			// 
			this.lvSelectedUDC.AccessibleDescription = resources.GetString("lvSelectedUDC.AccessibleDescription");
			this.lvSelectedUDC.AccessibleName = resources.GetString("lvSelectedUDC.AccessibleName");
			this.lvSelectedUDC.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvSelectedUDC.Alignment")));
			this.lvSelectedUDC.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvSelectedUDC.Anchor")));
			this.lvSelectedUDC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvSelectedUDC.BackgroundImage")));
			this.lvSelectedUDC.CheckBookEvenRowBackColor = System.Drawing.Color.Empty;
			this.lvSelectedUDC.CheckBookEvenRowForeColor = System.Drawing.Color.Empty;
			this.lvSelectedUDC.CheckBookLookEnabled = false;
			this.lvSelectedUDC.CheckBookOddRowBackColor = System.Drawing.Color.Empty;
			this.lvSelectedUDC.CheckBookOddRowForeColor = System.Drawing.Color.Empty;
			this.lvSelectedUDC.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							this.columnHeader1,
																							this.columnHeader2,
																							this.columnHeader3,
																							this.columnHeader4,
																							this.columnHeader5,
																							this.columnHeader6,
																							this.columnHeader7});
			this.lvSelectedUDC.DataLoading = false;
			this.lvSelectedUDC.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvSelectedUDC.Dock")));
			this.lvSelectedUDC.Enabled = ((bool)(resources.GetObject("lvSelectedUDC.Enabled")));
			this.lvSelectedUDC.Font = ((System.Drawing.Font)(resources.GetObject("lvSelectedUDC.Font")));
			this.lvSelectedUDC.FullRowSelect = true;
			this.lvSelectedUDC.HeaderColor = System.Drawing.Color.Empty;
			this.lvSelectedUDC.HeaderImageList = null;
			this.lvSelectedUDC.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvSelectedUDC.HideSelection = false;
			this.lvSelectedUDC.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvSelectedUDC.ImeMode")));
			this.lvSelectedUDC.LabelWrap = ((bool)(resources.GetObject("lvSelectedUDC.LabelWrap")));
			this.lvSelectedUDC.Location = ((System.Drawing.Point)(resources.GetObject("lvSelectedUDC.Location")));
			this.lvSelectedUDC.MultiSelect = false;
			this.lvSelectedUDC.Name = "lvSelectedUDC";
			this.lvSelectedUDC.PaintSortedColumnBackground = false;
			this.lvSelectedUDC.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvSelectedUDC.RightToLeft")));
			this.lvSelectedUDC.Size = ((System.Drawing.Size)(resources.GetObject("lvSelectedUDC.Size")));
			this.lvSelectedUDC.SortingEnabled = true;
			this.lvSelectedUDC.SortOrder = System.Windows.Forms.SortOrder.None;
			this.lvSelectedUDC.TabIndex = ((int)(resources.GetObject("lvSelectedUDC.TabIndex")));
			this.lvSelectedUDC.Text = resources.GetString("lvSelectedUDC.Text");
			this.lvSelectedUDC.View = System.Windows.Forms.View.Details;
			this.lvSelectedUDC.Visible = ((bool)(resources.GetObject("lvSelectedUDC.Visible")));
			this.lvSelectedUDC.Click += new System.EventHandler(this.lvSelectedUDC_Click);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = resources.GetString("columnHeader1.Text");
			this.columnHeader1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeader1.TextAlign")));
			this.columnHeader1.Width = ((int)(resources.GetObject("columnHeader1.Width")));
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = resources.GetString("columnHeader2.Text");
			this.columnHeader2.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeader2.TextAlign")));
			this.columnHeader2.Width = ((int)(resources.GetObject("columnHeader2.Width")));
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = resources.GetString("columnHeader3.Text");
			this.columnHeader3.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeader3.TextAlign")));
			this.columnHeader3.Width = ((int)(resources.GetObject("columnHeader3.Width")));
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = resources.GetString("columnHeader4.Text");
			this.columnHeader4.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeader4.TextAlign")));
			this.columnHeader4.Width = ((int)(resources.GetObject("columnHeader4.Width")));
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = resources.GetString("columnHeader5.Text");
			this.columnHeader5.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeader5.TextAlign")));
			this.columnHeader5.Width = ((int)(resources.GetObject("columnHeader5.Width")));
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = resources.GetString("columnHeader6.Text");
			this.columnHeader6.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeader6.TextAlign")));
			this.columnHeader6.Width = ((int)(resources.GetObject("columnHeader6.Width")));
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = resources.GetString("columnHeader7.Text");
			this.columnHeader7.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeader7.TextAlign")));
			this.columnHeader7.Width = ((int)(resources.GetObject("columnHeader7.Width")));
			// 
			// txtSelectedUDC
			// 
			this.txtSelectedUDC.AccessibleDescription = resources.GetString("txtSelectedUDC.AccessibleDescription");
			this.txtSelectedUDC.AccessibleName = resources.GetString("txtSelectedUDC.AccessibleName");
			this.txtSelectedUDC.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtSelectedUDC.Anchor")));
			this.txtSelectedUDC.AutoSize = ((bool)(resources.GetObject("txtSelectedUDC.AutoSize")));
			this.txtSelectedUDC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtSelectedUDC.BackgroundImage")));
			this.txtSelectedUDC.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtSelectedUDC.Dock")));
			this.txtSelectedUDC.Enabled = ((bool)(resources.GetObject("txtSelectedUDC.Enabled")));
			this.txtSelectedUDC.Font = ((System.Drawing.Font)(resources.GetObject("txtSelectedUDC.Font")));
			this.txtSelectedUDC.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtSelectedUDC.ImeMode")));
			this.txtSelectedUDC.Location = ((System.Drawing.Point)(resources.GetObject("txtSelectedUDC.Location")));
			this.txtSelectedUDC.MaxLength = ((int)(resources.GetObject("txtSelectedUDC.MaxLength")));
			this.txtSelectedUDC.Multiline = ((bool)(resources.GetObject("txtSelectedUDC.Multiline")));
			this.txtSelectedUDC.Name = "txtSelectedUDC";
			this.txtSelectedUDC.PasswordChar = ((char)(resources.GetObject("txtSelectedUDC.PasswordChar")));
			this.txtSelectedUDC.ReadOnly = true;
			this.txtSelectedUDC.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtSelectedUDC.RightToLeft")));
			this.txtSelectedUDC.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtSelectedUDC.ScrollBars")));
			this.txtSelectedUDC.Size = ((System.Drawing.Size)(resources.GetObject("txtSelectedUDC.Size")));
			this.txtSelectedUDC.TabIndex = ((int)(resources.GetObject("txtSelectedUDC.TabIndex")));
			this.txtSelectedUDC.Text = resources.GetString("txtSelectedUDC.Text");
			this.txtSelectedUDC.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtSelectedUDC.TextAlign")));
			this.txtSelectedUDC.Visible = ((bool)(resources.GetObject("txtSelectedUDC.Visible")));
			this.txtSelectedUDC.WordWrap = ((bool)(resources.GetObject("txtSelectedUDC.WordWrap")));
			// 
			// lblSelectedUDC
			// 
			this.lblSelectedUDC.AccessibleDescription = resources.GetString("lblSelectedUDC.AccessibleDescription");
			this.lblSelectedUDC.AccessibleName = resources.GetString("lblSelectedUDC.AccessibleName");
			this.lblSelectedUDC.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSelectedUDC.Anchor")));
			this.lblSelectedUDC.AutoSize = ((bool)(resources.GetObject("lblSelectedUDC.AutoSize")));
			this.lblSelectedUDC.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSelectedUDC.Dock")));
			this.lblSelectedUDC.Enabled = ((bool)(resources.GetObject("lblSelectedUDC.Enabled")));
			this.lblSelectedUDC.Font = ((System.Drawing.Font)(resources.GetObject("lblSelectedUDC.Font")));
			this.lblSelectedUDC.Image = ((System.Drawing.Image)(resources.GetObject("lblSelectedUDC.Image")));
			this.lblSelectedUDC.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSelectedUDC.ImageAlign")));
			this.lblSelectedUDC.ImageIndex = ((int)(resources.GetObject("lblSelectedUDC.ImageIndex")));
			this.lblSelectedUDC.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSelectedUDC.ImeMode")));
			this.lblSelectedUDC.Location = ((System.Drawing.Point)(resources.GetObject("lblSelectedUDC.Location")));
			this.lblSelectedUDC.Name = "lblSelectedUDC";
			this.lblSelectedUDC.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSelectedUDC.RightToLeft")));
			this.lblSelectedUDC.Size = ((System.Drawing.Size)(resources.GetObject("lblSelectedUDC.Size")));
			this.lblSelectedUDC.TabIndex = ((int)(resources.GetObject("lblSelectedUDC.TabIndex")));
			this.lblSelectedUDC.Text = resources.GetString("lblSelectedUDC.Text");
			this.lblSelectedUDC.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSelectedUDC.TextAlign")));
			this.lblSelectedUDC.Visible = ((bool)(resources.GetObject("lblSelectedUDC.Visible")));
			// 
			// txtEntity
			// 
			this.txtEntity.AccessibleDescription = resources.GetString("txtEntity.AccessibleDescription");
			this.txtEntity.AccessibleName = resources.GetString("txtEntity.AccessibleName");
			this.txtEntity.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtEntity.Anchor")));
			this.txtEntity.AutoSize = ((bool)(resources.GetObject("txtEntity.AutoSize")));
			this.txtEntity.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtEntity.BackgroundImage")));
			this.txtEntity.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtEntity.Dock")));
			this.txtEntity.Enabled = ((bool)(resources.GetObject("txtEntity.Enabled")));
			this.txtEntity.Font = ((System.Drawing.Font)(resources.GetObject("txtEntity.Font")));
			this.txtEntity.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtEntity.ImeMode")));
			this.txtEntity.Location = ((System.Drawing.Point)(resources.GetObject("txtEntity.Location")));
			this.txtEntity.MaxLength = ((int)(resources.GetObject("txtEntity.MaxLength")));
			this.txtEntity.Multiline = ((bool)(resources.GetObject("txtEntity.Multiline")));
			this.txtEntity.Name = "txtEntity";
			this.txtEntity.PasswordChar = ((char)(resources.GetObject("txtEntity.PasswordChar")));
			this.txtEntity.ReadOnly = true;
			this.txtEntity.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtEntity.RightToLeft")));
			this.txtEntity.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtEntity.ScrollBars")));
			this.txtEntity.Size = ((System.Drawing.Size)(resources.GetObject("txtEntity.Size")));
			this.txtEntity.TabIndex = ((int)(resources.GetObject("txtEntity.TabIndex")));
			this.txtEntity.Text = resources.GetString("txtEntity.Text");
			this.txtEntity.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtEntity.TextAlign")));
			this.txtEntity.Visible = ((bool)(resources.GetObject("txtEntity.Visible")));
			this.txtEntity.WordWrap = ((bool)(resources.GetObject("txtEntity.WordWrap")));
			// 
			// lblEntity
			// 
			this.lblEntity.AccessibleDescription = resources.GetString("lblEntity.AccessibleDescription");
			this.lblEntity.AccessibleName = resources.GetString("lblEntity.AccessibleName");
			this.lblEntity.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblEntity.Anchor")));
			this.lblEntity.AutoSize = ((bool)(resources.GetObject("lblEntity.AutoSize")));
			this.lblEntity.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblEntity.Dock")));
			this.lblEntity.Enabled = ((bool)(resources.GetObject("lblEntity.Enabled")));
			this.lblEntity.Font = ((System.Drawing.Font)(resources.GetObject("lblEntity.Font")));
			this.lblEntity.Image = ((System.Drawing.Image)(resources.GetObject("lblEntity.Image")));
			this.lblEntity.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEntity.ImageAlign")));
			this.lblEntity.ImageIndex = ((int)(resources.GetObject("lblEntity.ImageIndex")));
			this.lblEntity.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblEntity.ImeMode")));
			this.lblEntity.Location = ((System.Drawing.Point)(resources.GetObject("lblEntity.Location")));
			this.lblEntity.Name = "lblEntity";
			this.lblEntity.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblEntity.RightToLeft")));
			this.lblEntity.Size = ((System.Drawing.Size)(resources.GetObject("lblEntity.Size")));
			this.lblEntity.TabIndex = ((int)(resources.GetObject("lblEntity.TabIndex")));
			this.lblEntity.Text = resources.GetString("lblEntity.Text");
			this.lblEntity.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEntity.TextAlign")));
			this.lblEntity.Visible = ((bool)(resources.GetObject("lblEntity.Visible")));
			// 
			// txtModuleVersion
			// 
			this.txtModuleVersion.AccessibleDescription = resources.GetString("txtModuleVersion.AccessibleDescription");
			this.txtModuleVersion.AccessibleName = resources.GetString("txtModuleVersion.AccessibleName");
			this.txtModuleVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtModuleVersion.Anchor")));
			this.txtModuleVersion.AutoSize = ((bool)(resources.GetObject("txtModuleVersion.AutoSize")));
			this.txtModuleVersion.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtModuleVersion.BackgroundImage")));
			this.txtModuleVersion.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtModuleVersion.Dock")));
			this.txtModuleVersion.Enabled = ((bool)(resources.GetObject("txtModuleVersion.Enabled")));
			this.txtModuleVersion.Font = ((System.Drawing.Font)(resources.GetObject("txtModuleVersion.Font")));
			this.txtModuleVersion.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtModuleVersion.ImeMode")));
			this.txtModuleVersion.Location = ((System.Drawing.Point)(resources.GetObject("txtModuleVersion.Location")));
			this.txtModuleVersion.MaxLength = ((int)(resources.GetObject("txtModuleVersion.MaxLength")));
			this.txtModuleVersion.Multiline = ((bool)(resources.GetObject("txtModuleVersion.Multiline")));
			this.txtModuleVersion.Name = "txtModuleVersion";
			this.txtModuleVersion.PasswordChar = ((char)(resources.GetObject("txtModuleVersion.PasswordChar")));
			this.txtModuleVersion.ReadOnly = true;
			this.txtModuleVersion.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtModuleVersion.RightToLeft")));
			this.txtModuleVersion.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtModuleVersion.ScrollBars")));
			this.txtModuleVersion.Size = ((System.Drawing.Size)(resources.GetObject("txtModuleVersion.Size")));
			this.txtModuleVersion.TabIndex = ((int)(resources.GetObject("txtModuleVersion.TabIndex")));
			this.txtModuleVersion.Text = resources.GetString("txtModuleVersion.Text");
			this.txtModuleVersion.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtModuleVersion.TextAlign")));
			this.txtModuleVersion.Visible = ((bool)(resources.GetObject("txtModuleVersion.Visible")));
			this.txtModuleVersion.WordWrap = ((bool)(resources.GetObject("txtModuleVersion.WordWrap")));
			// 
			// lblModuleVersion
			// 
			this.lblModuleVersion.AccessibleDescription = resources.GetString("lblModuleVersion.AccessibleDescription");
			this.lblModuleVersion.AccessibleName = resources.GetString("lblModuleVersion.AccessibleName");
			this.lblModuleVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblModuleVersion.Anchor")));
			this.lblModuleVersion.AutoSize = ((bool)(resources.GetObject("lblModuleVersion.AutoSize")));
			this.lblModuleVersion.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblModuleVersion.Dock")));
			this.lblModuleVersion.Enabled = ((bool)(resources.GetObject("lblModuleVersion.Enabled")));
			this.lblModuleVersion.Font = ((System.Drawing.Font)(resources.GetObject("lblModuleVersion.Font")));
			this.lblModuleVersion.Image = ((System.Drawing.Image)(resources.GetObject("lblModuleVersion.Image")));
			this.lblModuleVersion.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblModuleVersion.ImageAlign")));
			this.lblModuleVersion.ImageIndex = ((int)(resources.GetObject("lblModuleVersion.ImageIndex")));
			this.lblModuleVersion.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblModuleVersion.ImeMode")));
			this.lblModuleVersion.Location = ((System.Drawing.Point)(resources.GetObject("lblModuleVersion.Location")));
			this.lblModuleVersion.Name = "lblModuleVersion";
			this.lblModuleVersion.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblModuleVersion.RightToLeft")));
			this.lblModuleVersion.Size = ((System.Drawing.Size)(resources.GetObject("lblModuleVersion.Size")));
			this.lblModuleVersion.TabIndex = ((int)(resources.GetObject("lblModuleVersion.TabIndex")));
			this.lblModuleVersion.Text = resources.GetString("lblModuleVersion.Text");
			this.lblModuleVersion.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblModuleVersion.TextAlign")));
			this.lblModuleVersion.Visible = ((bool)(resources.GetObject("lblModuleVersion.Visible")));
			// 
			// colPublishUDC
			// 
			this.colPublishUDC.Text = resources.GetString("colPublishUDC.Text");
			this.colPublishUDC.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colPublishUDC.TextAlign")));
			this.colPublishUDC.Width = ((int)(resources.GetObject("colPublishUDC.Width")));
			// 
			// colPublishValue
			// 
			this.colPublishValue.Text = resources.GetString("colPublishValue.Text");
			this.colPublishValue.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colPublishValue.TextAlign")));
			this.colPublishValue.Width = ((int)(resources.GetObject("colPublishValue.Width")));
			// 
			// wpgSelectEntity
			// 
			this.wpgSelectEntity.AccessibleDescription = resources.GetString("wpgSelectEntity.AccessibleDescription");
			this.wpgSelectEntity.AccessibleName = resources.GetString("wpgSelectEntity.AccessibleName");
			this.wpgSelectEntity.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wpgSelectEntity.Anchor")));
			this.wpgSelectEntity.AutoScroll = ((bool)(resources.GetObject("wpgSelectEntity.AutoScroll")));
			this.wpgSelectEntity.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wpgSelectEntity.AutoScrollMargin")));
			this.wpgSelectEntity.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wpgSelectEntity.AutoScrollMinSize")));
			this.wpgSelectEntity.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wpgSelectEntity.BackgroundImage")));
			this.wpgSelectEntity.CaptionTitle = resources.GetString("wpgSelectEntity.CaptionTitle");
			this.wpgSelectEntity.Controls.Add(this.tvEntities);
			this.wpgSelectEntity.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wpgSelectEntity.Dock")));
			this.wpgSelectEntity.Enabled = ((bool)(resources.GetObject("wpgSelectEntity.Enabled")));
			this.wpgSelectEntity.Font = ((System.Drawing.Font)(resources.GetObject("wpgSelectEntity.Font")));
			this.wpgSelectEntity.FullPage = false;
			this.wpgSelectEntity.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wpgSelectEntity.ImeMode")));
			this.wpgSelectEntity.Location = ((System.Drawing.Point)(resources.GetObject("wpgSelectEntity.Location")));
			this.wpgSelectEntity.Name = "wpgSelectEntity";
			this.wpgSelectEntity.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wpgSelectEntity.RightToLeft")));
			this.wpgSelectEntity.Selected = false;
			this.wpgSelectEntity.Size = ((System.Drawing.Size)(resources.GetObject("wpgSelectEntity.Size")));
			this.wpgSelectEntity.SubTitle = resources.GetString("wpgSelectEntity.SubTitle");
			this.wpgSelectEntity.TabIndex = ((int)(resources.GetObject("wpgSelectEntity.TabIndex")));
			this.wpgSelectEntity.Text = resources.GetString("wpgSelectEntity.Text");
			this.wpgSelectEntity.Title = resources.GetString("wpgSelectEntity.Title");
			this.wpgSelectEntity.Visible = ((bool)(resources.GetObject("wpgSelectEntity.Visible")));
			// 
			// tvEntities
			// 
			this.tvEntities.AccessibleDescription = resources.GetString("tvEntities.AccessibleDescription");
			this.tvEntities.AccessibleName = resources.GetString("tvEntities.AccessibleName");
			this.tvEntities.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tvEntities.Anchor")));
			this.tvEntities.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tvEntities.BackgroundImage")));
			this.tvEntities.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tvEntities.Dock")));
			this.tvEntities.Enabled = ((bool)(resources.GetObject("tvEntities.Enabled")));
			this.tvEntities.Font = ((System.Drawing.Font)(resources.GetObject("tvEntities.Font")));
			this.tvEntities.HideSelection = false;
			this.tvEntities.ImageIndex = ((int)(resources.GetObject("tvEntities.ImageIndex")));
			this.tvEntities.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tvEntities.ImeMode")));
			this.tvEntities.Indent = ((int)(resources.GetObject("tvEntities.Indent")));
			this.tvEntities.ItemHeight = ((int)(resources.GetObject("tvEntities.ItemHeight")));
			this.tvEntities.Location = ((System.Drawing.Point)(resources.GetObject("tvEntities.Location")));
			this.tvEntities.Name = "tvEntities";
			this.tvEntities.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tvEntities.RightToLeft")));
			this.tvEntities.SelectedImageIndex = ((int)(resources.GetObject("tvEntities.SelectedImageIndex")));
			this.tvEntities.Size = ((System.Drawing.Size)(resources.GetObject("tvEntities.Size")));
			this.tvEntities.TabIndex = ((int)(resources.GetObject("tvEntities.TabIndex")));
			this.tvEntities.Text = resources.GetString("tvEntities.Text");
			this.tvEntities.Visible = ((bool)(resources.GetObject("tvEntities.Visible")));
			this.tvEntities.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvEntities_AfterSelect);
			// 
			// wpgSelectUDC
			// 
			this.wpgSelectUDC.AccessibleDescription = resources.GetString("wpgSelectUDC.AccessibleDescription");
			this.wpgSelectUDC.AccessibleName = resources.GetString("wpgSelectUDC.AccessibleName");
			this.wpgSelectUDC.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wpgSelectUDC.Anchor")));
			this.wpgSelectUDC.AutoScroll = ((bool)(resources.GetObject("wpgSelectUDC.AutoScroll")));
			this.wpgSelectUDC.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wpgSelectUDC.AutoScrollMargin")));
			this.wpgSelectUDC.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wpgSelectUDC.AutoScrollMinSize")));
			this.wpgSelectUDC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wpgSelectUDC.BackgroundImage")));
			this.wpgSelectUDC.CaptionTitle = resources.GetString("wpgSelectUDC.CaptionTitle");
			this.wpgSelectUDC.Controls.Add(this.lvUDC);
			this.wpgSelectUDC.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wpgSelectUDC.Dock")));
			this.wpgSelectUDC.Enabled = ((bool)(resources.GetObject("wpgSelectUDC.Enabled")));
			this.wpgSelectUDC.Font = ((System.Drawing.Font)(resources.GetObject("wpgSelectUDC.Font")));
			this.wpgSelectUDC.FullPage = false;
			this.wpgSelectUDC.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wpgSelectUDC.ImeMode")));
			this.wpgSelectUDC.Location = ((System.Drawing.Point)(resources.GetObject("wpgSelectUDC.Location")));
			this.wpgSelectUDC.Name = "wpgSelectUDC";
			this.wpgSelectUDC.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wpgSelectUDC.RightToLeft")));
			this.wpgSelectUDC.Selected = false;
			this.wpgSelectUDC.Size = ((System.Drawing.Size)(resources.GetObject("wpgSelectUDC.Size")));
			this.wpgSelectUDC.SubTitle = resources.GetString("wpgSelectUDC.SubTitle");
			this.wpgSelectUDC.TabIndex = ((int)(resources.GetObject("wpgSelectUDC.TabIndex")));
			this.wpgSelectUDC.Text = resources.GetString("wpgSelectUDC.Text");
			this.wpgSelectUDC.Title = resources.GetString("wpgSelectUDC.Title");
			this.wpgSelectUDC.Visible = ((bool)(resources.GetObject("wpgSelectUDC.Visible")));
			// 
			// lvUDC
			// 
			this.lvUDC.AccessibleDescription = resources.GetString("lvUDC.AccessibleDescription");
			this.lvUDC.AccessibleName = resources.GetString("lvUDC.AccessibleName");
			this.lvUDC.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvUDC.Alignment")));
			this.lvUDC.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvUDC.Anchor")));
			this.lvUDC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvUDC.BackgroundImage")));
			this.lvUDC.CheckBookEvenRowBackColor = System.Drawing.Color.Empty;
			this.lvUDC.CheckBookEvenRowForeColor = System.Drawing.Color.Empty;
			this.lvUDC.CheckBookLookEnabled = false;
			this.lvUDC.CheckBookOddRowBackColor = System.Drawing.Color.Empty;
			this.lvUDC.CheckBookOddRowForeColor = System.Drawing.Color.Empty;
			this.lvUDC.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					this.colUDCName,
																					this.colUDCEntity,
																					this.colUDCDatasource,
																					this.colUDCHeader1,
																					this.colUDCHeader2,
																					this.colUDCDescription,
																					this.colUDCCalc});
			this.lvUDC.DataLoading = false;
			this.lvUDC.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvUDC.Dock")));
			this.lvUDC.Enabled = ((bool)(resources.GetObject("lvUDC.Enabled")));
			this.lvUDC.Font = ((System.Drawing.Font)(resources.GetObject("lvUDC.Font")));
			this.lvUDC.FullRowSelect = true;
			this.lvUDC.HeaderColor = System.Drawing.Color.Empty;
			this.lvUDC.HeaderImageList = null;
			this.lvUDC.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvUDC.HideSelection = false;
			this.lvUDC.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvUDC.ImeMode")));
			this.lvUDC.LabelWrap = ((bool)(resources.GetObject("lvUDC.LabelWrap")));
			this.lvUDC.Location = ((System.Drawing.Point)(resources.GetObject("lvUDC.Location")));
			this.lvUDC.Name = "lvUDC";
			this.lvUDC.PaintSortedColumnBackground = false;
			this.lvUDC.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvUDC.RightToLeft")));
			this.lvUDC.Size = ((System.Drawing.Size)(resources.GetObject("lvUDC.Size")));
			this.lvUDC.SortingEnabled = true;
			this.lvUDC.SortOrder = System.Windows.Forms.SortOrder.None;
			this.lvUDC.TabIndex = ((int)(resources.GetObject("lvUDC.TabIndex")));
			this.lvUDC.Text = resources.GetString("lvUDC.Text");
			this.lvUDC.View = System.Windows.Forms.View.Details;
			this.lvUDC.Visible = ((bool)(resources.GetObject("lvUDC.Visible")));
			this.lvUDC.SelectedIndexChanged += new System.EventHandler(this.lvUDC_SelectedIndexChanged);
			// 
			// colUDCName
			// 
			this.colUDCName.Text = resources.GetString("colUDCName.Text");
			this.colUDCName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colUDCName.TextAlign")));
			this.colUDCName.Width = ((int)(resources.GetObject("colUDCName.Width")));
			// 
			// colUDCEntity
			// 
			this.colUDCEntity.Text = resources.GetString("colUDCEntity.Text");
			this.colUDCEntity.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colUDCEntity.TextAlign")));
			this.colUDCEntity.Width = ((int)(resources.GetObject("colUDCEntity.Width")));
			// 
			// colUDCDatasource
			// 
			this.colUDCDatasource.Text = resources.GetString("colUDCDatasource.Text");
			this.colUDCDatasource.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colUDCDatasource.TextAlign")));
			this.colUDCDatasource.Width = ((int)(resources.GetObject("colUDCDatasource.Width")));
			// 
			// colUDCHeader1
			// 
			this.colUDCHeader1.Text = resources.GetString("colUDCHeader1.Text");
			this.colUDCHeader1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colUDCHeader1.TextAlign")));
			this.colUDCHeader1.Width = ((int)(resources.GetObject("colUDCHeader1.Width")));
			// 
			// colUDCHeader2
			// 
			this.colUDCHeader2.Text = resources.GetString("colUDCHeader2.Text");
			this.colUDCHeader2.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colUDCHeader2.TextAlign")));
			this.colUDCHeader2.Width = ((int)(resources.GetObject("colUDCHeader2.Width")));
			// 
			// colUDCDescription
			// 
			this.colUDCDescription.Text = resources.GetString("colUDCDescription.Text");
			this.colUDCDescription.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colUDCDescription.TextAlign")));
			this.colUDCDescription.Width = ((int)(resources.GetObject("colUDCDescription.Width")));
			// 
			// colUDCCalc
			// 
			this.colUDCCalc.Text = resources.GetString("colUDCCalc.Text");
			this.colUDCCalc.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colUDCCalc.TextAlign")));
			this.colUDCCalc.Width = ((int)(resources.GetObject("colUDCCalc.Width")));
			// 
			// grpDependentUDCs
			// 
			this.grpDependentUDCs.AccessibleDescription = resources.GetString("grpDependentUDCs.AccessibleDescription");
			this.grpDependentUDCs.AccessibleName = resources.GetString("grpDependentUDCs.AccessibleName");
			this.grpDependentUDCs.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpDependentUDCs.Anchor")));
			this.grpDependentUDCs.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpDependentUDCs.BackgroundImage")));
			this.grpDependentUDCs.Controls.Add(this.lvDependentUDCs);
			this.grpDependentUDCs.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpDependentUDCs.Dock")));
			this.grpDependentUDCs.Enabled = ((bool)(resources.GetObject("grpDependentUDCs.Enabled")));
			this.grpDependentUDCs.Font = ((System.Drawing.Font)(resources.GetObject("grpDependentUDCs.Font")));
			this.grpDependentUDCs.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpDependentUDCs.ImeMode")));
			this.grpDependentUDCs.Location = ((System.Drawing.Point)(resources.GetObject("grpDependentUDCs.Location")));
			this.grpDependentUDCs.Name = "grpDependentUDCs";
			this.grpDependentUDCs.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpDependentUDCs.RightToLeft")));
			this.grpDependentUDCs.Size = ((System.Drawing.Size)(resources.GetObject("grpDependentUDCs.Size")));
			this.grpDependentUDCs.TabIndex = ((int)(resources.GetObject("grpDependentUDCs.TabIndex")));
			this.grpDependentUDCs.TabStop = false;
			this.grpDependentUDCs.Text = resources.GetString("grpDependentUDCs.Text");
			this.grpDependentUDCs.Visible = ((bool)(resources.GetObject("grpDependentUDCs.Visible")));
			// 
			// lvDependentUDCs
			// 
			this.lvDependentUDCs.AccessibleDescription = resources.GetString("lvDependentUDCs.AccessibleDescription");
			this.lvDependentUDCs.AccessibleName = resources.GetString("lvDependentUDCs.AccessibleName");
			this.lvDependentUDCs.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvDependentUDCs.Alignment")));
			this.lvDependentUDCs.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvDependentUDCs.Anchor")));
			this.lvDependentUDCs.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvDependentUDCs.BackgroundImage")));
			this.lvDependentUDCs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							  this.colDepUDCName,
																							  this.colDepUDCEntity,
																							  this.colDepUDCDatasource,
																							  this.colDepUDCHeader1,
																							  this.colDepUDCHeader2,
																							  this.colDepUDCDescription,
																							  this.colDepUDCCalculation});
			this.lvDependentUDCs.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvDependentUDCs.Dock")));
			this.lvDependentUDCs.Enabled = ((bool)(resources.GetObject("lvDependentUDCs.Enabled")));
			this.lvDependentUDCs.Font = ((System.Drawing.Font)(resources.GetObject("lvDependentUDCs.Font")));
			this.lvDependentUDCs.FullRowSelect = true;
			this.lvDependentUDCs.HideSelection = false;
			this.lvDependentUDCs.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvDependentUDCs.ImeMode")));
			this.lvDependentUDCs.LabelWrap = ((bool)(resources.GetObject("lvDependentUDCs.LabelWrap")));
			this.lvDependentUDCs.Location = ((System.Drawing.Point)(resources.GetObject("lvDependentUDCs.Location")));
			this.lvDependentUDCs.Name = "lvDependentUDCs";
			this.lvDependentUDCs.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvDependentUDCs.RightToLeft")));
			this.lvDependentUDCs.Size = ((System.Drawing.Size)(resources.GetObject("lvDependentUDCs.Size")));
			this.lvDependentUDCs.TabIndex = ((int)(resources.GetObject("lvDependentUDCs.TabIndex")));
			this.lvDependentUDCs.Text = resources.GetString("lvDependentUDCs.Text");
			this.lvDependentUDCs.View = System.Windows.Forms.View.Details;
			this.lvDependentUDCs.Visible = ((bool)(resources.GetObject("lvDependentUDCs.Visible")));
			// 
			// colDepUDCName
			// 
			this.colDepUDCName.Text = resources.GetString("colDepUDCName.Text");
			this.colDepUDCName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colDepUDCName.TextAlign")));
			this.colDepUDCName.Width = ((int)(resources.GetObject("colDepUDCName.Width")));
			// 
			// colDepUDCEntity
			// 
			this.colDepUDCEntity.Text = resources.GetString("colDepUDCEntity.Text");
			this.colDepUDCEntity.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colDepUDCEntity.TextAlign")));
			this.colDepUDCEntity.Width = ((int)(resources.GetObject("colDepUDCEntity.Width")));
			// 
			// colDepUDCDatasource
			// 
			this.colDepUDCDatasource.Text = resources.GetString("colDepUDCDatasource.Text");
			this.colDepUDCDatasource.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colDepUDCDatasource.TextAlign")));
			this.colDepUDCDatasource.Width = ((int)(resources.GetObject("colDepUDCDatasource.Width")));
			// 
			// colDepUDCHeader1
			// 
			this.colDepUDCHeader1.Text = resources.GetString("colDepUDCHeader1.Text");
			this.colDepUDCHeader1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colDepUDCHeader1.TextAlign")));
			this.colDepUDCHeader1.Width = ((int)(resources.GetObject("colDepUDCHeader1.Width")));
			// 
			// colDepUDCHeader2
			// 
			this.colDepUDCHeader2.Text = resources.GetString("colDepUDCHeader2.Text");
			this.colDepUDCHeader2.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colDepUDCHeader2.TextAlign")));
			this.colDepUDCHeader2.Width = ((int)(resources.GetObject("colDepUDCHeader2.Width")));
			// 
			// colDepUDCDescription
			// 
			this.colDepUDCDescription.Text = resources.GetString("colDepUDCDescription.Text");
			this.colDepUDCDescription.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colDepUDCDescription.TextAlign")));
			this.colDepUDCDescription.Width = ((int)(resources.GetObject("colDepUDCDescription.Width")));
			// 
			// colDepUDCCalculation
			// 
			this.colDepUDCCalculation.Text = resources.GetString("colDepUDCCalculation.Text");
			this.colDepUDCCalculation.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colDepUDCCalculation.TextAlign")));
			this.colDepUDCCalculation.Width = ((int)(resources.GetObject("colDepUDCCalculation.Width")));
			// 
			// wizUDCPromote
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
			this.Name = "wizUDCPromote";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.wizUDCPromote_Closing);
			this.Load += new System.EventHandler(this.wizUDCPromote_Load);
			this.wpgSelectServer.ResumeLayout(false);
			this.wpgConfirmSelections.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.grpSelected.ResumeLayout(false);
			this.wpgSelectEntity.ResumeLayout(false);
			this.wpgSelectUDC.ResumeLayout(false);
			this.grpDependentUDCs.ResumeLayout(false);
		}
		#endregion

		#region private functions

		/// <summary>
		/// Widths are stored under the form's Name. The same three lists are saved in
		/// wizUDCPromote_Closing; lvSelectedUDC keeps its designer widths.
		/// </summary>
		private void SetColumnWidths()
		{
			CPreferences.LoadColumnWidth(lvModuleVersions, Name);
			CPreferences.LoadColumnWidth(lvUDC, Name);
			CPreferences.LoadColumnWidth(lvDependentUDCs, Name);
		}

		/// <summary>
		/// Fills List of EL Module Versions in First Tab
		/// </summary>
		private void FillMVList()
		{
			CModuleVersionCollection mvList = _server.Data.GetModuleVersions();

			foreach(CModuleVersion elmv in mvList.Values)
			{
				// Only module versions whose group has defaultGroup set are offered.
				if(elmv.WMMVG.defaultGroup)
				{
					ListViewItem lvi = new ListViewItem(new string[] {elmv.MVName, elmv.WMMV.versionName, 
							  elmv.WMMV.versionTag, elmv.WMMV.parentVersionName});
					// Tag carries the CModuleVersion so FillEntityList can recover it from the
					// selected row.
					lvi.Tag = elmv;
					lvModuleVersions.Items.Add(lvi);	
				}
			}
			wizardControl.FinishButton.Enabled = false;
		}
		
		/// <summary>
		///  Fills the Entities tree view with entities for the selected EL module version
		/// </summary>
		private void FillEntityList()
		{
			// The Next button on the first page is enabled only with a selection, so a row is
			// expected here; SelectedItems[0] throws if none is selected.
			CModuleVersion elmv =  lvModuleVersions.SelectedItems[0].Tag as CModuleVersion;
			wizardControl.NextButton.Enabled = false;
			wizardControl.FinishButton.Enabled = false;
			
			// This is a reference comparison. With the same version, the existing tree and its
			// selected node are kept as they are.
			if(elmv != _elmv) 
			{
				//Empty the treeview if the module version has changed or this is a new call
				tvEntities.BeginUpdate();
				tvEntities.Nodes.Clear();
				tvEntities.EndUpdate();

				//Get the list of entities
				TreeView tvTemp = _server.Data.GetModuleEntityTree(elmv.MVGName);

				//Fill tree only if we received any entries
				if(tvTemp.Nodes.Count > 0) 
				{
					tvEntities.BeginUpdate();
					//Root Item
					tvEntities.Nodes.Add((TreeNode)tvTemp.Nodes[0].Clone());	
					// Selecting the root gives the page a selection, which enables Next through
					// tvEntities_AfterSelect.
					tvEntities.SelectedNode = tvEntities.Nodes[0];
					tvEntities.ImageList = CEntityIcons.EntityImageList;	
					tvEntities.CollapseAll();

					tvEntities.Nodes[0].Expand();
					tvEntities.EndUpdate();
        
					//Scroll to top of tree
					tvEntities.Nodes[0].EnsureVisible();
				}
				//Remember the current module version selection
				_elmv = elmv;
			}
			// Calls the handler directly to recompute Next from the current node; the event
			// argument is not read.
			tvEntities_AfterSelect(tvEntities, new TreeViewEventArgs(null));
		}
		
		private void FillUDCList()
		{
			wizardControl.NextButton.Enabled = false;
			wizardControl.FinishButton.Enabled = false;

			// The 'as' cast yields null when the node's Tag is not a CWMMVEntity.
			CWMMVEntity mve = tvEntities.SelectedNode.Tag as CWMMVEntity;
			
			if(mve != _udcmve) 
			{
				//Empty the list view if the entity has changed or this is a new call
				lvUDC.BeginUpdate();
				lvUDC.Items.Clear();
				lvUDC.EndUpdate();

				//Get the list of UDCs
				CWMMVUDCFieldArrayList udcs = _server.Data.GetRemoteUDCFields(_elmv, mve);
				
				lvUDC.BeginUpdate();
				foreach(CWMMVUDCField udc in udcs)
				{
					ListViewItem lvi = new ListViewItem(new string[] {udc.Name, 
							udc.ParentEntity, udc.DSName,
							udc.Heading1, udc.Heading2,
							udc.Description, udc.UDCSource});
					lvi.Tag = udc;
					lvUDC.Items.Add(lvi);
				}
				lvUDC.EndUpdate();

				//Remember the current entity selection
				_udcmve = mve;
			}
			
			//Enable/disable 'Next' button
			lvUDC_SelectedIndexChanged(lvUDC, new EventArgs());
		}
		/// <summary>
		/// Replaces the dependent-field list with the fields GetDependentUDCs returns for udcf. It
		/// is called for the first selected UDC from FillConfirmPage, and for a clicked row from
		/// lvSelectedUDC_Click.
		/// </summary>
		private void FillDependentUDCList(CModuleVersion mv, CWMMVUDCField udcf)
		{
			//Empty the list view 
			lvDependentUDCs.BeginUpdate();
			lvDependentUDCs.Items.Clear();
			lvDependentUDCs.EndUpdate();

			//Get the list of UDCs
			CWMMVUDCFieldArrayList udcs = _server.Data.GetDependentUDCs(mv, udcf);
				
			lvDependentUDCs.BeginUpdate();
			foreach(CWMMVUDCField udc in udcs)
			{
				ListViewItem lvi = new ListViewItem(new string[] {udc.Name, 
						  udc.ParentEntity, udc.DSName,
						  udc.Heading1, udc.Heading2,
						  udc.Description, udc.UDCSource});
				lvi.Tag = udc;
				lvDependentUDCs.Items.Add(lvi);
			}
			lvDependentUDCs.EndUpdate();
		}

		private void FillSelectedUDCList()
		{
			//Empty the list view
			lvSelectedUDC.BeginUpdate();
			lvSelectedUDC.Items.Clear();
			lvSelectedUDC.EndUpdate();
			
			//Get the list of UDCs
			lvSelectedUDC.BeginUpdate();
			// Copies every row selected in lvUDC, with the same seven columns, so the confirm page
			// shows exactly what will be nominated.
			for(int i=0; i<lvUDC.SelectedItems.Count; i++)
			{
				CWMMVUDCField udc = lvUDC.SelectedItems[i].Tag as CWMMVUDCField;
				ListViewItem lvi = new ListViewItem(new string[] {udc.Name, 
								udc.ParentEntity, udc.DSName,
								udc.Heading1, udc.Heading2,
								udc.Description, udc.UDCSource});
				lvi.Tag = udc;
				lvSelectedUDC.Items.Add(lvi);
			}
			lvSelectedUDC.EndUpdate();
			
			//Select first item and set the focus to it
			if(lvSelectedUDC.Items.Count > 0) 
			{
				// Selecting a row does not raise Click, so this does not refill the dependents;
				// FillConfirmPage fills them itself.
				lvSelectedUDC.Items[0].Selected = true;
			}
			lvSelectedUDC.Focus();
		}

		private void FillConfirmPage()
		{
			// Only the first selected UDC drives the dependent list and txtSelectedUDC, even when
			// several are selected.
			CWMMVUDCField udcf = lvUDC.SelectedItems[0].Tag as CWMMVUDCField;
			
			FillSelectedUDCList();
			FillDependentUDCList(_elmv, udcf);
			
			txtModuleVersion.Text = _elmv.MVName;
			txtEntity.Text = _udcmve.Name;
			txtSelectedUDC.Text = udcf.Name;
  			
			// Allow users to finish
			wizardControl.FinishButton.Enabled = true;
			// This is the last page, so only Finish remains available.
			wizardControl.NextButton.Enabled = false;
		}
		#endregion

		#region wizard page events

		private void lvModuleVersions_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			wizardControl.NextButton.Enabled = (lvModuleVersions.SelectedItems.Count > 0);
		}

		private void lvUDC_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//Enable/disable next button after verifing selection(s)
			wizardControl.NextButton.Enabled = (lvUDC.SelectedItems.Count > 0);	
		}
		
		private void tvEntities_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			//Enable/disable next button after verifing selection(s)
			wizardControl.NextButton.Enabled = (tvEntities.SelectedNode != null);
		}

		#endregion

		/// <summary>
		/// The first page has no branch here because its list is filled once in the constructor.
		/// Each load runs under a wait cursor.
		/// </summary>
		private void wizardControl_WizardPageEnter(WizardPage wp, WizardControl wc)
		{
			if(wp.Equals(wpgSelectEntity))
			{
				Cursor.Current = Cursors.WaitCursor;
				FillEntityList();
				Cursor.Current = Cursors.Default;
			}
			else if(wp.Equals(wpgSelectUDC)) 
			{
				Cursor.Current = Cursors.WaitCursor;
				FillUDCList();
				Cursor.Current = Cursors.Default;
			}
			else if(wp.Equals(wpgConfirmSelections)) 
			{
				Cursor.Current = Cursors.WaitCursor;
				FillConfirmPage();
				Cursor.Current = Cursors.Default;
			}
		}

		#region Form Closing Logic

		private void wizUDCPromote_Load(object sender, System.EventArgs e)
		{		
			//Get size info from registry
			CPreferences.LoadFormSize(this);
		}

		private void wizUDCPromote_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Mirrors the loading in wizUDCPromote_Load and SetColumnWidths, so sizes persist
			// between openings.
			CPreferences.SaveFormSize(this);
			CPreferences.SaveColumnWidths(lvModuleVersions, Name);
			CPreferences.SaveColumnWidths(lvUDC, Name);
			CPreferences.SaveColumnWidths(lvDependentUDCs, Name);
		}

		#endregion

		protected override void OnFinishClick(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			// The count starts at the selected fields and grows by each non-empty dependent list,
			// giving the final array length.
			int otCount = lvSelectedUDC.Items.Count;

			ArrayList udcAL = new ArrayList();
			for(int i=0; i<lvSelectedUDC.Items.Count; i++)
			{
				CWMMVUDCFieldArrayList dependentUdcsAL = new CWMMVUDCFieldArrayList();
				CWMMVUDCField             udcField = lvSelectedUDC.Items[i].Tag as CWMMVUDCField;
				
				// Dependents are fetched again from the server rather than read from
				// lvDependentUDCs, which holds only one UDC's dependents.
				dependentUdcsAL = _server.Data.GetDependentUDCs(_elmv, udcField);
				// Null or empty results are neither counted nor stored, which keeps otCount equal
				// to the number of slots filled below.
				if(dependentUdcsAL != null && dependentUdcsAL.Count > 0) 
				{
					otCount += dependentUdcsAL.Count;
					udcAL.Add(dependentUdcsAL);
				}
			}
				
			// Pre-filled with otCount nulls so the indexed writes below land in existing slots.
			// Example: two selected fields, the first with three dependents and the second with
			// none, gives otCount 5. Slots 0 to 2 get the dependents and slots 3 and 4 get the
			// selected fields.
			CWMMVUDCFieldArrayList udcFields = new CWMMVUDCFieldArrayList(otCount);
			for(int i=0; i<otCount; i++)
			{
				udcFields.Add(null);
			}

			int index = 0;
			for(int i=0; i<udcAL.Count; i++)
			{
				CWMMVUDCFieldArrayList udcAL2 = new CWMMVUDCFieldArrayList();
				udcAL2 = udcAL[i] as CWMMVUDCFieldArrayList;
				foreach(CWMMVUDCField udcField in udcAL2)
				{
					udcFields[index] = udcField;
					index++;
				}
			}

			// Selected fields go after all dependents, continuing from where index stopped.
			for(int i=0; i<lvSelectedUDC.Items.Count; i++)
			{
				udcFields[index] = (CWMMVUDCField) lvSelectedUDC.Items[i].Tag;
				index++;
			}
			
			//Nominate the fields
			_server.Data.NominateUDCFields (_elmv, udcFields);			
			// Clears the cached fields for this version and entity after nominating.
			_server.Data.ClearMVEnityFieldCache(_elmv, _udcmve);			

			Cursor.Current = Cursors.Default;
			//Check for errors first
			Exception ex;
			// LastServerCallError is read once after both calls. On an error, the message is shown
			// and base.OnFinishClick is skipped, so the wizard stays open.
			if((ex = _server.Data.LastServerCallError) != null)
				Constants.ShowExceptionError(Text, ex);
			else
				base.OnFinishClick(sender, e);
		}

		private void lvSelectedUDC_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			// Shows the dependents of the clicked row in the lower list; MultiSelect is off, so at
			// most one row is selected.
			CWMMVUDCField udc = lvSelectedUDC.SelectedItems[0].Tag as CWMMVUDCField;
			FillDependentUDCList(_elmv, udc);
			
			Cursor.Current = Cursors.Default;
		}
	}
}
