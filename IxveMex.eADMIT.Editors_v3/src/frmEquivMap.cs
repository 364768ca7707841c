/*
 * Shows an editable tree of enterprise entities and their fields, with one extra column per module
 * version group that holds the name each entity or field is mapped to in that group. LoadForm
 * rebuilds the whole tree from the entity tree held by the CEServer data object and then hands off
 * to UpdateForm. UpdateForm matches the columns to the server's module versions, reloads if the
 * entity sets disagree, and otherwise refreshes icons, colors and mapping cells in place. A timer
 * started on Load, the server's cache-reset event and several actions call UpdateForm or LoadForm
 * again, and the shared _inFormRefresh flag keeps the two from nesting. Cell edits run in two
 * steps: tlvEntities_BeforeLabelEdit picks an editor and blocks disallowed edits, and
 * tlvEntities_AfterLabelEdit validates, confirms and writes the result to the server, reverting
 * the label on a server error.
 */
namespace IxveMex.eADMIT.Editors_v3
{
	using System;
	using System.Text;
	using System.Drawing;
	using System.Collections;
	using System.Data;
	using System.Reflection;
	using System.Windows.Forms;
	using System.ComponentModel;
	using IxveMex.eADMIT.Common;
	using IxveMex.UtilityLibrary.WinControls;
	using IxveMex.UtilityLibrary.Combos;
	using IxveMex.UtilityLibrary.General;
	using IxveMex.eADMIT.Editors_v3.WebServices.WmEnterpriseMapping;

	/// <summary>
	/// Used by the Enterprise Data Model.
	/// </summary>
	public partial class frmEquivMap : IxveMex.eADMIT.Common.frmEditor
    {
		#region Fields (14) 

        /// <summary>
        /// Items whose Level is at or below this value are expanded as AddTLVNode builds them;
        /// deeper items start collapsed.
        /// </summary>
        private const int AUTO_EXPAND_LEVEL = 3;
		/// <summary>
		/// Type name passed as the first argument to every Messages.GetString call, so message keys
		/// are looked up under this form's name.
		/// </summary>
		private readonly string _className = typeof(frmEquivMap).Name;
		private CEServer _eServer = null;
		/// <summary>
		/// Data cache taken from the server object; nearly every query and change in this form goes
		/// through it, and after each change the form reads its LastServerCallError to detect a
		/// failed server call.
		/// </summary>
		private EnterpriseData _eData = null;
		/// <summary>
		/// Guards tlvEntities_AfterLabelEdit against running inside itself.
		/// </summary>
		private bool _inAfterLabelEdit = false;
		/// <summary>
		/// Set while LoadForm or the in-place part of UpdateForm runs; both return at once when it
		/// is set, so a reload requested during a refresh is dropped rather than nested.
		/// </summary>
		private bool _inFormRefresh = false;
		/// <summary>
		/// Editors built by tlvEntities_BeforeLabelEdit for mapping cells;
		/// tlvEntities_AfterLabelEdit later reads the field combo's EntityName and both combos'
		/// drop-down sizes.
		/// </summary>
		private TreeCombo _treeCombo = null;
		private eFieldCombo _eFieldCombo = null;
		/// <summary>
		/// Search window, created on the first Search click and created again only after it has
		/// been disposed.
		/// </summary>
		private frmSearch fSearch = null;
		/// <summary>
		/// Row index and column of the last finished edit, written by tlvEntities_AfterLabelEdit
		/// and read by tlvEntities_MouseUp; -1 means no edit yet.
		/// </summary>
		private int _lastEditRow = -1;
		private int _lastEditColumn = -1;
		/// <summary>
		/// Describes the cell being edited for the search window; tlvEntities_BeforeLabelEdit
		/// replaces it on each edit and the Search button hands the current one to fSearch.
		/// </summary>
		private CSearchHelper _searchHelper = new CSearchHelper();
		/// <summary>
		/// Whether the user held the MappingEdit privilege when the form was built; without it the
		/// edit and drag handlers are detached in the constructor.
		/// </summary>
		private bool _allowEdit = false;
		/// <summary>
		/// Column header under the mouse when the context menu last opened; the add, rename and
		/// delete group handlers all act on it.
		/// </summary>
		private MVColumnHeader _tvContextMenuColumnHeader = null;
        /// <summary>
        /// Created in frmEquivMap_Load, so it is still null while the constructor runs.
        /// </summary>
        private System.Windows.Forms.Timer _refreshTimer = null;
        /// <summary>
        /// When set, the next mouse-up only clears it and skips the click-to-edit behaviour.
        /// </summary>
        private bool _inColumnDrag = false;

		#endregion Fields 

		#region Constructors (1) 

		/// <summary>
		/// Used by the Enterprise Data Model.
		/// </summary>
		/// <exception cref="System.Exception">System exception.</exception>
        public frmEquivMap(CEServer eServer)
		{
			_eServer = eServer;
			_eData = _eServer.Data;
            _eData.SetRefresh(1);
            // Any server cache reset rebuilds the tree from scratch; the handler is removed again
            // in frmEquivMap_Closed and in Dispose.
            _eData.DataCacheReset += new CBaseServiceAPI.DataCacheResetHandler(_eData_EnterpriseDataReset);
			// Read once here; tlvEntities_BeforeLabelEdit and SetToolBarButtons ask the security
			// data again each time they run.
			_allowEdit = _eServer.SecurityData.UserHasPrivilege(CEUserPrivilege.PrivNames.MappingEdit);
			// InitializeComponent creates tlvEntities and the toolbar buttons, so it must run
			// before any of the code below touches them.
			InitializeComponent();

			this.Icon = Constants.APP_ICON;
			tlvEntities.SmallImageList = CEntityIcons.EntityImageList;
			// The comparer orders siblings with the parent-key group first, then fields, then
			// child entities; see TLVItemCollectionComparer.
			tlvEntities.Comparer = new TLVItemCollectionComparer();

			_searchHelper.SearchType = Constants.SearchType.ST_NONE;

			// The tree is filled before the privilege check, so read-only users still see all
			// entities and mappings.
			LoadForm();

			// Any exception from setting focus is swallowed so it cannot stop construction.
			try {tlvEntities.Focus();}
			catch {}
			// AutoRefresh follows the entity refresh preference; frmEquivMap_Load uses the same
			// preference to pick the timer interval, and Dispose turns AutoRefresh off.
			_eData.AutoRefresh = CPreferences.RefreshEnabledEntities;
			// Detaching these designer-wired handlers makes the tree read-only: no label edits, no
			// drag and drop, and no SetToolBarButtons on selection change, so the buttons disabled
			// below stay so until a toolbar click's finally block calls the selection handler
			// directly.
			if (!_allowEdit)
			{
				tlvEntities.BeforeLabelEdit -= new TreeListViewBeforeLabelEditEventHandler(tlvEntities_BeforeLabelEdit);
				tlvEntities.ItemDrag -= new System.Windows.Forms.ItemDragEventHandler(tlvEntities_ItemDrag);
				tlvEntities.DragOver -= new System.Windows.Forms.DragEventHandler(tlvEntities_DragOver);
				tlvEntities.DragDrop -= new System.Windows.Forms.DragEventHandler(tlvEntities_DragDrop);
				tlvEntities.AfterLabelEdit -= new TreeListViewLabelEditEventHandler(tlvEntities_AfterLabelEdit);
				tlvEntities.SelectedIndexChanged -= new EventHandler(tlvEntities_SelectedIndexChanged);
				tlvEntities.LabelEdit = false;
			}
			// With edit rights this enables all twelve edit buttons at once, overriding what
			// LoadForm's SetToolBarButtons call chose; the next selection change narrows them
			// again.
			EnableToolBarButtons(_allowEdit);

		}

		#endregion Constructors 
        //define the event handling objects
        public delegate void CSearchCriteriaHandler(object sender, CSearchCriteriaEventArgs e);
        //events
        public event CSearchCriteriaHandler SearchCriteriaChanged;

        /// <summary>
        /// End time of the last auto-refresh tick, shown in the next tick's status message; being
        /// static, it is shared by every open instance of this form, and it holds DateTime's
        /// default value until the first tick ends.
        /// </summary>
        private static DateTime dtEnd;

		#region Methods (42) 

		// Private Classes (1) 

		private class MVColumnHeader : ColumnHeader
		{
			#region Fields (1) 

			/// <summary>
			/// Module version group shown by this column; UpdateForm and the edit handlers read it
			/// back through ModuleVersion, and every column after column 0 is expected to be one of
			/// these headers.
			/// </summary>
			private CModuleVersion _mv;

			#endregion Fields 

			#region Constructors (1) 

			/// <summary>
			/// The header text is the group's MVGName, which GetColumnWidth and SetColumnWidth also
			/// use in the preference key for the width.
			/// </summary>
			public MVColumnHeader(CModuleVersion mv, int ColWidth)
			{
				_mv = mv;
				this.Text = mv.MVGName;
				this.Width = ColWidth;
				this.TextAlign = HorizontalAlignment.Left;
			}

			#endregion Constructors 

			#region Properties (1) 

			/// <summary>
			/// Returns the group passed to the constructor; the header keeps no other state beyond
			/// its inherited text and width.
			/// </summary>
			public CModuleVersion ModuleVersion
			{
				get { return _mv; }
			}

			#endregion Properties 
		}

		// Public Methods (31) 

		/// <summary>
		/// Enables/disables all toolbar edit buttons.
		/// </summary>
		/// <param name="bEnabled">True or false</param>
		private void EnableToolBarButtons(bool bEnabled)
		{
			// The view toggle buttons are not touched here, so they stay usable whatever the
			// privilege.
			tbbProperties.Enabled = bEnabled;
			tbbSearch.Enabled = bEnabled;
			tbbCopyWizard.Enabled = bEnabled;
			tbbFieldAdd.Enabled = bEnabled;
			tbbFieldDelete.Enabled = bEnabled;
			tbbEntityAdd.Enabled = bEnabled;
			tbbEntityDelete.Enabled = bEnabled;
			tbbEntityKeysDefine.Enabled = bEnabled;
			tbbEntityKeysUnDefine.Enabled = bEnabled;
			tbbModifyEntityKeys.Enabled = bEnabled;
			tbbEntityEnable.Enabled = bEnabled;
			tbbEntityDisable.Enabled = bEnabled;
		}

		/// <summary>
		/// Loads entity tree.
		/// </summary>
		public void LoadForm()
		{
			// A reload requested while one is already running is ignored.
			if (_inFormRefresh) return;
			_inFormRefresh = true;
			this.Cursor = Cursors.AppStarting;
			this.tlvEntities.BeginUpdate();
			this.tlvEntities.Items.Clear();
			this.tlvEntities.EndUpdate();
			// Before the module version columns are dropped, their current widths are stored as
			// preferences so UpdateForm can restore them through GetColumnWidth when it recreates
			// the columns.
			tlvEntities.BeginUpdate();
			// save mv columns widths to preferences settings
			foreach (ColumnHeader ch in tlvEntities.Columns)
			{
				SetColumnWidth(ch.Text,ch.Width);
			}
			// Column 0 holds the enterprise entity names and is kept; every module version column
			// is rebuilt later by UpdateForm.
			ColumnHeader EntitiesCol = tlvEntities.Columns[0];
			tlvEntities.Columns.Clear();
			tlvEntities.Columns.Add(EntitiesCol);
			if (_eData == null) return;
			SetToolBarButtons();
			// An empty module version list or an empty entity tree only raises a warning; loading
			// goes on with what is there.
			if (_eData.GetModuleVersions().Count == 0)
			{
				RaiseStatusMessage(new CStatusMessageArgs(Messages.GetString(_className,"NoModuleVersion"), CStatusMessageArgs.AlertLevels.Warning));
			}
			TreeView tvEntityTree = _eData.GetEntityTree();
			if (tvEntityTree.Nodes.Count == 0) 
			{
				RaiseStatusMessage(new CStatusMessageArgs(Messages.GetString(_className,"NoServerEntities"), CStatusMessageArgs.AlertLevels.Warning));
			}
			// Each top-level node of the server tree becomes a top-level row; AddTLVNode walks its
			// child entities and fields recursively.
			foreach(TreeNode tn in tvEntityTree.Nodes)
			{
				AddTLVNode(tn, tlvEntities.Items);
			}
			tlvEntities.EndUpdate();
			// Properties and Copy Wizard are enabled whenever at least one entity exists, even if
			// SetToolBarButtons turned them off above.
			if (tvEntityTree.Nodes.Count > 0)
			{
				tbbProperties.Enabled = true;
				tbbCopyWizard.Enabled = true;
			}
			this.Cursor = Cursors.Default;
			_inFormRefresh = false;
			// The flag is cleared first because UpdateForm returns at once while it is set;
			// UpdateForm then adds the module version columns and fills their cells.
			UpdateForm();
		}

		/// <summary>
		/// Updates entity tree.
		/// </summary>
		public void UpdateForm()
		{
			// Skipped while LoadForm runs, since LoadForm calls UpdateForm itself when it is done.
			if (_inFormRefresh) return;
			bool bLoadForm = false;
			bool bUpdateForm = false;

			// dont update PropertyGrid untill finished with edits
			if (propertyGrid1.SelectedGridItem != null && 
				!propertyGrid1.SelectedGridItem.Label.StartsWith("Image"))
				propertyGrid1.Refresh();

			this.Cursor = Cursors.AppStarting;
			if (_eData == null) return;

			CModuleVersionCollection mvc = _eData.GetModuleVersions(true);
			// mvCopyHT starts as a copy of the server's module versions; every version that
			// already has a column is removed from it, so what remains after the loop are the
			// versions needing new columns.
			CModuleVersionCollection mvCopyHT = mvc.Clone();

			// check to see if server module versions match tlv column headers
			for (int i=tlvEntities.Columns.Count-1; i>0; i--)
			{
				// Walking from the last column down to column 1 keeps the indexes of columns not
				// yet visited valid when RemoveAt drops one; a column whose group is gone on the
				// server is removed and forces every cell to be rewritten.
				MVColumnHeader mvch = tlvEntities.Columns[i] as MVColumnHeader;
				if (!mvc.Contains(mvch.ModuleVersion.MVGName))
				{
					tlvEntities.Columns.RemoveAt(i);
					bUpdateForm = true;
				}
				else
				{
					mvCopyHT.Remove(mvch.ModuleVersion.MVGName);
				}
			}

			// add new columns if needed
			
			ArrayList al = new ArrayList(mvCopyHT.Values);
			// New versions are inserted in sorted order so each one can be placed relative to the
			// columns already present.
			al.Sort();
			for (int i=0; i<al.Count; i++)
			{
				CModuleVersion mv = al[i] as CModuleVersion;
				// InsertIndex ends as the last existing column whose version is not greater than
				// mv, and the new column goes right after it. With columns [Entities, A, C] and a
				// new B where A < B < C, j=1 sets InsertIndex to 1, j=2 stops at C, and B lands at
				// index 2; a version smaller than all others keeps InsertIndex 0 and goes to index
				// 1.
				int InsertIndex = 0;
				for (int j=1; j<tlvEntities.Columns.Count; j++)
				{
					MVColumnHeader mvColHeader = tlvEntities.Columns[j] as MVColumnHeader;
					if (mv.CompareTo(mvColHeader.ModuleVersion)<0)
					{
						break;
					}
					else
					{
						InsertIndex = j;
					}
				}
				int ColWidth = GetColumnWidth(mv.MVGName);
				MVColumnHeader mvcHeader = new MVColumnHeader(mv, ColWidth);
				tlvEntities.Columns.Insert(InsertIndex+1, mvcHeader);
				bUpdateForm = true;
			}

			// if tlv tree is dirty then redraw it
			if (!bLoadForm)
			{
				// validate entities in tlv tree to those in the server
				for (int i=0; i<tlvEntities.ItemsCount; i++)
				{
					// Any entity row whose entity no longer exists on the server forces a full
					// reload instead of an in-place update.
					TreeListViewItem tn = tlvEntities.GetTreeListViewItemFromIndex(i);
					if (tn != null)
					{
						CWMEnterpriseEntity wme = tn.Tag as CWMEnterpriseEntity;
						if (wme != null && !_eData.GetEntities().ContainsKey(wme.Name))
						{
							bLoadForm = true;
							break;
						}
					}
				}
			}
			// validate server entities are in tlv tree
			if (!bLoadForm)
			{
				// Likewise, any server entity without a row forces a reload, so the in-place
				// update below runs only when both sets of entities match.
				foreach(CWMEnterpriseEntity wme in _eData.GetEntities().Values)
				{
					TreeListViewItem tlvn = TreeListViewItem.FindNodeByTag(tlvEntities.Items, wme);
					if (tlvn == null)
					{
						bLoadForm = true;
						break;
					}
				}
			}

				// LoadForm rebuilds everything and calls UpdateForm again, which then finds the
				// sets matching and takes the in-place path.
				if (bLoadForm) LoadForm();
			else
			{
				// Makes any LoadForm or UpdateForm call made during the in-place update return at
				// once.
				_inFormRefresh = true;
				// update text and icons
				foreach(TreeListViewItem tlvn in tlvEntities.Items)
				{
					// Only top-level entity rows are passed here; UpdateTLVNode recurses into
					// child entities and adds or removes field rows.
					if (IsEntity(tlvn))
					{
						UpdateTLVNode(tlvn);
					}
				}

				// update tlv mv data
				lock(_eData.GetModuleVersions().SyncRoot)
				{
					// bEvenColumn flips only when a column's WMMV differs from the previous
					// column's, so adjacent columns of one module version share a shade and
					// neighbouring versions alternate. Columns with WMMV X, X, Y get false, false,
					// true, and SetMVMapValue darkens the false ones.
					bool bEvenColumn = true;
					WmModuleVersion LastWMMVG = null;
					for (int i=1; i<tlvEntities.Columns.Count; i++)
					{
						CModuleVersion mv = (tlvEntities.Columns[i] as MVColumnHeader).ModuleVersion;
						bEvenColumn = (mv.WMMV != LastWMMVG)?!bEvenColumn:bEvenColumn;
						LastWMMVG = mv.WMMV;
						string mvName = mv.MVGName;
						// One mapping lookup per column, reused for every row of that column.
						CWmEntityMappingCollection mapping = _eData.GetModuleEntityMapping(mvName);
						for (int j=0;j<tlvEntities.ItemsCount;j++)
						{
							TreeListViewItem tlvn = tlvEntities.GetTreeListViewItemFromIndex(j);
							if (tlvn != null)
							{
								if (IsEntity(tlvn))
								{
									CWMEnterpriseEntity wme = tlvn.Tag as CWMEnterpriseEntity;
									string name = wme.Name;
									// An entity with no mapping, or with a mapping whose name is
									// empty, gets an empty cell.
									CWmEntityMapping wmem = mapping[name];
									SetMVMapValue(tlvn, i, (wmem != null && wmem.Name.Length>0)?wmem.Name:"",bUpdateForm, bEvenColumn);
								}
								else if (IsField(tlvn))
								{
									CWMEnterpriseField wmf = tlvn.Tag as CWMEnterpriseField;
									string name = wmf.Name;
									CWMEnterpriseEntity wme;
									// Parent-key fields sit under the Parent Entity Keys row, so
									// their entity is two levels up rather than one.
									if (wmf.IsParentKey) wme = (tlvn.Parent.Parent as TreeListViewItem).Tag as CWMEnterpriseEntity;
									else wme = (tlvn.Parent as TreeListViewItem).Tag as CWMEnterpriseEntity;
									string entityName = wme.Name;
									CWmFieldMappingCollection fMap = _eData.GetModuleFieldMapping(mvName, entityName);
									CWmFieldMapping wmfm = fMap[name];
									// Field cells show the mapping as ParentEntity:Name, for
									// example Order:Id, which is the long form
									// tlvEntities_AfterLabelEdit compares against.
									SetMVMapValue(tlvn, i, (wmfm != null && wmfm.Name.Length>0)?wmfm.ParentEntity + ":" + wmfm.Name:"",bUpdateForm, bEvenColumn);
								}
								else
								{
									// PK node is always odd
									SetMVMapValue(tlvn, i,"",bUpdateForm, bEvenColumn);
								}
							}
						}
					}
				}
			}
			this.Cursor = Cursors.Default;
			_inFormRefresh = false;
		}

		//private properties (0) 

		//private constructors (0) 

		//private methods (27)

		private int GetColumnWidth(string mvName)
		{
			// The preference key joins the form name and group name, e.g. frmEquivMap.MV.GroupA; a
			// stored width of zero or less yields the default of 80 pixels.
			string RegKey = String.Format("{0}.MV.{1}",this.Name,mvName);
			Rectangle mvRectSize = CPreferences.GetSize(RegKey);
			if (mvRectSize.Width <= 0)
			{
				mvRectSize.Width = 80;
			}
			return mvRectSize.Width;
		}

		private void SetColumnWidth(string mvName, int width)
		{
			string RegKey = String.Format("{0}.MV.{1}",this.Name,mvName);
			Rectangle mvRectSize = CPreferences.GetSize(RegKey);
			// Only the width part of the stored rectangle changes, and the preference is written
			// only when the width differs, so the other stored values are kept.
			if (width != mvRectSize.Width)
			{
				mvRectSize.Width = width;
				CPreferences.SetSize(RegKey, mvRectSize);
			}
		}

		private void SetMVMapValue(TreeListViewItem TLVRow, int MVColumnIndex, string Value, bool ForceUpdate, bool EvenColumn)
		{
			// A row can have fewer sub-items than there are columns, for example after a column
			// was inserted; blank sub-items in the row's color are added until MVColumnIndex
			// exists. A row with 1 sub-item and MVColumnIndex 3 gets sub-items 1, 2 and 3.
			for (int i=TLVRow.SubItems.Count; i<MVColumnIndex+1; i++)
			{
				ListViewItem.ListViewSubItem lvsi = TLVRow.SubItems.Add("");
				lvsi.BackColor = TLVRow.BackColor;
			}
			Color c = TLVRow.BackColor;
			// Cells in odd column groups are drawn 20 units darker than the row, producing the
			// banding the callers compute.
			if (!EvenColumn)
			{
				c = ColorUtil.DarkColor(TLVRow.BackColor, 20);
			}
			// Text and color are assigned only when forced or changed, so periodic refreshes that
			// find nothing new leave the cells untouched.
			if (ForceUpdate || TLVRow.SubItems[MVColumnIndex].Text != Value || TLVRow.SubItems[MVColumnIndex].BackColor != c)
			{
				TLVRow.SubItems[MVColumnIndex].Text = Value;
				TLVRow.SubItems[MVColumnIndex].BackColor = c;
			}
		}

		/// <summary>
		/// Add tlv node.
		/// </summary>
		/// <param name="Node">Adds a multi-column row to the TreeListView.</param>
		/// <param name="TLVIC">Collection of TLV nodes</param>
		private void AddTLVNode(TreeNode Node, TreeListViewItemCollection TLVIC)
		{
			// Every node of the server entity tree is expected to carry a CWMEnterpriseEntity in
			// its Tag; the row keeps that same object as its Tag, which the Is* checks and later
			// lookups rely on.
			CWMEnterpriseEntity wme = Node.Tag as CWMEnterpriseEntity;
			TreeListViewItem tlvn = new TreeListViewItem(Node.Text, wme.IconIndex);
			tlvn.Tag = Node.Tag;
			// Each row built here subscribes tlv_EntityChange so icon changes on the entity reach
			// the tree.
			wme.EntityChange += new CWMEntity.EntityChangeHandler(tlv_EntityChange);
			tlvn.BackColor = wme.BackgroundColor;
			tlvn.UseItemStyleForSubItems = true;
			TLVIC.Add(tlvn);
			// add child entities
			foreach(TreeNode tn in Node.Nodes)
			{
				// Child entities are added before the fields; the list's comparer decides the
				// order shown.
				AddTLVNode(tn, tlvn.Items);
			}
			// add entity fields
			CWMEnterpriseFieldCollection wmhtf = _eData.GetFields(Node.Text);
			foreach(CWMEnterpriseField wmf in wmhtf.Values)
			{
				TreeListViewItem tlvf = new TreeListViewItem(wmf.Name, wmf.IconIndex);
				tlvf.Tag = wmf;
				tlvf.BackColor = wmf.BackgroundColor;
				tlvf.UseItemStyleForSubItems = true;
				// Parent-key fields are grouped under a shared Parent Entity Keys child instead of
				// sitting directly under the entity.
				if (wmf.IsParentKey)
				{
					TreeListViewItem pkNode = GetParentKeysNode(tlvn);
					pkNode.Items.Add(tlvf);
              	}
				else
				{
					tlvn.Items.Add(tlvf);
				}
				wmf.FieldChange += new CWMField.FieldChangeHandler(tlv_FieldChange);
			}
			if (tlvn.Level <= AUTO_EXPAND_LEVEL) tlvn.Expand();
		}

		/// <summary>
		/// Updates tlv node.
		/// </summary>
		/// <param name="Node">Node in server tree view</param>
		private void UpdateTLVNode(TreeListViewItem Node)
		{
			// Row and sub-item colors are copied again from the entity so a changed
			// BackgroundColor shows up.
			CWMEnterpriseEntity wme = Node.Tag as CWMEnterpriseEntity;
			Node.BackColor = wme.BackgroundColor;
			for (int i=1; i<Node.SubItems.Count;i++)
			{
				Node.SubItems[i].BackColor = Node.BackColor;
			}
			// Rows to drop are collected first and removed after the loop, since removing from
			// Node.Items while enumerating it would break the enumeration.
			ArrayList RemoveItems = new ArrayList();
			CWMEnterpriseFieldCollection wmfc = _eData.GetFields(wme.Name);
			foreach(TreeListViewItem tn in Node.Items)
			{
				if (IsEntity(tn)) 
				{
					UpdateTLVNode(tn);
				}
				else
				{
					CWMEnterpriseField wmf = tn.Tag as CWMEnterpriseField;
					// Only direct field children are tested here; the Keys row is neither an
					// entity nor a field and is passed over.
					if (wmf != null && !wmfc.Contains(wmf.Name)) 
					{
						RemoveItems.Add(tn);
						wmf.FieldChange -= new CWMField.FieldChangeHandler(tlv_FieldChange);
					}
				}
			}
			// Every server field gets a row: an existing one has its color, icon and sub-item
			// colors refreshed, and a missing one is created the way AddTLVNode creates it.
			foreach(CWMEnterpriseField wmf in wmfc.Values)
			{
				TreeListViewItem tn = Node.FindNodeByTag(wmf);
				if (tn != null) 
				{
					tn.BackColor = wmf.BackgroundColor;
					tn.ImageIndex = wmf.IconIndex;
					for (int i=1; i<tn.SubItems.Count;i++)
					{
						tn.SubItems[i].BackColor = tn.BackColor;
					}
				}
				else
				{
					tn = new TreeListViewItem(wmf.Name, wmf.IconIndex);
					tn.Tag = wmf;
					tn.BackColor = wmf.BackgroundColor;
					tn.UseItemStyleForSubItems = true;
					if (wmf.IsParentKey)
					{
						TreeListViewItem pkNode = GetParentKeysNode(Node);
						pkNode.Items.Add(tn);
					}
					else
					{
						Node.Items.Add(tn);
					}
					wmf.FieldChange += new CWMField.FieldChangeHandler(tlv_FieldChange);
				}
			}
			foreach(TreeListViewItem tn in RemoveItems)
			{
				tn.Remove();
			}
		}

		/// <summary>
		/// Gets parent keys node.
		/// </summary>
		/// <param name="currentEntityNode">Current entity node in server tree</param>
		/// <returns>Node of parent keys</returns>
		private TreeListViewItem GetParentKeysNode(TreeListViewItem currentEntityNode)
		{
			// The string Tag "Keys" marks the group row; IsPKNode, the comparer, the property grid
			// code and RemoveFromTree all test for it.
			TreeListViewItem pkNode = null;
			foreach(TreeListViewItem tn in currentEntityNode.Items)
			{
				if (tn.Tag != null && tn.Tag.Equals("Keys"))
				{
					pkNode = tn;
					break;
				}
			}
			// The group row is created on first use, so entities without parent-key fields have
			// none.
			if (pkNode == null)
			{
				pkNode = new TreeListViewItem("Parent Entity Keys", CEntityIcons.GetImageListIconIndex("FieldPK"));
				pkNode.Tag = "Keys";
				pkNode.BackColor = Constants.FieldColor;
				pkNode.UseItemStyleForSubItems = true;
				currentEntityNode.Items.Add(pkNode);
			}
			return pkNode;
		}

		/// <summary>
		/// Gets enterprise entity by name.
		/// </summary>
		/// <param name="EntityName">Name of entity to look for</param>
		/// <returns>tlvi node.</returns>
		private TreeListViewItem GetTLVEntity(string EntityName, TreeListViewItemCollection TVLItems)
		{
			// Depth-first search by displayed text: an entity row with matching text is returned,
			// any other row with children is searched in turn, and the first hit ends the whole
			// search. Null means no match anywhere under TVLItems.
			TreeListViewItem TN = null;
			foreach(TreeListViewItem tn in TVLItems)
			{
				if (IsEntity(tn) && tn.Text.Equals(EntityName))
				{
					TN = tn;
					break;
				}
				else
				{
					if (tn.Items.Count > 0) 
					{
						TN = GetTLVEntity(EntityName, tn.Items); 
						if (TN != null) break;
					}
				}
			}
			return TN;
		}

		private TreeListViewItem GetTLVField(string EntityName, string FieldName)
		{
			// The entity is found by text anywhere in the tree, then the field only among its
			// direct children, so a field under the Parent Entity Keys row is not found.
			TreeListViewItem tlvf = null;
			TreeListViewItem tlve = GetTLVEntity(EntityName, tlvEntities.Items);
			if (tlve != null)
			{
				tlvf = GetTLVField(FieldName, tlve.Items);
			}
			return tlvf;
		}

		private TreeListViewItem GetTLVField(string FieldName, TreeListViewItemCollection TVLItems)
		{
			TreeListViewItem TN = null;
			if (TVLItems != null)
			{
				foreach(TreeListViewItem tn in TVLItems)
				{
					if (IsField(tn) && tn.Text.Equals(FieldName))
					{
						TN = tn;
						break;
					}
				}
			}
			return TN;
		}

		/// <summary>
		/// Determine if node is an entity
		/// </summary>
		/// <param name="TLVI">Server tree node</param>
		/// <returns>True or false</returns>
		public static bool IsEntity(TreeListViewItem TLVI)
		{
			// A null item is not an entity.
			bool isEntity = false;
			if (TLVI != null)
			{
				isEntity = (TLVI.Tag is CWMEnterpriseEntity);
			}
			return isEntity;
		}

		/// <summary>
		/// Determine if field
		/// </summary>
		/// <param name="TLVI">Server tree node</param>
		/// <returns>True or false</returns>
		private bool IsField(TreeListViewItem TLVI)
		{
			bool isField = false;
			if (TLVI != null)
			{
				isField = (TLVI.Tag is CWMEnterpriseField);
			}
			return isField;
		}

		/// <summary>
		/// Is PK node
		/// </summary>
		/// <param name="TLVI">Server tree node</param>
		/// <returns>yes or no</returns>
		private bool IsPKNode(TreeListViewItem TLVI)
		{
			// True when the item's Tag equals the "Keys" marker set by GetParentKeysNode.
			bool isPK = false;
			if (TLVI != null)
			{
				isPK = (TLVI.Tag.Equals("Keys"));
			}
			return isPK;
		}

		/// <summary>
		/// Delete a TreeListViewItem and all it's children
		/// </summary>
		/// <param name="tlvi">TreeListViewItem</param>
		private void DeleteTLVI(TreeListViewItem tlvi)
		{
			// Children are deleted before their parent, so the server is asked to delete the
			// deepest entities and fields first.
			foreach(TreeListViewItem i in tlvi.Items)
			{
				DeleteTLVI(i);
			}
			if (IsEntity(tlvi))
			{
				CWMEnterpriseEntity entity = (CWMEnterpriseEntity)tlvi.Tag;
				// On success the change handler is detached; on failure the server's last error
				// text is appended to the message. The tree row is left in place; the caller
				// removes the subtree.
				if (_eData.Entity_Delete(entity.Name))
				{
					entity.EntityChange -= new CWMEntity.EntityChangeHandler(tlv_EntityChange);
				} 
				else
				{
					string msg = string.Format(Messages.GetString(_className,"EntityDeleteNotAllowed"), entity.Name) + _eData.LastServerCallErrorMsg;
					MessageBox.Show(msg);
				}
			}
			else if (IsField(tlvi))
			{
				CWMEnterpriseField field = (CWMEnterpriseField)tlvi.Tag;
				_eData.Field_Delete(field.ParentEntity, field.Name);

			}
		}

		// Event Handlers (11) 

		/// <summary>
		/// Text edit for tlv nodes (Entity,Field & MV).
		/// Entity and Field edits are handled here by a textbox.
		/// MV edits are handled here by a drop down ListView or TreeView and finished in tlvEntities_AfterLabelEdit
		/// </summary>
		/// <param name="sender">The object which generated the event</param>
		/// <param name="e">The event</param>
		private void tlvEntities_BeforeLabelEdit(object sender, TreeListViewBeforeLabelEditEventArgs e)
		{
			// The privilege is checked again on every edit, not only once in the constructor.
			if (!_eServer.SecurityData.UserHasPrivilege(CEUserPrivilege.PrivNames.MappingEdit)) 
			{
				e.Cancel = true;
				return;
			}
			// The Parent Entity Keys row cannot be edited in any column.
			if (IsPKNode(e.Item)) 
			{
				e.Cancel = true;
				return;
			}
			string s = "";
			CStatusMessageArgs.AlertLevels AlertLevel = CStatusMessageArgs.AlertLevels.Info;

			// A new helper is built for each edit; the search window sees it only when the Search
			// button hands it over.
			_searchHelper = new CSearchHelper();
			_searchHelper.ModuleVersion = e.Item.TreeListView.Columns[e.ColumnIndex].Text;
			// An empty Info message first clears any status left from the previous edit.
			CStatusMessageArgs args = new CStatusMessageArgs(s, AlertLevel);
			RaiseStatusMessage(args);
			if (e.ColumnIndex != 0) 
			{
				// A non-zero column is a module version column, so the edit changes a mapping
				// rather than a name.
				CModuleVersion mv = (e.Item.TreeListView.Columns[e.ColumnIndex] as MVColumnHeader).ModuleVersion;
				if (IsEntity(e.Item))
				{
					// Entity mappings are picked from a drop-down tree of the entities that exist
					// in this module version.
					_treeCombo = new TreeCombo();
					_treeCombo.TreeImageList = CEntityIcons.EntityImageList;
					_treeCombo.DataFill += new TreeCombo.FillTreeByDataHandler(ddtv_DataFill);
					_treeCombo.DropDownBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
					_treeCombo.TreeDropDown = _eData.GetModuleEntityTree(mv.MVGName);
					_treeCombo.DropDownSize = CModuleVersion.EntityDropDownSize;
					_treeCombo.CanMoveControl = true;
					e.Editor = _treeCombo;

					s =  Messages.GetString(_className,"StatusMsgEditEntityMapping");
					_searchHelper.SearchType = Constants.SearchType.ST_MAPENTITY;
					_searchHelper.ColumnIndex = e.ColumnIndex;
					_searchHelper.Item = e.Item;
					_searchHelper.ControlTree = _treeCombo;
					try
					{
						// For the search, the parent entity is the parent row's mapping in this
						// column, or the grandparent's when the parent has none; if a parent or
						// grandparent is missing the access throws and ParentEntity becomes null.
						if (e.Item.Parent.SubItems[e.ColumnIndex].Text == null || e.Item.Parent.SubItems[e.ColumnIndex].Text == "")
						{
							_searchHelper.ParentEntity = e.Item.Parent.Parent.SubItems[e.ColumnIndex].Text;
						}
						else
						{
							_searchHelper.ParentEntity = e.Item.Parent.SubItems[e.ColumnIndex].Text;
						}
					}
					catch
					{
						_searchHelper.ParentEntity = null;
					}
				}
				else if (IsField(e.Item))
				{
					CWMEnterpriseField f = e.Item.Tag as CWMEnterpriseField;
					string ParentEntityName;
					string ParentMVEntityName;
					// Parent-key fields sit one level deeper, under the Keys row, so their entity
					// and its mapped name come from the grandparent.
					if (f.IsParentKey)
					{
						ParentEntityName = (((TreeListViewItem)e.Item.Parent.Parent).Tag as CWMEnterpriseEntity).Name;
						ParentMVEntityName = e.Item.Parent.Parent.SubItems[e.ColumnIndex].Text;

					}
					else
					{
						ParentEntityName = (((TreeListViewItem)e.Item.Parent).Tag as CWMEnterpriseEntity).Name;
						ParentMVEntityName = e.Item.Parent.SubItems[e.ColumnIndex].Text;
					}
					// Local fields cannot be mapped to a module version field; the edit is
					// cancelled with a warning.
					if (f.IsLocal) 
					{
						e.Cancel = true;
						s = Messages.GetString(_className,"FieldLDM.NotAllowed");
						AlertLevel = CStatusMessageArgs.AlertLevels.Warning;
						args = new CStatusMessageArgs(s, AlertLevel);
						RaiseStatusMessage(args);
						return;
					}
					string fieldName = f.Name;
					// Existing mapping of this field in this version, or null if it has none.
					CWmFieldMapping wfm = _eData.GetModuleFieldMapping(mv.MVGName, ParentEntityName)[fieldName];	

					// The previous field combo is disposed before a new one replaces it.
					if (_eFieldCombo != null) _eFieldCombo.Dispose();
					_eFieldCombo = new eFieldCombo(_eData, f.IsDimension);

					_eFieldCombo.DataFill +=new eFieldCombo.FilleFieldByDataHandler(ddlv_DataFill);
					_eFieldCombo.CanMoveControl = true;
					_eFieldCombo.DropDownBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
					_eFieldCombo.ListViewDropDown.SortingEnabled = true;
					// Node for the parent entity's mapped name in this version's entity tree, or
					// null when the parent is unmapped.
					TreeNode tn = TreeCombo.FindNodeByText(_eData.GetModuleEntityTree(mv.MVGName).Nodes, ParentMVEntityName);
					// A key field may only be mapped within its parent's own mapped entity, so its
					// tree holds that single node without children; other fields may choose from
					// the whole subtree under it, copied by CopyTreeAtANode.
					if (f.IsKeyField)
					{
						TreeView tv = new TreeView();
						if (tn != null)
						{
							TreeNode nn = tv.Nodes.Add(tn.Text);
							nn.ImageIndex = tn.ImageIndex;
							nn.Tag = tn.Tag;
						}
						_eFieldCombo.ControlTree = tv;
					}
					else
					{
						_eFieldCombo.ControlTree = CopyTreeAtANode(tn);
					}
					// With an existing mapping the list shows the fields of the entity it points
					// to, with the current field selected and scrolled into view, and the label
					// starts as that field's name; otherwise it lists the fields of the parent's
					// mapped entity with nothing selected.
					if (wfm != null)
					{
						ListViewEx lv = _eData.GetModuleFieldListView(mv.MVGName, wfm.ParentEntity, _eFieldCombo.IsDimension);
						lv.SelectedItems.Clear();
						
						ListViewItem lvi = eFieldCombo.FindItemByText(lv, wfm.Name);
						if (lvi != null)
						{
							lvi.Selected = true;
							lvi.EnsureVisible();
						}											

						_eFieldCombo.ListViewDropDown = lv;
						_eFieldCombo.EntityName = wfm.ParentEntity;
						_eFieldCombo.Value = wfm.Name;
						e.Label = wfm.Name;
					}
					else
					{
						ListViewEx lv = _eData.GetModuleFieldListView(mv.MVGName, ParentMVEntityName, _eFieldCombo.IsDimension) ;
						lv.SelectedItems.Clear();
						_eFieldCombo.ListViewDropDown = lv;
					}
					_searchHelper.SearchType = Constants.SearchType.ST_MAPFIELD;
					_searchHelper.ColumnIndex = e.ColumnIndex;
					_searchHelper.Item = e.Item;
					_searchHelper.ParentEntity = ParentMVEntityName;
					_searchHelper.ControlTree = _eFieldCombo;
					_searchHelper.EData = _eData;
					_eFieldCombo.DropDownSize = CModuleVersion.FieldDropDownSize;

  					e.Editor = _eFieldCombo as eFieldCombo;

					s = Messages.GetString(_className,"StatusMsgEditEntityMapping");
				}
				// Subscribers of SearchCriteriaChanged are told about the new edit context before
				// the editor opens.
				CSearchCriteriaEventArgs ee = new CSearchCriteriaEventArgs(this, _searchHelper);
				OnSearchCriteriaChanged(this, ee);
			}
			else
			{
				// Column 0 edits rename the enterprise entity or field itself.
				_searchHelper.SearchType = Constants.SearchType.ST_NONE;
				if (IsEntity(e.Item)) 
				{
					CWMEnterpriseEntity wme = e.Item.Tag as CWMEnterpriseEntity;
					// A defined entity cannot be renamed.
					if (wme.IsDefined)
					{
						e.Cancel = true;
						s = Messages.GetString(_className,"DefinedEntityRenameNotAllowed");
						AlertLevel = CStatusMessageArgs.AlertLevels.Warning;
						args = new CStatusMessageArgs(s, AlertLevel);
						RaiseStatusMessage(args);
						return;
					}
					else
					{
						s =  Messages.GetString(_className,"StatusMsgEditEntityName");
					}
				}
				else if (IsField(e.Item))
				{
					CWMEnterpriseField f = e.Item.Tag as CWMEnterpriseField;
					CWMEnterpriseEntity wme;
					string ParentEntityName;
					
					if (f.IsParentKey)
					{
						ParentEntityName = (((TreeListViewItem)e.Item.Parent.Parent).Tag as CWMEnterpriseEntity).Name;
						wme = ((TreeListViewItem)e.Item.Parent.Parent).Tag as CWMEnterpriseEntity;
					}
					else
					{
						ParentEntityName = (((TreeListViewItem)e.Item.Parent).Tag as CWMEnterpriseEntity).Name;
						wme = ((TreeListViewItem)e.Item.Parent).Tag as CWMEnterpriseEntity;
					}
					// Parent-key fields cannot be renamed, nor can dimension fields of a defined
					// entity; both operands of & are evaluated, which gives the same result as &&
					// here.
					if (f.IsParentKey || (wme.IsDefined & f.IsDimension)) 
					{
						e.Cancel = true;
						s = Messages.GetString(_className,"PK.DDF.RenameNotAllowed");
						AlertLevel = CStatusMessageArgs.AlertLevels.Warning;
						args = new CStatusMessageArgs(s, AlertLevel);
						RaiseStatusMessage(args);
						return;
					}
					else
					{
						s =  Messages.GetString(_className,"StatusMsgEditFieldName");
					}
				}
			}
			// Final status is the edit hint for the chosen case, or an empty Info message when the
			// row is neither an entity nor a field.
			args = new CStatusMessageArgs(s, AlertLevel);
			RaiseStatusMessage(args);
		}

		/// <summary>
		/// Resize label sector of TreeListView after label edit
		/// </summary>
		/// <param name="sender">The object which generated the event</param>
		/// <param name="e">The event</param>
		private void tlvEntities_AfterLabelEdit(object sender, TreeListViewLabelEditEventArgs e)
		{
			// Prevents a nested run while this one is still working.
			if (_inAfterLabelEdit) return;
			_inAfterLabelEdit = true;
			// Remembered so that tlvEntities_MouseUp can open another cell of the same row with a
			// single click.
			_lastEditColumn = e.ColumnIndex;
			_lastEditRow = e.Item.Index;
			CWMEnterpriseEntity EnterpriseEntity = e.Item.Tag as CWMEnterpriseEntity;
			CWMEnterpriseField EnterpriseField = e.Item.Tag as CWMEnterpriseField;
			CModuleVersion mv = null;
			bool keepEdit = true;
			string s = "No changes made...";
			CStatusMessageArgs.AlertLevels AlertLevel = CStatusMessageArgs.AlertLevels.Info;

			// Save widths of mv column headers user may have changed
			if (e.ColumnIndex > 0)
			{
				// For mapping columns the current column width is stored on the module version,
				// and the size the user gave each drop-down becomes the shared default for later
				// drop-downs.
				mv = (e.Item.TreeListView.Columns[e.ColumnIndex] as MVColumnHeader).ModuleVersion;
				MVColumnHeader tlvMVch = tlvEntities.Columns[e.ColumnIndex] as MVColumnHeader;
				mv.ColumnWidth = tlvMVch.Width;
				if (_treeCombo != null) CModuleVersion.EntityDropDownSize = new System.Drawing.Size(_treeCombo.DropDownSize.Width,_treeCombo.DropDownSize.Height);
				if (_eFieldCombo != null) CModuleVersion.FieldDropDownSize = new System.Drawing.Size(_eFieldCombo.DropDownSize.Width,_eFieldCombo.DropDownSize.Height);
			}

			if (EnterpriseEntity != null)
			{
				if (e.ColumnIndex == 0)
				{
					// The verify helper returns the name to keep: the trimmed new name if it
					// passes its checks and any confirmation, otherwise the old name, so keepEdit
					// is true whenever nothing should change.
					e.Label = VerifyEnterpriseEntityNameChange(e.Label, EnterpriseEntity.Name, _eData.GetEntities(), EnterpriseEntity.IsDefined);
					keepEdit = (EnterpriseEntity.Name.Equals(e.Label));
					if (!keepEdit)
					{
						string oldName = EnterpriseEntity.Name; 
						// Assigning Name carries the rename to the server; its error, if any, is
						// read from LastServerCallError right after.
						EnterpriseEntity.Name = e.Label;
						
						// check for server error
						if (_eData.LastServerCallError != null) 
						{
							// On error the label is reset to whatever Name holds after the failed
							// call.
							e.Label = EnterpriseEntity.Name;
							s = _eData.LastServerCallErrorMsg;
							AlertLevel = CStatusMessageArgs.AlertLevels.Error;
						}
						else
						{
							s = string.Format(Messages.GetString(_className,"EntityNameChanged"), oldName, EnterpriseEntity.Name);
						}
					}
				}
				else
				{
					// oldName is the current mapped entity name, or empty when the entity has no
					// mapping yet.
					CWmEntityMapping wm = _eData.GetModuleEntityMapping(mv.MVGName)[EnterpriseEntity.Name];
					string oldName = (wm != null)?wm.Name:"";
					e.Label = VerifyMVEntityNameChange(e.Label, oldName, EnterpriseEntity.Name, EnterpriseEntity.IsDefined);
					keepEdit = (oldName.Equals(e.Label));
					if (!keepEdit)
					{
						_eData.SetMappedEntityName(mv.MVGName, EnterpriseEntity.Name, e.Label);

						// check for server error
						if (_eData.LastServerCallError != null) 
						{
							// A failed server call puts the previous mapping back in the cell.
							e.Label = oldName;
							s = _eData.LastServerCallErrorMsg;
							AlertLevel = CStatusMessageArgs.AlertLevels.Error;
						}
						else
						{
							s = string.Format(Messages.GetString(_className,"EntityMappingChanged"),EnterpriseEntity.Name, oldName, e.Label);
						}
					}
					// set picture if not previously set
					if (EnterpriseEntity.ImageKey.Length == 0)
					{
						// If the enterprise entity has no image yet, it takes the image of the
						// newly mapped module version entity, when that one has an image.
						CWMMVEntity mvmve = _eData.GetModuleVersions()[mv.MVGName].Entities[e.Label] as CWMMVEntity;
						if (mvmve != null && mvmve.ImageKey.Length > 0)
						{
							EnterpriseEntity.ImageKey = mvmve.ImageKey;
						}
					}
				}
			}
			else if (EnterpriseField != null)
			{
				CWMEnterpriseEntity wme;
				// Parent-key fields sit under the Keys row, so their entity is the grandparent
				// row's.
				if (EnterpriseField.IsParentKey) wme = (e.Item.Parent.Parent as TreeListViewItem).Tag as CWMEnterpriseEntity;
				else wme = (e.Item.Parent as TreeListViewItem).Tag as CWMEnterpriseEntity;
				if (e.ColumnIndex == 0)
				{
					e.Label = VerifyEnterpriseFieldNameChange(e.Label, EnterpriseField.Name, _eData.GetFields(wme.Name), wme.Name, wme.IsDefined);
					keepEdit = EnterpriseField.Name.Equals(e.Label);
					if (!keepEdit)
					{
						string oldName = EnterpriseField.Name;
						EnterpriseField.Name = e.Label;

						// check for server error
						if (_eData.LastServerCallError != null) 
						{
							e.Label = EnterpriseField.Name;
							s = _eData.LastServerCallErrorMsg;
							AlertLevel = CStatusMessageArgs.AlertLevels.Error;
						}
						else
						{
							s = string.Format(Messages.GetString(_className,"FieldNameChanged"), oldName, EnterpriseField.Name);
							// Renaming a key field clears the fields cache; other renames keep it.
							if (EnterpriseField.IsKeyField) _eData.ClearFieldsCache();
						}
					}
				}
				else
				{
					// wf is the field's current mapping in this version, or null.
					CWmFieldMapping wf = _eData.GetModuleFieldMapping(mv.MVGName, wme.Name)[EnterpriseField.Name];

					// The module version entity chosen in the field combo; it becomes the prefix
					// of the new cell text.
					string mvEntityName = _eFieldCombo.EntityName;

					string oldName = "";
					string oldLongName = "";
			
					if (wf != null) 
					{
						// oldLongName is the text the cell shows now, e.g. Order:Id for a field Id
						// mapped in entity Order; with no mapping both old values stay empty.
						oldName = wf.Name;
						oldLongName = wf.ParentEntity + ":" + oldName;
					}

					// The editor may return either the bare field name or the long form, so
					// matching either counts as no change.
					keepEdit = e.Label.Equals(oldName) || e.Label.Equals(oldLongName);
					if (!keepEdit)
					{
						e.Label = VerifyMVFieldNameChange(e.Label, oldName, wme.Name, EnterpriseField.Name, oldLongName, mvEntityName, wme.IsDefined);
						keepEdit = e.Label.Equals(oldName) || e.Label.Equals(oldLongName);
					}
					if (!keepEdit)
					{
						_eData.SetMappedFieldName(mv.MVGName, wme.Name, EnterpriseField.Name, mvEntityName, e.Label);

						// check for server error
						if (_eData.LastServerCallError != null) 
						{
							// On failure the cell goes back to its previous long text, or stays
							// empty if there was no mapping.
							e.Label = oldName.Length>0?oldLongName:oldName;
							s = _eData.LastServerCallErrorMsg;
							AlertLevel = CStatusMessageArgs.AlertLevels.Error;
						}
						else
						{
							// On success the cell shows mvEntityName:label, so picking Total in
							// entity Order gives Order:Total; an empty label clears the mapping
							// and the cell stays empty.
							e.Label = e.Label.Length>0?(mvEntityName+":"+e.Label):e.Label;
							s = string.Format(Messages.GetString(_className,"FieldMappingChanged"), EnterpriseField.Name, oldLongName, e.Label);
						}
					}
					else
					{
						// When nothing changed, the cell keeps the long form of the old mapping.
						e.Label = oldLongName;
					}
				}
			}
			CStatusMessageArgs args = new CStatusMessageArgs(s, AlertLevel);
			RaiseStatusMessage(args);
			_inAfterLabelEdit = false;
		}

		/// <summary>
		/// Removes the named field from the node and its children.
		/// </summary>
		/// <param name="Node">Node in server tree view</param>
		/// <param name="FieldName">Name of field to remove</param>
		private void RemoveFromTree(TreeListViewItem Node, string FieldName)
		{
			// Matching rows are collected and removed after the loop; child entities and the Keys
			// row are searched recursively, so every field row of that name anywhere under Node
			// goes.
			ArrayList RemoveItems = new ArrayList();
			foreach(TreeListViewItem tn in Node.Items)
			{
				if (IsEntity(tn))
				{
					RemoveFromTree(tn, FieldName);
				}
				else
				{
					CWMEnterpriseField wmf = tn.Tag as CWMEnterpriseField;
					// The Keys row has a string Tag, so wmf is null for it and only the recursive
					// call applies.
					if (tn.Tag.ToString() == "Keys")
					{
						RemoveFromTree(tn, FieldName);
					}
					if (wmf != null && wmf.Name == FieldName)
					{
						RemoveItems.Add(tn);
					}
				}
			}
			foreach(TreeListViewItem tn in RemoveItems)
			{
				tn.Remove();
			}
		}

		/// <summary>
		/// Verifies new entity name
		/// </summary>
		/// <param name="NewName">New name</param>
		/// <param name="OldName">Current name</param>
		/// <param name="EntitiesHT">Collection of entities to verify against</param>
		/// <param name="isDefined">Is entity defined</param>
		/// <returns>verified string</returns>
		private string VerifyEnterpriseEntityNameChange(string NewName, string OldName, CWMEnterpriseEntityCollection EntitiesHT, bool isDefined)
		{
			// Starts from the old name, so every rejected or declined change returns OldName; the
			// new name is trimmed before comparing, so one that differs only by surrounding spaces
			// counts as unchanged.
			string EditName = OldName;
			if (!NewName.Trim().Equals(OldName))
			{
				// A blank name is refused with a message.
				if (NewName.Trim().Length == 0)
				{
					MessageBox.Show(Messages.GetString(_className,"NameLengthError.Msg"),Messages.GetString(_className,"RenameError.Title"));
				}
				else if (EntitiesHT.ContainsKey(NewName.Trim()))
				{
					// A name already used by another entity is refused.
					MessageBox.Show(Messages.GetString(_className,"NameExistsError.Msg"),Messages.GetString(_className,"RenameError.Title"));
					EditName = OldName;
				}
				else if (!NewName.Trim().Equals(OldName)) 
				{
					// Only a defined entity that already has a name needs confirmation; the dialog
					// shows the new name untrimmed.
					if (isDefined && OldName.Length>0) 
					{
						string msg = string.Format(Messages.GetString(_className,"ConfirmNameChange.Msg"), OldName, NewName);
						DialogResult answer = MessageBox.Show(msg, Messages.GetString(_className,"ConfirmNameChange.Title"), MessageBoxButtons.YesNo);
						if (answer == DialogResult.Yes) EditName = NewName.Trim();
					}
					else EditName = NewName.Trim();
				}
			}
			return EditName;
		}

		/// <summary>
		/// Verifies new entity name
		/// </summary>
		/// <param name="NewName">New name</param>
		/// <param name="OldName">Current name</param>
		/// <returns>verified string</returns>
		private string VerifyMVEntityNameChange(string NewName, string OldName, string entityName, bool isDefined)
		{
			// Unlike the enterprise name check, an empty name is accepted here, which clears the
			// mapping, and names are not checked for duplicates.
			string EditName = OldName;
			if (!NewName.Trim().Equals(OldName))
			{
				// Confirmation is asked only when the entity is defined and already has a mapping.
				if (isDefined && OldName.Length>0) 
				{
					string msg = string.Format(Messages.GetString(_className,"ConfirmEntityMappingChange.Msg"), entityName, OldName, NewName);
					DialogResult answer = MessageBox.Show(msg, Messages.GetString(_className,"ConfirmEntityMappingChange.Title"), MessageBoxButtons.YesNo);
					if (answer == DialogResult.Yes) EditName = NewName.Trim();
				}
				else EditName = NewName.Trim();
			}
			return EditName;
		}

		/// <summary>
		/// Verifies new field name
		/// </summary>
		/// <param name="NewName">New name</param>
		/// <param name="OldName">Current name</param>
		/// <param name="FieldsHT">Collection of fields to verify against</param>
		/// <param name="entityName">Name of parent entity</param>
		/// <param name="isDefined">Is parent entity defined</param>
		/// <returns>verified string</returns>
		private string VerifyEnterpriseFieldNameChange(string NewName, string OldName, CWMEnterpriseFieldCollection FieldsHT, string entityName, bool isDefined)
		{
			// Same rules as the entity check, with duplicates looked up among the parent entity's
			// fields.
			string EditName = OldName;
			if (!NewName.Trim().Equals(OldName))
			{
				if (NewName.Trim().Length == 0)
				{
					MessageBox.Show(Messages.GetString(_className,"NameLengthError.Msg"),Messages.GetString(_className,"RenameError.Title"));
				}
				else if (FieldsHT.Contains(NewName.Trim()))
				{
					MessageBox.Show(Messages.GetString(_className,"NameExistsError.Msg"),Messages.GetString(_className,"RenameError.Title"));
					EditName = OldName;
				}
				else if (!NewName.Trim().Equals(OldName))  
				{
					if (isDefined && OldName.Length>0) 
					{
						string msg = string.Format(Messages.GetString(_className,"ConfirmFieldNameChange.Msg"), entityName, OldName, NewName);
						DialogResult answer = MessageBox.Show(msg, Messages.GetString(_className,"ConfirmFieldNameChange.Title"), MessageBoxButtons.YesNo);
						if (answer == DialogResult.Yes) EditName = NewName.Trim();
					}
					else EditName = NewName.Trim();
				}
			}
			return EditName;
		}

		private string VerifyMVFieldNameChange(string NewName, string OldName, string entityName, string fieldName, string oldLongName, string newMVEntity, bool isDefined)
		{
			// Returns the trimmed new mapping unless the entity is defined, the field already had
			// a mapping and the user declines the confirmation.
			string EditName = OldName;
			if (!NewName.Trim().Equals(OldName))  
			{
				if (isDefined && OldName.Length>0) 
				{
					string msg = string.Format(
						Messages.GetString(_className,"ConfirmFieldMappingChange.Msg"),
						entityName,
						fieldName,
						oldLongName,
						newMVEntity,
						NewName);
					DialogResult answer = MessageBox.Show(msg, Messages.GetString(_className,"ConfirmFieldMappingChange.Title"), MessageBoxButtons.YesNo);
					if (answer == DialogResult.Yes) EditName = NewName.Trim();
				}
				else EditName = NewName.Trim();
			}
			return EditName;
		}

		/// <summary>
		/// Used when an eFieldCombo is dropped down
		/// </summary>
		/// <param name="sender">The object which generated the event</param>
		/// <param name="e">The event</param>
		private void ddtv_DataFill(object sender, TreeCombo.EventArgsTreeDataFill e)
		{
			// Runs when the tree drop-down is filled and selects the node whose text matches the
			// combo's current text.
			TreeCombo tc = e.Combo as TreeCombo;
			if (tc != null)
			{
				TreeNode tn = tc.FindNodeByText(tc.Text);
				tc.TreeDropDown.SelectedNode = tn;
			}
		}

		/// <summary>
		/// Used when an eFieldCombo is dropped down
		/// </summary>
		/// <param name="sender">The object which generated the event</param>
		/// <param name="e">The event</param>
		private void ddlv_DataFill(object sender, eFieldCombo.EventArgseFieldDataFill e)
		{
			// Runs when the field list is filled; the item matching the combo's text becomes the
			// only selection, and with no match the list's selection is left as it was.
			eFieldCombo fc = e.Combo as eFieldCombo;
			if (fc != null)
			{
				ListViewItem lvi = fc.FindItemByText(fc.Text);
				if (lvi != null)
				{
					fc.ListViewDropDown.SelectedItems.Clear();
					lvi.Selected = true;
				}
			}
		}

		/// <summary>
		/// Add node
		/// </summary>
		/// <param name="parentNode">parent node</param>
		/// <param name="Caption">Name of node</param>
		/// <param name="ImageIndex">Image</param>
		private void AddNode(TreeNode parentNode, string Caption, int ImageIndex)
		{
			TreeNode tn = new TreeNode(Caption);
			tn.ImageIndex = ImageIndex;
			parentNode.Nodes.Add(tn);
		}

		/// <summary>
		/// Copy Tree at selected node
		/// </summary>
		/// <param name="TN"></param>
		/// <returns></returns>
		private TreeView CopyTreeAtANode(TreeNode TN)
		{
			// TreeNode.Clone copies the node with its whole subtree, so the drop-down gets its own
			// nodes rather than those of the module entity tree; a null node gives an empty tree.
			TreeView tv = new TreeView();
			if (TN != null) tv.Nodes.Add((TreeNode)TN.Clone()); 
			return tv;
		}

		/// <summary>
		/// Datatable for tlvEntities is empty when popup, so the new menu item is placed manually
		/// </summary>
		/// <param name="sender">The object which generated the event</param>
		/// <param name="e">The event</param>
		private void tvContextMenu_Popup(object sender, System.EventArgs e)
		{
			// The menu applies only over the column header, taken to be the top 19 pixels of the
			// list's client area.
			Point p = tlvEntities.PointToClient(Control.MousePosition);
			bool hdr = p.Y < 19;
			// Column 0 is the entity column and has no group commands.
			int colnum = tlvEntities.GetColumnAt(p);

			// place mv command

			if (colnum > 0 && hdr != false)		// if on a multivalue column
			{
				// All items are shown and enabled again on each popup, so a Delete turned off for
				// a default group earlier is available for other groups.
				foreach(MenuItem mi in tvContextMenu.MenuItems)
				{
					mi.Visible = true;
					mi.Enabled = true;
				}
				_tvContextMenuColumnHeader = tlvEntities.Columns[colnum] as MVColumnHeader;
				// The default group of a module version cannot be deleted.
				if (_tvContextMenuColumnHeader.ModuleVersion.WMMVG.defaultGroup)
				{
					tvcmDeleteMVG.Enabled = false;
				}
			}
			else
			{
				// Outside a group header every item is hidden, leaving the menu with nothing to
				// show.
				foreach(MenuItem mi in tvContextMenu.MenuItems)
				{
					mi.Visible = false;
				}
			}
		}

		/// <summary>
		/// Rename multivalue group.
		/// </summary>
		/// <param name="sender">The object which generated the event</param>
		/// <param name="e">The event</param>
		private void tvcmRenameMVG_Click(object sender, System.EventArgs e)
		{
			string title = Messages.GetString(_className, "RenameMVGroupTitle");
			string label = Messages.GetString(_className, "RenameMVGroupLabel");
			// The input box starts with the group's current name.
			string mv1 = _tvContextMenuColumnHeader.ModuleVersion.WMMVG.groupName;
			wizInputBox f = new wizInputBox(title, label, mv1);
			DialogResult result = f.ShowDialog();
			if (result != DialogResult.Cancel)
			{
				mv1 = f.InputValue;
				_eData.RenameModuleVersionGroup(_tvContextMenuColumnHeader.ModuleVersion, mv1);
				if (_eData.LastServerCallError != null)
				{
					Constants.ShowExceptionError(_className, _eData.LastServerCallError);
				}
				// The header text is read again from MVGName whether or not the server call
				// failed, then UpdateForm refreshes the cells.
				_tvContextMenuColumnHeader.Text = _tvContextMenuColumnHeader.ModuleVersion.MVGName;
				UpdateForm();
			}
		}

		/// <summary>
		/// Remove multivalue group.
		/// </summary>
		/// <param name="sender">The object which generated the event</param>
		/// <param name="e">The event</param>
		private void tvcmDeleteMVG_Click(object sender, System.EventArgs e)
		{
			string msg = Messages.GetString(_className,"DeleteMVGroupWarning");

			// No is the default button, so pressing Enter does not delete.
			DialogResult result = MessageBox.Show(msg,
				string.Format(Messages.GetString(_className,"DeleteMVGroupTitle"),_tvContextMenuColumnHeader.ModuleVersion.MVGName),
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Warning, 
				MessageBoxDefaultButton.Button2);
			if (result == DialogResult.Yes)
			{
				// remove mvg & its mappings from the server
				_eData.RemoveModuleVersionGroup(_tvContextMenuColumnHeader.ModuleVersion);
				// On a server error the column stays and nothing else changes.
				if (_eData.LastServerCallError != null)
				{
					Constants.ShowExceptionError(_className, _eData.LastServerCallError);
					return;
				}
				// mvg was successfully removed, remove the associated mv column
				tlvEntities.Columns.Remove(_tvContextMenuColumnHeader);
				UpdateForm();
			}
		}

		/// <summary>
		/// Add mv group.
		/// </summary>
		/// <param name="sender">The object which generated the event</param>
		/// <param name="e">The event</param>
		private void tvcmAddMVG_Click(object sender, System.EventArgs e)
		{
			// The add dialog reuses the rename dialog's title and label texts.
			string title = Messages.GetString(_className, "RenameMVGroupTitle");
			string label = Messages.GetString(_className, "RenameMVGroupLabel");
			wizInputBox f = new wizInputBox(title, label, "");
			DialogResult result = f.ShowDialog();
			if (result != DialogResult.Cancel)
			{
				WmModuleVersionGroup wmg = new WmModuleVersionGroup();
				wmg.groupName = f.InputValue;
				// The new group belongs to the same module version (WMMV) as the clicked column.
				CModuleVersion mv = _eData.CreateModuleVersionGroup(_tvContextMenuColumnHeader.ModuleVersion.WMMV,wmg);
				if (_eData.LastServerCallError != null)
				{
					Constants.ShowExceptionError(_className, _eData.LastServerCallError);
					return;
				}
				// The new column goes right after the clicked one, next to a column of the same
				// module version; UpdateForm then fills its cells.
				int TLVIndex = tlvEntities.Columns.IndexOf(_tvContextMenuColumnHeader);
				int ColWidth = GetColumnWidth(mv.MVGName);
				MVColumnHeader mvcHeader = new MVColumnHeader(mv, ColWidth);
				tlvEntities.Columns.Insert(TLVIndex + 1, mvcHeader);
				UpdateForm();
			}
		}

		#region Drag n Drop stuff
		/// <summary>
		/// Mouse down event.
		/// </summary>
		/// <param name="sender">The object which generated the event</param>
		/// <param name="e">The event</param>
		private void tlvEntities_MouseDown(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// For some reason, in order to enable single click edit mode, I have to trap the event.
		/// </summary>
		/// <param name="sender">The object which generated the event</param>
		/// <param name="e">The event</param>
		private void tlvEntities_MouseUp(object sender, MouseEventArgs e)
		{
			// If column dragging then skip edit event
			if (_inColumnDrag)
			{
				_inColumnDrag = false;
				return;
			}
			Point p = new Point(e.X,e.Y);
			TreeListViewItem TLVI = tlvEntities.GetItemAt(p);
			// Only a click on the row edited last, in a column other than the last edited one,
			// opens an editor; _lastEditRow starts at -1, so this needs one finished edit first.
			if (TLVI != null && TLVI.Index == _lastEditRow) 
			{
				int ColumnIndex = tlvEntities.GetColumnAt(p);
				if (ColumnIndex >= 0 && ColumnIndex != _lastEditColumn)
				{
					// Starting the edit in code gives single-click editing of another cell in the
					// same row.
					TLVI.BeginEdit(ColumnIndex);
				}
			}
		}

		/// <summary>
		/// Mouse move event.
		/// </summary>
		/// <param name="sender">The object which generated the event</param>
		/// <param name="e">The event</param>
		private void tlvEntities_MouseMove(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// Drop treeview entity and insert into target entity if target entity is valid.
		/// </summary>
		/// <param name="sender">The object which generated the event</param>
		/// <param name="e">The event</param>
		private void tlvEntities_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Screen coordinates from the drag event are turned into client coordinates to find
			// the row under the drop point; null means empty space, which makes the entity
			// top-level.
			Point p = ((Control)sender).PointToClient(new Point(e.X, e.Y));
			TreeListViewItem nnode = tlvEntities.GetItemAt(p);
			// The target's child collection is given the list's comparer so the moved row is
			// ordered like its new siblings.
			if (nnode != null) nnode.Items.Comparer = nnode.TreeListView.Comparer;
			if (e.Data.GetDataPresent("System.Windows.Forms.TreeListViewItem", false)) 
			{
				TreeListViewItem n = (TreeListViewItem)e.Data.GetData("System.Windows.Forms.TreeListViewItem");
				CWMEnterpriseEntity we = n.Tag as CWMEnterpriseEntity;
				try
				{
					// The new parent is set on the entity first; if that throws, the error is
					// shown and the tree is left unchanged.
					we.Parent = (nnode != null) ? nnode.Tag as CWMEnterpriseEntity : null;
				}
				catch (Exception ex)
				{
					Constants.ShowExceptionError("Entity Drag Drop","Drag-Drop Entity", ex);
					return;
				}
				// The row is moved only after the entity accepted its new parent, keeping tree and
				// data in step.
				n.Remove();
				if (nnode != null)
				{
					nnode.Items.Add(n);
				}
				else
				{
					tlvEntities.Items.Add(n);
				}
			}
		}

		/// <summary>
		///Initiate drag n drop
		/// </summary>
		/// <param name="sender">The object which generated the event</param>
		/// <param name="e">The event</param>
		private void tlvEntities_ItemDrag(object sender, ItemDragEventArgs e)
		{
			// Only entity rows start a drag; fields and the Keys row cannot be moved.
			if (IsEntity(e.Item as TreeListViewItem))
			{
				DoDragDrop(e.Item, System.Windows.Forms.DragDropEffects.Move);
			}
		}

		/// <summary>
		/// Enable drop of treeview entity if target entity is valid
		/// </summary>
		/// <param name="sender">The object which generated the event</param>
		/// <param name="e">The event</param>
		private void tlvEntities_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			Point p = ((Control)sender).PointToClient(new Point(e.X, e.Y));
			TreeListViewItem currentNode = tlvEntities.GetItemAt(p);
			// y is the distance from the pointer to the bottom edge. In the lower half the next
			// visible row is scrolled into view, in the upper half the previous one; with a height
			// of 400 and p.Y of 350, y is 50 and the next row is revealed.
			int y = tlvEntities.Height - p.Y;
			// No drop is allowed unless one of the cases below allows a move.
			e.Effect = DragDropEffects.None;
			if (currentNode != null)
			{
				if (y < tlvEntities.Height/2 && y>0 && currentNode.NextVisibleItem != null) 
				{
					currentNode.NextVisibleItem.EnsureVisible();
				}
				if (y > tlvEntities.Height/2 && y<tlvEntities.Height && currentNode.PrevVisibleItem != null) 
				{
					currentNode.PrevVisibleItem.EnsureVisible();
				}
			}

			if (e.Data.GetDataPresent("System.Windows.Forms.TreeListViewItem",false)) 
			{
				TreeListViewItem sourceNode = (TreeListViewItem)e.Data.GetData("System.Windows.Forms.TreeListViewItem");
				if (!(IsEntity(sourceNode))) return;	// only entities can be dragged for now
				// Dropping on empty space is allowed only for an entity that has a parent, that
				// is, one not already top-level.
				if (currentNode == null) // not over any entity node
				{
					if (sourceNode.Parent != null) 
					{
						e.Effect = DragDropEffects.Move;
					}
				}
				else if (!((object)sourceNode).Equals(currentNode) && IsEntity(currentNode))
				{
					// dont drag to the same parent or to children
					if (sourceNode.Parent != null) 
					{
						// Dropping on another entity is allowed unless it is the source itself,
						// the source's current parent, or a descendant of the source.
						if (!(sourceNode.Parent).Equals(currentNode) && !sourceNode.IsAParentOf(currentNode))
						{
							e.Effect = DragDropEffects.Move;
						}
					}
					else if ( !sourceNode.IsAParentOf(currentNode))
					{
						e.Effect = DragDropEffects.Move;
					}
				}
			}
		}

		#endregion

		/// <summary>
		/// ToolBar button events /event handler
		/// </summary>
		/// <param name="sender">The object which generated the event</param>
		/// <param name="e">The event</param> <exception cref="System.Exception">System exception.</exception>
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Automatic refresh is stopped while an action runs so a timer tick cannot update the
			// tree mid-action; the finally block restarts the timer.
			_refreshTimer.Enabled = false;
            _eData.SetRefresh(0);
			try
			{
			// View All and View Single work as a pair of toggles: pressing one releases the other.
			if (e.Button.Equals(tbbViewAll))
			{
				tbbViewSingle.Pushed = false;
				return;
			}
			else if (e.Button.Equals(tbbViewSingle))
			{
				tbbViewAll.Pushed = false;
				return;
			}
			else if (e.Button.Equals(tbbCopyWizard))
			{
				wizCopyMapping wizcm = new wizCopyMapping(_eData);
				wizcm.ShowDialog();
			}
			else if (e.Button.Equals(tbbProperties))
			{
				if (tbbProperties.Pushed)
				{
					try
					{
						// With no selection SelectedItems[0] throws and the catch clears the grid;
						// the Keys row also shows nothing.
						TreeListViewItem n = tlvEntities.SelectedItems[0];
						if (!n.Tag.Equals("Keys"))
						{
							propertyGrid1.SelectedObject = n.Tag;
						}
						else
						{
							propertyGrid1.SelectedObject = null;
						}
					}
					catch
					{
						propertyGrid1.SelectedObject = null;
					}
				}
				else
				{
					propertyGrid1.SelectedObject = null;
				}
				propertyGrid1.Visible = tbbProperties.Pushed;
				return;
			}
			else if (e.Button.Equals(tbbSearch))
			{
				// The search window is reused while it exists and rebuilt after it has been
				// disposed; either way it gets the current tree and search helper.
				if (fSearch == null || fSearch.IsDisposed) 
					fSearch = new frmSearch(this);
				fSearch.SearchTree = this.tlvEntities;
				fSearch.SearchHelper = _searchHelper;
				fSearch.BringToFront();
				if (fSearch.WindowState == FormWindowState.Minimized)
					fSearch.WindowState = FormWindowState.Normal;
				fSearch.Show();
				return;
			}
			else if (e.Button.Equals(tbbFieldAdd))
			{
				if (this.tlvEntities.Items.Count == 0) return;
				// The default target entity is the first top-level row; a selected entity, or the
				// parent of a selected field, takes precedence.
				string EntityName = tlvEntities.Items[0].Text;
				if (tlvEntities.SelectedItems.Count > 0) 
				{
					if (IsEntity(tlvEntities.SelectedItems[0])) 
					{
						EntityName = ((CWMEnterpriseEntity)tlvEntities.SelectedItems[0].Tag).Name;
					}
					else if (IsField(tlvEntities.SelectedItems[0])) 
					{
						EntityName = ((CWMEnterpriseField)tlvEntities.SelectedItems[0].Tag).ParentEntity;
					}
				}
				wizAddField wizaf = new wizAddField(_eData, EntityName);
				wizaf.ShowDialog();
				// A null EntityField leaves the tree as it is.
				if (wizaf.EntityField != null)
				{
					// Icon choice: a dimension key field gets FieldK, other dimension fields
					// Field, and non-dimension fields FieldT.
					string img = "Field";
					wizaf.EntityField.FieldChange += new CWMField.FieldChangeHandler(tlv_FieldChange);
					TreeListViewItem tn = GetTLVEntity(wizaf.EntityField.ParentEntity, tlvEntities.Items);
					if (tn != null) 
					{
						if (wizaf.EntityField.IsDimension) 
						{
							if (wizaf.EntityField.IsKeyField) 
							{
								img = "FieldK";
							}
						}
						else if (!wizaf.EntityField.IsDimension) 
						{
							img = "FieldT";
						}
						TreeListViewItem tlvn = new TreeListViewItem(wizaf.EntityField.Name, CEntityIcons.GetImageListIconIndex(img));
						tlvn.Tag = wizaf.EntityField;
						tlvn.BackColor = wizaf.EntityField.BackgroundColor;
						tlvn.UseItemStyleForSubItems = true;
						// The new row goes directly under its entity row and gets blank mapping
						// cells shaded the way UpdateForm shades them.
						tn.Items.Add(tlvn);
						bool EvenColumn = true;
						WmModuleVersion lastWMMVG = null;
						for (int i=1; i<tlvEntities.Columns.Count; i++) 
						{
							CModuleVersion mv = (tlvEntities.Columns[i] as MVColumnHeader).ModuleVersion;
							EvenColumn = (mv.WMMV != lastWMMVG)?!EvenColumn:EvenColumn;
							lastWMMVG = mv.WMMV;
							SetMVMapValue(tlvn, i, "",false, EvenColumn);
						}
						tn.Expand();
					}
				}
			}
			else if (e.Button.Equals(tbbFieldDelete))
			{
				if (tlvEntities.SelectedItems.Count > 0) 
				{
					TreeListViewItem tlvn = tlvEntities.SelectedItems[0];
					if (IsField(tlvn)) 
					{
						CWMEnterpriseField f = tlvn.Tag as CWMEnterpriseField;
						// The row is removed only after the server delete succeeds; a failure to
						// remove the row is written to diagnostics rather than shown.
						if (_eData.Field_Delete(f.ParentEntity, f.Name)) 
						{
							try
							{
								tlvn.Remove();
							}
							catch (Exception ex)
							{
								CDiagnostics.WriteLine("Field Delete(could not remove tlvi)", ex.Message, CDiagnostics.DiagnosticLevel.Critical);
							}
							f.FieldChange -= new CWMField.FieldChangeHandler(tlv_FieldChange);
							tlvEntities.Refresh();
						}
						else
						{
							string msg = Messages.GetString(_className,"FieldDeleteError") + _eData.LastServerCallErrorMsg;
							MessageBox.Show(msg);
						}
					}
				}
			}
			else if (e.Button.Equals(tbbEntityAdd))
			{
				string EntityName = "";
				if (tlvEntities.SelectedItems.Count > 0) 
				{
					if (IsEntity(tlvEntities.SelectedItems[0])) 
					{
						EntityName = ((CWMEnterpriseEntity)tlvEntities.SelectedItems[0].Tag).Name;
					}
					else if (IsField(tlvEntities.SelectedItems[0])) 
					{
						EntityName = ((CWMEnterpriseField)tlvEntities.SelectedItems[0].Tag).ParentEntity;
					}
				}
				else if (tlvEntities.Items.Count > 0) 
				{
					// With nothing selected, the first top-level entity is offered as the default.
					EntityName = ((CWMEnterpriseEntity)tlvEntities.Items[0].Tag).Name;
				}
				wizAddEntity wizae = new wizAddEntity(_eData, EntityName);
				wizae.ShowDialog();
				if (wizae.Entity != null)
				{
					wizae.Entity.EntityChange += new CWMEntity.EntityChangeHandler(tlv_EntityChange);
					// A new entity without a parent becomes a top-level row; otherwise it goes
					// under its parent's row, found by name, and nothing is added if that row is
					// not found.
					if (wizae.Entity.Parent == null)
					{
						TreeListViewItem tn = new TreeListViewItem(wizae.Entity.Name, wizae.Entity.IconIndex);
						tn.Tag = wizae.Entity;
						tn.BackColor = wizae.Entity.BackgroundColor;
						tn.UseItemStyleForSubItems = true;
						tlvEntities.Items.Add(tn);
						bool EvenColumn = true;
						WmModuleVersion lastWMMVG = null;
						for (int i=1; i<tlvEntities.Columns.Count; i++) 
						{
							CModuleVersion mv = (tlvEntities.Columns[i] as MVColumnHeader).ModuleVersion;
							EvenColumn = (mv.WMMV != lastWMMVG)?!EvenColumn:EvenColumn;
							lastWMMVG = mv.WMMV;
							SetMVMapValue(tn, i, "", false, EvenColumn);
						}
					}
					else
					{
						TreeListViewItem tn = GetTLVEntity(wizae.Entity.Parent.Name, tlvEntities.Items);
						if (tn != null)
						{
							TreeListViewItem tlvn = new TreeListViewItem(wizae.Entity.Name, wizae.Entity.IconIndex);
							tlvn.Tag = wizae.Entity;
							tlvn.BackColor = wizae.Entity.BackgroundColor;
							tlvn.UseItemStyleForSubItems = true;
							tn.Items.Add(tlvn);
							bool EvenColumn = true;
							WmModuleVersion lastWMMVG = null;
							for (int i=1; i<tlvEntities.Columns.Count; i++) 
							{
								CModuleVersion mv = (tlvEntities.Columns[i] as MVColumnHeader).ModuleVersion;
								EvenColumn = (mv.WMMV != lastWMMVG)?!EvenColumn:EvenColumn;
								lastWMMVG = mv.WMMV;
								SetMVMapValue(tlvn, i, "",false, EvenColumn);
							}
						}
					}
				}
			}
			else if (e.Button.Equals(tbbEntityDelete))
			{
				if (tlvEntities.SelectedItems.Count > 0) 
				{
					TreeListViewItem tn = tlvEntities.SelectedItems[0];
					if (IsEntity(tn)) 
					{
						CWMEnterpriseEntity wme = tn.Tag as CWMEnterpriseEntity;
						// An entity with any child rows, fields or entities, is deleted only after
						// the user confirms; No is the default button.
						if (tn.Items.Count > 0)
						{
							DialogResult result = MessageBox.Show(
								string.Format(Messages.GetString(_className,"EntityDelete.Warning"),wme.Name),
								string.Format(Messages.GetString(_className,"EntityDelete.Title"), wme.Name), 
								MessageBoxButtons.YesNo,
								MessageBoxIcon.Warning, 
								MessageBoxDefaultButton.Button2);
							if (result == DialogResult.No) return;
						}
						// Children are deleted on the server first via DeleteTLVI, then the entity
						// itself; only a successful entity delete removes the row and its subtree
						// from the tree.
						foreach(TreeListViewItem tlvi in tn.Items)
						{
							DeleteTLVI(tlvi);
						}
						if (_eData.Entity_Delete(wme.Name)) 
						{
							tn.Remove();
							wme.EntityChange -= new CWMEntity.EntityChangeHandler(tlv_EntityChange);
						}
						else 
						{
							string msg = string.Format(Messages.GetString(_className,"EntityDeleteNotAllowed"), wme.Name) + _eData.LastServerCallErrorMsg;
							MessageBox.Show(msg);
						}
					}
				}
			}
			else if (e.Button.Equals(tbbModifyEntityKeys))
			{
				if (tlvEntities.SelectedItems.Count > 0) 
				{
					TreeListViewItem treeNode = tlvEntities.SelectedItems[0];
					if (IsEntity(treeNode)) 
					{
						CWMEnterpriseEntity wme = treeNode.Tag as CWMEnterpriseEntity;
						if (wme != null)
						{
							// Keys can be modified only for an entity that is neither enabled nor
							// defined.
							if (wme.IsEnabled) 
							{
								MessageBox.Show(
									Messages.GetString(_className,"EntityIsEnabled.Warning"), 
									string.Format(Messages.GetString(_className,"ModifyEntityKeys.Title"), wme.Name), 
									MessageBoxButtons.OK,
									MessageBoxIcon.Warning);
								return;
							}
							if (wme.IsDefined) 
							{
								MessageBox.Show(
									Messages.GetString(_className,"EntityIsDefined.Warning"), 
									string.Format(Messages.GetString(_className,"ModifyEntityKeys.Title"), wme.Name),
									MessageBoxButtons.OK,
									MessageBoxIcon.Warning);
								return;
							}
							if (treeNode.Items.Count > 0)
							{
								DialogResult result = MessageBox.Show(
									Messages.GetString(_className,"ModifyEntityKeys.Warning"),
									string.Format(Messages.GetString(_className,"ModifyEntityKeys.Title"), wme.Name), 
									MessageBoxButtons.YesNo,
									MessageBoxIcon.Warning, 
									MessageBoxDefaultButton.Button2);
								if (result == DialogResult.No) return;
							}
							wizModifyKey wizMK = new wizModifyKey(_eData, wme.Name);
							wizMK.ShowDialog();
							if (wizMK.IsOK) _eData.SetRefresh(1);
						}
						else
						{
							MessageBox.Show(
								string.Format(
								Messages.GetString(_className,"NotAnEntity.Msg"),
								treeNode.Text), 
								string.Format(Messages.GetString(_className,"ModifyEntityKeys.Title"), wme.Name),
								MessageBoxButtons.OK, 
								MessageBoxIcon.Warning);
						}
					}
					else
					{
						MessageBox.Show(
							Messages.GetString(_className,"Entity_Select.Msg"), 
							string.Format(Messages.GetString(_className,"ModifyEntityKeys.Title"), treeNode.Text),
							MessageBoxButtons.OK, 
							MessageBoxIcon.Warning);
					}
				}
			}
			else if (e.Button.Equals(tbbEntityKeysDefine))
			{
				if (tlvEntities.SelectedItems.Count > 0) 
				{
					TreeListViewItem tlvi = tlvEntities.SelectedItems[0];
					if (IsEntity(tlvi)) 
					{
						// Defining keys needs every ancestor entity to be defined, checked by
						// IsParentDefined up to the top-level row; a top-level entity skips this
						// check.
						if (tlvi.Parent != null && !IsParentDefined(tlvi.Parent))
						{
							MessageBox.Show(
								Messages.GetString(_className,"RepositoryNotCreated"), 
								string.Format(Messages.GetString(_className,"CreateDataRepository.Title"), tlvi.Text), 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Warning);
							return;
						}
						CWMEnterpriseEntity wme = tlvi.Tag as CWMEnterpriseEntity;
						// The entity also needs at least one key field of its own, not a parent
						// key, and must not already be enabled or defined.
						if (!EntityKeyExists(wme.Name))
						{
							MessageBox.Show(
								string.Format(Messages.GetString(_className,"EntityNonParentKeysExists"),wme.Name), 
								string.Format(Messages.GetString(_className,"CreateDataRepository.Title"), wme.Name), 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Warning);
							return;
						}
						if (wme.IsEnabled || wme.IsDefined)
						{
							MessageBox.Show(
								string.Format(Messages.GetString(_className,"DataRepositoryAlreadyCreated"), wme.Name),
								string.Format(Messages.GetString(_className,"CreateDataRepository.Title"), wme.Name), 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Warning);
							return;
						}
						try
						{
							// Setting IsDefined makes the server call; an error may come back as
							// LastServerCallError or as an exception, and both are shown.
							wme.IsDefined = true;
							if (_eData.LastServerCallError != null)
							{
								Constants.ShowExceptionError(string.Format(Messages.GetString(_className,"CreateDataRepository.Title"), wme.Name),_eData.LastServerCallError);
							}
						}
						catch (Exception ex)
						{
							Constants.ShowExceptionError(string.Format(Messages.GetString(_className,"CreateDataRepository.Title"), wme.Name), ex);
						}
					}
					else
					{
						MessageBox.Show(
							string.Format(Messages.GetString(_className,"NotAnEntity.Msg"),tlvi.Text),
							string.Format(Messages.GetString(_className,"CreateDataRepository.Title"),tlvi.Text),
							MessageBoxButtons.OK, 
							MessageBoxIcon.Warning);
					}
				}
				else
				{
					MessageBox.Show(
						Messages.GetString(_className,"Entity_Select.Msg"),
						string.Format(Messages.GetString(_className,"CreateDataRepository.Title"),""),
						MessageBoxButtons.OK, 
						MessageBoxIcon.Warning);
				}
			}
			else if (e.Button.Equals(tbbEntityKeysUnDefine))
			{
				if (tlvEntities.SelectedItems.Count > 0) 
				{
					TreeListViewItem treeNode = tlvEntities.SelectedItems[0];
					if (IsEntity(treeNode)) 
					{
						CWMEnterpriseEntity wme = treeNode.Tag as CWMEnterpriseEntity;
						if (!wme.IsDefined)
						{
							MessageBox.Show(
								Messages.GetString(_className,"DataRepositoryAlreadyDestroyed"), 
								string.Format(Messages.GetString(_className,"DestroyDataRepository.Title"), wme.Name), 
								MessageBoxButtons.OK,
								MessageBoxIcon.Information);
							return;
						}
						// Both branches ask the same confirmation with No as the default, so every
						// undefine is confirmed.
						if (treeNode.Items.Count > 0)
						{
							string msg = Messages.GetString(_className,"DestroyDataRepository.Warning");
							DialogResult result = MessageBox.Show(
								msg,
								string.Format(Messages.GetString(_className,"DestroyDataRepository.Title"), wme.Name), 
								MessageBoxButtons.YesNo,
								MessageBoxIcon.Warning, 
								MessageBoxDefaultButton.Button2);
							if (result == DialogResult.No) return;
						}
						else
						{
							string msg = Messages.GetString(_className,"DestroyDataRepository.Warning");
							DialogResult result = MessageBox.Show(msg,
								string.Format(Messages.GetString(_className,"DestroyDataRepository.Title"), wme.Name), 
								MessageBoxButtons.YesNo,
								MessageBoxIcon.Warning, 
								MessageBoxDefaultButton.Button2);
							if (result == DialogResult.No) return;
						}
						try
						{
							// The entity is disabled first and the action stops at the first
							// server error; only after both steps succeed are its direct child
							// entities undefined too.
							wme.IsEnabled = false;
							if (_eData.LastServerCallError != null)
							{
								Constants.ShowExceptionError(string.Format(Messages.GetString(_className,"DestroyDataRepository.Title"), wme.Name),_eData.LastServerCallError);
								return;
							}
							else
							{
								wme.IsDefined = false;
								if (_eData.LastServerCallError != null)
								{
									Constants.ShowExceptionError(string.Format(Messages.GetString(_className,"DestroyDataRepository.Title"), wme.Name),_eData.LastServerCallError);
									return;
								}
								else
								{
									UndefineKeyFields(treeNode);
								}
							}
						}
						catch (Exception ex)
						{
							Constants.ShowExceptionError(string.Format(Messages.GetString(_className,"DestroyDataRepository.Title"), wme.Name), ex);
						}
					}
					else
					{
						MessageBox.Show(
							string.Format(Messages.GetString(_className,"NotAnEntity.Msg"),treeNode.Text),
							string.Format(Messages.GetString(_className,"DestroyDataRepository.Title"),treeNode.Text),
							MessageBoxButtons.OK, 
							MessageBoxIcon.Warning);
					}
				}
				else
				{
					MessageBox.Show(
						Messages.GetString(_className,"Entity_Select.Msg"),
						string.Format(Messages.GetString(_className,"DestroyDataRepository.Title"),""),
						MessageBoxButtons.OK, 
						MessageBoxIcon.Warning);
				}
			}
			else if (e.Button.Equals(tbbEntityEnable))
			{
				if (tlvEntities.SelectedItems.Count > 0) 
				{
					TreeListViewItem tlvi = tlvEntities.SelectedItems[0];
					if (IsEntity(tlvi))	
					{
						CWMEnterpriseEntity wme = tlvi.Tag as CWMEnterpriseEntity;
						// An already enabled entity can have its fields enabled again after a
						// confirmation; declining ends the action.
						if (wme.IsEnabled)
						{
							DialogResult result = MessageBox.Show(
								Messages.GetString(_className,"EnableEntityCaching.Msg"),
								string.Format(Messages.GetString(_className,"EnableEntityCaching.Title"), wme.Name), 
								MessageBoxButtons.YesNo,
								MessageBoxIcon.Warning, 
								MessageBoxDefaultButton.Button2);
							if (result != DialogResult.Yes) return;
							EnableEntityFields(tlvi, true);
						}
						// With child rows present the user chooses whether fields are enabled
						// together with the entity; they are enabled only after the entity itself
						// was enabled without an exception.
						bool UpdateFields = false;
						if (tlvi.Items.Count > 0)
						{
							DialogResult result = MessageBox.Show(
								Messages.GetString(_className,"EnableEntityFields.Msg"),
								string.Format(Messages.GetString(_className,"EnableEntityCaching.Title"),wme.Name), 
								MessageBoxButtons.YesNo,
								MessageBoxIcon.Warning, 
								MessageBoxDefaultButton.Button2);
							if (result == DialogResult.Yes) 
							{
								UpdateFields = true;
							}
						}
						try
						{
							wme.IsEnabled = true;
							if (UpdateFields)
							{
								EnableEntityFields(tlvi, true);
							}
						}
						catch (Exception ex)
						{
							// Failures are written to diagnostics at warning level and shown with
							// the text extracted from the exception message.
							CDiagnostics.WriteLine(string.Format(Messages.GetString(_className,"EnableEntityCaching.Title"), wme.Name), ex.Message, CDiagnostics.DiagnosticLevel.Warning);
							string msg = Messages.GetString(_className,"EnableEntity.Error") + Constants.GetMessageFromLocalizedError(ex.Message);
							MessageBox.Show(msg);
						}
					}
					else if (IsField(tlvi))
					{
						CWMEnterpriseField field = tlvEntities.SelectedItems[0].Tag as CWMEnterpriseField;
						// An already enabled field is only reported; nothing is changed.
						if (field.IsEnabled)
						{
							MessageBox.Show(
								Messages.GetString(_className,"EnableFieldCaching.Msg"),
								string.Format(Messages.GetString(_className,"EnableFieldCaching.Title"), field.Name), 
								MessageBoxButtons.OK,
								MessageBoxIcon.Information);
							return;
						}
						try
						{
							field.IsEnabled = true;
						}
						catch (Exception ex)
						{
							CDiagnostics.WriteLine(string.Format(Messages.GetString(_className,"EnableFieldCaching.Title"), field.Name), ex.Message, CDiagnostics.DiagnosticLevel.Warning);
							string msg = string.Format(Messages.GetString(_className,"EnableField.Error"), field.Name) + Constants.GetMessageFromLocalizedError(ex.Message);
							MessageBox.Show(msg);
						}
					}
				}
				else
				{
					// With no selection the same text serves as message and title.
					MessageBox.Show(
						Messages.GetString(_className,"EnableEntityFieldCaching.Title"), 
						Messages.GetString(_className,"EnableEntityFieldCaching.Title"), 
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
				}
			}
			else if (e.Button.Equals(tbbEntityDisable))
			{
				if (tlvEntities.SelectedItems.Count > 0) 
				{
					TreeListViewItem tlvi = tlvEntities.SelectedItems[0];
					if (IsEntity(tlvi))	
					{
						CWMEnterpriseEntity wme = tlvi.Tag as CWMEnterpriseEntity;
						if (!wme.IsEnabled)
						{
							MessageBox.Show(
								Messages.GetString(_className,"DisableEntityCaching.Msg"),
								string.Format(Messages.GetString(_className,"DisableEntityCaching.Title"), wme.Name), 
								MessageBoxButtons.OK,
								MessageBoxIcon.Information);
							return;
						}
						// Disabling asks for confirmation with No as the default button; an
						// exception from the setter is logged and shown.
						DialogResult result = MessageBox.Show(
							Messages.GetString(_className,"DisableEntityCaching.Warning"),
							string.Format(Messages.GetString(_className,"DisableEntityCaching.Title"), wme.Name), 
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Warning, 
							MessageBoxDefaultButton.Button2);
						if (result == DialogResult.No) return;
						try
						{
							wme.IsEnabled = false;
						}
						catch (Exception ex)
						{
							CDiagnostics.WriteLine(string.Format(Messages.GetString(_className,"DisableEntityCaching.Title"), wme.Name), ex.Message, CDiagnostics.DiagnosticLevel.Warning);
							string msg = Messages.GetString(_className,"DisableEntityCaching.Error") + Constants.GetMessageFromLocalizedError(ex.Message);
							MessageBox.Show(msg);
						}
					}
					else if (IsField(tlvi))
					{
						CWMEnterpriseField field = tlvEntities.SelectedItems[0].Tag as CWMEnterpriseField;
						if (!field.IsEnabled)
						{
							MessageBox.Show(
								Messages.GetString(_className,"DisableFieldCaching.Msg"),
								string.Format(Messages.GetString(_className,"DisableFieldCaching.Title"), field.Name), 
								MessageBoxButtons.OK,
								MessageBoxIcon.Information);
							return;
						}
						DialogResult result = MessageBox.Show(
							Messages.GetString(_className,"DisableFieldCaching.Warning"),
							string.Format(Messages.GetString(_className,"DisableFieldCaching.Title"), field.Name), 
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Warning, 
							MessageBoxDefaultButton.Button2);
						if (result == DialogResult.No) return;
						try
						{
							field.IsEnabled = false;
						}
						catch (Exception ex)
						{
							CDiagnostics.WriteLine(string.Format(Messages.GetString(_className,"DisableFieldCaching.Title"), field.Name), ex.Message, CDiagnostics.DiagnosticLevel.Warning);
							string msg = Messages.GetString(_className,"DisableFieldCaching.Error") + Constants.GetMessageFromLocalizedError(ex.Message);
							MessageBox.Show(msg);
						}
					}
				}
				else
				{
					MessageBox.Show(
						Messages.GetString(_className,"DisableEntityFieldCaching.Msg"), 
						Messages.GetString(_className,"DisableEntityFieldCaching.Title"), 
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
				}
			}
			}
			// simulate tlv selected event to
			//  check cache for proper toolbar button display
			finally
			{
				// Running the selection handler recomputes button states after whatever the action
				// changed; any exception from restarting the timer is ignored.
				EventArgs ee = new EventArgs();
				tlvEntities_SelectedIndexChanged(this, ee);
				try	{_refreshTimer.Enabled = true;}
				catch {}
			}
		}

		/// <summary>
		/// Defines Key fields of a Defined parent entity
		/// </summary>
		/// <param name="tlvi">ListViewItem</param>
		private void DefineKeyFields(TreeListViewItem tlvi)
		{
			// Only direct child entities are defined; grandchildren and field rows are not
			// touched.
			foreach(TreeListViewItem item in tlvi.Items)
			{
				if (IsEntity(item))
				{
					CWMEnterpriseEntity wme = item.Tag as CWMEnterpriseEntity;
					wme.IsDefined = true;
				}
			}
		}

		/// <summary>
		/// Each direct child entity is disabled before it is undefined, the same order used for the
		/// selected entity.
		/// </summary>
		private void UndefineKeyFields(TreeListViewItem tlvi)
		{
			foreach(TreeListViewItem item in tlvi.Items)
			{
				if (IsEntity(item))
				{
					CWMEnterpriseEntity wme = item.Tag as CWMEnterpriseEntity;
					wme.IsEnabled = false;
					wme.IsDefined = false;
				}
			}
		}

		/// <summary>
		/// Check to insure all parents are defined
		/// </summary>
		/// <param name="tlvi"></param>
		/// <returns></returns>
		private bool IsParentDefined(TreeListViewItem tlvi)
		{
			// Walks from tlvi up through every ancestor and returns false at the first undefined
			// entity, true when all are defined; each row on the path is expected to carry an
			// entity Tag.
			bool bOK = true;
			CWMEnterpriseEntity wme = tlvi.Tag as CWMEnterpriseEntity;
			if (!wme.IsDefined) 
			{
				return false;
			}
			if (tlvi.Parent != null)
			{
				bOK = IsParentDefined(tlvi.Parent);
			}
			return bOK;
		}

		/// <summary>
		/// Entity has non parent keys?
		/// </summary>
		/// <param name="EntityName"></param>
		/// <returns></returns>
		private bool EntityKeyExists(string EntityName)
		{
			// True as soon as a key field that is not a parent key is found; an entity with only
			// parent keys, or no keys, gives false.
			bool bKeyExists = false;
			CWMEnterpriseFieldCollection f = _eData.GetFields(EntityName);
			foreach(CWMEnterpriseField field in f.Values)
			{
				if (field.IsKeyField) 
				{
					if (!field.IsParentKey) 
					{
						bKeyExists = true;
						break;
					}
				}

			}
			return bKeyExists;
		}


		/// <summary>
		/// Loop on enabling/disabling child fields
		/// </summary>
		/// <param name="tlvi"></param>
		/// <param name="enabled"></param>
		private void EnableEntityFields(TreeListViewItem tlvi, bool enabled)
		{
			// Fields are looked up using the row's text as entity name; a failure on one field is
			// logged and shown, and the loop goes on with the next.
			CWMEnterpriseFieldCollection wmfc = _eData.GetFields(tlvi.Text);
			foreach(CWMEnterpriseField wmf in wmfc.Values)
			{
				try
				{
					wmf.IsEnabled = enabled;
				}
				catch (Exception ex1)
				{
					string msg1 = Constants.GetMessageFromLocalizedError(ex1.Message);
					CDiagnostics.WriteLine(Messages.GetString(_className,"EnableDisableEntityField.Title"), msg1, CDiagnostics.DiagnosticLevel.Warning);
					string msg = string.Format(Messages.GetString(_className,"EnableDisableEntityField.Msg"),wmf.Name) + msg1;
					MessageBox.Show(msg);
				}
			}
		}

		/// <summary>
		/// Tree view selected event
		/// </summary>
		/// <param name="sender">The object which generated the event</param>
		/// <param name="e">The event</param>
		private void tlvEntities_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try 
			{
				this.Cursor = Cursors.WaitCursor;
				
				// The grid follows the selection only while it is visible; an empty selection
				// throws at SelectedItems[0] and the catch clears the grid.
				if (propertyGrid1.Visible) 
				{
					TreeListViewItem n = tlvEntities.SelectedItems[0];
					if (!n.Tag.Equals("Keys"))
					{
						propertyGrid1.SelectedObject = n.Tag;
					}
					else
					{
						propertyGrid1.SelectedObject = null;
					}
				}
			} 
			catch 
			{
				propertyGrid1.SelectedObject = null;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
			// Runs on every path, so the buttons always match the current selection.
			SetToolBarButtons();
		}

		/// <summary>
		/// Updates columns after adding MV columns
		/// </summary>
		/// <param name="sender">The object which generated the event</param>
		/// <param name="e">The event</param>
		private void tlvEntities_AfterExpand(object sender, System.Windows.Forms.TreeListViewEventArgs e)
		{
			// When the first child has a different number of sub-items from the expanded row, its
			// mapping cells were not filled yet, and UpdateForm fills them.
			if (e.Item.Items.Count > 0)
			{
				if (e.Item.Items[0].SubItems.Count != e.Item.SubItems.Count) 
				{
					UpdateForm();
				}
			}
		}

		/// <summary>
		/// Enables/Disables toolbar button per context.
		/// </summary>
		private void SetToolBarButtons()
		{
			// Edit buttons need both a selection and the MappingEdit privilege, read again on
			// every call.
			if (tlvEntities.SelectedItems.Count > 0 && 
				_eServer.SecurityData.UserHasPrivilege(CEUserPrivilege.PrivNames.MappingEdit)) 
			{
				tbbProperties.Enabled = true;
				// The copy wizard needs more than one module version to copy between.
				if (_eData.GetModuleVersions().Count > 1)
				{
					tbbCopyWizard.Enabled = true;
				}
				else
				{
					tbbCopyWizard.Enabled = false;
				}
				// If the selection is the Parent Entity Keys row, neither branch below runs and
				// the remaining buttons keep their previous state.
				if (IsField(tlvEntities.SelectedItems[0])) 
				{
					bool DeleteOK = true;
					CWMEnterpriseField field = ((TreeListViewItem)tlvEntities.SelectedItems[0]).Tag as CWMEnterpriseField;
					// A field can be deleted unless it is a parent key, or a key field whose
					// entity is defined.
					if (field.IsParentKey) 
					{
						DeleteOK = false;
					}
					else if (field.IsKeyField)
					{
						CWMEnterpriseEntity wme = _eData.GetEntityByName(field.ParentEntity);
						if (wme.IsDefined) 
						{
							DeleteOK = false;
						}
						else
						{
							DeleteOK = true;
						}
					}
					else
					{
						DeleteOK = true;
					}
					// Key and parent-key fields can never be enabled or disabled here; other
					// fields offer whichever change flips their current state.
					tbbEntityEnable.Enabled = (!field.IsEnabled & !field.IsParentKey & !field.IsKeyField);
					tbbEntityDisable.Enabled = (field.IsEnabled & !field.IsParentKey & !field.IsKeyField);
					tbbEntityDelete.Enabled = false;
					tbbEntityAdd.Enabled = false;
					tbbFieldDelete.Enabled = DeleteOK;
					tbbFieldAdd.Enabled = true;

					EnableKeyButtons(false, tlvEntities.SelectedItems[0].Text);

				}
				else if (IsEntity(tlvEntities.SelectedItems[0])) 
				{
					CWMEnterpriseEntity wme = tlvEntities.SelectedItems[0].Tag as CWMEnterpriseEntity;
					// Top-level entities cannot be deleted or disabled, and only a defined child
					// entity that is not enabled can be enabled.
					tbbEntityDelete.Enabled = (wme.Parent != null);
					tbbEntityAdd.Enabled = true;
					tbbFieldDelete.Enabled = false;
					tbbFieldAdd.Enabled = true;
					tbbEntityEnable.Enabled = (!wme.IsEnabled && wme.Parent!=null && wme.IsDefined);
					tbbEntityDisable.Enabled = (wme.IsEnabled && wme.Parent!=null);

					EnableKeyButtons(true, tlvEntities.SelectedItems[0].Text);
				}					
			}
			else
			{
				// Without selection or privilege nearly everything is off; Properties still
				// follows the selection and Entity Add follows the privilege alone.
				tbbProperties.Enabled = (tlvEntities.SelectedItems.Count>0);
				tbbCopyWizard.Enabled = false;
				tbbFieldAdd.Enabled = false;
				tbbFieldDelete.Enabled = false;
				tbbEntityAdd.Enabled = _eServer.SecurityData.UserHasPrivilege(CEUserPrivilege.PrivNames.MappingEdit);
				tbbEntityDelete.Enabled = false;
				EnableKeyButtons(false, null);
				tbbEntityEnable.Enabled = false;
				tbbEntityDisable.Enabled = false;
			}
			// The property grid accepts edits only with the MappingEdit privilege.
			propertyGrid1.Enabled = _eServer.SecurityData.UserHasPrivilege(CEUserPrivilege.PrivNames.MappingEdit);
		}

		/// <summary>
		/// Sends the new entity name to the tree view after an edit in the property grid.
		/// </summary>
		/// <param name="sender">The object which generated the event</param>
		/// <param name="e">The event</param>
		private void tlv_EntityChange(object sender, CEntityChangeEventArgs e)
		{
			// The row is found by the entity's current name, so its text must already match; only
			// the icon is refreshed.
			TreeListViewItem tn = GetTLVEntity(e.Entity.Name, tlvEntities.Items);
			if (tn != null) 
			{
				tn.ImageIndex = e.Entity.IconIndex;
			}
		}


		/// <summary>
		/// Field change handler - not in use yet
		/// </summary>
		/// <param name="sender">The object which generated the event</param>
		/// <param name="e">The event</param>
		private void tlv_FieldChange(object sender, CFieldChangeEventArgs e)
		{
		}

		/// <summary>
		/// Reload form after a server reset
		/// </summary>
		/// <param name="sender">The object which generated the event</param>
		/// <param name="e">The event</param>
		private void _eData_EnterpriseDataReset(object sender, System.EventArgs e)
		{
			LoadForm();
		}

		/// <summary>
		/// Stop listening for server resets when the form closes
		/// </summary>
		/// <param name="sender">The object which generated the event</param>
		/// <param name="e">The event</param>
		private void frmEquivMap_Closed(object sender, System.EventArgs e)
		{
			// Dispose removes the same handler again; removing a delegate that is no longer
			// subscribed has no effect.
			_eData.DataCacheReset -= new CBaseServiceAPI.DataCacheResetHandler(_eData_EnterpriseDataReset);
		}

		/// <summary>
		/// Enables/disables key toolbar buttons
		/// </summary>
		/// <param name="bEnabled">True or false</param>
		/// <param name="sEntityName">Parent entity name</param>
		private	void EnableKeyButtons(bool bEnabled, string sEntityName)
		{
			// Key buttons apply only to a known child entity: an enabled one gets none, a defined
			// one gets Undefine and Modify, an undefined one gets Define and Modify. A top-level
			// or unknown entity, or bEnabled false, turns all three off.
			if (bEnabled)
			{
				CWMEnterpriseEntity wme = _eData.GetEntityByName(sEntityName);
				if (wme != null) 
				{
					if (wme.Parent != null)
					{
						if (wme.IsEnabled) 
						{
							tbbEntityKeysDefine.Enabled = false;
							tbbEntityKeysUnDefine.Enabled = false;
							tbbModifyEntityKeys.Enabled = false;
						}
						else
						{
							if (wme.IsDefined) 
							{
								tbbEntityKeysDefine.Enabled = false;
								tbbEntityKeysUnDefine.Enabled = true;
							}
							else 
							{
								tbbEntityKeysDefine.Enabled = bEnabled;
								tbbEntityKeysUnDefine.Enabled = false;
							}
							tbbModifyEntityKeys.Enabled = bEnabled;
						}
						return;
					}
					else bEnabled = false;
				}
				else bEnabled = false;
			}
			tbbModifyEntityKeys.Enabled = bEnabled;
			tbbEntityKeysDefine.Enabled = bEnabled;
			tbbEntityKeysUnDefine.Enabled = bEnabled;
		}


        /// <summary>
        /// The timer is stopped while the update runs, so a slow refresh cannot overlap the next
        /// tick, and started again at the end.
        /// </summary>
        private void _refreshTimer_Tick(object sender, EventArgs e)
        {
            _refreshTimer.Enabled = false;

            // The debug status shows the current time and when the previous refresh ended.
            string sLongText = "AutoRefresh: ";
            sLongText += DateTime.Now.ToLongTimeString();
            sLongText += " Last Refresh: " + dtEnd.ToLongTimeString();
            RaiseStatusMessage(new CStatusMessageArgs(sLongText, CStatusMessageArgs.AlertLevels.Debugging));

            UpdateForm();
            // The status line is then set back to the form title.
            RaiseStatusMessage(new CStatusMessageArgs(this.Text, CStatusMessageArgs.AlertLevels.Info));

            dtEnd = DateTime.Now;
            _refreshTimer.Enabled = true;
        }

        private void frmEquivMap_Load(object sender, EventArgs e)
        {
            // The timer runs whether or not auto-refresh is enabled: at the preference rate in
            // seconds when it is, at the default form refresh time otherwise. A rate of 30 gives a
            // 30 second TimeSpan and an Interval of 30000 ms.
            _refreshTimer = new System.Windows.Forms.Timer();

            if (CPreferences.RefreshEnabledEntities)
            {
                TimeSpan TS = new TimeSpan(0, 0, CPreferences.RefreshRateEntities);
                _refreshTimer.Interval = (int)TS.TotalMilliseconds;
            }
            else
            {
                _refreshTimer.Interval = (int)Constants.Default_Form_Refresh_Time.TotalMilliseconds;
            }
            _refreshTimer.Tick += new EventHandler(_refreshTimer_Tick);
            _refreshTimer.Enabled = true;
        }

        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // The grid sets the value directly on the selected entity or field, so a server
            // failure is seen only through LastServerCallError afterwards; a success is reported
            // at debugging level with the old and new values.
            if (_eData.LastServerCallError != null)
            {
                CStatusMessageArgs sme = new CStatusMessageArgs(_eData.LastServerCallErrorMsg, CStatusMessageArgs.AlertLevels.Error);
                RaiseStatusMessage(sme);
            }
            else
            {
                string sMsg = string.Format(Messages.GetString(_className, "ChangeItem.Msg"),
                    e.ChangedItem.Label,
                    Convert.ToString(e.OldValue),
                    e.ChangedItem.Value.ToString());
                CStatusMessageArgs sme = new CStatusMessageArgs(sMsg, CStatusMessageArgs.AlertLevels.Debugging);
                RaiseStatusMessage(sme);
            }
        }

        protected void OnSearchCriteriaChanged(object sender, CSearchCriteriaEventArgs e)
        {
            // Exceptions from subscribers are shown in a message box, with the inner exception's
            // message when there is one, and are not passed on to the caller.
            if (SearchCriteriaChanged != null)
            {
                try
                {
                    SearchCriteriaChanged(sender, e);
                }
                catch (Exception ex)
                {
                    string msg = "";
                    if (ex.InnerException != null) msg = "\nInnerException: " + ex.InnerException.Message;
                    MessageBox.Show(ex.Message + msg, "Change Search Criteria", 0, MessageBoxIcon.Error);
                }
            }
        }
		#region comparer
		/// <summary>
		/// Orders sibling rows: the Keys row first, then fields, then child entities. Fields go key
		/// fields before others and local before non-local, key fields by KeyOrdinal, and remaining
		/// ties by the sort column's text; entities compare by that text alone.
		/// </summary>
		private class TLVItemCollectionComparer : System.Windows.Forms.ITreeListViewItemComparer
		{
			// Compare client order between two rows in a tablegroup order
			private int _column;
			private SortOrder _sortorder = SortOrder.Ascending;
			public SortOrder SortOrder
			{
				get { return _sortorder; }
				set { _sortorder = value; }
			}
			public int Column
			{
				get { return _column; }
				set { _column = value; }
			}
			/// <summary>
			/// Defaults to ascending order on column 0, the entity name column.
			/// </summary>
			public TLVItemCollectionComparer() : this(SortOrder.Ascending, 0)
			{
			}

			public TLVItemCollectionComparer(SortOrder order) : this(order, 0)
			{
				SortOrder = order;
			}
		
			public TLVItemCollectionComparer(SortOrder order, int column)
			{
				SortOrder = order;
				_column = column;
			}
			public int Compare (object x, object y)
			{
				TreeListViewItem tlvix = (TreeListViewItem)x;
				TreeListViewItem tlviy = (TreeListViewItem)y;
				bool xIsEntity = IsEntity(tlvix);
				bool yIsEntity = IsEntity(tlviy);
				int result = 1;
				// If either row lacks the sort column, 1 is returned without comparing.
				if (this.Column >= tlvix.SubItems.Count || this.Column >= tlviy.SubItems.Count) return result;
				if (xIsEntity && yIsEntity)
				{
					// Upper-casing both texts before the ordinal comparison makes it ignore letter
					// case, so a and B give A before B.
					result = String.CompareOrdinal(tlvix.SubItems[Column].Text.ToUpper(), tlviy.SubItems[Column].Text.ToUpper());
					// Any SortOrder other than Ascending or Descending returns 1.
					switch(SortOrder)
					{
						case SortOrder.Ascending:
							return result;
						case SortOrder.Descending:
							return -result;
						default:
							return 1;
					}
				}
				else if (!xIsEntity && !yIsEntity)
				{
					CWMEnterpriseField wmfx = tlvix.Tag as CWMEnterpriseField;
					CWMEnterpriseField wmfy = tlviy.Tag as CWMEnterpriseField;
					// The Keys row, whose Tag is a string, sorts before every field.
					if (tlvix.Tag.Equals("Keys")) return -1;
					if (tlviy.Tag.Equals("Keys")) return 1;
					// Key fields come before non-key fields, and local fields before non-local
					// ones.
					if (wmfx.IsKeyField && !wmfy.IsKeyField) return -1;
					if (!wmfx.IsKeyField && wmfy.IsKeyField) return 1;
					if (wmfx.IsLocal && !wmfy.IsLocal) return -1;
					if (!wmfx.IsLocal && wmfy.IsLocal) return 1;
					// Two key fields are ordered by KeyOrdinal, e.g. 1 before 3, and by text only
					// when the ordinals are equal.
					if (wmfx.IsKeyField)
					{
						if (wmfx.KeyOrdinal > wmfy.KeyOrdinal) return 1;
						if (wmfx.KeyOrdinal < wmfy.KeyOrdinal) return -1;
						result = String.CompareOrdinal(tlvix.SubItems[Column].Text.ToUpper(), tlviy.SubItems[Column].Text.ToUpper());
						switch(SortOrder)
						{
							case SortOrder.Ascending:
								return result;
							case SortOrder.Descending:
								return -result;
							default:
								return 1;
						}
					}
					else
					{
						result = String.CompareOrdinal(tlvix.SubItems[Column].Text.ToUpper(), tlviy.SubItems[Column].Text.ToUpper());
						switch(SortOrder)
						{
							case SortOrder.Ascending:
								return result;
							case SortOrder.Descending:
								return -result;
							default:
								return 1;
						}
					}
				}
				else 
				{
					// An entity compared with a field or the Keys row sorts after it, so child
					// entities follow their parent's fields.
					if (xIsEntity) result = 1;
					else result = -1;
				}
				return result;
			}

			/// <summary>
			/// Unlike the form's IsEntity, these helpers expect a non-null item.
			/// </summary>
			private bool IsEntity(TreeListViewItem TLVI)
			{
				return (TLVI.Tag is CWMEnterpriseEntity);
			}

			private bool IsField(TreeListViewItem TLVI)
			{
				return (TLVI.Tag is CWMEnterpriseField);
			}
		}
		#endregion
		#endregion Methods 
	}
}
