namespace IxveMex.eADMIT.Editors_v3
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Globalization;
	using IxveMex.eADMIT.Common;
	using System.Resources;
	using System.Reflection;

	/// <summary>
	/// Provides a custom TypeConverter for the CUserSecurityPrefs
	/// this also agregates globalization support.
	/// </summary>
	internal class UserListConverter : CollectionConverter 
	{
		/// <summary>
		/// UserListConverter overridden method
		/// globalizes the listboxes in the userpreference tool
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context,CultureInfo culture, object value, Type destType) 
		{
			// Only an ArrayList shown as text is localized; all other conversions fall through to
			// the base converter.
			if (destType == typeof(string) && value is System.Collections.ArrayList)
			{
				// Get the Type of the object to provide table globalization
				PropertyDescriptor pd = context.PropertyDescriptor;
				string table = "";
				string key = "";
				string result = "";

				// Get the table from the property(overrides the object if specified)
				foreach(Attribute attrib in pd.Attributes)
				{
					// A property-level attribute takes priority over the class-level table.
					if(attrib.GetType().Equals(typeof(GlobalizedPropertyAttribute)))
					{
						key = ((GlobalizedPropertyAttribute)attrib).Name + "ListDescription";
						table = ((GlobalizedPropertyAttribute)attrib).Table;
						break;
					}
				}

				// Get the table from the object if the property did not specify.
				if (table.Length == 0)
				{
					// Only attributes declared on the component class itself are considered, not
					// inherited ones.
					object[] attribs = pd.ComponentType.GetCustomAttributes(typeof(GlobalizedObjectAttribute), false);
					if (attribs.Length > 0)
						table = ((GlobalizedObjectAttribute)attribs[0]).Table;
				}

				// Use the namespace of the property to find a resource file if specified
				if (table.Length == 0)
					table = typeof(Constants).Namespace + ".Resources." + pd.ComponentType.Name;

				// Use name of resource if table not specified
				if (key.Length == 0)
					key = pd.Name + "ListDescription";

				ResourceManager bundle = new ResourceManager(table, Assembly.GetAssembly(typeof(Constants) ) );
				string bundleStr = null;
				// A missing resource table throws and is swallowed, so the base collection text is
				// shown instead.
				try		{	bundleStr = bundle.GetString(key);	} catch {}
				result = (bundleStr != null) ? bundleStr : base.ConvertTo(context, culture, value, destType).ToString();				
				return result;
			}
			return base.ConvertTo(context, culture, value, destType);
		
		}
	}
}
