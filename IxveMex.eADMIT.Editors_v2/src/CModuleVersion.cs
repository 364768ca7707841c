/*
 * Holds one module version and its group from the mapping web service, together with editor-side
 * data (entity tree, entity and field mappings, field list views) attached through setters. Static
 * members keep drop-down sizes and list-view column widths shared by every instance and write them
 * to CPreferences. GetHashedName builds "module:version" and "module:version:group" keys from
 * trimmed names. CompareTo orders by module, then version, then default group and group name.
 * Serialize writes the version and then the group to one writer, and Deserialize reads them back
 * in that same order.
 */
namespace IxveMex.eADMIT.Editors_v2
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Xml;
	using System.Xml.Serialization;
	using System.Collections;
	using System.Collections.Specialized;

	using IxveMex.eADMIT.Editors_v2.WebServices.WmEnterpriseMapping;

	using IxveMex.eADMIT.Common;

	public class CModuleVersion : CBaseDataAPI, IComparable
	{
        /// <summary>
        /// Starts with empty web-service objects, so WMMV and WMMVG are never null after this
        /// constructor.
        /// </summary>
        public CModuleVersion() : this(new WmModuleVersion(), new WmModuleVersionGroup())
        {
        }

        // These are for persistence between instances on this user's workstation
        private static Size _fieldDropDownSize;
        private static Size _entityDropDownSize;
        private static ListDictionary _mappingLVColumnWidths;
        /// <summary>
        /// Per-instance width, 80 by default, unlike the static sizes shared by all instances.
        /// </summary>
        private int _columnWidth = 80;

		public CModuleVersion(WmModuleVersion WMMV, WmModuleVersionGroup WMMVG)
		{
            _className = this.GetType().Name;

            _wmmv = WMMV;
			_wmmvg = WMMVG;
        }

        /// <summary>
        /// Only the version is loaded from the node; the group field stays null.
        /// </summary>
        public CModuleVersion(XmlNode mvNode)
        {
            _className = this.GetType().Name;

            _wmmv = new WmModuleVersion();
            Constants.LoadObjectAsXML(mvNode, _wmmv);
        }

        public int ColumnWidth
        {
            get
            {
                return _columnWidth;
            }
            set
            {
                _columnWidth = value;
            }
        }

        private static readonly string EMAP_DD_NAME;
        private static readonly string FMAP_DD_NAME;
        private static readonly string FMAP_LVWIDTH_NAME;

        /// <summary>
        /// Each stored rectangle is read first and only its width and height are replaced, so the
        /// stored position is kept. List-view widths are saved under the name
        /// "&lt;prefix&gt;.&lt;column text&gt;".
        /// </summary>
        public static void SaveDropDownSizes()
        {
            Rectangle rect;
            rect = CPreferences.GetSize(EMAP_DD_NAME);
            rect.Width = _entityDropDownSize.Width;
            rect.Height = _entityDropDownSize.Height;
            CPreferences.SetSize(EMAP_DD_NAME, rect);

            rect = CPreferences.GetSize(FMAP_DD_NAME);
            rect.Width = _fieldDropDownSize.Width;
            rect.Height = _fieldDropDownSize.Height;
            CPreferences.SetSize(FMAP_DD_NAME, rect);

            foreach (DictionaryEntry de in _mappingLVColumnWidths)
            {
                string regName = string.Format("{0}.{1}", FMAP_LVWIDTH_NAME, de.Key);
                CPreferences.SetSize(regName, (Rectangle) de.Value);
            }
        }

        public static Size FieldDropDownSize
        {
            get
            {
                return _fieldDropDownSize;
            }
            set
            {
                _fieldDropDownSize = value;
            }
        }
        
        public static Size EntityDropDownSize
        {
            get
            {
                return _entityDropDownSize;
            }
            set
            {
                _entityDropDownSize = value;
            }
        }

        public static ListDictionary MappingLVColumnWidths
        {
            get
            {
                return _mappingLVColumnWidths;
            }
        }

        public static void SaveFMDDColumnWidths(ListView lv)
        {
            foreach (ColumnHeader col in lv.Columns)
            {
                // Rectangle is a struct, so the changed copy must be stored back into the
                // dictionary or the new width is lost.
                Rectangle rect = (Rectangle) _mappingLVColumnWidths[col.Text];
                rect.Width = col.Width;
                _mappingLVColumnWidths[col.Text] = rect;
            }
        }

        public static void LoadFMDDColumnWidths(ListView lv)
        {
            foreach (ColumnHeader col in lv.Columns)
            {
                Rectangle rect = (Rectangle) _mappingLVColumnWidths[col.Text];
                // A stored width of zero or less falls back to 80, so a saved width of 0 gives an
                // 80-pixel column.
                if (rect.Width <= 0)
                {
                    rect.Width = 80;
                }
                col.Width = rect.Width;
            }
        }

        public static string GetHashedName(WmModuleVersion WMMV)
        {
            // Names are trimmed before joining, so "Sales " and " V2" give "Sales:V2".
            return WMMV.moduleName.Trim() + ":" + WMMV.versionName.Trim();
        }

        public static string GetHashedName(WmModuleVersion WMMV, WmModuleVersionGroup WMMVG)
        {
            return GetHashedName(WMMV) + ":" + WMMVG.groupName.Trim();
        }

        public string MVGName
        {
            get
            {
                return GetHashedName(_wmmv, _wmmvg);
            }
        }

        public string MVName
        {
            get
            {
                return GetHashedName(_wmmv);
            }
        }
		// data access members
		public WmModuleVersion WMMV
		{
			get
			{
				return _wmmv;
			}
			set
			{
				_wmmv = value;
			}
		}

		public WmModuleVersionGroup WMMVG
		{
			get
			{
				return _wmmvg;
			}
			set
			{
				_wmmvg = value;
			}
		}

		public CWMMVEntityCollection Entities
		{
			get
			{
				return _entities;
			}
			set
			{
				_entities = value;
			}
		}

		public TreeView EntityTree
		{
			get
			{
				return _entityTree;
			}
			set
			{
				_entityTree = value;
			}
		}
		
		public CWmEntityMappingCollection EntityMapping
		{
			get
			{
				return _entityMapping;
			}
			set
			{
				_entityMapping = value;
			}
		}
		
		public ListViewExCollection DimensionFieldLVs
		{
			get
			{
				return _dimensionFieldLVs;
			}
		}
		
		public ListViewExCollection NonDimensionFieldLVs
		{
			get
			{
				return _nonDimensionFieldLVs;
			}
		}
		
		public CWMMVFieldArrayListCollection Fields
		{
			get
			{
				return _fields;
			}
			set
			{
				_fields = value;
			}
		}

		public CWmFieldMappingCollectionCollection FieldMapping
		{
			get
			{
				return _fieldMapping;
			}
			set
			{
				_fieldMapping = value;
			}
		}

        #region XML serialization

        private static XmlSerializer _serializerWMMV;
        private static XmlSerializer _serializerWMMVG;

        private static XmlSerializer SerializerWMMV()
        {
            if (_serializerWMMV == null)
            {
                // Each serializer is created on first use and then reused by every instance.
                _serializerWMMV = new XmlSerializer(typeof(WmModuleVersion));
            }

            return _serializerWMMV;
        }

        private static XmlSerializer SerializerWMMVG()
        {
            if (_serializerWMMVG == null)
            {
                _serializerWMMVG = new XmlSerializer(typeof(WmModuleVersionGroup));
            }

            return _serializerWMMVG;
        }

        /// <summary>
        /// The version is written first and the group second, the order Deserialize expects. An
        /// error is logged and not rethrown, so the writer may be left holding partial output.
        /// </summary>
        public void Serialize(XmlTextWriter writer)
        {
            try
            {
				XmlSerializer serializer = SerializerWMMV();
				serializer.Serialize(writer, _wmmv);
				
                serializer = SerializerWMMVG();
				serializer.Serialize(writer, _wmmvg);
            }
            catch (System.Exception e)
            {
                CDiagnostics.WriteLine("CModuleVersion.Serialize", e.Message, CDiagnostics.DiagnosticLevel.Important);
            }
        }

        /// <summary>
        /// Reads two consecutive elements in the order Serialize wrote them; there is no catch, so
        /// exceptions reach the caller.
        /// </summary>
        public void Deserialize(XmlTextReader reader)
        {
			XmlSerializer serializer = SerializerWMMV();
			_wmmv = (WmModuleVersion) serializer.Deserialize(reader);

			serializer = SerializerWMMVG();
			_wmmvg = (WmModuleVersionGroup) serializer.Deserialize(reader);
        }
        #endregion

        #region IComparable Members

        public int CompareTo(object obj)
        {
            CModuleVersion mv = obj as CModuleVersion;
            if (mv == null)
            {
                // A null or non-CModuleVersion argument sorts before this one.
                return 1;
            }

            // Names are tested with Equals but ordered with string.CompareTo, which compares by
            // the current culture.
            if (_wmmv.moduleName.Equals(mv.WMMV.moduleName))
            {
                if (_wmmv.versionName.Equals(mv.WMMV.versionName))
                {
                    // The default group sorts first within a module version; when both are default
                    // the group names decide.
                    if (_wmmvg.defaultGroup && !mv.WMMVG.defaultGroup)
                    {
                        return -1;
                    }
                    if (mv.WMMVG.defaultGroup && !_wmmvg.defaultGroup)
                    {
                        return +1;
                    }
                    return _wmmvg.groupName.CompareTo(mv.WMMVG.groupName);
                }
                return _wmmv.versionName.CompareTo(mv.WMMV.versionName);
            }
            return _wmmv.moduleName.CompareTo(mv.WMMV.moduleName);
        }

        #endregion

        private WmModuleVersion _wmmv;
        private WmModuleVersionGroup _wmmvg;
        private CWMMVEntityCollection _entities = null;
        private TreeView _entityTree = null;
        private CWmEntityMappingCollection _entityMapping = null;
        /// <summary>
        /// Both list-view collections are created up front and have no setters, so callers fill
        /// them in place.
        /// </summary>
        private ListViewExCollection _dimensionFieldLVs = new ListViewExCollection();
        private ListViewExCollection _nonDimensionFieldLVs = new ListViewExCollection();
        private CWMMVFieldArrayListCollection _fields = null;
        private CWmFieldMappingCollectionCollection _fieldMapping = null;
	}
}
