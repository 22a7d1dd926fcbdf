using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Redemption;

namespace MinoZo
{
    /// <summary>
    /// Utilities, third piece: the service account token and logon, the registration data file
    /// and its AES payloads, the RSign button and the Inbox / Sent Items work.
    /// </summary>
    internal static partial class Utilities
    {
        private const int PR_ENTRYID = 0x0FFF0102;
        private const int PR_SENDER_EMAIL_ADDRESS = 0x0C1F001E;
        private const int PR_SUBJECT = 0x0037001E;
        private const int PR_TRANSPORT_MESSAGE_HEADERS = 0x007D001F;

        private static StartupWorker _synchWorker = null;

        #region Service account

        /// <summary>
        /// Restores the token saved by SaveLargeMailToken into Globals.LargeMailToken. True when a
        /// token was restored and has not expired.
        /// </summary>
        internal static bool InitLargeMailToken()
        {
            bool valid = false;
            try
            {
                string saved = MinoZoSettingsProvider.LargeMailAuthenticationToken;
                if (!string.IsNullOrEmpty(saved))
                {
                    OAuthResponse token = JsonDataHelper.Deserialize<OAuthResponse>(saved);
                    if (token != null && !string.IsNullOrEmpty(token.AccessToken))
                    {
                        Connect.Globals.LargeMailToken = token;
                        valid = !Connect.Globals.LargeMailAPI.IsTokenExpired();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Keeps Globals.LargeMailToken in the settings (JSON), or clears the setting when there is
        /// no token.
        /// </summary>
        internal static void SaveLargeMailToken()
        {
            try
            {
                OAuthResponse token = Connect.Globals.LargeMailToken;
                MinoZoSettingsProvider.LargeMailAuthenticationToken = (token == null) ? "" : JsonDataHelper.Serialize(token);
                MinoZoSettingsProvider.Save();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        internal static void ClearLargeMailAuthenticationToken()
        {
            try
            {
                Connect.Globals.LargeMailToken = null;
                MinoZoSettingsProvider.LargeMailAuthenticationToken = "";
                MinoZoSettingsProvider.Save();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// True when a token is held, has not expired and the service still accepts it.
        /// </summary>
        internal static bool IsLargeMailLoggedOn()
        {
            bool loggedOn = false;
            try
            {
                REST_API api = Connect.Globals.LargeMailAPI;
                if (api != null && Connect.Globals.LargeMailToken != null && !api.IsTokenExpired())
                {
                    string message;
                    loggedOn = api.ValidateToken(out message);
                    if (!loggedOn && !string.IsNullOrEmpty(message))
                    {
                        Logger.LogInfo(eLogLevel.Info, message);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                loggedOn = false;
            }
            return loggedOn;
        }

        /// <summary>
        /// Makes sure the service account is logged on and tells whether a logon is still needed.
        /// A live token needs nothing; otherwise the stored credentials are tried, and when they
        /// fail the login dialog is shown (online only). True while there is no valid logon.
        /// </summary>
        internal static bool NeedLargeMailLogon()
        {
            bool needLogon = true;
            try
            {
                REST_API api = Connect.Globals.LargeMailAPI;
                if (api == null)
                {
                    return true;
                }
                if (Connect.Globals.LargeMailToken != null && !api.IsTokenExpired())
                {
                    return false;
                }
                if (api.GetToken())
                {
                    SaveLargeMailToken();
                    return false;
                }
                if (!IsOutlookOffline())
                {
                    using (LargeMailLogin login = new LargeMailLogin(api))
                    {
                        login.ShowDialog();
                    }
                }
                needLogon = Connect.Globals.LargeMailToken == null || api.IsTokenExpired();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                needLogon = true;
            }
            return needLogon;
        }

        /// <summary>
        /// The logon gate before a rules-driven send: true when the account is logged on (after
        /// the logon NeedLargeMailLogon offers) or the deployment is an enterprise one.
        /// </summary>
        internal static bool CheckLargeMailLogon()
        {
            return MinoZoSettingsProvider.EnterpriseDeployment || !NeedLargeMailLogon();
        }

        /// <summary>
        /// The silent logon of the start-up sweep (a worker thread, so no dialog): when no valid
        /// token is held, a new one is asked for with the stored credentials and saved.
        /// </summary>
        internal static void DoLargeMailStartupLogon()
        {
            try
            {
                if (!IsLargeMailLoggedOn() && !string.IsNullOrEmpty(MinoZoSettingsProvider.LargeMailEmailAddress))
                {
                    if (Connect.Globals.LargeMailAPI.GetToken())
                    {
                        SaveLargeMailToken();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Asks the service whether the default address has a registered account and keeps the
        /// answer in LargeMailRegistered.
        /// </summary>
        internal static bool GetLargeMailRegistration()
        {
            bool registered = false;
            try
            {
                string message;
                string email = Connect.Globals.DefaultEmailAddress;
                if (!string.IsNullOrEmpty(email))
                {
                    AccountStatus status = Connect.Globals.LargeMailAPI.GetAccountStatus(email, out message);
                    registered = Connect.Globals.LargeMailAPI.IsUserRegistered(status, out message);
                    if (status == null && !string.IsNullOrEmpty(message))
                    {
                        Logger.LogInfo(eLogLevel.Warning, message);
                    }
                }
                MinoZoSettingsProvider.LargeMailRegistered = registered;
                MinoZoSettingsProvider.Save();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                registered = false;
            }
            return registered;
        }

        /// <summary>
        /// The explorer's RSign button: opens RSign's auto-login page in the WebForm, which posts
        /// the default address and the service token to it. A token is fetched first when none is
        /// live.
        /// </summary>
        internal static void RSignButtonClick()
        {
            try
            {
                REST_API api = Connect.Globals.LargeMailAPI;
                if (api != null && (Connect.Globals.LargeMailToken == null || api.IsTokenExpired()))
                {
                    if (api.GetToken())
                    {
                        SaveLargeMailToken();
                    }
                }
                REST_Interfaces interfaces = new REST_Interfaces();
                string host = MinoZoSettingsProvider.RESTAdvancedRSignEndpointAddress;
                if (string.IsNullOrEmpty(host))
                {
                    host = interfaces.Default_REST_Advanced_RSign_Endpoint(REST_Endpoint_Platform.Production);
                }
                string uri = host.TrimEnd('/') + interfaces.AdvancedRSign;
                WebForm webForm = new WebForm(uri);
                webForm.Show();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }
        #endregion

        #region Registration data

        /// <summary>
        /// Disappearing Ink off, with the configured link text, view time, views and encryption.
        /// </summary>
        internal static DisappearingInkProperties InitDisappearingInkStruct()
        {
            DisappearingInkProperties ink = new DisappearingInkProperties
            {
                Enabled = false,
                To = false,
                Cc = false,
                Bcc = false,
                CustomText = "",
                LinkText = "",
                Encrypt = false,
                ViewDuration = 0,
                ViewNum = 0
            };
            try
            {
                ink.LinkText = MinoZoSettingsProvider.DisappearingInkLinkText;
                ink.Encrypt = MinoZoSettingsProvider.DisappearingInkEncrypt;
                ink.ViewDuration = MinoZoSettingsProvider.DisappearingInkViewTime;
                ink.ViewNum = MinoZoSettingsProvider.DisappearingInkViews;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return ink;
        }

        /// <summary>
        /// The registration data of a send made through the external API: its options decide the
        /// sending option, and its encryption settings the password, TLS and e-mailing of the
        /// password.
        /// </summary>
        internal static StringBuilder CreateRegDataFileStream(string regdataFilePath, SendRegisteredOptions options)
        {
            SendingOptions option = SendingOptions.Unmarked;
            string password = "";
            bool emailPassword = false;
            if (options != null)
            {
                option = options.SendMarked ? SendingOptions.Registered : SendingOptions.Unmarked;
                if (options.Encrypted)
                {
                    option = SendingOptions.Encrypt_MessageLevel;
                    if (options.APIEncryptionSettings != null)
                    {
                        password = options.APIEncryptionSettings.Password ?? "";
                        emailPassword = options.APIEncryptionSettings.EmailPassword;
                        if (options.APIEncryptionSettings.TransmissionLevel)
                        {
                            option = SendingOptions.Encrypt_Transmission;
                        }
                    }
                }
            }
            return CreateRegDataFileStream(regdataFilePath, false, false, false, false, false, false, "", option, false, false, false,
                password, string.IsNullOrEmpty(password), emailPassword, InitDisappearingInkStruct(), false);
        }

        internal static StringBuilder CreateRegDataFileStream(string regdataFilePath, SendOptionsRegisteredSecureOnly form)
        {
            return CreateRegDataFileStream(regdataFilePath, form.SendOptionSelected, form.Password);
        }

        internal static StringBuilder CreateRegDataFileStream(string regdataFilePath, SendSecureOnlyGetPassword form)
        {
            return CreateRegDataFileStream(regdataFilePath, form.SendOptionSelected, form.Password);
        }

        /// <summary>
        /// The registration data of a send with only an option and a password; the password
        /// handling and Active Tracker follow the configured defaults.
        /// </summary>
        internal static StringBuilder CreateRegDataFileStream(string regdataFilePath, SendingOptions sendingOption, string password)
        {
            bool systemPassword = false;
            bool emailPassword = false;
            bool activeTracker = false;
            try
            {
                systemPassword = MinoZoSettingsProvider.SystemGeneratedPasswordDefault;
                emailPassword = MinoZoSettingsProvider.AutoPasswordDefault;
                activeTracker = MinoZoSettingsProvider.ActiveTrackingPreselected & MinoZoSettingsProvider.ActiveTrackingEnabled;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return CreateRegDataFileStream(regdataFilePath, false, false, false, false, false, false, "", sendingOption, false, false, false,
                password, systemPassword, emailPassword, InitDisappearingInkStruct(), activeTracker);
        }

        /// <summary>
        /// Starts the registration data file (created empty at the path; the caller writes the
        /// finished text into it) and returns its header lines: the client app, distributor code,
        /// caller name and service language; for the encrypt options the password (a system one
        /// when none was given), whether it is e-mailed and TLS; the PDF password when Word, Excel
        /// or PowerPoint attachments are converted; SideNote recipients and text; Disappearing
        /// Ink; Active Tracker. Free texts are Base64 so each header stays on one line.
        /// </summary>
        internal static StringBuilder CreateRegDataFileStream(string regdataFilePath, bool wordAttached, bool excelAttached, bool pptAttached,
            bool sideNoteTo, bool sideNoteCc, bool sideNoteBcc, string sideNoteText, SendingOptions sendingOption,
            bool convertWord, bool convertExcel, bool convertPPT, string password, bool systemGeneratedPassword, bool emailPassword,
            DisappearingInkProperties disappearingInk, bool activeTracker)
        {
            StringBuilder headers = new StringBuilder();
            try
            {
                if (!string.IsNullOrEmpty(regdataFilePath))
                {
                    using (File.Create(regdataFilePath))
                    {
                    }
                }

                headers.AppendLine(Properties.Resources.XPostOutlookAppString);
                if (MinoZoSettingsProvider.DistributorCodeEnabled)
                {
                    string distributorCode = GetDecodedString(MinoZoSettingsProvider.DistributorCode);
                    if (!string.IsNullOrEmpty(distributorCode))
                    {
                        headers.AppendLine(string.Format(Properties.Resources.XPostDistributorCode, distributorCode));
                    }
                }
                if (Connect.Globals != null && !string.IsNullOrEmpty(Connect.Globals.DLLModeCallerName))
                {
                    headers.AppendLine(string.Format(Properties.Resources.XPostDLLModeCallerName, Connect.Globals.DLLModeCallerName));
                }
                if (!string.IsNullOrEmpty(MinoZoSettingsProvider.ServiceLanguageCode))
                {
                    headers.AppendLine(string.Format(Properties.Resources.XRPostServiceLanguage, MinoZoSettingsProvider.ServiceLanguageCode));
                }

                bool encrypt = (sendingOption == SendingOptions.Encrypt) || (sendingOption == SendingOptions.Encrypt_MessageLevel)
                    || (sendingOption == SendingOptions.Encrypt_Transmission) || (sendingOption == SendingOptions.EncryptProtect);
                if (encrypt)
                {
                    string messagePassword = password;
                    if (string.IsNullOrEmpty(messagePassword) && systemGeneratedPassword)
                    {
                        messagePassword = GetRandomPassword();
                    }
                    if (!string.IsNullOrEmpty(messagePassword))
                    {
                        headers.AppendLine(string.Format(Properties.Resources.XPostPassword, messagePassword));
                    }
                    if (emailPassword)
                    {
                        headers.AppendLine(Properties.Resources.XRPostSendPassword);
                    }
                    if ((sendingOption == SendingOptions.Encrypt_Transmission)
                        || ((sendingOption == SendingOptions.Encrypt) && (Connect.Globals != null) && (Connect.Globals.EncryptionReceiveOptions == EncryptReceiveOptions.Encrypt_Transmission)))
                    {
                        headers.AppendLine(Properties.Resources.XRPostSendTLS);
                    }
                }

                if ((convertWord && wordAttached) || (convertExcel && excelAttached) || (convertPPT && pptAttached))
                {
                    string pdfPassword = (Connect.Globals != null) ? Connect.Globals.PDFPassword : "";
                    headers.AppendLine(string.Format(Properties.Resources.XPostPDFPassword, pdfPassword ?? ""));
                }

                if ((sideNoteTo || sideNoteCc || sideNoteBcc) && !string.IsNullOrEmpty(sideNoteText))
                {
                    List<string> groups = new List<string>();
                    if (sideNoteTo) groups.Add(Properties.Resources.To);
                    if (sideNoteCc) groups.Add(Properties.Resources.Cc);
                    if (sideNoteBcc) groups.Add(Properties.Resources.Bcc);
                    headers.AppendLine(string.Format(Properties.Resources.XRPostSideNoteTo, string.Join(",", groups) + ";" + Base64Encode(sideNoteText)));
                }

                if (disappearingInk.Enabled)
                {
                    headers.AppendLine(string.Format(Properties.Resources.XRPostDisappearingInk, true));
                    headers.AppendLine(string.Format(Properties.Resources.XRPostDisappearingInkTo, disappearingInk.To));
                    headers.AppendLine(string.Format(Properties.Resources.XRPostDisappearingInkCC, disappearingInk.Cc));
                    headers.AppendLine(string.Format(Properties.Resources.XRPostDisappearingInkBCC, disappearingInk.Bcc));
                    headers.AppendLine(string.Format(Properties.Resources.XRPostDisappearingInkCustomText, Base64Encode(disappearingInk.CustomText)));
                    headers.AppendLine(string.Format(Properties.Resources.XRPostDisappearingInkLinkText, disappearingInk.LinkText));
                    headers.AppendLine(string.Format(Properties.Resources.XRPostDisappearingInkEncrypt, disappearingInk.Encrypt));
                    headers.AppendLine(string.Format(Properties.Resources.XRPostDisappearingInkViewDuration, disappearingInk.ViewDuration));
                    headers.AppendLine(string.Format(Properties.Resources.XRPostDisappearingInkViewNum, disappearingInk.ViewNum));
                }

                if (activeTracker)
                {
                    headers.AppendLine(Properties.Resources.XRPostActiveTracker);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return headers;
        }

        /// <summary>
        /// Encrypts the registration data file for the service: a new file (the data file's name
        /// with the secure extension) holds, on its first line, the AES key and IV element
        /// (Crypto.AESFileLine) RSA-encrypted with the service key, and on the second the
        /// AES-encrypted text. The plain file is deleted. Returns the new path, "" on failure.
        /// </summary>
        internal static string AESEncryptRegData(string regdataFilePath)
        {
            string encryptedPath = "";
            try
            {
                string plainText = File.ReadAllText(regdataFilePath, Encoding.UTF8);
                Crypto crypto = new Crypto();
                string cipherText = crypto.AESEncrypt(plainText);
                string keyLine = string.IsNullOrEmpty(cipherText) ? "" : crypto.RSAEncrypt(crypto.AESFileLine);
                if (!string.IsNullOrEmpty(cipherText) && !string.IsNullOrEmpty(keyLine))
                {
                    encryptedPath = Path.ChangeExtension(regdataFilePath, Properties.Resources.SecureExtension);
                    if (File.Exists(encryptedPath))
                    {
                        ClearFileAttributes(encryptedPath);
                        File.Delete(encryptedPath);
                    }
                    File.WriteAllText(encryptedPath, keyLine + Environment.NewLine + cipherText, Encoding.ASCII);
                    ClearFileAttributes(regdataFilePath);
                    File.Delete(regdataFilePath);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                encryptedPath = "";
            }
            return encryptedPath;
        }

        /// <summary>
        /// AES-encrypts the saved .eml into a file with the secure extension (Base64 cipher text).
        /// Its key and IV (Crypto.AESFileLine) go into the registration data headers, which are
        /// encrypted for the service in turn; encryptionHeader names the encrypted file. Returns
        /// the encrypted file's path, "" on failure.
        /// </summary>
        internal static string AESEncryptEml(string emlFilePath, ref StringBuilder headers, bool digitalSeal, out string encryptionHeader)
        {
            encryptionHeader = "";
            string encryptedPath = "";
            try
            {
                string emlText = File.ReadAllText(emlFilePath);
                Crypto crypto = new Crypto();
                string cipherText = crypto.AESEncrypt(emlText);
                if (!string.IsNullOrEmpty(cipherText))
                {
                    encryptedPath = Path.ChangeExtension(emlFilePath, Properties.Resources.SecureExtension);
                    if (File.Exists(encryptedPath))
                    {
                        ClearFileAttributes(encryptedPath);
                        File.Delete(encryptedPath);
                    }
                    File.WriteAllText(encryptedPath, cipherText, Encoding.ASCII);
                    if (headers == null)
                    {
                        headers = new StringBuilder();
                    }
                    headers.AppendLine(string.Format(Properties.Resources.XPostSecureEmailPassword, crypto.AESFileLine));
                    encryptionHeader = string.Format(Properties.Resources.XPostEncryptionHeader, Path.GetFileName(encryptedPath));
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                encryptionHeader = "";
                encryptedPath = "";
            }
            return encryptedPath;
        }
        #endregion

        #region Inbox and Sent Items

        /// <summary>
        /// Creates the Inbox handler that sorts arriving mail, once per session.
        /// </summary>
        internal static void InitInboxItemsHandler()
        {
            try
            {
                if (Connect.instance != null && Connect.instance.IncomingItemsHandler == null)
                {
                    Connect.instance.IncomingItemsHandler = new InboxItemsHandler();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// A service receipt: sent from the service's receipt address (it starts with "receipt"
        /// and holds the service name), as the start-up scan filters it.
        /// </summary>
        internal static bool IsEmailReceiptEmail(string senderEmail, string subject)
        {
            string sender = (senderEmail ?? "").ToLower();
            return sender.StartsWith(Properties.Resources.Receipt.ToLower()) && sender.Contains(Properties.Resources.MinoZoLowerCase);
        }

        /// <summary>
        /// A signed contract: sent by the eSign service (RSign).
        /// </summary>
        internal static bool IsEmailContractEmail(string senderEmail)
        {
            string sender = (senderEmail ?? "").ToLower();
            return sender.Contains(Properties.Resources.RSign.ToLower());
        }

        /// <summary>
        /// An activity notification: sent from the service's notifications address (it starts
        /// with "notifications" and holds the service name).
        /// </summary>
        internal static bool IsEmailActivitiesEmail(string senderEmail)
        {
            string sender = (senderEmail ?? "").ToLower();
            return sender.StartsWith(Properties.Resources.Notifications.ToLower()) && sender.Contains(Properties.Resources.MinoZoLowerCase);
        }

        /// <summary>
        /// An activity notification, with its risk level read from the report-type header of the
        /// transport headers (green, yellow or red).
        /// </summary>
        internal static bool IsEmailActivitiesEmail(string senderEmail, string headers, out bool green, out bool yellow, out bool red)
        {
            green = false;
            yellow = false;
            red = false;
            bool activities = IsEmailActivitiesEmail(senderEmail);
            if (activities && !string.IsNullOrEmpty(headers))
            {
                green = headers.IndexOf(Properties.Resources.XRPostReportTypeGreen, StringComparison.CurrentCultureIgnoreCase) >= 0;
                yellow = headers.IndexOf(Properties.Resources.XRPostReportTypeYellow, StringComparison.CurrentCultureIgnoreCase) >= 0;
                red = headers.IndexOf(Properties.Resources.XRPostReportTypeRed, StringComparison.CurrentCultureIgnoreCase) >= 0;
            }
            return activities;
        }

        /// <summary>
        /// Moves the Inbox's receipts to the Receipts folder (when it is in use) and the activity
        /// notifications of the chosen risk levels to the Activities folder (when enabled).
        /// </summary>
        internal static void ScanInboxForReceiptsAndActivities()
        {
            try
            {
                RDOFolder inbox = Connect.Globals.InboxFolder;
                RDOFolder receipts = MinoZoSettingsProvider.UseReceiptsFolder ? Connect.Globals.ReceiptsFolder : null;
                RDOFolder activities = MinoZoSettingsProvider.LanmeLioActivitiesEnabled ? Connect.Globals.ActivitiesFolder : null;
                if (inbox == null || (receipts == null && activities == null))
                {
                    return;
                }
                RDOItems items = inbox.Items;
                MAPITable table = items.MAPITable;
                TableFilter filter = table.Filter;
                filter.Clear();
                filter.Restrict();
                object[] columns = new object[] { PR_ENTRYID, PR_SENDER_EMAIL_ADDRESS, PR_SUBJECT };
                table.Columns = columns;
                int rowCount = table.RowCount;
                object[] rows = (rowCount > 0) ? (table.GetRows(rowCount) as object[]) : null;
                if (rows == null)
                {
                    return;
                }
                foreach (object rowObject in rows)
                {
                    object[] row = rowObject as object[];
                    if (row == null || row.Length < columns.Length)
                    {
                        continue;
                    }
                    string entryID = Convert.ToString(RDOUtils.GetRowValue(row[0], PR_ENTRYID)) ?? "";
                    string sender = (Convert.ToString(RDOUtils.GetRowValue(row[1], PR_SENDER_EMAIL_ADDRESS)) ?? "").ToLower();
                    string subject = Convert.ToString(RDOUtils.GetRowValue(row[2], PR_SUBJECT)) ?? "";
                    if (string.IsNullOrEmpty(entryID))
                    {
                        continue;
                    }
                    RDOMail mail = null;
                    try
                    {
                        if (receipts != null && IsEmailReceiptEmail(sender, subject))
                        {
                            mail = Connect.Globals.RDOSession.GetMessageFromID(entryID, Type.Missing, Type.Missing);
                            DisposeCOMObject(mail.Move(receipts));
                        }
                        else if (activities != null && IsEmailActivitiesEmail(sender))
                        {
                            mail = Connect.Globals.RDOSession.GetMessageFromID(entryID, Type.Missing, Type.Missing);
                            string headers = Convert.ToString(mail[PR_TRANSPORT_MESSAGE_HEADERS]);
                            bool green, yellow, red;
                            if (IsEmailActivitiesEmail(sender, headers, out green, out yellow, out red)
                                && ((green && MinoZoSettingsProvider.LanmeLioActivitiesGreen) || (!green && yellow && MinoZoSettingsProvider.LanmeLioActivitiesYellow)
                                    || (!green && !yellow && red && MinoZoSettingsProvider.LanmeLioActivitiesRed)))
                            {
                                DisposeCOMObject(mail.Move(activities));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex, ex.Message);
                    }
                    DisposeCOMObject(mail);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Runs the Sent Items sweep now (StartupWorker, as the timer's sweeps do): registered and
        /// encrypted messages get their clean sent copies and leftover hidden copies are removed.
        /// One worker is kept for these requests.
        /// </summary>
        internal static void SynchSentItemsEncryptedItems()
        {
            try
            {
                if (_synchWorker == null)
                {
                    _synchWorker = new StartupWorker(Connect.Globals.OlNameSpace.MAPIOBJECT, new SweepCallback(SynchCompleted));
                    _synchWorker.StartWorker(false);
                }
                _synchWorker.Sweeper.Set();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private static void SynchCompleted(BackgroundWorkResults result)
        {
            Logger.LogInfo(eLogLevel.Info, "Sent Items synchronisation: " + result.ToString());
        }
        #endregion
    }
}
