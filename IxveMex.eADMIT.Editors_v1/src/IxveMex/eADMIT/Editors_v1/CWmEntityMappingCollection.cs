/*
 * Provides a string-keyed dictionary of CWmEntityMapping objects by passing every operation to one
 * System.Collections.Hashtable, along with a matching enumerator. The public members take string
 * keys and CWmEntityMapping values. The explicit IDictionary members cast their object arguments
 * and forward to those public members, so an argument of the wrong type raises
 * InvalidCastException. The enumerator reaches the table through the internal InnerHash property
 * and walks it directly. Clone, the copy constructor and Synchronized never copy the mapping
 * objects themselves, only references to them.
 */
using System;

namespace IxveMex.eADMIT.Editors_v1
{
#region Collection Definitions & Comparison Methods
	
/// <summary>
/// Summary description for CWmEntityMappingCollection.
/// </summary>
public class CWmEntityMappingCollection : System.Collections.IDictionary, System.ICloneable
{
	// Hash table for CWmEntityMappingCollection
	protected System.Collections.Hashtable innerHash;

	#region Constructors
	// Default Constructor
	public CWmEntityMappingCollection()
	{
		innerHash = new System.Collections.Hashtable();
	}

	// Copy Constructor
	public CWmEntityMappingCollection(CWmEntityMappingCollection original)
	{
		// The new table holds the same CWmEntityMapping references as original, so edits to a
		// mapping show in both collections, while adds and removes do not.
		innerHash = new System.Collections.Hashtable(original.innerHash);
	}

	public CWmEntityMappingCollection(System.Collections.IDictionary dictionary)
	{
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
		// Hashtable requires a load factor from 0.1 to 1.0, so with this int overload only 1 is
		// accepted and anything else throws ArgumentOutOfRangeException.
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
	#endregion  // constructors

	// Get the IEnumerator
	public CWmEntityMappingCollectionEnumerator GetEnumerator()
	{
		return new CWmEntityMappingCollectionEnumerator(this);
	}

	// IEnumerable Interface Implementation:  
	//   Explicit Interface Member Implementation 

	System.Collections.IDictionaryEnumerator System.Collections.IDictionary.GetEnumerator()
	{
		return new CWmEntityMappingCollectionEnumerator(this);
	}


	// IEnumerable Interface Implementation:  
	//   Explicit Interface Member Implementation 
	System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
	{
		// Returns the typed enumerator, whose Current yields DictionaryEntry values, not
		// CWmEntityMapping objects.
		return GetEnumerator();
	}

	// Type-safe I Dictionary
	public void Remove(string key)
	{
		// Removing a key that is absent does nothing, and a null key throws ArgumentNullException.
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
	public void Add(string key, CWmEntityMapping value)
	{
		// Throws ArgumentException if key is already present; the indexer setter replaces an entry
		// instead.
		innerHash.Add(key, value);
	}
	// -- IDictionary (v1 must be of System.Object)
	void System.Collections.IDictionary.Add(object key, object value)
	{
		Add((string) key, (CWmEntityMapping)value);
	}

	// IDictionary
	public bool IsReadOnly
	{
		// False for every table this class creates, including the Synchronized wrapper.
		get    { return innerHash.IsReadOnly; }
	}

	// IDictionary
	public CWmEntityMapping this[string key]
	{
		get
		{
			// A missing key returns null rather than throwing.
			return (CWmEntityMapping) innerHash[key];
		}
		set
		{
			// Adds the entry when key is new and overwrites it otherwise.
			innerHash[key] = value;
		}
	}
	// IDictionary
	object System.Collections.IDictionary.this[object key]
	{
		get    { return this[(string)key]; }
		set    { this[(string)key] = (CWmEntityMapping)value;}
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
		// Writes DictionaryEntry items starting at index, so array must have room for Count
		// entries from there.
		innerHash.CopyTo(array, index);
	}

	#region ICollection Members

	public bool IsSynchronized
	{
		// True only when this collection came from Synchronized.
		get    { return innerHash.IsSynchronized; }
	}

	public int Count
	{
		get    { return innerHash.Count; }
	}

	public object SyncRoot
	{
		get    { return innerHash.SyncRoot; }
	}
	#endregion  // ICollection Members



	#region ICloneable Members

	public CWmEntityMappingCollection Clone()
	{
		CWmEntityMappingCollection clone = new CWmEntityMappingCollection();
		// Hashtable.Clone is shallow: the clone gets its own table of keys but shares the
		// CWmEntityMapping objects.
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

	// Determines whether the CWmEntityMappingCollection contains a specific key.
	public bool ContainsKey(string key)
	{
		return innerHash.ContainsKey(key);
	}

	// Determines whether the CWmEntityMappingCollection contains a specific value.
	public bool ContainsValue(CWmEntityMapping value)
	{
		// Scans every value with Equals, so the cost grows with Count. CWmEntityMapping as shown
		// does not override Equals, so only the same instance matches.
		return innerHash.ContainsValue(value);
	}

	// Creates a synchronized (thread-safe) wrapper for a CWmEntityMappingCollection.
	public static CWmEntityMappingCollection Synchronized(CWmEntityMappingCollection nonSync)
	{
		// The table made by the default constructor is discarded. The wrapper and nonSync then
		// share one underlying table, so changes made through either are seen by both.
		CWmEntityMappingCollection wrapped = new CWmEntityMappingCollection();
		wrapped.innerHash = System.Collections.Hashtable.Synchronized(nonSync.innerHash);
		return wrapped;
	}
	#endregion  // Public Access Methods

	// For the benefit of the CWmEntityMappingCollectionEnumerator
	internal System.Collections.Hashtable InnerHash
	{
		get    {return innerHash;}
	}
};



/// <summary>
/// Summary description for CWmEntityMappingCollectionEnumerator.
/// </summary>
public class CWmEntityMappingCollectionEnumerator : System.Collections.IDictionaryEnumerator
{
	#region Private Members

	// enumerator on the dictionary
	private System.Collections.IDictionaryEnumerator innerEnumerator;

	#endregion  // Private Members


	#region Constructors

	// Internal constructor called by
	// CWmEntityMappingCollection.GetEnumerator
	internal CWmEntityMappingCollectionEnumerator(CWmEntityMappingCollection enumerable)
	{
		// Takes a live Hashtable enumerator, so adding or removing entries while it is in use
		// makes MoveNext throw InvalidOperationException; the order of entries is not defined.
		innerEnumerator = enumerable.InnerHash.GetEnumerator();
	}

	#endregion  // Constructors

	#region Public Access Methods

	// Type-safe
	public string Key
	{
		// Valid only after MoveNext has returned true.
		get  { return (string)innerEnumerator.Key; }
	}

	// IDictionaryEnumerator
	object System.Collections.IDictionaryEnumerator.Key
	{
		get  { return Key; }
	}

	// Type-safe
	public CWmEntityMapping Value
	{
		get  { return (CWmEntityMapping)innerEnumerator.Value; }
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
		// Moves back before the first entry, so MoveNext must be called again before Key or Value
		// is read.
		innerEnumerator.Reset();
	}

	// IEnumerator
	public bool MoveNext()
	{
		return innerEnumerator.MoveNext();
	}

	// IEnumerator
	public object Current
	{
		// Boxes a DictionaryEntry holding both key and value.
		get  { return innerEnumerator.Current; }
	}
	#endregion  // Public Access Methods
}
#endregion Collection Definitions & Comparison Methods
}
