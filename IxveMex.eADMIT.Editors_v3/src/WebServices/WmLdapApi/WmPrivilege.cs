namespace IxveMex.eADMIT.Editors_v3.WebServices.WmLdapApi
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmPrivilege", "http://soap.ixvemex.com/api/ldap")]
    public class WmPrivilege {
        
        /// <remarks/>
        public string[] applicationContexts;
        
        /// <remarks/>
        public string description;
        
        /// <remarks/>
        public string privilegeName;
        
        /// <remarks/>
        public string privilegeType;
    }
}
