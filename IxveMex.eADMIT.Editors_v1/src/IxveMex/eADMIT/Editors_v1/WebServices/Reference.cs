/// <summary>
/// Declares encoded SOAP shapes for users, internet accounts, systems, groups, privileges, roles,
/// role hierarchies, servers and user membership data. It also defines a client that asks a
/// metadata service for names, flags, help text, a release string and lookup lists. Every client
/// operation takes no arguments: the synchronous method calls Invoke with its own name and an empty
/// array and casts the first result. Each Begin/End pair runs the same exchange asynchronously, and
/// End needs the IAsyncResult its Begin returned. The client keeps no state of its own besides the
/// inherited endpoint Url. The data classes are public fields mapped by name to SOAP elements.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("WmUser", "http://soapinterop.org/xsd")]
public class WmUser {
    public WmInetUser inetUser;
    public string userId;
}

/// <summary>
/// WmInetUser is nested inside WmUser, and both carry a userId field. Nothing shown here keeps the
/// two values in step.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("WmInetUser", "http://soapinterop.org/xsd")]
public class WmInetUser {
    public bool adminUser;
    public string emailAddress;
    public string firstName;
    public string lastName;
    public string password;
    public string userId;
}

[System.Xml.Serialization.SoapTypeAttribute("WmSystem", "http://soapinterop.org/xsd")]
public class WmSystem {
    public string ipHostNumber;
    public string systemName;
}

/// <summary>
/// systemDefined is a bool, so it is always sent and reads as false when never assigned. The same
/// holds for WmRole.systemDefined and for the bool fields on WmServer and WmInetUser.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("WmGroup", "http://soapinterop.org/xsd")]
public class WmGroup {
    public string groupName;
    public bool systemDefined;
}

/// <summary>
/// applicationContexts is a string array, encoded as a SOAP array. WmRole declares the same field.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("WmPrivilege", "http://soapinterop.org/xsd")]
public class WmPrivilege {
    public string[] applicationContexts;
    public string description;
    public string privilegeName;
    public string privilegeType;
}

[System.Xml.Serialization.SoapTypeAttribute("WmRole", "http://soapinterop.org/xsd")]
public class WmRole {
    public string[] applicationContexts;
    public string description;
    public string displayName;
    public string roleName;
    public bool systemDefined;
}

/// <summary>
/// Nests one parent role, an array of child roles and an array of privileges. Serializing it
/// therefore writes full WmRole and WmPrivilege objects, not just their names.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("WmRoleHierarchy", "http://soapinterop.org/xsd")]
public class WmRoleHierarchy {
    public WmRole[] children;
    public WmRole parent;
    public WmPrivilege[] privileges;
}

[System.Xml.Serialization.SoapTypeAttribute("WmServer", "http://soapinterop.org/xsd")]
public class WmServer {
    public string dataSource;
    public bool enterpriseServer;
    public string serverName;
    public string serverType;
    public string system;
}

/// <summary>
/// Unlike WmRoleHierarchy, this class gives membership by name only. groups, privileges and roles
/// are string arrays, and defaultGroup and server are plain strings.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("WmUserData", "http://soapinterop.org/xsd")]
public class WmUserData {
    public string defaultGroup;
    public string[] groups;
    public string[] privileges;
    public string[] roles;
    public string server;
    public string userId;
}

namespace IxveMex.eADMIT.Editors_v1.WebServices {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;

    /// <summary>
    /// No SoapInclude is declared here because every operation exchanges only strings, bools, or
    /// arrays of strings or ints. The debugger steps over these members.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "WmMetaDataSoapBinding", Namespace = "http://host-a.example:11230/axis/services/WmMetaData")]
    public class WmMetaDataSessionService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Sets the default endpoint. Assigning Url afterwards redirects every later call, since
        /// each call reads the current Url.
        /// </summary>
        public WmMetaDataSessionService() {
            this.Url = "http://host-a.example:11230/axis/services/WmMetaData";
        }

        /// <summary>
        /// The method is RPC-encoded with an empty SOAPAction. The request and response wrappers
        /// use different namespaces, and SoapElement renames the return part getCompanyNameReturn.
        /// Every operation below follows this pattern, so these strings must match what the server
        /// expects and sends.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace = "http://host-a.example:11230/axis/services/WmMetaData")]
        [return: System.Xml.Serialization.SoapElementAttribute("getCompanyNameReturn")]
        public string getCompanyName() {
            // The argument array is empty because the operation has no parameters. results[0] is
            // the return value, and any out values would follow it.
            object[] results = this.Invoke("getCompanyName", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Begin and End methods have no SOAP attribute. The name string must match the attributed
        /// synchronous method, whose metadata shapes the request, so renaming one without the other
        /// breaks the asynchronous call.
        /// </summary>
        public System.IAsyncResult BegingetCompanyName(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getCompanyName", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call started by BegingetCompanyName finishes, then returns its value or
        /// throws its failure. Pass in the IAsyncResult that the Begin call returned.
        /// </summary>
        public string EndgetCompanyName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace = "http://host-a.example:11230/axis/services/WmMetaData")]
        [return: System.Xml.Serialization.SoapElementAttribute("getProductNameReturn")]
        public string getProductName() {
            object[] results = this.Invoke("getProductName", new object[0]);
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BegingetProductName(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getProductName", new object[0], callback, asyncState);
        }
        
        public string EndgetProductName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace = "http://host-a.example:11230/axis/services/WmMetaData")]
        [return: System.Xml.Serialization.SoapElementAttribute("isAutoDownloadGuiReturn")]
        public bool isAutoDownloadGui() {
            // Unboxing to bool needs a boxed bool in results[0]; a null there would throw
            // NullReferenceException rather than give false. The same applies to
            // isEnterpriseServer and isWebServer.
            object[] results = this.Invoke("isAutoDownloadGui", new object[0]);
            return ((bool)(results[0]));
        }

        public System.IAsyncResult BeginisAutoDownloadGui(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("isAutoDownloadGui", new object[0], callback, asyncState);
        }

        public bool EndisAutoDownloadGui(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace = "http://host-a.example:11230/axis/services/WmMetaData")]
        [return: System.Xml.Serialization.SoapElementAttribute("isEnterpriseServerReturn")]
        public bool isEnterpriseServer() {
            object[] results = this.Invoke("isEnterpriseServer", new object[0]);
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginisEnterpriseServer(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("isEnterpriseServer", new object[0], callback, asyncState);
        }
        
        public bool EndisEnterpriseServer(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace = "http://host-a.example:11230/axis/services/WmMetaData")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAdminToolHelpReturn")]
        public string getAdminToolHelp() {
            object[] results = this.Invoke("getAdminToolHelp", new object[0]);
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BegingetAdminToolHelp(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAdminToolHelp", new object[0], callback, asyncState);
        }
        
        public string EndgetAdminToolHelp(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace = "http://host-a.example:11230/axis/services/WmMetaData")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAggregationTypeMetaDataReturn")]
        public string[] getAggregationTypeMetaData() {
            // The cast expects a string array, so a null array from the server is returned as
            // null, not as an empty array. getDataTypeMetaData and getActivityStateMetaData behave
            // the same way.
            object[] results = this.Invoke("getAggregationTypeMetaData", new object[0]);
            return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BegingetAggregationTypeMetaData(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAggregationTypeMetaData", new object[0], callback, asyncState);
        }
        
        public string[] EndgetAggregationTypeMetaData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace = "http://host-a.example:11230/axis/services/WmMetaData")]
        [return: System.Xml.Serialization.SoapElementAttribute("getDataTypeMetaDataReturn")]
        public string[] getDataTypeMetaData() {
            object[] results = this.Invoke("getDataTypeMetaData", new object[0]);
            return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BegingetDataTypeMetaData(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDataTypeMetaData", new object[0], callback, asyncState);
        }
        
        public string[] EndgetDataTypeMetaData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace = "http://host-a.example:11230/axis/services/WmMetaData")]
        [return: System.Xml.Serialization.SoapElementAttribute("getActivityStateMetaDataReturn")]
        public string[] getActivityStateMetaData() {
            object[] results = this.Invoke("getActivityStateMetaData", new object[0]);
            return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BegingetActivityStateMetaData(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getActivityStateMetaData", new object[0], callback, asyncState);
        }
        
        public string[] EndgetActivityStateMetaData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace = "http://host-a.example:11230/axis/services/WmMetaData")]
        [return: System.Xml.Serialization.SoapElementAttribute("getDataFrequencyMetaDataReturn")]
        public int[] getDataFrequencyMetaData() {
            // This lookup list is an int array, so the cast is to int[]. A result of another array
            // type, such as string[], would throw InvalidCastException.
            object[] results = this.Invoke("getDataFrequencyMetaData", new object[0]);
            return ((int[])(results[0]));
        }
        
        public System.IAsyncResult BegingetDataFrequencyMetaData(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDataFrequencyMetaData", new object[0], callback, asyncState);
        }
        
        public int[] EndgetDataFrequencyMetaData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace = "http://host-a.example:11230/axis/services/WmMetaData")]
        [return: System.Xml.Serialization.SoapElementAttribute("getReleaseNumberReturn")]
        public string getReleaseNumber() {
            // The release number is returned as the string the server sends, with no parsing.
            object[] results = this.Invoke("getReleaseNumber", new object[0]);
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BegingetReleaseNumber(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getReleaseNumber", new object[0], callback, asyncState);
        }
        
        public string EndgetReleaseNumber(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://client.api.enterprise.prospect.ixvemex.com", ResponseNamespace = "http://host-a.example:11230/axis/services/WmMetaData")]
        [return: System.Xml.Serialization.SoapElementAttribute("isWebServerReturn")]
        public bool isWebServer() {
            object[] results = this.Invoke("isWebServer", new object[0]);
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginisWebServer(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("isWebServer", new object[0], callback, asyncState);
        }
        
        public bool EndisWebServer(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
    }
}
