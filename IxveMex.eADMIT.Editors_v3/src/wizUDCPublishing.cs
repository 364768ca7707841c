/*
 * A three-page wizard dialog: the user ticks entries in one checkbox list, ticks servers in a
 * second, then sees a two-column tree list. InitializeComponent builds every control and pulls its
 * layout, text and starting items from the form's resource file.
 */
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Web.Services;
using System.Windows.Forms;
using System.Resources;
using IxveMex.eADMIT.Common;

namespace IxveMex.eADMIT.Editors_v3
{
    public class wizUDCPublishing : Crownwood.DotNetMagic.Forms.WizardDialog
    {
        /// <summary>
        /// The wizard shows these pages in this order: entry selection, server selection,
        /// confirmation.
        /// </summary>
        private Crownwood.DotNetMagic.Controls.WizardPage wpgSelectUDC;
        private Crownwood.DotNetMagic.Controls.WizardPage wpgSelectRemoteServers;
        private Crownwood.DotNetMagic.Controls.WizardPage wpgConfirmSelections;
        private System.Windows.Forms.ListView lvRemoteServers;
        private System.Windows.Forms.ListView lvUDC;
        private System.Windows.Forms.ColumnHeader colUDCName;
        private System.Windows.Forms.ColumnHeader colUDCDescription;
        private System.Windows.Forms.ColumnHeader colUDCValue;
        private System.Windows.Forms.ColumnHeader colRSName;
        private System.Windows.Forms.ColumnHeader colRSDescription;
        private System.Windows.Forms.ColumnHeader colRSIP;
        private System.Windows.Forms.TreeListView tlvPublish;
        private System.Windows.Forms.ColumnHeader colPublishUDC;
        private System.Windows.Forms.ColumnHeader colPublishValue;
        private System.ComponentModel.IContainer components = null;

        #region " Construction and Destruction "
        /// <summary>
        /// The icon is set after InitializeComponent so that Constants.APP_ICON replaces the icon
        /// that InitializeComponent loads from resources.
        /// </summary>
        public wizUDCPublishing()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();

            //Add any initialization after the InitializeComponent() call

            //  sets the Icon for this form (applies for the program)
            this.Icon = Constants.APP_ICON;
        }

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose, not from the finalizer.
            if (disposing)
            {
                if (!(components == null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region " InitializeComponent Implementation Details "
        /// <summary>
        /// Layout stays suspended on the pages, wizard control and form until every property is
        /// set.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wizUDCPublishing));
            this.wpgSelectUDC = new Crownwood.DotNetMagic.Controls.WizardPage();
            this.lvUDC = new System.Windows.Forms.ListView();
            this.colUDCName = new System.Windows.Forms.ColumnHeader();
            this.colUDCDescription = new System.Windows.Forms.ColumnHeader();
            this.colUDCValue = new System.Windows.Forms.ColumnHeader();
            this.wpgSelectRemoteServers = new Crownwood.DotNetMagic.Controls.WizardPage();
            this.lvRemoteServers = new System.Windows.Forms.ListView();
            this.colRSName = new System.Windows.Forms.ColumnHeader();
            this.colRSDescription = new System.Windows.Forms.ColumnHeader();
            this.colRSIP = new System.Windows.Forms.ColumnHeader();
            this.wpgConfirmSelections = new Crownwood.DotNetMagic.Controls.WizardPage();
            this.tlvPublish = new System.Windows.Forms.TreeListView();
            this.colPublishUDC = new System.Windows.Forms.ColumnHeader();
            this.colPublishValue = new System.Windows.Forms.ColumnHeader();
            this.wpgSelectUDC.SuspendLayout();
            this.wpgSelectRemoteServers.SuspendLayout();
            this.wpgConfirmSelections.SuspendLayout();
            this.wizardControl.SuspendLayout();
            this.SuspendLayout();
            //
            //  wizardControl 
            //
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.SelectedIndex = 0;
            this.wizardControl.Size = ((System.Drawing.Size)(resources.GetObject("wizardControl.Size")));
            this.wizardControl.Title = resources.GetString("wizardControl.Title");
            this.wizardControl.WizardPages.AddRange(new Crownwood.DotNetMagic.Controls.WizardPage[] {
                this.wpgSelectUDC,
                this.wpgSelectRemoteServers,
                this.wpgConfirmSelections});
            //
            //  wpgSelectUDC 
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
            this.wpgSelectUDC.Size = ((System.Drawing.Size)(resources.GetObject("wpgSelectUDC.Size")));
            this.wpgSelectUDC.SubTitle = resources.GetString("wpgSelectUDC.SubTitle");
            this.wpgSelectUDC.TabIndex = ((int)(resources.GetObject("wpgSelectUDC.TabIndex")));
            this.wpgSelectUDC.Text = resources.GetString("wpgSelectUDC.Text");
            this.wpgSelectUDC.Title = resources.GetString("wpgSelectUDC.Title");
            this.wpgSelectUDC.Visible = ((bool)(resources.GetObject("wpgSelectUDC.Visible")));
            //
            //  lvUDC 
            //
            this.lvUDC.AccessibleDescription = resources.GetString("lvUDC.AccessibleDescription");
            this.lvUDC.AccessibleName = resources.GetString("lvUDC.AccessibleName");
            this.lvUDC.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvUDC.Alignment")));
            this.lvUDC.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvUDC.Anchor")));
            this.lvUDC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvUDC.BackgroundImage")));
            this.lvUDC.CheckBoxes = true;
            this.lvUDC.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.colUDCName,
                this.colUDCDescription,
                this.colUDCValue});
            this.lvUDC.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvUDC.Dock")));
            this.lvUDC.Enabled = ((bool)(resources.GetObject("lvUDC.Enabled")));
            this.lvUDC.Font = ((System.Drawing.Font)(resources.GetObject("lvUDC.Font")));
            this.lvUDC.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvUDC.ImeMode")));
            this.lvUDC.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
                ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvUDC.Items"))),
                ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvUDC.Items1"))),
                ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvUDC.Items2")))});
            this.lvUDC.LabelWrap = ((bool)(resources.GetObject("lvUDC.LabelWrap")));
            this.lvUDC.Location = ((System.Drawing.Point)(resources.GetObject("lvUDC.Location")));
            this.lvUDC.Name = "lvUDC";
            this.lvUDC.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvUDC.RightToLeft")));
            this.lvUDC.Size = ((System.Drawing.Size)(resources.GetObject("lvUDC.Size")));
            this.lvUDC.TabIndex = ((int)(resources.GetObject("lvUDC.TabIndex")));
            this.lvUDC.Text = resources.GetString("lvUDC.Text");
            this.lvUDC.View = System.Windows.Forms.View.Details;
            this.lvUDC.Visible = ((bool)(resources.GetObject("lvUDC.Visible")));
            //
            //  colUDCName 
            //
            this.colUDCName.Text = resources.GetString("colUDCName.Text");
            this.colUDCName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colUDCName.TextAlign")));
            this.colUDCName.Width = ((int)(resources.GetObject("colUDCName.Width")));
            //
            //  colUDCDescription 
            //
            this.colUDCDescription.Text = resources.GetString("colUDCDescription.Text");
            this.colUDCDescription.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colUDCDescription.TextAlign")));
            this.colUDCDescription.Width = ((int)(resources.GetObject("colUDCDescription.Width")));
            //
            //  colUDCValue 
            //
            this.colUDCValue.Text = resources.GetString("colUDCValue.Text");
            this.colUDCValue.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colUDCValue.TextAlign")));
            this.colUDCValue.Width = ((int)(resources.GetObject("colUDCValue.Width")));
            //
            //  wpgSelectRemoteServers 
            //
            this.wpgSelectRemoteServers.AccessibleDescription = resources.GetString("wpgSelectRemoteServers.AccessibleDescription");
            this.wpgSelectRemoteServers.AccessibleName = resources.GetString("wpgSelectRemoteServers.AccessibleName");
            this.wpgSelectRemoteServers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wpgSelectRemoteServers.Anchor")));
            this.wpgSelectRemoteServers.AutoScroll = ((bool)(resources.GetObject("wpgSelectRemoteServers.AutoScroll")));
            this.wpgSelectRemoteServers.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wpgSelectRemoteServers.AutoScrollMargin")));
            this.wpgSelectRemoteServers.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wpgSelectRemoteServers.AutoScrollMinSize")));
            this.wpgSelectRemoteServers.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wpgSelectRemoteServers.BackgroundImage")));
            this.wpgSelectRemoteServers.CaptionTitle = resources.GetString("wpgSelectRemoteServers.CaptionTitle");
            this.wpgSelectRemoteServers.Controls.Add(this.lvRemoteServers);
            this.wpgSelectRemoteServers.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wpgSelectRemoteServers.Dock")));
            this.wpgSelectRemoteServers.Enabled = ((bool)(resources.GetObject("wpgSelectRemoteServers.Enabled")));
            this.wpgSelectRemoteServers.Font = ((System.Drawing.Font)(resources.GetObject("wpgSelectRemoteServers.Font")));
            this.wpgSelectRemoteServers.FullPage = false;
            this.wpgSelectRemoteServers.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wpgSelectRemoteServers.ImeMode")));
            this.wpgSelectRemoteServers.Location = ((System.Drawing.Point)(resources.GetObject("wpgSelectRemoteServers.Location")));
            this.wpgSelectRemoteServers.Name = "wpgSelectRemoteServers";
            this.wpgSelectRemoteServers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wpgSelectRemoteServers.RightToLeft")));
            this.wpgSelectRemoteServers.Selected = false;
            this.wpgSelectRemoteServers.Size = ((System.Drawing.Size)(resources.GetObject("wpgSelectRemoteServers.Size")));
            this.wpgSelectRemoteServers.SubTitle = resources.GetString("wpgSelectRemoteServers.SubTitle");
            this.wpgSelectRemoteServers.TabIndex = ((int)(resources.GetObject("wpgSelectRemoteServers.TabIndex")));
            this.wpgSelectRemoteServers.Text = resources.GetString("wpgSelectRemoteServers.Text");
            this.wpgSelectRemoteServers.Title = resources.GetString("wpgSelectRemoteServers.Title");
            this.wpgSelectRemoteServers.Visible = ((bool)(resources.GetObject("wpgSelectRemoteServers.Visible")));
            //
            //  lvRemoteServers 
            //
            this.lvRemoteServers.AccessibleDescription = resources.GetString("lvRemoteServers.AccessibleDescription");
            this.lvRemoteServers.AccessibleName = resources.GetString("lvRemoteServers.AccessibleName");
            this.lvRemoteServers.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvRemoteServers.Alignment")));
            this.lvRemoteServers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvRemoteServers.Anchor")));
            this.lvRemoteServers.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvRemoteServers.BackgroundImage")));
            this.lvRemoteServers.CheckBoxes = true;
            this.lvRemoteServers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.colRSName,
                this.colRSDescription,
                this.colRSIP});
            this.lvRemoteServers.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvRemoteServers.Dock")));
            this.lvRemoteServers.Enabled = ((bool)(resources.GetObject("lvRemoteServers.Enabled")));
            this.lvRemoteServers.Font = ((System.Drawing.Font)(resources.GetObject("lvRemoteServers.Font")));
            this.lvRemoteServers.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvRemoteServers.ImeMode")));
            this.lvRemoteServers.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
                ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvRemoteServers.Items"))),
                ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvRemoteServers.Items1"))),
                ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvRemoteServers.Items2")))});
            this.lvRemoteServers.LabelWrap = ((bool)(resources.GetObject("lvRemoteServers.LabelWrap")));
            this.lvRemoteServers.Location = ((System.Drawing.Point)(resources.GetObject("lvRemoteServers.Location")));
            this.lvRemoteServers.Name = "lvRemoteServers";
            this.lvRemoteServers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvRemoteServers.RightToLeft")));
            this.lvRemoteServers.Size = ((System.Drawing.Size)(resources.GetObject("lvRemoteServers.Size")));
            this.lvRemoteServers.TabIndex = ((int)(resources.GetObject("lvRemoteServers.TabIndex")));
            this.lvRemoteServers.Text = resources.GetString("lvRemoteServers.Text");
            this.lvRemoteServers.View = System.Windows.Forms.View.Details;
            this.lvRemoteServers.Visible = ((bool)(resources.GetObject("lvRemoteServers.Visible")));
            //
            //  colRSName 
            //
            this.colRSName.Text = resources.GetString("colRSName.Text");
            this.colRSName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colRSName.TextAlign")));
            this.colRSName.Width = ((int)(resources.GetObject("colRSName.Width")));
            //
            //  colRSDescription 
            //
            this.colRSDescription.Text = resources.GetString("colRSDescription.Text");
            this.colRSDescription.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colRSDescription.TextAlign")));
            this.colRSDescription.Width = ((int)(resources.GetObject("colRSDescription.Width")));
            //
            //  colRSIP 
            //
            this.colRSIP.Text = resources.GetString("colRSIP.Text");
            this.colRSIP.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colRSIP.TextAlign")));
            this.colRSIP.Width = ((int)(resources.GetObject("colRSIP.Width")));
            //
            //  wpgConfirmSelections 
            //
            this.wpgConfirmSelections.AccessibleDescription = resources.GetString("wpgConfirmSelections.AccessibleDescription");
            this.wpgConfirmSelections.AccessibleName = resources.GetString("wpgConfirmSelections.AccessibleName");
            this.wpgConfirmSelections.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wpgConfirmSelections.Anchor")));
            this.wpgConfirmSelections.AutoScroll = ((bool)(resources.GetObject("wpgConfirmSelections.AutoScroll")));
            this.wpgConfirmSelections.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wpgConfirmSelections.AutoScrollMargin")));
            this.wpgConfirmSelections.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wpgConfirmSelections.AutoScrollMinSize")));
            this.wpgConfirmSelections.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wpgConfirmSelections.BackgroundImage")));
            this.wpgConfirmSelections.CaptionTitle = resources.GetString("wpgConfirmSelections.CaptionTitle");
            this.wpgConfirmSelections.Controls.Add(this.tlvPublish);
            this.wpgConfirmSelections.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wpgConfirmSelections.Dock")));
            this.wpgConfirmSelections.Enabled = ((bool)(resources.GetObject("wpgConfirmSelections.Enabled")));
            this.wpgConfirmSelections.Font = ((System.Drawing.Font)(resources.GetObject("wpgConfirmSelections.Font")));
            this.wpgConfirmSelections.FullPage = false;
            this.wpgConfirmSelections.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wpgConfirmSelections.ImeMode")));
            this.wpgConfirmSelections.Location = ((System.Drawing.Point)(resources.GetObject("wpgConfirmSelections.Location")));
            this.wpgConfirmSelections.Name = "wpgConfirmSelections";
            this.wpgConfirmSelections.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wpgConfirmSelections.RightToLeft")));
            this.wpgConfirmSelections.Selected = false;
            this.wpgConfirmSelections.Size = ((System.Drawing.Size)(resources.GetObject("wpgConfirmSelections.Size")));
            this.wpgConfirmSelections.SubTitle = resources.GetString("wpgConfirmSelections.SubTitle");
            this.wpgConfirmSelections.TabIndex = ((int)(resources.GetObject("wpgConfirmSelections.TabIndex")));
            this.wpgConfirmSelections.Text = resources.GetString("wpgConfirmSelections.Text");
            this.wpgConfirmSelections.Title = resources.GetString("wpgConfirmSelections.Title");
            this.wpgConfirmSelections.Visible = ((bool)(resources.GetObject("wpgConfirmSelections.Visible")));
            //
            //  tlvPublish 
            //
            this.tlvPublish.AccessibleDescription = resources.GetString("tlvPublish.AccessibleDescription");
            this.tlvPublish.AccessibleName = resources.GetString("tlvPublish.AccessibleName");
            this.tlvPublish.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("tlvPublish.Alignment")));
            this.tlvPublish.AllowColumnReorder = true;
            this.tlvPublish.AllowDrop = true;
            this.tlvPublish.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tlvPublish.Anchor")));
            this.tlvPublish.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tlvPublish.BackgroundImage")));
            this.tlvPublish.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.colPublishUDC,
                this.colPublishValue});
            this.tlvPublish.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tlvPublish.Dock")));
            this.tlvPublish.Enabled = ((bool)(resources.GetObject("tlvPublish.Enabled")));
            this.tlvPublish.ExpandMethod = System.Windows.Forms.TreeListViewExpandMethod.None;
            this.tlvPublish.Font = ((System.Drawing.Font)(resources.GetObject("tlvPublish.Font")));
            this.tlvPublish.HideSelection = false;
            this.tlvPublish.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tlvPublish.ImeMode")));
            this.tlvPublish.LabelEdit = true;
            this.tlvPublish.LabelWrap = ((bool)(resources.GetObject("tlvPublish.LabelWrap")));
            this.tlvPublish.Location = ((System.Drawing.Point)(resources.GetObject("tlvPublish.Location")));
            this.tlvPublish.Name = "tlvPublish";
            this.tlvPublish.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tlvPublish.RightToLeft")));
            this.tlvPublish.Size = ((System.Drawing.Size)(resources.GetObject("tlvPublish.Size")));
            this.tlvPublish.TabIndex = ((int)(resources.GetObject("tlvPublish.TabIndex")));
            this.tlvPublish.Text = resources.GetString("tlvPublish.Text");
            this.tlvPublish.Visible = ((bool)(resources.GetObject("tlvPublish.Visible")));
            //
            //  colPublishUDC 
            //
            this.colPublishUDC.Text = resources.GetString("colPublishUDC.Text");
            this.colPublishUDC.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colPublishUDC.TextAlign")));
            this.colPublishUDC.Width = ((int)(resources.GetObject("colPublishUDC.Width")));
            //
            //  colPublishValue 
            //
            this.colPublishValue.Text = resources.GetString("colPublishValue.Text");
            this.colPublishValue.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colPublishValue.TextAlign")));
            this.colPublishValue.Width = ((int)(resources.GetObject("colPublishValue.Width")));
            //
            //  wizUDCPublishing 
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
            this.Name = "wizUDCPublishing";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.wpgSelectUDC.ResumeLayout(false);
            this.wpgSelectRemoteServers.ResumeLayout(false);
            this.wpgConfirmSelections.ResumeLayout(false);
            this.wizardControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
