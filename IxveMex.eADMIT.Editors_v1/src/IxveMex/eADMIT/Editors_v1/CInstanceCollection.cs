using System;
using System.Collections;
using IxveMex.eADMIT.Common;

namespace IxveMex.eADMIT.Editors_v1
{
	/// <summary>
	/// Implements IDictionary where CInstance
	/// objects are stored by Hashed strings.
	/// </summary>
	public class CInstanceCollection : IDictionary, ICloneable 
	{

		/// <summary>
		/// Hash table for internal store
		/// </summary>
		protected Hashtable innerHash;
		/// <summary>
		/// Creates an empty collection with default initial capacity, load factor, 
		/// hash code provider, and comparer.
		/// </summary>
		public CInstanceCollection()
		{
			// Keys are strings and values are CInstance. The typed members cast to enforce this,
			// and a wrong type throws InvalidCastException.
			innerHash = new Hashtable();
		}

		/// <summary>
		/// Creates a shallow copy of the System.Collections.Hashtable.
		/// </summary>
		public CInstanceCollection(CInstanceCollection original)
		{
			// The copy gets its own table, but shares the same CInstance objects with the
			// original.
			innerHash = new Hashtable(original.innerHash);
		}

		/// <summary>
		/// Creates a new collection by copying elements from an existing collection, with 
		/// initial capacity equal to the number of elements copied, default load factor, 
		/// default hash code provider, and default comparer.
		/// </summary>
		public CInstanceCollection(IDictionary dictionary)
		{
			innerHash = new Hashtable(dictionary);
		}

		/// <summary>
		/// Creates a new, empty collection with the specified initial capacity, default 
		/// load factor, default hash code provider, and default comparer.
		/// </summary>
		public CInstanceCollection(int capacity)
		{
			innerHash = new Hashtable(capacity);
		}

		/// <summary>
		/// Creates a new collection by copying elements from an existing collection, with the specified load factor, default hash code provider, and default comparer.
		/// </summary>
		public CInstanceCollection(IDictionary dictionary, float loadFactor)
		{
			innerHash = new Hashtable(dictionary, loadFactor);
		}

		/// <summary>
		/// Creates a new, empty collection with the specified hash code provider and the specified comparer.
		/// </summary>
		public CInstanceCollection(IHashCodeProvider codeProvider, IComparer comparer)
		{
			innerHash = new Hashtable(codeProvider, comparer);
		}

		/// <summary>
		/// Creates a new, empty collection with the specified initial capacity and 
		/// load factor, and default hash code provider and default comparer.
		/// </summary>
		public CInstanceCollection(int capacity, float loadFactor)
		{
			innerHash = new Hashtable(capacity, loadFactor);
		}

		/// <summary>
		/// Creates a new collection by copying elements from an existing collection, 
		/// with the specified hash code provider and the specified comparer.
		/// </summary>
		public CInstanceCollection(IDictionary dictionary, IHashCodeProvider codeProvider, IComparer comparer)
		{
			innerHash = new Hashtable(dictionary, codeProvider, comparer);
		}

		/// <summary>
		/// Creates a new, empty collection with the specified initial capacity, 
		/// hash code provider, and comparer.
		/// </summary>
		public CInstanceCollection(int capacity, IHashCodeProvider codeProvider, IComparer comparer)
		{
			innerHash = new Hashtable(capacity, codeProvider, comparer);
		}

		/// <summary>
		/// Creates a new collection by copying elements from an existing collection, 
		/// with the specified load factor, hash code provider, and comparer.
		/// </summary>
		public CInstanceCollection(IDictionary dictionary, float loadFactor, IHashCodeProvider codeProvider, IComparer comparer)
		{
			innerHash = new Hashtable(dictionary, loadFactor, codeProvider, comparer);
		}	

		/// <summary>
		/// Creates a new, empty collection with the specified initial capacity, load 
		/// factor, hash code provider, and comparer.
		/// </summary>
		public CInstanceCollection(int capacity, float loadFactor, IHashCodeProvider codeProvider, IComparer comparer)
		{
			innerHash = new Hashtable(capacity, loadFactor, codeProvider, comparer);
		}	




		/// <summary>
		/// returns an enumerator to iterate over this collection
		/// </summary>
		public CInstanceCollectionEnumerator GetEnumerator()
		{
			return new CInstanceCollectionEnumerator(this);
		}

	
		///<summary>
		///<para>Implements IDictionary.GetEnumerator()</para> 
		///<para>returns an enumerator to iterate over this collection</para>
		///</summary>
		IDictionaryEnumerator IDictionary.GetEnumerator()
		{
			return new CInstanceCollectionEnumerator(this);
		}

		///<summary>
		///<para>Implements IEnumerable.GetEnumerator()</para> 
		///<para>returns an enumerator to iterate over this collection</para>
		///</summary>
		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		///<summary>
		///<para>Remove item keyed by hash of CInstance.</para>
		///</summary>
		public void Remove( string key ) 
		{
			innerHash.Remove(key);
		}	

		///<summary>
		///<para>Implements IDictionary.Remove(object key)</para> 
		///</summary>
		void IDictionary.Remove( object key ) 
		{
			// A key that is not a string throws InvalidCastException here instead of being
			// ignored.
			Remove((String)key);
		}	
		///<summary>
		///<para>true if this contains a key equal to the parameter. </para>
		///</summary>
		///<returns>true if contains key</returns>
		public bool Contains( string key ) 
		{
			return innerHash.Contains(key);
		}	
		///<summary>
		///<para>Implements IDictionary.Contains(object key)</para>
		///</summary>
		bool IDictionary.Contains( object key ) 
		{
			return Contains((String)key);
		}	

		///<summary>
		///<para>Removes all members of this hashtable. (resets Length to 0);</para>
		///</summary>
		public void Clear() 
		{
			innerHash.Clear();
		}	

		///<summary>
		///<para>Adds a CInstance as value of the element with the 
		/// specified key if the key doesn't already exist in the 
		/// CInstanceCollection.</para>
		///</summary>
		///<exception name="ArgumentException">key already has a value set in the table collection</exception>
		public void Add( string key, CInstance value ) 
		{
			// A duplicate key throws ArgumentException, while the indexer setter replaces the
			// existing value without complaint.
			innerHash.Add( key, value );
		}
		///<summary>
		///<para>Implements IDictionary.Add(Object key, 
		/// Object value). 
		/// Adds keys and values to the table.</para>
		///</summary>
		/// <exception name="ArgumentNullException">
		/// Thrown when key is null.</exception>
		/// 
		/// <exception name="ArgumentException">
		/// Thrown when key already has an associated table item.</exception>
		void IDictionary.Add( object key, object value ) 
		{
			// Both casts can throw InvalidCastException. A null value passes the cast and is
			// stored.
			Add((String)key, (CInstance)value);
		}	



		///<summary>
		///<para>Returns whether the collection is read only</para>
		///</summary>
		public bool IsReadOnly 
		{
			get { return innerHash.IsReadOnly; }
		}



	
		///<summary>
		///<para>Returns an indexed member of this collection</para>
		///</summary>
		public CInstance this[string key]
		{
			// A missing key returns null rather than throwing.
			get { return (CInstance)innerHash[key]; }
			set	{ innerHash[key] = (CInstance)value; }
		}

		///<summary>
		///<para>Implements IDictionary.Item[object key](Get and Set).</para>
		///</summary>
		///<para>&nbsp;&nbsp;&nbsp;&nbsp;
		/// Sets the value of the key to the parameter where the 
		/// object is a CInstance.</para>
		///<para>&nbsp;&nbsp;&nbsp;&nbsp;
		/// Gets the value of the key is a CInstance.</para>
		object IDictionary.this[object key] 
		{

			get { return this[(String)key]; }
			set	{ this[(string)key] = (CInstance)value; }
		}



		///<summary>
		///<para>Returns an array-list of values </para>
		///</summary>
		public ICollection Values 
		{
			get { return innerHash.Values; }	
		}

		///<summary>
		///<para>Returns an array-list of keys</para>
		///</summary>
		public ICollection Keys 
		{
			get { return innerHash.Keys; }
		}

		///<summary>
		///<para>Returns whether the collection is fixed size</para>
		///</summary>
		public bool IsFixedSize	
		{
			get { return innerHash.IsFixedSize; }
		}

		///<summary>
		///<para>Copies this to the given array starting at the given index</para>
		///</summary>
		public void CopyTo( Array array, int index ) 
		{
			innerHash.CopyTo(array, index);
		}

		///<summary>
		///<para>Returns whether access to this is synchronized (thread-safe)</para>
		///</summary>
		public bool IsSynchronized 
		{
			get { return innerHash.IsSynchronized; }
		}

		///<summary>
		///<para>Returns the number of members of this collection</para>
		///</summary>
		public int Count 
		{
			get { return innerHash.Count; }
		}

		///<summary>
		///<para>Returns an object that can by used to synchronize access to this collection</para>
		///</summary>
		public object SyncRoot 
		{
			get { return innerHash.SyncRoot; }
		}

		///<summary>
		///<para>Creates a shallow copy of the this.</para>
		/// this is a convenience cast of the Clone objects.</summary>
		public CInstanceCollection Clone() 
		{
			CInstanceCollection retVal = new CInstanceCollection();
			// The clone gets its own table, but its values are the same CInstance objects as in
			// this collection.
			retVal.innerHash = (Hashtable) innerHash.Clone();
			return retVal;
		}

		///<summary>
		///<para>Implements IDictionary.Clone()</para>
		///<para>Creates a shallow copy of the this.</para>
		/// this is a convenience cast of the Clone objects.</summary>
		object ICloneable.Clone() 
		{
			return Clone();
		}

		///<summary>
		///<para>Determines whether the IDictionary contains 
		/// a specific key.</para>
		///</summary>
		///<seealso cref="Contains"/>
		public bool ContainsKey( string key ) 
		{
			return innerHash.ContainsKey(key);
		}

		///<summary>
		///<para>Determines whether the IDictionary contains 
		/// a specific value.</para>
		///</summary>
		public bool ContainsValue( CInstance value ) 
		{
			return innerHash.ContainsValue( value );
		}

		///<summary>
		///<para>Returns a synchronized (thread-safe) wrapper for this.</para></summary>
		public static CInstanceCollection Synchronized(CInstanceCollection nonSync)
		{
			CInstanceCollection retVal = new CInstanceCollection();
			// Only the returned wrapper locks. Code that goes on using nonSync directly bypasses
			// the lock.
			retVal.innerHash=System.Collections.Hashtable.Synchronized(nonSync.innerHash);
			return retVal;
		}
	
		///<summary>
		///<para>Returns the inner hashtable.</para>
		///</summary>
		internal Hashtable InnerHash { get { return innerHash; } }
	}
}
