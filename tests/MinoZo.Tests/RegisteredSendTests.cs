using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using OfficeStandIn;
using Xunit;
using Xunit.Abstractions;

namespace MinoZo.Tests
{
    /// <summary>The registered send as the user runs it (with its pre-send checks) and from the COM API.</summary>
    internal sealed class RegisteredDriver
    {
        private readonly AddinFixture _f;
        private readonly ITestOutputHelper _out;
        public RegisteredDriver(AddinFixture f, ITestOutputHelper o) { _f = f; _out = o; }

        public static string Resource(string name) { return (string)AddinFixture.Static("Properties.Resources", name); }

        /// <summary>Runs body with settings changed, then puts the old values back.</summary>
        public static void With(object[] nameValuePairs, Action body)
        {
            var old = new Dictionary<string, object>();
            try
            {
                // Pairs are read as name, value, name, value. Each old value is stored before its
                // setting changes, so the finally puts back every setting that was reached, even
                // when a later set or the body throws.
                for (int i = 0; i < nameValuePairs.Length; i += 2)
                {
                    old[(string)nameValuePairs[i]] = AddinFixture.Static("MinoZoSettingsProvider", (string)nameValuePairs[i]);
                    AddinFixture.Static("MinoZoSettingsProvider", (string)nameValuePairs[i], nameValuePairs[i + 1]);
                }
                body();
            }
            finally { foreach (var o in old) AddinFixture.Static("MinoZoSettingsProvider", o.Key, o.Value); }
        }

        /// <summary>A validated service account with the given paid units, whose token the add-in holds.</summary>
        public void LogOn(int units = 100)
        {
            _f.ValidatedAccount();
            _f.SetUnits(units);
            _f.HoldToken();
        }

        public string Run(string command)
        {
            string text = _f.Run(command);
            _out.WriteLine("> " + command + "\n" + text);
            return text;
        }
        public string Dialog() { return _f.Run("dialog"); }

        /// <summary>Presses a button, then answers the Data Shield recipient warnings with Yes.</summary>
        public string PressAndConfirm(string button)
        {
            var text = new StringBuilder(Run("press " + button));
            // At most five Yes answers, so a warning that keeps coming back cannot hold the test
            // forever.
            for (int i = 0; i < 5 && Dialog().Contains("Data Shield"); i++) text.Append(Run("press Yes"));
            // Appends what the host printed meanwhile, so the delivery lines show up in the
            // returned text.
            return text.Append(_f.Host.TakeOutput()).ToString();
        }

        /// <summary>The add-in's COM object, as another program gets it: COMAddIns("PribeDex.Connect").Object.</summary>
        public MinoZoUtilities ComObject()
        {
            // Item takes its index by ref as an object, so the ProgId is boxed into a local first.
            object index = _f.Host.App.AddIn.ProgId;
            return (MinoZoUtilities)_f.Host.App.COMAddIns.Item(ref index).Object;
        }

        /// <summary>Closes what a test left open: dialogs, then compose windows (discarded).</summary>
        public void CleanUp()
        {
            // Closes at most eight dialogs. Cancel, then No, then OK are preferred over close, so
            // a pending send is declined rather than confirmed.
            for (int i = 0; i < 8; i++)
            {
                string d = Dialog();
                if (d.Contains("no dialog open")) break;
                _f.Run(d.Contains("button \"Cancel\"") ? "press Cancel" : d.Contains("button \"No\"") ? "press No" : d.Contains("button \"OK\"") ? "press OK" : "close");
            }
            // Compose windows are closed only after the dialog loop has run.
            _f.CloseComposeWindows();
            // Drains the host output so the next test reads only its own text.
            _f.Host.TakeOutput();
        }
    }

    /// <summary>
    /// The xUnit collection shares one AddinFixture across these classes and runs them one at a
    /// time, so settings and units changed here are seen by the next test.
    /// </summary>
    [Collection("Addin")]
    public class RegisteredSendTests : IDisposable
    {
        private readonly AddinFixture _f;
        private readonly RegisteredDriver _d;
        public RegisteredSendTests(AddinFixture f, ITestOutputHelper o) { _f = f; _d = new RegisteredDriver(f, o); }
        /// <summary>
        /// Runs after every test, pass or fail, so each test starts with no dialog or compose
        /// window open.
        /// </summary>
        public void Dispose() { _d.CleanUp(); }

        private static string Fresh(string domain) { return "r" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@" + domain; }

        [Fact]
        public void SendRegisteredSendsReaddressedCopyWithRegDataAndFiresEvents()
        {
            _d.LogOn();
            var events = new List<string>();
            var com = _d.ComObject();
            MinoZoMAPISendEventHandler outbox = (s, e) => events.Add((string)s);
            MinoZoSentItemsAddEventHandler sentItems = (s, e) => events.Add((string)s);
            com.MinoZoMAPISendEvent += outbox;
            com.MinoZoSentItemsAddEvent += sentItems;
            // Disposed in the finally, so the hold ends even when an assertion fails.
            var hold = _f.HoldSweeps();
            try
            {
                _d.Run("compose to=alice@external.org; bob@other.net; carol@example.com;subject=Quarterly report;body=Numbers inside");
                Assert.Contains("window \"MinoZo ONE for Outlook\"", _d.Run("click MinoZoSendRegistered inspector"));
                Assert.Matches("button \"Send\"\\s*$", _d.Dialog());
                var sent = _f.Delivered(() => _d.PressAndConfirm("Send"));

                var m = Assert.Single(sent);
                Assert.Equal(new[] { "alice@external.org.minozo.com", "bob@other.net.minozo.com", "carol@example.com.minozo.com" }, m.Recipients.Select(r => r.Address));
                Assert.Equal("Quarterly report", m.Subject);
                // Without a mode pressed the registration type is "1", the same as choosing
                // Registered.
                Assert.Contains(string.Format(RegisteredDriver.Resource("XPostRegistrationType"), "1"), AddinFixture.RegData(m));
                // Exactly two events: first the hidden Sent Items copy prefixed "2:", then the
                // delivered message prefixed "1:".
                Assert.Equal(2, events.Count);
                Assert.Equal("1:" + m.EntryID, events[1]);
                StoreMessage copy;
                // Read under Store.Sync so the host cannot change the list while Single walks it.
                lock (_f.Host.Store.Sync) copy = _f.Host.Store.SentItems.HiddenMessages.Single(x => "2:" + x.EntryID == events[0]);
                Assert.True(copy.Sent);
                Assert.Equal("Quarterly report", copy.Subject);
            }
            finally
            {
                // The COM object is shared by later tests, so the handlers are removed to stop
                // their sends adding to this list.
                com.MinoZoMAPISendEvent -= outbox;
                com.MinoZoSentItemsAddEvent -= sentItems;
                hold.Dispose();
            }
        }

        /// <summary>The mode chosen in SendOptionsFull sets the registration type the service reads.</summary>
        [Theory]
        [InlineData("Registered", "1")]
        [InlineData("Unmarked", "2")]
        public void ChosenModeSetsRegistrationType(string mode, string type)
        {
            _d.LogOn();
            _d.Run("compose to=a@external.org;subject=Mode;body=Hi");
            _d.Run("click MinoZoSendRegistered inspector");
            // The mode button is pressed in SendOptionsFull before Send.
            _d.Run("press " + mode);
            var m = Assert.Single(_f.Delivered(() => _d.PressAndConfirm("Send")));
            Assert.Contains(string.Format(RegisteredDriver.Resource("XPostRegistrationType"), type), AddinFixture.RegData(m));
        }

        [Fact]
        public void UnpaidAccountKeepsSendDisabled()
        {
            try
            {
                // Zero paid units. The finally logs on again with 100, so later tests in the
                // shared fixture can send.
                _d.LogOn(0);
                _d.Run("compose to=" + Fresh("external.org") + ";subject=Unpaid;body=Hi");
                string dialog = _d.Run("click MinoZoSendRegistered inspector");
                Assert.Contains("0 messages remaining", dialog);
                Assert.Contains("button \"Send\" (disabled)", dialog);
            }
            finally { _d.LogOn(); }
        }

        /// <summary>Recipients in the NonRegisterInternal domains get a plain copy; the others the registered one, with the
        /// DomainExtension setting as suffix when it is set.</summary>
        [Theory]
        [InlineData(false, "", new[] { "a@external.org.minozo.com", "c@example.com.minozo.com" }, null)]
        [InlineData(true, "", new[] { "a@external.org.minozo.com" }, "c@example.com")]
        [InlineData(false, ".reg.example.net", new[] { "a@external.org.reg.example.net", "c@example.com.reg.example.net" }, null)]
        public void RecipientsAreSplitAndSuffixed(bool internalPlain, string extension, string[] registered, string plain)
        {
            _d.LogOn();
            RegisteredDriver.With(new object[] { "NonRegisterInternal", internalPlain, "NonRegisterInternalDomains", "example.com", "DomainExtension", extension,
                "DataShieldEnabled", false }, () =>
            {
                _d.Run("compose to=a@external.org; c@example.com;subject=Split;body=Hi");
                _d.Run("click MinoZoSendRegistered inspector");
                var sent = _f.Delivered(() => _d.PressAndConfirm("Send"));
                // The registered copy is told apart by its regdata.txt attachment. Any other
                // delivered message is the plain copy.
                var reg = sent.Where(m => m.Attachments.Any(a => a.FileName == "regdata.txt")).ToList();
                Assert.Equal(registered, Assert.Single(reg).Recipients.Select(r => r.Address));
                var other = sent.Except(reg).ToList();
                // A null plain row means no second message may be sent.
                if (plain == null) Assert.Empty(other);
                else Assert.Equal(plain, Assert.Single(Assert.Single(other).Recipients).Address);
            });
        }

        /// <summary>The pre-send checks: each check shows its warning; the blocking ones stop the send, the others let SendOptionsFull open.</summary>
        /// <summary>An address that fails the check stops the whole send: the recipients in the NonRegisterInternal domains
        /// get no plain copy either.</summary>
        [Fact]
        public void InvalidRecipientStopsThePlainCopyToo()
        {
            _d.LogOn();
            RegisteredDriver.With(new object[] { "NonRegisterInternal", true, "NonRegisterInternalDomains", "example.com", "DataShieldEnabled", false }, () =>
            {
                // "bad..dots" has two dots in a row in the local part.
                _d.Run("compose to=c@example.com; bad..dots@external.org;subject=Invalid;body=Hi");
                var sent = _f.Delivered(() =>
                {
                    Assert.Contains("valid", _d.Run("click MinoZoSendRegistered inspector"));
                    // Up to four dialogs. Send is pressed whenever it is offered, so the test
                    // would catch any path that still sends.
                    for (int i = 0; i < 4 && !_d.Dialog().Contains("no dialog open"); i++)
                        _d.PressAndConfirm(_d.Dialog().Contains("button \"Send\"") ? "Send" : "OK");
                });
                Assert.Empty(sent);
            });
        }

        [Theory]
        [InlineData("LabelBlankSubject", "subject=;body=Hi", "", "Send Anyway", true)]
        [InlineData("LabelBlankSubject", "subject=;body=Hi", "", "Don't Send", false)]
        [InlineData("ForgotToAttachFile", "subject=S;body=See the attachment", "", "Send Anyway", true)]
        [InlineData("ForgotToAttachFile", "subject=S;body=See the attachment", "", "Don't Send", false)]
        [InlineData("PurviewWarningText1", "subject=S;body=Hi", "purview", "OK", false)]
        [InlineData("WarningPKICompatibility", "subject=S;body=Hi", "smime", "OK", false)]
        [InlineData("TooManyRecipients", "subject=S;body=Hi", "101", "OK", false)]
        [InlineData("MessageSizeWarningCaption", "subject=S;body=Hi", "26MB", "OK", false)]
        public void PreSendChecksWarnAndBlockOrContinue(string warningText, string compose, string setup, string answer, bool continues)
        {
            _d.LogOn();
            // The Purview settings are on only for the purview row, and the large-mail autosend
            // only for the 26MB row.
            RegisteredDriver.With(new object[] { "ShowAttachmentWarning", true, "PurviewEnabled", setup == "purview", "PurviewRequired", setup == "purview", "PurviewLabels", "Confidential",
                "LargeMailAutosendDefault", setup == "26MB", "LargeMailAutosendSize", 100 }, () =>
            {
                // 101 addresses for the recipient-count row, otherwise one.
                int n = setup == "101" ? 101 : 1;
                if (setup == "26MB")
                {
                    string big = System.IO.Path.Combine(_f.DataDir, "big.bin");
                    // SetLength makes a 26 * 1048576 = 27,262,976 byte file without writing
                    // content.
                    using (var file = System.IO.File.Create(big)) file.SetLength(26 * 1048576);
                    compose += ";attach=" + big;
                }
                _d.Run("compose to=" + string.Join("; ", Enumerable.Range(0, n).Select(i => "p" + i + "@external.org")) + ";" + compose);
                // The message class is changed on the UI thread after the compose window exists
                // and before the click.
                if (setup == "smime") _f.Host.OnUi(() => ((OfficeStandIn.OutlookInspector)_f.Host.App.ActiveInspector()).Mail.MessageClass = RegisteredDriver.Resource("MessageClassSMIME"));
                string warning = _d.Run("click MinoZoSendRegistered inspector");
                // string.Format ignores arguments a text has no placeholder for, so 100, 100 suits
                // every warning.
                string expected = string.Format(RegisteredDriver.Resource(warningText), 100, 100);
                // Only the first 30 characters are compared, or the whole text when it is shorter.
                Assert.Contains(expected.Substring(0, Math.Min(30, expected.Length)), warning);
                // The warning must come before SendOptionsFull opens.
                Assert.DoesNotContain("MinoZo ONE for Outlook", warning);
                string after = _d.Run("press " + answer) + _d.Dialog();
                Assert.Equal(continues, after.Contains("window \"MinoZo ONE for Outlook\""));
                // A blocking answer must leave no dialog at all.
                Assert.True(continues || after.Contains("no dialog open"));
            });
        }

        [Fact]
        public void DataShieldWarningOnUnverifiedRecipientBlocksOnNo()
        {
            _d.LogOn();
            RegisteredDriver.With(new object[] { "DataShieldEnabled", true, "RightRecipientTrack", true }, () =>
            {
                // A fresh address at an unknown domain has not been verified, so Data Shield asks
                // about it.
                _d.Run("compose to=" + Fresh("unknown-domain.org") + ";subject=Shield;body=Hi");
                _d.Run("click MinoZoSendRegistered inspector");
                var sent = _f.Delivered(() =>
                {
                    _d.Run("press Send");
                    Assert.Contains("Data Shield", _d.Dialog());
                    _d.Run("press No");
                    _d.Dialog();
                });
                Assert.Empty(sent);
            });
        }
    }
}
