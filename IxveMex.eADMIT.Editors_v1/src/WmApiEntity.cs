/*
 * Base SOAP-encoded entity type holding only a name; the SoapInclude list lets the serializer
 * accept the listed subclasses wherever this type is declared.
 */
using System;using System.Diagnostics;using System.Xml.Serialization;using System.Collections;using System.Xml.Schema;using System.ComponentModel;using IxveMex.eADMIT.Editors_v1.WebServices; 
[System.Xml.Serialization.SoapIncludeAttribute(typeof(WmModuleVersionEntity))]
[System.Xml.Serialization.SoapIncludeAttribute(typeof(WmCommonEntity))]
[System.Xml.Serialization.SoapIncludeAttribute(typeof(WmEnterpriseEntity))]
[System.Xml.Serialization.SoapTypeAttribute("WmApiEntity", "http://soapinterop.org/xsd")]
public class WmApiEntity {
    
    public string entityName;
}
