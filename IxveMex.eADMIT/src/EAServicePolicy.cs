#region File description
//
// File: EAServicePolicy.cs || Content: Subclasses various WSDL based
//      proxy classes so that their connection policies and behaviors
//      can be modified for eADMIT's requirements.
//
#endregion

#region Using directives

using System;
using System.Net;
using System.Net.Sockets;
using System.ComponentModel;
using System.Windows.Forms;
using IxveMex.eADMIT.Common;

#endregion

namespace IxveMex.eADMIT
{
	/// <summary>
	/// CustomCertificatePolicy
	/// </summary>
	public class CustomCertificatePolicy : ICertificatePolicy
	{
		/// <summary>
		/// Held in a static field, so the one certificate the user accepted is shared by every
		/// instance of this policy and by every request in the process. Accepting a different
		/// certificate replaces it, so only the latest acceptance is remembered.
		/// </summary>
		private static System.Security.Cryptography.X509Certificates.X509Certificate _cert = null;
		/// <summary>
		/// Set when the user answers Yes and never reset to false here. On its own it proves
		/// nothing, because the return value also requires the presented certificate to match the
		/// stored one.
		/// </summary>
		private static bool _trustCert = false;

		#region Constructor

		/// <summary>
		/// Holds no per-instance state; everything the check depends on lives in the two static
		/// fields.
		/// </summary>
		public CustomCertificatePolicy()
		{
		}
		#endregion

        #region Implementation
        /// <summary>
        /// Decides whether a server certificate is accepted. A zero problem code passes at once.
        /// Otherwise the user is asked only when the certificate differs from the stored one, and
        /// the answer is remembered for later calls. Example: certificate A fails, the user says
        /// Yes, and A is stored. A later failure on A passes without a prompt. Then B fails and the
        /// user is asked. Yes stores B, so a later failure on A prompts again; No rejects B and
        /// keeps A.
        /// </summary>
        public bool CheckValidationResult(
            ServicePoint sp, System.Security.Cryptography.X509Certificates.X509Certificate cert,
            WebRequest req, int problem)
        {
            // Zero means no validation problem was reported. The certificate is accepted without a
            // prompt or a log line, and the stored state is left untouched.
            if (problem == 0)
                    return true;

            // Turns the numeric problem code into the system's text for that error. The text is
            // used both in the prompt and in the diagnostic log line.
            Win32Exception w32 = new Win32Exception(problem);
            String msg = w32.Message;
            // Until a certificate has been accepted the stored one is null, so this comparison
            // fails and the first failing certificate leads to a prompt. A certificate that was
            // already accepted skips the dialog entirely.
            if (!cert.Equals(_cert))
            {
                // The CertError.Msg resource is a format string that receives the error text as
                // {0} and the raw problem code as {1}. Both resources are looked up under this
                // object's runtime type name, so a subclass would need its own entries.
                String message = String.Format(
                    IxveMex.eADMIT.Common.Messages.GetString(this.GetType().Name, "CertError.Msg"), 
                    msg, 
                    problem);
                String caption = IxveMex.eADMIT.Common.Messages.GetString(this.GetType().Name, "CertError.Title");
                // The dialog is modal, so the request being validated waits until the user
                // answers.
                DialogResult dr = MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Information);

                // A No answer leaves both static fields as they were. A certificate accepted
                // earlier stays trusted, and the one just shown is rejected by the return
                // expression below.
                if (dr == DialogResult.Yes)
                {
                    _cert = cert;
                    _trustCert = true;
                }
            }

            // Logged for every non-zero problem, whether or not a prompt was shown and whatever
            // the answer was.
            CDiagnostics.WriteLine("CustomCertificatePolicy:CheckValidationResult", msg, 
                CDiagnostics.DiagnosticLevel.Verbose);

            // Both conditions are needed. The flag stays true after any earlier acceptance, so it
            // is the match against the stored certificate that limits trust to the one the user
            // approved.
            return _trustCert && cert.Equals(_cert);
        }
		#endregion
	}

	#region WmMetaDataSessionService Proxy Class
	/// <remarks/>
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(FieldTechnologyId))]
	[System.Web.Services.WebServiceBindingAttribute(Name="WmMetaDataSoapBinding", Namespace="http://soap.ixvemex.com/service/metadata")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class WmMetaDataSessionService : System.Web.Services.Protocols.SoapHttpClientProtocol 
	{

		/// <remarks/>
		public WmMetaDataSessionService() 
		{
			// Default endpoint used unless the caller assigns Url before invoking an operation.
			// Every operation below posts to this address.
			this.Url = "http://server.example:11330/axis/services/WmMetaData";
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
		[return: System.Xml.Serialization.SoapElementAttribute("getProductNameReturn")]
		public string getProductName() 
		{
			// SOAP RPC call by operation name with no arguments. The framework returns the
			// response parts as an array whose first element is the return value. That element is
			// cast to the declared type, so a reply of another type makes the cast throw.
			object[] results = this.Invoke("getProductName", new object[0]);
			return ((string)(results[0]));
		}

		/// <remarks/>
		public System.IAsyncResult BegingetProductName(System.AsyncCallback callback, object asyncState) 
		{
			// Asynchronous form of the same operation. The call starts and this method returns at
			// once; the callback runs on completion. The returned IAsyncResult must then be passed
			// to EndgetProductName to obtain the result.
			return this.BeginInvoke("getProductName", new object[0], callback, asyncState);
		}

		/// <remarks/>
		public string EndgetProductName(System.IAsyncResult asyncResult) 
		{
			// EndInvoke waits for the call if it has not finished yet and surfaces any failure of
			// the call here, not in the Begin method.
			object[] results = this.EndInvoke(asyncResult);
			return ((string)(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
		[return: System.Xml.Serialization.SoapElementAttribute("getReleaseNumberReturn")]
		public string getReleaseNumber() 
		{
			// Same shape as getProductName: a synchronous call with no arguments whose first
			// result element is cast to string.
			object[] results = this.Invoke("getReleaseNumber", new object[0]);
			return ((string)(results[0]));
		}

		/// <remarks/>
		public System.IAsyncResult BegingetReleaseNumber(System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("getReleaseNumber", new object[0], callback, asyncState);
		}

		/// <remarks/>
		public string EndgetReleaseNumber(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((string)(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
		[return: System.Xml.Serialization.SoapElementAttribute("isAutoDownloadGuiReturn")]
		public bool isAutoDownloadGui() 
		{
			object[] results = this.Invoke("isAutoDownloadGui", new object[0]);
			// The first result is unboxed to bool, so the response must carry a boolean value in
			// that position.
			return ((bool)(results[0]));
		}

		/// <remarks/>
		public System.IAsyncResult BeginisAutoDownloadGui(System.AsyncCallback callback, object asyncState) 
		{
			// The asyncState object is handed back through IAsyncResult.AsyncState, which lets the
			// callback tell which call finished.
			return this.BeginInvoke("isAutoDownloadGui", new object[0], callback, asyncState);
		}

		/// <remarks/>
		public bool EndisAutoDownloadGui(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((bool)(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
		[return: System.Xml.Serialization.SoapElementAttribute("isEnterpriseServerReturn")]
		public bool isEnterpriseServer() 
		{
			object[] results = this.Invoke("isEnterpriseServer", new object[0]);
			return ((bool)(results[0]));
		}

		/// <remarks/>
		public System.IAsyncResult BeginisEnterpriseServer(System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("isEnterpriseServer", new object[0], callback, asyncState);
		}

		/// <remarks/>
		public bool EndisEnterpriseServer(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((bool)(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
		[return: System.Xml.Serialization.SoapElementAttribute("getAdminToolHelpReturn")]
		public string getAdminToolHelp() 
		{
			object[] results = this.Invoke("getAdminToolHelp", new object[0]);
			return ((string)(results[0]));
		}

		/// <remarks/>
		public System.IAsyncResult BegingetAdminToolHelp(System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("getAdminToolHelp", new object[0], callback, asyncState);
		}

		/// <remarks/>
		public string EndgetAdminToolHelp(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((string)(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
		[return: System.Xml.Serialization.SoapElementAttribute("getAggregationTypeMetaDataReturn")]
		public string[] getAggregationTypeMetaData() 
		{
			// The SOAP serializer builds this string array from the encoded array in the response
			// before it is cast.
			object[] results = this.Invoke("getAggregationTypeMetaData", new object[0]);
			return ((string[])(results[0]));
		}

		/// <remarks/>
		public System.IAsyncResult BegingetAggregationTypeMetaData(System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("getAggregationTypeMetaData", new object[0], callback, asyncState);
		}

		/// <remarks/>
		public string[] EndgetAggregationTypeMetaData(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((string[])(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
		[return: System.Xml.Serialization.SoapElementAttribute("getAggregationTypesReturn")]
		public string[] getAggregationTypes(WmDataSourcePk in0) 
		{
			// Operations keyed by a data source send it as the single RPC argument. The order of
			// the argument array must match the parameter order declared on this method.
			object[] results = this.Invoke("getAggregationTypes", new object[] {
																					in0});
			return ((string[])(results[0]));
		}

		/// <remarks/>
		public System.IAsyncResult BegingetAggregationTypes(WmDataSourcePk in0, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("getAggregationTypes", new object[] {
																			in0}, callback, asyncState);
		}

		/// <remarks/>
		public string[] EndgetAggregationTypes(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((string[])(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
		[return: System.Xml.Serialization.SoapElementAttribute("getFieldAttributeNamesReturn")]
		public string[] getFieldAttributeNames(WmDataSourcePk in0) 
		{
			// Same single-key request as getAggregationTypes, returning attribute names instead.
			object[] results = this.Invoke("getFieldAttributeNames", new object[] {
																					  in0});
			return ((string[])(results[0]));
		}

		/// <remarks/>
		public System.IAsyncResult BegingetFieldAttributeNames(WmDataSourcePk in0, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("getFieldAttributeNames", new object[] {
																			   in0}, callback, asyncState);
		}

		/// <remarks/>
		public string[] EndgetFieldAttributeNames(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((string[])(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
		[return: System.Xml.Serialization.SoapElementAttribute("getFieldGroupsReturn")]
		public string[] getFieldGroups(WmDataSourcePk in0) 
		{
			object[] results = this.Invoke("getFieldGroups", new object[] {
																			  in0});
			return ((string[])(results[0]));
		}

		/// <remarks/>
		public System.IAsyncResult BegingetFieldGroups(WmDataSourcePk in0, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("getFieldGroups", new object[] {
																		in0}, callback, asyncState);
		}

		/// <remarks/>
		public string[] EndgetFieldGroups(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((string[])(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
		[return: System.Xml.Serialization.SoapElementAttribute("getModuleVersionFieldGroupsReturn")]
		public string[] getModuleVersionFieldGroups(WmModuleVersion in0) 
		{
			// Keyed by a module version object rather than a data source key. All four of its
			// public string fields are serialized as that argument.
			object[] results = this.Invoke("getModuleVersionFieldGroups", new object[] {
																						   in0});
			return ((string[])(results[0]));
		}

		/// <remarks/>
		public System.IAsyncResult BegingetModuleVersionFieldGroups(WmModuleVersion in0, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("getModuleVersionFieldGroups", new object[] {
																					in0}, callback, asyncState);
		}

		/// <remarks/>
		public string[] EndgetModuleVersionFieldGroups(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((string[])(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
		[return: System.Xml.Serialization.SoapElementAttribute("getFieldTechnologyReturn")]
		public FieldTechnology[] getFieldTechnology(WmDataSourcePk in0) 
		{
			// Returns typed records. FieldTechnology is registered through the SoapInclude chain
			// that starts at the proxy class and passes through FieldTechnologyId, which lets the
			// serializer map encoded response items to this class.
			object[] results = this.Invoke("getFieldTechnology", new object[] {
																				  in0});
			return ((FieldTechnology[])(results[0]));
		}

		/// <remarks/>
		public System.IAsyncResult BegingetFieldTechnology(WmDataSourcePk in0, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("getFieldTechnology", new object[] {
																			in0}, callback, asyncState);
		}

		/// <remarks/>
		public FieldTechnology[] EndgetFieldTechnology(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((FieldTechnology[])(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
		[return: System.Xml.Serialization.SoapElementAttribute("getModuleVersionFieldTechnologyReturn")]
		public FieldTechnology[] getModuleVersionFieldTechnology(WmModuleVersion in0) 
		{
			// Module-version counterpart of getFieldTechnology, with the same record type and the
			// same cast of the first result.
			object[] results = this.Invoke("getModuleVersionFieldTechnology", new object[] {
																							   in0});
			return ((FieldTechnology[])(results[0]));
		}

		/// <remarks/>
		public System.IAsyncResult BegingetModuleVersionFieldTechnology(WmModuleVersion in0, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("getModuleVersionFieldTechnology", new object[] {
																						in0}, callback, asyncState);
		}

		/// <remarks/>
		public FieldTechnology[] EndgetModuleVersionFieldTechnology(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((FieldTechnology[])(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
		[return: System.Xml.Serialization.SoapElementAttribute("getCompanyNameReturn")]
		public string getCompanyName() 
		{
			object[] results = this.Invoke("getCompanyName", new object[0]);
			return ((string)(results[0]));
		}

		/// <remarks/>
		public System.IAsyncResult BegingetCompanyName(System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("getCompanyName", new object[0], callback, asyncState);
		}

		/// <remarks/>
		public string EndgetCompanyName(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((string)(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
		[return: System.Xml.Serialization.SoapElementAttribute("getDataTypeMetaDataReturn")]
		public string[] getDataTypeMetaData() 
		{
			object[] results = this.Invoke("getDataTypeMetaData", new object[0]);
			return ((string[])(results[0]));
		}

		/// <remarks/>
		public System.IAsyncResult BegingetDataTypeMetaData(System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("getDataTypeMetaData", new object[0], callback, asyncState);
		}

		/// <remarks/>
		public string[] EndgetDataTypeMetaData(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((string[])(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
		[return: System.Xml.Serialization.SoapElementAttribute("getActivityStateMetaDataReturn")]
		public string[] getActivityStateMetaData() 
		{
			object[] results = this.Invoke("getActivityStateMetaData", new object[0]);
			return ((string[])(results[0]));
		}

		/// <remarks/>
		public System.IAsyncResult BegingetActivityStateMetaData(System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("getActivityStateMetaData", new object[0], callback, asyncState);
		}

		/// <remarks/>
		public string[] EndgetActivityStateMetaData(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((string[])(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
		[return: System.Xml.Serialization.SoapElementAttribute("getDataFrequencyMetaDataReturn")]
		public int[] getDataFrequencyMetaData() 
		{
			// An integer array result, cast directly to int[].
			object[] results = this.Invoke("getDataFrequencyMetaData", new object[0]);
			return ((int[])(results[0]));
		}

		/// <remarks/>
		public System.IAsyncResult BegingetDataFrequencyMetaData(System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("getDataFrequencyMetaData", new object[0], callback, asyncState);
		}

		/// <remarks/>
		public int[] EndgetDataFrequencyMetaData(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((int[])(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
		[return: System.Xml.Serialization.SoapElementAttribute("isWebServerReturn")]
		public bool isWebServer() 
		{
			object[] results = this.Invoke("isWebServer", new object[0]);
			return ((bool)(results[0]));
		}

		/// <remarks/>
		public System.IAsyncResult BeginisWebServer(System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("isWebServer", new object[0], callback, asyncState);
		}

		/// <remarks/>
		public bool EndisWebServer(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((bool)(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.ixvemex.com/service/metadata", ResponseNamespace="http://soap.ixvemex.com/service/metadata")]
		[return: System.Xml.Serialization.SoapElementAttribute("getTimeZoneRegionsReturn")]
		public string[] getTimeZoneRegions() 
		{
			object[] results = this.Invoke("getTimeZoneRegions", new object[0]);
			return ((string[])(results[0]));
		}

		/// <remarks/>
		public System.IAsyncResult BegingetTimeZoneRegions(System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("getTimeZoneRegions", new object[0], callback, asyncState);
		}

		/// <remarks/>
		public string[] EndgetTimeZoneRegions(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((string[])(results[0]));
		}
	}

	/// <summary>
	/// Proxy subclass that keeps every operation of the generated class and changes only how each
	/// HTTP request is created.
	/// </summary>
	public class VI_MetaDataSessionService : WmMetaDataSessionService
	{
		#region Constructor
		public VI_MetaDataSessionService()
		{
		}
		#endregion
		
		#region Implementation
		/// <summary>
		/// The SOAP base class calls this for each request, synchronous or asynchronous, so every
		/// inherited operation passes through this hook.
		/// </summary>
		protected override WebRequest GetWebRequest ( Uri uri )
		{
			// The base method builds the request for the current Url. The cast to HttpWebRequest
			// relies on that address being http or https; any other scheme would make the cast
			// throw.
			HttpWebRequest request = (HttpWebRequest) base.GetWebRequest ( uri );
			// The request returned by the settings helper is the one the base class actually
			// sends, so whatever it adjusts applies to every call made through this proxy.
			return WmWebServices.SetHttpRequestSettings(request);
		}
		#endregion	
	}

	/// <remarks/>
	[System.Xml.Serialization.SoapTypeAttribute("WmDataSourcePk", "http://soap.ixvemex.com/api/datasource")]
	public class WmDataSourcePk 
	{
		/// <remarks/>
		public string name;
	}

	/// <remarks/>
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(WmUDCTechnology))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(FieldTechnology))]
	[System.Xml.Serialization.SoapTypeAttribute("FieldTechnologyId", "http://soap.ixvemex.com/api")]
	public class FieldTechnologyId 
	{
		/// <remarks/>
		public string technologyName;
	}

	/// <remarks/>
	[System.Xml.Serialization.SoapTypeAttribute("WmUDCTechnology", "http://soap.ixvemex.com/api/udc")]
	public class WmUDCTechnology : FieldTechnologyId 
	{
		/// <remarks/>
		public int bit;
		/// <remarks/>
		public string @char;
		/// <remarks/>
		public string description;
		/// <remarks/>
		public int id;
	}

	/// <remarks/>
	[System.Xml.Serialization.SoapTypeAttribute("FieldTechnology", "http://soap.ixvemex.com/api")]
	public class FieldTechnology : FieldTechnologyId 
	{
		/// <remarks/>
		public string description;
		/// <remarks/>
		public string technologyChar;
	}

	/// <remarks/>
	[System.Xml.Serialization.SoapTypeAttribute("WmModuleVersion", "http://soap.ixvemex.com/api/mapping")]
	public class WmModuleVersion 
	{
		/// <remarks/>
		public string moduleName;
		/// <remarks/>
		public string parentVersionName;
		/// <remarks/>
		public string versionName;
		/// <remarks/>
		public string versionTag;
	}
	#endregion
}
