/*
 * Drop-down property-grid editor that lists EnterpriseData.AggregationValues in a list box and
 * returns the chosen entry. A double-click closes the drop-down, and closing with nothing selected
 * returns the incoming value.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace IxveMex.eADMIT.Editors_v1
{
	public class EAggregationTypeEditor : UITypeEditor 
	{
		/// <summary>
		/// Kept in a field so editor_DoubleClick can close the drop-down.
		/// </summary>
		IWindowsFormsEditorService edSvc = null;
		ListBox editor = null;

		public EAggregationTypeEditor()
		{
		}

		public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context) 
		{
			return UITypeEditorEditStyle.DropDown;
		}

		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value) 
		{
			if (context!= null && context.Instance != null && provider != null) 
			{
				edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

				if (edSvc != null) 
				{
					editor = new ListBox ();
					editor.DoubleClick += new EventHandler(editor_DoubleClick);

					for (int i = 0; i < EnterpriseData.AggregationValues.Length; i++)
					{
						editor.Items.Add (EnterpriseData.AggregationValues[i]);

						// This comparison is by reference, so the current value is preselected
						// only when it is the same object as the array entry.
						if (editor.Items[i] == value) 
						{
							editor.SelectedIndex = i;
						}
					}

					// Blocks until the drop-down closes.
					edSvc.DropDownControl(editor);

					if (editor.SelectedIndex >= 0)
					{
						return editor.SelectedItem;
					}
					else 
					{
						return value;
					}
				}
			}
			return value;
		}

		void editor_DoubleClick(object sender, EventArgs e) 
		{
			edSvc.CloseDropDown();
		}
	}
}
