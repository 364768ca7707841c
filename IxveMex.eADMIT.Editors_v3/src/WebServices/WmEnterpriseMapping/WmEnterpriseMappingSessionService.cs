/*
 * Serves as a client-side SOAP proxy for a remote mapping service. Each public operation turns a
 * .NET call into an RPC-style, SOAP-encoded HTTP request and turns the reply back into typed
 * objects. Every operation comes three ways: a blocking method over the inherited Invoke, and a
 * Begin/End pair over BeginInvoke and EndInvoke. The operations cover enterprise entities and
 * fields, instance schemas and data, data sources, module versions with their groups, entities and
 * UDC fields, and entity and field mappings. The only state is what the base class holds, such as
 * Url and Timeout, and each End call needs the IAsyncResult from its own Begin call.
 */
namespace IxveMex.eADMIT.Editors_v3.WebServices.WmEnterpriseMapping {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Makes the debugger step over this class's members, so stepping into a proxy call does not
    /// stop inside these one-line wrappers.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WmEnterpriseMappingSoapBinding", Namespace="http://soap.vendor.example/service/mapping")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmApiAttribute))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmDataSourcePk))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmUDCTechnology))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(FieldTechnologyId))]
    public class WmEnterpriseMappingSessionService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Sets only the endpoint. Every other connection setting keeps the SoapHttpClientProtocol
        /// default, for example a Timeout of 100000 milliseconds, which is 100 seconds.
        /// </summary>
        public WmEnterpriseMappingSessionService() {
            // This is a fixed default address; assign Url after construction to aim the same proxy
            // at another server. Url is read when each request is built, so a change affects only
            // calls that start afterwards.
            this.Url = "http://devhost.example:11230/axis/services/WmEnterpriseMapping";
        }

        /// <summary>
        /// Marks the method as an RPC/encoded SOAP operation. The empty first argument sends an
        /// empty SOAPAction header, and both wrapper elements are qualified with the given
        /// namespace. No request element name is given, so the wrapper is named after the C#
        /// method, and renaming the method changes the message that is sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getEnterpriseEntityReturn")]
        public WmEnterpriseEntity getEnterpriseEntity(WmApiEntity in0) {
            // Invoke finds this operation on the proxy type by the string name and serializes the
            // array items as the RPC parts, in order. It then posts the request to Url and blocks
            // until the reply is read; a SOAP fault surfaces as a SoapException and a transport
            // failure as a WebException.
            object[] results = this.Invoke("getEnterpriseEntity", new object[] {
                        in0});
            // The reply is deserialized against this method's signature, so results[0] already has
            // the declared return type and the cast only narrows the object reference; a nil
            // return element comes back as null.
            return ((WmEnterpriseEntity)(results[0]));
        }
        
        /// <summary>
        /// Begin methods carry no SoapRpcMethod attribute of their own; BeginInvoke uses the
        /// attribute on the method whose name it is given, so the string must name the synchronous
        /// method above. The call returns at once, runs callback when the reply arrives, and hands
        /// asyncState back through IAsyncResult.AsyncState.
        /// </summary>
        public System.IAsyncResult BegingetEnterpriseEntity(WmApiEntity in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getEnterpriseEntity", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <summary>
        /// This must receive the IAsyncResult returned by BegingetEnterpriseEntity. EndInvoke
        /// blocks if the call is still running, and any fault or transport error from the
        /// asynchronous call is thrown here, not in Begin.
        /// </summary>
        public WmEnterpriseEntity EndgetEnterpriseEntity(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmEnterpriseEntity)(results[0]));
        }
        
        /// <summary>
        /// No return attribute appears because the operation returns nothing; the reply is still
        /// read, so a server fault still raises an exception.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        public void defineEnterpriseEntity(WmEnterpriseEntity in0) {
            // The array returned by Invoke is discarded; the only sign of success is that no
            // exception is thrown.
            this.Invoke("defineEnterpriseEntity", new object[] {
                        in0});
        }
        
        /// <summary>
        /// The argument array must list values in the same order as the synchronous method's
        /// parameters, because both paths map them by position onto the same RPC parts.
        /// </summary>
        public System.IAsyncResult BegindefineEnterpriseEntity(WmEnterpriseEntity in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("defineEnterpriseEntity", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke is still required for a void operation, because it is the only place where a
        /// failure of the asynchronous call is reported.
        /// </summary>
        public void EnddefineEnterpriseEntity(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The return attribute names the element in the response that carries the return value, so
        /// it has to agree with the element name the server writes.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getEnterpriseEntitiesReturn")]
        public WmEnterpriseEntity[] getEnterpriseEntities() {
            // The parameter array has length 0, matching the zero-argument signature, so the
            // request wrapper carries no child parts.
            object[] results = this.Invoke("getEnterpriseEntities", new object[0]);
            // The whole list arrives as one SOAP-encoded array in results[0]; it can be null when
            // the reply carries nil, so check for null before enumerating it.
            return ((WmEnterpriseEntity[])(results[0]));
        }
        
        public System.IAsyncResult BegingetEnterpriseEntities(System.AsyncCallback callback, object asyncState) {
            // This uses the same empty parameter array as the blocking call, so the two paths send
            // identical messages.
            return this.BeginInvoke("getEnterpriseEntities", new object[0], callback, asyncState);
        }
        
        public WmEnterpriseEntity[] EndgetEnterpriseEntities(System.IAsyncResult asyncResult) {
            // As with every End method here, the cast matches the return type of
            // getEnterpriseEntities because EndInvoke deserializes against that operation's
            // signature.
            object[] results = this.EndInvoke(asyncResult);
            return ((WmEnterpriseEntity[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        public void disableEnterpriseEntity(WmEnterpriseEntity in0) {
            // The entire WmEnterpriseEntity graph is serialized into the request, so every
            // populated member of in0 travels with it, not only an identifier.
            this.Invoke("disableEnterpriseEntity", new object[] {
                        in0});
        }
        
        /// <summary>
        /// The returned IAsyncResult is the only handle for completing this call; if it is lost,
        /// there is no way to learn whether the request failed.
        /// </summary>
        public System.IAsyncResult BegindisableEnterpriseEntity(WmEnterpriseEntity in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("disableEnterpriseEntity", new object[] {
                        in0}, callback, asyncState);
        }
        
        public void EnddisableEnterpriseEntity(System.IAsyncResult asyncResult) {
            // The value from EndInvoke is ignored, matching the void synchronous form.
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// In RPC style each part is named after its C# parameter, so this request carries one part
        /// called in0; renaming the parameter changes the name sent on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        public void undefineEnterpriseEntity(WmEnterpriseEntity in0) {
            this.Invoke("undefineEnterpriseEntity", new object[] {
                        in0});
        }
        
        /// <summary>
        /// The operation name string is repeated by hand in each Begin method, so it must be kept
        /// identical to the synchronous method's name when either changes.
        /// </summary>
        public System.IAsyncResult BeginundefineEnterpriseEntity(WmEnterpriseEntity in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("undefineEnterpriseEntity", new object[] {
                        in0}, callback, asyncState);
        }
        
        public void EndundefineEnterpriseEntity(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The client side of create, define, enable, disable, update, undefine and remove is the
        /// same apart from the operation name, so what each one does is decided entirely by the
        /// server.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        public void createEnterpriseEntity(WmEnterpriseEntity in0) {
            // A single entity argument yields a parameter array of length 1.
            this.Invoke("createEnterpriseEntity", new object[] {
                        in0});
        }
        
        public System.IAsyncResult BegincreateEnterpriseEntity(WmEnterpriseEntity in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createEnterpriseEntity", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <summary>
        /// Call this exactly once per BegincreateEnterpriseEntity result to collect the outcome.
        /// </summary>
        public void EndcreateEnterpriseEntity(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        public void enableEnterpriseEntity(WmEnterpriseEntity in0) {
            // Because Invoke blocks, the calling thread waits up to Timeout for the reply; use the
            // Begin/End pair to keep a UI thread responsive.
            this.Invoke("enableEnterpriseEntity", new object[] {
                        in0});
        }
        
        public System.IAsyncResult BeginenableEnterpriseEntity(WmEnterpriseEntity in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("enableEnterpriseEntity", new object[] {
                        in0}, callback, asyncState);
        }
        
        public void EndenableEnterpriseEntity(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        public void removeEnterpriseEntity(WmEnterpriseEntity in0) {
            // The server's reply has no return part, so whether anything was removed can be seen
            // only by querying again, for example through getEnterpriseEntities.
            this.Invoke("removeEnterpriseEntity", new object[] {
                        in0});
        }
        
        public System.IAsyncResult BeginremoveEnterpriseEntity(WmEnterpriseEntity in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("removeEnterpriseEntity", new object[] {
                        in0}, callback, asyncState);
        }
        
        public void EndremoveEnterpriseEntity(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The result is read from the renameEnterpriseEntityReturn element of the response.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("renameEnterpriseEntityReturn")]
        public WmEnterpriseEntity renameEnterpriseEntity(WmEnterpriseEntity in0, string in1) {
            // Two parts are sent in this order: in0 carries the entity and in1 the new name. The
            // array positions map one-to-one onto those parameters, so a parameter array of length
            // 2 is required.
            object[] results = this.Invoke("renameEnterpriseEntity", new object[] {
                        in0,
                        in1});
            // The returned entity is a new object built from the reply, and in0 is not changed in
            // place. A caller that keeps in0 is still holding the values it had before the rename.
            return ((WmEnterpriseEntity)(results[0]));
        }
        
        /// <summary>
        /// The string argument follows the entity in the array, just as in the blocking form; the
        /// callback and state are not sent to the server.
        /// </summary>
        public System.IAsyncResult BeginrenameEnterpriseEntity(WmEnterpriseEntity in0, string in1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("renameEnterpriseEntity", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        public WmEnterpriseEntity EndrenameEnterpriseEntity(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // The entity returned here is the same kind of freshly deserialized copy that
            // renameEnterpriseEntity returns.
            return ((WmEnterpriseEntity)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        public void updateEnterpriseEntity(WmEnterpriseEntity in0) {
            // The whole entity is sent as the single part in0, so any member left unset on the
            // object is sent as it stands.
            this.Invoke("updateEnterpriseEntity", new object[] {
                        in0});
        }
        
        public System.IAsyncResult BeginupdateEnterpriseEntity(WmEnterpriseEntity in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateEnterpriseEntity", new object[] {
                        in0}, callback, asyncState);
        }
        
        public void EndupdateEnterpriseEntity(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        public void createEnterpriseFields(WmEnterpriseField[] in0) {
            // The whole array is one element of the parameter array and becomes a single
            // SOAP-encoded array part; with three fields, the parameter array still has length 1.
            this.Invoke("createEnterpriseFields", new object[] {
                        in0});
        }
        
        public System.IAsyncResult BegincreateEnterpriseFields(WmEnterpriseField[] in0, System.AsyncCallback callback, object asyncState) {
            // The field array is passed by reference into the parameter array, so altering it
            // before the request is serialized can change what is sent.
            return this.BeginInvoke("createEnterpriseFields", new object[] {
                        in0}, callback, asyncState);
        }
        
        public void EndcreateEnterpriseFields(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        public void createEnterpriseField(WmEnterpriseField in0) {
            // Same as createEnterpriseFields but for one field, so the part is a single
            // WmEnterpriseField instead of an array.
            this.Invoke("createEnterpriseField", new object[] {
                        in0});
        }
        
        public System.IAsyncResult BegincreateEnterpriseField(WmEnterpriseField in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createEnterpriseField", new object[] {
                        in0}, callback, asyncState);
        }
        
        public void EndcreateEnterpriseField(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        public void disableEnterpriseFields(WmEnterpriseField[] in0) {
            // The array is sent as one batch part, so the server receives all the fields in a
            // single request rather than one call per field.
            this.Invoke("disableEnterpriseFields", new object[] {
                        in0});
        }
        
        public System.IAsyncResult BegindisableEnterpriseFields(WmEnterpriseField[] in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("disableEnterpriseFields", new object[] {
                        in0}, callback, asyncState);
        }
        
        public void EnddisableEnterpriseFields(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        public void enableEnterpriseFields(WmEnterpriseField[] in0) {
            // Mirrors disableEnterpriseFields, with the same single array part in0.
            this.Invoke("enableEnterpriseFields", new object[] {
                        in0});
        }
        
        public System.IAsyncResult BeginenableEnterpriseFields(WmEnterpriseField[] in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("enableEnterpriseFields", new object[] {
                        in0}, callback, asyncState);
        }
        
        public void EndenableEnterpriseFields(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The response element carrying the field list is named getEnterpriseFieldsReturn.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getEnterpriseFieldsReturn")]
        public WmEnterpriseField[] getEnterpriseFields(WmEnterpriseEntity in0) {
            // The entity is the only part sent; the fields returned are whatever the server
            // associates with it.
            object[] results = this.Invoke("getEnterpriseFields", new object[] {
                        in0});
            // The result may be an empty array or null depending on the reply, and callers should
            // handle both.
            return ((WmEnterpriseField[])(results[0]));
        }
        
        public System.IAsyncResult BegingetEnterpriseFields(WmEnterpriseEntity in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getEnterpriseFields", new object[] {
                        in0}, callback, asyncState);
        }
        
        public WmEnterpriseField[] EndgetEnterpriseFields(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmEnterpriseField[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        public void removeEnterpriseFields(WmEnterpriseField[] in0) {
            // The batch is sent as one array part, and a fault is reported for the request as a
            // whole, so partial results are not visible on the client side.
            this.Invoke("removeEnterpriseFields", new object[] {
                        in0});
        }
        
        public System.IAsyncResult BeginremoveEnterpriseFields(WmEnterpriseField[] in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("removeEnterpriseFields", new object[] {
                        in0}, callback, asyncState);
        }
        
        public void EndremoveEnterpriseFields(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The result is read from the renameEnterpriseFieldReturn element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("renameEnterpriseFieldReturn")]
        public WmEnterpriseField renameEnterpriseField(WmEnterpriseField in0, string in1) {
            // The field comes first and the new name second, in the same positional order as
            // renameEnterpriseEntity.
            object[] results = this.Invoke("renameEnterpriseField", new object[] {
                        in0,
                        in1});
            // A new WmEnterpriseField built from the reply; in0 still holds its old values.
            return ((WmEnterpriseField)(results[0]));
        }
        
        public System.IAsyncResult BeginrenameEnterpriseField(WmEnterpriseField in0, string in1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("renameEnterpriseField", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        public WmEnterpriseField EndrenameEnterpriseField(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmEnterpriseField)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        public void updateEnterpriseFields(WmEnterpriseField[] in0) {
            // The array of fields travels as one part, in the same way as the other plural field
            // operations.
            this.Invoke("updateEnterpriseFields", new object[] {
                        in0});
        }
        
        public System.IAsyncResult BeginupdateEnterpriseFields(WmEnterpriseField[] in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateEnterpriseFields", new object[] {
                        in0}, callback, asyncState);
        }
        
        public void EndupdateEnterpriseFields(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// This returns instance data for an entity; the response element is getInstanceDataReturn.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getInstanceDataReturn")]
        public WmInstanceData getInstanceData(WmApiEntity in0) {
            // The argument type is WmApiEntity, the same type getEnterpriseEntity takes, not
            // WmEnterpriseEntity.
            object[] results = this.Invoke("getInstanceData", new object[] {
                        in0});
            return ((WmInstanceData)(results[0]));
        }
        
        public System.IAsyncResult BegingetInstanceData(WmApiEntity in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getInstanceData", new object[] {
                        in0}, callback, asyncState);
        }
        
        public WmInstanceData EndgetInstanceData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmInstanceData)(results[0]));
        }
        
        /// <summary>
        /// This takes a WmInstanceSchema, the type that getInstanceSchema returns, and reads the
        /// data from the getInstanceDataFromSchemaReturn element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getInstanceDataFromSchemaReturn")]
        public WmInstanceData getInstanceDataFromSchema(WmInstanceSchema in0) {
            // The schema object is serialized whole as the single part in0.
            object[] results = this.Invoke("getInstanceDataFromSchema", new object[] {
                        in0});
            return ((WmInstanceData)(results[0]));
        }
        
        public System.IAsyncResult BegingetInstanceDataFromSchema(WmInstanceSchema in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getInstanceDataFromSchema", new object[] {
                        in0}, callback, asyncState);
        }
        
        public WmInstanceData EndgetInstanceDataFromSchema(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmInstanceData)(results[0]));
        }
        
        /// <summary>
        /// This returns a WmInstanceSchema, whose type matches the parameter of
        /// getInstanceDataFromSchema and the first parameter of updateInstanceItem.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getInstanceSchemaReturn")]
        public WmInstanceSchema getInstanceSchema(WmApiEntity in0) {
            // One WmApiEntity part goes in, and one schema comes back in results[0].
            object[] results = this.Invoke("getInstanceSchema", new object[] {
                        in0});
            return ((WmInstanceSchema)(results[0]));
        }
        
        public System.IAsyncResult BegingetInstanceSchema(WmApiEntity in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getInstanceSchema", new object[] {
                        in0}, callback, asyncState);
        }
        
        public WmInstanceSchema EndgetInstanceSchema(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmInstanceSchema)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        public void updateInstanceData(WmInstanceData in0) {
            // The whole WmInstanceData object is sent as in0; the server sends back no return
            // part.
            this.Invoke("updateInstanceData", new object[] {
                        in0});
        }
        
        public System.IAsyncResult BeginupdateInstanceData(WmInstanceData in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateInstanceData", new object[] {
                        in0}, callback, asyncState);
        }
        
        public void EndupdateInstanceData(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        public void updateInstanceItem(WmInstanceSchema in0, WmInstanceItem in1) {
            // Two parts, the schema as in0 and the item as in1, are sent in that order.
            this.Invoke("updateInstanceItem", new object[] {
                        in0,
                        in1});
        }
        
        public System.IAsyncResult BeginupdateInstanceItem(WmInstanceSchema in0, WmInstanceItem in1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateInstanceItem", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        public void EndupdateInstanceItem(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The element type WmDataSourcePk is one of the classes registered through SoapInclude on
        /// this class.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getDataSourcesByEntityReturn")]
        public WmDataSourcePk[] getDataSourcesByEntity(WmApiEntity in0) {
            // The entity is sent as in0, and the data source keys come back as one encoded array.
            object[] results = this.Invoke("getDataSourcesByEntity", new object[] {
                        in0});
            return ((WmDataSourcePk[])(results[0]));
        }
        
        public System.IAsyncResult BegingetDataSourcesByEntity(WmApiEntity in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDataSourcesByEntity", new object[] {
                        in0}, callback, asyncState);
        }
        
        public WmDataSourcePk[] EndgetDataSourcesByEntity(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmDataSourcePk[])(results[0]));
        }
        
        /// <summary>
        /// This is the only operation keyed by a plain string; a null in0 is serialized as a nil
        /// part rather than being rejected on the client.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getModuleVersionsFromDataSourceReturn")]
        public WmModuleVersion[] getModuleVersionsFromDataSource(string in0) {
            object[] results = this.Invoke("getModuleVersionsFromDataSource", new object[] {
                        in0});
            // The result is the same WmModuleVersion[] type that getModuleVersions returns, so
            // both can feed the module-version operations below.
            return ((WmModuleVersion[])(results[0]));
        }
        
        public System.IAsyncResult BegingetModuleVersionsFromDataSource(string in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getModuleVersionsFromDataSource", new object[] {
                        in0}, callback, asyncState);
        }
        
        public WmModuleVersion[] EndgetModuleVersionsFromDataSource(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmModuleVersion[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getModuleVersionsReturn")]
        public WmModuleVersion[] getModuleVersions() {
            // This takes no arguments, so the parameter array is empty, as in
            // getEnterpriseEntities.
            object[] results = this.Invoke("getModuleVersions", new object[0]);
            return ((WmModuleVersion[])(results[0]));
        }
        
        public System.IAsyncResult BegingetModuleVersions(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getModuleVersions", new object[0], callback, asyncState);
        }
        
        public WmModuleVersion[] EndgetModuleVersions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmModuleVersion[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        public void createModuleVersionGroup(WmModuleVersion in0, WmModuleVersionGroup in1) {
            // The module version is in0 and the group is in1; every group operation passes the
            // version first.
            this.Invoke("createModuleVersionGroup", new object[] {
                        in0,
                        in1});
        }
        
        public System.IAsyncResult BegincreateModuleVersionGroup(WmModuleVersion in0, WmModuleVersionGroup in1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createModuleVersionGroup", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        public void EndcreateModuleVersionGroup(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The groups returned here are WmModuleVersionGroup values that can be passed back to
        /// removeModuleVersionGroup, renameModuleVersionGroup and the mapping operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getModuleVersionGroupsReturn")]
        public WmModuleVersionGroup[] getModuleVersionGroups(WmModuleVersion in0) {
            // Only the module version is sent; the groups come back in the
            // getModuleVersionGroupsReturn element.
            object[] results = this.Invoke("getModuleVersionGroups", new object[] {
                        in0});
            return ((WmModuleVersionGroup[])(results[0]));
        }
        
        public System.IAsyncResult BegingetModuleVersionGroups(WmModuleVersion in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getModuleVersionGroups", new object[] {
                        in0}, callback, asyncState);
        }
        
        public WmModuleVersionGroup[] EndgetModuleVersionGroups(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmModuleVersionGroup[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        public void removeModuleVersionGroup(WmModuleVersion in0, WmModuleVersionGroup in1) {
            // This sends the same two-part shape as createModuleVersionGroup, with the version as
            // in0 and the group as in1.
            this.Invoke("removeModuleVersionGroup", new object[] {
                        in0,
                        in1});
        }
        
        public System.IAsyncResult BeginremoveModuleVersionGroup(WmModuleVersion in0, WmModuleVersionGroup in1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("removeModuleVersionGroup", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        public void EndremoveModuleVersionGroup(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        public void renameModuleVersionGroup(WmModuleVersion in0, WmModuleVersionGroup in1, string in2) {
            // Three parts are sent in positional order: in0 the version, in1 the group, in2 the
            // new name. Unlike the entity and field renames, this one returns nothing, so the
            // client gets no updated group and must query again to see it.
            this.Invoke("renameModuleVersionGroup", new object[] {
                        in0,
                        in1,
                        in2});
        }
        
        public System.IAsyncResult BeginrenameModuleVersionGroup(WmModuleVersion in0, WmModuleVersionGroup in1, string in2, System.AsyncCallback callback, object asyncState) {
            // The parameter array has length 3 and must keep the version, group, name order used
            // by the blocking form.
            return this.BeginInvoke("renameModuleVersionGroup", new object[] {
                        in0,
                        in1,
                        in2}, callback, asyncState);
        }
        
        public void EndrenameModuleVersionGroup(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The response element is getModuleVersionEntitiesReturn and holds one encoded array.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getModuleVersionEntitiesReturn")]
        public WmModuleVersionEntity[] getModuleVersionEntities(WmModuleVersion in0) {
            // The module version is the only part sent; each returned WmModuleVersionEntity can be
            // passed to getModuleVersionFields or getRemoteUdcFields.
            object[] results = this.Invoke("getModuleVersionEntities", new object[] {
                        in0});
            return ((WmModuleVersionEntity[])(results[0]));
        }
        
        public System.IAsyncResult BegingetModuleVersionEntities(WmModuleVersion in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getModuleVersionEntities", new object[] {
                        in0}, callback, asyncState);
        }
        
        public WmModuleVersionEntity[] EndgetModuleVersionEntities(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmModuleVersionEntity[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getModuleVersionEntityReturn")]
        public WmModuleVersionEntity getModuleVersionEntity(WmModuleVersion in0, WmApiEntity in1) {
            // This sends the version and a WmApiEntity and returns a single WmModuleVersionEntity
            // from getModuleVersionEntityReturn.
            object[] results = this.Invoke("getModuleVersionEntity", new object[] {
                        in0,
                        in1});
            return ((WmModuleVersionEntity)(results[0]));
        }
        
        public System.IAsyncResult BegingetModuleVersionEntity(WmModuleVersion in0, WmApiEntity in1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getModuleVersionEntity", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        public WmModuleVersionEntity EndgetModuleVersionEntity(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmModuleVersionEntity)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getModuleVersionFieldsReturn")]
        public WmModuleVersionField[] getModuleVersionFields(WmModuleVersion in0, WmModuleVersionEntity in1) {
            // Two parts are sent: the version, and a WmModuleVersionEntity such as one returned by
            // getModuleVersionEntities.
            object[] results = this.Invoke("getModuleVersionFields", new object[] {
                        in0,
                        in1});
            return ((WmModuleVersionField[])(results[0]));
        }
        
        public System.IAsyncResult BegingetModuleVersionFields(WmModuleVersion in0, WmModuleVersionEntity in1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getModuleVersionFields", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        public WmModuleVersionField[] EndgetModuleVersionFields(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmModuleVersionField[])(results[0]));
        }
        
        /// <summary>
        /// This returns the UDC fields for a module version from the
        /// getModuleVersionUdcFieldsReturn element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getModuleVersionUdcFieldsReturn")]
        public WmModuleVersionUdcField[] getModuleVersionUdcFields(WmModuleVersion in0) {
            // Only the version is sent, unlike getRemoteUdcFields, which also sends an entity.
            object[] results = this.Invoke("getModuleVersionUdcFields", new object[] {
                        in0});
            return ((WmModuleVersionUdcField[])(results[0]));
        }
        
        public System.IAsyncResult BegingetModuleVersionUdcFields(WmModuleVersion in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getModuleVersionUdcFields", new object[] {
                        in0}, callback, asyncState);
        }
        
        public WmModuleVersionUdcField[] EndgetModuleVersionUdcFields(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmModuleVersionUdcField[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getRemoteUdcFieldsReturn")]
        public WmModuleVersionUdcField[] getRemoteUdcFields(WmModuleVersion in0, WmModuleVersionEntity in1) {
            // Same argument shape as getModuleVersionFields, but the result is read as
            // WmModuleVersionUdcField[] from getRemoteUdcFieldsReturn.
            object[] results = this.Invoke("getRemoteUdcFields", new object[] {
                        in0,
                        in1});
            return ((WmModuleVersionUdcField[])(results[0]));
        }
        
        public System.IAsyncResult BegingetRemoteUdcFields(WmModuleVersion in0, WmModuleVersionEntity in1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getRemoteUdcFields", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        public WmModuleVersionUdcField[] EndgetRemoteUdcFields(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmModuleVersionUdcField[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getDependantUdcFieldsReturn")]
        public WmModuleVersionUdcField[] getDependantUdcFields(WmModuleVersion in0, WmModuleVersionUdcField in1) {
            // The second part is a WmModuleVersionUdcField, so a field returned by one of the UDC
            // queries can be passed back here.
            object[] results = this.Invoke("getDependantUdcFields", new object[] {
                        in0,
                        in1});
            return ((WmModuleVersionUdcField[])(results[0]));
        }
        
        public System.IAsyncResult BegingetDependantUdcFields(WmModuleVersion in0, WmModuleVersionUdcField in1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDependantUdcFields", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        public WmModuleVersionUdcField[] EndgetDependantUdcFields(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmModuleVersionUdcField[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        public void nominateUdcField(WmModuleVersion in0, WmModuleVersionUdcField in1) {
            // The version is in0 and one UDC field is in1; nothing is returned, so success is
            // known only by the absence of an exception.
            this.Invoke("nominateUdcField", new object[] {
                        in0,
                        in1});
        }
        
        public System.IAsyncResult BeginnominateUdcField(WmModuleVersion in0, WmModuleVersionUdcField in1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("nominateUdcField", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        public void EndnominateUdcField(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        public void nominateUdcFields(WmModuleVersion in0, WmModuleVersionUdcField[] in1) {
            // This is the batch form of nominateUdcField; the array is one part in1, so its length
            // does not change the parameter count of 2.
            this.Invoke("nominateUdcFields", new object[] {
                        in0,
                        in1});
        }
        
        public System.IAsyncResult BeginnominateUdcFields(WmModuleVersion in0, WmModuleVersionUdcField[] in1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("nominateUdcFields", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        public void EndnominateUdcFields(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        public void removeNominatedUdcField(WmModuleVersion in0, WmModuleVersionUdcField in1) {
            // This sends the same two-part shape as nominateUdcField, with the version first.
            this.Invoke("removeNominatedUdcField", new object[] {
                        in0,
                        in1});
        }
        
        public System.IAsyncResult BeginremoveNominatedUdcField(WmModuleVersion in0, WmModuleVersionUdcField in1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("removeNominatedUdcField", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        public void EndremoveNominatedUdcField(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The response element getFieldMappingReturn carries an array, even though the operation
        /// name is singular.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getFieldMappingReturn")]
        public WmFieldMapping[] getFieldMapping(WmModuleVersion in0, WmModuleVersionGroup in1) {
            // The mapping queries identify their scope by version and group, sent as in0 and in1.
            object[] results = this.Invoke("getFieldMapping", new object[] {
                        in0,
                        in1});
            return ((WmFieldMapping[])(results[0]));
        }
        
        public System.IAsyncResult BegingetFieldMapping(WmModuleVersion in0, WmModuleVersionGroup in1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getFieldMapping", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        public WmFieldMapping[] EndgetFieldMapping(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmFieldMapping[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        public void createEntityMapping(WmModuleVersion in0, WmModuleVersionGroup in1, WmEntityMapping in2) {
            // Three parts in order: version, group, then the mapping to create.
            this.Invoke("createEntityMapping", new object[] {
                        in0,
                        in1,
                        in2});
        }
        
        public System.IAsyncResult BegincreateEntityMapping(WmModuleVersion in0, WmModuleVersionGroup in1, WmEntityMapping in2, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createEntityMapping", new object[] {
                        in0,
                        in1,
                        in2}, callback, asyncState);
        }
        
        public void EndcreateEntityMapping(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        public void createFieldMapping(WmModuleVersion in0, WmModuleVersionGroup in1, WmFieldMapping in2) {
            // This has the same shape as createEntityMapping, but in2 is a WmFieldMapping.
            this.Invoke("createFieldMapping", new object[] {
                        in0,
                        in1,
                        in2});
        }
        
        public System.IAsyncResult BegincreateFieldMapping(WmModuleVersion in0, WmModuleVersionGroup in1, WmFieldMapping in2, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createFieldMapping", new object[] {
                        in0,
                        in1,
                        in2}, callback, asyncState);
        }
        
        public void EndcreateFieldMapping(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// This returns an array of entity mappings for one version and group, read from
        /// getEntityMappingReturn.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getEntityMappingReturn")]
        public WmEntityMapping[] getEntityMapping(WmModuleVersion in0, WmModuleVersionGroup in1) {
            object[] results = this.Invoke("getEntityMapping", new object[] {
                        in0,
                        in1});
            return ((WmEntityMapping[])(results[0]));
        }
        
        public System.IAsyncResult BegingetEntityMapping(WmModuleVersion in0, WmModuleVersionGroup in1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getEntityMapping", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        public WmEntityMapping[] EndgetEntityMapping(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmEntityMapping[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        public void removeEntityMapping(WmModuleVersion in0, WmModuleVersionGroup in1, WmEntityMapping in2) {
            // The version, group and mapping are sent as in0, in1 and in2; nothing comes back.
            this.Invoke("removeEntityMapping", new object[] {
                        in0,
                        in1,
                        in2});
        }
        
        public System.IAsyncResult BeginremoveEntityMapping(WmModuleVersion in0, WmModuleVersionGroup in1, WmEntityMapping in2, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("removeEntityMapping", new object[] {
                        in0,
                        in1,
                        in2}, callback, asyncState);
        }
        
        public void EndremoveEntityMapping(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        public void removeFieldMapping(WmModuleVersion in0, WmModuleVersionGroup in1, WmFieldMapping in2) {
            // This sends the field-mapping counterpart of removeEntityMapping with the same
            // three-part order.
            this.Invoke("removeFieldMapping", new object[] {
                        in0,
                        in1,
                        in2});
        }
        
        public System.IAsyncResult BeginremoveFieldMapping(WmModuleVersion in0, WmModuleVersionGroup in1, WmFieldMapping in2, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("removeFieldMapping", new object[] {
                        in0,
                        in1,
                        in2}, callback, asyncState);
        }
        
        public void EndremoveFieldMapping(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// This is the only entity-mapping operation with four parts; the result comes from
        /// updateEntityMappingReturn.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("updateEntityMappingReturn")]
        public WmEntityMapping updateEntityMapping(WmModuleVersion in0, WmModuleVersionGroup in1, WmEntityMapping in2, WmApiEntity in3) {
            // The parameter array has length 4, in the order version, group, existing mapping,
            // then a WmApiEntity as in3.
            object[] results = this.Invoke("updateEntityMapping", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            // The updated mapping is a new object built from the reply, and in2 keeps its previous
            // values.
            return ((WmEntityMapping)(results[0]));
        }
        
        public System.IAsyncResult BeginupdateEntityMapping(WmModuleVersion in0, WmModuleVersionGroup in1, WmEntityMapping in2, WmApiEntity in3, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateEntityMapping", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, callback, asyncState);
        }
        
        public WmEntityMapping EndupdateEntityMapping(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmEntityMapping)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.vendor.example/service/mapping", ResponseNamespace="http://soap.vendor.example/service/mapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("updateFieldMappingReturn")]
        public WmFieldMapping updateFieldMapping(WmModuleVersion in0, WmModuleVersionGroup in1, WmFieldMapping in2, WmApiField in3) {
            // This mirrors updateEntityMapping, except that in2 is a WmFieldMapping and in3 a
            // WmApiField.
            object[] results = this.Invoke("updateFieldMapping", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            // The result is read from updateFieldMappingReturn, and the object passed as in2 is
            // left unchanged.
            return ((WmFieldMapping)(results[0]));
        }
        
        public System.IAsyncResult BeginupdateFieldMapping(WmModuleVersion in0, WmModuleVersionGroup in1, WmFieldMapping in2, WmApiField in3, System.AsyncCallback callback, object asyncState) {
            // All four values must be packed in the same order as the blocking call, because
            // BeginInvoke maps them by position.
            return this.BeginInvoke("updateFieldMapping", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, callback, asyncState);
        }
        
        public WmFieldMapping EndupdateFieldMapping(System.IAsyncResult asyncResult) {
            // EndInvoke rethrows any failure of the asynchronous update here; on success,
            // results[0] holds the deserialized mapping.
            object[] results = this.EndInvoke(asyncResult);
            return ((WmFieldMapping)(results[0]));
        }
    }
}
