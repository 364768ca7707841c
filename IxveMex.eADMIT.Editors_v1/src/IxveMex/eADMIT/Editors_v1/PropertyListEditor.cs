/*
 * Two property-grid editors built on a ListBox. PropertyListEditor only displays the list it is
 * given and returns that list unchanged, so it shows the list without editing it.
 * DefaultGroupEditor drops down the groups of the CUserSecurityPrefs being edited and returns the
 * list's text. The DefaultGroup setter then matches that text against each group's
 * FormattedDisplay.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace IxveMex.eADMIT.Editors_v1
{
	public class PropertyListEditor : System.Drawing.Design.UITypeEditor
	{
		private IWindowsFormsEditorService edSvc = null;
		private ListBox editor = null;

		public PropertyListEditor()
		{
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}
		
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if ((context != null) && (context.Instance != null) && (provider != null))
			{
				edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

				if (edSvc != null)
				{
					editor = new ListBox();
					editor.DataSource = value;
					edSvc.DropDownControl(editor);
					return value;
				}
			}
			return value;
		}
	}

	public class DefaultGroupEditor : System.Drawing.Design.UITypeEditor
	{
		private IWindowsFormsEditorService edSvc = null;
		private ListBox editor = null;

		public DefaultGroupEditor()
		{
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}
		
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if ((context != null) && (context.Instance != null) && (provider != null))
			{
				edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

				if (edSvc != null)
				{
					editor = new ListBox();
					// The instance must be a CUserSecurityPrefs, or this cast throws
					// InvalidCastException.
					editor.DataSource = ((CUserSecurityPrefs)context.Instance).UserGroups;
					editor.DoubleClick += new EventHandler(editor_DoubleClick);
					// Setting Text selects the item with that text, so closing the drop-down
					// without a new choice returns the same value.
					editor.Text = value == null ? "" : value.ToString();
					edSvc.DropDownControl(editor);
					return editor.Text;
				}
			}
			return value;
		}

		/// <summary>
		/// Closing the drop-down lets DropDownControl return, and the selected item's text is then
		/// returned as the new value.
		/// </summary>
		private void editor_DoubleClick(object sender, EventArgs e)
		{
			edSvc.CloseDropDown();
		}
	}
}
