/*
 * Wraps a web-service data source record so its fields can be edited as properties, and keeps a
 * string-keyed typed collection of such wrappers. A CDatasource gets its record from the web
 * service, from an XML node, or later through WmDSV or Deserialize, and every property reads and
 * writes that one held record. The database host, port and SID are not stored on their own. They
 * are parsed from the JDBC URL on each read and rebuilt into it on each write. Serialize and
 * Deserialize share one cached XmlSerializer. CDatasources forwards to an inner Hashtable, and
 * CDatasourcesEnumerator walks that table with typed keys and values.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime;
using System.Xml;
using System.Xml.Serialization;
using IxveMex.eADMIT.Common;
using IxveMex.UtilityLibrary.General;
using IxveMex.eADMIT.Editors_v2.WebServices.WmDataSource;

namespace IxveMex.eADMIT.Editors_v2
{
	#region CDatasource
	/// <summary>
	/// Defines the attributes of a Datasource meta-data object
	/// </summary>
	[GlobalizedObject("IxveMex.eADMIT.Common.Resources.CDatasource")]
	public class CDatasource : CBaseDataAPI
	{
		/// <summary>
		/// The parameterless constructor leaves this unassigned, so WmDSV or Deserialize must fill
		/// it before any property is used.
		/// </summary>
		private WmDataSourceValue _dsValue;

		public CDatasource()
		{
		}

		/// <summary>
		/// Webservies constructor
		/// </summary>
		public CDatasource(WmDataSourceValue dsValue)
		{
			_dsValue = dsValue;
		}

		/// <summary>
		/// XmlDocument constructor
		/// </summary>
		/// <param name="dsNode"></param>
		public CDatasource(XmlNode dsNode)
		{
			_dsValue = new WmDataSourceValue();
			// Starts from a fresh record and lets Constants.LoadObjectAsXML populate it from
			// dsNode.
			Constants.LoadObjectAsXML(dsNode,_dsValue);
		}

		#region Browseable properties
		[Browsable(false), ReadOnly(false)]
		public string TimeZoneOffset
		{
			get
			{
				// currentTimeZoneOffset is taken as minutes: 90 gives a span of 1.5 hours,
				// returned as "1.5" formatted with the current culture.
				TimeSpan offset = new TimeSpan(0,_dsValue.currentTimeZoneOffset,0);
				return offset.TotalHours.ToString();
			}
		}

		[Browsable(false), ReadOnly(false)]
		public WmDataSourceValue WmDSV
		{
			get { return _dsValue; }
			set 
			{ 
				//The set is required for the serialzation to work for this container property. Not good!
				bool tmpVal = EditLock;
				EditLock = true;
				_dsValue = value;
				EditLock = tmpVal;
			}
		}

		[Browsable(false), ReadOnly(false)]
		public WmDataSourcePk WmDSPK
		{
			get { return _dsValue.dataSourcePk; }
		}

		[Browsable(true), ReadOnly(false),GlobalizedCategory("catDatasource")]
		public string Name
		{
			get { return _dsValue.name; }
			set 
			{ 
				_dsValue.name = value;
			}
		}
		
		[Browsable(true), ReadOnly(false),GlobalizedCategory("catDatasource")]
		public string Description
		{
			get { return _dsValue.description; }
			set { _dsValue.description = value; }
		}

		[Browsable(true), ReadOnly(false), GlobalizedCategory("catDatasource")]
		public string Hostname
		{
			get { return _dsValue.hostName; }
			set { _dsValue.hostName = value; }
		}

		[Browsable(true), ReadOnly(false), GlobalizedCategory("catDatasource")]
		public string FXDSPort
		{
			get { return _dsValue.fxDsPort; }
			set { _dsValue.fxDsPort = value; }
		}

		[Browsable(true), ReadOnly(false), GlobalizedCategory("catDatasource")]
		public string WmPMAdminPort
		{
			get { return _dsValue.wmpmAdminPort; }
			set { _dsValue.wmpmAdminPort = value; }
		}

		/// <summary>
		/// ReadOnly(true) keeps this out of direct editing in a property grid; DBHostname, DBPort
		/// and DBSID write it through their setters instead.
		/// </summary>
		[Browsable(true), ReadOnly(true), GlobalizedCategory("catDatabase")]
		public string JDBCUrl
		{
			get { return _dsValue.JDBCUrl; }
			set { _dsValue.JDBCUrl = value; }
		}

		[Browsable(true), ReadOnly(false),GlobalizedCategory("catDatabase")]
		public string DBUser
		{
			get { return _dsValue.dbUser; }
			set 
			{ 
				_dsValue.dbUser= value;
			}
		}

		[Browsable(true), ReadOnly(false), GlobalizedCategory("catDatabase")]
		public string DBPassword
		{
			get { return _dsValue.dbPassword; }
			set { _dsValue.dbPassword = value; }
		}

		[Browsable(true), ReadOnly(false), GlobalizedCategory("catDatabase")]
		public string DBHostname
		{
			get { return ParseDBHostname(this.JDBCUrl); }
			set { JDBCUrl = MakeJDBCConnectionString(value,DBPort,DBSID); }
		}

		[Browsable(true), ReadOnly(false), GlobalizedCategory("catDatabase")]
		public string DBPort
		{
			get { return ParseDBPort(this.JDBCUrl); }
			set { JDBCUrl = MakeJDBCConnectionString(DBHostname,value,DBSID); }
		}

		[Browsable(true), ReadOnly(false), GlobalizedCategory("catDatabase")]
		public string DBSID
		{
			get { return ParseDBSID(this.JDBCUrl); }
			set { JDBCUrl = MakeJDBCConnectionString(DBHostname,DBPort,value); }
		}

		public bool EnterpriseServer
		{
			get { return _dsValue.enterpriseServer; }
		}

		#endregion Browseable properties

		public static string MakeJDBCConnectionString(string DBHostname, string DBPort, string DBSID)
		{
			return "jdbc:oracle:thin:@" + DBHostname + ":" + DBPort + ":" + DBSID;
		}

		/// <summary>
		/// Drops everything up to and including the first '@' and splits the rest on ':', and the
		/// host is the first piece. Without an '@', IndexOf gives -1, nothing is removed, and the
		/// piece comes from the whole string. Null or empty input returns an empty string here and
		/// in the port and SID parsers.
		/// </summary>
		private string ParseDBHostname(string connectionString)
		{
			if ((connectionString != null) && (connectionString != ""))
			{
				int index = connectionString.IndexOf('@');
				string hostString = connectionString.Remove(0,index+1);
				string[] split = hostString.Split(':');
				if (split.Length >0) 
				{
					return split[0];
				}
			}
			return "";
		}

		/// <summary>
		/// The port is the second piece after the '@'. A URL holding only a host, such as
		/// "...@db1", has one piece and returns an empty string.
		/// </summary>
		private string ParseDBPort(string connectionString)
		{
			if ((connectionString != null) && (connectionString !=""))
			{
				int index = connectionString.IndexOf('@');
				string hostString = connectionString.Remove(0,index+1);
				string[] split = hostString.Split(':');
				if (split.Length > 1) 
				{
					return split[1];
				}
			}
			return "";
		}

		private string ParseDBSID(string connectionString)
		{
			if ((connectionString != null) && (connectionString !="" ))
			{
				int index = connectionString.IndexOf('@');
				string hostString = connectionString.Remove(0,index+1);
				string[] split = hostString.Split(':');
				if (split.Length > 2) 
				{
					return split[2];
				}
			}
			return "";
		}

		/// <summary>
		/// Enterprise status wins over local: an enterprise source gets its own color even when
		/// local is set. Otherwise the shared datasource color goes to ColorUtil.LightColor for
		/// local sources or ColorUtil.DarkColor for the rest, each with 20.
		/// </summary>
		[Browsable(false), ReadOnly(false)]
		public System.Drawing.Color BackgroundColor
		{
			get
			{
				if(_dsValue.enterpriseServer)
				{
					return Constants.EnterpriseDatasourceColor;
				}
				else 
				
				if(_dsValue.local)
					return ColorUtil.LightColor(Constants.DatasourceColor,20);
				else 
					return ColorUtil.DarkColor(Constants.DatasourceColor,20);
			}
		}

		/// <summary>
		/// Built once on first use and then reused. XmlSerializer instances created with attribute
		/// overrides are not cached by the framework, so building one per call would generate a new
		/// serialization assembly each time.
		/// </summary>
		static XmlSerializer _serializer = null;
		private static XmlSerializer Serializer()
		{
			if(_serializer == null)
			{
				XmlAttributeOverrides xmlOverrides = new XmlAttributeOverrides();  
				// The override set here for dataSourcePk applies to writing and reading alike,
				// since Serialize and Deserialize use this one instance.
				Constants.SetXmlIgnoreOverride(xmlOverrides,typeof(WmDataSourceValue),"dataSourcePk");

				_serializer = new XmlSerializer(typeof(WmDataSourceValue),xmlOverrides);
			}
			return _serializer;
		}

		/// <summary>
		/// Serialize this object to a file in XML format.
		/// </summary>
		public void Serialize(XmlTextWriter writer)
		{
			try
			{
				XmlSerializer serializer = CDatasource.Serializer();
				serializer.Serialize(writer,_dsValue);
			}
			catch (Exception ex)
			{
				// A failed write is logged and then passed on to the caller, since the output is
				// incomplete.
				Common.CDiagnostics.WriteLine("CDatasource.Serialize", ex.Message, Common.CDiagnostics.DiagnosticLevel.Critical);
				throw;
			}
		}

		/// <summary>
		/// Deserialize from XML format and initialize this object.
		/// </summary>
		public void Deserialize(XmlTextReader reader)
		{
			XmlSerializer serializer = CDatasource.Serializer();
			// Replaces the whole record. Unlike Serialize, a failure here is not logged, and
			// because the assignment never runs, the previous record stays in place.
			_dsValue = (WmDataSourceValue)serializer.Deserialize(reader);	
		}
	}
	#endregion CDatasource

	#region CDatasources
	/// <summary>
	/// A typed dictionary from string keys to CDatasource that forwards to innerHash. The explicit
	/// IDictionary members cast their arguments, so a non-string key or a non-CDatasource value
	/// throws InvalidCastException.
	/// </summary>
	public class CDatasources : IDictionary, ICollection, System.Collections.IEnumerable, ICloneable 
	{
		protected System.Collections.Hashtable innerHash;

		public CDatasources()
		{
			innerHash = new System.Collections.Hashtable();
		}

		public CDatasources(CDatasources original)
		{
			// Copies the entries into a new table, but the CDatasource objects themselves are
			// shared with original.
			innerHash = new System.Collections.Hashtable(original.innerHash);
		}

		public CDatasources(System.Collections.IDictionary dictionary)
		{
			innerHash = new System.Collections.Hashtable(dictionary);
		}

		public CDatasources(int capacity)
		{
			innerHash = new System.Collections.Hashtable(capacity);
		}

		public CDatasources(System.Collections.IDictionary dictionary, float loadFactor)
		{
			innerHash = new System.Collections.Hashtable(dictionary, loadFactor);
		}

		public CDatasources(IHashCodeProvider codeProvider, IComparer comparer)
		{
			innerHash = new System.Collections.Hashtable(codeProvider, comparer);
		}

		public CDatasources(int capacity, int loadFactor)
		{
			innerHash = new System.Collections.Hashtable(capacity, loadFactor);
		}

		public CDatasources(IDictionary dictionary, IHashCodeProvider codeProvider, IComparer comparer)
		{
			innerHash = new System.Collections.Hashtable(dictionary, codeProvider, comparer);
		}

		public CDatasources(int capacity, IHashCodeProvider codeProvider, IComparer comparer)
		{
			innerHash = new System.Collections.Hashtable(capacity, codeProvider, comparer);
		}

		public CDatasources(IDictionary dictionary, float loadFactor, IHashCodeProvider codeProvider, IComparer comparer)
		{
			innerHash = new System.Collections.Hashtable(dictionary, loadFactor, codeProvider, comparer);
		}

		public CDatasources(int capacity, float loadFactor, IHashCodeProvider codeProvider, IComparer comparer)
		{
			innerHash = new System.Collections.Hashtable(capacity, loadFactor, codeProvider, comparer);
		}

		public CDatasourcesEnumerator GetEnumerator()
		{
			return new CDatasourcesEnumerator(this);
		}

		System.Collections.IDictionaryEnumerator System.Collections.IDictionary.GetEnumerator()
		{
			return new CDatasourcesEnumerator(this);
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		public void Remove(string key)
		{
			innerHash.Remove(key);
		}

		void IDictionary.Remove(object key)
		{
			Remove((string)key);
		}

		public bool Contains(string key)
		{
			return innerHash.Contains(key);
		}

		bool IDictionary.Contains(object key)
		{
			return Contains((string)key);
		}

		public void Clear()
		{
			innerHash.Clear();
		}

		public void Add(string key, CDatasource value)
		{
			// Hashtable.Add throws ArgumentException for a key already present, whereas the
			// indexer setter overwrites it.
			innerHash.Add(key, value);
		}

		void IDictionary.Add(object key, object value)
		{
			Add((string)key, (CDatasource)value);
		}

		public bool IsReadOnly
		{
			get { return innerHash.IsReadOnly; }
		}

		public CDatasource this[string key] 
		{
			// A missing key gives null rather than an exception.
			get { return (CDatasource)innerHash[key]; }
			set { innerHash[key] = value; }
		}

		object IDictionary.this[object key] 
		{
			get { return this[(string)key]; }
			set { this[(string)key] = (CDatasource)value; }
		}

		public System.Collections.ICollection Values 
		{
			get { return innerHash.Values; }
		}

		public System.Collections.ICollection Keys 
		{
			get { return innerHash.Keys; }
		}

		public bool IsFixedSize 
		{
			get { return innerHash.IsFixedSize; }
		}

		public void CopyTo(Array array, int index)
		{
			innerHash.CopyTo(array, index);
		}

		public bool IsSynchronized 
		{
			get { return innerHash.IsSynchronized; }
		}

		public int Count 
		{
			get { return innerHash.Count; }
		}

		public Object SyncRoot 
		{
			get { return innerHash.SyncRoot; }
		}

		public CDatasources Clone()
		{
			CDatasources res = new CDatasources(new System.Collections.CaseInsensitiveHashCodeProvider(),
				new System.Collections.CaseInsensitiveComparer());
			// Hashtable.Clone is shallow, so both collections hold the same CDatasource objects
			// and edits through either show in both.
			res.innerHash = (System.Collections.Hashtable)innerHash.Clone();
			return res;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		public bool ContainsKey(string key)
		{
			return innerHash.ContainsKey(key);
		}

		public bool ContainsValue(CDatasource value)
		{
			return innerHash.ContainsValue(value);
		}

		public static CDatasources Synchronized(CDatasources nonSync)
		{
			CDatasources res = new CDatasources();
			// The wrapper shares nonSync's table, so both see the same entries, but only access
			// through the returned object is locked.
			res.innerHash = System.Collections.Hashtable.Synchronized(nonSync.innerHash);
			return res;
		}

		/// <summary>
		/// Lets CDatasourcesEnumerator reach the table directly.
		/// </summary>
		internal System.Collections.Hashtable InnerHash
		{
			get{ return this.innerHash;}
		}
	}


	#region CDatasourcesEnumerator
	/// <summary>
	/// Walks the inner Hashtable in its hash order, not insertion or key order. As with any
	/// Hashtable enumerator, adding, removing or replacing entries during a walk makes MoveNext
	/// throw InvalidOperationException.
	/// </summary>
	public class CDatasourcesEnumerator : System.Collections.IDictionaryEnumerator, System.Collections.IEnumerator
	{
		private System.Collections.IDictionaryEnumerator innerEnumerator;
		internal CDatasourcesEnumerator(CDatasources enumerable)
		{
			innerEnumerator = enumerable.InnerHash.GetEnumerator();
		}

		public string Key
		{
			get{ return (string)innerEnumerator.Key;}
		}

		object System.Collections.IDictionaryEnumerator.Key
		{
			get{ return this.Key;}
		}

		public CDatasource Value
		{
			get{ return (CDatasource)innerEnumerator.Value;}
		}

		object System.Collections.IDictionaryEnumerator.Value
		{
			get{ return this.Value;}
		}

		public System.Collections.DictionaryEntry Entry
		{
			get{ return innerEnumerator.Entry;}
		}

		public void Reset() 
		{
			innerEnumerator.Reset();
		}

		public bool MoveNext()
		{
			return innerEnumerator.MoveNext();
		}

		public Object Current 
		{
			// Returns the inner entry boxed as a DictionaryEntry, not the typed Value.
			get { return innerEnumerator.Current; }
		}
	}
	#endregion CDatasourcesEnumerator

	#endregion CDatasources
}
