/*
 * Lets the user reorder the columns of a DataGridEx by dragging their headers, with DataGridEx
 * forwarding its mouse, drag and paint events here. A press on a header arms a column in
 * mouseDownColumn, and moving while still over that header starts a drag carrying a DragColumn.
 * That drag shows a header-like image built in CreateDragColumnImage. While over the grid, a thin
 * marker rectangle is kept in dropRect, and DataGridEx paints it through PaintDragDrop. On drop,
 * the column styles of the first table style are rebuilt in the new order. It only ever uses
 * TableStyles[0].
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Collections;

namespace IxveMex.eADMIT.Common
{
	public class DataGridColumnDragDropHelper
	{
		DataGridEx dataGrid;
		ImageList imageListDragColumn;
		/// <summary>
		/// -1 means no header is armed. MouseMove resets it before starting a drag, so one press
		/// starts at most one drag.
		/// </summary>
		int mouseDownColumn = -1;
		/// <summary>
		/// Rectangle.Empty means no drop marker is shown; any other value is both drawn by
		/// PaintDragDrop and invalidated when erased.
		/// </summary>
		Rectangle dropRect = Rectangle.Empty;
		/// <summary>
		/// Set by MouseDown when the press lands on a column-resize area; DataGridEx reads it to
		/// suppress highlighting during a resize.
		/// </summary>
		bool resizingColumn = false;

		public DataGridColumnDragDropHelper(DataGridEx dataGrid)
		{
			this.dataGrid = dataGrid;
		}

		public bool ResizingColumn 
		{
			get 
			{
				return resizingColumn;
			}
		}

		public void DragEnter(DragEventArgs e)
		{
			Trace.WriteLine("dataGrid1_DragEnter");
			System.Drawing.Point pt = dataGrid.PointToClient(new System.Drawing.Point(e.X, e.Y));
			// Only data carrying the DragColumn format is accepted; any other drag gets the None
			// effect, so it cannot be dropped here.
			if(e.Data.GetDataPresent(DragColumn.DataFormat))
			{
				e.Effect  = DragDropEffects.Move;
				DragHelper.ImageList_DragEnter(dataGrid.Handle, pt.X, pt.Y);
				this.PaintDropLocation(e);
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		public void DragLeave()
		{
			DragHelper.ImageList_DragLeave(dataGrid.Handle);
			this.EraseDropLocation();
		}

		public void DragDrop(DragEventArgs e)
		{
			System.Drawing.Point pt = dataGrid.PointToClient(new System.Drawing.Point(e.X, e.Y));
			DataGrid.HitTestInfo hitTest = dataGrid.HitTest(pt.X, pt.Y);
			Debug.WriteLine(
				"dataGrid1_DragDrop, col:" + hitTest.Column +
				" type:" + hitTest.Type + 
				" X:" + pt.X + 
				" Y:" + pt.Y);
			GridColumnStylesCollection gridColumns = dataGrid.TableStyles[0].GridColumnStyles;
			if(!e.Data.GetDataPresent(DragColumn.DataFormat))
			{
				return;
			}

			DragColumn column;
			
			column = (DragColumn)e.Data.GetData(DragColumn.DataFormat);
			if(column == null)
			{
				return;
			}

			int oldIdx;
			int newIdx;
			DragHelper.ImageList_DragLeave(dataGrid.Handle);
			this.EraseDropLocation();
			oldIdx = column.Column;
			newIdx = hitTest.Column;
			// Dropping onto the same column, or where the hit test finds no column (-1), leaves
			// the order untouched.
			if(oldIdx == newIdx || -1 == hitTest.Column)
			{
				return;
			}

			DataGridColumnStyle tmp = gridColumns[oldIdx];
			


			// Walks the old order, skipping the moved column's old slot and inserting it just
			// before whatever stood at newIdx. For example, with A,B,C,D and a move of 0 to 2,
			// this gives B,A,C,D; a move of 3 to 1 gives A,D,B,C.
			ArrayList list = new ArrayList();
			for(int i = 0; i < gridColumns.Count; i++)
			{
				if(i == newIdx)
				{
					list.Add(tmp);
				}
				if(i != oldIdx)
				{
					list.Add(gridColumns[i]);
				}
			}
			
			// The collection is cleared and refilled because the new order only takes effect
			// through the styles' positions in it.
			dataGrid.TableStyles[0].GridColumnStyles.Clear();
			foreach (DataGridColumnStyle item in list)
			{
				dataGrid.TableStyles[0].GridColumnStyles.Add(item);
			}

		}

		public void DragOver(DragEventArgs e)
		{
			System.Drawing.Point pt = dataGrid.PointToClient(new System.Drawing.Point(e.X, e.Y));
			DragHelper.ImageList_DragMove(pt.X, pt.Y);
			this.PaintDropLocation(e);
		}

		public void GiveFeedback(GiveFeedbackEventArgs e)
		{
			// Turns off the default drag-drop cursors; no cursor is set here, and the dragged
			// image drawn through DragHelper gives the feedback.
			e.UseDefaultCursors = false;
		}

		public void QueryContinueDrag(QueryContinueDragEventArgs e)
		{
		}

		public void MouseMove(MouseEventArgs e)
		{
			DataGrid.HitTestInfo hitTest = dataGrid.HitTest(e.X, e.Y);
			if(
				DataGrid.HitTestType.ColumnHeader == hitTest.Type &&
				hitTest.Column == mouseDownColumn)
			{
                mouseDownColumn = -1;
				Debug.WriteLine(
					"GridColumnDrag_MouseMove. Start drag-n-drop, col:" + hitTest.Column +
					" type:" + hitTest.Type + 
					" X:" + e.X + 
					" Y:" + e.Y);
				DataObject data = new System.Windows.Forms.DataObject(DragColumn.DataFormat, new DragColumn(hitTest.Column));
				this.CreateDragColumnImage(hitTest.Column);
				// The drag only runs if the image drag could begin. DoDragDrop blocks until the
				// drop or a cancel, and EndDrag then removes the image.
				if(DragHelper.ImageList_BeginDrag(imageListDragColumn.Handle, 0, 0, -Cursors.Default.Size.Height / 2))
				{
					DragDropEffects effect = dataGrid.DoDragDrop(data, DragDropEffects.Move | DragDropEffects.None);
					DragHelper.ImageList_EndDrag();
					Debug.WriteLine("DoDragDrop returned:" + effect);
				}
			}
		}

		public void MouseLeave()
		{
			mouseDownColumn = -1;
		}

		public void MouseUp(MouseEventArgs e)
		{
			mouseDownColumn = -1;
			resizingColumn = false;
		}

		public void MouseDown(MouseEventArgs e)
		{
			DataGrid.HitTestInfo hitTest = dataGrid.HitTest(e.X, e.Y);
			// Only a press on a header arms a drag, so presses on cells or resize bars never start
			// one.
			mouseDownColumn = DataGrid.HitTestType.ColumnHeader == hitTest.Type ? hitTest.Column : -1;
			resizingColumn = DataGrid.HitTestType.ColumnResize == hitTest.Type;
		}

		public void PaintDragDrop(PaintEventArgs e)
		{
			Graphics gr = e.Graphics;
			if(dropRect != Rectangle.Empty)
			{
				gr.FillRectangle(Brushes.DarkBlue, dropRect);
			}
		}

		private void PaintDropLocation(DragEventArgs e)
		{
			Point pt = dataGrid.PointToClient(new Point(e.X, e.Y));


			DataGrid.HitTestInfo hitTest = dataGrid.HitTest(pt.X, pt.Y);
			int newIdx = hitTest.Column;
			if(-1 == hitTest.Column)
			{
				return;
			}
		
			GridColumnStylesCollection gridColumns = dataGrid.TableStyles[0].GridColumnStyles;
			// The marker's x starts after the row headers, if they are shown, and is shifted left
			// by the horizontal scroll. It then adds the width of each earlier column that has a
			// PropertyDescriptor. For example, with a header of 40, a scroll of 10 and columns of
			// 100 and 80, a drop on column 2 gives 40-10+100+80 = 210.
			int x = dataGrid.TableStyles[0].RowHeadersVisible ? dataGrid.TableStyles[0].RowHeaderWidth : 0;
			x -= dataGrid.HScrollPosition;
			for(int i = 0; i < newIdx; i++)
			{
				if(null != gridColumns[i].PropertyDescriptor)
				{
					x += gridColumns[i].Width;
				}
			}
			int markerWidth = 2;
			// In right-to-left layout the position is mirrored from the grid's right edge, less
			// twice the marker width.
			if(dataGrid.RightToLeft == RightToLeft.Yes)
			{
				x = dataGrid.Width - x - markerWidth * 2;
			}
			// The marker is 2 pixels wide and sits 2 pixels below the border, 4 pixels shorter
			// than the header.
			Rectangle newRect = new Rectangle(x, dataGrid.BorderWidth + 2, markerWidth, dataGrid.HeaderHeight - 4);
			// The old area is repainted only when the marker moves, and the new rectangle is
			// invalidated so the next paint draws it.
			if(newRect != dropRect)
			{
				EraseDropLocation();
				dropRect = newRect;
				dataGrid.Invalidate(dropRect);
			}
		}

		private void EraseDropLocation()
		{
			if(dropRect != Rectangle.Empty)
			{
				dataGrid.Invalidate(dropRect);
				dropRect = Rectangle.Empty;
			}
		}

		public void CreateDragColumnImage(int col)
		{
			DataGridColumnStyle colStyle = dataGrid.TableStyles[0].GridColumnStyles[col];
			DataGridTableStyle tableStyle = dataGrid.TableStyles[0];
			
			// The image is as wide as the column, capped at 256 pixels, and as tall as the header.
			RectangleF imageRect = new RectangleF(0, 0, Math.Min(colStyle.Width, 256), dataGrid.HeaderHeight);
			Bitmap image = new Bitmap((int)imageRect.Width, (int)imageRect.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			try
			{
				Graphics gr = Graphics.FromImage(image);
				SizeF textSize = gr.MeasureString(colStyle.HeaderText, dataGrid.HeaderFont);
				// If the text is longer than the column width we create a wider image
				if(textSize.Width > imageRect.Width && textSize.Width < 256)
				{
					image.Dispose();
					imageRect.Width = textSize.Width;
					image = new Bitmap((int)imageRect.Width, (int)imageRect.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
					gr = Graphics.FromImage(image);
				}
				gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				using(SolidBrush brush = new SolidBrush(tableStyle.HeaderForeColor))
				{
					using(SolidBrush headerBackgroundBrush = new SolidBrush(tableStyle.HeaderBackColor))
					{
						gr.FillRectangle(headerBackgroundBrush, imageRect);
						gr.DrawString(colStyle.HeaderText, dataGrid.HeaderFont, brush, 
							imageRect.X + 2, (imageRect.Height - textSize.Height) / 2);
					}
				}
				// A new ImageList is made on every call and takes the bitmap. Nulling the bitmap
				// keeps the finally block from disposing the image the list now holds.
				imageListDragColumn = new ImageList();
				imageListDragColumn.ImageSize = image.Size;
				imageListDragColumn.Images.Add(image);
				image = null;
			}
			finally
			{
				if(image != null)
				{
					image.Dispose();
				}
			}
		}
	}
}
