/*
 * Describes an instance's entity and its field lists, split into four arrays by category.
 */
using System;using System.Xml.Serialization;using IxveMex.eADMIT.Editors_v1.WebServices; 
[System.Xml.Serialization.SoapTypeAttribute("WmInstanceSchema", "http://soapinterop.org/xsd")]
public class WmInstanceSchema {
    
    /// <summary>
    /// Declared as the base type, so via SoapInclude it can hold a WmEnterpriseEntity or
    /// WmModuleVersionEntity.
    /// </summary>
    public WmApiEntity entity;
    
    public WmCommonField[] keyFields;
    
    public WmCommonField[] localFields;
    
    public WmCommonField[] remoteFields;
    
    public WmCommonField[] unimplementedFields;
}
