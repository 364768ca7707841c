/*
 * Bundles the settings and references for one search into a mutable holder, and carries that
 * holder to event handlers through an EventArgs subclass. Each property of CSearchHelper reads and
 * writes only its own private field, with no checks and no links between properties.
 * CSearchCriteriaEventArgs keeps one helper instance and a sender object and exposes both
 * read-only, so handlers see whatever state the raiser put on the helper.
 */
using System;
using System.Windows.Forms;
using IxveMex.eADMIT.Common;
using IxveMex.UtilityLibrary.WinControls;

namespace IxveMex.eADMIT.Editors_v3
{
    public class CSearchHelper
    {
        /// <summary>
        /// Nothing is set here, so string and object properties start null, ColumnIndex starts at 0
        /// and SearchType starts at its enum default until a caller assigns them.
        /// </summary>
        public CSearchHelper()
        {
        }

        private Constants.SearchType _searchType;
        public Constants.SearchType SearchType
        {
            set { _searchType = value; }
            get { return _searchType; }
        }

        private string _mvName;
        public string ModuleVersion
        {
            set { _mvName = value; }
            get { return _mvName; }
        }

        private string _mvEntityName;
        public string MVEntityName
        {
            set { _mvEntityName = value; }
            get { return _mvEntityName; }
        }

        private string _mvFieldName;
        public string MVFieldName
        {
            set { _mvFieldName = value; }
            get { return _mvFieldName; }
        }


        private CWMEnterpriseEntity _eEntity;
        public CWMEnterpriseEntity EnterpriseEntity
        {
            set { _eEntity = value; }
            get { return _eEntity; }
        }

        private CWMEnterpriseField _eField;
        public CWMEnterpriseField EnterpriseField
        {
            set { _eField = value; }
            get { return _eField; }
        }

        private TreeListViewItem _tlvItem;
        public TreeListViewItem Item
        {
            set { _tlvItem = value; }
            get { return _tlvItem; }
        }

        /// <summary>
        /// Any long is accepted, negative values included, since the setter stores the value as
        /// given.
        /// </summary>
        private long _mCol;
        public long ColumnIndex
        {
            set { _mCol = value; }
            get { return _mCol; }
        }

        /// <summary>
        /// The value is typed as Object, so readers must cast it back to the control type that was
        /// stored, and a wrong cast fails only at run time.
        /// </summary>
        private Object _cTree;
        public Object ControlTree
        {
            set { _cTree = value; }
            get { return _cTree; }
        }

        private EnterpriseData _eData;
        public EnterpriseData EData
        {
            set { _eData = value; }
            get { return _eData; }
        }

        private ListViewEx _cList;
        public ListViewEx ControlList
        {
            set { _cList = value; }
            get { return _cList; }
        }

        private string _parentEntity;
        public string ParentEntity
        {
            set { _parentEntity = value; }
            get { return _parentEntity; }
        }

    }

    public class CSearchCriteriaEventArgs : System.EventArgs
    {
        private object _sender;
        private CSearchHelper _searchHelper;

        /// <summary>
        /// Both arguments are stored without null checks, and the helper is kept by reference, so
        /// later changes to its properties show through SearchHelper.
        /// </summary>
        public CSearchCriteriaEventArgs(object sender, CSearchHelper SearchHelper)
        {
            _sender = sender;
            _searchHelper = SearchHelper;
        }

        /// <summary>
        /// Returns the object given to the constructor, and nothing ties it to the sender argument
        /// a handler receives.
        /// </summary>
        public object sender
        {
            get
            {
                return _sender;
            }
        }

        public CSearchHelper SearchHelper
        {
            get
            {
                return _searchHelper;
            }
        }
    }
}
