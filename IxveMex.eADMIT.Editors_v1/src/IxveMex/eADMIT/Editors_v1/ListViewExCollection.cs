/*
 * Keeps ListViewEx controls under string keys in an inner Hashtable. Typed members forward
 * directly to the table, and the explicit IDictionary members cast object keys to string and
 * values to ListViewEx before delegating, so a wrong type throws InvalidCastException. Iteration
 * uses ListViewExCollectionEnumerator, which gets the table from the internal InnerHash property.
 */
namespace IxveMex.eADMIT.Editors_v1 {

using System;
using System.Collections;

using IxveMex.UtilityLibrary.WinControls;

	public class ListViewExCollection : IDictionary, ICollection, IEnumerable, ICloneable {

		/// <summary>
		/// Every constructor, Clone and Synchronized assign this table, and all reads and writes go
		/// through it.
		/// </summary>
		protected Hashtable innerHash;

		public ListViewExCollection() {
			innerHash = new Hashtable();
		}

		/// <summary>
		/// Entries are copied into a separate table; adding or removing on one collection does not
		/// change the other, but both refer to the same ListViewEx instances.
		/// </summary>
		public ListViewExCollection(ListViewExCollection original) {
			innerHash = new Hashtable( original.innerHash );
		}

		public ListViewExCollection(IDictionary dictionary) {
			innerHash = new Hashtable( dictionary );
		}

		public ListViewExCollection(int capacity) {
			innerHash = new Hashtable( capacity );
		}

		public ListViewExCollection(IDictionary dictionary, float loadFactor) {
			innerHash = new Hashtable( dictionary, loadFactor );
		}

		public ListViewExCollection(IHashCodeProvider codeProvider, IComparer comparer) {
			innerHash = new Hashtable( codeProvider, comparer );
		}

		/// <summary>
		/// The integer load factor is passed to Hashtable as a float, and Hashtable accepts values
		/// from 0.1 to 1.0 only.
		/// </summary>
		public ListViewExCollection(int capacity, int loadFactor) {
			innerHash = new Hashtable( capacity, loadFactor );
		}

		public ListViewExCollection(IDictionary dictionary, IHashCodeProvider codeProvider, IComparer comparer) {
			innerHash = new Hashtable( dictionary, codeProvider, comparer );
		}

		public ListViewExCollection(int capacity, IHashCodeProvider codeProvider, IComparer comparer) {
			innerHash = new Hashtable( capacity, codeProvider, comparer );
		}

		public ListViewExCollection(IDictionary dictionary, float loadFactor, IHashCodeProvider codeProvider, IComparer comparer) {
			innerHash = new Hashtable( dictionary, loadFactor, codeProvider, comparer );
		}

		public ListViewExCollection(int capacity, float loadFactor, IHashCodeProvider codeProvider, IComparer comparer) {
			innerHash = new Hashtable( capacity, loadFactor, codeProvider, comparer );
		}


		/// <summary>
		/// A new enumerator is made per call, starting before the first entry, in the table's hash
		/// order.
		/// </summary>
		public ListViewExCollectionEnumerator GetEnumerator() {
			return new ListViewExCollectionEnumerator( this );
		}

		IDictionaryEnumerator IDictionary.GetEnumerator() {
			return new ListViewExCollectionEnumerator( this );
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		public void Remove(string key) {
			innerHash.Remove( key );
		}

		void IDictionary.Remove(object key) {
			// The key is only cast here; a null key reaches Hashtable, which throws
			// ArgumentNullException.
			Remove( (string)key );
		}

		public bool Contains(string key) {
			return innerHash.Contains( key );
		}

		bool IDictionary.Contains(object key) {
			return Contains( (string)key );
		}

		public void Clear() {
			innerHash.Clear();
		}

		public void Add(string key, ListViewEx value) {
			// A key already present makes Add throw ArgumentException, whereas assigning through
			// the indexer overwrites the existing value.
			innerHash.Add( key, value );
		}

		void IDictionary.Add(object key, object value) {
			Add( (string)key, (ListViewEx)value );
		}

		public bool IsReadOnly {
			get { return innerHash.IsReadOnly; }
		}

		public ListViewEx this[string key] {
			// Looking up an absent key returns null.
			get { return(ListViewEx) innerHash[key]; }
			set { innerHash[key] = value; }
		}

		object IDictionary.this[object key] {
			get { return this[(string)key]; }
			set { this[(string)key] = (ListViewEx)value; }
		}

		public ICollection Values {
			// Keys and Values return the table's own live collections typed as object.
			get { return innerHash.Values;  }
		}

		public ICollection Keys {
			get { return innerHash.Keys;  }
		}

		public bool IsFixedSize {
			get { return innerHash.IsFixedSize; }
		}

		public void CopyTo(Array array, int index) {
			innerHash.CopyTo( array, index );
		}

		public bool IsSynchronized {
			get { return innerHash.IsSynchronized; }
		}

		public int Count {
			get { return innerHash.Count; }
		}

		public object SyncRoot {
			get { return innerHash.SyncRoot; }
		}

		/// <summary>
		/// The copy is shallow, so the same ListViewEx controls appear in both collections.
		/// </summary>
		public ListViewExCollection Clone() {
			ListViewExCollection n = new ListViewExCollection();
			n.innerHash = (Hashtable)innerHash.Clone();
			return n;
		}

		object ICloneable.Clone() {
			return Clone();
		}

		public bool ContainsKey(string key) {
			return innerHash.ContainsKey( key );
		}
  
		public bool ContainsValue(ListViewEx value) {
			return innerHash.ContainsValue( value );
		}

		public static ListViewExCollection Synchronized(ListViewExCollection nonSync) {
			ListViewExCollection n = new ListViewExCollection();
			// The result shares storage with nonSync; only calls made through the returned
			// collection take the table's lock.
			n.innerHash = (Hashtable)Hashtable.Synchronized(nonSync.innerHash);
			return n;
		}
		
		/// <summary>
		/// The enumerator uses this to reach the protected table.
		/// </summary>
		internal Hashtable InnerHash {
			get { return innerHash; }
		}
	}
}
