/*
 * Extends a grid text-box column with per-cell read-only state, a background chosen per cell and
 * limits on keystrokes. Edit records the row and currency manager, forces read-only where
 * IsReadOnlyCell says so and starts listening for grid scrolls. Enter and TextChanged mark the
 * cell as being edited. Leaving the box or a grid Commit writes the text back and hides the box;
 * leaving also stops listening for scrolls. CellType decides whether keystrokes are limited to
 * numeric input.
 */
using System;
using System.Diagnostics;

using System.Windows.Forms;

namespace IxveMex.eADMIT.Common
{
	public class DataGridSBTextBoxColumn : DataGridTextBoxColumnWithAttrib
	{
		/// <summary>
		/// _source and _rowNum identify the cell that LeaveTextBox writes to. They come from the
		/// latest Edit call, and _source is null until then.
		/// </summary>
		private System.Windows.Forms.CurrencyManager _source;
		private int _rowNum;
		private bool _isEditing;
		private System.Type _cellType;
		public DataGridSBTextBoxColumn():base()
		{
			this._source = null;
			this._isEditing = false;
			this.TextBox.Leave += new EventHandler(LeaveTextBox);
			this.TextBox.Enter += new EventHandler(TextMadeCurrent);
			this.TextBox.TextChanged += new EventHandler(TextStartEditing);
			this.TextBox.DoubleClick += new EventHandler(TextDoubleClick);
			this.TextBox.KeyPress += new KeyPressEventHandler(this.TextBoxKeyPress);
		}
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				// A new delegate with the same target and method is equal to the old one, so these
				// lines remove the handlers the constructor added.
				this.TextBox.Leave -= new EventHandler(LeaveTextBox);
				this.TextBox.Enter -= new EventHandler(TextMadeCurrent);
				this.TextBox.TextChanged -= new EventHandler(TextStartEditing);
				this.TextBox.DoubleClick -= new EventHandler(TextDoubleClick);
				TextBox.KeyPress -= new KeyPressEventHandler(this.TextBoxKeyPress);
			}
			base.Dispose (disposing);
		}
		private void TextBoxKeyPress(object sender, KeyPressEventArgs e)
		{
			if(this.CellType == typeof(float))
			{
				// Digits, control keys such as Backspace, and punctuation such as '.' or '-' skip
				// this check. A key such as 'a' or a space fails to parse and is suppressed.
				if(!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && !char.IsPunctuation(e.KeyChar))
				{
					try
					{
						// A single character that parses as a number stays in the box; one that
						// fails to parse is swallowed and traced.
						float.Parse(e.KeyChar.ToString());
						e.Handled = false;
					}
					catch(FormatException)
					{
						e.Handled = true;
						Trace.WriteLine("You did not enter a number.");
					}
					catch(Exception ex)
					{
						Trace.WriteLine("An exception occurred while parsing your response: {0}", ex.ToString());
					} 
				}  
			}
			if(this.CellType == typeof(int))
			{
				if(!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && !char.IsPunctuation(e.KeyChar))
				{
					try
					{
						int.Parse(e.KeyChar.ToString());
						e.Handled = false;
					}
					catch(FormatException)
					{
						e.Handled = true;
						Trace.WriteLine("You did not enter a number.");
					}
					catch(Exception ex)
					{
						Trace.WriteLine("An exception occurred while parsing your response: {0}", ex.ToString());
					} 
				}  
			}
		}
		private void TextDoubleClick(object sender, EventArgs e)
		{
			bool b = IsReadOnlyCell(this._source, this._rowNum);
		}
		private void TextStartEditing(object sender, EventArgs e)
		{
			this._isEditing = true;
			// Tells the grid that the user began editing this column.
			base.ColumnStartedEditing((System.Windows.Forms.Control) sender);
		}
		/// <summary>
		/// Moves focus from the editing box to the grid when the grid scrolls.
		/// </summary>
		private void HandleScroll(object sender, EventArgs e)
		{
			bool b = this.TextBox.Visible;
			
			//foco no grid
			((DataGrid)this.DataGridTableStyle.DataGrid).Focus();
		}
		private void TextMadeCurrent(object sender, EventArgs e)
		{
			this._isEditing = true;
		}
		private void LeaveTextBox(object sender, EventArgs e)
		{
			if(this._isEditing)
			{
				try
				{
					// base.SetColumnValueAtRow calls the parent directly, so this write skips the
					// unchanged-value check in this class. It stores trimmed text, while Commit
					// stores the text untrimmed.
					base.SetColumnValueAtRow(this._source, this._rowNum, this.TextBox.Text.Trim());
				}
				catch(Exception ex)
				{
					Trace.WriteLine("Caught an error setting the column\n\n" + ex.Message);
				}
				this._isEditing = false;
				this.Invalidate();
			}
			this.TextBox.Hide();
			// Removes the Scroll handler that Edit added.
			this.DataGridTableStyle.DataGrid.Scroll -= new EventHandler(HandleScroll);
		}
		public System.Type CellType
		{
			get
			{
				return this._cellType;
			}
			set
			{
				this._cellType = value;
			}
		}
		protected override bool Commit(System.Windows.Forms.CurrencyManager dataSource, int rowNum)
		{
			if(this._isEditing)
			{
				this._isEditing = false;
				try
				{
					base.SetColumnValueAtRow(dataSource, rowNum, this.TextBox.Text);
				}
				catch
				{
					Trace.WriteLine("Caught an error setting the column");
				}
			}
			try
			{
				TextBox.Visible = false;
			}
			catch(Exception ex)
			{
				Trace.WriteLine("Error hiding text box\n\n" + ex.Message);
			}
			// Returns true even when the write fails, so the grid always accepts the edit; the
			// failure is only traced.
			return true;
		}
		protected override void ConcedeFocus()
		{
			base.ConcedeFocus ();
		}
		protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, System.Windows.Forms.CurrencyManager source, int rowNum, System.Drawing.Brush backBrush, System.Drawing.Brush foreBrush, bool alignToRight)
		{
			object cellValue = this.GetColumnValueAtRow(source, rowNum);
			string str = cellValue == null ? "" : cellValue.ToString();
			// The brush choice gets the cell's text as well as its row; a null value is passed as
			// an empty string.
			System.Drawing.Brush brush = this.GetCellBackgroundBrush(source, rowNum, str, backBrush);
			base.Paint (g, bounds, source, rowNum, brush, foreBrush, alignToRight);
		}
		protected override void Edit(System.Windows.Forms.CurrencyManager source, int rowNum, System.Drawing.Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
			_rowNum	= rowNum;
			_source = source;
			// A read-only cell opens read-only whatever the caller asked for; other cells keep the
			// caller's readOnly flag.
			if(IsReadOnlyCell(source, rowNum))
			{
				base.Edit(source, rowNum, bounds, true, instantText, cellIsVisible);
			}
			else
			{
				base.Edit(source, rowNum, bounds, readOnly, instantText, cellIsVisible);
			}
			this.DataGridTableStyle.DataGrid.Scroll += new EventHandler(HandleScroll);
		}
		protected override object GetColumnValueAtRow(System.Windows.Forms.CurrencyManager source, int rowNum)
		{
			object ret = "";

			try
			{
				// A negative row, or any exception, gives an empty string.
				if(rowNum >= 0)
				{
					ret = base.GetColumnValueAtRow(source, rowNum);
				}
			}
			catch(Exception)
			{
			}
			return ret;
		}
		protected override void SetColumnValueAtRow(System.Windows.Forms.CurrencyManager source, int rowNum, object value)
		{
			// Writes only when the text differs; setting "5" on a cell that holds 5 does nothing.
			// A failed write is swallowed.
			if(!value.ToString().Equals(base.GetColumnValueAtRow(source, rowNum).ToString()))
			{
				try
				{
					base.SetColumnValueAtRow(source, rowNum, value);
				}
				catch(Exception ex)
				{
					string aMsg = ex.Message;
				}
			}
		}

	}


}
