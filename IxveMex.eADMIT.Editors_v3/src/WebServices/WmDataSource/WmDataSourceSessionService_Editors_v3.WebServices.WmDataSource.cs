/*
 * Defines plain data classes, made of public fields with no behaviour, that the SOAP serializer
 * maps to and from encoded types in the service's datasource namespace. WmDataSourcePk serves as
 * the key for lookups and deletes, WmAgentStatsValue groups WmAgentStats rows, and
 * WmSystemDataSource embeds a key, so these types nest inside the session service's requests and
 * replies.
 */
using System.Xml.Serialization;

namespace IxveMex.eADMIT.Editors_v3.WebServices.WmDataSource {
    /// <summary>
    /// The type name and namespace here are written into encoded messages, so they must match the
    /// service's schema.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("WmDataSourcePk", "http://soap.ixvemex.com/api/datasource")]
    public class WmDataSourcePk {

        public string name;
    }

    [System.Xml.Serialization.SoapTypeAttribute("WmAgentStats", "http://soap.ixvemex.com/api/datasource")]
    public class WmAgentStats {

        public string agentName;

        public string[] data;

        public string dataSourceName;
    }

    /// <summary>
    /// The agentStats array holds nested objects, which is why the session service class registers
    /// both statistics types with SoapInclude.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("WmAgentStatsValue", "http://soap.ixvemex.com/api/datasource")]
    public class WmAgentStatsValue {

        public WmAgentStats[] agentStats;

        public string[] colKeys;

        public string statsType;
    }

    [System.Xml.Serialization.SoapTypeAttribute("WmAgentDataSource", "http://soap.ixvemex.com/api/datasource")]
    public class WmAgentDataSource {

        public bool active;

        public string agentName;

        /// <summary>
        /// These blackout bounds are plain ints and are sent as given; nothing here checks their
        /// order or range.
        /// </summary>
        public int blackOut1End;

        public int blackOut1Start;

        public int blackOut2End;

        public int blackOut2Start;

        public string dataSourceName;

        public int maxAgentCount;
    }

    [System.Xml.Serialization.SoapTypeAttribute("WmAgentType", "http://soap.ixvemex.com/api/datasource")]
    public class WmAgentType {

        public bool active;

        public string agentType;

        public string description;

        public int maxPoolSize;

        public int maxRetryCount;

        public string name;

        public bool poolSizeModifiable;

        public int retryDelay;

        public double retryDelayFactor;

        public int schedulePeriodMinutes;
    }

    [System.Xml.Serialization.SoapTypeAttribute("WmSystemDataSource", "http://soap.ixvemex.com/api/datasource")]
    public class WmSystemDataSource {

        /// <summary>
        /// A reference to a nested key object; when it is set, the key is serialized together with
        /// this object.
        /// </summary>
        public WmDataSourcePk dataSourcePk;

        public string defaultGroup;

        public string description;

        public string fxDsPort;

        public string hostName;

        public string inetUserId;

        public string name;

        public string roleName;

        public string wmpmAdminPort;
    }
}
