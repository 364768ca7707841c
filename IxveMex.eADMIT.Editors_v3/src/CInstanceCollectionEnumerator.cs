using System;
using System.Collections;

namespace IxveMex.eADMIT.Editors_v3
{
    /// <summary>
    /// Enumerator for a <see cref="CInstanceCollection" />.
    /// </summary>
    public class CInstanceCollectionEnumerator : IDictionaryEnumerator
    {
        private IDictionaryEnumerator innerEnumerator;

        /// <summary>
        /// Walks the live table, so changing the collection during the walk makes MoveNext throw.
        /// </summary>
        internal CInstanceCollectionEnumerator(CInstanceCollection enumerable)
        {
            innerEnumerator =
                enumerable.InnerHash.GetEnumerator();
        }
        #region IDictionaryEnumerator Implementation
        #region IDictionaryEnumerator.Key
        /// <summary>
        /// Typed views of the current entry; they throw before the first MoveNext or after the
        /// last.
        /// </summary>
        public string Key
        {
            get
            {
                return (string)innerEnumerator.Key;
            }
        }

        object IDictionaryEnumerator.Key
        {
            get
            {
                return Key;
            }
        }
        #endregion

        #region IDictionaryEnumerator.Value
        public CInstance Value
        {
            get
            {
                return (CInstance)innerEnumerator.Value;
            }
        }

        object IDictionaryEnumerator.Value
        {
            get
            {
                return Value;
            }
        }
        #endregion
        #region IDictionaryEnumerator.Entry
        /// <summary>
        /// Gets both the key and the value of the current dictionary entry.
        /// </summary>
        /// <value>A <see cref="DictionaryEntry" /> containing both the key and the value of the current dictionary entry.</value>
        /// <exception cref="InvalidOperationException">The enumerator is positioned before the first entry of the dictionary or after the last entry.</exception>
        public DictionaryEntry Entry
        {
            get
            {
                return innerEnumerator.Entry;
            }
        }
        #endregion
        #endregion

        #region IEnumerator Implementation
        #region IEnumerator.Reset
        public void Reset()
        {
            innerEnumerator.Reset();
        }
        #endregion

        #region IEnumerator.MoveNext
        public bool MoveNext()
        {
            return innerEnumerator.MoveNext();
        }
        #endregion

        #region IEnumerator.Current
        public object Current
        {
            get
            {
                // Gives a boxed DictionaryEntry, not the CInstance.
                return innerEnumerator.Current;
            }
        }
        #endregion
        #endregion
    }
}
