/*
 * Collects the properties of a new field in a fixed dialog and sends them to the server in one
 * call. The constructor fills the three drop-down lists from the data object and from static value
 * arrays. The name box's TextChanged handler decides whether OK can be used. btnOK_Click builds a
 * WmEnterpriseField, passes it wrapped in a CWMEnterpriseField to Field_Add, and closes the dialog
 * only when a field comes back, which callers then read through EntityField.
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
	/// Adds a field to an enterprise entity of the Enterprise Data Model. On OK the field is
	/// created on the server (EnterpriseData.Field_Add); EntityField is then the new field, and
	/// stays null when the dialog is cancelled.
	/// </summary>
	public class wizAddField : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblEntity;
		private System.Windows.Forms.ComboBox cboEntity;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblHeading;
		private System.Windows.Forms.TextBox txtHeading;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label lblDataType;
		private System.Windows.Forms.ComboBox cboDataType;
		private System.Windows.Forms.Label lblAggregation;
		private System.Windows.Forms.ComboBox cboAggregation;
		private System.Windows.Forms.CheckBox chkDimension;
		private System.Windows.Forms.CheckBox chkLocal;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private EnterpriseData _eData;
		/// <summary>
		/// Stays null until Field_Add returns a field, and is set back to null when the call
		/// throws.
		/// </summary>
		private CWMEnterpriseField _entityField = null;

		/// <summary>
		/// The entity the field is added to starts as entityName; another may be chosen.
		/// </summary>
		public wizAddField(EnterpriseData eData, string entityName)
		{
			_eData = eData;
			InitializeComponent();
			this.Icon = Constants.APP_ICON;

			// Names are sorted before AddRange so the list shows alphabetically; a null entity
			// collection leaves the list empty and OK can never be enabled.
			ArrayList names = new ArrayList();
			CWMEnterpriseEntityCollection entities = _eData.GetEntities();
			if (entities != null)
			{
				foreach (CWMEnterpriseEntity ent in entities.Values)
					names.Add(ent.Name);
			}
			names.Sort();
			cboEntity.Items.AddRange(names.ToArray());
			// With the DropDownList style, a name that is not in the list leaves SelectedIndex at
			// -1, so the next step falls back to the first name in sorted order.
			cboEntity.SelectedItem = entityName;
			if (cboEntity.SelectedIndex < 0 && cboEntity.Items.Count > 0)
				cboEntity.SelectedIndex = 0;

			// A null array leaves its list empty with no selection, and btnOK_Click then sends a
			// null dataType or aggregationType.
			if (EnterpriseData.DataTypeValues != null)
				cboDataType.Items.AddRange(EnterpriseData.DataTypeValues);
			if (cboDataType.Items.Count > 0)
				cboDataType.SelectedIndex = 0;
			if (EnterpriseData.AggregationValues != null)
				cboAggregation.Items.AddRange(EnterpriseData.AggregationValues);
			if (cboAggregation.Items.Count > 0)
				cboAggregation.SelectedIndex = 0;
		}

		private void InitializeComponent()
		{
			this.lblEntity = new System.Windows.Forms.Label();
			this.cboEntity = new System.Windows.Forms.ComboBox();
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblHeading = new System.Windows.Forms.Label();
			this.txtHeading = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.lblDataType = new System.Windows.Forms.Label();
			this.cboDataType = new System.Windows.Forms.ComboBox();
			this.lblAggregation = new System.Windows.Forms.Label();
			this.cboAggregation = new System.Windows.Forms.ComboBox();
			this.chkDimension = new System.Windows.Forms.CheckBox();
			this.chkLocal = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// field rows
			// 
			SetRow(lblEntity, "Entity:", cboEntity, 0);
			SetRow(lblName, "Field name:", txtName, 1);
			SetRow(lblHeading, "Heading:", txtHeading, 2);
			SetRow(lblDescription, "Description:", txtDescription, 3);
			SetRow(lblDataType, "Data type:", cboDataType, 4);
			SetRow(lblAggregation, "Aggregation:", cboAggregation, 5);
			this.cboEntity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAggregation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// chkDimension
			// 
			this.chkDimension.Location = new System.Drawing.Point(118, 180);
			this.chkDimension.Name = "chkDimension";
			this.chkDimension.Size = new System.Drawing.Size(120, 20);
			this.chkDimension.TabIndex = 6;
			this.chkDimension.Text = "Dimension";
			// 
			// chkLocal
			// 
			this.chkLocal.Location = new System.Drawing.Point(248, 180);
			this.chkLocal.Name = "chkLocal";
			this.chkLocal.Size = new System.Drawing.Size(120, 20);
			this.chkLocal.TabIndex = 7;
			this.chkLocal.Text = "Local";
			// 
			// btnOK
			// 
			this.btnOK.Enabled = false;
			this.btnOK.Location = new System.Drawing.Point(232, 214);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(313, 214);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "Cancel";
			// 
			// wizAddField
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(400, 249);
			this.Controls.Add(this.chkDimension);
			this.Controls.Add(this.chkLocal);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Name = "wizAddField";
			this.Text = "Add Field";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Places a label and its field on row <paramref name="row"/> of the label/field grid.
		/// </summary>
		private void SetRow(Label lbl, string text, Control field, int row)
		{
			// Rows are 28 pixels apart, so row 3 gives y = 12 + 84 = 96. The label sits 3 pixels
			// lower to line up with the 21-pixel field, and TabIndex 0 to 5 follows the rows
			// before the check boxes and buttons at 6 to 9.
			int y = 12 + row * 28;
			lbl.Location = new Point(12, y + 3);
			lbl.Size = new Size(100, 18);
			lbl.Text = text;
			field.Location = new Point(118, y);
			field.Size = new Size(270, 21);
			field.TabIndex = row;
			this.Controls.Add(lbl);
			this.Controls.Add(field);
		}

		private void txtName_TextChanged(object sender, System.EventArgs e)
		{
			// Only edits to the name re-check this, because the entity list has no change handler.
			btnOK.Enabled = txtName.Text.Trim().Length > 0 && cboEntity.SelectedIndex >= 0;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			string name = txtName.Text.Trim();

			WmEnterpriseField wmef = new WmEnterpriseField();
			wmef.entityName = cboEntity.SelectedItem as string;
			wmef.fieldName = name;
			// A blank heading falls back to the trimmed name, so "Cost " with an empty heading
			// gives heading1 "Cost".
			wmef.heading1 = txtHeading.Text.Trim().Length > 0 ? txtHeading.Text.Trim() : name;
			wmef.heading2 = "";
			wmef.description = txtDescription.Text.Trim();
			wmef.dataType = cboDataType.SelectedItem as string;
			wmef.aggregationType = cboAggregation.SelectedItem as string;
			wmef.dimension = chkDimension.Checked;
			wmef.local = chkLocal.Checked;
			wmef.enabled = true;
			wmef.deleted = false;
			wmef.parentKey = false;
			// -1 marks a field that is not part of the entity's key.
			wmef.keyOrdinal = -1;

			// Both the failure path and the success path put the default cursor back.
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				// Field_Add throws for a duplicate name or a server error; the box stays open.
				_entityField = _eData.Field_Add(new CWMEnterpriseField(wmef));
			}
			catch (Exception ex)
			{
				// Returning without setting DialogResult keeps everything the user typed, so the
				// values can be corrected and OK pressed again.
				_entityField = null;
				Cursor.Current = Cursors.Default;
				Constants.ShowExceptionError(this.Text, ex);
				return;
			}
			Cursor.Current = Cursors.Default;

			// btnOK has no DialogResult of its own, so the form closes only here; a null result
			// leaves it open with no message.
			if (_entityField != null)
				this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// The field created, or null.
		/// </summary>
		public CWMEnterpriseField EntityField
		{
			get { return _entityField; }
		}
	}
}
