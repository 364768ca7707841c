/*
 * Modal editor that asks for a password twice in masked input boxes. It returns the password
 * trimmed when both entries match and are not blank. On cancel, a mismatch or a blank entry it
 * returns the property's current value, read through the property descriptor, so the password
 * stays as it was; a mismatch or a blank entry also shows an error message. Prompt and error texts
 * come from Messages, keyed by this class's name.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Windows.Forms;

using IxveMex.eADMIT.Common;

namespace IxveMex.eADMIT.Editors_v2
{
	public class PasswordEditor : UITypeEditor
	{
		IWindowsFormsEditorService edSvc = null;
		wizInputBox editor = null;

		/// <summary>
		/// Class-name key that Messages uses to look up the prompt and error strings.
		/// </summary>
		string _className;

		public PasswordEditor()
		{
			_className = typeof(PasswordEditor).Name;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value)   
		{      
			if (context != null && context.Instance != null && provider != null) 
			{              
				edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if (edSvc != null)
				{
					editor = new wizInputBox(Messages.GetString(_className, "EnterPassword"), Messages.GetString(_className, "Password"), "");
					editor.Password = true;
					DialogResult r = edSvc.ShowDialog(editor);
					if(r != DialogResult.Cancel) 
					{
						string pwd1 = editor.InputValue;

						editor = new wizInputBox(Messages.GetString(_className, "EnterPasswordAgain"), Messages.GetString(_className, "Password"), "");
						editor.Password = true;
						DialogResult r2 = edSvc.ShowDialog(editor);
						if(r2 != DialogResult.Cancel) 
						{
							string pwd2=editor.InputValue;

							// The raw entries are compared, so " abc" and "abc" count as different
							// even though the result is trimmed.
							if(pwd1 == pwd2)
							{

								// An entry of spaces only, such as "   ", trims to length 0 and is
								// rejected.
								if(pwd1.Trim().Length > 0 )
								{	

									return pwd1.Trim();   
								}
								else
								{
									MessageBox.Show(Messages.GetString(_className, "ErrorZeroLength"), Messages.GetString(_className, "PasswordError"));
									// Returning the value read through the descriptor leaves the
									// property unchanged.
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
						return context.PropertyDescriptor.GetValue(context.Instance).ToString();
				}   
			}  

			// Reached when the context, instance, provider or editor service is missing.
			return value;
		}  

	}
}
