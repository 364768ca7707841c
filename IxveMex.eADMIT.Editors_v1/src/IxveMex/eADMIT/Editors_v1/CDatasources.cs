namespace IxveMex.eADMIT.Editors_v1
{
	using System;
	using System.Collections;

	/// <summary>
	///	Strongly typed collection of CDatasource.
	///	<br/>
	///	Generated on: 4/25/2006 20:23:02
	/// </summary>
	public class CDatasources : System.Collections.IDictionary, System.Collections.ICollection, System.Collections.IEnumerable, System.ICloneable
	{
		/// <summary>
		/// Gets or sets the inner <see cref="Hashtable" /> for this Datasource.
		/// </summary>
		protected Hashtable innerHash;

		#region constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CDatasources" /> class that is empty, has
		/// the default initial capacity, and uses the default load factor.
		/// </summary>
		public CDatasources()
		{
			// Keys are compared with the default, case-sensitive hashing and equality, so "Ds1"
			// and "ds1" are two different entries here.
			innerHash = new Hashtable();
		}


		/// <summary>
		///	Initializes a new instance of the <see cref="CDatasources" /> class that contains
		///	the elements of the specified <see cref="CDatasources" />.
		/// </summary>
		/// <param name="original">
		/// This Datasource will be used as a "copy-constructor".
		/// </param>
		public CDatasources(CDatasources original)
		{
			// Copies only the entries of the original into a new default table, so the original's
			// hash code provider, comparer and load factor are not carried over. A null original
			// throws before anything is copied.
			innerHash = new Hashtable( (IDictionary)original.innerHash );
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="CDatasources" /> class that contains elements copied 
		/// from the specified <see cref="CDatasources" /> and has the same initial capacity 
		/// as the number of elements copied and the same load factor.
		/// </summary>
		/// <param name="dictionary">The <see cref="CDatasources" /> whose elements are copied to the new collection.</param>
		public CDatasources(IDictionary dictionary) 
		{
			innerHash = new Hashtable(dictionary);
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="CDatasources" /> class 
		/// that is empty, has the specified initial capacity, and uses the default load factor.
		/// </summary>
		/// <param name="capacity">The approximate number of elements that the <see cref="CDatasources" /> can contain.</param>
		public CDatasources(int capacity) 
		{
			innerHash = new Hashtable(capacity);
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="CDatasources" /> class
		/// that contains elements copied from the specified <see cref="CDatasources" /> 
		/// and has the same initial capacity as the number of elements copied and the 
		/// specified load factor.
		/// </summary>
		/// <param name="dictionary">The <see cref="CDatasources" /> whose elements are copied to the new collection.</param>
		/// <param name="loadFactor">A value between .1 and 1.0.</param>
		public CDatasources(IDictionary dictionary, float loadFactor) 
		{
			innerHash = new Hashtable(dictionary, loadFactor);
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="CDatasources" /> class
		/// that is empty, has the default initial capacity, and uses the specified 
		/// <see cref="IHashCodeProvider" /> and <see cref="IComparer" />.
		/// </summary>
		/// <param name="codeProvider">The <see cref="IHashCodeProvider" /> that will supply the hash codes for all keys in the <see cref="CDatasources" />.</param>
		/// <param name="comparer">The <see cref="IComparer" /> to use to determine whether two keys are equal.</param>
		public CDatasources(IHashCodeProvider codeProvider, IComparer comparer) 
		{
			innerHash = new Hashtable(codeProvider, comparer);
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="CDatasources" /> class
		/// that is empty, has the specified initial capacity, and uses the specified 
		/// load factor.
		/// </summary>
		/// <param name="capacity"> The approximate number of elements that the <see cref="CDatasources" /> can contain.</param>
		/// <param name="loadFactor"> A number between .1 and 1.0, inclusive.</param>
		public CDatasources(int capacity, int loadFactor) 
		{
			// The load factor is an int here, so the only value inside the 0.1 to 1.0 range
			// Hashtable accepts is 1. Any other value makes the Hashtable constructor throw.
			innerHash = new Hashtable(capacity, loadFactor);
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="CDatasources" /> class
		/// that contains elements copied from the specified <see cref="CDatasources" /> 
		/// and has the same initial capacity as the number of elements copied and the specified 
		/// <see cref="IHashCodeProvider" /> and <see cref="IComparer" />.
		/// </summary>
		/// <param name="dictionary">The <see cref="CDatasources" /> whose elements are copied to the new collection.</param>
		/// <param name="codeProvider">The <see cref="IHashCodeProvider" /> that will supply the hash codes for all keys in the <see cref="CDatasources" />.</param>
		/// <param name="comparer">The <see cref="IComparer" /> to use to determine whether two keys are equal.</param>
		public CDatasources(IDictionary dictionary, IHashCodeProvider codeProvider, IComparer comparer)
		{
			innerHash = new Hashtable(dictionary, codeProvider, comparer);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CDatasources" /> class
		/// that is empty, has the specified initial capacity, and uses the specified 
		/// <see cref="IHashCodeProvider" /> and <see cref="IComparer" />.
		/// </summary>
		/// <param name="capacity">The approximate number of elements that the <see cref="CDatasources" /> can contain.</param>
		/// <param name="codeProvider">The <see cref="IHashCodeProvider" /> that will supply the hash codes for all keys in the <see cref="CDatasources" />.</param>
		/// <param name="comparer">The <see cref="IComparer" /> to use to determine whether two keys are equal.</param>
		public CDatasources(int capacity, IHashCodeProvider codeProvider, IComparer comparer)
		{
			innerHash = new Hashtable(capacity, codeProvider, comparer);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CDatasources" /> class
		/// that contains elements copied from the specified <see cref="CDatasources" />
		/// and has the same initial capacity as the number of elements copied and the 
		/// specified load factor, <see cref="IHashCodeProvider" />, and <see cref="IComparer" />.
		/// </summary>
		/// <param name="dictionary">The <see cref="CDatasources" /> whose elements are copied to the new collection.</param>
		/// <param name="loadFactor">A value between .1 and 1.0.</param>
		/// <param name="codeProvider">The <see cref="IHashCodeProvider" /> that will supply the hash codes for all keys in the <see cref="CDatasources" />.</param>
		/// <param name="comparer">The <see cref="IComparer" /> to use to determine whether two keys are equal.</param>
		public CDatasources(IDictionary dictionary, float loadFactor, IHashCodeProvider codeProvider, IComparer comparer)
		{
			innerHash = new Hashtable(dictionary, loadFactor, codeProvider, comparer);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CDatasources" /> class
		/// that is empty, has the specified initial capacity, and uses the specified 
		/// load factor, <see cref="IHashCodeProvider" />, and <see cref="IComparer" />.
		/// </summary>
		/// <param name="capacity">The approximate number of elements that the <see cref="CDatasources" /> can contain.</param>
		/// <param name="loadFactor">A value between .1 and 1.0.</param>
		/// <param name="codeProvider">The <see cref="IHashCodeProvider" /> that will supply the hash codes for all keys in the <see cref="CDatasources" />.</param>
		/// <param name="comparer">The <see cref="IComparer" /> to use to determine whether two keys are equal.</param>
		public CDatasources(int capacity, float loadFactor, IHashCodeProvider codeProvider, IComparer comparer)
		{
			innerHash = new Hashtable(capacity, loadFactor, codeProvider, comparer);
		}


		#endregion


		/// <summary>
		/// Creates a shallow copy of the <see cref="CDatasources"/>.
		/// </summary>
		/// <returns>
		/// A new <see cref="CDatasources" /> with a shallow copy of the collection data.
		/// </returns>
		public CDatasources Clone()
		{
			// shallow copy the Datasource
			CDatasources tc = new CDatasources(new CaseInsensitiveHashCodeProvider(), new CaseInsensitiveComparer());
			// The clone takes the cloned inner table, so the case-insensitive table built on the
			// line above is discarded. The copy keeps whatever comparer this instance has. The
			// CDatasource values are shared with this instance, not copied.
			tc.innerHash = (Hashtable)this.innerHash.Clone();
			return tc;
		}

		/// <summary>
		/// Allows consumer to use foreach (CDatasource temp in CDatasources) or for (...).
		/// </summary>
		/// <returns>Returns a <see cref="CDatasourcesEnumerator" />.</returns>
		public CDatasourcesEnumerator GetEnumerator()
		{
			// Each call gets a fresh enumerator over the live inner table. Adding or removing
			// entries during a foreach makes the next MoveNext throw.
			return new CDatasourcesEnumerator(this);
		}

		IDictionaryEnumerator IDictionary.GetEnumerator()
		{
			return new CDatasourcesEnumerator(this);
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}


		#region Remove 

		/// <summary>
		/// Removes the element with the specified key from the <see cref="CDatasources" />.
		/// </summary>
		/// <param name="key">The key of the element to remove.</param>
		public void Remove(string key)
		{
			// Removing a key that is not present does nothing. A null key throws.
			this.innerHash.Remove((Object)key);
		}


		void IDictionary.Remove(object key)
		{
			// A key that is not a string throws InvalidCastException here, rather than being
			// ignored the way Hashtable would ignore it.
			this.Remove( (string)key );
		}



		#endregion Remove 



		#region Contains 

		/// <summary>
		/// Determines whether the <see cref="CDatasources" /> contains a specific 
		/// key.
		/// </summary>
		/// <param name="key">The <see cref="CDatasources" /> key.</param>
		public bool Contains(string key)
		{
			// With the default table this uses case-sensitive matching, so a lookup with a
			// different casing of an added key returns false.
			return this.innerHash.Contains(key);
		}

		bool IDictionary.Contains(object key)
		{
			// Same rule as the other explicit members: a non-string key fails the cast and throws.
			return this.Contains( (string)key );
		}


		#endregion Contains 

		#region Clear 

		/// <summary>
		/// Removes all elements from the <see cref="CDatasources" />.
		/// </summary>
		public void Clear()
		{
			this.innerHash.Clear();
		}


		#endregion Clear 

		#region Add 

		/// <summary>
		/// Adds an element to the <see cref="CDatasources" /> with the specified key and value.
		/// </summary>
		/// <param name="key">The key of the element to add.</param>
		/// <param name="value">The value of the element to add. The value can be null.</param>
		public void Add(string key, CDatasource value)
		{
			// Adding an existing key throws ArgumentException, as does a null key. Use the indexer
			// to replace an entry.
			this.innerHash.Add(key, value);
		}

		void IDictionary.Add(object key, object value)
		{
			// Both casts run before the add, so a wrong key or value type throws
			// InvalidCastException and leaves the collection unchanged.
			Add( (string)key, (CDatasource)value );
		}

		#endregion Add 



		#region Properties

		/// <summary>
		/// Gets a value indicating whether the <see cref="CDatasources" /> is read-only.
		/// </summary>
		/// <value>true if the <see cref="CDatasources" /> is read-only; otherwise, false. The default is false.</value>
		public bool IsReadOnly { get { return this.innerHash.IsReadOnly; } }

		/// <summary>
		/// Gets or sets the <see cref="CDatasource"/> with the specified key.
		/// </summary>
		/// <value>The <see cref="CDatasource"/>.</value>
		public CDatasource this[string key]
		{
			// A missing key returns null rather than throwing, so callers must check for null.
			get { return (CDatasource)this.innerHash[key]; }
			// The setter adds a missing key or silently overwrites an existing one.
			set { this.innerHash[key] = (object)value; }
		}
		object IDictionary.this[object key]
		{
			get { return this[(string)key]; }
			// The value cast allows null but rejects any object that is not a CDatasource.
			set { this[(string)key] = (CDatasource)value; }
		}


		/// <summary>
		/// Gets an <see cref="ICollection" /> containing the values in the <see cref="CDatasources" />.
		/// </summary>
		/// <value>An <see cref="ICollection" /> containing the values in the <see cref="CDatasources" />.</value>
		public ICollection Values { get { return this.innerHash.Values; } }

		/// <summary>
		/// Gets an <see cref="ICollection" /> containing the keys of the <see cref="CDatasources" />.
		/// </summary>
		/// <seealso cref="Keys" />
		public ICollection Keys { get { return this.innerHash.Keys; } }

		/// <summary>
		/// Gets a value indicating whether the <see cref="CDatasources" /> has a fixed size.
		/// </summary>
		/// <value>true if the <see cref="CDatasources" /> has a fixed size; otherwise, false. The default value is false.</value>
		public bool IsFixedSize { get { return this.innerHash.IsFixedSize; } }

		#endregion Properties


		#region CopyTo 

		/// <summary>
		/// Copies the elements of the <see cref="ICollection"/> to a one-dimensional <see cref="Array"/>, starting at the specified index.
		/// </summary>
		/// <param name="array">The one-dimensional <see cref="Array"/> that receives the copy.</param>
		/// <param name="index">The index in array at which copying begins.</param>
		public void CopyTo(System.Array array, int index)
		{
			// The array receives DictionaryEntry items, not bare CDatasource values.
			this.innerHash.CopyTo(array, index);
		}


		#endregion CopyTo 



		#region Properties 

		/// <summary>
		/// Gets a value indicating whether access to the <see cref="CDatasources" /> is synchronized (thread-safe).
		/// </summary>
		/// <value>true if access to the <see cref="CDatasources" /> is synchronized (thread-safe); otherwise, false.</value>
		public bool IsSynchronized { get { return this.innerHash.IsSynchronized; } }

		/// <summary>
		/// Gets the number of elements contained in the <see cref="CDatasources" />.
		/// </summary>
		/// <value>The number of elements contained in the <see cref="CDatasources" />.</value>
		public int Count { get { return this.innerHash.Count; } }

		/// <summary>
		/// Gets an object that can be used to synchronize access to the <see cref="CDatasources" />.
		/// </summary>
		/// <value>An object that can be used to synchronize access to the <see cref="CDatasources" />.</value>
		public object SyncRoot { get { return this.innerHash.SyncRoot; } }


		#endregion Properties 
		

		/// <summary>
		/// Clone the entire array.
		/// </summary>
		/// <returns>shallow copy of an array</returns>
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Determines whether the <see cref="CDatasources" /> contains a specific key.
		/// </summary>
		/// <param name="key">The key to locate in the <see cref="CDatasources" />.</param>
		/// <returns>true if the <see cref="CDatasources" /> contains an element with the specified key; otherwise, false.</returns>
		public bool ContainsKey(string key)
		{
			return this.innerHash.ContainsKey( key );
		}

		/// <summary>
		/// Determines whether the <see cref="CDatasources" /> contains a specific value.
		/// </summary>
		/// <param name="value">The value to locate in the <see cref="CDatasources" />.</param>
		/// <returns>true if the <see cref="CDatasources" /> contains an element with the specified value; otherwise, false.</returns>
		public bool ContainsValue(CDatasource value)
		{
			return this.innerHash.ContainsValue( value );
		}


		/// <summary>
		/// Synchronizes the <see cref="CDatasources" />.
		/// </summary>
		/// <param name="nonSync"> A <see cref="CDatasources" /> to synchronize.</param>
		/// <returns> A synchronized <see cref="CDatasources" />.</returns>
		public static CDatasources Synchronized(CDatasources nonSync)
		{
			CDatasources arr = new CDatasources();
			// The returned wrapper shares its table with nonSync, so changes through either one
			// are seen by both. Only the wrapper's calls are locked. Enumerating it is still not
			// synchronized.
			arr.innerHash = Hashtable.Synchronized( nonSync.innerHash );
			return arr;
		}


		/// <summary>
		/// Gets the inner Hashtable object.
		/// </summary>
		internal Hashtable InnerHash
		{
			// This exposes the live table, not a copy, so anything done to it bypasses the typed
			// Add and indexer.
			get { return this.innerHash; }
		}
		
	}
}
