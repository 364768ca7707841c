namespace IxveMex.eADMIT.Editors_v3.WebServices.WmMyProspectPage {
    
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmModuleVersionUdcField", "http://soap.ixvemex.com/api/mapping")]
    public partial class WmModuleVersionUdcField : WmModuleVersionField {
        
        /// <remarks/>
        public string calcSource;
        
        /// <remarks/>
        public string dataSourceName;
        
        /// <remarks/>
        public System.DateTime modificationTime;
        
        /// <remarks/>
        public string originalDataSourceName;
        
        /// <remarks/>
        public string udcSource;
        
        /// <remarks/>
        public bool valid;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmReportField", "http://soap.ixvemex.com/api/reportdef")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmReportOrderByField))]
    public partial class WmReportField : WmCommonField {
        
        /// <remarks/>
        public int ordinal;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmReportOrderByField", "http://soap.ixvemex.com/api/reportdef")]
    public partial class WmReportOrderByField : WmReportField {
        
        /// <remarks/>
        public bool ascending;
        
        /// <remarks/>
        public bool descending;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmEnterpriseField", "http://soap.ixvemex.com/api")]
    public partial class WmEnterpriseField : WmCommonField {
        
        /// <remarks/>
        public bool deleted;
        
        /// <remarks/>
        public bool enabled;
        
        /// <remarks/>
        public int keyOrdinal;
        
        /// <remarks/>
        public bool local;
        
        /// <remarks/>
        public bool parentKey;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmCommonUDCField", "http://soap.ixvemex.com/api")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmRemoteUdcField))]
    public partial class WmCommonUDCField : WmCommonField {
        
        /// <remarks/>
        public string calcSource;
        
        /// <remarks/>
        public System.DateTime modificationTime;
        
        /// <remarks/>
        public string udcSource;
        
        /// <remarks/>
        public bool valid;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmRemoteUdcField", "http://soap.ixvemex.com/api/udc")]
    public partial class WmRemoteUdcField : WmCommonUDCField {
        
        /// <remarks/>
        public bool complex;
        
        /// <remarks/>
        public int datasourceId;
        
        /// <remarks/>
        public WmUDCTechnology[] technology;
        
        /// <remarks/>
        public string username;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmUDCTechnology", "http://soap.ixvemex.com/api/udc")]
    public partial class WmUDCTechnology {
        
        /// <remarks/>
        public int bit;
        
        /// <remarks/>
        public string @char;
        
        /// <remarks/>
        public string description;
        
        /// <remarks/>
        public int id;
        
        /// <remarks/>
        public string name;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmReportOrderByFieldList", "http://soap.ixvemex.com/api/reportdef")]
    public partial class WmReportOrderByFieldList {
        
        /// <remarks/>
        public WmReportOrderByField[] field;
        
        /// <remarks/>
        public WmReportOrderByField[] fields;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmGroupByTime", "http://soap.ixvemex.com/api/reportdef")]
    public partial class WmGroupByTime {
        
        /// <remarks/>
        public bool day;
        
        /// <remarks/>
        public bool fifteen;
        
        /// <remarks/>
        public bool five;
        
        /// <remarks/>
        public bool hour;
        
        /// <remarks/>
        public bool month;
        
        /// <remarks/>
        public bool quarter;
        
        /// <remarks/>
        public bool thirty;
        
        /// <remarks/>
        public bool timeFirst;
        
        /// <remarks/>
        public bool week;
        
        /// <remarks/>
        public bool weekday;
        
        /// <remarks/>
        public bool year;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmReportFieldList", "http://soap.ixvemex.com/api/reportdef")]
    public partial class WmReportFieldList {
        
        /// <remarks/>
        public WmReportField[] fields;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmGroupBy", "http://soap.ixvemex.com/api/reportdef")]
    public partial class WmGroupBy {
        
        /// <remarks/>
        public WmReportFieldList fields;
        
        /// <remarks/>
        public WmGroupByTime groupByTime;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmFilteredNHigh", "http://soap.ixvemex.com/api/reportdef")]
    public partial class WmFilteredNHigh {
        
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
    [System.Xml.Serialization.SoapTypeAttribute("WmDateTimeScopeTimeSlice", "http://soap.ixvemex.com/api/reportdef")]
    public partial class WmDateTimeScopeTimeSlice {
        
        /// <remarks/>
        public System.DateTime date;
        
        /// <remarks/>
        public int firstSeconds;
        
        /// <remarks/>
        public int lastSeconds;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmDateTimeScope", "http://soap.ixvemex.com/api/reportdef")]
    public partial class WmDateTimeScope {
        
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
    [System.Xml.Serialization.SoapTypeAttribute("WmDataSourcePk", "http://soap.ixvemex.com/api/datasource")]
    public partial class WmDataSourcePk {
        
        /// <remarks/>
        public string name;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmFilterExpRow", "http://soap.ixvemex.com/api/reportdef")]
    public partial class WmFilterExpRow {
        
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
    [System.Xml.Serialization.SoapTypeAttribute("WmFilterExpression", "http://soap.ixvemex.com/api/reportdef")]
    public partial class WmFilterExpression {
        
        /// <remarks/>
        public WmFilterExpRow[] expressionRows;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmBusyHour", "http://soap.ixvemex.com/api/reportdef")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmRemoteStoredBH))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmNonStoredBH))]
    public abstract partial class WmBusyHour {
        
        /// <remarks/>
        public WmApiEntity clusterEntity;
        
        /// <remarks/>
        public int frequencyId;
        
        /// <remarks/>
        public int percentile;
        
        /// <remarks/>
        public int slidingFrequencyId;
        
        /// <remarks/>
        public bool useFirstBH;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmNonStoredBH", "http://soap.ixvemex.com/api/reportdef")]
    public partial class WmNonStoredBH : WmBusyHour {
        
        /// <remarks/>
        public WmCommonField field;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmRemoteStoredBH", "http://soap.ixvemex.com/api/reportdef")]
    public partial class WmRemoteStoredBH : WmBusyHour {
        
        /// <remarks/>
        public int BHId;
        
        /// <remarks/>
        public string busyHourName;
        
        /// <remarks/>
        public int timeSlices;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmScheduleOptions", "http://soap.ixvemex.com/api/reportdef")]
    public partial class WmScheduleOptions {
        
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
    [System.Xml.Serialization.SoapTypeAttribute("WmScheduleIncludeDays", "http://soap.ixvemex.com/api/reportdef")]
    public partial class WmScheduleIncludeDays {
        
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
    [System.Xml.Serialization.SoapTypeAttribute("WmScheduleDateTimeScope", "http://soap.ixvemex.com/api/reportdef")]
    public partial class WmScheduleDateTimeScope {
        
        /// <remarks/>
        public System.DateTime finalDateTime;
        
        /// <remarks/>
        public System.DateTime firstDateTime;
        
        /// <remarks/>
        public int monthDay;
        
        /// <remarks/>
        public int week;
        
        /// <remarks/>
        public int weekDay;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("UserACL", "http://soap.ixvemex.com/api/document")]
    public partial class UserACL {
        
        /// <remarks/>
        public bool read;
        
        /// <remarks/>
        public string userName;
        
        /// <remarks/>
        public bool write;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("GroupACL", "http://soap.ixvemex.com/api/document")]
    public partial class GroupACL {
        
        /// <remarks/>
        public string groupName;
        
        /// <remarks/>
        public bool read;
        
        /// <remarks/>
        public bool write;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("Permissions", "http://soap.ixvemex.com/api/document")]
    public partial class Permissions {
        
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
    [System.Xml.Serialization.SoapTypeAttribute("Folder", "http://soap.ixvemex.com/api/folder")]
    public partial class Folder : Document {
        
        /// <remarks/>
        public string description;
        
        /// <remarks/>
        public WmFolderKey folderPk;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmReportDefValue", "http://soap.ixvemex.com/api/reportdef")]
    public partial class WmReportDefValue : Document {
        
        /// <remarks/>
        public WmBusyHour busyHour;
        
        /// <remarks/>
        public WmFilterExpression busyHourFilterExp;
        
        /// <remarks/>
        public WmDataSourcePk dataSourcePk;
        
        /// <remarks/>
        public WmDateTimeScope dateTimeScope;
        
        /// <remarks/>
        public WmFilterExpression filterExp;
        
        /// <remarks/>
        public WmFilteredNHigh filteredNHigh;
        
        /// <remarks/>
        public WmGroupBy groupBy;
        
        /// <remarks/>
        public WmReportFieldList groupByFields;
        
        /// <remarks/>
        public WmReportOrderByFieldList orderByFields;
        
        /// <remarks/>
        public WmRanking ranking;
        
        /// <remarks/>
        public WmReportDefPk reportDefPk;
        
        /// <remarks/>
        public WmReportFieldList reportFields;
        
        /// <remarks/>
        public WmReportSpec reportSpec;
        
        /// <remarks/>
        public WmFilterExpression trafficFilterExp;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmReportDefPk", "http://soap.ixvemex.com/api/reportdef")]
    public partial class WmReportDefPk : WmDocumentForeignKey {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmScheduleValue", "http://soap.ixvemex.com/api/reportdef")]
    public partial class WmScheduleValue : Document {
        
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
    [System.Xml.Serialization.SoapTypeAttribute("WmSchedulePk", "http://soap.ixvemex.com/api/reportdef")]
    public partial class WmSchedulePk : WmDocumentForeignKey {
    }
}
