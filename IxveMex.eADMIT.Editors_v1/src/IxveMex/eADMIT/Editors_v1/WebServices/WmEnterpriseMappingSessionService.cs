/*
 * Exposes a remote SOAP mapping service as ordinary C# calls. Each public method packs its
 * arguments into an object array in parameter order and hands it, with the operation name, to the
 * inherited SoapHttpClientProtocol. That base class serializes an RPC-style request, posts it to
 * Url and deserializes the reply into an object array whose first element is the return value. The
 * operations cover enterprise entities and fields, instance schemas and data, module versions and
 * their groups, UDC fields, and entity and field mappings. Each operation also has a Begin/End
 * pair whose IAsyncResult must come back to the matching End method. The class adds no fields of
 * its own and fixes only the default endpoint.
 */
namespace IxveMex.eADMIT.Editors_v1.WebServices {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these members, so stepping into a call goes
    /// straight to the framework instead of through each one-line wrapper. DesignerCategory("code")
    /// makes Visual Studio open the file as code rather than as a component designer surface.
    /// WebServiceBinding names the SOAP binding and its namespace, and the SoapRpcMethod attributes
    /// below are read against it.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WmEnterpriseMappingSoapBinding", Namespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
    public class WmEnterpriseMappingSessionService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Only the endpoint is set here; serialization settings come from the attributes on each
        /// method. Url is a public inherited property, so a caller can point the same proxy at
        /// another host by assigning it after construction and before the first call.
        /// </summary>
        public WmEnterpriseMappingSessionService() {
            // Invoke and BeginInvoke read Url when each call is made, not when the object is
            // built. Changing Url between calls therefore redirects later requests without
            // creating a new proxy instance.
            this.Url = "http://mapping-server.example:11230/axis/services/WmEnterpriseMapping";
        }
        
        /// <summary>
        /// The empty first argument is the SOAPAction value, so requests go out with an empty
        /// SOAPAction header. RequestNamespace qualifies the wrapper element written for the
        /// request, and ResponseNamespace is the namespace the reader expects on the reply wrapper.
        /// The two are different, and every synchronous method below carries this same pair, so
        /// changing one attribute and not the others leaves that operation out of step with its
        /// neighbours.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        public void createEnterpriseEntity(WmEnterpriseEntity in0) {
            // The operation string must equal this C# method's name, because the base class uses
            // it to find the method and read its SoapRpcMethod metadata. The array order must
            // match the parameter order. In RPC encoding the parameter name in0 becomes the
            // accessor element name in the request body, so renaming the parameter changes what
            // goes on the wire. The call returns nothing, and a SOAP fault from the server
            // surfaces as an exception from Invoke.
            this.Invoke("createEnterpriseEntity", new object[] {
                        in0});
        }
        
        /// <summary>
        /// Begin methods carry no SoapRpcMethod attribute of their own. BeginInvoke locates the
        /// synchronous createEnterpriseEntity by the same string and reuses its serialization
        /// settings, so both names must stay in step. The callback runs once the exchange
        /// completes, and asyncState is handed back unchanged through IAsyncResult.AsyncState.
        /// </summary>
        public System.IAsyncResult BegincreateEnterpriseEntity(WmEnterpriseEntity in0, System.AsyncCallback callback, object asyncState) {
            // The request is started and control returns at once. Errors from the server do not
            // appear here; they are held until EndcreateEnterpriseEntity is called.
            return this.BeginInvoke("createEnterpriseEntity", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult returned by BegincreateEnterpriseEntity on this same proxy
        /// instance. It blocks if the exchange has not yet finished, and rethrows any fault or
        /// transport error raised while the request was running.
        /// </summary>
        public void EndcreateEnterpriseEntity(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Has the same call shape as createEnterpriseEntity: one WmEnterpriseEntity and no return
        /// value. Only the operation name sent to the server differs.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        public void defineEnterpriseEntity(WmEnterpriseEntity in0) {
            // The string is the only thing that separates this call from the other single-entity
            // operations (create, enable, disable, remove, undefine, update). A wrong name here
            // would silently send a different operation with no compile error.
            this.Invoke("defineEnterpriseEntity", new object[] {
                        in0});
        }
        
        public System.IAsyncResult BegindefineEnterpriseEntity(WmEnterpriseEntity in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("defineEnterpriseEntity", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BegindefineEnterpriseEntity. There is no result to unpack, so the call exists
        /// only to wait for completion and to surface any fault.
        /// </summary>
        public void EnddefineEnterpriseEntity(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Sends the entity exactly as the caller supplies it. Nothing on the client records
        /// whether an entity is currently enabled, so calling disable twice simply makes two
        /// requests.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        public void disableEnterpriseEntity(WmEnterpriseEntity in0) {
            this.Invoke("disableEnterpriseEntity", new object[] {
                        in0});
        }
        
        public System.IAsyncResult BegindisableEnterpriseEntity(WmEnterpriseEntity in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("disableEnterpriseEntity", new object[] {
                        in0}, callback, asyncState);
        }
        
        public void EnddisableEnterpriseEntity(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The counterpart to disableEnterpriseEntity, with the same single-argument shape.
        /// Whatever state the server keeps is not reflected in the entity object the caller passed
        /// in.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        public void enableEnterpriseEntity(WmEnterpriseEntity in0) {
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
        
        /// <summary>
        /// SoapElement names the return accessor getEnterpriseEntitiesReturn. The reader looks for
        /// that element in the reply, and its content becomes results[0].
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getEnterpriseEntitiesReturn")]
        public WmEnterpriseEntity[] getEnterpriseEntities() {
            // new object[0] is an empty argument list because the operation takes no parameters.
            // Passing null instead of an empty array would not describe an empty parameter list.
            object[] results = this.Invoke("getEnterpriseEntities", new object[0]);
            // Casting a null reference to an array type succeeds in C#. If the reply carries a nil
            // value, the caller receives null rather than an empty array and must check for both.
            return ((WmEnterpriseEntity[])(results[0]));
        }
        
        /// <summary>
        /// The list request starts with no arguments. The array itself arrives only through
        /// EndgetEnterpriseEntities.
        /// </summary>
        public System.IAsyncResult BegingetEnterpriseEntities(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getEnterpriseEntities", new object[0], callback, asyncState);
        }
        
        public WmEnterpriseEntity[] EndgetEnterpriseEntities(System.IAsyncResult asyncResult) {
            // EndInvoke returns the same kind of result array as Invoke, so the cast below mirrors
            // the synchronous method. A fault is thrown here, before any cast is attempted.
            object[] results = this.EndInvoke(asyncResult);
            return ((WmEnterpriseEntity[])(results[0]));
        }
        
        /// <summary>
        /// The lookup key is a WmApiEntity while the result is a WmEnterpriseEntity. A caller
        /// holding only an enterprise entity cannot pass it here unless the type system allows that
        /// conversion.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getEnterpriseEntityReturn")]
        public WmEnterpriseEntity getEnterpriseEntity(WmApiEntity in0) {
            object[] results = this.Invoke("getEnterpriseEntity", new object[] {
                        in0});
            // Yields null when the reply's return element is nil. The object is freshly
            // deserialized from the reply, so editing it has no effect on the server until it is
            // sent back through an update call.
            return ((WmEnterpriseEntity)(results[0]));
        }
        
        public System.IAsyncResult BegingetEnterpriseEntity(WmApiEntity in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getEnterpriseEntity", new object[] {
                        in0}, callback, asyncState);
        }
        
        public WmEnterpriseEntity EndgetEnterpriseEntity(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmEnterpriseEntity)(results[0]));
        }
        
        /// <summary>
        /// Removes by sending the whole entity object as in0, not a bare identifier. Which of its
        /// values the server matches on is not determined by this method.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        public void removeEnterpriseEntity(WmEnterpriseEntity in0) {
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
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("renameEnterpriseEntityReturn")]
        public WmEnterpriseEntity renameEnterpriseEntity(WmEnterpriseEntity in0, string in1) {
            object[] results = this.Invoke("renameEnterpriseEntity", new object[] {
                        in0,
                        in1});
            // Only element 0 of the results is read, because the operation declares a single
            // return value and no out parameters.
            return ((WmEnterpriseEntity)(results[0]));
        }
        
        /// <summary>
        /// The entity and the new name are packed in the same order as the synchronous call.
        /// Swapping them would send the string as in0.
        /// </summary>
        public System.IAsyncResult BeginrenameEnterpriseEntity(WmEnterpriseEntity in0, string in1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("renameEnterpriseEntity", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        /// <summary>
        /// Like the synchronous rename, this returns the server's version of the entity. It must be
        /// paired with the IAsyncResult from BeginrenameEnterpriseEntity.
        /// </summary>
        public WmEnterpriseEntity EndrenameEnterpriseEntity(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmEnterpriseEntity)(results[0]));
        }
        
        /// <summary>
        /// Has the same single-entity shape as defineEnterpriseEntity, and only the operation name
        /// separates the two on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        public void undefineEnterpriseEntity(WmEnterpriseEntity in0) {
            this.Invoke("undefineEnterpriseEntity", new object[] {
                        in0});
        }
        
        public System.IAsyncResult BeginundefineEnterpriseEntity(WmEnterpriseEntity in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("undefineEnterpriseEntity", new object[] {
                        in0}, callback, asyncState);
        }
        
        public void EndundefineEnterpriseEntity(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Pushes the caller's copy of the entity. The method returns nothing, so the caller gets
        /// no server-side copy to compare against.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        public void updateEnterpriseEntity(WmEnterpriseEntity in0) {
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
        
        /// <summary>
        /// The whole WmEnterpriseField array travels as one RPC part named in0, so one call carries
        /// any number of fields. The array itself is placed inside the object array, not spread
        /// across it.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        public void createEnterpriseFields(WmEnterpriseField[] in0) {
            // new object[] { in0 } wraps the field array as a single argument. Passing in0
            // directly where the argument list is expected would make each field a separate part,
            // which does not match the one-parameter signature.
            this.Invoke("createEnterpriseFields", new object[] {
                        in0});
        }
        
        public System.IAsyncResult BegincreateEnterpriseFields(WmEnterpriseField[] in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createEnterpriseFields", new object[] {
                        in0}, callback, asyncState);
        }
        
        public void EndcreateEnterpriseFields(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Takes the same array shape as createEnterpriseFields. Disabling a set of fields is one
        /// request, so a fault fails the call as a whole and reports no per-field result to the
        /// caller.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        public void disableEnterpriseFields(WmEnterpriseField[] in0) {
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
        
        /// <summary>
        /// The batch counterpart of disableEnterpriseFields, mirroring how the entity calls come in
        /// enable/disable pairs.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        public void enableEnterpriseFields(WmEnterpriseField[] in0) {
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
        /// Fields are listed per entity; in0 selects which entity's fields come back, and the
        /// response element is named getEnterpriseFieldsReturn.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getEnterpriseFieldsReturn")]
        public WmEnterpriseField[] getEnterpriseFields(WmEnterpriseEntity in0) {
            object[] results = this.Invoke("getEnterpriseFields", new object[] {
                        in0});
            // A nil reply gives null here, the same as the other array-returning calls.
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
        
        /// <summary>
        /// Removes a batch in one call. Nothing on the client filters duplicates or empty arrays
        /// before sending.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        public void removeEnterpriseFields(WmEnterpriseField[] in0) {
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
        /// Unlike the field batch calls, renaming works on one field at a time. in1 carries the new
        /// name and the renamed field comes back from the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("renameEnterpriseFieldReturn")]
        public WmEnterpriseField renameEnterpriseField(WmEnterpriseField in0, string in1) {
            object[] results = this.Invoke("renameEnterpriseField", new object[] {
                        in0,
                        in1});
            // The cast is to the single WmEnterpriseField type, not an array, which matches the
            // declared return of this operation.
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
        
        /// <summary>
        /// Sends the full array as given and receives nothing back.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        public void updateEnterpriseFields(WmEnterpriseField[] in0) {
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
        /// Reads instance data for a WmApiEntity, the same key type getEnterpriseEntity and
        /// getInstanceSchema use.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getInstanceDataReturn")]
        public WmInstanceData getInstanceData(WmApiEntity in0) {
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
        /// Takes a WmInstanceSchema, which is the type getInstanceSchema returns, so a schema
        /// fetched there can be passed straight in. The result type is the same as
        /// getInstanceData's.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getInstanceDataFromSchemaReturn")]
        public WmInstanceData getInstanceDataFromSchema(WmInstanceSchema in0) {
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
        /// Returns the schema for a WmApiEntity. The same schema type is the first argument of
        /// updateInstanceItem and the input of getInstanceDataFromSchema.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getInstanceSchemaReturn")]
        public WmInstanceSchema getInstanceSchema(WmApiEntity in0) {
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
        
        /// <summary>
        /// Sends a whole WmInstanceData object. updateInstanceItem is the finer-grained call that
        /// takes a schema and one item.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        public void updateInstanceData(WmInstanceData in0) {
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
        
        /// <summary>
        /// in0 is the schema and in1 the single item. Both go as separate RPC parts in that order,
        /// and no value is returned.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        public void updateInstanceItem(WmInstanceSchema in0, WmInstanceItem in1) {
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
        /// Takes no arguments and names its return element getModuleVersionsReturn. The
        /// WmModuleVersion objects it yields are the first argument of every module-version, UDC
        /// and mapping operation below.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getModuleVersionsReturn")]
        public WmModuleVersion[] getModuleVersions() {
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
        
        /// <summary>
        /// in0 is a plain string naming the data source. It is sent as is, with no checks for null
        /// or empty on the client.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getModuleVersionsFromDataSourceReturn")]
        public WmModuleVersion[] getModuleVersionsFromDataSource(string in0) {
            object[] results = this.Invoke("getModuleVersionsFromDataSource", new object[] {
                        in0});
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
        
        /// <summary>
        /// Groups are always addressed together with their owning module version, so in0 and in1
        /// must be passed in that order.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        public void createModuleVersionGroup(WmModuleVersion in0, WmModuleVersionGroup in1) {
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
        /// Lists the groups of one module version. A returned group can be used as in1 in the group
        /// and mapping calls that take the same version.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getModuleVersionGroupsReturn")]
        public WmModuleVersionGroup[] getModuleVersionGroups(WmModuleVersion in0) {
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
        
        /// <summary>
        /// Has the same version-plus-group shape as createModuleVersionGroup, differing only in the
        /// operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        public void removeModuleVersionGroup(WmModuleVersion in0, WmModuleVersionGroup in1) {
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
        
        /// <summary>
        /// The only three-argument group call: version, group, then the new name as in2. It returns
        /// nothing, so the caller's WmModuleVersionGroup keeps its old name on the client.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        public void renameModuleVersionGroup(WmModuleVersion in0, WmModuleVersionGroup in1, string in2) {
            // The argument order version, group, name must match the parameters, because in0, in1
            // and in2 are bound by position when the request is serialized.
            this.Invoke("renameModuleVersionGroup", new object[] {
                        in0,
                        in1,
                        in2});
        }
        
        public System.IAsyncResult BeginrenameModuleVersionGroup(WmModuleVersion in0, WmModuleVersionGroup in1, string in2, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("renameModuleVersionGroup", new object[] {
                        in0,
                        in1,
                        in2}, callback, asyncState);
        }
        
        public void EndrenameModuleVersionGroup(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Marks a group of a version as its default on the server. The client keeps no record of
        /// which group is the default.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        public void updateDefaultModuleVersionGroup(WmModuleVersion in0, WmModuleVersionGroup in1) {
            this.Invoke("updateDefaultModuleVersionGroup", new object[] {
                        in0,
                        in1});
        }
        
        public System.IAsyncResult BeginupdateDefaultModuleVersionGroup(WmModuleVersion in0, WmModuleVersionGroup in1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateDefaultModuleVersionGroup", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        public void EndupdateDefaultModuleVersionGroup(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The WmModuleVersionEntity values returned here have the type that getModuleVersionFields
        /// and getRemoteUdcFields take as in1.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getModuleVersionEntitiesReturn")]
        public WmModuleVersionEntity[] getModuleVersionEntities(WmModuleVersion in0) {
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
        
        /// <summary>
        /// Scoped by both version and entity. Passing an entity that came from a different version
        /// is not detected on the client.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getModuleVersionFieldsReturn")]
        public WmModuleVersionField[] getModuleVersionFields(WmModuleVersion in0, WmModuleVersionEntity in1) {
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
        /// Lists UDC fields for a whole version, with no entity argument, unlike
        /// getRemoteUdcFields.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getModuleVersionUdcFieldsReturn")]
        public WmModuleVersionUdcField[] getModuleVersionUdcFields(WmModuleVersion in0) {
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
        
        /// <summary>
        /// Takes a version and an entity, as getModuleVersionFields does, but returns
        /// WmModuleVersionUdcField values rather than plain fields.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getRemoteUdcFieldsReturn")]
        public WmModuleVersionUdcField[] getRemoteUdcFields(WmModuleVersion in0, WmModuleVersionEntity in1) {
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
        
        /// <summary>
        /// in1 is a UDC field rather than an entity, and the result is the UDC fields the server
        /// relates to it. The return type is the same array type as the other UDC lookups.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getDependantUdcFieldsReturn")]
        public WmModuleVersionUdcField[] getDependantUdcFields(WmModuleVersion in0, WmModuleVersionUdcField in1) {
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
        
        /// <summary>
        /// Nominates a single UDC field, and nominateUdcFields does the same for an array in one
        /// request. Neither returns anything.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        public void nominateUdcField(WmModuleVersion in0, WmModuleVersionUdcField in1) {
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
        
        /// <summary>
        /// The array travels as the single part in1 after the version, the same way the
        /// enterprise-field batch calls pack their arrays.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        public void nominateUdcFields(WmModuleVersion in0, WmModuleVersionUdcField[] in1) {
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
        
        /// <summary>
        /// Removes a single nomination. There is no batch version of this call.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        public void removeNominatedUdcField(WmModuleVersion in0, WmModuleVersionUdcField in1) {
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
        /// Mappings are keyed by version and group. in2 is the mapping to create, and the three
        /// parts are sent in that order.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        public void createEntityMapping(WmModuleVersion in0, WmModuleVersionGroup in1, WmEntityMapping in2) {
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
        
        /// <summary>
        /// Has the same shape as createEntityMapping but takes a WmFieldMapping, so entity and
        /// field mappings live under the same version and group key.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        public void createFieldMapping(WmModuleVersion in0, WmModuleVersionGroup in1, WmFieldMapping in2) {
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
        /// Despite the singular name it returns an array of all entity mappings for the given
        /// version and group; a nil reply yields null.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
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
        
        /// <summary>
        /// Returns the field mappings for the version and group as an array, matching
        /// getEntityMapping.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("getFieldMappingReturn")]
        public WmFieldMapping[] getFieldMapping(WmModuleVersion in0, WmModuleVersionGroup in1) {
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
        
        /// <summary>
        /// Needs the same version and group that scope the mapping, along with the mapping itself
        /// as in2.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        public void removeEntityMapping(WmModuleVersion in0, WmModuleVersionGroup in1, WmEntityMapping in2) {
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
        
        /// <summary>
        /// Has the same three-part shape as removeEntityMapping, applied to a field mapping.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        public void removeFieldMapping(WmModuleVersion in0, WmModuleVersionGroup in1, WmFieldMapping in2) {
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
        /// The four parts are version, group, existing mapping, and the WmApiEntity to map it to.
        /// The updated mapping comes back as a new object, so in2 is not changed in place.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("updateEntityMappingReturn")]
        public WmEntityMapping updateEntityMapping(WmModuleVersion in0, WmModuleVersionGroup in1, WmEntityMapping in2, WmApiEntity in3) {
            object[] results = this.Invoke("updateEntityMapping", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            // results[0] is read from the updateEntityMappingReturn element named by the return
            // attribute above. It may be null if the reply is nil.
            return ((WmEntityMapping)(results[0]));
        }
        
        /// <summary>
        /// The four arguments are packed in the same order as the synchronous call, followed by the
        /// callback and state used by the asynchronous pattern.
        /// </summary>
        public System.IAsyncResult BeginupdateEntityMapping(WmModuleVersion in0, WmModuleVersionGroup in1, WmEntityMapping in2, WmApiEntity in3, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateEntityMapping", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult from BeginupdateEntityMapping on this proxy. It rethrows
        /// any fault before the cast and otherwise returns the server's mapping.
        /// </summary>
        public WmEntityMapping EndupdateEntityMapping(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmEntityMapping)(results[0]));
        }
        
        /// <summary>
        /// Mirrors updateEntityMapping for fields: in3 is a WmApiField instead of a WmApiEntity,
        /// and the result is the updated WmFieldMapping.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.example", ResponseNamespace="http://mapping-server.example:11230/axis/services/WmEnterpriseMapping")]
        [return: System.Xml.Serialization.SoapElementAttribute("updateFieldMappingReturn")]
        public WmFieldMapping updateFieldMapping(WmModuleVersion in0, WmModuleVersionGroup in1, WmFieldMapping in2, WmApiField in3) {
            object[] results = this.Invoke("updateFieldMapping", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            return ((WmFieldMapping)(results[0]));
        }
        
        public System.IAsyncResult BeginupdateFieldMapping(WmModuleVersion in0, WmModuleVersionGroup in1, WmFieldMapping in2, WmApiField in3, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateFieldMapping", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BeginupdateFieldMapping. Like every End method here, it blocks until the reply
        /// arrives if the exchange is still running.
        /// </summary>
        public WmFieldMapping EndupdateFieldMapping(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmFieldMapping)(results[0]));
        }
    }
}
