namespace IxveMex.eADMIT.Editors_v1
{
    using System;
    using System.Collections;
    using System.Xml;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Resources;

    using IxveMex.eADMIT.Common;

    /// <summary>
    /// Summary description for CPrivilege.
    /// </summary>
    public class CPrivilege
    {
        // The data controller
        WmPrivilege                     _wmp;

        /// <summary>
        /// Constructor - Public
        /// </summary>
        /// <param name="wmp">The privilege object to attach to</param>
        public CPrivilege(WmPrivilege wmp)
        {
            // Attached, not copied; the null fixes change the caller's object.
            _wmp = wmp;
            // Only name and type are defaulted; description may stay null.
            if( _wmp.privilegeName == null )
            {
                _wmp.privilegeName = "";
            }
            if( _wmp.privilegeType == null )
            {
                _wmp.privilegeType = "";
            }
        }

        /// <summary>
        /// Constructor - Public
        /// </summary>
        /// <param name="pNode">The xml node containing the privilege data to attach to</param>
        public CPrivilege(XmlNode pNode)
        {
            // Define the privilege
            _wmp = new WmPrivilege();

            // Load the attributes using reflection
            Constants.LoadObjectAsXML(pNode, _wmp);
        }
        /// <summary>
        /// The name of the Privilege.
        /// </summary>
        [Description("The name of the Privilege")]
        [ReadOnly(true)]
        [Browsable(true)]
        [CategoryAttribute("Privilege Data")]
        public string Name
        {
            get
            {
                return _wmp.privilegeName;
            }
        }
        /// <summary>
        /// The type of the Privilege.
        /// </summary>
        [CategoryAttribute("Privilege Data")]
        [Browsable(true)]
        [Description("The type of the Privilege.")]
        [ReadOnly(true)]
        public string Type
        {
            get
            {
                return _wmp.privilegeType;
            }
        }
        /// <summary>
        /// The Description of the Privilege.
        /// </summary>
        [Browsable(true)]
        [Description("The Privilege Description.")]
        [ReadOnly(true)]
        [CategoryAttribute("Privilege Data")]
        public string Description
        {
            get
            {
                return _wmp.description;
            }
        }
        /// <summary>
        /// The Context of the Privilege.
        /// </summary>
        [ReadOnly(true)]
        [Browsable(true)]
        [Description("The context of the Privilege.")]
        [CategoryAttribute("Privilege Data")]
        public ArrayList ApplicationContexts
        {
            get
            {
                // A fresh list is returned each time, so editing it never changes the privilege
                // data.
                if( _wmp.applicationContexts == null )
                {
                    return new ArrayList();
                }
                // Example: contexts {"A","B"} give a new two-item list.
                return new ArrayList(_wmp.applicationContexts);
            }
        }
        /// <summary>
        /// The formatted display for the privilege
        /// </summary>
        [Description("The formatted display string for the privilege")]
        [ReadOnly(true)]
        [Browsable(false)]
        [CategoryAttribute("Privilege Data")]
        public string FormattedDisplay
        {
            get
            {
                return _wmp.privilegeName;
            }
        }
        /// <summary>
        /// The IxveMex Privilege data
        /// </summary>
        [Description("The base Privilege data")]
        [ReadOnly(true)]
        [Browsable(false)]
        [CategoryAttribute("Privilege Data")]
        public WmPrivilege WMP
        {
            get
            {
                return _wmp;
            }
        }

        public override string ToString()
        {
            // List controls show the privilege name through this.
            return this.FormattedDisplay;
        }

        private static XmlSerializer _serializer = null;
        private static XmlSerializer Serializer()
        {
            // Is the serializer null
            if( _serializer == null )
            {
                // Built on first use and shared; the unlocked null check may build more than one
                // under concurrency.
                _serializer = new System.Xml.Serialization.XmlSerializer(typeof(WmPrivilege));
            }
            return _serializer;
        }
        /// <summary>
        /// Errors are logged and swallowed, so a failed write is not visible to the caller.
        /// </summary>
        public void Serialize(XmlTextWriter writer)
        {
            try
            {
                // Get the serializer - We can serialize this technology
                XmlSerializer ser = Serializer();

                // Serialize (Again this technology does the work too easily
                ser.Serialize(writer,_wmp);
            }
            catch( System.Exception ex )
            {
                // Log the error
                CDiagnostics.WriteLine("CPrivilege.Serialize",ex.Message, CDiagnostics.DiagnosticLevel.Error);
            }
        }
        /// <summary>
        /// Exceptions propagate, and the new object skips the constructor's empty-string defaults.
        /// </summary>
        public void Deserialize(XmlTextReader reader)
        {
            // Get the serializer
            XmlSerializer ser = Serializer();

            // Serialize it
            _wmp = (WmPrivilege)ser.Deserialize(reader);
        }
    }
}
