/*
 * Tests the login and session path of the main window against StandInServer instances started with
 * options such as a release number, an unconfigured server or a pending upgrade. Modal dialogs
 * opened inside calls such as ConnectToDirServer are answered by DialogDriver steps built by
 * LogOn, CancelLogOn, Answer and ServerSetup. Each step accepts only its own kind of form. Private
 * handlers and fields of frmMain, frmLogin and ServerLogon are reached through Get and Call.
 * Results are read from the status bar, outlook-bar bands, menu items and static CTransform and
 * CPreferences values, and the version test restores the CTransform values it changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using IxveMex.eADMIT;
using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v3;
using IxveMex.UtilityLibrary.WinControls;
using Xunit;

namespace Editors.Tests
{
	/// <summary>
	/// The start path, login and session: frmMain → ServerLogon → frmLogin → release → editor set →
	/// CEServer checks → connect, and File > Disconnect / Connect / Exit.
	/// </summary>
	public class LoginTests
	{
		/// <summary>
		/// Static is included, so Get and Call also find static members by name.
		/// </summary>
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

		static object Get(object o, string field)
		{
			// Looks only at members of the runtime type; GetField returns null for an unknown
			// name, and the call then fails on that null.
			return o.GetType().GetField(field, Any).GetValue(o);
		}

		static object Call(object o, string method, params object[] args)
		{
			// Unwraps the reflection wrapper so callers see the invoked method's own exception
			// type.
			try { return o.GetType().GetMethod(method, Any).Invoke(o, args); }
			catch (TargetInvocationException e) { throw e.InnerException; }
		}

		static Func<Form, bool> LogOn(string url, string user, string pwd)
		{
			return f =>
			{
				frmLogin login = f as frmLogin;
				if (login == null) return false;
				// Fills the dialog as a user would and runs the log-on click handler; returning
				// true uses up the step.
				login.WebServerPath = url;
				login.UID = user;
				login.PWD = pwd;
				Call(login, "cmdLogOn_Click", login, EventArgs.Empty);
				return true;
			};
		}

		static Func<Form, bool> CancelLogOn()
		{
			return f =>
			{
				if (!(f is frmLogin)) return false;
				Call(f, "BtnCancel_Click", f, EventArgs.Empty);
				return true;
			};
		}

		static Func<Form, bool> Answer(DialogResult answer)
		{
			return f =>
			{
				// Recognised by its type name; setting DialogResult closes the modal box with that
				// answer.
				if (f.GetType().Name != "MessageBoxForm") return false;
				f.DialogResult = answer;
				return true;
			};
		}

		static Func<Form, bool> ServerSetup(DialogResult answer)
		{
			return f =>
			{
				wizNewServerInfo dlg = f as wizNewServerInfo;
				if (dlg == null) return false;
				dlg.ServerName = "ENTERPRISE";
				dlg.DSDescription = "set up by the login test";
				// The answer decides whether first-run setup goes ahead, and the name and
				// description are what the wizard then uses.
				dlg.DialogResult = answer;
				return true;
			};
		}

		static string[] BandNames(frmMain main)
		{
			OutlookBar bar = (OutlookBar)Get(main, "outlookBar1");
			List<string> names = new List<string>();
			for (int i = 0; i < bar.Bands.Count; i++)
				names.Add(bar.Bands[i].Text);
			return names.ToArray();
		}

		static string StatusText(frmMain main, int panel)
		{
			return ((StatusBar)Get(main, "sbarMain")).Panels[panel].Text;
		}

		static WmDataSourceSessionService DataSourceService(StandInServer server)
		{
			WmDataSourceSessionService ws = new WmDataSourceSessionService();
			// Calls the WmDataSource service directly, so tests can read isDSConfigured and
			// isUpgradeNeeded without going through the editor's session.
			ws.Url = server.Url + "/axis/services/WmDataSource";
			ws.Credentials = new NetworkCredential("admin", "admin");
			ws.PreAuthenticate = true;
			return ws;
		}

		[Fact]
		public void LogOnFromTheMainWindowConnectsAndShowsWhatTheUserMayUse()
		{
			// Release 2.2.0 falls in the Editor4 range, which the EditorVersion check below relies
			// on.
			using (StandInServer server = new StandInServer("--release", "2.2.0"))
			using (frmMain main = new frmMain())
			using (DialogDriver driver = new DialogDriver(LogOn(server.Url, "admin", "admin")))
			{
				// Called with only the scheme; the LogOn step supplies the server URL inside the
				// dialog.
				main.ConnectToDirServer("http://");

				ServerBase eServer = (ServerBase)Get(main, "_eServer");
				Assert.True(eServer != null && eServer.IsConnected, StatusText(main, 0));
				Assert.Equal(Constants.AppEditors.Editor4, CTransform.EditorVersion);
				Assert.Equal(Messages.GetString("frmMain", "Connected.Msg"), StatusText(main, 0));
				Assert.Equal(server.Url + " - admin", StatusText(main, 1));
				// An admin session shows these three bands in this order.
				Assert.Equal(new[] { Constants.OUTLOOK_BAR_SECURITY, Constants.OUTLOOK_BAR_TOOLS, Constants.OUTLOOK_BAR_AGENT_MGT }, BandNames(main));
				Assert.NotNull(Get(main, "_obiSecurityUsers"));
				Assert.NotNull(Get(main, "_obiSecurityInstanceSecurity"));
				// No LDAP users item is made for this session.
				Assert.Null(Get(main, "_obiSecurityLDAPUsers"));
				Assert.False(((MenuItem)Get(main, "mnuFile_Connect")).Enabled);
				Assert.True(((MenuItem)Get(main, "mnuFile_Disconnect")).Enabled);
			}
		}

		[Fact]
		public void DisconnectConnectAgainAndExitEndTheSessionAndKeepTheWindowSize()
		{
			using (StandInServer server = new StandInServer())
			using (frmMain main = new frmMain())
			{
				// Each driver is disposed right after its call, so its timer stops before the next
				// driver starts.
				using (new DialogDriver(LogOn(server.Url, "admin", "admin")))
					main.ConnectToDirServer("http://");
				Assert.NotEmpty(BandNames(main));

				Call(main, "mnuFile_Disconnect_Click", main, EventArgs.Empty);
				Assert.Null(Get(main, "_eServer"));
				Assert.Empty(BandNames(main));
				Assert.Equal(Messages.GetString("frmMain", "NotConnected2.Msg"), StatusText(main, 0));
				Assert.Equal("", StatusText(main, 1));
				Assert.True(((MenuItem)Get(main, "mnuFile_Connect")).Enabled);

				// Connect again, as operator: no UserView, so no Users or Roles item
				using (new DialogDriver(LogOn(server.Url, "operator", "operator")))
					Call(main, "mnuFile_Connect_Click", main, EventArgs.Empty);
				// Connect goes through the same log-on dialog as the first start.
				ServerBase eServer = (ServerBase)Get(main, "_eServer");
				Assert.True(eServer != null && eServer.IsConnected, StatusText(main, 0));
				Assert.Equal(server.Url + " - operator", StatusText(main, 1));
				Assert.Contains(Constants.OUTLOOK_BAR_SECURITY, BandNames(main));
				Assert.Null(Get(main, "_obiSecurityUsers"));
				Assert.Null(Get(main, "_obiSecurityRoles"));
				Assert.NotNull(Get(main, "_obiSecurityRemoteServers"));

				// Exit: the window's bounds are stored, the session is closed, and the cache refresh
				// threads still sleeping don't keep the program alive
				CEServer session = (CEServer)eServer;
				// The refresh thread of each of the three data objects is read from the private
				// field of their shared base class before the window closes.
				List<System.Threading.Thread> refresh = new List<System.Threading.Thread>();
				foreach (CBaseServiceAPI data in new CBaseServiceAPI[] { session.Data, session.DatasourceData, session.AgentData })
					refresh.Add((System.Threading.Thread)typeof(CBaseServiceAPI).GetField("_autoRefreshThread", Any).GetValue(data));
				// A manual start position with fixed bounds gives a known rectangle to compare
				// with the stored one.
				main.StartPosition = FormStartPosition.Manual;
				main.Bounds = new Rectangle(30, 40, 812, 534);
				Call(main, "frmMain_Closing", main, new System.ComponentModel.CancelEventArgs());
				Assert.Null(Get(main, "_eServer"));
				Assert.False(eServer.IsConnected);
				// The bounds are stored under the product name followed by :frmMain.
				Assert.Equal(new Rectangle(30, 40, 812, 534), CPreferences.GetSize(Constants.APP_PRODUCTNAME + ":frmMain"));
				// At least one refresh thread is still alive after closing, and every live one is
				// a background thread, which the runtime does not wait for when the process exits.
				Assert.Contains(refresh, t => t != null && t.IsAlive);
				Assert.All(refresh, t => Assert.True(t == null || !t.IsAlive || t.IsBackground));
			}
		}

		[Fact]
		public void CancelInTheLogOnDialogLeavesTheMainWindowDisconnected()
		{
			using (frmMain main = new frmMain())
			using (new DialogDriver(CancelLogOn()))
			{
				main.ConnectToDirServer("http://");
				Assert.Null(Get(main, "_eServer"));
				// Cancelling leaves no session, the ConnectionCanceled text, no bands and
				// Disconnect disabled.
				Assert.Equal(Messages.GetString("frmMain", "ConnectionCanceled.Msg"), StatusText(main, 0));
				Assert.Empty(BandNames(main));
				Assert.False(((MenuItem)Get(main, "mnuFile_Disconnect")).Enabled);
			}
		}

		[Fact]
		public void ReleaseNumberPicksTheEditorSetByItsRanges()
		{
			Constants.AppEditors editorBefore = CTransform.EditorVersion;
			Version appBefore = CTransform.ApplicationVersion;
			try
			{
				ServerLogon logon = new ServerLogon("http://");
				// Chains both private steps, first release text to version text, then version to
				// editor set.
				Func<string, Constants.AppEditors> map = release =>
					(Constants.AppEditors)Call(logon, "GetApplicationVersion", new Version((string)Call(logon, "GetServerVersion", release)));

				Assert.Equal(Constants.AppEditors.Editor1, map("1.0.5"));
				Assert.Equal(Constants.AppEditors.Editor1, map("2.0.199"));
				// Editor1 also covers 8.0.3, a release above the ranges of the later editor sets.
				Assert.Equal(Constants.AppEditors.Editor1, map("8.0.3"));
				Assert.Equal(Constants.AppEditors.Editor2, map("2.1.0"));
				Assert.Equal(Constants.AppEditors.Editor2, map("2.1.1.150"));
				Assert.Equal(Constants.AppEditors.Editor3, map("2.1.2"));
				Assert.Equal(Constants.AppEditors.Editor3, map("2.1.5"));
				// Mapping also sets CTransform.ApplicationVersion to the export version of the
				// chosen set: index 3 for Editor3 and index 4 for Editor4.
				Assert.Equal(new Version(ServerLogon.appExportVersions[3]), CTransform.ApplicationVersion);
				Assert.Equal(Constants.AppEditors.Editor4, map("2.2.0"));
				Assert.Equal(new Version(ServerLogon.appExportVersions[4]), CTransform.ApplicationVersion);
				// no range: the newest editor set
				Assert.Equal(Constants.AppEditors.Editor4, map("1.5"));
				Assert.Equal(Constants.AppEditors.Editor4, map("999.0"));

				// "BUILD" is dropped and a fifth part replaces the fourth
				Assert.Equal("2.1.5", Call(logon, "GetServerVersion", "2.1.5build"));
				Assert.Equal("2.1.5.33", Call(logon, "GetServerVersion", "2.1.5.0.33"));
				Assert.Equal(new Version(2, 1, 5, 33), CTransform.CurrentServerVersion);

				// a DEV build is the client's own version and the newest editor set ...
				Assert.Equal(ServerLogon.appVersions4[0].max.ToString(), Call(logon, "GetServerVersion", "2.0-dev-17"));
				Assert.Equal(Constants.AppEditors.Editor4, Call(logon, "GetApplicationVersion", new Version(2, 0)));
				// ... but only for that release: the next server tried in the same dialog is mapped by its own
				Assert.Equal(Constants.AppEditors.Editor2, map("2.1.0"));

				// a release that is no number reaches Connect's "not supported" message unparsed
				Assert.Equal("ABC", Call(logon, "GetServerVersion", "abc"));
				Assert.Throws<ArgumentException>(() => new Version("ABC"));
			}
			finally
			{
				// Restores the static editor set and application version for other tests.
				CTransform.EditorVersion = editorBefore;
				CTransform.ApplicationVersion = appBefore;
			}
		}

		[Fact]
		public void WrongPasswordOrUnknownUserIsRefusedAtTheReleaseCall()
		{
			using (StandInServer server = new StandInServer("--release", "2.2.0"))
			{
				ServerLogon logon = new ServerLogon("http://");
				// MDSS builds the metadata service for a user and URL; correct credentials read
				// the release.
				Assert.Equal("2.2.0", ((VI_MetaDataSessionService)Call(logon, "MDSS", "admin", "admin", server.Url)).getReleaseNumber());
				foreach (string[] cred in new[] { new[] { "admin", "wrong" }, new[] { "nobody", "nobody" } })
				{
					VI_MetaDataSessionService ws = (VI_MetaDataSessionService)Call(logon, "MDSS", cred[0], cred[1], server.Url);
					// Wrong credentials are refused with 401 on the first service call.
					WebException e = Assert.Throws<WebException>(() => ws.getReleaseNumber());
					Assert.Equal(HttpStatusCode.Unauthorized, ((HttpWebResponse)e.Response).StatusCode);
				}
			}
		}

		[Fact]
		public void UserWithoutAnEadmitUserOrWithoutPrivilegesIsRefused()
		{
			using (StandInServer server = new StandInServer())
			{
				string err;
				CEServer ldapOnly = new CEServer("ldaponly", "ldaponly", server.Url);
				Assert.True(ldapOnly.IsServerConfigured("127.0.0.1", out err), err);
				Assert.False(ldapOnly.IsUserAuthenticated(out err));
				// The server is configured, but this user has no eADMIT user data, so
				// authentication fails with NoWMUserInfo.
				Assert.Equal(Messages.GetString("frmLogin", "NoWMUserInfo"), err);

				CEServer guest = new CEServer("guest", "guest", server.Url);
				Assert.True(guest.IsServerConfigured("127.0.0.1", out err), err);
				Assert.True(guest.IsUserAuthenticated(out err), err);
				// The guest user is authenticated but holds no privileges; the message is
				// formatted with the user name, and the session is not connected.
				Assert.False(guest.UserHasPermissions(out err));
				Assert.Equal(string.Format(Messages.GetString("frmLogin", "NoPrivileges"), "guest"), err);
				Assert.False(guest.IsConnected);

				CEServer secadmin = new CEServer("secadmin", "secadmin", server.Url);
				Assert.True(secadmin.IsUserAuthenticated(out err) && secadmin.UserHasPermissions(out err), err);
				// secadmin holds UserView but not AgentView.
				Assert.True(secadmin.Privileges.ContainsKey("UserView"));
				Assert.False(secadmin.Privileges.ContainsKey("AgentView"));
			}
		}

		[Fact]
		public void FirstRunSetupNeedsAnLdapAdminAndInitialisesTheServer()
		{
			using (StandInServer server = new StandInServer("--not-configured"))
			{
				string err;
				CEServer secadmin = new CEServer("secadmin", "secadmin", server.Url);
				Assert.False(secadmin.IsServerConfigured("127.0.0.1", out err));
				// On an unconfigured server, secadmin is refused with a message that starts with
				// NotAuthorized formatted with an empty argument.
				Assert.StartsWith(string.Format(Messages.GetString("frmLogin", "NotAuthorized"), ""), err);

				CEServer canceled = new CEServer("admin", "admin", server.Url);
				using (DialogDriver driver = new DialogDriver(ServerSetup(DialogResult.Cancel)))
				{
					Assert.False(canceled.IsServerConfigured("127.0.0.1", out err));
					Assert.Equal(0, driver.Left);
				}
				// Cancelling the setup wizard gives LogonCanceled and leaves the server
				// unconfigured.
				Assert.Equal(Messages.GetString("frmLogin", "LogonCanceled"), err);
				Assert.False(DataSourceService(server).isDSConfigured());

				CEServer admin = new CEServer("admin", "admin", server.Url);
				using (DialogDriver driver = new DialogDriver(ServerSetup(DialogResult.OK)))
				{
					Assert.True(admin.IsServerConfigured("127.0.0.1", out err), err);
					Assert.Equal(0, driver.Left);
				}
				// Accepting the setup wizard configures the server, and admin then logs in with
				// UserEdit.
				Assert.True(DataSourceService(server).isDSConfigured());
				Assert.True(admin.IsUserAuthenticated(out err) && admin.UserHasPermissions(out err), err);
				Assert.True(admin.Privileges.ContainsKey("UserEdit"));
			}
		}

		[Fact]
		public void UpgradeRunsForAnLdapAdminWhoAcceptsIt()
		{
			using (StandInServer server = new StandInServer("--upgrade-needed"))
			{
				string err;
				// No driver runs here, so the operator's upgrade call has to finish without a
				// modal prompt, and the upgrade stays pending.
				CEServer oper = server.Login("operator", "operator", out err);
				Assert.True(oper != null, err);
				Assert.True(oper.ServerUpgrade(out err), err);
				Assert.True(DataSourceService(server).isUpgradeNeeded());

				CEServer declined = server.Login("admin", "admin", out err);
				// The admin answers No to the prompt: the call still returns true and the upgrade
				// stays pending.
				using (new DialogDriver(Answer(DialogResult.No)))
					Assert.True(declined.ServerUpgrade(out err), err);
				Assert.True(DataSourceService(server).isUpgradeNeeded());

				CEServer admin = server.Login("admin", "admin", out err);
				// The admin answers Yes to the prompt, and the upgrade is no longer pending
				// afterwards.
				using (DialogDriver driver = new DialogDriver(Answer(DialogResult.Yes)))
				{
					Assert.True(admin.ServerUpgrade(out err), err);
					Assert.Equal(0, driver.Left);
				}
				Assert.False(DataSourceService(server).isUpgradeNeeded());
			}
		}

		[Fact]
		public void StartUpFormsFindTheirResourceTables()
		{
			// Each start-up form is built once to prove it finds its resources; the main window's
			// status bar has three panels, which StatusText indexes.
			using (frmMain main = new frmMain())
			{
				Assert.Equal("frmMain", main.Name);
				Assert.NotNull(main.Menu);
				Assert.Equal(3, ((StatusBar)Get(main, "sbarMain")).Panels.Count);
			}
			using (frmLogin login = new frmLogin("http://"))
				Assert.False(string.IsNullOrEmpty(login.Text));
			// A login dialog built from a CUser starts with that user's name filled in.
			using (frmLogin ldap = new frmLogin(new CUser("admin", "admin")))
				Assert.Equal("admin", ldap.UID);
			using (frmAbout about = new frmAbout(null))
				Assert.False(string.IsNullOrEmpty(about.Text));
			using (wizNewServerInfo setup = new wizNewServerInfo())
				Assert.Equal("", setup.ServerName);
			using (frmPopUpDialog upgrade = new frmPopUpDialog())
				Assert.NotNull(upgrade.Icon);
			Assert.False(string.IsNullOrEmpty(Messages.GetString("ServerLogon", "VersionError.Msg")));
		}
	}
}
