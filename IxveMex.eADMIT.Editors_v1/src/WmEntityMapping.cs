/*
 * Pairs an enterprise entity name with a module-version entity name; including WmFieldMapping lets
 * field mappings travel where this type is declared.
 */
using System;using System.Xml.Serialization;using System.ComponentModel;using IxveMex.eADMIT.Editors_v1.WebServices; 
[System.Xml.Serialization.SoapIncludeAttribute(typeof(WmFieldMapping))]
[System.Xml.Serialization.SoapTypeAttribute("WmEntityMapping", "http://soapinterop.org/xsd")]
public class WmEntityMapping {
    
    public string enterpriseEntityName;
    
    public string moduleVersionEntityName;
}
