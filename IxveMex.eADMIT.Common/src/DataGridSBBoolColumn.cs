/*
 * Paints each check box cell on a background brush picked per row from the cell's text, and makes
 * Edit read-only for cells that IsReadOnlyCell marks; the drawing and editing themselves stay with
 * the base column.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxveMex.eADMIT.Common
{
	/// <summary>
	/// Grid check box column that paints the background brush of DataGridSBBoolColumnBase and
	/// keeps read-only cells from being edited.
	/// </summary>
	public class DataGridSBBoolColumn : DataGridSBBoolColumnBase
	{
		public DataGridSBBoolColumn():base()
		{
		}

		protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, System.Windows.Forms.CurrencyManager source, int rowNum, System.Drawing.Brush backBrush, System.Drawing.Brush foreBrush, bool alignToRight)
		{
			object cellValue = base.GetColumnValueAtRow(source, rowNum);
			// A null value becomes an empty string, so the brush lookup never gets null.
			string str = (cellValue == null) ? "" : cellValue.ToString();
			System.Drawing.Brush brush = this.GetCellBackgroundBrush(source, rowNum, str, backBrush);
			base.Paint (g, bounds, source, rowNum, brush, foreBrush, alignToRight);
		}

		protected override void Edit(System.Windows.Forms.CurrencyManager source, int rowNum, System.Drawing.Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
			// The per-cell check can only add read-only; it never clears a readOnly the caller
			// passed.
			base.Edit(source, rowNum, bounds, readOnly || IsReadOnlyCell(source, rowNum), instantText, cellIsVisible);
		}
	}
}
