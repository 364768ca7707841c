/*
 * Calls a remote auto-download settings service over SOAP RPC-encoded HTTP. It reads all settings
 * as RemoteAutoDownload records, or sends an array of them and gets an int back. Each operation
 * has a synchronous form that calls Invoke and casts the first result, and a Begin/End pair for
 * the same call, where End needs the IAsyncResult from its Begin.
 */
namespace IxveMex.eADMIT.Editors_v1.WebServices {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Web.Services;

    /// <summary>
    /// Registers RemoteAutoDownload with this client's serializer. The endpoint Url set in the
    /// constructor can be reassigned before any call.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "WmRemoteAutoDownloadSoapBinding", Namespace = "http://host-c.example:6470/axis/services/WmRemoteAutoDownload")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteAutoDownload))]
    public class WmRemoteAutoDownloadSessionService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        public WmRemoteAutoDownloadSessionService() {
            this.Url = "http://host-c.example:6470/axis/services/WmRemoteAutoDownload";
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://autoDownloadClient.api.enterprise.prospect.ixvemex.com", ResponseNamespace = "http://host-c.example:6470/axis/services/WmRemoteAutoDownload")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAllSettingsReturn")]
        public RemoteAutoDownload[] getAllSettings() {
            object[] results = this.Invoke("getAllSettings", new object[0]);
            return ((RemoteAutoDownload[])(results[0]));
        }

        public System.IAsyncResult BegingetAllSettings(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAllSettings", new object[0], callback, asyncState);
        }

        public RemoteAutoDownload[] EndgetAllSettings(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RemoteAutoDownload[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://autoDownloadClient.api.enterprise.prospect.ixvemex.com", ResponseNamespace = "http://host-c.example:6470/axis/services/WmRemoteAutoDownload")]
        [return: System.Xml.Serialization.SoapElementAttribute("importSettingsReturn")]
        public int importSettings(RemoteAutoDownload[] in0) {
            // The array is sent as a part named in0, taken from the parameter name, so renaming
            // the parameter changes the request.
            object[] results = this.Invoke("importSettings", new object[] {
                        in0});
            // Unboxes the int result; a null there would throw NullReferenceException. What the
            // number means is decided by the server.
            return ((int)(results[0]));
        }

        public System.IAsyncResult BeginimportSettings(RemoteAutoDownload[] in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("importSettings", new object[] {
                        in0}, callback, asyncState);
        }

        public int EndimportSettings(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
    }
}

/// <summary>
/// Each public field becomes an element named exactly like the field. The int and bool fields are
/// always sent, as 0 or false when unset.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("RemoteAutoDownload", "http://soapinterop.org/xsd")]
public class RemoteAutoDownload {
    public string autoOrganize;
    public bool backload;
    public string datasource;
    public int resultFolderId;
    public string resultFolderPath;
    public int scheduleId;
    public bool valid;
}
