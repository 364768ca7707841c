/*
 * Drop-down property editor that lists EnterpriseData.AggregationValues in a ListBox and returns
 * the chosen entry. Double-clicking an item closes the drop-down; if nothing ends up selected, the
 * incoming value is returned unchanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace IxveMex.eADMIT.Editors_v2
{
	public class EAggregationTypeEditor : UITypeEditor
	{
		/// <summary>
		/// Kept in a field so the double-click handler can close the drop-down opened in EditValue.
		/// </summary>
		private IWindowsFormsEditorService edSvc = null;
		private ListBox editor = null;

		public EAggregationTypeEditor()
		{
		}

		public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
		{
			if (context != null && context.Instance != null && provider != null)
			{
				edSvc = (IWindowsFormsEditorService)
					provider.GetService(typeof(IWindowsFormsEditorService));
				if (edSvc != null)
				{
					editor = new ListBox();
					editor.DoubleClick += new EventHandler(editor_DoubleClick);
					for(int ou = 0; ou < EnterpriseData.AggregationValues.Length; ou++)
					{
						editor.Items.Add(EnterpriseData.AggregationValues[ou]);
						// The == on object compares references, so the current value is
						// preselected only when it is the same object as the array entry.
						if(editor.Items[ou] == value)
							editor.SelectedIndex = ou;
					}
					// Blocks until the drop-down closes.
					edSvc.DropDownControl(editor);
					if (editor.SelectedIndex >= 0) 
						return editor.SelectedItem;
					else
						return value;
				}
			}
			return value;
		}
		private void editor_DoubleClick(object sender, EventArgs e)
		{
			edSvc.CloseDropDown();
		}
	}
}
