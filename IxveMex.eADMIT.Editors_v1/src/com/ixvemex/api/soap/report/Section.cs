/*
 * SOAP-encoded report section built from public fields: page and section keys, ordinal, result and
 * task ids, files, message and view flags.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace com.ixvemex.api.soap.report {
 
  [System.Xml.Serialization.SoapTypeAttribute("Section", "http://soapinterop.org/xsd")]
  public class Section {
    
    /// <summary>
    /// As a value type, changed is always written, holding DateTime.MinValue when never set.
    /// </summary>
    public System.DateTime changed;
    
    public bool collapsed;
    
    public string friendlyChanged;
    
    public bool keepUpdated;
    
    public string name;
    
    public int ordinal;
    
    public bool overrideViewSettings;
    
    public WmPagePk pagePk;
    
    public string resultFolderPath;
    
    public int resultId;
    
    public string resultName;
    
    public SectionFile[] sectionFiles;
    
    public string sectionMessage;
    
    public WmSectionPk sectionPk;
    
    public int taskId;
    
    public string userName;
  }
}
