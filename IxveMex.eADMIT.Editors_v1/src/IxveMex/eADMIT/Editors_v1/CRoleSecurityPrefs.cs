/*
 * Wraps a role for property-grid display and adds a Privileges list, shown by PropertyListEditor
 * and summarized by UserListConverter.
 */
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using IxveMex.eADMIT.Common;

namespace IxveMex.eADMIT.Editors_v1
{
	[GlobalizedObject("IxveMex.eADMIT.Common.Resources.CRole")]
	public class CRoleSecurityPrefs : CRole
	{
		private ArrayList _aPriv = new ArrayList();

		[Editor(typeof(PropertyListEditor), typeof(UITypeEditor)), ReadOnly(false), 
		Browsable(true), Description("The Privileges Data"), GlobalizedCategory("catRolePrivileges"), 
		TypeConverter(typeof(UserListConverter))]
		public ArrayList Privileges
		{
			get {return _aPriv;}
			set {_aPriv = value;}
		}

		/// <summary>
		/// Only the role's WMR reaches the base, so Privileges starts as a new empty list.
		/// </summary>
		public CRoleSecurityPrefs(CRole role) : base(role.WMR)
		{
		}
	}
}
