/*
 * Adds per-server security settings to a user so they can be edited in a property grid: privilege
 * and group lists, plus a default group. The default group is backed by user data fetched from the
 * server's SecurityData for one WmServer. Setting DefaultGroup finds the group in UserGroups whose
 * FormattedDisplay equals the chosen string, records its name and sends the change to the server.
 * DefaultGroupEditor offers the choices from that same list.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.Drawing.Design;
using System.Resources;

using IxveMex.eADMIT.Common;
using IxveMex.eADMIT.Editors_v2.WebServices.WmLdapApi;

namespace IxveMex.eADMIT.Editors_v2 
{
	[GlobalizedObject("IxveMex.eADMIT.Common.Resources.CUser")]
	public class CUserSecurityPrefs : CUser
	{
		private CEServer _server = null;
		private ArrayList _aGroups = new ArrayList();
		private ArrayList _aPriv = new ArrayList();
		private CGroup _defaultGroup = null;
		private WmUserData _wmud = null;
		/// <summary>
		/// Its WMS identifies the server that user data is read from and that default-group updates
		/// are sent to.
		/// </summary>
		CWmServer _cwms = null;


		public CUserSecurityPrefs(CUser user, CEServer server, CWmServer wmServer) : base(user.WMU)
		{
			_server = server;
			_cwms = wmServer;

			// Fetched once at construction. The DefaultGroup getter reads this object rather than
			// querying the server again.
			_wmud = server.SecurityData.GetUserDataByServer(user, wmServer.WMS);

		}

		[Description("The Privileges Data"), 
		 Browsable(true), 
		 GlobalizedCategoryAttribute("catUserPrivileges"),
		 EditorAttribute(typeof(PropertyListEditor), typeof(UITypeEditor)),
		 TypeConverter(typeof(UserListConverter)),
         ReadOnly(false)]
		public ArrayList UserPrivileges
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

		[Description("The Groups Data"), 
		 Browsable(true), 
		 GlobalizedCategoryAttribute("catUserGroups"),
		 EditorAttribute(typeof(PropertyListEditor), typeof(UITypeEditor)),
		 TypeConverter(typeof(UserListConverter)),
          ReadOnly(false)]
		public ArrayList UserGroups
		{
			get
			{
				return _aGroups;
			}
			set
			{
				_aGroups = value;
			}
		}


		[Description("The Groups Data"), 
		 Browsable(true), 
		 GlobalizedCategoryAttribute("catUserGroups"),
		 EditorAttribute(typeof(DefaultGroupEditor), typeof(UITypeEditor)), 
         ReadOnly(false)]
		public string DefaultGroup
		{
			get
			{
				return _wmud.defaultGroup; 
			}
			set
			{
				try
				{
					// Matching is on display text, not on name. If nothing matches, _defaultGroup
					// keeps whatever group an earlier call matched.
					foreach(CGroup g in _aGroups)
					{
						if(g.FormattedDisplay == value)
						{
							_wmud.defaultGroup = g.Name;
							_defaultGroup = g;
							break;
						}
					}
					_server.SecurityData.UpdateDefaultGroup(WMU, _cwms.WMS, _defaultGroup.WMG);
				}
				catch(Exception e)
				{
					// Errors from the lookup or the server update are shown in a message box and
					// are not passed back to the property grid.
					MessageBox.Show(e.Message);
				}
			}
		}

	}
}
