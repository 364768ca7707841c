/*
 * Holds CWMEnterpriseEntity objects in a Hashtable under string keys and gives typed access to
 * them. Every member hands off to innerHash. The explicit IDictionary members cast object keys to
 * string and values to CWMEnterpriseEntity, so other types throw InvalidCastException. Clone and
 * Synchronized return new wrappers around a copied or synchronized table. The enumerator walks
 * innerHash directly through the internal InnerHash property.
 */
using System;
using System.Collections;

using IxveMex.eADMIT.Editors_v2.WebServices.WmEnterpriseMapping;

namespace IxveMex.eADMIT.Editors_v2
{
	/// <summary>
	/// CWMEE Collections are NAME(Tag)-based by default
	/// </summary>
	public class CWMEnterpriseEntityCollection : IDictionary, ICloneable
	{
		/// <summary>
		/// The only storage; every constructor sets it, and Clone and Synchronized swap it for
		/// another table after construction.
		/// </summary>
		protected Hashtable innerHash;
		
		public CWMEnterpriseEntityCollection()
		{
			innerHash = new Hashtable();
		}
		
		public CWMEnterpriseEntityCollection(CWMEnterpriseEntityCollection original)
		{
			// Copies the entries into a new table; the entity objects are shared and not
			// duplicated.
			innerHash = new Hashtable((IDictionary)original.innerHash);
		}
		
		public CWMEnterpriseEntityCollection(IDictionary dictionary)
		{
			innerHash = new Hashtable(dictionary);
		}
		
		public CWMEnterpriseEntityCollection(int capacity)
		{
			innerHash = new Hashtable(capacity);
		}
		
		public CWMEnterpriseEntityCollection(IDictionary dictionary, float loadFactor)
		{
			innerHash = new Hashtable(dictionary, loadFactor);
		}
		
		public CWMEnterpriseEntityCollection(IHashCodeProvider codeProvider, IComparer comparer)
		{
			innerHash = new Hashtable(codeProvider, comparer);
		}
		
		public CWMEnterpriseEntityCollection(int capacity, int loadFactor)
		{
			// The int is widened to float; Hashtable only accepts load factors from 0.1 to 1.0, so
			// of integer values only 1 gets through.
			innerHash = new Hashtable(capacity, loadFactor);
		}
		
		public CWMEnterpriseEntityCollection(IDictionary dictionary, 
			IHashCodeProvider codeProvider, IComparer comparer)
		{
			innerHash = new Hashtable(dictionary, codeProvider, comparer);
		}
		
		public CWMEnterpriseEntityCollection(int capacity, IHashCodeProvider codeProvider, 
			IComparer comparer)
		{
			innerHash = new Hashtable(capacity, codeProvider, comparer);
		}
		
		public CWMEnterpriseEntityCollection(IDictionary dictionary, float loadFactor, 
			IHashCodeProvider codeProvider, IComparer comparer)
		{
			innerHash = new Hashtable(dictionary, loadFactor, codeProvider, comparer);
		}
		
		public CWMEnterpriseEntityCollection(int capacity, float loadFactor, 
			IHashCodeProvider codeProvider, IComparer comparer)
		{
			innerHash = new Hashtable(capacity, loadFactor, codeProvider, comparer);
		}
		
		/// <summary>
		/// Returning the typed enumerator lets foreach over this class read Key and Value without
		/// casts.
		/// </summary>
		public CWMEnterpriseEntityCollectionEnumerator GetEnumerator()
		{
			return new CWMEnterpriseEntityCollectionEnumerator(this);
		}
		
		IDictionaryEnumerator IDictionary.GetEnumerator()
		{
			return new CWMEnterpriseEntityCollectionEnumerator(this);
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
			// A non-string key throws InvalidCastException; a null key passes the cast and
			// Hashtable then rejects it.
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
		
		public void Add(string key, CWMEnterpriseEntity value)
		{
			// Throws ArgumentException on a duplicate key; the indexer setter replaces the entry
			// instead.
			innerHash.Add(key, value);
		}
		
		void IDictionary.Add(object key, object value)
		{
			Add((string)key, (CWMEnterpriseEntity)value);
		}
		
		public bool IsReadOnly { get { return innerHash.IsReadOnly; } }
		
		public CWMEnterpriseEntity this[string key]
		{
			// A missing key returns null rather than throwing.
			get { return (CWMEnterpriseEntity)innerHash[key]; }
			set { innerHash[key] = value; }
		}
		
		object IDictionary.this[object key]
		{
			get { return this[(string)key]; }
			set { this[(string)key] = (CWMEnterpriseEntity)value; }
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
		
		public CWMEnterpriseEntityCollection Clone()
		{
			CWMEnterpriseEntityCollection newEC = new CWMEnterpriseEntityCollection();
			// Shallow copy: the new table holds the same entity objects, so a change to an entity
			// is seen through both collections.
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

		public bool ContainsValue(CWMEnterpriseEntity value)
		{
			return innerHash.ContainsValue(value);
		}
			
		public static CWMEnterpriseEntityCollection Synchronized(CWMEnterpriseEntityCollection nonSync)
		{
			CWMEnterpriseEntityCollection sync = new CWMEnterpriseEntityCollection();
			// The wrapper sits over nonSync's own table, so both collections share entries and see
			// each other's writes.
			sync.innerHash = Hashtable.Synchronized(nonSync.innerHash);
			return sync;
		}
		
		internal Hashtable InnerHash { get { return innerHash; } }
	}

	/// <summary>
	/// CWMEE collection iterator
	/// </summary>
	public class CWMEnterpriseEntityCollectionEnumerator : IDictionaryEnumerator
	{
		private IDictionaryEnumerator innerEnumerator;
		
		internal CWMEnterpriseEntityCollectionEnumerator(CWMEnterpriseEntityCollection enumerable)
		{
			// Changing the collection while iterating makes the next MoveNext throw
			// InvalidOperationException.
			innerEnumerator = enumerable.InnerHash.GetEnumerator();
		}
		
		public string Key { get { return (string)innerEnumerator.Key; } }
		
		object IDictionaryEnumerator.Key { get { return Key; } }
		
		public CWMEnterpriseEntity Value { get { return (CWMEnterpriseEntity)innerEnumerator.Value; } }
		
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
		/// Returns the boxed DictionaryEntry, not the entity; use Value for that.
		/// </summary>
		public object Current { get { return innerEnumerator.Current; } }
	}
}
