/*
 * Nine thin wrappers around the web-service proxy classes in the WebServices namespace. Each
 * overrides GetWebRequest so that every outgoing HTTP request passes through
 * WmWebServices.SetHttpRequestSettings before it is sent. Each constructor only calls the base
 * constructor. Each wrapper has the same simple name as its base, so code in this namespace that
 * names the class gets the wrapper, and the shared settings apply to every call.
 */
using System;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using System.Web.Services;
using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v1.WebServices;

namespace IxveMex.eADMIT.Editors_v1 
{	
	/// <summary>
	/// The base must be written with the WebServices qualifier. Inside this namespace the bare name
	/// resolves to this class, which would make it derive from itself.
	/// </summary>
	public class WmDataSourceSessionService : WebServices.WmDataSourceSessionService
	{
		/// <summary>
		/// Adds nothing to construction. The URL and other setup come from the base proxy.
		/// </summary>
		public WmDataSourceSessionService() : base() { }

		/// <summary>
		/// The SOAP client protocol calls this once per web method call, so the settings are
		/// applied to each request rather than once per proxy.
		/// </summary>
		protected override System.Net.WebRequest GetWebRequest(System.Uri uri) 
		{
			// The direct cast throws InvalidCastException if the URL's scheme makes the base
			// return a non-HTTP request type.
			System.Net.HttpWebRequest request = (System.Net.HttpWebRequest) base.GetWebRequest(uri);
			// The proxy sends whatever object is returned here, so the result of
			// SetHttpRequestSettings replaces the request built by the base.
			return WmWebServices.SetHttpRequestSettings(request);
		}	
	}

	public class WmLdapApiSessionService : WebServices.WmLdapApiSessionService
	{
		public WmLdapApiSessionService() : base() { }

		protected override System.Net.WebRequest GetWebRequest(System.Uri uri) 
		{
			System.Net.HttpWebRequest request = (System.Net.HttpWebRequest) base.GetWebRequest(uri);
			return WmWebServices.SetHttpRequestSettings(request);
		}	
	}

	public class WmEnterpriseMappingSessionService : WebServices.WmEnterpriseMappingSessionService
	{
		public WmEnterpriseMappingSessionService() : base() { }

		protected override System.Net.WebRequest GetWebRequest(System.Uri uri) 
		{
			System.Net.HttpWebRequest request = (System.Net.HttpWebRequest) base.GetWebRequest(uri);
			return WmWebServices.SetHttpRequestSettings(request);
		}	
	}

	public class WmHolidaySessionService : WebServices.WmHolidaySessionService
	{
		public WmHolidaySessionService() : base() { }

		protected override System.Net.WebRequest GetWebRequest(System.Uri uri) 
		{
			System.Net.HttpWebRequest request = (System.Net.HttpWebRequest) base.GetWebRequest(uri);
			return WmWebServices.SetHttpRequestSettings(request);
		}	
	}

	public class WmAgentActivitySessionService : WebServices.WmAgentActivitySessionService
	{
		public WmAgentActivitySessionService() : base() { }

		protected override System.Net.WebRequest GetWebRequest(System.Uri uri) 
		{
			System.Net.HttpWebRequest request = (System.Net.HttpWebRequest) base.GetWebRequest(uri);
			return WmWebServices.SetHttpRequestSettings(request);
		}	
	}

	public class WmMetaDataSessionService : WebServices.WmMetaDataSessionService
	{
		public WmMetaDataSessionService() : base() { }

		protected override System.Net.WebRequest GetWebRequest(System.Uri uri) 
		{
			System.Net.HttpWebRequest request = (System.Net.HttpWebRequest) base.GetWebRequest(uri);
			return WmWebServices.SetHttpRequestSettings(request);
		}	
	}

	public class WmMyProspectPageSessionService : WebServices.WmMyProspectPageSessionService
	{
		public WmMyProspectPageSessionService() : base() { }

		protected override System.Net.WebRequest GetWebRequest(System.Uri uri) 
		{
			System.Net.HttpWebRequest request = (System.Net.HttpWebRequest) base.GetWebRequest(uri);
			return WmWebServices.SetHttpRequestSettings(request);
		}	
	}

	public class WmRemoteAutoDownloadSessionService : WebServices.WmRemoteAutoDownloadSessionService
	{
		public WmRemoteAutoDownloadSessionService() : base() { }

		protected override System.Net.WebRequest GetWebRequest(System.Uri uri) 
		{
			System.Net.HttpWebRequest request = (System.Net.HttpWebRequest) base.GetWebRequest(uri);
			return WmWebServices.SetHttpRequestSettings(request);
		}	
	}

	/// <summary>
	/// Unlike the other eight, this base sits in the nested ReportSessionService namespace.
	/// </summary>
	public class WmReportDefinitionSessionService : WebServices.ReportSessionService.WmReportDefinitionSessionService
	{
		public WmReportDefinitionSessionService() : base() { }

		protected override System.Net.WebRequest GetWebRequest(System.Uri uri) 
		{
			System.Net.HttpWebRequest request = (System.Net.HttpWebRequest) base.GetWebRequest(uri);
			return WmWebServices.SetHttpRequestSettings(request);
		}	
	}	
}
