/*
 * A Windows Forms logon dialog that collects a user id, a password and, in one mode, a web service
 * address, and reports OK or Cancel through DialogResult. The string constructor fills the address
 * combo from CPreferences and restores the last user and service. The UserBase constructors
 * instead prefill the credentials and detach the server controls. Logon checks the fields,
 * normalizes the address through IsValidURL and closes the form. Both buttons call Close, which
 * raises Closing, so SaveServiceList writes the user, the service and the list back to preferences
 * whether the user logged on or cancelled.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxveMex.eADMIT.Common
{
	public class frmLogin : IxveMex.eADMIT.Common.frmEditor
	{
		private System.Windows.Forms.TextBox TxtUid;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lblUid;
		private System.Windows.Forms.Label lblpass;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.TextBox TxtPass;
		private System.Windows.Forms.Button BtnCancel;
		private System.Windows.Forms.Label lblSvr;
		private System.Windows.Forms.Panel pHeader;
		private System.Windows.Forms.Label lHeader;
		private System.Windows.Forms.Label lText;
		private System.Windows.Forms.PictureBox pbImage;
		private System.Windows.Forms.ComboBox cboWebService;
		private System.Windows.Forms.Button cmdLogOn;
		/// <summary>
		/// Type name used as the key prefix for every Messages.GetString lookup.
		/// </summary>
		private readonly string _className;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmLogin(string sWebService)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// retrieve context information
			_className = GetType().Name;
			//
			pbImage.Image = Constants.APP_ICON.ToBitmap();
			// This runs before LoadServiceList, which replaces it with a nonempty saved
			// LastWebService or, failing that, the first list item. The argument survives only
			// when both of those are empty.
			cboWebService.Text = sWebService;
			LoadServiceList();
		}
		/// <summary>
		/// Chains with an empty address so the list still loads. The user's id then overrides the
		/// restored last user name.
		/// </summary>
		public frmLogin(UserBase user) : this("")
		{
			TxtUid.Text = user.UserID;
			TxtPass.Text = user.PWD;
			lblSvr.Visible = false; lblSvr.Parent = null;
			// With the combo hidden, cmdLogOn_Click skips address normalization. SaveServiceList
			// still runs on close and saves whatever text the combo holds.
			cboWebService.Visible = false; cboWebService.Parent = null;
			lHeader.Text = Messages.GetString(_className, "lHeader.LDAP.Text");
			lText.Text = Messages.GetString(_className, "lText.LDAP.Text");
		}
		public frmLogin(UserBase user, bool blnShowLogonInfo) : this(user)
		{
			// Clears both credentials, including any last user name restored from preferences by
			// the chained constructors.
			if (blnShowLogonInfo == false)
			{
				TxtUid.Text = "";
				TxtPass.Text = "";
			}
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmLogin));
			this.TxtUid = new System.Windows.Forms.TextBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblUid = new System.Windows.Forms.Label();
			this.lblpass = new System.Windows.Forms.Label();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.TxtPass = new System.Windows.Forms.TextBox();
			this.BtnCancel = new System.Windows.Forms.Button();
			this.lblSvr = new System.Windows.Forms.Label();
			this.cboWebService = new System.Windows.Forms.ComboBox();
			this.pHeader = new System.Windows.Forms.Panel();
			this.lHeader = new System.Windows.Forms.Label();
			this.lText = new System.Windows.Forms.Label();
			this.pbImage = new System.Windows.Forms.PictureBox();
			this.cmdLogOn = new System.Windows.Forms.Button();
			this.pHeader.SuspendLayout();
			this.SuspendLayout();
			// 
			// TxtUid
			// 
			this.TxtUid.AccessibleDescription = resources.GetString("TxtUid.AccessibleDescription");
			this.TxtUid.AccessibleName = resources.GetString("TxtUid.AccessibleName");
			this.TxtUid.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TxtUid.Anchor")));
			this.TxtUid.AutoSize = ((bool)(resources.GetObject("TxtUid.AutoSize")));
			this.TxtUid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TxtUid.BackgroundImage")));
			this.TxtUid.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TxtUid.Dock")));
			this.TxtUid.Enabled = ((bool)(resources.GetObject("TxtUid.Enabled")));
			this.TxtUid.Font = ((System.Drawing.Font)(resources.GetObject("TxtUid.Font")));
			this.TxtUid.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TxtUid.ImeMode")));
			this.TxtUid.Location = ((System.Drawing.Point)(resources.GetObject("TxtUid.Location")));
			this.TxtUid.MaxLength = ((int)(resources.GetObject("TxtUid.MaxLength")));
			this.TxtUid.Multiline = ((bool)(resources.GetObject("TxtUid.Multiline")));
			this.TxtUid.Name = "TxtUid";
			this.TxtUid.PasswordChar = ((char)(resources.GetObject("TxtUid.PasswordChar")));
			this.TxtUid.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TxtUid.RightToLeft")));
			this.TxtUid.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("TxtUid.ScrollBars")));
			this.TxtUid.Size = ((System.Drawing.Size)(resources.GetObject("TxtUid.Size")));
			this.TxtUid.TabIndex = ((int)(resources.GetObject("TxtUid.TabIndex")));
			this.TxtUid.Text = resources.GetString("TxtUid.Text");
			this.TxtUid.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("TxtUid.TextAlign")));
			this.TxtUid.Visible = ((bool)(resources.GetObject("TxtUid.Visible")));
			this.TxtUid.WordWrap = ((bool)(resources.GetObject("TxtUid.WordWrap")));
			// 
			// pictureBox1
			// 
			this.pictureBox1.AccessibleDescription = resources.GetString("pictureBox1.AccessibleDescription");
			this.pictureBox1.AccessibleName = resources.GetString("pictureBox1.AccessibleName");
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox1.Anchor")));
			this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
			this.pictureBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox1.Dock")));
			this.pictureBox1.Enabled = ((bool)(resources.GetObject("pictureBox1.Enabled")));
			this.pictureBox1.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox1.Font")));
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox1.ImeMode")));
			this.pictureBox1.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox1.Location")));
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox1.RightToLeft")));
			this.pictureBox1.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox1.Size")));
			this.pictureBox1.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox1.SizeMode")));
			this.pictureBox1.TabIndex = ((int)(resources.GetObject("pictureBox1.TabIndex")));
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Text = resources.GetString("pictureBox1.Text");
			this.pictureBox1.Visible = ((bool)(resources.GetObject("pictureBox1.Visible")));
			// 
			// lblUid
			// 
			this.lblUid.AccessibleDescription = resources.GetString("lblUid.AccessibleDescription");
			this.lblUid.AccessibleName = resources.GetString("lblUid.AccessibleName");
			this.lblUid.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblUid.Anchor")));
			this.lblUid.AutoSize = ((bool)(resources.GetObject("lblUid.AutoSize")));
			this.lblUid.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblUid.Dock")));
			this.lblUid.Enabled = ((bool)(resources.GetObject("lblUid.Enabled")));
			this.lblUid.Font = ((System.Drawing.Font)(resources.GetObject("lblUid.Font")));
			this.lblUid.ForeColor = System.Drawing.SystemColors.Desktop;
			this.lblUid.Image = ((System.Drawing.Image)(resources.GetObject("lblUid.Image")));
			this.lblUid.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUid.ImageAlign")));
			this.lblUid.ImageIndex = ((int)(resources.GetObject("lblUid.ImageIndex")));
			this.lblUid.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblUid.ImeMode")));
			this.lblUid.Location = ((System.Drawing.Point)(resources.GetObject("lblUid.Location")));
			this.lblUid.Name = "lblUid";
			this.lblUid.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblUid.RightToLeft")));
			this.lblUid.Size = ((System.Drawing.Size)(resources.GetObject("lblUid.Size")));
			this.lblUid.TabIndex = ((int)(resources.GetObject("lblUid.TabIndex")));
			this.lblUid.Text = resources.GetString("lblUid.Text");
			this.lblUid.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUid.TextAlign")));
			this.lblUid.Visible = ((bool)(resources.GetObject("lblUid.Visible")));
			// 
			// lblpass
			// 
			this.lblpass.AccessibleDescription = resources.GetString("lblpass.AccessibleDescription");
			this.lblpass.AccessibleName = resources.GetString("lblpass.AccessibleName");
			this.lblpass.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblpass.Anchor")));
			this.lblpass.AutoSize = ((bool)(resources.GetObject("lblpass.AutoSize")));
			this.lblpass.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblpass.Dock")));
			this.lblpass.Enabled = ((bool)(resources.GetObject("lblpass.Enabled")));
			this.lblpass.Font = ((System.Drawing.Font)(resources.GetObject("lblpass.Font")));
			this.lblpass.ForeColor = System.Drawing.SystemColors.Desktop;
			this.lblpass.Image = ((System.Drawing.Image)(resources.GetObject("lblpass.Image")));
			this.lblpass.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblpass.ImageAlign")));
			this.lblpass.ImageIndex = ((int)(resources.GetObject("lblpass.ImageIndex")));
			this.lblpass.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblpass.ImeMode")));
			this.lblpass.Location = ((System.Drawing.Point)(resources.GetObject("lblpass.Location")));
			this.lblpass.Name = "lblpass";
			this.lblpass.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblpass.RightToLeft")));
			this.lblpass.Size = ((System.Drawing.Size)(resources.GetObject("lblpass.Size")));
			this.lblpass.TabIndex = ((int)(resources.GetObject("lblpass.TabIndex")));
			this.lblpass.Text = resources.GetString("lblpass.Text");
			this.lblpass.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblpass.TextAlign")));
			this.lblpass.Visible = ((bool)(resources.GetObject("lblpass.Visible")));
			// 
			// pictureBox2
			// 
			this.pictureBox2.AccessibleDescription = resources.GetString("pictureBox2.AccessibleDescription");
			this.pictureBox2.AccessibleName = resources.GetString("pictureBox2.AccessibleName");
			this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox2.Anchor")));
			this.pictureBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox2.BackgroundImage")));
			this.pictureBox2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox2.Dock")));
			this.pictureBox2.Enabled = ((bool)(resources.GetObject("pictureBox2.Enabled")));
			this.pictureBox2.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox2.Font")));
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox2.ImeMode")));
			this.pictureBox2.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox2.Location")));
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox2.RightToLeft")));
			this.pictureBox2.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox2.Size")));
			this.pictureBox2.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox2.SizeMode")));
			this.pictureBox2.TabIndex = ((int)(resources.GetObject("pictureBox2.TabIndex")));
			this.pictureBox2.TabStop = false;
			this.pictureBox2.Text = resources.GetString("pictureBox2.Text");
			this.pictureBox2.Visible = ((bool)(resources.GetObject("pictureBox2.Visible")));
			// 
			// TxtPass
			// 
			this.TxtPass.AccessibleDescription = resources.GetString("TxtPass.AccessibleDescription");
			this.TxtPass.AccessibleName = resources.GetString("TxtPass.AccessibleName");
			this.TxtPass.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TxtPass.Anchor")));
			this.TxtPass.AutoSize = ((bool)(resources.GetObject("TxtPass.AutoSize")));
			this.TxtPass.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TxtPass.BackgroundImage")));
			this.TxtPass.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TxtPass.Dock")));
			this.TxtPass.Enabled = ((bool)(resources.GetObject("TxtPass.Enabled")));
			this.TxtPass.Font = ((System.Drawing.Font)(resources.GetObject("TxtPass.Font")));
			this.TxtPass.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TxtPass.ImeMode")));
			this.TxtPass.Location = ((System.Drawing.Point)(resources.GetObject("TxtPass.Location")));
			this.TxtPass.MaxLength = ((int)(resources.GetObject("TxtPass.MaxLength")));
			this.TxtPass.Multiline = ((bool)(resources.GetObject("TxtPass.Multiline")));
			this.TxtPass.Name = "TxtPass";
			this.TxtPass.PasswordChar = ((char)(resources.GetObject("TxtPass.PasswordChar")));
			this.TxtPass.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TxtPass.RightToLeft")));
			this.TxtPass.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("TxtPass.ScrollBars")));
			this.TxtPass.Size = ((System.Drawing.Size)(resources.GetObject("TxtPass.Size")));
			this.TxtPass.TabIndex = ((int)(resources.GetObject("TxtPass.TabIndex")));
			this.TxtPass.Text = resources.GetString("TxtPass.Text");
			this.TxtPass.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("TxtPass.TextAlign")));
			this.TxtPass.Visible = ((bool)(resources.GetObject("TxtPass.Visible")));
			this.TxtPass.WordWrap = ((bool)(resources.GetObject("TxtPass.WordWrap")));
			this.TxtPass.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtPass_KeyPress);
			// 
			// BtnCancel
			// 
			this.BtnCancel.AccessibleDescription = resources.GetString("BtnCancel.AccessibleDescription");
			this.BtnCancel.AccessibleName = resources.GetString("BtnCancel.AccessibleName");
			this.BtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnCancel.Anchor")));
			this.BtnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnCancel.BackgroundImage")));
			this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BtnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnCancel.Dock")));
			this.BtnCancel.Enabled = ((bool)(resources.GetObject("BtnCancel.Enabled")));
			this.BtnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnCancel.FlatStyle")));
			this.BtnCancel.Font = ((System.Drawing.Font)(resources.GetObject("BtnCancel.Font")));
			this.BtnCancel.ForeColor = System.Drawing.SystemColors.Desktop;
			this.BtnCancel.Image = ((System.Drawing.Image)(resources.GetObject("BtnCancel.Image")));
			this.BtnCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnCancel.ImageAlign")));
			this.BtnCancel.ImageIndex = ((int)(resources.GetObject("BtnCancel.ImageIndex")));
			this.BtnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnCancel.ImeMode")));
			this.BtnCancel.Location = ((System.Drawing.Point)(resources.GetObject("BtnCancel.Location")));
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnCancel.RightToLeft")));
			this.BtnCancel.Size = ((System.Drawing.Size)(resources.GetObject("BtnCancel.Size")));
			this.BtnCancel.TabIndex = ((int)(resources.GetObject("BtnCancel.TabIndex")));
			this.BtnCancel.Text = resources.GetString("BtnCancel.Text");
			this.BtnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnCancel.TextAlign")));
			this.BtnCancel.Visible = ((bool)(resources.GetObject("BtnCancel.Visible")));
			this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
			// 
			// lblSvr
			// 
			this.lblSvr.AccessibleDescription = resources.GetString("lblSvr.AccessibleDescription");
			this.lblSvr.AccessibleName = resources.GetString("lblSvr.AccessibleName");
			this.lblSvr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSvr.Anchor")));
			this.lblSvr.AutoSize = ((bool)(resources.GetObject("lblSvr.AutoSize")));
			this.lblSvr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSvr.Dock")));
			this.lblSvr.Enabled = ((bool)(resources.GetObject("lblSvr.Enabled")));
			this.lblSvr.Font = ((System.Drawing.Font)(resources.GetObject("lblSvr.Font")));
			this.lblSvr.ForeColor = System.Drawing.SystemColors.Desktop;
			this.lblSvr.Image = ((System.Drawing.Image)(resources.GetObject("lblSvr.Image")));
			this.lblSvr.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSvr.ImageAlign")));
			this.lblSvr.ImageIndex = ((int)(resources.GetObject("lblSvr.ImageIndex")));
			this.lblSvr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSvr.ImeMode")));
			this.lblSvr.Location = ((System.Drawing.Point)(resources.GetObject("lblSvr.Location")));
			this.lblSvr.Name = "lblSvr";
			this.lblSvr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSvr.RightToLeft")));
			this.lblSvr.Size = ((System.Drawing.Size)(resources.GetObject("lblSvr.Size")));
			this.lblSvr.TabIndex = ((int)(resources.GetObject("lblSvr.TabIndex")));
			this.lblSvr.Text = resources.GetString("lblSvr.Text");
			this.lblSvr.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSvr.TextAlign")));
			this.lblSvr.Visible = ((bool)(resources.GetObject("lblSvr.Visible")));
			// 
			// cboWebService
			// 
			this.cboWebService.AccessibleDescription = resources.GetString("cboWebService.AccessibleDescription");
			this.cboWebService.AccessibleName = resources.GetString("cboWebService.AccessibleName");
			this.cboWebService.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboWebService.Anchor")));
			this.cboWebService.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboWebService.BackgroundImage")));
			this.cboWebService.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboWebService.Dock")));
			this.cboWebService.Enabled = ((bool)(resources.GetObject("cboWebService.Enabled")));
			this.cboWebService.Font = ((System.Drawing.Font)(resources.GetObject("cboWebService.Font")));
			this.cboWebService.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboWebService.ImeMode")));
			this.cboWebService.IntegralHeight = ((bool)(resources.GetObject("cboWebService.IntegralHeight")));
			this.cboWebService.ItemHeight = ((int)(resources.GetObject("cboWebService.ItemHeight")));
			this.cboWebService.Location = ((System.Drawing.Point)(resources.GetObject("cboWebService.Location")));
			this.cboWebService.MaxDropDownItems = ((int)(resources.GetObject("cboWebService.MaxDropDownItems")));
			this.cboWebService.MaxLength = ((int)(resources.GetObject("cboWebService.MaxLength")));
			this.cboWebService.Name = "cboWebService";
			this.cboWebService.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboWebService.RightToLeft")));
			this.cboWebService.Size = ((System.Drawing.Size)(resources.GetObject("cboWebService.Size")));
			this.cboWebService.TabIndex = ((int)(resources.GetObject("cboWebService.TabIndex")));
			this.cboWebService.Text = resources.GetString("cboWebService.Text");
			this.cboWebService.Visible = ((bool)(resources.GetObject("cboWebService.Visible")));
			this.cboWebService.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtPass_KeyPress);
			// 
			// pHeader
			// 
			this.pHeader.AccessibleDescription = resources.GetString("pHeader.AccessibleDescription");
			this.pHeader.AccessibleName = resources.GetString("pHeader.AccessibleName");
			this.pHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pHeader.Anchor")));
			this.pHeader.AutoScroll = ((bool)(resources.GetObject("pHeader.AutoScroll")));
			this.pHeader.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pHeader.AutoScrollMargin")));
			this.pHeader.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pHeader.AutoScrollMinSize")));
			this.pHeader.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.pHeader.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pHeader.BackgroundImage")));
			this.pHeader.Controls.Add(this.lHeader);
			this.pHeader.Controls.Add(this.lText);
			this.pHeader.Controls.Add(this.pbImage);
			this.pHeader.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pHeader.Dock")));
			this.pHeader.Enabled = ((bool)(resources.GetObject("pHeader.Enabled")));
			this.pHeader.Font = ((System.Drawing.Font)(resources.GetObject("pHeader.Font")));
			this.pHeader.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pHeader.ImeMode")));
			this.pHeader.Location = ((System.Drawing.Point)(resources.GetObject("pHeader.Location")));
			this.pHeader.Name = "pHeader";
			this.pHeader.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pHeader.RightToLeft")));
			this.pHeader.Size = ((System.Drawing.Size)(resources.GetObject("pHeader.Size")));
			this.pHeader.TabIndex = ((int)(resources.GetObject("pHeader.TabIndex")));
			this.pHeader.Text = resources.GetString("pHeader.Text");
			this.pHeader.Visible = ((bool)(resources.GetObject("pHeader.Visible")));
			// 
			// lHeader
			// 
			this.lHeader.AccessibleDescription = resources.GetString("lHeader.AccessibleDescription");
			this.lHeader.AccessibleName = resources.GetString("lHeader.AccessibleName");
			this.lHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lHeader.Anchor")));
			this.lHeader.AutoSize = ((bool)(resources.GetObject("lHeader.AutoSize")));
			this.lHeader.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lHeader.Dock")));
			this.lHeader.Enabled = ((bool)(resources.GetObject("lHeader.Enabled")));
			this.lHeader.Font = ((System.Drawing.Font)(resources.GetObject("lHeader.Font")));
			this.lHeader.Image = ((System.Drawing.Image)(resources.GetObject("lHeader.Image")));
			this.lHeader.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lHeader.ImageAlign")));
			this.lHeader.ImageIndex = ((int)(resources.GetObject("lHeader.ImageIndex")));
			this.lHeader.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lHeader.ImeMode")));
			this.lHeader.Location = ((System.Drawing.Point)(resources.GetObject("lHeader.Location")));
			this.lHeader.Name = "lHeader";
			this.lHeader.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lHeader.RightToLeft")));
			this.lHeader.Size = ((System.Drawing.Size)(resources.GetObject("lHeader.Size")));
			this.lHeader.TabIndex = ((int)(resources.GetObject("lHeader.TabIndex")));
			this.lHeader.Text = resources.GetString("lHeader.Text");
			this.lHeader.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lHeader.TextAlign")));
			this.lHeader.Visible = ((bool)(resources.GetObject("lHeader.Visible")));
			// 
			// lText
			// 
			this.lText.AccessibleDescription = resources.GetString("lText.AccessibleDescription");
			this.lText.AccessibleName = resources.GetString("lText.AccessibleName");
			this.lText.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lText.Anchor")));
			this.lText.AutoSize = ((bool)(resources.GetObject("lText.AutoSize")));
			this.lText.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lText.Dock")));
			this.lText.Enabled = ((bool)(resources.GetObject("lText.Enabled")));
			this.lText.Font = ((System.Drawing.Font)(resources.GetObject("lText.Font")));
			this.lText.Image = ((System.Drawing.Image)(resources.GetObject("lText.Image")));
			this.lText.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lText.ImageAlign")));
			this.lText.ImageIndex = ((int)(resources.GetObject("lText.ImageIndex")));
			this.lText.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lText.ImeMode")));
			this.lText.Location = ((System.Drawing.Point)(resources.GetObject("lText.Location")));
			this.lText.Name = "lText";
			this.lText.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lText.RightToLeft")));
			this.lText.Size = ((System.Drawing.Size)(resources.GetObject("lText.Size")));
			this.lText.TabIndex = ((int)(resources.GetObject("lText.TabIndex")));
			this.lText.Text = resources.GetString("lText.Text");
			this.lText.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lText.TextAlign")));
			this.lText.Visible = ((bool)(resources.GetObject("lText.Visible")));
			// 
			// pbImage
			// 
			this.pbImage.AccessibleDescription = resources.GetString("pbImage.AccessibleDescription");
			this.pbImage.AccessibleName = resources.GetString("pbImage.AccessibleName");
			this.pbImage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbImage.Anchor")));
			this.pbImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbImage.BackgroundImage")));
			this.pbImage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbImage.Dock")));
			this.pbImage.Enabled = ((bool)(resources.GetObject("pbImage.Enabled")));
			this.pbImage.Font = ((System.Drawing.Font)(resources.GetObject("pbImage.Font")));
			this.pbImage.Image = ((System.Drawing.Image)(resources.GetObject("pbImage.Image")));
			this.pbImage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbImage.ImeMode")));
			this.pbImage.Location = ((System.Drawing.Point)(resources.GetObject("pbImage.Location")));
			this.pbImage.Name = "pbImage";
			this.pbImage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbImage.RightToLeft")));
			this.pbImage.Size = ((System.Drawing.Size)(resources.GetObject("pbImage.Size")));
			this.pbImage.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbImage.SizeMode")));
			this.pbImage.TabIndex = ((int)(resources.GetObject("pbImage.TabIndex")));
			this.pbImage.TabStop = false;
			this.pbImage.Text = resources.GetString("pbImage.Text");
			this.pbImage.Visible = ((bool)(resources.GetObject("pbImage.Visible")));
			// 
			// cmdLogOn
			// 
			this.cmdLogOn.AccessibleDescription = resources.GetString("cmdLogOn.AccessibleDescription");
			this.cmdLogOn.AccessibleName = resources.GetString("cmdLogOn.AccessibleName");
			this.cmdLogOn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmdLogOn.Anchor")));
			this.cmdLogOn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdLogOn.BackgroundImage")));
			this.cmdLogOn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmdLogOn.Dock")));
			this.cmdLogOn.Enabled = ((bool)(resources.GetObject("cmdLogOn.Enabled")));
			this.cmdLogOn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("cmdLogOn.FlatStyle")));
			this.cmdLogOn.Font = ((System.Drawing.Font)(resources.GetObject("cmdLogOn.Font")));
			this.cmdLogOn.ForeColor = System.Drawing.SystemColors.Desktop;
			this.cmdLogOn.Image = ((System.Drawing.Image)(resources.GetObject("cmdLogOn.Image")));
			this.cmdLogOn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdLogOn.ImageAlign")));
			this.cmdLogOn.ImageIndex = ((int)(resources.GetObject("cmdLogOn.ImageIndex")));
			this.cmdLogOn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmdLogOn.ImeMode")));
			this.cmdLogOn.Location = ((System.Drawing.Point)(resources.GetObject("cmdLogOn.Location")));
			this.cmdLogOn.Name = "cmdLogOn";
			this.cmdLogOn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmdLogOn.RightToLeft")));
			this.cmdLogOn.Size = ((System.Drawing.Size)(resources.GetObject("cmdLogOn.Size")));
			this.cmdLogOn.TabIndex = ((int)(resources.GetObject("cmdLogOn.TabIndex")));
			this.cmdLogOn.Text = resources.GetString("cmdLogOn.Text");
			this.cmdLogOn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdLogOn.TextAlign")));
			this.cmdLogOn.Visible = ((bool)(resources.GetObject("cmdLogOn.Visible")));
			this.cmdLogOn.Click += new System.EventHandler(this.cmdLogOn_Click);
			// 
			// frmLogin
			// 
			this.AcceptButton = this.cmdLogOn;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.BtnCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.ControlBox = false;
			this.Controls.Add(this.cmdLogOn);
			this.Controls.Add(this.pHeader);
			this.Controls.Add(this.cboWebService);
			this.Controls.Add(this.lblSvr);
			this.Controls.Add(this.TxtUid);
			this.Controls.Add(this.TxtPass);
			this.Controls.Add(this.lblUid);
			this.Controls.Add(this.lblpass);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.BtnCancel);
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
			this.Name = "frmLogin";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmLogin_Closing);
			this.pHeader.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region  Properties
		/// <summary>
		/// Reads and writes the text box directly, with no trimming, so a caller sees exactly what
		/// was typed.
		/// </summary>
		public string UID
		{
			get
			{
				return TxtUid.Text;
			}
			set
			{
				TxtUid.Text=value;
			}
		}
		public string PWD
		{
			get
			{
				return TxtPass.Text;
			}
			set
			{
				TxtPass.Text=value;
			}
		}
		public string WebServerPath
		{
			get
			{
				return cboWebService.Text;
			}
			set
			{
				cboWebService.Text = value;
			}
		}
		#endregion

		#region  Web Service List Editor

		private void LoadServiceList()
		{
			string sLastUser = CPreferences.LastUserName;
			// An empty saved name leaves the box with its resource text.
			if (sLastUser.Length > 0)
			{
				TxtUid.Text = sLastUser;
			}
			// Load the Web Service into the combo box			
			ArrayList aList = CPreferences.GetWebServiceList();
			foreach (string sWebService in aList)
			{
				cboWebService.Items.Add(sWebService);				
			}
            string sLastWebService = CPreferences.LastWebService;
			if (sLastWebService.Length > 0)
			{
				cboWebService.Text = sLastWebService;
            }
            else
            {
                if (cboWebService.Items.Count > 0)
                {
                    cboWebService.Text = cboWebService.Items[0].ToString ();
                }
            }
		}
		
		private void SaveServiceList()
		{
			// first save the last user name
			CPreferences.LastUserName = TxtUid.Text;
			// save the last web service
			CPreferences.LastWebService = cboWebService.Text;
			// set the base url 
			CPreferences.SetWebService(cboWebService.Text);
			// check to see if we already have this item
			bool bAdd = (cboWebService.FindStringExact(cboWebService.Text) < 0);
			// if this is a new item add it
			if (bAdd)
			{
				cboWebService.Items.Add(cboWebService.Text);
			}
			CPreferences.SaveDOM();
		}
		#endregion

		#region  Edit Functions
		private bool IsValidURL(string sURL, out string sServerURL)
		{
			bool bIsValid = true;
			char FWDSLASH = '\\';
			char BKSLASH = '/';
			sServerURL = "";
			string sPath = sURL.Replace(FWDSLASH, BKSLASH);
			// remove trailing slashes
			sPath = sPath.TrimEnd(new char[] {BKSLASH});
			// if https is found, ok
			int i = sPath.ToUpper().IndexOf("https:".ToUpper());
			if(i >= 0)
			{
				// remove leading slashes
				sPath = sPath.Substring("https:".Length, sPath.Length - "https:".Length).TrimStart(new char[] {BKSLASH});
				sServerURL = "https:" + BKSLASH + BKSLASH + sPath;
				return bIsValid;
			} 
			// if http is found, ok
			i = sPath.ToUpper().IndexOf("http:".ToUpper());
			if(i >= 0)
			{
				// remove leading slashes
				sPath = sPath.Substring("http:".Length, sPath.Length - "http:".Length).TrimStart(new char[] {BKSLASH});
				sServerURL = "http:" + BKSLASH + BKSLASH + sPath;
			}
			else
			{
				// i is -1 here, because no http scheme was found.
				CDiagnostics.WriteLine("IsValidURL", "Pos: " + i, CDiagnostics.DiagnosticLevel.Diagnostic);
				sPath = sPath.TrimStart(new char[] {BKSLASH});
				// prepend http://
				sServerURL = "http:" + BKSLASH + BKSLASH + sPath;
			}
			return bIsValid;
		}

		private void ClearLogonInfo()
		{
			TxtUid.Text = "";
			TxtPass.Text = "";
			TxtUid.Focus();			
		}
		#endregion

		#region  Form Event Handlers

		private void BtnCancel_Click(object sender, System.EventArgs e)
		{
			// Close raises Closing, so preferences are saved even on cancel.
			DialogResult = DialogResult.Cancel;
			Hide();
			Close();
		}
		
		/// <summary>
		/// Shared by the password box and the address combo. Enter (character 13) in either one
		/// starts a logon, but only while the logon button is visible.
		/// </summary>
		private void TxtPass_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ((e.KeyChar == 13) && cmdLogOn.Visible)
			{
				cmdLogOn_Click(sender, e);
			}
		}

		private void frmLogin_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			SaveServiceList();			
		}

		private void cmdLogOn_Click(object sender, System.EventArgs e)
		{
			// If either field is empty, an error box is shown and focus returns to the user id.
			if ((TxtUid.Text == string.Empty)|| (TxtPass.Text == string.Empty))
			{
				MessageBox.Show(Messages.GetString(_className, "EmptyUID.Msg"), Messages.GetString(_className, "EmptyUID.Title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				TxtUid.Focus();
				return;
			}
			/* If not LDAP, the server must be entered */
			if (cboWebService.Visible == true)
			{
				string sServerURL;
				if (IsValidURL(cboWebService.Text, out sServerURL))
				{
					// Writing the normalized address back means both WebServerPath and the value
					// saved on close get the rebuilt URL.
					cboWebService.Text = sServerURL;
				}
				else
				{
					MessageBox.Show(sServerURL + "\n\n" + Messages.GetString(_className, "BadPath.Msg"), Messages.GetString(_className, "BadPath.Title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					cboWebService.Focus();
					return;
				}
			}
			// The result is set before Close so that a ShowDialog caller reads OK. Closing then
			// runs SaveServiceList.
			DialogResult = DialogResult.OK;
			Hide();
			Close();			
		}
		#endregion
	}
}
