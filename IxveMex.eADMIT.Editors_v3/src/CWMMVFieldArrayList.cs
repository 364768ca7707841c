using System;
using System.Collections;

namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// The fields of one module version entity, in the order the server returned them. Fields can
	/// be read by position or by field name.
	/// </summary>
	public class CWMMVFieldArrayList : ICWMMVFieldList
	{
		/// <summary>
		/// Every member goes through this list; null entries are allowed.
		/// </summary>
		private ArrayList innerList;

		public CWMMVFieldArrayList()
		{
			innerList = new ArrayList();
		}

		#region ICWMMVFieldCollection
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

		public void CopyTo(CWMMVField[] array, int arrayIndex)
		{
			innerList.CopyTo(array, arrayIndex);
		}

		public ICWMMVFieldEnumerator GetEnumerator()
		{
			return new CWMMVFieldArrayListEnumerator(this);
		}
		#endregion

		#region ICWMMVFieldList
		public bool IsFixedSize
		{
			get { return innerList.IsFixedSize; }
		}

		public bool IsReadOnly
		{
			get { return innerList.IsReadOnly; }
		}

		public CWMMVField this[int index]
		{
			get { return (CWMMVField)innerList[index]; }
			set { innerList[index] = value; }
		}

		/// <summary>
		/// The first field with this name, or null when there is none. Setting replaces that
		/// field, or adds the value when no field has the name.
		/// </summary>
		public CWMMVField this[string fieldName]
		{
			get
			{
				int index = IndexOfName(fieldName);
				return (index < 0) ? null : (CWMMVField)innerList[index];
			}
			set
			{
				int index = IndexOfName(fieldName);
				if (index < 0)
					innerList.Add(value);
				else
					innerList[index] = value;
			}
		}

		public int Add(CWMMVField value)
		{
			return innerList.Add(value);
		}

		public void Clear()
		{
			innerList.Clear();
		}

		public bool Contains(CWMMVField value)
		{
			return innerList.Contains(value);
		}

		public int IndexOf(CWMMVField value)
		{
			return innerList.IndexOf(value);
		}

		public void Insert(int index, CWMMVField value)
		{
			innerList.Insert(index, value);
		}

		public void Remove(CWMMVField value)
		{
			innerList.Remove(value);
		}

		public void RemoveAt(int index)
		{
			innerList.RemoveAt(index);
		}
		#endregion

		private int IndexOfName(string fieldName)
		{
			for (int i = 0; i < innerList.Count; i++)
			{
				CWMMVField field = innerList[i] as CWMMVField;
				if (field != null && field.Name == fieldName)
					return i;
			}
			return -1;
		}

		internal ArrayList InnerList
		{
			get { return innerList; }
		}
	}

	/// <summary>
	/// Typed enumerator over a CWMMVFieldArrayList, so foreach yields CWMMVField without casts.
	/// </summary>
	public class CWMMVFieldArrayListEnumerator : ICWMMVFieldEnumerator, IEnumerator
	{
		private IEnumerator innerEnumerator;

		internal CWMMVFieldArrayListEnumerator(CWMMVFieldArrayList enumerable)
		{
			innerEnumerator = enumerable.InnerList.GetEnumerator();
		}

		public CWMMVField Current
		{
			get { return (CWMMVField)innerEnumerator.Current; }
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
