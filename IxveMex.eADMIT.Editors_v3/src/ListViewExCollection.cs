/*
 * Wraps a Hashtable as a dictionary with string keys and ListViewEx values, plus an enumerator
 * that returns typed keys and values. All storage is the innerHash field. Typed members call it
 * directly, and the IDictionary members cast their object arguments and delegate to the typed
 * overloads. Clone gives a separate table holding the same ListViewEx references, while
 * Synchronized shares the original table behind a thread-safe wrapper.
 */
using System;
using System.Collections;
namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// Summary description for ListViewExCollection.
	/// </summary>
	#region Strongly Typed Collection
	public class ListViewExCollection: IDictionary, ICloneable
	{
		#region Implementation
		/// <summary>
		/// Sole storage. Clone and Synchronized create an instance with the default constructor and
		/// then swap this field, so the table that constructor made is dropped.
		/// </summary>
		protected Hashtable innerHash;
		#endregion

		#region Constructors
		public ListViewExCollection()
		{
			this.innerHash = new Hashtable();
		}
		public ListViewExCollection(ListViewExCollection original)
		{
			// New table with the same ListViewEx references. This Hashtable constructor uses the
			// default hashing and comparison, not any provider or comparer set on the original.
			this.innerHash = new Hashtable(original.innerHash);
		}
		public ListViewExCollection(IDictionary dictionary)
		{
			this.innerHash = new Hashtable(dictionary);
		}
		public ListViewExCollection(int capacity)
		{
			this.innerHash = new Hashtable(capacity);
		}
		public ListViewExCollection(IDictionary dictionary, float loadFactor)
		{
			this.innerHash = new Hashtable(dictionary, loadFactor);
		}
		/// <summary>
		/// The provider and comparer decide key hashing and equality. A case-insensitive pair, for
		/// example, makes "a" and "A" the same key.
		/// </summary>
		public ListViewExCollection(IHashCodeProvider codeProvider, IComparer comparer)
		{
			this.innerHash = new Hashtable(codeProvider, comparer);
		}
		public ListViewExCollection(int capacity, int loadFactor)
		{
			this.innerHash = new Hashtable(capacity, loadFactor);
		}
		public ListViewExCollection(IDictionary dictionary, IHashCodeProvider codeProvider, IComparer comparer)
		{
			this.innerHash = new Hashtable(dictionary, codeProvider, comparer);
		}
		public ListViewExCollection(int capacity, IHashCodeProvider codeProvider, IComparer comparer)
		{
			this.innerHash = new Hashtable(capacity, codeProvider, comparer);
		}
		public ListViewExCollection(IDictionary dictionary, float loadFactor, IHashCodeProvider codeProvider, IComparer comparer)
		{
			this.innerHash = new Hashtable(dictionary, loadFactor, codeProvider, comparer);
		}
		public ListViewExCollection(int capacity, float loadFactor, IHashCodeProvider codeProvider, IComparer comparer)
		{
			this.innerHash = new Hashtable(capacity, loadFactor, codeProvider, comparer);
		}
		#endregion
		#region IEnumerable
	
		public ListViewExCollectionEnumerator GetEnumerator()
		{
			return new ListViewExCollectionEnumerator(this);
		}
	
		IDictionaryEnumerator IDictionary.GetEnumerator()
		{
			return new ListViewExCollectionEnumerator(this);
		}
	
		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
		#endregion
		#region IDictionary
		public void Remove(string key)
		{
			innerHash.Remove(key);
		}
	
		void IDictionary.Remove(object key)
		{
			// A non-string key throws InvalidCastException here. A null key passes the cast, and
			// Hashtable.Remove then throws ArgumentNullException.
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
	
		/// <summary>
		/// Hashtable.Add throws ArgumentException on a duplicate key, whereas the indexer setter
		/// replaces the existing entry.
		/// </summary>
		public void Add(string key, IxveMex.UtilityLibrary.WinControls.ListViewEx value)
		{
			innerHash.Add(key, value);
		}
	
		void IDictionary.Add(object key, object value)
		{
			Add((string)key, (IxveMex.UtilityLibrary.WinControls.ListViewEx)value);
		}
	
		public bool IsReadOnly
		{
			get { return innerHash.IsReadOnly; }
		}
	
		public IxveMex.UtilityLibrary.WinControls.ListViewEx this[string key]
		{
			// A key that is not present yields null rather than an exception.
			get{ return (IxveMex.UtilityLibrary.WinControls.ListViewEx)innerHash[key]; }
			set{ innerHash[key] = value; }
		}
	
		object IDictionary.this[object key]
		{
			get{ return this[(string)key]; }
			set{ this[(string)key] = (IxveMex.UtilityLibrary.WinControls.ListViewEx)value; }
		}
	
		public ICollection Values
		{
			get { return innerHash.Values; }
		}
	
		public ICollection Keys
		{
			get { return innerHash.Keys; }
		}
	
		public bool IsFixedSize
		{
			get { return innerHash.IsFixedSize; }
		}
		#endregion
		#region ICollection
		public void CopyTo(Array array, int index)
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
		#endregion
		#region ICloneable
		/// <summary>
		/// Shallow copy: the key sets change independently, but both collections refer to the same
		/// ListViewEx objects.
		/// </summary>
		public ListViewExCollection Clone()
		{
			ListViewExCollection tc = new ListViewExCollection();
			tc.innerHash = (Hashtable)innerHash.Clone();
			return tc;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion
		#region Custom Methods
		public bool ContainsKey(string key)
		{
			return innerHash.ContainsKey(key);
		}
		/// <summary>
		/// Hashtable.ContainsValue scans every value using Equals, so cost grows with Count.
		/// </summary>
		public bool ContainsValue(IxveMex.UtilityLibrary.WinControls.ListViewEx value)
		{
			return innerHash.ContainsValue(value);
		}
		/// <summary>
		/// Makes no copy: writes through the returned collection land in nonSync's table, and the
		/// reverse also holds.
		/// </summary>
		public static ListViewExCollection Synchronized(ListViewExCollection nonSync)
		{
			ListViewExCollection tc = new ListViewExCollection();
			tc.innerHash = Hashtable.Synchronized(nonSync.innerHash);
			return tc;
		}
		#endregion
		#region Custom Properties
		internal Hashtable InnerHash
		{
			get { return innerHash; }
		}
		#endregion
	}
	#endregion
	
	#region Strongly Typed Enumerator
	public class ListViewExCollectionEnumerator : IDictionaryEnumerator
	{
		private IDictionaryEnumerator innerEnumerator;
	
		/// <summary>
		/// Enumerates the live table. Changing the collection during enumeration makes the next
		/// MoveNext throw InvalidOperationException.
		/// </summary>
		internal ListViewExCollectionEnumerator(ListViewExCollection enumerable)
		{
			this.innerEnumerator = enumerable.InnerHash.GetEnumerator();
		}
		public string Key
		{
			get { return (string)innerEnumerator.Key; }
		}
	
		object IDictionaryEnumerator.Key
		{
			get { return (string)this.Key; }
		}
	
		public IxveMex.UtilityLibrary.WinControls.ListViewEx Value
		{
			get { return (IxveMex.UtilityLibrary.WinControls.ListViewEx)innerEnumerator.Value; }
		}
	
		object IDictionaryEnumerator.Value
		{
			get { return (IxveMex.UtilityLibrary.WinControls.ListViewEx)this.Value; }
		}
	
		public System.Collections.DictionaryEntry Entry
		{
			get { return innerEnumerator.Entry; }
		}
	
		public void Reset()
		{
			innerEnumerator.Reset();
		}
	
		public bool MoveNext()
		{
			return innerEnumerator.MoveNext();
		}
	
		/// <summary>
		/// Returns the boxed DictionaryEntry from the Hashtable enumerator. Use Key, Value or Entry
		/// for typed access.
		/// </summary>
		public object Current
		{
			get { return innerEnumerator.Current; }
        }
	}
	
	#endregion
}
