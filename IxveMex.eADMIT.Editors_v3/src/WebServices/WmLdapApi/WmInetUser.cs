namespace IxveMex.eADMIT.Editors_v3.WebServices.WmLdapApi
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmInetUser", "http://soap.ixvemex.com/api/ldap")]
    public class WmInetUser {
        
        /// <remarks/>
        public bool adminUser;
        
        /// <remarks/>
        public string emailAddress;
        
        /// <remarks/>
        public string firstName;
        
        /// <remarks/>
        public string lastName;
        
        /// <remarks/>
        public string password;
        
        /// <remarks/>
        public string userId;
    }
}
