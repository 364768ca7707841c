/*
 * Moves administration data between a server and an XML file in both directions, doing the work on
 * a thread-pool thread while a modal progress window blocks the caller. StartImport and
 * StartExport store options and file paths in fields, queue DoImportProcess or DoExportProcess,
 * and return the completion flag once the dialog closes. Export writes one child element per
 * section under an AdminTool root. Import walks the root's children in file order and passes each
 * to a Do...Import method chosen by element name, and each of those methods must leave the reader
 * on the next sibling. Progress text, the shared log record and the selected-datasource list live
 * in fields that every section updates, so sections run strictly one after another.
 */
using System;

using System.ComponentModel;
using System.Diagnostics;


using System.Collections;
using System.IO;

using System.Threading;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

using IxveMex.eADMIT.UtilityControls;
using IxveMex.eADMIT.Common;
using System.Windows.Forms;

namespace IxveMex.eADMIT.Editors_v1
{
	public class CTransmitData: TransmitBase
	{
		const string DATE_FORMAT = "MM/dd/YY HH:mm:ss:fffffff";
		/// <summary>
		/// Web service proxies for report definitions, prospect pages and remote auto-download. The
		/// RDSS, PPSS or RADSS property creates each one on first use, and it is then reused for
		/// the life of this object.
		/// </summary>
		WmReportDefinitionSessionService _RDSS = null;
        WmMyProspectPageSessionService _PPSS = null;
        WmRemoteAutoDownloadSessionService _RADSS = null;
		/// <summary>
		/// Shared log record. Callers set Source, Method and Description on this field and then
		/// pass it to WriteLog, so a value left by one step carries into the next log line unless
		/// it is reset. Because it is a struct field, member assignments change it in place.
		/// </summary>
		LogStruct m_lStruct;
		string m_logFile = null;
		/// <summary>
		/// Progress arguments reused by every section. StartImport and DoExportProcess each create
		/// a fresh one, and each section overwrites ProcessedCount, SubTitle and Description before
		/// calling OnProgressStatus.
		/// </summary>
		CTransmitProgressEventArgs m_tArgs = null;
		/// <summary>
		/// Section counter and total for the overall percentage. Import uses a total of 17 and
		/// export a total of 100, and each section takes the current count and post-increments it.
		/// </summary>
		int m_processTotal = 0;
		int m_processCount = 0;
		/// <summary>
		/// Set on the worker thread only when a run reaches its end. StartImport and StartExport
		/// return it after the progress dialog closes, so an aborted or failed run returns false.
		/// </summary>
		bool m_processCompleted = false;
		string m_xmlFile = null;
		CEServer m_eServer = null;
		/// <summary>
		/// Import options for the current run. It is a class instance shared with the caller, so
		/// selection changes made by ImportDSRemove are visible to the caller and to every later
		/// section.
		/// </summary>
		TransmitStruct tStruct;
		/// <summary>
		/// The progress window, seen through IProgressCallback. The worker sets it at the start of
		/// each run, and OnProgressStatus and all abort checks use it, so none of them may run
		/// before a worker has started.
		/// </summary>
		IProgressCallback callback = null;
		readonly String _className = typeof(CTransmitData).Name;

	    /// <summary>
	    /// None marks the cached setting as not yet read; Local and Server select how prospect
	    /// pages are exported.
	    /// </summary>
	    enum SerializationType
	    {
	        None = 0,
            Local,
            Server
	    }

		SerializationType _exportSerializationType = SerializationType.None;

	    /// <summary>
	    /// Entities read in the entities section whose IsDefined flag was set in the file.
	    /// DefineImportedEntities marks them defined later, at a point that depends on which other
	    /// sections are included.
	    /// </summary>
	    ArrayList m_arwmeeDI = null;
		/// <summary>
		/// Subscribes to the security data's error and progress events, so roles, groups and users
		/// handled by SecurityData during a run log their errors and move the progress window
		/// through this object.
		/// </summary>
		public CTransmitData(CEServer eServer)
		{
			m_eServer = eServer;
			eServer.SecurityData.TransmitError += new CSecurity.TransmitErrorHandler(securityData_TransmitError);
			eServer.SecurityData.ProgressStatus += new CSecurity.ProgressStatusHandler(SecurityData_ProgressStatus);

		}
		/// <summary>
		/// The value is stored before the existence check, so a missing path throws
		/// FileNotFoundException but still stays the stored path.
		/// </summary>
		public string XmlFile
		{
			get{return m_xmlFile;}
			set
			{
				m_xmlFile = value;
				FileInfo fInfo = new FileInfo(m_xmlFile);
				if(fInfo.Exists != true)
				{
					throw new FileNotFoundException();
				}
			}
		}
		/// <summary>
		/// Creates an empty file when the path does not exist yet and closes the stream at once, so
		/// the path points to an existing file before any log line is written.
		/// </summary>
		public string LogFile
		{
			get{return m_logFile;}
			set
			{
				m_logFile = value;
				FileInfo fInfo = new FileInfo(m_logFile);
				if(fInfo.Exists != true)
				{
					fInfo.Create().Close();
				}
				fInfo = null;
			}
		}
		/// <summary>
		/// Reads the ExportSerialization app setting on first access and parses it
		/// case-insensitively, so "server" yields Server. A missing setting or an unrecognized name
		/// makes Enum.Parse throw, and the catch falls back to Local. The parsed value is cached,
		/// except that a setting of "None" leaves the sentinel in place, so the setting is read
		/// again on every access.
		/// </summary>
		SerializationType ExportSerializationType
		{
			get
			{
                if (_exportSerializationType == SerializationType.None)
                {
                    string s = System.Configuration.ConfigurationSettings.AppSettings["ExportSerialization"];
                    try
                    {
                        _exportSerializationType = (SerializationType)Enum.Parse(typeof(SerializationType), s, true);
                    }
                    catch
                    {
                        _exportSerializationType = SerializationType.Local;
                    }
                }
                return _exportSerializationType;
			}
		}
		/// <summary>
		/// Scans the file for the first element named Datasources and deserializes each of its
		/// children into a CDatasource. Entries are keyed by name with case-insensitive hashing and
		/// comparison, so "Sales" and "SALES" map to one key. No server call is made. Any exception
		/// while reading or adding is logged and null is returned. A file with no Datasources
		/// element yields an empty collection.
		/// </summary>
		public CDatasources GetImportDataSources(string fileName)
		{
			CDatasources dss = null;
			try
			{
				dss = new CDatasources(new CaseInsensitiveHashCodeProvider(), new CaseInsensitiveComparer());
				XmlTextReader reader = new XmlTextReader (fileName);
				reader.WhitespaceHandling = WhitespaceHandling.None;
				reader.MoveToContent();
				while(reader.Read())
				{
					if (reader.Name == "Datasources")
					{	
						reader.Read();
						// Each Deserialize call must consume exactly one child element; the loop
						// ends when the reader reaches the closing Datasources tag.
						while(reader.NodeType != XmlNodeType.EndElement)
						{
							CDatasource ds = new CDatasource();
							ds.Deserialize(reader);
							dss.Add(ds.Name, ds);
						}
						// Only the first Datasources element is read; the rest of the file is not
						// scanned.
						break;
					}
				}
				reader.Close();
				return dss;
			}
			catch(Exception ex)
			{
				WriteLog(ex);
			}
			return null;
		}
		/// <summary>
		/// Sets the log path, creating the file if needed, and then the input path. A missing input
		/// file throws FileNotFoundException before the cache, counters or options are touched. The
		/// method then resets the counters and log counts, stores the options, queues
		/// DoImportProcess with the progress window as its state, and blocks in ShowDialog. The
		/// returned flag is whatever the worker had set by the time the dialog closed.
		/// </summary>
		public bool StartImport(string LogFile, string ImportFile, TransmitStruct TransStruct)
		{
            this.LogFile = LogFile;
			XmlFile = ImportFile;

			m_eServer.DatasourceData.ClearCache();
			m_processCompleted = false;

			m_tArgs = new CTransmitProgressEventArgs(this, "Import EA Information", "Import Data Information", "Importing Data Information", 1, 100);

			m_lStruct = new LogStruct();
			m_processCount = 1;
			// Overall import progress is m_processCount out of 17; the first section reports
			// GetPercentage(1, 17), which is 6.
			m_processTotal = 17;
			// Log counts are reset so that CompleteMessage reports only what this run logged.
			CLogging.ResetCounts();

			tStruct = TransStruct;

						
			ProgressWindow pWin = new ProgressWindow();
			pWin.Text = "Import Process";

			// The work runs on a pool thread while ShowDialog holds the calling thread. The window
			// is passed as the work item's state and then used as the progress callback.
			ThreadPool.QueueUserWorkItem(DoImportProcess, pWin);
			
			pWin.ShowDialog();

			return m_processCompleted;

		}
		
		/// <summary>
		/// Reads the root element's children in file order and dispatches each by name. Every
		/// handler must leave the reader on the next sibling or on the root's closing tag, because
		/// the loop ends when it meets an end element. IsAborting is checked after each section.
		/// Thread abort and interrupt are swallowed and other exceptions are logged. On every path
		/// the finally block calls End, and only a run that reaches the end sets
		/// m_processCompleted.
		/// </summary>
		void DoImportProcess(Object status)
		{
			try
			{
			    callback = status as IProgressCallback;
			    callback.Begin(0, 100);
			    callback.Increment(1);

			    m_lStruct.Source = "StartImport";
			    m_lStruct.Method = "Import Data Information";
			    m_lStruct.Description = "Import Data Information   -   Time: " + DateTime.Now;
			    WriteLog(m_lStruct, CDiagnostics.DiagnosticLevel.Debug);

			    m_lStruct.Source = "DoImportProcess";
			    m_lStruct.Method = "DoImportProcess";
			    m_lStruct.Description = "Input File: " + XmlFile;
			    WriteLog(m_lStruct, CDiagnostics.DiagnosticLevel.Debug);

			    XmlTextReader reader = new XmlTextReader(XmlFile);
			    reader.WhitespaceHandling = WhitespaceHandling.None;
			    // MoveToContent lands on the root element and Read steps to its first child, so
			    // the root's attributes, such as the Version written by export, are not read here.
			    reader.MoveToContent();
			    reader.Read();
			    while (reader.NodeType != XmlNodeType.EndElement)
			    {
			        // Sections are handled in the order they appear. Export writes Datasources
			        // first and Entities before Mapping, so later sections see the datasources
			        // dropped from the selection and the entity list collected for deferred
			        // definition.
			        switch (reader.Name)
			        {
			            // Import Datasource Information
			            case "Datasources":
			                DoDataSourceImport(tStruct, reader);
			                break;
			            case "Entities":
			                // Entities, NominatedUDCs, Mapping and Instances are skipped whole on
			                // a non-enterprise server, without advancing the section counter.
			                if (!m_eServer.Data.IsEnterpriseServer)
			                {
			                    reader.Skip();
			                    break;
			                }
			                DoEntityFieldsImport(tStruct, reader);
			                break;
			            case "Folders":
			                DoFoldersImport(tStruct, reader);
			                break;
			            case "NominatedUDCs":
			                if (!m_eServer.Data.IsEnterpriseServer)
			                {
			                    reader.Skip();
			                    break;
			                }
			                DoUDCImport(tStruct, reader);
			                break;
			            case "Mapping":
			                if (!m_eServer.Data.IsEnterpriseServer)
			                {
			                    reader.Skip();
			                    break;
			                }
			                DoEquivalenciesImport(tStruct, reader);
			                break;
			            case "Roles":
			                DoRolesImport(tStruct, reader);
			                break;
			            case "Groups":
			                DoGroupsImport(tStruct, reader);
			                break;
			            case "Servers":
			                DoServersImport(tStruct, reader);
			                break;
			            case "Users":
			                DoUserAccountImport(tStruct, reader);
			                break;
			            case "Instances":
			                if (!m_eServer.Data.IsEnterpriseServer)
			                {
			                    reader.Skip();
			                    break;
			                }
			                DoInstanceDataImport(tStruct, reader);
			                break;
			            case "ReportDefinitions":
			                DoReportDefImport(tStruct, reader);
			                break;
			            case "ReportResults":
			                DoReportResultsImport(tStruct, reader);
			                break;
			            case "Schedules":
			                DoScheduleDefImport(tStruct, reader);
			                break;
			            case "ProspectPages":
			                DoProspectPagesImport(tStruct, reader);
			                break;
			            case "RemoteAutoDownload":
			                DoRemoteAutoDownloadImport(tStruct, reader);
			                break;
			            // An unknown tag is logged and the reader moves on by a single node with
			            // Read.
			            default:
			                m_lStruct.Description = "Encountered Unknown Tag" + reader.Name;
			                m_lStruct.Method = "Read Nodes";
			                WriteLog(m_lStruct, CDiagnostics.DiagnosticLevel.Error);
			                reader.Read();
			                break;

			        }
			        // Checked between sections. A handler that returns early on abort leaves the
			        // reader inside its section, and this break stops reading before the
			        // dispatcher would look at that position.
			        if (this.callback.IsAborting)
			            break;
			    }
			    reader.Close();

			    m_lStruct.Description = "Import Process Completed";
			    m_lStruct.Source = "StartImport";
			    m_lStruct.Method = "Import Data Information  - Time: " + DateTime.Now;
			    WriteLog(m_lStruct, CDiagnostics.DiagnosticLevel.Debug);

			    // GetPercentage(17, 17) is 100, so the bar is shown full on completion however
			    // many sections the file had.
			    m_tArgs.ProcessedCount = GetPercentage(m_processTotal, m_processTotal);
			    m_tArgs.SubTitle = "Import Done";
			    m_tArgs.Description = "Import Process Completed";
			    OnProgressStatus(m_tArgs);

			    // CompleteMessage blocks until the user dismisses its box; only then is the flag
			    // set, and End is called in the finally block.
			    CompleteMessage(Common.Constants.TransmitType.Import);
			    m_processCompleted = true;
			}
			catch (ThreadAbortException)
			{
			}
			catch (ThreadInterruptedException)
			{
			}
			catch (Exception ex)
			{
			    WriteLog(ex);
			}
            finally
            {
                // End runs on every exit path, including abort and logged failures. The null check
                // covers a failure before the callback was assigned.
                if (this.callback != null)
                    this.callback.End();
            }
		}
		/// <summary>
		/// For each non-local datasource in the file that is also selected, creates it globally
		/// when the cache lacks it, then configures it on the enterprise server if it is not
		/// configured there yet. A server error at either step removes the name from
		/// tStruct.SelectedDS, so the later UDC and report-definition sections leave that
		/// datasource out. Local datasources are read and ignored, and an unselected one is only
		/// logged.
		/// </summary>
		private void DoDataSourceImport(TransmitStruct tStruct, XmlTextReader xReader)
		{	
			// Each section advances the overall count once on entry, whether it then imports or
			// skips.
			m_tArgs.ProcessedCount = GetPercentage(m_processCount++, m_processTotal);
			m_tArgs.SubTitle = "Import Data Sources";
			m_tArgs.Title = "Import Data Sources";
			OnProgressStatus(m_tArgs);
			m_lStruct.Source = "StartImport";
			m_lStruct.Method = "DoDataSourceImport";
			// An empty element has no children to read, so it is skipped in the same way as a
			// section that was not selected.
			if(tStruct.IncludeDataSources == true 
				&& xReader.IsEmptyElement == false)
			{
				m_lStruct.Source = "StartImport";
				m_lStruct.Description = "** - Start Datasource Import Process";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
				xReader.Read();
				
				
				int swImportDS = 100, l = 0, i = 0;
				while(xReader.NodeType != XmlNodeType.EndElement)
				{
					try
					{
						CDatasource ds = new CDatasource();
						ds.Deserialize(xReader);
						if(ds.WmDSV.local == false)
						{
							// Within a section the bar cycles from 0 to 99 with the item count,
							// because GetPercentage(n, 100) is n: the 1st item shows 0 and the
							// 101st shows 0 again.
							swImportDS = l++ % 100;
							m_tArgs.ProcessedCount = GetPercentage(swImportDS, 100);
							m_tArgs.Description = "Datasource: " + ds.Name;
							OnProgressStatus(m_tArgs);

							m_lStruct.Source = "StartImport";
							m_lStruct.Description = "Import DataSource: " + ds.Name;
							WriteLog(m_lStruct, CDiagnostics.DiagnosticLevel.Diagnostic);
							CDatasource ds1 = null;
							if(ImportDS(ds.Name, tStruct))
							{
								// Creation is tried only when the cached list lacks the name. On
								// an error the datasource is dropped from the selection and the
								// loop goes on to the next child, which Deserialize has already
								// reached.
								if(m_eServer.DatasourceData.Datasouces.Contains(ds.Name) == false)
								{
									m_eServer.DatasourceData.CreateDatasourceGlobal(ds.WmDSV);
									if(m_eServer.DatasourceData.LastServerCallError != null)
									{
										WriteLog(m_eServer.DatasourceData.LastServerCallError);
										ImportDSRemove(ds.Name, tStruct);
										m_lStruct.Description = "DataSource: (" + ds.Name + ") * could not be created.  Excluding from Import";
										WriteLog(m_lStruct, CDiagnostics.DiagnosticLevel.Error);
										continue;
									}
									// The new datasource is read back from the cache; a null here
									// falls through to the not-created branch, which drops it from
									// the selection.
									ds1 = m_eServer.DatasourceData.Datasouces[ds.Name] as CDatasource;
								}
								else
								{
									m_lStruct.Description = "DataSource: (" + ds.Name + ") * Already Exists in LDAP.";
									WriteLog(m_lStruct, CDiagnostics.DiagnosticLevel.Diagnostic);
									ds1 = m_eServer.DatasourceData.Datasouces[ds.Name] as CDatasource;
								}
                            
								if(ds1 != null)
								{
									// A datasource that exists but is not yet configured on the
									// enterprise server is added there using the file's
									// definition, not the cached one.
									if(ds1.WmDSV.configuredOnEnterpriseServer == false)
									{
										m_eServer.DatasourceData.AddDatasourceToEnterprise(ds);
										if(m_eServer.DatasourceData.LastServerCallError != null)
										{
											WriteLog(m_eServer.DatasourceData.LastServerCallError);
											ImportDSRemove(ds.Name, tStruct);
											m_lStruct.Description = "DataSource: (" + ds.Name + ") * could not be Configured on Server.  Excluding from Import";
											WriteLog(m_lStruct, CDiagnostics.DiagnosticLevel.Error);
										}
									}
									else
									{
										m_lStruct.Description = "DataSource: (" + ds.Name + ") * is already Configured on Enterprise Server.";
										WriteLog(m_lStruct, CDiagnostics.DiagnosticLevel.Diagnostic);
									}
								}
								else
								{
									m_lStruct.Description = "DataSource: (" + ds.Name + ") * Not Imported - Datasource is not created.";
									WriteLog(m_lStruct, CDiagnostics.DiagnosticLevel.Diagnostic);
									ImportDSRemove(ds.Name,tStruct);
									m_lStruct.Description = "DataSource: (" + ds.Name + ") * could not be Configured on Server.  Excluding from Import";
									WriteLog(m_lStruct, CDiagnostics.DiagnosticLevel.Error);
								}
							}
							else
							{
								m_lStruct.Description = "DataSource: (" + ds.Name + ") * Not Imported - Not Selected for Import.";
								WriteLog(m_lStruct, CDiagnostics.DiagnosticLevel.Diagnostic);									
							}							
						}
					}
					catch(Exception ex)
					{
						WriteLog(ex);
					}
				}
				// Consumes the closing Datasources tag so the dispatcher sees the next section.
				xReader.ReadEndElement();

				m_lStruct.Description = "** - End Import DataSources";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
				m_tArgs.Description = "Import DataSources - Completed";
				OnProgressStatus(m_tArgs);
			}
			else
			{
				// Skip moves past the whole section, children included, onto the next sibling.
				xReader.Skip();
				m_lStruct.Method = "DoDataSourceImport";
				m_lStruct.Description = "Skip DataSources - Not Selected For Import or " + 
					"Element Is Empty";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
			}
		}
		/// <summary>
		/// Collects every server in the section into a new tStruct.ServersImported table keyed by
		/// name; nothing is sent to the server here. The section runs under the user-accounts
		/// option. A name already in the table makes Hashtable.Add throw; that is logged and the
		/// loop continues, because Deserialize has already moved the reader on.
		/// </summary>
		private void DoServersImport(TransmitStruct tStruct, XmlTextReader xReader)
		{	
			m_tArgs.ProcessedCount = GetPercentage(m_processCount++, m_processTotal);
			m_tArgs.SubTitle = "Import Server Information";
			m_tArgs.Title = "Import User Accounts Information";
			OnProgressStatus(m_tArgs);
			m_lStruct.Source = "StartImport";
			m_lStruct.Method = "DoServersImport";
			if(tStruct.IncludeUserAccounts == true 
				&& xReader.IsEmptyElement == false)
			{
				m_tArgs.SubTitle = "Import Servers";
				OnProgressStatus(m_tArgs);
				m_lStruct.Description = "** - Start User Servers Import Process";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
				xReader.Read();


				// A fresh table is created for each import, so servers left from an earlier run on
				// the same options object are discarded.
				tStruct.ServersImported = new Hashtable();
				while(xReader.NodeType != XmlNodeType.EndElement)
				{
					try
					{
						CWmServer cwms = new CWmServer();
						cwms.Deserialize(xReader);

						tStruct.ServersImported.Add(cwms.Name, cwms);
					}
					catch(Exception ex)
					{
						WriteLog(ex);
					}
				}
				xReader.ReadEndElement();
			}
			else
			{
				xReader.Skip();
				m_lStruct.Method = "DoServersImport";
				m_lStruct.Description = "Skip Servers - Not Selected For Import or Element is Empty";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
			}
		}
		/// <summary>
		/// Hands the reader, positioned on the first child, to SecurityData.LoadRolesFromXML, which
		/// has to leave it on the closing Roles tag for ReadEndElement to succeed. Load errors are
		/// logged and reading continues with ReadEndElement.
		/// </summary>
		private void DoRolesImport(TransmitStruct tStruct, XmlTextReader xReader)
		{
			m_tArgs.ProcessedCount = GetPercentage(m_processCount++, m_processTotal);
			m_tArgs.SubTitle = "Import User Accounts Information";
			m_tArgs.Title = "Import User Accounts Information";
			m_tArgs.Description = "Import Roles Information";
			OnProgressStatus(m_tArgs);
			m_lStruct.Source = "StartImport";
			m_lStruct.Method = "DoRolesImport";
			if(tStruct.IncludeUserAccounts == true 
				&& xReader.IsEmptyElement == false)
			{
				m_tArgs.SubTitle = "Import Account Roles";
				OnProgressStatus(m_tArgs);
				m_lStruct.Description = "** - Start Roles Information Import Process";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
				xReader.Read();

				try
				{
					m_eServer.SecurityData.LoadRolesFromXML(xReader);
				}
				catch(Exception ex)
				{
					WriteLog(ex);
				}
				xReader.ReadEndElement();
			}
			else
			{
				xReader.Skip();
				m_lStruct.Method = "DoRolesImport";
				m_lStruct.Description = "Skip Roles - Not Selected For Import or Element Is Empty";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
			}
		}
		/// <summary>
		/// Follows the same pattern as roles, through LoadGroupsFromXML, and is also controlled by
		/// the user-accounts option.
		/// </summary>
		private void DoGroupsImport(TransmitStruct tStruct, XmlTextReader xReader)
		{
			m_tArgs.ProcessedCount = GetPercentage(m_processCount++, m_processTotal);
			m_tArgs.SubTitle = "Import Groups Information";
			m_tArgs.Description = "Import Groups Information";
			OnProgressStatus(m_tArgs);
			m_lStruct.Source = "StartImport";
			m_lStruct.Method = "DoGroupsImport";
			if(tStruct.IncludeUserAccounts == true 
				&& xReader.IsEmptyElement == false)
			{
				m_lStruct.Description = "Start Account Groups Import Process";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
				xReader.Read();

				try
				{
					m_eServer.SecurityData.LoadGroupsFromXML(xReader);
				}
				catch(Exception ex)
				{
					WriteLog(ex);
				}
				xReader.ReadEndElement();
			}
			else
			{
				xReader.Skip();
				m_lStruct.Method = "DoGroupsImport";
				m_lStruct.Description = "Skip Groups - Not Selected For Import or Element Is Empty";				
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
			}
		}
		/// <summary>
		/// Unlike the roles and groups loaders, LoadUsersFromXML also receives tStruct, which at
		/// this point carries ServersImported if a Servers section came earlier in the file.
		/// </summary>
		private void DoUserAccountImport(TransmitStruct tStruct, XmlTextReader xReader)
		{
			m_tArgs.ProcessedCount = GetPercentage(m_processCount++, m_processTotal);
			m_tArgs.SubTitle = "Import User Accounts";
			m_tArgs.Description = "Import User Account Information";
			OnProgressStatus(m_tArgs);
			m_lStruct.Source = "StartImport";
			m_lStruct.Method = "DoUserAccountImport";
			if(tStruct.IncludeUserAccounts == true 
				&& xReader.IsEmptyElement == false)
			{
				m_lStruct.Description = "Start User Account Import Process";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
				xReader.Read();

				try
				{
					m_eServer.SecurityData.LoadUsersFromXML(xReader, tStruct);
				}
				catch(Exception ex)
				{
					WriteLog(ex);
				}
				xReader.ReadEndElement();
			}
			else
			{
				xReader.Skip();
				m_lStruct.Source = "StartImport";
				m_lStruct.Method = "DoUserAccountImport";
				m_lStruct.Description = "Skip Users - Not Selected For Import or Element Is Empty";				
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
			}
		}

        private void DoUserPreferencesImport(TransmitStruct tStruct, XmlTextReader xReader)
        { }
		/// <summary>
		/// Each Entity child holds the entity's own data followed by a Fields element. A missing
		/// entity is added and an existing one is kept. When fields are included, each field that
		/// its entity lacks is then added. Failures are logged per item, and an entity that cannot
		/// be added has its Fields skipped. Entities flagged as defined go into m_arwmeeDI and are
		/// marked defined later: after each entity when neither instance data nor equivalencies are
		/// included, at the end of the section when equivalencies are not included, or else by
		/// DoEquivalenciesImport.
		/// </summary>
		private void DoEntityFieldsImport(TransmitStruct tStruct, XmlTextReader xReader)
		{
			m_tArgs.ProcessedCount = GetPercentage(m_processCount++, m_processTotal);
			m_tArgs.SubTitle = "Import Entities and Fields";
			m_tArgs.Description = "Process Entities and Fields";
			OnProgressStatus(m_tArgs);
			m_lStruct.Source = "StartImport";
			m_lStruct.Method = "DoEntityFieldsImport";
			if(tStruct.IncludeEntities == true 
				&& xReader.IsEmptyElement == false)
			{
				m_eServer.Data.ClearCache();
				m_lStruct.Description = "** - Start Entities and Fields Import Process";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
				m_eServer.Data.GetEntities();
				
				m_arwmeeDI = new ArrayList();

				int swImportE = 100, l = 0, i = 0;
				xReader.Read();
				while(xReader.NodeType != XmlNodeType.EndElement)
				{
					try
					{
						// Steps from the Entity start tag onto its first child, the entity data
						// that Deserialize reads; afterwards the reader sits on the Fields
						// element.
						xReader.Read();
						CWMEnterpriseEntity wmee = new CWMEnterpriseEntity();
						wmee.Deserialize(xReader);

						swImportE = l++ % 100;
						m_tArgs.ProcessedCount = GetPercentage(swImportE, 100);
						m_tArgs.Description = "Processing Entity:(" + wmee.Name + ")";
						OnProgressStatus(m_tArgs);
						if(wmee.IsDefined == true)
						{
							m_arwmeeDI.Add(wmee);
						}

						CWMEnterpriseEntity e = m_eServer.Data.GetEntityByName(wmee.Name);
						if(e == null)
						{
							m_lStruct.Description = "Import Entity: " + wmee.Name.Trim();
							WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
							try
							{
								m_eServer.Data.Entity_Add(wmee);
							}
							catch(Exception ex)
							{
								WriteLog(ex);
								// Skip any Fields for the Entity we can't add
								xReader.Skip();
								// Closes the Entity element so the loop resumes at the next
								// sibling.
								xReader.ReadEndElement();
								continue;
							}
						}
						else
						{
							m_lStruct.Description = "Entity: " + wmee.Name.Trim() + "  - already exists";
							WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Diagnostic);
						}

						// IsEmptyElement here refers to the Fields element, which the entity's
						// Deserialize left as the current node.
						if(tStruct.IncludeFields == true 
							&& xReader.IsEmptyElement == false)
						{
							m_lStruct.Description = "Import Fields for Entity: " + wmee.Name;
							WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Diagnostic);
							int swImport = 100, o = 0;
							xReader.Read();
							while(xReader.NodeType != XmlNodeType.EndElement)
							{
								CWMEnterpriseField wmef = new CWMEnterpriseField();
								wmef.Deserialize(xReader);

								// we need to pre-cache the list of fields to speed up the process
								m_eServer.Data.GetFields(wmef.ParentEntity);

								swImport = o++ % 100;
								m_tArgs.ProcessedCount = GetPercentage(swImport, 100);
								m_tArgs.SubTitle = "Processing Fields for Entity: " + wmee.Name;
								OnProgressStatus(m_tArgs);
								CWMEnterpriseField e1 = null;
								// A field is added only if its parent entity has no field of the
								// same name; an existing field is left unchanged.
								e1 = m_eServer.Data.GetFieldByName(wmef.ParentEntity, wmef.Name);
								if(e1 == null)
								{
									try
									{
										m_eServer.Data.Field_Add(wmef);
									}
									catch(Exception exF)
									{
										WriteLog(exF);
									}
								}
								else
								{
									m_lStruct.Description = "Field: " + wmef.Name.Trim() + " for Entity: " + 
										wmee.Name + "  - already exists";
									WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Diagnostic);
								}
							}
							xReader.ReadEndElement();
							// With neither instance data nor equivalencies included, the entities
							// collected so far are defined right after this entity's fields. The
							// list is then cleared so they are not processed again.
							if((tStruct.IncludeEntityData == false & tStruct.IncludeEquivalencies == false))
							{
								m_tArgs.SubTitle = "Define all Exported Entities.";
								m_tArgs.Description = "Defining Exported Entities. Please Wait.";
								OnProgressStatus(m_tArgs);
								DefineImportedEntities(m_arwmeeDI);
								m_arwmeeDI.Clear();
							}
						}
						else
						{
							m_lStruct.Description = "Skip Fields - Not Selected For Import or Element Is Empty";
							WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
							xReader.Skip();
						}

						// Closes the Entity element; the outer loop then meets either the next
						// Entity or the closing Entities tag.
						xReader.ReadEndElement();
					}
					catch(Exception ex)
					{
						WriteLog(ex);
					}										
				}
				xReader.ReadEndElement();

				m_lStruct.Description = "** - End Import Entities and Fields";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
				// Without equivalencies, the entities still in the list are defined here. With
				// equivalencies, the list is kept so that DoEquivalenciesImport defines them after
				// the mappings are in place.
				if(tStruct.IncludeEquivalencies == false)
				{
					m_tArgs.Description = "Defining Exported Entities. Please Wait.";
					OnProgressStatus(m_tArgs);
					DefineImportedEntities(m_arwmeeDI);
					m_arwmeeDI.Clear();
				}
			}
			else
			{
				m_lStruct.Description = "Skip Entities - Not Selected For Import or Element Is Empty";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
				xReader.Skip();
			}
		}
		/// <summary>
		/// Each ModuleVersion child holds the version followed by a UDCFields element. Fields are
		/// grouped by their original datasource name, and those whose datasource is not selected
		/// are dropped; for example, fields from A, B and A give group A with two fields and group
		/// B with one. A group is nominated only after IsModuleDSAvailable confirms its datasource
		/// is created and active. That check may wait, and on failure it removes the datasource
		/// from the selection. An abort returns at once.
		/// </summary>
		private void DoUDCImport(TransmitStruct tStruct, XmlTextReader xReader)
		{
			m_tArgs.ProcessedCount = GetPercentage(m_processCount++, m_processTotal);
			m_tArgs.Description = "Process Promoted UDC's";
			m_tArgs.SubTitle = "Import UDC Definitions";
			OnProgressStatus(m_tArgs);
			m_lStruct.Source = "StartImport";
			m_lStruct.Method = "DoUDCImport";
			if(tStruct.IncludeUDCs == true && xReader.IsEmptyElement == false)
			{
				m_lStruct.Description = "** - Start UDC Information Import Process";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
				xReader.Read();
				while(xReader.NodeType != XmlNodeType.EndElement)
				{
					// Steps into the ModuleVersion element onto the version data; after
					// Deserialize the reader is on UDCFields.
					xReader.Read();
					CModuleVersion cmv = new CModuleVersion();
					cmv.Deserialize(xReader);
					if(xReader.IsEmptyElement ==  false)
					{
						xReader.Read();
						try
						{
							// Maps each datasource name to the list of that datasource's fields
							// for this module version; it is rebuilt for each version.
							Hashtable htwmmvuf = new Hashtable();

							while(xReader.NodeType != XmlNodeType.EndElement)
							{
								CWMMVUDCField cmvuf = new CWMMVUDCField();
								cmvuf.Deserialize(xReader);
								if(ImportDS(cmvuf.OriginalDataSourceName, tStruct))
								{
									CWMMVUDCFieldArrayList arwmmvufa = null;
									if(htwmmvuf.ContainsKey(cmvuf.OriginalDataSourceName) == true)
									{
										arwmmvufa = htwmmvuf[cmvuf.OriginalDataSourceName] as CWMMVUDCFieldArrayList;
										arwmmvufa.Add(cmvuf);
									}
									else
									{
										arwmmvufa = new CWMMVUDCFieldArrayList();
										arwmmvufa.Add(cmvuf);
										htwmmvuf.Add(cmvuf.OriginalDataSourceName, arwmmvufa);
									}
								}

							}
							// Hashtable enumeration order is unspecified, so datasource groups may
							// be nominated in any order.
							foreach(DictionaryEntry arwmmvufa1 in htwmmvuf)
							{
								if(IsModuleDSAvailable(arwmmvufa1.Key.ToString(), tStruct, "Import UDC Information"))
								{
									CWMMVUDCFieldArrayList wmmvufa = arwmmvufa1.Value as CWMMVUDCFieldArrayList;
									m_eServer.Data.NominateUDCFields(cmv, wmmvufa);
									if(m_eServer.Data.LastServerCallError != null)
									{
										WriteLog(m_eServer.DatasourceData.LastServerCallError);
										m_lStruct.Description = "UDCs for Module Version: (" + cmv.MVName + ") * could not be created.  Excluding from Import";
										WriteLog(m_lStruct, CDiagnostics.DiagnosticLevel.Error);
									}
								}
								// Returning here leaves the reader inside the section;
								// DoImportProcess checks IsAborting right afterwards and stops
								// reading.
								if(this.callback.IsAborting)
									return;
								
							}
						}
						catch(Exception ex)
						{
							WriteLog(ex);
						}
						// Closes UDCFields; the ReadEndElement below then closes ModuleVersion.
						xReader.ReadEndElement();
					}
					else
					{
						xReader.Skip();
					}
					
					xReader.ReadEndElement();
				}
				m_lStruct.Description = "** - End Processing UDC's";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
				// Closes NominatedUDCs so the dispatcher sees the next section.
				xReader.ReadEndElement();
			}
			else
			{
				m_lStruct.Description = "Skip Processing UDC Definitions - Not Selected For Import or Element Is Empty";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
				xReader.Skip();
			}

		}
		/// <summary>
		/// Each ModuleVersion child holds the exported version followed by an EntityMapping
		/// element. A version missing on the destination is skipped. Otherwise a target group is
		/// chosen. For an exported default group, the destination's default group is used when its
		/// name matches; if not, a same-named group on the server is used, and failing that a new
		/// group is created. A non-default group uses a same-named group or a new one. When
		/// entities are included, the collected entities are defined afterwards.
		/// </summary>
		private void DoEquivalenciesImport(TransmitStruct tStruct, XmlTextReader xReader)
		{
			m_tArgs.ProcessedCount = GetPercentage(m_processCount++, m_processTotal);
			m_tArgs.Description = "Process Entity and Field Equivalencies";
			m_tArgs.SubTitle = "Import Equivalencies";
			OnProgressStatus(m_tArgs);
			m_lStruct.Source = "StartImport";
			m_lStruct.Method = "DoEquivalenciesImport";
			if(tStruct.IncludeEquivalencies == true 
				&& xReader.IsEmptyElement == false)
			{
				// Fetched once before the loop. Groups created during the loop are used through
				// the value CreateModuleVersionGroup returns, not through this collection.
				CModuleVersionCollection mvc = new CModuleVersionCollection();

				try
				{
					m_lStruct.Description = "** - Start Entity and Fields Equivalencies Import Process";
					WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
					mvc = m_eServer.Data.GetModuleVersions(true);
				}
				catch(Exception ex)
				{
					WriteLog(ex);
					// If the module versions cannot be fetched, the whole Mapping section is
					// skipped.
					xReader.Skip();
					return;
				}
				xReader.Read();
				while(xReader.NodeType != XmlNodeType.EndElement)
				{
					if(xReader.Name == "ModuleVersion")
					{
						try
						{
							xReader.Read();
							try
							{
								CModuleVersion cmvDef = new CModuleVersion();
								CModuleVersion cmv = new CModuleVersion();

								cmvDef.Deserialize(xReader);

								// Key of the exported version and group in the collection fetched
								// above; it is used when a same-named group already exists on the
								// server.
								string key1 = CModuleVersion.GetHashedName(cmvDef.WMMV, cmvDef.WMMVG);

								if(ModuleVersionExists(cmvDef))
								{
									// Example: the file's group G1 is marked default and the
									// destination's default group is named G2. The names differ,
									// so G1 is looked up on the server and, if absent, created
									// before its mappings are added.
									cmv = m_eServer.Data.GetDefaultModuleVersion(cmvDef);
									if(cmvDef.WMMVG.defaultGroup == true)
									{
										if(cmv != null)
										{
											if(cmvDef.WMMVG.groupName.Trim() == cmv.WMMVG.groupName.Trim())
											{
												AddEntityMapping(cmv, xReader);
											}
											else
											{
												if(ServerHasModuleVersionGroup(cmvDef) == true)
												{
													AddEntityMapping(mvc[key1], xReader);
												}
												else
												{
													cmvDef = m_eServer.Data.CreateModuleVersionGroup(cmvDef.WMMV, cmvDef.WMMVG);
													if(m_eServer.Data.LastServerCallError != null)
													{
														WriteLog(m_eServer.Data.LastServerCallError);
														// If group creation fails, the EntityMapping element
														// is skipped so that the reader still reaches the
														// closing ModuleVersion tag.
														xReader.Skip();
													}
													else
													{
														AddEntityMapping(cmvDef, xReader);
													}
												}
											}
										}
										else
										{
											m_lStruct.Description = "Module Version: " + cmvDef.MVName.Trim() +
												" - Default Group Doesn't Exists in Destination Server! (Mappings to this version was not imported)";
											WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Diagnostic);
											xReader.Skip();
										}
									}
									else
									{
										if(ServerHasModuleVersionGroup(cmvDef) == true)
										{
											AddEntityMapping(mvc[key1], xReader);
										}
										else
										{
											cmvDef = m_eServer.Data.CreateModuleVersionGroup(cmvDef.WMMV, cmvDef.WMMVG);
											if(m_eServer.Data.LastServerCallError != null)
											{
												WriteLog(m_eServer.Data.LastServerCallError);
												xReader.Skip();
											}
											else
											{
												AddEntityMapping(cmvDef, xReader);
											}
										}
									}
								}
								else
								{
									m_lStruct.Description = "Module Version: " + cmvDef.MVName.Trim() + "  - does not exists (Mappings to this version was not imported)";
									xReader.Skip();
								}
							}
							catch(Exception ex)
							{
								WriteLog(ex);
								xReader.Skip();
							}
							// Closes ModuleVersion after the branch above has consumed or skipped
							// EntityMapping.
							xReader.ReadEndElement();
						}
						catch(Exception exMV)
						{
							WriteLog(exMV);
							xReader.ReadEndElement();
						}
					}
					else
					{
						// Any sibling other than ModuleVersion is logged and skipped whole.
						m_lStruct.Description = string.Format("Wrong Node for Mappings: {0}", xReader.Name);
						WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Diagnostic);
						xReader.Skip();
					}
				}
				xReader.ReadEndElement();
				if(tStruct.IncludeEntities == true)
				{
					m_tArgs.Description = "Defining Exported Entities. Please Wait.";
					OnProgressStatus(m_tArgs);
					DefineImportedEntities(m_arwmeeDI);
					m_arwmeeDI.Clear();
				}
				m_lStruct.Description = "** - End Entity and Fields Equivalencies";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
			}
			else
			{
				m_lStruct.Description = "Skip Mappings (Entity and Fields) - Not Selected For Import or Element Is Empty";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
				xReader.Skip();
				return;
			}
		}
		/// <summary>
		/// True when any module version the server returns has the same module name and version
		/// name, whatever its group. The comparison is exact and case-sensitive, and each call
		/// fetches the list again through GetModuleVersions.
		/// </summary>
		bool ModuleVersionExists(CModuleVersion cmv)
		{
			bool mv = false;
			CModuleVersionCollection UserModuleVersions = m_eServer.Data.GetModuleVersions(true);
			foreach(CModuleVersion cmv1 in UserModuleVersions.Values)
			{
				if((cmv1.WMMV.moduleName == cmv.WMMV.moduleName) && 
					(cmv1.WMMV.versionName == cmv.WMMV.versionName))
				{
					mv = true;
					break;
				}
			}
			return mv;
		}
		/// <summary>
		/// Asks the server for the version's groups and compares group names after trimming, so "G1
		/// " matches "G1". The comparison is case-sensitive.
		/// </summary>
		bool ServerHasModuleVersionGroup(CModuleVersion cmv)
		{
			bool hmvg = false;
			WmModuleVersionGroup[] mvg = m_eServer.Data.GetModuleVersionGroups(cmv.WMMV);
			foreach(WmModuleVersionGroup wmmvg in mvg)
			{
				if(wmmvg.groupName.Trim() == cmv.WMMVG.groupName.Trim())
				{
					hmvg = true;
					break;
				}
			}
			return hmvg;
		}
		/// <summary>
		/// Read steps onto the array element that the XmlSerializer wrote inside Folders,
		/// Deserialize consumes it, and ReadEndElement closes Folders. All folders go to the server
		/// in one createAllFolders call, and a failure of that call is logged. A deserialization
		/// exception is outside the try, so it reaches DoImportProcess's handler and the run ends
		/// without setting m_processCompleted.
		/// </summary>
		private void DoFoldersImport(TransmitStruct tStruct, XmlTextReader xReader)
		{
			m_tArgs.ProcessedCount = GetPercentage(m_processCount++, m_processTotal);
			m_tArgs.Description = "Process Folders Information";
			m_tArgs.SubTitle = "Import Folders";
			OnProgressStatus(m_tArgs);
			m_lStruct.Source = "StartImport";
			m_lStruct.Method = "DoFoldersImport";
			if(tStruct.IncludeFolders == true 
				&& xReader.IsEmptyElement == false)
			{
				m_lStruct.Description = "** - Start Folders Import Process";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
				xReader.Read();

				XmlSerializer serializer = FolderSerializer();
				Folder[] folderDefs = (Folder[]) serializer.Deserialize(xReader);
				
				try
				{
					RDSS.createAllFolders(folderDefs);
				}
				catch(Exception ex)
				{
					WriteLog(ex);
				}

				xReader.ReadEndElement();
				m_lStruct.Description = "** - End Folders Import ";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
			}
			else
			{
				m_lStruct.Description = "Skip Folders Import - Not Selected For Import or Element Is Empty";				
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
				xReader.Skip();
			}
		}
		/// <summary>
		/// For each instance in the file, updates every instance item on the server, but only if
		/// the entity exists, is enabled, and its current instance schema on the server has at
		/// least one local field. Items are sent one at a time, and a failing item is logged
		/// without stopping the rest. A failed lookup is logged and the next instance follows,
		/// since Deserialize has already moved the reader.
		/// </summary>
		private void DoInstanceDataImport(TransmitStruct tStruct, XmlTextReader xReader)
		{
			m_tArgs.ProcessedCount = GetPercentage(m_processCount++, m_processTotal);
			m_tArgs.SubTitle = "Import Instances";
			m_tArgs.Description = "Processing Instance Data..Please Wait.";
			OnProgressStatus(m_tArgs);
			m_lStruct.Source = "StartImport";
			m_lStruct.Method = "DoInstanceDataImport";
			if(tStruct.IncludeEntityData == true 
				&& xReader.IsEmptyElement == false)
			{
				m_eServer.Data.ClearCache();
				m_lStruct.Description = "** - Start InstanceData Import Process";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
				xReader.Read();
				while(xReader.NodeType != XmlNodeType.EndElement)
				{
					CInstance newInstance = new CInstance();
					newInstance.Deserialize(xReader);
					try
					{
						CWMEnterpriseEntity wmee = m_eServer.Data.GetEntityByName(newInstance.EntityName);
						if(wmee != null)
						{
							if(wmee.IsEnabled == true)
							{
								CInstance currInstance = m_eServer.Data.GetInstances(newInstance.EntityName);

								// An entity whose current schema has no local fields receives none
								// of the file's items.
								if(currInstance.InstanceData.instanceSchema.localFields != null
									&& currInstance.InstanceData.instanceSchema.localFields.Length > 0)
								{
									foreach(WmInstanceItem instanceItem in newInstance.InstanceData.instanceItems)
									{
										try
										{
											m_eServer.Data.InstanceUpdate(newInstance, instanceItem);
										}
										catch(Exception ex)
										{
											WriteLog(ex);
										}
									}
								}
								else
								{
									m_lStruct.Description = "Instance: " + 
										newInstance.ToString() +
										"\n Entity is not enabled: " + newInstance.EntityName + " - Instance is not Imported!";
									WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Diagnostic);
								}
							}
							else
							{
								m_lStruct.Description = "Entity for the Instance is not enabled: " + newInstance.EntityName + " - Instance is not Imported!";
								WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Diagnostic);
							}
						}
						else
						{
							m_lStruct.Description = "Entity for the Instance is not Found: " + newInstance.EntityName + " - Instance is not Imported!";
							WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Diagnostic);
						}
					}
					catch(Exception ex)
					{
						WriteLog(ex);
					}
				}
				xReader.ReadEndElement();
				m_lStruct.Description = "** - End Import InstanceData";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
			}
			else
			{
				m_lStruct.Description = "Skip InstanceData - Not Selected For Import or Element Is Empty";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
				xReader.Skip();
			}
		}
		/// <summary>
		/// Report results are not imported; Skip only moves the reader past the section, and the
		/// section counter is not advanced.
		/// </summary>
		private void DoReportResultsImport(TransmitStruct tStruct, XmlTextReader xReader)
		{
			xReader.Skip();
		}
		/// <summary>
		/// Definitions with no remote system, or an empty datasource name, go into the group keyed
		/// "Enterprise"; the others are kept only when their datasource is selected. Each group is
		/// sent with createAllRepDefs in chunks, and a non-Enterprise group is sent only after
		/// IsModuleDSAvailable succeeds. A failing chunk is logged and the next chunk is still
		/// sent. An abort between groups returns without closing the section, and the dispatcher
		/// then stops.
		/// </summary>
		private void DoReportDefImport(TransmitStruct tStruct, XmlTextReader xReader)
		{
			m_tArgs.ProcessedCount = GetPercentage(m_processCount++, m_processTotal);
			m_tArgs.Description = "Process Report Definition";
			m_tArgs.SubTitle = "Import Report Definitions";
			OnProgressStatus(m_tArgs);
			m_lStruct.Source = "StartImport";
			m_lStruct.Method = "DoReportDefImport";
			if(tStruct.IncludeRptDefinitions == true 
				&& xReader.IsEmptyElement == false)
			{
				m_lStruct.Description = "** - Start Report Definitions Import Process";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
				xReader.Read();

				XmlSerializer serializer = ReportDefinitionSerializer();
				WmReportDefValue[] reportDefs = (WmReportDefValue[]) serializer.Deserialize(xReader);

				if(reportDefs != null && reportDefs.Length > 0)
				{
					Hashtable htImportReportDef = new Hashtable();
					string datasourceName = "";

					for(int i = 0; i < reportDefs.Length; i++)
					{
						if(reportDefs[i].remoteSystem == null || 
							reportDefs[i].remoteSystem.dataSourceName == "")
							datasourceName = "Enterprise";
						else
							datasourceName = reportDefs[i].remoteSystem.dataSourceName;

						// Enterprise-level definitions are always kept. A datasource dropped from
						// the selection earlier in the run is excluded here.
						if(datasourceName == "Enterprise" || ImportDS(datasourceName, tStruct))
						{
							if(htImportReportDef.ContainsKey(datasourceName) == true)
							{
								ArrayList arReport = htImportReportDef[datasourceName] as ArrayList;
								arReport.Add(reportDefs[i]);
							}
							else
							{
								ArrayList arReport = new ArrayList();
								arReport.Add(reportDefs[i]);
								htImportReportDef.Add(datasourceName, arReport);
							}
						}
					}
					foreach(DictionaryEntry arrReport in htImportReportDef)
					{
						if(this.callback.IsAborting)
							break;
						if(arrReport.Key.ToString() == "Enterprise" || 
							IsModuleDSAvailable(arrReport.Key.ToString(), tStruct, "Import Report Definition Information"))
						{
							ArrayList wmrda = arrReport.Value as ArrayList;
							// A chunk size below 1 means the whole group is sent in one call.
							// Example: 25 definitions with a chunk size of 10 send the ranges
							// (0,10), (10,10) and (20,5), with the last size trimmed to the
							// remainder.
							int chunkSize = ((int)Common.Constants.APP_EXPORT_CHUNKSIZE < 1)
								? wmrda.Count
								: (int)Common.Constants.APP_EXPORT_CHUNKSIZE;

							int pos = 0;

							try
							{
								while(pos < wmrda.Count && wmrda.Count > 0)
								{
									if(wmrda.Count - pos < chunkSize)
										chunkSize = wmrda.Count - pos;

									ArrayList ar = wmrda.GetRange(pos, chunkSize);

									try
									{
										WmReportDefValue[] importReportDef = (WmReportDefValue[])ar.ToArray(typeof(WmReportDefValue));
										RDSS.createAllRepDefs(importReportDef);
									}
									catch(Exception exc)
									{
										m_lStruct.Description = string.Format("Error in CreateAllRepDefs Position: {0} \nChunk Size: {1} \nException: {2}", pos, chunkSize, exc.Message);
										WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Error);
									}

									pos += chunkSize;
								}
							}
							catch(Exception ex)
							{
								WriteLog(ex);
								continue;
							}
						}
						if(this.callback.IsAborting)
							break;
					}
					if(this.callback.IsAborting)
						return;
				}
				else
				{
					m_lStruct.Description = string.Format("Skip Report Definitions Import - Array is Empty");
					WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Diagnostic);
					xReader.Skip();
					return;
				}


				xReader.ReadEndElement();
				m_lStruct.Description = "** - End Import Report Definitions";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
			}
			else
			{
				m_lStruct.Description = "Skip Report Definitions - Not Selected For Import or Element Is Empty";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
				xReader.Skip();
			}
		}
		/// <summary>
		/// Follows the same single-call pattern as folders: the serialized schedule array is read
		/// whole and passed to createAllSchedules, and a server failure is logged.
		/// </summary>
		private void DoScheduleDefImport(TransmitStruct tStruct, XmlTextReader xReader)
		{
			m_tArgs.ProcessedCount = GetPercentage(m_processCount++, m_processTotal);
			m_tArgs.Description = "Process Schedule Information";
			m_tArgs.SubTitle = "Import Schedules";
			OnProgressStatus(m_tArgs);
			m_lStruct.Source = "StartImport";
			m_lStruct.Method = "DoScheduleDefImport";
			if(tStruct.IncludeSchedules == true 
				&& xReader.IsEmptyElement == false)
			{
				m_lStruct.Description = "** - Start Schedule Definitions Import Process";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
				xReader.Read();

				XmlSerializer serializer = ScheduleSerializer();
				WmScheduleValue[] ScheduleDefs = (WmScheduleValue[]) serializer.Deserialize(xReader);
				try
				{
					RDSS.createAllSchedules(ScheduleDefs);
				}
				catch(Exception ex)
				{
					WriteLog(ex);
				}
				
				xReader.ReadEndElement();
				m_lStruct.Description = "** - End Import Schedule Definitions";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
			}
			else
			{
				xReader.Skip();
				m_lStruct.Description = "Skip Schedule Definitions Import - Not Selected For Import or Element Is Empty";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
			}
		}
		/// <summary>
		/// Prospect pages are not imported from the file; Skip only moves past the section, without
		/// advancing the counter.
		/// </summary>
		private void DoProspectPagesImport(TransmitStruct tStruct, XmlTextReader xReader)
		{
			xReader.Skip();
		}
		/// <summary>
		/// Deserializes the RemoteAutoDownload array written by export and passes it to
		/// importSettings in one call. A server failure is logged, and the section is closed either
		/// way.
		/// </summary>
		private void DoRemoteAutoDownloadImport(TransmitStruct tStruct, XmlTextReader xReader)
		{
			m_tArgs.ProcessedCount = GetPercentage(m_processCount++, m_processTotal);
			m_tArgs.Description = "Process Remote AutoDownload";
			m_tArgs.SubTitle = "Import Remote AutoDownload";
			OnProgressStatus(m_tArgs);
			m_lStruct.Source = "StartImport";
			m_lStruct.Method = "DoRemoteAutoDownloadImport";
			if(tStruct.IncludeRemoteAutoDownload == true 
				&& xReader.IsEmptyElement == false)
			{
				m_lStruct.Description = "** - Start Remote AutoDownload Import Process";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
				xReader.Read();

				XmlSerializer serializer = RADSerializer();
				RemoteAutoDownload[] RemoteAutoDownloadDefs = (RemoteAutoDownload[]) serializer.Deserialize(xReader);
				
				try
				{
					RADSS.importSettings(RemoteAutoDownloadDefs);
				}
				catch(Exception ex)
				{
					WriteLog(ex);
				}
				
				xReader.ReadEndElement();
				m_lStruct.Description = "** - End Import Remote AutoDownload";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
			}
			else
			{
				m_lStruct.Description = "Skip Remote AutoDownload - Not Selected For Import or Element Is Empty";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
				xReader.Skip();
			}
		}
		/// <summary>
		/// The log file is created if missing and the log counts are reset. The worker sets up
		/// m_tArgs and the section counters.
		/// </summary>
		public bool StartExport(string logFile, string fileName)
		{
		    LogFile = logFile;
			// Set directly, bypassing the XmlFile setter's existence check, because the file is
			// created later with FileMode.Create.
			m_xmlFile = fileName;
			m_processCompleted = false;
			m_lStruct = new LogStruct();

			CLogging.ResetCounts();
			
			ProgressWindow pWin = new ProgressWindow();
			pWin.Text = "Export Process";

			// Same threading as import: the window serves as the callback while ShowDialog blocks
			// this thread.
			System.Threading.ThreadPool.QueueUserWorkItem(DoExportProcess, pWin);
			
			pWin.ShowDialog();

			return m_processCompleted;
		}
		void DoExportProcess(Object status)
		{
			try
			{
			    callback = status as IProgressCallback;
			    callback.Begin(0, 100);
			    callback.Increment(1);
			    m_lStruct.Source = "Export";
			    m_lStruct.Method = "StartExport";
			    m_lStruct.Description = "Export Data Information   -   Time: " + DateTime.Now;
			    WriteLog(m_lStruct, CDiagnostics.DiagnosticLevel.Debug);


			    // With a total of 100, each export section moves the overall bar by one percent:
			    // the first section shows 1 and the second shows 2.
			    m_processTotal = 100;
			    m_processCount = 1;
			    FileStream wtr = new FileStream(XmlFile, FileMode.Create);
			    // A null encoding makes XmlTextWriter write UTF-8 and leave the encoding attribute
			    // out of the XML declaration.
			    XmlTextWriter xWriter = new XmlTextWriter(wtr, null);
			    xWriter.Formatting = Formatting.Indented;
			    xWriter.WriteStartDocument();
			    xWriter.WriteComment("Admin Tool Export File");
			    xWriter.WriteStartElement("AdminTool");
			    // DoImportProcess never reads this attribute.
			    xWriter.WriteAttributeString("Version", Convert.ToString(Common.CTransform.ApplicationVersion));
			    m_tArgs = new CTransmitProgressEventArgs(this, "Export EA Information", "Data Sources",
			                                             "Exporting Datasource Information", 1, 100);
			    OnProgressStatus(m_tArgs);

			    // Import processes sections in the order written here. Datasources come first so
			    // that later sections can consult the selection, and entities come before mappings
			    // so that the deferred entity definition works. Entity, UDC, mapping and instance
			    // sections are written only for an enterprise server.
			    DoDataSourceExport(xWriter);
			    // An abort returns at once; the finally block still calls End, and
			    // m_processCompleted stays false.
			    if (this.callback.IsAborting) return;

			    if (this.m_eServer.Data.IsEnterpriseServer)
			    {
			        DoEntityFieldsExport(xWriter);
			        if (this.callback.IsAborting) return;

			        DoUDCExport(xWriter);
			        if (this.callback.IsAborting) return;

			        DoEquivalenciesExport(xWriter);
			        if (this.callback.IsAborting) return;
			    }
			    DoRolesExport(xWriter);
			    if (this.callback.IsAborting) return;

			    DoGroupsExport(xWriter);
			    if (this.callback.IsAborting) return;

			    DoUserAccountsExport(xWriter);
			    if (this.callback.IsAborting) return;

			    DoFoldersExport(xWriter);
			    if (this.callback.IsAborting) return;

			    if (this.m_eServer.Data.IsEnterpriseServer)
			    {
			        DoInstanceDataExport(xWriter);
			        if (this.callback.IsAborting) return;
			    }
			    DoReportDefExport(xWriter);
			    if (this.callback.IsAborting) return;

			    DoScheduleDefExport(xWriter);
			    if (this.callback.IsAborting) return;

			    DoRemoteAutoDownloadExport(xWriter);

			    xWriter.WriteEndElement();
			    xWriter.WriteEndDocument();
			    m_tArgs.SubTitle = "Saving XML File";
			    m_tArgs.Description = "Saving Export XML File";
			    OnProgressStatus(m_tArgs);
			    m_lStruct.Source = "Export";
			    m_lStruct.Method = "DoExportProcess";
			    m_lStruct.Description = "Exporting - Save Export File";
			    WriteLog(m_lStruct, CDiagnostics.DiagnosticLevel.Verbose);
			    // Flushing the XML writer pushes its buffered text into the stream before both are
			    // closed. A failure here is logged, and the run is still reported as complete.
			    try
			    {
			        xWriter.Flush();
			        wtr.Flush();
			        xWriter.Close();
			        wtr.Close();
			    }
			    catch (Exception exc)
			    {
			        CDiagnostics.WriteLine("Export", exc.Message, CDiagnostics.DiagnosticLevel.Error);
			        WriteLog(exc);
			    }

			    m_tArgs.ProcessedCount = GetPercentage(m_processTotal, m_processTotal);
			    m_tArgs.Description = "Export Completed";
			    OnProgressStatus(m_tArgs);
			    m_lStruct.Source = "Export";
			    m_lStruct.Method = "DoExportProcess";
			    m_lStruct.Description = "Export Completed  - Time: " + DateTime.Now;
			    WriteLog(m_lStruct, CDiagnostics.DiagnosticLevel.Debug);

			    CompleteMessage(Common.Constants.TransmitType.Export);
			    m_processCompleted = true;
			}
			catch (ThreadAbortException)
			{
			}
			catch (ThreadInterruptedException)
			{
			}
            finally
            {
                if (this.callback != null)
                    this.callback.End();
            }
		}
		/// <summary>
		/// Writes each cached datasource that is configured on the enterprise server and not
		/// deleted. The record number in the progress text counts only the datasources actually
		/// written.
		/// </summary>
		private void DoDataSourceExport(XmlTextWriter xWriter)
		{
			m_tArgs.ProcessedCount = GetPercentage(m_processCount++, m_processTotal);
			m_tArgs.SubTitle = "Export DataSources";
			m_tArgs.Description = "Processing DataSource Records";
			OnProgressStatus(m_tArgs);
			m_lStruct.Source = "Export";
			m_lStruct.Method = "DoDataSourceExport";
			m_lStruct.Description = "Exporting - DataSources Information";
			WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
			try
			{
				xWriter.WriteStartElement("Datasources");
				int i = 1;
				foreach(CDatasource cds in m_eServer.DatasourceData.Datasouces.Values)
				{
					if(cds.WmDSV.configuredOnEnterpriseServer == true & 
						cds.WmDSV.deleted == false)
					{
						cds.Serialize(xWriter);
						m_tArgs.Description = "Processing Datasource: " + cds.Name + " Record No.: " + i++;
						OnProgressStatus(m_tArgs);
					}
				}
				xWriter.WriteEndElement();
			}
			catch(Exception ex)
			{
				WriteLog(ex);
			}
		}
		/// <summary>
		/// No wrapper element is written here, unlike most export sections; all output for this
		/// section comes from SaveRolesAsXML, and a failure is logged.
		/// </summary>
		private void DoRolesExport(XmlTextWriter xWriter)
		{
			m_tArgs.ProcessedCount = GetPercentage(m_processCount++, m_processTotal);
			m_tArgs.SubTitle = "Export Roles";
			m_tArgs.Description = "Processing Roles Information";
			OnProgressStatus(m_tArgs);
			m_lStruct.Source = "Export";
			m_lStruct.Method = "DoRolesExport";
			m_lStruct.Description = "Exporting - User Roles Information";
			WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
			try
			{
				m_eServer.SecurityData.SaveRolesAsXML(xWriter);
			}
			catch(Exception ex)
			{
				WriteLog(ex);
			}
		}
		/// <summary>
		/// Like roles, the output comes entirely from SaveGroupsAsXML, and a failure is logged
		/// without stopping the export.
		/// </summary>
		private void DoGroupsExport(XmlTextWriter xWriter)
		{
			m_tArgs.ProcessedCount = GetPercentage(m_processCount++, m_processTotal);
			m_tArgs.SubTitle = "Export Groups";
			m_tArgs.Description = "Processing Groups Information";
			OnProgressStatus(m_tArgs);
			m_lStruct.Source = "Export";
			m_lStruct.Method = "DoGroupsExport";
			m_lStruct.Description = "Exporting - User Groups Information";
			WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
			try
			{
				m_eServer.SecurityData.SaveGroupsAsXML(xWriter);
			}
			catch(Exception ex)
			{
				WriteLog(ex);
			}
		}
		/// <summary>
		/// Like roles, the output comes entirely from SaveUsersAsXML, and a failure is logged
		/// without stopping the export.
		/// </summary>
		private void DoUserAccountsExport(XmlTextWriter xWriter)
		{
			m_tArgs.ProcessedCount = GetPercentage(m_processCount++, m_processTotal);
			m_tArgs.SubTitle = "Export User Accounts";
			m_tArgs.Description = "Processing User Accounts Information";
			OnProgressStatus(m_tArgs);
			m_lStruct.Source = "Export";
			m_lStruct.Method = "DoUserAccountsExport";
			m_lStruct.Description = "Exporting - User Accounts Information";
			WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
			try
			{
				m_eServer.SecurityData.SaveUsersAsXML(xWriter);
			}
			catch(Exception ex)
			{
				WriteLog(ex);
			}
		}
		/// <summary>
		/// Folders are fetched in one getAllFolders call and serialized as a single array inside
		/// the Folders element, which DoFoldersImport reads back whole. If fetching fails,
		/// ExportFolders logs the error and returns null, and that null is what gets serialized.
		/// </summary>
		private void DoFoldersExport(XmlTextWriter xWriter)
		{
			m_tArgs.ProcessedCount = GetPercentage(m_processCount++, m_processTotal);
			m_tArgs.SubTitle = "Export Folders";
			m_tArgs.Description = "Processing Folders Information";
			OnProgressStatus(m_tArgs);
			m_lStruct.Source = "Export";
			m_lStruct.Method = "DoFoldersExport";
			m_lStruct.Description = "Exporting - Folders Information";
			WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
			xWriter.WriteStartElement("Folders");
			try
			{
				Folder[] folderDefs = this.ExportFolders();
				XmlSerializer serializer = FolderSerializer();
				serializer.Serialize(xWriter, folderDefs);
			}
			catch(Exception ex)
			{
				WriteLog(ex);
			}
			xWriter.WriteEndElement();
		}
		/// <summary>
		/// Walks the entity tree from the server and writes each entity with its fields. Child
		/// entities are written as later siblings rather than nested, so the file holds a flat list
		/// that DoEntityFieldsImport reads in depth-first order.
		/// </summary>
		private void DoEntityFieldsExport(XmlTextWriter xWriter)
		{
			m_tArgs.ProcessedCount = GetPercentage(m_processCount++, m_processTotal);
			m_tArgs.SubTitle = "Export Entities and Fields";
			m_tArgs.Description = "Processing Entities and Fields";
			OnProgressStatus(m_tArgs);
			m_lStruct.Source = "Export";
			m_lStruct.Method = "DoEntityFieldsExport";
			m_lStruct.Description = "Exporting - Entities and Fields Information";
			WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
			xWriter.WriteStartElement("Entities");
			TreeView tv;
			tv = m_eServer.Data.GetEntityTree();
			if(tv.Nodes.Count > 0)
			{
				ExportEntitiesAndFields(tv.Nodes, xWriter);
			}
			else
			{
				m_lStruct.Description = "Exporting - Skipped - No Entities or Fields to Export";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Diagnostic);
			}
			xWriter.WriteEndElement();
		}
		/// <summary>
		/// Writes only module versions that are in their default group and have a non-empty
		/// promoted UDC list. Each becomes a ModuleVersion element holding the version data and a
		/// UDCFields list. A field that fails to serialize is logged, and the rest are still
		/// written.
		/// </summary>
		private void DoUDCExport(XmlTextWriter xWriter)
		{
			m_tArgs.ProcessedCount = GetPercentage(m_processCount++, m_processTotal);
			m_tArgs.SubTitle = "Export UDC's";
			m_tArgs.Description = "Processing UDC Information";
			OnProgressStatus(m_tArgs);
			m_lStruct.Source = "Export";
			m_lStruct.Method = "StartExport - UDC's";
			m_lStruct.Description = "Exporting - UDC's Information";
			WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
			xWriter.WriteStartElement("NominatedUDCs");
			try
			{
				CModuleVersionCollection mvc = m_eServer.Data.GetModuleVersions(true);
				foreach(CModuleVersion cmv in mvc.Values)
				{
					if(cmv.WMMVG.defaultGroup == true)
					{
						CWMMVUDCFieldArrayList udx = m_eServer.Data.GetPromotedUDCFields(cmv);
						// Versions with no promoted UDC list, or an empty one, are left out.
						if(udx != null && udx.Count > 0)
                        {
                            try
                            {
                                this.m_tArgs.Description ="Processing Module Version:( "+cmv.MVName+" )";
                                this.OnProgressStatus(m_tArgs);
                                xWriter.WriteStartElement("ModuleVersion");
                                cmv.Serialize(xWriter);
                                xWriter.WriteStartElement("UDCFields");

                                foreach(CWMMVUDCField cmvuf in udx)
                                {
                                    this.m_tArgs.Description ="Processing Module Version:( "
                                        +cmv.MVName+" )\n"
                                        +"                 UDCField:( "+cmvuf.Name+" )";
                                    this.OnProgressStatus(m_tArgs);
                                    this.m_lStruct.Description  = this.m_tArgs.Description;
                                    this.WriteLog(this.m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
                                    try
                                    {
                                        cmvuf.Serialize(xWriter);
                                    }
                                    catch(Exception exc)
                                    {
                                        WriteLog(exc);
                                    }
								}
								xWriter.WriteEndElement();
								xWriter.WriteEndElement();
							}
							catch(Exception exc)
							{
								WriteLog(exc);
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				WriteLog(ex);
			}
			xWriter.WriteEndElement();
		}
		/// <summary>
		/// Writes every module version group with its entity mappings, and under each mapped entity
		/// its field mappings; null field mappings are left out. A version with no mappings still
		/// produces a ModuleVersion with an empty EntityMapping element, which AddEntityMapping
		/// skips on import.
		/// </summary>
		private void DoEquivalenciesExport(XmlTextWriter xWriter)
		{
			m_tArgs.ProcessedCount = GetPercentage(m_processCount++, m_processTotal);
			m_tArgs.SubTitle = "Export Entity and Field Mappings";
			m_tArgs.Description = "Processing Entity and Field Mappings...";
			OnProgressStatus(m_tArgs);
			m_lStruct.Source = "Export";
			m_lStruct.Method = "DoEquivalenciesExport";
			m_lStruct.Description = "Exporting - Entities and Fields Mapping Information";
			WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
			xWriter.WriteStartElement("Mapping");

			try
			{
				CModuleVersionCollection mvc = m_eServer.Data.GetModuleVersions(true);

				foreach(CModuleVersion cmv in mvc.Values)
				{
					m_tArgs.Description = "Processing Module Version:( "+cmv.MVGName+" )";
					OnProgressStatus(m_tArgs);
					xWriter.WriteStartElement("ModuleVersion");
					cmv.Serialize(xWriter);
					try
					{
						xWriter.WriteStartElement("EntityMapping");
						// Mappings are looked up by version group name, the same key
						// AddEntityMapping uses on import.
						CWmEntityMappingCollection wmemc = m_eServer.Data.GetModuleEntityMapping(cmv.MVGName);
						foreach(CWmEntityMapping wmem in wmemc.Values)
						{
							this.m_tArgs.Description = "Mappings Module Version:( "+cmv.MVGName+" )\n"+
								"          Mapped Entity:( "+wmem.Name+" )";
							this.OnProgressStatus(m_tArgs);
							this.m_lStruct.Description = "Entity Mapping: "+wmem.Name+" Module: "+cmv.MVGName;
							this.WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
							xWriter.WriteStartElement("Entity");
							wmem.Serialize(xWriter);
							xWriter.WriteStartElement("FieldMapping");
							try
							{
								CWmFieldMappingCollection wmfmc = m_eServer.Data.GetModuleFieldMapping(cmv.MVGName, wmem.WMEM.enterpriseEntityName);
								foreach(CWmFieldMapping wmfm in wmfmc.Values)
								{
									if(wmfm != null)
									{
										this.m_tArgs.Description = "Mappings Module Version:( "+cmv.MVGName+" )\n"+
											"          Mapped Entity:( "+wmem.Name+" )\n"+
											"           Mapped Field:( "+wmfm.Name+" )";
										this.OnProgressStatus(m_tArgs);
										this.m_lStruct.Description = "Field Mapping: "+wmfm.Name+" Module: "+cmv.MVGName;
										this.WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
										wmfm.Serialize(xWriter);
									}
								}
							}
							catch(Exception exc)
							{
								WriteLog(exc);
							}
							xWriter.WriteEndElement();
							xWriter.WriteEndElement();
						}
						xWriter.WriteEndElement();
					}
					catch(Exception exc)
					{
						WriteLog(exc);
					}
					xWriter.WriteEndElement();
				}
			}
			catch(Exception ex)
			{
				WriteLog(ex);
			}
			xWriter.WriteEndElement();
		}
		/// <summary>
		/// Writes the instances of each entity that is both defined and enabled. Any exception from
		/// GetInstances is discarded and treated like missing data, so such an entity appears only
		/// as a diagnostic log line.
		/// </summary>
		private void DoInstanceDataExport(XmlTextWriter xWriter)
		{
			m_tArgs.ProcessedCount = GetPercentage(m_processCount++, m_processTotal);
			m_tArgs.SubTitle = "Export Instance Data";
			m_tArgs.Description = "Processing Instance Data";
			OnProgressStatus(m_tArgs);
			m_lStruct.Source = "Export";
			m_lStruct.Method = "DoInstanceDataExport";
			m_lStruct.Description = "Exporting - Instance Data Information";
			WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
			xWriter.WriteStartElement("Instances");
			CWMEnterpriseEntityCollection eec = m_eServer.Data.GetEntities();
			foreach(CWMEnterpriseEntity cwmew in eec.Values)
			{
				m_tArgs.Description = "Processing Instances for: ( "+cwmew.Name+") Entity.  Please wait.";
				OnProgressStatus(m_tArgs);
				if(cwmew.IsDefined == true && cwmew.IsEnabled == true)
				{
					try
					{
						CInstance ci = null;
				        try
				        {
                            ci = m_eServer.Data.GetInstances(cwmew.Name);
	                    }
				        catch
				        {}
						
						if(ci != null)
						{
							ci.Serialize(xWriter);
						}
						else
						{
							string skip = "Instaces for Entity: - "+cwmew.Name+" - No Instance Data Found.";
							m_lStruct.Description = skip;
							WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Diagnostic);
						}
					}
					catch(Exception ex)
					{
						WriteLog(ex);
					}
				}
				else
				{
					string skip = "Skipping Instaces for Entity: - "+cwmew.Name+" Entity is not Defined and not Enabled.";
					m_lStruct.Description = skip;
					WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Diagnostic);

				}
			}
			xWriter.WriteEndElement();
		}
		/// <summary>
		/// All report definitions are fetched in one call and serialized as one array;
		/// DoReportDefImport later regroups them by datasource.
		/// </summary>
		private void DoReportDefExport(XmlTextWriter xWriter)
		{
			m_tArgs.ProcessedCount = GetPercentage(m_processCount++, m_processTotal);
			m_tArgs.SubTitle = "Export Reports Definitions";
			m_tArgs.Description = "Processing Report Definitions...";
			OnProgressStatus(m_tArgs);
			m_lStruct.Source = "Export";
			m_lStruct.Method = "DoReportDefExport";
			m_lStruct.Description = "Exporting - Report Definitions";
			WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
			xWriter.WriteStartElement("ReportDefinitions");
			try
			{
				WmReportDefValue[] reportDefs = ExportReportDefinitions();
				XmlSerializer serializer = ReportDefinitionSerializer();

				serializer.Serialize(xWriter, reportDefs);
			}
			catch(Exception ex)
			{
				WriteLog(ex);
			}
			xWriter.WriteEndElement();
		}
		private void DoReportResultsExport(XmlTextWriter xWriter)
		{
			m_tArgs.ProcessedCount = GetPercentage(m_processCount++, m_processTotal);
			m_tArgs.SubTitle = "Export Report Results";
			m_tArgs.Description = "Processing Report Results...";
			OnProgressStatus(m_tArgs);
			m_lStruct.Source = "Export";
			m_lStruct.Method = "DoReportResultsExport";
			m_lStruct.Description = "Exporting - Report Results";
			WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
		}
		/// <summary>
		/// Schedules are fetched and serialized as a single array, matching the single
		/// createAllSchedules call on import.
		/// </summary>
		private void DoScheduleDefExport(XmlTextWriter xWriter)
		{
			m_tArgs.ProcessedCount = GetPercentage(m_processCount++, m_processTotal);
			m_tArgs.SubTitle = "Export Schedule Definitions";
			m_tArgs.Description = "Processing Schedule Definitions...";
			OnProgressStatus(m_tArgs);
			m_lStruct.Source = "Export";
			m_lStruct.Method = "DoScheduleDefExport";
			m_lStruct.Description = "Exporting - Schedules Definitions";
			WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
			xWriter.WriteStartElement("Schedules");
			try
			{
				WmScheduleValue[] schDefs = ExportSchedules();
				XmlSerializer serializer = ScheduleSerializer();
				serializer.Serialize(xWriter, schDefs);
			}
			catch(Exception ex)
			{
				WriteLog(ex);
			}
			xWriter.WriteEndElement();
		}

		private void DoProspectPagesExport(XmlTextWriter xWriter)
		{
			m_tArgs.ProcessedCount = GetPercentage(m_processCount++, m_processTotal);
			m_tArgs.SubTitle = "Export Prospect Pages";
			m_tArgs.Description = "Processing Prospect Pages...";
			OnProgressStatus(m_tArgs);
			m_lStruct.Source = "Export";
			m_lStruct.Method = "DoProspectPagesExport";
			m_lStruct.Description = "Exporting - Prospect Pages";
			WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Verbose);
            m_lStruct.Description = "\t\tSerialization Type: " + ExportSerializationType;
            WriteLog(m_lStruct, CDiagnostics.DiagnosticLevel.Verbose);
			xWriter.WriteStartElement("ProspectPages");
			xWriter.WriteAttributeString(typeof(SerializationType).Name, ExportSerializationType.ToString());
			try
			{
			    if (ExportSerializationType == SerializationType.Server)
			    {
                    m_lStruct.Description = "Retrieve Prospect Pages from server - Start: " + DateTime.Now.ToString(DATE_FORMAT);
                    WriteLog(m_lStruct, CDiagnostics.DiagnosticLevel.Verbose);
                    string schDefs = ExportProspectPages();
                    m_lStruct.Description = "Retrieve Prospect Pages from server - End: " + DateTime.Now.ToString(DATE_FORMAT);
                    WriteLog(m_lStruct, CDiagnostics.DiagnosticLevel.Verbose);

                    m_lStruct.Description = "Writing data to file - Start: " + DateTime.Now.ToString(DATE_FORMAT);
                    WriteLog(m_lStruct, CDiagnostics.DiagnosticLevel.Verbose);
			        if (schDefs != null)
			            xWriter.WriteRaw(schDefs);
                    m_lStruct.Description = "Writing data to file - end: " + DateTime.Now.ToString(DATE_FORMAT);
                    WriteLog(m_lStruct, CDiagnostics.DiagnosticLevel.Verbose);
			    }
			    else
			    {
                    m_lStruct.Description = "Retrieve Prospect Pages from server - Start: " + DateTime.Now.ToString(DATE_FORMAT);
                    WriteLog(m_lStruct, CDiagnostics.DiagnosticLevel.Verbose);
			        Page[] pages = this.PPSS.getAllPages();
                    m_lStruct.Description = "Retrieve Prospect Pages from server - End: " + DateTime.Now.ToString(DATE_FORMAT);
                    WriteLog(m_lStruct, CDiagnostics.DiagnosticLevel.Verbose);

                    m_lStruct.Description = "Writing data to file - Start: " + DateTime.Now.ToString(DATE_FORMAT);
                    WriteLog(m_lStruct, CDiagnostics.DiagnosticLevel.Verbose);
			        XmlSerializer serializer = PPSerializer();
			        serializer.Serialize(xWriter, pages);
                    m_lStruct.Description = "Writing data to file - end: " + DateTime.Now.ToString(DATE_FORMAT);
                    WriteLog(m_lStruct, CDiagnostics.DiagnosticLevel.Verbose); 
			    }
			}
			catch(Exception ex)
			{
				WriteLog(ex);
			}
			xWriter.WriteEndElement();
		}

        /// <summary>
        /// Fetches all remote auto-download settings and serializes them as one array inside
        /// RemoteAutoDownload, the last section before the root is closed.
        /// </summary>
        private void DoRemoteAutoDownloadExport(XmlTextWriter xWriter)
        {
            m_tArgs.ProcessedCount = GetPercentage(m_processCount++, m_processTotal);
            m_tArgs.SubTitle = "Export Remote AutoDownload";
            m_tArgs.Description = "Processing Remote AutoDownload...";
            OnProgressStatus(m_tArgs);
            m_lStruct.Source = "Export";
            m_lStruct.Method = "DoRemoteAutoDownloadExport";
            m_lStruct.Description = "Exporting - Remote AutoDownload";
            WriteLog(m_lStruct, CDiagnostics.DiagnosticLevel.Verbose);
            xWriter.WriteStartElement("RemoteAutoDownload");
            try
            {
                RemoteAutoDownload[] radDefs = RADSS.getAllSettings();
                XmlSerializer serializer = RADSerializer();
                serializer.Serialize(xWriter, radDefs);
            }
            catch (Exception ex)
            {
                WriteLog(ex);
            }
            xWriter.WriteEndElement();
        }

        /// <summary>
        /// Reads an EntityMapping element whose Entity children each hold mapping data and a
        /// FieldMapping list. A mapping is set on the server only when the group's existing
        /// mappings, fetched once up front, lack that enterprise entity. A server error then skips
        /// the entity's field mappings. When the mapping already exists, its field mappings are
        /// still imported. The closing Entity and EntityMapping tags are consumed here, leaving the
        /// reader on the closing ModuleVersion tag.
        /// </summary>
        private void AddEntityMapping(CModuleVersion moduleVersion, XmlTextReader xReader)
		{
			if(xReader.IsEmptyElement == true)
			{
				xReader.Skip();
				return;
			}
			xReader.Read();

			CWmEntityMappingCollection wmemcImp = m_eServer.Data.GetModuleEntityMapping(moduleVersion.MVGName);

			int swImportEM = 100, l = 0, i = 0;
			while(xReader.NodeType != XmlNodeType.EndElement)
			{
				// Steps into the Entity element onto the mapping data; after Deserialize the
				// reader is on FieldMapping.
				xReader.Read();
				CWmEntityMapping wmem = new CWmEntityMapping();
				wmem.Deserialize(xReader);
				// Same 0 to 99 cycling as the other item loops.
				swImportEM = l++ % 100;
				m_tArgs.ProcessedCount = GetPercentage(swImportEM, 100);
				m_tArgs.SubTitle = "Import Equivalencies - Module Version:(" + moduleVersion.MVGName +")";
				m_tArgs.Description = "Processing Map Entity:("+wmem.WMEM.enterpriseEntityName+")";
				OnProgressStatus(m_tArgs);

				if(!wmemcImp.Contains(wmem.WMEM.enterpriseEntityName))
				{
					try
					{
						m_eServer.Data.SetMappedEntityName(moduleVersion.MVGName, wmem.WMEM.enterpriseEntityName,
							wmem.WMEM.moduleVersionEntityName); 

						if(m_eServer.Data.LastServerCallError != null)
						{
							m_lStruct.Description = "Entity Mapping: "+wmem.Name.Trim()+
								" for Module: "+moduleVersion.MVGName+" - was not added!\n Error: "+
								m_eServer.Data.LastServerCallErrorMsg;
							WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Diagnostic);
							xReader.Skip();
						}
						else
						{
							if(xReader.IsEmptyElement == false)
							{
								AddFieldMapping(moduleVersion, xReader, wmem.WMEM.enterpriseEntityName);
							}
							else
							{
								xReader.Skip();
							}
						}
					}
					catch(Exception e)
					{
						WriteLog(e);
					}
				}
				else
				{
					m_lStruct.Description = "Entity Mapping: "+wmem.WMEM.enterpriseEntityName.Trim()+
						" for Module: "+moduleVersion.MVGName+" - already exists!";
					WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Diagnostic);
					if(xReader.IsEmptyElement == false)
					{
						AddFieldMapping(moduleVersion, xReader, wmem.WMEM.enterpriseEntityName);
					}
					else
					{
						xReader.Skip();
					}
				}
				xReader.ReadEndElement();
			}
			xReader.ReadEndElement();
		}
		/// <summary>
		/// Called only for a non-empty FieldMapping element. A field mapping is sent to
		/// SetMappedFieldName only when its enterprise field name is not already mapped for the
		/// entity. An existing mapping is logged and left as is, and a server error is logged
		/// without stopping the loop. The closing FieldMapping tag is consumed at the end.
		/// </summary>
		private void AddFieldMapping(CModuleVersion moduleVersion, XmlTextReader xReader,
			string entityName)
		{
			xReader.Read();


			CWmFieldMappingCollection wmemfcImp = m_eServer.Data.GetModuleFieldMapping(moduleVersion.MVGName, entityName);

			while(xReader.NodeType != XmlNodeType.EndElement)
			{
				CWmFieldMapping wmfm = new CWmFieldMapping();
				wmfm.Deserialize(xReader);
				m_tArgs.SubTitle = "Import Equivalencies - Module Version:(" + moduleVersion.MVGName +")";
				m_tArgs.Description = "Processing Map Entity:("+entityName+") -*- Map Field:("+wmfm.WMFM.enterpriseFieldName+")";
				OnProgressStatus(m_tArgs);

				if(!wmemfcImp.Contains(wmfm.WMFM.enterpriseFieldName))
				{
					try
					{
						m_eServer.Data.SetMappedFieldName(moduleVersion.MVGName, wmfm.WMFM.enterpriseEntityName,
							wmfm.WMFM.enterpriseFieldName, wmfm.WMFM.moduleVersionEntityName,
							wmfm.WMFM.moduleVersionFieldName);

						if(m_eServer.Data.LastServerCallError != null)
						{
							m_lStruct.Description = "Field Mapping for Module: "+moduleVersion.MVGName+ " Entity: "+ entityName +
								" - was not added!\n\n Error: "+
								m_eServer.Data.LastServerCallErrorMsg;
							WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Diagnostic);
						}
					}
					catch(Exception ex)
					{
						WriteLog(ex);
					}
				}
				else
				{
					m_lStruct.Description = "Field Mapping: "+wmfm.WMFM.enterpriseFieldName.Trim()+
						" for Entity: "+entityName+ " - already exists!";
					WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Diagnostic);
				}
			}
			xReader.ReadEndElement();
		}

		/// <summary>
		/// Timeout is in milliseconds, so 600000 allows ten minutes per call. PreAuthenticate sends
		/// the credentials with the first request instead of waiting for a challenge.
		/// </summary>
		public WmMyProspectPageSessionService PPSS
		{
			get
			{
				if(this._PPSS == null)
				{
					this._PPSS = new WmMyProspectPageSessionService();
                    this._PPSS.Url = this.m_eServer.ProspectPagesURL;
					this._PPSS.Credentials = m_eServer.NetworkCredentials;
					this._PPSS.PreAuthenticate = true;
					this._PPSS.Timeout = 600000;
				}
				return(this._PPSS);
			}
		}
		/// <summary>
		/// Returns the server's exported pages as a string, or null after logging when the call
		/// fails.
		/// </summary>
		public string ExportProspectPages()
		{
			try
			{
				return(this.PPSS.exportPages());
			}
			catch(Exception ex)
			{
				CDiagnostics.WriteLine("ExportProspectPages", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				WriteLog(ex);
			}
			return(null);
		}
		/// <summary>
		/// Returns true only when importPages returns; any failure propagates to the caller.
		/// </summary>
		public bool ImportProspectPages(string importXML)
		{
			try
			{
				PPSS.importPages(importXML);
			}
			catch(System.Exception ex)
			{
				throw ex;
			}
			return(true);
		}
		static XmlSerializer PPSerializer()
		{
			XmlSerializer xmlSerializer = null;
			if(xmlSerializer == null)
				xmlSerializer = new XmlSerializer(typeof(Page[]));
			return(xmlSerializer);
		}


		/// <summary>
		/// Configured like the other proxies, with its own URL taken from the server object.
		/// </summary>
		public WmRemoteAutoDownloadSessionService RADSS
		{
			get
			{
				if(this._RADSS == null)
				{
					this._RADSS = new WmRemoteAutoDownloadSessionService();
					this._RADSS.Url = this.m_eServer.RemoteAutoDownloadURL;
					this._RADSS.Credentials = m_eServer.NetworkCredentials;
					this._RADSS.PreAuthenticate = true;
					this._RADSS.Timeout = 600000;
				}
				return(this._RADSS);
			}
		}
		static XmlSerializer RADSerializer()
		{
			XmlSerializer xmlSerializer = null;
			if(xmlSerializer == null)
				xmlSerializer = new XmlSerializer(typeof(RemoteAutoDownload[]));
			return(xmlSerializer);
		}


		/// <summary>
		/// This one proxy serves folder, report definition and schedule import and export.
		/// </summary>
		public WmReportDefinitionSessionService RDSS
		{
			get
			{
				if(this._RDSS == null)
				{
					this._RDSS = new WmReportDefinitionSessionService();
					this._RDSS.Url = this.m_eServer.ReportDefinitionsURL;
					this._RDSS.Credentials = m_eServer.NetworkCredentials;
					this._RDSS.PreAuthenticate = true;
					this._RDSS.Timeout = 600000;
				}
				return(this._RDSS);
			}
		}
		/// <summary>
		/// Returns null after a logged failure; DoReportDefExport serializes whatever comes back.
		/// </summary>
		public WmReportDefValue[] ExportReportDefinitions() 
		{
			try
			{
				return(this.RDSS.getAllReportDefs());
			}
			catch(Exception ex)
			{
				CDiagnostics.WriteLine("GetExportXML", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				WriteLog(ex);
			}
			return(null);
		}
		/// <summary>
		/// Sends all definitions in one call, with no chunking or datasource checks, unlike
		/// DoReportDefImport.
		/// </summary>
		public bool ImportReportDefinitions(WmReportDefValue[] ReportDefs)
		{
			try
			{
				RDSS.createAllRepDefs(ReportDefs);
			}
			catch(System.Exception ex)
			{
				throw ex;
			}
			return(true);
		}

		/// <summary>
		/// Returns null after a logged failure; DoFoldersExport serializes whatever comes back.
		/// </summary>
		public Folder[] ExportFolders() 
		{
			try
			{
				return(this.RDSS.getAllFolders());
			}
			catch(Exception ex)
			{
				CDiagnostics.WriteLine("ExportFolders", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				WriteLog(ex);
			}
			return(null);
		}

		/// <summary>
		/// Sends every folder in one call and returns true only if that call returns; any failure
		/// propagates.
		/// </summary>
		public bool ImportFolders(Folder[] FolderDefs)
		{
			try
			{
				RDSS.createAllFolders(FolderDefs);
			}
			catch(System.Exception ex)
			{
				throw ex;
			}
			return(true);
		}
		/// <summary>
		/// Returns null after a logged failure; DoScheduleDefExport serializes whatever comes back.
		/// </summary>
		public WmScheduleValue[] ExportSchedules() 
		{
			try
			{
				return(this.RDSS.getAllSchedules());
			}
			catch(Exception ex)
			{
				CDiagnostics.WriteLine("GetScheduleXML", ex.Message, CDiagnostics.DiagnosticLevel.Error);
				WriteLog(ex);
			}
			return(null);
		}
		/// <summary>
		/// Sends every schedule in one call and returns true only if that call returns; any failure
		/// propagates.
		/// </summary>
		public bool ImportSchedules(WmScheduleValue[] ScheduleDefs)
		{
			try
			{
				RDSS.createAllSchedules(ScheduleDefs);
			}
			catch(System.Exception ex)
			{
				throw ex;
			}
			return(true);
		}
		static XmlSerializer ReportDefinitionSerializer()
		{
			XmlSerializer xmlSerializer = null;
			if(xmlSerializer == null)
				xmlSerializer = new XmlSerializer(typeof(WmReportDefValue[]));
			return(xmlSerializer);
		}
		static XmlSerializer FolderSerializer()
		{
			XmlSerializer xmlSerializer = null;
			if(xmlSerializer == null)
				xmlSerializer = new XmlSerializer(typeof(Folder[]));
			return(xmlSerializer);
		}

		static XmlSerializer ReportResultsSerializer()
		{
			XmlSerializer xmlSerializer = null;
			return(xmlSerializer);
		}
		static XmlSerializer ScheduleSerializer()
		{
			XmlSerializer xmlSerializer = null;
			if(xmlSerializer == null)
				xmlSerializer = new XmlSerializer(typeof(WmScheduleValue[]));
			return(xmlSerializer);
		}

		/// <summary>
		/// Polls the server every ten seconds until the datasource is created, turns out inactive
		/// or missing, or an error is seen. After more than ten minutes of waiting, the user is
		/// asked whether to skip it: Yes ends the wait as a failure, and No restarts the ten-minute
		/// window. A failed or skipped datasource is removed from the selection and false is
		/// returned. An abort returns false without changing the selection.
		/// </summary>
		bool IsModuleDSAvailable(string dsName, TransmitStruct tStruct,string SubTitle)
		{
			bool datasourceCreated = false;
			bool dataSourceIsActive = true;
			bool IsError = false;

			m_tArgs.Description = "Test Datasource:( "+dsName+" ) - if created and Active.";
			m_tArgs.SubTitle = "Check for Module DS Availability";

			OnProgressStatus(m_tArgs);
			// The round trip through a string drops fractions of a second, so elapsed time is
			// measured in whole seconds.
			DateTime dtBegin = DateTime.Parse(DateTime.Now.ToString());
			// The active flag starts as true so the loop runs at least once. A datasource missing
			// from the list counts as inactive.
			while(datasourceCreated == false && dataSourceIsActive != false)
			{
				m_tArgs.SubTitle = SubTitle;
				m_tArgs.Description = "Datasource:( "+dsName+" ) \nWaiting for Dictionary Import to finish.\nPlease Wait.";
				OnProgressStatus(m_tArgs);
				datasourceCreated = m_eServer.Data.IsDataSourceCreated(dsName);
				if(m_eServer.DatasourceData.LastServerCallError != null)
				{
					IsError = true;
					WriteLog(m_eServer.DatasourceData.LastServerCallError);
				}
				CDatasources CDss = m_eServer.DatasourceData.GetDatasources();
				if(m_eServer.DatasourceData.LastServerCallError != null)
				{
					IsError = true;
					WriteLog(m_eServer.DatasourceData.LastServerCallError);
				}
				CDatasource cds = CDss[dsName] as CDatasource;
				dataSourceIsActive = (cds != null) ? CDss[dsName].WmDSV.active : false;
				if(datasourceCreated == true || dataSourceIsActive == false || IsError == true)
					break;
				if(this.callback.IsAborting)
					return false;
				// Waits 10000 ms between polls; with the check below, the first prompt comes after
				// roughly sixty waits.
				Thread.Sleep(10000);
				if(this.callback.IsAborting)
					return false;
				DateTime dtEnd = DateTime.Parse(DateTime.Now.ToString());
				TimeSpan tSpan = dtEnd.Subtract(dtBegin);
				if(tSpan.TotalMinutes > 10.0)
				{
					string message = "Dictionary Import for: ["+dsName+"] Datasource\n"+
						"has exceeded time limit (10 minutes).\n"+
						"Do you wish to skip import process for this datasource?";
					// The box is shown from the worker thread and halts polling until it is
					// answered.
					DialogResult dr = MessageBox.Show(message, "Import Wizard",
						MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if(dr == DialogResult.Yes)
					{
						datasourceCreated = false;
						dataSourceIsActive = false;
						IsError = true;
						break;
					}
					dtBegin = DateTime.Parse(DateTime.Now.ToString());
				}
			}
			if(this.callback.IsAborting)
				return false;

			m_tArgs.Description = "Processing Definitions for: "+dsName+" Datasource.";
			m_tArgs.SubTitle = SubTitle;
			OnProgressStatus(m_tArgs);

			if(datasourceCreated == false || dataSourceIsActive == false || IsError == true)
			{
				ImportDSRemove(dsName, tStruct);
				m_lStruct.Description = "DataSource: (" + dsName + ") - Not Active or is Not present on Server or Skipped by User.  Excluding from Import";
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Error);
				return false;
			}
			else
			{
				return true;
			}
		}
		/// <summary>
		/// For each collected entity, sets IsDefined on the entity object that the server data
		/// returns for the same name. Entities that are not found are passed over, and a failure on
		/// one is logged without stopping the rest.
		/// </summary>
		void DefineImportedEntities(ArrayList wmeec)
		{
			for(int i = 0;i < wmeec.Count;i++)
			{
				try
				{
					CWMEnterpriseEntity wmee  = wmeec[i] as CWMEnterpriseEntity;
					CWMEnterpriseEntity wmee1 = m_eServer.Data.GetEntityByName(wmee.Name);
					if(wmee1 != null)
					{
						wmee1.IsDefined = true;
					}
				}
				catch(Exception ex)
				{
					WriteLog(ex);
				}
			}
		}
		/// <summary>
		/// Writes each node's entity as an Entity element holding the entity data and a Fields
		/// list, closes it, and only then recurses into the node's children. A parent with two
		/// children therefore yields sibling elements in the order parent, first child, that
		/// child's descendants, second child. A failure on one node is logged, and that node's
		/// children are not written.
		/// </summary>
		void ExportEntitiesAndFields(TreeNodeCollection tn, XmlTextWriter xWriter)
		{
			for(int i = 0; i < tn.Count; i++)
			{
				try
				{
					CWMEnterpriseEntity cwme = tn[i].Tag as CWMEnterpriseEntity;
					m_tArgs.Description = "\nProcessing Entity: ( "+cwme.Name+" )";
					OnProgressStatus(m_tArgs);
					xWriter.WriteStartElement("Entity");
					cwme.Serialize(xWriter);
					xWriter.WriteStartElement("Fields");
					foreach(CWMEnterpriseField cwmef in m_eServer.Data.GetFields(cwme.Name).Values)
					{
						this.m_tArgs.Description = "Processing Entity:( "+cwme.Name+" )\n"+
							"           Fields:( "+cwmef.Name+" )";
						OnProgressStatus(m_tArgs);
						cwmef.Serialize(xWriter);
					}
					xWriter.WriteEndElement();
					xWriter.WriteEndElement();
					if(tn[i].Nodes.Count > 0)
					{
						ExportEntitiesAndFields(tn[i].Nodes, xWriter);
					}
				}
				catch(Exception ex)
				{
					WriteLog(ex);
				}
			}
		}
		#region Public Methods
		/// <summary>
		/// Returns AmtGiven as a rounded percentage of TotalAmt: (3, 17) gives 17.65, which rounds
		/// to 18, and (17, 17) gives 100. A negative result returns TotalAmt itself, so (-1, 17)
		/// gives 17. A zero total makes the double division infinite or NaN, and Convert.ToInt32
		/// then throws OverflowException.
		/// </summary>
		public static int GetPercentage(int AmtGiven, int TotalAmt)
		{	
			double dblPar;			
			dblPar = (double) AmtGiven / TotalAmt;
			int iPar = Convert.ToInt32(dblPar * 100);
			if (iPar < 0)
			{
				return TotalAmt;
			}
			return iPar;
		}
		/// <summary>
		/// True when any non-null entry of SelectedDS has exactly this name; the comparison is
		/// case-sensitive, and SelectedDS must not be null.
		/// </summary>
		public static bool ImportDS(string IDSName, TransmitStruct tStruct)
		{
			bool iImport = false;
			for(int i = 0; i < tStruct.SelectedDS.Length; i++)
			{
				CDatasource ds = tStruct.SelectedDS[i];
				if(ds != null)
				{
					if(IDSName == ds.Name)
					{
						iImport = true;
						break;
					}
				}
			}

			return iImport;
		}
		/// <summary>
		/// Returns the first non-null selected datasource with exactly this name, or null when
		/// there is none.
		/// </summary>
		public static CDatasource GetImportDSByName(string IDSName, TransmitStruct tStruct)
		{
			for(int i = 0; i < tStruct.SelectedDS.Length; i++)
			{
				CDatasource ds = tStruct.SelectedDS[i];
				if(ds != null)
				{
					if(IDSName == ds.Name)
					{
						return ds;
					}
				}
			}
			return null;
		}
		
		/// <summary>
		/// Rebuilds SelectedDS without every entry of this name and without null entries, so
		/// duplicates are all removed. Replacing the array on the shared options object makes the
		/// exclusion apply to every later ImportDS and IsModuleDSAvailable check in the run.
		/// </summary>
		public void ImportDSRemove(string IDSName, TransmitStruct tStruct)
		{
			ArrayList al = new ArrayList(tStruct.SelectedDS.Length);
			for(int i = 0; i < tStruct.SelectedDS.Length; i++)
			{
				CDatasource ds = tStruct.SelectedDS[i];
				if(ds != null)
				{
					if(IDSName != ds.Name)
					{
						al.Add(tStruct.SelectedDS[i]);
					}
				}
			}
			tStruct.SelectedDS = (CDatasource[])al.ToArray(typeof(CDatasource));
		}
		#endregion
		//Event Handlers
		private void OnProgressStatus(CTransmitProgressEventArgs eArgs)
		{
			// Title is not shown. The callback receives the subtitle and description on two lines,
			// and the bar moves to ProcessedCount. callback must be set before this is called.
			string Description = eArgs.SubTitle + "\n" + eArgs.Description;

			this.callback.SetText(Description);
            this.callback.StepTo(eArgs.ProcessedCount);
		}
		/// <summary>
		/// The detail shown depends on CDiagnostics.Level. At Debug, any diagnostic, warning or
		/// error count makes the run report errors, with all three counts. At Verbose only warnings
		/// and errors count. At any other level only errors count, and no counts are shown. Because
		/// WriteLog(Exception) logs recognized server messages at Diagnostic level, those count
		/// only under Debug.
		/// </summary>
		private void CompleteMessage(Common.Constants.TransmitType TType)
		{
			string message = "Process completed with no Errors.";

			if(CDiagnostics.Level == CDiagnostics.DiagnosticLevel.Debug)
            {
                if(CLogging.DiagnosticCount > 0 || CLogging.WarningCount > 0 || CLogging.ErrorCount > 0)
                {
                    message = string.Format("Process Completed with Errors:\n"+
                        "     Diagnostics: ({0}),"+
                        "     Warnings   : ({1}),"+
                        "      Errors     : ({2})",
                        CLogging.DiagnosticCount, CLogging.WarningCount, CLogging.ErrorCount);
                    message += "\n\nPlease check the log file.";
                }
            }
            else if(CDiagnostics.Level == CDiagnostics.DiagnosticLevel.Verbose)
            {
                if(CLogging.WarningCount > 0 || CLogging.ErrorCount > 0)
                {
                    message = string.Format("Process Completed with Errors:\n"+
                        "     Warnings   : ({0}),"+
                        "      Errors     : ({1})", CLogging.WarningCount,
                        CLogging.ErrorCount);
                    message += "\n\nPlease check the log file.";
                }
            }
            else
            {
                if(CLogging.ErrorCount > 0)
                {
                    message = "Process completed with Errors.";
                    message += "\n\nPlease check the log file.";
                }
            }
			MessageBox.Show(Convert.ToString(TType)+" "+message , Convert.ToString(TType), MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		#region DoXMLTransform		
		private void DoXMLTransform(string xmlFileName)
		{
			string tempFileName = "Temp_"+xmlFileName;
		}
		#endregion
		public struct LogStruct
		{
			public string Method;
			public string Source;
			public string Description;
		}
		public enum eSeverity {Information, Warning, Error}
		/// <summary>
		/// Options for one import. The Include flags control the sections of the same name,
		/// SelectedDS lists the datasources chosen for import and shrinks as datasources fail, and
		/// the servers section fills ServersImported.
		/// </summary>
		public class TransmitStruct
		{
			public Hashtable ServersImported;
			public bool IncludeUserAccounts;
			public bool IncludeDataSources;
			public bool IncludeEntities;
			public bool IncludeFields;
			public bool IncludeEquivalencies;
			public bool IncludeUserPreferences = false;
			public bool IncludeRptDefinitions;
			public bool IncludeRptResults = false;
			public bool IncludeSchedules;
			public bool IncludeEntityData;
			public bool IncludeFolders;
            public bool IncludeProspectPages = false;
            public bool IncludeRemoteAutoDownload;
			public bool IncludeUDCs;
			public CDatasource[] SelectedDS;
		}
		#region Write Log
		/// <summary>
		/// Pads Method to 22 characters so descriptions line up: "DoRolesImport" (13 characters)
		/// gets nine trailing spaces, and a longer name is written in full. Source is not part of
		/// the line, and a null Method throws.
		/// </summary>
		public bool WriteLog(LogStruct eStruct, CDiagnostics.DiagnosticLevel LogType)
		{
			char h = Convert.ToChar(" ");
			const int t = 22;
			string logData = string.Empty;
			logData = " Method: " + eStruct.Method.PadRight(t,h) + " - " + "Description: " + eStruct.Description;
			CLogging.WriteLog(LogFile, logData, LogType);
			return true;
		}
		/// <summary>
		/// Builds a line from the throwing method's name, the source, the message with
		/// StripRMIFromMessage applied, any inner message, and the stack trace. For the recognized
		/// message categories (system-defined, no report definitions, duplicate object, LDAP
		/// validation), the current m_lStruct is logged at Diagnostic level instead of the
		/// exception line. Messages containing "AXIS engine" go out at Verbose and everything else
		/// at Error, which is the level CompleteMessage counts as errors.
		/// </summary>
		public bool WriteLog(Exception objException)
		{
			string logData = string.Empty;
			string eMessage = objException.Message;
			string m = (objException.TargetSite == null) ? "" : objException.TargetSite.Name.Trim();
			int ree = 0;
			string errorMessageKey;
			string innerException = "";
			if(objException.InnerException != null)
			{
		         innerException = "\nInnerException: "+objException.InnerException.Message;
			}
			logData = " Method: " + m + " " + "Source: " + objException.Source.ToString().Trim() + " Error: " + Constants.StripRMIFromMessage(objException.Message.ToString().Trim())+innerException + " Stack Trace: " + objException.StackTrace.ToString().Trim();
			errorMessageKey = Constants.GetMessageErrorKey(objException.Message.ToString().Trim());

			if(	Constants.MessageIsSystemDefined(errorMessageKey) ||
				Constants.MessageNoReporDefinitions(errorMessageKey) ||
				Constants.MessageIsDuplicateObject(errorMessageKey) ||
				Constants.MessageLDAPValidations(errorMessageKey))
			{
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Diagnostic);
			}
			else
			{
				ree = eMessage.IndexOf("AXIS engine");
				if(ree == -1)
				{
					CLogging.WriteLog(LogFile, logData, CDiagnostics.DiagnosticLevel.Error);
				}
				else
				{
					CLogging.WriteLog(LogFile, logData, CDiagnostics.DiagnosticLevel.Verbose);
				}
			}
			return true;
		}
		#endregion
		#region Event handlers
		/// <summary>
		/// Overwrites Source, Method and Description of the shared m_lStruct, so later log lines in
		/// the current section carry e.Module as their Method until a handler resets it. Recognized
		/// message categories are logged at Diagnostic level, all others at Error.
		/// </summary>
		private void securityData_TransmitError(object sender, CTransmitErrorEventArgs e)
		{
			string methodName = (e.ErrorException.TargetSite == null) ? "" : e.ErrorException.TargetSite.Name.Trim();
			string innerException = "";
			if(e.ErrorException.InnerException != null)
			{
				
		         innerException = "\nInnerException: "+e.ErrorException.InnerException.Message;			
			}
			m_lStruct.Source = e.ErrorException.Source.ToString().Trim() + " - " + methodName;
			m_lStruct.Method = e.Module;
			m_lStruct.Description = "Error - " + Constants.StripRMIFromMessage(e.ErrorException.Message) + innerException;

			string errorMessageKey = Constants.GetMessageErrorKey(e.ErrorException.Message);

			if(	Constants.MessageIsSystemDefined(errorMessageKey) ||
				Constants.MessageNoReporDefinitions(errorMessageKey) ||
				Constants.MessageIsDuplicateObject(errorMessageKey) ||
				Constants.MessageLDAPValidations(errorMessageKey))
			{
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Diagnostic);
			}
			else
			{
				WriteLog(m_lStruct,CDiagnostics.DiagnosticLevel.Error);
			}

		}
		/// <summary>
		/// Counts above 100 from the security data are clamped to 99 before reaching the progress
		/// window; the event's args object itself is modified.
		/// </summary>
		private void SecurityData_ProgressStatus(object sender, CTransmitProgressEventArgs e)
		{
			if(e.ProcessedCount > 100)
				e.ProcessedCount = 99;

			OnProgressStatus(e);
		}
		#endregion
	}
}
