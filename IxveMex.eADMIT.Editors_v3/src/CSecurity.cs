using System;
using System.Collections;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v3.WebServices.WmLdapApi;

namespace IxveMex.eADMIT.Editors_v3
{
	#region CSecurity

	/// <summary>
	/// Access checks and the user, role, group and privilege data of the LDAP service.
	/// Roles, groups and the privilege catalogue are cached so the editors keep the same objects
	/// across reloads; users and memberships are always read from the server.
	/// </summary>
	public class CSecurity : CBaseServiceAPI
	{
		#region Public Attributes
		public delegate void TransmitErrorHandler(object sender, CTransmitErrorEventArgs e);
		public delegate void ProgressStatusHandler(object sender, CTransmitProgressEventArgs e);
		/// <summary>
		/// Raised for each item that fails while the security sections of an import or export
		/// file are loaded or saved; the transfer carries on with the next item.
		/// </summary>
		public event TransmitErrorHandler TransmitError;
		public event ProgressStatusHandler ProgressStatus;
		#endregion

		#region Private Attributes
		private WmLdapApiSessionService _LASS = null;

		/// <summary>
		/// Role name to CRole, group name to CGroup and privilege type to CPrivilege. The refresh
		/// merges into these tables under their SyncRoot, so an object handed out stays the same
		/// instance while the server still has it.
		/// </summary>
		private Hashtable _roles = new Hashtable();
		private Hashtable _groups = new Hashtable();
		private Hashtable _privileges = new Hashtable();
		/// <summary>
		/// The cached objects in the order the server last returned them.
		/// </summary>
		private ArrayList _roleList = new ArrayList();
		private ArrayList _groupList = new ArrayList();
		private ArrayList _privilegeList = new ArrayList();

		private static XmlSerializer _roleSerializer = null;
		private static XmlSerializer _userDataSerializer = null;

		private const string TITLE_EXPORT = "Export EA Information";
		private const string TITLE_IMPORT = "Import EA Information";
		#endregion

		#region Constructors
		public CSecurity(CEServer Server) : base(Server)
		{
			_className = GetType().Name;
			_LASS = new WmLdapApiSessionService();
			_LASS.Url = _server.SecurityServiceURL;
			// Five minutes in milliseconds, as for the other services.
			_LASS.Timeout = 300000;
			_LASS.Credentials = _server.NetworkCredentials;
			_LASS.PreAuthenticate = true;
		}
		#endregion

		#region Dispose
		public override void Dispose()
		{
			base.Dispose();
		}
		#endregion

		#region Cache

		/// <summary>
		/// Runs on the background thread: each pass reloads the privilege catalogue, the roles and
		/// the groups, then lets CheckRefreshState decide to stop or sleep.
		/// </summary>
		protected override void RefreshCache()
		{
			while (_autoRefresh)
			{
				SetPrivileges();
				SetRoles();
				SetGroups();
				CheckRefreshState();
			}
		}

		public override void ClearCache()
		{
			lock (_roles.SyncRoot)
			{
				_roles.Clear();
				_roleList = new ArrayList();
			}
			lock (_groups.SyncRoot)
			{
				_groups.Clear();
				_groupList = new ArrayList();
			}
			lock (_privileges.SyncRoot)
			{
				_privileges.Clear();
				_privilegeList = new ArrayList();
			}
			OnDataCacheReset();
		}

		/// <summary>
		/// Merges the server's roles into the cache. A role still on the server keeps its CRole
		/// and gets the new data; roles no longer returned are dropped.
		/// </summary>
		private void SetRoles()
		{
			_lastEMSS_Error = null;
			try
			{
				WmRole[] wmRoles = _LASS.getRoles();
				lock (_roles.SyncRoot)
				{
					Hashtable current = new Hashtable();
					ArrayList order = new ArrayList();
					foreach (WmRole wmr in wmRoles)
					{
						CRole role = _roles[wmr.roleName] as CRole;
						if (role == null)
							role = new CRole(wmr);
						else
							role.WMR = wmr;
						if (!current.ContainsKey(role.Name))
						{
							current.Add(role.Name, role);
							order.Add(role);
						}
					}
					MergeInto(_roles, current);
					_roleList = order;
				}
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("SetRoles", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = ex;
			}
		}

		/// <summary>
		/// Same merge as SetRoles. A CGroup cannot take new data, so a group the server still has
		/// is kept as it is.
		/// </summary>
		private void SetGroups()
		{
			_lastEMSS_Error = null;
			try
			{
				WmGroup[] wmGroups = _LASS.getGroups();
				lock (_groups.SyncRoot)
				{
					Hashtable current = new Hashtable();
					ArrayList order = new ArrayList();
					foreach (WmGroup wmg in wmGroups)
					{
						CGroup group = _groups[wmg.groupName] as CGroup;
						if (group == null)
							group = new CGroup(wmg);
						if (!current.ContainsKey(group.Name))
						{
							current.Add(group.Name, group);
							order.Add(group);
						}
					}
					MergeInto(_groups, current);
					_groupList = order;
				}
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("SetGroups", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = ex;
			}
		}

		/// <summary>
		/// Reloads the privilege catalogue, keyed by privilege type: the type is the name the
		/// server lists in a user's privileges.
		/// </summary>
		private void SetPrivileges()
		{
			_lastEMSS_Error = null;
			try
			{
				WmPrivilege[] wmPrivileges = _LASS.getPrivileges();
				lock (_privileges.SyncRoot)
				{
					Hashtable current = new Hashtable();
					ArrayList order = new ArrayList();
					foreach (WmPrivilege wmp in wmPrivileges)
					{
						CPrivilege privilege = _privileges[wmp.privilegeType] as CPrivilege;
						if (privilege == null)
							privilege = new CPrivilege(wmp);
						if (!current.ContainsKey(privilege.Type))
						{
							current.Add(privilege.Type, privilege);
							order.Add(privilege);
						}
					}
					MergeInto(_privileges, current);
					_privilegeList = order;
				}
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("SetPrivileges", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = ex;
			}
		}

		/// <summary>
		/// Gives the cached table the entries of current (what the server has now): the others are
		/// removed and these set, so the table itself stays the one callers hold.
		/// </summary>
		private static void MergeInto(Hashtable table, Hashtable current)
		{
			ArrayList remove = new ArrayList();
			foreach (object key in table.Keys)
			{
				if (!current.ContainsKey(key)) remove.Add(key);
			}
			foreach (object key in remove)
				table.Remove(key);
			foreach (DictionaryEntry entry in current)
				table[entry.Key] = entry.Value;
		}
		#endregion

		#region Access

		/// <summary>
		/// True when the logged-in user holds the privilege. Privileges are read once at login
		/// (ServerBase.Privileges) and keyed by privilege type, e.g. "UserEdit".
		/// </summary>
		public bool UserHasPrivilege(string privilege)
		{
			Hashtable privileges = _server.Privileges;
			if (privileges == null) return false;
			return privileges.ContainsKey(privilege);
		}

		/// <summary>
		/// The rule every menu, band and item goes through. Each PEAVersionAttribute requires an
		/// editor set at least that recent. Without PEASecurityAttributes the member is open;
		/// with them, one must be flagged for this kind of server (ProspectEnterprise on an
		/// enterprise server, ProspectWeb on a web server) and name a privilege the user holds.
		/// </summary>
		public bool CanAccess(MemberInfo mi)
		{
			if (mi == null) return false;

			foreach (PEAVersionAttribute version in mi.GetCustomAttributes(typeof(PEAVersionAttribute), true))
			{
				if (CTransform.EditorVersion < version.editorVersion)
					return false;
			}

			object[] securities = mi.GetCustomAttributes(typeof(PEASecurityAttribute), true);
			if (securities.Length == 0)
				return true;

			foreach (PEASecurityAttribute security in securities)
			{
				bool serverKind = (security.ProspectEnterprise && _server.IsEnterpriseServer) ||
					(security.ProspectWeb && _server.IsWebServer);
				if (serverKind && UserHasPrivilege(security.Access))
					return true;
			}
			return false;
		}

		/// <summary>
		/// True when the user is the one logged in to this server.
		/// </summary>
		public bool IsCurrentUser(CUser user)
		{
			CUser current = _server.WMUser;
			if (user == null || current == null) return false;
			return string.Compare(user.Name, current.Name, true) == 0;
		}
		#endregion

		#region Roles, Groups and Privileges

		/// <summary>
		/// All roles, read from the server. The CRole objects are separate from the cached ones,
		/// so a caller may change them freely.
		/// </summary>
		public ArrayList GetRoles()
		{
			SetRoles();
			ArrayList roles = new ArrayList();
			lock (_roles.SyncRoot)
			{
				foreach (CRole role in _roleList)
					roles.Add(new CRole(role.WMR));
			}
			return roles;
		}

		/// <summary>
		/// The cached roles keyed by role name, refreshed from the server first. This is the live
		/// table: lock its SyncRoot while enumerating it.
		/// </summary>
		public Hashtable GetRolesHT()
		{
			SetRoles();
			return _roles;
		}

		/// <summary>
		/// All groups, read from the server, as CGroup objects separate from the cached ones.
		/// </summary>
		public ArrayList GetGroups()
		{
			SetGroups();
			ArrayList groups = new ArrayList();
			lock (_groups.SyncRoot)
			{
				foreach (CGroup group in _groupList)
					groups.Add(new CGroup(group.WMG));
			}
			return groups;
		}

		/// <summary>
		/// The cached groups keyed by group name, refreshed from the server first. This is the
		/// live table: lock its SyncRoot while enumerating it.
		/// </summary>
		public Hashtable GetGroupsHT()
		{
			SetGroups();
			return _groups;
		}

		/// <summary>
		/// The privilege catalogue, read from the server. The list is a copy, so a dual list box
		/// may move items out of it.
		/// </summary>
		public ArrayList GetPrivileges()
		{
			SetPrivileges();
			lock (_privileges.SyncRoot)
			{
				return new ArrayList(_privilegeList);
			}
		}

		/// <summary>
		/// The privileges granted to the role, as CPrivilege objects.
		/// </summary>
		public ArrayList GetRolePrivileges(CRole role)
		{
			ArrayList privileges = new ArrayList();
			_lastEMSS_Error = null;
			try
			{
				WmRoleHierarchy wmrh = _LASS.getRoleHierarchy(role.WMR);
				if (wmrh.privileges != null)
				{
					foreach (WmPrivilege wmp in wmrh.privileges)
						privileges.Add(new CPrivilege(wmp));
				}
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("GetRolePrivileges", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = ex;
			}
			return privileges;
		}

		/// <summary>
		/// The catalogue privileges that are not in the given list, matched by privilege type.
		/// </summary>
		public ArrayList GetAvailableRolePrivileges(ArrayList privileges)
		{
			Hashtable assigned = new Hashtable();
			foreach (CPrivilege privilege in privileges)
				assigned[privilege.Type] = privilege;

			ArrayList available = new ArrayList();
			foreach (CPrivilege privilege in GetPrivileges())
			{
				if (!assigned.ContainsKey(privilege.Type))
					available.Add(privilege);
			}
			return available;
		}

		/// <summary>
		/// Creates the role with no privileges and no included roles; AddRolePrivileges and
		/// AddRoleRole add those afterwards.
		/// </summary>
		public bool CreateRole(CRole role)
		{
			_lastEMSS_Error = null;
			try
			{
				WmRoleHierarchy wmrh = new WmRoleHierarchy();
				wmrh.parent = role.WMR;
				wmrh.children = new WmRole[0];
				wmrh.privileges = new WmPrivilege[0];
				_LASS.addRole(wmrh);
				return true;
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("CreateRole", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = ex;
			}
			return false;
		}

		public bool DeleteRole(CRole role)
		{
			_lastEMSS_Error = null;
			try
			{
				_LASS.deleteRole(role.WMR);
				return true;
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("DeleteRole", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = ex;
			}
			return false;
		}

		/// <summary>
		/// Grants the CPrivilege items to the role. Privileges it already has are left alone. The
		/// role is found on the server by name, so a fresh CRole with the same name will do.
		/// </summary>
		public void AddRolePrivileges(CRole role, ArrayList privileges)
		{
			_lastEMSS_Error = null;
			try
			{
				WmRoleHierarchy wmrh = _LASS.getRoleHierarchy(role.WMR);
				ArrayList current = new ArrayList();
				Hashtable types = new Hashtable();
				if (wmrh.privileges != null)
				{
					foreach (WmPrivilege wmp in wmrh.privileges)
					{
						current.Add(wmp);
						types[wmp.privilegeType] = wmp;
					}
				}
				foreach (CPrivilege privilege in privileges)
				{
					if (!types.ContainsKey(privilege.Type))
					{
						current.Add(privilege.WMP);
						types[privilege.Type] = privilege.WMP;
					}
				}
				wmrh.parent = role.WMR;
				wmrh.privileges = (WmPrivilege[])current.ToArray(typeof(WmPrivilege));
				if (wmrh.children == null) wmrh.children = new WmRole[0];
				_LASS.modifyRole(wmrh);
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("AddRolePrivileges", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = ex;
			}
		}

		/// <summary>
		/// Takes the CPrivilege items, matched by privilege type, away from the role.
		/// </summary>
		public void RemoveRolePrivileges(CRole role, ArrayList privileges)
		{
			_lastEMSS_Error = null;
			try
			{
				WmRoleHierarchy wmrh = _LASS.getRoleHierarchy(role.WMR);
				Hashtable types = new Hashtable();
				foreach (CPrivilege privilege in privileges)
					types[privilege.Type] = privilege;

				ArrayList current = new ArrayList();
				if (wmrh.privileges != null)
				{
					foreach (WmPrivilege wmp in wmrh.privileges)
					{
						if (!types.ContainsKey(wmp.privilegeType))
							current.Add(wmp);
					}
				}
				wmrh.parent = role.WMR;
				wmrh.privileges = (WmPrivilege[])current.ToArray(typeof(WmPrivilege));
				if (wmrh.children == null) wmrh.children = new WmRole[0];
				_LASS.modifyRole(wmrh);
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("RemoveRolePrivileges", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = ex;
			}
		}

		/// <summary>
		/// Makes childRole one of the roles included in role.
		/// </summary>
		public void AddRoleRole(CRole role, CRole childRole)
		{
			_lastEMSS_Error = null;
			try
			{
				WmRoleHierarchy wmrh = _LASS.getRoleHierarchy(role.WMR);
				ArrayList children = new ArrayList();
				bool found = false;
				if (wmrh.children != null)
				{
					foreach (WmRole wmr in wmrh.children)
					{
						children.Add(wmr);
						if (wmr.roleName == childRole.Name) found = true;
					}
				}
				if (!found)
				{
					children.Add(childRole.WMR);
					wmrh.parent = role.WMR;
					wmrh.children = (WmRole[])children.ToArray(typeof(WmRole));
					if (wmrh.privileges == null) wmrh.privileges = new WmPrivilege[0];
					_LASS.modifyRole(wmrh);
				}
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("AddRoleRole", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = ex;
			}
		}

		public bool CreateGroup(CGroup group)
		{
			_lastEMSS_Error = null;
			try
			{
				_LASS.addGroup(group.WMG);
				return true;
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("CreateGroup", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = ex;
			}
			return false;
		}

		public bool DeleteGroup(CGroup group)
		{
			_lastEMSS_Error = null;
			try
			{
				_LASS.deleteGroup(group.WMG);
				return true;
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("DeleteGroup", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = ex;
			}
			return false;
		}
		#endregion

		#region Servers and Systems

		/// <summary>
		/// The server record of the data source, or null when the server has none.
		/// </summary>
		public CWmServer GetServer(CDatasource ds)
		{
			_lastEMSS_Error = null;
			try
			{
				WmServer wms = _LASS.getServerByDataSource(ds.Name);
				if (wms != null)
					return new CWmServer(wms);
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("GetServer", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = ex;
			}
			return null;
		}

		/// <summary>
		/// The server records of a list of CDatasource objects, as CWmServer objects.
		/// </summary>
		public ArrayList GetDSServers(ArrayList datasources)
		{
			ArrayList servers = new ArrayList();
			_lastEMSS_Error = null;
			if (datasources.Count == 0) return servers;
			try
			{
				string[] names = new string[datasources.Count];
				for (int i = 0; i < datasources.Count; i++)
					names[i] = ((CDatasource)datasources[i]).Name;

				WmServer[] wmServers = _LASS.getServersByDataSources(names);
				foreach (WmServer wms in wmServers)
				{
					if (wms != null)
						servers.Add(new CWmServer(wms));
				}
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("GetDSServers", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = ex;
			}
			return servers;
		}

		/// <summary>
		/// The LDAP systems as CSystem objects. Every call builds a new list, so two combo boxes
		/// bound to two calls do not share a selection.
		/// </summary>
		public ArrayList GetSystems()
		{
			ArrayList systems = new ArrayList();
			_lastEMSS_Error = null;
			try
			{
				WmSystem[] wmSystems = _LASS.getSystems();
				foreach (WmSystem wms in wmSystems)
				{
					if (wms != null)
						systems.Add(new CSystem(wms));
					else
						CDiagnostics.WriteLine("GetSystems", Messages.GetString(_className, "SkipEmptySystem"), CDiagnostics.DiagnosticLevel.Warning);
				}
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("GetSystems", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = ex;
			}
			return systems;
		}
		#endregion

		#region Users

		/// <summary>
		/// The users of the server, as CUser objects.
		/// </summary>
		public ArrayList GetUsers(CWmServer server)
		{
			ArrayList users = new ArrayList();
			_lastEMSS_Error = null;
			try
			{
				WmUser[] wmUsers = _LASS.getUsersByServer(server.WMS);
				foreach (WmUser wmu in wmUsers)
					users.Add(new CUser(wmu));
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("GetUsers", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = ex;
			}
			return users;
		}

		/// <summary>
		/// The users known to the directory that the server does not have yet, as CUser objects.
		/// </summary>
		public ArrayList GetAvailableUsers(CWmServer server)
		{
			ArrayList users = new ArrayList();
			_lastEMSS_Error = null;
			try
			{
				Hashtable members = new Hashtable();
				foreach (WmUser wmu in _LASS.getUsersByServer(server.WMS))
					members[wmu.userId] = wmu;

				foreach (WmUser wmu in _LASS.getUsers())
				{
					if (!members.ContainsKey(wmu.userId))
						users.Add(new CUser(wmu));
				}
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("GetAvailableUsers", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = ex;
			}
			return users;
		}

		/// <summary>
		/// The LDAP (inet) users that have no user record yet, as WmInetUser objects; AddInetUser
		/// creates the record. Inet users that already have one are offered by GetAvailableUsers.
		/// </summary>
		public ArrayList GetAvailableInetUsers(CWmServer server)
		{
			ArrayList inetUsers = new ArrayList();
			_lastEMSS_Error = null;
			try
			{
				Hashtable known = new Hashtable();
				foreach (WmUser wmu in _LASS.getUsers())
				{
					if (wmu.inetUser != null && wmu.inetUser.userId != null)
						known[wmu.inetUser.userId] = wmu;
				}

				foreach (WmInetUser wmiu in _LASS.getInetUsers())
				{
					if (!known.ContainsKey(wmiu.userId))
						inetUsers.Add(wmiu);
				}
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("GetAvailableInetUsers", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = ex;
			}
			return inetUsers;
		}

		/// <summary>
		/// Gives an existing user access to the server with a first role and a default group.
		/// </summary>
		public void AddUser(CWmServer server, CUser user, CRole defaultRole, CGroup defaultGroup)
		{
			_lastEMSS_Error = null;
			try
			{
				_LASS.createServerUserAssociation(server.WMS, user.WMU, defaultRole.WMR, defaultGroup.WMG);
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("AddUser", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = ex;
			}
		}

		/// <summary>
		/// Creates the user record for an LDAP user first (unless it has one already: the
		/// enterprise-servers editor calls this right after AddUser for the same user), then adds
		/// it to the server as AddUser does.
		/// </summary>
		public void AddInetUser(CWmServer server, CUser user, CRole defaultRole, CGroup defaultGroup)
		{
			_lastEMSS_Error = null;
			try
			{
				if (_LASS.getUserForInetUser(user.WMIU) == null)
					_LASS.addUser(user.WMU);
				_LASS.createServerUserAssociation(server.WMS, user.WMU, defaultRole.WMR, defaultGroup.WMG);
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("AddInetUser", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = ex;
			}
		}

		/// <summary>
		/// Takes the user off the server; the user record itself stays.
		/// </summary>
		public void DeleteUser(CWmServer server, CUser user)
		{
			_lastEMSS_Error = null;
			try
			{
				_LASS.deleteServerUserAssociation(server.WMS, user.WMU);
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("DeleteUser", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = ex;
			}
		}

		/// <summary>
		/// The user's data on the server: default group and the names of its groups, roles and
		/// privileges. Null when the server returned none.
		/// </summary>
		public WmUserData GetUserDataByServer(CUser user, WmServer server)
		{
			return GetUserDataByServer(user, server, false);
		}

		/// <summary>
		/// As above; with silent set a failure is only logged and returns null, leaving
		/// LastServerCallError as the caller's previous call left it.
		/// </summary>
		public WmUserData GetUserDataByServer(CUser user, WmServer server, bool silent)
		{
			if (!silent) _lastEMSS_Error = null;
			try
			{
				return _LASS.getUserDataByServer(user.WMU, server);
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("GetUserDataByServer", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				if (!silent) _lastEMSS_Error = ex;
			}
			return null;
		}

		/// <summary>
		/// The user's privileges on the server, keyed by privilege type, with the catalogue's
		/// CPrivilege as value. A type missing from the catalogue gets a CPrivilege of that name.
		/// </summary>
		public Hashtable GetUserPrivileges(CWmServer server, CUser user)
		{
			Hashtable privileges = new Hashtable();
			_lastEMSS_Error = null;
			try
			{
				if (_privileges.Count == 0) SetPrivileges();

				WmUserData wmud = _LASS.getUserDataByServer(user.WMU, server.WMS);
				if (wmud != null && wmud.privileges != null)
				{
					foreach (string type in wmud.privileges)
					{
						if (privileges.ContainsKey(type)) continue;
						CPrivilege privilege = _privileges[type] as CPrivilege;
						if (privilege == null)
						{
							WmPrivilege wmp = new WmPrivilege();
							wmp.privilegeType = type;
							wmp.privilegeName = type;
							privilege = new CPrivilege(wmp);
						}
						privileges.Add(type, privilege);
					}
				}
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("GetUserPrivileges", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = ex;
			}
			return privileges;
		}

		/// <summary>
		/// The groups the user belongs to on the server, as new CGroup objects with
		/// IsDefaultGroup clear; the caller marks the default from GetUserDataByServer.
		/// </summary>
		public ArrayList GetUserGroups(CUser user, CWmServer server)
		{
			ArrayList groups = new ArrayList();
			_lastEMSS_Error = null;
			try
			{
				WmGroup[] wmGroups = _LASS.getGroupsByServerAndUser(server.WMS, user.WMU);
				foreach (WmGroup wmg in wmGroups)
					groups.Add(new CGroup(wmg));
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("GetUserGroups", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = ex;
			}
			return groups;
		}

		/// <summary>
		/// The roles the user has on the server, as new CRole objects.
		/// </summary>
		public ArrayList GetUserRoles(CUser user, CWmServer server)
		{
			ArrayList roles = new ArrayList();
			_lastEMSS_Error = null;
			try
			{
				WmRole[] wmRoles = _LASS.getRolesByServerAndUser(server.WMS, user.WMU);
				foreach (WmRole wmr in wmRoles)
					roles.Add(new CRole(wmr));
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("GetUserRoles", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = ex;
			}
			return roles;
		}

		/// <summary>
		/// All groups not in the given list of CGroup objects, matched by name.
		/// </summary>
		public ArrayList GetAvailableUserGroups(ArrayList groups)
		{
			Hashtable assigned = new Hashtable();
			foreach (CGroup group in groups)
				assigned[group.Name] = group;

			ArrayList available = new ArrayList();
			foreach (CGroup group in GetGroups())
			{
				if (!assigned.ContainsKey(group.Name))
					available.Add(group);
			}
			return available;
		}

		/// <summary>
		/// All roles not in the given list of CRole objects, matched by name.
		/// </summary>
		public ArrayList GetAvailableUserRoles(ArrayList roles)
		{
			Hashtable assigned = new Hashtable();
			foreach (CRole role in roles)
				assigned[role.Name] = role;

			ArrayList available = new ArrayList();
			foreach (CRole role in GetRoles())
			{
				if (!assigned.ContainsKey(role.Name))
					available.Add(role);
			}
			return available;
		}

		/// <summary>
		/// The server's users in the group, as CUser objects.
		/// </summary>
		public ArrayList GetGroupUsers(CGroup group, CWmServer server)
		{
			ArrayList users = new ArrayList();
			_lastEMSS_Error = null;
			try
			{
				WmUser[] wmUsers = _LASS.getUsersByServerAndGroup(server.WMS, group.WMG);
				foreach (WmUser wmu in wmUsers)
					users.Add(new CUser(wmu));
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("GetGroupUsers", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = ex;
			}
			return users;
		}

		/// <summary>
		/// The server's users with the role, as CUser objects.
		/// </summary>
		public ArrayList GetRoleUsers(CRole role, CWmServer server)
		{
			ArrayList users = new ArrayList();
			_lastEMSS_Error = null;
			try
			{
				WmUser[] wmUsers = _LASS.getUsersByServerAndRole(server.WMS, role.WMR);
				foreach (WmUser wmu in wmUsers)
					users.Add(new CUser(wmu));
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("GetRoleUsers", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = ex;
			}
			return users;
		}

		/// <summary>
		/// The server's users that are not in the given list of group members.
		/// </summary>
		public ArrayList GetAvailableGroupUsers(ArrayList members, CWmServer server)
		{
			return GetNonMembers(members, server);
		}

		/// <summary>
		/// The server's users that are not in the given list of role holders.
		/// </summary>
		public ArrayList GetAvailableRoleUsers(ArrayList members, CWmServer server)
		{
			return GetNonMembers(members, server);
		}

		private ArrayList GetNonMembers(ArrayList members, CWmServer server)
		{
			Hashtable names = new Hashtable();
			foreach (CUser user in members)
				names[user.Name] = user;

			ArrayList nonMembers = new ArrayList();
			foreach (CUser user in GetUsers(server))
			{
				if (!names.ContainsKey(user.Name))
					nonMembers.Add(user);
			}
			return nonMembers;
		}

		public void AddUserGroup(CWmServer server, CUser user, CGroup group)
		{
			_lastEMSS_Error = null;
			try
			{
				_LASS.assignGroup(user.WMU, server.WMS, group.WMG);
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("AddUserGroup", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = ex;
			}
		}

		public void RemoveUserGroup(CWmServer server, CUser user, CGroup group)
		{
			_lastEMSS_Error = null;
			try
			{
				_LASS.unassignGroup(user.WMU, server.WMS, group.WMG);
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("RemoveUserGroup", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = ex;
			}
		}

		public void AddUserRole(CWmServer server, CUser user, CRole role)
		{
			_lastEMSS_Error = null;
			try
			{
				_LASS.assignRole(user.WMU, server.WMS, role.WMR);
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("AddUserRole", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = ex;
			}
		}

		public void RemoveUserRole(CWmServer server, CUser user, CRole role)
		{
			_lastEMSS_Error = null;
			try
			{
				_LASS.unassignRole(user.WMU, server.WMS, role.WMR);
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("RemoveUserRole", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = ex;
			}
		}

		/// <summary>
		/// Makes the group the user's default group on the server; the user must already be in it.
		/// </summary>
		public void UpdateDefaultGroup(WmUser user, WmServer server, WmGroup group)
		{
			_lastEMSS_Error = null;
			try
			{
				_LASS.updateDefaultGroup(user, server, group);
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("UpdateDefaultGroup", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = ex;
			}
		}
		#endregion

		#region Export

		/// <summary>
		/// Writes the Roles section: one WmRoleHierarchy per role, holding the role, the roles it
		/// includes and its privileges.
		/// </summary>
		public void SaveRolesAsXML(XmlTextWriter xWriter)
		{
			xWriter.WriteStartElement("Roles");
			ArrayList roles = GetRoles();
			if (_lastEMSS_Error != null)
				OnTransmitError(new CTransmitErrorEventArgs(_lastEMSS_Error, "SaveRolesAsXML"));

			int count = 0;
			foreach (CRole role in roles)
			{
				try
				{
					WmRoleHierarchy wmrh = _LASS.getRoleHierarchy(role.WMR);
					RoleSerializer().Serialize(xWriter, wmrh);
					count++;
					OnProgressStatus(new CTransmitProgressEventArgs(this, TITLE_EXPORT, "Export Roles",
						"Processing Role: " + role.Name, GetPercentage(count, roles.Count), roles.Count));
				}
				catch (Exception ex)
				{
					CDiagnostics.WriteLine("SaveRolesAsXML", ex.Message, CDiagnostics.DiagnosticLevel.Error);
					OnTransmitError(new CTransmitErrorEventArgs(ex, "SaveRolesAsXML"));
				}
			}
			xWriter.WriteEndElement();
		}

		/// <summary>
		/// Writes the Groups section: one WmGroup per group.
		/// </summary>
		public void SaveGroupsAsXML(XmlTextWriter xWriter)
		{
			xWriter.WriteStartElement("Groups");
			ArrayList groups = GetGroups();
			if (_lastEMSS_Error != null)
				OnTransmitError(new CTransmitErrorEventArgs(_lastEMSS_Error, "SaveGroupsAsXML"));

			int count = 0;
			foreach (CGroup group in groups)
			{
				try
				{
					group.Serialize(xWriter);
					count++;
					OnProgressStatus(new CTransmitProgressEventArgs(this, TITLE_EXPORT, "Export Groups",
						"Processing Group: " + group.Name, GetPercentage(count, groups.Count), groups.Count));
				}
				catch (Exception ex)
				{
					CDiagnostics.WriteLine("SaveGroupsAsXML", ex.Message, CDiagnostics.DiagnosticLevel.Error);
					OnTransmitError(new CTransmitErrorEventArgs(ex, "SaveGroupsAsXML"));
				}
			}
			xWriter.WriteEndElement();
		}

		/// <summary>
		/// Writes the Servers section (the servers of the data sources configured on this
		/// enterprise server) and then the Users section: per user its WmUser and one WmUserData
		/// per server it belongs to, whose server field names the server in the Servers section.
		/// Import reads the servers first and uses them to place the users.
		/// </summary>
		public void SaveUsersAsXML(XmlTextWriter xWriter)
		{
			ArrayList datasources = new ArrayList();
			foreach (CDatasource ds in _server.DatasourceData.GetDatasources().Values)
			{
				if (!ds.WmDSV.deleted && (ds.WmDSV.configuredOnEnterpriseServer || (ds.WmDSV.enterpriseServer && ds.WmDSV.local)))
					datasources.Add(ds);
			}
			ArrayList servers = GetDSServers(datasources);
			if (_lastEMSS_Error != null)
				OnTransmitError(new CTransmitErrorEventArgs(_lastEMSS_Error, "SaveUsersAsXML"));

			xWriter.WriteStartElement("Servers");
			foreach (CWmServer server in servers)
				server.Serialize(xWriter);
			xWriter.WriteEndElement();

			// Users in the order first met, each with its data from every server.
			ArrayList users = new ArrayList();
			Hashtable userData = new Hashtable();
			foreach (CWmServer server in servers)
			{
				try
				{
					WmUser[] wmUsers = _LASS.getUsersByServer(server.WMS);
					foreach (WmUser wmu in wmUsers)
					{
						WmUserData wmud = _LASS.getUserDataByServer(wmu, server.WMS);
						if (wmud == null) continue;
						wmud.server = server.Name;
						if (!userData.ContainsKey(wmu.userId))
						{
							userData.Add(wmu.userId, new ArrayList());
							users.Add(new CUser(wmu));
						}
						((ArrayList)userData[wmu.userId]).Add(wmud);
					}
					OnProgressStatus(new CTransmitProgressEventArgs(this, TITLE_EXPORT, "Export User Accounts",
						"Processing Server: " + server.Name, 0, servers.Count));
				}
				catch (Exception ex)
				{
					CDiagnostics.WriteLine("SaveUsersAsXML", ex.Message, CDiagnostics.DiagnosticLevel.Error);
					OnTransmitError(new CTransmitErrorEventArgs(ex, "SaveUsersAsXML"));
				}
			}

			xWriter.WriteStartElement("Users");
			int count = 0;
			foreach (CUser user in users)
			{
				try
				{
					xWriter.WriteStartElement("User");
					user.Serialize(xWriter);
					foreach (WmUserData wmud in (ArrayList)userData[user.Name])
						UserDataSerializer().Serialize(xWriter, wmud);
					xWriter.WriteEndElement();
					count++;
					OnProgressStatus(new CTransmitProgressEventArgs(this, TITLE_EXPORT, "Export User Accounts",
						"Processing User: " + user.Name, GetPercentage(count, users.Count), users.Count));
				}
				catch (Exception ex)
				{
					CDiagnostics.WriteLine("SaveUsersAsXML", ex.Message, CDiagnostics.DiagnosticLevel.Error);
					OnTransmitError(new CTransmitErrorEventArgs(ex, "SaveUsersAsXML"));
				}
			}
			xWriter.WriteEndElement();
		}
		#endregion

		#region Import

		/// <summary>
		/// Reads the children of the Roles element, leaving the reader on its end element. Roles
		/// this server already has are left as they are; new ones are created with their
		/// privileges, and the roles they include are set once all roles exist.
		/// </summary>
		public void LoadRolesFromXML(XmlTextReader xReader)
		{
			Hashtable existing = GetRolesHT();
			if (_lastEMSS_Error != null)
				OnTransmitError(new CTransmitErrorEventArgs(_lastEMSS_Error, "LoadRolesFromXML"));

			ArrayList withChildren = new ArrayList();
			int count = 0;
			while (xReader.NodeType != XmlNodeType.EndElement)
			{
				WmRoleHierarchy wmrh = (WmRoleHierarchy)RoleSerializer().Deserialize(xReader);
				try
				{
					string name = wmrh.parent.roleName;
					count++;
					if (existing.ContainsKey(name))
					{
						OnProgressStatus(new CTransmitProgressEventArgs(this, TITLE_IMPORT, "Import Account Roles",
							"Role: " + name + " - already exists", count % 100, 0));
						continue;
					}
					OnProgressStatus(new CTransmitProgressEventArgs(this, TITLE_IMPORT, "Import Account Roles",
						"Processing Role: " + name, count % 100, 0));

					WmRoleHierarchy newRole = new WmRoleHierarchy();
					newRole.parent = wmrh.parent;
					newRole.privileges = (wmrh.privileges == null) ? new WmPrivilege[0] : wmrh.privileges;
					newRole.children = new WmRole[0];
					_LASS.addRole(newRole);

					if (wmrh.children != null && wmrh.children.Length > 0)
					{
						newRole.children = wmrh.children;
						withChildren.Add(newRole);
					}
				}
				catch (Exception ex)
				{
					CDiagnostics.WriteLine("LoadRolesFromXML", ex.Message, CDiagnostics.DiagnosticLevel.Error);
					OnTransmitError(new CTransmitErrorEventArgs(ex, "LoadRolesFromXML"));
				}
			}

			foreach (WmRoleHierarchy wmrh in withChildren)
			{
				try
				{
					_LASS.modifyRole(wmrh);
				}
				catch (Exception ex)
				{
					CDiagnostics.WriteLine("LoadRolesFromXML", ex.Message, CDiagnostics.DiagnosticLevel.Error);
					OnTransmitError(new CTransmitErrorEventArgs(ex, "LoadRolesFromXML"));
				}
			}
		}

		/// <summary>
		/// Reads the children of the Groups element, leaving the reader on its end element, and
		/// creates the groups this server does not have.
		/// </summary>
		public void LoadGroupsFromXML(XmlTextReader xReader)
		{
			Hashtable existing = GetGroupsHT();
			if (_lastEMSS_Error != null)
				OnTransmitError(new CTransmitErrorEventArgs(_lastEMSS_Error, "LoadGroupsFromXML"));

			int count = 0;
			while (xReader.NodeType != XmlNodeType.EndElement)
			{
				CGroup group = new CGroup();
				group.Deserialize(xReader);
				try
				{
					count++;
					if (existing.ContainsKey(group.Name))
					{
						OnProgressStatus(new CTransmitProgressEventArgs(this, TITLE_IMPORT, "Import Account Groups",
							"Group: " + group.Name + " - already exists", count % 100, 0));
						continue;
					}
					OnProgressStatus(new CTransmitProgressEventArgs(this, TITLE_IMPORT, "Import Account Groups",
						"Processing Group: " + group.Name, count % 100, 0));
					_LASS.addGroup(group.WMG);
				}
				catch (Exception ex)
				{
					CDiagnostics.WriteLine("LoadGroupsFromXML", ex.Message, CDiagnostics.DiagnosticLevel.Error);
					OnTransmitError(new CTransmitErrorEventArgs(ex, "LoadGroupsFromXML"));
				}
			}
		}

		/// <summary>
		/// Reads the User children of the Users element, leaving the reader on its end element.
		/// A user record missing here is created. Each of its server entries is applied to this
		/// server's record for the same data source, when that server came in the Servers section
		/// and its data source is selected for import; a user the server already has is left as
		/// it is.
		/// </summary>
		public void LoadUsersFromXML(XmlTextReader xReader, CTransmitData.TransmitStruct tStruct)
		{
			Hashtable known = new Hashtable(new CaseInsensitiveHashCodeProvider(), new CaseInsensitiveComparer());
			try
			{
				foreach (WmUser wmu in _LASS.getUsers())
					known[wmu.userId] = wmu;
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("LoadUsersFromXML", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				OnTransmitError(new CTransmitErrorEventArgs(ex, "LoadUsersFromXML"));
			}
			Hashtable roles = GetRolesHT();
			Hashtable groups = GetGroupsHT();
			// Server name in the file to this server's record, or null when it is not imported.
			Hashtable targets = new Hashtable();
			// This server's record name to the user ids it already has.
			Hashtable members = new Hashtable();

			int count = 0;
			while (xReader.NodeType != XmlNodeType.EndElement)
			{
				// <User>: the WmUser, then its WmUserData entries.
				xReader.Read();
				CUser user = new CUser();
				user.Deserialize(xReader);
				ArrayList userData = new ArrayList();
				while (xReader.NodeType != XmlNodeType.EndElement)
					userData.Add(UserDataSerializer().Deserialize(xReader));
				xReader.ReadEndElement();

				try
				{
					count++;
					OnProgressStatus(new CTransmitProgressEventArgs(this, TITLE_IMPORT, "Import User Accounts",
						"Processing User: " + user.Name, count % 100, 0));
					if (!known.ContainsKey(user.Name))
					{
						_LASS.addUser(user.WMU);
						known[user.Name] = user.WMU;
					}
				}
				catch (Exception ex)
				{
					CDiagnostics.WriteLine("LoadUsersFromXML", ex.Message, CDiagnostics.DiagnosticLevel.Error);
					OnTransmitError(new CTransmitErrorEventArgs(ex, "LoadUsersFromXML"));
					continue;
				}

				foreach (WmUserData wmud in userData)
				{
					try
					{
						CWmServer server = GetImportServer(wmud.server, tStruct, targets);
						if (server != null)
							ImportUserData(user, server, wmud, roles, groups, members);
					}
					catch (Exception ex)
					{
						CDiagnostics.WriteLine("LoadUsersFromXML", ex.Message, CDiagnostics.DiagnosticLevel.Error);
						OnTransmitError(new CTransmitErrorEventArgs(ex, "LoadUsersFromXML"));
					}
				}
			}
		}

		/// <summary>
		/// This server's record for the data source of a server named in the import file, found
		/// once per name.
		/// </summary>
		private CWmServer GetImportServer(string serverName, CTransmitData.TransmitStruct tStruct, Hashtable targets)
		{
			if (targets.ContainsKey(serverName))
				return targets[serverName] as CWmServer;

			CWmServer target = null;
			CWmServer source = (tStruct.ServersImported == null) ? null : tStruct.ServersImported[serverName] as CWmServer;
			if (source != null && CTransmitData.ImportDS(source.Datasource, tStruct))
			{
				WmServer wms = _LASS.getServerByDataSource(source.Datasource);
				if (wms != null)
					target = new CWmServer(wms);
			}
			targets[serverName] = target;
			return target;
		}

		/// <summary>
		/// Adds the user to the server with the roles and groups of the file entry, the default
		/// group going with the account. Roles and groups are looked up here by name; a name this
		/// server lacks is still sent, so the server's error reaches the log.
		/// </summary>
		private void ImportUserData(CUser user, CWmServer server, WmUserData wmud, Hashtable roles, Hashtable groups, Hashtable members)
		{
			Hashtable serverUsers = members[server.Name] as Hashtable;
			if (serverUsers == null)
			{
				serverUsers = new Hashtable(new CaseInsensitiveHashCodeProvider(), new CaseInsensitiveComparer());
				foreach (WmUser wmu in _LASS.getUsersByServer(server.WMS))
					serverUsers[wmu.userId] = wmu;
				members[server.Name] = serverUsers;
			}
			if (serverUsers.ContainsKey(user.Name))
			{
				OnProgressStatus(new CTransmitProgressEventArgs(this, TITLE_IMPORT, "Import User Accounts",
					"User: " + user.Name + " - already exists on server " + server.Name, 0, 0));
				return;
			}

			string[] roleNames = (wmud.roles == null) ? new string[0] : wmud.roles;
			string[] groupNames = (wmud.groups == null) ? new string[0] : wmud.groups;

			string defaultGroup = wmud.defaultGroup;
			if ((defaultGroup == null || defaultGroup.Length == 0) && groupNames.Length > 0)
				defaultGroup = groupNames[0];

			WmRole firstRole = (roleNames.Length > 0) ? ImportRole(roleNames[0], roles) : null;
			WmGroup firstGroup = (defaultGroup != null && defaultGroup.Length > 0) ? ImportGroup(defaultGroup, groups) : null;
			_LASS.createServerUserAssociation(server.WMS, user.WMU, firstRole, firstGroup);
			serverUsers[user.Name] = user.WMU;

			for (int i = 1; i < roleNames.Length; i++)
			{
				try
				{
					_LASS.assignRole(user.WMU, server.WMS, ImportRole(roleNames[i], roles));
				}
				catch (Exception ex)
				{
					CDiagnostics.WriteLine("LoadUsersFromXML", ex.Message, CDiagnostics.DiagnosticLevel.Error);
					OnTransmitError(new CTransmitErrorEventArgs(ex, "LoadUsersFromXML"));
				}
			}

			foreach (string groupName in groupNames)
			{
				if (groupName == defaultGroup) continue;
				try
				{
					_LASS.assignGroup(user.WMU, server.WMS, ImportGroup(groupName, groups));
				}
				catch (Exception ex)
				{
					CDiagnostics.WriteLine("LoadUsersFromXML", ex.Message, CDiagnostics.DiagnosticLevel.Error);
					OnTransmitError(new CTransmitErrorEventArgs(ex, "LoadUsersFromXML"));
				}
			}
		}

		private WmRole ImportRole(string roleName, Hashtable roles)
		{
			CRole role = roles[roleName] as CRole;
			if (role != null) return role.WMR;
			WmRole wmr = new WmRole();
			wmr.roleName = roleName;
			return wmr;
		}

		private WmGroup ImportGroup(string groupName, Hashtable groups)
		{
			CGroup group = groups[groupName] as CGroup;
			if (group != null) return group.WMG;
			WmGroup wmg = new WmGroup();
			wmg.groupName = groupName;
			return wmg;
		}
		#endregion

		#region Serializers

		/// <summary>
		/// Built once and shared, as in the data wrappers; the lazy check is not locked.
		/// </summary>
		private static XmlSerializer RoleSerializer()
		{
			if (_roleSerializer == null)
				_roleSerializer = new XmlSerializer(typeof(WmRoleHierarchy));
			return _roleSerializer;
		}

		private static XmlSerializer UserDataSerializer()
		{
			if (_userDataSerializer == null)
				_userDataSerializer = new XmlSerializer(typeof(WmUserData));
			return _userDataSerializer;
		}
		#endregion

		#region Protected Methods
		/// <summary>
		/// Every CTransmitData made in a session stays subscribed, and the progress window of a
		/// finished transfer is closed. Each handler is therefore called on its own, so a failing
		/// one neither stops the transfer nor keeps the current transfer's handler from hearing.
		/// </summary>
		protected void OnTransmitError(CTransmitErrorEventArgs e)
		{
			if (TransmitError == null) return;
			foreach (TransmitErrorHandler handler in TransmitError.GetInvocationList())
			{
				try
				{
					handler(this, e);
				}
				catch (Exception ex)
				{
					CDiagnostics.WriteLine("OnTransmitError", ex.Message, CDiagnostics.DiagnosticLevel.Warning);
				}
			}
		}

		protected void OnProgressStatus(CTransmitProgressEventArgs e)
		{
			if (ProgressStatus == null) return;
			foreach (ProgressStatusHandler handler in ProgressStatus.GetInvocationList())
			{
				try
				{
					handler(this, e);
				}
				catch (Exception ex)
				{
					CDiagnostics.WriteLine("OnProgressStatus", ex.Message, CDiagnostics.DiagnosticLevel.Warning);
				}
			}
		}

		/// <summary>
		/// Whole percent of count in total, for the progress bar; 0 when total is 0.
		/// </summary>
		private static int GetPercentage(int count, int total)
		{
			if (total <= 0) return 0;
			return (count * 100) / total;
		}
		#endregion
	}
	#endregion
}
