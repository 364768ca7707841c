namespace IxveMex.eADMIT.Editors_v3.WebServices.WmLdapApi
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmRoleHierarchy", "http://soap.ixvemex.com/api/ldap")]
    public class WmRoleHierarchy {
        
        /// <remarks/>
        public WmRole[] children;
        
        /// <remarks/>
        public WmRole parent;
        
        /// <remarks/>
        public WmPrivilege[] privileges;
    }
}
