/*
 * Moves rectangular blocks of cell values between an SBDataGrid and tab- and CRLF-separated text
 * through one shared instance. StoreSelectedItems records the grid and reads the selected cells
 * into the static _data array, and Copy turns _data into text. Paste splits text, checks its shape
 * against the selection, rebuilds _data and writes it to the grid through PasteRows, while Delete
 * sets the selected cells to DBNull. Problems raise CopyDataActionError instead of throwing.
 * Delete, Copy and ValidFields act on the grid and data left by the last StoreSelectedItems or
 * Paste call.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Text.RegularExpressions;

namespace IxveMex.eADMIT.Common
{
	/// <summary>
	/// Summary description for CopyData.
	/// </summary>
	public class CopyData
	{
		// Action Error delegates
		public delegate void CopyDataActionErrorHandler(object sender, CCopyDataActionErrorEventArgs e);
		public event CopyDataActionErrorHandler CopyDataActionError;

		/// <summary>
		/// These patterns split pasted text, and Copy also uses them as separators, since a Regex
		/// converts to its pattern string.
		/// </summary>
		private Regex _crLfDelim = new Regex("\r\n");
		private Regex _tabDelim = new Regex("\t");
		private static CopyData _cdo = null;
		/// <summary>
		/// Cell values indexed [row, column] relative to the selection's top-left corner; shared by
		/// Copy, Data and PasteRows and replaced by each store or paste.
		/// </summary>
		private static object[,] _data;
		private static SBDataGrid _grid;

		private CopyData()
		{

		}
		/// <summary>
		/// Returns singleton
		/// </summary>
		public static CopyData GetCopyData
		{
			// Created on first access; the same instance is returned afterwards.
			get
			{
				if (_cdo == null)
					_cdo = new CopyData();

				return _cdo;
			}
		}

		protected void OnCopyDataActionError(CCopyDataActionErrorEventArgs e)
		{
			// With no subscriber the error is dropped, and only StoreSelectedItems also signals
			// failure through a return value.
			if (CopyDataActionError != null)
				CopyDataActionError(this, e);
		}
		public bool StoreSelectedItems(SBDataGrid grid)
		{
			_grid = grid;
			// An empty selection is reported and leaves _data as it was, although _grid has
			// already been replaced.
			if (grid.SelectedRange.RowCount==0 || grid.SelectedRange.ColumnCount==0)
			{
				string sMessage = 
					"There are no selected fields for the operation.\n" + 
					"Please Select a field(s)/column(s).";
				CCopyDataActionErrorEventArgs e = 
					new CCopyDataActionErrorEventArgs("StoreSelectedItems", "Data Edits", sMessage);
				OnCopyDataActionError(e);

				return false;
			}
			try
			{
				CurrencyManager cm = (CurrencyManager)grid.BindingContext[grid.DataSource,grid.DataMember];
				DataView dv = (DataView)cm.List;
				int iCount = grid.SelectedRange.RowCount;
				int iCols = grid.SelectedRange.ColumnCount;
				// The block is copied row by row. For example, rows 2 to 3 and columns 1 to 2 give
				// a 2 by 2 array whose _data[0,0] is view row 2, column 1. The grid column index
				// is used directly as the row view's column index.
				_data = new object[iCount, iCols];
				iCols = 0; iCount = 0;

				for (int i=grid.SelectedRange.Top;i<=grid.SelectedRange.Bottom;i++)
				{
					for (int j=grid.SelectedRange.Left;j<=grid.SelectedRange.Right;j++)
					{
						_data[iCount,iCols++] = dv[i][j]; 
					}
					iCount++;
					iCols=0;
				}
			}
			catch (Exception e)
			{
				CCopyDataActionErrorEventArgs err = 
					new CCopyDataActionErrorEventArgs("StoreSelectedItems", "Data Edits", e.Message);
				OnCopyDataActionError(err);

				return false;
			}

			return true;
		}

		public object[,] Data
		{
			get
			{
				return _data;
			}
		}

		/// <summary>
		/// Splits sVal on the pattern. For the CRLF pattern, the empty item left by a final CRLF is
		/// dropped, so a&lt;tab&gt;b&lt;CRLF&gt;c&lt;tab&gt;d&lt;CRLF&gt; gives two rows. An empty
		/// string gives none, which Paste reports as an empty clipboard.
		/// </summary>
		private string[] GetItemsFromString(string sVal, Regex Delim)
		{
			string[] amtch= null;
			string[] mmtch = null;
			amtch = Delim.Split(sVal);
			int j = amtch.Length;
			if (Delim == _crLfDelim && amtch[amtch.Length-1].Length == 0)
				j--;
			// Text with no CRLF splits into 1 item and is kept as a single row when that item is
			// not empty.
			if (j == 0)
			{
				try
				{
					if (amtch[0].Length > 0)
						j = 1;
				}
				catch{}
			}
			mmtch = new string[j];
			for (int i=0;i<j;i++)
			{
				mmtch[i] = amtch[i];
			}
			return mmtch;
		 }
		/// <summary>
		/// Returns false as soon as any selected column is read-only in the grid's first table
		/// style; the result depends only on the selected columns.
		/// </summary>
		private bool ValidFields()
		{
			bool bRet=true;
			CurrencyManager cm = (CurrencyManager)_grid.BindingContext[_grid.DataSource,_grid.DataMember];
			DataView dv = (DataView)cm.List;
			for (int i=_grid.SelectedRange.Top;i<=_grid.SelectedRange.Bottom;i++)
			{
				for (int j=_grid.SelectedRange.Left;j<=_grid.SelectedRange.Right;j++)
				{
					DataGridColumnStyle cs = _grid.TableStyles[0].GridColumnStyles[j];
					if (cs.ReadOnly == true)
					{
						bRet = false;
						break;
					}
				}
				if (bRet == false)
					break;
			}
			return bRet;
		}
		public string Copy()
		{
			string sVals = null;
			string sValue = null;
			// Each row's values are joined by tabs, and every row, the last included, ends with
			// CRLF, so a 2 by 2 block a, b, c, d becomes a<tab>b<CRLF>c<tab>d<CRLF>.
			for (int i=0;i<=_data.GetUpperBound(0);i++)
			{
				for (int j=0;j<=_data.GetUpperBound(1);j++)
				{
					if (sVals != null)
						sVals += _tabDelim + _data[i,j].ToString();
					else
						sVals = _data[i,j].ToString();
				}
				sValue += sVals + _crLfDelim;
				sVals = null;
			}
			return sValue;
		}
		public void Paste(string sValues, SBDataGrid grid)
		{
			string[] sRowValues=null;
			string[] sColValues=null;
			bool bSingleRow=false;
			bool bMultiRow=false;
			bool bSingleCol = false;
			bool bMultiCol = false;
			bool bOk = true;

			_grid = grid;
			if (sValues == null)
				return;

			sRowValues = GetItemsFromString(sValues, _crLfDelim);		// get from tab delimited values from clipboard
			if (sRowValues.Length == 0)
			{
				string sMessage = 
					"Clipboard seems to be empty.\n" + 
					"Please copy a field(s)/column(s) values first then try again.";
				CCopyDataActionErrorEventArgs e = 
					new CCopyDataActionErrorEventArgs("Paste", "Paste Selected Items",sMessage);
				OnCopyDataActionError(e);

				return;
			}
			sColValues = GetItemsFromString(sRowValues[0], _tabDelim);	// get from tab delimited values from clipboard

			// Only the first line's column count decides between single and multi column; the Do
			// methods split each line again.
			bSingleRow = (sRowValues.Length == 1);
			bMultiRow = (sRowValues.Length > 1);
			bSingleCol = (sColValues.Length == 1);
			bMultiCol = (sColValues.Length > 1);
			if (grid.SelectedRange.RowCount==0 || grid.SelectedRange.ColumnCount==0)
			{
				string sMessage = 
					"There are no selected fields for the operation.\n" + 
					"Please Select a field(s)/column(s) for paste Destination.";
				CCopyDataActionErrorEventArgs e = 
					new CCopyDataActionErrorEventArgs("Paste", "Paste Selected Items",sMessage);
				OnCopyDataActionError(e);
				return;
			}
			if (bSingleRow == true)
			{
				if (bSingleCol)
					DoSingleRowCopyPaste(eActionType.CopyPasteSingle,sRowValues,sColValues);
				else if (bMultiCol)
					DoSingleRowCopyPaste(eActionType.CopyPasteMulti,sRowValues,sColValues);
				else bOk = false;
			}
			else if (bMultiRow == true)
			{
				if (bSingleCol)
					DoMultiRowCopyPaste(eActionType.CopyPasteSingle, sRowValues, sColValues);
				else if (bMultiCol)
					DoMultiRowCopyPaste(eActionType.CopyPasteMulti, sRowValues, sColValues);
				else bOk = false;
			}
			else bOk = false;

			if (bOk == false)
            {
				string sMessage = "The Paste Range must have the same number of Rows/Columns\nas the Copy Range.\n\n";
				CCopyDataActionErrorEventArgs e = 
					new CCopyDataActionErrorEventArgs("Paste", "Paste Selected Items",sMessage);
				OnCopyDataActionError(e);
            }
		}
		public void Delete()
		{
			if (ValidFields() == true)
			{
				CurrencyManager cm = (CurrencyManager)_grid.BindingContext[_grid.DataSource,_grid.DataMember];
				DataView dv = (DataView)cm.List;
				try 
				{
					for (int i=_grid.SelectedRange.Top;i<=_grid.SelectedRange.Bottom;i++)
					{
						for (int j=_grid.SelectedRange.Left;j<=_grid.SelectedRange.Right;j++)
						{
							// Cleared cells get DBNull; a failure stops at that cell, and cells
							// already cleared stay cleared.
							dv[i][j] = DBNull.Value;
						}
					}
				}
				catch (Exception e)
				{
					CCopyDataActionErrorEventArgs err = 
						new CCopyDataActionErrorEventArgs("Delete", "Delete Selected Items", e.Message);
					OnCopyDataActionError(err);
				}
			}
			else
			{
				string sMessage = 
					"Destination field(s)/column(s) contains non-editable field(s)/column(s).\n" + 
					"Please Select another destination field(s)/column(s).";
				CCopyDataActionErrorEventArgs e = 
					new CCopyDataActionErrorEventArgs("Paste", "Paste Selected Items",sMessage);
				OnCopyDataActionError(e);
			}
		}

		/// <summary>
		/// Rows and Cols set the walk order, and each source counter advances only when its
		/// argument is above zero. So PasteRows(0, 0) writes _data[0,0] into every selected cell, a
		/// zero Rows repeats one source row in every selected row, and a zero Cols repeats one
		/// source column in every selected column.
		/// </summary>
		void PasteRows(int Rows, int Cols)
		{
			CurrencyManager cm = (CurrencyManager)_grid.BindingContext[_grid.DataSource,_grid.DataMember];
			DataView dv = (DataView)cm.List;
			int r=0, c=0;
			try 
			{
				// When Rows exceeds Cols the block is walked column by column, otherwise row by
				// row.
				if (Rows <= Cols)
				{
					for (int i=_grid.SelectedRange.Top;i<=_grid.SelectedRange.Bottom;i++)
					{
						for (int j=_grid.SelectedRange.Left;j<=_grid.SelectedRange.Right;j++)
						{
							// The text is parsed when the cell currently holds an Int32 or Single,
							// and is stored as a string for any other current value, DBNull
							// included. A parse failure ends the paste, and cells written before
							// it stay changed.
							if (dv[i][j].GetType() == typeof(System.Int32))
								dv[i][j] = Int32.Parse(_data[r,c].ToString());
							else if (dv[i][j].GetType() == typeof(System.Single))
								dv[i][j] = Single.Parse(_data[r,c].ToString());
							else
								dv[i][j] = _data[r,c].ToString();
							if (Cols > 0)
								c++;
						}
						if (Rows > 0)
							r++;
						c=0;
					}
				}
				else
				{
					for (int j=_grid.SelectedRange.Left;j<=_grid.SelectedRange.Right;j++)
					{
						for (int i=_grid.SelectedRange.Top;i<=_grid.SelectedRange.Bottom;i++)
						{
							if (dv[i][j].GetType() == typeof(System.Int32))
								dv[i][j] = Int32.Parse(_data[r,c].ToString());
							else if (dv[i][j].GetType() == typeof(System.Single))
								dv[i][j] = Single.Parse(_data[r,c].ToString());
							else
								dv[i][j] = _data[r,c].ToString();
							if (Rows > 0)
								r++;
						}
						if (Cols > 0)
							c++;
						r=0;
					}
				}
			}
			catch (Exception e)
			{
				CCopyDataActionErrorEventArgs err = 
					new CCopyDataActionErrorEventArgs("PasteRows", "Paste Row Items", e.Message);
				OnCopyDataActionError(err);
			}
		}
		/// <summary>
		/// Handles one source line: a single value goes to every selected cell, while several
		/// values need exactly as many selected columns and are repeated in every selected row.
		/// </summary>
		private void DoSingleRowCopyPaste(eActionType ActionType, string[] RowValues, string[] ColValues)
		{
			int iCols=0, iRows=0;
			iRows = _grid.SelectedRange.RowCount;
			iCols = _grid.SelectedRange.ColumnCount;
			if (ValidFields() == false)
			{
				string sMessage = 
					"Destination field(s)/column(s) contains non-editable field(s)/column(s).\n" + 
					"Please Select another destination field(s)/column(s).";
				CCopyDataActionErrorEventArgs e = 
					new CCopyDataActionErrorEventArgs("Paste", "Paste Selected Items",sMessage);
				OnCopyDataActionError(e);
				return;
			}

			int r=0, c=0;
			int i=0, j=0;
			if (ActionType == eActionType.CopyPasteSingle)
			{
				_data = new object[iRows,iCols];
				ColValues = null;
				ColValues = _tabDelim.Split(RowValues[i]);

				_data[r,c] = ColValues[c];
			}
			else
			{
				if (iCols == ColValues.Length)
				{
					_data = new object[RowValues.Length,ColValues.Length];
					ColValues = null;
					ColValues = _tabDelim.Split(RowValues[i]);
					for (j=0;j<ColValues.Length;j++)
					{
						_data[r,j] = ColValues[j];
					}
					// c becomes the last column index, so three values give PasteRows(0, 2), which
					// walks row by row across the three columns while staying on source row 0.
					c=j-1;
				}
				else
				{
					string sMessage = "Destination Columns doesn't match number of Source Columns.\n" +
										"Please Select exact number of columns.";
					CCopyDataActionErrorEventArgs e = 
						new CCopyDataActionErrorEventArgs("Paste", "Paste Items",sMessage);
					OnCopyDataActionError(e);
					return;
				}
			}
			PasteRows(r, c);
		}
		/// <summary>
		/// Handles several source lines: one column of values needs exactly as many selected rows
		/// and is repeated in every selected column, while several columns need both counts to
		/// match the selection.
		/// </summary>
		private void DoMultiRowCopyPaste(eActionType ActionType, string[] RowValues, string[] ColValues)
		{
			int iCols=0, iRows=0;
			iRows = _grid.SelectedRange.RowCount;
			iCols = _grid.SelectedRange.ColumnCount;
			if (ValidFields() == false)
			{
				string sMessage = 
					"Destination field(s)/column(s) contains non-editable field(s)/column(s).\n" + 
					"Please Select another destination field(s)/column(s).";
				CCopyDataActionErrorEventArgs e = 
					new CCopyDataActionErrorEventArgs("Paste", "Paste Selected Items",sMessage);
				OnCopyDataActionError(e);
				return;
			}

			int r, c;
			r=0; c=0;
			if (ActionType == eActionType.CopyPasteSingle)
			{
				// Single Destination Column
				if (iRows == RowValues.Length)
				{
					_data = new object[RowValues.Length,1];
					ColValues = null;
					for (r=0;r<RowValues.Length;r++)
					{
						ColValues = _tabDelim.Split(RowValues[r]);
						_data[r,c] = ColValues[c];
					}
					// r becomes the last row index, so 4 lines give PasteRows(3, 0), which walks
					// column by column down the four source values.
					r=r-1;
					PasteRows(r, c);
				}
				else
				{
					string sMessage = "Destination Rows doesn't match number of Source Rows.\n" +
						"Please Select exact number of Rows.";
					CCopyDataActionErrorEventArgs e = 
						new CCopyDataActionErrorEventArgs("Paste", "Paste Items",sMessage);
					OnCopyDataActionError(e);
					return;
				}
			}
			else
			{
				// Multi Destination Columns
				if (RowValues.Length == iRows)
				{
					if (ColValues.Length == iCols)
					{
						_data = new object[RowValues.Length,ColValues.Length];
						ColValues = null;
						for (r=0;r<RowValues.Length;r++)
						{
							ColValues = _tabDelim.Split(RowValues[r]);
							// Lines are cut to the width of the first line, so extra values on
							// later lines are dropped.
							for (c=0;c<ColValues.Length && c<_data.GetLength(1);c++)
							{
								_data[r,c] = ColValues[c];
							}
						}
						// The counts themselves are passed here; both are above zero, so the
						// source indexes follow the grid indexes in either walk order.
						PasteRows(iRows, iCols);
					}
					else
					{
						string sMessage = "Source Columns doesn't match Destination Columns.\n" +
											"Please Select exact number of source and destination columns.";
						CCopyDataActionErrorEventArgs e = 
							new CCopyDataActionErrorEventArgs("Paste", "Paste Items",sMessage);
						OnCopyDataActionError(e);
					}
				}
				else
				{
					string sMessage = "Source Rows doesn't match Destination Rows.\n" +
										"Please Select exact number of source and destination rows.";
					CCopyDataActionErrorEventArgs e = 
						new CCopyDataActionErrorEventArgs("Paste", "Paste Items",sMessage);
					OnCopyDataActionError(e);
				}
			}
		}
		/// <summary>
		/// Tells whether the first source line held one value or several.
		/// </summary>
		private enum eActionType
		{
			CopyPasteSingle,
			CopyPasteMulti,
		}
	}
}
