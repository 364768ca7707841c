namespace IxveMex.eADMIT.Editors_v3
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// In-cell editor for an agent type's schedule period (frmAgentDatasources). The edit box
	/// shows the period as TimeSpan.ToString() ("00:15:00", "1.00:00:00"), which is the text the
	/// list reads back and parses with TimeSpan.Parse. A click, Alt+Down or F4 drops down a list
	/// of periods; Up and Down step through it. The caller may make the box read-only so that
	/// only listed periods can be chosen.
	/// </summary>
	public class PeriodSelectionDD : System.Windows.Forms.TextBox
	{
		// The periods offered, in seconds; the current period is added when it is not one of them.
		private static readonly int[] PERIOD_SECONDS = new int[] {
			60, 300, 600, 900, 1800, 3600, 7200, 14400, 21600, 28800, 43200, 86400, 604800 };

		private System.Windows.Forms.ContextMenu cmPeriods;
		private ArrayList _periods = new ArrayList();

		public PeriodSelectionDD(TimeSpan period)
		{
			foreach (int s in PERIOD_SECONDS)
				_periods.Add(new TimeSpan(0, 0, s));
			if (!_periods.Contains(period))
				_periods.Add(period);
			_periods.Sort();

			cmPeriods = new System.Windows.Forms.ContextMenu();
			foreach (TimeSpan ts in _periods)
			{
				MenuItem mi = new MenuItem(FormatPeriod(ts), new EventHandler(mi_Click));
				mi.RadioCheck = true;
				mi.Tag = ts;
				cmPeriods.MenuItems.Add(mi);
			}
			this.ContextMenu = cmPeriods;
			SetPeriod(period);
		}

		/// <summary>
		/// The text box holding the period; it is this control.
		/// </summary>
		public TextBox EditBox
		{
			get { return this; }
		}

		private void SetPeriod(TimeSpan ts)
		{
			this.Text = ts.ToString();
			foreach (MenuItem mi in cmPeriods.MenuItems)
				mi.Checked = ((TimeSpan)mi.Tag) == ts;
			this.SelectAll();
		}

		private void mi_Click(object sender, EventArgs e)
		{
			SetPeriod((TimeSpan)((MenuItem)sender).Tag);
		}

		/// <summary>
		/// The period shown, or -1 when the text is not one of the listed periods.
		/// </summary>
		private int CurrentIndex()
		{
			try
			{
				return _periods.IndexOf(TimeSpan.Parse(this.Text));
			}
			catch
			{
				return -1;
			}
		}

		private void ShowPeriods()
		{
			cmPeriods.Show(this, new Point(0, this.Height));
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left && this.ReadOnly)
				ShowPeriods();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if ((e.KeyCode == Keys.Down && e.Alt) || e.KeyCode == Keys.F4)
			{
				ShowPeriods();
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
			{
				int i = CurrentIndex() + (e.KeyCode == Keys.Up ? -1 : 1);
				if (i >= 0 && i < _periods.Count)
					SetPeriod((TimeSpan)_periods[i]);
				e.Handled = true;
			}
			base.OnKeyDown(e);
		}

		protected override void OnReadOnlyChanged(EventArgs e)
		{
			base.OnReadOnlyChanged(e);
			// Read-only here means "pick from the list", so the box keeps the look of an editable one.
			this.BackColor = SystemColors.Window;
		}

		/// <summary>
		/// "15 minutes", "1 hour", "7 days" and so on, for the drop-down list.
		/// </summary>
		private static string FormatPeriod(TimeSpan ts)
		{
			string unit;
			long count;
			if (ts.TotalSeconds > 0 && ts.TotalSeconds % 86400 == 0)
			{
				count = (long)ts.TotalDays; unit = "day";
			}
			else if (ts.TotalSeconds > 0 && ts.TotalSeconds % 3600 == 0)
			{
				count = (long)ts.TotalHours; unit = "hour";
			}
			else if (ts.TotalSeconds > 0 && ts.TotalSeconds % 60 == 0)
			{
				count = (long)ts.TotalMinutes; unit = "minute";
			}
			else
			{
				return ts.ToString();
			}
			return string.Format("{0} {1}{2}", count, unit, count == 1 ? "" : "s");
		}
	}
}
