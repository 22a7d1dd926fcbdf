/*
 * Manages one open Outlook compose inspector and decides whether its mail goes out through
 * Outlook's own send or is diverted into a registered send. Outlook events drive it: InspActivate
 * creates the send timer when any settings-driven feature needs it. OnItem_Send checks recipients
 * against internal domains or applies rules, and when the mail must be handled differently it
 * cancels the native send and starts _sendTimer so the timer's handler finishes the work. The
 * CallSendRegistered methods run DoSendRegistered directly, then post WM_CLOSE to the inspector
 * window held in _hWnd, which GetInspectorWindow fills in. They may also call Utilities.SendAll.
 * The two extended overloads set a mode flag before DoSendRegistered and clear it afterwards.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Outlook;
using System.Windows.Forms;
using Redemption;
using System.Threading;
using MinoZo.Properties;

namespace MinoZo
{
    internal partial class BaseInspectorHandler
    {
        private const int REGISTERED_WITH_BANNER = 1;
        private const int REGISTERED_WITHOUT_BANNER = 2;

        /// <summary>
        /// When true, OnItem_Send skips every check and leaves Cancel untouched, so the native send
        /// proceeds.
        /// </summary>
        private bool TestingEmbeddedImages;
        /// <summary>
        /// Send options chosen through rules or passed to the SendingOptions overload of
        /// CallSendRegisteredExtended. OnItem_Send resets it to None on each rules pass, and None
        /// means no rule-driven registered send.
        /// </summary>
        private SendingOptions RulesSendingOptions;
        /// <summary>
        /// OnItem_Send resets this to None on each rules pass and again whenever no advanced send
        /// follows.
        /// </summary>
        private SendingOptions SecondarySendingOptions;
        /// <summary>
        /// When true at the check in OnItem_Send, the timer is still started, but AdvancedSending,
        /// RulesSending and RulesSendingOptions are cleared first.
        /// </summary>
        private bool RulesSendingSendOther;
        private MinoZo.RuleResult AdvancedSendRuleResult;
        internal EncryptReceiveOptions ReceiveOption;
        /// <summary>
        /// Set around DoSendRegistered when RulesSendingOptions should apply. The extended overload
        /// resets it after its catch block, so it is cleared even when the send throws.
        /// </summary>
        private bool AdvancedSending;
        /// <summary>
        /// Holds the return value of ApplyRulesResults for the current send.
        /// </summary>
        private bool RulesSending;

        private bool SendToSideNote;
        private bool SendCCSideNote;
        private bool SendBCCSideNote;

        internal Microsoft.Office.Interop.Outlook.Inspector Inspector
        {
            get { return _insp; }
        }

        /// <summary>
        /// Identifier kept in _id; it can be read and written from outside the handler.
        /// </summary>
        internal int Key
        {
            get { return _id; }
            set { _id = value; }
        }

        internal Microsoft.Office.Interop.Outlook.MailItem MailItem
        {
            get { return _mail; }
        }

        internal bool SimpleMAPI
        {
            get { return _simpleMAPI; }
            set { _simpleMAPI = value; }
        }


        /// <summary>
        /// Options supplied by an external caller; they are meaningful only while
        /// ExternalSendOptionsCallMade is true.
        /// </summary>
        internal SendRegisteredOptions SendRegisteredOptions;
        /// <summary>
        /// Result object that is recreated on each extended call and handed back to the caller.
        /// </summary>
        internal SendRegisteredReturn SendRegisteredReturn;
        /// <summary>
        /// True only for the duration of CallSendRegisteredExtended(SendRegisteredOptions); it
        /// marks that SendRegisteredOptions holds caller-supplied options.
        /// </summary>
        protected bool ExternalSendOptionsCallMade;


        private SendOptionsFull _fullSendForm = null;
        
        protected Microsoft.Office.Interop.Outlook.Inspector _insp;
        protected Microsoft.Office.Interop.Outlook.MailItem _mail;
        protected Microsoft.Office.Interop.Outlook.ItemEvents_Event _itemEvents;
        protected int _id;
        protected OutlookWindow32 _win;
        protected int _messageSize;
        /// <summary>
        /// Timer whose handler completes a send that OnItem_Send cancelled; InspActivate creates it
        /// at most once per handler.
        /// </summary>
        protected System.Timers.Timer _sendTimer;
        protected bool _useSendButton;
        /// <summary>
        /// When set after DoSendRegistered, CallSendRegistered closes the window and reports
        /// success even if DoSendRegistered returned false.
        /// </summary>
        protected bool _sentUsingLargeMail;
        protected bool _callSendAll;
        protected bool _startup;
        protected bool _killed;
        protected bool _reInitButtons;
        /// <summary>
        /// OnItem_Close queues the mail's entry ID for deletion and clears this flag, so each item
        /// is queued once.
        /// </summary>
        protected bool _deleteAfterClose;
        protected bool _simpleMAPI = false;
        protected bool _invalidRecips;
        protected bool _noCancelDialog;
        protected bool _sendButtonClicked;

        

        /// <summary>
        /// Compares the control ID with the resource-defined ID, ignoring case; clicks on any other
        /// ID do nothing.
        /// </summary>
        internal void RibbonClicker(string id, object[] args)
        {
            if (id.Equals(Resources.SendRegisteredRibbonID, StringComparison.CurrentCultureIgnoreCase))
            {
                OnSendRegisteredClick();
            }
        }

        /// <summary>
        /// Returns true when DoSendRegistered succeeded or the mail went out as large mail. If
        /// _callSendAll is set, the result is whatever Utilities.SendAll returns. If
        /// DoSendRegistered throws, the exception is logged and false is returned.
        /// </summary>
        internal bool CallSendRegistered()
        {
            bool retVal = false;
            try
            {
                retVal = DoSendRegistered();
                if (retVal || _sentUsingLargeMail)
                {
                    // PostMessage only queues WM_CLOSE, so the inspector window closes later, once
                    // its message loop processes the message, not during this call.
                    Win32UI.PostMessageSafe(_hWnd, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
                    if (_sentUsingLargeMail)
                    {
                        retVal = true;
                    }
                    if (_callSendAll)
                    {
                        // This overwrites the earlier result, so a successful send followed by a
                        // failed SendAll reports false.
                        retVal = Utilities.SendAll();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return retVal;
        }

        /// <summary>
        /// Runs a registered send with caller-supplied options and reports success or an error
        /// message instead of throwing.
        /// </summary>
        internal SendRegisteredReturn CallSendRegisteredExtended(SendRegisteredOptions sendingOptions)
        {
            try
            {
                // Success starts false, so an exception inside DoSendRegistered returns a failure
                // carrying the exception text.
                SendRegisteredReturn = new SendRegisteredReturn();
                SendRegisteredReturn.ErrorMessage = "";
                SendRegisteredReturn.Success = false;
                SendRegisteredOptions = sendingOptions;
                ExternalSendOptionsCallMade = true;
                SendRegisteredReturn.Success = DoSendRegistered();
                if (SendRegisteredReturn.Success)
                {
                    Win32UI.PostMessageSafe(_hWnd, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
                    if (_callSendAll)
                    {
                        Utilities.SendAll();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                SendRegisteredReturn.Success = false;
                SendRegisteredReturn.ErrorMessage = ex.Message;
            }
            // Reset outside the try block so that a later send, even after a failure, does not
            // reuse the external options.
            ExternalSendOptionsCallMade = false;
            return SendRegisteredReturn;
        }

        /// <summary>
        /// Same flow as the SendRegisteredOptions overload, but it routes the options through
        /// RulesSendingOptions with AdvancedSending set for the duration of DoSendRegistered.
        /// </summary>
        internal SendRegisteredReturn CallSendRegisteredExtended(SendingOptions sendingOptions)
        {
            try
            {
                SendRegisteredReturn = new SendRegisteredReturn();
                SendRegisteredReturn.ErrorMessage = "";
                SendRegisteredReturn.Success = false;
                RulesSendingOptions = sendingOptions;
                AdvancedSending = true;
                SendRegisteredReturn.Success = DoSendRegistered();
                if (SendRegisteredReturn.Success)
                {
                    Win32UI.PostMessageSafe(_hWnd, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
                    if (_callSendAll)
                    {
                        Utilities.SendAll();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                SendRegisteredReturn.Success = false;
                SendRegisteredReturn.ErrorMessage = ex.Message;
            }
            AdvancedSending = false;
            return SendRegisteredReturn;
        }

        // This is called from one of the inspector events
        protected virtual void InspActivate()
        {
            // Only when online; the null check keeps a timer created by an earlier activation from
            // being replaced.
            if (!Connect.Globals.OlNameSpace.Offline && _sendTimer == null)
            {
                if (MinoZoSettingsProvider.RecommendsEncryptEnabled || MinoZoSettingsProvider.RecommendsESignEnabled || 
                    MinoZoSettingsProvider.RecommendsSideNoteEnabled || MinoZoSettingsProvider.RecommendsTrackEnabled)
                {
                    InitSendTimerAndHandler();
                }
            }
            if (!Connect.Globals.OlNameSpace.Offline && MinoZoSettingsProvider.SendButtonSeal && _sendTimer == null)
            {
                // This reduces to: the seal is not internal-only, or internal seal domains are
                // configured.
                if (!MinoZoSettingsProvider.SendButtonSealInternal ||
                    (MinoZoSettingsProvider.SendButtonSealInternal && 
                     !string.IsNullOrEmpty(MinoZoSettingsProvider.SendButtonSealDomains)))
                {
                    InitSendTimerAndHandler();
                }
            }
            if (!Connect.Globals.OlNameSpace.Offline)
            {
                // Without a usable registered button, sends are diverted through the timer. If the
                // timer is created here, the method returns and skips the ribbon invalidation
                // below. It returns only when neither earlier block created the timer.
                if (!MinoZoSettingsProvider.UseSendRegisteredButton ||
                    !MinoZoSettingsProvider.ShowSendRegisteredButton)
                {
                    if (_sendTimer == null)
                    {
                        InitSendTimerAndHandler();
                        return;
                    }
                }
            }
            // Invalidate makes the ribbon re-query its controls so they reflect this inspector;
            // the SimpleMAPI flag is cleared first.
            if (Connect.Globals.Ribbon != null)
            {
                if (Connect.instance._fromSimpleMAPI)
                {
                    Connect.instance._fromSimpleMAPI = false;
                }
                Connect.Globals.Ribbon.Invalidate();
            }
        }

        // this is called from one of the item events
        protected void OnItem_Send(ref bool Cancel)
        {
            try
            {
                if (!TestingEmbeddedImages)
                {
                    bool saved = _mail.Saved;
#region SendButtonSeal
                    // Seal path: entered when the send button is in use and sealing is on, or the
                    // registered button is not in use or not shown.
                    if (_useSendButton &&
                        (MinoZoSettingsProvider.SendButtonSeal || 
                         !MinoZoSettingsProvider.UseSendRegisteredButton ||
                         !MinoZoSettingsProvider.ShowSendRegisteredButton))
                    {
                        if (MinoZoSettingsProvider.SendButtonSealInternal &&
                            !string.IsNullOrEmpty(MinoZoSettingsProvider.SendButtonSealDomains))
                        {
                            // The message is reopened through Redemption by EntryID so that its
                            // recipients can be counted against the internal seal domains.
                            Redemption.RDOMail origRDOMail = Connect.Globals.RDOSession.GetMessageFromID(_mail.EntryID, _missing, _missing);
                            if (origRDOMail != null)
                            {
                                Redemption.RDORecipients recipients = origRDOMail.Recipients;
                                string internalRecips = "";
                                int internalCount = 0;
                                if (recipients != null)
                                {
                                    if (ExtractInternalRecipsString(recipients, MinoZoSettingsProvider.SendButtonSealDomains, out internalRecips, out internalCount))
                                    {
                                        // internalCount counts recipients that matched the internal
                                        // domains; any surplus means at least one external
                                        // recipient, e.g. 5 recipients with 3 internal gives 5 >
                                        // 3, so the send is cancelled.
                                        if (recipients.Count > internalCount)
                                        {
                                            Cancel = true;
                                            _sendTimer.Start(); // start the send timer that will close the message and do the re-send seal thing
                                        }
                                    }
                                    else
                                    {
                                        // If the internal recipients cannot be extracted, the mail
                                        // is treated as having external recipients and is
                                        // diverted.
                                        Cancel = true;
                                        _sendTimer.Start(); // start the send timer that will close the message and do the re-send seal thing
                                    }
                                    recipients = null;
                                }
                                origRDOMail = null;
                            }
                        }
                        else
                        {
                            // With no seal and the registered button in use (though not shown),
                            // the native send proceeds unchanged.
                            if (!MinoZoSettingsProvider.SendButtonSeal && MinoZoSettingsProvider.UseSendRegisteredButton)
                            {
                            }
                            else
                            {
                                // Seal without the internal-only setting runs the same recipient
                                // check, using whatever SendButtonSealDomains holds.
                                if (MinoZoSettingsProvider.SendButtonSeal)
                                {
                                    bool test = _mail.Saved;
                                    Redemption.RDOMail origRDOMail = Connect.Globals.RDOSession.GetMessageFromID(_mail.EntryID, _missing, _missing);
                                    if (origRDOMail != null)
                                    {
                                        Redemption.RDORecipients recipients = origRDOMail.Recipients;
                                        string internalRecips = "";
                                        int internalCount = 0;
                                        if (recipients != null)
                                        {
                                            if (ExtractInternalRecipsString(recipients, MinoZoSettingsProvider.SendButtonSealDomains, out internalRecips, out internalCount))
                                            {
                                                if (recipients.Count > internalCount)
                                                {
                                                    Cancel = true;
                                                    _sendTimer.Start();
                                                }
                                            }
                                            else
                                            {
                                                Cancel = true;
                                                _sendTimer.Start();
                                            }
                                            recipients = null;
                                        }
                                        origRDOMail = null;
                                    }
                                }
                                else
                                {
                                    // No seal, and the registered button is not in use: every send
                                    // is cancelled and diverted to the timer.
                                    Cancel = true;
                                    _sendTimer.Start();
                                }
                            }
                        }
                    }
#endregion
                    else
                    {
                        // Rules path: per-send state is reset so choices from a previous send do
                        // not carry over.
                        RulesSendingOptions = SendingOptions.None;
                        SecondarySendingOptions = SendingOptions.None;
                        AdvancedSending = false;
                        RulesSending = false;
                        List<SendByLanmeLioRuleResult> sendByLanmeLioRes = RulesProvider.ApplySendByLanmeLioRules(_mail);
                        List<RuleResult> recommendsRes = RulesProvider.ApplyLanmeLioRecommendsRules(_mail);
                        // When neither rule set returns a result, Cancel is left alone and the
                        // mail sends normally.
                        if (sendByLanmeLioRes.Count > 0 || recommendsRes.Count > 0)
                        {
                            System.Windows.Forms.DialogResult result = DialogResult.OK;
                            RulesSending = ApplyRulesResults(sendByLanmeLioRes, recommendsRes, out result);
                            // Divert only when a registered option was chosen, the rules asked for
                            // it and the dialog returned OK. Other combinations fall to the next
                            // test or leave Cancel untouched.
                            if (RulesSendingOptions != SendingOptions.None && RulesSending && result == System.Windows.Forms.DialogResult.OK)
                            {
                                // If the large-mail logon check fails, the send is cancelled
                                // without starting the timer, so nothing is sent.
                                if (Utilities.CheckLargeMailLogon())
                                {
                                    if (RulesSendingSendOther)
                                    {
                                        AdvancedSending = false;
                                        RulesSendingOptions = SendingOptions.None;
                                        RulesSending = false;
                                    }
                                    else
                                    {
                                        AdvancedSending = true;
                                    }
                                    Cancel = true;
                                    _sendTimer.Start();
                                }
                                else
                                {
                                    AdvancedSending = false;
                                    Cancel = true;
                                    SecondarySendingOptions = SendingOptions.None;
                                }
                            }
                            else if (RulesSendingOptions == SendingOptions.None && !RulesSending)
                            {
                                // Rules produced nothing to divert; OK lets the native send
                                // continue and any other dialog result stops it.
                                if (result == System.Windows.Forms.DialogResult.OK)
                                {
                                    Cancel = false;
                                }
                                else
                                {
                                    Cancel = true;
                                }
                                AdvancedSending = false;
                                SecondarySendingOptions = SendingOptions.None;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }


        // this is called from one of the item events
        protected void OnItem_Close(ref bool Cancel)
        {
            try
            {
                if (_mail != null && !string.IsNullOrEmpty(_mailEntryID) && _deleteAfterClose)
                {
                    Connect.instance.AddItemToDeleteList(_mailEntryID);
                    _deleteAfterClose = false;
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        // this involves domain checking
        protected string ConstructInternalRecipsList()
        {
            string retVal = "";
            try
            {
                if (!string.IsNullOrEmpty(MinoZoSettingsProvider.NonRegisterInternalDomains))
                {
                    retVal = MinoZoSettingsProvider.NonRegisterInternalDomains;
                }
                if (!string.IsNullOrEmpty(MinoZoSettingsProvider.BccAddress))
                {
                    retVal += Utilities.GetDomainsFromAddresses(MinoZoSettingsProvider.BccAddress);
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                retVal = "";
            }
            return retVal;
        }

        // this also involves domain checking, so the domains string to check against is passed in
        protected bool IsInternalRecipsOnly(string domains, out string processingError)
        {
            processingError = "";
            bool retVal = true;
            try
            {
                if (!string.IsNullOrEmpty(domains))
                {
                    bool saved = _mail.Saved;
                    Redemption.RDOMail origRDOMail = Connect.Globals.RDOSession.GetMessageFromID(_mail.EntryID, _missing, _missing);
                    if (origRDOMail != null)
                    {
                        Redemption.RDORecipients recipients = origRDOMail.Recipients;
                        string internalRecips = "";
                        int internalCount = 0;
                        if (recipients != null)
                        {
                            if (ExtractInternalRecipsString(recipients, domains, out internalRecips, out internalCount))
                            {
                                if (recipients.Count > internalCount)
                                {
                                    retVal = false;
                                }
                            }
                            else
                            {
                                retVal = false;
                            }
                            recipients = null;
                        }
                        origRDOMail = null;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                retVal = false;
                processingError = ex.Message;
            }
            return retVal;
        }


#region Ribbon operations
        /// <summary>
        /// Hook with no behaviour here; derived handlers override it to refresh their own UI.
        /// </summary>
        protected virtual void InspectorRefresh()
        {
        }
#endregion

        /// <summary>
        /// Returns true when the metadata assistant is not running or has no instance. Otherwise it
        /// returns that assistant's MetadataAssistantSend result, and false if that call throws.
        /// </summary>
        protected bool MetaDataAssistantContinue()
        {
            bool retVal = false;
            if (Utilities.IsMetaDataAssistantRunning())
            {
                try
                {
                    if (Connect.Globals.MetaDataAsst != null)
                    {
                        retVal = Connect.Globals.MetaDataAsst.MetadataAssistantSend();
                    }
                    else
                    {
                        retVal = true;
                    }
                }
                catch (System.Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                    retVal = false;
                }
            }
            else
            {
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Reads the inspector's native window handle through COM IOleWindow. A zero handle or an
        /// exception clears _hWnd and _win. If the inspector does not implement IOleWindow, both
        /// fields keep their earlier values.
        /// </summary>
        protected void GetInspectorWindow()
        {
            try
            {
                Win32UI.IOleWindow oleWindow = null;
                oleWindow = _insp as Win32UI.IOleWindow;
                if (oleWindow != null)
                {
                    IntPtr windowHandle = IntPtr.Zero;
                    oleWindow.GetWindow(out windowHandle);
                    if (windowHandle != IntPtr.Zero)
                    {
                        _win = new OutlookWindow32(windowHandle);
                        if (_win != null)
                        {
                            _hWnd = _win.Handle;
                        }
                        else
                        {
                            _hWnd = IntPtr.Zero;
                            _win = null;
                        }
                    }
                    else
                    {
                        _hWnd = IntPtr.Zero;
                        _win = null;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                _hWnd = IntPtr.Zero;
                _win = null;
            }
        }
    }
}
