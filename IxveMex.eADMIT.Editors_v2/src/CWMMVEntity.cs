/*
 * Wraps a web-service WmModuleVersionEntity and, when one is given, the CModuleVersion it belongs
 * to. A typed string-keyed collection and its enumerator follow, built like the enterprise entity
 * collection: a Hashtable that every member hands off to. The explicit IDictionary members cast
 * object keys and values, so wrong types throw InvalidCastException. Entities built from XML carry
 * no module version.
 */
using System;
using System.Collections;
using System.ComponentModel;

using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v2.WebServices.WmEnterpriseMapping;

namespace IxveMex.eADMIT.Editors_v2
{
	[GlobalizedObject("IxveMex.eADMIT.Common.Resources.CEntity")]
	public class CWMMVEntity : CWMEntity
	{
		/// <summary>
		/// Set only by the first constructor; the XML constructor leaves it null.
		/// </summary>
		private CModuleVersion _mv = null;

		public CWMMVEntity(WmModuleVersionEntity WMMVE, CModuleVersion MV)
			: base((WmCommonEntity)WMMVE)
		{
			// The runtime type name, so a subclass records its own name.
			_className = GetType().Name;
			_mv = MV;
		}

		public CWMMVEntity(System.Xml.XmlNode mveNode)
		{
			_className = GetType().Name;
			// A new web-service object filled from the node; no module version is attached.
			_wme = new WmModuleVersionEntity();
			Constants.LoadObjectAsXML(mveNode, _wme);
		}

		[Browsable(false), ReadOnly(true)]
		[GlobalizedCategory("catEntityData")]
		[Description("The name of the Parent Entity")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public CWMMVEntity Parent
		{
			// Null when there is no parent or the parent is not a CWMMVEntity; the setter goes
			// through the base ParentObject.
			get { return _parent as CWMMVEntity; }
			set { ParentObject = value; }
		}

		[Browsable(false)]
		public WmModuleVersionEntity WMMVE
		{
			// Read-only; null if _wme holds another web-service type.
			get { return _wme as WmModuleVersionEntity; }
		}

		[Browsable(false)]
		public CModuleVersion ModuleVersion
		{
			// Null for entities created from an XmlNode.
			get { return _mv; }
		}
	}

	/// <summary>
	/// CWMMVE Collections are NAME(Tag)-based by default
	/// </summary>
	public class CWMMVEntityCollection : IDictionary, ICloneable
	{
		/// <summary>
		/// The only storage; Clone and Synchronized replace it after construction.
		/// </summary>
		protected Hashtable innerHash;
		
		public CWMMVEntityCollection()
		{
			innerHash = new Hashtable();
		}
		
		public CWMMVEntityCollection(CWMMVEntityCollection original)
		{
			// Copies the entries into a new table; the entities are shared between the two
			// collections.
			innerHash = new Hashtable((IDictionary)original.innerHash);
		}
		
		public CWMMVEntityCollection(IDictionary dictionary)
		{
			innerHash = new Hashtable(dictionary);
		}
		
		public CWMMVEntityCollection(int capacity)
		{
			innerHash = new Hashtable(capacity);
		}
		
		public CWMMVEntityCollection(IDictionary dictionary, float loadFactor)
		{
			innerHash = new Hashtable(dictionary, loadFactor);
		}
		
		public CWMMVEntityCollection(IHashCodeProvider codeProvider, IComparer comparer)
		{
			innerHash = new Hashtable(codeProvider, comparer);
		}
		
		public CWMMVEntityCollection(int capacity, int loadFactor)
		{
			// The int is widened to float and Hashtable accepts only 0.1 to 1.0, so 1 is the only
			// integer that works.
			innerHash = new Hashtable(capacity, loadFactor);
		}
		
		public CWMMVEntityCollection(IDictionary dictionary, 
			IHashCodeProvider codeProvider, IComparer comparer)
		{
			innerHash = new Hashtable(dictionary, 
				codeProvider, comparer);
		}
		
		public CWMMVEntityCollection(int capacity, IHashCodeProvider codeProvider, 
			IComparer comparer)
		{
			innerHash = new Hashtable(capacity, codeProvider, comparer);
		}
		
		public CWMMVEntityCollection(IDictionary dictionary, float loadFactor, 
			IHashCodeProvider codeProvider, IComparer comparer)
		{
			innerHash = new Hashtable(dictionary, loadFactor, 
				codeProvider, comparer);
		}
		
		public CWMMVEntityCollection(int capacity, float loadFactor, 
			IHashCodeProvider codeProvider, IComparer comparer)
		{
			innerHash = new Hashtable(capacity, loadFactor, 
				codeProvider, comparer);
		}
		
		/// <summary>
		/// The typed enumerator gives string keys and CWMMVEntity values in foreach.
		/// </summary>
		public
		CWMMVEntityCollectionEnumerator GetEnumerator()
		{
			return new CWMMVEntityCollectionEnumerator(this);
		}
		IDictionaryEnumerator IDictionary.GetEnumerator()
		{
			return new CWMMVEntityCollectionEnumerator(this);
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
		
		public void Add(string key, CWMMVEntity value)
		{
			// Throws ArgumentException if the key exists; the indexer setter overwrites.
			innerHash.Add(key, value);
		}
		void IDictionary.Add(object key, object value)
		{
			Add((string)key, (CWMMVEntity)value);
		}
		
		public bool IsReadOnly { get { return innerHash.IsReadOnly; } }
		
		public CWMMVEntity this[string key]
		{
			get
			{
				// A missing key yields null, not an exception.
				return (CWMMVEntity)innerHash[key];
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
				this[(string)key] = (CWMMVEntity)value;
			}
		}
		
		public ICollection Values { get { return innerHash.Values; } }
		
		public ICollection Keys { get { return innerHash.Keys; } }
		
		public bool IsFixedSize { get { return innerHash.IsFixedSize; } }
		
		public void CopyTo(Array array, int index)
		{
			innerHash.CopyTo(array, index);
		}
		
		public bool IsSynchronized { get { return innerHash.IsSynchronized; } }
		
		public int Count { get { return innerHash.Count; } }
		
		public object SyncRoot { get { return innerHash.SyncRoot; } }
		
		public CWMMVEntityCollection Clone()
		{
			CWMMVEntityCollection newEC = new CWMMVEntityCollection();
			// Shallow copy: same entity objects, separate table.
			newEC.innerHash = (Hashtable)innerHash.Clone();
			return newEC;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
		
		public bool ContainsKey(string key)
		{
			return innerHash.ContainsKey(key);
		}
		public bool ContainsValue(CWMMVEntity value)
		{
			return innerHash.ContainsValue(value);
		}
			
		public static CWMMVEntityCollection Synchronized(CWMMVEntityCollection nonSync)
		{
			CWMMVEntityCollection sync = new CWMMVEntityCollection();
			// Shares nonSync's table behind a synchronized wrapper, so writes through either
			// collection are seen by both.
			sync.innerHash = Hashtable.Synchronized(nonSync.innerHash);
			return sync;
		}
		
		internal Hashtable InnerHash { get { return innerHash; } }
	}

	/// <summary>
	/// CWMMVE collection iterator
	/// </summary>
	public class CWMMVEntityCollectionEnumerator : IDictionaryEnumerator
	{
		private IDictionaryEnumerator innerEnumerator;
		
		internal CWMMVEntityCollectionEnumerator(CWMMVEntityCollection enumerable)
		{
			// Reads the table through the internal InnerHash; modifying the collection mid-walk
			// makes MoveNext throw.
			innerEnumerator = enumerable.InnerHash.GetEnumerator();
		}
		
		public string Key { get { return (string)innerEnumerator.Key; } }
		object IDictionaryEnumerator.Key { get { return Key; } }
		
		public CWMMVEntity Value { get { return (CWMMVEntity)innerEnumerator.Value; } }
		object IDictionaryEnumerator.Value { get { return Value; } }
		
		public DictionaryEntry Entry { get { return innerEnumerator.Entry; } }

		public void Reset()
		{
			innerEnumerator.Reset();
		}
		
		public bool MoveNext()
		{
			return innerEnumerator.MoveNext();
		}
		
		/// <summary>
		/// Gives the boxed DictionaryEntry, not the entity.
		/// </summary>
		public object Current { get { return innerEnumerator.Current; } }
	}
}
