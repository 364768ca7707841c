/*
 * Client proxy for a SOAP RPC service that lists current and past agent activities, fetches
 * activity log entries for two integer arguments, and sends integer arrays to run or cancel
 * operations. Each operation has a blocking form and a Begin/End pair. All of them go through the
 * inherited Invoke, BeginInvoke and EndInvoke, which encode the argument array as a SOAP request
 * to Url and return the reply values as an object array whose slot 0 holds the return value. The
 * three reply classes below are declared outside the namespace block, so they live in the global
 * namespace.
 */
namespace IxveMex.eADMIT.Editors_v1.WebServices {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these members. The SoapInclude entries
    /// register the three reply types with the encoded-SOAP serializer for this binding.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WmAgentActivitySoapBinding", Namespace="http://activity-host.example:11230/axis/services/WmAgentActivity")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmAgentActivityLog))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmCurrentAgentActivity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmPastAgentActivity))]
    public class WmAgentActivitySessionService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Each instance starts at this fixed endpoint. To reach another server, assign Url before
        /// the first call, because every request reads Url when it is sent.
        /// </summary>
        public WmAgentActivitySessionService() {
            this.Url = "http://activity-host.example:11230/axis/services/WmAgentActivity";
        }
        
        /// <summary>
        /// The empty first argument sends a blank SOAPAction header. The request is therefore
        /// identified only by the operation name passed to Invoke, written as the body element
        /// under RequestNamespace, and that string must match the remote operation exactly.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://activity-host.example:11230/axis/services/WmAgentActivity")]
        [return: System.Xml.Serialization.SoapElementAttribute("getCurrentAgentActivitiesReturn")]
        public WmCurrentAgentActivity[] getCurrentAgentActivities() {
            // The argument array is empty because the operation takes no parameters. Invoke blocks
            // until the reply arrives and throws a SoapException if the server returns a fault.
            object[] results = this.Invoke("getCurrentAgentActivities", new object[0]);
            // The cast turns a nil reply into null rather than throwing, so callers should check
            // before iterating.
            return ((WmCurrentAgentActivity[])(results[0]));
        }
        
        /// <summary>
        /// Returns at once. The callback runs when the reply is in, and asyncState comes back
        /// unchanged through IAsyncResult.AsyncState.
        /// </summary>
        public System.IAsyncResult BegingetCurrentAgentActivities(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getCurrentAgentActivities", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Needs the IAsyncResult from BegingetCurrentAgentActivities. It waits if the request is
        /// still pending and rethrows any fault from it.
        /// </summary>
        public WmCurrentAgentActivity[] EndgetCurrentAgentActivities(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmCurrentAgentActivity[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://activity-host.example:11230/axis/services/WmAgentActivity")]
        [return: System.Xml.Serialization.SoapElementAttribute("getPastAgentActivitiesReturn")]
        public WmPastAgentActivity[] getPastAgentActivities() {
            object[] results = this.Invoke("getPastAgentActivities", new object[0]);
            return ((WmPastAgentActivity[])(results[0]));
        }
        
        public System.IAsyncResult BegingetPastAgentActivities(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getPastAgentActivities", new object[0], callback, asyncState);
        }
        
        public WmPastAgentActivity[] EndgetPastAgentActivities(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmPastAgentActivity[])(results[0]));
        }
        
        /// <summary>
        /// The operation returns nothing, so there is no return attribute and success shows only as
        /// the call returning without an exception.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://activity-host.example:11230/axis/services/WmAgentActivity")]
        public void cancelAgentActivities(int[] in0) {
            // The whole int array travels as one argument, and an empty array still makes a full
            // round trip.
            this.Invoke("cancelAgentActivities", new object[] {
                        in0});
        }
        
        public System.IAsyncResult BegincancelAgentActivities(int[] in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("cancelAgentActivities", new object[] {
                        in0}, callback, asyncState);
        }
        
        public void EndcancelAgentActivities(System.IAsyncResult asyncResult) {
            // The result array is discarded. This call exists to complete the request and surface
            // any fault.
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://activity-host.example:11230/axis/services/WmAgentActivity")]
        public void runAgentActivities(int[] in0) {
            this.Invoke("runAgentActivities", new object[] {
                        in0});
        }
        
        public System.IAsyncResult BeginrunAgentActivities(int[] in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("runAgentActivities", new object[] {
                        in0}, callback, asyncState);
        }
        
        public void EndrunAgentActivities(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://activity-host.example:11230/axis/services/WmAgentActivity")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAgentActivityLogReturn")]
        public WmAgentActivityLog[] getAgentActivityLog(int in0, int in1) {
            // The arguments are written in declaration order as in0 then in1, so the array order
            // must follow the method signature.
            object[] results = this.Invoke("getAgentActivityLog", new object[] {
                        in0,
                        in1});
            return ((WmAgentActivityLog[])(results[0]));
        }
        
        public System.IAsyncResult BegingetAgentActivityLog(int in0, int in1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAgentActivityLog", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        public WmAgentActivityLog[] EndgetAgentActivityLog(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmAgentActivityLog[])(results[0]));
        }
    }
}

/// <summary>
/// The SoapType attribute maps this class to an encoded type in the interop schema namespace. Each
/// public field becomes an element with the same name, so renaming a field breaks the mapping.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("WmCurrentAgentActivity", "http://soapinterop.org/xsd")]
public class WmCurrentAgentActivity {

    /// <summary>
    /// Time values are kept as strings, so any parsing falls to the caller.
    /// </summary>
    public string activeTime;

    /// <summary>
    /// Value-type fields stay 0 when the reply omits them, and that cannot be told apart from a
    /// real zero.
    /// </summary>
    public int activityId;

    public string agentType;

    public string cancel;

    public string currentAttempt;

    public string currentRun;

    public string dataEnd;

    public string dataSource;

    public string dataStart;

    public string endTime;

    public string entity;

    public string monitorLabel;

    public string retry;

    public string startTime;

    public string state;
}

/// <summary>
/// Entry type of the getAgentActivityLog reply.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("WmAgentActivityLog", "http://soapinterop.org/xsd")]
public class WmAgentActivityLog {

    public int activityId;

    public int attempt;

    public int entryNumber;

    public string messageText;

    public string messageType;

    public int runNumber;

    public string timeStamp;
}

[System.Xml.Serialization.SoapTypeAttribute("WmPastAgentActivity", "http://soapinterop.org/xsd")]
public class WmPastAgentActivity {

    public int activityId;

    public string agentType;

    public int attempt;

    public string dataSource;

    public string endTime;

    public string entity;

    public string finalMessage;

    /// <summary>
    /// Both query-time counts are 32-bit ints, so a reply value beyond int range fails to
    /// deserialize.
    /// </summary>
    public int localQueryTimeMillis;

    public string monitorLabel;

    public int remoteQueryTimeMillis;

    public int runNumber;

    public string startTime;

    public string state;
}
