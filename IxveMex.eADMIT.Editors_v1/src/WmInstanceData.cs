/*
 * Bundles instance rows with the schema that describes them; either reference may be null.
 */
using System;using System.Xml.Serialization;using IxveMex.eADMIT.Editors_v1.WebServices; 
[System.Xml.Serialization.SoapTypeAttribute("WmInstanceData", "http://soapinterop.org/xsd")]
public class WmInstanceData {
    
    public WmInstanceItem[] instanceItems;
    
    public WmInstanceSchema instanceSchema;
}
