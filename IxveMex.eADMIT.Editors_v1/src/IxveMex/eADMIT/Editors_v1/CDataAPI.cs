/*
 * Wraps the web-service agent objects WmAgentType and WmAgentDataSource in editable classes that
 * share a common base. CBaseDataAPI supplies the EditLock and Purge flags read by the cache
 * refresh in CAgentData, plus a DataChangeError event. CAgentType declares the properties both
 * kinds share and converts between stored minutes or seconds and TimeSpan or DateTime values.
 * CEntityAgentType and CDSAgent forward each property to their wrapped object; the refresh can
 * swap that object through WmAT or WmADS while the wrapper itself stays in its collection.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;

using IxveMex.eADMIT.Common;
using IxveMex.UtilityLibrary.General;

namespace IxveMex.eADMIT.Editors_v1
{
	#region Classes (Base)

	/// <summary>
	/// Common functionality.
	/// </summary>
	public abstract class CBaseDataAPI : GlobalizedObject
	{
		#region Methods

		#region Constructors

		public CBaseDataAPI()
		{
		}

		#endregion

		#endregion //Methods

		#region Events

		public delegate void DataChangeErrorHandler(object sender, CDataChangeErrorEventArgs e);

		public event DataChangeErrorHandler DataChangeError;

		#endregion

		#region Properties

		/// <summary>
		/// Read by the cache refresh: while true, the wrapped object is not replaced with server
		/// data, so pending edits survive. Browsable(false) keeps it out of property grids.
		/// </summary>
		[Browsable(false)]
		public bool EditLock
		{
			get { return _editLock; }
			set { _editLock = value; }
		} // public bool EditLock

		/// <summary>
		/// Mark-and-sweep marker: the refresh sets it on every entry, clears it for each entry the
		/// server returns, and removes the entries still marked.
		/// </summary>
		[Browsable(false)]
		public bool Purge 
		{
			get { return _purge; }
			set { _purge = value; }
		} // public bool Purge 

		#endregion Properties

		#region Fields

		protected string _className;

		private bool _editLock = false;

		private bool _purge = false;

		#endregion Fields

		/// <summary>
		/// Raises DataChangeError with the given sender, and does nothing when no handler is
		/// attached.
		/// </summary>
		protected void OnDataChangeError(object sender, CDataChangeErrorEventArgs e)
		{
			if (DataChangeError != null)
			{
				DataChangeError(sender, e);
			}
		} // protected void OnDataChangeError(object sender, CDataChangeErrorEventArgs e)
	}

	/// <summary>
	/// Agent Type.  Base for the entity and datasource agents.
	/// </summary>
	public abstract class CAgentType : CBaseDataAPI
	{
		#region Properties

		public abstract string Name
		{
			get;
		}

		public abstract bool Active
		{
			get;
			set;
		}

		public abstract int MaxPoolSize
		{
			get;
			set;
		}

		public abstract Color BackgroundColor
		{
			get;
		}

		#endregion Properties

		#region Utility methods

		/// <summary>
		/// Convert from minutes to a timespan
		/// </summary>
		/// <param name="minutes"></param>
		/// <returns></returns>
		protected TimeSpan TSFromMinutes(Int32 minutes)
		{
			// Minutes above 59 carry into hours: 90 gives 1:30:00.
			TimeSpan ts = new TimeSpan(0, minutes, 0);

			return ts;
		} // protected TimeSpan TSFromMinutes(Int32 minutes)

		/// <summary>
		/// Convert from seconds to a datetime
		/// </summary>
		/// <param name="seconds"></param>
		/// <returns></returns>
		protected DateTime DTFromSeconds(Int32 seconds)
		{
			// Seconds are counted from midnight of 1 January, year 1, so 5415 gives 01:30:15 on
			// that day; 86400 or more rolls into a later day.
			DateTime dt = new DateTime(1, 1, 1, 0, 0, 0);

			dt = dt.AddSeconds(seconds);

			return dt;
		} // protected DateTime DTFromSeconds(Int32 seconds)

		/// <summary>
		/// Convert from datetime to seconds.
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		protected Int32 DTToSeconds(DateTime dt)
		{
			// Only the time of day counts and the date is dropped. DTFromSeconds(90000) gives
			// 01:00:00 on day two, and this returns 3600 for it.
			Int32 iSeconds = 
				dt.Hour * 60 * 60
				+ dt.Minute * 60
				+ dt.Second;

			return iSeconds;
		} // protected Int32 DTToSeconds(DateTime dt)

		#endregion Utility methods
	} // public abstract class CAgentType
	#endregion Classes (Base)

	#region Classes (End)

	/// <summary>
	/// Entity Agent Type collection.
	/// </summary>
	public class CEntityAgentType : CAgentType
	{
		#region Methods

		#region Constructors

		public CEntityAgentType(WmAgentType wmAT)
		{
			_wmAT = wmAT;
		}

		public CEntityAgentType(System.Xml.XmlNode atNode)
		{
			// An empty WmAgentType is created and handed, with the node, to
			// Constants.LoadObjectAsXML to fill.
			_wmAT = new WmAgentType();
			
			Constants.LoadObjectAsXML(atNode, _wmAT);
		}

		#endregion

		#endregion //Methods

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
				// EditLock is forced on for the write and then restored to its earlier value, so a
				// caller that had already locked the entry stays locked, and one that had not is
				// unlocked again. The other setters here follow the same pattern.
				bool bLocked = this.EditLock;
				this.EditLock = true;

				_wmAT.active = value; 

				this.EditLock = bLocked;
			}
		}

		public override int MaxPoolSize
		{
			get { return _wmAT.maxPoolSize; }
			set 
			{ 
				bool bLocked = this.EditLock;
				this.EditLock = true;

				_wmAT.maxPoolSize = value; 

				this.EditLock = bLocked;
			}
		}

		public string Description
		{
			get { return _wmAT.description; }
			set 
			{ 
				bool bLocked = this.EditLock;
				this.EditLock = true;

				_wmAT.description = value; 

				this.EditLock = bLocked;
			}
		}

		public int MaxRetry
		{
			get { return _wmAT.maxRetryCount; }
			set 
			{ 
				bool bLocked = this.EditLock;
				this.EditLock = true;

				_wmAT.maxRetryCount = value; 

				this.EditLock = bLocked;
			}
		}

		public string AgentType
		{
			get { return _wmAT.agentType; }
			set 
			{ 
				bool bLocked = this.EditLock;
				this.EditLock = true;

				_wmAT.agentType = value; 

				this.EditLock = bLocked;
			}
		}

		public int RetryDelay
		{
			get { return _wmAT.retryDelay; }
			set 
			{ 
				bool bLocked = this.EditLock;
				this.EditLock = true;

				_wmAT.retryDelay = value; 

				this.EditLock = bLocked;
			}
		}

		public double DelayFactor
		{
			get { return _wmAT.retryDelayFactor; }
			set 
			{ 
				bool bLocked = this.EditLock;
				this.EditLock = true;

				_wmAT.retryDelayFactor = value; 

				this.EditLock = bLocked;
			}
		}

		public TimeSpan SchedulePeriodTS
		{
			get { return TSFromMinutes(_wmAT.schedulePeriodMinutes); }
			// TotalMinutes is cast to int, dropping any fraction: 90.5 minutes are stored as 90.
			// This setter and SchedulePeriod do not touch EditLock.
			set { _wmAT.schedulePeriodMinutes = (int)value.TotalMinutes; }
		}

		public int SchedulePeriod
		{
			get { return _wmAT.schedulePeriodMinutes; }
			set { _wmAT.schedulePeriodMinutes = value; }
		}

		public bool CanChangePoolSize
		{
			get { return _wmAT.poolSizeModifiable; }
		}

		public override Color BackgroundColor
		{
			get { return ColorUtil.DarkColor(Constants.AgentColor, 20); }
		}

		public WmAgentType WmAT
		{
			get { return _wmAT; }
			set
			{
				// The cache refresh replaces this wholesale when EditLock is off; the wrapper
				// keeps its place in the collection.
				_wmAT = value;
			}
		}

		#endregion Properties

		#region Fields

		private WmAgentType _wmAT;

		#endregion Fields
	}

	/// <summary>
	/// Datasource Agent collection
	/// </summary>
	public class CDSAgent : CAgentType
	{
		#region Methods

		#region Constructors

		public CDSAgent(WmAgentDataSource wmADS)
		{
			_wmADS = wmADS;
		}

		public CDSAgent(System.Xml.XmlNode dsaNode)
		{
			_wmADS = new WmAgentDataSource();
			
			Constants.LoadObjectAsXML(dsaNode, _wmADS);
		}

		#endregion

		#endregion //Methods

		#region Properties

		public override string Name
		{
			// Only the agent name; CAgentData files agents under their datasource name, so the
			// same name can appear in several datasources.
			get { return _wmADS.agentName; }
		}

		public override bool Active
		{
			get { return _wmADS.active; }
			set 
			{ 
				bool bLocked = this.EditLock;
				this.EditLock = true;

				_wmADS.active = value; 

				this.EditLock = bLocked;
			}
		}

		public override int MaxPoolSize
		{
			// Maps to maxAgentCount on the wrapped object.
			get { return _wmADS.maxAgentCount; }
			set 
			{ 
				bool bLocked = this.EditLock;
				this.EditLock = true;

				_wmADS.maxAgentCount = value; 

				this.EditLock = bLocked;
			}
		}

		public string DatasourceName
		{
			get { return _wmADS.dataSourceName; }
			set 
			{ 
				bool bLocked = this.EditLock;
				this.EditLock = true;

				_wmADS.dataSourceName = value; 

				this.EditLock = bLocked;
			}
		}

		public DateTime BlackoutStart1
		{
			// Blackout times are stored as seconds and shown as times of day on 1 January, year 1.
			// Setting one keeps only the hour, minute and second of the value.
			get { return DTFromSeconds(_wmADS.blackOut1Start); }
			set 
			{ 
				bool bLocked = this.EditLock;
				this.EditLock = true;

				_wmADS.blackOut1Start = DTToSeconds(value);

				this.EditLock = bLocked;
			}
		}

		public DateTime BlackoutEnd1
		{
			get { return DTFromSeconds(_wmADS.blackOut1End); }
			set 
			{ 
				bool bLocked = this.EditLock;
				this.EditLock = true;

				_wmADS.blackOut1End = DTToSeconds(value);

				this.EditLock = bLocked;
			}
		}

		public DateTime BlackoutStart2
		{
			get { return DTFromSeconds(_wmADS.blackOut2Start); }
			set 
			{ 
				bool bLocked = this.EditLock;
				this.EditLock = true;

				_wmADS.blackOut2Start = DTToSeconds(value);

				this.EditLock = bLocked;
			}
		}

		public DateTime BlackoutEnd2
		{
			get { return DTFromSeconds(_wmADS.blackOut2End); }
			set 
			{ 
				bool bLocked = this.EditLock;
				this.EditLock = true;

				_wmADS.blackOut2End = DTToSeconds(value);

				this.EditLock = bLocked;
			}
		}

		public override Color BackgroundColor
		{
			get { return ColorUtil.LightColor(Constants.AgentColor, 20); }
		}

		public WmAgentDataSource WmADS
		{
			get { return _wmADS; }
			set
			{
				// Replaced by the datasource refresh when EditLock is off, as with WmAT on entity
				// types.
				_wmADS = value;
			}
		}

		#endregion Properties

		#region Fields

		private WmAgentDataSource _wmADS;

		/// <summary>
		/// Time for use in calculations
		/// </summary>
		private static DateTime _dtNow = DateTime.Now;

		#endregion Fields
	}
	#endregion Classes (End)
}
