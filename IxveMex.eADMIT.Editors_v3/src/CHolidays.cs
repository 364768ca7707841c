/*
 * Wraps the holiday web service for the editors. The constructor configures one session proxy from
 * the server's holiday URL and credentials, and each member calls it directly. Nothing is cached,
 * so the cache overrides do nothing, and service exceptions are rethrown to the caller.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using IxveMex.eADMIT.Editors_v3;
using IxveMex.eADMIT.Common;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace IxveMex.eADMIT.Editors_v3
{	
	public class CHolidays : CBaseServiceAPI
	{
		#region Variables
		
		public WmHolidaySessionService _HSS;

		private CEServer _eServer = null;

		#endregion

		#region Constructor
		public CHolidays( CEServer server) : base( server )
		{	
            _eServer = server;
			// Uses the same five-minute timeout and preauthenticated credentials as the server's
			// other proxies, but this proxy is created at construction.
			_HSS = new WmHolidaySessionService();
			_HSS.Url = _eServer.HolidayDefinitionURL;
			_HSS.Timeout = 300000;
			_HSS.Credentials = _eServer.NetworkCredentials;
			_HSS.PreAuthenticate = true;


		}	
		#endregion

		#region IDisposable Members

		public override void Dispose()
		{
			base.Dispose ();
		}

		#endregion

		#region Cached Data

		protected override void RefreshCache()
		{
		}

		public override void ClearCache() 
		{
		}

		#endregion
		#region Properties
		
		[
			ReadOnly (true),		
			Category("Holiday Definition"),
				Description("List of Holidays"),
			Browsable (true)
		]
		public  string[] GetHolidayDefinitions
		{
			get
			{	

				try
				{
					string[] retVal = null;
					// Every read makes a new service call; no result is kept between reads.
					retVal = _HSS.getHolidays();
					return retVal;
				}
				catch( System.Exception e)
				{
					throw e;
				}
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Add Holidays.
		/// </summary>
		[Description("List of Holidays"),
 		Browsable (true),
		Category("Holiday Definition"),
		ReadOnly(true)]
		public void AddHolidays(string[] dt)
		{
			try
			{
				_HSS.addHolidays(dt);
			}
			catch(Exception e)
			{
				throw e;
			}			
		}

		/// <summary>
		/// Remove Holidays.
		/// </summary>
		[Description("List of Holidays"),
		Browsable (true),
		Category("Holiday Definition"),
		ReadOnly(true)]
		public void RemoveHolidays(string[] dt)
		{
			try
			{
				_HSS.removeHolidays(dt);
			}
			catch(Exception e)
			{
				throw e;
			}			
		}

		#endregion
	}
}
