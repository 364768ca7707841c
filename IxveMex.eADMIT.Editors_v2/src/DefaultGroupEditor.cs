/*
 * Drop-down editor for CUserSecurityPrefs.DefaultGroup. It lists the instance's UserGroups in a
 * ListBox and returns the ListBox text, which the DefaultGroup setter then matches against each
 * group's FormattedDisplay. Double-clicking an item closes the drop-down.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxveMex.eADMIT.Editors_v2
{
	public class DefaultGroupEditor : UITypeEditor
	{

		IWindowsFormsEditorService edSvc = null;
		ListBox editor = null;

		public DefaultGroupEditor()
		{
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		public override Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value)   
		{      
			if (context != null && context.Instance != null && provider != null) 
			{              
				edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if (edSvc != null)
				{
					editor = new ListBox();
					editor.DataSource = ((CUserSecurityPrefs)context.Instance).UserGroups; 
					editor.DoubleClick += new EventHandler(editor_DoubleClick);

					// Setting Text selects the item whose displayed text equals the current value.
					// After the drop-down closes, Text holds the selected item's display text.
					editor.Text = value==null?"":value.ToString();
					edSvc.DropDownControl(editor);

					return editor.Text;
				}
			}  
			// Without a context instance, provider or editor service, the value comes back
			// unchanged.
			return value;
		}  

		private void editor_DoubleClick(object sender, EventArgs e) 
		{
			edSvc.CloseDropDown();
		}
	}
}
