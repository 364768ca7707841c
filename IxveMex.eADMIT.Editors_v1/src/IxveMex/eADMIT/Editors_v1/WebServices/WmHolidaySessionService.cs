/*
 * A SOAP RPC client proxy over HTTP for a remote holiday service with three operations: add, get
 * and remove, each taking or returning a string array. Each operation has a blocking method and a
 * Begin/End pair, and all of them go through the base class's Invoke, BeginInvoke and EndInvoke,
 * which serialize the argument array and read back a results array. The endpoint and other
 * protocol settings live on the instance and are shared by every call made through it.
 */
using System;using System.Xml.Serialization;using System.ComponentModel;using System.Diagnostics;using System.Web.Services;using System.Web.Services.Protocols;

namespace IxveMex.eADMIT.Editors_v1.WebServices {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WmHolidaySoapBinding", Namespace="http://soapserver.example:11230/axis/services/WmHoliday")]
    public class WmHolidaySessionService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The endpoint is set here; callers may reassign Url before calling to target another
        /// server.
        /// </summary>
        public WmHolidaySessionService() {
                    this.Url = "http://soapserver.example:11230/axis/services/WmHoliday";
        }
        
        /// <summary>
        /// An empty action string sends an empty SOAPAction header; request and response use
        /// different namespaces, and both must match the server or the reply will not deserialize.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace=
            "http://soapserver.example:11230/axis/services/WmHoliday")]
        public void addHolidays(string[] in0) {
                    // The string must equal the remote operation name, and arguments go
                    // positionally in the object array.
                    this.Invoke("addHolidays", new object[] {
                                in0});
        }
        
        /// <summary>
        /// Returns at once; the callback fires on completion and asyncState comes back as the
        /// IAsyncResult's AsyncState.
        /// </summary>
        public System.IAsyncResult BeginaddHolidays(string[] in0, System.AsyncCallback callback, object asyncState) {
                    return this.BeginInvoke("addHolidays", new object[] {
                                in0}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call started by BeginaddHolidays finishes, and throws any SOAP fault or
        /// transport error at this point.
        /// </summary>
        public void EndaddHolidays(System.IAsyncResult asyncResult) {
                    this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The return value is read from an element named getHolidaysReturn, so renaming it breaks
        /// deserialization.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace=
            "http://soapserver.example:11230/axis/services/WmHoliday")]
        [return: System.Xml.Serialization.SoapElementAttribute("getHolidaysReturn")]
        public string[] getHolidays() {
                    object[] results = this.Invoke("getHolidays", new object[0]);
                    // With no out parameters, the results array holds only the return value at
                    // index 0.
                    return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BegingetHolidays(System.AsyncCallback callback, object asyncState) {
                    return this.BeginInvoke("getHolidays", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult from BegingetHolidays, and raises any fault from that call
        /// here.
        /// </summary>
        public string[] EndgetHolidays(System.IAsyncResult asyncResult) {
                    object[] results = this.EndInvoke(asyncResult);
                    return ((string[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace=
            "http://soapserver.example:11230/axis/services/WmHoliday")]
        public void removeHolidays(string[] in0) {
                    // Same call shape as addHolidays, naming the remote removal operation instead.
                    this.Invoke("removeHolidays", new object[] {
                                in0});
        }
        
        public System.IAsyncResult BeginremoveHolidays(string[] in0, System.AsyncCallback callback, object asyncState) {
                    return this.BeginInvoke("removeHolidays", new object[] {
                                in0}, callback, asyncState);
        }
        
        public void EndremoveHolidays(System.IAsyncResult asyncResult) {
                    this.EndInvoke(asyncResult);
        }
    }
}
