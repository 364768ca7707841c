namespace IxveMex.eADMIT.Editors_v3
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using IxveMex.eADMIT.Common;

	/// <summary>
	/// A question box for changes applied to several selected items at once: Yes and No, plus
	/// "Yes to All" and "No to All" so the security editors can stop asking for the remaining
	/// items. The answer is read from MessageResponse after ShowDialog; closing the box without
	/// a button leaves Cancel. One box may be shown several times.
	/// </summary>
	public class frmPopUpMessage : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.FlowLayoutPanel pnlButtons;
		private Constants.MessageResponse _messageResponse = Constants.MessageResponse.Cancel;

		/// <summary>
		/// Yes and No buttons; with showToAll also "Yes to All" and "No to All".
		/// </summary>
		public frmPopUpMessage(bool showToAll) : this()
		{
			AddButton("&Yes", Constants.MessageResponse.Yes);
			if (showToAll)
				AddButton("Yes to &All", Constants.MessageResponse.YesToAll);
			Button btnNo = AddButton("&No", Constants.MessageResponse.No);
			if (showToAll)
				AddButton("N&o to All", Constants.MessageResponse.NoToAll);
			this.CancelButton = btnNo;
		}

		/// <summary>
		/// The box without buttons, for a derived box that adds its own.
		/// </summary>
		protected frmPopUpMessage()
		{
			InitializeComponent();
			this.Icon = Constants.APP_ICON;
		}

		private void InitializeComponent()
		{
			this.lblMessage = new System.Windows.Forms.Label();
			this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.Location = new System.Drawing.Point(12, 12);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(360, 60);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.pnlButtons.Size = new System.Drawing.Size(384, 41);
			// 
			// frmPopUpMessage
			// 
			this.ClientSize = new System.Drawing.Size(384, 125);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.pnlButtons);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Name = "frmPopUpMessage";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Adds a button that closes the box with the given answer. Buttons appear left to right
		/// in the order they are added, at the bottom right; the first one is the default.
		/// </summary>
		protected Button AddButton(string text, Constants.MessageResponse response)
		{
			Button btn = new Button();
			btn.Text = text;
			btn.Size = new System.Drawing.Size(85, 23);
			btn.Tag = response;
			btn.DialogResult = DialogResult.OK;
			btn.Click += new EventHandler(btnResponse_Click);
			pnlButtons.Controls.Add(btn);
			// The panel flows right to left, so the newest button goes first to end up rightmost.
			pnlButtons.Controls.SetChildIndex(btn, 0);
			if (this.AcceptButton == null)
				this.AcceptButton = btn;
			return btn;
		}

		private void btnResponse_Click(object sender, EventArgs e)
		{
			_messageResponse = (Constants.MessageResponse)((Button)sender).Tag;
		}

		/// <summary>
		/// Sets the window title and the text for the next ShowDialog, and sizes the box to the
		/// text. The previous answer is forgotten.
		/// </summary>
		public void ShowMessage(string caption, string text)
		{
			_messageResponse = Constants.MessageResponse.Cancel;
			// A box shown again starts on its default button, not on the one last chosen.
			if (this.AcceptButton != null)
				this.ActiveControl = (Control)this.AcceptButton;
			this.Text = caption;
			lblMessage.Text = text;

			Size textSize = TextRenderer.MeasureText(text != null ? text : "", lblMessage.Font);
			int buttonsWidth = pnlButtons.Padding.Horizontal;
			foreach (Control c in pnlButtons.Controls)
				buttonsWidth += c.Width + c.Margin.Horizontal;

			lblMessage.Size = new Size(textSize.Width + 8, textSize.Height + 8);
			this.ClientSize = new Size(
				Math.Max(lblMessage.Width + 24, Math.Max(buttonsWidth, 240)),
				lblMessage.Height + 24 + pnlButtons.Height);
		}

		/// <summary>
		/// The button the user chose in the last ShowDialog; Cancel if the box was closed
		/// otherwise.
		/// </summary>
		public Constants.MessageResponse MessageResponse
		{
			get { return _messageResponse; }
		}
	}
}
