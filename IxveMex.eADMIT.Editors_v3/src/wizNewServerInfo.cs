/*
 * Holds the server details as plain strings. Callers fill them and read them through properties
 * that trim on read and store on write as given. SystemList supplies suggestions for the editable
 * host-name box. OK and Cancel close through their DialogResult values with no checks in this
 * form, so the port boxes accept any text and the caller handles blank or non-numeric input.
 */
namespace IxveMex.eADMIT.Editors_v3
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;
	using IxveMex.eADMIT.Common;

	/// <summary>
	/// First-run setup: asks for the details of this server when the server reports that it is
	/// not configured yet. CEServer.IsServerConfigured shows it until a server name is given or
	/// the user cancels, and sends the values to initializeSystem.
	/// </summary>
	public class wizNewServerInfo : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.Label lblServerName;
		private System.Windows.Forms.TextBox txtServerName;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label lblHostname;
		private System.Windows.Forms.ComboBox cboHostname;
		private System.Windows.Forms.Label lblFxDSPort;
		private System.Windows.Forms.TextBox txtFxDSPort;
		private System.Windows.Forms.Label lblWmPMAdminPort;
		private System.Windows.Forms.TextBox txtWmPMAdminPort;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public wizNewServerInfo()
		{
			InitializeComponent();
			this.Icon = Constants.APP_ICON;
		}

		private void InitializeComponent()
		{
			this.lblHeader = new System.Windows.Forms.Label();
			this.lblServerName = new System.Windows.Forms.Label();
			this.txtServerName = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.lblHostname = new System.Windows.Forms.Label();
			this.cboHostname = new System.Windows.Forms.ComboBox();
			this.lblFxDSPort = new System.Windows.Forms.Label();
			this.txtFxDSPort = new System.Windows.Forms.TextBox();
			this.lblWmPMAdminPort = new System.Windows.Forms.Label();
			this.txtWmPMAdminPort = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblHeader
			// 
			this.lblHeader.Location = new System.Drawing.Point(12, 12);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(376, 32);
			this.lblHeader.Text = "This server is not configured yet. Enter the details of the server to set it up.";
			// 
			// field rows
			// 
			SetRow(lblServerName, "Server name:", txtServerName, 0);
			SetRow(lblDescription, "Description:", txtDescription, 1);
			SetRow(lblHostname, "Host name:", cboHostname, 2);
			SetRow(lblFxDSPort, "FX data source port:", txtFxDSPort, 3);
			SetRow(lblWmPMAdminPort, "PM admin port:", txtWmPMAdminPort, 4);
			this.cboHostname.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(232, 200);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 10;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(313, 200);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 11;
			this.btnCancel.Text = "Cancel";
			// 
			// wizNewServerInfo
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(400, 235);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Name = "wizNewServerInfo";
			this.Text = "Server Setup";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Places a label and its field on row <paramref name="row"/> of the label/field grid.
		/// </summary>
		private void SetRow(Label lbl, string text, Control field, int row)
		{
			// Rows start at 56 to clear the header label, which ends at 44. Row 4 gives y = 56 +
			// 112 = 168, so that field ends at 189, above the buttons at 200. TabIndex 0 to 4
			// follows the rows, before OK at 10 and Cancel at 11.
			int y = 56 + row * 28;
			lbl.Location = new Point(12, y + 3);
			lbl.Size = new Size(130, 18);
			lbl.Text = text;
			field.Location = new Point(148, y);
			field.Size = new Size(240, 21);
			field.TabIndex = row;
			this.Controls.Add(lbl);
			this.Controls.Add(field);
		}

		/// <summary>
		/// The LDAP systems (CSystem) offered as host names; another name may still be typed.
		/// </summary>
		public ArrayList SystemList
		{
			set
			{
				cboHostname.Items.Clear();
				if (value == null)
					return;
				// Each element is cast to CSystem, so an element of any other type throws
				// InvalidCastException.
				foreach (CSystem sys in value)
				{
					// A system with no name is offered by its host number instead, and one with
					// both values empty is skipped.
					string name = sys.SystemName.Length > 0 ? sys.SystemName : sys.IPHostNumber;
					if (name.Length > 0)
						cboHostname.Items.Add(name);
				}
				// The first entry is picked only when the box has no text, so a name already shown
				// is not replaced.
				if (cboHostname.Text.Length == 0 && cboHostname.Items.Count > 0)
					cboHostname.SelectedIndex = 0;
			}
		}

		public string ServerName
		{
			// The getters trim and the setters store the value untouched, so a value read back may
			// be shorter than the one assigned.
			get { return txtServerName.Text.Trim(); }
			set { txtServerName.Text = value; }
		}

		public string DSDescription
		{
			get { return txtDescription.Text.Trim(); }
			set { txtDescription.Text = value; }
		}

		public string DSHostname
		{
			get { return cboHostname.Text.Trim(); }
			set { cboHostname.Text = value; }
		}

		public string FxDSPort
		{
			get { return txtFxDSPort.Text.Trim(); }
			set { txtFxDSPort.Text = value; }
		}

		public string WmPMAdminPort
		{
			get { return txtWmPMAdminPort.Text.Trim(); }
			set { txtWmPMAdminPort.Text = value; }
		}
	}
}
