/*
 * Data classes that the SOAP XmlSerializer maps to and from SOAP-encoded messages. They cover
 * report fields, report specs, grouping, date-time scopes, filter rows, schedules and access
 * lists. Each class holds only public fields and no behaviour. SoapType gives each class the XML
 * type name used on the wire, with all of them sharing one XML namespace. SoapInclude names
 * derived classes, so a member declared as a base type can carry a subclass instance tagged with
 * its own xsi:type. Two hierarchies depend on this: the field chain from WmApiField_Rep down to
 * WmReportOrderByField, and the document-key base with its three key subclasses.
 */
using System;
using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Protocols;

/// <summary>
/// The three SoapInclude attributes name every subclass in the field chain below, so the serializer
/// can write or read any of them where a WmApiField_Rep is declared.
/// </summary>
[System.Xml.Serialization.SoapIncludeAttribute(typeof(WmReportField))]
[System.Xml.Serialization.SoapIncludeAttribute(typeof(WmReportOrderByField))]
[System.Xml.Serialization.SoapIncludeAttribute(typeof(WmCommonField_Rep))]
[System.Xml.Serialization.SoapTypeAttribute("WmApiField_Rep", "http://soapinterop.org/xsd")]
public class WmApiField_Rep {
    
    public string entityName;
    
    public string fieldName;
}

/// <summary>
/// Lists only its own descendants, so WmFilterExpRow.field, declared as this type, can carry a
/// WmReportField or WmReportOrderByField instance.
/// </summary>
[System.Xml.Serialization.SoapIncludeAttribute(typeof(WmReportOrderByField))]
[System.Xml.Serialization.SoapTypeAttribute("WmCommonField_Rep", "http://soapinterop.org/xsd")]
[System.Xml.Serialization.SoapIncludeAttribute(typeof(WmReportField))]
public class WmCommonField_Rep : WmApiField_Rep {
    
    public string aggregationType;
    
    public string dataType;
    
    public string description;
    
    public bool dimension;
    
    public string groupName;
    
    public string heading1;
    
    public string heading2;
}

/// <summary>
/// WmReportOrderByField is its only subclass here, hence the single include.
/// </summary>
[System.Xml.Serialization.SoapIncludeAttribute(typeof(WmReportOrderByField))]
[System.Xml.Serialization.SoapTypeAttribute("WmReportField", "http://soapinterop.org/xsd")]
public class WmReportField : WmCommonField_Rep {
    
    /// <summary>
    /// As an int it has no null state, so a field built without setting it carries 0.
    /// </summary>
    public int ordinal;
}

[System.Xml.Serialization.SoapTypeAttribute("WmReportOrderByField", "http://soapinterop.org/xsd")]
public class WmReportOrderByField : WmReportField {
    
    /// <summary>
    /// Sort direction is two separate bools, not one value, and both start false.
    /// </summary>
    public bool ascending;
    
    public bool descending;
}

[System.Xml.Serialization.SoapTypeAttribute("WmReportSpec", "http://soapinterop.org/xsd")]
public class WmReportSpec {
    
    public string delimiter;
    
    /// <summary>
    /// Declared as the entity base type, so a WmCommonEntity_Rep (defined at the end of this file)
    /// is assignable here.
    /// </summary>
    public WmApiEntity_Rep focalEntity;
    
    public WmFolderKey folderPk;
    
    public string frequencyTag;
    
    public string reportDescription;
    
    public string reportType;
    
    public string resultName;
    
    public bool useFirstBHWhenEqual;
}

/// <summary>
/// A key is documentType plus a numeric id. The three subclasses add no members; only their SOAP
/// type name tells the kinds apart on the wire, which is why each is included here.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("WmDocumentForeignKey_Rep", "http://soapinterop.org/xsd")]
[System.Xml.Serialization.SoapIncludeAttribute(typeof(WmSchedulePk))]
[System.Xml.Serialization.SoapIncludeAttribute(typeof(WmReportDefPk))]
[System.Xml.Serialization.SoapIncludeAttribute(typeof(WmFolderKey))]
public class WmDocumentForeignKey_Rep {
    
    public string documentType;
    
    public int id;
}

[System.Xml.Serialization.SoapTypeAttribute("WmFolderKey", "http://soapinterop.org/xsd")]
public class WmFolderKey : WmDocumentForeignKey_Rep {
}

[System.Xml.Serialization.SoapTypeAttribute("WmReportDefPk", "http://soapinterop.org/xsd")]
public class WmReportDefPk : WmDocumentForeignKey_Rep {
}

[System.Xml.Serialization.SoapTypeAttribute("WmSchedulePk", "http://soapinterop.org/xsd")]
public class WmSchedulePk : WmDocumentForeignKey_Rep {
}

[System.Xml.Serialization.SoapTypeAttribute("WmRemoteSystem", "http://soapinterop.org/xsd")]
public class WmRemoteSystem {
    
    public string dataSourceName;
    
    public string systemId;
}

/// <summary>
/// Each time bucket is its own flag, all false by default, so several can be set at once.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("WmGroupByTime", "http://soapinterop.org/xsd")]
public class WmGroupByTime {
    
    public bool day;
    
    public bool fifteen;
    
    public bool five;
    
    public bool hour;
    
    public bool month;
    
    public bool quarter;
    
    public bool thirty;
    
    public bool timeFirst;
    
    public bool week;
    
    public bool year;
}

[System.Xml.Serialization.SoapTypeAttribute("WmReportFieldList", "http://soapinterop.org/xsd")]
public class WmReportFieldList {
    
    /// <summary>
    /// A plain array, so callers build it whole. There is no add method.
    /// </summary>
    public WmReportField[] fields;
}

[System.Xml.Serialization.SoapTypeAttribute("WmGroupBy", "http://soapinterop.org/xsd")]
public class WmGroupBy {
    
    public WmReportFieldList fields;
    
    public WmGroupByTime groupByTime;
}

[System.Xml.Serialization.SoapTypeAttribute("WmDateTimeScopeTimeSlice", "http://soapinterop.org/xsd")]
public class WmDateTimeScopeTimeSlice {
    
    /// <summary>
    /// A day plus two second counts held as plain ints, with no range checks in this class.
    /// </summary>
    public System.DateTime date;

    public int firstSeconds;

    public int lastSeconds;
}

[System.Xml.Serialization.SoapTypeAttribute("WmDateTimeScope", "http://soapinterop.org/xsd")]
public class WmDateTimeScope {
    
    public bool calendar;
    
    public int dtPeriod;
    
    public bool extendRange;
    
    public bool fridays;
    
    public bool holidaysOnly;
    
    public int howManyUnits;
    
    public bool includeCurrent;
    
    public bool includeHolidays;
    
    public bool includeWeekends;
    
    public bool mondays;
    
    public bool quickRange;
    
    public bool sameHoursEachDay;
    
    public bool saturdays;
    
    public string scopeType;
    
    public bool sundays;
    
    public bool thursdays;
    
    /// <summary>
    /// Several slices can be listed for one scope.
    /// </summary>
    public WmDateTimeScopeTimeSlice[] timeSlices;
    
    public string timeUnit;
    
    public bool tuesdays;
    
    public bool wednesdays;
    
    public bool weekendsOnly;
}

[System.Xml.Serialization.SoapTypeAttribute("WmFilterExpRow", "http://soapinterop.org/xsd")]
public class WmFilterExpRow {
    
    /// <summary>
    /// Typed as WmCommonField_Rep, so the includes on that class let a report field be sent here.
    /// </summary>
    public WmCommonField_Rep field;
    
    /// <summary>
    /// The @ prefix lets C# keywords serve as member names. The serializer uses the bare names
    /// float, int, operator and string as element names.
    /// </summary>
    public float @float;
    
    public int @int;
    
    public string logicalOp;
    
    public string @operator;
    
    public string @string;
    
    public string value;
}

[System.Xml.Serialization.SoapTypeAttribute("WmFilterExpression", "http://soapinterop.org/xsd")]
public class WmFilterExpression {
    
    public WmFilterExpRow[] expressionRows;
}

[System.Xml.Serialization.SoapTypeAttribute("WmRemoteStoredBH", "http://soapinterop.org/xsd")]
public class WmRemoteStoredBH {
    
    public int BHId;
    
    public string busyHourName;
    
    public string clusterEntityName;
    
    /// <summary>
    /// An int count here, unlike the slice array of the same name in WmDateTimeScope.
    /// </summary>
    public int timeSlices;
}

[System.Xml.Serialization.SoapTypeAttribute("WmScheduleOptions", "http://soapinterop.org/xsd")]
public class WmScheduleOptions {
    
    public string autoOrganize;
    
    public string description;
    
    /// <summary>
    /// The class has two folder keys: this one, and reportResultFolderPk below.
    /// </summary>
    public WmFolderKey folderPk;
    
    public int frequency;
    
    public bool isActive;
    
    public string periodicity;
    
    public string reportFolderPath;
    
    public string reportName;
    
    public WmFolderKey reportResultFolderPk;
    
    public string reportResultsPath;
    
    public string resultName;
    
    public string retrieveMode;
    
    public string runMode;
}

[System.Xml.Serialization.SoapTypeAttribute("WmScheduleIncludeDays", "http://soapinterop.org/xsd")]
public class WmScheduleIncludeDays {
    
    public bool includeAfterHolidays;
    
    public bool includeFridays;
    
    public bool includeHolidays;
    
    public bool includeMondays;
    
    public bool includeSaturdays;
    
    public bool includeSundays;
    
    public bool includeThursdays;
    
    public bool includeTuesdays;
    
    public bool includeWednesdays;
}

[System.Xml.Serialization.SoapTypeAttribute("WmScheduleDateTimeScope", "http://soapinterop.org/xsd")]
public class WmScheduleDateTimeScope {
    
    /// <summary>
    /// DateTime is a value type, so unset bounds are DateTime.MinValue, not null.
    /// </summary>
    public System.DateTime finalDateTime;
    
    public System.DateTime firstDateTime;
    
    public int monthDay;
    
    public int week;
    
    public int weekDay;
}

/// <summary>
/// One user's read and write flags. GroupACL_Rep below is the same shape keyed by group name.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("UserACL_Rep", "http://soapinterop.org/xsd")]
public class UserACL_Rep {
    
    public bool read;
    
    public string userName;
    
    public bool write;
}

[System.Xml.Serialization.SoapTypeAttribute("GroupACL_Rep", "http://soapinterop.org/xsd")]
public class GroupACL_Rep {
    
    public string groupName;
    
    public bool read;
    
    public bool write;
}

[System.Xml.Serialization.SoapTypeAttribute("WmScheduleValue", "http://soapinterop.org/xsd")]
public class WmScheduleValue : Document_Rep {
    
    public WmScheduleDateTimeScope dateTimeScope;
    
    public WmScheduleIncludeDays includes;
    
    public WmScheduleOptions options;
    
    public WmReportDefPk reportDefPk;
    
    public WmSchedulePk schedulePk;
}

/// <summary>
/// Its SOAP type name has no Wm prefix, unlike the others, so renaming the class must keep the
/// attribute value.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("Folder", "http://soapinterop.org/xsd")]
public class Folder : Document_Rep {
    
    public string description;
    
    public WmFolderKey folderPk;
}

/// <summary>
/// Adds imageKey, parentEntityName and the reportable flag to the entity base used by
/// WmReportSpec.focalEntity.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("WmCommonEntity_Rep", "http://soapinterop.org/xsd")]
public class WmCommonEntity_Rep : WmApiEntity_Rep {
    
    public string imageKey;
    
    public string parentEntityName;
    
    public bool reportable;
}
