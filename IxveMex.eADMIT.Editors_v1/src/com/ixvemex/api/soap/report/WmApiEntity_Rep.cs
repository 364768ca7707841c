/*
 * SOAP-encoded type holding only an entity name; SoapInclude registers WmCommonEntity_Rep with the
 * serializer alongside it.
 */
using System.Xml;
using System.Xml.Serialization;

namespace com.ixvemex.api.soap.report {
  [System.Xml.Serialization.SoapTypeAttribute("WmApiEntity_Rep", "http://soapinterop.org/xsd")]
  [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmCommonEntity_Rep))]
  public class WmApiEntity_Rep {
    
    public string entityName;
  }
}
