namespace IxveMex.eADMIT.Editors_v3
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using IxveMex.eADMIT.Common;

	/// <summary>
	/// A one-line input box: a title, a label, a text box and OK/Cancel. Used for passwords
	/// (PasswordEditor) and for module version group names (frmEquivMap).
	/// </summary>
	public class wizInputBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblInput;
		private System.Windows.Forms.TextBox txtInput;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// Builds the box with the window title, the prompt above the text box and the text the
		/// box starts with.
		/// </summary>
		public wizInputBox(string title, string label, string value)
		{
			InitializeComponent();
			this.Icon = Constants.APP_ICON;

			this.Text = title;
			lblInput.Text = label;
			txtInput.Text = value != null ? value : "";
		}

		private void InitializeComponent()
		{
			this.lblInput = new System.Windows.Forms.Label();
			this.txtInput = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblInput
			// 
			this.lblInput.Location = new System.Drawing.Point(12, 12);
			this.lblInput.Name = "lblInput";
			this.lblInput.Size = new System.Drawing.Size(336, 18);
			this.lblInput.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			// 
			// txtInput
			// 
			this.txtInput.Location = new System.Drawing.Point(12, 33);
			this.txtInput.Name = "txtInput";
			this.txtInput.Size = new System.Drawing.Size(336, 20);
			this.txtInput.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtInput.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(192, 68);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(273, 68);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// wizInputBox
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(360, 103);
			this.Controls.Add(this.lblInput);
			this.Controls.Add(this.txtInput);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Name = "wizInputBox";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// When set, the typed characters are hidden.
		/// </summary>
		public bool Password
		{
			set { txtInput.PasswordChar = value ? '*' : '\0'; }
		}

		/// <summary>
		/// The text as typed, untrimmed.
		/// </summary>
		public string InputValue
		{
			get { return txtInput.Text; }
		}
	}
}
