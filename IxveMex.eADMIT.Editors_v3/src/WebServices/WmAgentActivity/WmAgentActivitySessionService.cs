/*
 * Exposes a remote agent activity SOAP service as methods that return current activities, past
 * activities and activity log entries, and that send an int array to cancel or run operations.
 * Every operation has a blocking form and a Begin/End pair. Each goes through Invoke or
 * BeginInvoke by operation name, and the reply's first element is cast to the declared array type.
 * The three classes below are public-field records that the serializer fills from replies. The
 * proxy holds only the base class's connection settings, such as Url.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;


namespace IxveMex.eADMIT.Editors_v3.WebServices.WmAgentActivity {
    
    /// <summary>
    /// SoapInclude registers the three record types with the SOAP serializer, so their encoded type
    /// names are known when replies are read.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmCurrentAgentActivity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmAgentActivityLog))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmPastAgentActivity))]
    [System.Web.Services.WebServiceBindingAttribute(Name="WmAgentActivitySoapBinding", Namespace="http://soap.ixvemex.com/service/agent")]
    public class WmAgentActivitySessionService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public WmAgentActivitySessionService() {
            // This is the default endpoint. Set Url after construction to target a different
            // server.
            this.Url = "http://soap-server.example:11230/axis/services/WmAgentActivity";
        }
        /// <summary>
        /// Invoke finds this method's metadata by the name string, so the string and the method
        /// name must stay identical.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/agent", ResponseNamespace="http://soap.ixvemex.com/service/agent")]
        [return: System.Xml.Serialization.SoapElementAttribute("getCurrentAgentActivitiesReturn")]
        public WmCurrentAgentActivity[] getCurrentAgentActivities() {
            // The operation takes no arguments, so an empty array is sent. The call blocks until
            // the reply arrives and throws on a fault.
            object[] results = this.Invoke("getCurrentAgentActivities", new object[0]);
            // A nil reply comes back as null, because the cast does not turn null into an empty
            // array, so check before iterating.
            return ((WmCurrentAgentActivity[])(results[0]));
        }
        
        /// <summary>
        /// Pair this with EndgetCurrentAgentActivities, passing the returned IAsyncResult; the
        /// array or any error appears only there.
        /// </summary>
        public System.IAsyncResult BegingetCurrentAgentActivities(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getCurrentAgentActivities", new object[0], callback, asyncState);
        }
        
        public WmCurrentAgentActivity[] EndgetCurrentAgentActivities(System.IAsyncResult asyncResult) {
            // EndInvoke blocks if the call is still running and rethrows any error from it.
            object[] results = this.EndInvoke(asyncResult);
            return ((WmCurrentAgentActivity[])(results[0]));
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/agent", ResponseNamespace="http://soap.ixvemex.com/service/agent")]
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
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/agent", ResponseNamespace="http://soap.ixvemex.com/service/agent")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAgentActivityLogReturn")]
        public WmAgentActivityLog[] getAgentActivityLog(int in0, int in1) {
            // The two ints are boxed in declared order and sent under the method's parameter names
            // by position, so swapping them would send each value in the other's slot.
            object[] results = this.Invoke("getAgentActivityLog", new object[] {
                        in0,
                        in1});
            // An absent or nil log comes back as null, not as an empty array.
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
        /// <summary>
        /// This operation is void, so there is no return attribute. Invoke still blocks until the
        /// server answers.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/agent", ResponseNamespace="http://soap.ixvemex.com/service/agent")]
        public void cancelAgentActivities(int[] in0) {
            // No check is made on in0 here; whatever the array holds, including null or no
            // elements, is sent to the server as is.
            this.Invoke("cancelAgentActivities", new object[] {
                        in0});
        }
        
        public System.IAsyncResult BegincancelAgentActivities(int[] in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("cancelAgentActivities", new object[] {
                        in0}, callback, asyncState);
        }
        
        public void EndcancelAgentActivities(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        /// <summary>
        /// This has the same shape as cancelAgentActivities and differs only in the operation name
        /// string, so mixing the two strings sends the array to the other operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/agent", ResponseNamespace="http://soap.ixvemex.com/service/agent")]
        public void runAgentActivities(int[] in0) {
            this.Invoke("runAgentActivities", new object[] {
                        in0});
        }
        
        public System.IAsyncResult BeginrunAgentActivities(int[] in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("runAgentActivities", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <summary>
        /// Nothing is returned, but calling this is still how a failed run becomes visible to the
        /// caller.
        /// </summary>
        public void EndrunAgentActivities(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
    }
    
    /// <summary>
    /// Every field except activityId is a string, including the time and count-like fields, so
    /// callers parse those values themselves. The type namespace differs from the service's request
    /// namespace.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("WmCurrentAgentActivity", "http://soap.ixvemex.com/api/agent")]
    public class WmCurrentAgentActivity {
        
        /// <summary>
        /// Time values stay as strings, so no date parsing happens during deserialization.
        /// </summary>
        public string activeTime;
        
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
    /// The int fields are value types, so any field the reply leaves out keeps its default of 0
    /// rather than null.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("WmAgentActivityLog", "http://soap.ixvemex.com/api/agent")]
    public class WmAgentActivityLog {
        
        public int activityId;
        
        public int attempt;
        
        public int entryNumber;
        
        /// <summary>
        /// The message fields are strings and can be null when the reply omits them.
        /// </summary>
        public string messageText;
        
        public string messageType;
        
        public int runNumber;
        
        public string timeStamp;
    }
    
    /// <summary>
    /// The int fields default to 0 when absent, while the string fields stay null. The same record
    /// type name must match what the server sends.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("WmPastAgentActivity", "http://soap.ixvemex.com/api/agent")]
    public class WmPastAgentActivity {
        
        public int activityId;
        
        public string agentType;
        
        public int attempt;
        
        public string dataSource;
        
        public string endTime;
        
        public string entity;
        
        public string finalMessage;
        
        /// <summary>
        /// This is an int, so the serializer fails on a value that does not fit in 32 bits rather
        /// than truncating it.
        /// </summary>
        public int localQueryTimeMillis;
        
        public string monitorLabel;
        
        public int remoteQueryTimeMillis;
        
        public int runNumber;
        
        public string startTime;
        
        /// <summary>
        /// state is kept as a free string; no set of allowed values is enforced here.
        /// </summary>
        public string state;
    }
}
