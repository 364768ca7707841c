/*
 * A SOAP RPC client proxy for a remote directory service that reads and changes users, internet
 * users, roles, role hierarchies, groups, servers, systems and privileges, and the links between
 * them. Each remote operation has three members: a blocking method that passes the operation name
 * and an ordered argument array to Invoke, and a Begin/End pair that runs the same operation
 * through BeginInvoke and EndInvoke. The class keeps no state of its own beyond what the
 * SoapHttpClientProtocol base holds, chiefly the endpoint Url set in the constructor, so it
 * imposes no call order. Results come back as the first element of the object array the base class
 * returns and are cast to the declared return type.
 */
namespace IxveMex.eADMIT.Editors_v3.WebServices.WmLdapApi {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WmLdapApiSoapBinding", Namespace="http://soap.ixvemex.com/service/ldap")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmSystem))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmPrivilege))]
    public class WmLdapApiSessionService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WmLdapApiSessionService() {
			// The constructor only sets the default endpoint. Url is a settable property of the
			// base class, so a caller can point an instance at another host, and each later call
			// uses whatever Url holds at that moment.
			this.Url = "http://ldapapi.example:11230/axis/services/WmLdapApi";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        [return: System.Xml.Serialization.SoapElementAttribute("getUserDataReturn")]
        public WmUserData[] getUserData(WmUser in0) {
            // Invoke finds this method by the name in its first argument and reads its
            // SoapRpcMethod attribute. It serializes the argument array in order as the request
            // parts, here the single part in0, then blocks until a response or fault arrives. A
            // SOAP fault or transport error is thrown from this line. Renaming the C# method
            // without changing the string breaks that lookup.
            object[] results = this.Invoke("getUserData", new object[] {
                        in0});
            // results[0] holds the value read from the getUserDataReturn element named by the
            // return attribute above. The cast turns it into a WmUserData array.
            return ((WmUserData[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetUserData(WmUser in0, System.AsyncCallback callback, object asyncState) {
            // BeginInvoke starts the getUserData request and returns at once. It reads the
            // attributes of the synchronous getUserData method through the same name string, which
            // is why this Begin method carries no SOAP attributes of its own. The callback, if
            // given, runs when the call completes, and asyncState is handed back to the caller
            // through the returned IAsyncResult.
            return this.BeginInvoke("getUserData", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public WmUserData[] EndgetUserData(System.IAsyncResult asyncResult) {
            // EndInvoke must receive the IAsyncResult that BegingetUserData returned. It waits if
            // the call is still running and rethrows any fault or error from the call, so errors
            // on the asynchronous path appear here rather than in the Begin method.
            object[] results = this.EndInvoke(asyncResult);
            // Unpacking matches the synchronous path: the first element is the deserialized return
            // value.
            return ((WmUserData[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        [return: System.Xml.Serialization.SoapElementAttribute("getServersReturn")]
        public WmServer[] getServers() {
            // An empty array is passed because the operation takes no parameters, so the request
            // message has no parts.
            object[] results = this.Invoke("getServers", new object[0]);
            // The result is read from the getServersReturn element. Elements of this array can be
            // passed back as the WmServer arguments of the by-server operations below.
            return ((WmServer[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetServers(System.AsyncCallback callback, object asyncState) {
            // The asynchronous form also passes an empty argument array. Its name string must
            // match the synchronous method so BeginInvoke finds the same SOAP metadata.
            return this.BeginInvoke("getServers", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public WmServer[] EndgetServers(System.IAsyncResult asyncResult) {
            // This waits for the getServers call begun earlier and rethrows any failure it raised.
            object[] results = this.EndInvoke(asyncResult);
            return ((WmServer[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        [return: System.Xml.Serialization.SoapElementAttribute("getRolesReturn")]
        public WmRole[] getRoles() {
            // This is the parameterless read of all WmRole records. The response element is
            // getRolesReturn.
            object[] results = this.Invoke("getRoles", new object[0]);
            // A WmRole taken from this array can be passed to getRoleHierarchy,
            // getPossibleChildRoles, deleteRole or the role assignment calls.
            return ((WmRole[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetRoles(System.AsyncCallback callback, object asyncState) {
            // The call starts without blocking. The caller must later pass the returned
            // IAsyncResult to EndgetRoles to get the array.
            return this.BeginInvoke("getRoles", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public WmRole[] EndgetRoles(System.IAsyncResult asyncResult) {
            // Calling this with an IAsyncResult from a different Begin method hands a mismatched
            // result to EndInvoke. Each End method belongs to its own Begin method.
            object[] results = this.EndInvoke(asyncResult);
            return ((WmRole[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        [return: System.Xml.Serialization.SoapElementAttribute("getUsersReturn")]
        public WmUser[] getUsers() {
            // This is the parameterless read of WmUser records. getUsersByServer,
            // getUsersByServerAndGroup and getUsersByServerAndRole return the same element type
            // filtered by their arguments.
            object[] results = this.Invoke("getUsers", new object[0]);
            return ((WmUser[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetUsers(System.AsyncCallback callback, object asyncState) {
            // The callback passed here runs on completion, and EndgetUsers should be called from
            // it or afterwards to read the result.
            return this.BeginInvoke("getUsers", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public WmUser[] EndgetUsers(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmUser[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        public void addRole(WmRoleHierarchy in0) {
            // For a void operation the object array Invoke returns is discarded. Success is shown
            // only by the absence of an exception.
            this.Invoke("addRole", new object[] {
                        in0});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginaddRole(WmRoleHierarchy in0, System.AsyncCallback callback, object asyncState) {
            // The single WmRoleHierarchy is serialized as the in0 part, exactly as in the blocking
            // addRole.
            return this.BeginInvoke("addRole", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndaddRole(System.IAsyncResult asyncResult) {
            // EndInvoke is still needed for a void operation. It completes the call and rethrows a
            // server fault that would otherwise go unseen.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        public void addUser(WmUser in0) {
            // The WmUser is sent as-is. The proxy sends whatever the object holds and checks no
            // fields before the call.
            this.Invoke("addUser", new object[] {
                        in0});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginaddUser(WmUser in0, System.AsyncCallback callback, object asyncState) {
            // The call starts without blocking. Any error surfaces only when EndaddUser is called.
            return this.BeginInvoke("addUser", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndaddUser(System.IAsyncResult asyncResult) {
            // This completes addUser and rethrows its fault, if any. Nothing is returned.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        [return: System.Xml.Serialization.SoapElementAttribute("getGroupsReturn")]
        public WmGroup[] getGroups() {
            // This is the parameterless read of groups, returned from the getGroupsReturn element.
            object[] results = this.Invoke("getGroups", new object[0]);
            // A WmGroup from this array fits the group parameters of the assign, unassign,
            // default-group and by-group calls.
            return ((WmGroup[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetGroups(System.AsyncCallback callback, object asyncState) {
            // The asynchronous form takes only the callback and state, because the operation has
            // no inputs.
            return this.BeginInvoke("getGroups", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public WmGroup[] EndgetGroups(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // The cast matches the synchronous getGroups result type.
            return ((WmGroup[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        [return: System.Xml.Serialization.SoapElementAttribute("getPrivilegesReturn")]
        public WmPrivilege[] getPrivileges() {
            // This is the parameterless read of WmPrivilege records. WmPrivilege is one of the two
            // types named in the class-level SoapInclude attributes, which registers it with the
            // SOAP serializer for this binding.
            object[] results = this.Invoke("getPrivileges", new object[0]);
            // The array arrives as the getPrivilegesReturn element and is cast as a whole. No
            // per-element conversion happens here.
            return ((WmPrivilege[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetPrivileges(System.AsyncCallback callback, object asyncState) {
            // The call starts without blocking. The result is read through EndgetPrivileges.
            return this.BeginInvoke("getPrivileges", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public WmPrivilege[] EndgetPrivileges(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmPrivilege[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        [return: System.Xml.Serialization.SoapElementAttribute("authenticateUserReturn")]
        public bool authenticateUser(string in0, string in1) {
            // The two strings are sent as parts in0 and in1 in this order, so swapping the
            // arguments swaps them in the request. No part of the check happens locally: the
            // answer is whatever the remote side returns.
            object[] results = this.Invoke("authenticateUser", new object[] {
                        in0,
                        in1});
            // The return value arrives boxed in results[0] and is unboxed to bool. If the response
            // carried no value, the unboxing would throw instead of yielding false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginauthenticateUser(string in0, string in1, System.AsyncCallback callback, object asyncState) {
            // The two strings keep the same order as in the blocking authenticateUser. The
            // callback runs when the answer arrives.
            return this.BeginInvoke("authenticateUser", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndauthenticateUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Here too the boxed result is unboxed, so a missing value throws rather than reading
            // as false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        [return: System.Xml.Serialization.SoapElementAttribute("getUserForInetUserReturn")]
        public WmUser getUserForInetUser(WmInetUser in0) {
            // This maps one WmInetUser to a WmUser. The WmInetUser arrays from getInetUsers or
            // getAdminUsers supply values of the argument type.
            object[] results = this.Invoke("getUserForInetUser", new object[] {
                        in0});
            // Unlike most reads here, a single object is returned, not an array.
            return ((WmUser)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetUserForInetUser(WmInetUser in0, System.AsyncCallback callback, object asyncState) {
            // The asynchronous form sends the WmInetUser as in0, just as the blocking call does.
            return this.BeginInvoke("getUserForInetUser", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public WmUser EndgetUserForInetUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // The cast is to a single WmUser, matching the synchronous return type.
            return ((WmUser)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        [return: System.Xml.Serialization.SoapElementAttribute("getUserDataByServerReturn")]
        public WmUserData getUserDataByServer(WmUser in0, WmServer in1) {
            // Arguments are user first, then server. This order differs from
            // getGroupsByServerAndUser and the other by-server reads, which take the server first.
            object[] results = this.Invoke("getUserDataByServer", new object[] {
                        in0,
                        in1});
            // A single WmUserData is returned for the one server. getUserData returns an array for
            // the user as a whole.
            return ((WmUserData)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetUserDataByServer(WmUser in0, WmServer in1, System.AsyncCallback callback, object asyncState) {
            // The user-then-server order must match the blocking call, because the array position
            // decides which part each value fills.
            return this.BeginInvoke("getUserDataByServer", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        /// <remarks/>
        public WmUserData EndgetUserDataByServer(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // The result is one WmUserData, not an array.
            return ((WmUserData)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAdminUsersReturn")]
        public WmInetUser[] getAdminUsers() {
            // The result element type is WmInetUser, not WmUser. Each element can be passed to
            // getUserForInetUser, modifyInetUser or deleteInetUser.
            object[] results = this.Invoke("getAdminUsers", new object[0]);
            return ((WmInetUser[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetAdminUsers(System.AsyncCallback callback, object asyncState) {
            // The call takes no inputs and starts without blocking.
            return this.BeginInvoke("getAdminUsers", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public WmInetUser[] EndgetAdminUsers(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // The cast yields a WmInetUser array, as the synchronous form does.
            return ((WmInetUser[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        [return: System.Xml.Serialization.SoapElementAttribute("getUsersByServerReturn")]
        public WmUser[] getUsersByServer(WmServer in0) {
            // The WmServer, typically one taken from getServers, is the only filter sent.
            object[] results = this.Invoke("getUsersByServer", new object[] {
                        in0});
            // The result element is getUsersByServerReturn, cast to a WmUser array.
            return ((WmUser[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetUsersByServer(WmServer in0, System.AsyncCallback callback, object asyncState) {
            // The server is the single in0 part, as in the blocking form.
            return this.BeginInvoke("getUsersByServer", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public WmUser[] EndgetUsersByServer(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmUser[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        [return: System.Xml.Serialization.SoapElementAttribute("getServerByDataSourceReturn")]
        public WmServer getServerByDataSource(string in0) {
            // This is the one lookup keyed by a plain string. The string is sent unchanged as in0,
            // and a single WmServer comes back.
            object[] results = this.Invoke("getServerByDataSource", new object[] {
                        in0});
            // The cast is to one WmServer. For several data sources at once, use
            // getServersByDataSources.
            return ((WmServer)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetServerByDataSource(string in0, System.AsyncCallback callback, object asyncState) {
            // The string argument starts the same lookup without blocking.
            return this.BeginInvoke("getServerByDataSource", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public WmServer EndgetServerByDataSource(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // This yields the single WmServer, or rethrows the failure of the call.
            return ((WmServer)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        public void createServerUserAssociation(WmServer in0, WmUser in1, WmRole in2, WmGroup in3) {
            // Four parts are sent in this fixed order: server, user, role, group.
            // deleteServerUserAssociation takes only the server and user.
            this.Invoke("createServerUserAssociation", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
        }
        
        /// <remarks/>
        public System.IAsyncResult BegincreateServerUserAssociation(WmServer in0, WmUser in1, WmRole in2, WmGroup in3, System.AsyncCallback callback, object asyncState) {
            // The argument array must keep the server, user, role, group order, since each
            // position maps to one request part.
            return this.BeginInvoke("createServerUserAssociation", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndcreateServerUserAssociation(System.IAsyncResult asyncResult) {
            // This completes the association call. A fault raised by the remote side is rethrown
            // here.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        [return: System.Xml.Serialization.SoapElementAttribute("getInetUsersReturn")]
        public WmInetUser[] getInetUsers() {
            // This returns all WmInetUser records, where getAdminUsers returns a subset of the
            // same type.
            object[] results = this.Invoke("getInetUsers", new object[0]);
            return ((WmInetUser[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetInetUsers(System.AsyncCallback callback, object asyncState) {
            // The call starts the read without blocking, with no arguments.
            return this.BeginInvoke("getInetUsers", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public WmInetUser[] EndgetInetUsers(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // The cast is to a WmInetUser array.
            return ((WmInetUser[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        [return: System.Xml.Serialization.SoapElementAttribute("getServersByDataSourcesReturn")]
        public WmServer[] getServersByDataSources(string[] in0) {
            // The whole string array travels as the single in0 part, not one part per string, so
            // the request has one parameter whatever the array length.
            object[] results = this.Invoke("getServersByDataSources", new object[] {
                        in0});
            // The result is cast as a WmServer array. Nothing in this proxy pairs each result with
            // an input string.
            return ((WmServer[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetServersByDataSources(string[] in0, System.AsyncCallback callback, object asyncState) {
            // The array is wrapped as the single element of the argument array, matching the
            // blocking form.
            return this.BeginInvoke("getServersByDataSources", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public WmServer[] EndgetServersByDataSources(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmServer[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        [return: System.Xml.Serialization.SoapElementAttribute("getSystemsReturn")]
        public WmSystem[] getSystems() {
            // This is the parameterless read of WmSystem records. WmSystem is the other type
            // registered through the class-level SoapInclude attributes.
            object[] results = this.Invoke("getSystems", new object[0]);
            // The getSystemsReturn element is cast to a WmSystem array.
            return ((WmSystem[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetSystems(System.AsyncCallback callback, object asyncState) {
            // The call starts without blocking. The result is read through EndgetSystems.
            return this.BeginInvoke("getSystems", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public WmSystem[] EndgetSystems(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmSystem[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        [return: System.Xml.Serialization.SoapElementAttribute("getGroupsByServerAndUserReturn")]
        public WmGroup[] getGroupsByServerAndUser(WmServer in0, WmUser in1) {
            // Server first, then user. This is the reverse of the user-then-server order used by
            // assignGroup, unassignGroup and updateDefaultGroup.
            object[] results = this.Invoke("getGroupsByServerAndUser", new object[] {
                        in0,
                        in1});
            // All groups for the pair come back as an array. getDefaultGroupByServerAndUser
            // returns one group for the same inputs.
            return ((WmGroup[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetGroupsByServerAndUser(WmServer in0, WmUser in1, System.AsyncCallback callback, object asyncState) {
            // The server, then the user, fill in0 and in1 as in the blocking call.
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
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        [return: System.Xml.Serialization.SoapElementAttribute("getDefaultGroupByServerAndUserReturn")]
        public WmGroup getDefaultGroupByServerAndUser(WmServer in0, WmUser in1) {
            // This takes the same server-and-user inputs as getGroupsByServerAndUser but returns a
            // single WmGroup. updateDefaultGroup changes it, with the user first.
            object[] results = this.Invoke("getDefaultGroupByServerAndUser", new object[] {
                        in0,
                        in1});
            // The cast is to one WmGroup, not an array.
            return ((WmGroup)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetDefaultGroupByServerAndUser(WmServer in0, WmUser in1, System.AsyncCallback callback, object asyncState) {
            // The server-then-user order is kept for the asynchronous form.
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
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        [return: System.Xml.Serialization.SoapElementAttribute("getRolesByServerAndUserReturn")]
        public WmRole[] getRolesByServerAndUser(WmServer in0, WmUser in1) {
            // The server-then-user order matches the other by-server reads. assignRole and
            // unassignRole take the user first.
            object[] results = this.Invoke("getRolesByServerAndUser", new object[] {
                        in0,
                        in1});
            // The roles for the pair are returned as a WmRole array.
            return ((WmRole[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetRolesByServerAndUser(WmServer in0, WmUser in1, System.AsyncCallback callback, object asyncState) {
            // The call starts the read without blocking.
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
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        [return: System.Xml.Serialization.SoapElementAttribute("getUsersByServerAndGroupReturn")]
        public WmUser[] getUsersByServerAndGroup(WmServer in0, WmGroup in1) {
            // The server and then the group are sent. The result lists WmUser records for that
            // pair.
            object[] results = this.Invoke("getUsersByServerAndGroup", new object[] {
                        in0,
                        in1});
            return ((WmUser[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetUsersByServerAndGroup(WmServer in0, WmGroup in1, System.AsyncCallback callback, object asyncState) {
            // The server and group keep their positions as in0 and in1.
            return this.BeginInvoke("getUsersByServerAndGroup", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        /// <remarks/>
        public WmUser[] EndgetUsersByServerAndGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // The cast is to a WmUser array.
            return ((WmUser[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        [return: System.Xml.Serialization.SoapElementAttribute("getUsersByServerAndRoleReturn")]
        public WmUser[] getUsersByServerAndRole(WmServer in0, WmRole in1) {
            // This mirrors getUsersByServerAndGroup with a WmRole as the second part.
            object[] results = this.Invoke("getUsersByServerAndRole", new object[] {
                        in0,
                        in1});
            return ((WmUser[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetUsersByServerAndRole(WmServer in0, WmRole in1, System.AsyncCallback callback, object asyncState) {
            // The server-then-role order is kept for the asynchronous form.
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
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        [return: System.Xml.Serialization.SoapElementAttribute("getRoleHierarchyReturn")]
        public WmRoleHierarchy getRoleHierarchy(WmRole in0) {
            // One WmRole goes in and a WmRoleHierarchy comes out. That is the same type addRole
            // and modifyRole accept, so a fetched hierarchy can be sent back after changes.
            object[] results = this.Invoke("getRoleHierarchy", new object[] {
                        in0});
            // The cast is to a single WmRoleHierarchy.
            return ((WmRoleHierarchy)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetRoleHierarchy(WmRole in0, System.AsyncCallback callback, object asyncState) {
            // The call starts the hierarchy read for the given role without blocking.
            return this.BeginInvoke("getRoleHierarchy", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public WmRoleHierarchy EndgetRoleHierarchy(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WmRoleHierarchy)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        public void addInetUser(WmInetUser in0) {
            // The WmInetUser is sent as in0. As with every void operation here, success is known
            // only by the absence of an exception.
            this.Invoke("addInetUser", new object[] {
                        in0});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginaddInetUser(WmInetUser in0, System.AsyncCallback callback, object asyncState) {
            // The call starts without blocking. A failure surfaces in EndaddInetUser.
            return this.BeginInvoke("addInetUser", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndaddInetUser(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        public void deleteInetUser(WmInetUser in0) {
            // The whole WmInetUser object is sent, not a key alone. What the remote side matches
            // on is not visible in this proxy.
            this.Invoke("deleteInetUser", new object[] {
                        in0});
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindeleteInetUser(WmInetUser in0, System.AsyncCallback callback, object asyncState) {
            // The call starts the delete without blocking.
            return this.BeginInvoke("deleteInetUser", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EnddeleteInetUser(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        public void modifyInetUser(WmInetUser in0) {
            // The whole WmInetUser is sent, as for addInetUser and deleteInetUser.
            this.Invoke("modifyInetUser", new object[] {
                        in0});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginmodifyInetUser(WmInetUser in0, System.AsyncCallback callback, object asyncState) {
            // The call starts the update without blocking. EndmodifyInetUser must be called to
            // observe its outcome.
            return this.BeginInvoke("modifyInetUser", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndmodifyInetUser(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        public void deleteUser(WmUser in0) {
            // The delete sends a whole WmUser, the type returned by getUsers.
            this.Invoke("deleteUser", new object[] {
                        in0});
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindeleteUser(WmUser in0, System.AsyncCallback callback, object asyncState) {
            // The call starts the delete without blocking.
            return this.BeginInvoke("deleteUser", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EnddeleteUser(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        public void addGroup(WmGroup in0) {
            // A whole WmGroup is sent as in0, with no local checks.
            this.Invoke("addGroup", new object[] {
                        in0});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginaddGroup(WmGroup in0, System.AsyncCallback callback, object asyncState) {
            // The call starts the add without blocking.
            return this.BeginInvoke("addGroup", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndaddGroup(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        public void deleteGroup(WmGroup in0) {
            // A WmGroup, such as one returned by getGroups, is sent as in0.
            this.Invoke("deleteGroup", new object[] {
                        in0});
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindeleteGroup(WmGroup in0, System.AsyncCallback callback, object asyncState) {
            // The call starts the delete without blocking. Faults surface in EnddeleteGroup.
            return this.BeginInvoke("deleteGroup", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EnddeleteGroup(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        public void modifyRole(WmRoleHierarchy in0) {
            // This takes a WmRoleHierarchy, like addRole, while deleteRole takes a plain WmRole.
            this.Invoke("modifyRole", new object[] {
                        in0});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginmodifyRole(WmRoleHierarchy in0, System.AsyncCallback callback, object asyncState) {
            // The hierarchy object is serialized as the single in0 part.
            return this.BeginInvoke("modifyRole", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndmodifyRole(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        public void deleteRole(WmRole in0) {
            // Only the WmRole is sent, not its hierarchy.
            this.Invoke("deleteRole", new object[] {
                        in0});
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindeleteRole(WmRole in0, System.AsyncCallback callback, object asyncState) {
            // The call starts the delete without blocking.
            return this.BeginInvoke("deleteRole", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EnddeleteRole(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        public void deleteServerUserAssociation(WmServer in0, WmUser in1) {
            // Only the server and user are sent, unlike createServerUserAssociation, which also
            // takes a role and a group.
            this.Invoke("deleteServerUserAssociation", new object[] {
                        in0,
                        in1});
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindeleteServerUserAssociation(WmServer in0, WmUser in1, System.AsyncCallback callback, object asyncState) {
            // The server-then-user order must match the blocking call.
            return this.BeginInvoke("deleteServerUserAssociation", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EnddeleteServerUserAssociation(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        public void assignRole(WmUser in0, WmServer in1, WmRole in2) {
            // The order here is user, server, role. Passing the server first, as the read
            // operations expect, would put each value in the wrong part.
            this.Invoke("assignRole", new object[] {
                        in0,
                        in1,
                        in2});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginassignRole(WmUser in0, WmServer in1, WmRole in2, System.AsyncCallback callback, object asyncState) {
            // The user, server and role keep their positions in the asynchronous form.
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
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        public void unassignRole(WmUser in0, WmServer in1, WmRole in2) {
            // The argument order matches assignRole: user, server, role.
            this.Invoke("unassignRole", new object[] {
                        in0,
                        in1,
                        in2});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginunassignRole(WmUser in0, WmServer in1, WmRole in2, System.AsyncCallback callback, object asyncState) {
            // The call starts the unassign without blocking.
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
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        public void assignGroup(WmUser in0, WmServer in1, WmGroup in2) {
            // The order is user, server, group, the same as for role assignment.
            this.Invoke("assignGroup", new object[] {
                        in0,
                        in1,
                        in2});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginassignGroup(WmUser in0, WmServer in1, WmGroup in2, System.AsyncCallback callback, object asyncState) {
            // The three parts keep the user, server, group order.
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
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        public void updateDefaultGroup(WmUser in0, WmServer in1, WmGroup in2) {
            // Same user, server, group order as assignGroup. The current value is read back with
            // getDefaultGroupByServerAndUser, which takes the server first.
            this.Invoke("updateDefaultGroup", new object[] {
                        in0,
                        in1,
                        in2});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginupdateDefaultGroup(WmUser in0, WmServer in1, WmGroup in2, System.AsyncCallback callback, object asyncState) {
            // The call starts the update without blocking.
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
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        public void unassignGroup(WmUser in0, WmServer in1, WmGroup in2) {
            // This is the counterpart of assignGroup with the same three-part order.
            this.Invoke("unassignGroup", new object[] {
                        in0,
                        in1,
                        in2});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginunassignGroup(WmUser in0, WmServer in1, WmGroup in2, System.AsyncCallback callback, object asyncState) {
            // The three parts keep the user, server, group order.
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
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/ldap", ResponseNamespace="http://soap.ixvemex.com/service/ldap")]
        [return: System.Xml.Serialization.SoapElementAttribute("getPossibleChildRolesReturn")]
        public WmRole[] getPossibleChildRoles(WmRole in0) {
            // One WmRole is sent, and a WmRole array comes back from the
            // getPossibleChildRolesReturn element.
            object[] results = this.Invoke("getPossibleChildRoles", new object[] {
                        in0});
            // The cast is to a WmRole array. Nothing here filters or orders the elements.
            return ((WmRole[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetPossibleChildRoles(WmRole in0, System.AsyncCallback callback, object asyncState) {
            // The role is the single in0 part of the asynchronous request.
            return this.BeginInvoke("getPossibleChildRoles", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public WmRole[] EndgetPossibleChildRoles(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // The cast matches the synchronous getPossibleChildRoles result.
            return ((WmRole[])(results[0]));
        }
    }
}
