/*
 * Wraps a WmRole so a property grid can show it, built from a service object, an XML node, or
 * empty. DisplayName falls back to the role name, and FormattedDisplay builds on DisplayName plus
 * a system marker; ToString returns that string. The selection count lives only on this object.
 * Serialize and Deserialize move only the wrapped record, through one XmlSerializer shared by
 * every CRole. The parameterless constructor leaves _wmr null until WMR is set or Deserialize
 * runs.
 */
using System;
using IxveMex.eADMIT.Common;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml;
using System.Collections;

namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// Summary description for CRole.
	/// </summary>
	public class CRole:GlobalizedObject
	{
		//attributes
		private	WebServices.WmLdapApi.WmRole				_wmr;
		/// <summary>
		/// Kept outside the WmRole, so it is not part of the serialized data.
		/// </summary>
		private int _selectedItemCount = 0;


		//construction
		public CRole()
		{}
		public CRole(WebServices.WmLdapApi.WmRole wmr)
		{
			_wmr=wmr;
			// Only the name is forced non-null; displayName and description may stay null.
			if (_wmr.roleName==null)
			{_wmr.roleName="";}
		}
		public CRole(XmlNode pNode)
		{
			_wmr=new WebServices.WmLdapApi.WmRole();
			Constants.LoadObjectAsXML(pNode,_wmr);
		}

		[GlobalizedCategory("catRoleData"), 
		Browsable(true), ReadOnly(true),
		Description("The name of the Role")]
		public string Name
		{
			get{return _wmr.roleName;}
		}
        [GlobalizedCategory("catRoleData"), 
		Browsable(true), ReadOnly(true)]
		public string DisplayName
		{
			get
            {
                // The fallback applies only to null. An empty displayName is returned as-is, so
                // the grid would show a blank name.
                if (_wmr.displayName != null)  
                { 
                    return _wmr.displayName;
                }
                else
                    return this.Name;
            }
            
		}

		[GlobalizedCategory("catRoleData"), 
		Browsable(true), ReadOnly(true)]
		public string Description
		{
			get{return _wmr.description;}
		}
        [Browsable(false),ReadOnly(false), GlobalizedCategory("catRoleData")]
		public ArrayList ApplicationContexts
		{
			get
            {
                // Built fresh on every call, so callers get an empty list for null contexts and
                // cannot change _wmr through the result.
                ArrayList arAC = new ArrayList();
                if (_wmr.applicationContexts != null)  { arAC.AddRange(_wmr.applicationContexts); }
                return arAC;
            }
		}

		[GlobalizedCategory("catRoleData"), 
		Browsable(true), ReadOnly(true),
		Description("Is this role defined by the system")]
		public bool IsSystemDefined
		{
			get{return _wmr.systemDefined;}
		}

		[GlobalizedCategory("catRoleData"), 
		Browsable(false), ReadOnly(true),
		Description("The formatted display string for the Role")]
		public string FormattedDisplay
		{
			get
			{
				// Example: displayName null, roleName "Admin", system-defined gives "Admin*"; with
				// displayName "Administrators" and not system-defined it gives "Administrators".
				string sysdef=_wmr.systemDefined?"*":"";
				return string.Format("{0}{1}",DisplayName,sysdef);
			}
		}

		[GlobalizedCategory("catRoleData"), 
		Browsable(false), ReadOnly(true),
		Description("The base Role data")]
		public	WebServices.WmLdapApi.WmRole		WMR
		{
			get { return _wmr;}
			// The setter does no null checks, so Name may return null after a role is assigned
			// here.
			set { _wmr=value;}
		}
		public override string ToString()
		{
			return this.FormattedDisplay;
		}

        public int SelectedItemCount
        {
            get { return _selectedItemCount; }
            set { _selectedItemCount = value; }
        }

		//serializer methods
		static XmlSerializer _serializer = null;
		/// <summary>
		/// Created on first use and reused, because building a serializer for a type is costly.
		/// </summary>
		private static XmlSerializer Serializer() 
		{
			if(_serializer==null) 
			{
				_serializer = new XmlSerializer(typeof(WebServices.WmLdapApi.WmRole));
			}
			return _serializer;
		}

		/// <summary>
		/// Failures are logged at ERROR level and swallowed, leaving the writer with whatever was
		/// written before the error.
		/// </summary>
		public void Serialize(XmlTextWriter writer)
		{
            try
            {
			    XmlSerializer serializer = Serializer();
			    serializer.Serialize( writer, _wmr );
            }
            catch (Exception ex)
            {
			    IxveMex.eADMIT.Common.CDiagnostics.WriteLine("CRole.Serialize", ex.Message, CDiagnostics.DiagnosticLevel.ERROR);
            }
		}

		/// <summary>
		/// Replaces _wmr outright; SelectedItemCount is kept, and exceptions from bad XML reach the
		/// caller.
		/// </summary>
		public void Deserialize(XmlTextReader reader)
		{
			XmlSerializer serializer = Serializer();
			_wmr = (WebServices.WmLdapApi.WmRole) serializer.Deserialize(reader);
		}
	}
}
