/*
 * Property-grid drop-down editor that lets the user pick a data frequency from
 * EnterpriseData.DataFrequencyValues. EditValue fills a ListBox with those CFrequencyData entries
 * and preselects the one whose whole-second count equals the current value. It then shows the list
 * through the editor service and returns the chosen entry. The original value is returned when
 * nothing is selected or no editor service is available.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace IxveMex.eADMIT.Editors_v3
{
    /// <summary>
    /// Summary description for EDataFrequencyEditor.
    /// </summary>
    public class EDataFrequencyEditor : UITypeEditor
    { 
        /// <summary>
        /// Kept as a field so the double-click handler can close the drop-down that EditValue
        /// opened.
        /// </summary>
        IWindowsFormsEditorService   edSvc   = null;
        ListBox   editor   = null;

        public EDataFrequencyEditor() : base() { }

        public override UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context )
        {
            return UITypeEditorEditStyle.DropDown;
        }
     
        public override object EditValue( ITypeDescriptorContext context, IServiceProvider provider, 
            object value )
        {
            if( context != null && context.Instance != null && provider != null )
            {
                edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                
                if( edSvc != null )
                {
                    editor = new ListBox();
           
                    // invoke this handler with double-click
                    editor.DoubleClick += new EventHandler( editor_DoubleClick );
           
                    for(int scanRateIdx = 0; scanRateIdx < EnterpriseData.DataFrequencyValues.Length; scanRateIdx++)
                    {
                        editor.Items.Add(EnterpriseData.DataFrequencyValues[scanRateIdx]);
                        // Matches on TotalSeconds rather than reference, so a value built with
                        // CFrequencyData.FromSeconds(60) still selects the 60-second entry. value
                        // must be a CFrequencyData, or the cast throws.
                        if(((CFrequencyData)editor.Items[scanRateIdx]).TotalSeconds == ((CFrequencyData)value).TotalSeconds)
                        {	
                            editor.SelectedIndex = scanRateIdx;
                        }	
                    }

                    // Blocks until the drop-down closes, either by double-click or by the grid
                    // dismissing it.
                    edSvc.DropDownControl( editor );

                    if (editor.SelectedIndex != -1)
                    {
                        return editor.SelectedItem;
                    }
                    else
                    {
                        return value;
                    }
                }
            }
       
            return value;
        }
     
        // event handler for ListBox double-click event
        private void editor_DoubleClick( object sender, EventArgs e ) 
        {
            edSvc.CloseDropDown();
        }
    }
}
