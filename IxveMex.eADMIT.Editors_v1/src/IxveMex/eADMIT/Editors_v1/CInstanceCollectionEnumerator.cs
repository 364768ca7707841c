using System.Collections;

namespace IxveMex.eADMIT.Editors_v1
{
	/// <summary>
	/// Enumerates the CInstance objects of a CInstanceCollection
	/// together with their string keys.
	/// </summary>
	public class CInstanceCollectionEnumerator : IDictionaryEnumerator
	{
		private IDictionaryEnumerator innerEnumerator;

		internal CInstanceCollectionEnumerator(CInstanceCollection enumerable)
		{
			// This iterates the live table; adding to or removing from the collection during
			// enumeration makes MoveNext throw.
			innerEnumerator = enumerable.InnerHash.GetEnumerator();
		}

		///<summary>
		///<para>Returns the key of the current entry</para>
		///</summary>
		public string Key
		{
			get { return (string)innerEnumerator.Key; }
		}

		object IDictionaryEnumerator.Key
		{
			get { return Key; }
		}

		///<summary>
		///<para>Returns the CInstance of the current entry</para>
		///</summary>
		public CInstance Value
		{
			get { return (CInstance)innerEnumerator.Value; }
		}

		object IDictionaryEnumerator.Value
		{
			get { return Value; }
		}

		///<summary>
		///<para>Returns the current entry</para>
		///</summary>
		public DictionaryEntry Entry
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

		public object Current
		{
			// This returns a boxed DictionaryEntry, not the CInstance; use Value for the instance.
			get { return innerEnumerator.Current; }
		}
	}
}
