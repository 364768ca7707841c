/*
 * CHolidays wraps the holiday web service for a CEServer. The constructor builds one proxy with
 * the server's holiday URL, its credentials and a five-minute timeout. The list, add and remove
 * members pass straight through to that proxy. Because it keeps no cache, RefreshCache and
 * ClearCache do nothing and every read is a service call.
 */
using System;
using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v2.WebServices.WmHoliday;

namespace IxveMex.eADMIT.Editors_v2
{
	public class CHolidays : IxveMex.eADMIT.Common.CBaseServiceAPI
	{
        /// <summary>
        /// Public proxy, built once in the constructor and reused for every call.
        /// </summary>
        public WmHolidaySessionService _HSS;
        private CEServer _eServer = null;
		public CHolidays(CEServer server) : base(server)
		{
            _eServer = server;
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

		#region Server Properties

		protected override void RefreshCache()
		{
		}

		public override void ClearCache()
		{
		}

        #endregion

        #region Holiday Methods
        /// <summary>
        /// Property grid attributes show this read-only in the Holiday Definition category; each
        /// read of the property calls the service.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true),
        System.ComponentModel.ReadOnlyAttribute(true),
        System.ComponentModel.Description("List of Holidays"),
        System.ComponentModel.Category("Holiday Definition")]
        public string[] GetHolidayDefinitions
		{
			get
			{
				try
				{
					string[] dataSourceList = null;
                    dataSourceList = _HSS.getHolidays();

				    return dataSourceList;
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}
		}

        [System.ComponentModel.Description("List of Holidays"),
        System.ComponentModel.Category("Holiday Definition"),
        System.ComponentModel.ReadOnlyAttribute(true),
        System.ComponentModel.BrowsableAttribute(true)]
        public void AddHolidays(string[] dt)
		{
			try 
			{
                _HSS.addHolidays(dt);
            }
			catch (Exception ex) 
			{
				throw ex; 
			}
        }

        [System.ComponentModel.ReadOnlyAttribute(true),
        System.ComponentModel.BrowsableAttribute(true),
        System.ComponentModel.Description("List of Holidays"),
        System.ComponentModel.Category("Holiday Definition")]
        public void RemoveHolidays(string[] dt)
		{
			try 
			{
                _HSS.removeHolidays(dt);
			}
			catch (Exception ex) 
			{
				throw ex; 
			}
        }
        #endregion
	}
}
