namespace IxveMex.eADMIT.Editors_v3
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using IxveMex.eADMIT.Common;

	/// <summary>
	/// Find window of the Enterprise Data Model (frmEquivMap): finds the next row of the entity
	/// tree whose name or one of whose mappings contains the text, expands its parents and
	/// selects it. The search starts after the selected row and wraps around.
	/// </summary>
	public class frmSearch : System.Windows.Forms.Form
	{
		private readonly string _className = typeof(frmSearch).Name;
		private System.Windows.Forms.Label lblFind;
		private System.Windows.Forms.TextBox txtFind;
		private System.Windows.Forms.Button btnFindNext;
		private System.Windows.Forms.Button btnClose;
		private TreeListView _searchTree = null;
		private CSearchHelper _searchHelper = null;
		private frmEquivMap _owner;

		public frmSearch(frmEquivMap owner)
		{
			_owner = owner;
			InitializeComponent();
			this.Icon = Constants.APP_ICON;
			// The map starts a new helper for every cell edit; the window follows it.
			if (_owner != null)
				_owner.SearchCriteriaChanged += new frmEquivMap.CSearchCriteriaHandler(owner_SearchCriteriaChanged);
		}

		private void InitializeComponent()
		{
			this.lblFind = new System.Windows.Forms.Label();
			this.txtFind = new System.Windows.Forms.TextBox();
			this.btnFindNext = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblFind
			// 
			this.lblFind.Location = new System.Drawing.Point(12, 15);
			this.lblFind.Name = "lblFind";
			this.lblFind.Size = new System.Drawing.Size(65, 18);
			this.lblFind.Text = "Find what:";
			// 
			// txtFind
			// 
			this.txtFind.Location = new System.Drawing.Point(80, 12);
			this.txtFind.Name = "txtFind";
			this.txtFind.Size = new System.Drawing.Size(268, 20);
			this.txtFind.TabIndex = 0;
			// 
			// btnFindNext
			// 
			this.btnFindNext.Location = new System.Drawing.Point(192, 46);
			this.btnFindNext.Name = "btnFindNext";
			this.btnFindNext.Size = new System.Drawing.Size(75, 23);
			this.btnFindNext.TabIndex = 1;
			this.btnFindNext.Text = "&Find Next";
			this.btnFindNext.Click += new System.EventHandler(this.btnFindNext_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(273, 46);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// frmSearch
			// 
			this.AcceptButton = this.btnFindNext;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(360, 81);
			this.Controls.Add(this.lblFind);
			this.Controls.Add(this.txtFind);
			this.Controls.Add(this.btnFindNext);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Name = "frmSearch";
			this.Text = "Search";
			this.ResumeLayout(false);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && _owner != null)
			{
				_owner.SearchCriteriaChanged -= new frmEquivMap.CSearchCriteriaHandler(owner_SearchCriteriaChanged);
				_owner = null;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The tree searched.
		/// </summary>
		public TreeListView SearchTree
		{
			set { _searchTree = value; }
		}

		/// <summary>
		/// The criteria of the cell being edited in the map; when it names a row, the search
		/// starts after that row.
		/// </summary>
		public CSearchHelper SearchHelper
		{
			set { _searchHelper = value; }
		}

		private void owner_SearchCriteriaChanged(object sender, CSearchCriteriaEventArgs e)
		{
			_searchHelper = e.SearchHelper;
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnFindNext_Click(object sender, System.EventArgs e)
		{
			string text = txtFind.Text.Trim();
			if (text.Length == 0)
			{
				MessageBox.Show(GetText(Messages.FRMSEARCH_EMPTYSEARCHTEXT_MSG, "Enter the text to search for."),
					GetText(Messages.FRMSEARCH_EMPTYSEARCHTEXT_TITLE, this.Text),
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				txtFind.Focus();
				return;
			}
			if (_searchTree == null)
				return;

			// Every row in tree order, collapsed branches included.
			System.Collections.ArrayList rows = new System.Collections.ArrayList();
			AddRows(_searchTree.Items, rows);

			TreeListViewItem start = null;
			if (_searchTree.SelectedItems.Count > 0)
				start = _searchTree.SelectedItems[0];
			else if (_searchHelper != null)
				start = _searchHelper.Item;
			int first = rows.IndexOf(start) + 1;

			TreeListViewItem found = null;
			for (int i = 0; i < rows.Count && found == null; i++)
			{
				TreeListViewItem item = (TreeListViewItem)rows[(first + i) % rows.Count];
				if (Matches(item, text))
					found = item;
			}

			if (found == null)
			{
				string msg = GetText(Messages.FRMSEARCH_SEARCHSTRINGNOTFOUND, "The text \"{0}\" was not found.");
				MessageBox.Show(string.Format(msg, text), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			for (TreeListViewItem p = found.Parent; p != null; p = p.Parent)
				p.Expand();
			((ListView)_searchTree).SelectedItems.Clear();
			found.Selected = true;
			found.EnsureVisible();
			_searchTree.Focus();
		}

		private void AddRows(TreeListViewItemCollection items, System.Collections.ArrayList rows)
		{
			for (int i = 0; i < items.Count; i++)
			{
				rows.Add(items[i]);
				AddRows(items[i].Items, rows);
			}
		}

		/// <summary>
		/// True when the row's name or any of its cells contains the text, ignoring case.
		/// </summary>
		private bool Matches(TreeListViewItem item, string text)
		{
			string find = text.ToLower();
			foreach (ListViewItem.ListViewSubItem si in item.SubItems)
			{
				if (si.Text != null && si.Text.ToLower().IndexOf(find) >= 0)
					return true;
			}
			return false;
		}

		/// <summary>
		/// The message text for a frmSearch key, or the fallback when the table lacks it.
		/// </summary>
		private string GetText(string messageID, string fallback)
		{
			string s = Messages.GetString(_className, messageID);
			return (s == null || s.Length == 0) ? fallback : s;
		}
	}
}
