/*
 * Base class for editor entities that expose fields of a web-service entity record (_wme) as
 * property-grid properties and report each edit through EntityChange. Most setters follow the same
 * steps: save EditLock and set it, build a CEntityChangeEventArgs holding the old and new values,
 * store the new value, raise the event, store args.NewValue again so a handler can replace the
 * value, then restore EditLock. ParentObject keeps the parent object in _parent, and copies the
 * parent's name into the record only for enterprise or module-version records.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing;

//local namespaces

using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v3.WebServices.WmEnterpriseMapping;

namespace IxveMex.eADMIT.Editors_v3
{
    /// <summary>
    /// Summary description for CWMEntity.
    /// </summary>
	[GlobalizedObject("IxveMex.eADMIT.Common.Resources.CEntity")]
    public abstract class CWMEntity 
        : CBaseDataAPI
    {		
		protected WmCommonEntity _wme;

		#region Constructors	
        
		/// <summary>
		/// Initializes a new instance of the CWMEntity class.
		/// </summary>
        public CWMEntity(WmCommonEntity WME)
        {
            // Records the runtime type name, so a subclass instance stores its own class name
            // rather than CWMEntity.
            _className = this.GetType().Name;
			_wme = WME;
        }

		/// <summary>
		/// Leaves _wme null. Name, IsReportable and ImageKey dereference it, so a subclass must
		/// assign _wme before those properties are used.
		/// </summary>
		public CWMEntity() 
		{
			_className = this.GetType().Name;
		}

		#endregion
        #region EntityChangeStuff
		public delegate void EntityChangeHandler(object sender, CEntityChangeEventArgs e);

		[BrowsableAttribute(false)]
		public event EntityChangeHandler EntityChange;

		protected void OnEntityChange(CEntityChangeEventArgs changeArgs)
		{
			if (EntityChange != null) 
			{
				EntityChange(this, changeArgs);
			}
		}

		#endregion

		#region Fields
		protected CWMEntity _parent = null;
		#endregion

		#region Properties
        
		[BrowsableAttribute(true),
        DescriptionAttribute("The name of the Entity"),
        GlobalizedCategoryAttribute("catEntityData"),
        ReadOnlyAttribute(true)]
		public string Name 
		{ 
			get { return _wme.entityName; }
			set
			{
				bool oldEditLock = EditLock;
				EditLock = true;
				CEntityChangeEventArgs changeArgs = new CEntityChangeEventArgs(this, CEntityChangeEventArgs.EntityChangeType.Rename);
				changeArgs.OldValue = _wme.entityName;
				changeArgs.NewValue = value;
                // Unlike the other setters, handlers run while the record still holds the old
                // name, and the event fires only when the name actually changes. Either way, the
                // value stored is args.NewValue.
                if (!changeArgs.OldValue.Equals(changeArgs.NewValue))
                {
                    OnEntityChange(changeArgs);
                }
				_wme.entityName = changeArgs.NewValue;
				// Restores the saved value rather than clearing it, so a lock already held by an
				// outer caller stays set.
				EditLock = oldEditLock;
			}
		}

        [BrowsableAttribute(true),
        GlobalizedCategoryAttribute("catEntityControl"),
        ReadOnlyAttribute(true)]
        public bool IsReportable
        {
            get { return _wme.reportable; }
            set
            {
                bool oldEditLock = EditLock;
                EditLock = true;
                CEntityChangeEventArgs changeArgs = new CEntityChangeEventArgs(this, CEntityChangeEventArgs.EntityChangeType.DefinedStateChange);
                changeArgs.OldValue = _wme.reportable.ToString();
                changeArgs.NewValue = value.ToString();
                _wme.reportable = value;
                OnEntityChange(changeArgs);
                // Handlers receive the new value as the string from bool.ToString, "True" or
                // "False". Whatever they leave in NewValue must parse as a bool, or bool.Parse
                // throws FormatException.
                _wme.reportable = bool.Parse(changeArgs.NewValue);
                EditLock = oldEditLock;
            }
        }

		[BrowsableAttribute(false),
		DescriptionAttribute("The name of the Parent Entity"),
		GlobalizedCategoryAttribute("catEntityData"),
		ReadOnlyAttribute(true),
		TypeConverter(typeof(ExpandableObjectConverter))]
		public CWMEntity ParentObject 
		{ 
			get { return _parent; }
			set 
			{
				bool oldEditLock = EditLock;
				EditLock = true;
				_parent = value;
				// A null parent is recorded as an empty parent name.
				string parName = _parent != null ? _parent.Name : "";
				// For any other kind of record, only _parent changes and no event is raised.
				if (this.IsEnterpriseEntity())
				{
					WmEnterpriseEntity ee = _wme as WmEnterpriseEntity;
					if (ee != null)
					{
						CEntityChangeEventArgs changeArgs = new CEntityChangeEventArgs(this, CEntityChangeEventArgs.EntityChangeType.ParentChange);
						changeArgs.OldValue = ee.parentEntityName;
						changeArgs.NewValue = parName;
						ee.parentEntityName = parName;
						OnEntityChange(changeArgs);
						ee.parentEntityName = changeArgs.NewValue;
					}
				}
				else if (this.IsMVEntity())
				{
					WmModuleVersionEntity mve = _wme as WmModuleVersionEntity;
					if (mve != null)
					{
						CEntityChangeEventArgs changeArgs = new CEntityChangeEventArgs(this, CEntityChangeEventArgs.EntityChangeType.ParentChange);
						changeArgs.OldValue = mve.parentEntityName;
						changeArgs.NewValue = parName;
						mve.parentEntityName = parName;
						OnEntityChange(changeArgs);
						mve.parentEntityName = changeArgs.NewValue;
					}
				}
				EditLock = oldEditLock;
			}
		}

        [BrowsableAttribute(true),
        DescriptionAttribute("The image key used by the Entity"),
        GlobalizedCategoryAttribute("catEntityAppearance"),
        EditorAttribute(typeof(EntityImageEditor), typeof(UITypeEditor)),
        ReadOnlyAttribute(false)]
		public string ImageKey 
		{
			get 
			{
				// A null key reads as an empty string, so IconIndex can test its length.
				if (_wme.imageKey != null) 
				{
					return _wme.imageKey;
				}
				else 
				{
					return "";
				}
				
			}
			set
			{
				bool oldEditLock = EditLock;
				EditLock = true;
				CEntityChangeEventArgs changeArgs = new CEntityChangeEventArgs(this, CEntityChangeEventArgs.EntityChangeType.Change);
				changeArgs.OldValue = _wme.imageKey;
				changeArgs.NewValue = value;
                _wme.imageKey = value;
				OnEntityChange(changeArgs);
				_wme.imageKey = changeArgs.NewValue;
				EditLock = oldEditLock;
			}
		}

        [BrowsableAttribute(false),
        DescriptionAttribute("The icon index produced from the Image Key"),
        GlobalizedCategoryAttribute("catEntityAppearance")]
		public virtual int IconIndex 
		{
			get 
			{	
				int iconIndex = -1;
				string imageKey = this.ImageKey;
				// With no key the entity shows the "Reportable" icon. If the lookup for the chosen
				// name returns -1, the "Unknown" icon is used instead.
				if (imageKey.Length > 0) 
				{
					iconIndex = CEntityIcons.GetImageListIconIndex(imageKey);
				}
				else 
				{
					iconIndex = CEntityIcons.GetImageListIconIndex("Reportable");
				}
				if (iconIndex == -1) 
				{
					iconIndex = CEntityIcons.GetImageListIconIndex("Unknown");
				}
				return iconIndex;
			}
		}
		[BrowsableAttribute(false)]
		public bool IsEnterpriseEntity() 
		{
			return (_wme is WmEnterpriseEntity);
		}
		[BrowsableAttribute(false)]
		public bool IsMVEntity() 
		{
			return (_wme is WmModuleVersionEntity);
		}
		#endregion

        [BrowsableAttribute(false)]
		[ReadOnlyAttribute(true)]
		public override string ToString() 
		{
			return Name;
		}
	}
}
