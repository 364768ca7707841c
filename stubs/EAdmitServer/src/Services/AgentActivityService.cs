// Stand-in for the eADMIT server: WmAgentActivity (/axis/services/WmAgentActivity). Scheduled
// agent activities, their runs and run logs; run and cancel requests. A run lasts
// ActivityRunSeconds (data file) and then completes (ServerState.Advance).

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using EAdmitServer.State;

namespace EAdmitServer.Services
{
    using IxveMex.eADMIT.Editors_v3.WebServices.WmAgentActivity;

    public sealed class AgentActivityService
    {
        readonly ServerState _s;

        public AgentActivityService(ServerState state) { _s = state; }

        public WmCurrentAgentActivity[] getCurrentAgentActivities()
        {
            DateTime now = _s.Now;
            return _s.Activities.Select(a =>
            {
                RunRec r = a.Current;
                return new WmCurrentAgentActivity
                {
                    activityId = a.ActivityId,
                    agentType = a.AgentType,
                    dataSource = a.DataSource,
                    entity = a.Entity,
                    monitorLabel = a.MonitorLabel,
                    dataStart = a.DataStart,
                    dataEnd = a.DataEnd,
                    state = a.State,
                    cancel = a.Cancel ? "true" : "false",
                    retry = a.Retry.ToString(CultureInfo.InvariantCulture),
                    currentRun = (r != null ? r.RunNumber : a.LastRunNumber).ToString(CultureInfo.InvariantCulture),
                    currentAttempt = (r != null ? r.Attempt : 0).ToString(CultureInfo.InvariantCulture),
                    startTime = a.LastStart.HasValue ? ServerState.Format(a.LastStart.Value) : "",
                    endTime = a.LastEnd.HasValue ? ServerState.Format(a.LastEnd.Value) : "",
                    activeTime = r != null ? ((int)(now - r.Start).TotalSeconds).ToString(CultureInfo.InvariantCulture) + "s" : "",
                };
            }).ToArray();
        }

        public WmPastAgentActivity[] getPastAgentActivities()
        {
            var list = new List<WmPastAgentActivity>();
            foreach (Activity a in _s.Activities)
            {
                foreach (RunRec r in a.PastRuns)
                {
                    list.Add(new WmPastAgentActivity
                    {
                        activityId = a.ActivityId,
                        runNumber = r.RunNumber,
                        attempt = r.Attempt,
                        agentType = a.AgentType,
                        dataSource = a.DataSource,
                        entity = a.Entity,
                        monitorLabel = a.MonitorLabel,
                        state = r.State,
                        finalMessage = r.FinalMessage ?? "",
                        startTime = ServerState.Format(r.Start),
                        endTime = r.End.HasValue ? ServerState.Format(r.End.Value) : "",
                        localQueryTimeMillis = r.LocalQueryTimeMillis,
                        remoteQueryTimeMillis = r.RemoteQueryTimeMillis,
                    });
                }
            }
            return list.OrderByDescending(p => p.endTime, StringComparer.Ordinal).ToArray();
        }

        /// <summary>The log of one run; a run number of 0 or less gives the logs of every run of the activity.</summary>
        public WmAgentActivityLog[] getAgentActivityLog(int in0, int in1)
        {
            Activity a = Find(in0);
            IEnumerable<RunRec> runs = a.PastRuns;
            if (a.Current != null) runs = runs.Concat(new[] { a.Current });
            if (in1 > 0)
            {
                runs = runs.Where(r => r.RunNumber == in1).ToList();
                if (!runs.Any())
                    throw new ServerFault("Activity.noRun", "Activity {0} has no run {1}", in0, in1);
            }
            return runs.SelectMany(r => r.Logs.Select(l => new WmAgentActivityLog
            {
                activityId = a.ActivityId,
                runNumber = r.RunNumber,
                attempt = r.Attempt,
                entryNumber = l.EntryNumber,
                messageType = l.Type,
                messageText = l.Text,
                timeStamp = ServerState.Format(l.At),
            })).ToArray();
        }

        public void runAgentActivities(int[] in0)
        {
            _s.Require("AgentEdit");
            List<Activity> acts = Resolve(in0);
            DateTime now = _s.Now;
            foreach (Activity a in acts)
            {
                if (a.Current != null)
                    continue;   // already running
                RequireLive(a);
                a.Start(now, Caller.UserId);
            }
        }

        public void cancelAgentActivities(int[] in0)
        {
            _s.Require("AgentEdit");
            List<Activity> acts = Resolve(in0);
            DateTime now = _s.Now;
            foreach (Activity a in acts)
            {
                if (a.Current != null)
                    a.Finish(now, now, "Cancelled", string.Format("Run {0} cancelled by {1}", a.Current.RunNumber, Caller.UserId));
                a.State = "Cancelled";
                a.Cancel = true;
            }
        }

        /// <summary>A run needs an active agent type and an active, enabled data source.</summary>
        void RequireLive(Activity a)
        {
            var type = _s.AgentTypes.FirstOrDefault(t => ServerState.Ids.Equals(t.name, a.AgentType));
            if (type != null && !type.active)
                throw new ServerFault("Activity.agentInactive", "Activity {0}: agent type '{1}' is not active", a.ActivityId, a.AgentType);
            DataSourceRec d = _s.FindDataSource(a.DataSource);
            if (d == null || !d.Value.configuredOnEnterpriseServer || d.Value.deleted)
                throw new ServerFault("Activity.noDataSource", "Activity {0}: data source '{1}' is not configured on the enterprise server", a.ActivityId, a.DataSource);
            if (!d.Value.active)
                throw new ServerFault("Activity.dataSourceInactive", "Activity {0}: data source '{1}' is disabled", a.ActivityId, a.DataSource);
        }

        List<Activity> Resolve(int[] ids)
        {
            if (ids == null || ids.Length == 0) throw ServerFault.Missing("Activity ids");
            return ids.Distinct().Select(Find).ToList();   // all or nothing: every id must exist
        }

        Activity Find(int id)
        {
            Activity a = _s.Activities.FirstOrDefault(x => x.ActivityId == id);
            if (a == null) throw ServerFault.NotFound("Activity", id.ToString(CultureInfo.InvariantCulture));
            return a;
        }
    }
}
