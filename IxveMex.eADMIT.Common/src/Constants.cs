/*
 * Holds the application's shared constants and the static helpers that use them: file, resource,
 * privilege and XML export names, image indexes, and readonly settings filled at type
 * initialization from the preferences INI and from resource strings. The entity, field,
 * data-source and agent colors load lazily from preferences and are written back when set. The XML
 * helpers build XmlAttributeOverrides entries, and they save or load an object's public value-type
 * and string fields as ObjectData elements. The message helpers split remote error text of the
 * form "text:code|key|cause" and classify the key by its last dotted segment.
 */
using System;
using System.Text;
using System.Drawing;
using System.Xml;
using System.Xml.Serialization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Diagnostics;

namespace IxveMex.eADMIT.Common
{
	#region Constants - Global constants
	/// <summary>
	/// Constants - Global constants
	/// </summary>
	public partial class Constants
	{
		public const string RESOURCES_CLASSPATH = ".Resources.";
		public const string RESOURCES_DESCRIPTION_CLASSPATH = "Description";
		public const string RESOURCES_LISTDESCRIPTION_CLASSPATH = "ListDescription";

		public const string KEYS_TAG = "Keys";
		public const string DEFAULT_RULES_FILE = "Rules";
		public const string DEFAULT_XML_EXT = ".xml";
		public const string DEFAULT_XSD_EXT = ".xsd";
		public const string DEFAULT_DTD_EXT = ".dtd";
		public const string DEFAULT_GRAPHICS_DIR = "Graphics";
		public const string DEFAULT_ICON_DIR = "Icons";
		public const string DEFAULT_ENTITIES_DIR = "Entities";
		public const string DEFAULT_ICO_EXT = ".ico";
		public const string DEFAULT_ICON_UNKNOWN = "Unknown";
		public const string DEFAULT_EXPORT_FOLDER = "ExportData";
		public const string DEFAULT_CSV_EXT = ".csv";
		public const string DEFAULT_LOG_EXT = ".log";
		public const string PARENT_ENTITY_KEYS_NODE = "Parent Entity Keys";
		public const string ENTITY_FIELDS_NODE = "Fields";
		public const string RES_MESSAGES = "IxveMex.eADMIT.Common.Resources.Messages";
		public const string RES_WSMESSAGES = "IxveMex.eADMIT.Common.Resources.wsMessages";
		public const int MAX_ERROR_COUNT = 10;

		public const string DEFAULT_URL_PREFIX = "http:";
		public const string DEFAULT_SSL_URL_PREFIX = "https:";
		public const string CONNECTION_STRING_PREFIX = "jdbc:oracle:thin:@";
		public const string DEFAULT_GROUP_EVERYBODY = "Everybody";
		public const string ROLE_WEBUSERBASIC = "WebUserBasic";
		public const string DEFAULT_GROUP_ADMIN = "Admin";

		public const int SMALL_ICON_WIDTH = 16;
		public const int DEFAULT_MAPPING_COLUMN_WIDTH = 80;
		public const int DEFAULT_MAPPING_DROPDOWN_HEIGHT = 120;

		//App.Config Settings - these may be copied from the ICP.config file
		static public readonly int APP_EXPORT_CHUNKSIZE = CUtilityGeneral.SafeInt(CPreferences.IniGetValue(SETTINGS_SECTION_NAME, APP_SETTINGS_EXPORT_CHUNKSIZE, "1000"));
		
		//Remote App Editor Support Icons
		static public readonly Icon APP_ICON = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name + ".eADMIT Data Manager.ico"));
		static public readonly string APP_PRODUCTNAME = "eADMIT Data Manager";
		/// <summary>
		/// Static readonly initializers run in textual order. This field, APP_FULLNAME and
		/// MAIN_FORM_TITLE get a value only because APP_PRODUCTNAME and APP_FULLNAME are declared
		/// above them; moving a source below its user leaves the user null.
		/// </summary>
		static public readonly string APP_TARGETPRODUCTNAME = Constants.APP_PRODUCTNAME;
		static public readonly string APP_FULLNAME = "[" + Constants.APP_PRODUCTNAME + "] - Graphical Management Tools for the eADMIT System";
		static public readonly string APP_COMPANYNAME = GetAssemblyAttribute(typeof(AssemblyCompanyAttribute), a => ((AssemblyCompanyAttribute)a).Company);
		/// <summary>
		/// Has no initializer, so it stays null unless a static constructor of this class assigns
		/// it.
		/// </summary>
		static public readonly string DEFAULT_APPLICATION_NAME;

		const string APP_SETTINGS_BRANDING = "branding";
		static public readonly string APP_RELEASEVERSION = CPreferences.IniGetValue(SETTINGS_SECTION_NAME, APP_SETTINGS_RELEASEVERSION, "2.1.1.0");
		static public readonly string APP_COPYRIGHT = CPreferences.IniGetValue(SETTINGS_SECTION_NAME, APP_SETTINGS_COPYRIGHT, "Copyright \x00A9 2003 IxveMex Corporation");
		static public readonly string APP_COPYRIGHT_COMPANY = CPreferences.IniGetValue(SETTINGS_SECTION_NAME, APP_SETTINGS_COPYRIGHT_COMPANY, "IxveMex Corporation");
		/// <summary>
		/// These keys must stay const. A const is a compile-time value, while a static readonly
		/// declared below its use in an initializer would still be null when read.
		/// </summary>
		const string APP_SETTINGS_RELEASEVERSION = "releaseVersion";
		const string APP_SETTINGS_COPYRIGHT = "copyright";
		const string APP_SETTINGS_COPYRIGHT_COMPANY = "copyrightCompany";
		const string APP_SETTINGS_SUPPORTURL = "supportURL";
		const string APP_SETTINGS_HELPPATH = "helpPath";
		public const string APP_SETTINGS_EXPORT_SERIALIZATION = "ExportSerialization";
		const string APP_SETTINGS_EXPORT_CHUNKSIZE = "ExportChunkSize";
		/// <summary>
		/// Each EditorN name is an alias with the same value as VersionN, and DSGlobalEditor equals
		/// 3. Because the values are shared, Enum.ToString on 3 may yield any of the three names,
		/// so compare values rather than names.
		/// </summary>
		public enum AppEditors 
		{
			Version1 = 1,
			Version2 = 2,
			Version3 = 3,
			Version4 = 4,
			Editor1 = Version1,
			Editor2 = Version2,
			Editor3 = Version3,
			Editor4 = Version4,
			// the first editor set with the global data-source editors
			DSGlobalEditor = Editor3
		}

		/// <summary>
		/// Both settings are read once at type initialization, with the shown URL and help file
		/// name passed as fallbacks. Later INI edits are not seen by the running process.
		/// </summary>
		public static readonly string APP_SUPPORTURL = CPreferences.IniGetValue(SETTINGS_SECTION_NAME, APP_SETTINGS_SUPPORTURL, "http://www.ixvemex.com/support.cf");
		public static readonly string APP_HELPPATH = CPreferences.IniGetValue(SETTINGS_SECTION_NAME, APP_SETTINGS_HELPPATH, "AdminTool.hlp");
		const string APP_SETTINGS_HTTP_KEEPALIVE = "HttpConnectionKeepAlive";
		const string APP_SETTINGS_HTTP_VERSION = "HttpConnectionProtocolVersion";
		const string HttpVersion10 = "HttpVersion10";
		const string HttpVersion11 = "HttpVersion11";
		/// <summary>
		/// Set by the static constructor in Constants.Resources.cs from the HttpConnectionKeepAlive and
		/// HttpConnectionProtocolVersion settings.
		/// </summary>
		static public readonly bool APP_HTTP_CONNECTION_KEEPALIVE;
		static public readonly Version APP_HTTP_CONNECTION_VERSION;

		static public readonly string MAIN_FORM_TITLE = Constants.APP_FULLNAME;
		/// <summary>
		/// These resource strings are looked up once at type initialization and kept in readonly
		/// fields, so a UI culture change afterwards does not change them.
		/// </summary>
		static public readonly string OUTLOOK_BAR_MODEL = GetResourceString("outlook.bar.model");
		static public readonly string OUTLOOK_BAR_SECURITY = GetResourceString("outlook.bar.security");
		static public readonly string OUTLOOK_BAR_AGENT_MGT = GetResourceString("outlook.bar.agentmgt");
		static public readonly string OUTLOOK_BAR_TOOLS = GetResourceString("outlook.bar.tools");

		// Images - these match in the main image collection
		public const int IMG_MODEL_ENTITY_EQV = 0;
		public const int IMG_MODEL_EDIT_ENTITY = 1;
		public const int IMG_MODEL_UDC_EDITOR = 2;
		public const int IMG_MODEL_UDC_PUBLISHING = 3;
		public const int IMG_AGENT_ACTIVITY = 4;
		public const int IMG_AGENT_DATASOURCE = 5;
		public const int IMG_SEC_USERS = 6;
		public const int IMG_SEC_ROLES = 7;
		public const int IMG_SEC_ENT_SERVERS = 16;
		public const int IMG_SEC_RMT_SERVERS = 8;
		public const int IMG_TOOLS_EXPORT = 10;
		public const int IMG_TOOLS_IMPORT = 11;
		public const int IMG_TOOLS_HOLIDAY_DEF = 12;
		public const int IMG_TOOLS_LOG_MGMT = 13;
		public const int IMG_SEC_INSTANCE_SEC = 15;
		public const int IMG_ED_REPORTABLE = 16;
		public const int IMG_ED_NONREPORTABLE = 17;

		// App Form Refresh Tasks
		static public TimeSpan Default_Cache_Refresh_Time = new TimeSpan(0, 0, 10);
		/// <summary>
		/// Unlike the settings above, these TimeSpans are writable statics. TimeSpan(0, 0, 15) is
		/// hours, minutes, seconds, so this is 15 seconds, and the cache time above is 10 seconds.
		/// </summary>
		static public TimeSpan Default_Form_Refresh_Time = new TimeSpan(0, 0, 15);

		// Pane Name Strings
		static public readonly string PNAME_MODEL_ENTITY_EQV = GetResourceString("pname.model.entityeqv");
		static public readonly string PNAME_MODEL_EDIT_ENTITY = GetResourceString("pname.model.editentity");
		static public readonly string PNAME_MODEL_UDC_EDITOR = GetResourceString("pname.model.udceditor");
		static public readonly string PNAME_MODEL_UDC_PUBLISHING = GetResourceString("pname.model.udcpub");
		static public readonly string PNAME_SEC_LDAP_USERS = GetResourceString("pname.sec.ldapusers");
		static public readonly string PNAME_SEC_USERS = GetResourceString("pname.sec.users");
		static public readonly string PNAME_SEC_ROLES = GetResourceString("pname.sec.roles");
		static public readonly string PNAME_SEC_ENT_SERVERS = GetResourceString("pname.sec.entservers");
		static public readonly string PNAME_SEC_RMT_SERVERS = GetResourceString("pname.sec.rmtservers");
		static public readonly string PNAME_SEC_INSTANCE_SECURITY = GetResourceString("pname.tools.instancesecurity");
		static public readonly string PNAME_TOOLS_IMPORT = GetResourceString("pname.tools.import");
		static public readonly string PNAME_TOOLS_EXPORT = GetResourceString("pname.tools.export");
		static public readonly string PNAME_TOOLS_LOG_MGMT = GetResourceString("pname.tools.logmgmt");
		static public readonly string PNAME_TOOLS_HOLIDAY_DEF = GetResourceString("pname.tools.hlddef");
		static public readonly string PNAME_AGENT_DATASOURCE = GetResourceString("pname.agent.datasource");
		static public readonly string PNAME_AGENT_ACTIVITY = GetResourceString("pname.agent.activity");

		//private member colors
		static private Color _entityColor = Color.Empty;
		/// <summary>
		/// Color.Empty in each of these fields means not loaded yet. The matching property reads
		/// preferences on its first get and caches the result here.
		/// </summary>
		static private Color _fieldColor = Color.Empty;
		static private Color _datasourceColor = Color.Empty;
		static private Color _enterpriseDatasourceColor = Color.Empty;
		static private Color _agentColor = Color.Empty;


		static public readonly string LBL_USER = GetResourceString("userlabel");
		static public readonly string LBL_SYSTEM = GetResourceString("systemlabel");

		static public readonly string LBL_HOUR = GetResourceString("hourlabel");
		static public readonly string LBL_HOURS = GetResourceString("hourslabel");
		static public readonly string LBL_MINUTE = GetResourceString("minutelabel");
		static public readonly string LBL_MINUTES = GetResourceString("minuteslabel");
		static public readonly string LBL_SECOND = GetResourceString("secondlabel");
		static public readonly string LBL_SECONDS = GetResourceString("secondslabel");
		static public readonly string LBL_IMPORT = GetResourceString("import.label");
		static public readonly string LBL_EXPORT = GetResourceString("export.label");

		// constants used by the role based security program
		public const string SA_UDCEDIT = "UDCsEdit";
		public const string SA_UDCVIEW = "UDCsView";
		public const string SA_MAPPINGEDIT = "MappingEdit";
		public const string SA_MAPPINGVIEW = "MappingView";
		public const string SA_AGENTEDIT = "AgentEdit";
		public const string SA_AGENTVIEW = "AgentView";
		public const string SA_USEREDIT = "UserEdit";
		public const string SA_USERVIEW = "UserView";
		public const string SA_ENITITYDATAEDIT = "EntityDataEdit";
		public const string SA_ENITITYDATAVIEW = "EntityDataView";
		public const string SA_DATASOURCEEDIT = "DatasourceEdit";
		public const string SA_DATASOURCEVIEW = "DatasourceView";
		public const string SA_HOLIDAYEDIT = "HolidayEdit";
		public const string SA_ADMINIMPORT = "DataImport";
		public const string SA_ADMINEXPORT = "DataExport";
		public const string SA_ENT_REPORTDEFEDIT = "EnterpriseReportDefinitionEdit";
		public const string SA_WEB_REPORTDEFEDIT = "WebReportDefinitionEdit";
		public const string SA_SCHEDDEFEDIT = "ScheduleDefinitionEdit";

		//Setting Constants
		public const string CHKUSERACCTSNAME = "User Accounts";
		public const string CHKUSERPREFSNAME = "User Preferences";
		public const string CHKDSNAME = "Data Sources";
		public const string CHKENTITIESNAME = "Entities";
		public const string CHKFIELDSNAME = "Fields";
		public const string CHKEQUIVALENCIESNAME = "Entity and Field Equivalencies";
		public const string CHKRPTDEFSNAME = "Report Definitions";
		public const string CHKINSTANCESNAME = "Instance Data";
		public const string CHKSCHEDULESNAME = "Schedules";
		public const string CHKFOLDERSNAME = "Folders";
		public const string CHKRPTRESULTSNAME = "Report Results";
		public const string CHKUDCNAME = "Promoted UDC's";
		public const string CHKPROSPECTPAGESNAME = "Prospect Pages";
		public const string CHKRADNAME = "Remote Autodownload Settings";
		public const string AXIS_ERROR = "AXIS engine";
		public const string CFIELDMAPPINGS = "FieldMapping";

		//Newly added entities
		public const string CHKRPTGRPSNAME = "Report Groups";
		public const string CHKENTITYRELATIONSHIP = "Entity Relationships";

		//export Tags and attirbute Names
		public const string TAG_ROOT_NODE = "AdminTool";
		public const string TAG_DATASOURCES = "Datasources";
		public const string TAG_DATASOURCE = "Datasource";
		public const string TAG_ENTITIES = "Entities";
		public const string TAG_ENTITY = "Entity";
		public const string TAG_FIELDS = "Fields";
		public const string TAG_FIELD = "Field";
		public const string TAG_MAPPING = "Mapping";
		public const string TAG_MODULEVERSION = "ModuleVersion";
		public const string TAG_ENTITY_MAPPING = "EntityMapping";
		public const string TAG_FIELD_MAPPING = "FieldMapping";
		public const string TAG_SERVERS = "Servers";
		public const string TAG_SERVER = "Server";
		public const string TAG_USERS = "Users";
		public const string TAG_USER = "User";
		public const string TAG_USERSERVERDATA = "UserServerData";
		public const string TAG_USERID = "UserID";
		public const string TAG_GROUPS = "Groups";
		public const string TAG_GROUP = "Group";
		public const string TAG_ROLES = "Roles";
		public const string TAG_ROLE = "Role";
		public const string TAG_PRIVILEGE = "Privilege";
		public const string TAG_PRIVILEGES = "Privileges";
		public const string TAG_REPORTDEFS = "ReportDefinitions";
		public const string TAG_SCHEDULES = "Schedules";
		public const string TAG_AGENTTYPES = "AgentTypes";
		public const string TAG_AGENTTYPE = "AgentType";
		public const string TAG_DATASOURCEAGENTS = "DatasourceAgents";
		public const string TAG_DATASOURCEAGENT = "DatasourceAgent";
		public const string TAG_ATT_VERSION = "Version";
		public const string TAG_INSTANCEDATA = "InstanceData";
		public const string TAG_INSTANCES = "Instances";
		public const string TAG_OBJECTDATA = "ObjectData";
		/// <summary>
		/// SaveObjectAsXML writes, and LoadObjectAsXML reads, these lower-case name and type
		/// attributes on each ObjectData element. ATTR_UNAME differs only in case, and XML
		/// attribute names are case-sensitive, so the two are not interchangeable.
		/// </summary>
		public const string ATTR_NAME = "name";
		public const string ATTR_TYPE = "type";

		public const string ATTR_UNAME = "Name";

		//More Newly added entities
		public const string TAG_REPORTDATASOURCE = "DataSource";
		public const string TAG_SCHEDULEDATASOURCE = "ScheduleDataSource";
		public const string TAG_SYSTEM = "System";
		public const string TAG_DEFAULTGROUP = "DefaultGroup";
		public const string TAG_FOLDERS = "Folders";
		public const string TAG_REPORTRESULTS = "ReportResults";
		public const string TAG_NOMINATEDUDCS = "NominatedUDCs";
		public const string TAG_UDCFIELDS = "UDCFields";
		public const string TAG_PROSPECTPAGES = "ProspectPages";
		public const string TAG_REMOTEAUTODOWNLOAD = "RemoteAutoDownload";
		public const string TAG_GROUPLEVELACCESS = "GroupLevelAccess";

		//Newly added entities
		public const string TAG_REPORTGROUPS = "ReportGroups";
		public const string TAG_ENTERPRISEUDCFIELDS = "EnterpriseUDCFields";
		public const string TAG_ENTITYRELATIONSHIPS = "EntityRelationships";
		
		public enum SearchType
		{
			ST_NONE = 0,
			ST_MAPENTITY = 1,
			ST_MAPFIELD = 2
		}

		/// <summary>
		/// No explicit values are given, so Canceled is 0 and Running is 4. Inserting or reordering
		/// members renumbers every member after the change.
		/// </summary>
		public enum activityStates
		{
			Canceled,
			Completed,
			Failed,
			Runnable,
			Running
		}

		/// <summary>
		/// DISCONNECTED is 0, so it is the value of an eStatus field that was never assigned.
		/// </summary>
		public enum eStatus 
		{
			DISCONNECTED,
			CONNECTED
		}
		
		/// <summary>
		/// Abort is 0 and the following members count up from it. Yestoall and Notoall are aliases
		/// sharing the values of YesToAll and NoToAll.
		/// </summary>
		public enum MessageResponse 
		{
			Abort, 
			Cancel, 
			Ignore, 
			No, 
			None, 
			OK, 
			Retry, 
			Yes, 
			YesToAll, 
			OkToAll,
			NoToAll,
			Yestoall = YesToAll,
			Notoall = NoToAll
		}

		/// <summary>
		/// EXPORT and IMPORT are aliases equal to Export (0) and Import (1).
		/// </summary>
		public enum TransmitType 
		{
			Export,
			Import,
			EXPORT = Export,
			IMPORT = Import
		}

		/// <summary>
		/// Private, so the class cannot be instantiated from outside; every member is reached
		/// through the type itself.
		/// </summary>
		private Constants()
		{
		}

		static public Color EntityColor {
			get {
				if (_entityColor == Color.Empty) {
					int argbValue = CPreferences.EntityARGBValue;
					// A stored 0 or -1 is taken as not set and replaced by LightSteelBlue. -1 is
					// also the ARGB of opaque white, so Color.White saved through the setter comes
					// back as the default in a later session.
					if (argbValue == -1 || argbValue == 0) {//if BadColorLoaded
						_entityColor = Color.LightSteelBlue;
					}
					else {
						_entityColor = Color.FromArgb(argbValue);
					}
				}//end if
				return _entityColor;
			}
			// Assigning Color.Empty resets the cache and stores 0, so the next get falls back to
			// the default. Any other color is cached and persisted as its ARGB integer.
			set {
				_entityColor = value;
				CPreferences.EntityARGBValue = value.ToArgb();
			}
		}

		static public Color FieldColor {
			get {
				if (_fieldColor == Color.Empty) {
					int argbValue = CPreferences.FieldARGBValue;
					// Same lazy load as EntityColor, with OldLace as the default for 0 or -1.
					if (argbValue == -1 || argbValue == 0) {//if BadColorLoaded
						_fieldColor = Color.OldLace;
					}
					else {
						_fieldColor = Color.FromArgb(argbValue);
					}
				}//end if
				return _fieldColor;
			}
			set {
				_fieldColor = value;
				CPreferences.FieldARGBValue = value.ToArgb();
			}
		}

		static public Color EnterpriseDatasourceColor {
			get {
				if (_enterpriseDatasourceColor == Color.Empty) {
					// This color is backed by the ServerARGBValue preference. The default for 0 or
					// -1 is LightSteelBlue, the same as EntityColor.
					int argbValue = CPreferences.ServerARGBValue;
					if (argbValue == -1 || argbValue == 0) {//if BadColorLoaded
						_enterpriseDatasourceColor = Color.LightSteelBlue;
					}
					else {
						_enterpriseDatasourceColor = Color.FromArgb(argbValue);
					}
				}//end if
				return _enterpriseDatasourceColor;
			}
			set {
				_enterpriseDatasourceColor = value;
				CPreferences.ServerARGBValue = value.ToArgb();
			}
		}

		static public Color DatasourceColor {
			get {
				if (_datasourceColor == Color.Empty) {
					int argbValue = CPreferences.DatasourceARGBValue;
					// Same lazy load as EntityColor, with AliceBlue as the default.
					if (argbValue == -1 || argbValue == 0) {//if BadColorLoaded
						_datasourceColor = Color.AliceBlue;
					}
					else {
						_datasourceColor = Color.FromArgb(argbValue);
					}
				}//end if
				return _datasourceColor;
			}
			set {
				_datasourceColor = value;
				CPreferences.DatasourceARGBValue = value.ToArgb();
			}
		}

		static public Color AgentColor {
			get {
				if (_agentColor == Color.Empty) {
					int argbValue = CPreferences.AgentARGBValue;
					// Same lazy load as EntityColor, with Cornsilk as the default.
					if (argbValue == -1 || argbValue == 0) {//if BadColorLoaded
						_agentColor = Color.Cornsilk;
					}
					else {
						_agentColor = Color.FromArgb(argbValue);
					}
				}//end if
				return _agentColor;
			}
			set {
				_agentColor = value;
				CPreferences.AgentARGBValue = value.ToArgb();
			}
		}


	#region XML Serialization - Helpers in the class!
	/// <summary>
	/// Overrides only take effect when the filled XmlAttributeOverrides is passed to an
	/// XmlSerializer constructor, so every Set call must happen before the serializer is built. A
	/// null typeName leaves TypeName unset, which keeps the type's own name. XmlAttributeOverrides
	/// throws if the same type is added twice.
	/// </summary>
	static public void SetXmlTypeOverride(XmlAttributeOverrides xOver, Type type, string typeName)
	{
        XmlAttributes attributes = new XmlAttributes();
		XmlTypeAttribute typeatt = new XmlTypeAttribute();
		if (typeName != null) typeatt.TypeName = typeName;
		attributes.XmlType = typeatt;
		xOver.Add(type, attributes);
	}

	/// <summary>
	/// Renames the element written for one member, while the element type still comes from the
	/// member. Only one override per type and member is accepted, so two of these member helpers
	/// cannot be applied to the same member.
	/// </summary>
	static public void SetXmlElementOverride(XmlAttributeOverrides xOver, Type type, string fieldName, string elementName)
	{
		XmlAttributes attributes = new XmlAttributes();
		XmlElementAttribute field = new XmlElementAttribute(elementName);
		attributes.XmlElements.Add(field);
		xOver.Add(type, fieldName, attributes);
	}

	static public void SetXmlElementOverride(XmlAttributeOverrides xOver, Type type, string fieldName, Type elementType, string elementName)
	{
		XmlAttributes attributes = new XmlAttributes();
		XmlElementAttribute field = null;
		// With no name, the attribute carries only the type and the serializer picks its default
		// element name. Otherwise, both the name and the type are set.
		if (elementName == null) {
			field = new XmlElementAttribute(elementType);
		}
		else {
			field = new XmlElementAttribute(elementName, elementType);
		}//end if
		attributes.XmlElements.Add(field);
		xOver.Add(type, fieldName, attributes);
	}

	static public void SetXmlIgnoreOverride(XmlAttributeOverrides xOver, Type type, string fieldName)
	{
		XmlAttributes attributes = new XmlAttributes();
        // XmlIgnore makes the serializer skip the member both when writing and when reading.
        attributes.XmlIgnore = true; 
		xOver.Add(type, fieldName, attributes);
	}

	static public void SetXmlStringArrayOverride(XmlAttributeOverrides xOver, Type type, string fieldName, string stringArrayElementName)
	{
		// Shortcut for string items, for example to rename each element written for a string[]
		// member.
		SetXmlArrayOverride(xOver, type, fieldName, typeof(string), stringArrayElementName);
	}

	static public void SetXmlArrayOverride(XmlAttributeOverrides xOver, Type baseType, string fieldName, Type arrayElementType, string arrayElementName)
	{
        XmlAttributes attributes = new XmlAttributes();
        XmlArrayItemAttribute itemAtt;
		// XmlArrayItem names the child elements inside the array's wrapper element, and the
		// wrapper keeps its own name. A null name gives the items the serializer's default name
		// for arrayElementType.
		if (arrayElementName != null) {
			itemAtt = new XmlArrayItemAttribute(arrayElementName, arrayElementType);
		}
		else {
			itemAtt = new XmlArrayItemAttribute(arrayElementType);
		}//end if
		attributes.XmlArrayItems.Add(itemAtt);
		xOver.Add(baseType, fieldName, attributes);
	}

	static public void SaveObjectAsXML(XmlNode parentNode, object saveItem)
	{
		// Writes one ObjectData element for each public field whose type is a value type or
		// string; properties and other reference-typed fields are skipped. Type.GetFields() also
		// returns public static fields, so those are written too. parentNode must belong to a
		// document, because elements are created through its OwnerDocument, which is null for an
		// XmlDocument itself.
		Type t = saveItem.GetType();
		foreach(FieldInfo fInfo in t.GetFields()) {
			if (fInfo.FieldType.IsValueType || fInfo.FieldType == typeof(string)) {
				XmlElement eNode = parentNode.OwnerDocument.CreateElement(TAG_OBJECTDATA);
				XmlAttribute att = eNode.OwnerDocument.CreateAttribute(ATTR_NAME);
				att.Value = fInfo.Name;
				eNode.Attributes.Append(att);
				
				att = eNode.OwnerDocument.CreateAttribute(ATTR_TYPE);
				// Only the short type name is written, for example Int32 for an int field.
				att.Value = fInfo.FieldType.Name;
				eNode.Attributes.Append(att);
				
				// A null string field is written as empty text. Values go through ToString with
				// the current culture, so a double 1.5 may be written as 1,5, and loading parses
				// with the current culture again.
				string value = fInfo.GetValue(saveItem)==null?"":fInfo.GetValue(saveItem).ToString();
				eNode.InnerText = value;
				parentNode.AppendChild(eNode);
			}//end if
		}//next
	}

	static public void LoadObjectAsXML(XmlNode parentNode, object loadItem)
	{
		// Each ObjectData child is matched to a public field by its name attribute. Names the type
		// no longer has, and other child elements, are skipped. A value that fails to parse throws
		// out of the loop, leaving the fields set before it changed.
		Type t = loadItem.GetType();
		foreach(XmlNode eNode in parentNode.ChildNodes) {
			if (eNode.Name.Equals(TAG_OBJECTDATA)) {
				// Both attributes must be present. A missing one makes the indexer return null,
				// and reading Value then throws.
				string fieldStr = eNode.Attributes[ATTR_NAME].Value.ToString();
				string typeStr = eNode.Attributes[ATTR_TYPE].Value.ToString();
				string value = eNode.InnerText;
				FieldInfo fInfo = t.GetField(fieldStr);
				if (fInfo != null) {
					SetFieldValue(fInfo, loadItem, value);
				}//end if
			}//end if
		}//next
	}

	static public void SetFieldValue(FieldInfo fi, object parent, string DefaultValue) 
	{
		// Converts the text to the field's type and assigns it. Only string, int, bool, double,
		// float, decimal and Guid are handled, so other value types saved by SaveObjectAsXML, such
		// as enums or DateTime, are left unchanged on load.
		if (fi.FieldType == typeof(string)) {
			fi.SetValue(parent, DefaultValue);
		}
		else if (fi.FieldType == typeof(int)) {
			// Parse throws FormatException on bad text: "42" sets 42, while "abc" throws.
			// Boolean.Parse below accepts "True" or "false" in any case, which matches the output
			// of bool.ToString.
			fi.SetValue(parent, Int32.Parse(DefaultValue));
		}
		else if (fi.FieldType == typeof(bool)) {
			fi.SetValue(parent, Boolean.Parse(DefaultValue));
		}
		else if (fi.FieldType == typeof(double)) {
			fi.SetValue(parent, Double.Parse(DefaultValue));
		}
		else if (fi.FieldType == typeof(float)) {
			fi.SetValue(parent, Single.Parse(DefaultValue));
		}
		else if (fi.FieldType == typeof(decimal)) {
			fi.SetValue(parent, Decimal.Parse(DefaultValue));
		}
		else if (fi.FieldType == typeof(Guid)) {
			fi.SetValue(parent, new Guid(DefaultValue.ToString()));
		}//end if
	}
	#endregion

		static public string GetDisplayNameFromName(string name) {
			// Turns an identifier into words. Without underscores, a space goes before each
			// capital and the first letter is raised, so "firstName" gives "First Name" and
			// "EntityID" gives "Entity I D". A capital first letter adds a leading space, which
			// the final Trim removes. A null name throws at name.Length, and an empty name gives
			// an empty string.
			StringBuilder sb = new StringBuilder(name.Length + 5);
			bool noUnderscores = name.IndexOf("_")<0;
			if (noUnderscores) {
				for(int j=0; j<name.Length; j++) {
					char c = name[j];
					if (Char.IsUpper(c)) sb.Append(" ");
					if (j==0) c = Char.ToUpper(c);
					sb.Append(c);        
				}//end for
			} else {
				// With underscores, each underscore becomes a space and every word is capitalized
				// with its other letters lowered, so "FIRST_NAME" gives "First Name". Doubled
				// underscores keep two spaces, because Trim only strips the ends.
				string newName = name.Replace("_", " ");
				bool upFlag = true;
				for(int j=0; j<newName.Length; j++) {
					char c = newName[j];
					if (Char.IsWhiteSpace(c)) {
						upFlag = true;
					} else {
						c = (upFlag)?Char.ToUpper(c):Char.ToLower(c);
						upFlag = false;
					}//end if
					sb.Append(c);        
				}//end for
			}//end if
			return sb.ToString().Trim();
		}
		
		static public string GetInfoValue(FieldInfo fInfo, object Value) {
			// Returns the field's value as text, or an empty string when the value is null. Value
			// must be an instance of the field's declaring type unless the field is static.
			string strDetailValue = fInfo.GetValue(Value)==null?"":fInfo.GetValue(Value).ToString();
			return strDetailValue;
		}

		public static string GetMessageFromLocalizedError(string errMsg) {
			// Returns the text between the first ':' and the first '|'. For "RMI failed to add the
			// entity.:26|EntityImpl.create.existing" this gives "26", while "eADMIT_3:
			// error.dao.get_list|..." gives " error.dao.get_list" with the leading space kept. If
			// ':' is missing or at index 0, or '|' comes first, the input is returned unchanged.
			int s = errMsg.IndexOf(':');
			int e = errMsg.IndexOf('|');
			bool available = (s>0 && e>s);
			if (available) {
				int start = s+1;
				int len = e-start;
				string outMsg = errMsg.Substring(start, len);
				return outMsg; //return after extracting out the relevant message.
			} else {
				return errMsg; //Keep returning what it is
			}//end if
		}//end func

		/// <summary>
		/// looks at Raw(Remote) Message and returns the errorCode Key that can be
		/// used to look up the message in locale based resources for end-user
		/// display.
		/// Example input = "RMI failed to login to the application.:9|UserAccountImpl.authenticateUser.inactive".
		/// Example output = "UserAccountImpl.authenticateUser.inactive"
		/// </summary>
		/// <param name="errMsg"></param>
		/// <returns></returns>
		public static string GetMessageErrorKey(string errMsg) {
			// Uses the same ':' before '|' check as GetMessageFromLocalizedError. Input that fails
			// the check yields the literal text "No Valid Key".
			int s = errMsg.IndexOf(':');
			int e = errMsg.IndexOf('|');
			// When no '|' exists, e is -1, so this search starts at 0 and also returns -1. When a
			// second '|' is found, it lies after e and is at least 2, so startOfCause < 1 below
			// only means none was found.
			int startOfCause = errMsg.IndexOf('|', e+1);
			string outKey = "No Valid Key";
			bool available = (s>0 && e>s);
			if (available) {
				// For "a:1|key.x|cause", start is just after the first '|' and len stops before
				// the second, giving "key.x". Without a second '|', the key runs to the end of the
				// string.
				int start = e+1;
				int len;
				if (startOfCause<1) {
					len = errMsg.Length-start;
				} else {
				    len = startOfCause-start;
				}//end if
				outKey = errMsg.Substring(start, len);
				return outKey;
			} else {
				return outKey;
			}//end if
		}//end func

		/// <summary>
		/// Example Error Key:
		/// error.dao.delete.entity.system_defined
		/// 'system_defined' or 'defined_entity' part can be used to recognize if error is for eADMIT system definition.
		/// </summary>
		/// <param name="errKey"> ErrorKey part of error message</param>
		/// <returns></returns>
		public static bool MessageIsSystemDefined(string errKey) {
			// Only the segment after the last '.' is compared, ignoring case. start > 1 needs a
			// dot at index 1 or later, so a key without a dot, or whose only dot is at index 0,
			// returns false. "error.dao.delete.entity.system_defined" yields "system_defined" and
			// returns true.
			int start = errKey.LastIndexOf('.')+1;
			bool isSystemDefined = false;
			string definedError1 = "system_defined";
            string definedError2 = "defined_entity";
			if (start>1) {
				int len = errKey.Length - start;
				if (errKey.Substring(start, len).ToUpper() == definedError1.ToUpper()||
					errKey.Substring(start, len).ToUpper() == definedError2.ToUpper() ) {
					isSystemDefined = true;
				}//end if
			}//end if
			return isSystemDefined;
		}//end func
		/// <summary>
		/// Example Error Key:
		/// error.dao.get_list
		/// eADMIT_3: error.dao.get_list|DataImpl.getList.SQLException in getList for prospect_folder:No Prospect Folders found|
		/// 'no_folders' part can be used to recognize if error is for no report definitions.
		/// </summary>
		/// <param name="errKey"> ErrorKey part of error message</param>
		/// <returns></returns>
		public static bool MessageNoReporDefinitions (string errKey) {
			// Uses the same last-segment rule as MessageIsSystemDefined and returns true for any
			// of the four suffixes. For example, "error.dao.get_list" has the last segment
			// "get_list" and returns false.
			int start = errKey.LastIndexOf('.')+1;
			bool noReportDef =  false;
			string noReportDefErr1 = "no_folders";
            string noReportDefErr2 = "no_reports";
			string noReportDefErr3 = "no_report_results";
            string noReportDefErr4 = "no_schedules";
			if (start>1) {
				int len = errKey.Length - start;
				if (errKey.Substring(start, len).ToUpper() == noReportDefErr1.ToUpper()||
					errKey.Substring(start, len).ToUpper() == noReportDefErr2.ToUpper()||
					errKey.Substring(start, len).ToUpper() == noReportDefErr3.ToUpper()||
					errKey.Substring(start, len).ToUpper() == noReportDefErr4.ToUpper()) {
					noReportDef = true;
				}//end if
			}//end if
			return noReportDef;
		}//end func
        /// <summary>
        /// Example Error Key:
        /// error.dao.ldap.datasource.add.exists
        /// ldap.datasource.add.exists Datasource:  exists for Mapping: SampleMapping already. 
        /// 'ldap.datasource.add.exists' part can be used to recognize if error is for ldap auto create.
        /// </summary>
        /// <param name="errKey"> ErrorKey part of error message</param>
        /// <returns></returns>
        public static bool MessageLDAPValidations(string errKey)
        {
            bool msgevalidated = false;
            string ldapdatasourceexists = "ldap.datasource.add.exists";
            string ldaprolealreadyassigned = "ldap.role.assign.already_assigned";
            string ldappartialuserdata = "mapping.instance.no_data_found";
            
            // Unlike the other checks, this compares the whole key, ignoring case.
            // "ldap.datasource.add.exists" matches, but a key with an "error.dao." prefix in front
            // does not.
            if (errKey.ToUpper() == ldapdatasourceexists.ToUpper() ||
                    errKey.ToUpper() == ldaprolealreadyassigned.ToUpper() ||
                    errKey.ToUpper() == ldappartialuserdata.ToUpper())
            {
                msgevalidated = true;
            }//end if

            return msgevalidated;
        }//end func
		
        
        /// <summary>
		/// Example Error Key:
		/// error.dao.insert.entity.already_exists
		/// eADMIT_38, error.dao.insert.entity.already_exists
		/// 'already_exists' part can be used to recognize if error is for duplicate object.
		/// </summary>
		/// <param name="errKey"> ErrorKey part of error message</param>
		/// <returns></returns>
		public static bool MessageIsDuplicateObject(string errKey) {
			// Uses the same last-segment check, so "error.dao.insert.entity.already_exists" and
			// any key ending in ".field_exists" return true.
			int start = errKey.LastIndexOf('.')+1;
			bool isAlreadyExistsError = false;
			string alreadyExistsError = "already_exists";
            string fieldAssociatedError = "field_exists";
			if (start>1) {
				int len = errKey.Length - start;
				if (errKey.Substring(start, len).ToUpper() == alreadyExistsError.ToUpper()||
                    errKey.Substring(start, len).ToUpper() == fieldAssociatedError.ToUpper()) {
					isAlreadyExistsError = true;
				}//end if
			}//end if
			return isAlreadyExistsError;
		}//end func

		/// <summary>
		/// Example Error Key:
		/// error.dao.delete.role.not_assigned
		/// 'not_assigned' part can be used to recognize if error is for an object that is not assigned.
		/// </summary>
		/// <param name="errKey"> ErrorKey part of error message</param>
		/// <returns></returns>
		public static bool MessageIsNotAssignedObject(string errKey) {
			// Uses the same last-segment check, so "error.dao.delete.role.not_assigned" returns
			// true and a key ending in ".assigned" does not.
			int start = errKey.LastIndexOf('.')+1;
			bool isNotAssignedError = false;
			string notAssignedError = "not_assigned";
			if (start>1) {
				int len = errKey.Length - start;
				if (errKey.Substring(start, len).ToUpper() == notAssignedError.ToUpper()) {
					isNotAssignedError = true;
				}//end if
			}//end if
			return isNotAssignedError;
		}//end func

		/// <summary>
		/// Extracts message from RMI message. 
		/// The extracted part doesn't look like a RMI message anymore.
		/// Example Input:
		/// RMI failed to add the entity.:26|EntityImpl.create.existing
		/// Example Output:
		/// 26
		/// </summary>
		/// <param name="message">Message to strip RMI part from it.</param>
		/// <returns>String in which RMI is not longer part of it.</returns>
		public static string StripRMIFromMessage(string message) {
			// Only delegates, so the rules of GetMessageFromLocalizedError apply, and text without
			// a ':' before a '|' passes through unchanged.
			return GetMessageFromLocalizedError(message);
		}//end func

		public static void ShowExceptionError(string Module, Exception ex) {
				// The module name serves both as the text prefix and as the dialog title.
				ShowExceptionError(Module, Module, ex);
		}//end func

		public static void ShowExceptionError(string Module, string Title, Exception ex) {
			string stripmsg = Constants.StripRMIFromMessage(ex.Message);
			// Shows a modal dialog with the module name, a newline and the extracted message.
			// Module and ex must not be null, because Trim and Message are called on them.
			MessageBox.Show($"{Module.Trim()}: \n{stripmsg.Trim()}", Title);
		}
	}//end class
	#endregion

} //End Namespace IxveMex.eADMIT.Common
