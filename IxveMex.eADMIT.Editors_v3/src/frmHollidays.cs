/*
 * Shows the server's holiday definitions and lets the user add one date or remove the selected
 * ones, all through a single CHolidays object. The list is loaded when the form opens and again
 * after every add or remove, whether or not the server call succeeded. Definitions are handled as
 * plain strings: Add formats the picked date with HOLIDAY_FORMAT and compares it to the listed
 * strings, and Remove sends back the selected strings unchanged. Every error is logged and then
 * shown as a status message instead of a dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxveMex.eADMIT.Common;

namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// Editor for the server's holiday definitions: lists them, adds a chosen date and removes the
	/// selected ones, through CHolidays.
	/// </summary>
	public class frmHollidays : frmEditor
	{
		/// <summary>
		/// The picker shows dates in this format and Add uses it to build the string it sends.
		/// Year-month-day strings with fixed widths sort in date order, so the Array.Sort call in
		/// LoadHolidays lists them chronologically.
		/// </summary>
		public const string HOLIDAY_FORMAT = "yyyy-MM-dd";

		private CEServer _eServer;
		private CHolidays _holidays;
		private string _className;
		private ListBox lbHolidays;
		private DateTimePicker dtpHoliday;
		private Button btnAdd;
		private Button btnRemove;
		private Panel pnlTop;

		public frmHollidays(CEServer server)
		{
			_eServer = server;
			_className = this.GetType().Name;
			InitializeComponent();
			this.Icon = Constants.APP_ICON;
			_holidays = new CHolidays(server);
			this.Load += new EventHandler(frmHollidays_Load);
		}

		private void InitializeComponent()
		{
			this.pnlTop = new Panel();
			this.dtpHoliday = new DateTimePicker();
			this.btnAdd = new Button();
			this.btnRemove = new Button();
			this.lbHolidays = new ListBox();

			this.pnlTop.Dock = DockStyle.Top;
			this.pnlTop.Height = 36;
			this.dtpHoliday.Format = DateTimePickerFormat.Custom;
			this.dtpHoliday.CustomFormat = HOLIDAY_FORMAT;
			this.dtpHoliday.Location = new Point(8, 8);
			this.dtpHoliday.Width = 120;
			this.btnAdd.Text = "&Add";
			this.btnAdd.Location = new Point(136, 7);
			this.btnAdd.Click += new EventHandler(btnAdd_Click);
			this.btnRemove.Text = "&Remove";
			this.btnRemove.Location = new Point(216, 7);
			this.btnRemove.Click += new EventHandler(btnRemove_Click);
			this.pnlTop.Controls.AddRange(new Control[] { dtpHoliday, btnAdd, btnRemove });

			this.lbHolidays.Dock = DockStyle.Fill;
			this.lbHolidays.SelectionMode = SelectionMode.MultiExtended;
			this.lbHolidays.IntegralHeight = false;

			this.Text = "Holidays";
			this.ClientSize = new Size(400, 300);
			this.Controls.Add(this.lbHolidays);
			this.Controls.Add(this.pnlTop);
		}

		private void frmHollidays_Load(object sender, EventArgs e)
		{
			LoadHolidays();
		}

		private void LoadHolidays()
		{
			// The list is cleared before the read, so a failed read leaves an empty list instead
			// of stale entries.
			lbHolidays.Items.Clear();
			try
			{
				string[] holidays = _holidays.GetHolidayDefinitions;
				Array.Sort(holidays);
				lbHolidays.Items.AddRange(holidays);
				RaiseStatusMessage(new CStatusMessageArgs(lbHolidays.Items.Count + " holidays", CStatusMessageArgs.AlertLevels.Normal));
			}
			catch (Exception exc)
			{
				ShowError(exc);
			}
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			string day = dtpHoliday.Value.ToString(HOLIDAY_FORMAT);
			// The duplicate check is an exact string match against the loaded list, so it catches
			// only definitions stored in this same format.
			if (lbHolidays.Items.Contains(day))
			{
				RaiseStatusMessage(new CStatusMessageArgs(day + " is already a holiday", CStatusMessageArgs.AlertLevels.Warning));
				return;
			}
			try
			{
				_holidays.AddHolidays(new string[] { day });
			}
			catch (Exception exc)
			{
				ShowError(exc);
			}
			// The list is reloaded even after a failed add, so it shows what the server holds now.
			LoadHolidays();
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			if (lbHolidays.SelectedItems.Count == 0)
				return;
			string[] days = new string[lbHolidays.SelectedItems.Count];
			// Copies the selected list items, which are the definition strings as loaded, into the
			// array passed to RemoveHolidays.
			lbHolidays.SelectedItems.CopyTo(days, 0);
			try
			{
				_holidays.RemoveHolidays(days);
			}
			catch (Exception exc)
			{
				ShowError(exc);
			}
			LoadHolidays();
		}

		private void ShowError(Exception exc)
		{
			// The raw message goes to the diagnostics log, and the localized form of it goes to
			// the status bar.
			CDiagnostics.WriteLine(_className, exc.Message, CDiagnostics.DiagnosticLevel.Error);
			RaiseStatusMessage(new CStatusMessageArgs(Constants.GetMessageFromLocalizedError(exc.Message), CStatusMessageArgs.AlertLevels.Error));
		}
	}
}
