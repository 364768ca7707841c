/*
 * Wraps a WmInetUser so a property grid can edit it. Every property reads and writes the wrapped
 * object directly. Both constructors leave the five string fields non-null, so the getters return
 * "" rather than null. The password is the exception: PWD returns a local mask until a value is
 * assigned, and from then on returns that value.
 */
using System.Xml.Serialization;
using IxveMex.eADMIT.Common;
using System.ComponentModel;
using System.Drawing.Design;

namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// Summary description for CLDAPUser.
	/// </summary>
	[GlobalizedObject("IxveMex.eADMIT.Common.Resources.CUser")]
	public class	CLDAPUser:GlobalizedObject
	{
		//attributes
		private	WebServices.WmLdapApi.WmInetUser				_wmiu;
		/// <summary>
		/// Eight asterisks, returned by PWD until a password is assigned. A null or empty stored
		/// password is therefore never shown.
		/// </summary>
		private	string								_pwd = "********";

		//construction
		public CLDAPUser()
		{
			_wmiu = new WebServices.WmLdapApi.WmInetUser();
			_wmiu.userId = "";
			_wmiu.emailAddress="";
			_wmiu.firstName="";
			_wmiu.lastName="";
			_wmiu.password="";
		}

		public	CLDAPUser(WebServices.WmLdapApi.WmInetUser wmiu)
		{
			_wmiu=wmiu;
			// Every null string field is replaced by "" here, matching what the parameterless
			// constructor sets.
			if (_wmiu.userId==null)
			{_wmiu.userId="";}
			if (_wmiu.emailAddress==null)
			{_wmiu.emailAddress="";}
			if (_wmiu.firstName==null)
			{_wmiu.firstName="";}
			if (_wmiu.lastName==null)
			{_wmiu.lastName="";}
			if (_wmiu.password==null)
			{_wmiu.password="";}

		}

		//properties

		[GlobalizedCategory("catUserData"), 
		Browsable(true), ReadOnly(true),
		Description("The system userid for the user")]
		public	string				UserID
		{
			get { return _wmiu.userId;}
			set { _wmiu.userId=value;}
		}

		[Editor(typeof(PasswordEditor),typeof(UITypeEditor)), PasswordPropertyText(true),
		GlobalizedCategory("catUserData"),
		Browsable(true), ReadOnly(false),
		Description("The password of the user")]
		public	string				PWD
		{
			// A mask until a password is set here, then the password set, so the grid sees the change
			// (it shows the value masked).
			get  {return _pwd;}
			// Assigning null stores null in both places, so the wrapped password can become null
			// again after the constructor set it to "".
			set  {_pwd=_wmiu.password=value;}
		}
		[GlobalizedCategory("catUserData"),
		ReadOnly(false),
		Browsable(true),
		Description("The first name of the user")]
		public	string				FirstName
		{
			get { return _wmiu.firstName;}
			set { _wmiu.firstName=value;}
		}

		[GlobalizedCategory("catUserData"),
		Browsable(true), ReadOnly(false),
		Description("The last name of the user")]
		public	string				LastName
		{
			get { return _wmiu.lastName;}
			set { _wmiu.lastName=value;}
		}

		[GlobalizedCategory("catUserData"),
		Browsable(true), ReadOnly(false),
		Description("The email address of the user")]
		public	string				Email
		{
			get { return _wmiu.emailAddress;}
			set { _wmiu.emailAddress=value;}
		}

		[GlobalizedCategory("catUserData"),
		Browsable(false), ReadOnly(true),
		Description("The password of the user")]
		public	string				FormattedDisplay
		{
			// Example: userId "u1" with an empty email gives "u1 ()".
			get{return string.Format("{0} ({1})",_wmiu.userId,_wmiu.emailAddress);}
		}
		[GlobalizedCategory("catUserData"),
		Browsable(false), ReadOnly(true),
		Description("The inet user data")]
		public	WebServices.WmLdapApi.WmInetUser WMIU
		{
			get { return _wmiu;}
			// Swaps the wrapped object without null checks. _pwd is also left unchanged, so PWD
			// keeps returning the mask or the earlier value.
			set { _wmiu=value;}
		}

	}
}
