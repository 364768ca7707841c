using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Forms;


namespace IxveMex.eADMIT.Common
{
	public partial class wizTrafficCacheProperties : WizardDialog
	{
		/// <summary>
		/// Builds four pages from localized resources; refresh spinners allow 1 to 3600, default 5.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wizTrafficCacheProperties));
			this.wtabPreferences = new Crownwood.DotNetMagic.Controls.WizardPage();
			this.cmdColorDefaultAgents = new System.Windows.Forms.Button();
			this.cmdColorDefaultDatasources = new System.Windows.Forms.Button();
			this.cmdColorDefaultServer = new System.Windows.Forms.Button();
			this.cmdColorDefaultFields = new System.Windows.Forms.Button();
			this.cmdColorDefaultEntities = new System.Windows.Forms.Button();
			this.cmdColorAgents = new System.Windows.Forms.Button();
			this.lblColorAgents = new System.Windows.Forms.Label();
			this.cmdColorDatasources = new System.Windows.Forms.Button();
			this.lblColorDatasources = new System.Windows.Forms.Label();
			this.cmdColorServer = new System.Windows.Forms.Button();
			this.lblColorServer = new System.Windows.Forms.Label();
			this.cmdColorFields = new System.Windows.Forms.Button();
			this.lblColorFields = new System.Windows.Forms.Label();
			this.cmdColorEntities = new System.Windows.Forms.Button();
			this.lblColorEntities = new System.Windows.Forms.Label();
			this.wtabLogon = new Crownwood.DotNetMagic.Controls.WizardPage();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lstLogonServers = new System.Windows.Forms.ListBox();
			this.wtabDiagnostics = new Crownwood.DotNetMagic.Controls.WizardPage();
			this.grpExprotDest = new System.Windows.Forms.GroupBox();
			this.btnExportFolder = new System.Windows.Forms.Button();
			this.lblDefaultExportFolder = new System.Windows.Forms.Label();
			this.grpDiagErrorMessages = new System.Windows.Forms.GroupBox();
			this.chkDiagErrorMessages = new System.Windows.Forms.CheckBox();
			this.grpOutput = new System.Windows.Forms.GroupBox();
			this.optOutputBoth = new System.Windows.Forms.RadioButton();
			this.optOutputFile = new System.Windows.Forms.RadioButton();
			this.optOutputConsole = new System.Windows.Forms.RadioButton();
			this.optOutputNone = new System.Windows.Forms.RadioButton();
			this.grpLevel = new System.Windows.Forms.GroupBox();
			this.optLevelWarning = new System.Windows.Forms.RadioButton();
			this.optLevelNone = new System.Windows.Forms.RadioButton();
			this.optLevelDiagnostic = new System.Windows.Forms.RadioButton();
			this.optLevelError = new System.Windows.Forms.RadioButton();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.wtabCache = new Crownwood.DotNetMagic.Controls.WizardPage();
			this.grpCacheAutoSave = new System.Windows.Forms.GroupBox();
			this.chkCacheAutoSaveEntityData = new System.Windows.Forms.CheckBox();
			this.lblCacheDescription = new System.Windows.Forms.Label();
			this.grpCacheRefreshOptions = new System.Windows.Forms.GroupBox();
			this.lblCacheAgentsSeconds = new System.Windows.Forms.Label();
			this.nudCacheAgents = new System.Windows.Forms.NumericUpDown();
			this.lblCacheAgentData = new System.Windows.Forms.Label();
			this.chkCacheAgents = new System.Windows.Forms.CheckBox();
			this.lblCacheDatasourcesSeconds = new System.Windows.Forms.Label();
			this.nudCacheDatasources = new System.Windows.Forms.NumericUpDown();
			this.lblCacheDatasourceData = new System.Windows.Forms.Label();
			this.chkCacheDatasources = new System.Windows.Forms.CheckBox();
			this.lblCacheEntititesSeconds = new System.Windows.Forms.Label();
			this.nudCacheEntitties = new System.Windows.Forms.NumericUpDown();
			this.lblCacheEntityData = new System.Windows.Forms.Label();
			this.chkCacheEntities = new System.Windows.Forms.CheckBox();
			this.wtabPreferences.SuspendLayout();
			this.wtabLogon.SuspendLayout();
			this.wtabDiagnostics.SuspendLayout();
			this.grpExprotDest.SuspendLayout();
			this.grpDiagErrorMessages.SuspendLayout();
			this.grpOutput.SuspendLayout();
			this.grpLevel.SuspendLayout();
			this.wtabCache.SuspendLayout();
			this.grpCacheAutoSave.SuspendLayout();
			this.grpCacheRefreshOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudCacheAgents)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudCacheDatasources)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudCacheEntitties)).BeginInit();
			this.SuspendLayout();
			// 
			// wizardControl
			// 
			this.wizardControl.HeaderPanel.AccessibleDescription = resources.GetString("wizardControl.HeaderPanel.AccessibleDescription");
			this.wizardControl.HeaderPanel.AccessibleName = resources.GetString("wizardControl.HeaderPanel.AccessibleName");
			this.wizardControl.HeaderPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wizardControl.HeaderPanel.Anchor")));
			this.wizardControl.HeaderPanel.AutoScroll = ((bool)(resources.GetObject("wizardControl.HeaderPanel.AutoScroll")));
			this.wizardControl.HeaderPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wizardControl.HeaderPanel.AutoScrollMargin")));
			this.wizardControl.HeaderPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wizardControl.HeaderPanel.AutoScrollMinSize")));
			this.wizardControl.HeaderPanel.BackColor = System.Drawing.SystemColors.Window;
			this.wizardControl.HeaderPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizardControl.HeaderPanel.BackgroundImage")));
			this.wizardControl.HeaderPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wizardControl.HeaderPanel.Dock")));
			this.wizardControl.HeaderPanel.Enabled = ((bool)(resources.GetObject("wizardControl.HeaderPanel.Enabled")));
			this.wizardControl.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("wizardControl.HeaderPanel.Font")));
			this.wizardControl.HeaderPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wizardControl.HeaderPanel.ImeMode")));
			this.wizardControl.HeaderPanel.Location = ((System.Drawing.Point)(resources.GetObject("wizardControl.HeaderPanel.Location")));
			this.wizardControl.HeaderPanel.Name = "_panelTop";
			this.wizardControl.HeaderPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wizardControl.HeaderPanel.RightToLeft")));
			this.wizardControl.HeaderPanel.Size = ((System.Drawing.Size)(resources.GetObject("wizardControl.HeaderPanel.Size")));
			this.wizardControl.HeaderPanel.TabIndex = ((int)(resources.GetObject("wizardControl.HeaderPanel.TabIndex")));
			this.wizardControl.HeaderPanel.Text = resources.GetString("wizardControl.HeaderPanel.Text");
			this.wizardControl.HeaderPanel.Visible = ((bool)(resources.GetObject("wizardControl.HeaderPanel.Visible")));
			this.wizardControl.Name = "wizardControl";
			this.wizardControl.SelectedIndex = 2;
			this.wizardControl.Size = ((System.Drawing.Size)(resources.GetObject("wizardControl.Size")));
			this.wizardControl.TrailerPanel.AccessibleDescription = resources.GetString("wizardControl.TrailerPanel.AccessibleDescription");
			this.wizardControl.TrailerPanel.AccessibleName = resources.GetString("wizardControl.TrailerPanel.AccessibleName");
			this.wizardControl.TrailerPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wizardControl.TrailerPanel.Anchor")));
			this.wizardControl.TrailerPanel.AutoScroll = ((bool)(resources.GetObject("wizardControl.TrailerPanel.AutoScroll")));
			this.wizardControl.TrailerPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wizardControl.TrailerPanel.AutoScrollMargin")));
			this.wizardControl.TrailerPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wizardControl.TrailerPanel.AutoScrollMinSize")));
			this.wizardControl.TrailerPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizardControl.TrailerPanel.BackgroundImage")));
			this.wizardControl.TrailerPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wizardControl.TrailerPanel.Dock")));
			this.wizardControl.TrailerPanel.Enabled = ((bool)(resources.GetObject("wizardControl.TrailerPanel.Enabled")));
			this.wizardControl.TrailerPanel.Font = ((System.Drawing.Font)(resources.GetObject("wizardControl.TrailerPanel.Font")));
			this.wizardControl.TrailerPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wizardControl.TrailerPanel.ImeMode")));
			this.wizardControl.TrailerPanel.Location = ((System.Drawing.Point)(resources.GetObject("wizardControl.TrailerPanel.Location")));
			this.wizardControl.TrailerPanel.Name = "_panelBottom";
			this.wizardControl.TrailerPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wizardControl.TrailerPanel.RightToLeft")));
			this.wizardControl.TrailerPanel.Size = ((System.Drawing.Size)(resources.GetObject("wizardControl.TrailerPanel.Size")));
			this.wizardControl.TrailerPanel.TabIndex = ((int)(resources.GetObject("wizardControl.TrailerPanel.TabIndex")));
			this.wizardControl.TrailerPanel.Text = resources.GetString("wizardControl.TrailerPanel.Text");
			this.wizardControl.TrailerPanel.Visible = ((bool)(resources.GetObject("wizardControl.TrailerPanel.Visible")));
			this.wizardControl.WizardPages.AddRange(new Crownwood.DotNetMagic.Controls.WizardPage[] {
																										this.wtabPreferences,
																										this.wtabLogon,
																										this.wtabDiagnostics,
																										this.wtabCache});
			this.wizardControl.UpdateClick += new System.EventHandler(this.wizardControl_UpdateClick);
			// 
			// wtabPreferences
			// 
			this.wtabPreferences.AccessibleDescription = resources.GetString("wtabPreferences.AccessibleDescription");
			this.wtabPreferences.AccessibleName = resources.GetString("wtabPreferences.AccessibleName");
			this.wtabPreferences.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wtabPreferences.Anchor")));
			this.wtabPreferences.AutoScroll = ((bool)(resources.GetObject("wtabPreferences.AutoScroll")));
			this.wtabPreferences.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wtabPreferences.AutoScrollMargin")));
			this.wtabPreferences.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wtabPreferences.AutoScrollMinSize")));
			this.wtabPreferences.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wtabPreferences.BackgroundImage")));
			this.wtabPreferences.CaptionTitle = resources.GetString("wtabPreferences.CaptionTitle");
			this.wtabPreferences.Controls.Add(this.cmdColorDefaultAgents);
			this.wtabPreferences.Controls.Add(this.cmdColorDefaultDatasources);
			this.wtabPreferences.Controls.Add(this.cmdColorDefaultServer);
			this.wtabPreferences.Controls.Add(this.cmdColorDefaultFields);
			this.wtabPreferences.Controls.Add(this.cmdColorDefaultEntities);
			this.wtabPreferences.Controls.Add(this.cmdColorAgents);
			this.wtabPreferences.Controls.Add(this.lblColorAgents);
			this.wtabPreferences.Controls.Add(this.cmdColorDatasources);
			this.wtabPreferences.Controls.Add(this.lblColorDatasources);
			this.wtabPreferences.Controls.Add(this.cmdColorServer);
			this.wtabPreferences.Controls.Add(this.lblColorServer);
			this.wtabPreferences.Controls.Add(this.cmdColorFields);
			this.wtabPreferences.Controls.Add(this.lblColorFields);
			this.wtabPreferences.Controls.Add(this.cmdColorEntities);
			this.wtabPreferences.Controls.Add(this.lblColorEntities);
			this.wtabPreferences.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wtabPreferences.Dock")));
			this.wtabPreferences.Enabled = ((bool)(resources.GetObject("wtabPreferences.Enabled")));
			this.wtabPreferences.Font = ((System.Drawing.Font)(resources.GetObject("wtabPreferences.Font")));
			this.wtabPreferences.FullPage = false;
			this.wtabPreferences.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wtabPreferences.ImeMode")));
			this.wtabPreferences.InactiveBackColor = System.Drawing.Color.Empty;
			this.wtabPreferences.InactiveTextBackColor = System.Drawing.Color.Empty;
			this.wtabPreferences.InactiveTextColor = System.Drawing.Color.Empty;
			this.wtabPreferences.Location = ((System.Drawing.Point)(resources.GetObject("wtabPreferences.Location")));
			this.wtabPreferences.Name = "wtabPreferences";
			this.wtabPreferences.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wtabPreferences.RightToLeft")));
			this.wtabPreferences.SelectBackColor = System.Drawing.Color.Empty;
			this.wtabPreferences.Selected = false;
			this.wtabPreferences.SelectTextBackColor = System.Drawing.Color.Empty;
			this.wtabPreferences.SelectTextColor = System.Drawing.Color.Empty;
			this.wtabPreferences.Size = ((System.Drawing.Size)(resources.GetObject("wtabPreferences.Size")));
			this.wtabPreferences.SubTitle = resources.GetString("wtabPreferences.SubTitle");
			this.wtabPreferences.TabIndex = ((int)(resources.GetObject("wtabPreferences.TabIndex")));
			this.wtabPreferences.Text = resources.GetString("wtabPreferences.Text");
			this.wtabPreferences.Title = resources.GetString("wtabPreferences.Title");
			this.wtabPreferences.ToolTip = resources.GetString("wtabPreferences.ToolTip");
			// 
			// cmdColorDefaultAgents
			// 
			this.cmdColorDefaultAgents.AccessibleDescription = resources.GetString("cmdColorDefaultAgents.AccessibleDescription");
			this.cmdColorDefaultAgents.AccessibleName = resources.GetString("cmdColorDefaultAgents.AccessibleName");
			this.cmdColorDefaultAgents.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmdColorDefaultAgents.Anchor")));
			this.cmdColorDefaultAgents.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdColorDefaultAgents.BackgroundImage")));
			this.cmdColorDefaultAgents.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmdColorDefaultAgents.Dock")));
			this.cmdColorDefaultAgents.Enabled = ((bool)(resources.GetObject("cmdColorDefaultAgents.Enabled")));
			this.cmdColorDefaultAgents.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("cmdColorDefaultAgents.FlatStyle")));
			this.cmdColorDefaultAgents.Font = ((System.Drawing.Font)(resources.GetObject("cmdColorDefaultAgents.Font")));
			this.cmdColorDefaultAgents.Image = ((System.Drawing.Image)(resources.GetObject("cmdColorDefaultAgents.Image")));
			this.cmdColorDefaultAgents.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdColorDefaultAgents.ImageAlign")));
			this.cmdColorDefaultAgents.ImageIndex = ((int)(resources.GetObject("cmdColorDefaultAgents.ImageIndex")));
			this.cmdColorDefaultAgents.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmdColorDefaultAgents.ImeMode")));
			this.cmdColorDefaultAgents.Location = ((System.Drawing.Point)(resources.GetObject("cmdColorDefaultAgents.Location")));
			this.cmdColorDefaultAgents.Name = "cmdColorDefaultAgents";
			this.cmdColorDefaultAgents.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmdColorDefaultAgents.RightToLeft")));
			this.cmdColorDefaultAgents.Size = ((System.Drawing.Size)(resources.GetObject("cmdColorDefaultAgents.Size")));
			this.cmdColorDefaultAgents.TabIndex = ((int)(resources.GetObject("cmdColorDefaultAgents.TabIndex")));
			this.cmdColorDefaultAgents.Text = resources.GetString("cmdColorDefaultAgents.Text");
			this.cmdColorDefaultAgents.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdColorDefaultAgents.TextAlign")));
			this.cmdColorDefaultAgents.Visible = ((bool)(resources.GetObject("cmdColorDefaultAgents.Visible")));
			this.cmdColorDefaultAgents.Click += new System.EventHandler(this.cmdColorDefaultAgents_Click);
			// 
			// cmdColorDefaultDatasources
			// 
			this.cmdColorDefaultDatasources.AccessibleDescription = resources.GetString("cmdColorDefaultDatasources.AccessibleDescription");
			this.cmdColorDefaultDatasources.AccessibleName = resources.GetString("cmdColorDefaultDatasources.AccessibleName");
			this.cmdColorDefaultDatasources.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmdColorDefaultDatasources.Anchor")));
			this.cmdColorDefaultDatasources.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdColorDefaultDatasources.BackgroundImage")));
			this.cmdColorDefaultDatasources.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmdColorDefaultDatasources.Dock")));
			this.cmdColorDefaultDatasources.Enabled = ((bool)(resources.GetObject("cmdColorDefaultDatasources.Enabled")));
			this.cmdColorDefaultDatasources.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("cmdColorDefaultDatasources.FlatStyle")));
			this.cmdColorDefaultDatasources.Font = ((System.Drawing.Font)(resources.GetObject("cmdColorDefaultDatasources.Font")));
			this.cmdColorDefaultDatasources.Image = ((System.Drawing.Image)(resources.GetObject("cmdColorDefaultDatasources.Image")));
			this.cmdColorDefaultDatasources.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdColorDefaultDatasources.ImageAlign")));
			this.cmdColorDefaultDatasources.ImageIndex = ((int)(resources.GetObject("cmdColorDefaultDatasources.ImageIndex")));
			this.cmdColorDefaultDatasources.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmdColorDefaultDatasources.ImeMode")));
			this.cmdColorDefaultDatasources.Location = ((System.Drawing.Point)(resources.GetObject("cmdColorDefaultDatasources.Location")));
			this.cmdColorDefaultDatasources.Name = "cmdColorDefaultDatasources";
			this.cmdColorDefaultDatasources.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmdColorDefaultDatasources.RightToLeft")));
			this.cmdColorDefaultDatasources.Size = ((System.Drawing.Size)(resources.GetObject("cmdColorDefaultDatasources.Size")));
			this.cmdColorDefaultDatasources.TabIndex = ((int)(resources.GetObject("cmdColorDefaultDatasources.TabIndex")));
			this.cmdColorDefaultDatasources.Text = resources.GetString("cmdColorDefaultDatasources.Text");
			this.cmdColorDefaultDatasources.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdColorDefaultDatasources.TextAlign")));
			this.cmdColorDefaultDatasources.Visible = ((bool)(resources.GetObject("cmdColorDefaultDatasources.Visible")));
			this.cmdColorDefaultDatasources.Click += new System.EventHandler(this.cmdColorDefaultDatasources_Click);
			// 
			// cmdColorDefaultServer
			// 
			this.cmdColorDefaultServer.AccessibleDescription = resources.GetString("cmdColorDefaultServer.AccessibleDescription");
			this.cmdColorDefaultServer.AccessibleName = resources.GetString("cmdColorDefaultServer.AccessibleName");
			this.cmdColorDefaultServer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmdColorDefaultServer.Anchor")));
			this.cmdColorDefaultServer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdColorDefaultServer.BackgroundImage")));
			this.cmdColorDefaultServer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmdColorDefaultServer.Dock")));
			this.cmdColorDefaultServer.Enabled = ((bool)(resources.GetObject("cmdColorDefaultServer.Enabled")));
			this.cmdColorDefaultServer.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("cmdColorDefaultServer.FlatStyle")));
			this.cmdColorDefaultServer.Font = ((System.Drawing.Font)(resources.GetObject("cmdColorDefaultServer.Font")));
			this.cmdColorDefaultServer.Image = ((System.Drawing.Image)(resources.GetObject("cmdColorDefaultServer.Image")));
			this.cmdColorDefaultServer.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdColorDefaultServer.ImageAlign")));
			this.cmdColorDefaultServer.ImageIndex = ((int)(resources.GetObject("cmdColorDefaultServer.ImageIndex")));
			this.cmdColorDefaultServer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmdColorDefaultServer.ImeMode")));
			this.cmdColorDefaultServer.Location = ((System.Drawing.Point)(resources.GetObject("cmdColorDefaultServer.Location")));
			this.cmdColorDefaultServer.Name = "cmdColorDefaultServer";
			this.cmdColorDefaultServer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmdColorDefaultServer.RightToLeft")));
			this.cmdColorDefaultServer.Size = ((System.Drawing.Size)(resources.GetObject("cmdColorDefaultServer.Size")));
			this.cmdColorDefaultServer.TabIndex = ((int)(resources.GetObject("cmdColorDefaultServer.TabIndex")));
			this.cmdColorDefaultServer.Text = resources.GetString("cmdColorDefaultServer.Text");
			this.cmdColorDefaultServer.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdColorDefaultServer.TextAlign")));
			this.cmdColorDefaultServer.Visible = ((bool)(resources.GetObject("cmdColorDefaultServer.Visible")));
			this.cmdColorDefaultServer.Click += new System.EventHandler(this.cmdColorDefaultServer_Click);
			// 
			// cmdColorDefaultFields
			// 
			this.cmdColorDefaultFields.AccessibleDescription = resources.GetString("cmdColorDefaultFields.AccessibleDescription");
			this.cmdColorDefaultFields.AccessibleName = resources.GetString("cmdColorDefaultFields.AccessibleName");
			this.cmdColorDefaultFields.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmdColorDefaultFields.Anchor")));
			this.cmdColorDefaultFields.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdColorDefaultFields.BackgroundImage")));
			this.cmdColorDefaultFields.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmdColorDefaultFields.Dock")));
			this.cmdColorDefaultFields.Enabled = ((bool)(resources.GetObject("cmdColorDefaultFields.Enabled")));
			this.cmdColorDefaultFields.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("cmdColorDefaultFields.FlatStyle")));
			this.cmdColorDefaultFields.Font = ((System.Drawing.Font)(resources.GetObject("cmdColorDefaultFields.Font")));
			this.cmdColorDefaultFields.Image = ((System.Drawing.Image)(resources.GetObject("cmdColorDefaultFields.Image")));
			this.cmdColorDefaultFields.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdColorDefaultFields.ImageAlign")));
			this.cmdColorDefaultFields.ImageIndex = ((int)(resources.GetObject("cmdColorDefaultFields.ImageIndex")));
			this.cmdColorDefaultFields.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmdColorDefaultFields.ImeMode")));
			this.cmdColorDefaultFields.Location = ((System.Drawing.Point)(resources.GetObject("cmdColorDefaultFields.Location")));
			this.cmdColorDefaultFields.Name = "cmdColorDefaultFields";
			this.cmdColorDefaultFields.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmdColorDefaultFields.RightToLeft")));
			this.cmdColorDefaultFields.Size = ((System.Drawing.Size)(resources.GetObject("cmdColorDefaultFields.Size")));
			this.cmdColorDefaultFields.TabIndex = ((int)(resources.GetObject("cmdColorDefaultFields.TabIndex")));
			this.cmdColorDefaultFields.Text = resources.GetString("cmdColorDefaultFields.Text");
			this.cmdColorDefaultFields.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdColorDefaultFields.TextAlign")));
			this.cmdColorDefaultFields.Visible = ((bool)(resources.GetObject("cmdColorDefaultFields.Visible")));
			this.cmdColorDefaultFields.Click += new System.EventHandler(this.cmdColorDefaultFields_Click);
			// 
			// cmdColorDefaultEntities
			// 
			this.cmdColorDefaultEntities.AccessibleDescription = resources.GetString("cmdColorDefaultEntities.AccessibleDescription");
			this.cmdColorDefaultEntities.AccessibleName = resources.GetString("cmdColorDefaultEntities.AccessibleName");
			this.cmdColorDefaultEntities.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmdColorDefaultEntities.Anchor")));
			this.cmdColorDefaultEntities.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdColorDefaultEntities.BackgroundImage")));
			this.cmdColorDefaultEntities.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmdColorDefaultEntities.Dock")));
			this.cmdColorDefaultEntities.Enabled = ((bool)(resources.GetObject("cmdColorDefaultEntities.Enabled")));
			this.cmdColorDefaultEntities.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("cmdColorDefaultEntities.FlatStyle")));
			this.cmdColorDefaultEntities.Font = ((System.Drawing.Font)(resources.GetObject("cmdColorDefaultEntities.Font")));
			this.cmdColorDefaultEntities.Image = ((System.Drawing.Image)(resources.GetObject("cmdColorDefaultEntities.Image")));
			this.cmdColorDefaultEntities.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdColorDefaultEntities.ImageAlign")));
			this.cmdColorDefaultEntities.ImageIndex = ((int)(resources.GetObject("cmdColorDefaultEntities.ImageIndex")));
			this.cmdColorDefaultEntities.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmdColorDefaultEntities.ImeMode")));
			this.cmdColorDefaultEntities.Location = ((System.Drawing.Point)(resources.GetObject("cmdColorDefaultEntities.Location")));
			this.cmdColorDefaultEntities.Name = "cmdColorDefaultEntities";
			this.cmdColorDefaultEntities.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmdColorDefaultEntities.RightToLeft")));
			this.cmdColorDefaultEntities.Size = ((System.Drawing.Size)(resources.GetObject("cmdColorDefaultEntities.Size")));
			this.cmdColorDefaultEntities.TabIndex = ((int)(resources.GetObject("cmdColorDefaultEntities.TabIndex")));
			this.cmdColorDefaultEntities.Text = resources.GetString("cmdColorDefaultEntities.Text");
			this.cmdColorDefaultEntities.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdColorDefaultEntities.TextAlign")));
			this.cmdColorDefaultEntities.Visible = ((bool)(resources.GetObject("cmdColorDefaultEntities.Visible")));
			this.cmdColorDefaultEntities.Click += new System.EventHandler(this.cmdColorDefaultEntities_Click);
			// 
			// cmdColorAgents
			// 
			this.cmdColorAgents.AccessibleDescription = resources.GetString("cmdColorAgents.AccessibleDescription");
			this.cmdColorAgents.AccessibleName = resources.GetString("cmdColorAgents.AccessibleName");
			this.cmdColorAgents.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmdColorAgents.Anchor")));
			this.cmdColorAgents.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdColorAgents.BackgroundImage")));
			this.cmdColorAgents.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmdColorAgents.Dock")));
			this.cmdColorAgents.Enabled = ((bool)(resources.GetObject("cmdColorAgents.Enabled")));
			this.cmdColorAgents.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("cmdColorAgents.FlatStyle")));
			this.cmdColorAgents.Font = ((System.Drawing.Font)(resources.GetObject("cmdColorAgents.Font")));
			this.cmdColorAgents.Image = ((System.Drawing.Image)(resources.GetObject("cmdColorAgents.Image")));
			this.cmdColorAgents.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdColorAgents.ImageAlign")));
			this.cmdColorAgents.ImageIndex = ((int)(resources.GetObject("cmdColorAgents.ImageIndex")));
			this.cmdColorAgents.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmdColorAgents.ImeMode")));
			this.cmdColorAgents.Location = ((System.Drawing.Point)(resources.GetObject("cmdColorAgents.Location")));
			this.cmdColorAgents.Name = "cmdColorAgents";
			this.cmdColorAgents.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmdColorAgents.RightToLeft")));
			this.cmdColorAgents.Size = ((System.Drawing.Size)(resources.GetObject("cmdColorAgents.Size")));
			this.cmdColorAgents.TabIndex = ((int)(resources.GetObject("cmdColorAgents.TabIndex")));
			this.cmdColorAgents.Text = resources.GetString("cmdColorAgents.Text");
			this.cmdColorAgents.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdColorAgents.TextAlign")));
			this.cmdColorAgents.Visible = ((bool)(resources.GetObject("cmdColorAgents.Visible")));
			this.cmdColorAgents.Click += new System.EventHandler(this.cmdColorAgents_Click);
			// 
			// lblColorAgents
			// 
			this.lblColorAgents.AccessibleDescription = resources.GetString("lblColorAgents.AccessibleDescription");
			this.lblColorAgents.AccessibleName = resources.GetString("lblColorAgents.AccessibleName");
			this.lblColorAgents.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblColorAgents.Anchor")));
			this.lblColorAgents.AutoSize = ((bool)(resources.GetObject("lblColorAgents.AutoSize")));
			this.lblColorAgents.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblColorAgents.Dock")));
			this.lblColorAgents.Enabled = ((bool)(resources.GetObject("lblColorAgents.Enabled")));
			this.lblColorAgents.Font = ((System.Drawing.Font)(resources.GetObject("lblColorAgents.Font")));
			this.lblColorAgents.Image = ((System.Drawing.Image)(resources.GetObject("lblColorAgents.Image")));
			this.lblColorAgents.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblColorAgents.ImageAlign")));
			this.lblColorAgents.ImageIndex = ((int)(resources.GetObject("lblColorAgents.ImageIndex")));
			this.lblColorAgents.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblColorAgents.ImeMode")));
			this.lblColorAgents.Location = ((System.Drawing.Point)(resources.GetObject("lblColorAgents.Location")));
			this.lblColorAgents.Name = "lblColorAgents";
			this.lblColorAgents.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblColorAgents.RightToLeft")));
			this.lblColorAgents.Size = ((System.Drawing.Size)(resources.GetObject("lblColorAgents.Size")));
			this.lblColorAgents.TabIndex = ((int)(resources.GetObject("lblColorAgents.TabIndex")));
			this.lblColorAgents.Text = resources.GetString("lblColorAgents.Text");
			this.lblColorAgents.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblColorAgents.TextAlign")));
			this.lblColorAgents.Visible = ((bool)(resources.GetObject("lblColorAgents.Visible")));
			// 
			// cmdColorDatasources
			// 
			this.cmdColorDatasources.AccessibleDescription = resources.GetString("cmdColorDatasources.AccessibleDescription");
			this.cmdColorDatasources.AccessibleName = resources.GetString("cmdColorDatasources.AccessibleName");
			this.cmdColorDatasources.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmdColorDatasources.Anchor")));
			this.cmdColorDatasources.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdColorDatasources.BackgroundImage")));
			this.cmdColorDatasources.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmdColorDatasources.Dock")));
			this.cmdColorDatasources.Enabled = ((bool)(resources.GetObject("cmdColorDatasources.Enabled")));
			this.cmdColorDatasources.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("cmdColorDatasources.FlatStyle")));
			this.cmdColorDatasources.Font = ((System.Drawing.Font)(resources.GetObject("cmdColorDatasources.Font")));
			this.cmdColorDatasources.Image = ((System.Drawing.Image)(resources.GetObject("cmdColorDatasources.Image")));
			this.cmdColorDatasources.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdColorDatasources.ImageAlign")));
			this.cmdColorDatasources.ImageIndex = ((int)(resources.GetObject("cmdColorDatasources.ImageIndex")));
			this.cmdColorDatasources.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmdColorDatasources.ImeMode")));
			this.cmdColorDatasources.Location = ((System.Drawing.Point)(resources.GetObject("cmdColorDatasources.Location")));
			this.cmdColorDatasources.Name = "cmdColorDatasources";
			this.cmdColorDatasources.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmdColorDatasources.RightToLeft")));
			this.cmdColorDatasources.Size = ((System.Drawing.Size)(resources.GetObject("cmdColorDatasources.Size")));
			this.cmdColorDatasources.TabIndex = ((int)(resources.GetObject("cmdColorDatasources.TabIndex")));
			this.cmdColorDatasources.Text = resources.GetString("cmdColorDatasources.Text");
			this.cmdColorDatasources.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdColorDatasources.TextAlign")));
			this.cmdColorDatasources.Visible = ((bool)(resources.GetObject("cmdColorDatasources.Visible")));
			this.cmdColorDatasources.Click += new System.EventHandler(this.cmdColorDatasources_Click);
			// 
			// lblColorDatasources
			// 
			this.lblColorDatasources.AccessibleDescription = resources.GetString("lblColorDatasources.AccessibleDescription");
			this.lblColorDatasources.AccessibleName = resources.GetString("lblColorDatasources.AccessibleName");
			this.lblColorDatasources.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblColorDatasources.Anchor")));
			this.lblColorDatasources.AutoSize = ((bool)(resources.GetObject("lblColorDatasources.AutoSize")));
			this.lblColorDatasources.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblColorDatasources.Dock")));
			this.lblColorDatasources.Enabled = ((bool)(resources.GetObject("lblColorDatasources.Enabled")));
			this.lblColorDatasources.Font = ((System.Drawing.Font)(resources.GetObject("lblColorDatasources.Font")));
			this.lblColorDatasources.Image = ((System.Drawing.Image)(resources.GetObject("lblColorDatasources.Image")));
			this.lblColorDatasources.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblColorDatasources.ImageAlign")));
			this.lblColorDatasources.ImageIndex = ((int)(resources.GetObject("lblColorDatasources.ImageIndex")));
			this.lblColorDatasources.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblColorDatasources.ImeMode")));
			this.lblColorDatasources.Location = ((System.Drawing.Point)(resources.GetObject("lblColorDatasources.Location")));
			this.lblColorDatasources.Name = "lblColorDatasources";
			this.lblColorDatasources.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblColorDatasources.RightToLeft")));
			this.lblColorDatasources.Size = ((System.Drawing.Size)(resources.GetObject("lblColorDatasources.Size")));
			this.lblColorDatasources.TabIndex = ((int)(resources.GetObject("lblColorDatasources.TabIndex")));
			this.lblColorDatasources.Text = resources.GetString("lblColorDatasources.Text");
			this.lblColorDatasources.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblColorDatasources.TextAlign")));
			this.lblColorDatasources.Visible = ((bool)(resources.GetObject("lblColorDatasources.Visible")));
			// 
			// cmdColorServer
			// 
			this.cmdColorServer.AccessibleDescription = resources.GetString("cmdColorServer.AccessibleDescription");
			this.cmdColorServer.AccessibleName = resources.GetString("cmdColorServer.AccessibleName");
			this.cmdColorServer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmdColorServer.Anchor")));
			this.cmdColorServer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdColorServer.BackgroundImage")));
			this.cmdColorServer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmdColorServer.Dock")));
			this.cmdColorServer.Enabled = ((bool)(resources.GetObject("cmdColorServer.Enabled")));
			this.cmdColorServer.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("cmdColorServer.FlatStyle")));
			this.cmdColorServer.Font = ((System.Drawing.Font)(resources.GetObject("cmdColorServer.Font")));
			this.cmdColorServer.Image = ((System.Drawing.Image)(resources.GetObject("cmdColorServer.Image")));
			this.cmdColorServer.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdColorServer.ImageAlign")));
			this.cmdColorServer.ImageIndex = ((int)(resources.GetObject("cmdColorServer.ImageIndex")));
			this.cmdColorServer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmdColorServer.ImeMode")));
			this.cmdColorServer.Location = ((System.Drawing.Point)(resources.GetObject("cmdColorServer.Location")));
			this.cmdColorServer.Name = "cmdColorServer";
			this.cmdColorServer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmdColorServer.RightToLeft")));
			this.cmdColorServer.Size = ((System.Drawing.Size)(resources.GetObject("cmdColorServer.Size")));
			this.cmdColorServer.TabIndex = ((int)(resources.GetObject("cmdColorServer.TabIndex")));
			this.cmdColorServer.Text = resources.GetString("cmdColorServer.Text");
			this.cmdColorServer.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdColorServer.TextAlign")));
			this.cmdColorServer.Visible = ((bool)(resources.GetObject("cmdColorServer.Visible")));
			this.cmdColorServer.Click += new System.EventHandler(this.cmdColorServer_Click);
			// 
			// lblColorServer
			// 
			this.lblColorServer.AccessibleDescription = resources.GetString("lblColorServer.AccessibleDescription");
			this.lblColorServer.AccessibleName = resources.GetString("lblColorServer.AccessibleName");
			this.lblColorServer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblColorServer.Anchor")));
			this.lblColorServer.AutoSize = ((bool)(resources.GetObject("lblColorServer.AutoSize")));
			this.lblColorServer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblColorServer.Dock")));
			this.lblColorServer.Enabled = ((bool)(resources.GetObject("lblColorServer.Enabled")));
			this.lblColorServer.Font = ((System.Drawing.Font)(resources.GetObject("lblColorServer.Font")));
			this.lblColorServer.Image = ((System.Drawing.Image)(resources.GetObject("lblColorServer.Image")));
			this.lblColorServer.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblColorServer.ImageAlign")));
			this.lblColorServer.ImageIndex = ((int)(resources.GetObject("lblColorServer.ImageIndex")));
			this.lblColorServer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblColorServer.ImeMode")));
			this.lblColorServer.Location = ((System.Drawing.Point)(resources.GetObject("lblColorServer.Location")));
			this.lblColorServer.Name = "lblColorServer";
			this.lblColorServer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblColorServer.RightToLeft")));
			this.lblColorServer.Size = ((System.Drawing.Size)(resources.GetObject("lblColorServer.Size")));
			this.lblColorServer.TabIndex = ((int)(resources.GetObject("lblColorServer.TabIndex")));
			this.lblColorServer.Text = resources.GetString("lblColorServer.Text");
			this.lblColorServer.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblColorServer.TextAlign")));
			this.lblColorServer.Visible = ((bool)(resources.GetObject("lblColorServer.Visible")));
			// 
			// cmdColorFields
			// 
			this.cmdColorFields.AccessibleDescription = resources.GetString("cmdColorFields.AccessibleDescription");
			this.cmdColorFields.AccessibleName = resources.GetString("cmdColorFields.AccessibleName");
			this.cmdColorFields.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmdColorFields.Anchor")));
			this.cmdColorFields.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdColorFields.BackgroundImage")));
			this.cmdColorFields.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmdColorFields.Dock")));
			this.cmdColorFields.Enabled = ((bool)(resources.GetObject("cmdColorFields.Enabled")));
			this.cmdColorFields.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("cmdColorFields.FlatStyle")));
			this.cmdColorFields.Font = ((System.Drawing.Font)(resources.GetObject("cmdColorFields.Font")));
			this.cmdColorFields.Image = ((System.Drawing.Image)(resources.GetObject("cmdColorFields.Image")));
			this.cmdColorFields.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdColorFields.ImageAlign")));
			this.cmdColorFields.ImageIndex = ((int)(resources.GetObject("cmdColorFields.ImageIndex")));
			this.cmdColorFields.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmdColorFields.ImeMode")));
			this.cmdColorFields.Location = ((System.Drawing.Point)(resources.GetObject("cmdColorFields.Location")));
			this.cmdColorFields.Name = "cmdColorFields";
			this.cmdColorFields.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmdColorFields.RightToLeft")));
			this.cmdColorFields.Size = ((System.Drawing.Size)(resources.GetObject("cmdColorFields.Size")));
			this.cmdColorFields.TabIndex = ((int)(resources.GetObject("cmdColorFields.TabIndex")));
			this.cmdColorFields.Text = resources.GetString("cmdColorFields.Text");
			this.cmdColorFields.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdColorFields.TextAlign")));
			this.cmdColorFields.Visible = ((bool)(resources.GetObject("cmdColorFields.Visible")));
			this.cmdColorFields.Click += new System.EventHandler(this.cmdColorFields_Click);
			// 
			// lblColorFields
			// 
			this.lblColorFields.AccessibleDescription = resources.GetString("lblColorFields.AccessibleDescription");
			this.lblColorFields.AccessibleName = resources.GetString("lblColorFields.AccessibleName");
			this.lblColorFields.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblColorFields.Anchor")));
			this.lblColorFields.AutoSize = ((bool)(resources.GetObject("lblColorFields.AutoSize")));
			this.lblColorFields.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblColorFields.Dock")));
			this.lblColorFields.Enabled = ((bool)(resources.GetObject("lblColorFields.Enabled")));
			this.lblColorFields.Font = ((System.Drawing.Font)(resources.GetObject("lblColorFields.Font")));
			this.lblColorFields.Image = ((System.Drawing.Image)(resources.GetObject("lblColorFields.Image")));
			this.lblColorFields.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblColorFields.ImageAlign")));
			this.lblColorFields.ImageIndex = ((int)(resources.GetObject("lblColorFields.ImageIndex")));
			this.lblColorFields.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblColorFields.ImeMode")));
			this.lblColorFields.Location = ((System.Drawing.Point)(resources.GetObject("lblColorFields.Location")));
			this.lblColorFields.Name = "lblColorFields";
			this.lblColorFields.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblColorFields.RightToLeft")));
			this.lblColorFields.Size = ((System.Drawing.Size)(resources.GetObject("lblColorFields.Size")));
			this.lblColorFields.TabIndex = ((int)(resources.GetObject("lblColorFields.TabIndex")));
			this.lblColorFields.Text = resources.GetString("lblColorFields.Text");
			this.lblColorFields.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblColorFields.TextAlign")));
			this.lblColorFields.Visible = ((bool)(resources.GetObject("lblColorFields.Visible")));
			// 
			// cmdColorEntities
			// 
			this.cmdColorEntities.AccessibleDescription = resources.GetString("cmdColorEntities.AccessibleDescription");
			this.cmdColorEntities.AccessibleName = resources.GetString("cmdColorEntities.AccessibleName");
			this.cmdColorEntities.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmdColorEntities.Anchor")));
			this.cmdColorEntities.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdColorEntities.BackgroundImage")));
			this.cmdColorEntities.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmdColorEntities.Dock")));
			this.cmdColorEntities.Enabled = ((bool)(resources.GetObject("cmdColorEntities.Enabled")));
			this.cmdColorEntities.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("cmdColorEntities.FlatStyle")));
			this.cmdColorEntities.Font = ((System.Drawing.Font)(resources.GetObject("cmdColorEntities.Font")));
			this.cmdColorEntities.Image = ((System.Drawing.Image)(resources.GetObject("cmdColorEntities.Image")));
			this.cmdColorEntities.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdColorEntities.ImageAlign")));
			this.cmdColorEntities.ImageIndex = ((int)(resources.GetObject("cmdColorEntities.ImageIndex")));
			this.cmdColorEntities.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmdColorEntities.ImeMode")));
			this.cmdColorEntities.Location = ((System.Drawing.Point)(resources.GetObject("cmdColorEntities.Location")));
			this.cmdColorEntities.Name = "cmdColorEntities";
			this.cmdColorEntities.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmdColorEntities.RightToLeft")));
			this.cmdColorEntities.Size = ((System.Drawing.Size)(resources.GetObject("cmdColorEntities.Size")));
			this.cmdColorEntities.TabIndex = ((int)(resources.GetObject("cmdColorEntities.TabIndex")));
			this.cmdColorEntities.Text = resources.GetString("cmdColorEntities.Text");
			this.cmdColorEntities.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdColorEntities.TextAlign")));
			this.cmdColorEntities.Visible = ((bool)(resources.GetObject("cmdColorEntities.Visible")));
			this.cmdColorEntities.Click += new System.EventHandler(this.cmdColorEntities_Click);
			// 
			// lblColorEntities
			// 
			this.lblColorEntities.AccessibleDescription = resources.GetString("lblColorEntities.AccessibleDescription");
			this.lblColorEntities.AccessibleName = resources.GetString("lblColorEntities.AccessibleName");
			this.lblColorEntities.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblColorEntities.Anchor")));
			this.lblColorEntities.AutoSize = ((bool)(resources.GetObject("lblColorEntities.AutoSize")));
			this.lblColorEntities.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblColorEntities.Dock")));
			this.lblColorEntities.Enabled = ((bool)(resources.GetObject("lblColorEntities.Enabled")));
			this.lblColorEntities.Font = ((System.Drawing.Font)(resources.GetObject("lblColorEntities.Font")));
			this.lblColorEntities.Image = ((System.Drawing.Image)(resources.GetObject("lblColorEntities.Image")));
			this.lblColorEntities.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblColorEntities.ImageAlign")));
			this.lblColorEntities.ImageIndex = ((int)(resources.GetObject("lblColorEntities.ImageIndex")));
			this.lblColorEntities.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblColorEntities.ImeMode")));
			this.lblColorEntities.Location = ((System.Drawing.Point)(resources.GetObject("lblColorEntities.Location")));
			this.lblColorEntities.Name = "lblColorEntities";
			this.lblColorEntities.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblColorEntities.RightToLeft")));
			this.lblColorEntities.Size = ((System.Drawing.Size)(resources.GetObject("lblColorEntities.Size")));
			this.lblColorEntities.TabIndex = ((int)(resources.GetObject("lblColorEntities.TabIndex")));
			this.lblColorEntities.Text = resources.GetString("lblColorEntities.Text");
			this.lblColorEntities.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblColorEntities.TextAlign")));
			this.lblColorEntities.Visible = ((bool)(resources.GetObject("lblColorEntities.Visible")));
			// 
			// wtabLogon
			// 
			this.wtabLogon.AccessibleDescription = resources.GetString("wtabLogon.AccessibleDescription");
			this.wtabLogon.AccessibleName = resources.GetString("wtabLogon.AccessibleName");
			this.wtabLogon.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wtabLogon.Anchor")));
			this.wtabLogon.AutoScroll = ((bool)(resources.GetObject("wtabLogon.AutoScroll")));
			this.wtabLogon.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wtabLogon.AutoScrollMargin")));
			this.wtabLogon.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wtabLogon.AutoScrollMinSize")));
			this.wtabLogon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wtabLogon.BackgroundImage")));
			this.wtabLogon.CaptionTitle = resources.GetString("wtabLogon.CaptionTitle");
			this.wtabLogon.Controls.Add(this.label2);
			this.wtabLogon.Controls.Add(this.label1);
			this.wtabLogon.Controls.Add(this.lstLogonServers);
			this.wtabLogon.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wtabLogon.Dock")));
			this.wtabLogon.Enabled = ((bool)(resources.GetObject("wtabLogon.Enabled")));
			this.wtabLogon.Font = ((System.Drawing.Font)(resources.GetObject("wtabLogon.Font")));
			this.wtabLogon.FullPage = false;
			this.wtabLogon.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wtabLogon.ImeMode")));
			this.wtabLogon.InactiveBackColor = System.Drawing.Color.Empty;
			this.wtabLogon.InactiveTextBackColor = System.Drawing.Color.Empty;
			this.wtabLogon.InactiveTextColor = System.Drawing.Color.Empty;
			this.wtabLogon.Location = ((System.Drawing.Point)(resources.GetObject("wtabLogon.Location")));
			this.wtabLogon.Name = "wtabLogon";
			this.wtabLogon.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wtabLogon.RightToLeft")));
			this.wtabLogon.SelectBackColor = System.Drawing.Color.Empty;
			this.wtabLogon.Selected = false;
			this.wtabLogon.SelectTextBackColor = System.Drawing.Color.Empty;
			this.wtabLogon.SelectTextColor = System.Drawing.Color.Empty;
			this.wtabLogon.Size = ((System.Drawing.Size)(resources.GetObject("wtabLogon.Size")));
			this.wtabLogon.SubTitle = resources.GetString("wtabLogon.SubTitle");
			this.wtabLogon.TabIndex = ((int)(resources.GetObject("wtabLogon.TabIndex")));
			this.wtabLogon.Text = resources.GetString("wtabLogon.Text");
			this.wtabLogon.Title = resources.GetString("wtabLogon.Title");
			this.wtabLogon.ToolTip = resources.GetString("wtabLogon.ToolTip");
			// 
			// label2
			// 
			this.label2.AccessibleDescription = resources.GetString("label2.AccessibleDescription");
			this.label2.AccessibleName = resources.GetString("label2.AccessibleName");
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
			this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
			this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
			this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
			this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
			this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
			this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
			this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
			this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
			this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
			this.label2.Name = "label2";
			this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
			this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
			this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
			this.label2.Text = resources.GetString("label2.Text");
			this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
			this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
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
			// lstLogonServers
			// 
			this.lstLogonServers.AccessibleDescription = resources.GetString("lstLogonServers.AccessibleDescription");
			this.lstLogonServers.AccessibleName = resources.GetString("lstLogonServers.AccessibleName");
			this.lstLogonServers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lstLogonServers.Anchor")));
			this.lstLogonServers.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lstLogonServers.BackgroundImage")));
			this.lstLogonServers.ColumnWidth = ((int)(resources.GetObject("lstLogonServers.ColumnWidth")));
			this.lstLogonServers.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lstLogonServers.Dock")));
			this.lstLogonServers.Enabled = ((bool)(resources.GetObject("lstLogonServers.Enabled")));
			this.lstLogonServers.Font = ((System.Drawing.Font)(resources.GetObject("lstLogonServers.Font")));
			this.lstLogonServers.HorizontalExtent = ((int)(resources.GetObject("lstLogonServers.HorizontalExtent")));
			this.lstLogonServers.HorizontalScrollbar = ((bool)(resources.GetObject("lstLogonServers.HorizontalScrollbar")));
			this.lstLogonServers.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lstLogonServers.ImeMode")));
			this.lstLogonServers.IntegralHeight = ((bool)(resources.GetObject("lstLogonServers.IntegralHeight")));
			this.lstLogonServers.ItemHeight = ((int)(resources.GetObject("lstLogonServers.ItemHeight")));
			this.lstLogonServers.Location = ((System.Drawing.Point)(resources.GetObject("lstLogonServers.Location")));
			this.lstLogonServers.Name = "lstLogonServers";
			this.lstLogonServers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lstLogonServers.RightToLeft")));
			this.lstLogonServers.ScrollAlwaysVisible = ((bool)(resources.GetObject("lstLogonServers.ScrollAlwaysVisible")));
			this.lstLogonServers.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.lstLogonServers.Size = ((System.Drawing.Size)(resources.GetObject("lstLogonServers.Size")));
			this.lstLogonServers.TabIndex = ((int)(resources.GetObject("lstLogonServers.TabIndex")));
			this.lstLogonServers.Visible = ((bool)(resources.GetObject("lstLogonServers.Visible")));
			this.lstLogonServers.SelectedIndexChanged += new System.EventHandler(this.lstLogonServers_SelectedIndexChanged);
			// 
			// wtabDiagnostics
			// 
			this.wtabDiagnostics.AccessibleDescription = resources.GetString("wtabDiagnostics.AccessibleDescription");
			this.wtabDiagnostics.AccessibleName = resources.GetString("wtabDiagnostics.AccessibleName");
			this.wtabDiagnostics.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wtabDiagnostics.Anchor")));
			this.wtabDiagnostics.AutoScroll = ((bool)(resources.GetObject("wtabDiagnostics.AutoScroll")));
			this.wtabDiagnostics.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wtabDiagnostics.AutoScrollMargin")));
			this.wtabDiagnostics.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wtabDiagnostics.AutoScrollMinSize")));
			this.wtabDiagnostics.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wtabDiagnostics.BackgroundImage")));
			this.wtabDiagnostics.CaptionTitle = resources.GetString("wtabDiagnostics.CaptionTitle");
			this.wtabDiagnostics.Controls.Add(this.grpExprotDest);
			this.wtabDiagnostics.Controls.Add(this.grpDiagErrorMessages);
			this.wtabDiagnostics.Controls.Add(this.grpOutput);
			this.wtabDiagnostics.Controls.Add(this.grpLevel);
			this.wtabDiagnostics.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wtabDiagnostics.Dock")));
			this.wtabDiagnostics.Enabled = ((bool)(resources.GetObject("wtabDiagnostics.Enabled")));
			this.wtabDiagnostics.Font = ((System.Drawing.Font)(resources.GetObject("wtabDiagnostics.Font")));
			this.wtabDiagnostics.FullPage = false;
			this.wtabDiagnostics.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wtabDiagnostics.ImeMode")));
			this.wtabDiagnostics.InactiveBackColor = System.Drawing.Color.Empty;
			this.wtabDiagnostics.InactiveTextBackColor = System.Drawing.Color.Empty;
			this.wtabDiagnostics.InactiveTextColor = System.Drawing.Color.Empty;
			this.wtabDiagnostics.Location = ((System.Drawing.Point)(resources.GetObject("wtabDiagnostics.Location")));
			this.wtabDiagnostics.Name = "wtabDiagnostics";
			this.wtabDiagnostics.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wtabDiagnostics.RightToLeft")));
			this.wtabDiagnostics.SelectBackColor = System.Drawing.Color.Empty;
			this.wtabDiagnostics.SelectTextBackColor = System.Drawing.Color.Empty;
			this.wtabDiagnostics.SelectTextColor = System.Drawing.Color.Empty;
			this.wtabDiagnostics.Size = ((System.Drawing.Size)(resources.GetObject("wtabDiagnostics.Size")));
			this.wtabDiagnostics.SubTitle = resources.GetString("wtabDiagnostics.SubTitle");
			this.wtabDiagnostics.TabIndex = ((int)(resources.GetObject("wtabDiagnostics.TabIndex")));
			this.wtabDiagnostics.Text = resources.GetString("wtabDiagnostics.Text");
			this.wtabDiagnostics.Title = resources.GetString("wtabDiagnostics.Title");
			this.wtabDiagnostics.ToolTip = resources.GetString("wtabDiagnostics.ToolTip");
			// 
			// grpExprotDest
			// 
			this.grpExprotDest.AccessibleDescription = resources.GetString("grpExprotDest.AccessibleDescription");
			this.grpExprotDest.AccessibleName = resources.GetString("grpExprotDest.AccessibleName");
			this.grpExprotDest.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpExprotDest.Anchor")));
			this.grpExprotDest.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpExprotDest.BackgroundImage")));
			this.grpExprotDest.Controls.Add(this.btnExportFolder);
			this.grpExprotDest.Controls.Add(this.lblDefaultExportFolder);
			this.grpExprotDest.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpExprotDest.Dock")));
			this.grpExprotDest.Enabled = ((bool)(resources.GetObject("grpExprotDest.Enabled")));
			this.grpExprotDest.Font = ((System.Drawing.Font)(resources.GetObject("grpExprotDest.Font")));
			this.grpExprotDest.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpExprotDest.ImeMode")));
			this.grpExprotDest.Location = ((System.Drawing.Point)(resources.GetObject("grpExprotDest.Location")));
			this.grpExprotDest.Name = "grpExprotDest";
			this.grpExprotDest.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpExprotDest.RightToLeft")));
			this.grpExprotDest.Size = ((System.Drawing.Size)(resources.GetObject("grpExprotDest.Size")));
			this.grpExprotDest.TabIndex = ((int)(resources.GetObject("grpExprotDest.TabIndex")));
			this.grpExprotDest.TabStop = false;
			this.grpExprotDest.Text = resources.GetString("grpExprotDest.Text");
			this.grpExprotDest.Visible = ((bool)(resources.GetObject("grpExprotDest.Visible")));
			// 
			// btnExportFolder
			// 
			this.btnExportFolder.AccessibleDescription = resources.GetString("btnExportFolder.AccessibleDescription");
			this.btnExportFolder.AccessibleName = resources.GetString("btnExportFolder.AccessibleName");
			this.btnExportFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnExportFolder.Anchor")));
			this.btnExportFolder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExportFolder.BackgroundImage")));
			this.btnExportFolder.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnExportFolder.Dock")));
			this.btnExportFolder.Enabled = ((bool)(resources.GetObject("btnExportFolder.Enabled")));
			this.btnExportFolder.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnExportFolder.FlatStyle")));
			this.btnExportFolder.Font = ((System.Drawing.Font)(resources.GetObject("btnExportFolder.Font")));
			this.btnExportFolder.Image = ((System.Drawing.Image)(resources.GetObject("btnExportFolder.Image")));
			this.btnExportFolder.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnExportFolder.ImageAlign")));
			this.btnExportFolder.ImageIndex = ((int)(resources.GetObject("btnExportFolder.ImageIndex")));
			this.btnExportFolder.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnExportFolder.ImeMode")));
			this.btnExportFolder.Location = ((System.Drawing.Point)(resources.GetObject("btnExportFolder.Location")));
			this.btnExportFolder.Name = "btnExportFolder";
			this.btnExportFolder.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnExportFolder.RightToLeft")));
			this.btnExportFolder.Size = ((System.Drawing.Size)(resources.GetObject("btnExportFolder.Size")));
			this.btnExportFolder.TabIndex = ((int)(resources.GetObject("btnExportFolder.TabIndex")));
			this.btnExportFolder.Text = resources.GetString("btnExportFolder.Text");
			this.btnExportFolder.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnExportFolder.TextAlign")));
			this.btnExportFolder.Visible = ((bool)(resources.GetObject("btnExportFolder.Visible")));
			this.btnExportFolder.Click += new System.EventHandler(this.btnExportFolder_Click);
			// 
			// lblDefaultExportFolder
			// 
			this.lblDefaultExportFolder.AccessibleDescription = resources.GetString("lblDefaultExportFolder.AccessibleDescription");
			this.lblDefaultExportFolder.AccessibleName = resources.GetString("lblDefaultExportFolder.AccessibleName");
			this.lblDefaultExportFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDefaultExportFolder.Anchor")));
			this.lblDefaultExportFolder.AutoSize = ((bool)(resources.GetObject("lblDefaultExportFolder.AutoSize")));
			this.lblDefaultExportFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDefaultExportFolder.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDefaultExportFolder.Dock")));
			this.lblDefaultExportFolder.Enabled = ((bool)(resources.GetObject("lblDefaultExportFolder.Enabled")));
			this.lblDefaultExportFolder.Font = ((System.Drawing.Font)(resources.GetObject("lblDefaultExportFolder.Font")));
			this.lblDefaultExportFolder.Image = ((System.Drawing.Image)(resources.GetObject("lblDefaultExportFolder.Image")));
			this.lblDefaultExportFolder.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDefaultExportFolder.ImageAlign")));
			this.lblDefaultExportFolder.ImageIndex = ((int)(resources.GetObject("lblDefaultExportFolder.ImageIndex")));
			this.lblDefaultExportFolder.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDefaultExportFolder.ImeMode")));
			this.lblDefaultExportFolder.Location = ((System.Drawing.Point)(resources.GetObject("lblDefaultExportFolder.Location")));
			this.lblDefaultExportFolder.Name = "lblDefaultExportFolder";
			this.lblDefaultExportFolder.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDefaultExportFolder.RightToLeft")));
			this.lblDefaultExportFolder.Size = ((System.Drawing.Size)(resources.GetObject("lblDefaultExportFolder.Size")));
			this.lblDefaultExportFolder.TabIndex = ((int)(resources.GetObject("lblDefaultExportFolder.TabIndex")));
			this.lblDefaultExportFolder.Text = resources.GetString("lblDefaultExportFolder.Text");
			this.lblDefaultExportFolder.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDefaultExportFolder.TextAlign")));
			this.lblDefaultExportFolder.Visible = ((bool)(resources.GetObject("lblDefaultExportFolder.Visible")));
			// 
			// grpDiagErrorMessages
			// 
			this.grpDiagErrorMessages.AccessibleDescription = resources.GetString("grpDiagErrorMessages.AccessibleDescription");
			this.grpDiagErrorMessages.AccessibleName = resources.GetString("grpDiagErrorMessages.AccessibleName");
			this.grpDiagErrorMessages.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpDiagErrorMessages.Anchor")));
			this.grpDiagErrorMessages.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpDiagErrorMessages.BackgroundImage")));
			this.grpDiagErrorMessages.Controls.Add(this.chkDiagErrorMessages);
			this.grpDiagErrorMessages.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpDiagErrorMessages.Dock")));
			this.grpDiagErrorMessages.Enabled = ((bool)(resources.GetObject("grpDiagErrorMessages.Enabled")));
			this.grpDiagErrorMessages.Font = ((System.Drawing.Font)(resources.GetObject("grpDiagErrorMessages.Font")));
			this.grpDiagErrorMessages.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpDiagErrorMessages.ImeMode")));
			this.grpDiagErrorMessages.Location = ((System.Drawing.Point)(resources.GetObject("grpDiagErrorMessages.Location")));
			this.grpDiagErrorMessages.Name = "grpDiagErrorMessages";
			this.grpDiagErrorMessages.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpDiagErrorMessages.RightToLeft")));
			this.grpDiagErrorMessages.Size = ((System.Drawing.Size)(resources.GetObject("grpDiagErrorMessages.Size")));
			this.grpDiagErrorMessages.TabIndex = ((int)(resources.GetObject("grpDiagErrorMessages.TabIndex")));
			this.grpDiagErrorMessages.TabStop = false;
			this.grpDiagErrorMessages.Text = resources.GetString("grpDiagErrorMessages.Text");
			this.grpDiagErrorMessages.Visible = ((bool)(resources.GetObject("grpDiagErrorMessages.Visible")));
			// 
			// chkDiagErrorMessages
			// 
			this.chkDiagErrorMessages.AccessibleDescription = resources.GetString("chkDiagErrorMessages.AccessibleDescription");
			this.chkDiagErrorMessages.AccessibleName = resources.GetString("chkDiagErrorMessages.AccessibleName");
			this.chkDiagErrorMessages.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkDiagErrorMessages.Anchor")));
			this.chkDiagErrorMessages.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkDiagErrorMessages.Appearance")));
			this.chkDiagErrorMessages.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkDiagErrorMessages.BackgroundImage")));
			this.chkDiagErrorMessages.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkDiagErrorMessages.CheckAlign")));
			this.chkDiagErrorMessages.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkDiagErrorMessages.Dock")));
			this.chkDiagErrorMessages.Enabled = ((bool)(resources.GetObject("chkDiagErrorMessages.Enabled")));
			this.chkDiagErrorMessages.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkDiagErrorMessages.FlatStyle")));
			this.chkDiagErrorMessages.Font = ((System.Drawing.Font)(resources.GetObject("chkDiagErrorMessages.Font")));
			this.chkDiagErrorMessages.Image = ((System.Drawing.Image)(resources.GetObject("chkDiagErrorMessages.Image")));
			this.chkDiagErrorMessages.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkDiagErrorMessages.ImageAlign")));
			this.chkDiagErrorMessages.ImageIndex = ((int)(resources.GetObject("chkDiagErrorMessages.ImageIndex")));
			this.chkDiagErrorMessages.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkDiagErrorMessages.ImeMode")));
			this.chkDiagErrorMessages.Location = ((System.Drawing.Point)(resources.GetObject("chkDiagErrorMessages.Location")));
			this.chkDiagErrorMessages.Name = "chkDiagErrorMessages";
			this.chkDiagErrorMessages.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkDiagErrorMessages.RightToLeft")));
			this.chkDiagErrorMessages.Size = ((System.Drawing.Size)(resources.GetObject("chkDiagErrorMessages.Size")));
			this.chkDiagErrorMessages.TabIndex = ((int)(resources.GetObject("chkDiagErrorMessages.TabIndex")));
			this.chkDiagErrorMessages.Text = resources.GetString("chkDiagErrorMessages.Text");
			this.chkDiagErrorMessages.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkDiagErrorMessages.TextAlign")));
			this.chkDiagErrorMessages.Visible = ((bool)(resources.GetObject("chkDiagErrorMessages.Visible")));
			this.chkDiagErrorMessages.CheckedChanged += new System.EventHandler(this.chkCacheAutoRefresh_CheckedChanged);
			// 
			// grpOutput
			// 
			this.grpOutput.AccessibleDescription = resources.GetString("grpOutput.AccessibleDescription");
			this.grpOutput.AccessibleName = resources.GetString("grpOutput.AccessibleName");
			this.grpOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpOutput.Anchor")));
			this.grpOutput.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpOutput.BackgroundImage")));
			this.grpOutput.Controls.Add(this.optOutputBoth);
			this.grpOutput.Controls.Add(this.optOutputFile);
			this.grpOutput.Controls.Add(this.optOutputConsole);
			this.grpOutput.Controls.Add(this.optOutputNone);
			this.grpOutput.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpOutput.Dock")));
			this.grpOutput.Enabled = ((bool)(resources.GetObject("grpOutput.Enabled")));
			this.grpOutput.Font = ((System.Drawing.Font)(resources.GetObject("grpOutput.Font")));
			this.grpOutput.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpOutput.ImeMode")));
			this.grpOutput.Location = ((System.Drawing.Point)(resources.GetObject("grpOutput.Location")));
			this.grpOutput.Name = "grpOutput";
			this.grpOutput.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpOutput.RightToLeft")));
			this.grpOutput.Size = ((System.Drawing.Size)(resources.GetObject("grpOutput.Size")));
			this.grpOutput.TabIndex = ((int)(resources.GetObject("grpOutput.TabIndex")));
			this.grpOutput.TabStop = false;
			this.grpOutput.Text = resources.GetString("grpOutput.Text");
			this.grpOutput.Visible = ((bool)(resources.GetObject("grpOutput.Visible")));
			// 
			// optOutputBoth
			// 
			this.optOutputBoth.AccessibleDescription = resources.GetString("optOutputBoth.AccessibleDescription");
			this.optOutputBoth.AccessibleName = resources.GetString("optOutputBoth.AccessibleName");
			this.optOutputBoth.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("optOutputBoth.Anchor")));
			this.optOutputBoth.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("optOutputBoth.Appearance")));
			this.optOutputBoth.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optOutputBoth.BackgroundImage")));
			this.optOutputBoth.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optOutputBoth.CheckAlign")));
			this.optOutputBoth.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("optOutputBoth.Dock")));
			this.optOutputBoth.Enabled = ((bool)(resources.GetObject("optOutputBoth.Enabled")));
			this.optOutputBoth.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("optOutputBoth.FlatStyle")));
			this.optOutputBoth.Font = ((System.Drawing.Font)(resources.GetObject("optOutputBoth.Font")));
			this.optOutputBoth.Image = ((System.Drawing.Image)(resources.GetObject("optOutputBoth.Image")));
			this.optOutputBoth.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optOutputBoth.ImageAlign")));
			this.optOutputBoth.ImageIndex = ((int)(resources.GetObject("optOutputBoth.ImageIndex")));
			this.optOutputBoth.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("optOutputBoth.ImeMode")));
			this.optOutputBoth.Location = ((System.Drawing.Point)(resources.GetObject("optOutputBoth.Location")));
			this.optOutputBoth.Name = "optOutputBoth";
			this.optOutputBoth.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("optOutputBoth.RightToLeft")));
			this.optOutputBoth.Size = ((System.Drawing.Size)(resources.GetObject("optOutputBoth.Size")));
			this.optOutputBoth.TabIndex = ((int)(resources.GetObject("optOutputBoth.TabIndex")));
			this.optOutputBoth.Text = resources.GetString("optOutputBoth.Text");
			this.optOutputBoth.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optOutputBoth.TextAlign")));
			this.optOutputBoth.Visible = ((bool)(resources.GetObject("optOutputBoth.Visible")));
			this.optOutputBoth.CheckedChanged += new System.EventHandler(this.DiagOutputLocation_Changed);
			// 
			// optOutputFile
			// 
			this.optOutputFile.AccessibleDescription = resources.GetString("optOutputFile.AccessibleDescription");
			this.optOutputFile.AccessibleName = resources.GetString("optOutputFile.AccessibleName");
			this.optOutputFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("optOutputFile.Anchor")));
			this.optOutputFile.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("optOutputFile.Appearance")));
			this.optOutputFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optOutputFile.BackgroundImage")));
			this.optOutputFile.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optOutputFile.CheckAlign")));
			this.optOutputFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("optOutputFile.Dock")));
			this.optOutputFile.Enabled = ((bool)(resources.GetObject("optOutputFile.Enabled")));
			this.optOutputFile.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("optOutputFile.FlatStyle")));
			this.optOutputFile.Font = ((System.Drawing.Font)(resources.GetObject("optOutputFile.Font")));
			this.optOutputFile.Image = ((System.Drawing.Image)(resources.GetObject("optOutputFile.Image")));
			this.optOutputFile.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optOutputFile.ImageAlign")));
			this.optOutputFile.ImageIndex = ((int)(resources.GetObject("optOutputFile.ImageIndex")));
			this.optOutputFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("optOutputFile.ImeMode")));
			this.optOutputFile.Location = ((System.Drawing.Point)(resources.GetObject("optOutputFile.Location")));
			this.optOutputFile.Name = "optOutputFile";
			this.optOutputFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("optOutputFile.RightToLeft")));
			this.optOutputFile.Size = ((System.Drawing.Size)(resources.GetObject("optOutputFile.Size")));
			this.optOutputFile.TabIndex = ((int)(resources.GetObject("optOutputFile.TabIndex")));
			this.optOutputFile.Text = resources.GetString("optOutputFile.Text");
			this.optOutputFile.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optOutputFile.TextAlign")));
			this.optOutputFile.Visible = ((bool)(resources.GetObject("optOutputFile.Visible")));
			this.optOutputFile.CheckedChanged += new System.EventHandler(this.DiagOutputLocation_Changed);
			// 
			// optOutputConsole
			// 
			this.optOutputConsole.AccessibleDescription = resources.GetString("optOutputConsole.AccessibleDescription");
			this.optOutputConsole.AccessibleName = resources.GetString("optOutputConsole.AccessibleName");
			this.optOutputConsole.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("optOutputConsole.Anchor")));
			this.optOutputConsole.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("optOutputConsole.Appearance")));
			this.optOutputConsole.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optOutputConsole.BackgroundImage")));
			this.optOutputConsole.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optOutputConsole.CheckAlign")));
			this.optOutputConsole.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("optOutputConsole.Dock")));
			this.optOutputConsole.Enabled = ((bool)(resources.GetObject("optOutputConsole.Enabled")));
			this.optOutputConsole.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("optOutputConsole.FlatStyle")));
			this.optOutputConsole.Font = ((System.Drawing.Font)(resources.GetObject("optOutputConsole.Font")));
			this.optOutputConsole.Image = ((System.Drawing.Image)(resources.GetObject("optOutputConsole.Image")));
			this.optOutputConsole.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optOutputConsole.ImageAlign")));
			this.optOutputConsole.ImageIndex = ((int)(resources.GetObject("optOutputConsole.ImageIndex")));
			this.optOutputConsole.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("optOutputConsole.ImeMode")));
			this.optOutputConsole.Location = ((System.Drawing.Point)(resources.GetObject("optOutputConsole.Location")));
			this.optOutputConsole.Name = "optOutputConsole";
			this.optOutputConsole.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("optOutputConsole.RightToLeft")));
			this.optOutputConsole.Size = ((System.Drawing.Size)(resources.GetObject("optOutputConsole.Size")));
			this.optOutputConsole.TabIndex = ((int)(resources.GetObject("optOutputConsole.TabIndex")));
			this.optOutputConsole.Text = resources.GetString("optOutputConsole.Text");
			this.optOutputConsole.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optOutputConsole.TextAlign")));
			this.optOutputConsole.Visible = ((bool)(resources.GetObject("optOutputConsole.Visible")));
			this.optOutputConsole.CheckedChanged += new System.EventHandler(this.DiagOutputLocation_Changed);
			// 
			// optOutputNone
			// 
			this.optOutputNone.AccessibleDescription = resources.GetString("optOutputNone.AccessibleDescription");
			this.optOutputNone.AccessibleName = resources.GetString("optOutputNone.AccessibleName");
			this.optOutputNone.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("optOutputNone.Anchor")));
			this.optOutputNone.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("optOutputNone.Appearance")));
			this.optOutputNone.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optOutputNone.BackgroundImage")));
			this.optOutputNone.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optOutputNone.CheckAlign")));
			this.optOutputNone.Checked = true;
			this.optOutputNone.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("optOutputNone.Dock")));
			this.optOutputNone.Enabled = ((bool)(resources.GetObject("optOutputNone.Enabled")));
			this.optOutputNone.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("optOutputNone.FlatStyle")));
			this.optOutputNone.Font = ((System.Drawing.Font)(resources.GetObject("optOutputNone.Font")));
			this.optOutputNone.Image = ((System.Drawing.Image)(resources.GetObject("optOutputNone.Image")));
			this.optOutputNone.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optOutputNone.ImageAlign")));
			this.optOutputNone.ImageIndex = ((int)(resources.GetObject("optOutputNone.ImageIndex")));
			this.optOutputNone.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("optOutputNone.ImeMode")));
			this.optOutputNone.Location = ((System.Drawing.Point)(resources.GetObject("optOutputNone.Location")));
			this.optOutputNone.Name = "optOutputNone";
			this.optOutputNone.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("optOutputNone.RightToLeft")));
			this.optOutputNone.Size = ((System.Drawing.Size)(resources.GetObject("optOutputNone.Size")));
			this.optOutputNone.TabIndex = ((int)(resources.GetObject("optOutputNone.TabIndex")));
			this.optOutputNone.TabStop = true;
			this.optOutputNone.Text = resources.GetString("optOutputNone.Text");
			this.optOutputNone.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optOutputNone.TextAlign")));
			this.optOutputNone.Visible = ((bool)(resources.GetObject("optOutputNone.Visible")));
			this.optOutputNone.CheckedChanged += new System.EventHandler(this.DiagOutputLocation_Changed);
			// 
			// grpLevel
			// 
			this.grpLevel.AccessibleDescription = resources.GetString("grpLevel.AccessibleDescription");
			this.grpLevel.AccessibleName = resources.GetString("grpLevel.AccessibleName");
			this.grpLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpLevel.Anchor")));
			this.grpLevel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpLevel.BackgroundImage")));
			this.grpLevel.Controls.Add(this.optLevelWarning);
			this.grpLevel.Controls.Add(this.optLevelNone);
			this.grpLevel.Controls.Add(this.optLevelDiagnostic);
			this.grpLevel.Controls.Add(this.optLevelError);
			this.grpLevel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpLevel.Dock")));
			this.grpLevel.Enabled = ((bool)(resources.GetObject("grpLevel.Enabled")));
			this.grpLevel.Font = ((System.Drawing.Font)(resources.GetObject("grpLevel.Font")));
			this.grpLevel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpLevel.ImeMode")));
			this.grpLevel.Location = ((System.Drawing.Point)(resources.GetObject("grpLevel.Location")));
			this.grpLevel.Name = "grpLevel";
			this.grpLevel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpLevel.RightToLeft")));
			this.grpLevel.Size = ((System.Drawing.Size)(resources.GetObject("grpLevel.Size")));
			this.grpLevel.TabIndex = ((int)(resources.GetObject("grpLevel.TabIndex")));
			this.grpLevel.TabStop = false;
			this.grpLevel.Text = resources.GetString("grpLevel.Text");
			this.grpLevel.Visible = ((bool)(resources.GetObject("grpLevel.Visible")));
			// 
			// optLevelWarning
			// 
			this.optLevelWarning.AccessibleDescription = resources.GetString("optLevelWarning.AccessibleDescription");
			this.optLevelWarning.AccessibleName = resources.GetString("optLevelWarning.AccessibleName");
			this.optLevelWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("optLevelWarning.Anchor")));
			this.optLevelWarning.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("optLevelWarning.Appearance")));
			this.optLevelWarning.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optLevelWarning.BackgroundImage")));
			this.optLevelWarning.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optLevelWarning.CheckAlign")));
			this.optLevelWarning.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("optLevelWarning.Dock")));
			this.optLevelWarning.Enabled = ((bool)(resources.GetObject("optLevelWarning.Enabled")));
			this.optLevelWarning.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("optLevelWarning.FlatStyle")));
			this.optLevelWarning.Font = ((System.Drawing.Font)(resources.GetObject("optLevelWarning.Font")));
			this.optLevelWarning.Image = ((System.Drawing.Image)(resources.GetObject("optLevelWarning.Image")));
			this.optLevelWarning.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optLevelWarning.ImageAlign")));
			this.optLevelWarning.ImageIndex = ((int)(resources.GetObject("optLevelWarning.ImageIndex")));
			this.optLevelWarning.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("optLevelWarning.ImeMode")));
			this.optLevelWarning.Location = ((System.Drawing.Point)(resources.GetObject("optLevelWarning.Location")));
			this.optLevelWarning.Name = "optLevelWarning";
			this.optLevelWarning.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("optLevelWarning.RightToLeft")));
			this.optLevelWarning.Size = ((System.Drawing.Size)(resources.GetObject("optLevelWarning.Size")));
			this.optLevelWarning.TabIndex = ((int)(resources.GetObject("optLevelWarning.TabIndex")));
			this.optLevelWarning.Text = resources.GetString("optLevelWarning.Text");
			this.optLevelWarning.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optLevelWarning.TextAlign")));
			this.optLevelWarning.Visible = ((bool)(resources.GetObject("optLevelWarning.Visible")));
			this.optLevelWarning.CheckedChanged += new System.EventHandler(this.DiagOutputLevel_Changed);
			// 
			// optLevelNone
			// 
			this.optLevelNone.AccessibleDescription = resources.GetString("optLevelNone.AccessibleDescription");
			this.optLevelNone.AccessibleName = resources.GetString("optLevelNone.AccessibleName");
			this.optLevelNone.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("optLevelNone.Anchor")));
			this.optLevelNone.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("optLevelNone.Appearance")));
			this.optLevelNone.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optLevelNone.BackgroundImage")));
			this.optLevelNone.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optLevelNone.CheckAlign")));
			this.optLevelNone.Checked = true;
			this.optLevelNone.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("optLevelNone.Dock")));
			this.optLevelNone.Enabled = ((bool)(resources.GetObject("optLevelNone.Enabled")));
			this.optLevelNone.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("optLevelNone.FlatStyle")));
			this.optLevelNone.Font = ((System.Drawing.Font)(resources.GetObject("optLevelNone.Font")));
			this.optLevelNone.Image = ((System.Drawing.Image)(resources.GetObject("optLevelNone.Image")));
			this.optLevelNone.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optLevelNone.ImageAlign")));
			this.optLevelNone.ImageIndex = ((int)(resources.GetObject("optLevelNone.ImageIndex")));
			this.optLevelNone.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("optLevelNone.ImeMode")));
			this.optLevelNone.Location = ((System.Drawing.Point)(resources.GetObject("optLevelNone.Location")));
			this.optLevelNone.Name = "optLevelNone";
			this.optLevelNone.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("optLevelNone.RightToLeft")));
			this.optLevelNone.Size = ((System.Drawing.Size)(resources.GetObject("optLevelNone.Size")));
			this.optLevelNone.TabIndex = ((int)(resources.GetObject("optLevelNone.TabIndex")));
			this.optLevelNone.TabStop = true;
			this.optLevelNone.Text = resources.GetString("optLevelNone.Text");
			this.optLevelNone.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optLevelNone.TextAlign")));
			this.optLevelNone.Visible = ((bool)(resources.GetObject("optLevelNone.Visible")));
			this.optLevelNone.CheckedChanged += new System.EventHandler(this.DiagOutputLevel_Changed);
			// 
			// optLevelDiagnostic
			// 
			this.optLevelDiagnostic.AccessibleDescription = resources.GetString("optLevelDiagnostic.AccessibleDescription");
			this.optLevelDiagnostic.AccessibleName = resources.GetString("optLevelDiagnostic.AccessibleName");
			this.optLevelDiagnostic.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("optLevelDiagnostic.Anchor")));
			this.optLevelDiagnostic.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("optLevelDiagnostic.Appearance")));
			this.optLevelDiagnostic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optLevelDiagnostic.BackgroundImage")));
			this.optLevelDiagnostic.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optLevelDiagnostic.CheckAlign")));
			this.optLevelDiagnostic.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("optLevelDiagnostic.Dock")));
			this.optLevelDiagnostic.Enabled = ((bool)(resources.GetObject("optLevelDiagnostic.Enabled")));
			this.optLevelDiagnostic.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("optLevelDiagnostic.FlatStyle")));
			this.optLevelDiagnostic.Font = ((System.Drawing.Font)(resources.GetObject("optLevelDiagnostic.Font")));
			this.optLevelDiagnostic.Image = ((System.Drawing.Image)(resources.GetObject("optLevelDiagnostic.Image")));
			this.optLevelDiagnostic.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optLevelDiagnostic.ImageAlign")));
			this.optLevelDiagnostic.ImageIndex = ((int)(resources.GetObject("optLevelDiagnostic.ImageIndex")));
			this.optLevelDiagnostic.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("optLevelDiagnostic.ImeMode")));
			this.optLevelDiagnostic.Location = ((System.Drawing.Point)(resources.GetObject("optLevelDiagnostic.Location")));
			this.optLevelDiagnostic.Name = "optLevelDiagnostic";
			this.optLevelDiagnostic.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("optLevelDiagnostic.RightToLeft")));
			this.optLevelDiagnostic.Size = ((System.Drawing.Size)(resources.GetObject("optLevelDiagnostic.Size")));
			this.optLevelDiagnostic.TabIndex = ((int)(resources.GetObject("optLevelDiagnostic.TabIndex")));
			this.optLevelDiagnostic.Text = resources.GetString("optLevelDiagnostic.Text");
			this.optLevelDiagnostic.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optLevelDiagnostic.TextAlign")));
			this.optLevelDiagnostic.Visible = ((bool)(resources.GetObject("optLevelDiagnostic.Visible")));
			this.optLevelDiagnostic.CheckedChanged += new System.EventHandler(this.DiagOutputLevel_Changed);
			// 
			// optLevelError
			// 
			this.optLevelError.AccessibleDescription = resources.GetString("optLevelError.AccessibleDescription");
			this.optLevelError.AccessibleName = resources.GetString("optLevelError.AccessibleName");
			this.optLevelError.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("optLevelError.Anchor")));
			this.optLevelError.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("optLevelError.Appearance")));
			this.optLevelError.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optLevelError.BackgroundImage")));
			this.optLevelError.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optLevelError.CheckAlign")));
			this.optLevelError.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("optLevelError.Dock")));
			this.optLevelError.Enabled = ((bool)(resources.GetObject("optLevelError.Enabled")));
			this.optLevelError.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("optLevelError.FlatStyle")));
			this.optLevelError.Font = ((System.Drawing.Font)(resources.GetObject("optLevelError.Font")));
			this.optLevelError.Image = ((System.Drawing.Image)(resources.GetObject("optLevelError.Image")));
			this.optLevelError.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optLevelError.ImageAlign")));
			this.optLevelError.ImageIndex = ((int)(resources.GetObject("optLevelError.ImageIndex")));
			this.optLevelError.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("optLevelError.ImeMode")));
			this.optLevelError.Location = ((System.Drawing.Point)(resources.GetObject("optLevelError.Location")));
			this.optLevelError.Name = "optLevelError";
			this.optLevelError.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("optLevelError.RightToLeft")));
			this.optLevelError.Size = ((System.Drawing.Size)(resources.GetObject("optLevelError.Size")));
			this.optLevelError.TabIndex = ((int)(resources.GetObject("optLevelError.TabIndex")));
			this.optLevelError.Text = resources.GetString("optLevelError.Text");
			this.optLevelError.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optLevelError.TextAlign")));
			this.optLevelError.Visible = ((bool)(resources.GetObject("optLevelError.Visible")));
			this.optLevelError.CheckedChanged += new System.EventHandler(this.DiagOutputLevel_Changed);
			// 
			// wtabCache
			// 
			this.wtabCache.AccessibleDescription = resources.GetString("wtabCache.AccessibleDescription");
			this.wtabCache.AccessibleName = resources.GetString("wtabCache.AccessibleName");
			this.wtabCache.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wtabCache.Anchor")));
			this.wtabCache.AutoScroll = ((bool)(resources.GetObject("wtabCache.AutoScroll")));
			this.wtabCache.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wtabCache.AutoScrollMargin")));
			this.wtabCache.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wtabCache.AutoScrollMinSize")));
			this.wtabCache.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wtabCache.BackgroundImage")));
			this.wtabCache.CaptionTitle = resources.GetString("wtabCache.CaptionTitle");
			this.wtabCache.Controls.Add(this.grpCacheAutoSave);
			this.wtabCache.Controls.Add(this.lblCacheDescription);
			this.wtabCache.Controls.Add(this.grpCacheRefreshOptions);
			this.wtabCache.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wtabCache.Dock")));
			this.wtabCache.Enabled = ((bool)(resources.GetObject("wtabCache.Enabled")));
			this.wtabCache.Font = ((System.Drawing.Font)(resources.GetObject("wtabCache.Font")));
			this.wtabCache.FullPage = false;
			this.wtabCache.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wtabCache.ImeMode")));
			this.wtabCache.InactiveBackColor = System.Drawing.Color.Empty;
			this.wtabCache.InactiveTextBackColor = System.Drawing.Color.Empty;
			this.wtabCache.InactiveTextColor = System.Drawing.Color.Empty;
			this.wtabCache.Location = ((System.Drawing.Point)(resources.GetObject("wtabCache.Location")));
			this.wtabCache.Name = "wtabCache";
			this.wtabCache.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wtabCache.RightToLeft")));
			this.wtabCache.SelectBackColor = System.Drawing.Color.Empty;
			this.wtabCache.Selected = false;
			this.wtabCache.SelectTextBackColor = System.Drawing.Color.Empty;
			this.wtabCache.SelectTextColor = System.Drawing.Color.Empty;
			this.wtabCache.Size = ((System.Drawing.Size)(resources.GetObject("wtabCache.Size")));
			this.wtabCache.SubTitle = resources.GetString("wtabCache.SubTitle");
			this.wtabCache.TabIndex = ((int)(resources.GetObject("wtabCache.TabIndex")));
			this.wtabCache.Text = resources.GetString("wtabCache.Text");
			this.wtabCache.Title = resources.GetString("wtabCache.Title");
			this.wtabCache.ToolTip = resources.GetString("wtabCache.ToolTip");
			// 
			// grpCacheAutoSave
			// 
			this.grpCacheAutoSave.AccessibleDescription = resources.GetString("grpCacheAutoSave.AccessibleDescription");
			this.grpCacheAutoSave.AccessibleName = resources.GetString("grpCacheAutoSave.AccessibleName");
			this.grpCacheAutoSave.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpCacheAutoSave.Anchor")));
			this.grpCacheAutoSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpCacheAutoSave.BackgroundImage")));
			this.grpCacheAutoSave.Controls.Add(this.chkCacheAutoSaveEntityData);
			this.grpCacheAutoSave.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpCacheAutoSave.Dock")));
			this.grpCacheAutoSave.Enabled = ((bool)(resources.GetObject("grpCacheAutoSave.Enabled")));
			this.grpCacheAutoSave.Font = ((System.Drawing.Font)(resources.GetObject("grpCacheAutoSave.Font")));
			this.grpCacheAutoSave.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpCacheAutoSave.ImeMode")));
			this.grpCacheAutoSave.Location = ((System.Drawing.Point)(resources.GetObject("grpCacheAutoSave.Location")));
			this.grpCacheAutoSave.Name = "grpCacheAutoSave";
			this.grpCacheAutoSave.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpCacheAutoSave.RightToLeft")));
			this.grpCacheAutoSave.Size = ((System.Drawing.Size)(resources.GetObject("grpCacheAutoSave.Size")));
			this.grpCacheAutoSave.TabIndex = ((int)(resources.GetObject("grpCacheAutoSave.TabIndex")));
			this.grpCacheAutoSave.TabStop = false;
			this.grpCacheAutoSave.Text = resources.GetString("grpCacheAutoSave.Text");
			this.grpCacheAutoSave.Visible = ((bool)(resources.GetObject("grpCacheAutoSave.Visible")));
			// 
			// chkCacheAutoSaveEntityData
			// 
			this.chkCacheAutoSaveEntityData.AccessibleDescription = resources.GetString("chkCacheAutoSaveEntityData.AccessibleDescription");
			this.chkCacheAutoSaveEntityData.AccessibleName = resources.GetString("chkCacheAutoSaveEntityData.AccessibleName");
			this.chkCacheAutoSaveEntityData.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkCacheAutoSaveEntityData.Anchor")));
			this.chkCacheAutoSaveEntityData.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkCacheAutoSaveEntityData.Appearance")));
			this.chkCacheAutoSaveEntityData.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkCacheAutoSaveEntityData.BackgroundImage")));
			this.chkCacheAutoSaveEntityData.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCacheAutoSaveEntityData.CheckAlign")));
			this.chkCacheAutoSaveEntityData.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkCacheAutoSaveEntityData.Dock")));
			this.chkCacheAutoSaveEntityData.Enabled = ((bool)(resources.GetObject("chkCacheAutoSaveEntityData.Enabled")));
			this.chkCacheAutoSaveEntityData.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkCacheAutoSaveEntityData.FlatStyle")));
			this.chkCacheAutoSaveEntityData.Font = ((System.Drawing.Font)(resources.GetObject("chkCacheAutoSaveEntityData.Font")));
			this.chkCacheAutoSaveEntityData.Image = ((System.Drawing.Image)(resources.GetObject("chkCacheAutoSaveEntityData.Image")));
			this.chkCacheAutoSaveEntityData.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCacheAutoSaveEntityData.ImageAlign")));
			this.chkCacheAutoSaveEntityData.ImageIndex = ((int)(resources.GetObject("chkCacheAutoSaveEntityData.ImageIndex")));
			this.chkCacheAutoSaveEntityData.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkCacheAutoSaveEntityData.ImeMode")));
			this.chkCacheAutoSaveEntityData.Location = ((System.Drawing.Point)(resources.GetObject("chkCacheAutoSaveEntityData.Location")));
			this.chkCacheAutoSaveEntityData.Name = "chkCacheAutoSaveEntityData";
			this.chkCacheAutoSaveEntityData.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkCacheAutoSaveEntityData.RightToLeft")));
			this.chkCacheAutoSaveEntityData.Size = ((System.Drawing.Size)(resources.GetObject("chkCacheAutoSaveEntityData.Size")));
			this.chkCacheAutoSaveEntityData.TabIndex = ((int)(resources.GetObject("chkCacheAutoSaveEntityData.TabIndex")));
			this.chkCacheAutoSaveEntityData.Text = resources.GetString("chkCacheAutoSaveEntityData.Text");
			this.chkCacheAutoSaveEntityData.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCacheAutoSaveEntityData.TextAlign")));
			this.chkCacheAutoSaveEntityData.Visible = ((bool)(resources.GetObject("chkCacheAutoSaveEntityData.Visible")));
			this.chkCacheAutoSaveEntityData.CheckedChanged += new System.EventHandler(this.chkCacheAutoRefresh_CheckedChanged);
			// 
			// lblCacheDescription
			// 
			this.lblCacheDescription.AccessibleDescription = resources.GetString("lblCacheDescription.AccessibleDescription");
			this.lblCacheDescription.AccessibleName = resources.GetString("lblCacheDescription.AccessibleName");
			this.lblCacheDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCacheDescription.Anchor")));
			this.lblCacheDescription.AutoSize = ((bool)(resources.GetObject("lblCacheDescription.AutoSize")));
			this.lblCacheDescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCacheDescription.Dock")));
			this.lblCacheDescription.Enabled = ((bool)(resources.GetObject("lblCacheDescription.Enabled")));
			this.lblCacheDescription.Font = ((System.Drawing.Font)(resources.GetObject("lblCacheDescription.Font")));
			this.lblCacheDescription.Image = ((System.Drawing.Image)(resources.GetObject("lblCacheDescription.Image")));
			this.lblCacheDescription.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCacheDescription.ImageAlign")));
			this.lblCacheDescription.ImageIndex = ((int)(resources.GetObject("lblCacheDescription.ImageIndex")));
			this.lblCacheDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCacheDescription.ImeMode")));
			this.lblCacheDescription.Location = ((System.Drawing.Point)(resources.GetObject("lblCacheDescription.Location")));
			this.lblCacheDescription.Name = "lblCacheDescription";
			this.lblCacheDescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCacheDescription.RightToLeft")));
			this.lblCacheDescription.Size = ((System.Drawing.Size)(resources.GetObject("lblCacheDescription.Size")));
			this.lblCacheDescription.TabIndex = ((int)(resources.GetObject("lblCacheDescription.TabIndex")));
			this.lblCacheDescription.Text = resources.GetString("lblCacheDescription.Text");
			this.lblCacheDescription.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCacheDescription.TextAlign")));
			this.lblCacheDescription.Visible = ((bool)(resources.GetObject("lblCacheDescription.Visible")));
			// 
			// grpCacheRefreshOptions
			// 
			this.grpCacheRefreshOptions.AccessibleDescription = resources.GetString("grpCacheRefreshOptions.AccessibleDescription");
			this.grpCacheRefreshOptions.AccessibleName = resources.GetString("grpCacheRefreshOptions.AccessibleName");
			this.grpCacheRefreshOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpCacheRefreshOptions.Anchor")));
			this.grpCacheRefreshOptions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpCacheRefreshOptions.BackgroundImage")));
			this.grpCacheRefreshOptions.Controls.Add(this.lblCacheAgentsSeconds);
			this.grpCacheRefreshOptions.Controls.Add(this.nudCacheAgents);
			this.grpCacheRefreshOptions.Controls.Add(this.lblCacheAgentData);
			this.grpCacheRefreshOptions.Controls.Add(this.chkCacheAgents);
			this.grpCacheRefreshOptions.Controls.Add(this.lblCacheDatasourcesSeconds);
			this.grpCacheRefreshOptions.Controls.Add(this.nudCacheDatasources);
			this.grpCacheRefreshOptions.Controls.Add(this.lblCacheDatasourceData);
			this.grpCacheRefreshOptions.Controls.Add(this.chkCacheDatasources);
			this.grpCacheRefreshOptions.Controls.Add(this.lblCacheEntititesSeconds);
			this.grpCacheRefreshOptions.Controls.Add(this.nudCacheEntitties);
			this.grpCacheRefreshOptions.Controls.Add(this.lblCacheEntityData);
			this.grpCacheRefreshOptions.Controls.Add(this.chkCacheEntities);
			this.grpCacheRefreshOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpCacheRefreshOptions.Dock")));
			this.grpCacheRefreshOptions.Enabled = ((bool)(resources.GetObject("grpCacheRefreshOptions.Enabled")));
			this.grpCacheRefreshOptions.Font = ((System.Drawing.Font)(resources.GetObject("grpCacheRefreshOptions.Font")));
			this.grpCacheRefreshOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpCacheRefreshOptions.ImeMode")));
			this.grpCacheRefreshOptions.Location = ((System.Drawing.Point)(resources.GetObject("grpCacheRefreshOptions.Location")));
			this.grpCacheRefreshOptions.Name = "grpCacheRefreshOptions";
			this.grpCacheRefreshOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpCacheRefreshOptions.RightToLeft")));
			this.grpCacheRefreshOptions.Size = ((System.Drawing.Size)(resources.GetObject("grpCacheRefreshOptions.Size")));
			this.grpCacheRefreshOptions.TabIndex = ((int)(resources.GetObject("grpCacheRefreshOptions.TabIndex")));
			this.grpCacheRefreshOptions.TabStop = false;
			this.grpCacheRefreshOptions.Text = resources.GetString("grpCacheRefreshOptions.Text");
			this.grpCacheRefreshOptions.Visible = ((bool)(resources.GetObject("grpCacheRefreshOptions.Visible")));
			// 
			// lblCacheAgentsSeconds
			// 
			this.lblCacheAgentsSeconds.AccessibleDescription = resources.GetString("lblCacheAgentsSeconds.AccessibleDescription");
			this.lblCacheAgentsSeconds.AccessibleName = resources.GetString("lblCacheAgentsSeconds.AccessibleName");
			this.lblCacheAgentsSeconds.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCacheAgentsSeconds.Anchor")));
			this.lblCacheAgentsSeconds.AutoSize = ((bool)(resources.GetObject("lblCacheAgentsSeconds.AutoSize")));
			this.lblCacheAgentsSeconds.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCacheAgentsSeconds.Dock")));
			this.lblCacheAgentsSeconds.Enabled = ((bool)(resources.GetObject("lblCacheAgentsSeconds.Enabled")));
			this.lblCacheAgentsSeconds.Font = ((System.Drawing.Font)(resources.GetObject("lblCacheAgentsSeconds.Font")));
			this.lblCacheAgentsSeconds.Image = ((System.Drawing.Image)(resources.GetObject("lblCacheAgentsSeconds.Image")));
			this.lblCacheAgentsSeconds.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCacheAgentsSeconds.ImageAlign")));
			this.lblCacheAgentsSeconds.ImageIndex = ((int)(resources.GetObject("lblCacheAgentsSeconds.ImageIndex")));
			this.lblCacheAgentsSeconds.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCacheAgentsSeconds.ImeMode")));
			this.lblCacheAgentsSeconds.Location = ((System.Drawing.Point)(resources.GetObject("lblCacheAgentsSeconds.Location")));
			this.lblCacheAgentsSeconds.Name = "lblCacheAgentsSeconds";
			this.lblCacheAgentsSeconds.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCacheAgentsSeconds.RightToLeft")));
			this.lblCacheAgentsSeconds.Size = ((System.Drawing.Size)(resources.GetObject("lblCacheAgentsSeconds.Size")));
			this.lblCacheAgentsSeconds.TabIndex = ((int)(resources.GetObject("lblCacheAgentsSeconds.TabIndex")));
			this.lblCacheAgentsSeconds.Text = resources.GetString("lblCacheAgentsSeconds.Text");
			this.lblCacheAgentsSeconds.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCacheAgentsSeconds.TextAlign")));
			this.lblCacheAgentsSeconds.Visible = ((bool)(resources.GetObject("lblCacheAgentsSeconds.Visible")));
			// 
			// nudCacheAgents
			// 
			this.nudCacheAgents.AccessibleDescription = resources.GetString("nudCacheAgents.AccessibleDescription");
			this.nudCacheAgents.AccessibleName = resources.GetString("nudCacheAgents.AccessibleName");
			this.nudCacheAgents.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudCacheAgents.Anchor")));
			this.nudCacheAgents.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudCacheAgents.Dock")));
			this.nudCacheAgents.Enabled = ((bool)(resources.GetObject("nudCacheAgents.Enabled")));
			this.nudCacheAgents.Font = ((System.Drawing.Font)(resources.GetObject("nudCacheAgents.Font")));
			this.nudCacheAgents.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudCacheAgents.ImeMode")));
			this.nudCacheAgents.Location = ((System.Drawing.Point)(resources.GetObject("nudCacheAgents.Location")));
			this.nudCacheAgents.Maximum = new System.Decimal(new int[] {
																		   3600,
																		   0,
																		   0,
																		   0});
			this.nudCacheAgents.Minimum = new System.Decimal(new int[] {
																		   1,
																		   0,
																		   0,
																		   0});
			this.nudCacheAgents.Name = "nudCacheAgents";
			this.nudCacheAgents.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudCacheAgents.RightToLeft")));
			this.nudCacheAgents.Size = ((System.Drawing.Size)(resources.GetObject("nudCacheAgents.Size")));
			this.nudCacheAgents.TabIndex = ((int)(resources.GetObject("nudCacheAgents.TabIndex")));
			this.nudCacheAgents.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudCacheAgents.TextAlign")));
			this.nudCacheAgents.ThousandsSeparator = ((bool)(resources.GetObject("nudCacheAgents.ThousandsSeparator")));
			this.nudCacheAgents.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudCacheAgents.UpDownAlign")));
			this.nudCacheAgents.Value = new System.Decimal(new int[] {
																		 5,
																		 0,
																		 0,
																		 0});
			this.nudCacheAgents.Visible = ((bool)(resources.GetObject("nudCacheAgents.Visible")));
			this.nudCacheAgents.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudCacheEntitties_KeyPress);
			this.nudCacheAgents.ValueChanged += new System.EventHandler(this.nudCacheRefreshPeriod_ValueChanged);
			// 
			// lblCacheAgentData
			// 
			this.lblCacheAgentData.AccessibleDescription = resources.GetString("lblCacheAgentData.AccessibleDescription");
			this.lblCacheAgentData.AccessibleName = resources.GetString("lblCacheAgentData.AccessibleName");
			this.lblCacheAgentData.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCacheAgentData.Anchor")));
			this.lblCacheAgentData.AutoSize = ((bool)(resources.GetObject("lblCacheAgentData.AutoSize")));
			this.lblCacheAgentData.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCacheAgentData.Dock")));
			this.lblCacheAgentData.Enabled = ((bool)(resources.GetObject("lblCacheAgentData.Enabled")));
			this.lblCacheAgentData.Font = ((System.Drawing.Font)(resources.GetObject("lblCacheAgentData.Font")));
			this.lblCacheAgentData.Image = ((System.Drawing.Image)(resources.GetObject("lblCacheAgentData.Image")));
			this.lblCacheAgentData.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCacheAgentData.ImageAlign")));
			this.lblCacheAgentData.ImageIndex = ((int)(resources.GetObject("lblCacheAgentData.ImageIndex")));
			this.lblCacheAgentData.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCacheAgentData.ImeMode")));
			this.lblCacheAgentData.Location = ((System.Drawing.Point)(resources.GetObject("lblCacheAgentData.Location")));
			this.lblCacheAgentData.Name = "lblCacheAgentData";
			this.lblCacheAgentData.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCacheAgentData.RightToLeft")));
			this.lblCacheAgentData.Size = ((System.Drawing.Size)(resources.GetObject("lblCacheAgentData.Size")));
			this.lblCacheAgentData.TabIndex = ((int)(resources.GetObject("lblCacheAgentData.TabIndex")));
			this.lblCacheAgentData.Text = resources.GetString("lblCacheAgentData.Text");
			this.lblCacheAgentData.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCacheAgentData.TextAlign")));
			this.lblCacheAgentData.Visible = ((bool)(resources.GetObject("lblCacheAgentData.Visible")));
			// 
			// chkCacheAgents
			// 
			this.chkCacheAgents.AccessibleDescription = resources.GetString("chkCacheAgents.AccessibleDescription");
			this.chkCacheAgents.AccessibleName = resources.GetString("chkCacheAgents.AccessibleName");
			this.chkCacheAgents.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkCacheAgents.Anchor")));
			this.chkCacheAgents.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkCacheAgents.Appearance")));
			this.chkCacheAgents.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkCacheAgents.BackgroundImage")));
			this.chkCacheAgents.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCacheAgents.CheckAlign")));
			this.chkCacheAgents.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkCacheAgents.Dock")));
			this.chkCacheAgents.Enabled = ((bool)(resources.GetObject("chkCacheAgents.Enabled")));
			this.chkCacheAgents.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkCacheAgents.FlatStyle")));
			this.chkCacheAgents.Font = ((System.Drawing.Font)(resources.GetObject("chkCacheAgents.Font")));
			this.chkCacheAgents.Image = ((System.Drawing.Image)(resources.GetObject("chkCacheAgents.Image")));
			this.chkCacheAgents.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCacheAgents.ImageAlign")));
			this.chkCacheAgents.ImageIndex = ((int)(resources.GetObject("chkCacheAgents.ImageIndex")));
			this.chkCacheAgents.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkCacheAgents.ImeMode")));
			this.chkCacheAgents.Location = ((System.Drawing.Point)(resources.GetObject("chkCacheAgents.Location")));
			this.chkCacheAgents.Name = "chkCacheAgents";
			this.chkCacheAgents.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkCacheAgents.RightToLeft")));
			this.chkCacheAgents.Size = ((System.Drawing.Size)(resources.GetObject("chkCacheAgents.Size")));
			this.chkCacheAgents.TabIndex = ((int)(resources.GetObject("chkCacheAgents.TabIndex")));
			this.chkCacheAgents.Text = resources.GetString("chkCacheAgents.Text");
			this.chkCacheAgents.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCacheAgents.TextAlign")));
			this.chkCacheAgents.Visible = ((bool)(resources.GetObject("chkCacheAgents.Visible")));
			this.chkCacheAgents.CheckedChanged += new System.EventHandler(this.chkCacheAutoRefresh_CheckedChanged);
			// 
			// lblCacheDatasourcesSeconds
			// 
			this.lblCacheDatasourcesSeconds.AccessibleDescription = resources.GetString("lblCacheDatasourcesSeconds.AccessibleDescription");
			this.lblCacheDatasourcesSeconds.AccessibleName = resources.GetString("lblCacheDatasourcesSeconds.AccessibleName");
			this.lblCacheDatasourcesSeconds.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCacheDatasourcesSeconds.Anchor")));
			this.lblCacheDatasourcesSeconds.AutoSize = ((bool)(resources.GetObject("lblCacheDatasourcesSeconds.AutoSize")));
			this.lblCacheDatasourcesSeconds.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCacheDatasourcesSeconds.Dock")));
			this.lblCacheDatasourcesSeconds.Enabled = ((bool)(resources.GetObject("lblCacheDatasourcesSeconds.Enabled")));
			this.lblCacheDatasourcesSeconds.Font = ((System.Drawing.Font)(resources.GetObject("lblCacheDatasourcesSeconds.Font")));
			this.lblCacheDatasourcesSeconds.Image = ((System.Drawing.Image)(resources.GetObject("lblCacheDatasourcesSeconds.Image")));
			this.lblCacheDatasourcesSeconds.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCacheDatasourcesSeconds.ImageAlign")));
			this.lblCacheDatasourcesSeconds.ImageIndex = ((int)(resources.GetObject("lblCacheDatasourcesSeconds.ImageIndex")));
			this.lblCacheDatasourcesSeconds.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCacheDatasourcesSeconds.ImeMode")));
			this.lblCacheDatasourcesSeconds.Location = ((System.Drawing.Point)(resources.GetObject("lblCacheDatasourcesSeconds.Location")));
			this.lblCacheDatasourcesSeconds.Name = "lblCacheDatasourcesSeconds";
			this.lblCacheDatasourcesSeconds.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCacheDatasourcesSeconds.RightToLeft")));
			this.lblCacheDatasourcesSeconds.Size = ((System.Drawing.Size)(resources.GetObject("lblCacheDatasourcesSeconds.Size")));
			this.lblCacheDatasourcesSeconds.TabIndex = ((int)(resources.GetObject("lblCacheDatasourcesSeconds.TabIndex")));
			this.lblCacheDatasourcesSeconds.Text = resources.GetString("lblCacheDatasourcesSeconds.Text");
			this.lblCacheDatasourcesSeconds.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCacheDatasourcesSeconds.TextAlign")));
			this.lblCacheDatasourcesSeconds.Visible = ((bool)(resources.GetObject("lblCacheDatasourcesSeconds.Visible")));
			// 
			// nudCacheDatasources
			// 
			this.nudCacheDatasources.AccessibleDescription = resources.GetString("nudCacheDatasources.AccessibleDescription");
			this.nudCacheDatasources.AccessibleName = resources.GetString("nudCacheDatasources.AccessibleName");
			this.nudCacheDatasources.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudCacheDatasources.Anchor")));
			this.nudCacheDatasources.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudCacheDatasources.Dock")));
			this.nudCacheDatasources.Enabled = ((bool)(resources.GetObject("nudCacheDatasources.Enabled")));
			this.nudCacheDatasources.Font = ((System.Drawing.Font)(resources.GetObject("nudCacheDatasources.Font")));
			this.nudCacheDatasources.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudCacheDatasources.ImeMode")));
			this.nudCacheDatasources.Location = ((System.Drawing.Point)(resources.GetObject("nudCacheDatasources.Location")));
			this.nudCacheDatasources.Maximum = new System.Decimal(new int[] {
																				3600,
																				0,
																				0,
																				0});
			this.nudCacheDatasources.Minimum = new System.Decimal(new int[] {
																				1,
																				0,
																				0,
																				0});
			this.nudCacheDatasources.Name = "nudCacheDatasources";
			this.nudCacheDatasources.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudCacheDatasources.RightToLeft")));
			this.nudCacheDatasources.Size = ((System.Drawing.Size)(resources.GetObject("nudCacheDatasources.Size")));
			this.nudCacheDatasources.TabIndex = ((int)(resources.GetObject("nudCacheDatasources.TabIndex")));
			this.nudCacheDatasources.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudCacheDatasources.TextAlign")));
			this.nudCacheDatasources.ThousandsSeparator = ((bool)(resources.GetObject("nudCacheDatasources.ThousandsSeparator")));
			this.nudCacheDatasources.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudCacheDatasources.UpDownAlign")));
			this.nudCacheDatasources.Value = new System.Decimal(new int[] {
																			  5,
																			  0,
																			  0,
																			  0});
			this.nudCacheDatasources.Visible = ((bool)(resources.GetObject("nudCacheDatasources.Visible")));
			this.nudCacheDatasources.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudCacheEntitties_KeyPress);
			this.nudCacheDatasources.ValueChanged += new System.EventHandler(this.nudCacheRefreshPeriod_ValueChanged);
			// 
			// lblCacheDatasourceData
			// 
			this.lblCacheDatasourceData.AccessibleDescription = resources.GetString("lblCacheDatasourceData.AccessibleDescription");
			this.lblCacheDatasourceData.AccessibleName = resources.GetString("lblCacheDatasourceData.AccessibleName");
			this.lblCacheDatasourceData.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCacheDatasourceData.Anchor")));
			this.lblCacheDatasourceData.AutoSize = ((bool)(resources.GetObject("lblCacheDatasourceData.AutoSize")));
			this.lblCacheDatasourceData.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCacheDatasourceData.Dock")));
			this.lblCacheDatasourceData.Enabled = ((bool)(resources.GetObject("lblCacheDatasourceData.Enabled")));
			this.lblCacheDatasourceData.Font = ((System.Drawing.Font)(resources.GetObject("lblCacheDatasourceData.Font")));
			this.lblCacheDatasourceData.Image = ((System.Drawing.Image)(resources.GetObject("lblCacheDatasourceData.Image")));
			this.lblCacheDatasourceData.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCacheDatasourceData.ImageAlign")));
			this.lblCacheDatasourceData.ImageIndex = ((int)(resources.GetObject("lblCacheDatasourceData.ImageIndex")));
			this.lblCacheDatasourceData.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCacheDatasourceData.ImeMode")));
			this.lblCacheDatasourceData.Location = ((System.Drawing.Point)(resources.GetObject("lblCacheDatasourceData.Location")));
			this.lblCacheDatasourceData.Name = "lblCacheDatasourceData";
			this.lblCacheDatasourceData.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCacheDatasourceData.RightToLeft")));
			this.lblCacheDatasourceData.Size = ((System.Drawing.Size)(resources.GetObject("lblCacheDatasourceData.Size")));
			this.lblCacheDatasourceData.TabIndex = ((int)(resources.GetObject("lblCacheDatasourceData.TabIndex")));
			this.lblCacheDatasourceData.Text = resources.GetString("lblCacheDatasourceData.Text");
			this.lblCacheDatasourceData.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCacheDatasourceData.TextAlign")));
			this.lblCacheDatasourceData.Visible = ((bool)(resources.GetObject("lblCacheDatasourceData.Visible")));
			// 
			// chkCacheDatasources
			// 
			this.chkCacheDatasources.AccessibleDescription = resources.GetString("chkCacheDatasources.AccessibleDescription");
			this.chkCacheDatasources.AccessibleName = resources.GetString("chkCacheDatasources.AccessibleName");
			this.chkCacheDatasources.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkCacheDatasources.Anchor")));
			this.chkCacheDatasources.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkCacheDatasources.Appearance")));
			this.chkCacheDatasources.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkCacheDatasources.BackgroundImage")));
			this.chkCacheDatasources.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCacheDatasources.CheckAlign")));
			this.chkCacheDatasources.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkCacheDatasources.Dock")));
			this.chkCacheDatasources.Enabled = ((bool)(resources.GetObject("chkCacheDatasources.Enabled")));
			this.chkCacheDatasources.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkCacheDatasources.FlatStyle")));
			this.chkCacheDatasources.Font = ((System.Drawing.Font)(resources.GetObject("chkCacheDatasources.Font")));
			this.chkCacheDatasources.Image = ((System.Drawing.Image)(resources.GetObject("chkCacheDatasources.Image")));
			this.chkCacheDatasources.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCacheDatasources.ImageAlign")));
			this.chkCacheDatasources.ImageIndex = ((int)(resources.GetObject("chkCacheDatasources.ImageIndex")));
			this.chkCacheDatasources.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkCacheDatasources.ImeMode")));
			this.chkCacheDatasources.Location = ((System.Drawing.Point)(resources.GetObject("chkCacheDatasources.Location")));
			this.chkCacheDatasources.Name = "chkCacheDatasources";
			this.chkCacheDatasources.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkCacheDatasources.RightToLeft")));
			this.chkCacheDatasources.Size = ((System.Drawing.Size)(resources.GetObject("chkCacheDatasources.Size")));
			this.chkCacheDatasources.TabIndex = ((int)(resources.GetObject("chkCacheDatasources.TabIndex")));
			this.chkCacheDatasources.Text = resources.GetString("chkCacheDatasources.Text");
			this.chkCacheDatasources.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCacheDatasources.TextAlign")));
			this.chkCacheDatasources.Visible = ((bool)(resources.GetObject("chkCacheDatasources.Visible")));
			this.chkCacheDatasources.CheckedChanged += new System.EventHandler(this.chkCacheAutoRefresh_CheckedChanged);
			// 
			// lblCacheEntititesSeconds
			// 
			this.lblCacheEntititesSeconds.AccessibleDescription = resources.GetString("lblCacheEntititesSeconds.AccessibleDescription");
			this.lblCacheEntititesSeconds.AccessibleName = resources.GetString("lblCacheEntititesSeconds.AccessibleName");
			this.lblCacheEntititesSeconds.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCacheEntititesSeconds.Anchor")));
			this.lblCacheEntititesSeconds.AutoSize = ((bool)(resources.GetObject("lblCacheEntititesSeconds.AutoSize")));
			this.lblCacheEntititesSeconds.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCacheEntititesSeconds.Dock")));
			this.lblCacheEntititesSeconds.Enabled = ((bool)(resources.GetObject("lblCacheEntititesSeconds.Enabled")));
			this.lblCacheEntititesSeconds.Font = ((System.Drawing.Font)(resources.GetObject("lblCacheEntititesSeconds.Font")));
			this.lblCacheEntititesSeconds.Image = ((System.Drawing.Image)(resources.GetObject("lblCacheEntititesSeconds.Image")));
			this.lblCacheEntititesSeconds.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCacheEntititesSeconds.ImageAlign")));
			this.lblCacheEntititesSeconds.ImageIndex = ((int)(resources.GetObject("lblCacheEntititesSeconds.ImageIndex")));
			this.lblCacheEntititesSeconds.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCacheEntititesSeconds.ImeMode")));
			this.lblCacheEntititesSeconds.Location = ((System.Drawing.Point)(resources.GetObject("lblCacheEntititesSeconds.Location")));
			this.lblCacheEntititesSeconds.Name = "lblCacheEntititesSeconds";
			this.lblCacheEntititesSeconds.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCacheEntititesSeconds.RightToLeft")));
			this.lblCacheEntititesSeconds.Size = ((System.Drawing.Size)(resources.GetObject("lblCacheEntititesSeconds.Size")));
			this.lblCacheEntititesSeconds.TabIndex = ((int)(resources.GetObject("lblCacheEntititesSeconds.TabIndex")));
			this.lblCacheEntititesSeconds.Text = resources.GetString("lblCacheEntititesSeconds.Text");
			this.lblCacheEntititesSeconds.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCacheEntititesSeconds.TextAlign")));
			this.lblCacheEntititesSeconds.Visible = ((bool)(resources.GetObject("lblCacheEntititesSeconds.Visible")));
			// 
			// nudCacheEntitties
			// 
			this.nudCacheEntitties.AccessibleDescription = resources.GetString("nudCacheEntitties.AccessibleDescription");
			this.nudCacheEntitties.AccessibleName = resources.GetString("nudCacheEntitties.AccessibleName");
			this.nudCacheEntitties.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudCacheEntitties.Anchor")));
			this.nudCacheEntitties.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudCacheEntitties.Dock")));
			this.nudCacheEntitties.Enabled = ((bool)(resources.GetObject("nudCacheEntitties.Enabled")));
			this.nudCacheEntitties.Font = ((System.Drawing.Font)(resources.GetObject("nudCacheEntitties.Font")));
			this.nudCacheEntitties.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudCacheEntitties.ImeMode")));
			this.nudCacheEntitties.Location = ((System.Drawing.Point)(resources.GetObject("nudCacheEntitties.Location")));
			this.nudCacheEntitties.Maximum = new System.Decimal(new int[] {
																			  3600,
																			  0,
																			  0,
																			  0});
			this.nudCacheEntitties.Minimum = new System.Decimal(new int[] {
																			  1,
																			  0,
																			  0,
																			  0});
			this.nudCacheEntitties.Name = "nudCacheEntitties";
			this.nudCacheEntitties.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudCacheEntitties.RightToLeft")));
			this.nudCacheEntitties.Size = ((System.Drawing.Size)(resources.GetObject("nudCacheEntitties.Size")));
			this.nudCacheEntitties.TabIndex = ((int)(resources.GetObject("nudCacheEntitties.TabIndex")));
			this.nudCacheEntitties.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudCacheEntitties.TextAlign")));
			this.nudCacheEntitties.ThousandsSeparator = ((bool)(resources.GetObject("nudCacheEntitties.ThousandsSeparator")));
			this.nudCacheEntitties.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudCacheEntitties.UpDownAlign")));
			this.nudCacheEntitties.Value = new System.Decimal(new int[] {
																			5,
																			0,
																			0,
																			0});
			this.nudCacheEntitties.Visible = ((bool)(resources.GetObject("nudCacheEntitties.Visible")));
			this.nudCacheEntitties.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudCacheEntitties_KeyPress);
			this.nudCacheEntitties.ValueChanged += new System.EventHandler(this.nudCacheRefreshPeriod_ValueChanged);
			// 
			// lblCacheEntityData
			// 
			this.lblCacheEntityData.AccessibleDescription = resources.GetString("lblCacheEntityData.AccessibleDescription");
			this.lblCacheEntityData.AccessibleName = resources.GetString("lblCacheEntityData.AccessibleName");
			this.lblCacheEntityData.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCacheEntityData.Anchor")));
			this.lblCacheEntityData.AutoSize = ((bool)(resources.GetObject("lblCacheEntityData.AutoSize")));
			this.lblCacheEntityData.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCacheEntityData.Dock")));
			this.lblCacheEntityData.Enabled = ((bool)(resources.GetObject("lblCacheEntityData.Enabled")));
			this.lblCacheEntityData.Font = ((System.Drawing.Font)(resources.GetObject("lblCacheEntityData.Font")));
			this.lblCacheEntityData.Image = ((System.Drawing.Image)(resources.GetObject("lblCacheEntityData.Image")));
			this.lblCacheEntityData.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCacheEntityData.ImageAlign")));
			this.lblCacheEntityData.ImageIndex = ((int)(resources.GetObject("lblCacheEntityData.ImageIndex")));
			this.lblCacheEntityData.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCacheEntityData.ImeMode")));
			this.lblCacheEntityData.Location = ((System.Drawing.Point)(resources.GetObject("lblCacheEntityData.Location")));
			this.lblCacheEntityData.Name = "lblCacheEntityData";
			this.lblCacheEntityData.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCacheEntityData.RightToLeft")));
			this.lblCacheEntityData.Size = ((System.Drawing.Size)(resources.GetObject("lblCacheEntityData.Size")));
			this.lblCacheEntityData.TabIndex = ((int)(resources.GetObject("lblCacheEntityData.TabIndex")));
			this.lblCacheEntityData.Text = resources.GetString("lblCacheEntityData.Text");
			this.lblCacheEntityData.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCacheEntityData.TextAlign")));
			this.lblCacheEntityData.Visible = ((bool)(resources.GetObject("lblCacheEntityData.Visible")));
			// 
			// chkCacheEntities
			// 
			this.chkCacheEntities.AccessibleDescription = resources.GetString("chkCacheEntities.AccessibleDescription");
			this.chkCacheEntities.AccessibleName = resources.GetString("chkCacheEntities.AccessibleName");
			this.chkCacheEntities.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkCacheEntities.Anchor")));
			this.chkCacheEntities.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkCacheEntities.Appearance")));
			this.chkCacheEntities.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkCacheEntities.BackgroundImage")));
			this.chkCacheEntities.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCacheEntities.CheckAlign")));
			this.chkCacheEntities.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkCacheEntities.Dock")));
			this.chkCacheEntities.Enabled = ((bool)(resources.GetObject("chkCacheEntities.Enabled")));
			this.chkCacheEntities.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkCacheEntities.FlatStyle")));
			this.chkCacheEntities.Font = ((System.Drawing.Font)(resources.GetObject("chkCacheEntities.Font")));
			this.chkCacheEntities.Image = ((System.Drawing.Image)(resources.GetObject("chkCacheEntities.Image")));
			this.chkCacheEntities.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCacheEntities.ImageAlign")));
			this.chkCacheEntities.ImageIndex = ((int)(resources.GetObject("chkCacheEntities.ImageIndex")));
			this.chkCacheEntities.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkCacheEntities.ImeMode")));
			this.chkCacheEntities.Location = ((System.Drawing.Point)(resources.GetObject("chkCacheEntities.Location")));
			this.chkCacheEntities.Name = "chkCacheEntities";
			this.chkCacheEntities.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkCacheEntities.RightToLeft")));
			this.chkCacheEntities.Size = ((System.Drawing.Size)(resources.GetObject("chkCacheEntities.Size")));
			this.chkCacheEntities.TabIndex = ((int)(resources.GetObject("chkCacheEntities.TabIndex")));
			this.chkCacheEntities.Text = resources.GetString("chkCacheEntities.Text");
			this.chkCacheEntities.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCacheEntities.TextAlign")));
			this.chkCacheEntities.Visible = ((bool)(resources.GetObject("chkCacheEntities.Visible")));
			this.chkCacheEntities.CheckedChanged += new System.EventHandler(this.chkCacheAutoRefresh_CheckedChanged);
			// 
			// wizTrafficCacheProperties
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
			this.Name = "wizTrafficCacheProperties";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.wizTrafficCacheProperties_Load);
			this.wtabPreferences.ResumeLayout(false);
			this.wtabLogon.ResumeLayout(false);
			this.wtabDiagnostics.ResumeLayout(false);
			this.grpExprotDest.ResumeLayout(false);
			this.grpDiagErrorMessages.ResumeLayout(false);
			this.grpOutput.ResumeLayout(false);
			this.grpLevel.ResumeLayout(false);
			this.wtabCache.ResumeLayout(false);
			this.grpCacheAutoSave.ResumeLayout(false);
			this.grpCacheRefreshOptions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudCacheAgents)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudCacheDatasources)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudCacheEntitties)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
