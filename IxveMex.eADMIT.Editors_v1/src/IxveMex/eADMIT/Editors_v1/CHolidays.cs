/*
 * Exposes holiday list maintenance through a WmHolidaySessionService client. The constructor
 * points the client at the server's holiday definition URL and credentials, and the property and
 * the add and remove methods each forward to a single client call. Errors from the client are
 * caught and thrown again, so nothing is handled here. The base class caching hooks are left
 * empty, so every read goes to the service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using WmHoliday;


namespace IxveMex.eADMIT.Editors_v1
{
    public class CHolidays : CBaseServiceAPI
    {
        /// <summary>
        /// Public and created once per instance, so any caller that reconfigures it changes where
        /// every later call goes.
        /// </summary>
        public WmHolidaySessionService _HSS;
        private CEServer _eServer = null;

        public CHolidays(CEServer server) : base(server) 
		{
            _eServer = server;
            // The client is fully set up here, before any member can use it, so the URL, timeout
            // and credentials apply to all three calls.
            _HSS = new WmHolidaySessionService();
            _HSS.Url = _eServer.HolidayDefinitionURL;
            _HSS.Timeout = 300000;
            _HSS.Credentials = _eServer.NetworkCredentials;
            _HSS.PreAuthenticate = true;
        }
		public override void Dispose()
		{
			base.Dispose();
		}

        /// <summary>
        /// Empty overrides mean nothing is cached, so refreshing or clearing has no effect.
        /// </summary>
        protected override void RefreshCache() { }
        public override void ClearCache(){}



        /// <summary>
        /// Returns an array of string holidays.
        /// </summary>
        /// <returns>
        /// a string array of holidays.
        /// </returns>
        [Category("Holiday Definition")]
        [Description("List of Holidays")]
        [Browsable(true)]
        [ReadOnly(true)]
        public string[] GetHolidayDefinitions
        {
            get
            {
                try
                {
                    string[] tmpResult = null;
                    // Each read of this property is a remote call, and the array from the service
                    // is returned as it comes, null included.
                    tmpResult = _HSS.getHolidays();
                    return tmpResult;
                }
                catch (Exception ex)
                {
                    throw ex;
                }

            }
        }

        /// <summary>
        /// Add new holidays to the system
        /// </summary>
        /// <param name="dt">
        /// A string array containing holidays
        /// </param>
        [Category("Holiday Definition")]
        [Description("List of Holidays")]
        [Browsable(true)]
        [ReadOnly(true)]
        public void AddHolidays(string[] dt)
        {
            try
            {
                // The array is sent unchanged, with no check here for null, empty or duplicate
                // entries.
                _HSS.addHolidays(dt);
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// Remove holidays from the holiday list
        /// </summary>
        /// <param name="dt">
        /// A string array containing holidays
        /// </param>
        [Category("Holiday Definition")]
        [Description("List of Holidays")]
        [Browsable(true)]
        [ReadOnly(true)]
        public void RemoveHolidays(string[] dt)
        {
            try
            {
                // Like adding, the array goes straight to the service with no local check.
                _HSS.removeHolidays(dt);
            }
            catch (Exception e)
            {
                throw e;
            }

        }
    }
}
