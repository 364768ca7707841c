/*
 * Typed dictionary of CWMEnterpriseEntity objects keyed by string, backed by one Hashtable. The
 * typed members call the Hashtable directly. The explicit IDictionary members cast their object
 * arguments to string and CWMEnterpriseEntity before delegating, so an argument of the wrong type
 * throws InvalidCastException. The companion enumerator walks the same Hashtable and casts each
 * key and value as it is read.
 */
using System;
using System.Collections;

namespace IxveMex.eADMIT.Editors_v1 {
  public class CWMEnterpriseEntityCollection : IDictionary, ICloneable  {
    /// <summary>
    /// Holds every entry. Clone and Synchronized put a different table into a new instance, and the
    /// enumerator reaches this one through InnerHash.
    /// </summary>
    protected Hashtable innerHash;

    public CWMEnterpriseEntityCollection()  {
      innerHash = new Hashtable();
    }

    public CWMEnterpriseEntityCollection(CWMEnterpriseEntityCollection original)  {
      // The entries are copied into a new table, but the entity objects themselves are shared with
      // original.
      innerHash = new Hashtable(original.innerHash);
    }

    public CWMEnterpriseEntityCollection(IDictionary dictionary) {
      innerHash = new Hashtable(dictionary);
    }

    public CWMEnterpriseEntityCollection(int capacity) {
      innerHash = new Hashtable(capacity);
    }


    public CWMEnterpriseEntityCollection(IDictionary dictionary, float loadFactor) {
      innerHash = new Hashtable(dictionary, loadFactor);
    }

    public CWMEnterpriseEntityCollection(IHashCodeProvider codeProvider, IComparer comparer) {
      innerHash = new Hashtable(codeProvider, comparer);
    }

    public CWMEnterpriseEntityCollection(int capacity, int loadFactor) {
        // loadFactor arrives as an int and is converted to float. Hashtable accepts only 0.1 to
        // 1.0, so 1 is the only integer that does not throw ArgumentOutOfRangeException.
        innerHash = new Hashtable(capacity, (float)loadFactor);
    }

    public CWMEnterpriseEntityCollection(IDictionary dictionary, IHashCodeProvider codeProvider, IComparer comparer) {
        innerHash = new Hashtable(dictionary, codeProvider, comparer);
      }

      public CWMEnterpriseEntityCollection(int capacity, IHashCodeProvider codeProvider, IComparer comparer) {
        innerHash = new Hashtable(capacity, codeProvider, comparer);
      }

      public CWMEnterpriseEntityCollection(IDictionary dictionary, float loadFactor, IHashCodeProvider codeProvider, IComparer comparer) {
        innerHash = new Hashtable(dictionary, loadFactor, codeProvider, comparer);
      }

      public CWMEnterpriseEntityCollection(int capacity, float loadFactor, IHashCodeProvider codeProvider, IComparer comparer) {
        innerHash = new Hashtable(capacity, loadFactor, codeProvider, comparer);
      }

      public CWMEnterpriseEntityCollectionEnumerator GetEnumerator() {
        return new CWMEnterpriseEntityCollectionEnumerator(this);
      }

      IDictionaryEnumerator IDictionary.GetEnumerator() {
        return new CWMEnterpriseEntityCollectionEnumerator(this);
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

      public void Add(string key, CWMEnterpriseEntity value) {
        // Hashtable.Add throws ArgumentException for a duplicate or null key, whereas the indexer
        // setter overwrites an existing entry.
        innerHash.Add(key, value);
      }

      void IDictionary.Add(object key, object value) {
        Add((string)key, (CWMEnterpriseEntity)value);
      }

      public bool IsReadOnly {
        get { return innerHash.IsReadOnly; }
      }

      public CWMEnterpriseEntity this[string key] {
        get {
          // A missing key returns null rather than throwing.
          return (CWMEnterpriseEntity)innerHash[key];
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
          this[(string)key] = (CWMEnterpriseEntity)value;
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

      public CWMEnterpriseEntityCollection Clone() {
        CWMEnterpriseEntityCollection tmp = new CWMEnterpriseEntityCollection();
        // This is a shallow copy: the new table has its own entries, but they point at the same
        // entity objects.
        tmp.innerHash = (Hashtable)innerHash.Clone();
        return tmp;
      }

      object ICloneable.Clone() {
        return Clone();
      }

      public bool ContainsKey(string key) {
        return innerHash.ContainsKey(key);
      }

      public bool ContainsValue(CWMEnterpriseEntity value) {
        return innerHash.ContainsValue(value);
      }

      public static CWMEnterpriseEntityCollection Synchronized(CWMEnterpriseEntityCollection nonSync) {
        CWMEnterpriseEntityCollection tmp = new CWMEnterpriseEntityCollection();
        // The result wraps the same Hashtable as nonSync, so changes made through either are
        // visible in both. Only calls made through the returned collection take the lock.
        tmp.innerHash = Hashtable.Synchronized(nonSync.innerHash);
        return tmp;
      }

      internal Hashtable InnerHash {
        get { return innerHash; }
      }
    }

    public class CWMEnterpriseEntityCollectionEnumerator : IDictionaryEnumerator {
      private IDictionaryEnumerator innerEnumerator;

      internal CWMEnterpriseEntityCollectionEnumerator(CWMEnterpriseEntityCollection enumerable) {
        // The enumerator walks the live table, so adding or removing entries during iteration
        // makes MoveNext throw InvalidOperationException.
        innerEnumerator = enumerable.InnerHash.GetEnumerator();
      }

      public string Key {
        get { return (string)innerEnumerator.Key; }
      }

      object IDictionaryEnumerator.Key {
        get { return Key; }
      }

      /// <summary>
      /// This casts the current value. Calling it before the first MoveNext or after the last one
      /// throws InvalidOperationException.
      /// </summary>
      public CWMEnterpriseEntity Value {
        get { return (CWMEnterpriseEntity)innerEnumerator.Value; }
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
        // Current is the boxed DictionaryEntry, not the entity, so foreach over the collection
        // yields DictionaryEntry items. Use Value for the typed entity.
        get { return innerEnumerator.Current; }
      }
    }
}
