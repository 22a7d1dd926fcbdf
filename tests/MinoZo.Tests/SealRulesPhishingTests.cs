using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;
using Xunit.Abstractions;

namespace MinoZo.Tests
{
    /// <summary>The Send-button seal, the LanmeLio Recommends rules and the phishing warning on Reply/Forward.</summary>
    [Collection("Addin")]
    public class SealRulesPhishingTests : IDisposable
    {
        private const string External = "client@other.example";
        private readonly AddinFixture _f;
        private readonly ITestOutputHelper _out;
        private readonly StringBuilder _log = new StringBuilder();
        private readonly List<Action> _restore = new List<Action>();
        private static readonly Assembly AddIn = typeof(Connect).Assembly;

        /// <summary>
        /// Drains earlier output so this test's log starts with its own commands.
        /// </summary>
        public SealRulesPhishingTests(AddinFixture f, ITestOutputHelper o) { _f = f; _out = o; _f.Host.TakeOutput(); }

        // ---- helpers: settings and globals through reflection, commands with the text they printed

        private string Run(string cmd) { var s = _f.Run(cmd); _log.Append("> " + cmd + "\n" + s); return s; }
        private T Ui<T>(Func<T> f) { return _f.Host.OnUi(f); }
        private static Type T(string name) { return AddIn.GetType("MinoZo." + name, true); }
        /// <summary>
        /// Settings are static properties of any visibility and are read on the UI thread.
        /// </summary>
        private object Setting(string name) { return Ui(() => T("MinoZoSettingsProvider").GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null)); }
        private void Set(string name, object value)
        {
            var p = T("MinoZoSettingsProvider").GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            // The old value is read before the new one is set.
            var old = Ui(() => p.GetValue(null));
            // Inserted at the front, so Dispose restores in reverse order of the sets. A setting
            // set twice ends at its value from before the test.
            _restore.Insert(0, () => Ui(() => { p.SetValue(null, old); return 0; }));
            Ui(() => { p.SetValue(null, value); return 0; });
        }
        private object Globals { get { return typeof(Connect).GetProperty("Globals", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null); } }
        private IList GlobalList(string name)
        {
            var g = Globals;
            var fi = g.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            // A field of that name is tried first, then a property.
            return (IList)(fi != null ? fi.GetValue(g) : g.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(g));
        }
        /// <summary>
        /// Reloads the rule and domain files from the locations the settings name at the time of
        /// the call.
        /// </summary>
        private void ReloadRules() { Ui(() => T("Utilities").GetMethod("InitRuleAndDomainFiles", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { true })); }

        /// <summary>Waits until the printed text (commands and what the host printed meanwhile) matches.</summary>
        private bool WaitFor(string pattern, int ms = 20000)
        {
            // Polls every 250 ms, so the 20000 ms default gives 80 polls. The pattern is matched
            // against the whole log, so text printed before the wait also counts.
            for (int t = 0; t < ms; t += 250)
            {
                _log.Append(_f.Host.TakeOutput());
                if (Regex.IsMatch(_log.ToString(), pattern, RegexOptions.IgnoreCase)) return true;
                Thread.Sleep(250);
            }
            // On timeout the open dialog is logged so the test output shows where it stopped.
            _log.Append(DialogText());
            return false;
        }
        private string DialogText() { return _f.Run("dialog"); }
        /// <summary>Answers the Data Shield question of the registered send when it comes.</summary>
        private void AnswerDataShield()
        {
            // Waits up to 6000 ms for a dialog and returns at the first one. A dialog other than
            // Data Shield is only logged, not answered. If none comes, it returns without failing.
            for (int t = 0; t < 6000; t += 250)
            {
                var d = _f.Host.OnUi(_f.Host.TopDialog);
                if (d != null && d.Text.Contains("Data Shield")) { Run("press Yes"); return; }
                if (d != null) { _log.Append(DialogText()); return; }
                Thread.Sleep(250);
            }
        }
        /// <summary>A recommends rules file of its own (LanmeLioRecommendsFileLocation) with the given rule elements, loaded.</summary>
        private void UseRules(string rules)
        {
            // A new folder per call, so a reload cannot pick up the file of an earlier call.
            string folder = Path.Combine(_f.DataDir, "recommends-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The add-in reads this file as Base64 of UTF-8 XML.
            File.WriteAllText(Path.Combine(folder, "LanmeLioRecommends_en.xml"), Convert.ToBase64String(Encoding.UTF8.GetBytes(
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><LanmeLioRecommends><rules>" + rules + "</rules></LanmeLioRecommends>")));
            // Set puts its restore at the front of the list and the reload is added at the end. So
            // Dispose first puts the old location back, then reloads from it.
            Set("LanmeLioRecommendsFileLocation", folder);
            _restore.Add(ReloadRules);
            ReloadRules();
        }
        private void Compose(string to, string subject, string body) { Run("compose to=" + to + ";subject=" + subject + ";body=" + body); }
        private static string StatisticsFile
        {
            // Under CommonApplicationData, so the file is machine-wide and not per user.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MinoZo", "LanmeLioRecommends", "LanmeLioRecommendsStatistics.dat"); }
        }
        /// <summary>A count of the recommends statistics (NormalSummary) as the add-in holds and saves it.</summary>
        private int Statistic(string name)
        {
            object info = Globals.GetType().GetProperty("LanmeLioRecommendsLoggingInfo", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Globals);
            object normal = info.GetType().GetProperty("NormalSummary").GetValue(info);
            return (int)normal.GetType().GetProperty(name).GetValue(normal);
        }
        /// <summary>The statistics file was written since the given time and holds the count (other programs may share it).</summary>
        private static void AssertStatisticsSaved(DateTime since, string name)
        {
            // One second of slack on the write time. Only the key is looked for, because another
            // program sharing the file may have changed the count.
            Assert.True(File.GetLastWriteTimeUtc(StatisticsFile) >= since.AddSeconds(-1), "statistics file not written");
            Assert.Contains("\"" + name + "\":", Encoding.UTF8.GetString(Convert.FromBase64String(File.ReadAllText(StatisticsFile).Trim())));
        }

        public void Dispose()
        {
            // Up to ten windows are closed before the settings are restored.
            for (int i = 0; i < 10 && DialogText().Contains("window"); i++) _f.Run("close");
            foreach (var r in _restore) r();
            _f.Run("dialog");
            _out.WriteLine(_log.Append(_f.Host.TakeOutput()).ToString());
        }

        // ---- the Send button seal

        [Theory]
        [InlineData(false, true)]
        [InlineData(true, true)]
        [InlineData(false, false)]
        public void SendButtonSealSendsExternalMailSealedAndInternalMailAsItIs(bool pricing, bool passwordMethod)
        {
            Set("SendButtonSeal", true);
            Set("EncryptionMethodPassword", passwordMethod);
            Set("ShowPricingInformationDialog", pricing);
            Set("SendButtonSealDomains", "example.com");
            Compose("colleague@example.com", "internal seal test", "hello");
            // Mail to a SendButtonSealDomains address is delivered unchanged within the send
            // command itself.
            Assert.Contains("delivered: \"internal seal test\" to colleague@example.com ->", Run("send"));

            Compose(External, "external seal test", "hello");
            // External mail is cancelled and the sealed copy is sent afterwards, hence the WaitFor
            // below.
            Assert.Contains("cancelled", Run("send"));
            if (pricing)
            {
                // Waits up to 6000 ms for the pricing dialog.
                for (int t = 0; t < 6000 && _f.Host.OnUi(_f.Host.TopDialog) == null; t += 250) Thread.Sleep(250);
                Assert.Contains("Pricing information", DialogText());
                Run("press OK");
            }
            AnswerDataShield();
            // The sealed copy goes to the address with a suffix after it. The next line forbids a
            // delivery to the bare address.
            Assert.True(WaitFor("delivered: \"external seal test\" to " + Regex.Escape(External) + "\\.\\S+ ->"), "no sealed copy was sent");
            Assert.DoesNotMatch("delivered: \"external seal test\" to " + Regex.Escape(External) + " ->", _log.ToString());
        }

        [Fact]
        public void SendButtonSealInternalSendsTheSealDomainRecipientsThePlainCopy()
        {
            Set("SendButtonSeal", true);
            Set("SendButtonSealInternal", true);
            Set("ShowPricingInformationDialog", false);
            Set("SendButtonSealDomains", "example.com");
            Run("compose to=" + External + ";cc=colleague@example.com;subject=mixed seal test;body=hello");
            Assert.Contains("cancelled", Run("send"));
            AnswerDataShield();
            Assert.True(WaitFor("delivered: \"mixed seal test\" to " + Regex.Escape(External) + "\\.\\S+ ->"), "no sealed copy was sent");
            // The plain copy's subject may carry added text, hence the [^"]*.
            Assert.True(WaitFor("delivered: \"mixed seal test[^\"]*\" to colleague@example\\.com ->"), "no plain copy for the seal domain");
        }

        // ---- the recommendation rules shipped with the add-in

        [Fact]
        public void RecommendationAcceptedResendsWithTheOptionAndIsCounted()
        {
            // A logged-on account with units is needed for the registered resend.
            new RegisteredDriver(_f, _out).LogOn();
            // Counts are read before the send because they persist across tests.
            int taken = Statistic("RuleTakenTotal");
            var start = DateTime.UtcNow;
            Compose(External, "Confidential accept test", "hello");
            Assert.Contains("Track", Run("send"));
            Run("press radioButtonSendRecommended");
            Run("press OK");
            AnswerDataShield();
            Assert.True(WaitFor("delivered: \"Confidential accept test\" to " + Regex.Escape(External) + "\\.\\S+ ->"), "no registered copy was sent");
            Assert.Equal(taken + 1, Statistic("RuleTakenTotal"));
            AssertStatisticsSaved(start, "RuleTakenTotal");
        }

        [Theory]
        [InlineData("word=\"invoice\" property=\"subject\" where=\"contains\" priority=\"d\" action=\"track\"", "Your invoice test", "hello", "Track")]
        [InlineData("format=\"socialsecurity\" property=\"body\" priority=\"a\" action=\"encryptmessagelevel\"", "ssn test", "my number is 123-45-6789 ok", "message-level")]
        [InlineData("format=\"creditcard\" property=\"body\" priority=\"b\" action=\"encrypttransmission\"", "card test", "card 4111 1111 1111 1111 ok", "transmission")]
        [InlineData("format=\"amex\" property=\"body\" priority=\"b\" action=\"encrypttransmission\"", "amex test", "card 378282246310005 ok", "transmission")]
        public void EachDetectorShowsItsRecommendationAndDecliningSendsAsItIs(string rule, string subject, string body, string offer)
        {
            UseRules("<rule name=\"Detector\" " + rule + " prompt=\"recommend\" />");
            int declined = Statistic("RuleDeclinedTotal");
            var start = DateTime.UtcNow;
            Compose(External, subject, body);
            var popup = Run("send");
            Assert.Contains("AI Recommends", popup);
            Assert.Contains(offer, popup, StringComparison.OrdinalIgnoreCase);
            // OK with no recommended option chosen is a decline, so the mail goes to the bare
            // address.
            Run("press OK");
            Assert.True(WaitFor("delivered: \"" + subject + "\" to " + Regex.Escape(External) + " ->"), "not sent as it is");
            Assert.Equal(declined + 1, Statistic("RuleDeclinedTotal"));
            AssertStatisticsSaved(start, "RuleDeclinedTotal");

            // A mail matching no rule is sent at once, so the decline left nothing behind.
            Compose(External, "plain mail", "nothing to see");
            Assert.Contains("delivered: \"plain mail\" to " + External + " ->", Run("send"));
        }

        /// <summary>The rules shipped with the add-in: SSN in the body (A), a card number in the subject (B), "confidential" (D).</summary>
        [Theory]
        [InlineData("Confidential 4111 1111 1111 1111", "my number is 123-45-6789 ok", "message-level")]
        [InlineData("Confidential 4111 1111 1111 1111", "hello", "transmission")]
        [InlineData("Confidential", "hello", "Track")]
        public void TheHighestPriorityRecommendationIsShown(string subject, string body, string offer)
        {
            // With several rules matching, A is shown over B, and B over D. The first row matches
            // both A and B and gets the message-level offer.
            Compose(External, subject + " priority test", body);
            var popup = Run("send");
            Assert.Contains("AI Recommends", popup);
            Assert.Contains(offer, popup, StringComparison.OrdinalIgnoreCase);
            Run("press OK");
        }

        /// <summary>An attached file without an extension is no bar to the rules: the recommendation still comes.</summary>
        [Fact]
        public void AttachmentWithoutExtensionStillGetsTheRecommendation()
        {
            string file = Path.Combine(_f.DataDir, "README");
            File.WriteAllText(file, "notes");
            // Compose joins its parts with ";", so the attach part rides in on the body.
            Compose(External, "Confidential attachment test", "hello;attach=" + file);
            Assert.Contains("AI Recommends", Run("send"));
            Run("press OK");
        }

        /// <summary>Each kind of recommendation has its dialog: side note (E), e-sign alone (C), encryption with e-sign (dual),
        /// encryption of a mail with a small PDF while RDocs units remain (RDocs).</summary>
        [Theory]
        [InlineData("note", "hello", false, "window \"AI Recommends: SideNote")]
        [InlineData("contract", "hello", false, "window \"AI Recommends: eSign")]
        [InlineData("contract", "my number is 123-45-6789 ok", false, "AI also recommends ePaper eSign")]
        [InlineData("report", "my number is 123-45-6789 ok", true, "radio \"Limit readers\"")]
        public void EachKindOfRecommendationHasItsDialog(string subject, string body, bool pdf, string dialog)
        {
            // These three rules replace the shipped ones. An SSN with "contract" shows encryption
            // with the e-sign note in the same dialog.
            UseRules("<rule name=\"SSN\" format=\"socialsecurity\" property=\"body\" priority=\"a\" action=\"encryptmessagelevel\" />" +
                "<rule name=\"Sign\" word=\"contract\" property=\"subject\" where=\"contains\" priority=\"c\" action=\"esign\" />" +
                "<rule name=\"Note\" word=\"note\" property=\"subject\" where=\"contains\" priority=\"e\" action=\"sidenote\" />");
            string attach = "";
            if (pdf)
            {
                new RegisteredDriver(_f, _out).LogOn();
                // Five RDocs units for the PDF row, set back to zero in Dispose.
                _f.SetUnits(5, "RDocs");
                _restore.Add(() => _f.SetUnits(0, "RDocs"));
                attach = ";attach=" + Path.Combine(_f.DataDir, "report.pdf");
                // The file is written before Compose attaches it.
                File.WriteAllText(Path.Combine(_f.DataDir, "report.pdf"), "%PDF-1.4\n%%EOF\n");
            }
            Compose(External, subject + " dialog test", body + attach);
            Assert.Contains(dialog, Run("send"));
        }

        [Fact]
        public void MailToExemptDomainsOnlyIsNotRecommended()
        {
            var exempt = GlobalList("LanmeLioRecommendsExemptDomainsList");
            // The exempt list is changed on the UI thread, and the domain is removed again in
            // Dispose.
            Ui(() => exempt.Add("other.example"));
            _restore.Add(() => Ui(() => { exempt.Remove("other.example"); return 0; }));
            Compose(External, "exempt test", "my number is 123-45-6789 ok");
            Assert.Contains("delivered: \"exempt test\" to " + External + " ->", Run("send"));
        }

        [Fact]
        public void DontRemindSnoozesTheRecommendation()
        {
            Set("RecommendsEncryptMessageEnabled", true);
            // MinValue leaves no snooze pending at the start.
            Set("RecommendsEncryptMessageReenableTime", DateTime.MinValue);
            // Added at the end, so it runs after the Set restores and saves the restored values.
            _restore.Add(() => Ui(() => T("MinoZoSettingsProvider").GetMethod("Save", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, Type.EmptyTypes, null).Invoke(null, null)));
            Compose(External, "snooze test", "my number is 123-45-6789 ok");
            Assert.Contains("message-level", Run("send"));
            Run("press checkBoxDisableRecommendation");
            Run("press OK");
            Assert.True(WaitFor("delivered: \"snooze test\" to " + Regex.Escape(External) + " ->"), "not sent as it is");
            Assert.False((bool)Setting("RecommendsEncryptMessageEnabled"));
            // The snooze lasts more than 23 hours from now.
            Assert.True((DateTime)Setting("RecommendsEncryptMessageReenableTime") > DateTime.Now.AddHours(23));

            // The same SSN mail is now sent with no recommendation.
            Compose(External, "snoozed test", "my number is 123-45-6789 ok");
            Assert.Contains("delivered: \"snoozed test\" to " + External + " ->", Run("send"));
        }

        [Theory]
        [InlineData("domain=\"other.example\"", true)]
        [InlineData("email=\"client\" domain=\"other.example\"", true)]
        [InlineData("email=\"somebody\" domain=\"other.example\"", false)]
        public void SendByRulesApplyPerRecipientOrDomain(string match, bool registered)
        {
            string folder = Path.Combine(_f.DataDir, "rules-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Unlike the recommends file, this file is plain XML. A rule with email="client"
            // matches External by its local part; "somebody" does not, so that row sends
            // unregistered.
            File.WriteAllText(Path.Combine(folder, "SendByLanmeLioRules.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><sendbylanmeliorules><rules><rule " + match + " action=\"track\" /></rules></sendbylanmeliorules>");
            Set("SafeSendersFileLocation", folder);
            _restore.Add(ReloadRules);
            ReloadRules();
            new RegisteredDriver(_f, _out).LogOn();
            Compose(External, "send-by test", "hello");
            Run("send");
            if (registered)
            {
                AnswerDataShield();
                Assert.True(WaitFor("delivered: \"send-by test\" to " + Regex.Escape(External) + "\\.\\S+ ->"), "no registered copy was sent");
            }
            else Assert.Contains("delivered: \"send-by test\" to " + External + " ->", _log.ToString());
        }

        // ---- the phishing warning on Reply/Forward

        /// <summary>A message from the sender received into the Inbox and selected in the explorer.</summary>
        private void ReceiveAndSelect(string sender, string subject)
        {
            // The same file is overwritten on each call.
            string eml = Path.Combine(_f.DataDir, "whale.eml");
            File.WriteAllText(eml, "From: Boss <" + sender + ">\r\nTo: test.user@example.com\r\nSubject: " + subject + "\r\n" +
                "Date: Sun, 13 Dec 2026 10:00:00 +0000\r\nContent-Type: text/plain\r\n\r\nPlease wire the money now.\r\n");
            Run("receive " + eml);
            // The message count after receiving is what select is given, to pick the message just
            // received.
            int n; lock (_f.Host.Store.Sync) n = _f.Host.Store.Inbox.Messages.Count;
            Run("select " + n);
        }

        [Fact]
        public void ReplyToSuspiciousSenderWarnsCancelsAndTrustsASafeSender()
        {
            // A random domain, so the sender is in no safe senders list yet.
            string sender = "ceo@whale-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".example";
            string folder = Path.Combine(_f.DataDir, "senders-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Set("AntiWhalingPhishingAlert", true);
            Set("SafeSendersFileLocation", folder);
            var safe = GlobalList("SafeSendersList");
            // The restore removes only entries whose Email is this sender.
            _restore.Add(() => Ui(() => { foreach (var s in safe.Cast<object>().Where(x => Convert.ToString(x.GetType().GetProperty("Email", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(x)) == sender).ToList()) safe.Remove(s); return 0; }));
            ReceiveAndSelect(sender, "Urgent wire transfer");

            Assert.Contains("phishing", Run("reply"));
            Run("press Cancel");
            Assert.True(WaitFor("Reply: cancelled"));

            Assert.Contains("phishing", Run("forward"));
            // Safe Sender lets the forward go on and writes the sender into safesenders.xml in the
            // folder.
            Run("press \"Safe Sender\"");
            Assert.True(WaitFor("inspector: FW: Urgent wire transfer"));
            Run("close");
            Assert.Contains(sender, File.ReadAllText(Path.Combine(folder, "safesenders.xml")));

            // The now safe sender gets no warning on reply.
            var reply = Run("reply");
            Assert.DoesNotContain("phishing", reply);
            Assert.Contains("inspector: RE: Urgent wire transfer", reply);
        }

        /// <summary>The sender's domain rated by its age at the WHOIS stand-in (WhoisDomains.txt): created last week (a young
        /// domain: warning), years ago (no dialog), unknown to it (no creation date: caution).</summary>
        [Theory]
        [InlineData("young-shop.example", "Warning: this message looks like a phishing attempt")]
        [InlineData("old-bank.example", null)]
        [InlineData("nobody-knows.example", "Caution: this message may be a phishing attempt")]
        public void ReplyRatesTheSendersDomainByItsAgeAtWhois(string domain, string notice)
        {
            Set("AntiWhalingPhishingAlert", true);
            ReceiveAndSelect("ceo@" + domain, "Domain age of " + domain);
            string reply = Run("reply explorer");
            Assert.True(SpinWait.SpinUntil(() => _f.Whois.Log.Contains(" " + domain + " -> "), 5000), "WHOIS was not asked");
            if (notice == null) Assert.DoesNotContain("phishing", reply);
            else
            {
                Assert.Contains(notice, reply);
                Run("press OK");
            }
            Assert.True(WaitFor("inspector: RE: Domain age of " + Regex.Escape(domain)));
        }

        /// <summary>A sender under a TLD of the abuse list is warned of at every reply, also when a list of the domains
        /// file is empty.</summary>
        [Fact]
        public void ReplyToASenderUnderAnAbusedTldWarnsEveryTime()
        {
            // Each hex digit becomes a letter by its code modulo 26, e.g. '0' (48) gives 'w' and
            // 'a' (97) gives 't'. This gives a TLD no other test uses.
            string tld = new string(Guid.NewGuid().ToString("N").Substring(0, 8).Select(c => (char)('a' + c % 26)).ToArray());
            string folder = Path.Combine(_f.DataDir, "domains-" + tld);
            Directory.CreateDirectory(folder);
            // Base64 of UTF-8 XML like the recommends file. The "other" list is left empty on
            // purpose, and the abused list holds only this TLD.
            File.WriteAllText(Path.Combine(folder, "domains.xml"), Convert.ToBase64String(Encoding.UTF8.GetBytes("<domains><popular><domain name=\"example\" whoisserver=\""
                + _f.Whois.Address + "\" /></popular><other></other><abused><domain name=\"" + tld + "\" whoisserver=\"" + _f.Whois.Address + "\" /></abused></domains>")));
            Set("SafeSendersFileLocation", folder);
            _restore.Add(ReloadRules);
            ReloadRules();
            Set("AntiWhalingPhishingAlert", true);
            ReceiveAndSelect("ceo@shop." + tld, "Abused TLD " + tld);
            // Replying twice shows the warning is not remembered between replies.
            for (int i = 0; i < 2; i++)
            {
                Assert.Contains("Warning: this message looks like a phishing attempt", Run("reply explorer"));
                Run("press OK");
                Assert.True(WaitFor("inspector: RE: Abused TLD " + tld));
                Run("close");
            }
        }
    }
}
