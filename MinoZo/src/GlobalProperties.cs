/*
 * Holds the add-in's shared runtime state for an Outlook session: the Outlook application,
 * namespace and Redemption session given to the constructor, lazily fetched default and custom
 * mail folders, cached settings, tokens and rule lists, and size and status limits. Most
 * properties fetch or create their value on first read and cache it, so a null, zero or empty
 * cache means the next read tries again. Many backing fields are static and shared by every
 * instance, while the wrapper lists, profile name, wrapper key and the lists declared at the end
 * belong to each instance. Two Outlook event flows run here: an ItemSend hook that captures a
 * mail's HTML body and embedded attachments and then cancels the send, and an AdvancedSearch flow
 * that finds a message by conversation index and writes reply or forward marker properties onto
 * it. Nearly every member logs exceptions and swallows them rather than throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MinoZo;

using MinoZo.RibbonInterop.Office;

using Outlook = Microsoft.Office.Interop.Outlook;
using Office = Microsoft.Office.Core;
using Microsoft.Win32;

using Redemption;
using MinoZo.Properties;

namespace MinoZo
{
    /// <summary>
    /// Instance members mostly read and write static backing fields, so a value set through one
    /// instance is seen through any other. Only the fields declared without static keep separate
    /// values per instance.
    /// </summary>
    internal class GlobalProperties
    {
        /// <summary>
        /// The one limit typed as double, so it can hold the fractional value 7.5; the other size
        /// limits are whole numbers of type long.
        /// </summary>
        internal const double ENCRYPT_AND_PROTECT_MAX_SIZE = 7.5;
        internal const long ENCRYPT_AND_PROTECT_PDF_MAX_SIZE = 5;
        internal const char PASSWORDCHARACTER = '•';
        internal const int DOMAIN_LOOKUP_AGEOUT__PERIOD = 90;
        internal const int LANMELIO_RECOMMENDS_LOGGING_VERSION = 1;
        internal const int LANMELIO_MESSAGES_REMAINING_THRESHOLD = 5;
        internal const long LANMELIO_MAX_SIZE = 25;
        internal const long LARGEMAIL_MAX_SIZE = 500;
        internal const long LARGEMAIL_BIZ_MAX_SIZE = 1024;
        internal const long LARGEMAIL_BIZ_TRIAL_MAX_SIZE = 100;
        internal const long LANMELIO_PASSWORD_MIN_LENGTH = 8;
        internal const long LANMELIO_PASSWORD_MAX_LENGTH = 100;
        internal const string LANMELIO_STATUS_ACTIVE = "active";
        internal const string LANMELIO_STATUS_DISABLED = "disabled";
        internal const string LANMELIO_STATUS_DELETED = "deleted";

        /// <summary>
        /// Stores the Outlook application, namespace and Redemption session in static fields, so
        /// constructing a second instance replaces them for every existing instance. The wrapper
        /// lists, version, ProgID and starting wrapper key stay with this instance, and Key is the
        /// first value GetWrapperKey hands out. The SortedList arguments are stored as given, not
        /// copied.
        /// </summary>
        internal GlobalProperties(Outlook.Application olApplication,
            Outlook.NameSpace olNamepace,
            string ProgID,
            int Version,
            System.Collections.SortedList InspWrap,
            System.Collections.SortedList ExplWrap,
            int Key,
            RDOSession Session)
        {
            _outlook = olApplication;
            _nameSpace = olNamepace;
            _progID = ProgID;
            _outlookVersion = Version;
            _explWrap = ExplWrap;
            _inspWrap = InspWrap;
            _wrapperID = Key;
            // _session backs the default-folder, current-user, account and profile lookups below,
            // so it must be set before any of them is read. When it is null those lookups log the
            // error and return null, false or an empty string.
            _session = Session;
        }

        /// <summary>
        /// Empties the captured embedded-attachment list, creating the list first if it was never
        /// made, so code running after this call always finds a non-null, empty list.
        /// </summary>
        internal void ClearMailAttachments()
        {
            try
            {
                if (_mailAttachments == null)
                {
                    _mailAttachments = new List<RDOAttachment>();
                }

                if (_mailAttachments != null && _mailAttachments.Count > 0)
                {
                    for (int i = _mailAttachments.Count - 1; i >= 0; i--)
                    {
                        // Nulling each slot before Clear drops the list's hold on each Redemption
                        // attachment object ahead of emptying the list.
                        _mailAttachments[i] = null;
                    }

                    _mailAttachments.Clear();
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// FixEmbeddedImages turns the ItemSend capture on just before it sends the mail and off
        /// again when done.
        /// </summary>
        internal void EnableItemSendHandler()
        {
            try
            {
                // Adding the handler twice would run it twice per send, so Enable and Disable are
                // meant to be called in matching pairs around one captured send.
                _outlook.ItemSend += _outlook_ItemSend;
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        internal void DisableItemSendHandler()
        {
            try
            {
                // Must run once the captured send is done; while the handler stays attached, every
                // later send the user makes is also intercepted and cancelled.
                _outlook.ItemSend -= _outlook_ItemSend;
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// While attached, runs for every item Outlook is about to send. For a mail item it saves
        /// the item, records its HTML body in _mailHTML and appends each attachment that
        /// RDOUtils.IsEmbeddedAttachment accepts to _mailAttachments, then clears
        /// _ItemSendIntercept. Non-mail items are passed over without being recorded.
        /// </summary>
        private void _outlook_ItemSend(Object Item, ref Boolean Cancel)
        {
            try
            {
                Outlook.MailItem mail = Item as Outlook.MailItem;
                if (mail != null)
                {
                    // Saving first writes the item to the store, so the Redemption attachment
                    // objects fetched below, which read the stored item, see the same attachments
                    // Outlook holds.
                    mail.Save();
                    _mailHTML = mail.HTMLBody;

                    Outlook.Attachments atts = mail.Attachments;
                    if (atts.Count > 0)
                    {
                        Outlook.Attachment att = null;
                        RDOAttachment rdoAtt = null;
                        // Outlook collections are 1-based, so the loop runs from 1 to Count
                        // inclusive; with three attachments it reads atts[1], atts[2] and atts[3].
                        for (int i = 1; i <= atts.Count; i++)
                        {
                            att = atts[i];
                            rdoAtt = _session.GetRDOObjectFromOutlookObject(att);
                            // Attachments not judged embedded stay on the mail and are not
                            // recorded. The list is appended to and never reset here, so entries
                            // pile up across sends until ClearMailAttachments empties it.
                            if (RDOUtils.IsEmbeddedAttachment(rdoAtt))
                            {
                                if (_mailAttachments == null)
                                {
                                    _mailAttachments = new List<RDOAttachment>();
                                }
                                _mailAttachments.Add(rdoAtt);
                            }
                            rdoAtt = null;
                            att = null;
                        }
                        rdoAtt = null;
                        att = null;
                    }
                    atts = null;
                    mail = null;
                }
                // Reached only when nothing above threw; an exception skips this line and leaves
                // the flag at its earlier value.
                _ItemSendIntercept = false;
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            // Sits outside the try, so the send is cancelled in every case: for non-mail items,
            // after a successful capture, and after a logged error alike.
            Cancel = true;
        }

        /// <summary>
        /// Looks up the large-mail handler stored under a hash. When the dictionary does not exist
        /// yet it is created and null is returned without any lookup; an unknown hash also returns
        /// null, because TryGetValue leaves theItem at its default.
        /// </summary>
        internal LargeMailSendHandler FindLargeMailMessagePropsByHash(int hash)
        {
            LargeMailSendHandler theItem = null;
            try
            {
                if (_largeMailList == null)
                {
                    _largeMailList = new Dictionary<int, LargeMailSendHandler>();
                }
                else
                {
                    _largeMailList.TryGetValue(hash, out theItem);
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return theItem;
        }

        /// <summary>
        /// Lazily splits the PurviewLabels setting on commas into an array and caches it. Empty
        /// pieces are dropped, so "A,,B," gives ["A","B"], but spaces are kept, so "A, B" gives "A"
        /// and " B".
        /// </summary>
        internal string[] PurviewLabels
        {
            get
            {
                try
                {
                    // A zero-length array means not loaded yet. While it stays empty, each read
                    // consults the setting again, and an empty setting is logged on every such
                    // read and yields the empty array.
                    if (_PurviewList.Length == 0)
                    {
                        if (!string.IsNullOrEmpty(MinoZoSettingsProvider.PurviewLabels))
                        {
                            string[] delim = { "," };
                            _PurviewList = MinoZoSettingsProvider.PurviewLabels.Split(delim, StringSplitOptions.RemoveEmptyEntries);
                        }
                        else
                        {
                            Logger.LogInfo(eLogLevel.Info, Resources.PurviewLabelsNull);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                }
                return _PurviewList;
            }
            set
            {
                try
                {
                    // An assigned non-empty array is returned as is from then on, and the setting
                    // is no longer read.
                    _PurviewList = value;
                }
                catch (System.Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                }
            }
        }

        internal LanmeLioRecommendsLoggingInfo LanmeLioRecommendsLoggingInfo
        {
            // Backed by a static field, so every instance reads and writes the same logging info.
            get { return _lanmelioRecommendsLoggingInfo; }
            set
            {
                try
                {
                    _lanmelioRecommendsLoggingInfo = value;
                }
                catch (System.Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                }
            }
        }
        private static LanmeLioRecommendsLoggingInfo _lanmelioRecommendsLoggingInfo = null;

        internal EncryptReceiveOptions EncryptionReceiveOptions
        {
            get { return _encryptReceiveOptions; }
            set
            {
                _encryptReceiveOptions = value;
            }
        }
        /// <summary>
        /// Stays None until something assigns it; shared by every instance.
        /// </summary>
        private static EncryptReceiveOptions _encryptReceiveOptions = EncryptReceiveOptions.None;

        internal List<VerifiedRecipient> VerifiedRecipientsList
        {
            // Never returns null: a null field, including one left by assigning null through the
            // setter, is replaced by a new empty list on the next read. The list itself is
            // returned, so adding to it changes the shared static list every instance sees.
            get {
                if (_VerifiedRecipientsList == null)
                {
                    _VerifiedRecipientsList = new List<VerifiedRecipient>();
                }
                return _VerifiedRecipientsList;
            }
            set { _VerifiedRecipientsList = value; }
        }
        private static List<VerifiedRecipient> _VerifiedRecipientsList = null;

        internal List<SafeSenderRule> SafeSendersList
        {
            // Same lazy, never-null pattern as VerifiedRecipientsList, over a static list shared
            // by all instances.
            get
            {
                if (_SafeSendersList == null)
                {
                    _SafeSendersList = new List<SafeSenderRule>();
                }
                return _SafeSendersList;
            }
            set { _SafeSendersList = value; }
        }
        private static List<SafeSenderRule> _SafeSendersList = null;


        internal List<RuleHandler> RulesList
        {
            // Same lazy, never-null pattern; callers receive the shared static list itself.
            get
            {
                if (_RulesList == null)
                {
                    _RulesList = new List<RuleHandler>();
                }
                return _RulesList;
            }
            set { _RulesList = value; }
        }
        private static List<RuleHandler> _RulesList = null;

        internal List<RightRecipientRule> RightRecipientRulesList
        {
            // Same lazy, never-null pattern over a shared static list.
            get
            {
                if (_RightRecipientRulesList == null)
                {
                    _RightRecipientRulesList = new List<RightRecipientRule>();
                }
                return _RightRecipientRulesList;
            }
            set { _RightRecipientRulesList = value; }
        }
        private static List<RightRecipientRule> _RightRecipientRulesList = null;

        internal List<SendByLanmeLioRule> SendByLanmeLioRulesList
        {
            // Same lazy, never-null pattern over a shared static list.
            get
            {
                if (_SendByLanmeLioRulesList == null)
                {
                    _SendByLanmeLioRulesList = new List<SendByLanmeLioRule>();
                }
                return _SendByLanmeLioRulesList;
            }
            set { _SendByLanmeLioRulesList = value; }
        }
        private static List<SendByLanmeLioRule> _SendByLanmeLioRulesList = null;


        internal SearchObjectProperties SearchProps
        {
            // Builds a new, empty SearchObjectProperties on every read and caches nothing, so
            // changes to a returned object are not seen by a later read.
            get { return new SearchObjectProperties(); }
        }

        internal ProxySettings ProxySettings
        {
            get { return _proxySettings; }
            set { _proxySettings = value; }
        }
        private static ProxySettings _proxySettings = null;

        /// <summary>
        /// One static REST_API object serves both ServiceLanguageList and LargeMailAPI, so any
        /// state it keeps is shared by both properties and by every instance.
        /// </summary>
        static REST_API _api = new REST_API();
        internal System.Collections.Generic.Dictionary<string, string> ServiceLanguageList
        {
            // Fetches the language map from the service on the first read and caches it; if
            // GetLanguages returns null, the next read calls the service again.
            get
            {
                if (_serviceLanguageList == null)
                {
                    _serviceLanguageList = _api.GetLanguages();
                }
                return _serviceLanguageList;
            }
        }

        internal bool OutlookOffline
        {
            get { return _outlookOffline; }
            set { _outlookOffline = value; }
        }
        private static bool _outlookOffline = false;

        internal string SelectedBrandsHeader
        {
            get { return _selectedBrandsHeader; }
            set { _selectedBrandsHeader = value; }
        }

        internal Dictionary<string, string> BrandsHeaders
        {
            // Returns null until a dictionary is assigned. The setter keeps the given dictionary
            // itself, so assigning null makes later reads return null.
            get { return _brandsHeaders; }
            set
            {
                if (_brandsHeaders == null)
                {
                    _brandsHeaders = new Dictionary<string, string>();
                }
                _brandsHeaders = value;
            }
        }

        internal bool LargeMailSendNeeded
        {
            get { return _largeMailSendNeeded; }
            set
            {
                _largeMailSendNeeded = value;
            }
        }

        internal Dictionary<int, LargeMailSendHandler> LargeMailList
        {
            // The same map that FindLargeMailMessagePropsByHash searches; reading it creates an
            // empty dictionary when none exists, so it never returns null.
            get
            {
                if (_largeMailList == null)
                {
                    _largeMailList = new Dictionary<int, LargeMailSendHandler>();
                }
                return _largeMailList;
            }
            set { _largeMailList = value; }
        }

        internal REST_API LargeMailAPI
        {
            // Exposes the static REST_API created when the class loads, the same object
            // ServiceLanguageList uses.
            get
            {
                return _api;
            }
        }

        internal OAuthResponse Ekey_Token
        {
            get { return _ekeyToken; }
            set { _ekeyToken = value; }
        }

        internal OAuthResponse LargeMailToken
        {
            get { return _largeMailToken; }
            set { _largeMailToken = value; }
        }

        internal string DLLModeCallerName
        {
            get { return _dllModeCallerName; }
            set { _dllModeCallerName = value; }
        }

        internal bool MetaDataAssistantTested
        {
            get { return _metaDataTested; }
            set { _metaDataTested = value; }
        }
        private static bool _metaDataTested = false;
        internal bool MetaDataAssistantRunning
        {
            get { return _metaDataRunning; }
            set { _metaDataRunning = value; }
        }
        private static bool _metaDataRunning = false;

        internal MDAO MetaDataAsst
        {
            get { return _metaDataAssistant; }
            set { _metaDataAssistant = value; }
        }
        private static MDAO _metaDataAssistant = null;

        /// <summary>
        /// Set and cleared by the sync start and end handlers below through a static field, so
        /// every instance reports the same state.
        /// </summary>
        internal bool InSyncProcess
        {
            get { return _inSyncProcess; }
            set { _inSyncProcess = value; }
        }
        private static bool _inSyncProcess = false;

        internal bool InSendRegistered
        {
            get { return _inSendRegistered; }
            set { _inSendRegistered = value; }
        }
        private static bool _inSendRegistered = false;

        internal bool OutlookSendImmediate
        {
            get { return _outlookSendImmediate; }
            set { _outlookSendImmediate = value; }
        }

        internal bool FirstRunState
        {
            // Nothing is cached here: each read and write goes straight to Utilities, which keeps
            // the value.
            get { return Utilities.GetFirstRunState(); }
            set { Utilities.SetFirstRunState(value); }
        }

        private static IRibbonUI _ribbon = null;

        internal string GetServiceLanguage
        {
            // Calls the service on every read and caches nothing. Falls back to the English
            // resource when the service returns an empty result or reports any error, so a
            // non-empty result that comes with an error message still becomes English. Only the
            // error message is logged.
            get
            {
                string result = Resources.English;
                if (LargeMailAPI != null)
                {
                    string error = "";

                    result = LargeMailAPI.GetUserApplicationSettings(out error);
                    if (string.IsNullOrEmpty(result) || string.IsNullOrEmpty(error) == false)
                    {
                        result = Resources.English;
                        if (string.IsNullOrEmpty(error) == false)
                        {
                            Logger.LogInfo(eLogLevel.Error, error);
                        }
                    }
                }
                else
                {
                    result = Resources.English;
                }
                return result;
            }
        }

        internal string GetCurrentTwoLetterLanguageName
        {
            // Resolves the saved LanguageCode, or the default code when the saved one is zero or
            // negative, to a two-letter ISO code: 1033 gives "en" and 1036 gives "fr". A code the
            // CultureInfo constructor rejects is logged and yields the English code resource.
            get
            {
                int culture = MinoZoSettingsProvider.LanguageCode;
                if (culture <= 0)
                {
                    culture = GetDefaultLanguageCode;
                }

                string result = Resources.EnglishCode;
                try
                {
                    System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(culture);
                    result = ci.TwoLetterISOLanguageName;
                }
                catch (System.Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                    result = Resources.EnglishCode;
                }
                return result;
            }
        }

        internal int GetDefaultLanguageCode
        {
            // Turns the culture name in the DefaultLanguageCode resource into its numeric LCID, so
            // "en-US" would give 1033. A new CultureInfo is built on every read.
            get
            {
                System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(Resources.DefaultLanguageCode);
                return ci.LCID;
            }
        }

        internal int GetCurrentUILanguageCode
        {
            // Reads the Office UI language ID from the Outlook application held by Connect.Globals
            // on every call; exceptions are not caught here.
            get
            {
                int result = 0;
                result = Connect.Globals.OlApplication.LanguageSettings.get_LanguageID(Office.MsoAppLanguageID.msoLanguageIDUI);
                return result;
            }
        }

        internal string GetCurrentLanguageString
        {
            // Returns the current thread's UI culture name, such as "en-US"; the saved language
            // settings used by the neighbouring properties are not consulted.
            get
            {
                return System.Globalization.CultureInfo.CurrentUICulture.Name;
            }
        }

        internal string GetCurrentLanguageDisplayName
        {
            // Builds a display name from the saved LanguageString, or from the English code when
            // that is empty, and cuts it at the first "(": "English (United States)" becomes
            // "English " with its trailing space kept. An unknown culture name is logged and falls
            // back to the English resource.
            get
            {
                string result = Resources.English;
                string culture = "";

                try
                {
                    if (!string.IsNullOrEmpty(MinoZoSettingsProvider.LanguageString))
                    {
                        culture = MinoZoSettingsProvider.LanguageString;
                    }
                    else
                    {
                        culture = Resources.EnglishCode;
                    }

                    System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(culture);
                    result = ci.DisplayName;
                    if (result.Contains("("))
                    {
                        int pos = result.IndexOf("(");
                        result = result.Substring(0, pos);
                    }
                }
                catch (System.Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                    result = Resources.English;
                }
                return result;
            }
        }

        internal string Password
        {
            // The getter returns the value held in memory only, never the saved setting.
            get
            { 
                return _passWord; 
            }
            // Also stores an encoded copy in the SendingData setting and saves the settings, but
            // only for a non-empty value. Assigning null or an empty string clears the value in
            // memory and leaves the saved setting untouched.
            set
            {
                _passWord = value;
                try
                {
                    if (!string.IsNullOrEmpty(_passWord))
                    {
                        string secureData = Utilities.GetEncodedString(_passWord);

                        // If encoding yields nothing, the earlier SendingData stays in place, yet
                        // the settings are still saved.
                        if (!string.IsNullOrEmpty(secureData))
                        {
                            MinoZoSettingsProvider.SendingData = secureData;
                        }
                        MinoZoSettingsProvider.Save();
                    }
                }
                catch (System.Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                }
            }
        }

        internal string PDFPassword
        {
            get { return _pdfPassword; }
            // Same pattern as Password, writing the encoded copy to the PDFData setting instead.
            set
            {
                _pdfPassword = value;
                try
                {
                    if (!string.IsNullOrEmpty(_pdfPassword))
                    {
                        string secureData = Utilities.GetEncodedString(_pdfPassword);

                        if (!string.IsNullOrEmpty(secureData))
                        {
                            MinoZoSettingsProvider.PDFData = secureData;
                        }
                        MinoZoSettingsProvider.Save();
                    }
                }
                catch (System.Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                }
            }
        }

        internal int AltSenderEmailTag
        {
            get
            {
                // Zero serves as the not-yet-fetched marker, so a helper result of zero is never
                // cached and the helper is asked again on the next read.
                if (_altSenderEmailTag == 0)
                {
                    _altSenderEmailTag = Utilities.AltSenderEmailAddressTag();
                }

                return _altSenderEmailTag;
            }
        }

        internal RDOFolder ActivitiesFolder
        {
            // Finds or creates the activities folder under the inbox only while
            // LanmeLioActivitiesEnabled is on and nothing is cached. With the setting off it
            // returns whatever is cached, which may be null or a folder from an earlier read or
            // assignment. A failed setup leaves null, so the next read tries again.
            get
            {
                if (MinoZoSettingsProvider.LanmeLioActivitiesEnabled)
                {
                    if (_activitiesFolder == null)
                    {
                        try
                        {
                            SetupActivitiesFolder();
                        }
                        catch (System.Exception ex)
                        {
                            Logger.LogException(ex, ex.Message);
                        }
                    }
                }
                return _activitiesFolder;
            }
            set { _activitiesFolder = value; }
        }
        private static RDOFolder _activitiesFolder = null;

        internal RDOFolder ContractsFolder
        {
            // Same pattern as ActivitiesFolder, gated by UseContractsFolder.
            get
            {
                if (MinoZoSettingsProvider.UseContractsFolder)
                {
                    if (_contractsFolder == null)
                    {
                        try
                        {
                            SetupContractsFolder();
                        }
                        catch (System.Exception ex)
                        {
                            Logger.LogException(ex, ex.Message);
                        }
                    }
                }
                return _contractsFolder;
            }
            set { _contractsFolder = value; }
        }
        private static RDOFolder _contractsFolder = null;


        internal RDOFolder ReceiptsFolder
        {
            // Same pattern, gated by UseReceiptsFolder; its setup can also rename an older
            // receipts folder instead of creating a new one.
            get
            {
                if(MinoZoSettingsProvider.UseReceiptsFolder)
                {
                    if (_receiptsFolder == null)
                    {
                        try
                        {
                            SetupReceiptsFolder();
                        }
                        catch (System.Exception ex)
                        {
                            Logger.LogException(ex, ex.Message);
                        }
                    }
                }
                return _receiptsFolder; 
            }
            set { _receiptsFolder = value; }
        }
        private static RDOFolder _receiptsFolder = null;

        internal RDOFolder DraftsFolder
        {
            // Fetches the default Drafts folder from the Redemption session once and keeps it in a
            // static field shared by every instance; a failed lookup is logged, stays null and is
            // retried on the next read.
            get 
            {
                if (_drafts == null)
                {
                    try
                    {
                        _drafts = _session.GetDefaultFolder(rdoDefaultFolders.olFolderDrafts);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.LogException(ex, ex.Message);
                    }
                }
                return _drafts; 
            }
            set { _drafts = value; }
        }

        internal RDOFolder InboxFolder
        {
            // Same lazy lookup for the default Inbox, which the three folder setup methods below
            // use as the parent of their folders.
            get 
            {
                if (_inbox == null)
                {
                    try
                    {
                        _inbox = _session.GetDefaultFolder(rdoDefaultFolders.olFolderInbox);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.LogException(ex, ex.Message);
                    }
                }
                return _inbox; 
            }
            set { _inbox = value; }
        }

        internal RDOFolder OutboxFolder
        {
            // Same lazy lookup for the default Outbox.
            get 
            {
                if (_outbox == null)
                {
                    try
                    {
                        _outbox = _session.GetDefaultFolder(rdoDefaultFolders.olFolderOutbox);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.LogException(ex, ex.Message);
                    }
                }
                return _outbox; 
            }
            set { _outbox = value; }
        }

        internal RDOFolder SentItemsFolder
        {
            // Same lazy lookup for the default Sent Items folder.
            get 
            {
                if (_sentItems == null)
                {
                    try
                    {
                        _sentItems = _session.GetDefaultFolder(rdoDefaultFolders.olFolderSentMail);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.LogException(ex, ex.Message);
                    }
                }
                return _sentItems; 
            }
            set { _sentItems = value; }
        }

        internal bool IsGOOG
        {
            // True only when the first account in the mail account order is an IMAP account; false
            // otherwise or after any logged error.
            get
            {
                bool result = false;
                try
                {
                    // Serves as a gate: when the session cannot supply a current user, no account
                    // lookup is made and the result stays false.
                    if (rdoCurrentUser != null)
                    {
                        RDOAccounts objAccounts = RDOSession.Accounts;
                        RDOAccountOrderList mailAcctOrder = objAccounts.GetOrder(rdoAccountCategory.acMail);
                        // Item is 1-based, so Item(1) is the first mail account in the profile's
                        // order.
                        RDOAccount defaultAcct = mailAcctOrder.Item(1);

                        if (defaultAcct.AccountType == rdoAccountType.atIMAP)
                        {
                            result = true;
                        }

                        defaultAcct = null;
                        mailAcctOrder = null;
                        objAccounts = null;
                    }
                }
                catch (System.Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                }
                return result; 
            }
        }

        internal RDOAddressEntry rdoCurrentUser
        {
            // Caches the session's current user in a static field; on failure it logs, keeps null
            // and tries again on the next read.
            get
            {
                if (_rdoCurrentUser == null)
                {
                    try
                    {
                        _rdoCurrentUser = _session.CurrentUser;
                    }
                    catch (System.Exception ex)
                    {
                        Logger.LogException(ex, ex.Message);
                        _rdoCurrentUser = null;
                    }
                }
                return _rdoCurrentUser;
            }
        }
        private static RDOAddressEntry _rdoCurrentUser = null;

        internal RDOAddressEntry SafeUser
        {
            // Reads the same session CurrentUser as rdoCurrentUser but keeps its own static cache,
            // which DefaultEmailAddress resets to force a fresh read.
            get
            {
                if (_safeUser == null)
                {
                    try
                    {
                        _safeUser = _session.CurrentUser;
                    }
                    catch (System.Exception ex)
                    {
                        Logger.LogException(ex, ex.Message);
                        _safeUser = null;
                    }
                }
                return _safeUser;
            }
        }
        private static RDOAddressEntry _safeUser = null;

        internal string DefaultEmailAddress
        {
            // Finds the user's address through a chain of fallbacks, each tried only when the one
            // before gave an empty string. First comes the current user of the first mail account
            // in Redemption's order; then Outlook's namespace user, handled by entry type below.
            // Any exception jumps to SafeUser's SMTP address and then its Address, and a second
            // failure returns an empty string. Nothing is cached, so every read repeats the
            // lookups.
            get
            {
                string result = "";
                try
                {
                    RDOAccounts objAccounts = _session.Accounts;
                    RDOAccountOrderList mailAcctOrder = objAccounts.GetOrder(rdoAccountCategory.acMail);
                    RDOAccount defaultAcct = mailAcctOrder.Item(1);
                    RDOAddressEntry aeEmail = defaultAcct.CurrentUser;
                    result = aeEmail.SMTPAddress;
                    aeEmail = null;
                    defaultAcct = null;
                    mailAcctOrder = null;
                    objAccounts = null;

                    if (string.IsNullOrEmpty(result))
                    {
                        Outlook.Recipient current = _nameSpace.CurrentUser;
                        Outlook.AddressEntry me = current.AddressEntry;

                        // Local and remote Exchange users take this branch; any other entry type
                        // goes straight to its Address, then SafeUser.SMTPAddress, then
                        // SafeUser.Address.
                        if (me.AddressEntryUserType == Outlook.OlAddressEntryUserType.olExchangeUserAddressEntry ||
                            me.AddressEntryUserType == Outlook.OlAddressEntryUserType.olExchangeRemoteUserAddressEntry)
                        {
                            // GetExchangeUser can return null, which takes the else branch and
                            // skips PrimarySmtpAddress.
                            Outlook.ExchangeUser exchangeUser = me.GetExchangeUser();
                            if (exchangeUser != null)
                            {
                                result = exchangeUser.PrimarySmtpAddress;
                                if (string.IsNullOrEmpty(result))
                                {
                                    // Clearing the cache makes SafeUser read CurrentUser from the
                                    // session again instead of reusing an earlier entry.
                                    _safeUser = null;
                                    result = SafeUser.SMTPAddress;
                                    if (string.IsNullOrEmpty(result))
                                    {
                                        result = me.Address;
                                        if (string.IsNullOrEmpty(result))
                                        {
                                            result = SafeUser.Address;
                                        }
                                    }
                                }
                                exchangeUser = null;
                            }
                            else
                            {
                                _safeUser = null;
                                result = SafeUser.SMTPAddress;
                                if (string.IsNullOrEmpty(result))
                                {
                                    result = me.Address;
                                    if (string.IsNullOrEmpty(result))
                                    {
                                        result = SafeUser.Address;
                                    }
                                }
                            }
                        }
                        else
                        {
                            result = me.Address;
                            if (string.IsNullOrEmpty(result))
                            {
                                _safeUser = null;
                                result = SafeUser.SMTPAddress;
                                if (string.IsNullOrEmpty(result))
                                {
                                    result = SafeUser.Address;
                                }
                            }
                        }

                        me = null;
                        current = null;
                    }
                }
                catch (System.Exception ex)
                {
                    // The fallback runs in its own try, so a second failure returns an empty
                    // string instead of throwing out of the getter.
                    try
                    {
                        Logger.LogException(ex, ex.Message);
                        _safeUser = null;
                        result = SafeUser.SMTPAddress;
                        if (string.IsNullOrEmpty(result))
                        {
                            result = SafeUser.Address;
                        }
                    }
                    catch (System.Exception fallbackEx)
                    {
                        Logger.LogException(fallbackEx, fallbackEx.Message);
                        result = "";
                    }
                }

                return result; 
            }
        }

        internal DialogResult FormDialogResult
        {
            get { return _dialogResult; }
            set { _dialogResult = value; }
        }

        internal string AuthKey
        {
            get
            {
                return _rdoAuthKey;
            }
            set
            {
                _rdoAuthKey = value;
            }
        }

        internal int HelpMenuID { get { return HELP_MENU_ID; } }

        /// <summary>
        /// Builds the path RegSettingPath\&lt;MinoZo resource&gt;\&lt;profile name&gt;, so
        /// settings are kept per Outlook profile. If the profile name is empty, the path stops at
        /// the component folder.
        /// </summary>
        internal string GetRegistrySettingsPath
        {
            get
            {
                string result = "";
                try
                {
                    // Any failure while building the path is logged and yields an empty string,
                    // which callers get instead of an exception.
                    string compName = Resources.MinoZo;
                    string compPath = Path.Combine(Resources.RegSettingPath, compName);
                    result = Path.Combine(compPath, OutlookProfile);
                }
                catch(System.Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                    result = "";
                }
                return result;
            }
        }

        internal string OutlookProfile
        {
            // Caches the session's profile name per instance. While the cache is empty, including
            // when the session is null or reports an empty name, each read asks the session again.
            get
            {
                string result = "";
                try
                {
                    if (string.IsNullOrEmpty(_outlookProfileName))
                    {
                        if (_session != null)
                        {
                            result = _session.ProfileName;
                        }
                        _outlookProfileName = result;
                    }
                    else
                    {
                        result = _outlookProfileName;
                    }
                }
                catch (System.Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                }
                return result;
            }
        }

        internal SortedList GetExplorerWrapperCollection
        {
            // Returns the SortedList given to the constructor itself, so changes made through it
            // show up wherever else that list is held.
            get { return _explWrap; }
        }

        internal SortedList GetInspectorWrapperCollection
        {
            get { return _inspWrap; }
        }

        internal int GetWrapperKey
        {
            // Returns the current key and then increments it, so each read hands out a new value:
            // starting from Key = 5, successive reads give 5, 6 and 7. Every read consumes a key,
            // whatever the caller wants it for; the counter belongs to this instance.
            get { return _wrapperID++; } 
        }

        internal Outlook.Application OlApplication
        {
            get { return _outlook; }
        }

        internal Outlook.NameSpace OlNameSpace
        {
            get { return _nameSpace; }
        }

        internal IRibbonUI Ribbon
        {
            // Backed by a static field, so the ribbon set through any instance is the one every
            // instance returns.
            get { return _ribbon; }
            set { _ribbon = value; }
        }

        internal string ProgID
        {
            get { return _progID; }
        }

        internal int OlVersion
        {
            get { return _outlookVersion; }
        }

        internal RDOSession RDOSession
        {
            get { return _session; }
        }

        /// <summary>
        /// Finds or creates the receipts folder under the inbox and caches it in _receiptsFolder.
        /// It first looks for the current receipts name; failing that, it renames a folder with the
        /// old name and keeps it only if the rename took hold; failing both, it adds a new folder.
        /// </summary>
        private void SetupReceiptsFolder()
        {
            RDOFolders objfolders = null;
            RDOFolder objInbox = null;
            RDOFolder objreceipts = null;
            try
            {
                objInbox = InboxFolder;
                objfolders = objInbox.Folders;
                // A missing folder leaves objreceipts null, whether the lookup returns null or
                // throws into the catch below.
                objreceipts = objfolders[Resources.ReceiptsFolderName];
                if(objreceipts == null)
                {
                    objreceipts = objfolders[Resources.ReceiptsOldFolderName];
                    if(objreceipts != null)
                    {
                        objreceipts.Name = Resources.ReceiptsFolderName;
                        // Reading Name back confirms the rename; if the old name is still there,
                        // the folder is dropped and a new folder with the current name is added
                        // below.
                        if(objreceipts.Name != Resources.ReceiptsFolderName)
                        {
                            objreceipts = null;
                        }
                    }
                }
            }
            catch(System.Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                objreceipts = null;
            }
            try
            {

                // If InboxFolder was null, objfolders is still null here, so Add throws, the error
                // is logged and the cache ends up null.
                if(objreceipts == null)
                {
                    try
                    {
                        // Passing the inbox folder type makes the new folder hold mail items, like
                        // its inbox parent.
                        objreceipts = objfolders.Add(
                            Resources.ReceiptsFolderName,
                            rdoDefaultFolders.olFolderInbox);
                    }
                    catch(System.Exception ex)
                    {
                        Logger.LogException(ex, ex.Message);
                        objreceipts = null;
                    }
                }
            }
            catch(System.Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                objreceipts = null;
            }
            finally
            {
                // Runs on every path, so the cache always holds this attempt's outcome; a null
                // result makes ReceiptsFolder retry on its next read.
                _receiptsFolder = objreceipts;
                objfolders = null;
                objInbox = null;
                objreceipts = null;
            }
        }

        /// <summary>
        /// Same find-or-create steps as SetupReceiptsFolder for the contracts folder, without the
        /// old-name rename step.
        /// </summary>
        private void SetupContractsFolder()
        {
            RDOFolders objfolders = null;
            RDOFolder objInbox = null;
            RDOFolder objrcontracts = null;
            try
            {
                objInbox = InboxFolder;
                objfolders = objInbox.Folders;
                objrcontracts = objfolders[Resources.ContractsFolderName];
            }
            catch(System.Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                objrcontracts = null;
            }
            try
            {
                if(objrcontracts == null)
                {
                    try
                    {
                        objrcontracts = objfolders.Add(Resources.ContractsFolderName,
                            rdoDefaultFolders.olFolderInbox);
                    }
                    catch(System.Exception ex)
                    {
                        Logger.LogException(ex, ex.Message);
                        objrcontracts = null;
                    }
                }
            }
            catch(System.Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                objrcontracts = null;
            }
            finally
            {
                _contractsFolder = objrcontracts;
                objfolders = null;
                objInbox = null;
                objrcontracts = null;
            }
        }

        /// <summary>
        /// Same find-or-create steps as SetupContractsFolder for the activities folder.
        /// </summary>
        private void SetupActivitiesFolder()
        {
            RDOFolders objfolders = null;
            RDOFolder objInbox = null;
            RDOFolder objractivities = null;
            try
            {
                objInbox = InboxFolder;
                objfolders = objInbox.Folders;
                objractivities = objfolders[Resources.ActivitiesFolderName];
            }
            catch(System.Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                objractivities = null;
            }
            try
            {
                if(objractivities == null)
                {
                    try
                    {
                        objractivities = objfolders.Add(Resources.ActivitiesFolderName,
                            rdoDefaultFolders.olFolderInbox);
                    }
                    catch(System.Exception ex)
                    {
                        Logger.LogException(ex, ex.Message);
                        objractivities = null;
                    }
                }
            }
            catch(System.Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                objractivities = null;
            }
            finally
            {
                _activitiesFolder = objractivities;
                objfolders = null;
                objInbox = null;
                objractivities = null;
            }
        }

        private void _syncObject_SyncEnd()
        {
            // Marks the end of a sync by clearing the static flag that InSyncProcess reports.
            _inSyncProcess = false;
        }

        private void _syncObject_SyncStart()
        {
            // Marks the start of a sync by setting the static flag that InSyncProcess reports.
            _inSyncProcess = true;
        }

        /// <summary>
        /// Keeps the search properties for OlApplication_AdvancedSearchComplete, which finds them
        /// by the search tag, and starts the search. The completion handler is hooked on the first
        /// search.
        /// </summary>
        internal void StartParentSearch(string scope, string filter, bool searchSubFolders, string tag, SearchObjectProperties searchProps)
        {
            try
            {
                // The completion handler is attached at most once per instance, tracked by the
                // instance field _searchEventInit; all later searches share that handler.
                if (!_searchEventInit)
                {
                    _outlook.AdvancedSearchComplete += OlApplication_AdvancedSearchComplete;
                    _searchEventInit = true;
                }
                if (_searchPropertiesList == null)
                {
                    _searchPropertiesList = new Dictionary<int, SearchObjectProperties>();
                }
                // The dictionary key is only a running counter and plays no part in matching. The
                // completion handler finds this entry by comparing searchProps.Key with the
                // search's Tag, so tag must equal searchProps.Key or the entry is never matched or
                // removed.
                _searchPropertiesList.Add(_searchKey++, searchProps);
                // Only the most recent Search object is held in _search; each new search replaces
                // the one before.
                _search = _outlook.AdvancedSearch(scope, filter, searchSubFolders, tag);
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Handles completion of any advanced search. It takes the first stored properties whose
        /// Key equals the search Tag and removes that entry, then scans the result table for the
        /// row whose conversation index equals the stored CI. On that message it writes reply or
        /// forward marker properties, chosen by the stored subject's prefix, and saves it. A Tag
        /// that matches no entry, such as one from another search, is logged and ignored.
        /// </summary>
        private void OlApplication_AdvancedSearchComplete(Outlook.Search SearchObject)
        {
            try
            {
                if(SearchObject != null)
                {
                    SearchObjectProperties objProps = null;
                    int theKey = -1;
                    if(_searchPropertiesList != null)
                    {
                        if(_searchPropertiesList.Count > 0)
                        {
                            foreach(KeyValuePair<int, SearchObjectProperties> item in _searchPropertiesList)
                            {
                                // When two entries share a Key, the first one enumerated is used
                                // and the other stays for a later search.
                                if(item.Value.Key == SearchObject.Tag)
                                {
                                    objProps = item.Value;
                                    theKey = item.Key;
                                    break;
                                }
                            }
                        }
                    }
                    if(objProps != null)
                    {
                        try
                        {
                            // Removed before the table is read, so the entry is consumed even when
                            // no row matches afterwards.
                            _searchPropertiesList.Remove(theKey);
                        }
                        catch(System.Exception ex)
                        {
                            Logger.LogException(ex, string.Concat("Error removing Search entry:", Environment.NewLine, ex.Message));
                        }
                        Outlook.Table srchTable = SearchObject.GetTable();
                        if(srchTable != null)
                        {
                            if(srchTable.GetRowCount() > 0)
                            {
                                Outlook.Columns cols = srchTable.Columns;
                                if(cols != null)
                                {
                                    // The conversation index is not among the table's default
                                    // columns and has to be added before rows can return it;
                                    // EntryID, read from the matching row, is one of the defaults.
                                    Outlook.Column col = cols.Add(RDOUtils.PR_DASL_CONVERSATION_INDEX);
                                    Outlook.Row row = null;
                                    string lookedForCI = objProps.CI;

                                    // Rewinds to the first row; the loop ends when EndOfTable
                                    // turns true or a matching row breaks out.
                                    srchTable.MoveToStart();
                                    while(!srchTable.EndOfTable)
                                    {
                                        row = srchTable.GetNextRow();
                                        if(row != null)
                                        {
                                            //RDOUtils.PR_DASL_CONVERSATION_INDEX from Using Redemption.Row object
                                            //does NOT work. Need to call BinaryToString from within the context of the
                                            //Redemption.Table object. Either that, or when calling 'AddCol', use
                                            //"urn:schemas:mailheader:thread-index" and then you can use Redemption.Row object.
                                            string lookedAtCI = "";
                                            try
                                            {
                                                if (row[RDOUtils.PR_DASL_CONVERSATION_INDEX] != null)
                                                {
                                                    // BinaryToString turns the binary index into a hex
                                                    // string, so it can be compared with the stored CI
                                                    // by plain string equality.
                                                    lookedAtCI = row.BinaryToString(RDOUtils.PR_DASL_CONVERSATION_INDEX);
                                                }
                                            }
                                            catch (System.Exception ex)
                                            {
                                                Logger.LogException(ex, ex.Message);
                                                Logger.LogInfo(eLogLevel.Info, "RDOUtils.PR_DASL_CONVERSATION_INDEX = " + RDOUtils.PR_DASL_CONVERSATION_INDEX);
                                            }
                                            
                                            // Rows without a readable index are logged and
                                            // skipped, and the scan goes on.
                                            if(!string.IsNullOrEmpty(lookedAtCI))
                                            {
                                                if(lookedForCI == lookedAtCI)
                                                {
                                                    string mailID = row["EntryID"];
                                                    // Opens the matched message through Redemption using
                                                    // the EntryID from the row.
                                                    Redemption.RDOMail lanmeLio = ((Redemption.IRDOSession)RDOSession).GetMessageFromID(mailID);
                                                    if(lanmeLio != null)
                                                    {
                                                        // Reply prefixes are tested first, so a subject such
                                                        // as "RE: FW: notes" is treated as a reply. Matching
                                                        // ignores case under the current culture, so "re:"
                                                        // and "Re:" also match.
                                                        if (
                                                                (
                                                                        (objProps.Subject.StartsWith(Resources.ReplyPrefix, StringComparison.CurrentCultureIgnoreCase) == true) ||
                                                                        (objProps.Subject.StartsWith(Resources.ReplyPrefix1, StringComparison.CurrentCultureIgnoreCase) == true) ||
                                                                        (objProps.Subject.StartsWith("RE:", StringComparison.CurrentCultureIgnoreCase) == true) 
                                                                    )
                                                            )
                                                        {
                                                            // Recipient count picks the value written: exactly
                                                            // one recipient writes Reply, two or more write
                                                            // ReplyAll, and zero writes nothing and only logs.
                                                            // The current UTC time and the Reply value go to the
                                                            // other two numeric-tag properties in both cases.
                                                            if(objProps.RecipientCount > 0)
                                                            {
                                                                try
                                                                {
                                                                    if(objProps.RecipientCount == 1)
                                                                    {
                                                                        lanmeLio[0x10810003] = (int)RDOUtils.IconIndex.Reply;
                                                                    }
                                                                    else
                                                                    {
                                                                        lanmeLio[0x10810003] = (int)RDOUtils.IconIndex.ReplyAll;
                                                                    }
                                                                    lanmeLio[0x10820040] = DateTime.UtcNow;
                                                                    lanmeLio[0x10800003] = RDOUtils.IconIndex.Reply;
                                                                }
                                                                catch(System.Exception ex)
                                                                {
                                                                    Logger.LogException(ex,"Error setting Reply MAPI props" + ex.Message );
                                                                }
                                                            }
                                                            else
                                                            {
                                                                Logger.LogInfo(eLogLevel.Error, "recips == null or 0");
                                                            }
                                                        }
                                                        else if( 
                                                            (objProps.Subject.StartsWith(Resources.ForwardPrefix, StringComparison.CurrentCultureIgnoreCase) == true) ||
                                                            (objProps.Subject.StartsWith(Resources.ForwardPrefix1, StringComparison.CurrentCultureIgnoreCase) == true) ||
                                                            (objProps.Subject.StartsWith("FW:", StringComparison.CurrentCultureIgnoreCase) == true) ||
                                                            (objProps.Subject.StartsWith("FWD:", StringComparison.CurrentCultureIgnoreCase) == true) 
                                                            )
                                                        {
                                                            // A forward writes the Forward value to the two
                                                            // numeric-tag properties and the current UTC time,
                                                            // with no recipient check.
                                                            try
                                                            {
                                                                lanmeLio[0x10810003] = (int)RDOUtils.IconIndex.Forward;
                                                                lanmeLio[0x10820040] = DateTime.UtcNow;
                                                                lanmeLio[0x10800003] = RDOUtils.IconIndex.Forward;
                                                            }
                                                            catch(System.Exception ex)
                                                            {
                                                                Logger.LogException(ex, "Error setting Forward MAPI props" + ex.Message );
                                                            }
                                                        }
                                                        // Saved whenever the message opened, even when the
                                                        // subject matched neither prefix set and nothing was
                                                        // changed.
                                                        lanmeLio.Save();
                                                        lanmeLio = null;
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        Logger.LogInfo(eLogLevel.Error, "lanmeLio == null");
                                                    }
                                                    // Reached when the message could not be opened; the
                                                    // scan still stops, since the matching row was
                                                    // already found.
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                Logger.LogInfo(eLogLevel.Warning, "ConversationIndex == null");
                                            }
                                        }
                                        else
                                        {
                                            Logger.LogInfo(eLogLevel.Warning, "row == null");
                                        }
                                    }
                                    row = null;
                                    col = null;
                                    cols = null;
                                }
                                else
                                {
                                    Logger.LogInfo(eLogLevel.Error, "Search cols == null");
                                }
                            }
                            else
                            {
                                Logger.LogInfo(eLogLevel.Error, "table.GetRowCount() == 0");
                            }
                            srchTable = null;
                        }
                        else
                        {
                            Logger.LogInfo(eLogLevel.Warning, "table == null");
                        }
                    }
                    else
                    {
                        Logger.LogInfo(eLogLevel.Warning, "SearchObjectProperties == null, not found");
                    }
                }
                else
                {
                    Logger.LogInfo(eLogLevel.Warning, "SearchObject == null");
                }
            }
            catch(System.Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }
		
		/// <summary>
		/// RSign token validation state: whether it passed and when it was last checked, starting
		/// at DateTime.MinValue until set.
		/// </summary>
		internal Boolean RSignTokenValidated = false;
        internal DateTime RSignTokenLastValidation = DateTime.MinValue;
        internal String RSignToken = "";

        /// <summary>
        /// Validation state for the general token, with the same DateTime.MinValue starting value.
        /// </summary>
        internal Boolean TokenValidated = false;
        internal DateTime TokenLastValidation = DateTime.MinValue;

        private OAuthResponse _ekeyToken;

        /// <summary>
        /// Ekey value and its validation state, kept separately from the OAuth response held in
        /// _ekeyToken.
        /// </summary>
        internal String Ekey = "";
        internal Boolean Ekey_TokenValidated = false;
        internal DateTime Ekey_TokenLastValidation = DateTime.MinValue;
        /// <summary>
        /// These lists are instance fields created empty with each object, unlike the static lists
        /// above, so every instance has its own.
        /// </summary>
        internal List<string> LanmeLioRecommendsExemptDomainsList = new List<string>();
        internal List<WhoIsInfo> WhoIsDataList = new List<WhoIsInfo>();
        internal List<Domains> domainsList = new List<Domains>();
        internal List<Domains> abuseList = new List<Domains>();
        internal List<Domains> otherDomainsList = new List<Domains>();
        internal List<string> domainCreationList = new List<string>();
        private int _outlookVersion = 0;
        private string _progID = "";
        private string _outlookProfileName = "";
        private OAuthResponse _largeMailToken;
        private SortedList _explWrap = null;
        private SortedList _inspWrap = null;
        /// <summary>
        /// Next key GetWrapperKey hands out, seeded from the constructor's Key.
        /// </summary>
        private int _wrapperID = 0;
        /// <summary>
        /// Zero marks AltSenderEmailTag as not yet fetched.
        /// </summary>
        private int _altSenderEmailTag = 0;
        private bool _outlookSendImmediate = false;
        private Dictionary<int, LargeMailSendHandler> _largeMailList = null;
        private bool _largeMailSendNeeded = false;
        private Dictionary<string, string> _brandsHeaders = null;
        private Dictionary<string, string> _serviceLanguageList = null;
        private string _selectedBrandsHeader = "";
        private Outlook.Search _search = null;
        /// <summary>
        /// Pending advanced searches under a running counter; StartParentSearch adds entries and
        /// the completion handler removes each one as its search finishes.
        /// </summary>
        private Dictionary<int, SearchObjectProperties> _searchPropertiesList = null;
        private int _searchKey = 0;
        private bool _searchEventInit = false;
        /// <summary>
        /// Cleared by _outlook_ItemSend after a capture that raised no error; internal so other
        /// classes can set and test it.
        /// </summary>
        internal bool _ItemSendIntercept = false;
        /// <summary>
        /// Embedded attachments gathered by the ItemSend handler; it grows across sends until
        /// ClearMailAttachments empties it.
        /// </summary>
        internal List<RDOAttachment> _mailAttachments = null;
        private string _rdoAuthKey = "";
        /// <summary>
        /// Starts as Cancel until something assigns FormDialogResult.
        /// </summary>
        private DialogResult _dialogResult = DialogResult.Cancel;
        /// <summary>
        /// A zero-length array tells PurviewLabels that the setting has not been loaded yet.
        /// </summary>
        string[] _PurviewList = new string[] { };
        private string _passWord = "";
        private string _pdfPassword = "";
        private string _dllModeCallerName = "";
        /// <summary>
        /// HTML body of the last mail the ItemSend handler captured; each capture overwrites it.
        /// </summary>
        internal string _mailHTML = "";
        internal string _mailEntryID = "";
        private const int HELP_MENU_ID = 30010;

        /// <summary>
        /// Static, so the newest instance's constructor sets these for all instances.
        /// </summary>
        private static Outlook.Application _outlook = null;
        private static Outlook.NameSpace _nameSpace = null;
        private static Outlook.SyncObject _syncObject = null;
        private static RDOSession _session = null;
        private static RDOFolder _inbox = null;
        private static RDOFolder _outbox = null;
        private static RDOFolder _sentItems = null;
        private static RDOFolder _drafts = null;

        /// <summary>
        /// Fixed culture names in language-region form, so "pt-BR" and "pt-PT" are separate
        /// entries; as an instance field, each instance gets its own list that it can change.
        /// </summary>
        internal List<string> RDocsSupportedLanguages = new List<string>
        {
            "ca-ES",
            "cs-CZ",
            "da-DK",
            "de-DE",
            "el-GR",
            "en-US",
            "es-ES",
            "fi-FI",
            "fr-FR",
            "hu-HU",
            "it-IT",
            "nb-NO",
            "nl-NL",
            "pl-PL",
            "pt-BR",
            "pt-PT",
            "ro-RO",
            "ru-RU",
            "sv-SE",
            "tr-TR"
        };
        /// <summary>
        /// Day counts held as strings in ascending order from "1" to "180"; code that needs numbers
        /// has to parse them.
        /// </summary>
        internal List<string> ContentDaysExpirationList = new List<string>
        {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "14",
            "30",
            "60",
            "90",
            "180"
        };
        /// <summary>
        /// Starts empty; GetServiceLanguage returns its result without writing this field.
        /// </summary>
        internal string serviceLanguage = "";
    }
}
