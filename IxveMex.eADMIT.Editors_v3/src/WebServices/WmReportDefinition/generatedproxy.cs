namespace IxveMex.eADMIT.Editors_v3.WebServices.WmReportDefinition {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "8.0.50727.42")]
    [System.Xml.Serialization.SoapTypeAttribute("WmGroupBy", "http://soap.ixvemex.com/api/reportdef")]
    public class WmGroupBy {
        
        /// <remarks/>
        public WmReportFieldList fields;
        
        /// <remarks/>
        public WmGroupByTime groupByTime;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "8.0.50727.42")]
    [System.Xml.Serialization.SoapTypeAttribute("WmFilteredNHigh", "http://soap.ixvemex.com/api/reportdef")]
    public class WmFilteredNHigh {
        
        /// <remarks/>
        public float factor;
        
        /// <remarks/>
        public WmApiField field;
        
        /// <remarks/>
        public int filterCount;
        
        /// <remarks/>
        public int frequencyId;
        
        /// <remarks/>
        public int maximum;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "8.0.50727.42")]
    [System.Xml.Serialization.SoapTypeAttribute("WmDateTimeScopeTimeSlice", "http://soap.ixvemex.com/api/reportdef")]
    public class WmDateTimeScopeTimeSlice {
        
        /// <remarks/>
        public System.DateTime date;
        
        /// <remarks/>
        public int firstSeconds;
        
        /// <remarks/>
        public int lastSeconds;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "8.0.50727.42")]
    [System.Xml.Serialization.SoapTypeAttribute("WmDateTimeScope", "http://soap.ixvemex.com/api/reportdef")]
    public class WmDateTimeScope {
        
        /// <remarks/>
        public bool calendar;
        
        /// <remarks/>
        public int dtPeriod;
        
        /// <remarks/>
        public bool extendRange;
        
        /// <remarks/>
        public bool fridays;
        
        /// <remarks/>
        public bool holidaysOnly;
        
        /// <remarks/>
        public int howManyUnits;
        
        /// <remarks/>
        public bool includeCurrent;
        
        /// <remarks/>
        public bool includeHolidays;
        
        /// <remarks/>
        public bool includeWeekends;
        
        /// <remarks/>
        public bool mondays;
        
        /// <remarks/>
        public bool quickRange;
        
        /// <remarks/>
        public bool sameHoursEachDay;
        
        /// <remarks/>
        public bool saturdays;
        
        /// <remarks/>
        public string scopeType;
        
        /// <remarks/>
        public int startOfWeek;
        
        /// <remarks/>
        public bool sundays;
        
        /// <remarks/>
        public bool thursdays;
        
        /// <remarks/>
        public WmDateTimeScopeTimeSlice[] timeSlices;
        
        /// <remarks/>
        public string timeUnit;
        
        /// <remarks/>
        public bool tuesdays;
        
        /// <remarks/>
        public bool wednesdays;
        
        /// <remarks/>
        public bool weekendsOnly;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "8.0.50727.42")]
    [System.Xml.Serialization.SoapTypeAttribute("WmDataSourcePk", "http://soap.ixvemex.com/api/datasource")]
    public class WmDataSourcePk {
        
        /// <remarks/>
        public string name;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "8.0.50727.42")]
    [System.Xml.Serialization.SoapTypeAttribute("WmFilterExpRow", "http://soap.ixvemex.com/api/reportdef")]
    public class WmFilterExpRow {
        
        /// <remarks/>
        public WmCommonField field;
        
        /// <remarks/>
        public float @float;
        
        /// <remarks/>
        public int @int;
        
        /// <remarks/>
        public string logicalOp;
        
        /// <remarks/>
        public string @operator;
        
        /// <remarks/>
        public string @string;
        
        /// <remarks/>
        public string value;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "8.0.50727.42")]
    [System.Xml.Serialization.SoapTypeAttribute("WmFilterExpression", "http://soap.ixvemex.com/api/reportdef")]
    public class WmFilterExpression {
        
        /// <remarks/>
        public WmFilterExpRow[] expressionRows;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "8.0.50727.42")]
    [System.Xml.Serialization.SoapTypeAttribute("WmScheduleOptions", "http://soap.ixvemex.com/api/reportdef")]
    public class WmScheduleOptions {
        
        /// <remarks/>
        public string autoOrganize;
        
        /// <remarks/>
        public string description;
        
        /// <remarks/>
        public WmFolderKey folderPk;
        
        /// <remarks/>
        public int frequency;
        
        /// <remarks/>
        public bool isActive;
        
        /// <remarks/>
        public string periodicity;
        
        /// <remarks/>
        public string reportFolderPath;
        
        /// <remarks/>
        public string reportName;
        
        /// <remarks/>
        public WmFolderKey reportResultFolderPk;
        
        /// <remarks/>
        public string reportResultsPath;
        
        /// <remarks/>
        public string resultName;
        
        /// <remarks/>
        public string retrieveMode;
        
        /// <remarks/>
        public string runMode;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "8.0.50727.42")]
    [System.Xml.Serialization.SoapTypeAttribute("WmScheduleIncludeDays", "http://soap.ixvemex.com/api/reportdef")]
    public class WmScheduleIncludeDays {
        
        /// <remarks/>
        public bool includeAfterHolidays;
        
        /// <remarks/>
        public bool includeFridays;
        
        /// <remarks/>
        public bool includeHolidays;
        
        /// <remarks/>
        public bool includeMondays;
        
        /// <remarks/>
        public bool includeSaturdays;
        
        /// <remarks/>
        public bool includeSundays;
        
        /// <remarks/>
        public bool includeThursdays;
        
        /// <remarks/>
        public bool includeTuesdays;
        
        /// <remarks/>
        public bool includeWednesdays;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "8.0.50727.42")]
    [System.Xml.Serialization.SoapTypeAttribute("WmScheduleDateTimeScope", "http://soap.ixvemex.com/api/reportdef")]
    public class WmScheduleDateTimeScope {
        
        /// <remarks/>
        public System.DateTime finalDateTime;
        
        /// <remarks/>
        public System.DateTime firstDateTime;
        
        /// <remarks/>
        public int monthDay;
        
        /// <remarks/>
        public string tzRegion;
        
        /// <remarks/>
        public int week;
        
        /// <remarks/>
        public int weekDay;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "8.0.50727.42")]
    [System.Xml.Serialization.SoapTypeAttribute("UserACL", "http://soap.ixvemex.com/api/document")]
    public class UserACL {
        
        /// <remarks/>
        public bool read;
        
        /// <remarks/>
        public string userName;
        
        /// <remarks/>
        public bool write;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "8.0.50727.42")]
    [System.Xml.Serialization.SoapTypeAttribute("GroupACL", "http://soap.ixvemex.com/api/document")]
    public class GroupACL {
        
        /// <remarks/>
        public string groupName;
        
        /// <remarks/>
        public bool read;
        
        /// <remarks/>
        public bool write;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "8.0.50727.42")]
    [System.Xml.Serialization.SoapTypeAttribute("Permissions", "http://soap.ixvemex.com/api/document")]
    public class Permissions {
        
        /// <remarks/>
        public string defaultGroupName;
        
        /// <remarks/>
        public bool defaultGroupRead;
        
        /// <remarks/>
        public bool defaultGroupWrite;
        
        /// <remarks/>
        public bool defaultUserRead;
        
        /// <remarks/>
        public bool defaultUserWrite;
        
        /// <remarks/>
        public GroupACL[] groupACLs;
        
        /// <remarks/>
        public UserACL[] userACLs;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "8.0.50727.42")]
    [System.Xml.Serialization.SoapTypeAttribute("Folder", "http://soap.ixvemex.com/api/folder")]
    public class Folder : Document {
        
        /// <remarks/>
        public string description;
        
        /// <remarks/>
        public WmFolderKey folderPk;
        
        /// <remarks/>
        public bool inheritRetention;
        
        /// <remarks/>
        public bool retain;
        
        /// <remarks/>
        public int retainDays;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "8.0.50727.42")]
    [System.Xml.Serialization.SoapTypeAttribute("WmScheduleValue", "http://soap.ixvemex.com/api/reportdef")]
    public class WmScheduleValue : Document {
        
        /// <remarks/>
        public WmScheduleDateTimeScope dateTimeScope;
        
        /// <remarks/>
        public WmScheduleIncludeDays includes;
        
        /// <remarks/>
        public WmScheduleOptions options;
        
        /// <remarks/>
        public WmReportDefPk reportDefPk;
        
        /// <remarks/>
        public WmSchedulePk schedulePk;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "8.0.50727.42")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmEnterpriseEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmModuleVersionEntity))]
    [System.Xml.Serialization.SoapTypeAttribute("WmCommonEntity", "http://soap.ixvemex.com/api")]
    public class WmCommonEntity : WmApiEntity {
        
        /// <remarks/>
        public string imageKey;
        
        /// <remarks/>
        public string parentEntityName;
        
        /// <remarks/>
        public bool reportable;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "8.0.50727.42")]
    [System.Xml.Serialization.SoapTypeAttribute("WmModuleVersionEntity", "http://soap.ixvemex.com/api/mapping")]
    public class WmModuleVersionEntity : WmCommonEntity {
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "8.0.50727.42")]
    [System.Xml.Serialization.SoapTypeAttribute("WmEnterpriseEntity", "http://soap.ixvemex.com/api")]
    public class WmEnterpriseEntity : WmCommonEntity {
        
        /// <remarks/>
        public int dataFrequency;
        
        /// <remarks/>
        public bool defined;
        
        /// <remarks/>
        public bool enabled;
        
        /// <remarks/>
        public int retentionDays;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "8.0.50727.42")]
    [System.Xml.Serialization.SoapTypeAttribute("WmNonStoredBH", "http://soap.ixvemex.com/api/reportdef")]
    public class WmNonStoredBH : WmBusyHour {
        
        /// <remarks/>
        public WmCommonField field;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "8.0.50727.42")]
    [System.Xml.Serialization.SoapTypeAttribute("WmRemoteStoredBH", "http://soap.ixvemex.com/api/reportdef")]
    public class WmRemoteStoredBH : WmBusyHour {
        
        /// <remarks/>
        public int BHId;
        
        /// <remarks/>
        public string busyHourName;
        
        /// <remarks/>
        public int timeSlices;
    }
}

namespace IxveMex.eADMIT.Editors_v3 {
    public class WmDataSourceSessionService : IxveMex.eADMIT.Editors_v3.WebServices.WmDataSource.WmDataSourceSessionService {
        
        protected override System.Net.WebRequest GetWebRequest(System.Uri uri) {
            System.Net.HttpWebRequest webRequest = ((System.Net.HttpWebRequest)(base.GetWebRequest(uri)));
            return IxveMex.eADMIT.Common.WmWebServices.SetHttpRequestSettings(webRequest);
        }
    }
    
    public class WmLdapApiSessionService : IxveMex.eADMIT.Editors_v3.WebServices.WmLdapApi.WmLdapApiSessionService {
        
        protected override System.Net.WebRequest GetWebRequest(System.Uri uri) {
            System.Net.HttpWebRequest webRequest = ((System.Net.HttpWebRequest)(base.GetWebRequest(uri)));
            return IxveMex.eADMIT.Common.WmWebServices.SetHttpRequestSettings(webRequest);
        }
    }
    
    public class WmEnterpriseMappingSessionService : IxveMex.eADMIT.Editors_v3.WebServices.WmEnterpriseMapping.WmEnterpriseMappingSessionService {
        
        protected override System.Net.WebRequest GetWebRequest(System.Uri uri) {
            System.Net.HttpWebRequest webRequest = ((System.Net.HttpWebRequest)(base.GetWebRequest(uri)));
            return IxveMex.eADMIT.Common.WmWebServices.SetHttpRequestSettings(webRequest);
        }
    }
    
    public class WmHolidaySessionService : IxveMex.eADMIT.Editors_v3.WebServices.WmHoliday.WmHolidaySessionService {
        
        protected override System.Net.WebRequest GetWebRequest(System.Uri uri) {
            System.Net.HttpWebRequest webRequest = ((System.Net.HttpWebRequest)(base.GetWebRequest(uri)));
            return IxveMex.eADMIT.Common.WmWebServices.SetHttpRequestSettings(webRequest);
        }
    }
    
    public class WmAgentActivitySessionService : IxveMex.eADMIT.Editors_v3.WebServices.WmAgentActivity.WmAgentActivitySessionService {
        
        protected override System.Net.WebRequest GetWebRequest(System.Uri uri) {
            System.Net.HttpWebRequest webRequest = ((System.Net.HttpWebRequest)(base.GetWebRequest(uri)));
            return IxveMex.eADMIT.Common.WmWebServices.SetHttpRequestSettings(webRequest);
        }
    }
    
    public class WmMetaDataSessionService : IxveMex.eADMIT.Editors_v3.WebServices.WmMetaData.WmMetaDataSessionService {
        
        protected override System.Net.WebRequest GetWebRequest(System.Uri uri) {
            System.Net.HttpWebRequest webRequest = ((System.Net.HttpWebRequest)(base.GetWebRequest(uri)));
            return IxveMex.eADMIT.Common.WmWebServices.SetHttpRequestSettings(webRequest);
        }
    }
    
    public class WmMyProspectPageSessionService : IxveMex.eADMIT.Editors_v3.WebServices.WmMyProspectPage.WmMyProspectPageSessionService {
        
        protected override System.Net.WebRequest GetWebRequest(System.Uri uri) {
            System.Net.HttpWebRequest webRequest = ((System.Net.HttpWebRequest)(base.GetWebRequest(uri)));
            return IxveMex.eADMIT.Common.WmWebServices.SetHttpRequestSettings(webRequest);
        }
    }
    
    public class WmRemoteAutoDownloadSessionService : IxveMex.eADMIT.Editors_v3.WebServices.WmRemoteAutoDownload.WmRemoteAutoDownloadSessionService {
        
        protected override System.Net.WebRequest GetWebRequest(System.Uri uri) {
            System.Net.HttpWebRequest webRequest = ((System.Net.HttpWebRequest)(base.GetWebRequest(uri)));
            return IxveMex.eADMIT.Common.WmWebServices.SetHttpRequestSettings(webRequest);
        }
    }
    
    public class WmReportDefinitionSessionService : IxveMex.eADMIT.Editors_v3.WebServices.WmReportDefinition.WmReportDefinitionSessionService {
        
        protected override System.Net.WebRequest GetWebRequest(System.Uri uri) {
            System.Net.HttpWebRequest webRequest = ((System.Net.HttpWebRequest)(base.GetWebRequest(uri)));
            return IxveMex.eADMIT.Common.WmWebServices.SetHttpRequestSettings(webRequest);
        }
    }

    public class GroupLevelAccessManagerRemoteService : IxveMex.eADMIT.Editors_v3.WebServices.GroupLevelAccess.GroupLevelAccessManagerRemoteService {
        
        protected override System.Net.WebRequest GetWebRequest(System.Uri uri) {
            System.Net.HttpWebRequest webRequest = ((System.Net.HttpWebRequest)(base.GetWebRequest(uri)));
            return IxveMex.eADMIT.Common.WmWebServices.SetHttpRequestSettings(webRequest);
        }
    }
}
