/*
 * Keeps the index of the header column under a given point, or -1 when the point is not on a
 * header. HighlightByPoint and EraseHighlight change only that index. PaintHighlight instead draws
 * the separate highlightedRect field, filling it orange whenever it is not empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace IxveMex.eADMIT.Common
{
	public partial class DataGridColumnHighlighter
	{
		Rectangle highlightedRect;
		DataGridEx dataGrid;
		int highlightedColumn = -1;

		public DataGridColumnHighlighter(DataGridEx dataGrid)
		{
			this.dataGrid = dataGrid;
		}

		public void HighlightByPoint(int x, int y)
		{
			DataGrid.HitTestInfo hitTest = dataGrid.HitTest(x, y);
			this.highlightedColumn = (DataGrid.HitTestType.ColumnHeader == hitTest.Type ? hitTest.Column : -1);
		}

		public void EraseHighlight()
		{
			this.highlightedColumn = -1;
		}

		public void PaintHighlight(PaintEventArgs e)
		{
			Graphics gr = e.Graphics;
			if(Rectangle.Empty != highlightedRect)
			{
				Trace.WriteLine("Highlight:" + highlightedRect);
				gr.FillRectangle(Brushes.Orange, highlightedRect);
			}
		}

		int HighlightedColumn
		{
			get 
			{
				return highlightedColumn;
			}
		}
	}
}
