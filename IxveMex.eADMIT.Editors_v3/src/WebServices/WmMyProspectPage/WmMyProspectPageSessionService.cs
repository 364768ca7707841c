/*
 * Talks to a remote SOAP service that stores pages, a page being a named document holding ordered
 * sections which in turn list section files. The service class sends pages as objects through
 * getAllPages and createPages, and as one string through exportPages and importPages, each with
 * synchronous and Begin/End forms built on the base client's Invoke calls. The data classes that
 * follow are plain serializable records: their SoapType names fix the XML types, and SoapInclude
 * lists tell the serializer which derived types may appear where a base type is declared. Keys
 * such as WmPagePk and WmSectionPk tie sections and files back to their page.
 */
namespace IxveMex.eADMIT.Editors_v3.WebServices.WmMyProspectPage
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    using System.Web.Services.Protocols;
    
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WmMyProspectPageSoapBinding", Namespace="http://soap.ixvemex.com/service/myprospect")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmDateTimeScopeTimeSlice))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmUDCTechnology))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmApiAttribute))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(UserACL))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Section))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SectionFile))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(FieldTechnologyId))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmFilterExpRow))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(GroupACL))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmDocumentForeignKey))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Document))]
    public class WmMyProspectPageSessionService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Only the endpoint is set; other connection settings keep the base class defaults until
        /// the caller changes them.
        /// </summary>
        public WmMyProspectPageSessionService() {
            // A default target only; callers can assign Url before calling to reach another
            // server.
            this.Url = "http://appserver.example:11230/axis/services/WmMyProspectPage";
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/myprospect", ResponseNamespace="http://soap.ixvemex.com/service/myprospect")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAllPagesReturn")]
        public Page[] getAllPages() {
            // Decoding Page objects with their nested sections, files and permissions depends on
            // the SoapInclude list on this class and on Document naming Page as a derived type.
            object[] results = this.Invoke("getAllPages", new object[0]);
            return ((Page[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetAllPages(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAllPages", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public Page[] EndgetAllPages(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Page[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/myprospect", ResponseNamespace="http://soap.ixvemex.com/service/myprospect")]
        public void createPages(Page[] in0) {
            // The result array from Invoke is discarded because the operation returns nothing;
            // success means no exception was thrown, and a server fault surfaces as one.
            this.Invoke("createPages", new object[] {
                        in0});
        }
        
        /// <remarks/>
        public System.IAsyncResult BegincreatePages(Page[] in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createPages", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndcreatePages(System.IAsyncResult asyncResult) {
            // There is no value to return, but EndInvoke is still needed, both to wait for
            // completion and to rethrow any fault from the request.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/myprospect", ResponseNamespace="http://soap.ixvemex.com/service/myprospect")]
        [return: System.Xml.Serialization.SoapElementAttribute("exportPagesReturn")]
        public string exportPages() {
            // Returns the pages as one string read from exportPagesReturn; the client does not
            // parse or check its contents.
            object[] results = this.Invoke("exportPages", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginexportPages(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("exportPages", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public string EndexportPages(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/myprospect", ResponseNamespace="http://soap.ixvemex.com/service/myprospect")]
        public void importPages(string in0) {
            // Sends the given string as the single argument and returns nothing, so errors reach
            // the caller only as thrown exceptions.
            this.Invoke("importPages", new object[] {
                        in0});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginimportPages(string in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("importPages", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndimportPages(System.IAsyncResult asyncResult) {
            // Must be called with the IAsyncResult from BeginimportPages, so that a failed import
            // is observed.
            this.EndInvoke(asyncResult);
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("Document", "http://soap.ixvemex.com/api/document")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Page))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Folder))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmReportDefValue))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmScheduleValue))]
    public class Document {
        
        /// <remarks/>
        public string docDependName;
        
        /// <remarks/>
        public string docDependPath;
        
        /// <remarks/>
        public string name;
        
        /// <remarks/>
        public string path;
        
        /// <remarks/>
        public Permissions permissions;
        
        /// <remarks/>
        public string userName;
    }

    /// <summary>
    /// Extends Document, so a page also carries the inherited name, path, dependency and
    /// permissions fields; its own key is pagePk, and its sections field holds the Section records.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("Page", "http://soap.ixvemex.com/api/myprospect")]
    public class Page : Document {
        
        /// <remarks/>
        public System.DateTime changed;
        
        /// <remarks/>
        public string description;
        
        /// <remarks/>
        public int folderId;
        
        /// <remarks/>
        public WmPagePk pagePk;
        
        /// <remarks/>
        public int refreshInterval;
        
        /// <remarks/>
        public Section[] sections;
    }

    /// <summary>
    /// Base key made of a document type string and an integer id; the four SoapInclude entries
    /// allow page, folder, report definition and schedule keys to travel in fields declared as this
    /// base type.
    /// </summary>
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmReportDefPk))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmPagePk))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmFolderKey))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmSchedulePk))]
    [System.Xml.Serialization.SoapTypeAttribute("WmDocumentForeignKey", "http://soap.ixvemex.com/api/folder")]
    public class WmDocumentForeignKey {
        
        /// <remarks/>
        public string documentType;
        
        /// <remarks/>
        public int id;
    }

    /// <summary>
    /// Adds no fields: it differs from its base only in its XML type name, which is what lets the
    /// server tell a page key from other document keys.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("WmPagePk", "http://soap.ixvemex.com/api/myprospect")]
    public class WmPagePk : WmDocumentForeignKey {
    }

    /// <summary>
    /// Key for a section, holding just an integer id; a SectionFile points back to its section
    /// through this key.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("WmSectionPk", "http://soap.ixvemex.com/api/myprospect")]
    public class WmSectionPk {
        
        /// <remarks/>
        public int id;
    }

    /// <summary>
    /// Key for one section file, kept as a type separate from WmSectionPk so the two ids cannot be
    /// swapped in typed code.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("WmSectionFilePk", "http://soap.ixvemex.com/api/myprospect")]
    public class WmSectionFilePk {
        
        /// <remarks/>
        public int id;
    }

    /// <summary>
    /// Links a file name to both its own key and the key of its owning section, with a change
    /// timestamp.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("SectionFile", "http://soap.ixvemex.com/api/myprospect")]
    public class SectionFile {
        
        /// <remarks/>
        public System.DateTime changed;
        
        /// <remarks/>
        public string fileName;
        
        /// <remarks/>
        public WmSectionFilePk sectionFilePk;
        
        /// <remarks/>
        public WmSectionPk sectionPk;
    }

    /// <summary>
    /// One block on a page: pagePk names the owning page, ordinal gives its position, and
    /// sectionFiles lists the attached files; it has both a DateTime changed and a separate
    /// friendlyChanged string.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("Section", "http://soap.ixvemex.com/api/myprospect")]
    public class Section {
        
        /// <remarks/>
        public System.DateTime changed;
        
        /// <remarks/>
        public bool collapsed;
        
        /// <remarks/>
        public string friendlyChanged;
        
        /// <remarks/>
        public bool keepUpdated;
        
        /// <remarks/>
        public string name;
        
        /// <remarks/>
        public int ordinal;
        
        /// <remarks/>
        public bool overrideViewSettings;
        
        /// <remarks/>
        public WmPagePk pagePk;
        
        /// <remarks/>
        public string resultFolderPath;
        
        /// <remarks/>
        public int resultId;
        
        /// <remarks/>
        public string resultName;
        
        /// <remarks/>
        public SectionFile[] sectionFiles;
        
        /// <remarks/>
        public string sectionMessage;
        
        /// <remarks/>
        public WmSectionPk sectionPk;
        
        /// <remarks/>
        public int taskId;
        
        /// <remarks/>
        public string userName;
    }

    /// <summary>
    /// Holds the settings of a report: the focal entity, target folder key, delimiter and frequency
    /// tag, along with descriptive fields.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("WmReportSpec", "http://soap.ixvemex.com/api/reportdef")]
    public class WmReportSpec {
        
        /// <remarks/>
        public string delimiter;
        
        /// <remarks/>
        public WmApiEntity focalEntity;
        
        /// <remarks/>
        public WmFolderKey folderPk;
        
        /// <remarks/>
        public string frequencyTag;
        
        /// <remarks/>
        public string reportDescription;
        
        /// <remarks/>
        public string reportType;
        
        /// <remarks/>
        public string resultName;
        
        /// <remarks/>
        public bool useFirstBHWhenEqual;
    }

    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmApiEntity", "http://soap.ixvemex.com/api")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmCommonEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmEnterpriseEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmModuleVersionEntity))]
    public class WmApiEntity {
        
        /// <remarks/>
        public string entityName;
    }

    /// <summary>
    /// Adds image key, parent entity name and a reportable flag to WmApiEntity; its SoapInclude
    /// entries let fields of this type carry the two derived entity types.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("WmCommonEntity", "http://soap.ixvemex.com/api")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmEnterpriseEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmModuleVersionEntity))]
    public class WmCommonEntity : WmApiEntity {
        
        /// <remarks/>
        public string imageKey;
        
        /// <remarks/>
        public string parentEntityName;
        
        /// <remarks/>
        public bool reportable;
    }

    /// <summary>
    /// Adds no fields and differs only in its XML type and namespace.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("WmModuleVersionEntity", "http://soap.ixvemex.com/api/mapping")]
    public class WmModuleVersionEntity : WmCommonEntity {
    }

    /// <summary>
    /// Extends the common entity with a data frequency, retention days, and defined and enabled
    /// flags.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("WmEnterpriseEntity", "http://soap.ixvemex.com/api")]
    public class WmEnterpriseEntity : WmCommonEntity {
        
        /// <remarks/>
        public int dataFrequency;
        
        /// <remarks/>
        public bool defined;
        
        /// <remarks/>
        public bool enabled;
        
        /// <remarks/>
        public int retentionDays;
    }

    /// <summary>
    /// A folder key with no fields of its own beyond the document type and id of its base.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("WmFolderKey", "http://soap.ixvemex.com/api/folder")]
    public class WmFolderKey : WmDocumentForeignKey {
    }

    /// <summary>
    /// Holds two field references, dimension and rank, with a frequency id, limit, minimum and an
    /// ordering string.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("WmRanking", "http://soap.ixvemex.com/api/reportdef")]
    public class WmRanking {
        
        /// <remarks/>
        public WmApiField dimension;
        
        /// <remarks/>
        public int frequencyId;
        
        /// <remarks/>
        public int limit;
        
        /// <remarks/>
        public int minimum;
        
        /// <remarks/>
        public string ordering;

        /// <remarks/>
        public WmApiField rank;
    }

}
