/*
 * Wraps a SOAP service that reads and imports auto-download settings, carried as
 * RemoteAutoDownload records. Each of its two operations has a blocking form and a Begin/End pair,
 * and both forms send the same RPC-encoded message, chosen by operation name. Every call goes to
 * whatever Url the instance holds when the call starts, and the constructor sets that Url.
 */
namespace IxveMex.eADMIT.Editors_v3.WebServices.WmRemoteAutoDownload {
    
    
    /// <remarks/>
    [System.Web.Services.WebServiceBindingAttribute(Name="WmRemoteAutoDownloadSoapBinding", Namespace="http://soap.ixvemex.com/service/autodownload")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteAutoDownload))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WmRemoteAutoDownloadSessionService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WmRemoteAutoDownloadSessionService() {
            // To reach another server, assign Url after construction and before the first call;
            // each instance keeps its own value.
            this.Url = "http://devserver.example:11230/axis/services/WmRemoteAutoDownload";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/autodownload", ResponseNamespace="http://soap.ixvemex.com/service/autodownload")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAllSettingsReturn")]
        public RemoteAutoDownload[] getAllSettings() {
            // Blocks until the reply arrives. A server fault is raised as SoapException and a
            // transport failure as WebException.
            object[] results = this.Invoke("getAllSettings", new object[0]);
            // Slot 0 holds the decoded return value; a nil reply becomes null here, not an empty
            // array.
            return ((RemoteAutoDownload[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetAllSettings(System.AsyncCallback callback, object asyncState) {
            // Returns at once. The callback may run on another thread, and asyncState comes back
            // unchanged in the IAsyncResult.
            return this.BeginInvoke("getAllSettings", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public RemoteAutoDownload[] EndgetAllSettings(System.IAsyncResult asyncResult) {
            // Accepts only the IAsyncResult from BegingetAllSettings, waits if the reply is not in
            // yet, and rethrows any fault from the call.
            object[] results = this.EndInvoke(asyncResult);
            return ((RemoteAutoDownload[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/autodownload", ResponseNamespace="http://soap.ixvemex.com/service/autodownload")]
        [return: System.Xml.Serialization.SoapElementAttribute("importSettingsReturn")]
        public int importSettings(RemoteAutoDownload[] in0) {
            // The whole array is sent as one argument named in0 in a single request.
            object[] results = this.Invoke("importSettings", new object[] {
                        in0});
            // Unboxing throws if slot 0 is null, so a nil reply fails here instead of reading as
            // 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginimportSettings(RemoteAutoDownload[] in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("importSettings", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndimportSettings(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("RemoteAutoDownload", "http://soap.ixvemex.com/api/autodownload")]
    public partial class RemoteAutoDownload {
        
        /// <remarks/>
        public string autoOrganize;
        
        /// <remarks/>
        public bool backload;
        
        /// <remarks/>
        public string datasource;
        
        /// <remarks/>
        public int resultFolderId;
        
        /// <remarks/>
        public string resultFolderPath;
        
        /// <remarks/>
        public int scheduleId;
        
        /// <remarks/>
        public bool valid;
    }
}
