/*
 * One instance row held as three separate string arrays.
 */
using System;using System.Xml.Serialization;using System.ComponentModel;using IxveMex.eADMIT.Editors_v1.WebServices; 
[System.Xml.Serialization.SoapTypeAttribute("WmInstanceItem", "http://soapinterop.org/xsd")]
public class WmInstanceItem {
    
    /// <summary>
    /// No length relation between these arrays and any schema field list is checked in this class.
    /// </summary>
    public string[] keyData;
    
    public string[] localData;
    
    public string[] remoteData;
}
