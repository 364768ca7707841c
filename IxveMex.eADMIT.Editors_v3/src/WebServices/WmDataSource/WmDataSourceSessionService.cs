/*
 * Acts as a client for a remote SOAP service that manages data sources, agent types, agent data
 * sources and agent statistics. Each remote operation is offered three ways: a blocking method
 * that calls Invoke, and a Begin/End pair that wraps BeginInvoke and EndInvoke for asynchronous
 * use. A call serializes its arguments into an RPC-encoded SOAP request and posts it to the Url
 * held by the inherited base class. Where the operation has a result, the method casts element 0
 * of the returned object array to the declared type. The only state the methods share is the
 * base-class state, such as Url, so setting Url before a call redirects every operation.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace IxveMex.eADMIT.Editors_v3.WebServices.WmDataSource {
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these members, and DesignerCategory("code")
    /// keeps design tools in code view. The binding name and namespace identify which service
    /// binding these operations belong to.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WmDataSourceSoapBinding", Namespace="http://soap.ixvemex.com/service/datasource")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmAgentStatsValue))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmAgentStats))]
    public class WmDataSourceSessionService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Sets only the endpoint; timeout, credentials and every other setting keep the base-class
        /// defaults.
        /// </summary>
        public WmDataSourceSessionService() {
            // The default address is a fixed development host. To target another server, assign
            // Url after construction and before the first call, because each Invoke and
            // BeginInvoke reads it when the call is made.
            this.Url = "http://dev-server.example:11230/axis/services/WmDataSource";
        }

        /// <summary>
        /// The empty first argument is the SOAPAction header value. RequestNamespace and
        /// ResponseNamespace set the namespace of the RPC wrapper elements, and the return
        /// attribute names the element the response reader looks for, so these values must match
        /// the service's contract or the reply will not be recognised.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/datasource", ResponseNamespace="http://soap.ixvemex.com/service/datasource")]
        [return: System.Xml.Serialization.SoapElementAttribute("isDSConfiguredReturn")]
        public bool isDSConfigured() {
            // Invoke finds this method's SOAP attributes through the name string, so the string
            // must equal the C# method name. The call blocks until the response arrives and throws
            // a SoapException if the server returns a fault.
            object[] results = this.Invoke("isDSConfigured", new object[0]);
            // Element 0 holds the return value. If the response carried no value, unboxing it to
            // bool throws instead of yielding false.
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Starts the same call without blocking. The callback runs when the response arrives, and
        /// asyncState is handed back unchanged through the IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginisDSConfigured(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("isDSConfigured", new object[0], callback, asyncState);
        }

        public bool EndisDSConfigured(System.IAsyncResult asyncResult) {
            // Must receive the IAsyncResult from BeginisDSConfigured on this same instance. It
            // waits if the call is still running, and it rethrows here any fault or transport
            // error raised during the call.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/datasource", ResponseNamespace="http://soap.ixvemex.com/service/datasource")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAllDataSourcesLocalReturn")]
        public WmDataSourceValue[] getAllDataSourcesLocal() {
            object[] results = this.Invoke("getAllDataSourcesLocal", new object[0]);
            // A null element casts to a null array, so callers must handle null as well as an
            // empty array.
            return ((WmDataSourceValue[])(results[0]));
        }

        public System.IAsyncResult BegingetAllDataSourcesLocal(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAllDataSourcesLocal", new object[0], callback, asyncState);
        }

        public WmDataSourceValue[] EndgetAllDataSourcesLocal(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmDataSourceValue[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/datasource", ResponseNamespace="http://soap.ixvemex.com/service/datasource")]
        [return: System.Xml.Serialization.SoapElementAttribute("isUpgradeNeededReturn")]
        public bool isUpgradeNeeded() {
            // An empty argument array sends a request with no parameter elements.
            object[] results = this.Invoke("isUpgradeNeeded", new object[0]);
            return ((bool)(results[0]));
        }

        public System.IAsyncResult BeginisUpgradeNeeded(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("isUpgradeNeeded", new object[0], callback, asyncState);
        }

        /// <summary>
        /// Same pairing rule as the other End methods: only an IAsyncResult from
        /// BeginisUpgradeNeeded on this instance is valid here.
        /// </summary>
        public bool EndisUpgradeNeeded(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        /// <summary>
        /// This is a void operation, so no return element is declared; success is signalled only by
        /// Invoke returning without an exception.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/datasource", ResponseNamespace="http://soap.ixvemex.com/service/datasource")]
        public void initializeSystem(WmSystemDataSource in0) {
            // The argument goes in a one-element array whose position pairs it with parameter in0.
            // In RPC style the parameter name becomes the request element name, so renaming in0
            // would change what is sent.
            this.Invoke("initializeSystem", new object[] {
                        in0});
        }

        /// <summary>
        /// Only in0 enters the request array; callback and asyncState stay on the client.
        /// </summary>
        public System.IAsyncResult BegininitializeSystem(WmSystemDataSource in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("initializeSystem", new object[] {
                        in0}, callback, asyncState);
        }

        public void EndinitializeSystem(System.IAsyncResult asyncResult) {
            // Call this once for each Begin call. Even though nothing is returned, it rethrows any
            // fault the server raised.
            this.EndInvoke(asyncResult);
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/datasource", ResponseNamespace="http://soap.ixvemex.com/service/datasource")]
        public void upgradeServer() {
            // Sends no arguments and discards the results array; a failure on the server arrives
            // only as an exception.
            this.Invoke("upgradeServer", new object[0]);
        }

        public System.IAsyncResult BeginupgradeServer(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("upgradeServer", new object[0], callback, asyncState);
        }

        public void EndupgradeServer(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/datasource", ResponseNamespace="http://soap.ixvemex.com/service/datasource")]
        [return: System.Xml.Serialization.SoapElementAttribute("createDataSourceLocalReturn")]
        public WmDataSourceValue createDataSourceLocal(WmDataSourceValue in0) {
            object[] results = this.Invoke("createDataSourceLocal", new object[] {
                        in0});
            // A reply without a value element casts to null rather than throwing, because
            // WmDataSourceValue is a reference type.
            return ((WmDataSourceValue)(results[0]));
        }

        public System.IAsyncResult BegincreateDataSourceLocal(WmDataSourceValue in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createDataSourceLocal", new object[] {
                        in0}, callback, asyncState);
        }

        /// <summary>
        /// Returns the same deserialized object that the synchronous createDataSourceLocal would
        /// have returned.
        /// </summary>
        public WmDataSourceValue EndcreateDataSourceLocal(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmDataSourceValue)(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/datasource", ResponseNamespace="http://soap.ixvemex.com/service/datasource")]
        [return: System.Xml.Serialization.SoapElementAttribute("createDataSourceGlobalReturn")]
        public WmDataSourceValue createDataSourceGlobal(WmDataSourceValue in0) {
            object[] results = this.Invoke("createDataSourceGlobal", new object[] {
                        in0});
            return ((WmDataSourceValue)(results[0]));
        }

        public System.IAsyncResult BegincreateDataSourceGlobal(WmDataSourceValue in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createDataSourceGlobal", new object[] {
                        in0}, callback, asyncState);
        }

        public WmDataSourceValue EndcreateDataSourceGlobal(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmDataSourceValue)(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/datasource", ResponseNamespace="http://soap.ixvemex.com/service/datasource")]
        public void deleteDataSourceGlobal(WmDataSourcePk in0) {
            this.Invoke("deleteDataSourceGlobal", new object[] {
                        in0});
        }

        /// <summary>
        /// The key passed here is the only data in the request; the matching End method returns
        /// nothing.
        /// </summary>
        public System.IAsyncResult BegindeleteDataSourceGlobal(WmDataSourcePk in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deleteDataSourceGlobal", new object[] {
                        in0}, callback, asyncState);
        }

        public void EnddeleteDataSourceGlobal(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/datasource", ResponseNamespace="http://soap.ixvemex.com/service/datasource")]
        public void deleteDataSourceLocal(WmDataSourcePk in0) {
            // Same request shape as deleteDataSourceGlobal but under its own operation name.
            this.Invoke("deleteDataSourceLocal", new object[] {
                        in0});
        }

        public System.IAsyncResult BegindeleteDataSourceLocal(WmDataSourcePk in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deleteDataSourceLocal", new object[] {
                        in0}, callback, asyncState);
        }

        public void EnddeleteDataSourceLocal(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/datasource", ResponseNamespace="http://soap.ixvemex.com/service/datasource")]
        [return: System.Xml.Serialization.SoapElementAttribute("getDataSourceLocalReturn")]
        public WmDataSourceValue getDataSourceLocal(WmDataSourcePk in0) {
            object[] results = this.Invoke("getDataSourceLocal", new object[] {
                        in0});
            return ((WmDataSourceValue)(results[0]));
        }

        public System.IAsyncResult BegingetDataSourceLocal(WmDataSourcePk in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDataSourceLocal", new object[] {
                        in0}, callback, asyncState);
        }

        public WmDataSourceValue EndgetDataSourceLocal(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmDataSourceValue)(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/datasource", ResponseNamespace="http://soap.ixvemex.com/service/datasource")]
        [return: System.Xml.Serialization.SoapElementAttribute("getDataSourceGlobalReturn")]
        public WmDataSourceValue getDataSourceGlobal(WmDataSourcePk in0) {
            object[] results = this.Invoke("getDataSourceGlobal", new object[] {
                        in0});
            return ((WmDataSourceValue)(results[0]));
        }

        public System.IAsyncResult BegingetDataSourceGlobal(WmDataSourcePk in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDataSourceGlobal", new object[] {
                        in0}, callback, asyncState);
        }

        public WmDataSourceValue EndgetDataSourceGlobal(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmDataSourceValue)(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/datasource", ResponseNamespace="http://soap.ixvemex.com/service/datasource")]
        [return: System.Xml.Serialization.SoapElementAttribute("getEnterpriseDataSourceReturn")]
        public WmDataSourceValue getEnterpriseDataSource() {
            object[] results = this.Invoke("getEnterpriseDataSource", new object[0]);
            return ((WmDataSourceValue)(results[0]));
        }

        public System.IAsyncResult BegingetEnterpriseDataSource(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getEnterpriseDataSource", new object[0], callback, asyncState);
        }

        public WmDataSourceValue EndgetEnterpriseDataSource(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmDataSourceValue)(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/datasource", ResponseNamespace="http://soap.ixvemex.com/service/datasource")]
        [return: System.Xml.Serialization.SoapElementAttribute("testDataSourceConnectionReturn")]
        public bool testDataSourceConnection(WmDataSourceValue in0) {
            object[] results = this.Invoke("testDataSourceConnection", new object[] {
                        in0});
            // The bool is unboxed from element 0, so a reply with no value throws instead of
            // reading as false.
            return ((bool)(results[0]));
        }

        public System.IAsyncResult BegintestDataSourceConnection(WmDataSourceValue in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("testDataSourceConnection", new object[] {
                        in0}, callback, asyncState);
        }

        public bool EndtestDataSourceConnection(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/datasource", ResponseNamespace="http://soap.ixvemex.com/service/datasource")]
        [return: System.Xml.Serialization.SoapElementAttribute("updateDataSourceLocalReturn")]
        public WmDataSourceValue updateDataSourceLocal(WmDataSourceValue in0) {
            object[] results = this.Invoke("updateDataSourceLocal", new object[] {
                        in0});
            return ((WmDataSourceValue)(results[0]));
        }

        public System.IAsyncResult BeginupdateDataSourceLocal(WmDataSourceValue in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateDataSourceLocal", new object[] {
                        in0}, callback, asyncState);
        }

        public WmDataSourceValue EndupdateDataSourceLocal(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmDataSourceValue)(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/datasource", ResponseNamespace="http://soap.ixvemex.com/service/datasource")]
        [return: System.Xml.Serialization.SoapElementAttribute("updateDataSourceGlobalReturn")]
        public WmDataSourceValue updateDataSourceGlobal(WmDataSourceValue in0) {
            object[] results = this.Invoke("updateDataSourceGlobal", new object[] {
                        in0});
            return ((WmDataSourceValue)(results[0]));
        }

        public System.IAsyncResult BeginupdateDataSourceGlobal(WmDataSourceValue in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateDataSourceGlobal", new object[] {
                        in0}, callback, asyncState);
        }

        public WmDataSourceValue EndupdateDataSourceGlobal(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmDataSourceValue)(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/datasource", ResponseNamespace="http://soap.ixvemex.com/service/datasource")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAllDataSourcesReturn")]
        public WmDataSourceValue[] getAllDataSources() {
            object[] results = this.Invoke("getAllDataSources", new object[0]);
            // Like getAllDataSourcesLocal, this may produce a null array when the reply has no
            // value.
            return ((WmDataSourceValue[])(results[0]));
        }

        public System.IAsyncResult BegingetAllDataSources(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAllDataSources", new object[0], callback, asyncState);
        }

        public WmDataSourceValue[] EndgetAllDataSources(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmDataSourceValue[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/datasource", ResponseNamespace="http://soap.ixvemex.com/service/datasource")]
        public void disableDataSourceInNewTransaction(WmDataSourcePk in0) {
            this.Invoke("disableDataSourceInNewTransaction", new object[] {
                        in0});
        }

        public System.IAsyncResult BegindisableDataSourceInNewTransaction(WmDataSourcePk in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("disableDataSourceInNewTransaction", new object[] {
                        in0}, callback, asyncState);
        }

        public void EnddisableDataSourceInNewTransaction(System.IAsyncResult asyncResult) {
            // Waits for the call to finish and rethrows any fault; there is no result to read.
            this.EndInvoke(asyncResult);
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/datasource", ResponseNamespace="http://soap.ixvemex.com/service/datasource")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAllAgentTypesReturn")]
        public WmAgentType[] getAllAgentTypes() {
            object[] results = this.Invoke("getAllAgentTypes", new object[0]);
            return ((WmAgentType[])(results[0]));
        }

        public System.IAsyncResult BegingetAllAgentTypes(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAllAgentTypes", new object[0], callback, asyncState);
        }

        public WmAgentType[] EndgetAllAgentTypes(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmAgentType[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/datasource", ResponseNamespace="http://soap.ixvemex.com/service/datasource")]
        [return: System.Xml.Serialization.SoapElementAttribute("updateAgentTypeReturn")]
        public WmAgentType updateAgentType(WmAgentType in0) {
            object[] results = this.Invoke("updateAgentType", new object[] {
                        in0});
            return ((WmAgentType)(results[0]));
        }

        public System.IAsyncResult BeginupdateAgentType(WmAgentType in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateAgentType", new object[] {
                        in0}, callback, asyncState);
        }

        public WmAgentType EndupdateAgentType(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmAgentType)(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/datasource", ResponseNamespace="http://soap.ixvemex.com/service/datasource")]
        [return: System.Xml.Serialization.SoapElementAttribute("updateAgentDataSourceReturn")]
        public WmAgentDataSource updateAgentDataSource(WmAgentDataSource in0) {
            object[] results = this.Invoke("updateAgentDataSource", new object[] {
                        in0});
            return ((WmAgentDataSource)(results[0]));
        }

        public System.IAsyncResult BeginupdateAgentDataSource(WmAgentDataSource in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateAgentDataSource", new object[] {
                        in0}, callback, asyncState);
        }

        public WmAgentDataSource EndupdateAgentDataSource(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmAgentDataSource)(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/datasource", ResponseNamespace="http://soap.ixvemex.com/service/datasource")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAllAgentDataSourcesReturn")]
        public WmAgentDataSource[] getAllAgentDataSources() {
            object[] results = this.Invoke("getAllAgentDataSources", new object[0]);
            return ((WmAgentDataSource[])(results[0]));
        }

        public System.IAsyncResult BegingetAllAgentDataSources(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAllAgentDataSources", new object[0], callback, asyncState);
        }

        public WmAgentDataSource[] EndgetAllAgentDataSources(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmAgentDataSource[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/datasource", ResponseNamespace="http://soap.ixvemex.com/service/datasource")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAgentStatsReturn")]
        public WmAgentStatsValue[] getAgentStats(int in0) {
            object[] results = this.Invoke("getAgentStats", new object[] {
                        in0});
            return ((WmAgentStatsValue[])(results[0]));
        }

        /// <summary>
        /// The int is boxed into the argument array before the asynchronous request starts.
        /// </summary>
        public System.IAsyncResult BegingetAgentStats(int in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAgentStats", new object[] {
                        in0}, callback, asyncState);
        }

        public WmAgentStatsValue[] EndgetAgentStats(System.IAsyncResult asyncResult) {
            // Like the synchronous getAgentStats, this casts element 0 and yields null when the
            // reply contains no array.
            object[] results = this.EndInvoke(asyncResult);
            return ((WmAgentStatsValue[])(results[0]));
        }
    }
}
