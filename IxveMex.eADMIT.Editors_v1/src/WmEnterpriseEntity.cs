/*
 * Enterprise entity, extending the common entity with counts and flags.
 */
using System;using System.Xml.Serialization;using IxveMex.eADMIT.Editors_v1.WebServices; 
[System.Xml.Serialization.SoapTypeAttribute("WmEnterpriseEntity", "http://soapinterop.org/xsd")]
public class WmEnterpriseEntity : WmCommonEntity {
    
    /// <summary>
    /// An int, so it is zero unless the message supplies a value.
    /// </summary>
    public int dataFrequency;
    
    public bool defined;
    
    public bool enabled;
    
    public int retentionDays;
}
