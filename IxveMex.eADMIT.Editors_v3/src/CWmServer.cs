namespace IxveMex.eADMIT.Editors_v3
{
	using System;
	using System.Xml;
	using System.Xml.Serialization;
	using IxveMex.eADMIT.Editors_v3.WebServices.WmLdapApi;
	using IxveMex.eADMIT.Common;
	using System.ComponentModel;

	/// <summary>
	/// Wraps a WmServer object for display.
	/// </summary>
	public class CWmServer
	{
		private WmServer		_wms;
		private static	XmlSerializer _serializer = null;
		private int _userCheckCount=0;

		#region Constructors

		/// <summary>
		/// The Default Constructor for the CWmServer class.
		/// </summary>
		public CWmServer() {}
		/// <summary>
		/// The Constructor for the CWmServer class. Initialized with the a WmServer object.
		/// </summary>
		public CWmServer(WmServer wms)
		{
			// The wrapped object is kept, not copied, so the empty-string defaults below are
			// written into the caller's WmServer.
			_wms = wms;
			// Null fields become empty strings so the grid and FormattedDisplay never show or
			// format a null; a null wms throws here.
			if(_wms.serverName==null)
				_wms.serverName="";
			if(_wms.serverType==null)
				_wms.serverType="";
			if(_wms.system==null)
				_wms.system="";
			if(_wms.dataSource==null)
				_wms.dataSource="";
		}
		/// <summary>
		/// The Constructor for the CWmServer class. Initialized with an XmlNode object.
		/// </summary>
		/// <param name="sNode">The node containing WmServer object data</param>
		public CWmServer(XmlNode sNode)
		{
			// Fields missing from the node stay as WmServer defaults; this constructor does not
			// apply the empty-string defaults.
			this._wms = new WmServer();
			Constants.LoadObjectAsXML(sNode,_wms);
		}
		#endregion

		/// <summary>
		/// Gets the WmServer name
		/// </summary>
		/// <value>The WmServer name</value>
		[Category("Server Data")]
			[Browsable(true)]
			[ReadOnly(true)]
			[Description("The name of the server")]  
			public string Name
		{
			get { return this._wms.serverName; }	
		}

		/// <summary>
		/// Gets the server type
		/// </summary>
		/// <value>The WmServer's type</value>
		[Category("Server Data")]
			[ReadOnly(true)]
			[Browsable(true)]
			[Description("The type of the server")]  
		public string ServerType 
		{	
			get {return _wms.serverType;}
		}

		/// <summary>
		/// Gets the Datasource the server uses
		/// </summary>
		/// <value>link to a valid database</value>
		[Category("Server Data")]
			[ReadOnly(true)]
			[Browsable(true)]
			[Description("The data source of the server")]  
		public string Datasource 
				
		{	
			// The null check covers instances built from XML or by Deserialize, where dataSource
			// was never defaulted.
			get {if(this._wms.dataSource!=null)
				return this._wms.dataSource;
				else
					return "";
			}
		}
		
		/// <summary>
		/// Gets the WmServer's System
		/// </summary>
		/// <value>The WmServer's System</value>
		[Category("Server Data")]
			[ReadOnly(true)]
			[Browsable(true)]
			[Description("The name of the system")]  
		public string System 
		{	
			get {return _wms.system;}
		}

		/// <summary>
		/// Gets whether or not the server is an eServer
		/// </summary>
		/// <value>A boolean value indicating the server is an eServer.</value>
		[Category("Server Data")]
			[ReadOnly(true)]
			[Browsable(true)]
			[Description("Is the system an eServer")]  
		public bool IsEServer 
		{	
			get {return _wms.enterpriseServer;}
		}

		/// <summary>
		/// Gets a formatted string to use for display purposes.
		/// </summary>
		/// <value>A formatted string with the Server name, type, system, and datasource.</value>
		[Category("Server Data")]
			[ReadOnly(true)]
			[Browsable(false)]
			[Description("The formatted display string for the Server")]  
		public string FormattedDisplay
		{	
			// Example: a server "app1" of type "sql" on system "sys1" with source "db1" gives
			// "app1 Type:sql, System:sys1, Datasource:db1".
			get { return String.Format("{0} Type:{1}, System:{2}, Datasource:{3}", _wms.serverName, _wms.serverType, _wms.system, _wms.dataSource);}
		}
        
		[Category("Server Data")]
			[ReadOnly(true)]
			[Browsable(true)]
			[Description("The display name of the Server")]  
		public string DisplayName
		{	
			get 
			{	
				// Enterprise servers get a trailing asterisk, so "app1" displays as "app1*".
				if(!_wms.enterpriseServer)
					return _wms.serverName;
				else
					return _wms.serverName + "*";
			}
		}

		/// <summary>
		/// Provides a string conversion for the WmServer.
		/// </summary>
		/// <returns>A string representation of the WmServer.</returns>
		public override string ToString()
		{
			// The grid and list controls show DisplayName, so equality of display text does not
			// imply the same server.
			return this.DisplayName;
		}

		/// <summary>
		/// Provides access to the underlying WmServer object
		/// </summary>
		/// <value>Returns the properly typed WmServer object</value>
		[Category("Server Data")]
			[ReadOnly(true)]
			[Browsable(false)]
			[Description("The base WmServer data")]  
		public WmServer WMS
		{
			get { return _wms; }
		}
		/// <summary>
		/// A plain counter with no logic here; callers own its meaning and reset.
		/// </summary>
		public int UserCheckCount
		{
			get { return  _userCheckCount; }
			set { this._userCheckCount = value; }
		}

		/// <summary>
		/// The XmlSerializer for the object.
		/// </summary>
		private static XmlSerializer Serializer ()
		{
			// The serializer is built once and shared by all instances; the lazy check is not
			// locked, so two threads may each build one.
			if (_serializer == null)
				_serializer = new XmlSerializer(typeof(WmServer));
			return _serializer;
		}

		/// <summary>
		///		Method to serialize the WmServer data.
		/// </summary>
		public void Serialize(XmlTextWriter writer)
		{			
			// Write failures are only logged, leaving the writer with partial output and the
			// caller unaware.
			try
			{
				XmlSerializer xs = Serializer();
				xs.Serialize((XmlWriter)writer, _wms);
			}
			catch(Exception e)
			{
				CDiagnostics.WriteLine("CWmServer.Serialize", e.Message);
			}
		}

		/// <summary>
		///		Method to Deserialize the WmServer data.
		/// </summary>
		public void Deserialize(XmlTextReader reader)
		{			
			// Unlike Serialize, failures propagate, and a successful read replaces the wrapped
			// object without the empty-string defaults.
			XmlSerializer xs = Serializer();
			_wms = (WmServer) xs.Deserialize(reader);
		}
	}
}
