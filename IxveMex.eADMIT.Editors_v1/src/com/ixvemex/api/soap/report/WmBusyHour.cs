/*
 * SOAP-encoded data with a cluster entity, a non-stored field, a stored flag and a stored
 * reference; nothing here ties them together.
 */
using System.Xml;
using System.Xml.Serialization;

namespace com.ixvemex.api.soap.report {
  [System.Xml.Serialization.SoapTypeAttribute("WmBusyHour", "http://soapinterop.org/xsd")]
  public class WmBusyHour {
    
    public WmApiEntity_Rep clusterEntity;
    
    public WmCommonField_Rep nonStoredBHField;
    
    public bool stored;
    
    public WmRemoteStoredBH storedBH;
  }
}
