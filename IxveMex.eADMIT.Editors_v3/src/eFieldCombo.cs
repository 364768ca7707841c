/*
 * A combo box whose drop-down is a panel with a top strip, holding an entity tree picker and a
 * hidden filter combo, above a list view of fields. The list is filled lazily: binding the
 * drop-down raises DataFill at most once per installed list view, guarded by m_bFillCalled.
 * Choosing an entity in the tree builds a new list view through EnterpriseData and installs it via
 * ListViewDropDown, which rewires handlers, moves saved column widths and resets the fill flags.
 * Selecting, scrolling or closing the drop-down copies the selected item's text into Value, or
 * empty text when nothing is selected. A "loading" label is laid over the drop-down while the list
 * view reports DataLoading.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using IxveMex.UtilityLibrary.Combos;
using IxveMex.UtilityLibrary.WinControls;
using IxveMex.eADMIT.Editors_v3;
using System.Resources;

namespace IxveMex.eADMIT.Editors_v3
{
	[ToolboxBitmapAttribute(typeof(eFieldCombo), "IxveMex.UtilityLibrary.Combos.eFieldCombo.bmp"), ToolboxItem(true)]
    public class eFieldCombo : CustomCombo
    {
        #region local variables
        /// <summary>
        /// True once DataFill has run for the current list view; it stops repeat fills until
        /// ListViewDropDown installs another view.
        /// </summary>
        private bool m_bFillCalled = false;
        protected ListViewEx m_listView = new ListViewEx();
        private TreeCombo _cbEntityTree = new TreeCombo();
        private ComboBox _cbFilterType = new ComboBox();
        private Panel _pnlDDLV = new Panel();
        private Panel _pnlControlBox = new Panel();
        private EnterpriseData _eData;
        private bool _isDimensionField = false;
        private Label _lblDataLoading;
        /// <summary>
        /// The base name joins a fixed prefix with the class name, so renaming the class changes
        /// which resources are looked up, including the msgDataLoading text.
        /// </summary>
        private ResourceManager _resources =
            new ResourceManager(("IxveMex.eAdmit.Editors_v1." + typeof(eFieldCombo).Name),
            System.Reflection.Assembly.GetAssembly(typeof(eFieldCombo)));
        #endregion

        #region Event
        public class EventArgseFieldDataFill : CustomCombo.EventArgsBindDropDownControl
        {
            /// <summary>
            /// Hides the base property with a Panel-typed view; OnDropDownControlBinding always
            /// sets the bound control to _pnlDDLV before raising DataFill, so the cast holds for
            /// handlers.
            /// </summary>
            public new Panel BindedControl
            {
                get { return (Panel)base.BindedControl; }
                set { base.BindedControl = value; }
            }

            public EventArgseFieldDataFill(CustomCombo.EventArgsBindDropDownControl ev) :
                base(ev.Combo, ev.DropDownForm, ev.BindedControl)
            { }
        }
        public delegate void FilleFieldByDataHandler(object sender, EventArgseFieldDataFill e);
        public event FilleFieldByDataHandler DataFill;

        #endregion
        #region properties
        [Browsable(true)]
        public bool IsDimension
        {
            // Read when an entity is picked in the tree; changing it does not reload the list
            // already shown.
            get { return _isDimensionField; }
            set { _isDimensionField = value; }
        }
        [Browsable(true)]
        public ListViewEx ListViewDropDown
        {
            get { return m_listView; }
            set
            {
                // A null assignment is ignored, so the current view stays in place.
                if (value == null)
                    return;
                // Handlers come off the old view first so it no longer drives Value once it is
                // replaced.
                this.m_listView.SelectedIndexChanged -= new System.EventHandler(OnListViewItemChanged);
                m_listView.DoubleClick -= new System.EventHandler(OnListViewDoubleClick);
                m_listView.KeyDown -= new KeyEventHandler(OnDropDownControlKeyDown);
                m_listView.DataLoadingChange -= new EventHandler(OnListViewDataLoadingChange);
                _pnlDDLV.Controls.Remove(m_listView);
                // Column widths of the outgoing view are saved before the swap and restored onto
                // the incoming one, keeping the user's sizing across entity changes.
                CModuleVersion.SaveFMDDColumnWidths(m_listView);
                m_listView = value;
                CModuleVersion.LoadFMDDColumnWidths(m_listView);
                m_listView.SortingEnabled = true;
                _pnlDDLV.Controls.Add(m_listView);
                m_listView.Dock = DockStyle.Fill;
                m_listView.BringToFront();
                m_listView.BorderStyle = BorderStyle.None;
                m_listView.MultiSelect = false;
                m_listView.SelectedIndexChanged += new System.EventHandler(OnListViewItemChanged);
                m_listView.DoubleClick += new System.EventHandler(OnListViewDoubleClick);
                m_listView.KeyDown += new KeyEventHandler(OnDropDownControlKeyDown);
                m_listView.DataLoadingChange += new EventHandler(OnListViewDataLoadingChange);
                // Clearing both flags makes the next binding or UserRaiseFillData raise DataFill
                // again for the new view.
                m_bFillCalled = false;
                m_bControlBinded = false;
                // Syncs the loading label with the new view's DataLoading state right away, since
                // its DataLoadingChange event may not fire again.
                OnListViewDataLoadingChange(this, new System.EventArgs());
            }
        }
        #endregion

        #region protected Methods
        protected override void Dispose(bool disposing)
        {
            // Column widths are saved on every Dispose call, whether disposing is true or false.
            CModuleVersion.SaveFMDDColumnWidths(m_listView);
            base.Dispose(disposing);
        }

        #endregion

        public eFieldCombo(EnterpriseData eData, bool isDimension)
		{
            _eData = eData;
            _isDimensionField = isDimension;
            m_listView.BorderStyle = BorderStyle.None;
            m_listView.MultiSelect = false;
            m_listView.SortingEnabled = true;
            // Only SelectedIndexChanged and DoubleClick are wired for the initial view; views
            // installed through ListViewDropDown also get KeyDown and DataLoadingChange.
            m_listView.SelectedIndexChanged += new System.EventHandler(OnListViewItemChanged);
            m_listView.DoubleClick += new System.EventHandler(OnListViewDoubleClick);
            this.SetupControlBox();
            CloseDropDown += new CloseDropDownHandler(OnCloseDropDownHandler);
            CustomEditSize += new EditControlResizeHandler(OnItemSizeCalculate);
            _lblDataLoading = new Label();
            _lblDataLoading.BackColor = SystemColors.ControlLightLight;
            _lblDataLoading.BorderStyle = BorderStyle.FixedSingle;
            _lblDataLoading.Name = "lblDataLoading";
            _lblDataLoading.Location = new Point(10, 20);
            _lblDataLoading.Size = new Size(80, 40);
            _lblDataLoading.TabIndex = 2;
            _lblDataLoading.Text = _resources.GetString("msgDataLoading");
            _lblDataLoading.TextAlign = ContentAlignment.MiddleLeft;
            
            // Added once here; OnListViewDataLoadingChange later re-parents or detaches it as
            // loading starts and ends.
            m_dropDownForm.Controls.Add(_lblDataLoading);
		}

        protected override void ShowDropDownForm()
        {
            base.ShowDropDownForm();
            // The base call shows the form first, so the selected row can be scrolled into view in
            // its visible list.
            if (m_listView.SelectedItems.Count > 0)
                m_listView.SelectedItems[0].EnsureVisible();
            OnListViewDataLoadingChange(this, new System.EventArgs());
        }
        protected override void OnDropDownControlBinding(CustomCombo.EventArgsBindDropDownControl e)
        {
            
            // The panel, not the list view, becomes the bound control, so the control strip shows
            // in the drop-down along with the list.
            e.BindedControl = _pnlDDLV;
            RaiseFilleFieldByData(e);
            m_ctrlBinded = _pnlDDLV;
            m_bControlBinded = true;
        }
        private void SetupControlBox()
        {
            this._pnlDDLV.SuspendLayout();
            this._pnlControlBox.SuspendLayout();
            // 
            // _pnlDDLV
            // 
            this._pnlDDLV.Controls.Add(this.m_listView);
            this._pnlDDLV.Controls.Add(this._pnlControlBox);
            this._pnlDDLV.Location = new System.Drawing.Point(0, 0);
            this._pnlDDLV.Name = "_pnlDDLV";
            this._pnlDDLV.Size = new System.Drawing.Size(376, 368);
            this._pnlDDLV.TabIndex = 0;
            this._pnlDDLV.Dock = DockStyle.Fill ;

            //
            //_pnlControlBox
            //
            this._pnlControlBox.Controls.Add(this._cbEntityTree);
            this._pnlControlBox.Controls.Add(this._cbFilterType);
            // The strip docks to the top and the list fills the rest; the Location and Size values
            // below are overridden by docking.
            this._pnlControlBox.Dock = DockStyle.Top;
            this._pnlControlBox.Location = new Point(0, 0);
            this._pnlControlBox.Name = "_pnlControlBox";
            this._pnlControlBox.Size = new System.Drawing.Size(376, 22);
            this._pnlControlBox.TabIndex = 1;
            this._pnlControlBox.BackColor = SystemColors.ActiveCaption;

            // 
            // m_listView
            // 
            this.m_listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listView.Location = new System.Drawing.Point(0, 24);
            this.m_listView.Name = "m_listView";
            this.m_listView.Size = new System.Drawing.Size(376, 342);
            this.m_listView.TabIndex = 0;

            // 
            // _cbEntityTree
            // 
            this._cbEntityTree.Location = new System.Drawing.Point(0, 1);
            this._cbEntityTree.Name = "_cbEntityTree";
            this._cbEntityTree.Size = new System.Drawing.Size(175, 21);
            this._cbEntityTree.TabIndex = 2;
            this._cbEntityTree.Text = "_cbEntityTree";
            this._cbEntityTree.BorderStyle = BorderStyle.Fixed3D;
            this._cbEntityTree.ReadOnly = true;
            // Its tree drop-down is hosted on the same panel as the list.
            this._cbEntityTree.DropDownParent = this._pnlDDLV;

            // 
            // _cbFilterType
            // 
            this._cbFilterType.Location = new System.Drawing.Point(140, 1);
            this._cbFilterType.Name = "_cbFilterType";
            this._cbFilterType.Size = new System.Drawing.Size(175, 21);
            this._cbFilterType.TabIndex = 3;
            this._cbFilterType.Text = "_cbFilterType";
            // Hidden, so only the entity tree shows in the strip.
            this._cbFilterType.Visible = false;
            this._pnlDDLV.ResumeLayout();
            this._pnlControlBox.ResumeLayout();
        }
        public TreeView ControlTree
        {
            get { return _cbEntityTree.TreeDropDown; }
            set
            {
                // Detaching before the swap keeps the handler from being attached twice when the
                // tree is assigned repeatedly.
                _cbEntityTree.DropDownHided -= new System.EventHandler(this._cbEntityTree_DropDownHided);
                _cbEntityTree.TreeDropDown = value;
                // The picker shows the first root node's text, or empty text when the tree has no
                // nodes.
                _cbEntityTree.Text = (_cbEntityTree.TreeDropDown.Nodes.Count > 0) ? 
                    _cbEntityTree.TreeDropDown.Nodes[0].Text : "";
                _cbEntityTree.DropDownHided += new System.EventHandler(this._cbEntityTree_DropDownHided);
                _cbEntityTree.DropDownBorderStyle = FormBorderStyle.Sizable;
            }
        }
        public String EntityName
        {
            get { return _cbEntityTree.Text; }
            set{ _cbEntityTree.Text = value;}
        }

        /// <summary>
        /// the user can call this function to update the listview data
        /// </summary>
        public void UserRaiseFillData()
        {
            // Goes through the normal binding path, so DataFill is still skipped when
            // m_bFillCalled is already true; it only refills after a new list view has been
            // installed.
            CustomCombo.EventArgsBindDropDownControl ev = new CustomCombo.EventArgsBindDropDownControl(this, m_dropDownForm,_pnlDDLV);
            this.OnDropDownControlBinding(ev);
        }
        protected void RaiseFilleFieldByData(CustomCombo.EventArgsBindDropDownControl e)
        {
            // The flag is set only when a handler exists, so with no subscriber each later binding
            // tries again.
            if (DataFill!=null && !m_bFillCalled )
            {
                EventArgseFieldDataFill ev = new EventArgseFieldDataFill(e);
                // BeginUpdate and EndUpdate bracket the handler so the list view does not redraw
                // for every item it adds.
                m_listView.BeginUpdate();
                DataFill(this ,ev);
                m_listView.EndUpdate();
                m_bFillCalled = true;
            }
        }

        protected override void OnPrevScrollItems()
        {
            if (m_listView.SelectedItems.Count == 0)
            {
                // An empty, never-filled list is filled first so the first scroll key has items to
                // land on; the bound control passed here is replaced by the panel in
                // OnDropDownControlBinding.
                if (m_listView.Items.Count == 0 && !m_bFillCalled)
                {
                    CustomCombo.EventArgsBindDropDownControl ev = new CustomCombo.EventArgsBindDropDownControl(this, m_dropDownForm,m_listView);
                    this.OnDropDownControlBinding(ev);
                }
                if (m_listView.Items.Count > 0)
                {
                    // With nothing selected, scrolling up also starts at the first item, the same
                    // as scrolling down.
                    m_listView.Items[0].Selected = true;
                    // Any exception from setting Value here is discarded, leaving the first item
                    // selected.
                    try
                    {
                        Value = m_listView.Items[0].Text;
                    }
                    catch (Exception )
                    { 
                    }
                }
                else
                {
                    Value = "";
                    return;
                }

            }
            else
            {
                int idx = m_listView.SelectedItems[0].Index;
                m_listView.SelectedItems[0].Selected = false;
                // Stepping above the top clears the selection: with item 0 selected, idx becomes
                // -1, nothing is reselected and Value becomes empty.
                idx--;
                if (idx >= 0)
                {
                    m_listView.Items[idx].Selected = true;
                    Value = m_listView.Items[idx].Text;
                }
                else
                    Value = "";
            }


        }
        protected override void OnNextScrollItems()
        {
            if (m_listView.SelectedItems.Count == 0)
            {
                if (m_listView.Items.Count == 0 && !m_bFillCalled)
                {
                    CustomCombo.EventArgsBindDropDownControl ev = new CustomCombo.EventArgsBindDropDownControl(this, m_dropDownForm,m_listView);
                    this.OnDropDownControlBinding(ev);
                }
                    
                if (m_listView.Items.Count > 0)
                {
                    m_listView.Items[0].Selected = true;
                    Value = m_listView.Items[0].Text;
                }
                else
                {
                    Value = "";
                    return;
                }
            }
            else
            {
                int idx = m_listView.SelectedItems[0].Index;
                m_listView.SelectedItems[0].Selected = false;
                // Stepping past the end clears the selection: with 3 items and index 2 selected,
                // idx becomes 3, which fails the bound check, so Value becomes empty, and the next
                // call starts again at item 0.
                idx++;
                if (idx < m_listView.Items.Count)
                {
                    m_listView.Items[idx].Selected = true;
                    Value = m_listView.Items[idx].Text;
                }
                else
                    Value = "";
            }
        }
        protected override void OnValueChanged()
        {
            base.OnValueChanged();
        }
        protected virtual void OnCloseDropDownHandler(object sender, EventArgsCloseDropDown e)
        {
            // Closing the drop-down commits the selected text, or empty text when no row is
            // selected.
            if (m_listView.SelectedItems.Count > 0)
                Value = m_listView.SelectedItems[0].Text;
            else
                Value = "";

        }
        public static ListViewItem FindItemByText(ListViewEx lv, String value)
        {
            // A linear scan returning the first item whose text matches exactly, case-sensitive,
            // or null when none matches.
            foreach (ListViewItem item in lv.Items)
            {
                if (item.Text == value)
                    return item;
            }
            return null;
        }
        public static ListViewItem FindItemByTag(ListViewEx lv, Object value)
        {
            foreach (ListViewItem item in lv.Items)
            {
                // Items with a null Tag are skipped; the match uses the tag's Equals, so the first
                // equal tag in list order wins.
                if (item.Tag !=null && item.Tag.Equals(value))
                    return item;
            }
            return null;
        }
        public ListViewItem FindItemByText(String value)
        {
            return FindItemByText(m_listView, value);
        }
        public ListViewItem FindItemByTag(Object value)
        {
            return FindItemByTag(m_listView, value);
        }
        public bool SelectItemByTag(Object value)
        {
            // Clearing first means a missing tag leaves nothing selected and returns false.
            m_listView.SelectedItems.Clear();
            ListViewItem lvi = FindItemByTag(value);
            if (lvi != null)
                lvi.Selected = true;
            return (m_listView.SelectedItems.Count > 0);

        }
        protected virtual void OnItemSizeCalculate(object sender, EventArgsEditCustomSize e)
        {
        }

        protected override void OnPaintCustomData(PaintEventArgs pevent)
        {
        }
        protected virtual void OnListViewItemChanged(object sender, EventArgs e)
        {
            // Also runs during deselect and reselect steps in scrolling, so Value may briefly
            // become empty before the new text is set.
            if (m_listView.SelectedItems.Count > 0)
                Value = m_listView.SelectedItems[0].Text ;
            else
                Value = "";
        }
        private void OnListViewDoubleClick(object sender, EventArgs e)
        {
            this.HideDropDownForm();
        }

        private void _cbEntityTree_TextChanged(object sender, EventArgs e)
        {

        }

        private void OnListViewDataLoadingChange(object sender,EventArgs e)
        {
            // Reads the currently installed view, so the label tracks whichever list the drop-down
            // shows now.
            if(ListViewDropDown.DataLoading)
            {
                _lblDataLoading.Parent = m_dropDownForm;
                // Centred vertically with a 40 pixel height: a form 300 high and 400 wide gives y
                // = 130 and a label 360 wide.
                _lblDataLoading.Location = new Point(10, m_dropDownForm.Height / 2 - 20);
                _lblDataLoading.Size = new Size(m_dropDownForm.Width - 40, 40);
                _lblDataLoading.BringToFront();
            }
            else
                _lblDataLoading.Parent = null;
        }

        private void _cbEntityTree_DropDownHided(object sender, EventArgs e)
        {
            if (_cbEntityTree.TreeDropDown.SelectedNode != null)
            {
                // Nodes whose Tag is not a CWMMVEntity are ignored, so picking them leaves the
                // current list unchanged.
                CWMMVEntity ent = _cbEntityTree.TreeDropDown.SelectedNode.Tag as CWMMVEntity;
                if (ent != null)
                {
                    // Builds a fresh list for the chosen entity and installs it through the
                    // property setter, which resets the fill flags and saved column widths.
                    ListViewDropDown = _eData.GetModuleFieldListView(
                        ent.ModuleVersion.MVGName ,
                        ent.Name, 
                        _isDimensionField);
                }
            }
        }
	}
}
