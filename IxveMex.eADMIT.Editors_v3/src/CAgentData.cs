/*
 * Caches and edits the agent configuration held by an eADMIT server, which it reaches through two
 * web-service proxies: one for data sources and one for agent activity. Agent types and
 * per-data-source agents live in long-lived collections. SetAgentTypes and SetDSAgents merge each
 * server reply into them: they mark every cached entry for purge, update or add the entries the
 * server returns, and drop the rest, so an entry whose key is still present stays the same object
 * across refreshes. The base class's background thread runs both merges in turn, and the
 * collection getters run them once when empty. Activity lists and statistics are fetched either
 * synchronously or through properties that start an asynchronous request and return the last
 * result at once. Every server call catches its exception, logs it and stores it as the last
 * server error, which callers and the refresh loop read afterwards.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.Xml;
using Forms = System.Windows.Forms;
using Design = System.ComponentModel.Design;
using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v3.WebServices.WmAgentActivity;
using IxveMex.eADMIT.Editors_v3.WebServices.WmDataSource;
using IxveMex.UtilityLibrary.General;


namespace IxveMex.eADMIT.Editors_v3
{
    #region CAgentData

    /// <summary>
    /// eADMIT Server data handler
    /// </summary>
    public class CAgentData : CBaseServiceAPI
    {
        #region Private Attributes

        /// <summary>
        /// These hold the last results of the activity and statistics calls and are null until a
        /// first call or callback succeeds; ClearCache resets the two activity arrays but not the
        /// statistics array.
        /// </summary>
        private WmCurrentAgentActivity[] _aWMCAA = null;
        private WmPastAgentActivity[] _aWMPAA = null;
        private WmAgentStatsValue[] _aWMASV = null;
        /// <summary>
        /// The proxies are built once in the constructor and reused for every call, and each is
        /// also passed as the async state so its callback can end its own request.
        /// </summary>
        private WmDataSourceSessionService _DSSS = null;
        private WmAgentActivitySessionService _AASS = null;

        /// <summary>
        /// Created empty here and never replaced, so the getters and the locks on their SyncRoot
        /// always work on the same instances; the contents change only through the merges and
        /// ClearCache.
        /// </summary>
        private CEntityAgentTypes _agentTypes = new CEntityAgentTypes();
        private colDSAgents _colDSAgents = new colDSAgents();
        //
        // Async callback variables
        private bool _CurrentAgentActivitiesCallback = false;
        /// <summary>
        /// Like the flag above, each of these is true from the moment an asynchronous request
        /// starts until its callback runs, and it stops the matching getter from starting a second
        /// request meanwhile.
        /// </summary>
        private bool _PastAgentStatisticsCallback = false;
        private bool _AgentStatisticsCallback = false;
        
        #endregion


        #region Constructors
        /// <summary>Constructor</summary>
        public CAgentData(CEServer Server) : base(Server)
        {
            // _className is used as the resource group when the Modify methods look up the
            // ValueModified message.
            _className = GetType().Name;
            _DSSS = new WmDataSourceSessionService();
            _DSSS.Url = _server.DatasourceServiceURL;
            // Timeout is in milliseconds, so 300000 allows five minutes per call.
            _DSSS.Timeout = 300000;
            _DSSS.Credentials = _server.NetworkCredentials;
            _DSSS.PreAuthenticate = true;

            // Set up the same way as the data-source proxy, but pointed at the agent-activity
            // service URL.
            _AASS = new WmAgentActivitySessionService();
            _AASS.Url = _server.AgentServiceURL;
            _AASS.Timeout = 300000;
            _AASS.Credentials = _server.NetworkCredentials;
            _AASS.PreAuthenticate = true;
        }
        #endregion

        #region Dispose
        public override void Dispose()
        {
            base.Dispose();
        }
        #endregion

        #region Cache

        /// <summary>
        /// Refreshes the data Cache
        /// </summary>
        protected override void RefreshCache()
        {
            // Runs on the thread started by the AutoRefresh setter. The loop ends when
            // _autoRefresh goes false, which CheckRefreshState does on connection failures,
            // repeated errors or a reached pass limit; otherwise it sleeps the refresh period
            // between passes.
            while (_autoRefresh)
            {
                SetAgentTypes();
                SetDSAgents();
                // Only the error left by SetDSAgents reaches this check, because SetDSAgents
                // clears _lastEMSS_Error before making its own call.
                CheckRefreshState();
            }
        }

        public override void ClearCache()
        {
            // The collections are emptied rather than replaced, so references held elsewhere stay
            // valid; the next read of AgentTypes or DatasourceAgentsCollection sees Count 0 and
            // reloads from the server.
            if (_agentTypes != null) _agentTypes.Clear();
            if (_colDSAgents != null) _colDSAgents.Clear();
            _aWMCAA = null;
            _aWMPAA = null;
            // Raised after the cache has been emptied, so handlers that read the collections find
            // them empty.
            OnDataCacheReset();
        }
        #endregion

        #region Agent Actions

        #region Stop Agent Activity
        public void StopAgentActivity(int ActivityID)
        {
            // The error is cleared first so that a caller checking LastServerCallError afterwards
            // sees only this call's failure; on failure the exception is logged and stored, not
            // rethrown.
            _lastEMSS_Error = null;
            try
            {
                _AASS.cancelAgentActivities(new int[] { ActivityID });
            }
            catch (Exception ex)
            {
                CDiagnostics.WriteLine("StopAgentActivity", ex.Message, CDiagnostics.DiagnosticLevel.Error);
                _lastEMSS_Error = ex;
            }
        }

        /// <summary>
        /// Cancels several activities in one server call, with the same error handling as the
        /// single-ID overload, which wraps its ID in a one-element array.
        /// </summary>
        public void StopAgentActivity(int[] ActivityIDs)
        {
            _lastEMSS_Error = null;
            try
            {
                _AASS.cancelAgentActivities(ActivityIDs);
            }
            catch (Exception ex)
            {
                CDiagnostics.WriteLine("StopAgentActivity", ex.Message, CDiagnostics.DiagnosticLevel.Error);
                _lastEMSS_Error = ex;
            }
        }
        #endregion

        #region Run Agent Activity
        /// <summary>
        /// Asks the server to run the given activities; a failure is logged and left in
        /// LastServerCallError rather than thrown.
        /// </summary>
        public void RunAgentActivity(int[] ActivityIDs)
        {
            _lastEMSS_Error = null;
            try
            {
                _AASS.runAgentActivities(ActivityIDs);
            }
            catch (Exception ex)
            {
                CDiagnostics.WriteLine("RunAgentActivity", ex.Message, CDiagnostics.DiagnosticLevel.Error);
                _lastEMSS_Error = ex;
            }
        }
        #endregion

        #endregion

        #region Agent Logs
        /// <summary>
        /// Returns an array of Current Agents with activity <see cref="WmCurrentAgentActivity"/>
        /// </summary>
        public WmCurrentAgentActivity[] CurrentAgentActivities
        {
            get
            {
                // Reading never blocks. A read starts a request only when none is outstanding, and
                // it returns whatever _aWMCAA held before, which is null until a request or
                // GetCurrentAgentActivities has succeeded.
                if (!_CurrentAgentActivitiesCallback) // Only issue another request if no other is pending.
                {
                    _CurrentAgentActivitiesCallback = true;
                    AsyncCallback callbackMethod = new AsyncCallback(this.Callback_GetCurrentAgentActivities);
                    // The proxy is passed as the async state so the callback can call the matching
                    // End method on it.
                    _AASS.BegingetCurrentAgentActivities(callbackMethod, _AASS);
                }
                return _aWMCAA; // May be stale, but we might not hang UI thread.
            }
        }

        /// <summary>
        /// Blocking version of CurrentAgentActivities that also refreshes the cached array returned
        /// by the property.
        /// </summary>
        public WmCurrentAgentActivity[] GetCurrentAgentActivities()
        {
            _lastEMSS_Error = null;
            try
            {
                // Cleared first, so when the call fails the method returns null instead of the
                // earlier list.
                _aWMCAA = null;
                _aWMCAA = _AASS.getCurrentAgentActivities();
            }
            catch (Exception ex)
            {
                CDiagnostics.WriteLine("GetCurrentAgentActivities", ex.Message, CDiagnostics.DiagnosticLevel.Error);
                _lastEMSS_Error = ex;
            }
            return _aWMCAA;
        }

        public void Callback_GetCurrentAgentActivities(IAsyncResult ar)
        {
            // The flag is cleared before the request is ended, so the next property read may start
            // a new request even if this one fails; on failure _aWMCAA keeps its previous value.
            _CurrentAgentActivitiesCallback = false;
            WmAgentActivitySessionService proxy = (WmAgentActivitySessionService)ar.AsyncState;
            _lastEMSS_Error = null;
            try
            {
                _aWMCAA = proxy.EndgetCurrentAgentActivities(ar);
            }
            catch (Exception ex)
            {
                CDiagnostics.WriteLine("Callback_GetCurrentAgentActivities", ex.Message, CDiagnostics.DiagnosticLevel.Error);
                _lastEMSS_Error = ex;
            }
        }
        #endregion

        #region Logs
        /// <summary>
        /// Get the agent activity logs of a particular Activity and Run number
        /// </summary>
        /// <param name="ActivityID">The id of the agent activity you want to check</param>
        /// <param name="RunNumber">The runnumber of the Agent activity you want to check</param>
        /// <returns></returns>
        public WmAgentActivityLog[] GetAgentActivityLogs(int ActivityID, int RunNumber)
        {
            // Not cached: each call goes to the server and returns null when it fails.
            _lastEMSS_Error = null;
            WmAgentActivityLog[] aWMAALs = null;
            try
            {
                aWMAALs = _AASS.getAgentActivityLog(ActivityID, RunNumber);
            }
            catch (Exception ex)
            {
                CDiagnostics.WriteLine("GetAgentActivityLogs", ex.Message, CDiagnostics.DiagnosticLevel.Error);
                _lastEMSS_Error = ex;
            }
            return aWMAALs;
        }
        #endregion

        #region PastAgent Activities
        /// <summary>
        /// Returns an array of past agent activities <see cref="WmPastAgentActivity"/>
        /// </summary>
        public WmPastAgentActivity[] PastAgentActivities
        {
            get
            {
                // Same non-blocking pattern as CurrentAgentActivities, with its own pending flag.
                if (!_PastAgentStatisticsCallback) // Only issue another request if no other is pending.
                {
                    _PastAgentStatisticsCallback = true;
                    AsyncCallback callbackMethod = new AsyncCallback(this.Callback_GetPastAgentActivities);
                    _AASS.BegingetPastAgentActivities(callbackMethod, _AASS);
                }
                return _aWMPAA; // May be stale, but we might not hang UI thread.
            }
        }

        public WmPastAgentActivity[] GetPastAgentActivities()
        {
            _lastEMSS_Error = null;
            try
            {
                // Unlike GetCurrentAgentActivities, the cached array is not cleared first, so on
                // failure the previous list is returned.
                _aWMPAA = _AASS.getPastAgentActivities();
            }
            catch (Exception ex)
            {
                CDiagnostics.WriteLine("GetPastAgentActivities", ex.Message, CDiagnostics.DiagnosticLevel.Error);
                _lastEMSS_Error = ex;
            }
            return _aWMPAA;
        }

        public void Callback_GetPastAgentActivities(IAsyncResult ar)
        {
            // Clears the pending flag, then stores the result; on failure the previous array stays
            // in place and the error is recorded.
            _PastAgentStatisticsCallback = false;
            WmAgentActivitySessionService proxy = (WmAgentActivitySessionService)ar.AsyncState;
            _lastEMSS_Error = null;
            try
            {
                _aWMPAA = proxy.EndgetPastAgentActivities(ar);
            }
            catch (Exception ex)
            {
                CDiagnostics.WriteLine("Callback_GetPastAgentActivities", ex.Message, CDiagnostics.DiagnosticLevel.Error);
                _lastEMSS_Error = ex;
            }
        }
        #endregion

        #region Data Source Agents
        /// <summary>
        /// Two-level collection, keyed first by data source name and then by agent name.
        /// </summary>
        public colDSAgents DatasourceAgentsCollection
        {
            get
            {
                // Loads on first use. If the server reports no data-source agents the collection
                // stays empty, so each later read asks the server again.
                if (_colDSAgents.Count == 0) SetDSAgents();
                return _colDSAgents;
            }
        }

        /// <summary>
        /// Merges the server's data-source agent list into _colDSAgents in place. Example: with
        /// cache A/{x,y} and a reply of A/x and B/z, x is updated, y is removed, and data source B
        /// is created holding z; a data source left with no agents is removed as a whole.
        /// </summary>
        private void SetDSAgents()
        {
            try
            {
                _lastEMSS_Error = null;
                WmAgentDataSource[] wmADSs = _DSSS.getAllAgentDataSources();
                int i;
                CDSAgents dsAgents;
                string dsName;
                string agentName;
                CDSAgent dsAgent;
                CDSAgent dsAgentNew;
                ArrayList removeDS;
                CDSAgents removeAgents;
                ArrayList removeA;
                // Marking, updating and sweeping all run under this lock, so a thread that locks
                // the same SyncRoot does not see a half-merged collection.
                lock (_colDSAgents.SyncRoot)
                {
                    //
                    // Mark all agents to be purged
                    foreach (CDSAgents allAgents in _colDSAgents.Values)
                        foreach (CAgentType dsa in allAgents.Values)
                            dsa.Purge = true;
                    //
                    // update information for the existing applications and create new ones...
                    for (i = 0; i < wmADSs.Length; i++)
                    {
                        dsName = wmADSs[i].dataSourceName;
                        // A data source seen for the first time gets an empty agent set here, and
                        // its agent is added just below.
                        if (_colDSAgents.Contains(dsName))
                        {
                            dsAgents = _colDSAgents[dsName];
                        }
                        else
                        {
                            dsAgents = new CDSAgents();
                            _colDSAgents.Add(dsName, dsAgents);
                        }
                        agentName = wmADSs[i].agentName;
                        if (dsAgents.ContainsKey(agentName))
                        {
                            dsAgent = dsAgents[agentName];
                            // An agent under edit keeps its local object but is still marked as
                            // present, so it is not purged.
                            if (!dsAgent.EditLock) dsAgent.WmADS = wmADSs[i];
                            dsAgent.Purge = false; // don't remove this one
                        }
                        else
                        {
                            dsAgentNew = new CDSAgent(wmADSs[i]);
                            dsAgentNew.Purge = false;
                            dsAgents.Add(agentName, dsAgentNew);
                        }
                    }
                    //
                    // Purge old entries
                    removeDS = new ArrayList();
                    // Agents to drop are collected first and removed only after the enumeration
                    // over Values ends; data sources are handled the same way through removeDS.
                    foreach (string ds in _colDSAgents.Keys)
                    {
                        removeAgents = _colDSAgents[ds];
                        removeA = new ArrayList();
                        foreach (CAgentType agent in removeAgents.Values)
                        {
                            if (agent.Purge) removeA.Add(agent);
                        }
                        lock (removeAgents.SyncRoot)
                        {
                            foreach (CAgentType agent in removeA)
                            {
                                removeAgents.Remove(agent.Name);
                            }
                        }
                        //
                        // if this data typehas been completely removed, indicate for later 
                        if (removeAgents.Count == 0) removeDS.Add(ds);
                    }
                    //
                    // purge the data source agents if indicated
                    foreach (string ds in removeDS)
                    {
                        _colDSAgents.Remove(ds);
                    }
                }
            }
            catch (Exception ex)
            {
                // The server call happens before the lock and the merge, so when it fails the
                // collection has not been touched.
                CDiagnostics.WriteLine("GetDSAgents", ex.Message, CDiagnostics.DiagnosticLevel.Error);
                _lastEMSS_Error = ex;
            }
        }
        #endregion

        #region Agent Types
        /// <summary>
        /// Returns the collection of agent types
        /// </summary>
        public CEntityAgentTypes AgentTypes
        {
            get
            {
                // Same lazy load as DatasourceAgentsCollection: an empty result means the next
                // read asks the server again.
                if (_agentTypes.Count == 0) SetAgentTypes();
                return _agentTypes;
            }
        }


        /// <summary>
        /// Single-level version of the SetDSAgents merge, keyed by agent type name: mark every
        /// entry, update or add what the server returns, then remove the rest. Example: with cache
        /// {a,b} and a reply of {b,c}, b is updated unless edit-locked, c is added, and a is
        /// removed.
        /// </summary>
        private void SetAgentTypes()
        {
            try
            {
                _lastEMSS_Error = null;
                WmAgentType[] wmATs = _DSSS.getAllAgentTypes();
                int i;
                string atName;
                CEntityAgentType agentType;
                CEntityAgentType agentTypeNew;
                ArrayList removeA;
                lock (_agentTypes.SyncRoot)
                {
                    //
                    // Mark all agents to be purged
                    foreach (CAgentType agentType2 in _agentTypes.Values)
                        agentType2.Purge = true;
                    //
                    // update information for the existing applications and create new ones...
                    for (i = 0; i < wmATs.Length; i++)
                    {
                        atName = wmATs[i].name;
                        if (_agentTypes.ContainsKey(atName))
                        {
                            agentType = _agentTypes[atName];
                            // Assigning WmAT swaps the whole wrapped object, which would discard
                            // values set through the properties; EditLock keeps that from
                            // happening.
                            if (!agentType.EditLock) agentType.WmAT = wmATs[i];
                            agentType.Purge = false; // don't remove this one
                        }
                        else
                        {
                            agentTypeNew = new CEntityAgentType(wmATs[i]);
                            agentTypeNew.Purge = false;
                            _agentTypes.Add(atName, agentTypeNew);
                        }
                    }
                    //
                    // Purge old entries
                    removeA = new ArrayList();
                    foreach (CAgentType agent in _agentTypes.Values)
                    {
                        if (agent.Purge) removeA.Add(agent);
                    }
                    // Removal by Name happens after the loop over Values, so that loop's
                    // collection is not modified while it runs.
                    foreach (CAgentType agent in removeA)
                    {
                        _agentTypes.Remove(agent.Name);
                    }
                }
            }
            catch (Exception ex)
            {
                CDiagnostics.WriteLine("SetAgentTypes", ex.Message, CDiagnostics.DiagnosticLevel.Error);
                _lastEMSS_Error = ex;
            }
        }
        #endregion

        #region Agent Statistics

        /// <summary>
        /// Non-blocking statistics read. The pending check ignores timePeriod, so while a request
        /// is outstanding a call with a different period starts nothing and returns the array
        /// fetched for the earlier period.
        /// </summary>
        public WmAgentStatsValue[] AgentStatistics(int timePeriod)
        {
            if (!_AgentStatisticsCallback) // Only issue another request if no other is pending.
            {
                _AgentStatisticsCallback = true;
                AsyncCallback callbackMethod = new AsyncCallback(this.Callback_GetAgentStatistics);
                // Uses the data-source proxy, which is also passed as state so the callback can
                // cast it back.
                _DSSS.BegingetAgentStats(timePeriod, callbackMethod, _DSSS);
            }
            return _aWMASV; // May be stale, but we might not hang UI thread.
        }

        /// <summary>
        /// Blocking version; on failure the cached array is kept and returned again.
        /// </summary>
        public WmAgentStatsValue[] GetAgentStatistics(int timePeriod)
        {
            _lastEMSS_Error = null;
            try
            {
                _aWMASV = _DSSS.getAgentStats(timePeriod);
            }
            catch (Exception ex)
            {
                CDiagnostics.WriteLine("GetAgentStatistics", ex.Message, CDiagnostics.DiagnosticLevel.Error);
                _lastEMSS_Error = ex;
            }
            return _aWMASV;
        }

        public void Callback_GetAgentStatistics(IAsyncResult ar)
        {
            // Clears the pending flag before ending the request; a failed request leaves the
            // previous statistics in place.
            _AgentStatisticsCallback = false;
            WmDataSourceSessionService proxy = (WmDataSourceSessionService)ar.AsyncState;
            _lastEMSS_Error = null;
            try
            {
                _aWMASV = proxy.EndgetAgentStats(ar);
            }
            catch (Exception ex)
            {
                CDiagnostics.WriteLine("Callback_GetAgentStatistics", ex.Message, CDiagnostics.DiagnosticLevel.Error);
                _lastEMSS_Error = ex;
            }
        }
        #endregion

        #region Modify
        /// <summary>
        /// Sends the wrapped WmAgentType as it stands. The property setters change only the local
        /// object, so edits reach the server only through this call. A null agent throws inside the
        /// try and is recorded like a server error.
        /// </summary>
        public void ModifyEntityAgent(CEntityAgentType agent)
        {
            _lastEMSS_Error = null;
            try
            {
                _DSSS.updateAgentType(agent.WmAT);
                CDiagnostics.WriteLine("ModifyEntityAgent", Messages.GetString(_className, "ValueModified"), CDiagnostics.DiagnosticLevel.Info);
            }
            catch (Exception ex)
            {
                CDiagnostics.WriteLine("ModifyEntityAgent", ex.Message, CDiagnostics.DiagnosticLevel.Error);
                _lastEMSS_Error = ex;
            }
        }

        /// <summary>
        /// Same as ModifyEntityAgent, but for a data-source agent: it sends the agent's
        /// WmAgentDataSource.
        /// </summary>
        public void ModifyDSAgent(CDSAgent agent)
        {
            _lastEMSS_Error = null;
            try
            {
                _DSSS.updateAgentDataSource(agent.WmADS);
                CDiagnostics.WriteLine("ModifyDSAgent", Messages.GetString(_className, "ValueModified"), CDiagnostics.DiagnosticLevel.Info);
            }
            catch (Exception ex)
            {
                CDiagnostics.WriteLine("ModifyDSAgent", ex.Message, CDiagnostics.DiagnosticLevel.Error);
                _lastEMSS_Error = ex;
            }
        }
        #endregion
    }
    #endregion


    #region CBaseDataAPI
    /// <summary>
    /// Base for the cached agent wrappers. Its two flags drive the merges in CAgentData: Purge
    /// marks entries not yet confirmed by the latest server reply, and EditLock stops a refresh
    /// from replacing the wrapped server object.
    /// </summary>
    public abstract class CBaseDataAPI : GlobalizedObject
    {
        protected string _className;

        #region Public Attributes
        public delegate void DataChangeErrorHandler(object sender, CDataChangeErrorEventArgs e);
        public event DataChangeErrorHandler DataChangeError;
        #endregion

        #region Private Attributes
        bool _editLock = false; // Avoid refreshig this particular value when its being edited
        bool _purge = false; // Attribute to Verify when Purging Resource
        #endregion

        #region Constructors
        public CBaseDataAPI() {}
        #endregion

        #region Public Properties
        /// <summary>Determines wether data callback changes are accepted</summary>
        [Browsable(false)]
        public bool EditLock
        {
            get { return _editLock; }
            set { _editLock = value; }
        }

        /// <summary>Is this object to be deleted?</summary>
        [Browsable(false)]
        public bool Purge
        {
            get { return _purge; }
            set { _purge = value; }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Raises DataChangeError when at least one handler is attached; with no handlers the call
        /// does nothing.
        /// </summary>
        protected void OnDataChangeError(object sender, CDataChangeErrorEventArgs e)
        {
            if (DataChangeError != null) DataChangeError(sender, e);
        }
        #endregion
    }
    #endregion

    #region CAgentType
    /// <summary>
    /// Common shape of agent types and data-source agents, so the merge and purge code can treat
    /// both through Name and Purge. It also holds the conversions between the server's integer
    /// minutes and seconds and .NET time values.
    /// </summary>
    public abstract class CAgentType : CBaseDataAPI
    {
        #region Constructors

        public CAgentType() { }
        #endregion

        #region Properties
        public abstract string Name { get; }
        public abstract bool Active { get; set; }
        public abstract int MaxPoolSize { get; set; }
        public abstract Color BackgroundColor { get; }
        #endregion

        #region Protected Methods
        protected TimeSpan TSFromMinutes(int minutes)
        {
            // Minutes roll over into hours as needed, e.g. 90 gives 01:30:00.
            TimeSpan ts = new TimeSpan(0, minutes, 0);
            return ts;
        }

        protected DateTime DTFromSeconds(int seconds)
        {
            // Seconds are added to midnight of 1 January of year 1, so 5415 gives 01:30:15 on that
            // date, while 90000 spills into 2 January at 01:00:00.
            DateTime dt = new DateTime(1, 1, 1, 0, 0, 0);
            dt = dt.AddSeconds(seconds);
            return dt;
        }

        protected int DTToSeconds(DateTime dt)
        {
            // Only the time of day is used and the date part is dropped: 01:30:15 gives 5415, and
            // the 2 January value above gives 3600, not 90000.
            int seconds = dt.Hour * 60 * 60 + dt.Minute * 60 + dt.Second;
            return seconds;
        }
        #endregion
    }
    #endregion

    #region CEntityAgentType
    /// <summary>
    /// Agent type entry that wraps one WmAgentType; every property reads or writes a field of that
    /// object.
    /// </summary>
    public class CEntityAgentType : CAgentType
    {
        #region Attributes
        WmAgentType _wmAT;
        #endregion

        #region Constructors
        /// <summary>
        /// Used by the SetAgentTypes merge for each item the server returns.
        /// </summary>
        public CEntityAgentType(WmAgentType wmAT)
        {
            _wmAT = wmAT;
        }

        /// <summary>
        /// Builds an empty WmAgentType and lets Constants.LoadObjectAsXML fill it from the node.
        /// </summary>
        public CEntityAgentType(System.Xml.XmlNode atNode)
        {
            _wmAT = new WmAgentType();
            Constants.LoadObjectAsXML(atNode, _wmAT);
        }

        #endregion

        #region Properties
        public override string Name
        {
            get { return _wmAT.name; }
        }

        public override bool Active
        {
            get { return _wmAT.active; }
            set 
            {
                // EditLock is raised for the assignment and then restored to its saved value, so a
                // lock the caller set stays in place and one it didn't set is off again
                // afterwards.
                bool save = EditLock;
                EditLock = true;
                _wmAT.active = value;
                EditLock = save; 
            }
        }

        public override int MaxPoolSize
        {
            get { return _wmAT.maxPoolSize; }
            set
            {
                bool save = EditLock;
                EditLock = true;
                _wmAT.maxPoolSize = value;
                EditLock = save;
            }
        }

        public string Description
        {
            get { return _wmAT.description; }
            set
            {
                bool save = EditLock;
                EditLock = true;
                _wmAT.description = value;
                EditLock = save;
            }
        }

        public int MaxRetry
        {
            get { return _wmAT.maxRetryCount; }
            set
            {
                bool save = EditLock;
                EditLock = true;
                _wmAT.maxRetryCount = value;
                EditLock = save;
            }
        }

        public string AgentType
        {
            get { return _wmAT.agentType; }
            set
            {
                bool save = EditLock;
                EditLock = true;
                _wmAT.agentType = value;
                EditLock = save;
            }
        }

        public int RetryDelay
        {
            get { return _wmAT.retryDelay; }
            set
            {
                bool save = EditLock;
                EditLock = true;
                _wmAT.retryDelay = value;
                EditLock = save;
            }
        }

        public double DelayFactor
        {
            get { return _wmAT.retryDelayFactor; }
            set
            {
                bool save = EditLock;
                EditLock = true;
                _wmAT.retryDelayFactor = value;
                EditLock = save;
            }
        }

        public TimeSpan SchedulePeriodTS
        {
            get { return TSFromMinutes(_wmAT.schedulePeriodMinutes); }
            set 
            {
                // TotalMinutes is truncated, so 90.5 minutes is stored as 90.
                _wmAT.schedulePeriodMinutes = (int)value.TotalMinutes;
            }
        }

        /// <summary>
        /// Raw minute count behind SchedulePeriodTS; both properties read and write the same field.
        /// </summary>
        public int SchedulePeriod
        {
            get { return _wmAT.schedulePeriodMinutes; }
            set
            {
                _wmAT.schedulePeriodMinutes = value;
            }
        }

        public bool CanChangePoolSize
        {
            get { return _wmAT.poolSizeModifiable; }
        }
        public override Color BackgroundColor
        {
            // Darker shade of the shared agent colour; CDSAgent uses the lighter shade of the same
            // colour.
            get { return ColorUtil.DarkColor(Constants.AgentColor, 20); }
        }

        /// <summary>
        /// Replaced by the merge when the entry is not edit-locked, and sent as it stands by
        /// ModifyEntityAgent.
        /// </summary>
        public WmAgentType WmAT
        {
            get { return _wmAT; }
            set { _wmAT = value; }
        }
        #endregion
    }
    #endregion

    #region CDSAgent
    /// <summary>
    /// Data-source agent entry that wraps one WmAgentDataSource; its Name is the agent name.
    /// </summary>
    public class CDSAgent : CAgentType
    {
        #region Attributes
        WmAgentDataSource _wmADS;
        static DateTime _dtNow = DateTime.Now;
        #endregion

        #region Constructors
        public CDSAgent(WmAgentDataSource wmADS)
        {
            _wmADS = wmADS;
        }

        /// <summary>
        /// Builds an empty WmAgentDataSource and lets Constants.LoadObjectAsXML fill it from the
        /// node.
        /// </summary>
        public CDSAgent(System.Xml.XmlNode dsaNode)
        {
            _wmADS = new WmAgentDataSource();
            Constants.LoadObjectAsXML(dsaNode, _wmADS);
        }
        #endregion

        #region Properties
        public override string Name
        {
            get { return _wmADS.agentName; }
        }

        public override bool Active
        {
            get { return _wmADS.active; }
            set
            {
                bool save = EditLock;
                EditLock = true;
                _wmADS.active = value;
                EditLock = save;
            }
        }

        /// <summary>
        /// The pool size of a data-source agent is the server's maxAgentCount.
        /// </summary>
        public override int MaxPoolSize
        {
            get { return _wmADS.maxAgentCount; }
            set
            {
                bool save = EditLock;
                EditLock = true;
                _wmADS.maxAgentCount = value;
                EditLock = save;
            }
        }

        public string DatasourceName
        {
            get { return _wmADS.dataSourceName; }
            set
            {
                bool save = EditLock;
                EditLock = true;
                _wmADS.dataSourceName = value;
                EditLock = save;
            }
        }

        /// <summary>
        /// Blackout times are stored on the server as seconds since midnight and shown as times on
        /// 1 January of year 1; the date part of a value set here is ignored.
        /// </summary>
        public DateTime BlackoutStart1
        {
            get { return DTFromSeconds(_wmADS.blackOut1Start); }
            set
            {
                bool save = EditLock;
                EditLock = true;
                _wmADS.blackOut1Start = DTToSeconds(value);
                EditLock = save;
            }
        }

        public DateTime BlackoutEnd1
        {
            get { return DTFromSeconds(_wmADS.blackOut1End); }
            set
            {
                bool save = EditLock;
                EditLock = true;
                _wmADS.blackOut1End = DTToSeconds(value);
                EditLock = save;
            }
        }

        public DateTime BlackoutStart2
        {
            get { return DTFromSeconds(_wmADS.blackOut2Start); }
            set
            {
                bool save = EditLock;
                EditLock = true;
                _wmADS.blackOut2Start = DTToSeconds(value);
                EditLock = save;
            }
        }

        public DateTime BlackoutEnd2
        {
            get { return DTFromSeconds(_wmADS.blackOut2End); }
            set
            {
                bool save = EditLock;
                EditLock = true;
                _wmADS.blackOut2End = DTToSeconds(value);
                EditLock = save;
            }
        }

        public override Color BackgroundColor
        {
            get { return ColorUtil.LightColor(Constants.AgentColor, 20); }
        }

        /// <summary>
        /// Replaced by SetDSAgents when the entry is not edit-locked, and sent by ModifyDSAgent.
        /// </summary>
        public WmAgentDataSource WmADS
        {
            get { return _wmADS; }
            set { _wmADS = value; }
        }
        #endregion
    }
    #endregion
}
