/*
 * Modal property-grid editor that asks for a password twice through two masked wizInputBox
 * dialogs. It returns the trimmed text only when both entries match and are not blank. A cancel, a
 * mismatch or a blank entry returns the property's current value, read through the context's
 * PropertyDescriptor, so the property stays unchanged. A mismatch or a blank entry also shows a
 * message box. Without a context, an instance, a provider or an editor service, the incoming value
 * is returned as is.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using tornenix.archangel;

using IxveMex.eADMIT.Common;

namespace IxveMex.eADMIT.Editors_v1
{
	public class PasswordEditor : UITypeEditor
	{

		private string _className;
		private IWindowsFormsEditorService edSvc = null;
		private wizInputBox editor = null;
		
		public PasswordEditor()
		{
			_className = typeof(PasswordEditor).Name;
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
					// _className is the key used to look up the localized prompt texts in
					// Messages.
					editor = new wizInputBox(Messages.GetString(_className, "EnterPassword"), Messages.GetString(_className, "Password"), "");
					editor.Password = true;
					DialogResult dr = edSvc.ShowDialog(editor);

					if (dr != DialogResult.Cancel) 
					{
						string passwordString1 = editor.InputValue;
						editor = new wizInputBox(Messages.GetString(_className, "EnterPasswordAgain"), Messages.GetString(_className, "Password"), "");
						editor.Password = true;
						DialogResult dr2 = edSvc.ShowDialog(editor);

						if (dr2 != DialogResult.Cancel)
						{
							string passwordString2 = editor.InputValue;

							// The comparison uses the untrimmed text, so "abc" and "abc " count as
							// different, while "abc " entered twice is accepted and stored as
							// "abc".
							if (passwordString2 == passwordString1) 
							{
								if (passwordString1.Trim().Length > 0)
								{
									return passwordString1.Trim();
								}
								else
								{
									MessageBox.Show(Messages.GetString(_className, "ErrorZeroLength"), Messages.GetString(_className, "PasswordError"));
									return context.PropertyDescriptor.GetValue(context.Instance); 
								}
							}
							else
							{
								MessageBox.Show(Messages.GetString(_className, "ErrorNotTheSame"), Messages.GetString(_className, "PasswordError"));
								return context.PropertyDescriptor.GetValue(context.Instance); 
							}
						}
						else
						{
							return context.PropertyDescriptor.GetValue(context.Instance); 
						}
					}
					else
					{
						return context.PropertyDescriptor.GetValue(context.Instance); 
					}
				}
			}
			return value;
		}
	}
}
