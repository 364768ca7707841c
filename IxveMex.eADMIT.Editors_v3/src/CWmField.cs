using System;
using System.ComponentModel;
using System.Drawing;
using IxveMex.eADMIT.Editors_v3.WebServices.WmEnterpriseMapping;
using IxveMex.eADMIT.Common;

namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// Field Wrappers for IxveMex Data Structures
	/// </summary>
	[GlobalizedObject("IxveMex.eADMIT.Common.Resources.CField")]
	public abstract class CWMField : CBaseDataAPI
	{
		#region field and event definitions
		
		/// <summary>
		/// Holds the service object every property reads and writes; the parameterless constructors
		/// leave it null until a subclass or Deserialize sets it.
		/// </summary>
		protected WmCommonField _wmf;
		/// <summary>
		/// Listeners receive mutable args: changing NewValue changes what the setter finally
		/// stores.
		/// </summary>
		public delegate void FieldChangeHandler(object sender, CFieldChangeEventArgs e);
		public event FieldChangeHandler FieldChange;

		#endregion

		#region constructor and destructor definitions

		/// <summary>
		/// Basic Constructor
		/// </summary>
		public CWMField(WmCommonField WMF)
		{
			_className = this.GetType().Name;

			_wmf = WMF;
		}

		/// <summary>
		/// Basic Constructor
		/// </summary>
		public CWMField()
		{
			_className = this.GetType().Name;
		}

		#endregion

		#region event procedures

		/// <summary>
		/// Event Handler for the changed field event.  Simply calls the delegate
		/// </summary>
		/// <param name="changeArgs">
		/// The Field Change Event data
		/// </param>
		protected void OnFieldChange(CFieldChangeEventArgs changeArgs)
		{
			// With no listeners the setters simply store the value given.
			if (FieldChange != null) 
				FieldChange(this,changeArgs);
		}

		#endregion

		#region property definitions

		[GlobalizedCategoryAttribute("catFieldData")]
		[ReadOnly(true)]
		[Browsable(true)]
		[Description("The name of the Field")]
		public string Name
		{
			get
			{
				return _wmf.fieldName;
			}
			set
			{
				// EditLock is saved and restored rather than cleared, so nested setters called
				// from a listener leave an outer lock in place.
				bool lastValue = EditLock;
				EditLock = true;

				CFieldChangeEventArgs changeArgs = new CFieldChangeEventArgs(this, CFieldChangeEventArgs.FieldChangeType.Rename);
				changeArgs.OldValue = _wmf.fieldName;
				changeArgs.NewValue = value;

				// Only a real rename raises the Rename event; the name is stored either way,
				// taking a listener's NewValue when one ran. A null old name throws here.
				if (!changeArgs.OldValue.Equals(changeArgs.NewValue))
				{
					OnFieldChange(changeArgs);
				}

				_wmf.fieldName = changeArgs.NewValue;

				EditLock = lastValue;
			}
		}

		[ReadOnly(false)]
		[Browsable(true)]
		[GlobalizedCategoryAttribute("catFieldData")]
		[Description("The value for the first heading line of a report")]
		public virtual string Heading1
		{
			get
			{
				return _wmf.heading1;
			}

			set
			{
				bool lastValue = EditLock;
				EditLock = true;

				CFieldChangeEventArgs changeArgs = new CFieldChangeEventArgs(this,CFieldChangeEventArgs.FieldChangeType.Change);
				changeArgs.OldValue = _wmf.heading1;
				changeArgs.NewValue = value;
				// The new value is stored before listeners run so they see the field already
				// changed; whatever NewValue holds afterwards wins, so a listener can veto or
				// rewrite the edit.
				_wmf.heading1 = value;

				OnFieldChange(changeArgs);

				// Reapplies the value a listener may have replaced in changeArgs.NewValue.
				_wmf.heading1 = changeArgs.NewValue;

				EditLock = lastValue;
			}
		}

		[ReadOnly(false)]
		[Browsable(true)]
		[GlobalizedCategoryAttribute("catFieldData")]
		[Description("The value for the second heading line of a report")]
		public virtual string Heading2
		{
			get
			{
				return _wmf.heading2;
			}

			set
			{
				bool lastValue = EditLock;
				EditLock = true;

				CFieldChangeEventArgs changeArgs = new CFieldChangeEventArgs(this,CFieldChangeEventArgs.FieldChangeType.Change);
				changeArgs.OldValue = _wmf.heading2;
				changeArgs.NewValue = value;
				_wmf.heading2 = value;

				OnFieldChange(changeArgs);

				_wmf.heading2 = changeArgs.NewValue;

				EditLock = lastValue;
			}
		}

		[GlobalizedCategoryAttribute("catFieldData")]
		[Browsable(true)]
		[ReadOnly(false)]
		[Description("The description of the Field")]
		public virtual string Description
		{
			get
			{
				return _wmf.description;
			}
			set
			{
				bool lastValue = EditLock;
				EditLock = true;

				CFieldChangeEventArgs changeArgs = new CFieldChangeEventArgs(this,CFieldChangeEventArgs.FieldChangeType.Change);
				changeArgs.OldValue = _wmf.description;
				changeArgs.NewValue = value;
				_wmf.description = value;

				OnFieldChange(changeArgs);

				_wmf.description = changeArgs.NewValue;

				EditLock = lastValue;
			}
		}

		[Browsable(true)]
		[GlobalizedCategoryAttribute("catFieldData")]
		[ReadOnly(true)]
		[Description("The group type of the Field")]
		public string GroupType
		{
			get
			{
				return _wmf.groupName;
			}
			set
			{
				bool lastValue = EditLock;
				EditLock = true;

				CFieldChangeEventArgs changeArgs = new CFieldChangeEventArgs(this,CFieldChangeEventArgs.FieldChangeType.Change);
				changeArgs.OldValue = _wmf.groupName;
				changeArgs.NewValue = value;
				_wmf.groupName = value;

				OnFieldChange(changeArgs);

				_wmf.groupName = changeArgs.NewValue;

				EditLock = lastValue;
			}
		}
		
		[ReadOnly(true)]
		[Browsable(false)]
		[GlobalizedCategoryAttribute("catFieldData")]
		[Description("The name of the Parent Entity")]
		public string ParentEntity
		{
			get
			{
				return _wmf.entityName;
			}
			set
			{
				bool lastValue = EditLock;
				EditLock = true;

				// Raised as ParentChange so listeners can react to the field moving to another
				// entity.
				CFieldChangeEventArgs changeArgs = new CFieldChangeEventArgs(this,CFieldChangeEventArgs.FieldChangeType.ParentChange);
				changeArgs.OldValue = _wmf.entityName;
				changeArgs.NewValue = value;
				_wmf.entityName = value;

				OnFieldChange(changeArgs);

				_wmf.entityName = changeArgs.NewValue;

				EditLock = lastValue;
			}
		}
		
		[GlobalizedCategoryAttribute("catFieldData")]
		[Description("Field Aggregation Value")]
		[Editor(typeof(EAggregationTypeEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[ReadOnly(false)]
		[Browsable(true)]
		public string Aggregation
		{
			get
			{
				return _wmf.aggregationType;
			}
			set
			{
				bool lastValue = EditLock;
				EditLock = true;
		
				string newValue = "";
				// A null value throws here. Empty input is kept as an empty string rather than
				// null.
				if(value.Length > 0)    //if user sets to "" we set to null in CNTDBDA not here.
					newValue = value;
				CFieldChangeEventArgs changeArgs = new CFieldChangeEventArgs(this,CFieldChangeEventArgs.FieldChangeType.Change);
				changeArgs.OldValue = _wmf.aggregationType;
				changeArgs.NewValue = newValue;
				_wmf.aggregationType = newValue;
				OnFieldChange(changeArgs);

				_wmf.aggregationType = changeArgs.NewValue;

				EditLock = lastValue;

			}
		}
		
		[GlobalizedCategoryAttribute("catFieldData")]
		[ReadOnly(true)]
		[Browsable(true)]
		[Description("Is this a Dimension type field")]
		public bool IsDimension
		{
			get
			{
				return _wmf.dimension;
			}
			set
			{
				bool lastValue = EditLock;
				EditLock = true;

				CFieldChangeEventArgs changeArgs = new CFieldChangeEventArgs(this,CFieldChangeEventArgs.FieldChangeType.Change);
				changeArgs.OldValue = _wmf.dimension.ToString();
				changeArgs.NewValue = value.ToString();
				_wmf.dimension = value;

				OnFieldChange(changeArgs);

				// Flags travel through the event as strings; a listener must leave NewValue as
				// "True" or "False" (any case), or Boolean.Parse throws after the new value is
				// already stored.
				_wmf.dimension = Boolean.Parse(changeArgs.NewValue);

				EditLock = lastValue;
			}
		}

		[GlobalizedCategoryAttribute("catFieldData")]
		[Editor(typeof(EDataTypeEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Field DataType Value")]
		[ReadOnly(false)]
		[Browsable(true)]
		public string DataType
		{
			get
			{
				return _wmf.dataType;
			}
			set
			{
				bool lastValue = EditLock;
				EditLock = true;
		
				string newValue = "";
				// A null value throws here. Empty input is kept as an empty string rather than
				// null.
				if(value.Length > 0)    //if user sets to "" we set to null in CNTDBDA not here.
					newValue = value;
				CFieldChangeEventArgs changeArgs = new CFieldChangeEventArgs(this,CFieldChangeEventArgs.FieldChangeType.Change);
				changeArgs.OldValue = _wmf.dataType;
				changeArgs.NewValue = newValue;
				_wmf.dataType = newValue;
				OnFieldChange(changeArgs);

				_wmf.dataType = changeArgs.NewValue;

				EditLock = lastValue;
			}
		}

		[Browsable(false)]
		public bool IsEnterpriseField()
		{
			// True for enterprise fields and any type derived from them.
			if (_wmf is WmEnterpriseField)
				return true;
			else
				return false;
		}

		[Browsable(false)]
		public bool IsMVField()
		{
			// True for module version fields, including the calculated subtype.
			if (_wmf is WmModuleVersionField)
				return true;
			else
				return false;
		}

		#endregion
	}

	/// <summary>
	/// Enterprise Field Wrapper for IxveMex Data Structures
	/// </summary>
	[GlobalizedObject("IxveMex.eADMIT.Common.Resources.CField")]
	public class CWMEnterpriseField : CWMField
	{
		#region field and event definitions

		private static System.Xml.Serialization.XmlSerializer _serializer = null;
		
		#endregion

		#region constructor and destructor definitions		

		/// <summary>
		/// Basic Constructor
		/// </summary>
		public CWMEnterpriseField()
		{
			_className = this.GetType().Name;
		}

		/// <summary>
		/// Constructor that specifies WMEF
		/// </summary>
		public CWMEnterpriseField(WmEnterpriseField WMEF) : base(WMEF)
		{
			_className = this.GetType().Name;
		}

		/// <summary>
		/// Constructor that specifies an Enterprise Field Node from an entity retrieved
		/// from the server
		/// </summary>
		/// <param name="efNode">
		/// The XML node containing the serialized CWMEnterpriseField
		/// </param>
		public CWMEnterpriseField(System.Xml.XmlNode efNode)
		{
			_className = this.GetType().Name;
			// The empty service object is filled in place from the node.
			_wmf = new WmEnterpriseField();
			Constants.LoadObjectAsXML(efNode,_wmf);
		}
		#endregion

		#region Property definitions

		[GlobalizedCategoryAttribute("catFieldData")]
		[ReadOnly(true)]
		[Description("Is this field a key from the parent entity")]
		[Browsable(true)]
		public bool IsParentKey
		{
			get
			{
				// WMEF is null when the wrapped object is not an enterprise field, so this and the
				// other enterprise flags throw in that case.
				return WMEF.parentKey;
			}
			set
			{
				bool lastValue = EditLock;
				EditLock = true;

				CFieldChangeEventArgs changeArgs = new CFieldChangeEventArgs(this,CFieldChangeEventArgs.FieldChangeType.Change);
				changeArgs.OldValue = WMEF.parentKey.ToString();
				changeArgs.NewValue = value.ToString();
				WMEF.parentKey = value;

				OnFieldChange(changeArgs);

				// Parsed back from the event string; a listener that writes a non-boolean NewValue
				// makes this throw.
				WMEF.parentKey = Boolean.Parse(changeArgs.NewValue);

				EditLock = lastValue;
			}
		}

		[GlobalizedCategoryAttribute("catFieldData")]
		[ReadOnly(true)]
		[Description("Is this field enabled for Data Collection")]
		[Browsable(true)]
		public bool IsEnabled
		{
			get
			{
				return WMEF.enabled;
			}
			set
			{
				bool lastValue = EditLock;
				EditLock = true;

				CFieldChangeEventArgs changeArgs = new CFieldChangeEventArgs(this,CFieldChangeEventArgs.FieldChangeType.EnableFieldChange);
				changeArgs.OldValue = WMEF.enabled.ToString();
				changeArgs.NewValue = value.ToString();
				WMEF.enabled = value;

				OnFieldChange(changeArgs);

				// Raised as EnableFieldChange rather than Change so listeners can tell enabling
				// apart from other edits.
				WMEF.enabled = Boolean.Parse(changeArgs.NewValue);

				EditLock = lastValue;
			}
		}
	
		[GlobalizedCategoryAttribute("catFieldData")]
		[ReadOnly(true)]
		[Description("Is this a local field")]
		[Browsable(true)]
		public bool IsLocal
		{
			get
			{
				return WMEF.local;
			}
			set
			{
				bool lastValue = EditLock;
				EditLock = true;

				CFieldChangeEventArgs changeArgs = new CFieldChangeEventArgs(this,CFieldChangeEventArgs.FieldChangeType.Change);
				changeArgs.OldValue = WMEF.local.ToString();
				changeArgs.NewValue = value.ToString();
				WMEF.local = value;

				OnFieldChange(changeArgs);

				WMEF.local = Boolean.Parse(changeArgs.NewValue);

				EditLock = lastValue;
			}
		}

		[GlobalizedCategoryAttribute("catFieldData")]
		[Description("Has the field been deleted by the system")]
		[ReadOnly(true)]
		[Browsable(true)]
		public bool IsDeleted
		{
			get
			{
				return WMEF.deleted;
			}
			set
			{
				bool lastValue = EditLock;
				EditLock = true;

				CFieldChangeEventArgs changeArgs = new CFieldChangeEventArgs(this,CFieldChangeEventArgs.FieldChangeType.Change);
				changeArgs.OldValue = WMEF.deleted.ToString();
				changeArgs.NewValue = value.ToString();
				WMEF.deleted = value;

				OnFieldChange(changeArgs);

				WMEF.deleted = Boolean.Parse(changeArgs.NewValue);

				EditLock = lastValue;
			}
		}

		[GlobalizedCategoryAttribute("catKeyInfo")]
		[ReadOnly(true)]
		[Description("Is this field used as a key for the entity")]
		[Browsable(true)]
		public bool IsKeyField
		{
			get
			{
				// An ordinal of -1 marks a field that is not a key; any zero or positive ordinal
				// counts as a key.
				if (WMEF.keyOrdinal >= 0)
					return true;
				else
					return false;
			}
		}

		[GlobalizedCategoryAttribute("catKeyInfo")]
		[ReadOnly(true)]
		[Browsable(true)]
		[Description("Key Ordinal Value.  -1 designates no key.")]
		public int KeyOrdinal
		{
			get
			{
				return WMEF.keyOrdinal;
			}
			set
			{
				bool lastValue = EditLock;
				EditLock = true;

				CFieldChangeEventArgs changeArgs = new CFieldChangeEventArgs(this,CFieldChangeEventArgs.FieldChangeType.Change);
				changeArgs.OldValue = WMEF.keyOrdinal.ToString();
				changeArgs.NewValue = value.ToString();
				WMEF.keyOrdinal = value;

				OnFieldChange(changeArgs);

				// A listener may rewrite the ordinal as text; it must stay a parsable integer or
				// Int32.Parse throws.
				WMEF.keyOrdinal = Int32.Parse(changeArgs.NewValue);

				CDiagnostics.WriteLine("CWMEnterpriseField.KeyOrdinal",string.Format(Messages.GetString(_className,"KeyOrdinalChanged"),changeArgs.NewValue),CDiagnostics.DiagnosticLevel.Debug);
				EditLock = lastValue;
			}
		}

		/// <summary>
		/// Icon retrieval property as required by CBaseDataAPI
		/// </summary>
		/// <value>Specific to association of icons to document status</value>
		[GlobalizedCategoryAttribute("catAppearance")]
		[Browsable(false)]
		[Description("The icon index for this Field")]
		public virtual int IconIndex
		{
			get
			{
				int cNum = -1;
				string iconKey; 

				iconKey = "Field";

				// Dimension fields pick an icon by precedence: parent key, then key, then remote
				// enabled or disabled, then local disabled; a local enabled dimension keeps the
				// plain "Field" icon.
				if (IsDimension)
				{
					//primary key stuff
					if(IsParentKey)
					{
						iconKey = "FieldPK";
					}
						//key stuff
					else if(IsKeyField)
					{
						iconKey = "FieldK";
					}
						//enabled stuff
					else if(!IsLocal)
					{
						if(IsEnabled)
						{
							iconKey = "FieldR";
						}
						else
						{
							iconKey = "FieldR_D";
						}
					}
						//disabled stuff
					else
					{
						if(!IsEnabled)
						{
							iconKey = "Field_D";
						}
					}
				}
					//text field stuff
				else if(!IsDimension)
				{
					if(IsEnabled)
					{
						iconKey = "FieldT";
					}
					else
					{
						iconKey = "FieldT_D";
					}
				}
					//this should not happen, but hey!its hear for safety
				else
				{
					if(!IsEnabled)
					{
						iconKey = "Field_D";
					}
				}

				// The key is resolved to an image list position by CEntityIcons; -1 stays only if
				// that call returns it.
				cNum = CEntityIcons.GetImageListIconIndex(iconKey);

				return cNum;
			}
		}
		
		/// <summary>
		/// Icon color property as required by CBaseDataAPI
		/// </summary>
		/// <value>Specific to association of icons to document status</value>
		[GlobalizedCategoryAttribute("catMisc")]
		[Browsable(false)]
		[Description("Field Color")]
		[ReadOnly(true)]
		public System.Drawing.Color BackgroundColor
		{
			get
			{
				return Constants.FieldColor;
			}
		}

		/// <summary>
		/// Provides direct access to the Web Service Instance field
		/// </summary>
		[Browsable(false)]
		public WmEnterpriseField WMEF
		{
			get
			{
				// Returns null instead of throwing when the wrapped object is another field type.
				if (_wmf is WmEnterpriseField)
					return (WmEnterpriseField)_wmf;
				else
					return null;
			}
			set
			{
				// Accepts null, which leaves the wrapper with no field.
				_wmf = value;
			}
		}
		#endregion

		#region xml serialization methods

		/// <summary>
		/// Gets the xml serializer for this object
		/// </summary>
		private static System.Xml.Serialization.XmlSerializer Serializer()
		{
			// Built once per process and shared; the check is not locked, so concurrent first
			// calls may each build one.
			if(_serializer == null)
			{
				_serializer = new System.Xml.Serialization.XmlSerializer(typeof(WmEnterpriseField));
			}
			return _serializer;
		}

		/// <summary>
		/// Serialize this product   - use for enterprise field only, since it may be stored in user setting
		/// </summary>
		public void Serialize(System.Xml.XmlTextWriter writer)
		{

			// Failures are logged and swallowed; the caller gets no exception and the writer may
			// hold partial output.
			try
			{
				System.Xml.Serialization.XmlSerializer serializer = Serializer();
				serializer.Serialize(writer,_wmf);
			}
			catch (Exception e)
			{
				CDiagnostics.WriteLine("CWMEnterpriseField.Serialize",e.Message,CDiagnostics.DiagnosticLevel.Error);
			}
		}
		#endregion

		#region xml serialization methods

		/// <summary>
		/// Deserialize this product   - use for enterprise field only, since it may be stored in user setting
		/// </summary>
		public void Deserialize(System.Xml.XmlTextReader reader)
		{
			System.Xml.Serialization.XmlSerializer serializer = Serializer();
			// Replaces the wrapped field outright; a document of another type throws and leaves
			// the old field in place.
			_wmf = (WmEnterpriseField)serializer.Deserialize(reader);
		} 
		#endregion
	}

	[GlobalizedObject("IxveMex.eADMIT.Common.Resources.CField")]
	public class CWMMVField : CWMField
	{
		#region field definitions

		/// <summary>
		/// Null when built without a module version, such as from an XML node.
		/// </summary>
		private CModuleVersion _mv = null;

		#endregion
		#region constructor and destructor definitions

		/// <summary>
		/// Basic Constructor
		/// </summary>
		public CWMMVField()
		{		
			_className = this.GetType().Name;
		}

		/// <summary>
		/// Constructor that specifies WMMVF
		/// </summary>
		public CWMMVField(WmModuleVersionField WMMVF,CModuleVersion MV) : base(WMMVF)
		{
			_className = this.GetType().Name;
			_mv = MV;
		}

		/// <summary>
		/// Constructor that specifies an Module Version Node from an entity retrieved
		/// from the server
		/// </summary>
		/// <param name="mvfNode">
		/// The XML node containing the serialized CWMMVField
		/// </param>
		public CWMMVField(System.Xml.XmlNode mvfNode)
		{
			_className = this.GetType().Name;
			_wmf = new WmModuleVersionField();
			Constants.LoadObjectAsXML(mvfNode,_wmf);
		}
		#endregion

		#region Property definitions

		[GlobalizedCategoryAttribute("catMVData")]
		[ReadOnly(true)]
		[Browsable(true)]
		public bool IsVirtual
		{
			get
			{
				// Throws when the wrapped object is not a module version field.
				return WMMVF.@virtual;
			}
		}

		[Browsable(false)]
		public WmModuleVersionField WMMVF
		{
			get
			{
				if (_wmf is WmModuleVersionField)
					return (WmModuleVersionField)_wmf;
				else
					return null;
			}
		}
		
		[Browsable(false)]
		public CModuleVersion ModuleVersion
		{ 
			get
			{
				return _mv;
			}
		}
		#endregion
	}

	[GlobalizedObject("IxveMex.eADMIT.Common.Resources.CField")]
	public class CWMMVUDCField : CWMMVField
	{
		#region field and event definitions
		private static System.Xml.Serialization.XmlSerializer _serializer = null;
		#endregion
		#region constructor and destructor definitions

		/// <summary>
		/// Basic Constructor
		/// </summary>
		public CWMMVUDCField()
		{		
			_className = this.GetType().Name;
		}

		/// <summary>
		/// Constructor that specifies WMMVF
		/// </summary>
		public CWMMVUDCField(WmModuleVersionUdcField mvudcf, CModuleVersion mv) : base(mvudcf, mv)
		{
			_className = this.GetType().Name;
		}
		#endregion

		#region Property definitions

		[GlobalizedCategoryAttribute("catFieldData")]
		[ReadOnly(true)]
		[Browsable(true)]
		public override string Heading1
		{
			get
			{
				return base.Heading1;
			}

			set
			{
				base.Heading1 = value;
			}
		}

		[GlobalizedCategoryAttribute("catFieldData")]
		[ReadOnly(true)]
		[Browsable(true)]
		[Description("The value for the second heading line of a report")]
		public override string Heading2
		{
			get
			{
				return base.Heading2;
			}

			set
			{
				base.Heading2 = value;
			}
		}

		[GlobalizedCategoryAttribute("catFieldData")]
		[ReadOnly(true)]
		[Browsable(true)]
		public override string Description
		{
			get
			{
				return base.Description;
			}
			set
			{
				base.Description = value;
			}
		}

		[GlobalizedCategoryAttribute("catUDCData")]
		[ReadOnly(true)]
		[Browsable(true)]
		public bool IsValid
		{
			get
			{
				return WMMVUDCF.valid;
			}
		}
	
		[GlobalizedCategoryAttribute("catUDCData")]
		[ReadOnly(true)]
		[Browsable(true)]
		public string Calcsource
		{
			get
			{
				return WMMVUDCF.calcSource;
			}
		}
	
		[GlobalizedCategoryAttribute("catUDCData")]
		[ReadOnly(true)]
		[Browsable(true)]
		public string DSName
		{
			get
			{
				return WMMVUDCF.dataSourceName;
			}
		}

		[GlobalizedCategoryAttribute("catUDCData")]
		[ReadOnly(true)]
		[Browsable(true)]
		public string UDCSource
		{
			get
			{
				return WMMVUDCF.udcSource;
			}
		}

		[GlobalizedCategoryAttribute("catUDCData")]
		[ReadOnly(true)]
		[Browsable(true)]
		public string OriginalDataSourceName
		{
			get
			{
				return WMMVUDCF.originalDataSourceName;
			}
		}

		[GlobalizedCategoryAttribute("catUDCData")]
		[ReadOnly(true)]
		[Browsable(true)]
		public DateTime ModificationTime
		{
			get
			{
				return WMMVUDCF.modificationTime;
			}
		}
		
		[Browsable(false)]
		public WmModuleVersionUdcField WMMVUDCF
		{
			get
			{
				// Null when the wrapped field is not the calculated type, so the read-only
				// properties below then throw.
				return _wmf as WmModuleVersionUdcField;
			}
		}

		#endregion

		#region xml serialization methods

		/// <summary>
		/// Gets the xml serializer for this object
		/// </summary>
		private static System.Xml.Serialization.XmlSerializer Serializer()
		{

			if(_serializer == null) {

				// Shared across instances and built lazily without a lock, like the enterprise
				// field serializer.
				_serializer = new System.Xml.Serialization.XmlSerializer(typeof(WmModuleVersionUdcField));
			}
			return _serializer;
		} 


		/// <summary>
		/// Serialize this product   - use for enterprise field only, since it may be stored in user setting
		/// </summary>
		public void Serialize(System.Xml.XmlTextWriter writer)
		{
			// Errors are logged and not rethrown.
			try
			{
				System.Xml.Serialization.XmlSerializer serializer = Serializer();
				serializer.Serialize(writer,_wmf);
			}
			catch (Exception e)
			{
				CDiagnostics.WriteLine("CWMMVUDCField.Serialize",e.Message,CDiagnostics.DiagnosticLevel.Error);
			}
		}


		/// <summary>
		/// Deserialize this product   - use for enterprise field only, since it may be stored in user setting
		/// </summary>
		public void Deserialize(System.Xml.XmlTextReader reader)
		{
			System.Xml.Serialization.XmlSerializer serializer = Serializer();
			// Replaces the wrapped field; a mismatched document throws and keeps the previous one.
			_wmf = (WmModuleVersionUdcField)serializer.Deserialize(reader);
		} 
		#endregion
	}

	#region Collection Definitions
	
	/// <summary>
	/// Collection of Fields for IxveMex Data Structures.
	/// </summary>
	/// <remarks>
	///	Classic .NET Hashtable implementation only, possible overkill to use NameObjectCollectionBase
	///	implementation which features *both* indexed and keyed properties, was a v6.3.4.1 requirement.
	///	Exception is intentional;  create applicable subclasses for NameObjectCollectionBase and 
	///	CollectionBase implementations if its really need.  More ideal implementation uses the generics
	///	library provided for .NET 2.0, however those dependencies would lead to an unmaintainable code base
	///	base for the immediate future.
	/// </remarks>
	public class CWMEnterpriseFieldCollection : System.Collections.IDictionary, System.ICloneable
	{
		#region Field definitions
		/// <summary>
		/// Keys are field names as strings; values are enterprise field wrappers. Casts in the
		/// IDictionary members throw on other types.
		/// </summary>
		protected System.Collections.Hashtable innerHash;
		#endregion
		#region constructor and destructor definitions

		/// <summary>
		/// Constructor that specifies no extra parameters.
		/// </summary>
		public CWMEnterpriseFieldCollection() 
		{
			innerHash = new System.Collections.Hashtable();
		}
		
		/// <summary>
		///	Constructor that specifies a copy of another collection.
		/// </summary>
		/// <param name="original">The original collection to copy.</param>
		public CWMEnterpriseFieldCollection(CWMEnterpriseFieldCollection original) 
		{
			// Copies entries only; the field objects are shared with the original.
			innerHash = new System.Collections.Hashtable(original.innerHash);
		}
		/// <summary>
		/// Constructor that specifies a dictionary copy 
		/// </summary>
		/// <param name="dictionary">The dictionary object to copy.</param>
		public CWMEnterpriseFieldCollection(System.Collections.IDictionary dictionary) 
		{
			innerHash = new System.Collections.Hashtable(dictionary);
		}
		/// <summary>
		/// Constructor that specfies an inital capacity 
		/// </summary>
		/// <param name="capacity">The initial capacity for the collection.</param>
		public CWMEnterpriseFieldCollection(int capacity)	
		{
			innerHash = new System.Collections.Hashtable(capacity);
		}
		/// <summary>
		/// Constructor that specifies a dictionary object copy and a load factor.
		/// </summary>
		/// <param name="dictionary">The dictionary object to copy.</param>
		/// <param name="loadFactor">The load factor for the collection.</param>
		public CWMEnterpriseFieldCollection(System.Collections.IDictionary dictionary, float loadFactor)
		{
			innerHash = new System.Collections.Hashtable(dictionary, loadFactor);
		}
		/// <summary>
		/// Constructor that specifies a hashcode provider and comparer
		/// </summary>
		/// <param name="codeProvider">The hashcode provider.</param>
		/// <param name="comparer">The ICompare instance.</param>
		public CWMEnterpriseFieldCollection(System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer) 
		{
			innerHash = new System.Collections.Hashtable(codeProvider, comparer);
		}
		/// <summary>
		/// Constructor that specifies an initial capacity and load factor
		/// </summary>
		/// <param name="capacity">The minimum number of hash buckets</param>
		/// <param name="loadFactor">The load factor.</param>
		public CWMEnterpriseFieldCollection(int capacity, int loadFactor) 
		{
			// The int load factor is widened to float; Hashtable accepts only values from 0.1 to
			// 1.0, so any integer above 1 throws.
			innerHash = new System.Collections.Hashtable(capacity, loadFactor);
		}
		/// <summary>
		/// Constructor that specified a dicionary object copy, hashcode provider and comparer
		/// </summary>
		/// <param name="dictionary">The dictionary to copy.</param>
		/// <param name="codeProvider">The hashcode provider.</param>
		/// <param name="comparer">The ICompare instance.</param>
		public CWMEnterpriseFieldCollection(System.Collections.IDictionary dictionary, System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer) 
		{
			innerHash = new System.Collections.Hashtable(dictionary, codeProvider, comparer);
		}
		/// <summary>
		/// Constructor that specifies an initial capacity, hashcode provider, and comparer
		/// </summary>
		/// <param name="capacity">The minimum number of hash buckets.</param>
		/// <param name="codeProvider">The hashcode provider.</param>
		/// <param name="comparer">The ICompare instance.</param>
		public CWMEnterpriseFieldCollection(int capacity, System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer) 
		{
			innerHash = new System.Collections.Hashtable(capacity, codeProvider, comparer);
		}
		/// <summary>
		/// Constructor that specifies a dictionary object copy, a load factor, hashcode provider, and comparer
		/// </summary>
		/// <param name="dictionary">The dictionary to copy.</param>
		/// <param name="loadFactor">The load factor.</param>
		/// <param name="codeProvider">The hashcode provider.</param>
		/// <param name="comparer">The ICompare instance.</param>
		public CWMEnterpriseFieldCollection(System.Collections.IDictionary dictionary, float loadFactor, System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer) 
		{
			innerHash = new System.Collections.Hashtable(dictionary, loadFactor, codeProvider, comparer);
		}
		/// <summary>
		/// Constructor that specifies an initial capacity, load factor, hashcode provider, and comparer
		/// </summary>
		/// <param name="capacity">The minimum number of hash buckets.</param>
		/// <param name="loadFactor">The load factor.</param>
		/// <param name="codeProvider">The hashcode provider.</param>
		/// <param name="comparer">The ICompare instance.</param>
		public CWMEnterpriseFieldCollection(int capacity, float loadFactor, System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer) 
		{
			innerHash = new System.Collections.Hashtable(capacity, loadFactor, codeProvider, comparer);
		}
		#endregion

		#region public method definitions for IDictionary, ICollection, and IEnumerable

		/// <summary>
		/// Gets an enumerator for the collection.
		/// </summary>
		public CWMEnterpriseFieldCollectionEnumerator GetEnumerator() 
		{
			return new CWMEnterpriseFieldCollectionEnumerator(this);
		}
		System.Collections.IDictionaryEnumerator System.Collections.IDictionary.GetEnumerator() 
		{
			return new CWMEnterpriseFieldCollectionEnumerator(this);
		}
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() 
		{
			return this.GetEnumerator();
		}
		/// <summary>
		/// Removes the given string from the collection.
		/// <exception cref="System.ArgumentNullException"> if key is a null reference.</exception>
		/// </summary>
		public void Remove(string key) 
		{
			// Removing a missing key does nothing; a null key throws.
			innerHash.Remove(key);
		}
		void  System.Collections.IDictionary.Remove(object key) 
		{
			// A non-string key throws InvalidCastException before reaching the table.
			this.Remove((string)key);
		}
		/// <summary>
		/// Determines whether the collection contains a value.
		/// </summary>
		/// <param name="key">The value to search for.</param>
		/// <returns>true if the value is found; otherwise, false</returns>
		public bool Contains(string key) 
		{
			return innerHash.Contains(key);
		}

		bool System.Collections.IDictionary.Contains(object key) 
		{
			return this.Contains((string)key);
		}
		/// <summary>
		/// Removes all entries from the collection.
		/// </summary>
		public void Clear() 
		{
			innerHash.Clear();
		}
		/// <summary>
		/// Adds an entry to the collection.
		/// <exception cref="System.ArgumentNullException"> If key is a null reference.</exception>
		/// <exception cref="System.ArgumentException"> If the collection is read-only, 
		///								                or the fixed size. If an element with 
		///								                the same key already exists in the collection
		///								                and set to not overwrite</exception>
		/// </summary>
		/// <param name="key">The key.</param>
		/// <param name="value">The non-null value.</param>
		public void Add(string key, CWMEnterpriseField value) 
		{
			// A duplicate key throws ArgumentException; use the indexer to replace an entry.
			innerHash.Add(key, value);
		}
		void System.Collections.IDictionary.Add(object key, object value)
		{
			this.Add((string)key, (CWMEnterpriseField)value);
		}

		#endregion
		#region public property accessors for IDictionary, ICollection, and IEnumerable

		/// <summary>
		/// Gets a value indicating whether the element can be read, but not modified.
		/// </summary>
		public bool IsReadOnly 
		{
			get
			{
				return innerHash.IsReadOnly;
			}
		}
		/// <summary>
		/// Gets and sets the value associated with the given string.
		/// </summary>
		/// <exception cref="System.ArgumentNullException"> If key is a null reference.</exception>
		/// <exception cref="System.ArgumentExecption"> If the collection is read-only or is a fixed size and the 
		///							      key is not in the collection.</exception>
		/// <seealso cref="CWMEnterpriseFieldCollection"/>
		public CWMEnterpriseField this[string key] 
		{
			get
			{
				// A missing key returns null rather than throwing.
				return (CWMEnterpriseField)innerHash[key];
			}
			set
			{
				// Adds or overwrites without complaint, unlike Add.
				innerHash[key] = value;
			}
		}
		object System.Collections.IDictionary.this[object key] 
		{
			get
			{
				return this[(string)key];
			}
			set
			{
				this[(string)key] = (CWMEnterpriseField)value;
			}
		}
		/// <summary>
		/// Gets an ICollection containing the values in the collection.
		/// </summary>
		public System.Collections.ICollection Values 
		{
			get
			{
				return innerHash.Values;
			}
		}
		/// <summary>
		/// Gets an ICollection containing the keys in the collection.
		/// </summary>
		public System.Collections.ICollection Keys 
		{
			get 
			{
				return innerHash.Keys;
			}
		}
		/// <summary>
		/// Gets a value indicating whether the count is fixed.
		/// </summary>
		public bool IsFixedSize 
		{
			get
			{
				return innerHash.IsFixedSize;
			}
		}
		/// <summary>
		/// Copies the collection into an Array starting at a given index.
		/// </summary>
		/// <exception cref="System.ArgumentNullException"> If the given array is null.</exception>
		/// <exception cref="System.ArgumentOutOfRangeException"> If index is less than zero.</exception>
		/// <exception cref="System.ArgumentException">	 If the given index plus count is 
		///													greater than the size of the array.
		///													This is only thrown on certain platforms,
		///													such as Compact Frameworks.</exception>
		/// <exception cref="System.InvalidCastException"> If the collection cannot be cast automatically
		///											   to the array's type. This is only thrown
		///											   on certain platforms, such as Compact Frameworks.</exception>
		/// <exception cref="System.ArrayTypeMismatchException"> If the array's type is not a supertype 
		///														 of the collection's type, such as assigning
		///														 double to an integer array, or string to an
		///														 object array.</exception>
		/// <exception cref="System.IndexOutOfRangeException"> If index is greater than the array size,
		///													   or the number of elements to copy is greater than 
		///													   the size of the array. This is only thrown in
		///													   MS .NET Framework and X-Box platforms.</exception>
		/// <param name="array">The target array.</param>
		/// <param name="index">The target index.</param>
		public void CopyTo(System.Array array, int index) 
		{
			innerHash.CopyTo(array,index);
		}
		/// <summary>
		/// Gets a value indicating whether an object is synchronized.
		/// </summary>
		public bool IsSynchronized 
		{
			get
			{
				return innerHash.IsSynchronized;
			}
		}
		/// <summary>
		/// Gets the number of elements contained in the collection.
		/// </summary>
		public int Count 
		{
			get
			{
				return innerHash.Count;
			}
		}
		/// <summary>
		/// Gets the object used to synchronize access to the collection.
		/// </summary>
		public object SyncRoot 
		{
			get 
			{
				return innerHash.SyncRoot;
			}
		}
		#endregion
		#region public method definitions for Clone
		/// <summary>
		/// Creates a shallow copy of the CWMEnterpriseFieldCollection. 
		/// </summary>
		/// <returns>A shallow copy of the CWMEnterpriseFieldCollection.</returns>
		/// <remarks>A shallow copy means a new collection is created, but the references that are
		/// contained within the collection are the same references that are in the collection
		/// that is being copied.</remarks>
		public CWMEnterpriseFieldCollection Clone() 
		{
			CWMEnterpriseFieldCollection clone = new CWMEnterpriseFieldCollection();
			// Shallow: both collections share the same field objects, so editing a field shows in
			// both.
			clone.innerHash = (System.Collections.Hashtable)innerHash.Clone();
			return clone;
		}
		object System.ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion

		#region public method definitions for ContainsKey and ContainsValue
		/// <summary>
		/// Determines whether the collection contains a key.
		/// </summary>
		/// <param name="key">The key to search for.</param>
		public bool ContainsKey(string key) 
		{
			return innerHash.ContainsKey(key);
		}
		public bool ContainsValue(CWMEnterpriseField value) 
		{
			return innerHash.ContainsValue(value);
		}
		#endregion

		#region public static method declaration for Synchronized
				
		/// <summary>
		/// Creates a synchronous collection for the collection.
		/// </summary>
		public static CWMEnterpriseFieldCollection Synchronized(CWMEnterpriseFieldCollection nonSync) 
		{
			CWMEnterpriseFieldCollection t = new CWMEnterpriseFieldCollection();
			// The wrapper shares the original table; changes through either are visible in both,
			// and only calls through this one are synchronized.
			t.innerHash = System.Collections.Hashtable.Synchronized(nonSync.innerHash);
			return t;
		}
		#endregion

		#region internal property access for InnerHash
		internal System.Collections.Hashtable InnerHash 
		{
			get 
			{
				// Exposes the live table, so changes here bypass the typed checks.
				return innerHash;
			}
		}
		#endregion
	}
	#endregion
}
