/*
 * SOAP-encoded ranking settings: dimension and rank fields, an integer limit, and an ordering kept
 * as free text.
 */
using System.Xml;
using System.Xml.Serialization;

namespace com.ixvemex.api.soap.report {
  [System.Xml.Serialization.SoapTypeAttribute("WmRanking", "http://soapinterop.org/xsd")]
  public class WmRanking {
    
    public WmApiField_Rep dimension;
    
    public int limit;
    
    public string ordering;
    
    public WmApiField_Rep rank;
  }
}
