// Stand-in for IxveMex.UtilityLibrary.Combos.CustomCombo (outside library IxveMex.UtilityLibrary):
// only the members the eADMIT code calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxveMex.UtilityLibrary.Combos
{
	public class EventArgsCloseDropDown : EventArgs
	{
	}

	public class EventArgsEditCustomSize : EventArgs
	{
	}

	public delegate void CloseDropDownHandler(object sender, EventArgsCloseDropDown e);
	public delegate void EditControlResizeHandler(object sender, EventArgsEditCustomSize e);

	/// <summary>
	/// A text box with a drop-down button. The button opens a borderless pop-up form holding the
	/// bound control; subclasses choose that control in OnDropDownControlBinding.
	/// </summary>
	public class CustomCombo : UserControl, IMessageFilter
	{
		public class EventArgsBindDropDownControl : EventArgs
		{
			public EventArgsBindDropDownControl(CustomCombo combo, Form dropDownForm, Control bindedControl)
			{
				Combo = combo;
				DropDownForm = dropDownForm;
				BindedControl = bindedControl;
			}

			public CustomCombo Combo { get; private set; }
			public Form DropDownForm { get; private set; }
			public Control BindedControl { get; set; }
		}

		protected Form m_dropDownForm;
		protected bool m_bControlBinded = false;
		protected Control m_ctrlBinded = null;

		private TextBox m_edit = new TextBox();
		private Button m_button = new Button();
		private int m_lastHide = 0;

		public event CloseDropDownHandler CloseDropDown;
		public event EditControlResizeHandler CustomEditSize;

		public CustomCombo()
		{
			m_dropDownForm = new Form();
			m_dropDownForm.FormBorderStyle = FormBorderStyle.None;
			m_dropDownForm.ShowInTaskbar = false;
			m_dropDownForm.StartPosition = FormStartPosition.Manual;
			m_dropDownForm.ControlBox = false;
			m_dropDownForm.MinimizeBox = false;
			m_dropDownForm.MaximizeBox = false;
			m_dropDownForm.Text = "";
			m_dropDownForm.Size = new Size(250, 200);
			m_dropDownForm.Deactivate += new EventHandler(OnDropDownFormLeave);
			m_dropDownForm.Leave += new EventHandler(OnDropDownFormLeave);

			m_edit.Dock = DockStyle.Fill;
			m_edit.KeyDown += new KeyEventHandler(OnEditKeyDown);
			m_edit.TextChanged += new EventHandler(OnEditTextChanged);
			m_button.Dock = DockStyle.Right;
			m_button.Width = 18;
			m_button.TabStop = false;
			m_button.Click += new EventHandler(OnButtonClick);
			m_button.Paint += new PaintEventHandler(OnButtonPaint);
			Controls.Add(m_edit);
			Controls.Add(m_button);
			Size = new Size(121, 21);
		}

		#region properties
		public override string Text
		{
			get { return m_edit.Text; }
			set { m_edit.Text = value; }
		}

		public string Value
		{
			get { return m_edit.Text; }
			set { m_edit.Text = value; }
		}

		public FormBorderStyle DropDownBorderStyle
		{
			get { return m_dropDownForm.FormBorderStyle; }
			set { m_dropDownForm.FormBorderStyle = value; }
		}

		/// <summary>When set, the drop-down opens inside this control instead of as its own window.</summary>
		public Control DropDownParent { get; set; }

		public Size DropDownSize
		{
			get { return m_dropDownForm.Size; }
			set { m_dropDownForm.Size = value; }
		}

		/// <summary>When true, the drop-down may open above the combo to stay on screen.</summary>
		public bool CanMoveControl { get; set; }

		public bool ReadOnly
		{
			get { return m_edit.ReadOnly; }
			set
			{
				m_edit.ReadOnly = value;
				m_edit.BackColor = SystemColors.Window;
			}
		}

		public HorizontalAlignment TextAlign
		{
			get { return m_edit.TextAlign; }
			set { m_edit.TextAlign = value; }
		}
		#endregion

		#region drop-down
		protected virtual void ShowDropDownForm()
		{
			if (m_dropDownForm.Visible)
				return;
			if (!m_bControlBinded)
				OnDropDownControlBinding(new EventArgsBindDropDownControl(this, m_dropDownForm, m_ctrlBinded));
			if (m_ctrlBinded != null && m_ctrlBinded.Parent != m_dropDownForm)
			{
				m_ctrlBinded.Dock = DockStyle.Fill;
				m_dropDownForm.Controls.Add(m_ctrlBinded);
			}

			Point below = new Point(0, Height);
			if (DropDownParent != null)
			{
				if (m_dropDownForm.TopLevel)
					m_dropDownForm.TopLevel = false;
				m_dropDownForm.Parent = DropDownParent;
				Point p = DropDownParent.PointToClient(PointToScreen(below));
				if (CanMoveControl)
					p.Y = Math.Max(0, Math.Min(p.Y, DropDownParent.ClientSize.Height - m_dropDownForm.Height));
				m_dropDownForm.Location = p;
			}
			else
			{
				if (!m_dropDownForm.TopLevel)
				{
					m_dropDownForm.Parent = null;
					m_dropDownForm.TopLevel = true;
				}
				Form owner = FindForm();
				if (owner != null && owner != m_dropDownForm.Owner)
					m_dropDownForm.Owner = owner;
				Point p = PointToScreen(below);
				Rectangle area = Screen.FromControl(this).WorkingArea;
				if (CanMoveControl && p.Y + m_dropDownForm.Height > area.Bottom)
					p.Y = PointToScreen(Point.Empty).Y - m_dropDownForm.Height;
				m_dropDownForm.Location = p;
			}
			m_dropDownForm.Show();
			m_dropDownForm.BringToFront();
			Application.AddMessageFilter(this);
			if (m_ctrlBinded != null)
				m_ctrlBinded.Focus();
		}

		protected virtual void HideDropDownForm()
		{
			if (!m_dropDownForm.Visible)
				return;
			bool hadFocus = m_dropDownForm.ContainsFocus;
			Application.RemoveMessageFilter(this);
			m_dropDownForm.Hide();
			m_lastHide = Environment.TickCount;
			if (CloseDropDown != null)
				CloseDropDown(this, new EventArgsCloseDropDown());
			if (hadFocus)
				m_edit.Focus();
		}

		/// <summary>Binds e.BindedControl as the drop-down's content.</summary>
		protected virtual void OnDropDownControlBinding(EventArgsBindDropDownControl e)
		{
			m_ctrlBinded = e.BindedControl;
			if (m_ctrlBinded != null)
			{
				m_ctrlBinded.KeyDown -= new KeyEventHandler(OnDropDownControlKeyDown);
				m_ctrlBinded.KeyDown += new KeyEventHandler(OnDropDownControlKeyDown);
			}
			m_bControlBinded = true;
		}

		protected virtual void OnDropDownControlKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
			{
				HideDropDownForm();
				e.Handled = true;
			}
		}

		private void OnDropDownFormLeave(object sender, EventArgs e)
		{
			HideDropDownForm();
		}

		/// <summary>Closes the open drop-down on a mouse press outside it (also when no window manager reports deactivation).</summary>
		public bool PreFilterMessage(ref Message m)
		{
			// WM_LBUTTONDOWN, WM_RBUTTONDOWN, WM_MBUTTONDOWN, WM_NCLBUTTONDOWN, WM_NCRBUTTONDOWN
			if (m.Msg == 0x201 || m.Msg == 0x204 || m.Msg == 0x207 || m.Msg == 0xA1 || m.Msg == 0xA4)
			{
				Control c = Control.FromHandle(m.HWnd);
				// Deferred: the filter list must not change while the filters run.
				if (c != null && c != m_dropDownForm && !m_dropDownForm.Contains(c) && IsHandleCreated)
					BeginInvoke(new MethodInvoker(HideDropDownForm));
			}
			return false;
		}

		private void OnButtonClick(object sender, EventArgs e)
		{
			// A click on the button first deactivates an open drop-down; do not reopen it at once.
			if (unchecked(Environment.TickCount - m_lastHide) < 250)
				return;
			if (m_dropDownForm.Visible)
				HideDropDownForm();
			else
				ShowDropDownForm();
		}
		#endregion

		#region edit box
		protected virtual void OnPrevScrollItems()
		{
		}

		protected virtual void OnNextScrollItems()
		{
		}

		protected virtual void OnValueChanged()
		{
		}

		protected virtual void OnPaintCustomData(PaintEventArgs pevent)
		{
		}

		private void OnEditKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down))
				ShowDropDownForm();
			else if (e.KeyCode == Keys.Up)
				OnPrevScrollItems();
			else if (e.KeyCode == Keys.Down)
				OnNextScrollItems();
			else
				return;
			e.Handled = true;
		}

		private void OnEditTextChanged(object sender, EventArgs e)
		{
			OnValueChanged();
			OnTextChanged(e);
		}

		private void OnButtonPaint(object sender, PaintEventArgs e)
		{
			int cx = m_button.ClientSize.Width / 2, cy = m_button.ClientSize.Height / 2;
			Point[] arrow = { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) };
			e.Graphics.FillPolygon(Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText, arrow);
		}
		#endregion

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			if (CustomEditSize != null)
				CustomEditSize(this, new EventArgsEditCustomSize());
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			OnPaintCustomData(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The bound control may be shared (cached trees and lists): detach it, do not dispose it.
				if (m_ctrlBinded != null && m_ctrlBinded.Parent == m_dropDownForm)
					m_dropDownForm.Controls.Remove(m_ctrlBinded);
				Application.RemoveMessageFilter(this);
				m_dropDownForm.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
