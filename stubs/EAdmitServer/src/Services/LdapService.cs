// Stand-in for the eADMIT server: WmLdapApi (/axis/services/WmLdapApi). LDAP accounts, eADMIT
// users, roles and their privileges, groups, systems, servers, and each user's roles, groups and
// default group per server.

using System;
using System.Collections.Generic;
using System.Linq;
using EAdmitServer.State;

namespace EAdmitServer.Services
{
    using IxveMex.eADMIT.Editors_v3.WebServices.WmLdapApi;

    public sealed class LdapService
    {
        const string AllPrivilegesRole = "AllPrivileges";
        const string EverybodyGroup = "Everybody";
        const string AdminGroup = "Admin";

        readonly ServerState _s;

        public LdapService(ServerState state) { _s = state; }

        // ------------------------------------------------------------- LDAP accounts

        public bool authenticateUser(string in0, string in1)
        {
            return _s.CheckPassword(in0, in1);
        }

        public WmInetUser[] getInetUsers()
        {
            return _s.InetUsers.Select(_s.PublicInetUser).ToArray();
        }

        public WmInetUser[] getAdminUsers()
        {
            return _s.InetUsers.Where(u => u.adminUser).Select(_s.PublicInetUser).ToArray();
        }

        public void addInetUser(WmInetUser in0)
        {
            _s.RequireLdapAdmin();
            if (in0 == null || string.IsNullOrEmpty((in0.userId ?? "").Trim()))
                throw ServerFault.Missing("User id");
            if (_s.FindInetUser(in0.userId) != null)
                throw ServerFault.Exists("LDAP user", in0.userId);
            if (string.IsNullOrEmpty(in0.password))
                throw new ServerFault("LdapUser.password", "A password is required for LDAP user '{0}'", in0.userId);
            var u = ObjectXml.Copy(in0);
            u.userId = u.userId.Trim();
            u.firstName = u.firstName ?? "";
            u.lastName = u.lastName ?? "";
            u.emailAddress = u.emailAddress ?? "";
            _s.InetUsers.Add(u);
        }

        public void modifyInetUser(WmInetUser in0)
        {
            if (in0 == null) throw ServerFault.Missing("LDAP user");
            WmInetUser u = _s.FindInetUser(in0.userId);
            if (u == null) throw ServerFault.NotFound("LDAP user", in0.userId);
            bool self = ServerState.Ids.Equals(u.userId, Caller.UserId);
            if (!self)
                _s.RequireLdapAdmin();
            else if (in0.adminUser != u.adminUser && !_s.CallerIsLdapAdmin)
                throw new ServerFault("Security.notLdapAdmin", "Only an LDAP administrator can change the administrator flag");
            if (u.adminUser && !in0.adminUser && _s.InetUsers.Count(x => x.adminUser) == 1)
                throw new ServerFault("LdapUser.lastAdmin", "'{0}' is the last LDAP administrator", u.userId);
            u.firstName = in0.firstName ?? "";
            u.lastName = in0.lastName ?? "";
            u.emailAddress = in0.emailAddress ?? "";
            u.adminUser = in0.adminUser;
            // The client sends the whole record; the password travels empty unless it was changed.
            if (!string.IsNullOrEmpty(in0.password))
                u.password = in0.password;
        }

        public void deleteInetUser(WmInetUser in0)
        {
            _s.RequireLdapAdmin();
            if (in0 == null) throw ServerFault.Missing("LDAP user");
            WmInetUser u = _s.FindInetUser(in0.userId);
            if (u == null) throw ServerFault.NotFound("LDAP user", in0.userId);
            if (ServerState.Ids.Equals(u.userId, Caller.UserId))
                throw new ServerFault("LdapUser.self", "You cannot delete your own LDAP account '{0}'", u.userId);
            if (u.adminUser && _s.InetUsers.Count(x => x.adminUser) == 1)
                throw new ServerFault("LdapUser.lastAdmin", "'{0}' is the last LDAP administrator", u.userId);
            _s.InetUsers.Remove(u);
            // The eADMIT users on this account go with it.
            foreach (UserRec r in _s.Users.Where(x => ServerState.Ids.Equals(x.InetUserId, u.userId)).ToList())
                RemoveUser(r);
        }

        // ------------------------------------------------------------- eADMIT users

        public WmUser getUserForInetUser(WmInetUser in0)
        {
            if (in0 == null) throw ServerFault.Missing("LDAP user");
            UserRec r = _s.FindUserForInetUser(in0.userId);
            return r == null ? null : _s.WmUser(r);
        }

        public WmUser[] getUsers()
        {
            return _s.Users.Select(_s.WmUser).ToArray();
        }

        public void addUser(WmUser in0)
        {
            _s.Require("UserEdit");
            if (in0 == null) throw ServerFault.Missing("User");
            string inetId = in0.inetUser != null ? in0.inetUser.userId : null;
            if (string.IsNullOrEmpty(inetId)) inetId = in0.userId;
            string userId = string.IsNullOrEmpty(in0.userId) ? inetId : in0.userId;
            if (string.IsNullOrEmpty(userId)) throw ServerFault.Missing("User id");
            if (_s.FindInetUser(inetId) == null) throw ServerFault.NotFound("LDAP user", inetId);
            if (_s.FindUser(userId) != null) throw ServerFault.Exists("User", userId);
            if (_s.FindUserForInetUser(inetId) != null)
                throw new ServerFault("User.inetUserTaken", "LDAP user '{0}' already belongs to user '{1}'", inetId, _s.FindUserForInetUser(inetId).UserId);
            _s.Users.Add(new UserRec { UserId = userId, InetUserId = _s.FindInetUser(inetId).userId });
        }

        public void deleteUser(WmUser in0)
        {
            _s.Require("UserEdit");
            UserRec r = _s.User(in0);
            if (ReferenceEquals(r, _s.CallerUser))
                throw new ServerFault("User.self", "You cannot delete your own user '{0}'", r.UserId);
            RemoveUser(r);
        }

        void RemoveUser(UserRec r)
        {
            _s.Memberships.RemoveAll(m => ServerState.Ids.Equals(m.User, r.UserId));
            _s.Users.Remove(r);
        }

        public WmUserData[] getUserData(WmUser in0)
        {
            UserRec u = _s.User(in0);
            return _s.Memberships.Where(m => ServerState.Ids.Equals(m.User, u.UserId))
                     .Select(m => UserData(m.Server, u)).ToArray();
        }

        public WmUserData getUserDataByServer(WmUser in0, WmServer in1)
        {
            UserRec u = _s.User(in0);
            WmServer s = _s.Server(in1);
            // A user with no account on the server has no user data there (the client reads null
            // as "not on this server").
            if (_s.FindMembership(s.serverName, u.UserId) == null) return null;
            return UserData(s.serverName, u);
        }

        WmUserData UserData(string server, UserRec u)
        {
            Membership m = _s.FindMembership(server, u.UserId);
            var d = new WmUserData { userId = u.UserId, server = server, defaultGroup = "" };
            if (m == null)
            {
                d.roles = new string[0];
                d.groups = new string[0];
                d.privileges = new string[0];
                return d;
            }
            d.roles = m.Roles.ToArray();
            d.groups = m.Groups.ToArray();
            d.defaultGroup = m.DefaultGroup ?? "";
            d.privileges = _s.PrivilegesOfRoles(m.Roles).OrderBy(p => p, StringComparer.Ordinal).ToArray();
            return d;
        }

        // ------------------------------------------------------------- servers and systems

        public WmServer[] getServers()
        {
            return _s.Servers.ToArray();
        }

        public WmServer getServerByDataSource(string in0)
        {
            WmServer s = _s.FindServerByDataSource(in0);
            if (s == null) throw new ServerFault("Server.notFound", "No server is registered for data source '{0}'", in0);
            return s;
        }

        public WmServer[] getServersByDataSources(string[] in0)
        {
            if (in0 == null) return new WmServer[0];
            return in0.Select(_s.FindServerByDataSource).Where(s => s != null).Distinct().ToArray();
        }

        public WmSystem[] getSystems()
        {
            return _s.Systems.ToArray();
        }

        public WmUser[] getUsersByServer(WmServer in0)
        {
            WmServer s = _s.Server(in0);
            return MembersOf(s, m => true);
        }

        public WmUser[] getUsersByServerAndGroup(WmServer in0, WmGroup in1)
        {
            WmServer s = _s.Server(in0);
            WmGroup g = _s.Group(in1);
            return MembersOf(s, m => m.Groups.Contains(g.groupName, ServerState.Ids));
        }

        public WmUser[] getUsersByServerAndRole(WmServer in0, WmRole in1)
        {
            WmServer s = _s.Server(in0);
            RoleRec r = _s.Role(in1);
            return MembersOf(s, m => m.Roles.Contains(r.Role.roleName, ServerState.Ids));
        }

        WmUser[] MembersOf(WmServer s, Func<Membership, bool> filter)
        {
            return _s.Memberships.Where(m => ServerState.Ids.Equals(m.Server, s.serverName) && filter(m))
                     .Select(m => _s.FindUser(m.User)).Where(u => u != null)
                     .Select(_s.WmUser).ToArray();
        }

        public WmGroup[] getGroupsByServerAndUser(WmServer in0, WmUser in1)
        {
            Membership m = _s.FindMembership(_s.Server(in0).serverName, _s.User(in1).UserId);
            return m == null ? new WmGroup[0] : _s.GroupArray(m.Groups);
        }

        public WmRole[] getRolesByServerAndUser(WmServer in0, WmUser in1)
        {
            Membership m = _s.FindMembership(_s.Server(in0).serverName, _s.User(in1).UserId);
            return m == null ? new WmRole[0] : _s.RoleArray(m.Roles);
        }

        public WmGroup getDefaultGroupByServerAndUser(WmServer in0, WmUser in1)
        {
            Membership m = _s.FindMembership(_s.Server(in0).serverName, _s.User(in1).UserId);
            if (m == null)
                throw new ServerFault("User.notOnServer", "User '{0}' has no account on server '{1}'", in1.userId, in0.serverName);
            return _s.FindGroup(m.DefaultGroup) ?? _s.FindGroup(EverybodyGroup);
        }

        // ------------------------------------------------------------- a user's account on a server

        public void createServerUserAssociation(WmServer in0, WmUser in1, WmRole in2, WmGroup in3)
        {
            _s.Require("UserEdit");
            WmServer s = _s.Server(in0);
            UserRec u = _s.User(in1);
            RoleRec r = in2 == null || string.IsNullOrEmpty(in2.roleName) ? null : _s.Role(in2);
            WmGroup g = in3 == null || string.IsNullOrEmpty(in3.groupName) ? null : _s.Group(in3);
            Membership m = _s.FindMembership(s.serverName, u.UserId);
            if (m == null)
            {
                m = new Membership { Server = s.serverName, User = u.UserId };
                _s.Memberships.Add(m);
            }
            // Every account belongs to Everybody.
            AddName(m.Groups, _s.FindGroup(EverybodyGroup) != null ? _s.FindGroup(EverybodyGroup).groupName : EverybodyGroup);
            if (g != null)
                AddName(m.Groups, g.groupName);
            if (r != null)
                AddName(m.Roles, r.Role.roleName);
            if (g != null)
                m.DefaultGroup = g.groupName;
            else if (string.IsNullOrEmpty(m.DefaultGroup))
                m.DefaultGroup = m.Groups[0];
        }

        public void deleteServerUserAssociation(WmServer in0, WmUser in1)
        {
            _s.Require("UserEdit");
            WmServer s = _s.Server(in0);
            UserRec u = _s.User(in1);
            Membership m = _s.FindMembership(s.serverName, u.UserId);
            if (m == null)
                throw new ServerFault("User.notOnServer", "User '{0}' has no account on server '{1}'", u.UserId, s.serverName);
            if (ReferenceEquals(u, _s.CallerUser) && IsEnterprise(s))
                throw new ServerFault("User.self", "You cannot remove your own account from the enterprise server");
            _s.Memberships.Remove(m);
        }

        public void assignRole(WmUser in0, WmServer in1, WmRole in2)
        {
            _s.Require("UserEdit");
            Membership m = Account(in0, in1);
            RoleRec r = _s.Role(in2);
            AddName(m.Roles, r.Role.roleName);
        }

        public void unassignRole(WmUser in0, WmServer in1, WmRole in2)
        {
            _s.Require("UserEdit");
            Membership m = Account(in0, in1);
            RoleRec r = _s.Role(in2);
            if (!m.Roles.Contains(r.Role.roleName, ServerState.Ids))
                throw new ServerFault("Role.notAssigned", "User '{0}' does not have role '{1}' on server '{2}'", m.User, r.Role.roleName, m.Server);
            m.Roles.RemoveAll(x => ServerState.Ids.Equals(x, r.Role.roleName));
        }

        public void assignGroup(WmUser in0, WmServer in1, WmGroup in2)
        {
            _s.Require("UserEdit");
            Membership m = Account(in0, in1);
            WmGroup g = _s.Group(in2);
            AddName(m.Groups, g.groupName);
        }

        public void unassignGroup(WmUser in0, WmServer in1, WmGroup in2)
        {
            _s.Require("UserEdit");
            Membership m = Account(in0, in1);
            WmGroup g = _s.Group(in2);
            if (!m.Groups.Contains(g.groupName, ServerState.Ids))
                throw new ServerFault("Group.notAssigned", "User '{0}' is not in group '{1}' on server '{2}'", m.User, g.groupName, m.Server);
            if (ServerState.Ids.Equals(g.groupName, EverybodyGroup))
                throw new ServerFault("Group.everybody", "Every user belongs to group '{0}'", EverybodyGroup);
            if (ServerState.Ids.Equals(g.groupName, m.DefaultGroup))
                throw new ServerFault("Group.isDefault", "'{0}' is the default group of user '{1}' on server '{2}'; choose another default group first", g.groupName, m.User, m.Server);
            m.Groups.RemoveAll(x => ServerState.Ids.Equals(x, g.groupName));
        }

        public void updateDefaultGroup(WmUser in0, WmServer in1, WmGroup in2)
        {
            _s.Require("UserEdit");
            Membership m = Account(in0, in1);
            WmGroup g = _s.Group(in2);
            if (!m.Groups.Contains(g.groupName, ServerState.Ids))
                throw new ServerFault("Group.notAssigned", "User '{0}' is not in group '{1}' on server '{2}'", m.User, g.groupName, m.Server);
            m.DefaultGroup = g.groupName;
        }

        Membership Account(WmUser user, WmServer server)
        {
            WmServer s = _s.Server(server);
            UserRec u = _s.User(user);
            Membership m = _s.FindMembership(s.serverName, u.UserId);
            if (m == null)
                throw new ServerFault("User.notOnServer", "User '{0}' has no account on server '{1}'", u.UserId, s.serverName);
            return m;
        }

        bool IsEnterprise(WmServer s)
        {
            DataSourceRec ent = _s.EnterpriseDataSource;
            return ent != null && ServerState.Ids.Equals(s.dataSource, ent.Value.name);
        }

        static void AddName(List<string> list, string name)
        {
            if (!list.Contains(name, ServerState.Ids))
                list.Add(name);
        }

        // ------------------------------------------------------------- privileges and roles

        public WmPrivilege[] getPrivileges()
        {
            return _s.Privileges.ToArray();
        }

        public WmRole[] getRoles()
        {
            return _s.Roles.Select(r => r.Role).ToArray();
        }

        public WmRoleHierarchy getRoleHierarchy(WmRole in0)
        {
            RoleRec r = _s.Role(in0);
            return new WmRoleHierarchy
            {
                parent = r.Role,
                children = _s.RoleArray(r.Children),
                privileges = r.Privileges.Select(FindPrivilege).Where(p => p != null).ToArray(),
            };
        }

        public WmRole[] getPossibleChildRoles(WmRole in0)
        {
            RoleRec r = _s.Role(in0);
            return _s.Roles.Where(c => c != r && !r.Children.Contains(c.Role.roleName, ServerState.Ids) && !Reaches(c, r.Role.roleName))
                     .Select(c => c.Role).ToArray();
        }

        public void addRole(WmRoleHierarchy in0)
        {
            _s.Require("UserEdit");
            if (in0 == null || in0.parent == null || string.IsNullOrEmpty((in0.parent.roleName ?? "").Trim()))
                throw ServerFault.Missing("Role name");
            string name = in0.parent.roleName.Trim();
            if (_s.FindRole(name) != null) throw ServerFault.Exists("Role", name);
            var rec = new RoleRec
            {
                Role = new WmRole
                {
                    roleName = name,
                    displayName = string.IsNullOrEmpty(in0.parent.displayName) ? name : in0.parent.displayName,
                    description = in0.parent.description ?? "",
                    applicationContexts = in0.parent.applicationContexts ?? new[] { "eADMIT" },
                    systemDefined = false,
                }
            };
            SetHierarchy(rec, in0);
            _s.Roles.Add(rec);
        }

        public void modifyRole(WmRoleHierarchy in0)
        {
            _s.Require("UserEdit");
            if (in0 == null || in0.parent == null) throw ServerFault.Missing("Role");
            RoleRec rec = _s.Role(in0.parent);
            if (rec.Role.systemDefined && ServerState.Ids.Equals(rec.Role.roleName, AllPrivilegesRole))
            {
                // AllPrivileges always holds every privilege.
                var wanted = new HashSet<string>((in0.privileges ?? new WmPrivilege[0]).Where(p => p != null).Select(p => PrivilegeType(p)));
                if (_s.Privileges.Any(p => !wanted.Contains(p.privilegeType)))
                    throw new ServerFault("Role.systemDefined", "The privileges of role '{0}' cannot be changed", rec.Role.roleName);
            }
            if (!string.IsNullOrEmpty(in0.parent.displayName)) rec.Role.displayName = in0.parent.displayName;
            if (in0.parent.description != null) rec.Role.description = in0.parent.description;
            SetHierarchy(rec, in0);
        }

        void SetHierarchy(RoleRec rec, WmRoleHierarchy h)
        {
            var privileges = new List<string>();
            foreach (WmPrivilege p in h.privileges ?? new WmPrivilege[0])
            {
                if (p == null) continue;
                string type = PrivilegeType(p);
                if (type == null)
                    throw ServerFault.NotFound("Privilege", p.privilegeType ?? p.privilegeName);
                if (!privileges.Contains(type)) privileges.Add(type);
            }
            var children = new List<string>();
            foreach (WmRole c in h.children ?? new WmRole[0])
            {
                if (c == null) continue;
                RoleRec child = _s.Role(c);
                if (child == rec || Reaches(child, rec.Role.roleName))
                    throw new ServerFault("Role.cycle", "Role '{0}' cannot contain role '{1}': that would make a cycle", rec.Role.roleName, child.Role.roleName);
                AddName(children, child.Role.roleName);
            }
            rec.Privileges.Clear();
            rec.Privileges.AddRange(privileges);
            rec.Children.Clear();
            rec.Children.AddRange(children);
        }

        /// <summary>True when role r contains (directly or not) the role named target.</summary>
        bool Reaches(RoleRec r, string target)
        {
            var seen = new HashSet<string>(ServerState.Ids);
            var todo = new Stack<RoleRec>();
            todo.Push(r);
            while (todo.Count > 0)
            {
                RoleRec x = todo.Pop();
                if (!seen.Add(x.Role.roleName)) continue;
                foreach (string c in x.Children)
                {
                    if (ServerState.Ids.Equals(c, target)) return true;
                    RoleRec cr = _s.FindRole(c);
                    if (cr != null) todo.Push(cr);
                }
            }
            return false;
        }

        WmPrivilege FindPrivilege(string type)
        {
            return _s.Privileges.FirstOrDefault(p => p.privilegeType == type);
        }

        string PrivilegeType(WmPrivilege p)
        {
            WmPrivilege known = _s.Privileges.FirstOrDefault(x => x.privilegeType == p.privilegeType)
                             ?? _s.Privileges.FirstOrDefault(x => !string.IsNullOrEmpty(p.privilegeName) && x.privilegeName == p.privilegeName);
            return known == null ? null : known.privilegeType;
        }

        public void deleteRole(WmRole in0)
        {
            _s.Require("UserEdit");
            RoleRec r = _s.Role(in0);
            if (r.Role.systemDefined)
                throw new ServerFault("Role.systemDefined", "Role '{0}' is defined by the system and cannot be deleted", r.Role.roleName);
            _s.Roles.Remove(r);
            foreach (RoleRec other in _s.Roles)
                other.Children.RemoveAll(c => ServerState.Ids.Equals(c, r.Role.roleName));
            foreach (Membership m in _s.Memberships)
                m.Roles.RemoveAll(c => ServerState.Ids.Equals(c, r.Role.roleName));
        }

        // ------------------------------------------------------------- groups

        public WmGroup[] getGroups()
        {
            return _s.Groups.ToArray();
        }

        public void addGroup(WmGroup in0)
        {
            _s.Require("UserEdit");
            if (in0 == null || string.IsNullOrEmpty((in0.groupName ?? "").Trim()))
                throw ServerFault.Missing("Group name");
            string name = in0.groupName.Trim();
            if (_s.FindGroup(name) != null) throw ServerFault.Exists("Group", name);
            _s.Groups.Add(new WmGroup { groupName = name, systemDefined = false });
        }

        public void deleteGroup(WmGroup in0)
        {
            _s.Require("UserEdit");
            WmGroup g = _s.Group(in0);
            if (g.systemDefined)
                throw new ServerFault("Group.systemDefined", "Group '{0}' is defined by the system and cannot be deleted", g.groupName);
            _s.Groups.Remove(g);
            foreach (Membership m in _s.Memberships)
            {
                m.Groups.RemoveAll(x => ServerState.Ids.Equals(x, g.groupName));
                if (ServerState.Ids.Equals(m.DefaultGroup, g.groupName))
                    m.DefaultGroup = EverybodyGroup;
            }
            _s.GroupAccess.RemoveAll(a => ServerState.Ids.Equals(a.Group, g.groupName));
        }
    }
}
