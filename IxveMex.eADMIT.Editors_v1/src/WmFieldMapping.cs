/*
 * Extends an entity mapping with the two field names, so one object carries entity and field
 * pairs.
 */
using System;using System.Xml.Serialization;using System.ComponentModel;using IxveMex.eADMIT.Editors_v1.WebServices; 
[System.Xml.Serialization.SoapTypeAttribute("WmFieldMapping", "http://soapinterop.org/xsd")]
public class WmFieldMapping : WmEntityMapping {
    
    public string enterpriseFieldName;
    
    public string moduleVersionFieldName;
}
