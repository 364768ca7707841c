/*
 * A three-page wizard that copies entity and field mappings from one module version to another.
 * The constructor fills the source combos with module version names. Entering the second page
 * mirrors the first page's source choice there and rebuilds the target list without it. Finish
 * walks the enterprise entities and their fields, reads each source mapping and writes it to the
 * target through EnterpriseData. Server-call failures are collected in a shared list and shown
 * together in one message box at the end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Crownwood.DotNetMagic.Forms;
using IxveMex.eADMIT.Common;

namespace IxveMex.eADMIT.Editors_v3
{
	public class wizCopyMapping : WizardDialog
	{
		private System.Windows.Forms.Label lblCopyFrom0;
		private System.Windows.Forms.ComboBox cmbCopyFrom0;
		private System.Windows.Forms.ComboBox cmbCopyFrom1;
		private System.Windows.Forms.Label lblCopyFrom1;
		private System.Windows.Forms.ComboBox cmbCopyTo1;
		private System.Windows.Forms.Label lblCopyTo1;
		private System.Windows.Forms.Label label1;
		private Crownwood.DotNetMagic.Controls.WizardPage wizardCopyFrom;
		private Crownwood.DotNetMagic.Controls.WizardPage wizardCopyTo;
		private Crownwood.DotNetMagic.Controls.WizardPage wizardStart;
		
		private string _className;
		private EnterpriseData _eData;		

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Filled by AddEntityError and AddFieldError during Finish and read by ShowErrors.
		/// </summary>
		private System.Collections.ArrayList _errorList = new System.Collections.ArrayList();

		public wizCopyMapping( EnterpriseData eData )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			this.Icon = Constants.APP_ICON;

			_className = this.GetType().Name;
			
			this._eData = eData;
			
			// Names follow the order of the GetModuleVersions values; the same list instance is
			// bound to both source combos.
			System.Collections.ArrayList list = new System.Collections.ArrayList();

			foreach ( CModuleVersion mvMapping in this._eData.GetModuleVersions().Values )
			{
				list.Add ( mvMapping.MVGName );
			}
			
			cmbCopyFrom0.DataSource = list;
			
			cmbCopyFrom1.DataSource = list;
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

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wizCopyMapping));
			this.wizardCopyFrom = new Crownwood.DotNetMagic.Controls.WizardPage();
			this.cmbCopyFrom0 = new System.Windows.Forms.ComboBox();
			this.lblCopyFrom0 = new System.Windows.Forms.Label();
			this.wizardCopyTo = new Crownwood.DotNetMagic.Controls.WizardPage();
			this.cmbCopyTo1 = new System.Windows.Forms.ComboBox();
			this.lblCopyTo1 = new System.Windows.Forms.Label();
			this.cmbCopyFrom1 = new System.Windows.Forms.ComboBox();
			this.lblCopyFrom1 = new System.Windows.Forms.Label();
			this.wizardStart = new Crownwood.DotNetMagic.Controls.WizardPage();
			this.label1 = new System.Windows.Forms.Label();
			this.wizardCopyFrom.SuspendLayout();
			this.wizardCopyTo.SuspendLayout();
			this.wizardStart.SuspendLayout();
			// 
			// wizardControl
			// 
			this.wizardControl.Name = "wizardControl";
			this.wizardControl.SelectedIndex = 0;
			this.wizardControl.Title = resources.GetString("wizardControl.Title");
			this.wizardControl.WizardPages.AddRange(new Crownwood.DotNetMagic.Controls.WizardPage[] {
																										this.wizardCopyFrom,
																										this.wizardCopyTo,
																										this.wizardStart});
			this.wizardControl.FinishClick += new System.EventHandler(this.wizardControl_FinishClick);
			this.wizardControl.WizardPageEnter += new Crownwood.DotNetMagic.Controls.WizardControl.WizardPageHandler(this.wizardControl_WizardPageEnter);
			this.wizardControl.WizardPageLeave += new Crownwood.DotNetMagic.Controls.WizardControl.WizardPageHandler(this.wizardControl_WizardPageLeave);
			// 
			// wizardCopyFrom
			// 
			this.wizardCopyFrom.AccessibleDescription = resources.GetString("wizardCopyFrom.AccessibleDescription");
			this.wizardCopyFrom.AccessibleName = resources.GetString("wizardCopyFrom.AccessibleName");
			this.wizardCopyFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wizardCopyFrom.Anchor")));
			this.wizardCopyFrom.AutoScroll = ((bool)(resources.GetObject("wizardCopyFrom.AutoScroll")));
			this.wizardCopyFrom.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wizardCopyFrom.AutoScrollMargin")));
			this.wizardCopyFrom.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wizardCopyFrom.AutoScrollMinSize")));
			this.wizardCopyFrom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizardCopyFrom.BackgroundImage")));
			this.wizardCopyFrom.CaptionTitle = resources.GetString("wizardCopyFrom.CaptionTitle");
			this.wizardCopyFrom.Controls.Add(this.cmbCopyFrom0);
			this.wizardCopyFrom.Controls.Add(this.lblCopyFrom0);
			this.wizardCopyFrom.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wizardCopyFrom.Dock")));
			this.wizardCopyFrom.Enabled = ((bool)(resources.GetObject("wizardCopyFrom.Enabled")));
			this.wizardCopyFrom.Font = ((System.Drawing.Font)(resources.GetObject("wizardCopyFrom.Font")));
			this.wizardCopyFrom.FullPage = false;
			this.wizardCopyFrom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wizardCopyFrom.ImeMode")));
			this.wizardCopyFrom.Location = ((System.Drawing.Point)(resources.GetObject("wizardCopyFrom.Location")));
			this.wizardCopyFrom.Name = "wizardCopyFrom";
			this.wizardCopyFrom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wizardCopyFrom.RightToLeft")));
			this.wizardCopyFrom.Size = ((System.Drawing.Size)(resources.GetObject("wizardCopyFrom.Size")));
			this.wizardCopyFrom.SubTitle = resources.GetString("wizardCopyFrom.SubTitle");
			this.wizardCopyFrom.TabIndex = ((int)(resources.GetObject("wizardCopyFrom.TabIndex")));
			this.wizardCopyFrom.Text = resources.GetString("wizardCopyFrom.Text");
			this.wizardCopyFrom.Title = resources.GetString("wizardCopyFrom.Title");
			this.wizardCopyFrom.Visible = ((bool)(resources.GetObject("wizardCopyFrom.Visible")));
			// 
			// cmbCopyFrom0
			// 
			this.cmbCopyFrom0.AccessibleDescription = resources.GetString("cmbCopyFrom0.AccessibleDescription");
			this.cmbCopyFrom0.AccessibleName = resources.GetString("cmbCopyFrom0.AccessibleName");
			this.cmbCopyFrom0.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbCopyFrom0.Anchor")));
			this.cmbCopyFrom0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbCopyFrom0.BackgroundImage")));
			this.cmbCopyFrom0.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbCopyFrom0.Dock")));
			this.cmbCopyFrom0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCopyFrom0.Enabled = ((bool)(resources.GetObject("cmbCopyFrom0.Enabled")));
			this.cmbCopyFrom0.Font = ((System.Drawing.Font)(resources.GetObject("cmbCopyFrom0.Font")));
			this.cmbCopyFrom0.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbCopyFrom0.ImeMode")));
			this.cmbCopyFrom0.IntegralHeight = ((bool)(resources.GetObject("cmbCopyFrom0.IntegralHeight")));
			this.cmbCopyFrom0.ItemHeight = ((int)(resources.GetObject("cmbCopyFrom0.ItemHeight")));
			this.cmbCopyFrom0.Location = ((System.Drawing.Point)(resources.GetObject("cmbCopyFrom0.Location")));
			this.cmbCopyFrom0.MaxDropDownItems = ((int)(resources.GetObject("cmbCopyFrom0.MaxDropDownItems")));
			this.cmbCopyFrom0.MaxLength = ((int)(resources.GetObject("cmbCopyFrom0.MaxLength")));
			this.cmbCopyFrom0.Name = "cmbCopyFrom0";
			this.cmbCopyFrom0.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbCopyFrom0.RightToLeft")));
			this.cmbCopyFrom0.Size = ((System.Drawing.Size)(resources.GetObject("cmbCopyFrom0.Size")));
			this.cmbCopyFrom0.TabIndex = ((int)(resources.GetObject("cmbCopyFrom0.TabIndex")));
			this.cmbCopyFrom0.Text = resources.GetString("cmbCopyFrom0.Text");
			this.cmbCopyFrom0.Visible = ((bool)(resources.GetObject("cmbCopyFrom0.Visible")));
			// 
			// lblCopyFrom0
			// 
			this.lblCopyFrom0.AccessibleDescription = resources.GetString("lblCopyFrom0.AccessibleDescription");
			this.lblCopyFrom0.AccessibleName = resources.GetString("lblCopyFrom0.AccessibleName");
			this.lblCopyFrom0.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCopyFrom0.Anchor")));
			this.lblCopyFrom0.AutoSize = ((bool)(resources.GetObject("lblCopyFrom0.AutoSize")));
			this.lblCopyFrom0.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCopyFrom0.Dock")));
			this.lblCopyFrom0.Enabled = ((bool)(resources.GetObject("lblCopyFrom0.Enabled")));
			this.lblCopyFrom0.Font = ((System.Drawing.Font)(resources.GetObject("lblCopyFrom0.Font")));
			this.lblCopyFrom0.Image = ((System.Drawing.Image)(resources.GetObject("lblCopyFrom0.Image")));
			this.lblCopyFrom0.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCopyFrom0.ImageAlign")));
			this.lblCopyFrom0.ImageIndex = ((int)(resources.GetObject("lblCopyFrom0.ImageIndex")));
			this.lblCopyFrom0.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCopyFrom0.ImeMode")));
			this.lblCopyFrom0.Location = ((System.Drawing.Point)(resources.GetObject("lblCopyFrom0.Location")));
			this.lblCopyFrom0.Name = "lblCopyFrom0";
			this.lblCopyFrom0.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCopyFrom0.RightToLeft")));
			this.lblCopyFrom0.Size = ((System.Drawing.Size)(resources.GetObject("lblCopyFrom0.Size")));
			this.lblCopyFrom0.TabIndex = ((int)(resources.GetObject("lblCopyFrom0.TabIndex")));
			this.lblCopyFrom0.Text = resources.GetString("lblCopyFrom0.Text");
			this.lblCopyFrom0.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCopyFrom0.TextAlign")));
			this.lblCopyFrom0.Visible = ((bool)(resources.GetObject("lblCopyFrom0.Visible")));
			// 
			// wizardCopyTo
			// 
			this.wizardCopyTo.AccessibleDescription = resources.GetString("wizardCopyTo.AccessibleDescription");
			this.wizardCopyTo.AccessibleName = resources.GetString("wizardCopyTo.AccessibleName");
			this.wizardCopyTo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wizardCopyTo.Anchor")));
			this.wizardCopyTo.AutoScroll = ((bool)(resources.GetObject("wizardCopyTo.AutoScroll")));
			this.wizardCopyTo.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wizardCopyTo.AutoScrollMargin")));
			this.wizardCopyTo.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wizardCopyTo.AutoScrollMinSize")));
			this.wizardCopyTo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizardCopyTo.BackgroundImage")));
			this.wizardCopyTo.CaptionTitle = resources.GetString("wizardCopyTo.CaptionTitle");
			this.wizardCopyTo.Controls.Add(this.cmbCopyTo1);
			this.wizardCopyTo.Controls.Add(this.lblCopyTo1);
			this.wizardCopyTo.Controls.Add(this.cmbCopyFrom1);
			this.wizardCopyTo.Controls.Add(this.lblCopyFrom1);
			this.wizardCopyTo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wizardCopyTo.Dock")));
			this.wizardCopyTo.Enabled = ((bool)(resources.GetObject("wizardCopyTo.Enabled")));
			this.wizardCopyTo.Font = ((System.Drawing.Font)(resources.GetObject("wizardCopyTo.Font")));
			this.wizardCopyTo.FullPage = false;
			this.wizardCopyTo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wizardCopyTo.ImeMode")));
			this.wizardCopyTo.Location = ((System.Drawing.Point)(resources.GetObject("wizardCopyTo.Location")));
			this.wizardCopyTo.Name = "wizardCopyTo";
			this.wizardCopyTo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wizardCopyTo.RightToLeft")));
			this.wizardCopyTo.Selected = false;
			this.wizardCopyTo.Size = ((System.Drawing.Size)(resources.GetObject("wizardCopyTo.Size")));
			this.wizardCopyTo.SubTitle = resources.GetString("wizardCopyTo.SubTitle");
			this.wizardCopyTo.TabIndex = ((int)(resources.GetObject("wizardCopyTo.TabIndex")));
			this.wizardCopyTo.Text = resources.GetString("wizardCopyTo.Text");
			this.wizardCopyTo.Title = resources.GetString("wizardCopyTo.Title");
			this.wizardCopyTo.Visible = ((bool)(resources.GetObject("wizardCopyTo.Visible")));
			// 
			// cmbCopyTo1
			// 
			this.cmbCopyTo1.AccessibleDescription = resources.GetString("cmbCopyTo1.AccessibleDescription");
			this.cmbCopyTo1.AccessibleName = resources.GetString("cmbCopyTo1.AccessibleName");
			this.cmbCopyTo1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbCopyTo1.Anchor")));
			this.cmbCopyTo1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbCopyTo1.BackgroundImage")));
			this.cmbCopyTo1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbCopyTo1.Dock")));
			this.cmbCopyTo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCopyTo1.Enabled = ((bool)(resources.GetObject("cmbCopyTo1.Enabled")));
			this.cmbCopyTo1.Font = ((System.Drawing.Font)(resources.GetObject("cmbCopyTo1.Font")));
			this.cmbCopyTo1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbCopyTo1.ImeMode")));
			this.cmbCopyTo1.IntegralHeight = ((bool)(resources.GetObject("cmbCopyTo1.IntegralHeight")));
			this.cmbCopyTo1.ItemHeight = ((int)(resources.GetObject("cmbCopyTo1.ItemHeight")));
			this.cmbCopyTo1.Location = ((System.Drawing.Point)(resources.GetObject("cmbCopyTo1.Location")));
			this.cmbCopyTo1.MaxDropDownItems = ((int)(resources.GetObject("cmbCopyTo1.MaxDropDownItems")));
			this.cmbCopyTo1.MaxLength = ((int)(resources.GetObject("cmbCopyTo1.MaxLength")));
			this.cmbCopyTo1.Name = "cmbCopyTo1";
			this.cmbCopyTo1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbCopyTo1.RightToLeft")));
			this.cmbCopyTo1.Size = ((System.Drawing.Size)(resources.GetObject("cmbCopyTo1.Size")));
			this.cmbCopyTo1.TabIndex = ((int)(resources.GetObject("cmbCopyTo1.TabIndex")));
			this.cmbCopyTo1.Text = resources.GetString("cmbCopyTo1.Text");
			this.cmbCopyTo1.Visible = ((bool)(resources.GetObject("cmbCopyTo1.Visible")));
			// 
			// lblCopyTo1
			// 
			this.lblCopyTo1.AccessibleDescription = resources.GetString("lblCopyTo1.AccessibleDescription");
			this.lblCopyTo1.AccessibleName = resources.GetString("lblCopyTo1.AccessibleName");
			this.lblCopyTo1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCopyTo1.Anchor")));
			this.lblCopyTo1.AutoSize = ((bool)(resources.GetObject("lblCopyTo1.AutoSize")));
			this.lblCopyTo1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCopyTo1.Dock")));
			this.lblCopyTo1.Enabled = ((bool)(resources.GetObject("lblCopyTo1.Enabled")));
			this.lblCopyTo1.Font = ((System.Drawing.Font)(resources.GetObject("lblCopyTo1.Font")));
			this.lblCopyTo1.Image = ((System.Drawing.Image)(resources.GetObject("lblCopyTo1.Image")));
			this.lblCopyTo1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCopyTo1.ImageAlign")));
			this.lblCopyTo1.ImageIndex = ((int)(resources.GetObject("lblCopyTo1.ImageIndex")));
			this.lblCopyTo1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCopyTo1.ImeMode")));
			this.lblCopyTo1.Location = ((System.Drawing.Point)(resources.GetObject("lblCopyTo1.Location")));
			this.lblCopyTo1.Name = "lblCopyTo1";
			this.lblCopyTo1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCopyTo1.RightToLeft")));
			this.lblCopyTo1.Size = ((System.Drawing.Size)(resources.GetObject("lblCopyTo1.Size")));
			this.lblCopyTo1.TabIndex = ((int)(resources.GetObject("lblCopyTo1.TabIndex")));
			this.lblCopyTo1.Text = resources.GetString("lblCopyTo1.Text");
			this.lblCopyTo1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCopyTo1.TextAlign")));
			this.lblCopyTo1.Visible = ((bool)(resources.GetObject("lblCopyTo1.Visible")));
			// 
			// cmbCopyFrom1
			// 
			this.cmbCopyFrom1.AccessibleDescription = resources.GetString("cmbCopyFrom1.AccessibleDescription");
			this.cmbCopyFrom1.AccessibleName = resources.GetString("cmbCopyFrom1.AccessibleName");
			this.cmbCopyFrom1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbCopyFrom1.Anchor")));
			this.cmbCopyFrom1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbCopyFrom1.BackgroundImage")));
			this.cmbCopyFrom1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbCopyFrom1.Dock")));
			this.cmbCopyFrom1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCopyFrom1.Enabled = ((bool)(resources.GetObject("cmbCopyFrom1.Enabled")));
			this.cmbCopyFrom1.Font = ((System.Drawing.Font)(resources.GetObject("cmbCopyFrom1.Font")));
			this.cmbCopyFrom1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbCopyFrom1.ImeMode")));
			this.cmbCopyFrom1.IntegralHeight = ((bool)(resources.GetObject("cmbCopyFrom1.IntegralHeight")));
			this.cmbCopyFrom1.ItemHeight = ((int)(resources.GetObject("cmbCopyFrom1.ItemHeight")));
			this.cmbCopyFrom1.Location = ((System.Drawing.Point)(resources.GetObject("cmbCopyFrom1.Location")));
			this.cmbCopyFrom1.MaxDropDownItems = ((int)(resources.GetObject("cmbCopyFrom1.MaxDropDownItems")));
			this.cmbCopyFrom1.MaxLength = ((int)(resources.GetObject("cmbCopyFrom1.MaxLength")));
			this.cmbCopyFrom1.Name = "cmbCopyFrom1";
			this.cmbCopyFrom1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbCopyFrom1.RightToLeft")));
			this.cmbCopyFrom1.Size = ((System.Drawing.Size)(resources.GetObject("cmbCopyFrom1.Size")));
			this.cmbCopyFrom1.TabIndex = ((int)(resources.GetObject("cmbCopyFrom1.TabIndex")));
			this.cmbCopyFrom1.Text = resources.GetString("cmbCopyFrom1.Text");
			this.cmbCopyFrom1.Visible = ((bool)(resources.GetObject("cmbCopyFrom1.Visible")));
			// 
			// lblCopyFrom1
			// 
			this.lblCopyFrom1.AccessibleDescription = resources.GetString("lblCopyFrom1.AccessibleDescription");
			this.lblCopyFrom1.AccessibleName = resources.GetString("lblCopyFrom1.AccessibleName");
			this.lblCopyFrom1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCopyFrom1.Anchor")));
			this.lblCopyFrom1.AutoSize = ((bool)(resources.GetObject("lblCopyFrom1.AutoSize")));
			this.lblCopyFrom1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCopyFrom1.Dock")));
			this.lblCopyFrom1.Enabled = ((bool)(resources.GetObject("lblCopyFrom1.Enabled")));
			this.lblCopyFrom1.Font = ((System.Drawing.Font)(resources.GetObject("lblCopyFrom1.Font")));
			this.lblCopyFrom1.Image = ((System.Drawing.Image)(resources.GetObject("lblCopyFrom1.Image")));
			this.lblCopyFrom1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCopyFrom1.ImageAlign")));
			this.lblCopyFrom1.ImageIndex = ((int)(resources.GetObject("lblCopyFrom1.ImageIndex")));
			this.lblCopyFrom1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCopyFrom1.ImeMode")));
			this.lblCopyFrom1.Location = ((System.Drawing.Point)(resources.GetObject("lblCopyFrom1.Location")));
			this.lblCopyFrom1.Name = "lblCopyFrom1";
			this.lblCopyFrom1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCopyFrom1.RightToLeft")));
			this.lblCopyFrom1.Size = ((System.Drawing.Size)(resources.GetObject("lblCopyFrom1.Size")));
			this.lblCopyFrom1.TabIndex = ((int)(resources.GetObject("lblCopyFrom1.TabIndex")));
			this.lblCopyFrom1.Text = resources.GetString("lblCopyFrom1.Text");
			this.lblCopyFrom1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCopyFrom1.TextAlign")));
			this.lblCopyFrom1.Visible = ((bool)(resources.GetObject("lblCopyFrom1.Visible")));
			// 
			// wizardStart
			// 
			this.wizardStart.AccessibleDescription = resources.GetString("wizardStart.AccessibleDescription");
			this.wizardStart.AccessibleName = resources.GetString("wizardStart.AccessibleName");
			this.wizardStart.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wizardStart.Anchor")));
			this.wizardStart.AutoScroll = ((bool)(resources.GetObject("wizardStart.AutoScroll")));
			this.wizardStart.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wizardStart.AutoScrollMargin")));
			this.wizardStart.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wizardStart.AutoScrollMinSize")));
			this.wizardStart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizardStart.BackgroundImage")));
			this.wizardStart.CaptionTitle = resources.GetString("wizardStart.CaptionTitle");
			this.wizardStart.Controls.Add(this.label1);
			this.wizardStart.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wizardStart.Dock")));
			this.wizardStart.Enabled = ((bool)(resources.GetObject("wizardStart.Enabled")));
			this.wizardStart.Font = ((System.Drawing.Font)(resources.GetObject("wizardStart.Font")));
			this.wizardStart.FullPage = false;
			this.wizardStart.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wizardStart.ImeMode")));
			this.wizardStart.Location = ((System.Drawing.Point)(resources.GetObject("wizardStart.Location")));
			this.wizardStart.Name = "wizardStart";
			this.wizardStart.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wizardStart.RightToLeft")));
			this.wizardStart.Selected = false;
			this.wizardStart.Size = ((System.Drawing.Size)(resources.GetObject("wizardStart.Size")));
			this.wizardStart.SubTitle = resources.GetString("wizardStart.SubTitle");
			this.wizardStart.TabIndex = ((int)(resources.GetObject("wizardStart.TabIndex")));
			this.wizardStart.Text = resources.GetString("wizardStart.Text");
			this.wizardStart.Title = resources.GetString("wizardStart.Title");
			this.wizardStart.Visible = ((bool)(resources.GetObject("wizardStart.Visible")));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// wizCopyMapping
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
			this.Name = "wizCopyMapping";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.wizardCopyFrom.ResumeLayout(false);
			this.wizardCopyTo.ResumeLayout(false);
			this.wizardStart.ResumeLayout(false);
		}

		#region eventhandlers

		private void wizardControl_WizardPageEnter(Crownwood.DotNetMagic.Controls.WizardPage wp, Crownwood.DotNetMagic.Controls.WizardControl wc)
		{
			// Finish is disabled on every page entry and enabled again only on the last page.
			wc.FinishButton.Enabled = false;
			
			// The target list is rebuilt on each entry so that it never contains the chosen
			// source, and a mapping cannot be copied onto itself.
			if ( wp.Name.Equals ( "wizardCopyTo" ) )
			{
				// Captured before rebinding, because assigning a new DataSource changes the
				// selection. For example, with target B kept and source A, B is restored; if the
				// source is then changed to B, the old target is dropped.
				string copyTo = this.cmbCopyTo1.Text;

				this.cmbCopyFrom1.Text = this.cmbCopyFrom0.Text;
				
				System.Collections.ArrayList list = new System.Collections.ArrayList();

				foreach ( CModuleVersion mvMapping in this._eData.GetModuleVersions().Values )
				{
					if ( ! mvMapping.MVGName.Equals ( this.cmbCopyFrom0.Text ) )
					{
						list.Add ( mvMapping.MVGName );
					}
				}
				
        		this.cmbCopyTo1.DataSource = list;

				// This is only done to retain the value in the combobox
				if ( copyTo.Length != 0 &&
					!copyTo.Equals ( this.cmbCopyFrom0.Text ) )
				{
					this.cmbCopyTo1.Text = copyTo;
				}
			}

			if ( wp.Name.Equals ( "wizardStart" ) )
			{
				// validation has taken place - ok to go
				wc.FinishButton.Enabled = true;
			}
		}

		private void wizardControl_WizardPageLeave(Crownwood.DotNetMagic.Controls.WizardPage wp, Crownwood.DotNetMagic.Controls.WizardControl wc)
		{
		}
		
		private void wizardControl_FinishClick(object sender, System.EventArgs e)
		{
			// The buttons are disabled so that the copy cannot be cancelled, stepped back or
			// started twice while the loop runs.
			this.Cursor = Cursors.WaitCursor;

			this.wizardControl.FinishButton.Enabled = false;
			this.wizardControl.CancelButton.Enabled = false;
			this.wizardControl.BackButton.Enabled = false;
			
			// The source comes from the page-two combo, which holds the value mirrored from page
			// one.
			string copyFrom1 = this.cmbCopyFrom1.Text;
			string copyTo1 = this.cmbCopyTo1.Text;

			// Copy
			foreach ( CWMEnterpriseEntity eEntity in this._eData.GetEntities().Values )
			{
				// Entities with no mapping in the source version are skipped.
				CWmEntityMapping mEntityMapping = this._eData.GetModuleEntityMapping(copyFrom1)[eEntity.Name] as CWmEntityMapping;

				if ( mEntityMapping == null )
					continue;
				this._eData.SetMappedEntityName ( copyTo1, eEntity.Name, mEntityMapping.Name );

				// After each set call, LastServerCallError is checked; if an entity fails, none of
				// its fields are copied.
				if ( this._eData.LastServerCallError != null )
				{
					this.AddEntityError ( eEntity.Name, mEntityMapping.Name,
						this._eData.LastServerCallErrorMsg );
					continue;
				}

				foreach ( CWMEnterpriseField eField in this._eData.GetFields(eEntity.Name).Values )
				{
					// Field mappings are looked up by source version and entity, then indexed by
					// field name.
					CWmFieldMapping mFieldMapping = this._eData.GetModuleFieldMapping(copyFrom1, eEntity.Name)[eField.Name] as CWmFieldMapping;

					if ( mFieldMapping == null )
						continue;

					this._eData.SetMappedFieldName ( copyTo1, eEntity.Name, eField.Name,
						mFieldMapping.ParentEntity, mFieldMapping.Name );

					// A failed field is only recorded, and the loop goes on with the next field.
					if ( this._eData.LastServerCallError != null )
					{
						this.AddFieldError ( eEntity.Name, eField.Name,
							mFieldMapping.ParentEntity, mFieldMapping.Name,
							this._eData.LastServerCallErrorMsg );
					}
				}
			}

			this.Cursor = Cursors.Default;

			ShowErrors();
		}
		
		private void AddEntityError ( string eEntity,
			string mEntity,
			string errorMsg )
		{
			// The template receives the error message first, then the enterprise entity, then the
			// mapped entity.
			string errorString = string.Format ( IxveMex.eADMIT.Common.Messages.GetString ( this._className, "AddEntityError" ),
				errorMsg,
				eEntity,
				mEntity );

			this._errorList.Add ( errorString );
		}

		private void AddFieldError ( string eEntity, string eField,
			string mEntity, string mField,
			string errorMsg )
		{
			// Arguments are, in order: error message, enterprise entity, enterprise field, mapped
			// entity, mapped field.
			string errorString = string.Format ( IxveMex.eADMIT.Common.Messages.GetString ( this._className, "AddFieldError" ),
				errorMsg, eEntity, eField, mEntity, mField );

			this._errorList.Add ( errorString );
		}

		private void ShowErrors()
		{
			// With no errors nothing is shown, so a successful copy ends silently.
			if ( this._errorList.Count > 0 )
			{
				System.Text.StringBuilder sb =
					new System.Text.StringBuilder ( IxveMex.eADMIT.Common.Messages.GetString( this._className, "ShowErrors" ),
						256 );
				
				string format = IxveMex.eADMIT.Common.Messages.GetString( this._className, "ShowErrors.Format" );
				
				foreach ( string errorMsg in this._errorList )
				{
					// Each collected error is appended through the per-line template after the
					// header text.
					sb.AppendFormat ( format, errorMsg );
				}
				
				System.Windows.Forms.MessageBox.Show( sb.ToString(),
					"Copy Mapping",
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Error );
			}
		}
		#endregion
		}
		}
