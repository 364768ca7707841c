// Stand-in for IxveMex.UtilityLibrary.Combos.TreeCombo (outside library IxveMex.UtilityLibrary):
// only the members the eADMIT code calls.
using System;
using System.Windows.Forms;

namespace IxveMex.UtilityLibrary.Combos
{
	/// <summary>A CustomCombo whose drop-down is a TreeView; clicking a node takes its text.</summary>
	public class TreeCombo : CustomCombo
	{
		public class EventArgsTreeDataFill : CustomCombo.EventArgsBindDropDownControl
		{
			public EventArgsTreeDataFill(CustomCombo combo, Form dropDownForm, Control bindedControl) :
				base(combo, dropDownForm, bindedControl)
			{
			}
		}

		public delegate void FillTreeByDataHandler(object sender, EventArgsTreeDataFill e);

		public event FillTreeByDataHandler DataFill;
		public event EventHandler DropDownHided;

		private TreeView m_tree = null;
		private ImageList m_imageList = null;

		public TreeCombo()
		{
			TreeDropDown = new TreeView();
		}

		public TreeView TreeDropDown
		{
			get { return m_tree; }
			set
			{
				if (m_tree != null)
				{
					m_tree.NodeMouseClick -= new TreeNodeMouseClickEventHandler(OnTreeNodeMouseClick);
					m_tree.KeyDown -= new KeyEventHandler(OnDropDownControlKeyDown);
					if (m_tree.Parent == m_dropDownForm)
						m_dropDownForm.Controls.Remove(m_tree);
				}
				m_tree = value;
				if (m_tree != null)
				{
					m_tree.NodeMouseClick += new TreeNodeMouseClickEventHandler(OnTreeNodeMouseClick);
					m_tree.HideSelection = false;
					if (m_imageList != null)
						m_tree.ImageList = m_imageList;
				}
				m_ctrlBinded = m_tree;
				m_bControlBinded = false;
			}
		}

		public ImageList TreeImageList
		{
			get { return m_imageList; }
			set
			{
				m_imageList = value;
				if (m_tree != null && value != null)
					m_tree.ImageList = value;
			}
		}

		protected override void OnDropDownControlBinding(CustomCombo.EventArgsBindDropDownControl e)
		{
			base.OnDropDownControlBinding(e);
			if (DataFill != null)
				DataFill(this, new EventArgsTreeDataFill(this, e.DropDownForm, e.BindedControl));
		}

		protected override void HideDropDownForm()
		{
			bool shown = m_dropDownForm.Visible;
			base.HideDropDownForm();
			if (shown && DropDownHided != null)
				DropDownHided(this, EventArgs.Empty);
		}

		protected override void OnDropDownControlKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter && m_tree != null && m_tree.SelectedNode != null)
				Value = m_tree.SelectedNode.Text;
			base.OnDropDownControlKeyDown(sender, e);
		}

		private void OnTreeNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			if (e.Button != MouseButtons.Left || !e.Node.Bounds.Contains(e.X, e.Y))
				return;
			m_tree.SelectedNode = e.Node;
			Value = e.Node.Text;
			HideDropDownForm();
		}

		public TreeNode FindNodeByText(string text)
		{
			return (m_tree != null) ? FindNodeByText(m_tree.Nodes, text) : null;
		}

		/// <summary>Depth-first search for the first node whose text equals text.</summary>
		public static TreeNode FindNodeByText(TreeNodeCollection nodes, string text)
		{
			foreach (TreeNode node in nodes)
			{
				if (node.Text == text)
					return node;
				TreeNode found = FindNodeByText(node.Nodes, text);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>Depth-first search for the first node whose Tag equals tag.</summary>
		public static TreeNode FindNodeByTag(TreeNodeCollection nodes, object tag)
		{
			foreach (TreeNode node in nodes)
			{
				if (node.Tag != null && node.Tag.Equals(tag))
					return node;
				TreeNode found = FindNodeByTag(node.Nodes, tag);
				if (found != null)
					return found;
			}
			return null;
		}
	}
}
