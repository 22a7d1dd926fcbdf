using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MinoZo.Tests
{
    /// <summary>The LanmeLio service stand-in, started as its own process on a free loopback port.</summary>
    public sealed class ServiceProcess : IDisposable
    {
        private readonly Process _process;
        private readonly StringBuilder _log = new StringBuilder();
        public string Url { get; }

        public ServiceProcess()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port;
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LanmeLioService.exe");
            _process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port)
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            var up = new ManualResetEvent(false);
            _process.OutputDataReceived += (s, e) => { lock (_log) _log.AppendLine(e.Data); if (e.Data != null && e.Data.Contains("listening")) up.Set(); };
            _process.BeginOutputReadLine();
            if (!up.WaitOne(20000)) throw new InvalidOperationException("the service stand-in did not start");
        }

        /// <summary>What the service printed (each request it served, the mail it would have sent).</summary>
        public string Log { get { lock (_log) return _log.ToString(); } }

        /// <summary>A test's own call to the service (e.g. /test/units); returns the answer's body.</summary>
        public string Post(string path, string json)
        {
            using (var http = new HttpClient())
                return http.PostAsync(Url + path, new StringContent(json ?? "", Encoding.UTF8, "application/json")).Result.Content.ReadAsStringAsync().Result;
        }

        public string Get(string path)
        {
            using (var http = new HttpClient()) return http.GetStringAsync(Url + path).Result;
        }

        public void Dispose()
        {
            try { _process.Kill(); } catch (InvalidOperationException) { }
        }
    }

    /// <summary>
    /// Outlook (the example host) with the add-in loaded, pointed at the service stand-in through the admin
    /// config, as the start command sets it up. The add-in keeps process-wide state, so all tests share one.
    /// </summary>
    public sealed class AddinFixture : IDisposable
    {
        public ServiceProcess Service { get; }
        public OutlookHost.Host Host { get; }
        public string DataDir { get; }
        public string StartText { get; }

        public AddinFixture()
        {
            DataDir = Path.Combine(Path.GetTempPath(), "minozo-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataDir);
            // The add-in's per-user files (settings, logs) go to a fresh folder of their own.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(DataDir, "config"));
            Service = new ServiceProcess();
            WriteAdminConfig(Service.Url);
            Host = OutlookHost.Host.StartOnUiThread(DataDir);
            var text = new StringBuilder(Host.TakeOutput());
            // With no stored token the add-in asks the user to log on while it starts; these tests decline.
            for (int i = 0; i < 100 && !Host.Started; i++)
            {
                if (Host.Run("dialog").Contains("(modal)")) text.Append(Host.Run("press Cancel"));
                Thread.Sleep(200);
            }
            StartText = text.Append(Host.TakeOutput()).ToString();
        }

        /// <summary>The admin config beside the add-in's assembly, pointing every endpoint at the service.</summary>
        private static void WriteAdminConfig(string url)
        {
            var xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<MinoZoConfiguration>\n");
            foreach (string s in new[] { "RESTAPIEndpointAddress", "LargeMailEndpointAddress", "RESTPasswordEndpointAddress",
                "RESTUserSettingsEndpointAddress", "RESTAccountAutoLoginEndpointAddress", "RESTSendToRDocsEndpointAddress",
                "RESTAdvancedRSignEndpointAddress" })
                xml.AppendFormat("  <setting name=\"{0}\" endpointAddress=\"{1}\" />\n", s, url);
            xml.Append("</MinoZoConfiguration>\n");
            string dir = Path.GetDirectoryName(typeof(Connect).Assembly.Location);
            File.WriteAllText(Path.Combine(dir, "MinoZoOfficeConfig.xml"), Convert.ToBase64String(Encoding.UTF8.GetBytes(xml.ToString())));
        }

        /// <summary>Runs one host command (see OutlookHost.Host.Usage); returns when it is done or a dialog waits.</summary>
        public string Run(string command) { return Host.Run(command); }

        public void Dispose()
        {
            try { Host.Quit(); } catch (Exception) { }
            Service.Dispose();
        }
    }

    [CollectionDefinition("Addin")]
    public class AddinCollection : ICollectionFixture<AddinFixture> { }
}
