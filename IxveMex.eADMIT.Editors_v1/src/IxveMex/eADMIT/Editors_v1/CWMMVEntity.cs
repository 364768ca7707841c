/*
 * Wraps a WmModuleVersionEntity record as a CWMEntity and pairs it with the CModuleVersion it
 * belongs to. It is built either from a record and a module version, or by loading a new record
 * from an XmlNode.
 */
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;

using IxveMex.eADMIT.Common;

namespace IxveMex.eADMIT.Editors_v1
{
    [GlobalizedObjectAttribute("IxveMex.eADMIT.Common.Resources.CEntity")]
    public class CWMMVEntity : CWMEntity
    {
        /// <summary>
        /// Set only by the first constructor. Entities loaded from XML leave it null, so
        /// ModuleVersion returns null for them.
        /// </summary>
        private CModuleVersion _mv = null;

        public CWMMVEntity(WmModuleVersionEntity WMMVE, CModuleVersion MV)
            : base((WmCommonEntity)WMMVE)
        {
            _className = this.GetType().Name;
            _mv = MV;
        }

        public CWMMVEntity(XmlNode mveNode)
        {
            _className = this.GetType().Name;
            // A new record is assigned before loading, so WMMVE can cast it back.
            _wme = new WmModuleVersionEntity();
            Constants.LoadObjectAsXML(mveNode, _wme);
        }

        #region "Entity Members"

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
        System.ComponentModel.Browsable(false),
        System.ComponentModel.Description("The name of the Parent Entity"),
        System.ComponentModel.ReadOnly(true),
        GlobalizedCategory("catEntityData")]
        public CWMMVEntity Parent
        {
            get
            {
                // Returns null when there is no parent or when the parent is not a CWMMVEntity.
                return _parent as CWMMVEntity;
            }
            set
            {
                ParentObject = value;
            }
        }
        #endregion
        #region "Objects"

        [System.ComponentModel.Browsable(false)]
        public WmModuleVersionEntity WMMVE
        {
            get
            {
                // There is no setter, so the record changes only through the constructors. This
                // returns null if _wme holds another record type.
                return _wme as WmModuleVersionEntity;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public CModuleVersion ModuleVersion
        {
            get
            {
                return _mv;
            }
        }
        #endregion
    }
}
