namespace IxveMex.eADMIT.Editors_v3.WebServices.WmLdapApi
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmRole", "http://soap.ixvemex.com/api/ldap")]
    public class WmRole {
        
        /// <remarks/>
        public string[] applicationContexts;
        
        /// <remarks/>
        public string description;
        
        /// <remarks/>
        public string displayName;
        
        /// <remarks/>
        public string roleName;
        
        /// <remarks/>
        public bool systemDefined;
    }
}
