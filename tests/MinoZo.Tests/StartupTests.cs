using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using Microsoft.Win32;
using OfficeStandIn;
using Xunit;
using Xunit.Abstractions;
using R = MinoZo.Properties.Resources;

namespace MinoZo.Tests
{
    /// <summary>Start, the ribbon, compose windows and shut down.</summary>
    [Collection("Addin")]
    public class StartupTests : IDisposable
    {
        /// <summary>
        /// The explorer ribbon XML must hold this id in quotes while the options panel is on, and
        /// must not hold it at all once OptionsPanelEnabled is false.
        /// </summary>
        private const string Backstage = "MINOZO4C1FAEB8E379432BB7C5F4EB10DE2088";
        private readonly AddinFixture _f;
        private readonly ITestOutputHelper _out;
        private readonly RegisteredDriver _d;
        public StartupTests(AddinFixture f, ITestOutputHelper o) { _f = f; _out = o; _d = new RegisteredDriver(f, o); }
        /// <summary>
        /// Each test gets its own driver, and CleanUp runs even when an assertion has failed.
        /// </summary>
        public void Dispose() { _d.CleanUp(); }

        private string Run(string command) { return _d.Run(command); }
        private T Ui<T>(Func<T> f) { return _f.Host.OnUi(f); }
        /// <summary>
        /// GetField returns null for a missing or renamed field, so a wrong name fails here with a
        /// NullReferenceException.
        /// </summary>
        private static object Field(object o, string name) { return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o); }
        private static bool Eventually(Func<bool> check, int seconds)
        {
            // Polls every 250 ms until the deadline.
            for (var until = DateTime.Now.AddSeconds(seconds); DateTime.Now < until; Thread.Sleep(250)) if (check()) return true;
            // One last check after the deadline, so a condition that became true during the final
            // sleep still counts.
            return check();
        }
        private SortedList Wrappers { get { return Connect.Globals.GetInspectorWrapperCollection; } }
        private InspectorHandler WrapperOf(object inspector)
        {
            // The cast to object makes == compare references, so only the wrapper of this very
            // inspector matches.
            return Ui(() => Wrappers.Values.OfType<InspectorHandler>().FirstOrDefault(w => (object)w.Inspector == inspector));
        }

        [Fact]
        public void StartCreatesSettingsOpensSessionWritesRegistryLoadsRulesAndStartsTimer()
        {
            _out.WriteLine(_f.StartText);
            Assert.True(_f.Host.Started);
            // The leading "\n" lets a "!" at the very start of StartText count as a line that
            // begins with "!".
            Assert.DoesNotContain("\n!", "\n" + _f.StartText);
            string settings = Path.Combine(_f.DataDir, "config", R.MinoZo, R.AddinName, R.AddinName + ".settings");
            Assert.True(XDocument.Load(settings).Descendants("setting").Any());
            Assert.Same(_f.Host.Store, Connect.Globals.RDOSession.MAPIOBJECT);
            // The key path for "16" must hold the value 1 under the add-in's registration name.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(string.Format(R.RegistryDoNotDisable, "16")))
                Assert.Equal(1, key.GetValue(R.AddinRegistrationName));
            Assert.NotEmpty(Connect.Globals.RulesList);
            // The timer's first tick does the one-time startup work.
            Assert.True(Eventually(() => !(bool)Field(Connect.instance, "_startup"), 20));
            // The check also passes while a tick is running inside the MAPI timer.
            Assert.True(((System.Windows.Forms.Timer)Field(ThreadMarshaler.Instance, "_timer")).Enabled || Connect.InMAPITimer);
        }

        [Fact]
        public void CustomUiGivesEachRibbonsXmlAndTheOptionsPanelSettingPicksTheExplorerVariant()
        {
            Assert.Contains("MinoZoRSignButton", _f.Host.Ribbons[OutlookHost.Host.ExplorerRibbon].Xml);
            Assert.Contains("\"" + Backstage + "\"", _f.Host.Ribbons[OutlookHost.Host.ExplorerRibbon].Xml);
            Assert.Contains("MinoZoSendRegistered", _f.Host.Ribbons[OutlookHost.Host.ComposeRibbon].Xml);
            Assert.Contains("idMso=\"Reply\"", _f.Host.Ribbons[OutlookHost.Host.ReadRibbon].Xml);
            // Ribbon ids the add-in does not handle get an empty string, not null.
            Assert.Equal("", Ui(() => _f.Host.AddIn.GetCustomUI("Microsoft.Outlook.Contact")));
            RegisteredDriver.With(new object[] { "OptionsPanelEnabled", false }, () =>
            {
                string xml = Ui(() => _f.Host.AddIn.GetCustomUI(OutlookHost.Host.ExplorerRibbon));
                Assert.Contains("MinoZoRSignButton", xml);
                Assert.DoesNotContain(Backstage, xml);
            });
        }

        /// <summary>Settings (or the offline state) changed: the ribbon is invalidated and the control reads differently; restored, as before.</summary>
        [Theory]
        [InlineData("SecureFullEnabled=True", "MinoZoSendRegistered inspector", "label=\"Send Registered\"", "label=\"Send Securely\"")]
        [InlineData("SecureFullEnabled=True;ShowMinoZoLogoOnForms=False", "MinoZo2007Group1 inspector", "label=\"LanmeLio for Office\"", "label=\"\"")]
        [InlineData("ShowAdvancedESignLink=False", "MinoZoRSignButton explorer", "visible=True", "visible=False")]
        [InlineData("UseSendRegisteredButton=False", "MinoZoSendRegistered inspector", "visible=True enabled=True", "visible=False enabled=False")]
        [InlineData("ShowSendRegisteredButton=False", "MinoZo2007Group1 inspector", "visible=True", "visible=False")]
        [InlineData("ShowMinoZoUserInterface=False", "MinoZoSendRegistered inspector", "enabled=True", "enabled=False")]
        [InlineData("Offline", "MinoZoRSignButton explorer", "enabled=True", "enabled=False")]
        [InlineData("Offline", "MinoZoSendRegistered inspector", "enabled=True supertip=\"Send this message registered", "enabled=False supertip=\"Outlook is offline.\"")]
        public void ControlStateFollowsSettingsAndOfflineState(string settings, string control, string before, string after)
        {
            Run("compose to=someone@example.org;subject=Ribbon;body=Hi");
            Assert.Contains(before, Run("get " + control));
            // "Offline" changes no setting. Any other value is parsed into flat name/value pairs:
            // "SecureFullEnabled=True;ShowMinoZoLogoOnForms=False" gives { "SecureFullEnabled",
            // true, "ShowMinoZoLogoOnForms", false }. bool.Parse throws on anything but true or
            // false.
            object[] pairs = settings == "Offline" ? new object[0]
                : settings.Split(';').Select(x => x.Split('=')).SelectMany(x => new object[] { x[0], bool.Parse(x[1]) }).ToArray();
            try
            {
                RegisteredDriver.With(pairs, () =>
                {
                    if (settings == "Offline") Ui(() => _f.Host.App.NameSpace.Offline = true);
                    // The ribbon re-reads its callbacks only after an Invalidate, so without it
                    // the old state would still show.
                    Ui(() => { Connect.Globals.Ribbon.Invalidate(); return 0; });
                    Assert.Contains(after, Run("get " + control));
                });
            }
            finally { Ui(() => _f.Host.App.NameSpace.Offline = false); }
            // By now With has restored the settings, so the control must read as it did at the
            // start.
            Assert.Contains(before, Run("get " + control));
        }

        [Fact]
        public void NewMailInspectorIsWrappedAndClosingItAfterRegisteredSendDeletesTheDraft()
        {
            _d.LogOn();
            Run("compose to=draft.check@external.org;subject=Draft goes;body=Hi");
            var insp = Ui(() => (OutlookInspector)_f.Host.App.ActiveInspector());
            Assert.NotNull(WrapperOf(insp));
            Assert.Contains("window \"MinoZo ONE for Outlook\"", Run("click MinoZoSendRegistered inspector"));
            Assert.NotEmpty(_f.Delivered(() => _d.PressAndConfirm("Send")));
            string draft = insp.Mail.EntryID;
            // A non-empty EntryID shows the draft was saved to the store.
            Assert.NotEqual("", draft);
            // The add-in closes the window with a posted WM_CLOSE, a Windows message: here the user closes it.
            lock (_f.Host.Store.Sync) Assert.NotNull(_f.Host.Store.FindMessage(draft));
            Ui(() => { insp.Close(Microsoft.Office.Interop.Outlook.OlInspectorClose.olDiscard); return 0; });
            // The wrapper is removed as the window closes, with no tick in between.
            Assert.Null(WrapperOf(insp));
            // Queued on close; the timer deletes one queued item per tick.
            Assert.True(Eventually(() => { lock (_f.Host.Store.Sync) return _f.Host.Store.FindMessage(draft) == null; }, 20), "the draft was kept");
        }

        [Fact]
        public void ClosingAnUnsentDraftKeepsIt()
        {
            Run("compose to=keep@external.org;subject=Keep me;body=Hi");
            var insp = Ui(() => (OutlookInspector)_f.Host.App.ActiveInspector());
            Ui(() => { insp.Close(Microsoft.Office.Interop.Outlook.OlInspectorClose.olSave); return 0; });
            Assert.Null(WrapperOf(insp));
            // A fixed wait that gives the timer several ticks in which it could wrongly delete the
            // draft.
            Thread.Sleep(7000);
            lock (_f.Host.Store.Sync) Assert.NotNull(_f.Host.Store.FindMessage(insp.Mail.EntryID));
        }

        /// <summary>A mail window that has no wrapper (as one opened through Simple MAPI) is wrapped by the timer's check, only with the feature on.</summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void SimpleMapiCheckOnTheTimerWrapsUnwrappedMailWindows(bool feature)
        {
            Run("compose to=mapi@external.org;subject=Simple MAPI;body=Hi");
            var insp = Ui(() => (OutlookInspector)_f.Host.App.ActiveInspector());
            var old = WrapperOf(insp);
            RegisteredDriver.With(new object[] { "FeatureEnableSimpleMAPI", feature }, () =>
            {
                // Removing the wrapper leaves the window unwrapped, as one opened through Simple
                // MAPI would be.
                Ui(() => { new InspectorWrapHelper().KillInsp(Wrappers.IndexOfValue(old)); return 0; });
                Assert.Null(WrapperOf(insp));
                // With the feature off, Eventually gives up after 10 s and returns false.
                Assert.Equal(feature, Eventually(() => WrapperOf(insp) != null, 10));
            });
            // This holds either way: a new wrapper when the feature is on, null when it is off.
            Assert.NotSame(old, WrapperOf(insp));
        }

        /// <summary>Shut down in a process of its own (the add-in keeps static state): quit runs the shutdown callbacks once and closes cleanly.</summary>
        [Fact]
        public void QuitShutsDownOnceAndCleanly()
        {
            // A fresh data directory per run, so the log file found later is this run's only log.
            string data = Path.Combine(Path.GetTempPath(), "minozo-quit-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(data);
            // The fixture's admin config (beside the add-in the tests load, which may be a shadow copy) goes beside the exe's add-in too.
            string config = Path.Combine(Path.GetDirectoryName(typeof(Connect).Assembly.Location), "MinoZoOfficeConfig.xml"), bin = AppDomain.CurrentDomain.BaseDirectory;
            // BaseDirectory ends with a separator, hence TrimEnd. The config is copied only when
            // the two directories differ, and an existing copy is overwritten.
            if (Path.GetDirectoryName(config) != Path.GetFullPath(bin).TrimEnd('/')) File.Copy(config, Path.Combine(bin, "MinoZoOfficeConfig.xml"), true);
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "OutlookHost.exe") + "\" --data \"" + data + "\"")
            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            // Mono then resolves paths without regard to case or separator style.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            // The host's config and log go under data/config, where the log is searched for below.
            psi.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(data, "config");
            var output = new StringBuilder();
            // The finally inside the using kills a still-running host before the process object is
            // disposed.
            using (var p = Process.Start(psi))
            try
            {
                // A null Data marks the end of a stream. Both streams raise events on their own
                // threads, hence the lock.
                DataReceivedEventHandler add = (s, e) => { if (e.Data != null) lock (output) output.AppendLine(e.Data); };
                p.OutputDataReceived += add;
                p.ErrorDataReceived += add;
                p.BeginOutputReadLine();
                p.BeginErrorReadLine();
                Func<string, bool> seen = s => Eventually(() => { lock (output) return output.ToString().Contains(s); }, 60);
                Assert.True(seen("(modal)"), "the logon dialog did not open");
                p.StandardInput.WriteLine("press Cancel");
                Assert.True(seen("type help for the commands"), "the start did not finish");
                // Single throws unless exactly one log file was written.
                string log = Directory.GetFiles(Path.Combine(data, "config"), "*.log", SearchOption.AllDirectories).Single();
                string started = File.ReadAllText(log);
                // The only start errors: ribbon images, which need COM (AxHost) that Mono lacks.
                foreach (Match e in Regex.Matches(started, @"\*\*\* EXCEPTION \*\*\* (\S+)")) Assert.Equal(".GetCustomImage:0", e.Groups[1].Value);
                // Only text logged after this length, that is after quit, is checked for
                // exceptions.
                int logged = started.Length;
                p.StandardInput.WriteLine("quit");
                Assert.True(p.WaitForExit(60000), "the host did not exit");
                // The parameterless wait also waits for the redirected output to be fully read,
                // which the timed wait does not.
                p.WaitForExit();
                string text;
                lock (output) text = output.ToString();
                _out.WriteLine(text);
                Assert.Equal(0, p.ExitCode);
                // Exactly one "Outlook closed" line shows the shutdown callbacks ran once, not
                // twice.
                Assert.Single(text.Split('\n').Where(l => l.Trim() == "Outlook closed"));
                Assert.DoesNotContain(text.Split('\n'), l => l.StartsWith("!"));
                Assert.DoesNotContain("*** EXCEPTION ***", File.ReadAllText(log).Substring(logged));
            }
            finally { if (!p.HasExited) p.Kill(); }
            // Cleanup failure is ignored; the directory is uniquely named.
            try { Directory.Delete(data, true); } catch (IOException) { }
        }
    }
}
