namespace IxveMex.eADMIT.Editors_v1
{
    using System.ComponentModel;
    using IxveMex.eADMIT.Common;

    /// <summary>
    /// Summary description for CSystem.
    /// </summary>
    public class CSystem
    {
        /// <summary>
        /// Has no XML constructor or serializer, unlike the other wrappers.
        /// </summary>
        WmSystem	_wms;
        /// <summary>
        /// Default constructor - Public
        /// </summary>
        public CSystem()
        {
            // This object is built and then discarded whenever the WmSystem constructor chains
            // here.
            _wms = new WmSystem();
            _wms.ipHostNumber = "";
            _wms.systemName = "";
        }
        /// <summary>
        /// Constructor - Public
        /// </summary>
        /// <param name="wms">The system data to attach to</param>
        public CSystem(WmSystem wms) : this()
        {
            // The passed object replaces the default one and is attached, not copied; nulls become
            // empty strings on the caller's instance.
            _wms = wms;
            if( _wms.ipHostNumber == null )
            {
                _wms.ipHostNumber = "";
            }
            if( _wms.systemName == null )
            {
                _wms.systemName = "";
            }
        }
        /// <summary>
        /// The IP Host Number of the Server
        /// </summary>
        [Browsable(false)]
        [CategoryAttribute("User Data")]
        [Description("The System IP Number")]
        [ReadOnly(true)]
        public string IPHostNumber
        {
            get
            {
                return _wms.ipHostNumber;
            }
        }
        /// <summary>
        /// The name of the server
        /// </summary>
        [Description("The System Name")]
        [CategoryAttribute("User Data")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string SystemName
        {
            get
            {
                return _wms.systemName;
            }
        }
        /// <summary>
        /// The IxveMex System data
        /// </summary>
        [Description("The WmSystem data")]
        [ReadOnly(true)]
        [Browsable(false)]
        [CategoryAttribute("User Data")]
        public WmSystem WMS
        {
            get
            {
                return _wms;
            }
        }

    }
}
