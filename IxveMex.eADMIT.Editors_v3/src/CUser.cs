/*
 * Wraps a WmUser and the WmInetUser inside it as a read-only record for a property grid. It can be
 * built empty, from an id and password, from a service object, or from an XML node. Each
 * constructor ensures the inner user exists and its strings are non-null. Two different ids are
 * kept. ProspectID and Name use the outer record's userId, while UserID and PWD use the inner
 * user's fields. Serialize and Deserialize move the whole WmUser through one XmlSerializer shared
 * by every CUser.
 */
using System;
using IxveMex.eADMIT.Common;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;


namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// Summary description for CUser.
	/// </summary>
	public class	CUser : UserBase
	{
		//attributes
		private WebServices.WmLdapApi.WmUser		_wmu;
        /// <summary>
        /// Lives only on this object and is not part of the serialized WmUser.
        /// </summary>
        private int                                 _userCount = 0;

		//construction
		public CUser()
		{
			// The inner user is created here so that every getter that goes through inetUser finds
			// an object.
			_wmu = new WebServices.WmLdapApi.WmUser();
			_wmu.inetUser = new WebServices.WmLdapApi.WmInetUser();
			_wmu.userId = "";
			_wmu.inetUser.userId = "";
			_wmu.inetUser.emailAddress = "";
			_wmu.inetUser.firstName = "";
			_wmu.inetUser.lastName = "";
			_wmu.inetUser.password = "";
		}

		/// <summary>
		/// this() runs first, so the inner user exists before UserID and PWD write into it; the
		/// outer userId stays "".
		/// </summary>
		public	CUser(string uid, string pwd):this()
		{
			UserID=uid;
			PWD=pwd;
		}

		public	CUser(WebServices.WmLdapApi.WmUser wmu)
		{
			_wmu = wmu;
			// Any missing inner user is created, and each null string is replaced by "", giving
			// the same state as the parameterless constructor.
			if (_wmu.userId==null)
			{_wmu.userId="";}
			if (_wmu.inetUser==null)
			{_wmu.inetUser = new WebServices.WmLdapApi.WmInetUser();}
			if (_wmu.inetUser.userId==null)
			{_wmu.inetUser.userId="";}
			if (_wmu.inetUser.emailAddress==null)
			{_wmu.inetUser.emailAddress="";}
			if (_wmu.inetUser.firstName==null)
			{_wmu.inetUser.firstName="";}
			if (_wmu.inetUser.lastName==null)
			{_wmu.inetUser.lastName="";}
			if (_wmu.inetUser.password==null)
			{_wmu.inetUser.password="";}

		}

		public	CUser(XmlNode uNode):this()
		{
			// Only the first UserID child is used, and it sets the outer id; if there is none, the
			// id stays "". The inner user is then loaded from the same node.
			XmlNodeList nl=uNode.SelectNodes("UserID");
			if (nl.Count>0)
			{_wmu.userId=nl[0].InnerText;}
			Constants.LoadObjectAsXML(uNode,_wmu.inetUser);
		}

		//properties

		[GlobalizedCategory("catUserData"),
		ReadOnly(true),
		Description("The Prospect ID of the user"),
		System.ComponentModel.Browsable(false)
		]
		public	string				ProspectID
		{
			get { return _wmu.userId;}
			set { _wmu.userId=value;}
		}

		[GlobalizedCategory("catUserData"),
		Browsable(true),
		ReadOnly(true),
		Description("The Prospect UserID for the user")
		]
		public	string				Name
		{
			// Returns the outer id, not UserID. Example: outer id "P100" with inner id "u1" shows
			// "P100" as Name and "u1" as UserID.
			get { return this.ProspectID;}
		}

		[GlobalizedCategory("catUserData"),
		Browsable(true),
		ReadOnly(true),
		Description("The last name of the user")
		]
		public	string				LastName
		{
			get { return _wmu.inetUser.lastName;}
		}

		[GlobalizedCategory("catUserData"),
		Browsable(true),
		ReadOnly(true),
		Description("The first name of the user")
		]
		public	string				FirstName
		{
			get { return _wmu.inetUser.firstName;}
		}

		[GlobalizedCategory("catUserData"),
		Browsable(true),
		ReadOnly(true),
		Description("The email address of the user")
		]
		public	string				Email
		{
			get { return _wmu.inetUser.emailAddress;}
		}

		[GlobalizedCategory("catUserData"), 
		Browsable(true), ReadOnly(true),
		Description("The system userid for the user")]
		public override string UserID
		{
			get { return _wmu.inetUser.userId;}
			set { _wmu.inetUser.userId=value;}
		}

		[GlobalizedCategory("catUserData"),
		Browsable(false), ReadOnly(true),
		Description("The password of the user")]
		public override string PWD
		{
			get { return _wmu.inetUser.password;}
			set { _wmu.inetUser.password=value;}
		}

		[GlobalizedCategory("catUserData"),
		Browsable(true), ReadOnly(true),
		Description("Is the user an LDAP administrator")
		]
		public	bool				IsLDAPAdmin
		{
			get { return _wmu.inetUser.adminUser;}
			set { _wmu.inetUser.adminUser=value;}
		}


		[GlobalizedCategory("catUserData"),
		ReadOnly(true),
		Browsable(false),
		Description("The password of the user")
		]
		public	string				FormattedDisplay
		{
			// Example: outer id "P100", last name "L", first name "F" gives "P100 (L, F)".
			get{return string.Format("{0} ({1}, {2})",_wmu.userId,_wmu.inetUser.lastName,_wmu.inetUser.firstName);}
		}
		[GlobalizedCategory("catUserData"),
		ReadOnly(true),
		Browsable(false),
		Description("The WmUser data")
		]
		public	WebServices.WmLdapApi.WmUser		WMU
		{
            get { return _wmu;  }
		}

		[GlobalizedCategory("catUserData"),
		ReadOnly(true),
		Browsable(false),
		Description("The inet user data")
		]
		public	WebServices.WmLdapApi.WmInetUser WMIU
		{
            get { return _wmu.inetUser;}
			// Assigning null here makes LastName, FirstName, Email, UserID, PWD, IsLDAPAdmin and
			// FormattedDisplay throw until a user is set again.
			set { _wmu.inetUser=value;}
		}
		
		public int UserCount { get { return _userCount; } set { _userCount = value; } }

		//serializer methods
		static XmlSerializer _serializer = null;
		/// <summary>
		/// Created on first use and then shared by all CUser instances.
		/// </summary>
		private static XmlSerializer Serializer() 
		{
			if(_serializer==null) 
			{
				_serializer = new XmlSerializer(typeof(WebServices.WmLdapApi.WmUser));
			}
			return _serializer;
		}

		/// <summary>
		/// Any exception is logged at ERROR level with only its message and not rethrown.
		/// </summary>
		public void Serialize(XmlTextWriter writer)
		{
            try
            {
			    XmlSerializer serializer = Serializer();
	    		serializer.Serialize( writer, _wmu );
            }
            catch(Exception ex)
            {
                CDiagnostics.WriteLine("CUser.Serialize", ex.Message, CDiagnostics.DiagnosticLevel.ERROR);
            }
		}

		/// <summary>
		/// The result is not checked for nulls, so a document without an inner user leaves the
		/// getters that use inetUser throwing; errors while reading propagate.
		/// </summary>
		public void Deserialize(XmlTextReader reader)
		{
			XmlSerializer serializer = Serializer();
			_wmu = (WebServices.WmLdapApi.WmUser) serializer.Deserialize(reader);
		}
	}
}
