/*
 * Wraps one server session for the editors: Connect builds the entity, agent, datasource and
 * security data caches, each with a refresh setting, and two session service proxies (LASS and
 * DSSS) are created on first use with the same credentials and timeout. At logon,
 * IsServerConfigured can run a wizard that initializes an unconfigured system, ServerUpgrade can
 * run an upgrade, IsUserAuthenticated replaces the current user with the one the server returns,
 * and UserHasPermissions fills the privilege table that HasPermissions reads. The server-info
 * properties and ClearCache read the data caches, so they need Connect to have run and Disconnect
 * not to have run since. Disconnect blanks the user, clears, disposes and nulls the caches, and
 * empties the help address.
 */
using System;
using System.IO;

using System.Xml.XPath;
using System.Xml.Serialization;

using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;

using System.Reflection;
using System.Windows.Forms;

using IxveMex.eADMIT.Editors_v1;
using IxveMex.eADMIT.Common;

namespace IxveMex.eADMIT.Editors_v1
{
	/// <summary>
	/// Use this class to handle all conversations and commands with the Enterprise Admin WebService.
	/// </summary>
	public class CEServer : ServerBase
	{
		/// <summary>
		/// Both proxies are created by the LASS and DSSS getters on first use and then kept;
		/// Disconnect does not reset them, so they carry over to a later Connect.
		/// </summary>
		private WmLdapApiSessionService _lass;
		private WmDataSourceSessionService _dsss;

		/// <summary>
		/// Resource group used for every logon-related message lookup in this class, separate from
		/// _className, which Connect uses for its own messages.
		/// </summary>
		private readonly string className_frmLogon = "frmLogin";

		#region Constructors
		public CEServer(string uid, string pwd,string wURL)
			:base(new CUser(uid,pwd), wURL)
		{
			_className = typeof(CEServer).Name;
		}
		#endregion 

		/// <summary>
		/// base.Connect runs before EnterpriseData is built against this object. An initialization
		/// error only shows a stop dialog; Connect still goes on to build the other caches and set
		/// the help address.
		/// </summary>
		public override void  Connect()
		{
			
			base.Connect();

			_eData = new EnterpriseData(this);
			if(((EnterpriseData)_eData).LastServerCallError != null)
			{
				string EnterpriseFileIOFailure = string.Format(Messages.GetString(_className,"InitializationError"),((EnterpriseData)_eData).LastServerCallErrorMsg); 
				MessageBox.Show(EnterpriseFileIOFailure,Messages.GetString(_className,"InitializationError.Title"),
					MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
			
			Data.SetRefresh(1);
			// TimeSpan(0,0,s) takes hours, minutes and seconds, so the preference counts seconds;
			// for example a rate of 90 gives a period of 1 minute 30 seconds. The agent and
			// datasource caches below follow the same pattern.
			Data.RefreshPeriod = new TimeSpan(0,0,CPreferences.RefreshRateEntities);

			
			_aData = new CAgentData(this);
			AgentData.SetRefresh(1);
			AgentData.RefreshPeriod = new TimeSpan(0,0,CPreferences.RefreshRateAgents);

			_dsData = new CDatasourceData(this);
			DatasourceData.SetRefresh(1);
			DatasourceData.RefreshPeriod = new TimeSpan(0,0,CPreferences.RefreshRateDatasources);
			
			// The security cache gets SetRefresh like the others but no RefreshPeriod here.
			SecurityData = new CSecurity(this);
			SecurityData.SetRefresh(1);

			// If Path.Combine throws, for example on invalid path characters, the empty catch
			// leaves _urlAdminHelpDefinition unchanged, and CHelp.HelpURL is still set from
			// base.AdminHelpURL below.
			try
			{
				_urlAdminHelpDefinition = System.IO.Path.Combine(_urlEnterpriseWS, Data.ServerHelpPath);
				
			}
			catch
			{
			}
			CHelp.HelpURL = base.AdminHelpURL;
		}


		#region Supported Datasets
		/// <summary>
		/// Each dataset property casts its backing field with "as", so it returns null when the
		/// field is empty or holds another type; the setters let Disconnect null the caches.
		/// </summary>
		public EnterpriseData Data
		{
			get{return _eData as EnterpriseData;}
			set{_eData = value; }
		}

		public CAgentData AgentData
		{
			get{return _aData as CAgentData;}
			set{_aData = value; }
		}

		public CDatasourceData DatasourceData
		{
			get{return _dsData as CDatasourceData;}
			set{_dsData = value; }
		}

		public CSecurity SecurityData
		{
			get{return _security as CSecurity;}
			set{_security = value; }
		}


		#region LDAPApiSession Service

		/// <summary>
		/// Url and Credentials are read only when the proxy is first built, so later changes to
		/// SecurityServiceURL or NetworkCredentials do not reach an existing proxy. PreAuthenticate
		/// makes requests after the first successful authentication send credentials without
		/// waiting for a challenge.
		/// </summary>
		private WmLdapApiSessionService LASS
		{
			get
			{
				if (_lass != null)
				{ return _lass; }

				_lass = new WmLdapApiSessionService();
				_lass.Url = SecurityServiceURL;
				_lass.Credentials = NetworkCredentials;
				_lass.Timeout = 300000;  //  5-Minutes
				_lass.PreAuthenticate = true;

				return _lass;
			}
		}

		#endregion

		#region DatasourceSession Service

		/// <summary>
		/// Built the same way as LASS but pointed at DatasourceServiceURL.
		/// </summary>
		private WmDataSourceSessionService DSSS
		{
			get
			{
				if (_dsss != null)
				{ return _dsss; }

				_dsss = new WmDataSourceSessionService();
				_dsss.Url = DatasourceServiceURL;
				_dsss.Credentials = NetworkCredentials;
				_dsss.Timeout = 300000;  //  5-Minutes
				_dsss.PreAuthenticate = true;

				return _dsss;
			}
		}

		#endregion
		#endregion Supported Datasets

		/// <summary>
		/// Returns null when User holds an object that is not a CUser.
		/// </summary>
		public CUser WMUser
		{
			get{return User as CUser;}
		}
		/// <summary>
		/// These overrides read Data, which is null before Connect and after Disconnect.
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
		/// <summary>
		/// Returns true with an empty message as soon as the datasource service reports a
		/// configured system. Otherwise only an authenticated LDAP admin holding AllPrivileges or
		/// SystemAdministrator gets the setup wizard; any other user gets false with a
		/// NotAuthorized or ReqRoleNotFound message. Every service exception ends in the outer
		/// catch with false and a localized message.
		/// </summary>
		public override bool IsServerConfigured(string serverName,out string message)
		{
			bool isConfig = false;


			message = "";
			string rol;

			Cursor.Current = Cursors.AppStarting;

			try
			{
				isConfig = DSSS.isDSConfigured();
				//If not are they an admin?
				if(!isConfig)
				{
					rol = "";
					// IsUserAuthenticated replaces _user before IsLDAPAdmin is read, so the admin
					// flag comes from the server's user record. It also overwrites rol: an
					// authenticated non-admin gets an empty rol, so NotAuthorized is formatted
					// with an empty string.
					if(IsUserAuthenticated(out rol) && WMUser.IsLDAPAdmin)
					{
						//Do they have a valid auth-privilege?
						if(RoleExists("AllPrivileges",out rol) ||
							RoleExists("SystemAdministrator",out rol))
						{
							//Launch the NewServerForm to get valid NewServer Info
							CDiagnostics.WriteLine("IsServerConfigured"
								,Messages.GetString(className_frmLogon, "ServerNotConfigured")
								,CDiagnostics.DiagnosticLevel.Info);
							// The new system datasource starts with the current user as its user
							// id, group "Admin" and role "SystemAdministrator"; the wizard
							// supplies the server fields.
							WmSystemDataSource nDs = new WmSystemDataSource();
							nDs.inetUserId = WMUser.UserID;
							nDs.defaultGroup = "Admin";
							nDs.roleName = "SystemAdministrator";

							//Get all systems for user to choose the server to be default system for
							ArrayList systemsAL = new ArrayList();
							// A failure part way through getSystems leaves systemsAL holding the
							// systems added before it, and the wizard still opens. Null entries
							// are skipped with a warning.
							try
							{
								WmSystem[] systems = LASS.getSystems();
								foreach(WmSystem s in systems)
								{
									if(s != null)
									{
										systemsAL.Add(new IxveMex.eADMIT.Editors_v1.CSystem(s));
									}
									else
									{
										CDiagnostics.WriteLine("GetSystems"
											,Messages.GetString("CSecurity","SkipEmptySystem")
											,CDiagnostics.DiagnosticLevel.Warn);

									}
								}
							}
							catch{}

							//Show the form for new server host, port, install interfaces
							Editors_v1.wizNewServerInfo wnsi = new Editors_v1.wizNewServerInfo();
							wnsi.SystemList = systemsAL;
							//If we have some default data, then use it
							if(wnsi.ServerName.Length == 0)
							{
								wnsi.ServerName = serverName;
							}

							// The loop repeats until the user cancels, which returns false with
							// LogonCanceled, or confirms with a non-empty server name, which
							// copies the wizard fields into nDs. Confirming with an empty name
							// shows a prompt and reopens the wizard.
							while(true)
							{
								DialogResult formCode = wnsi.ShowDialog();
								if(formCode == DialogResult.Cancel)
								{
									isConfig = false;
									message = Messages.GetString(className_frmLogon,"LogonCanceled");
									return isConfig;
								}
								else
								{
									if(wnsi.ServerName.Length > 0)
									{
										nDs.name = wnsi.ServerName;
										nDs.description = wnsi.DSDescription;
										nDs.hostName = wnsi.DSHostname;
										nDs.fxDsPort = wnsi.FxDSPort;
										nDs.wmpmAdminPort = wnsi.WmPMAdminPort;
										break;
									}
									else
									{
										MessageBox.Show(Messages.GetString(className_frmLogon,"ServerName"));
									}
								}
							}

							// If initializeSystem throws, the outer catch runs and isConfig stays
							// false.
							DSSS.initializeSystem(nDs);
							CDiagnostics.WriteLine("IsServerConfigured"
								,string.Format(Messages.GetString(className_frmLogon, "ServerConfigured"),nDs.name)
								,CDiagnostics.DiagnosticLevel.Info);
							isConfig = true;
						}
						else
						{
							message = string.Format(Messages.GetString(className_frmLogon, "ReqRoleNotFound"),"AllPrivileges",rol);
							CDiagnostics.WriteLine("IsServerConfigured",message,CDiagnostics.DiagnosticLevel.Error);
						}			
					}
					else
					{
						message = string.Format(Messages.GetString(className_frmLogon,"NotAuthorized"), rol);
						CDiagnostics.WriteLine("IsServerConfigured",message,CDiagnostics.DiagnosticLevel.Error);
					}
				}
			}
			catch(System.Exception eex)
			{
				message = Constants.GetMessageFromLocalizedError(eex.Message);
				// When the exception has no inner exception, reading InnerException.Message throws
				// and the empty catch keeps the message without the extra part.
				try
				{
					message = message + "\n\n" + eex.InnerException.Message;
				}
				catch
				{
				}

				CDiagnostics.WriteLine("IsServerConfigured",message,CDiagnostics.DiagnosticLevel.Error);
			}
			Cursor.Current = Cursors.Default;
			return isConfig;
		}

		/// <summary>
		/// Non-admin users always get true without any upgrade check. For admins, false means
		/// either that the upgrade dialog's ProcessUpgrade reported failure, or that the upgrade
		/// check itself threw; a non-empty message from IsServerUpgradeNeeded is how the second
		/// case is told apart from "no upgrade needed".
		/// </summary>
		public override bool ServerUpgrade(out string  message)
		{
			message = "";
			if(WMUser.IsLDAPAdmin)
			{
				if(IsServerUpgradeNeeded(out message))
				{
					frmPopUpDialog FPU = new frmPopUpDialog();
					FPU.DSService = DSSS;
					FPU.SetCaption = "Upgrade Server";
					FPU.Show();
					if(FPU.ProcessUpgrade() == false)
					{
						return false;
					}
				}
				else
				{
					if(message != "")
					{
						MessageBox.Show(message,"Upgrade Server"
							,System.Windows.Forms.MessageBoxButtons.OK
							,System.Windows.Forms.MessageBoxIcon.Error);
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// On an exception this returns false and sets a non-empty message, which ServerUpgrade
		/// treats as an error rather than "no upgrade needed".
		/// </summary>
		bool IsServerUpgradeNeeded(out string message)
		{
			bool isUpgNeeded = false;
			message = "";
			try
			{
				isUpgNeeded = DSSS.isUpgradeNeeded();
			}
			catch(System.Exception eex)
			{
				message = Constants.GetMessageFromLocalizedError(eex.Message);
				CDiagnostics.WriteLine("IsServerUpgradeNeeded",message,CDiagnostics.DiagnosticLevel.Error);
			}
			return isUpgNeeded;
		}


		/// <summary>
		/// The lookup uses the current user's WMIU; on success _user is replaced by a CUser built
		/// from the server's record, so WMUser reflects server data from then on. A null reply
		/// gives false with NoWMUserInfo logged at Info level.
		/// </summary>
		public override bool IsUserAuthenticated(out string message)
		{
			bool isAuth = false;
			message = "";

			try
			{
				WmUser user = LASS.getUserForInetUser(WMUser.WMIU);
				if(user != null)
				{
					_user = new Editors_v1.CUser(user);
					isAuth = true;
				}
				else
				{
					message = Messages.GetString(className_frmLogon,"NoWMUserInfo");
					CDiagnostics.WriteLine("IsUserAuthenticated",message,CDiagnostics.DiagnosticLevel.Info);
				}
			}
			catch(System.Exception eex)
			{
				message = Constants.GetMessageFromLocalizedError(eex.Message);
				CDiagnostics.WriteLine("IsUserAuthenticated",message,CDiagnostics.DiagnosticLevel.Error);
			}
			return isAuth;
		}

		/// <summary>
		/// Privileges come from the first local datasource flagged as the enterprise server. If
		/// there is none, this returns false at once, leaves _privileges unchanged and skips the
		/// privilege check below.
		/// </summary>
		public override bool UserHasPermissions(out string message)
		{
			bool isAuth = false;
			message = "";
			try
			{
				//Get datasources where enterprise server is true
				WmDataSourceValue[] vals = DSSS.getAllDataSourcesLocal();
				WmDataSourceValue valEnt = null;
				for(int i = 0; i < vals.Length; i++)
				{
					if(vals[i].enterpriseServer)
					{
						valEnt = vals[i];
						break;
					}
				}
				if(valEnt == null)
				{
					message = Messages.GetString(className_frmLogon,"NoServerFound");
					CDiagnostics.WriteLine("UserHasPermissions",message,CDiagnostics.DiagnosticLevel.Info);
					return false;
				}
				else
				{
					WmServer wmServer = LASS.getServerByDataSource(valEnt.name);
					Exception lastEMSS_Error;
					_privileges = GetUserPrivileges(new CWmServer(wmServer),WMUser,out lastEMSS_Error);
					// The error is recorded in message, but execution still reaches the privilege
					// check, so privileges gathered before the failure can still grant access.
					if(lastEMSS_Error != null)
					{
						CDiagnostics.WriteLine("UserHasPermissions(error)",lastEMSS_Error.Message,CDiagnostics.DiagnosticLevel.Error);
						message = Constants.GetMessageFromLocalizedError(lastEMSS_Error.Message);
					}
				}
			}
			catch(System.Exception eex)
			{
				_privileges = new System.Collections.Hashtable();
				message = Constants.GetMessageFromLocalizedError(eex.Message);
				CDiagnostics.WriteLine("UserHasPermissions",message,CDiagnostics.DiagnosticLevel.Error);
			}
			
			//DataExport/DataImport/AgentEdit/AgentView/DatasourceEdit/DatasourceView/EntityDataEdit/EntityDataView/MappingEdit/MappingView/UserEdit/UserView/UDCsEdit/UDCsView/HolidayEdit
			isAuth = (HasPermissions("DataExport")
				||HasPermissions("DataImport")
				||HasPermissions("AgentEdit")
				||HasPermissions("AgentView")
				||HasPermissions("DatasourceEdit")
				||HasPermissions("DatasourceView")
				||HasPermissions("EntityDataEdit")
				||HasPermissions("EntityDataView")
				||HasPermissions("MappingEdit")
				||HasPermissions("MappingView")
				||HasPermissions("UserEdit")
				||HasPermissions("UserView")
				||HasPermissions("UDCsEdit")
				||HasPermissions("UDCsView")
				||HasPermissions("HolidayEdit"));

			// Any single listed privilege is enough for access. The catch path still reaches this
			// check with an empty privileges table.
			if(!isAuth)
			{
				// This replaces any error message set earlier, so a user with no listed privilege
				// sees only NoPrivileges.
				message = string.Format(Messages.GetString(className_frmLogon,"NoPrivileges"),WMUser.Name);
			}
			return isAuth;
		}

		/// <summary>
		/// All four caches must exist; after Disconnect they are null.
		/// </summary>
		public override void ClearCache()
		{
			Data.ClearCache();
			SecurityData.ClearCache();
			AgentData.ClearCache();
			DatasourceData.ClearCache();
		}

		#region Authentication Methods
		#region Supporting Methods
		/// <summary>
		/// Keys are privilege ids from the user's server data, matched exactly by the table's
		/// default string equality, which is case-sensitive.
		/// </summary>
		private bool HasPermissions(string secPermissions)
		{
			return _privileges.ContainsKey(secPermissions);
		}
		/// <summary>
		/// Any exception from the security cache, including a null cache, yields false, so access
		/// is refused when the check cannot run.
		/// </summary>
		public override bool CanAccess(MemberInfo mi)
		{
			bool isOk = false;
			try
			{
				isOk = SecurityData.CanAccess(mi);
			}
			catch{}
			return isOk;
		}

		#endregion Supporting Methods
		#endregion Authentication Methods


		#region Frame Accessors
		/// <summary>
		/// Each getter builds a new form on every read. The two security-related accessors that
		/// return null, and their null types, have no form here. Import and Export share
		/// frmTransmit and differ only by TransmitType; global and local datasource forms differ by
		/// the constructor flag.
		/// </summary>
		public override frmEditor frmEquivMap { get{return new frmEquivMap(this);} }
		public override frmEditor frmEntityDataEditor { get{return new frmEntityDataEditor(this);} }
		public override frmEditor frmUDC { get{return new frmUDC(this);} }
		public override frmEditor frmLDAPUsers { get{return new frmLDAPUsers(this);} }
		public override frmEditor frmSecurity { get{return new frmSecurity(this);} }
		public override frmEditor frmSecurityRoles { get{return new frmSecurityRoles(this);} }
		public override frmEditor frmInstanceSecurity { get{return null;} }
		public override frmEditor frmDatasourcesGlobal { get{return new frmDatasources(this,true);} }
		public override frmEditor frmDatasourcesLocal { get{return new frmDatasources(this);} }
		public override frmEditor frmImport { get{return new frmTransmit(this,Constants.TransmitType.Import);} }
		public override frmEditor frmExport { get{return new frmTransmit(this,Constants.TransmitType.Export);} }
		public override frmEditor frmHollidays { get{return new frmHollidays(this);} }
		public override frmEditor frmAgentDatasources {get{return new frmAgentDatasources(this);}}
		public override frmEditor frmAgentActivities {get{return new frmAgentActivities(this);}}
		public override frmEditor frmSecurityServers { get{return null;} }
		public override Type frmEquivMapType {get{return typeof(frmEquivMap);}}
		public override Type frmEntityDataEditorType {get{return typeof(frmEntityDataEditor);}}
		public override Type frmUDCType {get{return typeof(frmUDC);}}
		public override Type frmLDAPUsersType {get{return typeof(frmLDAPUsers);}}
		public override Type frmSecurityType {get{return typeof(frmSecurity);}}
		public override Type frmSecurityRolesType {get{return typeof(frmSecurityRoles);}}
		public override Type frmInstanceSecurityType { get{return null;} }
		public override Type frmDatasourcesType {get{return typeof(frmDatasources);}}
		public override Type frmImportType {get{return typeof(frmTransmit);}}
		public override Type frmExportType {get{return typeof(frmTransmit);}}
		public override Type frmHollidaysType {get{return typeof(frmHollidays);}}
		public override Type frmAgentDatasourcesType {get{return typeof(frmAgentDatasources);}}
		public override Type frmAgentActivitiesType {get{return typeof(frmAgentActivities);}}
		public override Type frmSecurityServersType { get{return null;} }
		#endregion Frame Accessors

		/// <summary>
		/// Maps each privilege id the user holds on the server to its catalog CPrivilege. Duplicate
		/// ids are added once, and ids missing from the catalog are kept with a null value, so
		/// HasPermissions still counts them. For example, ids DataExport, DataExport and X against
		/// a catalog holding only DataExport give two entries, X mapping to null. On an exception
		/// it logs, sets lastEMSS_Error and returns the entries gathered so far.
		/// </summary>
		private System.Collections.Hashtable GetUserPrivileges(CWmServer server,CUser user,out Exception lastEMSS_Error)
		{
			System.Collections.Hashtable _pHT = new System.Collections.Hashtable();
			lastEMSS_Error = null;
			
			try
			{
				System.Collections.Hashtable privilegesHT = GetPrivilegesHT();
				WmUserData ud = LASS.getUserDataByServer(user.WMU,server.WMS);
				CPrivilege p;
				foreach(string privId in ud.privileges)
				{
					p = privilegesHT[privId] as CPrivilege; 
					if(!_pHT.ContainsKey(privId))
					{
						_pHT.Add(privId,p);
					}
				}
			}
			catch(System.Exception eex)
			{
				if(server != null && user != null)
				{
					CDiagnostics.WriteLine(string.Format("GetUserPrivileges({0}, {1})",server.Name,user.Name),eex.Message,CDiagnostics.DiagnosticLevel.Error);
				}
				else
				{	
					CDiagnostics.WriteLine("GetUserPrivileges(error)",eex.Message,CDiagnostics.DiagnosticLevel.Error);
				}
				lastEMSS_Error = eex;
			}

			return _pHT;
		}

		/// <summary>
		/// Keyed by priv.Type; a repeated type makes Hashtable.Add throw, and the exception
		/// propagates to GetUserPrivileges. An empty catalog gives an empty table, and every user
		/// id then maps to null.
		/// </summary>
		private System.Collections.Hashtable GetPrivilegesHT()
		{
			System.Collections.ArrayList al = GetPrivileges();

			System.Collections.Hashtable privilegesHT = new System.Collections.Hashtable(al.Count);
			foreach(CPrivilege priv in al)
			{
				privilegesHT.Add(priv.Type,priv);
			}
			return privilegesHT;
		}
		/// <summary>
		/// On a service failure this logs and returns the privileges converted before the failure,
		/// possibly none.
		/// </summary>
		private System.Collections.ArrayList GetPrivileges()
		{
			System.Collections.ArrayList al = new ArrayList();
			try
			{
				WmPrivilege[] privileges = LASS.getPrivileges();
				foreach(WmPrivilege priv in privileges)
				{
					al.Add(new CPrivilege(priv));
				}				
			}
			catch(System.Exception eex)
			{
				CDiagnostics.WriteLine("GetPrivileges",eex.Message,CDiagnostics.DiagnosticLevel.Error);
			}
			return al;
		}

		/// <summary>
		/// Matching is exact and case-sensitive. message ends as RoleFound, RoleNotFound, or the
		/// localized error text if the lookup throws, in which case the result is false.
		/// </summary>
		private bool RoleExists(string roleName,out string message)
		{
			bool isRole = false;
			message = Messages.GetString(className_frmLogon,"RoleNotFound");
			try
			{
				WmRole[] roles = LASS.getRoles();
				
				foreach(WmRole r in roles)
				{
					if(r.roleName.Equals(roleName))
					{
						isRole = true;
						message = Messages.GetString(className_frmLogon,"RoleFound");
						break;
					}
				}
			}
			catch(System.Exception eex)
			{
				string m = Constants.GetMessageFromLocalizedError(eex.Message);
				CDiagnostics.WriteLine("RoleExists",m,CDiagnostics.DiagnosticLevel.Error);
				message = m;
			}
			return isRole;
		}


		/// <summary>
		/// Every cache is guarded by a null check, so a second Disconnect skips them. The service
		/// proxies are kept.
		/// </summary>
		public override void Disconnect()
		{
			//Make sure all caches are destroyed
			_user = new CUser();	//Set user to blank user===not authenticated
			mIsConnected = false;
			if(Data != null)
			{
				Data.ClearCache();
				Data.Dispose();
				Data = null;
			}
			if(AgentData != null)
			{
				AgentData.ClearCache();
				AgentData.Dispose();
				AgentData = null;
			}
			if(DatasourceData != null)
			{
				DatasourceData.ClearCache();
				DatasourceData.Dispose();
				DatasourceData = null;
			}
			if(SecurityData != null)
			{
				SecurityData.ClearCache();
				SecurityData.Dispose();
				SecurityData = null;
			}
			CHelp.HelpURL = "";

		}
	}
}
