using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using IxveMex.eADMIT.Common;

namespace IxveMex.eADMIT.Editors_v1
{
/// <summary>
/// Summary description for CWMMVFieldArrayListCollection.
/// </summary>
public class CWMMVFieldArrayListCollection : System.Collections.IDictionary, System.ICloneable
{
	// Hash table for CWMMVFieldArrayListCollection
	protected System.Collections.Hashtable innerHash;

	#region Constructors
	// Default Constructor
	public CWMMVFieldArrayListCollection()
	{
		innerHash = new System.Collections.Hashtable();
	}

	// Copy Constructor
	public CWMMVFieldArrayListCollection(CWMMVFieldArrayListCollection original)
	{
		// Shallow copy: the new table holds the same CWMMVFieldArrayList instances as the
		// original, so changing a list through one collection shows in the other.
		innerHash = new System.Collections.Hashtable(original.innerHash);
	}

	public CWMMVFieldArrayListCollection(System.Collections.IDictionary dictionary)
	{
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

	/// <summary>
	/// The int load factor is widened to float, and Hashtable accepts only 0.1 to 1.0, so 1 is the
	/// only int that does not throw ArgumentOutOfRangeException.
	/// </summary>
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
	#endregion  // constructors

	// Get the IEnumerator
	public CWMMVFieldArrayListCollectionEnumerator GetEnumerator()
	{
		// The enumerator reads the live table, so adding or removing entries while enumerating
		// makes the next MoveNext throw InvalidOperationException.
		return new CWMMVFieldArrayListCollectionEnumerator(this);
	}

	// IEnumerable Interface Implementation:  
	//   Explicit Interface Member Implementation 

	System.Collections.IDictionaryEnumerator System.Collections.IDictionary.GetEnumerator()
	{
		return new CWMMVFieldArrayListCollectionEnumerator(this);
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
		innerHash.Remove(key);
	}

	// IDictionary
	void System.Collections.IDictionary.Remove(Object key)
	{
		// A key that is not a string throws InvalidCastException here instead of being ignored.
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
	public void Add(string key, CWMMVFieldArrayList value)
	{
		// A duplicate key throws ArgumentException and a null key throws ArgumentNullException.
		// Use the indexer setter to replace an existing entry.
		innerHash.Add(key, value);
	}
	// -- IDictionary (v1 must be of System.Object)
	void System.Collections.IDictionary.Add(object key, object value)
	{
		// Both casts run before the insert, so a value of the wrong type throws and leaves the
		// table unchanged.
		Add((string) key, (CWMMVFieldArrayList)value);
	}

	// IDictionary
	public bool IsReadOnly
	{
		get    { return innerHash.IsReadOnly; }
	}

	// IDictionary
	public CWMMVFieldArrayList this[string key]
	{
		// A missing key returns null rather than throwing, so callers must check for null.
		get  {return (CWMMVFieldArrayList) innerHash[key]; }
		// Adds the key if it is absent and overwrites it otherwise, unlike Add.
		set  {innerHash[key] = value;}
	}
	// IDictionary
	object System.Collections.IDictionary.this[object key]
	{
		get    { return this[(string)key]; }
		set    { this[(string)key] = (CWMMVFieldArrayList)value;}
	}

	public System.Collections.ICollection Values
	{
		// Live view of the table, not a snapshot. It reflects later adds and removes.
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
		innerHash.CopyTo(array, index);
	}

	#region ICollection Members

	public bool IsSynchronized
	{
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

	public CWMMVFieldArrayListCollection Clone()
	{
		CWMMVFieldArrayListCollection clone = new CWMMVFieldArrayListCollection();
		// Hashtable.Clone is shallow, so the clone shares its CWMMVFieldArrayList values with this
		// collection.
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

	// Determines whether the CWMMVFieldArrayListCollection contains a specific key.
	public bool ContainsKey(string key)
	{
		return innerHash.ContainsKey(key);
	}

	// Determines whether the CWMMVFieldArrayListCollection contains a specific value.
	public bool ContainsValue(CWMMVFieldArrayList value)
	{
		return innerHash.ContainsValue(value);
	}

	// Creates a synchronized (thread-safe) wrapper for a CWMMVFieldArrayListCollection.
	public static CWMMVFieldArrayListCollection Synchronized(CWMMVFieldArrayListCollection nonSync)
	{
		CWMMVFieldArrayListCollection wrapped = new CWMMVFieldArrayListCollection();
		// The wrapper shares the original table, so writes through either object are seen by both.
		// Only access through the wrapper is synchronized.
		wrapped.innerHash = System.Collections.Hashtable.Synchronized(nonSync.innerHash);
		return wrapped;
	}
	#endregion  // Public Access Methods

	// For the benefit of the CWMMVFieldArrayListCollectionEnumerator
	internal System.Collections.Hashtable InnerHash
	{
		get    {return innerHash;}
	}
};




/// <summary>
/// Summary description for CWMMVFieldArrayListCollectionEnumerator.
/// </summary>
public class CWMMVFieldArrayListCollectionEnumerator : System.Collections.IDictionaryEnumerator
{
	#region Private Members

	// enumerator on the dictionary
	private System.Collections.IDictionaryEnumerator innerEnumerator;

	#endregion  // Private Members


	#region Constructors

	// Internal constructor called by
	// CWMMVFieldArrayListCollection.GetEnumerator
	internal CWMMVFieldArrayListCollectionEnumerator(CWMMVFieldArrayListCollection enumerable)
	{
		// Captures the table's enumerator now, so the collection must not be modified until
		// enumeration ends.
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
	public CWMMVFieldArrayList Value
	{
		get  { return (CWMMVFieldArrayList)innerEnumerator.Value; }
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
		return innerEnumerator.MoveNext();
	}

	// IEnumerator
	public object Current
	{
		// Returns a boxed DictionaryEntry, not a CWMMVFieldArrayList. Use Value for the typed
		// item.
		get  { return innerEnumerator.Current; }
	}
	#endregion  // Public Access Methods
}




/// <summary>
/// Summary description for CWmMapping.
/// </summary>
public abstract class CWmMapping
{
	/// This is a generic base class for the CWmEntityMapping and CWmFieldMapping,
	/// since they share so many common elements.

	private bool _purge = false;

	/// <summary>
	/// Flags the local change as purgable in the event there is a conflict with 
	/// changes to the RIM.
	/// </summary>
	public bool Purge
	{
		// Only stores the flag. Nothing in this class reads it, so any purge happens in whoever
		// checks it.
		get
		{
			return _purge;
		}
		set
		{
			_purge = value;
		}
	}

	/// The underlying object remains accessible from the derived class objects
	protected WmEntityMapping _mapObject;
	protected CModuleVersion _mv;
	/// <summary>
	/// Holds the given objects by reference, so edits made through a wrapper change the caller's
	/// WmEntityMapping.
	/// </summary>
	public CWmMapping(WmEntityMapping EMO, CModuleVersion MV)
	{
		_mapObject = EMO;
		_mv = MV;
	}

	// Needed for the pseudo Serialize/Deserialize calls
	public CWmMapping()
	{
	}

	/// <summary>
	/// Null when the object was built by a constructor that never sets _mv, such as the XmlNode
	/// constructors of the derived classes.
	/// </summary>
	public CModuleVersion MV
	{
		get
		{
			return _mv;
		}
	}
}

}
