/*
 * Adds image key, parent entity name and a reportable flag to the base entity, shared by the
 * enterprise and module-version entity subclasses.
 */
using System;using System.Xml.Serialization;using System.ComponentModel;using IxveMex.eADMIT.Editors_v1.WebServices; 
[System.Xml.Serialization.SoapIncludeAttribute(typeof(WmModuleVersionEntity))]
[System.Xml.Serialization.SoapIncludeAttribute(typeof(WmEnterpriseEntity))]
[System.Xml.Serialization.SoapTypeAttribute("WmCommonEntity", "http://soapinterop.org/xsd")]
public class WmCommonEntity : WmApiEntity {
    
    public string imageKey;
    
    public string parentEntityName;
    
    /// <summary>
    /// A bool value type, so it reads false unless the message sets it.
    /// </summary>
    public bool reportable;
}
