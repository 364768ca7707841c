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
    /// Summary description for CRole.
    /// </summary>
    public class CRole : GlobalizedObject
    {
        // The data syncControl
        WmRole              _wmr;
        /// <summary>
        /// default constructor
        /// </summary>
        public CRole()
        {
        }

        /// <summary>
        /// Constructor - Public
        /// </summary>
        /// <param name="wmr">The role object to attach to</param>
        public CRole(WmRole wmr)
        {
            // Attached, not copied; only roleName is defaulted.
            _wmr = wmr;
            if( _wmr.roleName == null )
            {
                _wmr.roleName = "";
            }
        }
        /// <summary>
        /// Constructor - Public
        /// </summary>
        /// <param name="pNode">The xml node containing the role data to attach to</param>
        public CRole(XmlNode pNode)
        {
            // Define the role
            _wmr = new WmRole();

            // Load the attributes using reflection
            Constants.LoadObjectAsXML(pNode, _wmr);
        }
        /// <summary>
        /// The name of the Role.
        /// </summary>
        [Browsable(true)]
        [ReadOnly(true)]
        [GlobalizedCategoryAttribute("catRoleData")]
        [Description("The name of the Role")]
        public string Name
        {
            get
            {
                return _wmr.roleName;
            }
        }
        /// <summary>
        /// The display name of the Role.
        /// </summary>
        [GlobalizedCategoryAttribute("catRoleData")]
        [Browsable(true)]
        [ReadOnly(true)]
        public string DisplayName
        {
            get
            {
                // Falls back to the role name only when displayName is null; an empty displayName
                // is returned as is.
                if( _wmr.displayName != null )
                {
                    return _wmr.displayName;
                }
                else
                {
                    return this.Name;
                }
            }
        }

        /// <summary>
        /// The description of the Role.
        /// </summary>
        [GlobalizedCategoryAttribute("catRoleData")]
        [Browsable(true)]
        [ReadOnly(true)]
        public string Description
        {
            get
            {
                return _wmr.description;
            }
        }
        /// <summary>
        /// The Context of the Role.
        /// </summary>
        [GlobalizedCategoryAttribute("catRoleData")]
        [Browsable(false)]
        [ReadOnly(false)]
        public ArrayList ApplicationContexts
        {
            get
            {
                // A new list on each read, so Add or Remove on it never reaches the role data.
                ArrayList conts = new ArrayList();
                if( _wmr.applicationContexts != null )
                {
                    conts.AddRange(_wmr.applicationContexts);
                }
                return conts;
            }
        }

        /// <summary>
        /// The Role is physically defined by the system
        /// </summary>
        [GlobalizedCategoryAttribute("catRoleData")]
        [Browsable(true)]
        [ReadOnly(true)]
        [Description("Is this role defined by the system")]
        public bool IsSystemDefined
        {
            get
            {
                return _wmr.systemDefined;
            }
        }
        /// <summary>
        /// The formatted display for the Role
        /// </summary>
        [GlobalizedCategoryAttribute("catRoleData")]
        [Browsable(false)]
        [ReadOnly(true)]
        [Description("The formatted display string for the Role")]
        public string FormattedDisplay
        {
            get
            {
                // A trailing "*" marks a system-defined role.
                string cs = (_wmr.systemDefined)?"*":"";
                // Example: display name "Admins", system-defined, gives "Admins*".
                return string.Format("{0}{1}",DisplayName,cs);
            }
        }
        /// <summary>
        /// The IxveMex Role data
        /// </summary>
        [GlobalizedCategoryAttribute("catRoleData")]
        [Browsable(false)]
        [ReadOnly(true)]
        [Description("The base Role data")]
        public WmRole WMR
        {
            get
            {
                return _wmr;
            }
            set
            {
                // The setter allows replacing the role data, including with null, after which the
                // properties throw.
                _wmr = value;
            }
        }

        public override string ToString()
        {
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
                _serializer = new System.Xml.Serialization.XmlSerializer(typeof(WmRole));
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
                ser.Serialize(writer,_wmr);
            }
            catch( System.Exception ex )
            {
                // Log the error
                CDiagnostics.WriteLine("CRole.Serialize",ex.Message, CDiagnostics.DiagnosticLevel.Error);
            }
        }
        /// <summary>
        /// Exceptions propagate, and the result replaces _wmr without any defaults applied.
        /// </summary>
        public void Deserialize(XmlTextReader reader)
        {
            // Get the serializer
            XmlSerializer ser = Serializer();

            // Serialize it
            _wmr = (WmRole)ser.Deserialize(reader);
        }
    }
}
