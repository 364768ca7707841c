/*
 * A dictionary of CWmFieldMapping objects keyed by string, built as a thin layer over one
 * System.Collections.Hashtable, with a typed enumerator over the same table. The public members
 * take string keys and CWmFieldMapping values. The explicit IDictionary members cast their object
 * arguments and call those public members, throwing InvalidCastException on other types.
 * CWmFieldMappingCollectionEnumerator gets the table through the internal InnerHash property.
 * Copying, cloning and Synchronized share the CWmFieldMapping instances instead of duplicating
 * them.
 */
using System;

namespace IxveMex.eADMIT.Editors_v1
{
#region Collection Definitions & Comparison Methods

/// <summary>
/// Summary description for CWmFieldMappingCollection.
/// </summary>
public class CWmFieldMappingCollection : System.Collections.IDictionary, System.ICloneable
{
	// Hash table for CWmFieldMappingCollection
	protected System.Collections.Hashtable innerHash;

	#region Constructors
	// Default Constructor
	public CWmFieldMappingCollection()
	{
		innerHash = new System.Collections.Hashtable();
	}

	// Copy Constructor
	public CWmFieldMappingCollection(CWmFieldMappingCollection original)
	{
		// Copies the key/value pairs into a new table, while the CWmFieldMapping objects
		// themselves stay shared with original.
		innerHash = new System.Collections.Hashtable(original.innerHash);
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
		// The int loadFactor is widened to float and must lie between 0.1 and 1.0 for Hashtable,
		// so only 1 is valid here.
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
	#endregion  // constructors

	// Get the IEnumerator
	public CWmFieldMappingCollectionEnumerator GetEnumerator()
	{
		return new CWmFieldMappingCollectionEnumerator(this);
	}

	// IEnumerable Interface Implementation:  
	//   Explicit Interface Member Implementation 

	System.Collections.IDictionaryEnumerator System.Collections.IDictionary.GetEnumerator()
	{
		// Returns the same enumerator type as GetEnumerator, and entries come back in hash-table
		// order, not insertion order.
		return new CWmFieldMappingCollectionEnumerator(this);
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
		// A key that is not present is ignored, and a null key makes Hashtable throw
		// ArgumentNullException.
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
	public void Add(string key, CWmFieldMapping value)
	{
		// A duplicate key throws ArgumentException, unlike the indexer setter, which replaces the
		// existing value.
		innerHash.Add(key, value);
	}
	// -- IDictionary (v1 must be of System.Object)
	void System.Collections.IDictionary.Add(object key, object value)
	{
		Add((string) key, (CWmFieldMapping)value);
	}

	// IDictionary
	public bool IsReadOnly
	{
		// False for every table this class builds.
		get    { return innerHash.IsReadOnly; }
	}

	// IDictionary
	public CWmFieldMapping this[string key]
	{
		get
		{
			// Hashtable returns null for a key it does not hold, so callers must check for null.
			return (CWmFieldMapping) innerHash[key];
		}
		set
		{
			innerHash[key] = value;
		}
	}
	// IDictionary
	object System.Collections.IDictionary.this[object key]
	{
		get    { return this[(string)key]; }
		// A value that is not a CWmFieldMapping throws InvalidCastException before the table
		// changes.
		set    { this[(string)key] = (CWmFieldMapping)value;}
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
		// Each element written is a DictionaryEntry, so array needs Count free slots from index
		// onward.
		innerHash.CopyTo(array, index);
	}

	#region ICollection Members

	public bool IsSynchronized
	{
		// True only for a collection returned by Synchronized.
		get    { return innerHash.IsSynchronized; }
	}

	public int Count
	{
		get    { return innerHash.Count; }
	}

	public object SyncRoot
	{
		// Lock on this object while enumerating if other threads may change the collection.
		get    { return innerHash.SyncRoot; }
	}
	#endregion  // ICollection Members



	#region ICloneable Members

	public CWmFieldMappingCollection Clone()
	{
		CWmFieldMappingCollection clone = new CWmFieldMappingCollection();
		// The clone has its own table, so adds and removes stay separate, but both tables point at
		// the same CWmFieldMapping instances.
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

	// Determines whether the CWmFieldMappingCollection contains a specific key.
	public bool ContainsKey(string key)
	{
		return innerHash.ContainsKey(key);
	}

	// Determines whether the CWmFieldMappingCollection contains a specific value.
	public bool ContainsValue(CWmFieldMapping value)
	{
		// Checks every value with Equals. As shown, CWmFieldMapping keeps reference equality, so
		// only the same instance matches.
		return innerHash.ContainsValue(value);
	}

	// Creates a synchronized (thread-safe) wrapper for a CWmFieldMappingCollection.
	public static CWmFieldMappingCollection Synchronized(CWmFieldMappingCollection nonSync)
	{
		CWmFieldMappingCollection wrapped = new CWmFieldMappingCollection();
		// The wrapper shares nonSync's table, so entries added through either one appear in both.
		wrapped.innerHash = System.Collections.Hashtable.Synchronized(nonSync.innerHash);
		return wrapped;
	}
	#endregion  // Public Access Methods

	// For the benefit of the CWmFieldMappingCollectionEnumerator
	internal System.Collections.Hashtable InnerHash
	{
		get    {return innerHash;}
	}
};



/// <summary>
/// Summary description for CWmFieldMappingCollectionEnumerator.
/// </summary>
public class CWmFieldMappingCollectionEnumerator : System.Collections.IDictionaryEnumerator
{
	#region Private Members

	// enumerator on the dictionary
	private System.Collections.IDictionaryEnumerator innerEnumerator;

	#endregion  // Private Members


	#region Constructors

	// Internal constructor called by
	// CWmFieldMappingCollection.GetEnumerator
	internal CWmFieldMappingCollectionEnumerator(CWmFieldMappingCollection enumerable)
	{
		// The Hashtable enumerator is live, so changing the collection during a walk makes the
		// next MoveNext throw InvalidOperationException.
		innerEnumerator = enumerable.InnerHash.GetEnumerator();
	}

	#endregion  // Constructors

	#region Public Access Methods

	// Type-safe
	public string Key
	{
		get  { return (string)innerEnumerator.Key; }
	}

	// IDictionaryEnumerator
	object System.Collections.IDictionaryEnumerator.Key
	{
		get  { return Key; }
	}

	// Type-safe
	public CWmFieldMapping Value
	{
		// Before the first MoveNext, or after the last entry, this throws
		// InvalidOperationException.
		get  { return (CWmFieldMapping)innerEnumerator.Value; }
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
		// Returns false once every entry has been visited, and returns false at once on an empty
		// collection.
		return innerEnumerator.MoveNext();
	}

	// IEnumerator
	public object Current
	{
		// Yields a boxed DictionaryEntry, not the CWmFieldMapping; Value gives the typed mapping.
		get  { return innerEnumerator.Current; }
	}
	#endregion  // Public Access Methods
}
#endregion Collection Definitions & Comparison Methods
}
