/*
 * Module-version field carrying source, data-source and validity details.
 */
using System;using System.Xml.Serialization;using IxveMex.eADMIT.Editors_v1.WebServices; 
[System.Xml.Serialization.SoapTypeAttribute("WmModuleVersionUdcField", "http://soapinterop.org/xsd")]
public class WmModuleVersionUdcField : WmModuleVersionField {
    
    public string calcSource;
    
    public string dataSourceName;
    
    /// <summary>
    /// A DateTime value type, so it holds DateTime.MinValue unless the message sets it.
    /// </summary>
    public System.DateTime modificationTime;
    
    public string originalDataSourceName;
    
    public string udcSource;
    
    public bool valid;
}
