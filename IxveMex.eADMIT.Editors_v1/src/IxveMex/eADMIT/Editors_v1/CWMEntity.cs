/*
 * Forms a base for entities that wrap a WmCommonEntity record and expose its fields as grid
 * properties, raising EntityChange on renames, reportable changes, parent changes and image key
 * changes. Each setter saves EditLock, sets it to true, fills a CEntityChangeEventArgs with old
 * and new values as strings, and restores EditLock only if the handlers return normally. ImageKey,
 * IsReportable and ParentObject write the new value before raising the event and then write
 * args.NewValue again, so a handler that alters NewValue decides what is stored. Name raises only
 * on a real change and stores after the event.
 */
namespace IxveMex.eADMIT.Editors_v1 {
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;

using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Security;


[GlobalizedObject("IxveMex.eADMIT.Common.Resources.CEntity")]
public abstract class CWMEntity : CBaseDataAPI {

		[Browsable(false), ReadOnly(true)]
		public override string ToString() {
			// This reads _wme, so it needs the constructor that supplies a record.
			return this.Name;
		}


	#region Events

		[Browsable(false)]
		public event EntityChangeHandler EntityChange;	
	#endregion Events



		public delegate void EntityChangeHandler(Object sender, CEntityChangeEventArgs e);

		/*
		 ** Instance Variables 
		 *	
		 */
		protected WmCommonEntity _wme;
		/// <summary>
		/// This is set only through ParentObject, and the record keeps just the parent's name.
		/// </summary>
		protected CWMEntity _parent=null;
	
		public CWMEntity(WmCommonEntity WME) : base() {
			// GetType gives the most-derived runtime type, so a subclass instance records the
			// subclass name rather than CWMEntity.
			_className = this.GetType().Name;
			_wme = WME;
		}

		/// <summary>
		/// This leaves _wme null, so Name, IsReportable, ImageKey, IconIndex and ToString all throw
		/// NullReferenceException until a derived class assigns it.
		/// </summary>
		public CWMEntity() : base() {
			_className = this.GetType().Name;
		}

		protected void OnEntityChange( CEntityChangeEventArgs changeArgs ) {
			// Without subscribers raising is a no-op; handlers run synchronously before the setter
			// continues.
			if(EntityChange != null) {
				EntityChange( this, changeArgs );
			}
		}


		#region Properties
		[GlobalizedCategory("catEntityData"), ReadOnly(true), Browsable(true)]
		[Description("The name of the Entity")]
		public string Name {	get { return _wme.entityName; } 
			set { 
				bool editStatus=EditLock;
				EditLock=true;
				CEntityChangeEventArgs args = new CEntityChangeEventArgs(this,
					CEntityChangeEventArgs.EntityChangeType.Rename);
				args.OldValue=_wme.entityName;
				args.NewValue=value;
				// Setting the same name writes it back without an event. The store below uses
				// args.NewValue, so a handler may substitute another name.
				if(!args.OldValue.Equals(args.NewValue)) {
					OnEntityChange(args);
				}
				_wme.entityName=args.NewValue; 
				EditLock=editStatus;
			}
		}

		[GlobalizedCategory("catEntityControl"), ReadOnly(true), Browsable(true)]
		public bool IsReportable {
			get { return _wme.reportable; }
			set {
				bool editStatus=EditLock;
				EditLock=true;
				CEntityChangeEventArgs args = new CEntityChangeEventArgs(this,
					CEntityChangeEventArgs.EntityChangeType.DefinedStateChange);
				args.OldValue=_wme.reportable.ToString();
				args.NewValue=value.ToString();
				_wme.reportable=value;
				OnEntityChange(args);
				// The value round-trips through its string form, so a handler may set NewValue to
				// "True" or "False"; bool.Parse ignores case and throws on any other text.
				_wme.reportable= bool.Parse(args.NewValue);
				EditLock=editStatus;
			}
		}

		[Browsable(false), ReadOnly(true),
		GlobalizedCategory("catEntityData"), Description("The name of the Parent Entity"),
		TypeConverter(typeof(ExpandableObjectConverter))]
		public CWMEntity ParentObject {
			get { return _parent; }
			set {
				bool editStatus=EditLock;
				EditLock=true;
				_parent = value;
				// A null parent becomes an empty name, so clearing ParentObject stores "" as the
				// parent entity name.
				string id = _parent != null ? _parent.Name : "";
				// The enterprise check comes first. An entity whose record is neither kind only
				// updates _parent and raises no event.
				if( IsEnterpriseEntity() ) {
					WmEnterpriseEntity wme= this._wme as WmEnterpriseEntity;
					if( wme != null ){
						CEntityChangeEventArgs args = new CEntityChangeEventArgs(this,
							CEntityChangeEventArgs.EntityChangeType.ParentChange);
						args.OldValue=wme.parentEntityName;
						args.NewValue=id;
						wme.parentEntityName = id;
						OnEntityChange(args);
						wme.parentEntityName = args.NewValue;
					}
				}
				else if( IsMVEntity() ) {
					WmModuleVersionEntity wme= this._wme as WmModuleVersionEntity;
					if( wme != null ){
						CEntityChangeEventArgs args = new CEntityChangeEventArgs(this,
							CEntityChangeEventArgs.EntityChangeType.ParentChange);
						args.OldValue=wme.parentEntityName;
						args.NewValue=id;
						wme.parentEntityName = id;
						OnEntityChange(args);
						wme.parentEntityName = args.NewValue;
					}
				}
				EditLock=editStatus;
			}
		}

		[GlobalizedCategory("catEntityAppearance"), Browsable(true), 
		ReadOnly(false), 
		Description("The image key used by the Entity"), 
		Editor(typeof(IxveMex.eADMIT.Editors_v1.EntityImageEditor), 
			typeof(System.Drawing.Design.UITypeEditor))]
		public string ImageKey { get { 
			// A null key reads as empty so IconIndex can safely test its length.
			if( _wme.imageKey != null ) return _wme.imageKey;
			else return ""; } 
			set { 
				bool editStatus=EditLock;
				EditLock=true;
				CEntityChangeEventArgs args = new CEntityChangeEventArgs(this,
					CEntityChangeEventArgs.EntityChangeType.Change);
				args.OldValue=_wme.imageKey;
				args.NewValue=value;
				_wme.imageKey=value;
				OnEntityChange(args);
				_wme.imageKey= args.NewValue;
				EditLock=editStatus;
			}
		}

		[GlobalizedCategory("catEntityAppearance"), 
		Description("The icon index produced from the Image Key"), 
		Browsable(false)]
		public virtual int IconIndex {
			get {
				// An empty key uses the "Reportable" icon, and a lookup returning -1 falls back to
				// "Unknown". For example, a key missing from the image list yields -1 and then the
				// Unknown index, or -1 again if that icon is missing too.
				int val = -1;
				string name = ImageKey;
				if( name.Length > 0 ) {
					val = CEntityIcons.GetImageListIconIndex( name );
				}
				else {
					val = CEntityIcons.GetImageListIconIndex("Reportable");
				}
				if( val == -1 ) {
					val = CEntityIcons.GetImageListIconIndex("Unknown");
				}
				return val;
			}
		}
	#endregion Properties


		#region Methods
		
		[Browsable(false)]
		public bool IsEnterpriseEntity() {
			// The as-cast tests the runtime type of the record; a null record gives false.
			return ( this._wme as WmEnterpriseEntity ) != null ? true : false;
		}

		[Browsable(false)]
		public bool IsMVEntity() {
			return ( this._wme as WmModuleVersionEntity ) != null ? true : false;
		}

	#endregion Methods
}
}
