/*
 * A DataGrid that routes its mouse and drag events to a column drag-drop helper and a column
 * highlighter, and paints their overlays after its own painting. It also exposes the border width,
 * header height and scroll offset the helper needs to place its drop marker. OnMouseDown blocks
 * double-click auto-sizing on columns that report they are not resizable, and makes sure a width
 * change from a double-click raises its change notification.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace IxveMex.eADMIT.Common
{
	public class DataGridEx : DataGrid
	{
		DataGridColumnDragDropHelper dragDropHelper;
		DataGridColumnHighlighter columnHighlighter;
		
		public DataGridEx() : base()
		{
			InitializeComponent();
			// The event handlers hooked in InitializeComponent and the OnPaint override both call
			// into these two helpers.
			dragDropHelper = new DataGridColumnDragDropHelper(this);
			columnHighlighter = new DataGridColumnHighlighter(this);
		}
		protected override void OnMouseDown(MouseEventArgs e) 
		{
			DataGrid.HitTestInfo hitTest = HitTest(e.X, e.Y);
			System.Diagnostics.Trace.WriteLine(
				"dataGrid_OnMouseDown, col:" + hitTest.Column +
				" type:" + hitTest.Type + 
				" X:" + e.X + 
				" Y:" + e.Y);
			// A left double-click on the resize bar of an IResizable column whose Resizable is
			// false returns before the base handler, so the grid never auto-sizes that column.
			if(MouseButtons.Left == e.Button && 2 == e.Clicks)
			{
				int col = hitTest.Column;
				if(
					DataGrid.HitTestType.ColumnResize == hitTest.Type &&
					this.TableStyles[0].GridColumnStyles[col] is IResizable &&
					!(this.TableStyles[0].GridColumnStyles[col] as IResizable).Resizable)
				{ 
					// Swallow the event
					System.Diagnostics.Trace.WriteLine("OnMouseDown swallowed by the DataGrid to prevent columsn resize");
					return;
				}
			}

			// If the user double-clicked the resize bar in the header, DataGrid 
			// will resize the column but won't always generate WidthChange 
			// notification event. Need to check  
			int prevWidth = -1;
			if(DataGrid.HitTestType.ColumnResize == hitTest.Type && 2 == e.Clicks)
			{
				prevWidth = this.TableStyles[0].GridColumnStyles[hitTest.Column].Width;
			}

			base.OnMouseDown(e);

			// Verify that the column width was really modified but WidthChanged was not raised
			if(prevWidth >= 0 &&
				prevWidth != this.TableStyles[0].GridColumnStyles[hitTest.Column].Width)
			{
				System.Diagnostics.Trace.WriteLine("OnMouseDown generates missing WidthChange event");
				// Raising the width by one and lowering it again ends at the width the base set.
				// Each assignment is a real change, so the notification skipped by the
				// double-click gets raised.
				this.TableStyles[0].GridColumnStyles[hitTest.Column].Width++;
				this.TableStyles[0].GridColumnStyles[hitTest.Column].Width--;
			}

		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// The overlays are drawn after the grid so they appear on top, and the drop marker
			// goes over the highlight.
			base.OnPaint(e);
			columnHighlighter.PaintHighlight(e);
			dragDropHelper.PaintDragDrop(e);
		}


		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int BorderWidth 
		{
			get 
			{
				// This gives the border used as the marker's top offset: the system 3D border
				// size, 2 for a single line, or 0 for no border.
				if (BorderStyle == BorderStyle.Fixed3D) 
				{
					return SystemInformation.Border3DSize.Width;
				}
				if (BorderStyle == BorderStyle.FixedSingle) 
				{
					return 2;
				}
				return 0;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int HeaderHeight 
		{
			get 
			{
				// Adds 6 to the header font height; a 13-pixel font gives a 19-pixel header.
				return HeaderFont.Height + 6;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int HScrollPosition 
		{
			get 
			{
				return HorizScrollBar.Value;
			}
		}

		private void InitializeComponent()
		{
			this.BeginInit();
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DataGridEx_MouseDown);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DataGridEx_MouseUp);
			this.DragOver += new System.Windows.Forms.DragEventHandler(this.DataGridEx_DragOver);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.DataGridEx_DragDrop);
			this.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.DataGridEx_QueryContinueDrag);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.DataGridEx_DragEnter);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DataGridEx_MouseMove);
			this.MouseLeave += new System.EventHandler(this.DataGridEx_MouseLeave);
			this.DragLeave += new System.EventHandler(this.DataGridEx_DragLeave);
			this.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DataGridEx_GiveFeedback);
			this.EndInit();
		}

		private void DataGridEx_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			dragDropHelper.DragEnter(e);
		}

		private void DataGridEx_DragLeave(object sender, System.EventArgs e)
		{
			dragDropHelper.DragLeave();
		}

		private void DataGridEx_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			dragDropHelper.DragDrop(e);
		}

		private void DataGridEx_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			dragDropHelper.DragOver(e);
		}


		private void DataGridEx_GiveFeedback(object sender, System.Windows.Forms.GiveFeedbackEventArgs e)
		{
			dragDropHelper.GiveFeedback(e);
		}

		private void DataGridEx_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e)
		{
			dragDropHelper.QueryContinueDrag(e);
		}

		private void DataGridEx_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The highlight is left unchanged while a column is being resized.
			if(!dragDropHelper.ResizingColumn)
			{
				columnHighlighter.HighlightByPoint(e.X, e.Y);
			}
			dragDropHelper.MouseMove(e);
		}

		private void DataGridEx_MouseLeave(object sender, System.EventArgs e)
		{
			dragDropHelper.MouseLeave();
			columnHighlighter.EraseHighlight();
		}

		private void DataGridEx_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			dragDropHelper.MouseUp(e);
		}

		private void DataGridEx_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The helper runs first so that ResizingColumn already reflects this press when it is
			// checked.
			dragDropHelper.MouseDown(e);
			if(!dragDropHelper.ResizingColumn)
			{
				columnHighlighter.HighlightByPoint(e.X, e.Y);
			}
		}
	}
}
