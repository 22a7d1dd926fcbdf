using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using OfficeStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MinoZo.Tests
{
    /// <summary>A stand-in program beside the tests, started as its own process; it is up once it prints "listening".</summary>
    public class StandInProcess : IDisposable
    {
        private readonly Process _process;
        private readonly StringBuilder _log = new StringBuilder();

        protected StandInProcess(string exe, string args)
        {
            exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe);
            _process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + args)
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            var up = new ManualResetEvent(false);
            _process.OutputDataReceived += (s, e) => { lock (_log) _log.AppendLine(e.Data); if (e.Data != null && e.Data.Contains("listening")) up.Set(); };
            _process.BeginOutputReadLine();
            if (!up.WaitOne(20000)) { Dispose(); throw new InvalidOperationException(Path.GetFileName(exe) + " did not start: " + _process.StandardError.ReadToEnd()); }
        }

        /// <summary>What the stand-in printed (each request it served, the mail it would have sent).</summary>
        public string Log { get { lock (_log) return _log.ToString(); } }

        public void Dispose()
        {
            try { _process.Kill(); } catch (InvalidOperationException) { }
        }
    }

    /// <summary>The LanmeLio service stand-in on a free loopback port.</summary>
    public sealed class ServiceProcess : StandInProcess
    {
        public string Url { get; }

        public ServiceProcess() : this(FreePort()) { }
        private ServiceProcess(int port) : base("LanmeLioService.exe", port.ToString()) { Url = "http://127.0.0.1:" + port; }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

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
    }

    /// <summary>The WHOIS stand-in at port 43 (the add-in's fixed port; root only) of a loopback address of its own,
    /// 127.x.y.z, so that a run beside it (start.sh on 127.0.0.1, other tests) does not take it.</summary>
    public sealed class WhoisProcess : StandInProcess
    {
        public string Address { get; }

        private static readonly Random Pick = new Random();
        public WhoisProcess() : this("127." + Pick.Next(1, 255) + "." + Pick.Next(256) + "." + Pick.Next(1, 255)) { }
        private WhoisProcess(string address) : base("Whois.exe", address) { Address = address; }
    }

    /// <summary>
    /// Outlook (the example host) with the add-in loaded, pointed at the service stand-in through the admin
    /// config and at the WHOIS stand-in through the domain list, as the start command sets it up. The add-in keeps
    /// process-wide state, so all tests share one.
    /// </summary>
    public sealed class AddinFixture : IDisposable
    {
        public ServiceProcess Service { get; }
        public WhoisProcess Whois { get; }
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
            Whois = new WhoisProcess();
            WriteAdminConfig(Service.Url, WriteDomainList(Whois.Address));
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

        private static string Base64(string text) { return Convert.ToBase64String(Encoding.UTF8.GetBytes(text)); }

        /// <summary>The add-in's domain list (domains.xml) in a rules folder of this run, naming the WHOIS stand-in as the
        /// WHOIS server of the TLDs the tests' addresses use.</summary>
        private string WriteDomainList(string whois)
        {
            string rules = Path.Combine(DataDir, "rules");
            Directory.CreateDirectory(rules);
            string tlds = string.Concat(new[] { "com", "net", "org", "uk", "example" }.Select(t => "<domain name=\"" + t + "\" whoisserver=\"" + whois + "\" />"));
            File.WriteAllText(Path.Combine(rules, "domains.xml"), Base64("<domains><popular>" + tlds + "</popular><other><!-- none --></other><abused><!-- none --></abused></domains>"));
            return rules;
        }

        /// <summary>The admin config beside the add-in's assembly, pointing every endpoint at the service and the rules
        /// folder (SafeSendersFileLocation) at the given one.</summary>
        private static void WriteAdminConfig(string url, string rules)
        {
            var xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<MinoZoConfiguration>\n");
            foreach (string s in new[] { "RESTAPIEndpointAddress", "LargeMailEndpointAddress", "RESTPasswordEndpointAddress",
                "RESTUserSettingsEndpointAddress", "RESTAccountAutoLoginEndpointAddress", "RESTSendToRDocsEndpointAddress",
                "RESTAdvancedRSignEndpointAddress" })
                xml.AppendFormat("  <setting name=\"{0}\" endpointAddress=\"{1}\" />\n", s, url);
            xml.AppendFormat("  <setting name=\"SafeSendersFileLocation\" text=\"{0}\" />\n</MinoZoConfiguration>\n", rules);
            string dir = Path.GetDirectoryName(typeof(Connect).Assembly.Location);
            File.WriteAllText(Path.Combine(dir, "MinoZoOfficeConfig.xml"), Base64(xml.ToString()));
        }

        /// <summary>Runs one host command (see OutlookHost.Host.Usage); returns when it is done or a dialog waits.</summary>
        public string Run(string command) { return Host.Run(command); }

        /// <summary>The service account the tests share.</summary>
        public const string Email = "test.user@example.com", Password = "Pass1234!";

        /// <summary>The shared account exists at the service and is validated (its activation links opened).</summary>
        public void ValidatedAccount()
        {
            Service.Post("/api/account/register", "{\"Email\":\"" + Email + "\",\"Password\":\"" + Password + "\",\"FirstName\":\"Test\",\"LastName\":\"User\"}");
            foreach (Match m in Regex.Matches(Service.Get("/test/outbox"), @"http[^""\s]*ConfirmEmail\?code=\w+"))
                try { Service.Get(new Uri(m.Value).PathAndQuery); } catch (AggregateException) { }
        }

        /// <summary>A test's own call to the service: the shared account's paid units ("" for sends, or "RDocs"/"RSign").</summary>
        public void SetUnits(int units, string product = "")
        {
            Service.Post("/test/units", "{\"Email\":\"" + Email + "\",\"Units\":" + units + (product == "" ? "" : ",\"Product\":\"" + product + "\"") + "}");
        }

        /// <summary>The add-in holds a token of the shared account: it logs on and saves the token when it holds none.</summary>
        public void HoldToken()
        {
            Host.OnUi(() =>
            {
                if (Utilities.IsLargeMailLoggedOn()) return 0;
                Assert.True(Connect.Globals.LargeMailAPI.GetToken(Email, Password), "no token for " + Email);
                Utilities.SaveLargeMailToken();
                return 0;
            });
        }

        /// <summary>The messages the transport delivers while action runs.</summary>
        public List<StoreMessage> Delivered(Action action)
        {
            var sent = new List<StoreMessage>();
            Action<StoreMessage, string> h = (m, p) => { lock (sent) sent.Add(m); };
            Host.Store.MessageTransmitted += h;
            try { action(); }
            finally { Host.Store.MessageTransmitted -= h; }
            lock (sent) return sent.ToList();
        }

        /// <summary>Until disposed the timer's periodic sweep does not start (the start-up sweep and one under way are
        /// waited out), so a test sees a send's Sent Items copies before a sweep turns them into the visible
        /// "… - MinoZo Registered" copy.</summary>
        public IDisposable HoldSweeps()
        {
            FieldInfo counter = typeof(Connect).GetField("_sentItemsScanCounter", Any);
            Host.OnUi(() => { counter.SetValue(Host.AddIn, int.MinValue); return 0; });
            Func<string, bool> on = name => (bool)Host.OnUi(() => typeof(Connect).GetField(name, Any).GetValue(Host.AddIn));
            for (var end = DateTime.Now.AddSeconds(60); (on("_startup") || on("_inSweeper")) && DateTime.Now < end;) Thread.Sleep(100);
            return new Undo(() => Host.OnUi(() => { counter.SetValue(Host.AddIn, 0); return 0; }));
        }

        /// <summary>Closes, discarding them, the compose windows a test left open.</summary>
        public void CloseComposeWindows()
        {
            Host.OnUi(() =>
            {
                foreach (var insp in Host.App.InspectorList.List.ToList())
                    try { insp.Close(Microsoft.Office.Interop.Outlook.OlInspectorClose.olDiscard); } catch (Exception) { }
                return 0;
            });
        }

        private const BindingFlags Any = BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>A static property of the add-in read (no args) or set (one arg), else its static method called, by name
        /// (e.g. a setting of MinoZoSettingsProvider chosen by a test row).</summary>
        public static object Static(string type, string member, params object[] args)
        {
            Type t = typeof(Connect).Assembly.GetType("MinoZo." + type, true);
            PropertyInfo p = t.GetProperty(member, Any);
            if (p != null && args.Length == 0) return p.GetValue(null);
            if (p != null) { p.SetValue(null, args[0]); return null; }
            return t.GetMethods(Any).First(m => m.Name == member && m.GetParameters().Length == args.Length).Invoke(null, args);
        }

        /// <summary>The registration data the service reads: the regdata attachment, RSA-wrapped AES key, then the AES text.</summary>
        public static string RegData(StoreMessage m)
        {
            var att = m.Attachments.Single(a => a.FileName == Properties.Resources.RegistrationDataAttachmentFile);
            string[] lines = Encoding.ASCII.GetString(att.GetData()).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            var crypto = new Crypto();
            string key = crypto.RSADecrypt(lines[0]);
            return crypto.AESDecrypt(lines[1], Regex.Match(key, "<Key>(.*?)</Key>").Groups[1].Value, Regex.Match(key, "<IV>(.*?)</IV>").Groups[1].Value);
        }

        public void Dispose()
        {
            try { Host.Quit(); } catch (Exception) { }
            Service.Dispose();
            Whois.Dispose();
        }
    }

    /// <summary>Runs its action when disposed: puts back what a test changed for a while.</summary>
    internal sealed class Undo : IDisposable { private readonly Action _a; public Undo(Action a) { _a = a; } public void Dispose() { _a(); } }

    [CollectionDefinition("Addin")]
    public class AddinCollection : ICollectionFixture<AddinFixture> { }
}
