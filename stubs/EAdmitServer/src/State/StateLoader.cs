// Stand-in for the eADMIT server: reads the seed data file (eadmit-data.xml) into a ServerState.
// Elements named after a proxy type (WmInetUser, WmDataSourceValue, ...) are read field by field
// by ObjectXml; the rest (settings, roles, users, accounts, activities, ...) are read here.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using Ldap = IxveMex.eADMIT.Editors_v3.WebServices.WmLdapApi;
using Ds = IxveMex.eADMIT.Editors_v3.WebServices.WmDataSource;
using Map = IxveMex.eADMIT.Editors_v3.WebServices.WmEnterpriseMapping;
using Rep = IxveMex.eADMIT.Editors_v3.WebServices.WmReportDefinition;
using Mp = IxveMex.eADMIT.Editors_v3.WebServices.WmMyProspectPage;
using Rad = IxveMex.eADMIT.Editors_v3.WebServices.WmRemoteAutoDownload;

namespace EAdmitServer.State
{
    public static class StateLoader
    {
        public static ServerState Load(string path)
        {
            var doc = new XmlDocument { XmlResolver = null };
            doc.Load(path);
            var s = new ServerState();
            try
            {
                Load(s, doc.DocumentElement);
            }
            catch (Exception e) when (!(e is DataFileException))
            {
                throw new DataFileException(path + ": " + e.Message, e);
            }
            return s;
        }

        static void Load(ServerState s, XmlElement root)
        {
            DateTime now = s.Now;

            XmlElement set = Child(root, "settings");
            if (set != null)
            {
                s.Release = Attr(set, "release", s.Release);
                s.ProductName = Attr(set, "productName", s.ProductName);
                s.CompanyName = Attr(set, "companyName", s.CompanyName);
                s.AdminToolHelp = Attr(set, "adminToolHelp", s.AdminToolHelp);
                s.IsEnterpriseServer = Bool(set, "enterpriseServer", s.IsEnterpriseServer);
                s.IsWebServer = Bool(set, "webServer", s.IsWebServer);
                s.AutoDownloadGui = Bool(set, "autoDownloadGui", s.AutoDownloadGui);
                s.Configured = Bool(set, "configured", s.Configured);
                s.UpgradeNeeded = Bool(set, "upgradeNeeded", s.UpgradeNeeded);
                s.DeletePendingSeconds = Int(set, "deletePendingSeconds", s.DeletePendingSeconds);
                s.ActivityRunSeconds = Int(set, "activityRunSeconds", s.ActivityRunSeconds);
            }

            XmlElement meta = Child(root, "metadata");
            if (meta != null)
            {
                s.AggregationTypes = Strings(meta, "aggregationTypes");
                s.DataTypes = Strings(meta, "dataTypes");
                s.ActivityStates = Strings(meta, "activityStates");
                s.TimeZoneRegions = Strings(meta, "timeZoneRegions");
                s.FieldGroups = Strings(meta, "fieldGroups");
                s.FieldAttributeNames = Strings(meta, "fieldAttributeNames");
                s.DataFrequencies = Strings(meta, "dataFrequencies").Select(x => int.Parse(x, CultureInfo.InvariantCulture)).ToArray();
                foreach (XmlElement t in Items(meta, "fieldTechnologies"))
                    s.Technologies.Add(new TechnologyRec { Name = Attr(t, "technologyName", ""), Description = Attr(t, "description", ""), Char = Attr(t, "technologyChar", "") });
            }

            // ---- LDAP
            foreach (XmlElement e in Items(root, "privileges"))
            {
                var p = ObjectXml.Read<Ldap.WmPrivilege>(e);
                if (string.IsNullOrEmpty(p.privilegeType)) throw new DataFileException("a privilege has no privilegeType");
                if (string.IsNullOrEmpty(p.privilegeName)) p.privilegeName = p.privilegeType;
                p.description = p.description ?? "";
                p.applicationContexts = p.applicationContexts ?? new[] { "eADMIT" };
                // The client keys its privilege table by type: a duplicate would refuse every login.
                if (s.Privileges.Any(x => x.privilegeType == p.privilegeType)) throw new DataFileException("privilege type '" + p.privilegeType + "' is listed twice");
                s.Privileges.Add(p);
            }
            foreach (XmlElement e in Items(root, "groups"))
            {
                var g = ObjectXml.Read<Ldap.WmGroup>(e);
                if (s.FindGroup(g.groupName) != null) throw new DataFileException("group '" + g.groupName + "' is listed twice");
                s.Groups.Add(g);
            }
            foreach (XmlElement e in Items(root, "roles"))
            {
                var r = new RoleRec
                {
                    Role = new Ldap.WmRole
                    {
                        roleName = Required(e, "roleName"),
                        displayName = Attr(e, "displayName", Attr(e, "roleName", "")),
                        description = Attr(e, "description", ""),
                        systemDefined = Bool(e, "systemDefined", false),
                        applicationContexts = List(Attr(e, "applicationContexts", "eADMIT")),
                    }
                };
                string privileges = Attr(e, "privileges", "");
                if (privileges == "*")
                    r.Privileges.AddRange(s.Privileges.Select(p => p.privilegeType));
                else
                    foreach (string p in List(privileges))
                    {
                        if (!s.Privileges.Any(x => x.privilegeType == p)) throw new DataFileException("role '" + r.Role.roleName + "': unknown privilege '" + p + "'");
                        r.Privileges.Add(p);
                    }
                r.Children.AddRange(List(Attr(e, "children", "")));
                if (s.FindRole(r.Role.roleName) != null) throw new DataFileException("role '" + r.Role.roleName + "' is listed twice");
                s.Roles.Add(r);
            }
            foreach (RoleRec r in s.Roles)
                foreach (string c in r.Children)
                    if (s.FindRole(c) == null) throw new DataFileException("role '" + r.Role.roleName + "': unknown child role '" + c + "'");
            foreach (XmlElement e in Items(root, "systems"))
            {
                var sys = ObjectXml.Read<Ldap.WmSystem>(e);
                if (!e.HasAttribute("modifyTime")) sys.modifyTime = now;
                sys.ipHostNumber = sys.ipHostNumber ?? "";
                s.Systems.Add(sys);
            }
            foreach (XmlElement e in Items(root, "inetUsers"))
            {
                var u = ObjectXml.Read<Ldap.WmInetUser>(e);
                if (string.IsNullOrEmpty(u.userId)) throw new DataFileException("an LDAP user has no userId");
                if (s.FindInetUser(u.userId) != null) throw new DataFileException("LDAP user '" + u.userId + "' is listed twice");
                u.password = u.password ?? "";
                u.firstName = u.firstName ?? "";
                u.lastName = u.lastName ?? "";
                u.emailAddress = u.emailAddress ?? "";
                s.InetUsers.Add(u);
            }
            foreach (XmlElement e in Items(root, "users"))
            {
                string id = Required(e, "userId");
                string inet = Attr(e, "inetUser", id);
                if (s.FindInetUser(inet) == null) throw new DataFileException("user '" + id + "': unknown LDAP user '" + inet + "'");
                if (s.FindUser(id) != null || s.FindUserForInetUser(inet) != null) throw new DataFileException("user '" + id + "' is listed twice");
                s.Users.Add(new UserRec { UserId = id, InetUserId = inet });
            }

            // ---- data sources (each has a server entry of the same name)
            foreach (XmlElement e in Items(root, "dataSources"))
            {
                var v = ObjectXml.Read<Ds.WmDataSourceValue>(e);
                if (string.IsNullOrEmpty(v.name)) throw new DataFileException("a data source has no name");
                if (s.FindDataSource(v.name) != null) throw new DataFileException("data source '" + v.name + "' is listed twice");
                v.dataSourcePk = new Ds.WmDataSourcePk { name = v.name };
                if (!e.HasAttribute("modifyTime")) v.modifyTime = now;
                foreach (var f in typeof(Ds.WmDataSourceValue).GetFields())
                    if (f.FieldType == typeof(string) && f.GetValue(v) == null) f.SetValue(v, "");
                s.DataSources.Add(new DataSourceRec { Value = v, Reachable = Bool(e, "_reachable", true) });
                s.Servers.Add(new Ldap.WmServer
                {
                    serverName = v.name,
                    dataSource = v.name,
                    enterpriseServer = v.enterpriseServer,
                    serverType = v.enterpriseServer ? "Enterprise" : "Remote",
                    system = v.hostName,
                    modifyTime = v.modifyTime,
                });
                if (!string.IsNullOrEmpty(v.hostName) && !s.Systems.Any(x => ServerState.Ids.Equals(x.systemName, v.hostName)))
                    s.Systems.Add(new Ldap.WmSystem { systemName = v.hostName, ipHostNumber = "", modifyTime = now });
            }
            if (s.DataSources.Count(d => d.Value.enterpriseServer) > 1) throw new DataFileException("more than one data source is the enterprise server");
            // Login looks up the server of the enterprise data source; without one a configured
            // server would leave the client without privileges (CEServer.UserHasPermissions).
            if (s.Configured && s.EnterpriseDataSource == null)
                throw new DataFileException("configured=\"true\" needs a data source with enterpriseServer and configuredOnEnterpriseServer set");

            foreach (XmlElement e in Items(root, "accounts"))
            {
                var m = new Membership { Server = Required(e, "server"), User = Required(e, "user") };
                if (s.FindServer(m.Server) == null) throw new DataFileException("account: unknown server '" + m.Server + "'");
                if (s.FindUser(m.User) == null) throw new DataFileException("account: unknown user '" + m.User + "'");
                m.Roles.AddRange(List(Attr(e, "roles", "")));
                m.Groups.AddRange(List(Attr(e, "groups", "")));
                foreach (string r in m.Roles) if (s.FindRole(r) == null) throw new DataFileException("account " + m.User + "@" + m.Server + ": unknown role '" + r + "'");
                foreach (string g in m.Groups) if (s.FindGroup(g) == null) throw new DataFileException("account " + m.User + "@" + m.Server + ": unknown group '" + g + "'");
                if (!m.Groups.Contains("Everybody", ServerState.Ids) && s.FindGroup("Everybody") != null) m.Groups.Add("Everybody");
                m.DefaultGroup = Attr(e, "defaultGroup", m.Groups.FirstOrDefault() ?? "Everybody");
                if (!m.Groups.Contains(m.DefaultGroup, ServerState.Ids)) throw new DataFileException("account " + m.User + "@" + m.Server + ": the default group is not one of its groups");
                s.Memberships.Add(m);
            }

            // ---- agents
            foreach (XmlElement e in Items(root, "agentTypes"))
            {
                var t = ObjectXml.Read<Ds.WmAgentType>(e);
                t.description = t.description ?? "";
                t.agentType = t.agentType ?? t.name;
                s.AgentTypes.Add(t);
            }
            foreach (XmlElement e in Items(root, "agentDataSources"))
            {
                var a = ObjectXml.Read<Ds.WmAgentDataSource>(e);
                if (s.FindDataSource(a.dataSourceName) == null) throw new DataFileException("agent data source: unknown data source '" + a.dataSourceName + "'");
                if (!s.AgentTypes.Any(t => ServerState.Ids.Equals(t.name, a.agentName))) throw new DataFileException("agent data source: unknown agent type '" + a.agentName + "'");
                s.AgentDataSources.Add(a);
            }
            foreach (XmlElement e in Items(root, "activities"))
                s.Activities.Add(ReadActivity(e, now));
            if (s.Activities.GroupBy(a => a.ActivityId).Any(g => g.Count() > 1)) throw new DataFileException("two activities have the same activityId");

            foreach (XmlElement e in Items(root, "holidays"))
                s.Holidays.Add(Services.HolidayService.Parse(e.InnerText));

            // ---- instance security
            foreach (XmlElement e in Items(root, "instanceSecurity"))
            {
                if (e.LocalName == "instances")
                {
                    var l = new InstanceList { DataSource = Attr(e, "dataSource", "*"), Entity = Attr(e, "entity", "System") };
                    l.Keys.AddRange(Texts(e));
                    s.Instances.Add(l);
                }
                else if (e.LocalName == "groupAccess")
                {
                    var a = new GroupAccess { DataSource = Required(e, "dataSource"), Group = Required(e, "group"), Entity = Attr(e, "entity", "System") };
                    a.Keys.AddRange(Texts(e));
                    s.GroupAccess.Add(a);
                }
            }

            // ---- model
            foreach (XmlElement e in Items(root, "enterpriseEntities"))
            {
                var ent = ObjectXml.Read<Map.WmEnterpriseEntity>(e);
                ent.parentEntityName = ent.parentEntityName ?? "";
                ent.imageKey = ent.imageKey ?? "";
                s.Entities.Add(ent);
                s.EntityFields[ent.entityName] = Items(e, "_fields").Select(f =>
                {
                    var fld = ObjectXml.Read<Map.WmEnterpriseField>(f);
                    fld.entityName = ent.entityName;
                    return fld;
                }).ToList();
                s.InstanceData[ent.entityName] = Items(e, "_instances").Select(ObjectXml.Read<Map.WmInstanceItem>).ToList();
            }
            foreach (var ent in s.Entities)
                if (ent.parentEntityName.Length > 0 && !s.Entities.Any(x => ServerState.Ids.Equals(x.entityName, ent.parentEntityName)))
                    throw new DataFileException("entity '" + ent.entityName + "': unknown parent '" + ent.parentEntityName + "'");
            foreach (XmlElement e in Items(root, "moduleVersions"))
                s.ModuleVersions.Add(ReadModuleVersion(e));

            // ---- documents
            foreach (XmlElement e in Items(root, "reportFolders"))
            {
                var f = ObjectXml.Read<Rep.Folder>(e);
                if (f.folderPk == null) f.folderPk = new Rep.WmFolderKey { documentType = "Folder", id = s.NextDocumentId++ };
                s.Folders.Add(f);
            }
            foreach (XmlElement e in Items(root, "reportDefinitions"))
            {
                var r = ObjectXml.Read<Rep.WmReportDefValue>(e);
                if (r.reportDefPk == null) r.reportDefPk = new Rep.WmReportDefPk { documentType = "ReportDefinition", id = s.NextDocumentId++ };
                s.ReportDefs.Add(r);
            }
            foreach (XmlElement e in Items(root, "schedules"))
            {
                var sc = ObjectXml.Read<Rep.WmScheduleValue>(e);
                if (sc.schedulePk == null) sc.schedulePk = new Rep.WmSchedulePk { documentType = "Schedule", id = s.NextDocumentId++ };
                var def = s.ReportDefs.FirstOrDefault(r => r.name == sc.docDependName && r.path == sc.docDependPath);
                if (def != null && sc.reportDefPk == null) sc.reportDefPk = def.reportDefPk;
                s.Schedules.Add(sc);
            }
            foreach (XmlElement e in Items(root, "pages"))
            {
                var p = ObjectXml.Read<Mp.Page>(e);
                if (p.pagePk == null) p.pagePk = new Mp.WmPagePk { documentType = "Page", id = s.NextDocumentId++ };
                if (!e.HasAttribute("changed")) p.changed = now;
                s.Pages.Add(p);
            }
            foreach (XmlElement e in Items(root, "autoDownloads"))
                s.AutoDownloads.Add(ObjectXml.Read<Rad.RemoteAutoDownload>(e));
        }

        static Activity ReadActivity(XmlElement e, DateTime now)
        {
            var a = new Activity
            {
                ActivityId = int.Parse(Required(e, "activityId"), CultureInfo.InvariantCulture),
                AgentType = Required(e, "agentType"),
                DataSource = Required(e, "dataSource"),
                Entity = Attr(e, "entity", ""),
                MonitorLabel = Attr(e, "monitorLabel", ""),
                DataStart = Attr(e, "dataStart", ""),
                DataEnd = Attr(e, "dataEnd", ""),
                Retry = Int(e, "retry", 3),
                State = Attr(e, "state", "Waiting"),
                Cancel = Bool(e, "cancel", false),
            };
            foreach (XmlElement r in e.ChildNodes.OfType<XmlElement>().Where(x => x.LocalName == "run"))
            {
                DateTime start = now.AddMinutes(-double.Parse(Attr(r, "minutesAgo", "60"), CultureInfo.InvariantCulture));
                var run = new RunRec
                {
                    RunNumber = Int(r, "runNumber", a.PastRuns.Count + 1),
                    Attempt = Int(r, "attempt", 1),
                    State = Attr(r, "state", "Completed"),
                    FinalMessage = Attr(r, "finalMessage", ""),
                    Start = start,
                    End = start.AddSeconds(double.Parse(Attr(r, "durationSeconds", "30"), CultureInfo.InvariantCulture)),
                };
                int total = (int)(run.End.Value - run.Start).TotalMilliseconds;
                run.RemoteQueryTimeMillis = Int(r, "remoteQueryTimeMillis", total * 3 / 4);
                run.LocalQueryTimeMillis = Int(r, "localQueryTimeMillis", total - run.RemoteQueryTimeMillis);
                var logs = r.ChildNodes.OfType<XmlElement>().Where(x => x.LocalName == "log").ToList();
                if (logs.Count == 0)
                {
                    run.Log(run.Start, "Info", string.Format("Run {0} of {1} on {2} for {3} started by scheduler", run.RunNumber, a.AgentType, a.DataSource, a.Entity));
                    run.Log(run.End.Value, run.State == "Completed" ? "Info" : "Error", run.FinalMessage.Length > 0 ? run.FinalMessage : "Run " + run.RunNumber + " " + run.State.ToLowerInvariant());
                }
                foreach (XmlElement l in logs)
                    run.Log(run.Start.AddSeconds(double.Parse(Attr(l, "offsetSeconds", "0"), CultureInfo.InvariantCulture)), Attr(l, "type", "Info"), l.InnerText.Trim());
                a.PastRuns.Add(run);
                a.LastRunNumber = Math.Max(a.LastRunNumber, run.RunNumber);
                a.LastStart = run.Start;
                a.LastEnd = run.End;
            }
            if (a.State == "Running")
                a.State = "Waiting";   // a run in progress starts only through runAgentActivities
            return a;
        }

        static ModuleVersionRec ReadModuleVersion(XmlElement e)
        {
            var mv = new ModuleVersionRec
            {
                Version = new Map.WmModuleVersion
                {
                    moduleName = Required(e, "moduleName"),
                    versionName = Required(e, "versionName"),
                    versionTag = Attr(e, "versionTag", ""),
                    parentVersionName = Attr(e, "parentVersionName", ""),
                }
            };
            mv.DataSources.AddRange(List(Attr(e, "dataSources", "")));
            foreach (XmlElement c in e.ChildNodes.OfType<XmlElement>())
            {
                switch (c.LocalName)
                {
                    case "group":
                        var g = new MvGroupRec { Group = new Map.WmModuleVersionGroup { groupName = Required(c, "groupName"), defaultGroup = Bool(c, "defaultGroup", false) } };
                        foreach (XmlElement m in c.ChildNodes.OfType<XmlElement>())
                        {
                            if (m.LocalName == "WmFieldMapping") g.FieldMappings.Add(ObjectXml.Read<Map.WmFieldMapping>(m));
                            else if (m.LocalName == "WmEntityMapping") g.EntityMappings.Add(ObjectXml.Read<Map.WmEntityMapping>(m));
                            else throw new DataFileException("module version group: unexpected <" + m.LocalName + ">");
                        }
                        mv.Groups.Add(g);
                        break;
                    case "WmModuleVersionEntity":
                        var ent = ObjectXml.Read<Map.WmModuleVersionEntity>(c);
                        ent.parentEntityName = ent.parentEntityName ?? "";
                        mv.Entities.Add(ent);
                        mv.Fields[ent.entityName] = Items(c, "_fields").Select(f =>
                        {
                            var fld = ObjectXml.Read<Map.WmModuleVersionField>(f);
                            fld.entityName = ent.entityName;
                            return fld;
                        }).ToList();
                        break;
                    case "remoteUdcFields":
                        mv.RemoteUdcFields.AddRange(c.ChildNodes.OfType<XmlElement>().Select(ObjectXml.Read<Map.WmModuleVersionUdcField>));
                        break;
                    case "nominatedUdcFields":
                        mv.NominatedUdcFields.AddRange(c.ChildNodes.OfType<XmlElement>().Select(ObjectXml.Read<Map.WmModuleVersionUdcField>));
                        break;
                    default:
                        throw new DataFileException("module version: unexpected <" + c.LocalName + ">");
                }
            }
            if (mv.Groups.Count > 0 && !mv.Groups.Any(g => g.Group.defaultGroup))
                mv.Groups[0].Group.defaultGroup = true;
            return mv;
        }

        /// <summary>Without an enterprise data source: the state before first-run setup (wizNewServerInfo → initializeSystem).</summary>
        public static void MakeUnconfigured(ServerState s)
        {
            foreach (DataSourceRec d in s.DataSources.Where(d => d.Value.enterpriseServer).ToList())
            {
                s.DataSources.Remove(d);
                Ldap.WmServer server = s.FindServerByDataSource(d.Value.name);
                if (server != null)
                {
                    s.Servers.Remove(server);
                    s.Memberships.RemoveAll(m => ServerState.Ids.Equals(m.Server, server.serverName));
                }
            }
            s.Configured = false;
        }

        // ------------------------------------------------------------- small helpers

        static XmlElement Child(XmlElement parent, string name)
        {
            return parent.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == name);
        }

        static IEnumerable<XmlElement> Items(XmlElement parent, string section)
        {
            XmlElement sec = Child(parent, section);
            return sec == null ? Enumerable.Empty<XmlElement>() : sec.ChildNodes.OfType<XmlElement>().ToList();
        }

        static string[] Strings(XmlElement parent, string section)
        {
            return Items(parent, section).Select(e => e.InnerText.Trim()).ToArray();
        }

        static IEnumerable<string> Texts(XmlElement e)
        {
            return e.ChildNodes.OfType<XmlElement>().Select(x => x.InnerText.Trim());
        }

        static string Attr(XmlElement e, string name, string dflt)
        {
            return e.HasAttribute(name) ? e.GetAttribute(name) : dflt;
        }

        static string Required(XmlElement e, string name)
        {
            string v = e.GetAttribute(name);
            if (string.IsNullOrEmpty(v)) throw new DataFileException("<" + e.LocalName + "> needs the attribute " + name);
            return v;
        }

        static bool Bool(XmlElement e, string name, bool dflt)
        {
            return e.HasAttribute(name) ? XmlConvert.ToBoolean(e.GetAttribute(name).Trim().ToLowerInvariant()) : dflt;
        }

        static int Int(XmlElement e, string name, int dflt)
        {
            return e.HasAttribute(name) ? int.Parse(e.GetAttribute(name), CultureInfo.InvariantCulture) : dflt;
        }

        static string[] List(string text)
        {
            return text.Split(';').Select(x => x.Trim()).Where(x => x.Length > 0).ToArray();
        }
    }

    public sealed class DataFileException : Exception
    {
        public DataFileException(string message) : base(message) { }
        public DataFileException(string message, Exception inner) : base(message, inner) { }
    }
}
