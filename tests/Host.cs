/*
 * Runs the site under test by starting serve.sh with bash, with a fixed loopback port. The script
 * is looked for in the test binaries' directory and then in each parent directory. HostCollection
 * has xunit build one Host for all tests in the "host" collection and dispose it after them. Url
 * and Get are static, so tests reach the site without holding the instance.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using Xunit;

namespace Reports.Tests {

    /// <summary>
    /// Starts the real host (serve.sh) on a loopback port for the tests, and stops it after them.
    /// </summary>
    public class Host : IDisposable {
        const int Port = 18080;
        readonly Process server;

        public Host() {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "serve.sh"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            server = Process.Start(new ProcessStartInfo("bash", "serve.sh " + Port) { WorkingDirectory = root, UseShellExecute = false });
            for (int i = 0; i < 120; i++) {
                // Polls every half second, up to 120 tries or about a minute; the first successful
                // page returns from the constructor.
                try { Get("Visual.aspx"); return; } catch (WebException) { Thread.Sleep(500); }
            }
            throw new TimeoutException("the host did not answer on port " + Port);
        }

        public static string Url(string path) {
            return "http://127.0.0.1:" + Port + "/Reports/" + path;
        }

        public static string Get(string path) {
            using (WebClient client = new WebClient()) return client.DownloadString(Url(path));
        }

        public void Dispose() {
            // Sends SIGTERM, then waits up to ten seconds for bash to end.
            Process.Start("kill", "-TERM " + server.Id).WaitForExit();
            server.WaitForExit(10000);
        }
    }

    [CollectionDefinition("host")]
    public class HostCollection : ICollectionFixture<Host> { }
}
