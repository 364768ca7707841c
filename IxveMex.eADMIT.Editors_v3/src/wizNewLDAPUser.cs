/*
 * A one-page wizard dialog collects a user ID, first and last name, an optional email address and
 * a password typed twice, then creates an internet user through the session service passed to its
 * constructor. Each keystroke in a required box re-enables or disables Finish. On Finish, it
 * checks that the two passwords match. It then copies the trimmed property values into a
 * WmInetUser and calls addInetUser. If that call throws, the error is shown and the dialog stays
 * open; otherwise control passes to the base Finish handling.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using Crownwood.DotNetMagic.Forms;
using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v3.WebServices.WmLdapApi;

namespace IxveMex.eADMIT.Editors_v3
{
   public class wizNewLDAPUser: WizardDialog
   {
      private string _className = typeof(wizNewLDAPUser).Name;

      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;
		private Crownwood.DotNetMagic.Controls.WizardPage wpUserInfo;
		private System.Windows.Forms.TextBox txtLastName;
		private System.Windows.Forms.TextBox txtFirstName;
		private System.Windows.Forms.Label lblLastName;
		private System.Windows.Forms.TextBox txtPWD1;
		private System.Windows.Forms.TextBox txtUID;
		private System.Windows.Forms.Label lblFirstName;
		private System.Windows.Forms.Label lblPWD1;
		private System.Windows.Forms.Label lblUID;
		private System.Windows.Forms.TextBox txtPWD2;
		private System.Windows.Forms.Label lblPWD2;
		private System.Windows.Forms.TextBox txtEmail;
		private System.Windows.Forms.Label lblEmail;

		/// <summary>
		/// Supplied by the caller; it is used only by OnFinishClick to add the user.
		/// </summary>
		WmLdapApiSessionService _LASS;
      /// <summary>
      /// Reset to null before each addInetUser call, so a success clears any earlier failure.
      /// </summary>
      protected System.Exception _lastEMSS_Error = null;

		public wizNewLDAPUser(WmLdapApiSessionService lass)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Icon = Constants.APP_ICON;
			_LASS = lass;

			// The wizard has a single page, so Finish is the only way forward.
			wizardControl.ShowBackButton = Crownwood.DotNetMagic.Controls.Status.No;
			wizardControl.ShowNextButton = Crownwood.DotNetMagic.Controls.Status.No;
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wizNewLDAPUser));
			this.wpUserInfo = new Crownwood.DotNetMagic.Controls.WizardPage();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.lblEmail = new System.Windows.Forms.Label();
			this.txtPWD2 = new System.Windows.Forms.TextBox();
			this.lblPWD2 = new System.Windows.Forms.Label();
			this.txtLastName = new System.Windows.Forms.TextBox();
			this.txtFirstName = new System.Windows.Forms.TextBox();
			this.lblLastName = new System.Windows.Forms.Label();
			this.txtPWD1 = new System.Windows.Forms.TextBox();
			this.txtUID = new System.Windows.Forms.TextBox();
			this.lblFirstName = new System.Windows.Forms.Label();
			this.lblPWD1 = new System.Windows.Forms.Label();
			this.lblUID = new System.Windows.Forms.Label();
			this.wpUserInfo.SuspendLayout();
			// 
			// wizardControl
			// 
			this.wizardControl.Location = ((System.Drawing.Point)(resources.GetObject("wizardControl.Location")));
			this.wizardControl.Name = "wizardControl";
			this.wizardControl.SelectedIndex = 0;
			this.wizardControl.Size = ((System.Drawing.Size)(resources.GetObject("wizardControl.Size")));
			this.wizardControl.Title = resources.GetString("wizardControl.Title");
			this.wizardControl.WizardPages.AddRange(new Crownwood.DotNetMagic.Controls.WizardPage[] {
																										this.wpUserInfo});
			// 
			// wpUserInfo
			// 
			this.wpUserInfo.AccessibleDescription = resources.GetString("wpUserInfo.AccessibleDescription");
			this.wpUserInfo.AccessibleName = resources.GetString("wpUserInfo.AccessibleName");
			this.wpUserInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wpUserInfo.Anchor")));
			this.wpUserInfo.AutoScroll = ((bool)(resources.GetObject("wpUserInfo.AutoScroll")));
			this.wpUserInfo.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wpUserInfo.AutoScrollMargin")));
			this.wpUserInfo.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wpUserInfo.AutoScrollMinSize")));
			this.wpUserInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wpUserInfo.BackgroundImage")));
			this.wpUserInfo.CaptionTitle = resources.GetString("wpUserInfo.CaptionTitle");
			this.wpUserInfo.Controls.Add(this.txtEmail);
			this.wpUserInfo.Controls.Add(this.lblEmail);
			this.wpUserInfo.Controls.Add(this.txtPWD2);
			this.wpUserInfo.Controls.Add(this.lblPWD2);
			this.wpUserInfo.Controls.Add(this.txtLastName);
			this.wpUserInfo.Controls.Add(this.txtFirstName);
			this.wpUserInfo.Controls.Add(this.lblLastName);
			this.wpUserInfo.Controls.Add(this.txtPWD1);
			this.wpUserInfo.Controls.Add(this.txtUID);
			this.wpUserInfo.Controls.Add(this.lblFirstName);
			this.wpUserInfo.Controls.Add(this.lblPWD1);
			this.wpUserInfo.Controls.Add(this.lblUID);
			this.wpUserInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wpUserInfo.Dock")));
			this.wpUserInfo.Enabled = ((bool)(resources.GetObject("wpUserInfo.Enabled")));
			this.wpUserInfo.Font = ((System.Drawing.Font)(resources.GetObject("wpUserInfo.Font")));
			this.wpUserInfo.FullPage = false;
			this.wpUserInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wpUserInfo.ImeMode")));
			this.wpUserInfo.Location = ((System.Drawing.Point)(resources.GetObject("wpUserInfo.Location")));
			this.wpUserInfo.Name = "wpUserInfo";
			this.wpUserInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wpUserInfo.RightToLeft")));
			this.wpUserInfo.Size = ((System.Drawing.Size)(resources.GetObject("wpUserInfo.Size")));
			this.wpUserInfo.SubTitle = resources.GetString("wpUserInfo.SubTitle");
			this.wpUserInfo.TabIndex = ((int)(resources.GetObject("wpUserInfo.TabIndex")));
			this.wpUserInfo.Text = resources.GetString("wpUserInfo.Text");
			this.wpUserInfo.Title = resources.GetString("wpUserInfo.Title");
			this.wpUserInfo.Visible = ((bool)(resources.GetObject("wpUserInfo.Visible")));
			// 
			// txtEmail
			// 
			this.txtEmail.AccessibleDescription = resources.GetString("txtEmail.AccessibleDescription");
			this.txtEmail.AccessibleName = resources.GetString("txtEmail.AccessibleName");
			this.txtEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtEmail.Anchor")));
			this.txtEmail.AutoSize = ((bool)(resources.GetObject("txtEmail.AutoSize")));
			this.txtEmail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtEmail.BackgroundImage")));
			this.txtEmail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtEmail.Dock")));
			this.txtEmail.Enabled = ((bool)(resources.GetObject("txtEmail.Enabled")));
			this.txtEmail.Font = ((System.Drawing.Font)(resources.GetObject("txtEmail.Font")));
			this.txtEmail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtEmail.ImeMode")));
			this.txtEmail.Location = ((System.Drawing.Point)(resources.GetObject("txtEmail.Location")));
			this.txtEmail.MaxLength = ((int)(resources.GetObject("txtEmail.MaxLength")));
			this.txtEmail.Multiline = ((bool)(resources.GetObject("txtEmail.Multiline")));
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.PasswordChar = ((char)(resources.GetObject("txtEmail.PasswordChar")));
			this.txtEmail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtEmail.RightToLeft")));
			this.txtEmail.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtEmail.ScrollBars")));
			this.txtEmail.Size = ((System.Drawing.Size)(resources.GetObject("txtEmail.Size")));
			this.txtEmail.TabIndex = ((int)(resources.GetObject("txtEmail.TabIndex")));
			this.txtEmail.Text = resources.GetString("txtEmail.Text");
			this.txtEmail.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtEmail.TextAlign")));
			this.txtEmail.Visible = ((bool)(resources.GetObject("txtEmail.Visible")));
			this.txtEmail.WordWrap = ((bool)(resources.GetObject("txtEmail.WordWrap")));
			// 
			// lblEmail
			// 
			this.lblEmail.AccessibleDescription = resources.GetString("lblEmail.AccessibleDescription");
			this.lblEmail.AccessibleName = resources.GetString("lblEmail.AccessibleName");
			this.lblEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblEmail.Anchor")));
			this.lblEmail.AutoSize = ((bool)(resources.GetObject("lblEmail.AutoSize")));
			this.lblEmail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblEmail.Dock")));
			this.lblEmail.Enabled = ((bool)(resources.GetObject("lblEmail.Enabled")));
			this.lblEmail.Font = ((System.Drawing.Font)(resources.GetObject("lblEmail.Font")));
			this.lblEmail.Image = ((System.Drawing.Image)(resources.GetObject("lblEmail.Image")));
			this.lblEmail.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEmail.ImageAlign")));
			this.lblEmail.ImageIndex = ((int)(resources.GetObject("lblEmail.ImageIndex")));
			this.lblEmail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblEmail.ImeMode")));
			this.lblEmail.Location = ((System.Drawing.Point)(resources.GetObject("lblEmail.Location")));
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblEmail.RightToLeft")));
			this.lblEmail.Size = ((System.Drawing.Size)(resources.GetObject("lblEmail.Size")));
			this.lblEmail.TabIndex = ((int)(resources.GetObject("lblEmail.TabIndex")));
			this.lblEmail.Text = resources.GetString("lblEmail.Text");
			this.lblEmail.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEmail.TextAlign")));
			this.lblEmail.Visible = ((bool)(resources.GetObject("lblEmail.Visible")));
			// 
			// txtPWD2
			// 
			this.txtPWD2.AccessibleDescription = resources.GetString("txtPWD2.AccessibleDescription");
			this.txtPWD2.AccessibleName = resources.GetString("txtPWD2.AccessibleName");
			this.txtPWD2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtPWD2.Anchor")));
			this.txtPWD2.AutoSize = ((bool)(resources.GetObject("txtPWD2.AutoSize")));
			this.txtPWD2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtPWD2.BackgroundImage")));
			this.txtPWD2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtPWD2.Dock")));
			this.txtPWD2.Enabled = ((bool)(resources.GetObject("txtPWD2.Enabled")));
			this.txtPWD2.Font = ((System.Drawing.Font)(resources.GetObject("txtPWD2.Font")));
			this.txtPWD2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtPWD2.ImeMode")));
			this.txtPWD2.Location = ((System.Drawing.Point)(resources.GetObject("txtPWD2.Location")));
			this.txtPWD2.MaxLength = ((int)(resources.GetObject("txtPWD2.MaxLength")));
			this.txtPWD2.Multiline = ((bool)(resources.GetObject("txtPWD2.Multiline")));
			this.txtPWD2.Name = "txtPWD2";
			this.txtPWD2.PasswordChar = ((char)(resources.GetObject("txtPWD2.PasswordChar")));
			this.txtPWD2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtPWD2.RightToLeft")));
			this.txtPWD2.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtPWD2.ScrollBars")));
			this.txtPWD2.Size = ((System.Drawing.Size)(resources.GetObject("txtPWD2.Size")));
			this.txtPWD2.TabIndex = ((int)(resources.GetObject("txtPWD2.TabIndex")));
			this.txtPWD2.Text = resources.GetString("txtPWD2.Text");
			this.txtPWD2.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtPWD2.TextAlign")));
			this.txtPWD2.Visible = ((bool)(resources.GetObject("txtPWD2.Visible")));
			this.txtPWD2.WordWrap = ((bool)(resources.GetObject("txtPWD2.WordWrap")));
			this.txtPWD2.TextChanged += new System.EventHandler(this.ValidateFields);
			// 
			// lblPWD2
			// 
			this.lblPWD2.AccessibleDescription = resources.GetString("lblPWD2.AccessibleDescription");
			this.lblPWD2.AccessibleName = resources.GetString("lblPWD2.AccessibleName");
			this.lblPWD2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPWD2.Anchor")));
			this.lblPWD2.AutoSize = ((bool)(resources.GetObject("lblPWD2.AutoSize")));
			this.lblPWD2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPWD2.Dock")));
			this.lblPWD2.Enabled = ((bool)(resources.GetObject("lblPWD2.Enabled")));
			this.lblPWD2.Font = ((System.Drawing.Font)(resources.GetObject("lblPWD2.Font")));
			this.lblPWD2.Image = ((System.Drawing.Image)(resources.GetObject("lblPWD2.Image")));
			this.lblPWD2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPWD2.ImageAlign")));
			this.lblPWD2.ImageIndex = ((int)(resources.GetObject("lblPWD2.ImageIndex")));
			this.lblPWD2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPWD2.ImeMode")));
			this.lblPWD2.Location = ((System.Drawing.Point)(resources.GetObject("lblPWD2.Location")));
			this.lblPWD2.Name = "lblPWD2";
			this.lblPWD2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPWD2.RightToLeft")));
			this.lblPWD2.Size = ((System.Drawing.Size)(resources.GetObject("lblPWD2.Size")));
			this.lblPWD2.TabIndex = ((int)(resources.GetObject("lblPWD2.TabIndex")));
			this.lblPWD2.Text = resources.GetString("lblPWD2.Text");
			this.lblPWD2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPWD2.TextAlign")));
			this.lblPWD2.Visible = ((bool)(resources.GetObject("lblPWD2.Visible")));
			// 
			// txtLastName
			// 
			this.txtLastName.AccessibleDescription = resources.GetString("txtLastName.AccessibleDescription");
			this.txtLastName.AccessibleName = resources.GetString("txtLastName.AccessibleName");
			this.txtLastName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtLastName.Anchor")));
			this.txtLastName.AutoSize = ((bool)(resources.GetObject("txtLastName.AutoSize")));
			this.txtLastName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtLastName.BackgroundImage")));
			this.txtLastName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtLastName.Dock")));
			this.txtLastName.Enabled = ((bool)(resources.GetObject("txtLastName.Enabled")));
			this.txtLastName.Font = ((System.Drawing.Font)(resources.GetObject("txtLastName.Font")));
			this.txtLastName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtLastName.ImeMode")));
			this.txtLastName.Location = ((System.Drawing.Point)(resources.GetObject("txtLastName.Location")));
			this.txtLastName.MaxLength = ((int)(resources.GetObject("txtLastName.MaxLength")));
			this.txtLastName.Multiline = ((bool)(resources.GetObject("txtLastName.Multiline")));
			this.txtLastName.Name = "txtLastName";
			this.txtLastName.PasswordChar = ((char)(resources.GetObject("txtLastName.PasswordChar")));
			this.txtLastName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtLastName.RightToLeft")));
			this.txtLastName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtLastName.ScrollBars")));
			this.txtLastName.Size = ((System.Drawing.Size)(resources.GetObject("txtLastName.Size")));
			this.txtLastName.TabIndex = ((int)(resources.GetObject("txtLastName.TabIndex")));
			this.txtLastName.Text = resources.GetString("txtLastName.Text");
			this.txtLastName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtLastName.TextAlign")));
			this.txtLastName.Visible = ((bool)(resources.GetObject("txtLastName.Visible")));
			this.txtLastName.WordWrap = ((bool)(resources.GetObject("txtLastName.WordWrap")));
			this.txtLastName.TextChanged += new System.EventHandler(this.ValidateFields);
			// 
			// txtFirstName
			// 
			this.txtFirstName.AccessibleDescription = resources.GetString("txtFirstName.AccessibleDescription");
			this.txtFirstName.AccessibleName = resources.GetString("txtFirstName.AccessibleName");
			this.txtFirstName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtFirstName.Anchor")));
			this.txtFirstName.AutoSize = ((bool)(resources.GetObject("txtFirstName.AutoSize")));
			this.txtFirstName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtFirstName.BackgroundImage")));
			this.txtFirstName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtFirstName.Dock")));
			this.txtFirstName.Enabled = ((bool)(resources.GetObject("txtFirstName.Enabled")));
			this.txtFirstName.Font = ((System.Drawing.Font)(resources.GetObject("txtFirstName.Font")));
			this.txtFirstName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtFirstName.ImeMode")));
			this.txtFirstName.Location = ((System.Drawing.Point)(resources.GetObject("txtFirstName.Location")));
			this.txtFirstName.MaxLength = ((int)(resources.GetObject("txtFirstName.MaxLength")));
			this.txtFirstName.Multiline = ((bool)(resources.GetObject("txtFirstName.Multiline")));
			this.txtFirstName.Name = "txtFirstName";
			this.txtFirstName.PasswordChar = ((char)(resources.GetObject("txtFirstName.PasswordChar")));
			this.txtFirstName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtFirstName.RightToLeft")));
			this.txtFirstName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtFirstName.ScrollBars")));
			this.txtFirstName.Size = ((System.Drawing.Size)(resources.GetObject("txtFirstName.Size")));
			this.txtFirstName.TabIndex = ((int)(resources.GetObject("txtFirstName.TabIndex")));
			this.txtFirstName.Text = resources.GetString("txtFirstName.Text");
			this.txtFirstName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtFirstName.TextAlign")));
			this.txtFirstName.Visible = ((bool)(resources.GetObject("txtFirstName.Visible")));
			this.txtFirstName.WordWrap = ((bool)(resources.GetObject("txtFirstName.WordWrap")));
			this.txtFirstName.TextChanged += new System.EventHandler(this.ValidateFields);
			// 
			// lblLastName
			// 
			this.lblLastName.AccessibleDescription = resources.GetString("lblLastName.AccessibleDescription");
			this.lblLastName.AccessibleName = resources.GetString("lblLastName.AccessibleName");
			this.lblLastName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblLastName.Anchor")));
			this.lblLastName.AutoSize = ((bool)(resources.GetObject("lblLastName.AutoSize")));
			this.lblLastName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblLastName.Dock")));
			this.lblLastName.Enabled = ((bool)(resources.GetObject("lblLastName.Enabled")));
			this.lblLastName.Font = ((System.Drawing.Font)(resources.GetObject("lblLastName.Font")));
			this.lblLastName.Image = ((System.Drawing.Image)(resources.GetObject("lblLastName.Image")));
			this.lblLastName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLastName.ImageAlign")));
			this.lblLastName.ImageIndex = ((int)(resources.GetObject("lblLastName.ImageIndex")));
			this.lblLastName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblLastName.ImeMode")));
			this.lblLastName.Location = ((System.Drawing.Point)(resources.GetObject("lblLastName.Location")));
			this.lblLastName.Name = "lblLastName";
			this.lblLastName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblLastName.RightToLeft")));
			this.lblLastName.Size = ((System.Drawing.Size)(resources.GetObject("lblLastName.Size")));
			this.lblLastName.TabIndex = ((int)(resources.GetObject("lblLastName.TabIndex")));
			this.lblLastName.Text = resources.GetString("lblLastName.Text");
			this.lblLastName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLastName.TextAlign")));
			this.lblLastName.Visible = ((bool)(resources.GetObject("lblLastName.Visible")));
			// 
			// txtPWD1
			// 
			this.txtPWD1.AccessibleDescription = resources.GetString("txtPWD1.AccessibleDescription");
			this.txtPWD1.AccessibleName = resources.GetString("txtPWD1.AccessibleName");
			this.txtPWD1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtPWD1.Anchor")));
			this.txtPWD1.AutoSize = ((bool)(resources.GetObject("txtPWD1.AutoSize")));
			this.txtPWD1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtPWD1.BackgroundImage")));
			this.txtPWD1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtPWD1.Dock")));
			this.txtPWD1.Enabled = ((bool)(resources.GetObject("txtPWD1.Enabled")));
			this.txtPWD1.Font = ((System.Drawing.Font)(resources.GetObject("txtPWD1.Font")));
			this.txtPWD1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtPWD1.ImeMode")));
			this.txtPWD1.Location = ((System.Drawing.Point)(resources.GetObject("txtPWD1.Location")));
			this.txtPWD1.MaxLength = ((int)(resources.GetObject("txtPWD1.MaxLength")));
			this.txtPWD1.Multiline = ((bool)(resources.GetObject("txtPWD1.Multiline")));
			this.txtPWD1.Name = "txtPWD1";
			this.txtPWD1.PasswordChar = ((char)(resources.GetObject("txtPWD1.PasswordChar")));
			this.txtPWD1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtPWD1.RightToLeft")));
			this.txtPWD1.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtPWD1.ScrollBars")));
			this.txtPWD1.Size = ((System.Drawing.Size)(resources.GetObject("txtPWD1.Size")));
			this.txtPWD1.TabIndex = ((int)(resources.GetObject("txtPWD1.TabIndex")));
			this.txtPWD1.Text = resources.GetString("txtPWD1.Text");
			this.txtPWD1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtPWD1.TextAlign")));
			this.txtPWD1.Visible = ((bool)(resources.GetObject("txtPWD1.Visible")));
			this.txtPWD1.WordWrap = ((bool)(resources.GetObject("txtPWD1.WordWrap")));
			this.txtPWD1.TextChanged += new System.EventHandler(this.ValidateFields);
			// 
			// txtUID
			// 
			this.txtUID.AccessibleDescription = resources.GetString("txtUID.AccessibleDescription");
			this.txtUID.AccessibleName = resources.GetString("txtUID.AccessibleName");
			this.txtUID.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtUID.Anchor")));
			this.txtUID.AutoSize = ((bool)(resources.GetObject("txtUID.AutoSize")));
			this.txtUID.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtUID.BackgroundImage")));
			this.txtUID.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtUID.Dock")));
			this.txtUID.Enabled = ((bool)(resources.GetObject("txtUID.Enabled")));
			this.txtUID.Font = ((System.Drawing.Font)(resources.GetObject("txtUID.Font")));
			this.txtUID.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtUID.ImeMode")));
			this.txtUID.Location = ((System.Drawing.Point)(resources.GetObject("txtUID.Location")));
			this.txtUID.MaxLength = ((int)(resources.GetObject("txtUID.MaxLength")));
			this.txtUID.Multiline = ((bool)(resources.GetObject("txtUID.Multiline")));
			this.txtUID.Name = "txtUID";
			this.txtUID.PasswordChar = ((char)(resources.GetObject("txtUID.PasswordChar")));
			this.txtUID.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtUID.RightToLeft")));
			this.txtUID.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtUID.ScrollBars")));
			this.txtUID.Size = ((System.Drawing.Size)(resources.GetObject("txtUID.Size")));
			this.txtUID.TabIndex = ((int)(resources.GetObject("txtUID.TabIndex")));
			this.txtUID.Text = resources.GetString("txtUID.Text");
			this.txtUID.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtUID.TextAlign")));
			this.txtUID.Visible = ((bool)(resources.GetObject("txtUID.Visible")));
			this.txtUID.WordWrap = ((bool)(resources.GetObject("txtUID.WordWrap")));
			this.txtUID.TextChanged += new System.EventHandler(this.ValidateFields);
			// 
			// lblFirstName
			// 
			this.lblFirstName.AccessibleDescription = resources.GetString("lblFirstName.AccessibleDescription");
			this.lblFirstName.AccessibleName = resources.GetString("lblFirstName.AccessibleName");
			this.lblFirstName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFirstName.Anchor")));
			this.lblFirstName.AutoSize = ((bool)(resources.GetObject("lblFirstName.AutoSize")));
			this.lblFirstName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFirstName.Dock")));
			this.lblFirstName.Enabled = ((bool)(resources.GetObject("lblFirstName.Enabled")));
			this.lblFirstName.Font = ((System.Drawing.Font)(resources.GetObject("lblFirstName.Font")));
			this.lblFirstName.Image = ((System.Drawing.Image)(resources.GetObject("lblFirstName.Image")));
			this.lblFirstName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFirstName.ImageAlign")));
			this.lblFirstName.ImageIndex = ((int)(resources.GetObject("lblFirstName.ImageIndex")));
			this.lblFirstName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFirstName.ImeMode")));
			this.lblFirstName.Location = ((System.Drawing.Point)(resources.GetObject("lblFirstName.Location")));
			this.lblFirstName.Name = "lblFirstName";
			this.lblFirstName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFirstName.RightToLeft")));
			this.lblFirstName.Size = ((System.Drawing.Size)(resources.GetObject("lblFirstName.Size")));
			this.lblFirstName.TabIndex = ((int)(resources.GetObject("lblFirstName.TabIndex")));
			this.lblFirstName.Text = resources.GetString("lblFirstName.Text");
			this.lblFirstName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFirstName.TextAlign")));
			this.lblFirstName.Visible = ((bool)(resources.GetObject("lblFirstName.Visible")));
			// 
			// lblPWD1
			// 
			this.lblPWD1.AccessibleDescription = resources.GetString("lblPWD1.AccessibleDescription");
			this.lblPWD1.AccessibleName = resources.GetString("lblPWD1.AccessibleName");
			this.lblPWD1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPWD1.Anchor")));
			this.lblPWD1.AutoSize = ((bool)(resources.GetObject("lblPWD1.AutoSize")));
			this.lblPWD1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPWD1.Dock")));
			this.lblPWD1.Enabled = ((bool)(resources.GetObject("lblPWD1.Enabled")));
			this.lblPWD1.Font = ((System.Drawing.Font)(resources.GetObject("lblPWD1.Font")));
			this.lblPWD1.Image = ((System.Drawing.Image)(resources.GetObject("lblPWD1.Image")));
			this.lblPWD1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPWD1.ImageAlign")));
			this.lblPWD1.ImageIndex = ((int)(resources.GetObject("lblPWD1.ImageIndex")));
			this.lblPWD1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPWD1.ImeMode")));
			this.lblPWD1.Location = ((System.Drawing.Point)(resources.GetObject("lblPWD1.Location")));
			this.lblPWD1.Name = "lblPWD1";
			this.lblPWD1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPWD1.RightToLeft")));
			this.lblPWD1.Size = ((System.Drawing.Size)(resources.GetObject("lblPWD1.Size")));
			this.lblPWD1.TabIndex = ((int)(resources.GetObject("lblPWD1.TabIndex")));
			this.lblPWD1.Text = resources.GetString("lblPWD1.Text");
			this.lblPWD1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPWD1.TextAlign")));
			this.lblPWD1.Visible = ((bool)(resources.GetObject("lblPWD1.Visible")));
			// 
			// lblUID
			// 
			this.lblUID.AccessibleDescription = resources.GetString("lblUID.AccessibleDescription");
			this.lblUID.AccessibleName = resources.GetString("lblUID.AccessibleName");
			this.lblUID.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblUID.Anchor")));
			this.lblUID.AutoSize = ((bool)(resources.GetObject("lblUID.AutoSize")));
			this.lblUID.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblUID.Dock")));
			this.lblUID.Enabled = ((bool)(resources.GetObject("lblUID.Enabled")));
			this.lblUID.Font = ((System.Drawing.Font)(resources.GetObject("lblUID.Font")));
			this.lblUID.Image = ((System.Drawing.Image)(resources.GetObject("lblUID.Image")));
			this.lblUID.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUID.ImageAlign")));
			this.lblUID.ImageIndex = ((int)(resources.GetObject("lblUID.ImageIndex")));
			this.lblUID.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblUID.ImeMode")));
			this.lblUID.Location = ((System.Drawing.Point)(resources.GetObject("lblUID.Location")));
			this.lblUID.Name = "lblUID";
			this.lblUID.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblUID.RightToLeft")));
			this.lblUID.Size = ((System.Drawing.Size)(resources.GetObject("lblUID.Size")));
			this.lblUID.TabIndex = ((int)(resources.GetObject("lblUID.TabIndex")));
			this.lblUID.Text = resources.GetString("lblUID.Text");
			this.lblUID.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUID.TextAlign")));
			this.lblUID.Visible = ((bool)(resources.GetObject("lblUID.Visible")));
			// 
			// wizNewLDAPUser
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
			this.Name = "wizNewLDAPUser";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.wpUserInfo.ResumeLayout(false);
		}

		/// <summary>
		/// Email is optional; only these five boxes must hold non-whitespace text, so "  " trims to
		/// length 0 and fails.
		/// </summary>
		private bool AreFieldsValid()
		{
			return txtUID.Text.Trim().Length > 0 &&
				txtFirstName.Text.Trim().Length > 0 &&
				txtLastName.Text.Trim().Length > 0 &&
				txtPWD1.Text.Trim().Length > 0 &&
				txtPWD2.Text.Trim().Length > 0;
		}
      
		/// <summary>
		/// Wired to TextChanged on the five required boxes, so Finish follows the input on each
		/// edit.
		/// </summary>
		private void ValidateFields(object sender, System.EventArgs e)
		{
			wizardControl.FinishButton.Enabled = AreFieldsValid();
		}

		public string UserID
		{
			get
			{
				// Whitespace-only text yields null rather than an empty string, and values come
				// back trimmed.
				return txtUID.Text.Trim().Length == 0 ? null : txtUID.Text.Trim();
			}
			set
			{
				txtUID.Text = value;
			}
		}

		public string FirstName
		{
			get
			{
				return txtFirstName.Text.Trim().Length == 0 ? null : txtFirstName.Text.Trim();
			}
			set
			{
				txtFirstName.Text = value;
			}
		}

		public string LastName
		{
			get
			{
				return txtLastName.Text.Trim().Length == 0 ? null : txtLastName.Text.Trim();
			}
			set
			{
				txtLastName.Text = value;
			}
		}

		public string Password
		{
			get
			{
				// Leading and trailing spaces are dropped before sending, while OnFinishClick
				// compares the untrimmed boxes.
				return txtPWD1.Text.Trim().Length == 0 ? null : txtPWD1.Text.Trim();
			}
			set
			{
				txtPWD1.Text = value;
				// Clearing the confirmation box leaves Finish disabled until the password is
				// retyped.
				txtPWD2.Text = "";
			}
		}

		public string Email
		{
			get
			{
				return txtEmail.Text.Trim().Length == 0 ? null : txtEmail.Text.Trim();
			}
			set
			{
				txtEmail.Text = value;
			}
		}

		protected override void OnFinishClick(object sender, System.EventArgs e)
		{
			Cursor cur = Cursor;

			// Raw text is compared, so "abc" against "abc " is rejected even though both trim
			// alike.
			if (txtPWD1.Text != txtPWD2.Text)
			{
				MessageBox.Show(Common.Messages.GetString(_className, "ErrorConfirmPassword.Msg"),
										Common.Messages.GetString(_className, "ErrorConfirmPassword.Title"));
				wpUserInfo.Focus();
				txtPWD1.Focus();
				return;
			}

			WmInetUser wmUptr = new WmInetUser();

			wmUptr.userId       = UserID;
			wmUptr.firstName    = FirstName;
			wmUptr.lastName     = LastName;
			wmUptr.emailAddress = Email;
			wmUptr.password     = Password;

			_lastEMSS_Error = null;

			try
			{
				// Any exception is caught so the dialog stays open; the failure branch moves focus
				// to the user ID box.
				_LASS.addInetUser(wmUptr);
			} 
			catch (Exception ex) 
			{
            CDiagnostics.WriteLine("toolBar_ButtonClick(Delete)", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = ex;
			}

			if (_lastEMSS_Error != null)
			{
				Constants.ShowExceptionError(this.Text, _lastEMSS_Error);
				wpUserInfo.Focus();
				txtUID.Focus();
			}
			else
			{
				// Only a successful add reaches the base Finish handling.
				base.OnFinishClick(this, e);
			}

			Cursor = cur;
		}
	}
} // Namespace
