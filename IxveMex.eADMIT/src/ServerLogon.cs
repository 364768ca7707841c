/*
 * Logs a user on to a server through a repeating login dialog and builds the server object that
 * matches the release the server reports. Connect shows the dialog and asks a metadata web service
 * for the release string. GetServerVersion then normalizes that string, and GetApplicationVersion
 * maps the parsed version to an editor number by scanning the static range tables in order.
 * GetServerVersion must run first, since it sets the flag that makes a DEV build skip that scan.
 * Both methods also publish the server version, the editor and the export version to static
 * CTransform settings.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using IxveMex.eADMIT.Common;

namespace IxveMex.eADMIT
{
    public class ServerLogon
    {
        /// <summary>
        /// An inclusive pair of versions whose bounds are put in ascending order by the
        /// constructor, so min never exceeds max.
        /// </summary>
        public struct VersionRange
        {
            private Version _min;
            private Version _max;

            public VersionRange(string v1, string v2)
            {
                _min = new Version(v1);
                _max = new Version(v2);

                // Swaps descending input: ("2.1.199", "2.1.2") stores min 2.1.2 and max 2.1.199.
                if (_min > _max)
                {
                    _min = _max;
                    _max = new Version(v1);
                }
            }
            public System.Version min
            { get { return _min; } }

            public System.Version max
            { get { return _max; } }

            /// <summary>
            /// Both ends are inclusive. Version ranks a missing part below any present one, so a
            /// bound such as "2.0" sits just under 2.0.0 and admits it.
            /// </summary>
            public bool inRange(Version ver)
            { return (ver >= _min) && (ver <= _max); }



        }

        /// <summary>
        /// Each array holds the ranges for one editor. Its position in appVersions plus one gives
        /// the editor number, so appVersions1 yields 1 and appVersions4 yields 4.
        /// </summary>
        public static readonly VersionRange[] appVersions1 = new VersionRange[]{
                new VersionRange ("1.0.0", "1.0.199"),
                new VersionRange ("2.0", "2.0.199"),
                new VersionRange ("8.0", "8.0.199")
        };
        public static readonly VersionRange[] appVersions2 = new VersionRange[] { new VersionRange("2.1.0", "2.1.1.199") };
        public static readonly VersionRange[] appVersions3 = new VersionRange[] { new VersionRange("2.1.2", "2.1.199") };
        /// <summary>
        /// The upper bound follows the client's own product version, so a server newer than this
        /// client falls outside every range.
        /// </summary>
        public static readonly VersionRange[] appVersions4 = new VersionRange[] { new VersionRange("2.2.0", System.Windows.Forms.Application.ProductVersion) };
        public static ArrayList appVersions = new ArrayList();
        /// <summary>
        /// GetApplicationVersion indexes this array by the editor number's integer value, so that
        /// value must stay within the array's length.
        /// </summary>
        public static readonly string[] appExportVersions = new string[] { "0.0.0.0", "2.0.1.99", "2.1.1.99", "2.1.10.99", Application.ProductVersion };

        /// <summary>
        /// Static, so all instances share it; it is reset to Editor4 at the start of each lookup.
        /// </summary>
        private static Constants.AppEditors appEditorNumber = Constants.AppEditors.Editor4;

        /// <summary>
        /// The order of these Add calls fixes the editor numbers that GetApplicationVersion hands
        /// out.
        /// </summary>
        static ServerLogon()
        {
            appVersions.Add(appVersions1);
            appVersions.Add(appVersions2);
            appVersions.Add(appVersions3);
            appVersions.Add(appVersions4);
        }

        /// <summary>
        /// Used as the resource key for Messages lookups.
        /// </summary>
        private string _className = typeof(ServerLogon).Name;
        /// <summary>
        /// Lets error boxes borrow a title from the login form's resources.
        /// </summary>
        private readonly string className_frmLogon = "frmLogin";

        private ServerBase _server = null;
        private string _defaultServiceURI = string.Empty;
        private string _uid = string.Empty;
        /// <summary>
        /// GetServerVersion sets this when the release says DEV, and GetApplicationVersion reads it
        /// to skip the range scan.
        /// </summary>
        private bool m_blnUseLatestBuild = false; 

        public ServerLogon(string serviceURI)
        {
            _defaultServiceURI = serviceURI;
        }

        public ServerBase Server
        { get { return _server; } }

        public string ServiceURI
        { get { return _defaultServiceURI; } }

        public string UID
        { get { return _uid; } }

        /// <summary>
        /// Loops until the user cancels, which returns false with Server null, or until a server is
        /// configured, authenticated, permitted and connected, which returns true. Every other
        /// failure shows a message and reopens the dialog, and dr holds the last dialog result.
        /// </summary>
        public bool Connect(out DialogResult dr)
        {
             while (true)
            {
                frmLogin login = new frmLogin(_defaultServiceURI);
                login.Focus();
                dr = login.ShowDialog();

                if (dr == DialogResult.Cancel)
                {
                    _server = null;
                    return false;
                }

                // Stored so the next dialog in the loop opens with the path just typed, and so
                // ServiceURI reports it afterwards.
                _defaultServiceURI = login.WebServerPath;
                _uid = login.UID;
                string rel = "";

                VI_MetaDataSessionService ws; string err; Version rv;


                // Get the Release
                try
                {
                    // A failure in the service call or in reading the release shows the exception
                    // message and reopens the dialog.
                    ws = MDSS(login.UID, login.PWD, login.WebServerPath);
                    rel = GetServerVersion(ws.getReleaseNumber());
                }
                catch (Exception exc)
                {
                    string errMsg = exc.Message;
                    MessageBox.Show(errMsg, "Login", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    continue;
                }

                // Turn the numeric Release into a version 
                try
                {
                    // GetServerVersion does not fail on non-numeric text, so a bad release is
                    // caught and reported here with its raw text.
                    rv = new Version(rel.Trim());
                }
                catch
                {
                    MessageBox.Show(String.Format(Messages.GetString(_className, "VersionError.Msg"), rel), Messages.GetString(_className, "VersionError.Title"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    continue;
                }

                // Map the relelase to an Editor
                Constants.AppEditors appVer = GetApplicationVersion(rv);

                bool doConnect = true;

                // Create the proper Server object based on the Release
                switch (appVer)
                {
                case Constants.AppEditors.Editor1:
                    _server = new Editors_v3.CEServer(login.UID, login.PWD, login.WebServerPath);
                    break;
                case Constants.AppEditors.Editor2:
                    _server = new Editors_v3.CEServer(login.UID, login.PWD, login.WebServerPath);
                    break;

                case Constants.AppEditors.Editor3:
                    _server = new Editors_v3.CEServer(login.UID, login.PWD, login.WebServerPath);
                    break;

                case Constants.AppEditors.Editor4:
                    _server = new Editors_v3.CEServer(login.UID, login.PWD, login.WebServerPath);
                    break;

                default:
                    MessageBox.Show(String.Format(Messages.GetString(_className, "VersionError.Msg"), rel), Messages.GetString(_className, "VersionError.Title"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    doConnect = false;
                    break;
                }

                // Establish server connection
                if (doConnect)
                {
                    // The check uses the host part of the path (see GetServerName).
                    if (!_server.IsServerConfigured(GetServerName(login.WebServerPath), out err))
                    {
                        MessageBox.Show(String.Format(Messages.GetString(_className, "ConfigError.Msg"), err), Messages.GetString(_className, "ConfigError.Title"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else
                    {
                        Cursor.Current = Cursors.AppStarting;

                        // Permissions are checked only after authentication succeeds, and err
                        // carries the message from whichever check failed.
                        if (_server.IsUserAuthenticated(out err) && _server.UserHasPermissions(out err))
                        {
                            // The password reaches the server's user only after both checks pass.
                            _server.User.PWD = login.PWD;
                            err = "";
                            _server.ServerUpgrade(out err);                            
                            Cursor.Current = Cursors.Default;

                            _server.Connect();
                            // Leaves the loop with _server set, so the final return yields true.
                            break;
                        }
                        else
                        {
                            MessageBox.Show(err, Messages.GetString(className_frmLogon, "EmptyUID.Title"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            Cursor.Current = Cursors.Default;
                        }
                    }
                }

            }

            return _server != null;
        }

        /// <summary>
        /// The search ignores case and matches anywhere in the string, so "8.0.5 dev" counts as a
        /// DEV build.
        /// </summary>
        private bool IsServerBuildTypeDev(string sVersion)
        {
            if (sVersion.ToUpper().IndexOf("DEV") == -1)
            {
                return false;
            }

            return true; 
        }

        /// <summary>
        /// A DEV build takes the max of the first range in the last table instead, which is
        /// normally the client's product version.
        /// </summary>
        private string GetServerVersion(string sVersion)
        {
            string sServerDisplayVersion = null; 

            // Check if DEV build
            if (IsServerBuildTypeDev(sVersion))
            {
                // Use Latest Version (the last release) 
                m_blnUseLatestBuild = true;

                sServerDisplayVersion = ((VersionRange[])appVersions[appVersions.Count - 1])[0].max.ToString();
            }
            else
            {
                // A release tried earlier in the same login loop may have been a DEV build.
                m_blnUseLatestBuild = false;

                // The text is upper-cased here. "DEV" cannot occur in this branch, so only the
                // removal of "BUILD" changes anything beyond case.
                sServerDisplayVersion = sVersion.ToUpper().Replace("DEV", "");
                sServerDisplayVersion = sServerDisplayVersion.ToUpper().Replace("BUILD", "");
            }

            string[] strData;
            strData = sServerDisplayVersion.Split('.');

            if (strData.Length >= 5)
            {
                sServerDisplayVersion = strData[0]; 
                sServerDisplayVersion += ".";
                sServerDisplayVersion += strData[1];
                sServerDisplayVersion += ".";
                sServerDisplayVersion += strData[2];
                sServerDisplayVersion += ".";
                sServerDisplayVersion += strData[4];
            }

            try
            {
                // If parsing fails, the previous CurrentServerVersion stays in place.
                Common.CTransform.CurrentServerVersion = new Version(sServerDisplayVersion);
            }
            // Do not error if the release is not a number
            catch { }
                            
            return sServerDisplayVersion;                  
        }

        private Constants.AppEditors GetApplicationVersion(Version relVersion)
        {
            appEditorNumber = Constants.AppEditors.Editor4;
            bool genericFound = false;

            if (!m_blnUseLatestBuild)
            { 
                for (int i = 0; i < appVersions.Count; i++)
                {
                    VersionRange[] versions = (VersionRange[])appVersions[i];

                    for (int k = 0; k < versions.Length; k++)
                    {
                        if (versions[k].inRange(relVersion))
                        {
                            genericFound = true;
                            appEditorNumber = (Constants.AppEditors)(i + 1);
                            // This break exits only the inner loop, and genericFound then stops
                            // the outer one.
                            break;
                        }
                    }

                    if (genericFound)
                        break;
                }
            }

            CTransform.EditorVersion = appEditorNumber;
            // The editor number's integer value serves directly as the array index.
            CTransform.ApplicationVersion = new Version(appExportVersions[(int)appEditorNumber]); 
           
            return appEditorNumber;
        }

        /// <summary>
        /// Builds the web service proxy at uri plus the fixed service path. PreAuthenticate sends
        /// the credentials with the first request, and the timeout is 900000 milliseconds, fifteen
        /// minutes.
        /// </summary>
        VI_MetaDataSessionService MDSS(string uid, string pwd, string uri)
        {
            VI_MetaDataSessionService mdss = new VI_MetaDataSessionService();
            mdss.Url = uri + "/axis/services/WmMetaData";
            mdss.Credentials = new System.Net.NetworkCredential(uid, pwd);
            mdss.Timeout = 900000;
            mdss.PreAuthenticate = true;

            return mdss;
        }

        private string GetServerName(string WebServerPath)
        {
            string device_name = "Server_Name";

            string device_name_array = WebServerPath;

            // Determine start position
            int position = WebServerPath.IndexOf("://");

            if (position >= 0)
            {
                position = position + 3;

                if (position < device_name_array.Length)
                {
                    device_name_array = device_name_array.Substring(position);      // Start position
                }
            }

            // Determine ending position
            position = device_name_array.IndexOf(":");

            if (position >= 0)
            {
                device_name_array = device_name_array.Substring(0, position); 
            }

            if (device_name_array.Length > 0)
            {
                device_name = device_name_array;
            }

            return device_name;
        }
    }
}
