/*
 * SOAP-encoded data with a key, an arguments array and a message; a plain class, not an Exception.
 */
using System.Xml;
using System.Xml.Serialization;

namespace com.ixvemex.api.soap.report {
  [System.Xml.Serialization.SoapTypeAttribute("LocalizedException", "http://exception.common.ixvemex.com")]
  public class LocalizedException {
    
    public object[] arguments;
    
    public string key;
    
    public string message;
  }
}
