using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using System.Drawing;

using AdminTool.UtilityLibrary.Form;
using IxveMex.eADMIT.ConnectionAPI;
using IxveMex.eADMIT.Common;

namespace IxveMex.eADMIT.Editors_v1
{
	/// <summary>
	/// Ixvemex enterprise field wrapper. 
	/// </summary>
	[GlobalizedObject("IxveMex.eADMIT.Common.Resources.CField")]
	public class CWMEnterpriseField : CWMField
	{
		public CWMEnterpriseField()
		{
			_className = this.GetType().Name;
		}

		public CWMEnterpriseField(WmEnterpriseField WMEF):base (WMEF)
		{
			_className = this.GetType().Name;
		}

		/// <summary>
		/// Builds a fresh enterprise field and fills it from the XML node.
		/// </summary>
		public CWMEnterpriseField(XmlNode efNode)
		{
			_className = this.GetType().Name;

			_wmf = new WmEnterpriseField();
			Constants.LoadObjectAsXML (efNode, _wmf);
		}

		[GlobalizedCategory("catFieldData"),
		Description("Is this field a key from the parent entity"),
		ReadOnly(true),
		Browsable (true)]
		public bool IsParentKey
		{
			// Reads through WMEF, so this throws if the wrapped field is not an enterprise field.
			get { return WMEF.parentKey; }
			set
			{
				bool originalLockValue = EditLock;
				EditLock = true;

				CFieldChangeEventArgs args = new CFieldChangeEventArgs(this, CFieldChangeEventArgs.FieldChangeType.Change);
				args.OldValue = WMEF.parentKey.ToString();
				args.NewValue = value.ToString();
				WMEF.parentKey = value;

				// Allow listeners to cancel the change event
				OnFieldChange(args);

				// Handle local value update within this object as long as the event was not simply rejected (Newvalue filled by reject, does not change it otherwise)
				WMEF.parentKey = bool.Parse(args.NewValue);
				EditLock = originalLockValue;
			}
		}

		/// <summary>
		/// Indicates that the field is enabled.  Enabled fields are written by the data collection processes.
		/// </summary>
		[Browsable (true),
		GlobalizedCategory("catFieldData"),
		Description("Is this field enabled for Data Collection"),
		ReadOnly(true)]
		public bool IsEnabled
		{
			get { return WMEF.enabled; }
			set
			{
				bool originalLockValue = EditLock;
				EditLock = true;

				// Raised as EnableFieldChange so listeners can treat enabling or disabling apart
				// from other edits.
				CFieldChangeEventArgs args = new CFieldChangeEventArgs(this, CFieldChangeEventArgs.FieldChangeType.EnableFieldChange);
				args.OldValue = WMEF.enabled.ToString();
				args.NewValue = value.ToString();
				WMEF.enabled = value;

				// Allow listeners to cancel the change event
				OnFieldChange(args);

				// Handle local value update within this object as long as the event was not simply rejected (Newvalue filled by reject, does not change it otherwise)
				WMEF.enabled = bool.Parse(args.NewValue);
				EditLock = originalLockValue;
			}
		}

		/// <summary>
		/// Implies that a field is local (not used in any other entity than this one.)
		/// </summary>
		[GlobalizedCategory("catFieldData"),
		Description("Is this a local field"),
		Browsable (true),
		ReadOnly(true)]
		public bool IsLocal
		{
			get { return WMEF.local; }
			set
			{
				bool originalLockValue = EditLock;
				EditLock = true;

				CFieldChangeEventArgs args = new CFieldChangeEventArgs(this, CFieldChangeEventArgs.FieldChangeType.Change);
				args.OldValue = WMEF.local.ToString();
				args.NewValue = value.ToString();
				WMEF.local = value;

				// Allow listeners to cancel the change event
				OnFieldChange(args);

				// Handle local value update within this object as long as the event was not simply rejected (Newvalue filled by reject, does not change it otherwise)
				WMEF.local = bool.Parse(args.NewValue);
				EditLock = originalLockValue;
			}
		}

		/// <summary>
		/// Implies that a field has been deleted
		/// </summary>
		[GlobalizedCategory("catFieldData"),
		Description("Has the field been deleted by the system"),
		Browsable (true),
		ReadOnly(true)]
		public bool IsDeleted
		{
			get { return WMEF.deleted; }
			set
			{
				bool originalLockValue = EditLock;
				EditLock = true;

				CFieldChangeEventArgs args = new CFieldChangeEventArgs(this, CFieldChangeEventArgs.FieldChangeType.Change);
				args.OldValue = WMEF.deleted.ToString();
				args.NewValue = value.ToString();
				WMEF.deleted = value;

				// Allow listeners to cancel the change event
				OnFieldChange(args);

				// Handle local value update within this object as long as the event was not simply rejected (Newvalue filled by reject, does not change it otherwise)
				WMEF.deleted = bool.Parse(args.NewValue);
				EditLock = originalLockValue;
			}
		}

		/// <summary>
		/// Indicates whether this field is a key field.  Key fields are identifying fields in the entity's key attributes.   
		/// </summary>
		[Browsable (true),
		GlobalizedCategory("catKeyInfo"),
		Description("Is this field used as a key for the entity"),
		ReadOnly(true)]
		public bool IsKeyField
		{
			// Derived from KeyOrdinal: 0 or more means a key field, -1 means none.
			get { return WMEF.keyOrdinal >= 0; }
		}

		/// <summary>
		/// Returns the ordinal for the key (-1 if not a key)
		/// </summary>
		[GlobalizedCategory("catKeyInfo"),
		Browsable (true),
		Description("Key Ordinal Value.  -1 designates no key."),
		ReadOnly(true)]
		public int KeyOrdinal
		{
			get { return WMEF.keyOrdinal; }
			set
			{
				bool originalLockValue = EditLock;
				EditLock = true;

				CFieldChangeEventArgs args = new CFieldChangeEventArgs(this, CFieldChangeEventArgs.FieldChangeType.Change);
				args.OldValue = WMEF.keyOrdinal.ToString();
				args.NewValue = value.ToString();
				WMEF.keyOrdinal = value;

				// Allow listeners to cancel the change event
				OnFieldChange(args);

				// Handle local value update within this object as long as the event was not simply rejected (Newvalue filled by reject, does not change it otherwise)
				WMEF.keyOrdinal = int.Parse(args.NewValue);
				// The logged value is the ordinal after listeners had their say, not necessarily
				// the one that was passed in.
				CDiagnostics.WriteLine("CWMEnterpriseField.KeyOrdinal", String.Format(Messages.GetString(_className, "KeyOrdinalChanged"), args.NewValue), CDiagnostics.DiagnosticLevel.DETAILED);			
				EditLock = originalLockValue;
			}
		}

		/// <summary>
		/// Returns an icon index representing the field type and key status
		/// </summary>
		[Browsable (false),
		GlobalizedCategory("catAppearance"),
		Description("The icon index for this Field")]
		public virtual int IconIndex
		{
			get 
			{
				// Stays -1 only if the icon lookup itself returns -1.
				int returnIndex = -1;
				string iconName = "Field";

				// For dimensions the checks run in priority order: parent key, then key field,
				// then non-local, then disabled. A local, enabled, non-key dimension keeps
				// "Field".
				if (IsDimension)
				{
					if (IsParentKey)
						iconName = "FieldPK";
					else if (IsKeyField)
						iconName = "FieldK";
					else if (!IsLocal)
					{
						if (IsEnabled)
							iconName = "FieldR";
						else
							iconName = "FieldR_D";
					}
					else if (!IsEnabled)
						iconName = "Field_D";
				}
				else if (!IsDimension)
				{
					if (IsEnabled)
						iconName = "FieldT";
					else 
						iconName = "FieldT_D";
				}

				// The icon names must match the names registered in the entity icon list.
				returnIndex = CEntityIcons.GetImageListIconIndex(iconName);
				return returnIndex;
			}
		}

		[GlobalizedCategory("catMisc"),
		ReadOnly(true),
		Browsable(false),
		Description("Field Color")]
		public Color BackgroundColor
		{
			get { return IxveMex.eADMIT.Common.Constants.FieldColor; }
		}

		[Browsable (false)]
		public WmEnterpriseField WMEF
		{
			// Null when the wrapped field is a different field type; the enterprise properties
			// then throw on access.
			get { return _wmf as WmEnterpriseField; }
			set
			{
				_wmf = value;
			}
		}

		private static XmlSerializer _serializer = null;
		/// <summary>
		/// Created lazily once per type and shared. There is no lock, so two threads on first use
		/// may each build one.
		/// </summary>
		private static XmlSerializer Serializer()
		{
			if (_serializer == null)
			{
				_serializer = new XmlSerializer(typeof(WmEnterpriseField));
			}

			return _serializer;
		}

		/// <summary>
		/// Errors are logged and swallowed, so the caller gets no signal and the writer may be left
		/// with partial output.
		/// </summary>
		public void Serialize(XmlTextWriter writer)
		{
			try
			{	
				System.Xml.Serialization.XmlSerializer serializer =Serializer();
				serializer.Serialize(writer, _wmf);
			}
			catch (Exception ex)
			{
				CDiagnostics.WriteLine("CWMEnterpriseField.Serialize", ex.Message, CDiagnostics.DiagnosticLevel.ERROR);
			}
	
		}

		/// <summary>
		/// Unlike Serialize, errors propagate, and _wmf is replaced only when the read succeeds.
		/// </summary>
		public void Deserialize(XmlTextReader reader)
		{
			System.Xml.Serialization.XmlSerializer serializer = Serializer();
			_wmf = (WmEnterpriseField)serializer.Deserialize(reader);
		}
	}
}
