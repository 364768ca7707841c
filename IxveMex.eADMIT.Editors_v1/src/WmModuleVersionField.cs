/*
 * Module-version field adding a single flag.
 */
using System;using System.Xml.Serialization;using System.ComponentModel;using IxveMex.eADMIT.Editors_v1.WebServices; 
[System.Xml.Serialization.SoapIncludeAttribute(typeof(WmModuleVersionUdcField))]
[System.Xml.Serialization.SoapTypeAttribute("WmModuleVersionField", "http://soapinterop.org/xsd")]
public class WmModuleVersionField : WmCommonField {
    
    /// <summary>
    /// The @ escape allows the C# keyword as a field name; it serializes as virtual.
    /// </summary>
    public bool @virtual;
}
