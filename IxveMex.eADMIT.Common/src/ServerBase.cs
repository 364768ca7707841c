using System;
using System.Net;
using System.Reflection;
using System.Collections;

namespace IxveMex.eADMIT.Common
{
	/// <summary>
	/// Base class of AppServers classes for eAdmit and eAdvantage
	/// </summary>
	public abstract class ServerBase : IDisposable
	{
		/// <summary>
		/// Should the connection to the server (via WEB API object) be established
		/// </summary>
		protected bool mIsConnected = false;

		//the Web Service objects.
		protected object _eData = null;
		protected object _aData = null;
		protected object _dsData = null;
		protected object _security = null;

		/// <summary>
		/// Default suffix for the path. Is used when we need to build
		/// a URL for a Web Service.
		/// </summary>
		public const string DEFAULT_URL_PATH_SUFFIX = @"/axis/services/";
		/// <summary>
		/// Default service name for datasource
		/// </summary>
		public const string DEFAULT_SERVICE_DATASOURCE = "WmDataSource";
		/// <summary>
		/// Default service name for agent activity
		/// </summary>
		public const string DEFAULT_SERVICE_AGENT_ACTIVITY = "WmAgentActivity";
		/// <summary>
		/// Default service name for enterprise mapping
		/// </summary>
		public const string DEFAULT_SERVICE_ENTERPRISE_MAPPING = "WmEnterpriseMapping";
		/// <summary>
		/// Default service name for report definition
		/// </summary>
		public const string DEFAULT_SERVICE_REPORT_DEFINITION = "WmReportDefinition";
		/// <summary>
		/// Default service for prospect page
		/// </summary>
		public const string DEFAULT_SERVICE_PROSPECT_PAGE = "WmMyProspectPage";
		/// <summary>
		/// Default service for the remote autodownload
		/// </summary>
		public const string DEFAULT_SERVICE_REMOTE_AUTODOWNLOAD = "WmRemoteAutoDownload";

		/// <summary>
		/// Default service name for security
		/// </summary>
		public const string DEFAULT_SERVICE_SECURITY = "WmLdapApi";
		/// <summary>
		/// Default service name for meta data
		/// </summary>
		public const string DEFAULT_SERVICE_METADATA = "WmMetaData";
		/// <summary>
		/// Default service name for HOLIDAY_DEFINITION
		/// </summary>
		public const string DEFAULT_SERVICE_HOLIDAY_DEFINITION = "WmHoliday";
		/// <summary>
		/// Default service name for GROUPLEVELACCESS
		/// </summary>
		public const string DEFAULT_SERVICE_GROUPLEVELACCESS = "GroupLevelAccessManager";

		protected const string ROLE_ALLPRIVILEGES="AllPrivileges";
		protected const string ROLE_SYSTEMADMIN="SystemAdministrator";
		protected const string GROUP_DEFAULTADMIN="Admin";

		/// <summary>
		/// Class name
		/// </summary>
		protected string _className;

		// Urls to different web services
		protected string _urlEnterpriseWS;
		protected string _urlEntDataWS;
		protected string _urlAgentWS;
		protected string _urlDatasoureWS;
		protected string _urlReportDefinitionWS;
		protected string _urlProspectPagesWS;
		protected string _urlRemoteAutodownloadWS;
		protected string _urlSecurityWS;
		protected string _urlMetaDataWS;
		protected string _urlHolidayDefinitionWS;
		protected string _urlAdminHelpDefinition;
		protected string _urlGroupLevelAccessWS;
		protected NetworkCredential _ncred;

		protected Hashtable _privileges;

		protected UserBase _user;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="user">UserBase Object</param> 
		/// <param name="wURL">URL to eAdmit</param>
		public ServerBase(UserBase user, string wURL)
		{
			// This is always the base type's name, not the derived type's, because it uses typeof
			// rather than GetType.
			_className = typeof(ServerBase).Name;
			mIsConnected = false;
			_user = user;

			//Url to EAdmit
			_urlEnterpriseWS = wURL; 

			//Url to different services on the eAdmit server
			_urlEntDataWS = _urlEnterpriseWS + string.Concat(@"/axis/services/",DEFAULT_SERVICE_ENTERPRISE_MAPPING); 
			_urlAgentWS = _urlEnterpriseWS + string.Concat(@"/axis/services/",DEFAULT_SERVICE_AGENT_ACTIVITY);
			_urlDatasoureWS = _urlEnterpriseWS + string.Concat(@"/axis/services/",DEFAULT_SERVICE_DATASOURCE); 
			_urlReportDefinitionWS = _urlEnterpriseWS + string.Concat(@"/axis/services/",DEFAULT_SERVICE_REPORT_DEFINITION); 
			_urlProspectPagesWS = _urlEnterpriseWS + string.Concat(@"/axis/services/",DEFAULT_SERVICE_PROSPECT_PAGE); 
			_urlRemoteAutodownloadWS = _urlEnterpriseWS + string.Concat(@"/axis/services/",DEFAULT_SERVICE_REMOTE_AUTODOWNLOAD); 
			_urlSecurityWS = _urlEnterpriseWS + string.Concat(@"/axis/services/",DEFAULT_SERVICE_SECURITY); 
			_urlMetaDataWS = _urlEnterpriseWS + string.Concat(@"/axis/services/",DEFAULT_SERVICE_METADATA); 
			_urlHolidayDefinitionWS=_urlEnterpriseWS+string.Concat(@"/axis/services/",DEFAULT_SERVICE_HOLIDAY_DEFINITION);
			// The help URL is the only address here that does not go through the services path.
			_urlAdminHelpDefinition = _urlEnterpriseWS + Constants.APP_HELPPATH;
			_urlGroupLevelAccessWS = _urlEnterpriseWS + string.Concat(@"/axis/services/",DEFAULT_SERVICE_GROUPLEVELACCESS); 
		}

		/// <summary>
		/// Clear up the cache
		/// </summary>
		public abstract void ClearCache();

		/// <summary>
		/// Connect
		/// </summary>
		public virtual void Connect()
		{
			// The flag is cleared before authenticating so a failed or throwing attempt never
			// leaves the object marked connected from an earlier call.
			mIsConnected = false;
			// The base authentication always returns true, so without an override Connect always
			// marks the object connected.
			if (AuthenticateForEServer(UserID, Password, EnterpriseServiceURL) )
			{
				mIsConnected = true;
			}
		}

		/// <summary>
		/// Check if the object represent an eAdmit server
		/// </summary>
		public abstract bool IsEnterpriseServer { get; }
		/// <summary>
		/// Check if the object represent an eAdvantage server
		/// </summary>
		public abstract bool IsWebServer { get; }

		/// <summary>
		/// Get the product name
		/// </summary>
		public abstract string ServerProductName { get; }

		/// <summary>
		/// Get the product version
		/// </summary>
		public abstract string ServerReleaseVersion { get; }

		/// <summary>
		/// Get the Server company name
		/// </summary>
		public abstract string ServerCompanyName { get; }
		

		/// <summary>
		/// Disconnect from eAdmit
		/// </summary>
		public abstract void Disconnect();

		/// <summary>
		/// Checks the permission if the current object can access a certain UI object,
		/// related to the system permission assigned to the "user". 
		/// </summary>
		/// <param name="mi">Info about the MemberInfo (Field, class, property etc)</param>
		/// <returns>
		/// bool indicating if the user has an access or not
		/// </returns>
		public abstract bool CanAccess(MemberInfo mi);

		/// <summary>
		/// Hastable with permissions for the current user  
		/// </summary>
		public Hashtable Privileges
		{
			// The table is stored as given, so the caller and this object share it.
			set { _privileges = value; }
			get { return _privileges; }
		}

		/// <summary>
		/// Property to get the user
		/// </summary>
		public UserBase User
		{
			get
			{
				return _user;
			}
		}

		/// <summary>
		/// Sign on id
		/// </summary>
		public string UserID
		{
			// UserID and Password delegate to the user object, so a null user makes both throw.
			get { return _user.UserID; }
			set { _user.UserID = value; }
		}

		/// <summary>
		/// The user password to sign on
		/// </summary>
		public string Password
		{
			get { return _user.PWD; }
			set { _user.PWD = value; }
		}

		/// <summary>
		/// Get the credentials for a user.
		/// </summary> 
		public NetworkCredential NetworkCredentials
		{
			get
			{
				if (_ncred == null)
				{
					// The credential is built once from the user id and password current at first
					// access and then cached; later changes to UserID or Password do not reach it.
					_ncred = new NetworkCredential(UserID, Password);
				}

				return _ncred;
			}
		}

		/// <summary>
		/// Get the Enterprise Service URL
		/// </summary> 
		public string EnterpriseServiceURL
		{
			get { return _urlEnterpriseWS; }
		}

		/// <summary>
		/// Get the Entity data Service URL
		/// </summary> 
		public string EntDataServiceURL
		{
			get { return _urlEntDataWS; }
		}

		/// <summary>
		/// Get the Agent Service URL
		/// </summary> 
		public string AgentServiceURL
		{
			get { return _urlAgentWS; }
		}

		/// <summary>
		/// Get the Datasource URL
		/// </summary> 
		public string DatasourceServiceURL
		{
			get { return _urlDatasoureWS; }
		}
		
		/// <summary>
		/// Get the Report Definition URL
		/// </summary> 
		public string ReportDefinitionsURL
		{
			get { return _urlReportDefinitionWS; }
		}

		/// <summary>
		/// Get the Prospect Page URL
		/// </summary> 
		public string ProspectPagesURL
		{
			get { return _urlProspectPagesWS; }
		}

		/// <summary>
		/// Get the Remote Autodownload URL
		/// </summary> 
		public string RemoteAutoDownloadURL
		{
			get { return _urlRemoteAutodownloadWS; }
		}

		/// <summary>
		/// Get the Security  URL
		/// </summary> 
		public string SecurityServiceURL
		{
			get { return _urlSecurityWS; }
		}

		/// <summary>
		/// Get the Metadata URL
		/// </summary> 
		public string MetaDataServiceURL
		{
			get { return _urlMetaDataWS; }
		}

		/// <summary>
		/// Get the HolidayDefinition URL
		/// </summary> 
		public string HolidayDefinitionURL
		{
			get { return _urlHolidayDefinitionWS; }
		}

		/// <summary>
		/// Get the GroupLevelAccess URL 
		/// </summary> 
		public string GroupLevelAccessURL
		{
			get { return _urlGroupLevelAccessWS; }
		}

		/// <summary>
		/// Get the AdminHelpURL
		/// </summary> 
		public string AdminHelpURL
		{
			get { return _urlAdminHelpDefinition; }
		}

		/// <summary>
		/// Returns a boolean indicating if the server is connected
		/// </summary> 
		public bool IsConnected
		{
			get	{ return mIsConnected; }
		}

		/// <summary>
		/// Check if eAdmit has been configured or not, i.e is it first time login
		/// </summary>
		/// <param name="message">A ref to error messages if any</param>
		/// <returns>A bool indicating success or failure</returns>
		public abstract bool IsServerConfigured(string serverName, out string message);

		/// <summary>
		/// Upgrade eAdmit
		/// </summary>
		/// <param name="message">A ref to error messages if any</param> 
		/// <returns>A bool indicating success or failure</returns>
		public abstract bool ServerUpgrade(out string message);

		/// <summary>
		/// Check if user is authenticated to connect
		/// </summary>
		/// <param name="message">A ref to error messages if any</param>
		/// <returns>A bool indicating success or failure</returns>
		public abstract bool IsUserAuthenticated(out string message);
		
		/// <summary>
		/// Check if the user has permission to access eServices
		/// </summary>
		/// <param name="message">A ref to error messages if any</param>
		/// <returns>A bool indicating success or failure</returns>
		public abstract bool UserHasPermissions(out string message);

		/// <summary>
		/// Authenticate the given user to on eAdmit
		/// </summary>
		/// <param name="sUid">User Id</param>
		/// <param name="sPwd">The password</param> 
		/// <param name="sEsPath">EAdmit server</param>
		/// <returns>A bool indicating whether the user is authenticated or not </returns>
		protected virtual bool AuthenticateForEServer(string sUid, string sPwd, string sEsPath)
		{
			return true;
		}

		/// <summary>
		/// Dispose the object
		/// </summary>
		public void Dispose()
		{
			// Only the service objects that implement IDisposable are disposed; the others are
			// left alone.
			if(_aData != null && _aData is IDisposable)
			{
				((IDisposable)_aData).Dispose();
			}
			if(_dsData != null && _dsData is IDisposable)
			{
				((IDisposable)_dsData).Dispose();
			}
			if(_eData != null && _eData is IDisposable)
			{
				((IDisposable)_eData).Dispose();
			}
			if(_security != null && _security is IDisposable)
			{
				((IDisposable)_security).Dispose();
			}
			// Disposing also clears the help URL held by CHelp.
			CHelp.HelpURL = ("");
		}

		/// <summary>
		/// Form to edit Equivalency mapping
		/// </summary>
		public abstract frmEditor frmEquivMap { get; }
		/// <summary>
		/// Form to edit Entity data
		/// </summary>
		public abstract frmEditor frmEntityDataEditor { get; }
		/// <summary>
		/// Form to edit UDC Codes
		/// </summary>
		public abstract frmEditor frmUDC { get; }
		/// <summary>
		/// Form to view LDAP users
		/// </summary>
		public abstract frmEditor frmLDAPUsers { get; }
		/// <summary>
		/// Form to edit Security Users
		/// </summary>
		public abstract frmEditor frmSecurity { get; }
		/// <summary>
		/// Form to edit Security Roles
		/// </summary>
		public abstract frmEditor frmSecurityRoles { get; }
		/// <summary>
		/// Form to edit instance Security 
		/// </summary>
		public abstract frmEditor frmInstanceSecurity { get; }
		/// <summary>
		/// Form to edit global datasource 
		/// </summary>
		public abstract frmEditor frmDatasourcesGlobal { get; }
		/// <summary>
		/// Form to edit local datasource 
		/// </summary>
		public abstract frmEditor frmDatasourcesLocal { get; }
		/// <summary>
		/// Form to edit Import definitions and monitor agent activities 
		/// </summary>
		public abstract frmEditor frmImport { get; }
		/// <summary>
		/// Form to edit Agetn export definitions
		/// </summary>
		public abstract frmEditor frmExport { get; }
		/// <summary>
		/// Form to edit Holidays 
		/// </summary>
		public abstract frmEditor frmHollidays { get; }
		/// <summary>
		/// Form to edit Agent datasources 
		/// </summary>
		public abstract frmEditor frmAgentDatasources { get; }
		/// <summary>
		/// Form to edit Agent automation 
		/// </summary>
		public abstract frmEditor frmAgentActivities { get; }
		/// <summary>
		/// Form to view security servers 
		/// </summary>
		public abstract frmEditor frmSecurityServers { get; }

		/// <summary>
		/// Get the type of Form to edit Equivalency mapping
		/// </summary>
		public abstract Type frmEquivMapType { get; }
		/// <summary>
		///  Get the type of Form to edit Entity data
		/// </summary>
		public abstract Type frmEntityDataEditorType { get; }
		/// <summary>
		/// Get the type of Form to edit UDC Codes
		/// </summary>
		public abstract Type frmUDCType { get; }
		/// <summary>
		/// Get the type of  Form to view LDAP users
		/// </summary>
		public abstract Type frmLDAPUsersType { get; }
		/// <summary>
		/// Get the type of Form to edit Security Users
		/// </summary>
		public abstract Type frmSecurityType { get; }
		/// <summary>
		/// Get the type of Form to edit Instance Security Users
		/// </summary>
		public abstract Type frmInstanceSecurityType { get; }
		/// <summary>
		/// Get the type of Form to edit Security Roles
		/// </summary>
		public abstract Type frmSecurityRolesType { get; }
		/// <summary>
		/// Get the type of Form to edit global datasource 
		/// </summary>
		public abstract Type frmDatasourcesType { get; }
		/// <summary>
		/// Get the type of  Form to edit Import definitions and monitor agent activities 
		/// </summary>
		public abstract Type frmImportType { get; }
		/// <summary>
		/// Get the type of Form to edit Agetn export definitions
		/// </summary>
		public abstract Type frmExportType { get; }
		/// <summary>
		/// Get the type of Form to edit Holidays 
		/// </summary>
		public abstract Type frmHollidaysType { get; }
		/// <summary>
		/// Get the type of Form to edit Agent datasources 
		/// </summary>
		public abstract Type frmAgentDatasourcesType { get; }
		/// <summary>
		/// Get the type of Form to edit Agent automation
		/// </summary>
		public abstract Type frmAgentActivitiesType { get; }
		/// <summary>
		///  Get the type of Form to view security servers 
		/// </summary>
		public abstract Type frmSecurityServersType { get; }
	}
}
