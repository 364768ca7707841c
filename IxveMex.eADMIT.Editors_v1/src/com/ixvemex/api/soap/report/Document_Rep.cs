/*
 * Document record whose public fields XmlSerializer maps to a SOAP-encoded type: name, path,
 * owner, dependency, default group and user read and write flags, and group and user access
 * arrays.
 */
using System.Xml;
using System.Xml.Serialization;

namespace com.ixvemex.api.soap.report {
  [System.Xml.Serialization.SoapTypeAttribute("Document_Rep", "http://soapinterop.org/xsd")]
  [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmReportDefValue))]
  [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmScheduleValue))]
  [System.Xml.Serialization.SoapIncludeAttribute(typeof(Folder))]
  public class Document_Rep {
    
    public string defaultGroupName;
    
    public bool defaultGroupRead;
    
    public bool defaultGroupWrite;
    
    public bool defaultUserRead;
    
    public bool defaultUserWrite;
    
    public string docDependName;
    
    public string docDependPath;
    
    public GroupACL_Rep[] groupACLs;
    
    public string name;
    
    public string path;
    
    public UserACL_Rep[] userACLs;
    
    public string userName;
  }
}
