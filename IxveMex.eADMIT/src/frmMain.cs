/*
 * The main window of the admin client: Main sets process-wide HTTP settings and runs this form,
 * whose Load event opens a logon through ServerLogon and keeps the resulting ServerBase in
 * _eServer. After each connection change the side bar and Tools menu are rebuilt from the security
 * attributes on this form's own fields; an entry is shown only when _eServer.CanAccess accepts
 * that field's MemberInfo. Clicking a bar item swaps the single hosted editor in fEditor: the old
 * one is unhooked from StatusMessage and closed, and the new one is docked borderless as a child
 * control. Editors report through StatusMessage, which fEditor_StatusMessage renders in the first
 * status panel. Disconnect, reconnect and closing all release fEditor and dispose _eServer.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Reflection;
using System.Net;

using IxveMex.eADMIT;
using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v3;

using IxveMex.UtilityLibrary.WinControls;

namespace IxveMex.eADMIT {
	/// <summary>
	/// Summary description for frmMain.
	/// </summary>
	/// 
	public class frmMain : Form {
		#region Constants and Delegates
		/// <summary>
		/// Service address handed to ServerLogon both on form load and on File &gt; Connect.
		/// </summary>
		private const string DEF_SERVICE = "http://";
		#endregion
		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components;
		private IxveMex.UtilityLibrary.WinControls.OutlookBar outlookBar1;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem mnuFile;
		private System.Windows.Forms.StatusBarPanel stpanelText;
		private System.Windows.Forms.StatusBarPanel stpanelRight;
		private System.Windows.Forms.MenuItem mnuTools;
		private System.Windows.Forms.MenuItem mnuFile_Connect;
		private System.Windows.Forms.MenuItem mnuFile_Sep1;
		private System.Windows.Forms.MenuItem mnuFile_Disconnect;
		private System.Windows.Forms.MenuItem mnuFile_Sep2;
		private System.Windows.Forms.MenuItem mnuFile_Exit;
		private System.Windows.Forms.StatusBar sbarMain;
		private System.Windows.Forms.ImageList imgToolbar;
		private System.Windows.Forms.StatusBarPanel stpanelGrip;
		/// <summary>
		/// The attributes on these fields are read back by reflection: GetMemberInfo finds the
		/// field by its name string, and _eServer.CanAccess decides on that MemberInfo whether the
		/// menu item, band or bar item is shown.
		/// </summary>
		[PEASecurityAttribute("DatasourceView", true, true),
		PEASecurityAttribute("DatasourceEdit", true, true)]
		private System.Windows.Forms.MenuItem mnuTools_EServers;
		[PEASecurityAttribute("MappingView", true, false),
		PEASecurityAttribute("MappingEdit", true, false),
		PEASecurityAttribute("EntityDataEdit", true, false),
		PEASecurityAttribute("EntityDataView", true, false),
		PEASecurityAttribute("AgentEdit", true, true),
		PEASecurityAttribute("AgentView", true, true)]
		private System.Windows.Forms.MenuItem mnuTools_ClearCache;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.ImageList imgStatusBar;
		private System.Windows.Forms.ImageList imgOutlookBar;
		private System.Windows.Forms.MenuItem mnuTools_Options;
		private System.Windows.Forms.MenuItem mnuHelp_About;
		[PEASecurityAttribute("UserEdit", true, true)]
		private System.Windows.Forms.MenuItem mnuTools_LDAPUsers;

		#endregion

		/// <summary>
		/// The one editor hosted in the client area at a time, or null when none is. Every path
		/// that replaces it first removes the StatusMessage handler and closes it, so a closed
		/// editor no longer writes into the status bar.
		/// </summary>
		private IxveMex.eADMIT.Common.frmEditor fEditor;

		/// <summary>
		/// Connection from the last successful logon; null before the first logon and after File
		/// &gt; Disconnect. Disconnect and Dispose are called on it before it is replaced or
		/// dropped.
		/// </summary>
		private IxveMex.eADMIT.Common.ServerBase _eServer;
		/// <summary>
		/// Key passed to Messages.GetString for this form's localized texts.
		/// </summary>
		private string _className;
		
		/// <summary>
		/// Each band field is left null when access is refused, and AddOutlookBarItem then skips
		/// every item meant for that band.
		/// </summary>
		[PEASecurityAttribute("MappingView", false, false),
		PEASecurityAttribute("MappingEdit", false, false),
		PEASecurityAttribute("EntityDataEdit", false, false),
		PEASecurityAttribute("EntityDataView", false, false)]
		IxveMex.UtilityLibrary.WinControls.OutlookBarBand _obbModelBand;
		[PEASecurityAttribute("DatasourceView", true, true),
		PEASecurityAttribute("DatasourceEdit", true, true),
		PEASecurityAttribute("UserView", true, true),
		PEASecurityAttribute("UserEdit", true, true)]
		IxveMex.UtilityLibrary.WinControls.OutlookBarBand _obbSecurityBand;
		[PEASecurityAttribute("DataImport", true, true),
		PEASecurityAttribute("DataExport", true, true),
		PEASecurityAttribute("UDCsView", true, true),
		PEASecurityAttribute("UDCsEdit", true, true),
		PEASecurityAttribute("HolidayEdit", true, true)]		
		IxveMex.UtilityLibrary.WinControls.OutlookBarBand _obbToolsBand;
		[PEASecurityAttribute("AgentEdit", true, true),
		PEASecurityAttribute("AgentView", true, true)]
		IxveMex.UtilityLibrary.WinControls.OutlookBarBand _obbAgentsBand;
		[PEASecurityAttribute("MappingView", true, false),
		PEASecurityAttribute("MappingEdit", true, false)]
		IxveMex.UtilityLibrary.WinControls.OutlookBarItem _obiModelEntityEqv;
		[PEASecurityAttribute("EntityDataView", true, false),
		PEASecurityAttribute("EntityDataEdit", true, false)]
		IxveMex.UtilityLibrary.WinControls.OutlookBarItem _obiModelEditEntity;
		[PEASecurityAttribute("UDCsView", true, false),
		PEASecurityAttribute("UDCsEdit", true, false)]
		IxveMex.UtilityLibrary.WinControls.OutlookBarItem _obiModelUDCEditor;
		[PEASecurityAttribute("*** Do Not Show This ***", true, true)]
		IxveMex.UtilityLibrary.WinControls.OutlookBarItem _obiSecurityLDAPUsers;
		[PEASecurityAttribute("UserView", true, true),
		PEASecurityAttribute("UserEdit", true, true)]
		IxveMex.UtilityLibrary.WinControls.OutlookBarItem _obiSecurityUsers;
		[PEASecurityAttribute("UserView", true, true),
		PEASecurityAttribute("UserEdit", true, true)]
		IxveMex.UtilityLibrary.WinControls.OutlookBarItem _obiSecurityRoles;
		[PEAVersionAttribute(Constants.AppEditors.DSGlobalEditor)]
		IxveMex.UtilityLibrary.WinControls.OutlookBarItem _obiSecurityEnterpriseServers;
		[PEASecurityAttribute("DatasourceView", true, true),
		PEASecurityAttribute("DatasourceEdit", true, true)]
		IxveMex.UtilityLibrary.WinControls.OutlookBarItem _obiSecurityRemoteServers;
		[PEASecurityAttribute("UserView", true, true),
		PEASecurityAttribute("UserEdit", true, true),
		PEAVersionAttribute(Constants.AppEditors.DSGlobalEditor)]
		IxveMex.UtilityLibrary.WinControls.OutlookBarItem _obiSecurityInstanceSecurity;
		[PEASecurityAttribute("DataImport", true, true)]
		IxveMex.UtilityLibrary.WinControls.OutlookBarItem _obiToolsImport;
		[PEASecurityAttribute("DataExport", true, true)]
		IxveMex.UtilityLibrary.WinControls.OutlookBarItem _obiToolsExport;
		[PEASecurityAttribute("HolidayEdit", true, true)]
		IxveMex.UtilityLibrary.WinControls.OutlookBarItem _obiToolsHolidays;
		[PEASecurityAttribute("AgentView", true, true),
		PEASecurityAttribute("AgentEdit", true, true)]
		IxveMex.UtilityLibrary.WinControls.OutlookBarItem _obiAgentDatasources;
		private System.Windows.Forms.MenuItem mnuHelp_Contents;
		private System.Windows.Forms.MenuItem mnuHelp_Divider1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem mnuTools_DSDash;
		[PEASecurityAttribute("AgentView", true, true),
		PEASecurityAttribute("AgentEdit", true, true)]
		IxveMex.UtilityLibrary.WinControls.OutlookBarItem _obiAgentActivities;

		/// <summary>
		/// Entry point. The assemblies are preloaded by partial name before any form or web service
		/// type is touched.
		/// </summary>
		[STAThread]
		static void Main() {
			Assembly.LoadWithPartialName("System.Web");
			Assembly.LoadWithPartialName("System.Web.Services");
			Assembly.LoadWithPartialName("System.Xml");
			Assembly.LoadWithPartialName("system.runtime.interopservices.apis");
			Assembly.LoadWithPartialName("system.windows.forms.treelistview");
			Assembly.LoadWithPartialName("ixvemex.utilitylibrary");
			Assembly.LoadWithPartialName("magiclibrary");

			// These settings are process-wide: each HTTPS certificate check goes through
			// CustomCertificatePolicy, request bodies are sent without waiting for a 100-Continue
			// reply, and the proxy comes from the system defaults.
			ServicePointManager.CertificatePolicy = new CustomCertificatePolicy();
			ServicePointManager.Expect100Continue = false;
			GlobalProxySelection.Select = WebProxy.GetDefaultProxy();

			Application.Run(new frmMain());
		}
		/// <summary>
		/// Name of the TransmitType the import/export editor was opened for, or null.
		/// IsCurrentEditorType cannot tell an import editor from an export one when both have the
		/// same type, so this string tells them apart.
		/// </summary>
		private string _transType = null;
		/// <summary>
		/// Cached copy of CPreferences.ShowErrorsAsMsgBox; read again after the Options dialog
		/// closes.
		/// </summary>
		private bool _showErrorMessages = true;
		/// <summary>
		/// Guard so that only one error message box is open at a time; errors raised while it is
		/// open only update the status bar.
		/// </summary>
		private bool _inStatusMsgDisplay = false;


		/// <summary>
		/// InitializeComponent must run first because it creates every control used below.
		/// InitializeMenu then builds the bar while _eServer is still null, so no band passes the
		/// access check yet.
		/// </summary>
		public frmMain() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.Icon = Constants.APP_ICON;

			// Cache the name of the class
			_className = this.GetType().Name;

			// cache preference information
			_showErrorMessages = CPreferences.ShowErrorsAsMsgBox;

			// Turn OFF the context menu
			outlookBar1.ContextMenu = null;

			// Hook events
			outlookBar1.ItemClicked += new OutlookBarItemClickedHandler(OnOutlookBarItemClicked);

			// Init the menu to 'Disconnected'
			this.InitializeMenu(Constants.eStatus.DISCONNECTED);

			// Setup the main form title
			this.Text = Constants.MAIN_FORM_TITLE;

		}

		/// <summary>
		/// _eServer is only disposed here; Disconnect is called for it in frmMain_Closing.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				// Clean up designer managed objects
				if (components != null) {
					components.Dispose();
				}

				// Explicitly free the memory, just in case...
				if (_eServer != null) {
					_eServer.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMain));
			this.outlookBar1 = new IxveMex.UtilityLibrary.WinControls.OutlookBar();
			this.imgOutlookBar = new System.Windows.Forms.ImageList(this.components);
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.mnuFile = new System.Windows.Forms.MenuItem();
			this.mnuFile_Connect = new System.Windows.Forms.MenuItem();
			this.mnuFile_Sep1 = new System.Windows.Forms.MenuItem();
			this.mnuFile_Disconnect = new System.Windows.Forms.MenuItem();
			this.mnuFile_Sep2 = new System.Windows.Forms.MenuItem();
			this.mnuFile_Exit = new System.Windows.Forms.MenuItem();
			this.mnuTools = new System.Windows.Forms.MenuItem();
			this.mnuTools_LDAPUsers = new System.Windows.Forms.MenuItem();
			this.mnuTools_ClearCache = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.mnuTools_EServers = new System.Windows.Forms.MenuItem();
			this.mnuTools_DSDash = new System.Windows.Forms.MenuItem();
			this.mnuTools_Options = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.mnuHelp_Contents = new System.Windows.Forms.MenuItem();
			this.mnuHelp_Divider1 = new System.Windows.Forms.MenuItem();
			this.mnuHelp_About = new System.Windows.Forms.MenuItem();
			this.sbarMain = new System.Windows.Forms.StatusBar();
			this.stpanelText = new System.Windows.Forms.StatusBarPanel();
			this.stpanelRight = new System.Windows.Forms.StatusBarPanel();
			this.stpanelGrip = new System.Windows.Forms.StatusBarPanel();
			this.imgToolbar = new System.Windows.Forms.ImageList(this.components);
			this.imgStatusBar = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.stpanelText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stpanelRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stpanelGrip)).BeginInit();
			this.SuspendLayout();
			// 
			// outlookBar1
			// 
			this.outlookBar1.AccessibleDescription = resources.GetString("outlookBar1.AccessibleDescription");
			this.outlookBar1.AccessibleName = resources.GetString("outlookBar1.AccessibleName");
			this.outlookBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("outlookBar1.Anchor")));
			this.outlookBar1.AnimationSpeed = 20;
			this.outlookBar1.BackgroundBitmap = null;
			this.outlookBar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("outlookBar1.BackgroundImage")));
			this.outlookBar1.BorderType = IxveMex.UtilityLibrary.WinControls.BorderType.SOLID_WHITE;
			this.outlookBar1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("outlookBar1.Dock")));
			this.outlookBar1.Enabled = ((bool)(resources.GetObject("outlookBar1.Enabled")));
			this.outlookBar1.FlatArrowButtons = false;
			this.outlookBar1.Font = ((System.Drawing.Font)(resources.GetObject("outlookBar1.Font")));
			this.outlookBar1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("outlookBar1.ImeMode")));
			this.outlookBar1.LeftTopColor = System.Drawing.Color.Teal;
			this.outlookBar1.Location = ((System.Drawing.Point)(resources.GetObject("outlookBar1.Location")));
			this.outlookBar1.Name = "outlookBar1";
			this.outlookBar1.RightBottomColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.outlookBar1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("outlookBar1.RightToLeft")));
			this.outlookBar1.Size = ((System.Drawing.Size)(resources.GetObject("outlookBar1.Size")));
			this.outlookBar1.TabIndex = ((int)(resources.GetObject("outlookBar1.TabIndex")));
			this.outlookBar1.Text = resources.GetString("outlookBar1.Text");
			this.outlookBar1.Visible = ((bool)(resources.GetObject("outlookBar1.Visible")));
			// 
			// imgOutlookBar
			// 
			this.imgOutlookBar.ImageSize = ((System.Drawing.Size)(resources.GetObject("imgOutlookBar.ImageSize")));
			this.imgOutlookBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgOutlookBar.ImageStream")));
			this.imgOutlookBar.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// splitter1
			// 
			this.splitter1.AccessibleDescription = resources.GetString("splitter1.AccessibleDescription");
			this.splitter1.AccessibleName = resources.GetString("splitter1.AccessibleName");
			this.splitter1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("splitter1.Anchor")));
			this.splitter1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitter1.BackgroundImage")));
			this.splitter1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("splitter1.Dock")));
			this.splitter1.Enabled = ((bool)(resources.GetObject("splitter1.Enabled")));
			this.splitter1.Font = ((System.Drawing.Font)(resources.GetObject("splitter1.Font")));
			this.splitter1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("splitter1.ImeMode")));
			this.splitter1.Location = ((System.Drawing.Point)(resources.GetObject("splitter1.Location")));
			this.splitter1.MinExtra = ((int)(resources.GetObject("splitter1.MinExtra")));
			this.splitter1.MinSize = ((int)(resources.GetObject("splitter1.MinSize")));
			this.splitter1.Name = "splitter1";
			this.splitter1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("splitter1.RightToLeft")));
			this.splitter1.Size = ((System.Drawing.Size)(resources.GetObject("splitter1.Size")));
			this.splitter1.TabIndex = ((int)(resources.GetObject("splitter1.TabIndex")));
			this.splitter1.TabStop = false;
			this.splitter1.Visible = ((bool)(resources.GetObject("splitter1.Visible")));
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mnuFile,
																					  this.mnuTools,
																					  this.menuItem1});
			this.mainMenu1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mainMenu1.RightToLeft")));
			// 
			// mnuFile
			// 
			this.mnuFile.Enabled = ((bool)(resources.GetObject("mnuFile.Enabled")));
			this.mnuFile.Index = 0;
			this.mnuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.mnuFile_Connect,
																					this.mnuFile_Sep1,
																					this.mnuFile_Disconnect,
																					this.mnuFile_Sep2,
																					this.mnuFile_Exit});
			this.mnuFile.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuFile.Shortcut")));
			this.mnuFile.ShowShortcut = ((bool)(resources.GetObject("mnuFile.ShowShortcut")));
			this.mnuFile.Text = resources.GetString("mnuFile.Text");
			this.mnuFile.Visible = ((bool)(resources.GetObject("mnuFile.Visible")));
			this.mnuFile.Click += new System.EventHandler(this.mnuFile_Click);
			// 
			// mnuFile_Connect
			// 
			this.mnuFile_Connect.Enabled = ((bool)(resources.GetObject("mnuFile_Connect.Enabled")));
			this.mnuFile_Connect.Index = 0;
			this.mnuFile_Connect.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuFile_Connect.Shortcut")));
			this.mnuFile_Connect.ShowShortcut = ((bool)(resources.GetObject("mnuFile_Connect.ShowShortcut")));
			this.mnuFile_Connect.Text = resources.GetString("mnuFile_Connect.Text");
			this.mnuFile_Connect.Visible = ((bool)(resources.GetObject("mnuFile_Connect.Visible")));
			this.mnuFile_Connect.Click += new System.EventHandler(this.mnuFile_Connect_Click);
			// 
			// mnuFile_Sep1
			// 
			this.mnuFile_Sep1.Enabled = ((bool)(resources.GetObject("mnuFile_Sep1.Enabled")));
			this.mnuFile_Sep1.Index = 1;
			this.mnuFile_Sep1.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuFile_Sep1.Shortcut")));
			this.mnuFile_Sep1.ShowShortcut = ((bool)(resources.GetObject("mnuFile_Sep1.ShowShortcut")));
			this.mnuFile_Sep1.Text = resources.GetString("mnuFile_Sep1.Text");
			this.mnuFile_Sep1.Visible = ((bool)(resources.GetObject("mnuFile_Sep1.Visible")));
			// 
			// mnuFile_Disconnect
			// 
			this.mnuFile_Disconnect.Enabled = ((bool)(resources.GetObject("mnuFile_Disconnect.Enabled")));
			this.mnuFile_Disconnect.Index = 2;
			this.mnuFile_Disconnect.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuFile_Disconnect.Shortcut")));
			this.mnuFile_Disconnect.ShowShortcut = ((bool)(resources.GetObject("mnuFile_Disconnect.ShowShortcut")));
			this.mnuFile_Disconnect.Text = resources.GetString("mnuFile_Disconnect.Text");
			this.mnuFile_Disconnect.Visible = ((bool)(resources.GetObject("mnuFile_Disconnect.Visible")));
			this.mnuFile_Disconnect.Click += new System.EventHandler(this.mnuFile_Disconnect_Click);
			// 
			// mnuFile_Sep2
			// 
			this.mnuFile_Sep2.Enabled = ((bool)(resources.GetObject("mnuFile_Sep2.Enabled")));
			this.mnuFile_Sep2.Index = 3;
			this.mnuFile_Sep2.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuFile_Sep2.Shortcut")));
			this.mnuFile_Sep2.ShowShortcut = ((bool)(resources.GetObject("mnuFile_Sep2.ShowShortcut")));
			this.mnuFile_Sep2.Text = resources.GetString("mnuFile_Sep2.Text");
			this.mnuFile_Sep2.Visible = ((bool)(resources.GetObject("mnuFile_Sep2.Visible")));
			// 
			// mnuFile_Exit
			// 
			this.mnuFile_Exit.Enabled = ((bool)(resources.GetObject("mnuFile_Exit.Enabled")));
			this.mnuFile_Exit.Index = 4;
			this.mnuFile_Exit.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuFile_Exit.Shortcut")));
			this.mnuFile_Exit.ShowShortcut = ((bool)(resources.GetObject("mnuFile_Exit.ShowShortcut")));
			this.mnuFile_Exit.Text = resources.GetString("mnuFile_Exit.Text");
			this.mnuFile_Exit.Visible = ((bool)(resources.GetObject("mnuFile_Exit.Visible")));
			this.mnuFile_Exit.Click += new System.EventHandler(this.mnuFile_Exit_Click);
			// 
			// mnuTools
			// 
			this.mnuTools.Enabled = ((bool)(resources.GetObject("mnuTools.Enabled")));
			this.mnuTools.Index = 1;
			this.mnuTools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.mnuTools_LDAPUsers,
																					 this.mnuTools_ClearCache,
																					 this.menuItem2,
																					 this.mnuTools_EServers,
																					 this.mnuTools_DSDash,
																					 this.mnuTools_Options});
			this.mnuTools.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuTools.Shortcut")));
			this.mnuTools.ShowShortcut = ((bool)(resources.GetObject("mnuTools.ShowShortcut")));
			this.mnuTools.Text = resources.GetString("mnuTools.Text");
			this.mnuTools.Visible = ((bool)(resources.GetObject("mnuTools.Visible")));
			// 
			// mnuTools_LDAPUsers
			// 
			this.mnuTools_LDAPUsers.Enabled = ((bool)(resources.GetObject("mnuTools_LDAPUsers.Enabled")));
			this.mnuTools_LDAPUsers.Index = 0;
			this.mnuTools_LDAPUsers.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuTools_LDAPUsers.Shortcut")));
			this.mnuTools_LDAPUsers.ShowShortcut = ((bool)(resources.GetObject("mnuTools_LDAPUsers.ShowShortcut")));
			this.mnuTools_LDAPUsers.Text = resources.GetString("mnuTools_LDAPUsers.Text");
			this.mnuTools_LDAPUsers.Visible = ((bool)(resources.GetObject("mnuTools_LDAPUsers.Visible")));
			this.mnuTools_LDAPUsers.Click += new System.EventHandler(this.mnuTools_LDAPUsers_Click);
			// 
			// mnuTools_ClearCache
			// 
			this.mnuTools_ClearCache.Enabled = ((bool)(resources.GetObject("mnuTools_ClearCache.Enabled")));
			this.mnuTools_ClearCache.Index = 1;
			this.mnuTools_ClearCache.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuTools_ClearCache.Shortcut")));
			this.mnuTools_ClearCache.ShowShortcut = ((bool)(resources.GetObject("mnuTools_ClearCache.ShowShortcut")));
			this.mnuTools_ClearCache.Text = resources.GetString("mnuTools_ClearCache.Text");
			this.mnuTools_ClearCache.Visible = ((bool)(resources.GetObject("mnuTools_ClearCache.Visible")));
			this.mnuTools_ClearCache.Click += new System.EventHandler(this.mnuTools_ClearCache_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Enabled = ((bool)(resources.GetObject("menuItem2.Enabled")));
			this.menuItem2.Index = 2;
			this.menuItem2.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem2.Shortcut")));
			this.menuItem2.ShowShortcut = ((bool)(resources.GetObject("menuItem2.ShowShortcut")));
			this.menuItem2.Text = resources.GetString("menuItem2.Text");
			this.menuItem2.Visible = ((bool)(resources.GetObject("menuItem2.Visible")));
			// 
			// mnuTools_EServers
			// 
			this.mnuTools_EServers.Enabled = ((bool)(resources.GetObject("mnuTools_EServers.Enabled")));
			this.mnuTools_EServers.Index = 3;
			this.mnuTools_EServers.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuTools_EServers.Shortcut")));
			this.mnuTools_EServers.ShowShortcut = ((bool)(resources.GetObject("mnuTools_EServers.ShowShortcut")));
			this.mnuTools_EServers.Text = resources.GetString("mnuTools_EServers.Text");
			this.mnuTools_EServers.Visible = ((bool)(resources.GetObject("mnuTools_EServers.Visible")));
			this.mnuTools_EServers.Click += new System.EventHandler(this.mnuTools_EServers_Click);
			// 
			// mnuTools_DSDash
			// 
			this.mnuTools_DSDash.Enabled = ((bool)(resources.GetObject("mnuTools_DSDash.Enabled")));
			this.mnuTools_DSDash.Index = 4;
			this.mnuTools_DSDash.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuTools_DSDash.Shortcut")));
			this.mnuTools_DSDash.ShowShortcut = ((bool)(resources.GetObject("mnuTools_DSDash.ShowShortcut")));
			this.mnuTools_DSDash.Text = resources.GetString("mnuTools_DSDash.Text");
			this.mnuTools_DSDash.Visible = ((bool)(resources.GetObject("mnuTools_DSDash.Visible")));
			// 
			// mnuTools_Options
			// 
			this.mnuTools_Options.Enabled = ((bool)(resources.GetObject("mnuTools_Options.Enabled")));
			this.mnuTools_Options.Index = 5;
			this.mnuTools_Options.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuTools_Options.Shortcut")));
			this.mnuTools_Options.ShowShortcut = ((bool)(resources.GetObject("mnuTools_Options.ShowShortcut")));
			this.mnuTools_Options.Text = resources.GetString("mnuTools_Options.Text");
			this.mnuTools_Options.Visible = ((bool)(resources.GetObject("mnuTools_Options.Visible")));
			this.mnuTools_Options.Click += new System.EventHandler(this.mnuTools_Options_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Enabled = ((bool)(resources.GetObject("menuItem1.Enabled")));
			this.menuItem1.Index = 2;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mnuHelp_Contents,
																					  this.mnuHelp_Divider1,
																					  this.mnuHelp_About});
			this.menuItem1.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem1.Shortcut")));
			this.menuItem1.ShowShortcut = ((bool)(resources.GetObject("menuItem1.ShowShortcut")));
			this.menuItem1.Text = resources.GetString("menuItem1.Text");
			this.menuItem1.Visible = ((bool)(resources.GetObject("menuItem1.Visible")));
			// 
			// mnuHelp_Contents
			// 
			this.mnuHelp_Contents.Enabled = ((bool)(resources.GetObject("mnuHelp_Contents.Enabled")));
			this.mnuHelp_Contents.Index = 0;
			this.mnuHelp_Contents.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuHelp_Contents.Shortcut")));
			this.mnuHelp_Contents.ShowShortcut = ((bool)(resources.GetObject("mnuHelp_Contents.ShowShortcut")));
			this.mnuHelp_Contents.Text = resources.GetString("mnuHelp_Contents.Text");
			this.mnuHelp_Contents.Visible = ((bool)(resources.GetObject("mnuHelp_Contents.Visible")));
			this.mnuHelp_Contents.Click += new System.EventHandler(this.mnuHelp_Contents_Click);
			// 
			// mnuHelp_Divider1
			// 
			this.mnuHelp_Divider1.Enabled = ((bool)(resources.GetObject("mnuHelp_Divider1.Enabled")));
			this.mnuHelp_Divider1.Index = 1;
			this.mnuHelp_Divider1.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuHelp_Divider1.Shortcut")));
			this.mnuHelp_Divider1.ShowShortcut = ((bool)(resources.GetObject("mnuHelp_Divider1.ShowShortcut")));
			this.mnuHelp_Divider1.Text = resources.GetString("mnuHelp_Divider1.Text");
			this.mnuHelp_Divider1.Visible = ((bool)(resources.GetObject("mnuHelp_Divider1.Visible")));
			// 
			// mnuHelp_About
			// 
			this.mnuHelp_About.Enabled = ((bool)(resources.GetObject("mnuHelp_About.Enabled")));
			this.mnuHelp_About.Index = 2;
			this.mnuHelp_About.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuHelp_About.Shortcut")));
			this.mnuHelp_About.ShowShortcut = ((bool)(resources.GetObject("mnuHelp_About.ShowShortcut")));
			this.mnuHelp_About.Text = resources.GetString("mnuHelp_About.Text");
			this.mnuHelp_About.Visible = ((bool)(resources.GetObject("mnuHelp_About.Visible")));
			this.mnuHelp_About.Click += new System.EventHandler(this.mnuHelp_About_Click);
			// 
			// sbarMain
			// 
			this.sbarMain.AccessibleDescription = resources.GetString("sbarMain.AccessibleDescription");
			this.sbarMain.AccessibleName = resources.GetString("sbarMain.AccessibleName");
			this.sbarMain.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("sbarMain.Anchor")));
			this.sbarMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sbarMain.BackgroundImage")));
			this.sbarMain.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("sbarMain.Dock")));
			this.sbarMain.Enabled = ((bool)(resources.GetObject("sbarMain.Enabled")));
			this.sbarMain.Font = ((System.Drawing.Font)(resources.GetObject("sbarMain.Font")));
			this.sbarMain.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("sbarMain.ImeMode")));
			this.sbarMain.Location = ((System.Drawing.Point)(resources.GetObject("sbarMain.Location")));
			this.sbarMain.Name = "sbarMain";
			this.sbarMain.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						this.stpanelText,
																						this.stpanelRight,
																						this.stpanelGrip});
			this.sbarMain.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("sbarMain.RightToLeft")));
			this.sbarMain.ShowPanels = true;
			this.sbarMain.Size = ((System.Drawing.Size)(resources.GetObject("sbarMain.Size")));
			this.sbarMain.TabIndex = ((int)(resources.GetObject("sbarMain.TabIndex")));
			this.sbarMain.Text = resources.GetString("sbarMain.Text");
			this.sbarMain.Visible = ((bool)(resources.GetObject("sbarMain.Visible")));
			// 
			// stpanelText
			// 
			this.stpanelText.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("stpanelText.Alignment")));
			this.stpanelText.Icon = ((System.Drawing.Icon)(resources.GetObject("stpanelText.Icon")));
			this.stpanelText.MinWidth = ((int)(resources.GetObject("stpanelText.MinWidth")));
			this.stpanelText.Text = resources.GetString("stpanelText.Text");
			this.stpanelText.ToolTipText = resources.GetString("stpanelText.ToolTipText");
			this.stpanelText.Width = ((int)(resources.GetObject("stpanelText.Width")));
			// 
			// stpanelRight
			// 
			this.stpanelRight.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("stpanelRight.Alignment")));
			this.stpanelRight.Icon = ((System.Drawing.Icon)(resources.GetObject("stpanelRight.Icon")));
			this.stpanelRight.MinWidth = ((int)(resources.GetObject("stpanelRight.MinWidth")));
			this.stpanelRight.Text = resources.GetString("stpanelRight.Text");
			this.stpanelRight.ToolTipText = resources.GetString("stpanelRight.ToolTipText");
			this.stpanelRight.Width = ((int)(resources.GetObject("stpanelRight.Width")));
			// 
			// stpanelGrip
			// 
			this.stpanelGrip.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("stpanelGrip.Alignment")));
			this.stpanelGrip.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.Raised;
			this.stpanelGrip.Icon = ((System.Drawing.Icon)(resources.GetObject("stpanelGrip.Icon")));
			this.stpanelGrip.MinWidth = ((int)(resources.GetObject("stpanelGrip.MinWidth")));
			this.stpanelGrip.Text = resources.GetString("stpanelGrip.Text");
			this.stpanelGrip.ToolTipText = resources.GetString("stpanelGrip.ToolTipText");
			this.stpanelGrip.Width = ((int)(resources.GetObject("stpanelGrip.Width")));
			// 
			// imgToolbar
			// 
			this.imgToolbar.ImageSize = ((System.Drawing.Size)(resources.GetObject("imgToolbar.ImageSize")));
			this.imgToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgToolbar.ImageStream")));
			this.imgToolbar.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imgStatusBar
			// 
			this.imgStatusBar.ImageSize = ((System.Drawing.Size)(resources.GetObject("imgStatusBar.ImageSize")));
			this.imgStatusBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgStatusBar.ImageStream")));
			this.imgStatusBar.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// frmMain
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.splitter1,
																		  this.outlookBar1,
																		  this.sbarMain});
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.Menu = this.mainMenu1;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "frmMain";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Resize += new System.EventHandler(this.frmMain_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
			this.Load += new System.EventHandler(this.frmMain_Load);
			((System.ComponentModel.ISupportInitialize)(this.stpanelText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.stpanelRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.stpanelGrip)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Form Events

		/// <summary>
		/// The band is passed by ref so that the field itself ends up holding either the new band
		/// or null. A null band makes every later AddOutlookBarItem call for it add nothing.
		/// </summary>
		private void AddOutlookBand(ref IxveMex.UtilityLibrary.WinControls.OutlookBarBand olBand,
			string bandName, string memberName) {
			MemberInfo member = GetMemberInfo(memberName);
			if (_eServer != null && _eServer.CanAccess(member)) {
				olBand = new IxveMex.UtilityLibrary.WinControls.OutlookBarBand(bandName);
				olBand.SmallImageList = this.imgOutlookBar;
				olBand.LargeImageList = this.imgOutlookBar;
				olBand.Background = System.Drawing.SystemColors.AppWorkspace;
				olBand.TextColor = System.Drawing.Color.White;
				this.outlookBar1.Bands.Add(olBand);
			} else {
				olBand = null;
			}
		}
		/// <summary>
		/// An item is created only when its band exists and access is granted; imageIndex selects
		/// an image from imgOutlookBar, the list shared by all bands.
		/// </summary>
		private void AddOutlookBarItem(ref IxveMex.UtilityLibrary.WinControls.OutlookBarItem olItem,
			string name, int imageIndex, string memberName, IxveMex.UtilityLibrary.WinControls.OutlookBarBand olBand) {
			MemberInfo member = GetMemberInfo(memberName);
			if (olBand != null && _eServer != null && _eServer.CanAccess(member)) {
				olItem = new IxveMex.UtilityLibrary.WinControls.OutlookBarItem(name, imageIndex);
				olBand.Items.Add(olItem);
			} else {
				olItem = null;
			}
		}
		/// <summary>
		/// Looks up an instance member of the runtime type by name, private ones included, and
		/// returns the first match or null. The name strings used by callers must match the field
		/// names exactly, or CanAccess receives null.
		/// </summary>
		private MemberInfo GetMemberInfo(string memberName){
			Type type = this.GetType();
			BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			MemberInfo[] memberInfo = type.GetMember(memberName, flags);
			if (memberInfo.Length>0) {
				return memberInfo[0];
			}
			return null;
		}
		/// <summary>
		/// Rebuilds every band and item from scratch, so after a connection change all band and
		/// item fields refer to new objects (or null) and the click handler compares against those.
		/// The first band is selected before the old bands are cleared.
		/// </summary>
		private void InitializeOutlookBar() {

			if (this.outlookBar1.Bands.Count > 0) {
				this.outlookBar1.SetCurrentBand(0);
			}
			this.outlookBar1.Bands.Clear();

#region Data Transform Model Items
			this.AddOutlookBand(ref _obbModelBand, Constants.OUTLOOK_BAR_MODEL, "_obbModelBand");
			this.AddOutlookBarItem(ref _obiModelEntityEqv, Constants.PNAME_MODEL_ENTITY_EQV, 0, "_obiModelEntityEqv", _obbModelBand);
			this.AddOutlookBarItem(ref _obiModelEditEntity, Constants.PNAME_MODEL_EDIT_ENTITY, 1, "_obiModelEditEntity", _obbModelBand);
#endregion Data Transform Model Items
#region Security Items
			this.AddOutlookBand(ref _obbSecurityBand, Constants.OUTLOOK_BAR_SECURITY, "_obbSecurityBand");
			this.AddOutlookBarItem(ref _obiSecurityLDAPUsers, Constants.PNAME_SEC_LDAP_USERS, 6, "_obiSecurityLDAPUsers", _obbSecurityBand);
			this.AddOutlookBarItem(ref _obiSecurityUsers, Constants.PNAME_SEC_USERS, 6, "_obiSecurityUsers", _obbSecurityBand);
			this.AddOutlookBarItem(ref _obiSecurityRoles, Constants.PNAME_SEC_ROLES, 7, "_obiSecurityRoles", _obbSecurityBand);
			this.AddOutlookBarItem(ref _obiSecurityRemoteServers, Constants.PNAME_SEC_RMT_SERVERS, 8, "_obiSecurityRemoteServers", _obbSecurityBand);
			this.AddOutlookBarItem(ref _obiSecurityInstanceSecurity, Constants.PNAME_SEC_INSTANCE_SECURITY, 15, "_obiSecurityInstanceSecurity", _obbSecurityBand);
			this.AddOutlookBarItem(ref _obiSecurityEnterpriseServers, Constants.PNAME_SEC_ENT_SERVERS, 16, "_obiSecurityEnterpriseServers", _obbSecurityBand);
#endregion Security Items
#region Tools Items
			this.AddOutlookBand(ref _obbToolsBand, Constants.OUTLOOK_BAR_TOOLS, "_obbToolsBand");
			this.AddOutlookBarItem(ref _obiToolsImport, Constants.PNAME_TOOLS_IMPORT, 11, "_obiToolsImport", _obbToolsBand);
			this.AddOutlookBarItem(ref _obiToolsExport, Constants.PNAME_TOOLS_EXPORT, 10, "_obiToolsExport", _obbToolsBand);
			this.AddOutlookBarItem(ref _obiToolsHolidays, Constants.PNAME_TOOLS_HOLIDAY_DEF, 12, "_obiToolsHolidays", _obbToolsBand);
#endregion Tools Items
#region Agent Management Items
			this.AddOutlookBand(ref _obbAgentsBand, Constants.OUTLOOK_BAR_AGENT_MGT, "_obbAgentsBand");
			this.AddOutlookBarItem(ref _obiAgentDatasources, Constants.PNAME_AGENT_DATASOURCE, 5, "_obiAgentDatasources", _obbAgentsBand);
			this.AddOutlookBarItem(ref _obiAgentActivities, Constants.PNAME_AGENT_ACTIVITY, 4, "_obiAgentActivities", _obbAgentsBand);
#endregion Agent Management Items

			// The first band is selected again only when more than one band was built.
			if (this.outlookBar1.Bands.Count > 1) {
				this.outlookBar1.SetCurrentBand(0);
			}
			this.outlookBar1.Refresh();
		}
		/// <summary>
		/// The wait cursor doubles as a busy flag: a click that arrives while an earlier one is
		/// still being handled returns at once.
		/// </summary>
		private void OnOutlookBarItemClicked(IxveMex.UtilityLibrary.WinControls.OutlookBarBand band, IxveMex.UtilityLibrary.WinControls.OutlookBarItem item) {
			// Change Cursor
			if (this.Cursor == Cursors.WaitCursor) {
				// We are getting too many clicks...
				return;
			}
			this.Cursor = Cursors.WaitCursor;
			// Check for interrupting events
			if (fEditor!=null) {
				// Opening anything other than the import or export editor clears _transType, so
				// the next Import or Export click starts a fresh editor.
				if (!fEditor.GetType().Equals(_eServer.frmImportType))
					if (!fEditor.GetType().Equals(_eServer.frmExportType))
						_transType = null;
			}

			// Check for Server Connection
			if (_eServer.IsConnected) {
				// Connected - open new editor then
				// Check for the classType and open existing if if is the same
				// otherwise close of the current (if any) and open the desired

				// ----- Security Items
				if (item.Equals(_obiSecurityLDAPUsers)) {
					// If an LDAP users editor is already shown, it is kept and asked to
					// authenticate again with AuthenticateUser(false) instead of being replaced.
					if (!IsCurrentEditorType(_eServer.frmLDAPUsersType)) {
						fEditor = _eServer.frmLDAPUsers;
					} else {
						IxveMex.eADMIT.Editors_v3.frmLDAPUsers tempLDAPFrm =
							fEditor as IxveMex.eADMIT.Editors_v3.frmLDAPUsers;
						if (tempLDAPFrm != null) {
							tempLDAPFrm.AuthenticateUser(false);
						} else {
							throw new Exception("Editor type is invalid. Cast failed.");
						}
					}
				} else if (item.Equals(_obiSecurityUsers)) {
					if (!IsCurrentEditorType(_eServer.frmSecurityType)) {
						fEditor = _eServer.frmSecurity;
					}
				} else if (item.Equals(_obiSecurityRoles)) {
					if (!IsCurrentEditorType(_eServer.frmSecurityRolesType)) {
						fEditor = _eServer.frmSecurityRoles;
					}
				} else if (item.Equals(_obiSecurityInstanceSecurity)) {
					if (!IsCurrentEditorType(_eServer.frmInstanceSecurityType)) {
						fEditor = _eServer.frmInstanceSecurity;
					}
				} else if (item.Equals(_obiSecurityEnterpriseServers)) {
					if (!IsCurrentEditorType(_eServer.frmSecurityServersType)) {
						fEditor = _eServer.frmSecurityServers;
					}
				} else if (item.Equals(_obiSecurityRemoteServers)) {
					// When the current editor is already the data source type, it is kept unless
					// its DisplayGlobalOnly is set; in that case it is closed and
					// frmDatasourcesGlobal is fetched from the server in its place.
					if (!IsCurrentEditorType(_eServer.frmDatasourcesType)) {
						fEditor = _eServer.frmDatasourcesLocal;
					} else {
						IxveMex.eADMIT.Common.frmDSEditor temp = fEditor as IxveMex.eADMIT.Common.frmDSEditor;
						if (temp.DisplayGlobalOnly) {
							fEditor.StatusMessage -= new frmEditor.StatusMessageHandler(fEditor_StatusMessage);
							fEditor.Close();
							fEditor=null;
							fEditor = _eServer.frmDatasourcesGlobal;
						} 
					}

				// ----- Tools Items
				} else if (item.Equals(_obiToolsImport)) {
					// Same type but opened for export: the editor is closed and a new import
					// editor is fetched, and _transType is updated to match.
					if (!IsCurrentEditorType(_eServer.frmImportType)) {
						fEditor = _eServer.frmImport;
						_transType = Constants.TransmitType.IMPORT.ToString();
					} else {
						// I check the interrupt here because it might not have been
						// a change in form types, but still a change to Import (from Export).
						if (_transType != Constants.TransmitType.IMPORT.ToString()) {
							fEditor.StatusMessage -= new frmEditor.StatusMessageHandler(fEditor_StatusMessage);
							fEditor.Close();
							fEditor=null;
							fEditor = _eServer.frmImport;
							_transType = Constants.TransmitType.IMPORT.ToString();
						}
					}
				} else if (item.Equals(_obiToolsExport)) {
					// Mirror of the import case, with EXPORT as the recorded transmit type.
					if (!IsCurrentEditorType(_eServer.frmExportType)) {
						fEditor = _eServer.frmExport;
						_transType = Constants.TransmitType.EXPORT.ToString();
					} else {
						if (_transType != Constants.TransmitType.EXPORT.ToString()) {
							fEditor.StatusMessage -= new frmEditor.StatusMessageHandler(fEditor_StatusMessage);
							fEditor.Close();
							fEditor=null;
							fEditor = _eServer.frmExport;
							_transType = Constants.TransmitType.EXPORT.ToString();
						}
					}
				} else if (item.Equals(_obiToolsHolidays)) {
					if (!IsCurrentEditorType(_eServer.frmHollidaysType)) {
						fEditor = _eServer.frmHollidays;
					}
					
				// ----- Agent Management
				} else if(item.Equals(_obiAgentDatasources)) {
					if (!IsCurrentEditorType(_eServer.frmAgentDatasourcesType)) {
						fEditor = _eServer.frmAgentDatasources;
					}
				} else if(item.Equals(_obiAgentActivities)) {
					if (!IsCurrentEditorType(_eServer.frmAgentActivitiesType)) {
						fEditor = _eServer.frmAgentActivities;
					}
				} else {
					// display message
					if (fEditor!=null) {
						fEditor.StatusMessage -= new frmEditor.StatusMessageHandler(fEditor_StatusMessage);
						fEditor.Close();
					}
					// Any item without its own branch gets a frmNotify page whose text is built
					// from the band and item captions through the ItemCategory.Msg format.
					fEditor = new frmNotify();
					string sErrorCaption = Messages.GetString(_className, "NotImplemented");
					((frmNotify)fEditor).ShowMessage(
						string.Format(Messages.GetString(_className, "ItemCategory.Msg"), band.Text, item.Text), 
						sErrorCaption);
				}
			} else {
				// display message - Can't Connect...
				if (fEditor!=null) {
					fEditor.StatusMessage -= new frmEditor.StatusMessageHandler(fEditor_StatusMessage);
					fEditor.Close();
				}
				// While not connected, every click replaces the editor with a frmNotify page
				// showing the not-connected text.
				fEditor = new frmNotify();
				string sConnectingMsg = Messages.GetString(_className, "NotConnected.Msg");
				((frmNotify)fEditor).ShowMessage(sConnectingMsg);
			}

			// Update Title Texts
			string sCategoryName = item.Text.Replace("\r", "");
			sCategoryName = sCategoryName.Replace("\n", " ");
			sCategoryName = sCategoryName.Replace("  ", " ");
			UpdateStatusBar(sCategoryName);
			UpdateMainTitleText(sCategoryName);

			// Now for the actual display of the form...
			if (fEditor != null) {
				// A Form can only be added to Controls once TopLevel is false. These steps also
				// run when the existing editor was kept. An exception here is shown in a message
				// box, and the cursor is still reset afterwards.
				try {
					// Connnect event listeners
					fEditor.StatusMessage += new frmEditor.StatusMessageHandler(fEditor_StatusMessage);
					// attatch editor to the main form
					fEditor.TopLevel = false;			// child control
					fEditor.FormBorderStyle = FormBorderStyle.None;		// Borderless
					this.Controls.Add(fEditor);

					// displaying and positioning stuff
					fEditor.BringToFront();				// surface it
					fEditor.Refresh();					// Cause Paint
					fEditor.Dock = System.Windows.Forms.DockStyle.Fill;	// size it

					fEditor.Show();
				} catch (Exception e) {
					// Display the error message
					// not served to the user in any very useful fashion, but it does the job.
					MessageBox.Show(e.Message, "Application Exception");
				}
			}

			// Change mouse cursor backback
			this.Cursor = Cursors.Default;
		}
		/// <summary>
		/// Returns true only when an editor is hosted and is exactly FormType. As a side effect it
		/// unhooks, closes and clears a mismatching editor, so callers can assign the new one
		/// straight away; with no editor it returns false.
		/// </summary>
		private bool IsCurrentEditorType(Type FormType) {
			bool flag = false;

			if (fEditor != null) {
				flag = fEditor.GetType().Equals(FormType);

				// clean up
				if (flag == false) {
					fEditor.StatusMessage -= new frmEditor.StatusMessageHandler(fEditor_StatusMessage);
					fEditor.Close();
					fEditor = null;
				}

			}
			return flag;
		}
		#endregion

		#region Form Events
		/// <summary>
		/// The window is shown before ConnectToDirServer so it is already painted behind the logon
		/// dialog; its size comes from the saved preferences.
		/// </summary>
		private void frmMain_Load(object sender, System.EventArgs e) {
			// resize stuff to be nice and facy...
			this.ResizeStatusBar();
			// Set the size as defined in the preferences file
			CPreferences.LoadFormSize(this);

			// Paint Main Form
			this.Show();
			
			// Connect by default to the local machine:
			// Create a 'Default' event for this
			string defLocal = DEF_SERVICE;
			this.ConnectToDirServer(defLocal);
		}

		private void frmMain_Resize(object sender, System.EventArgs e) {
			// repaint stuff
			// Make it so that the text panel is the same width as the status bar
			this.ResizeStatusBar();
		}
		/// <summary>
		/// Gives panel 0 whatever width the other panels leave. For example, with a 600-pixel bar
		/// and panels 1 and 2 at 150 and 20, panel 0 becomes 430, but only if its MinWidth is below
		/// 430; otherwise its width is left unchanged.
		/// </summary>
		private void ResizeStatusBar() {
			int cPanels = sbarMain.Panels.Count;
			if (cPanels > 1) {
				int wPanels = 0;
				for(int cInd=1; cInd<cPanels; cInd++) {
					wPanels += sbarMain.Panels[cInd].Width;
				}
				if (sbarMain.Panels[0].MinWidth < sbarMain.Width - wPanels) {
					sbarMain.Panels[0].Width = sbarMain.Width - wPanels;
				}
			}
		}
		/// <summary>
		/// Rebuilds the side bar in every state. When connected, each Tools entry is shown only if
		/// CanAccess accepts its field; DSDash follows the access check of mnuTools_EServers
		/// because it has no attributes of its own.
		/// </summary>
		public void InitializeMenu( Constants.eStatus stat ) {
			InitializeOutlookBar();
			switch(stat) {
				case Constants.eStatus.DISCONNECTED:
					mnuFile_Disconnect.Enabled = false;
					mnuFile_Connect.Enabled = true;
					mnuTools_ClearCache.Visible = false;
					mnuTools_EServers.Visible = false;
					mnuTools_LDAPUsers.Visible = false;
					mnuTools_DSDash.Visible = false;
					break;
				case Constants.eStatus.CONNECTED:
					mnuFile_Disconnect.Enabled = true;
					mnuFile_Connect.Enabled = false;

					if (_eServer != null && _eServer.CanAccess(GetMemberInfo("mnuTools_ClearCache"))) {
						mnuTools_ClearCache.Visible = true;
					}
					if (_eServer != null && _eServer.CanAccess(GetMemberInfo("mnuTools_EServers"))) {
						mnuTools_EServers.Visible = true;
						mnuTools_DSDash.Visible = true;
					}
					if (_eServer != null && _eServer.CanAccess(GetMemberInfo("mnuTools_LDAPUsers"))) {
						mnuTools_LDAPUsers.Visible = true;
					}

					break;
				default:
					break;
			}
		}

		/// <summary>
		/// ServerLogon runs the logon dialog. The old server is disconnected and disposed only
		/// after a logon succeeds, so a failed or cancelled logon leaves _eServer as it was.
		/// </summary>
		public void ConnectToDirServer(string sDServer) {
			// Create the login dialog and pop it up...
			System.Windows.Forms.DialogResult dlgResult;
			ServerLogon _srvLogon = new ServerLogon(sDServer);
		
			if (_srvLogon.Connect(out dlgResult)) {
				// CLEANING UP BEFORE CONNECTING TO ADMIT SERVER
				if (_eServer!=null) {
					_eServer.Disconnect();		// releases all editors
					_eServer.Dispose();			// release memory
					_eServer = null;
				}
				// Reassign the connection, Update status bar and exit the dialog
				_eServer = _srvLogon.Server;
				// The new server may still report that it is not connected; in that case the
				// warning goes through fEditor_StatusMessage just as an editor's message would.
				if (_eServer.IsConnected) {
					// Update GUI
					this.UpdateStatusBar(
						Messages.GetString(_className, "Connected.Msg"),
						string.Format("{0} - {1}", _srvLogon.ServiceURI, _srvLogon.UID));
						
					// Enable the items menu again
					InitializeMenu(Constants.eStatus.CONNECTED);
				} else {
					string sNotConnected = string.Format(
						Messages.GetString(_className, "ConnectionFailed.Msg"),
						_srvLogon.ServiceURI);
					this.UpdateStatusBar(sNotConnected, "");
					CStatusMessageArgs msgArgs = new CStatusMessageArgs(sNotConnected, CStatusMessageArgs.AlertLevels.WARNING);
					this.fEditor_StatusMessage(this, msgArgs);
					this.InitializeMenu(Constants.eStatus.DISCONNECTED);
				}
			} else {
				string sNotConnected = string.Format(
					Messages.GetString(_className, "ConnectionFailed.Msg"),
					_srvLogon.ServiceURI);
				// A cancelled dialog shows its own text instead of the connection-failed message.
				if (dlgResult == System.Windows.Forms.DialogResult.Cancel) {
					sNotConnected = Messages.GetString(_className, "ConnectionCanceled.Msg");
				}
				this.UpdateStatusBar(sNotConnected, "");
				CStatusMessageArgs fMsgArgs = new CStatusMessageArgs(sNotConnected, CStatusMessageArgs.AlertLevels.WARNING);
				this.fEditor_StatusMessage(this, fMsgArgs);
				this.InitializeMenu(Constants.eStatus.DISCONNECTED);
			}

			// Change mouse cursor back to default
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
		#endregion
		#region Menu File Events
		private void mnuFile_Exit_Click(object sender, System.EventArgs e) {
			// Close the main form
			this.Close();
		}
		/// <summary>
		/// The hosted editor is closed before the server is disconnected and disposed; the bar is
		/// then rebuilt with _eServer null, so it comes up empty.
		/// </summary>
		private void mnuFile_Disconnect_Click(object sender, System.EventArgs e) {
			// close & clean up current window
			if (fEditor!=null) {
				fEditor.StatusMessage -= new frmEditor.StatusMessageHandler(fEditor_StatusMessage);
				fEditor.Close();
				fEditor = null;
			}
			_eServer.Disconnect();		// releases all editorsD
			_eServer.Dispose();			// release memory
			_eServer = null;

			// update the status bar
			string sNotConnected = Messages.GetString(_className, "NotConnected2.Msg");
			UpdateStatusBar(sNotConnected, "");			

			// Disable the items menu again
			InitializeMenu(Constants.eStatus.DISCONNECTED);
		}
		private void mnuFile_Connect_Click(object sender, System.EventArgs e) {
			// Create a 'Default' event for this
			string defLocal = DEF_SERVICE;
			this.ConnectToDirServer(defLocal);
		}
		private void mnuFile_Click(object sender, System.EventArgs e) {
		
		}
		#endregion
		#region Menu Tool Events
		/// <summary>
		/// The dialog may change the error-display preference, so the cached flag is read again
		/// after it closes.
		/// </summary>
		private void mnuTools_Options_Click(object sender, System.EventArgs e) {
			wizTrafficCacheProperties traffic = new wizTrafficCacheProperties();
			traffic.ShowDialog(this);
			traffic.Dispose();
			traffic = null;
			// grab the prefs after dialog has closed and been used.
			this._showErrorMessages = CPreferences.ShowErrorsAsMsgBox;
		}

		/// <summary>
		/// Shows the LDAP users editor as a modal dialog, separate from the hosted one; the
		/// instance comes from _eServer and is disposed when the dialog closes.
		/// </summary>
		private void mnuTools_LDAPUsers_Click(object sender, System.EventArgs e) {
			frmEditor fLDAP = _eServer.frmLDAPUsers;
			fLDAP.ShowDialog(this);
			fLDAP.Dispose();
			fLDAP = null;
		}

		/// <summary>
		/// Shows the global data source editor modally, then disposes it.
		/// </summary>
		private void mnuTools_EServers_Click(object sender, System.EventArgs e) {
			frmEditor fEServers = _eServer.frmDatasourcesGlobal;
			fEServers.ShowDialog(this);
			fEServers.Dispose();
			fEServers = null;
		}

		private void mnuTools_ClearCache_Click(object sender, System.EventArgs e) {
			_eServer.ClearCache();
		}
		#endregion
		#region Menu Help Events
		private void mnuHelp_Contents_Click(object sender, System.EventArgs e) {
			CHelp.HandleHelpRequest(
				mnuHelp_Contents, 
				new HelpEventArgs(System.Windows.Forms.Control.MousePosition));
		}
		private void mnuHelp_About_Click(object sender, System.EventArgs e) {
			frmAbout about = new frmAbout(_eServer);
			about.ShowDialog();
		}
		#endregion
		#region IEditor members to display Alert Information
		/// <summary>
		/// Adds sTitle to the title only while an editor is hosted. In the click handler this runs
		/// after UpdateStatusBar, so its text is the one that remains.
		/// </summary>
		public void UpdateMainTitleText(string sTitle) {
			try {
				if (fEditor !=null) {					
					this.Text = Constants.MAIN_FORM_TITLE + ": " + sTitle;
				} else {
					this.Text = Constants.MAIN_FORM_TITLE;
				}
			} catch {
				// Oh well, I can't show you then, but it is safe to assume
				// that this control has become unstable and has caused the
				// program crash and burn.
			}
		}

		/// <summary>
		/// Replaces the status text and clears its icon, then sets the title from the hosted
		/// editor's own Text. Errors from the controls are swallowed.
		/// </summary>
		public void UpdateStatusBar(string sMsg) {
			try {
				System.Windows.Forms.StatusBarPanel panelText = sbarMain.Panels[0];
				panelText.Text = sMsg;
				panelText.Icon = null;
				if (fEditor !=null) {					
					this.Text = Constants.MAIN_FORM_TITLE + ": " + fEditor.Text;
				} else {
					this.Text = Constants.MAIN_FORM_TITLE;
				}
			} catch {
				// Oh well, I can't show you then, but it is safe to assume
				// that this control has become unstable and has caused the
				// program crash and burn.
			}
		}
		/// <summary>
		/// Panel 1 shows the service address and user after a logon, and is blanked on failure or
		/// disconnect.
		/// </summary>
		public void UpdateStatusBar(string sMsg, string sServerName) {
			this.UpdateStatusBar(sMsg);
			sbarMain.Panels[1].Text = sServerName;
		}
		#endregion

		/// <summary>
		/// Handles messages from hosted editors and from ConnectToDirServer. The alert level
		/// selects image 0, 1 or 2 of imgStatusBar, which is turned into an icon through GetHicon;
		/// if that fails, the panel is left without an icon.
		/// </summary>
		private void fEditor_StatusMessage(object sender, CStatusMessageArgs e) {
			stpanelText.Text = e.Message;
			stpanelText.ToolTipText = e.Message;
			switch(e.AlertLevel) {
				case CStatusMessageArgs.AlertLevels.NONE:
					stpanelText.Icon = null;
					break;
				case CStatusMessageArgs.AlertLevels.INFORMATION:
					try {
						Bitmap infoMap = new Bitmap(this.imgStatusBar.Images[0]);
						Icon image = Icon.FromHandle(infoMap.GetHicon());
						stpanelText.Icon = image;
					} catch {
						// trap errors here
						stpanelText.Icon = null; // Oh Well...
					}	
					break;
				case CStatusMessageArgs.AlertLevels.WARNING:
					try {
						Bitmap warnMap = new Bitmap(this.imgStatusBar.Images[1]);
						Icon image = Icon.FromHandle(warnMap.GetHicon());
						stpanelText.Icon = image;
					} catch {
						// trap errors here
						stpanelText.Icon = null; // Oh Well...
					}	
					break;
				case CStatusMessageArgs.AlertLevels.ERROR:
					try {
						Bitmap errorMap = new Bitmap(this.imgStatusBar.Images[2]);
						Icon image = Icon.FromHandle(errorMap.GetHicon());
						stpanelText.Icon = image;
					} catch {
						// trap errors here
						stpanelText.Icon = null; // Oh Well...
					}	
					// Errors also open a message box when the preference allows it and no error
					// box is already open.
					if (this._showErrorMessages && !this._inStatusMsgDisplay) {
						this._inStatusMsgDisplay = true;
						MessageBox.Show(e.Message, Messages.GetString(_className, "StatusMessage.Title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						this._inStatusMsgDisplay = false;
					}
					break;
				default:
					// ignore all others.
					break;
			}
		}

		/// <summary>
		/// The window size is saved first; then the editor is closed and disposed, and finally the
		/// server is disconnected and disposed.
		/// </summary>
		private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			// Store and Release Objects in Memory
			CPreferences.SaveFormSize(this);
			if (fEditor!=null) {
				fEditor.Close();
				fEditor.Dispose();
				fEditor = null;
			}
			if (_eServer!=null) {
				_eServer.Disconnect();		// releases all editorsD
				_eServer.Dispose();			// release memory
				_eServer = null;
			}
		}

	}
}
