namespace IxveMex.eADMIT.Editors_v1
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Resources;
    
    using IxveMex.eADMIT.Common;

    /// <summary>
    /// Summary description for CUser.
    /// </summary>
    public class CUser : IxveMex.eADMIT.Common.UserBase
    {
        // The data syncControl - Primitive types are mostly synchronized
        private WmUser                      _wmu;


        /// <summary>
        /// Default constructor - Public
        /// </summary>
        public CUser()
        {
            // Every string field starts as empty rather than null, so the getters and
            // FormattedDisplay never hand null to the grid.
            _wmu = new WmUser();
            _wmu.inetUser = new WmInetUser();
            _wmu.userId = "";
            _wmu.inetUser.userId = "";
            _wmu.inetUser.emailAddress = "";
            _wmu.inetUser.firstName = "";
            _wmu.inetUser.lastName = "";
            _wmu.inetUser.password = "";
        }
        /// <summary>
        /// User and Password constructor - Public
        /// </summary>
        /// <param name="uid">The user id</param>
        /// <param name="pwd">The password</param>
        public CUser(string uid, string pwd) : this()
        {
            // UserID and PWD write into inetUser, which the default constructor has already
            // created.
            UserID = uid;
            PWD = pwd;
        }
        /// <summary>
        /// Constructor - Public
        /// </summary>
        /// <param name="wmu">The user object to attach to</param>
        public CUser(WmUser wmu)
        {
            // The passed object is attached, not copied; the null fixes below modify the caller's
            // instance.
            _wmu = wmu;

            if( _wmu.userId == null )
            {
                _wmu.userId = "";
            }
            // A missing inetUser is created so the pass-through properties cannot fail on a null
            // reference.
            if( _wmu.inetUser == null )
            {
                _wmu.inetUser = new WmInetUser();
            }
            if( _wmu.inetUser.userId == null )
            {
                _wmu.inetUser.userId = "";
            }
            if( _wmu.inetUser.emailAddress == null )
            {
                _wmu.inetUser.emailAddress = "";
            }
            if( _wmu.inetUser.firstName == null )
            {
                _wmu.inetUser.firstName = "";
            }
            if( _wmu.inetUser.lastName == null )
            {
                _wmu.inetUser.lastName = "";
            }
            if( _wmu.inetUser.password == null )
            {
                _wmu.inetUser.password = "";
            }
        }
        /// <summary>
        /// Constructor - Public
        /// </summary>
        /// <param name="uNode">The xml node containing the user data to attach to</param>
        public CUser(System.Xml.XmlNode uNode) : this()
        {
            // load the userId
            System.Xml.XmlNodeList nl = uNode.SelectNodes("UserID");
            // With no UserID element the id keeps its empty default; with several, only the first
            // is used.
            if( nl.Count > 0 )
            {
                // Only the outer userId comes from this element; inetUser fields are filled by
                // LoadObjectAsXML.
                _wmu.userId = nl[0].InnerText;
            }

            // Load the attributes using reflection
            Constants.LoadObjectAsXML(uNode, _wmu.inetUser);
        }
        /// <summary>
        /// The Realm Specific Prospect ID for this user.
        /// </summary>
        [GlobalizedCategoryAttribute("catUserData")]
        [Browsable(false)]
        [ReadOnly(true)]
        [Description("The Prospect ID of the user")]
        public string ProspectID
        {
            get
            {
                return _wmu.userId;
            }
            set
            {
                _wmu.userId = value;
            }
        }
        /// <summary>
        /// The Prospect user id of the user.
        /// </summary>
        [Browsable(true)]
        [ReadOnly(true)]
        [Description("The Prospect UserID for the user")]
        [GlobalizedCategoryAttribute("catUserData")]
        public string Name
        {
            get
            {
                // Name shows the outer userId, whereas UserID shows inetUser.userId; the two can
                // differ.
                return this.ProspectID;
            }
        }
        /// <summary>
        /// The last name of the user.
        /// </summary>
        [Browsable(true)]
        [Description("The last name of the user")]
        [ReadOnly(true)]
        [GlobalizedCategoryAttribute("catUserData")]
        public string LastName
        {
            get
            {
                return _wmu.inetUser.lastName;
            }
        }

        /// <summary>
        /// The first name of the user.
        /// </summary>
        [Browsable(true)]
        [GlobalizedCategoryAttribute("catUserData")]
        [ReadOnly(true)]
        [Description("The first name of the user")]
        public string FirstName
        {
            get
            {
                return _wmu.inetUser.firstName;
            }
        }
        /// <summary>
        /// The email address of the user.
        /// </summary>
        [GlobalizedCategoryAttribute("catUserData")]
        [Browsable(true)]
        [ReadOnly(true)]
        [Description("The email address of the user")]
        public string Email
        {
            get
            {
                return _wmu.inetUser.emailAddress;
            }
        }
        /// <summary>
        /// The user's System UserID.
        /// </summary>
        [ReadOnly(true)]
        [Description("The system userid for the user")]
        [Browsable(true)]
        [GlobalizedCategoryAttribute("catUserData")]
        public override string UserID
        {
            get
            {
                // UserID maps to inetUser.userId, not to ProspectID.
                return _wmu.inetUser.userId;
            }
            set
            {
                _wmu.inetUser.userId = value;
            }
        }
        /// <summary>
        /// The user password.
        /// </summary>
        [GlobalizedCategoryAttribute("catUserData")]
        [ReadOnly(true)]   // EA-1107 - Make Password Read only.  Let the CUserEditor do the editting
        [Browsable(false)]
        [Description("The password of the user")]
        public override string PWD
        {
            get
            {
                // PWD returns the stored password itself, unlike CLDAPUser.PWD which returns a
                // mask.
                return _wmu.inetUser.password;
            }
            set
            {
                _wmu.inetUser.password = value;
            }
        }
        /// <summary>
        /// Is the user an LDAPAminstrator for this realm?
        /// </summary>
        [Browsable(true)]
        [GlobalizedCategoryAttribute("catUserData")]
        [ReadOnly(true)]
        [Description("Is the user an LDAP administrator")]
        public bool IsLDAPAdmin
        {
            get
            {
                return _wmu.inetUser.adminUser;
            }
            set
            {
                _wmu.inetUser.adminUser= value;
            }
        }
        /// <summary>
        /// The user formatted for display
        /// </summary>
        [Description("The password of the user")]
        [Browsable(false)]
        [ReadOnly(true)]
        [GlobalizedCategoryAttribute("catUserData")]
        public string FormattedDisplay
        {
            get
            {
                // Example: userId "jdoe", lastName "Doe", firstName "Jane" gives "jdoe (Doe,
                // Jane)".
                return string.Format("{0} ({1}, {2})",_wmu.userId,_wmu.inetUser.lastName,_wmu.inetUser.firstName);
            }
        }

        /// <summary>
        /// The IxveMex User Data
        /// </summary>
        [Description("The WmUser data")]
        [ReadOnly(true)]
        [GlobalizedCategoryAttribute("catUserData")]
        [Browsable(false)]
        public WmUser WMU
        {
            get
            {
                return _wmu;
            }
        }
        /// <summary>
        /// The IxveMex inetUser Data
        /// </summary>
        [Description("The inet user data")]
        [Browsable(false)]
        [ReadOnly(true)]
        [GlobalizedCategoryAttribute("catUserData")]
        public WmInetUser WMIU
        {
            get
            {
                return _wmu.inetUser;
            }
            set
            {
                // Assigning null here makes later reads of LastName, FirstName, Email, UserID and
                // PWD throw.
                _wmu.inetUser = value;
            }
        }

        private static XmlSerializer _serializer = null;
        /// <summary>
        /// Lazily built and shared by all instances; the null check is not locked, so concurrent
        /// first calls may each build one.
        /// </summary>
        private static XmlSerializer Serializer()
        {
            // Is the serializer null
            if( _serializer == null )
            {
                _serializer = new System.Xml.Serialization.XmlSerializer(typeof(WmUser));
            }
            return _serializer;
        }
        /// <summary>
        /// Failures are logged and swallowed, so the caller cannot tell a partial write from
        /// success.
        /// </summary>
        public void Serialize(XmlTextWriter writer)
        {
            try
            {
                // Get the serializer - We can serialize this technology
                XmlSerializer ser = Serializer();

                // Serialize (Again this technology does the work too easily
                ser.Serialize(writer,_wmu);
            }
            catch( System.Exception ex )
            {
                // Log the error
                CDiagnostics.WriteLine("CUser.Serialize",ex.Message, CDiagnostics.DiagnosticLevel.Error);
            }
        }
        /// <summary>
        /// Unlike Serialize, errors propagate; the result replaces _wmu without the empty-string
        /// defaults the constructors apply.
        /// </summary>
        public void Deserialize(XmlTextReader reader)
        {
            // Get the serializer
            XmlSerializer ser = Serializer();

            // Serialize it
            _wmu = (WmUser)ser.Deserialize(reader);
        }
    }

    /// <summary>
    /// Summary description for CLDAPUser.
    /// </summary>
    [GlobalizedObject("IxveMex.eADMIT.Common.Resources.CUser")]
    public class CLDAPUser : GlobalizedObject
    {
        /// <summary>
        /// Unlike CUser, this class holds only the inet record, with no outer WmUser.
        /// </summary>
        private WmInetUser          _wmiu;

        /// <summary>
        /// Default constructor - Public
        /// </summary>
        public CLDAPUser():base()
        {
            // Set up the data
            _wmiu = new WmInetUser();
            _wmiu.userId = "";
            _wmiu.emailAddress = "";
            _wmiu.firstName = "";
            _wmiu.lastName = "";
            _wmiu.password = "";
        }
        /// <summary>
        /// Constructor - Public
        /// </summary>
        /// <param name="wmiu">The user object to attach to</param>
        public CLDAPUser(WmInetUser wmiu)
        {
            // Attached, not copied; the null fixes below change the caller's object.
            _wmiu = wmiu;
            if( _wmiu.userId == null )
            {
                _wmiu.userId = "";
            }
            if( _wmiu.emailAddress == null )
            {
                _wmiu.emailAddress = "";
            }
            if( _wmiu.firstName == null )
            {
                _wmiu.firstName = "";
            }
            if( _wmiu.lastName == null )
            {
                _wmiu.lastName = "";
            }
            if( _wmiu.password == null )
            {
                _wmiu.password = "";
            }
        }
        /// <summary>
        /// The user's System UserID.
        /// </summary>
        [GlobalizedCategoryAttribute("catUserData")]
        [ReadOnly(true)]
        [Browsable(true)]
        [Description("The system userid for the user")]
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
        /// <summary>
        /// The user password.
        /// </summary>
        [GlobalizedCategoryAttribute("catUserData")]
        [ReadOnly(false)]
        [Browsable(true)]
        [Description("The password of the user")]
        [System.ComponentModel.Editor( typeof( IxveMex.eADMIT.Editors_v1.PasswordEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
        public string PWD
        {
            get
            {
                // Always returns a fixed mask so the grid never shows the stored password; only
                // the setter reaches the data.
                return "********";
            }
            set
            {
                // Assigning from the grid overwrites the password with whatever the editor
                // supplies.
                _wmiu.password = value;
            }
        }
        /// <summary>
        /// The first name of the user.
        /// </summary>
        [Browsable(true)]
        [GlobalizedCategoryAttribute("catUserData")]
        [ReadOnly(false)]
        [Description("The first name of the user")]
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
        /// <summary>
        /// The last name of the user.
        /// </summary>
        [GlobalizedCategoryAttribute("catUserData")]
        [Browsable(true)]
        [Description("The last name of the user")]
        [ReadOnly(false)]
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
        /// <summary>
        /// The email address of the user.
        /// </summary>
        [GlobalizedCategoryAttribute("catUserData")]
        [Browsable(true)]
        [Description("The email address of the user")]
        [ReadOnly(false)]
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
        /// <summary>
        /// The user formatted for display
        /// </summary>
        [GlobalizedCategoryAttribute("catUserData")]
        [Browsable(false)]
        [Description("The password of the user")]
        [ReadOnly(true)]
        public string FormattedDisplay
        {
            get
            {
                // Example: userId "jdoe", emailAddress "j@x" gives "jdoe (j@x)".
                return string.Format("{0} ({1})",_wmiu.userId,_wmiu.emailAddress);
            }
        }
        /// <summary>
        /// The IxveMex inetUser Data
        /// </summary>
        [GlobalizedCategoryAttribute("catUserData")]
        [Browsable(false)]
        [Description("The inet user data")]
        [ReadOnly(true)]
        public WmInetUser WMIU
        {
            get
            {
                return _wmiu;
            }
            set
            {
                // Assigning null makes every later property read throw.
                _wmiu = value;
            }
        }
    }
}
