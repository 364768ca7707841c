using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Resources;

namespace IxveMex.eADMIT.Common
{
	/// <summary>
	/// Base for objects shown in a PropertyGrid: property display names, descriptions and
	/// categories are read from a resource table of the assembly holding Constants. The table is
	/// the property's GlobalizedProperty Table, else the class's GlobalizedObject table, else the
	/// Messages table; the key is the GlobalizedProperty Name (else the property name), with
	/// "Description" appended for the description, and the category name for the category. A
	/// text the table lacks stays as it is.
	/// </summary>
	public class GlobalizedObject : ICustomTypeDescriptor
	{
		public GlobalizedObject()
		{
		}

		#region ICustomTypeDescriptor
		AttributeCollection ICustomTypeDescriptor.GetAttributes()
		{
			return TypeDescriptor.GetAttributes(this, true);
		}

		string ICustomTypeDescriptor.GetClassName()
		{
			return TypeDescriptor.GetClassName(this, true);
		}

		string ICustomTypeDescriptor.GetComponentName()
		{
			return TypeDescriptor.GetComponentName(this, true);
		}

		TypeConverter ICustomTypeDescriptor.GetConverter()
		{
			return TypeDescriptor.GetConverter(this, true);
		}

		EventDescriptor ICustomTypeDescriptor.GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(this, true);
		}

		PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty()
		{
			return TypeDescriptor.GetDefaultProperty(this, true);
		}

		object ICustomTypeDescriptor.GetEditor(Type editorBaseType)
		{
			return TypeDescriptor.GetEditor(this, editorBaseType, true);
		}

		EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
		{
			return TypeDescriptor.GetEvents(this, true);
		}

		EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes)
		{
			return TypeDescriptor.GetEvents(this, attributes, true);
		}

		PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
		{
			return Globalize(TypeDescriptor.GetProperties(this, true));
		}

		PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
		{
			return Globalize(TypeDescriptor.GetProperties(this, attributes, true));
		}

		object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd)
		{
			return this;
		}
		#endregion

		private PropertyDescriptorCollection Globalize(PropertyDescriptorCollection properties)
		{
			PropertyDescriptorCollection result = new PropertyDescriptorCollection(null);
			foreach (PropertyDescriptor pd in properties)
			{
				result.Add(new GlobalizedPropertyDescriptor(pd, GetType()));
			}
			return result;
		}

		/// <summary>
		/// Wraps a property and reads its texts from the resource table.
		/// </summary>
		private class GlobalizedPropertyDescriptor : PropertyDescriptor
		{
			private static Hashtable _tables = new Hashtable();
			private PropertyDescriptor _pd;
			private string _table = "";
			private string _key;

			/// <summary>
			/// owner is the shown object's class: its GlobalizedObject table also covers the
			/// properties it inherits (Mono's pd.ComponentType is the declaring class instead).
			/// </summary>
			public GlobalizedPropertyDescriptor(PropertyDescriptor pd, Type owner) : base(pd)
			{
				_pd = pd;
				_key = pd.Name;
				GlobalizedPropertyAttribute pa = pd.Attributes[typeof(GlobalizedPropertyAttribute)] as GlobalizedPropertyAttribute;
				if (pa != null)
				{
					if (pa.Name != null && pa.Name.Length > 0) _key = pa.Name;
					if (pa.Table != null) _table = pa.Table;
				}
				if (_table.Length == 0)
				{
					object[] oa = owner.GetCustomAttributes(typeof(GlobalizedObjectAttribute), true);
					if (oa.Length > 0) _table = ((GlobalizedObjectAttribute)oa[0]).Table;
				}
				if (_table.Length == 0) _table = Constants.RES_MESSAGES;
			}

			private string Lookup(string key, string defaultText)
			{
				string text = null;
				try
				{
					ResourceManager rm = _tables[_table] as ResourceManager;
					if (rm == null)
					{
						rm = new ResourceManager(_table, Assembly.GetAssembly(typeof(Constants)));
						_tables[_table] = rm;
					}
					text = rm.GetString(key);
				}
				catch (MissingManifestResourceException)
				{
				}
				return (text != null) ? text : defaultText;
			}

			public override string DisplayName
			{
				get { return Lookup(_key, _pd.DisplayName); }
			}

			public override string Description
			{
				get { return Lookup(_key + Constants.RESOURCES_DESCRIPTION_CLASSPATH, _pd.Description); }
			}

			public override string Category
			{
				get { return Lookup(_pd.Category, _pd.Category); }
			}

			public override Type ComponentType
			{
				get { return _pd.ComponentType; }
			}

			public override bool IsReadOnly
			{
				get { return _pd.IsReadOnly; }
			}

			public override Type PropertyType
			{
				get { return _pd.PropertyType; }
			}

			public override bool CanResetValue(object component)
			{
				return _pd.CanResetValue(component);
			}

			public override object GetValue(object component)
			{
				return _pd.GetValue(component);
			}

			public override void ResetValue(object component)
			{
				_pd.ResetValue(component);
			}

			public override void SetValue(object component, object value)
			{
				_pd.SetValue(component, value);
			}

			public override bool ShouldSerializeValue(object component)
			{
				return _pd.ShouldSerializeValue(component);
			}
		}
	}
}
