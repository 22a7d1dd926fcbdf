using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Reflection.Emit;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using Xunit.Abstractions;

namespace MinoZo.Tests
{
    /// <summary>The options dialog, Outlook's options page and the languages.</summary>
    [Collection("Addin")]
    public class OptionsAndLanguageTests
    {
        private const string OptionsButton = "click MINOZO4C1FAEB8E379432BB7C5F4EB10DE2088 explorer", Email = AddinFixture.Email, Password = AddinFixture.Password;
        private const BindingFlags Any = BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private static readonly Assembly Addin = typeof(Connect).Assembly;
        private readonly AddinFixture _f;
        private readonly ITestOutputHelper _out;
        public OptionsAndLanguageTests(AddinFixture f, ITestOutputHelper o) { _f = f; _out = o; }

        private string Run(string command) { string t = _f.Run(command); _out.WriteLine("> " + command + "\n" + t); return t; }
        private T Ui<T>(Func<T> f) { return _f.Host.OnUi(f); }
        private static object Globals(string member) { object g = AddinFixture.Static("Connect", "Globals"); return g.GetType().GetProperty(member, Any).GetValue(g); }
        private static string SettingsFile { get { return (string)AddinFixture.Static("MinoZoSettingsProvider", "_filePath"); } }
        private static string Saved(string name) { return XDocument.Load(SettingsFile).Descendants("setting").First(e => (string)e.Attribute("name") == name).Value.Trim(); }

        /// <summary>Saves the settings file now; Dispose writes it back and makes the add-in read it again.</summary>
        private IDisposable KeepSettings()
        {
            Ui(() => AddinFixture.Static("MinoZoSettingsProvider", "Save"));
            byte[] bytes = File.ReadAllBytes(SettingsFile);
            return new Undo(() => Ui(() =>
            {
                File.WriteAllBytes(SettingsFile, bytes);
                Type t = Addin.GetType("MinoZo.MinoZoSettingsProvider");
                t.GetField("_xmlDocument", Any).SetValue(null, null);
                return t.GetProperty("_rootDocument", Any).GetValue(null);
            }));
        }

        /// <summary>Closes the dialogs (Cancel first) and compose windows a test left open.</summary>
        private void CleanUp()
        {
            for (int i = 0; i < 6 && !_f.Run("dialog").Contains("no dialog open"); i++)
            {
                string d = _f.Run("dialog");
                _f.Run(d.Contains("button \"Cancel\"") ? "press Cancel" : d.Contains("button \"OK\"") ? "press OK" : "close");
            }
            _f.CloseComposeWindows();
        }

        private string OpenOptions()
        {
            string t = Run(OptionsButton);
            Assert.Contains("window \"MinoZo Options\" (modal)", t);
            return t;
        }
        private TreeView Tree() { return _f.Host.TopDialog().Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<TreeView>()).First(); }
        /// <summary>Selects the tree node (the user clicking it) and returns the dialog as shown.</summary>
        private string Page(int index) { Ui(() => Tree().SelectedNode = Tree().Nodes[index]); return Run("dialog"); }
        private string WaitForDialog(string text)
        {
            string d = "";
            for (int i = 0; i < 50 && !d.Contains(text); i++) { Thread.Sleep(200); d = Run("dialog"); }
            return d;
        }
        private T Control<T>(string name) where T : Control { return Ui(() => (T)_f.Host.TopDialog().Controls.Find(name, true).First()); }

        // ---- the options dialog

        [Fact]
        public void BackstageButtonOpensTheOptionsWithAPanePerNodeAndChangesEnableApply()
        {
            try
            {
                Assert.Contains("button \"Apply\" (disabled)", OpenOptions());
                int nodes = Ui(() => Tree().Nodes.Count);
                var panes = new List<string>();
                for (int i = 0; i < nodes; i++)
                {
                    Page(i);
                    panes.Add(Ui(() => string.Join(",", _f.Host.TopDialog().Controls.OfType<Panel>().Where(p => p.Visible && p.Name != "panelTreeNodes").Select(p => p.Name))));
                }
                Assert.Equal(18, nodes);
                Assert.All(panes, p => Assert.Matches("^panel\\w+$", p));
                Assert.Equal(nodes, panes.Distinct().Count());
                Page(0);
                Run("press Receive acknowledgements");
                Assert.Contains("button \"Apply\"\n", Run("dialog"));
            }
            finally { CleanUp(); }
        }

        [Theory]
        [InlineData("Apply", true)]
        [InlineData("OK", true)]
        [InlineData("Cancel", false)]
        public void ButtonsSaveTheSettingsFileAndRefreshTheRibbonOrNot(string button, bool saves)
        {
            using (KeepSettings())
                try
                {
                    OpenOptions();
                    Page(4);
                    Run("press Show the RSign button in Outlook");
                    Page(0);
                    bool was = Control<CheckBox>("checkBoxAcknowledgement").Checked;
                    Run("press Receive acknowledgements");
                    byte[] before = File.ReadAllBytes(SettingsFile);
                    string text = Run("press " + button);
                    if (button == "Apply")
                    {
                        Assert.Contains("button \"Apply\" (disabled)", Run("dialog"));
                        text += Run("press Cancel");
                    }
                    Assert.Equal(saves, text.Contains("invalidated"));
                    if (saves) Assert.Equal((!was).ToString(), Saved("AcknowledgementsDefault"));
                    else Assert.Equal(before, File.ReadAllBytes(SettingsFile));
                    OpenOptions();
                    Assert.Equal(saves ? !was : was, Control<CheckBox>("checkBoxAcknowledgement").Checked);
                }
                finally { CleanUp(); }
        }

        [Fact]
        public void RestoreDefaultsSavesTheDefaultsAtOnce()
        {
            using (KeepSettings())
                try
                {
                    OpenOptions();
                    Run("press Receive acknowledgements");
                    Run("press Apply");
                    Assert.Equal("False", Saved("AcknowledgementsDefault"));
                    Run("press Restore Defaults");
                    Assert.Equal("True", Saved("AcknowledgementsDefault"));
                    Assert.True(Control<CheckBox>("checkBoxAcknowledgement").Checked);
                }
                finally { CleanUp(); }
        }

        [Fact]
        public void ActiveTrackerAlertsSavedWithNoColourComeBackUnchecked()
        {
            using (KeepSettings())
                try
                {
                    OpenOptions();
                    Page(8);
                    foreach (string box in new[] { "checkBoxGreen", "checkBoxYellow", "checkBoxRed" })
                        if (Control<CheckBox>(box).Checked) Run("press " + box);
                    Run("press OK");
                    OpenOptions();
                    Assert.Contains("checkbox \"Red\" [ ]\n   checkbox \"Yellow\" [ ]\n   checkbox \"Green\" [ ]", Page(8));
                }
                finally { CleanUp(); }
        }

        [Fact]
        public void ListEntriesAreAddedAndRemovedAndOkWritesTheirFiles()
        {
            string rules = (string)AddinFixture.Static("Utilities", "GetDefaultRulesPath");
            var files = new[] { (string)AddinFixture.Static("Utilities", "GetSafeSendersFile"), (string)AddinFixture.Static("Utilities", "GetDefaultRightRecipientPath"),
                Path.Combine(rules, "SendByLanmeLioRules.xml"), "" };
            var old = files.ToDictionary(f => f, f => File.Exists(f) ? File.ReadAllBytes(f) : null);
            Func<int, string> read = i => File.Exists(files[i]) ? File.ReadAllText(files[i]) : "";
            using (KeepSettings())
                try
                {
                    OpenOptions();
                    files[3] = Control<TextBox>("textBoxClientCodeFileName").Text;
                    old[files[3]] = File.Exists(files[3]) ? File.ReadAllBytes(files[3]) : null;
                    Page(9); Run("type textBoxAddSafeSender boss@safe.example"); Run("press buttonAddSafeSender");
                    Page(7); Run("type textBoxRRSafeSender jane@rr.example"); Run("press buttonAddRRSafeSender");
                    Page(6); Run("type comboBoxRecommendsDomain Track & Prove"); Run("type textBoxAddLanmeLioDomain partner.example"); Run("press buttonAddLanmeLioDomain");
                    Page(12); Run("type textBoxAddClientCode C-123"); Run("press buttonAddClientCode");
                    Run("press OK");
                    Assert.Contains("email=\"boss@safe.example\"", read(0));
                    Assert.Contains("email=\"jane\" domain=\"rr.example\"", read(1));
                    Assert.Contains("domain=\"partner.example\" action=\"track\"", read(2));
                    Assert.Contains("C-123", read(3));

                    OpenOptions();
                    Page(9); Ui(() => Control<ListBox>("listBoxSafeSenders").SelectedItem = "boss@safe.example"); Run("press buttonRemoveSafeSender");
                    Page(7); Ui(() => Control<ListView>("listViewRRSafeSenders").FindItemWithText("jane@rr.example").Selected = true); Run("press buttonRemoveRRSafeSender");
                    Page(6); Ui(() => Control<ListView>("listViewLanmeLioDomain").FindItemWithText("partner.example").Selected = true); Run("press buttonRemoveLanmeLioDomain");
                    Run("press OK");
                    Assert.DoesNotContain("boss@safe.example", read(0));
                    Assert.DoesNotContain("rr.example", read(1));
                    Assert.DoesNotContain("partner.example", read(2));
                }
                finally
                {
                    CleanUp();
                    foreach (var f in old.Where(f => f.Key != ""))
                        if (f.Value == null) File.Delete(f.Key); else File.WriteAllBytes(f.Key, f.Value);
                }
        }

        [Theory]
        [InlineData(0, "Use the LanmeLio Receipts folder", "UseReceiptsFolder", "LanmeLio Receipts")]
        [InlineData(4, "Use the LanmeLio Contracts folder", "UseContractsFolder", "LanmeLio Contracts")]
        [InlineData(8, "Use the LanmeLio Activities folder", "LanmeLioActivitiesEnabled", "LanmeLio Activities")]
        public void InboxFolderTogglesAreSavedAndMakeTheirFolder(int page, string toggle, string setting, string folder)
        {
            using (KeepSettings())
                try
                {
                    OpenOptions();
                    Assert.Contains("checkbox \"" + toggle + "\" [x]", Page(page));
                    Run("press " + toggle);
                    Run("press Apply");
                    Assert.Equal("False", Saved(setting));
                    Run("press " + toggle);
                    Run("press OK");
                    Assert.Equal("True", Saved(setting));
                    Assert.Contains(folder, Run("list Inbox"));
                }
                finally { CleanUp(); }
        }

        private static readonly FieldInfo SyncWorker = Addin.GetType("MinoZo.Utilities").GetField("_synchWorker", Any);

        [Fact]
        public void SnoozeResetAndSyncAct()
        {
            using (KeepSettings())
                try
                {
                    Ui(() => AddinFixture.Static("MinoZoSettingsProvider", "RecommendsTrackReenableTime", DateTime.Now.AddDays(1)));
                    OpenOptions();
                    Page(6);
                    Assert.True(Control<Button>("buttonResetTrackSnooze").Enabled);
                    Run("press buttonResetTrackSnooze");
                    Assert.False(Control<Button>("buttonResetTrackSnooze").Enabled);
                    Assert.Equal(DateTime.MinValue, (DateTime)AddinFixture.Static("MinoZoSettingsProvider", "RecommendsTrackReenableTime"));

                    Page(16);
                    Run("press Sync");
                    Func<string> result = () => Convert.ToString(SyncWorker.GetValue(null)?.GetType().GetProperty("Results", Any).GetValue(SyncWorker.GetValue(null)));
                    for (int i = 0; i < 50 && result() == "WorkOK"; i++) Thread.Sleep(200);
                    // The sweep ran through (on Mono it ends in WorkFailure: Marshal.ReleaseComObject rejects the stand-in objects).
                    Assert.Contains(result(), new[] { "WorkFinished", "WorkFailure" });
                }
                finally
                {
                    CleanUp();
                    // The sync's own worker is never disposed by the add-in; its finalizer would log at process exit.
                    (SyncWorker.GetValue(null) as IDisposable)?.Dispose();
                    SyncWorker.SetValue(null, null);
                }
        }

        // ---- Outlook's options page

        [Fact]
        public void OptionsPagesAddAddsThePageWhoseButtonOpensTheOptions()
        {
            Assert.Contains("options page: \"MinoZo Options\" (MinoZo.MinoZoPropertyPage)", Run("options"));
            var page = Ui(() => (UserControl)_f.Host.App.ShowOptionsPages().Pages.Single().Key);
            try
            {
                // The button is wired once the page has Outlook's OLE client site (Windows only), so its handler is called here.
                Ui(() => page.Handle == IntPtr.Zero ? null : page.BeginInvoke(new Action(() => page.GetType().GetMethod("buttonOptions_Click", Any).Invoke(page, new object[] { page, EventArgs.Empty }))));
                Assert.Contains("window \"MinoZo Options\" (modal)", WaitForDialog("MinoZo Options"));
            }
            finally { CleanUp(); Ui(() => { page.Dispose(); return 0; }); }
        }

        // ---- languages

        /// <summary>The add-in holds a token of the test account; returns a token of the test's own.</summary>
        private string LogOn()
        {
            _f.ValidatedAccount();
            _f.HoldToken();
            using (var http = new HttpClient())
            {
                var form = new FormUrlEncodedContent(new Dictionary<string, string> { { "grant_type", "password" }, { "username", Email }, { "password", Password } });
                return Regex.Match(http.PostAsync(_f.Service.Url + "/Token", form).Result.Content.ReadAsStringAsync().Result, "\"access_token\":\"(\\w+)\"").Groups[1].Value;
            }
        }

        private void SetServiceLanguage(string token, string language)
        {
            using (var http = new HttpClient())
            {
                http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
                http.PostAsync(_f.Service.Url + "/api/v1/UserApplicationSettings", new StringContent("{\"Language\":\"" + language + "\"}", Encoding.UTF8, "application/json")).Wait();
            }
        }

        private static void MakeSatellite()
        {
            string de = (string)AppDomain.CurrentDomain.GetData("dir");
            var name = new AssemblyName("MinoZo.resources") { CultureInfo = new CultureInfo("de"), Version = (Version)AppDomain.CurrentDomain.GetData("version") };
            AssemblyBuilder ab = AppDomain.CurrentDomain.DefineDynamicAssembly(name, AssemblyBuilderAccess.Save, de);
            IResourceWriter w = ab.DefineDynamicModule("MinoZo.resources.dll", "MinoZo.resources.dll").DefineResource("MinoZo.Properties.Resources.de.resources", "", ResourceAttributes.Public);
            w.AddResource("Send", "Senden");
            w.AddResource("Languages", "Sprachen");
            ab.Save("MinoZo.resources.dll");
        }

        /// <summary>A German language pack beside the add-in (satellite resources, built in a domain of its own) and German rules.</summary>
        private static IDisposable InstallGerman()
        {
            // Satellites are looked for beside the loaded assembly, the stock rules in the install folder (they differ under shadow copying).
            string dir = Path.GetDirectoryName(Addin.Location), de = Path.Combine(dir, "de"), rules = Path.Combine(Path.GetDirectoryName(new Uri(Addin.CodeBase).LocalPath), "LanmeLioRecommends_de.xml");
            Directory.CreateDirectory(de);
            AppDomain domain = AppDomain.CreateDomain("satellite", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
            domain.SetData("dir", de);
            domain.SetData("version", Addin.GetName().Version);
            domain.DoCallBack(MakeSatellite);
            AppDomain.Unload(domain);
            File.WriteAllText(rules, Convert.ToBase64String(Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><LanmeLioRecommends><rules>" +
                "<rule name=\"Vertraulich\" word=\"vertraulich\" property=\"body\" priority=\"a\" action=\"encryptmessagelevel\" prompt=\"recommend\" /></rules></LanmeLioRecommends>")));
            return new Undo(() => { File.Delete(Path.Combine(de, "MinoZo.resources.dll")); File.Delete(rules); });
        }

        private bool GermanRules() { return Ui(() => ((System.Collections.IEnumerable)Globals("RulesList")).Cast<object>().Any(r => (string)r.GetType().GetProperty("Name", Any).GetValue(r) == "Vertraulich")); }

        [Fact]
        public void LanguageSetterShowsTheServiceLanguageAndOpensTheAccountPage()
        {
            string token = LogOn();
            SetServiceLanguage(token, "de-DE");
            using (InstallGerman())
                try
                {
                    Run("compose to=lang@example.com;subject=Language;body=x");
                    Assert.Contains("button \"Language\"", Run("click MinoZoSendRegistered inspector"));
                    Assert.Contains("Service language: German", Run("press buttonLanguage"));
                    Assert.Equal(new[] { "English", "German" }, Ui(() => Control<ComboBox>("comboBoxLanguageSelection").Items.Cast<string>().ToArray()));
                    int logins = Regex.Matches(_f.Service.Log, "POST /api/v1/Account/AutoLogin -> 200").Count;
                    Run("press User Account");
                    Assert.Equal(logins + 1, Regex.Matches(_f.Service.Log, "POST /api/v1/Account/AutoLogin -> 200").Count);
                }
                finally { CleanUp(); SetServiceLanguage(token, "en-US"); }
        }

        [Theory]
        [InlineData("LanguageSetter")]
        [InlineData("GlobalOptionsForm")]
        public void ChoosingALanguageSavesItRelocalisesAndReloadsTheRules(string dialog)
        {
            bool setter = dialog == "LanguageSetter";
            Action<string, string> choose = (language, shows) =>
            {
                if (setter) { Run("compose to=lang@example.com;subject=Language;body=x"); Run("click MinoZoSendRegistered inspector"); Run("press buttonLanguage"); }
                else { OpenOptions(); Page(15); }
                Run("type comboBoxLanguageSelection " + language);
                Run("press OK");
                // The send dialog rebuilds itself after the language dialog has closed.
                string shown = setter ? WaitForDialog(shows) : OpenOptions() + Page(15);
                CleanUp();
                Assert.Contains(shows, shown);
            };
            if (setter) LogOn();
            using (new Undo(() => Ui(() => { AddinFixture.Static("Utilities", "SetAddinLanguage"); AddinFixture.Static("Utilities", "InitRuleAndDomainFiles", true); return 0; })))
            using (KeepSettings())
            using (InstallGerman())
                try
                {
                    Assert.False(GermanRules());
                    choose("German", setter ? "button \"Senden\"" : "Sprachen (selected)");
                    Assert.Equal("de", Saved("LanguageString"));
                    Assert.True(GermanRules());
                    choose("English", setter ? "button \"Send\"" : "Languages (selected)");
                    Assert.False(GermanRules());
                }
                finally { CleanUp(); }
        }
    }
}
