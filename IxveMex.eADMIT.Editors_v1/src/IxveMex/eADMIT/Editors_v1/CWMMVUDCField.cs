/*
 * Wraps a module-version UDC field for display in a property grid. Headings and description
 * delegate to the base class, and the UDC details are exposed read-only through the typed
 * accessor. A static XmlSerializer, created once and shared by all instances, writes and reads the
 * wrapped field.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

using AdminTool.UtilityLibrary.Form;
using IxveMex.eADMIT.ConnectionAPI;
using IxveMex.eADMIT.Common;

namespace IxveMex.eADMIT.Editors_v1
{
	/// <summary>
	/// Ixvemex MV field wrapper (UDC).
	/// </summary>
	[GlobalizedObject("IxveMex.eADMIT.Common.Resources.CField")]
	public class CWMMVUDCField : CWMMVField
	{
		/// <summary>
		/// Leaves the wrapped field unset, so the accessors below have nothing to read until
		/// Deserialize assigns it.
		/// </summary>
		public CWMMVUDCField()
		{
			_className = this.GetType().Name;
		}

		public CWMMVUDCField(WmModuleVersionUdcField mvudcf, CModuleVersion mv):base (mvudcf, mv)
		{
			_className = this.GetType().Name;
		}

		/// <summary>
		/// Read only in all cases
		/// </summary>
		[GlobalizedCategory("catFieldData"),
		ReadOnly(true),
		Browsable (true)]
		public override string Heading1
		{
			get { return base.Heading1; }
			// The setter still runs the base logic, which raises FieldChange and stores whatever
			// NewValue the listeners leave. ReadOnly(true) only stops editing in the property
			// grid.
			set { base.Heading1 = value; }
		}

		[GlobalizedCategory("catFieldData"),
		Browsable (true),
		Description("The value for the second heading line of a report"),
		ReadOnly(true)]
		public override string Heading2
		{
			get { return base.Heading2; }
			set { base.Heading2 = value; }
		}

		[Browsable (true),
		GlobalizedCategory("catFieldData"),
		ReadOnly (true)]
		public override string Description
		{
			get { return base.Description; }
			set { base.Description = value; }
		}

		/// <summary>
		/// Returns True if the UDC is Valid.
		/// </summary>
		[Browsable (true),
		GlobalizedCategory("catUDCData"),
		ReadOnly (true)]
		public bool IsValid
		{
			get { return WMMVUDCF.valid; }
		}


		[Browsable (true),
		GlobalizedCategory("catUDCData"),
		ReadOnly (true)]
		public string Calcsource
		{
			get { return WMMVUDCF.calcSource; }
		}


		[Browsable (true),
		GlobalizedCategory("catUDCData"),
		ReadOnly (true)]
		public string DSName
		{
			get { return WMMVUDCF.dataSourceName; }
		}


		[Browsable (true),
		GlobalizedCategory("catUDCData"),
		ReadOnly (true)]
		public string UDCSource
		{
			get { return WMMVUDCF.udcSource; }
		}


		[Browsable (true),
		GlobalizedCategory("catUDCData"),
		ReadOnly (true)]
		public string OriginalDataSourceName
		{
			get { return WMMVUDCF.originalDataSourceName; }
		}


		[Browsable (true),
		GlobalizedCategory("catUDCData"),
		ReadOnly (true)]
		public DateTime ModificationTime
		{
			get { return WMMVUDCF.modificationTime; }
		}


		[Browsable (false)]
		public WmModuleVersionUdcField WMMVUDCF
		{
			// Uses "as", so it returns null when the wrapped field is some other module-version
			// field type, and the UDC getters above would then throw.
			get { return _wmf as WmModuleVersionUdcField; }
		}

		/// <summary>
		/// Created lazily on first use and then reused, because building an XmlSerializer for a
		/// type is costly.
		/// </summary>
		private static XmlSerializer _serializer = null;
		private static XmlSerializer Serializer()
		{
			if (_serializer == null)
			{
				_serializer = new XmlSerializer(typeof(WmModuleVersionUdcField));
			}

			return _serializer;
		}

		public void Serialize(XmlTextWriter writer)
		{
			try
			{	
				System.Xml.Serialization.XmlSerializer serializer =Serializer();
				// Failures are logged at ERROR level and not rethrown, so the caller is not told
				// that writing failed.
				serializer.Serialize(writer, _wmf);
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("CWMMVUDCField.Serialize", ex.Message, CDiagnostics.DiagnosticLevel.ERROR);
			}
	
		}

		public void Deserialize(XmlTextReader reader)
		{
			System.Xml.Serialization.XmlSerializer serializer = Serializer();
			// Unlike Serialize, errors here reach the caller. Only the wrapped field is replaced;
			// the ModuleVersion link set by the constructor is kept.
			_wmf = (WmModuleVersionUdcField)serializer.Deserialize(reader);
		}
	}
}
