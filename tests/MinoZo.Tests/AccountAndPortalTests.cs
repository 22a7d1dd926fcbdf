using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;
using Xunit.Abstractions;

namespace MinoZo.Tests
{
    /// <summary>
    /// The service account (log on, register, validate, reset password, display name, log out) and the web-portal
    /// pages. Each test is its own Outlook user (a fresh address), starts logged out with no stored credentials, and puts the
    /// account settings, the token and the user back afterwards. The browser is a stand-in xdg-open on PATH that records the URL.
    /// </summary>
    [Collection("Addin")]
    public class AccountAndPortalTests : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private const string Password = "secret12";
        private static readonly Assembly Addin = typeof(Connect).Assembly;
        private static readonly string[] AccountSettings = { "LargeMailEmailAddress", "LargeMailPassword", "LargeMailFirstName", "LargeMailLastName", "LargeMailAuthenticationToken" };
        private readonly AddinFixture _f;
        private readonly ITestOutputHelper _out;
        /// <summary>
        /// A fresh address per test keeps the accounts this test registers on the service apart
        /// from other tests' accounts.
        /// </summary>
        private readonly string _address = "acct-" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.com";
        private readonly string _browserDir, _opened, _oldPath, _oldAddress;
        private readonly object[] _oldSettings;
        private readonly object _oldToken;

        public AccountAndPortalTests(AddinFixture f, ITestOutputHelper o)
        {
            _f = f; _out = o;
            _browserDir = Path.Combine(f.DataDir, "browser");
            _opened = Path.Combine(_browserDir, "opened.txt");
            Directory.CreateDirectory(_browserDir);
            File.WriteAllText(Path.Combine(_browserDir, "xdg-open"), "#!/bin/sh\nprintf '%s\\n' \"$1\" >> '" + _opened + "'\n");
            // The script must be executable to be found on PATH.
            Process.Start("chmod", "+x \"" + Path.Combine(_browserDir, "xdg-open") + "\"").WaitForExit();
            // Records left by an earlier test would be counted as this test's URLs.
            File.Delete(_opened);
            _oldPath = Environment.GetEnvironmentVariable("PATH");
            // Putting the folder first makes this xdg-open win over a system one; ":" is the Unix
            // PATH separator.
            Environment.SetEnvironmentVariable("PATH", _browserDir + ":" + _oldPath);
            _oldAddress = f.Host.Store.CurrentUserAddress;
            f.Host.Store.CurrentUserAddress = _address;
            // The old values are kept by index, in AccountSettings order, which is how Dispose
            // puts them back.
            _oldSettings = AccountSettings.Select(Setting).ToArray();
            _oldToken = Token;
            foreach (string s in AccountSettings) Setting(s, "");
            Token = null;
        }

        public void Dispose()
        {
            // Open dialogs and compose windows are closed first, so none is left for the next test
            // in the collection.
            CloseDialogs();
            _f.CloseComposeWindows();
            // The settings are restored and saved on the UI thread. The 0 only gives OnUi a
            // result, and it is not used.
            _f.Host.OnUi(() =>
            {
                for (int i = 0; i < AccountSettings.Length; i++) Setting(AccountSettings[i], _oldSettings[i]);
                Token = _oldToken;
                AddinFixture.Static("MinoZoSettingsProvider", "Save");
                return 0;
            });
            _f.Host.Store.CurrentUserAddress = _oldAddress;
            Environment.SetEnvironmentVariable("PATH", _oldPath);
        }

        // ---- the service account

        [Fact]
        public void RegisterValidateLogInRestoreEditAndLogOut()
        {
            Assert.Contains("A login is required", _f.StartText);
            Run("compose to=bob@example.org;subject=Account;body=x");
            Assert.Contains("A login is required", Run("click MinoZoSendRegistered inspector"));
            Run("press Register");
            Run("type textBoxPassword " + Password);
            Run("type textBoxConfirmPassword " + Password);
            Run("type textBoxDisplayName Test Person");
            Run("press Next");
            // Next must end in the activation notice and one activation mail to the new address.
            Assert.Contains("An activation link has been sent to " + _address, Wait("An activation link has been sent"));
            Assert.Single(ServiceMail("Activate your account", 1));
            // Before validation: the wizard's Log In refuses, and an inspector click shows the activation page.
            Assert.Contains("not been validated", Run("press Log In"));
            Run("press OK");
            Run("press Close");
            Run("press Cancel");
            Wait("An activation link has been sent");
            Run("press Close");
            // The stored password gives no token yet, so the login dialog comes: forgot password, resend activation.
            Assert.Contains("A login is required", Run("click MinoZoSendRegistered inspector"));
            Assert.Contains("look for the email with the link to change your password", Run("press Forgot your password?"));
            Run("press OK");
            // Forgot password clears the stored password.
            Assert.Equal("", Setting("LargeMailPassword"));
            Run("press Resend the activation link");
            Wait("An activation link has been sent");
            Run("press Close");
            Run("press Cancel");
            Wait("An activation link has been sent");
            Run("press Close");
            Assert.Single(ServiceMail("Reset your password", 1));
            // The resend makes a second activation mail, so two are awaited.
            Assert.Equal(2, ServiceMail("Activate your account", 2).Length);

            // Validated: log in with a wrong password, then the right one.
            _f.Service.Get(new Uri(ActivationLink()).PathAndQuery);
            Assert.Contains("A login is required", Run("click MinoZoSendRegistered inspector"));
            Run("type textBoxLargeMailPassword wrongpass");
            Run("press Log In");
            Assert.Contains("The user name or password is incorrect.", Wait("incorrect"));
            Run("press OK");
            // A refused login stores no token.
            Assert.Equal("", Setting("LargeMailAuthenticationToken"));
            Run("type textBoxLargeMailPassword " + Password);
            Run("press Log In");
            Wait("You are now logged in.");
            Run("press OK");
            Wait("button \"Send\"");
            Run("press Cancel");
            Assert.Contains("access_token", (string)Setting("LargeMailAuthenticationToken"));
            // The stored settings are encrypted: the raw value lacks the address, and the add-in's
            // RSADecrypt gives it back. FirstName is the first word of "Test Person".
            Assert.DoesNotContain(_address, (string)Setting("LargeMailEmailAddress"));
            Assert.Equal(_address, Decrypt("LargeMailEmailAddress"));
            Assert.Equal(Password, Decrypt("LargeMailPassword"));
            Assert.Equal("Test", Decrypt("LargeMailFirstName"));

            // The next start restores the token without asking.
            string start = StartAnotherOutlook();
            Assert.Contains("explorer: Inbox", start);
            Assert.DoesNotContain("dialog opened", start);

            // Change the display name on the service, then log out.
            Run("click MINOZO4C1FAEB8E379432BB7C5F4EB10DE2088 explorer");
            Run("press MinoZo Account");
            Assert.Contains("checkbox \"Logged in\" [x]", Run("dialog"));
            Run("press buttonUpdateLanmeLioDisplayName");
            Run("type textBoxFirstName Anna");
            Run("type textBoxLastName Berg");
            Run("press Submit");
            Wait("updated");
            Run("press OK");
            Assert.Contains("textBoxDisplayName = \"Anna Berg\"", Wait("textBoxDisplayName = \"Anna Berg\""));
            // The service's own view of the new name, fetched with a token of its own.
            Assert.Contains("\"UserName\":\"Anna Berg\"", ServiceGet("/api/v1/UserApplicationSettings", ServiceToken()));
            Run("press Log Out");
            Assert.Contains("checkbox \"Logged in\" [ ]", Run("dialog"));
            Assert.Equal("", Setting("LargeMailAuthenticationToken"));
            Assert.Null(Token);
            Run("press OK");
        }

        /// <summary>With no account, or no service, the login dialog offers no login, and a click opens no activation page.</summary>
        [Theory]
        [InlineData(false, "The address is not registered.")]
        [InlineData(true, "The service could not be reached")]
        public void NoLoginWithoutAnAccountOrService(bool unreachable, string logged)
        {
            object old = Setting("RESTAPIEndpointAddress");
            // Only log text written after this length is searched, so earlier tests' lines cannot
            // match.
            int mark = AddinLog().Length;
            if (unreachable) Setting("RESTAPIEndpointAddress", ClosedPort());
            try
            {
                Run("compose to=bob@example.org;subject=Account;body=x");
                Assert.Contains("button \"Log In\" (disabled)", Run("click MinoZoSendRegistered inspector"));
                Run("press Cancel");
                // Both cases log the "user not registered" line; the case's own text must be in
                // the log as well.
                Assert.Contains(logged, AddinLog(mark, _address + " user not registered"));
                Assert.Contains("no dialog open", Run("dialog"));
                Assert.Null(Token);
            }
            finally { Setting("RESTAPIEndpointAddress", old); }
        }

        /// <summary>An address typed into the login dialog is asked about anew: a registered, validated one may log in.</summary>
        [Fact]
        public void LoginDialogAsksAboutTheAddressTyped()
        {
            _f.ValidatedAccount();
            Run("compose to=bob@example.org;subject=Account;body=x");
            Assert.Contains("button \"Log In\" (disabled)", Run("click MinoZoSendRegistered inspector"));
            Run("type textBoxLargeMailEmailAddress " + AddinFixture.Email);
            Run("type textBoxLargeMailPassword " + AddinFixture.Password);
            string dialog = Run("dialog");
            Assert.Contains("button \"Log In\"", dialog);
            Assert.DoesNotContain("button \"Log In\" (disabled)", dialog);
        }

        [Fact]
        public void ExpiredTokenIsRenewedWithTheStoredCredentials()
        {
            CreateAccount();
            // A 2-second token expires during the 2.5 s sleep. The lifetime goes back to a day in
            // finally, even if the login fails.
            _f.Service.Post("/test/token-lifetime?seconds=2", "");
            try { LogIn(); }
            finally { _f.Service.Post("/test/token-lifetime?seconds=86400", ""); }
            Thread.Sleep(2500);
            CloseDialogs();
            Assert.DoesNotContain("A login is required", Run("click MinoZoSendRegistered inspector"));
            Assert.Contains("button \"Send\"", Wait("button \"Send\""));
            // An expiry over a minute away shows a new token with the day-long lifetime.
            Assert.True(DateTime.UtcNow.AddSeconds(60) < ((DateTime)Token.GetType().GetProperty("Expires").GetValue(Token)).ToUniversalTime());
            Assert.Contains(Token.GetType().GetProperty("AccessToken").GetValue(Token).ToString(), (string)Setting("LargeMailAuthenticationToken"));
        }

        // ---- web-portal pages

        [Fact]
        public void PortalAndProductLinksOpenInTheBrowser()
        {
            CreateAccount();
            LogIn();
            Wait("button \"Send\"");
            Run("press User Dashboard");
            Run("press Account");
            Run("press Help Center");
            string[] urls = Opened();
            // The three URLs come in the order the buttons were pressed.
            Assert.Equal(3, urls.Length);
            Assert.Contains("Portal: Dashboard", _f.Service.Get(new Uri(urls[0]).PathAndQuery));
            Assert.Contains("Signed in as " + _address, _f.Service.Get(new Uri(urls[1]).PathAndQuery));
            Assert.Equal(Resource("HelpCenterWebsiteLink"), urls[2]);
            Run("press Cancel");

            Run("click MINOZO4C1FAEB8E379432BB7C5F4EB10DE2088 explorer");
            Run("press File Share");
            Run("press buttonManageFiles");
            Run("press RDocs attachment control:");
            Run("press buttonLogIntoRDocs");
            Run("press buttonPlayTutorial");
            urls = Opened();
            Assert.Equal(3, urls.Length);
            Assert.Contains("Portal: FileShare", _f.Service.Get(new Uri(urls[0]).PathAndQuery));
            string prefix = Resource("LogIntoRDocsQueryString");
            Assert.StartsWith(prefix, urls[1]);
            string token = (string)Token.GetType().GetProperty("AccessToken").GetValue(Token);
            // The RDocs link is the prefix followed by the URL-escaped base64 of the DES-encrypted
            // parameters, filled with the address and the token under the key RDocsAppKey.
            Assert.Equal(string.Format(Resource("LogIntoRDocsQueryStringParameters"), _address, token), DesDecrypt(Uri.UnescapeDataString(urls[1].Substring(prefix.Length)), Resource("RDocsAppKey")));
            Assert.Equal(Resource("TutorialURL"), urls[2]);
            Run("press Cancel");
        }

        /// <summary>A portal page that cannot be had opens nothing; the failure goes to the log.</summary>
        [Theory]
        [InlineData("no token", "There is no service token")]
        [InlineData("revoked", "Authorization has been denied")]
        [InlineData("unreachable", "The service could not be reached")]
        public void PortalFailureIsOnlyLogged(string state, string logged)
        {
            object old = Setting("RESTAccountAutoLoginEndpointAddress");
            int mark = AddinLog().Length;
            try
            {
                if (state != "no token")
                {
                    CreateAccount();
                    LogIn();
                    Wait("button \"Send\"");
                    CloseDialogs();
                    if (state == "revoked")
                    {
                        // A password reset on the web site: the service no longer accepts the add-in's (unexpired) token.
                        _f.Service.Post("/api/account/forgotpassword", "{\"Email\":\"" + _address + "\"}");
                        // The reset code is the text after the last "=" of the mailed link.
                        string code = ServiceMail("Reset your password", 1).Last().Split('=').Last();
                        _f.Service.Post("/Account/ResetPassword", "Code=" + code + "&Password=" + Password);
                    }
                    if (state == "unreachable") Setting("RESTAccountAutoLoginEndpointAddress", ClosedPort());
                }
                Run("click MINOZO4C1FAEB8E379432BB7C5F4EB10DE2088 explorer");
                Run("press File Share");
                Run("press buttonManageFiles");
                Run("press Cancel");
                Assert.Empty(Opened());
                Assert.Contains(logged, AddinLog(mark, logged));
            }
            finally { Setting("RESTAccountAutoLoginEndpointAddress", old); }
        }

        // ---- helpers

        private void CloseDialogs()
        {
            // At most 8 dialogs are closed, each by Cancel, else OK, else Close, else a plain
            // close, with 200 ms for it to go.
            for (int i = 0; i < 8 && !_f.Run("dialog").Contains("no dialog open"); i++)
            {
                string d = _f.Run("dialog");
                _f.Run(d.Contains("button \"Cancel\"") ? "press Cancel" : d.Contains("button \"OK\"") ? "press OK" : d.Contains("button \"Close\"") ? "press Close" : "close");
                Thread.Sleep(200);
            }
        }

        private string Run(string command)
        {
            string text = _f.Run(command);
            _out.WriteLine("> " + command + "\n" + text);
            return text;
        }

        /// <summary>Waits for the topmost window to show the text (work done by a background worker); returns its description.</summary>
        private string Wait(string text)
        {
            string d = "";
            // The wait is at most 100 × 200 ms, 20 s. The last description comes back even without
            // the text, so the caller's assertion shows what was there.
            for (int i = 0; i < 100 && !d.Contains(text); i++) { Thread.Sleep(200); d = _f.Run("dialog"); }
            _out.WriteLine("(waited for " + text + ")\n" + d);
            return d;
        }

        /// <summary>The account exists and is validated (the service's own calls, as the web site would make them).</summary>
        private void CreateAccount()
        {
            _f.Service.Post("/api/account/register", "{\"Email\":\"" + _address + "\",\"Password\":\"" + Password + "\",\"FirstName\":\"Test\",\"LastName\":\"Person\"}");
            _f.Service.Get(new Uri(ActivationLink()).PathAndQuery);
        }

        /// <summary>Logs on through the login dialog a Send Registered click brings up (the click then goes on to the send dialog).</summary>
        private void LogIn()
        {
            Run("compose to=bob@example.org;subject=Portal;body=x");
            Assert.Contains("A login is required", Run("click MinoZoSendRegistered inspector"));
            Run("type textBoxLargeMailPassword " + Password);
            Run("press Log In");
            Wait("You are now logged in.");
            Run("press OK");
        }

        private string ActivationLink()
        {
            return ServiceMail("Activate your account", 1).Last();
        }

        /// <summary>The links of the mails of that subject the service printed for this address, once there are at least count
        /// (its output is read as it comes).</summary>
        private string[] ServiceMail(string subject, int count)
        {
            string[] links = new string[0];
            // The sleep sits in the increment, so the first read is immediate. The wait is at most
            // 50 × 100 ms, 5 s.
            for (int i = 0; i < 50 && links.Length < count; i++, Thread.Sleep(100))
                links = Regex.Matches(_f.Service.Log, "MAIL to " + Regex.Escape(_address) + ": " + subject + @"\s+.*link: (\S+)").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            return links;
        }

        private string ServiceToken()
        {
            string json = _f.Service.Post("/Token", "grant_type=password&username=" + Uri.EscapeDataString(_address) + "&password=" + Password);
            // An answer without a token gives "".
            return Regex.Match(json, "\"access_token\":\"([^\"]+)\"").Groups[1].Value;
        }

        private string ServiceGet(string path, string bearer)
        {
            using (var http = new HttpClient())
            {
                http.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", bearer);
                return http.GetStringAsync(_f.Service.Url + path).Result;
            }
        }

        /// <summary>The URLs the add-in had the browser open since the last call.</summary>
        private string[] Opened()
        {
            // This gives the xdg-open script time to write.
            Thread.Sleep(300);
            if (!File.Exists(_opened)) return new string[0];
            string[] urls = File.ReadAllLines(_opened).Where(l => l != "").ToArray();
            // Deleting the file means the next call sees only newer URLs.
            File.Delete(_opened);
            _out.WriteLine("opened: " + string.Join(" ", urls));
            return urls;
        }

        /// <summary>What the add-in logged after mark, once it holds the text (or after 10 s).</summary>
        private string AddinLog(int mark, string text)
        {
            string log = "";
            // The wait is at most 50 × 200 ms, 10 s.
            for (int i = 0; i < 50 && !log.Contains(text); i++) { Thread.Sleep(200); log = AddinLog().Substring(mark); }
            return log;
        }

        private string AddinLog()
        {
            var sb = new StringBuilder();
            foreach (string file in Directory.GetFiles(Path.Combine(_f.DataDir, "config", "MinoZo"), "*.log"))
                using (var r = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete)))
                    sb.Append(r.ReadToEnd());
            return sb.ToString();
        }

        private static string ClosedPort()
        {
            // Port 0 takes a free port. After Stop nothing listens there, so requests to it fail
            // to connect.
            var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return "http://127.0.0.1:" + port;
        }

        /// <summary>A second Outlook on the same user settings: its start, up to the point where it waits for commands.</summary>
        private string StartAnotherOutlook()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OutlookHost.exe");
            string data = Path.Combine(_f.DataDir, "second-" + Guid.NewGuid().ToString("N"));
            var p = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --data \"" + data + "\"")
            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true });
            var text = new StringBuilder();
            var ready = new ManualResetEvent(false);
            // Either line ends the wait: "type help" means it waits for commands, and "dialog
            // opened" means a dialog came up during the start.
            p.OutputDataReceived += (s, e) => { lock (text) text.AppendLine(e.Data); if (e.Data != null && (e.Data.Contains("type help") || e.Data.Contains("dialog opened"))) ready.Set(); };
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            // After 90 s the test goes on with whatever output has come.
            ready.WaitOne(90000);
            // This leaves time for output lines that follow the ready line.
            Thread.Sleep(500);
            // If quit does not end the process within 30 s it is killed. Errors are ignored
            // because the process may already have exited.
            try { p.StandardInput.WriteLine("quit"); p.StandardInput.Close(); if (!p.WaitForExit(30000)) p.Kill(); } catch (Exception) { }
            lock (text) { _out.WriteLine(text.ToString()); return text.ToString(); }
        }

        private static string DesDecrypt(string base64, string key)
        {
            using (var des = new DESCryptoServiceProvider())
            using (var d = des.CreateDecryptor(Encoding.UTF8.GetBytes(key), new byte[] { 0x12, 0x34, 0x56, 0x78, 0x90, 0xab, 0xcd, 0xef }))
            {
                byte[] data = Convert.FromBase64String(base64);
                return Encoding.UTF8.GetString(d.TransformFinalBlock(data, 0, data.Length));
            }
        }

        private static object Setting(string name) { return AddinFixture.Static("MinoZoSettingsProvider", name); }
        private static void Setting(string name, object value) { AddinFixture.Static("MinoZoSettingsProvider", name, value); }
        private static string Resource(string name) { return (string)AddinFixture.Static("Properties.Resources", name); }

        private static object Token
        {
            // LargeMailToken is read by reflection from Connect's Globals, non-public members
            // included.
            get { object g = AddinFixture.Static("Connect", "Globals"); return g.GetType().GetProperty("LargeMailToken", Any).GetValue(g); }
            set { object g = AddinFixture.Static("Connect", "Globals"); g.GetType().GetProperty("LargeMailToken", Any).SetValue(g, value); }
        }

        private static string Decrypt(string setting)
        {
            // The true allows Crypto's non-public constructor.
            object crypto = Activator.CreateInstance(Addin.GetType("MinoZo.Crypto"), true);
            return (string)crypto.GetType().GetMethod("RSADecrypt", Any).Invoke(crypto, new[] { Setting(setting) });
        }
    }
}
