/*
 * Two strongly typed wrappers over Hashtable, each with its own typed enumerator. CDSAgents maps
 * string keys to CDSAgent objects, and colDSAgents maps string keys to whole CDSAgents
 * collections, giving a two-level grouping. Public members forward to the inner table, and the
 * explicit IDictionary members cast their object arguments to the typed forms first. The
 * enumerators reach the table through the internal InnerHash property and walk it live, so the
 * collection must not change while one is in use.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using IxveMex.eADMIT.Common;

namespace IxveMex.eADMIT.Editors_v3
{
	// Flat collection
	public class CDSAgents : IDictionary, ICollection, IEnumerable, ICloneable

	{
		/// <summary>
		/// Holds every entry. Clone and Synchronized replace it in a new wrapper, and the
		/// enumerator reads it through InnerHash.
		/// </summary>
		protected Hashtable innerHash;
		public CDSAgents(){
			innerHash = new Hashtable();
		}

		public CDSAgents (CDSAgents original){
			// Copies the entries into a new table with default hashing and comparison, so a
			// case-insensitive original yields a case-sensitive copy. Clone, by contrast, keeps
			// the original's comparer.
			innerHash = new Hashtable((IDictionary) original.innerHash);
		}

		public CDSAgents (IDictionary dictionary){
			innerHash = new Hashtable(dictionary);
		}
    
		public CDSAgents (int capacity){
			innerHash = new Hashtable(capacity);
		}
    
		public CDSAgents (IDictionary dictionary, float loadFactor){
			innerHash = new Hashtable(dictionary, loadFactor);
		}

		public CDSAgents (IHashCodeProvider codeProvider, IComparer comparer){
			innerHash = new Hashtable(codeProvider, comparer);
		}

		public CDSAgents (int capacity, int loadFactor){
			// The int load factor is widened to float, and Hashtable accepts only 0.1 to 1.0, so 1
			// is the only value that does not throw.
			innerHash = new Hashtable(capacity, loadFactor);
		}

		public CDSAgents (IDictionary dictionary, IHashCodeProvider codeProvider, IComparer comparer){
			innerHash = new Hashtable(dictionary, codeProvider, comparer);		
		}

		public CDSAgents (int capacity, IHashCodeProvider codeProvider, IComparer comparer){
			innerHash = new Hashtable(capacity, codeProvider, comparer);
		}

		public CDSAgents (IDictionary dictionary, float loadFactor, IHashCodeProvider codeProvider, IComparer comparer){
			innerHash = new Hashtable(dictionary, loadFactor, codeProvider, comparer);
		}

		public CDSAgents (int capacity, float loadFactor, IHashCodeProvider codeProvider, IComparer comparer){
			innerHash = new Hashtable(capacity, loadFactor, codeProvider, comparer);
		}

		
		// Iterator 
		public CDSAgentsEnumerator GetEnumerator()
		{
			// Adding or removing an entry during a foreach makes the next MoveNext throw
			// InvalidOperationException.
			return new CDSAgentsEnumerator(this);
		}
    
		// Supports IEnumerable (iteration using foreach)
		IDictionaryEnumerator IDictionary.GetEnumerator()
		{
			return new CDSAgentsEnumerator(this);
		}
    
		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
    


		//   Usual hashtable methods
		public void Remove(string key)
		{
			innerHash.Remove(key);
		}
    
		void IDictionary.Remove(object key)
		{
			// The cast makes a non-string key throw InvalidCastException. A null key passes the
			// cast and is then rejected by the Hashtable with ArgumentNullException.
			Remove((string) key);
		}
    
		public bool Contains(string key)
		{
			// On a Hashtable, Contains and ContainsKey give the same answer.
			return innerHash.Contains(key);
		}
    
		bool IDictionary.Contains(object key)
		{
			return Contains((string) key);
		}
    
		public void Clear()
		{
			innerHash.Clear();
		}
    
		public void Add(string key, CDSAgent value)
		{
			// Throws ArgumentException if the key already exists under the table's comparer. Use
			// the indexer to overwrite an entry.
			innerHash.Add(key, value);
		}
    
		void IDictionary.Add(object key, object value)
		{
			Add((string) key, (CDSAgent) value);
		}
    
		public bool IsReadOnly
		{
			get{return innerHash.IsReadOnly;}
		}
    
		public CDSAgent this[string key]
		{
			// Returns null for a missing key instead of throwing, and the setter adds or replaces.
			get{return (CDSAgent) innerHash[key];}
			set{innerHash[key] = value;}
		}
    
		object IDictionary.this[object key]
		{
			get{return this[(string) key];}
			set{this[(string) key] = (CDSAgent) value;}
		}
    
		public ICollection Values
		{
			get{return innerHash.Values;}
		}
    
		public ICollection Keys
		{
			get{return innerHash.Keys;}
		}
    
		public bool IsFixedSize
		{
			get{return innerHash.IsFixedSize;}
		}


		public void CopyTo(Array array, int index)
		{
			innerHash.CopyTo(array, index);
		}
    
		public bool IsSynchronized
		{
			get{return innerHash.IsSynchronized;}
		}
    
		public int Count
		{
			get{return innerHash.Count;}
		}
    
		public object SyncRoot
		{
			get{return innerHash.SyncRoot;}
		}


		public CDSAgents Clone()
		{			
			CDSAgents copy = new CDSAgents();
			// Hashtable.Clone is shallow: the copy keeps the comparer but shares the same CDSAgent
			// objects.
			copy.innerHash = (Hashtable) this.innerHash.Clone();
			return copy;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		public bool ContainsKey(string key)
		{
			return innerHash.ContainsKey(key);
		}

		public bool ContainsValue(CDSAgent value)
		{
			return innerHash.ContainsValue(value);
		}    

		public static CDSAgents Synchronized(CDSAgents nonSync)
		{		
			CDSAgents sync = new CDSAgents();
			// The new wrapper shares the original's entries through a locking wrapper around the
			// same table. Writes through it are serialized, but writes made through the original
			// bypass that lock.
			sync.innerHash = (Hashtable) Hashtable.Synchronized(nonSync.innerHash);
			return sync;
		}

		internal Hashtable InnerHash
		{
			get{return innerHash;}
		}
	}


	public class CDSAgentsEnumerator : IDictionaryEnumerator
	{
		private IDictionaryEnumerator innerEnumerator;

		internal CDSAgentsEnumerator(CDSAgents enumerable)
		{			
			innerEnumerator = enumerable.InnerHash.GetEnumerator();
		}
		
		public string Key
		{
			// Reading Key or Value before the first MoveNext or after the last throws
			// InvalidOperationException from the inner enumerator.
			get{return (string) innerEnumerator.Key;}
		}

		object IDictionaryEnumerator.Key
		{
			get{return Key;}
		}

		public CDSAgent Value
		{
			get{return (CDSAgent) innerEnumerator.Value;}
		}
		
		object IDictionaryEnumerator.Value
		{
			get{return Value;}
		}

		public DictionaryEntry Entry
		{
			get{return innerEnumerator.Entry;}
		}


		public void Reset()
		{
			innerEnumerator.Reset();
		}
    
		public bool MoveNext()
		{
			return innerEnumerator.MoveNext();
		}
    
		public Object Current
		{
			// Yields the boxed DictionaryEntry, as the Hashtable enumerator does, not the CDSAgent
			// value.
			get{return innerEnumerator.Current;}
		}
	}// end of CDSAgentsEnumerator

	/// <summary>
	/// Same shape as CDSAgents, but each value is a CDSAgents collection, so a key selects a whole
	/// group of agents.
	/// </summary>
	public class colDSAgents : IDictionary, ICollection, IEnumerable, ICloneable

	{
		protected Hashtable innerHash;
		public colDSAgents(){
			innerHash = new Hashtable();
		}

		public colDSAgents (colDSAgents original){
			// As with CDSAgents, this copy uses default key comparison rather than the original's.
			innerHash = new Hashtable((IDictionary) original.innerHash);
		}

		public colDSAgents (IDictionary dictionary){
			innerHash = new Hashtable(dictionary);
		}
    
		public colDSAgents (int capacity){
			innerHash = new Hashtable(capacity);
		}
    
		public colDSAgents (IDictionary dictionary, float loadFactor){
			innerHash = new Hashtable(dictionary, loadFactor);
		}

		public colDSAgents (IHashCodeProvider codeProvider, IComparer comparer){
			innerHash = new Hashtable(codeProvider, comparer);
		}

		public colDSAgents (int capacity, int loadFactor){
			innerHash = new Hashtable(capacity, loadFactor);
		}

		public colDSAgents (IDictionary dictionary, IHashCodeProvider codeProvider, IComparer comparer){
			innerHash = new Hashtable(dictionary, codeProvider, comparer);		
		}

		public colDSAgents (int capacity, IHashCodeProvider codeProvider, IComparer comparer){
			innerHash = new Hashtable(capacity, codeProvider, comparer);
		}

		public colDSAgents (IDictionary dictionary, float loadFactor, IHashCodeProvider codeProvider, IComparer comparer){
			innerHash = new Hashtable(dictionary, loadFactor, codeProvider, comparer);
		}

		public colDSAgents (int capacity, float loadFactor, IHashCodeProvider codeProvider, IComparer comparer){
			innerHash = new Hashtable(capacity, loadFactor, codeProvider, comparer);
		}

		
		// Iterator 
		public colDSAgentsEnumerator GetEnumerator()
		{
			return new colDSAgentsEnumerator(this);
		}
    
		// Supports IEnumerable (iteration using foreach)
		IDictionaryEnumerator IDictionary.GetEnumerator()
		{
			return new colDSAgentsEnumerator(this);
		}
    
		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
    


		//   Usual hashtable methods
		public void Remove(string key)
		{
			innerHash.Remove(key);
		}
    
		void IDictionary.Remove(object key)
		{
			Remove((string) key);
		}
    
		public bool Contains(string key)
		{
			return innerHash.Contains(key);
		}
    
		bool IDictionary.Contains(object key)
		{
			return Contains((string) key);
		}
    
		public void Clear()
		{
			innerHash.Clear();
		}
    
		public void Add(string key, CDSAgents value)
		{
			// Only whole groups are added here. To add one agent, fetch its group through the
			// indexer and call that group's Add.
			innerHash.Add(key, value);
		}
    
		void IDictionary.Add(object key, object value)
		{
			Add((string) key, (CDSAgents) value);
		}
    
		public bool IsReadOnly
		{
			get{return innerHash.IsReadOnly;}
		}
    
		public CDSAgents this[string key]
		{
			get{return (CDSAgents) innerHash[key];}
			set{innerHash[key] = value;}
		}
    
		object IDictionary.this[object key]
		{
			get{return this[(string) key];}
			set{this[(string) key] = (CDSAgents) value;}
		}
    
		public ICollection Values
		{
			get{return innerHash.Values;}
		}
    
		public ICollection Keys
		{
			get{return innerHash.Keys;}
		}
    
		public bool IsFixedSize
		{
			get{return innerHash.IsFixedSize;}
		}


		public void CopyTo(Array array, int index)
		{
			innerHash.CopyTo(array, index);
		}
    
		public bool IsSynchronized
		{
			get{return innerHash.IsSynchronized;}
		}
    
		public int Count
		{
			get{return innerHash.Count;}
		}
    
		public object SyncRoot
		{
			get{return innerHash.SyncRoot;}
		}


		public colDSAgents Clone()
		{			
			colDSAgents copy = new colDSAgents();
			// Shallow: the copy and the original share the same inner CDSAgents, so an agent added
			// to a group through one is visible through the other.
			copy.innerHash = (Hashtable) this.innerHash.Clone();
			return copy;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		public bool ContainsKey(string key)
		{
			return innerHash.ContainsKey(key);
		}

		public bool ContainsValue(CDSAgents value)
		{
			return innerHash.ContainsValue(value);
		}    

		public static colDSAgents Synchronized(colDSAgents nonSync)
		{		
			colDSAgents sync = new colDSAgents();
			sync.innerHash = (Hashtable) Hashtable.Synchronized(nonSync.innerHash);
			return sync;
		}

		internal Hashtable InnerHash
		{
			get{return innerHash;}
		}
	}


	public class colDSAgentsEnumerator : IDictionaryEnumerator
	{
		private IDictionaryEnumerator innerEnumerator;

		internal colDSAgentsEnumerator(colDSAgents enumerable)
		{			
			// Walks the same live table, and Value casts each entry to CDSAgents.
			innerEnumerator = enumerable.InnerHash.GetEnumerator();
		}
		
		public string Key
		{
			get{return (string) innerEnumerator.Key;}
		}

		object IDictionaryEnumerator.Key
		{
			get{return Key;}
		}

		public CDSAgents Value
		{
			get{return (CDSAgents) innerEnumerator.Value;}
		}
		
		object IDictionaryEnumerator.Value
		{
			get{return Value;}
		}

		public DictionaryEntry Entry
		{
			get{return innerEnumerator.Entry;}
		}


		public void Reset()
		{
			innerEnumerator.Reset();
		}
    
		public bool MoveNext()
		{
			return innerEnumerator.MoveNext();
		}
    
		public Object Current
		{
			get{return innerEnumerator.Current;}
		}
	}// end of colDSAgentsEnumerator

}
