/*
 * CEServer ties the editor to one server through web services. Connect builds the entity, agent,
 * datasource and security data objects, turns on their refresh, and points help at the server's
 * help path. Two proxies, one for LDAP security and one for datasources, are created on first use
 * and share the base class credentials. At logon the checks run through IsServerConfigured,
 * IsUserAuthenticated and UserHasPermissions. IsUserAuthenticated replaces the stored user, and
 * UserHasPermissions fills the privilege table that HasPermissions reads. Editor properties hand
 * out new forms or their types, and Disconnect clears, disposes and nulls the data objects.
 */
using System;
using System.Collections;
using System.Windows.Forms;


using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v2.WebServices.WmLdapApi;
using IxveMex.eADMIT.Editors_v2.WebServices.WmDataSource;
using System.Reflection;


namespace IxveMex.eADMIT.Editors_v2
{
	public class CEServer : IxveMex.eADMIT.Common.ServerBase
	{
		/// <summary>
		/// Cached security proxy; it stays null until the LASS getter first builds it.
		/// </summary>
		private WmLdapApiSessionService _lass;
		/// <summary>
		/// Cached datasource proxy; it stays null until the DSSS getter first builds it.
		/// </summary>
		private WmDataSourceSessionService _dsss;
		
		/// <summary>
		/// Logon messages are looked up under the login form's resource key, not under this class's
		/// name.
		/// </summary>
		private readonly string className_frmLogon = "frmLogin";		

		/// <summary>
		/// The base class receives a CUser built from uid and pwd; IsUserAuthenticated later swaps
		/// it for a user built from the directory record.
		/// </summary>
		public CEServer(string uid, string pwd, string wURL) : base(new CUser(uid, pwd), wURL)
		{
			// _className is the resource key that Connect uses for its own messages.
			_className = typeof(CEServer).Name;
		}


		#region Properties

		/// <summary>
		/// The data objects are created only here, so Data, AgentData, DatasourceData and
		/// SecurityData are null until Connect has run.
		/// </summary>
		public override void Connect()
		{
			base.Connect();

			_eData = new EnterpriseData(this);

			// A failed first server call only shows an error box, and Connect still goes on to set
			// up the other data objects.
			if(Data.LastServerCallError != null)
			{
				MessageBox.Show(string.Format(Messages.GetString(_className, "InitializationError"), Data.LastServerCallErrorMsg), 
					Messages.GetString(_className, "InitializationError.Title"), 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			Data.SetRefresh(true);
			// The preference value is in seconds: a value of 90 gives a refresh period of 1 minute
			// 30 seconds.
			Data.RefreshPeriod = new TimeSpan(0, 0, IxveMex.eADMIT.Common.CPreferences.RefreshRateEntities);

			AgentData = new CAgentData(this);
			AgentData.SetRefresh(true);
			AgentData.RefreshPeriod = new TimeSpan(0, 0, IxveMex.eADMIT.Common.CPreferences.RefreshRateAgents);

			DatasourceData = new CDatasourceData(this);
			DatasourceData.SetRefresh(true);
			DatasourceData.RefreshPeriod = new TimeSpan(0, 0, IxveMex.eADMIT.Common.CPreferences.RefreshRateDatasources);

			// Security data gets refresh turned on, but no refresh period is set for it here.
			SecurityData = new CSecurity(this);
			SecurityData.SetRefresh(true);
			
			//set admin help definition, if ENTERPRISE running
			try
			{
				// If the help path can't be read or combined, the exception is swallowed and
				// _urlAdminHelpDefinition keeps its previous value.
				_urlAdminHelpDefinition = System.IO.Path.Combine(_urlEnterpriseWS, Data.ServerHelpPath);
			}
			catch{}
			IxveMex.eADMIT.Common.CHelp.HelpURL = AdminHelpURL;
		}

		/// <summary>
		/// These properties cast the base class fields with "as", so they return null when a field
		/// is null or holds another type.
		/// </summary>
		public EnterpriseData Data
		{
			get {return _eData as EnterpriseData;}
			set{_eData = value;}
		}

		public CAgentData AgentData
		{
			get {return _aData as CAgentData;}
			set{_aData = value;}
		}

		public CDatasourceData DatasourceData
		{
			get {return _dsData as CDatasourceData;}
			set{_dsData = value;}
		}

		public CSecurity SecurityData
		{
			get {return _security as CSecurity;}
			set { _security = value; }
		}

		/// <summary>
		/// The proxy is built on first access and then reused, with a timeout of 300000 ms (five
		/// minutes) and pre-authentication using the shared credentials.
		/// </summary>
		private WmLdapApiSessionService LASS
		{
			get
			{
				if(_lass != null)
				{
					return _lass;
				}

				_lass = new WmLdapApiSessionService();
				_lass.Url = SecurityServiceURL;
				_lass.Credentials = NetworkCredentials;
				_lass.Timeout = 300000;
				_lass.PreAuthenticate = true;
				return _lass;
			}
		}

		/// <summary>
		/// Built lazily like LASS, with the same timeout and credentials but the datasource service
		/// URL.
		/// </summary>
		private WmDataSourceSessionService DSSS
		{
			get
			{
				if(_dsss != null)
				{
					return _dsss;
				}

				_dsss = new WmDataSourceSessionService();
				_dsss.Url = DatasourceServiceURL;
				_dsss.Credentials = NetworkCredentials;
				_dsss.Timeout = 300000;
				_dsss.PreAuthenticate = true;
				return _dsss;
			}
		}

		public CUser WMUser
		{
			get{return User as CUser;}
		}

		/// <summary>
		/// These overrides read from Data, so calling them before Connect or after Disconnect
		/// throws a NullReferenceException.
		/// </summary>
		public override bool IsEnterpriseServer 
		{
			get{return Data.IsEnterpriseServer;}
		}

		public override bool IsWebServer
		{
			get{return Data.IsWebServer;}
		}

		public override string ServerProductName
		{
			get{return Data.ServerProductName;}
		}

		public override string ServerReleaseVersion
		{
			get{return Data.ServerReleaseVersion;}
		}

		public override string ServerCompanyName
		{
			get{return Data.ServerCompanyName;}
		}

		#endregion


		#region Server Functions

		/// <summary>
		/// called by Web Service to verfiy that application is configured
		/// </summary>
		/// <param name="serverName"></param>
		/// <param name="message"></param>
		/// <returns></returns>
		public override bool IsServerConfigured(string serverName, out string message)
		{
			// If the datasource service reports it is configured, the method returns true.
			// Otherwise an authenticated LDAP admin holding one of the two system roles can set up
			// the system through the wizard. Any other caller gets false and a message.
			bool result = false;
			message = "";

            // The busy cursor is set back to Default only at the end of the method, after the try
            // block.
            Cursor.Current = Cursors.AppStarting;
			try
			{
				result = DSSS.isDSConfigured();
                if (!result)
				{
					// The two role names are checked in order, and the not-found message names
					// only the first one.
					string[] sysPrivs = new string[]{"AllPrivileges","SystemAdministrator"};

					string msgAuth = "";
					// Authentication runs first because it replaces the stored user, so
					// IsLDAPAdmin is read from the refreshed user.
					if(IsUserAuthenticated(out msgAuth) && WMUser.IsLDAPAdmin)
					{
						// The second lookup runs only if the first one fails, so msgAuth holds the
						// outcome of the last lookup that ran.
						if (RoleExists(sysPrivs[0], out msgAuth) || RoleExists(sysPrivs[1], out msgAuth))
						{
							IxveMex.eADMIT.Common.CDiagnostics.WriteLine("IsServerConfigured", IxveMex.eADMIT.Common.Messages.GetString(className_frmLogon, "ServerNotConfigured"), IxveMex.eADMIT.Common.CDiagnostics.DiagnosticLevel.Info);

							// The system datasource record starts with the current user in the
							// Admin group with the SystemAdministrator role; the wizard fills in
							// the rest.
							WmSystemDataSource ds = new WmSystemDataSource();
							ds.inetUserId = WMUser.UserID;
							ds.defaultGroup = "Admin";
							ds.roleName = "SystemAdministrator";

							ArrayList arySystems = new ArrayList();
							// If fetching systems fails, the list stays empty and the wizard still
							// opens; null entries are skipped with a warning.
							try
							{
								WmSystem[] systems = LASS.getSystems();
								foreach(WmSystem wmSys in systems)
								{
									if(wmSys != null)
									{
										arySystems.Add(new CSystem(wmSys));													
									}
									else
									{
										IxveMex.eADMIT.Common.CDiagnostics.WriteLine("GetSystems", IxveMex.eADMIT.Common.Messages.GetString("CSecurity", "SkipEmptySystem"), IxveMex.eADMIT.Common.CDiagnostics.DiagnosticLevel.Warning);
									}
								}
							}
							catch{}
  
							wizNewServerInfo server = new wizNewServerInfo();
							server.SystemList = arySystems;
                            // The wizard's own server name is kept unless it is empty, in which
                            // case the caller's serverName is used.
                            if (server.ServerName.Length == 0)
							{
								server.ServerName = serverName;
							}

							DialogResult wizResult;
							// The wizard is shown again until it returns a non-empty server name
							// or is cancelled; an empty name shows a prompt and the loop repeats.
							while(true)
							{
								wizResult = server.ShowDialog();
								if(wizResult == DialogResult.Cancel)
								{
									result = false;
									message = IxveMex.eADMIT.Common.Messages.GetString(className_frmLogon, "LogonCanceled");
                                    return result;
								}
								if(server.ServerName.Length > 0)
								{
									ds.name = server.ServerName;
									ds.description = server.DSDescription;
									ds.hostName = server.DSHostname;
                                    ds.fxDsPort = server.FxDSPort;
									ds.wmpmAdminPort = server.WmPMAdminPort;
									break;
								}
								else
								{
									MessageBox.Show(IxveMex.eADMIT.Common.Messages.GetString(className_frmLogon, "ServerName"));
								}
							}

							// If initializeSystem throws, control passes to the catch below and
							// result stays false.
							DSSS.initializeSystem(ds);
							IxveMex.eADMIT.Common.CDiagnostics.WriteLine("IsServerConfigured", string.Format(IxveMex.eADMIT.Common.Messages.GetString(className_frmLogon, "ServerConfigured"), ds.name), IxveMex.eADMIT.Common.CDiagnostics.DiagnosticLevel.Info);
			
							result = true;
						}
						else
						{
							message = string.Format(IxveMex.eADMIT.Common.Messages.GetString(className_frmLogon, "ReqRoleNotFound"), sysPrivs[0], msgAuth);
							IxveMex.eADMIT.Common.CDiagnostics.WriteLine("IsServerConfigured", message, IxveMex.eADMIT.Common.CDiagnostics.DiagnosticLevel.Failure);
						}
					}
					else
					{
						message = string.Format(IxveMex.eADMIT.Common.Messages.GetString(className_frmLogon, "NotAuthorized"), msgAuth);
						IxveMex.eADMIT.Common.CDiagnostics.WriteLine("IsServerConfigured", message, IxveMex.eADMIT.Common.CDiagnostics.DiagnosticLevel.Failure);
					}
				}
			}
			catch(Exception ex)
			{
				message = IxveMex.eADMIT.Common.Constants.GetMessageFromLocalizedError(ex.Message);
				try
				{
					// When there is no inner exception, the NullReferenceException is caught by
					// the empty catch and message keeps only the outer text.
					message += "\n\n" + ex.InnerException.Message;
				}
				catch{}
				IxveMex.eADMIT.Common.CDiagnostics.WriteLine("IsServerConfigured", message, IxveMex.eADMIT.Common.CDiagnostics.DiagnosticLevel.Failure);
			}

			Cursor.Current = Cursors.Default;
			return result;
		}

		/// <summary>
		/// Users who aren't LDAP admins always get true. For admins, a needed upgrade runs in the
		/// pop-up dialog, and a failed upgrade check shows an error and returns false.
		/// </summary>
		public override bool ServerUpgrade(out string message)
		{
			message = "";

			if(WMUser.IsLDAPAdmin)
			{
				if(IsServerUpgradeNeeded(out message))
				{
					IxveMex.eADMIT.Editors_v2.frmPopUpDialog pdlg = new IxveMex.eADMIT.Editors_v2.frmPopUpDialog();
					// The dialog is shown modelessly and given the datasource proxy, and
					// ProcessUpgrade runs while it is on screen.
					pdlg.DSService = DSSS;
					pdlg.SetCaption = "Upgrade Server";
					pdlg.Show();
					if(!pdlg.ProcessUpgrade())
					{
						return false;
					}
				}
				else if(message != "")
				{
					// message is only non-empty when the upgrade check itself threw, because
					// IsServerUpgradeNeeded sets it only in its catch.
					MessageBox.Show(message, "Upgrade Server", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// False with an empty message means no upgrade is needed; false with a message means the
		/// service call failed.
		/// </summary>
		private bool IsServerUpgradeNeeded(out string message)
		{
			bool result = false;
			message = "";
			try
			{
				result = DSSS.isUpgradeNeeded();
			}
			catch(Exception ex)
			{
				message = IxveMex.eADMIT.Common.Constants.GetMessageFromLocalizedError(ex.Message);
				IxveMex.eADMIT.Common.CDiagnostics.WriteLine("IsServerUpgradeNeeded", message, IxveMex.eADMIT.Common.CDiagnostics.DiagnosticLevel.Failure);
			}
			return result;
		}

		/// <summary>
		/// The directory lookup uses the current user's WMIU. On success _user is replaced, so
		/// later WMUser reads, such as IsLDAPAdmin, reflect the server's record.
		/// </summary>
		public override bool IsUserAuthenticated(out string message)
		{
			bool result = false;
			message = "";

			try
			{
				WmUser wmUser = LASS.getUserForInetUser(WMUser.WMIU);
				if(wmUser != null)
				{
					_user = new CUser(wmUser);
					result = true;
				}
				else
				{
					message = IxveMex.eADMIT.Common.Messages.GetString(className_frmLogon, "NoWMUserInfo");
					IxveMex.eADMIT.Common.CDiagnostics.WriteLine("IsUserAuthenticated", message, IxveMex.eADMIT.Common.CDiagnostics.DiagnosticLevel.Info);
				}
			}
			catch(Exception ex)
			{
				message = IxveMex.eADMIT.Common.Constants.GetMessageFromLocalizedError(ex.Message);
				IxveMex.eADMIT.Common.CDiagnostics.WriteLine("IsUserAuthenticated", message, IxveMex.eADMIT.Common.CDiagnostics.DiagnosticLevel.Failure);
			}

			return result;
		}

		/// <summary>
		/// The method takes the first datasource flagged as the enterprise server, finds its
		/// server, and loads the user's privileges into _privileges. It succeeds if any of fifteen
		/// privilege keys is present.
		/// </summary>
		public override bool UserHasPermissions(out string message)
		{
			bool result = false;
			message = "";

			try
			{
				WmDataSourceValue[] wmDSV = DSSS.getAllDataSourcesLocal();
				WmDataSourceValue ds = new WmDataSourceValue();
								
				// Only the first datasource with enterpriseServer set is used; any later ones are
				// ignored.
				for (int i=0; i<wmDSV.Length;i++)
				{
					string dsname = wmDSV[i].name;
					if(wmDSV[i].enterpriseServer == true)
					{
						ds = wmDSV[i];
						break;
					}
				}

				if(ds == null)
				{
					message = IxveMex.eADMIT.Common.Messages.GetString(className_frmLogon, "NoServerFound");
					IxveMex.eADMIT.Common.CDiagnostics.WriteLine("UserHasPermissions", message, IxveMex.eADMIT.Common.CDiagnostics.DiagnosticLevel.Info);
					return false;
				}
				WmServer wmServer = LASS.getServerByDataSource(ds.name);
				Exception ex = null;
				// Errors come back through ex, not as an exception, and _privileges still receives
				// whatever table was built, possibly empty.
				_privileges = GetUserPrivileges(new CWmServer(wmServer), WMUser, out ex);
				if(ex != null)
				{
					IxveMex.eADMIT.Common.CDiagnostics.WriteLine("UserHasPermissions(error)", ex.Message, IxveMex.eADMIT.Common.CDiagnostics.DiagnosticLevel.Failure);
					message = IxveMex.eADMIT.Common.Constants.GetMessageFromLocalizedError(ex.Message);
				}
			}
			catch(Exception ex)
			{
				message = IxveMex.eADMIT.Common.Constants.GetMessageFromLocalizedError(ex.Message);
				IxveMex.eADMIT.Common.CDiagnostics.WriteLine("UserHasPermissions", message, IxveMex.eADMIT.Common.CDiagnostics.DiagnosticLevel.Failure);
			}

			// This check runs even after the catch above, using whatever _privileges holds. Any
			// single view or edit key is enough.
			result =	HasPermissions("DataExport") ||
						HasPermissions("DataImport") ||
						HasPermissions("AgentEdit") ||
						HasPermissions("AgentView") ||
						HasPermissions("DatasourceEdit") ||
						HasPermissions("DatasourceView") ||
						HasPermissions("EntityDataEdit") ||
						HasPermissions("EntityDataView") ||
						HasPermissions("MappingEdit") ||
						HasPermissions("MappingView") ||
						HasPermissions("UserEdit") ||
						HasPermissions("UserView") ||
						HasPermissions("UDCsEdit") ||
						HasPermissions("UDCsView") ||
						HasPermissions("HolidayEdit");

			if(!result)
			{
				// The NoPrivileges text replaces any earlier error message.
				message = string.Format(IxveMex.eADMIT.Common.Messages.GetString(className_frmLogon, "NoPrivileges"),WMUser.Name);
			}
			return result;
		}

		/// <summary>
		/// Clears all caches
		/// </summary>
		public override void ClearCache()
		{
			Data.ClearCache();
			SecurityData.ClearCache();
			AgentData.ClearCache();
			DatasourceData.ClearCache();
		}

		/// <summary>
		/// Only the key is tested; the stored value may be null when a privilege name was missing
		/// from the full privilege list.
		/// </summary>
		private bool HasPermissions(string secPermissions)
		{
			return _privileges.ContainsKey(secPermissions);
		}

		/// <summary>
		/// Any exception, including a null SecurityData before Connect, makes the result false.
		/// </summary>
		public override bool CanAccess(MemberInfo mi)
		{
			bool result = false;
			try
			{
				result = SecurityData.CanAccess(mi);
			}
			catch{}
			return result;
		}

		#endregion


		#region Editor Creation Functions

		/// <summary>
		/// Each getter call creates a new form instance bound to this server.
		/// </summary>
		public override frmEditor frmEquivMap
		{
			get{return new frmEquivMap(this);}
		}
		public override frmEditor frmEntityDataEditor
		{
			get{return new frmEntityDataEditor(this);}
		}
		public override frmEditor frmUDC
		{
			get{return new frmUDC(this);}
		}
		public override frmEditor frmLDAPUsers
		{
			get{return new frmLDAPUsers(this);}
		}
		public override frmEditor frmSecurity
		{
			get{return new frmSecurity(this);}
		}
		public override frmEditor frmSecurityRoles
		{
			get{return new frmSecurityRoles(this);}
		}
		public override frmEditor frmDatasourcesGlobal
		{
			// Global and local datasource editors share one form class; the true argument selects
			// the global view.
			get{return new frmDatasources(this, true);}
		}
		public override frmEditor frmDatasourcesLocal
		{
			get{return new frmDatasources(this);}
		}
		public override frmEditor frmImport
		{
			// Import and export share frmTransmit and differ only by TransmitType, so both Type
			// properties return the same type.
			get{return new frmTransmit(this, IxveMex.eADMIT.Common.Constants.TransmitType.Import);}
		}
		public override frmEditor frmExport
		{
			get{return new frmTransmit(this, IxveMex.eADMIT.Common.Constants.TransmitType.Export);}
		}
		public override frmEditor frmHollidays
		{
			get{return new frmHollidays(this);}
		}
		public override frmEditor frmAgentDatasources
		{
			get{return new frmAgentDatasources(this);}
		}
		public override frmEditor frmAgentActivities
		{
			get{return new frmAgentActivities(this);}
		}

		/// <summary>
		/// A null form or type means this server offers no such editor.
		/// </summary>
		public override frmEditor frmInstanceSecurity
		{
			get{return null;}
		}
		public override frmEditor frmSecurityServers
		{
			get{return null;}
		}

		public override Type frmEquivMapType
		{
			get { return typeof(frmEquivMap); }
		}

		public override Type frmEntityDataEditorType
		{
			get { return typeof(frmEntityDataEditor); }
		}

		public override Type frmUDCType
		{
			get { return typeof(frmUDC); }
		}

		public override Type frmLDAPUsersType
		{
			get { return typeof(frmLDAPUsers); }
		}

		public override Type frmSecurityType
		{
			get { return typeof(frmSecurity); }
		}

		public override Type frmSecurityRolesType
		{
			get { return typeof(frmSecurityRoles); }
		}

		public override Type frmDatasourcesType
		{
			get { return typeof(frmDatasources); }
		}

		public override Type frmImportType
		{
			get { return typeof(frmTransmit); }
		}

		public override Type frmExportType
		{
			get { return typeof(frmTransmit); }
		}

		public override Type frmHollidaysType
		{
			get { return typeof(frmHollidays); }
		}

		public override Type frmAgentDatasourcesType
		{
			get { return typeof(frmAgentDatasources); }
		}

		public override Type frmAgentActivitiesType
		{
			get { return typeof(frmAgentActivities); }
		}

		public override Type frmInstanceSecurityType
		{
			get { return null; }
		}

		public override Type frmSecurityServersType
		{
			get { return null; }
		}

		#endregion


		/// <summary>
		/// loads user privileges
		/// </summary>
		/// <param name="server">server for which privileges are valid</param>
		/// <param name="user">user to find privileges for</param>
		/// <param name="lastEMSS_Error"></param>
		/// <returns></returns>
        private Hashtable GetUserPrivileges(CWmServer server, CUser user, out Exception lastEMSS_Error)
        {
            // Keys are the privilege names from the user's data on the given server; values are
            // the matching CPrivilege objects, or null if a name is unknown. Duplicate names are
            // added once, and on an exception the entries added so far are returned.
            Hashtable userPrivs = new Hashtable();
            lastEMSS_Error = null;
            try
            {
                // get privileges for user
                Hashtable privs = GetPrivilegesHT();
                WmUserData data = LASS.getUserDataByServer(user.WMU, server.WMS);
                CPrivilege priv;
                foreach(string wmPriv in data.privileges)
                {
                    priv = privs[wmPriv] as CPrivilege;
                    if(userPrivs.ContainsKey(wmPriv) == false)
                    {
                        userPrivs.Add(wmPriv, priv);
                    }
                }
            }
            catch(Exception ex)
            {
                // The names go into the log only when both objects exist, so formatting the log
                // message can't dereference null.
                if(server != null && user != null)
                {
                    IxveMex.eADMIT.Common.CDiagnostics.WriteLine(string.Format("GetUserPrivileges({0}, {1})", server.Name, user.Name), ex.Message, IxveMex.eADMIT.Common.CDiagnostics.DiagnosticLevel.Failure);
                }
                else
                {
                    IxveMex.eADMIT.Common.CDiagnostics.WriteLine("GetUserPrivileges(error)", ex.Message, IxveMex.eADMIT.Common.CDiagnostics.DiagnosticLevel.Failure);
                }
                lastEMSS_Error = ex;
            }
            return userPrivs;
        }

		/// <summary>
		/// Gets valid privileges
		/// </summary>
		/// <returns></returns>
		private Hashtable GetPrivilegesHT()
		{
			ArrayList privs = GetPrivileges();
			Hashtable ht = new Hashtable(privs.Count);
			foreach(CPrivilege priv in privs)
			{
				// Hashtable.Add throws on a duplicate Type, and that exception reaches the catch
				// in GetUserPrivileges.
				ht.Add(priv.Type, priv);
			}
			return ht;
		}

		/// <summary>
		/// Loads valid privileges
		/// </summary>
		/// <returns></returns>
		private ArrayList GetPrivileges()
		{
			ArrayList privs = new ArrayList();

			try
			{
				// On failure the error is logged and an empty list is returned, so every lookup in
				// the privilege table yields null.
				WmPrivilege[] wmPrivs = LASS.getPrivileges();
				foreach(WmPrivilege wmPriv in wmPrivs)
				{
					privs.Add(new CPrivilege(wmPriv));
				}
			}
			catch(Exception ex)
			{
				IxveMex.eADMIT.Common.CDiagnostics.WriteLine("GetPrivileges", ex.Message, IxveMex.eADMIT.Common.CDiagnostics.DiagnosticLevel.Failure);
			}
			return privs;
		}

		/// <summary>
		/// Checks to see if pecified role exists
		/// </summary>
		/// <param name="roleName">role name to check</param>
		/// <param name="message">status message</param>
		/// <returns>true if role exists</returns>
		private bool RoleExists(string roleName, out string message)
		{
			bool result = false;
			message = Messages.GetString(className_frmLogon, "RoleNotFound");
			try
			{
				WmRole[] wmRoles = LASS.getRoles();
				foreach(WmRole role in wmRoles)
				{
					if(role.roleName.Equals(roleName))
					{
						result = true;
						message = Messages.GetString(className_frmLogon, "RoleFound");
						break;
					}
				}
			}
			catch(Exception ex)
			{
				string msg = Constants.GetMessageFromLocalizedError(ex.Message);
				IxveMex.eADMIT.Common.CDiagnostics.WriteLine("RoleExists", msg, IxveMex.eADMIT.Common.CDiagnostics.DiagnosticLevel.Failure);
				message = msg;
			}

			return result;
		}

		/// <summary>
		/// Disconnect resets the user to an empty CUser and marks the server disconnected. Each
		/// data object is cleared, disposed and set to null, so a repeat call skips them. The
		/// cached proxies are kept.
		/// </summary>
		public override void Disconnect()
		{
			this._user = new CUser();
			mIsConnected = false;

			if (this.Data != null)
			{
				this.Data.ClearCache();
				this.Data.Dispose();
				this.Data = null;
			}
			if (this.AgentData != null)
			{
				this.AgentData.ClearCache();
				this.AgentData.Dispose();
				this.AgentData = null;
			}
			if (this.DatasourceData != null)
			{
				this.DatasourceData.ClearCache();
				this.DatasourceData.Dispose();
				this.DatasourceData = null;
			}
			if (this.SecurityData != null)
			{
				this.SecurityData.ClearCache();
				this.SecurityData.Dispose();
				this.SecurityData = null;
			}

			// The help URL is emptied so help no longer points at the disconnected server.
			IxveMex.eADMIT.Common.CHelp.HelpURL = "";
		}
	}

}
