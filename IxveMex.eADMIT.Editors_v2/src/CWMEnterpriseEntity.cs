/*
 * Wraps a web-service WmEnterpriseEntity so the property grid can show and edit it. Reads go
 * straight to the wrapped object through WmEE. Each setter writes the new value, raises
 * OnEntityChange with the old and new values as text, then parses NewValue back into the field, so
 * a change handler can replace the value. IconIndex and BackgroundColor work out the display from
 * the defined and enabled flags. Serialize and Deserialize move only the wrapped object to and
 * from XML, through one XmlSerializer shared by every instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

using System.Web.Services;
using System.Xml;
using System.Xml.Serialization;

using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v2.WebServices.WmEnterpriseMapping;

namespace IxveMex.eADMIT.Editors_v2
{
	[GlobalizedObject("IxveMex.eADMIT.Common.Resources.CEntity")]
	public class CWMEnterpriseEntity : CWMEntity
	{
		/// <summary>
		/// Built on first use by Serializer() and kept for the process, so the XmlSerializer for
		/// WmEnterpriseEntity is made once and not on every Serialize or Deserialize call.
		/// </summary>
		private static XmlSerializer _serializer = null;

#region Construction
		/// <summary>
		/// GetType() gives the runtime type, so a subclass instance records its own name and not
		/// this class's.
		/// </summary>
		public CWMEnterpriseEntity()
		{
			// Save the Most Transportable CLASS NAME for me...
			_className = GetType().Name;
		}

		/// <summary>
		/// The web-service entity goes to the base as its common type; WmEE casts it back.
		/// </summary>
		public CWMEnterpriseEntity(WmEnterpriseEntity WMEE)
			: base((WmCommonEntity)WMEE)
		{
			// Save the Most Transportable CLASS NAME for me...
			_className = GetType().Name;
		}

		public CWMEnterpriseEntity(XmlNode eeNode)
		{
			// Save the Most Transportable CLASS NAME for me...
			_className = GetType().Name;

			// A fresh object is made first so LoadObjectAsXML has a target to fill from the node.
			_wme = new WmEnterpriseEntity();
			Constants.LoadObjectAsXML(eeNode, _wme);
		}
#endregion

#region Browsing Delegates
		[Browsable(false)]
		[GlobalizedCategory("catEntityAppearance")]
		[Description("The icon index produced from the Image Key")]
		public override int IconIndex
		{
			get
			{
				int iconIndex = -1;
				// Undefined is tested first, so an entity that is both undefined and disabled
				// shows the Notreportable icon; only a defined, enabled entity falls back to the
				// base icon.
				if(IsDefined == false)
					iconIndex = CEntityIcons.GetImageListIconIndex("Notreportable");
				else if(IsEnabled == false)
					iconIndex = CEntityIcons.GetImageListIconIndex("EntityDisabled");
				else
					iconIndex = base.IconIndex;

				return iconIndex;
			}
		}

		[Browsable(false),ReadOnly(true)]
		[Description("Entity Color")]
		public Color BackgroundColor
		{
			get 
			{ 
				// Here disabled is tested before undefined, so an entity that is both gets the red
				// tint.
				if (IsEnabled == false)
				{
					// Display DISABLED Entities in Red...
					Color fromBG = Color.FromArgb(30, 0, 0);
					Color bgColor = Constants.EntityColor;
					// Each channel is the base colour plus the tint, capped at 255; for example an
					// EntityColor of (240,240,240) becomes (255,240,240).
					int resR = bgColor.R + fromBG.R; resR = (resR > 255 ? 255 : resR);
					int resG = bgColor.G + fromBG.G; resG = (resG > 255 ? 255 : resG);
					int resB = bgColor.B + fromBG.B; resB = (resB > 255 ? 255 : resB);
					Color finalColor = Color.FromArgb(resR, resG, resB);
					return finalColor; 
				}

				if (IsDefined == false)
				{
					// Display UNDEFINED Entities in Green...
					Color fromBG = Color.FromArgb(0, 30, 0);
					Color bgColor = Constants.EntityColor;
					int resR = bgColor.R + fromBG.R; resR = (resR > 255 ? 255 : resR);
					int resG = bgColor.G + fromBG.G; resG = (resG > 255 ? 255 : resG);
					int resB = bgColor.B + fromBG.B; resB = (resB > 255 ? 255 : resB);
					Color finalColor = Color.FromArgb(resR, resG, resB);
					return finalColor; 
				}

				// Otherwise...
				return Constants.EntityColor;
			}
		}

		[Browsable(true),ReadOnly(true)]
		[GlobalizedCategory("catEntityControl")]
		[Description("Is the Entity Defined in the System")]
		public bool IsDefined
		{
			get { return WmEE.defined; }
			set
			{
				// EditLock is held true while the change is made, then set back to its earlier
				// value and not to false, so a setter called while already locked leaves it
				// locked.
				bool locked = EditLock;
				EditLock = true;
				CEntityChangeEventArgs ceObjArgs = new CEntityChangeEventArgs(this, CEntityChangeEventArgs.EntityChangeType.DefinedStateChange);
				ceObjArgs.OldValue = WmEE.defined.ToString();
				ceObjArgs.NewValue = value.ToString();
				// The field is written before the event so handlers see the new value; the Parse
				// after the event makes a handler's rewritten NewValue the final value, and
				// Boolean.Parse throws if that text is not True or False.
				WmEE.defined = value;
				OnEntityChange(ceObjArgs);
				WmEE.defined = Boolean.Parse(ceObjArgs.NewValue);
				EditLock = locked;
			}
		}

		[Browsable(true),ReadOnly(true)]
		[GlobalizedCategory("catEntityControl")]
		[Description("Has the Entity been Enabled in the System")]
		public bool IsEnabled
		{
			get { return WmEE.enabled; }
			set
			{
				bool locked = EditLock;
				EditLock = true;
				CEntityChangeEventArgs ceObjArgs = new CEntityChangeEventArgs(this, CEntityChangeEventArgs.EntityChangeType.EnabledEntityChange);
				ceObjArgs.OldValue = WmEE.enabled.ToString();
				ceObjArgs.NewValue = value.ToString();
				WmEE.enabled = value;
				OnEntityChange(ceObjArgs);
				WmEE.enabled = Boolean.Parse(ceObjArgs.NewValue);
				EditLock = locked;
			}
		}

		[Browsable(true),ReadOnly(false)]
		[GlobalizedCategory("catEntityControl")]
		[Description("Retention period for entity data in the System")]
		public int DataRetention
		{
			get { return WmEE.retentionDays; }
			set 
			{
				bool locked = EditLock;
				EditLock = true;
				// Retention changes are raised with the general Change type, not a dedicated one
				// as the two flags use.
				CEntityChangeEventArgs ceObjArgs = new CEntityChangeEventArgs(this, CEntityChangeEventArgs.EntityChangeType.Change);
				ceObjArgs.OldValue = WmEE.retentionDays.ToString();
				ceObjArgs.NewValue = value.ToString();
				WmEE.retentionDays = value; 
				OnEntityChange(ceObjArgs);
				WmEE.retentionDays = Int32.Parse(ceObjArgs.NewValue);
				EditLock = locked;
			}
		}

		[Browsable(true),ReadOnly(false)]
		[GlobalizedCategory("catEntityData")]
		[Editor(typeof(EDataFrequencyEditor), typeof(UITypeEditor))]
		public CFrequencyData DataFrequency
		{
			// The stored value is a count of seconds; CFrequencyData is rebuilt from it on each
			// read.
			get { return CFrequencyData.FromSeconds(WmEE.dataFrequency); }
			set
			{
				bool locked = EditLock;
				EditLock = true;
				CEntityChangeEventArgs ceObjArgs = new CEntityChangeEventArgs(this, CEntityChangeEventArgs.EntityChangeType.Change);
				ceObjArgs.OldValue = WmEE.dataFrequency.ToString();
				ceObjArgs.NewValue = value.TotalSeconds.ToString();
				WmEE.dataFrequency = value.TotalSeconds; 
				OnEntityChange(ceObjArgs);
				// The value is read back from NewValue as an integer count of seconds, so whatever
				// a handler leaves there must parse as Int32.
				WmEE.dataFrequency = Int32.Parse(ceObjArgs.NewValue);
				EditLock = locked;
			}
		}

		[Browsable(false),ReadOnly(true)]
		[GlobalizedCategory("catEntityData")]
		[Description("The name of the Parent Entity")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public CWMEnterpriseEntity Parent
		{
			// The "as" cast gives null when there is no parent or when the parent is another kind
			// of entity; the setter stores it through the base ParentObject.
			get { return _parent as CWMEnterpriseEntity; }
			set { ParentObject = value; }
		}

		[Browsable(false)]
		public WmEnterpriseEntity WmEE
		{
			// Null when _wme holds some other web-service type, for example one passed to the base
			// constructor.
			get { return _wme as WmEnterpriseEntity; }
			set { _wme = value; }
		}
#endregion

#region XML Serialization
		static XmlSerializer Serializer()
		{
			if (_serializer == null)
			{
				_serializer = new XmlSerializer(typeof(WmEnterpriseEntity));
			}
			return _serializer;
		}

		/// <summary>
		/// Write failures are logged and rethrown to the caller; the writer may hold a partial
		/// element.
		/// </summary>
		public void Serialize(XmlTextWriter writer)
		{
			try
			{
				XmlSerializer eSer = Serializer();
				// Only _wme is written, so the XML holds the WmEnterpriseEntity fields and none of
				// this wrapper's state.
				eSer.Serialize(writer, _wme);
			}			
			catch(Exception ex)
			{
				CDiagnostics.WriteLine("CWMEnterpriseEntity.Serialize", ex.Message, CDiagnostics.DiagnosticLevel.error);
				throw;
			}
		}

		/// <summary>
		/// As in Serialize, errors reach the caller; on failure _wme keeps its old value.
		/// </summary>
		public void Deserialize(XmlTextReader reader)
		{
			XmlSerializer eSer = Serializer();
			// The reader must be placed on a WmEnterpriseEntity element; the result replaces the
			// wrapped object outright.
			_wme = (WmEnterpriseEntity)eSer.Deserialize(reader);
		}
#endregion
	}
}
