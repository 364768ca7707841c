namespace IxveMex.eADMIT.Editors_v3
{
	using System.Xml.Serialization;
	using IxveMex.eADMIT.Editors_v3.WebServices.WmLdapApi;
	using IxveMex.eADMIT.Common;
	using System.ComponentModel;

	/// <summary>
	/// Wraps a WmSystem object for display.
	/// </summary>
	public class CSystem
	{
		private WmSystem _wms;

		/// <summary>
		/// The Constructor for the CSystem class.
		/// </summary>
		public CSystem()
		{
			// The default constructor gives an empty system whose fields are empty strings rather
			// than null.
			_wms = new WmSystem();
			_wms.ipHostNumber="";
			_wms.systemName="";
		}

		public CSystem(WmSystem wms) : this()
		{
			// The object built by this() is discarded and the caller's WmSystem is wrapped and
			// modified in place.
			_wms=wms;
			// Null fields are replaced so the grid shows empty text instead of null.
			if(_wms.ipHostNumber==null)
				_wms.ipHostNumber="";
			if(_wms.systemName==null)
				_wms.systemName="";

		}

		/// <summary>
		/// Gets the Ip Number
		/// </summary>
		/// <value>The Ip Number.</value>
		[Category("User Data")]
			[ReadOnly(true)]
			[Browsable(false)]
			[Description("The System IP Number")]  
		public string IPHostNumber
		{	
			get {return _wms.ipHostNumber;}
		}
		/// <summary>
		/// Gets the System Name
		/// </summary>
		/// <value>The System Name.</value>
		[Category("User Data")]
			[ReadOnly(true)]
			[Browsable(true)]
			[Description("The System Name")]  
		public string SystemName
		{	
			get {return _wms.systemName;}
		}

		[Category("User Data")]
			[ReadOnly(true)]
			[Browsable(false)]
			[Description("The WmSystem data")] 
		public WmSystem WMS
		{
			get {return _wms;}
		}
	}
}
