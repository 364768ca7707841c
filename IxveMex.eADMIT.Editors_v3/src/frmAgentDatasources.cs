/*
 * Shows the enterprise server's agents and remote datasources in one tree-list and lets the user
 * edit their settings inline. The constructor turns on data refresh, subscribes to the cache-reset
 * events of DatasourceData and AgentData, builds the optional property columns and calls LoadForm,
 * which rebuilds the tree from scratch. After that a Windows Forms timer calls UpdateForm, which
 * refreshes rows in place by finding each node through the server object stored in its Tag.
 * Switching tabs swaps the property columns for statistics columns built from the server's
 * statistics keys, saving column widths to preferences both ways. BeforeLabelEdit picks an editor
 * or cancels, and AfterLabelEdit parses the value and sends any change to the server.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using IxveMex.UtilityLibrary.General;
using IxveMex.UtilityLibrary.WinControls;

using IxveMex.eADMIT.Common;
using CPrefs = IxveMex.eADMIT.Common.CPreferences;
using IxveMex.eADMIT.Editors_v3.WebServices.WmDataSource;

namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// Editor form for the agents and datasources of the enterprise server.
	/// </summary>
	public class frmAgentDatasources : IxveMex.eADMIT.Common.frmEditor
	{
		/// <summary>
		/// Prefixed to each statistics key by MakeColumnName to name a StatusColumnHeader. The same
		/// name is the key for that column's saved width, so the key "count" gives the column name
		/// and width key "column_count".
		/// </summary>
		private const string COL_PREFIX = "column_";

		private System.Windows.Forms.ImageList ilTreeView;
		private System.Windows.Forms.ImageList ilToolBar;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton tbbProperties;
		private System.Windows.Forms.TreeListView tlvEntities;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabAgentProperties;
		private System.Windows.Forms.TabPage tabAgentStats;
		private System.Windows.Forms.ComboBox cmbStatisticsTimePeriod;
		private System.Windows.Forms.Label lblStatsTimePeriod;
		private System.Windows.Forms.ToolBarButton tbbRefresh;
		/// <summary>
		/// colTreeItems, colMaxAgents and colEnabled come from the designer and stay in the list on
		/// both tabs. Every cell lookup goes through Columns.IndexOf, because the columns after
		/// them change with the tab.
		/// </summary>
		private System.Windows.Forms.ColumnHeader colTreeItems;
		private System.Windows.Forms.ColumnHeader colMaxAgents;
		private System.Windows.Forms.ColumnHeader colEnabled;
		/// <summary>
		/// These eight property columns are created in InitializeBaseColumns, not by the designer.
		/// SetVisibleColumns keeps them in tlvEntities only while the properties tab is selected.
		/// </summary>
		private System.Windows.Forms.ColumnHeader colBlackout1Start;
		private System.Windows.Forms.ColumnHeader colBlackout1End;
		private System.Windows.Forms.ColumnHeader colBlackout2Start;
		private System.Windows.Forms.ColumnHeader colBlackout2End;
		private System.Windows.Forms.ColumnHeader colRetryCount;
		private System.Windows.Forms.ColumnHeader colRetryDelay;
		private System.Windows.Forms.ColumnHeader colRetryDelayFactor;
		private System.Windows.Forms.ColumnHeader colSchedulePeriod;
		/// <summary>
		/// Created in the Load handler and stopped and disposed in Dispose. Its Tick handler drives
		/// the periodic UpdateForm.
		/// </summary>
		private System.Windows.Forms.Timer _refreshTimer;
		/// <summary>
		/// Root row, set on every LoadForm. Its Tag is the local enterprise datasource, or null if
		/// none was found.
		/// </summary>
		private System.Windows.Forms.TreeListViewItem _topNode;
		/// <summary>
		/// Branch rows under the root. UpdateForm searches them by Tag to find existing agent-type
		/// and datasource rows, and statistics for "All" rows are written straight onto them.
		/// </summary>
		private System.Windows.Forms.TreeListViewItem _topNode_Agents;
		private System.Windows.Forms.TreeListViewItem _topNode_Datasources;
		private System.ComponentModel.IContainer components = null;

		private readonly string _className = typeof (frmAgentDatasources).Name;

		private CEServer _eServer = null;
		/// <summary>
		/// The datasource flagged both enterpriseServer and local. AddTopNode and UpdateForm search
		/// for it again because it may appear after the first load.
		/// </summary>
		private CDatasource _entDS = null;
		/// <summary>
		/// Holds the StatusColumnHeader objects shown on the statistics tab. GetStatusColumns fills
		/// it, and it is cleared when the properties tab is selected again.
		/// </summary>
		private ArrayList _statusColumns = new ArrayList();
		/// <summary>
		/// Statistics period in minutes, taken from the Value of the selected combo entry. The 15
		/// matches the entry at index 2, which the constructor selects.
		/// </summary>
		private int _statsTimePeriod = 15;
		/// <summary>
		/// The row and column of the last committed edit, set in AfterLabelEdit. MouseUp uses them
		/// to start editing another cell of the same row; both are -1 until the first edit.
		/// </summary>
		private int _lastEditRow = -1;
		private int _lastEditColumn = -1;
		/// <summary>
		/// The cell text captured in BeforeLabelEdit. It is put back when the edit is empty or when
		/// the server call that follows it fails.
		/// </summary>
		private string _oldLabelValue = "";
		/// <summary>
		/// Set for the duration of AfterLabelEdit so that a nested call returns at once.
		/// </summary>
		private bool _inAfterLabelEdit = false;
		/// <summary>
		/// Shared guard for LoadForm and UpdateForm. The timer, the cache-reset events, tab changes
		/// and the period combo can all call them, and whichever finds the flag set returns without
		/// doing anything.
		/// </summary>
		private bool _inFormUpdate = false;
		/// <summary>
		/// Privileges are read once in the constructor. IsNodeEditable uses them, and through it
		/// both the editing and the cursor feedback.
		/// </summary>
		private bool _allowDSEdit = false;
		private bool _allowAgentEdit = false;


		/// <summary>
		/// Order matters here. _eServer is assigned only after the combo's initial selections, so
		/// the combo handler's null check skips the server call during construction. The manual
		/// tab-change call then adds the property columns, but its UpdateForm returns early because
		/// the tree is still empty. Only LoadForm fills the rows.
		/// </summary>
		public frmAgentDatasources( CEServer eServer )
		{
			// Auto-refresh comes from the user's preferences and is switched off again in Dispose.
			// The same SetRefresh(1) call is repeated on cache reset and after a failed edit.
			eServer.DatasourceData.SetRefresh( 1 );
			eServer.DatasourceData.AutoRefresh = CPrefs.RefreshEnabledDatasources;
			// These handlers are removed in Dispose with new delegate instances. That works
			// because delegates with the same target and method compare equal.
			eServer.DatasourceData.DataCacheReset += new CBaseServiceAPI.DataCacheResetHandler( DatasourceData_DataCacheReset );
			eServer.AgentData.SetRefresh( 1 );
			eServer.AgentData.AutoRefresh = CPrefs.RefreshEnabledAgents;
			eServer.AgentData.DataCacheReset += new CBaseServiceAPI.DataCacheResetHandler( AgentData_DataCacheReset );

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Replaces the icon that InitializeComponent loaded from resources with the shared
			// application icon.
			base.Icon = Constants.APP_ICON;

			LoadStatisticsTimePeriods();
			// Setting DataSource already raised SelectedIndexChanged for the first entry; this
			// raises it again, so _statsTimePeriod ends at 15. _eServer is still null at this
			// point, so no statistics are requested yet.
			cmbStatisticsTimePeriod.SelectedIndex = 2;
			InitializeBaseColumns();
			_eServer = eServer;
			_allowDSEdit = eServer.SecurityData.UserHasPrivilege( "DatasourceEdit" );
			_allowAgentEdit = eServer.SecurityData.UserHasPrivilege( "AgentEdit" );
			// The designer sets the selected tab before it subscribes this handler, so the handler
			// is called by hand here to put the property columns in place.
			tabControl1_SelectedIndexChanged( this, new EventArgs() );

			LoadForm();
		}


		/// <summary>
		/// Must run after InitializeComponent because it reads tlvEntities.Name. Each width is
		/// looked up by class name, list name and the column's localized Text. SetVisibleColumns
		/// and the Closing handler save widths under those same Text keys, so the key depends on
		/// the display language.
		/// </summary>
		private void InitializeBaseColumns()
		{
			// Based off of tabAgentProperties
			colBlackout1Start = new ColumnHeader();
			colBlackout1End = new ColumnHeader();
			colBlackout2Start = new ColumnHeader();
			colBlackout2End = new ColumnHeader();
			colRetryCount = new ColumnHeader();
			colRetryDelay = new ColumnHeader();
			colRetryDelayFactor = new ColumnHeader();
			colSchedulePeriod = new ColumnHeader();

			colBlackout1Start.Text = Messages.GetString( _className, "colBlackout1Start.Text" );
			colBlackout1Start.TextAlign = HorizontalAlignment.Right;
			colBlackout1Start.Width = CPreferences.GetColumnWidth( _className, tlvEntities.Name, colBlackout1Start.Text );

			colBlackout1End.Text = Messages.GetString( _className, "colBlackout1End.Text" );
			colBlackout1End.TextAlign = HorizontalAlignment.Right;
			colBlackout1End.Width = CPreferences.GetColumnWidth( _className, tlvEntities.Name, colBlackout1End.Text );

			colBlackout2Start.Text = Messages.GetString( _className, "colBlackout2Start.Text" );
			colBlackout2Start.TextAlign = HorizontalAlignment.Right;
			colBlackout2Start.Width = CPreferences.GetColumnWidth( _className, tlvEntities.Name, colBlackout2Start.Text );

			colBlackout2End.Text = Messages.GetString( _className, "colBlackout2End.Text" );
			colBlackout2End.TextAlign = HorizontalAlignment.Right;
			colBlackout2End.Width = CPreferences.GetColumnWidth( _className, tlvEntities.Name, colBlackout2End.Text );

			colRetryCount.Text = Messages.GetString( _className, "colRetryCount.Text" );
			colRetryCount.TextAlign = HorizontalAlignment.Right;
			colRetryCount.Width = CPreferences.GetColumnWidth( _className, tlvEntities.Name, colRetryCount.Text );

			colRetryDelay.Text = Messages.GetString( _className, "colRetryDelay.Text" );
			colRetryDelay.TextAlign = HorizontalAlignment.Right;
			colRetryDelay.Width = CPreferences.GetColumnWidth( _className, tlvEntities.Name, colRetryDelay.Text );

			colRetryDelayFactor.Text = Messages.GetString( _className, "colRetryDelayFactor.Text" );
			colRetryDelayFactor.TextAlign = HorizontalAlignment.Right;
			colRetryDelayFactor.Width = CPreferences.GetColumnWidth( _className, tlvEntities.Name, colRetryDelayFactor.Text );

			colSchedulePeriod.Text = Messages.GetString( _className, "colSchedulePeriod.Text" );
			colSchedulePeriod.TextAlign = HorizontalAlignment.Right;
			colSchedulePeriod.Width = CPreferences.GetColumnWidth( _className, tlvEntities.Name, colSchedulePeriod.Text );
		}


		/// <summary>
		/// Each entry pairs display text (Key) with a period in minutes as a string (Value). The
		/// combo handler turns the Value into _statsTimePeriod with int.Parse, so "1 Day" gives
		/// 1440.
		/// </summary>
		private void LoadStatisticsTimePeriods()
		{
			ArrayList statTimes = new ArrayList( 5 );
			statTimes.Add( new DictionaryEntry( "1 Minute", "1" ) );
			statTimes.Add( new DictionaryEntry( "5 Minute", "5" ) );
			statTimes.Add( new DictionaryEntry( "15 Minute", "15" ) );
			statTimes.Add( new DictionaryEntry( "1 Hour", "60" ) );
			statTimes.Add( new DictionaryEntry( "1 Day", "1440" ) );

			this.cmbStatisticsTimePeriod.DisplayMember = "Key";
			this.cmbStatisticsTimePeriod.ValueMember = "Value";
			this.cmbStatisticsTimePeriod.DataSource = statTimes;
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Undoes the constructor's setup: auto-refresh is switched off and both cache-reset
			// handlers are removed, so the shared server objects no longer call back into this
			// form.
			_eServer.DatasourceData.AutoRefresh = false;
			_eServer.AgentData.AutoRefresh = false;
			_eServer.DatasourceData.DataCacheReset -= new CBaseServiceAPI.DataCacheResetHandler( DatasourceData_DataCacheReset );
			_eServer.AgentData.DataCacheReset -= new CBaseServiceAPI.DataCacheResetHandler( AgentData_DataCacheReset );
			// The timer is stopped before it is disposed so that no Tick can reach UpdateForm on a
			// closing form.
			if (_refreshTimer != null)
			{
				_refreshTimer.Enabled = false;
				_refreshTimer.Dispose();
				_refreshTimer = null;
			}
			if( disposing && (components != null) )
			{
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAgentDatasources));
			this.ilTreeView = new System.Windows.Forms.ImageList(this.components);
			this.ilToolBar = new System.Windows.Forms.ImageList(this.components);
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.tbbProperties = new System.Windows.Forms.ToolBarButton();
			this.tbbRefresh = new System.Windows.Forms.ToolBarButton();
			this.tlvEntities = new System.Windows.Forms.TreeListView();
			this.colTreeItems = new System.Windows.Forms.ColumnHeader();
			this.colMaxAgents = new System.Windows.Forms.ColumnHeader();
			this.colEnabled = new System.Windows.Forms.ColumnHeader();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabAgentProperties = new System.Windows.Forms.TabPage();
			this.tabAgentStats = new System.Windows.Forms.TabPage();
			this.cmbStatisticsTimePeriod = new System.Windows.Forms.ComboBox();
			this.lblStatsTimePeriod = new System.Windows.Forms.Label();
			this.tabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ilTreeView
			// 
			this.ilTreeView.ImageSize = ((System.Drawing.Size)(resources.GetObject("ilTreeView.ImageSize")));
			this.ilTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilTreeView.ImageStream")));
			this.ilTreeView.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ilToolBar
			// 
			this.ilToolBar.ImageSize = ((System.Drawing.Size)(resources.GetObject("ilToolBar.ImageSize")));
			this.ilToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilToolBar.ImageStream")));
			this.ilToolBar.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// toolBar1
			// 
			this.toolBar1.AccessibleDescription = resources.GetString("toolBar1.AccessibleDescription");
			this.toolBar1.AccessibleName = resources.GetString("toolBar1.AccessibleName");
			this.toolBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("toolBar1.Anchor")));
			this.toolBar1.Appearance = ((System.Windows.Forms.ToolBarAppearance)(resources.GetObject("toolBar1.Appearance")));
			this.toolBar1.AutoSize = ((bool)(resources.GetObject("toolBar1.AutoSize")));
			this.toolBar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolBar1.BackgroundImage")));
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.tbbProperties,
																						this.tbbRefresh});
			this.toolBar1.ButtonSize = ((System.Drawing.Size)(resources.GetObject("toolBar1.ButtonSize")));
			this.toolBar1.Cursor = System.Windows.Forms.Cursors.Default;
			this.toolBar1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("toolBar1.Dock")));
			this.toolBar1.DropDownArrows = ((bool)(resources.GetObject("toolBar1.DropDownArrows")));
			this.toolBar1.Enabled = ((bool)(resources.GetObject("toolBar1.Enabled")));
			this.toolBar1.Font = ((System.Drawing.Font)(resources.GetObject("toolBar1.Font")));
			this.toolBar1.ImageList = this.ilToolBar;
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
			// tbbProperties
			// 
			this.tbbProperties.Enabled = ((bool)(resources.GetObject("tbbProperties.Enabled")));
			this.tbbProperties.ImageIndex = ((int)(resources.GetObject("tbbProperties.ImageIndex")));
			this.tbbProperties.Text = resources.GetString("tbbProperties.Text");
			this.tbbProperties.ToolTipText = resources.GetString("tbbProperties.ToolTipText");
			this.tbbProperties.Visible = ((bool)(resources.GetObject("tbbProperties.Visible")));
			// 
			// tbbRefresh
			// 
			this.tbbRefresh.Enabled = ((bool)(resources.GetObject("tbbRefresh.Enabled")));
			this.tbbRefresh.ImageIndex = ((int)(resources.GetObject("tbbRefresh.ImageIndex")));
			this.tbbRefresh.Pushed = true;
			this.tbbRefresh.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbbRefresh.Text = resources.GetString("tbbRefresh.Text");
			this.tbbRefresh.ToolTipText = resources.GetString("tbbRefresh.ToolTipText");
			this.tbbRefresh.Visible = ((bool)(resources.GetObject("tbbRefresh.Visible")));
			// 
			// tlvEntities
			// 
			this.tlvEntities.AccessibleDescription = resources.GetString("tlvEntities.AccessibleDescription");
			this.tlvEntities.AccessibleName = resources.GetString("tlvEntities.AccessibleName");
			this.tlvEntities.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("tlvEntities.Alignment")));
			this.tlvEntities.AllowColumnReorder = true;
			this.tlvEntities.AllowDrop = true;
			this.tlvEntities.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tlvEntities.Anchor")));
			this.tlvEntities.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tlvEntities.BackgroundImage")));
			this.tlvEntities.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						  this.colTreeItems,
																						  this.colMaxAgents,
																						  this.colEnabled});
			this.tlvEntities.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tlvEntities.Dock")));
			this.tlvEntities.Enabled = ((bool)(resources.GetObject("tlvEntities.Enabled")));
			this.tlvEntities.ExpandMethod = System.Windows.Forms.TreeListViewExpandMethod.EntireItemDbleClick;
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
			this.tlvEntities.AfterLabelEdit += new System.Windows.Forms.TreeListViewLabelEditEventHandler(this.tlvEntities_AfterLabelEdit);
			this.tlvEntities.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tlvEntities_MouseUp);
			this.tlvEntities.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tlvEntities_MouseMove);
			// 
			// colTreeItems
			// 
			this.colTreeItems.Text = resources.GetString("colTreeItems.Text");
			this.colTreeItems.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colTreeItems.TextAlign")));
			this.colTreeItems.Width = ((int)(resources.GetObject("colTreeItems.Width")));
			// 
			// colMaxAgents
			// 
			this.colMaxAgents.Text = resources.GetString("colMaxAgents.Text");
			this.colMaxAgents.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colMaxAgents.TextAlign")));
			this.colMaxAgents.Width = ((int)(resources.GetObject("colMaxAgents.Width")));
			// 
			// colEnabled
			// 
			this.colEnabled.Text = resources.GetString("colEnabled.Text");
			this.colEnabled.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colEnabled.TextAlign")));
			this.colEnabled.Width = ((int)(resources.GetObject("colEnabled.Width")));
			// 
			// tabControl1
			// 
			this.tabControl1.AccessibleDescription = resources.GetString("tabControl1.AccessibleDescription");
			this.tabControl1.AccessibleName = resources.GetString("tabControl1.AccessibleName");
			this.tabControl1.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabControl1.Alignment")));
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControl1.Anchor")));
			this.tabControl1.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabControl1.Appearance")));
			this.tabControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabControl1.BackgroundImage")));
			this.tabControl1.Controls.Add(this.tabAgentProperties);
			this.tabControl1.Controls.Add(this.tabAgentStats);
			this.tabControl1.Cursor = System.Windows.Forms.Cursors.Default;
			this.tabControl1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControl1.Dock")));
			this.tabControl1.Enabled = ((bool)(resources.GetObject("tabControl1.Enabled")));
			this.tabControl1.Font = ((System.Drawing.Font)(resources.GetObject("tabControl1.Font")));
			this.tabControl1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControl1.ImeMode")));
			this.tabControl1.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabControl1.ItemSize")));
			this.tabControl1.Location = ((System.Drawing.Point)(resources.GetObject("tabControl1.Location")));
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Padding = ((System.Drawing.Point)(resources.GetObject("tabControl1.Padding")));
			this.tabControl1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControl1.RightToLeft")));
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.ShowToolTips = ((bool)(resources.GetObject("tabControl1.ShowToolTips")));
			this.tabControl1.Size = ((System.Drawing.Size)(resources.GetObject("tabControl1.Size")));
			this.tabControl1.TabIndex = ((int)(resources.GetObject("tabControl1.TabIndex")));
			this.tabControl1.Text = resources.GetString("tabControl1.Text");
			this.tabControl1.Visible = ((bool)(resources.GetObject("tabControl1.Visible")));
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabAgentProperties
			// 
			this.tabAgentProperties.AccessibleDescription = resources.GetString("tabAgentProperties.AccessibleDescription");
			this.tabAgentProperties.AccessibleName = resources.GetString("tabAgentProperties.AccessibleName");
			this.tabAgentProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabAgentProperties.Anchor")));
			this.tabAgentProperties.AutoScroll = ((bool)(resources.GetObject("tabAgentProperties.AutoScroll")));
			this.tabAgentProperties.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabAgentProperties.AutoScrollMargin")));
			this.tabAgentProperties.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabAgentProperties.AutoScrollMinSize")));
			this.tabAgentProperties.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabAgentProperties.BackgroundImage")));
			this.tabAgentProperties.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabAgentProperties.Dock")));
			this.tabAgentProperties.Enabled = ((bool)(resources.GetObject("tabAgentProperties.Enabled")));
			this.tabAgentProperties.Font = ((System.Drawing.Font)(resources.GetObject("tabAgentProperties.Font")));
			this.tabAgentProperties.ImageIndex = ((int)(resources.GetObject("tabAgentProperties.ImageIndex")));
			this.tabAgentProperties.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabAgentProperties.ImeMode")));
			this.tabAgentProperties.Location = ((System.Drawing.Point)(resources.GetObject("tabAgentProperties.Location")));
			this.tabAgentProperties.Name = "tabAgentProperties";
			this.tabAgentProperties.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabAgentProperties.RightToLeft")));
			this.tabAgentProperties.Size = ((System.Drawing.Size)(resources.GetObject("tabAgentProperties.Size")));
			this.tabAgentProperties.TabIndex = ((int)(resources.GetObject("tabAgentProperties.TabIndex")));
			this.tabAgentProperties.Text = resources.GetString("tabAgentProperties.Text");
			this.tabAgentProperties.ToolTipText = resources.GetString("tabAgentProperties.ToolTipText");
			this.tabAgentProperties.Visible = ((bool)(resources.GetObject("tabAgentProperties.Visible")));
			// 
			// tabAgentStats
			// 
			this.tabAgentStats.AccessibleDescription = resources.GetString("tabAgentStats.AccessibleDescription");
			this.tabAgentStats.AccessibleName = resources.GetString("tabAgentStats.AccessibleName");
			this.tabAgentStats.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabAgentStats.Anchor")));
			this.tabAgentStats.AutoScroll = ((bool)(resources.GetObject("tabAgentStats.AutoScroll")));
			this.tabAgentStats.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabAgentStats.AutoScrollMargin")));
			this.tabAgentStats.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabAgentStats.AutoScrollMinSize")));
			this.tabAgentStats.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabAgentStats.BackgroundImage")));
			this.tabAgentStats.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabAgentStats.Dock")));
			this.tabAgentStats.Enabled = ((bool)(resources.GetObject("tabAgentStats.Enabled")));
			this.tabAgentStats.Font = ((System.Drawing.Font)(resources.GetObject("tabAgentStats.Font")));
			this.tabAgentStats.ImageIndex = ((int)(resources.GetObject("tabAgentStats.ImageIndex")));
			this.tabAgentStats.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabAgentStats.ImeMode")));
			this.tabAgentStats.Location = ((System.Drawing.Point)(resources.GetObject("tabAgentStats.Location")));
			this.tabAgentStats.Name = "tabAgentStats";
			this.tabAgentStats.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabAgentStats.RightToLeft")));
			this.tabAgentStats.Size = ((System.Drawing.Size)(resources.GetObject("tabAgentStats.Size")));
			this.tabAgentStats.TabIndex = ((int)(resources.GetObject("tabAgentStats.TabIndex")));
			this.tabAgentStats.Text = resources.GetString("tabAgentStats.Text");
			this.tabAgentStats.ToolTipText = resources.GetString("tabAgentStats.ToolTipText");
			this.tabAgentStats.Visible = ((bool)(resources.GetObject("tabAgentStats.Visible")));
			// 
			// cmbStatisticsTimePeriod
			// 
			this.cmbStatisticsTimePeriod.AccessibleDescription = resources.GetString("cmbStatisticsTimePeriod.AccessibleDescription");
			this.cmbStatisticsTimePeriod.AccessibleName = resources.GetString("cmbStatisticsTimePeriod.AccessibleName");
			this.cmbStatisticsTimePeriod.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbStatisticsTimePeriod.Anchor")));
			this.cmbStatisticsTimePeriod.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbStatisticsTimePeriod.BackgroundImage")));
			this.cmbStatisticsTimePeriod.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbStatisticsTimePeriod.Dock")));
			this.cmbStatisticsTimePeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStatisticsTimePeriod.Enabled = ((bool)(resources.GetObject("cmbStatisticsTimePeriod.Enabled")));
			this.cmbStatisticsTimePeriod.Font = ((System.Drawing.Font)(resources.GetObject("cmbStatisticsTimePeriod.Font")));
			this.cmbStatisticsTimePeriod.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbStatisticsTimePeriod.ImeMode")));
			this.cmbStatisticsTimePeriod.IntegralHeight = ((bool)(resources.GetObject("cmbStatisticsTimePeriod.IntegralHeight")));
			this.cmbStatisticsTimePeriod.ItemHeight = ((int)(resources.GetObject("cmbStatisticsTimePeriod.ItemHeight")));
			this.cmbStatisticsTimePeriod.Items.AddRange(new object[] {
																		 resources.GetString("cmbStatisticsTimePeriod.Items"),
																		 resources.GetString("cmbStatisticsTimePeriod.Items1"),
																		 resources.GetString("cmbStatisticsTimePeriod.Items2"),
																		 resources.GetString("cmbStatisticsTimePeriod.Items3"),
																		 resources.GetString("cmbStatisticsTimePeriod.Items4")});
			this.cmbStatisticsTimePeriod.Location = ((System.Drawing.Point)(resources.GetObject("cmbStatisticsTimePeriod.Location")));
			this.cmbStatisticsTimePeriod.MaxDropDownItems = ((int)(resources.GetObject("cmbStatisticsTimePeriod.MaxDropDownItems")));
			this.cmbStatisticsTimePeriod.MaxLength = ((int)(resources.GetObject("cmbStatisticsTimePeriod.MaxLength")));
			this.cmbStatisticsTimePeriod.Name = "cmbStatisticsTimePeriod";
			this.cmbStatisticsTimePeriod.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbStatisticsTimePeriod.RightToLeft")));
			this.cmbStatisticsTimePeriod.Size = ((System.Drawing.Size)(resources.GetObject("cmbStatisticsTimePeriod.Size")));
			this.cmbStatisticsTimePeriod.TabIndex = ((int)(resources.GetObject("cmbStatisticsTimePeriod.TabIndex")));
			this.cmbStatisticsTimePeriod.Text = resources.GetString("cmbStatisticsTimePeriod.Text");
			this.cmbStatisticsTimePeriod.Visible = ((bool)(resources.GetObject("cmbStatisticsTimePeriod.Visible")));
			this.cmbStatisticsTimePeriod.SelectedIndexChanged += new System.EventHandler(this.cmbStatisticsTimePeriod_SelectedIndexChanged);
			// 
			// lblStatsTimePeriod
			// 
			this.lblStatsTimePeriod.AccessibleDescription = resources.GetString("lblStatsTimePeriod.AccessibleDescription");
			this.lblStatsTimePeriod.AccessibleName = resources.GetString("lblStatsTimePeriod.AccessibleName");
			this.lblStatsTimePeriod.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblStatsTimePeriod.Anchor")));
			this.lblStatsTimePeriod.AutoSize = ((bool)(resources.GetObject("lblStatsTimePeriod.AutoSize")));
			this.lblStatsTimePeriod.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblStatsTimePeriod.Dock")));
			this.lblStatsTimePeriod.Enabled = ((bool)(resources.GetObject("lblStatsTimePeriod.Enabled")));
			this.lblStatsTimePeriod.Font = ((System.Drawing.Font)(resources.GetObject("lblStatsTimePeriod.Font")));
			this.lblStatsTimePeriod.Image = ((System.Drawing.Image)(resources.GetObject("lblStatsTimePeriod.Image")));
			this.lblStatsTimePeriod.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStatsTimePeriod.ImageAlign")));
			this.lblStatsTimePeriod.ImageIndex = ((int)(resources.GetObject("lblStatsTimePeriod.ImageIndex")));
			this.lblStatsTimePeriod.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblStatsTimePeriod.ImeMode")));
			this.lblStatsTimePeriod.Location = ((System.Drawing.Point)(resources.GetObject("lblStatsTimePeriod.Location")));
			this.lblStatsTimePeriod.Name = "lblStatsTimePeriod";
			this.lblStatsTimePeriod.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblStatsTimePeriod.RightToLeft")));
			this.lblStatsTimePeriod.Size = ((System.Drawing.Size)(resources.GetObject("lblStatsTimePeriod.Size")));
			this.lblStatsTimePeriod.TabIndex = ((int)(resources.GetObject("lblStatsTimePeriod.TabIndex")));
			this.lblStatsTimePeriod.Text = resources.GetString("lblStatsTimePeriod.Text");
			this.lblStatsTimePeriod.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStatsTimePeriod.TextAlign")));
			this.lblStatsTimePeriod.Visible = ((bool)(resources.GetObject("lblStatsTimePeriod.Visible")));
			// 
			// frmAgentDatasources
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.cmbStatisticsTimePeriod);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.tlvEntities);
			this.Controls.Add(this.lblStatsTimePeriod);
			this.Controls.Add(this.toolBar1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "frmAgentDatasources";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmAgentDatasources_Closing);
			this.Load += new System.EventHandler(this.frmAgentDatasources_Load);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmAgentDatasources_MouseMove);
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		#region Misc methods
		/// <summary>
		/// Clears the tree and rebuilds it: a server root row, an agent-types branch with one row
		/// per entity agent type, and a remote-datasources branch with one row per qualifying
		/// datasource, each holding its agents. Node Tags hold the server objects, and UpdateForm
		/// later finds rows through those Tags.
		/// </summary>
		private void LoadForm()
		{
			if (_inFormUpdate)
				return;

			_inFormUpdate = true;
			Cursor = Cursors.AppStarting;

			// Refresh the tlvEntities object
			tlvEntities.BeginUpdate();

			// The same monitor on tlvEntities is taken by UpdateForm and ClearRowData around their
			// row changes.
			lock (tlvEntities)
			{
				tlvEntities.Items.Clear(); // Remove all items in the tree
			}

			// Try to get list of eZReceive eServer Datasources
			if (_eServer == null)
			{
				RaiseStatusMessage(new CStatusMessageArgs( Messages.GetString( _className, "ServerNotConnected" ) , CStatusMessageArgs.AlertLevels.Error ));
				_inFormUpdate = false;
				return;
			}
			// These three collections are read from the server caches. The order of the warnings
			// further down depends on their counts.
			CDatasources colDS			= _eServer.DatasourceData.Datasouces;
			colDSAgents dsAgents		= _eServer.AgentData.DatasourceAgentsCollection;
			CEntityAgentTypes colAT		= _eServer.AgentData.AgentTypes;
			RaiseStatusMessage(new CStatusMessageArgs( Messages.GetString( _className, "LoadingData" ), CStatusMessageArgs.AlertLevels.Informational ));

			// The root must exist before the two branch rows, because GetNewRow attaches them
			// beneath it. Image indexes 0, 3 and 1 choose icons from ilTreeView.
			_topNode = AddTopNode( colDS ); // This is the Server node
			_topNode_Agents = GetNewRow(_topNode, Messages.GetString( _className, "AgentTypes" ), ColorUtil.DarkColor( Constants.AgentColor, 20 ), 3 );
			_topNode_Datasources = GetNewRow(_topNode, Messages.GetString( _className, "RemoteDatasources" ), ColorUtil.DarkColor( Constants.DatasourceColor, 20 ), 1 );
			foreach (CEntityAgentType agentType in colAT.Values)
			{
				AddAgentNode( agentType, _topNode_Agents );
			} // end foreach (CAgentType agentType in colAT.Values)
			foreach (string name in colDS.Keys)
			{
				CDatasource ds = colDS[name];
				// A datasource is listed only when it is not deleted, is configured on the
				// enterprise server and is not itself the enterprise server. UpdateForm applies
				// the same test, so both paths produce the same set of rows.
				if (ds != null && !ds.WmDSV.deleted && ds.WmDSV.configuredOnEnterpriseServer && !ds.WmDSV.enterpriseServer)
				{
					// dsAgents[name] may be null when no agents are known for that datasource;
					// AddDSNode then adds the datasource row with no children.
					AddDSNode( name, colDS[name], dsAgents[name], _topNode_Datasources );
				} // end of if (ds != null...)
			} // end foreach (string name in colDS.Keys)

			_topNode.ExpandAll();
			tlvEntities.EndUpdate();
			Cursor = Cursors.Default;

			// Only one status is shown, checked in this order: no datasources, then no datasource
			// agents, then no agent types. When all three exist, an empty informational message
			// clears the status line. colDS.Count counts every entry, including those the filter
			// above left out.
			if (colDS.Count == 0)
			{
				RaiseStatusMessage(new CStatusMessageArgs( Messages.GetString( _className, "NoDatasources" ) , CStatusMessageArgs.AlertLevels.Warning ));
			}
			else if (dsAgents.Count == 0)
			{
				RaiseStatusMessage(new CStatusMessageArgs( Messages.GetString( _className, "NoDSAgents" ) , CStatusMessageArgs.AlertLevels.Warning ));
			}
			else if (colAT.Count == 0)
			{
				RaiseStatusMessage(new CStatusMessageArgs( Messages.GetString( _className, "NoAgentTypes" ) , CStatusMessageArgs.AlertLevels.Warning ));
			}
			else
			{
				RaiseStatusMessage(new CStatusMessageArgs( "", CStatusMessageArgs.AlertLevels.Informational ));
			}

			_inFormUpdate = false;
		} // end of LoadForm()


		/// <summary>
		/// Refreshes the existing tree in place without clearing it. Rows whose objects have
		/// appeared since the last load are added and existing rows get new cell values; rows are
		/// never removed here. Statistics are read only while the statistics tab is selected.
		/// </summary>
		private void UpdateForm()
		{
			if (_inFormUpdate == true)
				return;

			_inFormUpdate = true;

			// The tree is only ever empty before LoadForm has run, so nothing is built here.
			if (tlvEntities.Items.Count == 0) // No items, then LoadForm() should have been called
			{
				_inFormUpdate = false;
				return;
			}

			CDatasources colDS			= _eServer.DatasourceData.Datasouces;
			colDSAgents dsAgents		= _eServer.AgentData.DatasourceAgentsCollection;
			CEntityAgentTypes colAT		= _eServer.AgentData.AgentTypes;
			CDatasource ds				= null;

			lock (tlvEntities)
			{
				// Update the update the visible columns
				ds = _topNode.Tag as CDatasource;
				// The root's Tag is null when no local enterprise datasource existed at load time.
				// In that case the search is repeated on every update, and the result is stored in
				// the Tag even when it is still null.
				if (ds != null)
				{
					SetLVSIValue( _topNode, colMaxAgents, ds.WmDSV.maxAgents.ToString() );
					SetLVSIValue( _topNode, colEnabled, ds.WmDSV.active.ToString() );
				}
				else
				{
					foreach (CDatasource datas in colDS.Values)
					{
						if (datas.WmDSV.enterpriseServer && datas.WmDSV.local)
						{
							_entDS = datas;
							break;
						} // end of if (datas.WmDSV.enterpriseServer && datas.WmDSV.local)
					} // end of else (foreach (CDatasource datas in colDS.Values)
					_topNode.Tag = _entDS;
					ds = _entDS;
					if (ds != null)
					{	
						SetLVSIValue(_topNode, colMaxAgents, ds.WmDSV.maxAgents.ToString());
						SetLVSIValue( _topNode, colEnabled, ds.WmDSV.active.ToString() );
					}
				} // end of if (ds != null) - _topNode.Tag not CDatasource
				// The agent-type collection is locked through its SyncRoot while it is enumerated.
				lock (colAT.SyncRoot)
				{
					foreach (CEntityAgentType agentType in colAT.Values)
					{
						// Looks up the row whose Tag is this same agent-type object. A type with
						// no row yet is added under the agents branch, and one that already has a
						// row gets new cell values.
						TreeListViewItem atNode = _topNode_Agents.FindNodeByTag( agentType );
						if (atNode == null)
						{
							AddAgentNode( agentType, _topNode_Agents );
						}
						else
						{
							UpdateAgentNode( atNode );
						}
					} // end of foreach (CEntityAgentType agentType in colAT.Values)
				} // end of lock (colAT.SyncRoot)

				foreach (string name in colDS.Keys)
				{
					ds = colDS[name];
					if (ds != null && !ds.WmDSV.deleted && ds.WmDSV.configuredOnEnterpriseServer && !ds.WmDSV.enterpriseServer)
					{
						TreeListViewItem dsNode = _topNode_Datasources.FindNodeByTag( ds );
						// Any exception while adding or updating the datasource row is caught and
						// discarded, and the agent rows below are still processed.
						try
						{
							if (dsNode == null)
							{
								AddDSNode( name, colDS[name], dsAgents[name], _topNode_Datasources );
								// The row just added is looked up again, because AddDSNode does
								// not return it and the agent loop below needs it as the parent.
								dsNode = _topNode_Datasources.FindNodeByTag( ds );
							}
							else
							{
								SetLVSIValue( dsNode, colMaxAgents, ds.WmDSV.maxAgents.ToString() );
								SetLVSIValue( dsNode, colEnabled, ds.WmDSV.active.ToString() );
							} // end of else (dsNode = null)
						}
						catch (Exception) { }
						// When a listed datasource has no agent collection, an agent-data refresh
						// is requested instead of updating its agent rows.
						if (dsAgents[name] != null) // Remote datasource could have died
						{
							lock (dsAgents[name].SyncRoot)
							{
								foreach (CDSAgent ag in dsAgents[name].Values)
								{
									TreeListViewItem agNode = dsNode.FindNodeByTag( ag );
									if (agNode == null)
									{
										AddAgentNode( ag, dsNode );
									}
									else
									{
										UpdateAgentNode( agNode );
									}
								} // end of foreach (CDSAgent ag in dsAgents[name].Values)
							} // end of lock (dsAgents[name].SyncRoot)
						} // end of if (dsAgents[name] != null)
						else
						{
							_eServer.AgentData.SetRefresh( 1 );
						} // end of else (dsAgents[name] = null)
					} // end of if (ds != null)
				} // end of foreach (string name in colDS.Keys)

				// Update the tab with the statistics
				if (tabControl1.SelectedTab.Equals( tabAgentStats ))
				{
					// Each returned value carries a statsType, parallel arrays of column keys, and
					// per-row data. The type decides which branch of the tree the values go to.
					WmAgentStatsValue[] asV = _eServer.AgentData.AgentStatistics( _statsTimePeriod );
					if (asV != null)
					{
						foreach( WmAgentStatsValue wmASV in asV )
						{
							TreeListViewItem agNode = null;
							// "DataSource" rows are keyed by datasource name. A null name means
							// the aggregate, which is written onto the Remote Datasources branch
							// row. An empty name, or a datasource that is unknown, deleted or the
							// enterprise server, goes to TraceAgentStats.
							if (wmASV.statsType == "DataSource")
							{
								foreach (WmAgentStats stats in wmASV.agentStats)
								{
									string dsName = (stats.dataSourceName == null) ? "All" : stats.dataSourceName;
									if (dsName == "All")
									{
										agNode = _topNode_Datasources;
										UpdateAgentStats( agNode, wmASV.colKeys, stats, wmASV.statsType );
									}
									else if (dsName != "")
									{
										ds = colDS[dsName];
										// Unlike the tree filter, this check does not test
										// configuredOnEnterpriseServer.
										if (ds != null && !ds.WmDSV.deleted && !ds.WmDSV.enterpriseServer)
										{
											// The row is looked up from the root by its datasource
											// object. If none is found, UpdateAgentStats receives
											// null and only writes a diagnostic line.
											agNode = _topNode.FindNodeByTag( ds );
											UpdateAgentStats( agNode, wmASV.colKeys, stats, wmASV.statsType );
										}
										else
										{
											TraceAgentStats( wmASV, stats );
										}
									}
									else
									{
										TraceAgentStats( wmASV, stats );
									}
								} // end of foreach( WmAgentStats stats in wmASV.agentStats )
							}
							else if (wmASV.statsType == "Agent")
							{
								// "Agent" rows are keyed by agent-type name. A null name marks the
								// aggregate, shown on the Agent Types branch row.
								foreach (WmAgentStats stats in wmASV.agentStats)
								{
									string agName = (stats.agentName == null) ? "All" : stats.agentName;
									if (agName == "All")
									{
										agNode = _topNode_Agents;
										UpdateAgentStats( agNode, wmASV.colKeys, stats, wmASV.statsType );
									}
									else if (agName != "")
									{
										// If colAT has no entry for this name, the lookup by Tag
										// finds no row and UpdateAgentStats logs and skips the
										// row.
										CEntityAgentType at = colAT[agName];
										agNode = _topNode_Agents.FindNodeByTag( at );
										UpdateAgentStats( agNode, wmASV.colKeys, stats, wmASV.statsType );
									}
									else
									{
										TraceAgentStats( wmASV, stats );
									}
								} // end of foreach( WmAgentStats stats in wmASV.agentStats )
							}
							else if (wmASV.statsType == "AgentDataSource")
							{
								// "AgentDataSource" rows pair a datasource with an agent. Rows
								// whose datasource name is null ("All") are skipped here, with no
								// trace call.
								foreach (WmAgentStats stats in wmASV.agentStats)
								{
									string dsName = (stats.dataSourceName == null) ? "All" : stats.dataSourceName;
									string agName = (stats.agentName == null) ? "All" : stats.agentName;
									if (dsName != "All")
									{
										CDSAgents dsAgs = dsAgents[dsName]; // Can be null if the DS died and CacheReset was not altered before this update is called
										if (dsAgs != null)
										{
											CDSAgent ag = dsAgs[agName];
											// The agent row is looked up from the datasources
											// branch by its CDSAgent object.
											agNode = _topNode_Datasources.FindNodeByTag( ag );
											UpdateAgentStats( agNode, wmASV.colKeys, stats, wmASV.statsType );
										}
										else
										{
											TraceAgentStats( wmASV, stats );
										}
									}
								} // end of foreach( WmAgentStats stats in wmASV.agentStats )
							}
							else
							{
								// A statsType other than the three handled above is passed on
								// without a stats row.
								TraceAgentStats( wmASV, null );
							}
						} // end of foreach( WmAgentStatsValue wmASV in asV )
					} // end of if (asV != null)
				} // end of if (tabControl1.SelectedTab.Equals( tabAgentStats )
			} // end of lock (tlvEntities)

			// Only one status is shown, in this order: datasource server error, then agent server
			// error, then the same empty-collection warnings as LoadForm. When the failed call has
			// an InnerException, its message is appended on a new line. The error is not cleared
			// here.
			if (_eServer.DatasourceData.LastServerCallError != null)
			{
				string innerExceptionMsg = "";
				if (_eServer.DatasourceData.LastServerCallError.InnerException != null)
				{
					innerExceptionMsg = "\nInnerException: " + _eServer.DatasourceData.LastServerCallError.InnerException.Message;
				} // end of if (_eServer.DatasourceData.LastServerCallError.InnerException != null)
				RaiseStatusMessage( new CStatusMessageArgs( string.Format( Messages.GetString( _className, "Error" ), _eServer.DatasourceData.LastServerCallErrorMsg + innerExceptionMsg ), CStatusMessageArgs.AlertLevels.Error ) );
			}
			else if (_eServer.AgentData.LastServerCallError != null)
			{
				string innerExceptionMsg = "";
				if (_eServer.AgentData.LastServerCallError.InnerException != null)
				{
					innerExceptionMsg = "\nInnerException: " + _eServer.AgentData.LastServerCallError.InnerException.Message;
				} // end of if (_eServer.Agents.LastServerCallError.InnerException != null)
				RaiseStatusMessage( new CStatusMessageArgs( string.Format( Messages.GetString( _className, "Error" ), _eServer.AgentData.LastServerCallErrorMsg + innerExceptionMsg ), CStatusMessageArgs.AlertLevels.Error ) );
			}
			else if (colDS.Count == 0)
			{
				RaiseStatusMessage(new CStatusMessageArgs( Messages.GetString( _className, "NoDatasources" ) , CStatusMessageArgs.AlertLevels.Warning ));
			}
			else if (dsAgents.Count == 0)
			{
				RaiseStatusMessage(new CStatusMessageArgs( Messages.GetString( _className, "NoDSAgents" ) , CStatusMessageArgs.AlertLevels.Warning ));
			}
			else if (colAT.Count == 0)
			{
				RaiseStatusMessage(new CStatusMessageArgs( Messages.GetString( _className, "NoAgentTypes" ) , CStatusMessageArgs.AlertLevels.Warning ));
			}
			else
			{
				RaiseStatusMessage(new CStatusMessageArgs( "", CStatusMessageArgs.AlertLevels.Informational ));
			}

			_inFormUpdate = false;
		} // end of UpdateForm()


		/// <summary>
		/// The body is empty, so statistics rows routed here are not displayed.
		/// </summary>
		private void TraceAgentStats( WmAgentStatsValue asv, WmAgentStats aStats )
		{
		} // end of TraceAgentStats( WmAgentStatsValue asv, WmAgentStats aStats )


		/// <summary>
		/// colKeys[i] names the column for data[i]. Each key maps through MakeColumnName to a
		/// StatusColumnHeader. A key with no matching column gives null, and Columns.IndexOf(null)
		/// is -1, so SetLVSIValue skips that value.
		/// </summary>
		private void UpdateAgentStats( TreeListViewItem tlvi, string[] colKeys, WmAgentStats agentStats, string statusType )
		{
			if (tlvi == null)
			{
				CDiagnostics.WriteLine( "Not Processed", "Type = " + statusType + ", Agent = " + agentStats.agentName, CDiagnostics.DiagnosticLevel.Verbose );
				return;
			}
			string[] statsData = agentStats.data;
			for (int i = 0; i < colKeys.Length; i++)
			{
				string key = colKeys[i];
				string columnName = MakeColumnName( key );
				StatusColumnHeader statColumn = GetStatusColumn( columnName );
				string data = statsData[i];
				// Only text with a '.' is treated as a decimal. It is parsed with the invariant
				// culture and formatted to three places in the current culture, so "2.5" becomes
				// "2.500" (or "2,500" where the decimal separator is a comma). Text that fails to
				// parse is shown unchanged, and integer text is left alone.
				if (data != null && data.IndexOf('.') >= 0)
				{
					try
					{
						data = float.Parse(data, System.Globalization.CultureInfo.InvariantCulture).ToString("f3");
					}
					catch{}
				}
				SetLVSIValue( tlvi, statColumn, data );
			} // end of for (int i = 0; i < colKeys.Length; i++)
		} // end of UpdateAgentStats( TreeListViewItem tlvi, string[] colKeys, WmAgentStats agentStats, string statusType )


		/// <summary>
		/// The column's index is looked up on every call because the columns after the first three
		/// change with the tab. It is -1 when the column is not currently shown, and then nothing
		/// is written. The row must already have a subitem at that index, which GetNewRow and
		/// ClearRowData provide. Null text is shown as empty, and the cell is written only when its
		/// text differs.
		/// </summary>
		private void SetLVSIValue( TreeListViewItem tlvi, System.Windows.Forms.ColumnHeader ch, string text )
		{
			int index = tlvi.TreeListView.Columns.IndexOf( ch );
			if (index < 0)
				return;
			text = (text == null) ? "" : text;
			ListViewItem.ListViewSubItem lvsi = tlvi.SubItems[index];
			if (!lvsi.Text.Equals( text ))
			{
				lvsi.Text = text;
			}
		} // end of SetLVSIValue( TreeViewListItem tlvi, System.Windows.Forms.ColumnHeader ch, string Text )


		/// <summary>
		/// Uses the same index lookup and skip rule as SetLVSIValue. UpdateAgentNode uses it to
		/// shade cells that do not apply to a row type in ControlDark; ClearRowData resets that
		/// shading.
		/// </summary>
		private void SetLVSIColor( TreeListViewItem tlvi, System.Windows.Forms.ColumnHeader ch, Color color )
		{
			int index = tlvi.TreeListView.Columns.IndexOf( ch );
			if (index < 0)
				return;
			ListViewItem.ListViewSubItem lvsi = tlvi.SubItems[index];
			if (!lvsi.BackColor.Equals( color ))
			{
				lvsi.BackColor = color;
			}
		} // end of SetLVSIColor( TreeViewListItem tlvi, System.Windows.Forms.ColumnHeader ch, Color color )
		#endregion


		#region Agent Form Events
		/// <summary>
		/// The interval comes from the agent refresh rate in seconds when agent refresh is enabled,
		/// so 30 becomes 30000 ms. Otherwise the form's default refresh time is used. The timer
		/// finally follows the Refresh toggle, which the designer sets to pushed.
		/// </summary>
		private void frmAgentDatasources_Load(object sender, System.EventArgs e)
		{
			_refreshTimer = new System.Windows.Forms.Timer();
			_refreshTimer.Enabled = true;
			if (CPrefs.RefreshEnabledAgents)
			{
				TimeSpan refrTimeSpan = new TimeSpan(0, 0, CPrefs.RefreshRateAgents);
				_refreshTimer.Interval = (int)refrTimeSpan.TotalMilliseconds;
			}
			else
			{
				_refreshTimer.Interval = (int)Constants.Default_Form_Refresh_Time.TotalMilliseconds;
			}
			_refreshTimer.Tick += new EventHandler(_refreshTimer_Tick);
			_refreshTimer.Enabled = tbbRefresh.Pushed;
		} // end of frmAgentDatasource_Load( object sender, EventArgs e )

		/// <summary>
		/// Static, so it is shared by every open instance of this form. It holds the default
		/// DateTime until the first tick ends, so the first message shows midnight as the last
		/// refresh time.
		/// </summary>
		private static DateTime dtEnd;


		/// <summary>
		/// The timer is stopped while UpdateForm runs and restarted afterwards only if the toggle
		/// is still pushed. Restarting makes each interval count from the end of the previous
		/// update.
		/// </summary>
		private void _refreshTimer_Tick(object sender, System.EventArgs e)
		{
			_refreshTimer.Enabled = false;
			string msg = "AutoRefresh: " + DateTime.Now.ToLongTimeString();
			msg += " Last Refresh: " + dtEnd.ToLongTimeString();
			RaiseStatusMessage(new CStatusMessageArgs(msg, CStatusMessageArgs.AlertLevels.Caution));
			UpdateForm();
			RaiseStatusMessage(new CStatusMessageArgs(this.Text, CStatusMessageArgs.AlertLevels.Informational));
			dtEnd = DateTime.Now;
			_refreshTimer.Enabled = tbbRefresh.Pushed;
		} // end of _refreshTimer_Tick(object sender, System.EventArgs e)


		/// <summary>
		/// Creates the root row and searches for the datasource that is both enterpriseServer and
		/// local. If one is found, its name, pool size and active flag fill the row and it becomes
		/// the Tag. Otherwise the label stays at the plain server text and the Tag stays null.
		/// Writing SubItems by index works because GetNewRow has already added a subitem for every
		/// column.
		/// </summary>
		private TreeListViewItem AddTopNode( CDatasources colDS )
		{
			TreeListViewItem topNode = GetNewRow( null, Messages.GetString( _className, "Server" ), Constants.EnterpriseDatasourceColor, 0 );
			_entDS = null;
			foreach (CDatasource datas in colDS.Values)
			{
				if (datas.WmDSV.enterpriseServer && datas.WmDSV.local)
				{
					_entDS = datas;
					break;
				}
			} // end of foreach (CDatasource datas in colDS.Values)
			if (_entDS != null)
			{
				// Add settings to top node
				topNode.SubItems[tlvEntities.Columns.IndexOf( colTreeItems )].Text = Messages.GetString(_className, "Server2") + _entDS.WmDSV.name;
				topNode.SubItems[tlvEntities.Columns.IndexOf( colMaxAgents )].Text = _entDS.WmDSV.maxAgents.ToString();
				topNode.SubItems[tlvEntities.Columns.IndexOf( colEnabled )].Text = _entDS.WmDSV.active.ToString();
				topNode.Tag = _entDS;
			}
			return topNode;
		} // end of AddTopNode( CDatasources ds )


		/// <summary>
		/// Called with both CEntityAgentType and CDSAgent objects. UpdateAgentNode decides by the
		/// Tag's type which cells to fill.
		/// </summary>
		private void AddAgentNode( CAgentType agent, TreeListViewItem node )
		{
			TreeListViewItem agNode = GetNewRow( node, agent.Name, Constants.AgentColor, 4 );
			agNode.Tag = agent;
			UpdateAgentNode( agNode );
		} // end of AddAgentNode( CAgentType agent, TreeListViewItem node )

		/// <summary>
		/// Entity agent type rows shade the blackout cells and show pool size, active flag, retry
		/// settings and schedule period. Datasource agent rows shade the retry and schedule cells
		/// and show pool size, active flag and the two blackout windows as times. A Tag of any
		/// other type leaves the row unchanged.
		/// </summary>
		private void UpdateAgentNode( TreeListViewItem node )
		{
			CEntityAgentType entityAgentType = node.Tag as CEntityAgentType;
			CDSAgent dsAgent = node.Tag as CDSAgent;
			if (entityAgentType != null)
			{
				SetLVSIColor( node, colBlackout1Start, SystemColors.ControlDark );
				SetLVSIColor( node, colBlackout1End, SystemColors.ControlDark );
				SetLVSIColor( node, colBlackout2Start, SystemColors.ControlDark );
				SetLVSIColor( node, colBlackout2End, SystemColors.ControlDark );
				SetLVSIValue( node, colMaxAgents, entityAgentType.MaxPoolSize.ToString() );
				SetLVSIValue( node, colEnabled, entityAgentType.Active.ToString() );
				SetLVSIValue( node, colRetryCount, entityAgentType.MaxRetry.ToString() );
				SetLVSIValue( node, colRetryDelay, entityAgentType.RetryDelay.ToString() );
				SetLVSIValue( node, colRetryDelayFactor, entityAgentType.DelayFactor.ToString() );
				SetLVSIValue( node, colSchedulePeriod, entityAgentType.SchedulePeriodTS.ToString() );
			}
			else if (dsAgent != null)
			{
				SetLVSIColor( node, colRetryCount, SystemColors.ControlDark );
				SetLVSIColor( node, colRetryDelay, SystemColors.ControlDark );
				SetLVSIColor( node, colRetryDelayFactor, SystemColors.ControlDark );
				SetLVSIColor( node, colSchedulePeriod, SystemColors.ControlDark );
				SetLVSIValue( node, colMaxAgents, dsAgent.MaxPoolSize.ToString() );
				SetLVSIValue( node, colEnabled, dsAgent.Active.ToString() );
				SetLVSIValue( node, colBlackout1Start, dsAgent.BlackoutStart1.ToLongTimeString() );
				SetLVSIValue( node, colBlackout1End, dsAgent.BlackoutEnd1.ToLongTimeString() );
				SetLVSIValue( node, colBlackout2Start, dsAgent.BlackoutStart2.ToLongTimeString() );
				SetLVSIValue( node, colBlackout2End, dsAgent.BlackoutEnd2.ToLongTimeString() );
			}
		} // end of UpdateAgentNode( TreeListViewItem node )


		/// <summary>
		/// The Tag is set even when ds is null, and in that case the pool and active cells stay
		/// empty. Each agent in colDSA gets a child row under this datasource row.
		/// </summary>
		private void AddDSNode( string name, CDatasource ds, CDSAgents colDSA, TreeListViewItem node )
		{
			TreeListViewItem dsNode = GetNewRow( node, name, Constants.DatasourceColor, 2 );
			dsNode.Tag = ds;
			if (ds != null)
			{
				dsNode.SubItems[tlvEntities.Columns.IndexOf( colMaxAgents )].Text = ds.WmDSV.maxAgents.ToString();
				dsNode.SubItems[tlvEntities.Columns.IndexOf( colEnabled )].Text = ds.WmDSV.active.ToString();
			}
			if (colDSA != null)
			{
				foreach (CDSAgent dsAgent in colDSA.Values)
				{
					AddAgentNode( dsAgent, dsNode );
				} // end of foreach (CDSAgent dsAgent in colDSA.Values)
			} // end of if (colDSA != null)
		} // end of AddDSNode( string name, CDSAgents colDSA, node )


		/// <summary>
		/// A null parent adds a top-level row. The loop adds one empty subitem for each column
		/// after the first, all with the row's back colour, so every cell index in use exists.
		/// Because the column count changes with the tab, ClearRowData pads rows again after a
		/// switch.
		/// </summary>
		private TreeListViewItem GetNewRow( TreeListViewItem parentNode, string labelText, Color backColor, int imageIndex )
		{
			TreeListViewItem item = null;
			if (parentNode == null)
			{
				item = tlvEntities.Items.Add( labelText, imageIndex );
			}
			else
			{
				item = parentNode.Items.Add( labelText, imageIndex );
			}
			item.BackColor = backColor;

			for (int i = 1; i < tlvEntities.Columns.Count; i++)
			{
				ListViewItem.ListViewSubItem subitem = item.SubItems.Add("");
				subitem.BackColor = backColor;
			}
			
			return item;
		} // end of GetNewRow( TreeListViewItem parentNode, string labelText, Color backColor, ImageIndex )



		/// <summary>
		/// The list is hidden and its painting suspended while columns are swapped. Widths of the
		/// columns being removed are saved first: status columns under their names, property
		/// columns under their Text. Afterwards ClearRowData blanks and pads every row and
		/// UpdateForm refills the cells for the new set of columns.
		/// </summary>
		private void SetVisibleColumns()
		{
			tlvEntities.Visible = false;
			tlvEntities.BeginUpdate();
			if (tabControl1.SelectedTab.Equals( tabAgentProperties ))
			{
				foreach( StatusColumnHeader ch in _statusColumns )
				{
					CPreferences.SetColumnWidth( _className, tlvEntities.Name, ch.Name, ch.Width );
					tlvEntities.Columns.Remove( ch );
				}
				// Clearing the list means GetStatusColumns creates fresh StatusColumnHeader
				// objects, with saved widths, on the next switch to the statistics tab.
				_statusColumns.Clear();
				
				tlvEntities.Columns.Add( colBlackout1Start );
				tlvEntities.Columns.Add( colBlackout1End );
				tlvEntities.Columns.Add( colBlackout2Start );
				tlvEntities.Columns.Add( colBlackout2End );
				tlvEntities.Columns.Add( colRetryCount );
				tlvEntities.Columns.Add( colRetryDelay );
				tlvEntities.Columns.Add( colRetryDelayFactor );
				tlvEntities.Columns.Add( colSchedulePeriod );
			}
			else if (tabControl1.SelectedTab.Equals( tabAgentStats ))
			{
				CPreferences.SetColumnWidth( _className, tlvEntities.Name, colBlackout1Start.Text, colBlackout1Start.Width );
				CPreferences.SetColumnWidth( _className, tlvEntities.Name, colBlackout1End.Text, colBlackout1End.Width );
				CPreferences.SetColumnWidth( _className, tlvEntities.Name, colBlackout2Start.Text, colBlackout2Start.Width );
				CPreferences.SetColumnWidth( _className, tlvEntities.Name, colBlackout2End.Text, colBlackout2End.Width );
				CPreferences.SetColumnWidth( _className, tlvEntities.Name, colRetryCount.Text, colRetryCount.Width );
				CPreferences.SetColumnWidth( _className, tlvEntities.Name, colRetryDelay.Text, colRetryDelay.Width );
				CPreferences.SetColumnWidth( _className, tlvEntities.Name, colRetryDelayFactor.Text, colRetryDelayFactor.Width );
				CPreferences.SetColumnWidth( _className, tlvEntities.Name, colSchedulePeriod.Text, colSchedulePeriod.Width );

				tlvEntities.Columns.Remove( colBlackout1Start );
				tlvEntities.Columns.Remove( colBlackout1End );
				tlvEntities.Columns.Remove( colBlackout2Start );
				tlvEntities.Columns.Remove( colBlackout2End );
				tlvEntities.Columns.Remove( colRetryCount );
				tlvEntities.Columns.Remove( colRetryDelay );
				tlvEntities.Columns.Remove( colRetryDelayFactor );
				tlvEntities.Columns.Remove( colSchedulePeriod );
				// The statistics columns come from the keys the server returns for the current
				// period. If it returns null, no statistics columns are added.
				GetStatusColumns();
				foreach (ColumnHeader col in _statusColumns)
				{
					tlvEntities.Columns.Add( col );
				}
			}

			ClearRowData();
			UpdateForm();
			tlvEntities.EndUpdate();
			tlvEntities.Visible = true;
		} // end of SetVisibileColumns()


		/// <summary>
		/// Empties every cell after the first and resets its colour to the row colour, which also
		/// removes ControlDark shading. A row with fewer subitems than columns gets new empty ones.
		/// This keeps the index rule that SetLVSIValue and SetLVSIColor rely on.
		/// </summary>
		private void ClearRowData()
		{
			lock (tlvEntities)
			{
				for (int i = 0; i < tlvEntities.ItemsCount; i++)
				{
					TreeListViewItem tlvi = tlvEntities.GetTreeListViewItemFromIndex( i );
					if (tlvi != null)
					{
						for (int j = 1; j < tlvi.TreeListView.Columns.Count; j++)
						{
							if (j < tlvi.SubItems.Count)
							{
								ListViewItem.ListViewSubItem lvsi = tlvi.SubItems[j];
								lvsi.Text = "";
								lvsi.BackColor = tlvi.BackColor;
							}
							else
							{
								ListViewItem.ListViewSubItem lvsi = tlvi.SubItems.Add("");
								lvsi.BackColor = tlvi.BackColor;
							}
						} // end of for (int j = 1; j < tlvi.TreeListView.Columns.Count; j++)
					} // if (tlvi != null)
				} // end of for (int i = 0; i < tlvEntities.ItemsCount; i++)
			} // end of lock (tlvEntities) 
		} // end of ClearRowData()


		/// <summary>
		/// A linear search by name; returns null when no status column has that name.
		/// </summary>
		private StatusColumnHeader GetStatusColumn( string columnName )
		{
			StatusColumnHeader ch = null;
			foreach (StatusColumnHeader col in _statusColumns)
			{
				if (col.Name == columnName)
				{
					ch = col;
					break;
				}
			}
			return ch;
		} // end of GetStatusColumn( string columnName )


		/// <summary>
		/// Collects the union of column keys over all returned statistics values, adding one column
		/// per new name. Unlike the property columns, widths are stored under the prefixed key
		/// name, not the display text. The header text comes from the display name for the key.
		/// </summary>
		private void GetStatusColumns()
		{
			WmAgentStatsValue[] asValues = _eServer.AgentData.GetAgentStatistics( _statsTimePeriod );
			if (asValues == null)
				return;
			foreach (WmAgentStatsValue asvl in asValues)
			{
				foreach (string key in asvl.colKeys)
				{
					string columnName = MakeColumnName( key );
					StatusColumnHeader statCol = GetStatusColumn( columnName );
					if (statCol == null)
					{
						string text = Constants.GetDisplayNameFromName( key );
						statCol = new StatusColumnHeader( columnName );
						statCol.Width = CPreferences.GetColumnWidth( _className, tlvEntities.Name, columnName );
						statCol.Text = text;
						statCol.TextAlign = HorizontalAlignment.Right;
						_statusColumns.Add( statCol );
					}
				} // end of foreach (string key in asvl.colKeys)
			} // end of foreach (WmAgentStatsValue asvl in asValues)
		} // end of GetStatusColumns()


		private static string MakeColumnName( string name )
		{
			return COL_PREFIX + name;
		} // end of MakeColumnName( string name )


		/// <summary>
		/// A row is editable only when it is not a level 1 branch row and has a Tag. A datasource
		/// row or the root also needs DatasourceEdit, and an agent-type or datasource-agent row
		/// needs AgentEdit. For example, the root with a local enterprise datasource passes the
		/// first two tests, and IsDSNode is true because its Tag is a CDatasource, so it is
		/// editable exactly when _allowDSEdit is set. A root with no such datasource has a null Tag
		/// and is never editable.
		/// </summary>
		private bool IsNodeEditable( TreeListViewItem tlvi )
		{
			bool retVal = false;
			bool hasObject = (tlvi.Tag != null);
			bool hasParent = (tlvi.Level != 1);
			bool dsNodeEnabled = (!IsDSNode(tlvi) && !IsEnterpriseNode(tlvi)) || _allowDSEdit;
			bool agentNodeEnabled = (!IsDSAgentNode(tlvi) && !IsEntityAgentTypeNode(tlvi)) || _allowAgentEdit;
			retVal = !hasParent || !hasObject || !dsNodeEnabled || !agentNodeEnabled ? false : true;
			return retVal;
		} // end of IsNodeEditable( ListViewItem lvi )

		private bool IsEnterpriseNode( TreeListViewItem tlvi )
		{
			return tlvi.Level == 0;
		} // end of IsEnterpriseNode( TreeListViewItem tlvi )

		private bool IsDSNode( TreeListViewItem tlvi )
		{
			return (tlvi.Tag as CDatasource != null);
		} // end of IsDSNode( TreeListViewItem tlvi )

		private bool IsDSAgentNode( TreeListViewItem tlvi )
		{
			return (tlvi.Tag as CDSAgent != null);
		} // end of IsDSAgentNode( TreeListViewItem tlvi )


		private bool IsEntityAgentTypeNode( TreeListViewItem tlvi )
		{
			return (tlvi.Tag as CEntityAgentType != null);
		} // end of IsEntityAgentTypeNode( TreeListViewItem tlvi )


		/// <summary>
		/// Offers the two Boolean.ToString values, so AfterLabelEdit can read the choice back with
		/// bool.Parse. FindString selects the entry that starts with the current cell text,
		/// ignoring case, and gives -1 (no selection) when nothing matches.
		/// </summary>
		private ComboBox GetBoolEditor( string defaultValue )
		{
			ComboBox combo = new ComboBox();
			combo.Items.AddRange( new object[] { (true).ToString(), (false).ToString() } );
			combo.DropDownStyle = ComboBoxStyle.DropDownList;
			combo.MaxDropDownItems = 2;
			combo.SelectedIndex = combo.FindString( defaultValue );
			combo.Text = defaultValue;
			return combo;
		} // end of GetBoolEditor( string defaultValue )

		private NumericTextBox GetNumericEditor( string defaultValue )
		{
			NumericTextBox textbox = new NumericTextBox();
			textbox.SetRange = new Size(0, 100);
			textbox.Text = defaultValue;
			return textbox;
		} // end of GetNumericEditor( string defaultValue )

		/// <summary>
		/// This overload also sets InputType; BeforeLabelEdit uses it with Double for the delay
		/// factor. The overload above is used for the integer columns.
		/// </summary>
		private NumericTextBox GetNumericEditor( string defaultValue, NumericTextBox.NumEditType InputType )
		{
			NumericTextBox textbox = new NumericTextBox();
			textbox.SetRange = new Size(0, 100);
			textbox.InputType = InputType;
			textbox.Text = defaultValue;
			return textbox;
		} // end of GetNumericEditor( string defaultValue, NumericTextBox.NumEditType InputType )
		#endregion


		#region Form Events
		/// <summary>
		/// The period label and combo are shown only on the statistics tab. SetVisibleColumns then
		/// rebuilds the columns and refills the rows.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			RaiseStatusMessage(new CStatusMessageArgs("", CStatusMessageArgs.AlertLevels.Informational));
			bool visible = tabControl1.SelectedTab.Equals( tabAgentStats );
			lblStatsTimePeriod.Visible = visible;
			cmbStatisticsTimePeriod.Visible = visible;
			SetVisibleColumns();
		} // end of tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)

		private void cmbStatisticsTimePeriod_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedValue is the minutes string from LoadStatisticsTimePeriods, so "1 Hour"
			// gives 60. During construction _eServer is still null, so only the period is stored.
			_statsTimePeriod = int.Parse( this.cmbStatisticsTimePeriod.SelectedValue.ToString() );
			Cursor cur = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			if (_eServer != null)
			{
				WmAgentStatsValue[] asValues = _eServer.AgentData.GetAgentStatistics( _statsTimePeriod );
				UpdateForm();
			}
			Cursor.Current = cur;
		} // end of cmbStatisticsTimePeriod_SelectedIndexChanged(object sender, System.EventArgs e)

		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// tbbRefresh is a toggle button, and the timer simply follows its pushed state. Clicks
			// on tbbProperties are not handled here.
			if (e.Button.Equals( tbbRefresh ))
			{
				_refreshTimer.Enabled = tbbRefresh.Pushed;
			}
		} // end of toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)


		/// <summary>
		/// The old text is saved before any cancel check. The first column (the row label) is never
		/// editable, nothing is editable on the statistics tab, and the row must pass
		/// IsNodeEditable. Then the column picks the editor: integer pool size on any editable row,
		/// and a True/False list for the enabled cell. Retry and schedule cells are editable only
		/// on agent-type rows, blackout times only on datasource agent rows, and every other cell
		/// is cancelled.
		/// </summary>
		private void tlvEntities_BeforeLabelEdit(object sender, TreeListViewBeforeLabelEditEventArgs e)
		{
			_oldLabelValue = e.Label;
			if (e.ColumnIndex == 0) // Can not edit node label
			{
				e.Cancel = true;
			}
			// Permissions changes
			if (tabControl1.SelectedTab.Equals( tabAgentStats ))
			{
				e.Cancel = true;
			}
			if (!IsNodeEditable( e.Item ))
			{
				e.Cancel = true;
			}
			if (e.Cancel)
				return;

			int max = tlvEntities.Columns.IndexOf( colMaxAgents );
			int enabled = tlvEntities.Columns.IndexOf( colEnabled );
			
			if (e.ColumnIndex == max) // Integer Column
			{
				if (IsEntityAgentTypeNode(e.Item))
				{
					CEntityAgentType eat = e.Item.Tag as CEntityAgentType;
					// Agent types that do not allow pool-size changes get no editor; MouseMove
					// shows the No cursor for the same cell.
					if (!eat.CanChangePoolSize)
					{
						e.Cancel = true;
						return;
					}
				}
				e.Editor = GetNumericEditor( e.Item.SubItems[e.ColumnIndex].Text );
			}
			else if (e.ColumnIndex == enabled) // Boolean Column
			{
				e.Editor = GetBoolEditor( e.Item.SubItems[e.ColumnIndex].Text );
			}
			else if (IsEnterpriseNode(e.Item) || IsDSNode(e.Item)) // And DS Items
			{
				e.Cancel = true;
			}
			else if (IsEntityAgentTypeNode(e.Item))
			{
				int retryCount = tlvEntities.Columns.IndexOf( colRetryCount );
				int retryDelay = tlvEntities.Columns.IndexOf( colRetryDelay );
				int retryDelayFactor = tlvEntities.Columns.IndexOf( colRetryDelayFactor );
				int schedulePeriod = tlvEntities.Columns.IndexOf( colSchedulePeriod );

				if (e.ColumnIndex == retryCount || e.ColumnIndex == retryDelay)
				{
					e.Editor = GetNumericEditor( e.Item.SubItems[e.ColumnIndex].Text );
				}
				else if (e.ColumnIndex == retryDelayFactor)
				{
					e.Editor = GetNumericEditor( e.Item.SubItems[e.ColumnIndex].Text, NumericTextBox.NumEditType.Double );
				}
				else if (e.ColumnIndex == schedulePeriod)
				{
					CEntityAgentType eat = e.Item.Tag as CEntityAgentType;
					if (eat.SchedulePeriod == 0) // No schdule defined for this type of agent (such as OSAgent)
					{
						e.Cancel = true;
						return;
					}
					// The schedule editor starts from the current period and its text box is
					// read-only, so a value can only be chosen from the drop-down. AfterLabelEdit
					// reads the result back with TimeSpan.Parse.
					PeriodSelectionDD pDD = new PeriodSelectionDD( eat.SchedulePeriodTS );
					pDD.TextAlign = HorizontalAlignment.Right;
					pDD.EditBox.ReadOnly = true;
					e.Editor = pDD;
				}
				else
				{
					e.Cancel = true;
				}
			}
			else if (IsDSAgentNode(e.Item))
			{
				int blackout1Start = tlvEntities.Columns.IndexOf( colBlackout1Start );
				int blackout1End = tlvEntities.Columns.IndexOf( colBlackout1End );
				int blackout2Start = tlvEntities.Columns.IndexOf( colBlackout2Start );
				int blackout2End = tlvEntities.Columns.IndexOf( colBlackout2End );
				if (e.ColumnIndex == blackout1Start || e.ColumnIndex == blackout1End || e.ColumnIndex == blackout2Start || e.ColumnIndex == blackout2End)
				{
					// A time-only picker with up/down buttons, started from the cell text.
					// AfterLabelEdit parses the result with DateTime.Parse and compares only the
					// time of day when checking the window order.
					DateTimePicker dtp = new DateTimePicker();
					dtp.Format =  DateTimePickerFormat.Time;
					dtp.ShowUpDown = true;
					dtp.Text = e.Item.SubItems[e.ColumnIndex].Text;
					e.Editor = dtp;
				}
				else
				{
					e.Cancel = true;
				}
			}
		} // end of tlvEntities_BeforeLabelEdit(object sender, TreeListViewBeforeLabelEditEventArgs e)


		/// <summary>
		/// An empty or null result puts the old text back and sends nothing. Otherwise the Tag's
		/// type decides which object is changed. A field is assigned and the matching Modify call
		/// made only when the parsed value differs from the current one. EditLock is set on the
		/// object for the duration of the change. Any server error then reverts the cell and
		/// refreshes.
		/// </summary>
		private void tlvEntities_AfterLabelEdit(object sender, TreeListViewLabelEditEventArgs e)
		{
			if (_inAfterLabelEdit)
				return;
			if (e.Label == null || e.Label.Length == 0)
			{
				e.Label = _oldLabelValue;
				return;
			}
			_inAfterLabelEdit = true;

			// Recorded so that MouseUp can move editing to another column of the same row.
			_lastEditColumn = e.ColumnIndex;
			_lastEditRow = e.Item.Index;

			CDatasource ds = e.Item.Tag as CDatasource;
			CDSAgent ag = e.Item.Tag as CDSAgent;
			CEntityAgentType eat = e.Item.Tag as CEntityAgentType;
			int max = tlvEntities.Columns.IndexOf( colMaxAgents );
			int enabled = tlvEntities.Columns.IndexOf( colEnabled );
			if (ds != null)
			{
				bool update = false;
				ds.EditLock = true;
				if (e.ColumnIndex == max)
				{
					int maxAgents = int.Parse( e.Label );
					if (maxAgents != ds.WmDSV.maxAgents)
					{
						ds.WmDSV.maxAgents = maxAgents;
						update = true;
					}
				}
				else if (e.ColumnIndex == enabled)
				{
					bool en = bool.Parse( e.Label );
					if (en != ds.WmDSV.active)
					{
						ds.WmDSV.active = en;
						update = true;
					}
				}
				if (update)
				{
					_eServer.DatasourceData.ModifyDatasourceLocal( ds );
				}
				ds.EditLock = false;
			}
			else if (eat != null)
			{
				int retryCount = tlvEntities.Columns.IndexOf( colRetryCount );
				int retryDelay = tlvEntities.Columns.IndexOf( colRetryDelay );
				int retryDelayFactor = tlvEntities.Columns.IndexOf( colRetryDelayFactor );
				int schedulePeriod = tlvEntities.Columns.IndexOf( colSchedulePeriod );

				bool update = false;
				eat.EditLock = true;
				if (e.ColumnIndex == max)
				{
					int maxAgents = int.Parse( e.Label );
					if (maxAgents != eat.MaxPoolSize)
					{
						eat.MaxPoolSize = maxAgents;
						update = true;
					}
				}
				else if (e.ColumnIndex == enabled)
				{
					bool en = bool.Parse( e.Label );
					if (en != eat.Active)
					{
						eat.Active = en;
						update = true;
					}
				}
				else if (e.ColumnIndex == retryCount)
				{
					int maxRetry = int.Parse( e.Label );
					if (maxRetry != eat.MaxRetry)
					{
						eat.MaxRetry = maxRetry;
						update = true;
					}
				}
				else if (e.ColumnIndex == retryDelay)
				{
					int delay = int.Parse( e.Label );
					if (delay != eat.RetryDelay)
					{
						eat.RetryDelay = delay;
						update = true;
					}
				}
				else if (e.ColumnIndex == retryDelayFactor)
				{
					double delayFactor = double.Parse( e.Label );
					if (delayFactor != eat.DelayFactor)
					{
						eat.DelayFactor = delayFactor;
						update = true;
					}
				}
				else if (e.ColumnIndex == schedulePeriod)
				{
					TimeSpan schedPer = TimeSpan.Parse( e.Label );
					// Periods are compared by total seconds, so a value equal to the current one
					// causes no server call.
					if (schedPer.TotalSeconds != eat.SchedulePeriodTS.TotalSeconds)
					{
						eat.SchedulePeriodTS = schedPer;
						update = true;
					}
				}
				if (update)
				{
					_eServer.AgentData.ModifyEntityAgent( eat );
				}
				eat.EditLock = false;
			}
			else if (ag != null)
			{
				int blackout1Start = tlvEntities.Columns.IndexOf( colBlackout1Start );
				int blackout1End = tlvEntities.Columns.IndexOf( colBlackout1End );
				int blackout2Start = tlvEntities.Columns.IndexOf( colBlackout2Start );
				int blackout2End = tlvEntities.Columns.IndexOf( colBlackout2End );

				bool update = false;
				ag.EditLock = true;
				if (e.ColumnIndex == max)
				{
					int maxAgents = int.Parse( e.Label );
					if (maxAgents != ag.MaxPoolSize)
					{
						ag.MaxPoolSize = maxAgents;
						update = true;
					}
				}
				else if (e.ColumnIndex == enabled)
				{
					bool en = bool.Parse( e.Label );
					if (en != ag.Active)
					{
						ag.Active = en;
						update = true;
					}
				}
				else if (e.ColumnIndex == blackout1Start)
				{
					DateTime bo1Start = DateTime.Parse( e.Label );
					if (bo1Start != ag.BlackoutStart1)
					{
						// A start later than the current end drags the end along. For example,
						// start 22:00 with end 06:00 sets the end to 22:00 and rewrites the end
						// cell to the same text. Editing an end time does not check it against the
						// start.
						if (bo1Start.TimeOfDay > ag.BlackoutEnd1.TimeOfDay)
						{
							ag.BlackoutEnd1 = bo1Start;
							ListViewItem.ListViewSubItem lvsi = e.Item.SubItems[blackout1End];
							if (!lvsi.Text.Equals( e.Label ))
							{
								lvsi.Text = e.Label;
							}
						}
						ag.BlackoutStart1 = bo1Start;
						update = true;
					}
				}
				else if (e.ColumnIndex == blackout1End)
				{
					DateTime bo1End = DateTime.Parse( e.Label );
					if (bo1End != ag.BlackoutEnd1)
					{
						ag.BlackoutEnd1 = bo1End;
						update = true;
					}
				}
				else if (e.ColumnIndex == blackout2Start)
				{
					DateTime bo2Start = DateTime.Parse( e.Label );
					if (bo2Start != ag.BlackoutStart2)
					{
						if (bo2Start.TimeOfDay > ag.BlackoutEnd2.TimeOfDay)
						{
							ag.BlackoutEnd2 = bo2Start;
							ListViewItem.ListViewSubItem lvsi = e.Item.SubItems[blackout2End];
							if (!lvsi.Text.Equals( e.Label ))
							{
								lvsi.Text = e.Label;
							}
						}
						ag.BlackoutStart2 = bo2Start;
						update = true;
					}
				}
				else if (e.ColumnIndex == blackout2End)
				{
					DateTime bo2End = DateTime.Parse( e.Label );
					if (bo2End != ag.BlackoutEnd2)
					{
						ag.BlackoutEnd2 = bo2End;
						update = true;
					}
				}
				if (update)
				{
					_eServer.AgentData.ModifyDSAgent( ag );
				}
				ag.EditLock = false;
			}

			// The datasource error is checked before the agent error. The error is cleared and
			// both caches are asked to refresh. Setting e.Label back to the old text undoes the
			// cell change, and UpdateForm redraws the rows from the cached data.
			if (_eServer.DatasourceData.LastServerCallError != null)
			{
				string msg = _eServer.DatasourceData.LastServerCallErrorMsg;
				_eServer.DatasourceData.LastServerCallError = null;
				_eServer.DatasourceData.SetRefresh( 1 );
				_eServer.AgentData.SetRefresh( 1 );
				RaiseStatusMessage(new CStatusMessageArgs(string.Format( Messages.GetString( _className, "UpdateError" ), msg ) , CStatusMessageArgs.AlertLevels.Error ));
				e.Label = _oldLabelValue;
				UpdateForm();
			}
			else if (_eServer.AgentData.LastServerCallError != null)
			{
				string msg = _eServer.AgentData.LastServerCallErrorMsg;
				_eServer.AgentData.LastServerCallError = null;
				_eServer.DatasourceData.SetRefresh( 1 );
				_eServer.AgentData.SetRefresh( 1 );
				RaiseStatusMessage(new CStatusMessageArgs( string.Format( Messages.GetString( _className, "UpdateError" ), msg ) , CStatusMessageArgs.AlertLevels.Error ));
				e.Label = _oldLabelValue;
				UpdateForm();
			}
			else
			{
				RaiseStatusMessage(new CStatusMessageArgs("", CStatusMessageArgs.AlertLevels.Informational));
			}

			_inAfterLabelEdit = false;
		} // end of tlvEntities_AfterLabelEdit(object sender, TreeListViewLabelEditEventArgs e)


		/// <summary>
		/// Resets the cursor whenever the mouse is over the form itself rather than the list.
		/// </summary>
		private void frmAgentDatasources_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Cursor = Cursors.Default;
		} // end of frmAgentDatasources_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)


		/// <summary>
		/// Applies the same rules as BeforeLabelEdit, but only to choose a cursor. A hand shows
		/// over a cell that would open an editor, No over pool-size or schedule cells that cannot
		/// be changed, and the default cursor elsewhere. The stats tab and rows that fail
		/// IsNodeEditable always get the default cursor.
		/// </summary>
		private void tlvEntities_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Cursor cur = Cursors.Default;
			Point pt = new Point( e.X, e.Y );
			TreeListViewItem tlvi = tlvEntities.GetItemAt( pt );
			int column = tlvEntities.GetColumnAt( pt );
			int max = tlvEntities.Columns.IndexOf( colMaxAgents );
			int enabled = tlvEntities.Columns.IndexOf( colEnabled );
			bool onPropertiesTab = tabControl1.SelectedTab.Equals( tabAgentProperties );
			if (tlvi != null)
			{
				if (onPropertiesTab && IsNodeEditable( tlvi ))
				{
					if (column == max)
					{
						cur = Cursors.Hand;
						if (IsEntityAgentTypeNode(tlvi))
						{
							CEntityAgentType eat = tlvi.Tag as CEntityAgentType;
							if (!eat.CanChangePoolSize)
							{
								cur = Cursors.No;
							}
						}
					}
					else if (column == enabled)
					{
						cur = Cursors.Hand;
					}
					else if (!IsEnterpriseNode(tlvi) && !IsDSNode(tlvi)) // And DS Items
					{
						if (IsEntityAgentTypeNode(tlvi))
						{
							int retryCount = tlvEntities.Columns.IndexOf( colRetryCount );
							int retryDelay = tlvEntities.Columns.IndexOf( colRetryDelay );
							int retryDelayFactor = tlvEntities.Columns.IndexOf( colRetryDelayFactor );
							int schedulePeriod = tlvEntities.Columns.IndexOf( colSchedulePeriod );

							if (column == retryCount || column == retryDelay || column == retryDelayFactor)
							{
								cur = Cursors.Hand;
							}
							else if (column == schedulePeriod)
							{
								CEntityAgentType eat = tlvi.Tag as CEntityAgentType;
								if (eat.SchedulePeriod == 0) // No schdule defined for this type of agent
									cur = Cursors.No;
								else
									cur = Cursors.Hand;
							}
						}
						else if (IsDSAgentNode(tlvi))
						{
							int blackout1Start = tlvEntities.Columns.IndexOf( colBlackout1Start );
							int blackout1End = tlvEntities.Columns.IndexOf( colBlackout1End );
							int blackout2Start = tlvEntities.Columns.IndexOf( colBlackout2Start );
							int blackout2End = tlvEntities.Columns.IndexOf( colBlackout2End );
							if (column == blackout1Start || column == blackout1End || column == blackout2Start || column == blackout2End)
							{
								cur = Cursors.Hand;
							}
						}
					}
				}
			}
			tlvEntities.Cursor = cur;
			this.Cursor = cur;
		} // end of tlvEntities_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)


		/// <summary>
		/// After a committed edit, releasing the mouse on another column of the same row starts
		/// editing that cell at once. Clicking the column just edited does nothing.
		/// </summary>
		private void tlvEntities_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Point pt = new Point( e.X, e.Y );
			TreeListViewItem tlvi = tlvEntities.GetItemAt( pt );
			if (tlvi != null && tlvi.Index == _lastEditRow)
			{
				int column = tlvEntities.GetColumnAt( pt );
				if (column != _lastEditColumn)
					tlvi.BeginEdit( column );
			}
		} // end of tlvEntities_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
		#endregion


		/// <summary>
		/// A cache reset asks for fresh data and rebuilds the whole tree. If an update is running,
		/// _inFormUpdate makes LoadForm return without rebuilding.
		/// </summary>
		private void DatasourceData_DataCacheReset( object sender, EventArgs e )
		{
			_eServer.DatasourceData.SetRefresh( 1 );
			LoadForm();
		} // end of DatasourceData_DataCacheReset( object sender, EventArgs e )


		private void AgentData_DataCacheReset( object sender, EventArgs e )
		{
			_eServer.AgentData.SetRefresh( 1 );
			LoadForm();
		} // end of AgentData_DataCacheReset( object sender, EventArgs e )


		/// <summary>
		/// On the statistics tab the property widths were already saved when the tab was switched,
		/// so they are saved here only while the properties tab is showing. The status-column loop
		/// does nothing on the properties tab because that list was cleared at the switch.
		/// </summary>
		private void frmAgentDatasources_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			foreach (StatusColumnHeader ch in _statusColumns)
			{
				CPreferences.SetColumnWidth( _className, tlvEntities.Name, ch.Name, ch.Width );
			}
			if (tabControl1.SelectedTab.Equals( tabAgentProperties ))
			{
				CPreferences.SetColumnWidth( _className, tlvEntities.Name, colBlackout1Start.Text, colBlackout1Start.Width );
				CPreferences.SetColumnWidth( _className, tlvEntities.Name, colBlackout1End.Text, colBlackout1End.Width );
				CPreferences.SetColumnWidth( _className, tlvEntities.Name, colBlackout2Start.Text, colBlackout2Start.Width );
				CPreferences.SetColumnWidth( _className, tlvEntities.Name, colBlackout2End.Text, colBlackout2End.Width );
				CPreferences.SetColumnWidth( _className, tlvEntities.Name, colRetryCount.Text, colRetryCount.Width );
				CPreferences.SetColumnWidth( _className, tlvEntities.Name, colRetryDelay.Text, colRetryDelay.Width );
				CPreferences.SetColumnWidth( _className, tlvEntities.Name, colRetryDelayFactor.Text, colRetryDelayFactor.Width );
				CPreferences.SetColumnWidth( _className, tlvEntities.Name, colSchedulePeriod.Text, colSchedulePeriod.Width );
			}
		} // end of frmAgentDatasources_Closing(object sender, System.ComponentModel.CancelEventArgs e)


		/// <summary>
		/// A ColumnHeader that carries a fixed name given at construction. GetStatusColumn finds
		/// columns by this name, and their widths are saved under it.
		/// </summary>
		private class StatusColumnHeader : ColumnHeader
		{
			private string _name;
			public StatusColumnHeader( string name ) : base()
			{
				_name = name;
			} // StatusColumnHeader( string name )

			public string Name
			{
				get { return _name; }
			} // end of Name
		}
	}
}
