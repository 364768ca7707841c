using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using IxveMex.eADMIT.Common;

namespace IxveMex.eADMIT.Editors_v1
{
	/// <summary>
	/// Ixvemex field wrapper. Base class of the enterprise field and module version field wrappers
	/// around a db field.
	/// </summary>
	[GlobalizedObject("IxveMex.eADMIT.Common.Resources.CField")]
	public abstract class CWMField : CBaseDataAPI
	{
		/// <summary>
		/// Listeners receive the same args object, so any edit they make to NewValue is what the
		/// setter stores once the event returns.
		/// </summary>
		public delegate void FieldChangeHandler (object sender, CFieldChangeEventArgs e);
		public event FieldChangeHandler FieldChange;

		/// <summary>
		/// Null when built with the parameterless constructor; every property reads through it, so
		/// it must be set before any property is used.
		/// </summary>
		protected WmCommonField _wmf;

		public CWMField(WmCommonField WMF)
		{
			_className = this.GetType().Name;
			_wmf = WMF;
		}

		public CWMField()
		{
			_className = this.GetType().Name;
		}

		/// <summary>
		/// With no subscribers this does nothing, and the setters then store the value that was
		/// passed in unchanged.
		/// </summary>
		protected void OnFieldChange(CFieldChangeEventArgs changeArgs)
		{
			if (FieldChange != null)
				FieldChange(this, changeArgs);
		}

		/// <summary>
		/// Field Name (Common To All Field Types)
		/// </summary>
		[GlobalizedCategory("catFieldData"),
		Description("The name of the Field"),
		ReadOnly(true),
		Browsable (true)]
		public string Name
		{
			get { return _wmf.fieldName; }
			set
			{
				// The previous lock state is restored at the end, so a setter called while the
				// lock is already held leaves it held.
				bool originalLockValue = EditLock;
				EditLock = true;

				CFieldChangeEventArgs args = new CFieldChangeEventArgs(this, CFieldChangeEventArgs.FieldChangeType.Rename);
				args.OldValue = _wmf.fieldName;
				args.NewValue = value;

				// Handle field name change event within the fieldChange event object
				if (!args.OldValue.Equals (args.NewValue))
				{
					OnFieldChange(args);
				}

				// Handle local value update within this object
				_wmf.fieldName = args.NewValue;
				EditLock = originalLockValue;
			}
		}

		/// <summary>
		/// Heading Line 1 For CWMField (Common To All Field Types)
		/// </summary>
		[GlobalizedCategory("catFieldData"),
		Description("The value for the first heading line of a report"),
		ReadOnly(false),
		Browsable (true)]
		public virtual string Heading1
		{
			get { return _wmf.heading1; }
			set
			{
				bool originalLockValue = EditLock;
				EditLock = true;

				// The new value is written before the event, so listeners that read the property
				// during the event already see it.
				CFieldChangeEventArgs args = new CFieldChangeEventArgs(this, CFieldChangeEventArgs.FieldChangeType.Change);
				args.OldValue = _wmf.heading1;
				args.NewValue = value;
				_wmf.heading1 = value;

				// Allow listeners to cancel the change event
				OnFieldChange(args);

				// Handle local value update within this object as long as the event was not simply rejected (Newvalue filled by reject, does not change it otherwise)
				_wmf.heading1 = args.NewValue;
				
				EditLock = originalLockValue;
			}
		}

		/// <summary>
		/// Heading Line 2 (Common To Base Field, Virtual Field)
		/// </summary>
		[GlobalizedCategory("catFieldData"),
		Description("The value for the second heading line of a report"),
		ReadOnly(false),
		Browsable (true)]
		public virtual string Heading2
		{
			get { return _wmf.heading2; }
			set
			{
				bool originalLockValue = EditLock;
				EditLock = true;

				// Same pattern as Heading1: write first, raise the event, then store NewValue as
				// listeners left it.
				CFieldChangeEventArgs args = new CFieldChangeEventArgs(this, CFieldChangeEventArgs.FieldChangeType.Change);
				args.OldValue = _wmf.heading2;
				args.NewValue = value;
				_wmf.heading2 = value;

				// Allow listeners to cancel the change event
				OnFieldChange(args);

				// Handle local value update within this object as long as the event was not simply rejected (Newvalue filled by reject, does not change it otherwise)
				_wmf.heading2 = args.NewValue;

				EditLock = originalLockValue;
			}
		}

		/// <summary>
		/// Field Description (Common To All Field Types)
		/// </summary>
		[GlobalizedCategory("catFieldData"),
		Description("The description of the Field"),
		ReadOnly(false),
		Browsable (true)]
		public virtual string Description
		{
			get { return _wmf.description; }
			set
			{
				bool originalLockValue = EditLock;
				EditLock = true;

				// Same pattern as Heading1: write first, raise the event, then store NewValue as
				// listeners left it.
				CFieldChangeEventArgs args = new CFieldChangeEventArgs(this, CFieldChangeEventArgs.FieldChangeType.Change);
				args.OldValue = _wmf.description;
				args.NewValue = value;
				_wmf.description = value;

				// Allow listeners to cancel the change event
				OnFieldChange(args);

				// Handle local value update within this object as long as the event was not simply rejected (Newvalue filled by reject, does not change it otherwise)
				_wmf.description = args.NewValue;

				EditLock = originalLockValue;
			}
		}

		/// <summary>
		/// Group Name For Field (Common To Base Field, Virtual Field)
		/// </summary>
		[GlobalizedCategory("catFieldData"),
		Description("The group type of the Field"),
		ReadOnly(true),
		Browsable (true)]
		public string GroupType
		{
			get { return _wmf.groupName; }
			set
			{
				bool originalLockValue = EditLock;
				EditLock = true;

				// Same pattern as Heading1, even though the grid shows this property as read-only.
				CFieldChangeEventArgs args = new CFieldChangeEventArgs(this, CFieldChangeEventArgs.FieldChangeType.Change);
				args.OldValue = _wmf.groupName;
				args.NewValue = value;
				_wmf.groupName = value;
				
				// Allow listeners to cancel the change event
				OnFieldChange(args);

				// Handle local value update within this object as long as the event was not simply rejected (Newvalue filled by reject, does not change it otherwise)
				_wmf.groupName = args.NewValue;

				EditLock = originalLockValue;
			}
		}

		/// <summary>
		/// Parent Entity Of Field (Common To Base Field, Virtual Field)
		/// </summary>
		[Browsable (false),
		GlobalizedCategory("catFieldData"),
		Description ("The name of the Parent Entity"),
		ReadOnly (true)]
		public string ParentEntity
		{
			get { return _wmf.entityName; }
			set
			{
				bool originalLockValue = EditLock;
				EditLock = true;

				// Raised as ParentChange instead of Change so listeners can tell a move to another
				// entity from an ordinary edit.
				CFieldChangeEventArgs args = new CFieldChangeEventArgs(this, CFieldChangeEventArgs.FieldChangeType.ParentChange);
				args.OldValue = _wmf.entityName;
				args.NewValue = value;
				_wmf.entityName = value;
				
				// Allow listeners to cancel the change event
				OnFieldChange(args);

				// Handle local value update within this object as long as the event was not simply rejected (Newvalue filled by reject, does not change it otherwise)
				_wmf.entityName = args.NewValue;

				EditLock = originalLockValue;
			}
		}

		/// <summary>
		/// Aggregation Type For Field Definition (Common To Base Field)
		/// </summary>
		[Browsable (true),
		GlobalizedCategory("catFieldData"),
		Description ("Field Aggregation Value"),
		Editor(typeof (EAggregationTypeEditor),typeof (UITypeEditor)),
		ReadOnly (false)]
		public string Aggregation
		{
			get { return _wmf.aggregationType; }
			set
			{
				bool originalLockValue = EditLock;
				EditLock = true;

				// A null value throws on Length; an empty value is stored as an empty string.
				string saveStr = "";
				if (value.Length > 0)
					saveStr = value;

				CFieldChangeEventArgs args = new CFieldChangeEventArgs(this, CFieldChangeEventArgs.FieldChangeType.Change);
				// OldValue may be null if the wrapped field never had an aggregation type.
				args.OldValue = _wmf.aggregationType;
				args.NewValue = saveStr;
				_wmf.aggregationType = saveStr;
				
				// Allow listeners to cancel the change event
				OnFieldChange(args);

				// Handle local value update within this object as long as the event was not simply rejected (Newvalue filled by reject, does not change it otherwise)
				_wmf.aggregationType = args.NewValue;

				EditLock = originalLockValue; 			
			}
		}

		/// <summary>
		/// Indicates that this field is a dimension type field
		/// </summary>
		[GlobalizedCategory("catFieldData"),
		Description("Is this a Dimension type field"),
		ReadOnly(true),
		Browsable (true)]
		public bool IsDimension
		{
			get { return _wmf.dimension; }
			set
			{
				bool originalLockValue = EditLock;
				EditLock = true;

				// The bool is carried as text, for example "True" or "False", because the event
				// args hold strings.
				CFieldChangeEventArgs args = new CFieldChangeEventArgs(this, CFieldChangeEventArgs.FieldChangeType.Change);
				args.OldValue = _wmf.dimension.ToString();
				args.NewValue = value.ToString();
				_wmf.dimension = value;
				
				// Allow listeners to cancel the change event
				OnFieldChange(args);

				// Handle local value update within this object as long as the event was not simply rejected (Newvalue filled by reject, does not change it otherwise)
				_wmf.dimension = bool.Parse(args.NewValue);
				EditLock = originalLockValue; 
			}
		}

		/// <summary>
		/// Data Type For Field Definition (Common To Base Field)
		/// </summary>
		[Browsable (true),
		GlobalizedCategory("catFieldData"),
		Description ("Field DataType Value"),
		ReadOnly (true)]
		public string DataType
		{
			get { return _wmf.dataType; }
			set
			{
				bool originalLockValue = EditLock;
				EditLock = true;

				// A null value throws on Length; an empty value is stored as an empty string.
				string saveStr = "";
				if (value.Length > 0)
					saveStr = value;

				CFieldChangeEventArgs args = new CFieldChangeEventArgs(this, CFieldChangeEventArgs.FieldChangeType.Change);
				args.OldValue = _wmf.dataType;
				args.NewValue = saveStr;
				_wmf.dataType = saveStr;
				
				// Allow listeners to cancel the change event
				OnFieldChange(args);

				// Handle local value update within this object as long as the event was not simply rejected (Newvalue filled by reject, does not change it otherwise)
				_wmf.dataType = args.NewValue;

				EditLock = originalLockValue; 			
			}
		}

		/// <summary>
		/// Indicates that the wrapped ixvemex field is an Enterprise Field (Common To All Fields)
		/// </summary>
		[Browsable(false)]
		public bool IsEnterpriseField()
		{
			// True for the enterprise field type and any type derived from it; false when no field
			// is wrapped.
			return _wmf is WmEnterpriseField;
		}

		/// <summary>
		/// Indicates that the wrapped ixvemex field is a ModuleVersion Field (Common To All Fields)
		/// </summary>
		[Browsable(false)]
		public bool IsMVField()
		{
			// True for the module version field type and any type derived from it, such as the UDC
			// field; false when no field is wrapped.
			return _wmf is WmModuleVersionField;
		}
	}
}
