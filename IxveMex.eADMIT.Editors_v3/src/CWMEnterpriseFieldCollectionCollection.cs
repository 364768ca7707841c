using System;
using System.Collections;

namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// Enterprise fields per entity: entity name to that entity's field collection. A null value
	/// marks an entity whose fields have not been loaded yet.
	/// </summary>
	public class CWMEnterpriseFieldCollectionCollection
	{
		protected System.Collections.Hashtable innerHash;

		public CWMEnterpriseFieldCollectionCollection()
		{
			innerHash = new System.Collections.Hashtable();
		}

		/// <summary>
		/// A duplicate key throws ArgumentException. The field collection is stored by reference.
		/// </summary>
		public void Add(string key, CWMEnterpriseFieldCollection value)
		{
			innerHash.Add(key, value);
		}

		public void Remove(string key)
		{
			innerHash.Remove(key);
		}

		public void Clear()
		{
			innerHash.Clear();
		}

		public bool Contains(string key)
		{
			return innerHash.Contains(key);
		}

		public bool ContainsKey(string key)
		{
			return innerHash.ContainsKey(key);
		}

		/// <summary>
		/// Returns null for a key that is not present, as well as for an entity whose fields are
		/// not loaded.
		/// </summary>
		public CWMEnterpriseFieldCollection this[string key]
		{
			get { return ((CWMEnterpriseFieldCollection)(innerHash[key])); }
			set { innerHash[key] = value; }
		}

		public object SyncRoot
		{
			get { return innerHash.SyncRoot; }
		}
	}
}
