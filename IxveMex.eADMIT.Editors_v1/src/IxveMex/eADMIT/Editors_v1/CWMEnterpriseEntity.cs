/*
 * Wraps a WmEnterpriseEntity record so it can be edited in a property grid, exposing its defined,
 * enabled, retention and frequency fields as properties. Each setter locks editing, writes the new
 * value, raises OnEntityChange with the old and new values as strings, and then stores whatever
 * value the event args hold afterwards, so a handler can replace it. The icon and background
 * colour are worked out from the defined and enabled flags. A record can come from a
 * WmEnterpriseEntity, be loaded from an XmlNode, or be written and read through a shared
 * XmlSerializer.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Drawing;
using System.ComponentModel;

using IxveMex.eADMIT.Common;

namespace IxveMex.eADMIT.Editors_v1
{
    [GlobalizedObjectAttribute("IxveMex.eADMIT.Common.Resources.CEntity")]
	public class CWMEnterpriseEntity : CWMEntity
	{
        #region Constructors

        public CWMEnterpriseEntity()
        {
            // _className comes from the runtime type, so a subclass created through this
            // constructor records its own type name.
            _className = this.GetType().Name;
        }

        /// <summary>
        /// The record is passed to the base constructor as its common base type.
        /// </summary>
        public CWMEnterpriseEntity(WmEnterpriseEntity WMEE)
            : base((WmCommonEntity)WMEE)
		{
            _className = this.GetType().Name;
		}

        public CWMEnterpriseEntity(XmlNode eeNode)
        {
            _className = this.GetType().Name;
            // A new WmEnterpriseEntity is assigned first, so WmEE can cast it back, and
            // Constants.LoadObjectAsXML has an object to load eeNode into.
            _wme = new WmEnterpriseEntity();
            Constants.LoadObjectAsXML(eeNode, _wme);
        }

        #endregion

        #region "Overriden Members of CWMEntity"
        [System.ComponentModel.DescriptionAttribute("The icon index produced from the Image Key"),
        System.ComponentModel.Browsable(false),
        GlobalizedCategory("catEntityAppearance")]
        public override int IconIndex
        {
            get
            {
                int index = -1;
                // Undefined is checked before disabled, so an entity that is both shows the
                // undefined icon. Only a defined, enabled entity falls through to the base icon.
                if (!this.IsDefined)
                {
                    index = CEntityIcons.GetImageListIconIndex("Notreportable");
                }
                else if (!this.IsEnabled)
                {
                    index = CEntityIcons.GetImageListIconIndex("EntityDisabled");
                }
                else
                {
                    index = base.IconIndex;
                }
                return index;
            }
        }

        [System.ComponentModel.Browsable(false),
        System.ComponentModel.ReadOnly(true),
        System.ComponentModel.Description("Entity Color")]
        public Color BackgroundColor        
        {
            get
            {
                // Disabled is checked first here, the reverse of IconIndex, so an entity that is
                // both disabled and undefined gets the red offset rather than the green one.
                if (!IsEnabled)
                {
                    Color tempColor = Color.FromArgb(30, 0, 0);
                    Color bc = Constants.EntityColor;
                    // Each channel of Constants.EntityColor is raised by the offset and capped at
                    // 255 so Color.FromArgb gets a valid value. For example, R 240 + 30 = 270
                    // becomes 255, and G and B stay as they were because their offsets are 0.
                    int b0 = bc.R + tempColor.R; b0 = (b0 > 255) ? 255 : b0;
                    int b1 = bc.G + tempColor.G; b1 = (b1 > 255) ? 255 : b1;
                    int b2 = bc.B + tempColor.B; b2 = (b2 > 255) ? 255 : b2;
                    Color bc1 = Color.FromArgb(b0, b1, b2);
                    return bc1;
                }

                if (!IsDefined)
                {
                    // This is the same capped addition with the offset on green, so G 200 becomes
                    // 230.
                    Color tempColor = Color.FromArgb(0, 30, 0);
                    Color bc = Constants.EntityColor;
                    int b0 = bc.R + tempColor.R; b0 = (b0 > 255) ? 255 : b0;
                    int b1 = bc.G + tempColor.G; b1 = (b1 > 255) ? 255 : b1;
                    int b2 = bc.B + tempColor.B; b2 = (b2 > 255) ? 255 : b2;
                    Color bc1 = Color.FromArgb(b0, b1, b2);
                    return bc1;
                }
                else
                {
                    return Constants.EntityColor;
                }
            }
        }

        #endregion

        #region Entity Members
        [System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Is the Entity Defined in the System"),
        System.ComponentModel.ReadOnly(true),
        GlobalizedCategory("catEntityControl")]
        public bool IsDefined
        {
            get { return WmEE.defined; }
            set
            {
                // The caller's EditLock state is saved and put back at the end, so an edit made
                // while already locked stays locked.
                bool editLocked = EditLock;
                EditLock = true;
                CEntityChangeEventArgs ea = new CEntityChangeEventArgs( this, CEntityChangeEventArgs.EntityChangeType.DefinedStateChange );
                ea.OldValue = WmEE.defined.ToString();
                ea.NewValue = value.ToString();
                // The value is written before the event fires, so handlers that read WmEE see the
                // proposed state. OldValue is the only record of the previous value.
                WmEE.defined = value;
                OnEntityChange(ea);
                // ea.NewValue is read back, so a handler can veto or alter the change by rewriting
                // it. It must stay a string that bool.Parse accepts, such as "True" or "False".
                WmEE.defined = bool.Parse(ea.NewValue);
                EditLock = editLocked;
            }
        }

        [System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Has the Entity been Enabled in the System"),
        System.ComponentModel.ReadOnly(true),
        GlobalizedCategory("catEntityControl")]
        public bool IsEnabled
        {
            get { return WmEE.enabled; }
            set
            {
                bool editLocked = EditLock;
                EditLock = true;
                // This follows the same bracket as IsDefined but uses EnabledEntityChange, so
                // handlers can tell the two flags apart.
                CEntityChangeEventArgs ea = new CEntityChangeEventArgs( this, CEntityChangeEventArgs.EntityChangeType.EnabledEntityChange );
                ea.OldValue = WmEE.enabled.ToString();
                ea.NewValue = value.ToString();
                WmEE.enabled = value;
                OnEntityChange(ea);
                WmEE.enabled = bool.Parse(ea.NewValue);
                EditLock = editLocked;
            }
        }

        [System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Retention period for entity data in the System"),
        System.ComponentModel.ReadOnly(false),
        GlobalizedCategory("catEntityControl")]
        public int DataRetention
        {
            get { return WmEE.retentionDays; }
            set
            {
                bool editLocked = EditLock;
                EditLock = true;
                // This uses the general Change type. NewValue is parsed back with int.Parse, so a
                // handler that sets it to "30" stores 30.
                CEntityChangeEventArgs ea = new CEntityChangeEventArgs( this, CEntityChangeEventArgs.EntityChangeType.Change );
                ea.OldValue = WmEE.retentionDays.ToString();
                ea.NewValue = value.ToString();
                WmEE.retentionDays = value;
                OnEntityChange(ea);
                WmEE.retentionDays = int.Parse(ea.NewValue);
                EditLock = editLocked;
            }
        }

        [System.ComponentModel.Browsable(true),
        System.ComponentModel.Editor(typeof(EDataFrequencyEditor), typeof(System.Drawing.Design.UITypeEditor)),
        GlobalizedCategory("catEntityData"),
        System.ComponentModel.ReadOnly(false)]
        public CFrequencyData DataFrequency
        {
            // The stored field is a count of seconds, and it is turned into a CFrequencyData on
            // every read.
            get { return CFrequencyData.FromSeconds(WmEE.dataFrequency); }
            set
            {
                bool editLocked = EditLock;
                EditLock = true;
                CEntityChangeEventArgs ea = new CEntityChangeEventArgs( this, CEntityChangeEventArgs.EntityChangeType.Change );
                ea.OldValue = WmEE.dataFrequency.ToString();
                // Old and new values are both second counts, so handlers compare like with like.
                ea.NewValue = value.TotalSeconds.ToString();
                WmEE.dataFrequency = value.TotalSeconds;
                OnEntityChange(ea);
                WmEE.dataFrequency = int.Parse(ea.NewValue);

                EditLock = editLocked;
            }
        }
     
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
        System.ComponentModel.Browsable(false),
        System.ComponentModel.Description("The name of the Parent Entity"),
        System.ComponentModel.ReadOnly(true),
        GlobalizedCategory("catEntityData")]
        public CWMEnterpriseEntity Parent
        {
            get
            {
                // Returns null when no parent is set or when the parent is not a
                // CWMEnterpriseEntity. The setter goes through ParentObject rather than writing
                // _parent.
                return _parent as CWMEnterpriseEntity;
            }
            set
            {
                ParentObject = value;
            }
        }

        #endregion

        #region "Objects"

        [System.ComponentModel.Browsable(false)]
        public WmEnterpriseEntity WmEE
        {
            get
            {
                // Returns null if _wme holds a different record type. The setters above
                // dereference it, so they need an enterprise record to be loaded.
                return _wme as WmEnterpriseEntity;
            }
            set
            {
                _wme = value;
            }
        }

        #endregion
        #region Serializable Interface
        /// <summary>
        /// Created on the first call to Serializer and then shared by every instance for both
        /// Serialize and Deserialize.
        /// </summary>
        private static XmlSerializer _serializer = null;

        private static XmlSerializer Serializer()
        {
            if (_serializer == null)
            {
                _serializer = new XmlSerializer(typeof(WmEnterpriseEntity));
            }
            return _serializer;
        }

        public void Serialize(XmlTextWriter writer)
        {

            // Failures are written to diagnostics and rethrown, so callers learn the write failed.
            try
            {
                XmlSerializer serializer = Serializer();
                // Only the underlying _wme record is written, not wrapper state such as the parent
                // or _className.
                serializer.Serialize(writer, _wme);

            }
            catch (Exception ex)
            {
                CDiagnostics.WriteLine("CWMEnterpriseEntity.Serialize", ex.Message, CDiagnostics.DiagnosticLevel.Error);
                throw;
            }
        }

        public void Deserialize(XmlTextReader reader)
        {
            XmlSerializer serializer = Serializer();
            // Clearing XmlResolver stops the reader from resolving external resources that the
            // input refers to. This also changes the caller's reader.
            reader.XmlResolver = null;
            // As in Serialize, errors here propagate to the caller; _wme is left unchanged.
            _wme = (WmEnterpriseEntity)serializer.Deserialize(reader);
        }
        #endregion

    }
}
