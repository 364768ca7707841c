/*
 * Base SOAP-encoded field type naming a field and its entity; every field class below inherits
 * both names, and the listed subclasses may stand in for it.
 */
using System;using System.Xml.Serialization;using IxveMex.eADMIT.Editors_v1.WebServices; 
[System.Xml.Serialization.SoapIncludeAttribute(typeof(WmEnterpriseField))]
[System.Xml.Serialization.SoapIncludeAttribute(typeof(WmCommonField))]
[System.Xml.Serialization.SoapIncludeAttribute(typeof(WmModuleVersionField))]
[System.Xml.Serialization.SoapIncludeAttribute(typeof(WmModuleVersionUdcField))]
[System.Xml.Serialization.SoapTypeAttribute("WmApiField", "http://soapinterop.org/xsd")]
public class WmApiField {
    
    public string entityName;
    
    public string fieldName;
}
