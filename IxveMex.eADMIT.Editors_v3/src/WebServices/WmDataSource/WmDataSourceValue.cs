/*
 * Holds a data source's full settings as public fields that the SOAP serializer reads and writes
 * for the session service's create, get, update and test calls.
 */
using System;
using System.Xml.Serialization;

namespace IxveMex.eADMIT.Editors_v3.WebServices.WmDataSource {
    [System.Xml.Serialization.SoapTypeAttribute("WmDataSourceValue", "http://soap.ixvemex.com/api/datasource")]
    public class WmDataSourceValue {

        public string JDBCUrl;

        public bool active;

        public bool configuredOnEnterpriseServer;

        public int currentTimeZoneOffset;

        public WmDataSourcePk dataSourcePk;

        public string dbPassword;

        public string dbUser;

        public bool deleted;

        public string description;

        public bool enterpriseServer;

        public string fxDsPort;

        public string hostName;

        public bool local;

        public int maxAgents;

        public int maxFetchHours;

        /// <summary>
        /// DateTime is a value type, so modifyTime is always written, and an unset value goes out
        /// as DateTime.MinValue.
        /// </summary>
        public System.DateTime modifyTime;

        public string name;

        public string wmpmAdminPort;

        public bool groupSecurity;
    }
}
