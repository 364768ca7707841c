/*
 * Wraps one web-service instance record set, a schema plus its items, in a DataTable that editors
 * can bind to, and writes edits back into the items' string arrays. FillDataTable adds columns in
 * a fixed order (key, local, remote, then unimplemented fields) and fills each row from the item's
 * keyData, localData and remoteData in that same order. IsKey, IsMutable, IsUnMutable and
 * SetInstanceValue all depend on that order to turn a column index into an array slot. With
 * AutoSave on, the ColumnChanging handler copies each proposed value into its item and raises
 * InstanceColumnChange straight away; with it off, SaveChanges copies modified rows in one batch.
 * Serialize and Deserialize move the instance data through one cached XmlSerializer, and
 * Deserialize then rebuilds the table.
 */
namespace IxveMex.eADMIT.Editors_v2{
	using System;
	using System.Data;
	using System.Xml;
	using System.Xml.Serialization;

	using IxveMex.eADMIT.Editors_v2.WebServices.WmEnterpriseMapping;

	using IxveMex.eADMIT.Common;

	public class CInstance : CBaseDataAPI{
		/// <summary>
		/// The instance data and table stay null until Deserialize fills both, so members that read
		/// them need that call first.
		/// </summary>
		public CInstance(){
			_className = this.GetType().Name;
		}

		public CInstance(WmInstanceData InstanceData){
            _className = this.GetType().Name;
            _wmInstanceData = InstanceData;
            // The table is built from the instance data; a later Deserialize replaces the
            // instance data and rebuilds it.
            FillDataTable();
        }

        /// <summary>
        /// Unsubscribing removes the table's reference back to this object; with disposing false
        /// nothing is released, and afterwards GetTable returns null.
        /// </summary>
        public void Dispose(bool disposing)
        {
            if (true == disposing && _dataTable != null)
            {
                _dataTable.ColumnChanging -= new DataColumnChangeEventHandler(dt_ColumnChanging);
                _dataTable.Clear();
                _dataTable.Dispose();
                _dataTable = null;
            }
        }

        // colChanged events are delayed when _autoSave is false
        public bool AutoSave
        {
            get
            {
                return _autoSave;
            }
            set
            {
                // Pending edits are flushed under the old mode before it changes: going from false
                // to true copies modified rows into the items first, and going from true to false
                // only accepts the table's row states.
                SaveChanges();
                _autoSave = value;
            }
        }

        public WmInstanceData InstanceData
        {
            get
            {
                return _wmInstanceData;
            }
        }

        public string EntityName
        {
            get
            {
                // Returns an empty string when any link in the chain is null; FillDataTable uses
                // this value as the new table's name.
                string EntityName = "";

                if (_wmInstanceData != null &&
                    _wmInstanceData.instanceSchema != null &&
                    _wmInstanceData.instanceSchema.entity != null)
                {
                    EntityName = _wmInstanceData.instanceSchema.entity.entityName;
                }

                return EntityName;
            }
        }

        public DataTable GetTable
        {
            get
            {
                return _dataTable;
            }
        }

        /// <summary>
        /// With no schema it returns early and leaves _dataTable as it was, possibly null. An
        /// existing table is reused, and only its rows are cleared here, so Deserialize clears the
        /// columns itself before calling.
        /// </summary>
        private void FillDataTable()
        {
            if (_wmInstanceData.instanceSchema == null)
            {
                return;
            }

            if (_dataTable == null)
            {
                _dataTable = new DataTable(EntityName);
            }
            // Removing the handler before the += at the end means that refilling a reused table
            // leaves exactly one subscription.
            _dataTable.ColumnChanging -= new DataColumnChangeEventHandler(dt_ColumnChanging);
            _dataTable.Clear();
            int numKeys = 0;
            int numLocals = 0;
            int numRemotes = 0;
            if (_wmInstanceData.instanceSchema.keyFields != null)
            {
                numKeys = _wmInstanceData.instanceSchema.keyFields.Length;
                foreach (WmCommonField field in _wmInstanceData.instanceSchema.keyFields)
                {
                    try
                    {
                        // The schema's type string picks the column type: "Integer" gives int,
                        // "Float" gives float, and any other value, null included, gives string.
                        if (field.dataType == "Integer")
                        {
                            _dataTable.Columns.Add(field.fieldName, typeof(int));
                        }
                        else if (field.dataType == "Float")
                        {
                            _dataTable.Columns.Add(field.fieldName, typeof(float));
                        }
                        else
                        {
                            _dataTable.Columns.Add(field.fieldName, typeof(string));
                        }
                    }
				    catch( Exception err )
                    {
                        // A field whose column Add throws, for example because of a duplicate
                        // name, is logged and skipped, and the loop moves on to the next field.
                        CDiagnostics.WriteLine("CInstance(FillDataTable - Add Key columns)", err.Message, CDiagnostics.DiagnosticLevel.Important);
                    }
                }
            }
            if (_wmInstanceData.instanceSchema.localFields != null)
            {
                numLocals = _wmInstanceData.instanceSchema.localFields.Length;
                foreach (WmCommonField field in _wmInstanceData.instanceSchema.localFields)
                {
                    try
                    {
                        if (field.dataType == "Integer")
                        {
                            _dataTable.Columns.Add(field.fieldName, typeof(int));
                        }
                        else if (field.dataType == "Float")
                        {
                            _dataTable.Columns.Add(field.fieldName, typeof(float));
                        }
                        else
                        {
                            _dataTable.Columns.Add(field.fieldName, typeof(string));
                        }
                    }
				    catch( Exception err )
                    {
                        CDiagnostics.WriteLine("CInstance(FillDataTable - Add Local columns)", err.Message, CDiagnostics.DiagnosticLevel.Important);
                    }
                }
            }
            if (_wmInstanceData.instanceSchema.remoteFields != null)
            {
                numRemotes = _wmInstanceData.instanceSchema.remoteFields.Length;
                foreach (WmCommonField field in _wmInstanceData.instanceSchema.remoteFields)
                {
                    try
                    {
                        // Remote columns take the default string type and are read-only, so a grid
                        // cannot edit them; values set through Rows.Add while loading are still
                        // accepted.
                        DataColumn newColumn = _dataTable.Columns.Add(field.fieldName);
                        newColumn.ReadOnly = true;
                    }
				    catch( Exception err )
                    {
                        CDiagnostics.WriteLine("CInstance(FillDataTable - Add remote columns)", err.Message, CDiagnostics.DiagnosticLevel.Important);
                    }
                }
            }
            if (_wmInstanceData.instanceSchema.unimplementedFields != null)
            {
                int numUnimplemented = _wmInstanceData.instanceSchema.unimplementedFields.Length;
                foreach (WmCommonField field in _wmInstanceData.instanceSchema.unimplementedFields)
                {
                    try
                    {
                        // Unimplemented fields also get read-only string columns, after the
                        // remotes; the row arrays below have no slots for them, so Rows.Add leaves
                        // them at their default value.
                        DataColumn newColumn = _dataTable.Columns.Add(field.fieldName);
                        newColumn.ReadOnly = true;
                    }
				    catch( Exception err )
                    {
                        CDiagnostics.WriteLine("CInstance(FillDataTable - Add UnImplemented columns)", err.Message, CDiagnostics.DiagnosticLevel.Important);
                    }
                }
            }
            if (_wmInstanceData.instanceItems != null)
            {
                foreach (WmInstanceItem item in _wmInstanceData.instanceItems)
                {
                    // The slots follow column order: with 2 keys, 3 locals and 1 remote, slots 0–1
                    // come from keyData, 2–4 from localData and 5 from remoteData. Each item array
                    // is read for as many entries as the schema has fields of that kind, so it
                    // must be at least that long.
                    object[] newRow = new Object[numKeys + numLocals + numRemotes];
                    int indx = 0;
                    if ((item.keyData != null) && (item.keyData.Length > 0))
                    {
                        for (int i = 0; i < numKeys; i++)
                        {
                            newRow[indx++] = item.keyData[i];
                        }
                    }
                    if ((item.localData != null) && (item.localData.Length > 0))
                    {
                        for (int i = 0; i < numLocals; i++)
                        {
                            newRow[indx++] = item.localData[i];
                        }
                    }
                    if ((item.remoteData != null) && (item.remoteData.Length > 0))
                    {
                        for (int i = 0; i < numRemotes; i++)
                        {
                            newRow[indx++] = item.remoteData[i];
                        }
                    }
                    _dataTable.Rows.Add(newRow);
                }
                // Marks the loaded rows Unchanged, so HasChanges and SaveChanges see only edits
                // made after loading.
                _dataTable.AcceptChanges();
            }
            if (_dataTable != null)
            {
                // The handler is attached only after loading, so filling the rows raises no change
                // events.
                _dataTable.ColumnChanging += new DataColumnChangeEventHandler(dt_ColumnChanging);
            }
        }

        public bool IsKey(DataColumn Column)
        {
            // Keys are the first numKeys columns by position: with 2 key fields, indices 0 and 1.
            int ColNum = Column.Table.Columns.IndexOf(Column);
            int numKeys = _wmInstanceData.instanceSchema.keyFields == null ? 0 : _wmInstanceData.instanceSchema.keyFields.Length;
            return (ColNum < numKeys);
        }

        public bool IsMutable(DataColumn Column)
        {
            // Local columns come right after the keys: with 2 keys and 3 locals this returns true
            // for indices 2, 3 and 4.
            int ColNum = Column.Table.Columns.IndexOf(Column);
            int numKeys = _wmInstanceData.instanceSchema.keyFields == null ? 0 : _wmInstanceData.instanceSchema.keyFields.Length;
            int numLocals = _wmInstanceData.instanceSchema.localFields == null ? 0 : _wmInstanceData.instanceSchema.localFields.Length;
            return (ColNum < numKeys + numLocals && !IsKey(Column));
        }

        public bool IsUnMutable(DataColumn Column)
        {
            int ColNum = Column.Table.Columns.IndexOf(Column);
            // Unlike the two methods above, this reads all three array lengths with no null check,
            // so the schema must have key, local and remote arrays. It is true for the remote
            // range that follows the locals.
            int numKeys = _wmInstanceData.instanceSchema.keyFields.Length;
            int numLocals = _wmInstanceData.instanceSchema.localFields.Length;
            int numRemotes = _wmInstanceData.instanceSchema.remoteFields.Length;
            return (ColNum < numKeys + numLocals + numRemotes && !IsMutable(Column));
        }

        public bool HasChanges
        {
            get
            {
                // GetChanges returns null when no row is Added, Modified or Deleted, which counts
                // as no changes.
                DataTable changedTable = _dataTable.GetChanges();
                if (changedTable != null && changedTable.Rows.Count > 0)
                {
                    return true;
                }
                return false;
            }
        }

        public void SaveChanges()
        {
            // In auto-save mode each edit was already pushed by dt_ColumnChanging, so only the
            // table's row states need accepting.
            if (_autoSave)
                _dataTable.AcceptChanges();
            else
            {
                // ASUUMPTION: User cannot add/delete rows
                int cRow = 0;

                // The row index is also used as the instanceItems index, which holds because
                // FillDataTable adds exactly one row per item, in order.
                for (cRow = 0; cRow < _dataTable.Rows.Count; cRow++)
                {
                    DataRow dataRow = _dataTable.Rows[cRow];

                    // 16 rowstate = RowState.Modified
                    if ( dataRow.RowState == DataRowState.Modified )
                    {
                        WmInstanceItem wmInstanceItem = _wmInstanceData.instanceItems[cRow];

                        // Set wmInstanceData items
                        for (int c = 0; c < _dataTable.Columns.Count; c++)
                        {
                            // Every column of the modified row is written back, not just the
                            // edited ones; a DBNull cell becomes an empty string through ToString.
                            SetInstanceValue(wmInstanceItem, c, dataRow[c].ToString());
                        }

                        // call handler
                        try
                        {
                            if (InstanceColumnChange != null)
                            {
                                // The column-change argument is null because a batch save is not
                                // tied to one column. The row is accepted only after the handler
                                // returns without throwing, so a row whose handler failed stays
                                // Modified and is sent again on the next SaveChanges.
                                CInstanceColumnChangeEventArgs eventArgs = new CInstanceColumnChangeEventArgs(this, null, wmInstanceItem, cRow);
                                InstanceColumnChange(this, eventArgs);
                                dataRow.AcceptChanges();
                            }
                        }
		                catch(System.Exception err)
                        {
                            CDataChangeErrorEventArgs ErrorArgs = new CDataChangeErrorEventArgs( "Instance:SaveChanges", err );
			                // A failure is reported through the base class's error event and the
			                // loop goes on to the next row.
			                OnDataChangeError( this, ErrorArgs );
                        }
                    }
                }
            }
        }

        public void RejectChanges()
        {
            // Only the table is restored; in auto-save mode the values already copied into the
            // instance items keep the edited values.
            _dataTable.RejectChanges();
        }

        public delegate void InstanceColumnChangeHandler(object sender, CInstanceColumnChangeEventArgs e);
        
        /// <summary>
        /// Raised once per cell edit in auto-save mode, and once per modified row from SaveChanges.
        /// </summary>
        public event InstanceColumnChangeHandler InstanceColumnChange;

        /// <summary>
        /// ColumnChanging fires before the value is stored, so e.Row[e.Column] still holds the old
        /// value, and assigning e.ProposedValue changes what the table keeps.
        /// </summary>
        private void dt_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            // The log uses column 0, the first key column when the schema has keys, as the row
            // label.
            CDiagnostics.WriteLine("dt_ColumnChanged", string.Format("{0} Value: {1}   Row:{2}", e.Column.ColumnName, e.ProposedValue, e.Row[0].ToString()), CDiagnostics.DiagnosticLevel.Detail);

            if (_autoSave)
            {
                // Get row number
                int rNum = 0;
                DataTable dataTable = e.Row.Table;
                for(rNum=0; rNum<dataTable.Rows.Count; rNum++)
                {
                    // A linear search by reference finds the row's position, which equals its
                    // item's index in instanceItems.
                    if(dataTable.Rows[rNum].Equals(e.Row))
                    {
                        break;
                    }
                }

                WmInstanceItem item = _wmInstanceData.instanceItems[rNum];
                int colNum = e.Column.Table.Columns.IndexOf(e.Column);
                string OldValue = e.Row[e.Column].ToString();

                try
                {
                    SetInstanceValue(item, colNum, e.ProposedValue.ToString());
                    if (InstanceColumnChange != null)
                    {
                        CInstanceColumnChangeEventArgs eventArgs = new CInstanceColumnChangeEventArgs(this, e, item, rNum);
                        InstanceColumnChange(this, eventArgs);
                    }
                }
                catch (System.Exception err)
                {
                    CDataChangeErrorEventArgs ErrorArgs = new CDataChangeErrorEventArgs("dt_ColumnChanged", err);
                    OnDataChangeError(this, ErrorArgs);
                    // On failure both the table and the item go back to the old value. For
                    // example, if an edit from "5" to "7" fails in the handler, the table stores
                    // "5" and the item slot is set back to "5".
                    e.ProposedValue = OldValue;
                    SetInstanceValue(item, colNum, OldValue);
                }
            }
        }

        /// <summary>
        /// Splits the flat column index by the item's own array lengths. With keyData 2, localData
        /// 3 and remoteData 1, column 4 maps to localData[2] and column 5 to remoteData[0]; column
        /// 6 or higher, such as an unimplemented column, changes nothing. All three arrays must be
        /// non-null.
        /// </summary>
        private static void SetInstanceValue(WmInstanceItem Item, int ColNum, string NewValue)
        {
            int numKeys = Item.keyData.Length;
            int numLocals = Item.localData.Length;
            int numRemotes = Item.remoteData.Length;

            if (ColNum < numKeys)
            {
                Item.keyData[ColNum] = NewValue;
            }
            else if (ColNum < numKeys + numLocals)
            {
                Item.localData[ColNum - numKeys] = NewValue;
            }
            else if (ColNum < numKeys + numLocals + numRemotes)
            {
                Item.remoteData[ColNum - numKeys - numLocals] = NewValue;
            }
        }
        
        #region serialization

        /// <summary>
        /// Built once and shared by all instances, because an XmlSerializer built with attribute
        /// overrides is not cached by the framework and would otherwise be generated again on every
        /// call.
        /// </summary>
        private static XmlSerializer _serializer = null;

        private static XmlSerializer Serializer()
        {
            if (_serializer == null)
            {
                XmlAttributeOverrides xOverrides = new XmlAttributeOverrides();
                // The overrides let the entity element and the elements of each of the four field
                // arrays be read and written as either WmEnterpriseField or WmCommonField.
                Constants.SetXmlElementOverride(xOverrides, typeof(WmInstanceSchema), "entity", typeof(WmEnterpriseEntity), null);

                XmlAttributes attribs = new XmlAttributes();
                attribs.XmlArrayItems.Add(new XmlArrayItemAttribute(typeof(WmEnterpriseField)));
                attribs.XmlArrayItems.Add(new XmlArrayItemAttribute(typeof(WmCommonField)));
                xOverrides.Add(typeof(WmInstanceSchema), "keyFields", attribs);

                attribs = new XmlAttributes();
                attribs.XmlArrayItems.Add(new XmlArrayItemAttribute(typeof(WmEnterpriseField)));
                attribs.XmlArrayItems.Add(new XmlArrayItemAttribute(typeof(WmCommonField)));
                xOverrides.Add(typeof(WmInstanceSchema), "localFields", attribs);

                attribs = new XmlAttributes();
                attribs.XmlArrayItems.Add(new XmlArrayItemAttribute(typeof(WmEnterpriseField)));
                attribs.XmlArrayItems.Add(new XmlArrayItemAttribute(typeof(WmCommonField)));
                xOverrides.Add(typeof(WmInstanceSchema), "remoteFields", attribs);

                attribs = new XmlAttributes();
                attribs.XmlArrayItems.Add(new XmlArrayItemAttribute(typeof(WmEnterpriseField)));
                attribs.XmlArrayItems.Add(new XmlArrayItemAttribute(typeof(WmCommonField)));
                xOverrides.Add(typeof(WmInstanceSchema), "unimplementedFields", attribs);

                _serializer = new XmlSerializer(typeof(WmInstanceData), xOverrides);
            }

            return _serializer;
        }

        public void Serialize(XmlTextWriter writer)
        {
            try
            {
				XmlSerializer serializer = Serializer();
				serializer.Serialize(writer, _wmInstanceData);
            }
            catch (System.Exception e)
            {
                CDiagnostics.WriteLine("CInstance.Serialize", e.Message, CDiagnostics.DiagnosticLevel.Important);
                // The error is logged and then rethrown, so the caller still sees the failure.
                throw;
            }
        }

        public void Deserialize(XmlTextReader reader)
        {
			XmlSerializer serializer = Serializer();
			// If deserializing throws, the old instance data and table are left as they were,
			// because nothing is changed before this assignment.
			_wmInstanceData = (WmInstanceData) serializer.Deserialize(reader);
			if (_dataTable != null)
			{
				_dataTable.ColumnChanging -= new DataColumnChangeEventHandler(dt_ColumnChanging);
				_dataTable.Clear();
				// Columns are removed here because FillDataTable clears only rows, and the new
				// schema's column names would otherwise collide with the old ones.
				_dataTable.Columns.Clear();
			}
			FillDataTable();
        }
        #endregion

        private WmInstanceData _wmInstanceData = null;
        private DataTable _dataTable = null;
        /// <summary>
        /// Auto-save is on by default, so each edit is pushed as soon as it is made until AutoSave
        /// is set to false.
        /// </summary>
        private bool _autoSave = true;
	}
}
