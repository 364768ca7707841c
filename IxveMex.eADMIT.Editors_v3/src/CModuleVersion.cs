/*
 * Pairs a WmModuleVersion with a WmModuleVersionGroup and carries the mapping editor's per-version
 * state: the entity tree, entity and field collections, mapping collections, and the list views
 * for dimension and non-dimension fields. Static members hold drop-down sizes and field-mapping
 * list-view column widths shared by all instances, and SaveDropDownSizes writes them to
 * CPreferences. Trimmed module, version and group names form the hashed names, and CompareTo
 * orders by module, version, default-group flag and group name. Serialize and Deserialize handle
 * the two objects back to back with cached serializers, so their order must match.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Specialized;

using IxveMex.eADMIT.Editors_v3.WebServices.WmEnterpriseMapping;
using IxveMex.eADMIT.Common;

namespace IxveMex.eADMIT.Editors_v3
{
    /// <summary>
    /// IComparable lets collections of module versions be sorted through CompareTo.
    /// </summary>
    public class CModuleVersion : CBaseDataAPI, IComparable
    {
        /// <summary>
        /// These sizes change only in memory through the static properties and are written out only
        /// by SaveDropDownSizes.
        /// </summary>
        static Size _fieldDropDownSize;
        static Size _entityDropDownSize;
        static ListDictionary _mappingLVColumnWidths;

        /// <summary>
        /// Preference keys built from Constants names plus a suffix. Column-width keys also append
        /// "." and the column text.
        /// </summary>
        static readonly string EMAP_DD_NAME = Constants.sENTITY_MAPPING + ".DD";
        static readonly string FMAP_DD_NAME = Constants.sFIELD_MAPPING + ".DD";
        static readonly string FMAP_LVWIDTH_NAME = Constants.sFIELD_MAPPING + ".LVWidths";

        WmModuleVersion _wmmv;
        WmModuleVersionGroup _wmmvg;
        /// <summary>
        /// Only stored here for callers; nothing in this class reads it.
        /// </summary>
        int _columnWidth = 80;

        CWMMVEntityCollection _entities = null;
        TreeView _entityTree = null;

        CWmEntityMappingCollection _entityMapping = null;

        // track the list views instead of fields for easier to user drag/drop etc
        ListViewExCollection _dimensionFieldLVs = new ListViewExCollection();
        ListViewExCollection _nonDimensionFieldLVs = new ListViewExCollection();

        CWMMVFieldArrayListCollection _fields = null;
        CWmFieldMappingCollectionCollection _fieldMapping = null;

        static private XmlSerializer _serializerWMMV = null;
        static private XmlSerializer _serializerWMMVG = null;

        #region constructors
        /// <summary>
        /// Starts with an empty module version and group, so the hashed names and CompareTo see
        /// whatever defaults those types give.
        /// </summary>
        public CModuleVersion() : this(new WmModuleVersion(), new WmModuleVersionGroup())
        {
        }

        public CModuleVersion(WmModuleVersion WMMV, WmModuleVersionGroup WMMVG)
        {
            _className = this.GetType().Name;

            _wmmv = WMMV;
            _wmmvg = WMMVG;
        }

        /// <summary>
        /// Fills only _wmmv. WMMVG must be set before MVGName or CompareTo is used.
        /// </summary>
        public CModuleVersion(XmlNode mvNode)
        {
            _className = this.GetType().Name;

            _wmmv = new WmModuleVersion();

            Constants.LoadObjectAsXML(mvNode, _wmmv);
        }
        #endregion

        #region Public interface
        public int ColumnWidth
        {
            get { return _columnWidth; }
            set { _columnWidth = value; }
        }

        /// <summary>
        /// Reads each stored rectangle and overwrites only its width and height, so any stored
        /// position stays as it was.
        /// </summary>
        static public void SaveDropDownSizes()
        {
            // don't want to write these out each time user changes them
            // so we save the sizes here
            Rectangle eRect = CPreferences.GetSize(EMAP_DD_NAME);
            eRect.Width = _entityDropDownSize.Width;
            eRect.Height = _entityDropDownSize.Height;
            CPreferences.SetSize(EMAP_DD_NAME, eRect);
            
            Rectangle fRect = CPreferences.GetSize(FMAP_DD_NAME);
            fRect.Width = _fieldDropDownSize.Width;
            fRect.Height = _fieldDropDownSize.Height;
            CPreferences.SetSize(FMAP_DD_NAME, fRect);

            string sID;
            // For a stored entry keyed "Name", this writes under FMAP_LVWIDTH_NAME + ".Name".
            foreach (DictionaryEntry de in _mappingLVColumnWidths)
            {
                sID = String.Format("{0}.{1}", FMAP_LVWIDTH_NAME, de.Key);
                CPreferences.SetSize(sID, (Rectangle)de.Value);
            }
        }

        static public Size FieldDropDownSize
        {
            get { return _fieldDropDownSize; }
            set { _fieldDropDownSize = value; }
        }

        static public Size EntityDropDownSize
        {
            get { return _entityDropDownSize; }
            set { _entityDropDownSize = value; }
        }

        static public ListDictionary MappingLVColumnWidths
        {
            get { return _mappingLVColumnWidths; }
        }

        /// <summary>
        /// Stores widths by column header text, so each header's text must already be a key in the
        /// dictionary. Casting a missing entry to Rectangle throws.
        /// </summary>
        static public void SaveFMDDColumnWidths(ListView lv)
        {
            Rectangle tRect;

            foreach (ColumnHeader Col in lv.Columns)
            {
                tRect = (Rectangle)_mappingLVColumnWidths[Col.Text];
                tRect.Width = Col.Width;
                _mappingLVColumnWidths[Col.Text] = tRect;
            }
        }

        static public void LoadFMDDColumnWidths(ListView lv)
        {
            Rectangle tRect;

            foreach (ColumnHeader Col in lv.Columns)
            {
                tRect = (Rectangle)_mappingLVColumnWidths[Col.Text];
                
                // A stored width of 0 or less becomes 80, so a column with no saved width never
                // loads hidden.
                if (tRect.Width <= 0)
                {
                    tRect.Width = 80;
                }
                Col.Width = tRect.Width;
            }
        }

        static public string GetHashedName(WmModuleVersion WMMV)
        {
            // Trimming makes padded names match. For example, module " Sales " and version "2 "
            // give "Sales:2", and adding group "A" gives "Sales:2:A".
            return WMMV.moduleName.Trim() + ":" + WMMV.versionName.Trim();
        }

        static public string GetHashedName(WmModuleVersion WMMV, WmModuleVersionGroup WMMVG)
        {
            return GetHashedName(WMMV) + ":" + WMMVG.groupName.Trim();
        }

        public string MVGName
        {
            get { return GetHashedName(_wmmv, _wmmvg); }
        }

        public string MVName
        {
            get { return GetHashedName(_wmmv); }
        }

        public WmModuleVersion WMMV
        {
            get { return _wmmv; }
            set { _wmmv = value; }
        }

        public WmModuleVersionGroup WMMVG
        {
            get { return _wmmvg; }
            set { _wmmvg = value; }
        }

        public CWMMVEntityCollection Entities
        {
            get { return _entities; }
            set { _entities = value; }
        }

        public TreeView EntityTree
        {
            get { return _entityTree; }
            set { _entityTree = value; }
        }

        public CWmEntityMappingCollection EntityMapping
        {
            get { return _entityMapping; }
            set { _entityMapping = value; }
        }

        public ListViewExCollection DimensionFieldLVs
        {
            get { return _dimensionFieldLVs; }
        }

        public ListViewExCollection NonDimensionFieldLVs
        {
            get { return _nonDimensionFieldLVs; }
        }

        public CWMMVFieldArrayListCollection Fields
        {
            get { return _fields; }
            set { _fields = value; }
        }

        public CWmFieldMappingCollectionCollection FieldMapping
        {
            get { return _fieldMapping; }
            set { _fieldMapping = value; }
        }
        #endregion

        #region Private helper methods
        /// <summary>
        /// Both serializers are cached in static fields and created on first use.
        /// </summary>
        static private XmlSerializer SerializerWMMV()
        {
            if (_serializerWMMV == null)
            {
                _serializerWMMV = new XmlSerializer(typeof(WmModuleVersion));
            }
            return _serializerWMMV;
        }

        static private XmlSerializer SerializerWMMVG()
        {
            if (_serializerWMMVG == null)
            {
                _serializerWMMVG = new XmlSerializer(typeof(WmModuleVersionGroup));
            }
            return _serializerWMMVG;
        }
        #endregion

        public void Serialize(XmlTextWriter writer)
        {
            // Writes two root elements one after the other into the same writer. If the first
            // write fails, the second is skipped.
            try
            {
                XmlSerializer serializer = SerializerWMMV();
                serializer.Serialize(writer, _wmmv);

                serializer = SerializerWMMVG();
                serializer.Serialize(writer, _wmmvg);
            }
            catch (Exception exc)
            {
                // Errors are logged and not rethrown, unlike CInstance.Serialize, so callers get
                // no sign of a failed write.
                CDiagnostics.WriteLine("CModuleVersion.Serialize", exc.Message, CDiagnostics.DiagnosticLevel.Normal);
            }
        }

        public void Deserialize(XmlTextReader reader)
        {
            // Must read in the same order Serialize wrote. If the group read throws, _wmmv is
            // already replaced.
            XmlSerializer serializer = SerializerWMMV();
            _wmmv = (WmModuleVersion)serializer.Deserialize(reader);

            serializer = SerializerWMMVG();
            _wmmvg = (WmModuleVersionGroup)serializer.Deserialize(reader);
        }

        #region IComparable Members
        /// <summary>
        /// A non-CModuleVersion, or null, sorts before this object. When module and version match
        /// and both groups are default, the group names decide the order.
        /// </summary>
        public int CompareTo(object obj)
        {
            CModuleVersion cmv = obj as CModuleVersion;

            if (cmv == null)
            {
                return 1;
            }

            // Equality uses ordinal Equals on untrimmed names, while ordering uses culture-aware
            // CompareTo. Names that differ only in padding compare unequal here even though
            // GetHashedName treats them as equal.
            if (_wmmv.moduleName.Equals(cmv.WMMV.moduleName))
            {
                if (_wmmv.versionName.Equals(cmv.WMMV.versionName))
                {
                    // The default group sorts first. For example, with the same module and
                    // version, a default group against a non-default one returns -1.
                    if (_wmmvg.defaultGroup && !cmv.WMMVG.defaultGroup)
                    {
                        return -1;
                    }
                    if (cmv.WMMVG.defaultGroup && !_wmmvg.defaultGroup)
                    {
                        return 1;
                    }
                    // if neither or both are default, then compare the group names
                    return _wmmvg.groupName.CompareTo(cmv.WMMVG.groupName);
                }
                return _wmmv.versionName.CompareTo(cmv.WMMV.versionName);
            }
            return _wmmv.moduleName.CompareTo(cmv.WMMV.moduleName);
        }
        #endregion
    }
}
