/*
 * Calls a remote report-definition service over SOAP RPC-encoded HTTP to read or bulk-create three
 * kinds of records: report definitions, folders and schedules. Each kind has a create method that
 * sends a whole array as in0 and returns nothing, and a getAll method that takes no arguments and
 * casts the first result to an array. Every operation also has a Begin/End pair, where End must
 * get the IAsyncResult its Begin returned and is where a failure surfaces. The only state used is
 * the inherited endpoint Url set in the constructor.
 */
namespace IxveMex.eADMIT.Editors_v1.WebServices.ReportSessionService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Web.Services;

    /// <summary>
    /// The SoapInclude list tells this client's serializer about classes that can appear inside
    /// report messages beyond the declared parameter and return types. Those objects can then be
    /// read and written under their own encoded type names. The debugger steps over these members.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "WmReportDefinitionSoapBinding", Namespace = "http://host-b.example:16330/axis/services/WmReportDefinition")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(LocalizedException))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Document_Rep))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmDocumentForeignKey_Rep))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(UserACL_Rep))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(GroupACL_Rep))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmDateTimeScopeTimeSlice))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmFilterExpRow))]
    public class WmReportDefinitionSessionService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Sets the default endpoint. Assign Url after construction to reach another server.
        /// </summary>
        public WmReportDefinitionSessionService() {
            this.Url = "http://host-b.example:16330/axis/services/WmReportDefinition";
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://reportDefClient.api.enterprise.prospect.ixvemex.com", ResponseNamespace = "http://host-b.example:16330/axis/services/WmReportDefinition")]
        public void createAllRepDefs(WmReportDefValue[] in0) {
            // The result array is ignored because nothing is returned. A SOAP fault still comes
            // back as an exception from Invoke, so a failed bulk create does not pass silently.
            this.Invoke("createAllRepDefs", new object[] {
                        in0});
        }

        public System.IAsyncResult BegincreateAllRepDefs(WmReportDefValue[] in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createAllRepDefs", new object[] {
                        in0}, callback, asyncState);
        }

        public void EndcreateAllRepDefs(System.IAsyncResult asyncResult) {
            // Call this even for operations that return nothing: it waits for the call to end and
            // rethrows any failure.
            this.EndInvoke(asyncResult);
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://reportDefClient.api.enterprise.prospect.ixvemex.com", ResponseNamespace = "http://host-b.example:16330/axis/services/WmReportDefinition")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAllReportDefsReturn")]
        public WmReportDefValue[] getAllReportDefs() {
            object[] results = this.Invoke("getAllReportDefs", new object[0]);
            // Casts the first result to an array of report definitions. A null result stays null
            // rather than becoming an empty array.
            return ((WmReportDefValue[])(results[0]));
        }

        public System.IAsyncResult BegingetAllReportDefs(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAllReportDefs", new object[0], callback, asyncState);
        }

        public WmReportDefValue[] EndgetAllReportDefs(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmReportDefValue[])(results[0]));
        }

        /// <summary>
        /// Folders follow the same create/getAll pattern as report definitions, with the whole
        /// array sent as in0.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://reportDefClient.api.enterprise.prospect.ixvemex.com", ResponseNamespace = "http://host-b.example:16330/axis/services/WmReportDefinition")]
        public void createAllFolders(Folder[] in0) {
            this.Invoke("createAllFolders", new object[] {
                        in0});
        }

        public System.IAsyncResult BegincreateAllFolders(Folder[] in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createAllFolders", new object[] {
                        in0}, callback, asyncState);
        }

        public void EndcreateAllFolders(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://reportDefClient.api.enterprise.prospect.ixvemex.com", ResponseNamespace = "http://host-b.example:16330/axis/services/WmReportDefinition")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAllFoldersReturn")]
        public Folder[] getAllFolders() {
            object[] results = this.Invoke("getAllFolders", new object[0]);
            return ((Folder[])(results[0]));
        }

        public System.IAsyncResult BegingetAllFolders(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAllFolders", new object[0], callback, asyncState);
        }

        public Folder[] EndgetAllFolders(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Folder[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://reportDefClient.api.enterprise.prospect.ixvemex.com", ResponseNamespace = "http://host-b.example:16330/axis/services/WmReportDefinition")]
        public void createAllSchedules(WmScheduleValue[] in0) {
            this.Invoke("createAllSchedules", new object[] {
                        in0});
        }

        public System.IAsyncResult BegincreateAllSchedules(WmScheduleValue[] in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createAllSchedules", new object[] {
                        in0}, callback, asyncState);
        }

        public void EndcreateAllSchedules(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://reportDefClient.api.enterprise.prospect.ixvemex.com", ResponseNamespace = "http://host-b.example:16330/axis/services/WmReportDefinition")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAllSchedulesReturn")]
        public WmScheduleValue[] getAllSchedules() {
            object[] results = this.Invoke("getAllSchedules", new object[0]);
            return ((WmScheduleValue[])(results[0]));
        }

        public System.IAsyncResult BegingetAllSchedules(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAllSchedules", new object[0], callback, asyncState);
        }

        /// <summary>
        /// Schedules form the third create/getAll pair. EndgetAllSchedules needs the IAsyncResult
        /// returned by BegingetAllSchedules.
        /// </summary>
        public WmScheduleValue[] EndgetAllSchedules(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmScheduleValue[])(results[0]));
        }
    }
}
