/*
 * Wraps a Hashtable as a dictionary with string keys and CModuleVersion values, plus a matching
 * enumerator that casts each entry back to those types. Every member forwards to the one innerHash
 * field. The object-typed IDictionary members cast their arguments and call the typed overloads,
 * so a key or value of the wrong type fails with InvalidCastException before it reaches the table.
 * The copy constructor and Clone build a new table, while Synchronized wraps the existing one, so
 * the two objects share their entries.
 */
using System;
using System.Collections;
namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// Summary description for CModuleVersionCollection.
	/// </summary>
	#region Strongly Typed Collection
	public class CModuleVersionCollection: IDictionary, ICloneable
	{
		#region Implementation
		/// <summary>
		/// Sole storage. Clone and Synchronized build an instance with the default constructor and
		/// then replace this field on it.
		/// </summary>
		protected Hashtable innerHash;
		#endregion
		#region Constructors
		public CModuleVersionCollection()
		{
			this.innerHash = new Hashtable();
		}
		public CModuleVersionCollection(CModuleVersionCollection original)
		{
			// Copies the entries into a new table that holds the same CModuleVersion references.
			// This Hashtable constructor uses the default hashing and comparison, not any provider
			// or comparer set on the original.
			this.innerHash = new Hashtable(original.innerHash);
		}
		public CModuleVersionCollection(IDictionary dictionary)
		{
			this.innerHash = new Hashtable(dictionary);
		}
		public CModuleVersionCollection(int capacity)
		{
			this.innerHash = new Hashtable(capacity);
		}
		public CModuleVersionCollection(IDictionary dictionary, float loadFactor)
		{
			this.innerHash = new Hashtable(dictionary, loadFactor);
		}
		public CModuleVersionCollection(IHashCodeProvider codeProvider, IComparer comparer)
		{
			this.innerHash = new Hashtable(codeProvider, comparer);
		}
		public CModuleVersionCollection(int capacity, int loadFactor)
		{
			this.innerHash = new Hashtable(capacity, loadFactor);
		}
		public CModuleVersionCollection(IDictionary dictionary, IHashCodeProvider codeProvider, IComparer comparer)
		{
			this.innerHash = new Hashtable(dictionary, codeProvider, comparer);
		}
		public CModuleVersionCollection(int capacity, IHashCodeProvider codeProvider, IComparer comparer)
		{
			this.innerHash = new Hashtable(capacity, codeProvider, comparer);
		}
		public CModuleVersionCollection(IDictionary dictionary, float loadFactor, IHashCodeProvider codeProvider, IComparer comparer)
		{
			this.innerHash = new Hashtable(dictionary, loadFactor, codeProvider, comparer);
		}
		public CModuleVersionCollection(int capacity, float loadFactor, IHashCodeProvider codeProvider, IComparer comparer)
		{
			this.innerHash = new Hashtable(capacity, loadFactor, codeProvider, comparer);
		}
		#endregion
		#region IEnumerable
		/// <summary>
		/// Typed enumerator over the live table. Adding or removing entries while it is in use
		/// makes its next MoveNext throw InvalidOperationException.
		/// </summary>
		public CModuleVersionCollectionEnumerator GetEnumerator()
		{
			return new CModuleVersionCollectionEnumerator(this);
		}
	
		IDictionaryEnumerator IDictionary.GetEnumerator()
		{
			return new CModuleVersionCollectionEnumerator(this);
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
		/// Hashtable.Add throws ArgumentException when the key already exists and
		/// ArgumentNullException on a null key. The indexer setter overwrites an existing entry
		/// instead.
		/// </summary>
		public void Add(string key, CModuleVersion value)
		{
			innerHash.Add(key, value);
		}
	
		void IDictionary.Add(object key, object value)
		{
			Add((string)key, (CModuleVersion)value);
			}
	
		public bool IsReadOnly
		{
			get { return innerHash.IsReadOnly; }
		}
	
		/// <summary>
		/// Reading a key that is not present returns null rather than throwing.
		/// </summary>
		public CModuleVersion this[string key]
		{
			get{ return (CModuleVersion)innerHash[key]; }
			set{ innerHash[key] = value; }
		}
	
		object IDictionary.this[object key]
		{
			get{ return this[(string)key]; }
			set{ this[(string)key] = (CModuleVersion)value; }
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
		/// Shallow copy: adding or removing keys in the copy leaves this collection unchanged, but
		/// both hold the same CModuleVersion objects.
		/// </summary>
		public CModuleVersionCollection Clone()
		{
			CModuleVersionCollection tc = new CModuleVersionCollection();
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
		public bool ContainsValue(CModuleVersion value)
		{
			return innerHash.ContainsValue(value);
		}
		/// <summary>
		/// Makes no copy. The result wraps nonSync's own table in a thread-safe wrapper, so writes
		/// through either object are visible in both.
		/// </summary>
		public static CModuleVersionCollection Synchronized(CModuleVersionCollection nonSync)
		{
			CModuleVersionCollection tc = new CModuleVersionCollection();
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
	/// <summary>
	/// Forwards movement to the Hashtable enumerator and casts its key and value. Key and Value
	/// throw if read before the first MoveNext or after MoveNext returns false.
	/// </summary>
	public class CModuleVersionCollectionEnumerator : IDictionaryEnumerator
	{
		private IDictionaryEnumerator innerEnumerator;
	
		internal CModuleVersionCollectionEnumerator(CModuleVersionCollection enumerable)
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
	
		public CModuleVersion Value
		{
			get { return (CModuleVersion)innerEnumerator.Value; }
		}
	
		object IDictionaryEnumerator.Value
		{
			get { return (CModuleVersion)this.Value; }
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
		/// Returns the boxed DictionaryEntry from the Hashtable enumerator, not a CModuleVersion.
		/// Use Value or Entry for typed access.
		/// </summary>
		public object Current
		{
			get { return innerEnumerator.Current; }
		}
			
	}
	
	#endregion
}
