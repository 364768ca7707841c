/*
 * Wraps the Hashtable enumerator of a CModuleVersionCollection and casts its key to string and its
 * value to CModuleVersion. Current returns the untyped entry, so foreach sees DictionaryEntry
 * items, and the typed Key and Value are reached by using the enumerator directly. Like any
 * Hashtable enumerator, Key and Value throw before the first MoveNext, and MoveNext throws once
 * the collection is changed during iteration.
 */
namespace IxveMex.eADMIT.Editors_v1 {
	using System.Collections;

	public class CModuleVersionCollectionEnumerator : IDictionaryEnumerator, IEnumerator {

		private IDictionaryEnumerator innerEnumerator;

		internal CModuleVersionCollectionEnumerator(CModuleVersionCollection enumerable) {
			innerEnumerator = enumerable.InnerHash.GetEnumerator();
		}

		public string Key {
			get { return(string) innerEnumerator.Key; }
		}

		object IDictionaryEnumerator.Key {
			get { return Key; }
		}

		public CModuleVersion Value {
			get { return(CModuleVersion) innerEnumerator.Value; }
		}

		object IDictionaryEnumerator.Value {
			get { return Value; }
		}

		public DictionaryEntry Entry {
			get { return(DictionaryEntry) innerEnumerator.Entry; }
		}

		public void Reset() {
			innerEnumerator.Reset();
		}

		public bool MoveNext() {
			return innerEnumerator.MoveNext();
		}

		public object Current {
			get { return innerEnumerator.Current; }
		}
	}
}
