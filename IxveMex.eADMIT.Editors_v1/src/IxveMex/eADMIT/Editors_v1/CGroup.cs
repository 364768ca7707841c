namespace IxveMex.eADMIT.Editors_v1
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Resources;
    using IxveMex.eADMIT.Common;

    /// <summary>
    /// Summary description for CGroup.
    /// </summary>
    public class CGroup : GlobalizedObject
    {
        // The data sync Control
        WmGroup             _wmg;               // The WmGroup Data objects
        /// <summary>
        /// Held only in this wrapper, not in WmGroup, so it is absent from Serialize output and
        /// lost after Deserialize.
        /// </summary>
        bool                _isDefaultGroup = false;

        /// <summary>
        /// Default COnstructor
        /// </summary>
        public CGroup()
        {
        }

        /// <summary>
        /// Constructor - Public
        /// </summary>
        /// <param name="wmg">The group object to attach to</param>
        public CGroup(WmGroup wmg)
        {
            // Attached, not copied; only groupName is defaulted.
            _wmg = wmg;
            if( _wmg.groupName == null )
            {
                _wmg.groupName = "";
            }
        }
        /// <summary>
        /// Constructor - Public
        /// </summary>
        /// <param name="gNode">The xml node containing the group data to attach to</param>
        public CGroup(XmlNode gNode)
        {
            // Define the group
            _wmg = new WmGroup();

            // Load the attributes using reflection
            Constants.LoadObjectAsXML(gNode, _wmg);
        }

        /// <summary>
        /// The name of the Group.
        /// </summary>
        [Browsable(true)]
        [GlobalizedCategoryAttribute("catGroupData")]
        [ReadOnly(true)]
        [Description("The name of the Group")]
        public string Name
        {
            get
            {
                return _wmg.groupName;
            }
        }
        /// <summary>
        /// The Group is physically defined by the system
        /// </summary>
        [GlobalizedCategoryAttribute("catGroupData")]
        [Browsable(true)]
        [ReadOnly(true)]
        [Description("Is this group defined by the system")]
        public bool IsSystemDefined
        {
            get
            {
                return _wmg.systemDefined;
            }
        }
        /// <summary>
        /// The Group is the default group
        /// </summary>
        [GlobalizedCategoryAttribute("catGroupData")]
        [Browsable(false)]
        [ReadOnly(true)]
        [Description("Is this the DefaultGroup")]
        public bool IsDefaultGroup
        {
            get
            {
                return _isDefaultGroup;
            }
            set
            {
                _isDefaultGroup = value;
            }
        }
        /// <summary>
        /// The formatted display for the group
        /// </summary>
        [CategoryAttribute("Group Data")]
        [Browsable(false)]
        [ReadOnly(true)]
        [Description("The formatted display string for the Group")]
        public string FormattedDisplay
        {
            get
            {
                string cs = (_wmg.systemDefined)?"*":"";
                // Example: group "Users", system-defined and default, gives "Users* - Default
                // Group".
                string dg = (this.IsDefaultGroup)?" - Default Group":"";
                return string.Format("{0}{1}{2}",_wmg.groupName,cs,dg);
            }
        }
        /// <summary>
        /// The IxveMex Group data
        /// </summary>
        [CategoryAttribute("Group Data")]
        [Browsable(false)]
        [ReadOnly(true)]
        [Description("The base group data")]
        public WmGroup WMG
        {
            get
            {
                return _wmg;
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
                _serializer = new System.Xml.Serialization.XmlSerializer(typeof(WmGroup));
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
                ser.Serialize(writer,_wmg);
            }
            catch( System.Exception ex )
            {
                // Log the error
                CDiagnostics.WriteLine("CGroup.Serialize",ex.Message, CDiagnostics.DiagnosticLevel.Error);
            }
        }
        /// <summary>
        /// Exceptions propagate, and the result replaces _wmg without any defaults applied.
        /// </summary>
        public void Deserialize(XmlTextReader reader)
        {
            // Get the serializer
            XmlSerializer ser = Serializer();

            // Serialize it
            _wmg = (WmGroup)ser.Deserialize(reader);
        }
    }
}
