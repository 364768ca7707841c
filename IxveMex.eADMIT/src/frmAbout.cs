using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxveMex.eADMIT
{
	public class frmAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.LinkLabel linkIxvemex;
		private string _className;

		public frmAbout( IxveMex.eADMIT.Common.ServerBase server)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// This runs after InitializeComponent, so it replaces the icon the designer loaded
			// from resources.
			this.Icon = IxveMex.eADMIT.Common.Constants.APP_ICON;
			_className = GetType().Name;

			// All four server values start as the "NotConnected" text, so a null server still
			// fills every placeholder in the version format.
			string server_type = IxveMex.eADMIT.Common.Messages.GetString(_className, "NotConnected");
			string server_name = IxveMex.eADMIT.Common.Messages.GetString(_className, "NotConnected");
			string server_version = IxveMex.eADMIT.Common.Messages.GetString(_className, "NotConnected");
			string server_company = IxveMex.eADMIT.Common.Messages.GetString(_className, "NotConnected");
			if( server != null)
			{
				// The enterprise check comes first, so a server that reports both types shows as
				// enterprise. A server that reports neither shows the unknown-server text.
				if( server.IsEnterpriseServer)
				{
					server_type = IxveMex.eADMIT.Common.Messages.GetString(_className, "EnterpriseServer");
				}
				else if( server.IsWebServer)
				{
					server_type = IxveMex.eADMIT.Common.Messages.GetString(_className, "WebServer");
				}
				else
				{
					server_type = IxveMex.eADMIT.Common.Messages.GetString(_className, "UnknownServer");
				}

				server_name = server.ServerProductName;
				server_version = server.ServerReleaseVersion;
				server_company = server.ServerCompanyName;
			}

			// This replaces the "$this.Text" title set by the designer.
			this.Text = string.Format( IxveMex.eADMIT.Common.Messages.GetString( _className, "rsAbout"), IxveMex.eADMIT.Common.Constants.APP_FULLNAME);

			// The "rsVersion" format must take six arguments, {0} to {5}, in this order: client
			// product, client version, server type, server name, server version, company.
			txtVersionInfo.Text = string.Format( IxveMex.eADMIT.Common.Messages.GetString( _className, "rsVersion"),
				IxveMex.eADMIT.Common.Constants.APP_PRODUCTNAME,
				IxveMex.eADMIT.Common.Constants.APP_RELEASEVERSION,
				server_type,
				server_name,
				server_version,
				server_company);
			txtCopyright.Text = IxveMex.eADMIT.Common.Constants.APP_COPYRIGHT;
			txtCopyrightCompany.Text = IxveMex.eADMIT.Common.Constants.APP_COPYRIGHT_COMPANY;
			linkIxvemex.Text = IxveMex.eADMIT.Common.Constants.APP_SUPPORTURL;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAbout));
			this.cmdOK = new System.Windows.Forms.Button();
			this.linkIxvemex = new System.Windows.Forms.LinkLabel();
			this.txtVersionInfo = new System.Windows.Forms.TextBox();
			this.txtCopyright = new System.Windows.Forms.TextBox();
			this.txtCopyrightCompany = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// cmdOK
			// 
			this.cmdOK.AccessibleDescription = resources.GetString("cmdOK.AccessibleDescription");
			this.cmdOK.AccessibleName = resources.GetString("cmdOK.AccessibleName");
			this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmdOK.Anchor")));
			this.cmdOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdOK.BackgroundImage")));
			this.cmdOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmdOK.Dock")));
			this.cmdOK.Enabled = ((bool)(resources.GetObject("cmdOK.Enabled")));
			this.cmdOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("cmdOK.FlatStyle")));
			this.cmdOK.Font = ((System.Drawing.Font)(resources.GetObject("cmdOK.Font")));
			this.cmdOK.Image = ((System.Drawing.Image)(resources.GetObject("cmdOK.Image")));
			this.cmdOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdOK.ImageAlign")));
			this.cmdOK.ImageIndex = ((int)(resources.GetObject("cmdOK.ImageIndex")));
			this.cmdOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmdOK.ImeMode")));
			this.cmdOK.Location = ((System.Drawing.Point)(resources.GetObject("cmdOK.Location")));
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmdOK.RightToLeft")));
			this.cmdOK.Size = ((System.Drawing.Size)(resources.GetObject("cmdOK.Size")));
			this.cmdOK.TabIndex = ((int)(resources.GetObject("cmdOK.TabIndex")));
			this.cmdOK.Text = resources.GetString("cmdOK.Text");
			this.cmdOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdOK.TextAlign")));
			this.cmdOK.Visible = ((bool)(resources.GetObject("cmdOK.Visible")));
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// linkIxvemex
			// 
			this.linkIxvemex.AccessibleDescription = resources.GetString("linkIxvemex.AccessibleDescription");
			this.linkIxvemex.AccessibleName = resources.GetString("linkIxvemex.AccessibleName");
			this.linkIxvemex.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkIxvemex.Anchor")));
			this.linkIxvemex.AutoSize = ((bool)(resources.GetObject("linkIxvemex.AutoSize")));
			this.linkIxvemex.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkIxvemex.Dock")));
			this.linkIxvemex.Enabled = ((bool)(resources.GetObject("linkIxvemex.Enabled")));
			this.linkIxvemex.Font = ((System.Drawing.Font)(resources.GetObject("linkIxvemex.Font")));
			this.linkIxvemex.Image = ((System.Drawing.Image)(resources.GetObject("linkIxvemex.Image")));
			this.linkIxvemex.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkIxvemex.ImageAlign")));
			this.linkIxvemex.ImageIndex = ((int)(resources.GetObject("linkIxvemex.ImageIndex")));
			this.linkIxvemex.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkIxvemex.ImeMode")));
			this.linkIxvemex.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkIxvemex.LinkArea")));
			this.linkIxvemex.Location = ((System.Drawing.Point)(resources.GetObject("linkIxvemex.Location")));
			this.linkIxvemex.Name = "linkIxvemex";
			this.linkIxvemex.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkIxvemex.RightToLeft")));
			this.linkIxvemex.Size = ((System.Drawing.Size)(resources.GetObject("linkIxvemex.Size")));
			this.linkIxvemex.TabIndex = ((int)(resources.GetObject("linkIxvemex.TabIndex")));
			this.linkIxvemex.TabStop = true;
			this.linkIxvemex.Text = resources.GetString("linkIxvemex.Text");
			this.linkIxvemex.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkIxvemex.TextAlign")));
			this.linkIxvemex.Visible = ((bool)(resources.GetObject("linkIxvemex.Visible")));
			this.linkIxvemex.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkIxvemex_LinkClicked);
			// 
			// txtVersionInfo
			// 
			this.txtVersionInfo.AcceptsReturn = true;
			this.txtVersionInfo.AcceptsTab = true;
			this.txtVersionInfo.AccessibleDescription = resources.GetString("txtVersionInfo.AccessibleDescription");
			this.txtVersionInfo.AccessibleName = resources.GetString("txtVersionInfo.AccessibleName");
			this.txtVersionInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtVersionInfo.Anchor")));
			this.txtVersionInfo.AutoSize = ((bool)(resources.GetObject("txtVersionInfo.AutoSize")));
			this.txtVersionInfo.BackColor = System.Drawing.SystemColors.Menu;
			this.txtVersionInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtVersionInfo.BackgroundImage")));
			this.txtVersionInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtVersionInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtVersionInfo.Dock")));
			this.txtVersionInfo.Enabled = ((bool)(resources.GetObject("txtVersionInfo.Enabled")));
			this.txtVersionInfo.Font = ((System.Drawing.Font)(resources.GetObject("txtVersionInfo.Font")));
			this.txtVersionInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtVersionInfo.ImeMode")));
			this.txtVersionInfo.Location = ((System.Drawing.Point)(resources.GetObject("txtVersionInfo.Location")));
			this.txtVersionInfo.MaxLength = ((int)(resources.GetObject("txtVersionInfo.MaxLength")));
			this.txtVersionInfo.Multiline = ((bool)(resources.GetObject("txtVersionInfo.Multiline")));
			this.txtVersionInfo.Name = "txtVersionInfo";
			this.txtVersionInfo.PasswordChar = ((char)(resources.GetObject("txtVersionInfo.PasswordChar")));
			this.txtVersionInfo.ReadOnly = true;
			this.txtVersionInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtVersionInfo.RightToLeft")));
			this.txtVersionInfo.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtVersionInfo.ScrollBars")));
			this.txtVersionInfo.Size = ((System.Drawing.Size)(resources.GetObject("txtVersionInfo.Size")));
			this.txtVersionInfo.TabIndex = ((int)(resources.GetObject("txtVersionInfo.TabIndex")));
			this.txtVersionInfo.Text = resources.GetString("txtVersionInfo.Text");
			this.txtVersionInfo.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtVersionInfo.TextAlign")));
			this.txtVersionInfo.Visible = ((bool)(resources.GetObject("txtVersionInfo.Visible")));
			this.txtVersionInfo.WordWrap = ((bool)(resources.GetObject("txtVersionInfo.WordWrap")));
			// 
			// txtCopyright
			// 
			this.txtCopyright.AcceptsReturn = true;
			this.txtCopyright.AcceptsTab = true;
			this.txtCopyright.AccessibleDescription = resources.GetString("txtCopyright.AccessibleDescription");
			this.txtCopyright.AccessibleName = resources.GetString("txtCopyright.AccessibleName");
			this.txtCopyright.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtCopyright.Anchor")));
			this.txtCopyright.AutoSize = ((bool)(resources.GetObject("txtCopyright.AutoSize")));
			this.txtCopyright.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtCopyright.BackgroundImage")));
			this.txtCopyright.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtCopyright.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtCopyright.Dock")));
			this.txtCopyright.Enabled = ((bool)(resources.GetObject("txtCopyright.Enabled")));
			this.txtCopyright.Font = ((System.Drawing.Font)(resources.GetObject("txtCopyright.Font")));
			this.txtCopyright.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtCopyright.ImeMode")));
			this.txtCopyright.Location = ((System.Drawing.Point)(resources.GetObject("txtCopyright.Location")));
			this.txtCopyright.MaxLength = ((int)(resources.GetObject("txtCopyright.MaxLength")));
			this.txtCopyright.Multiline = ((bool)(resources.GetObject("txtCopyright.Multiline")));
			this.txtCopyright.Name = "txtCopyright";
			this.txtCopyright.PasswordChar = ((char)(resources.GetObject("txtCopyright.PasswordChar")));
			this.txtCopyright.ReadOnly = true;
			this.txtCopyright.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtCopyright.RightToLeft")));
			this.txtCopyright.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtCopyright.ScrollBars")));
			this.txtCopyright.Size = ((System.Drawing.Size)(resources.GetObject("txtCopyright.Size")));
			this.txtCopyright.TabIndex = ((int)(resources.GetObject("txtCopyright.TabIndex")));
			this.txtCopyright.Text = resources.GetString("txtCopyright.Text");
			this.txtCopyright.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtCopyright.TextAlign")));
			this.txtCopyright.Visible = ((bool)(resources.GetObject("txtCopyright.Visible")));
			this.txtCopyright.WordWrap = ((bool)(resources.GetObject("txtCopyright.WordWrap")));
			// 
			// txtCopyrightCompany
			// 
			this.txtCopyrightCompany.AcceptsReturn = true;
			this.txtCopyrightCompany.AcceptsTab = true;
			this.txtCopyrightCompany.AccessibleDescription = resources.GetString("txtCopyrightCompany.AccessibleDescription");
			this.txtCopyrightCompany.AccessibleName = resources.GetString("txtCopyrightCompany.AccessibleName");
			this.txtCopyrightCompany.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtCopyrightCompany.Anchor")));
			this.txtCopyrightCompany.AutoSize = ((bool)(resources.GetObject("txtCopyrightCompany.AutoSize")));
			this.txtCopyrightCompany.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtCopyrightCompany.BackgroundImage")));
			this.txtCopyrightCompany.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtCopyrightCompany.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtCopyrightCompany.Dock")));
			this.txtCopyrightCompany.Enabled = ((bool)(resources.GetObject("txtCopyrightCompany.Enabled")));
			this.txtCopyrightCompany.Font = ((System.Drawing.Font)(resources.GetObject("txtCopyrightCompany.Font")));
			this.txtCopyrightCompany.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtCopyrightCompany.ImeMode")));
			this.txtCopyrightCompany.Location = ((System.Drawing.Point)(resources.GetObject("txtCopyrightCompany.Location")));
			this.txtCopyrightCompany.MaxLength = ((int)(resources.GetObject("txtCopyrightCompany.MaxLength")));
			this.txtCopyrightCompany.Multiline = ((bool)(resources.GetObject("txtCopyrightCompany.Multiline")));
			this.txtCopyrightCompany.Name = "txtCopyrightCompany";
			this.txtCopyrightCompany.PasswordChar = ((char)(resources.GetObject("txtCopyrightCompany.PasswordChar")));
			this.txtCopyrightCompany.ReadOnly = true;
			this.txtCopyrightCompany.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtCopyrightCompany.RightToLeft")));
			this.txtCopyrightCompany.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtCopyrightCompany.ScrollBars")));
			this.txtCopyrightCompany.Size = ((System.Drawing.Size)(resources.GetObject("txtCopyrightCompany.Size")));
			this.txtCopyrightCompany.TabIndex = ((int)(resources.GetObject("txtCopyrightCompany.TabIndex")));
			this.txtCopyrightCompany.Text = resources.GetString("txtCopyrightCompany.Text");
			this.txtCopyrightCompany.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtCopyrightCompany.TextAlign")));
			this.txtCopyrightCompany.Visible = ((bool)(resources.GetObject("txtCopyrightCompany.Visible")));
			this.txtCopyrightCompany.WordWrap = ((bool)(resources.GetObject("txtCopyrightCompany.WordWrap")));
			// 
			// frmAbout
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.txtCopyrightCompany);
			this.Controls.Add(this.txtCopyright);
			this.Controls.Add(this.txtVersionInfo);
			this.Controls.Add(this.linkIxvemex);
			this.Controls.Add(this.cmdOK);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "frmAbout";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);

		}
		#endregion

		#region Start Events for Frm:IxveMex.eADMIT.frmAbout

		#region Start Events for Control:AdminTool.About.cmdOK

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}			

		#endregion Stop Events for Control:AdminTool.About.cmdOK

		#region Start Events for Control:linkIxvemex

		private void linkIxvemex_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The whole label text is handed to the shell to open, so it must hold a launchable
			// address.
			System.Diagnostics.Process.Start( linkIxvemex.Text);
		}

		#endregion Stop Events for Control:linkIxvemex

		#endregion Stop Events for Frm:IxveMex.eADMIT.frmAbout
		private System.Windows.Forms.TextBox txtVersionInfo;
		private System.Windows.Forms.TextBox txtCopyright;
		private System.Windows.Forms.TextBox txtCopyrightCompany;
		private System.ComponentModel.Container components = null;
	}
}
