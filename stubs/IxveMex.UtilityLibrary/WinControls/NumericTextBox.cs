// Stand-in for IxveMex.UtilityLibrary.WinControls.NumericTextBox (outside library IxveMex.UtilityLibrary):
// only the members the eADMIT code calls.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace IxveMex.UtilityLibrary.WinControls
{
	/// <summary>
	/// A text box that accepts only numbers and clamps the value into SetRange when it loses focus
	/// or Return ends the edit; with a range, an emptied box gives back the minimum.
	/// </summary>
	public class NumericTextBox : TextBox
	{
		public enum NumEditType { Integer, Double }

		public NumEditType InputType { get; set; } = NumEditType.Integer;

		/// <summary>Width is the minimum, Height the maximum; (-1,-1) means no limit.</summary>
		public Size SetRange { get; set; } = new Size(-1, -1);

		private bool HasRange
		{
			get { return !(SetRange.Width == -1 && SetRange.Height == -1); }
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			char c = e.KeyChar;
			if (!Char.IsControl(c) && !Char.IsDigit(c))
			{
				string dec = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
				bool minus = c == '-' && SelectionStart == 0 && Text.IndexOf('-') < 0 && (!HasRange || SetRange.Width < 0);
				bool point = InputType == NumEditType.Double && dec.IndexOf(c) >= 0 && Text.IndexOf(dec) < 0;
				if (!minus && !point)
					e.Handled = true;
			}
			base.OnKeyPress(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
				Clamp();
			base.OnKeyDown(e);
		}

		protected override void OnLostFocus(EventArgs e)
		{
			Clamp();
			base.OnLostFocus(e);
		}

		private void Clamp()
		{
			if (!HasRange)
				return;
			double v;
			if (!Double.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out v))
				v = SetRange.Width;
			else if (v >= SetRange.Width && v <= SetRange.Height)
				return;
			v = Math.Max(SetRange.Width, Math.Min(SetRange.Height, v));
			Text = v.ToString(CultureInfo.CurrentCulture);
		}
	}
}
