/*
 * Holds a SOAP client for a report service together with the data types its messages carry. The
 * client offers three bulk pairs, each fetching all items or sending an array to create, for
 * report definitions, folders and schedules, and every operation has a blocking form and a
 * Begin/End form. Report definitions share the Document base of name, path, owner and permissions.
 * The SoapInclude lists on the client and on the base classes let the serializer read and write a
 * subclass wherever a base type is declared, such as a WmReportField in a WmApiField slot. Records
 * refer to one another through WmDocumentForeignKey subclasses, each pairing a documentType string
 * with an integer id.
 */
namespace IxveMex.eADMIT.Editors_v3.WebServices.WmReportDefinition {
    
    
    /// <remarks/>
    [System.Web.Services.WebServiceBindingAttribute(Name="WmReportDefinitionSoapBinding", Namespace="http://soap.ixvemex.com/service/report")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Document))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmDateTimeScopeTimeSlice))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmFilterExpRow))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(FieldTechnologyId))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmApiAttribute))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmDocumentForeignKey))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(UserACL))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(GroupACL))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WmReportDefinitionSessionService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WmReportDefinitionSessionService() {
            // Every new instance starts at this endpoint. To use another server, assign Url before
            // the first call; since each instance keeps its own Url, separate instances can talk
            // to different servers.
            this.Url = "http://reportserver.example:14330/axis/services/WmReportDefinition";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/report", ResponseNamespace="http://soap.ixvemex.com/service/report")]
        public void createAllRepDefs(WmReportDefValue[] in0) {
            // Sends every definition in one request. The reply carries no value, so Invoke's
            // result array is ignored, and success shows only as the absence of an exception:
            // SoapException for a server fault, WebException for a transport error.
            this.Invoke("createAllRepDefs", new object[] {
                        in0});
        }
        
        /// <remarks/>
        public System.IAsyncResult BegincreateAllRepDefs(WmReportDefValue[] in0, System.AsyncCallback callback, object asyncState) {
            // The operation-name string must match a SoapRpcMethod-marked method of this class,
            // because the client looks up the message layout by that name. A mismatch fails at run
            // time, not at compile time.
            return this.BeginInvoke("createAllRepDefs", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndcreateAllRepDefs(System.IAsyncResult asyncResult) {
            // Must still be called even though nothing is returned, because a failed create is
            // reported only by the exception rethrown here. Pass only the IAsyncResult that
            // BegincreateAllRepDefs returned.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/report", ResponseNamespace="http://soap.ixvemex.com/service/report")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAllReportDefsReturn")]
        public WmReportDefValue[] getAllReportDefs() {
            // An empty argument array sends a request with no parameters, and the whole set of
            // definitions comes back in one response.
            object[] results = this.Invoke("getAllReportDefs", new object[0]);
            // Each element is built as the most derived type named in the reply, for example a
            // WmRemoteStoredBH behind the abstract busyHour field. This works only because those
            // subclasses are registered through SoapInclude. A nil reply casts to null, not to a
            // zero-length array.
            return ((WmReportDefValue[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetAllReportDefs(System.AsyncCallback callback, object asyncState) {
            // Starts the fetch without blocking. The callback may run on a thread other than the
            // caller's, so any UI work done from it must be marshaled back.
            return this.BeginInvoke("getAllReportDefs", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public WmReportDefValue[] EndgetAllReportDefs(System.IAsyncResult asyncResult) {
            // Blocks until the reply has arrived if it is not in yet, and rethrows any fault
            // raised during the call.
            object[] results = this.EndInvoke(asyncResult);
            // Same cast as the blocking form, so the caller must check the result for null here as
            // well.
            return ((WmReportDefValue[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/report", ResponseNamespace="http://soap.ixvemex.com/service/report")]
        public void createAllFolders(Folder[] in0) {
            // The Folder array goes out in one request. The serializer writes each element using
            // the types registered on Document, which lists Folder among its included subclasses.
            this.Invoke("createAllFolders", new object[] {
                        in0});
        }
        
        /// <remarks/>
        public System.IAsyncResult BegincreateAllFolders(Folder[] in0, System.AsyncCallback callback, object asyncState) {
            // Returns immediately with the IAsyncResult that EndcreateAllFolders requires.
            return this.BeginInvoke("createAllFolders", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndcreateAllFolders(System.IAsyncResult asyncResult) {
            // Nothing comes back, but this is the only place a failed folder create surfaces, as a
            // rethrown exception.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/report", ResponseNamespace="http://soap.ixvemex.com/service/report")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAllFoldersReturn")]
        public Folder[] getAllFolders() {
            // Fetches every folder in a single round trip and takes no filter arguments.
            object[] results = this.Invoke("getAllFolders", new object[0]);
            // As with the other fetches, a nil reply gives null here rather than an empty array.
            return ((Folder[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetAllFolders(System.AsyncCallback callback, object asyncState) {
            // Uses the same operation name as getAllFolders, so both forms send an identical
            // request.
            return this.BeginInvoke("getAllFolders", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public Folder[] EndgetAllFolders(System.IAsyncResult asyncResult) {
            // Pass only the IAsyncResult from BegingetAllFolders; one from another Begin call does
            // not match this operation.
            object[] results = this.EndInvoke(asyncResult);
            return ((Folder[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/report", ResponseNamespace="http://soap.ixvemex.com/service/report")]
        public void createAllSchedules(WmScheduleValue[] in0) {
            // Schedules go out as one WmScheduleValue array, a type covered by Document's
            // SoapInclude list. Since the reply is not read, a normal return means only that no
            // fault was raised.
            this.Invoke("createAllSchedules", new object[] {
                        in0});
        }
        
        /// <remarks/>
        public System.IAsyncResult BegincreateAllSchedules(WmScheduleValue[] in0, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form of createAllSchedules; asyncState travels unchanged to the
            // callback through the IAsyncResult.
            return this.BeginInvoke("createAllSchedules", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndcreateAllSchedules(System.IAsyncResult asyncResult) {
            // Call this even when the result is not needed; otherwise a server fault from the
            // schedule upload goes unseen.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/report", ResponseNamespace="http://soap.ixvemex.com/service/report")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAllSchedulesReturn")]
        public WmScheduleValue[] getAllSchedules() {
            // Retrieves every schedule in one response, with no paging or filter parameters.
            object[] results = this.Invoke("getAllSchedules", new object[0]);
            // Slot 0 carries the decoded WmScheduleValue array, or null if the reply held a nil
            // value.
            return ((WmScheduleValue[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetAllSchedules(System.AsyncCallback callback, object asyncState) {
            // Begins the schedule fetch; the matching EndgetAllSchedules call delivers the array.
            return this.BeginInvoke("getAllSchedules", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public WmScheduleValue[] EndgetAllSchedules(System.IAsyncResult asyncResult) {
            // Waits for completion if the reply is not in yet, and rethrows any SoapException or
            // WebException from the call.
            object[] results = this.EndInvoke(asyncResult);
            return ((WmScheduleValue[])(results[0]));
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("Document", "http://soap.ixvemex.com/api/document")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Folder))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmReportDefValue))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmScheduleValue))]
    public partial class Document {
        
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
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmReportDefValue", "http://soap.ixvemex.com/api/reportdef")]
    public partial class WmReportDefValue : Document {
        
        /// <remarks/>
        public WmBusyHour busyHour;
        
        /// <remarks/>
        public WmFilterExpression busyHourFilterExp;
        
        /// <remarks/>
        public WmDataSourcePk dataSourcePk;
        
        /// <remarks/>
        public WmDateTimeScope dateTimeScope;
        
        /// <remarks/>
        public WmFilterExpression filterExp;
        
        /// <remarks/>
        public WmFilteredNHigh filteredNHigh;
        
        /// <remarks/>
        public WmGroupBy groupBy;
        
        /// <remarks/>
        public WmReportFieldList groupByFields;
        
        /// <remarks/>
        public WmReportOrderByFieldList orderByFields;
        
        /// <remarks/>
        public WmRanking ranking;
        
        /// <remarks/>
        public WmReportDefPk reportDefPk;
        
        /// <remarks/>
        public WmReportFieldList reportFields;
        
        /// <remarks/>
        public WmReportSpec reportSpec;
        
        /// <remarks/>
        public WmFilterExpression trafficFilterExp;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmBusyHour", "http://soap.ixvemex.com/api/reportdef")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmRemoteStoredBH))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmNonStoredBH))]
    public abstract partial class WmBusyHour {
        
        /// <remarks/>
        public WmApiEntity clusterEntity;
        
        /// <remarks/>
        public int frequencyId;
        
        /// <remarks/>
        public int percentile;
        
        /// <remarks/>
        public int slidingFrequencyId;
        
        /// <remarks/>
        public bool useFirstBH;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmApiEntity", "http://soap.ixvemex.com/api")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmCommonEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmModuleVersionEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmEnterpriseEntity))]
    public partial class WmApiEntity {
        
        /// <remarks/>
        public string entityName;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmReportSpec", "http://soap.ixvemex.com/api/reportdef")]
    public partial class WmReportSpec {
        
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
    [System.Xml.Serialization.SoapTypeAttribute("WmDocumentForeignKey", "http://soap.ixvemex.com/api/folder")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmSchedulePk))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmReportDefPk))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmFolderKey))]
    public partial class WmDocumentForeignKey {
        
        /// <remarks/>
        public string documentType;
        
        /// <remarks/>
        public int id;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmFolderKey", "http://soap.ixvemex.com/api/folder")]
    public partial class WmFolderKey : WmDocumentForeignKey {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmSchedulePk", "http://soap.ixvemex.com/api/reportdef")]
    public partial class WmSchedulePk : WmDocumentForeignKey {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmReportDefPk", "http://soap.ixvemex.com/api/reportdef")]
    public partial class WmReportDefPk : WmDocumentForeignKey {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmRanking", "http://soap.ixvemex.com/api/reportdef")]
    public partial class WmRanking {
        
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
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmApiField", "http://soap.ixvemex.com/api")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmModuleVersionField))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmModuleVersionUdcField))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmRemoteUdcField))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmCommonField))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmReportField))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmReportOrderByField))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmEnterpriseField))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmCommonUDCField))]
    public partial class WmApiField {
        
        /// <remarks/>
        public string entityName;
        
        /// <remarks/>
        public string fieldName;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmCommonField", "http://soap.ixvemex.com/api")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmModuleVersionField))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmReportField))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmReportOrderByField))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmEnterpriseField))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmRemoteUdcField))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmCommonUDCField))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmModuleVersionUdcField))]
    public partial class WmCommonField : WmApiField {
        
        /// <remarks/>
        public string aggregationType;
        
        /// <remarks/>
        public WmApiAttribute[] attributes;
        
        /// <remarks/>
        public string dataType;
        
        /// <remarks/>
        public string description;
        
        /// <remarks/>
        public bool dimension;
        
        /// <remarks/>
        public string groupName;
        
        /// <remarks/>
        public string heading1;
        
        /// <remarks/>
        public string heading2;
        
        /// <remarks/>
        public FieldTechnologyId[] technologyTypes;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmApiAttribute", "http://soap.ixvemex.com/api")]
    public partial class WmApiAttribute {
        
        /// <remarks/>
        public string name;
        
        /// <remarks/>
        public string value;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("FieldTechnologyId", "http://soap.ixvemex.com/api")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(FieldTechnology))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmUDCTechnology))]
    public partial class FieldTechnologyId {
        
        /// <remarks/>
        public string technologyName;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmUDCTechnology", "http://soap.ixvemex.com/api/udc")]
    public partial class WmUDCTechnology : FieldTechnologyId {
        
        /// <remarks/>
        public int bit;
        
        /// <remarks/>
        public string @char;
        
        /// <remarks/>
        public string description;
        
        /// <remarks/>
        public int id;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("FieldTechnology", "http://soap.ixvemex.com/api")]
    public partial class FieldTechnology : FieldTechnologyId {
        
        /// <remarks/>
        public string description;
        
        /// <remarks/>
        public string technologyChar;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmReportField", "http://soap.ixvemex.com/api/reportdef")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmReportOrderByField))]
    public partial class WmReportField : WmCommonField {
        
        /// <remarks/>
        public int ordinal;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmReportOrderByField", "http://soap.ixvemex.com/api/reportdef")]
    public partial class WmReportOrderByField : WmReportField {
        
        /// <remarks/>
        public bool ascending;
        
        /// <remarks/>
        public bool descending;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmModuleVersionField", "http://soap.ixvemex.com/api/mapping")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmModuleVersionUdcField))]
    public partial class WmModuleVersionField : WmCommonField {
        
        /// <remarks/>
        public bool @virtual;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmModuleVersionUdcField", "http://soap.ixvemex.com/api/mapping")]
    public partial class WmModuleVersionUdcField : WmModuleVersionField {
        
        /// <remarks/>
        public string calcSource;
        
        /// <remarks/>
        public string dataSourceName;
        
        /// <remarks/>
        public System.DateTime modificationTime;
        
        /// <remarks/>
        public string originalDataSourceName;
        
        /// <remarks/>
        public string udcSource;
        
        /// <remarks/>
        public bool valid;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmEnterpriseField", "http://soap.ixvemex.com/api")]
    public partial class WmEnterpriseField : WmCommonField {
        
        /// <remarks/>
        public bool deleted;
        
        /// <remarks/>
        public bool enabled;
        
        /// <remarks/>
        public int keyOrdinal;
        
        /// <remarks/>
        public bool local;
        
        /// <remarks/>
        public bool parentKey;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmCommonUDCField", "http://soap.ixvemex.com/api")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmRemoteUdcField))]
    public partial class WmCommonUDCField : WmCommonField {
        
        /// <remarks/>
        public string calcSource;
        
        /// <remarks/>
        public System.DateTime modificationTime;
        
        /// <remarks/>
        public string udcSource;
        
        /// <remarks/>
        public bool valid;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmRemoteUdcField", "http://soap.ixvemex.com/api/udc")]
    public partial class WmRemoteUdcField : WmCommonUDCField {
        
        /// <remarks/>
        public bool complex;
        
        /// <remarks/>
        public int datasourceId;
        
        /// <remarks/>
        public string username;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmReportOrderByFieldList", "http://soap.ixvemex.com/api/reportdef")]
    public partial class WmReportOrderByFieldList {
        
        /// <remarks/>
        public WmReportOrderByField[] field;
        
        /// <remarks/>
        public WmReportOrderByField[] fields;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmGroupByTime", "http://soap.ixvemex.com/api/reportdef")]
    public partial class WmGroupByTime {
        
        /// <remarks/>
        public bool day;
        
        /// <remarks/>
        public bool fifteen;
        
        /// <remarks/>
        public bool five;
        
        /// <remarks/>
        public bool hour;
        
        /// <remarks/>
        public bool month;
        
        /// <remarks/>
        public bool quarter;
        
        /// <remarks/>
        public bool thirty;
        
        /// <remarks/>
        public bool timeFirst;
        
        /// <remarks/>
        public bool week;
        
        /// <remarks/>
        public bool weekday;
        
        /// <remarks/>
        public bool year;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmReportFieldList", "http://soap.ixvemex.com/api/reportdef")]
    public partial class WmReportFieldList {
        
        /// <remarks/>
        public WmReportField[] fields;
    }
}
