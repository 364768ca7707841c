// Stand-in for IxveMex.UtilityLibrary.WinControls.ListViewEx and ListViewEmbeddedControl
// (outside library IxveMex.UtilityLibrary): only the members the eADMIT code calls.
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace IxveMex.UtilityLibrary.WinControls
{
	/// <summary>A control shown over one cell (subitem) of a ListViewEx.</summary>
	public class ListViewEmbeddedControl
	{
		internal ListViewItem Item;
		internal ListViewItem.ListViewSubItem SubItem;

		internal ListViewEmbeddedControl(Control control, ListViewItem item, ListViewItem.ListViewSubItem subItem)
		{
			Control = control;
			Item = item;
			SubItem = subItem;
		}

		public Control Control { get; private set; }
	}

	/// <summary>
	/// A ListView that sorts on column click, carries a data-loading flag and hosts controls over
	/// its cells.
	/// </summary>
	public class ListViewEx : ListView
	{
		private const int WM_HSCROLL = 0x114, WM_VSCROLL = 0x115, WM_MOUSEWHEEL = 0x20A;

		private SortOrder _sortOrder = SortOrder.None;
		private int _sortColumn = 0;
		private bool _dataLoading = false;
		private ArrayList _embedded = new ArrayList();
		// Re-places the embedded controls while any exist: the list has no scroll event to follow.
		private Timer _placeTimer = new Timer();

		public event EventHandler DataLoadingChange;

		public ListViewEx()
		{
			_placeTimer.Interval = 150;
			_placeTimer.Tick += new EventHandler(OnPlaceTimerTick);
		}

		#region cosmetic properties
		public bool CheckBookLookEnabled { get; set; }
		public bool PaintSortedColumnBackground { get; set; }
		public Color CheckBookEvenRowBackColor { get; set; }
		public Color CheckBookEvenRowForeColor { get; set; }
		public Color CheckBookOddRowBackColor { get; set; }
		public Color CheckBookOddRowForeColor { get; set; }
		public Color HeaderColor { get; set; }
		public ImageList HeaderImageList { get; set; }
		#endregion

		public bool SortingEnabled { get; set; }

		public SortOrder SortOrder
		{
			get { return _sortOrder; }
			set
			{
				_sortOrder = value;
				if (SortingEnabled && Items.Count > 0)
					ApplySort();
			}
		}

		public bool DataLoading
		{
			get { return _dataLoading; }
			set
			{
				if (_dataLoading == value)
					return;
				_dataLoading = value;
				if (DataLoadingChange != null)
					DataLoadingChange(this, EventArgs.Empty);
			}
		}

		protected override void OnColumnClick(ColumnClickEventArgs e)
		{
			if (SortingEnabled)
			{
				if (e.Column == _sortColumn && _sortOrder == SortOrder.Ascending)
					_sortOrder = SortOrder.Descending;
				else
					_sortOrder = SortOrder.Ascending;
				_sortColumn = e.Column;
				ApplySort();
			}
			base.OnColumnClick(e);
		}

		private void ApplySort()
		{
			if (_sortOrder == SortOrder.None)
				return;
			ListViewItemSorter = new SubItemComparer(_sortColumn, _sortOrder);
			Sort();
			UpdateEmbeddedControls();
		}

		/// <summary>Compares one column's text: as numbers when both parse, else as text.</summary>
		private class SubItemComparer : IComparer
		{
			private int _column;
			private SortOrder _order;

			public SubItemComparer(int column, SortOrder order)
			{
				_column = column;
				_order = order;
			}

			public int Compare(object x, object y)
			{
				string a = Text(x as ListViewItem), b = Text(y as ListViewItem);
				double da, db;
				int r;
				if (Double.TryParse(a, NumberStyles.Float, CultureInfo.CurrentCulture, out da)
					&& Double.TryParse(b, NumberStyles.Float, CultureInfo.CurrentCulture, out db))
					r = da.CompareTo(db);
				else
					r = String.Compare(a, b, true, CultureInfo.CurrentCulture);
				return (_order == SortOrder.Descending) ? -r : r;
			}

			private string Text(ListViewItem item)
			{
				if (item == null || _column >= item.SubItems.Count)
					return "";
				return item.SubItems[_column].Text;
			}
		}

		#region embedded controls
		public void AddEmbeddedControl(ListViewItem.ListViewSubItem subItem, Control control)
		{
			if (subItem == null || control == null)
				throw new ArgumentNullException();
			ListViewItem owner = null;
			foreach (ListViewItem item in Items)
			{
				if (item.SubItems.IndexOf(subItem) >= 0)
				{
					owner = item;
					break;
				}
			}
			if (owner == null)
				throw new ArgumentException("The subitem does not belong to this list.", "subItem");
			ListViewEmbeddedControl old = GetEmbeddedControl(subItem);
			if (old != null)
				RemoveEmbeddedControl(subItem, old.Control);
			_embedded.Add(new ListViewEmbeddedControl(control, owner, subItem));
			Controls.Add(control);
			control.BringToFront();
			PlaceControl((ListViewEmbeddedControl)_embedded[_embedded.Count - 1]);
			_placeTimer.Enabled = true;
		}

		/// <summary>The control over this subitem, or null.</summary>
		public ListViewEmbeddedControl GetEmbeddedControl(ListViewItem.ListViewSubItem subItem)
		{
			foreach (ListViewEmbeddedControl ec in _embedded)
			{
				if (ec.SubItem == subItem)
					return ec;
			}
			return null;
		}

		public void RemoveEmbeddedControl(ListViewItem.ListViewSubItem subItem, Control control)
		{
			for (int i = _embedded.Count - 1; i >= 0; i--)
			{
				ListViewEmbeddedControl ec = (ListViewEmbeddedControl)_embedded[i];
				if (ec.SubItem == subItem && ec.Control == control)
				{
					_embedded.RemoveAt(i);
					Controls.Remove(control);
				}
			}
			_placeTimer.Enabled = _embedded.Count > 0;
		}

		public void UpdateEmbeddedControls()
		{
			foreach (ListViewEmbeddedControl ec in _embedded)
				PlaceControl(ec);
		}

		/// <summary>Puts the control over its cell, or hides it when the cell is not in view.</summary>
		private void PlaceControl(ListViewEmbeddedControl ec)
		{
			int col = (ec.Item.ListView == this) ? ec.Item.SubItems.IndexOf(ec.SubItem) : -1;
			if (View != View.Details || col < 0 || col >= Columns.Count || !IsHandleCreated)
			{
				Park(ec.Control);
				return;
			}
			Rectangle row = ec.Item.Bounds;
			int x = row.Left;
			int shown = Columns[col].DisplayIndex;
			foreach (ColumnHeader ch in Columns)
			{
				if (ch.DisplayIndex < shown)
					x += ch.Width;
			}
			Rectangle cell = new Rectangle(x, row.Top, Columns[col].Width, row.Height);
			int top = (TopItem != null) ? TopItem.Bounds.Top : 0;
			if (cell.Top < top || cell.Top >= ClientSize.Height || cell.Width <= 0)
			{
				Park(ec.Control);
				return;
			}
			if (ec.Control.Bounds != cell)
				ec.Control.Bounds = cell;
			if (ec.Control.IsHandleCreated && Visible)
				Raise(ec.Control);
		}

		/// <summary>
		/// Puts the control above the list's own item window, each time it is placed (the timer
		/// places it again while it exists). Under Mono BringToFront alone is not enough: it
		/// restacks a child just below the list's own (implicit) item window, so the control is
		/// raised to the top of its siblings through Mono's XplatUI.SetZOrder as well.
		/// </summary>
		private static void Raise(Control control)
		{
			control.BringToFront();
			if (SetZOrder != null)
				SetZOrder.Invoke(null, new object[] { control.Handle, IntPtr.Zero, true, false });
		}

		// Mono's internal XplatUI.SetZOrder(handle, afterHandle, top, bottom); null under .NET.
		private static readonly System.Reflection.MethodInfo SetZOrder = FindSetZOrder();

		private static System.Reflection.MethodInfo FindSetZOrder()
		{
			Type xplat = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
			return xplat == null ? null : xplat.GetMethod("SetZOrder",
				System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public,
				null, new Type[] { typeof(IntPtr), typeof(IntPtr), typeof(bool), typeof(bool) }, null);
		}

		/// <summary>
		/// Moves a control whose cell is out of view outside the list. It is not hidden: under Mono
		/// a child first shown after the list has scrolled is not drawn.
		/// </summary>
		private static void Park(Control control)
		{
			Point away = new Point(-control.Width - 100, -control.Height - 100);
			if (control.Location != away)
				control.Location = away;
		}

		private void OnPlaceTimerTick(object sender, EventArgs e)
		{
			if (Visible)
				UpdateEmbeddedControls();
		}

		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			if (m.Msg == WM_HSCROLL || m.Msg == WM_VSCROLL || m.Msg == WM_MOUSEWHEEL)
				UpdateEmbeddedControls();
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			UpdateEmbeddedControls();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			UpdateEmbeddedControls();
		}

		protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
		{
			base.OnColumnWidthChanged(e);
			UpdateEmbeddedControls();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				_placeTimer.Dispose();
			base.Dispose(disposing);
		}
		#endregion
	}
}
