/*
 * Keeps local caches of enterprise entities, enterprise fields, module versions, entity and field
 * mappings and instance data, and reads and writes them through the `_EMSS` web-service proxy.
 * Getters such as `GetEntities`, `GetFields` and `GetModuleEntities` call the server only when
 * their cached collection or slot is empty or null. `RefreshCache` runs the `Update*` methods,
 * which reconcile the caches with fresh server data by marking entries with `Purge` and sweeping
 * those the server no longer returns, and they leave entries whose `EditLock` is set untouched.
 * Change events raised by cached entity and field objects reach `OnEnterpriseEntityChange` and
 * `OnEnterpriseFieldChange`, which send the edit to the server and then rekey every dependent
 * cache, mapping and tree node. Most server failures are logged and stored in `_lastEMSS_Error`
 * instead of thrown, so callers check that field; the add, instance and key-update paths rethrow.
 */
using System;
using System.Data;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using IxveMex.UtilityLibrary.Combos;
using IxveMex.UtilityLibrary.WinControls;
using IxveMex.eADMIT.Common;

using IxveMex.eADMIT.Editors_v3.WebServices.WmEnterpriseMapping;

namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// Summary description for EnterpriseData.
	/// </summary>
	public class EnterpriseData : CBaseServiceAPI
	{
		#region Members and Event Stuff
		/// <summary>
		/// Proxy for every enterprise-mapping call, set up once in the constructor and shared by
		/// the synchronous calls and the Begin/End asynchronous pairs.
		/// </summary>
		private WmEnterpriseMappingSessionService	_EMSS;
		/// <summary>
		/// Built lazily by `GetEntityTree`; other methods force a rebuild by clearing its `Nodes`,
		/// so the same `TreeView` object is kept and refilled for anyone holding a reference to it.
		/// </summary>
		private TreeView							_entityTree = new TreeView();
		/// <summary>
		/// Enterprise entities keyed by name. The load and refresh paths lock `SyncRoot`; an empty
		/// collection tells `GetEntities` to load from the server.
		/// </summary>
		private CWMEnterpriseEntityCollection		_entities = new CWMEnterpriseEntityCollection();
		/// <summary>
		/// Per enterprise entity name, the entity's field collection. A null value means the fields
		/// have not been loaded yet: `GetFields` fills it on demand and `UpdateFields` skips it.
		/// </summary>
		private CWMEnterpriseFieldCollectionCollection		_fields = new CWMEnterpriseFieldCollectionCollection();
		/// <summary>
		/// Module version groups keyed by `MVGName`; each server module version contributes one
		/// entry per group.
		/// </summary>
		private CModuleVersionCollection			_moduleVersions = new CModuleVersionCollection();
		/// <summary>
		/// Instance data per enterprise entity name; a null value means not loaded, and
		/// `GetInstances` fetches it on demand.
		/// </summary>
		private CInstanceCollection					_instances = new CInstanceCollection();
		/// <summary>
		/// Static, so every constructor overwrites these with its own server's metadata whenever
		/// its metadata calls succeed, and the static properties expose the latest values.
		/// </summary>
		private static string[]						_aggregationValues = null;
		private static string[]						_dataTypeValues = null;
		/// <summary>
		/// Per instance, unlike the neighbouring metadata arrays, so it is only read through an
		/// `EnterpriseData` object.
		/// </summary>
		private string[]							_activityStateValues = null;
		/// <summary>
		/// Defaults of 900, 1800 and 3600 seconds (15 minutes, 30 minutes and one hour). They stay
		/// in place until a constructor reaches `getDataFrequencyMetaData` without an earlier
		/// metadata call failing.
		/// </summary>
		private static CFrequencyData[]				_dataFrequencyValues = new CFrequencyData[]{	CFrequencyData.FromSeconds(900),
																									CFrequencyData.FromSeconds(1800),
																									CFrequencyData.FromSeconds(3600)	};
		private bool								_isEnterpriseServer = false;
		private bool								_isWebServer = false;
		private string								_serverHelpPath = "";
		private string								_serverProductName = "";
		private string								_serverCompanyName = "";
		private string								_serverReleaseVersion = "";
		private bool								_isAutoDownloadGUIEnabled = false;
		/// <summary>
		/// Set when an asynchronous module-field, entity-mapping or field-mapping request is
		/// started and cleared first thing in its callback; the `Call*` methods and
		/// `UpdateMappings` read them to keep one request of each kind outstanding.
		/// </summary>
		private bool								_ModuleFieldsCallback = false;
		private bool								_ModuleEntityMappingCallback = false;
		private bool								_ModuleFieldMappingCallback = false;

		//Stucture for state
		private struct ModuleFieldsCallbackAsyncState
		{
			/// <summary>
			/// Passed boxed as the AsyncState of `BegingetModuleVersionFields`, so
			/// `Callback_ModuleFields` knows which module version and module entity the returned
			/// fields belong to.
			/// </summary>
			public		CModuleVersion		mv;
			public		CWMMVEntity			mve;
		}

		public enum EDataChangeType
		{
			Add				= 0,
			Delete			= 1,
			Rename			= 2,
			Change			= 3,
		}
		#endregion

		#region Constructor/Destructor

		/// <summary>
		/// Configures the mapping proxy from the server's URL and credentials, then uses a
		/// temporary metadata proxy to read the server's enumerations and flags into fields before
		/// the object is used.
		/// </summary>
		public EnterpriseData( CEServer Server ) : base(Server)
		{
			_className = this.GetType().Name;
			_EMSS = new WmEnterpriseMappingSessionService();
			_EMSS.Url = _server.EntDataServiceURL;
			_EMSS.Credentials = _server.NetworkCredentials;
			// 300000 ms is five minutes per request; the same timeout applies to both the
			// synchronous and asynchronous calls on this proxy.
			_EMSS.Timeout = 300000;						//5 minute timout SHOULD DO FOR UP TO 5000 ITEMS OR SO.
			_EMSS.PreAuthenticate = true;

			// Local proxy used only for the one-time metadata reads below; it is disposed at the
			// end of the constructor and never stored.
			WmMetaDataSessionService MDSS = new WmMetaDataSessionService();
			MDSS.Url = _server.MetaDataServiceURL;
			MDSS.Credentials = _server.NetworkCredentials;
			MDSS.Timeout = 300000;						//5 minute timout SHOULD DO FOR UP TO 5000 ITEMS OR SO.
			MDSS.PreAuthenticate = true;

			_lastEMSS_Error = null;
			// All metadata reads share one try, so the first failing call skips every later one.
			// For example, if `getDataTypeMetaData` throws, `_aggregationValues` is already set,
			// but the activity states, flags, strings and frequencies keep their previous or
			// default values.
			try
			{
				_aggregationValues = MDSS.getAggregationTypeMetaData();
				_dataTypeValues = MDSS.getDataTypeMetaData();
				_activityStateValues = MDSS.getActivityStateMetaData();
				_isEnterpriseServer = MDSS.isEnterpriseServer();
				_isWebServer = MDSS.isWebServer();
				_serverHelpPath = MDSS.getAdminToolHelp();
				_serverProductName = MDSS.getProductName();
				_serverCompanyName = MDSS.getCompanyName();
				_serverReleaseVersion = MDSS.getReleaseNumber();
				_isAutoDownloadGUIEnabled = MDSS.isAutoDownloadGui();
				int[] dataFrequencyValues = MDSS.getDataFrequencyMetaData();
				// Replaces the static default array with one entry per server value, e.g. a server
				// reply of [600, 3600] gives two `CFrequencyData` entries built from 600 and 3600
				// seconds.
				_dataFrequencyValues = new CFrequencyData[dataFrequencyValues.Length];
				for (int n=0;n<dataFrequencyValues.Length;n++)
				{
					_dataFrequencyValues[n] = CFrequencyData.FromSeconds( dataFrequencyValues[n] );
				}
			}
			catch(Exception ex)
			{
				CDiagnostics.WriteLine(Messages.GetString(_className,"ConstructorMsg"), ex.Message);
				_lastEMSS_Error = ex;
			}
			// Runs whether the metadata reads succeeded or not, because the catch above does not
			// rethrow.
			MDSS.Dispose();
			MDSS = null;
		}

		public override void Dispose()
		{
			base.Dispose();
		}
		#endregion

		#region Cache Management
		/// <summary>
		/// Loops for as long as `_autoRefresh` stays true, checking it only at the top of each
		/// pass. Module versions are refreshed first, so that the entity purge can strip mappings
		/// from the current versions and `UpdateMappings` walks an up-to-date list.
		/// </summary>
		protected override void RefreshCache()
		{
			while (_autoRefresh)
			{
				UpdateModuleVersions();
				UpdateEntities();
				UpdateMappings();
				CheckRefreshState();
			}
		}

		/// <summary>
		/// Empties every cache under its own lock and clears the tree, then raises
		/// `OnDataCacheReset`. The next getter call on each cache reloads it from the server.
		/// </summary>
		public override void ClearCache()
		{
			// Clearing out the data helps keeps the memory down but increases network traffic. 
			Cursor.Current = Cursors.AppStarting;

			if (_entities != null)
			{
				lock (_entities.SyncRoot)
				{
					_entities.Clear();
				}
			}

			if (_fields != null)
			{
				lock (_fields.SyncRoot)
				{
					_fields.Clear();
				}
			}

			if (_moduleVersions != null)
			{
				lock (_moduleVersions.SyncRoot)
				{
					_moduleVersions.Clear();
				}
			}

			if (_instances != null)
			{
				lock (_instances.SyncRoot)
				{
					_instances.Clear();
				}
			}

			// Clearing the nodes instead of replacing the `TreeView` keeps references already
			// handed out by `GetEntityTree` valid; the next call refills the same control.
			if (_entityTree != null)
				_entityTree.Nodes.Clear();

			OnDataCacheReset();	// Tell all who care that the cache was purged.
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Removes every entity key as well as the field collections, so `GetFields` re-adds a
		/// placeholder and reloads from the server for each entity it is asked about.
		/// </summary>
		public void ClearFieldsCache()
		{
			Cursor.Current = Cursors.AppStarting;

			if (_fields != null)
			{
				lock (_fields.SyncRoot)
				{
					_fields.Clear();
				}
			}

			OnDataCacheReset();	// Tell all who care that the cache was purged.
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// After this, `_instances.Count` is zero, so the next `GetInstances` call re-seeds a null
		/// slot for every enterprise entity before loading the one requested.
		/// </summary>
		public void ClearInstanceCache()
		{
			Cursor.Current = Cursors.AppStarting;

			if (_instances != null)
			{
				_instances.Clear();
			}

			OnDataCacheReset();	// Tell all who care that the cache was purged.
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Drops the cached dimension and non-dimension list views and the field list for one
		/// module entity, so the next request rebuilds them. Each step sits in its own empty catch,
		/// so a missing key or a null `mv.Fields` does not stop the later steps.
		/// </summary>
		public void ClearMVEnityFieldCache( CModuleVersion mv, CWMMVEntity mve)
		{
			ListViewExCollection DLVs = mv.DimensionFieldLVs;
			ListViewExCollection NDLVs = mv.NonDimensionFieldLVs;
			
			if( DLVs != null )
			{
				try
				{DLVs[mve.Name] = null;}
				catch{}

				try
				{DLVs.Remove(mve.Name);}
				catch{}
			}

			if( NDLVs != null )
			{
				try
				{NDLVs[mve.Name] = null;}
				catch{}

				try
				{NDLVs.Remove(mve.Name);}
				catch{}
			}

			try
			{mv.Fields[mve.Name] = null;}		//This could trigger reload
			catch{}
		}
		#endregion

		#region Server Methods
		/// <summary>
		/// Null until a constructor's `getAggregationTypeMetaData` call succeeds.
		/// </summary>
		public static string[] AggregationValues
		{
			get { return _aggregationValues;}
		}

		public static string[] DataTypeValues
		{
			get { return _dataTypeValues;}
		}

		public string[] ActivityStateValues
		{
			get { return _activityStateValues; }
		}

		/// <summary>
		/// Holds the three built-in defaults until a constructor loads the server's frequency list.
		/// </summary>
		public static CFrequencyData[] DataFrequencyValues
		{
			get { return _dataFrequencyValues;}
		}

		public bool IsEnterpriseServer
		{
			get { return _isEnterpriseServer; }
		}

		public bool IsWebServer
		{
			get { return _isWebServer; }
		}

		public string ServerHelpPath
		{
			get { return _serverHelpPath; }
		}

		public string ServerProductName
		{
			get { return _serverProductName; }
		}

		public string ServerCompanyName
		{
			get { return _serverCompanyName; }
		}

		public string ServerReleaseVersion
		{
			get { return _serverReleaseVersion; }
		}

		/// <summary>
		/// Are we allowed to auto download gui?
		/// </summary>
		public bool IsAutoDownloadGUIEnabled
		{
			get { return _isAutoDownloadGUIEnabled; }
		}
		#endregion

		#region Enterprise Entities
		/// <summary>
		/// Builds the tree only when it has no nodes, using `AddNode` so that each entity sits
		/// under its parent chain; later calls return the same populated control until something
		/// clears its nodes.
		/// </summary>
		public TreeView GetEntityTree()
		{
			if (_entityTree.Nodes.Count == 0)
			{
 				_entityTree.BeginUpdate();
				// May trigger the first server load of enterprise entities.
				CWMEnterpriseEntityCollection entities = GetEntities();
				foreach (CWMEnterpriseEntity entity in entities.Values)
				{
					AddNode(entity, _entityTree.Nodes);
				}

				_entityTree.EndUpdate();
			}

			return _entityTree;
		}

		/// <summary>
		/// Loads the entity cache once, in two passes: first every entity is created and keyed by
		/// name, then parents are linked and change handlers attached. The second pass exists
		/// because a child can come before its parent in the server array. If the load fails
		/// partway, the entities added so far stay cached, and since `Count` is then above zero,
		/// later calls do not retry.
		/// </summary>
		public CWMEnterpriseEntityCollection GetEntities()
		{
			lock (_entities.SyncRoot)
			{
				if (_entities.Count == 0)
				{
					try
					{
						_lastEMSS_Error = null;
						WmEnterpriseEntity[] wmees = _EMSS.getEnterpriseEntities();
                            
						int i;
						for (i = 0; i < wmees.Length; i++)
						{
							CWMEnterpriseEntity mEntity = new CWMEnterpriseEntity(wmees[i]);
							_entities.Add(mEntity.Name, mEntity);
						}

						foreach (WmEnterpriseEntity wmee in wmees)
						{
							CWMEnterpriseEntity Entity =  _entities[wmee.entityName];
							if ( (wmee.parentEntityName != null) && (wmee.parentEntityName.Length > 0) )
							{
								Entity.Parent =  _entities[wmee.parentEntityName];
							}
							// Each entity gets exactly one subscription here; `UpdateEntities`
							// removes it before re-adding it, so refreshes do not stack duplicate
							// handlers.
							Entity.EntityChange += new CWMEntity.EntityChangeHandler(OnEnterpriseEntityChange);
						}
					}
					catch(Exception ex)
					{
						CDiagnostics.WriteLine("GetEntities", ex.Message);
						_lastEMSS_Error = ex;
					}
				}
			}
			return _entities;
		}

		/// <summary>
		/// Reconciles the entity cache with the server by mark and sweep. For example, with cache
		/// {A,B} and server {B,C}: all are marked, B is updated and unmarked, C is added, A is
		/// still marked and is removed along with its fields, instances and mappings, and
		/// `changeFound` triggers re-linking and a tree rebuild.
		/// </summary>
		private void UpdateEntities()
		{
			bool changeFound = false;

			try
			{
				_lastEMSS_Error = null;
				// The server call happens before the lock is taken, so the network wait does not
				// block other users of `_entities`.
				WmEnterpriseEntity[] wmees = _EMSS.getEnterpriseEntities();
                            
				lock (_entities.SyncRoot)
				{
					foreach (CWMEnterpriseEntity entity in _entities.Values)
					{
						entity.Purge = true;
					}
					
					for (int i = 0; i < wmees.Length; i++)
					{
						string entityName = wmees[i].entityName;
						if (_entities.ContainsKey(entityName)) 
						{
							CWMEnterpriseEntity entity = _entities[entityName];
							
							// An entity in edit mode keeps its local data but is still unmarked,
							// so it survives the sweep.
							if (!entity.EditLock)  //Don't stomp anything in edit mode.
								entity.WmEE = wmees[i];  
							entity.Purge = false;
						}
						else
						{
							changeFound = true;
							CWMEnterpriseEntity mEntity = new CWMEnterpriseEntity(wmees[i]);
							mEntity.Purge = false;
							_entities.Add(mEntity.Name, mEntity);
						}
					}

					// Marked entities are collected first and removed in a second loop, because a
					// dictionary cannot be changed while it is being enumerated.
					ArrayList EntitiesToPurge = new ArrayList();

					foreach (CWMEnterpriseEntity entity in _entities.Values)
					{
						if (entity.Purge)
						{
							EntitiesToPurge.Add(entity);
							changeFound = true;
						}
					}

					foreach (CWMEnterpriseEntity entity in EntitiesToPurge)
					{
						_entities.Remove(entity.Name);

						// Empty catches let the removal go on when the entity never had fields,
						// instances or mappings cached.
						try
						{_fields.Remove(entity.Name);}
						catch{}

						try
						{_instances.Remove(entity.Name);}
						catch{}

						entity.EntityChange -= new CWMEntity.EntityChangeHandler(OnEnterpriseEntityChange);

						// Drops the purged entity from the entity and field mappings of every
						// cached module version.
						foreach (CModuleVersion mv in _moduleVersions.Values)
						{
							try
							{mv.EntityMapping.Remove(entity.Name);}
							catch{}
							
							try
							{mv.FieldMapping.Remove(entity.Name);}
							catch{}
						}
					}

					// Update Parents and Events
					if (changeFound)
					{
						// Re-links parents for every server entity and resubscribes the handler.
						// Removing it first means existing entities keep a single subscription,
						// while entities added in this pass get their first one here.
						foreach (WmEnterpriseEntity wmee in wmees)
						{
							CWMEnterpriseEntity entity =  _entities[wmee.entityName];
							entity.EntityChange -= new CWMEntity.EntityChangeHandler(OnEnterpriseEntityChange);

							if ( (wmee.parentEntityName != null) && (wmee.parentEntityName.Length > 0) )
							{
								entity.Parent =  _entities[wmee.parentEntityName];
							}
							entity.EntityChange += new CWMEntity.EntityChangeHandler(OnEnterpriseEntityChange);
						}

						// Forces `GetEntityTree` to rebuild with the new parent structure on its
						// next call.
						if (_entityTree != null)
							_entityTree.Nodes.Clear();
					}
				}
				

				// Runs outside the entity lock; `UpdateFields` returns at once for entities whose
				// fields were never loaded, so this only refreshes collections already in use.
				for (int i = 0; i < wmees.Length; i++)
				{
					UpdateFields(wmees[i]);
				}
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("UpdateModuleVersions", ex.Message);
				_lastEMSS_Error = ex;
			}
		}
		#endregion

		#region Enterprise Fields
		/// <summary>
		/// Lazily loads one entity's fields. A null placeholder key is added first, so the later
		/// indexer assignment always has a slot. If the entity is unknown, `wmfe` is null and
		/// reading `WmEE` throws. That failure, like a server failure, is logged, and an empty
		/// collection is cached, so no retry happens until the fields cache is cleared.
		/// </summary>
		public CWMEnterpriseFieldCollection GetFields(string Entity)
		{
			if(_fields.ContainsKey(Entity) == false)
				_fields.Add(Entity, null);

			CWMEnterpriseFieldCollection wmff = _fields[Entity];

			if (wmff == null)
			{
				wmff = new CWMEnterpriseFieldCollection();

				try
				{
					_lastEMSS_Error = null;
					CWMEnterpriseEntity wmfe = GetEntityByName (Entity);
					WmEnterpriseField[] wmefs = _EMSS.getEnterpriseFields(wmfe.WmEE);
                            
					foreach (WmEnterpriseField wmef in wmefs)
					{
						CWMEnterpriseField mField = new CWMEnterpriseField(wmef);
						wmff.Add(mField.Name,mField);
						// Every loaded field is subscribed so that its renames and edits are sent
						// to the server by `OnEnterpriseFieldChange`.
						mField.FieldChange += new CWMField.FieldChangeHandler(OnEnterpriseFieldChange);
					}
				}
				catch(Exception ex)
				{
					CDiagnostics.WriteLine("GetFields", ex.Message);
					_lastEMSS_Error = ex;
				}

				_fields[Entity] = wmff;
			}
			
			return wmff;
		}

		/// <summary>
		/// Refreshes the field collection of one entity by the same mark-and-sweep as
		/// `UpdateEntities`, but only when that collection has already been loaded.
		/// </summary>
		private void UpdateFields(WmEnterpriseEntity WMEE)
		{
			CWMEnterpriseFieldCollection wmff; 
			
			// A missing key is treated the same as a null (not-loaded) entry.
			try	{	wmff = _fields[WMEE.entityName]; }
			catch {	wmff = null; }
			
			if (wmff == null)
			{
				return;
			}

			try
			{
				_lastEMSS_Error = null;
				WmEnterpriseField[] wmefs = _EMSS.getEnterpriseFields(WMEE);
                            
				lock (wmff.SyncRoot)
				{
					foreach (CWMEnterpriseField wmf in wmff.Values)
					{
						wmf.Purge = true;
					}
					
					for (int i = 0; i < wmefs.Length; i++)
					{
						string fieldName = wmefs[i].fieldName;
						if (wmff.ContainsKey(fieldName)) 
						{
							CWMEnterpriseField field = wmff[fieldName];
							
							// Fields in edit mode keep their local values but still count as
							// present on the server.
							if (!field.EditLock)  //Don't stomp anything in edit mode.
								field.WMEF = wmefs[i];  
							field.Purge = false;
						}
						else
						{
							CWMEnterpriseField mField = new CWMEnterpriseField(wmefs[i]);
							mField.Purge = false;
							wmff.Add(fieldName, mField);
							mField.FieldChange += new CWMField.FieldChangeHandler(OnEnterpriseFieldChange);
						}
					}

					// Removals are gathered first, for the same enumeration reason as in
					// `UpdateEntities`.
					ArrayList FieldsToPurge = new ArrayList();

					foreach (CWMEnterpriseField field in wmff.Values)
					{
						if (field.Purge)
						{
							FieldsToPurge.Add(field);
						}
					}

					foreach (CWMEnterpriseField field in FieldsToPurge)
					{
						wmff.Remove(field.Name);
						field.FieldChange -= new CWMField.FieldChangeHandler(OnEnterpriseFieldChange);

						// If a module is using it and not mapped we should blow it away.
						foreach (CModuleVersion mv in _moduleVersions.Values)
						{
							// Only module versions whose field mappings are loaded and non-empty
							// are touched; for those, the purged field's mapping under this entity
							// is dropped.
							if( mv.FieldMapping != null && mv.FieldMapping.Count > 0 )
							{
								CWmFieldMappingCollection wmfmc = mv.FieldMapping[WMEE.entityName];
								wmfmc.Remove(field.Name);  //NOTE: This could lead to a null mapping!! - We may need to create one.
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("UpdateFields", ex.Message);
				_lastEMSS_Error = ex;
			}
		}

		/// <summary>
		/// Loads the entity's fields first if needed, then looks the field up by name.
		/// </summary>
		public CWMEnterpriseField GetFieldByName(string EntityName, string FieldName)
		{
			CWMEnterpriseFieldCollection wmff = GetFields(EntityName);
			return wmff[FieldName];	
		}

		/// <summary>
		/// Looks the entity up in the cache. It loads from the server only when `_entities` is
		/// null, not when it is merely empty, so it depends on `GetEntities` having run beforehand.
		/// </summary>
		public CWMEnterpriseEntity GetEntityByName(string EntityName)
		{
			CWMEnterpriseEntity wmentity = null;

			if (_entities == null)
				this.GetEntities();

			if (_entities != null)
			{
				wmentity = _entities[EntityName];
			}
			
			return wmentity;
		}

		/// <summary>
		/// Adds a field on the server and then to the cache. A null argument returns null, a name
		/// already in the entity's collection throws, and a server failure is logged and rethrown,
		/// so the cache only changes after the server accepts the field.
		/// </summary>
		public CWMEnterpriseField Field_Add(CWMEnterpriseField Field)
		{
			CWMEnterpriseField fld = null;
			bool isValid = true;

			if (Field == null)
				return fld;

			CWMEnterpriseFieldCollection wmffc = this.GetFields(Field.ParentEntity);
				
			if (wmffc.Contains(Field.Name))
			{
				throw new Exception(Messages.GetString(_className,"FieldExists"));
			}

			try 
			{
				_lastEMSS_Error = null;
				_EMSS.createEnterpriseFields(new WmEnterpriseField[] {Field.WMEF});
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("Field_Add", ex.Message);
				fld = null;
				isValid = false;
				_lastEMSS_Error = ex;
				throw ex;
			}

			if (!isValid)
				return fld;

			// The caller's own object is cached and subscribed, so later edits to it raise change
			// events handled here.
			wmffc.Add(Field.Name, Field);
			Field.FieldChange += new CWMField.FieldChangeHandler(OnEnterpriseFieldChange);

			CWMEnterpriseEntity wmffw = GetEntityByName(Field.ParentEntity);

			fld = wmffc[Field.Name];

			// If a module is using it and not mapped we should create one.
			foreach (CModuleVersion mv in _moduleVersions.Values)
			{
				// A null mapping placeholder is added only where the module version already has
				// mappings loaded for this entity, so the new field appears as unmapped.
				if( mv.FieldMapping != null && mv.FieldMapping.Count > 0 )
				{
					CWmFieldMappingCollection wmfmc = mv.FieldMapping[Field.ParentEntity];
					if( wmfmc != null )
					{
						if(wmfmc.Count > 0)
						{
							wmfmc.Add(Field.Name, null);  //Add the field in for the fieldMapping
						}
					}
				}
			}


			// Refresh the enterprise tree node.
			if(fld.IsKeyField)
				SetRefresh(1);

			return fld;
		}

		/// <summary>
		/// Deletes a field on the server and then locally; it returns false when the entity's
		/// fields or the field cannot be found, or when the server call fails. Parent-key fields
		/// skip the server call but are still removed from the caches.
		/// </summary>
		public bool Field_Delete(string EntityName, string FieldName)
		{
			bool isValid = true;

			CWMEnterpriseFieldCollection wmff = GetFields(EntityName);
			if (wmff == null)
			{
				return false;
			}

			CWMEnterpriseField field = wmff[FieldName];
			if (field == null)
			{
				return false;
			}

			if (!field.IsParentKey)
			{
				try 
				{
					_lastEMSS_Error = null;
					_EMSS.removeEnterpriseFields(new WmEnterpriseField[] {field.WMEF});			
				}
				catch (Exception ex)
				{
					CDiagnostics.WriteLine("Field_Delete", ex.Message);
					isValid = false;
					_lastEMSS_Error = ex;
				}
			}
			
			if (!isValid)
				return isValid;

			if (field != null)
			{
				// All instances are dropped because their table schemas still contain the deleted
				// column, and the whole fields cache is cleared, so every entity's fields reload
				// on next use.
				field.FieldChange -= new CWMField.FieldChangeHandler(OnEnterpriseFieldChange);
				if (_instances != null)
				{
					_instances.Clear();
				}
				wmff.Remove(FieldName);
				ClearFieldsCache();
			} 
        
			// If a module is using it and not mapped we should blow it away.
			foreach (CModuleVersion mv in _moduleVersions.Values)
			{
				if( mv.FieldMapping != null && mv.FieldMapping.Count > 0 )
				{
					CWmFieldMappingCollection wmfmc = mv.FieldMapping[EntityName];
					if( wmfmc != null )
					{
						wmfmc.Remove(FieldName);
					}
				}
			}
			// Refresh the enterprise tree node and mappings.
			SetRefresh(1);
			return isValid;
		}
		#endregion

		#region Entity Add/Delete
		/// <summary>
		/// Creates an entity on the server and then caches it. A null argument returns null, a
		/// duplicate name throws, and a server failure is rethrown. Null instance and field slots
		/// are set, so the getters load them on demand.
		/// </summary>
		public CWMEnterpriseEntity Entity_Add(CWMEnterpriseEntity Entity)
		{
			CWMEnterpriseEntity ent = null;
			bool isValid = true;

			if (Entity == null)
				return ent;

			
			if (_entities.Contains(Entity.Name))
			{
				throw new Exception(Messages.GetString(_className,"EntityExists"));
			}

			try 
			{
				_lastEMSS_Error = null;
				_EMSS.createEnterpriseEntity(Entity.WmEE);
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("Entity_Add", ex.Message);
				ent = null;
				isValid = false;
				_lastEMSS_Error = ex;
				throw ex;
			}

			if (!isValid)
				return ent;

			_entities.Add(Entity.Name, Entity);
			Entity.EntityChange += new CWMEntity.EntityChangeHandler(OnEnterpriseEntityChange);

			ent = _entities[Entity.Name];

			if (!_instances.ContainsKey(Entity.Name))
				_instances.Add(Entity.Name, null);
			else
				_instances[Entity.Name] = null;
			
			if (!_fields.ContainsKey(Entity.Name))
				_fields.Add(Entity.Name, null);
			else
				_fields[Entity.Name] = null;

			// The tree is rebuilt right away here rather than left for the next `GetEntityTree`
			// call.
			_entityTree.Nodes.Clear();	//As this can be called a dozen+ times on renames we don't want to waste time building this every time.
			this.GetEntityTree();

			// If a module is using it and not mapped we should create one.
			foreach (CModuleVersion mv in _moduleVersions.Values)
			{
				// Null placeholders mark the new entity as unmapped in module versions whose
				// mappings are already loaded.
				if( mv.EntityMapping != null && mv.EntityMapping.Count > 0 )
				{
					mv.EntityMapping.Add(Entity.Name, null);
				}
				if( mv.FieldMapping != null && mv.FieldMapping.Count > 0 )
				{
					mv.FieldMapping.Add(Entity.Name, null);
				}
			}
			
			// Refresh the enterprise tree node.
			SetRefresh(1);
			return ent;
		}

		/// <summary>
		/// Removes an entity on the server, then from every cache. An unknown name leaves `entity`
		/// null; reading `WmEE` then throws inside the try, so the method returns false without
		/// touching the caches.
		/// </summary>
		public bool Entity_Delete(string EntityName)
		{
			bool isValid = true;

			CWMEnterpriseEntity entity = _entities[EntityName];
			try
			{
				_lastEMSS_Error = null;
				_EMSS.removeEnterpriseEntity(entity.WmEE);
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("Entity_Delete", ex.Message);
				isValid = false;
				_lastEMSS_Error = ex;
			}

			if (!isValid)
				return isValid;

			if (entity != null)
			{
				_entities.Remove(EntityName);
				entity.EntityChange -= new CWMEntity.EntityChangeHandler(OnEnterpriseEntityChange);
			}

			// Refresh the enterprise tree node.
			_entityTree.Nodes.Clear();
			GetEntityTree();		//When we are done here let's build the EntityTree

			// `OnEnterpriseFieldChange` returns early while `BlockMode` is true, so any field
			// events raised during this removal are not sent to the server.
			this.BlockMode = true;
			if (_fields.Contains(EntityName))
				_fields.Remove(EntityName);
			this.BlockMode = false;

			// Some instances may not yet be initialized.
			if (_instances.Contains(EntityName))
			{
				_instances.Remove(EntityName);
			}

			// If a module is using it and not mapped we should blow it away.
			foreach (CModuleVersion mv in _moduleVersions.Values)
			{
				if( mv.EntityMapping != null && mv.EntityMapping.Count > 0 )
				{
					mv.EntityMapping.Remove(EntityName);
				}
				if( mv.FieldMapping != null && mv.FieldMapping.Count > 0 )
				{
					mv.FieldMapping.Remove(EntityName);
				}
			}

			// Refresh the enterprise tree node.
			this.SetRefresh(1);
			
			return isValid;
		}
		#endregion

		#region Enterprise Event Handlers
		/// <summary>
		/// Sends an entity edit to the server according to its change type. On failure it logs,
		/// sets `e.NewValue` back to `e.OldValue` and stores the error in `e.LastError`, so the
		/// object that raised the event can roll back; the parent-change case also throws.
		/// </summary>
		private void OnEnterpriseEntityChange (object sender, CEntityChangeEventArgs e)
		{
			CDiagnostics.WriteLine("eEntity Changed", string.Format("{0} Type: {1}", e.Entity.Name, e.ChangeType.ToString()), CDiagnostics.DiagnosticLevel.Informational);

			if (e.ChangeType == CEntityChangeEventArgs.EntityChangeType.Rename) 
			{
				if (e.Entity.IsEnterpriseEntity())
				{
					// The rename branch runs only after `IsEnterpriseEntity()` is true, so this
					// cast is not expected to yield null here.
					CWMEnterpriseEntity wme = e.Entity as CWMEnterpriseEntity;

					try
					{
						_lastEMSS_Error = null;
						_EMSS.renameEnterpriseEntity(wme.WmEE, e.NewValue);
					}
					catch (Exception ex)
					{
						string ErrMsg = Constants.GetMessageFromLocalizedError((ex.Message));

						CDiagnostics.WriteLine("OnEnterpriseEntityChange", string.Format("Rename - {0} --> {1}\n{2}", e.OldValue, e.NewValue, ErrMsg), CDiagnostics.DiagnosticLevel.Error);
						_lastEMSS_Error = ex;
						e.NewValue = e.OldValue;
						e.LastError = ex;
						return;
					}
	
					// The entity is rekeyed only after the server accepted the rename, so a failed
					// rename leaves every cache under the old name.
					lock (_entities.SyncRoot)
					{
						_entities.Remove(e.OldValue);
						_entities.Add(e.NewValue, wme);
					}
					
					// Change the text in the tree itself.
					
					TreeNode node = TreeCombo.FindNodeByTag(_entityTree.Nodes, e.Entity);

					if (node != null)
						node.Text = e.NewValue;

					//Update Fields
					CWMEnterpriseFieldCollection wmff = _fields[e.OldValue];
					_fields.Remove(e.OldValue);
					_fields.Add(e.NewValue, wmff);

					if (wmff != null)
					foreach(CWMEnterpriseField wmf in wmff.Values)
					{
						wmf.WMEF.entityName = e.NewValue;
					}

					//Update Instances and Table Names
					CInstance inst =  _instances[e.OldValue];
					if (inst != null)
					{
						inst.GetTable.TableName = e.NewValue;
					}
					_instances.Remove(e.OldValue);			
					_instances.Add(e.NewValue, inst);

					//Update Mapped Entities
					foreach (CModuleVersion mv in _moduleVersions.Values)
					{
						if( mv.EntityMapping != null)
						{
							CWmEntityMappingCollection wmemc = mv.EntityMapping;
							CWmEntityMapping wmem = wmemc[e.OldValue];
							wmemc.Remove(e.OldValue);
							wmemc.Add(e.NewValue, wmem);
						}
						if( mv.FieldMapping != null )
						{
							CWmFieldMappingCollectionCollection wmfmcc = mv.FieldMapping;
							CWmFieldMappingCollection wmfmc = wmfmcc[e.OldValue];
							wmfmcc.Remove(e.OldValue);
							wmfmcc.Add(e.NewValue, wmfmc);
						}
					}
				}
			} 
			else if (e.ChangeType == CEntityChangeEventArgs.EntityChangeType.ParentChange) 
			{
				try 
				{
					// Sends the whole entity record, which already holds the new parent, to the
					// server.
					CWMEnterpriseEntity wme = e.Entity as CWMEnterpriseEntity;
					_lastEMSS_Error = null;
					_EMSS.updateEnterpriseEntity(wme.WmEE);
				} 
				catch (Exception ex) 
				{
					string ErrMsg = Constants.GetMessageFromLocalizedError((ex.Message));

					CDiagnostics.WriteLine("OnEnterpriseEntityChange", string.Format("Parent Change - {0} --> {1}\n{2}", e.OldValue, e.NewValue, ErrMsg), CDiagnostics.DiagnosticLevel.Error);
					_lastEMSS_Error = ex;
					e.NewValue = e.OldValue;
					e.LastError = ex;
					// Unlike the other branches, a failed parent change is thrown to the raiser
					// after the event arguments are reset.
					throw new Exception(ex.Message);
				}

				// Update the enterprise tree node
				_entityTree.Nodes.Clear();
				GetEntityTree();
			}
			else if (e.ChangeType == CEntityChangeEventArgs.EntityChangeType.DefinedStateChange)
			{
				try
				{
					CWMEnterpriseEntity wme = e.Entity as CWMEnterpriseEntity;
					_lastEMSS_Error = null;
					// `IsDefined` already holds the new state when the event arrives, so it picks
					// define or undefine.
					if (wme.IsDefined)
					{
						_EMSS.defineEnterpriseEntity(wme.WmEE);
					}
					else
					{
						_EMSS.undefineEnterpriseEntity(wme.WmEE);
					}
				}
				catch (Exception ex) 
				{
					string ErrMsg = Constants.GetMessageFromLocalizedError((ex.Message));

					CDiagnostics.WriteLine("OnEnterpriseEntityChange", string.Format("SetDefined - {0} --> {1}\n{2}", e.OldValue, e.NewValue, ErrMsg), CDiagnostics.DiagnosticLevel.Error);
					_lastEMSS_Error = ex;
					e.NewValue = e.OldValue;
					e.LastError = ex;
					return;
				}

				// Update the enterprise tree node
				_entityTree.Nodes.Clear();
				GetEntityTree();
			}
			else if (e.ChangeType == CEntityChangeEventArgs.EntityChangeType.EnabledEntityChange)
			{
					try
					{
						CWMEnterpriseEntity wme = e.Entity as CWMEnterpriseEntity;
						_lastEMSS_Error = null;
						// As with the defined state, `IsEnabled` already holds the requested value
						// and selects enable or disable.
						if (wme.IsEnabled)
						{
							_EMSS.enableEnterpriseEntity(wme.WmEE);
						}
						else
						{
							_EMSS.disableEnterpriseEntity(wme.WmEE);
						}
					}
					catch (Exception ex) 
					{
						string ErrMsg = Constants.GetMessageFromLocalizedError((ex.Message));

						CDiagnostics.WriteLine("OnEnterpriseEntityChange", string.Format("SetEnabled - {0} --> {1}\n{2}", e.OldValue, e.NewValue, ErrMsg), CDiagnostics.DiagnosticLevel.Error);
						_lastEMSS_Error = ex;
						e.NewValue = e.OldValue;
						e.LastError = ex;
						return;
					}

					// Update the enterprise tree node
					_entityTree.Nodes.Clear();
					GetEntityTree();
			}
			else
			{
				try 
				{
					// Every other change type sends the full entity record; on success only the
					// tree icon is updated, not the tree structure.
					CWMEnterpriseEntity wme = e.Entity as CWMEnterpriseEntity;
					_lastEMSS_Error = null;
					_EMSS.updateEnterpriseEntity(wme.WmEE);
				} 
				catch (Exception ex) 
				{
					string ErrMsg = Constants.GetMessageFromLocalizedError((ex.Message));

					CDiagnostics.WriteLine("OnEnterpriseEntityChange", string.Format("All Other Changes - {0} --> {1}\n{2}", e.OldValue, e.NewValue, ErrMsg), CDiagnostics.DiagnosticLevel.Error);
					_lastEMSS_Error = ex;
					e.NewValue = e.OldValue;
					e.LastError = ex;
					return;
				}
				TreeNode node = TreeCombo.FindNodeByTag(_entityTree.Nodes, e.Entity);
				if (node != null)
					node.ImageIndex = e.Entity.IconIndex;
			}
            
			// Refresh the enterprise tree node.
			this.SetRefresh(1);
		}

		/// <summary>
		/// Sends a field edit to the server according to its change type, unless `BlockMode` is
		/// set. After a successful rename it also rekeys the field collection, the instance table
		/// column and every module version's field mapping.
		/// </summary>
		private void OnEnterpriseFieldChange(object sender, CFieldChangeEventArgs e)
		{
			if (this.BlockMode)
			{
				CDiagnostics.WriteLine("eField Changed Skipped", "BlockMode is " + this.BlockMode, CDiagnostics.DiagnosticLevel.Informational);
				return;
			}
			CDiagnostics.WriteLine("eField Changed", e.Field.Name + " Type: " + e.ChangeType.ToString(), CDiagnostics.DiagnosticLevel.Informational);

			if (e.ChangeType == CFieldChangeEventArgs.FieldChangeType.Rename) 
			{
				try 
				{
					CWMEnterpriseField wmf = e.Field as CWMEnterpriseField;
					_lastEMSS_Error = null;
					// The cast gives null when the raised field is not a `CWMEnterpriseField`; the
					// user is told to retry and nothing is sent.
					if (wmf == null) //Happens when mult things in wrong order.
					{
						CDiagnostics.WriteLine("E-Field Changed not allowed.", ".other processes busy..", CDiagnostics.DiagnosticLevel.Informational);
						MessageBox.Show("E-Field Changed not allowed...other processes are busy..\nPlease try again later..");
						return;
					}
					else
					{
						_EMSS.renameEnterpriseField(wmf.WMEF, e.NewValue);
					}
				} 
				catch (Exception ex) 
				{
					string ErrMsg = Constants.GetMessageFromLocalizedError((ex.Message));

					CDiagnostics.WriteLine("OnEnterpriseFieldChange", string.Format("Rename - {0} --> {1}\n{2}", e.OldValue, e.NewValue, ErrMsg), CDiagnostics.DiagnosticLevel.Error);
					_lastEMSS_Error = ex;
					e.NewValue = e.OldValue;
					e.LastError = ex;
					return;
				}
				// The local rekeying below runs only for enterprise fields, and only after the
				// server rename succeeded.
				if  (e.Field.IsEnterpriseField()) 
				{
					CWMEnterpriseFieldCollection wmff = _fields[e.Field.ParentEntity];
					if (wmff != null)
					{
						if (wmff.Contains(e.OldValue))
						{
							wmff.Remove(e.OldValue);
						}

						// Re-added under the new name even if the old key was absent.
						wmff.Add(e.NewValue, (CWMEnterpriseField)e.Field);
					}

					//Fix it up.
					CInstance inst = _instances[e.Field.ParentEntity];
					if (inst != null)
					{
						// Renames the matching column in the cached instance table, so its column
						// names keep matching the field names.
						inst.GetTable.Columns[e.OldValue].ColumnName = e.NewValue;
					}

					//Update Fields
					foreach (CModuleVersion mv in _moduleVersions.Values)
					{
						if( mv.FieldMapping != null )
						{
							CWmFieldMappingCollection wmfmc = mv.FieldMapping[e.Field.ParentEntity];
							CWmFieldMapping wmfm = null;
                            
							// The mapping, or null when the field had none, is re-added under the
							// new name, so every loaded field mapping gains an entry for it.
							if(wmfmc != null)
							{
								if(wmfmc.Contains(e.OldValue))
								{
									wmfm = wmfmc[e.OldValue];
									wmfmc.Remove(e.OldValue);
								}
								wmfmc.Add(e.NewValue, wmfm);
							}
						}
					}
				    

				}
			} 
			else if (e.ChangeType == CFieldChangeEventArgs.FieldChangeType.EnableFieldChange )
			{
				CDiagnostics.WriteLine( "OnEnterpriseFieldChange", string.Format("Enable/Disable Field Change: {0} Type: {1}", e.Field.Name, e.ChangeType.ToString()), CDiagnostics.DiagnosticLevel.Informational);
 				
				// A failed enable or disable is only logged; unlike the other branches,
				// `e.NewValue` is not reset and `e.LastError` is not set.
				try 
				{
					CWMEnterpriseField wmf = e.Field as CWMEnterpriseField;
					_lastEMSS_Error = null;
					if (wmf.IsEnabled)
					{
						_EMSS.enableEnterpriseFields(new WmEnterpriseField[]{ wmf.WMEF } );
					}
					else
					{
						_EMSS.disableEnterpriseFields(new WmEnterpriseField[]{ wmf.WMEF } );
					}
				}
				catch (Exception ex) 
				{
					string ErrMsg = Constants.GetMessageFromLocalizedError((ex.Message));

					CDiagnostics.WriteLine("OnEnterpriseFieldChange", "SetIsEnabled" + ErrMsg, CDiagnostics.DiagnosticLevel.Error);
					_lastEMSS_Error = ex;
					return;
				}
				_entityTree.Nodes.Clear();
				GetEntityTree();
			}
			else
			{
				try 
				{
					// All remaining change types send the full field record as a one-element
					// batch.
					CWMEnterpriseField wmf = e.Field as CWMEnterpriseField;
					_lastEMSS_Error = null;
					
					_EMSS.updateEnterpriseFields(new WmEnterpriseField[]{wmf.WMEF});
				} 
				catch (Exception ex) 
				{
					string ErrMsg = Constants.GetMessageFromLocalizedError((ex.Message));

					CDiagnostics.WriteLine("OnEnterpriseFieldChange", string.Format("All Other Changes - {0} --> {1}\n{2}", e.OldValue, e.NewValue, ErrMsg), CDiagnostics.DiagnosticLevel.Error);
					_lastEMSS_Error = ex;
					e.NewValue = e.OldValue;
					e.LastError = ex;
					return;
				}
			}
            
			// Refresh the enterprise tree node.
			this.SetRefresh(1);
		}
		#endregion
		 
		#region ModuleVersions
		/// <summary>
		/// Returns the cached list and loads it only if it is empty.
		/// </summary>
		public CModuleVersionCollection GetModuleVersions()
		{
			return GetModuleVersions(false);
		}

		/// <summary>
		/// With `Refresh` true, reconciles the cache with the server; otherwise loads it only when
		/// it is empty. Both return the same cached collection object.
		/// </summary>
		public CModuleVersionCollection GetModuleVersions(bool Refresh)
		{
			if (Refresh)
			{
				UpdateModuleVersions();
			}
			else
			{
				SetModuleVersions();
			}

			return _moduleVersions;
		}

		/// <summary>
		/// True only when the server reports at least one module version group for the data source;
		/// a server failure yields an empty list and so false.
		/// </summary>
		public bool IsDataSourceCreated( string DataSource )
		{
			bool isCreated = false;

			CModuleVersionCollection mvc = GetModuleVersionsFromDataSource(DataSource);

			if(mvc != null && mvc.Count > 0)
				isCreated = true;

			return isCreated;
		}

		/// <summary>
		/// Builds a new, uncached collection on every call: one server call for the versions, then
		/// one per version for its groups. Versions with no groups add nothing.
		/// </summary>
		public CModuleVersionCollection GetModuleVersionsFromDataSource(string DataSource)
		{
			CModuleVersionCollection mvc = new CModuleVersionCollection();

			try
			{
				_lastEMSS_Error = null;
				WmModuleVersion[] wmmvs = _EMSS.getModuleVersionsFromDataSource(DataSource);
                            
				foreach (WmModuleVersion wmmv in wmmvs)
				{
					WmModuleVersionGroup[] wmmvgs = _EMSS.getModuleVersionGroups(wmmv);
					if (wmmvgs.Length == 0)
					{
						CDiagnostics.WriteLine("GetModuleVersionsByDataSource", "Warning: No groups for Module Version - " + wmmv.moduleName + ":" + wmmv.versionName, CDiagnostics.DiagnosticLevel.Warning);
					}

					foreach (WmModuleVersionGroup wmmvg in wmmvgs)
					{
						CModuleVersion mv = new CModuleVersion(wmmv, wmmvg);
						mvc.Add(mv.MVGName, mv);
					}
				}
			}
			catch(Exception ex)
			{
				CDiagnostics.WriteLine("GetModuleVersionsByDataSource", ex.Message);
				_lastEMSS_Error = ex;
			}
			return mvc;
		}

		/// <summary>
		/// Loads the module version cache once, under its lock. For example, 3 versions with 2
		/// groups each cost 4 server calls and give 6 entries. A partial failure leaves the entries
		/// added so far, and they are not reloaded.
		/// </summary>
		private void SetModuleVersions()
		{
			lock(_moduleVersions.SyncRoot)
			{
				if(_moduleVersions.Count == 0)
				{
					try
					{
						_lastEMSS_Error = null;
						WmModuleVersion[] wmmvs = _EMSS.getModuleVersions();
                            
						foreach (WmModuleVersion wmmv in wmmvs)
						{
							WmModuleVersionGroup[] wmmvgs = _EMSS.getModuleVersionGroups(wmmv);
							if (wmmvgs.Length == 0)
							{
								CDiagnostics.WriteLine("GetModuleVersions", "Warning: No groups for Module Version - " + wmmv.moduleName + ":" + wmmv.versionName, CDiagnostics.DiagnosticLevel.Warning);
							}

							foreach (WmModuleVersionGroup wmmvg in wmmvgs)
							{
								CModuleVersion mv = new CModuleVersion(wmmv, wmmvg);
								_moduleVersions.Add(mv.MVGName, mv);
							}
						}
					}
					catch(Exception ex)
					{
						CDiagnostics.WriteLine("GetModuleVersions", ex.Message);
						_lastEMSS_Error = ex;
					}
				}
			}
		}

		/// <summary>
		/// Mark-and-sweep refresh of the module version cache. The lock is held through the
		/// per-version group calls, so other users of `_moduleVersions` wait for the whole refresh.
		/// </summary>
		private void UpdateModuleVersions()
		{
			try
			{
				_lastEMSS_Error = null;
				WmModuleVersion[] wmmvs = _EMSS.getModuleVersions();
				lock(_moduleVersions.SyncRoot)
				{
					foreach (CModuleVersion	mv in _moduleVersions.Values)
					{
						mv.Purge = true;
					}

					for (int i = 0; i < wmmvs.Length; i++)
					{
						WmModuleVersionGroup[] wmmvgs = _EMSS.getModuleVersionGroups(wmmvs[i]);
						if (wmmvgs.Length == 0)
						{
							CDiagnostics.WriteLine("UpdateModuleVersions", "Warning: No groups for Module Version - " + wmmvs[i].moduleName + ":" + wmmvs[i].versionName, CDiagnostics.DiagnosticLevel.Warning);
						}
						foreach (WmModuleVersionGroup wmmvg in wmmvgs)
						{
							// This key must equal the `MVGName` used when entries are added and
							// purged; if the two differed, existing entries would be added again
							// and then swept.
							string mvName = CModuleVersion.GetHashedName(wmmvs[i], wmmvg);
							if (_moduleVersions.ContainsKey(mvName)) 
							{
								CModuleVersion mv = _moduleVersions[mvName];
								// A version in edit mode keeps its local data but is marked as
								// still present.
								if (!mv.EditLock)  //Don't stomp anything in edit mode.
								{
									mv.WMMV = wmmvs[i];  
									mv.WMMVG = wmmvg;
								}
								mv.Purge = false;
							}
							else
							{
								CModuleVersion mv = new CModuleVersion(wmmvs[i],wmmvg);
								mv.Purge = false;
								_moduleVersions.Add(mvName, mv);
							}
						}
					}

					ArrayList mvsToPurge = new ArrayList();
					foreach (CModuleVersion mv in _moduleVersions.Values)
					{
						if (mv.Purge)
						{
							mvsToPurge.Add(mv);
						}
					}

					foreach (CModuleVersion mv in mvsToPurge)
					{
						_moduleVersions.Remove(mv.MVGName);
					}
				}
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("UpdateModuleVersions", ex.Message);
				_lastEMSS_Error = ex;
			}
		}

		/// <summary>
		/// Returns null instead of throwing when the server call fails.
		/// </summary>
		public WmModuleVersionGroup[] GetModuleVersionGroups( WmModuleVersion wmmv)
		{
			WmModuleVersionGroup[] wmmvg = null;
			try
			{
				_lastEMSS_Error = null;
				wmmvg = _EMSS.getModuleVersionGroups(wmmv);
			}
			catch(Exception ex)
			{
				CDiagnostics.WriteLine("GetModuleVersionGroups", ex.Message);
				_lastEMSS_Error = ex;
			}

			return wmmvg;
		}

		/// <summary>
		/// Finds the group flagged as default for the version and returns the cached entry for it.
		/// If no group is flagged, it returns a new empty `CModuleVersion`, not null.
		/// </summary>
		public CModuleVersion GetDefaultModuleVersion(CModuleVersion cmv)
		{
			CModuleVersion defaultcmv = new CModuleVersion();
			// OK go get the default group.
			foreach(WmModuleVersionGroup wmmvg in this.GetModuleVersionGroups(cmv.WMMV)) 
			{
				if(wmmvg.defaultGroup)
				{
					string mvName = CModuleVersion.GetHashedName(cmv.WMMV, wmmvg);
					defaultcmv = GetModuleVersions()[mvName]; 
					break;
				}
			}
			return defaultcmv;
		} // GetDefaultModuleVersion
		
		public void MakeModuleVersionGroupDefault(CModuleVersion mv)
		{
		}
		
		//Integration with search and Replace (builds and updates a new moduleVersion)
		public CModuleVersion CreateModuleVersionGroup( WmModuleVersion WMMV, WmModuleVersionGroup WMMVG )
		{
			// Null is returned on failure; the group enters the cache only after the server
			// creates it.
			CModuleVersion mvg = null;

			try 
			{
				_lastEMSS_Error = null;
				_EMSS.createModuleVersionGroup( WMMV, WMMVG );
				mvg = new CModuleVersion(WMMV, WMMVG);
				_moduleVersions.Add(mvg.MVGName, mvg);
			}
			catch(Exception ex)
			{
				CDiagnostics.WriteLine("CreateModuleVersionGroup", ex.Message);
				_lastEMSS_Error = ex;
			}
			return mvg;
		}

		public void RenameModuleVersionGroup( CModuleVersion mv, string newName )
		{
			try
			{
				_lastEMSS_Error = null;
				// Renaming to the current name makes no server call.
				if (mv.WMMVG.groupName != newName)
				{
					_EMSS.renameModuleVersionGroup(mv.WMMV, mv.WMMVG, newName);
					// Removed under its current key and re-added after `groupName` changes, so the
					// cache key follows the new name.
					_moduleVersions.Remove(mv.MVGName);
					mv.WMMVG.groupName = newName;
					_moduleVersions.Add(mv.MVGName, mv);
				}
			}
			catch(Exception ex)
			{
				CDiagnostics.WriteLine("RenameModuleVersionGroup", ex.Message);
				_lastEMSS_Error = ex;
			}
		}

		public void RemoveModuleVersionGroup( CModuleVersion mv )
		{
			try
			{
				_lastEMSS_Error = null;
				// The cache entry is removed only after the server removal succeeds.
				_EMSS.removeModuleVersionGroup( mv.WMMV, mv.WMMVG );
				_moduleVersions.Remove(mv.MVGName);
			}
			catch(Exception ex)
			{
				CDiagnostics.WriteLine("RemoveModuleVersionGroup", ex.Message);
				_lastEMSS_Error = ex;
			}
		}
		#endregion

		#region ModuleEntity and Fields
		/// <summary>
		/// Builds and caches one entity tree per module version on the `CModuleVersion` itself.
		/// `ModuleVersion` must be a cached key, or reading `mv.EntityTree` throws.
		/// </summary>
		public TreeView GetModuleEntityTree(string ModuleVersion)
		{
			this.SetModuleVersions();

			CModuleVersion mv = _moduleVersions[ModuleVersion];
			if (mv.EntityTree == null)
			{
				TreeView entityTree = new TreeView();
				
				entityTree.BeginUpdate();
				CWMMVEntityCollection entities = this.GetModuleEntities(ModuleVersion);
				foreach (CWMMVEntity entity in entities.Values)
				{
					AddNode(entity, entityTree.Nodes);
				}
				mv.EntityTree = entityTree;
				entityTree.EndUpdate();
			}

			return mv.EntityTree;
		}

		/// <summary>
		/// Loads a module version's entities once and caches them on the version, linking parents
		/// in a second pass. Each link has its own try, so one missing parent is logged without
		/// stopping the rest. A failed load caches an empty collection.
		/// </summary>
		public CWMMVEntityCollection GetModuleEntities(string ModuleVersion)
		{
			this.SetModuleVersions();
			CModuleVersion mv = _moduleVersions[ModuleVersion];
			if (mv.Entities == null)
			{
				CWMMVEntityCollection entities = new CWMMVEntityCollection();
				//Change cursor to look right while loading fields.
				Cursor.Current= Cursors.AppStarting;

				try
				{
					_lastEMSS_Error = null;
					WmModuleVersionEntity[] wmmves = _EMSS.getModuleVersionEntities(mv.WMMV);
					
					foreach (WmModuleVersionEntity wmmve in wmmves)
					{
						CWMMVEntity mEntity = new CWMMVEntity(wmmve, mv);
						entities.Add(mEntity.Name, mEntity);
					}

					foreach (WmModuleVersionEntity wmmve in wmmves)
					{
						try
						{
							CWMMVEntity mEntity = entities[wmmve.entityName];
							if ( (wmmve.parentEntityName != null) && (wmmve.parentEntityName.Length > 0) )
								mEntity.Parent = entities[wmmve.parentEntityName];
						}
						catch (Exception ex)
						{
							CDiagnostics.WriteLine("GetModuleEntities", ex.Message);
							_lastEMSS_Error = ex;
						}
					}
				}
				catch(Exception ex)
				{
					CDiagnostics.WriteLine("GetModuleEntities", ex.Message);
					_lastEMSS_Error = ex;
				}
				//Return cursor to normal after loading fields.
				Cursor.Current= Cursors.Default;
				mv.Entities = entities;
			}
			return mv.Entities;
		}

		/// <summary>
		/// Returns the cached field list view for a module entity. On a miss it creates both the
		/// dimension and the non-dimension views, whichever was asked for, and registers them.
		/// `CallModuleFields` then fills them, possibly asynchronously, so the returned view may
		/// still have `DataLoading` set.
		/// </summary>
		public ListViewEx GetModuleFieldListView(string ModuleVersion, string ModuleEntity, bool isDimension)
		{
			this.SetModuleVersions();
			CModuleVersion mv = _moduleVersions[ModuleVersion];

			ListViewExCollection lvec;
			if( isDimension )
				lvec = mv.DimensionFieldLVs;
			else
				lvec = mv.NonDimensionFieldLVs;

			ListViewEx mlvx = lvec[ModuleEntity];

			if (mlvx == null)
			{
				Cursor cur = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;
				ListViewEx DlvEx = new ListViewEx();
				DlvEx.DataLoading = true;
				DlvEx.HideSelection = false;
				// One 80-pixel column per key of `MappingLVColumnWidths`, in that collection's
				// order; the widths stored in its values are not used here.
				foreach (DictionaryEntry de in CModuleVersion.MappingLVColumnWidths)
				{
					DlvEx.Columns.Add(de.Key.ToString(), 80, HorizontalAlignment.Left);
				}
				mv.DimensionFieldLVs.Add(ModuleEntity, DlvEx);
        
				ListViewEx NDlvEx = new ListViewEx();
				NDlvEx.HideSelection = false;
				NDlvEx.DataLoading = true;
				foreach (DictionaryEntry de in CModuleVersion.MappingLVColumnWidths)
				{
					NDlvEx.Columns.Add(de.Key.ToString(), 80, HorizontalAlignment.Left);
				}
				mv.NonDimensionFieldLVs.Add(ModuleEntity, NDlvEx);

				CWMMVEntity thisEntity = this.GetModuleEntities(mv.MVGName)[ModuleEntity];
				if (mv != null && thisEntity != null )
				{
					this.CallModuleFields(mv, thisEntity);
				}
				else
				{
					// No fill will happen without a module entity, so the loading flags are
					// cleared here instead of by the callback.
					DlvEx.DataLoading = false;
					NDlvEx.DataLoading = false;
				}

				Cursor.Current = cur;
				// Re-read from the collection so the newly registered view is returned.
				mlvx = lvec[ModuleEntity];
			}

			return mlvx;
		}

		/// <summary>
		/// Returns a module entity's field list, loading it synchronously on first use. The
		/// per-entity slot collection is created with null entries for every module entity. A name
		/// that is not a module entity gets an empty, uncached list.
		/// </summary>
		public CWMMVFieldArrayList GetModuleFields(string ModuleVersion, string ModuleEntity)
		{
			this.SetModuleVersions();

			CModuleVersion mv = _moduleVersions[ModuleVersion];

			if (mv.Fields == null)
			{
				CWMMVFieldArrayListCollection fields = new CWMMVFieldArrayListCollection();

				foreach (CWMMVEntity entity in this.GetModuleEntities(ModuleVersion).Values)
				{
					fields.Add(entity.Name, null);
				}
				mv.Fields = fields;
			}

			CWMMVFieldArrayList wmmvfs = mv.Fields[ModuleEntity];

			if (wmmvfs == null)
			{
				wmmvfs = new CWMMVFieldArrayList();

				if ( mv.Entities.Contains(ModuleEntity) )
				{
					try
					{
						_lastEMSS_Error = null;
						// `mv.Entities` is filled by the `GetModuleEntities` call made when the
						// slot collection is first built; the `Contains` check above guards the
						// lookup.
						CWMMVEntity moduleEntity = mv.Entities[ModuleEntity];
						WmModuleVersionField[] wmmvflds = _EMSS.getModuleVersionFields(mv.WMMV, moduleEntity.WMMVE);
					    
						foreach (WmModuleVersionField wmmvfld in wmmvflds)
						{
							CWMMVField mField = new CWMMVField(wmmvfld, mv);
							wmmvfs.Add(mField);
						}
					}
					catch(Exception ex)
					{
						CDiagnostics.WriteLine("GetModuleFields", ex.Message);
						_lastEMSS_Error = ex;
					}
					
					// Stored even after a failure, so a failed load caches an empty list until
					// `ClearMVEnityFieldCache` drops it.
					mv.Fields[ModuleEntity] = wmmvfs;
				}
				else
				{
					return wmmvfs;
				}
			}
			
			return mv.Fields[ModuleEntity];
		}

		public void CallModuleFields( CModuleVersion mv, CWMMVEntity mve )
		{
			if ( mv != null && mve != null )
			{
				// Only one asynchronous field request is in flight at a time. A call made while one
				// is pending fetches its fields synchronously, and this flag is reset when the
				// callback runs.
				if (!_ModuleFieldsCallback)
				{
					_ModuleFieldsCallback = true;
					AsyncCallback ac = new AsyncCallback(Callback_ModuleFields);
                    
					ModuleFieldsCallbackAsyncState ars = new ModuleFieldsCallbackAsyncState();
					ars.mv = mv;
					ars.mve = mve;

					// The boxed state struct travels with the request and comes back as
					// `ar.AsyncState` in the callback.
					this._EMSS.BegingetModuleVersionFields(mv.WMMV, mve.WMMVE, ac, ars);
				}
				else
				{
					ModuleFieldsCallbackAsyncState ars = new ModuleFieldsCallbackAsyncState();
					ars.mv = mv;
					ars.mve = mve;

					// With no callback, the callback method is called directly on this thread; its
					// `EndgetModuleVersionFields` call then waits for this request to finish.
					this.Callback_ModuleFields(this._EMSS.BegingetModuleVersionFields(mv.WMMV, mve.WMMVE, null, ars));
				}
			}
		}

		/// <summary>
		/// Runs on the thread that completes the asynchronous web call, or on the caller's thread
		/// when CallModuleFields fetches synchronously.
		/// </summary>
		public void Callback_ModuleFields( IAsyncResult ar )
		{
			// Cleared first, so later `CallModuleFields` calls can go asynchronous again even if
			// the code below throws.
			_ModuleFieldsCallback = false;

			ModuleFieldsCallbackAsyncState vars = (ModuleFieldsCallbackAsyncState)ar.AsyncState;
			CModuleVersion mv = vars.mv;
			CWMMVEntity mve = vars.mve;

			// Same lazy slot setup and load as `GetModuleFields`, but the fields come from
			// `EndgetModuleVersionFields` for this request.
			CWMMVFieldArrayListCollection fields;
			if (mv.Fields == null)
			{
				fields = new CWMMVFieldArrayListCollection();

				foreach (CWMMVEntity entity in this.GetModuleEntities(mv.MVGName).Values)
				{
					fields.Add(entity.Name, null);
				}
				mv.Fields = fields;
			}

			CWMMVFieldArrayList wmmvfs = mv.Fields[mve.Name];

			if (wmmvfs == null)
			{
				wmmvfs = new CWMMVFieldArrayList();

				if ( mv.Entities.Contains(mve.Name) )
				{
					try
					{
						_lastEMSS_Error = null;
						WmModuleVersionField[] wmmvflds = this._EMSS.EndgetModuleVersionFields(ar);

						foreach (WmModuleVersionField wmmvfld in wmmvflds)
						{
							CWMMVField mField = new CWMMVField(wmmvfld, mv);
							wmmvfs.Add(mField);
						}
					}
					catch(Exception ex)
					{
						CDiagnostics.WriteLine("Callback_ModuleFields", ex.Message);
						_lastEMSS_Error = ex;
					}
					
					mv.Fields[mve.Name] = wmmvfs;
				}
			}

			// Splits the fields between the two views by `IsDimension`; each item's `Tag` is the
			// entity's whole field list, not the single field.
			int numFields = wmmvfs.Count;
			ListViewEx DlvEx = mv.DimensionFieldLVs[mve.Name];
			ListViewEx NDlvEx = mv.NonDimensionFieldLVs[mve.Name];

			if(DlvEx != null && NDlvEx != null)
			{
				// Updates are bracketed by `BeginUpdate`/`EndUpdate`. `ListViewState` marshals
				// itself to the UI thread, and ending also clears `DataLoading`.
				ListViewState(DlvEx, true);
				ListViewState(NDlvEx, true);

				for(int i=0; i<numFields; i++)
				{
					CWMMVField fld = wmmvfs[i];
					ListViewItem litem = new ListViewItem(new string[]{fld.Name, fld.Heading1, fld.Heading2, fld.Description, fld.GroupType});
					litem.Tag = wmmvfs;
					
					if (fld.IsDimension)
					{
						try
						{
							// Once the view has a window handle, items must be added on its UI
							// thread, so the add goes through `Invoke`; before that, adding
							// directly is allowed.
							if (DlvEx.IsHandleCreated)
								DlvEx.Invoke(new ListViewUpdateHandler(ListViewUpdate), new object[]{DlvEx, litem});
							else
								DlvEx.Items.Add(litem);
						}
						catch (Exception ex)	{	CDiagnostics.WriteLine("Callback_ModuleFields(ListViewUpdate)", ex.Message);	}
					}
					else
					{
						try
						{
							if (NDlvEx.IsHandleCreated)
								NDlvEx.Invoke( new ListViewUpdateHandler(ListViewUpdate), new object[]{NDlvEx, litem});
							else
								NDlvEx.Items.Add(litem);
						}
						catch (Exception ex)	{	CDiagnostics.WriteLine("Callback_ModuleFields(ListViewUpdate)", ex.Message);	}
					}
				}
                    
				ListViewState(DlvEx, false);
				ListViewState(NDlvEx, false);
			}
		}

		delegate void ListViewUpdateHandler( ListViewEx LV, ListViewItem lvi );
		private void ListViewUpdate( ListViewEx LV, ListViewItem lvi )
		{
			LV.Items.Add(lvi);
		}

		delegate void ListViewStateHandler( ListViewEx LV, bool Begin );
		/// <summary>
		/// Re-invokes itself on the list view's UI thread when called from another thread, then
		/// begins or ends a batch update; failures are only logged.
		/// </summary>
		private void ListViewState( ListViewEx LV, bool Begin )
		{
			try
			{
				if (LV.InvokeRequired)
				{
					LV.Invoke(new ListViewStateHandler(ListViewState), new object[]{LV, Begin});
					return;
				}
				if (Begin)
					LV.BeginUpdate();
				else
				{
					LV.EndUpdate();
					LV.DataLoading = false;
				}
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("Callback_ModuleFields(ListViewState)", ex.Message);
			}
		}
		#endregion

		#region UDC
		/// <summary>
		/// Gathers promoted UDC fields from default-group module versions only, with one server
		/// call per such group.
		/// </summary>
		public CWMMVUDCFieldArrayList GetPromotedUDCFields()
		{
			CWMMVUDCFieldArrayList cwmmvudcfal = new CWMMVUDCFieldArrayList();
			
			foreach ( CModuleVersion mv in GetModuleVersions().Values )
			{
				if ( mv.WMMVG.defaultGroup )
                    cwmmvudcfal.AddRange(this.GetPromotedUDCFields(mv));
			}

			return cwmmvudcfal;
		}

		/// <summary>
		/// Builds a new list on each call and returns an empty list on failure.
		/// </summary>
		public CWMMVUDCFieldArrayList GetPromotedUDCFields( CModuleVersion mv )
		{
			CWMMVUDCFieldArrayList cwmmvudcfal = new CWMMVUDCFieldArrayList();

			try
			{
				_lastEMSS_Error = null;
				WmModuleVersionUdcField[] wmmvufs = _EMSS.getModuleVersionUdcFields(mv.WMMV);
                            
				foreach (WmModuleVersionUdcField wmmvuf in wmmvufs)
				{
					CWMMVUDCField mField = new CWMMVUDCField(wmmvuf, mv);
					cwmmvudcfal.Add(mField);
				}
			}
			catch(Exception ex)
			{
				CDiagnostics.WriteLine("GetPromotedUDCFields", ex.Message);
				_lastEMSS_Error = ex;
			}

			return cwmmvudcfal;
		}

		/// <summary>
		/// Same shape as the promoted query, but scoped to one module entity.
		/// </summary>
		public CWMMVUDCFieldArrayList GetRemoteUDCFields( CModuleVersion mv, CWMMVEntity mve )
		{
			CWMMVUDCFieldArrayList cwmmvudcfal = new CWMMVUDCFieldArrayList();
			try
			{
                _lastEMSS_Error = null;

				WmModuleVersionUdcField[] wmmvufs = _EMSS.getRemoteUdcFields(mv.WMMV, mve.WMMVE);
				
                foreach (WmModuleVersionUdcField wmmvuf in wmmvufs)
				{
					CWMMVUDCField mField = new CWMMVUDCField(wmmvuf, mv);
					cwmmvudcfal.Add(mField);
				}
			}
			catch(Exception ex)
			{
				CDiagnostics.WriteLine("GetRemoteUDCFields", ex.Message);
				_lastEMSS_Error = ex;
			}

			return cwmmvudcfal;
		}

		/// <summary>
		/// New items take their module version from `mvudcf`, not from the `mv` parameter used in
		/// the server call.
		/// </summary>
		public CWMMVUDCFieldArrayList GetDependentUDCs( CModuleVersion mv, CWMMVUDCField mvudcf )
		{
			CWMMVUDCFieldArrayList cwmmvudcfal = new CWMMVUDCFieldArrayList();

			try
			{
				_lastEMSS_Error = null;
				WmModuleVersionUdcField[] wmmvufs = _EMSS.getDependantUdcFields(mv.WMMV, mvudcf.WMMVUDCF);
                            
				foreach (WmModuleVersionUdcField wmmvuf in wmmvufs)
				{
					CWMMVUDCField mField = new CWMMVUDCField(wmmvuf, mvudcf.ModuleVersion);
					cwmmvudcfal.Add(mField);
				}
			}
			catch(Exception ex)
			{
				CDiagnostics.WriteLine("GetDependentUDCs", ex.Message);
				_lastEMSS_Error = ex;
			}

			return cwmmvudcfal;
		}

		public void NominateUDC(CWMMVUDCField mvudcf)
		{
			try
			{
				_lastEMSS_Error = null;
				_EMSS.nominateUdcField(mvudcf.ModuleVersion.WMMV, mvudcf.WMMVUDCF);
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("NominateUDC", ex.Message);
				_lastEMSS_Error = ex;
			}
		}

		/// <summary>
		/// Sends the whole list in one server call; the array keeps the list's order.
		/// </summary>
		public void NominateUDCFields(CModuleVersion mv, CWMMVUDCFieldArrayList mvudcfal)
		{
			try
			{
				_lastEMSS_Error = null;
				WmModuleVersionUdcField[] udcFields = new WmModuleVersionUdcField[mvudcfal.Count];
				for (int i=0;i<udcFields.Length;i++)
				{
					udcFields[i] = mvudcfal[i].WMMVUDCF;
				}
				_EMSS.nominateUdcFields(mv.WMMV, udcFields);
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("NominateUDCFields", ex.Message);
				_lastEMSS_Error = ex;
			}
		}

		public void RemoveUDCNomination(CWMMVUDCField mvudcf)
		{
			try
			{
				_lastEMSS_Error = null;
				_EMSS.removeNominatedUdcField(mvudcf.ModuleVersion.WMMV, mvudcf.WMMVUDCF);
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("RemoveUDCNomination", ex.Message);
				_lastEMSS_Error = ex;
			}
		}
		#endregion

		#region Mappings
		/// <summary>
		/// Refreshes mappings for a snapshot of the module versions, so the loop is not affected by
		/// the cache changing during a refresh.
		/// </summary>
		private void UpdateMappings()
		{
			// The versions are copied under the lock. A request is skipped while another is in
			// flight, so each version waits for the earlier requests to finish.
			ArrayList versions = new ArrayList();
			lock(this.GetModuleVersions().SyncRoot)
			{
				versions.AddRange(GetModuleVersions().Values);
			}
			foreach (CModuleVersion mv in versions)
			{
				while (_autoRefresh && (_ModuleEntityMappingCallback || _ModuleFieldMappingCallback))
					System.Threading.Thread.Sleep(100);
				// If `_autoRefresh` was cleared while waiting, these calls still run, and either
				// is skipped when its flag is still set.
				CallModuleEntityMapping(mv);
				CallModuleFieldMapping(mv);
			}
		}

		/// <summary>
		/// Loads a module version's entity mappings once, keyed by enterprise entity name. A failed
		/// load caches an empty collection.
		/// </summary>
		public CWmEntityMappingCollection GetModuleEntityMapping(string ModuleVersion)
		{
			this.SetModuleVersions();

			CModuleVersion mv = _moduleVersions[ModuleVersion];
			if (mv.EntityMapping == null)
			{
				CWmEntityMappingCollection wmemc = new CWmEntityMappingCollection();

				try
				{
					_lastEMSS_Error = null;
					WmEntityMapping[] wmems = _EMSS.getEntityMapping(mv.WMMV, mv.WMMVG);
                            
					foreach (WmEntityMapping wmem in wmems)
					{
						CWmEntityMapping mEntity = new CWmEntityMapping(wmem, mv);
						wmemc.Add(wmem.enterpriseEntityName, mEntity);
					}
				}
				catch(Exception ex)
				{
					CDiagnostics.WriteLine("GetModuleEntityMapping", ex.Message);
					_lastEMSS_Error = ex;
				}
				mv.EntityMapping = wmemc;
			}
			return mv.EntityMapping;
		}

		/// <summary>
		/// Returns one entity's field mappings within a module version. On first use it builds an
		/// empty collection for every enterprise entity and fills them from one server call. A
		/// mapping whose `Add` throws is logged and skipped.
		/// </summary>
		public CWmFieldMappingCollection GetModuleFieldMapping(string ModuleVersion, string Entity)
		{
			this.SetModuleVersions();
			CModuleVersion mv = _moduleVersions[ModuleVersion];

			if (mv.FieldMapping == null)
			{
				CWmFieldMappingCollectionCollection efmec = new CWmFieldMappingCollectionCollection();
                            
				foreach( CWMEnterpriseEntity wmEE in this.GetEntities().Values)
				{
					efmec.Add(wmEE.Name, new CWmFieldMappingCollection());
				}
				try
				{
					_lastEMSS_Error = null;
					WmFieldMapping[] wmfms = _EMSS.getFieldMapping(mv.WMMV, mv.WMMVG);
					
					foreach (WmFieldMapping wmfm in wmfms)
					{
						CWmFieldMapping mFieldMapping = new CWmFieldMapping(wmfm, mv);
                                
						CWmFieldMappingCollection wmffm = efmec[wmfm.enterpriseEntityName];
						try{wmffm.Add(wmfm.enterpriseFieldName, mFieldMapping);}
						catch(Exception ex)
						{CDiagnostics.WriteLine("GetModuleFieldMapping (efm.Add)", ex.Message);}
					}
				}
				catch(Exception ex)
				{
					CDiagnostics.WriteLine("GetModuleFieldMapping (fill all the mappings)", ex.Message);
					_lastEMSS_Error = ex;
				}
				mv.FieldMapping = efmec;
			}
            
			CWmFieldMappingCollection wmfm2 = mv.FieldMapping[Entity];

			// A null slot, such as the placeholder added by `Entity_Add`, is filled by fetching
			// all mappings again and keeping only this entity's.
			if (wmfm2 == null)
			{
				try
				{
					_lastEMSS_Error = null;
					wmfm2 = new CWmFieldMappingCollection();
					WmFieldMapping[] wmfms = _EMSS.getFieldMapping(mv.WMMV, mv.WMMVG);
					
					foreach (WmFieldMapping wmfm in wmfms)
					{	
						if (wmfm.enterpriseEntityName.Equals(Entity))
						{
							CWmFieldMapping mFieldMapping = new CWmFieldMapping(wmfm, mv);
							wmfm2.Add(wmfm.enterpriseFieldName, mFieldMapping);
						}
					}
					mv.FieldMapping[Entity] = wmfm2;
				}
				catch(Exception ex)
				{
					CDiagnostics.WriteLine("GetModuleFieldMapping", ex.Message);
					_lastEMSS_Error = ex;
				}
			}
			return mv.FieldMapping[Entity];
		}

		public void CallModuleEntityMapping( CModuleVersion mv )
		{
			// As with module fields, only one entity-mapping request runs at a time. A refresh
			// pass waits for a pending one before it asks for the next module version.
			if (!_ModuleEntityMappingCallback)
			{
				_ModuleEntityMappingCallback = true;

				AsyncCallback ac = new AsyncCallback(Callback_ModuleEntityMapping);
				this._EMSS.BegingetEntityMapping(mv.WMMV, mv.WMMVG, ac, mv);
			}
		}

		/// <summary>
		/// Mark-and-sweep update of a module version's entity mappings from the async result. On
		/// failure it returns before the sweep, so the previously cached mappings stay as they
		/// were.
		/// </summary>
		public void Callback_ModuleEntityMapping(IAsyncResult ar)
		{
			_ModuleEntityMappingCallback = false;

			CModuleVersion mv = (CModuleVersion)ar.AsyncState;
			CWmEntityMappingCollection wmemc = mv.EntityMapping;
			if (wmemc == null)
			{
				wmemc = new CWmEntityMappingCollection();
				mv.EntityMapping = wmemc;
			}
			else
			{
				foreach (CWmEntityMapping wmem in wmemc.Values)
				{
					if (wmem != null)
						wmem.Purge = true;
				}
			}

			_lastEMSS_Error = null;
			try
			{
				WmEntityMapping[] wmems = this._EMSS.EndgetEntityMapping(ar);
				foreach (WmEntityMapping wmem in wmems)
				{
					CWmEntityMapping mEntity = wmemc[wmem.enterpriseEntityName];
					if (mEntity == null)
					{
						mEntity = new CWmEntityMapping(wmem, mv);
						wmemc[wmem.enterpriseEntityName] = mEntity;
					}
					else
					{
						mEntity.WMEM = wmem;
						mEntity.Purge = false;
					}
				}
			}
			catch(Exception ex)
			{
				CDiagnostics.WriteLine("Callback_ModuleEntityMapping", ex.Message);
				_lastEMSS_Error = ex;
				return;
			}

			ArrayList mvsToPurge = new ArrayList();

                foreach (CWmEntityMapping mEntity in wmemc.Values)
                {
                    if (mEntity != null)
                    {
                        if (mEntity.Purge)
                        {
                            mvsToPurge.Add(mEntity);
                        }
                    }
                }

			foreach (CWmEntityMapping mEntity in mvsToPurge)
			{
				// Swept entries keep their old `WMEM`, whose `enterpriseEntityName` is the key
				// they were found under.
				wmemc.Remove(mEntity.WMEM.enterpriseEntityName);
			}
		}

		/// <summary>
		/// Starts an async field-mapping fetch unless one is pending; a call made while one is
		/// pending does nothing.
		/// </summary>
		public void CallModuleFieldMapping( CModuleVersion mv )
		{
			if (!_ModuleFieldMappingCallback)
			{
				_ModuleFieldMappingCallback = true;

				AsyncCallback ac = new AsyncCallback(Callback_ModuleFieldMapping);
				this._EMSS.BegingetFieldMapping(mv.WMMV, mv.WMMVG, ac, mv);
			}
		}

		/// <summary>
		/// Same mark-and-sweep as the entity-mapping callback, applied to each entity's field
		/// collection. Entities missing from the cache get a new collection, and a failure before
		/// the sweep leaves the cache untouched.
		/// </summary>
		public void Callback_ModuleFieldMapping(IAsyncResult ar)
		{
			_ModuleFieldMappingCallback = false;

			CModuleVersion mv = (CModuleVersion)ar.AsyncState;
			CWmFieldMappingCollectionCollection wmfmcc = mv.FieldMapping;
			if (wmfmcc == null)
			{
				wmfmcc = new CWmFieldMappingCollectionCollection();
				mv.FieldMapping = wmfmcc;
			}
			else
			{
                    foreach (CWmFieldMappingCollection wmfmc in wmfmcc.Values)
                    {
                        if (wmfmc == null)
                            continue;
                        foreach (CWmFieldMapping wmfm in wmfmc.Values)
                        {
                            if (wmfm != null)
                                wmfm.Purge = true;
                        }
                    }
			}

			_lastEMSS_Error = null;
			try
			{
				WmFieldMapping[] wmfms = this._EMSS.EndgetFieldMapping(ar);
				foreach (WmFieldMapping wmfm in wmfms)
				{
					CWmFieldMappingCollection efmc = wmfmcc[wmfm.enterpriseEntityName];
					if (efmc == null)
					{
						efmc = new CWmFieldMappingCollection();
						wmfmcc[wmfm.enterpriseEntityName] = efmc;
					}
					
					try
					{
						CWmFieldMapping fm = efmc[wmfm.enterpriseFieldName];

						if (fm == null)
						{
							fm = new CWmFieldMapping(wmfm, mv);
							efmc[wmfm.enterpriseFieldName] = fm;
						}
						else
						{
							fm.WMFM = wmfm;
							fm.Purge = false;
						}
					}
					catch(Exception ex)
					{CDiagnostics.WriteLine("Callback_ModuleFieldMapping (efm.Add)", ex.Message);}
				}
			}
			catch(Exception ex)
			{
				CDiagnostics.WriteLine("Callback_ModuleFieldMapping", ex.Message);
				_lastEMSS_Error = ex;
				return;
			}

                    foreach (CWmFieldMappingCollection wmfmc in wmfmcc.Values)
                    {
                        if (wmfmc == null)
                            continue;
                        // Each entity collection is swept separately, keyed by each mapping's own
                        // `enterpriseFieldName`.
                        ArrayList mvsToPurge = new ArrayList();

                        foreach (CWmFieldMapping wmfm in wmfmc.Values)
                        {
                            if (wmfm != null)
                            {
                                if (wmfm.Purge)
                                {
                                    mvsToPurge.Add(wmfm);
                                }
                            }
                        }

                        foreach (CWmFieldMapping wmfm in mvsToPurge)
                        {
                            wmfmc.Remove(wmfm.WMFM.enterpriseFieldName);
                        }
                    }
		}

		/// <summary>
		/// Creates, updates or removes the mapping of an enterprise entity to a module entity, then
		/// requests async refreshes of both mapping kinds. A blank or whitespace `MVEntityName` on
		/// an unmapped entity does nothing but the refresh. On a mapped entity it removes the
		/// mapping, and any other name updates it.
		/// </summary>
		public void SetMappedEntityName(string ModuleVersion, string EnterpriseEntity, string MVEntityName)
		{
			CModuleVersion mv = _moduleVersions[ModuleVersion];
			CWmEntityMapping ent_Mapping = GetModuleEntityMapping(ModuleVersion)[EnterpriseEntity];	

			//There is no current mapping
			if (ent_Mapping == null)
			{	
				//and they are not mapping it to anything (so don't create a mapping)
				if (MVEntityName.Trim().Length > 0)
				{
					WmEntityMapping wmem = new WmEntityMapping();
					wmem.enterpriseEntityName = EnterpriseEntity;
					wmem.moduleVersionEntityName = MVEntityName;
					ent_Mapping = new CWmEntityMapping(wmem, mv);

					bool isValid = true;
					try
					{
						_lastEMSS_Error = null;
						_EMSS.createEntityMapping(mv.WMMV, mv.WMMVG, ent_Mapping.WMEM);
					}
					catch(Exception ex)
					{
						CDiagnostics.WriteLine("SetMappedEntityName", ex.Message);
						_lastEMSS_Error = ex;
						isValid = false;
					}
					
					if (isValid)
					{
						// The cache slot is filled only after the server creates the mapping.
						GetModuleEntityMapping(ModuleVersion)[EnterpriseEntity] = ent_Mapping;
					}
				}
			} 
			else
			{	// There is a current entity mapping
				if (MVEntityName.Trim().Length > 0)
				{			
					bool isValid = true;
					try
					{
						_lastEMSS_Error = null;
						WmModuleVersionEntity wmmve;
						// When the module entity is not cached, a bare record carrying only its
						// name is sent instead.
						CWMMVEntity mModuleEntity = GetModuleEntities(ModuleVersion)[MVEntityName];

						if (mModuleEntity != null) 
						{
							wmmve = mModuleEntity.WMMVE;
						}
						else
						{
							wmmve = new WmModuleVersionEntity();
							wmmve.entityName = MVEntityName;
						}
                            		
						_EMSS.updateEntityMapping(mv.WMMV, mv.WMMVG, ent_Mapping.WMEM, wmmve);
					}
					catch(Exception ex)
					{
						CDiagnostics.WriteLine("SetMappedEntityName", ex.Message);
						_lastEMSS_Error = ex;
						isValid = false;
					}
					if (isValid)
					{
						ent_Mapping.Name = MVEntityName;
					}
				}
				else //Blanking a mapping.
				{
					bool isValid = true;
					try
					{
						_lastEMSS_Error = null;
						_EMSS.removeEntityMapping(mv.WMMV, mv.WMMVG, ent_Mapping.WMEM);
					}
					catch(Exception ex)
					{
						CDiagnostics.WriteLine("SetMappedEntityName", ex.Message);
						_lastEMSS_Error = ex;
						isValid = false;
					}
					if (isValid)
					{
						GetModuleEntityMapping(ModuleVersion)[EnterpriseEntity] = null;
					}
				}
			}

			this.CallModuleEntityMapping(mv);
			this.CallModuleFieldMapping(mv);
		}
	
		/// <summary>
		/// Creates, updates or removes one field mapping, following the same blank-name rules as
		/// `SetMappedEntityName`. Create and update failures return before the async refresh, while
		/// a failed removal still triggers it.
		/// </summary>
		public void SetMappedFieldName(string ModuleVersion, string EnterpriseEntity, string EnterpriseField, string MVEntityName, string MVFieldName)
		{	
			CModuleVersion mv = _moduleVersions[ModuleVersion];
			CWmFieldMapping fld_Mapping = GetModuleFieldMapping(ModuleVersion, EnterpriseEntity)[EnterpriseField];	
			if (fld_Mapping == null)
			{	
				if (MVFieldName.Trim().Length > 0)
				{
                    WmFieldMapping wmfm = new WmFieldMapping();
					wmfm.enterpriseEntityName = EnterpriseEntity;
					wmfm.enterpriseFieldName = EnterpriseField;
					wmfm.moduleVersionEntityName = MVEntityName;
					wmfm.moduleVersionFieldName = MVFieldName;

					fld_Mapping = new CWmFieldMapping(wmfm, mv);
					bool isValid = true;
					try
					{
						_lastEMSS_Error = null;
						_EMSS.createFieldMapping(mv.WMMV, mv.WMMVG, fld_Mapping.WMFM);
					}
					catch(Exception ex)
					{
						CDiagnostics.WriteLine("SetMappedFieldName", ex.Message);
						_lastEMSS_Error = ex;
						isValid = false;
						return;
					}
					
					if (isValid)
					{
						GetModuleFieldMapping(ModuleVersion, EnterpriseEntity)[EnterpriseField] = fld_Mapping;
					}
				}
			} 
			else
			{
				if (MVFieldName.Trim().Length > 0)
				{
					bool isValid = true;
					try
					{
						_lastEMSS_Error = null;
						WmModuleVersionField wmmvf;
						CWMMVFieldArrayList mFields = GetModuleFields(ModuleVersion, MVEntityName);
						CWMMVField mModuleField = null;
						try
						{
							// A missing module field lands in the empty catch, and a bare record
							// with just the entity and field name is sent.
							mModuleField = mFields[MVFieldName];
						}
						catch{}

						if (mModuleField != null) 
						{
							wmmvf = mModuleField.WMMVF;
						}
						else
						{
							wmmvf = new WmModuleVersionField();
							wmmvf.entityName = MVEntityName;
							wmmvf.fieldName = MVFieldName;
						}
						_EMSS.updateFieldMapping(mv.WMMV, mv.WMMVG, fld_Mapping.WMFM, wmmvf);
					}
					catch(Exception ex)
					{
						CDiagnostics.WriteLine("SetMappedFieldName", ex.Message);
						_lastEMSS_Error = ex;
						isValid = false;
						return;
					}
                    
					if (isValid)
					{
						// The cached mapping is patched locally after a successful update; the
						// async refresh below replaces its server record later.
						fld_Mapping.Name = MVFieldName;
						fld_Mapping.ParentEntity = MVEntityName;
					}
				}
				else //Blanking a mapping.
				{
					bool isValid = true;
					try
					{
						_lastEMSS_Error = null;
						_EMSS.removeFieldMapping(mv.WMMV, mv.WMMVG, fld_Mapping.WMFM);
					}
					catch(Exception ex)
					{
						CDiagnostics.WriteLine("SetMappedFieldName", ex.Message);
						_lastEMSS_Error = ex;
						isValid = false;
					}
					if (isValid)
					{
						GetModuleFieldMapping(ModuleVersion, EnterpriseEntity)[EnterpriseField] = null;
					}
				}
			}
			CallModuleFieldMapping(mv);
		}
		#endregion

		#region Enterprise Instance Mgmt (new Edit Enterprise Data Mgr)
		/// <summary>
		/// Releases the cached instance for the field's entity, so the next `GetInstances` call
		/// reloads it with the current schema. `GetInstances` loads it first if it was not cached.
		/// Load errors are swallowed, `eType` is not read, and the result is always true.
		/// </summary>
		public bool ModifyInstanceTable(CWMEnterpriseField fld, EDataChangeType eType)
		{
			//Poor man's PROXY.
			CInstance inst = null;
			try
			{
				inst = GetInstances(fld.ParentEntity);
			}
			catch (Exception)
			{
				inst = null;	//We may not access this brand new field yet, and since it's new it's not in the underlying table schema and barf is thrown.
			}

			//Release the current instance.
			if (inst != null)
			{
				inst.InstanceColumnChange -= new CInstance.InstanceColumnChangeHandler(instance_InstanceColumnChange);
				inst.Dispose(true);
				_instances[fld.ParentEntity] = null;
			}
			return true;
		}

		/// <summary>
		/// Returns the cached instance data for an entity and loads it on a miss. The first call
		/// seeds a null slot for every enterprise entity, an unknown entity returns null, and a
		/// server failure is rethrown.
		/// </summary>
		public CInstance GetInstances(string EnterpriseEntity)
		{
			if (_instances.Count == 0)
			{
				foreach (CWMEnterpriseEntity wmEE in this.GetEntities().Values)
				{
					_instances.Add(wmEE.Name, null);
				}
			}
			CInstance inst = _instances[EnterpriseEntity];

			CWMEnterpriseEntity wmEnterpriseEntity = GetEntityByName (EnterpriseEntity);
			if (wmEnterpriseEntity == null)
				return null;

			if (inst == null)
			{
				try
				{
					_lastEMSS_Error = null;
					WmInstanceData wmid = _EMSS.getInstanceData(wmEnterpriseEntity.WmEE);
					inst = new CInstance(wmid);
				}
				catch(Exception ex)
				{
					CDiagnostics.WriteLine("GetInstances", ex.Message);
					_lastEMSS_Error = ex;
					throw ex;
				}

				if (inst != null)
				{
					// Every loaded instance sends its column edits to the server through this
					// handler.
					inst.InstanceColumnChange += new CInstance.InstanceColumnChangeHandler(instance_InstanceColumnChange);
				}

				_instances[EnterpriseEntity] = inst;
			}
            		
			return inst;
		}

		/// <summary>
		/// Sends each changed instance item to the server. Failures are rethrown so the raising
		/// instance sees them.
		/// </summary>
		private void instance_InstanceColumnChange(object sender, CInstanceColumnChangeEventArgs e)
		{
			try
			{
				if( e.DCCArgs != null)		//NULL is OK - schemaclass (from getInstanceSchema) updates don't have a DCC
				{
					CDiagnostics.WriteLine("Instance Column Changed", string.Format("{0} Value: {1}   Row:{2}", e.DCCArgs.Column.ColumnName, e.DCCArgs.ProposedValue, e.RowNum.ToString()), CDiagnostics.DiagnosticLevel.Informational);  
				}
				else
				{
					CDiagnostics.WriteLine("Instance Changed", string.Format("Row:{0}", e.RowNum.ToString()), CDiagnostics.DiagnosticLevel.Informational);  
				}
				_lastEMSS_Error = null;
				_EMSS.updateInstanceItem(e.Instance.InstanceData.instanceSchema, e.InstanceItem);			
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("instance_InstanceColumnChange", ex.Message);
				_lastEMSS_Error = ex;
				throw ex;
			}
		}

		/// <summary>
		/// Same server update as the column-change handler, but it reports failure through its
		/// return value instead of throwing.
		/// </summary>
		public bool InstanceUpdate(CInstance instance, WmInstanceItem instanceItem)
		{
			bool isValid = false;
			try
			{
				CDiagnostics.WriteLine("ModifyInstance Entity", instance.EntityName, CDiagnostics.DiagnosticLevel.Informational);
				_lastEMSS_Error = null;
				_EMSS.updateInstanceItem(instance.InstanceData.instanceSchema, instanceItem);			
				isValid = true;
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("ModifyInstance", ex.Message);
				_lastEMSS_Error = ex;
			}
			return isValid;
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Finds or creates a tree node for an entity, creating its ancestors first through
		/// recursion, so a child added before its parent still ends up nested. Lookups are by node
		/// text across the whole tree, so entity names are assumed to be unique.
		/// </summary>
		private TreeNode AddNode(CWMEntity Entity, TreeNodeCollection tvNodes)
		{
			TreeNode newChild = GetNode( Entity.Name, tvNodes);

			// Let's go make this guy.
			if (newChild == null)
			{
				if (Entity.ParentObject == null)
				{
					newChild = tvNodes.Add(Entity.Name);
				}
				else
				{
					TreeNode parentChild = AddNode(Entity.ParentObject, tvNodes);
					newChild = parentChild.Nodes.Add(Entity.Name);
				}
				newChild.ImageIndex = Entity.IconIndex;
				newChild.SelectedImageIndex =  newChild.ImageIndex;
			}

			// The tag is set even on an existing node, so a node created earlier for a parent gets
			// the latest entity object.
			newChild.Tag = Entity;
			return newChild;
		}

		/// <summary>
		/// Depth-first search of every level for a node whose text matches exactly; it returns the
		/// first match or null.
		/// </summary>
		private TreeNode GetNode(string NodeName, TreeNodeCollection tvNodes)
		{
			foreach (TreeNode entityNode in tvNodes)
			{
				if (entityNode.Text == NodeName)
					return entityNode;

				TreeNode child = GetNode(NodeName, entityNode.Nodes);
                
				if (child != null)
					return child;
			}
			return null;
		}

		/// <summary>
		/// This updates the EnterpriseEntiies in batch format. This handles
		/// updates to multiple fields keys whereby we don't want to know where
		/// the key collection came from. We want to just update the wmee items
		/// on the server.
		/// </summary>
		public bool ModifyEnterpriseEntityKeys(CWMEnterpriseField[] fldArray)
		{
			WmEnterpriseField[] WMEF = new WmEnterpriseField[fldArray.Length];

			// A null input entry leaves a null slot, so the array sent to the server always has
			// the input's length.
			for (int i=0;i<WMEF.Length;i++)
			{
				if (fldArray[i] != null)
				{
					WMEF[i] = fldArray[i].WMEF;
				}
			}

			try
			{
				_lastEMSS_Error = null;
				_EMSS.updateEnterpriseFields(WMEF);
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("ModifyEntityKeys", ex.Message);
				_lastEMSS_Error = ex;
				throw ex;
			}

			this.SetRefresh(1);
			return true;
		}
		#endregion
	}
}
