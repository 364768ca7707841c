/*
 * A named group within a module version, flagged as default or not.
 */
using System;using System.Xml.Serialization;using System.ComponentModel;using IxveMex.eADMIT.Editors_v1.WebServices; 
[System.Xml.Serialization.SoapTypeAttribute("WmModuleVersionGroup", "http://soapinterop.org/xsd")]
public class WmModuleVersionGroup {
    
    public bool defaultGroup;
    
    public string groupName;
}
