/*
 * Report definition extending Document_Rep, so it carries the inherited name, path and access
 * fields plus scope, filter, grouping, ranking, busy-hour and field-list settings.
 */
using System.Xml;
using System.Xml.Serialization;

namespace com.ixvemex.api.soap.report {
  [System.Xml.Serialization.SoapTypeAttribute("WmReportDefValue", "http://soapinterop.org/xsd")]
  public class WmReportDefValue : Document_Rep {
    
    public WmBusyHour busyHour;
    
    public WmFilterExpression busyHourFilterExp;
    
    public WmDateTimeScope dateTimeScope;
    
    public WmFilterExpression filterExp;
    
    public WmGroupBy groupBy;
    
    public WmReportFieldList groupByFields;
    
    /// <summary>
    /// Declared as object, so the serializer needs the assigned value's runtime type to be one it
    /// knows.
    /// </summary>
    public object orderByFields;
    
    public WmRanking ranking;
    
    public WmRemoteSystem remoteSystem;
    
    public WmReportDefPk reportDefPk;
    
    public WmReportFieldList reportFields;
    
    public WmReportSpec reportSpec;
    
    public WmFilterExpression trafficFilterExp;
  }
}
