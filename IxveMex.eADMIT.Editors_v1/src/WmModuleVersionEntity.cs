/*
 * A module-version entity with no extra fields beyond WmCommonEntity.
 */
using System;using System.Xml.Serialization;using System.ComponentModel;using IxveMex.eADMIT.Editors_v1.WebServices; 
/// <summary>
/// A distinct SOAP type name lets the serializer tell it apart from an enterprise entity by
/// xsi:type.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("WmModuleVersionEntity", "http://soapinterop.org/xsd")]
public class WmModuleVersionEntity : WmCommonEntity {
}
