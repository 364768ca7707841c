/*
 * Typed dictionary enumerator over a CEntityAgentTypes collection. It walks the collection's inner
 * Hashtable, casting each key to string and each value to CEntityAgentType, while Entry and
 * Current return the raw entry uncast.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using IxveMex.eADMIT.Common;

namespace IxveMex.eADMIT.Editors_v3
{
	public class CEntityAgentTypesEnumerator : IDictionaryEnumerator

	{
		private IDictionaryEnumerator innerEnumerator;

		internal CEntityAgentTypesEnumerator(CEntityAgentTypes enumerable)
		{
			innerEnumerator = enumerable.InnerHash.GetEnumerator();
		}

		public string Key
		{
			// A key that is not a string makes this cast throw InvalidCastException.
			get{return (string) innerEnumerator.Key;}
		}

		object IDictionaryEnumerator.Key
		{
			get{return Key;}
		}

		public CEntityAgentType Value
		{
			get{return (CEntityAgentType) innerEnumerator.Value;}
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

	}// end of CEntityAgentTypesEnumerator

}
