/*
 * Fills two lists of agent activities from CAgentData when the form loads, and reloads them on
 * Refresh. Run and Cancel send the ids of the selected current activities to the server and reload
 * only if the call succeeded. Log, or a double-click on a past activity, opens that activity's run
 * log in a modal box. The selected tab decides which toolbar buttons are enabled. Server errors
 * are read from LastServerCallError after the calls and shown as status messages.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v3.WebServices.WmAgentActivity;

namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// Editor for agent activities: the current ones, which can be run or cancelled, and the past
	/// ones, whose run log opens in frmAgentActivityLog.
	/// </summary>
	public class frmAgentActivities : frmEditor
	{
		private CEServer _eServer;
		private string _className;
		private ToolBar toolBar;
		private ToolBarButton tbbRefresh;
		private ToolBarButton tbbRun;
		private ToolBarButton tbbCancel;
		private ToolBarButton tbbLog;
		private TabControl tabs;
		private TabPage tabCurrent;
		private TabPage tabPast;
		private ListView lvCurrent;
		private ListView lvPast;

		public frmAgentActivities(CEServer server)
		{
			_eServer = server;
			_className = this.GetType().Name;
			InitializeComponent();
			this.Icon = Constants.APP_ICON;
			// Loading waits for the Load event, so no server call happens when the form is only
			// constructed.
			this.Load += new EventHandler(frmAgentActivities_Load);
		}

		private void InitializeComponent()
		{
			this.toolBar = new ToolBar();
			this.tbbRefresh = new ToolBarButton("Refresh");
			this.tbbRun = new ToolBarButton("Run");
			this.tbbCancel = new ToolBarButton("Cancel");
			this.tbbLog = new ToolBarButton("Log");
			this.tabs = new TabControl();
			this.tabCurrent = new TabPage("Current activities");
			this.tabPast = new TabPage("Past activities");
			this.lvCurrent = NewList(new string[] { "Id", "Agent type", "Data source", "Entity", "State", "Run", "Attempt", "Start", "Data start", "Data end" });
			this.lvPast = NewList(new string[] { "Id", "Run", "Agent type", "Data source", "Entity", "State", "Attempt", "Start", "End", "Message" });

			this.toolBar.Appearance = ToolBarAppearance.Flat;
			this.toolBar.TextAlign = ToolBarTextAlign.Right;
			this.toolBar.Buttons.AddRange(new ToolBarButton[] { tbbRefresh, tbbRun, tbbCancel, tbbLog });
			this.toolBar.ButtonClick += new ToolBarButtonClickEventHandler(toolBar_ButtonClick);
			this.tabCurrent.Controls.Add(lvCurrent);
			this.tabPast.Controls.Add(lvPast);
			this.tabs.Dock = DockStyle.Fill;
			this.tabs.TabPages.AddRange(new TabPage[] { tabCurrent, tabPast });
			this.tabs.SelectedIndexChanged += new EventHandler(tabs_SelectedIndexChanged);
			this.lvPast.DoubleClick += new EventHandler(lvPast_DoubleClick);

			this.Text = "Agent Activities";
			this.ClientSize = new Size(700, 400);
			this.Controls.Add(this.tabs);
			this.Controls.Add(this.toolBar);
		}

		private static ListView NewList(string[] columns)
		{
			ListView lv = new ListView();
			lv.Dock = DockStyle.Fill;
			lv.View = View.Details;
			lv.FullRowSelect = true;
			lv.HideSelection = false;
			foreach (string col in columns)
				lv.Columns.Add(col, 90, HorizontalAlignment.Left);
			return lv;
		}

		private void frmAgentActivities_Load(object sender, EventArgs e)
		{
			LoadActivities();
		}

		private void LoadActivities()
		{
			CAgentData data = _eServer.AgentData;
			// Both lists are cleared before they are refilled so a reload does not duplicate rows.
			// A null array from the server leaves its list empty.
			lvCurrent.Items.Clear();
			WmCurrentAgentActivity[] current = data.GetCurrentAgentActivities();
			if (current != null)
			{
				foreach (WmCurrentAgentActivity a in current)
				{
					ListViewItem lvi = new ListViewItem(new string[] { a.activityId.ToString(), a.agentType, a.dataSource, a.entity, a.state, a.currentRun, a.currentAttempt, a.startTime, a.dataStart, a.dataEnd });
					// The server object kept in Tag is what SelectedCurrentIds and ShowLog read
					// back.
					lvi.Tag = a;
					lvCurrent.Items.Add(lvi);
				}
			}
			lvPast.Items.Clear();
			WmPastAgentActivity[] past = data.GetPastAgentActivities();
			if (past != null)
			{
				foreach (WmPastAgentActivity a in past)
				{
					ListViewItem lvi = new ListViewItem(new string[] { a.activityId.ToString(), a.runNumber.ToString(), a.agentType, a.dataSource, a.entity, a.state, a.attempt.ToString(), a.startTime, a.endTime, a.finalMessage });
					lvi.Tag = a;
					lvPast.Items.Add(lvi);
				}
			}
			// The error is checked once, after both lists are read. On success the status reads,
			// for example, "3 current, 12 past activities". On error it shows the error message
			// instead of the counts.
			if (!ReportError(data))
				RaiseStatusMessage(new CStatusMessageArgs(lvCurrent.Items.Count + " current, " + lvPast.Items.Count + " past activities", CStatusMessageArgs.AlertLevels.Normal));
			UpdateButtons();
		}

		private void UpdateButtons()
		{
			// Run and Cancel act on the current list and Log on the past list, so the buttons
			// follow the tab shown.
			bool onCurrent = tabs.SelectedTab == tabCurrent;
			tbbRun.Enabled = onCurrent;
			tbbCancel.Enabled = onCurrent;
			tbbLog.Enabled = !onCurrent;
		}

		/// <summary>
		/// Returns true and posts the error message when the last server call failed. Callers go on
		/// only when it returns false.
		/// </summary>
		private bool ReportError(CAgentData data)
		{
			if (data.LastServerCallError == null)
				return false;
			RaiseStatusMessage(new CStatusMessageArgs(data.LastServerCallErrorMsg, CStatusMessageArgs.AlertLevels.Error));
			return true;
		}

		private int[] SelectedCurrentIds()
		{
			ArrayList ids = new ArrayList();
			foreach (ListViewItem lvi in lvCurrent.SelectedItems)
				ids.Add(((WmCurrentAgentActivity)lvi.Tag).activityId);
			// ToArray with typeof(int) turns the boxed ids into an int array. With no selection
			// the array is empty.
			return (int[])ids.ToArray(typeof(int));
		}

		private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			if (e.Button == tbbRefresh)
			{
				LoadActivities();
			}
			else if (e.Button == tbbRun || e.Button == tbbCancel)
			{
				int[] ids = SelectedCurrentIds();
				if (ids.Length == 0)
				{
					RaiseStatusMessage(new CStatusMessageArgs("Select one or more current activities", CStatusMessageArgs.AlertLevels.Warning));
					return;
				}
				if (e.Button == tbbRun)
					_eServer.AgentData.RunAgentActivity(ids);
				else
					_eServer.AgentData.StopAgentActivity(ids);
				// The reload runs only on success, so an error message is not replaced by the
				// counts.
				if (!ReportError(_eServer.AgentData))
					LoadActivities();
			}
			else if (e.Button == tbbLog)
			{
				ShowLog();
			}
		}

		private void tabs_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateButtons();
		}

		private void lvPast_DoubleClick(object sender, EventArgs e)
		{
			ShowLog();
		}

		private void ShowLog()
		{
			// Only the first selected past activity is used. With no selection, Log and a
			// double-click do nothing.
			if (lvPast.SelectedItems.Count == 0)
				return;
			WmPastAgentActivity a = (WmPastAgentActivity)lvPast.SelectedItems[0].Tag;
			// The activity id and run number pick which log the box shows. ShowDialog blocks until
			// that box is closed.
			frmAgentActivityLog log = new frmAgentActivityLog(_eServer, a.activityId, a.runNumber);
			log.ShowDialog(this);
		}
	}
}
