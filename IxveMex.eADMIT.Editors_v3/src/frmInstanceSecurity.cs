/*
 * A Windows Forms editor for choosing which "System" instances belong to each security group on a
 * selected datasource server. The constructor points the group-access web service client at the
 * server and loads the groups into the upper list view, while Load sets read-only mode and fills
 * the server and entity combos. Choosing a group or server reloads the lower dual list box: its
 * source side holds instances the group lacks and its destination side holds the ones it has.
 * Moving items in either direction sends the whole destination list to the web service for the
 * matching datasource, and reloads the lists if the call fails.
 */
#region Using directives

using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v3.WebServices.GroupLevelAccess;

#endregion

namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// Editor that assigns system instances to security groups.
	/// </summary>
	public class frmInstanceSecurity : eADMIT.Common.frmEditor
	{
		#region Class Level Declarations

		private System.Windows.Forms.Panel pnlUpper;
		private System.Windows.Forms.Panel pnlLower;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.TabControl tabsUpper;
		private System.Windows.Forms.ImageList ilToolBar;
		private IxveMex.UtilityLibrary.WinControls.ListViewEx lvUpper;
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.TabPage tabUpperGroups;
		private CEServer _eServer;
		private eADMIT.Common.DualListBox _dualLB;
		private System.ComponentModel.IContainer components = null;
		private string _className;
		/// <summary>
		/// While false, FillLowerPanel does nothing; SetServerList clears it while binding the
		/// server combo so the SelectedIndexChanged events raised by binding do not fetch
		/// instances.
		/// </summary>
		private bool _enableUpperPanelChange = true;
		/// <summary>
		/// Starts true and is only recomputed in Load, from the "UserEdit" privilege.
		/// </summary>
		private bool _isReadOnly = true;
		private GroupLevelAccessManagerRemoteService _groupWS;
		/// <summary>
		/// Datasources kept by GetNonDeletedDatasouces; the instance calls pick the entry whose
		/// Name equals the selected server's Name.
		/// </summary>
		private ArrayList _datasources;
		private System.Windows.Forms.ComboBox cmbServers;
		private System.Windows.Forms.Label lblServer;
		private System.Windows.Forms.Panel pnlEntity;
		private System.Windows.Forms.Label lblEntity;
		private System.Windows.Forms.ComboBox cmbEntity;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private ToolTip _tipServers = new ToolTip();
		private System.Windows.Forms.ColumnHeader colHeadGroupsName = new ColumnHeader();
		private System.Windows.Forms.ColumnHeader colHeadGroupsType = new ColumnHeader();

		#endregion

		#region Constructors, Destructors and Initializers

		public frmInstanceSecurity(CEServer server)
		{
			_eServer = server;

			InitializeComponent();

			//set the icon
			this.Icon = Constants.APP_ICON;

			_className = this.GetType().Name;
			// _className must be set first, because the header texts are looked up by class name.
			InitializeColumnHeaders();

			// Point to our web service
			_groupWS = new GroupLevelAccessManagerRemoteService();
			_groupWS.Url = _eServer.GroupLevelAccessURL;
			_groupWS.Timeout = 300000;  // 5 minutes
			_groupWS.Credentials = _eServer.NetworkCredentials;
			// PreAuthenticate sends the credentials with the first request instead of waiting for
			// an authentication challenge.
			_groupWS.PreAuthenticate = true;
			// Load the upper panel
			tabsUpper_SelectedIndexChanged(this, new EventArgs());
		}

        #endregion
        /// <summary>
        /// Saved widths are keyed by form name, tab name and the localized header text, the same
        /// keys the Closing handler uses to store them.
        /// </summary>
        private void InitializeColumnHeaders()
        {
            colHeadGroupsName.Text = eADMIT.Common.Messages.GetString(_className, "colHeadGroupName.Text");
            colHeadGroupsName.Width =
                CPreferences.GetColumnWidth(this.Name, tabUpperGroups.Name, colHeadGroupsName.Text);

            colHeadGroupsType.Text = eADMIT.Common.Messages.GetString(_className, "colHeadGroupSysDefined.Text");
            colHeadGroupsType.Width =
                CPreferences.GetColumnWidth(this.Name, tabUpperGroups.Name, colHeadGroupsType.Text);
        }
        #region Properties

        private string ServerName
		{
			get
			{
				return cmbServers.Text;
			}
		}

		/// <summary>
		/// Null when nothing is selected or the selected item is not a CWmServer.
		/// </summary>
		private CWmServer Server
		{
			get
			{
				return (cmbServers.SelectedItem as CWmServer);
			}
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

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resource = new System.Resources.ResourceManager(typeof(frmInstanceSecurity));
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.ilToolBar = new System.Windows.Forms.ImageList(this.components);
			this.pnlUpper = new System.Windows.Forms.Panel();
			this.lvUpper = new IxveMex.UtilityLibrary.WinControls.ListViewEx();
			this.pnlEntity = new System.Windows.Forms.Panel();
			this.lblEntity = new System.Windows.Forms.Label();
			this.cmbEntity = new System.Windows.Forms.ComboBox();
			this.tabsUpper = new System.Windows.Forms.TabControl();
			this.tabUpperGroups = new System.Windows.Forms.TabPage();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.pnlLower = new System.Windows.Forms.Panel();
			this._dualLB = new eADMIT.Common.DualListBox();
			this.cmbServers = new System.Windows.Forms.ComboBox();
			this.lblServer = new System.Windows.Forms.Label();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.pnlUpper.SuspendLayout();
			this.pnlEntity.SuspendLayout();
			this.tabsUpper.SuspendLayout();
			this.pnlLower.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolBar
			// 
			this.toolBar.AccessibleDescription = resource.GetString("toolBar.AccessibleDescription");
			this.toolBar.AccessibleName = resource.GetString("toolBar.AccessibleName");
			this.toolBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resource.GetObject("toolBar.Anchor")));
			this.toolBar.Appearance = ((System.Windows.Forms.ToolBarAppearance)(resource.GetObject("toolBar.Appearance")));
			this.toolBar.AutoSize = ((bool)(resource.GetObject("toolBar.AutoSize")));
			this.toolBar.BackgroundImage = ((System.Drawing.Image)(resource.GetObject("toolBar.BackgroundImage")));
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.toolBarButton1});
			this.toolBar.ButtonSize = ((System.Drawing.Size)(resource.GetObject("toolBar.ButtonSize")));
			this.toolBar.Dock = ((System.Windows.Forms.DockStyle)(resource.GetObject("toolBar.Dock")));
			this.toolBar.DropDownArrows = ((bool)(resource.GetObject("toolBar.DropDownArrows")));
			this.toolBar.Enabled = ((bool)(resource.GetObject("toolBar.Enabled")));
			this.toolBar.Font = ((System.Drawing.Font)(resource.GetObject("toolBar.Font")));
			this.toolBar.ImageList = this.ilToolBar;
			this.toolBar.ImeMode = ((System.Windows.Forms.ImeMode)(resource.GetObject("toolBar.ImeMode")));
			this.toolBar.Location = ((System.Drawing.Point)(resource.GetObject("toolBar.Location")));
			this.toolBar.Name = "toolBar";
			this.toolBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resource.GetObject("toolBar.RightToLeft")));
			this.toolBar.ShowToolTips = ((bool)(resource.GetObject("toolBar.ShowToolTips")));
			this.toolBar.Size = ((System.Drawing.Size)(resource.GetObject("toolBar.Size")));
			this.toolBar.TabIndex = ((int)(resource.GetObject("toolBar.TabIndex")));
			this.toolBar.TextAlign = ((System.Windows.Forms.ToolBarTextAlign)(resource.GetObject("toolBar.TextAlign")));
			this.toolBar.Visible = ((bool)(resource.GetObject("toolBar.Visible")));
			this.toolBar.Wrappable = ((bool)(resource.GetObject("toolBar.Wrappable")));
			this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			// 
			// ilToolBar
			// 
			this.ilToolBar.ImageSize = ((System.Drawing.Size)(resource.GetObject("ilToolBar.ImageSize")));
			this.ilToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resource.GetObject("ilToolBar.ImageStream")));
			this.ilToolBar.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// pnlUpper
			// 
			this.pnlUpper.AccessibleDescription = resource.GetString("pnlUpper.AccessibleDescription");
			this.pnlUpper.AccessibleName = resource.GetString("pnlUpper.AccessibleName");
			this.pnlUpper.Anchor = ((System.Windows.Forms.AnchorStyles)(resource.GetObject("pnlUpper.Anchor")));
			this.pnlUpper.AutoScroll = ((bool)(resource.GetObject("pnlUpper.AutoScroll")));
			this.pnlUpper.AutoScrollMargin = ((System.Drawing.Size)(resource.GetObject("pnlUpper.AutoScrollMargin")));
			this.pnlUpper.AutoScrollMinSize = ((System.Drawing.Size)(resource.GetObject("pnlUpper.AutoScrollMinSize")));
			this.pnlUpper.BackgroundImage = ((System.Drawing.Image)(resource.GetObject("pnlUpper.BackgroundImage")));
			this.pnlUpper.Controls.Add(this.lvUpper);
			this.pnlUpper.Controls.Add(this.pnlEntity);
			this.pnlUpper.Controls.Add(this.tabsUpper);
			this.pnlUpper.Dock = ((System.Windows.Forms.DockStyle)(resource.GetObject("pnlUpper.Dock")));
			this.pnlUpper.Enabled = ((bool)(resource.GetObject("pnlUpper.Enabled")));
			this.pnlUpper.Font = ((System.Drawing.Font)(resource.GetObject("pnlUpper.Font")));
			this.pnlUpper.ImeMode = ((System.Windows.Forms.ImeMode)(resource.GetObject("pnlUpper.ImeMode")));
			this.pnlUpper.Location = ((System.Drawing.Point)(resource.GetObject("pnlUpper.Location")));
			this.pnlUpper.Name = "pnlUpper";
			this.pnlUpper.RightToLeft = ((System.Windows.Forms.RightToLeft)(resource.GetObject("pnlUpper.RightToLeft")));
			this.pnlUpper.Size = ((System.Drawing.Size)(resource.GetObject("pnlUpper.Size")));
			this.pnlUpper.TabIndex = ((int)(resource.GetObject("pnlUpper.TabIndex")));
			this.pnlUpper.Text = resource.GetString("pnlUpper.Text");
			this.pnlUpper.Visible = ((bool)(resource.GetObject("pnlUpper.Visible")));
			// 
			// lvUpper
			// 
			this.lvUpper.AccessibleDescription = resource.GetString("lvUpper.AccessibleDescription");
			this.lvUpper.AccessibleName = resource.GetString("lvUpper.AccessibleName");
			this.lvUpper.Alignment = ((System.Windows.Forms.ListViewAlignment)(resource.GetObject("lvUpper.Alignment")));
			this.lvUpper.Anchor = ((System.Windows.Forms.AnchorStyles)(resource.GetObject("lvUpper.Anchor")));
			this.lvUpper.BackgroundImage = ((System.Drawing.Image)(resource.GetObject("lvUpper.BackgroundImage")));
			this.lvUpper.CheckBookEvenRowBackColor = System.Drawing.Color.Empty;
			this.lvUpper.CheckBookEvenRowForeColor = System.Drawing.Color.Empty;
			this.lvUpper.CheckBookLookEnabled = false;
			this.lvUpper.CheckBookOddRowBackColor = System.Drawing.Color.Empty;
			this.lvUpper.CheckBookOddRowForeColor = System.Drawing.Color.Empty;
			this.lvUpper.DataLoading = false;
			this.lvUpper.Dock = ((System.Windows.Forms.DockStyle)(resource.GetObject("lvUpper.Dock")));
			this.lvUpper.Enabled = ((bool)(resource.GetObject("lvUpper.Enabled")));
			this.lvUpper.Font = ((System.Drawing.Font)(resource.GetObject("lvUpper.Font")));
			this.lvUpper.FullRowSelect = true;
			this.lvUpper.HeaderColor = System.Drawing.Color.Empty;
			this.lvUpper.HeaderImageList = null;
			this.lvUpper.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvUpper.HideSelection = false;
			this.lvUpper.ImeMode = ((System.Windows.Forms.ImeMode)(resource.GetObject("lvUpper.ImeMode")));
			this.lvUpper.LabelWrap = ((bool)(resource.GetObject("lvUpper.LabelWrap")));
			this.lvUpper.Location = ((System.Drawing.Point)(resource.GetObject("lvUpper.Location")));
			this.lvUpper.MultiSelect = false;
			this.lvUpper.Name = "lvUpper";
			this.lvUpper.PaintSortedColumnBackground = false;
			this.lvUpper.RightToLeft = ((System.Windows.Forms.RightToLeft)(resource.GetObject("lvUpper.RightToLeft")));
			this.lvUpper.Size = ((System.Drawing.Size)(resource.GetObject("lvUpper.Size")));
			this.lvUpper.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lvUpper.SortingEnabled = true;
			this.lvUpper.SortOrder = System.Windows.Forms.SortOrder.Ascending;
			this.lvUpper.TabIndex = ((int)(resource.GetObject("lvUpper.TabIndex")));
			this.lvUpper.Text = resource.GetString("lvUpper.Text");
			this.lvUpper.View = System.Windows.Forms.View.Details;
			this.lvUpper.Visible = ((bool)(resource.GetObject("lvUpper.Visible")));
			this.lvUpper.SelectedIndexChanged += new System.EventHandler(this.lvUpper_SelectedIndexChanged);
			// 
			// pnlEntity
			// 
			this.pnlEntity.AccessibleDescription = resource.GetString("pnlEntity.AccessibleDescription");
			this.pnlEntity.AccessibleName = resource.GetString("pnlEntity.AccessibleName");
			this.pnlEntity.Anchor = ((System.Windows.Forms.AnchorStyles)(resource.GetObject("pnlEntity.Anchor")));
			this.pnlEntity.AutoScroll = ((bool)(resource.GetObject("pnlEntity.AutoScroll")));
			this.pnlEntity.AutoScrollMargin = ((System.Drawing.Size)(resource.GetObject("pnlEntity.AutoScrollMargin")));
			this.pnlEntity.AutoScrollMinSize = ((System.Drawing.Size)(resource.GetObject("pnlEntity.AutoScrollMinSize")));
			this.pnlEntity.BackgroundImage = ((System.Drawing.Image)(resource.GetObject("pnlEntity.BackgroundImage")));
			this.pnlEntity.Controls.Add(this.lblEntity);
			this.pnlEntity.Controls.Add(this.cmbEntity);
			this.pnlEntity.Dock = ((System.Windows.Forms.DockStyle)(resource.GetObject("pnlEntity.Dock")));
			this.pnlEntity.Enabled = ((bool)(resource.GetObject("pnlEntity.Enabled")));
			this.pnlEntity.Font = ((System.Drawing.Font)(resource.GetObject("pnlEntity.Font")));
			this.pnlEntity.ImeMode = ((System.Windows.Forms.ImeMode)(resource.GetObject("pnlEntity.ImeMode")));
			this.pnlEntity.Location = ((System.Drawing.Point)(resource.GetObject("pnlEntity.Location")));
			this.pnlEntity.Name = "pnlEntity";
			this.pnlEntity.RightToLeft = ((System.Windows.Forms.RightToLeft)(resource.GetObject("pnlEntity.RightToLeft")));
			this.pnlEntity.Size = ((System.Drawing.Size)(resource.GetObject("pnlEntity.Size")));
			this.pnlEntity.TabIndex = ((int)(resource.GetObject("pnlEntity.TabIndex")));
			this.pnlEntity.Text = resource.GetString("pnlEntity.Text");
			this.pnlEntity.Visible = ((bool)(resource.GetObject("pnlEntity.Visible")));
			// 
			// lblEntity
			// 
			this.lblEntity.AccessibleDescription = resource.GetString("lblEntity.AccessibleDescription");
			this.lblEntity.AccessibleName = resource.GetString("lblEntity.AccessibleName");
			this.lblEntity.Anchor = ((System.Windows.Forms.AnchorStyles)(resource.GetObject("lblEntity.Anchor")));
			this.lblEntity.AutoSize = ((bool)(resource.GetObject("lblEntity.AutoSize")));
			this.lblEntity.Dock = ((System.Windows.Forms.DockStyle)(resource.GetObject("lblEntity.Dock")));
			this.lblEntity.Enabled = ((bool)(resource.GetObject("lblEntity.Enabled")));
			this.lblEntity.Font = ((System.Drawing.Font)(resource.GetObject("lblEntity.Font")));
			this.lblEntity.Image = ((System.Drawing.Image)(resource.GetObject("lblEntity.Image")));
			this.lblEntity.ImageAlign = ((System.Drawing.ContentAlignment)(resource.GetObject("lblEntity.ImageAlign")));
			this.lblEntity.ImageIndex = ((int)(resource.GetObject("lblEntity.ImageIndex")));
			this.lblEntity.ImeMode = ((System.Windows.Forms.ImeMode)(resource.GetObject("lblEntity.ImeMode")));
			this.lblEntity.Location = ((System.Drawing.Point)(resource.GetObject("lblEntity.Location")));
			this.lblEntity.Name = "lblEntity";
			this.lblEntity.RightToLeft = ((System.Windows.Forms.RightToLeft)(resource.GetObject("lblEntity.RightToLeft")));
			this.lblEntity.Size = ((System.Drawing.Size)(resource.GetObject("lblEntity.Size")));
			this.lblEntity.TabIndex = ((int)(resource.GetObject("lblEntity.TabIndex")));
			this.lblEntity.Text = resource.GetString("lblEntity.Text");
			this.lblEntity.TextAlign = ((System.Drawing.ContentAlignment)(resource.GetObject("lblEntity.TextAlign")));
			this.lblEntity.Visible = ((bool)(resource.GetObject("lblEntity.Visible")));
			// 
			// cmbEntity
			// 
			this.cmbEntity.AccessibleDescription = resource.GetString("cmbEntity.AccessibleDescription");
			this.cmbEntity.AccessibleName = resource.GetString("cmbEntity.AccessibleName");
			this.cmbEntity.Anchor = ((System.Windows.Forms.AnchorStyles)(resource.GetObject("cmbEntity.Anchor")));
			this.cmbEntity.BackgroundImage = ((System.Drawing.Image)(resource.GetObject("cmbEntity.BackgroundImage")));
			this.cmbEntity.Dock = ((System.Windows.Forms.DockStyle)(resource.GetObject("cmbEntity.Dock")));
			this.cmbEntity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbEntity.Enabled = ((bool)(resource.GetObject("cmbEntity.Enabled")));
			this.cmbEntity.Font = ((System.Drawing.Font)(resource.GetObject("cmbEntity.Font")));
			this.cmbEntity.ImeMode = ((System.Windows.Forms.ImeMode)(resource.GetObject("cmbEntity.ImeMode")));
			this.cmbEntity.IntegralHeight = ((bool)(resource.GetObject("cmbEntity.IntegralHeight")));
			this.cmbEntity.ItemHeight = ((int)(resource.GetObject("cmbEntity.ItemHeight")));
			this.cmbEntity.Location = ((System.Drawing.Point)(resource.GetObject("cmbEntity.Location")));
			this.cmbEntity.MaxDropDownItems = ((int)(resource.GetObject("cmbEntity.MaxDropDownItems")));
			this.cmbEntity.MaxLength = ((int)(resource.GetObject("cmbEntity.MaxLength")));
			this.cmbEntity.Name = "cmbEntity";
			this.cmbEntity.RightToLeft = ((System.Windows.Forms.RightToLeft)(resource.GetObject("cmbEntity.RightToLeft")));
			this.cmbEntity.Size = ((System.Drawing.Size)(resource.GetObject("cmbEntity.Size")));
			this.cmbEntity.TabIndex = ((int)(resource.GetObject("cmbEntity.TabIndex")));
			this.cmbEntity.Text = resource.GetString("cmbEntity.Text");
			this.cmbEntity.Visible = ((bool)(resource.GetObject("cmbEntity.Visible")));
			this.cmbEntity.SelectedIndexChanged += new System.EventHandler(this.cmbEntity_SelectedIndexChanged);
			// 
			// tabsUpper
			// 
			this.tabsUpper.AccessibleDescription = resource.GetString("tabsUpper.AccessibleDescription");
			this.tabsUpper.AccessibleName = resource.GetString("tabsUpper.AccessibleName");
			this.tabsUpper.Alignment = ((System.Windows.Forms.TabAlignment)(resource.GetObject("tabsUpper.Alignment")));
			this.tabsUpper.Anchor = ((System.Windows.Forms.AnchorStyles)(resource.GetObject("tabsUpper.Anchor")));
			this.tabsUpper.Appearance = ((System.Windows.Forms.TabAppearance)(resource.GetObject("tabsUpper.Appearance")));
			this.tabsUpper.BackgroundImage = ((System.Drawing.Image)(resource.GetObject("tabsUpper.BackgroundImage")));
			this.tabsUpper.Controls.Add(this.tabUpperGroups);
			this.tabsUpper.Dock = ((System.Windows.Forms.DockStyle)(resource.GetObject("tabsUpper.Dock")));
			this.tabsUpper.Enabled = ((bool)(resource.GetObject("tabsUpper.Enabled")));
			this.tabsUpper.Font = ((System.Drawing.Font)(resource.GetObject("tabsUpper.Font")));
			this.tabsUpper.ImeMode = ((System.Windows.Forms.ImeMode)(resource.GetObject("tabsUpper.ImeMode")));
			this.tabsUpper.ItemSize = ((System.Drawing.Size)(resource.GetObject("tabsUpper.ItemSize")));
			this.tabsUpper.Location = ((System.Drawing.Point)(resource.GetObject("tabsUpper.Location")));
			this.tabsUpper.Name = "tabsUpper";
			this.tabsUpper.Padding = ((System.Drawing.Point)(resource.GetObject("tabsUpper.Padding")));
			this.tabsUpper.RightToLeft = ((System.Windows.Forms.RightToLeft)(resource.GetObject("tabsUpper.RightToLeft")));
			this.tabsUpper.SelectedIndex = 0;
			this.tabsUpper.ShowToolTips = ((bool)(resource.GetObject("tabsUpper.ShowToolTips")));
			this.tabsUpper.Size = ((System.Drawing.Size)(resource.GetObject("tabsUpper.Size")));
			this.tabsUpper.TabIndex = ((int)(resource.GetObject("tabsUpper.TabIndex")));
			this.tabsUpper.Text = resource.GetString("tabsUpper.Text");
			this.tabsUpper.Visible = ((bool)(resource.GetObject("tabsUpper.Visible")));
			this.tabsUpper.SelectedIndexChanged += new System.EventHandler(this.tabsUpper_SelectedIndexChanged);
			// 
			// tabUpperGroups
			// 
			this.tabUpperGroups.AccessibleDescription = resource.GetString("tabUpperGroups.AccessibleDescription");
			this.tabUpperGroups.AccessibleName = resource.GetString("tabUpperGroups.AccessibleName");
			this.tabUpperGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(resource.GetObject("tabUpperGroups.Anchor")));
			this.tabUpperGroups.AutoScroll = ((bool)(resource.GetObject("tabUpperGroups.AutoScroll")));
			this.tabUpperGroups.AutoScrollMargin = ((System.Drawing.Size)(resource.GetObject("tabUpperGroups.AutoScrollMargin")));
			this.tabUpperGroups.AutoScrollMinSize = ((System.Drawing.Size)(resource.GetObject("tabUpperGroups.AutoScrollMinSize")));
			this.tabUpperGroups.BackgroundImage = ((System.Drawing.Image)(resource.GetObject("tabUpperGroups.BackgroundImage")));
			this.tabUpperGroups.Dock = ((System.Windows.Forms.DockStyle)(resource.GetObject("tabUpperGroups.Dock")));
			this.tabUpperGroups.Enabled = ((bool)(resource.GetObject("tabUpperGroups.Enabled")));
			this.tabUpperGroups.Font = ((System.Drawing.Font)(resource.GetObject("tabUpperGroups.Font")));
			this.tabUpperGroups.ImageIndex = ((int)(resource.GetObject("tabUpperGroups.ImageIndex")));
			this.tabUpperGroups.ImeMode = ((System.Windows.Forms.ImeMode)(resource.GetObject("tabUpperGroups.ImeMode")));
			this.tabUpperGroups.Location = ((System.Drawing.Point)(resource.GetObject("tabUpperGroups.Location")));
			this.tabUpperGroups.Name = "tabUpperGroups";
			this.tabUpperGroups.RightToLeft = ((System.Windows.Forms.RightToLeft)(resource.GetObject("tabUpperGroups.RightToLeft")));
			this.tabUpperGroups.Size = ((System.Drawing.Size)(resource.GetObject("tabUpperGroups.Size")));
			this.tabUpperGroups.TabIndex = ((int)(resource.GetObject("tabUpperGroups.TabIndex")));
			this.tabUpperGroups.Text = resource.GetString("tabUpperGroups.Text");
			this.tabUpperGroups.ToolTipText = resource.GetString("tabUpperGroups.ToolTipText");
			this.tabUpperGroups.Visible = ((bool)(resource.GetObject("tabUpperGroups.Visible")));
			// 
			// splitter1
			// 
			this.splitter1.AccessibleDescription = resource.GetString("splitter1.AccessibleDescription");
			this.splitter1.AccessibleName = resource.GetString("splitter1.AccessibleName");
			this.splitter1.Anchor = ((System.Windows.Forms.AnchorStyles)(resource.GetObject("splitter1.Anchor")));
			this.splitter1.BackgroundImage = ((System.Drawing.Image)(resource.GetObject("splitter1.BackgroundImage")));
			this.splitter1.Dock = ((System.Windows.Forms.DockStyle)(resource.GetObject("splitter1.Dock")));
			this.splitter1.Enabled = ((bool)(resource.GetObject("splitter1.Enabled")));
			this.splitter1.Font = ((System.Drawing.Font)(resource.GetObject("splitter1.Font")));
			this.splitter1.ImeMode = ((System.Windows.Forms.ImeMode)(resource.GetObject("splitter1.ImeMode")));
			this.splitter1.Location = ((System.Drawing.Point)(resource.GetObject("splitter1.Location")));
			this.splitter1.MinExtra = ((int)(resource.GetObject("splitter1.MinExtra")));
			this.splitter1.MinSize = ((int)(resource.GetObject("splitter1.MinSize")));
			this.splitter1.Name = "splitter1";
			this.splitter1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resource.GetObject("splitter1.RightToLeft")));
			this.splitter1.Size = ((System.Drawing.Size)(resource.GetObject("splitter1.Size")));
			this.splitter1.TabIndex = ((int)(resource.GetObject("splitter1.TabIndex")));
			this.splitter1.TabStop = false;
			this.splitter1.Visible = ((bool)(resource.GetObject("splitter1.Visible")));
			// 
			// pnlLower
			// 
			this.pnlLower.AccessibleDescription = resource.GetString("pnlLower.AccessibleDescription");
			this.pnlLower.AccessibleName = resource.GetString("pnlLower.AccessibleName");
			this.pnlLower.Anchor = ((System.Windows.Forms.AnchorStyles)(resource.GetObject("pnlLower.Anchor")));
			this.pnlLower.AutoScroll = ((bool)(resource.GetObject("pnlLower.AutoScroll")));
			this.pnlLower.AutoScrollMargin = ((System.Drawing.Size)(resource.GetObject("pnlLower.AutoScrollMargin")));
			this.pnlLower.AutoScrollMinSize = ((System.Drawing.Size)(resource.GetObject("pnlLower.AutoScrollMinSize")));
			this.pnlLower.BackgroundImage = ((System.Drawing.Image)(resource.GetObject("pnlLower.BackgroundImage")));
			this.pnlLower.Controls.Add(this._dualLB);
			this.pnlLower.Dock = ((System.Windows.Forms.DockStyle)(resource.GetObject("pnlLower.Dock")));
			this.pnlLower.Enabled = ((bool)(resource.GetObject("pnlLower.Enabled")));
			this.pnlLower.Font = ((System.Drawing.Font)(resource.GetObject("pnlLower.Font")));
			this.pnlLower.ImeMode = ((System.Windows.Forms.ImeMode)(resource.GetObject("pnlLower.ImeMode")));
			this.pnlLower.Location = ((System.Drawing.Point)(resource.GetObject("pnlLower.Location")));
			this.pnlLower.Name = "pnlLower";
			this.pnlLower.RightToLeft = ((System.Windows.Forms.RightToLeft)(resource.GetObject("pnlLower.RightToLeft")));
			this.pnlLower.Size = ((System.Drawing.Size)(resource.GetObject("pnlLower.Size")));
			this.pnlLower.TabIndex = ((int)(resource.GetObject("pnlLower.TabIndex")));
			this.pnlLower.Text = resource.GetString("pnlLower.Text");
			this.pnlLower.Visible = ((bool)(resource.GetObject("pnlLower.Visible")));
			// 
			// _dualLB
			// 
			this._dualLB.AccessibleDescription = resource.GetString("_dualLB.AccessibleDescription");
			this._dualLB.AccessibleName = resource.GetString("_dualLB.AccessibleName");
			this._dualLB.Anchor = ((System.Windows.Forms.AnchorStyles)(resource.GetObject("_dualLB.Anchor")));
			this._dualLB.AutoScroll = ((bool)(resource.GetObject("_dualLB.AutoScroll")));
			this._dualLB.AutoScrollMargin = ((System.Drawing.Size)(resource.GetObject("_dualLB.AutoScrollMargin")));
			this._dualLB.AutoScrollMinSize = ((System.Drawing.Size)(resource.GetObject("_dualLB.AutoScrollMinSize")));
			this._dualLB.BackgroundImage = ((System.Drawing.Image)(resource.GetObject("_dualLB.BackgroundImage")));
			this._dualLB.DisplayMember = null;
			this._dualLB.DL_DestinationLabel = "Selected Item(s):";
			this._dualLB.DL_GroupBoxLabel = "Select Item(s): ";
			this._dualLB.DL_SourceLabel = "Source Item(s):";
			this._dualLB.Dock = ((System.Windows.Forms.DockStyle)(resource.GetObject("_dualLB.Dock")));
			this._dualLB.Enabled = ((bool)(resource.GetObject("_dualLB.Enabled")));
			this._dualLB.EnableLeftUpDownControls = false;
			this._dualLB.EnableRightUpDownControls = false;
			this._dualLB.Font = ((System.Drawing.Font)(resource.GetObject("_dualLB.Font")));
			this._dualLB.GoupBoxVisible = false;
			this._dualLB.GroupBoxText = "Select Item(s): ";
			this._dualLB.ImeMode = ((System.Windows.Forms.ImeMode)(resource.GetObject("_dualLB.ImeMode")));
			this._dualLB.Location = ((System.Drawing.Point)(resource.GetObject("_dualLB.Location")));
			this._dualLB.Name = "_dualLB";
			this._dualLB.ReadOnlyAccess = false;
			this._dualLB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resource.GetObject("_dualLB.RightToLeft")));
			this._dualLB.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this._dualLB.Size = ((System.Drawing.Size)(resource.GetObject("_dualLB.Size")));
			this._dualLB.Sorted = true;
			this._dualLB.TabIndex = ((int)(resource.GetObject("_dualLB.TabIndex")));
			this._dualLB.ToolTipMember = null;
			this._dualLB.Visible = ((bool)(resource.GetObject("_dualLB.Visible")));
			this._dualLB.MovedLeft += new eADMIT.Common.DualListBox.MovedLeftHandler(this._dualLB_MovedLeft);
			this._dualLB.MovedRight += new eADMIT.Common.DualListBox.MovedRightHandler(this._dualLB_MovedRight);
			// 
			// cmbServers
			// 
			this.cmbServers.AccessibleDescription = resource.GetString("cmbServers.AccessibleDescription");
			this.cmbServers.AccessibleName = resource.GetString("cmbServers.AccessibleName");
			this.cmbServers.Anchor = ((System.Windows.Forms.AnchorStyles)(resource.GetObject("cmbServers.Anchor")));
			this.cmbServers.BackgroundImage = ((System.Drawing.Image)(resource.GetObject("cmbServers.BackgroundImage")));
			this.cmbServers.Dock = ((System.Windows.Forms.DockStyle)(resource.GetObject("cmbServers.Dock")));
			this.cmbServers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbServers.Enabled = ((bool)(resource.GetObject("cmbServers.Enabled")));
			this.cmbServers.Font = ((System.Drawing.Font)(resource.GetObject("cmbServers.Font")));
			this.cmbServers.ImeMode = ((System.Windows.Forms.ImeMode)(resource.GetObject("cmbServers.ImeMode")));
			this.cmbServers.IntegralHeight = ((bool)(resource.GetObject("cmbServers.IntegralHeight")));
			this.cmbServers.ItemHeight = ((int)(resource.GetObject("cmbServers.ItemHeight")));
			this.cmbServers.Location = ((System.Drawing.Point)(resource.GetObject("cmbServers.Location")));
			this.cmbServers.MaxDropDownItems = ((int)(resource.GetObject("cmbServers.MaxDropDownItems")));
			this.cmbServers.MaxLength = ((int)(resource.GetObject("cmbServers.MaxLength")));
			this.cmbServers.Name = "cmbServers";
			this.cmbServers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resource.GetObject("cmbServers.RightToLeft")));
			this.cmbServers.Size = ((System.Drawing.Size)(resource.GetObject("cmbServers.Size")));
			this.cmbServers.TabIndex = ((int)(resource.GetObject("cmbServers.TabIndex")));
			this.cmbServers.Text = resource.GetString("cmbServers.Text");
			this.cmbServers.Visible = ((bool)(resource.GetObject("cmbServers.Visible")));
			this.cmbServers.SelectedIndexChanged += new System.EventHandler(this.cmbServers_SelectedIndexChanged);
			// 
			// lblServer
			// 
			this.lblServer.AccessibleDescription = resource.GetString("lblServer.AccessibleDescription");
			this.lblServer.AccessibleName = resource.GetString("lblServer.AccessibleName");
			this.lblServer.Anchor = ((System.Windows.Forms.AnchorStyles)(resource.GetObject("lblServer.Anchor")));
			this.lblServer.AutoSize = ((bool)(resource.GetObject("lblServer.AutoSize")));
			this.lblServer.Dock = ((System.Windows.Forms.DockStyle)(resource.GetObject("lblServer.Dock")));
			this.lblServer.Enabled = ((bool)(resource.GetObject("lblServer.Enabled")));
			this.lblServer.Font = ((System.Drawing.Font)(resource.GetObject("lblServer.Font")));
			this.lblServer.Image = ((System.Drawing.Image)(resource.GetObject("lblServer.Image")));
			this.lblServer.ImageAlign = ((System.Drawing.ContentAlignment)(resource.GetObject("lblServer.ImageAlign")));
			this.lblServer.ImageIndex = ((int)(resource.GetObject("lblServer.ImageIndex")));
			this.lblServer.ImeMode = ((System.Windows.Forms.ImeMode)(resource.GetObject("lblServer.ImeMode")));
			this.lblServer.Location = ((System.Drawing.Point)(resource.GetObject("lblServer.Location")));
			this.lblServer.Name = "lblServer";
			this.lblServer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resource.GetObject("lblServer.RightToLeft")));
			this.lblServer.Size = ((System.Drawing.Size)(resource.GetObject("lblServer.Size")));
			this.lblServer.TabIndex = ((int)(resource.GetObject("lblServer.TabIndex")));
			this.lblServer.Text = resource.GetString("lblServer.Text");
			this.lblServer.TextAlign = ((System.Drawing.ContentAlignment)(resource.GetObject("lblServer.TextAlign")));
			this.lblServer.Visible = ((bool)(resource.GetObject("lblServer.Visible")));
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.Enabled = ((bool)(resource.GetObject("toolBarButton1.Enabled")));
			this.toolBarButton1.ImageIndex = ((int)(resource.GetObject("toolBarButton1.ImageIndex")));
			this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarButton1.Text = resource.GetString("toolBarButton1.Text");
			this.toolBarButton1.ToolTipText = resource.GetString("toolBarButton1.ToolTipText");
			this.toolBarButton1.Visible = ((bool)(resource.GetObject("toolBarButton1.Visible")));
			// 
			// frmInstanceSecurity
			// 
			this.AccessibleDescription = resource.GetString("$this.AccessibleDescription");
			this.AccessibleName = resource.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resource.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resource.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resource.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resource.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resource.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resource.GetObject("$this.ClientSize")));
			this.Controls.Add(this.cmbServers);
			this.Controls.Add(this.lblServer);
			this.Controls.Add(this.pnlLower);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.pnlUpper);
			this.Controls.Add(this.toolBar);
			this.Enabled = ((bool)(resource.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resource.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resource.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resource.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resource.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resource.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resource.GetObject("$this.MinimumSize")));
			this.Name = "frmInstanceSecurity";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resource.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resource.GetObject("$this.StartPosition")));
			this.Text = resource.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmInstanceSecurity_Closing);
			this.Load += new System.EventHandler(this.frmInstanceSecurity_Load);
			this.pnlUpper.ResumeLayout(false);
			this.pnlEntity.ResumeLayout(false);
			this.tabsUpper.ResumeLayout(false);
			this.pnlLower.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Event Handling

		private void frmInstanceSecurity_Load(object sender, EventArgs e)
		{
			// The form stays hidden while the combos are filled and only shows once the entity is
			// selected.
			this.Visible = false;

			_isReadOnly = !_eServer.SecurityData.UserHasPrivilege("UserEdit");
			_dualLB.ReadOnlyAccess = _isReadOnly;

			SetServerList();

			SetEntityList();

			// SetEntityList adds exactly one item, so index 0 exists; selecting it runs
			// cmbEntity_SelectedIndexChanged and sets the list box labels.
			this.cmbEntity.SelectedIndex = 0;
			this.Visible = true;
			_dualLB.CenterNextResize();

		}

		private void frmInstanceSecurity_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			CPreferences.SetColumnWidth(this.Name, tabUpperGroups.Name, colHeadGroupsName.Text, colHeadGroupsName.Width);
			CPreferences.SetColumnWidth(this.Name, tabUpperGroups.Name, colHeadGroupsType.Text, colHeadGroupsType.Width);
		}

		private void tabsUpper_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			FillUpperPanel();
		}

		private void lvUpper_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// With no selection the lists are left alone, since ShowLowerInstances returns early
			// when no group is selected.
			if (lvUpper.SelectedItems.Count > 0)
			{
				_dualLB.Clear();
			}
			FillLowerPanel();
		}

		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
		
		}

		/// <summary>
		/// Sends the group's full destination list, not only the moved items, so the server stores
		/// the complete new set of instances for the group.
		/// </summary>
		private void _dualLB_MovedLeft(object sender, eADMIT.Common.DualListBoxMoveEventArgs e)
		{
			if (lvUpper.SelectedItems.Count == 0)
				return;

			// The CGroup comes from the Tag set in ShowUpperGroups.
			CGroup group = lvUpper.SelectedItems[0].Tag as CGroup;

			CStatusMessageArgs msg = new CStatusMessageArgs("");
			RaiseStatusMessage(msg);

			foreach (CDatasource dataSource in _datasources)
			{

				if (dataSource.Name.Equals(Server.Name))
				{
					try
					{
						eADMIT.Editors_v3.WebServices.GroupLevelAccess.GroupLevelAccess wsGroupAccess = new eADMIT.Editors_v3.WebServices.GroupLevelAccess.GroupLevelAccess();
						wsGroupAccess.datasource = dataSource.WmDSPK;
						wsGroupAccess.group = group.WMG;

						wsGroupAccess.entityName = "System";
						// Every destination item must be a string, or ToArray throws inside the
						// try and the catch reloads the lists.
						wsGroupAccess.fullkeys = (string[])new ArrayList(e.DestinationList.Items).ToArray(typeof(string)); 
		
						// For each group call the web service: _groupWS.associateInstancesWithGroup()
						_groupWS.associateInstancesWithGroup(wsGroupAccess);
						// Stops after the first datasource whose call succeeds; after a failure
						// the loop moves on to any other datasource with the same name.
						break;
					}
					catch (Exception exc)
					{
						// Reloads from the server so the lists show what is stored rather than the
						// move that failed.
						_dualLB.Clear();
						ShowLowerInstances();
						string errStr = Constants.StripRMIFromMessage(exc.Message);
						CStatusMessageArgs args = new CStatusMessageArgs(errStr, CStatusMessageArgs.AlertLevels.Red);
						RaiseStatusMessage(args);
					}
				}
			}
		}

		/// <summary>
		/// Does the same as _dualLB_MovedLeft: the remaining destination list replaces the group's
		/// instances.
		/// </summary>
		private void _dualLB_MovedRight(object sender, eADMIT.Common.DualListBoxMoveEventArgs e)
		{
			if (lvUpper.SelectedItems.Count == 0)
				return;

			CGroup group = lvUpper.SelectedItems[0].Tag as CGroup;

			CStatusMessageArgs msg = new CStatusMessageArgs("");
			RaiseStatusMessage(msg);

			foreach (CDatasource dataSource in _datasources)
			{
				if (dataSource.Name.Equals(Server.Name))
				{
					try
					{
						WebServices.GroupLevelAccess.GroupLevelAccess wsGroupAccess = new WebServices.GroupLevelAccess.GroupLevelAccess();
						wsGroupAccess.datasource = dataSource.WmDSPK;
						wsGroupAccess.group = group.WMG;

						wsGroupAccess.entityName = "System";
						wsGroupAccess.fullkeys = (string[])new ArrayList(e.DestinationList.Items).ToArray(typeof(string)); 
		
						// For each group call the web service: _groupWS.associateInstancesWithGroup()
						_groupWS.associateInstancesWithGroup(wsGroupAccess);
						break;
					}
					catch (Exception exc)
					{
						_dualLB.Clear();
						ShowLowerInstances();
						string errStr = Constants.StripRMIFromMessage(exc.Message);
						CStatusMessageArgs args = new CStatusMessageArgs(errStr, CStatusMessageArgs.AlertLevels.Red);
						RaiseStatusMessage(args);
					}
				}
			}
		}

		private void cmbServers_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Updates the tooltip before reloading so it names the newly selected server.
			_tipServers.SetToolTip(cmbServers, Server.FormattedDisplay);
			_dualLB.Clear();
			FillLowerPanel();
		}

		private void cmbEntity_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// For example, entity "System" gives "Available System(s)" and "Selected System(s)".
			_dualLB.DL_SourceLabel = "Available " + cmbEntity.Text + "(s)";
			_dualLB.DL_DestinationLabel = "Selected " + cmbEntity.Text + "(s)";
		}

		#endregion

		private void ShowUpperGroups()
		{
			// Get Groups
			ArrayList groups = _eServer.SecurityData.GetGroups();

			// Load group display items
			lvUpper.BeginUpdate();

			// Columns are cleared and added again on each load so the two headers appear only
			// once.
			lvUpper.Items.Clear();
			lvUpper.Columns.Clear();
			lvUpper.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] 
				{this.colHeadGroupsName,
				this.colHeadGroupsType});


			foreach (CGroup group in groups)
			{
				System.Windows.Forms.ListViewItem itm = lvUpper.Items.Add(group.Name);
				itm.SubItems.Add(group.IsSystemDefined  ? Constants.LBL_SYSTEM : Constants.LBL_USER);
				itm.Tag = group;
			}

			lvUpper.EndUpdate();
			_dualLB.Clear();

			// SecurityData records the last server error, so a failed GetGroups shows as a red
			// status; otherwise the status line is cleared.
			if (_eServer.SecurityData.LastServerCallError != null)
			{
				string err = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
				CStatusMessageArgs args = new CStatusMessageArgs(err, CStatusMessageArgs.AlertLevels.Red);
				RaiseStatusMessage(args); 
			}
			else
			{
				CStatusMessageArgs msg = new CStatusMessageArgs("");
				RaiseStatusMessage(msg);
			}

		}

		/// <summary>
		/// Both lists are built from two calls: every "System" instance on the datasource, and the
		/// instances the selected group already has.
		/// </summary>
		private void ShowLowerInstances()
		{
			if (lvUpper.SelectedItems.Count == 0)
				return;
			CGroup selectedGroup = lvUpper.SelectedItems[0].Tag as CGroup;

			string[] members = null;
			eADMIT.Editors_v3.WebServices.GroupLevelAccess.GroupLevelAccess wsGroupAccess = null;

			CStatusMessageArgs msg = new CStatusMessageArgs("");
			RaiseStatusMessage(msg);

			foreach (CDatasource dataSource in _datasources)
			{
				if (dataSource.Name.Equals(Server.Name))
				{
					try
					{
						members = _groupWS.getAllInstances(dataSource.WmDSPK, "System");

						wsGroupAccess = _groupWS.getSelectedInstances(dataSource.WmDSPK, selectedGroup.WMG);
						break;
					}
					catch (Exception exc)
					{
						string errStr = Constants.StripRMIFromMessage(exc.Message);
						CStatusMessageArgs args = new CStatusMessageArgs(errStr, CStatusMessageArgs.AlertLevels.Red);
						RaiseStatusMessage(args);
					}
				}
			}

			// If no instances came back or either call failed, it returns and the lists keep
			// whatever state the caller left.
			if (members != null && members.Length > 0 && wsGroupAccess != null)
				_dualLB.SetSourceList(GetAvailableInstances(members, wsGroupAccess.fullkeys));
			else
				return;


			if (wsGroupAccess.fullkeys != null)
				_dualLB.SetDestinationList(new ArrayList(wsGroupAccess.fullkeys));
		}

		/// <summary>
		/// Returns allKeys minus selectedKeys, keeping the order of allKeys. For example, all {A,
		/// B, C} with selected {B} gives [A, C]. A duplicate in selectedKeys makes Hashtable.Add
		/// throw before the second loop starts, so the result is empty. A null allKeys is also
		/// caught and gives an empty list.
		/// </summary>
		public ArrayList GetAvailableInstances(string[] allKeys, string[] selectedKeys)
		{
			ArrayList availInstances = new ArrayList();

			try
			{
				Hashtable tblSelectedInstances = new Hashtable();
				if (selectedKeys != null)
				{
					for (int i=0; i<selectedKeys.Length; i++)
					{
						tblSelectedInstances.Add(selectedKeys[i], selectedKeys[i]);
					}
				}

				for (int i=0; i<allKeys.Length; i++)
				{
					if (!tblSelectedInstances.ContainsKey(allKeys[i]))
						availInstances.Add(allKeys[i]);
				}
			}
			catch (Exception exc)
			{
				CDiagnostics.WriteLine("GetAvailableInstances()", exc.Message, CDiagnostics.DiagnosticLevel.Verbose);
			}

			return availInstances;
		}

		private void FillUpperPanel()
		{
			// Groups are reloaded only while the groups tab is selected, but the lower panel is
			// refreshed every time.
			if (tabsUpper.SelectedTab.Equals(tabUpperGroups))
			{
				ShowUpperGroups();
			}
			FillLowerPanel();
		}

		/// <summary>
		/// Shows the instances for the selected group, unless updates are suspended
		/// </summary>
		private void FillLowerPanel()
		{
			if (_enableUpperPanelChange == false)
				return;

			ShowLowerInstances();
		}

		private void SetServerList()
		{
			// Binding DataSource raises cmbServers_SelectedIndexChanged, so lower-panel loads stay
			// off until the flag is set back at the end.
			_enableUpperPanelChange = false;

			_datasources = GetNonDeletedDatasouces();

			cmbServers.DisplayMember = "FormattedDisplay";
			cmbServers.Sorted = true;
			cmbServers.DataSource = _eServer.SecurityData.GetDSServers(_datasources);

			// Check for any error messages:
			if (_eServer.SecurityData.LastServerCallError != null)
			{
				string err = Constants.StripRMIFromMessage(_eServer.SecurityData.LastServerCallErrorMsg);
				CStatusMessageArgs args = new CStatusMessageArgs(err, CStatusMessageArgs.AlertLevels.Red);
				RaiseStatusMessage(args); 
			}
			if (Server != null)
			{
				_tipServers.SetToolTip(cmbServers, Server.FormattedDisplay);
			}
			_enableUpperPanelChange = true;
		}

		private ArrayList GetNonDeletedDatasouces()
		{
			ArrayList ds = new ArrayList();

			CDatasources datasources = _eServer.DatasourceData.GetDatasources();
			foreach (CDatasource dataSource in datasources.Values)
			{
				// A datasource is kept only if it is not deleted, is configured on the enterprise
				// server, and has group security on.
				if (!dataSource.WmDSV.deleted && dataSource.WmDSV.configuredOnEnterpriseServer && dataSource.WmDSV.groupSecurity)
					ds.Add(dataSource);
			}

			return ds;
		}

		private void SetEntityList()
		{
			// The only entity offered, matching the "System" entity name used in every web-service
			// call here.
			cmbEntity.Items.Add("System");
		}
	}
}
