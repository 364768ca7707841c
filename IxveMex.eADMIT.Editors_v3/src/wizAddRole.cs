/*
 * A wizard dialog that collects a new role's name and description and offers dual list boxes for
 * picking privileges and roles from the server's security data. The constructor loads every
 * privilege and role into each list box's source side and binds its destination side to the
 * matching selection list. Next and Finish stay disabled until the role name has text. After the
 * dialog closes, callers read NewRole and SelectedPrivileges to get the result.
 */
namespace IxveMex.eADMIT.Editors_v3
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;

	using IxveMex.eADMIT.Common;

	using Crownwood.DotNetMagic.Forms;
	using Crownwood.DotNetMagic.Controls;
	using IxveMex.eADMIT.Editors_v3.WebServices.WmLdapApi;

	public class wizAddRole : WizardDialog
	{
		private CEServer _server;
		private Crownwood.DotNetMagic.Controls.WizardPage wpAddRole;
		private System.Windows.Forms.Label lblRoleName;
		private System.Windows.Forms.TextBox txtRoleName;
		private Crownwood.DotNetMagic.Controls.WizardPage wpPrivilege;
		private Crownwood.DotNetMagic.Controls.WizardPage wpRoles;
		private IxveMex.eADMIT.Common.DualListBox dlbPrivileges;
		private IxveMex.eADMIT.Common.DualListBox dlbRoles;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label lblDescription;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Given to dlbPrivileges as its destination list; the SelectedPrivileges getter later
		/// replaces it with the list box's current destination list.
		/// </summary>
		private ArrayList _selectedPrivileges = new ArrayList();
		private ArrayList _selectedRoles = new ArrayList();

		/// <summary>
		/// The server and its SecurityData are dereferenced right away, so a null server fails
		/// here.
		/// </summary>
		public wizAddRole(CEServer server):base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//Change the application icon.
			this.Icon = Constants.APP_ICON;

			_server = server;

			//disable okay buttons
			wizardControl.FinishButton.Enabled = false;
			wizardControl.NextButton.Enabled = false;

			//retrieve all privileges and roles
			ArrayList allPrivileges = _server.SecurityData.GetPrivileges();
			ArrayList allRoles = _server.SecurityData.GetRoles();

			dlbPrivileges.Sorted = true;
			// Items in the list box are shown by their FormattedDisplay property.
			this.dlbPrivileges.DisplayMember = "FormattedDisplay";
			dlbPrivileges.SetDestinationList(_selectedPrivileges);
			dlbPrivileges.SetSourceList(allPrivileges);

			this.dlbRoles.Sorted = true;;
			this.dlbRoles.DisplayMember = "FormattedDisplay";
			dlbRoles.SetDestinationList(_selectedRoles);
			dlbRoles.SetSourceList(allRoles);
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wizAddRole));
			this.wpAddRole = new Crownwood.DotNetMagic.Controls.WizardPage();
			this.txtRoleName = new System.Windows.Forms.TextBox();
			this.lblRoleName = new System.Windows.Forms.Label();
			this.wpPrivilege = new Crownwood.DotNetMagic.Controls.WizardPage();
			this.dlbPrivileges = new IxveMex.eADMIT.Common.DualListBox();
			this.wpRoles = new Crownwood.DotNetMagic.Controls.WizardPage();
			this.dlbRoles = new IxveMex.eADMIT.Common.DualListBox();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.wpAddRole.SuspendLayout();
			this.wpPrivilege.SuspendLayout();
			this.wpRoles.SuspendLayout();
			// 
			// wizardControl
			// 
			this.wizardControl.AccessibleDescription = resources.GetString("wizardControl.AccessibleDescription");
			this.wizardControl.AccessibleName = resources.GetString("wizardControl.AccessibleName");
			this.wizardControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wizardControl.Anchor")));
			this.wizardControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wizardControl.Dock")));
			this.wizardControl.Enabled = ((bool)(resources.GetObject("wizardControl.Enabled")));
			this.wizardControl.Font = ((System.Drawing.Font)(resources.GetObject("wizardControl.Font")));
			this.wizardControl.ImageIndex = ((int)(resources.GetObject("wizardControl.ImageIndex")));
			this.wizardControl.ImageList = null;
			this.wizardControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wizardControl.ImeMode")));
			this.wizardControl.Location = ((System.Drawing.Point)(resources.GetObject("wizardControl.Location")));
			this.wizardControl.MaximumSize = ((System.Drawing.Size)(resources.GetObject("wizardControl.MaximumSize")));
			this.wizardControl.MinimumSize = ((System.Drawing.Size)(resources.GetObject("wizardControl.MinimumSize")));
			this.wizardControl.Name = "wizardControl";
			this.wizardControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wizardControl.RightToLeft")));
			this.wizardControl.RightToLeftLayout = ((bool)(resources.GetObject("wizardControl.RightToLeftLayout")));
			this.wizardControl.SelectedIndex = 0;
			this.wizardControl.Size = ((System.Drawing.Size)(resources.GetObject("wizardControl.Size")));
			this.wizardControl.Title = resources.GetString("wizardControl.Title");
			this.wizardControl.WizardPages.AddRange(new Crownwood.DotNetMagic.Controls.WizardPage[] {
																										this.wpAddRole,
																										this.wpPrivilege,
																										this.wpRoles});
			this.wizardControl.WizardPagesVisible = ((bool)(resources.GetObject("wizardControl.WizardPagesVisible")));
			this.wizardControl.WatermarkImage = ((System.Drawing.Image)(resources.GetObject("wizardControl.WatermarkImage")));
			// 
			// wpAddRole
			// 
			this.wpAddRole.AccessibleDescription = resources.GetString("wpAddRole.AccessibleDescription");
			this.wpAddRole.AccessibleName = resources.GetString("wpAddRole.AccessibleName");
			this.wpAddRole.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wpAddRole.Anchor")));
			this.wpAddRole.AutoScroll = ((bool)(resources.GetObject("wpAddRole.AutoScroll")));
			this.wpAddRole.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wpAddRole.AutoScrollMargin")));
			this.wpAddRole.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wpAddRole.AutoScrollMinSize")));
			this.wpAddRole.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wpAddRole.BackgroundImage")));
			this.wpAddRole.CaptionTitle = resources.GetString("wpAddRole.CaptionTitle");
			this.wpAddRole.Controls.Add(this.txtDescription);
			this.wpAddRole.Controls.Add(this.lblDescription);
			this.wpAddRole.Controls.Add(this.txtRoleName);
			this.wpAddRole.Controls.Add(this.lblRoleName);
			this.wpAddRole.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wpAddRole.Dock")));
			this.wpAddRole.Enabled = ((bool)(resources.GetObject("wpAddRole.Enabled")));
			this.wpAddRole.Font = ((System.Drawing.Font)(resources.GetObject("wpAddRole.Font")));
			this.wpAddRole.FullPage = false;
			this.wpAddRole.ImageIndex = ((int)(resources.GetObject("wpAddRole.ImageIndex")));
			this.wpAddRole.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wpAddRole.ImeMode")));
			this.wpAddRole.Location = ((System.Drawing.Point)(resources.GetObject("wpAddRole.Location")));
			this.wpAddRole.Name = "wpAddRole";
			this.wpAddRole.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wpAddRole.RightToLeft")));
			this.wpAddRole.Size = ((System.Drawing.Size)(resources.GetObject("wpAddRole.Size")));
			this.wpAddRole.SubTitle = resources.GetString("wpAddRole.SubTitle");
			this.wpAddRole.TabIndex = ((int)(resources.GetObject("wpAddRole.TabIndex")));
			this.wpAddRole.Text = resources.GetString("wpAddRole.Text");
			this.wpAddRole.ToolTipText = null;
			this.wpAddRole.Title = resources.GetString("wpAddRole.Title");
			this.wpAddRole.Visible = ((bool)(resources.GetObject("wpAddRole.Visible")));
			// 
			// txtRoleName
			// 
			this.txtRoleName.AccessibleDescription = resources.GetString("txtRoleName.AccessibleDescription");
			this.txtRoleName.AccessibleName = resources.GetString("txtRoleName.AccessibleName");
			this.txtRoleName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtRoleName.Anchor")));
			this.txtRoleName.AutoSize = ((bool)(resources.GetObject("txtRoleName.AutoSize")));
			this.txtRoleName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtRoleName.BackgroundImage")));
			this.txtRoleName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtRoleName.Dock")));
			this.txtRoleName.Enabled = ((bool)(resources.GetObject("txtRoleName.Enabled")));
			this.txtRoleName.Font = ((System.Drawing.Font)(resources.GetObject("txtRoleName.Font")));
			this.txtRoleName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtRoleName.ImeMode")));
			this.txtRoleName.Location = ((System.Drawing.Point)(resources.GetObject("txtRoleName.Location")));
			this.txtRoleName.MaxLength = ((int)(resources.GetObject("txtRoleName.MaxLength")));
			this.txtRoleName.Multiline = ((bool)(resources.GetObject("txtRoleName.Multiline")));
			this.txtRoleName.Name = "txtRoleName";
			this.txtRoleName.PasswordChar = ((char)(resources.GetObject("txtRoleName.PasswordChar")));
			this.txtRoleName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtRoleName.RightToLeft")));
			this.txtRoleName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtRoleName.ScrollBars")));
			this.txtRoleName.Size = ((System.Drawing.Size)(resources.GetObject("txtRoleName.Size")));
			this.txtRoleName.TabIndex = ((int)(resources.GetObject("txtRoleName.TabIndex")));
			this.txtRoleName.Text = resources.GetString("txtRoleName.Text");
			this.txtRoleName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtRoleName.TextAlign")));
			this.txtRoleName.Visible = ((bool)(resources.GetObject("txtRoleName.Visible")));
			this.txtRoleName.WordWrap = ((bool)(resources.GetObject("txtRoleName.WordWrap")));
			this.txtRoleName.TextChanged += new System.EventHandler(this.txtRoleName_TextChanged);
			// 
			// lblRoleName
			// 
			this.lblRoleName.AccessibleDescription = resources.GetString("lblRoleName.AccessibleDescription");
			this.lblRoleName.AccessibleName = resources.GetString("lblRoleName.AccessibleName");
			this.lblRoleName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblRoleName.Anchor")));
			this.lblRoleName.AutoSize = ((bool)(resources.GetObject("lblRoleName.AutoSize")));
			this.lblRoleName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblRoleName.Dock")));
			this.lblRoleName.Enabled = ((bool)(resources.GetObject("lblRoleName.Enabled")));
			this.lblRoleName.Font = ((System.Drawing.Font)(resources.GetObject("lblRoleName.Font")));
			this.lblRoleName.Image = ((System.Drawing.Image)(resources.GetObject("lblRoleName.Image")));
			this.lblRoleName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRoleName.ImageAlign")));
			this.lblRoleName.ImageIndex = ((int)(resources.GetObject("lblRoleName.ImageIndex")));
			this.lblRoleName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblRoleName.ImeMode")));
			this.lblRoleName.Location = ((System.Drawing.Point)(resources.GetObject("lblRoleName.Location")));
			this.lblRoleName.Name = "lblRoleName";
			this.lblRoleName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblRoleName.RightToLeft")));
			this.lblRoleName.Size = ((System.Drawing.Size)(resources.GetObject("lblRoleName.Size")));
			this.lblRoleName.TabIndex = ((int)(resources.GetObject("lblRoleName.TabIndex")));
			this.lblRoleName.Text = resources.GetString("lblRoleName.Text");
			this.lblRoleName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRoleName.TextAlign")));
			this.lblRoleName.Visible = ((bool)(resources.GetObject("lblRoleName.Visible")));
			// 
			// wpPrivilege
			// 
			this.wpPrivilege.AccessibleDescription = resources.GetString("wpPrivilege.AccessibleDescription");
			this.wpPrivilege.AccessibleName = resources.GetString("wpPrivilege.AccessibleName");
			this.wpPrivilege.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wpPrivilege.Anchor")));
			this.wpPrivilege.AutoScroll = ((bool)(resources.GetObject("wpPrivilege.AutoScroll")));
			this.wpPrivilege.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wpPrivilege.AutoScrollMargin")));
			this.wpPrivilege.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wpPrivilege.AutoScrollMinSize")));
			this.wpPrivilege.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wpPrivilege.BackgroundImage")));
			this.wpPrivilege.CaptionTitle = resources.GetString("wpPrivilege.CaptionTitle");
			this.wpPrivilege.Controls.Add(this.dlbPrivileges);
			this.wpPrivilege.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wpPrivilege.Dock")));
			this.wpPrivilege.Enabled = ((bool)(resources.GetObject("wpPrivilege.Enabled")));
			this.wpPrivilege.Font = ((System.Drawing.Font)(resources.GetObject("wpPrivilege.Font")));
			this.wpPrivilege.FullPage = false;
			this.wpPrivilege.ImageIndex = ((int)(resources.GetObject("wpPrivilege.ImageIndex")));
			this.wpPrivilege.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wpPrivilege.ImeMode")));
			this.wpPrivilege.Location = ((System.Drawing.Point)(resources.GetObject("wpPrivilege.Location")));
			this.wpPrivilege.Name = "wpPrivilege";
			this.wpPrivilege.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wpPrivilege.RightToLeft")));
			this.wpPrivilege.Selected = false;
			this.wpPrivilege.Size = ((System.Drawing.Size)(resources.GetObject("wpPrivilege.Size")));
			this.wpPrivilege.SubTitle = resources.GetString("wpPrivilege.SubTitle");
			this.wpPrivilege.TabIndex = ((int)(resources.GetObject("wpPrivilege.TabIndex")));
			this.wpPrivilege.Text = resources.GetString("wpPrivilege.Text");
			this.wpPrivilege.ToolTipText = null;
			this.wpPrivilege.Title = resources.GetString("wpPrivilege.Title");
			this.wpPrivilege.Visible = ((bool)(resources.GetObject("wpPrivilege.Visible")));
			// 
			// dlbPrivileges
			// 
			this.dlbPrivileges.AccessibleDescription = resources.GetString("dlbPrivileges.AccessibleDescription");
			this.dlbPrivileges.AccessibleName = resources.GetString("dlbPrivileges.AccessibleName");
			this.dlbPrivileges.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dlbPrivileges.Anchor")));
			this.dlbPrivileges.AutoScroll = ((bool)(resources.GetObject("dlbPrivileges.AutoScroll")));
			this.dlbPrivileges.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("dlbPrivileges.AutoScrollMargin")));
			this.dlbPrivileges.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("dlbPrivileges.AutoScrollMinSize")));
			this.dlbPrivileges.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dlbPrivileges.BackgroundImage")));
			this.dlbPrivileges.DisplayMember = null;
			this.dlbPrivileges.DL_DestinationLabel = "Selected Item(s):";
			this.dlbPrivileges.DL_GroupBoxLabel = "Select Item(s): ";
			this.dlbPrivileges.DL_SourceLabel = "Source Item(s):";
			this.dlbPrivileges.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dlbPrivileges.Dock")));
			this.dlbPrivileges.Enabled = ((bool)(resources.GetObject("dlbPrivileges.Enabled")));
			this.dlbPrivileges.EnableLeftUpDownControls = false;
			this.dlbPrivileges.EnableRightUpDownControls = false;
			this.dlbPrivileges.Font = ((System.Drawing.Font)(resources.GetObject("dlbPrivileges.Font")));
			this.dlbPrivileges.GoupBoxVisible = false;
			this.dlbPrivileges.GroupBoxText = "Select Item(s): ";
			this.dlbPrivileges.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dlbPrivileges.ImeMode")));
			this.dlbPrivileges.Location = ((System.Drawing.Point)(resources.GetObject("dlbPrivileges.Location")));
			this.dlbPrivileges.Name = "dlbPrivileges";
			this.dlbPrivileges.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dlbPrivileges.RightToLeft")));
			this.dlbPrivileges.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.dlbPrivileges.Size = ((System.Drawing.Size)(resources.GetObject("dlbPrivileges.Size")));
			this.dlbPrivileges.Sorted = true;
			this.dlbPrivileges.TabIndex = ((int)(resources.GetObject("dlbPrivileges.TabIndex")));
			this.dlbPrivileges.ToolTipMember = null;
			this.dlbPrivileges.Visible = ((bool)(resources.GetObject("dlbPrivileges.Visible")));
			// 
			// wpRoles
			// 
			this.wpRoles.AccessibleDescription = resources.GetString("wpRoles.AccessibleDescription");
			this.wpRoles.AccessibleName = resources.GetString("wpRoles.AccessibleName");
			this.wpRoles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wpRoles.Anchor")));
			this.wpRoles.AutoScroll = ((bool)(resources.GetObject("wpRoles.AutoScroll")));
			this.wpRoles.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wpRoles.AutoScrollMargin")));
			this.wpRoles.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wpRoles.AutoScrollMinSize")));
			this.wpRoles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wpRoles.BackgroundImage")));
			this.wpRoles.CaptionTitle = resources.GetString("wpRoles.CaptionTitle");
			this.wpRoles.Controls.Add(this.dlbRoles);
			this.wpRoles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wpRoles.Dock")));
			this.wpRoles.Enabled = ((bool)(resources.GetObject("wpRoles.Enabled")));
			this.wpRoles.Font = ((System.Drawing.Font)(resources.GetObject("wpRoles.Font")));
			this.wpRoles.FullPage = false;
			this.wpRoles.ImageIndex = ((int)(resources.GetObject("wpRoles.ImageIndex")));
			this.wpRoles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wpRoles.ImeMode")));
			this.wpRoles.Location = ((System.Drawing.Point)(resources.GetObject("wpRoles.Location")));
			this.wpRoles.Name = "wpRoles";
			this.wpRoles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wpRoles.RightToLeft")));
			this.wpRoles.Selected = false;
			this.wpRoles.Size = ((System.Drawing.Size)(resources.GetObject("wpRoles.Size")));
			this.wpRoles.SubTitle = resources.GetString("wpRoles.SubTitle");
			this.wpRoles.TabIndex = ((int)(resources.GetObject("wpRoles.TabIndex")));
			this.wpRoles.Text = resources.GetString("wpRoles.Text");
			this.wpRoles.ToolTipText = null;
			this.wpRoles.Title = resources.GetString("wpRoles.Title");
			this.wpRoles.Visible = ((bool)(resources.GetObject("wpRoles.Visible")));
			// 
			// dlbRoles
			// 
			this.dlbRoles.AccessibleDescription = resources.GetString("dlbRoles.AccessibleDescription");
			this.dlbRoles.AccessibleName = resources.GetString("dlbRoles.AccessibleName");
			this.dlbRoles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dlbRoles.Anchor")));
			this.dlbRoles.AutoScroll = ((bool)(resources.GetObject("dlbRoles.AutoScroll")));
			this.dlbRoles.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("dlbRoles.AutoScrollMargin")));
			this.dlbRoles.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("dlbRoles.AutoScrollMinSize")));
			this.dlbRoles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dlbRoles.BackgroundImage")));
			this.dlbRoles.DisplayMember = null;
			this.dlbRoles.DL_DestinationLabel = "Selected Item(s):";
			this.dlbRoles.DL_GroupBoxLabel = "Select Item(s): ";
			this.dlbRoles.DL_SourceLabel = "Source Item(s):";
			this.dlbRoles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dlbRoles.Dock")));
			this.dlbRoles.Enabled = ((bool)(resources.GetObject("dlbRoles.Enabled")));
			this.dlbRoles.EnableLeftUpDownControls = false;
			this.dlbRoles.EnableRightUpDownControls = false;
			this.dlbRoles.Font = ((System.Drawing.Font)(resources.GetObject("dlbRoles.Font")));
			this.dlbRoles.GoupBoxVisible = false;
			this.dlbRoles.GroupBoxText = "Select Item(s): ";
			this.dlbRoles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dlbRoles.ImeMode")));
			this.dlbRoles.Location = ((System.Drawing.Point)(resources.GetObject("dlbRoles.Location")));
			this.dlbRoles.Name = "dlbRoles";
			this.dlbRoles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dlbRoles.RightToLeft")));
			this.dlbRoles.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.dlbRoles.Size = ((System.Drawing.Size)(resources.GetObject("dlbRoles.Size")));
			this.dlbRoles.Sorted = true;
			this.dlbRoles.TabIndex = ((int)(resources.GetObject("dlbRoles.TabIndex")));
			this.dlbRoles.ToolTipMember = null;
			this.dlbRoles.Visible = ((bool)(resources.GetObject("dlbRoles.Visible")));
			// 
			// txtDescription
			// 
			this.txtDescription.AccessibleDescription = resources.GetString("txtDescription.AccessibleDescription");
			this.txtDescription.AccessibleName = resources.GetString("txtDescription.AccessibleName");
			this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtDescription.Anchor")));
			this.txtDescription.AutoSize = ((bool)(resources.GetObject("txtDescription.AutoSize")));
			this.txtDescription.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtDescription.BackgroundImage")));
			this.txtDescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtDescription.Dock")));
			this.txtDescription.Enabled = ((bool)(resources.GetObject("txtDescription.Enabled")));
			this.txtDescription.Font = ((System.Drawing.Font)(resources.GetObject("txtDescription.Font")));
			this.txtDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtDescription.ImeMode")));
			this.txtDescription.Location = ((System.Drawing.Point)(resources.GetObject("txtDescription.Location")));
			this.txtDescription.MaxLength = ((int)(resources.GetObject("txtDescription.MaxLength")));
			this.txtDescription.Multiline = ((bool)(resources.GetObject("txtDescription.Multiline")));
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.PasswordChar = ((char)(resources.GetObject("txtDescription.PasswordChar")));
			this.txtDescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtDescription.RightToLeft")));
			this.txtDescription.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtDescription.ScrollBars")));
			this.txtDescription.Size = ((System.Drawing.Size)(resources.GetObject("txtDescription.Size")));
			this.txtDescription.TabIndex = ((int)(resources.GetObject("txtDescription.TabIndex")));
			this.txtDescription.Text = resources.GetString("txtDescription.Text");
			this.txtDescription.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtDescription.TextAlign")));
			this.txtDescription.Visible = ((bool)(resources.GetObject("txtDescription.Visible")));
			this.txtDescription.WordWrap = ((bool)(resources.GetObject("txtDescription.WordWrap")));
			// 
			// lblDescription
			// 
			this.lblDescription.AccessibleDescription = resources.GetString("lblDescription.AccessibleDescription");
			this.lblDescription.AccessibleName = resources.GetString("lblDescription.AccessibleName");
			this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDescription.Anchor")));
			this.lblDescription.AutoSize = ((bool)(resources.GetObject("lblDescription.AutoSize")));
			this.lblDescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDescription.Dock")));
			this.lblDescription.Enabled = ((bool)(resources.GetObject("lblDescription.Enabled")));
			this.lblDescription.Font = ((System.Drawing.Font)(resources.GetObject("lblDescription.Font")));
			this.lblDescription.Image = ((System.Drawing.Image)(resources.GetObject("lblDescription.Image")));
			this.lblDescription.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDescription.ImageAlign")));
			this.lblDescription.ImageIndex = ((int)(resources.GetObject("lblDescription.ImageIndex")));
			this.lblDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDescription.ImeMode")));
			this.lblDescription.Location = ((System.Drawing.Point)(resources.GetObject("lblDescription.Location")));
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDescription.RightToLeft")));
			this.lblDescription.Size = ((System.Drawing.Size)(resources.GetObject("lblDescription.Size")));
			this.lblDescription.TabIndex = ((int)(resources.GetObject("lblDescription.TabIndex")));
			this.lblDescription.Text = resources.GetString("lblDescription.Text");
			this.lblDescription.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDescription.TextAlign")));
			this.lblDescription.Visible = ((bool)(resources.GetObject("lblDescription.Visible")));
			// 
			// wizAddRole
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CaptionVisible = false;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "wizAddRole";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.wpAddRole.ResumeLayout(false);
			this.wpPrivilege.ResumeLayout(false);
			this.wpRoles.ResumeLayout(false);
		}
		#endregion

		protected override void OnWizardPageEnter(WizardPage wp, Crownwood.DotNetMagic.Controls.WizardControl wc)
		{
			//configure buttons for the privilege screens
			if(wp.Name == "wpAddRole")
			{
				// Back on the first page both buttons return to Default, which undoes the No that
				// the privilege page sets on Next.
				wc.EnableNextButton = Status.Default;
				wc.EnableBackButton = Status.Default;
			}

			if(wp.Name == "wpPrivilege")
			{
				// On the privilege page Finish is forced on and Next off, so the user can finish
				// from here but cannot move forward.
				wc.EnableFinishButton = Status.Yes;
				wc.EnableNextButton = Status.No;
			}
		}

		protected override void OnWizardPageLeave(WizardPage wp, Crownwood.DotNetMagic.Controls.WizardControl wc)
		{

		}

		private void txtRoleName_TextChanged(object sender, System.EventArgs e)
		{
			//Disable buttons if nothing in textbox 
			wizardControl.FinishButton.Enabled = txtRoleName.Text.Length > 0;
			wizardControl.NextButton.Enabled = txtRoleName.Text.Length > 0;
		}

		#region Properties
		public ArrayList SelectedPrivileges
		{
			get
			{
				_selectedPrivileges = dlbPrivileges.DL_DestinationList;

				return _selectedPrivileges;
			}
		}

		public ArrayList SelectedRoles
		{
			get
			{
				_selectedRoles = null;

				return _selectedRoles;
			}
		}

		public CRole NewRole
		{
			get
			{
				WmRole newWmRole = new WmRole();

				// Spaces become underscores in the internal name, so "Data Entry" gives
				// "Data_Entry", while displayName keeps the text as typed.
				newWmRole.roleName = txtRoleName.Text.Replace(' ', '_');
				newWmRole.displayName = txtRoleName.Text;
				newWmRole.description = txtDescription.Text;
				newWmRole.systemDefined = false;

				// Each read builds a new role from the current text, so two reads give two
				// distinct objects.
				return(new CRole(newWmRole));
			}
		}
		#endregion
	}
}
