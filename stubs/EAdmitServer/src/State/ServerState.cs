// Stand-in for the eADMIT server: the whole server state, kept in memory. It is seeded from the
// data file (StateLoader) and changed only by the service classes, each call running under Sync.

using System;
using System.Collections.Generic;
using System.Linq;
using Ldap = IxveMex.eADMIT.Editors_v3.WebServices.WmLdapApi;
using Ds = IxveMex.eADMIT.Editors_v3.WebServices.WmDataSource;
using Map = IxveMex.eADMIT.Editors_v3.WebServices.WmEnterpriseMapping;
using Rep = IxveMex.eADMIT.Editors_v3.WebServices.WmReportDefinition;
using Mp = IxveMex.eADMIT.Editors_v3.WebServices.WmMyProspectPage;
using Rad = IxveMex.eADMIT.Editors_v3.WebServices.WmRemoteAutoDownload;

namespace EAdmitServer.State
{
    public sealed class ServerState
    {
        public static readonly StringComparer Ids = StringComparer.OrdinalIgnoreCase;
        public const string TimeFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>Every service call runs under this lock (SoapHost serial gate).</summary>
        public readonly object Sync = new object();

        // ------------------------------------------------------------- settings
        public string Release = "2.1.10";
        public string ProductName = "eADMIT Enterprise Server";
        public string CompanyName = "IxveMex";
        public string AdminToolHelp = "help";
        public bool IsEnterpriseServer = true;
        public bool IsWebServer = false;
        public bool AutoDownloadGui = true;
        public bool Configured = true;
        public bool UpgradeNeeded = false;
        public int DeletePendingSeconds = 10;
        public int ActivityRunSeconds = 5;

        // ------------------------------------------------------------- metadata
        public string[] AggregationTypes = new string[0];
        public string[] DataTypes = new string[0];
        public string[] ActivityStates = new string[0];
        public string[] TimeZoneRegions = new string[0];
        public string[] FieldGroups = new string[0];
        public string[] FieldAttributeNames = new string[0];
        public int[] DataFrequencies = new int[0];
        public readonly List<TechnologyRec> Technologies = new List<TechnologyRec>();

        // ------------------------------------------------------------- LDAP
        public readonly List<Ldap.WmInetUser> InetUsers = new List<Ldap.WmInetUser>();
        public readonly List<UserRec> Users = new List<UserRec>();
        public readonly List<Ldap.WmPrivilege> Privileges = new List<Ldap.WmPrivilege>();
        public readonly List<RoleRec> Roles = new List<RoleRec>();
        public readonly List<Ldap.WmGroup> Groups = new List<Ldap.WmGroup>();
        public readonly List<Ldap.WmSystem> Systems = new List<Ldap.WmSystem>();
        public readonly List<Ldap.WmServer> Servers = new List<Ldap.WmServer>();
        public readonly List<Membership> Memberships = new List<Membership>();

        // ------------------------------------------------------------- data sources and agents
        public readonly List<DataSourceRec> DataSources = new List<DataSourceRec>();
        public readonly List<Ds.WmAgentType> AgentTypes = new List<Ds.WmAgentType>();
        public readonly List<Ds.WmAgentDataSource> AgentDataSources = new List<Ds.WmAgentDataSource>();
        public readonly List<Activity> Activities = new List<Activity>();
        public readonly SortedSet<DateTime> Holidays = new SortedSet<DateTime>();

        // ------------------------------------------------------------- instance security
        public readonly List<InstanceList> Instances = new List<InstanceList>();
        public readonly List<GroupAccess> GroupAccess = new List<GroupAccess>();

        // ------------------------------------------------------------- model
        public readonly List<Map.WmEnterpriseEntity> Entities = new List<Map.WmEnterpriseEntity>();
        public readonly Dictionary<string, List<Map.WmEnterpriseField>> EntityFields = new Dictionary<string, List<Map.WmEnterpriseField>>(Ids);
        public readonly Dictionary<string, List<Map.WmInstanceItem>> InstanceData = new Dictionary<string, List<Map.WmInstanceItem>>(Ids);
        public readonly List<ModuleVersionRec> ModuleVersions = new List<ModuleVersionRec>();

        // ------------------------------------------------------------- documents (import/export)
        public readonly List<Rep.Folder> Folders = new List<Rep.Folder>();
        public readonly List<Rep.WmReportDefValue> ReportDefs = new List<Rep.WmReportDefValue>();
        public readonly List<Rep.WmScheduleValue> Schedules = new List<Rep.WmScheduleValue>();
        public readonly List<Mp.Page> Pages = new List<Mp.Page>();
        public readonly List<Rad.RemoteAutoDownload> AutoDownloads = new List<Rad.RemoteAutoDownload>();
        public int NextDocumentId = 1000;

        public DateTime Now { get { return DateTime.Now; } }

        public static string Format(DateTime t) { return t.ToString(TimeFormat, System.Globalization.CultureInfo.InvariantCulture); }

        // ============================================================= lookups

        public Ldap.WmInetUser FindInetUser(string userId)
        {
            return userId == null ? null : InetUsers.FirstOrDefault(u => Ids.Equals(u.userId, userId));
        }

        public UserRec FindUser(string userId)
        {
            return userId == null ? null : Users.FirstOrDefault(u => Ids.Equals(u.UserId, userId));
        }

        public UserRec FindUserForInetUser(string inetUserId)
        {
            return inetUserId == null ? null : Users.FirstOrDefault(u => Ids.Equals(u.InetUserId, inetUserId));
        }

        /// <summary>The user a WmUser argument names (userId, else the id of its LDAP account); faults when unknown.</summary>
        public UserRec User(Ldap.WmUser u)
        {
            if (u == null) throw ServerFault.Missing("User");
            UserRec r = FindUser(u.userId);
            if (r == null && string.IsNullOrEmpty(u.userId) && u.inetUser != null)
                r = FindUserForInetUser(u.inetUser.userId);
            if (r == null) throw ServerFault.NotFound("User", u.userId ?? (u.inetUser == null ? "" : u.inetUser.userId));
            return r;
        }

        public RoleRec FindRole(string name)
        {
            return name == null ? null : Roles.FirstOrDefault(r => Ids.Equals(r.Role.roleName, name));
        }

        public RoleRec Role(Ldap.WmRole r)
        {
            if (r == null) throw ServerFault.Missing("Role");
            RoleRec rec = FindRole(r.roleName);
            if (rec == null) throw ServerFault.NotFound("Role", r.roleName);
            return rec;
        }

        public Ldap.WmGroup FindGroup(string name)
        {
            return name == null ? null : Groups.FirstOrDefault(g => Ids.Equals(g.groupName, name));
        }

        public Ldap.WmGroup Group(Ldap.WmGroup g)
        {
            if (g == null) throw ServerFault.Missing("Group");
            Ldap.WmGroup rec = FindGroup(g.groupName);
            if (rec == null) throw ServerFault.NotFound("Group", g.groupName);
            return rec;
        }

        public Ldap.WmServer FindServer(string name)
        {
            return name == null ? null : Servers.FirstOrDefault(s => Ids.Equals(s.serverName, name));
        }

        public Ldap.WmServer FindServerByDataSource(string dataSource)
        {
            return dataSource == null ? null : Servers.FirstOrDefault(s => Ids.Equals(s.dataSource, dataSource));
        }

        public Ldap.WmServer Server(Ldap.WmServer s)
        {
            if (s == null) throw ServerFault.Missing("Server");
            Ldap.WmServer rec = FindServer(s.serverName) ?? (string.IsNullOrEmpty(s.serverName) ? FindServerByDataSource(s.dataSource) : null);
            if (rec == null) throw ServerFault.NotFound("Server", s.serverName ?? s.dataSource);
            return rec;
        }

        public Membership FindMembership(string server, string user)
        {
            return Memberships.FirstOrDefault(m => Ids.Equals(m.Server, server) && Ids.Equals(m.User, user));
        }

        public DataSourceRec FindDataSource(string name)
        {
            return name == null ? null : DataSources.FirstOrDefault(d => Ids.Equals(d.Value.name, name));
        }

        public DataSourceRec DataSource(string name)
        {
            DataSourceRec d = FindDataSource(name);
            if (d == null) throw ServerFault.NotFound("Data source", name);
            return d;
        }

        /// <summary>The data source of the enterprise server itself (null before first-run setup).</summary>
        public DataSourceRec EnterpriseDataSource
        {
            get { return DataSources.FirstOrDefault(d => d.Value.enterpriseServer && d.Value.configuredOnEnterpriseServer); }
        }

        // ============================================================= security rules

        /// <summary>The privilege types of a set of roles, child roles included.</summary>
        public HashSet<string> PrivilegesOfRoles(IEnumerable<string> roleNames)
        {
            var result = new HashSet<string>(StringComparer.Ordinal);
            var seen = new HashSet<string>(Ids);
            var todo = new Stack<string>(roleNames);
            while (todo.Count > 0)
            {
                string name = todo.Pop();
                if (!seen.Add(name))
                    continue;
                RoleRec r = FindRole(name);
                if (r == null)
                    continue;
                foreach (string p in r.Privileges)
                    result.Add(p);
                foreach (string c in r.Children)
                    todo.Push(c);
            }
            return result;
        }

        /// <summary>The privileges of a user on a server (none when the user has no account there).</summary>
        public HashSet<string> PrivilegesOf(string server, string user)
        {
            Membership m = FindMembership(server, user);
            return m == null ? new HashSet<string>() : PrivilegesOfRoles(m.Roles);
        }

        /// <summary>The eADMIT user behind the LDAP account of the current request.</summary>
        public UserRec CallerUser
        {
            get { return FindUserForInetUser(Caller.UserId); }
        }

        public HashSet<string> CallerPrivileges()
        {
            DataSourceRec ent = EnterpriseDataSource;
            UserRec u = CallerUser;
            if (ent == null || u == null)
                return new HashSet<string>();
            Ldap.WmServer s = FindServerByDataSource(ent.Value.name);
            return s == null ? new HashSet<string>() : PrivilegesOf(s.serverName, u.UserId);
        }

        /// <summary>Faults unless the caller holds one of the privileges on the enterprise server.</summary>
        public void Require(params string[] anyOf)
        {
            HashSet<string> mine = CallerPrivileges();
            if (anyOf.Any(mine.Contains))
                return;
            throw new ServerFault("Security.noPrivilege", "User '{0}' lacks the privilege {1} on this server",
                Caller.UserId, string.Join(" or ", anyOf));
        }

        public bool CallerIsLdapAdmin
        {
            get
            {
                Ldap.WmInetUser me = FindInetUser(Caller.UserId);
                return me != null && me.adminUser;
            }
        }

        public void RequireLdapAdmin()
        {
            if (!CallerIsLdapAdmin)
                throw new ServerFault("Security.notLdapAdmin", "User '{0}' is not an LDAP administrator", Caller.UserId);
        }

        public bool CheckPassword(string userId, string password)
        {
            Ldap.WmInetUser u = FindInetUser(userId);
            return u != null && string.Equals(u.password ?? "", password ?? "", StringComparison.Ordinal);
        }

        // ============================================================= output builders

        public Ldap.WmInetUser PublicInetUser(Ldap.WmInetUser u)
        {
            Ldap.WmInetUser c = ObjectXml.Copy(u);
            c.password = "";   // passwords never leave the server
            return c;
        }

        public Ldap.WmUser WmUser(UserRec u)
        {
            Ldap.WmInetUser inet = FindInetUser(u.InetUserId);
            return new Ldap.WmUser
            {
                userId = u.UserId,
                inetUser = inet != null ? PublicInetUser(inet) : new Ldap.WmInetUser { userId = u.InetUserId, password = "", firstName = "", lastName = "", emailAddress = "" },
            };
        }

        public Ldap.WmRole[] RoleArray(IEnumerable<string> names)
        {
            return names.Select(FindRole).Where(r => r != null).Select(r => r.Role).ToArray();
        }

        public Ldap.WmGroup[] GroupArray(IEnumerable<string> names)
        {
            return names.Select(FindGroup).Where(g => g != null).ToArray();
        }

        // ============================================================= time-driven changes

        /// <summary>Applies what time has done since the last call: finished agent runs, data sources whose removal has come due.</summary>
        public void Advance()
        {
            DateTime now = Now;
            foreach (DataSourceRec d in DataSources)
            {
                if (d.RemoveAt.HasValue && d.RemoveAt.Value <= now)
                {
                    d.RemoveAt = null;
                    d.Value.configuredOnEnterpriseServer = false;
                    d.Value.deleted = false;
                    d.Value.active = false;
                    d.Value.modifyTime = now;
                }
            }
            foreach (Activity a in Activities)
            {
                if (a.Current != null && a.Current.Start.AddSeconds(ActivityRunSeconds) <= now)
                    a.Finish(now, a.Current.Start.AddSeconds(ActivityRunSeconds), "Completed", string.Format("Run {0} completed", a.Current.RunNumber));
            }
        }
    }

    // ================================================================= records

    public sealed class TechnologyRec
    {
        public string Name, Description, Char;
    }

    /// <summary>An eADMIT user: a Prospect id tied to an LDAP account.</summary>
    public sealed class UserRec
    {
        public string UserId;
        public string InetUserId;
    }

    public sealed class RoleRec
    {
        public Ldap.WmRole Role;
        public readonly List<string> Privileges = new List<string>();   // privilege types
        public readonly List<string> Children = new List<string>();     // role names
    }

    /// <summary>A user's account on one server: roles, groups and the default group.</summary>
    public sealed class Membership
    {
        public string Server;
        public string User;
        public readonly List<string> Roles = new List<string>();
        public readonly List<string> Groups = new List<string>();
        public string DefaultGroup;
    }

    public sealed class DataSourceRec
    {
        public Ds.WmDataSourceValue Value;
        /// <summary>When false, testDataSourceConnection reports the host as unreachable.</summary>
        public bool Reachable = true;
        /// <summary>Set by deleteDataSourceLocal: when the delete-pending data source leaves the enterprise server.</summary>
        public DateTime? RemoveAt;
    }

    public sealed class InstanceList
    {
        public string DataSource;   // "*" for every data source
        public string Entity;
        public readonly List<string> Keys = new List<string>();
    }

    public sealed class GroupAccess
    {
        public string DataSource, Group, Entity;
        public readonly List<string> Keys = new List<string>();
    }

    public sealed class ModuleVersionRec
    {
        public Map.WmModuleVersion Version;
        public readonly List<string> DataSources = new List<string>();
        public readonly List<MvGroupRec> Groups = new List<MvGroupRec>();
        public readonly List<Map.WmModuleVersionEntity> Entities = new List<Map.WmModuleVersionEntity>();
        public readonly Dictionary<string, List<Map.WmModuleVersionField>> Fields = new Dictionary<string, List<Map.WmModuleVersionField>>(ServerState.Ids);
        /// <summary>UDC fields defined on the remote data sources (candidates for nomination).</summary>
        public readonly List<Map.WmModuleVersionUdcField> RemoteUdcFields = new List<Map.WmModuleVersionUdcField>();
        /// <summary>UDC fields nominated (published) to the enterprise.</summary>
        public readonly List<Map.WmModuleVersionUdcField> NominatedUdcFields = new List<Map.WmModuleVersionUdcField>();

        public bool Is(Map.WmModuleVersion v)
        {
            return v != null && ServerState.Ids.Equals(v.versionName, Version.versionName) &&
                   (string.IsNullOrEmpty(v.moduleName) || ServerState.Ids.Equals(v.moduleName, Version.moduleName));
        }
    }

    public sealed class MvGroupRec
    {
        public Map.WmModuleVersionGroup Group;
        public readonly List<Map.WmEntityMapping> EntityMappings = new List<Map.WmEntityMapping>();
        public readonly List<Map.WmFieldMapping> FieldMappings = new List<Map.WmFieldMapping>();
    }

    // ================================================================= agent activities

    public sealed class Activity
    {
        public int ActivityId;
        public string AgentType, DataSource, Entity, MonitorLabel, DataStart, DataEnd;
        public int Retry = 3;
        public string State = "Waiting";
        public bool Cancel;
        public int LastRunNumber;
        public DateTime? LastStart, LastEnd;
        public RunRec Current;                       // the run in progress, if any
        public readonly List<RunRec> PastRuns = new List<RunRec>();

        public void Start(DateTime now, string user)
        {
            LastRunNumber++;
            Current = new RunRec { RunNumber = LastRunNumber, Attempt = 1, Start = now, State = "Running" };
            Current.Log(now, "Info", string.Format("Run {0} of {1} on {2} for {3} started by {4}", LastRunNumber, AgentType, DataSource, Entity, user));
            State = "Running";
            Cancel = false;
            LastStart = now;
            LastEnd = null;
        }

        /// <summary>Ends the current run and files it with the past runs.</summary>
        public void Finish(DateTime now, DateTime end, string finalState, string message)
        {
            RunRec r = Current;
            Current = null;
            r.End = end;
            r.State = finalState;
            r.FinalMessage = message;
            // Query times follow from the run's length: most of it remote, the rest local.
            int millis = (int)Math.Max(1, (end - r.Start).TotalMilliseconds);
            r.RemoteQueryTimeMillis = millis * 3 / 4;
            r.LocalQueryTimeMillis = millis - r.RemoteQueryTimeMillis;
            r.Log(end, finalState == "Completed" ? "Info" : "Warning", message);
            PastRuns.Add(r);
            LastEnd = end;
            State = finalState == "Cancelled" ? "Cancelled" : "Waiting";
        }
    }

    public sealed class RunRec
    {
        public int RunNumber, Attempt;
        public string State, FinalMessage;
        public DateTime Start;
        public DateTime? End;
        public int LocalQueryTimeMillis, RemoteQueryTimeMillis;
        public readonly List<LogRec> Logs = new List<LogRec>();

        public void Log(DateTime at, string type, string text)
        {
            Logs.Add(new LogRec { EntryNumber = Logs.Count + 1, At = at, Type = type, Text = text });
        }
    }

    public sealed class LogRec
    {
        public int EntryNumber;
        public DateTime At;
        public string Type, Text;
    }
}
