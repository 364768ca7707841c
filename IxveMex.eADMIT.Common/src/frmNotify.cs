/*
 * Editor page with a bold caption docked at the top and a message label filling the rest;
 * ShowMessage writes the caption to both the label and the window title.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxveMex.eADMIT.Common
{
	/// <summary>
	/// Plain editor page that shows a caption and a message in place of an editor.
	/// </summary>
	public class frmNotify : frmEditor
	{
		private System.Windows.Forms.Label lblCaption;
		private System.Windows.Forms.Label lblMessage;
		private readonly string _className;

		public frmNotify()
		{
			InitializeComponent();
			// This is the runtime type name, so a subclass reads the default caption under its own
			// name.
			_className = GetType().Name;
		}

		private void InitializeComponent()
		{
			this.lblCaption = new System.Windows.Forms.Label();
			this.lblMessage = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblCaption
			// 
			this.lblCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblCaption.Font = new System.Drawing.Font(this.Font.FontFamily, 12F, System.Drawing.FontStyle.Bold);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Padding = new System.Windows.Forms.Padding(12, 12, 12, 0);
			this.lblCaption.Size = new System.Drawing.Size(400, 44);
			this.lblCaption.TabIndex = 0;
			// 
			// lblMessage
			// 
			this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Padding = new System.Windows.Forms.Padding(12);
			this.lblMessage.TabIndex = 1;
			// 
			// frmNotify
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(400, 300);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.lblCaption);
			this.Name = "frmNotify";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Shows the message under the default caption.
		/// </summary>
		public void ShowMessage(string msg)
		{
			ShowMessage(msg, Messages.GetString(_className, Messages.FRMNOTIFY_MESSAGE));
		}

		public void ShowMessage(string msg, string caption)
		{
			lblCaption.Text = caption;
			lblMessage.Text = msg;
			this.Text = caption;
		}
	}
}
