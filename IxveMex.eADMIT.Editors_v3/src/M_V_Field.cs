/*
 * Declares strongly typed list, collection and enumerator interfaces for two element types,
 * CWMMVField and CWMMVUDCField, shaped like the non-generic IList, ICollection and IEnumerator.
 * Each list interface extends its matching collection interface, whose GetEnumerator returns the
 * matching typed enumerator. Only the CWMMVField list adds a lookup by field name.
 */
using System.Windows.Forms;

namespace IxveMex.eADMIT.Editors_v3
{
	#region Client Helper Interfaces and classes
	public interface ICWMMVFieldList : ICWMMVFieldCollection
	{
		bool IsFixedSize { get; }
		bool IsReadOnly { get; }
		CWMMVField this[int index] { get; set; }
		CWMMVField this[string fieldName] { get; set; }
		int Add(CWMMVField value);
		void Clear();
		bool Contains(CWMMVField value);
		int IndexOf(CWMMVField value);
		void Insert(int index, CWMMVField value);
		void Remove(CWMMVField value);
		void RemoveAt(int index);
	}

	public interface ICWMMVFieldCollection
	{
		int Count { get; }
		bool IsSynchronized { get; }
		object SyncRoot { get; }
		void CopyTo(CWMMVField[] array, int arrayIndex);
		/// <summary>
		/// A foreach over this interface still compiles by pattern, because the returned enumerator
		/// exposes Current and MoveNext, even though IEnumerable is not implemented.
		/// </summary>
		ICWMMVFieldEnumerator GetEnumerator();
	}

	public interface ICWMMVFieldEnumerator
	{
		CWMMVField Current { get; }
		bool MoveNext();
		void Reset();
	}

	public interface ICWMMVUDCFieldList : ICWMMVUDCFieldCollection
	{
		bool IsFixedSize { get; }
		bool IsReadOnly { get; }
		CWMMVUDCField this[int index] { get; set; }
		int Add(CWMMVUDCField value);
		void Clear();
		bool Contains(CWMMVUDCField value);
		int IndexOf(CWMMVUDCField value);
		void Insert(int index, CWMMVUDCField value);
		void Remove(CWMMVUDCField value);
		void RemoveAt(int index);
	}

	public interface ICWMMVUDCFieldCollection
	{
		int Count { get; }
		bool IsSynchronized { get; }
		object SyncRoot { get; }
		void CopyTo(CWMMVUDCField[] array, int arrayIndex);
		ICWMMVUDCFieldEnumerator GetEnumerator();
	}

	public interface ICWMMVUDCFieldEnumerator
	{
		CWMMVUDCField Current { get; }
		bool MoveNext();
		void Reset();
	}
	#endregion
}
