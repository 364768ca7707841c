/*
 * Drives the security editors' operations against a StandInServer that each test starts in a using
 * block, so every test begins from the server's initial data and ends with the process stopped.
 * Login turns a user name into a connected CEServer, and its SecurityData or DatasourceData give
 * the lists that Find searches by name. Private fields and handlers of the forms and wizards are
 * reached by reflection, then invoked directly with the form as sender. Row and PasswordTyped play
 * the grid's parts, so that a property edit and a "..." editor run without a user at the keyboard.
 * The rules tests check menu access, login privileges and refused server calls.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using IxveMex.eADMIT;
using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v3;
using IxveMex.eADMIT.Editors_v3.WebServices.GroupLevelAccess;
using IxveMex.eADMIT.Editors_v3.WebServices.WmLdapApi;
using Xunit;

namespace Editors.Tests
{
	/// <summary>
	/// The security jobs (LDAP users, users, roles, instance security, enterprise servers) through
	/// the CEServer that login hands out, and the access rules they rest on.
	/// </summary>
	public class SecurityJobsTests
	{
		/// <summary>
		/// Both flags are needed: without Instance or NonPublic, GetField and GetMethod return null
		/// for the forms' private members.
		/// </summary>
		const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

		/// <summary>
		/// The user name doubles as the password; a refusal fails the test with Login's message as
		/// the assertion text.
		/// </summary>
		static CEServer Login(StandInServer server, string user)
		{
			string err;
			CEServer eServer = server.Login(user, user, out err);
			Assert.True(eServer != null, err);
			return eServer;
		}

		/// <summary>
		/// Matches a data source by Name and asks SecurityData for its server; an unknown name
		/// throws, so a typo fails here and not later on a null.
		/// </summary>
		static CWmServer Server(CEServer eServer, string name)
		{
			foreach (CDatasource ds in eServer.DatasourceData.GetDatasources().Values)
			{
				if (ds.Name == name)
					return eServer.SecurityData.GetServer(ds);
			}
			throw new InvalidOperationException("no data source " + name);
		}

		/// <summary>
		/// Each type is matched on its own key: Name for users, roles and groups, Type for
		/// privileges, userId for WmInetUser and UserID for CLDAPUser. The first match is returned,
		/// other types are skipped, and null means none.
		/// </summary>
		static object Find(ArrayList list, string name)
		{
			foreach (object o in list)
			{
				if ((o is CUser && ((CUser)o).Name == name) || (o is CRole && ((CRole)o).Name == name)
					|| (o is CGroup && ((CGroup)o).Name == name) || (o is CPrivilege && ((CPrivilege)o).Type == name)
					|| (o is WmInetUser && ((WmInetUser)o).userId == name) || (o is CLDAPUser && ((CLDAPUser)o).UserID == name))
					return o;
			}
			return null;
		}

		/// <summary>
		/// GetField returns null for an unknown name, so a misspelled field ends in a
		/// NullReferenceException here.
		/// </summary>
		static object Field(object target, string name)
		{
			return target.GetType().GetField(name, Private).GetValue(target);
		}

		/// <summary>
		/// Only builds the wrapper; nothing reaches the server until CreateRole.
		/// </summary>
		static CRole NewRole(string name)
		{
			WmRole wmr = new WmRole();
			wmr.roleName = name;
			wmr.displayName = name;
			wmr.description = "";
			return new CRole(wmr);
		}

		/// <summary>
		/// As with NewRole, the group exists only locally until CreateGroup.
		/// </summary>
		static CGroup NewGroup(string name)
		{
			WmGroup wmg = new WmGroup();
			wmg.groupName = name;
			return new CGroup(wmg);
		}

		/// <summary>A grid row as the PropertyGrid hands it to PropertyValueChanged.</summary>
		class Row : GridItem
		{
			readonly object _owner;
			readonly PropertyDescriptor _pd;
			/// <summary>
			/// The descriptor is found once by name; an unknown property leaves _pd null and Label
			/// or Value then throw.
			/// </summary>
			public Row(object owner, string property) { _owner = owner; _pd = TypeDescriptor.GetProperties(owner)[property]; }
			public override GridItemCollection GridItems { get { return null; } }
			public override GridItemType GridItemType { get { return GridItemType.Property; } }
			public override string Label { get { return _pd.Name; } }
			public override GridItem Parent { get { return null; } }
			public override PropertyDescriptor PropertyDescriptor { get { return _pd; } }
			/// <summary>
			/// Read through the descriptor on each call, so the row shows whatever the owner holds
			/// at that moment.
			/// </summary>
			public override object Value { get { return _pd.GetValue(_owner); } }
			public override bool Select() { return false; }
		}

		/// <summary>
		/// Depth-first search from item through its children, returning the first row whose
		/// descriptor has the given name; category rows have no descriptor and are only descended.
		/// </summary>
		static GridItem FindRow(GridItem item, string property)
		{
			if (item.PropertyDescriptor != null && item.PropertyDescriptor.Name == property)
				return item;
			foreach (GridItem child in item.GridItems)
			{
				GridItem row = FindRow(child, property);
				if (row != null) return row;
			}
			return null;
		}

		/// <summary>Types one text into each input box the grid's editor opens.</summary>
		sealed class PasswordTyped : IServiceProvider, System.Windows.Forms.Design.IWindowsFormsEditorService
		{
			readonly string _text;
			public PasswordTyped(string text) { _text = text; }
			/// <summary>
			/// Hands out itself for the editor service only; any other service request gets null.
			/// </summary>
			public object GetService(Type type) { return type == typeof(System.Windows.Forms.Design.IWindowsFormsEditorService) ? this : null; }
			/// <summary>
			/// Fills the dialog's private txtInput and reports OK without showing the form; a
			/// password editor that asks twice gets the same text both times.
			/// </summary>
			public DialogResult ShowDialog(Form dialog)
			{
				((TextBox)Field(dialog, "txtInput")).Text = _text;
				return DialogResult.OK;
			}
			/// <summary>
			/// Drop-down editors are not exercised, so these do nothing.
			/// </summary>
			public void DropDownControl(Control control) { }
			public void CloseDropDown() { }
		}

		// ------------------------------------------------------------------ the jobs

		[Fact]
		public void LdapUsersJob_AddsThroughTheWizardEditsInTheGridAndDeletes()
		{
			using (StandInServer server = new StandInServer())
			{
				CEServer eServer = Login(server, "admin");
				// The form is built before _LASS is set below, so it uses the session injected
				// here.
				frmLDAPUsers form = new frmLDAPUsers(eServer);
				// What AuthenticateUser sets up once the credentials are typed again.
				IxveMex.eADMIT.Editors_v3.WmLdapApiSessionService lass = new IxveMex.eADMIT.Editors_v3.WmLdapApiSessionService();
				lass.Url = eServer.SecurityServiceURL;
				lass.Credentials = new System.Net.NetworkCredential("admin", "admin");
				lass.PreAuthenticate = true;
				// The session must authenticate before it is handed to the form or the wizard.
				Assert.True(lass.authenticateUser("admin", "admin"));
				form.GetType().GetField("_LASS", Private).SetValue(form, lass);

				wizNewLDAPUser wiz = new wizNewLDAPUser(lass);
				wiz.UserID = "carol";
				wiz.FirstName = "Carol";
				wiz.LastName = "Cook";
				wiz.Email = "carol@example.com";
				wiz.Password = "secret";
				((TextBox)Field(wiz, "txtPWD2")).Text = "secret";
				// Finish is run by calling the private handler directly with the wizard as sender.
				typeof(wizNewLDAPUser).GetMethod("OnFinishClick", Private).Invoke(wiz, new object[] { wiz, EventArgs.Empty });
				// A null _lastEMSS_Error means the wizard's add went through.
				Assert.Null(Field(wiz, "_lastEMSS_Error"));
				CLDAPUser carol = Find(form.GetInetUsers(), "carol") as CLDAPUser;
				Assert.Equal("Cook", carol.LastName);

				// A grid edit goes to the server; Mono hands the new value as OldValue.
				PropertyGrid grid = (PropertyGrid)Field(form, "propertyGrid1");
				// Selecting carol makes the grid build its rows, which FindRow walks below.
				grid.SelectedObject = carol;
				MethodInfo changed = typeof(frmLDAPUsers).GetMethod("propertyGrid1_PropertyValueChanged", Private);
				carol.LastName = "Baker";
				// The property is set on the object first, then the change event is raised with
				// the new value standing in as OldValue.
				changed.Invoke(form, new object[] { grid, new PropertyValueChangedEventArgs(new Row(carol, "LastName"), "Baker") });
				// A password set with the grid's "..." editor (typed twice) reaches the server at once.
				GridItem pwd = grid.SelectedGridItem;
				while (pwd.Parent != null) pwd = pwd.Parent;
				// Searched from the root item so the PWD row is found in whatever category holds
				// it.
				pwd = FindRow(pwd, "PWD");
				// EditValue is looked up on the grid item's runtime type and given PasswordTyped
				// as its service provider.
				pwd.GetType().GetMethod("EditValue").Invoke(pwd, new object[] { new PasswordTyped("changed") });
				Assert.Null(Field(form, "_lastEMSS_Error"));
				Assert.Equal("Baker", ((CLDAPUser)Find(form.GetInetUsers(), "carol")).LastName);
				// The new password is proven by authenticating carol with it.
				Assert.True(lass.authenticateUser("carol", "changed"));

				// Deleted through the session directly, then checked through the form's list.
				lass.deleteInetUser(carol.WMIU);
				Assert.Null(Find(form.GetInetUsers(), "carol"));
				// Disposed inside the using so the form goes before the server process is stopped.
				form.Dispose();
			}
		}

		[Fact]
		public void UsersJob_AddsAUserGroupAndRoleChangesMembershipAndDeletes()
		{
			using (StandInServer server = new StandInServer())
			{
				CEServer eServer = Login(server, "admin");
				CSecurity sec = eServer.SecurityData;
				CWmServer ent = Server(eServer, "ENTERPRISE");

				// wizAddGroup and wizAddRole hand out the new objects; the editor creates them.
				Assert.True(sec.CreateGroup(NewGroup("West Region")));
				CRole auditor = NewRole("Auditor");
				Assert.True(sec.CreateRole(auditor));
				// Auditor gets UserView here, which lee's privileges show further down.
				sec.AddRolePrivileges(auditor, new ArrayList { Find(sec.GetPrivileges(), "UserView") });
				Assert.Null(sec.LastServerCallError);

				// wizAddUser: an LDAP user without a user record, with default role and group.
				WmInetUser inet = (WmInetUser)Find(sec.GetAvailableInetUsers(ent), "ldaponly");
				// A fresh user record with id "lee", tied to the directory entry "ldaponly" found
				// above.
				CUser lee = new CUser(new WmUser());
				lee.WMIU = inet;
				lee.WMU.userId = "lee";
				CGroup west = (CGroup)Find(sec.GetGroups(), "West Region");
				sec.AddInetUser(ent, lee, (CRole)Find(sec.GetRoles(), "Auditor"), west);
				Assert.Null(sec.LastServerCallError);
				Assert.NotNull(Find(sec.GetUsers(ent), "lee"));
				Assert.Equal("West Region", sec.GetUserDataByServer(lee, ent.WMS).defaultGroup);
				// lee holds UserView only through the Auditor role given on adding.
				Assert.True(sec.GetUserPrivileges(ent, lee).ContainsKey("UserView"));

				// frmSecurityProp: roles and groups added and removed, default group.
				CGroup north = (CGroup)Find(sec.GetGroups(), "North Region");
				sec.AddUserGroup(ent, lee, north);
				sec.AddUserRole(ent, lee, (CRole)Find(sec.GetRoles(), "Viewer"));
				// North is made the default group before West is removed, so the removal does not
				// take away the default.
				sec.UpdateDefaultGroup(lee.WMU, ent.WMS, north.WMG);
				Assert.Null(sec.LastServerCallError);
				sec.RemoveUserGroup(ent, lee, west);
				Assert.Null(sec.LastServerCallError);
				Assert.Null(Find(sec.GetUserGroups(lee, ent), "West Region"));
				Assert.NotNull(Find(sec.GetUserRoles(lee, ent), "Viewer"));
				Assert.NotNull(Find(sec.GetGroupUsers(north, ent), "lee"));

				// Delete the user from the server, then the group.
				sec.DeleteUser(ent, lee);
				Assert.Null(sec.LastServerCallError);
				Assert.Null(Find(sec.GetUsers(ent), "lee"));
				// The group is deleted only after its one member is gone.
				Assert.True(sec.DeleteGroup(west));
				Assert.Null(Find(sec.GetGroups(), "West Region"));

				// frmSecurityProp's Apply copies the roles and groups the user has on the selected
				// server to the user's other servers; Everybody, which the server keeps, stays.
				CUser op = (CUser)Find(sec.GetUsers(ent), "operator");
				// Gives op a role on the enterprise server, so Apply has something to copy to
				// NORTH.
				sec.AddUserRole(ent, op, (CRole)Find(sec.GetRoles(), "Viewer"));
				// The first box asks to go on; a second would report a refused change.
				Func<Form, bool> answerYes = f =>
				{
					// Returns false for any form that is not a message box.
					if (!f.GetType().Name.Contains("MessageBox")) return false;
					f.DialogResult = DialogResult.Yes;
					return true;
				};
				using (frmSecurityProp prop = new frmSecurityProp(eServer, op))
				using (DialogDriver boxes = new DialogDriver(answerYes, answerYes))
				{
					// Shown so the form's controls exist before Apply runs.
					prop.Show();
					typeof(frmSecurityProp).GetMethod("btnApply_Click", Private).Invoke(prop, new object[] { prop, EventArgs.Empty });
					Assert.Equal(1, boxes.Left);
				}
				CWmServer northServer = Server(eServer, "NORTH");
				// Viewer and North Region on NORTH show that Apply copied the enterprise server's
				// roles and groups.
				Assert.NotNull(Find(sec.GetUserRoles(op, northServer), "Viewer"));
				Assert.NotNull(Find(sec.GetUserGroups(op, northServer), "North Region"));
			}
		}

		[Fact]
		public void RolesJob_PrivilegesAndChildRolesOfANewRoleThenDelete()
		{
			using (StandInServer server = new StandInServer())
			{
				CSecurity sec = Login(server, "admin").SecurityData;
				CRole role = NewRole("Reviewer");
				Assert.True(sec.CreateRole(role));
				// Two privileges and a child role go on, then AgentView comes off, leaving
				// UserView alone.
				sec.AddRolePrivileges(role, new ArrayList { Find(sec.GetPrivileges(), "UserView"), Find(sec.GetPrivileges(), "AgentView") });
				sec.AddRoleRole(role, (CRole)Find(sec.GetRoles(), "Viewer"));
				sec.RemoveRolePrivileges(role, new ArrayList { Find(sec.GetPrivileges(), "AgentView") });
				Assert.Null(sec.LastServerCallError);

				ArrayList privileges = sec.GetRolePrivileges(role);
				Assert.Single(privileges);
				Assert.NotNull(Find(privileges, "UserView"));
				// The available list leaves out the privileges passed in, so UserView is not
				// offered again.
				Assert.Null(Find(sec.GetAvailableRolePrivileges(privileges), "UserView"));
				// GetRolesHT is keyed by role name.
				Assert.True(sec.GetRolesHT().ContainsKey("Reviewer"));

				Assert.True(sec.DeleteRole(role));
				Assert.False(sec.GetRolesHT().ContainsKey("Reviewer"));
			}
		}

		[Fact]
		public void InstanceSecurityJob_SavesTheGroupsInstancesOnAGroupSecurityDataSource()
		{
			using (StandInServer server = new StandInServer())
			{
				CEServer eServer = Login(server, "admin");
				// If NORTH is missing, north stays null and the next line throws.
				CDatasource north = null;
				foreach (CDatasource ds in eServer.DatasourceData.GetDatasources().Values)
					if (ds.Name == "NORTH") north = ds;
				Assert.True(north.WmDSV.groupSecurity);
				// GetDSServers maps the one data source to a one-item server list.
				Assert.Equal("NORTH", ((CWmServer)eServer.SecurityData.GetDSServers(new ArrayList { north })[0]).Name);
				CGroup group = (CGroup)Find(eServer.SecurityData.GetGroups(), "North Region");

				// The service as frmInstanceSecurity points it, and the save its moves make.
				IxveMex.eADMIT.Editors_v3.GroupLevelAccessManagerRemoteService gla = new IxveMex.eADMIT.Editors_v3.GroupLevelAccessManagerRemoteService();
				gla.Url = eServer.GroupLevelAccessURL;
				gla.Credentials = eServer.NetworkCredentials;
				gla.PreAuthenticate = true;
				string[] all = gla.getAllInstances(north.WmDSPK, "System");
				// At least two instances are needed for the two saves below.
				Assert.True(all.Length >= 2);
				GroupLevelAccess access = new GroupLevelAccess();
				access.datasource = north.WmDSPK;
				access.group = group.WMG;
				access.entityName = "System";
				access.fullkeys = new string[] { all[0], all[1] };
				gla.associateInstancesWithGroup(access);
				// The second save sends only all[1]; the check below shows it replaces the first
				// set and does not add to it.
				access.fullkeys = new string[] { all[1] };
				gla.associateInstancesWithGroup(access);

				Assert.Equal(new string[] { all[1] }, gla.getSelectedInstances(north.WmDSPK, group.WMG).fullkeys);
			}
		}

		[Fact]
		public void EnterpriseServersJob_AddsAnExistingUserToARemoteServerAndRemovesIt()
		{
			using (StandInServer server = new StandInServer())
			{
				CEServer eServer = Login(server, "admin");
				CSecurity sec = eServer.SecurityData;
				CWmServer south = Server(eServer, "SOUTH");
				// op is offered as available for SOUTH, so it is not on that server yet.
				CUser op = (CUser)Find(sec.GetAvailableUsers(south), "operator");
				Assert.NotNull(op);
				// IsUserInServer reads "no user data" as "not on this server".
				Assert.Null(sec.GetUserDataByServer(op, south.WMS));
				Assert.Null(sec.LastServerCallError);

				// Adding data-source servers to a user: role WebUserBasic, group Everybody, AddUser
				// and then AddInetUser for the same user.
				CRole role = (CRole)Find(sec.GetRoles(), "WebUserBasic");
				CGroup everybody = (CGroup)Find(sec.GetGroups(), "Everybody");
				// AddUser and then AddInetUser for the same user and server, each checked for an
				// error.
				sec.AddUser(south, op, role, everybody);
				Assert.Null(sec.LastServerCallError);
				sec.AddInetUser(south, op, role, everybody);
				Assert.Null(sec.LastServerCallError);
				WmUserData data = sec.GetUserDataByServer(op, south.WMS);
				Assert.Equal("Everybody", data.defaultGroup);
				Assert.Contains("WebUserBasic", data.roles);

				sec.DeleteUser(south, op);
				// Once deleted, op has no user data on SOUTH again.
				Assert.Null(sec.GetUserDataByServer(op, south.WMS));

				// wizAddUser opens with the first group and role chosen; a Finish refused for want of
				// a group, then one that passes, hands back each chosen user once.
				using (MessageBoxCloser boxes = new MessageBoxCloser())
				using (wizAddUser wiz = new wizAddUser(eServer, south))
				{
					ComboBox group = (ComboBox)Field(wiz, "cboDefaultGroup");
					Assert.Equal(0, group.SelectedIndex);
					Assert.Equal(0, ((ComboBox)Field(wiz, "cboDefaultRoles")).SelectedIndex);
					ListView prospects = (ListView)Field(wiz, "lvProspectUsers");
					// Reading Handle creates the list's window before its items are selected.
					Assert.NotEqual(IntPtr.Zero, prospects.Handle);
					prospects.Items[0].Selected = true;
					MethodInfo finish = typeof(wizAddUser).GetMethod("OnFinishClick", Private);
					// No default group chosen, so the first Finish is refused and hands back
					// nothing.
					group.SelectedIndex = -1;
					finish.Invoke(wiz, new object[] { wiz, EventArgs.Empty });
					Assert.Empty(wiz.SelectedWMUsers);
					group.SelectedIndex = 0;
					finish.Invoke(wiz, new object[] { wiz, EventArgs.Empty });
					// After the refusal, exactly the selected item's Tag is handed back, not a
					// second copy.
					Assert.Equal(new[] { prospects.Items[0].Tag }, wiz.SelectedWMUsers.ToArray());
				}

				// Info pages visited for two directory users, then back to deselect one: only the
				// user still selected is handed back.
				IxveMex.eADMIT.Editors_v3.WmLdapApiSessionService lass = new IxveMex.eADMIT.Editors_v3.WmLdapApiSessionService();
				lass.Url = eServer.SecurityServiceURL;
				lass.Credentials = new System.Net.NetworkCredential("admin", "admin");
				WmInetUser dana = new WmInetUser();
				// A second directory user, so the wizard lists two other users.
				dana.userId = dana.password = dana.firstName = dana.lastName = "dana";
				lass.addInetUser(dana);
				using (wizAddUser wiz = new wizAddUser(eServer, south))
				{
					ListView others = (ListView)Field(wiz, "lvOtherUsers");
					Crownwood.DotNetMagic.Controls.WizardControl pages = (Crownwood.DotNetMagic.Controls.WizardControl)Field(wiz, "wizardControl");
					Assert.NotEqual(IntPtr.Zero, others.Handle);
					others.Items[0].Selected = true;
					others.Items[1].Selected = true;
					// Visits the info pages for both selected users, then goes back to the first
					// page.
					foreach (int page in new[] { 1, 2, 3, 1, 0 })
						pages.SelectedIndex = page;
					// Deselected after the info pages were built for it.
					others.Items[1].Selected = false;
					pages.SelectedIndex = 1;
					pages.SelectedIndex = 2;
					typeof(wizAddUser).GetMethod("OnFinishClick", Private).Invoke(wiz, new object[] { wiz, EventArgs.Empty });
					Assert.Single(wiz.SelectedInetUsers);
					// The user handed back wraps the very WmInetUser the first row carries.
					Assert.Same(others.Items[0].Tag, ((CUser)wiz.SelectedInetUsers[0]).WMIU);
				}
			}
		}

		// ------------------------------------------------------------------ the rules

		static bool CanAccess(CEServer eServer, string member)
		{
			// Asserting non-null makes a renamed frmMain field fail here and not read as "no
			// access".
			MemberInfo mi = typeof(frmMain).GetField(member, Private);
			Assert.NotNull(mi);
			return eServer.CanAccess(mi);
		}

		[Fact]
		public void CanAccess_GatesTheOutlookBarByServerKindPrivilegeAndEditorVersion()
		{
			// EditorVersion is static and shared with the other tests, so it is restored in
			// finally whatever happens.
			Constants.AppEditors saved = CTransform.EditorVersion;
			try
			{
				using (StandInServer server = new StandInServer())
				{
					CEServer admin = Login(server, "admin");
					CEServer op = Login(server, "operator");
					// Editor3 is set after login so the checks below run under this version.
					CTransform.EditorVersion = Constants.AppEditors.Editor3;

					// Flags per server kind: (true,false) shows on an enterprise server, (false,false) never.
					Assert.True(CanAccess(admin, "_obiModelEntityEqv"));
					Assert.False(CanAccess(admin, "_obbModelBand"));
					// A privilege nobody holds hides the item.
					Assert.False(CanAccess(admin, "_obiSecurityLDAPUsers"));
					// Privilege held or not.
					Assert.True(CanAccess(admin, "_obiSecurityUsers"));
					Assert.False(CanAccess(op, "_obiSecurityUsers"));
					Assert.True(CanAccess(op, "_obiSecurityRemoteServers"));
					Assert.True(CanAccess(op, "_obbSecurityBand"));
					// No attribute: open.
					Assert.True(CanAccess(op, "mnuTools_Options"));

					// Version gate: Instance Security and Enterprise Servers from DSGlobalEditor on.
					Assert.True(CanAccess(admin, "_obiSecurityInstanceSecurity"));
					Assert.True(CanAccess(op, "_obiSecurityEnterpriseServers"));
					// Dropping to Editor2 hides the version-gated items for both users.
					CTransform.EditorVersion = Constants.AppEditors.Editor2;
					Assert.False(CanAccess(admin, "_obiSecurityInstanceSecurity"));
					Assert.False(CanAccess(op, "_obiSecurityEnterpriseServers"));
					// Users has no version gate, so admin keeps it under Editor2.
					Assert.True(CanAccess(admin, "_obiSecurityUsers"));
				}
			}
			finally
			{
				CTransform.EditorVersion = saved;
			}
		}

		[Fact]
		public void UserHasPrivilege_ReadsTheLoginPrivileges()
		{
			using (StandInServer server = new StandInServer())
			{
				// The privileges checked are those the login loaded for this user.
				CEServer op = Login(server, "operator");
				Assert.True(op.SecurityData.UserHasPrivilege("DatasourceView"));
				Assert.False(op.SecurityData.UserHasPrivilege("UserEdit"));
				Assert.True(Login(server, "secadmin").SecurityData.UserHasPrivilege("UserEdit"));
			}
		}

		[Fact]
		public void UserHasPermissions_RefusesAUserWithoutPrivileges()
		{
			using (StandInServer server = new StandInServer())
			{
				// Built directly, because the Login helper would return null for a user without
				// privileges.
				CEServer guest = new CEServer("guest", "guest", server.Url);
				string err;
				Assert.True(guest.IsUserAuthenticated(out err), err);
				Assert.False(guest.UserHasPermissions(out err));
				Assert.Contains("guest", err);
				// The refused user is left with an empty privilege list.
				Assert.Equal(0, guest.Privileges.Count);
			}

			// A privilege lookup that fails, here because the server stopped after the password
			// check, refuses the user in the same way.
			CEServer admin;
			using (StandInServer server = new StandInServer())
			{
				// Authenticated while the server runs; the using then stops it before the
				// privilege check.
				admin = new CEServer("admin", "admin", server.Url);
				string err;
				Assert.True(admin.IsUserAuthenticated(out err), err);
			}
			string refused;
			// With the server gone, the privilege lookup fails and the user is refused with their
			// name in the message.
			Assert.False(admin.UserHasPermissions(out refused));
			Assert.Contains("admin", refused);
		}

		[Fact]
		public void RefusedChanges_SurfaceInLastServerCallError()
		{
			using (StandInServer server = new StandInServer())
			{
				CEServer admin = Login(server, "admin");
				CSecurity sec = admin.SecurityData;
				CWmServer ent = Server(admin, "ENTERPRISE");

				// A duplicate group.
				Assert.False(sec.CreateGroup(NewGroup("North Region")));
				// The refusal message names the duplicate group.
				Assert.Contains("North Region", sec.LastServerCallErrorMsg);
				// A system-defined role.
				Assert.False(sec.DeleteRole((CRole)Find(sec.GetRoles(), "AllPrivileges")));
				Assert.NotNull(sec.LastServerCallError);
				// Every account stays in Everybody.
				CUser op = (CUser)Find(sec.GetUsers(ent), "operator");
				sec.RemoveUserGroup(ent, op, (CGroup)Find(sec.GetGroups(), "Everybody"));
				Assert.NotNull(sec.LastServerCallError);
				// The next call that succeeds clears it.
				sec.GetUsers(ent);
				Assert.Null(sec.LastServerCallError);

				// A user without UserEdit is refused by the server; one with it is not.
				CEServer opServer = Login(server, "operator");
				// operator lacks UserEdit, so the server refuses the group and CreateGroup returns
				// false.
				Assert.False(opServer.SecurityData.CreateGroup(NewGroup("Nope")));
				Assert.NotNull(opServer.SecurityData.LastServerCallError);
				Assert.True(Login(server, "secadmin").SecurityData.CreateGroup(NewGroup("Yes")));
			}
		}
	}
}
