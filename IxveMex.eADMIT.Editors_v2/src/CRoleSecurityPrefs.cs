/*
 * Creates a role from another role's WMR value and adds a Privileges list that can be edited in a
 * property grid, where UserListConverter shows the list as a localized summary.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.Drawing.Design;

using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v2.WebServices.WmLdapApi;


namespace IxveMex.eADMIT.Editors_v2
{
	[GlobalizedObject("IxveMex.eADMIT.Common.Resources.CRole")]
	public class CRoleSecurityPrefs : CRole
	{

		private ArrayList _aPriv = new ArrayList();

		/// <summary>
		/// Only WMR is passed to the base. Privileges stays the empty list from the field
		/// initializer until a caller assigns it.
		/// </summary>
		public CRoleSecurityPrefs(CRole role) : base(role.WMR)
		{
		}

		[Description("The Privileges Data"), 
		 EditorAttribute(typeof(PropertyListEditor), typeof(UITypeEditor)),
		 TypeConverter(typeof(UserListConverter)),
          ReadOnly(false),
		 GlobalizedCategoryAttribute("catRolePrivileges"),
		 Browsable(true)]
		public ArrayList Privileges
		{
			get
			{
				return _aPriv;
			}
			set
			{
				_aPriv = value;
			}
		}

	}
}
