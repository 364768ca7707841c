/*
 * Shows the promoted UDC fields fetched from the server in a details list view. The toolbar adds a
 * field through a wizard, removes the selected field, or toggles a property grid that shows the
 * selected field. Column widths are restored from preferences when the form is built and saved
 * back when it is disposed. The preference keys combine the form, list and column header names.
 * Each list item's Tag holds its field object, which the delete and property-grid paths read back.
 * The list is rebuilt from scratch after each successful change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using IxveMex.eADMIT.Common;

namespace IxveMex.eADMIT.Editors_v3
{
	public class frmUDC: Common.frmEditor
	{
		private CEServer _server;
		private System.Windows.Forms.ImageList ilToolBar;
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.ToolBarButton tbbAdd;
		private System.Windows.Forms.ToolBarButton tbbDelete;
		private System.Windows.Forms.ToolBarButton tbbDivider1;
        private System.Windows.Forms.ToolBarButton tbbProperties;
		private System.Windows.Forms.PropertyGrid propertyGrid1;
		private System.Windows.Forms.Splitter splitter2;
		private IxveMex.UtilityLibrary.WinControls.ListViewEx lvUDCPromoted;
		private System.Windows.Forms.ColumnHeader colPUDCName;
		private System.Windows.Forms.ColumnHeader colPUDCMVName;
		private System.Windows.Forms.ColumnHeader colPUDCEntity;
		private System.Windows.Forms.ColumnHeader colPUDCCalculation;
		private System.Windows.Forms.ColumnHeader colPUDCDatasource;
		private System.Windows.Forms.ColumnHeader colPUDCHeading1;
		private System.Windows.Forms.ColumnHeader colPUDCHeading2;
		private System.Windows.Forms.ColumnHeader colPUDCDescription;
		private System.ComponentModel.IContainer components = null;
		private string _className = typeof(frmUDC).Name;

		/// <summary>
		/// InitializeComponent must run first, because SetColumnWidths and FillUDCList need the
		/// list view and its columns. The preference keys also use the form Name, which
		/// InitializeComponent sets.
		/// </summary>
		public frmUDC(CEServer server)
		{
			InitializeComponent();

			this.Icon = Constants.APP_ICON;

			this._server = server;
			this.SetColumnWidths();

			this.FillUDCList();
		}

		#region destructors and disposers

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Widths are saved before the components are disposed, while the columns still
				// exist. They are keyed by header text, so renaming a header loses its stored
				// width.
				foreach (ColumnHeader colHeader in lvUDCPromoted.Columns)
				{
					SetColumnWidth(lvUDCPromoted.Name, colHeader.Text, colHeader.Width);
				}

				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}
		#endregion

        #region InitializeComponent
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmUDC));
			this.ilToolBar = new System.Windows.Forms.ImageList(this.components);
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.tbbAdd = new System.Windows.Forms.ToolBarButton();
			this.tbbDelete = new System.Windows.Forms.ToolBarButton();
			this.tbbDivider1 = new System.Windows.Forms.ToolBarButton();
			this.tbbProperties = new System.Windows.Forms.ToolBarButton();
			this.lvUDCPromoted = new IxveMex.UtilityLibrary.WinControls.ListViewEx();
			this.colPUDCName = new System.Windows.Forms.ColumnHeader();
			this.colPUDCMVName = new System.Windows.Forms.ColumnHeader();
			this.colPUDCEntity = new System.Windows.Forms.ColumnHeader();
			this.colPUDCDatasource = new System.Windows.Forms.ColumnHeader();
			this.colPUDCHeading1 = new System.Windows.Forms.ColumnHeader();
			this.colPUDCHeading2 = new System.Windows.Forms.ColumnHeader();
			this.colPUDCDescription = new System.Windows.Forms.ColumnHeader();
			this.colPUDCCalculation = new System.Windows.Forms.ColumnHeader();
			this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.SuspendLayout();
			// 
			// ilToolBar
			// 
			this.ilToolBar.ImageSize = ((System.Drawing.Size)(resources.GetObject("ilToolBar.ImageSize")));
			this.ilToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilToolBar.ImageStream")));
			this.ilToolBar.TransparentColor = System.Drawing.Color.Transparent;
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
			// lvUDCPromoted
			// 
			this.lvUDCPromoted.AccessibleDescription = ((string)(resources.GetObject("lvUDCPromoted.AccessibleDescription")));
			this.lvUDCPromoted.AccessibleName = ((string)(resources.GetObject("lvUDCPromoted.AccessibleName")));
			this.lvUDCPromoted.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvUDCPromoted.Alignment")));
			this.lvUDCPromoted.AllowColumnReorder = true;
			this.lvUDCPromoted.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvUDCPromoted.Anchor")));
			this.lvUDCPromoted.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvUDCPromoted.BackgroundImage")));
			this.lvUDCPromoted.CheckBookEvenRowBackColor = System.Drawing.Color.Empty;
			this.lvUDCPromoted.CheckBookEvenRowForeColor = System.Drawing.Color.Empty;
			this.lvUDCPromoted.CheckBookLookEnabled = false;
			this.lvUDCPromoted.CheckBookOddRowBackColor = System.Drawing.Color.Empty;
			this.lvUDCPromoted.CheckBookOddRowForeColor = System.Drawing.Color.Empty;
			this.lvUDCPromoted.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							this.colPUDCName,
																							this.colPUDCMVName,
																							this.colPUDCEntity,
																							this.colPUDCDatasource,
																							this.colPUDCHeading1,
																							this.colPUDCHeading2,
																							this.colPUDCDescription,
																							this.colPUDCCalculation});
			this.lvUDCPromoted.DataLoading = false;
			this.lvUDCPromoted.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvUDCPromoted.Dock")));
			this.lvUDCPromoted.Enabled = ((bool)(resources.GetObject("lvUDCPromoted.Enabled")));
			this.lvUDCPromoted.Font = ((System.Drawing.Font)(resources.GetObject("lvUDCPromoted.Font")));
			this.lvUDCPromoted.FullRowSelect = true;
			this.lvUDCPromoted.HeaderColor = System.Drawing.Color.Empty;
			this.lvUDCPromoted.HeaderImageList = null;
			this.lvUDCPromoted.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvUDCPromoted.HideSelection = false;
			this.lvUDCPromoted.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvUDCPromoted.ImeMode")));
			this.lvUDCPromoted.LabelWrap = ((bool)(resources.GetObject("lvUDCPromoted.LabelWrap")));
			this.lvUDCPromoted.Location = ((System.Drawing.Point)(resources.GetObject("lvUDCPromoted.Location")));
			this.lvUDCPromoted.MultiSelect = false;
			this.lvUDCPromoted.Name = "lvUDCPromoted";
			this.lvUDCPromoted.PaintSortedColumnBackground = false;
			this.lvUDCPromoted.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvUDCPromoted.RightToLeft")));
			this.lvUDCPromoted.Size = ((System.Drawing.Size)(resources.GetObject("lvUDCPromoted.Size")));
			this.lvUDCPromoted.SortingEnabled = true;
			this.lvUDCPromoted.SortOrder = System.Windows.Forms.SortOrder.None;
			this.lvUDCPromoted.TabIndex = ((int)(resources.GetObject("lvUDCPromoted.TabIndex")));
			this.lvUDCPromoted.Text = resources.GetString("lvUDCPromoted.Text");
			this.lvUDCPromoted.View = System.Windows.Forms.View.Details;
			this.lvUDCPromoted.Visible = ((bool)(resources.GetObject("lvUDCPromoted.Visible")));
			this.lvUDCPromoted.SelectedIndexChanged += new System.EventHandler(this.lvUDCPromoted_SelectedIndexChanged);
			// 
			// colPUDCName
			// 
			this.colPUDCName.Text = resources.GetString("colPUDCName.Text");
			this.colPUDCName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colPUDCName.TextAlign")));
			this.colPUDCName.Width = ((int)(resources.GetObject("colPUDCName.Width")));
			// 
			// colPUDCMVName
			// 
			this.colPUDCMVName.Text = resources.GetString("colPUDCMVName.Text");
			this.colPUDCMVName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colPUDCMVName.TextAlign")));
			this.colPUDCMVName.Width = ((int)(resources.GetObject("colPUDCMVName.Width")));
			// 
			// colPUDCEntity
			// 
			this.colPUDCEntity.Text = resources.GetString("colPUDCEntity.Text");
			this.colPUDCEntity.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colPUDCEntity.TextAlign")));
			this.colPUDCEntity.Width = ((int)(resources.GetObject("colPUDCEntity.Width")));
			// 
			// colPUDCDatasource
			// 
			this.colPUDCDatasource.Text = resources.GetString("colPUDCDatasource.Text");
			this.colPUDCDatasource.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colPUDCDatasource.TextAlign")));
			this.colPUDCDatasource.Width = ((int)(resources.GetObject("colPUDCDatasource.Width")));
			// 
			// colPUDCHeading1
			// 
			this.colPUDCHeading1.Text = resources.GetString("colPUDCHeading1.Text");
			this.colPUDCHeading1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colPUDCHeading1.TextAlign")));
			this.colPUDCHeading1.Width = ((int)(resources.GetObject("colPUDCHeading1.Width")));
			// 
			// colPUDCHeading2
			// 
			this.colPUDCHeading2.Text = resources.GetString("colPUDCHeading2.Text");
			this.colPUDCHeading2.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colPUDCHeading2.TextAlign")));
			this.colPUDCHeading2.Width = ((int)(resources.GetObject("colPUDCHeading2.Width")));
			// 
			// colPUDCDescription
			// 
			this.colPUDCDescription.Text = resources.GetString("colPUDCDescription.Text");
			this.colPUDCDescription.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colPUDCDescription.TextAlign")));
			this.colPUDCDescription.Width = ((int)(resources.GetObject("colPUDCDescription.Width")));
			// 
			// colPUDCCalculation
			// 
			this.colPUDCCalculation.Text = resources.GetString("colPUDCCalculation.Text");
			this.colPUDCCalculation.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colPUDCCalculation.TextAlign")));
			this.colPUDCCalculation.Width = ((int)(resources.GetObject("colPUDCCalculation.Width")));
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
			this.propertyGrid1.PropertySort = System.Windows.Forms.PropertySort.Categorized;
			this.propertyGrid1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("propertyGrid1.RightToLeft")));
			this.propertyGrid1.Size = ((System.Drawing.Size)(resources.GetObject("propertyGrid1.Size")));
			this.propertyGrid1.TabIndex = ((int)(resources.GetObject("propertyGrid1.TabIndex")));
			this.propertyGrid1.Text = resources.GetString("propertyGrid1.Text");
			this.propertyGrid1.ViewBackColor = System.Drawing.SystemColors.Window;
			this.propertyGrid1.ViewForeColor = System.Drawing.SystemColors.WindowText;
			this.propertyGrid1.Visible = ((bool)(resources.GetObject("propertyGrid1.Visible")));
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
			// frmUDC
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.lvUDCPromoted);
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
			this.Name = "frmUDC";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);

        }
        #endregion

        #region utility methods
        private void FillUDCList()
        {
            // BeginUpdate holds off repainting while items are added. Clearing first lets each
            // refill replace the old items instead of appending to them.
            this.lvUDCPromoted.BeginUpdate();
            this.lvUDCPromoted.Items.Clear();
            CWMMVUDCFieldArrayList udcList = _server.Data.GetPromotedUDCFields();

            foreach (CWMMVUDCField udc in udcList)
            {
                // Slot order must match the column order added in InitializeComponent. That order
                // is name, module version, entity, datasource, heading 1, heading 2, description,
                // calculation, so UDCSource lands in the calculation column.
                string[] SubItems = new string[8];
                SubItems[0] = udc.Name;
                SubItems[1] = udc.ModuleVersion.MVName;
                SubItems[2] = udc.ParentEntity;
                SubItems[3] = udc.OriginalDataSourceName;
                SubItems[4] = udc.Heading1;
                SubItems[5] = udc.Heading2;
                SubItems[6] = udc.Description;
                SubItems[7] = udc.UDCSource;


                ListViewItem lvi = new ListViewItem(SubItems);
                // The field object is kept on the item so delete and the property grid can use it
                // without another server lookup.
                lvi.Tag = udc;

                this.lvUDCPromoted.Items.Add(lvi);
            }

            this.lvUDCPromoted.EndUpdate();
        }

        private void SetColumnWidths()
        {
            foreach (ColumnHeader col in this.lvUDCPromoted.Columns)
            {
                col.Width = GetColumnWidth(lvUDCPromoted.Name, col.Text);
            }
        }

        private int GetColumnWidth(string controlName, string colName)
        {
            // For example, form frmUDC, list lvUDCPromoted and header Entity give the key
            // frmUDC.lvUDCPromoted.Entity.
            string key = string.Format("{0}.{1}.{2}", this.Name, controlName, colName);
            System.Drawing.Rectangle r = CPreferences.GetSize(key);

            // A stored width of zero or less falls back to 80 pixels.
            if (r.Width <= 0) r.Width = 80;
            return r.Width;
        }

        private void SetColumnWidth(string controlName, string colName, int width)
        {
            string key = string.Format("{0}.{1}.{2}", this.Name, controlName, colName);
            // The existing rectangle is read so only its width changes. It is written back only
            // when the width differs.
            System.Drawing.Rectangle r = CPreferences.GetSize(key);

            if (width != r.Width)
            {
                r.Width = width;
                CPreferences.SetSize(key, r);
            }

        }

        #endregion

        #region button methods
        private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // Clicks are ignored while the wait cursor is showing.
            if (this.Cursor == Cursors.WaitCursor) return;

            if (e.Button.Equals(this.tbbAdd))
            {
                wizUDCPromote wiz = new wizUDCPromote(_server);
                DialogResult dr = wiz.ShowDialog();
                // The wizard is disposed as soon as its result is read. Any result other than
                // Cancel refills the list.
                wiz.Dispose();
                if (dr != DialogResult.Cancel)
                {
                    this.FillUDCList();
                } 
            }
            else if (e.Button.Equals(this.tbbDelete))
            {
                if ( this.lvUDCPromoted.SelectedItems.Count > 0)
                {
                    // MultiSelect is off, so the first selected item is the only one.
                    CWMMVUDCField udc = this.lvUDCPromoted.SelectedItems[0].Tag as CWMMVUDCField;

                    _server.Data.RemoveUDCNomination(udc);
                    // Failure is reported through LastServerCallError rather than an exception. On
                    // error the message is shown and the list is left as it was.
                    System.Exception ex = _server.Data.LastServerCallError;

                    if (ex != null)
                    {
                        Constants.ShowExceptionError(this.Text, ex);
                        return;
                    }

                    this.FillUDCList();
 
                }
            }
            else if (e.Button.Equals(this.tbbProperties))
            {
                // The toggle button's pushed state drives the grid's visibility. When the grid is
                // shown, it is loaded with the current selection or cleared.
                this.propertyGrid1.Visible = this.tbbProperties.Pushed;

                if (this.propertyGrid1.Visible)
                {
                    if (this.lvUDCPromoted.SelectedItems.Count == 0)
                    {
                        this.propertyGrid1.SelectedObject = null;
                        return;
                    }

                    this.propertyGrid1.SelectedObject = this.lvUDCPromoted.SelectedItems[0].Tag;
                }
            }
        }
        #endregion

        private void lvUDCPromoted_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The grid is synced only while it is visible. A hidden grid keeps its old object
            // until the toggle shows it again.
            if (this.propertyGrid1.Visible)
            {
                if (this.lvUDCPromoted.SelectedItems.Count == 0)
                {
                    this.propertyGrid1.SelectedObject = null;
                    return;
                }

                this.propertyGrid1.SelectedObject = this.lvUDCPromoted.SelectedItems[0].Tag;
            }
        }
	}
}
