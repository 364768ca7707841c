/*
 * Shows a list-valued property in a ListBox opened under the grid and returns the value it was
 * given on every path, so the list is displayed but the property is not reassigned.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxveMex.eADMIT.Editors_v2
{
	public class PropertyListEditor : UITypeEditor
	{

		IWindowsFormsEditorService edSvc = null;
		ListBox editor = null;

		public PropertyListEditor()
		{
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			// Modal style gives the grid an ellipsis button; EditValue then opens the list with
			// DropDownControl.
			return UITypeEditorEditStyle.Modal;
		}

		public override Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value)   
		{      
			if (context != null && context.Instance != null && provider != null) 
			{              
				edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if (edSvc != null)
				{
					editor = new ListBox();
					// ListBox binding needs an IList or IListSource, such as the ArrayList
					// properties this editor is attached to.
					editor.DataSource = value; 
					
					edSvc.DropDownControl(editor);

					return value;
				}
			}  
			return value;
		}  

	}
}
