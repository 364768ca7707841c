/*
 * Enterprise field, adding deletion, enablement, key and locality details.
 */
using System;using System.Xml.Serialization;using IxveMex.eADMIT.Editors_v1.WebServices; 
[System.Xml.Serialization.SoapTypeAttribute("WmEnterpriseField", "http://soapinterop.org/xsd")]
public class WmEnterpriseField : WmCommonField {
    
    public bool deleted;
    
    public bool enabled;
    
    /// <summary>
    /// An int, so it is zero when not supplied.
    /// </summary>
    public int keyOrdinal;
    
    public bool local;
    
    public bool parentKey;
}
