using System;
using System.Collections;

namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// A list of module version UDC fields, as returned by the UDC queries of EnterpriseData and
	/// handed to NominateUDCFields. Null entries are allowed, so a list can be filled to size
	/// first and then assigned by position.
	/// </summary>
	public class CWMMVUDCFieldArrayList : ICWMMVUDCFieldList
	{
		private ArrayList innerList;

		public CWMMVUDCFieldArrayList()
		{
			innerList = new ArrayList();
		}

		/// <summary>
		/// Sets only the starting capacity; the list is still empty.
		/// </summary>
		public CWMMVUDCFieldArrayList(int capacity)
		{
			innerList = new ArrayList(capacity);
		}

		/// <summary>
		/// Appends the fields of another list, keeping their order.
		/// </summary>
		public void AddRange(CWMMVUDCFieldArrayList list)
		{
			innerList.AddRange(list.InnerList);
		}

		#region ICWMMVUDCFieldCollection
		public int Count
		{
			get { return innerList.Count; }
		}

		public bool IsSynchronized
		{
			get { return innerList.IsSynchronized; }
		}

		public object SyncRoot
		{
			get { return innerList.SyncRoot; }
		}

		public void CopyTo(CWMMVUDCField[] array, int arrayIndex)
		{
			innerList.CopyTo(array, arrayIndex);
		}

		public ICWMMVUDCFieldEnumerator GetEnumerator()
		{
			return new CWMMVUDCFieldArrayListEnumerator(this);
		}
		#endregion

		#region ICWMMVUDCFieldList
		public bool IsFixedSize
		{
			get { return innerList.IsFixedSize; }
		}

		public bool IsReadOnly
		{
			get { return innerList.IsReadOnly; }
		}

		public CWMMVUDCField this[int index]
		{
			get { return (CWMMVUDCField)innerList[index]; }
			set { innerList[index] = value; }
		}

		public int Add(CWMMVUDCField value)
		{
			return innerList.Add(value);
		}

		public void Clear()
		{
			innerList.Clear();
		}

		public bool Contains(CWMMVUDCField value)
		{
			return innerList.Contains(value);
		}

		public int IndexOf(CWMMVUDCField value)
		{
			return innerList.IndexOf(value);
		}

		public void Insert(int index, CWMMVUDCField value)
		{
			innerList.Insert(index, value);
		}

		public void Remove(CWMMVUDCField value)
		{
			innerList.Remove(value);
		}

		public void RemoveAt(int index)
		{
			innerList.RemoveAt(index);
		}
		#endregion

		internal ArrayList InnerList
		{
			get { return innerList; }
		}
	}

	/// <summary>
	/// Typed enumerator over a CWMMVUDCFieldArrayList, so foreach yields CWMMVUDCField without
	/// casts.
	/// </summary>
	public class CWMMVUDCFieldArrayListEnumerator : ICWMMVUDCFieldEnumerator, IEnumerator
	{
		private IEnumerator innerEnumerator;

		internal CWMMVUDCFieldArrayListEnumerator(CWMMVUDCFieldArrayList enumerable)
		{
			innerEnumerator = enumerable.InnerList.GetEnumerator();
		}

		public CWMMVUDCField Current
		{
			get { return (CWMMVUDCField)innerEnumerator.Current; }
		}

		object IEnumerator.Current
		{
			get { return innerEnumerator.Current; }
		}

		public bool MoveNext()
		{
			return innerEnumerator.MoveNext();
		}

		public void Reset()
		{
			innerEnumerator.Reset();
		}
	}
}
