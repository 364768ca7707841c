/*
 * Shows the server's cached datasources in a list view and lets a user with the edit privilege
 * add, delete, restore, test and edit them in place. The constructor picks one of two modes: a
 * name-and-description view of the global store, or a full view of datasources configured on the
 * enterprise server, with a checkbox and numeric editors in each row. On load, on every timer tick
 * and after each toolbar action, LoadDatasources makes the rows match the cache. Edits set
 * EditLock around changes sent through ModifyDatasourceLocal. Optional OK and Cancel buttons let
 * the form act as a picker.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using IxveMex.UtilityLibrary.WinControls;

using IxveMex.eADMIT.Common;

namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// Manages datasource connection parameters
	/// </summary>
	public class frmDatasources : frmDSEditor
	{
		/// <summary>
		/// Key used to look up the localized strings below and to save and load this list's column
		/// widths.
		/// </summary>
		private static string _className = typeof (frmDatasources).Name;
		private static string TITLE_GLOBAL_DS_EDITOR = Messages.GetString(_className, "TITLE_GLOBAL_DS_EDITOR");
		private static string TITLE_REMOTE_DS_EDITOR = Messages.GetString(_className, "TITLE_REMOTE_DS_EDITOR");
		private static string TT_GLOBAL_ADD_DS = Messages.GetString(_className, "TT_GLOBAL_ADD_DS");
		private static string TT_GLOBAL_DELETE_DS = Messages.GetString(_className, "TT_GLOBAL_DELETE_DS");
		private static string TT_REMOTE_ADD_DS = Messages.GetString(_className, "TT_REMOTE_ADD_DS");
		private static string TT_REMOTE_DELETE_DS = Messages.GetString(_className, "TT_REMOTE_DELETE_DS");
        /// <summary>
        /// Time the last timer-driven refresh finished, shown in the next tick's status text. It is
        /// static, so every instance of this form shares it, and until the first tick ends it holds
        /// the time of day of a default DateTime.
        /// </summary>
        private static DateTime dtEnd = new DateTime();

		#region Form Code

		private System.Windows.Forms.ImageList imgToolBar;
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.ToolBarButton tbb_Property;
		private System.Windows.Forms.ToolBarButton tbb_Separator;
		private System.Windows.Forms.ToolBarButton tbb_AddDS;
		private System.Windows.Forms.ToolBarButton tbb_DeleteDS;
		private System.Windows.Forms.ToolBarButton tbb_Test;
		private System.Windows.Forms.ToolBarButton tbb_Seperator2;
		private System.Windows.Forms.ColumnHeader colRSName;
		private System.Windows.Forms.ColumnHeader colRSDescription;
		private System.Windows.Forms.ColumnHeader colRSEnabled;
		private System.Windows.Forms.ColumnHeader colRSTest;
		private System.Windows.Forms.ColumnHeader colRSAgenPoolSize;
		private System.Windows.Forms.ColumnHeader colRSTZOffset;
		private System.Windows.Forms.ColumnHeader colRSDeletePending;
        private IxveMex.UtilityLibrary.WinControls.ListViewEx lvDatasources;
		/// <summary>
		/// Created in the Load handler rather than in InitializeComponent and not added to
		/// components, so it is null before the form loads and Dispose has to handle it separately.
		/// </summary>
		private System.Windows.Forms.Timer _refreshTimer;
		private System.Windows.Forms.ToolBarButton tbb_LoadDS;
		private System.Windows.Forms.ToolBarButton tbb_Separator3;
		private System.Windows.Forms.ColumnHeader colRSMaxFetchHours;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Server connection passed to the constructor; it supplies the privilege check, the
		/// datasource cache and its calls, and the data cache cleared after changes.
		/// </summary>
		private CEServer _eServer = null;
		/// <summary>
		/// True when the user holds the DatasourceEdit privilege. It gates the Add and Delete
		/// buttons, whether embedded editors accept input, the confirmation prompts and the lighter
		/// row color.
		/// </summary>
		private bool _allowEdit = false;


		/// <summary>
		/// code to show the remote datasource editor
		/// </summary>
		public frmDatasources(CEServer eServer):this(eServer, false)
		{}

		/// <summary>
		/// Specify true to make the file server datasource only editor
		/// </summary>
		/// <param name="DisplayGlobalOnly"></param>
		public frmDatasources(CEServer eServer, bool DisplayGlobalOnly)
		{
			// The controls must exist before the mode setup below removes columns and changes
			// buttons.
			InitializeComponent();

			// Apply form icon
			this.Icon = Constants.APP_ICON;

			// Read before any row is built, because GetNewRow and SetRowColor check _allowEdit for
			// every row.
			_allowEdit = eServer.SecurityData.UserHasPrivilege("DatasourceEdit");
            
            _displayGlobalOnly = DisplayGlobalOnly;
            // Global mode keeps only the name, description and test columns. The remaining columns
            // shift left, so every lookup in this class finds a position with Columns.IndexOf
            // instead of a fixed index.
            if (_displayGlobalOnly)
            {
                this.Text = TITLE_GLOBAL_DS_EDITOR;
                lvDatasources.Columns.Remove(colRSEnabled);
                lvDatasources.Columns.Remove(colRSAgenPoolSize);
                lvDatasources.Columns.Remove(colRSMaxFetchHours);
                lvDatasources.Columns.Remove(colRSTZOffset);
                lvDatasources.Columns.Remove(colRSDeletePending);
                colRSName.Width = 150;
                colRSDescription.Width = 300;
                tbb_AddDS.ToolTipText = TT_GLOBAL_ADD_DS;
                tbb_DeleteDS.ToolTipText = TT_GLOBAL_DELETE_DS;
                // The load button and its separator are hidden in both modes.
                tbb_LoadDS.Visible = false;
                tbb_Separator3.Visible =false;
            }
            else
            {
                this.Text = TITLE_REMOTE_DS_EDITOR;
                tbb_AddDS.ToolTipText = TT_REMOTE_ADD_DS;
                tbb_DeleteDS.ToolTipText = TT_REMOTE_DELETE_DS;
                tbb_LoadDS.Visible = false;
                tbb_Separator3.Visible =false;
            }
            // Add is disabled for users without edit rights. Delete and Properties are switched by
            // the selection in lvDatasources_MouseUp.
            tbb_AddDS.Enabled = _allowEdit;

			_eServer = eServer;

            //Last column is very long if edit button is used
            lvDatasources.Font = new Font(lvDatasources.Font.FontFamily, lvDatasources.Font.SizeInPoints + 1);
            
			//FYI: Set before the RaiseStatusMessage function is used.
			// The common FormClosing code does not work since Dispose is not part of it.
			CPreferences.LoadFormSize(this);
			// Restores the widths that the Closing handler saves under _className. This runs after
			// the mode has removed its columns.
			CPreferences.LoadColumnWidth(lvDatasources, _className);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Stop the autorefresh to prevent
				// state change notifications of
				// ds being removed from _adsCO hashtable
				_eServer.DatasourceData.AutoRefresh = false;
                
				// The timer exists only after Load has run. It is not owned by components, so it
				// is stopped and disposed here.
				if(_refreshTimer != null)
				{
					_refreshTimer.Enabled = false;
					_refreshTimer.Dispose();
					_refreshTimer = null;
				}

				if(components != null)
				{
					components.Dispose();
				}
			}
			// Disposes components even when disposing is false is not the case; the base class
			// always runs last, whichever branch ran above.
			base.Dispose( disposing );
		}

        /// <summary>
        /// Builds the controls with most property values read from the form's resource file. The
        /// constructor then adjusts the columns and buttons for the chosen mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDatasources));
            this.imgToolBar = new System.Windows.Forms.ImageList(this.components);
            this.toolBar = new System.Windows.Forms.ToolBar();
            this.tbb_Property = new System.Windows.Forms.ToolBarButton();
            this.tbb_Separator = new System.Windows.Forms.ToolBarButton();
            this.tbb_AddDS = new System.Windows.Forms.ToolBarButton();
            this.tbb_DeleteDS = new System.Windows.Forms.ToolBarButton();
            this.tbb_Seperator2 = new System.Windows.Forms.ToolBarButton();
            this.tbb_LoadDS = new System.Windows.Forms.ToolBarButton();
            this.tbb_Separator3 = new System.Windows.Forms.ToolBarButton();
            this.tbb_Test = new System.Windows.Forms.ToolBarButton();
            this.lvDatasources = new IxveMex.UtilityLibrary.WinControls.ListViewEx();
            this.colRSName = new System.Windows.Forms.ColumnHeader();
            this.colRSDescription = new System.Windows.Forms.ColumnHeader();
            this.colRSEnabled = new System.Windows.Forms.ColumnHeader();
            this.colRSAgenPoolSize = new System.Windows.Forms.ColumnHeader();
            this.colRSMaxFetchHours = new System.Windows.Forms.ColumnHeader();
            this.colRSTZOffset = new System.Windows.Forms.ColumnHeader();
            this.colRSTest = new System.Windows.Forms.ColumnHeader();
            this.colRSDeletePending = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // imgToolBar
            // 
            this.imgToolBar.ImageSize = ((System.Drawing.Size)(resources.GetObject("imgToolBar.ImageSize")));
            this.imgToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgToolBar.ImageStream")));
            this.imgToolBar.TransparentColor = System.Drawing.Color.Transparent;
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
                                                                                        this.tbb_Property,
                                                                                        this.tbb_Separator,
                                                                                        this.tbb_AddDS,
                                                                                        this.tbb_DeleteDS,
                                                                                        this.tbb_Seperator2,
                                                                                        this.tbb_LoadDS,
                                                                                        this.tbb_Separator3,
                                                                                        this.tbb_Test});
            this.toolBar.ButtonSize = ((System.Drawing.Size)(resources.GetObject("toolBar.ButtonSize")));
            this.toolBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("toolBar.Dock")));
            this.toolBar.DropDownArrows = ((bool)(resources.GetObject("toolBar.DropDownArrows")));
            this.toolBar.Enabled = ((bool)(resources.GetObject("toolBar.Enabled")));
            this.toolBar.Font = ((System.Drawing.Font)(resources.GetObject("toolBar.Font")));
            this.toolBar.ImageList = this.imgToolBar;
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
            this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.OnToolBarButtonClick);
            // 
            // tbb_Property
            // 
            this.tbb_Property.Enabled = ((bool)(resources.GetObject("tbb_Property.Enabled")));
            this.tbb_Property.ImageIndex = ((int)(resources.GetObject("tbb_Property.ImageIndex")));
            this.tbb_Property.Text = resources.GetString("tbb_Property.Text");
            this.tbb_Property.ToolTipText = resources.GetString("tbb_Property.ToolTipText");
            this.tbb_Property.Visible = ((bool)(resources.GetObject("tbb_Property.Visible")));
            // 
            // tbb_Separator
            // 
            this.tbb_Separator.Enabled = ((bool)(resources.GetObject("tbb_Separator.Enabled")));
            this.tbb_Separator.ImageIndex = ((int)(resources.GetObject("tbb_Separator.ImageIndex")));
            this.tbb_Separator.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.tbb_Separator.Text = resources.GetString("tbb_Separator.Text");
            this.tbb_Separator.ToolTipText = resources.GetString("tbb_Separator.ToolTipText");
            this.tbb_Separator.Visible = ((bool)(resources.GetObject("tbb_Separator.Visible")));
            // 
            // tbb_AddDS
            // 
            this.tbb_AddDS.Enabled = ((bool)(resources.GetObject("tbb_AddDS.Enabled")));
            this.tbb_AddDS.ImageIndex = ((int)(resources.GetObject("tbb_AddDS.ImageIndex")));
            this.tbb_AddDS.Text = resources.GetString("tbb_AddDS.Text");
            this.tbb_AddDS.ToolTipText = resources.GetString("tbb_AddDS.ToolTipText");
            this.tbb_AddDS.Visible = ((bool)(resources.GetObject("tbb_AddDS.Visible")));
            // 
            // tbb_DeleteDS
            // 
            this.tbb_DeleteDS.Enabled = ((bool)(resources.GetObject("tbb_DeleteDS.Enabled")));
            this.tbb_DeleteDS.ImageIndex = ((int)(resources.GetObject("tbb_DeleteDS.ImageIndex")));
            this.tbb_DeleteDS.Text = resources.GetString("tbb_DeleteDS.Text");
            this.tbb_DeleteDS.ToolTipText = resources.GetString("tbb_DeleteDS.ToolTipText");
            this.tbb_DeleteDS.Visible = ((bool)(resources.GetObject("tbb_DeleteDS.Visible")));
            // 
            // tbb_Seperator2
            // 
            this.tbb_Seperator2.Enabled = ((bool)(resources.GetObject("tbb_Seperator2.Enabled")));
            this.tbb_Seperator2.ImageIndex = ((int)(resources.GetObject("tbb_Seperator2.ImageIndex")));
            this.tbb_Seperator2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.tbb_Seperator2.Text = resources.GetString("tbb_Seperator2.Text");
            this.tbb_Seperator2.ToolTipText = resources.GetString("tbb_Seperator2.ToolTipText");
            this.tbb_Seperator2.Visible = ((bool)(resources.GetObject("tbb_Seperator2.Visible")));
            // 
            // tbb_LoadDS
            // 
            this.tbb_LoadDS.Enabled = ((bool)(resources.GetObject("tbb_LoadDS.Enabled")));
            this.tbb_LoadDS.ImageIndex = ((int)(resources.GetObject("tbb_LoadDS.ImageIndex")));
            this.tbb_LoadDS.Text = resources.GetString("tbb_LoadDS.Text");
            this.tbb_LoadDS.ToolTipText = resources.GetString("tbb_LoadDS.ToolTipText");
            this.tbb_LoadDS.Visible = ((bool)(resources.GetObject("tbb_LoadDS.Visible")));
            // 
            // tbb_Separator3
            // 
            this.tbb_Separator3.Enabled = ((bool)(resources.GetObject("tbb_Separator3.Enabled")));
            this.tbb_Separator3.ImageIndex = ((int)(resources.GetObject("tbb_Separator3.ImageIndex")));
            this.tbb_Separator3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.tbb_Separator3.Text = resources.GetString("tbb_Separator3.Text");
            this.tbb_Separator3.ToolTipText = resources.GetString("tbb_Separator3.ToolTipText");
            this.tbb_Separator3.Visible = ((bool)(resources.GetObject("tbb_Separator3.Visible")));
            // 
            // tbb_Test
            // 
            this.tbb_Test.Enabled = ((bool)(resources.GetObject("tbb_Test.Enabled")));
            this.tbb_Test.ImageIndex = ((int)(resources.GetObject("tbb_Test.ImageIndex")));
            this.tbb_Test.Text = resources.GetString("tbb_Test.Text");
            this.tbb_Test.ToolTipText = resources.GetString("tbb_Test.ToolTipText");
            this.tbb_Test.Visible = ((bool)(resources.GetObject("tbb_Test.Visible")));
            // 
            // lvDatasources
            // 
            this.lvDatasources.AccessibleDescription = resources.GetString("lvDatasources.AccessibleDescription");
            this.lvDatasources.AccessibleName = resources.GetString("lvDatasources.AccessibleName");
            this.lvDatasources.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvDatasources.Alignment")));
            this.lvDatasources.AllowColumnReorder = true;
            this.lvDatasources.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvDatasources.Anchor")));
            this.lvDatasources.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvDatasources.BackgroundImage")));
            this.lvDatasources.CheckBookEvenRowBackColor = System.Drawing.Color.Empty;
            this.lvDatasources.CheckBookEvenRowForeColor = System.Drawing.Color.Empty;
            this.lvDatasources.CheckBookLookEnabled = false;
            this.lvDatasources.CheckBookOddRowBackColor = System.Drawing.Color.Empty;
            this.lvDatasources.CheckBookOddRowForeColor = System.Drawing.Color.Empty;
            this.lvDatasources.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                             this.colRSName,
                                                                                             this.colRSDescription,
                                                                                             this.colRSEnabled,
                                                                                             this.colRSAgenPoolSize,
                                                                                             this.colRSMaxFetchHours,
                                                                                             this.colRSTZOffset,
                                                                                             this.colRSTest,
                                                                                             this.colRSDeletePending});
            this.lvDatasources.DataLoading = false;
            this.lvDatasources.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvDatasources.Dock")));
            this.lvDatasources.Enabled = ((bool)(resources.GetObject("lvDatasources.Enabled")));
            this.lvDatasources.Font = ((System.Drawing.Font)(resources.GetObject("lvDatasources.Font")));
            this.lvDatasources.FullRowSelect = true;
            this.lvDatasources.HeaderColor = System.Drawing.Color.Empty;
            this.lvDatasources.HeaderImageList = null;
            this.lvDatasources.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvDatasources.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvDatasources.ImeMode")));
            this.lvDatasources.LabelWrap = ((bool)(resources.GetObject("lvDatasources.LabelWrap")));
            this.lvDatasources.Location = ((System.Drawing.Point)(resources.GetObject("lvDatasources.Location")));
            this.lvDatasources.Name = "lvDatasources";
            this.lvDatasources.PaintSortedColumnBackground = false;
            this.lvDatasources.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvDatasources.RightToLeft")));
            this.lvDatasources.Size = ((System.Drawing.Size)(resources.GetObject("lvDatasources.Size")));
            this.lvDatasources.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvDatasources.SortingEnabled = true;
            this.lvDatasources.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.lvDatasources.TabIndex = ((int)(resources.GetObject("lvDatasources.TabIndex")));
            this.lvDatasources.Text = resources.GetString("lvDatasources.Text");
            this.lvDatasources.View = System.Windows.Forms.View.Details;
            this.lvDatasources.Visible = ((bool)(resources.GetObject("lvDatasources.Visible")));
            this.lvDatasources.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvDatasources_MouseUp);
            // 
            // colRSName
            // 
            this.colRSName.Text = resources.GetString("colRSName.Text");
            this.colRSName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colRSName.TextAlign")));
            this.colRSName.Width = ((int)(resources.GetObject("colRSName.Width")));
            // 
            // colRSDescription
            // 
            this.colRSDescription.Text = resources.GetString("colRSDescription.Text");
            this.colRSDescription.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colRSDescription.TextAlign")));
            this.colRSDescription.Width = ((int)(resources.GetObject("colRSDescription.Width")));
            // 
            // colRSEnabled
            // 
            this.colRSEnabled.Text = resources.GetString("colRSEnabled.Text");
            this.colRSEnabled.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colRSEnabled.TextAlign")));
            this.colRSEnabled.Width = ((int)(resources.GetObject("colRSEnabled.Width")));
            // 
            // colRSAgenPoolSize
            // 
            this.colRSAgenPoolSize.Text = resources.GetString("colRSAgenPoolSize.Text");
            this.colRSAgenPoolSize.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colRSAgenPoolSize.TextAlign")));
            this.colRSAgenPoolSize.Width = ((int)(resources.GetObject("colRSAgenPoolSize.Width")));
            // 
            // colRSMaxFetchHours
            // 
            this.colRSMaxFetchHours.Text = resources.GetString("colRSMaxFetchHours.Text");
            this.colRSMaxFetchHours.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colRSMaxFetchHours.TextAlign")));
            this.colRSMaxFetchHours.Width = ((int)(resources.GetObject("colRSMaxFetchHours.Width")));
            // 
            // colRSTZOffset
            // 
            this.colRSTZOffset.Text = resources.GetString("colRSTZOffset.Text");
            this.colRSTZOffset.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colRSTZOffset.TextAlign")));
            this.colRSTZOffset.Width = ((int)(resources.GetObject("colRSTZOffset.Width")));
            // 
            // colRSTest
            // 
            this.colRSTest.Text = resources.GetString("colRSTest.Text");
            this.colRSTest.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colRSTest.TextAlign")));
            this.colRSTest.Width = ((int)(resources.GetObject("colRSTest.Width")));
            // 
            // colRSDeletePending
            // 
            this.colRSDeletePending.Text = resources.GetString("colRSDeletePending.Text");
            this.colRSDeletePending.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colRSDeletePending.TextAlign")));
            this.colRSDeletePending.Width = ((int)(resources.GetObject("colRSDeletePending.Width")));
            // 
            // frmDatasources
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.lvDatasources);
            this.Controls.Add(this.toolBar);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "frmDatasources";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmDatasources_Closing);
            this.Load += new System.EventHandler(this.frmDatasources_Load);
            this.ResumeLayout(false);

        }
		#endregion

		#region Control Event Routines

		/// <summary>
		/// Sets up the cache refresh and the timer, loads and sorts the first view synchronously,
		/// and only then starts the timer.
		/// </summary>
		private void frmDatasources_Load(object sender, System.EventArgs e)
		{
			// Start the timer
			_eServer.DatasourceData.SetRefresh(1);
			_eServer.DatasourceData.AutoRefresh = CPreferences.RefreshEnabledDatasources;
			_refreshTimer = new System.Windows.Forms.Timer();
			if (CPreferences.RefreshEnabledDatasources)
			{
				// RefreshRateDatasources is read as seconds; for example, 30 becomes an interval
				// of 30000 ms.
				TimeSpan RefreshWithTimeSpan = new TimeSpan(0, 0, CPreferences.RefreshRateDatasources);
				_refreshTimer.Interval = (int) RefreshWithTimeSpan.TotalMilliseconds;
			}
			else 
			{
				// With auto refresh off, the form still ticks at the default form interval and
				// reads the cache again.
				_refreshTimer.Interval = (int)  Constants.Default_Form_Refresh_Time.TotalMilliseconds;
			}
			// Set the intervals in miliseconds
			_refreshTimer.Tick += new EventHandler(_refreshTimer_Tick);

			// Force the first update to be synchrounous
            LoadDatasources();

			// An empty cache leaves nothing to select.
			if (lvDatasources.Items.Count > 0)
			{
				lvDatasources.Items[0].Selected = true;
			}

			// Always display list view sorted
			lvDatasources.Sort();

			// The timer is enabled only after the first load and sort are done.
			_refreshTimer.Enabled = true;

			lvDatasources.Focus();
		}

		/// <summary>
		/// Stops the timer while it reloads and restarts it at the end, so a slow reload does not
		/// run again before it finishes. The toolbar handler also calls this directly to refresh
		/// after an action.
		/// </summary>
		private void _refreshTimer_Tick(object sender, EventArgs e)
		{
			_refreshTimer.Enabled = false;//freeze the timer
			// TIMER HAS FIRED.
			// Need to go back to the server
			// for current information
			//
			string refresh = "AutoRefresh: "+DateTime.Now.ToLongTimeString();
			// Shows the previous refresh time next to the current time; dtEnd is updated only
			// after this reload completes.
			refresh += " Last Refresh: " + dtEnd.ToLongTimeString();
			this.RaiseStatusMessage(new CStatusMessageArgs(refresh,  CStatusMessageArgs.AlertLevels.Notice));
			
			// Perform the update here.
            LoadDatasources();
			// Always display list view sorted
			lvDatasources.Sort();
			// Once the reload is done, the status goes back to the form title.
			RaiseStatusMessage(new CStatusMessageArgs(this.Text, CStatusMessageArgs.AlertLevels.Info));
			dtEnd = DateTime.Now;
			_refreshTimer.Enabled = true;//unfreeze the timer
		}

		#endregion
        

        /// <summary>
        /// Calls the function to load either the global datasources or remote datasource
        /// </summary>
        private void LoadDatasources()
        {
            // _displayGlobalOnly was set in the constructor and selects both the row filter and
            // the kind of row used.
            if (_displayGlobalOnly)
            {
                LoadGlobalDatasources();
            }
            else
            {
                LoadLocalDatasources();
            }
        }

        /// <summary>
        /// Get datasources from the datasource cache on the .NET Server
        /// </summary>
        private void LoadGlobalDatasources()
        {
            // Takes the datasource collection from the server cache; the rows are made to match it
            // in two passes.
            CDatasources cachedCopy = _eServer.DatasourceData.GetDatasources();

            //Remove the entry from the grid if we no longer have that entry in our local cache
            for (int i = lvDatasources.Items.Count - 1; i >= 0; i--)
            {
                ListViewItem lvi = lvDatasources.Items[i];
                CDatasource ds = lvi.Tag as CDatasource;
                // A row whose Tag is no longer a value in the cache is removed together with its
                // embedded editors.
                if (!cachedCopy.ContainsValue(ds))
                {
                    RemoveLVI(lvi);
                }
            }

            // Holds the collection's SyncRoot while enumerating Values, so code that takes the
            // same lock cannot change it during the loop.
            lock (cachedCopy.SyncRoot)
            {
                //Loop through all the datasources in the cached collection
                foreach (CDatasource ds in cachedCopy.Values)
                {
                    //Update new entries in the cache. If it cannot be found, add it to the listview
                    if (!UpdateLV(ds))
                    {
                        AddDS(ds);
                    }

                    //Synchronize the embedded controls with new lvi entries
                    lvDatasources.UpdateEmbeddedControls();

                }
            }
        }

        /// <summary>
        /// Same two-pass matching as the global load. Only datasources that are configured on the
        /// enterprise server and are not the enterprise server itself get rows.
        /// </summary>
        private void LoadLocalDatasources()
        {
            CDatasources cachedCopy = _eServer.DatasourceData.GetDatasources();

            //Remove the entry from the grid if we no longer have that entry in our local cache
            for (int i = lvDatasources.Items.Count - 1; i >= 0; i--)
            {
                ListViewItem lvi = lvDatasources.Items[i];
                CDatasource ds = lvi.Tag as CDatasource;
                if (!cachedCopy.ContainsValue(ds))
                {
                    RemoveLVI(lvi);
                }
                else
                {
                    // A row still in the cache is also removed once its datasource is no longer
                    // configured on the enterprise server.
                    if (!(ds.WmDSV.configuredOnEnterpriseServer))
                    {
                        RemoveLVI(lvi);
                    }
                }
            }

            lock (cachedCopy.SyncRoot)
            {
                //Loop through all the datasources in the cached collection
                foreach (CDatasource ds in cachedCopy.Values)
                {
                    // Example: a datasource with enterpriseServer false and
                    // configuredOnEnterpriseServer true is updated or added; one with either flag
                    // the other way is skipped.
                    if ((!(ds.WmDSV.enterpriseServer)) && (ds.WmDSV.configuredOnEnterpriseServer))
                    {
                        //Update new entries in the cache. If it cannot be found, add it to the listview
                        if (!UpdateLV(ds))
                        {
                            AddDS(ds);
                        }
                    }

                    //Synchronize the embedded controls with new lvi entries
                    lvDatasources.UpdateEmbeddedControls();
                }
            }
        }

        /// <summary>
        /// Update the datasource that is in the listview
        /// Preformance reasons to see if we need to replace the whole list
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        private bool UpdateLV(CDatasource ds)
        {
            // Compares each row's Tag with CDatasource.Equals and stops at the first match. It
            // returns false only when no row matched, which tells the caller to add one.
            foreach (ListViewItem listItem in lvDatasources.Items)
            {
                CDatasource currentItem = listItem.Tag as CDatasource;
                if (currentItem.Equals(ds))
                {
                    if (_displayGlobalOnly)
                    {
                        UpdateGlobalLVI(listItem, ds);
                    }
                    else
                    {
                        UpdateLocalLVI(listItem, ds);
                    }
                    return true;
                }
            }
            //Can not find the listview item that should represent the datasource
            return false;
        }

        /// <summary>
        /// Update the listviewitem for a datasource whose information have changed
        /// This is for the file server datasources only.  With the file server datasources, there are only
        /// name and description.
        /// </summary>
        /// <param name="lvi"></param>
        /// <param name="ds"></param>
        private void UpdateGlobalLVI(ListViewItem lvi, CDatasource ds)
        {
            ListViewItem.ListViewSubItem cellEditor = null;
            // The sub-item index comes from the column's current position, which in global mode
            // differs from the designer order.
            cellEditor = lvi.SubItems[lvDatasources.Columns.IndexOf(colRSName)];
            SetLVSIValue(cellEditor, ds.Name);
            cellEditor = lvi.SubItems[lvDatasources.Columns.IndexOf(colRSDescription)];
            SetLVSIValue(cellEditor, ds.WmDSV.description);
        }

        /// <summary>
        /// Update the listviewitem for a datasource whose information have changed
        /// This is for the normal datasources.  
        /// </summary>
        /// <param name="lvi"></param>
        /// <param name="ds"></param>
        private void UpdateLocalLVI(ListViewItem lvi, CDatasource ds)
        {
            ListViewItem.ListViewSubItem cellEditor = null;
            CheckBox chk = null;
            NumericTextBox txt = null;
            NumericTextBox txtMaxFetchHours = null;
            cellEditor = lvi.SubItems[lvDatasources.Columns.IndexOf(colRSName)];
            SetLVSIValue(cellEditor, ds.Name);
            cellEditor = lvi.SubItems[lvDatasources.Columns.IndexOf(colRSDescription)];
            SetLVSIValue(cellEditor, ds.WmDSV.description);
            // The checkbox below is set from the cell text just written, so the string form of
            // active must parse back with bool.Parse.
            cellEditor = lvi.SubItems[lvDatasources.Columns.IndexOf(colRSEnabled)];
            SetLVSIValue(cellEditor, ds.WmDSV.active.ToString());
            // Setting Checked raises OnEnabledCheckedChanged. That handler sends a change only
            // when Checked differs from active, so copying active into the box during a refresh is
            // not written back.
            chk = lvDatasources.GetEmbeddedControl(cellEditor).Control as CheckBox;
            chk.Checked = bool.Parse(cellEditor.Text);
            cellEditor = lvi.SubItems[lvDatasources.Columns.IndexOf(colRSAgenPoolSize)];
            SetLVSIValue(cellEditor, ds.WmDSV.maxAgents.ToString());
            // The numeric editors only show the cached values here; changes are sent from their
            // LostFocus handlers.
            txt = lvDatasources.GetEmbeddedControl(cellEditor).Control as NumericTextBox;
            txt.Text = cellEditor.Text;
            cellEditor = lvi.SubItems[lvDatasources.Columns.IndexOf(colRSMaxFetchHours)];
            SetLVSIValue(cellEditor, ds.WmDSV.maxFetchHours.ToString());
            txtMaxFetchHours = lvDatasources.GetEmbeddedControl(cellEditor).Control as NumericTextBox;
            txtMaxFetchHours.Text = cellEditor.Text;
            cellEditor = lvi.SubItems[lvDatasources.Columns.IndexOf(colRSTZOffset)];
            // The time zone offset is display text only and has no editor.
            SetLVSIValue(cellEditor, ds.TimeZoneOffset);
            cellEditor = lvi.SubItems[lvDatasources.Columns.IndexOf(colRSDeletePending)];
            SetLVSIValue(cellEditor, ds.WmDSV.deleted.ToString());
            // Runs after the delete-pending cell is written, because SetRowColor reads that cell
            // to decide how to treat the checkbox.
            SetRowColor(lvi, chk.Checked);
        }


        /// <summary>
        /// Writes only when the text differs, treating null as empty, so cells that have not
        /// changed are left alone on each refresh.
        /// </summary>
        private void SetLVSIValue(ListViewItem.ListViewSubItem lvsi, string newValue)
        {
            string checkwith = (newValue != null) ? newValue : "";
            if (!lvsi.Text.Equals(checkwith))
            {
                lvsi.Text = checkwith;
            }
        }

        /// <summary>
        /// Add a datasource to the listview.  Component manages the controls
        /// </summary>
        /// <param name="ds"></param>
        private void AddDS(CDatasource ds)
        {
            // A null datasource adds nothing; the global add path can pass the wizard's result
            // straight in.
            if (ds == null)
                return;

            ListViewItem listItem = null;

            // The blank row, with its embedded editors, is created before any value is filled in.
            listItem = GetNewRow();

            // The Tag must be set before the update. Setting the checkbox raises
            // OnEnabledCheckedChanged, which finds the datasource through the checkbox Tag and
            // then this row's Tag.
            listItem.Tag = ds;

            // BlockMode stays on while the row is filled, which covers any change the checkbox
            // handler sends, and is turned off afterward.
            _eServer.DatasourceData.BlockMode = true;
            if (_displayGlobalOnly)
            {
                UpdateGlobalLVI(listItem, ds);
            }
            else
            {
                UpdateLocalLVI(listItem, ds);
            }
            _eServer.DatasourceData.BlockMode = false;
        }


        /// <summary>
        /// Removing a listviewitem from the listview, it removes the controls from the data grid too
        /// </summary>
        /// <param name="lvi"></param>
        private void RemoveLVI(ListViewItem lvi)
        {
            // Each embedded editor is unregistered and removed from the list view's Controls
            // before the row itself is removed.
            foreach (ListViewItem.ListViewSubItem lvsi in lvi.SubItems)
            {
                ListViewEmbeddedControl cellEditor = lvDatasources.GetEmbeddedControl(lvsi);
                if (cellEditor != null)
                {
                    //remove the control from the grid first
                    lvDatasources.RemoveEmbeddedControl(lvsi, cellEditor.Control);
                    lvDatasources.Controls.Remove(cellEditor.Control);
                }

            }

            lvi.Remove();
        }

        /// <summary>
        /// Get a new blank row in the list view
        /// </summary>
        /// <returns></returns>
        private ListViewItem GetNewRow()
        {
            ListViewItem.ListViewSubItem cellEditor = null;
            CheckBox Enabled = null;
            NumericTextBox Slider = null;
            NumericTextBox txtMaxFetchHours = null;

            // The item is sub-item 0, so the loop from 1 adds one blank per remaining column.
            // Eight columns give seven extra sub-items in the full view; three columns give two in
            // global mode.
            ListViewItem listItem = lvDatasources.Items.Add("");
            for (int i = 1; i < lvDatasources.Columns.Count; i++)
            {
                listItem.SubItems.Add("");
            }

            // Only the full view gets embedded editors; global rows are plain text.
            if (!_displayGlobalOnly)
            {
                cellEditor = listItem.SubItems[lvDatasources.Columns.IndexOf(colRSEnabled)];
                Enabled = new System.Windows.Forms.CheckBox();
                Enabled.CheckAlign = ContentAlignment.MiddleCenter;
                Enabled.CheckedChanged += new EventHandler(OnEnabledCheckedChanged);
                // Each editor's Tag is its row, and the row's Tag is the datasource; the event
                // handlers use this chain.
                Enabled.Tag = listItem;
                Enabled.Enabled = _allowEdit;
                lvDatasources.AddEmbeddedControl(cellEditor, Enabled);

                cellEditor = listItem.SubItems[lvDatasources.Columns.IndexOf(colRSAgenPoolSize)];
                Slider = new NumericTextBox();
                // A range of 0 to 100 is set through a Size value. The box is read-only for users
                // without edit rights.
                Slider.SetRange = new Size(0, 100);
                Slider.BorderStyle = BorderStyle.None;
                // The value is sent when the box loses focus, not on each keystroke.
                Slider.LostFocus += new EventHandler(txtMaxAgents_LostFocus);
                Slider.Tag = listItem;
                Slider.ReadOnly = !_allowEdit;
                lvDatasources.AddEmbeddedControl(cellEditor, Slider);

                cellEditor = listItem.SubItems[lvDatasources.Columns.IndexOf(colRSMaxFetchHours)];
                txtMaxFetchHours = new NumericTextBox();
                // 1 to 24, the same range that txtMaxFetchHours_LostFocus checks before sending.
                txtMaxFetchHours.SetRange = new Size(1, 24);
                txtMaxFetchHours.BorderStyle = BorderStyle.None;
                txtMaxFetchHours.LostFocus += new EventHandler(txtMaxFetchHours_LostFocus);
                txtMaxFetchHours.Tag = listItem;
                txtMaxFetchHours.ReadOnly = !_allowEdit;
                lvDatasources.AddEmbeddedControl(cellEditor, txtMaxFetchHours);
            }
            return listItem;
        }

        /// <summary>
        /// Set the background color of the line based on whether it is enabled or not
        /// </summary>
        /// <param name="lvi"></param>
        /// <param name="Enabled"></param>
        private void SetRowColor(ListViewItem lvi, bool Enabled)
        {
            // A row counts as enabled only if the datasource is active and the user may edit, so
            // read-only users see every row in the darker color.
            Enabled = (Enabled && _allowEdit);
            System.Drawing.Color rowBackColor;
            if (Enabled)
                rowBackColor = SystemColors.ControlLightLight;
            else
                rowBackColor = SystemColors.ControlLight;

            // Colors every cell, then sets the enabled state and color of any editor in that cell.
            for (int i = 0; i < lvi.SubItems.Count; i++)
            {

                lvi.SubItems[i].BackColor = rowBackColor;

                //Set embedded controls so that the row is entirely disabled
                ListViewEmbeddedControl cellEditor = lvDatasources.GetEmbeddedControl(lvi.SubItems[i]);
                if (cellEditor != null)
                {
                    Control ctrl = cellEditor.Control;
                    // The enabled checkbox is found by its current column position and handled
                    // apart from the other editors.
                    int EnabledIndex = lvi.ListView.Columns.IndexOf(colRSEnabled);
                    if (ctrl != null)
                    {
                        // Every editor except the enabled checkbox follows the row state, taking
                        // the item's BackColor.
                        if (!i.Equals(EnabledIndex))
                        {
                            ctrl.Enabled = Enabled;
                            ctrl.BackColor = lvi.BackColor;
                        }
                        else //special handling for the enabled checkbox
                        {
                            int NDXDeleted = lvi.ListView.Columns.IndexOf(colRSDeletePending);
                            bool IsDeleted = false;
                            // An empty delete-pending cell counts as not deleted; otherwise the
                            // text must be True or False.
                            if (lvi.SubItems[NDXDeleted].Text.Length > 0)
                                IsDeleted = bool.Parse(lvi.SubItems[NDXDeleted].Text);

                            // A delete-pending row locks its checkbox like the rest of the row.
                            // Otherwise the checkbox stays usable for anyone with edit rights, so
                            // a disabled datasource can be turned back on.
                            if (IsDeleted)
                            {
                                ctrl.Enabled = Enabled;
                                ctrl.BackColor = lvi.BackColor;
                            }
                            else
                            {
                                ctrl.Enabled = _allowEdit;
                                ctrl.BackColor = System.Drawing.SystemColors.ControlLightLight;
                            }

                        }
                    }
                }
            }
        }

        private void OnToolBarButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // The wait cursor acts as a busy flag, so a click during another action is ignored.
            if (this.Cursor == Cursors.WaitCursor)
                return;

            this.Cursor = Cursors.WaitCursor;

            // Pauses the refresh so rows are not rebuilt while a dialog or server call runs. The
            // end of this method refreshes and restarts the timer.
            _refreshTimer.Enabled = false;

            if (e.Button.Equals(tbb_Property))
            {
                // Editors must confirm a warning for each selected row before its wizard opens;
                // users without edit rights open it directly.
                foreach (ListViewItem lvi in lvDatasources.SelectedItems)
                {
                    DialogResult dlgResult = DialogResult.No;

                    if (_allowEdit)
                    {
                        dlgResult = MessageBox.Show(Messages.GetString(_className, "Warning.Msg"),
                            Messages.GetString(_className, "Warning.Title"), MessageBoxButtons.YesNo);
                    }
                    else
                    {
                        dlgResult = DialogResult.Yes;
                    }

                    if (dlgResult == DialogResult.Yes)
                    {
                        CDatasource ds = lvi.Tag as CDatasource;
                        wizNewDatasource wizNewDS = new wizNewDatasource(_eServer, ds);
                        wizNewDS.ShowDialog();
                    }
                }
            }
            else if (e.Button.Equals(tbb_AddDS))
            {
                // If we re displaying the file server only, just give them the wizNewdataDS
                if (_displayGlobalOnly)
                {
                    wizNewDatasource wizNewDS = new wizNewDatasource(_eServer);
                    DialogResult result = wizNewDS.ShowDialog();
                    // Any result other than Cancel adds the wizard's datasource; AddDS ignores a
                    // null one.
                    if (result != DialogResult.Cancel)
                    {
                        AddDS(wizNewDS.Datasource);
                    }
                }
                else
                {
                    bool IsRestored = false;

                    //if we are not displaying the filemanager datasources
                    //check all the datasources to see if there is delete pending
                    //if there is, ask the user if they wish to restore it instead of adding one
                    if (!_displayGlobalOnly)
                    {

                        // Selected rows marked for deletion are restored instead of adding new
                        // ones: deleted is cleared and sent under EditLock, and the cell is
                        // updated. If any row is restored, the add wizard is skipped.
                        ArrayList undeleted = new ArrayList();
                        for (int i = 0; i < lvDatasources.SelectedItems.Count; i++)
                        {
                            ListViewItem lvi = lvDatasources.SelectedItems[i];
                            CDatasource ds = lvi.Tag as CDatasource;

                            if (ds.WmDSV.deleted)
                            {
                                ds.EditLock = true;
                                ds.WmDSV.deleted = false;
                                _eServer.DatasourceData.ModifyDatasourceLocal(ds);
                                ds.EditLock = false;

                                lvi.SubItems[lvDatasources.Columns.IndexOf(colRSDeletePending)].Text = false.ToString();

                                undeleted.Add(ds);
                            }
                        }

                        if (undeleted.Count > 0)
                        {
                            IsRestored = true;
                            // The message starts with Undelete.1, and Undelete.2 is formatted once
                            // for each restored name.
                            StringBuilder message = new StringBuilder(Messages.GetString(_className, "Undelete.1"), 256);
                            string xMessage = Messages.GetString(_className, "Undelete.2");
                            foreach (CDatasource ds in undeleted)
                            {
                                message.AppendFormat(xMessage, ds.Name);
                            }

                            MessageBox.Show(message.ToString());
                        }
                    }

                    // If we are not restoring a deleted datasource, get a newdata source wizard
                    if (!IsRestored)
                    {
                        wizAddDatasource wizNewDS = new wizAddDatasource(_eServer);
                        DialogResult result = wizNewDS.ShowDialog();

                        if (result != DialogResult.Cancel)
                        {
                            // BeginUpdate holds off repainting while several rows may be added,
                            // until EndUpdate below.
                            lvDatasources.BeginUpdate();

                            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                            foreach (ListViewItem lvItem in wizNewDS.SelectedDatasources)
                            {
                                CDatasource ds = lvItem.Tag as CDatasource;

                                _eServer.DatasourceData.AddDatasourceToEnterprise(ds);

                                // The error is read right after each add. Only datasources added
                                // without error get a row; for a failure, a message shows the text
                                // passed through StripRMIFromMessage.
                                Exception addError = _eServer.DatasourceData.LastServerCallError;
                                if (addError == null)
                                {
                                    AddDS(ds);
                                }
                                else
                                {
                                    MessageBox.Show(string.Format(Messages.GetString(_className, "AddRemoteDS.Error"), Constants.StripRMIFromMessage(addError.Message)));
                                }
                            }

                            System.Windows.Forms.Cursor.Current = Cursors.Default;

                            lvDatasources.UpdateEmbeddedControls();
                            lvDatasources.EndUpdate();
                        }
                        // The wizard held its data sources for this add; added or cancelled, they are released.
                        foreach (ListViewItem lvItem in wizNewDS.SelectedDatasources)
                            ((CDatasource)lvItem.Tag).EditLock = false;
                    }
                }

                // The data cache is cleared after every add path, whether or not anything changed.
                _eServer.Data.ClearCache();
            }
            else if (e.Button.Equals(tbb_DeleteDS))
            {
                //Ask if they really want to delete the datasource(s)
                DialogResult dlgResult = DialogResult.No;
                // Editors must confirm once for the whole selection; users without edit rights
                // skip the prompt.
                if (_allowEdit)
                {
                    dlgResult = MessageBox.Show(Messages.GetString(_className, "Delete.Msg"),
                        Messages.GetString(_className, "Delete.Title"), MessageBoxButtons.YesNo);
                }
                else
                {
                    dlgResult = DialogResult.Yes;
                }
                if (dlgResult == DialogResult.Yes)
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    //Loop through all the selected items, last first since items may be removed
                    for (int i = lvDatasources.SelectedItems.Count - 1; i >= 0; i--)
                    {
                        //remove files or convert it
                        if (_displayGlobalOnly)
                        {
                            // In global mode the datasource is removed from the global store and
                            // its row is removed at once.
                            ListViewItem lvi = lvDatasources.SelectedItems[i];
                            CDatasource ds = lvi.Tag as CDatasource;
                            ds.EditLock = true;
                            _eServer.DatasourceData.RemoveDatasourceFromGlobalStore(ds);
                            ds.EditLock = false;
                            lvi.Remove();
                        }
                        else
                        {
                            ListViewItem lvi = lvDatasources.SelectedItems[i];
                            CDatasource ds = lvi.Tag as CDatasource;

                            //only do this if it is not marked for deletion
                            if (!(ds.WmDSV.deleted))
                            {
                                ds.EditLock = true;
                                ds.WmDSV.active = false;
                                _eServer.DatasourceData.ModifyDatasourceLocal(ds);
                                _eServer.DatasourceData.RemoveDatasourceFromEnterprise(ds);
                                ds.EditLock = false;

                                lvi.SubItems[lvDatasources.Columns.IndexOf(colRSDeletePending)].Text = true.ToString();
                                SetRowColor(lvi, false);
                            }
                        }
                        // Checked after each selected row in either mode. A failure shows a
                        // message and the loop moves on to the next row.
                        if (_eServer.DatasourceData.LastServerCallError != null)
                        {
                            MessageBox.Show(string.Format(Messages.GetString(_className, "Error"), _eServer.DatasourceData.LastServerCallErrorMsg));
                        }
                    }

                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                }
            }
            else if (e.Button.Equals(tbb_LoadDS))
            {
                wizLoadDatasources loadWizard = new wizLoadDatasources(_eServer);
                loadWizard.ShowDialog();
                loadWizard.Dispose();
                loadWizard = null;
                _eServer.Data.ClearCache();
            }
            else if (e.Button.Equals(tbb_Test))
            {
                // Works in two passes: every selected row is marked untested first, then each is
                // tested in turn, so rows still waiting are shown as such.
                int indexOfTestColumn = lvDatasources.Columns.IndexOf(colRSTest);
                string UntestedMSg = Messages.GetString(_className, "Untested");

                //First mark all selected datasources as untested
                foreach (ListViewItem lvi in lvDatasources.SelectedItems)
                {
                    lvi.SubItems[indexOfTestColumn].Text = UntestedMSg;
                }

                //Now loop and test the check datasource
                foreach (ListViewItem lvi in lvDatasources.SelectedItems)
                {
                    // Disabled datasources are not tested and stay marked untested; in global mode
                    // every row counts as enabled.
                    if (IsDatasourceEnabled(lvi))
                    {
                        CDatasource ds = lvi.Tag as CDatasource;
                        lvi.SubItems[indexOfTestColumn].Text = Messages.GetString(_className, "TestingStarted");
                        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                        // On failure, the cell shows TestingFailed formatted with the last server
                        // error message.
                        if (_eServer.DatasourceData.TestDatasouce(ds))
                        {
                            lvi.SubItems[indexOfTestColumn].Text = Messages.GetString(_className, "TestingPassed");
                        }
                        else
                        {
                            lvi.SubItems[indexOfTestColumn].Text = string.Format(
                                Messages.GetString(_className, "TestingFailed"),
                                _eServer.DatasourceData.LastServerCallErrorMsg);
                        }
                        System.Windows.Forms.Cursor.Current = Cursors.Default;
                    }
                }
            }
 
            // Refreshes at once. The tick handler itself turns the timer back on, so the next line
            // only confirms it.
            _refreshTimer_Tick(sender, new System.EventArgs());
            _refreshTimer.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        private bool IsDatasourceEnabled(ListViewItem lvi)
        {
            // In global mode the column has been removed, so IndexOf returns -1 and the datasource
            // counts as enabled.
            int IndexOfEnablesName = lvi.ListView.Columns.IndexOf(colRSEnabled);
            if (IndexOfEnablesName >= 0)
            {
                ListViewEmbeddedControl CellEditor = lvDatasources.GetEmbeddedControl(lvi.SubItems[IndexOfEnablesName]);
                CheckBox check = CellEditor.Control as CheckBox;
                return check.Checked;
            }
            return true;
        }

        private void lvDatasources_MouseUp(object sender, MouseEventArgs e)
        {
            // The button states change only on mouse release. Delete needs edit rights and a
            // selection; Properties needs only a selection.
            tbb_DeleteDS.Enabled = _allowEdit && (lvDatasources.SelectedItems.Count > 0);
            tbb_Property.Enabled = (lvDatasources.SelectedItems.Count > 0);
        }

        private void OnEnabledCheckedChanged(object sender, EventArgs e)
        {
            // Runs both for user clicks and when UpdateLocalLVI sets Checked during a refresh.
            CheckBox cb = sender as CheckBox;
            ListViewItem listItem = cb.Tag as ListViewItem;
            CDatasource ds = listItem.Tag as CDatasource;
            ds.EditLock = true;
            // Example: a refresh sets Checked to true for an active datasource. Active already
            // equals Checked, so nothing is sent, but the cell and row color are still applied
            // again.
            if (ds.WmDSV.active != cb.Checked)
            {
                ds.WmDSV.active = cb.Checked;
                _eServer.DatasourceData.ModifyDatasourceLocal(ds);
            }

            listItem.SubItems[lvDatasources.Columns.IndexOf(colRSEnabled)].Text = cb.Checked.ToString();

            SetRowColor(listItem, cb.Checked);
            ds.EditLock = false;
            // Clears the data cache after every checkbox event, including those raised by
            // refreshes.
            _eServer.Data.ClearCache();
        }

        private void txtMaxAgents_LostFocus(object sender, System.EventArgs e)
        {
            TextBox textBox = sender as TextBox;
            ListViewItem lvi = textBox.Tag as ListViewItem;
            CDatasource ds = lvi.Tag as CDatasource;
            ds.EditLock = true;
            // A lone "-" or an empty box is not a number and is left alone. The cell is still
            // synced to the box below.
            if (textBox.Text != "-" && textBox.Text.Length > 0)
            {
                // Example: the box holds 12 and maxAgents is 10. 10 is kept in temp, 12 is written
                // and sent, and on error the box and the datasource both go back to 10.
                if (ds.WmDSV.maxAgents != int.Parse(textBox.Text))
                {
                    int temp = ds.WmDSV.maxAgents;
                    ds.WmDSV.maxAgents = int.Parse(textBox.Text);
                    _eServer.DatasourceData.ModifyDatasourceLocal(ds);

                    //if the update failed, revert the datasource and display a message
                    Exception updateError = _eServer.DatasourceData.LastServerCallError;
                    if (updateError != null)
                    {
                        string msg = _eServer.DatasourceData.LastServerCallErrorMsg;

                        // Clears the error so later checks of LastServerCallError do not report it
                        // again.
                        _eServer.DatasourceData.LastServerCallError = null;
                        _eServer.DatasourceData.SetRefresh(1);
                        MessageBox.Show(
                            string.Format(Messages.GetString(_className, "UpdateError.Msg"), msg),
                            Messages.GetString(_className, "UpdateError.Title"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                        textBox.Text = temp.ToString();
                        ds.WmDSV.maxAgents = temp;
                    }
                    else
                    {
                        this.RaiseStatusMessage(new CStatusMessageArgs("", CStatusMessageArgs.AlertLevels.Info));
                    }
                }
            }
            // The cell takes the box text, which is then the new value, the reverted value or the
            // text that was left alone.
            lvi.SubItems[lvDatasources.Columns.IndexOf(colRSAgenPoolSize)].Text = textBox.Text;
            ds.EditLock = false;
        }

        /// <summary>
        /// This event handler will process the data entered into the 
        /// numerictextbox for maximum fetch hours.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMaxFetchHours_LostFocus(object sender, System.EventArgs e)
        {
            TextBox textBox = sender as TextBox;
            ListViewItem lvi = textBox.Tag as ListViewItem;
            CDatasource ds = lvi.Tag as CDatasource;
            ds.EditLock = true;
            // A lone "-" skips every check. An empty box fails the range test below and is reset
            // to the stored value.
            if (textBox.Text != "-")
            {
                // Only values from 1 to 24 are sent, matching the range set on this box in
                // GetNewRow.
                if (textBox.Text.Length > 0 && int.Parse(textBox.Text) >= 1 & int.Parse(textBox.Text) <= 24)
                {
                    if (ds.WmDSV.maxFetchHours != int.Parse(textBox.Text))
                    {
                        int temp = ds.WmDSV.maxFetchHours;

                        ds.WmDSV.maxFetchHours = int.Parse(textBox.Text);
                        _eServer.DatasourceData.ModifyDatasourceLocal(ds);

                        //if the update failed, revert the datasource and display a message
                        Exception updateError = _eServer.DatasourceData.LastServerCallError;
                        if (updateError != null)
                        {
                            string msg = _eServer.DatasourceData.LastServerCallErrorMsg;

                            _eServer.DatasourceData.LastServerCallError = null;
                            _eServer.DatasourceData.SetRefresh(1);
                            MessageBox.Show(
                                string.Format(Messages.GetString(_className, "UpdateError.Msg"), msg),
                                Messages.GetString(_className, "UpdateError.Title"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);

                            // Undoes a failed update in the box and in the cached datasource.
                            textBox.Text = temp.ToString();
                            ds.WmDSV.maxFetchHours = temp;
                        }
                        else
                        {
                            this.RaiseStatusMessage(new CStatusMessageArgs("", CStatusMessageArgs.AlertLevels.Info));
                        }
                    }
                }
                else
                {
                    // Example: 30 is entered, this message is shown and the box goes back to the
                    // current maxFetchHours; nothing is sent.
                    MessageBox.Show("Maximum Hours to Fetch have to be from 1 to 24. " +
                                              "\nPlease enter a different value.", "Error: Max Fetch Hours Change",
                                              MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBox.Text = ds.WmDSV.maxFetchHours.ToString();
                }
            }
            // The cell takes whatever the box holds once validation or reverting is done.
            lvi.SubItems[lvDatasources.Columns.IndexOf(colRSMaxFetchHours)].Text = textBox.Text;
            ds.EditLock = false;
        }


        /// <summary>
        /// Saves the column widths and form size, which the constructor loads on the next opening.
        /// </summary>
        private void frmDatasources_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Be sure to save all preference state information
            CPreferences.SaveColumnWidths(lvDatasources, _className);
            CPreferences.SaveFormSize(this);
        }


        #region Picker
        /// <summary>
        /// Starts as Cancel, so closing the window without either button reports Cancel.
        /// </summary>
        private DialogResult _dialogResponse = DialogResult.Cancel;

        /// <summary>
        /// Adds OK and Cancel below the list, so that the editor, shown as a dialog, picks data sources.
        /// </summary>
        public void ShowButtonControls(bool show)
        {
            // Passing false adds nothing; the form stays a plain editor.
            if (!show)
                return;
            Panel pnlButtons = new Panel();
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 36;
            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // Positions come from the panel's width when it is created; the right anchor keeps
            // them in place when the form is resized.
            btnOK.Location = new Point(pnlButtons.Width - 170, 6);
            // Both buttons record a response and close the form without setting its DialogResult,
            // so callers read DialogResponse instead.
            btnOK.Click += delegate { _dialogResponse = DialogResult.OK; Close(); };
            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCancel.Location = new Point(pnlButtons.Width - 85, 6);
            btnCancel.Click += delegate { _dialogResponse = DialogResult.Cancel; Close(); };
            pnlButtons.Controls.AddRange(new Control[] { btnOK, btnCancel });
            this.Controls.Add(pnlButtons);
            // Moved to the front of the z-order, which WinForms docks last, so the list is laid
            // out around the new bottom panel.
            lvDatasources.BringToFront();
            // Enter and Escape trigger OK and Cancel.
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        public DialogResult DialogResponse
        {
            get { return _dialogResponse; }
        }

        /// <summary>
        /// Returns the list view's own selection collection; a caller reads it once the dialog
        /// closes to get the chosen rows and their datasource Tags.
        /// </summary>
        public ListView.SelectedListViewItemCollection SelectedDatasources
        {
            get { return lvDatasources.SelectedItems; }
        }
        #endregion
    }

}
