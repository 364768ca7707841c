/*
 * Wraps a remote SOAP service in a client object: each operation packs its arguments into an
 * object array and hands it, with the operation name, to the SoapHttpClientProtocol base class,
 * which serializes the call as an RPC-style SOAP request, posts it to Url and deserializes the
 * reply. Every operation has three forms: a blocking call, a Begin method that starts the same
 * request and returns an IAsyncResult, and an End method that takes that IAsyncResult back and
 * yields the result or rethrows the failure. The only state is what the base class holds, chiefly
 * the Url set in the constructor and any timeout or credentials a caller sets before calling. Read
 * operations return users, servers, roles, groups, privileges and systems, some narrowed by a
 * server and user pair. Write operations return nothing and report failure only by throwing.
 */
namespace IxveMex.eADMIT.Editors_v1.WebServices {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WmLdapApiSoapBinding", Namespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmPrivilege))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmSystem))]
    public class WmLdapApiSessionService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WmLdapApiSessionService() {
            // Every operation reads Url when it sends, so a caller that needs a different endpoint
            // assigns Url after construction and before the first call. The class attributes tell
            // the debugger to step over these methods and register WmPrivilege and WmSystem with
            // the SOAP serializer.
            this.Url = "http://ldapserver.example:11228/axis/services/WmLdapApi";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("getUserDataReturn")]
        public WmUserData[] getUserData(WmUser in0) {
            // Invoke looks up the method of this class named by the string and reads its
            // SoapRpcMethod and return attributes. It then serializes the array in order as the
            // RPC parameters, posts the request and blocks until the reply arrives. The string
            // must therefore match this method's name exactly. A SOAP fault surfaces as a
            // SoapException and a transport failure as a WebException instead of a return value.
            object[] results = this.Invoke("getUserData", new object[] {
                        in0});
            // results[0] holds the deserialized getUserDataReturn element. The array cast yields
            // null rather than throwing when the reply value is nil, so callers should test for
            // null as well as for a zero-length array.
            return ((WmUserData[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetUserData(WmUser in0, System.AsyncCallback callback, object asyncState) {
            // Starts the same getUserData request without blocking. The name string ties it to the
            // blocking method's attributes, so both paths send identical messages. asyncState
            // comes back to the caller through the IAsyncResult, and the callback is invoked once
            // the call completes.
            return this.BeginInvoke("getUserData", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public WmUserData[] EndgetUserData(System.IAsyncResult asyncResult) {
            // EndInvoke must receive the IAsyncResult that BegingetUserData returned on this same
            // instance. It waits if the reply has not arrived yet, and rethrows here any fault or
            // transport error raised while the call ran.
            object[] results = this.EndInvoke(asyncResult);
            // Same cast as in the blocking form: a nil reply gives null and an empty list gives a
            // zero-length array.
            return ((WmUserData[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("getServersReturn")]
        public WmServer[] getServers() {
            // The operation takes no arguments, so an empty array is passed. The request carries
            // only the operation element in the request namespace named in the attribute above.
            object[] results = this.Invoke("getServers", new object[0]);
            // The WmServer array returned here is the type that the server-based queries and the
            // assign, unassign and association calls take as their server argument. A nil reply
            // becomes null.
            return ((WmServer[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetServers(System.AsyncCallback callback, object asyncState) {
            // Starts getServers without blocking. The result is read only by passing the returned
            // IAsyncResult to EndgetServers.
            return this.BeginInvoke("getServers", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public WmServer[] EndgetServers(System.IAsyncResult asyncResult) {
            // Waits, if needed, for the request started by BegingetServers and rethrows any
            // failure. Each IAsyncResult belongs to one Begin call and is ended once.
            object[] results = this.EndInvoke(asyncResult);
            return ((WmServer[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        public void addRole(WmRoleHierarchy in0) {
            // addRole has no return element, so the array Invoke returns is dropped. A normal
            // return means the service replied without a fault; any fault arrives as an exception.
            this.Invoke("addRole", new object[] {
                        in0});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginaddRole(WmRoleHierarchy in0, System.AsyncCallback callback, object asyncState) {
            // Starts addRole asynchronously. Success or failure is only learned by calling
            // EndaddRole, so a caller who skips it never sees a fault.
            return this.BeginInvoke("addRole", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndaddRole(System.IAsyncResult asyncResult) {
            // The result array is ignored for the same reason as in addRole. This call exists to
            // wait for completion and to rethrow a SOAP fault or transport error.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("getRolesReturn")]
        public WmRole[] getRoles() {
            // Fetches roles with no filter. getRolesByServerAndUser returns the same WmRole type
            // narrowed to one server and user pair.
            object[] results = this.Invoke("getRoles", new object[0]);
            // Null on a nil reply, otherwise the WmRole array built by the serializer, which may
            // be empty.
            return ((WmRole[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetRoles(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getRoles", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public WmRole[] EndgetRoles(System.IAsyncResult asyncResult) {
            // Rethrows any failure of the request begun by BegingetRoles before the cast runs.
            object[] results = this.EndInvoke(asyncResult);
            return ((WmRole[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("getUsersReturn")]
        public WmUser[] getUsers() {
            // Returns WmUser records, the type that most write operations and the server-based
            // queries take as their user argument.
            object[] results = this.Invoke("getUsers", new object[0]);
            // The cast yields null for a nil reply, so iterating the result without a check can
            // throw NullReferenceException.
            return ((WmUser[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetUsers(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getUsers", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public WmUser[] EndgetUsers(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmUser[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        public void addUser(WmUser in0) {
            // The WmUser is serialized as it stands during this call. Later changes to the object
            // are not sent, and nothing here copies back any change the service makes.
            this.Invoke("addUser", new object[] {
                        in0});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginaddUser(WmUser in0, System.AsyncCallback callback, object asyncState) {
            // The WmUser may still be serialized after this returns, so the caller should leave it
            // unchanged until EndaddUser has been called.
            return this.BeginInvoke("addUser", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndaddUser(System.IAsyncResult asyncResult) {
            // Waits for the addUser request and surfaces any fault. No value is returned.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("authenticateUserReturn")]
        public bool authenticateUser(string in0, string in1) {
            // Both strings go into the array in the order in0, in1. Nothing here checks either one
            // for null or empty, so any such check is left to the service.
            object[] results = this.Invoke("authenticateUser", new object[] {
                        in0,
                        in1});
            // The reply value arrives boxed in results[0]. Unboxing it with the bool cast throws
            // NullReferenceException if that slot is null, whereas the array-returning operations
            // simply return null.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginauthenticateUser(string in0, string in1, System.AsyncCallback callback, object asyncState) {
            // The strings are placed in the same order as in the blocking call, because element i
            // of the array is written as parameter i.
            return this.BeginInvoke("authenticateUser", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndauthenticateUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Same unboxing as the blocking form: a null result slot throws rather than reading as
            // false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("getUserDataByServerReturn")]
        public WmUserData getUserDataByServer(WmUser in0, WmServer in1) {
            // Sends the user first and the server second, the reverse of the
            // getGroupsByServerAndUser, getRolesByServerAndUser and getDefaultGroupByServerAndUser
            // operations. The array must follow this method's own parameter order.
            object[] results = this.Invoke("getUserDataByServer", new object[] {
                        in0,
                        in1});
            // A single WmUserData comes back, unlike getUserData, which returns an array for one
            // WmUser argument. The result is null if the service sends a nil element.
            return ((WmUserData)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetUserDataByServer(WmUser in0, WmServer in1, System.AsyncCallback callback, object asyncState) {
            // Uses the same user-then-server order as the blocking call.
            return this.BeginInvoke("getUserDataByServer", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        /// <remarks/>
        public WmUserData EndgetUserDataByServer(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmUserData)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("getInetUsersReturn")]
        public WmInetUser[] getInetUsers() {
            // Fetches WmInetUser records, a type distinct from WmUser. getUserForInetUser turns
            // one WmInetUser into a WmUser.
            object[] results = this.Invoke("getInetUsers", new object[0]);
            return ((WmInetUser[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetInetUsers(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getInetUsers", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public WmInetUser[] EndgetInetUsers(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmInetUser[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAdminUsersReturn")]
        public WmInetUser[] getAdminUsers() {
            // Returns the same WmInetUser element type as getInetUsers, so the two lists cannot be
            // told apart by type; callers must track which call produced a list.
            object[] results = this.Invoke("getAdminUsers", new object[0]);
            return ((WmInetUser[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetAdminUsers(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAdminUsers", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public WmInetUser[] EndgetAdminUsers(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmInetUser[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("getUserForInetUserReturn")]
        public WmUser getUserForInetUser(WmInetUser in0) {
            // Takes a WmInetUser, such as one element from getInetUsers or getAdminUsers, and
            // returns a WmUser that can feed the operations taking a WmUser.
            object[] results = this.Invoke("getUserForInetUser", new object[] {
                        in0});
            // Null when the reply is nil. In that case there is no WmUser to pass on to the
            // user-based operations.
            return ((WmUser)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetUserForInetUser(WmInetUser in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getUserForInetUser", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public WmUser EndgetUserForInetUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmUser)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("getGroupsReturn")]
        public WmGroup[] getGroups() {
            // Unfiltered group list. getGroupsByServerAndUser and getDefaultGroupByServerAndUser
            // return the same WmGroup type for one server and user.
            object[] results = this.Invoke("getGroups", new object[0]);
            return ((WmGroup[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetGroups(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getGroups", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public WmGroup[] EndgetGroups(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmGroup[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("getPrivilegesReturn")]
        public WmPrivilege[] getPrivileges() {
            // WmPrivilege is one of the two types registered with SoapInclude on the class, so the
            // serializer already knows it when this reply is read.
            object[] results = this.Invoke("getPrivileges", new object[0]);
            return ((WmPrivilege[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetPrivileges(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getPrivileges", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public WmPrivilege[] EndgetPrivileges(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmPrivilege[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("getServerByDataSourceReturn")]
        public WmServer getServerByDataSource(string in0) {
            // Takes a plain string and returns one WmServer. The string is not checked here, so
            // null or empty input reaches the service unchanged.
            object[] results = this.Invoke("getServerByDataSource", new object[] {
                        in0});
            // Null when the service sends a nil element, for example when no server is returned.
            return ((WmServer)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetServerByDataSource(string in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getServerByDataSource", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public WmServer EndgetServerByDataSource(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmServer)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("getServersByDataSourcesReturn")]
        public WmServer[] getServersByDataSources(string[] in0) {
            // The string array is wrapped as the single element of a new object array. Because
            // string[] converts implicitly to object[], passing in0 directly would make each
            // string a separate parameter and break the one-parameter call.
            object[] results = this.Invoke("getServersByDataSources", new object[] {
                        in0});
            return ((WmServer[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetServersByDataSources(string[] in0, System.AsyncCallback callback, object asyncState) {
            // The same wrapping is needed here, for the same reason as in the blocking form.
            return this.BeginInvoke("getServersByDataSources", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public WmServer[] EndgetServersByDataSources(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Returns WmServer[] like getServers. Callers should not assume the result has the
            // same length or order as the strings sent.
            return ((WmServer[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("getSystemsReturn")]
        public WmSystem[] getSystems() {
            // WmSystem is the other type registered with SoapInclude on the class, so
            // deserializing this reply needs no further setup.
            object[] results = this.Invoke("getSystems", new object[0]);
            return ((WmSystem[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetSystems(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getSystems", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public WmSystem[] EndgetSystems(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmSystem[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("getGroupsByServerAndUserReturn")]
        public WmGroup[] getGroupsByServerAndUser(WmServer in0, WmUser in1) {
            // The server goes first and the user second here, while assignGroup and the other
            // write calls put the user first. The array must follow this method's parameter order.
            object[] results = this.Invoke("getGroupsByServerAndUser", new object[] {
                        in0,
                        in1});
            // The result may be null or empty. getDefaultGroupByServerAndUser answers for the same
            // pair with a single WmGroup.
            return ((WmGroup[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetGroupsByServerAndUser(WmServer in0, WmUser in1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getGroupsByServerAndUser", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        /// <remarks/>
        public WmGroup[] EndgetGroupsByServerAndUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmGroup[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("getDefaultGroupByServerAndUserReturn")]
        public WmGroup getDefaultGroupByServerAndUser(WmServer in0, WmUser in1) {
            // Same server-then-user order as getGroupsByServerAndUser, but a single WmGroup is
            // returned. updateDefaultGroup takes its arguments in the user, server, group order
            // instead.
            object[] results = this.Invoke("getDefaultGroupByServerAndUser", new object[] {
                        in0,
                        in1});
            // Null on a nil reply, so callers should check before passing the group to assignGroup
            // or updateDefaultGroup.
            return ((WmGroup)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetDefaultGroupByServerAndUser(WmServer in0, WmUser in1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDefaultGroupByServerAndUser", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        /// <remarks/>
        public WmGroup EndgetDefaultGroupByServerAndUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmGroup)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("getRolesByServerAndUserReturn")]
        public WmRole[] getRolesByServerAndUser(WmServer in0, WmUser in1) {
            // Server first, then user, matching the other query operations that take the pair. The
            // returned WmRole elements are the type that assignRole and unassignRole accept as
            // their third argument.
            object[] results = this.Invoke("getRolesByServerAndUser", new object[] {
                        in0,
                        in1});
            return ((WmRole[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetRolesByServerAndUser(WmServer in0, WmUser in1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getRolesByServerAndUser", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        /// <remarks/>
        public WmRole[] EndgetRolesByServerAndUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmRole[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("getUsersByServerReturn")]
        public WmUser[] getUsersByServer(WmServer in0) {
            // One server argument is sent, and the users returned have the WmUser type that the
            // user-based operations take.
            object[] results = this.Invoke("getUsersByServer", new object[] {
                        in0});
            return ((WmUser[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetUsersByServer(WmServer in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getUsersByServer", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public WmUser[] EndgetUsersByServer(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmUser[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("getUsersByServerAndRoleReturn")]
        public WmUser[] getUsersByServerAndRole(WmServer in0, WmRole in1) {
            // Server, then role. A WmRole from getRoles or getRolesByServerAndUser fits the second
            // position.
            object[] results = this.Invoke("getUsersByServerAndRole", new object[] {
                        in0,
                        in1});
            return ((WmUser[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetUsersByServerAndRole(WmServer in0, WmRole in1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getUsersByServerAndRole", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        /// <remarks/>
        public WmUser[] EndgetUsersByServerAndRole(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmUser[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("getUsersByServerAndGroupReturn")]
        public WmUser[] getUsersByServerAndGroup(WmServer in0, WmGroup in1) {
            // Server, then group. A WmGroup from getGroups or getGroupsByServerAndUser fits the
            // second position.
            object[] results = this.Invoke("getUsersByServerAndGroup", new object[] {
                        in0,
                        in1});
            return ((WmUser[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetUsersByServerAndGroup(WmServer in0, WmGroup in1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getUsersByServerAndGroup", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        /// <remarks/>
        public WmUser[] EndgetUsersByServerAndGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmUser[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("getRoleHierarchyReturn")]
        public WmRoleHierarchy getRoleHierarchy(WmRole in0) {
            // Takes a WmRole and returns a WmRoleHierarchy, the type that addRole and modifyRole
            // accept. A hierarchy read here can therefore be changed and passed back through
            // modifyRole.
            object[] results = this.Invoke("getRoleHierarchy", new object[] {
                        in0});
            // Null on a nil reply; a null value passed on to modifyRole would be sent as is, since
            // nothing here checks it.
            return ((WmRoleHierarchy)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetRoleHierarchy(WmRole in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getRoleHierarchy", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public WmRoleHierarchy EndgetRoleHierarchy(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmRoleHierarchy)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        public void deleteUser(WmUser in0) {
            // Void operation: the reply carries no value, and a fault raised by the service comes
            // back as a SoapException.
            this.Invoke("deleteUser", new object[] {
                        in0});
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindeleteUser(WmUser in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deleteUser", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EnddeleteUser(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        public void addInetUser(WmInetUser in0) {
            // Takes the WmInetUser type returned by getInetUsers, not WmUser. Sending a WmUser
            // here would not compile.
            this.Invoke("addInetUser", new object[] {
                        in0});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginaddInetUser(WmInetUser in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("addInetUser", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndaddInetUser(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        public void deleteInetUser(WmInetUser in0) {
            // Like deleteUser but for a WmInetUser. Success is signalled only by returning without
            // an exception.
            this.Invoke("deleteInetUser", new object[] {
                        in0});
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindeleteInetUser(WmInetUser in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deleteInetUser", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EnddeleteInetUser(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        public void modifyInetUser(WmInetUser in0) {
            // The whole WmInetUser is serialized as it stands when the request is written, so all
            // its fields are sent, not only the ones the caller changed.
            this.Invoke("modifyInetUser", new object[] {
                        in0});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginmodifyInetUser(WmInetUser in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("modifyInetUser", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndmodifyInetUser(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        public void assignRole(WmUser in0, WmServer in1, WmRole in2) {
            // The order is user, server, role. The array must follow that order because element i
            // is written as parameter i.
            this.Invoke("assignRole", new object[] {
                        in0,
                        in1,
                        in2});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginassignRole(WmUser in0, WmServer in1, WmRole in2, System.AsyncCallback callback, object asyncState) {
            // Same user, server, role order as the blocking form.
            return this.BeginInvoke("assignRole", new object[] {
                        in0,
                        in1,
                        in2}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndassignRole(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        public void unassignRole(WmUser in0, WmServer in1, WmRole in2) {
            // Takes the same three arguments in the same order as assignRole.
            this.Invoke("unassignRole", new object[] {
                        in0,
                        in1,
                        in2});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginunassignRole(WmUser in0, WmServer in1, WmRole in2, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("unassignRole", new object[] {
                        in0,
                        in1,
                        in2}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndunassignRole(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        public void assignGroup(WmUser in0, WmServer in1, WmGroup in2) {
            // User, server, group. This is the reverse of getGroupsByServerAndUser, which sends
            // the server before the user.
            this.Invoke("assignGroup", new object[] {
                        in0,
                        in1,
                        in2});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginassignGroup(WmUser in0, WmServer in1, WmGroup in2, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("assignGroup", new object[] {
                        in0,
                        in1,
                        in2}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndassignGroup(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        public void updateDefaultGroup(WmUser in0, WmServer in1, WmGroup in2) {
            // Same user, server, group order as assignGroup. getDefaultGroupByServerAndUser takes
            // the pair in the other order.
            this.Invoke("updateDefaultGroup", new object[] {
                        in0,
                        in1,
                        in2});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginupdateDefaultGroup(WmUser in0, WmServer in1, WmGroup in2, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateDefaultGroup", new object[] {
                        in0,
                        in1,
                        in2}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndupdateDefaultGroup(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        public void unassignGroup(WmUser in0, WmServer in1, WmGroup in2) {
            // Mirrors assignGroup argument for argument. Any fault from the service arrives as an
            // exception rather than a return value.
            this.Invoke("unassignGroup", new object[] {
                        in0,
                        in1,
                        in2});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginunassignGroup(WmUser in0, WmServer in1, WmGroup in2, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("unassignGroup", new object[] {
                        in0,
                        in1,
                        in2}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndunassignGroup(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        public void addGroup(WmGroup in0) {
            // Takes one WmGroup, the same type that getGroups returns, and returns nothing.
            this.Invoke("addGroup", new object[] {
                        in0});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginaddGroup(WmGroup in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("addGroup", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndaddGroup(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        public void deleteGroup(WmGroup in0) {
            // Sends a single WmGroup. Nothing here checks it for null before it is serialized.
            this.Invoke("deleteGroup", new object[] {
                        in0});
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindeleteGroup(WmGroup in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deleteGroup", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EnddeleteGroup(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        public void modifyRole(WmRoleHierarchy in0) {
            // Takes a WmRoleHierarchy, as addRole does, and not the plain WmRole that deleteRole
            // takes.
            this.Invoke("modifyRole", new object[] {
                        in0});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginmodifyRole(WmRoleHierarchy in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("modifyRole", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndmodifyRole(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        public void deleteRole(WmRole in0) {
            // Takes a plain WmRole, not the WmRoleHierarchy that addRole and modifyRole accept.
            this.Invoke("deleteRole", new object[] {
                        in0});
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindeleteRole(WmRole in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deleteRole", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EnddeleteRole(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("getPossibleChildRolesReturn")]
        public WmRole[] getPossibleChildRoles(WmRole in0) {
            // Sends one WmRole and returns a WmRole array, which may be null or empty like the
            // other list replies.
            object[] results = this.Invoke("getPossibleChildRoles", new object[] {
                        in0});
            return ((WmRole[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetPossibleChildRoles(WmRole in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getPossibleChildRoles", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public WmRole[] EndgetPossibleChildRoles(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmRole[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        public void deleteServerUserAssociation(WmServer in0, WmUser in1) {
            // Server first, then user, the same order as the query operations. No role or group is
            // sent, unlike createServerUserAssociation.
            this.Invoke("deleteServerUserAssociation", new object[] {
                        in0,
                        in1});
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindeleteServerUserAssociation(WmServer in0, WmUser in1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deleteServerUserAssociation", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EnddeleteServerUserAssociation(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace="http://ldapserver.example:11228/axis/services/WmLdapApi")]
        public void createServerUserAssociation(WmServer in0, WmUser in1, WmRole in2, WmGroup in3) {
            // Four arguments in the order server, user, role, group. The array must match this
            // order exactly, since each element is written as the parameter at its position.
            this.Invoke("createServerUserAssociation", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
        }
        
        /// <remarks/>
        public System.IAsyncResult BegincreateServerUserAssociation(WmServer in0, WmUser in1, WmRole in2, WmGroup in3, System.AsyncCallback callback, object asyncState) {
            // Same four-argument order as the blocking form. The argument objects should be left
            // unchanged until EndcreateServerUserAssociation has been called.
            return this.BeginInvoke("createServerUserAssociation", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndcreateServerUserAssociation(System.IAsyncResult asyncResult) {
            // Completes the call begun by BegincreateServerUserAssociation and rethrows any fault.
            // There is no return value.
            this.EndInvoke(asyncResult);
        }
    }
}
