/*
 * Wraps a WmGroup record from the LDAP web service so a property grid can show it. Construction
 * takes one of three paths: from a service object, from an XML node, or empty. The name and the
 * system-defined flag are read from the wrapped record. The default-group flag and the selection
 * counts live only on this object. FormattedDisplay combines the name, the system flag and the
 * default flag, and ToString returns it. Serialize and Deserialize move only the wrapped record to
 * and from XML, through one XmlSerializer shared by every CGroup.
 */
using System;
using IxveMex.eADMIT.Common;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml;

namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// Summary description for CGroup.
	/// </summary>
	public class CGroup:GlobalizedObject
	{
		//attributes
		private	WebServices.WmLdapApi.WmGroup				_wmg;
        /// <summary>
        /// Kept outside the WmGroup, so Serialize never writes it and Deserialize never resets it;
        /// the same holds for the two counts below.
        /// </summary>
        private bool _isDefaultGroup = false;
        private int _selectedItemCount = 0;
        private int _selectedDefaultGroupCount = 0;


		//construction
		public CGroup()
		{}
		/// <summary>
		/// The parameterless constructor leaves _wmg null. Name, IsSystemDefined, FormattedDisplay
		/// and ToString therefore need Deserialize to run first.
		/// </summary>
		public CGroup(WebServices.WmLdapApi.WmGroup wmg)
		{
			_wmg=wmg;
			// A null name becomes "", so Name returns an empty string rather than null.
			if (_wmg.groupName==null)
			{_wmg.groupName="";}
		}
		public CGroup(XmlNode gNode)
		{
			_wmg=new WebServices.WmLdapApi.WmGroup();
			Constants.LoadObjectAsXML(gNode,_wmg);
		}

		[GlobalizedCategory("catGroupData"), 
		Browsable(true), ReadOnly(true),
		Description("The name of the Group")]
		public string Name
		{
			get{return _wmg.groupName;}
		}

        [GlobalizedCategory("catGroupData"), 
		Browsable(true), ReadOnly(true),
		Description("Is this group defined by the system")]
		public bool IsSystemDefined
		{
			get{return _wmg.systemDefined;}
		}

		[GlobalizedCategory("catGroupData"), 
		Browsable(false), ReadOnly(true),
		Description("Is this the DefaultGroup")]
        public bool IsDefaultGroup
		{
			get{return _isDefaultGroup;}
            set { _isDefaultGroup = value; }
		}

		[Category("Group Data"), 
		Browsable(false), ReadOnly(true),
		Description("The formatted display string for the Group")]
		public string FormattedDisplay
		{
			get
			{
				// Example: name "Staff", system-defined, flagged as default gives "Staff* -
				// Default Group"; neither flag set gives "Staff".
				string sysdef=_wmg.systemDefined?"*":"";
				string def = this.IsDefaultGroup? " - Default Group" : "";
				return string.Format("{0}{1}{2}",_wmg.groupName,sysdef,def);
			}
		}

		[Category("Group Data"), 
		Browsable(false), ReadOnly(true),
		Description("The base group data")]
		public	WebServices.WmLdapApi.WmGroup		WMG
		{
			get { return _wmg;}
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
        public int SelectedDefaultGroupCount
        {
            get { return _selectedDefaultGroupCount; }
            set { _selectedDefaultGroupCount = value; }
        }



		//serializer methods
		static XmlSerializer _serializer = null;
		/// <summary>
		/// Built on first use and then reused, because creating an XmlSerializer for a type is
		/// costly; the static field is shared by all instances.
		/// </summary>
		private static XmlSerializer Serializer() 
		{
			if(_serializer==null) 
			{
				_serializer = new XmlSerializer(typeof(WebServices.WmLdapApi.WmGroup));
			}
			return _serializer;
		}

		/// <summary>
		/// Any failure is caught and its message logged at ERROR level, so callers get no exception
		/// and the writer may hold partial output.
		/// </summary>
		public void Serialize(XmlTextWriter writer)
		{
            try
            {
			    XmlSerializer serializer = Serializer();
			    serializer.Serialize( writer, _wmg );
            }
            catch (Exception ex)
            {
                IxveMex.eADMIT.Common.CDiagnostics.WriteLine("CGroup.Serialize", ex.Message, CDiagnostics.DiagnosticLevel.ERROR);
            }
		}

		/// <summary>
		/// Replaces the wrapped record wholesale. There is no catch here, so unlike Serialize, a
		/// bad document throws to the caller.
		/// </summary>
		public void Deserialize(XmlTextReader reader)
		{
			XmlSerializer serializer = Serializer();
			_wmg = (WebServices.WmLdapApi.WmGroup) serializer.Deserialize(reader);
		}
	}
}
