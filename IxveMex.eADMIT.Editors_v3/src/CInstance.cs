/*
 * Wraps one WmInstanceData record set as an editable DataTable. FillDataTable builds key, local,
 * remote and unimplemented columns from the schema in that order, adds one row per instance item,
 * and then hooks ColumnChanging. With AutoSave on, each cell edit is written into the matching
 * WmInstanceItem through SetInstanceValue and raised as InstanceColumnChange. With it off, edits
 * stay in the table until SaveChanges copies every modified row back and raises the event once per
 * row. Column position is the shared link: the IsKey family and SetInstanceValue both turn a
 * column index into a key, local or remote slot from the array lengths.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Data;
using System.Diagnostics;

using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v3.WebServices.WmEnterpriseMapping;

namespace IxveMex.eADMIT.Editors_v3
{
    /// <summary>
    /// Derives from CBaseDataAPI, which supplies the _className field and the OnDataChangeError
    /// reporting used below.
    /// </summary>
    public class CInstance : CBaseDataAPI
    {
        /// <summary>
        /// Handlers receive the edited WmInstanceItem and its row index. Exceptions they throw are
        /// caught and passed to OnDataChangeError instead of reaching the grid.
        /// </summary>
        public delegate void InstanceColumnChangeHandler(object sender, CInstanceColumnChangeEventArgs e);
        public event InstanceColumnChangeHandler InstanceColumnChange;

        /// <summary>
        /// Stays null after the parameterless constructor until Deserialize assigns it.
        /// </summary>
        private WmInstanceData _wmInstanceData = null;
        /// <summary>
        /// Row i of this table stands for _wmInstanceData.instanceItems[i]; SaveChanges and
        /// dt_ColumnChanging both depend on that order.
        /// </summary>
        private DataTable _dataTable = null;
        /// <summary>
        /// When true, dt_ColumnChanging writes each edit straight into the item arrays. When false,
        /// writes wait for SaveChanges.
        /// </summary>
        private bool _autoSave = true;
        /// <summary>
        /// Shared by every CInstance and built on first use, because its attribute overrides are
        /// the same for all of them.
        /// </summary>
        static private XmlSerializer _serializer = null;

        /// <summary>
        /// Leaves both the data and the table null, so GetTable returns null until Deserialize
        /// runs.
        /// </summary>
        public CInstance()
        {
            _className = this.GetType().Name;
        }

        /// <summary>
        /// InstanceData must not be null, because FillDataTable reads its instanceSchema without a
        /// check.
        /// </summary>
        public CInstance(WmInstanceData InstanceData)
        {
            _className = this.GetType().Name;

            _wmInstanceData = InstanceData;

            FillDataTable();
        }

        /// <summary>
        /// Detaches the handler, then clears, disposes and nulls the table. A later FillDataTable
        /// therefore creates a fresh DataTable rather than adding columns to the old one.
        /// </summary>
        public void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_dataTable != null)
                {
                    _dataTable.ColumnChanging -=
                        new DataColumnChangeEventHandler(dt_ColumnChanging);
                    _dataTable.Clear();
                    _dataTable.Dispose();
                    _dataTable = null;
                }
            }
        }


        /// <summary>
        /// The setter calls SaveChanges while the old mode is still in force. Switching from off to
        /// on pushes pending rows into the items first; if the mode was already on, the call only
        /// accepts the table's changes.
        /// </summary>
        public bool AutoSave
        {
            get { return _autoSave; }
            set
            {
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

        /// <summary>
        /// Walks data, schema and entity in turn, and gives an empty name if any link is null;
        /// FillDataTable uses this name for the table.
        /// </summary>
        public string EntityName
        {
            get
            {
                string sEntityName = "";
                if (_wmInstanceData != null)
                {
                    if (_wmInstanceData.instanceSchema != null)
                    {
                        if (_wmInstanceData.instanceSchema.entity != null)
                        {
                            sEntityName = _wmInstanceData.instanceSchema.entity.entityName;
                        }
                    }
                }
                return sEntityName;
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
        /// Builds the table schema and rows from _wmInstanceData. Callers must keep this order:
        /// columns first, then rows, then AcceptChanges, then the handler.
        /// </summary>
        private void FillDataTable()
        {
            // can't do anything without this information...
            if (_wmInstanceData.instanceSchema == null)
            {
                // Returning here leaves _dataTable untouched, which is null on a first call, so
                // GetTable, HasChanges and SaveChanges have no table to use.
                return;
            }

            if (_dataTable == null)
            {
                _dataTable = new DataTable(EntityName);
            }

            // Removing and later re-adding the handler keeps exactly one subscription when the
            // same table is refilled. Removal by a new delegate works because delegates compare by
            // target and method.
            _dataTable.ColumnChanging -=
                new DataColumnChangeEventHandler(dt_ColumnChanging);

            // Clear drops rows but keeps existing columns. Re-adding a column with the same name
            // then throws, and the catch blocks below log it.
            _dataTable.Clear();

            // These counts come from the schema and size each row array. Unimplemented fields are
            // not counted, so their columns get only default values.
            int iKeyCount = 0;
            int iLocalCount = 0;
            int iRemoteCount = 0;

            if (_wmInstanceData.instanceSchema.keyFields != null)
            {
                iKeyCount = _wmInstanceData.instanceSchema.keyFields.Length;

                foreach (WmCommonField tField in _wmInstanceData.instanceSchema.keyFields)
                {
                    try
                    {
                        // Maps "Integer" to Int32 and "Float" to float; every other dataType
                        // becomes a string column. Remote and unimplemented columns below are
                        // always untyped and read-only.
                        if (tField.dataType == "Integer")
                        {
                            _dataTable.Columns.Add(tField.fieldName, typeof(Int32));
                        }
                        else if (tField.dataType == "Float")
                        {
                            _dataTable.Columns.Add(tField.fieldName, typeof(float));
                        }
                        else
                        {
                            _dataTable.Columns.Add(tField.fieldName, typeof(string));
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed Add is logged and the loop moves on to the next field.
                        CDiagnostics.WriteLine("CInstance(FillDataTable - Add Key columns)",
                            ex.Message, CDiagnostics.DiagnosticLevel.Normal);
                    }
                }
            }
            if (_wmInstanceData.instanceSchema.localFields != null)
            {
                iLocalCount = _wmInstanceData.instanceSchema.localFields.Length;

                foreach (WmCommonField tField in _wmInstanceData.instanceSchema.localFields)
                {
                    try
                    {
                        if (tField.dataType == "Integer")
                        {
                            _dataTable.Columns.Add(tField.fieldName, typeof(Int32));
                        }
                        else if (tField.dataType == "Float")
                        {
                            _dataTable.Columns.Add(tField.fieldName, typeof(float));
                        }
                        else
                        {
                            _dataTable.Columns.Add(tField.fieldName, typeof(string));
                        }
                    }
                    catch (Exception ex)
                    {
                        CDiagnostics.WriteLine("CInstance(FillDataTable - Add Local columns)",
                            ex.Message, CDiagnostics.DiagnosticLevel.Normal);
                    }
                }
            }
            if (_wmInstanceData.instanceSchema.remoteFields != null)
            {
                iRemoteCount = _wmInstanceData.instanceSchema.remoteFields.Length;

                foreach (WmCommonField tField in _wmInstanceData.instanceSchema.remoteFields)
                {
                    try
                    {
                        DataColumn tCol = _dataTable.Columns.Add(tField.fieldName);
                        // Read-only, so grid edits can't reach remote values. Only local columns
                        // stay writable.
                        tCol.ReadOnly = true; 
                    }
                    catch (Exception ex)
                    {
                        CDiagnostics.WriteLine("CInstance(FillDataTable - Add remote columns)",
                            ex.Message, CDiagnostics.DiagnosticLevel.Normal);
                    }
                }
            }
            if (_wmInstanceData.instanceSchema.unimplementedFields != null)
            {
                foreach (WmCommonField tField in _wmInstanceData.instanceSchema.unimplementedFields)
                {
                    try
                    {
                        DataColumn tCol = _dataTable.Columns.Add(tField.fieldName);
                        tCol.ReadOnly = true;
                    }
                    catch (Exception ex)
                    {
                        CDiagnostics.WriteLine("CInstance(FillDataTable - Add UnImplemented columns)",
                            ex.Message, CDiagnostics.DiagnosticLevel.Normal);
                    }
                }
            }

            // and now fill in the data
            if (_wmInstanceData.instanceItems != null)
            {
                foreach (WmInstanceItem tItem in _wmInstanceData.instanceItems)
                {
                    // Example: 2 key, 3 local and 1 remote field give a 6-slot array. Keys fill
                    // slots 0–1, locals 2–4 and the remote value slot 5.
                    object[] oArray = new object[iKeyCount + iLocalCount + iRemoteCount];

                    int iOffset = 0;

                    // The loops read by schema count, not by array length, so each item's arrays
                    // are expected to be at least as long as the schema's.
                    if (tItem.keyData != null && tItem.keyData.Length > 0)
                    {
                        for (int i = 0; i < iKeyCount; i++)
                        {
                            oArray[iOffset++] = tItem.keyData[i];
                        }
                    }
                    if (tItem.localData != null && tItem.localData.Length > 0)
                    {
                        for (int i = 0; i < iLocalCount; i++)
                        {
                            oArray[iOffset++] =  tItem.localData[i];
                        }
                    }
                    if (tItem.remoteData != null && tItem.remoteData.Length > 0)
                    {
                        for (int i = 0; i < iRemoteCount; i++)
                        {
                            oArray[iOffset++] = tItem.remoteData[i];
                        }
                    }
                    _dataTable.Rows.Add(oArray);
                }
                // Marks the loaded rows Unchanged, so HasChanges and SaveChanges see only later
                // user edits.
                _dataTable.AcceptChanges();

            }

            if (_dataTable != null)
            {
                // Attached only after loading, so building the rows never writes back into the
                // items.
                _dataTable.ColumnChanging += new System.Data.DataColumnChangeEventHandler(this.dt_ColumnChanging);
            }
            
            return;
        }

        /// <summary>
        /// A column is a key if its index is below the key-field count. With 2 key fields, only
        /// columns 0 and 1 qualify.
        /// </summary>
        public bool IsKey(DataColumn Column)
        {
            int iColNum = Column.Table.Columns.IndexOf(Column);

            int iKeyTreshold = _wmInstanceData.instanceSchema.keyFields.Length;

            return (iColNum < iKeyTreshold);
        }

        /// <summary>
        /// True only for local columns, meaning indices from the key count up to key count plus
        /// local count. With 2 keys and 3 locals, that is columns 2, 3 and 4.
        /// </summary>
        public bool IsMutable(DataColumn Column)
        {
            bool bIsMutable = false;

            int iColNum = Column.Table.Columns.IndexOf(Column);

            int iKeyTreshold = _wmInstanceData.instanceSchema.keyFields.Length;
            int iLocalTreshold = _wmInstanceData.instanceSchema.localFields.Length;

            bIsMutable =
                (iColNum < iKeyTreshold + iLocalTreshold) && !IsKey(Column);

            return bIsMutable;
        }

        /// <summary>
        /// True for key and remote columns, and false for local and unimplemented columns. With 2
        /// keys, 3 locals and 1 remote, columns 0, 1 and 5 give true and 6 onward give false. All
        /// three schema arrays must be non-null.
        /// </summary>
        public bool IsUnMutable(DataColumn Column)
        {
            bool bIsUnMutable = false;

            int iColNum = Column.Table.Columns.IndexOf(Column);

            int iKeyTreshold = _wmInstanceData.instanceSchema.keyFields.Length;
            int iLocalTreshold = _wmInstanceData.instanceSchema.localFields.Length;
            int iRemoteTreshold = _wmInstanceData.instanceSchema.remoteFields.Length;

            if (iColNum < iKeyTreshold + iLocalTreshold + iRemoteTreshold)
            {
                bIsUnMutable = !IsMutable(Column);
            }
            else
            {
                bIsUnMutable = false;
            }

            return bIsUnMutable;
        }

        public bool HasChanges
        {
            get
            {
                bool bChanges = false;

                // GetChanges returns null when no row is added, modified or deleted, so the null
                // check covers the no-edit case.
                DataTable tDt = _dataTable.GetChanges();

                if (tDt != null && tDt.Rows.Count > 0)
                {
                    bChanges = true;
                }
                return bChanges;
            }
        }

        public void SaveChanges()
        {
            // In AutoSave mode each cell was already written by dt_ColumnChanging, so only the
            // table's change state needs clearing.
            if (_autoSave)
            {
                _dataTable.AcceptChanges();
                return;
            }

            int iRowNum = 0;

            for (iRowNum = 0; iRowNum < _dataTable.Rows.Count; iRowNum++)
            {
                DataRow tRow = _dataTable.Rows[iRowNum];
                DataRowState tState = tRow.RowState;

                if (tState == DataRowState.Modified)
                {
                    // Row number equals item index because of FillDataTable's one-to-one order.
                    // This holds only while rows are not added, removed or reordered in Rows.
                    WmInstanceItem tItem = _wmInstanceData.instanceItems[iRowNum];

                    for (int iColNum = 0; iColNum < _dataTable.Columns.Count; iColNum++)
                    {
                        // Every column, keys included, goes back as text through ToString.
                        // SetInstanceValue ignores indices past the remote range.
                        SetInstanceValue(tItem, iColNum, tRow[iColNum].ToString());
                    }

                    try
                    {
                        if (InstanceColumnChange != null)
                        {
                            CInstanceColumnChangeEventArgs e =
                                new CInstanceColumnChangeEventArgs(this, null, tItem, iRowNum);

                            InstanceColumnChange(this, e);

                            // Rows are accepted only when a handler exists and returns without
                            // throwing. Otherwise the row stays Modified and is written again on
                            // the next SaveChanges.
                            tRow.AcceptChanges();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Reports the failure and continues with the next modified row.
                        CDataChangeErrorEventArgs e = new CDataChangeErrorEventArgs("Instance:SaveChanges", ex);
                        OnDataChangeError(this, e);
                    }
                }
            }
        }

        public void RejectChanges()
        {
            // Reverts only the DataTable. Values already copied into the WmInstanceItem arrays are
            // not touched here.
            _dataTable.RejectChanges();
        }

        /// <summary>
        /// ColumnChanging fires before the new value is stored. That lets the catch block undo an
        /// edit by resetting ProposedValue.
        /// </summary>
        private void dt_ColumnChanging(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            CDiagnostics.WriteLine("dt_ColumnChanged", string.Format("{0} Value: {1}   Row:{2}",
                e.Column.ColumnName, e.ProposedValue, e.Row[0].ToString()),
                CDiagnostics.DiagnosticLevel.Details);

            if (_autoSave)
            {
                int iRowNum = 0;

                DataTable tDataTable = e.Row.Table;

                // Linear search for the edited row's position, which is also the index of its
                // WmInstanceItem.
                for (iRowNum = 0; iRowNum < tDataTable.Rows.Count; iRowNum++)
                {
                    if (tDataTable.Rows[iRowNum].Equals(e.Row))
                    {
                        break;
                    }
                }

                WmInstanceItem tItem = _wmInstanceData.instanceItems[iRowNum];

                int iColNum = e.Column.Table.Columns.IndexOf(e.Column);

                // Read before the change is committed, so it still holds the previous cell value
                // for the rollback below.
                object tOldValue = e.Row[e.Column];

                try
                {
                    SetInstanceValue(tItem, iColNum, e.ProposedValue.ToString());

                    if (InstanceColumnChange != null)
                    {
                        CInstanceColumnChangeEventArgs ea = new CInstanceColumnChangeEventArgs(this, e, tItem, iRowNum);

                        InstanceColumnChange(this, ea);
                    }
                }
                catch (Exception ex)
                {
                    CDataChangeErrorEventArgs ea = new CDataChangeErrorEventArgs("dt_ColumnChanged", ex);
                    OnDataChangeError(this, ea);

                    // Resetting ProposedValue makes the table keep the old value. The next line
                    // restores the item array to match it.
                    e.ProposedValue = tOldValue;

                    SetInstanceValue(tItem, iColNum, tOldValue.ToString());
                }
            }
        }

        /// <summary>
        /// Splits a column index by the item's own array lengths. With key 2, local 3 and remote 1,
        /// column 3 goes to localData[1], column 5 to remoteData[0], and column 6 or higher changes
        /// nothing. All three arrays must be non-null.
        /// </summary>
        static private void SetInstanceValue(WmInstanceItem Item, int ColNum, String NewValue)
        {
            int iKeyLen = Item.keyData.Length;
            int iLocalLen = Item.localData.Length;
            int iRemoteLen = Item.remoteData.Length;

            if (ColNum < iKeyLen)
            {
                Item.keyData[ColNum] = NewValue;
            }
            else if (ColNum < iKeyLen + iLocalLen)
            {
                Item.localData[ColNum - iKeyLen] = NewValue;
            }
            else if (ColNum < iKeyLen + iLocalLen + iRemoteLen)
            {
                Item.remoteData[ColNum - iKeyLen - iLocalLen] = NewValue;
            }
        }

        /// <summary>
        /// Maps the schema's entity element to WmEnterpriseEntity. Each of the four field arrays
        /// accepts both WmEnterpriseField and WmCommonField items, so the derived field elements
        /// round-trip. The result is cached because an XmlSerializer built with overrides generates
        /// a new assembly each time it is created.
        /// </summary>
        static private XmlSerializer Serializer()
        {
            if (_serializer == null)
            {
                XmlAttributeOverrides xOver = new XmlAttributeOverrides();

                Constants.SetXmlElementOverride(xOver, typeof(WmInstanceSchema), "entity",
                    typeof(WmEnterpriseEntity), null);

                // keyFields
                XmlAttributes xAttrsforKey = new XmlAttributes();
                xAttrsforKey.XmlArrayItems.Add(
                    new XmlArrayItemAttribute(typeof(WmEnterpriseField)));
                xAttrsforKey.XmlArrayItems.Add(
                    new XmlArrayItemAttribute(typeof(WmCommonField)));
                xOver.Add(typeof(WmInstanceSchema), "keyFields", xAttrsforKey);

                // localFields
                XmlAttributes xAttrsforLocal1 = new XmlAttributes();
                xAttrsforLocal1.XmlArrayItems.Add(
                    new XmlArrayItemAttribute(typeof(WmEnterpriseField)));
                xAttrsforLocal1.XmlArrayItems.Add(
                    new XmlArrayItemAttribute(typeof(WmCommonField)));
                xOver.Add(typeof(WmInstanceSchema), "localFields", xAttrsforLocal1);

                // remoteFields
                XmlAttributes xAttrsforRemote1 = new XmlAttributes();
                xAttrsforRemote1.XmlArrayItems.Add(
                    new XmlArrayItemAttribute(typeof(WmEnterpriseField)));
                xAttrsforRemote1.XmlArrayItems.Add(
                    new XmlArrayItemAttribute(typeof(WmCommonField)));
                xOver.Add(typeof(WmInstanceSchema), "remoteFields", xAttrsforRemote1);

                // unimplementedFields
                XmlAttributes xAttrsforUnimplemented1 = new XmlAttributes();
                xAttrsforUnimplemented1.XmlArrayItems.Add(
                    new XmlArrayItemAttribute(typeof(WmEnterpriseField)));
                xAttrsforUnimplemented1.XmlArrayItems.Add(
                    new XmlArrayItemAttribute(typeof(WmCommonField)));
                xOver.Add(typeof(WmInstanceSchema), "unimplementedFields", xAttrsforUnimplemented1);

                _serializer = new XmlSerializer(typeof(WmInstanceData), xOver);
            }
            return _serializer;
        }

        /// <summary>
        /// Errors are logged and rethrown; a failed write can leave partial XML in the writer.
        /// </summary>
        public void Serialize(XmlTextWriter writer)
        {
            try
            {
                XmlSerializer serializer = Serializer();
                serializer.Serialize(writer, _wmInstanceData);
            }
            catch (Exception exc)
            {
                CDiagnostics.WriteLine("CInstance.Serialize", exc.Message, CDiagnostics.DiagnosticLevel.Normal);
                throw;
            }
        }

        /// <summary>
        /// Replaces the wrapped data and rebuilds the table; errors reach the caller.
        /// </summary>
        public void Deserialize(XmlTextReader reader)
        {
            XmlSerializer serializer = Serializer();
            // The assignment happens only after reading succeeds, so a failed read leaves the old
            // data and table in place.
            _wmInstanceData = (WmInstanceData)serializer.Deserialize(reader);
            // Disposes the old table before rebuilding. Any DataTable a caller got from GetTable
            // earlier is then disposed and no longer tied to this object.
            Dispose(true);
            FillDataTable();
        }
    }
}
