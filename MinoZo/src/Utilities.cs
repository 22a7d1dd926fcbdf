using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace MinoZo
{
    /// <summary>
    /// Static helpers used across the add-in. This piece: files and paths, encodings and
    /// passwords, language and environment. Utilities.Mail.cs holds the mail helpers and
    /// Utilities.AccountAndFolders.cs the service account, the registration data and the
    /// inbox/sent-items work.
    /// Every member catches and logs its own exceptions unless noted.
    /// </summary>
    internal static partial class Utilities
    {
        /// <summary>
        /// The reset marker the installer also knows (GaldeLin.cs): when it lies beside the add-in,
        /// the settings are reset once at start-up.
        /// </summary>
        private const string ResetSettingsFileName = "MinoZoButtonReset.txt";

        /// <summary>
        /// The Base64 list of WHOIS creation-date terms, beside the domains file.
        /// </summary>
        private const string DomainCreationTermsFileName = "DomainCreationTerms.dat";

        private static bool _rulesInitialized = false;

        #region Files and paths

        /// <summary>
        /// The add-in's own folder under the user's temp folder, created on demand. If it cannot
        /// be made, the temp folder itself is returned.
        /// </summary>
        internal static string GetTempFolder()
        {
            string folder = Path.GetTempPath();
            try
            {
                string subFolder = Path.Combine(folder, Properties.Resources.MinoZo);
                if (!Directory.Exists(subFolder))
                {
                    Directory.CreateDirectory(subFolder);
                }
                folder = subFolder;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return folder;
        }

        /// <summary>
        /// The built-in folder of the rules and sender files: the LanmeLio folder under the common
        /// application data folder (the folder the Browse dialog starts in).
        /// </summary>
        internal static string GetDefaultSafeSendersPath()
        {
            string path = "";
            try
            {
                path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Properties.Resources.LanmeLio);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return path;
        }

        /// <summary>
        /// The folder the rules files are read from and written to: the chosen safe-senders file
        /// location (its folder when it names a file), else the built-in folder. The folder is
        /// created when missing.
        /// </summary>
        internal static string GetDefaultRulesPath()
        {
            string path = "";
            try
            {
                path = GetRulesFolder(MinoZoSettingsProvider.SafeSendersFileLocation);
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return path;
        }

        internal static string GetDefaultRightRecipientPath()
        {
            return Path.Combine(GetDefaultRulesPath(), Properties.Resources.RightRecipientRules + Properties.Resources.XMLFileExtension);
        }

        /// <summary>
        /// The verified recipients file beside the user's settings file; "" when that folder
        /// cannot be made.
        /// </summary>
        internal static string GetVerifiedRecipientsPath()
        {
            string path = "";
            try
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Properties.Resources.MinoZo, Properties.Resources.AddinName);
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                path = Path.Combine(folder, Properties.Resources.SecureRecipientListFileName);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                path = "";
            }
            return path;
        }

        /// <summary>
        /// Loads the rule, domain and sender files into Connect.Globals: the LanmeLio Recommends
        /// rules of the add-in language (English when that language has no file), the send-by
        /// rules, the domain lists and creation-date terms, the safe senders, the right-recipient
        /// rules, and once the verified recipients and the WHOIS cache. Without force it runs only
        /// once; with force the rule lists are emptied and read again (language change).
        /// </summary>
        internal static void InitRuleAndDomainFiles(bool force)
        {
            try
            {
                if (_rulesInitialized && !force)
                {
                    return;
                }
                _rulesInitialized = true;

                string lang = GetRulesLanguage();
                string rulesPath = GetDefaultRulesPath();
                string recommendsFolder = MinoZoSettingsProvider.LanmeLioRecommendsFileLocation;
                if (string.IsNullOrEmpty(recommendsFolder))
                {
                    recommendsFolder = rulesPath;
                }

                Connect.Globals.RulesList.Clear();
                Connect.Globals.SendByLanmeLioRulesList.Clear();

                // The stock files ship beside the add-in (its install folder, CodeBase, as the add-in
                // may run from a shadow copy); a file in the rules folder comes first.
                string addinFolder = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
                string recommendsFile = GetRecommendsRulesFile(recommendsFolder, lang);
                if (!File.Exists(recommendsFile))
                {
                    recommendsFile = GetRecommendsRulesFile(addinFolder, lang);
                }
                if (!File.Exists(recommendsFile))
                {
                    lang = Properties.Resources.EnglishCode;
                    recommendsFile = GetRecommendsRulesFile(recommendsFolder, lang);
                    if (!File.Exists(recommendsFile))
                    {
                        recommendsFile = GetRecommendsRulesFile(addinFolder, lang);
                    }
                }
                XMLUtilities.GetRulesSettings(recommendsFile, lang);
                string sendByFile = Path.Combine(rulesPath, Properties.Resources.SendByLanmeLioRulesFileName + Properties.Resources.XMLFileExtension);
                if (!File.Exists(sendByFile))
                {
                    sendByFile = Path.Combine(addinFolder, Path.GetFileName(sendByFile));
                }
                XMLUtilities.GetSendByLanmeLioRulesSettings(sendByFile);
                XMLUtilities.GetDomainAgesSettings(Path.Combine(rulesPath, Properties.Resources.Domains + Properties.Resources.XMLFileExtension));
                string termsFile = Path.Combine(rulesPath, DomainCreationTermsFileName);
                XMLUtilities.GetDomainCreationDateTerms(File.Exists(termsFile) ? termsFile : Path.Combine(addinFolder, DomainCreationTermsFileName));
                XMLUtilities.GetSafeSendersSettings(GetSafeSendersFile());
                XMLUtilities.GetRightRecipientSafeSendersSettings(GetDefaultRightRecipientPath());

                // Neither depends on the language: read them only while nothing is loaded.
                if (Connect.Globals.VerifiedRecipientsList.Count == 0)
                {
                    XMLUtilities.GetVerifiedRecipientsSettings(GetVerifiedRecipientsPath());
                }
                if (Connect.Globals.WhoIsDataList == null || Connect.Globals.WhoIsDataList.Count == 0)
                {
                    WhoIsUtilities.GetWhoIsDataFile();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Moves the rules and sender files from the old location to the new one (either may name
        /// the folder or the safe-senders file; an empty old location is the built-in folder). A
        /// file already at the destination is replaced. True when every file was moved.
        /// </summary>
        internal static bool MoveRulesFiles(string oldLocation, string newLocation)
        {
            bool moved = true;
            try
            {
                string oldFolder = GetRulesFolder(oldLocation);
                string newFolder = GetRulesFolder(newLocation);
                if (string.Equals(Path.GetFullPath(oldFolder).TrimEnd(Path.DirectorySeparatorChar), Path.GetFullPath(newFolder).TrimEnd(Path.DirectorySeparatorChar), StringComparison.CurrentCultureIgnoreCase))
                {
                    return true;
                }
                if (!Directory.Exists(newFolder))
                {
                    Directory.CreateDirectory(newFolder);
                }
                if (Directory.Exists(oldFolder))
                {
                    List<string> names = new List<string>
                    {
                        Properties.Resources.SafeSenders + Properties.Resources.XMLFileExtension,
                        Properties.Resources.SendByLanmeLioRulesFileName + Properties.Resources.XMLFileExtension,
                        Properties.Resources.RightRecipientRules + Properties.Resources.XMLFileExtension,
                        Properties.Resources.Domains + Properties.Resources.XMLFileExtension,
                        DomainCreationTermsFileName
                    };
                    if (!string.IsNullOrEmpty(oldLocation) && File.Exists(oldLocation))
                    {
                        names.Add(Path.GetFileName(oldLocation));
                    }
                    foreach (string file in Directory.GetFiles(oldFolder, Properties.Resources.LanmeLioRecommendsAttributeName + "*" + Properties.Resources.XMLFileExtension))
                    {
                        names.Add(Path.GetFileName(file));
                    }
                    foreach (string name in names.Distinct(StringComparer.CurrentCultureIgnoreCase))
                    {
                        string source = Path.Combine(oldFolder, name);
                        if (File.Exists(source))
                        {
                            string destination = Path.Combine(newFolder, name);
                            if (File.Exists(destination))
                            {
                                ClearFileAttributes(destination);
                                File.Delete(destination);
                            }
                            File.Move(source, destination);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                moved = false;
            }
            return moved;
        }

        /// <summary>
        /// When the reset marker lies beside the add-in, every setting goes back to its default
        /// and the marker is deleted. The administrator's configuration file beside the add-in is
        /// then applied over the settings (XMLUtilities.GetInitialSettings skips a missing file).
        /// </summary>
        internal static void CheckForResetSettingsFilePresence()
        {
            try
            {
                string folder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                string resetFile = Path.Combine(folder, ResetSettingsFileName);
                if (File.Exists(resetFile))
                {
                    Logger.LogInfo(eLogLevel.Info, "Settings reset requested by " + resetFile);
                    XMLUtilities.SetDefaultSettings();
                    ClearFileAttributes(resetFile);
                    File.Delete(resetFile);
                }
                XMLUtilities.GetInitialSettings(Path.Combine(folder, Properties.Resources.PribeDexConfigurationFile));
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Upper-case hex of the SHA-512 hash of the UTF-8 text: 128 digits, the form of the stock
        /// checksums in Connect.cs and XMLUtilities.GetRulesSettings.
        /// </summary>
        internal static string GetFileChecksum(string fileText)
        {
            string checksum = "";
            try
            {
                using (SHA512 sha = SHA512.Create())
                {
                    byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(fileText ?? ""));
                    checksum = ByteArrayToHex(hash) as string;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                checksum = "";
            }
            return checksum;
        }

        /// <summary>
        /// Replaces every character a file name cannot hold, here or on Windows, with '_'. An
        /// empty result becomes a new GUID so the caller always gets a name.
        /// </summary>
        internal static string MakeLegalFileName(object name)
        {
            string fileName = Convert.ToString(name) ?? "";
            try
            {
                char[] invalid = Path.GetInvalidFileNameChars().Concat("\"<>|:*?\\/".ToCharArray()).ToArray();
                StringBuilder sb = new StringBuilder(fileName.Length);
                foreach (char c in fileName)
                {
                    sb.Append((Array.IndexOf(invalid, c) >= 0 || char.IsControl(c)) ? '_' : c);
                }
                fileName = sb.ToString().Trim();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            if (string.IsNullOrEmpty(fileName))
            {
                fileName = Guid.NewGuid().ToString("N");
            }
            return fileName;
        }

        /// <summary>
        /// A path beside the given one that no file uses yet: "name (1).ext", "name (2).ext", ...
        /// </summary>
        internal static string GetUsableFileName(string filePath)
        {
            string usable = filePath;
            try
            {
                string folder = Path.GetDirectoryName(filePath);
                string name = Path.GetFileNameWithoutExtension(filePath);
                string extension = Path.GetExtension(filePath);
                int index = 1;
                while (File.Exists(usable))
                {
                    usable = Path.Combine(folder, string.Format("{0} ({1}){2}", name, index, extension));
                    index++;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return usable;
        }

        /// <summary>
        /// Clears read-only and the other attributes so the file can be deleted or overwritten.
        /// </summary>
        internal static void ClearFileAttributes(string filePath)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    File.SetAttributes(filePath, FileAttributes.Normal);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Base64 of the UTF-8 text, the form of the add-in's data files; "" on failure.
        /// </summary>
        internal static string Base64Encode(string plainText)
        {
            string encoded = "";
            try
            {
                encoded = Convert.ToBase64String(Encoding.UTF8.GetBytes(plainText ?? ""));
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                encoded = "";
            }
            return encoded;
        }

        /// <summary>
        /// The UTF-8 text of Base64 data (line breaks allowed); "" when it is not Base64.
        /// </summary>
        internal static string Base64Decode(string encodedText)
        {
            return GetDecodedString(encodedText?.Trim());
        }

        private static string GetRulesLanguage()
        {
            string lang = MinoZoSettingsProvider.LanguageString;
            if (string.IsNullOrEmpty(lang))
            {
                lang = Properties.Resources.EnglishCode;
            }
            lang = lang.ToLower();
            int dash = lang.IndexOf('-');
            if (dash > 0)
            {
                lang = lang.Substring(0, dash);
            }
            return lang;
        }

        private static string GetRecommendsRulesFile(string folder, string lang)
        {
            return Path.Combine(folder, Properties.Resources.LanmeLioRecommendsAttributeName + "_" + lang + Properties.Resources.XMLFileExtension);
        }

        /// <summary>
        /// A location setting names a folder or the safe-senders file in it; empty is the built-in
        /// folder.
        /// </summary>
        private static string GetRulesFolder(string location)
        {
            if (string.IsNullOrEmpty(location))
            {
                return GetDefaultSafeSendersPath();
            }
            if (!Directory.Exists(location) && File.Exists(location))
            {
                return Path.GetDirectoryName(location);
            }
            return location;
        }

        /// <summary>
        /// The safe-senders file: the location setting when it names an existing file, else the
        /// safe-senders file in the rules folder.
        /// </summary>
        internal static string GetSafeSendersFile()
        {
            string location = MinoZoSettingsProvider.SafeSendersFileLocation;
            if (!string.IsNullOrEmpty(location) && File.Exists(location))
            {
                return location;
            }
            return Path.Combine(GetDefaultRulesPath(), Properties.Resources.SafeSenders + Properties.Resources.XMLFileExtension);
        }
        #endregion

        #region Encoding, crypto and passwords

        /// <summary>
        /// Base64 of the UTF-8 text, the form in which passwords and account values are kept in
        /// the settings; "" on failure.
        /// </summary>
        internal static string GetEncodedString(string plainText)
        {
            return Base64Encode(plainText);
        }

        /// <summary>
        /// Reverses GetEncodedString through Crypto.GetDecodedString; "" for empty or bad input.
        /// </summary>
        internal static string GetDecodedString(string encodedText)
        {
            string decoded = "";
            try
            {
                Crypto crypto = new Crypto();
                crypto.GetDecodedString(encodedText, out decoded);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                decoded = "";
            }
            return decoded ?? "";
        }

        /// <summary>
        /// Upper-case hex, two digits per byte; "" for null.
        /// </summary>
        internal static object ByteArrayToHex(byte[] bytes)
        {
            if (bytes == null)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// A system password: 12 characters from letters and digits that cannot be mistaken for
        /// one another, drawn with a cryptographic random generator.
        /// </summary>
        internal static string GetRandomPassword()
        {
            const string chars = "ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnopqrstuvwxyz23456789";
            StringBuilder sb = new StringBuilder();
            try
            {
                byte[] random = new byte[12];
                using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
                {
                    rng.GetBytes(random);
                }
                foreach (byte b in random)
                {
                    sb.Append(chars[b % chars.Length]);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return sb.ToString();
        }

        /// <summary>
        /// A custom encryption password must have LANMELIO_PASSWORD_MIN_LENGTH to
        /// LANMELIO_PASSWORD_MAX_LENGTH characters (the callers then show PasswordMinimumSize).
        /// </summary>
        internal static bool ValidateEncryptionPassword(string password)
        {
            return !string.IsNullOrEmpty(password)
                && password.Length >= GlobalProperties.LANMELIO_PASSWORD_MIN_LENGTH
                && password.Length <= GlobalProperties.LANMELIO_PASSWORD_MAX_LENGTH;
        }

        /// <summary>
        /// The configured password rules: at least minLength characters and, when asked for, an
        /// upper-case letter, a digit and a symbol (any character that is not a letter or digit).
        /// </summary>
        internal static bool IsPasswordValid(string password, int minLength, bool upperCase, bool number, bool symbol)
        {
            if (string.IsNullOrEmpty(password) || password.Length < minLength)
            {
                return false;
            }
            if (upperCase && !password.Any(char.IsUpper))
            {
                return false;
            }
            if (number && !password.Any(char.IsDigit))
            {
                return false;
            }
            if (symbol && password.All(char.IsLetterOrDigit))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The service account password: six characters at least (the wizard's SixCharMinimum
        /// rule) and LANMELIO_PASSWORD_MAX_LENGTH at most.
        /// </summary>
        internal static bool IsLargeMailPasswordValid(string password)
        {
            return !string.IsNullOrEmpty(password)
                && password.Length >= 6
                && password.Length <= GlobalProperties.LANMELIO_PASSWORD_MAX_LENGTH;
        }

        /// <summary>
        /// Percent-encodes the text for a query string value.
        /// </summary>
        internal static string EncodeURL(string text)
        {
            string encoded = "";
            try
            {
                encoded = Uri.EscapeDataString(text ?? "");
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                encoded = "";
            }
            return encoded;
        }
        #endregion

        #region Language and environment

        internal static string AssemblyVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        /// <summary>
        /// The first lines of each log file: add-in and version, time, system and Outlook version.
        /// Must not log itself (the Logger calls it while opening its file).
        /// </summary>
        internal static string CreateLogHeader()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendLine(new string('=', 72));
                sb.AppendLine(Properties.Resources.AddinName + " " + AssemblyVersion);
                sb.AppendLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " (UTC " + DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss") + ")");
                sb.AppendLine(Environment.OSVersion + ", CLR " + Environment.Version + (Environment.Is64BitProcess ? ", 64-bit" : ", 32-bit") + ", " + CultureInfo.CurrentUICulture.Name);
                if (Connect.Globals != null && Connect.Globals.OlApplication != null)
                {
                    sb.AppendLine("Outlook " + Connect.Globals.OlApplication.Version);
                }
                sb.Append(new string('=', 72));
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Opens the address with the system's default handler: the shell on Windows, xdg-open on
        /// Linux (the runtime's shell execution when xdg-open is missing).
        /// </summary>
        internal static void StartBrowser(string url)
        {
            try
            {
                if (string.IsNullOrEmpty(url))
                {
                    return;
                }
                if (Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX)
                {
                    try
                    {
                        Process.Start(new ProcessStartInfo("xdg-open", "\"" + url.Replace("\"", "%22") + "\"") { UseShellExecute = false });
                        return;
                    }
                    catch (Exception ex)
                    {
                        // No xdg-open: let the runtime's shell execution find a handler.
                        Logger.LogException(ex, ex.Message);
                    }
                }
                Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Switches the thread and the resources to the add-in language (LanguageString, else the
        /// system language); a language without installed resources falls back to English.
        /// </summary>
        internal static void SetAddinLanguage()
        {
            try
            {
                string lang = MinoZoSettingsProvider.LanguageString;
                if (string.IsNullOrEmpty(lang))
                {
                    lang = GetTwoLetterISOLanguageName();
                }
                if (!IsLanguageInstalled(lang))
                {
                    lang = Properties.Resources.EnglishCode;
                }
                CultureInfo culture = new CultureInfo(lang);
                Thread.CurrentThread.CurrentUICulture = culture;
                Properties.Resources.Culture = culture;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// The languages the add-in has resources for: English (the neutral resources) and each
        /// culture folder beside the add-in holding its satellite resources assembly.
        /// </summary>
        internal static List<string> GetInstalledLanguagesList()
        {
            List<string> languages = new List<string> { Properties.Resources.EnglishCode };
            try
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                string folder = Path.GetDirectoryName(assembly.Location);
                string satellite = assembly.GetName().Name + ".resources.dll";
                foreach (string subFolder in Directory.GetDirectories(folder))
                {
                    if (File.Exists(Path.Combine(subFolder, satellite)))
                    {
                        try
                        {
                            string name = CultureInfo.GetCultureInfo(Path.GetFileName(subFolder)).Name;
                            if (!languages.Contains(name, StringComparer.CurrentCultureIgnoreCase))
                            {
                                languages.Add(name);
                            }
                        }
                        catch (CultureNotFoundException)
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return languages;
        }

        /// <summary>
        /// Language code to display name, in the form GetLanguageDisplayName gives.
        /// </summary>
        internal static Dictionary<string, string> GetInstalledLanguagesNames(List<string> languages)
        {
            Dictionary<string, string> names = new Dictionary<string, string>();
            try
            {
                foreach (string code in languages)
                {
                    if (!string.IsNullOrEmpty(code) && !names.ContainsKey(code))
                    {
                        names.Add(code, GetLanguageDisplayName(code));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return names;
        }

        /// <summary>
        /// The culture's display name cut before "(" as GlobalProperties.GetCurrentLanguageDisplayName
        /// does, so the two match; English for an empty code, the code itself for an unknown one.
        /// </summary>
        internal static string GetLanguageDisplayName(string languageCode)
        {
            string result = Properties.Resources.English;
            try
            {
                if (!string.IsNullOrEmpty(languageCode))
                {
                    result = languageCode;
                    result = new CultureInfo(languageCode.Trim()).DisplayName;
                    int pos = result.IndexOf("(");
                    if (pos > 0)
                    {
                        result = result.Substring(0, pos);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return result;
        }

        internal static bool IsLanguageInstalled(string languageCode)
        {
            if (string.IsNullOrEmpty(languageCode))
            {
                return false;
            }
            string code = languageCode.Trim();
            foreach (string installed in GetInstalledLanguagesList())
            {
                if (installed.Equals(code, StringComparison.CurrentCultureIgnoreCase))
                {
                    return true;
                }
                int dash = installed.IndexOf('-');
                if (dash > 0 && installed.Substring(0, dash).Equals(code, StringComparison.CurrentCultureIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Two-letter name of the current culture, e.g. "de".
        /// </summary>
        internal static string GetTwoLetterISOLanguageName()
        {
            string result = Properties.Resources.EnglishCode;
            try
            {
                result = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Outlook's own offline state (NameSpace.Offline); false when it cannot be read.
        /// </summary>
        internal static bool IsOutlookOffline()
        {
            bool offline = false;
            try
            {
                if (Connect.Globals != null && Connect.Globals.OlNameSpace != null)
                {
                    offline = Connect.Globals.OlNameSpace.Offline;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return offline;
        }

        /// <summary>
        /// Outlook's "Send immediately when connected" option: the DWORD "Send Mail Immediately"
        /// under HKCU\Software\Microsoft\Office\&lt;version&gt;.0\Outlook\Options\Mail. Outlook's
        /// default, on, applies while the value is absent.
        /// </summary>
        internal static bool OutlookSendImmediate()
        {
            bool sendImmediate = true;
            try
            {
                string keyPath = string.Format(@"Software\Microsoft\Office\{0}.0\Outlook\Options\Mail", Connect.Globals.OlVersion);
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(keyPath, false))
                {
                    if (key != null)
                    {
                        object value = key.GetValue("Send Mail Immediately");
                        if (value != null)
                        {
                            sendImmediate = Convert.ToInt32(value) != 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return sendImmediate;
        }

        /// <summary>
        /// Whether the Metadata Assistant's send handler can be created; tested once per session.
        /// When it can, Globals.MetaDataAsst is set up for MetaDataAssistantContinue.
        /// </summary>
        internal static bool IsMetaDataAssistantRunning()
        {
            try
            {
                if (!Connect.Globals.MetaDataAssistantTested)
                {
                    Connect.Globals.MetaDataAssistantTested = true;
                    Type type = FindTypeForProgId(Properties.Resources.MetadataAssistantSendHandler, typeof(MetadataAssistantOutlook.MAOutlook));
                    Connect.Globals.MetaDataAssistantRunning = (type != null);
                    if (Connect.Globals.MetaDataAssistantRunning && Connect.Globals.MetaDataAsst == null)
                    {
                        Connect.Globals.MetaDataAsst = new MDAO();
                    }
                }
                return Connect.Globals.MetaDataAssistantRunning;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Creates a COM server by ProgId. A loaded class whose [ProgId] or full name matches
        /// (T's own assembly first) is created directly; otherwise the registered COM class.
        /// Null when neither exists.
        /// </summary>
        internal static T CreateObject<T>(string progId) where T : class
        {
            T obj = null;
            try
            {
                Type type = FindTypeForProgId(progId, typeof(T));
                if (type != null)
                {
                    obj = Activator.CreateInstance(type) as T;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return obj;
        }

        private static Type FindTypeForProgId(string progId, Type hint)
        {
            if (string.IsNullOrEmpty(progId))
            {
                return null;
            }
            List<Assembly> assemblies = new List<Assembly>();
            if (hint != null)
            {
                assemblies.Add(hint.Assembly);
            }
            assemblies.AddRange(AppDomain.CurrentDomain.GetAssemblies().Where(a => !assemblies.Contains(a)));
            foreach (Assembly assembly in assemblies)
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException rtle)
                {
                    types = rtle.Types.Where(t => t != null).ToArray();
                }
                catch (Exception)
                {
                    continue;
                }
                foreach (Type type in types)
                {
                    if (!type.IsClass || type.IsAbstract)
                    {
                        continue;
                    }
                    System.Runtime.InteropServices.ProgIdAttribute attribute = (System.Runtime.InteropServices.ProgIdAttribute)Attribute.GetCustomAttribute(type, typeof(System.Runtime.InteropServices.ProgIdAttribute));
                    if ((attribute != null && progId.Equals(attribute.Value, StringComparison.OrdinalIgnoreCase)) || progId.Equals(type.FullName, StringComparison.Ordinal))
                    {
                        return type;
                    }
                }
            }
            try
            {
                return Type.GetTypeFromProgID(progId);
            }
            catch (Exception ex)
            {
                // Mono has no COM class registry.
                Debug.WriteLine(ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Routes the web calls through the configured proxy (WebRequest.DefaultWebProxy, which
        /// the shared HttpClient uses) and keeps the values in Globals.ProxySettings. With a user
        /// name the credentials go along, for the given authentication scheme when there is one.
        /// </summary>
        internal static void InitProxy(string ip, string port, string authentication, string userName, string password)
        {
            try
            {
                if (Connect.Globals != null)
                {
                    Connect.Globals.ProxySettings = new ProxySettings { IP = ip, Port = port, Authentication = authentication, UserName = userName, Password = password };
                }
                if (string.IsNullOrEmpty(ip))
                {
                    return;
                }
                string address = string.IsNullOrEmpty(port) ? ip : ip + ":" + port;
                if (!address.Contains("://"))
                {
                    address = "http://" + address;
                }
                Uri proxyUri = new Uri(address);
                WebProxy proxy = new WebProxy(proxyUri, true);
                if (!string.IsNullOrEmpty(userName))
                {
                    NetworkCredential credential = new NetworkCredential(userName, password);
                    if (!string.IsNullOrEmpty(authentication))
                    {
                        CredentialCache cache = new CredentialCache();
                        cache.Add(proxyUri, authentication, credential);
                        proxy.Credentials = cache;
                    }
                    else
                    {
                        proxy.Credentials = credential;
                    }
                }
                WebRequest.DefaultWebProxy = proxy;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        internal static void SetFirstRunState(bool firstRun)
        {
            try
            {
                MinoZoSettingsProvider.FirstRun = firstRun;
                MinoZoSettingsProvider.Save();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        internal static bool GetFirstRunState()
        {
            bool firstRun = false;
            try
            {
                firstRun = MinoZoSettingsProvider.FirstRun;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return firstRun;
        }
        #endregion

        #region Client codes

        /// <summary>
        /// The client code file (ReferenceCodeFileLocation, else the default file in the add-in's
        /// application data folder); the folder and an empty file are created when missing. ""
        /// when no usable path can be made.
        /// </summary>
        internal static string SetupClientCodeFile()
        {
            string clientCodeFile = "";
            try
            {
                string defaultFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Properties.Resources.MinoZo);
                string location = MinoZoSettingsProvider.ReferenceCodeFileLocation;
                string folder = string.IsNullOrEmpty(location) ? "" : Path.GetDirectoryName(location);
                string file = string.IsNullOrEmpty(location) ? "" : Path.GetFileName(location);
                if (string.IsNullOrEmpty(folder))
                {
                    folder = defaultFolder;
                }
                if (string.IsNullOrEmpty(file))
                {
                    file = Properties.Resources.ClientCodeDefaultFileName;
                }
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                clientCodeFile = Path.Combine(folder, file);
                if (!File.Exists(clientCodeFile))
                {
                    using (File.Create(clientCodeFile))
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                clientCodeFile = "";
            }
            return clientCodeFile;
        }

        /// <summary>
        /// The codes of the file, one per line, trimmed; null when the file cannot be read.
        /// </summary>
        internal static string[] ReturnClientCodeFileEntryArray(string clientCodeFile)
        {
            string[] entries = null;
            try
            {
                if (!string.IsNullOrEmpty(clientCodeFile) && File.Exists(clientCodeFile))
                {
                    entries = File.ReadAllLines(clientCodeFile).Select(l => l.Trim()).ToArray();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                entries = null;
            }
            return entries;
        }

        /// <summary>
        /// The required code length from ReferenceCodeFormat (its absolute value); 0 when no length
        /// is required or the setting is not a number.
        /// </summary>
        internal static int ReturnClientCodeFormatSize()
        {
            int size = 0;
            try
            {
                int value;
                if (int.TryParse(MinoZoSettingsProvider.ReferenceCodeFormat, out value))
                {
                    size = Math.Abs(value);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                size = 0;
            }
            return size;
        }

        /// <summary>
        /// A code fits the format when it is not empty and, with a format size, has exactly that
        /// many characters.
        /// </summary>
        internal static bool TestClientCodeFormat(string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                return false;
            }
            int size = ReturnClientCodeFormatSize();
            return size <= 0 || code.Length == size;
        }
        #endregion
    }
}
