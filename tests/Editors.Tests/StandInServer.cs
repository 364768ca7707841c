using System;
using System.Diagnostics;
using System.IO;
using IxveMex.eADMIT.Editors_v3;

namespace Editors.Tests
{
	/// <summary>
	/// Starts the stand-in eADMIT server (stubs/EAdmitServer) on a free loopback port for a test
	/// and stops it on Dispose.
	/// </summary>
	public sealed class StandInServer : IDisposable
	{
		readonly Process _process;

		public string Url { get; private set; }

		public StandInServer(params string[] options)
		{
			string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
				"../../../../stubs/EAdmitServer/bin/Debug/EAdmitServer.exe"));
			ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + exe + "\" --port 0 " + string.Join(" ", options));
			psi.UseShellExecute = false;
			psi.RedirectStandardOutput = true;
			_process = Process.Start(psi);
			string line;
			while ((line = _process.StandardOutput.ReadLine()) != null)
			{
				if (line.StartsWith("listening on "))
				{
					Url = line.Substring("listening on ".Length).TrimEnd('/');
					return;
				}
			}
			throw new InvalidOperationException("the stand-in server did not start");
		}

		/// <summary>
		/// Logs in as ServerLogon does once the editor set is chosen: configured, user and
		/// privilege checks, then Connect. Returns null with the refusal in err.
		/// </summary>
		public CEServer Login(string user, string password, out string err)
		{
			CEServer server = new CEServer(user, password, Url);
			if (!server.IsServerConfigured("127.0.0.1", out err)
				|| !server.IsUserAuthenticated(out err) || !server.UserHasPermissions(out err))
				return null;
			server.User.PWD = password;
			server.Connect();
			return server;
		}

		public void Dispose()
		{
			if (!_process.HasExited)
				_process.Kill();
			_process.WaitForExit();
		}
	}
}
