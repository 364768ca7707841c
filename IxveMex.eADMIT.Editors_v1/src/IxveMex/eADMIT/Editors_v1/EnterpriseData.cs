/*
 * Keeps a client-side cache of enterprise entities and fields, module version groups with their
 * entities, fields and mappings, and per-entity instance data, all read and written through one
 * remote service proxy. Get methods load each part lazily, and RefreshCache keeps the loaded parts
 * current by mark and sweep: module versions first, then entities and loaded field sets, then
 * mappings. Edits flow back through add and delete methods and through change handlers subscribed
 * on cached objects; these call the service first and change the cache afterwards, re-keying
 * dependent collections on rename. Service failures are logged and stored in _lastEMSS_Error.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

using System.Windows.Forms.TreeListView;

using IxveMex.eADMIT.Common;
using IxveMex.UtilityLibrary;
using IxveMex.UtilityLibrary.Combos;
using IxveMex.UtilityLibrary.WinControls;
using IxveMex.UtilityLibrary.MessageManager;
using IxveMex.eADMIT.Common.Instance;

namespace IxveMex.eADMIT.Editors_v1
{
	/// <summary>
	/// Derives from CBaseServiceAPI; _server, _className, _autoRefresh, _lastEMSS_Error, BlockMode,
	/// SetRefresh, CheckRefreshState and OnDataCacheReset are used here without being declared in
	/// this class, so they come from that base chain.
	/// </summary>
	public class EnterpriseData : CBaseServiceAPI
	{
		#region Delegates and Events
		/// <summary>
		/// Signature for adding one item to a list view; Callback_ModuleFields wraps ListViewUpdate
		/// in it so Control.Invoke can run the add on the thread that owns the list view's handle.
		/// </summary>
		private delegate void		ListViewUpdateHandler(ListViewEx LV, ListViewItem lvi);

		/// <summary>
		/// Carries the module version and module entity through BegingetModuleVersionFields as the
		/// async state object; Callback_ModuleFields unboxes it from IAsyncResult.AsyncState to
		/// know which Fields slot and which list views to fill.
		/// </summary>
		private struct				ModuleFieldsCallbackAsyncState
		{
			public CModuleVersion	mv;
			public CWMMVEntity		mve;
		}

		public enum					EDataChangeType
		{
			Add = 0,
			Delete,
			Rename,
			Change
		}
		#endregion

		#region Object Variables
		/// <summary>
		/// Proxy for the entity, field, module version, mapping, UDC and instance calls; it is
		/// configured once in the constructor and shared by the background refresh loop, the async
		/// callbacks and the edit methods.
		/// </summary>
		private WmEnterpriseMappingSessionService	_EMSS;
		/// <summary>
		/// Built lazily from _entities by GetEntityTree. Code that changes the hierarchy clears its
		/// Nodes, which makes the next GetEntityTree call rebuild it; the same TreeView object is
		/// handed out each time.
		/// </summary>
		private TreeView							_entityTree = new TreeView();
		/// <summary>
		/// Enterprise entities keyed by name. An empty collection means not loaded, because
		/// GetEntities fetches only when Count is zero; the fill and update methods lock SyncRoot.
		/// </summary>
		private CWMEnterpriseEntityCollection		_entities = new CWMEnterpriseEntityCollection();
		/// <summary>
		/// Per-entity field collections keyed by enterprise entity name. A key with a null value
		/// means the fields were never fetched; GetFields fetches them on demand and UpdateFields
		/// skips such entries, so the refresh loop only refreshes field sets someone has already
		/// loaded.
		/// </summary>
		private CWMEnterpriseFieldCollectionCollection _fields = new CWMEnterpriseFieldCollectionCollection();
		/// <summary>
		/// Module version and group pairs keyed by MVGName. Each CModuleVersion also holds that
		/// pair's module entities, module fields, field list views, entity tree and mappings, so
		/// removing an entry drops all of those with it.
		/// </summary>
		private CModuleVersionCollection			_moduleVersions = new CModuleVersionCollection();
		/// <summary>
		/// Instance data keyed by enterprise entity name; a null value is a placeholder that
		/// GetInstances replaces with a fetched CInstance on first request.
		/// </summary>
		private CInstanceCollection					_instances = new CInstanceCollection();

		/// <summary>
		/// Static, so all instances share it, and a successful metadata call in any constructor
		/// overwrites it; it stays null until one succeeds.
		/// </summary>
		private static string[]						_aggregationValues = null;
		/// <summary>
		/// Per-instance lookup lists; each stays null when a constructor metadata call fails before
		/// reaching it, since the calls run in order.
		/// </summary>
		private string[]							_dataTypeValues = null;
		private string[]							_activityStateValues = null;
		/// <summary>
		/// Fallback frequencies of 15*60 = 900, 30*60 = 1800 and 60*60 = 3600 seconds, used until a
		/// constructor reads the server's list. The constructor replaces the array rather than
		/// editing it, so code holding the old array keeps the defaults.
		/// </summary>
		private static CFrequencyData[]				_dataFrequencyValues = new CFrequencyData[]{
															CFrequencyData.FromSeconds(15*60),
															CFrequencyData.FromSeconds(30*60),
															CFrequencyData.FromSeconds(60*60)
													  };
		/// <summary>
		/// Server capability and branding values read once in the constructor; they keep these
		/// defaults when an earlier metadata call throws, because the try block stops at the first
		/// failure.
		/// </summary>
		private bool								_isEnterpriseServer = false;
		private bool								_isWebServer = false;
		private string								_serverHelpPath = "";
		private string								_serverProductName = "";
		private string								_serverCompanyName = "";
		private string								_serverReleaseVersion = "";
		private bool								_isAutoDownloadGUIEnabled = false;

		/// <summary>
		/// Busy flags, one per kind of async request. Each Call method sets its flag before the
		/// Begin call and the matching callback clears it first, so no second request of that kind
		/// is started asynchronously while the flag is set; UpdateMappings polls the two mapping
		/// flags to pace its requests.
		/// </summary>
		private bool								_ModuleFieldsCallback = false;
		private bool								_ModuleEntityMappingCallback = false;
		private bool								_ModuleFieldMappingCallback = false;
		#endregion




		#region Constructors

		/// <summary>
		/// Builds two proxies from the server's URLs and credentials: _EMSS lives as long as this
		/// object, while the metadata proxy is used only here to read lookup lists and server
		/// properties and is then disposed. The metadata calls run in order inside one try, so the
		/// first failure skips the rest; it is logged and left in _lastEMSS_Error, and construction
		/// still completes.
		/// </summary>
		public EnterpriseData(CEServer Server) : base(Server)
		{
			_className = this.GetType().Name;
			
			_EMSS = new WmEnterpriseMappingSessionService();
			_EMSS.Url = _server.EntDataServiceURL;
			_EMSS.Credentials = _server.NetworkCredentials;
			_EMSS.Timeout = 300000; // Five Minute client connection timeout period
			// PreAuthenticate sends the credentials with the first request instead of waiting for
			// an authentication challenge.
			_EMSS.PreAuthenticate = true;

			WmMetaDataSessionService mdss = new WmMetaDataSessionService();
			mdss.Url = _server.MetaDataServiceURL;
			mdss.Credentials = _server.NetworkCredentials;
			mdss.Timeout = 300000; // Five Minute client connection timeout period
			mdss.PreAuthenticate = true;
            // Reset before the metadata calls so that after construction it holds either null or
            // the exception from this constructor's failed call.
            _lastEMSS_Error = null;

			try
			{
				_aggregationValues = mdss.getAggregationTypeMetaData();
				_dataTypeValues = mdss.getDataTypeMetaData();
				_activityStateValues = mdss.getActivityStateMetaData();

				_isEnterpriseServer = mdss.isEnterpriseServer();
				_isWebServer = mdss.isWebServer();
				_serverHelpPath = mdss.getAdminToolHelp();
				_serverProductName = mdss.getProductName();
				_serverCompanyName = mdss.getCompanyName();
				_serverReleaseVersion = mdss.getReleaseNumber();
				_isAutoDownloadGUIEnabled = mdss.isAutoDownloadGui();

				// Frequencies arrive as counts of seconds and each becomes a CFrequencyData; for
				// example a reply of {900, 3600} yields a two-element array that replaces the
				// three static defaults for every instance.
				int[] frequencies = mdss.getDataFrequencyMetaData();
				_dataFrequencyValues = new CFrequencyData[frequencies.Length];
				for(int i=0; i<frequencies.Length; i++)
				{
					_dataFrequencyValues[i] = CFrequencyData.FromSeconds(frequencies[i]);
				}
			}
			catch(Exception ex)
			{
                CDiagnostics.WriteLine(Messages.GetString(_className, "ConstructorMsg"), ex.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = ex;
			}

			// Reached on success and failure alike because the catch does not rethrow, so the
			// metadata proxy is released either way.
			mdss.Dispose();
			mdss = null;
		}
		#endregion

		#region Base Serivce Overrides
		public override void Dispose()
		{
			base.Dispose();
		}

		/// <summary>
		/// Background refresh loop. Each pass refreshes module versions first, because
		/// UpdateEntities strips mappings of purged entities from the cached module versions and
		/// UpdateMappings walks the version list; then entities, which also refresh the loaded
		/// field sets; then mappings. CheckRefreshState from the base runs after each pass, and the
		/// loop ends once _autoRefresh is false when tested.
		/// </summary>
		protected override void RefreshCache()
		{
			while(_autoRefresh)
			{
				UpdateModuleVersions();
				UpdateEntities();
				UpdateMappings();
				CheckRefreshState();
			}
		}

		/// <summary>Method ClearCache.  Clears all cached data.</summary>
		public override void ClearCache()
		{
			// Empties every cache so each Get method refetches on next use. Each collection is
			// cleared under its own SyncRoot, the same locks GetEntities, UpdateEntities and
			// SetModuleVersions take; clearing the tree's nodes makes GetEntityTree rebuild it.
			// OnDataCacheReset runs after all clears, with the AppStarting cursor shown meanwhile.
			Cursor.Current = Cursors.AppStarting;
			if(_entities != null)
			{
				lock(_entities.SyncRoot)
				{
					_entities.Clear();
				}
			}

			if(_fields != null)
			{
				lock(_fields.SyncRoot)
				{
					_fields.Clear();
				}
			}

			if(_moduleVersions != null)
			{
				lock(_moduleVersions.SyncRoot)
				{
					_moduleVersions.Clear();
				}
			}

			if(_instances != null)
			{
				lock(_instances.SyncRoot)
				{
					_instances.Clear();
				}
			}

			if(_entityTree != null)
			{
				_entityTree.Nodes.Clear();
			}
			OnDataCacheReset();
			Cursor.Current = Cursors.Default;
		}

		#region Clear Specific Caches
		/// <summary>Method ClearFieldsCache.  Clears cached data associated with Enterprise Fields.</summary>
		/// <remarks>When this method is called, the Administration Tool Object Model (OM) will
		/// clear its cache of Enterprise Fields.</remarks>
		public void ClearFieldsCache()
		{
			// Empties only the per-entity field sets; GetFields refetches a set when next asked,
			// and until then UpdateFields returns early for that entity because its key is gone.
			Cursor.Current = Cursors.AppStarting;
			if(_fields != null)
			{
				lock(_fields.SyncRoot)
				{
					_fields.Clear();
				}
			}
			OnDataCacheReset();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>Method ClearInstanceCache.  Clears cached data associated with Instance Data.</summary>
		/// <remarks>When this method is called, the Administration Tool Object Model (OM) will
		/// clear its cache of Instance Data.</remarks>
		public void ClearInstanceCache()
		{
			// Drops every cached CInstance at once; GetInstances re-adds a null slot for each
			// entity when it finds the collection empty and fetches on demand. Field_Delete calls
			// this after removing a field.
			Cursor.Current = Cursors.AppStarting;
			if(_instances != null)
			{
				_instances.Clear();
			}
			OnDataCacheReset();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>Method ClearMVEntityFieldCache.  Clears cached data associated with Module Fields.</summary>
		/// <remarks>When this method is called, the Administration Tool Object Model (OM) will
		/// clear its cache of Module Fields.</remarks>
		public void ClearMVEnityFieldCache(CModuleVersion mv, CWMMVEntity mve)
		{
			// need to clear both expansions and listviews

			ListViewExCollection dimensionLV = mv.DimensionFieldLVs;
			// Forgets one module entity's loaded fields and both of its list views so the next
			// GetModuleFieldListView and GetModuleFields calls fetch them again. Each step has its
			// own empty catch, so a missing key, a null Fields collection or a rejected null does
			// not stop the remaining steps. For Fields only the value is nulled, keeping the key
			// as the null slot GetModuleFields reads as not fetched.
			ListViewExCollection nonDimensionLV = mv.NonDimensionFieldLVs;

			if (dimensionLV != null)
			{
				try
				{
					dimensionLV[mve.Name] = null;
				}
				catch
				{
				}
				try
				{
					dimensionLV.Remove(mve.Name);
				}
				catch
				{
				}
			}
			if (nonDimensionLV != null)
			{
				try
				{
					nonDimensionLV[mve.Name] = null;
				}
				catch
				{
				}
				try
				{
					nonDimensionLV.Remove(mve.Name);
				}
				catch
				{
				}
			}
			try
			{
				mv.Fields[mve.Name] = null;
			}
			catch
			{
			}
		}
		#endregion

		#endregion


		#region Service Properties
		/// <summary>
		/// Static: reflects the last successful fetch made by any instance's constructor, or null
		/// if none succeeded.
		/// </summary>
		public static string[] AggregationValues
		{
			get	{ return _aggregationValues; }
		}

		public string[] DataTypeValues
		{
			get	{ return _dataTypeValues; }
		}

		public string[] ActivityStateValues
		{
			get	{ return _activityStateValues; }
		}

		/// <summary>
		/// Static: the three built-in defaults until some constructor replaces them with the
		/// server's list.
		/// </summary>
		public static CFrequencyData[] DataFrequencyValues
		{
			get	{ return _dataFrequencyValues; }
		}

		/// <summary>
		/// This and the following server properties return values captured once in the constructor;
		/// the refresh loop does not re-read them.
		/// </summary>
		public bool IsEnterpriseServer
		{
			get	{ return _isEnterpriseServer; }
		}

		public bool IsWebServer
		{
			get	{ return _isWebServer; }
		}


		public string ServerHelpPath
		{
			get	{ return _serverHelpPath; }
		}

		public string ServerProductName
		{
			get	{ return _serverProductName; }
		}

		public string ServerCompanyName
		{
			get	{ return _serverCompanyName; }
		}

		public string ServerReleaseVersion
		{
			get	{ return _serverReleaseVersion; }
		}

		public bool IsAutoDownloadGUIEnabled
		{
			get	{ return _isAutoDownloadGUIEnabled; }
		}
		#endregion







		#region Entity Data Fetching Methods
		/// <summary>
		/// Rebuilds the shared tree only when it has no nodes, adding each cached entity through
		/// AddNode, which creates missing ancestors first so children land under their parents
		/// whatever order the collection yields. BeginUpdate and EndUpdate suppress repainting
		/// during the build. Entity_Add, Entity_Delete and the change handlers force a rebuild by
		/// clearing Nodes before calling this.
		/// </summary>
		public TreeView GetEntityTree()
		{
			if(_entityTree.Nodes.Count == 0)
			{
				_entityTree.BeginUpdate();
				CWMEnterpriseEntityCollection tempE = GetEntities();
				foreach(CWMEnterpriseEntity ee in tempE.Values)
				{
					AddNode(ee, _entityTree.Nodes);
				}
				_entityTree.EndUpdate();
			}
			return _entityTree;
		}

		/// <summary>
		/// Fetches the entity list only while the cache is empty and holds the lock for the whole
		/// fetch, so concurrent callers wait instead of filling it twice. Returns the live cache,
		/// which stays empty or partly filled when the service call fails.
		/// </summary>
		public CWMEnterpriseEntityCollection GetEntities()
		{
			lock(_entities.SyncRoot)
			{
				if(_entities.Count == 0)
				{
					try
					{
                        _lastEMSS_Error = null;
						WmEnterpriseEntity[] entities = _EMSS.getEnterpriseEntities();
						// The first pass creates a wrapper for every entity so the second pass can
						// resolve any parent by name, even when a child precedes its parent in the
						// reply; with a reply ordered C (parent A), A, a single pass would look up
						// A before it exists.
						for(int i=0;i<entities.Length;i++)
						{
							CWMEnterpriseEntity temp = new CWMEnterpriseEntity(entities[i]);
							_entities.Add(temp.Name, temp);
						}
						foreach(WmEnterpriseEntity entity in entities)
						{
							CWMEnterpriseEntity temp = _entities[entity.entityName];
							if(entity.parentEntityName != null && entity.parentEntityName.Length > 0)
							{
								temp.Parent = _entities[entity.parentEntityName];
							}

							// Subscribing here is how later edits to the entity's properties reach
							// the server through OnEnterpriseEntityChange.
							temp.EntityChange += new CWMEntity.EntityChangeHandler(OnEnterpriseEntityChange);
						}
					}
					catch(Exception err)
					{
						CDiagnostics.WriteLine("GetEntities", err.Message, CDiagnostics.DiagnosticLevel.Error);
						_lastEMSS_Error = err;
					}
				}
			}
			return _entities;
		}

		/// <summary>
		/// Mark-and-sweep refresh of the entity cache: every cached entity is marked, each entity
		/// in the reply clears its mark, and those still marked are removed with their field sets,
		/// instance data and mappings. The reply is fetched before taking the lock, so the lock is
		/// not held during that network call. Loaded field sets are refreshed afterwards, outside
		/// the lock.
		/// </summary>
		private void UpdateEntities()
		{
			bool entitiesChanged = false;
			try
			{
				_lastEMSS_Error = null;
				WmEnterpriseEntity[] entities = _EMSS.getEnterpriseEntities();
				lock(_entities.SyncRoot)
				{
					foreach(CWMEnterpriseEntity Entity  in _entities.Values)
					{
						// Example: cache {A, B} and reply {B, C}: B is refreshed and unmarked, C
						// is added unmarked, A stays marked and is swept, and entitiesChanged
						// becomes true.
						Entity.Purge = true;
					}

					for(int i=0;i<entities.Length;i++)
					{
						string entityName = entities[i].entityName;
						if(_entities.ContainsKey(entityName))
						{
							CWMEnterpriseEntity temp = _entities[entityName];
							// An entity with EditLock set keeps its local state so an edit in
							// progress is not overwritten by the server copy; it is still unmarked
							// and therefore kept.
							if(temp.EditLock == false)
							{
								temp.WmEE = entities[i]; // Refresh it
							}
							temp.Purge = false;
						}
						else
						{
							entitiesChanged = true;
							// New entities are not subscribed here; the entitiesChanged pass below
							// gives them their OnEnterpriseEntityChange handler.
							CWMEnterpriseEntity newEntity = new CWMEnterpriseEntity(entities[i]);
							newEntity.Purge = false;
							_entities.Add(newEntity.Name, newEntity);
						}
					}
					// Purge targets are collected first because removing from _entities while
					// enumerating its Values would invalidate the enumerator.
					ArrayList purgeList = new ArrayList();
					foreach(CWMEnterpriseEntity temp in _entities.Values)
					{
						if(temp.Purge == true)
						{
							purgeList.Add(temp);
							entitiesChanged = true;
						}
					}
					foreach(CWMEnterpriseEntity temp in purgeList)
					{
						_entities.Remove(temp.Name);
						// Each dependent removal sits in its own try so a missing key in one
						// collection does not prevent cleaning the others.
						try
						{
							_fields.Remove(temp.Name);
						}
						catch
						{
						}
						try
						{
							_instances.Remove(temp.Name);
						}
						catch
						{
						}
						// Removing with a freshly created delegate works because delegates compare
						// equal when their target and method match.
						temp.EntityChange -= new CWMEntity.EntityChangeHandler(OnEnterpriseEntityChange);

						// remove any mapping
						foreach(CModuleVersion mv in _moduleVersions.Values)
						{
							// Removes the entity's mapping entries from each cached module
							// version, loaded or not; the empty catches absorb module versions
							// whose mapping collections are still null.
							try
							{
								mv.EntityMapping.Remove(temp.Name);
							}
							catch
							{
							}
							try
							{
								mv.FieldMapping.Remove(temp.Name);
							}
							catch
							{
							}
						}
					}
					// Runs only when entities were added or removed: it re-links each entity's
					// Parent to the current objects and clears the tree so the next GetEntityTree
					// call rebuilds it.
					if(entitiesChanged)
					{
						// handle parent-child rel'ships
						foreach(WmEnterpriseEntity entity in entities)
						{
							CWMEnterpriseEntity temp = _entities[entity.entityName];
							// Removing before adding leaves exactly one subscription for entities
							// that already had one and gives the newly added ones their first, so
							// repeated refreshes do not stack handlers.
							temp.EntityChange -= new CWMEntity.EntityChangeHandler(OnEnterpriseEntityChange);

							if(entity.parentEntityName != null && entity.parentEntityName.Length > 0)
							{
								temp.Parent = _entities[entity.parentEntityName];
							}

							temp.EntityChange += new CWMEntity.EntityChangeHandler(OnEnterpriseEntityChange);
						}

						// reset the tree db
						if(_entityTree != null)
						{
							_entityTree.Nodes.Clear();
						}
					}
				}

				// Runs outside the entity lock; UpdateFields returns at once for entities whose
				// field set was never loaded.
				for(int i=0;i<entities.Length;i++)
				{
					UpdateFields(entities[i]);
				}
			}
			catch(Exception err)
			{
				CDiagnostics.WriteLine("UpdateModuleVersions", err.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = err;
			}
		}
		#endregion

		#region Field Data Fetching and Updating Methods
		/// <summary>
		/// Returns an entity's cached field set, fetching it on first use. The collection is stored
		/// even when the fetch fails, so an empty or partial set stays until a cache clear or the
		/// refresh loop's UpdateFields fills it. For a name GetEntityByName cannot resolve, the
		/// entity is null, the dereference throws inside the try and an empty set is cached.
		/// </summary>
		public CWMEnterpriseFieldCollection GetFields(string Entity)
		{
			if(_fields.ContainsKey(Entity) == false)
			{
				//must preinsert or Hashtable will behave badly
				_fields.Add(Entity, null);
			}
			CWMEnterpriseFieldCollection fieldsC = _fields[Entity];
			if(fieldsC == null)
			{
				fieldsC = new CWMEnterpriseFieldCollection();
				try
				{
                    _lastEMSS_Error = null;
                    CWMEnterpriseEntity entity = GetEntityByName(Entity);
					WmEnterpriseField[] wmFields = _EMSS.getEnterpriseFields(entity.WmEE);
					foreach(WmEnterpriseField fld in wmFields)
					{
						CWMEnterpriseField temp = new CWMEnterpriseField(fld);
						fieldsC.Add(temp.Name, temp);

						temp.FieldChange += new CWMField.FieldChangeHandler(OnEnterpriseFieldChange);
					}
				}
				catch(Exception err)
				{
					CDiagnostics.WriteLine("GetFields", err.Message, CDiagnostics.DiagnosticLevel.Error);
					_lastEMSS_Error = err;
				}
				_fields[Entity] = fieldsC;
			}
			return fieldsC;
		}

		/// <summary>
		/// Refreshes one already-loaded field set by the same mark and sweep as UpdateEntities:
		/// fields still marked after the reply are removed, unsubscribed and dropped from each
		/// module version's loaded field mapping for this entity. A missing key or null value means
		/// the set was never loaded, and the method returns without a service call. Fields under
		/// EditLock keep local values but are kept.
		/// </summary>
		private void UpdateFields(WmEnterpriseEntity WMEE)
		{
			CWMEnterpriseFieldCollection fieldsC;
			try
			{
				fieldsC = _fields[WMEE.entityName];
			}
			catch
			{
				fieldsC = null;
			}
			if(fieldsC == null)
			{
				return;
			}
			try
			{
                _lastEMSS_Error = null;
				WmEnterpriseField[] wmFields = _EMSS.getEnterpriseFields(WMEE);
				// The reply is fetched before locking, and the lock covers only this entity's
				// collection, not _fields.
				lock(fieldsC.SyncRoot)
				{
					foreach(CWMEnterpriseField Field in fieldsC.Values)
					{
						Field.Purge = true;
					}
					for(int i=0;i<wmFields.Length;i++)
					{
						string name = wmFields[i].fieldName;
						if(fieldsC.ContainsKey(name))
						{
							CWMEnterpriseField temp = fieldsC[name];
							if(temp.EditLock == false)
							{
								temp.WMEF = wmFields[i]; // Refresh it
							}
							temp.Purge = false;
						}
						else
						{
							CWMEnterpriseField temp = new CWMEnterpriseField(wmFields[i]);
							temp.Purge = false;
							fieldsC.Add(name, temp);

							temp.FieldChange += new CWMField.FieldChangeHandler(OnEnterpriseFieldChange);
						}
					}
					ArrayList purgeList = new ArrayList();
					foreach(CWMEnterpriseField temp in fieldsC.Values)
					{
						if(temp.Purge == true)
						{
							purgeList.Add(temp);
						}
					}
					foreach(CWMEnterpriseField temp in purgeList)
					{
						fieldsC.Remove(temp.Name);
						temp.FieldChange -= new CWMField.FieldChangeHandler(OnEnterpriseFieldChange);

						// remove any mapping
						foreach(CModuleVersion mv in _moduleVersions.Values)
						{
							// Only module versions whose field mappings are loaded and non-empty
							// are touched; a null per-entity mapping is skipped.
							if(mv.FieldMapping != null && mv.FieldMapping.Count > 0)
							{
								CWmFieldMappingCollection mapping = (CWmFieldMappingCollection) mv.FieldMapping[WMEE.entityName];
								if(mapping != null)
								{
									mapping.Remove(temp.Name);
								}
							}
						}
					}
				}
			}
			catch(Exception err)
			{
				CDiagnostics.WriteLine("UpdateFields", err.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = err;
			}
		}

		/// <summary>
		/// Goes through GetFields, so asking for a field of an entity whose fields are not loaded
		/// triggers that entity's field fetch first.
		/// </summary>
		public CWMEnterpriseField GetFieldByName(string EntityName, string FieldName)
		{
			CWMEnterpriseFieldCollection fieldsC = GetFields(EntityName);
			return fieldsC[FieldName];
		}

		/// <summary>
		/// Looks the name up in the cached entities without filling an empty cache, so it finds
		/// entities only after GetEntities or the refresh loop has loaded them.
		/// </summary>
		public CWMEnterpriseEntity GetEntityByName(string EntityName)
		{
			CWMEnterpriseEntity entity = null;
			if(_entities == null)
			{
				GetEntities();
			}
			if(_entities != null)
			{
				entity = _entities[EntityName];
			}
			return entity;
		}
		#endregion

		#region Field Data Add/Delete Methods
		/// <summary>
		/// Creates a field on the server, then caches it. A null argument returns null, and a name
		/// already in the entity's field set throws a localized message before any service call. A
		/// service failure is logged, stored and rethrown, leaving the cache untouched. On success
		/// the field is cached, subscribed and given a null placeholder in each loaded, non-empty
		/// field mapping for its entity, which SetMappedFieldName reads as not mapped. A key field
		/// also triggers SetRefresh(1).
		/// </summary>
		public CWMEnterpriseField Field_Add(CWMEnterpriseField Field)
		{
			CWMEnterpriseField temp = null;
			bool RemoteCallOK = true;
			if (Field == null)
				return temp; // null

			CWMEnterpriseFieldCollection fieldsC = GetFields(Field.ParentEntity);
			if (fieldsC.Contains(Field.Name))
			{
				throw new Exception( Messages.GetString(_className, "FieldExists") );
			}
			try
			{
                _lastEMSS_Error = null;
                _EMSS.createEnterpriseFields(new WmEnterpriseField[]{Field.WMEF});
			}
			catch(Exception err)
			{
				CDiagnostics.WriteLine("Field_Add", err.Message, CDiagnostics.DiagnosticLevel.Error);
				temp = null;
				RemoteCallOK = false;
				_lastEMSS_Error = err;
				throw err;
			}
			if (RemoteCallOK == false)
				return temp; //null

			fieldsC.Add(Field.Name, Field);
			Field.FieldChange += new CWMField.FieldChangeHandler(OnEnterpriseFieldChange);
			GetEntityByName(Field.ParentEntity);
			temp = fieldsC[Field.Name];

			// add mapping
			foreach(CModuleVersion mv in _moduleVersions.Values)
			{
				if(mv.FieldMapping != null && mv.FieldMapping.Count > 0)
				{
					CWmFieldMappingCollection mapping = (CWmFieldMappingCollection) mv.FieldMapping[Field.ParentEntity];
					if(mapping != null && mapping.Count > 0) // only fill it in if it's created
					{
						mapping.Add(Field.Name, null);
					}
				}
			}

			if( temp.IsKeyField )
			{
				SetRefresh(1);
			}

			return temp;

		}

		/// <summary>
		/// Removes a field on the server and from the cache, returning false when the lookup yields
		/// null or the service call fails. For a parent-key field the service call is skipped and
		/// only local state changes. On success the field is unsubscribed, all cached instance data
		/// is dropped so GetInstances refetches it, and the field leaves each loaded, non-empty
		/// field mapping for its entity before SetRefresh(1).
		/// </summary>
		public bool Field_Delete(string EntityName, string FieldName)
		{
			bool RemoteCallOK = true;
			CWMEnterpriseFieldCollection fieldsC = GetFields(EntityName);
			if (fieldsC == null)
			{
				return false;
			}
			CWMEnterpriseField temp = fieldsC[ FieldName ];
			if (temp == null)
			{
				return false;
			}
			if (!temp.IsParentKey)
			{
				try
				{
                    _lastEMSS_Error = null;
                    _EMSS.removeEnterpriseFields(new WmEnterpriseField[]{temp.WMEF});
				}
				catch(Exception err)
				{
					CDiagnostics.WriteLine("Field_Delete", err.Message, CDiagnostics.DiagnosticLevel.Error);
					RemoteCallOK = false;
					_lastEMSS_Error = err;
				}
			}
			if (RemoteCallOK == false)
			{
				return RemoteCallOK;
			}

			if (temp != null)
			{
				temp.FieldChange -= new CWMField.FieldChangeHandler(OnEnterpriseFieldChange);
				ClearInstanceCache();
				fieldsC.Remove(FieldName);
			}

			// remove mapping
			foreach(CModuleVersion mv in _moduleVersions.Values)
			{
				if(mv.FieldMapping != null && mv.FieldMapping.Count > 0)
				{
					CWmFieldMappingCollection mapping = (CWmFieldMappingCollection) mv.FieldMapping[EntityName];
					if(mapping != null) // only remove if it's created
					{
						mapping.Remove(FieldName);
					}
				}
			}

			SetRefresh(1);
			return RemoteCallOK;

		}
		#endregion

		#region Entity Data Add/Delete Methods
		/// <summary>
		/// Creates an entity on the server, then registers it locally. A null argument returns
		/// null, an existing name throws before the service call, and a service failure is logged,
		/// stored and rethrown. On success the entity is cached and subscribed, its instance and
		/// field slots are set to null so GetInstances and GetFields fetch lazily, the tree is
		/// rebuilt, and null placeholders go into each loaded, non-empty mapping collection.
		/// </summary>
		public CWMEnterpriseEntity Entity_Add(CWMEnterpriseEntity Entity)
		{
			CWMEnterpriseEntity temp = null;
			bool RemoteCallOK = true;

			if (Entity == null)
				return temp; // null

			if (_entities.Contains(Entity.Name))
			{
				throw new Exception( Messages.GetString(_className, "EntityExists") );
			}
			try
			{
                _lastEMSS_Error = null;
                _EMSS.createEnterpriseEntity(Entity.WmEE);
			}
			catch(Exception err)
			{
				CDiagnostics.WriteLine("Entity_Add", err.Message, CDiagnostics.DiagnosticLevel.Error);
				temp = null;
				RemoteCallOK = false;
				_lastEMSS_Error = err;
				throw err;
			}

			if (RemoteCallOK == false)
				return temp; //null

			_entities.Add(Entity.Name, Entity);
			Entity.EntityChange += new CWMEntity.EntityChangeHandler(OnEnterpriseEntityChange);
			temp = _entities[Entity.Name];
			// If a slot already exists under this name it is reset to null instead of being added
			// again.
			if (!_instances.ContainsKey(Entity.Name))
			{
				// must preinsert or Hashtable will behave badly
				_instances.Add(Entity.Name, (CInstance)null);
			}
			else
			{
				_instances[Entity.Name] = (CInstance)null;
			}

			if (!_fields.ContainsKey(Entity.Name))
			{
				// must preinsert or Hashtable will behave badly
				_fields.Add(Entity.Name, null);
			}
			else
			{
				_fields[Entity.Name] = null;
			}

			// reset the tree db
			_entityTree.Nodes.Clear();
			// The nodes were just cleared, so this rebuilds the tree at once and the new entity
			// appears under its parent.
			GetEntityTree();

			// add mapping
			foreach(CModuleVersion mv in _moduleVersions.Values)
			{
				// A null value marks the new entity as unmapped: SetMappedEntityName takes its
				// create path for it, and the mapping callbacks skip null entries.
				if(mv.EntityMapping != null && mv.EntityMapping.Count > 0)
				{
					mv.EntityMapping.Add(Entity.Name, null);
				}
				if(mv.FieldMapping != null && mv.FieldMapping.Count > 0)
				{
					mv.FieldMapping.Add(Entity.Name, null);
				}
			}
			SetRefresh(1);
			return temp;
		}

		/// <summary>
		/// Removes an entity on the server, then from every local cache and mapping. If the name is
		/// not cached, temp is null and the dereference throws inside the try, so the method logs
		/// it and returns false; any service failure likewise returns false with nothing changed
		/// locally.
		/// </summary>
		public bool Entity_Delete(string EntityName)
		{
			bool RemoteCallOK = true;
			CWMEnterpriseEntity temp = _entities[ EntityName ];
			try
			{
                _lastEMSS_Error = null;
				_EMSS.removeEnterpriseEntity(temp.WmEE);
			}
			catch(Exception err)
			{
                CDiagnostics.WriteLine("Entity_Delete", err.Message, CDiagnostics.DiagnosticLevel.Error);
				RemoteCallOK = false;
				_lastEMSS_Error = err;
			}
			if (RemoteCallOK == false)
				return RemoteCallOK;

			if (temp != null)
			{
				_entities.Remove(EntityName);
				temp.EntityChange -= new CWMEntity.EntityChangeHandler(OnEnterpriseEntityChange);
			}

			_entityTree.Nodes.Clear();
			GetEntityTree();

			// BlockMode is set while the entity's field set is removed; OnEnterpriseFieldChange
			// returns early while it is set, so field change events raised in that window are not
			// sent to the server.
			this.BlockMode = true;
			if( _fields.Contains( EntityName ) )
			{
				_fields.Remove( EntityName );
			}
			this.BlockMode = false;

			if( _instances.Contains( EntityName ) )
			{
				_instances.Remove( EntityName );
			}

			// remove mapping
			foreach(CModuleVersion mv in _moduleVersions.Values)
			{
				// Unloaded or empty mapping collections are skipped; loaded ones lose the entity's
				// entry.
				if(mv.EntityMapping != null && mv.EntityMapping.Count > 0)
				{
					mv.EntityMapping.Remove(EntityName);
				}
				if(mv.FieldMapping != null && mv.FieldMapping.Count > 0)
				{
					mv.FieldMapping.Remove(EntityName);
				}
			}
			SetRefresh(1);
			return RemoteCallOK;
		}

		/// <summary>
		/// Pushes an entity edit to the server according to e.ChangeType, then updates local state.
		/// When the call fails the error is logged, stored and copied to e.LastError, and
		/// e.NewValue is reset to e.OldValue so the raiser can roll back; the handler then returns
		/// without SetRefresh, except for a parent change, which throws a new exception with the
		/// message. Successful changes end with SetRefresh(1).
		/// </summary>
		private void OnEnterpriseEntityChange(object sender, CEntityChangeEventArgs e)
		{
			CDiagnostics.WriteLine("eEntity Changed", string.Format("{0} Type: {1}", e.Entity.Name, e.ChangeType.ToString()), CDiagnostics.DiagnosticLevel.Verbose);
			if (e.ChangeType == CEntityChangeEventArgs.EntityChangeType.Rename)
			{
				// Renames are sent only for enterprise entities; for any other entity nothing is
				// sent and the handler goes straight to SetRefresh.
				if (e.Entity.IsEnterpriseEntity() == true)
				{
					CWMEnterpriseEntity temp = (CWMEnterpriseEntity) e.Entity;
					try
					{
                        _lastEMSS_Error = null;
                        _EMSS.renameEnterpriseEntity(temp.WmEE, e.NewValue);
					}
					catch(Exception err)
					{
						string msg = Constants.GetMessageFromLocalizedError(err.Message);
						CDiagnostics.WriteLine("OnEnterpriseEntityChange",
							string.Format("Rename - {0} --> {1}\n{2}", e.OldValue, e.NewValue, msg),
							CDiagnostics.DiagnosticLevel.Error);
						_lastEMSS_Error = err;

						e.NewValue = e.OldValue;
						e.LastError = err;

						return;
					}
					// After the server accepts the rename, everything keyed by entity name moves
					// from OldValue to NewValue: the entity cache, the tree node text, the field
					// set, the instance slot and each module version's entity and field mappings.
					lock(_entities.SyncRoot)
					{
						_entities.Remove(e.OldValue);
						_entities.Add(e.NewValue, temp);
					}
					TreeNode temp2 = TreeCombo.FindNodeByTag(_entityTree.Nodes, e.Entity);
					if(temp2 != null)
					{
						temp2.Text = e.NewValue;
					}
					// The field set may be null when never loaded; the null moves to the new key
					// so the placeholder survives. Each loaded field's entityName is updated so
					// later field calls name the renamed entity.
					CWMEnterpriseFieldCollection fieldsC = _fields[e.OldValue];
					_fields.Remove(e.OldValue);
					_fields.Add(e.NewValue, fieldsC);
					if(fieldsC != null)
					{
						foreach(CWMEnterpriseField fld in fieldsC.Values)
						{
							fld.WMEF.entityName = e.NewValue; // Refresh children names
						}
					}
					// A loaded instance has its table renamed to match; a null slot moves as it
					// is.
					CInstance instance = _instances[e.OldValue];
					if(instance != null)
					{
						instance.GetTable.TableName = e.NewValue;
					}
					_instances.Remove(e.OldValue);
					_instances.Add(e.NewValue, instance);

					// transfer mapping
					foreach(CModuleVersion mv in _moduleVersions.Values)
					{
						// Mappings move to the new key in each module version whose mapping
						// collection is loaded, including empty ones, whereas the add and delete
						// paths skip empty collections.
						if(mv.EntityMapping != null)
						{
							CWmEntityMappingCollection mapping = (CWmEntityMappingCollection) mv.EntityMapping;
							CWmEntityMapping em = (CWmEntityMapping) mapping[e.OldValue];
							mapping.Remove(e.OldValue);
							mapping.Add(e.NewValue, em);
						}
						if(mv.FieldMapping != null)
						{
							CWmFieldMappingCollectionCollection mapping = (CWmFieldMappingCollectionCollection) mv.FieldMapping;
							CWmFieldMappingCollection fm = (CWmFieldMappingCollection) mapping[e.OldValue];
							mapping.Remove(e.OldValue);
							mapping.Add(e.NewValue, fm);
						}
					}
				}
			}
			else if (e.ChangeType == CEntityChangeEventArgs.EntityChangeType.ParentChange)
			{
				// A new parent changes the hierarchy, so success clears and rebuilds the tree. On
				// failure this branch rolls back e.NewValue and then throws, where the other
				// branches return quietly.
				try
				{
					CWMEnterpriseEntity temp =  (CWMEnterpriseEntity) e.Entity;
                    _lastEMSS_Error = null;
                    _EMSS.updateEnterpriseEntity(temp.WmEE);
				}
				catch(Exception err)
				{
					string msg = Constants.GetMessageFromLocalizedError(err.Message);
					CDiagnostics.WriteLine("OnEnterpriseEntityChange",
						string.Format("Parent Change - {0} --> {1}\n{2}", e.OldValue, e.NewValue, msg),
						CDiagnostics.DiagnosticLevel.Error);
					_lastEMSS_Error = err;

					e.NewValue = e.OldValue;
					e.LastError = err;

					throw new Exception( err.Message );
				}
				_entityTree.Nodes.Clear();
				GetEntityTree();
			}
			else if (e.ChangeType == CEntityChangeEventArgs.EntityChangeType.DefinedStateChange)
			{
				// IsDefined selects define or undefine on the server; success rebuilds the tree so
				// the node reflects the new state.
				try
				{
					CWMEnterpriseEntity temp =  (CWMEnterpriseEntity) e.Entity;
                    _lastEMSS_Error = null;
                    if (temp.IsDefined)
                    {
                        _EMSS.defineEnterpriseEntity(temp.WmEE);
                    }
                    else
                    {
                        _EMSS.undefineEnterpriseEntity(temp.WmEE);
                    }
				}
				catch(Exception err)
				{
					string msg = Constants.GetMessageFromLocalizedError(err.Message);
					CDiagnostics.WriteLine("OnEnterpriseEntityChange",
						string.Format("SetDefined - {0} --> {1}\n{2}", e.OldValue, e.NewValue, msg),
						CDiagnostics.DiagnosticLevel.Error);
					_lastEMSS_Error = err;

					e.NewValue = e.OldValue;
					e.LastError = err;

					return;
				}
				_entityTree.Nodes.Clear();
				GetEntityTree();
			}
			else if (e.ChangeType == CEntityChangeEventArgs.EntityChangeType.EnabledEntityChange)
			{
				// Same pattern as the defined state: IsEnabled selects enable or disable, and
				// success rebuilds the tree.
				try
				{
					CWMEnterpriseEntity temp =  (CWMEnterpriseEntity) e.Entity;
                    _lastEMSS_Error = null;
                    if (temp.IsEnabled)
                    {
                        _EMSS.enableEnterpriseEntity(temp.WmEE);
                    }
                    else
                    {
                        _EMSS.disableEnterpriseEntity(temp.WmEE);
                    }
				}
				catch(Exception err)
				{
					string msg = Constants.GetMessageFromLocalizedError(err.Message);
					CDiagnostics.WriteLine("OnEnterpriseEntityChange",
						string.Format("SetEnabled - {0} --> {1}\n{2}", e.OldValue, e.NewValue, msg),
						CDiagnostics.DiagnosticLevel.Error);
					_lastEMSS_Error = err;

					e.NewValue = e.OldValue;
					e.LastError = err;

					return;
				}
				_entityTree.Nodes.Clear();
				GetEntityTree();
			}
			else
			{
				// Any other change is sent as a whole-entity update; on success only the matching
				// node's image index is refreshed from IconIndex, without rebuilding the tree.
				try
				{
					CWMEnterpriseEntity temp =  (CWMEnterpriseEntity) e.Entity;
                    _lastEMSS_Error = null;
                    _EMSS.updateEnterpriseEntity(temp.WmEE);
				}
				catch(Exception err)
				{
					string msg = Constants.GetMessageFromLocalizedError(err.Message);
					CDiagnostics.WriteLine("OnEnterpriseEntityChange",
						string.Format("All Other Changes - {0} --> {1}\n{2}", e.OldValue, e.NewValue, msg),
						CDiagnostics.DiagnosticLevel.Error);
					_lastEMSS_Error = err;

					e.NewValue = e.OldValue;
					e.LastError = err;

					return;
				}
				TreeNode temp2 = TreeCombo.FindNodeByTag(_entityTree.Nodes, e.Entity);
				if(temp2 != null)
				{
					temp2.ImageIndex = e.Entity.IconIndex;
				}
			}
			SetRefresh(1);
		}
		#endregion

		#region Updating Field Data
		/// <summary>
		/// Pushes a field edit to the server, then updates local state. Events are ignored while
		/// BlockMode is set, as during Entity_Delete. Rename and other changes roll back e.NewValue
		/// and set e.LastError on failure; an enable change only records the error. Successful
		/// changes end with SetRefresh(1).
		/// </summary>
		private void OnEnterpriseFieldChange(object sender, CFieldChangeEventArgs e)
		{
            if (BlockMode)
            {
				CDiagnostics.WriteLine("eField Changed Skipped", "BlockMode is " + BlockMode,
					CDiagnostics.DiagnosticLevel.Verbose);
                return;
            }
            CDiagnostics.WriteLine("eField Changed", e.Field.Name + " Type: " + e.ChangeType.ToString(), CDiagnostics.DiagnosticLevel.Verbose);
			if (e.ChangeType == CFieldChangeEventArgs.FieldChangeType.Rename)
			{
				try
				{
					// can happen if we are doing some sort of syncing or other processing on a rename
					CWMEnterpriseField temp = e.Field as CWMEnterpriseField;
                    _lastEMSS_Error = null;
                    // Reached when e.Field is not a CWMEnterpriseField; the user is asked to retry
                    // and nothing is sent.
                    if (temp == null)
                    {
                        CDiagnostics.WriteLine("E-Field Changed not allowed.", "..other processes busy..", CDiagnostics.DiagnosticLevel.Verbose);
                        MessageBox.Show("E-Field Changed not allowed...other processes are busy../nPlease try again later..");
                        return;
                    }
                    _EMSS.renameEnterpriseField(temp.WMEF, e.NewValue);
				}
				catch(Exception err)
				{
					string msg = Constants.GetMessageFromLocalizedError(err.Message);
					CDiagnostics.WriteLine("OnEnterpriseFieldChange",
						string.Format("Rename - {0} --> {1}\n{2}", e.OldValue, e.NewValue, msg),
						CDiagnostics.DiagnosticLevel.Error);
					_lastEMSS_Error = err;

					e.NewValue = e.OldValue;
					e.LastError = err;

					return;
				}
				// After the server rename, the field is re-keyed in its entity's loaded field set,
				// the matching column of a loaded instance table is renamed, and the field's
				// mapping entry moves in each module version with loaded field mappings.
				if (e.Field.IsEnterpriseField())
				{
					CWMEnterpriseFieldCollection fieldsC = _fields[e.Field.ParentEntity];
					if(fieldsC != null)
					{
						if(fieldsC.Contains(e.OldValue))
						{
							fieldsC.Remove(e.OldValue);
						}
						fieldsC.Add(e.NewValue, (CWMEnterpriseField)e.Field);
					}
					CInstance instance = _instances[e.Field.ParentEntity];
					if(instance != null)
					{
						instance.GetTable.Columns[e.OldValue].ColumnName = e.NewValue;
					}

					// transfer mapping
					foreach(CModuleVersion mv in _moduleVersions.Values)
					{
						if(mv.FieldMapping != null)
						{
							CWmFieldMappingCollectionCollection mapping = (CWmFieldMappingCollectionCollection) mv.FieldMapping;
							CWmFieldMappingCollection fm = (CWmFieldMappingCollection) mapping[e.Field.ParentEntity];
							CWmFieldMapping fld = null;
							if(fm != null && fm.Contains(e.OldValue))
							{
								fld = (CWmFieldMapping) fm[e.OldValue];
								fm.Remove(e.OldValue);
							}
							// When the entity's collection exists, an entry is added under the new
							// name even when no mapping existed, keeping one slot per field.
							if(fm != null)
							{
								fm.Add(e.NewValue, fld);
							}
						}
					}
				}
			}
			else if (e.ChangeType == CFieldChangeEventArgs.FieldChangeType.EnableFieldChange)
			{
				CDiagnostics.WriteLine("OnEnterpriseFieldChange",
					string.Format("Enable/Disable Field Change: {0} Type: {1}", e.Field.Name, e.ChangeType.ToString()),
					CDiagnostics.DiagnosticLevel.Verbose);
                // A field that has a list view item gets the entity tree rebuilt after a
                // successful change; fields without one skip the rebuild.
                bool isListViewListening = (e.Field.LVItem != null);
				try
				{
					CWMEnterpriseField temp =  (CWMEnterpriseField) e.Field;
                    _lastEMSS_Error = null;
                    if (temp.IsEnabled)
                    {
                        _EMSS.enableEnterpriseFields(new WmEnterpriseField[]{temp.WMEF});
                    }
                    else
                    {
                        _EMSS.disableEnterpriseFields(new WmEnterpriseField[]{temp.WMEF});
                    }
				}
				catch(Exception err)
				{
					string msg = Constants.GetMessageFromLocalizedError(err.Message);
					CDiagnostics.WriteLine("OnEnterpriseFieldChange",
						string.Format("SetIsEnabled{0}", msg),
						CDiagnostics.DiagnosticLevel.Error);
					_lastEMSS_Error = err;

					return;
				}

				// Re-syncs the whole field set of the entity from the server instead of editing
				// the one field locally; UpdateFields does nothing if that set was never loaded.
				UpdateFields(GetEntityByName(e.Field.ParentEntity).WmEE);
                if (isListViewListening)
                {
                    _entityTree.Nodes.Clear();
                    GetEntityTree();
                }
			}
			else
			{
				// Any other change is sent as an update of this single field; on success nothing
				// local changes apart from SetRefresh.
				try
				{
					CWMEnterpriseField temp =  (CWMEnterpriseField) e.Field;
                    _lastEMSS_Error = null;
                    _EMSS.updateEnterpriseFields(new WmEnterpriseField[]{temp.WMEF});
				}
				catch(Exception err)
				{
					string msg = Constants.GetMessageFromLocalizedError(err.Message);
					CDiagnostics.WriteLine("OnEnterpriseFieldChange",
						string.Format("All Other Changes - {0} --> {1}\n{2}", e.OldValue, e.NewValue, msg),
						CDiagnostics.DiagnosticLevel.Error);
					_lastEMSS_Error = err;

					e.NewValue = e.OldValue;
					e.LastError = err;

					return;
				}
			}
			SetRefresh(1);
		}
		#endregion

		#region Module Version Data Fetching and Updating Methods
		/// <summary>
		/// Same as GetModuleVersions(false): fills an empty cache, otherwise returns it unchanged.
		/// </summary>
		public CModuleVersionCollection GetModuleVersions()
		{
			return GetModuleVersions(false);
		}


		/// <summary>
		/// Refresh true runs the mark-and-sweep UpdateModuleVersions against the server; false only
		/// fills an empty cache. Either way the live _moduleVersions collection is returned, the
		/// same one the refresh loop modifies; UpdateMappings copies it under SyncRoot before
		/// iterating.
		/// </summary>
		public CModuleVersionCollection GetModuleVersions(bool Refresh)
		{
			if(Refresh == true)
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
		/// True when the data source has at least one module version group; a service failure
		/// yields an empty collection and therefore false.
		/// </summary>
		public bool IsDataSourceCreated(string DataSource)
		{
			bool ret = false;
			CModuleVersionCollection mvc = GetModuleVersionsFromDataSource(DataSource);
			if(mvc != null)
			{
				if(mvc.Count > 0)
				{
					ret = true;
				}
			}
			return ret;
		}

		/// <summary>
		/// Builds a new collection, not cached, with one CModuleVersion per version and group pair
		/// for the data source; two versions with two groups each give four entries. A version with
		/// no groups only logs a warning and contributes nothing.
		/// </summary>
		public CModuleVersionCollection GetModuleVersionsFromDataSource(string DataSource)
		{
			CModuleVersionCollection mvc = new CModuleVersionCollection();
			try
			{
                _lastEMSS_Error = null;
                WmModuleVersion[] moduleversions = _EMSS.getModuleVersionsFromDataSource(DataSource);

				foreach(WmModuleVersion mv in moduleversions)
				{
					WmModuleVersionGroup[] groups = _EMSS.getModuleVersionGroups(mv);
					if(groups.Length == 0)
					{
						CDiagnostics.WriteLine("GetModuleVersionsByDataSource", "Warning: No groups for Module Version - " + mv.moduleName + ":" + mv.versionName, CDiagnostics.DiagnosticLevel.Warning);
					}
					foreach(WmModuleVersionGroup grp in groups)
					{
						CModuleVersion temp = new CModuleVersion(mv, grp);
						mvc.Add(temp.MVGName, temp);
					}
				}
			}
			catch(Exception err)
			{
				CDiagnostics.WriteLine("GetModuleVersionsByDataSource", err.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = err;
			}
			return mvc;
		}

		/// <summary>
		/// Fills the module version cache only while it is empty, under the lock so concurrent
		/// callers wait. Each version's groups are fetched separately and each version-group pair
		/// becomes one entry keyed by MVGName; a failure part way keeps the entries added so far.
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
                        WmModuleVersion[] moduleversions = _EMSS.getModuleVersions();

						foreach(WmModuleVersion mv in moduleversions)
						{
							WmModuleVersionGroup[] groups = _EMSS.getModuleVersionGroups(mv);
							if(groups.Length == 0)
							{
								CDiagnostics.WriteLine("GetModuleVersions", "Warning: No groups for Module Version - " + mv.moduleName + ":" + mv.versionName, CDiagnostics.DiagnosticLevel.Warning);
							}
							foreach(WmModuleVersionGroup grp in groups)
							{
								CModuleVersion temp = new CModuleVersion(mv, grp);
								_moduleVersions.Add(temp.MVGName, temp);
							}
						}
					}
					catch(Exception err)
					{
						CDiagnostics.WriteLine("GetModuleVersions", err.Message, CDiagnostics.DiagnosticLevel.Error);
						_lastEMSS_Error = err;
					}
				}
			}
		}

		/// <summary>
		/// Mark-and-sweep refresh of module version groups. The version list is fetched before
		/// locking, but getModuleVersionGroups is called per version while the lock is held. Pairs
		/// under EditLock keep their local data but stay; pairs no longer reported are removed, and
		/// with them every cache their CModuleVersion holds.
		/// </summary>
		private void UpdateModuleVersions()
		{
			try
			{
                _lastEMSS_Error = null;
                WmModuleVersion[] moduleversions = _EMSS.getModuleVersions();
				lock(_moduleVersions.SyncRoot)
				{
					foreach(CModuleVersion Version in _moduleVersions.Values)
					{
						Version.Purge = true;
					}

					for(int i=0;i<moduleversions.Length;i++)
					{
						WmModuleVersionGroup[] groups = _EMSS.getModuleVersionGroups(moduleversions[i]);
						if(groups.Length == 0)
						{
							CDiagnostics.WriteLine("UpdateModuleVersions", "Warning: No groups for Module Version - " + moduleversions[i].moduleName + ":" + moduleversions[i].versionName, CDiagnostics.DiagnosticLevel.Warning);
						}
						foreach(WmModuleVersionGroup grp in groups)
						{
							// Existing entries are matched by GetHashedName while the purge step
							// removes by MVGName, so both must yield the same key for a pair;
							// otherwise refreshed entries would not be found and stale ones would
							// not be removed.
							string name = CModuleVersion.GetHashedName(moduleversions[i], grp);
							if(_moduleVersions.ContainsKey(name) == true)
							{
								CModuleVersion temp = _moduleVersions[name];
								if(temp.EditLock == false)
								{
									temp.WMMV = moduleversions[i]; // Refresh it
									temp.WMMVG = grp; // Refresh it
								}
								temp.Purge = false;
							}
							else
							{
								CModuleVersion temp = new CModuleVersion(moduleversions[i], grp);
								temp.Purge = false;
								_moduleVersions.Add(name, temp);
							}
						}
					}

					ArrayList purgeList = new ArrayList();
					foreach(CModuleVersion temp in _moduleVersions.Values)
					{
						if(temp.Purge == true)
						{
							purgeList.Add(temp);
						}
					}

					foreach(CModuleVersion temp in purgeList)
					{
						_moduleVersions.Remove(temp.MVGName);
					}
				}
			}
			catch(Exception err)
			{
				CDiagnostics.WriteLine("UpdateModuleVersions", err.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = err;
			}
		}
		#endregion

		#region Module Version Data Interface Methods

		/// <summary>
		/// Returns the server's groups for a version, or null when the call fails.
		/// </summary>
		public WmModuleVersionGroup[] GetModuleVersionGroups(WmModuleVersion wmmv)
		{
			WmModuleVersionGroup[] groups = null;
			try
			{
				_lastEMSS_Error = null;
				groups = _EMSS.getModuleVersionGroups(wmmv);
			}
			catch(Exception err)
			{
				CDiagnostics.WriteLine("GetModuleVersionGroups", err.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = err;
			}
			return groups;
		}

		/// <summary>
		/// Returns the cached entry for the version's default group, or a new empty CModuleVersion
		/// when no group is flagged default. The group list comes from the server, while the
		/// returned object is looked up in the cache by GetHashedName.
		/// </summary>
		public CModuleVersion GetDefaultModuleVersion(CModuleVersion cmv)
		{
			CModuleVersion cmvRes = new CModuleVersion();
			WmModuleVersionGroup[] groups = GetModuleVersionGroups(cmv.WMMV);
			foreach(WmModuleVersionGroup grp in groups)
			{
				if (grp.defaultGroup)
				{
					string mvg = CModuleVersion.GetHashedName(cmv.WMMV, grp);
					cmvRes = (CModuleVersion) GetModuleVersions()[mvg];
					
					break;
				}
			}
			return cmvRes;
		}

		/// <summary>
		/// Makes the given group the default on the server, then runs a full UpdateModuleVersions
		/// so the cached groups' defaultGroup flags are refreshed, except for those under EditLock.
		/// </summary>
		public void MakeModuleVersionGroupDefault(CModuleVersion mv)
		{
			try
			{
                _lastEMSS_Error = null;
                _EMSS.updateDefaultModuleVersionGroup(mv.WMMV, mv.WMMVG);
				UpdateModuleVersions();
			}
			catch(Exception err)
			{
				CDiagnostics.WriteLine("UpdateModuleVersionGroup", err.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = err;
			}
		}

		/// <summary>
		/// Creates a group on the server and caches it; returns null, with the error stored, when
		/// either step throws.
		/// </summary>
		public CModuleVersion CreateModuleVersionGroup(WmModuleVersion WMMV, WmModuleVersionGroup WMMVG)
		{
			CModuleVersion mvg = null;
			try
			{
                _lastEMSS_Error = null;
                _EMSS.createModuleVersionGroup(WMMV, WMMVG);
				mvg = new CModuleVersion(WMMV, WMMVG);
				_moduleVersions.Add(mvg.MVGName, mvg);
			}
			catch(Exception err)
			{
				CDiagnostics.WriteLine("CreateModuleVersionGroup", err.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = err;
			}
			return mvg;
		}

		/// <summary>
		/// Does nothing when the name is unchanged. Otherwise the entry is removed under its
		/// current MVGName before groupName changes and added back afterwards, which re-keys it
		/// under the new name.
		/// </summary>
		public void RenameModuleVersionGroup(CModuleVersion mv, string newName)
		{
			try
			{
                _lastEMSS_Error = null;
                if (mv.WMMVG.groupName != newName)
				{
					_EMSS.renameModuleVersionGroup(mv.WMMV, mv.WMMVG, newName);
					_moduleVersions.Remove(mv.MVGName);
					mv.WMMVG.groupName = newName;
					_moduleVersions.Add(mv.MVGName, mv);
				}
			}
			catch(Exception err)
			{
				CDiagnostics.WriteLine("RenameModuleVersionGroup", err.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = err;
			}
		}

		/// <summary>
		/// Removes the group on the server, then drops its cache entry; on failure the cache is
		/// left as it was.
		/// </summary>
		public void RemoveModuleVersionGroup(CModuleVersion mv)
		{
			try
			{
                _lastEMSS_Error = null;
                _EMSS.removeModuleVersionGroup(mv.WMMV, mv.WMMVG);
				_moduleVersions.Remove(mv.MVGName);
			}
			catch(Exception err)
			{
				CDiagnostics.WriteLine("RemoveModuleVersionGroup", err.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = err;
			}
		}

		/// <summary>
		/// Builds a module version group's entity tree once and stores it on the CModuleVersion, so
		/// later calls return the stored tree. AddNode places children under their parents as in
		/// GetEntityTree, and SetModuleVersions runs first so the lookup has a filled cache.
		/// </summary>
		public TreeView GetModuleEntityTree(string ModuleVersion)
		{
			SetModuleVersions();
			CModuleVersion mv = (CModuleVersion) _moduleVersions[ModuleVersion];
			if(mv.EntityTree == null)
			{
				TreeView tv = new TreeView();

				tv.BeginUpdate();
				CWMMVEntityCollection List = GetModuleEntities(ModuleVersion);

				foreach(CWMMVEntity ttnode in List.Values)
				{
					AddNode(ttnode, tv.Nodes);
				}
				mv.EntityTree = tv;
				tv.EndUpdate();
			}
			return mv.EntityTree;
		}

		/// <summary>
		/// Loads a module version's entities once and stores them on the CModuleVersion, using the
		/// same two passes as GetEntities so parents resolve in any order. A failed parent lookup
		/// only skips that entity's link. The collection is stored even after a failed fetch, so it
		/// stays empty until the module version entry is recreated.
		/// </summary>
		public CWMMVEntityCollection GetModuleEntities(string ModuleVersion)
		{
			SetModuleVersions();
			CModuleVersion mv = (CModuleVersion) _moduleVersions[ModuleVersion];
			if(mv.Entities == null)
			{
				CWMMVEntityCollection entities = new CWMMVEntityCollection();
				Cursor.Current = Cursors.AppStarting;
				try
				{
                    _lastEMSS_Error = null;
                    WmModuleVersionEntity[] wmEntities = _EMSS.getModuleVersionEntities(mv.WMMV);
					foreach(WmModuleVersionEntity ent in wmEntities)
					{
						CWMMVEntity temp = new CWMMVEntity(ent, mv);
						entities.Add(temp.Name, temp);
					}
					foreach(WmModuleVersionEntity ent in wmEntities)
					{
						try
						{
							CWMMVEntity temp = (CWMMVEntity) entities[ent.entityName];
							if(ent.parentEntityName != null && ent.parentEntityName.Length > 0)
							{
								temp.Parent = entities[ent.parentEntityName];
							}
						}
						catch(Exception x)
						{
							CDiagnostics.WriteLine("GetModuleEntities", x.Message, CDiagnostics.DiagnosticLevel.Error);
							_lastEMSS_Error = x;
						}
					}
				}
				catch(Exception err)
				{
					CDiagnostics.WriteLine("GetModuleEntities", err.Message, CDiagnostics.DiagnosticLevel.Error);
					_lastEMSS_Error = err;
				}
				Cursor.Current = Cursors.Default;

				mv.Entities = entities;
			}
			return mv.Entities;
		}

		/// <summary>
		/// Return a ListView for a module entity, with field call back support
		/// </summary>
		/// <param name="ModuleVersion"></param>
		/// <param name="ModuleEntity"></param>
		/// <param name="isDimension"></param>
		/// <returns></returns>
		public ListViewEx GetModuleFieldListView(string ModuleVersion, string ModuleEntity, bool isDimension)
		{
			// Both list views for the entity are created together, whichever one was requested,
			// because one field fetch fills both: Callback_ModuleFields sends each field to one of
			// them by IsDimension. Each gets an 80-pixel column per key of MappingLVColumnWidths,
			// and DataLoading stays true until the callback's ListViewLoaded runs. If the module
			// entity is not found, DataLoading is cleared at once and the views stay empty; the
			// requested view is then read back from its collection.
			SetModuleVersions();
			CModuleVersion mv = (CModuleVersion) _moduleVersions[ModuleVersion];
			ListViewExCollection fieldLV = null;
			if(isDimension)
			{
				fieldLV = mv.DimensionFieldLVs;
			}
			else
			{
				fieldLV = mv.NonDimensionFieldLVs;
			}
			ListViewEx lv = (ListViewEx) fieldLV[ModuleEntity];
			if(lv == null)
			{
				// we haven't seen this yet
				Cursor saveCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;

				ListViewEx retDim = new ListViewEx();
				retDim.DataLoading = true;
				retDim.HideSelection = false;
				foreach(DictionaryEntry de in CModuleVersion.MappingLVColumnWidths)
				{
					retDim.Columns.Add(de.Key.ToString(), 80, HorizontalAlignment.Left);
				}
				mv.DimensionFieldLVs.Add(ModuleEntity, retDim);

				ListViewEx retNonDim = new ListViewEx();
				retNonDim.HideSelection = false;
				retNonDim.DataLoading = true;
				foreach(DictionaryEntry de in CModuleVersion.MappingLVColumnWidths)
				{
					retNonDim.Columns.Add(de.Key.ToString(), 80, HorizontalAlignment.Left);
				}
				mv.NonDimensionFieldLVs.Add(ModuleEntity, retNonDim);

				// queue up the listview columns if necessary
				CWMMVEntity mve = (CWMMVEntity) GetModuleEntities(mv.MVGName)[ModuleEntity];
				if(mv != null && mve != null)
				{
					CallModuleFields(mv, mve);
				}
				else
				{
					retDim.DataLoading = false;
					retNonDim.DataLoading = false;
				}

				Cursor.Current = saveCursor;

				lv = (ListViewEx) fieldLV[ModuleEntity];
			}
			return lv;
		}

		/// <summary>
		/// Returns a module entity's fields, fetching them synchronously on first use. The first
		/// call for a version seeds Fields with a null slot per module entity, meaning not fetched.
		/// An entity name the version does not have gets a fresh empty list that is not cached. A
		/// failed fetch caches the empty or partial list, so it is not retried until
		/// ClearMVEnityFieldCache clears the slot.
		/// </summary>
		public CWMMVFieldArrayList GetModuleFields(string ModuleVersion, string ModuleEntity)
		{
			SetModuleVersions();
			CModuleVersion mv = (CModuleVersion) _moduleVersions[ModuleVersion];
			if(mv.Fields == null)
			{
				CWMMVFieldArrayListCollection fieldsAll = new CWMMVFieldArrayListCollection();
				foreach(CWMMVEntity ent in GetModuleEntities(ModuleVersion).Values)
				{
					fieldsAll.Add(ent.Name, null);
				}
				mv.Fields = fieldsAll;
			}
			CWMMVFieldArrayList fields = (CWMMVFieldArrayList) mv.Fields[ModuleEntity];
			if(fields == null)
			{
				fields = new CWMMVFieldArrayList();
				if(mv.Entities.Contains(ModuleEntity))
				{
					try
					{
                        _lastEMSS_Error = null;
                        CWMMVEntity entity = (CWMMVEntity) mv.Entities[ModuleEntity];
						WmModuleVersionField[] wmFields = _EMSS.getModuleVersionFields(mv.WMMV, entity.WMMVE);
						foreach(WmModuleVersionField fld in wmFields)
						{
							CWMMVField newFld = new CWMMVField(fld, mv);
							fields.Add(newFld);
						}
					}
					catch(Exception err)
					{
						CDiagnostics.WriteLine("GetModuleFields", err.Message, CDiagnostics.DiagnosticLevel.Error);
						_lastEMSS_Error = err;
					}
					mv.Fields[ModuleEntity] = fields;
				}
				else
				{
					return fields; // return the emptyness
				}
			}
			return (CWMMVFieldArrayList) mv.Fields[ModuleEntity];
		}

		/// <summary>
		/// Requests a module entity's fields and has Callback_ModuleFields fill its two list views,
		/// asynchronously when no other field request is in flight.
		/// </summary>
		public void CallModuleFields(CModuleVersion mv, CWMMVEntity mve)
		{
			if((mv != null) && (mve != null))
			{
				// Only one async field request is in flight at a time. An entity expanded while
				// one is loading is fetched synchronously, so its list views are still filled.
				if(_ModuleFieldsCallback == false)
				{
					// if we are already busy, then don't call async if you try to expand another node
					_ModuleFieldsCallback = true;
					AsyncCallback callback = new AsyncCallback(Callback_ModuleFields);
					ModuleFieldsCallbackAsyncState acbs = new ModuleFieldsCallbackAsyncState();
					acbs.mv = mv;
					acbs.mve = mve;
					_EMSS.BegingetModuleVersionFields(mv.WMMV, mve.WMMVE, callback, acbs);
				}
				else
				{
					ModuleFieldsCallbackAsyncState acbs = new ModuleFieldsCallbackAsyncState();
					acbs.mv = mv;
					acbs.mve = mve;
					// With a null callback the request is started and its IAsyncResult handed
					// straight to Callback_ModuleFields, whose EndgetModuleVersionFields waits for
					// the reply, so this path finishes on the calling thread.
					Callback_ModuleFields(_EMSS.BegingetModuleVersionFields(mv.WMMV, mve.WMMVE, null, acbs));
				}
			}
		}

		/// <summary>
		/// Completes a field request from CallModuleFields, possibly on a thread other than the UI
		/// thread, which is why list view work goes through Invoke once handles exist. The busy
		/// flag is cleared first so the next expansion can go async. The reply is read only while
		/// the entity's Fields slot is null; if GetModuleFields already filled it, that list is
		/// used. The fields are split between the two views, which are then marked loaded.
		/// </summary>
		public void Callback_ModuleFields(IAsyncResult ar)
		{
			_ModuleFieldsCallback = false;
			ModuleFieldsCallbackAsyncState acbs = (ModuleFieldsCallbackAsyncState) ar.AsyncState;
			CModuleVersion mv = acbs.mv;
			CWMMVEntity mve = acbs.mve;
			if(mv.Fields == null)
			{
				CWMMVFieldArrayListCollection fieldsAll = new CWMMVFieldArrayListCollection();
				foreach(CWMMVEntity ent in GetModuleEntities(mv.MVGName).Values)
				{
					fieldsAll.Add(ent.Name, null);
				}
				mv.Fields = fieldsAll;
			}
			CWMMVFieldArrayList fields = (CWMMVFieldArrayList) mv.Fields[mve.Name];
			if(fields == null)
			{
				fields = new CWMMVFieldArrayList();
				if(mv.Entities.Contains(mve.Name))
				{
					try
					{
                        _lastEMSS_Error = null;
                        WmModuleVersionField[] wmFields = _EMSS.EndgetModuleVersionFields(ar);
						foreach(WmModuleVersionField fld in wmFields)
						{
							CWMMVField newFld = new CWMMVField(fld, mv);
							fields.Add(newFld);
						}
					}
					catch(Exception err)
					{
						CDiagnostics.WriteLine("Callback_ModuleFields", err.Message, CDiagnostics.DiagnosticLevel.Error);
						_lastEMSS_Error = err;
					}
					mv.Fields[mve.Name] = fields;
				}
			}

			// update the listview
			int count = fields.Count;
			// fields cannot be null here, since a null slot was replaced with a new list above.
			// Example: fields a (dimension), b and c (dimension) put a and c in the dimension view
			// and b in the other.
			ListViewEx dimLV = (ListViewEx) mv.DimensionFieldLVs[mve.Name];
			ListViewEx nonDimLV = (ListViewEx) mv.NonDimensionFieldLVs[mve.Name];

			if(dimLV != null && nonDimLV != null)
			{
				RunOnListView(dimLV, new ListViewStateHandler(ListViewBeginUpdate));
				RunOnListView(nonDimLV, new ListViewStateHandler(ListViewBeginUpdate));
				for(int i=0;i<count;i++)
				{
					CWMMVField fld = fields[i];
					ListViewItem lvi = new ListViewItem(new string[]
								{fld.Name,fld.Heading1,fld.Heading2,fld.Description,fld.GroupType});
					// Each item's Tag refers to the whole field list, not to its own field.
					lvi.Tag = fields;
					if(fld.IsDimension)
					{
						try
						{
							// A list view without a handle has no owning thread yet, so the item
							// is added directly; once the handle exists the add goes through
							// Invoke, which blocks until the UI thread has run it.
							if(dimLV.IsHandleCreated == false)
							{
								ListViewUpdate(dimLV, lvi);
							}
							else
							{
								// can do this periodically for performance
								dimLV.Invoke(new ListViewUpdateHandler(ListViewUpdate),
									new object[]{dimLV, lvi});
							}
						}
						catch(Exception e)
						{
							CDiagnostics.WriteLine("Callback_ModuleFields(ListViewUpdate)", e.Message, CDiagnostics.DiagnosticLevel.Error);
						}
					}
					else
					{
						try
						{
							if(nonDimLV.IsHandleCreated == false)
							{
								ListViewUpdate(nonDimLV, lvi);
							}
							else
							{
								// can do this periodically for performance
								nonDimLV.Invoke(new ListViewUpdateHandler(ListViewUpdate),
									new object[]{nonDimLV, lvi});
							}
						}
						catch(Exception e)
						{
							CDiagnostics.WriteLine("Callback_ModuleFields(ListViewUpdate)", e.Message, CDiagnostics.DiagnosticLevel.Error);
						}
					}
				}
				RunOnListView(dimLV, new ListViewStateHandler(ListViewEndUpdate));
				RunOnListView(nonDimLV, new ListViewStateHandler(ListViewEndUpdate));

				RunOnListView(dimLV, new ListViewStateHandler(ListViewLoaded));
				RunOnListView(nonDimLV, new ListViewStateHandler(ListViewLoaded));
			}
		}

		private void ListViewUpdate(ListViewEx LV, ListViewItem lvi)
		{
			LV.Items.Add(lvi);
		}

		private delegate void ListViewStateHandler(ListViewEx LV);

		/// <summary>
		/// Either way the handler has finished when this returns, so BeginUpdate, the item adds,
		/// EndUpdate and the loaded flag take effect in call order.
		/// </summary>
		private void RunOnListView(ListViewEx LV, ListViewStateHandler handler)
		{
			// Once a handle exists the call is marshalled to the thread that owns it.
			if(LV.IsHandleCreated == false)
			{
				handler(LV);
			}
			else
			{
				LV.Invoke(handler, new object[]{LV});
			}
		}

		private void ListViewBeginUpdate(ListViewEx LV)
		{
			LV.BeginUpdate();
		}

		private void ListViewEndUpdate(ListViewEx LV)
		{
			LV.EndUpdate();
		}

		/// <summary>
		/// Clearing DataLoading marks the view as holding its full field list;
		/// GetModuleFieldListView sets it to true when the view is created.
		/// </summary>
		private void ListViewLoaded(ListViewEx LV)
		{
			LV.DataLoading = false;
		}

		/// <summary>
		/// Collects promoted UDC fields across module versions, querying only entries whose group
		/// is the default one, so each version is asked through its default group and versions
		/// without one contribute nothing.
		/// </summary>
		public CWMMVUDCFieldArrayList GetPromotedUDCFields()
		{
			CWMMVUDCFieldArrayList retList = new CWMMVUDCFieldArrayList();
			foreach(CModuleVersion mv in GetModuleVersions().Values)
			{
				if (mv.WMMVG.defaultGroup)
				{
					retList.AddRange(GetPromotedUDCFields(mv));
				}
			}
			return retList;
		}

		/// <summary>
		/// Fetches on every call with no caching; a failure returns an empty or partial list and is
		/// recorded in _lastEMSS_Error.
		/// </summary>
		public CWMMVUDCFieldArrayList GetPromotedUDCFields(CModuleVersion mv)
		{
			CWMMVUDCFieldArrayList mvudcfal = new CWMMVUDCFieldArrayList();
			try
			{
                _lastEMSS_Error = null;
                WmModuleVersionUdcField[] udcFields = _EMSS.getModuleVersionUdcFields(mv.WMMV);
				foreach(WmModuleVersionUdcField udcField in udcFields)
				{
					CWMMVUDCField temp = new CWMMVUDCField(udcField, mv);
					mvudcfal.Add(temp);
				}
			}
			catch(Exception err)
			{
				CDiagnostics.WriteLine("GetPromotedUDCFields", err.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = err;
			}
			return mvudcfal;
		}

		/// <summary>
		/// Same uncached pattern for the UDC fields getRemoteUdcFields returns for one module
		/// entity.
		/// </summary>
		public CWMMVUDCFieldArrayList GetRemoteUDCFields(CModuleVersion mv, CWMMVEntity mve)
		{
			CWMMVUDCFieldArrayList mvudcfal = new CWMMVUDCFieldArrayList();
			try
			{
                _lastEMSS_Error = null;
                WmModuleVersionUdcField[] udcFields = _EMSS.getRemoteUdcFields(mv.WMMV, mve.WMMVE);
				foreach(WmModuleVersionUdcField udcField in udcFields)
				{
					CWMMVUDCField temp = new CWMMVUDCField(udcField, mv);
					mvudcfal.Add(temp);
				}
			}
			catch(Exception err)
			{
				CDiagnostics.WriteLine("GetRemoteUDCFields", err.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = err;
			}
			return mvudcfal;
		}

		/// <summary>
		/// Dependent UDCs are wrapped with the module version of the given UDC field; the mv
		/// argument is used only for the service call.
		/// </summary>
		public CWMMVUDCFieldArrayList GetDependentUDCs(CModuleVersion mv, CWMMVUDCField mvudcf)
		{
			CWMMVUDCFieldArrayList mvudcfal = new CWMMVUDCFieldArrayList();
			try
			{
                _lastEMSS_Error = null;
                WmModuleVersionUdcField[] udcFields = _EMSS.getDependantUdcFields(mv.WMMV, mvudcf.WMMVUDCF);
				foreach(WmModuleVersionUdcField udcField in udcFields)
				{
					CWMMVUDCField temp = new CWMMVUDCField(udcField, mvudcf.ModuleVersion);
					mvudcfal.Add(temp);
				}
			}
			catch(Exception err)
			{
				CDiagnostics.WriteLine("GetDependentUDCs", err.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = err;
			}
			return mvudcfal;
		}

		/// <summary>
		/// Nominates one UDC field under its own module version; failures are logged and stored,
		/// not thrown.
		/// </summary>
		public void NominateUDC(CWMMVUDCField mvudcf)
		{
			try
			{
                _lastEMSS_Error = null;
                _EMSS.nominateUdcField(mvudcf.ModuleVersion.WMMV, mvudcf.WMMVUDCF);
			}
			catch(Exception err)
			{
				CDiagnostics.WriteLine("NominateUDC", err.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = err;
			}
		}

		/// <summary>
		/// Sends all fields in one call, in list order; the array is built inside the try, so a bad
		/// entry is reported the same way as a service failure.
		/// </summary>
		public void NominateUDCFields(CModuleVersion mv, CWMMVUDCFieldArrayList mvudcfal)
		{
			try
			{
                _lastEMSS_Error = null;
                WmModuleVersionUdcField[] udcField = new WmModuleVersionUdcField[mvudcfal.Count];
				for(int i=0;i<udcField.Length;i++)
				{
					udcField[i] = (WmModuleVersionUdcField) mvudcfal[i].WMMVUDCF;
				}
				_EMSS.nominateUdcFields(mv.WMMV, udcField);
			}
			catch(Exception err)
			{
				CDiagnostics.WriteLine("NominateUDCFields", err.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = err;
			}
		}

		/// <summary>
		/// Removes one nomination; like NominateUDC, errors are logged and stored, not thrown.
		/// </summary>
		public void RemoveUDCNomination(CWMMVUDCField mvudcf)
		{
			try
			{
                _lastEMSS_Error = null;
                _EMSS.removeNominatedUdcField(mvudcf.ModuleVersion.WMMV, mvudcf.WMMVUDCF);
			}
			catch(Exception err)
			{
				CDiagnostics.WriteLine("RemoveUDCNomination", err.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = err;
			}
		}
		#endregion

		#region Mapping Data Fetching and Updating Methods
		/// <summary>
		/// Refresh-loop step that re-requests entity and field mappings for each cached module
		/// version group through the async Call methods.
		/// </summary>
		private void UpdateMappings()
		{
			// The module versions are copied under the lock. A request is skipped while another is
			// in flight, so each version waits for the earlier requests to finish.
			ArrayList versions = new ArrayList();
			lock(GetModuleVersions().SyncRoot)
			{
				foreach(CModuleVersion mv in GetModuleVersions().Values)
				{
					versions.Add(mv);
				}
			}
			foreach(CModuleVersion mv in versions)
			{
				// Polls every 100 ms while either mapping request is in flight; if _autoRefresh
				// turns false the wait ends, and a Call method whose flag is still set then starts
				// nothing.
				while(_autoRefresh && (_ModuleEntityMappingCallback || _ModuleFieldMappingCallback))
					System.Threading.Thread.Sleep(100);
				CallModuleEntityMapping(mv);
				CallModuleFieldMapping(mv);
			}
		}

		/// <summary>
		/// Loads a version group's entity mappings once, keyed by enterprise entity name, and
		/// stores them on the CModuleVersion; after that the async callback keeps them current. A
		/// failed fetch stores an empty collection.
		/// </summary>
		public CWmEntityMappingCollection GetModuleEntityMapping(string ModuleVersion)
		{
			SetModuleVersions();
			CModuleVersion mv = (CModuleVersion) _moduleVersions[ModuleVersion];
			if(mv.EntityMapping == null)
			{
				CWmEntityMappingCollection ems = new CWmEntityMappingCollection();
				try
				{
                    _lastEMSS_Error = null;
                    WmEntityMapping[] entityMappings = _EMSS.getEntityMapping(mv.WMMV, mv.WMMVG);
					foreach(WmEntityMapping em in entityMappings)
					{
						CWmEntityMapping temp = new CWmEntityMapping(em, mv);
						ems.Add(em.enterpriseEntityName, temp);
					}
				}
				catch(Exception err)
				{
					CDiagnostics.WriteLine("GetModuleEntityMapping", err.Message, CDiagnostics.DiagnosticLevel.Error);
					_lastEMSS_Error = err;
				}
				mv.EntityMapping = ems;
			}
			return mv.EntityMapping;
		}

		/// <summary>
		/// Returns one entity's field mappings for a version group. On first use the whole set is
		/// loaded: an empty collection per cached enterprise entity, then each server mapping filed
		/// under its entity. A mapping whose entity has no collection makes temp null; the
		/// exception from Add is logged by the inner catch and that mapping is skipped. A null
		/// slot, such as Entity_Add's placeholder, is filled by refetching all mappings and keeping
		/// that entity's.
		/// </summary>
		public CWmFieldMappingCollection GetModuleFieldMapping(string ModuleVersion, string Entity)
		{
			SetModuleVersions();
			CModuleVersion mv = (CModuleVersion) _moduleVersions[ModuleVersion];
			if(mv.FieldMapping == null)
			{
				CWmFieldMappingCollectionCollection efms = new CWmFieldMappingCollectionCollection();
				foreach(CWMEnterpriseEntity ee in GetEntities().Values)
				{
					efms.Add(ee.Name, new CWmFieldMappingCollection());
				}
				try
				{
                    _lastEMSS_Error = null;
                    WmFieldMapping[] fldMappings = _EMSS.getFieldMapping(mv.WMMV, mv.WMMVG);
					foreach(WmFieldMapping fm in fldMappings)
					{
						CWmFieldMapping newFM = new CWmFieldMapping(fm, mv);
						CWmFieldMappingCollection temp = (CWmFieldMappingCollection) efms[fm.enterpriseEntityName];
						try
						{
							temp.Add(fm.enterpriseFieldName, newFM);
						}
						catch(Exception err)
						{
							CDiagnostics.WriteLine("GetModuleFieldMapping (efm.Add)", err.Message, CDiagnostics.DiagnosticLevel.Error);
						}
					}
				}
				catch(Exception errr)
				{
					CDiagnostics.WriteLine("GetModuleFieldMapping (fill all the mappings)", errr.Message, CDiagnostics.DiagnosticLevel.Error);
					_lastEMSS_Error = errr;
				}

				mv.FieldMapping = efms;
			}
			CWmFieldMappingCollection ret = (CWmFieldMappingCollection) mv.FieldMapping[Entity];
			if(ret == null)
			{
				try
				{
                    _lastEMSS_Error = null;
                    ret = new CWmFieldMappingCollection();
					WmFieldMapping[] fieldMappings = _EMSS.getFieldMapping(mv.WMMV, mv.WMMVG);
					foreach(WmFieldMapping fm in fieldMappings)
					{
						// Example: mappings for E1.f1, E2.f2 and E1.f3 fill the E1 slot with f1
						// and f3.
						if(fm.enterpriseEntityName.Equals(Entity))
						{
							CWmFieldMapping newFM = new CWmFieldMapping(fm, mv);
							ret.Add(fm.enterpriseFieldName, newFM);
						}
					}

					mv.FieldMapping[Entity] = ret;
				}
				catch(Exception err)
				{
					CDiagnostics.WriteLine("GetModuleFieldMapping", err.Message, CDiagnostics.DiagnosticLevel.Error);
					_lastEMSS_Error = err;
				}
			}

			return (CWmFieldMappingCollection) mv.FieldMapping[Entity];

		}

		/// <summary>
		/// Starts an async entity mapping fetch with mv as state; while one is in flight this call
		/// does nothing, so the request is dropped rather than queued.
		/// </summary>
		public void CallModuleEntityMapping(CModuleVersion mv)
		{
			if(_ModuleEntityMappingCallback == false)
			{
				_ModuleEntityMappingCallback = true;

				AsyncCallback callback = new AsyncCallback(Callback_ModuleEntityMapping);
				_EMSS.BegingetEntityMapping(mv.WMMV, mv.WMMVG, callback, mv);
			}
		}

		/// <summary>
		/// Completes the entity mapping request by mark and sweep on the version's collection:
		/// non-null entries are marked, entries in the reply are refreshed and unmarked or added,
		/// and those still marked are removed by their enterprise entity name. Null placeholders
		/// are neither marked nor swept, so they survive until filled.
		/// </summary>
		public void Callback_ModuleEntityMapping(IAsyncResult ar)
		{
			// Cleared first so UpdateMappings and SetMappedEntityName can start the next request.
			_ModuleEntityMappingCallback = false;
			CModuleVersion mv = (CModuleVersion) ar.AsyncState;
			CWmEntityMappingCollection ems = mv.EntityMapping;
			if(ems == null)
			{
				ems = new CWmEntityMappingCollection();
				mv.EntityMapping = ems;
			}

			foreach(CWmEntityMapping em in ems.Values)
			{
				if (em != null)
				{
					em.Purge = true;
				}
			}
            _lastEMSS_Error = null;
            try
			{
                WmEntityMapping[] entityMappings = _EMSS.EndgetEntityMapping(ar);
                foreach (WmEntityMapping em in entityMappings)
                {
                    CWmEntityMapping temp = (CWmEntityMapping)ems[em.enterpriseEntityName];
                    if (temp == null)
                    {
                        temp = new CWmEntityMapping(em, mv);
                        ems.Add(em.enterpriseEntityName, temp);
                    }
                    else
                    {
                        temp.WMEM = em;
                        temp.Purge = false;
                    }
                }
			}
			catch(Exception err)
			{
                CDiagnostics.WriteLine("Callback_ModuleEntityMapping", err.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = err;
			}

			ArrayList alist = new ArrayList();
			foreach(CWmEntityMapping em in ems.Values)
			{
				if(em != null && em.Purge == true)
				{
					alist.Add(em);
				}
			}
			foreach(CWmEntityMapping em in alist)
			{
				ems.Remove(em.WMEM.enterpriseEntityName);
			}

		}

		/// <summary>
		/// Field-mapping counterpart of CallModuleEntityMapping, with its own busy flag, so an
		/// entity and a field request can be in flight together.
		/// </summary>
		public void CallModuleFieldMapping(CModuleVersion mv)
		{
			if(_ModuleFieldMappingCallback == false)
			{
				_ModuleFieldMappingCallback = true;

				AsyncCallback callback = new AsyncCallback(Callback_ModuleFieldMapping);
				_EMSS.BegingetFieldMapping(mv.WMMV, mv.WMMVG, callback, mv);
			}
		}

		/// <summary>
		/// Same mark and sweep as the entity mapping callback, applied per enterprise entity. A
		/// reply entry for an entity with no collection, or only a null placeholder, gets a new
		/// collection stored through the indexer. An error adding one mapping is logged without
		/// stopping the rest.
		/// </summary>
		public void Callback_ModuleFieldMapping(IAsyncResult ar)
		{
			_ModuleFieldMappingCallback = false;
			CModuleVersion mv = (CModuleVersion) ar.AsyncState;
			CWmFieldMappingCollectionCollection efms = mv.FieldMapping;
			if(efms == null)
			{
				efms = new CWmFieldMappingCollectionCollection();
				mv.FieldMapping = efms;
			}

			foreach(CWmFieldMappingCollection efm in efms.Values)
			{
				if(efm == null)
				{
					continue;
				}
				foreach(CWmFieldMapping fm in efm.Values)
				{
					if (fm != null)
					{
						fm.Purge = true;
					}
				}
			}
            _lastEMSS_Error = null;
            try
			{
                WmFieldMapping[] fldMappings = _EMSS.EndgetFieldMapping(ar);
                foreach (WmFieldMapping fm in fldMappings)
                {
                    CWmFieldMappingCollection efm = (CWmFieldMappingCollection)efms[fm.enterpriseEntityName];
                    if (efm == null)
                    {
                        efm = new CWmFieldMappingCollection();
                        efms[fm.enterpriseEntityName] = efm;
                    }
                    try
                    {
                        CWmFieldMapping temp = (CWmFieldMapping)efm[fm.enterpriseFieldName];
                        if (temp == null)
                        {
                            temp = new CWmFieldMapping(fm, mv);
                            efm.Add(fm.enterpriseFieldName, temp);
                        }
                        else
                        {
                            temp.WMFM = fm;
                            temp.Purge = false;
                        }
                    }
                    catch (Exception err)
                    {
                        CDiagnostics.WriteLine("Callback_ModuleFieldMapping (efm.Add)", err.Message, CDiagnostics.DiagnosticLevel.Error);
                    }
                }
			}
			catch(Exception err)
			{
                CDiagnostics.WriteLine("Callback_ModuleFieldMapping", err.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = err;
			}

			// The sweep runs per entity collection; null placeholders at either level are skipped.
			foreach(CWmFieldMappingCollection fmc in efms.Values)
			{
				if(fmc == null)
				{
					continue;
				}
				ArrayList alist = new ArrayList();
				foreach(CWmFieldMapping fm in fmc.Values)
				{
					if(fm != null && fm.Purge == true)
					{
						alist.Add(fm);
					}
				}
				foreach(CWmFieldMapping fm in alist)
				{
					fmc.Remove(fm.WMFM.enterpriseFieldName);
				}
			}
		}

		/// <summary>
		/// Creates, updates or removes the entity mapping of one enterprise entity in a version
		/// group. A non-blank MVEntityName updates an existing mapping or creates one; a blank name
		/// removes an existing mapping by nulling its slot; blank with no mapping does nothing.
		/// Local state changes only after the service call succeeds, and both async mapping
		/// refreshes are requested at the end in every case.
		/// </summary>
		public void SetMappedEntityName(string ModuleVersion, string EnterpriseEntity, string MVEntityName)
		{
			CModuleVersion mv = (CModuleVersion) _moduleVersions[ModuleVersion];
			CWmEntityMapping em = (CWmEntityMapping) GetModuleEntityMapping(ModuleVersion)[EnterpriseEntity];
			if(em != null) // already one in there
			{
				// Whitespace counts as blank: "  " trims to length 0 and takes the removal branch.
				if(MVEntityName.Trim().Length > 0)
				{
					// update it
					bool RemoteCallOK = true;
					try
					{
                        _lastEMSS_Error = null;
						WmModuleVersionEntity wmMVE;
						// A module entity the version does not list is sent as a bare
						// WmModuleVersionEntity carrying only its name.
						CWMMVEntity mve = (CWMMVEntity) GetModuleEntities(ModuleVersion)[MVEntityName];
						if(mve != null)
						{
							wmMVE = mve.WMMVE;
						}
						else
						{
							wmMVE = new WmModuleVersionEntity();
							wmMVE.entityName = MVEntityName;
						}
                        _EMSS.updateEntityMapping(mv.WMMV, mv.WMMVG, em.WMEM, wmMVE);
					}
					catch(Exception err)
					{
						CDiagnostics.WriteLine("SetMappedEntityName", err.Message, CDiagnostics.DiagnosticLevel.Error);
						_lastEMSS_Error = err;

						RemoteCallOK = false;
					}
					if(RemoteCallOK == true)
					{
						em.Name = MVEntityName;
					}
				}
				else
				{
					// remove it
					bool RemoteCallOK = true;
					try
					{
                        _lastEMSS_Error = null;
                        _EMSS.removeEntityMapping(mv.WMMV, mv.WMMVG, em.WMEM);
					}
					catch(Exception err)
					{
						CDiagnostics.WriteLine("SetMappedEntityName", err.Message, CDiagnostics.DiagnosticLevel.Error);
						_lastEMSS_Error = err;

						RemoteCallOK = false;
					}
					if(RemoteCallOK == true)
					{
						// The key stays with a null value, so the next call for this entity takes
						// the create path.
						GetModuleEntityMapping(ModuleVersion)[EnterpriseEntity] = null;
					}
				}
			}
			else // create a new one
			{
				if(MVEntityName.Trim().Length > 0)
				{
					WmEntityMapping wmEM = new WmEntityMapping();
					wmEM.enterpriseEntityName = EnterpriseEntity;
					wmEM.moduleVersionEntityName = MVEntityName;

					em = new CWmEntityMapping(wmEM, mv);
					bool RemoteCallOK = true;
					try
					{
                        _lastEMSS_Error = null;
                        _EMSS.createEntityMapping(mv.WMMV, mv.WMMVG, em.WMEM);
					}
					catch(Exception err)
					{
						CDiagnostics.WriteLine("SetMappedEntityName", err.Message, CDiagnostics.DiagnosticLevel.Error);
						_lastEMSS_Error = err;

						RemoteCallOK = false;
					}
					if(RemoteCallOK == true)
					{
						// The new mapping object is cached at once; the async refresh at the end
						// then re-syncs it with the server.
						GetModuleEntityMapping(ModuleVersion)[EnterpriseEntity] = em;
					}
				}
			}
			CallModuleEntityMapping(mv);
			CallModuleFieldMapping(mv);
		}

		/// <summary>
		/// Same three-way logic as SetMappedEntityName for one enterprise field. A failed update or
		/// create returns at once, skipping the refresh; a failed removal still requests it. Only
		/// the field mapping refresh is requested.
		/// </summary>
		public void SetMappedFieldName(string ModuleVersion, string EnterpriseEntity,
			string EnterpriseField, string MVEntityName, string MVFieldName)
		{
			CModuleVersion mv = (CModuleVersion) _moduleVersions[ModuleVersion];
			CWmFieldMapping fm = (CWmFieldMapping) GetModuleFieldMapping(ModuleVersion, EnterpriseEntity)[EnterpriseField];
			if(fm != null) // already one in there
			{
				if(MVFieldName.Trim().Length > 0)
				{
					// update it
					bool RemoteCallOK = true;
					try
					{
                        _lastEMSS_Error = null;
						WmModuleVersionField wmMVF;
						// The module field is looked up by name; a failed or empty lookup sends a
						// bare WmModuleVersionField carrying the entity and field names.
						CWMMVFieldArrayList mvFields = GetModuleFields(ModuleVersion, MVEntityName);
						CWMMVField mvf = null;
						try
						{
							mvf = mvFields[MVFieldName];
						}
						catch
						{
						}
						if(mvf != null)
						{
							wmMVF = mvf.WMMVF;
						}
						else
						{
							wmMVF = new WmModuleVersionField();
							wmMVF.entityName = MVEntityName;
							wmMVF.fieldName = MVFieldName;
						}
                        _EMSS.updateFieldMapping(mv.WMMV, mv.WMMVG, fm.WMFM, wmMVF);
					}
					catch(Exception err)
					{
						CDiagnostics.WriteLine("SetMappedFieldName", err.Message, CDiagnostics.DiagnosticLevel.Error);
						_lastEMSS_Error = err;

						RemoteCallOK = false;
						return;
					}
					if(RemoteCallOK == true)
					{
						// The local mapping follows the server: both the mapped field name and its
						// module entity are updated.
						fm.Name = MVFieldName;
						fm.ParentEntity = MVEntityName;
					}
				}
				else
				{
					// remove it
					bool RemoteCallOK = true;
					try
					{
                        _lastEMSS_Error = null;
                        _EMSS.removeFieldMapping(mv.WMMV, mv.WMMVG, fm.WMFM);
					}
					catch(Exception err)
					{
						CDiagnostics.WriteLine("SetMappedFieldName", err.Message, CDiagnostics.DiagnosticLevel.Error);
						_lastEMSS_Error = err;

						RemoteCallOK = false;
					}
					if(RemoteCallOK == true)
					{
						// The key stays with a null value, which the next call reads as no mapping
						// and answers by creating one.
						GetModuleFieldMapping(ModuleVersion, EnterpriseEntity)[EnterpriseField] = null;
					}
				}
			}
			else // create a new one
			{
				if(MVFieldName.Trim().Length > 0)
				{
					WmFieldMapping wmFM = new WmFieldMapping();
					wmFM.enterpriseEntityName = EnterpriseEntity;
					wmFM.enterpriseFieldName = EnterpriseField;
					wmFM.moduleVersionEntityName = MVEntityName;
					wmFM.moduleVersionFieldName = MVFieldName;

					fm = new CWmFieldMapping(wmFM, mv);
					bool RemoteCallOK = true;
					try
					{
                        _lastEMSS_Error = null;
                        _EMSS.createFieldMapping(mv.WMMV, mv.WMMVG, fm.WMFM);
					}
					catch(Exception err)
					{
						CDiagnostics.WriteLine("SetMappedFieldName", err.Message, CDiagnostics.DiagnosticLevel.Error);
						_lastEMSS_Error = err;

						RemoteCallOK = false;
						return;
					}
					if(RemoteCallOK == true)
					{
						GetModuleFieldMapping(ModuleVersion, EnterpriseEntity)[EnterpriseField] = fm;
					}
				}
			}
			CallModuleFieldMapping(mv);
		}
		#endregion

		#region Instance Data Fetching and Updating Methods
		/// <summary>
		/// Discards the cached instance data for the field's entity so GetInstances refetches it;
		/// the instance is unsubscribed and disposed first. A failure from GetInstances is
		/// swallowed and leaves nothing to discard. Returns true in every case.
		/// </summary>
		public bool ModifyInstanceTable(CWMEnterpriseField fld, EDataChangeType eType)
		{
			CInstance instance = null;
			try
			{
				instance = GetInstances(fld.ParentEntity);
			}
			catch(Exception)
			{
				instance = null;
			}
			if(instance != null)
			{
				instance.InstanceColumnChange -= new CInstance.InstanceColumnChangeHandler(instance_InstanceColumnChange);
				instance.Dispose(true);
				_instances[fld.ParentEntity] = null;
			}
			return true;
		}

		/// <summary>
		/// After a clear, the first call adds a null slot for each cached entity. Returns null for
		/// an entity GetEntityByName cannot find, otherwise the cached CInstance, fetching and
		/// subscribing it on first request. Unlike GetFields and GetEntities, a fetch failure here
		/// is rethrown after being logged and stored.
		/// </summary>
		public CInstance GetInstances(string EnterpriseEntity)
		{
			if(_instances.Count == 0)
			{
				foreach(CWMEnterpriseEntity ee in GetEntities().Values)
				{
					_instances.Add(ee.Name, null);
				}
			}

			CInstance temp = _instances[EnterpriseEntity];
			CWMEnterpriseEntity entity = GetEntityByName(EnterpriseEntity);
			if(entity == null)
			{
				return null;
			}
			if(temp == null)
			{
				try
				{
                    _lastEMSS_Error = null;
                    WmInstanceData instance = _EMSS.getInstanceData(entity.WmEE);
					temp = new CInstance(instance);
				}
				catch(Exception err)
				{
					CDiagnostics.WriteLine("GetInstances", err.Message, CDiagnostics.DiagnosticLevel.Error);
					_lastEMSS_Error = err;
					throw err;
				}
				if(temp != null)
				{
					temp.InstanceColumnChange += new CInstance.InstanceColumnChangeHandler(instance_InstanceColumnChange);
				}

				_instances[EnterpriseEntity] = temp;
			}
			return temp;
		}

		/// <summary>
		/// Sends each edited instance item to the server as soon as the CInstance reports the
		/// change. The log entry uses the column change details when present and the row number
		/// alone otherwise. A failure is rethrown into the code that raised the event.
		/// </summary>
		private void instance_InstanceColumnChange(object sender, CInstanceColumnChangeEventArgs e)
		{
			try
			{
				if(e.DCCArgs != null)
				{
					CDiagnostics.WriteLine("Instance Column Changed",
						string.Format("{0} Value: {1}   Row:{2}",
									e.DCCArgs.Column.ColumnName,
									e.DCCArgs.ProposedValue, e.RowNum.ToString()),
						CDiagnostics.DiagnosticLevel.Verbose);
				}
				else
				{
					CDiagnostics.WriteLine("Instance Changed",
						string.Format("Row:{0}",e.RowNum.ToString()),
						CDiagnostics.DiagnosticLevel.Verbose);
				}

                _lastEMSS_Error = null;
                _EMSS.updateInstanceItem(e.Instance.InstanceData.instanceSchema, e.InstanceItem);
			}
			catch(Exception err)
			{
				CDiagnostics.WriteLine("instance_InstanceColumnChange", err.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = err;
				throw err;

			}
		}

		/// <summary>
		/// Same service call as the column change handler, but failure is reported through the
		/// false return and _lastEMSS_Error instead of an exception.
		/// </summary>
		public bool InstanceUpdate(CInstance instance, WmInstanceItem instanceItem)
		{
			bool bRes = false;
			try
			{
				CDiagnostics.WriteLine("ModifyInstance Entity", instance.EntityName, CDiagnostics.DiagnosticLevel.Verbose);

                _lastEMSS_Error = null;
                _EMSS.updateInstanceItem(instance.InstanceData.instanceSchema, instanceItem);
				bRes = true;
				return bRes;
			}
			catch(Exception err)
			{
                _lastEMSS_Error = err;
				CDiagnostics.WriteLine("ModifyInstance", err.Message, CDiagnostics.DiagnosticLevel.Error);
			}
			return bRes;

		}
		#endregion

		#region Handle Wiring TreeViews
		/// <summary>
		/// Returns the node for an entity, creating it and any missing ancestors. Lookup searches
		/// the whole tree by text, so names are expected to be unique across levels. Example: for C
		/// with parent B with parent A in an empty tree, AddNode(C) recurses to A, adds A as a
		/// root, B under A and C under B. Tag is reassigned even for an existing node, so it points
		/// at the entity object passed most recently.
		/// </summary>
		private TreeNode AddNode(CWMEntity Entity, TreeNodeCollection tvNodes)
		{
			TreeNode temp = GetNode(Entity.Name, tvNodes);
			if(temp == null)
			{
				if(Entity.ParentObject == null)
				{
					temp = tvNodes.Add(Entity.Name);
				}
				else
				{
					TreeNode parentTemp = AddNode(Entity.ParentObject, tvNodes);
					temp = parentTemp.Nodes.Add(Entity.Name);
				}
				temp.ImageIndex = (int)Entity.IconIndex;
				temp.SelectedImageIndex = temp.ImageIndex;
			}
			temp.Tag = Entity;
			return temp;
		}

		/// <summary>
		/// Depth-first, pre-order search; returns the first node whose Text matches exactly, or
		/// null.
		/// </summary>
		private TreeNode GetNode(string NodeName, TreeNodeCollection tvNodes)
		{
			foreach(TreeNode node in tvNodes)
			{
				if(node.Text == NodeName)
				{
					return node;
				}
				else
				{
					TreeNode foundNode = GetNode(NodeName, node.Nodes);
					if(foundNode != null)
					{
						return foundNode;
					}
				}
			}
			return null;
		}
		#endregion

		#region Special Methods
		/// <summary>
		/// Sends all given fields in one update call; null entries stay null in the array sent.
		/// Failure is logged, stored and rethrown; success calls SetRefresh(1) and returns true.
		/// </summary>
		public bool ModifyEnterpriseEntityKeys(CWMEnterpriseField[] fldArray)
		{
			WmEnterpriseField[] wmFieldArray = new WmEnterpriseField[fldArray.Length];
			for(int i=0; i<wmFieldArray.Length; i++)
			{
				if(fldArray[i] != null)
				{
					wmFieldArray[i] = (WmEnterpriseField) fldArray[i].WMEF;
				}
			}
			try
			{
                _lastEMSS_Error = null;
                _EMSS.updateEnterpriseFields(wmFieldArray);
			}
			catch(Exception err)
			{
				CDiagnostics.WriteLine("ModifyEntityKeys", err.Message, CDiagnostics.DiagnosticLevel.Error);
				_lastEMSS_Error = err;
				throw err;
			}
			SetRefresh(1);
			return true;
		}
		#endregion
	}
}
