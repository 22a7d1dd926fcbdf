using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using Microsoft.Win32;

namespace MeldeVan
{
    /// <summary>
    /// RunInstaller(true) lets installer tools find and run this class.
    /// </summary>
    [RunInstaller(true)]
    public class GaldeLin : Installer
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The field is static, so it holds whatever message the last helper or Install wrote.
        /// </summary>
        public static string errMsg;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        public GaldeLin()
        {
            InitializeComponent();
            this.BeforeInstall += new InstallEventHandler(GaldeLin_BeforeInstall);
        }

        private void GaldeLin_BeforeInstall(object sender, InstallEventArgs e)
        {
            // Zero means "unknown". Because only 64 blocks the install, any failure to detect the
            // client lets the install go ahead.
            int outlookBitness = 0;
            int windowsBitness = 0;
            try
            {
                windowsBitness = getOSInfo();
                String olbitness = GetOutlookVersion();
                if (!String.IsNullOrEmpty(olbitness))
                {
                    // A non-numeric version makes Convert throw, and the catch below turns that
                    // into 0. Versions 12 and below are treated as 32-bit without reading the
                    // registry.
                    if (Convert.ToInt32(olbitness) > 12)
                    {
                        outlookBitness = GetOutlookBitness(olbitness, windowsBitness);
                    }
                    else
                    {
                        outlookBitness = 86;
                    }
                }
                else
                {
                    outlookBitness = 0;
                }

            }
            catch
            {
                outlookBitness = 0;
            }

            //If Outlook is 64 bit, this x86 installer cannot be used.
            if (outlookBitness == 64)
            {
                // Only a detected 64-bit client blocks the install. BeforeInstall is raised inside
                // base.Install, so this entry lands in the same stateSaver that Install checks in
                // its finally block, and that check throws InstallException.
                e.SavedState.Add("ErrorMessage", global::GaldeLin.Properties.Resources.WrongBitness);
            }
        }

        public override void Rollback(IDictionary savedState)
        {
            base.Rollback(savedState);
        }

        public override void Commit(IDictionary savedState)
        {
            base.Commit(savedState);
        }

        public override void Install(IDictionary stateSaver)
        {
            try
            {
                base.Install(stateSaver);

                // Get the target directory from command line and save it so we can use it in the uninstall method
                String targetDir = Path.GetDirectoryName(Context.Parameters["assemblypath"].ToString());
                // The assemblypath parameter holds this assembly's full path, so its folder is the
                // install folder. Uninstall reads it back under the TargetDir key.
                stateSaver.Add("TargetDir", targetDir);
            }
            catch (Exception e)
            {
                Context.LogMessage(e.Message);
                errMsg = e.Message;
                stateSaver.Add("ErrorMessage", errMsg);
            }
            finally
            {
                if (stateSaver.Contains("ErrorMessage"))
                {
                    // Any ErrorMessage entry, whether from the bitness check or from the catch
                    // above, ends the install with an InstallException, and the framework then
                    // rolls it back.
                    throw new InstallException(stateSaver["ErrorMessage"].ToString());
                }

            }
        }

        public override void Uninstall(IDictionary savedState)
        {
            // Cleanup runs after the base uninstall, and its errors are swallowed so leftover
            // files never fail the uninstall.
            base.Uninstall(savedState);
            // Delete the round trip config file if it exists
            try
            {
                // Without a saved TargetDir entry the indexer returns null and ToString throws.
                // The catch swallows that, so nothing is deleted.
                String targetDir = savedState["TargetDir"].ToString();

                if (!String.IsNullOrEmpty(targetDir))
                {
                    String file = Path.Combine(targetDir, "MinoZoOfficeConfig.xml");
                    if (File.Exists(file))
                    {
                        File.Delete(file);
                    }
                    file = Path.Combine(targetDir, "MinoZoButtonReset.txt");
                    if (File.Exists(file))
                    {
                        File.Delete(file);
                    }

                    // Only the top folder is searched. With a three-letter extension pattern,
                    // Windows also matches longer extensions that begin with .tmp.
                    String[] files = Directory.GetFiles(targetDir, "*.tmp");

                    // GetFiles returns full paths, so Path.Combine gives back tmpFile unchanged.
                    foreach (String tmpFile in files)
                    {
                        //Delete file
                        File.Delete(Path.Combine(targetDir, tmpFile));
                    }
                }
            }
            catch
            {
                //Do nothing just continue
            }
        }

        /// <summary>
        /// Method returns the bitness of the operating system
        /// </summary>
        /// <returns>64 or 32, or 0 on error</returns>
        private int getOSInfo()
        {
            int osBitness = 0;
            try
            {
                // This is true on 64-bit Windows even when this installer runs as a 32-bit
                // process.
                if (Environment.Is64BitOperatingSystem == true)
                {
                    osBitness = 64;
                }
                else
                {
                    osBitness = 32;
                }
            }
            catch (Exception ex)
            {
                Context.LogMessage(ex.Message);
                osBitness = 0;
            }
            return osBitness;
        }

        /// <summary>
        /// Method gets the bitness of the installed Outlook
        /// </summary>
        /// <param name="version"></param>
        /// <param name="windowsBitness"></param>
        /// <returns>86 or 64, or 0 if it could not be determined</returns>
        private int GetOutlookBitness(String version, int windowsBitness)
        {
            int outlookbitness = 0;
            try
            {
                String olbitness = ReadOutlookBitnessRegString(version, windowsBitness);
                if (!String.IsNullOrEmpty(olbitness))
                {
                    // The comparison ignores case. Any other value maps to 0 and is logged, which
                    // does not block the install.
                    if (olbitness.Equals(global::GaldeLin.Properties.Resources.x86, StringComparison.CurrentCultureIgnoreCase))
                    {
                        outlookbitness = 86;
                    }
                    else if (olbitness.Equals(global::GaldeLin.Properties.Resources.x64, StringComparison.CurrentCultureIgnoreCase))
                    {
                        outlookbitness = 64;
                    }
                    else
                    {
                        outlookbitness = 0;
                        errMsg = global::GaldeLin.Properties.Resources.BitnessReportedAs + olbitness;
                        Context.LogMessage(errMsg);
                    }

                }
                else
                {
                    errMsg = global::GaldeLin.Properties.Resources.BitnessReportedAsNull;
                    Context.LogMessage(errMsg);
                    outlookbitness = 0;
                }
            }
            catch (System.Security.SecurityException ex)
            {
                errMsg = ex.ToString();
                Context.LogMessage(errMsg);
                outlookbitness = 0;
            }
            catch (Exception ex)
            {
                errMsg = ex.ToString();
                Context.LogMessage(errMsg);
                outlookbitness = 0;
            }

            return outlookbitness;
        }

        /// <summary>
        /// Method gets the outlook version
        /// </summary>
        /// <returns>String</returns>
        private String GetOutlookVersion()
        {
            string version = "";
            try
            {
                string reg = ReadOutlookVersionRegString();
                if (!String.IsNullOrEmpty(reg))
                {
                    // Keeps the last two characters, so a CurVer value ending in 15 gives "15". A
                    // one-character value makes Substring throw, and the catch then returns empty.
                    version = reg.Substring((reg.Length) - 2);
                }
                else
                {
                    errMsg = global::GaldeLin.Properties.Resources.OLVersionEmpty;
                    Context.LogMessage(errMsg);
                    version = "";
                }

            }
            catch (Exception ex)
            {
                errMsg = ex.ToString();
                Context.LogMessage(errMsg);
                version = "";
            }
            return version;
        }

        /// <summary>
        /// Method reads the outlook app reg key and returns back the string. 
        /// CurVer tells us which olbitness the user has. Could be 12,14,15,16
        /// </summary>
        /// <returns>String</returns>
        private String ReadOutlookVersionRegString()
        {
            string curVer = "";
            try
            {
                using (RegistryKey regKey = Registry.ClassesRoot.OpenSubKey(global::GaldeLin.Properties.Resources.OutlookApplication))
                {
                    //Return empty if the subkey does not exist
                    if (regKey != null)
                    {
                        using (RegistryKey subKey = regKey.OpenSubKey(global::GaldeLin.Properties.Resources.CurVer))
                        {
                            if (subKey != null)
                            {
                                curVer = subKey.GetValue(null).ToString();
                            }
                            else
                            {
                                errMsg = global::GaldeLin.Properties.Resources.CurVerNull;
                                Context.LogMessage(errMsg);
                                curVer = "";
                            }
                        }
                    }
                }
            }
            catch (System.Security.SecurityException ex)
            {
                errMsg = ex.ToString();
                Context.LogMessage(errMsg);
                curVer = "";
            }
            catch (Exception ex)
            {
                errMsg = ex.ToString();
                Context.LogMessage(errMsg);
                curVer = "";
            }
            return curVer;
        }

        /// <summary>
        /// Method reads the outlook bitness reg key and returns back the string
        /// </summary>
        /// <param name="version">Outlook 2013 is 15, 2010 is 14, 2007 is 12</param>
        /// <param name="windowsBitness">Bitness of the OS (32 or 64) bit</param>
        /// <returns>String</returns>
        private String ReadOutlookBitnessRegString(string version, int windowsBitness)
        {
            String bitness = "";
            String keys = "";
            RegistryKey regKeyBase = null;
            RegistryKey regSubKey = null;
            try
            {
                keys = String.Format(@"Software\Microsoft\Office\{0}.0\Outlook", version);
                // The 64-bit view is read first because a 32-bit process is otherwise shown only
                // the redirected 32-bit view. Each later step runs only if the earlier ones found
                // no key or an empty value.
                if (windowsBitness == 64)
                {
                    regKeyBase = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                    regSubKey = regKeyBase.OpenSubKey(keys);
                    if (regSubKey != null)
                    {
                        // If the key exists but has no Bitness value, the read gives empty and the
                        // remaining views are tried.
                        bitness = Convert.ToString(regSubKey.GetValue("Bitness"));
                    }
                }

                // On 32-bit Windows regSubKey is still null here, so this read always runs.
                if(regSubKey == null || String.IsNullOrEmpty(bitness)) // Check again in 32 bit node
                {
                    regKeyBase = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                    regSubKey = regKeyBase.OpenSubKey(keys);
                    if (regSubKey != null)
                    {
                        bitness = Convert.ToString(regSubKey.GetValue("Bitness"));
                    }
                }

                if(regSubKey == null || String.IsNullOrEmpty(bitness)) // Check C2R key on 64 bit
                {
                    // From here on, keys holds the ClickToRun path, and the last step reuses it
                    // for the 32-bit view.
                    keys = @"Software\Microsoft\Office\ClickToRun\Configuration";
                    if (windowsBitness == 64)
                    {
                        regKeyBase = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                        regSubKey = regKeyBase.OpenSubKey(keys);
                        if (regSubKey != null)
                        {
                            bitness = Convert.ToString(regSubKey.GetValue("Platform"));
                        }
                    }
                }
                // On 32-bit Windows the step above is skipped, so this is the only ClickToRun
                // read.
                if(regSubKey == null || String.IsNullOrEmpty(bitness)) // Check again for 32 bit C2R and everything failed until here
                {
                    regKeyBase = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                    regSubKey = regKeyBase.OpenSubKey(keys);
                    if (regSubKey != null)
                    {
                        bitness = Convert.ToString(regSubKey.GetValue("Platform"));
                    }
                }

            }
            catch (System.Security.SecurityException ex)
            {
                errMsg = ex.ToString();
                Context.LogMessage(errMsg);
                bitness = "";
            }
            catch (Exception ex)
            {
                errMsg = ex.ToString();
                Context.LogMessage(errMsg);
                bitness = "";
            }
            return bitness;
        }

        public GaldeLin(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }
    }
}
