/*
 * Wraps a role's underlying data in a property-grid object that adds an editable privileges list,
 * shown by PropertyListEditor and captioned by UserListConverter.
 */
namespace IxveMex.eADMIT.Editors_v3
{
	using System.Collections;
	using System.ComponentModel;
	using IxveMex.eADMIT.Editors_v3.WebServices.WmLdapApi;
	using IxveMex.eADMIT.Common;

	/// <summary>
	/// Security preferences of a role.
	/// </summary>
	[GlobalizedObject("IxveMex.eADMIT.Common.Resources.CRole")]
	public class CRoleSecurityPrefs : CRole
	{
		private ArrayList _aPriv		= new ArrayList();

		/// <summary>
		/// Only role.WMR is passed on, so the privileges list starts empty and must be filled by
		/// the caller.
		/// </summary>
		public CRoleSecurityPrefs(CRole role) : base(role.WMR)
		{
		}

		[Browsable(true)]
		[ReadOnly(false)]
		[DescriptionAttribute("The Privileges Data")] 
			[GlobalizedCategory("catRolePrivileges")]
		[TypeConverter(typeof(UserListConverter))]
		[EditorAttribute(typeof(PropertyListEditor),typeof(System.Drawing.Design.UITypeEditor))]

		public ArrayList Privileges 
		{
			get { return _aPriv; }
			set { _aPriv = value; } 
		}
	}
}
