namespace IxveMex.eADMIT.Editors_v3.WebServices.WmLdapApi
{
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("WmSystem", "http://soap.ixvemex.com/api/ldap")]
    public class WmSystem {
        
        /// <remarks/>
        public string ipHostNumber;
        
        /// <remarks/>
        public System.DateTime modifyTime;
        
        /// <remarks/>
        public string systemName;
    }
}
