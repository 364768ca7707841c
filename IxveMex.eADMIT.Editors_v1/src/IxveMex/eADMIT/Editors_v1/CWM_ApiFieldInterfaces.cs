/*
 * Strongly typed counterparts of the non-generic ICollection, IList and IEnumerator contracts, one
 * set for CWMMVField and one for CWMMVUDCField. Each list interface extends its collection
 * interface, and GetEnumerator returns the matching typed enumerator instead of IEnumerator. Only
 * the CWMMVField list adds lookup by field name.
 */
using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace IxveMex.eADMIT.Editors_v1
{
	public interface ICWMMVFieldCollection
	{
		int Count { get; }
	
		bool IsSynchronized { get; }
	
		object SyncRoot { get; }
	
		/// <summary>
		/// Same contract as ICollection.CopyTo: copying starts at arrayIndex in the caller's array.
		/// </summary>
		void CopyTo(CWMMVField[] array, int arrayIndex);
	
		ICWMMVFieldEnumerator GetEnumerator();
	}

	public interface ICWMMVFieldList : ICWMMVFieldCollection
	{
		bool IsFixedSize { get; }
	
		bool IsReadOnly { get; }
	
		CWMMVField this[int index] 
		{ 
			get; set; 
		}
	
		/// <summary>
		/// A second indexer keyed by field name, in addition to the positional one.
		/// </summary>
		CWMMVField this[string fieldName] 
		{ 
			get; set; 
		}

		/// <summary>
		/// Returns an int position, following IList.Add.
		/// </summary>
		int Add(CWMMVField value);

		void Clear();

		bool Contains(CWMMVField value);

		int IndexOf(CWMMVField value);

		void Insert(int index, CWMMVField value);

		void Remove(CWMMVField value);

		void RemoveAt(int index);
	}
	
	public interface ICWMMVFieldEnumerator
	{	
		CWMMVField Current { get; }
		bool MoveNext();
		void Reset();
	}

	public interface ICWMMVUDCFieldCollection
	{
		int Count { get; }
	
		bool IsSynchronized { get; }
	
		object SyncRoot { get; }
	
		void CopyTo(CWMMVUDCField[] array, int arrayIndex);
	
		ICWMMVUDCFieldEnumerator GetEnumerator();
	}

	public interface ICWMMVUDCFieldList : ICWMMVUDCFieldCollection
	{
		bool IsFixedSize { get; }
	
		bool IsReadOnly { get; }
	
		/// <summary>
		/// Has only the positional indexer; there is no name-based lookup for this type.
		/// </summary>
		CWMMVUDCField this[int index] 
		{ 
			get; set; 
		}

		int Add(CWMMVUDCField value);

		void Clear();

		bool Contains(CWMMVUDCField value);

		int IndexOf(CWMMVUDCField value);

		void Insert(int index, CWMMVUDCField value);

		void Remove(CWMMVUDCField value);

		void RemoveAt(int index);
	}
	
	public interface ICWMMVUDCFieldEnumerator
	{	
		CWMMVUDCField Current { get; }
		bool MoveNext();
		void Reset();
	}	
}
