/*
 * Stores CWMMVFieldArrayList values under string keys in a Hashtable and puts typed Add, indexer,
 * Contains and enumeration on top of the non-generic IDictionary members. Each object-typed
 * interface member casts its arguments and forwards to the typed member, so a caller going through
 * IDictionary gets InvalidCastException for a key that is not a string or a value of another type.
 * The enumerator class reads the same Hashtable through the internal InnerHash property, so it
 * sees the live table, and MoveNext throws InvalidOperationException once the table has been
 * modified.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// A typed dictionary of CWMMVFieldArrayList values keyed by string,
	/// wrapping a .NET Hashtable.
	/// </summary>
	public class CWMMVFieldArrayListCollection : System.Collections.IDictionary, System.Collections.ICollection, System.Collections.IEnumerable, System.ICloneable
	{
	    /// <summary>
	    /// This is the only state. Every member reads or writes this table, and Clone and
	    /// Synchronized put a different table into a fresh instance.
	    /// </summary>
	    protected System.Collections.Hashtable innerHash;
	    public CWMMVFieldArrayListCollection()
	    {
	        innerHash = new System.Collections.Hashtable();
	    }

	    public CWMMVFieldArrayListCollection(CWMMVFieldArrayListCollection original)
	    {
	        // Copies the other collection's entries into a new table, so later adds or removes on
	        // either side are independent, while the CWMMVFieldArrayList objects themselves stay
	        // shared.
	        innerHash = new System.Collections.Hashtable((System.Collections.IDictionary)original.innerHash);
	    }

	    public CWMMVFieldArrayListCollection(System.Collections.IDictionary dictionary)
	    {
	        // Entries are copied as they are, with no type check; a value that is not a
	        // CWMMVFieldArrayList only fails later, with InvalidCastException, in the typed
	        // indexer or in the enumerator's Value.
	        innerHash = new System.Collections.Hashtable(dictionary);
	    }

	    public CWMMVFieldArrayListCollection(int capacity)
	    {
	        innerHash = new System.Collections.Hashtable(capacity);
	    }

	    public CWMMVFieldArrayListCollection(System.Collections.IDictionary dictionary, float loadFactor)
	    {
	        innerHash = new System.Collections.Hashtable(dictionary, loadFactor);
	    }

	    public CWMMVFieldArrayListCollection(System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer)
	    {
	        innerHash = new System.Collections.Hashtable(codeProvider, comparer);
	    }

	    public CWMMVFieldArrayListCollection(int capacity, int loadFactor)
	    {
	        innerHash = new System.Collections.Hashtable(capacity, loadFactor);
	    }

	    public CWMMVFieldArrayListCollection(System.Collections.IDictionary dictionary, System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer)
	    {
	        innerHash = new System.Collections.Hashtable(dictionary, codeProvider, comparer);
	    }

	    public CWMMVFieldArrayListCollection(int capacity, System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer)
	    {
	        innerHash = new System.Collections.Hashtable(capacity, codeProvider, comparer);
	    }

	    public CWMMVFieldArrayListCollection(System.Collections.IDictionary dictionary, float loadFactor, System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer)
	    {
	        innerHash = new System.Collections.Hashtable(dictionary, loadFactor, codeProvider, comparer);
	    }

	    public CWMMVFieldArrayListCollection(int capacity, float loadFactor, System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer)
	    {
	        innerHash = new System.Collections.Hashtable(capacity, loadFactor, codeProvider, comparer);
	    }

		public CWMMVFieldArrayListCollectionEnumerator GetEnumerator()
		{
			return new CWMMVFieldArrayListCollectionEnumerator(this);
		}

		System.Collections.IDictionaryEnumerator System.Collections.IDictionary.GetEnumerator()
		{
			return new CWMMVFieldArrayListCollectionEnumerator(this);
		}

		System.Collections.IEnumerator	System.Collections.IEnumerable.GetEnumerator()
		{
			return new CWMMVFieldArrayListCollectionEnumerator(this);
		}

		public void Remove(string key)
		{
			innerHash.Remove(key);
		}

		void System.Collections.IDictionary.Remove(Object key)
		{
			// A null key passes the cast, and Hashtable.Remove then throws ArgumentNullException.
			// A key that is absent is simply ignored.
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

		public void Add(string key, CWMMVFieldArrayList value)
		{
			// Hashtable.Add throws ArgumentException when the key is already present and
			// ArgumentNullException for a null key; use the indexer setter to replace an entry
			// instead.
			innerHash.Add(key, value);
		}

		void System.Collections.IDictionary.Add(Object key, Object value)
		{
			Add((string)key, (CWMMVFieldArrayList)value);
		}

		public bool IsReadOnly
		{
			get { return innerHash.IsReadOnly; }
		}

		public CWMMVFieldArrayList this[string key]
		{
			get
			{
				// A missing key gives null rather than an exception, because Hashtable returns
				// null and casting null to CWMMVFieldArrayList succeeds.
				return ((CWMMVFieldArrayList)(innerHash[key]));
			}
			set
			{
				// Adds the key if it is absent and otherwise overwrites the old value; a null
				// value is stored as an ordinary entry.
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
				this[(string)key] = (CWMMVFieldArrayList)value;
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

		public CWMMVFieldArrayListCollection Clone()
		{
			CWMMVFieldArrayListCollection newCollection = new CWMMVFieldArrayListCollection();
			// Hashtable.Clone is shallow: the new collection has its own table but holds the same
			// CWMMVFieldArrayList instances.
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

		public bool ContainsValue(CWMMVFieldArrayList value)
		{
			return (innerHash.ContainsValue(value));
		}

		public static CWMMVFieldArrayListCollection Synchronized(CWMMVFieldArrayListCollection nonSync)
		{
			CWMMVFieldArrayListCollection newCollection = new CWMMVFieldArrayListCollection();
			// The wrapper shares nonSync's table, so writes through either object are seen by
			// both, and only writes made through the returned collection are locked.
			newCollection.innerHash = System.Collections.Hashtable.Synchronized(nonSync.innerHash);
			return newCollection;
		}

		internal System.Collections.Hashtable InnerHash
		{
			get { return innerHash; }
		}
	}

	public class CWMMVFieldArrayListCollectionEnumerator : System.Collections.IDictionaryEnumerator
	{
		private IDictionaryEnumerator innerEnumerator;
	    internal CWMMVFieldArrayListCollectionEnumerator(CWMMVFieldArrayListCollection enumerable)
	    {
	        // The Hashtable enumerator is taken at construction and starts before the first entry,
	        // so MoveNext must return true before Key, Value or Entry are read.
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

		public CWMMVFieldArrayList Value
		{
			get { return ((CWMMVFieldArrayList)(innerEnumerator.Value)); }
		}

		object System.Collections.IDictionaryEnumerator.Value
		{
			get { return ((CWMMVFieldArrayList)(innerEnumerator.Value)); }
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
			// Yields the boxed DictionaryEntry from the Hashtable enumerator, so foreach over this
			// collection must use DictionaryEntry as its element type; the typed Value property
			// gives the list itself.
			get { return ((object)(innerEnumerator.Current)); }
		}
	}
}
