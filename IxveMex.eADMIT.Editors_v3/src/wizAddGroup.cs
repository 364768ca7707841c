/*
 * Collects and checks a group name, and nothing more. OK and Cancel close the dialog through their
 * own DialogResult values. NewGroup builds its object from the text box at the moment it is read.
 */
namespace IxveMex.eADMIT.Editors_v3
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using IxveMex.eADMIT.Common;
	using IxveMex.eADMIT.Editors_v3.WebServices.WmLdapApi;

	/// <summary>
	/// Asks for the name of a new group. The security editors create the group themselves
	/// (SecurityData.CreateGroup(NewGroup)) when ShowDialog returns anything but Cancel.
	/// </summary>
	public class wizAddGroup : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblGroupName;
		private System.Windows.Forms.TextBox txtGroupName;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private CEServer _eServer;

		public wizAddGroup(CEServer server)
		{
			_eServer = server;
			InitializeComponent();
			this.Icon = Constants.APP_ICON;
			// OK starts disabled, so an empty name cannot be confirmed until something other than
			// blanks is typed.
			btnOK.Enabled = false;
		}

		private void InitializeComponent()
		{
			this.lblGroupName = new System.Windows.Forms.Label();
			this.txtGroupName = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblGroupName
			// 
			this.lblGroupName.Location = new System.Drawing.Point(12, 15);
			this.lblGroupName.Name = "lblGroupName";
			this.lblGroupName.Size = new System.Drawing.Size(80, 18);
			this.lblGroupName.Text = "Group name:";
			// 
			// txtGroupName
			// 
			this.txtGroupName.Location = new System.Drawing.Point(98, 12);
			this.txtGroupName.Name = "txtGroupName";
			this.txtGroupName.Size = new System.Drawing.Size(250, 20);
			this.txtGroupName.TabIndex = 0;
			this.txtGroupName.TextChanged += new System.EventHandler(this.txtGroupName_TextChanged);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(192, 50);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(273, 50);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// wizAddGroup
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(360, 85);
			this.Controls.Add(this.lblGroupName);
			this.Controls.Add(this.txtGroupName);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Name = "wizAddGroup";
			this.Text = "Add Group";
			this.ResumeLayout(false);
		}

		private void txtGroupName_TextChanged(object sender, System.EventArgs e)
		{
			// A blank name cannot be created.
			btnOK.Enabled = txtGroupName.Text.Trim().Length > 0;
		}

		/// <summary>
		/// A new, not system-defined group with the name typed (trimmed).
		/// </summary>
		public CGroup NewGroup
		{
			get
			{
				// Each read builds a new WmGroup and CGroup, so two reads give two separate
				// objects with the same name.
				WmGroup wmg = new WmGroup();
				wmg.groupName = txtGroupName.Text.Trim();
				wmg.systemDefined = false;
				return new CGroup(wmg);
			}
		}
	}
}
