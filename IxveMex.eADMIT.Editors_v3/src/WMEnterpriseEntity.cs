/*
 * Wraps web-service entity records so a property grid can show and edit them. CWMEnterpriseEntity
 * shows an enterprise entity's defined and enabled flags, retention and data frequency, and
 * CWMMVEntity ties a module-version record to a CModuleVersion. Each CWMEnterpriseEntity setter
 * writes the new value into the wrapped _wme record and raises OnEntityChange with the old and new
 * values as strings. It then reads the value back from the event arguments, so a handler can
 * replace it. Two string-keyed dictionaries keep each kind of entity in a Hashtable and hand out
 * typed enumerators, and two drop-down editors let the grid pick a value from a list in
 * EnterpriseData.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Xml.Serialization;

using IxveMex.eADMIT.Common;

using IxveMex.eADMIT.Editors_v3.WebServices.WmEnterpriseMapping;

namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
    /// "EntityEditorModule"
    /// CWMEnterpriseEntity
	/// </summary>
	[GlobalizedObject("IxveMex.eADMIT.Common.Resources.CEntity")]
	public class CWMEnterpriseEntity : CWMEntity
    {
		#region Constructors
				
		public CWMEnterpriseEntity() 
        {
            // GetType().Name gives the runtime type, so an instance of a subclass stores the
            // subclass's name here rather than CWMEnterpriseEntity.
            _className = this.GetType().Name;
		}

        /// <summary>
        /// Wraps a record that already exists by handing it to the base constructor; WmEE later
        /// reads the record back through _wme.
        /// </summary>
        public CWMEnterpriseEntity(WmEnterpriseEntity WMEE)
            : base(WMEE)
        {
            _className = this.GetType().Name;
        }

        public CWMEnterpriseEntity(XmlNode eeNode)
        {
            _className = this.GetType().Name;

            // A new empty record is created before loading, so _wme already holds a
            // WmEnterpriseEntity when Constants.LoadObjectAsXML fills it from the node.
            _wme = new WmEnterpriseEntity();

            Constants.LoadObjectAsXML(eeNode, _wme);
        }

        #endregion////////////////////////////////////////////////

        #region Properties
		
        #region Inherited From Tree Node...

        /// <summary>
        /// The icon index produced from the Image Key
        /// </summary>
        [Description("The icon index produced from the Image Key")]
        [GlobalizedCategory("catEntityAppearance")]
        [Browsable(false)]
        public override int IconIndex
        {
            // The order of the checks sets the icon. An entity that is both undefined and disabled
            // gets "Notreportable". Only entities that are both defined and enabled fall back to
            // the base icon. Every branch overwrites the initial -1.
            get
            {
                int idx = -1;

                if (!IsDefined)
                {
                    idx = CEntityIcons.GetImageListIconIndex("Notreportable");
                }
                else if (!IsEnabled)
                {
                    idx = CEntityIcons.GetImageListIconIndex("EntityDisabled");
                }
                else
                {
                    idx = base.IconIndex;
                }

                return idx;
            }
        }

        /// <summary>
        /// Entity Color
        /// </summary>
        [Description("Entity Color")]
        [Browsable(false)]
        [ReadOnly(true)]
        public Color BackgroundColor
        {
            // Tints the shared Constants.EntityColor: a disabled entity gets 30 added to red, and
            // an enabled but undefined one gets 30 added to green. Disabled is checked first here,
            // which is the reverse of the order in IconIndex.
            get
            {
                if (!IsEnabled)
                {
                    // FromArgb with three arguments takes red, green and blue, so this value only
                    // supplies the per-channel offsets that are read below.
                    Color Additional = Color.FromArgb(30, 0, 0);

                    Color Src = Constants.EntityColor;

                    // Each channel is clamped at 255. With EntityColor (240, 200, 100), r = 270 is
                    // clamped to 255, so a disabled entity gets (255, 200, 100).
                    int r = (Src.R + Additional.R);
                    r = (r > 255) ? 255 : r;
                    int g = (Src.G + Additional.G);
                    g = (g > 255) ? 255 : g;
                    int b = (Src.B + Additional.B);
                    b = (b > 255) ? 255 : b;
                    
                    // The three-argument FromArgb makes the tinted color fully opaque, whatever
                    // alpha EntityColor has.
                    Color Return = Color.FromArgb(r, g, b);

                    return Return;
                }
                else if (!IsDefined)
                {
                    // With the same EntityColor (240, 200, 100), an enabled but undefined entity
                    // gets (240, 230, 100).
                    Color Additional = Color.FromArgb(0, 30, 0);

                    Color Src = Constants.EntityColor;

                    int r = (Src.R + Additional.R);
                    r = (r > 255) ? 255 : r;
                    int g = (Src.G + Additional.G);
                    g = (g > 255) ? 255 : g;
                    int b = (Src.B + Additional.B);
                    b = (b > 255) ? 255 : b;

                    Color Return = Color.FromArgb(r, g, b);

                    return Return;
                }

                // Enabled and defined entities use the base color without a tint.
                return Constants.EntityColor;
            }
        }
        #endregion

        [Description("Is the Entity Defined in the System")]
        [GlobalizedCategory("catEntityControl")]
        [Browsable(true)]
        [ReadOnly(true)]
        public bool IsDefined
        {
            // Reads the defined flag straight from the wrapped record, so an assignment to WmEE
            // shows here at once.
            get { return WmEE.defined; }
            set 
            {
                // The current EditLock is saved and the lock is held for the whole change, then
                // the saved value is put back. A change made while the lock is already held
                // therefore leaves it held.
                bool Lock = this.EditLock;
                this.EditLock = true;

                CEntityChangeEventArgs evArgs = new CEntityChangeEventArgs(this, CEntityChangeEventArgs.EntityChangeType.DefinedStateChange);
                evArgs.OldValue = WmEE.defined.ToString();
                evArgs.NewValue = value.ToString();
                // The record gets the new value before the event fires, so handlers that read
                // IsDefined already see it.
                WmEE.defined = value;
                
                OnEntityChange(evArgs);
                
                // A handler may rewrite evArgs.NewValue, and whatever string it leaves is what the
                // record keeps. Boolean.Parse accepts only "True" or "False" in any case, and
                // throws FormatException on anything else.
                WmEE.defined = Boolean.Parse(evArgs.NewValue);
                
                this.EditLock = Lock;
            }
        }

        [Description("Has the Entity been Enabled in the System")]
        [GlobalizedCategory("catEntityControl")]
        [Browsable(true)]
        [ReadOnly(true)]
        public bool IsEnabled
        {
            get { return WmEE.enabled; }
            set
            {

                // Uses the same lock, event and read-back steps as IsDefined, with
                // EnabledEntityChange as the change type.
                bool Lock = this.EditLock;
                this.EditLock = true;

                CEntityChangeEventArgs evArgs = new CEntityChangeEventArgs(this, CEntityChangeEventArgs.EntityChangeType.EnabledEntityChange);
                evArgs.OldValue = WmEE.enabled.ToString();
                evArgs.NewValue = value.ToString();
                WmEE.enabled = value;
                
                OnEntityChange(evArgs);

                // A handler's NewValue wins over the assigned value, just as for IsDefined.
                WmEE.enabled = Boolean.Parse(evArgs.NewValue);

                this.EditLock = Lock;
            }
        }

        [Description("Retention period for entity data in the System")]
        [GlobalizedCategory("catEntityControl")]
        [Browsable(true)]
        [ReadOnly(false)]
        public int DataRetention
        {
            get { return WmEE.retentionDays; }
            set
            {
                // Uses the same lock, event and read-back steps with the generic Change type.
                // Nothing checks the range, so zero or negative day counts are stored as given.
                bool Lock = this.EditLock;
                this.EditLock = true;

                CEntityChangeEventArgs evArgs = new CEntityChangeEventArgs(this, CEntityChangeEventArgs.EntityChangeType.Change);
                evArgs.OldValue = WmEE.retentionDays.ToString();
                evArgs.NewValue = value.ToString();
                WmEE.retentionDays = value;

                OnEntityChange(evArgs);

                // The handler's NewValue must be a decimal integer within Int32 range, or
                // Int32.Parse throws.
                WmEE.retentionDays = Int32.Parse(evArgs.NewValue);

                this.EditLock = Lock;
            }
        }
        [GlobalizedCategory("catEntityData")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Editor(typeof(EDataFrequencyEditor), typeof(UITypeEditor))]
        public CFrequencyData DataFrequency
        {
            get
            {
                // The record holds the frequency as a count of seconds, and every read passes that
                // count to CFrequencyData.FromSeconds.
                return CFrequencyData.FromSeconds(WmEE.dataFrequency);
            }
            set
            {
                bool Lock = this.EditLock;
                this.EditLock = true;

                CEntityChangeEventArgs evArgs = new CEntityChangeEventArgs(this, CEntityChangeEventArgs.EntityChangeType.Change);
                evArgs.OldValue = WmEE.dataFrequency.ToString();
                // The event carries second counts on both sides, not CFrequencyData text, so
                // handlers compare and rewrite plain integers.
                evArgs.NewValue = value.TotalSeconds.ToString();
                WmEE.dataFrequency = value.TotalSeconds;

                OnEntityChange(evArgs);

                // Whatever second count the handler leaves in NewValue is parsed as an int and
                // stored.
                WmEE.dataFrequency = Int32.Parse(evArgs.NewValue);

                this.EditLock = Lock;
            }
        }

        /// <summary>
        /// The name of the Parent Entity
        /// </summary>
        [Description("The name of the Parent Entity")]
        [GlobalizedCategory("catEntityData")]
        [Browsable(false)]
        [ReadOnly(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public CWMEnterpriseEntity Parent
        {
            // Because of the "as" cast, this returns null when _parent holds something other than
            // a CWMEnterpriseEntity.
            get { return _parent as CWMEnterpriseEntity; }
            // Assignment goes through the inherited ParentObject property rather than writing
            // _parent directly.
            set { ParentObject = (CWMEnterpriseEntity)value; }
        }
        
        [Browsable(false)]
        public WmEnterpriseEntity WmEE
        {
            // Typed view of the inherited _wme record. It yields null when _wme holds another
            // record type, and every flag, retention and frequency property above reads and writes
            // through it.
            get { return _wme as WmEnterpriseEntity; }
            set
            {
                // Replacing the record raises no OnEntityChange and does not take EditLock.
                _wme = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Built on first use and then shared by all instances, because building an XmlSerializer
        /// for a type is costly.
        /// </summary>
        static private XmlSerializer _serializer = null;
        static private XmlSerializer Serializer()
        {
            if (_serializer == null)
            {
				_serializer = new System.Xml.Serialization.XmlSerializer(typeof(WmEnterpriseEntity));
            }
            return _serializer;
        }
        
        /// <summary>
        /// Writes the whole _wme record to the given writer as one WmEnterpriseEntity element.
        /// </summary>
        public void Serialize(XmlTextWriter writer)
        {
            try 
            {
                XmlSerializer serializer = Serializer();
                // Failures are logged and rethrown, so the caller is told; the writer may hold a
                // partly written element.
                serializer.Serialize(writer, _wme);
            }
            catch (System.Exception e)
            {
                // The error is logged under the method's name before it is rethrown.
                CDiagnostics.WriteLine("CWMEnterpriseEntity.Serialize", e.Message, CDiagnostics.DiagnosticLevel.Error);
                throw;
            }
        }
        
        public void Deserialize(XmlTextReader reader)
        {
			XmlSerializer serializer = Serializer();
			// _wme is assigned only after Deserialize returns. If parsing or the cast fails, the
			// exception propagates without logging and the old record stays in place.
			_wme = (WmEnterpriseEntity)serializer.Deserialize(reader);
		}

		#endregion	
    }

	/// <summary>
	/// "EntityEditorModule"
	/// CWMMVEntity
	/// </summary>
	[GlobalizedObject("IxveMex.eADMIT.Common.Resources.CEntity")]
	public class CWMMVEntity : CWMEntity
    {
		#region members....

        /// <summary>
        /// The module version this entity belongs to. Only the first constructor sets it, so
        /// entities built from XML report null for ModuleVersion.
        /// </summary>
        CModuleVersion _mv = null;

		#endregion
		#region Constructors
				
        public CWMMVEntity(WmModuleVersionEntity WMMVE, CModuleVersion MV) 
            : base(WMMVE) 
        {
			_className = this.GetType().Name;
            // The record goes to the base constructor, and the module version is kept here
            // alongside it.
            _mv = MV;
		}
        
        public CWMMVEntity(XmlNode mveNode)
        {
            _className = this.GetType().Name;

            // Uses the same pattern as the enterprise XmlNode constructor: an empty
            // WmModuleVersionEntity is created, then filled from the node.
            _wme = new WmModuleVersionEntity();

            Constants.LoadObjectAsXML(mveNode, _wme);
        }
        #endregion////////////////////////////////////////////////


        #region Properties
		
        #region Inherited From Tree Node...

        /// <summary>
        /// The name of the Parent Module Version Entity Entity
        /// </summary>
        [Description("The name of the Parent Entity")]
        [GlobalizedCategory("catEntityData")]
        [Browsable(false)]
        [ReadOnly(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public CWMMVEntity Parent
        {
            // Returns null when _parent is not a CWMMVEntity, and the setter goes through
            // ParentObject.
            get { return _parent as CWMMVEntity; }
            set { ParentObject = (CWMMVEntity)value; }
        }

        #endregion


        [Browsable(false)]
        public WmModuleVersionEntity WMMVE
        {
            // Typed, read-only view of _wme. It yields null if _wme holds another record type.
            get { return _wme as WmModuleVersionEntity; }
        }

        [Browsable(false)]
        public CModuleVersion ModuleVersion
        {
            get { return _mv; }
        }

        #endregion
    }

	/// <summary>
	/// "EntityEditorModule"
	/// CWMEnterpriseEntityCollection
	/// </summary>
	public class CWMEnterpriseEntityCollection : System.Collections.IDictionary, System.Collections.ICollection, System.Collections.IEnumerable, System.ICloneable
	{
		#region DataMembers....

		/// <summary>
		/// Backing table for every member. The typed Add and indexer only accept string keys and
		/// CWMEnterpriseEntity values, but the constructors that copy an IDictionary take its
		/// entries as they are.
		/// </summary>
		protected System.Collections.Hashtable innerHash;				

		#endregion
		#region Constructors

		public CWMEnterpriseEntityCollection() 
		{
			innerHash = new System.Collections.Hashtable();  
		}

		public CWMEnterpriseEntityCollection(CWMEnterpriseEntityCollection original) 
		{
			// Copies the other collection's entries into a new table. The entity objects
			// themselves are shared, not copied.
			innerHash = new System.Collections.Hashtable((System.Collections.IDictionary) original.innerHash);  
		}

		public CWMEnterpriseEntityCollection(System.Collections.IDictionary dictionary) 
		{
			innerHash = new System.Collections.Hashtable(dictionary); 
		}

		public CWMEnterpriseEntityCollection(int capacity) 
		{
			innerHash = new System.Collections.Hashtable(capacity); 
		}

		public CWMEnterpriseEntityCollection(System.Collections.IDictionary dictionary, float loadFactor) 
		{
			innerHash = new System.Collections.Hashtable(dictionary, loadFactor); 
		}

		/// <summary>
		/// A code provider and comparer let keys match in a custom way, for example
		/// case-insensitively.
		/// </summary>
		public CWMEnterpriseEntityCollection(System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer) 
		{
			innerHash = new System.Collections.Hashtable(codeProvider, comparer); 
		}

		public CWMEnterpriseEntityCollection(int capacity, int loadFactor) 
		{
			// The integer load factor is widened to float. Hashtable accepts load factors only
			// from 0.1 to 1.0.
			innerHash = new System.Collections.Hashtable(capacity, loadFactor); 
		}

		public CWMEnterpriseEntityCollection(System.Collections.IDictionary dictionary, System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer) 
		{
			innerHash = new System.Collections.Hashtable(dictionary, codeProvider, comparer); 
		}

		public CWMEnterpriseEntityCollection(int capacity, System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer) 
		{
			innerHash = new System.Collections.Hashtable(capacity, codeProvider, comparer); 
		}

		public CWMEnterpriseEntityCollection(System.Collections.IDictionary dictionary, float loadFactor, System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer) 
		{
			innerHash = new System.Collections.Hashtable(dictionary, loadFactor, codeProvider, comparer); 
		}

		public CWMEnterpriseEntityCollection(int capacity, float loadFactor, System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer) 
		{
			innerHash = new System.Collections.Hashtable(capacity, loadFactor, codeProvider, comparer); 
		}

		#endregion
		#region Methods...

		/// <summary>
		/// Returns the typed enumerator used by foreach. The explicit interface versions below
		/// return the same enumerator type.
		/// </summary>
		public CWMEnterpriseEntityCollectionEnumerator GetEnumerator() 
		{
			return new CWMEnterpriseEntityCollectionEnumerator(this); 
		}

		System.Collections.IDictionaryEnumerator System.Collections.IDictionary.GetEnumerator() 
		{
			return new CWMEnterpriseEntityCollectionEnumerator(this); 
		}
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
		
		public void Remove(String key) 
		{
			innerHash.Remove(key); 
		}

		void System.Collections.IDictionary.Remove(object key) 
		{
			// The non-generic members cast the key to String, so a key of another type throws
			// InvalidCastException. A null key passes the cast, and Hashtable then throws
			// ArgumentNullException.
			Remove((String)key); 
		}
		
		public bool Contains(String key) 
		{
			return innerHash.Contains(key); 
		}

		bool System.Collections.IDictionary.Contains(object key) 
		{
			return Contains((String)key); 
		}

		public void Clear() 
		{
			innerHash.Clear(); 
		}

		public void Add(String key, CWMEnterpriseEntity value) 
		{
			// Hashtable.Add throws ArgumentException on a duplicate key. Use the indexer to
			// replace an existing entry.
			innerHash.Add(key, value); 
		}

		void System.Collections.IDictionary.Add(object key, object value) 
		{
			// A value that is not a CWMEnterpriseEntity throws InvalidCastException here, before
			// the table is touched.
			Add((String)key, (CWMEnterpriseEntity)value); 
		}

		public bool IsReadOnly 
		{
			get { return innerHash.IsReadOnly; }
		}

		public CWMEnterpriseEntity this[String key] 
		{
			// Reading a missing key returns null rather than throwing. Setting a key adds the
			// entry or replaces the one already there.
			get { return (CWMEnterpriseEntity)innerHash[key]; }
			set { innerHash[key] = value; }
		}

		object System.Collections.IDictionary.this[object key] 
		{
			get { return this[(String)key]; }
			set { this[(String)key] = (CWMEnterpriseEntity)value; }
		}

		public System.Collections.ICollection Values
		{
			// Values and Keys are live views of the table, not snapshots, so they reflect later
			// adds and removes.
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
            // Fills the array with DictionaryEntry items, not entities, starting at index.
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
		
        public CWMEnterpriseEntityCollection Clone() 
        {
            CWMEnterpriseEntityCollection newCollection = new CWMEnterpriseEntityCollection();
            // The clone is shallow. Both collections hold the same entity objects, so an edit to
            // an entity shows in both, but adding or removing keys in one does not affect the
            // other.
            newCollection.innerHash = (System.Collections.Hashtable)innerHash.Clone();

            return newCollection;
        }
		
        object System.ICloneable.Clone() 
        {
            return Clone();
        }
		
        public bool ContainsKey(String key) 
        {
            return innerHash.ContainsKey(key); 
        }
		
        public bool ContainsValue(CWMEnterpriseEntity value) 
        {
            return innerHash.ContainsValue(value);
        }
		
        public static CWMEnterpriseEntityCollection Synchronized(CWMEnterpriseEntityCollection nonSync) 
        {
            CWMEnterpriseEntityCollection synchCollection = new CWMEnterpriseEntityCollection();
            // The wrapper shares the original's table, so both collections see every change. Only
            // calls made through the wrapper are locked.
            synchCollection.innerHash = System.Collections.Hashtable.Synchronized(nonSync.innerHash);

            return synchCollection;
        }

        internal System.Collections.Hashtable InnerHash
        {
            // Lets the enumerator reach the table without exposing it outside the assembly.
            get { return innerHash; }
        }
        #endregion
    }

	/// <summary>
	/// "EntityEditorModule"
	/// CWMEnterpriseEntityCollectionEnumerator
	/// </summary>
	public class CWMEnterpriseEntityCollectionEnumerator : System.Collections.IDictionaryEnumerator
	{
        #region DataMembers...

        System.Collections.IDictionaryEnumerator innerEnumerator;

        #endregion
        # region Constructors

        internal CWMEnterpriseEntityCollectionEnumerator(CWMEnterpriseEntityCollection enumerable)
        {
            // Wraps the table's own enumerator, which starts before the first entry, so MoveNext
            // must be called before Key or Value. Entries come in hash-table order, not insertion
            // order.
            this.innerEnumerator = enumerable.InnerHash.GetEnumerator();
        }

        #endregion
        #region Properties...

        public String Key
        {
            // Casts the current key to String and throws InvalidCastException if the table holds a
            // key of another type.
            get { return (String)innerEnumerator.Key; }
        }
        
        object System.Collections.IDictionaryEnumerator.Key
        {
            get { return Key; }
        }
        
        public CWMEnterpriseEntity Value
        {
            // Casts the current value to the entity type, so a value of another type throws here
            // rather than at insertion.
            get { return (CWMEnterpriseEntity)innerEnumerator.Value; }
        }
        
        object System.Collections.IDictionaryEnumerator.Value
        {
            get { return Value; }
        }
        
        public System.Collections.DictionaryEntry Entry
        {
            get { return innerEnumerator.Entry; }
        }
        #endregion	
        #region Methods	

        public void Reset()
        { 
            ((System.Collections.IEnumerator)innerEnumerator).Reset(); 
        }

        public bool MoveNext()
        { 
            // Once the collection is changed during enumeration, this throws
            // InvalidOperationException.
            return ((System.Collections.IEnumerator)innerEnumerator).MoveNext(); 
        }
        #endregion	

        public object Current
        {
            // Yields a boxed DictionaryEntry, not an entity. A foreach over the collection
            // therefore sees entries, and reads .Value to get the entity.
            get { return ((System.Collections.IEnumerator)innerEnumerator).Current; }
        }
    }

	/// <summary>
	/// "EntityEditorModule"
	/// CWMMVEntityCollection
	/// </summary>
	public class CWMMVEntityCollection : System.Collections.IDictionary, System.Collections.ICollection, System.Collections.IEnumerable, System.ICloneable
	{
        #region DataMembers....

        /// <summary>
        /// Mirrors CWMEnterpriseEntityCollection with CWMMVEntity values, and follows the same
        /// rules on duplicate keys, null keys, shallow clones and shared synchronized tables.
        /// </summary>
        protected System.Collections.Hashtable innerHash;

        #endregion
        #region Constructors

        public CWMMVEntityCollection()
        {
            innerHash = new System.Collections.Hashtable();
        }

        public CWMMVEntityCollection(CWMMVEntityCollection original)
        {
            innerHash = new System.Collections.Hashtable((System.Collections.IDictionary)original.innerHash);
        }

        public CWMMVEntityCollection(System.Collections.IDictionary dictionary)
        {
            innerHash = new System.Collections.Hashtable(dictionary);
        }

        public CWMMVEntityCollection(int capacity)
        {
            innerHash = new System.Collections.Hashtable(capacity);
        }

        public CWMMVEntityCollection(System.Collections.IDictionary dictionary, float loadFactor)
        {
            innerHash = new System.Collections.Hashtable(dictionary, loadFactor);
        }

        public CWMMVEntityCollection(System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer)
        {
            innerHash = new System.Collections.Hashtable(codeProvider, comparer);
        }

        public CWMMVEntityCollection(int capacity, int loadFactor)
        {
            // As in the other collection, the integer load factor must be 1 for Hashtable to
            // accept it.
            innerHash = new System.Collections.Hashtable(capacity, loadFactor);
        }

        public CWMMVEntityCollection(System.Collections.IDictionary dictionary, System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer)
        {
            innerHash = new System.Collections.Hashtable(dictionary, codeProvider, comparer);
        }

        public CWMMVEntityCollection(int capacity, System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer)
        {
            innerHash = new System.Collections.Hashtable(capacity, codeProvider, comparer);
        }

        public CWMMVEntityCollection(System.Collections.IDictionary dictionary, float loadFactor, System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer)
        {
            innerHash = new System.Collections.Hashtable(dictionary, loadFactor, codeProvider, comparer);
        }

        public CWMMVEntityCollection(int capacity, float loadFactor, System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer)
        {
            innerHash = new System.Collections.Hashtable(capacity, loadFactor, codeProvider, comparer);
        }

        #endregion
        #region Methods...

        public CWMMVEntityCollectionEnumerator GetEnumerator()
        {
            return new CWMMVEntityCollectionEnumerator(this);
        }

        System.Collections.IDictionaryEnumerator System.Collections.IDictionary.GetEnumerator()
        {
            return new CWMMVEntityCollectionEnumerator(this);
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        public void Remove(String key)
        {
            innerHash.Remove(key);
        }
        void System.Collections.IDictionary.Remove(object key)
        {
            Remove((String)key);
        }

        public bool Contains(String key)
        {
            return innerHash.Contains(key);
        }

        bool System.Collections.IDictionary.Contains(object key)
        {
            return Contains((String)key);
        }

        public void Clear()
        {
            innerHash.Clear();
        }

        public void Add(String key, CWMMVEntity value)
        {
            // A duplicate key makes Hashtable throw ArgumentException, and a null key throws
            // ArgumentNullException.
            innerHash.Add(key, value);
        }

        void System.Collections.IDictionary.Add(object key, object value)
        {
            Add((String)key, (CWMMVEntity)value);
        }

        public bool IsReadOnly
        {
            get { return innerHash.IsReadOnly; }
        }

        public CWMMVEntity this[String key]
        {
            // Returns null for a missing key. The setter adds the entry or replaces the one
            // already there.
            get { return (CWMMVEntity)innerHash[key]; }
            set { innerHash[key] = value; }
        }

        object System.Collections.IDictionary.this[object key]
        {
            get { return this[(String)key]; }
            set { this[(String)key] = (CWMMVEntity)value; }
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

        public object SyncRoot
        {
            get { return innerHash.SyncRoot; }
        }

        public CWMMVEntityCollection Clone()
        {
            CWMMVEntityCollection newCollection = new CWMMVEntityCollection();
            // Shallow copy: the same CWMMVEntity objects appear in both collections.
            newCollection.innerHash = (System.Collections.Hashtable)innerHash.Clone();

            return newCollection;
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }

        public bool ContainsKey(String key)
        {
            return innerHash.ContainsKey(key);
        }

        public bool ContainsValue(CWMMVEntity value)
        {
            return innerHash.ContainsValue(value);
        }

        public static CWMMVEntityCollection Synchronized(CWMMVEntityCollection nonSync)
        {
            CWMMVEntityCollection synchCollection = new CWMMVEntityCollection();
            // Shares the original table, so changes through either collection show in both.
            synchCollection.innerHash = System.Collections.Hashtable.Synchronized(nonSync.innerHash);

            return synchCollection;
        }

        internal System.Collections.Hashtable InnerHash
        {
            get { return innerHash; }
        }
        #endregion
    }

	/// <summary>
	/// "EntityEditorModule"
	/// CWMMVEntityCollectionEnumerator
	/// </summary>
	public class CWMMVEntityCollectionEnumerator : System.Collections.IDictionaryEnumerator
	{
        #region DataMembers...

        System.Collections.IDictionaryEnumerator innerEnumerator;

        #endregion
        # region Constructors

        internal CWMMVEntityCollectionEnumerator(CWMMVEntityCollection enumerable)
        {
            // Enumerates the backing table directly, so it has the same before-first-entry start
            // and the same throw-on-change behavior as the table's enumerator.
            this.innerEnumerator = enumerable.InnerHash.GetEnumerator();
        }

        #endregion
        #region Properties...

        public String Key
        {
            get { return (String)innerEnumerator.Key; }
        }

        object System.Collections.IDictionaryEnumerator.Key
        {
            get { return Key; }
        }

        public CWMMVEntity Value
        {
            get { return (CWMMVEntity)innerEnumerator.Value; }
        }

        object System.Collections.IDictionaryEnumerator.Value
        {
            get { return Value; }
        }

        public System.Collections.DictionaryEntry Entry
        {
            get { return innerEnumerator.Entry; }
        }
        #endregion
        #region Methods

        public void Reset()
        {
            ((System.Collections.IEnumerator)innerEnumerator).Reset();
        }

        public bool MoveNext()
        {
            return ((System.Collections.IEnumerator)innerEnumerator).MoveNext();
        }
        #endregion

        public object Current
        {
            // Returns a boxed DictionaryEntry. Use Key and Value for typed access.
            get { return ((System.Collections.IEnumerator)innerEnumerator).Current; }
        }
    }
    
    /// <summary>
	/// "EntityEditorModule"
	/// EAggregationTypeEditor
	/// </summary>
	public class EAggregationTypeEditor : System.Drawing.Design.UITypeEditor
    {
        /// <summary>
        /// Kept in fields so the double-click handler can close the drop-down opened by EditValue.
        /// Each EditValue call overwrites both.
        /// </summary>
        IWindowsFormsEditorService edSvc = null;
        ListBox editor = null;

        public EAggregationTypeEditor() { }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Tells the property grid to show a drop-down arrow for the property rather than a
            // modal dialog.
            return UITypeEditorEditStyle.DropDown;
        }

        /// <summary>
        /// Returns the item picked in the list. It returns the incoming value unchanged when there
        /// is no context, instance, provider or editor service, or when nothing is selected.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            //Context is the current object
            if ((context != null) && (context.Instance != null) && (provider != null))
            {
                // Access the Property Browser's UI display service
                edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

                if (edSvc != null)
                {
                    // Create an instance of the UI editor
                    editor = new ListBox();
                    editor.DoubleClick += new EventHandler(editor_DoubleClick);

                    // Populate the aggregation values
                    for (int i = 0; i < EnterpriseData.AggregationValues.Length; i++)
                    {
                        editor.Items.Add(EnterpriseData.AggregationValues[i]);

                        // Equals(object, object) compares by value, so the list opens with the
                        // current value highlighted. If nothing matches, nothing is selected.
                        if (Equals(editor.Items[i], value))
                        {
                            editor.SelectedIndex = i;
                        }
                    }

                    // Display the UI editor
                    edSvc.DropDownControl(editor);

                    // DropDownControl returns only after the drop-down closes, so the selection
                    // read here is final. If the current value was highlighted and the user closes
                    // without picking, that same item comes back.
                    if (editor.SelectedIndex >= 0)
                    {
                        return editor.SelectedItem;
                    }
                    else
                    {
                        return value;
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// Double-clicking an item confirms it by closing the drop-down, which lets EditValue
        /// continue and read the selection.
        /// </summary>
        private void editor_DoubleClick(object sender, EventArgs e)
        {
            // Close the dropdown control
            edSvc.CloseDropDown();
        }
    }

    /// <summary>
	/// "EntityEditorModule"
	/// EDataTypeEditor
	/// </summary>
	public class EDataTypeEditor : System.Drawing.Design.UITypeEditor
    {
        IWindowsFormsEditorService edSvc = null;
        ListBox editor = null;

        public EDataTypeEditor() { }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        /// <summary>
        /// Works the same way as EAggregationTypeEditor, but fills the list from
        /// EnterpriseData.DataTypeValues.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            //Context is the current object
            if ((context != null) && (context.Instance != null) && (provider != null))
            {
                // Access the Property Browser's UI display service
                edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

                if (edSvc != null)
                {
                    // Create an instance of the UI editor
                    editor = new ListBox();
                    editor.DoubleClick += new EventHandler(editor_DoubleClick);

                    // Populate the data type values
                    for (int i = 0; i < EnterpriseData.DataTypeValues.Length; i++)
                    {
                        editor.Items.Add(EnterpriseData.DataTypeValues[i]);

                        // Highlights the item equal to the current value. If none is equal, the
                        // list opens with no selection.
                        if (Equals(editor.Items[i], value))
                        {
                            editor.SelectedIndex = i;
                        }
                    }

                    // Display the UI editor
                    edSvc.DropDownControl(editor);

                    // A value not found in the list comes back unchanged unless the user picks an
                    // item.
                    if (editor.SelectedIndex >= 0)
                    {
                        return editor.SelectedItem;
                    }
                    else
                    {
                        return value;
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// Closing the drop-down ends the blocking DropDownControl call in EditValue.
        /// </summary>
        private void editor_DoubleClick(object sender, EventArgs e)
        {
            // Close the dropdown control
            edSvc.CloseDropDown();
        }
    } 
}
