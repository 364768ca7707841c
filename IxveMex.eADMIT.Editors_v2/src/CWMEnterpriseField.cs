/*
 * Wraps a WmEnterpriseField record so an editor can show and change it, with attributes on each
 * property driving how a property grid presents it. Each flag setter follows the base-class
 * pattern. It writes the new value into the record, raises FieldChange through OnFieldChange, and
 * then reads the value back from the event arguments, so a handler may replace it. The record
 * comes from a web service object, from an XmlNode, or from Deserialize. Serialize writes it out
 * through one XmlSerializer shared by every instance. IconIndex reads the same flags to pick an
 * image key for the field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using IxveMex.eADMIT.Editors_v2.WebServices.WmEnterpriseMapping;
using IxveMex.eADMIT.Common;

namespace IxveMex.eADMIT.Editors_v2
{
    [GlobalizedObject("IxveMex.eADMIT.Common.Resources.CField")]
    public class CWMEnterpriseField : CWMField
    {
        ///<summary>
        ///Serializer specifically for WmEnterpriseField
        ///</summary>
        private static XmlSerializer _serializer = null;

        #region Constructors

        public CWMEnterpriseField()
        {
            _className = this.GetType().Name;            
        }

        public CWMEnterpriseField(WmEnterpriseField WMEF) : base(WMEF)
        {
            _className = this.GetType().Name;     
        }

        /// <summary>
        /// Creates an empty WmEnterpriseField and has Constants.LoadObjectAsXML fill it from the
        /// node; the implicit base constructor leaves _wmf null, so the record is set only here.
        /// </summary>
        public CWMEnterpriseField(XmlNode efNode)
        {
            _className = this.GetType().Name;     
            _wmf = new WmEnterpriseField();
            Constants.LoadObjectAsXML(efNode, _wmf);
        }

        #endregion

        #region Methods

        private static XmlSerializer Serializer()
        {
            // Every later call returns the instance built on the first call instead of
            // constructing a new serializer for the same type.
            if (_serializer == null) _serializer = new XmlSerializer(typeof(WmEnterpriseField));

            return _serializer;
        }

        ///<summary>
        ///Serializes the referenced WmEnterpriseField use the specified Writer.
        ///</summary>
        public void Serialize(XmlTextWriter writer)
        {
            // A failure is logged to CDiagnostics as an error and not rethrown, so the caller gets
            // no sign that the writer received nothing or only part of the record.
            try
            {
                XmlSerializer serializer = Serializer();
                serializer.Serialize(writer, _wmf);                
            }
            catch (Exception ex)
            {
                CDiagnostics.WriteLine("CWMEnterpriseField.Serialize", ex.Message, CDiagnostics.DiagnosticLevel.Error);                
            }
        }

        ///<summary>
        ///Deserializes the referenced WmEnterpriseField use the specified reader.
        ///</summary>
        public void Deserialize(XmlTextReader reader)
        {
            // Unlike Serialize, nothing is caught here: bad XML or a root of another type throws
            // to the caller, and _wmf is replaced only once deserializing succeeds.
            XmlSerializer serializer = Serializer();

            _wmf = (WmEnterpriseField)serializer.Deserialize(reader);
        }
        #endregion

        #region Properties
        [BrowsableAttribute(true)]        
        [ReadOnly(true), 
        Description ("Is this field a key from the parent entity"),
        GlobalizedCategory("catFieldData")]
        public Boolean IsParentKey
        {
            get {return WMEF.parentKey;}
            set 
            {
                // The earlier EditLock value is saved and put back at the end, not simply cleared,
                // so a setter called while an outer lock is held leaves it held.
                Boolean e = EditLock;
                EditLock = true;
                CFieldChangeEventArgs afcChangeArgs = new CFieldChangeEventArgs(this, CFieldChangeEventArgs.FieldChangeType.Change);

                // Values travel as "True" or "False"; the record takes the new value before the
                // event so handlers read it, and NewValue is then parsed back, so a handler may
                // rewrite it to change or undo the result as long as Boolean.Parse accepts the
                // text.
                afcChangeArgs.OldValue = WMEF.parentKey.ToString();
                afcChangeArgs.NewValue = value.ToString();

                WMEF.parentKey = value;
                this.OnFieldChange(afcChangeArgs);
                WMEF.parentKey = Boolean.Parse(afcChangeArgs.NewValue);

                EditLock = e;
            }
        }


        [BrowsableAttribute(true)]        
        [ReadOnly(true), 
        Description ("Is this field enabled for Data Collection"),
        GlobalizedCategory("catFieldData")]
        public Boolean IsEnabled
        {
            get {return WMEF.enabled;}
            set 
            {
                Boolean e = EditLock;
                EditLock = true;
                // This flag alone raises the EnableFieldChange kind, so handlers can tell enabling
                // and disabling apart from ordinary edits.
                CFieldChangeEventArgs afcChangeArgs = new CFieldChangeEventArgs(this, CFieldChangeEventArgs.FieldChangeType.EnableFieldChange);

                afcChangeArgs.OldValue = WMEF.enabled.ToString();
                afcChangeArgs.NewValue = value.ToString();

                WMEF.enabled = value;
                this.OnFieldChange(afcChangeArgs);

                WMEF.enabled = Boolean.Parse(afcChangeArgs.NewValue);

                EditLock = e;
            }
        }

        [BrowsableAttribute(true)]        
        [ReadOnly(true), 
        Description ("Is this a local field"),
        GlobalizedCategory("catFieldData")]
        public Boolean IsLocal
        {
            get {return WMEF.local;}
            set 
            {
                Boolean e = EditLock;
                EditLock = true;

                CFieldChangeEventArgs afcChangeArgs = new CFieldChangeEventArgs(this, CFieldChangeEventArgs.FieldChangeType.Change);

                afcChangeArgs.OldValue = WMEF.local.ToString();
                afcChangeArgs.NewValue = value.ToString();

                WMEF.local = value;

                this.OnFieldChange(afcChangeArgs);

                WMEF.local = Boolean.Parse(afcChangeArgs.NewValue);

                EditLock = e;
            }
        }

        
        [BrowsableAttribute(true)]        
        [ReadOnly(true), 
        Description ("Has the field been deleted by the system"),
        GlobalizedCategory("catFieldData")]
        public Boolean IsDeleted
        {
            get {return WMEF.deleted;}
            set 
            {
                Boolean e = EditLock;
                EditLock = true;

                CFieldChangeEventArgs afcChangeArgs = new CFieldChangeEventArgs(this, CFieldChangeEventArgs.FieldChangeType.Change);

                afcChangeArgs.OldValue = WMEF.deleted.ToString();
                afcChangeArgs.NewValue = value.ToString();

                WMEF.deleted = value;

                this.OnFieldChange(afcChangeArgs);

                WMEF.deleted = Boolean.Parse(afcChangeArgs.NewValue);

                EditLock = e;
            }
        }

        [BrowsableAttribute(true)]        
        [ReadOnly(true), 
        Description ("Is this field used as a key for the entity"),
        GlobalizedCategory("catKeyInfo")]
        public Boolean IsKeyField
        {
            // Any ordinal from 0 up counts as a key, so 0 gives true and -1 gives false.
            get {return WMEF.keyOrdinal >= 0;}
        }

        [BrowsableAttribute(true)]        
        [ReadOnly(true), 
        Description ("Key Ordinal Value.  -1 designates no key."),
        GlobalizedCategory("catKeyInfo")]
        public int KeyOrdinal
        {
            get {return WMEF.keyOrdinal;}
            set 
            {
                Boolean e = EditLock;
                EditLock = true;
                
                CFieldChangeEventArgs afcChangeArgs = new CFieldChangeEventArgs(this, CFieldChangeEventArgs.FieldChangeType.Change);

                afcChangeArgs.OldValue = WMEF.keyOrdinal.ToString();
                afcChangeArgs.NewValue = value.ToString();

                WMEF.keyOrdinal = value;

                this.OnFieldChange(afcChangeArgs);

                // Parsed back with Int32.Parse, so a handler that replaces NewValue must leave an
                // integer string; the logged message reports the value finally stored.
                WMEF.keyOrdinal = Int32.Parse(afcChangeArgs.NewValue);
                CDiagnostics.WriteLine("CWMEnterpriseField.KeyOrdinal", String.Format(Messages.GetString(_className, "KeyOrdinalChanged"), afcChangeArgs.NewValue), CDiagnostics.DiagnosticLevel.Informational);

                EditLock = e;
            }
        }

        #region UI Formatting properties

        ///<summary>
        ///The IconIndex for the Field.
        ///</summary>
		[BrowsableAttribute(false)]        
        [Description("The icon index for this Field"),
		GlobalizedCategory("catAppearance")]
		public virtual int IconIndex
		{
			get
			{
				// The -1 start is always overwritten by the lookup below; "Field" is kept only by
				// a dimension that is local, enabled and neither kind of key.
				int icon = -1;

				string iconKey = "Field";

				if (this.IsDimension)
				{
					// Parent key is tested before key ordinal, so a field that is both gets
					// "FieldPK". Example: a dimension with keyOrdinal -1, local false and enabled
					// false ends at "FieldR_D".
					if (this.IsParentKey)
					{
						iconKey = "FieldPK";
					}
					else if (this.IsKeyField)
					{
						iconKey = "FieldK";
					}
					else
					{
						if (this.IsLocal == false)                            
						{
							if (this.IsEnabled)                            
							{
								iconKey = "FieldR";
							}
							else
							{
								iconKey = "FieldR_D";
							}
						}
						else if (this.IsEnabled == false)
						{
							iconKey = "Field_D";
						}
					}
				}
				else if (this.IsDimension == false)
				{
					if (this.IsEnabled)
					{
						iconKey = "FieldT";
					}
					else
					{
						iconKey = "FieldT_D";
					}
				}

                icon = CEntityIcons.GetImageListIconIndex(iconKey);

                return icon;
			}
		}  

        /// <summary>
        /// Background Color for the Control
        /// </summary>
		[BrowsableAttribute(false)]        
        [Description("Field Color"),
        GlobalizedCategory("catMisc"),
        ReadOnly(true)]
        public Color BackgroundColor
        {
            get { return Constants.FieldColor; }
        }

        #endregion

        #endregion

        #region Custom Type Methods

        [BrowsableAttribute(false)]
        public WmEnterpriseField WMEF 
        {
            // Yields null when the held record is not a WmEnterpriseField, as after the
            // parameterless constructor, and the properties above that read through it then throw
            // NullReferenceException.
            get { return _wmf as WmEnterpriseField; }
            set { _wmf = value; }
        }

        #endregion
    }
}
