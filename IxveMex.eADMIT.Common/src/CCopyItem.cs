/*
 * Copies rows of a grid's table into a buffer and puts them back, and is the base type for items
 * held in CopyBuffer.CopyItem. StoreSelectedRows deep-copies the chosen rows through CopyTableRow
 * and wraps them in a CTableCopyItem. PasteRows later writes such rows over the selected cell
 * block through PasteRowColumns or appends them as new rows. DeleteFieldRows either blanks the
 * selected cells or removes whole rows with their child rows. Errors are shown in message boxes or
 * diagnostics rather than thrown.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;

namespace IxveMex.eADMIT.Common
{
	/// <summary>
	/// Base for a generic copied item to store in the copy buffer
	/// </summary>
	public abstract class CCopyItem
	{
		/// <summary>
		/// Possible types for copied items
		/// </summary>
		public enum eCopyTypes
		{
			Invalid=0,
			SystemTable,
			FieldTable,
		}
		// This member variable stores the copy item type.
		// This could be considered a default implementation of IsKindOf();
		protected eCopyTypes  _copyType = eCopyTypes.Invalid;
		
		/// <summary>
		/// Base constructor
		/// </summary>
		/// <param name="CopyType">Generic copied item type</param>
		public CCopyItem(eCopyTypes CopyType)
        {
			_copyType = CopyType;
        }
		/// <summary>
		/// Copy item type
		/// </summary>
		public eCopyTypes CopyType
        {
			get
            {
				return _copyType;
            }
			set
            {
				_copyType = value;
            }
        }

		/// <summary>
		/// Which rows are copied depends on the grid selection. With a valid cell range, every row
		/// from Top to Bottom is taken, whatever columns were chosen; otherwise the rows the grid
		/// marks selected plus the current row are taken. Indexes are positions in DV, so they
		/// follow its sort and filter. Each copy is added to CopyTable, so CopyTable keeps growing
		/// across calls.
		/// </summary>
		public static void StoreSelectedRows(eCopyTypes CT,DataView DV,DataTable CopyTable,SBDataGrid GridControl)
        {
			ArrayList AL = new ArrayList();
			if (GridControl.SelectedRange.IsValidRange)
            {
				for (int i=GridControl.SelectedRange.Top;i<=GridControl.SelectedRange.Bottom;i++)
				{
					DataRow SR = DV[i].Row;
					// Store this row first
					DataRow NewRow = CopyTableRow(SR, CopyTable);
					AL.Add(NewRow);
				}
            }
			else
            {
				for (int i=0;i<DV.Count;i++)
                {
					if (GridControl.IsSelected(i) || GridControl.CurrentRowIndex == i)
                    {
						DataRow SR = DV[i].Row;
						DataRow NewRow = CopyTableRow(SR, CopyTable);
						AL.Add(NewRow);
                    }

                }
            }
			DataRow[] MultiRows = new DataRow[AL.Count];
			for (int j=0;j<AL.Count;j++)
            {
				MultiRows[j] = (DataRow)AL[j];
            }
			// The source table name comes from the view's table, not from CopyTable, and the new
			// item replaces any earlier buffer content.
			CopyBuffer.CopyItem = new CTableCopyItem(MultiRows,DV.Table.TableName,CT);
        }
		/// <summary>
		/// With a valid cell range the selection is the target: one source row is written into
		/// every selected row, or source and selected rows are paired in order when their counts
		/// match. For example, 3 copied rows pasted into rows 4 to 6 put row 0 into 4, 1 into 5 and
		/// 2 into 6. Any other count shows a message and changes nothing. Without a valid range the
		/// source rows are appended to DestTable.
		/// </summary>
		public static void PasteRows(DataRow[] SourceRows,DataTable DestTable,SBDataGrid GridControl,BindingContext BC)
        {
			if (GridControl.SelectedRange.IsValidRange)
            {
				CurrencyManager cm = (CurrencyManager)BC[GridControl.DataSource,GridControl.DataMember];
				DataView dv = (DataView)cm.List;
				DataGridTableStyle TS = GridControl.TableStyles[0];
				int iCount = GridControl.SelectedRange.RowCount;
				int iSource = SourceRows.Length;
				if (iSource == 1) // just one row copied
                {
					DataRow SR = SourceRows[0];	// Copied row
					for (int i=GridControl.SelectedRange.Top;i<=GridControl.SelectedRange.Bottom;i++)
                    {
						DataRow DR = dv[i].Row;
						// The first failing row stops the paste; rows already written keep their
						// new values.
						try
                        {
							CCopyItem.PasteRowColumns(GridControl.SelectedRange,TS,DR,SR);
							DR.EndEdit();
                        }
						catch(Exception ex)
                        {
							MessageBox.Show(ex.Message + "\n\nOperation Canceled","Error setting cell value: ",MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
                        }
                    }
					return;
                }
				if (iSource == iCount)
                {
					int j = 0;
					for (int i=GridControl.SelectedRange.Top;i<=GridControl.SelectedRange.Bottom;i++)
					{
						DataRow SR = SourceRows[j++];
						DataRow DR = dv[i].Row;
						try
                        {
							CCopyItem.PasteRowColumns(GridControl.SelectedRange,TS,DR,SR);
							DR.EndEdit();
                        }
						catch(Exception ex)
                        {
							MessageBox.Show(ex.Message + "\n\nOperation Canceled","Error setting cell value: ",MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
                        }
					}
					return;
                }
				System.Text.StringBuilder SB = new System.Text.StringBuilder(265);
				SB.Append("The Paste Range must have the same number of Rows\nas the Copy Range.\n\n");
				SB.Append("Copy Rows: ");
				SB.Append(iSource.ToString());
				SB.Append("\nPaste Rows: ");
				SB.Append(iCount.ToString());
				System.Windows.Forms.MessageBox.Show(SB.ToString(), "Paste Error!");
				return;
            }
			// Paste from
            foreach(DataRow SR in SourceRows)
            {
                // Each append is a deep copy including child rows; the first failure ends the
                // loop, and rows appended before it stay in DestTable.
                try
                {
					CopyTableRow(SR,DestTable);
                }
                catch(Exception ex)
                {
					MessageBox.Show(ex.Message + "\n\nOperation Canceled","Error setting cell value: ",MessageBoxButtons.OK, MessageBoxIcon.Error);
					break;
                }
            }

        }
		/// <summary>
		/// Only the selected columns are written, found by position in the table style and matched
		/// by mapping name in both rows, so the copied row needs columns of the same names. Values
		/// go in as text and rely on the column's own type conversion, which throws on text it
		/// cannot convert.
		/// </summary>
		public static void PasteRowColumns(GridRange SelectedRange,DataGridTableStyle TS,DataRow RowToPaste,DataRow CopiedRow)
        {
			for (int i=SelectedRange.Left;i<=SelectedRange.Right;i++)
			{
				DataGridColumnStyle GC = TS.GridColumnStyles[i];
				RowToPaste[GC.MappingName] = CopiedRow[GC.MappingName].ToString();
			}
        }
		public static void PasteColumns(GridRange SelectedRange,DataGridTableStyle TS,DataRow RowToPaste,DataRow CopiedRow)
        {
        }
		/// <summary>
		/// A valid cell range clears just those cells to an empty string, logging and skipping any
		/// cell that rejects it; otherwise the selected rows and the current row are deleted with
		/// all their descendants.
		/// </summary>
		public static void DeleteFieldRows(SBDataGrid GridControl,BindingContext BC)
        {
			CurrencyManager cm = (CurrencyManager)BC[GridControl.DataSource,GridControl.DataMember];
			DataView dv = (DataView)cm.List;
			if (GridControl.SelectedRange.IsValidRange)
            {
				DataGridTableStyle TS = GridControl.TableStyles[0];
				for (int i=GridControl.SelectedRange.Top;i<=GridControl.SelectedRange.Bottom;i++)
                {
					DataRow DR = dv[i].Row;
					for (int j=GridControl.SelectedRange.Left;j<=GridControl.SelectedRange.Right;j++)
                    {
						try
						{
							DataGridColumnStyle TC = TS.GridColumnStyles[j];
							DR[TC.MappingName] = "";
                        }
						catch(Exception ex)
                        {
							CDiagnostics.WriteLine("DeleteFieldRows",ex.Message,CDiagnostics.DiagnosticLevel.Error);
                        }
                    }					
					
                }
				GridControl.Refresh();
				
				
            }
			else
            {
				ArrayList AL = new ArrayList();
				for (int i=0;i<dv.Count;i++)
				{
					if (GridControl.IsSelected(i) || GridControl.CurrentRowIndex == i)
					{
						DataRow DR = dv[i].Row;
						AL.Add(DR);
					}

				}
				DataRow[] MultiRows = new DataRow[AL.Count];
				for (int j=0;j<AL.Count;j++)
				{
					MultiRows[j] = (DataRow)AL[j];
				}
				DeleteFieldRows(MultiRows);
            }
        }
		/// <summary>
		/// Deletes depth-first: for each relation where the row's table is the parent, the child
		/// rows are deleted recursively before the row itself.
		/// </summary>
		public static void DeleteFieldRows(DataRow[] SourceRows)
        {
			foreach (DataRow DR in SourceRows)
            {
				foreach(DataRelation DRel in DR.Table.ChildRelations)
                {
					DataRow[] ChildRows = DR.GetChildRows(DRel.RelationName);
					if (ChildRows.Length > 0)
                    {
						DeleteFieldRows(ChildRows);
                    }
                }
				DR.Delete();
            }
        }
		/// <summary>
		/// Basic deep copy
		/// </summary>
		/// <param name="SourceRow">Row to be copied</param>
		/// <param name="DestTable">Destination Table</param>
		/// <returns></returns>
		public static DataRow CopyTableRow(DataRow SourceRow,DataTable DestTable)
        {
			// Create a new row
			DataRow NewRow = DestTable.NewRow();
			
			// Copy the non-autoincrement columns else column values 
			// that have to be unique will be copied and violate constraints
			foreach (DataColumn DC in DestTable.Columns)
            {
				if (!DC.AutoIncrement)
                {
					NewRow[DC.ColumnName] = SourceRow[DC.ColumnName];
                }
            }
			// The row is attached before its children are copied, so an auto-increment key already
			// holds its new value when the children are linked to it below.
			DestTable.Rows.Add(NewRow);

			// Now check if the row has any child relationships
			// and copy them if so
			foreach (DataRelation DRel in DestTable.ChildRelations)
            {
				DataRow[] ChildRows = SourceRow.GetChildRows(DRel.RelationName);
				foreach(DataRow CR in ChildRows)
                {
					// Copy child rows
					DataRow NewChildRow = CopyTableRow(CR,DestTable.ChildRelations[DRel.RelationName].ChildTable);
					// Only the first column pair of the relation is relinked. A copied parent with
					// key 5 that receives key 9 has its children copied with their old foreign key
					// 5, then set to 9.
					NewChildRow[DRel.ChildColumns[0].ColumnName] = NewRow[DRel.ParentColumns[0].ColumnName];
                }
            }
			return NewRow;

        }
	}
}
