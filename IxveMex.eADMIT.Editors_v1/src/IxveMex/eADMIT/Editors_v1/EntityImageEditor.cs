namespace IxveMex.eADMIT.Editors_v1 {
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using System.Windows.Forms.Design.Behavior;

	using IxveMex.eADMIT.Common;

	/// <summary>
	/// Provides an editor for the ImageKey property.
	/// </summary>
	public class EntityImageEditor : System.Drawing.Design.UITypeEditor {

		private IWindowsFormsEditorService edSvc = null;
		private System.Windows.Forms.ListBox editor = null;

		public EntityImageEditor() {
		}


		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return UITypeEditorEditStyle.DropDown;
		}


		/// <summary>
		/// Fills the drop-down with the entity icon names, preselects the current value by text,
		/// and returns whatever text the list holds when the drop-down closes.
		/// </summary>
		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value) {

			//! Attempt to retrive the required editor service
			//! If this fails, the return the original value. This ensures no data corruption and allows
			//! the user to try again
			if (context != null && context.Instance != null && provider != null) {
				edSvc = (IWindowsFormsEditorService) provider.GetService(typeof(IWindowsFormsEditorService));
				if (edSvc != null) {
					//! Create our instance of the handing control and set its values
					editor = new System.Windows.Forms.ListBox();
					foreach( string item in EntityImageListNames ) {
						editor.Items.Add( item );
					}
					editor.DrawMode = DrawMode.OwnerDrawFixed;
					editor.DrawItem += new DrawItemEventHandler(DrawListBox);
					this.editor.DoubleClick += new System.EventHandler(editor_DoubleClick);
					// A null value leaves the list without a preselected item.
					this.editor.Text = Convert.ToString(value);
					edSvc.DropDownControl(editor);
					return editor.Text;
				}
			}
			return value;
		}

		/// <summary>
		/// Keeps only icon names starting with "ENTITY", case-insensitively, and leaves out
		/// "ENTITYDISABLED".
		/// </summary>
		private ArrayList EntityImageListNames {
			get {
				ArrayList items = new ArrayList();
				foreach( string name in CEntityIcons.SortedIconNamesArray ) {
					string nameUpper = name.ToUpper();
					if(nameUpper.StartsWith("ENTITY") && !nameUpper.Equals("ENTITYDISABLED") ) {
						items.Add( name );
					}
				}
				return items;
			}
		}

		/// <summary>
		/// Draws each item as its icon at the left edge with the name 22 pixels to the right.
		/// </summary>
		private void DrawListBox(object sender,DrawItemEventArgs e) {
			int iconIndex;
			SolidBrush sbTextBrush = new SolidBrush(editor.ForeColor);
			SolidBrush sbBackBrush = new SolidBrush(editor.BackColor);
			//
			// Draw Icons
			e.DrawBackground();
			// Owner-draw can be called with index -1 when the list is empty, and indexing Items
			// would then throw.
			e.Graphics.DrawString((string)editor.Items[e.Index],editor.Font,sbTextBrush,new Point(22,e.Bounds.Y));
			iconIndex = CEntityIcons.GetImageListIconIndex(editor.Items[e.Index].ToString());
			e.Graphics.DrawImage(CEntityIcons.EntityImageList.Images[iconIndex],new Point(e.Bounds.X,e.Bounds.Y));
			if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
			{
				// Selected rows redraw the name in the back colour so it stands out against the
				// highlighted background.
				e.Graphics.DrawString(editor.Items[e.Index].ToString(),editor.Font,sbBackBrush,new Point(22,e.Bounds.Y));
			}
			// Brushes are created on every draw and disposed here to free the GDI handles.
			sbTextBrush.Dispose();
			sbBackBrush.Dispose();
		}

		private void editor_DoubleClick(object sender, System.EventArgs e) {
			edSvc.CloseDropDown();
		}

	}
}
