namespace IxveMex.eADMIT.Editors_v1 {
	using System;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using System.Windows.Forms.Design.Behavior;

	using IxveMex.eADMIT.Common;

	/// <summary>
	/// Provides an editor for data frequency values.
	/// </summary>
	public class EDataFrequencyEditor : UITypeEditor {

		private IWindowsFormsEditorService edSvc = null;
		private System.Windows.Forms.ListBox editor = null;

		public EDataFrequencyEditor() {
		}


		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return UITypeEditorEditStyle.DropDown;
		}


		/// <summary>
		/// Lists the preset frequencies, selects the one whose whole-second total matches the
		/// current value, and returns the chosen item, or the original value when nothing was
		/// selected.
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
					this.editor.DoubleClick += new System.EventHandler(editor_DoubleClick);
					for(int i=0; i<EnterpriseData.DataFrequencyValues.Length; i++) {
						editor.Items.Add( EnterpriseData.DataFrequencyValues[i] );
						// Only a CFrequencyData value can match; a null or other value
						// leaves the list without a selection.
						if( value is CFrequencyData && ((CFrequencyData)editor.Items[i]).TotalSeconds == ((CFrequencyData)value).TotalSeconds ) {
						editor.SelectedIndex = i;
						}
					}
					edSvc.DropDownControl(editor);
					if(editor.SelectedIndex >= 0) {
						return (CFrequencyData)editor.SelectedItem;
					}
						return value;
				}
			}
			return value;
		}

		private void editor_DoubleClick(object sender, System.EventArgs e) {
			edSvc.CloseDropDown();
		}

	}
}
