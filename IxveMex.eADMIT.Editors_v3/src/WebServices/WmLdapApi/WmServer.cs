namespace IxveMex.eADMIT.Editors_v3.WebServices.WmLdapApi
{
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmServer", "http://soap.ixvemex.com/api/ldap")]
    public class WmServer {
        
        /// <remarks/>
        public string dataSource;
        
        /// <remarks/>
        public bool enterpriseServer;
        
        /// <remarks/>
        public System.DateTime modifyTime;
        
        /// <remarks/>
        public string serverName;
        
        /// <remarks/>
        public string serverType;
        
        /// <remarks/>
        public string system;
    }
}
