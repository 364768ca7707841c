using System;
using System.Net;

namespace IxveMex.eADMIT.Common
{
	/// <summary>
	/// Settings shared by the web service proxies.
	/// </summary>
	public class WmWebServices
	{
		private WmWebServices()
		{
		}

		/// <summary>
		/// Applies the keep-alive and HTTP version settings (Constants) to a proxy's request.
		/// </summary>
		public static WebRequest SetHttpRequestSettings(HttpWebRequest request)
		{
			request.KeepAlive = Constants.APP_HTTP_CONNECTION_KEEPALIVE;
			request.ProtocolVersion = Constants.APP_HTTP_CONNECTION_VERSION;
			return request;
		}
	}
}
