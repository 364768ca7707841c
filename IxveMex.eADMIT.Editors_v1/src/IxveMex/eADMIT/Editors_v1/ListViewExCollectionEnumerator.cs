/*
 * Adapts a ListViewExCollection's Hashtable enumerator, casting each key to string and each value
 * to ListViewEx. Current and Entry stay untyped, so foreach yields DictionaryEntry items, and the
 * typed Key and Value serve direct use of the enumerator. Reading Key or Value before MoveNext, or
 * calling MoveNext after the collection changes, throws InvalidOperationException.
 */
namespace IxveMex.eADMIT.Editors_v1 {
	using System.Collections;

	using IxveMex.UtilityLibrary.WinControls;

	public class ListViewExCollectionEnumerator : IDictionaryEnumerator, IEnumerator {

		private IDictionaryEnumerator innerEnumerator;

		internal ListViewExCollectionEnumerator(ListViewExCollection enumerable) {
			innerEnumerator = enumerable.InnerHash.GetEnumerator();
		}

		public string Key {
			get { return(string) innerEnumerator.Key; }
		}

		object IDictionaryEnumerator.Key {
			get { return Key; }
		}

		public ListViewEx Value {
			get { return(ListViewEx) innerEnumerator.Value; }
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
