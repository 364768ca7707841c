/*
 * String-keyed dictionary of CWMMVEntity objects over a single Hashtable, with the same layout as
 * CWMEnterpriseEntityCollection. Typed members delegate straight to the table. The IDictionary
 * members cast keys to string and values to CWMMVEntity first, so mismatched types throw
 * InvalidCastException. CWMMVEntityCollectionEnumerator reads the same table through InnerHash and
 * casts on each access.
 */
using System;
using System.Collections;

namespace IxveMex.eADMIT.Editors_v1 {
  public class CWMMVEntityCollection : IDictionary, ICloneable  {
    /// <summary>
    /// The only storage. Clone and Synchronized give the new instance a different table, and the
    /// enumerator reaches this one through InnerHash.
    /// </summary>
    protected Hashtable innerHash;

    public CWMMVEntityCollection()  {
      innerHash = new Hashtable();
    }

    public CWMMVEntityCollection(CWMMVEntityCollection original)  {
      // Copies the entry references only, so both collections share the same CWMMVEntity objects.
      innerHash = new Hashtable(original.innerHash);
    }

    public CWMMVEntityCollection(IDictionary dictionary) {
      innerHash = new Hashtable(dictionary);
    }

    public CWMMVEntityCollection(int capacity) {
      innerHash = new Hashtable(capacity);
    }


    public CWMMVEntityCollection(IDictionary dictionary, float loadFactor) {
      innerHash = new Hashtable(dictionary, loadFactor);
    }

    public CWMMVEntityCollection(IHashCodeProvider codeProvider, IComparer comparer) {
      innerHash = new Hashtable(codeProvider, comparer);
    }

    public CWMMVEntityCollection(int capacity, int loadFactor) {
        // The int load factor is widened to float. Since Hashtable allows only 0.1 to 1.0, any
        // value other than 1 throws ArgumentOutOfRangeException.
        innerHash = new Hashtable(capacity, (float)loadFactor);
    }

    public CWMMVEntityCollection(IDictionary dictionary, IHashCodeProvider codeProvider, IComparer comparer) {
        innerHash = new Hashtable(dictionary, codeProvider, comparer);
      }

      public CWMMVEntityCollection(int capacity, IHashCodeProvider codeProvider, IComparer comparer) {
        innerHash = new Hashtable(capacity, codeProvider, comparer);
      }

      public CWMMVEntityCollection(IDictionary dictionary, float loadFactor, IHashCodeProvider codeProvider, IComparer comparer) {
        innerHash = new Hashtable(dictionary, loadFactor, codeProvider, comparer);
      }

      public CWMMVEntityCollection(int capacity, float loadFactor, IHashCodeProvider codeProvider, IComparer comparer) {
        innerHash = new Hashtable(capacity, loadFactor, codeProvider, comparer);
      }

      public CWMMVEntityCollectionEnumerator GetEnumerator() {
        return new CWMMVEntityCollectionEnumerator(this);
      }

      IDictionaryEnumerator IDictionary.GetEnumerator() {
        return new CWMMVEntityCollectionEnumerator(this);
      }

      IEnumerator IEnumerable.GetEnumerator() {
        return GetEnumerator();
      }

      public void Remove(string key) {
        innerHash.Remove(key);
      }

      void IDictionary.Remove(object key) {
        Remove((string)key);
      }

      public bool Contains(string key) {
        return innerHash.Contains(key);
      }

      bool IDictionary.Contains(object key) {
        return Contains((string)key);
      }

      public void Clear() {
        innerHash.Clear();
      }

      public void Add(string key, CWMMVEntity value) {
        // Adding a key that already exists, or a null key, throws ArgumentException. Assigning
        // through the indexer replaces the entry instead.
        innerHash.Add(key, value);
      }

      void IDictionary.Add(object key, object value) {
        Add((string)key, (CWMMVEntity)value);
      }

      public bool IsReadOnly {
        get { return innerHash.IsReadOnly; }
      }

      public CWMMVEntity this[string key] {
        get {
          // An absent key gives null.
          return (CWMMVEntity)innerHash[key];
        }
        set {
          innerHash[key] = value;
        }
      }

      object IDictionary.this[object key]  {
        get {
          return this[(string)key];
        }
        set {
          this[(string)key] = (CWMMVEntity)value;
        }
      }

      public ICollection Values {
        get { return innerHash.Values; }
      }

      public ICollection Keys {
        get { return innerHash.Keys; }
      }

      public bool IsFixedSize {
        get { return innerHash.IsFixedSize; }
      }

      public void CopyTo(Array array, int index) {
        innerHash.CopyTo(array, index);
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

      public CWMMVEntityCollection Clone() {
        CWMMVEntityCollection tmp = new CWMMVEntityCollection();
        // Hashtable.Clone copies the table but not the entities, so edits to an entity are seen
        // through both collections.
        tmp.innerHash = (Hashtable)innerHash.Clone();
        return tmp;
      }

      object ICloneable.Clone() {
        return Clone();
      }

      public bool ContainsKey(string key) {
        return innerHash.ContainsKey(key);
      }

      public bool ContainsValue(CWMMVEntity value) {
        return innerHash.ContainsValue(value);
      }

      public static CWMMVEntityCollection Synchronized(CWMMVEntityCollection nonSync) {
        CWMMVEntityCollection tmp = new CWMMVEntityCollection();
        // The new collection shares nonSync's table through a synchronized wrapper. Writes through
        // either one show in both, but only calls on the wrapper are locked.
        tmp.innerHash = Hashtable.Synchronized(nonSync.innerHash);
        return tmp;
      }

      internal Hashtable InnerHash {
        get { return innerHash; }
      }
    }

    public class CWMMVEntityCollectionEnumerator : IDictionaryEnumerator {
      private IDictionaryEnumerator innerEnumerator;

      internal CWMMVEntityCollectionEnumerator(CWMMVEntityCollection enumerable) {
        // Enumerates the live table, so changing the collection mid-loop makes the next MoveNext
        // throw InvalidOperationException.
        innerEnumerator = enumerable.InnerHash.GetEnumerator();
      }

      public string Key {
        get { return (string)innerEnumerator.Key; }
      }

      object IDictionaryEnumerator.Key {
        get { return Key; }
      }

      public CWMMVEntity Value {
        // The cast fails with InvalidCastException if a value of another type was stored through
        // InnerHash.
        get { return (CWMMVEntity)innerEnumerator.Value; }
      }

      object IDictionaryEnumerator.Value {
        get { return Value; }
      }

      public DictionaryEntry Entry {
        get { return innerEnumerator.Entry; }
      }

      public void Reset() {
        innerEnumerator.Reset();
      }

      public bool MoveNext() {
        return innerEnumerator.MoveNext();
      }

      public object Current {
        // Returns a DictionaryEntry rather than a CWMMVEntity, which is what foreach hands out.
        get { return innerEnumerator.Current; }
      }
    }
}
