/*
 * Wraps a data source record from the web service in an editable object whose attributed
 * properties feed a property grid, and keeps a string-keyed collection of such objects. Most
 * properties read and write fields of the wrapped value directly. The database host, port and SID
 * are parsed out of one JDBC URL and rebuilt into it, so each of their setters rewrites that URL.
 * The wrapped value is written to and read from XML through one shared serializer that leaves out
 * its primary key. The collection forwards to an inner Hashtable and hands out a typed enumerator
 * over it.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v3.WebServices.WmDataSource;
using IxveMex.UtilityLibrary.General;

namespace IxveMex.eADMIT.Editors_v3
{
	[GlobalizedObjectAttribute("IxveMex.eADMIT.Common.Resources.CDatasource")]
	public class CDatasource:CBaseDataAPI
	{
	    /// <summary>
	    /// Every property reads through this value, so it is null after the parameterless
	    /// constructor and each getter then throws until WmDSV or Deserialize sets it.
	    /// </summary>
	    WmDataSourceValue _dsValue;

        public CDatasource():base()
        {
        }

        public CDatasource(WmDataSourceValue dsValue):base()
        {
            _dsValue = dsValue;
        }

        public CDatasource(XmlNode dsNode):base()
        {
            _dsValue = new WmDataSourceValue();
            Constants.LoadObjectAsXML(dsNode,_dsValue);
        }

		#region propertys
        [Browsable(false),
        ReadOnly(false)]
        public string TimeZoneOffset
        {
            get
            {
                // The offset is held as whole minutes; for example 90 becomes a TimeSpan of 1.5
                // hours and returns "1.5", and -330 returns "-5.5", formatted with the current
                // culture.
                TimeSpan tspan = new TimeSpan(0, _dsValue.currentTimeZoneOffset, 0);
                return tspan.TotalHours.ToString();
            }
        }

		[ReadOnly(false),
		Browsable(false)]
        public WmDataSourceValue WmDSV
        {
            get{return _dsValue;}
		    set
		    {
			    // The lock state in force before the swap is saved and put back afterwards, so a
			    // caller that had the object locked keeps it locked after the assignment.
			    bool lockedState = this.EditLock; 
			    this.EditLock =  true;
			    this._dsValue = value;
			    this.EditLock =  lockedState;
            }
        }

	    [ReadOnly(false),
	    Browsable(false)]
	    public WmDataSourcePk WmDSPK 
	    {
	        get{return _dsValue.dataSourcePk;}
	    }

	    [ReadOnly(false),
	    Browsable(true),
	    GlobalizedCategoryAttribute("catDatasource")]
	    public string Name 
        {
            get{return _dsValue.name;}
            set{this._dsValue.name = value;}
        }
	    
	    [ReadOnly(false),
	    Browsable(true),
	    GlobalizedCategoryAttribute("catDatasource")]
	    public string Description 
	    {
	        get{return _dsValue.description;}
	        set{this._dsValue.description = value;}
	    }

	    [ReadOnly(false),
	    Browsable(true),
	    GlobalizedCategoryAttribute("catDatasource")]
	    public string Hostname
	    {
	        get{return _dsValue.hostName;}
	        set{this._dsValue.hostName = value;}
	    }
        
	    [ReadOnly(false),
	    Browsable(true),
	    GlobalizedCategoryAttribute("catDatasource")]
	    public string FXDSPort
	    {
	        get{return _dsValue.fxDsPort;}
	        set{this._dsValue.fxDsPort = value;}
	    }

	    [ReadOnly(false),
	    Browsable(true),
	    GlobalizedCategoryAttribute("catDatasource")]
        public string WmPMAdminPort
	    {
	        get{return _dsValue.wmpmAdminPort;}
	        set{this._dsValue.wmpmAdminPort = value;}
	    }
		
		/// <summary>
		/// Shown read-only in the grid; the URL is edited through DBHostname, DBPort and DBSID
		/// below, which all write this property.
		/// </summary>
		[ReadOnly(true),
        Browsable(true),
		GlobalizedCategoryAttribute("catDatabase")]
        public string JDBCUrl
        {
            get{return _dsValue.JDBCUrl;}
            set{this._dsValue.JDBCUrl = value;}
        }

	    [ReadOnly(false),
	    Browsable(true),
		GlobalizedCategoryAttribute("catDatabase")]
        public string DBUser
	    {
	        get{return _dsValue.dbUser;}
	        set{this._dsValue.dbUser = value;}
	    }

	    [ReadOnly(false),
	    Browsable(true),
	    GlobalizedCategoryAttribute("catDatabase")]
	    public string DBPassword
	    {
	        get{return _dsValue.dbPassword;}
	        set{this._dsValue.dbPassword = value;}
	    }

	    [ReadOnly(false),
	    Browsable(true),
	    GlobalizedCategoryAttribute("catDatabase")]
        public string DBHostname
	    {
	        get{return ParseDBHostname(this.JDBCUrl);}
	        // Each of these three setters rebuilds the whole URL from the new part plus the other
	        // two parsed from the current URL; for example with a URL ending in "@h:1521:S",
	        // setting DBPort to "1522" gives one ending in "@h:1522:S". With an empty URL the
	        // other parts parse as empty, so setting only the host yields one ending in "@host::".
	        set{this.JDBCUrl = MakeJDBCConnectionString(value,this.DBPort,this.DBSID);}
	    }

	    [ReadOnly(false),
	    Browsable(true),
	    GlobalizedCategoryAttribute("catDatabase")]
        public string DBPort
	    {
	        get{return ParseDBPort(this.JDBCUrl);}
	        set{this.JDBCUrl = MakeJDBCConnectionString(this.DBHostname, value,this.DBSID);}
	    }

	    [ReadOnly(false),
	    Browsable(true),
	    GlobalizedCategoryAttribute("catDatabase")]
	    public string DBSID 
	    {
	        get{return ParseDBSID(this.JDBCUrl);}
	        set{this.JDBCUrl = MakeJDBCConnectionString(this.DBHostname,this.DBPort,value);}
	    }

	    public bool EnterpriseServer
	    {
	        get{return _dsValue.enterpriseServer;}
	    }

		public static string MakeJDBCConnectionString(string DBHostname, string DBPort, string DBSID)
		{
			// Builds the thin JDBC form prefix@host:port:sid by plain concatenation; no part is
			// checked, so a colon inside a part shifts what the parsers below read back.
			return "jdbc:oracle:thin:@" + DBHostname + ":" + DBPort + ":" + DBSID;
		}

		private string ParseDBHostname(string connectionString)
		{
			if(connectionString != null && connectionString != "")
			{
                int atIndex = connectionString.IndexOf("@");
                
                string data = connectionString.Remove(0, atIndex+1);

                string[] strings = data.Split(":".ToCharArray());
                if(strings.Length > 0)
                    return strings[0];
			}

            return "";
		}

		private string ParseDBPort(string connectionString)
		{
			if(connectionString != null && connectionString != "")
			{
                int atIndex = connectionString.IndexOf("@");
                
                string data = connectionString.Remove(0, atIndex+1);

                string[] strings = data.Split(":".ToCharArray());
                if(strings.Length > 1)
                    return strings[1];
			}

			return "";
		}

		private string ParseDBSID(string connectionString)
		{
			if(connectionString != null && connectionString != "")
			{
                int atIndex = connectionString.IndexOf("@");
                
                string data = connectionString.Remove(0, atIndex+1);

                string[] strings = data.Split(":".ToCharArray());
                if(strings.Length > 2)
                    return strings[2];
			}

			return "";
		}

        [ReadOnly(false),
        Browsable(false)]
        public Color BackgroundColor
        {
            get
            {
                // Enterprise servers take precedence over the local flag; otherwise local data
                // sources get the base colour lightened by 20 and all others the base colour
                // darkened by 20.
                if (_dsValue.enterpriseServer)
                    return Constants.EnterpriseDatasourceColor;
                else if (_dsValue.local)
                    return ColorUtil.LightColor(Constants.DatasourceColor, 20);
                else
                    return ColorUtil.DarkColor(Constants.DatasourceColor, 20);
            }
        }
		#endregion

		#region Serialize/Deserialize
		/// <summary>
		/// Built on first use and then shared by every instance for both serializing and
		/// deserializing.
		/// </summary>
		private static XmlSerializer _serializer = null;
			
		private static XmlSerializer Serializer()
		{
			if (_serializer == null)
			{
				XmlAttributeOverrides xOver = new XmlAttributeOverrides();
				// The override makes the serializer skip dataSourcePk, so written XML carries no
				// key and a deserialized value does not get one from the XML.
				Constants.SetXmlIgnoreOverride(xOver, typeof(WmDataSourceValue), "dataSourcePk");

				_serializer = new XmlSerializer(typeof(WmDataSourceValue), xOver);
			}
			return _serializer;
		}
	
		/// <summary>
		/// Errors are logged and then passed on, so the caller knows that the output is incomplete.
		/// </summary>
		public void Serialize(XmlTextWriter writer)
		{
			try
			{
				XmlSerializer xmlS = Serializer();
				xmlS.Serialize(writer, this._dsValue);
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("CDatasource.Serialize", ex.Message,CDiagnostics.DiagnosticLevel.ERROR);
				throw;
			}
		}

		public void Deserialize(XmlTextReader reader)
		{
			XmlSerializer xmlS = Serializer();
			// Replaces the wrapped value outright without touching EditLock, unlike the WmDSV
			// setter; if XmlSerializer throws on the reader's content, the assignment does not
			// happen and the old value stays.
			_dsValue = (WmDataSourceValue)xmlS.Deserialize(reader);
		}
		#endregion

	}

	#region CDatasources
	/// <summary>
	/// Typed wrapper over a Hashtable from string keys to CDatasource objects. Each public member
	/// forwards to innerHash, and each explicit IDictionary member casts its arguments and calls
	/// the typed one, so a key or value of another type throws InvalidCastException.
	/// </summary>
	public class CDatasources:IDictionary, ICloneable
	{	
		public CDatasources()
		{
			innerHash = new Hashtable();
		}
		
		public CDatasources(CDatasources original)
		{	
			// Copies the entries into a new table using the default key comparison, whatever
			// comparer the original used; the CDatasource objects themselves are shared, not
			// copied.
			innerHash = new Hashtable(original.innerHash);
		}
		
		public CDatasources(IDictionary dictionary)
		{	
			innerHash = new Hashtable(dictionary);
		}
		
		public CDatasources(int capacity)
		{	
			innerHash = new Hashtable(capacity);
		}
				
		public CDatasources(IDictionary dictionary, float loadFactor)
		{	
			innerHash = new Hashtable(dictionary, loadFactor);
		}
		
		public CDatasources(IHashCodeProvider codeProvider, IComparer comparer)
		{	
			innerHash = new Hashtable(codeProvider, comparer);
		}
		
		public CDatasources(int capacity, int loadFactor)
		{	
			innerHash = new Hashtable(capacity, loadFactor);
		}
		
		public CDatasources(IDictionary dictionary, IHashCodeProvider codeProvider, IComparer comparer)
		{	
			innerHash = new Hashtable(dictionary, codeProvider, comparer);
		}
		
		public CDatasources(int capacity, IHashCodeProvider codeProvider, IComparer comparer)
		{	
			innerHash = new Hashtable(capacity, codeProvider, comparer);
		}
		
		public CDatasources(IDictionary dictionary, float loadFactor, IHashCodeProvider codeProvider, IComparer comparer)
		{	
			innerHash = new Hashtable(dictionary, loadFactor, codeProvider, comparer);
		}
		
		public CDatasources(int capacity, float loadFactor, IHashCodeProvider codeProvider, IComparer comparer)
		{	
			innerHash = new Hashtable(capacity, loadFactor, codeProvider, comparer);
		}
		
		public CDatasourcesEnumerator GetEnumerator()
		{
			return new CDatasourcesEnumerator(this);
		}
		
		IDictionaryEnumerator IDictionary.GetEnumerator()
		{
			return new CDatasourcesEnumerator(this);
		}
		
		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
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
			// indexer setter replaces the existing entry.
			innerHash.Add(key, value);
		}
		
		void IDictionary.Add(object key, object value)
		{
			Add((string)key, (CDatasource)value);
		}
		
		public bool IsReadOnly
		{
			get
			{
				return innerHash.IsReadOnly;
			}
		}
		
		public CDatasource this[string key]
		{
			get
			{
				// A missing key yields null rather than an exception.
				return (CDatasource)innerHash[key];
			}
			set
			{
				innerHash[key] = value;
			}
		}
		
		object IDictionary.this[object key]
		{
			get
			{
				return this[(string)key];
			}
			set
			{
				this[(string)key] = (CDatasource)value;
			}
		}
		
		public ICollection Values
		{
			get
			{
				return innerHash.Values;
			}
		}
		
		public ICollection Keys
		{
			get
			{
				return innerHash.Keys;
			}
		}
		
		public bool IsFixedSize
		{
			get
			{
				return innerHash.IsFixedSize;
			}
		}
		
		public void CopyTo(Array array, int index)
		{
			innerHash.CopyTo(array, index);
		}
		
		public bool IsSynchronized
		{
			get
			{
				return innerHash.IsSynchronized;
			}
		}
		
		public int Count
		{
			get
			{
				return innerHash.Count;
			}
		}
		
		public object SyncRoot
		{
			get
			{
				return innerHash.SyncRoot;
			}
		}
		
		public CDatasources Clone()
		{
			// The case-insensitive table built here is replaced by a clone of the inner table on
			// the next line, so the copy keeps the original's key comparison. The clone is
			// shallow, so both collections share the same CDatasource objects.
			CDatasources copy = new CDatasources(new CaseInsensitiveHashCodeProvider(), new CaseInsensitiveComparer());
			copy.innerHash = (Hashtable)innerHash.Clone();
			return copy;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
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
			CDatasources sync = new CDatasources();
			// The wrapper shares the same inner table as nonSync, so changes through either are
			// seen by both; only access through the returned object is synchronized.
			sync.innerHash = Hashtable.Synchronized(nonSync.innerHash);
			return sync;
		}
		
		internal Hashtable InnerHash
		{
			get
			{
				return innerHash;
			}
		}
		protected Hashtable innerHash;
		
	}
	
	/// <summary>
	/// Typed view over the inner Hashtable's enumerator. Entries come in the table's own order, and
	/// changing the collection during enumeration makes the next MoveNext throw.
	/// </summary>
	public class CDatasourcesEnumerator: IDictionaryEnumerator
	{
		internal CDatasourcesEnumerator(CDatasources enumerable)
		{	
			innerEnumerator = enumerable.InnerHash.GetEnumerator();
		}
		
		public string Key
		{
			get
			{
				return (string)innerEnumerator.Key;
			}
		}
		
		object IDictionaryEnumerator.Key
		{
			get
			{
				return Key;
			}
		}
		
		public CDatasource Value
		{
			get
			{
				return (CDatasource)innerEnumerator.Value;
			}
		}
		
		object IDictionaryEnumerator.Value
		{
			get
			{
				return Value;
			}
		}
		
		public DictionaryEntry Entry
		{
			get
			{
				return innerEnumerator.Entry;
			}
		}
		
		public void Reset()
		{
			innerEnumerator.Reset();
		}
		
		public bool MoveNext()
		{
			return innerEnumerator.MoveNext();
		}
		
		public object Current
		{
			get
			{
				return innerEnumerator.Current;
			}
		}

		private IDictionaryEnumerator innerEnumerator;
	}
	#endregion
}
