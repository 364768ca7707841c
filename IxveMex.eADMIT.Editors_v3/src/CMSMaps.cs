/*
 * Wraps the web-service mapping objects WmEntityMapping and WmFieldMapping together with a module
 * version and a purge flag, and provides string-keyed containers for them at three levels.
 * CWmEntityMapping and CWmFieldMapping share the protected _mapObject field from CWmMapping; the
 * field variant stores a WmFieldMapping there and reads it back with a type test. Each mapping can
 * be built from an XmlNode through Constants.LoadObjectAsXML, or written and read with a per-class
 * cached XmlSerializer; writing logs its failures, while reading lets them propagate. The
 * collection classes are typed views over a Hashtable, each with its own enumerator, and
 * CWmFieldMappingCollectionCollection nests whole CWmFieldMappingCollection instances, so a single
 * field mapping is reached by an outer key and then an inner key.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;

using IxveMex.eADMIT.Common;

using WmEnterpriseMapping = IxveMex.eADMIT.Editors_v3.WebServices.WmEnterpriseMapping;

namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// Holds the state shared by entity and field mappings; each subclass decides which concrete
	/// web-service object goes into _mapObject.
	/// </summary>
	public abstract class CWmMapping
	{
        /// <summary>
        /// Holds a WmEntityMapping for CWmEntityMapping and a WmFieldMapping for CWmFieldMapping;
        /// the latter works because WmFieldMapping is assignable to this declared type.
        /// </summary>
        protected WmEnterpriseMapping.WmEntityMapping _mapObject;
		protected CModuleVersion _mv;
		/// <summary>
		/// Starts false on every construction path, including the parameterless one; callers set it
		/// and read it back through Purge.
		/// </summary>
		private bool _purge = false;

		public CWmMapping(WmEnterpriseMapping.WmEntityMapping EMO, CModuleVersion MV)
		{
			_mapObject = EMO;
			_mv = MV;
		}

		/// <summary>
		/// Leaves _mapObject and _mv null. The subclasses' XmlNode constructors use it and fill
		/// _mapObject themselves, so MV stays null on that path.
		/// </summary>
		public CWmMapping() { }
		public bool Purge
		{
			get { return _purge; }
			set { _purge = value; }
		}
		public CModuleVersion MV
		{
			// There is no setter, so a module version can only be supplied through the
			// two-argument constructor.
			get { return _mv; }
		}
    }

	public class CWmEntityMapping : CWmMapping
	{
        #region Public Methods and Properties
        /// <summary>
        /// Starts from an empty web-service mapping and a new CModuleVersion, so WMEM and MV are
        /// not null after this constructor.
        /// </summary>
        public CWmEntityMapping() : this(new WmEnterpriseMapping.WmEntityMapping(), new CModuleVersion()) { }
        public CWmEntityMapping(WmEnterpriseMapping.WmEntityMapping EMO, CModuleVersion MV) : base(EMO, MV) { }
        public CWmEntityMapping(System.Xml.XmlNode emNode) : base()
        {
            // The object is created first because LoadObjectAsXML is handed an existing instance
            // and nothing it returns is used.
            _mapObject = new WmEnterpriseMapping.WmEntityMapping();
            Constants.LoadObjectAsXML(emNode, (object)_mapObject);
			
        }

		public WmEnterpriseMapping.WmEntityMapping WMEM
		{
			get { return _mapObject; }
			// Replacing the object changes what Name and Serialize work on, because both read
			// _mapObject.
			set { _mapObject = value; }
		}

        public string Name
		{
			// Reads through WMEM, so it throws NullReferenceException if WMEM has been set to
			// null.
			get { return this.WMEM.moduleVersionEntityName; }
			set { this.WMEM.moduleVersionEntityName = value;}
		}

		private static XmlSerializer Serializer()
        {
			// Created on the first call and kept in the static field, so later calls from any
			// CWmEntityMapping reuse one XmlSerializer for WmEntityMapping instead of building a
			// new one each time.
			if(_serializer==null)
            {
                _serializer = new XmlSerializer(typeof(WmEnterpriseMapping.WmEntityMapping));
            }
            return _serializer;
        }

        public void Serialize(XmlTextWriter writer)
        {
            try
            {
                XmlSerializer ser = CWmEntityMapping.Serializer();
                // Writes _mapObject at the writer's current position; the writer is neither
                // flushed nor closed here.
                ser.Serialize(writer,_mapObject);
            }
            catch(System.Exception exc)
            {
                // Any exception is logged with only its message at Error level and then swallowed,
                // so the caller gets no signal that the XML was not written, and the writer may
                // hold partial output.
                CDiagnostics.WriteLine("CWmEntityMapping.Serialize", exc.Message, CDiagnostics.DiagnosticLevel.Error);
            }
        }

        public void Deserialize(XmlTextReader reader)
        {

            XmlSerializer ser = CWmEntityMapping.Serializer();
            // There is no catch here: XML that does not hold a WmEntityMapping makes the
            // serializer throw, and _mapObject keeps its old value because the assignment runs
            // only after Deserialize returns.
            _mapObject=(WmEnterpriseMapping.WmEntityMapping)ser.Deserialize(reader);
        }
		#endregion Public Methods and Properties
		#region Static and instance variables
		/// <summary>
		/// Static per class, so CWmEntityMapping and CWmFieldMapping each keep their own serializer
		/// for their own type.
		/// </summary>
		static XmlSerializer _serializer = null;
        #endregion Static and instance variables
    }

	public class CWmFieldMapping : CWmMapping
	{
        #region Public Methods and Properties
        /// <summary>
        /// Mirrors the entity default: an empty WmFieldMapping and a new CModuleVersion, so WMFM
        /// and MV are both set.
        /// </summary>
        public CWmFieldMapping() : this(new WmEnterpriseMapping.WmFieldMapping(), new CModuleVersion()) { }
        /// <summary>
        /// The cast only changes the static type; the stored object is still the WmFieldMapping,
        /// which is what lets WMFM recover it.
        /// </summary>
        public CWmFieldMapping(WmEnterpriseMapping.WmFieldMapping FMO, CModuleVersion MV) : base((WmEnterpriseMapping.WmEntityMapping)FMO, MV) { }
        public CWmFieldMapping(System.Xml.XmlNode fmNode) : base() 
        {
            // Stores a WmFieldMapping rather than a WmEntityMapping, so the type test in WMFM
            // succeeds for objects built from XML.
            _mapObject = new WmEnterpriseMapping.WmFieldMapping();
            Constants.LoadObjectAsXML(fmNode, (object)_mapObject);
        }

        public WmEnterpriseMapping.WmFieldMapping WMFM
		{
			// The as-cast gives null instead of throwing if _mapObject holds any other
			// WmEntityMapping, and in that case Name and ParentEntity throw
			// NullReferenceException.
			get { return _mapObject as WmEnterpriseMapping.WmFieldMapping; }
			set { _mapObject = value; }
		}

        public string Name
		{
			get { return this.WMFM.moduleVersionFieldName; }
			set { this.WMFM.moduleVersionFieldName = value; }
		}

		public string ParentEntity
		{
			get { return this.WMFM.moduleVersionEntityName; }
			// Uses the moduleVersionEntityName member inherited from WmEntityMapping, the same
			// member CWmEntityMapping.Name reads, so a field's parent entity and an entity
			// mapping's name sit under one property.
			set { this.WMFM.moduleVersionEntityName = value; }
		}

		private static XmlSerializer Serializer()
        {
			if(_serializer==null)
            {
				// Built for WmFieldMapping, because that is the type of the stored object and the
				// type Deserialize must produce.
				_serializer = new XmlSerializer(typeof(WmEnterpriseMapping.WmFieldMapping));
            }
            return _serializer;
        }

        public void Serialize(XmlTextWriter writer)
        {
            try
            {
                XmlSerializer ser = CWmFieldMapping.Serializer();
                // _mapObject is declared as WmEntityMapping, but this class's constructors and the
                // WMFM setter put a WmFieldMapping in it, which is the type this serializer
                // expects.
                ser.Serialize(writer,_mapObject);
            }
            catch(System.Exception exc)
            {
                // As in CWmEntityMapping, the failure is only logged, and the caller sees a normal
                // return.
                CDiagnostics.WriteLine("CWmFieldMapping.Serialize", exc.Message, CDiagnostics.DiagnosticLevel.Error);
            }
        }

        public void Deserialize(XmlTextReader reader)
        {

            XmlSerializer ser = CWmFieldMapping.Serializer();
            // The result goes into the shared base field, and because it is a WmFieldMapping, WMFM
            // can read it back.
            _mapObject=(WmEnterpriseMapping.WmFieldMapping)ser.Deserialize(reader);
        }

		#endregion Public Methods and Properties
		#region Static and instance variables
        static XmlSerializer _serializer = null;
        #endregion Static and instance variables
    }

	/// <summary>
	/// A string-keyed dictionary of CWmEntityMapping over a Hashtable; the object-typed IDictionary
	/// members cast and forward to the typed ones.
	/// </summary>
	public class CWmEntityMappingCollection : System.Collections.IDictionary,
						System.Collections.ICollection,
						System.Collections.IEnumerable,
						System.ICloneable
	{
	    /// <summary>
	    /// Every member works on this table; Clone and Synchronized swap a different table into a
	    /// new instance.
	    /// </summary>
	    protected System.Collections.Hashtable innerHash;
	    public CWmEntityMappingCollection()
	    {
	        innerHash = new System.Collections.Hashtable();
	    }

	    public CWmEntityMappingCollection(CWmEntityMappingCollection original)
	    {
	        // Copies the entries into a new table, so later key adds or removes do not affect the
	        // original, but the CWmEntityMapping objects are the same instances.
	        innerHash = new System.Collections.Hashtable((System.Collections.IDictionary)original.innerHash);
	    }

	    public CWmEntityMappingCollection(System.Collections.IDictionary dictionary)
	    {
	        // Copied values are not type-checked; a value of the wrong type fails later with
	        // InvalidCastException in the indexer getter or in the enumerator's Value.
	        innerHash = new System.Collections.Hashtable(dictionary);
	    }

	    public CWmEntityMappingCollection(int capacity)
	    {
	        innerHash = new System.Collections.Hashtable(capacity);
	    }

	    public CWmEntityMappingCollection(System.Collections.IDictionary dictionary, float loadFactor)
	    {
	        innerHash = new System.Collections.Hashtable(dictionary, loadFactor);
	    }

	    public CWmEntityMappingCollection(System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer)
	    {
	        innerHash = new System.Collections.Hashtable(codeProvider, comparer);
	    }

	    public CWmEntityMappingCollection(int capacity, int loadFactor)
	    {
	        innerHash = new System.Collections.Hashtable(capacity, loadFactor);
	    }

	    public CWmEntityMappingCollection(System.Collections.IDictionary dictionary, System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer)
	    {
	        innerHash = new System.Collections.Hashtable(dictionary, codeProvider, comparer);
	    }

	    public CWmEntityMappingCollection(int capacity, System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer)
	    {
	        innerHash = new System.Collections.Hashtable(capacity, codeProvider, comparer);
	    }

	    public CWmEntityMappingCollection(System.Collections.IDictionary dictionary, float loadFactor, System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer)
	    {
	        innerHash = new System.Collections.Hashtable(dictionary, loadFactor, codeProvider, comparer);
	    }

	    public CWmEntityMappingCollection(int capacity, float loadFactor, System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer)
	    {
	        innerHash = new System.Collections.Hashtable(capacity, loadFactor, codeProvider, comparer);
	    }

		public CWmEntityMappingCollectionEnumerator GetEnumerator()
		{
			return new CWmEntityMappingCollectionEnumerator(this);
		}

		System.Collections.IDictionaryEnumerator System.Collections.IDictionary.GetEnumerator()
		{
			return new CWmEntityMappingCollectionEnumerator(this);
		}

		System.Collections.IEnumerator	System.Collections.IEnumerable.GetEnumerator()
		{
			return new CWmEntityMappingCollectionEnumerator(this);
		}

		public void Remove(string key)
		{
			innerHash.Remove(key);
		}

		void System.Collections.IDictionary.Remove(Object key)
		{
			// A key that is not a string throws InvalidCastException here, and Hashtable.Remove
			// ignores a key that is missing.
			Remove((string)key);
		}

		public bool Contains(string key)
		{
			return (innerHash.Contains(key));
		}

		bool System.Collections.IDictionary.Contains(Object key)
		{
			return Contains((string)key);
		}

		public void Clear()
		{
			innerHash.Clear();
		}

		public void Add(string key, CWmEntityMapping value)
		{
			// Throws ArgumentException for a duplicate key and ArgumentNullException for a null
			// key; the indexer setter overwrites instead.
			innerHash.Add(key, value);
		}

		void System.Collections.IDictionary.Add(Object key, Object value)
		{
			Add((string)key, (CWmEntityMapping)value);
		}

		public bool IsReadOnly
		{
			get { return innerHash.IsReadOnly; }
		}

		public CWmEntityMapping this[string key]
		{
			get
			{
				// A missing key yields null, because Hashtable returns null and casting null to
				// CWmEntityMapping succeeds.
				return ((CWmEntityMapping)(innerHash[key]));
			}
			set
			{
				innerHash[key] = value;
			}
		}

		object System.Collections.IDictionary.this[Object key]
		{
			get
			{
				return this[(string)key];
			}
			set
			{
				this[(string)key] = (CWmEntityMapping)value;
			}
		}

		public System.Collections.ICollection Values
		{
			get { return innerHash.Values; }
		}

		public System.Collections.ICollection Keys
		{
			// Keys and Values are views onto the live table rather than copies, so they reflect
			// later adds and removes.
			get { return innerHash.Keys; }
		}

		public bool IsFixedSize
		{
			get { return innerHash.IsFixedSize; }
		}

		public void CopyTo(System.Array array, int index)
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

		public object SyncRoot
		{
			get { return innerHash.SyncRoot; }
		}

		public CWmEntityMappingCollection Clone()
		{
			CWmEntityMappingCollection newCollection = new CWmEntityMappingCollection();
			// A shallow copy: the new collection has its own table, but a change made through a
			// CWmEntityMapping it holds, such as setting Purge, is seen from both collections.
			newCollection.innerHash = (System.Collections.Hashtable)innerHash.Clone();
			return newCollection;
		}

		Object System.ICloneable.Clone()
		{
			return Clone();
		}

		public bool ContainsKey(string key)
		{
			return innerHash.ContainsKey(key);
		}

		public bool ContainsValue(CWmEntityMapping value)
		{
			// Neither CWmEntityMapping nor CWmMapping overrides Equals, so this matches only the
			// same instance, not an equal mapping, and it checks the values one by one.
			return (innerHash.ContainsValue(value));
		}

		public static CWmEntityMappingCollection Synchronized(CWmEntityMappingCollection nonSync)
		{
			CWmEntityMappingCollection newCollection = new CWmEntityMappingCollection();
			// Returns a new collection wrapping the same table as nonSync; writes through either
			// are visible to both, and only writes through the returned one are locked.
			newCollection.innerHash = System.Collections.Hashtable.Synchronized(nonSync.innerHash);
			return newCollection;
		}

		internal System.Collections.Hashtable InnerHash
		{
			get { return innerHash; }
		}
	}

	public class CWmEntityMappingCollectionEnumerator : System.Collections.IDictionaryEnumerator
	{
		private IDictionaryEnumerator innerEnumerator;
	    internal CWmEntityMappingCollectionEnumerator(CWmEntityMappingCollection enumerable)
	    {
	        // The Hashtable enumerator is created immediately, so MoveNext must come before Key,
	        // Value or Entry, and any change to the table afterwards makes MoveNext throw
	        // InvalidOperationException.
	        innerEnumerator = enumerable.InnerHash.GetEnumerator();
	    }

		public string Key
		{
			get { return (string)(innerEnumerator.Key); }
		}

		object	System.Collections.IDictionaryEnumerator.Key
		{
			get { return ((object)((string)(innerEnumerator.Key))); }
		}

		public CWmEntityMapping Value
		{
			get { return ((CWmEntityMapping)(innerEnumerator.Value)); }
		}

		object System.Collections.IDictionaryEnumerator.Value
		{
			get { return ((CWmEntityMapping)(innerEnumerator.Value)); }
		}

		public System.Collections.DictionaryEntry Entry
		{
			get { return (innerEnumerator.Entry); }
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
			// Returns the boxed DictionaryEntry, so foreach over the collection needs
			// DictionaryEntry as its element type; use Value for the typed mapping.
			get { return ((object)(innerEnumerator.Current)); }
		}
	}

	/// <summary>
	/// The same structure as CWmEntityMappingCollection, but holding CWmFieldMapping values; keys
	/// are stored as given and are not tied to the mapping's Name.
	/// </summary>
	public class CWmFieldMappingCollection : System.Collections.IDictionary,
						System.Collections.ICollection,
						System.Collections.IEnumerable,
						System.ICloneable
	{
	    protected System.Collections.Hashtable innerHash;
	    public CWmFieldMappingCollection()
	    {
	        innerHash = new System.Collections.Hashtable();
	    }

	    public CWmFieldMappingCollection(CWmFieldMappingCollection original)
	    {
	        innerHash = new System.Collections.Hashtable((System.Collections.IDictionary)original.innerHash);
	    }

	    public CWmFieldMappingCollection(System.Collections.IDictionary dictionary)
	    {
	        innerHash = new System.Collections.Hashtable(dictionary);
	    }

	    public CWmFieldMappingCollection(int capacity)
	    {
	        innerHash = new System.Collections.Hashtable(capacity);
	    }

	    public CWmFieldMappingCollection(System.Collections.IDictionary dictionary, float loadFactor)
	    {
	        innerHash = new System.Collections.Hashtable(dictionary, loadFactor);
	    }

	    public CWmFieldMappingCollection(System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer)
	    {
	        innerHash = new System.Collections.Hashtable(codeProvider, comparer);
	    }

	    public CWmFieldMappingCollection(int capacity, int loadFactor)
	    {
	        innerHash = new System.Collections.Hashtable(capacity, loadFactor);
	    }

	    public CWmFieldMappingCollection(System.Collections.IDictionary dictionary, System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer)
	    {
	        innerHash = new System.Collections.Hashtable(dictionary, codeProvider, comparer);
	    }

	    public CWmFieldMappingCollection(int capacity, System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer)
	    {
	        innerHash = new System.Collections.Hashtable(capacity, codeProvider, comparer);
	    }

	    public CWmFieldMappingCollection(System.Collections.IDictionary dictionary, float loadFactor, System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer)
	    {
	        innerHash = new System.Collections.Hashtable(dictionary, loadFactor, codeProvider, comparer);
	    }

	    public CWmFieldMappingCollection(int capacity, float loadFactor, System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer)
	    {
	        innerHash = new System.Collections.Hashtable(capacity, loadFactor, codeProvider, comparer);
	    }

		public CWmFieldMappingCollectionEnumerator GetEnumerator()
		{
			return new CWmFieldMappingCollectionEnumerator(this);
		}

		System.Collections.IDictionaryEnumerator System.Collections.IDictionary.GetEnumerator()
		{
			return new CWmFieldMappingCollectionEnumerator(this);
		}

		System.Collections.IEnumerator	System.Collections.IEnumerable.GetEnumerator()
		{
			return new CWmFieldMappingCollectionEnumerator(this);
		}

		public void Remove(string key)
		{
			innerHash.Remove(key);
		}

		void System.Collections.IDictionary.Remove(Object key)
		{
			Remove((string)key);
		}

		public bool Contains(string key)
		{
			return (innerHash.Contains(key));
		}

		bool System.Collections.IDictionary.Contains(Object key)
		{
			return Contains((string)key);
		}

		public void Clear()
		{
			innerHash.Clear();
		}

		public void Add(string key, CWmFieldMapping value)
		{
			// Adding under a key that already exists throws ArgumentException; the key is chosen
			// by the caller, not taken from CWmFieldMapping.Name.
			innerHash.Add(key, value);
		}

		void System.Collections.IDictionary.Add(Object key, Object value)
		{
			Add((string)key, (CWmFieldMapping)value);
		}

		public bool IsReadOnly
		{
			get { return innerHash.IsReadOnly; }
		}

		public CWmFieldMapping this[string key]
		{
			get
			{
				return ((CWmFieldMapping)(innerHash[key]));
			}
			set
			{
				innerHash[key] = value;
			}
		}

		object System.Collections.IDictionary.this[Object key]
		{
			get
			{
				return this[(string)key];
			}
			set
			{
				this[(string)key] = (CWmFieldMapping)value;
			}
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

		public void CopyTo(System.Array array, int index)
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

		public object SyncRoot
		{
			get { return innerHash.SyncRoot; }
		}

		public CWmFieldMappingCollection Clone()
		{
			CWmFieldMappingCollection newCollection = new CWmFieldMappingCollection();
			// The cloned table shares its CWmFieldMapping objects with this one, so setting Purge
			// on a mapping shows in both.
			newCollection.innerHash = (System.Collections.Hashtable)innerHash.Clone();
			return newCollection;
		}

		Object System.ICloneable.Clone()
		{
			return Clone();
		}

		public bool ContainsKey(string key)
		{
			return innerHash.ContainsKey(key);
		}

		public bool ContainsValue(CWmFieldMapping value)
		{
			return (innerHash.ContainsValue(value));
		}

		public static CWmFieldMappingCollection Synchronized(CWmFieldMappingCollection nonSync)
		{
			CWmFieldMappingCollection newCollection = new CWmFieldMappingCollection();
			newCollection.innerHash = System.Collections.Hashtable.Synchronized(nonSync.innerHash);
			return newCollection;
		}

		internal System.Collections.Hashtable InnerHash
		{
			get { return innerHash; }
		}
	}

	public class CWmFieldMappingCollectionEnumerator : System.Collections.IDictionaryEnumerator
	{
		private IDictionaryEnumerator innerEnumerator;
	    internal CWmFieldMappingCollectionEnumerator(CWmFieldMappingCollection enumerable)
	    {
	        // Enumeration is not locked even on a Synchronized collection, because the enumerator
	        // walks the table directly; locking SyncRoot around the loop keeps writers out while
	        // it runs.
	        innerEnumerator = enumerable.InnerHash.GetEnumerator();
	    }

		public string Key
		{
			get { return (string)(innerEnumerator.Key); }
		}

		object	System.Collections.IDictionaryEnumerator.Key
		{
			get { return ((object)((string)(innerEnumerator.Key))); }
		}

		public CWmFieldMapping Value
		{
			get { return ((CWmFieldMapping)(innerEnumerator.Value)); }
		}

		object System.Collections.IDictionaryEnumerator.Value
		{
			get { return ((CWmFieldMapping)(innerEnumerator.Value)); }
		}

		public System.Collections.DictionaryEntry Entry
		{
			get { return (innerEnumerator.Entry); }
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
			get { return ((object)(innerEnumerator.Current)); }
		}
	}


	/// <summary>
	/// A dictionary of dictionaries: each string key maps to a whole CWmFieldMappingCollection, so
	/// a single field mapping is found as outer[k1][k2].
	/// </summary>
	public class CWmFieldMappingCollectionCollection : System.Collections.IDictionary,
						System.Collections.ICollection,
						System.Collections.IEnumerable,
						System.ICloneable
	{
	    protected System.Collections.Hashtable innerHash;
	    public CWmFieldMappingCollectionCollection()
	    {
	        innerHash = new System.Collections.Hashtable();
	    }

	    public CWmFieldMappingCollectionCollection(CWmFieldMappingCollectionCollection original)
	    {
	        // Copies only the outer table; the inner CWmFieldMappingCollection objects are shared,
	        // so adding a field mapping to an inner collection of the copy also adds it to the
	        // original.
	        innerHash = new System.Collections.Hashtable((System.Collections.IDictionary)original.innerHash);
	    }

	    public CWmFieldMappingCollectionCollection(System.Collections.IDictionary dictionary)
	    {
	        innerHash = new System.Collections.Hashtable(dictionary);
	    }

	    public CWmFieldMappingCollectionCollection(int capacity)
	    {
	        innerHash = new System.Collections.Hashtable(capacity);
	    }

	    public CWmFieldMappingCollectionCollection(System.Collections.IDictionary dictionary, float loadFactor)
	    {
	        innerHash = new System.Collections.Hashtable(dictionary, loadFactor);
	    }

	    public CWmFieldMappingCollectionCollection(System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer)
	    {
	        innerHash = new System.Collections.Hashtable(codeProvider, comparer);
	    }

	    public CWmFieldMappingCollectionCollection(int capacity, int loadFactor)
	    {
	        innerHash = new System.Collections.Hashtable(capacity, loadFactor);
	    }

	    public CWmFieldMappingCollectionCollection(System.Collections.IDictionary dictionary, System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer)
	    {
	        innerHash = new System.Collections.Hashtable(dictionary, codeProvider, comparer);
	    }

	    public CWmFieldMappingCollectionCollection(int capacity, System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer)
	    {
	        innerHash = new System.Collections.Hashtable(capacity, codeProvider, comparer);
	    }

	    public CWmFieldMappingCollectionCollection(System.Collections.IDictionary dictionary, float loadFactor, System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer)
	    {
	        innerHash = new System.Collections.Hashtable(dictionary, loadFactor, codeProvider, comparer);
	    }

	    public CWmFieldMappingCollectionCollection(int capacity, float loadFactor, System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer)
	    {
	        innerHash = new System.Collections.Hashtable(capacity, loadFactor, codeProvider, comparer);
	    }

		public CWmFieldMappingCollectionCollectionEnumerator GetEnumerator()
		{
			return new CWmFieldMappingCollectionCollectionEnumerator(this);
		}

		System.Collections.IDictionaryEnumerator System.Collections.IDictionary.GetEnumerator()
		{
			return new CWmFieldMappingCollectionCollectionEnumerator(this);
		}

		System.Collections.IEnumerator	System.Collections.IEnumerable.GetEnumerator()
		{
			return new CWmFieldMappingCollectionCollectionEnumerator(this);
		}

		public void Remove(string key)
		{
			innerHash.Remove(key);
		}

		void System.Collections.IDictionary.Remove(Object key)
		{
			Remove((string)key);
		}

		public bool Contains(string key)
		{
			return (innerHash.Contains(key));
		}

		bool System.Collections.IDictionary.Contains(Object key)
		{
			return Contains((string)key);
		}

		public void Clear()
		{
			innerHash.Clear();
		}

		public void Add(string key, CWmFieldMappingCollection value)
		{
			// Stores the inner collection by reference, so later changes the caller makes through
			// its own reference show up here.
			innerHash.Add(key, value);
		}

		void System.Collections.IDictionary.Add(Object key, Object value)
		{
			Add((string)key, (CWmFieldMappingCollection)value);
		}

		public bool IsReadOnly
		{
			get { return innerHash.IsReadOnly; }
		}

		public CWmFieldMappingCollection this[string key]
		{
			get
			{
				// An absent outer key returns null, so outer[k1][k2] throws NullReferenceException
				// rather than returning null when k1 is missing; check ContainsKey first.
				return ((CWmFieldMappingCollection)(innerHash[key]));
			}
			set
			{
				innerHash[key] = value;
			}
		}

		object System.Collections.IDictionary.this[Object key]
		{
			get
			{
				return this[(string)key];
			}
			set
			{
				this[(string)key] = (CWmFieldMappingCollection)value;
			}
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

		public void CopyTo(System.Array array, int index)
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

		public object SyncRoot
		{
			get { return innerHash.SyncRoot; }
		}

		public CWmFieldMappingCollectionCollection Clone()
		{
			CWmFieldMappingCollectionCollection newCollection = new CWmFieldMappingCollectionCollection();
			// Shallow at both levels: the clone has its own outer table but the same inner
			// collections and the same CWmFieldMapping objects.
			newCollection.innerHash = (System.Collections.Hashtable)innerHash.Clone();
			return newCollection;
		}

		Object System.ICloneable.Clone()
		{
			return Clone();
		}

		public bool ContainsKey(string key)
		{
			return innerHash.ContainsKey(key);
		}

		public bool ContainsValue(CWmFieldMappingCollection value)
		{
			// Matches by reference, since CWmFieldMappingCollection does not override Equals, and
			// checks every stored inner collection in turn.
			return (innerHash.ContainsValue(value));
		}

		public static CWmFieldMappingCollectionCollection Synchronized(CWmFieldMappingCollectionCollection nonSync)
		{
			CWmFieldMappingCollectionCollection newCollection = new CWmFieldMappingCollectionCollection();
			newCollection.innerHash = System.Collections.Hashtable.Synchronized(nonSync.innerHash);
			return newCollection;
		}

		internal System.Collections.Hashtable InnerHash
		{
			get { return innerHash; }
		}
	}

	public class CWmFieldMappingCollectionCollectionEnumerator : System.Collections.IDictionaryEnumerator
	{
		private IDictionaryEnumerator innerEnumerator;
	    internal CWmFieldMappingCollectionCollectionEnumerator(CWmFieldMappingCollectionCollection enumerable)
	    {
	        innerEnumerator = enumerable.InnerHash.GetEnumerator();
	    }

		public string Key
		{
			get { return (string)(innerEnumerator.Key); }
		}

		object	System.Collections.IDictionaryEnumerator.Key
		{
			get { return ((object)((string)(innerEnumerator.Key))); }
		}

		public CWmFieldMappingCollection Value
		{
			// Gives the inner collection itself, not a copy, so changes made through it affect
			// this collection's contents.
			get { return ((CWmFieldMappingCollection)(innerEnumerator.Value)); }
		}

		object System.Collections.IDictionaryEnumerator.Value
		{
			get { return ((CWmFieldMappingCollection)(innerEnumerator.Value)); }
		}

		public System.Collections.DictionaryEntry Entry
		{
			get { return (innerEnumerator.Entry); }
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
			// As in the other enumerators, Current is a boxed DictionaryEntry, here with a
			// CWmFieldMappingCollection as its Value.
			get { return ((object)(innerEnumerator.Current)); }
		}
	}
}
