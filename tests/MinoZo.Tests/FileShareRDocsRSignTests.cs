using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using OfficeStandIn;
using Xunit;
using Xunit.Abstractions;
using Res = MinoZo.Properties.Resources;

namespace MinoZo.Tests
{
    /// <summary>
    /// Large attachments through File Share, Send to RDocs and Control with RDocs, and the explorer's
    /// RSign button, run from the host against the service stand-in. The browser is a stand-in xdg-open on PATH
    /// that records the URL it is given. Settings, units and the token a test changes are put back afterwards.
    /// </summary>
    [Collection("Addin")]
    public class FileShareRDocsRSignTests : IDisposable
    {
        private const string Email = AddinFixture.Email, Password = AddinFixture.Password;
        private readonly AddinFixture _f;
        private readonly ITestOutputHelper _out;
        private readonly string _dir, _opened, _oldPath;
        private readonly List<Action> _restore = new List<Action>();
        private bool _credentialsSet;

        public FileShareRDocsRSignTests(AddinFixture f, ITestOutputHelper o)
        {
            _f = f; _out = o;
            // Each test gets a folder of its own under the data dir, named with 8 hex characters
            // of a fresh GUID, so two tests never share the recorded URL file.
            _dir = Path.Combine(f.DataDir, "j789-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            _opened = Path.Combine(_dir, "opened.txt");
            Directory.CreateDirectory(_dir);
            File.WriteAllText(Path.Combine(_dir, "xdg-open"), "#!/bin/sh\nprintf '%s\\n' \"$1\" >> '" + _opened + "'\n");
            // Without the executable bit the PATH lookup skips the script; waiting makes sure it
            // is executable before the test starts.
            Process.Start("chmod", "+x \"" + Path.Combine(_dir, "xdg-open") + "\"").WaitForExit();
            _oldPath = Environment.GetEnvironmentVariable("PATH");
            // Put first on PATH so it wins over any real xdg-open; PATH is process-wide, so
            // Dispose puts the old value back.
            Environment.SetEnvironmentVariable("PATH", _dir + ":" + _oldPath);
        }

        public void Dispose()
        {
            // At most 8 rounds, because answering one dialog can open the next; Cancel is
            // preferred, then No, then OK, and otherwise the window is closed.
            for (int i = 0; i < 8 && !_f.Run("dialog").Contains("no dialog open"); i++)
            {
                string d = _f.Run("dialog");
                _f.Run(d.Contains("button \"Cancel\"") ? "press Cancel" : d.Contains("button \"No\"") ? "press No" : d.Contains("button \"OK\"") ? "press OK" : "close");
            }
            _f.Host.OnUi(() =>
            {
                // Copied first, because closing a form changes OpenForms while it is being
                // enumerated.
                foreach (Form w in Application.OpenForms.OfType<WebForm>().ToList()) w.Close();
                foreach (var insp in _f.Host.App.InspectorList.List.ToList())
                    try { insp.Close(Microsoft.Office.Interop.Outlook.OlInspectorClose.olDiscard); } catch (Exception) { }
                // In reverse, so a setting changed twice in one test ends at the value it had
                // before the first change.
                foreach (Action a in Enumerable.Reverse(_restore)) a();
                MinoZoSettingsProvider.Save();
                return 0;
            });
            Environment.SetEnvironmentVariable("PATH", _oldPath);
        }

        // ---- File Share

        [Fact]
        public void LargeAttachmentIsSharedAndTheSentCopyLinksIt()
        {
            LogOn();
            string file = BigFile();
            // A second send of the same file keeps its name: the first send's temp copy is gone.
            for (int i = 0; i < 2; i++)
            {
                // A unique subject lets the regex over the shared service log pick out this send
                // only.
                string subject = "Share " + Guid.NewGuid().ToString("N").Substring(0, 6);
                SendLarge(subject, file);
                Assert.Contains("window \"" + Res.FileShare + "\"", WaitForDialog(Plain(string.Format(Res.LargeMailSuccess, subject))));
                Run("press OK");

                // The first non-blank token after the sender is the download link.
                Match mail = Regex.Match(_f.Service.Log, "MAIL to bob@example.org: " + subject + @"\s+From " + Email + @": (\S+)");
                Assert.True(mail.Success, "the service sent no File Share mail");
                string link = mail.Groups[1].Value;
                using (var http = new HttpClient())
                    Assert.Equal(File.ReadAllBytes(file), http.GetByteArrayAsync(link).Result);
                StoreMessage sent = Messages(_f.Host.Store.SentItems).Single(m => m.Subject.StartsWith(subject));
                Assert.Contains("href=\"" + link + "\">" + Path.GetFileName(file) + "</a>", sent.HTMLBody);
                Assert.DoesNotContain(Messages(_f.Host.Store.Drafts), m => m.Subject == subject);
                Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), Path.GetFileName(file))), "the temp copy was left");
            }
        }

        [Theory]
        [InlineData("refused")]
        [InlineData("unreachable")]
        public void FailedShareIsToldAndTheMailCanBeReopened(string failure)
        {
            LogOn();
            if (failure == "refused")
            {
                // A 1000-byte limit is far below the 1,300,000-byte test file, so the upload is
                // refused; the restore sets 5368709120 bytes (5 × 1024³).
                _f.Service.Post("/test/upload-limit?bytes=1000", "");
                _restore.Add(() => _f.Service.Post("/test/upload-limit?bytes=5368709120", ""));
            }
            else Set("LargeMailEndpointAddress", ClosedPort());
            string subject = "Share fails " + failure, file = BigFile();
            SendLarge(subject, file);
            string told = WaitForDialog(Plain(string.Format(Res.LargeMailFailure, subject)));
            Assert.Contains("button \"Yes\"", told);
            Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), Path.GetFileName(file))), "the temp copy was left");
            Assert.DoesNotContain(_f.Service.Log, "MAIL to bob@example.org: " + subject);
            Assert.DoesNotContain(Messages(_f.Host.Store.SentItems), m => m.Subject.StartsWith(subject));
            // Outlook closes the compose window once the share started (a posted WM_CLOSE, which Mono cannot deliver).
            _f.Host.OnUi(() => { foreach (var i in _f.Host.App.InspectorList.List.ToList()) i.Close(Microsoft.Office.Interop.Outlook.OlInspectorClose.olSave); return 0; });
            // The window is closed here, so finding it open after Yes proves the add-in reopened
            // it.
            Assert.False(IsOpen(subject));
            Run("press Yes");
            Assert.True(IsOpen(subject), "the mail was not reopened");
            // The reopened mail still carries the one original attachment.
            Assert.Equal(Path.GetFileName(file), _f.Host.OnUi(() => _f.Host.App.InspectorList.List.Single(i => i.IsOpen && i.Mail.Subject == subject).Mail.Message.Attachments.Single().FileName));
        }

        // ---- RDocs

        [Fact]
        public void SendToRDocsUploadsOpensTheDocumentAndDeletesTheDraft()
        {
            LogOn(rdocsUnits: 3);
            string subject = "RDocs " + Guid.NewGuid().ToString("N").Substring(0, 6);
            Run("compose to=bob@example.org;subject=" + subject + ";body=Please read;attach=" + Pdf());
            // The trailing newline checks that the link is not followed by "(disabled)".
            Assert.Contains("link \"Send to RDocs\"\n", Run("click MinoZoSendRegistered inspector"));
            Run("press Control attachments with RDocs");
            Run("press Track readers");
            Run("press Send to RDocs");
            WaitForDialog(Plain(Res.SendToRDocsOK));
            Run("press OK");
            WaitForDialog(Plain(Res.RDocsSuccess));
            Run("press OK");

            // Until answers Data Shield warnings while it waits for the browser launch.
            Until(() => File.Exists(_opened));
            string url = File.ReadAllLines(_opened).Single();
            Assert.Matches("^" + Regex.Escape(_f.Service.Url) + "/docs/\\w+$", url);
            string page = _f.Service.Get(new Uri(url).PathAndQuery);
            Assert.Contains(subject, page);
            Assert.Contains("doc.pdf", page);
            Assert.Contains("bob@example.org", page);
            Assert.DoesNotContain(Messages(_f.Host.Store.Drafts), m => m.Subject == subject);
        }

        [Theory]
        [InlineData("body")]
        [InlineData("subject")]
        public void RDocsLimitsExceededShowTheNoticeAndUploadNothing(string tooLong)
        {
            LogOn(rdocsUnits: 3);
            // The body is 1025 characters or the subject 105 characters, depending on the case.
            string subject = tooLong == "subject" ? "Long " + new string('s', 100) : "Long body";
            Run("compose to=bob@example.org;subject=" + subject + ";body=" + (tooLong == "body" ? new string('b', 1025) : "short") + ";attach=" + Pdf());
            Run("click MinoZoSendRegistered inspector");
            // Only log entries written after this point count, so earlier sends in the shared log
            // do not matter.
            int before = _f.Service.Log.Length;
            Assert.Contains(Plain(Res.RDocsTooLong), Run("press Send to RDocs"));
            Run("press OK");
            Assert.DoesNotContain("sendtordocs", _f.Service.Log.Substring(before));
            Assert.Contains("link \"Send to RDocs\"", _f.Run("dialog"));
            Assert.Contains(Messages(_f.Host.Store.Drafts), m => m.Subject == subject);
        }

        [Fact]
        public void ControlWithRDocsSendsThroughTheRDocsSuffix()
        {
            LogOn(rdocsUnits: 3);
            var sent = new List<StoreMessage>();
            // The event may be raised off the test thread, so the list is locked on both sides.
            Action<StoreMessage, string> h = (m, p) => { lock (sent) sent.Add(m); };
            // Removed in finally, so a later test's sends are never collected here.
            _f.Host.Store.MessageTransmitted += h;
            try
            {
                Run("compose to=bob@example.org;subject=RDocs control;body=Controlled;attach=" + Pdf());
                Run("click MinoZoSendRegistered inspector");
                Run("press Control attachments with RDocs");
                Run("press Send");
                Until(() => { lock (sent) return sent.Count > 0; });
            }
            finally { _f.Host.Store.MessageTransmitted -= h; }
            StoreMessage delivered = Assert.Single(sent);
            Assert.Equal("bob@example.org" + Res.RDocsEmailAppender, delivered.Recipients.Single().Address);
        }

        // ---- RSign

        [Theory]
        [InlineData("offline")]
        [InlineData("online")]
        [InlineData("token expired")]
        public void RSignButton(string state)
        {
            LogOn();
            Set("RESTAdvancedRSignEndpointAddress", _f.Service.Url);
            if (state == "offline")
            {
                _f.Host.App.NameSpace.Offline = true;
                _restore.Add(() => _f.Host.App.NameSpace.Offline = false);
                Assert.Contains(Plain(Res.DisconnectedMessage), Run("click MinoZoRSignButton explorer"));
                Assert.Empty(_f.Host.OnUi(() => Application.OpenForms.OfType<WebForm>().ToList()));
                return;
            }
            string oldToken = Connect.Globals.LargeMailToken.AccessToken;
            if (state == "token expired")
            {
                // A one-second lifetime makes the fresh token expire quickly; it is set back to
                // 86400 s in finally, even when the logon fails.
                _f.Service.Post("/test/token-lifetime?seconds=1", "");
                try { LogOn(fresh: true); }
                finally { _f.Service.Post("/test/token-lifetime?seconds=86400", ""); }
                oldToken = Connect.Globals.LargeMailToken.AccessToken;
                // 1.5 s is longer than the 1 s lifetime, so the token is expired when the button
                // is clicked.
                Thread.Sleep(1500);
            }
            Run("click MinoZoRSignButton explorer");
            WebForm page = _f.Host.OnUi(() => Application.OpenForms.OfType<WebForm>().Single());
            Assert.Equal(_f.Service.Url + "/Account/RSignAutoLogin", Field(page, "_uri"));
            Assert.Equal(Email, Field(page, "_email"));
            string token = Field(page, "_token");
            // A new token is expected only when the old one expired; otherwise the held token is
            // passed on.
            Assert.Equal(state == "token expired", token != oldToken);
            Assert.Contains("\"Valid\":true", Validate(token));
        }

        // ---- helpers

        /// <summary>The account exists, is validated and paid (units for its sends; RDocs units as given, else unpaid), its
        /// credentials are stored as the login dialog stores them, and the add-in holds a token (a new one when fresh).</summary>
        private void LogOn(int rdocsUnits = 0, bool fresh = false)
        {
            _f.ValidatedAccount();
            _f.SetUnits(100);
            // Set even when zero, so RDocs units from an earlier test never carry over; only a
            // nonzero value needs undoing.
            _f.SetUnits(rdocsUnits, "RDocs");
            if (rdocsUnits > 0) _restore.Add(() => _f.SetUnits(0, "RDocs"));
            _f.Host.OnUi(() =>
            {
                // Stored once per test, so a second LogOn in the same test adds no further
                // restores.
                if (!_credentialsSet)
                {
                    _credentialsSet = true;
                    Set("LargeMailEmailAddress", new Crypto().RSAEncrypt(Email));
                    Set("LargeMailPassword", new Crypto().RSAEncrypt(Password));
                }
                // An existing logon is kept unless a fresh token is asked for.
                if (!fresh && Utilities.IsLargeMailLoggedOn()) return 0;
                Assert.True(Connect.Globals.LargeMailAPI.GetToken(Email, Password), "no token for " + Email);
                Utilities.SaveLargeMailToken();
                return 0;
            });
        }

        /// <summary>Sets a setting for this test; Dispose puts the old value back.</summary>
        private void Set(string name, string value)
        {
            PropertyInfo p = typeof(MinoZoSettingsProvider).GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            object old = p.GetValue(null);
            // The restore is recorded before the change.
            _restore.Add(() => p.SetValue(null, old));
            p.SetValue(null, value);
        }

        /// <summary>Composes a mail with a file over the File Share autosend size and sends it registered (Large Mail chosen).</summary>
        private void SendLarge(string subject, string file)
        {
            PropertyInfo auto = typeof(MinoZoSettingsProvider).GetProperty("LargeMailAutosendDefault", BindingFlags.Static | BindingFlags.NonPublic);
            PropertyInfo size = typeof(MinoZoSettingsProvider).GetProperty("LargeMailAutosendSize", BindingFlags.Static | BindingFlags.NonPublic);
            object oldAuto = auto.GetValue(null), oldSize = size.GetValue(null);
            _restore.Add(() => { auto.SetValue(null, oldAuto); size.SetValue(null, oldSize); });
            auto.SetValue(null, true);
            // A size of 1 puts the 1,300,000-byte test file over the autosend size, so Large Mail
            // is offered.
            size.SetValue(null, 1);
            Run("compose to=bob@example.org;subject=" + subject + ";body=The files;attach=" + file);
            // Only the start of the label is compared.
            Assert.Contains("checkbox \"" + Plain(Res.FileShareUpTo), Run("click MinoZoSendRegistered inspector"));
            Run("press Send");
        }

        /// <summary>Waits (up to 30 s) until done, answering the Data Shield recipient warnings with Yes meanwhile.</summary>
        private void Until(Func<bool> done)
        {
            // 150 rounds of 200 ms give 30 s. On timeout it returns without failing, so callers
            // assert afterwards.
            for (int i = 0; i < 150 && !done(); i++)
            {
                Thread.Sleep(200);
                if (_f.Run("dialog").Contains("Data Shield")) Run("press Yes");
            }
        }

        private string WaitForDialog(string text)
        {
            string d = "";
            // Assigning inside the lambda keeps the last dump, which is logged and asserted on
            // when the wait times out.
            Until(() => (d = _f.Run("dialog")).Contains(text));
            _out.WriteLine(d);
            Assert.Contains(text, d);
            return d;
        }

        private string Run(string command)
        {
            string text = _f.Run(command);
            _out.WriteLine("> " + command + "\n" + text);
            return text;
        }

        private bool IsOpen(string subject)
        {
            return _f.Host.OnUi(() => _f.Host.App.InspectorList.List.Any(i => i.IsOpen && i.Mail.Subject == subject));
        }

        /// <summary>
        /// Copied under the store's lock, so the list cannot change while a test enumerates it.
        /// </summary>
        private List<StoreMessage> Messages(StoreFolder f) { lock (_f.Host.Store.Sync) return f.Messages.ToList(); }
        /// <summary>
        /// Removes accelerator ampersands and keeps doubled ones, and turns line breaks into
        /// spaces; "Save &amp;&amp; &amp;Close\r\n" becomes "Save &amp; Close".
        /// </summary>
        private static string Plain(string s) { return s.Replace("&&", "\u0001").Replace("&", "").Replace("\u0001", "&").Replace("\r", " ").Replace("\n", " ").Trim(); }
        private static string Field(object o, string name) { return (string)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o); }

        private string Validate(string token)
        {
            using (var http = new HttpClient())
            {
                http.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token);
                return http.GetStringAsync(_f.Service.Url + "/api/v1/Account/ValidateToken").Result;
            }
        }

        private string BigFile()
        {
            string path = Path.Combine(_dir, "share-" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".bin");
            var data = new byte[1300000];
            // A fixed seed gives the same content on every run.
            new Random(7).NextBytes(data);
            File.WriteAllBytes(path, data);
            return path;
        }

        private string Pdf()
        {
            string path = Path.Combine(_dir, "doc.pdf");
            // Always the same name, so the RDocs page can be checked for "doc.pdf"; each call
            // overwrites the file.
            File.WriteAllText(path, "%PDF-1.4\n1 0 obj<<>>endobj\ntrailer<<>>\n%%EOF\n");
            return path;
        }

        private static string ClosedPort()
        {
            // Port 0 lets the system pick a free port; stopping the listener leaves nothing
            // listening on it.
            var l = new TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return "http://127.0.0.1:" + port;
        }
    }
}
