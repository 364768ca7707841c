/*
 * Calls a remote page service over SOAP RPC-encoded HTTP and declares the page, ACL and key types
 * carried in its messages. Each synchronous method passes the operation name and an argument array
 * to Invoke, then casts the first result. Each Begin/End pair splits the same call, and EndX needs
 * the IAsyncResult its BeginX returned. The client keeps no state of its own beyond what
 * SoapHttpClientProtocol holds, such as the endpoint Url set in the constructor. The data classes
 * are public fields that XmlSerializer maps to encoded SOAP types, and SoapInclude names the
 * subclasses that may stand in for a declared type.
 */
namespace IxveMex.eADMIT.Editors_v1.WebServices {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Web.Services;

    /// <summary>
    /// The SoapInclude list registers the classes that can appear inside page messages with this
    /// client's serializer. For example, a Page placed where a Document_Page is declared is then
    /// written under its own type name. The debugger steps over these members, and the designer
    /// opens the class as code.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WmMyProspectPageSoapBinding", Namespace="http://host-b.example:16330/axis/services/WmMyProspectPage")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Document_Page))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Section))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SectionFile))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(UserACL))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(GroupACL))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmDocumentForeignKey))]
    public class WmMyProspectPageSessionService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Sets the default endpoint. Assigning Url after construction redirects later calls,
        /// because each call reads the Url current at that moment.
        /// </summary>
        public WmMyProspectPageSessionService() {
            this.Url = "http://host-b.example:16330/axis/services/WmMyProspectPage";
        }
        
        /// <summary>
        /// The method is RPC-encoded with an empty SOAPAction. The request and response wrappers
        /// use different namespaces, and the return part is renamed getAllPagesReturn, so these
        /// strings must match what the server expects and sends.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://myProspectClient.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://host-b.example:16330/axis/services/WmMyProspectPage")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAllPagesReturn")]
        public Page[] getAllPages() {
            // The operation has no parameters, so the argument array is empty. results[0] holds
            // the return value.
            object[] results = this.Invoke("getAllPages", new object[0]);
            return ((Page[])(results[0]));
        }
        
        /// <summary>
        /// Begin/End methods carry no SOAP attribute. The name string here must match the
        /// attributed synchronous method, because that method's metadata shapes the message.
        /// </summary>
        public System.IAsyncResult BegingetAllPages(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAllPages", new object[0], callback, asyncState);
        }
        
        public Page[] EndgetAllPages(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Page[])(results[0]));
        }
        
        /// <summary>
        /// The array is sent as a part named in0, taken from the parameter name, so renaming the
        /// parameter changes the request the server receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://myProspectClient.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://host-b.example:16330/axis/services/WmMyProspectPage")]
        public void createPages(Page[] in0) {
            this.Invoke("createPages", new object[] {
                        in0});
        }
        
        public System.IAsyncResult BegincreatePages(Page[] in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createPages", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <summary>
        /// Call this even though nothing is returned: it waits for the call to finish and throws
        /// any failure from the asynchronous call.
        /// </summary>
        public void EndcreatePages(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://myProspectClient.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://host-b.example:16330/axis/services/WmMyProspectPage")]
        [return: System.Xml.Serialization.SoapElementAttribute("exportPagesReturn")]
        public string exportPages() {
            object[] results = this.Invoke("exportPages", new object[0]);
            return ((string)(results[0]));
        }

        public System.IAsyncResult BeginexportPages(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("exportPages", new object[0], callback, asyncState);
        }

        public string EndexportPages(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://myProspectClient.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://host-b.example:16330/axis/services/WmMyProspectPage")]
        public void importPages(string in0) {
            this.Invoke("importPages", new object[] {
                        in0});
        }

        public System.IAsyncResult BeginimportPages(string in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("importPages", new object[] {
                        in0}, callback, asyncState);
        }

        public void EndimportPages(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
    }
}

/// <summary>
/// Abstract base for pages. It holds name, path, owner, document-dependency fields, default group
/// and user read/write flags, and per-user and per-group ACL arrays. SoapInclude(Page) lets a Page
/// be written wherever this type is declared. Field names become element names on the wire.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("Document_Page", "http://soapinterop.org/xsd")]
[System.Xml.Serialization.SoapIncludeAttribute(typeof(Page))]
public abstract class Document_Page {
    public string defaultGroupName;
    public bool defaultGroupRead;
    public bool defaultGroupWrite;
    public bool defaultUserRead;
    public bool defaultUserWrite;
    public string docDependName;
    public string docDependPath;
    public GroupACL[] groupACLs;
    public string name;
    public string path;
    public UserACL[] userACLs;
    public string userName;
}

[System.Xml.Serialization.SoapTypeAttribute("Page", "http://soapinterop.org/xsd")]
public class Page : Document_Page {
    /// <summary>
    /// An unassigned DateTime is DateTime.MinValue and is still sent.
    /// </summary>
    public System.DateTime changed;
    public string description;
    public int folderId;
    public WmPagePk pagePk;
    public int refreshInterval;
    public Section[] sections;
}

/// <summary>
/// SoapInclude(WmPagePk) lets a WmPagePk be written where this base type is declared, keeping its
/// own encoded type name.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("WmDocumentForeignKey", "http://soapinterop.org/xsd")]
[System.Xml.Serialization.SoapIncludeAttribute(typeof(WmPagePk))]
public class WmDocumentForeignKey {
    public string documentType;
    public int id;
}

/// <summary>
/// Adds no members, so on the wire it carries only the inherited documentType and id, under the
/// WmPagePk type name.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("WmPagePk", "http://soapinterop.org/xsd")]
public class WmPagePk : WmDocumentForeignKey {
}

[System.Xml.Serialization.SoapTypeAttribute("WmSectionPk", "http://soapinterop.org/xsd")]
public class WmSectionPk {
    public int id;
}

[System.Xml.Serialization.SoapTypeAttribute("WmSectionFilePk", "http://soapinterop.org/xsd")]
public class WmSectionFilePk {
    public int id;
}

[System.Xml.Serialization.SoapTypeAttribute("SectionFile", "http://soapinterop.org/xsd")]
public class SectionFile {
    public System.DateTime changed;
    public string fileName;
    public WmSectionFilePk sectionFilePk;
    public WmSectionPk sectionPk;
}

/// <summary>
/// Read and write are independent flags for one named user. GroupACL below holds the same pair for
/// a named group.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("UserACL", "http://soapinterop.org/xsd")]
public class UserACL {
    public bool read;
    public string userName;
    public bool write;
}

[System.Xml.Serialization.SoapTypeAttribute("GroupACL", "http://soapinterop.org/xsd")]
public class GroupACL {
    public string groupName;
    public bool read;
    public bool write;
}
