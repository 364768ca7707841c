/*
 * Exposes a WmSystem record as read-only property-grid fields. Null IP and name fields become
 * empty strings when the object is built, so the getters start out returning "" instead of null.
 */
using System.ComponentModel;

using IxveMex.eADMIT.Editors_v2.WebServices.WmLdapApi;

namespace IxveMex.eADMIT.Editors_v2
{
	public class CSystem
	{
		private WmSystem _wms;

		public CSystem()
		{
			_wms = new WmSystem();
			_wms.ipHostNumber = "";
			_wms.systemName = "";

		}

		/// <summary>
		/// :this() first creates a default WmSystem, which is then replaced by wms. The null checks
		/// below apply to the supplied object.
		/// </summary>
		public CSystem(WmSystem wms):this()
		{
			_wms = wms;
			if(_wms.ipHostNumber==null)
				_wms.ipHostNumber = "";
			if(_wms.systemName==null)
				_wms.systemName = "";
		}

		/// <summary>
		/// Hidden from the grid by Browsable(false), but code can still read it.
		/// </summary>
		[Description("The System IP Number"),
		CategoryAttribute("User Data"),
        ReadOnly(true),
        Browsable(false)]
		public string IPHostNumber
		{
			get{return _wms.ipHostNumber;}
		}

		[Description("The System Name"), 
		 Browsable(true), 
		 CategoryAttribute("User Data"),
         ReadOnly(true)]
		public string SystemName
		{
			get{return _wms.systemName;}
		}

		[Description("The WmSystem data"), 
		 Browsable(false), 
		 CategoryAttribute("User Data"),
         ReadOnly(true)]
		public WmSystem WMS
		{
			get{return _wms;}
		}
	}
}
