/*
 * Wraps one WmDataSourceValue so a property grid can show and edit it. Most browsable properties
 * read and write fields of the wrapped value directly. DBHostname, DBPort and DBSID are views over
 * JDBCUrl: they parse it on every get and rebuild the whole URL on every set. Every property reads
 * _dsValue, so after the parameterless constructor either WmDSV or Deserialize must run first. A
 * single static XmlSerializer, built on first use, writes and reads the value without its
 * dataSourcePk field.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Drawing;
using System.ComponentModel;
using IxveMex.eADMIT.Common;
using IxveMex.UtilityLibrary.General;

namespace IxveMex.eADMIT.Editors_v1
{	
	/// <summary>
	/// Editable wrapper of a datasource value.
	/// </summary>
	[GlobalizedObject("IxveMex.eADMIT.Common.Resources.CDatasource")]
	public class CDatasource : CBaseDataAPI
	{
		/// <summary>
		/// Null after the parameterless constructor until the WmDSV setter or Deserialize assigns
		/// it.
		/// </summary>
		WmDataSourceValue _dsValue;
		public CDatasource()
		{	
			
		}

		public CDatasource(WmDataSourceValue dsValue)
		{				
			_dsValue = dsValue;
		}

		/// <summary>
		/// Fills a fresh value from the given XML node through Constants.LoadObjectAsXML.
		/// </summary>
		public CDatasource(XmlNode dsNode)
		{	
			_dsValue = new WmDataSourceValue();
			Constants.LoadObjectAsXML(dsNode, _dsValue);
		}		

		[ReadOnly(false)]
		[Browsable(false)]
		public string TimeZoneOffset
		{
			get
			{
				// The offset is taken as minutes, so 90 gives a span returned as "1.5" and -300
				// gives "-5". The decimal separator follows the current culture.
				TimeSpan span = new TimeSpan(0, this._dsValue.currentTimeZoneOffset, 0);
				return span.TotalHours.ToString();
			}
		}
		
		[ReadOnly(false)]
		[Browsable(false)]
		public WmDataSourceValue WmDSV
		{
			get{return _dsValue;}
			set
			{
				// EditLock is raised while the value is swapped and then restored to its earlier
				// state. A caller that already held the lock keeps it, and one that did not is
				// left unlocked.
				bool lockStatus = EditLock;
				EditLock = true;
				_dsValue = value; 				
				EditLock = lockStatus;
			}
		}

		[Browsable(false)]
		[ReadOnly(false)]
		public WmDataSourcePk WmDSPK
		{
			get{return _dsValue.dataSourcePk;}
		}
		
		[GlobalizedCategory("catDatasource")]
		[Browsable(true)]
		[ReadOnly(false)]
		public string Name
		{
			get{return _dsValue.name;}
			set{_dsValue.name = value;}
		}

		[Browsable(true)]
		[GlobalizedCategory("catDatasource")]
		[ReadOnly(false)]
		public string Description
		{
			get{return _dsValue.description;}	
			set{_dsValue.description = value;}
		}

		[GlobalizedCategory("catDatasource")]
		[ReadOnly(false)]
		[Browsable(true)]
		public string Hostname
		{
			get{return _dsValue.hostName;}	
			set{_dsValue.hostName = value;}
		}

		[GlobalizedCategory("catDatasource")]
		[ReadOnly(false)]
		[Browsable(true)]
		public string FXDSPort
		{
			get{return _dsValue.fxDsPort;}	
			set{_dsValue.fxDsPort = value;}
		}

		[GlobalizedCategory("catDatasource")]
		[ReadOnly(false)]
		[Browsable(true)]
		public string WmPMAdminPort
		{
			get{return _dsValue.wmpmAdminPort;}	
			set{_dsValue.wmpmAdminPort = value;}
		}
		
		/// <summary>
		/// Shown read-only in the grid, but the setters of DBHostname, DBPort and DBSID assign it
		/// with a rebuilt URL.
		/// </summary>
		[ReadOnly(true)]
		[Browsable(true)]
		[GlobalizedCategory("catDatabase")]
		public string JDBCUrl
		{
			get{return _dsValue.JDBCUrl;}	
			set{_dsValue.JDBCUrl = value;}
		}
		
		[Browsable(true)]
		[ReadOnly(false)]
		[GlobalizedCategory("catDatabase")]
		public string DBUser
		{
			get{return _dsValue.dbUser;}	
			set{_dsValue.dbUser = value;}
		}
		
		[Browsable(true)]
		[GlobalizedCategory("catDatabase")]
		[ReadOnly(false)]
		public string DBPassword
		{
			get{return _dsValue.dbPassword;}	
			set{_dsValue.dbPassword = value;}
		}

		[ReadOnly(false)]
		[Browsable(true)]
		[GlobalizedCategory("catDatabase")]
		public string DBHostname
		{
			// Each setter rebuilds the URL from the new part plus the other two as currently
			// parsed. With "jdbc:oracle:thin:@db1:1521:ORCL", setting DBPort to "1522" yields
			// "jdbc:oracle:thin:@db1:1522:ORCL".
			get{return ParseDBHostname(JDBCUrl);}
			set{JDBCUrl = MakeJDBCConnectionString(value, DBPort, DBSID);}
		}

		[GlobalizedCategory("catDatabase")]
		[ReadOnly(false)]
		[Browsable(true)]
		public string DBPort
		{
			get{return ParseDBPort(JDBCUrl);}	
			set{JDBCUrl = MakeJDBCConnectionString(DBHostname, value, DBSID);}
		}

		[ReadOnly(false)]
		[Browsable(true)]
		[GlobalizedCategory("catDatabase")]
		public string DBSID
		{
			get{return ParseDBSID(JDBCUrl);}	
			set{JDBCUrl = MakeJDBCConnectionString(DBHostname, DBPort, value);}
		}

		public bool EnterpriseServer
		{
			get{return _dsValue.enterpriseServer;}
		}

		public static string MakeJDBCConnectionString(string DBHostname, string DBPort, string DBSID )
		{
			return "jdbc:oracle:thin:@" + DBHostname + ":" + DBPort + ":" + DBSID;
		}

		private string ParseDBHostname(string connectionString)
		{			
			// Everything up to and including the first '@' is dropped. With no '@', IndexOf gives
			// -1 and Remove(0, 0) keeps the whole string. The rest is split on ':', so
			// "db1:1521:ORCL" yields host "db1". A null JDBCUrl throws here.
			int atIndex = connectionString.IndexOf("@");
			string tAddress = connectionString.Remove(0, atIndex+1);
			string[] dbParams = tAddress.Split(":".ToCharArray());
			if(dbParams.Length > 0)
				return dbParams[0];
			return ""; 
		}

		private string ParseDBPort(string connectionString)
		{
			int atIndex = connectionString.IndexOf("@");
			string tAddress = connectionString.Remove(0, atIndex+1);
			string[] dbParams = tAddress.Split(":".ToCharArray());
			// The port is the second ':'-separated part, and fewer parts yield an empty string.
			if(dbParams.Length > 1)
				return dbParams[1];
			return ""; 
		}

		private string ParseDBSID(string connectionString)
		{			
			int atIndex = connectionString.IndexOf("@");
			string tAddress = connectionString.Remove(0, atIndex+1);
			string[] dbParams = tAddress.Split(":".ToCharArray());
			// The SID is the third part, and any further parts are ignored.
			if(dbParams.Length > 2)
				return dbParams[2];
			return ""; 
		}

		[ReadOnly(false)]
		[Browsable(false)]
		public Color BackgroundColor
		{
			get
			{
				// Enterprise status wins over local. An enterprise datasource gets its own color;
				// otherwise the datasource color is lightened by 20 for local ones and darkened by
				// 20 for the rest.
				if(_dsValue.enterpriseServer)
					return IxveMex.eADMIT.Common.Constants.EnterpriseDatasourceColor;
				else if (_dsValue.local)
					return ColorUtil.LightColor(IxveMex.eADMIT.Common.Constants.DatasourceColor, 20);
				else
					return ColorUtil.DarkColor(IxveMex.eADMIT.Common.Constants.DatasourceColor, 20);
			}
		}

		private static XmlSerializer _serializer = null;
		private static XmlSerializer Serializer()
		{
			// Built once and then reused. The XmlIgnore override on dataSourcePk means written XML
			// carries no key, and a deserialized value gets none from the XML.
			if (_serializer == null)
			{				
				XmlAttributeOverrides overrides = new XmlAttributeOverrides();
				Constants.SetXmlIgnoreOverride(overrides, typeof(WmDataSourceValue), "dataSourcePk");
				_serializer = new XmlSerializer(typeof(WmDataSourceValue), overrides);
			}
			return _serializer;
		}
	
		public void Serialize(XmlTextWriter writer)
		{
			// Failures are logged and swallowed, so the writer may hold partial output and the
			// caller sees no exception.
			try
			{
				XmlSerializer serializer = Serializer();
				serializer.Serialize(writer, _dsValue);
			}
			catch(Exception e)
			{
				CDiagnostics.WriteLine("CDatasource.Serialize", e.Message, CDiagnostics.DiagnosticLevel.Error);				
			}
		}

		public void Deserialize(XmlTextReader reader)
		{
			// Unlike Serialize, errors reach the caller. On success the wrapped value is replaced
			// by the newly read instance.
			XmlSerializer serializer = Serializer();
			_dsValue = (WmDataSourceValue) serializer.Deserialize(reader);					
		}
	}
}
