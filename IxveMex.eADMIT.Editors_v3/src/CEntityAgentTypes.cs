/*
 * Provides a dictionary of CEntityAgentType values keyed by string, delegating every operation to
 * one inner Hashtable. Typed public members sit beside explicit IDictionary members that cast keys
 * to String and values to CEntityAgentType, so wrong types passed through the interface throw
 * InvalidCastException. SyncRoot, Keys and Values come straight from the Hashtable, so callers
 * that lock SyncRoot lock the same object the data lives in.
 */
using System;
using System.Collections;

using IxveMex.eADMIT.Common;

namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// Entity Agent collection.
	/// </summary>
	public class CEntityAgentTypes : IDictionary, ICloneable
	{
		public CEntityAgentTypes()
		{
			innerHash = new Hashtable();
		}

		public CEntityAgentTypes(CEntityAgentTypes original)
		{
			// Copies the entries into a new Hashtable; the CEntityAgentType objects themselves are
			// shared with the original.
			innerHash = new Hashtable(original.innerHash);
		}

		public CEntityAgentTypes(IDictionary dictionary)
		{
			innerHash = new Hashtable(dictionary);
		}

		public CEntityAgentTypes(int capacity)
		{
			innerHash = new Hashtable(capacity);
		}

		public CEntityAgentTypes(IDictionary dictionary, float loadFactor)
		{
			innerHash = new Hashtable(dictionary, loadFactor);
		}

		public CEntityAgentTypes(IHashCodeProvider codeProvider, IComparer comparer)
		{
			innerHash = new Hashtable(codeProvider, comparer);
		}

		public CEntityAgentTypes(int capacity, int loadFactor)
		{
			innerHash = new Hashtable(capacity, (float)loadFactor);
		}

		public  CEntityAgentTypes(IDictionary dictionary, IHashCodeProvider codeProvider, IComparer comparer)
		{
			innerHash = new Hashtable(dictionary, codeProvider, comparer);
		}

		public CEntityAgentTypes(int capacity, IHashCodeProvider codeProvider, IComparer comparer)
		{
			innerHash = new Hashtable(capacity, codeProvider, comparer);
		}

		public CEntityAgentTypes(IDictionary dictionary, float loadFactor, IHashCodeProvider codeProvider, IComparer comparer)
		{
			innerHash = new Hashtable(dictionary, loadFactor, codeProvider, comparer);
		}

		public CEntityAgentTypes(int capacity, float loadFactor, IHashCodeProvider codeProvider, IComparer comparer)
		{
			innerHash = new Hashtable(capacity, loadFactor, codeProvider, comparer);
		}

		#region IDictionary Members
		#region IDictionary custom implemenations

		public CEntityAgentTypesEnumerator GetEnumerator()
		{
			return new CEntityAgentTypesEnumerator(this);
		}

		#endregion IDictionary custom implemenations

		IDictionaryEnumerator IDictionary.GetEnumerator()
		{
			return new CEntityAgentTypesEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		public void Remove(String key)
		{
			// Removing a key that is not present does nothing, as with Hashtable.
			innerHash.Remove(key);
		}

		void IDictionary.Remove(object key)
		{
			Remove((String) key);
		}

		public bool Contains(String key)
		{
			return innerHash.Contains(key);
		}

		bool IDictionary.Contains(object key)
		{
			return Contains((String) key);
		}

		public void Clear()
		{
			innerHash.Clear();
		}

		public void Add(String key, CEntityAgentType value)
		{
			// A duplicate key makes the Hashtable throw ArgumentException, whereas the indexer
			// setter overwrites instead.
			innerHash.Add(key, value);
		}

		void IDictionary.Add(object key, object value)
		{
			Add((String) key, (CEntityAgentType) value);
		}
		public bool IsReadOnly
		{
			get
			{
				return innerHash.IsReadOnly;
			}
		}
		public CEntityAgentType this[String key]
		{
			get
			{
				// A missing key yields null.
				return (CEntityAgentType) innerHash[key];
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
				return this[(String) key];
			}
			set
			{
				this[(String) key] = (CEntityAgentType)value;
			}
		}

		public ICollection Values
		{
			get
			{
				// A live view of the Hashtable: changing the collection while enumerating it
				// throws, which is why callers gather removals first.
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

		#endregion

		#region ICollection Members
		#region ICollection custom implemenations

		public void CopyTo(Array array, int index)
		{
			innerHash.CopyTo(array, index);
		}

		#endregion ICollection custom implemenations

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

		#endregion

		#region ICloneable Members

		public CEntityAgentTypes Clone()
		{
			CEntityAgentTypes newHT = new CEntityAgentTypes();
			// Shallow copy: the new inner Hashtable holds the same CEntityAgentType objects as
			// this one.
			newHT.innerHash = (Hashtable) innerHash.Clone();
			return newHT;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion
		public bool ContainsKey(String key)
		{
			return innerHash.ContainsKey(key);
		}

		public bool ContainsValue(CEntityAgentType value)
		{
			return innerHash.ContainsValue(value);
		}
		public static CEntityAgentTypes Synchronized(CEntityAgentTypes nonSync)
		{
			CEntityAgentTypes newHT = new CEntityAgentTypes();
			// The result wraps the same inner Hashtable as nonSync, so writes through either are
			// seen by both; only calls made through the returned wrapper are synchronized.
			newHT.innerHash = Hashtable.Synchronized(nonSync.innerHash);
			return newHT;
		}

		internal Hashtable InnerHash
		{
			get {return innerHash;}
		}

		protected Hashtable innerHash;

	}
}
