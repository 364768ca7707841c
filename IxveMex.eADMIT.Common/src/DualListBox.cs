/*
 * Provides a user control with two list boxes, source on the left and destination on the right,
 * where buttons or double-clicks move items between them and optional up/down buttons reorder
 * items within one side. Each move copies the moved items, changes both ListBox item collections,
 * raises MovedRight or MovedLeft with snapshots of both lists, reselects an item and then calls
 * ControlLogic. ControlLogic enables the move buttons from the current counts and selections and
 * applies the ReadOnlyAccess and RBACFlag restrictions. Lists are filled through SetSourceList and
 * SetDestinationList, which apply DisplayMember at fill time, so DisplayMember must be set before
 * them to take effect. Per-item tooltips come from a property named by ToolTipMember, read by
 * reflection while the mouse moves over a list.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Resources;

namespace IxveMex.eADMIT.Common
{
	public class DualListBox : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Tooltip for list items. It is created only when ToolTipMember is set to non-blank text
        /// and is null otherwise, and null turns off the per-item tooltips in lv_MouseHover.
        /// </summary>
        private ToolTip _lbToolTip = null;
        /// <summary>
        /// Read only by SetSourceListBox and SetDestinationListBox, so changing it later does not
        /// update lists that are already filled.
        /// </summary>
        private string _DisplayMember = null;
        private string _ToolTipMember = null;
        /// <summary>
        /// One-shot flag set by CenterNextResize and cleared by the next Resize after SetCenter
        /// runs.
        /// </summary>
        private bool _centerNextResize = false;
        private bool _sorted = false;
        private bool _readOnlyAccess = false;
        private bool _isRbacOn = false;
        /// <summary>
        /// Holds the fixed button tooltips, separate from the per-item _lbToolTip.
        /// </summary>
        private ToolTip toolTip1;
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Label lblSource;
        private System.Windows.Forms.ListBox lvSource;
        private System.Windows.Forms.Panel pnlControl;
        private System.Windows.Forms.Panel pnlRight;
        private System.Windows.Forms.ListBox lvDestination;
        private System.Windows.Forms.Label lblDestination;
        private System.Windows.Forms.Panel pnlControlButtons;
        private System.Windows.Forms.Button cmdMoveOneLeft;
        private System.Windows.Forms.Button cmdMoveAllLeft;
        private System.Windows.Forms.Button cmdMoveAllRight;
        private System.Windows.Forms.Button cmdMoveOneRight;
        private System.Windows.Forms.Panel pnlRightUpDown;
        private System.Windows.Forms.Button cmdRightMoveDown;
        private System.Windows.Forms.Button cmdRightMoveUp;
        private System.Windows.Forms.Panel pnlLeftUpDown;
        private System.Windows.Forms.Button cmdLeftMoveDown;
        private System.Windows.Forms.Button cmdLeftMoveUp;
        private System.Windows.Forms.Panel pnlRightUpDownButtons;
        private System.Windows.Forms.Panel pnlLeftUpDownButtons;
        private System.Windows.Forms.GroupBox grpBox;
        /// <summary>
        /// Looks up localized tooltip and error-message strings by key for this type.
        /// </summary>
        private ResourceManager _resources;
		#region MyDefined Delegates and Handlers

        /// <summary>
        /// Selects which list SetSelected works on.
        /// </summary>
        private enum ESource { SourceList, DestList };

        /// <summary>
        /// Raised after items move from the source list to the destination list, by button or by
        /// double-click.
        /// </summary>
        public delegate void MovedRightHandler(object sender, DualListBoxMoveEventArgs e);
		public event MovedRightHandler MovedRight;
		/// <summary>
		/// Invokes handlers only when some are attached; an exception from a handler during a
		/// button move is caught by that button's click handler and shown in a message box.
		/// </summary>
		private void OnMovedRight(DualListBoxMoveEventArgs args)
		{
			if (MovedRight != null)
			{
			    MovedRight(this, args);
			}
		}
			
		/// <summary>
		/// Raised after items move from the destination list back to the source list.
		/// </summary>
		public delegate void MovedLeftHandler(object sender, DualListBoxMoveEventArgs e);
		public event MovedLeftHandler MovedLeft;
		private void OnMovedLeft(DualListBoxMoveEventArgs args)
		{
			if (MovedLeft != null)
			{
			    MovedLeft(this, args);
			}
		}		
		#endregion

		#region Constructor and Dispose
		public DualListBox()
		{
            // Created before the tooltip setup below because that setup reads its strings from
            // this manager.
            _resources = new ResourceManager(typeof(DualListBox));
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
 			
			// Setup the Tool Tips
			toolTip1.SetToolTip(cmdMoveOneLeft, _resources.GetString("ttcmdMoveOneLeft"));
			toolTip1.SetToolTip(cmdMoveAllLeft, _resources.GetString("ttcmdMoveAllLeft"));
			toolTip1.SetToolTip(cmdMoveOneRight, _resources.GetString("ttcmdMoveOneRight"));
			toolTip1.SetToolTip(cmdMoveAllRight, _resources.GetString("ttcmdMoveAllRight"));
			toolTip1.SetToolTip(cmdRightMoveUp, _resources.GetString("ttcmdRightMoveUp"));
			toolTip1.SetToolTip(cmdRightMoveDown, _resources.GetString("ttcmdRightMoveDown"));
			toolTip1.SetToolTip(cmdLeftMoveUp, _resources.GetString("ttcmdLeftMoveUp"));
			toolTip1.SetToolTip(cmdLeftMoveDown, _resources.GetString("ttcmdLeftMoveDown"));

            // Both branches select the first item of the source list; SetSelected does nothing but
            // focus when that list is empty.
            if (lvSource.Items.Count > 0)
            {
                SetSelected(ESource.SourceList, 0);
            }
            else if (lvDestination.Items.Count > 0)
            {
                SetSelected(ESource.SourceList, 0);
            }
			// Sets the initial enabled state of the move buttons from the list contents.
			ControlLogic();

            // Add mouse hover/move delegate
            this.lvSource.MouseMove += new MouseEventHandler(lv_MouseMove);
            this.lvDestination.MouseMove += new MouseEventHandler(lv_MouseMove);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// On explicit disposal this disposes the container that owns toolTip1 and any
			// _lbToolTip created through ToolTipMember.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
		
		#region Component Designer generated code		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DualListBox));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grpBox = new System.Windows.Forms.GroupBox();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.lvDestination = new System.Windows.Forms.ListBox();
            this.lblDestination = new System.Windows.Forms.Label();
            this.pnlControl = new System.Windows.Forms.Panel();
            this.pnlControlButtons = new System.Windows.Forms.Panel();
            this.cmdMoveOneLeft = new System.Windows.Forms.Button();
            this.cmdMoveAllLeft = new System.Windows.Forms.Button();
            this.cmdMoveAllRight = new System.Windows.Forms.Button();
            this.cmdMoveOneRight = new System.Windows.Forms.Button();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.lvSource = new System.Windows.Forms.ListBox();
            this.lblSource = new System.Windows.Forms.Label();
            this.pnlRightUpDown = new System.Windows.Forms.Panel();
            this.pnlRightUpDownButtons = new System.Windows.Forms.Panel();
            this.cmdRightMoveDown = new System.Windows.Forms.Button();
            this.cmdRightMoveUp = new System.Windows.Forms.Button();
            this.pnlLeftUpDown = new System.Windows.Forms.Panel();
            this.pnlLeftUpDownButtons = new System.Windows.Forms.Panel();
            this.cmdLeftMoveDown = new System.Windows.Forms.Button();
            this.cmdLeftMoveUp = new System.Windows.Forms.Button();
            this.pnlMain.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.pnlControl.SuspendLayout();
            this.pnlControlButtons.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlRightUpDown.SuspendLayout();
            this.pnlRightUpDownButtons.SuspendLayout();
            this.pnlLeftUpDown.SuspendLayout();
            this.pnlLeftUpDownButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBox
            // 
            resources.ApplyResources(this.grpBox, "grpBox");
            this.grpBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.grpBox.Name = "grpBox";
            this.grpBox.TabStop = false;
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Controls.Add(this.pnlRight);
            this.pnlMain.Controls.Add(this.pnlControl);
            this.pnlMain.Controls.Add(this.splitter1);
            this.pnlMain.Controls.Add(this.pnlLeft);
            this.pnlMain.Controls.Add(this.pnlRightUpDown);
            this.pnlMain.Controls.Add(this.pnlLeftUpDown);
            this.pnlMain.Name = "pnlMain";
            // 
            // pnlRight
            // 
            resources.ApplyResources(this.pnlRight, "pnlRight");
            this.pnlRight.Controls.Add(this.lvDestination);
            this.pnlRight.Controls.Add(this.lblDestination);
            this.pnlRight.Name = "pnlRight";
            // 
            // lvDestination
            // 
            resources.ApplyResources(this.lvDestination, "lvDestination");
            this.lvDestination.Name = "lvDestination";
            this.lvDestination.DoubleClick += new System.EventHandler(this.lvDestination_DoubleClick);
            this.lvDestination.SelectedIndexChanged += new System.EventHandler(this.lvDestination_SelectedIndexChanged);
            // 
            // lblDestination
            // 
            resources.ApplyResources(this.lblDestination, "lblDestination");
            this.lblDestination.Name = "lblDestination";
            // 
            // pnlControl
            // 
            resources.ApplyResources(this.pnlControl, "pnlControl");
            this.pnlControl.Controls.Add(this.pnlControlButtons);
            this.pnlControl.Name = "pnlControl";
            // 
            // pnlControlButtons
            // 
            resources.ApplyResources(this.pnlControlButtons, "pnlControlButtons");
            this.pnlControlButtons.Controls.Add(this.cmdMoveOneLeft);
            this.pnlControlButtons.Controls.Add(this.cmdMoveAllLeft);
            this.pnlControlButtons.Controls.Add(this.cmdMoveAllRight);
            this.pnlControlButtons.Controls.Add(this.cmdMoveOneRight);
            this.pnlControlButtons.Name = "pnlControlButtons";
            // 
            // cmdMoveOneLeft
            // 
            resources.ApplyResources(this.cmdMoveOneLeft, "cmdMoveOneLeft");
            this.cmdMoveOneLeft.Name = "cmdMoveOneLeft";
            this.cmdMoveOneLeft.Click += new System.EventHandler(this.cmdMoveOneLeft_Click);
            // 
            // cmdMoveAllLeft
            // 
            resources.ApplyResources(this.cmdMoveAllLeft, "cmdMoveAllLeft");
            this.cmdMoveAllLeft.Name = "cmdMoveAllLeft";
            this.cmdMoveAllLeft.Click += new System.EventHandler(this.cmdMoveAllLeft_Click);
            // 
            // cmdMoveAllRight
            // 
            resources.ApplyResources(this.cmdMoveAllRight, "cmdMoveAllRight");
            this.cmdMoveAllRight.Name = "cmdMoveAllRight";
            this.cmdMoveAllRight.Click += new System.EventHandler(this.cmdMoveAllRight_Click);
            // 
            // cmdMoveOneRight
            // 
            resources.ApplyResources(this.cmdMoveOneRight, "cmdMoveOneRight");
            this.cmdMoveOneRight.Name = "cmdMoveOneRight";
            this.cmdMoveOneRight.Click += new System.EventHandler(this.cmdMoveOneRight_Click);
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // pnlLeft
            // 
            resources.ApplyResources(this.pnlLeft, "pnlLeft");
            this.pnlLeft.Controls.Add(this.lvSource);
            this.pnlLeft.Controls.Add(this.lblSource);
            this.pnlLeft.Name = "pnlLeft";
            // 
            // lvSource
            // 
            resources.ApplyResources(this.lvSource, "lvSource");
            this.lvSource.Name = "lvSource";
            this.lvSource.DoubleClick += new System.EventHandler(this.lvSource_DoubleClick);
            this.lvSource.SelectedIndexChanged += new System.EventHandler(this.lvSource_SelectedIndexChanged);
            // 
            // lblSource
            // 
            resources.ApplyResources(this.lblSource, "lblSource");
            this.lblSource.Name = "lblSource";
            // 
            // pnlRightUpDown
            // 
            resources.ApplyResources(this.pnlRightUpDown, "pnlRightUpDown");
            this.pnlRightUpDown.Controls.Add(this.pnlRightUpDownButtons);
            this.pnlRightUpDown.Name = "pnlRightUpDown";
            // 
            // pnlRightUpDownButtons
            // 
            resources.ApplyResources(this.pnlRightUpDownButtons, "pnlRightUpDownButtons");
            this.pnlRightUpDownButtons.Controls.Add(this.cmdRightMoveDown);
            this.pnlRightUpDownButtons.Controls.Add(this.cmdRightMoveUp);
            this.pnlRightUpDownButtons.Name = "pnlRightUpDownButtons";
            // 
            // cmdRightMoveDown
            // 
            resources.ApplyResources(this.cmdRightMoveDown, "cmdRightMoveDown");
            this.cmdRightMoveDown.Name = "cmdRightMoveDown";
            this.cmdRightMoveDown.Click += new System.EventHandler(this.cmdRithtMoveDown_Click);
            // 
            // cmdRightMoveUp
            // 
            resources.ApplyResources(this.cmdRightMoveUp, "cmdRightMoveUp");
            this.cmdRightMoveUp.Name = "cmdRightMoveUp";
            this.cmdRightMoveUp.Click += new System.EventHandler(this.cmdRightMoveUp_Click);
            // 
            // pnlLeftUpDown
            // 
            resources.ApplyResources(this.pnlLeftUpDown, "pnlLeftUpDown");
            this.pnlLeftUpDown.Controls.Add(this.pnlLeftUpDownButtons);
            this.pnlLeftUpDown.Name = "pnlLeftUpDown";
            // 
            // pnlLeftUpDownButtons
            // 
            resources.ApplyResources(this.pnlLeftUpDownButtons, "pnlLeftUpDownButtons");
            this.pnlLeftUpDownButtons.Controls.Add(this.cmdLeftMoveDown);
            this.pnlLeftUpDownButtons.Controls.Add(this.cmdLeftMoveUp);
            this.pnlLeftUpDownButtons.Name = "pnlLeftUpDownButtons";
            // 
            // cmdLeftMoveDown
            // 
            resources.ApplyResources(this.cmdLeftMoveDown, "cmdLeftMoveDown");
            this.cmdLeftMoveDown.Name = "cmdLeftMoveDown";
            this.cmdLeftMoveDown.Click += new System.EventHandler(this.cmdLeftMoveDown_Click);
            // 
            // cmdLeftMoveUp
            // 
            resources.ApplyResources(this.cmdLeftMoveUp, "cmdLeftMoveUp");
            this.cmdLeftMoveUp.Name = "cmdLeftMoveUp";
            this.cmdLeftMoveUp.Click += new System.EventHandler(this.cmdLeftMoveUp_Click);
            // 
            // DualListBox
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.grpBox);
            this.Name = "DualListBox";
            this.Resize += new System.EventHandler(this.DualListBox_Resize);
            this.Load += new System.EventHandler(this.DualListBox_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.pnlControl.ResumeLayout(false);
            this.pnlControlButtons.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlRightUpDown.ResumeLayout(false);
            this.pnlRightUpDownButtons.ResumeLayout(false);
            this.pnlLeftUpDown.ResumeLayout(false);
            this.pnlLeftUpDownButtons.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		
        #region Private Methods

        /// <summary>
        /// Focuses the chosen list and selects the item one above iIndex, the index an item was
        /// just removed from, so the selection stays near where it was; indices 0 and 1 both select
        /// the first item. Example: after removing the item at index 3, index 2 is selected. When
        /// the list is empty only the focus changes.
        /// </summary>
        private void SetSelected(ESource iList, int iIndex)
        {
            switch (iList)
            {
                case ESource.SourceList:
                    lvSource.Focus();
                    if (lvSource.Items.Count > 0)
                    {
                        if (iIndex == 0 || iIndex == 1)
                            lvSource.SetSelected(0, true);
                        else
                            lvSource.SetSelected(iIndex - 1, true);
                        lvSource.Refresh();
                    }
                    break;

                case ESource.DestList:
                    lvDestination.Focus();
                    if (lvDestination.Items.Count > 0)
                    {
                        if (iIndex == 0 || iIndex == 1)
                            lvDestination.SetSelected(0, true);
                        else
                            lvDestination.SetSelected(iIndex - 1, true);
                        lvDestination.Refresh();
                    }
                    break;
            }
        }

        /// <summary>
        /// Recomputes which move buttons are usable; it runs after each move, list fill and Clear,
        /// and on every selection change through the SelectedIndexChanged handlers. Read-only
        /// disables the whole button panel; otherwise the move-all buttons need items on their side
        /// and the move-one buttons need a selection there. RBAC then disables all four buttons and
        /// detaches both double-click handlers, so neither buttons nor double-clicks move items.
        /// </summary>
        public void ControlLogic()
        {
            if (ReadOnlyAccess)
            {
                // pnlControl contains all four move buttons, so disabling it covers each of them
                // at once.
                pnlControl.Enabled = !ReadOnlyAccess;
            }
            else
            {
                // Setup the button Logic
                // Options
                // a nothing has been selected    
                // b move one option has been made
                // c move all options have been made
                cmdMoveAllRight.Enabled = (lvSource.Items.Count > 0);
                cmdMoveAllLeft.Enabled = (lvDestination.Items.Count > 0);
                cmdMoveOneRight.Enabled = (lvSource.SelectedIndices.Count > 0);
				cmdMoveOneLeft.Enabled = (lvDestination.SelectedIndices.Count > 0);
            }
            // Don't allow moving items for RBAC
            if (RBACFlag)
			{
				cmdMoveAllRight.Enabled = !RBACFlag;
				cmdMoveAllLeft.Enabled = !RBACFlag;
				cmdMoveOneRight.Enabled = !RBACFlag;
				cmdMoveOneLeft.Enabled = !RBACFlag;
                // Removing with a new delegate works because delegates compare by target and
                // method; removing a handler that is not attached does nothing, so repeated calls
                // are harmless.
                lvDestination.DoubleClick -= new EventHandler(lvDestination_DoubleClick);
                lvSource.DoubleClick -= new EventHandler(lvSource_DoubleClick);
            }
        }
		
		/// <summary>
		/// Applies sorting to both lists. Turning it on also hides both up/down panels, since a
		/// sorted ListBox places inserted items in sort order itself. Turning it off does not show
		/// them again.
		/// </summary>
		public bool Sorted
		{
			get {return _sorted;}
			set 
			{
				_sorted = value;
				lvSource.Sorted = value;
				lvDestination.Sorted = value;
				if (value)
				{
					EnableLeftUpDownControls = false;
					EnableRightUpDownControls = false;
				}
			}
		}
		
		/// <summary>
		/// Read from the source list only; setting it changes both lists so they stay alike.
		/// </summary>
		public SelectionMode SelectionMode
		{
			get 
			{
				return this.lvSource.SelectionMode;
			}
			set
			{
				lvSource.SelectionMode = value;
				lvDestination.SelectionMode = value;
			}
		}

        /// <summary>
        /// Exposes the inner ListBox directly; changes made through it bypass ControlLogic and the
        /// Moved events.
        /// </summary>
        public ListBox DL_SourceListBox
        {
            get {return lvSource;}
        }

        public ListBox DL_DestinationListBox
        {
            get { return lvDestination; }
        }
        
        /// <summary>
        /// Controls the visibility of the panel holding the destination list's up/down buttons.
        /// </summary>
        public bool EnableRightUpDownControls
		{
			get {return pnlRightUpDown.Visible;}
			set {pnlRightUpDown.Visible = value;}
		}

		public bool EnableLeftUpDownControls
		{
			get {return pnlLeftUpDown.Visible;}
			set {pnlLeftUpDown.Visible = value;}
		}
		
		/// <summary>
		/// Setting true detaches both double-click handlers at once, while the buttons are disabled
		/// only at the next ControlLogic call. Setting false does not reattach the handlers.
		/// </summary>
		public bool ReadOnlyAccess
		{
			get {return _readOnlyAccess;}
			set 
			{
				_readOnlyAccess = value;
				if (value)
				{
					lvDestination.DoubleClick -= new EventHandler(lvDestination_DoubleClick);
					lvSource.DoubleClick -= new EventHandler(lvSource_DoubleClick);
				}
			}
		}
        
        /// <summary>
        /// Reads and writes the same group box caption as GroupBoxText.
        /// </summary>
        public string DL_GroupBoxLabel
		{
			get {return grpBox.Text;}
			set {grpBox.Text = value;}
		}

        public string DL_SourceLabel
        {
            get { return lblSource.Text; }
            set { lblSource.Text = value; }
        }

        public string DL_DestinationLabel
        {
            get { return lblDestination.Text; }
            set { lblDestination.Text = value; }
        }

		/// <summary>
		/// Returns the destination list's items, the same content as DL_DestinationList; each get
		/// builds a new ArrayList, so changing the result does not change the ListBox.
		/// </summary>
		public ArrayList DL_SelectedItems
		{
            get { return ALFromLBIC(lvDestination.Items); }
		}

        public ArrayList DL_SourceList
        {
            get { return ALFromLBIC(lvSource.Items); }
        }

        public ArrayList DL_DestinationList
        {
            get { return ALFromLBIC(lvDestination.Items); }
        }

        /// <summary>
        /// Copies the collection into a new ArrayList; the items themselves are shared references.
        /// </summary>
        private ArrayList ALFromLBIC(ListBox.ObjectCollection lbic)
        {
            return new ArrayList(lbic);
        }
		#endregion
		
		#region Hidden Properties and methods

		/// <summary>
		/// Hiding the group box docks the main panel to fill the control; showing it again leaves
		/// the dock unchanged.
		/// </summary>
		public bool GoupBoxVisible
		{
			get {return grpBox.Visible;}
			set
			{ 
				grpBox.Visible = value;
				if (value == false)
					pnlMain.Dock = DockStyle.Fill;

			}
		}

		public string GroupBoxText
		{
			get{return grpBox.Text;}
			set{grpBox.Text = value;}
		}

		/// <summary>
		/// Defers SetCenter to the next Resize, for callers that change the size after this call.
		/// </summary>
		public void CenterNextResize()
		{
			_centerNextResize = true;
		}
		
		/// <summary>
		/// Example: a pnlControl height of 300 and a button panel height of 120 leave 180 spare, so
		/// the buttons get Top 90; if the button panel is as tall or taller, it is pinned to Top 0.
		/// </summary>
		private void DualListBox_Resize(object sender, System.EventArgs e)
		{
			if (_centerNextResize)
			{
				SetCenter();
				_centerNextResize = false;
			}
			// Vertical Centering for the control buttons
			int centerFloat = pnlControl.Height - pnlControlButtons.Height;
			
			if (centerFloat > 0)
			{
				int centerButtons = centerFloat /2;
				pnlControlButtons.Top = centerButtons;
			}
			else
			{
				pnlControlButtons.Top = 0;
			}

			// Center the Up down buttons
			centerFloat = pnlRightUpDown.Height - pnlRightUpDownButtons.Height;
			if (centerFloat > 0)
			{
				int centerButtons = centerFloat /2;
				pnlRightUpDownButtons.Top = centerButtons;
				// The left buttons reuse the offset computed from the right panels, so both sides
				// line up.
				pnlLeftUpDownButtons.Top = centerButtons;
			}
			else
			{
				pnlRightUpDownButtons.Top = 0;
				pnlLeftUpDownButtons.Top = 0;
			}
		}
		#endregion
		
		#region Control Button Events
        /// <summary>
        /// A wait cursor marks a move in progress, and the check skips clicks while it is shown.
        /// SelectedItems is copied first because removing items from lvSource changes that live
        /// collection during the loop.
        /// </summary>
        private void cmdMoveOneRight_Click(object sender, System.EventArgs e)
        {
            if (this.Cursor != Cursors.WaitCursor)
            {
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    // First selected index, used after the move to select the item above it.
                    int selIndex = lvSource.SelectedIndex;
                    // Copy the contents of the SelectedItemscollection.
                    ArrayList copySelectedItems = new ArrayList( lvSource.SelectedItems);
                    foreach (object selItem in copySelectedItems)
                    {
                        int selItemIndex = lvSource.Items.IndexOf(selItem);

                        // Each item is appended to the end of the destination list, keeping the
                        // order of the selection.
                        lvDestination.Items.Add(selItem);
                        lvSource.Items.Remove(selItem);
                    }
                    // DL_SourceList and DL_DestinationList are read after the move, so handlers
                    // see both lists' new contents alongside the moved items.
                    DualListBoxMoveEventArgs newArgs = new DualListBoxMoveEventArgs(copySelectedItems,
                                                                                                lvSource, lvDestination, 
                                                                                                DL_SourceList, DL_DestinationList);
                    OnMovedRight(newArgs);
                    SetSelected(ESource.SourceList, selIndex);
                    ControlLogic();
                }
                catch (Exception ex)
                {
                    // The catch keeps a failed move inside the handler; the cursor reset below
                    // runs whether or not the move failed.
                    MessageBox.Show(string.Format(_resources.GetString("msgError"), ex.Message, ex.HelpLink), "MoveOneRight");
                }
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The snapshot is taken before Clear so the event can report every moved item.
        /// </summary>
        private void cmdMoveAllRight_Click(object sender, System.EventArgs e)
        {
            if (this.Cursor != Cursors.WaitCursor)
            {
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    // Copy the contents of the Items collection.
                    ArrayList copySelectedItems = new ArrayList(lvSource.Items);
                    // Adding to the other list does not change lvSource.Items, so enumerating it
                    // directly is allowed; it is cleared only after the loop.
                    foreach (object selItem in lvSource.Items)
                    {
                        int selItemIndex = lvSource.Items.IndexOf(selItem);

                        lvDestination.Items.Add(selItem);
                    }
                    lvSource.Items.Clear();
                    DualListBoxMoveEventArgs newArgs = new DualListBoxMoveEventArgs(copySelectedItems,
                                                                                                lvSource, lvDestination, 
                                                                                                DL_SourceList, DL_DestinationList);
                    OnMovedRight(newArgs);
                    // Selects the first item of the destination list, which now holds every item.
                    SetSelected(ESource.DestList, 0);
                    ControlLogic();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format(_resources.GetString("msgError"), ex.Message, ex.HelpLink), "MoveAllRight");
                }
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Mirror of cmdMoveOneRight_Click, moving selected destination items to the end of the
        /// source list and raising MovedLeft.
        /// </summary>
        private void cmdMoveOneLeft_Click(object sender, System.EventArgs e)
        {
            if (this.Cursor!= Cursors.WaitCursor)
            {
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    int selIndex = lvDestination.SelectedIndex;
                    // Copy the contents of the SelectedItemscollection.
                    ArrayList copySelectedItems = new ArrayList( lvDestination.SelectedItems);
                    foreach (object selItem in copySelectedItems)
                    {
                        int selItemIndex = lvDestination.Items.IndexOf(selItem);

                        lvSource.Items.Add(selItem);
                        lvDestination.Items.Remove(selItem);
                    }
                    DualListBoxMoveEventArgs newArgs = new DualListBoxMoveEventArgs(copySelectedItems,
                                                                                                lvSource, lvDestination, 
                                                                                                DL_SourceList, DL_DestinationList);
                    OnMovedLeft(newArgs);
                    // Selects in the destination list near the position of the first removed item.
                    SetSelected(ESource.DestList, selIndex);
                    ControlLogic();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format(_resources.GetString("msgError"), ex.Message, ex.HelpLink), "MoveOneLeft");
                }
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Mirror of cmdMoveAllRight_Click in the other direction, leaving the destination list
        /// empty.
        /// </summary>
        private void cmdMoveAllLeft_Click(object sender, System.EventArgs e)
        {
            if (this.Cursor != Cursors.WaitCursor)
            {
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    // Copy the contents of the Items collection.
                    ArrayList copySelectedItems = new ArrayList(lvDestination.Items);
                    foreach (object selItem in lvDestination.Items)
                    {
                        int selItemIndex = lvDestination.Items.IndexOf(selItem);

                        lvSource.Items.Add(selItem);
                    }
                    lvDestination.Items.Clear();
                    DualListBoxMoveEventArgs newArgs = new DualListBoxMoveEventArgs(copySelectedItems,
                                                                                                lvSource, lvDestination, 
                                                                                                DL_SourceList, DL_DestinationList);
                    OnMovedLeft(newArgs);
                    SetSelected(ESource.SourceList, 0);
                    ControlLogic();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format(_resources.GetString("msgError"), ex.Message, ex.HelpLink), "MoveAllLeft");
                }
                this.Cursor = Cursors.Default;
            }
        }

		// **************************************************************************
        // Double Click events
        private void lvSource_DoubleClick(object sender, System.EventArgs e)
        {
			// Moves only the single SelectedItem, even when several are selected; with nothing
			// selected the double-click does nothing.
			if (lvSource.SelectedItem != null)
			{
                if (this.Cursor != Cursors.WaitCursor)
                {
					this.Cursor = Cursors.WaitCursor;
					int selIndex = lvSource.SelectedIndex;
					ArrayList movedItems = new ArrayList(1);
					movedItems.Add(lvSource.SelectedItem);
					// The item is added to the destination first, while SelectedItem still refers
					// to it, and then removed from the source.
					lvDestination.Items.Add(lvSource.SelectedItem);
                    lvSource.Items.Remove(lvSource.SelectedItem);
					DualListBoxMoveEventArgs newArgs = new DualListBoxMoveEventArgs(movedItems,
                                                                                                lvSource, lvDestination, 
                                                                                                DL_SourceList, DL_DestinationList);
                    OnMovedRight(newArgs);
                    SetSelected(ESource.SourceList, selIndex);
                    ControlLogic();
                    this.Cursor = Cursors.Default;
                }
			}
        }

        /// <summary>
        /// Mirror of lvSource_DoubleClick, moving the item back to the end of the source list and
        /// raising MovedLeft.
        /// </summary>
        private void lvDestination_DoubleClick(object sender, System.EventArgs e)
        {
			if (lvDestination.SelectedItem != null)
			{
                if (this.Cursor != Cursors.WaitCursor)
                {
					this.Cursor = Cursors.WaitCursor;
					int selIndex = lvDestination.SelectedIndex;
					ArrayList movedItems = new ArrayList(1);
					movedItems.Add(lvDestination.SelectedItem);
					lvSource.Items.Add(lvDestination.SelectedItem);
                    lvDestination.Items.Remove(lvDestination.SelectedItem);
					DualListBoxMoveEventArgs newArgs = new DualListBoxMoveEventArgs(movedItems,
                                                                                                lvSource, lvDestination, 
                                                                                                DL_SourceList, DL_DestinationList);
                    OnMovedLeft(newArgs);
                    SetSelected(ESource.DestList, selIndex);
                    ControlLogic();
                    this.Cursor = Cursors.Default;
                }
            }
		}

		/// <summary>
		/// Keeps the move-one buttons in step with the selection.
		/// </summary>
		private void lvDestination_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ControlLogic();
		}

		private void lvSource_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ControlLogic();
		}
		#endregion

		#region Up Down button Events
		/// <summary>
		/// Moves the selected source item one place up by removing and reinserting it, then
		/// reselects it. Example: the item at index 2 is removed, inserted at 1, and index 1 is
		/// selected. Index 0 (already at the top) and -1 (nothing selected) do nothing.
		/// </summary>
		private void cmdLeftMoveUp_Click(object sender, System.EventArgs e)
		{
			int selIndex = lvSource.SelectedIndex;
			if (selIndex > 0)
			{
				object toMove = lvSource.SelectedItem;
				selIndex = lvSource.SelectedIndex;
				lvSource.Items.RemoveAt(selIndex);
				lvSource.Items.Insert(selIndex - 1, toMove);
                lvSource.SelectedIndex = selIndex - 1;
			}
		}

		/// <summary>
		/// Moves the selected item one place down; nothing happens with no selection or when it is
		/// already last, e.g. index 4 of 5 items fails 5 &lt; 5.
		/// </summary>
		private void cmdLeftMoveDown_Click(object sender, System.EventArgs e)
		{
			int selIndex = lvSource.SelectedIndex;
			if (selIndex == -1)
			{
				return;
			}
			if ((selIndex + 1) < lvSource.Items.Count)
			{
				object toMove = lvSource.SelectedItem;
				lvSource.Items.RemoveAt(selIndex);
				lvSource.Items.Insert(selIndex + 1, toMove);
                lvSource.SelectedIndex = selIndex + 1;
			}
		}

		/// <summary>
		/// Same as cmdLeftMoveUp_Click, for the destination list.
		/// </summary>
		private void cmdRightMoveUp_Click(object sender, System.EventArgs e)
		{
			int selIndex = lvDestination.SelectedIndex;
			if (selIndex > 0)
			{
				object toMove = lvDestination.SelectedItem;
				selIndex = lvDestination.SelectedIndex;
				lvDestination.Items.RemoveAt(selIndex);
				lvDestination.Items.Insert(selIndex - 1, toMove);
                lvDestination.SelectedIndex = selIndex - 1;
			}
		}

		/// <summary>
		/// Same as cmdLeftMoveDown_Click, for the destination list.
		/// </summary>
		private void cmdRithtMoveDown_Click(object sender, System.EventArgs e)
		{
			int selIndex = lvDestination.SelectedIndex;
			if (selIndex == -1)
			{
				return;
			}
			if ((selIndex + 1) < lvDestination.Items.Count)
			{
				object toMove = lvDestination.SelectedItem;
				lvDestination.Items.RemoveAt(selIndex);
				lvDestination.Items.Insert(selIndex + 1, toMove);
                lvDestination.SelectedIndex = selIndex + 1;
			}
		}
		#endregion
		
		#region Public Interface Methods

        /// <summary>
        /// Replaces the source list's items with itemList, applying DisplayMember first if set. A
        /// placeholder object is added before the items and removed after EndUpdate, so the box
        /// ends up holding exactly the given items. A null itemList throws at the foreach.
        /// </summary>
        private void SetSourceListBox(IEnumerable itemList)
        {
            lvSource.BeginUpdate();
            lvSource.Items.Clear();
            if (this.DisplayMember != null)
            {
                lvSource.DisplayMember = DisplayMember;
            }
            // Add dummy item
            object dummy = new object(); 
            lvSource.Items.Add(dummy);
            foreach (object itm in itemList)
            {
                lvSource.Items.Add(itm);
            }
            lvSource.EndUpdate();
            lvSource.Items.Remove(dummy);
        }

        /// <summary>
        /// Also refreshes the button states after the list changes; neither MovedRight nor
        /// MovedLeft is raised.
        /// </summary>
        public void SetSourceList(ArrayList lstSource)
        {
            SetSourceListBox(lstSource);
            ControlLogic();
        }

        private void SetDestinationListBox(IEnumerable itemList)
        {
            lvDestination.BeginUpdate();
            lvDestination.Items.Clear();
            if (this.DisplayMember != null)
            {
                lvDestination.DisplayMember = DisplayMember;
            }
            // Add dummy item
            object dummy = new object(); 
            lvDestination.Items.Add(dummy);
            foreach (object itm in itemList)
            {
                lvDestination.Items.Add(itm);
            }
            lvDestination.EndUpdate();
            lvDestination.Items.Remove(dummy);
        }

        /// <summary>
        /// Also refreshes the button states after the list changes; no move event is raised.
        /// </summary>
        public void SetDestinationList(ArrayList lstDestination)
        {
            SetDestinationListBox(lstDestination);
            ControlLogic();
        }

		/// <summary>
		/// Applied to each list only at its next fill.
		/// </summary>
		public string DisplayMember
		{
			get{return _DisplayMember;}
			set
			{
				_DisplayMember = value;
			}
		}

        /// <summary>
        /// Checked only by ControlLogic, so a new value takes effect at the next call of that
        /// method.
        /// </summary>
        public bool RBACFlag
        {
            get { return _isRbacOn; }
            set { _isRbacOn = value;}
        }

		/// <summary>
		/// A null or blank name clears the item tooltip. Any other value creates a fresh ToolTip
		/// owned by components, with a 2-second display time and ShowAlways so it appears even when
		/// the form is inactive. The name is resolved against each item in lv_MouseHover.
		/// </summary>
		public string ToolTipMember
		{
			get { return _ToolTipMember; }
			set
			{
				_ToolTipMember = value;
				if(value == null || value.Trim().Length == 0)
				{
					_lbToolTip = null;
				}
				else
				{
					try
					{
						// create the tooltip
						_lbToolTip = new ToolTip(this.components);

						// set to shorter delays than default
						_lbToolTip.AutomaticDelay = 500;
						_lbToolTip.AutoPopDelay = 2000;
						_lbToolTip.ShowAlways = true;
					}
					catch{}
				}
			}
		}

		/// <summary>
		/// Empties both lists without raising move events, then updates the buttons through
		/// ControlLogic.
		/// </summary>
		public void Clear()
		{
			lvSource.BeginUpdate();
			lvSource.Items.Clear();
			lvSource.EndUpdate();
			lvDestination.BeginUpdate();
			lvDestination.Items.Clear();
			lvDestination.EndUpdate();
			ControlLogic();
		}

		/// <summary>
		/// Sets the left panel to half the main width minus the control strip. Example: pnlMain 600
		/// wide and pnlControl 80 wide give pnlLeft a width of 220. A result of zero or less leaves
		/// the width unchanged.
		/// </summary>
		public void SetCenter()
		{
			int tmpWidth = pnlMain.Width / 2 - pnlControl.Width;
			if (tmpWidth > 0) 
			{
				pnlLeft.Width = tmpWidth;
			}
		}
		#endregion

		/// <summary>
		/// Centers the lists once when the control first loads.
		/// </summary>
		private void DualListBox_Load(object sender, System.EventArgs e)
		{
			SetCenter();
		}

        /// <summary>
        /// Every mouse move runs the hover logic, so the tooltip follows the item under the
        /// pointer.
        /// </summary>
        private void lv_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            lv_MouseHover(sender, e);
        }


        // Implement a mouse hover handler to provide dynamically
		//defined tooltip which are retrieved from a one of the bound object's
		//properties indicated by the setting of the ToolTipMember property
		// of this DualListBoxControl.
        private void lv_MouseHover(object sender, EventArgs e)
        {
			// Does nothing until ToolTipMember has created _lbToolTip.
			if(_lbToolTip != null)
			{
				System.Drawing.Point p;
				string tool = null;
        		ListBox lb = sender as ListBox;

				// Get the current mouse position & 
				// determine which ListBox item the mouse is over
                p = lb.PointToClient(Control.MousePosition);
                // IndexFromPoint returns a negative value when the point is over no item, which
                // leaves tool null.
                int index = lb.IndexFromPoint(p);
				if(index >= 0)
				{
					// Grab bound object from the item's collection at the given index
					// and attempt to get the maching property off it.
					// If it so happens to be a string, then use it as the ToolTip 
					object item = lb.Items[index];
					// Looks up a public property named by ToolTipMember on the item's own type;
					// items without it leave tool null, and a null property value becomes empty
					// text.
					PropertyInfo propInfo = item.GetType().GetProperty(_ToolTipMember);
					if(propInfo != null)
					{
						object val = propInfo.GetValue(item, null);
						tool = (val == null ? "" : val.ToString());
					}
				}

				// remember the last tool set and don't set it again, unless it changed
				string oldTooltip = _lbToolTip.GetToolTip(lb);
				if(tool != oldTooltip)
    				_lbToolTip.SetToolTip(lb, tool);
    		}
        }
    }
}
