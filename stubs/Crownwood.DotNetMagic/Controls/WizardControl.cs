// Stand-in for the outside library Crownwood.DotNetMagic (wizard control): only the members
// the eADMIT wizards call, written from how they call them.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.DotNetMagic.Controls
{
	/// <summary>
	/// A header with the page's title, optional page tabs, the selected page, and a trailer
	/// with Help, Update, Back, Next, Finish and Cancel at the bottom right. Designer code may
	/// set SelectedIndex before any page exists; such a value is ignored and the first page
	/// added is shown.
	/// </summary>
	public class WizardControl : UserControl
	{
		public delegate void WizardPageHandler(WizardPage wp, WizardControl wc);

		public event WizardPageHandler WizardPageEnter;
		public event WizardPageHandler WizardPageLeave;
		public event EventHandler FinishClick;
		public event EventHandler UpdateClick;

		private readonly WizardPageCollection _pages;
		private readonly Panel _header = new Panel();
		private readonly Label _titleLabel = new Label();
		private readonly Label _subTitleLabel = new Label();
		private readonly TabControl _tabs = new TabControl();
		private readonly Panel _host = new Panel();
		private readonly Panel _trailer = new Panel();
		private readonly Button _back = new Button(), _next = new Button(), _finish = new Button();
		private readonly Button _cancel = new Button(), _update = new Button(), _help = new Button();
		private int _selected = -1;
		private bool _syncingTabs;
		private string _title = "";
		private bool _pagesVisible;
		private Profiles _profile = Profiles.Default;
		private Status _enableBack, _enableNext, _enableFinish, _enableUpdate, _enableHelp;
		private Status _showBack, _showNext, _showUpdate, _showHelp;

		public WizardControl()
		{
			_pages = new WizardPageCollection(this);

			_titleLabel.Font = new Font(Font, FontStyle.Bold);
			_titleLabel.Height = 20;
			_titleLabel.Dock = DockStyle.Top;
			_subTitleLabel.Padding = new Padding(12, 0, 0, 0);
			_subTitleLabel.Dock = DockStyle.Fill;
			_header.BackColor = SystemColors.Window;
			_header.Padding = new Padding(12, 8, 12, 0);
			_header.Height = 60;
			_header.Dock = DockStyle.Top;
			_header.Controls.AddRange(new Control[] { _subTitleLabel, _titleLabel, Rule(DockStyle.Bottom) });

			_tabs.Height = 24;
			_tabs.Dock = DockStyle.Top;
			_tabs.Visible = false;
			_tabs.SelectedIndexChanged += new EventHandler(Tabs_SelectedIndexChanged);

			_host.Dock = DockStyle.Fill;

			// A right-to-left flow puts Cancel rightmost and closes up behind hidden buttons.
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.FlowDirection = FlowDirection.RightToLeft;
			buttons.Padding = new Padding(0, 8, 6, 0);
			buttons.Dock = DockStyle.Fill;
			SetupButton(buttons, _cancel, "Cancel", null);
			// Added first on Finish, so FinishClick handlers run before the dialog's OnFinishClick.
			SetupButton(buttons, _finish, "Finish", new EventHandler(Finish_Click));
			SetupButton(buttons, _next, "Next >", new EventHandler(Next_Click));
			SetupButton(buttons, _back, "< Back", new EventHandler(Back_Click));
			SetupButton(buttons, _update, "Update", new EventHandler(Update_Click));
			SetupButton(buttons, _help, "Help", null);
			_trailer.Height = 44;
			_trailer.Dock = DockStyle.Bottom;
			_trailer.Controls.AddRange(new Control[] { buttons, Rule(DockStyle.Top) });

			// Docking runs from the last control added: trailer, header, tabs, then the page fills.
			Controls.AddRange(new Control[] { _host, _tabs, _header, _trailer });
			Size = new Size(480, 360);
			ApplyShowFlags();
			UpdateButtons();
		}

		/// <summary>A sunken line between the header or trailer and the page.</summary>
		private static Label Rule(DockStyle dock)
		{
			Label line = new Label();
			line.BorderStyle = BorderStyle.Fixed3D;
			line.Height = 2;
			line.Dock = dock;
			return line;
		}

		private static void SetupButton(Control parent, Button button, string text, EventHandler click)
		{
			button.Text = text;
			button.Size = new Size(75, 23);
			if (click != null)
				button.Click += click;
			parent.Controls.Add(button);
		}

		public WizardPageCollection WizardPages { get { return _pages; } }
		public Panel HeaderPanel { get { return _header; } }
		public Panel TrailerPanel { get { return _trailer; } }
		public Button BackButton { get { return _back; } }
		public Button NextButton { get { return _next; } }
		public Button FinishButton { get { return _finish; } }
		public Button CancelButton { get { return _cancel; } }
		public Button UpdateButton { get { return _update; } }
		public Button HelpButton { get { return _help; } }

		// Cosmetic settings the designer code assigns; the stand-in does not draw them.
		public Image WatermarkImage { get; set; }
		public int ImageIndex { get; set; }
		public ImageList ImageList { get; set; }
		public bool RightToLeftLayout { get; set; }

		/// <summary>Shown in the header when the selected page has no title of its own.</summary>
		public string Title
		{
			get { return _title; }
			set { _title = value; UpdateHeader(); }
		}

		public string ButtonUpdateText
		{
			get { return _update.Text; }
			set { _update.Text = value; }
		}

		/// <summary>Shows a tab per page, so any page can be picked directly.</summary>
		public bool WizardPagesVisible
		{
			get { return _pagesVisible; }
			set { _pagesVisible = value; ApplyShowFlags(); }
		}

		/// <summary>Controlled shows the page tabs and Update, and hides Back, Next and Finish.</summary>
		public Profiles Profile
		{
			get { return _profile; }
			set { _profile = value; ApplyShowFlags(); }
		}

		// Enable flags: Default enables Back after the first page, Next before the last page,
		// Finish on the last page, and Update and Help always.
		public Status EnableBackButton
		{
			get { return _enableBack; }
			set { _enableBack = value; _back.Enabled = Resolve(value, _selected > 0); }
		}

		public Status EnableNextButton
		{
			get { return _enableNext; }
			set { _enableNext = value; _next.Enabled = Resolve(value, _selected < _pages.Count - 1); }
		}

		public Status EnableFinishButton
		{
			get { return _enableFinish; }
			set { _enableFinish = value; _finish.Enabled = Resolve(value, _selected == _pages.Count - 1); }
		}

		public Status EnableUpdateButton
		{
			get { return _enableUpdate; }
			set { _enableUpdate = value; _update.Enabled = Resolve(value, true); }
		}

		public Status EnableHelpButton
		{
			get { return _enableHelp; }
			set { _enableHelp = value; _help.Enabled = Resolve(value, true); }
		}

		// Show flags: Default shows Back and Next, hides Help, and shows Update only in the
		// Controlled profile.
		public Status ShowBackButton
		{
			get { return _showBack; }
			set { _showBack = value; ApplyShowFlags(); }
		}

		public Status ShowNextButton
		{
			get { return _showNext; }
			set { _showNext = value; ApplyShowFlags(); }
		}

		public Status ShowUpdateButton
		{
			get { return _showUpdate; }
			set { _showUpdate = value; ApplyShowFlags(); }
		}

		public Status ShowHelpButton
		{
			get { return _showHelp; }
			set { _showHelp = value; ApplyShowFlags(); }
		}

		/// <summary>
		/// Shows another page: raises WizardPageLeave for the current page, then WizardPageEnter
		/// for the new one after the buttons are set, so Enter handlers can override them. An
		/// index out of range or equal to the current one does nothing.
		/// </summary>
		public int SelectedIndex
		{
			get { return _selected; }
			set
			{
				if (value < 0 || value >= _pages.Count || value == _selected)
					return;
				if (_selected >= 0 && WizardPageLeave != null)
					WizardPageLeave(_pages[_selected], this);
				// A Leave handler may have removed pages.
				ShowPage(Math.Min(value, _pages.Count - 1));
				if (WizardPageEnter != null)
					WizardPageEnter(_pages[_selected], this);
			}
		}

		/// <summary>Designer code may re-dock pages after adding them; every page fills the host.</summary>
		protected override void OnLoad(EventArgs e)
		{
			foreach (WizardPage page in _pages)
				page.Dock = DockStyle.Fill;
			base.OnLoad(e);
		}

		private static bool Resolve(Status status, bool automatic)
		{
			return status == Status.Yes || (status == Status.Default && automatic);
		}

		private void ApplyShowFlags()
		{
			bool controlled = _profile == Profiles.Controlled;
			_back.Visible = Resolve(_showBack, !controlled);
			_next.Visible = Resolve(_showNext, !controlled);
			_finish.Visible = !controlled;
			_update.Visible = Resolve(_showUpdate, controlled);
			_help.Visible = Resolve(_showHelp, false);
			_tabs.Visible = _pagesVisible || controlled;
		}

		private void UpdateButtons()
		{
			EnableBackButton = _enableBack;
			EnableNextButton = _enableNext;
			EnableFinishButton = _enableFinish;
			EnableUpdateButton = _enableUpdate;
			EnableHelpButton = _enableHelp;
		}

		private void UpdateHeader()
		{
			WizardPage page = _selected >= 0 ? _pages[_selected] : null;
			string title = page == null ? "" : page.Title;
			if (String.IsNullOrEmpty(title) && page != null)
				title = page.CaptionTitle;
			_titleLabel.Text = String.IsNullOrEmpty(title) ? _title : title;
			_subTitleLabel.Text = page == null ? "" : page.SubTitle;
		}

		/// <summary>Makes the page at index the visible one, without raising page events.</summary>
		private void ShowPage(int index)
		{
			_selected = index;
			for (int i = 0; i < _pages.Count; i++)
				_pages[i].Visible = i == index;
			UpdateHeader();
			_syncingTabs = true;
			_tabs.SelectedIndex = index;
			_syncingTabs = false;
			UpdateButtons();
		}

		private void RebuildTabs()
		{
			_syncingTabs = true;
			_tabs.TabPages.Clear();
			for (int i = 0; i < _pages.Count; i++)
			{
				string text = _pages[i].CaptionTitle;
				_tabs.TabPages.Add(String.IsNullOrEmpty(text) ? _pages[i].Title : text);
			}
			if (_selected >= 0)
				_tabs.SelectedIndex = _selected;
			_syncingTabs = false;
		}

		internal void PageAdded(WizardPage page)
		{
			page.Owner = this;
			page.Visible = false;
			page.Dock = DockStyle.Fill;
			_host.Controls.Add(page);
			RebuildTabs();
			if (_selected < 0)
			{
				ShowPage(0);
				if (WizardPageEnter != null)
					WizardPageEnter(page, this);
			}
			else
				UpdateButtons();
		}

		internal void PageRemoved(int index, WizardPage page)
		{
			page.Owner = null;
			_host.Controls.Remove(page);
			int selected = index < _selected ? _selected - 1 : Math.Min(_selected, _pages.Count - 1);
			_selected = -1;
			RebuildTabs();
			if (selected >= 0)
				ShowPage(selected);
			else
				UpdateHeader();
		}

		internal void PageTextChanged()
		{
			UpdateHeader();
			RebuildTabs();
		}

		private void Tabs_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_syncingTabs)
				SelectedIndex = _tabs.SelectedIndex;
		}

		private void Back_Click(object sender, EventArgs e)
		{
			SelectedIndex = _selected - 1;
		}

		private void Next_Click(object sender, EventArgs e)
		{
			SelectedIndex = _selected + 1;
		}

		private void Finish_Click(object sender, EventArgs e)
		{
			if (FinishClick != null)
				FinishClick(this, e);
		}

		private void Update_Click(object sender, EventArgs e)
		{
			if (UpdateClick != null)
				UpdateClick(this, e);
		}
	}
}
