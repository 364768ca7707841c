/*
 * Collects a name, an optional parent and a reportable flag for a new entity, then creates it on
 * the server. The constructor lists every entity name, sorted, after a leading "(none)" entry and
 * preselects the requested parent. OK is enabled only while the trimmed name is not empty.
 * btnOK_Click fills a WmEnterpriseEntity with fixed defaults, wraps it, attaches the chosen parent
 * and calls Entity_Add. On success it sets DialogResult, which closes the dialog; on failure it
 * shows the error and leaves the dialog open so the user can correct the input.
 */
namespace IxveMex.eADMIT.Editors_v3
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;
	using IxveMex.eADMIT.Common;
	using IxveMex.eADMIT.Editors_v3.WebServices.WmEnterpriseMapping;

	/// <summary>
	/// Adds an enterprise entity to the Enterprise Data Model, at the top level or under a
	/// parent entity. On OK the entity is created on the server (EnterpriseData.Entity_Add);
	/// Entity is then the new entity, and stays null when the dialog is cancelled.
	/// </summary>
	public class wizAddEntity : System.Windows.Forms.Form
	{
		/// <summary>
		/// Always the first item, and it marks a top-level entity. btnOK_Click compares the
		/// selection against this text, so an entity with exactly this name would be treated as no
		/// parent.
		/// </summary>
		private const string NO_PARENT = "(none)";
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblParent;
		private System.Windows.Forms.ComboBox cboParent;
		private System.Windows.Forms.CheckBox chkReportable;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private EnterpriseData _eData;
		private CWMEnterpriseEntity _entity = null;

		/// <summary>
		/// The parent starts as entityName (none when empty); another may be chosen.
		/// </summary>
		public wizAddEntity(EnterpriseData eData, string entityName)
		{
			_eData = eData;
			InitializeComponent();
			this.Icon = Constants.APP_ICON;

			ArrayList names = new ArrayList();
			CWMEnterpriseEntityCollection entities = _eData.GetEntities();
			// A null collection leaves "(none)" as the only choice.
			if (entities != null)
			{
				foreach (CWMEnterpriseEntity ent in entities.Values)
					names.Add(ent.Name);
			}
			// The names are sorted before "(none)" is added, so "(none)" stays first in the list.
			names.Sort();
			cboParent.Items.Add(NO_PARENT);
			cboParent.Items.AddRange(names.ToArray());
			// A name that is not in the list, or an empty one, leaves SelectedIndex at -1, so the
			// next line falls back to "(none)".
			cboParent.SelectedItem = entityName;
			if (cboParent.SelectedIndex < 0)
				cboParent.SelectedIndex = 0;
		}

		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblParent = new System.Windows.Forms.Label();
			this.cboParent = new System.Windows.Forms.ComboBox();
			this.chkReportable = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(12, 15);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(100, 18);
			this.lblName.Text = "Entity name:";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(118, 12);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(270, 20);
			this.txtName.TabIndex = 0;
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// lblParent
			// 
			this.lblParent.Location = new System.Drawing.Point(12, 43);
			this.lblParent.Name = "lblParent";
			this.lblParent.Size = new System.Drawing.Size(100, 18);
			this.lblParent.Text = "Parent entity:";
			// 
			// cboParent
			// 
			this.cboParent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboParent.Location = new System.Drawing.Point(118, 40);
			this.cboParent.Name = "cboParent";
			this.cboParent.Size = new System.Drawing.Size(270, 21);
			this.cboParent.TabIndex = 1;
			// 
			// chkReportable
			// 
			this.chkReportable.Checked = true;
			this.chkReportable.Location = new System.Drawing.Point(118, 70);
			this.chkReportable.Name = "chkReportable";
			this.chkReportable.Size = new System.Drawing.Size(150, 20);
			this.chkReportable.TabIndex = 2;
			this.chkReportable.Text = "Reportable";
			// 
			// btnOK
			// 
			this.btnOK.Enabled = false;
			this.btnOK.Location = new System.Drawing.Point(232, 104);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(313, 104);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			// 
			// wizAddEntity
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(400, 139);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblParent);
			this.Controls.Add(this.cboParent);
			this.Controls.Add(this.chkReportable);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Name = "wizAddEntity";
			this.Text = "Add Entity";
			this.ResumeLayout(false);
		}

		private void txtName_TextChanged(object sender, System.EventArgs e)
		{
			// A name made only of whitespace keeps OK disabled. The same trimmed text becomes the
			// entity name.
			btnOK.Enabled = txtName.Text.Trim().Length > 0;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			WmEnterpriseEntity wmee = new WmEnterpriseEntity();
			wmee.entityName = txtName.Text.Trim();
			// An empty parent name is the top-level default.
			wmee.parentEntityName = "";
			wmee.reportable = chkReportable.Checked;
			wmee.defined = false;
			wmee.enabled = true;
			// A new entity starts undefined and enabled, with a retention of 0 days.
			wmee.retentionDays = 0;
			// The first frequency value, in seconds, becomes the default, so a 15-minute entry
			// gives 900. With no values the field keeps its default.
			if (EnterpriseData.DataFrequencyValues != null && EnterpriseData.DataFrequencyValues.Length > 0)
				wmee.dataFrequency = EnterpriseData.DataFrequencyValues[0].TotalSeconds;

			CWMEnterpriseEntity entity = new CWMEnterpriseEntity(wmee);
			// Through "as", no selection gives null, which is handled the same way as "(none)".
			string parentName = cboParent.SelectedItem as string;
			if (parentName != null && parentName != NO_PARENT)
			{
				// Also sets parentEntityName, which the server reads.
				entity.Parent = _eData.GetEntityByName(parentName);
			}

			Cursor.Current = Cursors.WaitCursor;
			try
			{
				// Entity_Add throws for a duplicate name or a server error; the box stays open.
				_entity = _eData.Entity_Add(entity);
			}
			catch (Exception ex)
			{
				_entity = null;
				// The cursor is reset before the error box appears, so the user does not see the
				// wait cursor while reading it.
				Cursor.Current = Cursors.Default;
				Constants.ShowExceptionError(this.Text, ex);
				return;
			}
			Cursor.Current = Cursors.Default;

			// A null result without an exception leaves the dialog open, and Entity stays null.
			if (_entity != null)
				this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// The entity created, or null.
		/// </summary>
		public CWMEnterpriseEntity Entity
		{
			get { return _entity; }
		}
	}
}
