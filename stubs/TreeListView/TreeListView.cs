// Stand-in for the outside TreeListView control (assembly System.Windows.Forms.TreeListView).
// Written from how eADMIT calls it (frmAgentDatasources, frmEquivMap, wizUDCPublishing, SearchHelper,
// WMAgentTLVItemComparer): a Details ListView that keeps a tree of TreeListViewItem rows, shows the
// visible ones flattened (owner-drawn indent, +/- marker and icon), expands and collapses them, and
// edits any cell with a caller-supplied editor control. Called members only.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
	public enum TreeListViewExpandMethod { None, EntireItemDbleClick, IconDbleClick }

	public interface ITreeListViewItemComparer : IComparer
	{
		SortOrder SortOrder { get; set; }
		int Column { get; set; }
	}

	public delegate void TreeListViewEventHandler(object sender, TreeListViewEventArgs e);
	public delegate void TreeListViewLabelEditEventHandler(object sender, TreeListViewLabelEditEventArgs e);
	public delegate void TreeListViewBeforeLabelEditEventHandler(object sender, TreeListViewBeforeLabelEditEventArgs e);

	public class TreeListViewEventArgs : EventArgs
	{
		private TreeListViewItem _item;
		public TreeListViewEventArgs(TreeListViewItem item) { _item = item; }
		public TreeListViewItem Item { get { return _item; } }
	}

	public class TreeListViewLabelEditEventArgs : CancelEventArgs
	{
		private TreeListViewItem _item;
		private int _column;
		private string _label;
		public TreeListViewLabelEditEventArgs(TreeListViewItem item, int column, string label)
		{
			_item = item; _column = column; _label = label;
		}
		public TreeListViewItem Item { get { return _item; } }
		public int ColumnIndex { get { return _column; } }
		public string Label { get { return _label; } set { _label = value; } }
	}

	public class TreeListViewBeforeLabelEditEventArgs : TreeListViewLabelEditEventArgs
	{
		private Control _editor;
		public TreeListViewBeforeLabelEditEventArgs(TreeListViewItem item, int column, string label) : base(item, column, label) { }
		/// <summary>Control placed over the cell; null gives a TextBox.</summary>
		public Control Editor { get { return _editor; } set { _editor = value; } }
	}

	/// <summary>Children of a TreeListViewItem, or the roots of a TreeListView; kept sorted by Comparer.</summary>
	public class TreeListViewItemCollection : IEnumerable
	{
		private ArrayList _list = new ArrayList();
		private TreeListView _tree;
		private TreeListViewItem _owner;
		private ITreeListViewItemComparer _comparer;

		internal TreeListViewItemCollection(TreeListView tree) { _tree = tree; }
		internal TreeListViewItemCollection(TreeListViewItem owner) { _owner = owner; }

		internal TreeListViewItem Owner { get { return _owner; } }
		internal TreeListView Tree { get { return _owner != null ? _owner.TreeListView : _tree; } }
		public int Count { get { return _list.Count; } }
		public TreeListViewItem this[int index] { get { return (TreeListViewItem)_list[index]; } }
		public IEnumerator GetEnumerator() { return _list.GetEnumerator(); }

		/// <summary>Sorts this level now and keeps later additions in order.</summary>
		public ITreeListViewItemComparer Comparer
		{
			get { return _comparer; }
			set { _comparer = value; Sort(); Changed(); }
		}

		private IComparer EffectiveComparer
		{
			get { return _comparer != null ? _comparer : (Tree != null ? Tree.Comparer : null); }
		}

		public int Add(TreeListViewItem item)
		{
			if (item.Collection != null)
				item.Collection.Remove(item);
			int index = _list.Count;
			IComparer comparer = EffectiveComparer;
			if (comparer != null)
			{
				index = 0;
				while (index < _list.Count && comparer.Compare(_list[index], item) <= 0)
					index++;
			}
			_list.Insert(index, item);
			item.Collection = this;
			Changed();
			return index;
		}

		public TreeListViewItem Add(string text, int imageIndex)
		{
			TreeListViewItem item = new TreeListViewItem(text, imageIndex);
			Add(item);
			return item;
		}

		public void Clear()
		{
			foreach (TreeListViewItem item in _list)
				item.Collection = null;
			_list.Clear();
			Changed();
		}

		internal void Remove(TreeListViewItem item)
		{
			_list.Remove(item);
			item.Collection = null;
			Changed();
		}

		/// <summary>Stable insertion sort: the callers' comparers are not always consistent.</summary>
		internal void Sort()
		{
			IComparer comparer = EffectiveComparer;
			if (comparer == null)
				return;
			for (int i = 1; i < _list.Count; i++)
			{
				object x = _list[i];
				int j = i;
				for (; j > 0 && comparer.Compare(_list[j - 1], x) > 0; j--)
					_list[j] = _list[j - 1];
				_list[j] = x;
			}
		}

		private void Changed()
		{
			TreeListView tree = Tree;
			if (tree != null)
				tree.SyncItems();
		}
	}

	public class TreeListViewSelectedItemCollection
	{
		private ListView _list;
		internal TreeListViewSelectedItemCollection(ListView list) { _list = list; }
		public int Count { get { return _list.SelectedItems.Count; } }
		public TreeListViewItem this[int index] { get { return (TreeListViewItem)_list.SelectedItems[index]; } }
	}

	public class TreeListViewItem : ListViewItem
	{
		private TreeListViewItemCollection _items;
		private bool _expanded;
		internal TreeListViewItemCollection Collection;

		public TreeListViewItem(string text, int imageIndex) : base(text, imageIndex)
		{
			_items = new TreeListViewItemCollection(this);
		}

		public TreeListViewItemCollection Items { get { return _items; } }
		public TreeListViewItem Parent { get { return Collection == null ? null : Collection.Owner; } }
		public TreeListView TreeListView { get { return Collection == null ? null : Collection.Tree; } }
		public int Level { get { return Parent == null ? 0 : Parent.Level + 1; } }
		internal bool IsExpanded { get { return _expanded; } }

		/// <summary>Shown when every ancestor is expanded.</summary>
		internal bool IsShown { get { return Collection != null && (Parent == null || (Parent._expanded && Parent.IsShown)); } }

		public void Expand() { SetExpanded(true); }

		public void ExpandAll()
		{
			Expand();
			foreach (TreeListViewItem item in _items)
				item.ExpandAll();
		}

		internal void SetExpanded(bool expanded)
		{
			if (_expanded == expanded)
				return;
			_expanded = expanded;
			TreeListView tree = TreeListView;
			if (tree == null)
				return;
			tree.SyncItems();
			if (expanded)
				tree.RaiseAfterExpand(this);
		}

		public bool IsAParentOf(TreeListViewItem item)
		{
			for (TreeListViewItem p = item.Parent; p != null; p = p.Parent)
				if (p == this)
					return true;
			return false;
		}

		public void BeginEdit(int column)
		{
			TreeListView tree = TreeListView;
			if (tree != null)
				tree.BeginCellEdit(this, column);
		}

		public TreeListViewItem NextVisibleItem { get { return TreeListView == null || Index < 0 ? null : TreeListView.ShownAt(Index + 1); } }
		public TreeListViewItem PrevVisibleItem { get { return TreeListView == null || Index < 0 ? null : TreeListView.ShownAt(Index - 1); } }

		/// <summary>First descendant (depth first) whose Tag equals tag; null for a null tag.</summary>
		public TreeListViewItem FindNodeByTag(object tag)
		{
			return FindNodeByTag(_items, tag);
		}

		public static TreeListViewItem FindNodeByTag(TreeListViewItemCollection items, object tag)
		{
			if (tag == null)
				return null;
			foreach (TreeListViewItem item in items)
			{
				if (tag.Equals(item.Tag))
					return item;
				TreeListViewItem found = item.FindNodeByTag(tag);
				if (found != null)
					return found;
			}
			return null;
		}

		public override void Remove()
		{
			if (Collection != null)
				Collection.Remove(this);
		}
	}

	public class TreeListView : ListView
	{
		private const int IndentWidth = 16;
		private TreeListViewItemCollection _items;
		private TreeListViewSelectedItemCollection _selectedItems;
		private ITreeListViewItemComparer _comparer;
		private TreeListViewExpandMethod _expandMethod = TreeListViewExpandMethod.EntireItemDbleClick;
		private bool _labelEdit;
		// The running cell edit, and a click on an already selected row waiting to become one.
		private Control _editor;
		private bool _ownEditor;
		private TreeListViewItem _editItem;
		private int _editColumn;
		private TreeListViewItem _clickItem;
		private int _clickColumn;
		private Timer _clickTimer = new Timer();

		public event TreeListViewEventHandler AfterExpand;
		public new event TreeListViewBeforeLabelEditEventHandler BeforeLabelEdit;
		public new event TreeListViewLabelEditEventHandler AfterLabelEdit;

		public TreeListView()
		{
			_items = new TreeListViewItemCollection(this);
			_selectedItems = new TreeListViewSelectedItemCollection(this);
			View = View.Details;
			FullRowSelect = true;
			OwnerDraw = true;
			// A second click on a selected row edits the cell, unless it turns into a double-click.
			_clickTimer.Interval = SystemInformation.DoubleClickTime;
			_clickTimer.Tick += new EventHandler(ClickTimer_Tick);
		}

		public new TreeListViewItemCollection Items { get { return _items; } }
		public new TreeListViewSelectedItemCollection SelectedItems { get { return _selectedItems; } }
		public TreeListViewExpandMethod ExpandMethod { get { return _expandMethod; } set { _expandMethod = value; } }
		/// <summary>Cell editing on click; the base ListView's own label editing stays off.</summary>
		public new bool LabelEdit { get { return _labelEdit; } set { _labelEdit = value; } }

		public ITreeListViewItemComparer Comparer
		{
			get { return _comparer; }
			set { _comparer = value; SortAll(_items); SyncItems(); }
		}

		private static void SortAll(TreeListViewItemCollection items)
		{
			items.Sort();
			foreach (TreeListViewItem item in items)
				SortAll(item.Items);
		}

		/// <summary>Number of items in the whole tree, shown or not.</summary>
		public int ItemsCount { get { return Flatten(_items, new ArrayList(), false).Count; } }

		/// <summary>Item at a depth-first index over the whole tree.</summary>
		public TreeListViewItem GetTreeListViewItemFromIndex(int index)
		{
			ArrayList all = Flatten(_items, new ArrayList(), false);
			return index >= 0 && index < all.Count ? (TreeListViewItem)all[index] : null;
		}

		private static ArrayList Flatten(TreeListViewItemCollection items, ArrayList list, bool shownOnly)
		{
			foreach (TreeListViewItem item in items)
			{
				list.Add(item);
				if (!shownOnly || item.IsExpanded)
					Flatten(item.Items, list, shownOnly);
			}
			return list;
		}

		/// <summary>Makes the ListView rows the shown tree items, in order, keeping the rows already there.</summary>
		internal void SyncItems()
		{
			ArrayList shown = Flatten(_items, new ArrayList(), true);
			Hashtable keep = new Hashtable();
			foreach (object item in shown)
				keep[item] = null;
			ListViewItemCollection rows = base.Items;
			for (int i = rows.Count - 1; i >= 0; i--)
				if (!keep.ContainsKey(rows[i]))
				{
					rows[i].Selected = false;
					rows.RemoveAt(i);
				}
			for (int i = 0; i < shown.Count; i++)
			{
				ListViewItem item = (ListViewItem)shown[i];
				if (i < rows.Count && rows[i] == item)
					continue;
				if (item.ListView == this)
					rows.Remove(item);
				rows.Insert(i, item);
			}
			Invalidate();
		}

		internal TreeListViewItem ShownAt(int index)
		{
			return index >= 0 && index < base.Items.Count ? (TreeListViewItem)base.Items[index] : null;
		}

		internal void RaiseAfterExpand(TreeListViewItem item)
		{
			if (AfterExpand != null)
				AfterExpand(this, new TreeListViewEventArgs(item));
		}

		/// <summary>Row under the point, anywhere across the columns.</summary>
		public TreeListViewItem GetItemAt(Point p)
		{
			int right = ColumnLeft(Columns.Count);
			foreach (ListViewItem item in base.Items)
			{
				Rectangle r = item.GetBounds(ItemBoundsPortion.Entire);
				if (p.Y >= r.Top && p.Y < r.Bottom && p.X < right)
					return (TreeListViewItem)item;
			}
			return null;
		}

		/// <summary>Index in Columns of the column under the point's x, or -1.</summary>
		public int GetColumnAt(Point p)
		{
			foreach (ColumnHeader ch in Columns)
			{
				int left = ColumnLeft(ch.DisplayIndex);
				if (p.X >= left && p.X < left + ch.Width)
					return ch.Index;
			}
			return -1;
		}

		/// <summary>Client x where the column shown at displayIndex starts (the rows scroll with the header).</summary>
		private int ColumnLeft(int displayIndex)
		{
			int x = base.Items.Count > 0 ? base.Items[0].GetBounds(ItemBoundsPortion.Entire).X : 0;
			foreach (ColumnHeader ch in Columns)
				if (ch.DisplayIndex < displayIndex)
					x += ch.Width;
			return x;
		}

		/// <summary>Width in column 0 taken by the indent, the +/- marker and the icon.</summary>
		private int TreeWidth(TreeListViewItem item)
		{
			int width = (item.Level + 1) * IndentWidth;
			if (SmallImageList != null)
				width += SmallImageList.ImageSize.Width + 2;
			return width;
		}

		private Rectangle CellBounds(TreeListViewItem item, int column)
		{
			Rectangle row = item.GetBounds(ItemBoundsPortion.Entire);
			Rectangle cell = new Rectangle(ColumnLeft(Columns[column].DisplayIndex), row.Y, Columns[column].Width, row.Height);
			if (column == 0)
			{
				cell.X += TreeWidth(item);
				cell.Width -= TreeWidth(item);
			}
			return cell;
		}

		#region Cell editing
		internal void BeginCellEdit(TreeListViewItem item, int column)
		{
			if (!_labelEdit || column < 0 || column >= Columns.Count || item.ListView != this)
				return;
			EndCellEdit(true, false);
			item.EnsureVisible();
			string label = column < item.SubItems.Count ? item.SubItems[column].Text : "";
			TreeListViewBeforeLabelEditEventArgs e = new TreeListViewBeforeLabelEditEventArgs(item, column, label);
			if (BeforeLabelEdit != null)
				BeforeLabelEdit(this, e);
			if (e.Cancel)
				return;
			_ownEditor = e.Editor == null;
			_editor = _ownEditor ? new TextBox() : e.Editor;
			if (_ownEditor)
			{
				_editor.Text = e.Label;
				((TextBox)_editor).TextAlign = Columns[column].TextAlign;
			}
			_editItem = item;
			_editColumn = column;
			_editor.Bounds = CellBounds(item, column);
			Controls.Add(_editor);
			_editor.Visible = true;
			_editor.BringToFront();
			HookEditor(_editor, true);
			_editor.Focus();
		}

		/// <summary>Key events do not bubble, so every control inside a composite editor is hooked.</summary>
		private void HookEditor(Control control, bool hook)
		{
			if (hook)
				control.KeyDown += new KeyEventHandler(Editor_KeyDown);
			else
				control.KeyDown -= new KeyEventHandler(Editor_KeyDown);
			foreach (Control child in control.Controls)
				HookEditor(child, hook);
			if (control != _editor)
				return;
			if (hook)
				control.Leave += new EventHandler(Editor_Leave);
			else
				control.Leave -= new EventHandler(Editor_Leave);
		}

		private void Editor_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
			{
				e.Handled = true;
				EndCellEdit(e.KeyCode == Keys.Enter, true);
			}
		}

		private void Editor_Leave(object sender, EventArgs e)
		{
			EndCellEdit(true, false);
		}

		/// <summary>Removes the editor; on commit raises AfterLabelEdit and writes the label unless cancelled.</summary>
		private void EndCellEdit(bool commit, bool refocus)
		{
			if (_editor == null)
				return;
			Control editor = _editor;
			TreeListViewItem item = _editItem;
			int column = _editColumn;
			_editor = null;
			_editItem = null;
			string label = editor.Text;
			HookEditor(editor, false);
			Controls.Remove(editor);
			if (_ownEditor)
				editor.Dispose();
			if (refocus)
				Focus();
			if (!commit)
				return;
			TreeListViewLabelEditEventArgs e = new TreeListViewLabelEditEventArgs(item, column, label);
			if (AfterLabelEdit != null)
				AfterLabelEdit(this, e);
			if (e.Cancel)
				return;
			while (item.SubItems.Count <= column)
				item.SubItems.Add("");
			item.SubItems[column].Text = e.Label;
		}
		#endregion

		#region Mouse
		protected override void OnMouseDown(MouseEventArgs e)
		{
			_clickTimer.Stop();
			_clickItem = null;
			Point p = new Point(e.X, e.Y);
			TreeListViewItem item = GetItemAt(p);
			int column = GetColumnAt(p);
			if (item != null && e.Button == MouseButtons.Left)
			{
				int x = e.X - ColumnLeft(Columns[0].DisplayIndex);
				bool onMarker = column == 0 && item.Items.Count > 0 && x >= item.Level * IndentWidth && x < (item.Level + 1) * IndentWidth;
				bool onIcon = column == 0 && x >= item.Level * IndentWidth && x < TreeWidth(item);
				bool toggle = _expandMethod != TreeListViewExpandMethod.None && item.Items.Count > 0 &&
					((e.Clicks == 1 && onMarker) ||
					(e.Clicks == 2 && (onIcon || _expandMethod == TreeListViewExpandMethod.EntireItemDbleClick)));
				if (toggle)
					item.SetExpanded(!item.IsExpanded);
				else if (e.Clicks == 1 && _labelEdit && item.Selected && base.SelectedItems.Count == 1)
				{
					_clickItem = item;
					_clickColumn = column;
				}
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (_clickItem != null && _editor == null && GetItemAt(new Point(e.X, e.Y)) == _clickItem)
				_clickTimer.Start();
		}

		private void ClickTimer_Tick(object sender, EventArgs e)
		{
			_clickTimer.Stop();
			TreeListViewItem item = _clickItem;
			_clickItem = null;
			if (item != null && _editor == null)
				item.BeginEdit(_clickColumn);
		}
		#endregion

		#region Drawing
		/// <summary>
		/// Columns added while the list was hidden (a tab not shown yet) leave the header blank
		/// under Mono until a resize: lay the list out and draw it again once it is shown.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible && IsHandleCreated)
			{
				BeginUpdate();
				EndUpdate();
			}
		}

		protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
		{
			e.DrawDefault = true;
			base.OnDrawColumnHeader(e);
		}

		protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
		{
			TreeListViewItem item = (TreeListViewItem)e.Item;
			Rectangle r = new Rectangle(ColumnLeft(Columns[e.ColumnIndex].DisplayIndex), e.Bounds.Y, Columns[e.ColumnIndex].Width, e.Bounds.Height);
			bool selected = item.Selected && (!HideSelection || ContainsFocus);
			Color back = e.ColumnIndex == 0 || e.SubItem.BackColor.IsEmpty ? item.BackColor : e.SubItem.BackColor;
			Color fore = e.ColumnIndex == 0 || e.SubItem.ForeColor.IsEmpty ? item.ForeColor : e.SubItem.ForeColor;
			if (selected)
			{
				back = SystemColors.Highlight;
				fore = SystemColors.HighlightText;
			}
			using (SolidBrush brush = new SolidBrush(back))
				e.Graphics.FillRectangle(brush, r);
			TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
			if (e.ColumnIndex == 0)
			{
				int x = r.X + item.Level * IndentWidth;
				if (item.Items.Count > 0)
				{
					Rectangle box = new Rectangle(x + 3, r.Y + (r.Height - 9) / 2, 8, 8);
					e.Graphics.FillRectangle(Brushes.White, box);
					e.Graphics.DrawRectangle(Pens.Gray, box);
					e.Graphics.DrawLine(Pens.Black, box.X + 2, box.Y + 4, box.Right - 2, box.Y + 4);
					if (!item.IsExpanded)
						e.Graphics.DrawLine(Pens.Black, box.X + 4, box.Y + 2, box.X + 4, box.Bottom - 2);
				}
				x += IndentWidth;
				if (SmallImageList != null)
				{
					if (item.ImageIndex >= 0 && item.ImageIndex < SmallImageList.Images.Count)
						SmallImageList.Draw(e.Graphics, x, r.Y + (r.Height - SmallImageList.ImageSize.Height) / 2, item.ImageIndex);
					x += SmallImageList.ImageSize.Width + 2;
				}
				r = new Rectangle(x, r.Y, r.Right - x, r.Height);
			}
			else if (Columns[e.ColumnIndex].TextAlign == HorizontalAlignment.Right)
				flags |= TextFormatFlags.Right;
			else if (Columns[e.ColumnIndex].TextAlign == HorizontalAlignment.Center)
				flags |= TextFormatFlags.HorizontalCenter;
			TextRenderer.DrawText(e.Graphics, e.SubItem.Text, Font, r, fore, flags);
		}
		#endregion
	}
}
