namespace IxveMex.eADMIT.Editors_v3.WebServices.WmLdapApi
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmGroup", "http://soap.ixvemex.com/api/ldap")]
    public class WmGroup {
        
        /// <remarks/>
        public string groupName;
        
        /// <remarks/>
        public bool systemDefined;
    }
}
