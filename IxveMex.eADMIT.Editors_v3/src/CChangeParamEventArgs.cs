/*
 * Four EventArgs payloads for change notifications: entity changes, field changes, column edits
 * inside an instance, and data-change errors. Each fixes its subject object and, where present,
 * its change kind in the constructor and exposes them read-only. The remaining values, such as old
 * and new text or an exception, are plain settable properties that stay null until assigned. None
 * of the classes validates its inputs; null arguments are stored as given.
 */
using System;
using IxveMex.eADMIT.Editors_v3.WebServices.WmEnterpriseMapping;

namespace IxveMex.eADMIT.Editors_v3
{
	public class CEntityChangeEventArgs : EventArgs
	{
        /// <summary>
        /// Stays null unless a caller assigns LastError; the constructor never touches it.
        /// </summary>
        private System.Exception _last_Error = null;
        private String _oldValue;
        private String _newValue;
        private CWMEntity mEntity;
        private CEntityChangeEventArgs.EntityChangeType mChangeType;
        
        /// <summary>
        /// Only the entity and the change kind are fixed here; OldValue and NewValue must be
        /// assigned afterwards and read as null otherwise.
        /// </summary>
        public CEntityChangeEventArgs(CWMEntity Entity, EntityChangeType Type)
        {
            mEntity = Entity;
            mChangeType = Type;
        }

        #region Public Properties

        public String OldValue
        {
            get { return _oldValue; }
            set { _oldValue = value; }
        }

        public String NewValue
        {
            get { return _newValue; }
            set { _newValue = value; }
        }

        public Exception LastError
        {
            get { return _last_Error; }
            set { _last_Error = value; }
        }

        public CWMEntity Entity
        {
            get { return mEntity; }
        }

        public CEntityChangeEventArgs.EntityChangeType ChangeType
        {
            get { return mChangeType; }
        }

        #endregion

        #region Public Enums

        /// <summary>
        /// Shared by every instance through the nested type, so callers write
        /// CEntityChangeEventArgs.EntityChangeType.Add and so on.
        /// </summary>
        public enum EntityChangeType { Add, Delete, Rename, Change, ParentChange, DefinedStateChange, EnabledEntityChange }
        #endregion
	}

    public class CFieldChangeEventArgs : EventArgs
    {
        private Exception _last_Error = null;
        private String _oldValue;
        private String _newValue;
        private CWMField mField;
        private CFieldChangeEventArgs.FieldChangeType mChangeType;

        /// <summary>
        /// Mirrors CEntityChangeEventArgs but for a field, with its own FieldChangeType set that
        /// has EnableFieldChange instead of the two entity-only state kinds.
        /// </summary>
        public CFieldChangeEventArgs(CWMField Field, FieldChangeType Type)
        {
            mField = Field;
            mChangeType = Type;
        }

        #region Public Properties

        public String OldValue
        {
            get { return _oldValue; }
            set { _oldValue = value; }
        }

        public String NewValue
        {
            get { return _newValue; }
            set { _newValue = value; }
        }

        public Exception LastError
        {
            get { return _last_Error; }
            set { _last_Error = value; }
        }

        public CWMField Field
        {
            get { return mField; }
        }

        public CFieldChangeEventArgs.FieldChangeType ChangeType
        {
            get { return mChangeType; }
        }

        #endregion
        #region Public Enums

        public enum FieldChangeType
        {
            Add, Delete, Rename, Change, ParentChange, EnableFieldChange
        }
        #endregion
    };

    public class CInstanceColumnChangeEventArgs : EventArgs
    {
        private System.Exception _last_Error = null;
        private CInstance _instance;
        private WmInstanceItem _instanceItem;
        /// <summary>
        /// Keeps the framework column-change arguments whole, so handlers reach the column, row and
        /// proposed value through DCCArgs rather than through separate properties.
        /// </summary>
        private System.Data.DataColumnChangeEventArgs _dcArgs;
        private int _rowNum;

        /// <summary>
        /// All four values are stored without checks; rowNum is passed through unchanged, so any
        /// range meaning belongs to the caller.
        /// </summary>
        public CInstanceColumnChangeEventArgs(CInstance Instance, 
            System.Data.DataColumnChangeEventArgs DCCArgs, 
            WmInstanceItem Item, int rowNum)
        {
            _instance = Instance;
            _dcArgs = DCCArgs;
            _instanceItem = Item;
            _rowNum = rowNum;
        }

        #region Public Properties

        public Exception LastError
        {
            get { return _last_Error; }
            set { _last_Error = value; }
        }

        public CInstance Instance
        {
            get { return _instance; }
        }

        public WmInstanceItem InstanceItem
        {
            get { return _instanceItem; }
        }

        public System.Data.DataColumnChangeEventArgs DCCArgs
        {
            get { return _dcArgs; }
        }
        public int RowNum
        {
            get { return _rowNum; }
        }
        #endregion
    }
    public class CDataChangeErrorEventArgs  : EventArgs
    {
        private System.Exception _last_Error = null;
        private string _module = null;
        /// <summary>
        /// The exception goes into the same backing field that ChangeError reads and writes, so
        /// ChangeError returns Ex until someone reassigns it.
        /// </summary>
        public CDataChangeErrorEventArgs(string  Module, Exception Ex)
        {
            _module = Module;
            _last_Error = Ex;

        }
        #region Public Properties


        public Exception ChangeError
        {
            get { return _last_Error; }
            set { _last_Error = value; }
        }

        public string Module
        {
            get { return _module; }
        }

        #endregion
    }

}
