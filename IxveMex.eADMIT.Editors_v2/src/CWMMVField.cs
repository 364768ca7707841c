/*
 * Field wrapper for a WmModuleVersionField record that also keeps the CModuleVersion it belongs
 * to; the record comes from a web service object or is loaded from an XmlNode.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v2.WebServices.WmEnterpriseMapping;

namespace IxveMex.eADMIT.Editors_v2
{
    [GlobalizedObject("IxveMex.eADMIT.Common.Resources.CField")]
    public class CWMMVField : CWMField
    {
        /// <summary>
        /// Set only by the two-argument constructor; the XmlNode and parameterless constructors
        /// leave it null.
        /// </summary>
        private CModuleVersion _mv = null;

        #region Constructors

        public CWMMVField()
        {
            _className = this.GetType().Name;     
        }

        public CWMMVField(WmModuleVersionField WMMVF, CModuleVersion MV) : base(WMMVF)
        {
            _className = this.GetType().Name;     
            this._mv = MV;
        }

        public CWMMVField(XmlNode mvfNode)
        {
            _className = this.GetType().Name;             
            _wmf = new WmModuleVersionField();
            Constants.LoadObjectAsXML(mvfNode, _wmf);
        }
   
        #endregion

        #region Properties  

        [BrowsableAttribute(true)]        
        [ReadOnly(true), 
        GlobalizedCategory("catMVData")]
        public Boolean IsVirtual
        {
            // The @ prefix lets the C# keyword serve as the record member's name.
            get {return WMMVF.@virtual;}
        }
        #endregion

        #region Custom Type Methods

        [BrowsableAttribute(false)]
        public WmModuleVersionField WMMVF 
        {
            // Null when _wmf holds another type or nothing, and IsVirtual then throws
            // NullReferenceException.
            get { return _wmf as WmModuleVersionField; }
        }
                
        [BrowsableAttribute(false)]
        public CModuleVersion ModuleVersion
        {
            get { return _mv; }
        }

        #endregion
    }
}
