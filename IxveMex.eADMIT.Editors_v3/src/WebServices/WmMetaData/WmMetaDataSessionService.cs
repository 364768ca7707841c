/*
 * Wraps a remote SOAP metadata service as a typed .NET client: each operation is a synchronous
 * method plus a Begin/End pair, and all of them funnel through the base class's Invoke,
 * BeginInvoke and EndInvoke, which encode the arguments in RPC style and decode the reply into an
 * object array. The methods share no state beyond the inherited connection settings, so any call
 * can be made in any order once the instance exists, though Url decides where every request goes.
 * WmDataSourcePk is the argument that picks the data source for the field queries, and
 * FieldTechnologyId and FieldTechnology are the types those replies can hold. The XML type names,
 * namespaces and return element names must match what the server sends, or replies fail to
 * deserialize.
 */
namespace IxveMex.eADMIT.Editors_v3.WebServices.WmMetaData
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    using System.Web.Services.Protocols;
    
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WmMetaDataSoapBinding", Namespace="http://soap.ixvemex.com/service/metadata")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(FieldTechnologyId))]
    public class WmMetaDataSessionService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// The constructor only sets the endpoint, leaving timeouts, credentials and proxy at the
        /// base class defaults, so callers that need those must set them before the first call.
        /// </summary>
        public WmMetaDataSessionService() {
            // This is just the default target: Url is an ordinary property, and changing it after
            // construction redirects every later call, sync or async, because each request reads
            // the current value.
            this.Url = "http://appserver.example:11230/axis/services/WmMetaData";
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
        [return: System.Xml.Serialization.SoapElementAttribute("isAutoDownloadGuiReturn")]
        public bool isAutoDownloadGui() {
            // Invoke finds this method's SOAP settings by the given name, serializes the empty
            // argument array as a call with no parameters, and blocks until the reply arrives; a
            // SOAP fault comes back as a thrown exception rather than a result.
            object[] results = this.Invoke("isAutoDownloadGui", new object[0]);
            // Slot 0 of the result array holds the return value; unboxing it to bool throws if the
            // reply carries no value, so an empty answer shows up as an exception and never as
            // false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginisAutoDownloadGui(System.AsyncCallback callback, object asyncState) {
            // BeginInvoke is passed the synchronous method's name so it can reuse that method's
            // SOAP attributes; renaming isAutoDownloadGui without updating this string breaks the
            // async path. The callback and state are handed to the base class unchanged.
            return this.BeginInvoke("isAutoDownloadGui", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndisAutoDownloadGui(System.IAsyncResult asyncResult) {
            // EndInvoke must receive the IAsyncResult returned by the matching Begin call; it
            // waits if the call is still running and throws any fault the request produced, so it
            // has to be called even when the result is ignored.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
        [return: System.Xml.Serialization.SoapElementAttribute("isEnterpriseServerReturn")]
        public bool isEnterpriseServer() {
            // Same pattern as isAutoDownloadGui: no arguments are sent, and the answer is read
            // from the element named in the return attribute above.
            object[] results = this.Invoke("isEnterpriseServer", new object[0]);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginisEnterpriseServer(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("isEnterpriseServer", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndisEnterpriseServer(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
        [return: System.Xml.Serialization.SoapElementAttribute("getReleaseNumberReturn")]
        public string getReleaseNumber() {
            // A string result is cast without a null check, so a nil reply reaches the caller as
            // null and any handling of it falls to the caller.
            object[] results = this.Invoke("getReleaseNumber", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetReleaseNumber(System.AsyncCallback callback, object asyncState) {
            // Same Begin pattern as the others; the closing brace on this line changes nothing.
            return this.BeginInvoke("getReleaseNumber", new object[0], callback, asyncState); }
        
        /// <remarks/>
        public string EndgetReleaseNumber(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAdminToolHelpReturn")]
        public string getAdminToolHelp() {
            object[] results = this.Invoke("getAdminToolHelp", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetAdminToolHelp(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAdminToolHelp", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public string EndgetAdminToolHelp(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAggregationTypeMetaDataReturn")]
        public string[] getAggregationTypeMetaData() {
            // For array results the cast lets null through, so an absent list comes back as null
            // rather than an empty array, and callers should test for both.
            object[] results = this.Invoke("getAggregationTypeMetaData", new object[0]);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetAggregationTypeMetaData(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAggregationTypeMetaData", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndgetAggregationTypeMetaData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAggregationTypesReturn")]
        public string[] getAggregationTypes(WmDataSourcePk in0) {
            // The argument array order must match the parameter order on the server; this call has
            // one parameter, the data source key, sent as in0.
            object[] results = this.Invoke("getAggregationTypes", new object[] {
                        in0});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetAggregationTypes(WmDataSourcePk in0, System.AsyncCallback callback, object asyncState) {
            // The async form sends the same single argument as getAggregationTypes, so both paths
            // make an identical request.
            return this.BeginInvoke("getAggregationTypes", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndgetAggregationTypes(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
        [return: System.Xml.Serialization.SoapElementAttribute("getFieldAttributeNamesReturn")]
        public string[] getFieldAttributeNames(WmDataSourcePk in0) {
            // Same single-key call shape as getAggregationTypes, returning the field attribute
            // names for the data source the key names.
            object[] results = this.Invoke("getFieldAttributeNames", new object[] {
                        in0});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetFieldAttributeNames(WmDataSourcePk in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getFieldAttributeNames", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndgetFieldAttributeNames(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
        [return: System.Xml.Serialization.SoapElementAttribute("getFieldGroupsReturn")]
        public string[] getFieldGroups(WmDataSourcePk in0) {
            // Same call shape again; only the operation name and return element differ, so a typo
            // in either string silently targets another operation or fails to read the reply.
            object[] results = this.Invoke("getFieldGroups", new object[] {
                        in0});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetFieldGroups(WmDataSourcePk in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getFieldGroups", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndgetFieldGroups(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
        [return: System.Xml.Serialization.SoapElementAttribute("getFieldTechnologyReturn")]
        public FieldTechnology[] getFieldTechnology(WmDataSourcePk in0) {
            // The reply holds FieldTechnology objects; decoding them depends on the SoapInclude
            // entries on this class and on FieldTechnologyId, which make the derived type known to
            // the serializer.
            object[] results = this.Invoke("getFieldTechnology", new object[] {
                        in0});
            return ((FieldTechnology[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetFieldTechnology(WmDataSourcePk in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getFieldTechnology", new object[] {
                        in0}, callback, asyncState);
        }
        
        /// <remarks/>
        public FieldTechnology[] EndgetFieldTechnology(System.IAsyncResult asyncResult) {
            // The async result is cast to the same FieldTechnology array type as the sync call, so
            // both paths depend on the same type registration.
            object[] results = this.EndInvoke(asyncResult);
            return ((FieldTechnology[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
        [return: System.Xml.Serialization.SoapElementAttribute("getCompanyNameReturn")]
        public string getCompanyName() {
            // Like the other no-argument getters, this sends an empty parameter array and returns
            // slot 0 of the reply as a string.
            object[] results = this.Invoke("getCompanyName", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetCompanyName(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getCompanyName", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public string EndgetCompanyName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
        [return: System.Xml.Serialization.SoapElementAttribute("getDataTypeMetaDataReturn")]
        public string[] getDataTypeMetaData() {
            // Returns the string list held in the getDataTypeMetaDataReturn element; as with every
            // array result, null is possible.
            object[] results = this.Invoke("getDataTypeMetaData", new object[0]);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetDataTypeMetaData(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDataTypeMetaData", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndgetDataTypeMetaData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
        [return: System.Xml.Serialization.SoapElementAttribute("getActivityStateMetaDataReturn")]
        public string[] getActivityStateMetaData() {
            // Same no-argument array call, reading getActivityStateMetaDataReturn.
            object[] results = this.Invoke("getActivityStateMetaData", new object[0]);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetActivityStateMetaData(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getActivityStateMetaData", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndgetActivityStateMetaData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
        [return: System.Xml.Serialization.SoapElementAttribute("getDataFrequencyMetaDataReturn")]
        public int[] getDataFrequencyMetaData() {
            // This is the only operation here that returns an int array, so the reply must encode
            // integers; a reply of any other element type fails in the cast and not on the wire.
            object[] results = this.Invoke("getDataFrequencyMetaData", new object[0]);
            return ((int[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetDataFrequencyMetaData(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDataFrequencyMetaData", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public int[] EndgetDataFrequencyMetaData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
        [return: System.Xml.Serialization.SoapElementAttribute("getProductNameReturn")]
        public string getProductName() {
            // String getter with no arguments, read from getProductNameReturn.
            object[] results = this.Invoke("getProductName", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetProductName(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getProductName", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public string EndgetProductName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
        [return: System.Xml.Serialization.SoapElementAttribute("isWebServerReturn")]
        public bool isWebServer() {
            // A bool result like isEnterpriseServer, with the same unboxing rule for an empty
            // reply.
            object[] results = this.Invoke("isWebServer", new object[0]);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginisWebServer(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("isWebServer", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndisWebServer(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
        [return: System.Xml.Serialization.SoapElementAttribute("getTimeZoneRegionsReturn")]
        public string[] getTimeZoneRegions() {
            // Returns the region names as a string array, null when the server sends none.
            object[] results = this.Invoke("getTimeZoneRegions", new object[0]);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetTimeZoneRegions(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getTimeZoneRegions", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndgetTimeZoneRegions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
    }

    /// <summary>
    /// Identifies a data source by its name alone; an instance is the in0 argument of
    /// getAggregationTypes, getFieldAttributeNames, getFieldGroups and getFieldTechnology.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("WmDataSourcePk", "http://soap.ixvemex.com/api/datasource")]
    public class WmDataSourcePk {
        
        /// <remarks/>
        public string name;
    }

    /// <summary>
    /// Base type holding only technologyName; its SoapInclude of FieldTechnology lets a value
    /// declared as this type carry the derived type's extra fields on the wire.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("FieldTechnologyId", "http://soap.ixvemex.com/api")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(FieldTechnology))]
    public class FieldTechnologyId {
        
        /// <remarks/>
        public string technologyName;
    }

    /// <summary>
    /// Adds description and technologyChar to the inherited technologyName; getFieldTechnology
    /// returns arrays of this type, and its XML type name and namespace must match the server's.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("FieldTechnology", "http://soap.ixvemex.com/api")]
    public class FieldTechnology : FieldTechnologyId {
        
        /// <remarks/>
        public string description;
        
        /// <remarks/>
        public string technologyChar;
    }

}
