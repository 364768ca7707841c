/*
 * Turns an ArrayList property into a localized summary string for the property grid in place of
 * the default collection text. The resource table comes from the property's
 * GlobalizedPropertyAttribute, otherwise from the component type's GlobalizedObjectAttribute,
 * otherwise from "<Constants namespace>.Resources.<type name>". The key is the attribute or
 * property name plus "ListDescription". If no text is found, CollectionConverter's result is used.
 */
namespace IxveMex.eADMIT.Editors_v2 
{
	using System;
	using System.ComponentModel;
	using System.Globalization;
	using System.Resources;
	using System.Reflection;
	using System.Collections;

	using IxveMex.eADMIT.Common;

	class UserListConverter : CollectionConverter
	{
		public override object ConvertTo(ITypeDescriptorContext context, 
			CultureInfo culture,
			object value, 
			Type destType) 
		{ 
			if (destType == typeof(string) && value is ArrayList)
			{
				string table = "";
				string name = "";
				string retstring = "";

				PropertyDescriptor pd = context.PropertyDescriptor;
				foreach(Attribute att in pd.Attributes)
				{
					// An exact type match, so subclasses of the attribute are not picked up.
					if(att.GetType().Equals(typeof(GlobalizedPropertyAttribute)))
					{
						name = ((GlobalizedPropertyAttribute)att).Name + "ListDescription";
						table = ((GlobalizedPropertyAttribute)att).Table;
						break;
					}
				}
				if(table.Length == 0)
				{
					GlobalizedObjectAttribute[] boa = (GlobalizedObjectAttribute[])pd.ComponentType.GetCustomAttributes(typeof(GlobalizedObjectAttribute), false);
					if(boa.Length > 0)
					{
						table = boa[0].Table;
					}

				}
				if(table.Length == 0)
				{

					table = typeof(Common.Constants).Namespace + ".Resources." + pd.ComponentType.Name;

				}
				// Example: UserPrivileges on CUserSecurityPrefs carries no property attribute, so
				// the table is "IxveMex.eADMIT.Common.Resources.CUser" and the key is
				// "UserPrivilegesListDescription".
				if(name.Length == 0)
				{
					name = pd.Name + "ListDescription";
				}

				// Resources are looked up in the assembly that defines Constants.
				ResourceManager rm = new ResourceManager(table, Assembly.GetAssembly(typeof(Constants)));
				string str;
				try
				{
					str = rm.GetString(name);

				}
				catch
				{
					// A missing resource set throws from GetString and is treated here like a
					// missing key.
					str = null;
				}
				// Null means no localized text, so the base converter's usual collection text is
				// used.
				retstring = str != null ? str : base.ConvertTo(context, culture, value, destType).ToString();

				return retstring;
			}



			return base.ConvertTo(context, culture, value, destType); 
		}
	}
}
