/*
 * Builds the add-server dialog from server calls made in the constructor, before the box is shown.
 * LoadServers filters the data sources, asks for their servers and keeps only those with no user
 * data for this user, while LoadRolesAndGroups fills the two default lists. On OK, btnOK_Click
 * adds the user to each checked server in turn. Every server call reports failure through
 * SecurityData.LastServerCallError, so that property is read right after each call, before the
 * next call can change it.
 */
namespace IxveMex.eADMIT.Editors_v3
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;
	using IxveMex.eADMIT.Common;
	using IxveMex.eADMIT.Editors_v3.WebServices.WmLdapApi;

	/// <summary>
	/// Adds a user to more servers, from the user's properties (frmSecurityProp). It lists the
	/// servers of the data sources in use that the user is not on yet; on OK the user is added
	/// to each checked server with the chosen default role and group. SelectedServers then holds
	/// the servers the user was added to, and is empty after Cancel.
	/// </summary>
	public class frmAddServer : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblServers;
		private System.Windows.Forms.CheckedListBox clbServers;
		private System.Windows.Forms.Label lblDefaultRole;
		private System.Windows.Forms.ComboBox cboDefaultRole;
		private System.Windows.Forms.Label lblDefaultGroup;
		private System.Windows.Forms.ComboBox cboDefaultGroup;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private CEServer _eServer;
		private CUser _user;
		private ArrayList _selectedServers = new ArrayList();

		public frmAddServer(CEServer server, CUser user)
		{
			_eServer = server;
			_user = user;
			InitializeComponent();
			this.Icon = Constants.APP_ICON;
			this.Text = "Add Servers - " + _user.FormattedDisplay;

			// The wait cursor covers all the server calls of both loads, which run before the form
			// is shown.
			Cursor.Current = Cursors.WaitCursor;
			LoadServers();
			LoadRolesAndGroups();
			Cursor.Current = Cursors.Default;
		}

		private void InitializeComponent()
		{
			this.lblServers = new System.Windows.Forms.Label();
			this.clbServers = new System.Windows.Forms.CheckedListBox();
			this.lblDefaultRole = new System.Windows.Forms.Label();
			this.cboDefaultRole = new System.Windows.Forms.ComboBox();
			this.lblDefaultGroup = new System.Windows.Forms.Label();
			this.cboDefaultGroup = new System.Windows.Forms.ComboBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblServers
			// 
			this.lblServers.Location = new System.Drawing.Point(12, 12);
			this.lblServers.Name = "lblServers";
			this.lblServers.Size = new System.Drawing.Size(376, 18);
			this.lblServers.Text = "Servers the user is not on yet:";
			// 
			// clbServers
			// 
			this.clbServers.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.clbServers.CheckOnClick = true;
			this.clbServers.IntegralHeight = false;
			this.clbServers.Location = new System.Drawing.Point(12, 33);
			this.clbServers.Name = "clbServers";
			this.clbServers.Size = new System.Drawing.Size(376, 150);
			this.clbServers.TabIndex = 0;
			// 
			// lblDefaultRole
			// 
			this.lblDefaultRole.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.lblDefaultRole.Location = new System.Drawing.Point(12, 197);
			this.lblDefaultRole.Name = "lblDefaultRole";
			this.lblDefaultRole.Size = new System.Drawing.Size(100, 18);
			this.lblDefaultRole.Text = "Default role:";
			// 
			// cboDefaultRole
			// 
			this.cboDefaultRole.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.cboDefaultRole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDefaultRole.Location = new System.Drawing.Point(118, 194);
			this.cboDefaultRole.Name = "cboDefaultRole";
			this.cboDefaultRole.Size = new System.Drawing.Size(270, 21);
			this.cboDefaultRole.TabIndex = 1;
			// 
			// lblDefaultGroup
			// 
			this.lblDefaultGroup.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.lblDefaultGroup.Location = new System.Drawing.Point(12, 225);
			this.lblDefaultGroup.Name = "lblDefaultGroup";
			this.lblDefaultGroup.Size = new System.Drawing.Size(100, 18);
			this.lblDefaultGroup.Text = "Default group:";
			// 
			// cboDefaultGroup
			// 
			this.cboDefaultGroup.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.cboDefaultGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDefaultGroup.Location = new System.Drawing.Point(118, 222);
			this.cboDefaultGroup.Name = "cboDefaultGroup";
			this.cboDefaultGroup.Size = new System.Drawing.Size(270, 21);
			this.cboDefaultGroup.TabIndex = 2;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.Location = new System.Drawing.Point(232, 258);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(313, 258);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			// 
			// frmAddServer
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(400, 293);
			this.Controls.Add(this.lblServers);
			this.Controls.Add(this.clbServers);
			this.Controls.Add(this.lblDefaultRole);
			this.Controls.Add(this.cboDefaultRole);
			this.Controls.Add(this.lblDefaultGroup);
			this.Controls.Add(this.cboDefaultGroup);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(300, 250);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Name = "frmAddServer";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Lists the servers of the data sources in use (the local enterprise server and those
		/// configured on it, none deleted) that the user is not on yet.
		/// </summary>
		private void LoadServers()
		{
			ArrayList alDS = new ArrayList();
			CDatasources cdss = _eServer.DatasourceData.GetDatasources();
			if (cdss != null)
			{
				foreach (CDatasource cds in cdss.Values)
				{
					if (cds.WmDSV.deleted == false && (cds.WmDSV.configuredOnEnterpriseServer || (cds.WmDSV.enterpriseServer && cds.WmDSV.local)))
						alDS.Add(cds);
				}
			}

			ArrayList alWmServer = _eServer.SecurityData.GetDSServers(alDS);
			// An error is shown, but any list that GetDSServers still returns is used.
			if (_eServer.SecurityData.LastServerCallError != null)
			{
				Constants.ShowExceptionError(this.Text, _eServer.SecurityData.LastServerCallError);
			}
			if (alWmServer == null)
				return;

			foreach (CWmServer cwms in alWmServer)
			{
				WmUserData wmData = _eServer.SecurityData.GetUserDataByServer(_user, cwms.WMS);
				// A server is listed only when the lookup succeeded and found no user data. A
				// server whose lookup failed is left out without a message.
				if (_eServer.SecurityData.LastServerCallError == null && wmData == null)
				{
					clbServers.Items.Add(cwms);
				}
			}
		}

		private void LoadRolesAndGroups()
		{
			ArrayList roles = _eServer.SecurityData.GetRoles();
			if (roles != null)
			{
				foreach (CRole r in roles)
					cboDefaultRole.Items.Add(r);
			}
			// The first entry is preselected so OK has a default. With no roles or groups,
			// SelectedItem stays null and OK warns instead.
			if (cboDefaultRole.Items.Count > 0)
				cboDefaultRole.SelectedIndex = 0;

			ArrayList groups = _eServer.SecurityData.GetGroups();
			if (groups != null)
			{
				foreach (CGroup g in groups)
					cboDefaultGroup.Items.Add(g);
			}
			if (cboDefaultGroup.Items.Count > 0)
				cboDefaultGroup.SelectedIndex = 0;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// With nothing checked, the box closes as Cancel without any server call, and
			// SelectedServers stays empty.
			if (clbServers.CheckedItems.Count == 0)
			{
				this.DialogResult = DialogResult.Cancel;
				return;
			}

			CRole defRole = cboDefaultRole.SelectedItem as CRole;
			CGroup defGroup = cboDefaultGroup.SelectedItem as CGroup;
			// Returning without setting DialogResult keeps the dialog open so the user can choose.
			if (defRole == null || defGroup == null)
			{
				MessageBox.Show("Choose a default role and a default group.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			Cursor.Current = Cursors.WaitCursor;
			_selectedServers.Clear();
			foreach (CWmServer cwms in clbServers.CheckedItems)
			{
				_eServer.SecurityData.AddUser(cwms, _user, defRole, defGroup);
				// A failure is shown and that server left out; the other servers are still tried.
				if (_eServer.SecurityData.LastServerCallError != null)
					Constants.ShowExceptionError(this.Text + " - " + cwms.DisplayName, _eServer.SecurityData.LastServerCallError);
				else
					_selectedServers.Add(cwms);
			}
			Cursor.Current = Cursors.Default;

			// The result is OK even when every AddUser call failed; SelectedServers is then empty.
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// The servers (CWmServer) the user was added to.
		/// </summary>
		public ArrayList SelectedServers
		{
			// The list is returned itself, not copied, so later changes through it affect this
			// form's list.
			get { return _selectedServers; }
		}
	}
}
