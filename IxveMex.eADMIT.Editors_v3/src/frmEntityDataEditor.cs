/*
 * Lets the user pick an enterprise entity and edit its instance rows in a grid. The entity list is
 * filled once, from the keys of the server's entity collection. Choosing an entity first lets
 * ConfirmSave deal with unsaved edits to the current instance, then loads the new instance and
 * binds its table to the grid. _instance is the state that the selection handler, ConfirmSave and
 * the Save button all share.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxveMex.eADMIT.Common;

namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// Editor for the instances of an enterprise entity: pick the entity, edit its instance table
	/// in the grid and save the changes through EnterpriseData.
	/// </summary>
	public class frmEntityDataEditor : frmEditor
	{
		private CEServer _eServer;
		private string _className;
		/// <summary>
		/// Null before any entity is chosen and when the server returns no instance data, so both
		/// ConfirmSave and btnSave_Click check it first.
		/// </summary>
		private CInstance _instance;
		private Panel pnlTop;
		private ComboBox cmbEntities;
		private Button btnSave;
		private DataGridEx dgInstances;

		public frmEntityDataEditor(CEServer server)
		{
			_eServer = server;
			_className = this.GetType().Name;
			InitializeComponent();
			this.Icon = Constants.APP_ICON;
			foreach (string name in _eServer.Data.GetEntities().Keys)
				cmbEntities.Items.Add(name);
		}

		private void InitializeComponent()
		{
			this.pnlTop = new Panel();
			this.cmbEntities = new ComboBox();
			this.btnSave = new Button();
			this.dgInstances = new DataGridEx();

			this.pnlTop.Dock = DockStyle.Top;
			this.pnlTop.Height = 34;
			this.cmbEntities.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbEntities.Location = new Point(8, 6);
			this.cmbEntities.Width = 220;
			this.cmbEntities.SelectedIndexChanged += new EventHandler(cmbEntities_SelectedIndexChanged);
			this.btnSave.Text = "&Save";
			this.btnSave.Location = new Point(236, 5);
			this.btnSave.Click += new EventHandler(btnSave_Click);
			this.pnlTop.Controls.AddRange(new Control[] { cmbEntities, btnSave });
			this.dgInstances.Dock = DockStyle.Fill;

			this.Text = "Entity Data";
			this.ClientSize = new Size(600, 400);
			this.Controls.Add(this.dgInstances);
			this.Controls.Add(this.pnlTop);
		}

		private void cmbEntities_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Any pending edits are dealt with before _instance is replaced; if the user cancels,
			// _instance and the grid stay as they were.
			if (!ConfirmSave())
				return;
			RaiseStatusMessage(new CStatusMessageArgs(Messages.GetString(_className, Messages.FRMENTITYDATAEDITOR_LOADINSTANCE_MSG), CStatusMessageArgs.AlertLevels.Normal));
			_instance = _eServer.Data.GetInstances((string)cmbEntities.SelectedItem);
			if (_instance == null)
			{
				// Unbinding the grid keeps the previous entity's rows from staying on screen under
				// the new selection.
				dgInstances.DataSource = null;
				RaiseStatusMessage(new CStatusMessageArgs(Messages.GetString(_className, Messages.FRMENTITYDATAEDITOR_NOINSTANCEDATA_MSG), CStatusMessageArgs.AlertLevels.Warning));
				return;
			}
			dgInstances.DataSource = _instance.GetTable;
		}

		/// <summary>
		/// Offers to save pending changes of the shown entity; false when the user cancels.
		/// </summary>
		private bool ConfirmSave()
		{
			// With nothing loaded or nothing changed there is no prompt, and the caller goes on.
			if (_instance == null || !_instance.HasChanges)
				return true;
			DialogResult dr = MessageBox.Show(this, Messages.GetString(_className, Messages.FRMENTITYDATAEDITOR_CONFIRMSAVE_MSG),
				Messages.GetString(_className, Messages.FRMENTITYDATAEDITOR_CONFIRMSAVE_TITLE), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (dr == DialogResult.Yes)
				_instance.SaveChanges();
			// Answering No also returns true, so the caller replaces _instance without saving it.
			return dr != DialogResult.Cancel;
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			if (_instance != null)
				_instance.SaveChanges();
		}
	}
}
