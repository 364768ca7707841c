/*
 * Stores CWmFieldMappingCollection objects under string keys, so each entry is itself a
 * string-keyed dictionary of CWmFieldMapping objects, giving a two-level lookup. Every member
 * passes its work to one System.Collections.Hashtable. The explicit IDictionary members cast their
 * object arguments to string and CWmFieldMappingCollection, then call the typed members.
 * CWmFieldMappingCollectionCollectionEnumerator walks the same table through the internal
 * InnerHash property. Cloning, copying and Synchronized work only on the outer table, so the inner
 * collections, and the mappings inside them, stay shared.
 */
using System;

namespace IxveMex.eADMIT.Editors_v1
{
#region Collection Definitions & Comparison Methods

/// <summary>
/// Summary description for CWmFieldMappingCollectionCollection.
/// </summary>
public class CWmFieldMappingCollectionCollection : System.Collections.IDictionary, System.ICloneable
{
	// Hash table for CWmFieldMappingCollectionCollection
	protected System.Collections.Hashtable innerHash;

	#region Constructors
	// Default Constructor
	public CWmFieldMappingCollectionCollection()
	{
		innerHash = new System.Collections.Hashtable();
	}

	// Copy Constructor
	public CWmFieldMappingCollectionCollection(CWmFieldMappingCollectionCollection original)
	{
		// Only the outer table is new; each inner CWmFieldMappingCollection is the same object as
		// in original.
		innerHash = new System.Collections.Hashtable(original.innerHash);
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
		// Hashtable accepts a load factor from 0.1 to 1.0 only, so 1 is the single int value that
		// does not throw ArgumentOutOfRangeException.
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
	#endregion  // constructors

	// Get the IEnumerator
	public CWmFieldMappingCollectionCollectionEnumerator GetEnumerator()
	{
		// The enumerator hands out whole inner collections through Value, so walking the mappings
		// needs a second enumerator on each one.
		return new CWmFieldMappingCollectionCollectionEnumerator(this);
	}

	// IEnumerable Interface Implementation:  
	//   Explicit Interface Member Implementation 

	System.Collections.IDictionaryEnumerator System.Collections.IDictionary.GetEnumerator()
	{
		return new CWmFieldMappingCollectionCollectionEnumerator(this);
	}


	// IEnumerable Interface Implementation:  
	//   Explicit Interface Member Implementation 
	System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
	{
		return GetEnumerator();
	}

	// Type-safe I Dictionary
	public void Remove(string key)
	{
		// Drops the whole inner collection for key at once, and an absent key is ignored.
		innerHash.Remove(key);
	}

	// IDictionary
	void System.Collections.IDictionary.Remove(Object key)
	{
		Remove((string) key);
	}

	// Type-safe I Dictionary
	public bool Contains(string key)
	{
		return innerHash.Contains(key);
	}

	// IDictionary
	bool System.Collections.IDictionary.Contains(object key)
	{
		return Contains((string) key);
	}

	// IDictionary
	public void Clear()
	{
		innerHash.Clear();
	}

	// IDictionary
	// -- Type-safe Add
	public void Add(string key, CWmFieldMappingCollection value)
	{
		// Throws ArgumentException when key already exists, and inner collections are never
		// merged. To extend an existing entry, fetch it with the indexer and add to it.
		innerHash.Add(key, value);
	}
	// -- IDictionary (v1 must be of System.Object)
	void System.Collections.IDictionary.Add(object key, object value)
	{
		Add((string) key, (CWmFieldMappingCollection)value);
	}

	// IDictionary
	public bool IsReadOnly
	{
		get    { return innerHash.IsReadOnly; }
	}

	// IDictionary
	public CWmFieldMappingCollection this[string key]
	{
		get
		{
			// A missing key yields null, so callers must check before adding mappings to the
			// result.
			return (CWmFieldMappingCollection) innerHash[key];
		}
		set
		{
			// Replaces any inner collection already stored under key, and the old one is not
			// merged.
			innerHash[key] = value;
		}
	}
	// IDictionary
	object System.Collections.IDictionary.this[object key]
	{
		get    { return this[(string)key]; }
		set    { this[(string)key] = (CWmFieldMappingCollection)value;}
	}

	
	public System.Collections.ICollection Values
	{
		get    { return innerHash.Values; }
	}

	public System.Collections.ICollection Keys
	{
		get    { return innerHash.Keys; }
	}

	public bool IsFixedSize
	{
		get    { return innerHash.IsFixedSize; }
	}


	// ICollection
	public void CopyTo(System.Array array, int index)
	{
		// Fills array with DictionaryEntry items from index on, so it needs at least Count slots
		// there.
		innerHash.CopyTo(array, index);
	}

	#region ICollection Members

	public bool IsSynchronized
	{
		// True only for a wrapper returned by Synchronized.
		get    { return innerHash.IsSynchronized; }
	}

	public int Count
	{
		get    { return innerHash.Count; }
	}

	public object SyncRoot
	{
		// Lock on this object while enumerating when other threads may write.
		get    { return innerHash.SyncRoot; }
	}
	#endregion  // ICollection Members



	#region ICloneable Members

	public CWmFieldMappingCollectionCollection Clone()
	{
		CWmFieldMappingCollectionCollection clone = new CWmFieldMappingCollectionCollection();
		// The copy is shallow: the clone's outer table is separate, but adding a mapping to an
		// inner collection through either one shows in both.
		clone.innerHash = (System.Collections.Hashtable) innerHash.Clone();
		return clone;
	}

	// Clone() is typesafe,
	// but since Clone() is also required for the ICloneable interface,
	// also implement ICloneable.Clone() explicitly.
	object System.ICloneable.Clone()
	{
		return Clone();
	}

	#endregion  // ICloneable Members

	#region Public Access Methods

	// Determines whether the CWmFieldMappingCollectionCollection contains a specific key.
	public bool ContainsKey(string key)
	{
		return innerHash.ContainsKey(key);
	}

	// Determines whether the CWmFieldMappingCollectionCollection contains a specific value.
	public bool ContainsValue(CWmFieldMappingCollection value)
	{
		// Scans all values with Equals. CWmFieldMappingCollection does not override it, so only
		// the same instance matches, never a copy with equal contents.
		return innerHash.ContainsValue(value);
	}

	// Creates a synchronized (thread-safe) wrapper for a CWmFieldMappingCollectionCollection.
	public static CWmFieldMappingCollectionCollection Synchronized(CWmFieldMappingCollectionCollection nonSync)
	{
		CWmFieldMappingCollectionCollection wrapped = new CWmFieldMappingCollectionCollection();
		// The fresh table from the default constructor is dropped. The wrapper then shares
		// nonSync's outer table, and its lock does not cover the inner collections.
		wrapped.innerHash = System.Collections.Hashtable.Synchronized(nonSync.innerHash);
		return wrapped;
	}
	#endregion  // Public Access Methods

	// For the benefit of the CWmFieldMappingCollectionCollectionEnumerator
	internal System.Collections.Hashtable InnerHash
	{
		get    {return innerHash;}
	}
};




/// <summary>
/// Summary description for CWmFieldMappingCollectionCollectionEnumerator.
/// </summary>
public class CWmFieldMappingCollectionCollectionEnumerator : System.Collections.IDictionaryEnumerator
{
	#region Private Members

	// enumerator on the dictionary
	private System.Collections.IDictionaryEnumerator innerEnumerator;

	#endregion  // Private Members


	#region Constructors

	// Internal constructor called by
	// CWmFieldMappingCollectionCollection.GetEnumerator
	internal CWmFieldMappingCollectionCollectionEnumerator(CWmFieldMappingCollectionCollection enumerable)
	{
		// Built on the live outer table, so adding or removing outer keys during the walk makes
		// MoveNext throw InvalidOperationException.
		innerEnumerator = enumerable.InnerHash.GetEnumerator();
	}

	#endregion  // Constructors

	#region Public Access Methods

	// Type-safe
	public string Key
	{
		// Read only after MoveNext has returned true.
		get  { return (string)innerEnumerator.Key; }
	}

	// IDictionaryEnumerator
	object System.Collections.IDictionaryEnumerator.Key
	{
		get  { return Key; }
	}

	// Type-safe
	public CWmFieldMappingCollection Value
	{
		// Casts the stored object back to CWmFieldMappingCollection. It is the stored instance
		// itself, so changes to it alter this collection's contents.
		get  { return (CWmFieldMappingCollection)innerEnumerator.Value; }
	}

	// IDictionaryEnumerator
	object System.Collections.IDictionaryEnumerator.Value
	{
		get  { return Value; }
	}

	// IDictionaryEnumerator
	public System.Collections.DictionaryEntry Entry
	{
		get  { return innerEnumerator.Entry; }
	}

	// IEnumerator
	public void Reset()
	{
		innerEnumerator.Reset();
	}

	// IEnumerator
	public bool MoveNext()
	{
		// Returns false at the end, and straight away when the table is empty.
		return innerEnumerator.MoveNext();
	}

	// IEnumerator
	public object Current
	{
		// Returns a boxed DictionaryEntry rather than the inner collection.
		get  { return innerEnumerator.Current; }
	}
	#endregion  // Public Access Methods
}
#endregion Collection Definitions & Comparison Methods
}
