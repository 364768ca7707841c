/*
 * Wraps the remote directory service's user, inet-user, privilege, role and group objects in
 * editor-friendly classes, and supplies the progress event data used during transmissions. The
 * wrapper constructors take a service object by reference or build one from an XML node, and
 * several replace null strings with empty strings so the getters can be used without null checks.
 * Their properties carry ComponentModel attributes that control how a property grid shows them.
 * Each wrapper can write its inner object to XML and read it back through a static XmlSerializer,
 * which is created on first use and shared by all instances. CImport and CExport attach handlers
 * to the server's security transmit-error and progress events when they are constructed.
 */
using System;
using System.ComponentModel;
using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v2.WebServices;

namespace IxveMex.eADMIT.Editors_v2
{
	#region Supporting_Classes

	/// <summary>
	/// CTransmitProgressEventArgs - EventArgs for defining CTransmitProgress events for the Import/Export classes
	/// </summary>
	public class CTransmitProgressEventArgs : EventArgs
	{
		// Private member data
		private object _sender;
		private string _title;
		private string _subTitle;
		private string _description;
		private int _processedCount;
		private int _totalRecords;

		/// <summary>
		/// Constructor
		/// </summary>
		public CTransmitProgressEventArgs( object sender, 
			string Title, string SubTitle, string Description, 
			int ProcessedCount, int TotalRecords )
		{
			// Values are stored exactly as passed, with no range checks, so a caller may report
			// ProcessedCount 25 of TotalRecords 100, or even a count above the total; consumers
			// must not assume ProcessedCount <= TotalRecords.
			_sender = sender;
			_title = Title;
			_subTitle = SubTitle;
			_description = Description;
			_processedCount = ProcessedCount;
			_totalRecords = TotalRecords;
		}

		#region CTransmitProgressEventArgs_Properties

		/// <summary>
		/// Title
		/// </summary>
		public string Title
		{ 
			get
			{
				return _title;
			}

			set
			{
				_title = value;
			}
		}

		/// <summary>
		/// SubTitle
		/// </summary>
		public string SubTitle
		{ 
			get
			{
				return _subTitle;
			}

			set
			{
				_subTitle = value;
			}
		}

		/// <summary>
		/// Description
		/// </summary>
		public string Description
		{
			get
			{
				return _description;
			}

			set
			{
				_description = value;
			}
		}

		/// <summary>
		/// ProcessedCount
		/// </summary>
		public int ProcessedCount
		{
			get
			{
				return _processedCount;
			}

			set
			{
				_processedCount = value;
			}
		}

		/// <summary>
		/// TotalRecords
		/// </summary>
		public int TotalRecords
		{
			get
			{
				return _totalRecords;
			}

			set
			{
				_totalRecords = value;
			}
		}

		/// <summary>
		/// sender
		/// </summary>
		public object sender
		{
			// Only the originator is read-only; every other field has a setter, so a handler can
			// rewrite the title, counts or description of the same args instance before later
			// handlers see it.
			get
			{
				return _sender;
			}
		}

		#endregion //CTransmitProgressEventArgs_Properties
	}

	#endregion //Supporting_Classes

	#region ExportImport_Classes

	/// <summary>
	/// Summary description for CImport.
	/// </summary>
	public class CImport
	{
        #region Private member data
        /// <summary>
        /// Held for the lifetime of the instance; the constructor dereferences SecurityData right
        /// away, so a null server or a server without security data throws there.
        /// </summary>
        private CEServer _eServer;

        private readonly string _className = typeof(CImport).Name;
        #endregion //Private member data

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public CImport( CEServer eServer )
		{
			_eServer = eServer;
            // Each construction adds one more pair of delegates to the shared security object, and
            // those delegates keep this instance reachable for as long as SecurityData is.
            // Creating several CImport objects on one server therefore leaves several handlers
            // attached.
            _eServer.SecurityData.TransmitError += new CSecurity.TransmitErrorHandler(securityData_TransmitError);
            _eServer.SecurityData.ProgressStatus += new CSecurity.ProgressStatusHandler(SecurityData_ProgressStatus);
		}
        #endregion //Constructors

        #region Event_Handling

        #region securityData_TransmitError
		private void securityData_TransmitError(object sender, CTransmitErrorEventArgs e)
		{
		}//securityData_TransmitError
		#endregion //securityData_TransmitError

        #region SecurityData_ProgressStatus
		private void SecurityData_ProgressStatus(object sender, CTransmitProgressEventArgs e)
		{
		}//SecurityData_ProgressStatus
		#endregion //SecurityData_ProgressStatus

        #endregion //Event_Handling

    }

	/// <summary>
	/// Summary description for CExport.
	/// </summary>
	public class CExport
	{
        #region Private member data
        CEServer _eServer;

        private readonly string _className = typeof(CExport).Name;
        #endregion //Private member data

        #region Constructors
        public CExport( CEServer eServer )
		{
			_eServer = eServer;

            // Same subscription pattern as CImport: the shared security object ends up holding
            // delegates to this instance, and every new CExport adds another pair.
            _eServer.SecurityData.TransmitError += new CSecurity.TransmitErrorHandler(securityData_TransmitError);
            _eServer.SecurityData.ProgressStatus += new CSecurity.ProgressStatusHandler(SecurityData_ProgressStatus);
		}
        #endregion //Constructors

        #region securityData_TransmitError
		private void securityData_TransmitError(object sender, CTransmitErrorEventArgs e)
		{
		}//securityData_TransmitError
		#endregion //securityData_TransmitError

        #region SecurityData_ProgressStatus
		private void SecurityData_ProgressStatus(object sender, CTransmitProgressEventArgs e)
		{
		}//SecurityData_ProgressStatus
		#endregion //SecurityData_ProgressStatus
	}


	#endregion //ExportImport_Classes

	#region WM_Data_Classes

	/// <summary>
	/// CUser - represents a prospect user.
	/// </summary>
	public class CUser : UserBase
	{
		/// <summary>
		/// The single backing store; every property reads or writes through it, so it and its
		/// inetUser member must be non-null before any property or FormattedDisplay is used.
		/// </summary>
		private WmLdapApi.WmUser _wmu = null;

        #region Constructors
		/// <summary>
		/// CUser - default CTOR
		/// </summary>
		public CUser()
		{
			// Builds a fresh user with an inner inet user and empty strings in all five text
			// fields. The other constructors rely on this, because they chain here and then assume
			// inetUser already exists.
			_wmu = new WmLdapApi.WmUser();
			
			//Initialize the data
			_wmu.inetUser = new WmLdapApi.WmInetUser();
			_wmu.userId = "";
			_wmu.inetUser.userId = "";
			_wmu.inetUser.emailAddress = "";
			_wmu.inetUser.firstName = "";
			_wmu.inetUser.lastName = "";
			_wmu.inetUser.password = "";
		}

		/// <summary>
		/// CUser - Create a minimal CUser with sufficient data for prospect creation
		/// </summary>
		public CUser( string uid, string pwd ) :
			this()
		{
			// UserID and PWD write to the inner inet user, not the outer userId. After
			// CUser("jdoe", "x"), UserID is "jdoe" while ProspectID and Name are still "".
			UserID = uid;
			PWD = pwd;
		}

		/// <summary>
		/// CUser - CTOR from a WmUser
		/// </summary>
		public CUser( WmLdapApi.WmUser wmu )
		{
			// The passed object is kept by reference, not copied. The null-to-empty replacements
			// below change the caller's object in place, and any later change made through this
			// wrapper is visible to whoever else holds wmu.
			_wmu = wmu;

			// Ensure valid values for critical properties
			if ( _wmu.userId == null ) 
			{
					_wmu.userId = "";
			}

			if ( _wmu.inetUser == null ) 
			{
				_wmu.inetUser = new WmLdapApi.WmInetUser();
			}

			if ( _wmu.inetUser.userId == null ) 
			{
				_wmu.inetUser.userId = "";
			}

			if ( _wmu.inetUser.emailAddress == null ) 
			{
				_wmu.inetUser.emailAddress = "";
			}

			if ( _wmu.inetUser.firstName == null ) 
			{
				_wmu.inetUser.firstName = "";
			}

			if ( _wmu.inetUser.lastName == null ) 
			{
				_wmu.inetUser.lastName = "";
			}

			if ( _wmu.inetUser.password == null ) 
			{
				_wmu.inetUser.password = "";
			}
		}

		public CUser( System.Xml.XmlNode uNode ) :
			this()
		{			
			// SelectNodes("UserID") matches only direct child elements with that name. When
			// several exist, the first wins; when none exist, userId keeps the "" set by the
			// chained default constructor.
			System.Xml.XmlNodeList nodeIds = uNode.SelectNodes("UserID");
			if ( nodeIds.Count > 0 ) 
			{
				_wmu.userId = nodeIds[0].InnerText;
			}

			// The inner inet user comes from the default constructor, so this call receives an
			// already-initialized object and only the fields it finds in the node are changed.
			Constants.LoadObjectAsXML( uNode, _wmu.inetUser );
		}
        #endregion //Constructors

        #region Properties

		#region ProspectID
		[GlobalizedCategory("catUserData"),
		Description("The Prospect ID of the user"),
		ReadOnly(true),
		Browsable(false)]
		public string ProspectID
		{
			get
			{
				// Maps to the outer userId, which is a separate value from UserID
				// (inetUser.userId). The two can differ.
				return _wmu.userId;
			}

			set
			{
				_wmu.userId = value;
			}
		}
		#endregion //ProspectID
		
		#region Name
		[GlobalizedCategory("catUserData"),
			Description("The Prospect UserID for the user"),
			ReadOnly(true),
			Browsable(true)]
		public string Name
		{
			get
			{
				// Returns the prospect id, not the inet-user id, so the grid's "Name" row and the
				// "UserID" row can show different values.
				return this.ProspectID;
			}
		}
		#endregion //Name

		#region LastName
		[GlobalizedCategory("catUserData"),
			Description("The last name of the user"),
			ReadOnly(true),
			Browsable(true)]
		public string LastName
		{
			get
			{
				return _wmu.inetUser.lastName;
			}
		}
		#endregion //LastName
		
		#region FirstName
		[GlobalizedCategory("catUserData"),
		Description("The first name of the user"),
		ReadOnly(true),
		Browsable(true)]
		public string FirstName
		{
			get
			{
				return _wmu.inetUser.firstName;
			}
		}
		#endregion //FirstName
		
		#region Email
		[GlobalizedCategory("catUserData"),
			Description("The email address of the user"),
			ReadOnly(true),
			Browsable(true)]
		public string Email
		{
			get
			{
				return _wmu.inetUser.emailAddress;
			}
		}
			
		#endregion //Email

		#region UserID
		[GlobalizedCategory("catUserData"),
			Description("The system userid for the user"),
			ReadOnly(true),
			Browsable(true)]
		public override string UserID
		{
			get
			{
				// Overrides the base UserBase member, so base-class code that reads UserID gets
				// the inet user's id, not ProspectID.
				return _wmu.inetUser.userId;
			}
			set
			{
				_wmu.inetUser.userId = value;
			}
		}
		#endregion //UserID
		
		#region PWD
		[GlobalizedCategory("catUserData"),
			Description("The password of the user"),
			ReadOnly(true),
			Browsable(false)]
		public override string PWD
		{
			get
			{
				return _wmu.inetUser.password;
			}

			set
			{
				_wmu.inetUser.password = value;
			}
		}
		#endregion //PWD

		#region IsLDAPAdmin
		[GlobalizedCategory("catUserData"),
			Description("Is the user an LDAP administrator"),
			ReadOnly(true),
			Browsable(true)]
		public bool IsLDAPAdmin
		{
			get
			{
				// A plain bool on the inet user. None of the constructors set it, so it keeps
				// whatever value the wrapped or newly created object already had.
				return _wmu.inetUser.adminUser;
			}

			set
			{
				_wmu.inetUser.adminUser = value;
			}
		}

		#endregion //IsLDAPAdmin

		#region FormattedDisplay
		[GlobalizedCategory("catUserData"),
			Description("The password of the user"),
			ReadOnly(true),
			Browsable(false)]
		public string FormattedDisplay
		{
			get
			{
				// Combines the outer prospect id with the inet user's names. For userId "P100",
				// lastName "Smith" and firstName "Ann" it yields "P100 (Smith, Ann)"; with the
				// default empty values it yields " (, )".
				return string.Format("{0} ({1}, {2})", 
					_wmu.userId, _wmu.inetUser.lastName, _wmu.inetUser.firstName );
			}
		}

		#endregion //FormattedDisplay

		#region WMU
		[GlobalizedCategory("catUserData"),
			Description("The WmUser data"),
			ReadOnly(true),
			Browsable(false)]
		public WmLdapApi.WmUser WMU
		{
			get
			{
				// Exposes the live inner object, not a copy, so changes made through it show up in
				// every property of this wrapper and in the next Serialize.
				return _wmu;
			}
		}
		#endregion //WMU
		
		#region WMIU
		[GlobalizedCategory("catUserData"),
			Description("The inet user data"),
			ReadOnly(true),
			Browsable(false)]
		public WmLdapApi.WmInetUser WMIU
		{
			get
			{
				return _wmu.inetUser;
			}
			set
			{
				// Replaces the inner inet user without null checks. Assigning null or an object
				// with null strings bypasses the normalization the constructors apply, and the
				// name, email and id getters then return or dereference whatever was given.
				_wmu.inetUser = value;
			}
		}
        #endregion //WMIU


        #endregion //Properties

        #region Serialization

        /// <summary>
        /// Static, so one serializer for WmUser is shared by every CUser instance; building an
        /// XmlSerializer is costly, and caching avoids repeating that work per call.
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer _serializer = null;

		private static System.Xml.Serialization.XmlSerializer Serializer()
		{
			// Created the first time Serialize or Deserialize needs it, then returned as-is on
			// every later call.
			if ( _serializer == null ) 
			{
				_serializer = new System.Xml.Serialization.XmlSerializer(typeof(WmLdapApi.WmUser));
			}

			return _serializer;
		}

		/// <summary>
		///  Serializes the object's data out to XML
		/// </summary>
		public void Serialize( System.Xml.XmlTextWriter writer )
		{
			try
			{
				System.Xml.Serialization.XmlSerializer serializer = Serializer();
				// Any exception during writing is caught and logged at Critical level with only
				// its message, so the caller gets no exception and the writer may hold partial
				// output.
				serializer.Serialize(writer, _wmu);
			}
			catch ( System.Exception err )
			{
				CDiagnostics.WriteLine("CUser.Serialize", err.Message,
					CDiagnostics.DiagnosticLevel.Critical );
			}				
		}

		/// <summary>
		/// Deserializes the object's data from XML
		/// </summary>
		public void Deserialize( System.Xml.XmlTextReader reader )
		{
			System.Xml.Serialization.XmlSerializer serializer = Serializer();
			// Unlike Serialize, failures here propagate to the caller. On success the whole inner
			// object is replaced, and the new one has not gone through the null-to-empty
			// replacement done by the constructors.
			this._wmu = (WmLdapApi.WmUser)serializer.Deserialize(reader);
		}

        #endregion //Serialization
    }

	/// <summary>
	/// CLDAPUser - subclass of CUser. Proxy for the LDAPUser. Extends the definition of the LDAPUserEditor inheritance.
	/// </summary>
	[GlobalizedObject("IxveMex.eADMIT.Common.Resources.CUser")]
	public class CLDAPUser : GlobalizedObject
	{
		#region Private member data
		/// <summary>
		/// Backing store for every property. Unlike CUser there is no outer user record, so only
		/// the inet-user fields are editable here.
		/// </summary>
		private WmLdapApi.WmInetUser _wmiu = null;
        #endregion //Private member data

        #region Constructors
		public CLDAPUser()
		{
			// Starts with empty strings in all five text fields so the grid shows blanks rather
			// than nulls.
			_wmiu = new WmLdapApi.WmInetUser();
			_wmiu.userId="";
			_wmiu.emailAddress="";
			_wmiu.firstName="";
			_wmiu.lastName="";
			_wmiu.password="";
		}

		public CLDAPUser( WmLdapApi.WmInetUser wmiu )
		{
			// Kept by reference; the null replacements below modify the caller's object in place.
			_wmiu = wmiu;

			//- Make sure these are valid. 
			if ( _wmiu.userId == null ) 
			{
				_wmiu.userId = "";
			}

			if ( _wmiu.emailAddress == null ) 
			{
				_wmiu.emailAddress = "";
			}

			if ( _wmiu.firstName == null ) 
			{
				_wmiu.firstName = "";
			}

			if ( _wmiu.lastName == null ) 
			{
				_wmiu.lastName = "";
			}

			if ( _wmiu.password == null ) 
			{
				_wmiu.password = "";
			}
		}
        #endregion //Constructors

        #region Properties

        #region UserID
		[GlobalizedCategory("catUserData"),
			Description("The system userid for the user"),
			ReadOnly(true),
			Browsable(true)]
		public string UserID
		{
			get
			{
				return _wmiu.userId;
			}
			set
			{
				_wmiu.userId = value;
			}
		}
		#endregion //UserID
		
		#region PWD
		[GlobalizedCategory("catUserData"),
		Description("The password of the user"),
		ReadOnly(false),
		Browsable(true),
		Editor(typeof(PasswordEditor),typeof(System.Drawing.Design.UITypeEditor))]
		public string PWD
		{
			get
			{
				// The getter always returns a fixed mask and never the stored password, so the
				// grid never displays it; the real value is only reachable through WMIU.password.
				return "********";
			}

			set
			{
				// Writes straight into the wrapped inet user, which the PasswordEditor-driven grid
				// edit relies on to change the password.
				_wmiu.password = value;
			}
		}
		#endregion //PWD
		
		#region FirstName
		[GlobalizedCategory("catUserData"),
			Description("The first name of the user"),
			ReadOnly(false),
			Browsable(true)]
		public string FirstName
		{
			get
			{
				return _wmiu.firstName;
			}

			set
			{
				_wmiu.firstName = value;
			}
		}
			
		#endregion //FirstName

		#region LastName
		[GlobalizedCategory("catUserData"),
			Description("The last name of the user"),
			ReadOnly(false),
			Browsable(true)]
		public string LastName
		{
			get
			{
				return _wmiu.lastName;
			}

			set
			{
				_wmiu.lastName = value;
			}
		}
			
		#endregion //LastName

		#region Email
		[GlobalizedCategory("catUserData"),
		Description("The email address of the user"),
		ReadOnly(false),
		Browsable(true)]
		public string Email
		{
			get
			{
				return _wmiu.emailAddress;
			}

			set
			{
				_wmiu.emailAddress = value;
			}
		}
			
		#endregion //Email

		#region FormattedDisplay
		[GlobalizedCategory("catUserData"),
		Description("The password of the user"),
		ReadOnly(true),
		Browsable(false)]
		public string FormattedDisplay
		{
			get
			{
				return String.Format("{0} ({1})",
					_wmiu.userId,
					_wmiu.emailAddress);
			}
		}
		#endregion //FormattedDisplay

		#region WMIU
		[GlobalizedCategory("catUserData"),
		Description("The inet user data"),
		ReadOnly(true),
		Browsable(false)]
		public WmLdapApi.WmInetUser WMIU
		{
			get
			{
				return _wmiu;
			}
			set
			{
				// Replaces the wrapped object with no null checks; the property getters use
				// whatever is assigned.
				_wmiu = value;
			}
        }
        #endregion //WMIU

        #endregion //Properties
	}

	/// <summary>
	/// CPrivilege - represents a privilege.
	/// </summary>
	public class CPrivilege
	{
		#region Private member data
		private WmLdapApi.WmPrivilege _wmp = null;
        #endregion //Private member date
            
        #region Constructors
		public CPrivilege( WmLdapApi.WmPrivilege wmp )
		{
			// Kept by reference. Only name and type get null-to-empty replacement, so Description
			// can still return null.
			_wmp = wmp;
            // Ensure valid values for critical properties

            if (_wmp.privilegeName == null)
            {
                _wmp.privilegeName = "";
            }

            if (_wmp.privilegeType == null)
            {
                _wmp.privilegeType = "";
            }

		}

		public CPrivilege( System.Xml.XmlNode pNode )
		{
			// Starts from an empty WmPrivilege, so fields missing from the node keep their default
			// values, including nulls for name and type.
			_wmp = new WmLdapApi.WmPrivilege();
			Constants.LoadObjectAsXML( pNode, _wmp);
		}
		#endregion //Constructors

		#region Properties

		#region Name
		[Category("Privilege Data"),
			Description("The name of the Privilege"),
			ReadOnly(true),
			Browsable(true)]
		public string Name
		{
			get
			{
				return _wmp.privilegeName;
			}
		}
		#endregion //Name
		
		#region Type
		[Category("Privilege Data"),
			Description("The type of the Privilege."),
			ReadOnly(true),
			Browsable(true)]
		public string Type
		{
			get
			{
				return _wmp.privilegeType;
			}
		}
		#endregion //Type

		#region Description
		[Category("Privilege Data"),
			Description("The Privilege Description."),
			ReadOnly(true),
			Browsable(true)]
		public string Description
		{
			get
			{
				// May be null, because no constructor supplies a default for the description.
				return _wmp.description;
			}
		}
		#endregion //Description
		
		#region ApplicationContexts
		[Category("Privilege Data"),
			Description("The context of the Privilege."),
			ReadOnly(true),
			Browsable(true)]
		public System.Collections.ArrayList ApplicationContexts
		{
			get
			{
				// A null context array becomes an empty list so callers can enumerate without a
				// null check.
				if (_wmp.applicationContexts == null)
				{
					return new System.Collections.ArrayList();
				}

				// A new list is built on every read, so adding to or removing from it leaves the
				// wrapped privilege unchanged.
				return new System.Collections.ArrayList(_wmp.applicationContexts);
			}
		}
		#endregion //ApplicationContexts
		
		#region FormattedDisplay
		[Category("Privilege Data"),
			Description("The formatted display string for the privilege"),
			ReadOnly(true),
			Browsable(false)]
		public string FormattedDisplay
		{
			get
			{
				return _wmp.privilegeName;
			}
		}
			
		#endregion //FormattedDisplay

		#region WMP
		[Category("Privilege Data"),
			Description("The base Privilege data"),
			ReadOnly(true),
			Browsable(false)]
		public WmLdapApi.WmPrivilege WMP
		{
			get
			{
				return _wmp;
			}
        }
        #endregion //WMP

        #endregion //Properties

        #region Functions
        public override string ToString()
        {
            // Lets list and combo controls that call ToString show the privilege name.
            return FormattedDisplay;
        }

        #endregion //Functions

        #region Serialization

        private static System.Xml.Serialization.XmlSerializer _serializer = null;

		private static System.Xml.Serialization.XmlSerializer Serializer()
		{
			if ( _serializer == null ) 
			{
				// Same lazy, shared-per-class pattern as CUser, but typed for WmPrivilege.
				_serializer = new System.Xml.Serialization.XmlSerializer(typeof(WmLdapApi.WmPrivilege));
			}

			return _serializer;
		}

		/// <summary>
		///  Serializes the object's data out to XML
		/// </summary>
		public void Serialize( System.Xml.XmlTextWriter writer )
		{
			try
			{
				System.Xml.Serialization.XmlSerializer serializer = Serializer();
				// Errors are logged and swallowed here as well; Deserialize below lets them
				// propagate.
				serializer.Serialize(writer, _wmp);
			}
			catch ( System.Exception err )
			{
				CDiagnostics.WriteLine("CPrivilege.Serialize", err.Message,
					CDiagnostics.DiagnosticLevel.Critical );
			}				
		}

		/// <summary>
		/// Deserializes the object's data from XML
		/// </summary>
		public void Deserialize( System.Xml.XmlTextReader reader )
		{
			System.Xml.Serialization.XmlSerializer serializer = Serializer();
			// Replaces the wrapped privilege entirely, with no null-to-empty replacement for name
			// or type.
			this._wmp = (WmLdapApi.WmPrivilege)serializer.Deserialize(reader);
		}

        #endregion //Serialization
    }

    /// <summary>
    /// CRole - represents a role.
    /// </summary>
    public class CRole : GlobalizedObject
    {
        /// <summary>
        /// The parameterless constructor leaves this null, so WMR must be assigned or Deserialize
        /// called before any other property or ToString is used.
        /// </summary>
        private WmLdapApi.WmRole _wmr = null;

        #region Constructors
        /// <summary>
        /// CRole
        /// </summary>
        public CRole()
            : base()
        {
        }

        /// <summary>
        /// CRole
        /// </summary>
        public CRole(WmLdapApi.WmRole wmr)
            : base()
        {
            // Only the role name is defaulted; displayName and description may stay null.
            _wmr = wmr;

            // Ensure valid values for critical properties
            if (_wmr.roleName == null)
            {
                _wmr.roleName = "";
            }
        }

        /// <summary>
        /// CRole
        /// </summary>
        public CRole(System.Xml.XmlNode pNode)
            : base()
        {
            _wmr = new WmLdapApi.WmRole();
            Constants.LoadObjectAsXML(pNode, _wmr);
        }
        #endregion //Constructors

        #region Properties

        #region Name
        /// <summary>
        /// Name
        /// </summary>
        [GlobalizedCategory("catRoleData"),
        Description("The name of the Role"),
        ReadOnly(true),
        Browsable(true)]
        public string Name
        {
            get
            {
                return _wmr.roleName;
            }
        }
        #endregion //Name

        #region DisplayName
        /// <summary>
        /// DisplayName
        /// </summary>
        [GlobalizedCategory("catRoleData"),
        ReadOnly(true),
        Browsable(true)]
        public string DisplayName
        {
            get
            {
                // Only null triggers the fallback. A role with displayName "Admins" shows
                // "Admins", one with null shows roleName, and an empty string is returned as-is.
                if (_wmr.displayName != null)
                {
                    return _wmr.displayName;
                }
                else
                {
                    return Name;
                }
            }
        }
        #endregion //DisplayName

        #region Description
        /// <summary>
        /// Description
        /// </summary>
        [GlobalizedCategory("catRoleData"),
        ReadOnly(true),
        Browsable(true)]
        public string Description
        {
            get
            {
                return _wmr.description;
            }
        }

        #endregion //Description

        #region ApplicationContexts
        /// <summary>
        /// ApplicationContexts
        /// </summary>
        [GlobalizedCategory("catRoleData"),
        ReadOnly(false),
        Browsable(false)]
        public System.Collections.ArrayList ApplicationContexts
        {
            get
            {
                // Builds a fresh list each read and copies the contexts in only when present, so
                // the result is never null and edits to it are not stored back.
                System.Collections.ArrayList contexts = new System.Collections.ArrayList();

                if (_wmr.applicationContexts != null)
                {
                    contexts.AddRange(_wmr.applicationContexts);
                }

                return contexts;
            }
        }
        #endregion //ApplicationContexts

        #region IsSystemDefined
        /// <summary>
        /// IsSystemDefined
        /// </summary>
        [GlobalizedCategory("catRoleData"),
        Description("Is this role defined by the system"),
        ReadOnly(true),
        Browsable(true)]
        public bool IsSystemDefined
        {
            get
            {
                return _wmr.systemDefined;
            }
        }
        #endregion //IsSystemDefined

        #region FormattedDisplay
        /// <summary>
        /// FormattedDisplay
        /// </summary>
        [GlobalizedCategory("catRoleData"),
        Description("The formatted display string for the Role"),
        ReadOnly(true),
        Browsable(false)]
        public string FormattedDisplay
        {
            get
            {
                // The marker goes after the display text. A system role "Admins" becomes
                // "Admins*", and a user-defined role stays "Admins".
                string strPrefix = (_wmr.systemDefined == true) ? "*" : "";
                string strDisplay = String.Format("{0}{1}", DisplayName, strPrefix);

                return strDisplay;
            }
        }

        #endregion //FormattedDisplay

        #region WMR
        /// <summary>
        /// WMR
        /// </summary>
        [GlobalizedCategory("catRoleData"),
        Description("The base Role data"),
        ReadOnly(true),
        Browsable(false)]
        public WmLdapApi.WmRole WMR
        {
            get
            {
                return _wmr;
            }

            set
            {
                // The setter is the way to fill a role built with the parameterless constructor;
                // the value is used without null checks.
                _wmr = value;
            }
        }
        #endregion //WMR

        #endregion //Properties

        #region Functions
        /// <summary>
        /// ToString
        /// </summary>
        public override string ToString()
        {
            return FormattedDisplay;
        }
        #endregion //Functions

        #region Serialization

        private static System.Xml.Serialization.XmlSerializer _serializer = null;

        private static System.Xml.Serialization.XmlSerializer Serializer()
        {
            if (_serializer == null)
            {
                _serializer = new System.Xml.Serialization.XmlSerializer(typeof(WmLdapApi.WmRole));
            }

            return _serializer;
        }//Serializer

        /// <summary>
        ///  Serializes the object's data out to XML
        /// </summary>
        public void Serialize(System.Xml.XmlTextWriter writer)
        {
            try
            {
                System.Xml.Serialization.XmlSerializer serializer = Serializer();
                serializer.Serialize(writer, _wmr);
            }
            catch (System.Exception err)
            {
                CDiagnostics.WriteLine("CRole.Serialize", err.Message,
                    CDiagnostics.DiagnosticLevel.Critical);
            }
        }

        /// <summary>
        /// Deserializes the object's data from XML
        /// </summary>
        public void Deserialize(System.Xml.XmlTextReader reader)
        {
            System.Xml.Serialization.XmlSerializer serializer = Serializer();
            // Failures propagate to the caller. On success the role is replaced without defaulting
            // roleName.
            this._wmr = (WmLdapApi.WmRole)serializer.Deserialize(reader);
        }

        #endregion //Serialization

    }

    /// <summary>
	/// CGroup - represents a group.
	/// </summary>
    public class CGroup : GlobalizedObject
	{
		#region Private member data
		/// <summary>
		/// As with CRole, this stays null after the parameterless constructor, and WMG has no
		/// setter, so Deserialize is the only way to fill such an instance.
		/// </summary>
		private WmLdapApi.WmGroup _wmg = null;
		/// <summary>
		/// Held only in the wrapper, not in the service object, so Serialize does not write it and
		/// Deserialize does not restore it.
		/// </summary>
		private bool _isDefaultGroup=false;
        #endregion //Private member data

        #region Constructors
        /// <summary>
		/// CGroup
		/// </summary>
		public CGroup() : base()
		{
		}

		/// <summary>
		/// CGroup
		/// </summary>
		public CGroup( WmLdapApi.WmGroup wmg ) : base()
		{
			_wmg = wmg;
			
			// Ensure valid values for critical properties
			if ( _wmg.groupName == null ) 
			{
				_wmg.groupName = "";
			}
		}

		/// <summary>
		/// CGroup
		/// </summary>
		public CGroup( System.Xml.XmlNode gNode ) : base()
		{
			// Fields absent from the node keep WmGroup defaults; groupName is not replaced with an
			// empty string on this path.
			_wmg = new WmLdapApi.WmGroup();
			Constants.LoadObjectAsXML( gNode, _wmg );
		}
		#endregion //Constructors

		#region Properties

		#region Name
		/// <summary>
		/// Name
		/// </summary>
		[GlobalizedCategory("catGroupData"),
		Description("The name of the Group"),
		ReadOnly(true),
		Browsable(true)]
		public string Name
		{
			get
			{
				return _wmg.groupName;
			}
		}
		#endregion //Name

		#region IsSystemDefined
		/// <summary>
		/// IsSystemDefined
		/// </summary>
		[GlobalizedCategory("catGroupData"),
		Description("Is this group defined by the system"),
		ReadOnly(true),
		Browsable(true)]
		public bool IsSystemDefined
		{
			get
			{
				return _wmg.systemDefined;
			}
		}
		#endregion //IsSystemDefined

		#region IsDefaultGroup
		/// <summary>
		/// IsDefaultGroup
		/// </summary>
		[GlobalizedCategory("catGroupData"),
		Description("Is this the DefaultGroup"),
		ReadOnly(true),
		Browsable(false)]
		public bool IsDefaultGroup
		{
			get
			{
				return _isDefaultGroup;
			}
			set
			{
				// Setting this changes only FormattedDisplay and ToString output. Nothing else in
				// this class reads it.
				_isDefaultGroup=value;
			}
		}
		#endregion //IsDefaultGroup
		
		#region FormattedDisplay
		/// <summary>
		/// FormattedDisplay
		/// </summary>
		[Category("Group Data"),
		Description("The formatted display string for the Group"),
		ReadOnly(true),
		Browsable(false)]
		public string FormattedDisplay
		{
			get
			{
				// Adds the system marker, then the default-group text. For "Staff", system-defined
				// and default, the result is "Staff* - Default Group"; for a plain group it is
				// just "Staff".
				string strPrefix = (_wmg.systemDefined==true) ? "*" : "";
				string strDefaultGroup = this.IsDefaultGroup ? " - Default Group" : "";
				string strDisplay = String.Format("{0}{1}{2}",this._wmg.groupName,strPrefix,strDefaultGroup);

				return strDisplay;
			}
		}
			
		#endregion //FormattedDisplay

		#region WMG
		/// <summary>
		/// WMG
		/// </summary>
		[Category("Group Data"),
		Description("The base group data"),
		ReadOnly(true),
		Browsable(false)]
		public WmLdapApi.WmGroup WMG
		{
			get
			{
				// Returns the live wrapped object; changes made through it are written out by the
				// next Serialize.
				return _wmg;
			}
        }
        #endregion //WMG

        #endregion //Properties

        #region Functions
        /// <summary>
        /// ToString
        /// </summary>
        public override string ToString()
        {
            return FormattedDisplay;
        }
        #endregion //Functions

        #region Serialization

        private static System.Xml.Serialization.XmlSerializer _serializer = null;

		private static System.Xml.Serialization.XmlSerializer Serializer()
		{
			if ( _serializer == null ) 
			{
				_serializer = new System.Xml.Serialization.XmlSerializer(typeof(WmLdapApi.WmGroup));
			}

			return _serializer;
		}//Serializer

		/// <summary>
		///  Serializes the object's data out to XML
		/// </summary>
		public void Serialize( System.Xml.XmlTextWriter writer )
		{
			try
			{
				System.Xml.Serialization.XmlSerializer serializer = Serializer();
				serializer.Serialize(writer, _wmg);
			}
			catch ( System.Exception err )
			{
				CDiagnostics.WriteLine("CGroup.Serialize", err.Message,
					CDiagnostics.DiagnosticLevel.Critical );
			}				
		}

		/// <summary>
		/// Deserializes the object's data from XML
		/// </summary>
		public void Deserialize( System.Xml.XmlTextReader reader )
		{
			System.Xml.Serialization.XmlSerializer serializer = Serializer();
			// Replaces the wrapped group on success but keeps the current IsDefaultGroup value,
			// because that flag is not part of the serialized data.
			this._wmg = (WmLdapApi.WmGroup)serializer.Deserialize(reader);
		}

        #endregion //Serialization
    }
	#endregion //WM_Data_Classes
}
