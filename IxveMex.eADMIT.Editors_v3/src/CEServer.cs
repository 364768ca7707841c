/*
 * Connects an admin client to an enterprise server through SOAP session proxies and exposes the
 * server's data, security checks and editor forms. Connect must run first. It builds the
 * enterprise, agent, datasource and security data objects that most other members read, and
 * Disconnect disposes them and sets them to null. The logon checks use two lazily built proxies,
 * one for the LDAP API and one for data sources. IsUserAuthenticated replaces the stored user with
 * the server's record, which IsServerConfigured then reads for its admin test, and
 * UserHasPermissions fills the privilege table that HasPermissions looks up.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Web.Services;
using System.Web.Services.Protocols;
using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v3.WebServices.WmLdapApi;
using IxveMex.eADMIT.Editors_v3.WebServices.WmDataSource;

namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// Summary description for CEnterpriseServer.
	/// </summary>
	public class CEServer : ServerBase
	{
		/// <summary>
		/// Created on the first read of LASS and reused for the life of this object; _dsss follows
		/// the same pattern through DSSS.
		/// </summary>
		private WmLdapApiSessionService _lass;
		private WmDataSourceSessionService _dsss;
		/// <summary>
		/// Section name passed to Messages.GetString for every logon message this class reports.
		/// </summary>
		private readonly string className_frmLogon = "frmLogin";

		#region "ctor"

		/// <summary>
		/// The user starts as the plain id and password; IsUserAuthenticated later swaps it for the
		/// record the LDAP service returns.
		/// </summary>
		public CEServer( string uid, string pwd, string wURL )
			: base( new CUser( uid, pwd ), wURL )
		{
			_className = typeof( CEServer ).Name;
		}

		#endregion

		#region "Public methods"
		
		/// <summary>
		/// Open ENTERPRISE connection, setup all of the internal collections
		/// </summary>
		public override void Connect()
		{
			base.Connect();
			
			// Built after base.Connect so it can use the connection set up there. A failure is
			// reported through LastServerCallError rather than an exception, so the dialog shows
			// it and the method still goes on to create the remaining objects.
			_eData = new EnterpriseData( this );
			if( Data.LastServerCallError != null )
			{	//ENTERPRISE.Connect Error
				MessageBox.Show( 
					string.Format( Messages.GetString( _className , "InitializationError") , Data.LastServerCallErrorMsg)
					,Messages.GetString( _className, "InitializationError.Title"), 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Error );
				//Not connected
			}
			
			//set data refresh preferences
			Data.SetRefresh( 1 );
			// The preference value is read as seconds, so a preference of 30 gives a 30-second
			// refresh period.
			Data.RefreshPeriod = new TimeSpan(0, 0, IxveMex.eADMIT.Common.CPreferences.RefreshRateEntities);
			
			//change to agent data, to get the list of agents
			_aData = new CAgentData( this );
			AgentData.SetRefresh( 1 );
			AgentData.RefreshPeriod = new TimeSpan(0, 0, IxveMex.eADMIT.Common.CPreferences.RefreshRateAgents);

			_dsData = new CDatasourceData( this );
			DatasourceData.SetRefresh( 1 );
			DatasourceData.RefreshPeriod = new TimeSpan(0, 0, IxveMex.eADMIT.Common.CPreferences.RefreshRateDatasources);
			
			_security = new CSecurity( this );
			SecurityData.SetRefresh( 1 );
		
			try
			{
				// If Path.Combine throws, for example on a null part, the empty catch leaves
				// _urlAdminHelpDefinition at its previous value.
				_urlAdminHelpDefinition = System.IO.Path.Combine(_urlEnterpriseWS, Data.ServerHelpPath );
			}
			catch
			{
			}
			// Disconnect resets this to an empty string.
			CHelp.HelpURL = AdminHelpURL;
		}

		#endregion

		#region Object Factory

		/// <summary>
		/// Null until Connect runs and again after Disconnect; the ServerBase overrides below read
		/// through it, so they need a live connection.
		/// </summary>
		public EnterpriseData Data
		{
			get{ return _eData as EnterpriseData; }
			set{ _eData = value; }
		}

		public CAgentData AgentData
		{
			get{ return _aData as CAgentData; }
			set{ _aData = value; }
		}

		public CDatasourceData DatasourceData
		{
			get{ return _dsData as CDatasourceData; }
			set{ _dsData = value; }
		}

		public CSecurity SecurityData
		{
			get{ return _security as CSecurity; }
			set{ _security = value; }
		}

		/// <summary>
		/// Lazily creates the LDAP session proxy. Url and credentials are captured on first use, so
		/// later changes to SecurityServiceURL or NetworkCredentials do not reach an existing
		/// proxy. Timeout is in milliseconds, so 300000 is five minutes, and PreAuthenticate lets
		/// later requests send credentials without waiting for a challenge.
		/// </summary>
		private WmLdapApiSessionService LASS
		{
			get
			{
				if( _lass != null ) return _lass;
				_lass = new WmLdapApiSessionService();
				_lass.Url = this.SecurityServiceURL;
				_lass.Credentials = this.NetworkCredentials;
				_lass.Timeout = 300000;
				_lass.PreAuthenticate = true;
				return _lass;
			}
		}

		
		/// <summary>
		/// Same lazy pattern as LASS, pointed at DatasourceServiceURL with the same five-minute
		/// timeout.
		/// </summary>
		private WmDataSourceSessionService DSSS
		{
			get
			{
				if( _dsss != null ) return _dsss;
				_dsss = new WmDataSourceSessionService();
				_dsss.Url = this.DatasourceServiceURL;
				_dsss.Credentials = this.NetworkCredentials;
				_dsss.Timeout = 300000;
				_dsss.PreAuthenticate = true;
				return _dsss;
			}
		}

		/// <summary>
		/// Null if the base User is not a CUser, since the cast uses as.
		/// </summary>
		public CUser WMUser
		{
			get{ return this.User as CUser; }
		}

		#endregion
	
		#region ServerBase Overrides 
	
		public override bool IsEnterpriseServer
		{
			get{ return Data.IsEnterpriseServer; }
		}
		public override bool IsWebServer
		{
			get{ return Data.IsWebServer; }
		}

		public override string ServerProductName
		{
			get{ return Data.ServerProductName; }
		}
		public override string ServerReleaseVersion
		{
			get{ return Data.ServerReleaseVersion; }
		}
		public override string ServerCompanyName
		{
			get{ return Data.ServerCompanyName; }
		}

		/// <summary>
		/// Returns true at once when the data source service reports the server as configured.
		/// Otherwise only an authenticated LDAP admin whose LDAP service defines an AllPrivileges
		/// or SystemAdministrator role may initialize it: a wizard collects the server details and
		/// initializeSystem stores them. Any service exception becomes a localized message and a
		/// false result.
		/// </summary>
		public override bool IsServerConfigured( string serverName, out string message )
		{
			bool ret = false;
			message = "";

			Cursor.Current = Cursors.AppStarting;

			try
			{
				ret = DSSS.isDSConfigured();
				if( !ret )
				{
					string whyFailed = "";
					// Order matters: IsUserAuthenticated replaces _user, so IsLDAPAdmin is read
					// from the server's record, and && skips the admin test when authentication
					// fails.
					if( IsUserAuthenticated( out whyFailed ) && WMUser.IsLDAPAdmin )
					{
						// whyFailed keeps the message of the last RoleExists call made, so when
						// neither role exists it holds the SystemAdministrator lookup's text.
						if( RoleExists( "AllPrivileges", out whyFailed ) || RoleExists( "SystemAdministrator", out whyFailed ) )
						{
							CDiagnostics.WriteLine( "IsServerConfigured", Messages.GetString( className_frmLogon, "ServerNotConfigured" ), CDiagnostics.DiagnosticLevel.Info );

							//Create the ServerInfo object, if valid create it
							WmSystemDataSource dsInfo = new IxveMex.eADMIT.Editors_v3.WebServices.WmDataSource.WmSystemDataSource();
							dsInfo.inetUserId = WMUser.UserID;
							// The new server record is tied to the logged-on user with a fixed
							// group and role.
							dsInfo.defaultGroup = "Admin";
							dsInfo.roleName = "SystemAdministrator";

							ArrayList LDAPSystems = new ArrayList();
							//add all of the LDAP systems into this collection
							try
							{
								// A failure to read the systems is ignored, leaving the wizard
								// with an empty or partial list. Null entries are logged and
								// skipped.
								WmSystem[] systems = LASS.getSystems();
								foreach (WmSystem system in systems )
								{
									if( system != null )
										LDAPSystems.Add( new CSystem( system ) ); 
									else
										CDiagnostics.WriteLine( "GetSystems" , Messages.GetString( "CSecurity", "SkipEmptySystem" ), CDiagnostics.DiagnosticLevel.Warning );
								}
							}
							catch
							{
							}
							
							//Get the user information from the dialog
							wizNewServerInfo dlg = new wizNewServerInfo();
							dlg.SystemList = LDAPSystems;
							// A name the wizard already holds is kept; otherwise the caller's
							// server name is offered.
							if( dlg.ServerName.Length == 0 )
								dlg.ServerName = serverName;

							//Loop until everything is entered correctly or cancel
							while (true)
							{
								// Only an empty server name fails the check, and the same dialog
								// is shown again with its earlier entries. Cancel ends the method
								// with false and the LogonCanceled message.
								DialogResult cont = dlg.ShowDialog();
								if( cont == DialogResult.Cancel )
								{
									ret = false;
									message = Messages.GetString( className_frmLogon, "LogonCanceled" );
									return ret;
								}

								//Basic validation of the server information
								if( dlg.ServerName.Length > 0 )
								{
									//Passed validation. Initialize the new server
									dsInfo.name = dlg.ServerName;
									dsInfo.description = dlg.DSDescription;
									dsInfo.hostName = dlg.DSHostname;
									dsInfo.fxDsPort = dlg.FxDSPort;
									dsInfo.wmpmAdminPort = dlg.WmPMAdminPort;
									break;
								}
								else
									//failed validation, try again
									MessageBox.Show( Messages.GetString( className_frmLogon, "ServerName" ) );
							}

							// Reached only after the loop breaks with a non-empty name; an
							// exception here falls to the outer catch and gives false.
							DSSS.initializeSystem( dsInfo );
							CDiagnostics.WriteLine( "IsServerConfigured", String.Format( Messages.GetString( className_frmLogon, "ServerConfigured" ), dsInfo.name ), CDiagnostics.DiagnosticLevel.Info );

							ret = true;
						}
						else
						{
							// The format receives AllPrivileges as the role name and the last
							// lookup's message as the reason.
							message = string.Format( Messages.GetString( this.className_frmLogon, "ReqRoleNotFound"), new object[] {"AllPrivileges", whyFailed } );
							CDiagnostics.WriteLine( "IsServerConfigured", message, CDiagnostics.DiagnosticLevel.Error );
						}
					}
					else
					{
						message = string.Format( Messages.GetString( this.className_frmLogon, "NotAuthorized"), whyFailed );
						CDiagnostics.WriteLine( "IsServerConfigured", message, CDiagnostics.DiagnosticLevel.Error );
					}
				}
			}
			catch(System.Exception e)
			{
				message = Constants.GetMessageFromLocalizedError(e.Message);
				try
				{
					// When there is no inner exception, the resulting NullReferenceException is
					// swallowed and message keeps only the outer text. With outer text "A" and
					// inner text "B" the result is "A\n\nB".
					message += "\n\n" + e.InnerException.Message;
				}
				catch{}
				CDiagnostics.WriteLine( "IsServerConfigured", message, CDiagnostics.DiagnosticLevel.Error );		
			}
			
			Cursor.Current = Cursors.Default;
			return ret;
		}
		
		/// <summary>
		/// Only LDAP admins are checked; for anyone else it returns true without contacting the
		/// service. If an upgrade is needed, a modeless progress form runs it and its result
		/// decides the return value. If the check itself failed, its message is shown and false is
		/// returned.
		/// </summary>
		public override bool ServerUpgrade( out string message )
		{
			message = "";

			if( WMUser.IsLDAPAdmin )
			{
				if( IsServerUpgradeNeeded( out message ) )
				{
					frmPopUpDialog frmDBstatus = new frmPopUpDialog();
					frmDBstatus.DSService = DSSS;
					frmDBstatus.SetCaption = "Upgrade Server";
					frmDBstatus.Show();
					
					if( frmDBstatus.ProcessUpgrade() == false )
						return false;
				}
				else if( message != "" )
				{
					MessageBox.Show( message, "Upgrade Server", 
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Returns false both when no upgrade is needed and when the call failed. A non-empty
		/// message marks the failure, and ServerUpgrade relies on that to tell the two apart.
		/// </summary>
		private bool IsServerUpgradeNeeded( out string message )
		{
			bool ret = false;
			message = "";

			try
			{
				 ret = DSSS.isUpgradeNeeded();
			}
			catch(System.Exception e)
			{
				message = e.Message;
				message = Constants.GetMessageFromLocalizedError(message);
				CDiagnostics.WriteLine( "IsServerUpgradeNeeded", message, CDiagnostics.DiagnosticLevel.Error );
			}
			return ret;
		}

		/// <summary>
		/// Looks up the LDAP user mapped to the current user's WMIU value. On success _user becomes
		/// a CUser built from that record, so WMUser reflects the server's data from then on. A
		/// null result or an exception leaves _user unchanged and returns false with a message.
		/// </summary>
		public override bool IsUserAuthenticated( out string message )
		{
			bool ret = false;
			message = "";
			try
			{
				WmUser wmu = LASS.getUserForInetUser( this.WMUser.WMIU );
				if( wmu != null )
				{
					_user = new CUser( wmu );
					ret = true;
				}
				else
				{
					message = Messages.GetString( className_frmLogon, "NoWMUserInfo" );
					CDiagnostics.WriteLine( "IsUserAuthenticated" , message, CDiagnostics.DiagnosticLevel.Info );
				}
			}
			catch(System.Exception e)
			{
				message = e.Message;
				message = Constants.GetMessageFromLocalizedError(message);
				CDiagnostics.WriteLine( "IsUserAuthenticated", message, CDiagnostics.DiagnosticLevel.Error );
			}
			return ret;
		}

		/// <summary>
		/// Takes the first data source flagged as the enterprise server, resolves its server
		/// through the LDAP service and loads this user's privileges for it into _privileges.
		/// Access is granted if any one of the listed view, edit, import, export or holiday
		/// privileges is present.
		/// </summary>
		public override bool UserHasPermissions( out string message )
		{
			bool ret = false;
			message = "";
			try
			{	//I need to determine the system record so I can get the privileges
				WmDataSourceValue[] dsvals = DSSS.getAllDataSourcesLocal();
				WmDataSourceValue dsval = new WmDataSourceValue();
				for( int i = 0; i < dsvals.Length; i++ )
				{
					string name = dsvals[i].name;
					if( dsvals[i].enterpriseServer == true )
					{
						dsval = dsvals[i];
						break;
					}
				}
				if( dsval == null )
				{
					message = Messages.GetString( className_frmLogon, "NoServerFound" );
					CDiagnostics.WriteLine( "UserHasPermissions", message, CDiagnostics.DiagnosticLevel.Info );
					return false;
				}
				WmServer sys = LASS.getServerByDataSource( dsval.name );
				Exception ex = null;
				// GetUserPrivileges reports errors through ex instead of throwing, so a partial or
				// empty table can still be stored here.
				this._privileges = GetUserPrivileges( new CWmServer( sys ), this.WMUser, out ex );
				if (ex != null)
				{
					CDiagnostics.WriteLine("UserHasPermissions(error)", ex.Message, CDiagnostics.DiagnosticLevel.Error);
					message = Constants.GetMessageFromLocalizedError(ex.Message);
				}
			}
			catch(System.Exception e)
			{
				// Clearing the table makes every check below fail, so the NoPrivileges message
				// then replaces the error text.
				this._privileges = new Hashtable();
				message = e.Message;
				message = Constants.GetMessageFromLocalizedError(message);
				CDiagnostics.WriteLine( "UserHasPermissions", message, CDiagnostics.DiagnosticLevel.Error );
			}
			//just to make it easier..
			ret = this.HasPermissions( "DataExport" ) ||
				this.HasPermissions( "DataImport" ) ||
				this.HasPermissions( "AgentEdit" ) ||
				this.HasPermissions( "AgentView" ) ||
				this.HasPermissions( "DatasourceEdit" ) ||
				this.HasPermissions( "DatasourceView" ) ||
				this.HasPermissions( "EntityDataEdit" ) ||
				this.HasPermissions( "EntityDataView" ) ||
				this.HasPermissions( "MappingEdit" ) ||
				this.HasPermissions( "MappingView" ) ||
				this.HasPermissions( "UserEdit" ) ||
				this.HasPermissions( "UserView" ) ||
				this.HasPermissions( "UDCsEdit" ) ||
				this.HasPermissions( "UDCsView" ) ||
				this.HasPermissions( "HolidayEdit" );
			
			if( ret == false )
			{
				message = String.Format( Messages.GetString( className_frmLogon, "NoPrivileges" ),  this.WMUser.Name );
			}
			return ret;
		}

		/// <summary>
		/// Expects Connect to have created all four data objects; Disconnect sets them to null.
		/// </summary>
		public override void ClearCache()
		{
			Data.ClearCache();
			SecurityData.ClearCache();
			AgentData.ClearCache();
			DatasourceData.ClearCache();
		}

		/// <summary>
		/// Only the presence of the key counts; the stored CPrivilege may be null.
		/// </summary>
		private bool HasPermissions( string secPermissions )
		{
			return _privileges.ContainsKey( secPermissions );
		}

		/// <summary>
		/// Any exception from the security check, including one from a missing SecurityData, counts
		/// as no access.
		/// </summary>
		public override bool CanAccess( MemberInfo mi )
		{
			bool ret = false;
			try{ret = this.SecurityData.CanAccess( mi );}
			catch{}
			return ret;
		}

		/// <summary>
		/// Each read creates a new editor bound to this server, so every caller gets a separate
		/// form instance.
		/// </summary>
		public override IxveMex.eADMIT.Common.frmEditor frmEquivMap
		{
			get{ return new frmEquivMap( this ); }
		}
		public override IxveMex.eADMIT.Common.frmEditor frmEntityDataEditor
		{
			get{ return new frmEntityDataEditor( this ); }
		}
		public override IxveMex.eADMIT.Common.frmEditor frmUDC
		{
			get{ return new frmUDC( this ) ; }
		}
		public override IxveMex.eADMIT.Common.frmEditor frmLDAPUsers
		{
			get{ return new frmLDAPUsers( this ) ; }
		}
		public override IxveMex.eADMIT.Common.frmEditor frmSecurity
		{
			get{ return new frmSecurityEX( this ) ; }
		}
		public override IxveMex.eADMIT.Common.frmEditor frmSecurityRoles
		{
			get{ return new frmSecurityRoles( this ) ; }
		}
		public override IxveMex.eADMIT.Common.frmEditor frmInstanceSecurity
		{
			get{ return new frmInstanceSecurity( this ) ; }
		}
		/// <summary>
		/// The global and local data source editors use the same form class and differ only in the
		/// extra true argument.
		/// </summary>
		public override IxveMex.eADMIT.Common.frmEditor frmDatasourcesGlobal
		{
			get{ return new frmDatasources( this, true ); }
		}
		public override IxveMex.eADMIT.Common.frmEditor frmDatasourcesLocal
		{
			get{ return new frmDatasources( this ); }
		}
		/// <summary>
		/// Import and export share frmTransmit and differ only in the TransmitType passed.
		/// </summary>
		public override IxveMex.eADMIT.Common.frmEditor frmImport
		{
			get{ return new frmTransmit( this, Constants.TransmitType.Import ); }
		}
		public override IxveMex.eADMIT.Common.frmEditor frmExport
		{
			get{ return new frmTransmit( this, Constants.TransmitType.Export ); }
		}
		public override IxveMex.eADMIT.Common.frmEditor frmHollidays
		{
			get{ return new frmHollidays( this ); }
		}
		public override IxveMex.eADMIT.Common.frmEditor frmAgentDatasources
		{
			get{ return new frmAgentDatasources( this ) ; }
		}
		public override IxveMex.eADMIT.Common.frmEditor frmAgentActivities
		{
			get{ return new frmAgentActivities( this ) ; }
		}
		public override IxveMex.eADMIT.Common.frmEditor frmSecurityServers
		{
			get{ return new frmSecurityServers( this ) ; }
		}



		/// <summary>
		/// These report the classes behind the factory properties above without creating a form.
		/// Import and export both report frmTransmit, and both data source editors report
		/// frmDatasources.
		/// </summary>
		public override Type frmEquivMapType
		{
			get{ return typeof( frmEquivMap ); }
		}
		public override Type frmEntityDataEditorType
		{
			get{ return typeof( frmEntityDataEditor ); }
		}
		public override Type frmUDCType
		{
			get{ return typeof( frmUDC ) ; }
		}
		public override Type frmLDAPUsersType
		{
			get{ return typeof( frmLDAPUsers ) ; }
		}
		public override Type frmSecurityType
		{
			get{ return typeof( frmSecurityEX ) ; }
		}
		public override Type frmSecurityRolesType
		{
			get{ return typeof( frmSecurityRoles ) ; }
		}
		public override Type frmInstanceSecurityType
		{
			get{ return typeof( frmInstanceSecurity ) ; }
		}
		public override Type frmDatasourcesType
		{
			get{ return typeof( frmDatasources ); }
		}
		public override Type frmImportType
		{
			get{ return typeof( frmTransmit ); }
		}
		public override Type frmExportType
		{
			get{ return typeof( frmTransmit ); }
		}
		public override Type frmHollidaysType
		{
			get{ return typeof( frmHollidays ); }
		}
		public override Type frmAgentDatasourcesType
		{
			get{ return typeof( frmAgentDatasources ); }
		}
		public override Type frmAgentActivitiesType
		{
			get{ return typeof( frmAgentActivities ); }
		}
		public override Type frmSecurityServersType
		{
			get{ return typeof( frmSecurityServers ) ; }
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Retrieves the privileges of the specified user for the specified server
		/// </summary>
		private Hashtable GetUserPrivileges( CWmServer server, CUser user, out Exception lastEMSS_Error )
		{
			// Collects the user's privilege names for the server into a table keyed by name. For
			// example, ["AgentView", "AgentView", "X"], where X is absent from the full list,
			// gives two keys, with X mapped to null. Errors are logged and returned through
			// lastEMSS_Error together with whatever was collected before the failure.
			Hashtable privsHT = new Hashtable();
			lastEMSS_Error = null;
			try
			{
				Hashtable priHT = GetPrivilegesHT();
				
				//get the user's privileges for the given system
				WmUserData userData = LASS.getUserDataByServer( user.WMU, server.WMS );			
				foreach( string p in userData.privileges )
				{
					CPrivilege priv = priHT[p] as CPrivilege;
					if (!privsHT.ContainsKey(p))
						privsHT.Add( p, priv );
				}
			}
			catch( Exception e )
			{
				// The null checks keep the log call itself from throwing when server or user is
				// missing.
				if( server != null && user != null )
					CDiagnostics.WriteLine( string.Format( "GetUserPrivileges({0}, {1})", server.Name, user.Name ), e.Message, CDiagnostics.DiagnosticLevel.Error );
				else
					CDiagnostics.WriteLine( "GetUserPrivileges(error)", e.Message, CDiagnostics.DiagnosticLevel.Error );
				lastEMSS_Error = e;
			}
			return privsHT;
		}

		/// <summary>
		/// Retrieves the privileges available through the LDAP serice END-POINT and returns a Hashtable of all privileges
		///		The Hash Table is keyed on privilege name. Names consist of an area of interest and an action.
		///		For example, the privilege "SystemDelete". "System" refers to the area of interest or functionality,
		///		while "Delete" defines the action required to perform the function.
		///
		///		The privilege objects stored in the Hashtable are CPrivilege objects
		/// </summary>
		private Hashtable GetPrivilegesHT()
		{
			// An empty list, such as after a failed service call, gives an empty table. Add throws
			// on a repeated Type, which ends GetUserPrivileges through its catch.
			ArrayList privsAL = GetPrivileges();
			// adjust hashtable to closer to size of arraylist, with factor for fill rate
			Hashtable ht = new Hashtable(privsAL.Count);
			foreach( CPrivilege priv in privsAL )
			{
				ht.Add( priv.Type, priv);
			}
			return ht;
		}

		private ArrayList GetPrivileges()
		{
			ArrayList privs = new ArrayList();

			try
			{

				// Errors are logged and the privileges gathered before the failure are returned.
				WmPrivilege[] privileges = this.LASS.getPrivileges();
				foreach( WmPrivilege priv in privileges )
				{
					privs.Add( new CPrivilege( priv ) );
				}
			}
			catch( Exception e )
			{
				CDiagnostics.WriteLine( "GetPrivileges", e.Message, CDiagnostics.DiagnosticLevel.Error );
			}
			return privs;
		}

		/// <summary>
		/// Compares names case-sensitively against every role the LDAP service lists. message
		/// starts as RoleNotFound and becomes RoleFound on a match; if the call fails it holds the
		/// localized error text and false is returned.
		/// </summary>
		private bool RoleExists( string roleName, out string message )
		{
			bool ret = false;
			message = Messages.GetString( className_frmLogon, "RoleNotFound" );
			try
			{
				WmRole[] roles = LASS.getRoles();
				foreach( WmRole wmr in roles )
				{
					if( wmr.roleName.Equals( roleName ) )
					{
						ret = true;
						message = Messages.GetString( className_frmLogon, "RoleFound" );
						break;
					}
				}

			}
			catch( System.Exception e )
			{
				string ret2 = Constants.GetMessageFromLocalizedError( e.Message );
				CDiagnostics.WriteLine( "RoleExists", ret2, CDiagnostics.DiagnosticLevel.Error );
				message = ret2;
			}
			return ret;
		}

		#endregion

		/// <summary>
		/// Close the ENTERPRISE connection
		/// </summary>
		public override void Disconnect()
		{
				// The user is reset to an empty CUser, and each data object is cleared, disposed
				// and set to null, so Connect must run again before any member that reads Data is
				// used.
				this._user = new IxveMex.eADMIT.Editors_v3.CUser();
				this.mIsConnected = false;
				if( Data != null )
				{
					this.Data.ClearCache();
					this.Data.Dispose();
					this.Data = null;
				}
				if( AgentData != null )
				{
					this.AgentData.ClearCache();
					this.AgentData.Dispose();
					this.AgentData = null;
				}
				if( DatasourceData != null )
				{
					this.DatasourceData.ClearCache();
					this.DatasourceData.Dispose();
					this.DatasourceData = null;
				}
				if( SecurityData != null )
				{
					this.SecurityData.ClearCache();
					this.SecurityData.Dispose();
					this.SecurityData = null;
				}
			CHelp.HelpURL = "";
		}

	}
}
