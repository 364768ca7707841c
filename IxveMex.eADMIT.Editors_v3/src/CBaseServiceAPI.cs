/*
 * Base class for server data handlers: it holds the server, the last server error and a background
 * thread that repeatedly calls the derived class's RefreshCache. Setting AutoRefresh true starts
 * the thread, and SetRefresh limits it to a number of passes. The derived loop calls
 * CheckRefreshState after each pass to count errors, apply the limit and sleep. Setting
 * AutoRefresh false or calling Dispose only clears the flag, so the thread stops after its current
 * pass.
 */
using System;
using System.Net;
using System.Threading;
using IxveMex.eADMIT.Common;


namespace IxveMex.eADMIT.Editors_v3
{
    #region CBaseServiceAPI

    /// <summary>
    /// Base class for server data handlers with an optional background cache refresh
    /// </summary>
    public abstract class CBaseServiceAPI : IDisposable
    {
        #region Public Attributes
        public delegate void DataCacheResetHandler(object sender, EventArgs e);
        public event DataCacheResetHandler DataCacheReset;
        #endregion

        #region Protected Attributes
        protected string _className;
        protected CEServer _server;
        /// <summary>
        /// Set by each server call in derived classes and cleared at the start of the next one.
        /// </summary>
        protected Exception _lastEMSS_Error = null;
        protected bool _blockMode = false;
        protected bool _autoRefresh = false;
        protected Thread _autoRefreshThread = null;
        #endregion

        #region Private Attributes
        private int _refreshCount = 0;
        /// <summary>
        /// A value of -1 means no limit; otherwise it is the number of passes counted before the
        /// refresh stops.
        /// </summary>
        private int _refreshLimit = -1;
        private int _refreshErrorCount = 0;
        private TimeSpan _refreshSleep = Constants.Default_Cache_Refresh_Time;
        #endregion

        #region Constructors
        /// <summary>
        /// Private so that every handler has to be built with a server.
        /// </summary>
        private CBaseServiceAPI() { }

        protected CBaseServiceAPI(CEServer Server)
        {
            _server = Server;
        }
        #endregion

        #region Cache
        protected abstract void RefreshCache();
        public abstract void ClearCache();
        #endregion

        #region Public Properties
        public bool BlockMode
        {
            get { return _blockMode; }
            set { _blockMode = value; }
        }

        /// <summary>Starts or stops the background cache refresh</summary>
        public bool AutoRefresh
        {
            get { return _autoRefresh; }
            set
            {
                if (value)
                {
                    // Turning refresh on always clears any pass limit, which is why SetRefresh
                    // sets its limit afterwards.
                    _refreshCount = 0;
                    _refreshLimit = -1;
                    // A new thread is made only when none exists or the old one has stopped. If
                    // the old thread is still in its last pass or its sleep, only the flag is set,
                    // and that thread carries on because its loop condition is true again.
                    if (!_autoRefresh)
                    {
                        _autoRefresh = true;
                        if (_autoRefreshThread == null || _autoRefreshThread.ThreadState == ThreadState.Stopped)
                        {
                            ThreadStart refreshStart = new ThreadStart(RefreshCache);
                            _autoRefreshThread = new Thread(refreshStart);
                            _autoRefreshThread.Name = GetType().Name;
                            _autoRefreshThread.IsBackground = true;
                            // Background thread, so it does not keep the process alive.
                            _autoRefreshThread.Priority = ThreadPriority.BelowNormal;
                            _autoRefreshThread.Start();
                        }
                    }
                }
                else
                {
                    _autoRefresh = false;
                }
            }
        }

        public TimeSpan RefreshPeriod
        {
            get { return _refreshSleep; }
            set { _refreshSleep = value; }
        }

        public string LastServerCallErrorMsg
        {
            get
            {
                string msg = "";
                // Returns an empty string when there has been no error.
                if (_lastEMSS_Error != null)
                    msg = Constants.StripRMIFromMessage(_lastEMSS_Error.Message);
                return msg;
            }
        }

        public Exception LastServerCallError
        {
            get { return _lastEMSS_Error; }
            set { _lastEMSS_Error = value; }
        }
        #endregion

        #region Public Methods
        /// <summary>Runs the cache refresh a limited number of times</summary>
        public void SetRefresh(int Count)
        {
            _refreshCount = 0;
            if (!AutoRefresh)
            {
                // Does nothing while refresh is already on. Count 3 sets a limit of 3 after
                // AutoRefresh has cleared it, giving four passes; a Count of 0 or less leaves
                // refresh off.
                int limit = Count > 0 ? Count : -1;
                AutoRefresh = limit > 0;
                _refreshLimit = limit;
            }
        }

        public virtual void Dispose()
        {
            _autoRefresh = false;
        }
        #endregion

        #region Protected Methods
        protected void CheckRefreshState()
        {
            if (_autoRefreshThread.Priority != ThreadPriority.BelowNormal)
                _autoRefreshThread.Priority = ThreadPriority.BelowNormal;

            if (LastServerCallError != null)
            {
                // Consecutive failures are counted; any success resets the count, and 10 failures
                // in a row stop the refresh.
                _refreshErrorCount++;
                WebException webEx = LastServerCallError as WebException;
                // A closed or failed connection, or a timeout, ends the refresh at once.
                if (webEx != null &&
                    (webEx.Status == WebExceptionStatus.ConnectionClosed ||
                     webEx.Status == WebExceptionStatus.ConnectFailure ||
                     webEx.Status == WebExceptionStatus.Timeout))
                {
                    CDiagnostics.WriteLine("CheckRefreshState", "RefreshCache: Ending - " + webEx.Message, CDiagnostics.DiagnosticLevel.Info);
                    _autoRefresh = false;
                }
            }
            else
            {
                _refreshErrorCount = 0;
            }

            if (_refreshErrorCount >= 10) _autoRefresh = false;

            if (_refreshLimit >= 0)
            {
                // Compares before incrementing, so with a limit of 3 the passes with counts 0, 1
                // and 2 continue and the fourth pass stops.
                if (_refreshCount++ >= _refreshLimit)
                {
                    _refreshCount = 0;
                    _refreshLimit = -1;
                    _autoRefresh = false;
                }
            }

            // Sleeps only when another pass will follow.
            if (_autoRefresh) Thread.Sleep(_refreshSleep);
        }

        protected void OnDataCacheReset()
        {
            if (DataCacheReset != null) DataCacheReset(this, EventArgs.Empty);
        }
        #endregion
    }
    #endregion
}
