/*
 * Property-grid drop-down editor for an entity's image key. It lists the entity icon names from
 * CEntityIcons, drawing each name next to its image. EditValue fills an owner-drawn ListBox, uses
 * the list's Text to select the row for the current key, and waits for the drop-down to close. It
 * then returns the list's Text as the new key.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace IxveMex.eADMIT.Editors_v3
{
	public class EntityImageEditor : UITypeEditor 
	{
		private IWindowsFormsEditorService edSvc = null;
		private ListBox editor = null;

		public EntityImageEditor () : base () 
		{
		}

		public override UITypeEditorEditStyle GetEditStyle (ITypeDescriptorContext context ) 
		{
			return UITypeEditorEditStyle.DropDown;
		}

		public override object EditValue (ITypeDescriptorContext context, IServiceProvider provider, object value) 
		{
			if (context != null && context.Instance != null && provider != null) 
			{
				edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				
				if (edSvc != null) 
				{ 
					editor = new ListBox();

					foreach (string name in EntityImageListNames)
					{
						editor.Items.Add(name);
					}

					editor.DrawMode = DrawMode.OwnerDrawFixed;
					editor.DrawItem += new DrawItemEventHandler(DrawListBox);
					editor.DoubleClick += new EventHandler(editor_DoubleClick);
					// Setting Text selects the row whose text matches the current key. value must
					// not be null, or ToString throws.
					editor.Text = value.ToString();

					edSvc.DropDownControl(editor);
					return editor.Text;	
				}
			}

			return value;
		}

		private ArrayList EntityImageListNames
		{
			get
			{
				ArrayList al = new ArrayList();
				foreach (string icon in CEntityIcons.SortedIconNamesArray)
				{
					//only include Entity Icons - ignore all others
					string icUpper = icon.ToUpper(); 
					// Both tests run on the upper-cased name, so they are case-insensitive;
					// "entitydisabled" is excluded just like "EntityDisabled".
					if (icUpper.StartsWith("ENTITY") && (!icUpper.Equals("ENTITYDISABLED")))	
					{
						al.Add(icon);
					}
				}
				return al;
			}
		}

		private void DrawListBox(object sender, DrawItemEventArgs e)
		{
			SolidBrush TextForeBrush = new SolidBrush(editor.ForeColor);
			SolidBrush TextHighlightForeBrush = new SolidBrush(editor.BackColor);

			e.DrawBackground();
			// The text starts 22 pixels in, leaving the left of the row free for the icon drawn at
			// the row's origin.
			e.Graphics.DrawString((string)editor.Items[e.Index],editor.Font, TextForeBrush,20+2, e.Bounds.Y);
			
			int imIdx = CEntityIcons.GetImageListIconIndex(editor.Items[e.Index].ToString());
			e.Graphics.DrawImage(CEntityIcons.EntityImageList.Images[imIdx], new System.Drawing.Point(e.Bounds.X, e.Bounds.Y));

			// On the selected row, the name is drawn a second time in the list's back color over
			// the highlighted background.
			if ((e.State & DrawItemState.Selected) != 0)
				e.Graphics.DrawString(editor.Items[e.Index].ToString(), editor.Font, TextHighlightForeBrush, 20+2, e.Bounds.Y);

			TextForeBrush.Dispose();
			TextHighlightForeBrush.Dispose();
		}

		private void editor_DoubleClick(object sender, EventArgs e)
		{
			edSvc.CloseDropDown();
		}
	}
}
