/*
 * Client proxy for a SOAP RPC service that manages data source records and agent settings. It
 * checks configuration and upgrade status, initializes and upgrades the server, and tests,
 * creates, reads, updates, deletes and disables data sources in local and global forms. It also
 * reads or updates agent types, agent data source settings and agent statistics. Every operation
 * has a blocking form and a Begin/End pair, all passing an argument array through the inherited
 * Invoke, BeginInvoke and EndInvoke against Url and reading the reply from slot 0 of the returned
 * object array. Lookups and deletes take a WmDataSourcePk, while create and update send a full
 * WmDataSourceValue and return the record decoded from the reply.
 */
namespace IxveMex.eADMIT.Editors_v1.WebServices {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these members. The two SoapInclude entries
    /// register the statistics types with the encoded-SOAP serializer used for every call on this
    /// binding.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WmDataSourceSoapBinding", Namespace="http://datasource-host.example:12330/axis/services/WmDataSource")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmAgentStatsValue))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmAgentStats))]
    public class WmDataSourceSessionService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Every instance starts at this fixed endpoint. To reach another server, assign Url
        /// afterwards and before any call, because each request reads Url when it is sent.
        /// </summary>
        public WmDataSourceSessionService() {
            this.Url = "http://datasource-host.example:12330/axis/services/WmDataSource";
        }
        
        /// <summary>
        /// This uses a blank SOAPAction and RPC style. The request body names the operation under
        /// RequestNamespace, and the return value is read from the isDSConfiguredReturn element
        /// under ResponseNamespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://datasource-host.example:12330/axis/services/WmDataSource")]
        [return: System.Xml.Serialization.SoapElementAttribute("isDSConfiguredReturn")]
        public bool isDSConfigured() {
            object[] results = this.Invoke("isDSConfigured", new object[0]);
            // Slot 0 is unboxed, so the reply must carry a boolean. A missing value throws here
            // rather than reading as false.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Pass the IAsyncResult returned here to EndisDSConfigured, which applies the same
        /// unboxing.
        /// </summary>
        public System.IAsyncResult BeginisDSConfigured(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("isDSConfigured", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke rethrows any fault first, then slot 0 is unboxed as in the blocking form.
        /// </summary>
        public bool EndisDSConfigured(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://datasource-host.example:12330/axis/services/WmDataSource")]
        [return: System.Xml.Serialization.SoapElementAttribute("isUpgradeNeededReturn")]
        public bool isUpgradeNeeded() {
            // Same shape as isDSConfigured: no arguments, one boolean reply, and faults raised as
            // SoapException.
            object[] results = this.Invoke("isUpgradeNeeded", new object[0]);
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginisUpgradeNeeded(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("isUpgradeNeeded", new object[0], callback, asyncState);
        }
        
        public bool EndisUpgradeNeeded(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The whole WmSystemDataSource graph, including its nested dataSourcePk, is encoded as the
        /// single argument.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://datasource-host.example:12330/axis/services/WmDataSource")]
        public void initializeSystem(WmSystemDataSource in0) {
            // A null argument is encoded as a nil element rather than rejected here. The call
            // blocks until the server replies or faults.
            this.Invoke("initializeSystem", new object[] {
                        in0});
        }
        
        public System.IAsyncResult BegininitializeSystem(WmSystemDataSource in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("initializeSystem", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <summary>
        /// Nothing is returned, but any fault from BegininitializeSystem is rethrown here.
        /// </summary>
        public void EndinitializeSystem(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://datasource-host.example:12330/axis/services/WmDataSource")]
        public void upgradeServer() {
            // The operation takes and returns nothing, so success shows only as the call returning
            // without a SoapException.
            this.Invoke("upgradeServer", new object[0]);
        }
        
        public System.IAsyncResult BeginupgradeServer(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("upgradeServer", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Completes BeginupgradeServer and discards the empty result array.
        /// </summary>
        public void EndupgradeServer(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Takes a full WmDataSourceValue rather than a WmDataSourcePk, and answers with a boolean
        /// read from testDataSourceConnectionReturn.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://datasource-host.example:12330/axis/services/WmDataSource")]
        [return: System.Xml.Serialization.SoapElementAttribute("testDataSourceConnectionReturn")]
        public bool testDataSourceConnection(WmDataSourceValue in0) {
            object[] results = this.Invoke("testDataSourceConnection", new object[] {
                        in0});
            // A false result and a thrown SoapException are separate outcomes, so callers must
            // handle both.
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BegintestDataSourceConnection(WmDataSourceValue in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("testDataSourceConnection", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <summary>
        /// Unboxes the same boolean from slot 0 once EndInvoke has checked the reply.
        /// </summary>
        public bool EndtestDataSourceConnection(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The record returned is deserialized from the reply and is a separate object from in0.
        /// Callers should keep the returned record rather than the one they passed.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://datasource-host.example:12330/axis/services/WmDataSource")]
        [return: System.Xml.Serialization.SoapElementAttribute("createDataSourceLocalReturn")]
        public WmDataSourceValue createDataSourceLocal(WmDataSourceValue in0) {
            object[] results = this.Invoke("createDataSourceLocal", new object[] {
                        in0});
            // A cast, not an unboxing, so a nil reply gives null here instead of throwing.
            return ((WmDataSourceValue)(results[0]));
        }
        
        /// <summary>
        /// Begin/End pairs share nothing but the IAsyncResult. Several can be in flight on one
        /// instance, and each must be completed by its own End call.
        /// </summary>
        public System.IAsyncResult BegincreateDataSourceLocal(WmDataSourceValue in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createDataSourceLocal", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <summary>
        /// Casts slot 0 as createDataSourceLocal does, after EndInvoke has waited for the reply and
        /// checked it.
        /// </summary>
        public WmDataSourceValue EndcreateDataSourceLocal(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmDataSourceValue)(results[0]));
        }
        
        /// <summary>
        /// Global counterpart of createDataSourceLocal with the same argument and return types.
        /// Only the operation name written into the request differs.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://datasource-host.example:12330/axis/services/WmDataSource")]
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
        
        /// <summary>
        /// The record is addressed by WmDataSourcePk alone, so only its name field travels in the
        /// request.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://datasource-host.example:12330/axis/services/WmDataSource")]
        public void deleteDataSourceGlobal(WmDataSourcePk in0) {
            this.Invoke("deleteDataSourceGlobal", new object[] {
                        in0});
        }
        
        public System.IAsyncResult BegindeleteDataSourceGlobal(WmDataSourcePk in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deleteDataSourceGlobal", new object[] {
                        in0}, callback, asyncState);
        }
        
        public void EnddeleteDataSourceGlobal(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Local counterpart of deleteDataSourceGlobal. Both are void and report failure only
        /// through faults.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://datasource-host.example:12330/axis/services/WmDataSource")]
        public void deleteDataSourceLocal(WmDataSourcePk in0) {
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
        
        /// <summary>
        /// The whole list comes back in one reply. Slot 0 may be null when the server sends nil, so
        /// check before iterating.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://datasource-host.example:12330/axis/services/WmDataSource")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAllDataSourcesReturn")]
        public WmDataSourceValue[] getAllDataSources() {
            object[] results = this.Invoke("getAllDataSources", new object[0]);
            return ((WmDataSourceValue[])(results[0]));
        }
        
        public System.IAsyncResult BegingetAllDataSources(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAllDataSources", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke blocks if the reply is still pending, so calling it straight after Begin gives
        /// up the benefit of the asynchronous form.
        /// </summary>
        public WmDataSourceValue[] EndgetAllDataSources(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmDataSourceValue[])(results[0]));
        }
        
        /// <summary>
        /// Same reply shape as getAllDataSources under a different operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://datasource-host.example:12330/axis/services/WmDataSource")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAllDataSourcesLocalReturn")]
        public WmDataSourceValue[] getAllDataSourcesLocal() {
            object[] results = this.Invoke("getAllDataSourcesLocal", new object[0]);
            return ((WmDataSourceValue[])(results[0]));
        }
        
        public System.IAsyncResult BegingetAllDataSourcesLocal(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAllDataSourcesLocal", new object[0], callback, asyncState);
        }
        
        public WmDataSourceValue[] EndgetAllDataSourcesLocal(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmDataSourceValue[])(results[0]));
        }
        
        /// <summary>
        /// Looks up one record by key. The reply is cast, so a nil reply yields null.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://datasource-host.example:12330/axis/services/WmDataSource")]
        [return: System.Xml.Serialization.SoapElementAttribute("getDataSourceLocalReturn")]
        public WmDataSourceValue getDataSourceLocal(WmDataSourcePk in0) {
            object[] results = this.Invoke("getDataSourceLocal", new object[] {
                        in0});
            // A reply of another type would throw InvalidCastException here rather than yield
            // null.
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
        
        /// <summary>
        /// Global form of getDataSourceLocal, with the same key argument and null behaviour.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://datasource-host.example:12330/axis/services/WmDataSource")]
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
        
        /// <summary>
        /// No key is sent, so which record comes back is decided entirely by the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://datasource-host.example:12330/axis/services/WmDataSource")]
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
        
        /// <summary>
        /// Sends the full value and returns the record decoded from the reply. As with create, use
        /// the returned object afterwards, since it is not the instance passed in.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://datasource-host.example:12330/axis/services/WmDataSource")]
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
        
        /// <summary>
        /// Local form of updateDataSourceGlobal with identical argument and result types.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://datasource-host.example:12330/axis/services/WmDataSource")]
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
        
        /// <summary>
        /// Void and keyed by WmDataSourcePk like the deletes. Returning without a SoapException is
        /// the only sign of success.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://datasource-host.example:12330/axis/services/WmDataSource")]
        public void disableDataSourceInNewTransaction(WmDataSourcePk in0) {
            this.Invoke("disableDataSourceInNewTransaction", new object[] {
                        in0});
        }
        
        public System.IAsyncResult BegindisableDataSourceInNewTransaction(WmDataSourcePk in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("disableDataSourceInNewTransaction", new object[] {
                        in0}, callback, asyncState);
        }
        
        public void EnddisableDataSourceInNewTransaction(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// All agent types arrive in one array, which is null if the reply is nil.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://datasource-host.example:12330/axis/services/WmDataSource")]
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
        
        /// <summary>
        /// Round trip of one WmAgentType: the argument is sent whole and the object decoded from
        /// the reply is returned.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://datasource-host.example:12330/axis/services/WmDataSource")]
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
        
        /// <summary>
        /// Same round-trip pattern as updateAgentType, applied to WmAgentDataSource records.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://datasource-host.example:12330/axis/services/WmDataSource")]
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
        
        /// <summary>
        /// Lists WmAgentDataSource records, and no filter argument is sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://datasource-host.example:12330/axis/services/WmDataSource")]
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
        
        /// <summary>
        /// The only operation here with a plain int argument, encoded as in0. The reply is an array
        /// of WmAgentStatsValue, each holding nested WmAgentStats arrays, and those two types are
        /// also the class-level SoapInclude entries.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://datasource-host.example:12330/axis/services/WmDataSource")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAgentStatsReturn")]
        public WmAgentStatsValue[] getAgentStats(int in0) {
            object[] results = this.Invoke("getAgentStats", new object[] {
                        in0});
            // Only the outer array is cast. Individual entries and their nested arrays may still
            // be null.
            return ((WmAgentStatsValue[])(results[0]));
        }
        
        public System.IAsyncResult BegingetAgentStats(int in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAgentStats", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <summary>
        /// A nil reply gives null from the cast, as in the blocking form.
        /// </summary>
        public WmAgentStatsValue[] EndgetAgentStats(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmAgentStatsValue[])(results[0]));
        }
    }
}

/// <summary>
/// Argument record for initializeSystem. Like every data class below it is mapped by SoapType into
/// the interop schema namespace, and each public field becomes an element named after it, so
/// renaming a field changes what is sent.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("WmSystemDataSource", "http://soapinterop.org/xsd")]
public class WmSystemDataSource {
    
    /// <summary>
    /// A null nested key is sent as nil rather than as an empty key.
    /// </summary>
    public WmDataSourcePk dataSourcePk;
    
    public string defaultGroup;
    
    public string description;
    
    /// <summary>
    /// Held as a string, so no numeric check happens on the client.
    /// </summary>
    public string fxDsPort;
    
    public string hostName;
    
    public string inetUserId;
    
    public string name;
    
    public string roleName;
    
    public string wmpmAdminPort;
}

/// <summary>
/// Key type taken by the get, delete and disable calls and nested inside WmSystemDataSource and
/// WmDataSourceValue. The name field is its only content.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("WmDataSourcePk", "http://soapinterop.org/xsd")]
public class WmDataSourcePk {
    
    public string name;
}

/// <summary>
/// Entry type nested in WmAgentStatsValue.agentStats and registered through SoapInclude on the
/// service class.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("WmAgentStats", "http://soapinterop.org/xsd")]
public class WmAgentStats {
    
    public string agentName;
    
    /// <summary>
    /// Filled from the reply, so it may be null if the element is nil. Its length is not checked
    /// against anything on this side.
    /// </summary>
    public string[] data;
    
    public string dataSourceName;
}

/// <summary>
/// Element type of the getAgentStats reply array.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("WmAgentStatsValue", "http://soapinterop.org/xsd")]
public class WmAgentStatsValue {
    
    public WmAgentStats[] agentStats;
    
    /// <summary>
    /// A plain string array whose length the proxy does not compare with any data array in
    /// agentStats.
    /// </summary>
    public string[] colKeys;
    
    public string statsType;
}

/// <summary>
/// Record passed to and returned from updateAgentDataSource and listed by getAllAgentDataSources.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("WmAgentDataSource", "http://soapinterop.org/xsd")]
public class WmAgentDataSource {
    
    /// <summary>
    /// This bool and the ints below fall back to false or 0 when the reply omits them, so an absent
    /// value cannot be told apart from a real false or zero.
    /// </summary>
    public bool active;
    
    public string agentName;
    
    /// <summary>
    /// The blackOut fields form two start/end pairs of ints, and the proxy applies no range or
    /// ordering check between start and end.
    /// </summary>
    public int blackOut1End;
    
    public int blackOut1Start;
    
    public int blackOut2End;
    
    public int blackOut2Start;
    
    public string dataSourceName;
    
    /// <summary>
    /// Like the blackOut bounds, no limit on this value is enforced on the client.
    /// </summary>
    public int maxAgentCount;
}

/// <summary>
/// Record returned by getAllAgentTypes and round-tripped by updateAgentType.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("WmAgentType", "http://soapinterop.org/xsd")]
public class WmAgentType {
    
    public bool active;
    
    public string agentType;
    
    public string description;
    
    /// <summary>
    /// Counts and delays in this class are plain ints with no client-side bounds, and they are sent
    /// exactly as set.
    /// </summary>
    public int maxPoolSize;
    
    public int maxRetryCount;
    
    public string name;
    
    public bool poolSizeModifiable;
    
    public int retryDelay;
    
    /// <summary>
    /// The only floating-point field among the data classes, encoded as xsd:double.
    /// </summary>
    public double retryDelayFactor;
    
    public int schedulePeriodMinutes;
}

/// <summary>
/// Full data source record used by the test, create and update calls and returned by the list and
/// lookup calls.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("WmDataSourceValue", "http://soapinterop.org/xsd")]
public class WmDataSourceValue {
    
    /// <summary>
    /// The string fields in this class go into the SOAP body exactly as set, and the proxy neither
    /// validates nor transforms them.
    /// </summary>
    public string JDBCUrl;
    
    public bool active;
    
    public bool configuredOnEnterpriseServer;
    
    /// <summary>
    /// A plain int with no unit or conversion attached by the proxy.
    /// </summary>
    public int currentTimeZoneOffset;
    
    /// <summary>
    /// This nested key and the top-level name field are both sent as given, and nothing here keeps
    /// them in step.
    /// </summary>
    public WmDataSourcePk dataSourcePk;
    
    public string dbPassword;
    
    public string dbUser;
    
    public bool deleted;
    
    public string description;
    
    public bool enterpriseServer;
    
    public string fxDsPort;
    
    public string hostName;
    
    public bool local;
    
    public int maxAgents;
    
    public int maxFetchHours;
    
    /// <summary>
    /// The only DateTime field. The serializer converts it to and from xsd:dateTime text, and an
    /// absent element leaves DateTime.MinValue.
    /// </summary>
    public System.DateTime modifyTime;
    
    public string name;
    
    public string wmpmAdminPort;
}
