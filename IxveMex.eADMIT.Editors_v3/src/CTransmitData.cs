/*
 * Moves an administration server's configuration to and from one XML file. StartImport and
 * StartExport each show a modal ProgressWindow and run DoImportProcess or DoExportProcess on a
 * thread-pool thread, which reports progress through that window as an IProgressCallback and stops
 * between sections when the user aborts. Import walks the children of the root and passes the
 * reader to one handler per section name; each handler must leave the reader on the next sibling.
 * Export writes the sections in a fixed order under an AdminTool root, using security, data and
 * web-service helpers. Shared fields carry the log record, the progress arguments, the selected
 * datasources and the entities awaiting definition from one section to the next.
 */
using System;
using System.Diagnostics;
using System.Configuration;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Reflection;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v3.WebServices.WmEnterpriseMapping;
using IxveMex.eADMIT.Editors_v3.WebServices.WmReportDefinition;
using IxveMex.eADMIT.Editors_v3.WebServices.WmMyProspectPage;
using IxveMex.eADMIT.Editors_v3.WebServices.WmRemoteAutoDownload;
using IxveMex.eADMIT.Editors_v3.WebServices.GroupLevelAccess;

namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// Summary description for CTransmitData. Used for the Import and Export process.
	/// </summary>
	public class CTransmitData : TransmitBase
	{
		/// <summary>
		/// Timestamp format used in the prospect-page export log lines.
		/// </summary>
		private const string DATE_FORMAT = "MM/dd/YY HH:mm:ss:fffffff";

		/// <summary>
		/// One log record reused by every step. Each step overwrites Source, Method and Description
		/// before it calls WriteLog, and the security error handler overwrites them too, so a field
		/// that is not reset keeps the last writer's value.
		/// </summary>
		private LogStruct			_lStruct;
		/// <summary>
		/// Overall progress. Each section handler posts GetPercentage(_processCount++,
		/// _processTotal). Import uses a total of 17, so the third section shows 3/17 = 17.6, which
		/// rounds to 18 percent. Export uses a total of 100, so the third section shows 3 percent.
		/// </summary>
		private int					_processTotal, _processCount;
		/// <summary>
		/// Path of the file that import reads or export writes. Import sets it through XmlFile,
		/// which checks that the file exists; export assigns it directly.
		/// </summary>
		private string				_xmlFile;
		private CEServer			_eServer;
		private string				_logFile = null;
		/// <summary>
		/// Options for the running import. The same object goes to every handler, and
		/// ImportDSRemove replaces its SelectedDS array, so a datasource dropped by one section is
		/// also left out by later sections.
		/// </summary>
		private TransmitStruct		tStruct;
		/// <summary>
		/// Result returned by StartImport and StartExport after the dialog closes. The worker sets
		/// it to true only when it reaches the completion message with no abort and no exception
		/// reaching its catch blocks.
		/// </summary>
		private bool				_processCompleted = false;
		/// <summary>
		/// The progress window as the worker sees it. It is set at the start of DoImportProcess or
		/// DoExportProcess and used by OnProgressStatus and every IsAborting check, so progress
		/// cannot be shown before a worker has started.
		/// </summary>
		private IProgressCallback	callback;
		/// <summary>
		/// Web-service proxies. The PPSS, RADSS, GLAMRS and RDSS properties create each one on
		/// first use and reuse it afterwards.
		/// </summary>
		private WmMyProspectPageSessionService	_PPSS = null;
		private WmRemoteAutoDownloadSessionService _RADSS = null;
		private GroupLevelAccessManagerRemoteService _GLAMRS = null;
		private WmReportDefinitionSessionService _RDSS = null;
		/// <summary>
		/// Progress arguments, created once per run and changed in place by every handler before
		/// OnProgressStatus. A title or description stays on screen until something overwrites it.
		/// </summary>
		private CTransmitProgressEventArgs _tArgs = null;
		/// <summary>
		/// None means the configuration setting has not been read yet; see ExportSerializationType.
		/// </summary>
		private SerializationType _exportSerializationType = SerializationType.None;
		private readonly string _className = typeof(CTransmitData).Name;
		/// <summary>
		/// Entities from the import file that are flagged as defined. DoEntityFieldsImport fills
		/// the list. DefineImportedEntities flags them on the server only after entities, fields
		/// and, when selected, mappings have been imported.
		/// </summary>
		private ArrayList	_arwmeeDI = null;

		public CTransmitData(CEServer eServer)
		{
			// The handlers subscribed below mean that errors and progress reported by the security
			// layer while roles, groups and users load or save are logged and shown in the same
			// progress window.
			_eServer = eServer;
			_eServer.SecurityData.TransmitError += new CSecurity.TransmitErrorHandler(this.securityData_TransmitError);
			_eServer.SecurityData.ProgressStatus += new CSecurity.ProgressStatusHandler(this.SecurityData_ProgressStatus);
		}

		public string XmlFile
		{
			get { return _xmlFile; }
			set
			{
				// The value is stored before the check. A missing file therefore leaves _xmlFile
				// set, and the FileNotFoundException reaches the caller; StartImport does not
				// catch it.
				_xmlFile = value;
				FileInfo fi = new FileInfo(_xmlFile);
				if(!fi.Exists)
				{
					throw new FileNotFoundException();
				}
			}
		}

		public string LogFile
		{
			get { return _logFile; }
			set
			{
				// When no log file exists, an empty one is created here, so later
				// CLogging.WriteLog calls can write without checking. Close releases the handle
				// that Create opens.
				_logFile = value;
				FileInfo fi = new FileInfo(_logFile);
				if(!fi.Exists)
				{
					fi.Create().Close();
				}
				fi = null;
			}
		}

		private SerializationType ExportSerializationType
		{
			get
			{
				// The setting is read on first use and cached in the field.
				if (_exportSerializationType == SerializationType.None)
				{
					string exp = ConfigurationSettings.AppSettings["ExportSerialization"];
					try
					{
						// The setting is parsed without regard to case, so "server" and "Server"
						// both select Server. A missing setting passes null to Enum.Parse and an
						// unknown text is rejected; in both cases the catch falls back to Local.
						_exportSerializationType = (SerializationType)Enum.Parse(typeof(SerializationType), exp, true);
					}
					catch
					{
						_exportSerializationType = SerializationType.Local;
					}
				}
				return _exportSerializationType;
			}
		}



		#region Import Handling and Definition

		/// <summary>
		/// Reads only the datasource list from an import file. It scans forward to the first
		/// element named Datasources and deserializes each child until that element's end tag.
		/// Entries are keyed by name, with case-insensitive hashing and comparison. Any exception
		/// is logged and null is returned, so a caller must handle null as well as an empty
		/// collection.
		/// </summary>
		public CDatasources GetImportDataSources(string fileName)
		{
			try
			{
				CDatasources cDSs = new CDatasources(new CaseInsensitiveHashCodeProvider(), new CaseInsensitiveComparer());

				XmlTextReader xReader = new XmlTextReader(fileName);
				// With no resolver, the reader does not fetch external DTDs or entities that the
				// file refers to.
				xReader.XmlResolver = null;
				// With significant-only whitespace, indentation between elements produces no
				// nodes. The NodeType loops throughout this class depend on that to land on
				// elements and end tags.
				xReader.WhitespaceHandling = WhitespaceHandling.Significant;
				xReader.MoveToContent();

				while (xReader.Read())
				{
					// Read Sequence of data into xReader so as to
					// be able to distinguish ordering in input
					// XML file.

					if (xReader.Name == "Datasources")
					{
						// Steps from the Datasources start tag to its first child. Each
						// Deserialize call must consume exactly one child so that the loop reaches
						// the closing tag.
						xReader.Read();
						while (xReader.NodeType != XmlNodeType.EndElement)
						{
							CDatasource e = new CDatasource();
							e.Deserialize(xReader);
							cDSs.Add(e.Name, e);
						}
						// Only the first Datasources element is read; the rest of the file is
						// ignored.
						break;
					}
				}
				xReader.Close();
				return cDSs;
			}
			catch (Exception ex)
			{
				WriteLog(ex);
			}
			return null;
		}

		public bool StartImport(string LogFile, string ImportFile, TransmitStruct TransStruct)
		{
			// Both paths are set through their properties. A missing import file therefore throws
			// here, before any state is reset or any thread is started.
			this.LogFile = LogFile;
			XmlFile = ImportFile;

			// Drops cached datasource data, so the existence checks in DoDataSourceImport see the
			// server's current state.
			_eServer.DatasourceData.ClearCache();
			_processCompleted = false;

			_tArgs = new CTransmitProgressEventArgs(this, "Import EA Information", "Import Data Information", "Importing Data Information", 1, 100);

			_lStruct = new LogStruct();
			_processCount=1;
			// Fixed step total for the import bar. Sixteen section names are dispatched.
			// ReportResults and ProspectPages only skip and do not advance the count, and on a
			// non-enterprise server four more sections are skipped without counting.
			_processTotal=17;

			// Resets the CLogging counts that CompleteMessage reports at the end of the run.
			CLogging.ResetCounts();

			tStruct = TransStruct;
			ProgressWindow processWindow = new ProgressWindow();
			processWindow.Text = "Import Process";
			// Start the thread and bring up cancel allow dlg
			ThreadPool.QueueUserWorkItem(new WaitCallback(this.DoImportProcess), processWindow);
			processWindow.ShowDialog();
			return _processCompleted;
		}

		private void DoImportProcess(object status)
		{
			// The state object is the ProgressWindow passed by StartImport. All progress and abort
			// checks go through this field from here on.
			callback = status as IProgressCallback;
			try
			{
				callback.Begin(0, 100);
				callback.Increment(1);
				_lStruct.Source = "StartImport";
				_lStruct.Method = "Import Data Information";
				_lStruct.Description = "Import Data Information" + "   -   Time: " + System.DateTime.Now;
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Instrument);

				_lStruct.Source = "DoImportProcess";
				_lStruct.Method = "DoImportProcess";
				_lStruct.Description = "Input File: " + XmlFile;
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Instrument);

			    XmlTextReader xReader = new XmlTextReader(XmlFile);
				xReader.XmlResolver = null;
				xReader.WhitespaceHandling = WhitespaceHandling.Significant;
			    xReader.MoveToContent();
			    // After MoveToContent and one Read, the reader is on the first child of the root.
			    // Each pass dispatches on that element's name. The loop ends at the root's end
			    // tag.
			    xReader.Read();
			    while (xReader.NodeType != XmlNodeType.EndElement)
			    {
			        string sNodeName = xReader.Name;
                    switch (sNodeName)
					{
					#region  case "Datasources":
					case "Datasources":
						DoDataSourceImport(tStruct, xReader);
						break;
						#endregion 
					#region  case "Entities":
					case "Entities":
						// Entity, UDC, mapping and instance sections apply only to an enterprise
						// server. Elsewhere the section is skipped.
						if (_eServer.Data.IsEnterpriseServer)
							DoEntityFieldsImport(tStruct, xReader);
						else
							xReader.Skip();
						break;
						#endregion 
					#region  case "Folders":
					case "Folders":
						DoFoldersImport(tStruct, xReader);
						break;
						#endregion 
					#region  case "NominatedUDCs":
					case "NominatedUDCs":
						if (_eServer.Data.IsEnterpriseServer)
							DoUDCImport(tStruct, xReader);
						else
							xReader.Skip();
						break;
						#endregion 
					#region  case "Mapping":
					case "Mapping":
						if (_eServer.Data.IsEnterpriseServer)
							DoEquivalenciesImport(tStruct, xReader);
						else
							xReader.Skip();
						break;
						#endregion 
					#region  case "Roles":
					case "Roles":
						DoRolesImport(tStruct, xReader);
						break;
						#endregion 
					#region  case "Groups":
					case "Groups":
						DoGroupsImport(tStruct, xReader);
						break;
						#endregion 
					#region  case "Servers":
					case "Servers":
						DoServersImport(tStruct, xReader);
						break;
						#endregion 
					#region  case "Users":
					case "Users":	
						DoUserAccountImport(tStruct, xReader);
						break;
						#endregion 
					#region  case "Instances":
					case "Instances":
						if (_eServer.Data.IsEnterpriseServer)
							DoInstanceDataImport(tStruct, xReader);
						else
							xReader.Skip();
						break;
						#endregion 
					#region  case "ReportDefinitions":
					case "ReportDefinitions":
						DoReportDefImport(tStruct, xReader);
						break;
						#endregion 
					#region  case "ReportResults":
					case "ReportResults":
						DoReportResultsImport(tStruct, xReader);
						break;
						#endregion 
					#region  case "Schedules":
					case "Schedules":
						DoScheduleDefImport(tStruct, xReader);
						break;
						#endregion 
					#region  case "ProspectPages":
					case "ProspectPages":
						DoProspectPagesImport(tStruct, xReader);
						break;
						#endregion 
					#region  case "RemoteAutoDownload":
					case "RemoteAutoDownload":
						DoRemoteAutoDownloadImport(tStruct, xReader);
						break;
						#endregion 
					#region  case "GroupLevelAccess":
					case "GroupLevelAccess":
						DoGroupLevelAccessImport(tStruct, xReader);
						break;
						#endregion 
					#region  default:
					default:
						// An unrecognised element is logged, and only one node is consumed here,
						// not the whole element.
						_lStruct.Description = "Encountered Unknown Tag" + xReader.Name;
						_lStruct.Method = "Read Nodes";
						WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Error);
						xReader.Read();
						break;
						#endregion
					}
                    // An abort takes effect only between sections. A handler already running
                    // continues until its own abort checks or until it finishes.
                    if (callback.IsAborting)
				        break;
				}
				xReader.Close();

				_lStruct.Description = "Import Process Completed";
				_lStruct.Source = "StartImport";
				_lStruct.Method = "Import Data Information" + "  - Time: " + System.DateTime.Now;
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Instrument);
				// GetPercentage(17, 17) is 100, so the bar is full when the import completes.
				_tArgs.ProcessedCount = GetPercentage(_processTotal, _processTotal);
				_tArgs.SubTitle = "Import Done";
				_tArgs.Description = "Import Process Completed";
				OnProgressStatus(_tArgs);
				CompleteMessage(Constants.TransmitType.Import);
				// Reached only when every section returned without an exception escaping to the
				// catch blocks below.
				_processCompleted = true;
			}
			catch (ThreadAbortException)
			{
			}
			catch (ThreadInterruptedException)
			{
			}
			catch (Exception ex)
			{
				// Any other exception ends the whole import here. An example is a deserializer
				// called outside a handler's own try. The exception is logged and
				// _processCompleted stays false.
				WriteLog(ex);
			}
			finally
			{
				// End runs on every exit path of the worker, including an abort and a swallowed
				// thread exception.
				if (callback != null)
					callback.End();
			}
		}

		// Datasource //

		private void DoDataSourceImport(TransmitStruct tStruct, XmlTextReader xReader)
		{
			// Every handler begins this way. It advances the overall bar one step. When the
			// section is not selected, or the element is empty like <Datasources/>, it skips the
			// whole element so the dispatcher lands on the next sibling.
			_tArgs.ProcessedCount = GetPercentage(_processCount++, _processTotal);
			_tArgs.SubTitle = "Import Data Sources";
			_tArgs.Title = "Import Data Sources";
			OnProgressStatus(_tArgs);

			_lStruct.Source = "StartImport";
			_lStruct.Method = "DoDataSourceImport";
			// Both tests are needed. An empty element has no end tag, so the Read and
			// ReadEndElement below would leave the reader in the wrong place.
			if(tStruct.IncludeDataSources && !(xReader.IsEmptyElement))
			{
				_lStruct.Source = "StartImport";
				_lStruct.Description = "** - Start Datasource Import Process";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

				xReader.Read();
				// The per-section bar shows item n (counting from 0) as n % 100 percent. With 250
				// datasources, the 250th shows 249 % 100 = 49 percent, so the bar wraps instead of
				// tracking a total that is not known while streaming.
				int iPercentageTotal = 100;
				int iTotalCnt = 0;
				int processedCnt = 0;
				while (xReader.NodeType != XmlNodeType.EndElement)
				{
					try
					{
						CDatasource cDS = new CDatasource();
						cDS.Deserialize(xReader);
						// A datasource marked local is read past but not imported.
						if (cDS.WmDSV.local == false)
						{
							processedCnt = iTotalCnt++ % iPercentageTotal;
							_tArgs.ProcessedCount = GetPercentage(processedCnt, iPercentageTotal);
							_tArgs.Description = "Datasource: " + cDS.Name;
							OnProgressStatus(_tArgs);

							_lStruct.Source = "StartImport";
							_lStruct.Description = "Import DataSource: " + cDS.Name;
							WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Info);

							CDatasource ds = null;
						
							// Only datasources in tStruct.SelectedDS are created or configured;
							// the others are logged as not selected.
							if (ImportDS(cDS.Name, tStruct))
							{
								// An out-of-range fetch window is forced to 24. For example, 0 or
								// 30 become 24, while values from 1 through 24 pass unchanged.
								if(cDS.WmDSV.maxFetchHours <1 || cDS.WmDSV.maxFetchHours >24)
									cDS.WmDSV.maxFetchHours = 24;

								// The datasource is created in the directory only when its name is
								// not already in the cache. Both branches then take the cached
								// instance to configure it.
								if (!_eServer.DatasourceData.Datasouces.Contains(cDS.Name))
								{
									// LDAP Create Datasource
									_eServer.DatasourceData.CreateDatasourceGlobal(cDS.WmDSV);
									// Server calls in this class report failure through
									// LastServerCallError instead of throwing, so the error is
									// checked right after each call.
									if (_eServer.DatasourceData.LastServerCallError != null)
									{
										// Failed to Create Datasource - Log and Remove FOR DataSOurces
										WriteLog(_eServer.DatasourceData.LastServerCallError);
										// Removing the datasource from SelectedDS makes later
										// sections skip objects that depend on it, such as UDCs,
										// report definitions and group access.
										ImportDSRemove(cDS.Name, tStruct);
										_lStruct.Description = "DataSource: (" + cDS.Name + ") * could not be created.  Excluding from Import";
										WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Error);
										// continue goes straight to the next child, because
										// Deserialize has already consumed the current one.
										continue;
									}
									else
									{
										ds = _eServer.DatasourceData.Datasouces[cDS.Name];
									}
								}
								else
								{
									_lStruct.Description = "DataSource: (" + cDS.Name + ") * Already Exists in LDAP.";
									WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Info);
									ds = _eServer.DatasourceData.Datasouces[cDS.Name];
								}

								if (ds != null)
								{
									// The datasource is added to the enterprise server only when
									// it is not configured there yet. If the add fails, the
									// datasource is dropped from the selection, but SetRefresh
									// still runs.
									if (!(ds.WmDSV.configuredOnEnterpriseServer))
									{
										_eServer.DatasourceData.AddDatasourceToEnterprise(cDS);
										if (_eServer.DatasourceData.LastServerCallError != null)
										{
											WriteLog(_eServer.DatasourceData.LastServerCallError);
											ImportDSRemove(cDS.Name, tStruct);
											_lStruct.Description = "DataSource: (" + cDS.Name + ") * could not be Configured on Server.  Excluding from Import";
											WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Error);
										}
										// Requests a refresh of the datasource data after the add
										// attempt.
										_eServer.DatasourceData.SetRefresh(DiscoverRefresh.Refresh);
									}
									else
									{
										_lStruct.Description = "DataSource: (" + cDS.Name + ") * is already Configured on Enterprise Server.";
										WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Info);
									}
								}
								else
								{
									_lStruct.Description = "DataSource: (" + cDS.Name + ") * Not Imported - Datasource is not created.";
									WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Info);
									ImportDSRemove(cDS.Name, tStruct);
									_lStruct.Description = "DataSource: (" + cDS.Name + ") * could not be Configured on Server.  Excluding from Import";
									WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Error);
								}
							}
							else
							{
								_lStruct.Description = "DataSource: (" + cDS.Name + ") * Not Imported - Not Selected for Import.";
								WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Info);
							}
						}
					}
					catch (Exception exc)
					{
						// An exception for one datasource is logged, and the loop goes on with the
						// next child.
						WriteLog(exc);
					}
				}
				// Consumes </Datasources> and leaves the reader on the next section.
				xReader.ReadEndElement();

				_lStruct.Description = "** - End Import DataSources";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
				_tArgs.Description = "Import DataSources - Completed";
				OnProgressStatus(_tArgs);
			}
			else
			{
				xReader.Skip();
				_lStruct.Source = "StartImport";
				_lStruct.Method = "DoDataSourceImport";
				_lStruct.Description = "Skip DataSources - Not Selected For Import or Element Is Empty";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
			}
		}

		// Servers //

		private void DoServersImport(TransmitStruct tStruct, XmlTextReader xReader)
		{
			// Servers are not sent to the server here; they are only collected into
			// tStruct.ServersImported, which is a new Hashtable each time. The section follows the
			// user-accounts option. The table travels with tStruct, which DoUserAccountImport
			// passes to LoadUsersFromXML.
			_tArgs.ProcessedCount = GetPercentage(_processCount++, _processTotal);
			_tArgs.SubTitle = "Import Server Information";
			_tArgs.Title = "Import User Accounts Information";
			OnProgressStatus(_tArgs);

			_lStruct.Source = "StartImport";
			_lStruct.Method = "DoServersImport";
			if(tStruct.IncludeUserAccounts && !(xReader.IsEmptyElement))
			{
				_tArgs.SubTitle = "Import Servers";
				OnProgressStatus(_tArgs);

				_lStruct.Description = "** - Start User Servers Import Process";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

				xReader.Read();
				tStruct.ServersImported = new Hashtable();

				while (xReader.NodeType != XmlNodeType.EndElement)
				{
					try
					{
						CWmServer s = new CWmServer();
						s.Deserialize(xReader);
						// Hashtable.Add throws on a repeated server name. The catch logs it, and
						// the repeated entry is not stored.
						tStruct.ServersImported.Add(s.Name, s);
					}
					catch (Exception exc)
					{
						WriteLog(exc);
					}
				}
				xReader.ReadEndElement();
			}
			else
			{
				xReader.Skip();

				_lStruct.Method = "DoServersImport";
				_lStruct.Description = "Skip Servers - Not Selected For Import or Element is Empty";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
			}
		}

		// Roles //

		private void DoRolesImport(TransmitStruct tStruct, XmlTextReader xReader)
		{
			// Roles, groups and users are all gated by IncludeUserAccounts, and all hand the
			// children to SecurityData. The loader must stop on the section's end tag, which
			// ReadEndElement then consumes.
			_tArgs.ProcessedCount = GetPercentage(_processCount++, _processTotal);
			_tArgs.SubTitle = "Import User Accounts Information";
			_tArgs.Title = "Import User Accounts Information";
			_tArgs.Description = "Import Roles Information";
			OnProgressStatus(_tArgs);

			_lStruct.Source = "StartImport";
			_lStruct.Method = "DoRolesImport";
			if(tStruct.IncludeUserAccounts && !(xReader.IsEmptyElement))
			{
				_tArgs.SubTitle = "Import Account Roles";
				OnProgressStatus(_tArgs);

				_lStruct.Description = "** - Start Roles Information Import Process";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

				xReader.Read();
				try
				{
					// The loader reads the role children directly from the shared reader. An
					// exception is logged, and the code still tries to close the section.
					_eServer.SecurityData.LoadRolesFromXML(xReader);
				}
				catch (Exception exc)
				{
					WriteLog(exc);
				}
				xReader.ReadEndElement();
			}
			else
			{
				xReader.Skip();

				_lStruct.Method = "DoRolesImport";
				_lStruct.Description = "Skip Roles - Not Selected For Import or Element Is Empty";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
			}
		}

		// Groups //

		private void DoGroupsImport(TransmitStruct tStruct, XmlTextReader xReader)
		{
			// Gated by the user-accounts option, like roles and users. The children are handed to
			// SecurityData.
			_tArgs.ProcessedCount = GetPercentage(_processCount++, _processTotal);
			_tArgs.SubTitle = "Import Groups Information";
			_tArgs.Description = "Import Groups Information";
			OnProgressStatus(_tArgs);

			_lStruct.Source = "StartImport";
			_lStruct.Method = "DoGroupsImport";
			if(tStruct.IncludeUserAccounts && !(xReader.IsEmptyElement))
			{
				_lStruct.Description = "Start Account Groups Import Process";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

				xReader.Read();
				try
				{
					// LoadGroupsFromXML must leave the reader on the Groups end tag for the
					// following ReadEndElement.
					_eServer.SecurityData.LoadGroupsFromXML(xReader);
				}
				catch (Exception exc)
				{
					WriteLog(exc);
				}
				xReader.ReadEndElement();
			}
			else
			{
				xReader.Skip();

				_lStruct.Method = "DoGroupsImport";
				_lStruct.Description = "Skip Groups - Not Selected For Import or Element Is Empty";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
			}
		}

		// User Accounts //

		private void DoUserAccountImport(TransmitStruct tStruct, XmlTextReader xReader)
		{
			// tStruct is passed through, so the loader receives the options and the
			// ServersImported table filled by DoServersImport when Servers came earlier in the
			// file.
			_tArgs.ProcessedCount = GetPercentage(_processCount++, _processTotal);
			_tArgs.SubTitle = "Import User Accounts";
			_tArgs.Description = "Import User Account Information";
			OnProgressStatus(_tArgs);

			_lStruct.Source = "StartImport";
			_lStruct.Method = "DoUserAccountImport";
			if(tStruct.IncludeUserAccounts && !(xReader.IsEmptyElement))
			{
				_lStruct.Description = "Start User Account Import Process";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

				xReader.Read();
				try
				{
					_eServer.SecurityData.LoadUsersFromXML(xReader, tStruct);
				}
				catch (Exception exc)
				{
					WriteLog(exc);
				}
				xReader.ReadEndElement();
			}
			else
			{
				xReader.Skip();

				_lStruct.Source = "StartImport";
				_lStruct.Method = "DoUserAccountImport";
				_lStruct.Description = "Skip Users - Not Selected For Import or Element Is Empty";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
			}
		}

		// User Preferences //
		// Not currently implemented //
		private void DoUserPreferencesImport(TransmitStruct tStruct, XmlTextReader xReader)
		{
		}

		// Entities and Fields //

		private void DoEntityFieldsImport(TransmitStruct tStruct, XmlTextReader xReader)
		{
			// Handles the Entities section on enterprise servers. Each Entity element holds the
			// entity's own data followed by a Fields element, in the layout
			// ExportEntitiesAndFields writes. Nested entities from the exported tree appear as
			// later sibling Entity elements, with parents first. Entities and fields that are
			// missing on the server are added; existing ones are only logged.
			_tArgs.ProcessedCount = GetPercentage(_processCount++, _processTotal);
			_tArgs.SubTitle = "Import Entities and Fields";
			_tArgs.Description = "Process Entities and Fields";
			OnProgressStatus(_tArgs);

			_lStruct.Source = "StartImport";
			_lStruct.Method = "DoEntityFieldsImport";
			if(tStruct.IncludeEntities && !(xReader.IsEmptyElement))
			{
				// Clears cached entity data and reloads the entities, so the existence checks
				// below compare against the server's current entities.
				_eServer.Data.ClearCache();

				_lStruct.Description = "** - Start Entities and Fields Import Process";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
				_eServer.Data.GetEntities();
				// A new list per run. DoEquivalenciesImport reads the same field later.
				_arwmeeDI = new ArrayList();

				int iPercentageTotal = 100;
				int iTotalCnt = 0;
				int processedCnt = 0;

				xReader.Read();
				// The loop runs until </Entities>. Each pass handles one complete Entity element.
				while (xReader.NodeType != XmlNodeType.EndElement)
				{
					try
					{
						// Steps from the Entity start tag into its content, so that Deserialize
						// reads the entity. After that the reader is on Fields.
						xReader.Read();
						CWMEnterpriseEntity en = new CWMEnterpriseEntity();
						en.Deserialize(xReader);
						processedCnt = iTotalCnt++ % iPercentageTotal;
						_tArgs.ProcessedCount = GetPercentage(processedCnt, iPercentageTotal);
						_tArgs.Description = "Processing Entity:(" + en.Name + ")";
						OnProgressStatus(_tArgs);
						
						// We need to define all entities before we import EntityData,
						// so we'll define them later.  Just save the ArrayList
						if (en.IsDefined)
						{
							_arwmeeDI.Add(en);
						}

						// The entity is added only when no entity of that name exists. An existing
						// one is reused, and its missing fields are still added.
						if (_eServer.Data.GetEntityByName(en.Name) == null)
						{
							// Add it since it does not exist
							_lStruct.Description = "Import Entity: " + en.Name.Trim();
							WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
							try
							{
								_eServer.Data.Entity_Add(en);
							}
							catch (Exception excAddEntity)
							{
								WriteLog(excAddEntity);
								// When an add fails, Skip passes over the Fields element and
								// ReadEndElement closes the Entity, so the loop stays on element
								// boundaries.
								xReader.Skip();
								xReader.ReadEndElement();
								continue;
							}
						}
						else
						{
							// Already exists so log it
							_lStruct.Description = "Entity: " + en.Name.Trim() + "  - already exists";
							WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Info);
						}

						// IMPORT FIELDS
						if(tStruct.IncludeFields && !(xReader.IsEmptyElement))
						{
							_lStruct.Description = "Import Fields for Entity: " + en.Name;
							WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Info);

							xReader.Read();
							int _iPercentageTotal = 100;
							int _iTotalCnt = 0;
							int _processedCnt = 0;
							while (xReader.NodeType != XmlNodeType.EndElement)
							{
								CWMEnterpriseField fsch = new CWMEnterpriseField();
								fsch.Deserialize(xReader);
								// Loads the parent entity's fields into the cache before
								// GetFieldByName checks for this field.
								_eServer.Data.GetFields(fsch.ParentEntity);
								_processedCnt = _iTotalCnt++ % _iPercentageTotal;
								_tArgs.ProcessedCount = GetPercentage(_processedCnt, _iPercentageTotal);
								_tArgs.SubTitle = "Processing Fields for Entity: " + en.Name;
								OnProgressStatus(_tArgs);
								if (_eServer.Data.GetFieldByName(fsch.ParentEntity, fsch.Name) == null)
								{
									try
									{
										_eServer.Data.Field_Add(fsch);
										// continue moves on to the next field element. The current
										// one was already consumed by Deserialize.
										continue;
									}
									catch (Exception excAddfield)
									{
										WriteLog(excAddfield);
										continue;
									}
								}
								else
								{
									_lStruct.Description = "Field: " + fsch.Name.Trim() + " for Entity: " + en.Name + "  - already exists";
									WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Info);
								}
							}
							// Closes the Fields element.
							xReader.ReadEndElement();

							// When neither instance data nor mappings are coming, the pending
							// entities are flagged as defined right away and the list is cleared.
							// This runs after each entity's fields, so each call handles what was
							// collected since the previous call.
							if ((tStruct.IncludeEntityData == false) && (tStruct.IncludeEquivalencies == false))
							{
								_tArgs.SubTitle = "Define all Exported Entities.";
								_tArgs.Description = "Defining Exported Entities. Please Wait.";
								OnProgressStatus(_tArgs);
								DefineImportedEntities(_arwmeeDI);
								_arwmeeDI.Clear();
							}
						}
						else
						{
							// skip fields
							_lStruct.Description = "Skip Fields - Not Selected For Import or Element Is Empty";
							WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
							xReader.Skip();
						}
						// Closes the Entity element in both branches.
						xReader.ReadEndElement();
					}
					catch (Exception excEntities)
					{
						WriteLog(excEntities);
					}
				}
				// Closes </Entities>.
				xReader.ReadEndElement();

				_lStruct.Description = "** - End Import Entities and Fields";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

				// When mappings are selected, defining waits until DoEquivalenciesImport has
				// imported them. Otherwise whatever is still pending is defined now.
				if (tStruct.IncludeEquivalencies == false)
				{
					_tArgs.Description = "Defining Exported Entities. Please Wait.";
					OnProgressStatus(_tArgs);
					DefineImportedEntities(_arwmeeDI);
					_arwmeeDI.Clear();
				}
			}
			else
			{
				xReader.Skip();
				
				_lStruct.Description = "Skip Entities - Not Selected For Import or Element Is Empty";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
			}
		}

		// UDCs //

		private void DoUDCImport(TransmitStruct tStruct, XmlTextReader xReader)
		{
			// Handles NominatedUDCs. Each ModuleVersion holds the module version's data followed
			// by a UDCFields list. Fields are grouped by their original datasource, and fields
			// from datasources that are not selected are dropped. Each group is then nominated
			// once its datasource is available on the server.
			_tArgs.ProcessedCount = GetPercentage(_processCount++, _processTotal);
			_tArgs.Description = "Process Promoted UDC's";
			_tArgs.SubTitle = "Import UDC Definitions";
			OnProgressStatus(_tArgs);

			_lStruct.Source = "StartImport";
			_lStruct.Method = "DoUDCImport";
			if(tStruct.IncludeUDCs && !(xReader.IsEmptyElement))
			{
				_lStruct.Description = "** - Start UDC Information Import Process";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

				xReader.Read();
				while (xReader.NodeType != XmlNodeType.EndElement)
				{
					// Enters ModuleVersion so that Deserialize reads its content. After that the
					// reader is on UDCFields.
					xReader.Read();
					CModuleVersion cmv =  new CModuleVersion();
					cmv.Deserialize(xReader);
					// An empty UDCFields element has no end tag, so it is skipped instead of
					// entered.
					if (xReader.IsEmptyElement == false)
					{
						xReader.Read();
						try
						{
							// Groups fields by datasource. For example, fields from datasources A,
							// B, A produce two entries, A with two fields and B with one, so
							// NominateUDCFields is called once per datasource.
							Hashtable hFieldOrganizer = new Hashtable();
							while (xReader.NodeType != XmlNodeType.EndElement)
							{
								CWMMVUDCField fui = new CWMMVUDCField();
								fui.Deserialize(xReader);
								
								if (ImportDS(fui.OriginalDataSourceName, tStruct))
								{
									if (hFieldOrganizer.ContainsKey(fui.OriginalDataSourceName))
									{
										CWMMVUDCFieldArrayList al = hFieldOrganizer[fui.OriginalDataSourceName] as CWMMVUDCFieldArrayList;
										al.Add(fui);
									}
									else
									{
										CWMMVUDCFieldArrayList al = new CWMMVUDCFieldArrayList();
										al.Add(fui);
										hFieldOrganizer.Add(fui.OriginalDataSourceName, al);
									}
								}
							}
							
							foreach (DictionaryEntry de in hFieldOrganizer)
							{
								// Blocks, polling every 10 seconds, until the datasource's
								// dictionary import finishes. A false result also removes the
								// datasource from SelectedDS, so its UDCs are not nominated.
								if (this.IsModuleDSAvailable(de.Key.ToString(), tStruct, "Import UDC Information"))
								{
									CWMMVUDCFieldArrayList aOUF = de.Value as CWMMVUDCFieldArrayList;
									_eServer.Data.NominateUDCFields(cmv, aOUF);
									if (_eServer.Data.LastServerCallError != null)
									{
										WriteLog(_eServer.Data.LastServerCallError);
										_lStruct.Description = "UDCs for Module Version: (" + cmv.MVName + ") * could not be created.  Excluding from Import";
										WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Error);
									}
								}
								// An abort leaves the reader inside the section. DoImportProcess
								// checks IsAborting right after this returns, so it stops reading.
								if(callback.IsAborting)
									return;
							}
						}
						catch (Exception exc)
						{
							WriteLog(exc);
						}
						// Closes UDCFields.
						xReader.ReadEndElement();
					}
					else
					{
						xReader.Skip();
					}
					// Closes ModuleVersion.
					xReader.ReadEndElement();
				}

				_lStruct.Description = "** - End Processing UDC's";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

				// Closes NominatedUDCs.
				xReader.ReadEndElement();
			}
			else
			{
				_lStruct.Description = "Skip Processing UDC Definitions - Not Selected For Import or Element Is Empty";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
				xReader.Skip();
			}
		}

		// Equivalencies //

		private void DoEquivalenciesImport(TransmitStruct tStruct, XmlTextReader xReader)
		{
			// Handles the Mapping section of entity and field mappings per module version group.
			// Each ModuleVersion child holds the module version's data followed by an
			// EntityMapping element, which AddEntityMapping consumes. Each branch that does not
			// call AddEntityMapping skips that element instead, so the ReadEndElement after the
			// branches closes ModuleVersion.
			_tArgs.ProcessedCount = GetPercentage(_processCount++, _processTotal);
			_tArgs.Description = "Process Entity and Field Equivalencies";
			_tArgs.SubTitle = "Import Equivalencies";
			OnProgressStatus(_tArgs);

			_lStruct.Source = "StartImport";
			_lStruct.Method = "DoEquivalenciesImport";
			if(tStruct.IncludeEquivalencies && !(xReader.IsEmptyElement))
			{
				CModuleVersionCollection eMVG = new CModuleVersionCollection();
				try
				{
					_lStruct.Description = "** - Start Entity and Fields Equivalencies Import Process";
					WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
					// Snapshot of the server's module versions, keyed by GetHashedName of version
					// and group. It is used to find the entry for a group that already exists.
					eMVG = _eServer.Data.GetModuleVersions(true);
				}
				catch (Exception e)
				{
					WriteLog(e);
					// No mapping is possible without the module version list, so the whole section
					// is skipped.
					xReader.Skip();
					return;
				}
				xReader.Read();
				while (xReader.NodeType != XmlNodeType.EndElement)
				{
					if(xReader.Name == "ModuleVersion")
					{
						try
						{
							xReader.Read();
							try
							{
								CModuleVersion cmv = new CModuleVersion();
								CModuleVersion ecmv = new CModuleVersion();
	
								cmv.Deserialize(xReader);
								// Key for looking up the same module version group in eMVG.
								string aKey = CModuleVersion.GetHashedName(cmv.WMMV, cmv.WMMVG);

								// Matches on module and version name only; the group is dealt with
								// below.
								if (ModuleVersionExists(cmv))
								{
									// The server's default group for this module version, or null
									// when it has none.
									ecmv = _eServer.Data.GetDefaultModuleVersion(cmv);
									// The file's group is the default one. When the server's
									// default group has the same trimmed name, mappings go into
									// it. Otherwise they go into an existing group with the file's
									// name, or into a newly created one.
									if (cmv.WMMVG.defaultGroup)
									{
										if(ecmv != null)
										{
											if(cmv.WMMVG.groupName.Trim() == ecmv.WMMVG.groupName.Trim())
											{
												AddEntityMapping(ecmv, xReader);
											}
											else
											{
												if (ServerHasModuleVersionGroup(cmv))
												{
													AddEntityMapping(eMVG[aKey], xReader);
												}
												else
												{
													// The created group's module version becomes the
													// target for the mappings.
													cmv = _eServer.Data.CreateModuleVersionGroup(cmv.WMMV, cmv.WMMVG);
													if (_eServer.Data.LastServerCallError != null)
													{
														WriteLog(_eServer.Data.LastServerCallError);
														xReader.Skip();
													}
													else
													{
														AddEntityMapping(cmv, xReader);
													}
												}
											}
										}
										else
										{
											_lStruct.Description = "Module Version: " + cmv.MVName.Trim() + " - Default Group Doesn't Exists in Destination Server! (Mappings to this version was not imported)";
											WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Info);
											xReader.Skip();
										}
									}
									else
									{
										// The file's group is not the default. An existing group
										// of that name is reused; otherwise it is created.
										if (ServerHasModuleVersionGroup(cmv))
										{
											AddEntityMapping(eMVG[aKey], xReader);
										}
										else
										{
											cmv = _eServer.Data.CreateModuleVersionGroup(cmv.WMMV, cmv.WMMVG);
											if (_eServer.Data.LastServerCallError != null)
											{
												WriteLog(_eServer.Data.LastServerCallError);
												xReader.Skip();
											}
											else
											{
												AddEntityMapping(cmv, xReader);
											}
										}
									}
								}
								else
								{
									_lStruct.Description = "Module Version: " + cmv.MVName.Trim() + "  - does not exists (Mappings to this version was not imported)";
									WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Info);
									xReader.Skip();
								}
							}
							catch (Exception exc)
							{
								WriteLog(exc);
								xReader.Skip();
							}
							xReader.ReadEndElement();
						}
						catch (Exception exc)
						{
							WriteLog(exc);
							xReader.ReadEndElement();
						}
					}
					else
					{
						// Any child other than ModuleVersion is logged and skipped whole.
						_lStruct.Description = string.Format("Wrong Node for Mappings: {0}", xReader.Name);
						WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Info);
						xReader.Skip();
					}
				}

				xReader.ReadEndElement();

				// Entities collected by DoEntityFieldsImport are flagged as defined only now that
				// their mappings exist. _arwmeeDI is null if this instance has not yet processed
				// an Entities section.
				if(tStruct.IncludeEntities && _arwmeeDI != null)
				{
					_tArgs.Description = "Defining Exported Entities. Please Wait.";
					OnProgressStatus(_tArgs);
					DefineImportedEntities(_arwmeeDI);
					_arwmeeDI.Clear();
				}

				_lStruct.Description = "** - End Entity and Fields Equivalencies";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
			}
			else
			{
				_lStruct.Description = "Skip Mappings (Entity and Fields) - Not Selected For Import or Element Is Empty";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
				xReader.Skip();
			}
		}

		/// <summary>
		/// True when any module version on the server has the same module and version names,
		/// compared exactly without trimming, whatever its group. The list is fetched again on each
		/// call.
		/// </summary>
		private bool ModuleVersionExists(CModuleVersion cmv)
		{
			bool rVal = false;
			foreach (CModuleVersion lcmv in _eServer.Data.GetModuleVersions(true).Values)
			{
				if ((lcmv.WMMV.moduleName == cmv.WMMV.moduleName) && 
					(lcmv.WMMV.versionName == cmv.WMMV.versionName))
				{
					rVal = true;
					break;
				}
			}
			return rVal;
		}

		/// <summary>
		/// Compares trimmed group names against the groups the server holds for the file's module
		/// version.
		/// </summary>
		private bool ServerHasModuleVersionGroup(CModuleVersion cmv)
		{
			bool rVal = false;
			WmModuleVersionGroup[] mvgs = _eServer.Data.GetModuleVersionGroups(cmv.WMMV);
			foreach (WmModuleVersionGroup mvg in mvgs)
			{
				if (mvg.groupName.Trim() == cmv.WMMVG.groupName.Trim())
				{
					rVal = true;
					break;
				}
			}
			return rVal;
		}

		// Instance Data //

		private void DoInstanceDataImport(TransmitStruct tStruct, XmlTextReader xReader)
		{
			// Handles Instances. Each instance element is applied one item at a time through
			// InstanceUpdate, but only when its entity exists, is enabled, and the server's
			// instance schema for it has at least one local field. A failed item is logged, and
			// the remaining items continue.
			_tArgs.ProcessedCount = GetPercentage(_processCount++, _processTotal);
			_tArgs.SubTitle = "Import Instances";
			_tArgs.Description = "Processing Instance Data..Please Wait.";
			OnProgressStatus(_tArgs);

			_lStruct.Source = "StartImport";
			_lStruct.Method = "DoInstanceDataImport";
			if(tStruct.IncludeEntityData && !(xReader.IsEmptyElement))
			{
				// Clears the cache so that entity lookups reflect entities and definitions applied
				// by earlier sections.
				_eServer.Data.ClearCache();

				_lStruct.Description = "** - Start InstanceData Import Process";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
				xReader.Read();
				while (xReader.NodeType != XmlNodeType.EndElement)
				{
					CInstance ii = new CInstance();
					// Deserialize runs outside the try below, so an exception from it leaves this
					// section and is caught by DoImportProcess.
					ii.Deserialize(xReader);
					try
					{
						CWMEnterpriseEntity en = _eServer.Data.GetEntityByName(ii.EntityName);
						if (en != null)
						{								
							if (en.IsEnabled == true)
							{
								// Fetches the server's current instances for the entity. Only its
								// schema is examined here.
								CInstance eCmvg = _eServer.Data.GetInstances(ii.EntityName);
								// Check if the field count match
								if ((eCmvg.InstanceData.instanceSchema.localFields != null) &&
									(eCmvg.InstanceData.instanceSchema.localFields.Length > 0))
								{
									foreach (WmInstanceItem iiNew in ii.InstanceData.instanceItems)
									{
										try
										{
											_eServer.Data.InstanceUpdate(ii, iiNew);
										}
										catch (Exception excA)
										{
											WriteLog(excA);
										}
									}
								}
								else
								{
									_lStruct.Description = "Instance: " + ii.ToString() +
										"\n Entity is not enabled: " + ii.EntityName + " - Instance is not Imported!";
									WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Info);
								}
							}
							else
							{
								_lStruct.Description = "Entity for the Instance is not enabled: " + ii.EntityName + " - Instance is not Imported!";
								WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Info);
							}
						}
						else
						{
							_lStruct.Description = "Entity for the Instance is not Found: " + ii.EntityName + " - Instance is not Imported!";
							WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Info);
						}
					}
					catch (Exception exc)
					{
						WriteLog(exc);
					}
				}
				xReader.ReadEndElement();

				_lStruct.Description = "** - End Import InstanceData";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
			}
			else
			{
				_lStruct.Description = "Skip InstanceData - Not Selected For Import or Element Is Empty";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
				xReader.Skip();
			}
		}

		// Folders //

		private void DoFoldersImport(TransmitStruct tStruct, XmlTextReader xReader)
		{
			// Folders are read as one array by XmlSerializer and created with a single web-service
			// call. The serializer consumes the array element, so ReadEndElement then closes
			// Folders.
			_tArgs.ProcessedCount = GetPercentage(_processCount++, _processTotal);
			_tArgs.Description = "Process Folders Information";
			_tArgs.SubTitle = "Import Folders";
			OnProgressStatus(_tArgs);

			_lStruct.Source = "StartImport";
			_lStruct.Method = "DoFoldersImport";
			if(tStruct.IncludeFolders && !(xReader.IsEmptyElement))
			{
				_lStruct.Description = "** - Start Folders Import Process";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

				xReader.Read();
				XmlSerializer xFolders = FolderSerializer();
				// An exception from Deserialize is not caught in this method, so it ends the
				// import through DoImportProcess.
				WebServices.WmReportDefinition.Folder[] fds = (WebServices.WmReportDefinition.Folder[]) xFolders.Deserialize(xReader);

				try
				{
					RDSS.createAllFolders(fds);
				}
				catch (Exception exc)
				{
					WriteLog(exc);
				}
				xReader.ReadEndElement();

				_lStruct.Description = "** - End Folders Import ";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
			}
			else
			{
				_lStruct.Description = "Skip Folders Import - Not Selected For Import or Element Is Empty";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

				xReader.Skip();
			}
		}

		// Report Results //

		private void DoReportResultsImport(TransmitStruct tStruct, XmlTextReader xReader)
		{
			// Report results are not imported. The whole element is passed over without advancing
			// the progress count.
			xReader.Skip();
		}

		// Report Definitions //

		private void DoReportDefImport(TransmitStruct tStruct, XmlTextReader xReader)
		{
			// Handles ReportDefinitions. The deserialized array is grouped by datasource name.
			// Each group is sent to the server in chunks after its datasource is confirmed to be
			// available.
			_tArgs.ProcessedCount = GetPercentage(_processCount++, _processTotal);
			_tArgs.Description = "Process Report Definition";
			_tArgs.SubTitle = "Import Report Definitions";
			OnProgressStatus(_tArgs);

			_lStruct.Source = "StartImport";
			_lStruct.Method = "DoReportDefImport";
			if(tStruct.IncludeRptDefinitions && !(xReader.IsEmptyElement))
			{
				_lStruct.Description = "** - Start Report Definitions Import Process";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

				xReader.Read();
				XmlSerializer xReportDefinitions = ReportDefinitionSerializer();
				WebServices.WmReportDefinition.WmReportDefValue[] rdef = (WebServices.WmReportDefinition.WmReportDefValue[]) xReportDefinitions.Deserialize(xReader);

				if ( (rdef != null) && (rdef.Length > 0) )
				{
					Hashtable hDSOrganizer = new Hashtable();
					string dsName = "";
					for (int i=0;i<rdef.Length;i++)
					{
						// A definition with no datasource key or an empty name goes under
						// Enterprise, which bypasses both the selection check and the availability
						// wait.
						if(rdef[i].dataSourcePk == null || rdef[i].dataSourcePk.name == "")
							dsName = "Enterprise";
						else
							dsName = rdef[i].dataSourcePk.name;

						if (dsName == "Enterprise" || ImportDS(dsName, tStruct))
						{
							if (hDSOrganizer.ContainsKey(dsName))
							{
								ArrayList al = hDSOrganizer[dsName] as ArrayList;
								al.Add(rdef[i]);
							}
							else
							{
								ArrayList al = new ArrayList();
								al.Add(rdef[i]);
								hDSOrganizer.Add(dsName, al);
							}
						}
					}

					foreach (DictionaryEntry de2 in hDSOrganizer)
					{
						// The abort is checked before each group, and before the end tag has been
						// read; DoImportProcess stops reading right after.
						if (callback.IsAborting)
						{
							return;
						}
						if ((de2.Key.ToString() == "Enterprise") ||(this.IsModuleDSAvailable(de2.Key.ToString(), tStruct, "Import Report Definition Information")))
						{
							ArrayList aRptDef = de2.Value as ArrayList;
							// Chunk size. A configured size below 1 means the whole group is sent
							// in one call.
							int rptImportChunk = (Constants.APP_EXPORT_CHUNKSIZE < 1) ? aRptDef.Count : Constants.APP_EXPORT_CHUNKSIZE;
							try
							{
								int i = 0;
								while ((i < aRptDef.Count) && (aRptDef.Count > 0))
								{
									// The last chunk shrinks to what is left. For example, 250
									// definitions with a chunk size of 100 give chunks starting at
									// 0 and 100 of 100 each, then 50 starting at 200.
									if (aRptDef.Count - i < rptImportChunk)
										rptImportChunk = aRptDef.Count - i;
									ArrayList temp = aRptDef.GetRange(i, rptImportChunk);
									try
									{
										WebServices.WmReportDefinition.WmReportDefValue[] ardef= (WebServices.WmReportDefinition.WmReportDefValue[]) temp.ToArray(typeof(WebServices.WmReportDefinition.WmReportDefValue));
										RDSS.createAllRepDefs(ardef);
									}
									catch (Exception exc)
									{
										// A failed chunk is logged with its start position and
										// size, and the loop goes on, so a rejected definition
										// costs only its own chunk.
										_lStruct.Description = string.Format("Error in CreateAllRepDefs Position: {0} \nChunk Size: {1} \nException: {2}", i, rptImportChunk, exc.Message);
										WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Error);
									}
									// i advances by the size of the chunk just sent, and the loop
									// ends when i reaches Count.
									i+= rptImportChunk;
								}
							}
							catch (Exception exc)
							{
								WriteLog(exc);
							}
						}
						if (callback.IsAborting)
							return;
					}
					if (callback.IsAborting)
						return;
				}
				else
				{
					_lStruct.Description = string.Format("Skip Report Definitions Import - Array is Empty");
					WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Info);
					xReader.Skip();
					return;
				}

				// Closes ReportDefinitions after the serializer has consumed the array.
				xReader.ReadEndElement();
				
				_lStruct.Description = "** - End Import Report Definitions";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
			}
			else
			{
				_lStruct.Description = "Skip Report Definitions - Not Selected For Import or Element Is Empty";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

				xReader.Skip();
			}
		}

		// Schedule Definitions //

		private void DoScheduleDefImport(TransmitStruct tStruct, XmlTextReader xReader)
		{
			// Schedules are created in one web-service call from the deserialized array, in the
			// same way as folders.
			_tArgs.ProcessedCount = GetPercentage(_processCount++, _processTotal);
			_tArgs.Description = "Process Schedule Information";
			_tArgs.SubTitle = "Import Schedules";
			OnProgressStatus(_tArgs);

			_lStruct.Source = "StartImport";
			_lStruct.Method = "DoScheduleDefImport";
			if(tStruct.IncludeSchedules && !(xReader.IsEmptyElement))
			{
				_lStruct.Description = "** - Start Schedule Definitions Import Process";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

				xReader.Read();
				XmlSerializer xSchedules = ScheduleSerializer();
				WebServices.WmReportDefinition.WmScheduleValue[] schd = (WebServices.WmReportDefinition.WmScheduleValue[]) xSchedules.Deserialize(xReader);

				try
				{
					RDSS.createAllSchedules(schd);
				}
				catch (Exception exc)
				{
					WriteLog(exc);
				}
				xReader.ReadEndElement();

				_lStruct.Description = "** - End Import Schedule Definitions";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
			}
			else
			{
				xReader.Skip();

				_lStruct.Description = "Skip Schedule Definitions Import - Not Selected For Import or Element Is Empty";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
			}
		}

		// Prospect Pages //

		private void DoProspectPagesImport(TransmitStruct tStruct, XmlTextReader xReader)
		{
			// Prospect pages are passed over with no import and no progress step.
			xReader.Skip();
		}

		// Remote AutoDownload //

		private void DoRemoteAutoDownloadImport(TransmitStruct tStruct, XmlTextReader xReader)
		{
			// Remote auto-download settings are deserialized as one array and passed to
			// importSettings in a single call.
			_tArgs.ProcessedCount = GetPercentage(_processCount++, _processTotal);
			_tArgs.Description = "Process Remote AutoDownload";
			_tArgs.SubTitle = "Import Remote AutoDownload";
			OnProgressStatus(_tArgs);

			_lStruct.Source = "StartImport";
			_lStruct.Method = "DoRemoteAutoDownloadImport";
			if(tStruct.IncludeRemoteAutoDownload && !(xReader.IsEmptyElement))
			{
				_lStruct.Description = "** - Start Remote AutoDownload Import Process";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

				xReader.Read();
				XmlSerializer xRADSettings = RADSerializer();
				RemoteAutoDownload[] rad = (RemoteAutoDownload[]) xRADSettings.Deserialize(xReader);

				try
				{
					RADSS.importSettings(rad);
				}
				catch (Exception exc)
				{
					WriteLog(exc);
				}

				xReader.ReadEndElement();
				_lStruct.Description = "** - End Import Remote AutoDownload";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
			}
			else
			{
				_lStruct.Description = "Skip Remote AutoDownload - Not Selected For Import or Element Is Empty";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

				xReader.Skip();
			}
		}

		// GroupLevelAccess //

		private void DoGroupLevelAccessImport(TransmitStruct tStruct, XmlTextReader xReader)
		{
			// Handles GroupLevelAccess, which is gated by the datasource option, not a separate
			// one. Entries whose datasource is not selected are ignored. Each distinct selected
			// datasource is checked once with IsModuleDSAvailable, which drops unavailable ones
			// from SelectedDS, so the second loop associates only entries whose datasource passed.
			_tArgs.ProcessedCount = GetPercentage(_processCount++, _processTotal);
			_tArgs.Description = "Process Group Level Access Information";
			_tArgs.SubTitle = "Group Level Access";
			OnProgressStatus(_tArgs);

			_lStruct.Source = "StartImport";
			_lStruct.Method = "DoGroupLevelAccessImport";
			if(tStruct.IncludeDataSources && !(xReader.IsEmptyElement))
			{
				_lStruct.Description = "** - Start  Instance Level Access Import Process";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

				xReader.Read();
				XmlSerializer xGLASettings = GLASerializer();
				GroupLevelAccess[] glas = (GroupLevelAccess[]) xGLASettings.Deserialize(xReader);

				Hashtable hDSOrganizer = new Hashtable();
				string dsName = "";
				for (int i=0;i<glas.Length;i++)
				{
					dsName = glas[i].datasource.name;
					if (ImportDS(dsName, tStruct))
					{
						if (!hDSOrganizer.ContainsKey(dsName))
						{
							// The table only ensures that each datasource name is checked once.
							// Its values are not read.
							hDSOrganizer.Add(dsName, (GroupLevelAccess)glas[i]);
							this.IsModuleDSAvailable(glas[i].datasource.name, tStruct, "Import Instance Level Access");
						}
					}
				}

				// One try covers the whole loop, so the first association that fails stops all the
				// remaining ones.
				try
				{
					for (int i=0;i<glas.Length;i++)
					{
						if (ImportDS(glas[i].datasource.name, tStruct))
						{
							GLAMRS.associateInstancesWithGroup(glas[i]);
						}
					}
				}
				catch (Exception exc)
				{
					WriteLog(exc);
				}
				xReader.ReadEndElement();

				_lStruct.Description = "** - End Import Instance Level Access";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
			}
			else
			{
				xReader.Skip();
				_lStruct.Description = "Skip Schedule Definitions Import - Not Selected For Import or Element Is Empty";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
			}
		}
		#endregion

		#region Export Handling and Definition

		public bool StartExport(string logFile, string fileName)
		{
			this.LogFile = logFile;
			// Assigned directly, which bypasses the existence check in XmlFile. The worker creates
			// the file with FileMode.Create.
			_xmlFile = fileName;

			_processCompleted = false;
			_lStruct = new LogStruct();

			CLogging.ResetCounts();

			ProgressWindow processWindow = new ProgressWindow();
			processWindow.Text = "Export Process";
			// Start the thread and bring up cancel allow dlg
			ThreadPool.QueueUserWorkItem(new WaitCallback(this.DoExportProcess), processWindow);
			// As in StartImport, this blocks until the progress window closes. The result then
			// reflects whether the worker finished.
			processWindow.ShowDialog();

			return _processCompleted;
		}
		
		/// <summary>
		/// Worker for StartExport. It writes an XML declaration, a comment and an AdminTool root
		/// carrying the application version, then each section in a fixed order, checking for an
		/// abort after each. Each section catches its own errors, so a failing section leaves an
		/// empty or partial element and the export carries on.
		/// </summary>
		private void DoExportProcess(object status)
		{
			callback = status as IProgressCallback;
			try
			{
				callback.Begin(0, 100);
				callback.Increment(1);

				_lStruct.Source = "Export";
				_lStruct.Method = "StartExport";
				_lStruct.Description = "Export Data Information" + "   -   Time: " + System.DateTime.Now;
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Instrument);
				// Export counts steps out of 100, so the bar moves one percent per section.
				_processTotal = 100;
				_processCount = 1;
				// FileMode.Create replaces any existing file of the same name.
				FileStream xStream = new FileStream(XmlFile, FileMode.Create);
				// With a null encoding, XmlTextWriter writes UTF-8 and leaves the encoding
				// attribute out of the declaration.
				XmlTextWriter xWriter = new XmlTextWriter(xStream, null);
				xWriter.Formatting = Formatting.Indented;
				xWriter.WriteStartDocument();
				xWriter.WriteComment("Admin Tool Export File");
				xWriter.WriteStartElement("AdminTool");
				xWriter.WriteAttributeString("Version", CTransform.ApplicationVersion.ToString());
				_tArgs = new CTransmitProgressEventArgs(this, "Export EA Information", "Data Sources", "Exporting Datasource Information", 1, 100);
				OnProgressStatus(_tArgs);
				DoDataSourceExport(xWriter);

				// An abort returns without the completion message, so _processCompleted stays
				// false.
				if(callback.IsAborting)
					return;

				// Entity, UDC and mapping sections are written only for an enterprise server. The
				// import side skips them on other servers.
				if(_eServer.Data.IsEnterpriseServer)
				{
					DoEntityFieldsExport(xWriter);

					if(callback.IsAborting)
						return;

					DoUDCExport(xWriter);

					if(callback.IsAborting)
						return;

					DoEquivalenciesExport(xWriter);

					if(callback.IsAborting)
						return;
				}

				DoRolesExport(xWriter);

				if(callback.IsAborting)
					return;

				DoGroupsExport(xWriter);

				if(callback.IsAborting)
					return;

				DoUserAccountsExport(xWriter);

				if(callback.IsAborting)
					return;

				DoFoldersExport(xWriter);

				if(callback.IsAborting)
					return;

				// Instance data is likewise written only for an enterprise server.
				if(_eServer.Data.IsEnterpriseServer)
				{
					DoInstanceDataExport(xWriter);
					if(callback.IsAborting)
						return;
				}
				DoReportDefExport(xWriter);

				if(callback.IsAborting)
					return;

				DoScheduleDefExport(xWriter);

				if(callback.IsAborting)
					return;

				DoRemoteAutoDownloadExport(xWriter);

				if(callback.IsAborting)
					return;

				DoGroupLevelAccessExport(xWriter);

				if(callback.IsAborting)
					return;

				xWriter.WriteEndElement();	// </AdminTool>
				xWriter.WriteEndDocument();

				_tArgs.SubTitle = "Saving XML File";
				_tArgs.Description = "Saving Export XML File";
				OnProgressStatus(_tArgs);

				_lStruct.Source = "Export";
				_lStruct.Method = "DoExportProcess";
				_lStruct.Description = "Exporting - Save Export File";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

				try
				{
					// Finish off streams
					xWriter.Flush();
					// The writer is flushed before the stream, so buffered XML reaches the stream
					// before either is closed.
					xStream.Flush();
					xWriter.Close();
					xStream.Close();
				}
				catch (Exception exc)
				{
					CDiagnostics.WriteLine("Export", exc.Message, CDiagnostics.DiagnosticLevel.Error);
					WriteLog(exc);
				}
				
				// GetPercentage(100, 100) is 100, so the bar ends full.
				_tArgs.ProcessedCount = GetPercentage(_processTotal, _processTotal);
				_tArgs.Description = "Export Completed";
				OnProgressStatus(_tArgs);

				_lStruct.Source = "Export";
				_lStruct.Method = "DoExportProcess";
				_lStruct.Description = "Export Completed"  + "  - Time: " + System.DateTime.Now;
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Instrument);
				CompleteMessage(Constants.TransmitType.Export);
				_processCompleted = true;
			}
			catch (ThreadAbortException)
			{
			}
			catch (ThreadInterruptedException)
			{
			}
			finally
			{
				if (callback != null)
					callback.End();
			}
		}

		// DataSources //

		private void DoDataSourceExport(XmlTextWriter xWriter)
		{
			// Writes every cached datasource that is configured on the enterprise server and not
			// deleted. A datasource that fails to serialize is logged, and the loop moves on.
			_tArgs.ProcessedCount = GetPercentage(_processCount++, _processTotal);
			_tArgs.SubTitle = "Export DataSources";
			_tArgs.Description = "Processing DataSource Records";
			OnProgressStatus(_tArgs);

			_lStruct.Source = "Export";
			_lStruct.Method = "DoDataSourceExport";
			_lStruct.Description = "Exporting - DataSources Information";
			WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

			try
			{
				xWriter.WriteStartElement("Datasources");
				int i = 1;
				foreach (CDatasource cDS in _eServer.DatasourceData.Datasouces.Values)
				{
					if (cDS.WmDSV.configuredOnEnterpriseServer && !(cDS.WmDSV.deleted))
					{
						try
						{
							cDS.Serialize(xWriter);
						}
						catch (Exception exc)
						{
							WriteLog(exc);
						}
						// i counts only the datasources exported so far, starting at 1.
						_tArgs.Description = "Processing Datasource: " + cDS.Name + " Record No.: " + i++;
						OnProgressStatus(_tArgs);
					}
				}
				xWriter.WriteEndElement();
			}
			catch (Exception exc)
			{
				WriteLog(exc);
			}
		}

		// Roles //

		private void DoRolesExport(XmlTextWriter xWriter)
		{
			// No section element is written in this method. SaveRolesAsXML writes the roles and
			// whatever surrounds them; errors are logged.
			_tArgs.ProcessedCount = GetPercentage(_processCount++, _processTotal);
			_tArgs.SubTitle = "Export Roles";
			_tArgs.Description = "Processing Roles Information";
			OnProgressStatus(_tArgs);

			_lStruct.Source = "Export";
			_lStruct.Method = "DoRolesExport";
			_lStruct.Description = "Exporting - User Roles Information";
			WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

			try
			{
				_eServer.SecurityData.SaveRolesAsXML(xWriter);
			}
			catch (Exception exc)
			{
				WriteLog(exc);
			}
		}

		// Groups //

		private void DoGroupsExport(XmlTextWriter xWriter)
		{
			// Groups are written by SecurityData in the same way as roles.
			_tArgs.ProcessedCount = GetPercentage(_processCount++, _processTotal);
			_tArgs.SubTitle = "Export Groups";
			_tArgs.Description = "Processing Groups Information";
			OnProgressStatus(_tArgs);

			_lStruct.Source = "Export";
			_lStruct.Method = "DoGroupsExport";
			_lStruct.Description = "Exporting - User Groups Information";
			WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

			try
			{
				_eServer.SecurityData.SaveGroupsAsXML(xWriter);
			}
			catch (Exception exc)
			{
				WriteLog(exc);
			}
		}

		// User Accounts //

		private void DoUserAccountsExport(XmlTextWriter xWriter)
		{
			// Users are written by SecurityData in the same way as roles.
			_tArgs.ProcessedCount = GetPercentage(_processCount++, _processTotal);
			_tArgs.SubTitle = "Export User Accounts";
			_tArgs.Description = "Processing User Accounts Information";
			OnProgressStatus(_tArgs);

			_lStruct.Source = "Export";
			_lStruct.Method = "DoUserAccountsExport";
			_lStruct.Description = "Exporting - User Accounts Information";
			WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

			try
			{
				_eServer.SecurityData.SaveUsersAsXML(xWriter);
			}
			catch (Exception exc)
			{
				WriteLog(exc);
			}
		}

		// Folders //

		private void DoFoldersExport(XmlTextWriter xWriter)
		{
			// Folders is opened before the try and closed after it, so a failure still closes the
			// element. When nothing was written inside, WriteEndElement emits <Folders />, which
			// the import side skips as an empty element.
			_tArgs.ProcessedCount = GetPercentage(_processCount++, _processTotal);
			_tArgs.SubTitle = "Export Folders";
			_tArgs.Description = "Processing Folders Information";
			OnProgressStatus(_tArgs);

			_lStruct.Source = "Export";
			_lStruct.Method = "DoFoldersExport";
			_lStruct.Description = "Exporting - Folders Information";
			WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

			xWriter.WriteStartElement("Folders");
			try
			{
				WebServices.WmReportDefinition.Folder[] fds = ExportFolders();
				XmlSerializer xFolders = FolderSerializer();
				xFolders.Serialize(xWriter, fds);
			}
			catch (Exception exc)
			{
				WriteLog(exc);
			}
			xWriter.WriteEndElement();
		}

		// Entities and Fields //

		private void DoEntityFieldsExport(XmlTextWriter xWriter)
		{
			// Walks the entity tree from GetEntityTree. ExportEntitiesAndFields writes each node
			// and then its children as sibling Entity elements. An empty tree leaves an empty
			// Entities element.
			_tArgs.ProcessedCount = GetPercentage(_processCount++, _processTotal);
			_tArgs.SubTitle = "Export Entities and Fields";
			_tArgs.Description = "Processing Entities and Fields";
			OnProgressStatus(_tArgs);

			_lStruct.Source = "Export";
			_lStruct.Method = "DoEntityFieldsExport";
			_lStruct.Description = "Exporting - Entities and Fields Information";
			WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
			xWriter.WriteStartElement("Entities");
			TreeView ebTree = _eServer.Data.GetEntityTree();

			if(ebTree.Nodes.Count > 0)
			{
				ExportEntitiesAndFields(ebTree.Nodes, xWriter);
			}
			else
			{
				_lStruct.Description = "Exporting - Skipped - No Entities or Fields to Export";
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Info);
			}
			xWriter.WriteEndElement();
		}

		// UDCs //

		private void DoUDCExport(XmlTextWriter xWriter)
		{
			// Writes one ModuleVersion for each default-group module version that has promoted UDC
			// fields. Each holds the module version's data and a UDCFields list, which is the
			// layout DoUDCImport reads.
			_tArgs.ProcessedCount = GetPercentage(_processCount++, _processTotal);
			_tArgs.SubTitle = "Export UDC's";
			_tArgs.Description = "Processing UDC Information";
			OnProgressStatus(_tArgs);

			_lStruct.Source = "Export";
			_lStruct.Method = "StartExport - UDC's";
			_lStruct.Description = "Exporting - UDC's Information";
			WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
			
			xWriter.WriteStartElement("NominatedUDCs");
			try
			{
				foreach (CModuleVersion cmv in _eServer.Data.GetModuleVersions(true).Values)
				{
					if (cmv.WMMVG.defaultGroup)
					{
						CWMMVUDCFieldArrayList aUDCF = _eServer.Data.GetPromotedUDCFields(cmv);
						if (aUDCF != null && aUDCF.Count > 0)
						{
							try
							{
								_tArgs.Description = "Processing Module Version:( " + cmv.MVName + " )";
								OnProgressStatus(_tArgs);
								xWriter.WriteStartElement("ModuleVersion");
								cmv.Serialize(xWriter);
								xWriter.WriteStartElement("UDCFields");
								foreach (CWMMVUDCField wmUDC in aUDCF)
							    {
									_tArgs.Description = "Processing Module Version:( " + cmv.MVName + " )\n" +
										"                 UDCField:( " + wmUDC.Name + " )";
									OnProgressStatus(_tArgs);
									_lStruct.Description = _tArgs.Description;
									WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
									try
									{
							            wmUDC.Serialize(xWriter);
									}
									catch (Exception exc)
									{
										WriteLog(exc);
									}
								}
								xWriter.WriteEndElement();
								xWriter.WriteEndElement();
							}
							catch (Exception exc)
							{
								WriteLog(exc);
							}
						}
					}
				}
			}
			catch (Exception exc)
			{
				WriteLog(exc);
			}

			xWriter.WriteEndElement();
		}

		// Equivalencies //

		private void DoEquivalenciesExport(XmlTextWriter xWriter)
		{
			// Writes each module version with its entity mappings, and inside each entity mapping
			// its field mappings, nested as ModuleVersion, EntityMapping, Entity, FieldMapping.
			// This matches what AddEntityMapping and AddFieldMapping read back. Lookups are keyed
			// by the group name MVGName.
			_tArgs.ProcessedCount = GetPercentage(_processCount++, _processTotal);
			_tArgs.SubTitle = "Export Entity and Field Mappings";
			_tArgs.Description = "Processing Entity and Field Mappings...";
			OnProgressStatus(_tArgs);

			_lStruct.Source = "Export";
			_lStruct.Method = "DoEquivalenciesExport";
			_lStruct.Description = "Exporting - Entities and Fields Mapping Information";
			WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

			xWriter.WriteStartElement("Mapping");
			try
			{
				foreach (CModuleVersion cmv in _eServer.Data.GetModuleVersions(true).Values)
				{
					_tArgs.Description = "Processing Module Version:( " + cmv.MVGName + " )";
					OnProgressStatus(_tArgs);
					xWriter.WriteStartElement("ModuleVersion");
					cmv.Serialize(xWriter);
					try
					{
						xWriter.WriteStartElement("EntityMapping");
						foreach (CWmEntityMapping wmem in _eServer.Data.GetModuleEntityMapping(cmv.MVGName).Values)
						{
							_tArgs.Description = "Mappings Module Version:( " + cmv.MVGName + " )\n"+
								"          Mapped Entity:( " + wmem.Name + " )";
							OnProgressStatus(_tArgs);

							_lStruct.Description = "Entity Mapping: " + wmem.Name + " Module: " + cmv.MVGName;
							WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
							xWriter.WriteStartElement("Entity");
							wmem.Serialize(xWriter);
							xWriter.WriteStartElement("FieldMapping");

							try
							{
								foreach (CWmFieldMapping wmfm in _eServer.Data.GetModuleFieldMapping(cmv.MVGName, wmem.WMEM.enterpriseEntityName).Values)
								{
									// Null entries in the field mapping collection are passed
									// over.
									if (wmfm != null)
									{
										_tArgs.Description = "Mappings Module Version:( " + cmv.MVGName + " )\n"+
											"          Mapped Entity:( " + wmem.Name + " )\n"+
											"           Mapped Field:( " + wmfm.Name + " )";
										OnProgressStatus(_tArgs);

										_lStruct.Description = "Field Mapping: " + wmfm.Name + " Module: " + cmv.MVGName;
										WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
										wmfm.Serialize(xWriter);
									}
								}
							}
							catch (Exception exc)
							{
								WriteLog(exc);
							}
							xWriter.WriteEndElement();
							xWriter.WriteEndElement();
						}
						xWriter.WriteEndElement();
					}
					catch (Exception exc)
					{
						WriteLog(exc);
					}
					xWriter.WriteEndElement();
				}
			}
			catch (Exception exc)
			{
				WriteLog(exc);
			}

			xWriter.WriteEndElement();
		}

		// Instance Data //

		private void DoInstanceDataExport(XmlTextWriter xWriter)
		{
			// Writes instance data for entities that are both defined and enabled. A failed
			// GetInstances is treated like no instances and logged only at Info level.
			_tArgs.ProcessedCount = GetPercentage(_processCount++, _processTotal);
			_tArgs.SubTitle = "Export Instance Data";
			_tArgs.Description = "Processing Instance Data";
			OnProgressStatus(_tArgs);

			_lStruct.Source = "Export";
			_lStruct.Method = "DoInstanceDataExport";
			_lStruct.Description = "Exporting - Instance Data Information";
			WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

			xWriter.WriteStartElement("Instances");
			foreach (CWMEnterpriseEntity en in _eServer.Data.GetEntities().Values)
			{
				_tArgs.Description = "Processing Instances for: ( " + en.Name + ") Entity.  Please wait.";
				OnProgressStatus(_tArgs);

				if (en.IsDefined && en.IsEnabled)
				{
					try
					{
						CInstance eCmvg = null;
						try
						{
							// The empty catch turns a failed fetch into null, so the no-data
							// branch below handles it.
							eCmvg = _eServer.Data.GetInstances(en.Name);
						}
						catch
						{
						}
						if (eCmvg != null)
						{
							eCmvg.Serialize(xWriter);
						}
						else
						{
							// No instances
							string mess1 = "Instaces for Entity: - " + en.Name + " - No Instance Data Found.";
							_lStruct.Description = mess1;
							WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Info);
						}
					}
					catch (Exception exc)
					{
						WriteLog(exc);
					}
				}
				else
				{
					string mess2 = "Skipping Instaces for Entity: - " + en.Name + " Entity is not Defined and not Enabled.";
					_lStruct.Description = mess2;
					WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Info);
				}
			}

			xWriter.WriteEndElement();
		}

		// Report Definitions //

		private void DoReportDefExport(XmlTextWriter xWriter)
		{
			// Uses ReportDefinitionSerializer, the same method import uses, so the busy-hour
			// variants round-trip.
			_tArgs.ProcessedCount = GetPercentage(_processCount++, _processTotal);
			_tArgs.SubTitle = "Export Reports Definitions";
			_tArgs.Description = "Processing Report Definitions...";
			OnProgressStatus(_tArgs);

			_lStruct.Source = "Export";
			_lStruct.Method = "DoReportDefExport";
			_lStruct.Description = "Exporting - Report Definitions";
			WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

			xWriter.WriteStartElement("ReportDefinitions");
			try
			{
				WebServices.WmReportDefinition.WmReportDefValue[] ardef = ExportReportDefinitions();
				XmlSerializer xReportDefinitions = ReportDefinitionSerializer();
				xReportDefinitions.Serialize(xWriter, ardef);
			}
			catch (Exception exc)
			{
				WriteLog(exc);
			}
			xWriter.WriteEndElement();
		}

		// Report Results //

		private void DoReportResultsExport(XmlTextWriter xWriter)
		{
			// Only logs and advances progress; nothing is written to the file.
			_tArgs.ProcessedCount = GetPercentage(_processCount++, _processTotal);
			_tArgs.SubTitle = "Export Report Results";
			_tArgs.Description = "Processing Report Results...";
			OnProgressStatus(_tArgs);

			_lStruct.Source = "Export";
			_lStruct.Method = "DoReportResultsExport";
			_lStruct.Description = "Exporting - Report Results";
			WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
		}

		// Schedule Definitions //

		private void DoScheduleDefExport(XmlTextWriter xWriter)
		{
			// The schedules array is written inside a Schedules element that is closed even when
			// the fetch fails.
			_tArgs.ProcessedCount = GetPercentage(_processCount++, _processTotal);
			_tArgs.SubTitle = "Export Schedule Definitions";
			_tArgs.Description = "Processing Schedule Definitions...";
			OnProgressStatus(_tArgs);

			_lStruct.Source = "Export";
			_lStruct.Method = "DoScheduleDefExport";
			_lStruct.Description = "Exporting - Schedules Definitions";
			WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

			xWriter.WriteStartElement("Schedules");
			try
			{
				WebServices.WmReportDefinition.WmScheduleValue[] aschedd = ExportSchedules();
				XmlSerializer xSchedules = ScheduleSerializer();
				xSchedules.Serialize(xWriter, aschedd);
			}
			catch (Exception exc)
			{
				WriteLog(exc);
			}
			xWriter.WriteEndElement();
		}

		// Prospect Pages //

		private void DoProspectPagesExport(XmlTextWriter xWriter)
		{
			// Writes ProspectPages with a SerializationType attribute naming how its content was
			// produced. With Server, the string from exportPages is inserted unchanged by
			// WriteRaw, so it must already be well-formed XML. Otherwise the pages are fetched as
			// objects and written by an XmlSerializer. Timestamps before and after each step go to
			// the log.
			_tArgs.ProcessedCount = GetPercentage(_processCount++, _processTotal);
			_tArgs.SubTitle = "Export Prospect Pages";
			_tArgs.Description = "Processing Prospect Pages...";
			OnProgressStatus(_tArgs);

			_lStruct.Source = "Export";
			_lStruct.Method = "DoProspectPagesExport";
			_lStruct.Description = "Exporting - Prospect Pages";
			WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

			_lStruct.Description = "\t\tSerialization Type: " + this.ExportSerializationType.ToString();
			WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

			xWriter.WriteStartElement("ProspectPages");
			xWriter.WriteAttributeString(typeof(SerializationType).Name, this.ExportSerializationType.ToString());
			try
			{
				if (this.ExportSerializationType == SerializationType.Server)
				{
					_lStruct.Description = "Retrieve Prospect Pages from server - Start: " + DateTime.Now.ToString(DATE_FORMAT);
					WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
					
					string ppData = this.ExportProspectPages();

					_lStruct.Description = "Retrieve Prospect Pages from server - End: " + DateTime.Now.ToString(DATE_FORMAT);
					WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

					_lStruct.Description = "Writing data to file - Start: " + DateTime.Now.ToString(DATE_FORMAT);
					WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
					if (ppData != null)
					{
						xWriter.WriteRaw(ppData);
					}
					_lStruct.Description = "Writing data to file - end: " + DateTime.Now.ToString(DATE_FORMAT);
					WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
				}
				else
				{
					_lStruct.Description = "Retrieve Prospect Pages from server - Start: " + DateTime.Now.ToString(DATE_FORMAT);
					WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
					
					WebServices.WmMyProspectPage.Page[] pps = this.PPSS.getAllPages();

					_lStruct.Description = "Retrieve Prospect Pages from server - End: " + DateTime.Now.ToString(DATE_FORMAT);
					WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

					_lStruct.Description = "Writing data to file - Start: " + DateTime.Now.ToString(DATE_FORMAT);
					WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

					XmlSerializer xPagesDefinitions = PPSerializer();
					xPagesDefinitions.Serialize(xWriter, pps);
					_lStruct.Description = "Writing data to file - end: " + DateTime.Now.ToString(DATE_FORMAT);
					WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);
				}
			}
			catch (Exception exc)
			{
				WriteLog(exc);
			}
			xWriter.WriteEndElement();
		}

		// Remote AutoDownload //

		private void DoRemoteAutoDownloadExport(XmlTextWriter xWriter)
		{
			// The settings array from getAllSettings is serialized whole inside
			// RemoteAutoDownload.
			_tArgs.ProcessedCount = GetPercentage(_processCount++, _processTotal);
			_tArgs.SubTitle = "Export Remote AutoDownload";
			_tArgs.Description = "Processing Remote AutoDownload...";
			OnProgressStatus(_tArgs);

			_lStruct.Source = "Export";
			_lStruct.Method = "DoRemoteAutoDownloadExport";
			_lStruct.Description = "Exporting - Remote AutoDownload";
			WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

			xWriter.WriteStartElement("RemoteAutoDownload");
			try
			{
				RemoteAutoDownload[] rad = RADSS.getAllSettings();
				XmlSerializer xRemoteAutoDownload = RADSerializer();
				xRemoteAutoDownload.Serialize(xWriter, rad);
			}
			catch (Exception exc)
			{
				WriteLog(exc);
			}
			xWriter.WriteEndElement();
		}

		// GroupLevelAccess //
		private void DoGroupLevelAccessExport(XmlTextWriter xWriter)
		{
			// Exports the instance selections for all groups as one serialized array, which
			// DoGroupLevelAccessImport reads back.
			_tArgs.ProcessedCount = GetPercentage(_processCount++, _processTotal);
			_tArgs.SubTitle = "Export Group Level Access";
			_tArgs.Description = "Processing Group Level Access...";
			OnProgressStatus(_tArgs);

			_lStruct.Source = "Export";
			_lStruct.Method = "DoGroupLevelAccessExport";
			_lStruct.Description = "Exporting - Group Level Access";
			WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Notice);

			xWriter.WriteStartElement("GroupLevelAccess");
			try
			{
				GroupLevelAccess[] glas = GLAMRS.getSelectedInstancesForAll();
				XmlSerializer xGLASettings = GLASerializer();
				xGLASettings.Serialize(xWriter, glas);
			}
			catch (Exception exc)
			{
				WriteLog(exc);
			}
			xWriter.WriteEndElement();
		}

		#endregion

		#region Transform Actions

		private void AddEntityMapping(CModuleVersion moduleVersion, XmlTextReader xReader)
		{
			// An empty EntityMapping element has no end tag, so it is skipped whole.
			if (xReader.IsEmptyElement)
			{
				xReader.Skip();
				return;
			}

			xReader.Read();
			// The group's current entity mappings, fetched once and not refreshed as mappings are
			// added below.
			CWmEntityMappingCollection eWMEM = _eServer.Data.GetModuleEntityMapping(moduleVersion.MVGName);
			int iPercentageEMapTotal = 100;
			int emapTotalCnt = 0;
			int processedEMapCnt = 0;

			while (xReader.NodeType != XmlNodeType.EndElement)
			{
				// Enters the Entity element. After Deserialize the reader is expected on
				// FieldMapping.
				xReader.Read();
				CWmEntityMapping emap = new CWmEntityMapping();
				emap.Deserialize(xReader);
				// Wraps every 100 entity mappings, like the other per-section bars.
				processedEMapCnt = emapTotalCnt++ % iPercentageEMapTotal;
				_tArgs.ProcessedCount = GetPercentage(processedEMapCnt, iPercentageEMapTotal);
				_tArgs.SubTitle = "Import Equivalencies - Module Version:(" + moduleVersion.MVGName + ")";
				_tArgs.Description = "Processing Map Entity:(" + emap.WMEM.enterpriseEntityName + ")";
				OnProgressStatus(_tArgs);

				// A mapping is created only for an entity that is not mapped yet. An existing
				// mapping is kept, but its field mappings are still imported.
				if (!eWMEM.Contains(emap.WMEM.enterpriseEntityName))
				{
					try
					{
						_eServer.Data.SetMappedEntityName(moduleVersion.MVGName, emap.WMEM.enterpriseEntityName, emap.WMEM.moduleVersionEntityName);
						if (_eServer.Data.LastServerCallError != null)
						{
							_lStruct.Description = "Entity Mapping: " + emap.Name.Trim() + 
								" for Module: " + moduleVersion.MVGName + 
								" - was not added!\n Error: " + _eServer.Data.LastServerCallErrorMsg;
							WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Info);
							// When the server rejects the entity mapping, its field mappings are
							// skipped with it.
							xReader.Skip();
						}
						else
						{
							if (!(xReader.IsEmptyElement))
							{
								AddFieldMapping(moduleVersion, xReader, emap.WMEM.enterpriseEntityName);
							}
							else
							{
								xReader.Skip();
							}
						}
					}
					catch (Exception exc)
					{
						WriteLog(exc);
					}
				}
				else
				{
					_lStruct.Description = "Entity Mapping: " + emap.WMEM.enterpriseEntityName.Trim() + 
						" for Module: " + moduleVersion.MVGName + 
						" - already exists!";
					WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Info);
					if (!(xReader.IsEmptyElement))
					{
						AddFieldMapping(moduleVersion, xReader, emap.WMEM.enterpriseEntityName);
					}
					else
					{
						xReader.Skip();
					}
				}
				// Closes Entity.
				xReader.ReadEndElement();
			}
			// Closes EntityMapping.
			xReader.ReadEndElement();
		}

		private void AddFieldMapping(CModuleVersion moduleVersion, XmlTextReader xReader, string entityName)
		{
			// Enters FieldMapping. The caller passes only a non-empty element, because an empty
			// one has no end tag to consume.
			xReader.Read();
			// Existing field mappings for the entity, fetched once. They decide which field
			// mappings are created.
			CWmFieldMappingCollection cfieldM = _eServer.Data.GetModuleFieldMapping(moduleVersion.MVGName, entityName);
			while (xReader.NodeType != XmlNodeType.EndElement)
			{
				CWmFieldMapping wmfm = new CWmFieldMapping();
				wmfm.Deserialize(xReader);
				_tArgs.SubTitle = "Import Equivalencies - Module Version:(" + moduleVersion.MVGName + ")";
				_tArgs.Description = "Processing Map Entity:(" + entityName + 
					") -*- Map Field:(" + wmfm.WMFM.enterpriseFieldName + ")";
				OnProgressStatus(_tArgs);

				if (!(cfieldM.Contains(wmfm.WMFM.enterpriseFieldName)))
				{
					try
					{
						// The entity name sent here comes from each field mapping, while the
						// existence check and log messages use the entityName argument.
						_eServer.Data.SetMappedFieldName(moduleVersion.MVGName, wmfm.WMFM.enterpriseEntityName, wmfm.WMFM.enterpriseFieldName, 
							wmfm.WMFM.moduleVersionEntityName, wmfm.WMFM.moduleVersionFieldName);
						if (_eServer.Data.LastServerCallError != null)
						{
							_lStruct.Description = "Field Mapping for Module: " + moduleVersion.MVGName + 
								" Entity: " + entityName + " - was not added!\n\n Error: " + _eServer.Data.LastServerCallErrorMsg;
							WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Info);
						}
					}
					catch (Exception exc)
					{
						WriteLog(exc);
					}
				}
				else
				{
					_lStruct.Description = "Field Mapping: " + wmfm.WMFM.enterpriseFieldName.Trim() + 
						" for Entity: " + entityName + 
						" - already exists!";
					WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Info);
				}
			}
			// Closes FieldMapping and leaves the reader on the Entity end tag for
			// AddEntityMapping.
			xReader.ReadEndElement();
		}

		#endregion

		#region Helper Methods

		// Prospect Pages //

		public WmMyProspectPageSessionService PPSS
		{
			get
			{
				// Created on first use with the server's prospect-page URL and network
				// credentials. PreAuthenticate sends credentials with the first request, and the
				// 600000 ms timeout allows 10 minutes per call.
				if (_PPSS == null)
				{
					this._PPSS = new WmMyProspectPageSessionService();
					this._PPSS.Url = _eServer.ProspectPagesURL;
					this._PPSS.Credentials = _eServer.NetworkCredentials;
					this._PPSS.PreAuthenticate = true;
					this._PPSS.Timeout = 600000;
				}
				return this._PPSS;
			}
		}

		public string ExportProspectPages()
		{
			try
			{
				// Returns the server's export string, or null after logging any failure. The
				// caller then writes nothing into the element.
				return PPSS.exportPages();
			}
			catch (Exception exc)
			{
				CDiagnostics.WriteLine("ExportProspectPages", exc.Message, CDiagnostics.DiagnosticLevel.Error);
				this.WriteLog(exc);
			}
			return null;
		}

		public bool ImportProspectPages(string importXML)
		{
			try
			{
				// Returns true on success. Any failure goes on to the caller.
				PPSS.importPages(importXML);
			}
			catch (Exception exc)
			{
				throw exc;
			}
			return true;
		}

		private static XmlSerializer PPSerializer()
		{
			XmlSerializer ppSerializer = null;
			if (ppSerializer == null)
			{
				// Builds a serializer for Page arrays. XmlSerializer names the root ArrayOfPage by
				// default.
				ppSerializer = new XmlSerializer(typeof(WebServices.WmMyProspectPage.Page[]));
			}
			return ppSerializer;

		}

		// Remote AutoDownloads //

		public WmRemoteAutoDownloadSessionService RADSS
		{
			get
			{
				// Built like PPSS, but from the remote auto-download URL.
				if (this._RADSS == null)
				{
					this._RADSS = new WmRemoteAutoDownloadSessionService();
					this._RADSS.Url = _eServer.RemoteAutoDownloadURL;
					this._RADSS.Credentials = _eServer.NetworkCredentials;
					this._RADSS.PreAuthenticate = true;
					this._RADSS.Timeout = 600000;
				}
				return this._RADSS;
			}
		}

		private static XmlSerializer RADSerializer()
		{
			XmlSerializer radSerializer = null;
			if (radSerializer == null)
			{
				// Serializer for arrays of RemoteAutoDownload, used for both export and import of
				// that section.
				radSerializer = new XmlSerializer(typeof(WebServices.WmRemoteAutoDownload.RemoteAutoDownload[]));
			}
			return radSerializer;
		}

		// Group Level Access Settings //

		public GroupLevelAccessManagerRemoteService GLAMRS
		{
			get
			{
				// Built like the other proxies, with its own URL and a shorter timeout.
				if (this._GLAMRS == null)
				{
					this._GLAMRS = new GroupLevelAccessManagerRemoteService();
					this._GLAMRS.Url = _eServer.GroupLevelAccessURL;
					this._GLAMRS.Timeout = 300000;	// 5 Minutes
					this._GLAMRS.Credentials = this._eServer.NetworkCredentials;
					this._GLAMRS.PreAuthenticate = true;
				}
				return this._GLAMRS;
			}
		}

		private static XmlSerializer GLASerializer()
		{
			XmlSerializer glaSerializer = null;
			if (glaSerializer == null)
			{
				// Serializer for GroupLevelAccess arrays, used in both directions.
				glaSerializer = new XmlSerializer(typeof(WebServices.GroupLevelAccess.GroupLevelAccess[]));
			}
			return glaSerializer;
		}

		// Report Definitions //

		public WmReportDefinitionSessionService RDSS
		{
			get
			{
				// A single proxy serves report definitions, folders and schedules.
				if (this._RDSS == null)
				{
					this._RDSS = new WmReportDefinitionSessionService();
					this._RDSS.Url = _eServer.ReportDefinitionsURL;
					this._RDSS.Credentials = _eServer.NetworkCredentials;
					this._RDSS.PreAuthenticate = true;
					this._RDSS.Timeout = 600000;
				}
				return this._RDSS;
			}
		}

		public WebServices.WmReportDefinition.WmReportDefValue[] ExportReportDefinitions()
		{
			try
			{
				// Returns all report definitions, or null after logging a failure.
				return RDSS.getAllReportDefs();
			}
			catch (Exception exc)
			{
				CDiagnostics.WriteLine("GetExportXML", exc.Message, CDiagnostics.DiagnosticLevel.Error);
				WriteLog(exc);
			}
			return null;
		}

		public bool ImportReportDefinitions(WebServices.WmReportDefinition.WmReportDefValue[] ReportDefs)
		{
			try
			{
				// Creates the given definitions in one call. It returns true on success, and a
				// failure reaches the caller.
				RDSS.createAllRepDefs(ReportDefs);
			}
			catch (Exception exc)
			{
				throw exc;
			}
			return true;
		}

		// Folders //

		public WebServices.WmReportDefinition.Folder[] ExportFolders()
		{
			try
			{
				// Returns all folders, or null after logging a failure.
				return RDSS.getAllFolders();
			}
			catch (Exception exc)
			{
				CDiagnostics.WriteLine("ExportFolders", exc.Message, CDiagnostics.DiagnosticLevel.Error);
				WriteLog(exc);
			}
			return null;
		}

		public bool ImportFolders(WebServices.WmReportDefinition.Folder[] FolderDefs)
		{
			try
			{
				// Creates the given folders in one call. A failure reaches the caller.
				RDSS.createAllFolders(FolderDefs);
			}
			catch (Exception exc)
			{
				throw exc;
			}
			return true;
		}
		// Schedules //

		public WebServices.WmReportDefinition.WmScheduleValue[] ExportSchedules()
		{
			try
			{
				// Returns all schedules, or null after logging a failure.
				return RDSS.getAllSchedules();
			}
			catch (Exception exc)
			{
				CDiagnostics.WriteLine("GetScheduleXML", exc.Message, CDiagnostics.DiagnosticLevel.Error);
				WriteLog(exc);
			}
			return null;
		}

		public bool ImportSchedules(WebServices.WmReportDefinition.WmScheduleValue[] ScheduleDefs)
		{
			try
			{
				// Creates the given schedules in one call. A failure reaches the caller.
				RDSS.createAllSchedules(ScheduleDefs);
			}
			catch (Exception exc)
			{
				throw exc;
			}
			return true;
		}
		// Serializers //
		private static XmlSerializer ReportDefinitionSerializer()
		{
			XmlSerializer reportDefinitionSerializer = null;
			if (reportDefinitionSerializer == null)
			{
				#region Attribute Overrides
				// The busyHour member of WmReportDefValue can hold either WmRemoteStoredBH or
				// WmNonStoredBH. Listing both types in an override lets the serializer write and
				// read each one under its own element name. Import and export both call this
				// method, so the file reads back.
				XmlAttributeOverrides bsOverrides = new XmlAttributeOverrides();
			
				XmlAttributes repDefOver = new XmlAttributes();
				repDefOver.XmlElements.Add(new XmlElementAttribute(typeof(WebServices.WmReportDefinition.WmRemoteStoredBH)));
				repDefOver.XmlElements.Add(new XmlElementAttribute(typeof(WebServices.WmReportDefinition.WmNonStoredBH)));
			
				bsOverrides.Add(typeof(WebServices.WmReportDefinition.WmReportDefValue), "busyHour", repDefOver);

				reportDefinitionSerializer = new XmlSerializer(typeof(WebServices.WmReportDefinition.WmReportDefValue[]), bsOverrides);

				#endregion Attribute Overrides
			}
			return reportDefinitionSerializer;
		}

		private static XmlSerializer FolderSerializer()
		{
			XmlSerializer folderSerializer = null;
			if (folderSerializer == null)
			{
				// Serializer for Folder arrays, shared by the folder export and import.
				folderSerializer = new XmlSerializer(typeof(WebServices.WmReportDefinition.Folder[]));
			}
			return folderSerializer;
		}

		private static XmlSerializer ReportResultsSerializer()
		{
			XmlSerializer reportResultsSerializer = null;
			return reportResultsSerializer;
		}

		private static XmlSerializer ScheduleSerializer()
		{
			XmlSerializer scheduleSerializer = null;
			if (scheduleSerializer == null)
			{
				// Serializer for WmScheduleValue arrays, shared by the schedule export and import.
				scheduleSerializer = new XmlSerializer(typeof(WebServices.WmReportDefinition.WmScheduleValue[]));
			}
			return scheduleSerializer;
		}

		private bool IsModuleDSAvailable(string dsName, TransmitStruct tStruct, string SubTitle)
		{
			// Waits for a datasource's dictionary import to finish before definitions that depend
			// on it are sent. Each pass asks whether the datasource is created and whether it is
			// active. The wait stops when it is created, inactive, missing, or a server error
			// occurs; otherwise it sleeps 10 seconds. The result is true only when the datasource
			// is created, active and error-free. Any other outcome removes it from SelectedDS and
			// logs an error. An abort returns false without that removal.
			bool isCreated = false;
			bool isActive = true;
			bool rdssError = false;

			_tArgs.Description = "Test Datasource:( " + dsName + " ) - if created and Active.";
			_tArgs.SubTitle = "Check for Module DS Availability";
			OnProgressStatus(_tArgs);
			// Converting Now to a string and back drops fractions of a second. The timing below
			// only compares against whole minutes.
			DateTime startTime = DateTime.Parse(System.DateTime.Now.ToString());
			while(!isCreated && isActive != false)
			{

				_tArgs.SubTitle = SubTitle;
				_tArgs.Description = "Datasource:( " + dsName + " ) \nWaiting for Dictionary Import to finish.\nPlease Wait.";
				OnProgressStatus(_tArgs);

				isCreated = 	_eServer.Data.IsDataSourceCreated(dsName);
				if (_eServer.DatasourceData.LastServerCallError != null)
				{
					rdssError = true;
					this.WriteLog(_eServer.DatasourceData.LastServerCallError);
				}

				CDatasources aCMVDS = _eServer.DatasourceData.GetDatasources();
				if (_eServer.DatasourceData.LastServerCallError != null)
				{
					rdssError = true;
					WriteLog(_eServer.DatasourceData.LastServerCallError);
				}

				// A datasource missing from the list counts as inactive, which ends the wait.
				CDatasource aDS = aCMVDS[dsName];
				isActive = (aDS != null) ? aCMVDS[dsName].WmDSV.active : false;

				if(isCreated || isActive == false || rdssError == true)
					break;

				if (callback.IsAborting)
					return false;

				// Polls every 10 seconds. The abort is checked on both sides of the sleep, so a
				// cancel takes effect within one interval.
				Thread.Sleep(10000);

				if (callback.IsAborting)
					return false;

				// Test for 10 minutes in the loop and prompt user
				// to continue or move on to next datasource.
				DateTime loopTime  = DateTime.Parse(System.DateTime.Now.ToString());
				TimeSpan dTime = loopTime.Subtract(startTime);
				// After more than 10 minutes, the user is asked whether to give up. Yes drops the
				// datasource. No restarts the 10-minute window.
				if(dTime.TotalMinutes >10)
				{
					string msg = "Dictionary Import for: [" + dsName + "] Datasource\nhas exceeded time limit (10 minutes).\nDo you wish to skip import process for this datasource?";
					DialogResult dlgResult = MessageBox.Show(msg, "Import Wizard", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if(dlgResult == DialogResult.Yes)
					{
						// if user wishes to stop waiting then we'll drop
						// the import of the entire datasource.
						isCreated = false;
						isActive = false;
						rdssError = true;
						break;
					}
					startTime = DateTime.Parse(System.DateTime.Now.ToString());
				}
			}

			if (callback.IsAborting)
				return false;

			_tArgs.Description = "Processing Definitions for: " + dsName + " Datasource.";
			_tArgs.SubTitle = SubTitle;
			OnProgressStatus(_tArgs);

			// True requires all three conditions. A datasource that was created but then found
			// inactive, or that hit a server error, is still removed.
			if (isCreated)
			{
				if ((isActive) && (rdssError == false))
				{
					return true;
				}
			}

			this.ImportDSRemove(dsName, tStruct);
			_lStruct.Description = "DataSource: (" + dsName + ") - Not Active or is Not present on Server or Skipped by User.  Excluding from Import";
			WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Error);

			return false;
		}

		private void DefineImportedEntities(ArrayList wmeec)
		{
			// For each imported entity that exists on the server, looked up by name, the server's
			// entity is marked as defined. Entities that are missing are passed over, and errors
			// are logged per entity without stopping the loop.
			for (int i = 0; i < wmeec.Count; i++)
			{
				try
				{
					CWMEnterpriseEntity cwme = wmeec[i] as CWMEnterpriseEntity;
					CWMEnterpriseEntity cwme2 = _eServer.Data.GetEntityByName(cwme.Name);
					if (cwme2 != null)
					{
						cwme2.IsDefined = true;
					}
				}
				catch (Exception exc)
				{
					WriteLog(exc);
				}
			}
		}

		private void ExportEntitiesAndFields(TreeNodeCollection tn, XmlTextWriter xWriter)
		{
			// Depth-first walk. Each node writes an Entity element with its data and a Fields
			// list, closes it, then recurses into its child nodes, so children follow as siblings.
			// A node whose Tag is not an entity throws at the Name access; the exception is logged
			// and that node's children are not visited.
			for (int i = 0; i < tn.Count; i++)
			{
				try
				{
					object o = tn[i].Tag;
					CWMEnterpriseEntity cwme = o as CWMEnterpriseEntity;
					_tArgs.Description = "\nProcessing Entity: ( " + cwme.Name + " )";
					OnProgressStatus(_tArgs);
					xWriter.WriteStartElement("Entity");
					cwme.Serialize(xWriter);
					xWriter.WriteStartElement("Fields");
					foreach (CWMEnterpriseField wmef in _eServer.Data.GetFields(cwme.Name).Values)
					{
						_tArgs.Description = "Processing Entity:( " + cwme.Name + " )\n"+
							"           Fields:( " + wmef.Name + " )";
						OnProgressStatus(_tArgs);
						wmef.Serialize(xWriter);
					}
					xWriter.WriteEndElement();
					xWriter.WriteEndElement();
					// if node has sub nodes, process them
					if(tn[i].Nodes.Count > 0)
						ExportEntitiesAndFields(tn[i].Nodes, xWriter);
				}
				catch (Exception exc)
				{
					WriteLog(exc);
				}
			}
		}
		#endregion

		#region Static Methods

		public static int GetPercentage(int AmtGiven, int TotalAmt)
		{
			// Rounds AmtGiven/TotalAmt to a whole percent with Convert.ToInt32, which rounds
			// halves to even. For example, 3 of 17 is 17.6 and gives 18, and 1 of 8 is 12.5 and
			// gives 12. A negative result returns TotalAmt instead.
			double dPercent =  ((double) AmtGiven / (double) TotalAmt);
			int displayPercent = System.Convert.ToInt32(dPercent * 100.0);
			if (displayPercent < 0)
				return TotalAmt;

			return displayPercent;
		}

		public static bool ImportDS(string IDSName, TransmitStruct tStruct)
		{
			// Linear, case-sensitive name match against the selected datasources. Null entries are
			// ignored, and an empty selection gives false.
			bool eDS = false;
			for (int i = 0; i < tStruct.SelectedDS.Length; i++)
			{
				CDatasource cDS = tStruct.SelectedDS[i];
				if(cDS != null && IDSName == cDS.Name)
				{
					eDS = true;
					break;
				}
			}
			return eDS;
		}

		public static CDatasource GetImportDSByName(string IDSName, TransmitStruct tStruct)
		{
			// Returns the first selected datasource with that exact name, or null.
			for (int i = 0; i < tStruct.SelectedDS.Length; i++)
			{
				CDatasource cDS = tStruct.SelectedDS[i];
				if(cDS != null && IDSName == cDS.Name)
				{
					return cDS;
				}
			}
			return null;
		}

		public void ImportDSRemove(string IDSName, TransmitStruct tStruct)
		{
			// Replaces SelectedDS with a new array that lacks every entry of that name and any
			// null entries. TransmitStruct is a class, so every section holding the same object
			// sees the shorter list.
			ArrayList arDS = new ArrayList(tStruct.SelectedDS.Length);
			for (int i = 0; i < tStruct.SelectedDS.Length; i++)
			{
				CDatasource cDS = tStruct.SelectedDS[i];
				if(cDS != null && IDSName != cDS.Name)
				{
					arDS.Add(tStruct.SelectedDS[i]);
				}
			}
			tStruct.SelectedDS = (CDatasource[])arDS.ToArray(typeof(CDatasource));
		}

		#endregion

		#region Callbacks and Channel Events

		// Display progress to progress bar
		private void OnProgressStatus(CTransmitProgressEventArgs eArgs)
		{
			// Shows SubTitle above Description and moves the bar to ProcessedCount. It uses
			// callback, so it works only after a worker has set that field.
			string text = eArgs.SubTitle + "\n" + eArgs.Description;
			callback.SetText(text);
			callback.StepTo(eArgs.ProcessedCount);	
		}

		/// <summary>
		/// Log fields for WriteLog. WriteLog formats only Method and Description into the output
		/// line.
		/// </summary>
		public struct LogStruct
		{
			public string	Method;
			public string	Source;
			public string	Description;
		}

		// Display transmition complete message
		private void CompleteMessage(Constants.TransmitType TType)
		{
			// Summarises the log counts at the current diagnostic level. At Notice it reports
			// diagnostics, warnings and errors; at Info, warnings and errors; at any other level,
			// only whether errors occurred. The title and message prefix are the transfer type's
			// enum name.
			string typeMessage = "Process completed with no Errors.";
			if(CDiagnostics.Level == CDiagnostics.DiagnosticLevel.Notice)
			{
				if(CLogging.DiagnosticCount > 0 || CLogging.WarningCount >0 || CLogging.ErrorCount >0)
				{
					typeMessage = string.Format("Process Completed with Errors:\n     Diagnostics: ({0}),     Warnings   : ({1}),      Errors     : ({2})", CLogging.DiagnosticCount, CLogging.WarningCount, CLogging.ErrorCount);
					typeMessage +="\n\nPlease check the log file.";
				}
			}
			else if(CDiagnostics.Level == CDiagnostics.DiagnosticLevel.Info)
			{
				if(CLogging.WarningCount >0 || CLogging.ErrorCount >0)
				{
					typeMessage = string.Format("Process Completed with Errors:\n     Warnings   : ({0}),      Errors     : ({1})", CLogging.WarningCount, CLogging.ErrorCount);
					typeMessage +="\n\nPlease check the log file.";
				}
			}
			else
			{
				if(CLogging.ErrorCount > 0)
				{
					typeMessage = "Process completed with Errors.\n\nPlease check the log file.";
				}
			}
			MessageBox.Show(TType + " " + typeMessage, TType.ToString() , MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		#endregion

		#region Log handling

		public bool WriteLog(LogStruct eStruct, CDiagnostics.DiagnosticLevel LogType)
		{
			// Pads Method to 22 characters so that descriptions line up. For example,
			// "DoUDCImport" (11 characters) gains 11 spaces, and longer names are not cut. It
			// returns true in every case.
			char	padChar = Convert.ToChar(" ");
			const	int padInt = 22;
			string	outputText = string.Empty;
			outputText = " Method: " + eStruct.Method.PadRight(padInt, padChar) + " - Description: " 
				+ eStruct.Description;
			CLogging.WriteLog(LogFile, outputText, LogType);
			return true;
		}

		public bool WriteLog(Exception objException)
		{
			// Builds one line from the throwing method, the source, the message with RMI text
			// stripped, the inner message and the stack trace. When the message key means
			// system-defined, no report definitions, duplicate object or an LDAP validation, that
			// line is not written; the current _lStruct is logged at Info level instead. Other
			// messages go out at Error level, or at Notice level when the message mentions the
			// AXIS engine.
			string		outputError = string.Empty;
			string		tempError = objException.Message;
			string		method = (objException.TargetSite == null) ? "" : objException.TargetSite.Name.Trim();
			int			indx = 0;

			string ie = "";
			if (objException.InnerException != null)
			{
				ie = "\nInnerException: " + objException.InnerException.Message;
			}

			outputError = " Method: " + method + " Source: " + objException.Source.ToString().Trim() + 
				" Error: " + Constants.StripRMIFromMessage(objException.Message.ToString().Trim()) + 
				ie + 
				" Stack Trace: " + objException.StackTrace.ToString().Trim();

			string msgeKey = Constants.GetMessageErrorKey(objException.Message.ToString().Trim());
			if ((Constants.MessageIsSystemDefined(msgeKey)) ||
				(Constants.MessageNoReporDefinitions(msgeKey)) ||
				(Constants.MessageIsDuplicateObject(msgeKey)) ||
				(Constants.MessageLDAPValidations(msgeKey)))
			{
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Info);
			}
			else
			{
				indx = tempError.IndexOf("AXIS engine");
				if (indx == -1)
					CLogging.WriteLog(LogFile, outputError, CDiagnostics.DiagnosticLevel.Error);
				else
					CLogging.WriteLog(LogFile, outputError, CDiagnostics.DiagnosticLevel.Notice);
			}

			return true;
		}

		private void securityData_TransmitError(object sender, CTransmitErrorEventArgs e)
		{
			// Turns an error raised by the security layer into a log entry, using the shared
			// _lStruct with the reporting module as Method. It overwrites Source, Method and
			// Description for whatever logs next.
			string method = (e.ErrorException.TargetSite == null) ? "" : e.ErrorException.TargetSite.Name.Trim();

			string ie = "";
			if (e.ErrorException.InnerException != null)
			{
				ie = "\nInnerException: " + e.ErrorException.InnerException.Message;
			}

			_lStruct.Source = e.ErrorException.Source.ToString().Trim() + " - " + method;
			_lStruct.Method = e.Module;
			_lStruct.Description = "Error - " + Constants.StripRMIFromMessage(e.ErrorException.Message) +
				ie;

			string msgeKey = Constants.GetMessageErrorKey(e.ErrorException.Message);
			// The same message keys as in WriteLog(Exception) are logged at Info level. All other
			// errors are logged at Error level.
			if ((Constants.MessageIsSystemDefined(msgeKey)) ||
				(Constants.MessageNoReporDefinitions(msgeKey)) ||
				(Constants.MessageIsDuplicateObject(msgeKey)) ||
				(Constants.MessageLDAPValidations(msgeKey)))
			{
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Info);
			}
			else
			{
				WriteLog(_lStruct, CDiagnostics.DiagnosticLevel.Error);
			}
		}
		
		private void SecurityData_ProgressStatus(object sender, CTransmitProgressEventArgs e)
		{
			// Reported progress above 100 is capped at 99 before it is shown.
			if (e.ProcessedCount > 100)
			{
				e.ProcessedCount = 99;
			}
			OnProgressStatus(e);
		}

		#endregion

		public enum eSeverity
		{	Information = 0,
			Warning = 1,
			Error = 2	}

		public class TransmitStruct
		{
			/// <summary>
			/// Filled by DoServersImport. It is a new table each time that section is imported.
			/// </summary>
			public Hashtable	ServersImported;
			/// <summary>
			/// Datasources chosen for import. ImportDS checks membership, and ImportDSRemove
			/// shrinks the array when a datasource fails or times out.
			/// </summary>
			public CDatasource[]	SelectedDS;
			/// <summary>
			/// Gates the servers, roles, groups and users sections.
			/// </summary>
			public bool		IncludeUserAccounts;
			/// <summary>
			/// Gates the datasources section and also group-level access.
			/// </summary>
			public bool		IncludeDataSources;
			public bool		IncludeUserPreferences = false;
			public bool		IncludeEntities;
			/// <summary>
			/// Read only when the entity section is imported. When false, an entity's Fields
			/// element is skipped.
			/// </summary>
			public bool		IncludeFields;
			/// <summary>
			/// Controls the Mapping section and whether entity definition waits until mappings are
			/// imported.
			/// </summary>
			public bool		IncludeEquivalencies;
			public bool		IncludeRptDefinitions;
			public bool		IncludeRptResults = false;
			public bool		IncludeSchedules;
			public bool		IncludeProspectPages = false;
			/// <summary>
			/// Controls the Instances section and, when false, lets entities be defined right after
			/// their fields.
			/// </summary>
			public bool		IncludeEntityData;
			public bool		IncludeFolders;
			public bool		IncludeRemoteAutoDownload;
			public bool		IncludeUDCs;
		}
		private enum SerializationType
		{
			/// <summary>
			/// None marks the setting as not yet read; ExportSerializationType replaces it on first
			/// use.
			/// </summary>
			None, Local, Server
		}
	}
}
