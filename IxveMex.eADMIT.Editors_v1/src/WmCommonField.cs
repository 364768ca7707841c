/*
 * Adds descriptive and grouping attributes to the base field, inherited by the enterprise,
 * module-version and UDC field classes.
 */
using System;using System.Xml.Serialization;using System.ComponentModel;using IxveMex.eADMIT.Editors_v1.WebServices; 
[System.Xml.Serialization.SoapIncludeAttribute(typeof(WmModuleVersionField))]
[System.Xml.Serialization.SoapIncludeAttribute(typeof(WmModuleVersionUdcField))]
[System.Xml.Serialization.SoapIncludeAttribute(typeof(WmEnterpriseField))]
[System.Xml.Serialization.SoapTypeAttribute("WmCommonField", "http://soapinterop.org/xsd")]
public class WmCommonField : WmApiField {
    
    public string aggregationType;
    
    public string dataType;

    public string description;
    
    /// <summary>
    /// A bool, so it cannot be null and defaults to false when not set.
    /// </summary>
    public bool dimension;
    
    public string groupName;
    
    public string heading1;
    
    public string heading2;
}
