/*
 * Declares plain data classes that XmlSerializer maps to SOAP-encoded types by the names and
 * namespaces in their SoapType attributes. Base classes carry SoapInclude entries that name their
 * subclasses, so a value declared with a base type can be written and read back as the derived
 * type. WmApiField is the root of the field hierarchy, WmCommonField adds display and aggregation
 * metadata, and WmModuleVersionField extends that further.
 */
namespace IxveMex.eADMIT.Editors_v3.WebServices.WmMyProspectPage {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;


    /// <summary>
    /// The include list repeats the one on WmCommonField and adds WmCommonField itself, because
    /// each base type must name every type that may stand in for it.
    /// </summary>
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmRemoteUdcField))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmCommonField))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmModuleVersionField))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmModuleVersionUdcField))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmReportField))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmReportOrderByField))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmEnterpriseField))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmCommonUDCField))]
    [System.Xml.Serialization.SoapTypeAttribute("WmApiField", "http://soap.ixvemex.com/api")]
    public class WmApiField {
        
        public string entityName;
        
        public string fieldName;
    }
    
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmRemoteUdcField))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmModuleVersionField))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmModuleVersionUdcField))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmReportField))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmReportOrderByField))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmEnterpriseField))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmCommonUDCField))]
    [System.Xml.Serialization.SoapTypeAttribute("WmCommonField", "http://soap.ixvemex.com/api")]
    public class WmCommonField : WmApiField {
        
        public string aggregationType;
        
        public WmApiAttribute[] attributes;
        
        public string dataType;
        
        public string description;
        
        public bool dimension;
        
        public string groupName;
        
        public string heading1;
        
        public string heading2;
        
        /// <summary>
        /// Declared as FieldTechnologyId, but the SoapInclude on that class lets elements also be
        /// FieldTechnology instances that carry a description and character.
        /// </summary>
        public FieldTechnologyId[] technologyTypes;
    }
    
    [System.Xml.Serialization.SoapTypeAttribute("WmApiAttribute", "http://soap.ixvemex.com/api")]
    public class WmApiAttribute {
        
        public string name;
        
        public string value;
    }
    
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(FieldTechnology))]
    [System.Xml.Serialization.SoapTypeAttribute("FieldTechnologyId", "http://soap.ixvemex.com/api")]
    public class FieldTechnologyId {
        
        public string technologyName;
    }
    
    [System.Xml.Serialization.SoapTypeAttribute("FieldTechnology", "http://soap.ixvemex.com/api")]
    public class FieldTechnology : FieldTechnologyId {
        
        public string description;
        
        public string technologyChar;
    }
    
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WmModuleVersionUdcField))]
    [System.Xml.Serialization.SoapTypeAttribute("WmModuleVersionField", "http://soap.ixvemex.com/api/mapping")]
    public class WmModuleVersionField : WmCommonField {
        
        /// <summary>
        /// The @ prefix lets the C# keyword serve as the field name, so the serialized member name
        /// is virtual.
        /// </summary>
        public bool @virtual;
    }
}
