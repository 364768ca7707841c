namespace IxveMex.eADMIT.Editors_v3
{
	using System;
	using System.Drawing.Design;
	using System.ComponentModel;
	using System.Windows.Forms.Design;
	using System.Windows.Forms;

	/// <summary>
	/// Implements a Windows Forms property editor for the default group.
	/// </summary>
	public class DefaultGroupEditor : UITypeEditor
	{
		private IWindowsFormsEditorService edSvc = null;
		private ListBox editor = null;

		/// <summary>
		/// Constructor
		/// </summary>
		public DefaultGroupEditor()
		{
		}

		/// <summary>
		/// Indicate the kind of UI this type editor provides. In this case, it 
		/// returns DropDown to indicate a pop-up style that invokes our
		/// control when the DropDownButton is clicked on the PropertyGrid.
		/// </summary>
		/// <param name="context"></param>
		/// <returns></returns>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) 
		{
			return UITypeEditorEditStyle.DropDown;
		}

		/// <summary>
		/// Drops down a ListBox with the user's groups and returns the
		/// selected group.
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
					// Only usable on CUserSecurityPrefs; another instance type throws an invalid
					// cast.
					editor.DataSource = ((CUserSecurityPrefs)context.Instance).UserGroups;
                    editor.DoubleClick+=new EventHandler(editor_DoubleClick);
					// Setting Text preselects the item whose display text matches the current
					// value when one exists.
					editor.Text = value == null ? "" : value.ToString();
					edSvc.DropDownControl(editor);
					// The selected item's text is returned, matched in the DefaultGroup setter
					// against each group's FormattedDisplay.
					return editor.Text;
				}
			}
			return value;
		}

		/// <summary>
		/// Closes the drop-down on double-click so a choice commits without clicking elsewhere.
		/// </summary>
		private void editor_DoubleClick(object sender, EventArgs e)
		{
			// This event will fire on a mouse double click event, 
			// which means they selected a group and want to close
			// the drop down.
			this.edSvc.CloseDropDown();
		}
	}
}
