/*
 * Holds the resource key suffixes for the program's messages, titles and column headings, and
 * reads their text from one embedded resource set. A caller passes a category plus one of these
 * constants to GetString or GetObject, which join the two with a dot into the full key
 * "Category.MessageID" and ask one shared ResourceManager for it. That manager is built once in
 * the static constructor, and every lookup reuses it. Reading a constant alone never runs that
 * constructor, because C# const values are copied into the calling code at compile time. A lookup
 * that throws is turned into an error text unless the caller passes false for SuppressErrors.
 */
using System;
using System.Windows.Forms;   

namespace IxveMex.eADMIT.Common
{
	/// <summary>
	/// Holds only constants and static members; the private constructor below means no instance is
	/// ever created outside the class.
	/// </summary>
	public class Messages 
	{
		// certificate policy error - shown on user logon screen if certificate policy isn't supported.
		public const string CERTPOL_ERROR_MSG = "CertError.Msg";
		/// <summary>
		/// Most message keys come in .Msg/.Title pairs such as this one, so a message box caller
		/// can fetch its body and caption with the same category.
		/// </summary>
		public const string CERTPOL_ERROR_TITLE = "CertError.Title";

		// eADMIT help manager resources
		public const string CHELP_CANNOTDISPLAY_MSG = "CannotDisplay.Msg";
		public const string CHELP_CANNOTDISPLAY_TITLE = "CannotDisplay.Title";

		// eADMIT server resources
		public const string CESERVER_INITIALIZATIONERROR = "InitializationError";
		public const string CESERVER_INITIALIZATIONERROR_TITLE = "InitializationError.Title";
		/// <summary>
		/// This key has no matching .Title key in this section, so a caller wanting a caption has
		/// to take it from another constant.
		/// </summary>
		public const string CESERVER_NORBACSUPPORT = "NoRBACSupport";

		// eADMIT RBAC Compatibility Layer resources
		public const string CSECURITY_SKIPEMPTYUSER = "SkipEmptyUser";
		public const string CSECURITY_SKIPEMPTYINETUSER = "SkipEmptyInetUser";
		public const string CSECURITY_SKIPEXISTINGUSER = "SkipExistingUser";
		public const string CSECURITY_SKIPEMPTYSYSTEM = "SkipEmptySystem";
		public const string CSECURITY_SKIPEMPTYPRIV = "SkipEmptyPriv";
		public const string CSECURITY_SKIPEMPTYROLE = "SkipEmptyRole";

		//Agent/DS Object messages
		public const string CAGENTDATA_VALUEMODIFIED = "ValueModified";
		/// <summary>
		/// Both this and CAGENTDATA_VALUEMODIFIED hold "ValueModified"; they reach different
		/// resource text only if callers pass different categories, since the MessageID part is
		/// identical.
		/// </summary>
		public const string CDATASOURCES_VALUEMODIFIED = "ValueModified";
		public const string CDATASOURCES_REMOVECOMPLETE = "RemoveComplete";
		public const string CDATASOURCES_ADDCOMPLETE = "AddComplete";

		// Enterprise Data Class Resources
		public const string ENTERPRISEDATA_CONSTRUCTORMSG = "ConstructorMsg";
		public const string ENTERPRISEDATA_FIELDEXISTS = "FieldExists";
		public const string ENTERPRISEDATA_ENTITYEXISTS = "EntityExists";
		public const string ENTERPRISEDATA_LVCOL_NAME = "LvCol.Name";
		public const string ENTERPRISEDATA_LVCOL_HEAD1 = "LvCol.Head1";
		public const string ENTERPRISEDATA_LVCOL_HEAD2 = "LvCol.Head2";
		public const string ENTERPRISEDATA_LVCOL_DESC = "LvCol.Desc";
		public const string ENTERPRISEDATA_LVCOL_FIELDTYPE = "LvCol.FieldType";
		/// <summary>
		/// The constant's value is the exact key text; renaming the constant is harmless, but
		/// changing the string means the resource entry must be renamed too or the lookup finds
		/// nothing.
		/// </summary>
		public const string ENTERPRISEDATA_KEYORDINALCHANGED = "KeyOrdinalChanged";

		// Add Data Source wizard resources
		public const string WIZADDDATASOURCE_DSPROPS_SUBTITLE2 = "wPageDSProperties.SubTitle2";
		public const string WIZADDDATASOURCE_MAXAGENTS_MSG = "MaxAgents.Msg";
		public const string WIZADDDATASOURCE_MAXAGENTS_TITLE = "MaxAgents.Title";
		public const string WIZADDDATASOURCE_CHANGEDSPROPS_MSG = "ChangeDSProps.Msg";
		public const string WIZADDDATASOURCE_CHANGEDSPROPS_TITLE = "ChangeDSProps.Title";

		// Add Logical Entity wizard resources
		public const string WIZADDENTITY_ENTERNAME = "EnterName";
		public const string WIZADDENTITY_ENTITYVALIDATION = "EntityValidation";
		/// <summary>
		/// Same value as ENTERPRISEDATA_ENTITYEXISTS; with an equal category both constants would
		/// read the same resource text.
		/// </summary>
		public const string WIZADDENTITY_ENTITYEXISTS = "EntityExists";
		public const string WIZADDENTITY_ENTITYADDERROR_MSG = "EntityAddError.Msg";
		public const string WIZADDENTITY_ENTITYADDERROR_TITLE = "EntityAddError.Title";

		// Add Field Wizard resources
		public const string WIZADDFIELD_ENTERNAME = "EnterName";
		public const string WIZADDFIELD_ENTERAGGREGATOR = "EnterAggregator";
		public const string WIZADDFIELD_ENTERDATATYPE = "EnterDataType";
		public const string WIZADDFIELD_ADDFIELD_TITLE = "AddField.Title";
		public const string WIZADDFIELD_ADDFIELDVALIDATION_TITLE = "AddFieldValidation.Title";
		public const string WIZADDFIELD_ADDERROR_TITLE = "AddError.Title";
		/// <summary>
		/// Same value as ENTERPRISEDATA_FIELDEXISTS, so the category again decides which resource
		/// entry is returned.
		/// </summary>
		public const string WIZADDFIELD_FIELDEXISTS = "FieldExists";
		public const string WIZADDFIELD_FIELDNOTADDED = "FieldNotAdded";

		// Copy Mapping Wizard resources
		public const string WIZCOPYMAPPING_ADDENTITYERROR = "AddEntityError";
		public const string WIZCOPYMAPPING_ADDFIELDERROR = "AddFieldError";
		public const string WIZCOPYMAPPING_SHOWERRORS = "ShowErrors";

		/// <summary>
		/// Adds ".Format" to the ShowErrors value, so the two keys stay distinct even under one
		/// category.
		/// </summary>
		public const string WIZCOPYMAPPING_SHOWERRORS_FMT = "ShowErrors.Format";
		
		// Export Mapping Wizard resources
		public const string WIZEXPORT_TITLE = "Title";
		public const string WIZEXPORT_FOLDEREXISTS = "FolderExists";
		public const string WIZEXPORT_EXPORTFOLDER = "ExportFolder";
		public const string WIZEXPORT_EXPORTPATH = "ExportPath";
		public const string WIZEXPORT_SELECTFOLDER = "SelectFolder";
		public const string WIZEXPORT_CONFIRMEXIT_MSG = "ConfirmExit.Msg";
		public const string WIZEXPORT_CONFIRMEXIT_TITLE = "ConfirmExit.Title";
		public const string WIZEXPORT_PROGRESS = "Progress";
		public const string WIZEXPORT_ERRORENCOUNTERED = "ErrorEncountered";
		
		// Import Config wizard and Import Mapping wizard resources
		public const string WIZIMPORT_GETLOCATION = "GetLocation";
		public const string WIZIMPORT_FILENAME = "FileName";
		public const string WIZIMPORT_SELECTFILE_MSG = "SelectFile.Msg";
		public const string WIZIMPORT_SELECTFILE_TITLE = "SelectFile.Title";
		public const string WIZIMPORT_SELECTDS_MSG = "SelectDS.Msg";
		public const string WIZIMPORT_SELECTDS_TITLE = "SelectDS.Title";
		public const string WIZIMPORT_SELECTDATA_MSG = "SelectData.Msg";
		public const string WIZIMPORT_SELECTDATA_TITLE = "SelectData.Title";
		/// <summary>
		/// Equal in value to WIZEXPORT_CONFIRMEXIT_MSG and WIZLOADDATASOURCES_CONFIRMEXIT_MSG.
		/// </summary>
		public const string WIZIMPORT_CONFIRMEXIT_MSG = "ConfirmExit.Msg";
		public const string WIZIMPORT_CONFIRMEXIT_TITLE = "ConfirmExit.Title";
		public const string WIZIMPORT_PROGRESS = "Progress";
		public const string WIZIMPORT_SELECTDATASOURCE_MSG = "SelectDataSource.Msg";

		// Load Global Data Sources wizard resources
		public const string WIZLOADDATASOURCES_CONFIRMEXIT_MSG = "ConfirmExit.Msg";
		public const string WIZLOADDATASOURCES_CONFIRMEXIT_TITLE = "ConfirmExit.Title";
		/// <summary>
		/// Equal in value to WIZIMPORT_FILENAME; only the category distinguishes them.
		/// </summary>
		public const string WIZLOADDATASOURCES_FILENAME = "FileName";

		// Modify Attribute keys resources
		public const string WIZMODIFYKEY_NAMENULL = "NameNull";
		public const string WIZMODIFYKEY_ENTITYENABLED = "EntityEnabled";
		public const string WIZMODIFYKEY_KEYSNOTUPDATED_MSG = "KeysNotUpdated.Msg";
		public const string WIZMODIFYKEY_KEYSNOTUPDATED_TITLE = "KeysNotUpdated.Title";

		// New Global Data Sources wizard resources
		public const string WIZNEWDATASOURCE_NEWDS_TITLE = "NewDS.Title";
		public const string WIZNEWDATASOURCE_NEWDS_SUBTITLE = "NewDS.SubTitle";
		public const string WIZNEWDATASOURCE_MODIFYDS_TITLE = "ModifyDS.Title";
		public const string WIZNEWDATASOURCE_MODIFYDS_SUBTITLE = "ModifyDS.SubTitle";
		/// <summary>
		/// "Error" is also the value of FRMAGENTACTIVITIES_ERROR, FRMDATASOURCES_ERROR and
		/// FRMAGENTDATASOURCES_ERROR.
		/// </summary>
		public const string WIZNEWDATASOURCE_ERROR = "Error";

		//wizTrafficcacheProperties resources
		public const string WIZTRAFFICCACHEPROPERTIES_FILE = "File";
		public const string WIZTRAFFICCACHEPROPERTIES_UPDATE = "Update";

		//wizSelectGroup resources
		public const string WIZSELECTGROUP_SELECTGROUPMSG = "SelectGroupMsg";

		// frmAbout resources
		public const string FRMABOUT_VERSION = "rsVersion";
		public const string FRMABOUT_ABOUT = "rsAbout";
		public const string FRMABOUT_NOTCONNECTED = "NotConnected";
		public const string FRMABOUT_ENTERPRISER_SERVER = "EnterpriseServer";
		public const string FRMABOUT_WEB_SERVER = "WebServer";
		public const string FRMABOUT_UNKNOWN_SERVER = "UnknownServer";

		// frmLogin resources
		public const string FRMLOGIN_LHEADER_LDAP_TEXT = "lHeader.LDAP.Text";
		public const string FRMLOGIN_LTEXT_LDAP_TEXT = "lText.LDAP.Text";
		public const string FRMLOGIN_ROLEFOUND = "RoleFound";
		public const string FRMLOGIN_ROLENOTFOUND = "RoleNotFound";
		public const string FRMLOGIN_EMPTYUID_MSG = "EmptyUID.Msg";
		public const string FRMLOGIN_EMPTYUID_TITLE = "EmptyUID.Title";
		public const string FRMLOGIN_CONFIGERROR_MSG = "ConfigError.Msg";
		public const string FRMLOGIN_CONFIGERROR_TITLE = "ConfigError.Title";
		public const string FRMLOGIN_SERVERNOTCONFIGURED = "ServerNotConfigured";
		public const string FRMLOGIN_SERVERCONFIGURED = "ServerConfigured";
		public const string FRMLOGIN_LOGONCANCELED = "LogonCanceled";
		public const string FRMLOGIN_SERVERNAME = "ServerName";
		public const string FRMLOGIN_REQROLENOTFOUND = "ReqRoleNotFound";
		public const string FRMLOGIN_NOTAUTH = "NotAuthorized";
		public const string FRMLOGIN_NOWMUSER = "NoWMUserInfo";
		public const string FRMLOGIN_NOSERVERFOUND = "NoServerFound";
		public const string FRMLOGIN_NOPRIVILEGE = "NoPrivileges";
		public const string FRMLOGIN_LDAPLOGONERROR_MSG = "LDAPLogonError.Msg";
		/// <summary>
		/// A second logon error text with its own key; it shares the LDAPLogonError.Title caption
		/// key below rather than having its own title.
		/// </summary>
		public const string FRMLOGIN_LDAPLOGONERROR2_MSG = "LDAPLogonError2.Msg";
		public const string FRMLOGIN_LDAPLOGONERROR_TITLE = "LDAPLogonError.Title";
		public const string FRMLOGIN_BADPATH_MSG = "BadPath.Msg";
		public const string FRMLOGIN_BADPATH_TITLE = "BadPath.Title";

		//ServerLogon resources
		public const string SERVERLOGON_CONFIGERROR_MSG = "ConfigError.Msg";
		public const string SERVERLOGON_CONFIGERROR_TITLE = "ConfigError.Title";
		public const string SERVERLOGON_VERSIONERROR_MSG = "VersionError.Msg";
		public const string SERVERLOGON_VERSIONERROR_TITLE = "VersionError.Title";

		// frmMain resources
		public const string FRMMAIN_NOTIMPLEMENTED = "NotImplemented";
		public const string FRMMAIN_ITEMCATEGORY_MSG = "ItemCategory.Msg";
		public const string FRMMAIN_NOTCONNECTED_MSG = "NotConnected.Msg";
		public const string FRMMAIN_NOTCONNECTED2_MSG = "NotConnected2.Msg";
		public const string FRMMAIN_CONNECTED_MSG = "Connected.Msg";
		public const string FRMMAIN_CONNECTIONFAILED_MSG = "ConnectionFailed.Msg";
		public const string FRMMAIN_CONNECTIONCANCELED_MSG = "ConnectionCanceled.Msg";
		public const string FRMMAIN_STATUSMESSAGE_TITLE = "StatusMessage.Title";

		// frmSecurityRoles resources
		public const string FRMSECURITYROLES_COLHEADROLESNAME_TEXT = "colHeadRolesName.Text";
		public const string FRMSECURITYROLES_COLHEADROLESSYSDEFINED_TEXT = "colHeadRolesSysDefined.Text";
		public const string FRMSECURITYROLES_COLHEADROLESDESCRIPTION_TEXT = "colHeadRolesDescription.Text";
		public const string FRMSECURITYROLES_NEWROLE_TITLE = "NewRole.Title";
		public const string FRMSECURITYROLES_NEWROLE_LABEL = "NewRole.Label";
		public const string FRMSECURITYROLES_NEWROLE_VALUE = "NewRole.Value";
		public const string FRMSECURITYROLES_ROLENOTADDED = "RoleNotAdded";
		public const string FRMSECURITYROLES_ROLENOTDELETED = "RoleNotDeleted";
		/// <summary>
		/// The only .Msg key in this group with no matching .Title constant.
		/// </summary>
		public const string FRMSECURITYROLES_SELECTDELETE_MSG = "SelectDelete.Msg";

		// frmSecurity resources
		public const string FRMSECURITY_COLHEADUSERNAME_TEXT = "colHeadUserName.Text";
		public const string FRMSECURITY_COLHEADUSERFULLNAME_TEXT = "colHeadUserFullName.Text";
		public const string FRMSECURITY_COLHEADUSEREMAIL_TEXT = "colHeadUserEmail.Text";
		public const string FRMSECURITY_COLHEADGROUPNAME_TEXT = "colHeadGroupName.Text";
		public const string FRMSECURITY_COLHEADGROUPSYSDEFINED_TEXT = "colHeadGroupSysDefined.Text";
		public const string FRMSECURITY_COLHEADROLESNAME_TEXT = "colHeadRolesName.Text";
		public const string FRMSECURITY_COLHEADROLESSYSDEFINED_TEXT = "colHeadRolesSysDefined.Text";
		public const string FRMSECURITY_COLHEADROLESDESCRIPTION_TEXT = "colHeadRolesDescription.Text";

		// frmInstanceSecurity resources
		public const string FRMINSTANCESECURITY_COLHEADGROUPNAME_TEXT = "colHeadGroupName.Text";
		public const string FRMINSTANCESECURITY_COLHEADGROUPSYSDEFINED_TEXT = "colHeadGroupSysDefined.Text";

		// frmSecurityCopy resources
		public const string FRMSECURITYCOPY_COLHEADUSERNAME_TEXT = "colHeadUserName.Text";
		public const string FRMSECURITYCOPY_COLHEADUSERFULLNAME_TEXT = "colHeadUserFullName.Text";
		public const string FRMSECURITYCOPY_COLHEADUSEREMAIL_TEXT = "colHeadUserEmail.Text";
		/// <summary>
		/// Same value as FRMSECURITYSERVERS_COLHEADSERVERNAME_TEXT.
		/// </summary>
		public const string FRMSECURITYCOPY_COLHEADSERVERNAME_TEXT = "colHeadServerName.Text";

		// frmSecurityServers resources
		public const string FRMSECURITYSERVERS_COLHEADUSERNAME_TEXT = "colHeadUserName.Text";
		public const string FRMSECURITYSERVERS_COLHEADUSERFULLNAME_TEXT = "colHeadUserFullName.Text";
		public const string FRMSECURITYSERVERS_COLHEADUSEREMAIL_TEXT = "colHeadUserEmail.Text";
		public const string FRMSECURITYSERVERS_COLHEADUSERSERVER_TEXT = "colHeadUserServer.Text";
		public const string FRMSECURITYSERVERS_COLHEADSERVERNAME_TEXT = "colHeadServerName.Text";
		public const string FRMSECURITYSERVERS_COLHEADSERVERCOUNT_TEXT = "colHeadServerCount.Text";
		public const string FRMSECURITYSERVERS_COLHEADGROUPNAME_TEXT = "colHeadGroupName.Text";
		public const string FRMSECURITYSERVERS_COLHEADGROUPSYSDEFINED_TEXT = "colHeadGroupSysDefined.Text";
		public const string FRMSECURITYSERVERS_COLHEADROLESNAME_TEXT = "colHeadRolesName.Text";
		public const string FRMSECURITYSERVERS_COLHEADROLESSYSDEFINED_TEXT = "colHeadRolesSysDefined.Text";
		public const string FRMSECURITYSERVERS_COLHEADROLESDESCRIPTION_TEXT = "colHeadRolesDescription.Text";

		// wizAddUser resources
		public const string WIZADDUSER_ENTERUSERINFO_MSG = "EnterUserInfo.Msg";
		public const string WIZADDUSER_SELECTDEFAULTGROUP_MSG = "SelectDefaultGroup.Msg";
		public const string WIZADDUSER_SELECTDEFAULTGROUP_TITLE = "SelectDefaultGroup.Title";
		public const string WIZADDUSER_SELECTDEFAULTROLE_MSG = "SelectDefaultRole.Msg";
		public const string WIZADDUSER_SELECTDEFAULTROLE_TITLE = "SelectDefaultRole.Title";

		// frmAgentActivties resources
		public const string FRMAGENTACTIVITIES_ERROR = "Error";

		// frmDatasources resources
		public const string FRMDATASOURCES_ERROR = "Error";
		/// <summary>
		/// These keys are written in upper case with underscores; because lookup is case-sensitive
		/// the resource entries must match that casing exactly.
		/// </summary>
		public const string FRMDATASOURCES_TITLE_GLOBAL_DS_EDITOR = "TITLE_GLOBAL_DS_EDITOR";
		public const string FRMDATASOURCES_TITLE_REMOTE_DS_EDITOR = "TITLE_REMOTE_DS_EDITOR";
		public const string FRMDATASOURCES_TT_GLOBAL_ADD_DS = "TT_GLOBAL_ADD_DS";
		public const string FRMDATASOURCES_TT_GLOBAL_DELETE_DS = "TT_GLOBAL_DELETE_DS";
		public const string FRMDATASOURCES_TT_REMOTE_ADD_DS = "TT_REMOTE_ADD_DS";
		public const string FRMDATASOURCES_TT_REMOTE_DELETE_DS = "TT_REMOTE_DELETE_DS";
		public const string FRMDATASOURCES_WARNING_MSG = "Warning.Msg";
		public const string FRMDATASOURCES_WARNING_TITLE = "Warning.Title";
		/// <summary>
		/// Two numbered keys with ".1" and ".2" suffixes; they are separate resource entries, not
		/// parts of one value.
		/// </summary>
		public const string FRMDATASOURCES_UNDELETE_1 = "Undelete.1";
		public const string FRMDATASOURCES_UNDELETE_2 = "Undelete.2";
		public const string FRMDATASOURCES_ADDREMOTEDS_ERROR = "AddRemoteDS.Error";

		/// <summary>
		/// The four testing state keys have no .Msg suffix; a caller fetches each whole text under
		/// the category.
		/// </summary>
		public const string FRMDATASOURCES_UNTESTED = "Untested";
		public const string FRMDATASOURCES_TESTING_STARTED = "TestingStarted";
		public const string FRMDATASOURCES_TESTING_PASSED = "TestingPassed";
		public const string FRMDATASOURCES_TESTING_FAILED = "TestingFailed";
		public const string FRMDATASOURCES_CONNECTION_FAILED = "ConnectionFailed";
		/// <summary>
		/// Like the other .Msg/.Title pairs, the update error and delete keys are meant to be
		/// fetched twice with the same category, once for body and once for caption.
		/// </summary>
		public const string FRMDATASOURCES_UPDATE_ERROR_MSG = "UpdateError.Msg";
		public const string FRMDATASOURCES_UPDATE_ERROR_TITLE = "UpdateError.Title";
		public const string FRMDATASOURCES_DELETE_MSG = "Delete.Msg";
		public const string FRMDATASOURCES_DELETE_TITLE = "Delete.Title";

		// frmLdapUsers resources
		public const string FRMLDAPUSERS_COLHEADUSERNAME_TEXT = "colHeadUserName.Text";
		public const string FRMLDAPUSERS_COLHEADUSERFULLNAME_TEXT = "colHeadUserFullName.Text";
		public const string FRMLDAPUSERS_COLHEADUSEREMAIL_TEXT = "colHeadUserEmail.Text";
		public const string FRMLDAPUSERS_CONFIRMDELETE_MSG = "ConfirmDelete.Msg";
		public const string FRMLDAPUSERS_CONFIRMDELETE_TITLE = "ConfirmDelete.Title";

		// wizLDAPUser resources
		public const string WIZNEWLDAPUSER_ERRORCONFIRMPASSWORD_MSG = "ErrorConfirmPassword.Msg";
		public const string WIZNEWLDAPUSER_ERRORCONFIRMPASSWORD_TITLE = "ErrorConfirmPassword.Title";

		// frmPasswordEditor resources
		public const string PASSWORDEDITOR_PASSWORD = "Password";
		public const string PASSWORDEDITOR_ENTERPWD = "EnterPassword";
		public const string PASSWORDEDITOR_ENTERPWDAGAIN = "EnterPasswordAgain";
		public const string PASSWORDEDITOR_PASSWORDERROR = "PasswordError";
		public const string PASSWORDEDITOR_ERROR_ZEROLENGTH = "ErrorZeroLength";
		public const string PASSWORDEDITOR_ERROR_NOTTHESAME = "ErrorNotTheSame";

		// frmSearch resources
		public const string FRMSEARCH_EMPTYSEARCHTEXT_MSG = "EmptySearchText.Msg";
		public const string FRMSEARCH_EMPTYSEARCHTEXT_TITLE = "EmptySearchText.Title";
		public const string FRMSEARCH_SEARCHSTRINGNOTFOUND = "SearchStringNotFound";

		// frmEquivalentMap resources
		public const string FRMEQUIVMAP_RENAME_MVGROUP_TITLE = "RenameMVGroupTitle";
		public const string FRMEQUIVMAP_RENAME_MVGROUP_LABEL = "RenameMVGroupLabel";
		public const string FRMEQUIVMAP_DELETE_MVGROUP_WARNING = "DeleteMVGroupWarning";
		public const string FRMEQUIVMAP_DELETE_MVGROUP_TITLE = "DeleteMVGroupTitle";

		/// <summary>
		/// Plain ids with no suffix, unlike the rename and delete keys above that end in Title,
		/// Label or Warning.
		/// </summary>
		public const string FRMEQUIVMAP_NOMODULEVERSION = "NoModuleVersion";
		public const string FRMEQUIVMAP_NOSERVERENTITIES = "NoServerEntities";

		public const string FRMEQUIVMAP_ENTITY_DELETENOTALLOWED = "EntityDeleteNotAllowed";
		public const string FRMEQUIVMAP_ENTITY_DE_RENAMENOTALLOWED = "DefinedEntityRenameNotAllowed";
		public const string FRMEQUIVMAP_ENTITY_NAMECHANGED = "EntityNameChanged";
		public const string FRMEQUIVMAP_ENTITY_MAPPINGCHANGED = "EntityMappingChanged";
		public const string FRMEQUIVMAP_FIELD_LDM_NOTALLOWED = "FieldLDM.NotAllowed";
		/// <summary>
		/// This value holds two inner dots; the whole string, dots included, becomes the tail of
		/// the key after the category.
		/// </summary>
		public const string FRMEQUIVMAP_FIELD_PK_DDF_RENAMENOTALLOWED = "PK.DDF.RenameNotAllowed";
		public const string FRMEQUIVMAP_FIELD_NAMECHANGED = "FieldNameChanged";
		public const string FRMEQUIVMAP_FIELD_MAPPINGCHANGED = "FieldMappingChanged";
		public const string FRMEQUIVMAP_NAMEEXISTSERROR_MSG = "NameExistsError.Msg";
		/// <summary>
		/// The resource key used is this string value, so the spelling in the constant's name plays
		/// no part in the lookup.
		/// </summary>
		public const string FRMEQUIVMAP_NAMELENGHTERROR_MSG = "NameLengthError.Msg";
		public const string FRMEQUIVMAP_RENAMEERROR_TITLE = "RenameError.Title";
		/// <summary>
		/// Each confirmation below is a .Msg/.Title pair, one for names and one for mappings of
		/// entities and of fields.
		/// </summary>
		public const string FRMEQUIVMAP_CONFIRMNAMECHANGED_MSG = "ConfirmNameChange.Msg";
		public const string FRMEQUIVMAP_CONFIRMNAMECHANGED_TITLE = "ConfirmNameChange.Title";
		public const string FRMEQUIVMAP_CONFIRMENTITYMAPPINGCHANGED_MSG = "ConfirmEntityMappingChange.Msg";
		public const string FRMEQUIVMAP_CONFIRMENTITYMAPPINGCHANGED_TITLE = "ConfirmEntityMappingChange.Title";
		public const string FRMEQUIVMAP_CONFIRMFIELDNAMECHANGED_MSG = "ConfirmFieldNameChange.Msg";
		public const string FRMEQUIVMAP_CONFIRMFIELDNAMECHANGED_TITLE = "ConfirmFieldNameChange.Title";
		public const string FRMEQUIVMAP_CONFIRMFIELDMAPPINGCHANGED_MSG = "ConfirmFieldMappingChange.Msg";
		public const string FRMEQUIVMAP_CONFIRMFIELDMAPPINGCHANGED_TITLE = "ConfirmFieldMappingChange.Title";
		public const string FRMEQUIVMAP_FIELD_DELETEERROR = "FieldDeleteError";
		public const string FRMEQUIVMAP_ENTITY_DELETE_WARNING = "EntityDelete.Warning";
		public const string FRMEQUIVMAP_ENTITY_DELETE_TITLE = "EntityDelete.Title";

		/// <summary>
		/// Warning keys here pair with a .Title key only for ModifyEntityKeys; the two EntityIs
		/// warnings have no title key of their own.
		/// </summary>
		public const string FRMEQUIVMAP_ENTITY_MODIFYKEYS_WARNING = "ModifyEntityKeys.Warning";
		public const string FRMEQUIVMAP_ENTITY_MODIFYKEYS_TITLE = "ModifyEntityKeys.Title";
		public const string FRMEQUIVMAP_ENTITY_ISENABLED_WARNING = "EntityIsEnabled.Warning";
		public const string FRMEQUIVMAP_ENTITY_ISDEFINED_WARNING = "EntityIsDefined.Warning";
		
		public const string FRMEQUIVMAP_NOTANENTITY_MSG = "NotAnEntity.Msg";
		/// <summary>
		/// The value contains an underscore before ".Msg", and must appear in the resources spelled
		/// exactly so.
		/// </summary>
		public const string FRMEQUIVMAP_ENTITY_SELECT_MSG = "Entity_Select.Msg";
		/// <summary>
		/// Repository creation and destruction keys each have a Title plus a status or warning
		/// text.
		/// </summary>
		public const string FRMEQUIVMAP_DR_NOT_CREATED = "RepositoryNotCreated";
		public const string FRMEQUIVMAP_CREATE_DR_TITLE = "CreateDataRepository.Title";
		public const string FRMEQUIVMAP_DR_ALREADY_CREATED = "DataRepositoryAlreadyCreated";
		public const string FRMEQUIVMAP_ENTITY_NONPARENTKEYS_EXISTS = "EntityNonParentKeysExists";

		public const string FRMEQUIVMAP_DESTROY_DR_TITLE = "DestroyDataRepository.Title";
		public const string FRMEQUIVMAP_DR_ALREADY_DESTROYED = "DataRepositoryAlreadyDestroyed";
		public const string FRMEQUIVMAP_DESTROY_DR_WARNING = "DestroyDataRepository.Warning";

		// frmEquivalentMap resources for EnableEntityCaching (clsEnterpriseData)
		public const string FRMEQUIVMAP_ENABLEENTITYCACHING_TITLE = "EnableEntityCaching.Title";
		/// <summary>
		/// Enable and disable caching groups below each follow the same scheme: a Title key, a Msg
		/// key, and for single entities or fields an Error or Warning key.
		/// </summary>
		public const string FRMEQUIVMAP_ENABLEENTITYCACHING_MSG = "EnableEntityCaching.Msg";
		public const string FRMEQUIVMAP_ENABLEENTITYFIELDS_MSG = "EnableEntityFields.Msg";
		public const string FRMEQUIVMAP_ENABLEENTITY_ERROR = "EnableEntity.Error";
		// frmEquivalentMap resources for EnableFieldCaching (clsEnterpriseData)
		public const string FRMEQUIVMAP_ENABLEFIELDCACHING_TITLE = "EnableFieldCaching.Title";
		public const string FRMEQUIVMAP_ENABLEFIELDCACHING_MSG = "EnableFieldCaching.Msg";
		public const string FRMEQUIVMAP_ENABLEFIELD_ERROR = "EnableField.Error";
		// frmEquivalentMap resources for EnableEntityFieldCaching (clsEnterpriseData)
		public const string FRMEQUIVMAP_ENABLEENTITYFIELD_TITLE = "EnableEntityFieldCaching.Title";
		public const string FRMEQUIVMAP_ENABLEENTITYFIELD_MSG = "EnableEntityFieldCaching.Msg";


		// frmEquivalentMap resources for DisableEntityCaching (clsEnterpriseData)
		public const string FRMEQUIVMAP_DISABLEENTITYCACHING_TITLE = "DisableEntityCaching.Title";
		public const string FRMEQUIVMAP_DISABLEENTITYCACHING_MSG = "DisableEntityCaching.Msg";
		public const string FRMEQUIVMAP_DISABLEENTITYCACHING_ERROR = "DisableEntityCaching.Error";
		public const string FRMEQUIVMAP_DISABLEENTITYCACHING_WARNING = "DisableEntityCaching.Warning";

		// frmEquivalentMap resources for DisableFieldCaching (clsEnterpriseData)
		public const string FRMEQUIVMAP_DISABLEFIELDCACHING_TITLE = "DisableFieldCaching.Title";
		public const string FRMEQUIVMAP_DISABLEFIELDCACHING_MSG = "DisableFieldCaching.Msg";
		public const string FRMEQUIVMAP_DISABLEFIELDCACHING_ERROR = "DisableFieldCaching.Error";
		public const string FRMEQUIVMAP_DISABLEFIELDCACHING_WARNING = "DisableFieldCaching.Warning";

		// frmEquivalentMap resources for DisableEntityFieldCaching (clsEnterpriseData)
		public const string FRMEQUIVMAP_DISABLEENTITYFIELD_TITLE = "DisableEntityFieldCaching.Title";
		public const string FRMEQUIVMAP_DISABLEENTITYFIELD_MSG = "DisableEntityFieldCaching.Msg";
		
		// frmEquivalentMap resources for EnableDisableFieldCaching (clsEnterpriseData)
		public const string FRMEQUIVMAP_ENABLE_DISABLE_ENTITY_FIELD_TITLE = "EnableDisableEntityField.Title";
		public const string FRMEQUIVMAP_ENABLE_DISABLE_ENTITY_FIELD_MSG = "EnableDisableEntityField.Msg";

		// status bar resource strings
		public const string FRMEQUIVMAP_STATUSMSG_EDITENTITYMAPPING = "StatusMsgEditEntityMapping";
		public const string FRMEQUIVMAP_STATUSMSG_EDITFIELDMAPPING = "StatusMsgEditFieldMapping";
		public const string FRMEQUIVMAP_STATUSMSG_EDITENTITYNAME = "StatusMsgEditEntityName";
		public const string FRMEQUIVMAP_STATUSMSG_EDITFIELDNAME = "StatusMsgEditFieldName";
		public const string FRMEQUIVMAP_CHANGEITEM_MSG = "ChangeItem.Msg";

		// frmAgentDatasources resources
		public const string FRMAGENTDATASOURCES_COLBLACKOUT1START_TEXT = "colBlackout1Start.Text";
		public const string FRMAGENTDATASOURCES_COLBLACKOUT1END_TEXT = "colBlackout1End.Text";
		public const string FRMAGENTDATASOURCES_COLBLACKOUT2START_TEXT = "colBlackout2Start.Text";
		public const string FRMAGENTDATASOURCES_COLBLACKOUT2END_TEXT = "colBlackout2End.Text";
		public const string FRMAGENTDATASOURCES_COLRETRYCOUNT_TEXT = "colRetryCount.Text";
		public const string FRMAGENTDATASOURCES_COLRETRYDELAY_TEXT = "colRetryDelay.Text";
		public const string FRMAGENTDATASOURCES_COLRETRYDELAYFACTOR_TEXT = "colRetryDelayFactor.Text";
		public const string FRMAGENTDATASOURCES_COLSCHEDULEPERIOD_TEXT = "colSchedulePeriod.Text";
		public const string FRMAGENTDATASOURCES_SERVERNOTCONNECTED = "ServerNotConnected";
		public const string FRMAGENTDATASOURCES_LOADINGDATA = "LoadingData";
		public const string FRMAGENTDATASOURCES_SERVER = "Server";
		/// <summary>
		/// "Server2" is a separate entry from "Server", not a variant selected by any code here.
		/// </summary>
		public const string FRMAGENTDATASOURCES_SERVER2 = "Server2";
		public const string FRMAGENTDATASOURCES_AGENTTYPES = "AgentTypes";
		public const string FRMAGENTDATASOURCES_REMOTEDATASOURCES = "RemoteDatasources";
		public const string FRMAGENTDATASOURCES_NODATASOURCES = "NoDatasources";
		public const string FRMAGENTDATASOURCES_NODSAGENTS = "NoDSAgents";
		public const string FRMAGENTDATASOURCES_NOAGENTTYPES = "NoAgentTypes";
		public const string FRMAGENTDATASOURCES_ERROR = "Error";
		public const string FRMAGENTDATASOURCES_UPDATEERROR = "UpdateError";
		public const string FRMAGENTDATASOURCES_AGENTSTATISTICSNOTPROCESSED = "AgentStatisticsNotProcessed";
		/// <summary>
		/// The two "Equals" keys and "Data" are plain ids looked up whole under the category.
		/// </summary>
		public const string FRMAGENTDATASOURCES_AGENTEQUALS = "AgentEquals";
		public const string FRMAGENTDATASOURCES_DSEQUALS = "DSEquals";
		public const string FRMAGENTDATASOURCES_DATA = "Data";

		// frmNotify resources
		public const string FRMNOTIFY_MESSAGE = "Message";

		// frmEntityData resources
		public const string FRMENTITYDATAEDITOR_LOADINSTANCE_MSG = "LoadInstance.Msg";
		public const string FRMENTITYDATAEDITOR_NOINSTANCEDATA_MSG = "NoInstanceData.Msg";
		public const string FRMENTITYDATAEDITOR_LOADINSTANCEDATA = "LoadInstanceData";
		public const string FRMENTITYDATAEDITOR_CONFIRMSAVE_MSG = "ConfirmSave.Msg";
		public const string FRMENTITYDATAEDITOR_CONFIRMSAVE_TITLE = "ConfirmSave.Title";
		public const string FRMENTITYDATAEDITOR_PASTEROW_STATUSMSG = "PasteRowStatusMsg";
		public const string FRMENTITYDATAEDITOR_PASTEROW_ERROR = "PasteRowError";
		public const string FRMENTITYDATAEDITOR_COPYDATAACTIONERROR = "CopyDataActionError";
		public const string FRMENTITYDATAEDITOR_DATACHANGEERROR_TITLE = "DataChangeError.Title";

		//frmTransmit resources
		public const string FRMTRANSMIT_TRANSMITTOOLTIPTEXT = "TransmitToolTipText";
		public const string FRMTRANSMIT_TRANSMITGROUPBOXTEXT = "TransmitGroupBoxText";
		public const string FRMTRANSMIT_DELETELOGS_MSG = "DeleteLogs.Msg";
		public const string FRMTRANSMIT_DELETELOGS_TITLE = "DeleteLogs.Title";
		public const string FRMTRANSMIT_OPENLOGS_MSG = "OpenLogs.Msg";
		public const string FRMTRANSMIT_OPENLOGS_TITLE = "OpenLogs.Title";
		public const string FRMTRANSMIT_OPENEXPORTFILE_TITLE = "OpenExportFile.Title";
		public const string FRMTRANSMIT_OPENEXPORTFILE_MSG = "OpenExportFile.Msg";
		public const string FRMTRANSMIT_OPENEXPORTFILE_WAITMSG = "OpenExportFileWait.Msg";

		// resource manager and constructor
		static System.Resources.ResourceManager _rm;

		/// <summary>
		/// Build a (opaque) object that is used by the Messages.GetString() and Messages.GetObject methods.
		/// </summary>
		static Messages()
		{
			// Reads the resources named "IxveMex.eADMIT.Common.Resources.Messages" from the
			// assembly that defines Constants, so that resource set must be embedded in that same
			// assembly for lookups to succeed.
			_rm = new System.Resources.ResourceManager("IxveMex.eADMIT.Common.Resources.Messages", System.Reflection.Assembly.GetAssembly(typeof(Constants)));
		}

		/// <summary>
		/// Private so no instance is made outside the class; every member used by callers is
		/// static.
		/// </summary>
		private Messages()
		{
		}
		
		/// <summary>
		/// The GetString() method gets the resource corresponding
		/// to the CATEGORY/MESSAGEID pair passed in.
		/// </summary>
		/// <param name="Category">Category indicating the functional area or class where message is used</param>
		/// <param name="MessageID">Identifier of correct message in the resource file</param>
		/// <returns>string</returns>
		public static string GetString(string Category, string MessageID)
		{
			// Defaults SuppressErrors to true, so this overload never throws from the lookup and
			// instead returns an error text naming the key.
			return GetString(Category, MessageID, true);
		}
		/// <summary>
		/// The GetString() method gets the resource corresponding
		/// to the CATEGORY/MESSAGEID pair passed in.
		/// </summary>
		/// <param name="Category">Category indicating the functional area or class where message is used</param>
		/// <param name="MessageID">Identifier of correct message in the resource file</param>
		/// <param name="SuppressErrors">suppress Exceptions and return Error message instead</param>
		/// <returns>string</returns>
		public static string GetString(string Category, string MessageID, bool SuppressErrors)
		{
			// A null Category or MessageID becomes an empty string, so a null still yields a key
			// such as ".EmptyUID.Msg" instead of failing while building it.
			string c = Category != null ? Category : "";
			string m = MessageID != null ? MessageID : "";
			// Joins the two parts with one dot; for Category "Cat" and MessageID "EmptyUID.Msg"
			// the key is "Cat.EmptyUID.Msg".
			string r = string.Format("{0}.{1}", c, m);

			try
			{
				// ResourceManager.GetString uses the current UI culture and returns null when the
				// key is absent from an otherwise readable resource set, so a missing key returns
				// null rather than the error text below.
				return _rm.GetString(r);
			}
			catch
			{
				// The bare catch takes every exception; with SuppressErrors true the caller gets a
				// readable text containing the full key, otherwise throw; rethrows the original
				// exception with its stack trace.
				if (SuppressErrors)
					return string.Format("Error getting resource string {0}", r);
				else
					throw;
			}
		}


		/// <summary>
		/// The GetObject() method gets the resource corresponding
		/// to the CATEGORY/MESSAGEID pair passed in.
		/// </summary>
		/// <param name="Category">Category indicating the functional area or class where message is used</param>
		/// <param name="MessageID">Identifier of correct message in the resource file</param>
		/// <returns>object</returns>
		public static object GetObject(string Category, string MessageID)
		{
			// Defaults SuppressErrors to true, matching the two-argument GetString overload.
			return GetObject(Category, MessageID, true);
		}
		/// <summary>
		/// The GetObject() method gets the resource corresponding
		/// to the CATEGORY/MESSAGEID pair passed in.
		/// </summary>
		/// <param name="Category">Category indicating the functional area or class where message is used</param>
		/// <param name="MessageID">Identifier of correct message in the resource file</param>
		/// <param name="SuppressErrors">suppress Exceptions and return Error message instead</param>
		/// <returns>object</returns>
		public static object GetObject(string Category, string MessageID, bool SuppressErrors)
		{
			string c = Category != null ? Category : "";
			string m = MessageID != null ? MessageID : "";
			// Builds the key exactly as GetString does, so both methods read the same entry for
			// the same Category and MessageID.
			string r = string.Format("{0}.{1}", c, m);

			try
			{
				// Returns the resource as stored, which may be a string or another type; like
				// GetString it returns null for an absent key.
				return _rm.GetObject(r);
			}
			catch
			{
				// On a suppressed failure the result is a string even though the method returns
				// object, so callers casting to another type must allow for a string coming back.
				if (SuppressErrors)
					return string.Format("Error getting resource string {0}", r);
				else
					throw;
			}
		}
	} // messages
}
