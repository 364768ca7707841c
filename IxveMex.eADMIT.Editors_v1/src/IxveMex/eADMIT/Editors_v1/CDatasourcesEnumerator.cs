namespace IxveMex.eADMIT.Editors_v1
{
	using System.Collections;

	/// <summary>
	///	Enumerator used to enumerate CDatasources. Implements IDictionaryEnumerator so can
	///	be used like an enumerator or a dictionary.
	///	<br/>
	///	Generated on: 6/8/2005 16:48:29.
	/// </summary>
	public class CDatasourcesEnumerator : IDictionaryEnumerator
	{
		private IDictionaryEnumerator innerEnumerator;


		internal CDatasourcesEnumerator(CDatasources enumerable)
		{
			// Enumerates the live inner table, so this enumerator becomes invalid if the
			// collection changes during enumeration.
			this.innerEnumerator = ((Hashtable)enumerable.InnerHash).GetEnumerator();
		}


		/// <summary>
		/// Return the current key cast as a string.
		/// </summary>
		public string Key
		{
            // Holds only if every key is a string. The typed members guarantee that, but writes
            // through InnerHash do not.
            get{ return (string)this.innerEnumerator.Key; }
		}



		/// <summary>
		/// Return KEY object for non-generic dictionary enumeration.
		/// </summary>
        object IDictionaryEnumerator.Key
        {
            get { return this.Key; }
        }

		/// <summary>
		/// Return the current entry cast as a CDatasource.
		/// </summary>
        public CDatasource Value
		{
            get{ return (CDatasource)this.innerEnumerator.Value; }
		}


		/// <summary>
		/// Return VALUE object for non-generic dictionary enumeration.
		/// </summary>
        object IDictionaryEnumerator.Value
        {
            get { return this.Value; }
        }


        /// <summary>
        /// Return DictionaryEntry for non-generic dictionary enumeration.
        /// </summary>
        public DictionaryEntry Entry
        {
            // The entry comes straight from the inner table and is not cast, unlike Key and Value.
            get { return this.innerEnumerator.Entry; }
        }



		/// <summary>
		/// Reset iterator to before beginning.
		/// </summary>
		public void Reset()
		{
			((IEnumerator)this.innerEnumerator).Reset();
		}


		/// <summary>
		/// Iterates to next item.
		/// </summary>
		public bool MoveNext()
		{
			return( ((IEnumerator)this.innerEnumerator).MoveNext() );
		}


		/// <summary>
		/// Returns current object.
		/// </summary>
		public object Current
		{
			// Current yields DictionaryEntry items, so a foreach over the non-generic IEnumerable
			// sees entries, not CDatasource values.
			get { return ((IEnumerator)this.innerEnumerator).Current; }
		}
	}
}
