using System;
using System.Net;
using System.Reflection;
using System.Resources;

namespace IxveMex.eADMIT.Common
{
	/// <summary>
	/// Constants - the settings, resource and assembly helpers of the partial class.
	/// </summary>
	public partial class Constants
	{
		// Everything that the field initializers in Constants.cs read from this part is const or
		// computed on demand, because static readonly fields initialize in textual order.
		public const string SETTINGS_SECTION_NAME = "AppSettings";

		// preference names of the mapping editor's drop-downs and list widths
		public const string sENTITY_MAPPING = "EntityMapping";
		public const string sFIELD_MAPPING = "FieldMapping";

		// created on first use by GetResourceString
		static private ResourceManager _resources;

		/// <summary>
		/// Runs after every field initializer of the class.
		/// </summary>
		static Constants()
		{
			string keepAlive = CPreferences.IniGetValue(SETTINGS_SECTION_NAME, APP_SETTINGS_HTTP_KEEPALIVE, "true");
			APP_HTTP_CONNECTION_KEEPALIVE = !keepAlive.Trim().ToLower().Equals("false");
			string version = CPreferences.IniGetValue(SETTINGS_SECTION_NAME, APP_SETTINGS_HTTP_VERSION, HttpVersion11);
			if (version.Trim().Equals(HttpVersion10)) {
				APP_HTTP_CONNECTION_VERSION = HttpVersion.Version10;
			}
			else {
				APP_HTTP_CONNECTION_VERSION = HttpVersion.Version11;
			}//end if
			DEFAULT_APPLICATION_NAME = APP_PRODUCTNAME;
		}

		/// <summary>
		/// Reads a string from the Messages table (RES_MESSAGES) of the assembly holding Constants;
		/// a key the table lacks, or a missing table, gives the key itself.
		/// </summary>
		static public string GetResourceString(string key)
		{
			if (_resources == null) {
				_resources = new ResourceManager(RES_MESSAGES, Assembly.GetAssembly(typeof(Constants)));
			}//end if
			string value = null;
			try {
				value = _resources.GetString(key);
			}
			catch (MissingManifestResourceException) {
			}
			return (value != null) ? value : key;
		}

		/// <summary>
		/// Reads an attribute of the entry assembly through getValue; an empty string when there is
		/// no entry assembly or it lacks the attribute.
		/// </summary>
		static public string GetAssemblyAttribute(Type attributeType, Func<Attribute, string> getValue)
		{
			Assembly assembly = Assembly.GetEntryAssembly();
			if (assembly != null) {
				object[] attributes = assembly.GetCustomAttributes(attributeType, false);
				if (attributes.Length > 0) {
					return getValue((Attribute)attributes[0]);
				}//end if
			}//end if
			return string.Empty;
		}
	}
}
