/*
 * Implements the Outlook COM add-in entry point: the IDTExtensibility2 calls connect to Outlook,
 * load user settings, open a Redemption RDO session and build the shared GlobalProperties, then
 * start a timer whose ticks run one-time startup work, deferred deletes, Simple MAPI window checks
 * and periodic sweeps. Office calls the IRibbonExtensibility callbacks to get ribbon XML and
 * per-control enabled, visible, label, image and tooltip answers, and the repurposed Reply and
 * Forward commands to show phishing warnings. External COM clients reach the add-in through the
 * MinoZoUtilities object placed on COMAddIn.Object, while the Do* methods take an object[] state
 * and leave their results in fields read through properties. The static _teardown flag makes most
 * callbacks return defaults once TearDown has run.
 */
#region Using directives
using System;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Collections;
using System.Diagnostics;
using Microsoft.Office;
using Extensibility;
using Outlook = Microsoft.Office.Interop.Outlook;
using Microsoft.Win32;
using System.Text;
using System.Net;
using System.Runtime.CompilerServices;
using System.Net.Http;
using System.Security.AccessControl;
#endregion

namespace MinoZo
{
    [ProgId("PribeDex.Connect")]
    [GuidAttribute("0762772B-68FD-4c9b-ABCA-2CB3F3F2248E")]
    public partial class Connect : object, MinoZo.RibbonInterop.Office.IRibbonExtensibility, Extensibility.IDTExtensibility2
    {
        /// <summary>
        /// Ribbon interface Office hands over in Ribbon_OnLoad; static, so every Connect instance
        /// sees the same one, and it is copied into _globals.Ribbon once globals exist.
        /// </summary>
        protected static RibbonInterop.Office.IRibbonUI _ribbon = null;

        /// <summary>
        /// One HttpClient instance shared by the whole add-in through this static field rather than
        /// created per request.
        /// </summary>
        internal static HttpClient httpClient = new HttpClient();

        internal static bool _customPribeDexConfigFile = false;
        internal static bool _modifiedLanmeLioRecommendsFile = false;

        /// <summary>
        /// Created in ConnectAddinObjects with this Connect instance and published as
        /// COMAddIn.Object; the public forwarding methods below dereference it, so it must be set
        /// before any of them runs.
        /// </summary>
        public static MinoZoUtilities addInUtilities = null;

        /// <summary>
        /// Expected checksum strings in uppercase hex, one for the default recommends file and one
        /// per language variant; each is held as an opaque constant here.
        /// </summary>
        internal const string LANMELIO_RECOMMENDS_FILE_CHECKSUM = "340F8EBCEDEAEBDE74FC8F21658C1B6F4F4BA81FCF86B1038103A40F13EEAA7C41C8DBB2083FE384D8FEAD37B2BA31C48A12176481AF086A13270769FD9DC182";
        internal const string LANMELIO_RECOMMENDS_FILE_EN_CHECKSUM = "A0AFA73C6E63709F6DBE6750A33F6E0320D61D553808BD645A25348E2C29F137E0FF7C24F6E4B83646613CAE3886267515DB09B8520BB4934F25AC9790046309";
        internal const string LANMELIO_RECOMMENDS_FILE_DA_CHECKSUM = "2F0ECB147074F9526256888C9775DE37922BD14F117A918ED1B140B962203ACF10343D53D13F14045DE09816CE5483C1ECCD28B470127D1903FA9B628366CD68";
        internal const string LANMELIO_RECOMMENDS_FILE_DE_CHECKSUM = "203282216D9257D90C7CC3F289D73C3FED8BC0219991B48C24B9D4F1A4AAABE02E09AC4EED3CCC267628C6397DEB8DAC403439CF0EE9786A6EFA88CCCDA79944";
        internal const string LANMELIO_RECOMMENDS_FILE_ES_CHECKSUM = "28592DC984AB3912F29D1FDD91EDAB8379D1EAD74CDBD2014B320DE8420AA09322B0258E2C88BF6F9501EA44804D543EBDFF3EBFDBD9C2C7C58620892B929E14";
        internal const string LANMELIO_RECOMMENDS_FILE_FR_CHECKSUM = "EA7ACC11D291C34AE69401BC9334ED0C4BB33531351FE7B6F8CCC898A207066EAD0A594D0F8097D1A2134D4A001BC3E99312FFEA26A5481D8A0F5AD300140E28";
        internal const string LANMELIO_RECOMMENDS_FILE_IT_CHECKSUM = "706AC9B426AFC39E4001F5C485F9BF5CDC5E40683B72CC270B44A1BE997D14B3B03DBBC0EBFFA44080538CE2EDA8956B60B6C0A46661BDFB1B4E352744473AA4";
        internal const string LANMELIO_RECOMMENDS_FILE_NL_CHECKSUM = "5FCAFC9A51B1D78192F5FC5AD69B3EAD12A028A518C8C87C9ADAD502DE1FD7ABD09E030206EF11CF824DC6CCCC6A6336DFBAFC0D0092E74335B65BE4FDE3C6DC";
        internal const string LANMELIO_RECOMMENDS_FILE_PL_CHECKSUM = "45AA24C9DC73500C7078B4156774C0DC65C6FA8AC47BEAD58CB2F14AF1AA98CDFB79DE7F29AF473A551F4701CE8863F1A4082D5C4C4341CE39C085851DBFF0B9";
        internal const string LANMELIO_RECOMMENDS_FILE_PT_CHECKSUM = "77E30A971953B8324132BB66DAD6AE23C3A66622A64CFD4EF73DECA4A46B6C6CC598613EAAF0698AE49F82DAE2EEA9DCAC82C647A06EDB2C77ACBCB0C8EB5CD7";
        internal const string LANMELIO_RECOMMENDS_FILE_SW_CHECKSUM = "857753DADC1CFE92E3753994A35309E83FB7E52215AE00D3A41D82110D6FC8176D7E718BD4248444A61F371F747F80E655D40C3C87075F9FE9AB6B8121DFFF23";

        /// <summary>
        /// Expected checksum string for the configuration file, held as an opaque constant like the
        /// recommends checksums above.
        /// </summary>
        internal const string PRIBEDEX_CONFIGURATION_FILE_CHECKSUM = "434B803CDA8460D3BE8293A3BB28CFBEF4B85B2AC4722918230C6AD82742D70DA1E42B3138F73B8DC7E646943ECD5EFAB9E7FB157B79D46F4F4CB411391B3CAD";

        /// <summary>
        /// Set by the constructor, so it refers to the most recently constructed Connect; static
        /// code uses it to reach the live add-in object.
        /// </summary>
        internal static Connect instance;

        /// <summary>
        /// Built in OnStartupComplete only after the RDO session opened; until then it is null and
        /// the Globals property returns null.
        /// </summary>
        private static GlobalProperties _globals = null;

        /// <summary>
        /// Passed for optional COM parameters, as in the RDO GetMessageFromID call in
        /// DoDeleteItems.
        /// </summary>
        private object _missing = Type.Missing;
        /// <summary>
        /// ProgId read from the COMAddIn in ConnectAddinObjects and passed into GlobalProperties.
        /// </summary>
        private static string _progID = "";
        /// <summary>
        /// Outlook major version as an integer (for example 16 for version "16.0.x"), or 0 when
        /// unknown; values below 14 stop startup and pick the older ribbon XML.
        /// </summary>
        private static int _outlookVersion = 0;

        /// <summary>
        /// UI-thread synchronization context, captured lazily by SetThreadContext from the first
        /// Explorer or Inspector event that finds one available.
        /// </summary>
        private static SynchronizationContext _syncContext;

        /// <summary>
        /// Singleton taken in OnConnection; InitMAPITimer asks it to start the form timer that
        /// drives the periodic timer work.
        /// </summary>
        internal static ThreadMarshaler _threadMarshaler = null;

        /// <summary>
        /// Background sweeper created on first demand in Sweeper and signalled again on later
        /// sweeps.
        /// </summary>
        private StartupWorker _worker;

        /// <summary>
        /// Outlook application and its MAPI namespace; the namespace supplies MAPIOBJECT for the
        /// RDO session and resolves items by entry ID.
        /// </summary>
        private static Outlook.Application _outlook = null;
        private static Outlook.NameSpace _nameSpace = null;
        private static object _applicationObject = null;
        private static Microsoft.Office.Core.COMAddIn _addInInstance = null;
        /// <summary>
        /// Explorers and Inspectors collections queried for counts and 1-based indexing; _explorer
        /// holds the first explorer seen.
        /// </summary>
        private Outlook.Explorers _explorers;
        private Outlook.Explorer _explorer;
        private Outlook.Inspectors _inspectors;
        /// <summary>
        /// Wrapper collections keyed by wrapper ID, created with capacity 15 in OnStartupComplete
        /// and handed to GlobalProperties; _inspWrap is searched by index throughout this class.
        /// </summary>
        private SortedList _explWrap;
        private SortedList _inspWrap;
        /// <summary>
        /// Wrapper ID value passed into GlobalProperties at startup.
        /// </summary>
        private int _wrapperID;
        /// <summary>
        /// Entry IDs queued for soft deletion; AddItemToDeleteList fills it and DoDeleteItems
        /// removes one entry per timer tick.
        /// </summary>
        private SortedList _deleteList;
        /// <summary>
        /// Handler for incoming items exposed through IncomingItemsHandler; static, so it is shared
        /// across instances.
        /// </summary>
        private static InboxItemsHandler _inboxItemsHandler = null;
        /// <summary>
        /// Set when OnStartupComplete succeeded in creating globals and the UI; gates the
        /// post-startup sequence together with _init.
        /// </summary>
        private bool _initOK = false;
        /// <summary>
        /// Set once InitHandler succeeded; ribbon loading, new-inspector wrapping and the Simple
        /// MAPI checks wait for it.
        /// </summary>
        private bool _init = false;
        /// <summary>
        /// True until the first timer tick has run DoOnlineStartupStuff; that tick then clears it.
        /// </summary>
        private bool _startup = true;
        /// <summary>
        /// Static teardown flag; once set, ribbon callbacks return their defaults and the lifecycle
        /// methods skip calling TearDown again.
        /// </summary>
        private static bool _teardown = false;
        /// <summary>
        /// Set by SetUI when Outlook had no explorer at startup; passed to the form timer and
        /// cleared by DoSimpleMAPIWindowCheck if no inspectors exist during startup.
        /// </summary>
        private bool _simpleMAPIStartup = false;
        /// <summary>
        /// Internal flag other code can set; it is not read inside this class.
        /// </summary>
        internal bool _fromSimpleMAPI = false;
        /// <summary>
        /// Raised at the start of each timer tick; NewInspector skips wrapping while it is true,
        /// and only the InMAPITimer setter can lower it again.
        /// </summary>
        private static bool _inMAPITimer = false;
        /// <summary>
        /// Static flag exposed through NeedsTeardown for other code to set and read.
        /// </summary>
        private static bool _needsTeardown = false;
        private string _addinVersion = "";
        /// <summary>
        /// True only while NewInspector runs, so the timer does not start a Simple MAPI scan in the
        /// middle of it.
        /// </summary>
        private bool _inNewInspector = false;
        /// <summary>
        /// Counts timer ticks after startup; a sweep is requested each time it reaches 20, after
        /// which it restarts from 0.
        /// </summary>
        private int _sentItemsScanCounter = 0;
        /// <summary>
        /// True from the moment a sweep is signalled until the worker's completion callback clears
        /// it, so a running sweep is not signalled again.
        /// </summary>
        private bool _inSweeper = false;
        /// <summary>
        /// Redemption RDO session opened in InstantiateRDOObjects on Outlook's own MAPI session;
        /// static and shared.
        /// </summary>
        private static Redemption.RDOSession _session = null;
        /// <summary>
        /// Auth key assigned both to the RDO session and to GlobalProperties.AuthKey.
        /// </summary>
        private const string REDEMPTION_AUTHKEY = "REDEMPTION-AUTHKEY-PLACEHOLDER";
        internal const int MAX_REGISTERED_RECIPIENTS = 100;
        /// <summary>
        /// Result of the last DoButtonSendRegistered* call, read back through SentRegistered and
        /// SentRegisteredErrorMesssage rather than returned.
        /// </summary>
        private bool _sentRegistered = false;
        private string _sentRegisteredErrorMessage = "";

        /// <summary>
        /// Publishes the new object through the static instance field as soon as Office constructs
        /// the add-in.
        /// </summary>
        public Connect()
        {
            instance = this;
        }

        #region IRibbonExtensibility Members

        /// <summary>
        /// Office calls this once per ribbon ID and loads whatever XML string it returns. The
        /// resource name is picked by ribbon ID, Outlook version and the options-panel setting,
        /// then resolved through the resource manager; an unhandled ribbon ID or a teardown in
        /// progress gives an empty string, so no custom UI is added for it.
        /// </summary>
        public string GetCustomUI(string RibbonID)
        {
            string xmlResult = "";
            string resourceName = "";
            try
            {
                if (!_teardown)
                {
                    try
                    {
                        switch (RibbonID)
                        {
                            case "Microsoft.Outlook.Mail.Compose":
                                // Outlook 14 and later get the newer compose ribbon XML; older
                                // versions fall back to the original layout.
                                if (_outlookVersion >= 14)
                                {
                                    resourceName = Properties.Resources.CustomRibbon2010XML;
                                }
                                else
                                {
                                    resourceName = Properties.Resources.CustomRibbonXML;
                                }
                                xmlResult = (string)Properties.Resources.ResourceManager.GetObject(resourceName);
                                break;
                            case "Microsoft.Outlook.Mail.Read":
                                // Only Outlook 14 and later have a read-ribbon resource selected
                                // here.
                                if (_outlookVersion >= 14)
                                {
                                    resourceName = Properties.Resources.CustomRibbon2010ReadXML;                                    
                                }
                                xmlResult = (string)Properties.Resources.ResourceManager.GetObject(resourceName);
                                break;
                            case "Microsoft.Outlook.Explorer":
                                // The explorer gets the full backstage XML with the options button
                                // when the options panel is enabled, otherwise the XML that only
                                // repurposes commands.
                                if (MinoZoSettingsProvider.OptionsPanelEnabled)
                                {
                                    resourceName = Properties.Resources.CustomBackstageXML_V11;
                                    xmlResult = (string)Properties.Resources.ResourceManager.GetObject(resourceName);
                                }
                                else
                                {
                                    resourceName = Properties.Resources.CustomBackstageRepurposeOnlyXML_V11;
                                    xmlResult = (string)Properties.Resources.ResourceManager.GetObject(resourceName);
                                }
                                break;                            
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex,ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the resource name that was attempted and whatever XML had already been
                // fetched, for diagnosing a bad resource lookup.
                object[] logParams = new object[3];
                logParams.SetValue((object)ex.Message, 0);
                logParams.SetValue((object)"uiXML = " + resourceName, 1);
                logParams.SetValue("customUI = " + xmlResult, 2);
                Logger.LogException(ex,logParams);
            }
            return xmlResult;
        }

        /// <summary>
        /// Called instead of Outlook's own Reply command. CancelDefault starts false so the reply
        /// goes ahead, and becomes true only when the user cancels the phishing dialog. The mail
        /// item comes from the explorer's selection or the inspector's current item, is checked by
        /// Utilities.IsMailItemAWhale, and a warning is shown only when the check reports a status
        /// and the sender is not covered by the safe senders rules.
        /// </summary>
        public void Ribbon_onRepurposeReplyAction(RibbonInterop.Office.IRibbonControl control, ref object CancelDefault)
        {
            PhishingMessageReturn pm = null;
            CancelDefault = false;
            if (MinoZoSettingsProvider.AntiWhalingPhishingAlert)
            {
                try
                {
                    if (control.Context is Outlook.Explorer)
                    {
                        Outlook.Explorer explorer = control.Context as Outlook.Explorer;
                        if (explorer != null)
                        {
                            Outlook.Selection sel = explorer.Selection;
                            // Selection is 1-based in Outlook, so sel[1] is the first selected
                            // item; a non-mail selection leaves pm null and no dialog appears.
                            if (sel.Count > 0)
                            {
                                Outlook.MailItem mailItem = sel[1] as Outlook.MailItem;
                                if (mailItem != null)
                                {
                                    pm = Utilities.IsMailItemAWhale(mailItem);
                                    mailItem = null;
                                }
                            }
                            sel = null;
                            explorer = null;
                        }
                    }
                    else if (control.Context is Outlook.Inspector)
                    {
                        Outlook.Inspector inspector = control.Context as Outlook.Inspector;
                        if (inspector != null)
                        {
                            Outlook.MailItem mailItem = inspector.CurrentItem as Outlook.MailItem;
                            if (mailItem != null)
                            {
                                pm = Utilities.IsMailItemAWhale(mailItem);
                                mailItem = null;
                            }
                            inspector = null;
                        }
                    }
                    // NA status means no alert; a sender matched by the safe senders rules also
                    // skips the dialog.
                    if ((pm != null) && (pm.Status != PhishingMessageStatus.NA) && !RulesProvider.ApplySafeSendersRules(pm.Email))
                    {
                        string cautionMessage = Properties.Resources.WhalingReplyCautionMessage;
                        System.Drawing.Bitmap icon = Properties.Resources.information_icon;
                        // Warning status switches to the stronger message and attention icon; any
                        // other status keeps the caution text with the information icon.
                        if (pm.Status == PhishingMessageStatus.Warning)
                        {
                            cautionMessage = Properties.Resources.WhalingReplyWarningMessage;
                            icon = Properties.Resources.attention_icon;
                        }
                        DialogResult res = Utilities.ShowPhishingMessage(cautionMessage, icon, pm.Email);
                        // Cancel in the dialog sets CancelDefault, which stops Outlook from
                        // opening the reply.
                        if (res == DialogResult.Cancel)
                        {
                            CancelDefault = true;
                        }
                    }
                }
                catch (Exception err)
                {
                    Logger.LogException(err, err.Message);
                }
            }
        }

        /// <summary>
        /// Same flow as the reply handler, applied to Outlook's Forward command and using the
        /// forward-specific caution and warning texts.
        /// </summary>
        public void Ribbon_onRepurposeForwardAction(RibbonInterop.Office.IRibbonControl control, ref object CancelDefault)
        {
            PhishingMessageReturn pm = null;
            CancelDefault = false;
            if (MinoZoSettingsProvider.AntiWhalingPhishingAlert)
            {
                try
                {
                    if (control.Context is Outlook.Explorer)
                    {
                        Outlook.Explorer explorer = control.Context as Outlook.Explorer;
                        if (explorer != null)
                        {
                            Outlook.Selection sel = explorer.Selection;
                            if (sel.Count > 0)
                            {
                                Outlook.MailItem mailItem = sel[1] as Outlook.MailItem;
                                if (mailItem != null)
                                {
                                    pm = Utilities.IsMailItemAWhale(mailItem);
                                    mailItem = null;
                                }
                            }
                            sel = null;
                            explorer = null;
                        }
                    }
                    else if (control.Context is Outlook.Inspector)
                    {
                        Outlook.Inspector inspector = control.Context as Outlook.Inspector;
                        if (inspector != null)
                        {
                            Outlook.MailItem mailItem = inspector.CurrentItem as Outlook.MailItem;
                            if (mailItem != null)
                            {
                                pm = Utilities.IsMailItemAWhale(mailItem);
                                mailItem = null;
                            }
                            inspector = null;
                        }
                    }
                    if ((pm != null) && (pm.Status != PhishingMessageStatus.NA) && !RulesProvider.ApplySafeSendersRules(pm.Email))
                    {
                        string cautionMessage = Properties.Resources.WhalingForwardCautionMessage;
                        System.Drawing.Bitmap icon = Properties.Resources.information_icon;
                        if (pm.Status == PhishingMessageStatus.Warning)
                        {
                            cautionMessage = Properties.Resources.WhalingForwardWarningMessage;
                            icon = Properties.Resources.attention_icon;
                        }
                        DialogResult res = Utilities.ShowPhishingMessage(cautionMessage, icon, pm.Email);
                        if (res == DialogResult.Cancel)
                        {
                            CancelDefault = true;
                        }
                    }
                }
                catch (Exception err)
                {
                    Logger.LogException(err, err.Message);
                }
            }
        }

        /// <summary>
        /// Handles clicks on custom ribbon buttons. In an explorer, the RSign button opens only
        /// when Outlook is online and the options button opens the global options dialog; in an
        /// inspector the click is forwarded to that inspector's wrapper, unless a large-mail logon
        /// is needed outside enterprise deployment, in which case registration is checked instead.
        /// </summary>
        public void Ribbon_onAction(RibbonInterop.Office.IRibbonControl control)
        {
            if (!_teardown)
            {
                try
                {
                    if (control.Context is Outlook.Explorer)
                    {
                        switch (control.Id)
                        {
                            case "MinoZoRSignButton":
                                if (!Utilities.IsOutlookOffline())
                                {
                                    Utilities.RSignButtonClick();
                                }
                                else
                                {
                                    MessageBox.Show(Properties.Resources.DisconnectedMessage, Properties.Resources.LanmeLio, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                break;
                            case "MINOZO4C1FAEB8E379432BB7C5F4EB10DE2088":
                                if (MinoZoSettingsProvider.OptionsPanelEnabled)
                                {
                                    // The first explorer wrapper's window is used as the modal
                                    // owner of the options dialog.
                                    OutlookWindow32 explorerWindow = (_globals.GetExplorerWrapperCollection.GetByIndex(0) as ExplorerHandler).ExplorerWindow;
                                    GlobalOptionsForm optionsForm = new GlobalOptionsForm(false);
                                    optionsForm.ShowDialog(explorerWindow);
                                    optionsForm.Dispose();
                                    optionsForm = null;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        if (!Utilities.IsOutlookOffline())
                        {
                            // The wrapper handles the click unless a large-mail logon is needed;
                            // enterprise deployment bypasses that logon check.
                            if (!Utilities.NeedLargeMailLogon() || MinoZoSettingsProvider.EnterpriseDeployment)
                            {
                                InspectorHandler wrappedInspector = GetWrapperForRibbonControl(control);
                                if (wrappedInspector != null)
                                {
                                    // RibbonClicker receives the control ID and a one-element
                                    // argument array holding true.
                                    object[] vals = new object[1];
                                    vals.SetValue((object)true, 0);
                                    wrappedInspector.RibbonClicker(control.Id, vals);
                                    wrappedInspector = null;
                                }
                            }
                            else
                            {
                                // Filled by the API calls with their status text, which is
                                // appended to the log entries below.
                                string sMsg = "";
                                if (Globals.LargeMailAPI != null)
                                {
                                    // A registered but unvalidated user is shown the registration
                                    // wizard modally; an unregistered user is only logged.
                                    if (Globals.LargeMailAPI.IsUserRegistered(Globals.DefaultEmailAddress, out sMsg))
                                    {
                                        bool isValidated = Globals.LargeMailAPI.IsUserValidated(Globals.DefaultEmailAddress, out sMsg);
                                        if (!isValidated)
                                        {
                                            Logger.LogInfo(eLogLevel.NoStack, Globals.DefaultEmailAddress + " user not validated" + Environment.NewLine + sMsg);
                                            FormRegistrationWizard2 newRegistration = new FormRegistrationWizard2();
                                            newRegistration.ShowDialog();
                                            newRegistration.Dispose();
                                            newRegistration = null;
                                        }
                                    }
                                    else
                                    {
                                        Logger.LogInfo(eLogLevel.NoStack, Globals.DefaultEmailAddress + " user not registered" + Environment.NewLine + sMsg);
                                    }
                                }                            
                            }
                        }
                        else
                        {
                            MessageBox.Show(Properties.Resources.DisconnectedMessage, Properties.Resources.LanmeLio, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                }
            }
        }

        /// <summary>
        /// Office asks this for each control's enabled state; the default is true, teardown returns
        /// true unchanged, and an exception returns false. When a control ends up disabled, a
        /// diagnostic line naming the offline state and the two settings is logged.
        /// </summary>
        public bool Ribbon_getEnabled(RibbonInterop.Office.IRibbonControl control)
        {
            bool enabled = true;
            bool showLogInfo = true;
            if (!_teardown)
            {
                try
                {
                    if (control.Context is Outlook.Explorer)
                    {
                        if (control.Id.Equals("MinoZoRSignButton", StringComparison.CurrentCultureIgnoreCase))
                        {
                            // Offline disables the RSign button; online it stays enabled.
                            if (!Utilities.IsOutlookOffline())
                            {
                                if ((Globals.LargeMailToken != null) && (Globals.LargeMailAPI != null) && (!Globals.LargeMailAPI.IsTokenExpired()) && (!string.IsNullOrEmpty(Globals.DefaultEmailAddress)))
                                {
                                    enabled = true;
                                }
                                else
                                {
                                    enabled = true;
                                }
                            }
                            else
                            {
                                enabled = false;
                                showLogInfo = true;
                            }
                        }
                        // The options button is enabled whenever the options panel is turned on.
                        if (MinoZoSettingsProvider.OptionsPanelEnabled && control.Id.Equals("MINOZO4C1FAEB8E379432BB7C5F4EB10DE2088", StringComparison.CurrentCultureIgnoreCase))
                        {
                            enabled = true;
                        }
                        switch (control.Id)
                        {
                            case "MinoZoSendRegistered":
                                // Send Registered needs Outlook online plus both the use-button
                                // and show-UI settings; missing any one disables it.
                                if (!Utilities.IsOutlookOffline() && MinoZoSettingsProvider.UseSendRegisteredButton && MinoZoSettingsProvider.ShowMinoZoUserInterface)
                                {
                                    enabled = true;
                                }
                                else
                                {
                                    enabled = false;
                                    showLogInfo = true;
                                }
                                break;
                        }                        
                    }
                    else if (control.Context is Outlook.Inspector)
                    {
                        // In an inspector, offline disables every control without looking up a
                        // wrapper; online without a wrapper, the default of true is kept.
                        InspectorHandler wrappedInspector = null;
                        if (!Utilities.IsOutlookOffline())
                        {
                            wrappedInspector = GetWrapperForRibbonControl(control);
                        }
                        else
                        {
                            enabled = false;
                            showLogInfo = true;
                        }
                        if (wrappedInspector != null)
                        {
                            switch (control.Id)
                            {
                                case "MinoZoSendRegistered":
                                    if (!Utilities.IsOutlookOffline() && MinoZoSettingsProvider.UseSendRegisteredButton && MinoZoSettingsProvider.ShowMinoZoUserInterface)
                                    {
                                        enabled = true;
                                    }
                                    else
                                    {
                                        enabled = false;
                                        showLogInfo = true;
                                    }
                                    break;
                                default:
                                    // Every other control in a wrapped inspector is enabled.
                                    enabled = true;
                                    break;
                            }
                        }
                        wrappedInspector = null;
                    }
                    // Example: Send Registered disabled while online with the button setting off
                    // and the UI shown logs "Outlook is not offline, Send Registered button is not
                    // used, MinoZo UI shown.", since each {n} slot is either "" or "not ".
                    if (!enabled && showLogInfo)
                    {
                        string outlookOffline = "";
                        if (Globals.OlNameSpace == null)
                        {
                            outlookOffline = "Connect.Globals.OlNameSpace == null";
                        }
                        else
                        {
                            outlookOffline = Globals.OlNameSpace.Offline ? "" : "not ";
                        }
                        string sendReg = MinoZoSettingsProvider.UseSendRegisteredButton ? "" : "not ";
                        string showMinoZoUI = MinoZoSettingsProvider.ShowMinoZoUserInterface ? "" : "not ";
                        string context = "Control.Context = " + control.Context.ToString();
                        string tag = "Control.Tag = " + control.Tag;
                        object[] logValues = new object[4];
                        logValues[0] = (object)control.Id;
                        logValues[1] = (object)outlookOffline;
                        logValues[2] = (object)sendReg;
                        logValues[3] = (object)showMinoZoUI;
                        string message = "";
                        // When the namespace is missing, the null note replaces the whole "Outlook
                        // is ... offline" phrase in the message.
                        if (outlookOffline == "Connect.Globals.OlNameSpace == null")
                        {
                            message = string.Format("Control {0} disabled. " + Environment.NewLine + "{1}, Send Registered button is {2}used, MinoZo UI {3}shown.", logValues);
                        }
                        else
                        {
                            message = string.Format("Control {0} disabled. " + Environment.NewLine + "Outlook is {1}offline, Send Registered button is {2}used, MinoZo UI {3}shown.", logValues);
                        }
                        object[] logParams = new object[2];
                        logParams.SetValue((object)context, 0);
                        logParams.SetValue((object)tag, 1);
                        Logger.LogInfo(eLogLevel.Error, message,logParams);
                    }
                }
                catch (Exception ex)
                {
                    // The catch logs context, ID, tag and message together and returns false,
                    // disabling the control.
                    string context = "Control.Context = " + control.Context.ToString();
                    string id = "Control.Id = " + control.Id.ToString();
                    string tag = "Control.Tag = " + control.Tag;
                    string message = ex.Message;
                    object[] logParams = new object[4];
                    logParams.SetValue((object)context, 0);
                    logParams.SetValue((object)id,1);
                    logParams.SetValue((object)tag, 2);
                    logParams.SetValue((object)message, 3);
                    Logger.LogException(ex,logParams);
                    enabled = false;
                }
            }
            return enabled;
        }

        /// <summary>
        /// Maps a control ID to an image resource name and converts it with
        /// CustomRibbonCreator.GetCustomImage; the options button reuses the Send Registered image.
        /// Unknown IDs, teardown or an exception return null, which gives the control no custom
        /// image.
        /// </summary>
        public stdole.IPictureDisp Ribbon_getImage(RibbonInterop.Office.IRibbonControl control)
        {
            stdole.IPictureDisp pic = null;
            string sRibbonImageName = "";
            if (!_teardown)
            {
                try
                {
                    switch (control.Id)
                    {
                        case "MinoZoRSignButton":
                            sRibbonImageName = Properties.Resources.RSignImage2;
                            break;
                        case "MinoZoSendRegistered":
                            sRibbonImageName = Properties.Resources.SendRegistered32x32Name;
                            break;
                        case "MINOZO4C1FAEB8E379432BB7C5F4EB10DE2088":
                            sRibbonImageName = Properties.Resources.SendRegistered32x32Name;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                    sRibbonImageName = "";
                }
            }
            // Conversion runs only when a name was chosen; an empty name means no image.
            if (!string.IsNullOrEmpty(sRibbonImageName))
            {
                pic = CustomRibbonCreator.GetCustomImage(sRibbonImageName);
            }
            return pic;
        }

        /// <summary>
        /// Returns the caption for a control, chosen per context: explorers have labels for the
        /// RSign group and button, the options button, the group and Send Registered, while
        /// inspectors label only the group and Send Registered. Any other ID, teardown or an
        /// exception gives an empty label.
        /// </summary>
        public string Ribbon_getLabel(RibbonInterop.Office.IRibbonControl control)
        {
            string label = "";
            if (!_teardown)
            {
                try
                {
                    if (control.Context is Outlook.Explorer)
                    {
                        switch (control.Id)
                        {
                            case "MinoZoRSignGroup":
                                label = Properties.Resources.RSign;
                                break;
                            case "MinoZoRSignButton":
                                label = Properties.Resources.OpenRSign;
                                break;
                            case "MINOZO4C1FAEB8E379432BB7C5F4EB10DE2088":
                                label = Properties.Resources.BackstageOptionsButtonName;
                                break;
                            case "MinoZo2007Group1":
                                // The group label is blanked when the logo is hidden while
                                // SecureFull is enabled; otherwise it carries the product caption.
                                if (!MinoZoSettingsProvider.ShowMinoZoLogoOnForms && MinoZoSettingsProvider.SecureFullEnabled)
                                {
                                    label = "";
                                }
                                else
                                {
                                    label = Properties.Resources.LanmeLioOffice;

                                }
                                break;
                            case "MinoZoSendRegistered":
                                // With SecureFull enabled the button reads as a secure send;
                                // otherwise the Send Registered caption is used.
                                if (MinoZoSettingsProvider.SecureFullEnabled)
                                {
                                    label = Properties.Resources.SendSecurely;
                                }
                                else
                                {
                                    label = Properties.Resources.SendRegisteredRibbonCaption;
                                }
                                break;
                            default:
                                label = "";
                                break;
                        }
                    }
                    else
                    {
                        switch (control.Id)
                        {
                            case "MinoZo2007Group1":
                                if (!MinoZoSettingsProvider.ShowMinoZoLogoOnForms && MinoZoSettingsProvider.SecureFullEnabled)
                                {
                                    label = "";
                                }
                                else
                                {
                                    label = Properties.Resources.LanmeLioOffice;

                                }
                                break;
                            case "MinoZoSendRegistered":
                                if (MinoZoSettingsProvider.SecureFullEnabled)
                                {
                                    label = Properties.Resources.SendSecurely;
                                }
                                else
                                {
                                    label = Properties.Resources.SendRegisteredRibbonCaption;
                                }
                                break;
                            default:
                                label = "";
                                break;
                        }
                    }
             }
                catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                label = "";
            }
        }
            return label;
        }

        /// <summary>
        /// Returns the super tooltip; the Send Registered text switches to the offline notice while
        /// Outlook is offline, and unknown IDs or failures give an empty tip.
        /// </summary>
        public string Ribbon_getSuperTip(RibbonInterop.Office.IRibbonControl control)
        {
            string superTip = "";
            if (!_teardown)
            {
                try
                {
                    switch (control.Id)
                    {
                        case "MinoZoRSignButton":
                            superTip = Properties.Resources.SendAdvancedSignToolTip;
                            break;
                        case "MinoZoSendRegistered":
                            if (!Utilities.IsOutlookOffline())
                            {
                                superTip = Properties.Resources.SendRegisteredMessage;
                            }
                            else
                            {
                                superTip = Properties.Resources.OutlookOffline;
                            }
                            break;
                        default:
                            superTip = "";
                            break;
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                    superTip = "";
                }
            }
            return superTip;
        }

        /// <summary>
        /// Decides control visibility; the default is false, and teardown or an exception keeps it
        /// false. In explorers, showLogInfo records that an ID was handled by the options-panel
        /// switch or the case-insensitive chain; unhandled IDs go on to the fallback switch. In
        /// inspectors, the group and Send Registered need the use-button, show-UI and show-button
        /// settings, and other IDs are hidden.
        /// </summary>
        public bool Ribbon_getVisible(RibbonInterop.Office.IRibbonControl control)
        {
            bool visible = false;
            bool showLogInfo = false;
            if (!_teardown)
            {
                try
                {
                    if (control.Context is Outlook.Explorer)
                    {
                        if (MinoZoSettingsProvider.OptionsPanelEnabled)
                        {
                            switch (control.Id)
                            {
                                case "MinoZoRSignGroup":
                                    // The RSign group and button follow the advanced e-sign link
                                    // setting.
                                    if (MinoZoSettingsProvider.ShowAdvancedESignLink)
                                    {
                                        visible = true;
                                    }
                                    else
                                    {
                                        visible = false;
                                    }
                                    showLogInfo = true;

                                    break;
                                case "MinoZoRSignButton":
                                    if (MinoZoSettingsProvider.ShowAdvancedESignLink)
                                    {
                                        visible = true;
                                    }
                                    else
                                    {
                                        visible = false;
                                    }
                                    showLogInfo = true;

                                    break;
                                case "MINOZO4C1FAEB8E379432BB7C5F4EB10DE2088":
                                    //---options button
                                    visible = true;
                                    showLogInfo = true;

                                    break;
                                case "MinoZo2007Group1":
                                    visible = true;
                                    showLogInfo = true;

                                    break;
                                case "MinoZoSendRegistered":
                                    // Send Registered is shown only when the namespace reports
                                    // online and all three button settings are true.
                                    if (!Globals.OlNameSpace.Offline && MinoZoSettingsProvider.UseSendRegisteredButton && MinoZoSettingsProvider.ShowMinoZoUserInterface && MinoZoSettingsProvider.ShowSendRegisteredButton)
                                    {
                                        visible = true;
                                    }
                                    else
                                    {
                                        visible = false;
                                    }
                                    showLogInfo = true;
                                    break;
                                default:
                                    visible = false;
                                    Logger.LogInfo(eLogLevel.Info,"Ribbon_getVisible() returned false for Explorer for " + control.Id);
                                    break;
                            }
                        }
                        else
                        {
                            // Without the options panel the same IDs are matched
                            // case-insensitively; the options button ID is not listed here, so it
                            // falls through to the fallback switch.
                            if (control.Id.Equals("MinoZoRSignGroup", StringComparison.CurrentCultureIgnoreCase))
                            {
                                if (MinoZoSettingsProvider.ShowAdvancedESignLink)
                                {
                                    visible = true;
                                }
                                else
                                {
                                    visible = false;
                                }
                                showLogInfo = true;
                            }
                            else if (control.Id.Equals("MinoZoRSignButton", StringComparison.CurrentCultureIgnoreCase))
                            {
                                if (MinoZoSettingsProvider.ShowAdvancedESignLink)
                                {
                                    visible = true;
                                }
                                else
                                {
                                    visible = false;
                                }
                                showLogInfo = true;
                            }
                            else if (control.Id.Equals("MinoZo2007Group1", StringComparison.CurrentCultureIgnoreCase))
                            {
                                visible = true;
                                showLogInfo = true;                                
                            }
                            else if (control.Id.Equals("MinoZoSendRegistered", StringComparison.CurrentCultureIgnoreCase))
                            {
                                if (!Globals.OlNameSpace.Offline && MinoZoSettingsProvider.UseSendRegisteredButton && MinoZoSettingsProvider.ShowMinoZoUserInterface && MinoZoSettingsProvider.ShowSendRegisteredButton)
                                {
                                    visible = true;
                                }
                                else
                                {
                                    visible = false;
                                }
                                showLogInfo = true;
                            }
                        }
                        // Reached only for IDs neither branch above handled; for example the
                        // options button ID with the options panel off ends in the default case
                        // and stays hidden.
                        if (!showLogInfo)
                        {
                            switch (control.Id)
                            {
                                case "MinoZo2007Group1":
                                    if (MinoZoSettingsProvider.UseSendRegisteredButton && MinoZoSettingsProvider.ShowMinoZoUserInterface && MinoZoSettingsProvider.ShowSendRegisteredButton)
                                    {
                                        visible = true;
                                    }
                                    else
                                    {
                                        visible = false;
                                        Logger.LogInfo(eLogLevel.Info, "Ribbon_getVisible() returned false for " + control.Id);
                                        Logger.LogInfo(eLogLevel.Info, "UseSendRegisteredButton = " + MinoZoSettingsProvider.UseSendRegisteredButton.ToString());
                                        Logger.LogInfo(eLogLevel.Info, "ShowMinoZoUserInterface = " + MinoZoSettingsProvider.ShowMinoZoUserInterface.ToString());
                                    }
                                    break;
                                case "MinoZoSendRegistered":
                                    if (MinoZoSettingsProvider.UseSendRegisteredButton && MinoZoSettingsProvider.ShowMinoZoUserInterface && MinoZoSettingsProvider.ShowSendRegisteredButton)
                                    {
                                        visible = true;
                                    }
                                    else
                                    {
                                        visible = false;
                                        Logger.LogInfo(eLogLevel.Info, "Ribbon_getVisible() returned false for " + control.Id);
                                        Logger.LogInfo(eLogLevel.Info, "UseSendRegisteredButton = " + MinoZoSettingsProvider.UseSendRegisteredButton.ToString());
                                        Logger.LogInfo(eLogLevel.Info, "ShowMinoZoUserInterface = " + MinoZoSettingsProvider.ShowMinoZoUserInterface.ToString());
                                    }
                                    break;
                                default:
                                    visible = false;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // A missing wrapper leaves the control hidden; the note is logged only
                        // when inspectors are actually open.
                        InspectorHandler wrappedInspector = GetWrapperForRibbonControl(control);
                        if (wrappedInspector != null)
                        {
                            switch (control.Id)
                            {
                                case "MinoZo2007Group1":
                                    if (MinoZoSettingsProvider.UseSendRegisteredButton && MinoZoSettingsProvider.ShowMinoZoUserInterface && MinoZoSettingsProvider.ShowSendRegisteredButton)
                                    {
                                        visible = true;
                                    }
                                    else
                                    {
                                        visible = false;
                                        Logger.LogInfo(eLogLevel.Info, "Ribbon_getVisible() returned false for " + control.Id);
                                        Logger.LogInfo(eLogLevel.Info, "UseSendRegisteredButton = " + MinoZoSettingsProvider.UseSendRegisteredButton.ToString());
                                        Logger.LogInfo(eLogLevel.Info, "ShowMinoZoUserInterface = " + MinoZoSettingsProvider.ShowMinoZoUserInterface.ToString());
                                        Logger.LogInfo(eLogLevel.Info, "ShowSendRegisteredButton = " + MinoZoSettingsProvider.ShowSendRegisteredButton.ToString());
                                    }
                                    break;
                                case "MinoZoSendRegistered":
                                    if (MinoZoSettingsProvider.UseSendRegisteredButton && MinoZoSettingsProvider.ShowMinoZoUserInterface && MinoZoSettingsProvider.ShowSendRegisteredButton)
                                    {
                                        visible = true;
                                    }
                                    else
                                    {
                                        visible = false;
                                        Logger.LogInfo(eLogLevel.Info, "Ribbon_getVisible() returned false for " + control.Id);
                                        Logger.LogInfo(eLogLevel.Info, "UseSendRegisteredButton = " + MinoZoSettingsProvider.UseSendRegisteredButton.ToString());
                                        Logger.LogInfo(eLogLevel.Info, "ShowMinoZoUserInterface = " + MinoZoSettingsProvider.ShowMinoZoUserInterface.ToString());
                                        Logger.LogInfo(eLogLevel.Info, "ShowSendRegisteredButton = " + MinoZoSettingsProvider.ShowSendRegisteredButton.ToString());
                                    }
                                    break;
                                default:
                                    visible = false;
                                    Logger.LogInfo(eLogLevel.Info, "Ribbon_getVisible() returned false for " + control.Id);
                                    break;
                            }
                        }
                        else
                        {
                            if (_inspectors.Count > 0)
                            {
                                Logger.LogInfo(eLogLevel.Info, "Ribbon_getVisible() called for " + control.Id + ", no Inspector wrapper.");
                            }
                        }
                        // A hidden control in a mail inspector logs the item's subject, so the
                        // affected message can be identified from the log.
                        if (!visible)
                        {
                            if (control.Context is Outlook.Inspector)
                            {
                                Outlook.Inspector insp = control.Context as Outlook.Inspector;
                                Outlook.MailItem mi = insp.CurrentItem as Outlook.MailItem;
                                if (mi != null)
                                {
                                    Logger.LogInfo(eLogLevel.Info, "Ribbon_getVisible() called for " + mi.Subject + ", visible = false.");
                                    mi = null;
                                }
                                insp = null;
                            }
                        }                            
                        wrappedInspector = null;
                    }
                }
                catch (Exception ex)
                {
                    string context = "Control.Context = " + control.Context.ToString();
                    string id = "Control.Id = " + control.Id.ToString();
                    string tag = "Control.Tag = " + control.Tag;
                    string message = ex.Message;
                    object[] logParams = new object[4];
                    logParams.SetValue((object)context, 0);
                    logParams.SetValue((object)id,1);
                    logParams.SetValue((object)tag, 2);
                    logParams.SetValue((object)message, 3);
                    Logger.LogException(ex,logParams);
                    visible = false;
                }
        }
            return visible;
        }
        
        /// <summary>
        /// Office calls this after loading the ribbon XML. The ribbon is stored only once UI
        /// handlers are initialized and no teardown has started, and is copied into the globals
        /// when they exist; on Outlook 14 and later the add-in language is then applied.
        /// </summary>
        public void Ribbon_OnLoad(RibbonInterop.Office.IRibbonUI Ribbon)
        {
            Debug.WriteLine("Ribbon_OnLoad");
            if ((!_teardown) && _init)
            {
                _ribbon = Ribbon;
                if (_globals != null)
                {
                    _globals.Ribbon = _ribbon;
                    if (_outlookVersion >= 14)
                    {
                        Utilities.SetAddinLanguage();
                    }
                }
            }
        }

        /// <summary>
        /// Finds the InspectorHandler for the inspector a ribbon control belongs to. With no
        /// wrappers yet, the context inspector is wrapped directly; otherwise the wrappers are
        /// scanned for one whose Inspector is the same object reference as the context. Explorer
        /// contexts leave the result null, and exceptions are logged and return null.
        /// </summary>
        private InspectorHandler GetWrapperForRibbonControl(RibbonInterop.Office.IRibbonControl control)
        {
            InspectorHandler wrappedInspector = null;
            Outlook.Inspector insp = null;
            if (!_teardown)
            {
                try
                {
                    int wrapperCount = _inspWrap.Count;
                    if (wrapperCount == 0)
                    {
                        insp = control.Context as Outlook.Inspector;
                        if (insp != null)
                        {
                            wrappedInspector = AddInspectorToWrapperCollection(insp);
                        }
                    }
                    else if (wrapperCount > 0)
                    {
                        insp = control.Context as Outlook.Inspector;
                        if (insp != null)
                        {
                            for (int ii = 0; ii < wrapperCount; ii++)
                            {
                                wrappedInspector = _inspWrap.GetByIndex(ii) as InspectorHandler;
                                // Both sides are cast to object, so this is a reference comparison
                                // and matches only the same COM wrapper instance.
                                if ((wrappedInspector != null) && ((object)wrappedInspector.Inspector == (object)insp))
                                {
                                    break;
                                }
                            }
                            // When no wrapper is held after the scan, the inspector is wrapped on
                            // the spot, but only if it shows a mail item.
                            if (wrappedInspector == null)
                            {
                                object item = insp.CurrentItem;
                                if (item is Outlook.MailItem)
                                {
                                    wrappedInspector = AddInspectorToWrapperCollection(insp);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                    wrappedInspector = null;
                }
            }
            insp = null;
            return wrappedInspector;
        }

        /// <summary>
        /// Wraps an inspector showing a mail item and returns the new handler. AddInsp returns a
        /// key that is then looked up in _inspWrap; if that key is absent, IndexOfKey gives -1,
        /// GetByIndex throws, and the catch returns null. Non-mail items also return null.
        /// </summary>
        private InspectorHandler AddInspectorToWrapperCollection(Outlook.Inspector insp)
        {
            InspectorHandler wrappedInspector = null;
            try
            {
                object item = insp.CurrentItem;
                if (item is Outlook.MailItem)
                {
                    InspectorWrapHelper inspWrapHelp = new InspectorWrapHelper();
                    int wrapperKey = inspWrapHelp.AddInsp(insp, Outlook.OlObjectClass.olMail, false);
                    inspWrapHelp = null;
                    int wrapperIndex = _inspWrap.IndexOfKey(wrapperKey);
                    wrappedInspector = _inspWrap.GetByIndex(wrapperIndex) as InspectorHandler;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                wrappedInspector = null;
            }
            return wrappedInspector;
        }
#endregion

        #region MinoZo object events and calls

        /// <summary>
        /// Forwards the event to the utilities object published on COMAddIn.Object; failures are
        /// logged instead of reaching the caller.
        /// </summary>
        internal void FireEvent2(object sender, EventArgs e)
        {
            try
            {
                addInUtilities.FireEvent2(sender, e);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex,ex.Message);
            }
        }

        /// <summary>
        /// Raises the Send Registered event through the utilities object, using the fixed event
        /// name string as the sender.
        /// </summary>
        internal void FireEvent()
        {
            try
            {
                object sendRegistered = "MinoZoSendRegisteredEvent";
                EventArgs e = new EventArgs();
                addInUtilities.FireEvent(sendRegistered, e);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex,ex.Message);
            }
        }

        /// <summary>
        /// The public methods from here on are entry points for COM callers; each forwards to
        /// addInUtilities and turns an exception into a log entry plus a neutral result such as
        /// false or an empty string.
        /// </summary>
        public void TestCall()
        {
            try
            {
                addInUtilities.TestCall();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex,ex.Message);
            }
        }

        public string PribeDexVersion()
        {
            string addinVersion = "";
            try
            {
                addinVersion = addInUtilities.PribeDexVersion();
            }
            catch (Exception ex)
            {
                addinVersion = "";
                Logger.LogException(ex,ex.Message);
            }
            return addinVersion;
        }

        public bool SendItemRegistered(string entryID, string storeID, string callerName)
        {
            bool success = false;
            try
            {
                success = addInUtilities.SendItemRegistered(entryID, storeID, callerName);
            }
            catch (Exception ex)
            {
                success = false;
                Logger.LogException(ex,ex.Message);
            }
            return success;
        }

        /// <summary>
        /// Returns the JSON produced by the utilities object; on an exception it serializes a
        /// SendRegisteredReturn with Success false and the exception message, so the caller gets
        /// JSON rather than an error.
        /// </summary>
        public string SendItemRegisteredExtended(string entryID, string storeID, string callerName, string SendOptions)
        {
            SendRegisteredReturn sr = new SendRegisteredReturn();
            sr.ErrorMessage = "";
            sr.Success = false;
            string returnJson = "";
            try
            {
                returnJson = addInUtilities.SendItemRegisteredExtended(entryID, storeID, callerName, SendOptions);
            }
            catch (Exception ex)
            {
                sr.Success = false;
                sr.ErrorMessage = ex.Message;
                returnJson = JsonDataHelper.Serialize<SendRegisteredReturn>(sr);
                Logger.LogException(ex,ex.Message);
            }
            return returnJson;
        }

        public bool TestFireEvent()
        {
            bool handled = false;
            try
            {
                handled = addInUtilities.TestFireEvent();
            }
            catch (Exception ex)
            {
                handled = false;
                Logger.LogException(ex,ex.Message);
            }
            return handled;
        }

        public bool TestFireEvent2(int index, string Guid)
        {
            bool handled = false;
            try
            {
                handled = addInUtilities.TestFireEvent2(index,Guid);
            }
            catch (Exception ex)
            {
                handled = false;
                Logger.LogException(ex,ex.Message);
            }
            return handled;
        }

        /// <summary>
        /// Sends an externally identified item using the extended options. The state array holds
        /// entry ID, store ID, caller name and a SendRegisteredOptions, in that order. Results are
        /// left in _sentRegistered and _sentRegisteredErrorMessage for the caller to read through
        /// the properties; after a successful send, Utilities.SendAll runs and its result becomes
        /// the final success value.
        /// </summary>
        internal void DoButtonSendRegisteredExtended(object state)
        {
            try
            {
                // Cleared first so an earlier call's outcome cannot be read as this call's result.
                _sentRegistered = false;
                _sentRegisteredErrorMessage = "";
                object[] vals = (object[])state;
                string entryID = (string)vals[0];
                string storeID = (string)vals[1];
                string callerName = (string)vals[2];
                SendRegisteredOptions srOptions = (SendRegisteredOptions)vals[3];
                // An empty caller name rejects the request and clears the caller name in the
                // globals.
                if (!string.IsNullOrEmpty(callerName))
                {
                    _globals.DLLModeCallerName = callerName;
                    // The returned list index is -1 when the item has no wrapped inspector.
                    int nItemOutIndex = GetInspectorWrapperForItemFromOutside(entryID, storeID);
                    if (nItemOutIndex >= 0)
                    {
                        object obj = _inspWrap.GetByIndex(nItemOutIndex);
                        if (obj != null)
                        {
                            InspectorHandler itemHandler = obj as InspectorHandler;
                            if (itemHandler != null)
                            {
                                SendRegisteredReturn ret = itemHandler.CallSendRegisteredExtended(srOptions);
                                _sentRegistered = ret.Success;
                                _sentRegisteredErrorMessage = ret.ErrorMessage;
                                itemHandler = null;
                            }
                            // The wrapper is removed by index after the send attempt, whether it
                            // succeeded or not; errors during removal are ignored.
                            try
                            {
                                obj = null;
                                InspectorWrapHelper wrapHelp = new InspectorWrapHelper();
                                wrapHelp.KillInsp(nItemOutIndex);
                                wrapHelp = null;
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            _sentRegisteredErrorMessage = "Wrapped Inspector is NULL";
                            _sentRegistered = false;
                        }
                    }
                    else
                    {
                        _sentRegisteredErrorMessage = "No Wrapped Inspectors";
                        _sentRegistered = false;
                    }
                }
                else
                {
                    _globals.DLLModeCallerName = "";
                    _sentRegistered = false;
                    _sentRegisteredErrorMessage = "Caller name is empty";
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                _sentRegistered = false;
                _sentRegisteredErrorMessage = ex.Message;
            }
            // SendAll runs only after a successful registered send, and its return value replaces
            // the success flag.
            if (_sentRegistered)
            {
                _sentRegistered = Utilities.SendAll();
            }
        }
        
        /// <summary>
        /// Same flow as the extended variant without send options; the state array holds entry ID,
        /// store ID and caller name, and only _sentRegistered is reported, since this path never
        /// writes _sentRegisteredErrorMessage.
        /// </summary>
        internal void DoButtonSendRegistered(object state)
        {
            try
            {
                _sentRegistered = false;
                object[] vals = (object[])state;
                string entryID = (string)vals[0];
                string storeID = (string)vals[1];
                string callerName = (string)vals[2];
                if (!string.IsNullOrEmpty(callerName))
                {
                    _globals.DLLModeCallerName = callerName;
                    int nItemOutIndex = GetInspectorWrapperForItemFromOutside(entryID, storeID);
                    if (nItemOutIndex >= 0)
                    {
                        object obj = _inspWrap.GetByIndex(nItemOutIndex);
                        if (obj != null)
                        {
                            InspectorHandler itemHandler = obj as InspectorHandler;
                            if (itemHandler != null)
                            {
                                _sentRegistered = itemHandler.CallSendRegistered();
                                itemHandler = null;
                            }
                            try
                            {
                                obj = null;
                                InspectorWrapHelper wrapHelp = new InspectorWrapHelper();
                                wrapHelp.KillInsp(nItemOutIndex);
                                wrapHelp = null;
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            _sentRegistered = false;
                        }
                    }
                    else
                    {
                        _sentRegistered = false;
                    }
                }
                else
                {
                    _globals.DLLModeCallerName = "";
                    _sentRegistered = false;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                _sentRegistered = false;
            }
            if (_sentRegistered)
            {
                _sentRegistered = Utilities.SendAll();
            }
        }

        internal void DoPribeDexVersion(object state)
        {
            try
            {
                object[] vals = (object[])state;
                bool returnAddinVersion = (bool)vals[0];
                if (returnAddinVersion)
                {
                    _addinVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                }
            }
            catch (Exception ex)
            {
                _addinVersion = ""; 
                Logger.LogException(ex,ex.Message);
            }
        }

        /// <summary>
        /// Shows the first state element as a warning message box, which a caller can use to check
        /// that calls reach the add-in.
        /// </summary>
        internal void DoTestCall(object state)
        {
            try
            {
                object[] vals = (object[])state;
                string phrase = (string)vals[0];
                MessageBox.Show(phrase, Properties.Resources.LanmeLio, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex,ex.Message);
            }
        }
        #endregion
        
        #region Internal properties and methods

        internal bool SentRegistered
        {
            get { return _sentRegistered; }
        }

        internal string SentRegisteredErrorMesssage
        {
            get { return _sentRegisteredErrorMessage; }
        }
        
        internal string AddinVersion
        {
            get { return _addinVersion; }
        }

        internal bool SimpleMAPIStartup
        {
            get { return _simpleMAPIStartup; }
        }

        internal InboxItemsHandler IncomingItemsHandler
        {
            get
            {
                return _inboxItemsHandler;
            }
            set
            {
                _inboxItemsHandler = value;
            }
        }

        /// <summary>
        /// Lets other code clear the flag that DoMAPITimer raises on every tick; while it stays
        /// true, NewInspector wraps nothing.
        /// </summary>
        internal static bool InMAPITimer
        {
            get 
            { 
                return _inMAPITimer; 
            }
            set
            {
                _inMAPITimer = value;
            }
        }

        /// <summary>
        /// Static access to the teardown flag; setting it true makes the ribbon callbacks and
        /// lifecycle methods treat the add-in as shutting down.
        /// </summary>
        internal static bool TeardownState
        {
            get
            {
                return _teardown;
            }
            set
            {
                _teardown = value;
            }
        }

        internal int InspectorsCount
        {
            get
            {
                return _inspectors.Count;
            }
        }

        internal int ExplorersCount
        {
            get
            {
                return _explorers.Count;
            }
        }

        /// <summary>
        /// Full Outlook version string, or an empty string when Outlook is not set or the COM call
        /// fails.
        /// </summary>
        internal string OutlookVersion
        {
            get
            {
                try
                {
                    if (_outlook != null)
                    {
                        return (_outlook.Version);
                    }
                    else
                    {
                        return ("");
                    }
                }
                catch
                {
                    return ("");
                }
            }
        }

        internal static bool NeedsTeardown
        {
            get { return _needsTeardown; }
            set { _needsTeardown = value; }
        }
        internal static SynchronizationContext SyncContext
        {
            get
            {
                return _syncContext;
            }
            set
            {
                _syncContext = value;
            }
        }
        internal static GlobalProperties Globals 
        { 
            get 
            { 
                return _globals; 
            }
        }

        /// <summary>
        /// Runs TearDown only if it has not already started.
        /// </summary>
        internal void CallTeardown()
        {
            if (!_teardown)
            {
                TearDown();
            }
        }

        /// <summary>
        /// Queues an entry ID for later soft deletion by the timer, creating the list if needed.
        /// Entry IDs are both key and value, so a duplicate is skipped by the Contains check; a
        /// null ID makes SortedList throw, which the empty catch swallows.
        /// </summary>
        internal void AddItemToDeleteList(string entryID)
        {
            try
            {
                if (_deleteList == null)
                {
                    _deleteList = new SortedList(15);
                }
                if (!_deleteList.Contains(entryID))
                {
                    _deleteList.Add(entryID, entryID);
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Connect Implementations

#region Connect Implementation - IDTExtensibility2 Implementation (for .NET)


        /// <summary>
        /// First lifecycle call from Office. It enables visual styles, selects TLS 1.2 for
        /// ServicePointManager connections and installs the unhandled and thread exception loggers,
        /// then runs the connect chain: add-in objects, user settings and Outlook objects, each
        /// step only if the previous one succeeded. Any failure tears the add-in down.
        /// </summary>
        public void OnConnection(object application, Extensibility.ext_ConnectMode connectMode, object addInInst, ref System.Array custom)
        {
            Application.EnableVisualStyles();
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            try
            {
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex,ex.Message);
            }
            try
            {
                Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex,ex.Message);
            }
            try
            {
                _threadMarshaler = ThreadMarshaler.Instance;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex,ex.Message);
            }

            bool bConnected = false;

            bConnected = ConnectAddinObjects(ref application, ref addInInst);
            if (bConnected)
            {
                bConnected = MinoZoSettingsProvider.InitializeUserSettings();
                if (bConnected)
                {
                    bConnected = SetOutlookObjects();
                }
            }
            Logger.LogInfo(eLogLevel.Info, "");
            if (!bConnected)
            {
                Logger.LogInfo(eLogLevel.Verbose,"calling Teardown from OnConnection");
                TearDown();
                return;
            }
            // Office calls OnStartupComplete only for add-ins loaded at startup, so any other
            // connect mode calls it directly with a dummy one-element array for the ref parameter.
            if (connectMode != Extensibility.ext_ConnectMode.ext_cm_Startup)
            {
                System.Array args = System.Array.CreateInstance(typeof(int), 1);
                OnStartupComplete(ref args);
            }
        }

        /// <summary>
        /// Tears down on disconnection unless teardown already ran.
        /// </summary>
        public void OnDisconnection(Extensibility.ext_DisconnectMode disconnectMode, ref System.Array custom)
        {
            if (!_teardown)
            {
                TearDown();
            }
        }

        /// <summary>
        /// Intentionally empty; changes to the add-in list need no handling.
        /// </summary>
        public void OnAddInsUpdate(ref System.Array custom)
        {}

        /// <summary>
        /// Finishes startup once Outlook is ready. Each call allocates fresh wrapper and delete
        /// lists. Outlook before version 14 gets a message and fails; otherwise the RDO session is
        /// opened, the globals are built and the UI is set, and any failure triggers TearDown. When
        /// both _init and _initOK hold, settings, passwords, tokens, rule files and logging are
        /// prepared and the timer is started.
        /// </summary>
        public void OnStartupComplete(ref System.Array custom)
        {
            if (!_teardown)
            {
                _explWrap = new SortedList(15);
                _inspWrap = new SortedList(15);
                _deleteList = new SortedList(15);
                bool ok = false;
                if (_outlookVersion < 14)
                {
                    string caption = Properties.Resources.MinoZo;
                    MessageBox.Show(Properties.Resources.OnlyOL12OrHigher, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ok = false;
                }
                else
                {
                    ok = InstantiateRDOObjects();
                }
                _initOK = ok;
                try
                {
                    if (_initOK)
                    {
                        _globals = new GlobalProperties(_outlook, _nameSpace, _progID, _outlookVersion, _inspWrap, _explWrap, _wrapperID, _session);
                        // The RDO auth key and Outlook's send-immediately setting are copied into
                        // the globals that other components read.
                        _globals.AuthKey = Connect.REDEMPTION_AUTHKEY;
                        _globals.OutlookSendImmediate = Utilities.OutlookSendImmediate();
                    }

                    if (_initOK)
                    {
                        _initOK = SetUI();
                    }

                    if (!_initOK)
                    {
                        Logger.LogInfo(eLogLevel.Verbose, "Calling Teardown from OnStartupComplete");
                        TearDown();
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                }
                try
                {
                    if (_init && _initOK)
                    {
                        WriteDoNotDisableKeyToRegistry();
                        Utilities.CheckForResetSettingsFilePresence();
                        Utilities.SetAddinLanguage();
                        // A stored custom password is RSA-decrypted into the globals only when one
                        // is configured.
                        if (string.IsNullOrEmpty(MinoZoSettingsProvider.SecurMailCustomPassword) == false)
                        {
                            Crypto crypto = new Crypto();
                            Globals.Password = crypto.RSADecrypt(MinoZoSettingsProvider.SecurMailCustomPassword);
                        }
                        // When the token cannot be initialized outside enterprise deployment,
                        // NeedLargeMailLogon is called for its side effects and its result is
                        // discarded.
                        if (!Utilities.InitLargeMailToken() && !MinoZoSettingsProvider.EnterpriseDeployment)
                        {
                            Utilities.NeedLargeMailLogon();
                        }
                        Utilities.InitRuleAndDomainFiles(false);
                        LanmeLioRecommendsLogging.LoadLanmeLioRecommendsLogFile();
                        // The timer is started last, so its first tick finds the globals, settings
                        // and rule files already prepared.
                        InitMAPITimer();
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                }
            }
        }

        /// <summary>
        /// Outlook's shutdown notice; tears down unless teardown already ran.
        /// </summary>
        public void OnBeginShutdown(ref System.Array custom)
        {
            if (!_teardown)
            {
                TearDown();
            }
        }
#endregion
        
        #region Private Connect Methods
        /// <summary>
        /// Handles a new explorer window. The first one seen becomes _explorer; if UI handlers are
        /// not yet initialized, this is where initialization and OnStartupComplete run, otherwise
        /// the explorer is simply wrapped. If _init is still false at the end, the add-in is torn
        /// down.
        /// </summary>
        private void ExplorersNewExplorer(Outlook.Explorer Explorer)
        {
            try
            {
                if (_syncContext == null)
                {
                    SetThreadContext();
                }

                if (_explorer == null)
                {
                    _explorer = Explorer;
                }

                if (!_init)
                {
                    _init = InitHandler();
                    if (_init)
                    {
                        System.Array args = System.Array.CreateInstance(typeof(int), 1);
                        OnStartupComplete(ref args);
                    }
                }
                else
                {
                    ExplorerWrapHelper explWrapHelp = new ExplorerWrapHelper();
                    explWrapHelp.AddExpl(Explorer);
                    explWrapHelp = null;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex,ex.Message);
            }
            if (!_init)
            {
                TearDown();
            }
        }

        /// <summary>
        /// Explorer activation and selection changes are used only as chances to capture the UI
        /// synchronization context.
        /// </summary>
        private void Explorer_Activate()
        {
            try
            {
                if (_syncContext == null)
                {
                    SetThreadContext();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex,ex.Message);
            }
        }

        private void Explorer_SelectionChange()
        {
            try
            {
                if (_syncContext == null)
                {
                    SetThreadContext();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex,ex.Message);
            }
        }

        /// <summary>
        /// Wraps a newly opened mail inspector, but only after initialization and never while a
        /// timer tick has the flag raised. _inNewInspector is held true for the whole call so the
        /// timer skips its Simple MAPI scan meanwhile.
        /// </summary>
        private void NewInspector(Outlook.Inspector Inspector)
        {
            _inNewInspector = true;
            if (_init && !_inMAPITimer)
            {
                try
                {
                    if (_syncContext == null)
                    {
                        SetThreadContext();
                    }

                    object obj = Inspector.CurrentItem;
                    if (obj is Outlook.MailItem)
                    {
                        InspectorWrapHelper inspWrapHelp = new InspectorWrapHelper();
                        inspWrapHelp.AddInsp(Inspector, Outlook.OlObjectClass.olMail,false);
                        inspWrapHelp = null;
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex,ex.Message);
                }
            }
            _inNewInspector = false;
        }

        /// <summary>
        /// Captures the current thread's synchronization context the first time one exists; pending
        /// messages are processed first, and a null Current is not stored, so later events retry.
        /// </summary>
        internal void SetThreadContext()
        {
            try
            {
                if (_syncContext == null)
                {
                    Application.DoEvents();
                    if (SynchronizationContext.Current != null)
                    {
                        _syncContext = SynchronizationContext.Current;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex,ex.Message);
            }
        }

        /// <summary>
        /// Starts the form timer, passing whether Outlook started without an explorer.
        /// </summary>
        private void InitMAPITimer()
        {
            try
            {
                _threadMarshaler.StartFormTimer(_simpleMAPIStartup);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex,ex.Message);
            }
        }

        /// <summary>
        /// Stores the application and COMAddIn, reads the ProgId and publishes a MinoZoUtilities
        /// instance as COMAddIn.Object, which is what other COM clients get from the add-in's
        /// Object property; a failed cast or COM error returns false.
        /// </summary>
        private bool ConnectAddinObjects(ref object application, ref object addInInst)
        {
            bool connected = true;
            try
            {
                _applicationObject = application;
                _addInInstance = (Microsoft.Office.Core.COMAddIn)addInInst;
                _progID = _addInInstance.ProgId;
                addInUtilities = new MinoZoUtilities(this);
                _addInInstance.Object = addInUtilities;
            }
            catch (Exception ex)
            {
                connected = false;
                Logger.LogException(ex, ex.Message);
            }
            return connected;
        }

        /// <summary>
        /// Picks the first explorer (Explorers is 1-based); with none open, it records a start
        /// without explorer windows for the timer and the Simple MAPI checks, then initializes the
        /// UI handlers and returns whether that succeeded.
        /// </summary>
        private bool SetUI()
        {
            bool init = true;

            try
            {
                if (_explorers.Count > 0)
                {
                    _explorer = _outlook.Explorers[1];
                }
                else
                {
                    _simpleMAPIStartup = true;
                }
                _init = InitHandler();
                init = _init;
            }
            catch (Exception ex)
            {
                init = false;
                Logger.LogException(ex, ex.Message);
            }
            return init;
        }

        private bool InitHandler()
        {
            bool init = true;
            init = InitUIObjects();
            return init;
        }

        /// <summary>
        /// Parses the major version from Outlook's version string: for "16.0.4266.1001" the first
        /// dot is at position 2, so "16" converts to 16. A missing dot, a leading dot, a
        /// non-numeric prefix or a null Outlook gives 0.
        /// </summary>
        private void GetOutlookVersion()
        {
            try
            {
                string version = "";
                if (_outlook != null)
                {
                    string runningVersion = _outlook.Version;
                    int pos = runningVersion.IndexOf(".");
                    if (pos > 0)
                    {
                        version = runningVersion.Substring(0, pos);
                        try
                        {
                            _outlookVersion = Convert.ToInt32(version);
                        }
                        catch (Exception ex)
                        {
                            Logger.LogException(ex, ex.Message);
                            _outlookVersion = 0;
                        }
                    }
                    else
                    {
                        _outlookVersion = 0;
                    }
                }
                else
                {
                    _outlookVersion = 0;
                }

            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                _outlookVersion = 0;
            }
        }

        /// <summary>
        /// Opens the RDO session through RedemptionLoader, assigns the auth key and attaches it to
        /// Outlook's own MAPI session via MAPIOBJECT, so RDO works with the same logon. A null
        /// session is logged using the formatted failure resource and returns false.
        /// </summary>
        private bool InstantiateRDOObjects()
        {
            bool init = true;
            try
            {
                string sRDOErr = Properties.Resources.RedemptionInitFailure;
                string sInObj = Properties.Resources.RDOSession;
                _session = RedemptionLoader.new_RDOSession();
                if (_session == null)
                {
                    init = false;
                    Logger.LogInfo(eLogLevel.Info, string.Format(sRDOErr, sInObj));
                }
                else
                {
                    _session.AuthKey = REDEMPTION_AUTHKEY;
                    _session.MAPIOBJECT = _nameSpace.MAPIOBJECT;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex,ex.Message);
                init = false;
            }
            return init;
        }

        /// <summary>
        /// One-time work run from the first timer tick: decodes the stored send and PDF passwords
        /// into the globals, starts the inbox handler when enabled, then either records offline
        /// mode (optionally showing the offline dialog) or fetches the large-mail registration, and
        /// finally requests a startup sweep when inbox or sent-items features are on.
        /// </summary>
        private void DoOnlineStartupStuff()
        {
            try
            {
                string decodedPassword = Utilities.GetDecodedString(MinoZoSettingsProvider.SendingData);
                _globals.Password = decodedPassword;
                decodedPassword = Utilities.GetDecodedString(MinoZoSettingsProvider.PDFData);
                _globals.PDFPassword = decodedPassword;
                if (MinoZoSettingsProvider.FeatureEnableInbox)
                {
                    Utilities.InitInboxItemsHandler();
                }
                if (Utilities.IsOutlookOffline())
                {
                    Globals.OutlookOffline = true;
                    if (MinoZoSettingsProvider.ShowOfflineDialog)
                    {
                        LanmeLioOffline offlineForm = new LanmeLioOffline();
                        offlineForm.ShowDialog();
                    }
                    Logger.LogInfo(eLogLevel.Info, "Outlook started offline or disconnected");

                }
                else
                {
                    bool ret = Utilities.GetLargeMailRegistration();
                }
                if (MinoZoSettingsProvider.FeatureEnableInbox || MinoZoSettingsProvider.FeatureEnableSentItems)
                {
                    Sweeper(true);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Finds which wrapper in _inspWrap belongs to the item with the given entry and store IDs.
        /// The item's inspector is compared with each wrapper's inspector through
        /// CompareInspectorsFromOutside, and the first match's list index is returned; an empty
        /// entry ID, a non-mail item, no match or an exception gives -1. The COM references
        /// obtained here are released in the finally block.
        /// </summary>
        private int GetInspectorWrapperForItemFromOutside(string entryID, string storeID)
        {
            int inspIndex = -1;
            Outlook.Inspector insp = null;
            Outlook.Inspector itemInsp = null;
            InspectorHandler wrappedInspector = null;
            Outlook.MailItem mailItem = null;
            object obj = null;
            bool isItem = false;
            try
            {
                if (!string.IsNullOrEmpty(entryID))
                {
                    mailItem = _nameSpace.GetItemFromID(entryID, storeID) as Outlook.MailItem;
                    if (mailItem != null)
                    {
                        insp = mailItem.GetInspector;
                        if ((insp != null) && (_inspWrap.Count > 0))
                        {
                            for (int ii = 0; ii < _inspWrap.Count; ii++)
                            {
                                obj = null;
                                wrappedInspector = null;
                                obj = _inspWrap.GetByIndex(ii);
                                Type type = obj.GetType();
                                // An exact type comparison, so entries whose type is derived from
                                // InspectorHandler are skipped.
                                if (type == typeof(InspectorHandler))
                                {
                                    try
                                    {
                                        wrappedInspector = (InspectorHandler)obj;
                                        if (wrappedInspector != null)
                                        {
                                            itemInsp = wrappedInspector.Inspector;
                                        }
                                    }
                                    catch (System.Reflection.TargetInvocationException tie)
                                    {
                                        itemInsp = null;
                                        System.Diagnostics.Debug.WriteLine(tie.InnerException.Message);
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.LogException(ex, ex.Message);
                                        itemInsp = null;
                                    }
                                }
                                if (itemInsp != null)
                                {
                                    isItem = Utilities.CompareInspectorsFromOutside(ref insp, ref itemInsp);
                                    if (isItem)
                                    {
                                        inspIndex = ii;
                                        break;
                                    }
                                    else
                                    {
                                        itemInsp = null;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                wrappedInspector = null;
                inspIndex = -1;
            }
            finally
            {
                if (insp != null)
                {
                    Marshal.ReleaseComObject(insp);
                    insp = null;
                }
                if (itemInsp != null)
                {
                    Marshal.ReleaseComObject(itemInsp);
                    itemInsp = null;
                }
                if (mailItem != null)
                {
                    Marshal.ReleaseComObject(mailItem);
                    mailItem = null;
                }
                wrappedInspector = null;
                obj = null;
            }
            return inspIndex;
        }
        

        /// <summary>
        /// For Outlook 15 and later, writes a DWORD value of 1, named by the add-in registration
        /// resource, under the per-user key built by inserting the major version (for example "16")
        /// into the key resource. The key is opened writable or created if absent; failures are
        /// logged under the DoNotDisableAddinList message.
        /// </summary>
        private void WriteDoNotDisableKeyToRegistry()
        {
            try
            {
                if (_outlookVersion >= 15)
                {
                    string outlookVer = _outlookVersion.ToString();
                    string regKey = string.Format(Properties.Resources.RegistryDoNotDisable, outlookVer);
                    RegistryKey regKeyApp = Registry.CurrentUser.OpenSubKey(regKey, true);
                    if (regKeyApp == null)
                    {
                        regKeyApp = Registry.CurrentUser.CreateSubKey(regKey);
                    }
                    if (regKeyApp != null)
                    {
                        regKeyApp.SetValue(Properties.Resources.AddinRegistrationName, 1, RegistryValueKind.DWord);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e, "Error while Creating DoNotDisableAddinList key");
            }
        }
        #endregion

        #region Private methods hooked into Outlook event handlers

        /// <summary>
        /// Requests a background sweep when inbox or sent-items features are enabled. The worker is
        /// created once with the MAPI object and the completion callback and started with the
        /// startup flag; each request then signals its Sweeper event, unless a sweep is already
        /// marked as running.
        /// </summary>
        private void Sweeper(bool Startup)
        {
            try
            {
                if (MinoZoSettingsProvider.FeatureEnableInbox || MinoZoSettingsProvider.FeatureEnableSentItems)
                {
                    if (_worker == null)
                    {
                        _worker = new StartupWorker(Globals.OlNameSpace.MAPIOBJECT, new SweepCallback(_worker_SweepCompleted));
                        if (_worker != null)
                        {
                            _worker.StartWorker(Startup);
                        }
                        else
                        {
                            Logger.LogInfo(eLogLevel.Info, Properties.Resources.CouldNotCreateBackgroundProcessor);
                        }
                    }
                    if (_worker != null)
                    {
                        if (!this._inSweeper)
                        {
                            this._inSweeper = true;
                            this._worker.Sweeper.Set();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Completion callback from the worker; clearing _inSweeper allows the next request to
        /// signal a sweep.
        /// </summary>
        private void _worker_SweepCompleted(BackgroundWorkResults e)
        {
            try
            {
                if (_worker != null)
                {
                    this._inSweeper = false;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Looks for mail inspectors that exist but are not wrapped yet, wraps them and brings
        /// their windows forward. With no inspectors open, the wrapper list is cleared and, during
        /// startup, the no-explorer flag is reset. The scan runs only while there are fewer
        /// wrappers than inspectors; for example with 2 inspectors and 1 wrapper it walks indexes 1
        /// and 2 and stops once the counts match.
        /// </summary>
        private void DoSimpleMAPIWindowCheck()
        {
            if (!MinoZoSettingsProvider.FeatureEnableSimpleMAPI)
            {
                return;
            }
            Outlook.Inspector newInspector = null;
            Outlook.Inspector wrapped = null;
            InspectorHandler wrappedInspector = null;
            Outlook.MailItem tempMailItem = null;
            object obj = null;
            InspectorWrapHelper inspWrapHelp = null;
            bool found = false;
            IntPtr hwnd = IntPtr.Zero;
            IntPtr hwndMain = IntPtr.Zero;
            try
            {
                if (_inspectors.Count == 0)
                {
                    if (_startup)
                    {
                        _simpleMAPIStartup = false;
                    }
                    if (_inspWrap.Count > 0)
                    {
                        _inspWrap.Clear();
                    }

                }
                else if (_inspWrap.Count < _inspectors.Count)
                {
                    inspWrapHelp = new InspectorWrapHelper();
                    for (int i = 1; i <= _inspectors.Count; i++)
                    {
                        // Stops as soon as every inspector has a wrapper, avoiding needless COM
                        // calls on the rest.
                        if (_inspWrap.Count >= _inspectors.Count)
                        {
                            break;
                        }
                        found = false;
                        newInspector = null;
                        wrapped = null;
                        tempMailItem = null;
                        newInspector = _inspectors[i];
                        if (newInspector != null)
                        {
                            try
                            {
                                tempMailItem = newInspector.CurrentItem as Outlook.MailItem;
                            }
                            catch (System.Reflection.TargetInvocationException tie)
                            {
                                tempMailItem = null;
                                Debug.WriteLine(tie.InnerException.ToString());
                            }
                            catch (Exception ex)
                            {
                                tempMailItem = null;
                                Logger.LogException(ex, ex.Message);
                            }
                            if (tempMailItem != null)
                            {
                                System.Diagnostics.Debug.WriteLine("Inspector.GetHashCode() == " + newInspector.GetHashCode().ToString());
                                if (_inspWrap.Count > 0)
                                {
                                    for (int ii = 0; ii < _inspWrap.Count; ii++)
                                    {
                                        obj = null;
                                        obj = _inspWrap.GetByIndex(ii);
                                        Type type = obj.GetType();
                                        if (type == typeof(InspectorHandler))
                                        {
                                            try
                                            {
                                                wrappedInspector = (InspectorHandler)obj;
                                                if (wrappedInspector != null)
                                                {
                                                    wrapped = wrappedInspector.Inspector;
                                                }
                                            }
                                            catch (System.Reflection.TargetInvocationException tie)
                                            {
                                                wrapped = null;
                                                Debug.WriteLine(tie.InnerException.Message);
                                            }
                                            catch (Exception ex)
                                            {
                                                Logger.LogException(ex, ex.Message);
                                                wrapped = null;
                                            }
                                        }
                                        if (wrapped != null)
                                        {
                                            found = Utilities.CompareInspectors(ref newInspector, ref wrapped);
                                            if (found)
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                wrapped = null;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    wrapped = null;
                                }
                            }
                            // A new wrapper is added only for a mail inspector the scan did not
                            // match to an existing wrapper.
                            if ((_inspectors.Count > 0) && (!found) && (wrapped == null) && (tempMailItem != null))
                            {
                                Debug.WriteLine("Found new Inspector, adding to wrappers");
                                inspWrapHelp.AddInsp(newInspector, Outlook.OlObjectClass.olMail, true);
                                if (_inspectors.Count > 0)
                                {
                                    hwndMain = IntPtr.Zero;
                                    hwnd = IntPtr.Zero;
                                    string cap = "";
                                    try
                                    {
                                        // The inspector caption is used to find its top-level
                                        // window by class and title; an unreadable caption falls
                                        // back to an empty title.
                                        if (!string.IsNullOrEmpty(newInspector.Caption))
                                        {
                                            cap = newInspector.Caption;
                                        }
                                        else
                                        {
                                            cap = "";
                                        }
                                    }
                                    catch
                                    {
                                        cap = "";
                                    }
                                    hwndMain = Win32UI.FindWindow(Win32UI.OUTLOOK_WINDOWS_CLASS_NAME, cap);
                                    if (hwndMain != IntPtr.Zero)
                                    {
                                        hwnd = Win32UI.FindWindow(Win32UI.OUTLOOK_PIM_WINDOW_NAME, Properties.Resources.MSOutlook);
                                        if (hwnd != IntPtr.Zero)
                                        {
                                            // Outlook's main window is brought forward first and
                                            // the inspector window second, so the inspector ends
                                            // up on top.
                                            bool success = Win32UI.SetForegroundWindow(hwnd);
                                            if (success)
                                            {
                                                success = Win32UI.SetForegroundWindow(hwndMain);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            finally
            {
                inspWrapHelp = null;
                newInspector = null;
                wrapped = null;
                wrappedInspector = null;
                tempMailItem = null;
                obj = null;
            }
        }

        /// <summary>
        /// Soft-deletes one queued item per call, the entry at index 0 (the smallest key in sort
        /// order). The entry is removed even when lookup or deletion fails, so a bad ID cannot
        /// block the rest of the queue; the RDO mail object is released in the finally block.
        /// </summary>
        private void DoDeleteItems()
        {
            Redemption.RDOMail rdoMail = null;
            try
            {
                rdoMail = _session.GetMessageFromID((string)_deleteList.GetByIndex(0), _missing, _missing);
                if (rdoMail != null)
                {
                    rdoMail.Delete(Redemption.redDeleteFlags.dfSoftDelete);
                }
                _deleteList.RemoveAt(0);
            }
            catch (Exception)
            {
                _deleteList.RemoveAt(0);
            }
            finally
            {
                if (rdoMail != null)
                {
                    Marshal.ReleaseComObject(rdoMail);
                    rdoMail = null;
                }
            }
        }

        /// <summary>
        /// Runs on each timer tick. The first tick does the online startup work and an optional
        /// Simple MAPI check, then clears _startup; later ticks delete one queued item, run the
        /// Simple MAPI check and request a sweep every 20th tick. The Simple MAPI check is skipped
        /// while a NewInspector call is in progress or teardown has begun.
        /// </summary>
        internal void DoMAPITimer()
        {
            try
            {
                _inMAPITimer = true;
                if (_startup)
                {
                    DoOnlineStartupStuff();
                    if (_init && !_inNewInspector && !_teardown && MinoZoSettingsProvider.FeatureEnableSimpleMAPI)
                    {
                        DoSimpleMAPIWindowCheck();
                    }
                    _startup = false;
                }
                else
                {
                    if ((_deleteList.Count > 0) && (_session != null) && !_teardown)
                    {
                        DoDeleteItems();
                    }
                    if (_init && !_inNewInspector && !_teardown && MinoZoSettingsProvider.FeatureEnableSimpleMAPI)
                    {
                        DoSimpleMAPIWindowCheck();
                    }
                    if (MinoZoSettingsProvider.FeatureEnableInbox || MinoZoSettingsProvider.FeatureEnableSentItems)
                    {
                        // Pre-increment makes the 20th tick after a reset trigger the sweep: ticks
                        // 1 to 19 only count, the 20th resets to 0 and sweeps.
                        if (++this._sentItemsScanCounter == 20)
                        {
                            this._sentItemsScanCounter = 0;
                            Sweeper(false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Adds the add-in's property page to Outlook's Options dialog when the options panel is
        /// enabled; the page caption is both set on the page and passed to Pages.Add.
        /// </summary>
        private void _outlook_OptionsPagesAdd(Microsoft.Office.Interop.Outlook.PropertyPages Pages)
        {
            if (MinoZoSettingsProvider.OptionsPanelEnabled)
            {
                try
                {
                    MinoZoPropertyPage propertyPage = new MinoZoPropertyPage();
                    string caption = Properties.Resources.PropertyPageCaption;
                    propertyPage.Caption = caption;
                    Pages.Add(propertyPage, caption);
                    propertyPage = null;
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex,ex.Message);
                }
            }
        }

        /// <summary>
        /// Outlook quit handler; calls TearDown directly without checking the teardown flag.
        /// </summary>
        private void Connect_Quit()
        {
            TearDown();
        }

#endregion

        private delegate void VoidMethod();


        #region Exception handlers

        /// <summary>
        /// Logs a report for an unhandled Windows Forms thread exception: the critical-error
        /// header, the window handle summary when available, the event args, the exception text and
        /// its source, each formatted through a resource string. Any error while building the
        /// report is swallowed, so the handler itself does not throw.
        /// </summary>
        private void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            try
            {
                StringBuilder sbProps = new StringBuilder();
                sbProps.AppendFormat(Properties.Resources.CriticalErrorThreadException + Environment.NewLine);
                string handles = HandleCounter.GetWindowHandlesForCurrentProcess();
                if (!string.IsNullOrEmpty(handles))
                {
                    sbProps.AppendFormat("Resource handles used: {0}" + Environment.NewLine, handles);
                }
                sbProps.AppendFormat(Properties.Resources.ThreadExceptionEventArgs + Environment.NewLine,(e != null) ? e.ToString() : Properties.Resources.Null);
                if (e != null)
                {
                    sbProps.AppendFormat(Properties.Resources.E_Exception + Environment.NewLine,(e.Exception != null) ? e.Exception.ToString() : Properties.Resources.Null);
                    sbProps.AppendFormat(Properties.Resources.E_Exception + Environment.NewLine, e.Exception);
                    sbProps.AppendFormat(Properties.Resources.E_ExceptionSource + Environment.NewLine, e.Exception.Source);
                }
                Logger.LogInfo(eLogLevel.Error, sbProps.ToString());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Logs a report for an exception unhandled anywhere in the AppDomain, including the
        /// exception object and whether the runtime is terminating; like the thread handler, it
        /// swallows its own errors.
        /// </summary>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {            
            try
            {
                StringBuilder sbProps = new StringBuilder();
                sbProps.AppendFormat(Properties.Resources.CriticalErrorUnhandledException + Environment.NewLine);
                sbProps.AppendFormat(Properties.Resources.UnhandledExceptionEventArgs + Environment.NewLine,(e != null) ? e.ToString() : Properties.Resources.Null);
                if (e != null)
                {
                    sbProps.AppendFormat(Properties.Resources.E_ExceptionObject + Environment.NewLine,(e.ExceptionObject != null) ? e.ExceptionObject.ToString() : Properties.Resources.Null);
                    sbProps.AppendFormat(Properties.Resources.E_ExceptionObject + Environment.NewLine, e.ExceptionObject);
                    sbProps.AppendFormat(Properties.Resources.E_IsTerminating + Environment.NewLine, e.IsTerminating);
                }
                Logger.LogInfo(eLogLevel.Error, sbProps.ToString());
            }
            catch
            {
            }
        }
#endregion
    }
    #endregion
}
