/*
 * Extends the Windows Forms DataGrid with a rectangular drag selection of cells, drawn as a
 * translucent blue overlay, and a SelectionChanging event that can veto each new range. A left
 * press records the anchor cell and clears the range. Each move then rebuilds the range from the
 * anchor to the cell under the mouse, autoscrolling when the mouse leaves the data area. DrawRange
 * invalidates the area, and OnPaint fills the overlay last. GridRange stores ordered corners, the
 * event args carry copies of the old and new ranges, and two abstract column bases choose cell
 * background brushes and read-only state through delegates that callers plug in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using IxveMex.UtilityLibrary.General;

namespace IxveMex.eADMIT.Common {
	/// <summary>
	/// Summary description for SBDataGrid.
	/// </summary>
	public partial class SBDataGrid : DataGrid {
		#region Interop
		/// <summary>
		/// Window message ids for left button down and up, which SetNoCurrentCell sends to the
		/// grid's own handle.
		/// </summary>
		public const int WM_LBUTTONDOWN = 0x0201;
		public const int WM_LBUTTONUP = 0x0202;
		/// <summary>
		/// Win32 SendMessage from user32; callers ignore its result.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="SendMessage")] 
		static extern private bool SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
		#endregion Interop

		/// <summary>
		/// Backing delegate for SelectionChanging; the SelectedRange setter invokes it directly, so
		/// handlers run synchronously before the stored range is replaced.
		/// </summary>
		DataGridSelectionChangingEventHandler _selectionChangingEvent = null;
		public event DataGridSelectionChangingEventHandler SelectionChanging { 
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { 
				// using this methods provide thread safety
				_selectionChangingEvent += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				_selectionChangingEvent -= value;
			}
		}

		#region Private Member Variables
		/// <summary>
		/// When false, DrawRange clears the overlay and mouse moves stop extending the range.
		/// </summary>
		private bool _allowSelection = true;
		/// <summary>
		/// Drag-drop starts only when this is true and both Shift and Control are held during a
		/// left-button move.
		/// </summary>
		private bool _allowDrag = false;
		/// <summary>
		/// Mouse moves replace this with a new GridRange so each change passes through the
		/// SelectedRange setter; OnMouseDown empties it in place with Clear, which raises no event.
		/// </summary>
		private GridRange _selectedRange;
		/// <summary>
		/// Empty means no overlay; OnPaint fills it only when it is not Empty.
		/// </summary>
		private Rectangle _selectionRectangle; // DrawRange sets this value
		/// <summary>
		/// X is kept equal to the row header width by LeftColumn, SetRowHeaderWidth and OnLayout,
		/// and LeftColumn hit-tests at its Y; OnLayout resizes it only once it differs from Empty.
		/// </summary>
		private Rectangle _clipRectangle;
		/// <summary>
		/// Anchor cell from the hit test at the press; a row of -1 (press outside any row) makes
		/// OnMouseMove ignore the drag.
		/// </summary>
		private int _mouseDownRow;
		private int _mouseDownCol;
		/// <summary>
		/// Moving corner of the selection; it starts on the anchor and follows the mouse or
		/// autoscroll, and OnMouseUp treats corner equal to anchor as a single-cell click.
		/// </summary>
		private int _mouseUpRow;
		private int _mouseUpCol;
		/// <summary>
		/// Set when the last move inside the grid changed column; decides whether leaving the grid
		/// autoscrolls right or down.
		/// </summary>
		private bool lastMoveHorz; 
		/// <summary>
		/// Holds the grid's context menu while it is detached for a right press on a column header.
		/// </summary>
		private ContextMenu _contextMenu;        // 11/28 ADD
		#endregion

		#region Constructor
		/// <summary>
		/// An empty GridRange has all corners -1, meaning nothing is selected. UserPaint with
		/// AllPaintingInWmPaint and DoubleBuffer makes the base grid, custom headers and overlay
		/// paint off-screen in one pass.
		/// </summary>
		public SBDataGrid() : base() {
			_selectedRange = new GridRange();
			_clipRectangle = Rectangle.Empty;
			// handle scrolling with custom selection mgt
			this.Scroll += new EventHandler(this.HandleScroll);
			// handle first time paint 
			this.Paint += new PaintEventHandler(this.FirstPaint);

			// all painting in WM_PAINT
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			// all paint in code
			this.SetStyle(ControlStyles.UserPaint, true);
			// double buffer
			this.SetStyle(ControlStyles.DoubleBuffer, true);
		}
		#endregion

		#region Introspection
		/// <summary>
		/// Return the row at the top of the datagrid that is a valid row
		/// </summary>
		/// <returns></returns>				
		private int GridTopRow() {
			// Hit-tests a fixed point to find the first visible data row; with the caption shown
			// the point moves 30 pixels lower, from (65, 30) to (65, 60). A result of -1 means no
			// row is there, which callers treat as no data.
			int hei = 0;
			if(this.CaptionVisible) {
				hei = 30;
			}
			HitTestInfo info = this.HitTest(new Point(65,30+hei));
			return info.Row;
		}

		/// <summary>
		/// Hit-tests 7 pixels right of the row header edge to find the first visible column index.
		/// As a side effect it stores the header width in _clipRectangle.X, using the first table
		/// style's width when one exists.
		/// </summary>
		public int LeftColumn() {
			if(TableStyles.Count>0) {
				DataGridTableStyle ts = TableStyles[0];
				_clipRectangle.X = ts.RowHeaderWidth;
			} else {
				_clipRectangle.X = this.RowHeaderWidth;
			}
			
			HitTestInfo info = this.HitTest(new Point(_clipRectangle.X+7,_clipRectangle.Y));
			return info.Column;
		}

		/// <summary>
		/// Scrolling moves the cells under the overlay, so the range is recomputed and invalidated
		/// at its new place.
		/// </summary>
		private void HandleScroll(object sender, EventArgs e) {
			DrawRange(true);
		}
		#endregion Introspection

		#region Public Properties
		public bool AllowSelection {
			get { return _allowSelection; }
			set { _allowSelection = value; }
		}

		public bool AllowDrag {
			get { return _allowDrag; }
			set { _allowDrag = value; }
		}
		#endregion Public Properties

		/// <summary>
		/// Moves the current row off and back, which ends the edit on that row; with row 5 the
		/// index goes to 4 and then back to 5. Returns false and writes the message to Trace if
		/// either assignment throws.
		/// </summary>
		public bool EndEdit(bool Abort) {
			bool retVal = false;
			try {
				// current row is -1 when no record is selected
				int row = this.CurrentCell.RowNumber;
				this.CurrentRowIndex = row-1;  
				this.CurrentRowIndex = row;
				retVal = true;
			} catch(Exception e) {
				System.Diagnostics.Trace.WriteLine(e.Message);
			}
			return retVal;
		}  
		
		/// <summary>
		/// Posts a left press and release at client point (0, 0), since lParam 0 packs both
		/// coordinates as zero; any exception is swallowed.
		/// </summary>
		public void SetNoCurrentCell() {
			try {
				SendMessage(this.Handle, WM_LBUTTONDOWN, 0, 0);
				SendMessage(this.Handle, WM_LBUTTONUP, 0, 0);
			} catch {
			}
		}

		/// <summary>
		/// Scroll the grid to that record number
		/// </summary>
		/// <param name="RowNumber"></param>
		public void ScrollToRow(int RowNumber) {
			// Raises the grid's vertical scroll handler with LargeIncrement and RowNumber as the
			// new value, only when a data source is bound.
			if (DataSource != null) {
				GridVScrolled(this,new ScrollEventArgs(ScrollEventType.LargeIncrement,(int)RowNumber));
			}
		}

		#region Selection Methods and Properties
		/// <summary>
		/// Handlers receive copies of the old and new ranges; setting Canceled keeps the old range,
		/// and edits a handler makes to e.NewRange are not applied, because the value itself is
		/// stored.
		/// </summary>
		public GridRange SelectedRange {
			get { return _selectedRange; }
			set { 
				if (_selectionChangingEvent != null) {
					DataGridSelectionChangingEventArgs e = new DataGridSelectionChangingEventArgs(_selectedRange, value);
					_selectionChangingEvent(this, e);
					if (e.Canceled) return;
				}
				_selectedRange = value;
			}
		}
		#endregion Selection Methods and Properties	

		// first mousedown simulates familiar mouseclick behavior
		// last mouseup actually concludes the selection operation
		protected override void OnMouseDown(MouseEventArgs e) {
			// The hit test is taken before any state changes; a left press resets anchor, corner
			// and direction, then clears both range and overlay.
			HitTestInfo info = this.HitTest(new Point(e.X,e.Y));
			if (e.Button == MouseButtons.Left) {
				_mouseDownRow = info.Row;
				_mouseDownCol = info.Column;
				_mouseUpRow = _mouseDownRow;
				_mouseUpCol = _mouseDownCol;
				lastMoveHorz = false;
				// clear the old range
				this.SelectedRange.Clear();
				this.DrawRange(false); 
			}    
			// A press on a row resize border returns before base.OnMouseDown, so the base grid
			// never receives it.
			if (info.Type == DataGrid.HitTestType.RowResize) {
				return;
			}
            
			// disable context menu that has already popped up
			// if the mouse down is done directly on the column header
			if (e.Button == MouseButtons.Right && 
				info.Type == DataGrid.HitTestType.ColumnHeader) {
				// The menu is detached for this press and kept in _contextMenu.
				if (this.ContextMenu != null) {
					_contextMenu = this.ContextMenu;
					this.ContextMenu = null;
				}
			} else {

				// Any other press reattaches the saved menu; the field is not cleared, so later
				// presses keep reassigning it.
				if (_contextMenu != null) {
					this.ContextMenu = _contextMenu;
				}
			}
			// Exceptions from the base handler are swallowed so selection state survives.
			try {
				base.OnMouseDown(e);
			} catch {
			}
		}

		protected override void OnMouseMove(MouseEventArgs e) {
			// Moves over a row resize border skip both base handling and selection; otherwise the
			// base handler runs first.
			HitTestInfo info = this.HitTest(new Point(e.X,e.Y));
			if (info.Type == DataGrid.HitTestType.RowResize) return;
			try {
				base.OnMouseMove(e);
			} catch {
			}
			// don't select if mouse isn't down, mouse doesn't actually have to be left button
			if (_mouseDownRow < 0) return;
			if (e.Button == MouseButtons.Left) {
				// get into dragdrop mode if dragging with shift and control keys
				if(_allowDrag && (ModifierKeys & Keys.Shift) != 0 &&  (ModifierKeys & Keys.Control) != 0) {
					this.DoDragDrop(this,DragDropEffects.Copy);
				}
				// Handle Selection
				if (!_allowSelection) return;
				switch (info.Type) {
					// The old overlay is cleared before the corner moves. The GridRange
					// constructor orders corners, so dragging up or left works: anchor (5,2) with
					// the mouse at (3,4) gives Top 3, Left 2, Bottom 5, Right 4.
					case DataGrid.HitTestType.Cell :
						// if nothing has changed, don't repaint:
						if ((info.Column == _mouseUpCol) && (info.Row == _mouseUpRow)) return;
						// use Up prefix instead of Down for Selection:
						lastMoveHorz = (_mouseUpCol != info.Column);
						DrawRange(false);                                 
						_mouseUpCol = info.Column; // mouse up could mean drag 
						_mouseUpRow = info.Row; // mouse up means end selection		
						this.SelectedRange = new GridRange(_mouseUpRow,_mouseUpCol,_mouseDownRow,_mouseDownCol);
						DrawRange(true);
						break; 
					// Dragging above the rows scrolls up one row per move event while the
					// scrollbar is above 0, moves the current row to match, and lifts the corner
					// by one row.
					case DataGrid.HitTestType.ColumnHeader:
						// header click started in header and header is clicked				
						if (_mouseDownRow == -1) return;
						if ((VertScrollBar.Value > 0)) {
							VertScrollBar.Value -= 1;
							this.CurrentRowIndex = VertScrollBar.Value;

							_mouseUpCol = info.Column; // mouse up means end selection
							_mouseUpRow -= 1;
							this.SelectedRange = new GridRange(_mouseUpRow,_mouseUpCol,_mouseDownRow,_mouseDownCol);
							DrawRange(true);
						}
						break;
					// Dragging into the row header scrolls left by the width of the corner
					// column's cell when the scroll position is at least that width, and moves the
					// corner one column left.
					case DataGrid.HitTestType.RowHeader:
						// header click started in header and header is clicked				
						if (_mouseDownCol == -1) return;
						// Fake Keyboard left scroll different from OnScrollLeft in one respect
						// 1) must update the selection range during scroll
						// if already all the way left do nothing
						Rectangle rec = this.GetCellBounds(0, _mouseUpCol);
						if(this.HorizScrollBar.Value>=rec.Width) {
							this.HorizScrollBar.Value -= rec.Width;
							_mouseUpCol -= 1;
							this.CurrentCell = new DataGridCell(this.CurrentRowIndex,_mouseUpCol);

							_mouseUpRow = info.Row;
							this.SelectedRange = new GridRange(_mouseUpRow,_mouseUpCol,_mouseDownRow,_mouseDownCol);
							DrawRange(true);
						}
						break;
					// Outside every grid part the drag keeps going in its last direction, one step
					// per move event.
					case DataGrid.HitTestType.None: // off grid in blank area
					{
						// Have to override mouseUp to get back selection when scrolling
						if (lastMoveHorz) {
							Console.WriteLine("lastMoveHorz");
							// Scrolls right by the corner column's width only while that column
							// lies within the first table style and the new position stays within
							// Maximum. The corner stops at the last column, e.g. at 5 when there
							// are 6 columns.
							if(TableStyles.Count>0 && _mouseUpCol<TableStyles[0].GridColumnStyles.Count) {
								// mouse down and out of control, selecting right, autoscroll to right
								Rectangle rect = this.GetCellBounds(0, _mouseUpCol);
								if(this.HorizScrollBar.Value+rect.Width<=(this.HorizScrollBar.Maximum)) {
									this.HorizScrollBar.Value += rect.Width;
									// skip actually moving col over so upper left column stays the same
									if (_mouseUpCol < TableStyles[0].GridColumnStyles.Count - 1) {
										_mouseUpCol += 1;
									}
									this.CurrentCell = new DataGridCell(info.Row,_mouseUpCol);
									if (info.Row > -1) _mouseUpRow = info.Row;
									this.SelectedRange = new GridRange(_mouseUpRow,_mouseUpCol,_mouseDownRow,_mouseDownCol);
									DrawRange(true);
								}
							}                   
						} else {
							// mouse down and out of control, selecting down, autoscroll to bottom
							if(this.DataSource != null) {
								// The row count comes from the bound list read as a DataView. The
								// corner stops at the last row, e.g. at 9 with 10 rows, so
								// repeated moves keep the top row in place.
								CurrencyManager cm = (CurrencyManager)BindingContext[DataSource,DataMember];
								DataView dv = cm.List as DataView;
								if(_mouseUpRow<dv.Count) {
									// do autoscroll here and adjust row:
									// skip actually moving row over so top row remains top row
									if (_mouseUpRow < dv.Count - 1) {
										_mouseUpRow += 1;
									}
									// maintain column while scrolling
									if(info.Column>0) _mouseUpCol = info.Column; 
									this.CurrentCell = new DataGridCell(_mouseUpRow,_mouseUpCol);
									this.SelectedRange = new GridRange(_mouseUpRow,_mouseUpCol,_mouseDownRow,_mouseDownCol);
									DrawRange(true);
								}
							}
						}
						break;
					}
					default:
						break;
				}	
			}
		}

		protected override void OnMouseUp(MouseEventArgs e) {
			// A right release on a column header selects that whole column across every row, then
			// runs base.OnMouseUp and returns.
			HitTestInfo info = this.HitTest(new Point(e.X,e.Y));

			// automatically select all rows when right-clicking a column header
			if (e.Button == MouseButtons.Right && 
				info.Type == DataGrid.HitTestType.ColumnHeader) {
				if (this.DataSource != null) {
					CurrencyManager cm = (CurrencyManager)BindingContext[DataSource,DataMember];
					DataView dv = cm.List as DataView;

					if (dv.Count > 0) {
						_mouseUpRow = 0;
						// Up row 0 and down row Count - 1, so with 12 rows the range covers rows 0
						// to 11 once the constructor orders them.
						_mouseDownRow = dv.Count - 1;
						_mouseUpCol = info.Column;
						_mouseDownCol = info.Column;

						DrawRange(false);
						SelectedRange = new GridRange(_mouseUpRow,_mouseUpCol,_mouseDownRow,_mouseDownCol);
						// The flag is set on the stored range after the setter has run, so
						// handlers never see it; the event args copy only corners.
						SelectedRange.EntireColumnSelected = true;
						DrawRange(true);
					}
				}

				base.OnMouseUp(e);
				return;
			}

			// reset selection range if mouse isn't actually down, or one box only
			// base.OnMouseUp(e) fires off an edit event that messes things up
			if ((_mouseUpCol == _mouseDownCol) && (_mouseUpRow == _mouseDownRow)) {
				this.DrawRange(false);
				_selectionRectangle = Rectangle.Empty;
				SelectedRange = new GridRange(_mouseUpRow,_mouseUpCol,_mouseDownRow,_mouseDownCol);
				base.OnMouseUp(e);
			}
		}

		// must be called in this order, time-sensitive
		private void DrawRange(bool showRange) {
			// Hiding or disabled selection clears the rectangle and invalidates the whole control
			// so the old overlay is erased.
			if (!showRange || !_allowSelection) {
				_selectionRectangle = Rectangle.Empty;
				this.Invalidate();
				return;
			}
			// Any -1 corner returns without touching _selectionRectangle.
			if(SelectedRange.Left < 0 || SelectedRange.Bottom < 0 || SelectedRange.Right < 0 || SelectedRange.Top < 0) { // got a -1 somewhere
				return;
			}
			// When the range ends before the first visible column, e.g. Right 1 with LeftColumn 3,
			// the rectangle is emptied with no invalidation.
			if (SelectedRange.Right < LeftColumn()) { // all right of visible portion of dataGrid 
				_selectionRectangle = Rectangle.Empty;
				return;
			}
			SetSelectionRectangle();
			// Only the overlay area and its children are repainted.
			this.Invalidate(_selectionRectangle,true);
		}

		/// <summary>
		/// When the grid is scrolled past the first column, or the header is wider than the grid
		/// width minus 20, the header widens to 20 plus the first column's width (80 gives 100);
		/// otherwise it is 35. The width is assigned, with focus taken, only when it changes.
		/// </summary>
		private void SetRowHeaderWidth() {
			int topRow = GridTopRow();
			if(topRow < 0 || TableStyles.Count == 0) return; // abort if no DataSource
			DataGridTableStyle ts = this.TableStyles[0];
			DataGridColumnStyle cs = ts.GridColumnStyles[0];
			int firstColWidth = cs.Width;
			// cs is element 0 of the column styles, so csIndex is 0 and the test is whether the
			// first visible column is past 0.
			int csIndex =  ts.GridColumnStyles.IndexOf(cs);
			int newWidth = 35;
			if ((this.FirstVisibleColumn > csIndex)
				|| (ts.RowHeaderWidth > this.Width - 20)) {
				newWidth = 20 + firstColWidth;
				if (ts.RowHeaderWidth != newWidth) {
					ts.RowHeaderWidth = newWidth;
					this.Focus();
				}
			} else {
				newWidth = 35;
				if (ts.RowHeaderWidth != newWidth) {
					ts.RowHeaderWidth = newWidth;
					this.Focus();
				}
			}
			_clipRectangle.X = this.RowHeaderWidth;
		}

		// called from overloaded DataGrid::OnPaint
		private void PaintRowHeaders(PaintEventArgs pe) {
			// Under the same condition as SetRowHeaderWidth, writes the first column's values into
			// the row headers. Rows start 2 pixels below the top row and step by its height plus
			// 1, e.g. Top 40 and height 17 give 42, 60, 78. Drawing stops when the next row would
			// not fit or the rows run out.
			int topRow = GridTopRow();
			if(topRow < 0 || TableStyles.Count == 0) return; // abort if no DataSource
			// paint row headers if necessary
			DataGridTableStyle ts = this.TableStyles[0];
			DataGridColumnStyle cs = ts.GridColumnStyles[0];
			int firstColWidth = cs.Width;
			int csIndex =  ts.GridColumnStyles.IndexOf(cs);
			DataGridCell dataCell = this.CurrentCell;
			if ((this.FirstVisibleColumn > csIndex)
				|| (ts.RowHeaderWidth > this.Width - 20)) {
				int rowHei = this.GetCellBounds(topRow,0).Height+1;
				int newTop = this.GetCellBounds(topRow,0).Top+2;
				CurrencyManager cm = (CurrencyManager)BindingContext[this.DataSource,this.DataMember];
				DataView dv = (DataView)cm.List;
				while (newTop < (this.Height - rowHei) && topRow < cm.Count) {
					string ColText = dv[topRow][cs.MappingName].ToString();
					StringFormat fmt = new StringFormat();
					fmt.Trimming = StringTrimming.Character;
					fmt.FormatFlags = StringFormatFlags.NoWrap;
					// Text starts at x 15 and is the first column's width plus 15 wide, on one
					// line, trimmed by character.
					RectangleF rowTextRect = new RectangleF(15, newTop, firstColWidth+15, rowHei);          
					pe.Graphics.DrawString(ColText, this.Font, new SolidBrush(Color.Black), rowTextRect, fmt);
					newTop += rowHei;
					topRow++;
				}
			}
		}

		/// <summary>
		/// The header width is set before base painting so the base grid lays out with it, the
		/// custom headers are drawn over the base headers, and the overlay goes last, recomputed
		/// because the grid may have scrolled, in blue at alpha 60.
		/// </summary>
		protected override void OnPaint(PaintEventArgs pe) {
			// inappropriate time to call resizing functions
			SetRowHeaderWidth();
			base.OnPaint (pe);
			PaintRowHeaders(pe);
			// draw selection if needed last on top of everything
			if (!_selectionRectangle.Equals(Rectangle.Empty)) {
				SetSelectionRectangle(); // grid may have been scrolled
				pe.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(60,0,0,255)),_selectionRectangle);
			}

		}
		
		/// <summary>
		/// After base layout, fits the clip rectangle to the area right of the row header and left
		/// of and above the scrollbars, but only once its X has moved it off Empty.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs levent) {
			base.OnLayout (levent);
			if (!_clipRectangle.Equals(Rectangle.Empty)) {
				if(TableStyles.Count>0) {
					DataGridTableStyle ts = TableStyles[0];
					_clipRectangle.X = ts.RowHeaderWidth;
				} else {
					_clipRectangle.X = this.RowHeaderWidth;
				}
				_clipRectangle.Height =
					this.Height - _clipRectangle.Y - SystemInformation.HorizontalScrollBarHeight;
				_clipRectangle.Width =
					this.Width - _clipRectangle.X - SystemInformation.VerticalScrollBarWidth;

			}
		}

		/// <summary>
		/// Finds the table style named after the table and sets each mapped column's width from
		/// LongestFieldWidth; styles with an empty mapping name keep their width.
		/// </summary>
		public void AutosizeColumns(DataTable dataTable, bool IncludeHeaderText) {
			String gridColumnStyleName;
			DataGridTableStyle dgts;
			dgts = TableStyles[dataTable.TableName];
			for (int i = 0; i < dgts.GridColumnStyles.Count; i++) {
				DataGridColumnStyle dgs = dgts.GridColumnStyles[i];
				gridColumnStyleName = dgs.MappingName;
				if (gridColumnStyleName.Length > 0) {
					dgs.Width = LongestFieldWidth(dataTable, gridColumnStyleName, IncludeHeaderText);
				}
			}
		}

		/// <summary>
		/// Measures every value in the column with the grid font, rounds each up and keeps the
		/// largest; the caption plus "*" can also count. One space's width is added, e.g. widest
		/// 57.3 becomes 58, and a 4-pixel space gives 62. An empty table with no header yields only
		/// the space width.
		/// </summary>
		private int LongestFieldWidth(DataTable dataTable, string ColumnName, bool IncludeHeaderText) {
			int longestFieldWidth = 0;
			int totRecords = dataTable.Rows.Count;
			string compareValue = "";
			int size = 0;
         
			Graphics gr = this.CreateGraphics();
			// punt for a few more pixels 
			int extraWidth = Convert.ToInt32(Math.Ceiling(gr.MeasureString(" ", Font).Width));

			for (int i = 0; i < totRecords; i++) {
				compareValue = dataTable.Rows[i][ColumnName].ToString();
				size = Convert.ToInt32(Math.Ceiling(gr.MeasureString(compareValue, Font).Width));
				if (size > longestFieldWidth) {
					longestFieldWidth = size;
				}
			}
			if (IncludeHeaderText) {
				compareValue = dataTable.Columns[ColumnName].Caption + "*";
				size = Convert.ToInt32(Math.Ceiling(gr.MeasureString(compareValue, Font).Width));
				if (size > longestFieldWidth) {
					longestFieldWidth = size;
				}
			}
			return longestFieldWidth + extraWidth;
		}
	}

	/// <summary>
	/// Summary description for GridRange.
	/// </summary>
	public class GridRange {
		/// <summary>
		/// Corners are inclusive cell indices; -1 in all four means no selection.
		/// </summary>
		private int _top;
		private int _left;
		private int _bottom;
		private int _right;
		private bool _entireColumnSelected = false;

		// default status is nothing selected
		public GridRange() {
			_top = -1;
			_left = -1;
			_bottom = -1;
			_right = -1;
		}

		/// <summary>
		/// Orders the corners whatever the argument order: (7,3,2,1) gives Top 2, Left 1, Bottom 7,
		/// Right 3. The property setters do not reorder.
		/// </summary>
		public GridRange(int t, int l, int b, int r) {
			_top = Math.Min(t, b);
			_left = Math.Min(l, r);
			_bottom = Math.Max(t, b);
			_right = Math.Max(l, r);
		}
		#region Properties
		public int Top {
			get { return _top; }
			set { _top = value;}
		}
		public int Bottom {
			get { return _bottom; }
			set { _bottom = value;}
		}
		public int Left {
			get { return _left; }
			set { _left = value;}
		}
		public int Right {
			get { return _right; }
			set { _right = value;}
		}

		/// <summary>
		/// Empties the range in place, so holders of this instance see it change and no event is
		/// raised.
		/// </summary>
		public void Clear() {
			Bottom = -1;
			Top = -1;
			Left = -1;
			Right = -1;
			_entireColumnSelected = false;
		}

		public override string ToString() {
			return "TopLeft:" + Top + "," + Left + "   BottomRight:" + Bottom + "," + Right;
		}

		/// <summary>
		/// True only when all four corners are at least 0.
		/// </summary>
		public bool IsValidRange {
			get {
				return (_top >= 0 && _bottom >= 0 && _right >= 0 && _left >= 0);
			}
		}
		#endregion  Properties

		/// <summary>
		/// Inclusive count, e.g. Top 2 and Bottom 7 give 6; only Top is checked, and a negative Top
		/// gives 0.
		/// </summary>
		public int RowCount {
			get {
				int retVal = 0;
				if (_top >= 0) {
					// 0,0,0,0 is a legal range at startup
					retVal = _bottom-_top + 1;
				} 
				return retVal;
			}
		}
		#region Public Properties
		/// <summary>
		/// Inclusive count like RowCount; only Right is checked.
		/// </summary>
		public int ColumnCount {
			get {
				int retVal = 0;
				if (_right >= 0) {
					// 0,0,0,0 is a legal range at startup
					retVal = _right-_left + 1;
				} 
				return retVal;
			}
		}

		/// <summary>
		/// Defaults to false; set by OnMouseUp after a column header right-click and reset by
		/// Clear.
		/// </summary>
		public bool EntireColumnSelected {
			get { return  _entireColumnSelected; }
			set { _entireColumnSelected=value; }
		}
		#endregion Public Properties
	}

	/// <summary>
	/// Summary description for DataGridSelectionChangingEventArgs.
	/// </summary>
	public class DataGridSelectionChangingEventArgs : EventArgs {
		private GridRange _oldRange;
		private GridRange _newRange;
		private bool _canceled;

		/// <summary>
		/// Copies only the four corners into new ranges, so handler edits never touch the grid's
		/// ranges and the entire-column flag is not carried.
		/// </summary>
		public DataGridSelectionChangingEventArgs(GridRange oldValue, GridRange newValue) {
			_oldRange = new GridRange(oldValue.Top,oldValue.Left,oldValue.Bottom,oldValue.Right);
			_newRange = new GridRange(newValue.Top,newValue.Left,newValue.Bottom,newValue.Right);
			_canceled = false;
		}

		public bool Canceled {
			get { return _canceled; }
			set { _canceled=value; }
		}

		/// <summary>
		/// The setter copies corners into the existing instance rather than replacing it.
		/// </summary>
		public GridRange OldRange { 
			get { return _oldRange; }
			set {
				_oldRange.Bottom = value.Bottom;
				_oldRange.Top = value.Top;
				_oldRange.Left = value.Left;
				_oldRange.Right = value.Right;
			}
		}

		public GridRange NewRange { 
			get { return _newRange; }
			set {
				_newRange.Bottom = value.Bottom;
				_newRange.Top = value.Top;
				_newRange.Left = value.Left;
				_newRange.Right = value.Right;
			}
		}
	}

	/// <summary>
	/// Column base that picks each cell's background and read-only state from optional delegates,
	/// falling back to a fixed brush or the column's ReadOnly.
	/// </summary>
	public abstract class DataGridSBBoolColumnBase : DataGridBoolColumn {
		public delegate bool IsReadOnlyHandler(CurrencyManager source, int rowNum); 
		public delegate Brush GetCellBackgroundBrushHandler(CurrencyManager source, int rowNum, string cellValue, Brush CurrentBrush);

		private Brush _backgroundBrush = null;
		private IsReadOnlyHandler _isReadOnly = null;
		private GetCellBackgroundBrushHandler _getCellBackgroundBrush = null;

		public DataGridSBBoolColumnBase() {}

		public Brush BackgroundBrush { 
			get { return _backgroundBrush;  }
			set { _backgroundBrush = value; }	
		}

		public IsReadOnlyHandler SetIsReadOnlyMethod {set { _isReadOnly = new IsReadOnlyHandler(value.Invoke);}}
		public GetCellBackgroundBrushHandler SetGetCellBackgroundBrushMethod {set { _getCellBackgroundBrush = new GetCellBackgroundBrushHandler(value.Invoke);}}

		/// <summary>
		/// Priority is the callback, then the fixed brush, then read-only. With a fixed brush, only
		/// a SolidBrush named Window or LightGray is replaced, by the fixed color passed with 20 to
		/// ColorUtil.DarkColor; any other current brush is returned unchanged. Read-only cells get
		/// ControlDark only when neither the callback nor the brush is set.
		/// </summary>
		protected Brush GetCellBackgroundBrush(CurrencyManager source, int rowNum, string cellValue , Brush CurrentBrush) {
			Brush result = CurrentBrush;
			if (_getCellBackgroundBrush != null) {
				result = _getCellBackgroundBrush(source,rowNum,cellValue, CurrentBrush);
			} else if (_backgroundBrush != null) {
				SolidBrush comp = CurrentBrush as SolidBrush;
				if (comp != null) {
					if (((SolidBrush)comp).Color.Name.Equals("Window")) {
						Color c1 = ((SolidBrush)this._backgroundBrush).Color;
						Color c4 = ColorUtil.DarkColor(c1,20);
						result = new SolidBrush(c4);
					} else if (((SolidBrush)comp).Color.Name.Equals("LightGray")) {
						Color c1 = ((SolidBrush)this._backgroundBrush).Color;
						Color c4 = ColorUtil.DarkColor(c1,20);
						result = new SolidBrush(c4);
					}
				}
			} else if (IsReadOnlyCell(source, rowNum)) {
				result = System.Drawing.SystemBrushes.ControlDark;
			} 
			return result;
		}

		/// <summary>
		/// The callback answers per row; without it the whole column's ReadOnly applies.
		/// </summary>
		protected bool IsReadOnlyCell(CurrencyManager source, int rowNum) {
			bool result = false;
			if (this._isReadOnly != null) {
				result = this._isReadOnly(source, rowNum);
			} else {
				result = this.ReadOnly;
			}
			return result;
		}
	}

	/// <summary>
	/// Text box column base with the same brush and read-only rules as DataGridSBBoolColumnBase:
	/// callback first, then the darkened fixed brush over Window or LightGray, then ControlDark for
	/// read-only cells.
	/// </summary>
	public abstract class DataGridTextBoxColumnWithAttrib : DataGridTextBoxColumn {
		public delegate bool IsReadOnlyHandler(CurrencyManager source, int rowNum); 
		public delegate Brush GetCellBackgroundBrushHandler(CurrencyManager source, int rowNum, string cellValue, Brush CurrentBrush);

		private Brush _backgroundBrush = null;
		private IsReadOnlyHandler _isReadOnly = null;
		private GetCellBackgroundBrushHandler _getCellBackgroundBrush = null;

		public DataGridTextBoxColumnWithAttrib() {}

		public Brush BackgroundBrush { 
			get { return _backgroundBrush;  }
			set { _backgroundBrush = value; }	
		}

		public IsReadOnlyHandler SetIsReadOnlyMethod {set { _isReadOnly = new IsReadOnlyHandler(value.Invoke);}}
		public GetCellBackgroundBrushHandler SetGetCellBackgroundBrushMethod {set { _getCellBackgroundBrush = new GetCellBackgroundBrushHandler(value.Invoke);}}

		protected Brush GetCellBackgroundBrush(CurrencyManager source, int rowNum, string cellValue , Brush CurrentBrush) {
			Brush result = CurrentBrush;
			if (_getCellBackgroundBrush != null) {
				result = _getCellBackgroundBrush(source,rowNum,cellValue, CurrentBrush);
			} else if (_backgroundBrush != null) {
				SolidBrush comp = CurrentBrush as SolidBrush;
				if (comp != null) {
					if (((SolidBrush)comp).Color.Name.Equals("Window")) {
						Color c1 = ((SolidBrush)this._backgroundBrush).Color;
						Color c4 = ColorUtil.DarkColor(c1,20);
						result = new SolidBrush(c4);
					} else if (((SolidBrush)comp).Color.Name.Equals("LightGray")) {
						Color c1 = ((SolidBrush)this._backgroundBrush).Color;
						Color c4 = ColorUtil.DarkColor(c1,20);
						result = new SolidBrush(c4);
					}
				}
			} else if (IsReadOnlyCell(source, rowNum)) {
				result = System.Drawing.SystemBrushes.ControlDark;
			} 
			return result;
		}

		protected bool IsReadOnlyCell(CurrencyManager source, int rowNum) {
			bool result = false;
			if (this._isReadOnly != null) {
				result = this._isReadOnly(source, rowNum);
			} else {
				result = this.ReadOnly;
			}
			return result;
		}
	}
}
