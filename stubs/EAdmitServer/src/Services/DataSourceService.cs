// Stand-in for the eADMIT server: WmDataSource (/axis/services/WmDataSource). First-run setup and
// upgrade, the global data-source store and the enterprise server's (local) view of it, agent
// types, agent data sources and agent statistics.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using EAdmitServer.State;
using Ldap = IxveMex.eADMIT.Editors_v3.WebServices.WmLdapApi;

namespace EAdmitServer.Services
{
    using IxveMex.eADMIT.Editors_v3.WebServices.WmDataSource;

    public sealed class DataSourceService
    {
        readonly ServerState _s;

        public DataSourceService(ServerState state) { _s = state; }

        // ------------------------------------------------------------- setup and upgrade

        public bool isDSConfigured()
        {
            return _s.Configured;
        }

        public bool isUpgradeNeeded()
        {
            return _s.UpgradeNeeded;
        }

        public void upgradeServer()
        {
            _s.RequireLdapAdmin();
            if (!_s.UpgradeNeeded)
                throw new ServerFault("Upgrade.notNeeded", "The server is already up to date (release {0})", _s.Release);
            _s.UpgradeNeeded = false;
        }

        /// <summary>
        /// First-run setup: creates the enterprise server's data source and server entry and gives
        /// the setting-up user the role and default group it names.
        /// </summary>
        public void initializeSystem(WmSystemDataSource in0)
        {
            _s.RequireLdapAdmin();
            if (_s.Configured)
                throw new ServerFault("System.configured", "The server is already configured");
            if (in0 == null) throw ServerFault.Missing("System data source");
            string name = (in0.name ?? (in0.dataSourcePk != null ? in0.dataSourcePk.name : null) ?? "").Trim();
            if (name.Length == 0) throw ServerFault.Missing("Server name");
            RoleRec role = _s.FindRole(in0.roleName);
            if (role == null) throw ServerFault.NotFound("Role", in0.roleName);
            Ldap.WmGroup group = _s.FindGroup(in0.defaultGroup);
            if (group == null) throw ServerFault.NotFound("Group", in0.defaultGroup);
            Ldap.WmInetUser inet = _s.FindInetUser(in0.inetUserId);
            if (inet == null) throw ServerFault.NotFound("LDAP user", in0.inetUserId);
            DataSourceRec existing = _s.FindDataSource(name);
            if (existing != null && existing.Value.configuredOnEnterpriseServer)
                throw ServerFault.Exists("Data source", name);

            DateTime now = _s.Now;
            DataSourceRec d = existing ?? new DataSourceRec { Value = new WmDataSourceValue() };
            WmDataSourceValue v = d.Value;
            v.name = name;
            v.dataSourcePk = new WmDataSourcePk { name = name };
            v.description = in0.description ?? "";
            v.hostName = in0.hostName ?? "";
            v.fxDsPort = in0.fxDsPort ?? "";
            v.wmpmAdminPort = in0.wmpmAdminPort ?? "";
            v.JDBCUrl = v.JDBCUrl ?? "";
            v.dbUser = v.dbUser ?? "";
            v.dbPassword = v.dbPassword ?? "";
            v.enterpriseServer = true;
            v.configuredOnEnterpriseServer = true;
            v.active = true;
            v.local = true;
            v.deleted = false;
            v.modifyTime = now;
            if (existing == null)
                _s.DataSources.Add(d);
            Ldap.WmServer server = EnsureServer(v);

            UserRec user = _s.FindUserForInetUser(inet.userId);
            if (user == null)
            {
                user = new UserRec { UserId = inet.userId, InetUserId = inet.userId };
                _s.Users.Add(user);
            }
            Membership m = _s.FindMembership(server.serverName, user.UserId);
            if (m == null)
            {
                m = new Membership { Server = server.serverName, User = user.UserId };
                _s.Memberships.Add(m);
            }
            if (!m.Roles.Contains(role.Role.roleName, ServerState.Ids)) m.Roles.Add(role.Role.roleName);
            foreach (string g in new[] { group.groupName, "Everybody" })
                if (_s.FindGroup(g) != null && !m.Groups.Contains(g, ServerState.Ids)) m.Groups.Add(_s.FindGroup(g).groupName);
            m.DefaultGroup = group.groupName;
            _s.Configured = true;
        }

        // ------------------------------------------------------------- the data-source stores

        /// <summary>The global store.</summary>
        public WmDataSourceValue[] getAllDataSources()
        {
            return _s.DataSources.Select(d => d.Value).ToArray();
        }

        /// <summary>The data sources configured on this enterprise server (the enterprise one included).</summary>
        public WmDataSourceValue[] getAllDataSourcesLocal()
        {
            return _s.DataSources.Where(d => d.Value.configuredOnEnterpriseServer).Select(d => d.Value).ToArray();
        }

        public WmDataSourceValue getEnterpriseDataSource()
        {
            DataSourceRec d = _s.EnterpriseDataSource;
            if (d == null) throw new ServerFault("System.notConfigured", "The server is not configured yet");
            return d.Value;
        }

        public WmDataSourceValue getDataSourceGlobal(WmDataSourcePk in0)
        {
            return Find(in0).Value;
        }

        public WmDataSourceValue getDataSourceLocal(WmDataSourcePk in0)
        {
            DataSourceRec d = Find(in0);
            if (!d.Value.configuredOnEnterpriseServer)
                throw NotLocal(d);
            return d.Value;
        }

        public WmDataSourceValue createDataSourceGlobal(WmDataSourceValue in0)
        {
            _s.Require("DatasourceEdit");
            if (in0 == null) throw ServerFault.Missing("Data source");
            string name = (in0.name ?? "").Trim();
            if (name.Length == 0) throw ServerFault.Missing("Data source name");
            if (_s.FindDataSource(name) != null) throw ServerFault.Exists("Data source", name);
            WmDataSourceValue v = ObjectXml.Copy(in0);
            v.name = name;
            v.dataSourcePk = new WmDataSourcePk { name = name };
            // A new data source is only in the global store: adding it to this enterprise server
            // is createDataSourceLocal, and there is one enterprise server (initializeSystem).
            v.enterpriseServer = false;
            v.configuredOnEnterpriseServer = false;
            v.deleted = false;
            v.modifyTime = _s.Now;
            Defaults(v);
            _s.DataSources.Add(new DataSourceRec { Value = v });
            EnsureServer(v);
            return v;
        }

        public WmDataSourceValue updateDataSourceGlobal(WmDataSourceValue in0)
        {
            _s.Require("DatasourceEdit");
            if (in0 == null) throw ServerFault.Missing("Data source");
            DataSourceRec d = FindFor(in0);
            WmDataSourceValue v = d.Value;
            string newName = (in0.name ?? "").Trim();
            if (newName.Length > 0 && !ServerState.Ids.Equals(newName, v.name))
                Rename(d, newName);
            v.description = in0.description ?? "";
            v.hostName = in0.hostName ?? "";
            v.JDBCUrl = in0.JDBCUrl ?? "";
            v.fxDsPort = in0.fxDsPort ?? "";
            v.wmpmAdminPort = in0.wmpmAdminPort ?? "";
            v.dbUser = in0.dbUser ?? "";
            v.dbPassword = in0.dbPassword ?? "";
            v.local = in0.local;
            v.maxFetchHours = in0.maxFetchHours;
            v.currentTimeZoneOffset = in0.currentTimeZoneOffset;
            v.groupSecurity = in0.groupSecurity;
            v.modifyTime = _s.Now;
            Ldap.WmServer s = _s.FindServerByDataSource(v.name);
            if (s != null) { s.system = v.hostName; s.modifyTime = v.modifyTime; }
            AddSystem(v.hostName);
            return v;
        }

        public void deleteDataSourceGlobal(WmDataSourcePk in0)
        {
            _s.Require("DatasourceEdit");
            DataSourceRec d = Find(in0);
            string name = d.Value.name;
            if (d.Value.enterpriseServer)
                throw new ServerFault("DataSource.enterprise", "'{0}' is the enterprise server's own data source", name);
            if (d.Value.configuredOnEnterpriseServer)
                throw new ServerFault("DataSource.inUse", "Data source '{0}' is configured on the enterprise server; remove it there first", name);
            _s.DataSources.Remove(d);
            Ldap.WmServer server = _s.FindServerByDataSource(name);
            if (server != null)
            {
                _s.Servers.Remove(server);
                _s.Memberships.RemoveAll(m => ServerState.Ids.Equals(m.Server, server.serverName));
            }
            _s.AgentDataSources.RemoveAll(a => ServerState.Ids.Equals(a.dataSourceName, name));
            _s.GroupAccess.RemoveAll(a => ServerState.Ids.Equals(a.DataSource, name));
        }

        /// <summary>Adds a data source of the global store to this enterprise server (creating it there first if it is new).</summary>
        public WmDataSourceValue createDataSourceLocal(WmDataSourceValue in0)
        {
            _s.Require("DatasourceEdit");
            if (in0 == null) throw ServerFault.Missing("Data source");
            DataSourceRec d = FindOrNull(in0);
            if (d == null)
                d = _s.FindDataSource(createDataSourceGlobal(in0).name);
            WmDataSourceValue v = d.Value;
            if (v.configuredOnEnterpriseServer && !d.RemoveAt.HasValue)
                throw new ServerFault("DataSource.configured", "Data source '{0}' is already configured on the enterprise server", v.name);
            d.RemoveAt = null;
            v.configuredOnEnterpriseServer = true;
            v.deleted = false;
            v.active = in0.active;
            if (in0.maxAgents > 0) v.maxAgents = in0.maxAgents;
            v.modifyTime = _s.Now;
            return v;
        }

        public WmDataSourceValue updateDataSourceLocal(WmDataSourceValue in0)
        {
            _s.Require("DatasourceEdit", "AgentEdit");
            if (in0 == null) throw ServerFault.Missing("Data source");
            DataSourceRec d = FindFor(in0);
            WmDataSourceValue v = d.Value;
            if (!v.configuredOnEnterpriseServer)
                throw NotLocal(d);
            if (v.enterpriseServer && (!in0.active || in0.deleted))
                throw new ServerFault("DataSource.enterprise", "The enterprise server's own data source '{0}' cannot be disabled", v.name);
            if (in0.maxAgents < 0) throw new ServerFault("DataSource.maxAgents", "Max agents must not be negative");
            v.active = in0.active;
            v.maxAgents = in0.maxAgents;
            v.maxFetchHours = in0.maxFetchHours;
            v.currentTimeZoneOffset = in0.currentTimeZoneOffset;
            v.groupSecurity = in0.groupSecurity;
            if (in0.description != null) v.description = in0.description;
            if (v.deleted && !in0.deleted)
                d.RemoveAt = null;          // undelete: the pending removal is called off
            else if (!v.deleted && in0.deleted)
                d.RemoveAt = _s.Now.AddSeconds(_s.DeletePendingSeconds);
            v.deleted = in0.deleted;
            v.modifyTime = _s.Now;
            return v;
        }

        /// <summary>
        /// Removes a data source from this enterprise server. It stays "delete pending"
        /// (deleted=true) for the configured delay, during which updateDataSourceLocal with
        /// deleted=false restores it; then it leaves the local view (see ServerState.Advance).
        /// </summary>
        public void deleteDataSourceLocal(WmDataSourcePk in0)
        {
            _s.Require("DatasourceEdit");
            DataSourceRec d = Find(in0);
            WmDataSourceValue v = d.Value;
            if (v.enterpriseServer)
                throw new ServerFault("DataSource.enterprise", "'{0}' is the enterprise server's own data source", v.name);
            if (!v.configuredOnEnterpriseServer)
                throw NotLocal(d);
            v.deleted = true;
            v.active = false;
            v.modifyTime = _s.Now;
            d.RemoveAt = _s.Now.AddSeconds(_s.DeletePendingSeconds);
            _s.Advance();
        }

        public void disableDataSourceInNewTransaction(WmDataSourcePk in0)
        {
            _s.Require("DatasourceEdit");
            DataSourceRec d = Find(in0);
            if (d.Value.enterpriseServer)
                throw new ServerFault("DataSource.enterprise", "The enterprise server's own data source '{0}' cannot be disabled", d.Value.name);
            d.Value.active = false;
            d.Value.modifyTime = _s.Now;
        }

        /// <summary>
        /// Checks what can be checked without the database: the definition must be complete, the
        /// ports numeric, and the host known to be reachable (data file: _reachable).
        /// </summary>
        public bool testDataSourceConnection(WmDataSourceValue in0)
        {
            _s.Require("DatasourceView", "DatasourceEdit");
            if (in0 == null) throw ServerFault.Missing("Data source");
            DataSourceRec d = FindOrNull(in0);
            WmDataSourceValue v = d != null ? d.Value : in0;
            if (string.IsNullOrEmpty(v.hostName))
                throw new ServerFault("DataSource.test", "Data source '{0}' has no host name", v.name);
            CheckPort(v.name, "FX DS port", v.fxDsPort);
            CheckPort(v.name, "PM admin port", v.wmpmAdminPort);
            if (d != null && !d.Reachable)
                throw new ServerFault("DataSource.test", "Connection to {0}:{1} refused", v.hostName, v.fxDsPort);
            if (d != null && d.Value.configuredOnEnterpriseServer && !d.Value.active)
                return false;
            return true;
        }

        static void CheckPort(string ds, string what, string port)
        {
            int p;
            if (string.IsNullOrEmpty(port) || !int.TryParse(port, NumberStyles.None, CultureInfo.InvariantCulture, out p) || p < 1 || p > 65535)
                throw new ServerFault("DataSource.test", "Data source '{0}': {1} '{2}' is not a port number", ds, what, port);
        }

        // ------------------------------------------------------------- agents

        public WmAgentType[] getAllAgentTypes()
        {
            return _s.AgentTypes.ToArray();
        }

        public WmAgentType updateAgentType(WmAgentType in0)
        {
            _s.Require("AgentEdit");
            if (in0 == null) throw ServerFault.Missing("Agent type");
            WmAgentType t = _s.AgentTypes.FirstOrDefault(x => ServerState.Ids.Equals(x.name, in0.name));
            if (t == null) throw ServerFault.NotFound("Agent type", in0.name);
            if (in0.maxPoolSize < 0 || in0.maxRetryCount < 0 || in0.retryDelay < 0 || in0.schedulePeriodMinutes < 0 || in0.retryDelayFactor < 0)
                throw new ServerFault("AgentType.negative", "Agent type '{0}': values must not be negative", t.name);
            if (in0.maxPoolSize != t.maxPoolSize && !t.poolSizeModifiable)
                throw new ServerFault("AgentType.poolSize", "The pool size of agent type '{0}' cannot be changed", t.name);
            t.active = in0.active;
            t.description = in0.description ?? t.description;
            t.maxPoolSize = in0.maxPoolSize;
            t.maxRetryCount = in0.maxRetryCount;
            t.retryDelay = in0.retryDelay;
            t.retryDelayFactor = in0.retryDelayFactor;
            t.schedulePeriodMinutes = in0.schedulePeriodMinutes;
            return t;
        }

        public WmAgentDataSource[] getAllAgentDataSources()
        {
            return _s.AgentDataSources.ToArray();
        }

        public WmAgentDataSource updateAgentDataSource(WmAgentDataSource in0)
        {
            _s.Require("AgentEdit");
            if (in0 == null) throw ServerFault.Missing("Agent data source");
            WmAgentDataSource a = _s.AgentDataSources.FirstOrDefault(x =>
                ServerState.Ids.Equals(x.dataSourceName, in0.dataSourceName) && ServerState.Ids.Equals(x.agentName, in0.agentName));
            if (a == null)
                throw new ServerFault("AgentDataSource.notFound", "Agent '{0}' is not set up on data source '{1}'", in0.agentName, in0.dataSourceName);
            if (in0.maxAgentCount < 0) throw new ServerFault("AgentDataSource.maxAgentCount", "Max agent count must not be negative");
            CheckBlackout(in0.blackOut1Start, in0.blackOut1End);
            CheckBlackout(in0.blackOut2Start, in0.blackOut2End);
            a.active = in0.active;
            a.maxAgentCount = in0.maxAgentCount;
            a.blackOut1Start = in0.blackOut1Start;
            a.blackOut1End = in0.blackOut1End;
            a.blackOut2Start = in0.blackOut2Start;
            a.blackOut2End = in0.blackOut2End;
            return a;
        }

        static void CheckBlackout(int start, int end)
        {
            // Blackout windows are seconds of the day, 0..86399 (the client's CDSAgent); 0..0 means none.
            if (start < 0 || end < 0 || start >= 86400 || end >= 86400)
                throw new ServerFault("AgentDataSource.blackout", "Blackout times must be seconds of the day (0 to 86399), got {0} to {1}", start, end);
        }

        /// <summary>
        /// Run statistics over the last in0 minutes, from the agent activities: by data source, by
        /// agent type and by (data source, agent). A row without a name is the total.
        /// </summary>
        public WmAgentStatsValue[] getAgentStats(int in0)
        {
            if (in0 <= 0) throw new ServerFault("AgentStats.period", "The period must be a positive number of minutes");
            DateTime now = _s.Now;
            DateTime from = now.AddMinutes(-in0);
            string[] cols = { "runs", "completed", "failed", "cancelled", "running", "avgRunSeconds" };

            var runs = new List<Tuple<Activity, RunRec>>();
            foreach (Activity a in _s.Activities)
            {
                foreach (RunRec r in a.PastRuns)
                    if (r.End.HasValue && r.End.Value >= from)
                        runs.Add(Tuple.Create(a, r));
                if (a.Current != null)
                    runs.Add(Tuple.Create(a, a.Current));
            }

            Func<IEnumerable<Tuple<Activity, RunRec>>, string[]> row = set =>
            {
                var list = set.ToList();
                var done = list.Where(x => x.Item2.End.HasValue).ToList();
                double avg = done.Count == 0 ? 0 : done.Average(x => (x.Item2.End.Value - x.Item2.Start).TotalSeconds);
                return new[]
                {
                    list.Count.ToString(CultureInfo.InvariantCulture),
                    done.Count(x => x.Item2.State == "Completed").ToString(CultureInfo.InvariantCulture),
                    done.Count(x => x.Item2.State == "Failed").ToString(CultureInfo.InvariantCulture),
                    done.Count(x => x.Item2.State == "Cancelled").ToString(CultureInfo.InvariantCulture),
                    list.Count(x => !x.Item2.End.HasValue).ToString(CultureInfo.InvariantCulture),
                    avg.ToString("0.0##", CultureInfo.InvariantCulture),
                };
            };

            var remote = _s.DataSources.Where(d => d.Value.configuredOnEnterpriseServer && !d.Value.enterpriseServer && !d.Value.deleted)
                                       .Select(d => d.Value.name).ToList();
            var byDs = new List<WmAgentStats> { new WmAgentStats { data = row(runs) } };
            byDs.AddRange(remote.Select(ds => new WmAgentStats
            {
                dataSourceName = ds,
                data = row(runs.Where(x => ServerState.Ids.Equals(x.Item1.DataSource, ds))),
            }));
            var byAgent = new List<WmAgentStats> { new WmAgentStats { data = row(runs) } };
            byAgent.AddRange(_s.AgentTypes.Select(t => new WmAgentStats
            {
                agentName = t.name,
                data = row(runs.Where(x => ServerState.Ids.Equals(x.Item1.AgentType, t.name))),
            }));
            var byAgentDs = _s.AgentDataSources.Where(a => remote.Contains(a.dataSourceName, ServerState.Ids)).Select(a => new WmAgentStats
            {
                dataSourceName = a.dataSourceName,
                agentName = a.agentName,
                data = row(runs.Where(x => ServerState.Ids.Equals(x.Item1.DataSource, a.dataSourceName) && ServerState.Ids.Equals(x.Item1.AgentType, a.agentName))),
            }).ToList();

            return new[]
            {
                new WmAgentStatsValue { statsType = "DataSource", colKeys = cols, agentStats = byDs.ToArray() },
                new WmAgentStatsValue { statsType = "Agent", colKeys = cols, agentStats = byAgent.ToArray() },
                new WmAgentStatsValue { statsType = "AgentDataSource", colKeys = cols, agentStats = byAgentDs.ToArray() },
            };
        }

        // ------------------------------------------------------------- helpers

        DataSourceRec Find(WmDataSourcePk pk)
        {
            if (pk == null || string.IsNullOrEmpty(pk.name)) throw ServerFault.Missing("Data source key");
            return _s.DataSource(pk.name);
        }

        /// <summary>The stored data source a value stands for: by its key (the name it was stored under), else by name.</summary>
        DataSourceRec FindOrNull(WmDataSourceValue v)
        {
            if (v.dataSourcePk != null && !string.IsNullOrEmpty(v.dataSourcePk.name))
            {
                DataSourceRec byKey = _s.FindDataSource(v.dataSourcePk.name);
                if (byKey != null) return byKey;
            }
            return _s.FindDataSource(v.name);
        }

        DataSourceRec FindFor(WmDataSourceValue v)
        {
            DataSourceRec d = FindOrNull(v);
            if (d == null) throw ServerFault.NotFound("Data source", v.dataSourcePk != null && !string.IsNullOrEmpty(v.dataSourcePk.name) ? v.dataSourcePk.name : v.name);
            return d;
        }

        static ServerFault NotLocal(DataSourceRec d)
        {
            return new ServerFault("DataSource.notLocal", "Data source '{0}' is not configured on the enterprise server", d.Value.name);
        }

        static void Defaults(WmDataSourceValue v)
        {
            v.description = v.description ?? "";
            v.hostName = v.hostName ?? "";
            v.JDBCUrl = v.JDBCUrl ?? "";
            v.fxDsPort = v.fxDsPort ?? "";
            v.wmpmAdminPort = v.wmpmAdminPort ?? "";
            v.dbUser = v.dbUser ?? "";
            v.dbPassword = v.dbPassword ?? "";
        }

        /// <summary>Every data source has a server entry of the same name in the LDAP store.</summary>
        Ldap.WmServer EnsureServer(WmDataSourceValue v)
        {
            AddSystem(v.hostName);
            Ldap.WmServer s = _s.FindServerByDataSource(v.name);
            if (s == null)
            {
                s = new Ldap.WmServer { serverName = v.name, dataSource = v.name };
                _s.Servers.Add(s);
            }
            s.enterpriseServer = v.enterpriseServer;
            s.serverType = v.enterpriseServer ? "Enterprise" : "Remote";
            s.system = v.hostName ?? "";
            s.modifyTime = _s.Now;
            return s;
        }

        void AddSystem(string host)
        {
            if (string.IsNullOrEmpty(host) || _s.Systems.Any(x => ServerState.Ids.Equals(x.systemName, host)))
                return;
            _s.Systems.Add(new Ldap.WmSystem { systemName = host, ipHostNumber = "", modifyTime = _s.Now });
        }

        /// <summary>Renames a data source and everything that names it.</summary>
        void Rename(DataSourceRec d, string newName)
        {
            string old = d.Value.name;
            if (_s.FindDataSource(newName) != null) throw ServerFault.Exists("Data source", newName);
            if (d.Value.enterpriseServer)
                throw new ServerFault("DataSource.enterprise", "The enterprise server's own data source cannot be renamed");
            d.Value.name = newName;
            d.Value.dataSourcePk = new WmDataSourcePk { name = newName };
            Ldap.WmServer s = _s.FindServerByDataSource(old);
            if (s != null)
            {
                foreach (Membership m in _s.Memberships.Where(m => ServerState.Ids.Equals(m.Server, s.serverName)))
                    m.Server = newName;
                s.serverName = newName;
                s.dataSource = newName;
            }
            foreach (WmAgentDataSource a in _s.AgentDataSources.Where(a => ServerState.Ids.Equals(a.dataSourceName, old)))
                a.dataSourceName = newName;
            foreach (Activity a in _s.Activities.Where(a => ServerState.Ids.Equals(a.DataSource, old)))
                a.DataSource = newName;
            foreach (GroupAccess a in _s.GroupAccess.Where(a => ServerState.Ids.Equals(a.DataSource, old)))
                a.DataSource = newName;
            foreach (InstanceList a in _s.Instances.Where(a => ServerState.Ids.Equals(a.DataSource, old)))
                a.DataSource = newName;
            foreach (ModuleVersionRec mv in _s.ModuleVersions)
                for (int i = 0; i < mv.DataSources.Count; i++)
                    if (ServerState.Ids.Equals(mv.DataSources[i], old)) mv.DataSources[i] = newName;
        }
    }
}
