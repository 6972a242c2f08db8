/*
 * Hosts every test in one extra AppDomain and runs each test's delegate on a single background STA
 * thread that belongs to that domain. The domain's configuration file is a fresh copy of
 * AlraTro.exe.config.default. Run creates the domain once and then reuses a proxy to the
 * ProgramHost inside it. Execute queues each test behind a Reset, which restores the config, the
 * Global fields, the LiteDB file, the server's state file and the report templates. Failures come
 * back as exception text and are rethrown as xUnit failures.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Xunit.Sdk;

namespace AlraTro.Tests
{
    /// <summary>
    /// Runs each test inside one AppDomain whose config file is the program's AlraTro.exe.config,
    /// on one long-lived STA thread, after putting the config, the globals, the LiteDB file and the
    /// stand-in server's data file back to their first state.
    /// </summary>
    public class ProgramHost : MarshalByRefObject
    {
        /// <summary>
        /// Base address of the HTTP server that both the program and Get talk to; ALRATRO_SERVER
        /// overrides it, and Reset writes it into both server config keys.
        /// </summary>
        public static readonly string Server = Environment.GetEnvironmentVariable("ALRATRO_SERVER") ?? "http://127.0.0.1:8765";
        /// <summary>
        /// Proxy to the instance living in the second domain; null until the first Run, then reused
        /// by every later test in the process.
        /// </summary>
        static ProgramHost remote;
        /// <summary>
        /// Actions queued by Execute and run strictly in order by the single thread the constructor
        /// starts.
        /// </summary>
        readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        public static void Run(Action test)
        {
            if (remote == null)
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                var setup = new AppDomainSetup { ApplicationBase = dir, ConfigurationFile = Path.Combine(dir, "AlraTro.exe.config") };
                // The copy is made before the domain is created, so the domain starts with the
                // default settings.
                File.Copy(Path.Combine(dir, "AlraTro.exe.config.default"), setup.ConfigurationFile, true);
                AppDomain domain = AppDomain.CreateDomain("AlraTro", null, setup);
                // Because the class derives from MarshalByRefObject, this returns a proxy, and the
                // constructor, with its worker thread, runs inside the new domain.
                remote = (ProgramHost)domain.CreateInstanceAndUnwrap(typeof(ProgramHost).Assembly.FullName, typeof(ProgramHost).FullName);
            }
            string error = remote.Execute(test);
            if (error != null) throw new XunitException(error);
        }

        public ProgramHost()
        {
            var thread = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public string Execute(Action test)
        {
            string error = null;
            using (var done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try { Reset(); test(); }
                    catch (Exception e) { error = e.ToString(); }
                    done.Set();
                });
                // Waits at most two minutes; a null error afterwards means the reset and the test
                // both finished without throwing.
                if (!done.Wait(TimeSpan.FromMinutes(2))) return "the test hung";
            }
            return error;
        }

        /// <summary>
        /// A null lease keeps the object behind remote alive for the whole run instead of letting
        /// it expire between tests.
        /// </summary>
        public override object InitializeLifetimeService() => null;

        static void Reset()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            File.Copy(Path.Combine(dir, "AlraTro.exe.config.default"), Path.Combine(dir, "AlraTro.exe.config"), true);
            // Set after the file copy, since the copy would otherwise overwrite these two keys.
            Services.GeneralService.SetConfigValue("APIServer", Server);
            Services.GeneralService.SetConfigValue(Services.ConstKeyService.SMSServer, Server);
            Global.token = null;
            Global.unreadCount = Global.ordersCount = Global.EditCount = 0;
            Global.AppTitle = "AlraTro";
            Global.RestaurantInfo = null;
            Global.notificationResult = null;
            Global.LiteDBConnectionString = "Filename=" + Path.Combine(dir, "tests.db");
            File.Delete(Path.Combine(dir, "tests.db"));
            File.Copy(Path.Combine(Repository, "stubs", "server", "seed.json"), StateFile, true);
            // The program reads its templates from Application.StartupPath, which is the test
            // host's folder here.
            foreach (string template in Directory.GetFiles(dir, "*.mrt"))
            {
                File.Copy(template, Path.Combine(Application.StartupPath, Path.GetFileName(template)), true);
            }
        }

        public static string Repository
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(dir.FullName, "stubs", "server", "seed.json"))) dir = dir.Parent;
                return dir.FullName;
            }
        }

        public static string StateFile => Environment.GetEnvironmentVariable("ALRATRO_DATA") ?? Path.Combine(Repository, "stubs", "server", "state.json");

        public static string Get(string path)
        {
            using (var client = new WebClient { Encoding = System.Text.Encoding.UTF8 })
            {
                return client.DownloadString(Server + path);
            }
        }
    }
}
