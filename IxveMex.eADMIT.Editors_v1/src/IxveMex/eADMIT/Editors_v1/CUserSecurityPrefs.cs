/*
 * Wraps a user for property-grid display with privilege and group lists, plus a default group that
 * is written to the server when it changes. The constructor stores the CEServer and CWmServer and
 * fetches this user's per-server data from the server's SecurityData. The DefaultGroup setter
 * matches the chosen display text against the groups list, then calls UpdateDefaultGroup with the
 * user, the server and that group. Both lists start empty and are filled only through their
 * setters.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Resources;


using IxveMex.eADMIT.Common;
using tornenix.archangel;


namespace IxveMex.eADMIT.Editors_v1
{
	[GlobalizedObject("IxveMex.eADMIT.Common.Resources.CUser")]
	public class CUserSecurityPrefs : CUser
	{
		private CEServer _server = null;

		[Editor(typeof(PropertyListEditor), typeof(UITypeEditor)), 
		ReadOnly(false), GlobalizedCategory("catUserPrivileges"), TypeConverter(typeof(UserListConverter)), 
		Description("The Privileges Data"), Browsable(true)]
		public ArrayList UserPrivileges
		{
			get {return _aPriv;}
			set {_aPriv = value;}
		}

		[Browsable(true), GlobalizedCategory("catUserGroups"), TypeConverter(typeof(UserListConverter)), 
		ReadOnly(false), Editor(typeof(PropertyListEditor), typeof(UITypeEditor)), 
		Description("The Groups Data")]
		public ArrayList UserGroups
		{
			get {return _aGroups;}
			set {_aGroups = value;}
		}

		[GlobalizedCategory("catUserGroups"), Description("The Groups Data"), Browsable(true), 
		ReadOnly(false), Editor(typeof(DefaultGroupEditor), typeof(UITypeEditor))]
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
					// If no group's FormattedDisplay equals value, _defaultGroup keeps its earlier
					// value. If that value is still null, reading WMG below throws, and the catch
					// shows the error in a message box.
					foreach (CGroup g in _aGroups)
					{
						if (g.FormattedDisplay == value)
						{
							_wmud.defaultGroup = g.Name;
							_defaultGroup = g;
							break;
						}
					}
					_server.SecurityData.UpdateDefaultGroup(WMU, _cwms.WMS, _defaultGroup.WMG);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		public CUserSecurityPrefs(CUser user, CEServer server, CWmServer wmServer) : base(user.WMU)
		{

			_server = server;
			_wmud = server.SecurityData.GetUserDataByServer(user, wmServer.WMS);
			_cwms = wmServer;
		}

		private CGroup _defaultGroup = null;

		private ArrayList _aGroups = new ArrayList();
		private ArrayList _aPriv = new ArrayList();
	
		private WmUserData _wmud = null;
		private CWmServer _cwms = null;
	}
}
