/*
 * Wraps a remote SOAP service so callers can list, read and store GroupLevelAccess records as
 * ordinary method calls. Each operation has a blocking method and a Begin/End pair. All of them go
 * through the base class's Invoke or BeginInvoke, which send the arguments RPC-style to the
 * address in Url and return the reply's first element cast to the declared type. GroupLevelAccess
 * travels both ways: getSelectedInstances and getSelectedInstancesForAll return it, and
 * associateInstancesWithGroup sends it. The proxy keeps no state beyond the base class's
 * connection settings, so the only required order is that each Begin call is finished by its
 * matching End call.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using IxveMex.eADMIT.Editors_v3.WebServices.WmDataSource;
using IxveMex.eADMIT.Editors_v3.WebServices.WmLdapApi;


namespace IxveMex.eADMIT.Editors_v3.WebServices.GroupLevelAccess {
    
    /// <summary>
    /// The debugger steps over these members, and the designer category makes the class open as
    /// code. The binding attribute names the SOAP binding the operations below belong to.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="GroupLevelAccessManagerSoapBinding", Namespace="http://soap.ixvemex.com/service/api/grouplevelaccess")]
    public class GroupLevelAccessManagerRemoteService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public GroupLevelAccessManagerRemoteService() {
            // This is the default endpoint. Assign Url after construction and before any call to
            // point the same proxy at another server.
            this.Url = "http://soap-server.example:17330/axis/services/GroupLevelAccessManager";
        }
        /// <summary>
        /// Invoke looks up this method's metadata by the string it is given, so that string must
        /// match this method's name exactly. The return element is read under the name given in the
        /// return attribute.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/api/grouplevelaccess", ResponseNamespace="http://soap.ixvemex.com/service/api/grouplevelaccess")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAllInstancesReturn")]
        public string[] getAllInstances(WmDataSourcePk in0, string in1) {
            // Arguments are placed in declared parameter order. Invoke blocks until the reply
            // arrives and throws on a SOAP fault or transport error, so in those cases nothing is
            // returned.
            object[] results = this.Invoke("getAllInstances", new object[] {
                        in0,
                        in1});
            // The reply carries its single return value at index 0. A cast passes null through
            // unchanged, so a nil reply reaches the caller as null, not as an empty array.
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// This starts the same call without blocking. The IAsyncResult must be handed to
        /// EndgetAllInstances, which is where the result or any error appears.
        /// </summary>
        public System.IAsyncResult BegingetAllInstances(WmDataSourcePk in0, string in1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAllInstances", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        public string[] EndgetAllInstances(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call has not finished and rethrows any error the call hit.
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/api/grouplevelaccess", ResponseNamespace="http://soap.ixvemex.com/service/api/grouplevelaccess")]
        [return: System.Xml.Serialization.SoapElementAttribute("getSelectedInstancesReturn")]
        public GroupLevelAccess getSelectedInstances(WmDataSourcePk in0, WmGroup in1) {
            object[] results = this.Invoke("getSelectedInstances", new object[] {
                        in0,
                        in1});
            return ((GroupLevelAccess)(results[0]));
        }
        
        public System.IAsyncResult BegingetSelectedInstances(WmDataSourcePk in0, WmGroup in1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getSelectedInstances", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        public GroupLevelAccess EndgetSelectedInstances(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GroupLevelAccess)(results[0]));
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/api/grouplevelaccess", ResponseNamespace="http://soap.ixvemex.com/service/api/grouplevelaccess")]
        [return: System.Xml.Serialization.SoapElementAttribute("getSelectedInstancesForAllReturn")]
        public GroupLevelAccess[] getSelectedInstancesForAll() {
            // The operation takes no parameters, so an empty argument array is passed rather than
            // null.
            object[] results = this.Invoke("getSelectedInstancesForAll", new object[0]);
            return ((GroupLevelAccess[])(results[0]));
        }
        
        public System.IAsyncResult BegingetSelectedInstancesForAll(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getSelectedInstancesForAll", new object[0], callback, asyncState);
        }
        
        public GroupLevelAccess[] EndgetSelectedInstancesForAll(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GroupLevelAccess[])(results[0]));
        }
        /// <summary>
        /// There is no return attribute because the operation is void, but Invoke still waits for
        /// the response.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/api/grouplevelaccess", ResponseNamespace="http://soap.ixvemex.com/service/api/grouplevelaccess")]
        public void associateInstancesWithGroup(GroupLevelAccess in0) {
            // The reply is discarded. Returning normally is the only sign of success, and failures
            // arrive as exceptions.
            this.Invoke("associateInstancesWithGroup", new object[] {
                        in0});
        }
        
        public System.IAsyncResult BeginassociateInstancesWithGroup(GroupLevelAccess in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("associateInstancesWithGroup", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <summary>
        /// Call this even though nothing is returned, because it is the only place a failed call
        /// surfaces.
        /// </summary>
        public void EndassociateInstancesWithGroup(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
    }
    
    /// <summary>
    /// The XML type name and namespace are fixed here, and that namespace differs from the
    /// service's request namespace, so both must keep matching the server's schema. Public fields
    /// are serialized under their own names, so renaming one changes what goes over the wire.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("GroupLevelAccess", "http://soap.ixvemex.com/api/grouplevelaccess")]
    public class GroupLevelAccess {
        
        public WmDataSourcePk datasource;
        
        public string entityName;
        
        public string[] fullkeys;
        
        public WmGroup group;
    }
}
