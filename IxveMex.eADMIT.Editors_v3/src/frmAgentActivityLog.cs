/*
 * Shows a read-only grid of agent activity log records for one activity ID and run number, fetched
 * through the given CEServer. The constructor builds an empty table from an embedded XSD schema
 * and gives the grid one column style per table column. It then fills the table by copying each
 * public field of every returned record into the column of the same name, and binds the grid to a
 * view that blocks editing. Column widths and form size are read from CPreferences when the form
 * opens; widths are written back on dispose and form size on closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Data;

using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v3.WebServices.WmAgentActivity;

namespace IxveMex.eADMIT.Editors_v3
{
	public class frmAgentActivityLog : IxveMex.eADMIT.Common.frmEditor
	{
		private SBDataGrid grdAgents;

		DataTable	_dtActivityLog;
		DataView	_dvActivityLog;
		int			_activityID;
		int			_runNumber;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		CEServer						_eServer		=   null;
		public frmAgentActivityLog( CEServer eServer, int activityID, int runNumber)
		{
			_eServer	= eServer;
			_activityID = activityID;
			_runNumber  = runNumber;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.Icon = Constants.APP_ICON;
			// Order matters here: the table must exist before the grid styles read its columns and
			// before rows are added, and binding comes last.
			CreateDataTables();
			SetDataGridStyles();
			UpdateTable();
			grdAgents.SetDataBinding( _dvActivityLog, "");
			this.Text += String.Format(" {0}:{1}", activityID.ToString(), runNumber.ToString() );

			CPreferences.LoadFormSize( this );
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Index 0 is the only table style, the one added in SetDataViewGridStyle.
				DataGridTableStyle	gridTS   = grdAgents.TableStyles[0];
				foreach( DataGridColumnStyle colStyle in gridTS.GridColumnStyles )
				{
					// Stores each column's current width under the same key GetColumnWidth reads,
					// so resized columns reopen at the width the user left them.
					SetColumnWidth( gridTS.MappingName, colStyle.MappingName, colStyle.Width );
				}

				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAgentActivityLog));
			this.grdAgents = new IxveMex.eADMIT.Common.SBDataGrid();
			((System.ComponentModel.ISupportInitialize)(this.grdAgents)).BeginInit();
			this.SuspendLayout();
			// 
			// grdAgents
			// 
			this.grdAgents.AccessibleDescription = resources.GetString("grdAgents.AccessibleDescription");
			this.grdAgents.AccessibleName = resources.GetString("grdAgents.AccessibleName");
			this.grdAgents.AllowDrag = false;
			this.grdAgents.AllowSelection = false;
			this.grdAgents.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grdAgents.Anchor")));
			this.grdAgents.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grdAgents.BackgroundImage")));
			this.grdAgents.CaptionFont = ((System.Drawing.Font)(resources.GetObject("grdAgents.CaptionFont")));
			this.grdAgents.CaptionText = resources.GetString("grdAgents.CaptionText");
			this.grdAgents.CaptionVisible = false;
			this.grdAgents.DataMember = "";
			this.grdAgents.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grdAgents.Dock")));
			this.grdAgents.Enabled = ((bool)(resources.GetObject("grdAgents.Enabled")));
			this.grdAgents.Font = ((System.Drawing.Font)(resources.GetObject("grdAgents.Font")));
			this.grdAgents.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.grdAgents.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grdAgents.ImeMode")));
			this.grdAgents.Location = ((System.Drawing.Point)(resources.GetObject("grdAgents.Location")));
			this.grdAgents.Name = "grdAgents";
			this.grdAgents.ReadOnly = true;
			this.grdAgents.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grdAgents.RightToLeft")));
			this.grdAgents.Size = ((System.Drawing.Size)(resources.GetObject("grdAgents.Size")));
			this.grdAgents.TabIndex = ((int)(resources.GetObject("grdAgents.TabIndex")));
			this.grdAgents.Visible = ((bool)(resources.GetObject("grdAgents.Visible")));
			// 
			// frmAgentActivityLog
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.grdAgents);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "frmAgentActivityLog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmAgentActivityLog_Closing);
			((System.ComponentModel.ISupportInitialize)(this.grdAgents)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		void CreateDataTables()
		{		
			Assembly			myAssembly	= Assembly.GetExecutingAssembly();
			String				nameSpace	= MethodInfo.GetCurrentMethod().DeclaringType.Namespace;
			// The schema is found under this class's namespace plus ".Resources", and only the
			// first table it defines is used.
			Stream				XMLStream	= myAssembly.GetManifestResourceStream(nameSpace+".Resources.AgentActivityLogDT.xsd");			
			DataSet				dsLogs		= new DataSet();

			dsLogs.ReadXmlSchema (XMLStream);
			_dtActivityLog						= dsLogs.Tables[0];
			_dvActivityLog						= new DataView(_dtActivityLog);
			_dvActivityLog.AllowDelete			= false;
			_dvActivityLog.AllowEdit			= false;
			_dvActivityLog.AllowNew				= false;
		}

		private void UpdateTable()
		{			
			WmAgentActivityLog[] logs = _eServer.AgentData.GetAgentActivityLogs( _activityID, _runNumber);
			// A null result leaves the grid empty instead of failing.
			if( logs == null )
				return;

			foreach( WmAgentActivityLog log in logs )
			{
				DataRow logRow		= _dtActivityLog.NewRow();
				Type	logType		= typeof( WmAgentActivityLog );
				// Schema column names must match the record's field names, since each field is
				// written to the column with its own name.
				foreach( FieldInfo fo in logType.GetFields())
					logRow[fo.Name] = Constants.GetInfoValue( fo, log );

				_dtActivityLog.Rows.Add(logRow);
			}
		}

		#region eADMIT funcitons
		private void SetDataGridStyles()
		{
			SetDataViewGridStyle(_dvActivityLog);
		}

		private void SetDataViewGridStyle(DataView dv) 
		{
			DataGridTableStyle ts   = new DataGridTableStyle();
			ts.AlternatingBackColor = Color.LightGray;
			ts.MappingName			= dv.Table.TableName;

			grdAgents.TableStyles.Add(ts);

			foreach (DataColumn dc in dv.Table.Columns) 
			{
				DataGridColumnStyle cs;
				if(dc.DataType.Equals(typeof(bool)))
				{
					DataGridSBBoolColumn tmpBoolCol = new DataGridSBBoolColumn();
					cs = tmpBoolCol;
				}
				else 
				{
					DataGridSBTextBoxColumn tmpTextCol = new DataGridSBTextBoxColumn();
					cs = tmpTextCol;
				}

				if( dc.DataType.Equals( typeof(System.Int32) ))
				{
					cs.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
				}
				
				ts.GridColumnStyles.Add (cs);
				cs.MappingName					= dc.ColumnName;
				cs.HeaderText					= Constants.GetDisplayNameFromName( dc.Caption );
				cs.NullText						= "";
				// Width comes from stored preferences, or 80 when nothing has been stored yet.
				cs.Width						= this.GetColumnWidth( ts.MappingName, dc.ColumnName );
			}
		}

		private int GetColumnWidth( string tabName, string colName )
		{
			// The key joins form name, table mapping name and column name with dots, so each
			// column of each form is stored separately.
			string keyName		= string.Format("{0}.{1}.{2}", this.Name, tabName, colName );
			Rectangle	pt		= CPreferences.GetSize( keyName );
			// A missing preference gives a width of 0 or less, which is replaced by 80.
			if(		pt.Width <= 0 )
				pt.Width		= 80;
		
			return pt.Width;
		}

		private void SetColumnWidth( string tabName, string colName, int width )
		{
			string keyName		= string.Format("{0}.{1}.{2}", this.Name, tabName, colName );
			Rectangle	pt		= CPreferences.GetSize( keyName );
			// Writes only when the width differs, and keeps the rest of the stored rectangle
			// unchanged.
			if(		width != pt.Width )
			{
				pt.Width	= width;
				CPreferences.SetSize( keyName, pt );
			}
		}
		#endregion

		private void frmAgentActivityLog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			CPreferences.SaveFormSize( this );
		}
	}
}
