using System;
using System.Threading;
using System.Net;

using IxveMex.eADMIT.Common;

namespace IxveMex.eADMIT.Editors_v1
{	public abstract class CBaseServiceAPI : IDisposable
	{
		#region Methods

		#region Constructors

		/// <summary>
		/// Make hidden so that NEED to call constructor with required objects
		/// </summary>
		private CBaseServiceAPI()
		{
		}

		/// <summary>
		/// Every concrete service API must be built with a server, which supplies the service URLs
		/// and credentials its proxies use.
		/// </summary>
		protected CBaseServiceAPI(CEServer Server)
		{
			_server = Server;
		} // protected CBaseServiceAPI(CEServer Server)

		#endregion

		#region Methods - data access and calback methods

		/// <summary>
		/// Runs as the body of the background refresh thread, so it must loop while _autoRefresh is
		/// true and call CheckRefreshState each pass to sleep and decide when to stop.
		/// </summary>
		protected abstract void RefreshCache();

		/// <summary>
		/// Empties the cached data and raises DataCacheReset so that views can reload.
		/// </summary>
		public abstract void ClearCache();

		#endregion //Methods - data access and calback methods

		#endregion //Methods

		#region Events

		public delegate void DataCacheResetHandler(object sender, EventArgs e);

		public event DataCacheResetHandler DataCacheReset;

		#endregion

		#region Properties

		protected Exception _lastEMSS_Error = null;

		protected bool _blockMode = false;

		protected bool _autoRefresh = false;

		/// <summary>
		/// Determines if a thread running the refresh of cache should
		/// block until lock acquired on cache before refreshing
		/// </summary>
		public bool BlockMode 
		{
			get {return _blockMode;}
			set {_blockMode = value;}
		}

		protected Thread _autoRefreshThread=null;

		#region Refresh properties

		private int _refreshCount = 0;

		private int _refreshLimit = -1;

		private int _refreshErrorCount = 0;

		private TimeSpan _refreshSleep = Constants.Default_Cache_Refresh_Time;

		public bool AutoRefresh
		{
			get { return _autoRefresh; }
			set 
			{
				// Turning refresh on always resets the cycle limit to -1, so a count set earlier
				// is cancelled and refreshing runs until switched off.
				if (value)
				{
					_refreshCount = 0;
					_refreshLimit = -1;

					if (!_autoRefresh)
					{
						_autoRefresh = true;

						// A new thread is started only when none exists or the last one has ended.
						// A thread still finishing its current pass sees _autoRefresh set back to
						// true and keeps looping.
						if (_autoRefreshThread == null 
							||
							_autoRefreshThread.ThreadState == ThreadState.Stopped
							) 
						{
							ThreadStart thSRefreshCache = new ThreadStart(RefreshCache);

							_autoRefreshThread = new Thread(thSRefreshCache);
							_autoRefreshThread.Name = this.GetType().Name;
							_autoRefreshThread.Priority = ThreadPriority.BelowNormal;

							_autoRefreshThread.Start();
						}
					}
				}
				else 
				{
					// The thread is not stopped here. It leaves its loop after its current pass
					// and sleep, when it next reads the flag.
					_autoRefresh = false;
				}
			}
		} // public bool AutoRefresh 

		/// <summary>
		/// Tells the refresh thread how many cycles to refresh the cache for.
		/// Note: will only work if thread was NOT already refreshing the cache.
		/// Reducing/clearing the refresh will abort.
		/// </summary>
		/// <param name="Count">Number of times to refresh the cache before
		/// returning to the original refresh state.
		/// Set 0 or less to return to original refresh state.</param>
		public void SetRefresh(int Count)
		{
			// The limit is applied only when refresh is off. While running, a call only restarts
			// the cycle count.
			_refreshCount = 0;

			if (!AutoRefresh)
			{
				int count = Count > 0?Count:-1;

				// With Count 3, the limit is set to 3 after the thread starts, so
				// CheckRefreshState passes 0, 1 and 2 and stops on the fourth pass, giving four
				// refreshes in total.
				AutoRefresh = count > 0;

				_refreshLimit = count;
			}
		}
		
		public TimeSpan RefreshPeriod 
		{
			get { return _refreshSleep; }
			set { _refreshSleep = value; }
		}

		/// <summary>
		/// Called once per refresh pass on the refresh thread. It decides whether to stop and
		/// otherwise sleeps for RefreshPeriod.
		/// </summary>
		protected void CheckRefreshState()
		{
			if (_autoRefreshThread.Priority != ThreadPriority.BelowNormal) 
			{
				_autoRefreshThread.Priority = ThreadPriority.BelowNormal;
			}

			#region Update count of errors - stop if none or too many

			// Refresh stops at once on a closed, failed or timed-out connection. Any other error
			// stops it after 10 errors in a row, and one successful pass resets the count.
			if (LastServerCallError != null) 
			{
				_refreshErrorCount ++;

				if (LastServerCallError is WebException)
				{
					WebException wex = (WebException) LastServerCallError;

					if (wex.Status == WebExceptionStatus.ConnectionClosed
						||
						wex.Status == WebExceptionStatus.ConnectFailure
						||
						wex.Status == WebExceptionStatus.Timeout
						)
					{
						CDiagnostics.WriteLine(
							"CheckRefreshState"
							, "RefreshCache: Ending - " + wex.Message
							, CDiagnostics.DiagnosticLevel.Critical
							);

						_autoRefresh = false;
					}
				}
			}
			else 
			{
				_refreshErrorCount = 0;
			}

			if (_refreshErrorCount >= 10) 
			{
				_autoRefresh = false;
			}

			#endregion

			#region Check if need to stop refreshing - use Count of times (if passed so far)

			if (_refreshLimit >= 0)
			{
				// The post-increment compares before counting: with a limit of 2 the passes see 0
				// and 1, then stop on the third comparison.
				if (_refreshCount++ >= _refreshLimit) 
				{
					_refreshCount = 0;
					_refreshLimit = -1;
					_autoRefresh = false;
				}
			}

			#endregion

			// Skipping the sleep when stopping lets the thread end without waiting a full period.
			if (_autoRefresh) 
			{
				Thread.Sleep(_refreshSleep);
			}
		}

		#endregion

		protected void OnDataCacheReset()
		{
			if (DataCacheReset != null)
			{
				DataCacheReset(this, EventArgs.Empty);
			}
		} // protected void OnDataCacheReset()

		#region IDisposable Members

		public virtual void Dispose()
		{
			// This only asks the refresh thread to end after its current pass; it does not wait
			// for the thread.
			_autoRefresh = false;
		}

		#endregion

		public string LastServerCallErrorMsg
		{
			get 
			{
				string msg = "";

				if (_lastEMSS_Error != null)
				{
					// Only the message is exposed, after it passes through
					// Constants.StripRMIFromMessage. An empty string means the last call
					// succeeded.
					msg = Constants.StripRMIFromMessage(_lastEMSS_Error.Message);
				}

				return msg;
			}
		} // public string LastServerCallErrorMsg

		public Exception LastServerCallError
		{
			get { return _lastEMSS_Error; }
			set { _lastEMSS_Error = value; }
		} // public Exception LastServerCallError

		#endregion Properties

		#region Fields

		protected string _className;

		protected CEServer _server;

		#endregion Fields
	}
}
