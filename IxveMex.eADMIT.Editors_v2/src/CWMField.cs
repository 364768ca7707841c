/*
 * Base for editor fields that wrap one web service field record, held in _wmf, and report property
 * changes through the FieldChange event. Most setters hold EditLock and fill CFieldChangeEventArgs
 * with the old and new values as strings. They write the new value into the record, raise the
 * event, and then store whatever NewValue the handlers left. Subscribers can therefore see and
 * rewrite a change before it is final. Derived classes supply the record's concrete type, which
 * IsEnterpriseField and IsMVField test for.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v2.WebServices.WmEnterpriseMapping;

namespace IxveMex.eADMIT.Editors_v2
{
    [GlobalizedObject("IxveMex.eADMIT.Common.Resources.CField")]
    public abstract class CWMField : CBaseDataAPI
    {
        /// <summary>
        /// Assigned by derived constructors or Deserialize; it stays null after the parameterless
        /// constructor, and every property here reads through it.
        /// </summary>
        protected WmCommonField _wmf = null;

        #region Delegates

        /// <summary>
        /// Handlers receive the sending field and the change arguments, whose NewValue they may
        /// rewrite.
        /// </summary>
        public delegate void FieldChangeHandler(object sender, CFieldChangeEventArgs e);

        #endregion

        #region Events
        public event FieldChangeHandler FieldChange;
        #endregion

        #region Constructors

        public CWMField(WmCommonField WMF)
        {
            _className = this.GetType().Name;
            _wmf = WMF;
        }

        public CWMField()
        {
            _className = this.GetType().Name;            
        }

        #endregion

        #region Methods

        /// <summary>
        /// Raises FieldChange synchronously; handlers run in subscription order and each sees
        /// NewValue as earlier handlers left it. With no subscribers nothing runs and the setter
        /// keeps the value it was given.
        /// </summary>
        protected void OnFieldChange(CFieldChangeEventArgs changeArgs)
        {
            if (FieldChange != null)
            {
                FieldChange(this, changeArgs);
            }
        }

        #endregion

        #region Properties

        ///<summary>
        ///This is the field name.
        ///</summary>
        [BrowsableAttribute(true)]
        [ReadOnly(true), 
        Description ("The name of the Field") ,
        GlobalizedCategory("catFieldData")]
        public string Name
        {
            get
            {
                return _wmf.fieldName;
            }
            set
            {
                // EditLock stays true for the whole update, including while handlers run, and is
                // then set back to its earlier value.
                Boolean e = EditLock;
                EditLock = true;

                CFieldChangeEventArgs afcChangeArgs = new CFieldChangeEventArgs(this, CFieldChangeEventArgs.FieldChangeType.Rename);

                afcChangeArgs.OldValue = _wmf.fieldName;
                afcChangeArgs.NewValue = value;

                // A rename event is raised only when the name actually changes, and unlike the
                // other setters the old name stays in the record while handlers run. OldValue may
                // be null here when no name has been set yet.
                if (!String.Equals(afcChangeArgs.OldValue, afcChangeArgs.NewValue))
                {
                    this.OnFieldChange(afcChangeArgs);
                }

                // Written after the event, so the record takes the name a handler left in
                // NewValue, or the given name when no event was raised.
                _wmf.fieldName = afcChangeArgs.NewValue;

                EditLock = e;
            }
        }        
        
        ///<summary>
        ///The first header line of the reports.
        ///</summary>
        [BrowsableAttribute(true)]
        [ReadOnly(false), 
        Description ("The value for the first heading line of a report"),
        GlobalizedCategory("catFieldData")]
        public virtual string Heading1
        {
            get
            {
                return _wmf.heading1;
            }
            set
            {
                Boolean e = EditLock;
                EditLock = true;
                CFieldChangeEventArgs afcChangeArgs = new CFieldChangeEventArgs(this, CFieldChangeEventArgs.FieldChangeType.Change);

                afcChangeArgs.OldValue = _wmf.heading1;
                afcChangeArgs.NewValue = value;

                // Set before raising so handlers that read Heading1 already see the new text;
                // after the event it is overwritten with the handlers' final NewValue.
                _wmf.heading1 = value;

                this.OnFieldChange(afcChangeArgs);
                _wmf.heading1 = afcChangeArgs.NewValue;

                EditLock = e;
            }
        }

        ///<summary>
        ///The second header line of the reports.
        ///</summary>
        [BrowsableAttribute(true)]
        [ReadOnly(false), 
        Description ("The value for the second heading line of a report"),
        GlobalizedCategory("catFieldData")]
        public virtual string Heading2
        {
            get
            {
                return _wmf.heading2;
            }
            set
            {
                Boolean e = EditLock;
                EditLock = true;
                CFieldChangeEventArgs afcChangeArgs = new CFieldChangeEventArgs(this, CFieldChangeEventArgs.FieldChangeType.Change);

                afcChangeArgs.OldValue = _wmf.heading2;
                afcChangeArgs.NewValue = value;

                // Same order as Heading1: the record holds the new text during the event and then
                // takes the handlers' final NewValue.
                _wmf.heading2 = value;

                this.OnFieldChange(afcChangeArgs);
                _wmf.heading2 = afcChangeArgs.NewValue;

                EditLock = e;
            }
        }

        ///<summary>
        ///This is a description field.
        ///</summary>
        [BrowsableAttribute(true)]
        [ReadOnly(false), 
        Description ("The description of the Field"),
        GlobalizedCategory("catFieldData")]
        public virtual string Description
        {
            get
            {
                return _wmf.description;
            }
            set
            {
                Boolean e = EditLock;
                EditLock = true;
                CFieldChangeEventArgs afcChangeArgs = new CFieldChangeEventArgs(this, CFieldChangeEventArgs.FieldChangeType.Change);

                afcChangeArgs.OldValue = _wmf.description;
                afcChangeArgs.NewValue = value;

                // Same order as the headings: the record holds the new text during the event and
                // then takes the handlers' final NewValue.
                _wmf.description = value;

                this.OnFieldChange(afcChangeArgs);
                _wmf.description = afcChangeArgs.NewValue;

                EditLock = e;
            }
        }

        ///<summary>
        ///String Value of the GroupType.
        ///</summary>
        [BrowsableAttribute(true)]
        [ReadOnly(true), 
        Description ("The group type of the Field") ,
        GlobalizedCategory("catFieldData")]
        public string GroupType
        {
            get
            {
                // The property name differs from the record member: GroupType reads and writes
                // groupName.
                return _wmf.groupName;
            }
            set
            {
                Boolean e = EditLock;
                EditLock = true;
                CFieldChangeEventArgs afcChangeArgs = new CFieldChangeEventArgs(this, CFieldChangeEventArgs.FieldChangeType.Change);

                afcChangeArgs.OldValue = _wmf.groupName;
                afcChangeArgs.NewValue = value;

                _wmf.groupName = value;
                this.OnFieldChange(afcChangeArgs);
                _wmf.groupName = afcChangeArgs.NewValue;

                EditLock = e;
            }
        }

        ///<summary>
        ///String value of the parent entity
        ///</summary>
        [BrowsableAttribute(false)]
        [ReadOnly(true), 
        Description ("The name of the Parent Entity"),
        GlobalizedCategory("catFieldData")]
        public string ParentEntity
        {
            get
            {
                return _wmf.entityName;
            }
            set
            {
                Boolean e = EditLock;
                EditLock = true;
                // Raised as ParentChange, not Change, so handlers can react to a new entityName
                // apart from ordinary edits.
                CFieldChangeEventArgs afcChangeArgs = new CFieldChangeEventArgs(this, CFieldChangeEventArgs.FieldChangeType.ParentChange);

                afcChangeArgs.OldValue = _wmf.entityName;
                afcChangeArgs.NewValue = value;

                _wmf.entityName = value;
                this.OnFieldChange(afcChangeArgs);
                _wmf.entityName = afcChangeArgs.NewValue;

                EditLock = e;
            }
        }

        /// <summary>
        /// In a property grid this value is edited through EAggregationTypeEditor.
        /// </summary>
        [BrowsableAttribute(true)]
        [ReadOnly(false)] 
        [GlobalizedCategory("catFieldData")]
        [Description ("Field Aggregation Value")]
        [Editor(typeof (EAggregationTypeEditor), typeof (System.Drawing.Design.UITypeEditor))]
        public string Aggregation
        {
            get  {return _wmf.aggregationType;}
            set
            {
                Boolean e = EditLock;
                EditLock = true;

                // An empty value is stored as empty and any other value is stored unchanged; the
                // event carries the same text.
                string szVal = "";
                if (value.Length > 0) {szVal = value;}

                CFieldChangeEventArgs afcChangeArgs = new CFieldChangeEventArgs(this, CFieldChangeEventArgs.FieldChangeType.Change);

                afcChangeArgs.OldValue = _wmf.aggregationType;
                afcChangeArgs.NewValue = szVal;

                _wmf.aggregationType =szVal;

                this.OnFieldChange(afcChangeArgs);
                _wmf.aggregationType = afcChangeArgs.NewValue;

                EditLock = e;
            }
        }

        [BrowsableAttribute(true)]
        [ReadOnly(true), 
        Description ("Is this a Dimension type field") ,
        GlobalizedCategory("catFieldData")]
        public bool IsDimension
        {
            get
            {
                return _wmf.dimension;
            }
            set
            {
                Boolean e = EditLock;
                EditLock = true;
                CFieldChangeEventArgs afcChangeArgs = new CFieldChangeEventArgs(this, CFieldChangeEventArgs.FieldChangeType.Change);

                // Passed as "True" or "False"; a handler that rewrites NewValue must leave text
                // that Boolean.Parse accepts.
                afcChangeArgs.OldValue = _wmf.dimension.ToString();
                afcChangeArgs.NewValue = value.ToString();

                _wmf.dimension = value;
                this.OnFieldChange(afcChangeArgs);
                _wmf.dimension = Boolean.Parse(afcChangeArgs.NewValue);

                EditLock = e;
            }                
        }

        [BrowsableAttribute(true)]
        [ReadOnly(true), 
        Description ("Field DataType Value") ,
        GlobalizedCategory("catFieldData")]
        public string DataType
        {
            get
            {
                return _wmf.dataType;
            }
            set
            {
                Boolean e = EditLock;
                EditLock = true;

                // Same handling as Aggregation: an empty value stays empty and any other value is
                // stored unchanged.
                string szVal = "";
                if (value.Length > 0) {szVal = value;}

                CFieldChangeEventArgs afcChangeArgs = new CFieldChangeEventArgs(this, CFieldChangeEventArgs.FieldChangeType.Change);

                afcChangeArgs.OldValue = _wmf.dataType;
                afcChangeArgs.NewValue = szVal;

                _wmf.dataType = szVal;

                this.OnFieldChange(afcChangeArgs);
                _wmf.dataType = afcChangeArgs.NewValue;

                EditLock = e;
            }
        }
        #endregion

        #region Custom Type Methods

		/// <summary>
		/// True only when the record is a WmEnterpriseField; a null _wmf makes both this and
		/// IsMVField false.
		/// </summary>
		[BrowsableAttribute(false)]
		public bool IsEnterpriseField()
        { return _wmf is WmEnterpriseField; }

		/// <summary>
		/// An is test, so it is also true for any record type derived from WmModuleVersionField.
		/// </summary>
		[BrowsableAttribute(false)]
		public bool IsMVField()
        { return _wmf is WmModuleVersionField; }

        #endregion
    }
}
