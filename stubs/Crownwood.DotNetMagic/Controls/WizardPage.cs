// Stand-in for the outside library Crownwood.DotNetMagic (wizard pages): only the members
// the eADMIT wizards call, written from how they call them.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.DotNetMagic.Controls
{
	/// <summary>Tri-state button flag: Default leaves the state to the wizard control.</summary>
	public enum Status
	{
		Default,
		Yes,
		No
	}

	/// <summary>Default is a Back/Next/Finish wizard; Controlled is a property sheet with
	/// page tabs and an Update button.</summary>
	public enum Profiles
	{
		Default,
		Controlled
	}

	/// <summary>One page of a WizardControl; its Title and SubTitle show in the header.</summary>
	public class WizardPage : Panel
	{
		private string _title = "";
		private string _subTitle = "";
		private string _captionTitle = "";
		internal WizardControl Owner;

		public string Title
		{
			get { return _title; }
			set { _title = value; if (Owner != null) Owner.PageTextChanged(); }
		}

		public string SubTitle
		{
			get { return _subTitle; }
			set { _subTitle = value; if (Owner != null) Owner.PageTextChanged(); }
		}

		/// <summary>The page's name on its tab; the header falls back to it when Title is empty.</summary>
		public string CaptionTitle
		{
			get { return _captionTitle; }
			set { _captionTitle = value; if (Owner != null) Owner.PageTextChanged(); }
		}

		/// <summary>True while this page is the one shown; setting true shows it.</summary>
		public bool Selected
		{
			get { return Owner != null && Owner.SelectedIndex == Owner.WizardPages.IndexOf(this); }
			set { if (value && Owner != null) Owner.SelectedIndex = Owner.WizardPages.IndexOf(this); }
		}

		// Cosmetic settings the designer code assigns; the stand-in does not draw them.
		public bool FullPage { get; set; }
		public int ImageIndex { get; set; }
		public string ToolTipText { get; set; }
		public string ToolTip { get; set; }
		public Color InactiveBackColor { get; set; }
		public Color InactiveTextBackColor { get; set; }
		public Color InactiveTextColor { get; set; }
		public Color SelectBackColor { get; set; }
		public Color SelectTextBackColor { get; set; }
		public Color SelectTextColor { get; set; }
	}

	/// <summary>The pages of a WizardControl, in order; adding or removing one updates the control.</summary>
	public class WizardPageCollection : CollectionBase
	{
		private readonly WizardControl _owner;

		internal WizardPageCollection(WizardControl owner)
		{
			_owner = owner;
		}

		public WizardPage this[int index]
		{
			get { return (WizardPage)List[index]; }
		}

		public int Add(WizardPage page)
		{
			return List.Add(page);
		}

		public void AddRange(WizardPage[] pages)
		{
			foreach (WizardPage page in pages)
				Add(page);
		}

		public int IndexOf(WizardPage page)
		{
			return List.IndexOf(page);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			_owner.PageAdded((WizardPage)value);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			_owner.PageRemoved(index, (WizardPage)value);
		}
	}
}
