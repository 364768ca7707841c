using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxveMex.eADMIT.Common {
	public partial class SBDataGrid {
		/// <summary>
		/// On the first paint the headers are laid out, so the clip rectangle (the cell area right
		/// of the row headers and below the caption and column headers, inside the scroll bars) is
		/// set here; OnLayout keeps it sized from then on.
		/// </summary>
		private void FirstPaint(object sender, PaintEventArgs e) {
			this.Paint -= new PaintEventHandler(this.FirstPaint);
			int top = 0;
			if (this.CaptionVisible) {
				top += this.CaptionFont.Height + 6;
			}
			if (this.ColumnHeadersVisible) {
				top += this.HeaderFont.Height + 6;
			}
			_clipRectangle.Y = top;
			if(TableStyles.Count>0) {
				_clipRectangle.X = TableStyles[0].RowHeaderWidth;
			} else {
				_clipRectangle.X = this.RowHeaderWidth;
			}
			_clipRectangle.Height = this.Height - _clipRectangle.Y - SystemInformation.HorizontalScrollBarHeight;
			_clipRectangle.Width = this.Width - _clipRectangle.X - SystemInformation.VerticalScrollBarWidth;
		}

		/// <summary>
		/// Sets the selection rectangle to the cells of SelectedRange, clipped to the cell area once
		/// that has a size; empty when there is no valid range.
		/// </summary>
		private void SetSelectionRectangle() {
			if (!SelectedRange.IsValidRange) {
				_selectionRectangle = Rectangle.Empty;
				return;
			}
			Rectangle topLeft = this.GetCellBounds(SelectedRange.Top, SelectedRange.Left);
			Rectangle bottomRight = this.GetCellBounds(SelectedRange.Bottom, SelectedRange.Right);
			_selectionRectangle = Rectangle.Union(topLeft, bottomRight);
			if (_clipRectangle.Width > 0 && _clipRectangle.Height > 0) {
				_selectionRectangle.Intersect(_clipRectangle);
			}
		}
	}
}
