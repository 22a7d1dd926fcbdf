using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using OfficeStandIn;
using Xunit;
using Xunit.Abstractions;

namespace MinoZo.Tests
{
    /// <summary>Drives the Send Registered button and its dialogs for the encrypt/e-sign/note tests.</summary>
    internal sealed class SendDriver
    {
        private readonly AddinFixture _f;
        private readonly ITestOutputHelper _out;

        private readonly object[] _session;
        private object[] _oldToken;

        public SendDriver(AddinFixture f, ITestOutputHelper o)
        {
            _f = f; _out = o;
            _session = new[] { Globals("Password"), Globals("EncryptionReceiveOptions") };
        }

        /// <summary>Connect.Globals' session state (a send remembers the password and receive mode there).</summary>
        public static object Globals(string name, params object[] value)
        {
            object g = typeof(Connect).GetProperty("Globals", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            PropertyInfo p = g.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (value.Length == 0) return p.GetValue(g);
            p.SetValue(g, value[0]);
            return null;
        }

        /// <summary>Sets settings for one test; Dispose puts the old values back.</summary>
        public IDisposable Settings(params object[] nameValuePairs)
        {
            var old = new List<Tuple<string, object>>();
            for (int i = 0; i < nameValuePairs.Length; i += 2)
            {
                string name = (string)nameValuePairs[i];
                old.Add(Tuple.Create(name, AddinFixture.Static("MinoZoSettingsProvider", name)));
                AddinFixture.Static("MinoZoSettingsProvider", name, nameValuePairs[i + 1]);
            }
            return new Undo(() => { foreach (var o in old) AddinFixture.Static("MinoZoSettingsProvider", o.Item1, o.Item2); });
        }

        /// <summary>The service account exists, is validated, has paid units, and the add-in holds its token.</summary>
        public void LogOn()
        {
            _f.ValidatedAccount();
            _f.SetUnits(100);
            _f.Host.OnUi(() =>
            {
                if (_oldToken == null && !Utilities.IsLargeMailLoggedOn()) _oldToken = new[] { Globals("LargeMailToken") };
                return 0;
            });
            _f.HoldToken();
        }

        public string Run(string command)
        {
            string text = _f.Run(command);
            _out.WriteLine("> " + command + "\n" + text);
            return text;
        }

        /// <summary>Opens a compose window and clicks Send Registered; returns the text up to the first dialog.</summary>
        public string ComposeAndClick(string compose)
        {
            LogOn();
            Run("compose " + compose);
            return Run("click MinoZoSendRegistered inspector");
        }

        /// <summary>Presses a button, then answers the Data Shield domain warnings with Yes; returns all text.</summary>
        public string Press(string button)
        {
            var text = new StringBuilder(Run("press " + button));
            for (int i = 0; i < 5; i++)
            {
                string d = _f.Run("dialog");
                text.Append(d);
                if (!d.Contains("Data Shield")) break;
                text.Append(Run("press Yes"));
            }
            return text.Append(Settle()).ToString();
        }

        /// <summary>Waits until the work the last command started has finished (mail delivered, dialogs shown).</summary>
        public string Settle()
        {
            Thread.Sleep(300);
            return _f.Host.TakeOutput();
        }

        /// <summary>Closes whatever dialogs and compose windows a test left open.</summary>
        public void CleanUp()
        {
            for (int i = 0; i < 6 && !_f.Run("dialog").Contains("no dialog open"); i++)
            {
                string d = _f.Run("dialog");
                _f.Run(d.Contains("button \"Cancel\"") ? "press Cancel" : d.Contains("button \"OK\"") ? "press OK" : d.Contains("button \"No\"") ? "press No" : "close");
            }
            Globals("Password", _session[0]);
            Globals("EncryptionReceiveOptions", _session[1]);
            if (_oldToken != null) _f.Host.OnUi(() => { Globals("LargeMailToken", _oldToken[0]); Utilities.SaveLargeMailToken(); return 0; });
            _f.CloseComposeWindows();
        }

        /// <summary>What Connect does for an API call once it found the item's window: the handler's CallSendRegisteredExtended.</summary>
        public SendRegisteredReturn SendFromApi(SendRegisteredOptions options)
        {
            return _f.Host.OnUi(() =>
            {
                var wrappers = (System.Collections.SortedList)typeof(Connect).GetField("_inspWrap", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_f.Host.AddIn);
                object active = _f.Host.App.ActiveInspector();
                object handler = wrappers.Values.Cast<object>().Single(h => h.GetType().GetProperty("Inspector", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(h) == active);
                object ret = handler.GetType().GetMethod("CallSendRegisteredExtended", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(SendRegisteredOptions) }, null).Invoke(handler, new object[] { options });
                return (SendRegisteredReturn)ret;
            });
        }

        public static string Header(string regData, string name)
        {
            Match m = Regex.Match(regData, "^" + Regex.Escape(name) + ": ?(.*?)\r?$", RegexOptions.Multiline);
            return m.Success ? m.Groups[1].Value : null;
        }
    }

    [Collection("Addin")]
    public class EncryptedSendTests : IDisposable
    {
        private readonly AddinFixture _f;
        private readonly SendDriver _d;
        public EncryptedSendTests(AddinFixture f, ITestOutputHelper o) { _f = f; _d = new SendDriver(f, o); }
        public void Dispose() { _d.CleanUp(); }

        [Fact]
        public void EncryptWithCustomPasswordSendsSecureEmlAndRemembersPassword()
        {
            using (_d.Settings("EncryptionPasswordRetention", true, "SystemGeneratedPasswordDefault", false))
            {
                string stored = (string)AddinFixture.Static("MinoZoSettingsProvider", "SecurMailCustomPassword");
                try
                {
                    var sent = _f.Delivered(() =>
                    {
                        Assert.Contains("checkbox \"Encrypt\"", _d.ComposeAndClick("to=bob@example.org;subject=Encrypted custom;body=Secret text"));
                        _d.Run("press Encrypt");
                        _d.Run("press Message-level encryption");
                        _d.Run("type textBoxPassword Sup3rSecret!");
                        _d.Press("Send");
                    });
                    var m = Assert.Single(sent);
                    Assert.Equal("bob@example.org.minozo.com", m.Recipients.Single().Address);
                    Assert.Contains(m.Attachments, a => a.FileName.EndsWith(".secure"));
                    Assert.DoesNotContain("Secret text", m.Body + m.HTMLBody);
                    string reg = AddinFixture.RegData(m);
                    Assert.Equal("Sup3rSecret!", SendDriver.Header(reg, "X-MinoZo-Password"));
                    Assert.Null(SendDriver.Header(reg, "X-MinoZo-Send-TLS"));
                    Assert.Equal(m.Attachments.First(a => a.FileName.EndsWith(".secure")).FileName, SendDriver.Header(reg, "X-MinoZo-Encryption"));
                    Assert.Equal("Sup3rSecret!", new Crypto().RSADecrypt(MinoZoSettingsProvider.SecurMailCustomPassword));
                }
                finally { AddinFixture.Static("MinoZoSettingsProvider", "SecurMailCustomPassword", stored); }
            }
        }

        [Fact]
        public void UnmarkedSendKeepsTheRememberedPassword()
        {
            string remembered = new Crypto().RSAEncrypt("Sup3rSecret!");
            using (_d.Settings("MarkedUnmarkedSecureEnabled", true, "RememberPassword", true, "SecurMailCustomPassword", remembered))
            {
                SendDriver.Globals("Password", "Sup3rSecret!");
                Assert.Single(_f.Delivered(() =>
                {
                    _d.ComposeAndClick("to=bob@example.org;subject=Unmarked;body=Plain text");
                    _d.Run("press Track  Prove, unmarked");
                    _d.Press("Send");
                }));
                Assert.Equal("Sup3rSecret!", SendDriver.Globals("Password"));
                Assert.Equal(remembered, MinoZoSettingsProvider.SecurMailCustomPassword);
            }
        }

        [Theory]
        [InlineData("short", false)]
        [InlineData("exactly8", true)]
        public void CustomPasswordMustHaveEightCharacters(string password, bool sendEnabled)
        {
            using (_d.Settings("SystemGeneratedPasswordDefault", false))
            {
                _d.ComposeAndClick("to=bob@example.org;subject=Rules;body=x");
                _d.Run("press Encrypt");
                _d.Run("press Message-level encryption");
                _d.Run("type textBoxPassword " + password);
                Assert.Equal(sendEnabled, !_d.Run("dialog").Contains("button \"Send\" (disabled)"));
            }
        }

        [Theory]
        [InlineData("Transmission encryption", false, true, false)]
        [InlineData("Message-level encryption", false, false, false)]
        [InlineData("Transmission encryption", true, true, true)]
        public void ModeAndSealGoIntoTheRegistrationData(string mode, bool seal, bool tls, bool sealHeaders)
        {
            var sent = _f.Delivered(() =>
            {
                _d.ComposeAndClick("to=bob@example.org;subject=Mode;body=Secret text");
                _d.Run("press Encrypt");
                _d.Run("press " + mode);
                if (seal) _d.Run("press Sign with Digital Seal");
                _d.Press("Send");
            });
            string reg = AddinFixture.RegData(Assert.Single(sent));
            Assert.Equal(tls, SendDriver.Header(reg, "X-MinoZo-Send-TLS") != null);
            Assert.Equal(sealHeaders, SendDriver.Header(reg, "X-MinoZo-Seal-Hash") != null);
            Assert.Equal(sealHeaders ? "HMACSHA1" : null, SendDriver.Header(reg, "X-MinoZo-Seal-Signature"));
            Assert.False(string.IsNullOrEmpty(SendDriver.Header(reg, "X-MinoZo-Password")));
        }
    
        /// <summary>The dialog each setting selects, answered with the given steps: the mode it sends with.</summary>
        [Theory]
        [InlineData("SecureFullEnabled", "press The password below|type textBoxPassword Sup3rSecret!", "Sup3rSecret!", null)]
        [InlineData("MarkedUnmarkedSecureEnabled", "press Encrypt|type textBoxPassword Sup3rSecret!", "Sup3rSecret!", null)]
        [InlineData("MarkedUnmarkedSecureEnabled", "press Track  Prove, unmarked", null, "2")]
        [InlineData("SendSecureOnlyDefault", "press Message-level encryption|type textBoxPassword Sup3rSecret!", "Sup3rSecret!", "msg")]
        [InlineData("SendSecureOnlyDefault", "press Transmission encryption|type textBoxPassword Sup3rSecret!", "Sup3rSecret!", "tls")]
        [InlineData("SendRegisteredSecureOnlyDefault", "press Encrypt|type textBoxPassword Sup3rSecret!", "Sup3rSecret!", null)]
        [InlineData("SendRegisteredSecureOnlyDefault", "press Registered", null, "1")]
        public void SettingsSelectTheSecureDialogAndItsAnswerTheMode(string setting, string steps, string password, string extra)
        {
            using (_d.Settings(setting, true, "SystemGeneratedPasswordDefault", false, "AutoPasswordDefault", AddinFixture.Static("MinoZoSettingsProvider", "AutoPasswordDefault")))
            {
                var sent = _f.Delivered(() =>
                {
                    _d.ComposeAndClick("to=bob@example.org;subject=" + setting + ";body=Secret text");
                    foreach (string step in steps.Split('|')) _d.Run(step);
                    _d.Press("Send");
                });
                var m = Assert.Single(sent);
                string reg = AddinFixture.RegData(m);
                Assert.Equal(password, SendDriver.Header(reg, "X-MinoZo-Password"));
                Assert.Equal(password != null, m.Attachments.Any(a => a.FileName.EndsWith(".secure")));
                // SecureFull and the registered/secure dialog leave the receive mode as the last send set it.
                if (extra == "tls" || extra == "msg") Assert.Equal(extra == "tls", SendDriver.Header(reg, "X-MinoZo-Send-TLS") != null);
                else Assert.Equal(extra, SendDriver.Header(reg, "X-MinoZo-Registration-Type"));
            }
        }

        /// <summary>
        /// The API's Encrypted option. Connect's item lookup (SendItemRegisteredExtended) releases its RCWs with
        /// Marshal.ReleaseComObject, which throws on Mono, so the call goes to the compose window's handler as that lookup hands it on.
        /// </summary>
        [Fact]
        public void ApiEncryptedOptionSendsPasswordAndModeWithoutDialogOrUsageCheck()
        {
            _d.LogOn();
            var options = new SendRegisteredOptions { SendMarked = true, Encrypted = true,
                APIEncryptionSettings = new APIEncryptionSettings { Password = "Api5ecret!", TransmissionLevel = true } };
            string output = null;
            var sent = _f.Delivered(() =>
            {
                _d.Run("compose to=carol@example.org;subject=API encrypted;body=Secret text");
                _f.SetUnits(0);
                // After the send the handler closes its window with user32 PostMessage, which Mono lacks: the
                // return then reports that failure, so the delivered message is what is checked.
                _d.SendFromApi(options);
                output = _d.Settle();
                _f.SetUnits(100);
            });
            Assert.DoesNotContain("dialog opened", output);
            // The API path hands the service the password and mode in the registration data (no local .eml encryption).
            string reg = AddinFixture.RegData(Assert.Single(sent));
            Assert.Equal("Api5ecret!", SendDriver.Header(reg, "X-MinoZo-Password"));
            Assert.Equal("true", SendDriver.Header(reg, "X-MinoZo-Send-TLS"));
            Assert.Equal("1", SendDriver.Header(reg, "X-MinoZo-Registration-Type"));
        }
}
}
