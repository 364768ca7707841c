/*
 * A dictionary of CInstance objects keyed by string, which hands all storage to one protected
 * Hashtable, innerHash, set by every constructor, by Clone and by Synchronized. The typed public
 * members do the work, and the object-typed IDictionary members cast their arguments and forward
 * to them. The enumerator reaches the same table through the internal InnerHash property, so it
 * walks the live entries of the collection that created it.
 */
namespace IxveMex.eADMIT.Editors_v2{
	using System;
	using System.Collections;


	/// <summary>
	/// Hashtable of CInstance objects keyed by string; the object-typed interface members cast and
	/// throw on wrong types.
	/// </summary>
	public class CInstanceCollection : IDictionary, ICloneable{
		public CInstanceCollection(){
			innerHash = new Hashtable();
		}

		public CInstanceCollection(CInstanceCollection original){
			// Copies the entries only; the CInstance objects are shared with the original.
			innerHash = new Hashtable(original.innerHash);
		}

		public CInstanceCollection(IDictionary dictionary){
			innerHash = new Hashtable(dictionary);
		}

		public CInstanceCollection(int capacity){
			innerHash = new Hashtable(capacity);
		}

		public CInstanceCollection(IDictionary dictionary, float loadFactor){
			innerHash = new Hashtable(dictionary, loadFactor);
		}
	

		/// <summary>
		/// Key equality then comes from the given provider and comparer; a case-insensitive pair
		/// would make "A" and "a" the same key.
		/// </summary>
		public CInstanceCollection(IHashCodeProvider codeProvider, IComparer comparer){
			innerHash = new Hashtable(codeProvider, comparer);
		}

		public CInstanceCollection(int capacity, float loadFactor){
			innerHash = new Hashtable(capacity, loadFactor);
		}

		public CInstanceCollection(IDictionary dictionary, IHashCodeProvider codeProvider, IComparer comparer){
			innerHash = new Hashtable(dictionary, codeProvider, comparer);
		}

		public CInstanceCollection(int capacity, IHashCodeProvider codeProvider, IComparer comparer){
			innerHash = new Hashtable(capacity, codeProvider, comparer);
		}	

		public CInstanceCollection(IDictionary dictionary, float loadFactor, IHashCodeProvider codeProvider, IComparer comparer){
			innerHash = new Hashtable(dictionary, loadFactor, codeProvider, comparer);
		}

		public CInstanceCollection(int capacity, float loadFactor, IHashCodeProvider codeProvider, IComparer comparer){
			innerHash = new Hashtable(capacity, loadFactor, codeProvider, comparer);
		}


		/// <summary>
		/// Current on this enumerator yields boxed DictionaryEntry values, so a plain foreach over
		/// the collection gets entries, not CInstance objects.
		/// </summary>
		public CInstanceCollectionEnumerator GetEnumerator(){
			return new CInstanceCollectionEnumerator(this);
		}

		IDictionaryEnumerator IDictionary.GetEnumerator(){
			return new CInstanceCollectionEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator(){
			return this.GetEnumerator();
		}
	

		public void Remove(string key){
			innerHash.Remove(key);
		}

		void IDictionary.Remove(object key){
			this.Remove((string)key);
		}

		public bool Contains(string key){
			return innerHash.Contains(key);
		}

		bool IDictionary.Contains(object key){
			return this.Contains((string)key);
		}

		public void Clear(){
			innerHash.Clear();
		}

		/// <summary>
		/// Hashtable.Add throws on a key already present or a null key; use the indexer setter to
		/// replace an entry.
		/// </summary>
		public void Add(string key, CInstance value){
			innerHash.Add(key, value);
		}

		void IDictionary.Add(object key, object value){
			this.Add((string)key, (CInstance)value);
		}

		public bool IsReadOnly{
			get{
				return innerHash.IsReadOnly;
			}
		}

		public CInstance this[string key]{
			get{
				// A missing key returns null instead of throwing, because the Hashtable indexer
				// does.
				return (CInstance)innerHash[key];
			}
			set{
				// Adds the key when absent and overwrites it when present.
				innerHash[key] = value;
			}
		}

		object IDictionary.this[object key]{
			get{
				return this[(string)key];
			}
			set{
				this[(string)key] = (CInstance)value;
			}
		}

		/// <summary>
		/// Returns the Hashtable's own collection, so later changes to the dictionary show through
		/// it.
		/// </summary>
		public ICollection Values{
			get{
				return innerHash.Values;
			}
		}

		public ICollection Keys{
			get{
				return innerHash.Keys;
			}
		}

		public bool IsFixedSize{
			get{
				return innerHash.IsFixedSize;
			}
		}

		/// <summary>
		/// Fills the array with DictionaryEntry items, so the target array must accept that type.
		/// </summary>
		public void CopyTo(Array array, int index){
			innerHash.CopyTo(array, index);
		}

		public bool IsSynchronized{
			get{
				return innerHash.IsSynchronized;
			}
		}

		public int Count{
			get{
				return innerHash.Count;
			}
		}

		public object SyncRoot{
			get{
				return innerHash.SyncRoot;
			}
		}


		/// <summary>
		/// Shallow copy: both collections refer to the same CInstance objects.
		/// </summary>
		public CInstanceCollection Clone(){
			CInstanceCollection sd = new CInstanceCollection();
			// Overwrites the empty table made by the default constructor with a copy of this one.
			sd.innerHash = (Hashtable)this.innerHash.Clone();
			return sd;
		}

		object ICloneable.Clone(){
			return this.Clone();
		}

		public bool ContainsKey(string key){
			return innerHash.ContainsKey(key);
		}

		public bool ContainsValue(CInstance value){
			return innerHash.ContainsValue(value);
		}

		/// <summary>
		/// Only the inner table is wrapped, so the returned collection and the original share
		/// entries.
		/// </summary>
		public static CInstanceCollection Synchronized(CInstanceCollection nonSync){
			CInstanceCollection sd = new CInstanceCollection();
			sd.innerHash = Hashtable.Synchronized(nonSync.innerHash);
			return sd;
		}


		/// <summary>
		/// Lets CInstanceCollectionEnumerator reach the table without exposing it publicly.
		/// </summary>
		internal Hashtable InnerHash{
			get{
				return this.innerHash;
			}
		}

		/// <summary>
		/// Protected, so a subclass may replace it; every member assumes it is not null.
		/// </summary>
		protected Hashtable innerHash;
	}


	/// <summary>
	/// Typed wrapper over the Hashtable enumerator; Key and Value cast to string and CInstance.
	/// </summary>
	public class CInstanceCollectionEnumerator : IDictionaryEnumerator{
		internal CInstanceCollectionEnumerator(CInstanceCollection enumerable){
			// Any change to the collection after this call makes a later MoveNext throw
			// InvalidOperationException.
			innerEnumerator = enumerable.InnerHash.GetEnumerator();
		}

		public string Key{
			get{
				// Like the Hashtable enumerator, this throws before the first MoveNext or after it
				// returns false.
				return (string)innerEnumerator.Key;
			}
		}

		object IDictionaryEnumerator.Key{
			get{
				return this.Key;
			}
		}

		public CInstance Value{
			get{
				return (CInstance)innerEnumerator.Value;
			}
		}

		object IDictionaryEnumerator.Value{
			get{
				return this.Value;
			}
		}

		/// <summary>
		/// Unlike Key and Value, this returns the entry uncast.
		/// </summary>
		public DictionaryEntry Entry{
			get{
				return innerEnumerator.Entry;
			}
		}


		public void Reset(){
			innerEnumerator.Reset();
		}

		public bool MoveNext(){
			return innerEnumerator.MoveNext();
		}

		public object Current{
			get{
				return innerEnumerator.Current;
			}
		}

		private IDictionaryEnumerator innerEnumerator;
	}
}
