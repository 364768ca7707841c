/*
 * Identifies a module version by module, version and parent version names plus a tag.
 */
using System;using System.Xml.Serialization;using System.ComponentModel;using IxveMex.eADMIT.Editors_v1.WebServices; 
[System.Xml.Serialization.SoapTypeAttribute("WmModuleVersion", "http://soapinterop.org/xsd")]
public class WmModuleVersion {
    
    public string moduleName;
    
    public string parentVersionName;
    
    public string versionName;
    
    public string versionTag;
}
