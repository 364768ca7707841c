namespace IxveMex.eADMIT.Editors_v3.WebServices.WmLdapApi
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmUser", "http://soap.ixvemex.com/api/ldap")]
    public class WmUser {
        
        /// <remarks/>
        public WmInetUser inetUser;
        
        /// <remarks/>
        public string userId;
    }
}
