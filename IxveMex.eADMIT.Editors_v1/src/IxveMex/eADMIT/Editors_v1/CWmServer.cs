namespace IxveMex.eADMIT.Editors_v1
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Resources;
    using IxveMex.eADMIT.Common;

    /// <summary>
    /// Summary description for CWmServer.
    /// </summary>
    public class CWmServer
    {
        // The server data
        WmServer			    _wms;

        /// <summary>
        /// Default constructor
        /// </summary>
        public CWmServer()
        {
        }
        /// <summary>
        /// Constructor - Public
        /// </summary>
        /// <param name="wms">The WmServer object to attach to</param>
        public CWmServer(WmServer wms)
        {
            // Attached, not copied; four string fields are defaulted to empty.
            _wms = wms;
            if( _wms.serverName == null )
            {
                _wms.serverName = "";
            }
            if( _wms.serverType == null )
            {
                _wms.serverType = "";
            }
            if( _wms.system == null )
            {
                _wms.system = "";
            }
            if( _wms.dataSource == null )
            {
                _wms.dataSource = "";
            }
        }

        /// <summary>
        /// Constructor - Public
        /// </summary>
        /// <param name="sNode">The xml node containing the WmServer data to attach to</param>
        public CWmServer(XmlNode sNode)
        {
            // Define the server
            _wms = new WmServer();

            // Load the attributes using reflection
            Constants.LoadObjectAsXML(sNode,_wms);
        }

        /// <summary>
        /// The name of the server.
        /// </summary>
        [ReadOnly(true)]
        [Description("The name of the server")]
        [CategoryAttribute("Server Data")]
        [Browsable(true)]
        public string Name
        {
            get
            {
                return _wms.serverName;
            }
        }
        /// <summary>
        /// The type of the server.
        /// </summary>
        [ReadOnly(true)]
        [CategoryAttribute("Server Data")]
        [Browsable(true)]
        [Description("The type of the server")]
        public string ServerType
        {
            get
            {
                return _wms.serverType;
            }
        }
        /// <summary>
        /// The data source of the server.
        /// </summary>
        [CategoryAttribute("Server Data")]
        [Browsable(true)]
        [Description("The data source of the server")]
        [ReadOnly(true)]
        public string Datasource
        {
            get
            {
                if( _wms.dataSource != null )
                {
                    return _wms.dataSource;
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// The name of the system which this server resides.
        /// </summary>
        [CategoryAttribute("Server Data")]
        [Browsable(true)]
        [Description("The name of the system")]
        [ReadOnly(true)]
        public string System
        {
            get
            {
                return _wms.system;
            }
        }
        /// <summary>
        /// Is the server an Enterprise Server.
        /// </summary>
        [ReadOnly(true)]
        [CategoryAttribute("Server Data")]
        [Browsable(true)]
        [Description("Is the system an eServer")]
        public bool IsEServer
        {
            get
            {
                return _wms.enterpriseServer;
            }
        }

        /// <summary>
        /// The formatted display for the server
        /// </summary>
        [Browsable(false)]
        [CategoryAttribute("Server Data")]
        [Description("The formatted display string for the Server")]
        [ReadOnly(true)]
        public string FormattedDisplay
        {
            get
            {
                // Example: "srv1 Type:db, System:host1, Datasource:ds" for those field values.
                return string.Format("{0} Type:{1}, System:{2}, Datasource:{3}",_wms.serverName,_wms.serverType,_wms.system,_wms.dataSource);
            }
        }
        /// <summary>
        /// The display name for the server
        /// </summary>
        [Browsable(true)]
        [Description("The display name of the Server")]
        [CategoryAttribute("Server Data")]
        [ReadOnly(true)]
        public string DisplayName
        {
            get
            {
                // A trailing "*" marks an enterprise server in the display name.
                if( !_wms.enterpriseServer )
                {
                    return _wms.serverName;
                }
                else
                {
                    return _wms.serverName + "*";
                }
            }
        }
        public override string ToString()
        {
            // Lists show DisplayName, not FormattedDisplay, unlike the other wrappers.
            return this.DisplayName;
        }
        /// <summary>
        /// The IxveMex server data
        /// </summary>
        [CategoryAttribute("Server Data")]
        [Browsable(false)]
        [Description("The base WmServer data")]
        [ReadOnly(true)]
        public WmServer WMS
        {
            get
            {
                return _wms;
            }
        }

        private static XmlSerializer _serializer = null;
        private static XmlSerializer Serializer()
        {
            // Is the serializer null
            if( _serializer == null )
            {
                // Built on first use and shared; the unlocked null check may build more than one
                // under concurrency.
                _serializer = new XmlSerializer(typeof(WmServer));
            }
            return _serializer;
        }
        /// <summary>
        /// Errors are logged and swallowed, so a failed write is not visible to the caller.
        /// </summary>
        public void Serialize(XmlTextWriter writer)
        {
            try
            {
                // Get the serializer - We can serialize this technology
                XmlSerializer ser = Serializer();

                // Serialize (Again this technology does the work too easily
                ser.Serialize(writer,_wms);
            }
            catch( Exception ex )
            {
                // Log the error
                CDiagnostics.WriteLine("CWmServer.Serialize",ex.Message, CDiagnostics.DiagnosticLevel.Error);
            }
        }
        /// <summary>
        /// Exceptions propagate, and the result replaces _wms without any defaults applied.
        /// </summary>
        public void Deserialize(XmlTextReader reader)
        {
            // Get the serializer
            XmlSerializer ser = Serializer();

            // Serialize it
            _wms = (WmServer)ser.Deserialize(reader);
        }

    }
}
