/*
 * Turns an ArrayList property into the one-line text shown beside it in a property grid by looking
 * up a localized description string. The resource base name and key are chosen in this order: a
 * GlobalizedPropertyAttribute on the property, then a GlobalizedObjectAttribute on the component
 * class, then a name built from Constants' namespace and the class name. The key defaults to the
 * property name plus "ListDescription". Resources are always read from the assembly that holds
 * Constants.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Text;
using IxveMex.eADMIT.Common;

namespace IxveMex.eADMIT.Editors_v1
{
	internal class UserListConverter : CollectionConverter
	{
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
		{
			if (destType == typeof(string) && value is ArrayList)
			{
			    PropertyDescriptor propDescriptor = context.PropertyDescriptor;
				string branch = "";
				string line = "";
				string strValue = "";

				//Try to find property-level first
				foreach(Attribute attrib in propDescriptor.Attributes)
				{
					if (attrib.GetType().Equals(typeof(GlobalizedPropertyAttribute))) 
					{
						line = ((GlobalizedPropertyAttribute)attrib).Name + "ListDescription";
						branch = ((GlobalizedPropertyAttribute)attrib).Table;
						break;
					}
				}

				//Then work from object-level
				if (branch.Length == 0)
				{
					GlobalizedObjectAttribute[] objAttribs = 
						(GlobalizedObjectAttribute[])propDescriptor.ComponentType.GetCustomAttributes(typeof(GlobalizedObjectAttribute), false);
					if (objAttribs.Length > 0)
					{
						branch = objAttribs[0].Table;
					}
				}

				//Then take a guess
				if (branch.Length == 0)
				{
					branch = typeof(Constants).Namespace + ".Resources." + propDescriptor.ComponentType.Name;
				}

				//Finally, the Named Property
				if (line.Length == 0)
				{
					// For the UserGroups property, the key becomes "UserGroupsListDescription".
					line = propDescriptor.Name + "ListDescription";
				}

				Assembly a = Assembly.GetAssembly(typeof(Constants));
				ResourceManager r = new ResourceManager(branch, a);
				string result = null;
				try 
				{
					result = r.GetString(line);
				} 
				catch 
				{
				}

				// Any lookup failure leaves result null, so the collection converter's default
				// text is used instead.
				strValue = result ?? base.ConvertTo(context, culture, value, destType).ToString();
				return strValue;
			}
			return base.ConvertTo (context, culture, value, destType);
		}
	}
}
