namespace IxveMex.eADMIT.Editors_v3.WebServices.WmLdapApi
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmUserData", "http://soap.ixvemex.com/api/ldap")]
    public class WmUserData {
        
        /// <remarks/>
        public string defaultGroup;
        
        /// <remarks/>
        public string[] groups;
        
        /// <remarks/>
        public string[] privileges;
        
        /// <remarks/>
        public string[] roles;
        
        /// <remarks/>
        public string server;
        
        /// <remarks/>
        public string userId;
    }
}
