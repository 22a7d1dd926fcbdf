using System;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace MeldeVan.Tests
{
    /// <summary>
    /// Drives GaldeLin the way the install host does, with the Outlook keys it reads set up in the
    /// (Mono-emulated) registry. One class, so the registry cases never run side by side.
    /// </summary>
    public class GaldeLinTests : IDisposable
    {
        private readonly string _dir;
        private readonly string _assembly;

        public GaldeLinTests()
        {
            // Each test gets its own temporary folder, so the dll copy and the files a test writes
            // never meet another test's; Dispose deletes the folder.
            _dir = Path.Combine(Path.GetTempPath(), "meldevan-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            _assembly = Path.Combine(_dir, "MeldeVan.dll");
            // Installing a copy keeps the target folder, and the leftovers the uninstall removes,
            // away from the build output.
            File.Copy(typeof(GaldeLin).Assembly.Location, _assembly);
            // The keys are cleared before and after each case, so one set by an earlier case or an
            // aborted run cannot change the result.
            ClearOutlookKeys();
        }

        public void Dispose()
        {
            ClearOutlookKeys();
            Directory.Delete(_dir, true);
        }

        private static void ClearOutlookKeys()
        {
            // With false, a key that is absent is not an error.
            Registry.ClassesRoot.DeleteSubKeyTree("Outlook.Application", false);
            foreach (string v in new[] { "12.0", "16.0", "ClickToRun" })
                Registry.LocalMachine.DeleteSubKeyTree(@"Software\Microsoft\Office\" + v, false);
        }

        private static void SetOutlook(string version, string bitness)
        {
            using (var k = Registry.ClassesRoot.CreateSubKey(@"Outlook.Application\CurVer"))
                k.SetValue(null, "Outlook.Application." + version);
            using (var k = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Office\" + version + @".0\Outlook"))
                if (bitness != null) k.SetValue("Bitness", bitness);
        }

        private bool Installed()
        {
            return InstallHost.Program.Install(_assembly) == 0 && File.Exists(InstallHost.Program.StatePath(_assembly));
        }

        [Fact]
        public void InstallRecordsTheTargetFolderAndUninstallRemovesTheLeftovers()
        {
            Assert.True(Installed());
            foreach (string f in new[] { "MinoZoOfficeConfig.xml", "MinoZoButtonReset.txt", "a.tmp", "keep.txt" })
                File.WriteAllText(Path.Combine(_dir, f), "x");

            var installer = InstallHost.Program.CreateInstallers(_assembly);
            var state = new System.Collections.Hashtable();
            installer[0].Install(state);
            Assert.Equal(_dir, state["TargetDir"]);

            Assert.Equal(0, InstallHost.Program.Uninstall(_assembly));
            // The add-in's leftovers and a.tmp must be gone, while keep.txt and the dll stay. The
            // ordinal sort makes GetFiles' order irrelevant.
            Assert.Equal(new[] { "MeldeVan.dll", "keep.txt" }, Array.ConvertAll(Directory.GetFiles(_dir), Path.GetFileName).OrderBy());
        }

        [Fact]
        public void SixtyFourBitOutlookStopsAndRollsBackTheInstall()
        {
            SetOutlook("16", "x64");
            Assert.Equal(1, InstallHost.Program.Install(_assembly));
            Assert.False(File.Exists(InstallHost.Program.StatePath(_assembly)));

            var installer = InstallHost.Program.CreateInstallers(_assembly)[0];
            var state = new System.Collections.Hashtable();
            // OnBeforeInstall is not public, so it is called by reflection before Install, which
            // must then throw with the WrongBitness text.
            typeof(System.Configuration.Install.Installer).GetMethod("OnBeforeInstall",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(installer, new object[] { state });
            var ex = Assert.Throws<System.Configuration.Install.InstallException>(() => installer.Install(state));
            Assert.Equal(new System.Resources.ResourceManager("GaldeLin.Properties.Resources", typeof(GaldeLin).Assembly).GetString("WrongBitness"), ex.Message);
        }

        [Fact]
        public void SixtyFourBitClickToRunOutlookWithoutABitnessValueStopsTheInstall()
        {
            SetOutlook("16", null);
            using (var k = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Office\ClickToRun\Configuration"))
                k.SetValue("Platform", "x64");
            Assert.Equal(1, InstallHost.Program.Install(_assembly));
        }

        [Theory]
        [InlineData("16", "x86")]  // 32-bit Outlook
        [InlineData("16", "arm")]  // an unknown bitness is logged and lets the install go on
        [InlineData("12", "x64")]  // 12 and below count as 32-bit; Bitness is not read
        public void OtherOutlookEditionsLetTheInstallGoOn(string version, string bitness)
        {
            SetOutlook(version, bitness);
            Assert.True(Installed());
        }
    }

    internal static class Sorting
    {
        /// <summary>
        /// Sorts in place and returns the same array.
        /// </summary>
        public static string[] OrderBy(this string[] a) { Array.Sort(a, StringComparer.Ordinal); return a; }
    }
}
