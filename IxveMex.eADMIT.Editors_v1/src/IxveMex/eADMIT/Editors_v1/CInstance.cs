using System;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Data;
using IxveMex.eADMIT.Common;

namespace IxveMex.eADMIT.Editors_v1
{
	/// <summary>
	/// CInstance represents a Module Version data instance under management.  It is based on a 
	/// WmInstanceData interface, and maintains that as well as an associated DataTable to provide
	/// UI services.
	/// </summary>
	public class CInstance : CBaseDataAPI
	{
		/// <summary>
		/// Only the constructor that takes instance data builds the table; after the parameterless
		/// constructor or Deserialize, GetTable stays null until something else fills it.
		/// </summary>
		private WmInstanceData _wmInstanceData = null;
		private DataTable _dataTable = null;
		/// <summary>
		/// Starts true, so edits reach the stored record as they are made unless a caller turns it
		/// off.
		/// </summary>
		private bool _autoSave = true;

		public CInstance()
		{
			_className = this.GetType().Name;
		}

		public CInstance( WmInstanceData InstanceData)
		{
			_className = this.GetType().Name;
			this._wmInstanceData = InstanceData;
			FillDataTable();
		}

		public void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(_dataTable != null)
				{
					// The handler is unhooked before Clear so that clearing the rows raises no
					// change back into the stored record.
					_dataTable.ColumnChanging -= new DataColumnChangeEventHandler(dt_ColumnChanging);
					_dataTable.Clear();
					_dataTable.Dispose();
					_dataTable = null;
				}	// if dataTable

			}	// if disposing
		}	// Dispose


		/// <summary>
		/// Fetch and set auto-save
		/// </summary>
		public bool AutoSave
		{
			get { return _autoSave; }
			set 
			{
				// Pending edits are flushed under the old mode first. Turning auto-save off
				// commits the table's changes; turning it on writes Modified rows to the record
				// before per-cell writes begin.
				if(_dataTable != null) SaveChanges();
				_autoSave = value; 
			}
		}
		/// <summary>
		/// Returns the instance data object
		/// </summary>
		public WmInstanceData InstanceData { get { return _wmInstanceData; } }
		//
		// Convenience Properties off the Wm objects
		//
		public string EntityName
		{
			get 
			{
				string name = "";
				if(_wmInstanceData != null)
				{
					if( _wmInstanceData.instanceSchema != null && _wmInstanceData.instanceSchema.entity != null)
					{
						// An empty string means either the schema or its entity is missing;
						// FillDataTable passes it as the table name.
						name = _wmInstanceData.instanceSchema.entity.entityName;
					}
				}
				return name;
			}
		}	// EntityName

		public DataTable GetTable
		{
			get { return _dataTable; }
		}

		#region DataTable Handling
		/// <summary>
		/// Create the data table to show data. Schema fields are added to columns, with 
		/// fixed and remote fields being made read-only. Data items are read from the 
		/// serialized rows of data and placed into the data table.
		/// </summary>
		private void FillDataTable()
		{
			// make sure there's a schema
			if( _wmInstanceData.instanceSchema == null) return;

			// have to allocate the dataTable before adding columns because adding
			// a column triggers a colChanged event which refers to _dataTable
			if( _dataTable == null)
			{
				_dataTable = new DataTable(EntityName);
			}
			// The handler is removed here and only re-added after rows are loaded and accepted.
			// Filling the table would otherwise write each cell straight back into the record it
			// came from.
			_dataTable.ColumnChanging -= new DataColumnChangeEventHandler(dt_ColumnChanging);
			_dataTable.Clear();

			int keyFieldCount = 0;
			int localFieldCount = 0;
			int remoteFieldCount = 0;
			//
			// Load the columns to match the data fields and make fixed and
			// remote fields read only
			if(_wmInstanceData.instanceSchema.keyFields != null)
			{
				// These counts size each row array and are tested below. A column that fails to be
				// added still counts, so later values shift into the wrong columns.
				keyFieldCount = _wmInstanceData.instanceSchema.keyFields.Length;
				foreach (WmCommonField field in _wmInstanceData.instanceSchema.keyFields)
				{
					try
					{
						//
						// Add the column to the table
						//
						if(field.dataType == "Integer")
						{
							// A field whose type is neither "Integer" nor "Float" becomes a string
							// column. A stored value that cannot convert to int or float makes
							// Rows.Add throw for that row.
							_dataTable.Columns.Add(field.fieldName, typeof(int));
						}
						else if(field.dataType == "Float")
						{
							_dataTable.Columns.Add(field.fieldName, typeof(float));
						}
						else
						{
							_dataTable.Columns.Add(field.fieldName, typeof(string));
						}
					}
					catch(Exception e)
					{
						CDiagnostics.WriteLine("CInstance(FillDataTable - Add Key columns)", 
							e.Message, CDiagnostics.DiagnosticLevel.Error);
					}
				}
			}	// if keyFields

			if(_wmInstanceData.instanceSchema.localFields != null)
			{
				localFieldCount = _wmInstanceData.instanceSchema.localFields.Length;
				foreach (WmCommonField field in _wmInstanceData.instanceSchema.localFields)
				{
					try
					{
						//
						// Add the column to the table
						//
						if(field.dataType == "Integer")
						{
							_dataTable.Columns.Add(field.fieldName, typeof(int));
						}
						else if(field.dataType == "Float")
						{
							_dataTable.Columns.Add(field.fieldName, typeof(float));
						}
						else
						{
							_dataTable.Columns.Add(field.fieldName, typeof(string));
						}
					}
					catch(Exception e)
					{
						CDiagnostics.WriteLine("CInstance(FillDataTable - Add Local columns)", 
							e.Message, CDiagnostics.DiagnosticLevel.Error);
					}
				}
			}	// if localFields

			if(_wmInstanceData.instanceSchema.remoteFields != null)
			{
				remoteFieldCount = _wmInstanceData.instanceSchema.remoteFields.Length;
				foreach (WmCommonField field in _wmInstanceData.instanceSchema.remoteFields)
				{
					try
					{
						//
						// Add the column to the table
						//
						DataColumn dc = _dataTable.Columns.Add(field.fieldName);
						// Remote and unimplemented columns are read-only, so only key and local
						// cells can be edited through the grid.
						dc.ReadOnly = true;
					}
					catch(Exception e)
					{
						CDiagnostics.WriteLine("CInstance(FillDataTable - Add remote columns)", 
							e.Message, CDiagnostics.DiagnosticLevel.Error);
					}
				}
			}	// if remoteFields

			if(_wmInstanceData.instanceSchema.unimplementedFields != null)
			{
				// Unimplemented columns are added to the table but get no slot in the row array.
				// They always load empty, and their values are never written back.
				int unimplCount = _wmInstanceData.instanceSchema.unimplementedFields.Length;
				foreach (WmCommonField field in _wmInstanceData.instanceSchema.unimplementedFields)
				{
					try
					{
						//
						// Add the column to the table
						//
						DataColumn dc = _dataTable.Columns.Add(field.fieldName);
						dc.ReadOnly = true;
					}
					catch(Exception e)
					{
						CDiagnostics.WriteLine("CInstance(FillDataTable - Add UnImplemented columns)", 
							e.Message, CDiagnostics.DiagnosticLevel.Error);
					}
				}
			}	// if unimplementedFields

			//
			// Now load the data into each row
			//
			if(_wmInstanceData.instanceItems != null)
			{
				// Fill the table data
				foreach(WmInstanceItem instItem in _wmInstanceData.instanceItems)
				{
					// The array holds key, local and remote values in that order, matching the
					// order the columns were added. SetInstanceValue relies on this order to map a
					// column number back to an item array.
					Object[] rowData = new Object[keyFieldCount+localFieldCount+remoteFieldCount];
					// Hook the data
					int place = 0;	// place marker in columns
					//
					// KeyFields
					if(instItem.keyData != null && instItem.keyData.Length > 0)
					{
						for(int i=0; i<keyFieldCount; i++)
						{
							// The item must hold at least keyFieldCount values, or this throws. If
							// an item's keyData is empty its slots are skipped, and later values
							// move left into the key columns.
							rowData[place++] = instItem.keyData[i];
						}
					}	// if keyData
					//
					// Local Fields
					if(instItem.localData != null && instItem.localData.Length > 0)
					{
						for(int i=0; i<localFieldCount; i++)
						{
							rowData[place++] = instItem.localData[i];
						}
					}	// if localData
					//
					// Remote Fields
					if(instItem.remoteData != null && instItem.remoteData.Length > 0)
					{
						for(int i=0; i<remoteFieldCount; i++)
						{
							rowData[place++] = instItem.remoteData[i];
						}
					}	// if remoteData

					//
					// Add the row data
					//
					_dataTable.Rows.Add(rowData);
				}	// foreach row
				// Accepting here sets every loaded row to Unchanged, so HasChanges and SaveChanges
				// only see edits made afterwards.
				_dataTable.AcceptChanges();
			}	// if instance items

			//
			// Hook the change event
			//
			if(_dataTable != null)
			{
				_dataTable.ColumnChanging += new DataColumnChangeEventHandler(dt_ColumnChanging);
			}
		}	// FillDataTable


		/// <summary>
		/// Return whether a column corresponds to a key field
		/// </summary>
		/// <param name="Column"></param>
		/// <returns></returns>
		public bool IsKey( DataColumn Column)
		{

			int col = Column.Table.Columns.IndexOf(Column);
			int numKeys = _wmInstanceData.instanceSchema.keyFields.Length;

			// This relies on key columns being added first. With 2 keys, columns 0 and 1 are keys.
			return (col < numKeys);
		}	// IsKey

		/// <summary>
		/// Return whether a column corresponds to a value field that is mutable
		/// </summary>
		/// <param name="Column"></param>
		/// <returns></returns>
		public bool IsMutable( DataColumn Column)
		{

			int col = Column.Table.Columns.IndexOf(Column);
			int numKeys = _wmInstanceData.instanceSchema.keyFields.Length;
			int numLocal = _wmInstanceData.instanceSchema.localFields.Length;

			// With 2 keys and 3 locals, columns 2 to 4 are mutable.
			return (col >= numKeys) && (col < (numKeys+numLocal)) && !IsKey(Column);
		}	// IsMutable

		/// <summary>
		/// Return whether a column corresponds to a value field that is UNmutable
		/// </summary>
		/// <param name="Column"></param>
		/// <returns></returns>
		public bool IsUnMutable( DataColumn Column)
		{

			int col = Column.Table.Columns.IndexOf(Column);
			int numKeys = _wmInstanceData.instanceSchema.keyFields.Length;
			int numLocal = _wmInstanceData.instanceSchema.localFields.Length;
			int numRemote = _wmInstanceData.instanceSchema.remoteFields.Length;

			// Key and remote columns count as unmutable. Unimplemented columns, which come after
			// the remote ones, fall outside this range.
			return (col < (numKeys+numLocal+numRemote)) && !IsMutable(Column);

		}	// IsUnMutable

		#region DataTable interface

		/// <summary>
		/// Fetch and modifications indicator
		/// </summary>
		public bool HasChanges
		{
			get 
			{ 				
				// GetChanges returns null when nothing changed; both null and zero rows mean no
				// changes.
				DataTable dt = _dataTable.GetChanges();
				if(dt != null && dt.Rows.Count > 0) return true;
				return false;
			}
		}	// HasChanges
		/// <summary>
		/// Submit the collected changes to the instance data. This gets called by
		/// dt_ColumnChange on every change if AutoSave is on, or can be called
		/// by an application to do it on demand if AutoSave is off.
		/// </summary>
		public void SaveChanges()
		{
			if(_autoSave)
			{	// not much to do
				// With auto-save on, every edit was already written by dt_ColumnChanging, so only
				// the row states need resetting.
				_dataTable.AcceptChanges();
				return;
			}

			// Loop by rows
			int rowNum = 0;
			for(rowNum = 0; rowNum < _dataTable.Rows.Count; rowNum++)
			{
				DataRow row = _dataTable.Rows[rowNum];
				// We're only collecting Modified rows
				if(row.RowState == DataRowState.Modified)
				{
					// Table row n is taken to be instanceItems[n]. That holds only while rows are
					// neither added, removed nor re-ordered in the table.
					WmInstanceItem instItem = _wmInstanceData.instanceItems[rowNum];
					for( int col = 0; col < _dataTable.Columns.Count; col++)
					{
						// Every column is written back, including read-only ones. ToString turns a
						// DBNull cell into an empty string.
						SetInstanceValue(instItem, col, row[col].ToString());
					}	// for each column

					//
					// Notify owner of col change
					//
					try
					{
						if( InstanceColumnChange != null)
						{
							CInstanceColumnChangeEventArgs e = 
								new CInstanceColumnChangeEventArgs(this, null, instItem, rowNum);
							InstanceColumnChange(this, e);
							// A row is accepted only when a listener exists. With no handler, or
							// if the handler throws, the row stays Modified and is written again
							// on the next save.
							row.AcceptChanges();
						}	// if handler exists
					}	// try
					catch(Exception ex)
					{
						CDataChangeErrorEventArgs e = new CDataChangeErrorEventArgs("Instance:SaveChanges", ex);
						OnDataChangeError(this, e);
					}	// Catch
				}	// if Modified
			}	// for each row
			return;

		}	// SaveChanges

		/// <summary>
		/// Roll back all edit changes since the last
		/// SaveChanges. You probably know this by now, but
		/// AutoSave has to be off for RejectChanges to
		/// do anything interesting.
		/// </summary>
		public void RejectChanges()
		{
			// This restores only the table; values already written to the record by SaveChanges or
			// by auto-save are not restored.
			_dataTable.RejectChanges();
		}	// reject changes


		#endregion DataTable interface

		/// <summary>
		/// Catch the changes, mark things dirty, and place the changed data back to its original
		/// version, updating these changes only if AutoSave is enabled.  
		/// </summary>
		/// <param name="sender">DataTable</param>
		/// <param name="e">Event Arguments</param>
		private void dt_ColumnChanging(object sender, DataColumnChangeEventArgs e)
		{
			CDiagnostics.WriteLine("dt_ColumnChanged",
				string.Format("{0} Value: {1}   Row:{2}",
					e.Column.ColumnName,
					e.ProposedValue,
					e.Row[0].ToString()),
				CDiagnostics.DiagnosticLevel.Debug);
		
			//
			// If AutoSave, propagate the change now. Otherwise, the user must
			// call SaveChanges and RejectChanges to control the data fate
			//
			if(_autoSave)
			{
				int rowNum = 0;
				DataTable dt = e.Row.Table;
				// This finds the edited row's position by a linear search. If the row is not in
				// the table, rowNum ends equal to Count and the lookup below throws.
				for(rowNum = 0; rowNum < dt.Rows.Count; rowNum++)
				{
					if( dt.Rows[rowNum].Equals(e.Row)) break;
				}
				WmInstanceItem instItem = _wmInstanceData.instanceItems[rowNum];
				int col = e.Column.Table.Columns.IndexOf(e.Column);
				// Read before the change is committed, so this is the value to roll back to.
				String oldValue = e.Row[e.Column].ToString();

				try
				{
					SetInstanceValue(instItem, col, e.ProposedValue.ToString());
					//
					// Notify owner of col change
					//
					if( InstanceColumnChange != null)
					{
						CInstanceColumnChangeEventArgs instE = 
							new CInstanceColumnChangeEventArgs(this, e, instItem, rowNum);
						InstanceColumnChange(this, instE);
					}	// if handler exists
				}	// try
				catch(Exception ex)
				{
					CDataChangeErrorEventArgs instE = 
						new CDataChangeErrorEventArgs("dt_ColumnChanged", ex);
					OnDataChangeError(this, instE);
					// The value is set back and the record restored only when writing or notifying
					// throws.
					e.ProposedValue = oldValue;
					SetInstanceValue(instItem, col, oldValue);
				}	// Catch
			}	// if autosave
		}	// dt_ColumnChanging
		
		/// <summary>
		/// The column number is mapped onto the item's own arrays by their lengths, which must
		/// match the schema counts. Example: with 2 keys and 3 locals, column 4 goes to
		/// localData[2]. Columns past all three arrays are ignored.
		/// </summary>
		private static void SetInstanceValue( WmInstanceItem Item, int ColNum, string NewValue)
		{
			int nKeys = Item.keyData.Length;
			int nLocals = Item.localData.Length;
			int nRemotes = Item.remoteData.Length;
			
			if( ColNum < nKeys)
			{
				Item.keyData[ColNum] = NewValue;
			}
			else if( ColNum < (nKeys+nLocals))
			{
				Item.localData[(ColNum-nKeys)] = NewValue;
			}
			else if( ColNum < (nKeys+nLocals+nRemotes))
			{
				Item.remoteData[(ColNum-nKeys-nLocals)] = NewValue;

			}	// if remote value
		}	// SetInstanceValue

		#endregion DataTable Handling


		#region IO
		public delegate void InstanceColumnChangeHandler(object 
			sender, CInstanceColumnChangeEventArgs e);

		public event InstanceColumnChangeHandler InstanceColumnChange;

		private static XmlSerializer _serializer = null;
		/// <summary>
		/// Built once and shared by all instances. It is not locked, so two threads calling it
		/// first could each build one.
		/// </summary>
		private static XmlSerializer Serializer()
		{
			if(_serializer == null)
			{
				XmlAttributeOverrides ovrs = new XmlAttributeOverrides();
				//
				// The schema.entity object is polymorphic
				//
				Constants.SetXmlElementOverride(
					ovrs, typeof(WmInstanceSchema), "entity",
					typeof(WmEnterpriseEntity), null);
				//
				// Each of the fields is polymorphics
				//
				XmlAttributes attrs = new XmlAttributes();
				// Both item types are listed, so each field array can hold enterprise fields and
				// common fields in the same XML.
				attrs.XmlArrayItems.Add(new XmlArrayItemAttribute(
					typeof(WmEnterpriseField)));
				attrs.XmlArrayItems.Add(new XmlArrayItemAttribute(
					typeof(WmCommonField)));
				ovrs.Add(typeof(WmInstanceSchema), "keyFields", attrs);

				attrs = new XmlAttributes();
				attrs.XmlArrayItems.Add(new XmlArrayItemAttribute(
					typeof(WmEnterpriseField)));
				attrs.XmlArrayItems.Add(new XmlArrayItemAttribute(
					typeof(WmCommonField)));
				ovrs.Add(typeof(WmInstanceSchema), "localFields", attrs);

				attrs = new XmlAttributes();
				attrs.XmlArrayItems.Add(new XmlArrayItemAttribute(
					typeof(WmEnterpriseField)));
				attrs.XmlArrayItems.Add(new XmlArrayItemAttribute(
					typeof(WmCommonField)));
				ovrs.Add(typeof(WmInstanceSchema), "remoteFields", attrs);

				attrs = new XmlAttributes();
				attrs.XmlArrayItems.Add(new XmlArrayItemAttribute(
					typeof(WmEnterpriseField)));
				attrs.XmlArrayItems.Add(new XmlArrayItemAttribute(
					typeof(WmCommonField)));
				ovrs.Add(typeof(WmInstanceSchema), "unimplementedFields", attrs);
				//
				// Now create the serializer
				//
				_serializer = new
					XmlSerializer(typeof(WmInstanceData), ovrs);
			}	// if no serializer

			return _serializer;
		}	// Serializer

		public void Serialize(XmlTextWriter writer)
		{
			try
			{
				XmlSerializer serializer = Serializer();
				// A failure is logged and rethrown, so the caller can tell that the output is
				// incomplete.
				serializer.Serialize(writer, _wmInstanceData);
			}
			catch(Exception e)
			{
				CDiagnostics.WriteLine("CInstance.Serialize", 
					e.Message,
					CDiagnostics.DiagnosticLevel.Error);
				throw;
			}
		}	// Serialize
		
		public void Deserialize(XmlTextReader reader)
		{
			XmlSerializer serializer = Serializer();
			// This replaces the record without rebuilding the table, so GetTable still shows the
			// earlier data or null.
			_wmInstanceData = (WmInstanceData)serializer.Deserialize(
				reader);
		}	// Deserialize
		#endregion IO
	}	// CInstance
}
