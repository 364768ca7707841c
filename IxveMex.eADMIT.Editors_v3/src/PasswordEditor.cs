namespace IxveMex.eADMIT.Editors_v3
{
	using System;
	using System.Drawing.Design;
	using System.ComponentModel;
	using System.Windows.Forms.Design;
	using System.Windows.Forms;
	using IxveMex.eADMIT.Common;

	/// <summary>
	/// Implements a Windows Forms property editor for passwords.
	/// </summary>
	public class PasswordEditor : UITypeEditor
	{
		private string _className;
		private IWindowsFormsEditorService edSvc = null;
		private wizInputBox editor = null;

		/// <summary>
		/// Constructor
		/// </summary>
		public PasswordEditor()
		{
			this._className = typeof(PasswordEditor).Name;
		}

		/// <summary>
		/// Indicate the kind of UI this type editor provides. In this case, it 
		/// returns Modal to indicate a dialog style that invokes our
		/// input box when the button is clicked on the PropertyGrid.
		/// </summary>
		/// <param name="context"></param>
		/// <returns></returns>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) 
		{
			return UITypeEditorEditStyle.Modal;
		}

		/// <summary>
		/// Asks for the password twice and returns it if both entries match.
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
				// Without the editor service, such as outside a PropertyGrid, the value is
				// returned unchanged.
				edSvc = (IWindowsFormsEditorService)provider.GetService( typeof (IWindowsFormsEditorService)); 
				if (edSvc != null)
				{
					// Create our control.
					editor = new wizInputBox(
						Messages.GetString(_className, "EnterPassword"),
						Messages.GetString(_className, "Password"),
						"");
					editor.Password = true;

					// Any result other than Cancel, including closing the box, counts as
					// confirming the entry.
					if (edSvc.ShowDialog(editor) != DialogResult.Cancel)
					{
						string newVal = editor.InputValue;

						// Create our 2nd time password message box
						editor = new wizInputBox(
							Messages.GetString(_className, "EnterPasswordAgain"),
							Messages.GetString(_className, "Password"),
							"");
						editor.Password = true;

						// A second entry is required so a mistyped hidden password is not silently
						// accepted.
						if (edSvc.ShowDialog(editor) != DialogResult.Cancel)
						{
							string newVal2 = editor.InputValue;
							// The comparison uses the untrimmed text, so entries differing only in
							// spaces are rejected.
							if(newVal2 == newVal)
							{
								// Leading and trailing blanks are stripped from the stored
								// password; an all-blank entry is refused.
								if(newVal.Trim().Length > 0)
								{
									return newVal.Trim();
								}
								else
								{
									MessageBox.Show(Messages.GetString(_className, "ErrorZeroLength"), Messages.GetString(_className, "PasswordError"));
									// On failure the current property value is returned, so the
									// grid keeps the old password; a null current value throws
									// here.
									return context.PropertyDescriptor.GetValue(context.Instance).ToString();
								}
							}
							else
							{
								MessageBox.Show(Messages.GetString(_className, "ErrorNotTheSame"), Messages.GetString(_className, "PasswordError"));
								return context.PropertyDescriptor.GetValue(context.Instance).ToString();
							}
						}
						else
							return context.PropertyDescriptor.GetValue(context.Instance).ToString();
					}
					else
						return value;
				}
			}
			return value;
		}
	}
}
