/*
 * Tests that drive the tools and help jobs against a StandInServer and check what reaches the
 * server, the files on disk or the message boxes. Most tests log in through Login, which calls
 * private ServerLogon methods by reflection so the release-dependent versions are set. The Invoke
 * and Field helpers reach private handlers and controls of the forms. Each test instance gets its
 * own temporary folder, made in the constructor and removed in Dispose. MessageBoxCloser watches
 * the open forms on a background thread, closing message boxes and keeping their texts so modal
 * boxes never block a test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using IxveMex.eADMIT;
using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v3;
using IxveMex.UtilityLibrary.WinControls;
using Xunit;

namespace Editors.Tests
{
	/// <summary>
	/// The tools and help jobs: export and import, holidays, options, About, the version
	/// transform of import files, and the module field lists of the mapping editor.
	/// </summary>
	public class ToolsJobsTests : IDisposable
	{
		/// <summary>
		/// The GUID suffix gives each instance its own folder, and xUnit makes a new instance for
		/// every test, so files such as import.xml and import.BAK never carry over between tests.
		/// </summary>
		readonly string _dir = Path.Combine(Path.GetTempPath(), "ToolsJobsTests_" + Guid.NewGuid().ToString("N"));

		public ToolsJobsTests()
		{
			Directory.CreateDirectory(_dir);
		}

		public void Dispose()
		{
			// A failed delete is ignored so that cleanup cannot turn a passing test into a failing
			// one.
			try { Directory.Delete(_dir, true); } catch { }
		}

		/// <summary>Logs in and sets the release-dependent versions from the server's release, as
		/// ServerLogon does.</summary>
		static CEServer Login(StandInServer server)
		{
			ServerLogon logon = new ServerLogon(server.Url);
			// MDSS comes first because its session service supplies the release number that the
			// two version calls below need; new Version throws if the release string is not a
			// dotted number.
			VI_MetaDataSessionService ws = (VI_MetaDataSessionService)Invoke(logon, "MDSS", "admin", "admin", server.Url);
			string rel = (string)Invoke(logon, "GetServerVersion", ws.getReleaseNumber());
			Invoke(logon, "GetApplicationVersion", new Version(rel));
			string err;
			CEServer eServer = server.Login("admin", "admin", out err);
			// On a failed login the server's error text becomes the assertion message.
			Assert.True(eServer != null, err);
			return eServer;
		}

		static object Invoke(object target, string method, params object[] args)
		{
			// The name must match exactly one method of the runtime type, or GetMethod throws on
			// ambiguity or returns null; any exception the method throws arrives wrapped in
			// TargetInvocationException.
			return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
		}

		static object Field(object target, string name)
		{
			// Only fields visible on the runtime type are found, which does not include private
			// fields declared on a base class.
			return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
		}

		static bool HasRole(CEServer eServer, string name)
		{
			// Clearing the cache makes GetRoles ask the server again, so a delete or an import
			// made since the last read is seen.
			eServer.SecurityData.ClearCache();
			foreach (CRole role in eServer.SecurityData.GetRoles())
				if (role.Name == name)
					return true;
			return false;
		}

		[Fact]
		public void ExportThenImportBringsADeletedRoleBack()
		{
			// The stand-in's default release is in the Editor3 range, at or above that set's export
			// stamp (2.1.10.99), so the file is not newer than the server.
			using (StandInServer server = new StandInServer())
			using (MessageBoxCloser boxes = new MessageBoxCloser())
			{
				CEServer eServer = Login(server);
				string file = Path.Combine(_dir, "export.xml");

				Assert.True(new CTransmitData(eServer).StartExport(Path.Combine(_dir, "export.log"), file));
				XmlDocument doc = new XmlDocument();
				doc.Load(file);
				// ApplicationVersion was set by GetApplicationVersion during Login, so the export
				// is stamped with the server's release.
				Assert.Equal(CTransform.ApplicationVersion.ToString(), doc.DocumentElement.GetAttribute("Version"));
				Assert.NotNull(doc.SelectSingleNode("/AdminTool/Roles"));
				Assert.NotNull(doc.SelectSingleNode("/AdminTool/GroupLevelAccess"));
				// An entity mapped with no field mappings is written with an empty FieldMapping
				// element, which the import must step over to reach the sections after Mapping.
				((XmlElement)doc.SelectSingleNode("/AdminTool/Mapping/ModuleVersion/EntityMapping/Entity/FieldMapping")).IsEmpty = true;
				doc.Save(file);

				CRole analyst = null;
				// If several roles share the name, the last one listed is deleted.
				foreach (CRole role in eServer.SecurityData.GetRoles())
					if (role.Name == "Analyst")
						analyst = role;
				Assert.True(eServer.SecurityData.DeleteRole(analyst));
				Assert.False(HasRole(eServer, "Analyst"));

				// As wizImport does: bring the file to the server's version, then import the
				// chosen sections.
				TemplatesBesideTheProgram();
				string import = CTransform.GetTransformedFile(file, CTransform.CurrentServerVersion);
				// The same path comes back because the file is already at the server's version, so
				// no transform and no backup are needed.
				Assert.Equal(file, import);
				CTransmitData data = new CTransmitData(eServer);
				CTransmitData.TransmitStruct sections = new CTransmitData.TransmitStruct();
				sections.IncludeUserAccounts = true;
				sections.IncludeEquivalencies = true;
				// Every datasource found in the file is selected, so the import covers all of them
				// along with accounts and equivalencies.
				CDatasources inFile = data.GetImportDataSources(import);
				sections.SelectedDS = new CDatasource[inFile.Count];
				inFile.Values.CopyTo(sections.SelectedDS, 0);
				Assert.True(data.StartImport(Path.Combine(_dir, "import.log"), import, sections));

				Assert.True(HasRole(eServer, "Analyst"));
				// The closing box comes from the import itself; MessageBoxCloser closed it and
				// kept its text.
				Assert.Contains(boxes.Texts, t => t.Contains("completed with no Errors"));
			}
		}

		[Fact]
		public void ImportWarnsWhenUserAccountsIsUntickedWhileFoldersNeedsIt()
		{
			using (StandInServer server = new StandInServer())
			using (wizImport wiz = new wizImport(Login(server)))
			{
				CheckBox accounts = (CheckBox)Field(wiz, "chkUserAccts"), folders = (CheckBox)Field(wiz, "chkFolders");
				accounts.Checked = true;
				// Both boxes start ticked so that unticking accounts is the change that triggers
				// the dependency warning.
				folders.Checked = true;
				string warning = null;
				// The driver offers each dialog to the predicate; the message form is read and
				// closed, and any other dialog is declined.
				using (new DialogDriver(f =>
				{
					if (!(f is frmMessage)) return false;
					// lblMessage is read through frmPopUpMessage, since Field would look only at
					// the runtime type of the message form.
					warning = ((Label)typeof(frmPopUpMessage).GetField("lblMessage", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)).Text;
					f.Close();
					return true;
				}))
					accounts.Checked = false;
				// The warning lists each dependent section after a "*-" marker and names the
				// section it needs in brackets.
				Assert.Contains("*-" + folders.Text, warning);
				Assert.Contains("[" + accounts.Text + "] is required", warning);
			}
		}

		[Fact]
		public void HolidaysAreListedAddedAndRemoved()
		{
			using (StandInServer server = new StandInServer("--release", "2.2.0"))
			{
				CHolidays holidays = new CHolidays(Login(server));
				// Two holidays are added and one removed, so the list must end one longer than
				// this count.
				int before = holidays.GetHolidayDefinitions.Length;

				holidays.AddHolidays(new string[] { "2031-03-01", "2031-03-02" });
				Assert.Contains("2031-03-01", holidays.GetHolidayDefinitions);
				holidays.RemoveHolidays(new string[] { "2031-03-01" });

				string[] after = holidays.GetHolidayDefinitions;
				Assert.Equal(before + 1, after.Length);
				Assert.DoesNotContain("2031-03-01", after);
				Assert.Contains("2031-03-02", after);
			}
		}

		[Fact]
		public void FieldListsOfTwoEntitiesOpenedTogetherBothFill()
		{
			// The second entity is asked for while the first one's field request is pending. Each
			// entity has its pair of list views, as GetModuleFieldListView makes them.
			using (StandInServer server = new StandInServer())
			{
				EnterpriseData data = Login(server).Data;
				CModuleVersion mv = null;
				foreach (CModuleVersion each in data.GetModuleVersions().Values)
					if (each.WMMVG.defaultGroup)
						mv = each;
				List<ListViewEx> views = new List<ListViewEx>();
				foreach (string entity in new string[] { "SWITCH", "CELL" })
				{
					ListViewEx dimension = new ListViewEx(), other = new ListViewEx();
					// DataLoading starts true so the wait below has something to wait on until the
					// field requests finish.
					dimension.DataLoading = other.DataLoading = true;
					mv.DimensionFieldLVs.Add(entity, dimension);
					mv.NonDimensionFieldLVs.Add(entity, other);
					views.Add(dimension);
					views.Add(other);
				}
				data.CallModuleFields(mv, data.GetModuleEntities(mv.MVGName)["SWITCH"]);
				data.CallModuleFields(mv, data.GetModuleEntities(mv.MVGName)["CELL"]);
				// The wait polls every 100 ms for up to about ten seconds, then asserts whatever
				// has loaded.
				for (int i = 0; i < 100 && views.Exists(v => v.DataLoading); i++)
					Thread.Sleep(100);
				// Views are in order SWITCH dimension, SWITCH other, CELL dimension, CELL other;
				// the counts 2, 0, 1, 3 show that each entity's fields went to its own pair even
				// with both requests pending together.
				Assert.Equal(new int[] { 2, 0, 1, 3 }, views.ConvertAll(v => v.Items.Count).ToArray());
			}
		}

		[Fact]
		public void HolidayErrorsReachTheCaller()
		{
			using (StandInServer server = new StandInServer("--release", "2.2.0"))
			{
				CHolidays holidays = new CHolidays(Login(server));
				// A string that is not a date, and removing a date that was never added, must each
				// surface as an exception rather than be swallowed.
				Assert.ThrowsAny<Exception>(() => holidays.AddHolidays(new string[] { "not a date" }));
				Assert.ThrowsAny<Exception>(() => holidays.RemoveHolidays(new string[] { "2031-07-07" }));
			}
		}

		[Fact]
		public void AboutShowsTheServersKindProductReleaseAndCompany()
		{
			using (StandInServer server = new StandInServer("--release", "2.2.0"))
			using (frmAbout about = new frmAbout(Login(server)))
			{
				string text = ((TextBox)Field(about, "txtVersionInfo")).Text;
				Assert.Contains(Messages.GetString("frmAbout", "EnterpriseServer"), text);
				Assert.Contains("eADMIT Enterprise Server", text);
				Assert.Contains("2.2.0", text);
				Assert.Contains("IxveMex", text);
			}
		}

		/// <summary>The n-th URL the browser stand-in was started with (it starts on its own time).</summary>
		static string BrowserUrl(string log, int n)
		{
			for (int i = 0; i < 100 && (!File.Exists(log) || File.ReadAllLines(log).Length <= n); i++)
				Thread.Sleep(100);
			return File.ReadAllLines(log)[n];
		}

		[Fact]
		public void HelpContentsHandsTheBrowserTheLocalPageOrTheServersHelp()
		{
			string log = Path.Combine(_dir, "iexplore.log");
			string path = Environment.GetEnvironmentVariable("PATH");
			Environment.SetEnvironmentVariable("PATH", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
				"../../../../stubs/iexplore")) + Path.PathSeparator + path);
			Environment.SetEnvironmentVariable("IEXPLORE_LOG", log);
			// Both variables are read by the stub: where to log, and whether to stay running after
			// logging.
			Environment.SetEnvironmentVariable("IEXPLORE_LINGER", "1");
			// Help treats a request soon after the last one as a repeat; this field is reset to
			// MinValue before each click so every click opens the browser.
			FieldInfo last = typeof(CHelp).GetField("_lastHelpRequest", BindingFlags.Static | BindingFlags.NonPublic);
			try
			{
				using (MessageBoxCloser boxes = new MessageBoxCloser())
				using (frmMain main = new frmMain())
				using (StandInServer server = new StandInServer())
				{
					// Before any login (the log-on dialog cancelled): CHelp as the program starts it.
					typeof(CHelp).GetField("_helpURL", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
					if (typeof(CHelp).TypeInitializer != null)
						typeof(CHelp).TypeInitializer.Invoke(null, null);
					last.SetValue(null, DateTime.MinValue);
					Invoke(main, "mnuHelp_Contents_Click", main, EventArgs.Empty);
					// With no server the local page opens with no message box.
					Assert.Empty(boxes.Texts);
					string page = Path.Combine(Path.Combine(Application.StartupPath, "Help"), "ag_connection.html");
					Assert.Equal("file://" + page, BrowserUrl(log, 0));

					CEServer eServer = Login(server);
					last.SetValue(null, DateTime.MinValue);   // a second request, not a repeat
					Invoke(main, "mnuHelp_Contents_Click", main, EventArgs.Empty);
					// Once logged in, Contents opens the server's help at the start page.
					Assert.Equal(server.Url + "/help/wwhelp.html?context=help&topic=start_page", BrowserUrl(log, 1));

					eServer.Disconnect();
					last.SetValue(null, DateTime.MinValue);
					Invoke(main, "mnuHelp_Contents_Click", main, EventArgs.Empty);
					// After the disconnect the help falls back to the local page.
					Assert.Equal("file://" + page, BrowserUrl(log, 2));
					// The build ships the page beside the program (and beside this assembly).
					Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help/ag_connection.html")));
				}
			}
			finally
			{
				// The environment and the static help URL are shared by the whole process, so they
				// are restored even when an assertion fails.
				Environment.SetEnvironmentVariable("PATH", path);
				Environment.SetEnvironmentVariable("IEXPLORE_LOG", null);
				Environment.SetEnvironmentVariable("IEXPLORE_LINGER", null);
				CHelp.HelpURL = "";
			}
		}

		[Fact]
		public void OptionsUpdateSavesTheSettingsAndTheErrorBoxChoice()
		{
			bool showErrors = CPreferences.ShowErrorsAsMsgBox;
			// The current preferences are kept so the finally block can put them back.
			int rate = CPreferences.RefreshRateAgents;
			try
			{
				CPreferences.ShowErrorsAsMsgBox = true;
				using (wizTrafficCacheProperties wiz = new wizTrafficCacheProperties())
				{
					Invoke(wiz, "wizTrafficCacheProperties_Load", wiz, EventArgs.Empty);
					((CheckBox)Field(wiz, "chkDiagErrorMessages")).Checked = false;
					((NumericUpDown)Field(wiz, "nudCacheAgents")).Value = rate == 45 ? 46 : 45;
					Invoke(wiz, "wizardControl_UpdateClick", wiz, EventArgs.Empty);
				}
				Assert.False(CPreferences.ShowErrorsAsMsgBox);

				// The file holds what Update saved; reopening the wizard shows it.
				XmlDocument saved = new XmlDocument();
				// The options file sits beside the program and is named after its executable; for
				// a host X.exe it is X_options.xml.
				saved.Load(Path.Combine(Application.StartupPath, Path.GetFileNameWithoutExtension(Application.ExecutablePath)) + "_options.xml");
				Assert.Equal("False", ((XmlElement)saved.SelectSingleNode("//RefreshRate[@name='ShowErrorsAsMessageBox']")).GetAttribute("enabled"));
				Assert.Equal(rate == 45 ? "46" : "45", ((XmlElement)saved.SelectSingleNode("//RefreshRate[@name='AgentTypes']")).GetAttribute("rate"));
				using (wizTrafficCacheProperties wiz = new wizTrafficCacheProperties())
				{
					Invoke(wiz, "wizTrafficCacheProperties_Load", wiz, EventArgs.Empty);
					Assert.False(((CheckBox)Field(wiz, "chkDiagErrorMessages")).Checked);
				}
			}
			finally
			{
				CPreferences.ShowErrorsAsMsgBox = showErrors;
				CPreferences.RefreshRateAgents = rate;
				// SaveDOM writes the restored values back to the options file, so later runs start
				// from the original settings.
				CPreferences.SaveDOM();
			}
		}

		/// <summary>
		/// CTransform reads its templates from Templates beside the running program; the build
		/// puts them beside the exe and beside this test assembly, and the test host is the
		/// running program here.
		/// </summary>
		static void TemplatesBesideTheProgram()
		{
			string from = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates");
			string to = Path.Combine(Application.StartupPath, "Templates");
			Directory.CreateDirectory(to);
			// Existing templates are overwritten, so each run uses the ones the build copied
			// beside the test assembly.
			foreach (string template in Directory.GetFiles(from, "*.xslt"))
				File.Copy(template, Path.Combine(to, Path.GetFileName(template)), true);
		}

		static string WriteImportFile(string dir, string version)
		{
			string file = Path.Combine(dir, "import.xml");
			// The file holds only a Version stamp and one group, enough to check that transforms
			// keep the data.
			File.WriteAllText(file, "<?xml version=\"1.0\"?><AdminTool Version=\"" + version + "\"><Groups><WmGroup><groupName>G</groupName></WmGroup></Groups></AdminTool>");
			return file;
		}

		[Fact]
		public void AnOlderFileIsBroughtUpStepByStepAndTheOriginalKept()
		{
			TemplatesBesideTheProgram();
			string file = WriteImportFile(_dir, "2.1.0.4");

			Assert.Equal(file, CTransform.GetTransformedFile(file, new Version("2.2.0")));

			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			// 2.1.0.15, 2.1.0.18, 2.1.2.3, 2.1.99.0 and 2.2.0.1 ran; the data is kept.
			Assert.Equal("2.2.0.1", doc.DocumentElement.GetAttribute("Version"));
			Assert.Equal("G", doc.SelectSingleNode("/AdminTool/Groups/WmGroup/groupName").InnerText);
			// Before transforming, the untouched file is kept beside it with a .BAK extension,
			// still at its old version.
			Assert.Contains("2.1.0.4", File.ReadAllText(Path.Combine(_dir, "import.BAK")));
		}

		[Fact]
		public void AFileAtTheTargetVersionIsLeftAsItIs()
		{
			// No templates are copied here; a file at the target version needs none, and no backup
			// is written.
			string file = WriteImportFile(_dir, "2.1.2.0");

			Assert.Equal(file, CTransform.GetTransformedFile(file, new Version("2.1.2")));
			Assert.Contains("Version=\"2.1.2.0\"", File.ReadAllText(file));
			Assert.False(File.Exists(Path.Combine(_dir, "import.BAK")));
		}

		[Fact]
		public void AFileNewerThanTheServerIsRefused()
		{
			string file = WriteImportFile(_dir, "2.2.0.1");
			using (MessageBoxCloser boxes = new MessageBoxCloser())
			{
				// An empty string means the transform was refused; the box explains why and the
				// file is left as it was.
				Assert.Equal("", CTransform.GetTransformedFile(file, new Version("2.1.5")));
				Assert.Contains(boxes.Texts, t => t.Contains("greater than the target system version"));
			}
			Assert.Contains("Version=\"2.2.0.1\"", File.ReadAllText(file));
		}
	}

	/// <summary>
	/// Closes the message boxes the code under test shows (export and import end with one, a
	/// refused transform shows one), keeping their texts.
	/// </summary>
	sealed class MessageBoxCloser : IDisposable
	{
		readonly Thread _thread;
		volatile bool _stop;
		/// <summary>
		/// Filled on the watcher thread under a lock on the list itself.
		/// </summary>
		public readonly List<string> Texts = new List<string>();

		public MessageBoxCloser()
		{
			_thread = new Thread(Run);
			// A background thread cannot keep the test process alive if Dispose is never reached.
			_thread.IsBackground = true;
			_thread.Start();
		}

		void Run()
		{
			while (!_stop)
			{
				Thread.Sleep(100);
				try
				{
					foreach (Form f in new List<Form>(EnumerateForms()))
					{
						// Boxes are spotted by type name, and only once they are shown and have a
						// handle, since Invoke needs one.
						if (!f.GetType().Name.Contains("MessageBox") || !f.IsHandleCreated || !f.Visible)
							continue;
						Form box = f;
						// The close runs on the box's own UI thread; Visible is checked again
						// there because the box may have closed since the check above.
						box.Invoke(new MethodInvoker(delegate
						{
							if (box.Visible)
							{
								lock (Texts) Texts.Add(BoxText(box));
								box.Close();
							}
						}));
					}
				}
				catch (Exception)
				{
					// The form list changed while it was read; try again.
				}
			}
		}

		static IEnumerable<Form> EnumerateForms()
		{
			List<Form> forms = new List<Form>();
			// OpenForms is copied into a list before the caller walks it, so forms opening or
			// closing later cannot disturb the loop.
			foreach (Form f in Application.OpenForms)
				forms.Add(f);
			return forms;
		}

		static string BoxText(Form box)
		{
			// Mono's message box keeps its text in a field rather than in a child control.
			foreach (FieldInfo fi in box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
				if (fi.FieldType == typeof(string) && fi.Name.IndexOf("text", StringComparison.OrdinalIgnoreCase) >= 0)
				{
					string s = fi.GetValue(box) as string;
					if (!String.IsNullOrEmpty(s))
						return s;
				}
			return box.Text;
		}

		public void Dispose()
		{
			_stop = true;
			// Join waits for the current pass to finish, so no box is closed or recorded after
			// Dispose returns.
			_thread.Join();
		}
	}
}
