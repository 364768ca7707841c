/*
 * Extends the module version field for WmModuleVersionUdcField records. It shows their UDC data
 * read-only and adds XML serialization through a shared XmlSerializer of its own. The heading and
 * description overrides change only their attributes. They mark those properties read-only for the
 * property grid, while the base setters still run the full change-event pattern. The file also
 * holds CWMEnterpriseFieldCollection, a dictionary of CWMEnterpriseField objects keyed by string.
 * It forwards each operation to an inner Hashtable and casts at the untyped IDictionary entry
 * points.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using IxveMex.eADMIT.Editors_v2.WebServices.WmEnterpriseMapping;
using IxveMex.eADMIT.Common;

namespace IxveMex.eADMIT.Editors_v2
{
    [GlobalizedObject("IxveMex.eADMIT.Common.Resources.CField")]
    public class CWMMVUDCField : CWMMVField
    {
        ///<summary>
        ///Serializer specifically for WmModuleVersionUdcField
        ///</summary>
        private static XmlSerializer _serializer = null;

        #region Constructors

        public CWMMVUDCField()
        {
            _className = this.GetType().Name;     
        }

        /// <summary>
        /// The record is cast up and stored in _wmf by the base constructors; WMMVUDCF later reads
        /// it back as the UDC type.
        /// </summary>
        public CWMMVUDCField( WmModuleVersionUdcField mvudcf, CModuleVersion mv) : base((WmModuleVersionField)mvudcf, mv)
        {
            _className = this.GetType().Name;             
        }

        #endregion

        #region Properties
        /// <summary>
        /// Exists only to apply ReadOnly(true) so the grid will not let users edit it; code that
        /// assigns it still goes through the base setter and raises FieldChange.
        /// </summary>
        [BrowsableAttribute(true)]      
        [ReadOnly(true), 
        GlobalizedCategory("catFieldData")]
        public override string Heading1
        {
            get
            {
                return base.Heading1;
            }
            set
            {
                base.Heading1 = value;
            }
        }

        [BrowsableAttribute(true)]      
        [ReadOnly(true), 
        Description ("The value for the second heading line of a report"),
        GlobalizedCategory("catFieldData")]
        public override string Heading2
        {
            get
            {
                return base.Heading2;
            }
            set
            {
                base.Heading2 = value;
            }
        }

        [BrowsableAttribute(true)]        
        [ReadOnly(true), 
        GlobalizedCategory("catFieldData")]
        public override string Description
        {
            get
            {
                return base.Description;
            }
            set
            {
                base.Description = value;
            }
        }

        /// <summary>
        /// Each UDC property reads through WMMVUDCF, so all of them throw NullReferenceException
        /// when the record is not a WmModuleVersionUdcField, as after the parameterless
        /// constructor.
        /// </summary>
        [BrowsableAttribute(true)]        
        [ReadOnly(true), 
        GlobalizedCategory("catUDCData")]
        public Boolean IsValid
        {
            get {return WMMVUDCF.valid;}
        }

        [BrowsableAttribute(true)]        
        [ReadOnly(true), 
        GlobalizedCategory("catUDCData")]
        public string Calcsource
        {
            get {return WMMVUDCF.calcSource;}
        }

        [BrowsableAttribute(true)]        
        [ReadOnly(true), 
        GlobalizedCategory("catUDCData")]
        public string DSName
        {
            get {return WMMVUDCF.dataSourceName;}
        }
        
        [BrowsableAttribute(true)]        
        [ReadOnly(true), 
        GlobalizedCategory("catUDCData")]
        public string UDCSource
        {
            get {return WMMVUDCF.udcSource;}
        }

        [BrowsableAttribute(true)]        
        [ReadOnly(true), 
        GlobalizedCategory("catUDCData")]
        public string OriginalDataSourceName
        {
            get {return WMMVUDCF.originalDataSourceName;}
        }

        [BrowsableAttribute(true)]        
        [ReadOnly(true), 
        GlobalizedCategory("catUDCData")]
        public DateTime ModificationTime
        {
            get {return WMMVUDCF.modificationTime;}
        }

        #endregion
  
        #region Custom Type Methods

        [BrowsableAttribute(false)]        
        public WmModuleVersionUdcField WMMVUDCF 
        {
            get { return _wmf as WmModuleVersionUdcField; }
        }

        ///<summary>
        ///Statically instantiates an XmlSerializer specifically for WmModuleVersionUdcField.
        ///</summary>
        private static XmlSerializer Serializer()
        {
            // Every later call returns the instance built on the first call.
            if (_serializer == null) _serializer = new XmlSerializer(typeof(WmModuleVersionUdcField));

            return _serializer;
        }

        ///<summary>
        ///Serializes the referenced WmModuleVersionUdcField use the specified Writer.
        ///</summary>
        public void Serialize(XmlTextWriter writer)
        {
            // Errors are logged under "CWMMVUDCField.Serialize" and not rethrown, so a failed
            // write shows only in the diagnostics log.
            try
            {
                XmlSerializer serializer = Serializer();
                serializer.Serialize(writer, _wmf);                
            }
            catch (Exception ex)
            {
                CDiagnostics.WriteLine("CWMMVUDCField.Serialize", ex.Message, CDiagnostics.DiagnosticLevel.Error);                
            }
        }

        ///<summary>
        ///Deserializes the referenced WmModuleVersionUdcField use the specified reader.
        ///</summary>
        public void Deserialize(XmlTextReader reader)
        {
            
            XmlSerializer serializer = Serializer();

            // Replaces only the record; the module version given to the constructor stays, and
            // exceptions from bad XML or a different root reach the caller.
            _wmf = (WmModuleVersionUdcField)serializer.Deserialize(reader);
        }
        #endregion
    }


	#region Public Classes
	/// <summary>
	/// Maps string keys to CWMEnterpriseField objects; nothing ties a key to the field's own
	/// properties, so callers choose the key and must look entries up by the same one.
	/// </summary>
	public class CWMEnterpriseFieldCollection : IDictionary, ICollection, IEnumerable, ICloneable
	{
        protected Hashtable innerHash;
		
		// Default constructors
		public CWMEnterpriseFieldCollection() {innerHash = new Hashtable();}
		/// <summary>
		/// Copies the original's entries into a new table, so adding or removing in either
		/// collection leaves the other alone, while both still refer to the same field objects.
		/// </summary>
		public CWMEnterpriseFieldCollection(CWMEnterpriseFieldCollection original)
		{
			innerHash = new Hashtable(original.innerHash);
		}
		public CWMEnterpriseFieldCollection(IDictionary dictionary)
		{
			innerHash = new Hashtable(dictionary);
		}
        public CWMEnterpriseFieldCollection(int capacity)
        {
            innerHash = new Hashtable(capacity);
        }
        public CWMEnterpriseFieldCollection(IDictionary dictionary, float loadFactor)
        {
            innerHash = new Hashtable(dictionary, loadFactor);
        }
        public CWMEnterpriseFieldCollection(IHashCodeProvider codeProvider, IComparer comparer)
        {
            innerHash = new Hashtable(codeProvider, comparer);
        }
        public CWMEnterpriseFieldCollection(int capacity, int loadFactor)
        {
            innerHash = new Hashtable(capacity, loadFactor);
        }
        public CWMEnterpriseFieldCollection(IDictionary dictionary, IHashCodeProvider codeProvider, IComparer comparer) 
        {
            innerHash = new Hashtable(dictionary, codeProvider, comparer);
        }
        public CWMEnterpriseFieldCollection(int capacity, IHashCodeProvider codeProvider, IComparer comparer)
        {
            innerHash = new Hashtable(capacity, codeProvider, comparer);
        }
        public CWMEnterpriseFieldCollection(IDictionary dictionary, float loadFactor, IHashCodeProvider codeProvider, IComparer comparer)
        {
            innerHash = new Hashtable(dictionary, loadFactor, codeProvider, comparer);
        }
        public CWMEnterpriseFieldCollection(int capacity, float loadFactor, IHashCodeProvider codeProvider, IComparer comparer)
        {
            innerHash = new Hashtable(capacity, loadFactor, codeProvider, comparer);
        }
		
		// Enumerator
        public CWMEnterpriseFieldCollectionEnumerator GetEnumerator() { return new CWMEnterpriseFieldCollectionEnumerator(this); }

        // Explicit interface implementation for the enumerator.  Needed so that both CWMEnterpriseFieldCollectionEnumerator and
        // IDictionaryEnumerator can both be supported (foreach vs. explicit).
        IDictionaryEnumerator IDictionary.GetEnumerator() { return new CWMEnterpriseFieldCollectionEnumerator(this); }

		/// <summary>
		/// A foreach over the untyped interface still receives the typed enumerator, built over
		/// this collection.
		/// </summary>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() 
        { return GetEnumerator(); }
        
        #region IDictionary Members

        // Remove
        public void Remove(string key)
        {
            innerHash.Remove(key);
        }

        /// <summary>
        /// The untyped members cast the key to string and the value to CWMEnterpriseField, so a key
        /// or value of any other type throws InvalidCastException.
        /// </summary>
        void IDictionary.Remove(object key) { Remove((string) key); }

        // Contains
        public bool Contains(string key)
        {
            return (innerHash.Contains(key));
        }

        bool IDictionary.Contains(object key) { return Contains((string) key); }

        // Clear
        public void Clear() { innerHash.Clear(); }

        // Add
        public void Add(string key, CWMEnterpriseField value)
        {
            // Throws ArgumentException when the key is already present; the indexer setter instead
            // replaces the existing entry.
            innerHash.Add(key, value);
        }
        void IDictionary.Add(object key, object value) { Add((string) key, (CWMEnterpriseField) value); }
        #endregion

        // Readonly property
        public bool IsReadOnly 
        { get { return (innerHash.IsReadOnly); } }

		// Type-safe version
        public CWMEnterpriseField this[string key]
        {
            // A missing key yields null rather than an exception, because Hashtable returns null
            // for absent keys.
            get { return ((CWMEnterpriseField) innerHash[key]); }
            set { innerHash[key] = value; }
        }

		// Explicit implementation for compatibility with IDictionary
        object IDictionary.this[object key]
        {
            get { return (this[(string) key]); }
            set { this[(string) key] = (CWMEnterpriseField) value; }
        }

        #region IDictionary Members

		/// <summary>
		/// Keys and Values are the Hashtable's own live collections, so they reflect later changes
		/// to this collection.
		/// </summary>
		public ICollection Values { get {  return innerHash.Values; } }
		public ICollection Keys { get { return innerHash.Keys; } }
		public bool IsFixedSize { get { return innerHash.IsFixedSize; } }
        public void CopyTo(System.Array array, int index) { innerHash.CopyTo(array, index); }
		public bool IsSynchronized { get { return innerHash.IsSynchronized; } }
		public int Count { get { return innerHash.Count; } }
		public object SyncRoot { get { return innerHash.SyncRoot; } }

		// Clone returns another CWMEnterpriseFieldCollection that points to the copied items
        public CWMEnterpriseFieldCollection Clone()
        {
            // Hashtable.Clone is shallow: the copy gets its own table, but both tables point at
            // the same field objects.
            CWMEnterpriseFieldCollection nfc = new CWMEnterpriseFieldCollection();
            nfc.innerHash = (Hashtable) innerHash.Clone();
            return(nfc);
        }
        object ICloneable.Clone() { return( Clone() ); }
        #endregion		
		
		// Compatibility versions of methods for use with other IDictionary-based code
        public bool ContainsKey(string key)
        { return( innerHash.ContainsKey(key) ); }
        public bool ContainsValue(CWMEnterpriseField value)
        {return( innerHash.ContainsValue(value) ); }

		// Static Synchronized method
        public static CWMEnterpriseFieldCollection Synchronized(CWMEnterpriseFieldCollection nonSync)
        {
            // The new collection wraps nonSync's own table, so changes made through either are
            // seen by both, and only calls through the returned one are synchronized.
            CWMEnterpriseFieldCollection sync = new CWMEnterpriseFieldCollection();
            sync.innerHash = Hashtable.Synchronized(nonSync.innerHash);
            return(sync);
        }


        ///<summary>Grants access to the hashtable from within this package.</summary>
        internal Hashtable InnerHash { get { return(innerHash); } }

	}	// ~class CWMEnterpriseFieldCollection     
	#endregion
}
