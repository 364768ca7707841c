// Stand-in for the eADMIT server (the real one is a Java/Axis SOAP server that is not available).
// Serves SOAP 1.1 RPC/encoded at http://127.0.0.1:<port>/axis/services/<Service> (and the same on
// localhost) for the operations the eADMIT Data Manager calls, from in-memory state seeded by a
// data file, with HTTP Basic authentication against the LDAP users of that state.
//
//   mono EAdmitServer.exe [--port N] [--data FILE] [--release R] [--not-configured]
//                         [--upgrade-needed] [--no-auth] [--verbose]
//
// When ready it prints exactly one line "listening on http://127.0.0.1:N/".

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using EAdmitServer.Services;
using EAdmitServer.Soap;
using EAdmitServer.State;
using V3 = IxveMex.eADMIT.Editors_v3.WebServices;

namespace EAdmitServer
{
    public static class Program
    {
        public const int DefaultPort = 8330;

        const string Usage =
@"Stand-in eADMIT server.
usage: mono EAdmitServer.exe [options]
  --port N            port on 127.0.0.1 and localhost (default 8330; 0 picks a free one)
  --data FILE         seed data file (default: eadmit-data.xml next to the program)
  --release R         release number getReleaseNumber returns (default from the data file, 2.1.10)
  --not-configured    start before first-run setup: isDSConfigured is false until initializeSystem
  --upgrade-needed    isUpgradeNeeded is true until upgradeServer
  --delete-delay S    seconds a removed remote data source stays ""delete pending"" (default 10)
  --run-seconds S     seconds an agent activity run lasts (default 5)
  --no-auth           accept every request without HTTP Basic credentials (calls run as admin)
  --verbose           log each call to stderr";

        public static int Main(string[] args)
        {
            int port = DefaultPort;
            string data = null, release = null;
            bool notConfigured = false, upgradeNeeded = false, noAuth = false, verbose = false;
            int? deleteDelay = null, runSeconds = null;
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    string a = args[i];
                    Func<string> next = () =>
                    {
                        if (i + 1 >= args.Length) throw new ArgumentException(a + " needs a value");
                        return args[++i];
                    };
                    switch (a)
                    {
                        case "--port": port = int.Parse(next(), CultureInfo.InvariantCulture); break;
                        case "--data": data = next(); break;
                        case "--release": release = next(); break;
                        case "--not-configured": notConfigured = true; break;
                        case "--upgrade-needed": upgradeNeeded = true; break;
                        case "--delete-delay": deleteDelay = int.Parse(next(), CultureInfo.InvariantCulture); break;
                        case "--run-seconds": runSeconds = int.Parse(next(), CultureInfo.InvariantCulture); break;
                        case "--no-auth": noAuth = true; break;
                        case "--verbose": verbose = true; break;
                        case "-h":
                        case "--help": Console.WriteLine(Usage); return 0;
                        default: throw new ArgumentException("unknown option " + a);
                    }
                }
                if (port < 0 || port > 65535) throw new ArgumentException("--port must be 0..65535");
            }
            catch (Exception e) when (e is ArgumentException || e is FormatException || e is OverflowException)
            {
                Console.Error.WriteLine(e.Message);
                Console.Error.WriteLine(Usage);
                return 2;
            }

            if (data == null)
                data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "eadmit-data.xml");

            ServerState state;
            try
            {
                state = StateLoader.Load(data);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("cannot load the data file " + data + ": " + e.Message);
                return 3;
            }
            if (release != null) state.Release = release;
            if (notConfigured) StateLoader.MakeUnconfigured(state);
            if (upgradeNeeded) state.UpgradeNeeded = true;
            if (deleteDelay.HasValue) state.DeletePendingSeconds = deleteDelay.Value;
            if (runSeconds.HasValue) state.ActivityRunSeconds = runSeconds.Value;

            Func<string, string, bool> auth = null;
            if (!noAuth)
                auth = (user, password) => { lock (state.Sync) return state.CheckPassword(user, password); };
            var host = new SoapHost(auth, state.Sync) { Verbose = verbose, BeforeCall = state.Advance, AnonymousUser = "admin" };

            // One service per URL path, each built from the client's own proxy class. Building a
            // service compiles its serializers (about a second each under Mono), so they are built
            // in parallel.
            var registrations = new List<Func<SoapService>>
            {
                () => new SoapService(null, typeof(V3.WmMetaData.WmMetaDataSessionService), new MetaDataService(state)),
                () => new SoapService(null, typeof(V3.WmLdapApi.WmLdapApiSessionService), new LdapService(state)),
                () => new SoapService(null, typeof(V3.WmDataSource.WmDataSourceSessionService), new DataSourceService(state)),
                () => new SoapService(null, typeof(V3.WmEnterpriseMapping.WmEnterpriseMappingSessionService), new EnterpriseMappingService(state)),
                () => new SoapService(null, typeof(V3.WmAgentActivity.WmAgentActivitySessionService), new AgentActivityService(state)),
                () => new SoapService(null, typeof(V3.WmHoliday.WmHolidaySessionService), new HolidayService(state)),
                () => new SoapService(null, typeof(V3.GroupLevelAccess.GroupLevelAccessManagerRemoteService), new GroupLevelAccessService(state)),
                () => new SoapService(null, typeof(V3.WmReportDefinition.WmReportDefinitionSessionService), new ReportDefinitionService(state)),
                () => new SoapService(null, typeof(V3.WmMyProspectPage.WmMyProspectPageSessionService), new MyProspectPageService(state)),
                () => new SoapService(null, typeof(V3.WmRemoteAutoDownload.WmRemoteAutoDownloadSessionService), new RemoteAutoDownloadService(state)),
            };
            var services = new SoapService[registrations.Count];
            try
            {
                Parallel.For(0, registrations.Count, new ParallelOptions { MaxDegreeOfParallelism = 4 }, i => services[i] = registrations[i]());
            }
            catch (AggregateException ae)
            {
                Console.Error.WriteLine("cannot build the services: " + ae.InnerException);
                return 4;
            }
            foreach (SoapService s in services)
                host.Register(s);

            try
            {
                if (port == 0)
                    port = FreePort();
                host.Start(port);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("cannot listen on port " + port + ": " + e.Message);
                return 5;
            }

            Console.WriteLine("listening on http://127.0.0.1:" + port + "/");
            Console.Out.Flush();
            if (verbose)
            {
                Console.Error.WriteLine(string.Format("release {0}, configured {1}, upgrade needed {2}, data {3}", state.Release, state.Configured, state.UpgradeNeeded, data));
                foreach (SoapService s in services)
                    Console.Error.WriteLine(string.Format("  /axis/services/{0}: {1} operations", s.Path, s.Operations.Count));
            }

            // Runs until the process is stopped (Ctrl+C or a signal).
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (o, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            host.Dispose();
            return 0;
        }

        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }
}
