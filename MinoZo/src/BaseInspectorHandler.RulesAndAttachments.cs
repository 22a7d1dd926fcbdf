/*
 * Handles several steps of sending a mail: re-sending a mail that has embedded attachments so that
 * the HTML and attachments gathered during that send can be copied back, turning rule results into
 * sending options and an optional recommendation dialog, finding PDF attachments, deleting
 * attachments by name, and starting a search for a related item. FixEmbeddedImages works with the
 * item-send handling in Connect.Globals through shared fields (_mailEntryID, _ItemSendIntercept,
 * _mailHTML, _mailAttachments). It sets these before calling Send and resets them in its finally
 * block. ApplyRulesResults sets this class's RulesSendingOptions, SecondarySendingOptions,
 * ReceiveOption and side-note members. It may show one modal dialog, calls HasOKPDFAttachment in
 * the encryption case, and records the outcome in Connect.Globals.LanmeLioRecommendsLoggingInfo
 * before saving it. The REGDATA methods work on a Redemption attachment collection, and
 * SetupSearchForParentItem works through the Outlook namespace.
 */
using Microsoft.Office.Interop.Outlook;
using Newtonsoft.Json;
using Redemption;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace MinoZo
{
    partial class BaseInspectorHandler
    {
        #region | EMBADDED IMAGES |
        /// <summary>
        /// used to see if we need to force outlook to rewrite the email, because the presence of images could
        /// cause encrypt issues
        /// </summary>
        private bool FixEmbeddedImages(ref Redemption.RDOMail sentMail, ref Redemption.RDOMail originalMail)
        {
            // Starts as true, so a mail with no attachments, or with no embedded attachment,
            // reports success without any send taking place.
            bool returnValue = true;
            try
            {
                // sentMail gets originalMail's HTML before anything else. It therefore carries
                // that body even when no re-send happens or the re-send times out, because only a
                // successful wait replaces it below.
                sentMail.HTMLBody = originalMail.HTMLBody;
                bool hasImageAttached = false;

                Redemption.RDOAttachments atts = originalMail.Attachments;
                if (atts.Count >= 1)
                {
                    // Redemption attachment collections are indexed from 1, so the loop runs from
                    // 1 to Count inclusive.
                    for (int i = 1; i <= atts.Count; i++)
                    {
                        Redemption.RDOAttachment att = atts[i];
                        // hasImageAttached is overwritten on each pass and the loop breaks on the
                        // first true value, so after the loop it is true only if some attachment
                        // is embedded. Example: with three attachments of which only the second is
                        // embedded, the scan stops at i = 2 with true.
                        hasImageAttached = RDOUtils.IsEmbeddedAttachment(att);
                        if (hasImageAttached)
                        {
                            att = null;
                            atts = null;
                            break;
                        }
                        att = null;
                    }
                }
                else
                {
                    // Returning here still runs the finally block, which disables the send handler
                    // and clears the shared globals, even though they were never set in this call.
                    atts = null;
                    return returnValue;
                }

                if (hasImageAttached)
                {
                    // These globals must be set before _mail.Send(), because they are the only
                    // link between this method and the item-send handling it enables. The entry ID
                    // identifies the item, the intercept flag marks the wait, and the attachment
                    // list is emptied so that items left from an earlier send are not copied
                    // afterwards.
                    Connect.Globals._mailEntryID = _mail.EntryID;
                    Connect.Globals._ItemSendIntercept = true;
                    Connect.Globals.ClearMailAttachments();
                    Connect.Globals.EnableItemSendHandler();
                    System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
                    // TestingEmbeddedImages is true during the send and the wait, and is set back
                    // to false right after the wait.
                    TestingEmbeddedImages = true;
                    stopwatch.Start();
                    // The item sent is the _mail field, not either parameter; the parameters are
                    // only read or written around this send.
                    _mail.Send();
                    // The empty loop reads only the stopwatch and the intercept flag. It ends
                    // after 5000 ms, or as soon as code outside this loop sets _ItemSendIntercept
                    // to false, and it keeps the calling thread busy the whole time.
                    do
                    {
                        //do nothing
                    } while (stopwatch.ElapsedMilliseconds <= 5000 && Connect.Globals._ItemSendIntercept);
                    stopwatch.Stop();
                    // Elapsed time is checked after Stop. A loop that ended because the flag was
                    // cleared at, say, 1200 ms passes. One that ran past 5000 ms makes the method
                    // return false, and nothing gathered is copied back.
                    if (stopwatch.ElapsedMilliseconds > 5000)
                    {
                        returnValue = false;
                        Logger.LogInfo(eLogLevel.Info, "Stopwatch > 5000");
                    }
                    stopwatch.Reset();
                    stopwatch = null;
                    // The flag is cleared here as well as in finally, so the copy-back below
                    // already runs with interception off.
                    Connect.Globals._ItemSendIntercept = false;
                    TestingEmbeddedImages = false;

                    if (returnValue)
                    {
                        // On success, the HTML gathered in Connect.Globals replaces sentMail's
                        // body. Each gathered attachment is appended to sentMail with no duplicate
                        // check, unlike in the single-mail overload.
                        sentMail.HTMLBody = Connect.Globals._mailHTML;
                        Redemption.RDOAttachments sentItemAtts = sentMail.Attachments;
                        if (Connect.Globals._mailAttachments.Count > 0)
                        {
                            foreach (Redemption.RDOAttachment attach in Connect.Globals._mailAttachments)
                            {
                                sentItemAtts.Add(attach);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any COM or Redemption error is logged and reported as false instead of being
                // passed to the caller.
                Logger.LogException(ex, ex.Message);
                returnValue = false;
            }
            finally
            {
                // The finally block runs on every exit, including the early return for a mail
                // without attachments. It leaves interception off, the handler disabled, the entry
                // ID empty and the attachment list cleared, so later sends start from that cleared
                // state.
                Connect.Globals._ItemSendIntercept = false;
                Connect.Globals.DisableItemSendHandler();
                Connect.Globals._mailEntryID = "";
                Connect.Globals.ClearMailAttachments();
            }

            return returnValue;
        }

        /// <summary>
        /// Uses the same detect, send and wait steps as the two-mail overload. Here the gathered
        /// HTML and attachments are written back into originalMail itself, and a gathered
        /// attachment is skipped when originalMail already holds one with the same name.
        /// </summary>
        private bool FixEmbeddedImages(ref Redemption.RDOMail originalMail)
        {
            bool returnValue = true;
            try
            {
                bool hasImageAttached = false;

                Redemption.RDOAttachments atts = originalMail.Attachments;
                if (atts.Count >= 1)
                {
                    for (int i = 1; i <= atts.Count; i++)
                    {
                        Redemption.RDOAttachment att = atts[i];
                        hasImageAttached = RDOUtils.IsEmbeddedAttachment(att);
                        if (hasImageAttached)
                        {
                            att = null;
                            atts = null;
                            break;
                        }
                        att = null;
                    }
                }
                else
                {
                    atts = null;
                    return returnValue;
                }
                if (hasImageAttached)
                {
                    Connect.Globals._mailEntryID = _mail.EntryID;
                    Connect.Globals._ItemSendIntercept = true;
                    Connect.Globals.ClearMailAttachments();
                    Connect.Globals.EnableItemSendHandler();
                    System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
                    TestingEmbeddedImages = true;
                    stopwatch.Start();
                    // As in the other overload, _mail is sent rather than originalMail. The wait
                    // ends at 5000 ms or when the intercept flag is cleared outside this loop.
                    _mail.Send();
                    do
                    {
                        //do nothing
                    } while (stopwatch.ElapsedMilliseconds <= 5000 && Connect.Globals._ItemSendIntercept);
                    stopwatch.Stop();
                    if (stopwatch.ElapsedMilliseconds > 5000)
                    {
                        returnValue = false;
                        Logger.LogInfo(eLogLevel.Info, "Stopwatch > 5000");
                    }
                    stopwatch.Reset();
                    stopwatch = null;
                    Connect.Globals._ItemSendIntercept = false;
                    TestingEmbeddedImages = false;

                    if (returnValue)
                    {
                        // originalMail's body is replaced before the duplicate check. existingAtts
                        // is read afterwards, so the comparison runs against whatever attachments
                        // originalMail holds at that point.
                        originalMail.HTMLBody = Connect.Globals._mailHTML;
                        Redemption.RDOAttachments existingAtts = originalMail.Attachments;
                        if (Connect.Globals._mailAttachments.Count > 0)
                        {
                            /* Similar to handling in rules processing on in-line attachment */
                            bool shouldAdd = true;
                            Redemption.RDOAttachment existingAtt = null;
                            foreach (Redemption.RDOAttachment attach in Connect.Globals._mailAttachments)
                            {
                                existingAtt = null;
                                // shouldAdd and existingAtt are reset for each gathered
                                // attachment, so one attachment's result does not carry over to
                                // the next.
                                shouldAdd = true;
                                // With no existing attachments, every gathered one is added. If an
                                // existing item and the gathered one share no non-empty name to
                                // compare, shouldAdd becomes false and the scan goes on; no later
                                // pass sets it back to true, so that gathered attachment is not
                                // added.
                                if (existingAtts.Count > 0)
                                {
                                    for (int i = 1; i <= existingAtts.Count; i++)
                                    {
                                        existingAtt = existingAtts.Item(i);
                                        // DisplayName is compared when both sides have one;
                                        // otherwise FileName is compared when both have one. Both
                                        // comparisons are exact and case-sensitive. Example: a
                                        // gathered 'a.png' against an existing 'a.png' stops the
                                        // scan with shouldAdd false, while a gathered 'A.png' is
                                        // still added if nothing else matches.
                                        if (!String.IsNullOrEmpty(existingAtt.DisplayName) && !String.IsNullOrEmpty(attach.DisplayName))
                                        {
                                            if (existingAtt.DisplayName == attach.DisplayName)
                                            {
                                                shouldAdd = false;
                                                break;
                                            }
                                        }
                                        else if (!String.IsNullOrEmpty(existingAtt.FileName) && !String.IsNullOrEmpty(attach.FileName))
                                        {
                                            if (existingAtt.FileName == attach.FileName)
                                            {
                                                shouldAdd = false;
                                                break;
                                            }
                                        }
                                        else
                                            shouldAdd = false;
                                    }
                                }
                                if (shouldAdd)
                                {
                                    existingAtts.Add(attach);
                                }
                            }
                            existingAtt = null;
                        }
                        existingAtts = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                returnValue = false;
            }
            finally
            {
                Connect.Globals._ItemSendIntercept = false;
                Connect.Globals.DisableItemSendHandler();
                Connect.Globals._mailEntryID = "";
                Connect.Globals.ClearMailAttachments();
            }

            return returnValue;
        }
        #endregion

        #region | RULES & RECOMMENDS |
        /// <summary>
        /// All we should do here is change encrypt / esign options as 
        /// required and let regular send processing happen from that
        /// logic.. anything beyond that is going to be very very tricky
        /// </summary>
        private bool ApplyRulesResults(List<SendByLanmeLioRuleResult> sendByLanmeLioRuleResults, List<RuleResult> recommendsRuleResults, out DialogResult dialogResult)
        {
            // Each call first clears AdvancedSendRuleResult and sets dialogResult to OK. A call
            // that shows no dialog therefore reports OK, and a rule result from an earlier call is
            // never logged again.
            AdvancedSendRuleResult = null;
            dialogResult = DialogResult.OK;
            bool returnValue = false;
            SendingOptions loggingOpt = SendingOptions.None; ;
            // isPrompt records that a send-by rule forced an option, and triggerRecommendation
            // records that a recommend rule requires a prompt. Together with returnValue they pick
            // the final branch: the dialog, automatic-send logging, or nothing further.
            bool triggerRecommendation = false;
            bool isPrompt = false;
            // The hasPriority flags record which kind of option has already been chosen, so that
            // lower phases later in the method give way to it.
            bool hasPriorityEncryption = false;
            bool hasPriorityEmailSignOff = false;
            bool hasPriorityHandSignOff = false;
            bool hasPriorityTagsSignOff = false;
            bool hasPriotityFastTrack = false;
            bool hasScopeSideNote = false;
            try
            {
                // With both lists empty, nothing changes and false is returned. A null list throws
                // on Count, and the catch below turns that into false with Cancel.
                if (sendByLanmeLioRuleResults.Count > 0 || recommendsRuleResults.Count > 0)
                {
                    #region | Priority Rules |
                    List<SendByLanmeLioRuleResult> sendByLanmeLioRuleResultsPhase1 = new List<SendByLanmeLioRuleResult>();
                    //set up priority one rules based on settings - forced encryption options
                    sendByLanmeLioRuleResultsPhase1 = sendByLanmeLioRuleResults.FindAll(r => r.Priority.Equals(RulePriority.A) || r.Priority.Equals(RulePriority.B));
                    // Send-by rules of priority A or B force encryption. The first EncryptMessage
                    // or EncryptTransmission result wins and sets isPrompt, which later stops this
                    // call from showing any dialog or writing recommendation logs.
                    if (sendByLanmeLioRuleResultsPhase1.Count > 0)
                    {
                        foreach (SendByLanmeLioRuleResult result in sendByLanmeLioRuleResultsPhase1)
                        {
                            if (result.Action == RuleAction.EncryptMessage)
                            {
                                // Message-level and transmission encryption differ only in
                                // ReceiveOption; RulesSendingOptions is Encrypt for both.
                                RulesSendingOptions = SendingOptions.Encrypt;
                                ReceiveOption = EncryptReceiveOptions.Encrypt_Message_Level;
                                isPrompt = true;
                                hasPriorityEncryption = true;
                                returnValue = true;
                                break;
                            }
                            else if (result.Action == RuleAction.EncryptTransmission)
                            {
                                RulesSendingOptions = SendingOptions.Encrypt;
                                ReceiveOption = EncryptReceiveOptions.Encrypt_Transmission;
                                isPrompt = true;
                                hasPriorityEncryption = true;
                                returnValue = true;
                                break;
                            }
                        }
                    }
                    //re-prioritize sendByLanmeLioRuleResults for Esign recommendation and overwrite SendOptions.ESign* if being used
                    sendByLanmeLioRuleResultsPhase1 = sendByLanmeLioRuleResults.FindAll(r => r.Priority.Equals(RulePriority.C));
                    if (sendByLanmeLioRuleResultsPhase1.Count > 0)
                    {
                        foreach (SendByLanmeLioRuleResult result in sendByLanmeLioRuleResultsPhase1)
                        {
                            if (result.Action == RuleAction.ESign)
                            {
                                // When encryption is already forced, eSign goes into
                                // SecondarySendingOptions so that both can apply; otherwise eSign
                                // becomes the primary option. The method comes from the
                                // eSignOffDefaultMethodSelection setting: HandSign and Xpress are
                                // compared exactly, and Tags ignoring case. If the setting matches
                                // none of the three, no option is written, but the flags are still
                                // set.
                                if (hasPriorityEncryption || hasPriorityHandSignOff)
                                {
                                    if (MinoZoSettingsProvider.eSignOffDefaultMethodSelection == Properties.Resources.HandSign)
                                    {
                                        SecondarySendingOptions = SendingOptions.Esign_Hand;
                                    }
                                    else if (MinoZoSettingsProvider.eSignOffDefaultMethodSelection == Properties.Resources.Xpress)
                                    {
                                        SecondarySendingOptions = SendingOptions.Esign_Email;
                                    }
                                    else if (MinoZoSettingsProvider.eSignOffDefaultMethodSelection.Equals(Properties.Resources.Tags, StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        SecondarySendingOptions = SendingOptions.Esign_Tags;
                                    }
                                    hasPriorityEmailSignOff = true;
                                    isPrompt = true;
                                    returnValue = true;
                                    break;
                                }
                                else
                                {
                                    if (MinoZoSettingsProvider.eSignOffDefaultMethodSelection == Properties.Resources.HandSign)
                                    {
                                        RulesSendingOptions = SendingOptions.Esign_Hand;
                                    }
                                    else if (MinoZoSettingsProvider.eSignOffDefaultMethodSelection == Properties.Resources.Xpress)
                                    {
                                        RulesSendingOptions = SendingOptions.Esign_Email;
                                    }
                                    else if (MinoZoSettingsProvider.eSignOffDefaultMethodSelection.Equals(Properties.Resources.Tags, StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        RulesSendingOptions = SendingOptions.Esign_Tags;
                                    }
                                    hasPriorityEmailSignOff = true;
                                    isPrompt = true;
                                    returnValue = true;
                                    break;
                                }
                            }
                        }
                    }

                    //and fast track request 
                    sendByLanmeLioRuleResultsPhase1 = sendByLanmeLioRuleResults.FindAll(r => r.Priority.Equals(RulePriority.D));
                    // Fast track from priority D send-by rules applies only when neither
                    // encryption nor eSign was chosen above. UnmarkedPreselectDefault picks
                    // Unmarked over Registered, and any number of D results counts as one.
                    if (sendByLanmeLioRuleResultsPhase1.Count > 0 && !hasPriorityEncryption && !hasPriorityEmailSignOff && !hasPriorityHandSignOff)
                    {
                        if (MinoZoSettingsProvider.UnmarkedPreselectDefault)
                        {
                            RulesSendingOptions = SendingOptions.Unmarked;
                        }
                        else
                        {
                            RulesSendingOptions = SendingOptions.Registered;
                        }
                        isPrompt = true;
                        hasPriotityFastTrack = true;
                        returnValue = true;
                    }
                    #endregion

                    #region | Recommendation 'Things' |
                    List<RuleResult> recommendsRuleResultsPhase1 = new List<RuleResult>();
                    // Recommend rules follow the same phase order, each gated by its own setting.
                    // They also set loggingOpt, the option passed to the dialogs, and
                    // AdvancedSendRuleResult, the rule that the outcome is logged against.
                    recommendsRuleResultsPhase1 = recommendsRuleResults.FindAll(r => r.Priority.Equals(RulePriority.A) || r.Priority.Equals(RulePriority.B));
                    if (recommendsRuleResultsPhase1.Count > 0)
                    {
                        if (MinoZoSettingsProvider.RecommendsEncryptEnabled)
                        {
                            foreach (RuleResult result in recommendsRuleResultsPhase1)
                            {
                                if (result.Action == RuleAction.EncryptMessage)
                                {
                                    // An eSign option already chosen as primary is moved to
                                    // SecondarySendingOptions before encryption takes over, which
                                    // produces a dual choice. Example: RulesSendingOptions
                                    // Esign_Hand becomes SecondarySendingOptions Esign_Hand, with
                                    // Encrypt as the primary option.
                                    if (RulesSendingOptions == SendingOptions.Esign_Email || RulesSendingOptions == SendingOptions.Esign_Hand || RulesSendingOptions == SendingOptions.Esign_Tags)
                                    {
                                        SecondarySendingOptions = RulesSendingOptions;
                                    }
                                    RulesSendingOptions = SendingOptions.Encrypt;
                                    ReceiveOption = EncryptReceiveOptions.Encrypt_Message_Level;
                                    loggingOpt = SendingOptions.Encrypt_MessageLevel;
                                    hasPriorityEncryption = true;
                                    returnValue = true;
                                    AdvancedSendRuleResult = result;
                                    // Either way, the first encryption result ends this phase;
                                    // only a Require prompt also sets triggerRecommendation.
                                    if (result.Prompt == RulePrompt.Require)
                                    {
                                        triggerRecommendation = true;
                                        break;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                else if (result.Action == RuleAction.EncryptTransmission)
                                {
                                    if (RulesSendingOptions == SendingOptions.Esign_Email || RulesSendingOptions == SendingOptions.Esign_Hand || RulesSendingOptions == SendingOptions.Esign_Tags)
                                    {
                                        SecondarySendingOptions = RulesSendingOptions;
                                    }
                                    RulesSendingOptions = SendingOptions.Encrypt;
                                    ReceiveOption = EncryptReceiveOptions.Encrypt_Transmission;
                                    loggingOpt = SendingOptions.Encrypt_Transmission;
                                    hasPriorityEncryption = true;
                                    returnValue = true;
                                    AdvancedSendRuleResult = result;
                                    if (result.Prompt == RulePrompt.Require)
                                    {
                                        triggerRecommendation = true;
                                        break;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    //re-prioritize recommendsRuleResults for Esign recommendation and overwrite SendOptions.ESign* if being used
                    recommendsRuleResultsPhase1 = recommendsRuleResults.FindAll(r => r.Priority.Equals(RulePriority.C));
                    if (recommendsRuleResultsPhase1.Count > 0)
                    {
                        // Recommended eSign is considered only when RecommendsESignEnabled is on.
                        // Only the first ESign result among the priority C results is used.
                        if (MinoZoSettingsProvider.RecommendsESignEnabled)
                        {
                            foreach (RuleResult result in recommendsRuleResultsPhase1)
                            {
                                if (result.Action == RuleAction.ESign)
                                {
                                    // In this branch, loggingOpt and AdvancedSendRuleResult are
                                    // left as earlier phases set them, so eSign appears only as
                                    // the secondary option.
                                    if (hasPriorityEncryption || hasPriorityHandSignOff)
                                    {
                                        if (MinoZoSettingsProvider.eSignOffDefaultMethodSelection == Properties.Resources.HandSign)
                                        {
                                            SecondarySendingOptions = SendingOptions.Esign_Hand;
                                        }
                                        else if (MinoZoSettingsProvider.eSignOffDefaultMethodSelection == Properties.Resources.Xpress)
                                        {
                                            SecondarySendingOptions = SendingOptions.Esign_Email;
                                        }
                                        else if (MinoZoSettingsProvider.eSignOffDefaultMethodSelection.Equals(Properties.Resources.Tags, StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            SecondarySendingOptions = SendingOptions.Esign_Tags;
                                        }
                                        hasPriorityEmailSignOff = true;
                                        returnValue = true;
                                        if (result.Prompt == RulePrompt.Require)
                                        {
                                            triggerRecommendation = true;
                                            break;
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        // AdvancedSendRuleResult is set only when the setting
                                        // matches one of the three methods. loggingOpt copies
                                        // RulesSendingOptions whatever it then holds.
                                        if (MinoZoSettingsProvider.eSignOffDefaultMethodSelection == Properties.Resources.HandSign)
                                        {
                                            RulesSendingOptions = SendingOptions.Esign_Hand;
                                            AdvancedSendRuleResult = result;
                                        }
                                        else if (MinoZoSettingsProvider.eSignOffDefaultMethodSelection == Properties.Resources.Xpress)
                                        {
                                            RulesSendingOptions = SendingOptions.Esign_Email;
                                            AdvancedSendRuleResult = result;
                                        }
                                        else if (MinoZoSettingsProvider.eSignOffDefaultMethodSelection.Equals(Properties.Resources.Tags, StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            RulesSendingOptions = SendingOptions.Esign_Tags;
                                            AdvancedSendRuleResult = result;
                                        }
                                        hasPriorityEmailSignOff = true;
                                        returnValue = true;
                                        loggingOpt = RulesSendingOptions;
                                        if (result.Prompt == RulePrompt.Require)
                                        {
                                            triggerRecommendation = true;
                                            break;
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                }
                            }

                        }
                    }
                    
                    //and fast track request 
                    if (!hasPriorityEncryption && !hasPriorityEmailSignOff && !hasPriorityHandSignOff && !hasPriorityTagsSignOff)
                    {
                        // Every priority D recommend result with a Require prompt sets
                        // triggerRecommendation, even when RecommendsTrackEnabled is off. In that
                        // case no option is applied and returnValue keeps its earlier value. The
                        // first D result is the one logged.
                        recommendsRuleResultsPhase1 = recommendsRuleResults.FindAll(r => r.Priority.Equals(RulePriority.D));
                        if (recommendsRuleResultsPhase1.Count > 0)
                        {
                            foreach (RuleResult result in recommendsRuleResultsPhase1)
                            {
                                if (result.Prompt == RulePrompt.Require)
                                {
                                    triggerRecommendation = true;
                                }
                            }
                            if (MinoZoSettingsProvider.RecommendsTrackEnabled)
                            {
                                if (MinoZoSettingsProvider.UnmarkedPreselectDefault)
                                {
                                    // With Unmarked preselected, the applied option is Unmarked
                                    // while loggingOpt is Registered, so a popup shown later is
                                    // built with Registered.
                                    RulesSendingOptions = SendingOptions.Unmarked;
                                    hasPriotityFastTrack = true;
                                    loggingOpt = SendingOptions.Registered;
                                    returnValue = true;
                                    AdvancedSendRuleResult = recommendsRuleResultsPhase1[0];
                                }
                                else
                                {
                                    RulesSendingOptions = SendingOptions.Registered;
                                    hasPriotityFastTrack = true;
                                    loggingOpt = RulesSendingOptions;
                                    returnValue = true;
                                    AdvancedSendRuleResult = recommendsRuleResultsPhase1[0];
                                }
                            }
                        }
                    }

                    //and side notes request
                    if (!hasPriorityEncryption && !hasPriorityEmailSignOff && !hasPriorityHandSignOff && !hasPriorityTagsSignOff && !hasPriotityFastTrack)
                    {
                        // Side notes are the lowest phase and apply only when nothing above,
                        // including fast track, was chosen. As with fast track, a Require prompt
                        // counts even when the feature setting is off.
                        recommendsRuleResultsPhase1 = recommendsRuleResults.FindAll(r => r.Priority.Equals(RulePriority.E));
                        if (recommendsRuleResultsPhase1.Count > 0)
                        {
                            foreach (RuleResult result in recommendsRuleResultsPhase1)
                            {
                                if (result.Prompt == RulePrompt.Require)
                                {
                                    triggerRecommendation = true;
                                }
                            }
                            if (MinoZoSettingsProvider.RecommendsSideNoteEnabled)
                            {
                                RulesSendingOptions = SendingOptions.SideNote;
                                hasScopeSideNote = true;
                                loggingOpt = RulesSendingOptions;
                                returnValue = true;
                                AdvancedSendRuleResult = recommendsRuleResultsPhase1[0];
                            }
                        }
                    }

                    // The dialog runs only when no send-by rule forced an option, no recommend
                    // rule required a prompt, and some phase applied. Example: a single priority B
                    // recommend EncryptMessage without a Require prompt leaves isPrompt and
                    // triggerRecommendation false and returnValue true, so a dialog is shown.
                    if (!isPrompt && !triggerRecommendation && returnValue)
                    {
                        // For side notes, loggingOpt is SideNote at this point, so the extra check
                        // passes whenever that phase applied.
                        if (hasPriorityEncryption || hasPriorityEmailSignOff || hasPriorityHandSignOff || hasPriorityTagsSignOff || hasPriotityFastTrack || (hasScopeSideNote && loggingOpt != SendingOptions.None))
                        {
                            bool hasPDFAttachment = false;
                            bool disableRecommendation = false;
                            if (!hasScopeSideNote) //don't want sidenote optioons to be covered by this (enabled)
                            {
                                if (SecondarySendingOptions == SendingOptions.None) //don't want esign or dual selections (both) to be covered by this (enabled)
                                {
                                    // The document-protection offer is considered only for a plain
                                    // encryption choice: no side note, no secondary option, and
                                    // loggingOpt one of the three encryption kinds.
                                    if (loggingOpt == SendingOptions.Encrypt || loggingOpt == SendingOptions.Encrypt_MessageLevel || loggingOpt == SendingOptions.Encrypt_Transmission)
                                    {
                                        int sz;
                                        // sz receives the size of the last PDF found by
                                        // HasOKPDFAttachment, or 0 when there is none.
                                        hasPDFAttachment = HasOKPDFAttachment(out sz);
                                        if (hasPDFAttachment)
                                        {
                                            // The PDF must be larger than 0 and smaller than 5 *
                                            // 1024 * 1024 = 5,242,880 bytes. A 6 MB PDF therefore
                                            // keeps the plain encryption popup.
                                            if (sz > 0 && sz < (5 * 1024 * 1024))
                                            {
                                                int remainingUnits = 0;
                                                // Remaining units are read from the LargeMailAPI
                                                // usage result. An empty value, or one equal to the
                                                // NullAttributeName resource, is skipped. A value
                                                // Convert.ToInt32 cannot parse throws into the outer
                                                // catch. Only a count above zero switches loggingOpt
                                                // to EncryptProtect.
                                                ProductLinesUsageRemaining productLinesUsage = Connect.Globals.LargeMailAPI.GetProductsUsageRemaining();
                                                if (productLinesUsage != null && !String.IsNullOrEmpty(productLinesUsage.ResultContent.RDocsUsage.UnitsRemaining) && !productLinesUsage.ResultContent.RDocsUsage.UnitsRemaining.Equals(Properties.Resources.NullAttributeName, StringComparison.CurrentCultureIgnoreCase))
                                                {
                                                    remainingUnits = Convert.ToInt32(productLinesUsage.ResultContent.RDocsUsage.UnitsRemaining);
                                                    if (remainingUnits > 0)
                                                        loggingOpt = SendingOptions.EncryptProtect;
                                                }
                                            }
                                        }
                                    }
                                    if (loggingOpt == SendingOptions.EncryptProtect)
                                    {
                                        // The protection dialog is modal over _win. Sending is
                                        // allowed when the user takes the recommendation or
                                        // another feature, and the access-control choice is kept
                                        // in _rDocsAccessControl.
                                        LanmeLioRecommendsRDocs lanmelioRecommendsRDocs = new LanmeLioRecommendsRDocs(loggingOpt, hasPDFAttachment);
                                        dialogResult = lanmelioRecommendsRDocs.ShowDialog(_win);
                                        disableRecommendation = lanmelioRecommendsRDocs.DisableRecommendation;
                                        // RulesSendingOptions is set to EncryptProtect after the
                                        // dialog whatever the choice; the reset below clears it
                                        // when the user declines or cancels.
                                        returnValue = lanmelioRecommendsRDocs.SendRecommended || lanmelioRecommendsRDocs.SendOtherFeature;
                                        RulesSendingSendOther = lanmelioRecommendsRDocs.SendOtherFeature;
                                        _rDocsAccessControl = lanmelioRecommendsRDocs.AccessControl;
                                        RulesSendingOptions = SendingOptions.EncryptProtect;
                                        lanmelioRecommendsRDocs.Close();
                                        lanmelioRecommendsRDocs = null;
                                    }
                                    else
                                    {
                                        // The plain popup only reports the choice;
                                        // RulesSendingOptions stays as the rule phases set it.
                                        LanmeLioRecommendsPopup lanmelioRecommendsPopup = new LanmeLioRecommendsPopup(loggingOpt);
                                        dialogResult = lanmelioRecommendsPopup.ShowDialog(_win);
                                        disableRecommendation = lanmelioRecommendsPopup.DisableRecommendation;
                                        returnValue = lanmelioRecommendsPopup.SendRecommended || lanmelioRecommendsPopup.SendOtherFeature;
                                        RulesSendingSendOther = lanmelioRecommendsPopup.SendOtherFeature;
                                        lanmelioRecommendsPopup.Close();
                                        lanmelioRecommendsPopup = null;
                                    }
                                }
                                else
                                {
                                    // The dual dialog appears whenever a secondary option exists.
                                    // SendRecommended keeps only loggingOpt and clears the
                                    // secondary option, SendBoth applies loggingOpt plus the
                                    // secondary option, and SendOtherFeature leaves both options
                                    // as they were.
                                    LanmeLioDualRecommends lanmelioDualRecommends = new LanmeLioDualRecommends(loggingOpt, SecondarySendingOptions);
                                    dialogResult = lanmelioDualRecommends.ShowDialog(_win);
                                    disableRecommendation = lanmelioDualRecommends.DisableRecommendation;
                                    returnValue = lanmelioDualRecommends.SendRecommended || lanmelioDualRecommends.SendBoth || lanmelioDualRecommends.SendOtherFeature;
                                    RulesSendingSendOther = lanmelioDualRecommends.SendOtherFeature;
                                    if (lanmelioDualRecommends.SendRecommended)
                                    {
                                        RulesSendingOptions = loggingOpt;
                                        SecondarySendingOptions = SendingOptions.None;
                                    }
                                    else if (lanmelioDualRecommends.SendBoth)
                                    {
                                        RulesSendingOptions = loggingOpt;
                                    }
                                    lanmelioDualRecommends.Close();
                                    lanmelioDualRecommends = null;
                                }
                                // Choosing to disable the recommendation, declining, or closing
                                // with anything but OK clears every rule-driven option, and the
                                // method returns false.
                                if (disableRecommendation || !returnValue || dialogResult != DialogResult.OK)
                                {
                                    returnValue = false;
                                    RulesSending = false;
                                    RulesSendingOptions = SendingOptions.None;
                                    SecondarySendingOptions = SendingOptions.None;
                                }
                            }
                            else //now deal with dialog
                            {
                                // The side-note dialog starts with its CC and BCC choices set by
                                // whether the mail currently has CC or BCC recipients; afterwards
                                // the same variables hold the user's choices.
                                bool ccSideNote = !String.IsNullOrEmpty(_mail.CC);
                                bool bccSideNote = !String.IsNullOrEmpty(_mail.BCC);
                                LanmeLioRecommendsSideNote lanmelioRecommendsSideNote = new LanmeLioRecommendsSideNote(ccSideNote, bccSideNote);
                                dialogResult = lanmelioRecommendsSideNote.ShowDialog(_win);
                                disableRecommendation = lanmelioRecommendsSideNote.DisableRecommendation;
                                returnValue = lanmelioRecommendsSideNote.SendSideNote || lanmelioRecommendsSideNote.SendDisappearingInk || lanmelioRecommendsSideNote.SendOtherFeature;
                                RulesSendingSendOther = lanmelioRecommendsSideNote.SendOtherFeature;
                                // SideNote is the default option, and DisappearingInk replaces it
                                // when the user picks that.
                                SendingOptions sideNoteOption = SendingOptions.SideNote;
                                if (lanmelioRecommendsSideNote.SendDisappearingInk)
                                {
                                    sideNoteOption = SendingOptions.DisappearingInk;
                                }
                                SendToSideNote = lanmelioRecommendsSideNote.To;
                                ccSideNote = lanmelioRecommendsSideNote.CC;
                                bccSideNote = lanmelioRecommendsSideNote.BCC;
                                string sideNoteText = lanmelioRecommendsSideNote.SideNoteText;
                                string inkText = lanmelioRecommendsSideNote.DisappearingInkText;

                                //don't need this anymore
                                lanmelioRecommendsSideNote.Close();
                                lanmelioRecommendsSideNote = null;
                                // Cancelling or declining clears everything. Choosing another
                                // feature sets RulesSending with SideNote and clears the texts.
                                // Otherwise the side-note values apply only when some text was
                                // entered and CC or BCC was chosen. Example: text entered with
                                // neither CC nor BCC checked clears the options and sets
                                // RulesSending false, while returnValue stays true.
                                if (disableRecommendation || !returnValue || dialogResult != DialogResult.OK)
                                {
                                    returnValue = false;
                                    RulesSending = false;
                                    SideNoteText = "";
                                    SendToSideNote = false;
                                    SendCCSideNote = false;
                                    SendBCCSideNote = false;
                                    RulesSendingOptions = SendingOptions.None;
                                    SecondarySendingOptions = SendingOptions.None;
                                }
                                else if (RulesSendingSendOther) //means some other feature (not sidenote) was selected by user, so leave it be
                                {
                                    // SideNote is kept as the option here even though the texts
                                    // are emptied, and RulesSendingSendOther stays true for later
                                    // send steps.
                                    RulesSending = true;
                                    RulesSendingOptions = SendingOptions.SideNote; //owns them (ok pass data)
                                    SecondarySendingOptions = SendingOptions.None; //if should be none but just in case
                                    SideNoteText = "";
                                    InkText = "";
                                    SendCCSideNote = false;
                                    SendBCCSideNote = false;
                                }
                                else
                                {
                                    // Either text is enough; an entry in only the disappearing-ink
                                    // box still passes this check.
                                    if (!String.IsNullOrEmpty(sideNoteText) || !String.IsNullOrEmpty(inkText))
                                    {
                                        if (ccSideNote || bccSideNote)
                                        {
                                            RulesSending = true;
                                            SideNoteText = sideNoteText;
                                            InkText = inkText;
                                            SendCCSideNote = ccSideNote;
                                            SendBCCSideNote = bccSideNote;
                                            RulesSendingOptions = sideNoteOption;
                                            SecondarySendingOptions = SendingOptions.None;

                                        }
                                        else
                                        {
                                            RulesSending = false;
                                            SideNoteText = "";
                                            SendCCSideNote = false;
                                            SendBCCSideNote = false;
                                            RulesSendingOptions = SendingOptions.None;
                                            SecondarySendingOptions = SendingOptions.None;
                                        }
                                    }
                                    else
                                    {
                                        RulesSending = false;
                                        SideNoteText = "";
                                        SendCCSideNote = false;
                                        SendBCCSideNote = false;
                                        RulesSendingOptions = SendingOptions.None;
                                        SecondarySendingOptions = SendingOptions.None;
                                    }
                                }
                            }

                            //me let's do some logging here.
                            LanmeLioRecommendsLoggingInfo loggingInfo = Connect.Globals.LanmeLioRecommendsLoggingInfo;
                            // Logging counts the outcome against the rule in
                            // AdvancedSendRuleResult: under taken when returnValue is true after
                            // the dialog, and under declined otherwise, which includes a disabled
                            // recommendation.
                            NormalSends loggingNormalSummary = loggingInfo.NormalSummary;
                            List<RecommendsRuleResult> ruleResults = null;
                            if (returnValue)
                            {
                                ruleResults = loggingNormalSummary.RuleTaken;
                            }
                            else
                            {
                                ruleResults = loggingNormalSummary.RuleDeclined;
                            }
                            if (AdvancedSendRuleResult != null)
                            {
                                RuleHandler ruleHandler = LanmeLioRecommendsLogging.MakeRuleHandlerFromRuleResult(AdvancedSendRuleResult);
                                if (ruleHandler != null)
                                {
                                    string actionMade = LanmeLioRecommendsLogging.MakeActionStringFromRuleHandler(ruleHandler);
                                    if (!String.IsNullOrEmpty(actionMade))
                                    {
                                        // Counters change only when the action string is already
                                        // in the chosen list and the increment reports a change.
                                        // An unknown action leaves all totals as they were, and
                                        // nothing is saved.
                                        int foundListItem = LanmeLioRecommendsLogging.FindNormalSendRuleInList(ruleResults, actionMade);
                                        if (foundListItem >= 0)
                                        {
                                            bool changed = LanmeLioRecommendsLogging.IncrementNormalSendRuleInList(ref ruleResults, foundListItem);
                                            if (changed)
                                            {
                                                if (!returnValue)
                                                {
                                                    loggingNormalSummary.RuleDeclinedTotal += 1;
                                                    loggingNormalSummary.RuleDeclined = ruleResults;
                                                }
                                                else
                                                {
                                                    loggingNormalSummary.RuleTakenTotal += 1;
                                                    loggingNormalSummary.RuleTaken = ruleResults;
                                                }
                                                // TotalNormal rises by one for every logged dialog
                                                // outcome, whether taken or declined.
                                                loggingNormalSummary.TotalNormal += 1;
                                                loggingInfo.NormalSummary = loggingNormalSummary;
                                                GranularRuleResults granRules = loggingInfo.RulePermanentDecline; //default when user selects Don't remind again
                                                // Granular counts go to permanent decline when the
                                                // disable option was chosen, taking precedence over
                                                // taken or declined; otherwise they go to prompt
                                                // taken or prompt declined.
                                                if (!disableRecommendation)
                                                {
                                                    if (returnValue)
                                                    {
                                                        granRules = loggingInfo.RulePromptTaken;
                                                    }
                                                    else
                                                    {
                                                        granRules = loggingInfo.RulePromptDeclined;
                                                    }
                                                }
                                                List<GranularData> rules = granRules.RulesList;
                                                int foundGranRuleInList = LanmeLioRecommendsLogging.FindGranularRuleInList(rules, ruleHandler.Name);
                                                // The granular list is matched by the rule handler's
                                                // Name, not by the action string. A missing name
                                                // skips only the granular count, and the summary
                                                // counts are still saved.
                                                if (foundGranRuleInList >= 0)
                                                {
                                                    changed = LanmeLioRecommendsLogging.IncrementGranularRuleInList(ref rules, foundGranRuleInList);
                                                    if (changed)
                                                    {
                                                        granRules.Total += 1;
                                                        if (disableRecommendation)
                                                        {
                                                            loggingInfo.RulePermanentDecline = granRules;
                                                        }
                                                        else
                                                        {
                                                            if (!returnValue)
                                                            {
                                                                loggingInfo.RulePromptDeclined = granRules;
                                                            }
                                                            else
                                                            {
                                                                loggingInfo.RulePromptTaken = granRules;
                                                            }
                                                        }
                                                    }
                                                }
                                                // The updated objects are assigned back into
                                                // loggingInfo and then into
                                                // Connect.Globals.LanmeLioRecommendsLoggingInfo
                                                // before SaveLanmeLioRecommendsFile runs.
                                                Connect.Globals.LanmeLioRecommendsLoggingInfo = loggingInfo;
                                                LanmeLioRecommendsLogging.SaveLanmeLioRecommendsFile();
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // No rule was recorded, for example when a recommended eSign
                                // applied but its method setting matched none of the options, so
                                // only this log line is written.
                                Logger.LogInfo(eLogLevel.Info, "AdvancedSendRuleResult is null");
                            }
                        }
                    }
                    else if (!isPrompt && triggerRecommendation && returnValue)
                    {
                        //let's log an automatic forced send
                        LanmeLioRecommendsLoggingInfo loggingInfo = Connect.Globals.LanmeLioRecommendsLoggingInfo;
                        // A Require prompt without a forced send-by option skips the dialog and
                        // counts the send under RuleAuto, with the same find, increment and save
                        // steps as the dialog branch. When a send-by rule set isPrompt, neither
                        // branch runs and nothing is logged.
                        NormalSends loggingNormalSummary = loggingInfo.NormalSummary;
                        List<RecommendsRuleResult> ruleResults = loggingNormalSummary.RuleAuto;
                        if (AdvancedSendRuleResult != null)
                        {
                            RuleHandler ruleHandler = LanmeLioRecommendsLogging.MakeRuleHandlerFromRuleResult(AdvancedSendRuleResult);
                            if (ruleHandler != null)
                            {
                                string actionMade = LanmeLioRecommendsLogging.MakeActionStringFromRuleHandler(ruleHandler);
                                if (!String.IsNullOrEmpty(actionMade))
                                {
                                    int foundListItem = LanmeLioRecommendsLogging.FindNormalSendRuleInList(ruleResults, actionMade);
                                    if (foundListItem >= 0)
                                    {
                                        bool changed = LanmeLioRecommendsLogging.IncrementNormalSendRuleInList(ref ruleResults, foundListItem);
                                        if (changed)
                                        {
                                            loggingNormalSummary.RuleAutoTotal += 1;
                                            loggingNormalSummary.RuleAuto = ruleResults;
                                            loggingNormalSummary.TotalNormal += 1;
                                            loggingInfo.NormalSummary = loggingNormalSummary;

                                            // The granular RuleAuto list is updated only when the
                                            // handler's Name is found and the increment reports a
                                            // change.
                                            GranularRuleResults granRules = loggingInfo.RuleAuto;
                                            List<GranularData> rules = granRules.RulesList;
                                            int foundGranRuleInList = LanmeLioRecommendsLogging.FindGranularRuleInList(rules, ruleHandler.Name);
                                            if (foundGranRuleInList >= 0)
                                            {
                                                changed = LanmeLioRecommendsLogging.IncrementGranularRuleInList(ref rules, foundGranRuleInList);
                                                if (changed)
                                                {
                                                    granRules.Total += 1;
                                                    loggingInfo.RuleAuto = granRules;
                                                }
                                            }
                                            Connect.Globals.LanmeLioRecommendsLoggingInfo = loggingInfo;
                                            LanmeLioRecommendsLogging.SaveLanmeLioRecommendsFile();
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            Logger.LogInfo(eLogLevel.Info, "AdvancedSendRuleResult is null");
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Any exception resets the sending and side-note members and reports Cancel with
                // false, whichever phase or logging step failed.
                Logger.LogException(ex, ex.Message);
                returnValue = false;
                RulesSending = false;
                dialogResult = DialogResult.Cancel;
                SideNoteText = "";
                SendToSideNote = false;
                SendCCSideNote = false;
                SendBCCSideNote = false;
                RulesSendingOptions = SendingOptions.None;
                SecondarySendingOptions = SendingOptions.None;
            }
            return returnValue;
        }

        /// <summary>
        /// simple test for existence of a PDF attachment,
        /// also returns the size of the pdf att for the rdocs recommendation
        /// </summary>
        private bool HasOKPDFAttachment(out int attSize)
        {
            // attSize stays 0 and the result false when no PDF is found or an error occurs.
            attSize = 0;
            bool returnValue = false;
            // This uses the Outlook object model's _mail rather than Redemption. Its attachments
            // are read before the try, so a failure there reaches the caller.
            Microsoft.Office.Interop.Outlook.Attachments atts = _mail.Attachments;
            Microsoft.Office.Interop.Outlook.Attachment att = null;
            try
            {
                int iAtts = atts.Count;
                if (iAtts > 0)
                {
                    // Walking from the last index downward means the size reported is that of the
                    // last PDF in the collection. Example: PDFs at indexes 1 and 3 report the size
                    // of index 3.
                    for (int i = iAtts; i > 0; i--)
                    {
                        att = atts[i];
                        // The extension of either the display name or the file name, lowered, must
                        // equal the PDF resource string, and Path.GetExtension includes the dot. A
                        // null display name makes ToLower throw, and the catch then leaves false
                        // with size 0.
                        if (Path.GetExtension(att.DisplayName).ToLower() == Properties.Resources.PDF ||
                            Path.GetExtension(att.FileName).ToLower() == Properties.Resources.PDF)
                        {
                            attSize = att.Size;
                            returnValue = true;
                            break;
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
                att = null;
                atts = null;
            }
            return returnValue;
        }
        #endregion

        #region | REGDATA |
        /// <summary>
        /// removing the duplicate attachment, whether registration or proof,
        /// based on the predetermined type we started with
        /// </summary>
        /// <param name="rdoAtts"></param>
        private void RemoveDupeAtts(ref RDOAttachments rdoAtts, string toRemove)
        {
            RDOAttachment rdoAddedAtt = null;
            try
            {
                // Deletes every matching attachment, not just one. An attachment matches when its
                // display-name or file-name extension, lowered, equals toRemove lowered, so
                // toRemove must include the leading dot that Path.GetExtension returns.
                int iAtts = rdoAtts.Count;
                if (iAtts > 0)
                {
                    // A null toRemove throws here and is only logged. A null name later stops the
                    // scan, and the deletions already made are kept.
                    string typeCompare = toRemove.ToLower();
                    // Iterating downward keeps the indexes valid across Delete, because removing
                    // item i only moves items that were already checked. Example: with three items
                    // of which 1 and 3 match, index 3 is deleted, 2 is kept, then 1 is deleted.
                    for (int i = iAtts; i > 0; i--)
                    {
                        rdoAddedAtt = rdoAtts[i];
                        if (Path.GetExtension(rdoAddedAtt.DisplayName).ToLower() == typeCompare ||
                            Path.GetExtension(rdoAddedAtt.FileName).ToLower() == typeCompare)
                        {
                            rdoAddedAtt.Delete();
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
                rdoAddedAtt = null;
            }
        }
        /// <summary>
        /// Removes every attachment whose whole display name or file name equals the
        /// RegistrationDataAttachmentFile resource, ignoring case, using the same downward walk as
        /// RemoveDupeAtts.
        /// </summary>
        private void RemoveRegDataTxtAttachment(ref RDOAttachments rdoAtts)
        {
            RDOAttachment rdoAddedAtt = null;
            try
            {
                int iAtts = rdoAtts.Count;
                if (iAtts > 0)
                {
                    string typeCompare = MinoZo.Properties.Resources.RegistrationDataAttachmentFile.ToLower();
                    for (int i = iAtts; i > 0; i--)
                    {
                        rdoAddedAtt = rdoAtts[i];
                        // The full name is compared here, not its extension. A null DisplayName
                        // throws, and the scan ends through the catch, keeping the deletions
                        // already made.
                        if (rdoAddedAtt.DisplayName.ToLower() == typeCompare || rdoAddedAtt.FileName.ToLower() == typeCompare)
                        {
                            rdoAddedAtt.Delete();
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
                rdoAddedAtt = null;
            }
        }
        #endregion

        /// <summary>
        /// Builds a criterion matching other items whose property 0x0E1D001F equals this mail's,
        /// fills the shared search data and passes both to Connect.Globals.StartParentSearch.
        /// Nothing is started when the property is empty or no scope path is found.
        /// </summary>
        private void SetupSearchForParentItem()
        {
            try
            {
                string inboxFolderPath = "";

                Microsoft.Office.Interop.Outlook.Folder eventFolder = null;
                Microsoft.Office.Interop.Outlook.PropertyAccessor mailPropertyAccessor = _mail.PropertyAccessor;
                // The value is read through _mail's PropertyAccessor, while the identifying data
                // further down comes from this.MailItem.
                string normalizedSubject = mailPropertyAccessor.GetProperty("http://schemas.microsoft.com/mapi/proptag/0x0E1D001F");
                if (!string.IsNullOrEmpty(normalizedSubject))
                {
                    // The scope is the parent of the default Inbox folder, with its FolderPath
                    // wrapped in single quotes. Example: a parent path \\Store becomes '\\Store'.
                    eventFolder = Connect.Globals.OlNameSpace.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderInbox) as Microsoft.Office.Interop.Outlook.Folder;
                    if (eventFolder != null)
                    {
                        // Parent is read through dynamic and assigned back to the Folder variable.
                        // The path is used only when that result is non-null and its FolderPath is
                        // non-empty.
                        dynamic parentFolder = eventFolder.Parent;
                        eventFolder = parentFolder;
                        if (eventFolder != null && !String.IsNullOrEmpty(eventFolder.FolderPath))
                            inboxFolderPath = "'" + eventFolder.FolderPath + "'";
                    }
                }
                // The local references are dropped once the scope is known; later steps use only
                // inboxFolderPath and normalizedSubject.
                eventFolder = null;
                mailPropertyAccessor = null;

                if (!string.IsNullOrEmpty(inboxFolderPath))
                {
                    Microsoft.Office.Interop.Outlook.Recipients mailRecips = this.MailItem.Recipients;
                    // Only the recipient count is kept for the search data; the collection
                    // reference is dropped right away.
                    int recCount = mailRecips.Count;
                    mailRecips = null;

                    string CI = this.MailItem.ConversationIndex;
                    // The conversation index loses its last 10 characters when it is longer than
                    // 10. Example: a 54-character value becomes 44 characters, while a value of 10
                    // or fewer characters is kept whole. A null value throws on Length and is only
                    // logged.
                    if (CI.Length > 10)
                        CI = CI.Substring(0, CI.Length - 10);

                    // The criterion compares the same property on other items with the value read
                    // from this mail. Single quotes in that value are doubled, so the quoted
                    // value stays intact in the criterion text.
                    string criteria = "http://schemas.microsoft.com/mapi/proptag/0x0E1D001F = '" + normalizedSubject.Replace("'", "''") + "'";

                    // sop is taken from Connect.Globals.SearchProps and filled with this item's
                    // entry ID, key, subject, trimmed conversation index and recipient count. It
                    // is passed to StartParentSearch with the scope, the criterion, the key string
                    // and the fixed argument true.
                    SearchObjectProperties sop = Connect.Globals.SearchProps;
                    sop.ID = this.MailItem.EntryID;
                    sop.Key = this.Key.ToString();
                    sop.Subject = this.MailItem.Subject;
                    sop.CI = CI;
                    sop.RecipientCount = recCount;
                    Connect.Globals.StartParentSearch(inboxFolderPath, criteria, true, this.Key.ToString(), sop);
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, and the caller gets no signal that the search was not
                // set up.
                Logger.LogException(ex, ex.Message);
            }
        }
    }
}
