using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using IxveMex.eADMIT.Common;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Drawing;

namespace IxveMex.eADMIT.Editors_v1
{
	/// <summary>
	/// CModuleVersion is the editing goal of the eADMIT UI. A Module Version (MV) is a context-specific
	/// definition of Entity metadata (an EMV), Field metadata, and mappings between the Entities/Fields
	/// and the User Dimensions (Who, What, When, where,How), among other things.  
	/// </summary>
	public class CModuleVersion : CBaseDataAPI, IComparable
	{
		private static Size	_fieldDropDownSize;
		private static Size	_entityDropDownSize;
		/// <summary>
		/// Never assigned here, so SaveDropDownSizes and the column-width methods throw
		/// NullReferenceException until it is set.
		/// </summary>
		private static ListDictionary	_mappingLVColumnWidths;
		#region Serialization Constants
		/// <summary>
		/// Never assigned, so these preference keys are null unless set in a static constructor.
		/// </summary>
		private static readonly string EMAP_DD_NAME;
		private static readonly string FMAP_DD_NAME;
		private static readonly string FMAP_LVWIDTH_NAME;
		#endregion
		private WmModuleVersion			_wmmv;
		private WmModuleVersionGroup	_wmmvg;

		#region Editing-related internal state
		private int						_columnWidth	= 80;
		private CWMMVEntityCollection	_entities = null;
		private TreeView				_entityTree = null;
		private CWmEntityMappingCollection _entityMapping = null;
		//
		// Associates a User Dimension with a ListView
		//
		private ListViewExCollection	_dimensionFieldLVs = new ListViewExCollection();
		private ListViewExCollection	_nonDimensionFieldLVs = new ListViewExCollection();
		//
		// Accessor for the fieldLVs above
		private CWMMVFieldArrayListCollection _fields = null;
		//
		// Hash apply mappings of fields to dimensions
		private CWmFieldMappingCollectionCollection	_fieldMapping = null;


		#endregion

		public CModuleVersion():this(new WmModuleVersion(), 
									 new WmModuleVersionGroup())
		{

		}	// CModuleVersion

		public CModuleVersion( WmModuleVersion WMMV, 
							   WmModuleVersionGroup WMMVG)
		{
			_className = this.GetType().Name;
			_wmmv = WMMV;
			_wmmvg = WMMVG;
		}	// CModuleVersion

		/// <summary>
		/// editing generalization to coerce Module Version into MVG
		/// </summary>
		/// <param name="mvNode">an &lt;MV&gt; Xml node that is to be serialized into the object wmmv</param>
		public CModuleVersion( XmlNode mvNode )
		{
			_className = this.GetType().Name;
			_wmmv = new WmModuleVersion();
			// This constructor leaves _wmmvg null, so MVGName, Serialize and CompareTo fail on
			// objects built this way.
			Constants.LoadObjectAsXML(mvNode, _wmmv);
		}	// CModuleVersion


		/// <summary>
		/// editing-related properties
		/// </summary>
		public int ColumnWidth{ get { return _columnWidth; } set { _columnWidth = value; } }
		public static void SaveDropDownSizes()
		{
			// Retrieve the existing size and only modify
			// the width and height
			Rectangle eSize = CPreferences.GetSize(EMAP_DD_NAME);
			eSize.Width = _entityDropDownSize.Width;
			eSize.Height = _entityDropDownSize.Height;
			CPreferences.SetSize(EMAP_DD_NAME, eSize);

			Rectangle fSize = CPreferences.GetSize(FMAP_DD_NAME);
			fSize.Width = _fieldDropDownSize.Width;
			fSize.Height = _fieldDropDownSize.Height;
			CPreferences.SetSize(FMAP_DD_NAME, fSize);
			//
			// Save off the namespace to contain these values
			//
			string pName;
			foreach( DictionaryEntry de in _mappingLVColumnWidths)
			{
				// Each column is saved under its own key made of the prefix and the column header
				// text.
				pName = string.Format("{0}.{1}", FMAP_LVWIDTH_NAME, de.Key);
				CPreferences.SetSize(pName, (Rectangle)(de.Value));
			}	// persist each dimension
		}	// SaveDropDownSizes

		public static Size FieldDropDownSize
		{
			set{ _fieldDropDownSize = value; }
			get{ return _fieldDropDownSize; }
		}
		public static Size EntityDropDownSize
		{
			set{ _entityDropDownSize = value; }
			get{ return _entityDropDownSize; }
		}
		public static ListDictionary MappingLVColumnWidths
		{
			get { return _mappingLVColumnWidths; }
		}
		/// <summary>
		/// Save the ListViewColumn widths off to an object that
		/// can be persisted.
		/// </summary>
		public static void SaveFMDDColumnWidths( ListView lv)
		{
			Rectangle tempRect;
			foreach( ColumnHeader ch in lv.Columns)
			{
				// A header missing from the dictionary starts from an empty rectangle.
				tempRect = _mappingLVColumnWidths[ch.Text] is Rectangle ? (Rectangle)_mappingLVColumnWidths[ch.Text] : Rectangle.Empty;
				tempRect.Width = ch.Width;
				_mappingLVColumnWidths[ch.Text] = tempRect;
			}	// in each column
		}	// SaveFMDDColumnWidths
		/// <summary>
		/// Load the ListViewColumn widths off an object that
		/// can be persisted.
		/// </summary>
		public static void LoadFMDDColumnWidths( ListView lv)
		{
			Rectangle tempRect;
			foreach( ColumnHeader ch in lv.Columns)
			{
				tempRect = _mappingLVColumnWidths[ch.Text] is Rectangle ? (Rectangle)_mappingLVColumnWidths[ch.Text] : Rectangle.Empty;
				// A zero or negative stored width falls back to 80, the same as the default column
				// width.
				if( tempRect.Width <= 0) tempRect.Width = 80;
				ch.Width = tempRect.Width;
			}	// in each column
			
		}	// LoadFMDDColumnWidths


		// Retrieve the accepted name for a Module Version and its Group
		public static string GetHashedName( WmModuleVersion WMMV )
		{
			// The parts are trimmed, so names that differ only by surrounding spaces give the same
			// key. Example: " A " and "v1" give "A:v1".
			return WMMV.moduleName.Trim() + ":" + WMMV.versionName.Trim();
		}	// GetHashedName
		public static string GetHashedName( WmModuleVersion WMMV, 
											WmModuleVersionGroup WMMVG )
		{
			return CModuleVersion.GetHashedName(WMMV) + ":" + 
					WMMVG.groupName.Trim();
		}	// GetHashedName


		/// <summary>
		/// retrieve the set of properties that identify me in MV Group
		/// space
		/// </summary>
		public  string MVGName 
		{
			get{ return GetHashedName( _wmmv, _wmmvg); }
		}	// Name

		public string MVName
		{
			get{ return GetHashedName( _wmmv); }
		}	// Name

		#region Wrapper Property Accessors
		/// <summary>
		/// IxveMex implementation of module version.
		/// </summary>
		public WmModuleVersion WMMV
		{
			get { return _wmmv; }
			set { _wmmv = value; }
		}	// WMMV
		/// <summary>
		/// IxveMex implementation of module version group.
		/// </summary>
		public WmModuleVersionGroup WMMVG
		{
			get { return _wmmvg; }
			set { _wmmvg = value; }
		}	// WMMVG

		#endregion Wrapper Property Accessors

			#region Editing Property Accessors
		/// <summary>
		/// Accessor for the collection of Entities. Used for tree-context mapping to
		/// fields.
		/// </summary>
		public CWMMVEntityCollection Entities
		{
			get { return _entities; }
			set { _entities = value;}
		}	// Entities
				
		/// <summary>
		/// Accessor for the TreeView objects that represent the source
		/// data to be matched to User Dimensions, under Entity Editing.
		/// </summary>
		public TreeView EntityTree
		{
			get{ return _entityTree; }
			set{ _entityTree = value;}
		}
		/// <summary>
		/// Accessor for the Entity-level Dimension mappings
		/// </summary>
		public CWmEntityMappingCollection EntityMapping
		{
			get{ return _entityMapping; }
			set{ _entityMapping = value; }
		}
		/// <summary>
		/// Accessor to create/get the set of List Views that contain Fields and show their
		/// relative mappings to Dimensions.
		/// </summary>
		public ListViewExCollection DimensionFieldLVs { get{ return _dimensionFieldLVs; } }
		public ListViewExCollection NonDimensionFieldLVs { get{ return _nonDimensionFieldLVs; } }
		/// <summary>
		/// Accessor to the array-list collection of all fields AND their mapped
		/// dimensions
		/// </summary>
		public CWMMVFieldArrayListCollection Fields
		{
			get{ return _fields; }
			set{ _fields = value; }
		}
		public CWmFieldMappingCollectionCollection FieldMapping
		{
			get{ return _fieldMapping; }
			set{ _fieldMapping = value;}
		}
		#endregion Editing Property Accessors


		#region Serialization
		private static XmlSerializer _serializerWMMV = null;
		private static XmlSerializer _serializerWMMVG = null;
		private static XmlSerializer SerializerWMMV()
		{
			if(_serializerWMMV == null)
			{
				_serializerWMMV = new XmlSerializer(typeof(WmModuleVersion));
			}
			return _serializerWMMV;
		}	// SerializerWMMV
		private static XmlSerializer SerializerWMMVG()
		{
			if(_serializerWMMVG == null)
			{
				_serializerWMMVG = new XmlSerializer(typeof(WmModuleVersionGroup));
			}
			return _serializerWMMVG;
		}	// SerializerWMMVG

		/// <summary>
		/// Writes the Xml version of the Module Version specific information
		/// </summary>
		/// <param name="writer">output</param>
		public void Serialize(XmlTextWriter writer)
		{
			try
			{
				XmlSerializer serializer = SerializerWMMV();
				// Two root elements go into one stream; Deserialize must read them back in the
				// same order.
				serializer.Serialize(writer, _wmmv);
				serializer = SerializerWMMVG();
				serializer.Serialize(writer, _wmmvg);
			}
			catch(Exception e)
			{
				CDiagnostics.WriteLine("CModuleVersion.Serialize", 
					e.Message,
					CDiagnostics.DiagnosticLevel.Error);
			}
		}	// Serialize
		
		public void Deserialize(XmlTextReader reader)
		{
			XmlSerializer serializerWMMV = SerializerWMMV();
			_wmmv = 
				(WmModuleVersion)serializerWMMV.Deserialize(
				reader);
			XmlSerializer serializerWMMVG = SerializerWMMVG();
			_wmmvg = 
				(WmModuleVersionGroup)serializerWMMVG.Deserialize(
				reader);

		}	// Deserialize
		#endregion Serialization

		#region IComparable Implementation

		public int CompareTo(object obj)
		{
			CModuleVersion cmv = obj as CModuleVersion;
			if( cmv == null) return 1;
			if( this._wmmv.moduleName.Equals(cmv.WMMV.moduleName))
			{
				if(_wmmv.versionName.Equals(cmv.WMMV.versionName))
				{
					// The default group always sorts first. When both are default, the group
					// names decide the order.
					if(_wmmvg.defaultGroup && !cmv.WMMVG.defaultGroup) return -1;
					if(cmv.WMMVG.defaultGroup && !_wmmvg.defaultGroup) return 1;
					// The comparison is culture-sensitive and uses the untrimmed names, unlike
					// GetHashedName.
					return _wmmvg.groupName.CompareTo(cmv.WMMVG.groupName);
				}
				else
				{
					return _wmmv.versionName.CompareTo(cmv.WMMV.versionName);
				}
			}
			else
			{
				return _wmmv.moduleName.CompareTo(cmv.WMMV.moduleName);
			}
		}

		#endregion IcomparableImplementation
	}	// CModuleVersion
}
