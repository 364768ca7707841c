/*
 * Calls the datasource web service and keeps a name-keyed cache of CDatasource wrappers for the
 * editors. GetDatasources fetches the full list and merges it into the cache: it adds new names,
 * updates unlocked entries and drops names the service no longer returns. RefreshCache repeats
 * that merge while auto-refresh is on, and the Datasouces property triggers it when the cache is
 * empty. The add, modify, remove, create and test methods each make one service call. Each clears
 * _lastEMSS_Error first, stores any exception there, and logs the outcome.
 */
using System;
using System.Collections;
using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v3.WebServices.WmDataSource;

namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// Service access and cache for the datasources.
	/// </summary>
	public class CDatasourceData: CBaseServiceAPI
	{
		WmDataSourceSessionService _DSSS;
		/// <summary>
		/// Keys compare case-insensitively, so names that differ only in case share one entry.
		/// </summary>
		CDatasources _datasources = new CDatasources( new CaseInsensitiveHashCodeProvider(), new CaseInsensitiveComparer());

		public CDatasourceData(CEServer Server): base(Server)
		{
			_className = this.GetType().Name;		
			_DSSS = new WmDataSourceSessionService();
			_DSSS.Url =  _server.DatasourceServiceURL;
			_DSSS.Timeout =  300000; // about 5 min
			_DSSS.Credentials = _server.NetworkCredentials;
			// Credentials are sent with the first request instead of after an authentication
			// challenge.
			_DSSS.PreAuthenticate = true;             			
		}

		public override void Dispose()
		{
			base.Dispose ();			
		}
		
		protected override void RefreshCache()
		{
			// Loops until _autoRefresh is cleared, calling CheckRefreshState after each fetch.
			while(_autoRefresh)
			{							
				GetDatasources();				
				CheckRefreshState();
			}
		}

		public override void ClearCache()
		{
			if(_datasources != null)
			{
				_datasources.Clear();
			}
			OnDataCacheReset();			
		}

		public CDatasources Datasouces
		{
			get
			{
				// An empty cache counts as not loaded. While the service has no datasources, every
				// read calls it again.
				if (_datasources.Count > 0)
				{
					return _datasources;
				}
				else
				{					
					return GetDatasources();
				}
			}
		}
	
		public CDatasources GetDatasources()
		{
			_lastEMSS_Error = null;
			try
			{
				WmDataSourceValue[] dsValues = _DSSS.getAllDataSources();
				// SyncRoot is held for the whole mark-and-sweep: every entry is flagged, each name
				// the service returns clears its flag, and whatever stays flagged is removed. Code
				// that locks on SyncRoot never sees a half-merged cache.
				lock(_datasources.SyncRoot)
				{
					// first mark for purge
					foreach(CDatasource ds in _datasources.Values)
						ds.Purge = true;

					// update for the editors
					for (int i = 0; i <dsValues.Length; i++)
					{
						// Entries match by name. An entry under EditLock keeps its local values
						// but still survives the sweep. A name repeated in the response is added
						// once and then treated as an existing entry.
						string key = dsValues[i].name;
						if (_datasources.ContainsKey(key))
						{
							CDatasource ds = (CDatasource) _datasources[key];
							// if we are editing, do not update any values
							if (!ds.EditLock)
								ds.WmDSV = dsValues[i];
							ds.Purge = false;
						}
						else
						{
							CDatasource ds = new CDatasource(dsValues[i]);
							ds.Purge = false;
							_datasources.Add(key, ds);
						}
					}

					// purge 
					ArrayList list = new ArrayList();
					// Removals are collected first, because removing from the table while
					// enumerating Values would make the enumeration throw.
					foreach(CDatasource ds in _datasources.Values)
					{
						if (ds.Purge)
							list.Add(ds);
					}

					
					// Removal uses each entry's current Name, taken from the value last stored in
					// it.
					foreach(CDatasource ds in list)
						_datasources.Remove(ds.Name);
				}
			}
			catch(Exception e)
			{
				// After a failed call the cache is returned unchanged.
				_lastEMSS_Error = e;
				CDiagnostics.WriteLine("GetDatasouces", e.Message, CDiagnostics.DiagnosticLevel.Error);
			}
			return _datasources;
		}		

		/// <summary>
		/// Modify the datasource locally
		/// </summary>
		/// <param name="DS">CDatasource</param>
		public void ModifyDatasourceLocal(CDatasource DS)
		{
			_lastEMSS_Error = null;
			try
			{
				// In BlockMode nothing is sent and no error is recorded, so the call has no
				// effect.
				if (!BlockMode)
				{
					// Modify the datasource to the enterprise
					_DSSS.updateDataSourceLocal(DS.WmDSV);
					CDiagnostics.WriteLine("ModifyDatasourceLocal", Messages.GetString(_className,"ValueModified"), CDiagnostics.DiagnosticLevel.Information);
				}
			}
			catch(Exception e)
			{
				_lastEMSS_Error = e;
				CDiagnostics.WriteLine("ModifyDatasourceLocal", e.Message, CDiagnostics.DiagnosticLevel.Error);
			}
		}

		/// <summary>
		/// Modify the datasource globaly
		/// </summary>
		/// <param name="DS">CDatasource</param>
		public void ModifyDatasourceGlobal(CDatasource DS)
		{
			_lastEMSS_Error = null;
			try
			{
				// The same BlockMode rule applies as for the local update, and the cache is not
				// touched here either.
				if (!BlockMode)
				{
					// Modify the datasource to the enterprise
					_DSSS.updateDataSourceGlobal(DS.WmDSV);
					CDiagnostics.WriteLine("ModifyDatasourceGlobal", Messages.GetString(_className,"ValueModified"), CDiagnostics.DiagnosticLevel.Information);
				}
			}
			catch(Exception e)
			{
					
				_lastEMSS_Error = e;
				CDiagnostics.WriteLine("ModifyDatasourceGlobal", e.Message, CDiagnostics.DiagnosticLevel.Error);
			}
		}

		public void RemoveDatasourceFromEnterprise(CDatasource DS)
		{
			_lastEMSS_Error = null;
			try
			{
				// Deletes by primary key, then calls SetRefresh(1) rather than editing the cache
				// here.
				_DSSS.deleteDataSourceLocal(DS.WmDSPK);
				SetRefresh(1);
				CDiagnostics.WriteLine("RemoveDatasourceFromEnterprise", Messages.GetString(_className,"RemoveComplete"), CDiagnostics.DiagnosticLevel.Information);
			}
			catch(Exception e)
			{
				_lastEMSS_Error = e;
				CDiagnostics.WriteLine("RemoveDatasourceFromEnterprise", e.Message, CDiagnostics.DiagnosticLevel.Error);
			}
		}

		public void RemoveDatasourceFromGlobalStore(CDatasource DS)
		{
			_lastEMSS_Error = null;
			try
			{
				_DSSS.deleteDataSourceGlobal(DS.WmDSPK);
				SetRefresh(1);
				CDiagnostics.WriteLine("RemoveDatasourceFromGlobalStore", Messages.GetString(_className,"RemoveComplete"), CDiagnostics.DiagnosticLevel.Information);
			}
			catch(Exception e)
			{
				_lastEMSS_Error = e;
				CDiagnostics.WriteLine("RemoveDatasourceFromGlobalStore", e.Message, CDiagnostics.DiagnosticLevel.Error);
			}
		}

		public void AddDatasourceToEnterprise(CDatasource DS)
		{
			_lastEMSS_Error = null;
			try
			{
				_DSSS.createDataSourceLocal(DS.WmDSV);
				SetRefresh(1);
				CDiagnostics.WriteLine("AddDatasourceToEnterprise", Messages.GetString(_className,"AddComplete"), CDiagnostics.DiagnosticLevel.Information);
			}
			catch(Exception e)
			{
				_lastEMSS_Error = e;
				CDiagnostics.WriteLine("AddDatasourceToEnterprise", e.Message, CDiagnostics.DiagnosticLevel.Error);
			}
		}		

		public CDatasource CreateDatasourceGlobal(WmDataSourceValue WmDSV)
		{			
			_lastEMSS_Error = null;
			try
			{				
				// The service's returned value, not the argument, is wrapped and cached
				// immediately. If that name is already cached, Add throws after the service call
				// has completed, so null is returned and the error is recorded.
				WmDataSourceValue wmDSVReturn = _DSSS.createDataSourceGlobal(WmDSV);
				CDatasource cds = new CDatasource(wmDSVReturn);
				_datasources.Add(cds.Name, cds);				
				return cds;
			}
			catch(Exception e)
			{				
				_lastEMSS_Error = e;
				CDiagnostics.WriteLine("CreateDatasourceGlobal", e.Message, CDiagnostics.DiagnosticLevel.Error);				
				return null;
			}			
		}

		public bool TestDatasouce(CDatasource datasoucre)
		{
			_lastEMSS_Error = null;
			try
			{				
				// False means either the test failed or the call threw. Callers read
				// _lastEMSS_Error to tell the two apart.
				return _DSSS.testDataSourceConnection(datasoucre.WmDSV);	
			}
			catch(Exception e)
			{
				_lastEMSS_Error = e;
				CDiagnostics.WriteLine("TestDatasouce", e.Message, CDiagnostics.DiagnosticLevel.Error);
			}
			return false;
		}
	}
}
