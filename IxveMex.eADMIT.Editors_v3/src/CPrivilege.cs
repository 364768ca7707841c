/*
 * Wraps a WmPrivilege as a read-only record for a property grid. It can be built from a service
 * object or from an XML node. Only the name and the type are forced non-null. ApplicationContexts
 * hands out a copy, so callers cannot change the wrapped record through it. ToString shows only
 * the name. Serialize and Deserialize move the wrapped record to and from XML through one
 * XmlSerializer shared by every CPrivilege.
 */
using System;
using IxveMex.eADMIT.Common;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;

namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// Summary description for CPrivilege.
	/// </summary>
	public class CPrivilege
	{
		//attributes
		private	WebServices.WmLdapApi.WmPrivilege				_wmp;

		//construction
		public CPrivilege(WebServices.WmLdapApi.WmPrivilege wmp)
		{
			_wmp=wmp;
			// Only the name and the type are replaced by ""; description can still come back as
			// null.
			if (_wmp.privilegeName==null)
			{_wmp.privilegeName="";}
			if (_wmp.privilegeType==null)
			{_wmp.privilegeType="";}
		}
		public CPrivilege(XmlNode pNode)
		{
			_wmp=new WebServices.WmLdapApi.WmPrivilege();
			Constants.LoadObjectAsXML(pNode,_wmp);
		}

        [Description("The name of the Privilege"), Browsable(true),Category("Privilege Data"),ReadOnly(true)]
		public string Name
		{
			get{return _wmp.privilegeName;}
		}

		[Description("The type of the Privilege."), Browsable(true),Category("Privilege Data"),ReadOnly(true)]
		public string Type
		{
			get{return _wmp.privilegeType;}
		}

		[Description("The Privilege Description."), Browsable(true),Category("Privilege Data"),ReadOnly(true)]
		public string Description
		{
			get{return _wmp.description;}
		}

		[Description("The context of the Privilege."), Browsable(true),Category("Privilege Data"),ReadOnly(true)]
		public ArrayList ApplicationContexts
		{
			get
			{
				// Every call builds a new list: empty when there are no contexts, otherwise a copy
				// of the elements. Adding to or removing from it never reaches _wmp.
				if (_wmp.applicationContexts == null) { return new ArrayList(); }
				return new ArrayList(_wmp.applicationContexts);
			}
		}

		[Description("The formatted display string for the privilege"), Browsable(false),Category("Privilege Data"),ReadOnly(true)]
		public string FormattedDisplay
		{
			// Just the name, with no system marker, so ToString shows only the privilege name.
			get{return _wmp.privilegeName;}
		}

		[Description("The base Privilege data"), Browsable(false),Category("Privilege Data"),ReadOnly(true)]
		public	WebServices.WmLdapApi.WmPrivilege		WMP
		{
			get { return _wmp;}
		}

		public override string ToString()
		{
			return this.FormattedDisplay;
		}


		//serializer methods
		static XmlSerializer _serializer = null;
		/// <summary>
		/// Built on first use and reused afterwards; one serializer serves all CPrivilege
		/// instances.
		/// </summary>
		private static XmlSerializer Serializer() 
		{
			if(_serializer==null) 
			{
				_serializer = new XmlSerializer(typeof(WebServices.WmLdapApi.WmPrivilege));
			}
			return _serializer;
		}

		/// <summary>
		/// Errors are caught and logged at ERROR level with only the message, so a failed write
		/// stays silent to the caller.
		/// </summary>
		public void Serialize(XmlTextWriter writer)
		{
            try
            {
			    XmlSerializer serializer = Serializer();
			    serializer.Serialize( writer, _wmp );
            }
            catch (Exception ex)
            {
                CDiagnostics.WriteLine("CPrivilege.Serialize", ex.Message, CDiagnostics.DiagnosticLevel.ERROR);
            }
		}

		/// <summary>
		/// Replaces _wmp with the parsed record; parse errors propagate, and the name and type are
		/// not forced non-null here.
		/// </summary>
		public void Deserialize(XmlTextReader reader)
		{
			XmlSerializer serializer = Serializer();
			_wmp = (WebServices.WmLdapApi.WmPrivilege) serializer.Deserialize(reader);
		}
	}
}
