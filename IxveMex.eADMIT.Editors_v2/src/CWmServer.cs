/*
 * Exposes a WmServer record as read-only property-grid fields and writes or reads it as XML. It
 * can be built from a WmServer (null strings become empty), from an XmlNode through
 * Constants.LoadObjectAsXML, or empty, in which case the record stays null until Deserialize sets
 * it. A single XmlSerializer for WmServer is created on first use and shared by every instance
 * through Serialize and Deserialize. DisplayName, which ToString also returns, marks enterprise
 * servers with a trailing asterisk.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v2.WebServices.WmLdapApi;

namespace IxveMex.eADMIT.Editors_v2
{
	public class CWmServer
	{
		private WmServer _wms;
		/// <summary>
		/// Static, so one serializer built by Serializer() serves all instances.
		/// </summary>
		private static XmlSerializer _serializer = null;

		public CWmServer()
		{
		}

		public CWmServer(WmServer wms)
		{
			_wms = wms;
			if(_wms.serverName==null)
				_wms.serverName = "";
			if(_wms.serverType==null)
				_wms.serverType = "";
			if(_wms.system==null)
				_wms.system = "";
			if(_wms.dataSource==null)
				_wms.dataSource = "";
		}

		/// <summary>
		/// The node's values are loaded by Constants.LoadObjectAsXML. No null-to-empty
		/// normalization happens on this path.
		/// </summary>
		public CWmServer(XmlNode sNode)
		{
			_wms = new WmServer();
			Constants.LoadObjectAsXML(sNode, _wms);
		}


		[Description("The name of the server"), 
		CategoryAttribute("Server Data"),
        ReadOnly(true),
        Browsable(true)]
		public string Name
		{
			get{return _wms.serverName;}
		}

		[Description("The type of the server"), 
		 Browsable(true), 
		 CategoryAttribute("Server Data"),
         ReadOnly(true)]
		public string ServerType
		{
			get{return _wms.serverType;}
		}

		[Description("The data source of the server"), 
		 Browsable(true), 
		 CategoryAttribute("Server Data"),
         ReadOnly(true)]
		public string Datasource
		{
			// Checks for null itself because the XmlNode and Deserialize paths do not normalize
			// dataSource.
			get{if (_wms.dataSource!=null) return _wms.dataSource;else return "";}
		}

		[Description("The name of the system"), 
		 Browsable(true), 
		 CategoryAttribute("Server Data"),
         ReadOnly(true)]
		public string System
		{
			get{return _wms.system;}
		}

		[Description("Is the system an eServer"), 
		 Browsable(true), 
		 CategoryAttribute("Server Data"),
         ReadOnly(true)]
		public bool IsEServer
		{
			get{return _wms.enterpriseServer;}
		}

		[Description("The formatted display string for the Server"), 
		 Browsable(false), 
		 CategoryAttribute("Server Data"),
         ReadOnly(true)]
		public string FormattedDisplay
		{
			// Example: name A, type T, system S and source D give "A Type:T, System:S,
			// Datasource:D".
			get{return string.Format("{0} Type:{1}, System:{2}, Datasource:{3}", _wms.serverName, _wms.serverType, _wms.system, _wms.dataSource);}
		}

		[Description("The display name of the Server"), 
		 Browsable(true), 
		 CategoryAttribute("Server Data"),
         ReadOnly(true)]
		public string DisplayName
		{
			// Example: an enterprise server named "srv1" is shown as "srv1*".
			get{return _wms.enterpriseServer ? _wms.serverName + "*" : _wms.serverName;}
		}

        public override string ToString()
        {
            return DisplayName;
        }


		[Description("The base WmServer data"), 
		 Browsable(false), 
		 CategoryAttribute("Server Data"),
         ReadOnly(true)]
		public WmServer WMS
		{
			get{return _wms;}
		}

		private static XmlSerializer Serializer()
		{
			if(_serializer == null)
				_serializer = new XmlSerializer(typeof(WmServer));

			return _serializer;
		}

		public void Serialize(XmlTextWriter writer)
		{
			try
			{
				XmlSerializer serializer = Serializer();
				serializer.Serialize(writer, _wms);									
			}
			catch(Exception e)
			{
				// Failures are logged at ERROR level and not rethrown.
				CDiagnostics.WriteLine("CWmServer.Serialize", e.Message, CDiagnostics.DiagnosticLevel.ERROR);
			}
		}//end Serialize()

		public void Deserialize(XmlTextReader reader)
		{
		
			XmlSerializer serializer = Serializer();
			// Replaces the wrapped record without normalizing nulls. Reader or format errors reach
			// the caller, unlike in Serialize.
			_wms = (WmServer)serializer.Deserialize(reader);	

		}//end deserialize()

	}
}
