namespace IxveMex.eADMIT.Editors_v3
{
	using System;
	using System.Drawing.Design;
	using System.ComponentModel;
	using System.Windows.Forms.Design;
	using System.Windows.Forms;
	using System.ComponentModel.Design;

	/// <summary>
	/// Implements a Windows Forms property editor for arraylists.
	/// </summary>
	public class PropertyListEditor : UITypeEditor
	{
		private IWindowsFormsEditorService edSvc = null;
		private ListBox editor = null;

		/// <summary>
		/// Constructor
		/// </summary>
		public PropertyListEditor()
		{
		}

		/// <summary>
		/// Indicate the kind of UI this type editor provides. In this case, it 
		/// returns Modal, so the PropertyGrid shows a button that invokes
		/// the editor.
		/// </summary>
		/// <param name="context"></param>
		/// <returns></returns>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) 
		{
			return UITypeEditorEditStyle.Modal;
		}

		/// <summary>
		/// Shows the list in a ListBox control and returns it unchanged.
		/// </summary>
		/// <param name="context"></param>
		/// <param name="provider"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public override Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value) 
		{
			// Access the editor service
			if ((context != null) &&
				(context.Instance != null) &&
				(provider != null))
			{
				edSvc = (IWindowsFormsEditorService)provider.GetService( typeof (IWindowsFormsEditorService)); 
				if (edSvc != null)
				{
					// Create our control.
					editor = new ListBox();
					// The list is shown read-only; nothing selected in the box changes the
					// property.
					editor.DataSource = value;
					// DropDownControl blocks until the drop-down closes despite the Modal edit
					// style.
					edSvc.DropDownControl(editor);
					// The same list instance is returned, so the grid sees no change.
					return value;
				}
			}
			return value;
		}

	}
}
