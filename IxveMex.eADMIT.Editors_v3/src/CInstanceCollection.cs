/*
 * Holds CInstance objects keyed by string in a wrapped Hashtable. The typed members do the work.
 * The explicit IDictionary members cast object keys and values to string and CInstance, then
 * forward, so wrong types throw InvalidCastException. Enumeration goes through
 * CInstanceCollectionEnumerator, which reads the Hashtable through InnerHash. Clone and
 * Synchronized each put a new wrapper around a cloned or synchronized Hashtable.
 */
using System;
using System.Collections;

using IxveMex.eADMIT.Editors_v3;

namespace IxveMex.eADMIT.Editors_v3
{
    /// <summary>
    /// A strongly-typed collection of objects.
    /// </summary>
    public class CInstanceCollection : IDictionary, ICloneable
    {
        /// <summary>
        /// A hashtable for storing the collection contents.
        /// </summary>
        protected Hashtable innerHash;

        #region Constructors
        public CInstanceCollection()
        {
            innerHash = new Hashtable();
        }

        /// <summary>
        /// Copies the entries into a new Hashtable that uses the default key comparison, not the
        /// original's provider and comparer. Both collections then share the same CInstance
        /// objects.
        /// </summary>
        public CInstanceCollection(CInstanceCollection original)
        {
            innerHash = new Hashtable(original.innerHash);
        }

        public CInstanceCollection(IDictionary dictionary)
        {
            innerHash = new Hashtable(dictionary);
        }

        public CInstanceCollection(int capacity)
        {
            innerHash = new Hashtable(capacity);
        }

        public CInstanceCollection(IDictionary dictionary, float loadFactor)
        {
            innerHash = new Hashtable(dictionary, loadFactor);
        }

        /// <summary>
        /// The provider and comparer decide key equality. For example, a case-insensitive pair
        /// makes "Item" and "item" one key.
        /// </summary>
        public CInstanceCollection(IHashCodeProvider codeProvider, IComparer comparer)
        {
            innerHash = new Hashtable(codeProvider, comparer);
        }

        public CInstanceCollection(int capacity, float loadFactor)
        {
            innerHash = new Hashtable(capacity, loadFactor);
        }

        public CInstanceCollection(IDictionary dictionary, IHashCodeProvider codeProvider, IComparer comparer)
        {
            innerHash = new Hashtable(dictionary, codeProvider, comparer);
        }

        public CInstanceCollection(int capacity, IHashCodeProvider codeProvider, IComparer comparer)
        {
            innerHash = new Hashtable(capacity, codeProvider, comparer);
        }

        public CInstanceCollection(IDictionary dictionary, float loadFactor, IHashCodeProvider codeProvider, IComparer comparer)
        {
            innerHash = new Hashtable(dictionary, loadFactor, codeProvider, comparer);
        }

        public CInstanceCollection(int capacity, float loadFactor, IHashCodeProvider codeProvider, IComparer comparer)
        {
            innerHash = new Hashtable(capacity, loadFactor, codeProvider, comparer);
        }
        #endregion
        #region IDictionary Implementation
        
        #region GetEnumerator
        /// <summary>
        /// foreach binds to this public method, so loop code gets typed Key and Value members
        /// instead of objects.
        /// </summary>
        public CInstanceCollectionEnumerator GetEnumerator()
        {
            return new CInstanceCollectionEnumerator(this);
        }

        IDictionaryEnumerator IDictionary.GetEnumerator()
        {
            return new CInstanceCollectionEnumerator(this);
        }
        #endregion
        #region IEnumerable.GetEnumerator
        IEnumerator IEnumerable.GetEnumerator()
        {
            return(this.GetEnumerator());
        }
        #endregion
        #region Remove
        public void Remove(string key)
        {
            innerHash.Remove(key);
        }

        void IDictionary.Remove(object key)
        {
            // A null key passes the cast, but the Hashtable throws ArgumentNullException on it.
            Remove((string)key);
        }
        #endregion
        #region Contains
        public bool Contains(string key)
        {
            return innerHash.Contains(key);
        }

        bool IDictionary.Contains(object key)
        {
            return Contains((string)key);
        }
        #endregion
        #region Clear

        public void Clear()
        {
            innerHash.Clear();
        }
        #endregion
        #region Add
        public void Add(string key, CInstance value)
        {
            // Throws ArgumentException when the key already exists. The indexer setter replaces
            // the entry instead.
            innerHash.Add(key, value);
        }

        void IDictionary.Add(object key, object value)
        {
            Add((string)key, (CInstance)value);
        }
        #endregion
        #region IsReadOnly
        public bool IsReadOnly
        {
            get { return innerHash.IsReadOnly; }
        }
        #endregion
        #region Indexers
        public CInstance this[string key]
        {
            get
            {
                // Returns null for a missing key instead of throwing.
                return ((CInstance)(innerHash[key]));
            }
            set
            {
                innerHash[key] = value;
            }
        }

        object IDictionary.this[object key]
        {
            get
            {
                return (this[(string)key]);
            }
            set
            {
                // A value that is not a CInstance fails the cast before anything is stored.
                this[(string)key] = (CInstance)value;
            }
        }
        #endregion
        #region Values
        public System.Collections.ICollection Values
        {
            // Values and Keys are live views of the Hashtable, not copies.
            get { return innerHash.Values;  }
        }
        #endregion
        #region Keys
        public System.Collections.ICollection Keys
        {
            get { return innerHash.Keys; }
        }
        #endregion
        #region IsFixedSize
        public bool IsFixedSize
        {
            get { return innerHash.IsFixedSize; }
        }
        #endregion
        #endregion

        #region ICollection Implementation
        #region IsSynchronized
        public bool IsSynchronized
        {
            get { return innerHash.IsSynchronized; }
        }
        #endregion
        #region Count
        public int Count
        {
            get { return innerHash.Count; }
        }
        #endregion
        #region SyncRoot
        public object SyncRoot
        {
            get { return innerHash.SyncRoot; }
        }
        #endregion
        #region CopyTo
        public void CopyTo(Array array, int index)
        {
            innerHash.CopyTo(array, index);
        }
        #endregion
        #endregion

        #region ICloneable Implementation

        #region Clone
        public CInstanceCollection Clone()
        {
            CInstanceCollection newCollection = new CInstanceCollection();
            // Shallow copy: it keeps the original's comparer, but both collections hold the same
            // CInstance objects.
            newCollection.innerHash = (Hashtable)innerHash.Clone();
            return newCollection;
        }

        object ICloneable.Clone()
        {
            return (this.Clone());
        }

        #endregion
        #endregion

        #region Other Implementation
        #region ContainsKey
        public bool ContainsKey(string key)
        {
            return (innerHash.ContainsKey(key));
        }
        #endregion
        #region ContainsValue
        public bool ContainsValue(CInstance value)
        {
            return (innerHash.ContainsValue(value));
        }
        #endregion
        #region Synchronized
        public static  CInstanceCollection Synchronized(CInstanceCollection nonSync)
        {
            CInstanceCollection newCollection = new CInstanceCollection();
            // The new wrapper shares nonSync's entries through the synchronized Hashtable, so
            // changes made through either one show in both. Enumerating is still not thread-safe.
            newCollection.innerHash = Hashtable.Synchronized(nonSync.innerHash);
            return newCollection;
        }

        #endregion
        #endregion

        #region InnerHash
        /// <summary>
        /// Gets the inner <see cref="Hashtable" /> object.
        /// </summary>
        /// <value>The inner <see cref="Hashtable" /> object.</value>
        internal Hashtable InnerHash
        {
            // Internal so CInstanceCollectionEnumerator can enumerate the Hashtable directly.
            get { return this.innerHash; }
        }
        #endregion
    }
}
