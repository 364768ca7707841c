/*
 * Caches agent types and datasource agents fetched from two web-service proxies, and passes run,
 * stop, update, log and statistics requests on to those proxies. The constructor binds both
 * proxies to URLs and credentials taken from the CEServer. When AutoRefresh is on, the base class
 * thread runs RefreshCache, which rebuilds both collections in place: it marks every entry for
 * purge, revives the entries the server still returns, and drops the rest. Activity lists and
 * statistics come either from synchronous Get methods or from properties that start an
 * asynchronous request and return the array cached by the previous one. Server errors are never
 * thrown from here; each is logged and stored in _lastEMSS_Error for callers and CheckRefreshState
 * to read.
 */
using System;
using System.Collections;

using IxveMex.eADMIT.Common;
using IxveMex.UtilityLibrary.General;

namespace IxveMex.eADMIT.Editors_v1
{
	public class CAgentData : CBaseServiceAPI
	{
		#region Methods

		#region Constructors

		/// <summary>
		/// Timeout is in milliseconds, so each proxy call may run up to five minutes (300000 ms)
		/// before failing. PreAuthenticate sends the shared network credentials with the first
		/// request instead of waiting for an authentication challenge.
		/// </summary>
		public CAgentData(CEServer Server) : base(Server)
		{
			// _className is later passed to Messages.GetString when ModifyEntityAgent and
			// ModifyDSAgent log their success message.
			_className = this.GetType().Name;

			_DSSS = new WmDataSourceSessionService();
			_DSSS.Url = _server.DatasourceServiceURL;
			_DSSS.Timeout = 300000;
			_DSSS.Credentials = _server.NetworkCredentials;
			_DSSS.PreAuthenticate = true;

			_AASS = new WmAgentActivitySessionService();
			_AASS.Url = _server.AgentServiceURL;
			_AASS.Timeout = 300000;
			_AASS.Credentials = _server.NetworkCredentials;
			_AASS.PreAuthenticate = true;
		}

		/// <summary>
		/// Only clears _autoRefresh through the base class. The refresh thread ends at its next
		/// loop check, which may come after the sleep in progress.
		/// </summary>
		public override void Dispose()
		{
			base.Dispose ();
		} // public override void Dispose()

		#endregion

		#region Methods - data access and calback methods

		/// <summary>
		/// Runs on the thread that AutoRefresh starts. Each pass reloads agent types, then
		/// datasource agents, then calls CheckRefreshState, which sleeps RefreshPeriod between
		/// passes and may clear _autoRefresh to end the loop. SetDSAgents clears _lastEMSS_Error
		/// before its own server call, so CheckRefreshState judges only the outcome of the
		/// datasource-agent call.
		/// </summary>
		protected override void RefreshCache()
		{
			while (_autoRefresh) 
			{
				SetAgentTypes();

				SetDSAgents();

				CheckRefreshState();
			}
		}

		/// <summary>
		/// The collections are emptied in place rather than replaced, so references already handed
		/// out by AgentTypes and DatasourceAgentsCollection see the empty state. The next read of
		/// either property reloads from the server because its Count is zero. The statistics array
		/// _aWMASV is left as it is, and DataCacheReset is raised only after the other fields are
		/// cleared.
		/// </summary>
		public override void ClearCache()
		{
			if (_agentTypes != null)
			{
				_agentTypes.Clear();
			}

			if (_colDSAgents != null)
			{
				_colDSAgents.Clear();
			}

			_aWMCAA = null;

			_aWMPAA = null;

			OnDataCacheReset();
		}

		/// <summary>
		/// Stop an Agent specified by its unique ID.
		/// </summary>
		/// <param name="ActivityID"></param>
		public void StopAgentActivity(int ActivityID)
		{
			// Reset first so that LastServerCallError afterwards reflects only this call; every
			// server call below follows the same pattern.
			_lastEMSS_Error = null;

			try
			{
				// cancelAgentActivities takes an int array, so the single ID is wrapped in an
				// array of length one.
				_AASS.cancelAgentActivities(new int[] {ActivityID});
			} catch (Exception ex)
			{
				// Failures are logged and kept rather than rethrown, so callers must check
				// LastServerCallError or LastServerCallErrorMsg to learn that the call failed.
				CDiagnostics.WriteLine(
					"StopAgentActivity"
					, ex.Message
					, CDiagnostics.DiagnosticLevel.Major
					);

				_lastEMSS_Error = ex;
			}
		} // public void StopAgentActivity(int ActivityID)

		/// <summary>
		/// Stop Agents specified by an array of unique IDs
		/// </summary>
		/// <param name="ActivityIDs">Array of Agent IDs</param>
		public void StopAgentActivity(int[] ActivityIDs)
		{
			_lastEMSS_Error = null;

			try
			{
				_AASS.cancelAgentActivities(ActivityIDs);
			} catch (Exception ex)
			{
				CDiagnostics.WriteLine(
					"StopAgentActivity"
					, ex.Message
					, CDiagnostics.DiagnosticLevel.Major
					);

				_lastEMSS_Error = ex;
			}
		} // public void StopAgentActivity(int[] ActivityIDs)

		/// <summary>
		/// Run Agents specified by a list of their unique IDs.
		/// </summary>
		/// <param name="ActivityIDs">Int array of agent activity IDs</param>
		public void RunAgentActivity(int[] ActivityIDs)
		{
			_lastEMSS_Error = null;

			try
			{
				_AASS.runAgentActivities(ActivityIDs);
			} catch (Exception ex)
			{
				CDiagnostics.WriteLine(
					"RunAgentActivity"
					, ex.Message
					, CDiagnostics.DiagnosticLevel.Major
					);

				_lastEMSS_Error = ex;
			}
		} // public void RunAgentActivity(int[] ActivityIDs)

		/// <summary>
		/// Asynchronous response
		/// </summary>
		/// <returns></returns>
		public WmCurrentAgentActivity[] CurrentAgentActivities
		{
			get 
			{
				// Only one request is in flight at a time. The flag stays set until
				// Callback_GetCurrentAgentActivities clears it, so repeated reads in the meantime
				// start nothing new.
				if (!_CurrentAgentActivitiesCallback)
				{
					_CurrentAgentActivitiesCallback = true;

					AsyncCallback cb = new AsyncCallback(Callback_GetCurrentAgentActivities);

					// _AASS travels as the async state so that the callback can call the matching
					// End method on it.
					_AASS.BegingetCurrentAgentActivities(cb, _AASS);
				}

				// Returns the array from the last completed fetch, not the one just started. The
				// first read returns null, and the new data shows up on a later read once the
				// callback has run.
				return _aWMCAA;
			}
		} // public WmCurrentAgentActivity[] CurrentAgentActivities

		public WmCurrentAgentActivity[] GetCurrentAgentActivities()
		{
			_lastEMSS_Error = null;

			try
			{
				// Writes the same cache field that CurrentAgentActivities reads. On failure the
				// field is left unchanged, so the previous array (possibly null) is returned.
				_aWMCAA = _AASS.getCurrentAgentActivities();
			} catch (Exception ex)
			{
				CDiagnostics.WriteLine(
					"GetCurrentAgentActivities"
					, ex.Message
					, CDiagnostics.DiagnosticLevel.Major
					);

				_lastEMSS_Error = ex;
			}

			return _aWMCAA;
		} // public WmCurrentAgentActivity[] GetCurrentAgentActivities()

		public void Callback_GetCurrentAgentActivities(IAsyncResult ar)
		{
			// Cleared before End is called, so the next property read can start a new request even
			// if this one failed.
			_CurrentAgentActivitiesCallback = false;

			WmAgentActivitySessionService aass = (WmAgentActivitySessionService) ar.AsyncState;

			_lastEMSS_Error = null;

			try
			{
				_aWMCAA = aass.EndgetCurrentAgentActivities(ar);
			} catch (Exception ex)
			{
				CDiagnostics.WriteLine(
					"Callback_GetCurrentAgentActivities"
					, ex.Message
					, CDiagnostics.DiagnosticLevel.Major
					);

				_lastEMSS_Error = ex;
			}
		} // public void Callback_GetCurrentAgentActivities(IAsyncResult ar)

		public WmAgentActivityLog[] GetAgentActivityLogs(int ActivityID, int RunNumber)
		{
			_lastEMSS_Error = null;

			WmAgentActivityLog[] aWMAAL = null;

			try
			{
				// Logs are not cached: every call goes to the server, and a failure yields null.
				aWMAAL = _AASS.getAgentActivityLog(ActivityID, RunNumber);
			} catch (Exception ex)
			{
				CDiagnostics.WriteLine(
					"GetAgentActivityLogs"
					, ex.Message
					, CDiagnostics.DiagnosticLevel.Major
					);

				_lastEMSS_Error = ex;
			}

			return aWMAAL;
		} // public WmAgentActivityLog[] GetAgentActivityLogs(int ActivityID, int RunNumber)

		/// <summary>
		/// Asynchronous response
		/// </summary>
		/// <returns></returns>
		public WmPastAgentActivity[] PastAgentActivities
		{
			get 
			{
				// Same single-request pattern as CurrentAgentActivities;
				// Callback_GetPastAgentActivities clears the flag.
				if (!_PastAgentStatisticsCallback)
				{
					_PastAgentStatisticsCallback = true;

					AsyncCallback cb = new AsyncCallback(Callback_GetPastAgentActivities);

					_AASS.BegingetPastAgentActivities(cb, _AASS);
				}

				return _aWMPAA;
			}
		} // public WmPastAgentActivity[] PastAgentActivities
		
		public WmPastAgentActivity[] GetPastAgentActivities()
		{
			_lastEMSS_Error = null;

			try
			{
				// On failure _aWMPAA keeps its previous value, and that value is returned.
				_aWMPAA = _AASS.getPastAgentActivities();
			} catch (Exception ex)
			{
				CDiagnostics.WriteLine(
					"GetPastAgentActivities"
					, ex.Message
					, CDiagnostics.DiagnosticLevel.Major
					);

				_lastEMSS_Error = ex;
			}

			return _aWMPAA;
		} // public WmPastAgentActivity[] GetPastAgentActivities()

		public void Callback_GetPastAgentActivities(IAsyncResult ar)
		{
			// Cleared before End, as in the current-activities callback.
			_PastAgentStatisticsCallback = false;

			WmAgentActivitySessionService aass = (WmAgentActivitySessionService) ar.AsyncState;

			_lastEMSS_Error = null;

			try
			{
				_aWMPAA = aass.EndgetPastAgentActivities(ar);
			} catch (Exception ex)
			{
				CDiagnostics.WriteLine(
					"Callback_GetPastAgentActivities"
					, ex.Message
					, CDiagnostics.DiagnosticLevel.Major
					);

				_lastEMSS_Error = ex;
			}
		} // public void Callback_GetPastAgentActivities(IAsyncResult ar)

		/// <summary>
		/// Return the DSAgents loaded from the server, 
		/// i.e. start loading them from the server if they are not currently loaded.
		/// Synchronous load.
		/// </summary>
		public colDSAgents DatasourceAgentsCollection
		{
			get 
			{
				// Loads on demand only when the collection is empty, so if the server has no
				// datasource agents, every read makes a new server call. The object returned is
				// the live cache that the refresh thread edits under its SyncRoot lock.
				if (_colDSAgents.Count == 0)
				{
					SetDSAgents();
				}

				return _colDSAgents;
			}
		} // public colDSAgents DatasourceAgentsCollection

		/// <summary>
		/// Mark-and-sweep over a two-level cache: datasource name maps to a bucket of agents keyed
		/// by agent name. Every cached agent is flagged Purge. Each agent the server returns is
		/// updated (or added) and unflagged. Agents still flagged are then removed, and so are
		/// buckets left empty.
		/// </summary>
		private void SetDSAgents()
		{
			try
			{
				_lastEMSS_Error = null;

				// The server call happens before the lock is taken, so if it throws, the cache is
				// left as it was.
				WmAgentDataSource[] aWMADS = _DSSS.getAllAgentDataSources();

				lock (_colDSAgents.SyncRoot) 
				{
					#region Purge them all

					foreach (CDSAgents dsAgents in _colDSAgents.Values) 
					{
						foreach (CAgentType at in dsAgents.Values) 
						{
							at.Purge = true;
						}
					}

					#endregion

					#region record that were found - not purged

					for (int index = 0; index < aWMADS.Length; index ++)
					{
						string dsName = aWMADS[index].dataSourceName;

						CDSAgents dsAgents;

						// A datasource name not yet cached gets a new bucket, which always
						// receives at least the current agent below.
						if (_colDSAgents.Contains(dsName)) 
						{
							dsAgents = _colDSAgents[dsName];
						}
						else 
						{
							dsAgents = new CDSAgents();
							_colDSAgents.Add(dsName, dsAgents);
						}


						string key = aWMADS[index].agentName;

						if (dsAgents.ContainsKey(key)) 
						{
							CDSAgent dsa = dsAgents[key];

							// An entry whose EditLock is set keeps its local WmADS, so edits in
							// progress are not overwritten by server data; it is still marked as
							// found.
							if (!dsa.EditLock)
							{
								dsa.WmADS = aWMADS[index];
							}

							dsa.Purge = false;
						} 
						else 
						{
							CDSAgent dsa = new CDSAgent( aWMADS[index] );

							dsa.Purge = false;

							dsAgents.Add(key, dsa);
						}
					} // for (int index = 0; index < aWMADS.Length; index ++)

					#endregion

					// Removals are gathered into lists first and applied after the enumeration,
					// because a collection cannot be changed while it is being enumerated.
					ArrayList alAgentTType4Removal = new ArrayList();

					#region Remove AgentTypes that were NOT taken-off - Purge = true

					foreach (string dsName in _colDSAgents.Keys) 
					{
						CDSAgents dsAgents = _colDSAgents[dsName];

						ArrayList alAgents4Removal = new ArrayList();

						foreach (CAgentType at in dsAgents.Values) 
						{
							if (at.Purge) 
							{
								alAgents4Removal.Add(at);
							}
						}

						lock (dsAgents.SyncRoot) 
						{
							foreach (CAgentType at in alAgents4Removal) 
							{
								dsAgents.Remove(at.Name);
							}
						}

						// Example: cached A{x,y}, and the server returns A/x and B/z. Then x is
						// refreshed, y is removed, B{z} is added, and A stays because x remains in
						// it.
						if (dsAgents.Count == 0) 
						{
							alAgentTType4Removal.Add(dsName);
						}
					}

					//Remove empty tables
					foreach (string dsName in alAgentTType4Removal) 
					{
						_colDSAgents.Remove(dsName);
					}

					#endregion
				}
			} catch (Exception ex)
			{
				CDiagnostics.WriteLine(
					"GetDSAgents"
					, ex.Message
					, CDiagnostics.DiagnosticLevel.Major
					);

				_lastEMSS_Error = ex;
			}
		} // private void SetDSAgents()

		/// <summary>
		/// Return the AgentTypes loaded from the server, 
		/// i.e. start loading them from the server if they are not currently loaded.
		/// Synchronous load.
		/// </summary>
		public CEntityAgentTypes AgentTypes
		{
			get 
			{
				if (_agentTypes.Count == 0)
				{
					SetAgentTypes();
				}

				return _agentTypes;
			}
		} // public CEntityAgentTypes AgentTypes

		/// <summary>
		/// Same mark-and-sweep as SetDSAgents, over one flat collection keyed by agent type name.
		/// Entries the server returns are updated (unless EditLock is set) or added and unflagged;
		/// entries still flagged are removed.
		/// </summary>
		private void SetAgentTypes()
		{
			try
			{
				_lastEMSS_Error = null;

				// Fetched outside the lock; a failure here leaves the cached types untouched.
				WmAgentType[] aWMAT = _DSSS.getAllAgentTypes();

				lock (_agentTypes.SyncRoot) 
				{
					#region Purge them all - Note: converted these to derived type

					foreach (CAgentType at in _agentTypes.Values) 
					{
						at.Purge = true;
					}

					#endregion

					for (int index = 0; index < aWMAT.Length; index ++)
					{
						string key = aWMAT[index].name;

						if (_agentTypes.ContainsKey(key)) 
						{
							CEntityAgentType et = _agentTypes[key];

							if (!et.EditLock)
							{
								et.WmAT = aWMAT[index];
							}

							et.Purge = false;
						} 
						else 
						{
							CEntityAgentType et = new CEntityAgentType( aWMAT[index] );

							et.Purge = false;

							_agentTypes.Add(key, et);
						}
					}

					ArrayList alAgents4Removal = new ArrayList();

					#region Remove AgentTypes that were NOT taken-off - Purge = true

					foreach (CAgentType at in _agentTypes.Values) 
					{
						if (at.Purge) 
						{
							alAgents4Removal.Add(at);
						}
					}

					foreach (CAgentType at in alAgents4Removal) 
					{
						_agentTypes.Remove(at.Name);
					}

					#endregion
				}
			} catch (Exception ex)
			{
				CDiagnostics.WriteLine(
					"SetAgentTypes"
					, ex.Message
					, CDiagnostics.DiagnosticLevel.Major
					);

				_lastEMSS_Error = ex;
			}
		} // private void SetAgentTypes()

		public WmAgentStatsValue[] AgentStatistics(int timePeriod)
		{
			// Uses the single-request pattern of the activity properties. A request already in
			// flight is not restarted, so the array returned, or the next one cached, may belong
			// to a different timePeriod than this call passed.
			if (!_AgentStatisticsCallback)
			{
				_AgentStatisticsCallback = true;

				AsyncCallback cb = new AsyncCallback(Callback_GetAgentStatistics);

				_DSSS.BegingetAgentStats(timePeriod, cb, _DSSS);
			}

			return _aWMASV;
		} // public WmAgentStatsValue[] AgentStatistics(int timePeriod)
		
		public WmAgentStatsValue[] GetAgentStatistics(int timePeriod)
		{
			_lastEMSS_Error = null;

			try
			{
				// On failure the previous statistics stay cached and are returned.
				_aWMASV = _DSSS.getAgentStats(timePeriod);
			} catch (Exception ex)
			{
				CDiagnostics.WriteLine(
					"GetAgentStatistics"
					, ex.Message
					, CDiagnostics.DiagnosticLevel.Major
					);

				_lastEMSS_Error = ex;
			}

			return _aWMASV;
		} // public WmAgentStatsValue[] GetAgentStatistics(int timePeriod)

		public void Callback_GetAgentStatistics(IAsyncResult ar)
		{
			// Cleared before End, as in the activity callbacks.
			_AgentStatisticsCallback = false;

			WmDataSourceSessionService dss = (WmDataSourceSessionService) ar.AsyncState;

			_lastEMSS_Error = null;

			try
			{
				_aWMASV = dss.EndgetAgentStats(ar);
			} catch (Exception ex)
			{
				CDiagnostics.WriteLine(
					"Callback_GetAgentStatistics"
					, ex.Message
					, CDiagnostics.DiagnosticLevel.Major
					);

				_lastEMSS_Error = ex;
			}
		} // public void Callback_GetAgentStatistics(IAsyncResult ar)

		public void ModifyEntityAgent(CEntityAgentType agent)
		{
			_lastEMSS_Error = null;

			try
			{
				// The local collections are not touched here. The next SetAgentTypes pass replaces
				// the entry's WmAT with what the server returns, unless its EditLock is set.
				_DSSS.updateAgentType( agent.WmAT );

				// Success is logged at Critical level with the localized ValueModified message.
				CDiagnostics.WriteLine(
					"ModifyEntityAgent"
					, Messages.GetString(_className, "ValueModified")
					, CDiagnostics.DiagnosticLevel.Critical
					);
			} catch (Exception ex)
			{
				CDiagnostics.WriteLine(
					"ModifyEntityAgent"
					, ex.Message
					, CDiagnostics.DiagnosticLevel.Major
					);

				_lastEMSS_Error = ex;
			}
		} // public void ModifyEntityAgent(CEntityAgentType agent)

		public void ModifyDSAgent(CDSAgent agent)
		{
			_lastEMSS_Error = null;

			try
			{
				// Same flow as ModifyEntityAgent; the next SetDSAgents pass reloads the entry from
				// the server.
				_DSSS.updateAgentDataSource( agent.WmADS );

				CDiagnostics.WriteLine(
					"ModifyDSAgent"
					, Messages.GetString(_className, "ValueModified")
					, CDiagnostics.DiagnosticLevel.Critical
					);
			} catch (Exception ex)
			{
				CDiagnostics.WriteLine(
					"ModifyDSAgent"
					, ex.Message
					, CDiagnostics.DiagnosticLevel.Major
					);

				_lastEMSS_Error = ex;
			}
		} // public void ModifyDSAgent(CDSAgent agent)
		
		#endregion Methods
		#endregion

		#region Fields

		#region Fields - flag refresh requests

		/// <summary>
		/// Each flag is set while its asynchronous request is pending and cleared by the matching
		/// callback, which keeps the polling members from stacking up requests.
		/// </summary>
		private bool _CurrentAgentActivitiesCallback = false;

		private bool _PastAgentStatisticsCallback = false;

		private bool _AgentStatisticsCallback = false;

		#endregion Fields - flag refresh requests

		#region Fields - the services we call

		private WmDataSourceSessionService _DSSS;

		private WmAgentActivitySessionService _AASS;

		#endregion Fields - the services we call

		#region Fields - the data we cache

		/// <summary>
		/// Each holds the result of the last successful fetch, whether synchronous or asynchronous.
		/// ClearCache nulls the two activity arrays but not _aWMASV.
		/// </summary>
		private WmCurrentAgentActivity[] _aWMCAA;

		private WmPastAgentActivity[] _aWMPAA;

		private WmAgentStatsValue[] _aWMASV;

		/// <summary>
		/// Created once and afterwards only emptied or edited in place, never replaced, so their
		/// SyncRoot stays the same object for locking.
		/// </summary>
		private CEntityAgentTypes _agentTypes = new CEntityAgentTypes();

		private colDSAgents _colDSAgents = new colDSAgents();

		#endregion Fields - the data we cache
		

		#endregion //Fields
	}
}
