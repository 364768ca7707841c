/*
 * Wraps a user for a property grid with security settings on one server: privileges and groups
 * lists plus a default group. The constructor fetches the user's record for that server through
 * SecurityData. Setting DefaultGroup matches the chosen text against UserGroups, stores the group
 * name in that record and sends the update to the server.
 */
namespace IxveMex.eADMIT.Editors_v3
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using IxveMex.eADMIT.Editors_v3.WebServices.WmLdapApi;
	using IxveMex.eADMIT.Common;

	/// <summary>
	/// Security preferences of a user on a server.
	/// </summary>
	[GlobalizedObject("IxveMex.eADMIT.Common.Resources.CUser")]
	public class CUserSecurityPrefs : CUser
	{
		private CEServer _server		= null;
		private ArrayList _aGroups		= new ArrayList();
		private ArrayList _aPriv		= new ArrayList();
		private CGroup _defaultGroup	= null;
		private WmUserData  _wmud		= null;
		private CWmServer _cwms			= null;

		public CUserSecurityPrefs(CUser user, CEServer server, CWmServer wmServer) : base(user.WMU)
		{
			_server		= server;
			_cwms		= wmServer;
			// The fetched record backs the DefaultGroup getter, so a null result here makes that
			// getter throw.
			_wmud		= server.SecurityData.GetUserDataByServer(user,wmServer.WMS);
		}

		[Browsable(true)]
		[ReadOnly(false)]
		[DescriptionAttribute("The Privileges Data")] 
			[GlobalizedCategory("catUserPrivileges")]
		[EditorAttribute(typeof(PropertyListEditor),typeof(System.Drawing.Design.UITypeEditor))]
				[TypeConverter(typeof(UserListConverter))]
				public ArrayList UserPrivileges 
		{
			get { return _aPriv; }
			set { _aPriv = value; } 
		}

		[Browsable(true)]
		[ReadOnly(false)]
		[DescriptionAttribute("The Groups Data")] 
			[GlobalizedCategory("catUserGroups")]
		[EditorAttribute(typeof(PropertyListEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(UserListConverter))]
		public ArrayList UserGroups 
		{
			get { return _aGroups; }
			set { _aGroups = value; } 
		}

		[Browsable(true)]
		[ReadOnly(false)]
		[DescriptionAttribute("The Groups Data")] 
			[GlobalizedCategory("catUserGroups")]
		[EditorAttribute(typeof(DefaultGroupEditor),typeof(System.Drawing.Design.UITypeEditor))]
				public string DefaultGroup
		{
			get { return _wmud.defaultGroup;}
			set 
			{ 
				try
				{
					foreach(CGroup grp in _aGroups)
					{
						// UserGroups must hold only CGroup items; the first one whose
						// FormattedDisplay equals the value wins.
						if(grp.FormattedDisplay == value)
						{
							_wmud.defaultGroup = grp.Name;
							_defaultGroup = grp;
							break;
						}
					}
					// With no match, an earlier default group is resent; if none was ever set, the
					// null access throws and the message is shown below.
					_server.SecurityData.UpdateDefaultGroup(WMU,_cwms.WMS,_defaultGroup.WMG);
                }
				catch(Exception exp)
				{
					System.Windows.Forms.MessageBox.Show(exp.Message);
				}
			}
		}
	}
}
