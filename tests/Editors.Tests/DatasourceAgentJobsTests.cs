/*
 * Drives the data-source and agent editors end to end against a StandInServer started for each
 * test. Each test logs in through server.Login to get a CEServer, then works through its
 * DatasourceData and AgentData objects. Where a form holds the logic, the test reaches that form's
 * private controls and handlers by reflection. After a change the tests read back what the server
 * holds, often after ClearCache, so an assertion checks the stored value rather than the object
 * just edited. Refusals show in LastServerCallError and LastServerCallErrorMsg, and a later
 * successful call sets the error back to null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Forms;
using IxveMex.eADMIT.Editors_v3;
using IxveMex.eADMIT.Editors_v3.WebServices.WmAgentActivity;
using IxveMex.eADMIT.Editors_v3.WebServices.WmDataSource;
using Xunit;

namespace Editors.Tests
{
	/// <summary>
	/// The data-source and agent jobs (enterprise servers, remote servers, agent data sources, agent
	/// activities) through the CEServer that login hands out, and the rules they rest on.
	/// </summary>
	public class DatasourceAgentJobsTests
	{
		/// <summary>
		/// Instance members of any visibility, so Field and the handler lookups can reach the
		/// private controls and event handlers of forms and wizards; static members are not
		/// searched.
		/// </summary>
		const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

		/// <summary>
		/// A null session fails the test with the server's error text, so every later step can use
		/// the session without checking for null.
		/// </summary>
		static CEServer Login(StandInServer server)
		{
			string err;
			CEServer eServer = server.Login("admin", "admin", out err);
			Assert.True(eServer != null, err);
			return eServer;
		}

		/// <summary>The data source as the server holds it now (the cache is merged from a fresh read).</summary>
		static WmDataSourceValue Stored(CEServer eServer, string name)
		{
			// The tests rely on the indexer giving null for a name the server no longer holds;
			// Stored passes that on as null, and that null is how a delete is proven.
			CDatasource ds = eServer.DatasourceData.GetDatasources()[name];
			return ds == null ? null : ds.WmDSV;
		}

		/// <summary>
		/// The search walks from the runtime type up through its base types because GetField with
		/// these flags does not return private fields declared on a base class. The first match
		/// wins, so a derived field hides a base field of the same name.
		/// </summary>
		static object Field(object target, string name)
		{
			for (Type t = target.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, Any);
				if (f != null) return f.GetValue(target);
			}
			// When the walk reaches past object with no match, the exception names the runtime
			// type and field, so a renamed control fails by name instead of as a bad cast on null.
			throw new MissingFieldException(target.GetType().Name, name);
		}

		static void Finish(Form wizard)
		{
			// Calls the private finish handler with the wizard as sender, which runs the save path
			// without showing the wizard or clicking through its pages.
			wizard.GetType().GetMethod("OnFinishClick", Any).Invoke(wizard, new object[] { wizard, EventArgs.Empty });
		}

		static wizNewDatasource NewDatasourceWizard(CEServer eServer, string name)
		{
			wizNewDatasource wiz = new wizNewDatasource(eServer);
			wiz.DSName = name;
			wiz.DSDescription = name + " region";
			wiz.FxDSPort = "11330";
			wiz.WmPMAdminPort = "11331";
			wiz.UserName = "pm";
			wiz.Password = "pm";
			wiz.DSConnectionString = CDatasource.MakeJDBCConnectionString("db-" + name, "1521", "PM");
			return wiz;
		}

		// ------------------------------------------------------------------ the jobs

		[Fact]
		public void EnterpriseServersJob_AddsEditsTestsAndDeletesGlobalDataSources()
		{
			using (StandInServer server = new StandInServer())
			{
				CEServer eServer = Login(server);
				// LAB is already there after login, before any add.
				Assert.NotNull(eServer.DatasourceData.GetDatasources()["LAB"]);

				wizNewDatasource add = NewDatasourceWizard(eServer, "EAST");
				Finish(add);
				// Finish returns nothing, so success shows only as LastServerCallError staying
				// null.
				Assert.Null(eServer.DatasourceData.LastServerCallError);
				Assert.Equal("EAST", add.Datasource.Name);
				WmDataSourceValue east = Stored(eServer, "EAST");
				// A data source made in the global store wizard is not yet configured on the
				// enterprise server.
				Assert.False(east.configuredOnEnterpriseServer);
				Assert.Equal("jdbc:oracle:thin:@db-EAST:1521:PM", east.JDBCUrl);

				// The constructor that also takes a data source opens the wizard on an existing
				// one, so Finish saves the changes to it.
				wizNewDatasource props = new wizNewDatasource(eServer, add.Datasource);
				props.DSDescription = "East, edited";
				props.FxDSPort = "11340";
				Finish(props);
				Assert.Null(eServer.DatasourceData.LastServerCallError);
				// Dropping the cache makes the next read come from the server, so the checks see
				// the saved description and port and not the edited local copy.
				eServer.DatasourceData.ClearCache();
				Assert.Equal("East, edited", Stored(eServer, "EAST").description);
				Assert.Equal("11340", Stored(eServer, "EAST").fxDsPort);

				Assert.True(eServer.DatasourceData.TestDatasouce(eServer.DatasourceData.GetDatasources()["EAST"]));

				// EAST may leave the global store because it was never put on the enterprise
				// server; NORTH, which is on it, is refused in the error-path test.
				eServer.DatasourceData.RemoveDatasourceFromGlobalStore(eServer.DatasourceData.GetDatasources()["EAST"]);
				Assert.Null(eServer.DatasourceData.LastServerCallError);
				Assert.Null(Stored(eServer, "EAST"));
			}
		}

		[Fact]
		public void RemoteServersJob_AddsThreeThroughTheWizardKeepingPageValuesThenDeletesAndRestores()
		{
			using (StandInServer server = new StandInServer())
			{
				CEServer eServer = Login(server);
				// A new one made with "New..." inside the add wizard, next to LAB and ARCHIVE from the
				// global store.
				Finish(NewDatasourceWizard(eServer, "CENTRAL"));
				// Each name gets a different maximum, so a wrong value saved under a name would
				// show in the check after the form closes.
				Dictionary<string, int> agents = new Dictionary<string, int> { { "LAB", 3 }, { "ARCHIVE", 5 }, { "CENTRAL", 7 } };
				List<string> pages = new List<string>();
				bool samePages = false;
				// The step runs inside a timer callback, so an exception there is kept and
				// asserted after the modal call returns.
				Exception fault = null;

				using (frmDatasources form = new frmDatasources(eServer))
				{
					form.Show();
					// The step waits for the add wizard and returns false for any other form, so
					// the driver keeps polling until that wizard opens.
					using (DialogDriver driver = new DialogDriver(f =>
					{
						wizAddDatasource wiz = f as wizAddDatasource;
						if (wiz == null) return false;
						try
						{
							// Selecting the three names in the list gives the wizard one extra
							// page per data source, so four pages in all.
							foreach (ListViewItem lvi in ((ListView)Field(wiz, "lvDatasources")).Items)
								lvi.Selected = agents.ContainsKey(lvi.Text);
							WizardControl wc = (WizardControl)Field(wiz, "wizardControl");
							// Page 0 is the selection page. The order of pages 1 to 3 is not fixed
							// by the test, so the name is read from each page's label.
							for (int page = 1; page <= agents.Count; page++)
							{
								wc.SelectedIndex = page;
								// The page label names the data source, and that name keys into
								// agents; a name outside the three throws into the catch.
								string name = ((Label)Field(wiz, "txtDatasource")).Text;
								pages.Add(name);
								((NumericUpDown)Field(wiz, "numMaxAgents")).Value = agents[name];
								((CheckBox)Field(wiz, "chkEnabled")).Checked = true;
								// A refresh of the data-source cache (New... and each add start one)
								// while the user reads the page.
								eServer.DatasourceData.GetDatasources();
							}
							// Every added page is made like the first, with every field on it.
							samePages = wc.WizardPages.Count == 4 && wc.WizardPages[3].Title == wc.WizardPages[1].Title
								&& ((Label)Field(wiz, "label1")).Parent == wc.WizardPages[3];
							// Finishing inside the step saves every page and closes the wizard,
							// which ends the modal loop that the toolbar click started.
							Finish(wiz);
						}
						catch (Exception e)
						{
							fault = e;
							// Cancel closes the wizard, so the blocked toolbar call can return and
							// the kept fault can be asserted.
							wiz.DialogResult = DialogResult.Cancel;
						}
						// Returns true even after a failure, so the step is used up and the loop
						// does not wait forever.
						return true;
					}))
					{
						// Runs the toolbar handler as the tbb_AddDS button would; the call blocks
						// in the wizard's modal loop until the driver's step closes it.
						form.GetType().GetMethod("OnToolBarButtonClick", Any).Invoke(form,
							new object[] { form, new ToolBarButtonClickEventArgs((ToolBarButton)Field(form, "tbb_AddDS")) });
						// Zero steps left proves the wizard opened and the step ran.
						Assert.Equal(0, driver.Left);
					}
					Assert.Null(fault);
					// Both lists are compared sorted because page order is not fixed; equal sorted
					// sequences also mean each name had exactly one page.
					Assert.Equal(agents.Keys.OrderBy(n => n), pages.OrderBy(n => n));
					Assert.True(samePages);
					ListView list = (ListView)Field(form, "lvDatasources");
					foreach (string name in agents.Keys)
						Assert.Contains(list.Items.Cast<ListViewItem>(), lvi => lvi.Text == name);
				}
				foreach (KeyValuePair<string, int> added in agents)
				{
					// Added through frmDatasources, each data source is on the enterprise server,
					// active, and holds the maximum entered on its page.
					Assert.True(Stored(eServer, added.Key).configuredOnEnterpriseServer);
					Assert.True(Stored(eServer, added.Key).active);
					Assert.Equal(added.Value, Stored(eServer, added.Key).maxAgents);
				}

				// Delete as frmDatasources does: disable, then remove; it stays "delete pending".
				CDatasource lab = eServer.DatasourceData.GetDatasources()["LAB"];
				// Deleting from the enterprise server takes two steps, first saving the data
				// source inactive and then removing it; the server keeps the row and marks it
				// deleted.
				lab.WmDSV.active = false;
				eServer.DatasourceData.ModifyDatasourceLocal(lab);
				eServer.DatasourceData.RemoveDatasourceFromEnterprise(lab);
				Assert.Null(eServer.DatasourceData.LastServerCallError);
				Assert.True(Stored(eServer, "LAB").deleted);

				// Add on a delete-pending row restores it.
				lab = eServer.DatasourceData.GetDatasources()["LAB"];
				// Clearing deleted on a freshly read copy and saving it brings LAB back, still
				// configured on the enterprise server.
				lab.WmDSV.deleted = false;
				eServer.DatasourceData.ModifyDatasourceLocal(lab);
				Assert.Null(eServer.DatasourceData.LastServerCallError);
				Assert.False(Stored(eServer, "LAB").deleted);
				Assert.True(Stored(eServer, "LAB").configuredOnEnterpriseServer);
			}
		}

		[Fact]
		public void AgentDatasourcesJob_ListsStatisticsAndSavesEdits()
		{
			using (StandInServer server = new StandInServer())
			{
				CEServer eServer = Login(server);
				CAgentData agents = eServer.AgentData;
				Assert.NotNull(agents.AgentTypes["Collector"]);
				CDSAgent summarizer = agents.DatasourceAgentsCollection["NORTH"]["Summarizer"];
				// Blackout values keep only a time of day, here 02:00 for NORTH's Summarizer.
				Assert.Equal(new TimeSpan(2, 0, 0), summarizer.BlackoutStart1.TimeOfDay);

				// The argument is a period in minutes, as the statistics test's 1440 for a day
				// shows. One value comes back per statistics type, in the order DataSource, Agent,
				// AgentDataSource.
				WmAgentStatsValue[] stats = agents.GetAgentStatistics(15);
				Assert.Null(agents.LastServerCallError);
				Assert.Equal(new[] { "DataSource", "Agent", "AgentDataSource" }, Array.ConvertAll(stats, s => s.statsType));

				CEntityAgentType collector = agents.AgentTypes["Collector"];
				collector.MaxPoolSize = 12;
				collector.MaxRetry = 4;
				// Written as a TimeSpan and read back through SchedulePeriod in whole minutes:
				// 0:30:00 comes back as 30.
				collector.SchedulePeriodTS = new TimeSpan(0, 30, 0);
				agents.ModifyEntityAgent(collector);
				Assert.Null(agents.LastServerCallError);

				summarizer.MaxPoolSize = 5;
				// The date part is only a carrier; the read-back checks compare TimeOfDay alone.
				summarizer.BlackoutStart1 = new DateTime(1, 1, 1, 22, 0, 0);
				summarizer.BlackoutEnd1 = new DateTime(1, 1, 1, 23, 30, 0);
				agents.ModifyDSAgent(summarizer);
				Assert.Null(agents.LastServerCallError);

				CDatasource north = eServer.DatasourceData.GetDatasources()["NORTH"];
				north.WmDSV.maxAgents = 9;
				eServer.DatasourceData.ModifyDatasourceLocal(north);
				Assert.Null(eServer.DatasourceData.LastServerCallError);

				// Reloading from the server makes the checks below read stored values instead of
				// the objects just edited.
				agents.ClearCache();
				Assert.Equal(12, agents.AgentTypes["Collector"].MaxPoolSize);
				Assert.Equal(4, agents.AgentTypes["Collector"].MaxRetry);
				Assert.Equal(30, agents.AgentTypes["Collector"].SchedulePeriod);
				CDSAgent stored = agents.DatasourceAgentsCollection["NORTH"]["Summarizer"];
				Assert.Equal(5, stored.MaxPoolSize);
				Assert.Equal(new TimeSpan(22, 0, 0), stored.BlackoutStart1.TimeOfDay);
				Assert.Equal(new TimeSpan(23, 30, 0), stored.BlackoutEnd1.TimeOfDay);
				Assert.Equal(9, Stored(eServer, "NORTH").maxAgents);

				// An emptied "Max agents" cell ended with Return gives back a number, which the
				// server then holds too.
				using (frmAgentDatasources form = new frmAgentDatasources(eServer))
				{
					TreeListView tree = (TreeListView)Field(form, "tlvEntities");
					// FindNodeByTag finds the tree row whose tag is the SOUTH Loader agent object.
					TreeListViewItem loader = TreeListViewItem.FindNodeByTag(tree.Items, agents.DatasourceAgentsCollection["SOUTH"]["Loader"]);
					int max = tree.Columns.IndexOf((ColumnHeader)Field(form, "colMaxAgents"));
					loader.Parent.Expand();
					loader.BeginEdit(max);
					// Single fails the test if editing put no NumericTextBox, or more than one,
					// into the tree's controls.
					Control editor = tree.Controls.Cast<Control>().Single(c => c is IxveMex.UtilityLibrary.WinControls.NumericTextBox);
					editor.Text = "";
					// OnKeyDown is protected on Control, so it is invoked by reflection to deliver
					// Return as a key press would.
					typeof(Control).GetMethod("OnKeyDown", Any).Invoke(editor, new object[] { new KeyEventArgs(Keys.Enter) });
					// The emptied cell ends as 0 in the tree instead of staying blank.
					Assert.Equal("0", loader.SubItems[max].Text);
				}
				agents.ClearCache();
				// After a reload the 0 is also the stored pool size.
				Assert.Equal(0, agents.DatasourceAgentsCollection["SOUTH"]["Loader"].MaxPoolSize);
			}
		}

		[Fact]
		public void AgentActivitiesJob_RunsCancelsAndShowsARunLog()
		{
			// Started with --run-seconds 60; the test expects both activities still Running right
			// after the run call.
			using (StandInServer server = new StandInServer("--run-seconds", "60"))
			{
				CEServer eServer = Login(server);
				CAgentData agents = eServer.AgentData;
				// Counted before the run, so the check after the cancel measures only the entries
				// the cancel added.
				int pastBefore = agents.GetPastAgentActivities().Length;

				agents.RunAgentActivity(new int[] { 101, 103 });
				Assert.Null(agents.LastServerCallError);
				WmCurrentAgentActivity[] current = agents.GetCurrentAgentActivities();
				Assert.Equal("Running", Array.Find(current, a => a.activityId == 101).state);
				Assert.Equal("Running", Array.Find(current, a => a.activityId == 103).state);

				agents.StopAgentActivity(new int[] { 103 });
				Assert.Null(agents.LastServerCallError);
				current = agents.GetCurrentAgentActivities();
				Assert.Equal("Cancelled", Array.Find(current, a => a.activityId == 103).state);
				WmPastAgentActivity[] past = agents.GetPastAgentActivities();
				// One new past entry is expected, which is the cancelled run of 103.
				Assert.Equal(pastBefore + 1, past.Length);
				// The past entry supplies the run number that the log window takes.
				WmPastAgentActivity cancelled = Array.Find(past, p => p.activityId == 103 && p.state == "Cancelled");
				Assert.NotNull(cancelled);

				// The drill-down: the log of that run in frmAgentActivityLog's grid.
				using (frmAgentActivityLog log = new frmAgentActivityLog(eServer, cancelled.activityId, cancelled.runNumber))
				{
					// The log window's private table must hold rows, and every row must belong to
					// the run that was opened.
					System.Data.DataTable table = (System.Data.DataTable)Field(log, "_dtActivityLog");
					Assert.NotEmpty(table.Rows);
					foreach (System.Data.DataRow row in table.Rows)
						Assert.Equal(cancelled.runNumber, Convert.ToInt32(row["runNumber"]));
				}
			}
		}

		// ------------------------------------------------------------------ rules and error paths

		[Fact]
		public void GlobalDataSources_RefusalsSurfaceInLastServerCallError()
		{
			using (StandInServer server = new StandInServer())
			{
				CEServer eServer = Login(server);
				CDatasourceData data = eServer.DatasourceData;
				// Counted first, so the refusal below can be shown to leave the cache unchanged.
				int count = data.GetDatasources().Count;

				// A duplicate name: no data source comes back, the cache is unchanged.
				WmDataSourceValue dup = new WmDataSourceValue();
				dup.name = "LAB";
				// A refused create returns null, and the server's message names the duplicate.
				Assert.Null(data.CreateDatasourceGlobal(dup));
				Assert.Contains("LAB", data.LastServerCallErrorMsg);
				Assert.Equal(count, data.GetDatasources().Count);

				// One configured on the enterprise server cannot leave the global store.
				data.RemoveDatasourceFromGlobalStore(data.GetDatasources()["NORTH"]);
				Assert.NotNull(data.LastServerCallError);
				Assert.NotNull(Stored(eServer, "NORTH"));

				// A failed connection test is false with the reason; a passed one clears it.
				Assert.False(data.TestDatasouce(data.GetDatasources()["WEST"]));
				Assert.Contains("refused", data.LastServerCallErrorMsg);
				Assert.True(data.TestDatasouce(data.GetDatasources()["SOUTH"]));
				Assert.Null(data.LastServerCallError);
			}
		}

		[Fact]
		public void DataSourceFlags_GlobalCreateIsNotLocal_LocalDeleteLeavesAfterTheDelay()
		{
			// Started with --delete-delay 0; the test expects SOUTH to be off the enterprise
			// server right after its remove call.
			using (StandInServer server = new StandInServer("--delete-delay", "0"))
			{
				CEServer eServer = Login(server);
				CDatasourceData data = eServer.DatasourceData;
				WmDataSourceValue v = new WmDataSourceValue();
				v.name = "EAST";
				v.configuredOnEnterpriseServer = true;
				v.enterpriseServer = true;
				// Both flags set to true are dropped by a global create: the result is neither
				// configured on the enterprise server nor is it the enterprise server.
				CDatasource east = data.CreateDatasourceGlobal(v);
				Assert.False(east.WmDSV.configuredOnEnterpriseServer);
				Assert.False(east.EnterpriseServer);

				// The enterprise server's own data source cannot be removed from it.
				data.RemoveDatasourceFromEnterprise(data.GetDatasources()["ENTERPRISE"]);
				Assert.NotNull(data.LastServerCallError);

				// An ordinary data source can be removed from the enterprise server, which the
				// refusal above does not allow for ENTERPRISE.
				data.RemoveDatasourceFromEnterprise(data.GetDatasources()["SOUTH"]);
				Assert.Null(data.LastServerCallError);
				WmDataSourceValue south = Stored(eServer, "SOUTH");
				Assert.False(south.configuredOnEnterpriseServer);
				// Off the enterprise server it may now leave the global store.
				data.RemoveDatasourceFromGlobalStore(data.GetDatasources()["SOUTH"]);
				Assert.Null(data.LastServerCallError);
				Assert.Null(Stored(eServer, "SOUTH"));
			}
		}

		[Fact]
		public void AgentEdits_InvalidValuesAreRefused()
		{
			using (StandInServer server = new StandInServer())
			{
				CEServer eServer = Login(server);
				CAgentData agents = eServer.AgentData;

				// Loader's pool size is fixed (CanChangePoolSize false, so the form does not offer it).
				CEntityAgentType loader = agents.AgentTypes["Loader"];
				// The type reports it cannot change its pool size, and the server refuses the
				// change as well.
				Assert.False(loader.CanChangePoolSize);
				loader.MaxPoolSize = loader.MaxPoolSize + 1;
				agents.ModifyEntityAgent(loader);
				Assert.NotNull(agents.LastServerCallError);

				CDSAgent collector = agents.DatasourceAgentsCollection["SOUTH"]["Collector"];
				// A negative pool size is refused, and so is a negative maxAgents on the data
				// source below.
				collector.MaxPoolSize = -1;
				agents.ModifyDSAgent(collector);
				Assert.NotNull(agents.LastServerCallError);

				CDatasource south = eServer.DatasourceData.GetDatasources()["SOUTH"];
				south.WmDSV.maxAgents = -2;
				eServer.DatasourceData.ModifyDatasourceLocal(south);
				Assert.NotNull(eServer.DatasourceData.LastServerCallError);

				// Blackouts are seconds of the day: the last second is accepted.
				collector.MaxPoolSize = 3;
				// A blackout bound is a second of the day, and 23:59:59, which is 86399 seconds,
				// is the highest value and is accepted. The pool size was put back to 3 first, so
				// only the blackout is being tested.
				collector.BlackoutEnd2 = new DateTime(1, 1, 1, 23, 59, 59);
				agents.ModifyDSAgent(collector);
				Assert.Null(agents.LastServerCallError);
			}
		}

		[Fact]
		public void AgentStatistics_CountRunsOfThePeriodOnly()
		{
			using (StandInServer server = new StandInServer())
			{
				CEServer eServer = Login(server);
				CAgentData agents = eServer.AgentData;
				// Totals over a 1440-minute period and over a 1-minute period.
				WmAgentStats dayTotal = Total(agents.GetAgentStatistics(1440));
				WmAgentStatsValue[] minute = agents.GetAgentStatistics(1);
				// The runs column is found by name in the keys of the first statistics type and
				// then used as an index into the totals row.
				int runs = Array.IndexOf(minute[0].colKeys, "runs");
				// The day must count more runs than the last minute, so runs outside the period
				// are left out of the count.
				Assert.True(int.Parse(dayTotal.data[runs]) > int.Parse(Total(minute).data[runs]));
			}
		}

		/// <summary>
		/// Takes the DataSource statistics and, within them, the row with no data source name,
		/// which the test uses as the total over all data sources.
		/// </summary>
		static WmAgentStats Total(WmAgentStatsValue[] stats)
		{
			WmAgentStatsValue byDs = Array.Find(stats, s => s.statsType == "DataSource");
			return Array.Find(byDs.agentStats, s => s.dataSourceName == null);
		}

		[Fact]
		public void AgentActivities_RunNeedsAnEnabledDataSourceAndKnownIds()
		{
			using (StandInServer server = new StandInServer())
			{
				CEServer eServer = Login(server);
				CAgentData agents = eServer.AgentData;
				agents.RunAgentActivity(new int[] { 105 });   // WEST is disabled
				// The refusal message names the disabled data source.
				Assert.Contains("WEST", agents.LastServerCallErrorMsg);
				// An unknown activity id is refused.
				agents.StopAgentActivity(new int[] { 999 });
				Assert.NotNull(agents.LastServerCallError);
				// A run number the activity does not have gives null and sets an error.
				Assert.Null(agents.GetAgentActivityLogs(101, 99));
				Assert.NotNull(agents.LastServerCallError);
			}
		}
	}
}
