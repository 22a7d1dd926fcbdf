/*
 * Turns the message in the current inspector into a registered, unmarked, encrypted, sealed,
 * e-signed or large-mail send. DoSendRegistered saves and re-opens the draft and runs body,
 * subject and recipient checks. It splits the recipients into internal and external lists and
 * picks a SendingOptions value from settings, rules, dialogs or an external caller's
 * SendRegisteredOptions. It then copies the message into the hidden Drafts items, attaches a
 * registration data file and sometimes a file made from an EML copy, and sends a new Outbox copy,
 * or hands the message to a LargeMailSendHandler. When the main try ends false, its finally block
 * removes the added user property, temporary files and half-built items.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Redemption;

namespace MinoZo
{
   
    internal partial class BaseInspectorHandler
    {
        /// <summary>
        /// Returns true after the Outbox copy has been sent, or when only the separate internal
        /// copy had to go out. It returns false on failed checks, cancelled dialogs and caught
        /// exceptions, and also after a large-mail hand-off, which ends with returnValue set to
        /// false even when the handler started. The final value is copied into _deleteAfterClose.
        /// The early returns inside the try block leave that field unchanged, because they exit
        /// before the last assignment is reached.
        /// </summary>
        protected bool DoSendRegistered()
        {
            // Set for the whole call and cleared when the call ends. Other handlers can read it
            // to tell that a registered send is under way.
            Connect.Globals.InSendRegistered = true;
            // Starts true. Failed checks, cancelled dialogs and caught exceptions switch it to
            // false, and several branches do that without returning, so later steps test it before
            // doing more work. The cleanup in the finally block and the _deleteAfterClose
            // assignment at the end both read it.
            bool returnValue = true;
            // Filled from AddPribeDexSentMailUserProp below and later used as the base name of the
            // temporary EML file. When it comes back empty, the subject passed through
            // Utilities.MakeLegalFileName is used in its place.
            string newMailEntryID = "";
            // Temporary file paths for the registration data, the EML copy, the sealed copy and
            // the encrypted copy. They start empty and are filled only on the branches that create
            // those files, so the failure cleanup checks File.Exists before deleting each one.
            string regdataFilePath = "";
            string emlFilePath = "";
            string sealedFilePath = "";
            string encryptedFilePath = "";
            // Holds newMail's subject with the client reference code appended, when one is added.
            // The Sent Items copy is later given the same subject.
            string clientCodeSubject = "";

            // The COM references are declared here rather than where they are used, so that the
            // finally block can release them whichever way the try block is left, including
            // through the early returns from the first checks.
            Microsoft.Office.Interop.Outlook.Recipients toList = null;
            Microsoft.Office.Interop.Outlook.Attachments OLAttachments = null;
            Redemption.RDOAttachments OSAttachments = null;
            Redemption.RDOAttachment attachment = null;
            Redemption.RDOAttachments finalAttachments = null;
            Redemption.RDOAttachment finalAttachment = null;
            Redemption.RDORecipients toRecips = null;
            Redemption.RDOMail addNote = null;
            Redemption.RDOMail newMail = null;
            Redemption.RDOMail copyMail = null;
            Redemption.RDOMail internalMail = null;
            Redemption.RDOFolder draftsFolder = null;
            Redemption.RDOItems draftsFolderItems = null;
            Redemption.RDOFolder sentMailFolder = null;
            Redemption.RDOItems outboxItems = null;
            Redemption.RDOItems sentMailFolderItems = null;
            Redemption.RDOFolder outboxFolder = null;
            Redemption.RDOMail mailForOutbox = null;
            Redemption.RDOUserProperties userProperties = null;
            Redemption.RDOUserProperty userProperty = null;

            // Reset for this call. Branches below set it true after the method has shown its own
            // warning or after the user declined a size prompt.
            _noCancelDialog = false;
            // Set when the large-mail size prompt has been shown, so that the later 25 MB
            // body-and-attachments test does not open a second size dialog for the same send.
            bool sizeWarningShown = false;
            // Filled by OfficePDFAttachmentsCount only for sends without
            // ExternalSendOptionsCallMade, and only when the Drafts folder is available. When
            // eSignOffNeedsAttachment is on, the e-sign branches treat a value of 0 as having
            // nothing to sign and stop the send.
            int officePDFAttachmentsCount = 0;

            // Set once the separate internal copy has been sent. It decides whether the external
            // lists are stored as user properties on the Sent Items copy. It also decides whether
            // a send whose registered copy was skipped still ends as a success in the final else
            // branch.
            bool internalMailSent = false;

            // When there is no current message, nothing is attempted. The else branch at the end
            // logs MailIsNull and returns false, and the cleanup in the finally block below does
            // not run, because that block belongs to this if.
            if (_mail != null)
            {
                // The finally block attached to this try runs on every exit from it, including the
                // early returns from the checks below. It clears Connect.Globals.InSendRegistered
                // and releases the COM references.
                try
                {
                    // Saving first gives the draft an EntryID, which the re-fetch below and the
                    // later Redemption lookups need. An exception in this block is tolerated as
                    // long as _mail and its EntryID survive it.
                    try
                    {
                        //item.ConversationIndex and EntryID may not be set now, so we might have to save and retry
                        _mail.Save();
                        // The EntryID read here identifies the stored draft. It is read again
                        // after the possible second Save, and the later value is the one used for
                        // the re-fetch.
                        _mailEntryID = _mail.EntryID;

                        // A second Save is made when the first left no EntryID or when the item
                        // still reports unsaved changes. There is no third attempt.
                        if ((String.IsNullOrEmpty(_mailEntryID)) || (!_mail.Saved))
                        {
                            _mail.Save(); //try again
                        }
                        _mailEntryID = _mail.EntryID;

                        //this fixes GMAIL-Outlook weird behavior where _mail ends up being a duplicate of the original and left in the 
                        //ExchangeMailbox default folder, rather than the actual object the user typed in
                        //It also fixes GMAIL-Outlook Imap weird behavior where if you select the email address from Outlook contacts list,
                        //it leaves the _mail reference to be a duplicate and breaks this addin.
                        if (!Connect.Globals.IsGOOG)
                        {
                            // The re-fetch runs only when Connect.Globals.IsGOOG is false. In that
                            // case the old reference is released first, and _mail is replaced by
                            // the item that GetItemFromID returns for the saved EntryID. When
                            // IsGOOG is true, _mail keeps the reference that was just saved.
                            Utilities.DisposeCOMObject(_mail);
                            _mail = null;
                            _mail = ((Microsoft.Office.Interop.Outlook._NameSpace)Connect.Globals.OlNameSpace).GetItemFromID(_mailEntryID, Type.Missing);
                        }
                        // A null or empty body is replaced by a single space, so that the
                        // Body.IndexOf call in the attachment check below has a string to search.
                        if (String.IsNullOrEmpty(_mail.Body)) { _mail.Body = " "; }
                    }
                    catch (System.Exception ex)
                    {
                        // The exception stops the send only when it leaves _mail null or
                        // _mailEntryID empty; otherwise the method goes on with whatever _mail now
                        // holds. _mail is null here when GetItemFromID threw after the old
                        // reference had already been released and cleared.
                        Logger.LogException(ex, "ex44: " + ex.Message);
                        if ((_mail == null) || (String.IsNullOrEmpty(_mailEntryID)))
                        {//something wrong
                            returnValue = false;
                            // The ErrorMessage of SendRegisteredReturn is filled only for
                            // external-API and advanced sends. Interactive sends get only the log
                            // entry.
                            if (String.IsNullOrEmpty(_mailEntryID)) //the physical EntryID is null, so the item is not on the Outlook store
                            {
                                Logger.LogInfo(eLogLevel.Warning, "item.EntryID == null, item not added to the Outlook store");
                                if ((ExternalSendOptionsCallMade) || (AdvancedSending))
                                {
                                    this.SendRegisteredReturn.ErrorMessage = "item.EntryID == null, item not added to the Outlook store";
                                }
                            }
                            // Returning here still runs the finally block. It sees returnValue
                            // false and calls RemovePribeDexSentMailUserProp before any property
                            // was added; exceptions from that call are swallowed there.
                            return returnValue;
                        }
                    }

                    // The Purview label scan runs only when the feature is both enabled and
                    // required. Its result becomes returnValue directly. A body that passes keeps
                    // the send going with true; a body without labels shows PurviewLabelWarning
                    // and returns false.
                    if ((MinoZoSettingsProvider.PurviewEnabled) && (MinoZoSettingsProvider.PurviewRequired))
                    {
                        returnValue = Utilities.FindPurviewLabelsInMailBody(_mail.Body);
                        if (!returnValue)
                        {
                            PurviewLabelWarning purviewWarning = new PurviewLabelWarning();
                            purviewWarning.ShowDialog();
                            return returnValue;
                        }
                    }

                    // Warns about a forgotten attachment when the body mentions one. The search is
                    // a case-insensitive substring match, so "Attachment", "attachments" or
                    // "ATTACHMENT" each trigger it. It fires only when the message has no
                    // attachments. Example: a body saying "see the attachment" with zero
                    // attachments opens the dialog; the same body with one file passes silently.
                    if (MinoZoSettingsProvider.ShowAttachmentWarning)
                    {
                        int indx = _mail.Body.IndexOf("attachment", StringComparison.CurrentCultureIgnoreCase);
                        if (indx >= 0)
                        {
                            OLAttachments = _mail.Attachments;
                            if (OLAttachments.Count == 0)
                            {
                                // BlankSubject is reused with the forgot-to-attach text. Its
                                // second argument is true here and false for the blank-subject
                                // prompt below.
                                BlankSubject blankSubjectForm = new BlankSubject(Properties.Resources.ForgotToAttachFile, true);
                                DialogResult blankSubjectResult = blankSubjectForm.ShowDialog();
                                // Ticking the box in the dialog turns the warning off for this and
                                // later sends. The setting is saved only when it changes to off.
                                MinoZoSettingsProvider.ShowAttachmentWarning = !blankSubjectForm.DoNotShowAgain;
                                if (!MinoZoSettingsProvider.ShowAttachmentWarning)
                                { MinoZoSettingsProvider.Save(); } //don't remember to save it until it is actually changed
                                // Only Cancel stops the send. OK, or closing with any other
                                // result, continues with returnValue still true.
                                if (blankSubjectResult == DialogResult.Cancel)
                                {
                                    returnValue = false;
                                }
                            }
                            OLAttachments = null;
                            // The early return happens only after the dialog was cancelled; the
                            // finally block then runs the failure cleanup.
                            if (!returnValue)
                            {
                                return returnValue;
                            }
                        }
                    }
                    // A blank subject is challenged only on a new conversation. A message that
                    // already has a ConversationIndex, such as a reply, skips the prompt even when
                    // its subject is empty.
                    if ((String.IsNullOrEmpty(_mail.ConversationIndex)) && (String.IsNullOrEmpty(_mail.Subject)))
                    {
                        BlankSubject blankSubjectForm = new BlankSubject(Properties.Resources.LabelBlankSubject, false);
                        DialogResult blankSubjectResult = blankSubjectForm.ShowDialog();
                        if (blankSubjectResult == DialogResult.OK)
                        {
                            // OK appends a space, so the subject is no longer empty. A null
                            // subject becomes " " because string concatenation treats null as
                            // empty. Any other dialog result sets returnValue false and returns.
                            _mail.Subject = _mail.Subject + " ";
                        }
                        else
                        {
                            returnValue = false;
                            return returnValue;
                        }
                    }

                    // Adds a user property to the draft and returns an identifier. An empty result
                    // is only logged and the send continues. When the method ends false, the
                    // finally block calls RemovePribeDexSentMailUserProp to take the property off
                    // again.
                    newMailEntryID = AddPribeDexSentMailUserProp();
                    if (String.IsNullOrEmpty(newMailEntryID))
                    {
                        Logger.LogInfo(eLogLevel.Error, Properties.Resources.ItemGuidNull);
                    }
                    //Make sure we have recipients and that they resolve
                    //------------------------------------------------------------------------------------------------
                    toList = _mail.Recipients;
                    // ResolveAll is called before counting. More than 100 recipients marks the
                    // list invalid; exactly 100 passes, because the test is strictly greater. A
                    // null Recipients collection is logged and also marks the list invalid.
                    if (toList != null)
                    {
                        toList.ResolveAll();
                        if (toList.Count > 100)
                        {//this blows up processing in Outlook, so don't allow more than 100 ever
                            _invalidRecips = true;
                        }
                        else
                        {_invalidRecips = false;}
                    }
                    else
                    {
                        Logger.LogInfo(eLogLevel.Error, String.Format(Properties.Resources.RecipsListEmpty, Properties.Resources.olRecips, _mail.Subject));
                        _invalidRecips = true;
                    }

                    // ValidateRecips runs only when the count check passed, because && stops at
                    // the first false operand. Failing either check sends control to the final
                    // else, which explains the problem in a dialog or in the log.
                    if ((!_invalidRecips) && (ValidateRecips(toList)))
                    {
                        // Exceptions from the whole registered-send body land in the catch further
                        // down. That catch logs the subject and sets returnValue false.
                        try
                        {
                            // The six lists are filled by ExtractRecipsString. The three internal
                            // lists go to ReplaceRecips for newMail, the processed copy that goes
                            // to the Outbox. The three external lists go to ReplaceInternalRecips
                            // for internalMail, the plain copy sent from Drafts.
                            string toInternal = "";
                            string ccInternal = "";
                            string bccInternal = "";
                            string toExternal = "";
                            string ccExternal = "";
                            string bccExternal = "";

                            // Saving before re-opening writes the resolved recipients and any
                            // subject change to the store, so the Redemption message opened by
                            // EntryID sees them. _mail is then released and opened again from the
                            // same EntryID, so that both objects refer to the stored item.
                            _mail.Save();
                            _mailEntryID = _mail.EntryID;
                            Utilities.DisposeCOMObject(_mail);
                            _mail = null;
                            // copyMail is the Redemption view of the message. Recipients,
                            // attachments and the message class are read from it. The internal
                            // copy, newMail and the Sent Items copies start as copies of it. _mail
                            // is still used for the size, the body format and the Outlook-side
                            // properties.
                            copyMail = ((Redemption.IRDOSession)Connect.Globals.RDOSession).GetMessageFromID(_mailEntryID, _missing, _missing);
                            _mail = ((Microsoft.Office.Interop.Outlook._NameSpace)Connect.Globals.OlNameSpace).GetItemFromID(_mailEntryID, _missing);

                            // A null copyMail means the Redemption session did not return the
                            // saved item. The else branch near the end logs OriginalMailNull and
                            // fails the send.
                            if (copyMail != null)
                            {

                                // EncryptProtect chosen by the rules is downgraded to Encrypt when
                                // _mail.Size exceeds 7,864,320 bytes (7.5 × 1,048,576). Example: a
                                // 5,000,000-byte message keeps EncryptProtect, while an
                                // 8,388,608-byte one is switched to Encrypt before any option code
                                // reads RulesSendingOptions.
                                if (RulesSendingOptions == SendingOptions.EncryptProtect)
                                {//iniitalize this too for the rules case
                                    if (_mail.Size > 7864320)
                                    { RulesSendingOptions = SendingOptions.Encrypt; }  //SecureFull needs to be set properly
                                }

                                // useLargeMail decides whether the message goes to the large-mail
                                // branch instead of the Outbox. largerThanMax records whether the
                                // attachments exceed the size limit; it is read again after the
                                // option dialogs.
                                bool useLargeMail = false;
                                bool largerThanMax = false;
                                // The size logic runs for rules sends and for interactive sends.
                                // API and advanced sends that are not rules-driven take the else
                                // branch, so their useLargeMail and largerThanMax both stay false.
                                if ((RulesSending) || ((!ExternalSendOptionsCallMade) && (!AdvancedSending)))
                                {

                                    // Sums the Redemption attachment sizes into an int. The loop
                                    // uses 1-based indices because Redemption collections start at
                                    // 1.
                                    int totalAttachmentSize = 0;
                                    finalAttachments = copyMail.Attachments;
                                    if (finalAttachments.Count > 0)
                                    {
                                        for (int ix = 1; ix <= finalAttachments.Count; ix++)
                                        {
                                            finalAttachment = finalAttachments[ix];
                                            totalAttachmentSize += finalAttachment.Size;
                                            finalAttachment = null;
                                        }
                                    }
                                    finalAttachments = null;
                                    //check large mail
                                    if (MinoZoSettingsProvider.LargeMailAutosendDefault)
                                    {
                                        // The setting must stay below 2048 for this product to fit
                                        // in an int.
                                        int largeMailSizeinBytes = MinoZoSettingsProvider.LargeMailAutosendSize * 1048576; //MB
                                        // A setting of 0 gives 0 bytes. The test is then skipped
                                        // and largerThanMax stays false, so the autosend limit has
                                        // no effect.
                                        if (largeMailSizeinBytes > 0)
                                        {
                                            // The comparison is strictly greater: with a 10 MB
                                            // setting, attachments totalling exactly 10,485,760
                                            // bytes leave largerThanMax false.
                                            largerThanMax = totalAttachmentSize > largeMailSizeinBytes;
                                        }
                                    }
                                    else
                                    {
                                        double maxSize = 26214400;
                                        largerThanMax = Convert.ToDouble(totalAttachmentSize) > maxSize;
                                    }
                                    // Large mail is chosen without asking only when the autosend
                                    // default is on and the limit was exceeded. An oversized
                                    // message with the default off falls through to the prompt
                                    // below instead.
                                    useLargeMail = MinoZoSettingsProvider.LargeMailAutosendDefault && largerThanMax;
 
                                    //if we are in large mail already, then don't prompt
                                    if(MinoZoSettingsProvider.BrandPulldownEnabled)
                                    {
                                        useLargeMail = false; //no need to prompt if we are already in Large Mail
                                    }
                                    else if ((largerThanMax) && (!useLargeMail))
                                    {//prompt user
                                        // Only an oversized message reaches this prompt. Yes
                                        // switches to large mail. Any other answer sets
                                        // returnValue false and _noCancelDialog true, but the
                                        // method does not return here, so the following checks run
                                        // with returnValue already false.
                                        FileShareWarningForm warning = new FileShareWarningForm(Properties.Resources.MessageSizeWarningHTML2, Properties.Resources.MessageSizeWarningCaption, Properties.Resources.MessageSizeWarningInfoURL);
                                        // The prompt is modal over the inspector window _win and
                                        // is disposed as soon as its answer has been read.
                                        DialogResult result = warning.ShowDialog(_win);
                                        warning.Dispose();
                                        warning = null;

                                        sizeWarningShown = true;
                                        if (result == DialogResult.Yes)
                                        {
                                            useLargeMail = true;
                                        }
                                        else
                                        {
                                            _noCancelDialog = true;
                                            returnValue = false;
                                        }
                                    }
                                    // The global flag records that large mail is needed only when
                                    // the message qualifies and LargeMailAutosendEnabled is also
                                    // on.
                                    Connect.Globals.LargeMailSendNeeded = useLargeMail && MinoZoSettingsProvider.LargeMailAutosendEnabled;
                                }
                                else
                                {
                                    useLargeMail = false; //no use in autosending
                                    Connect.Globals.LargeMailSendNeeded = false; //hack to allow sending if user has turned off large mail functionality temporarily
                                }
                                //do a smaller size test
                                int bodyAndSmallAttachmentsSize = _mail.Size;
                                // The second test compares _mail.Size, which covers the body and
                                // its attachments, against 26,214,400 bytes. It is skipped when
                                // useLargeMail is true.
                                double maxHTMLBodySize = 26214400; //25MB
                                if (Convert.ToDouble(bodyAndSmallAttachmentsSize) > maxHTMLBodySize && (!useLargeMail))
                                {
                                    // The warning appears only if the size prompt was not shown.
                                    // When it was shown, the user must have declined it, because
                                    // accepting sets useLargeMail and skips this test; returnValue
                                    // is therefore already false in that case.
                                    if (!sizeWarningShown)
                                    {
                                        PKIWarningForm attachSizeWarning = new PKIWarningForm(Properties.Resources.MessageSizeWarningHTML, Properties.Resources.MessageSizeWarningCaption, Properties.Resources.MessageSizeWarningInfoURL);
                                        attachSizeWarning.ShowDialog(_win);
                                        attachSizeWarning.Dispose();
                                        attachSizeWarning = null;
                                        _noCancelDialog = true;
                                        returnValue = false;
                                    }
                                    if ((ExternalSendOptionsCallMade) || (AdvancedSending))
                                    {
                                        this.SendRegisteredReturn.ErrorMessage = Properties.Resources.MessageSizeTooLarge;
                                    }
                                }
                                else if (copyMail.MessageClass.StartsWith(Properties.Resources.MessageClassSMIME, StringComparison.CurrentCultureIgnoreCase))
                                {//check the message class
                                    // Messages whose class starts with the S/MIME class resource,
                                    // compared case-insensitively, are refused with a
                                    // compatibility warning. The size test comes first in this
                                    // chain, so an oversized S/MIME message gets only the size
                                    // warning.
                                    PKIWarningForm pkiWarning = new PKIWarningForm(Properties.Resources.PKIHTMLWarning, Properties.Resources.WarningPKICompatibility, Properties.Resources.PKIWarningInfoURL);
                                    pkiWarning.ShowDialog(_win);
                                    pkiWarning.Dispose();
                                    pkiWarning = null;

                                    _noCancelDialog = true;
                                    returnValue = false;
                                    if ((ExternalSendOptionsCallMade) || (AdvancedSending))
                                    {
                                        this.SendRegisteredReturn.ErrorMessage = Properties.Resources.NoSMIME;
                                    }
                                }
                                else
                                {
                                    // Chooses how recipients are split. Interactive and rules
                                    // sends with either non-register option get both internal and
                                    // external lists. A Send-button send with SendButtonSeal
                                    // splits using SendButtonSealDomains. The remaining cases,
                                    // including API and advanced sends, use the overload that
                                    // fills only the internal lists.
                                    toRecips = copyMail.Recipients;
                                    if ((RulesSending) || ((!ExternalSendOptionsCallMade) && (!AdvancedSending)))
                                    {
                                        if ((MinoZoSettingsProvider.NonRegisterInternal) || (MinoZoSettingsProvider.NonRegisterInternalExtended))
                                        {
                                            // This overload fills the internal and the external
                                            // To, Cc and Bcc strings.
                                            ExtractRecipsString(toRecips, out toInternal, out ccInternal,
                                                out bccInternal, out toExternal, out ccExternal,
                                                out bccExternal);
                                        }
                                        else if ((_sendButtonClicked) && (MinoZoSettingsProvider.SendButtonSeal))
                                        {
                                            // The Send-button overload also receives
                                            // SendButtonSealDomains.
                                            ExtractRecipsString(toRecips, MinoZoSettingsProvider.SendButtonSealDomains, out toInternal, out ccInternal,
                                                out bccInternal, out toExternal, out ccExternal,
                                                out bccExternal);
                                        }
                                        else
                                        {
                                            // Three-list overload: only the internal strings are
                                            // filled, so the external strings stay empty and
                                            // hasExternalRecipients stays false.
                                            ExtractRecipsString(toRecips, out toInternal, out ccInternal, out bccInternal);
                                        }
                                    }
                                    else
                                    {
                                        // API and advanced sends that are not rules-driven are not
                                        // split; their external strings stay empty.
                                        ExtractRecipsString(toRecips, out toInternal, out ccInternal, out bccInternal);
                                    }
                                    // True when any of the internal To, Cc or Bcc strings is
                                    // non-empty.
                                    bool hasInternalRecipients = ((!(String.IsNullOrEmpty(toInternal))) || (!(String.IsNullOrEmpty(ccInternal))) || (!(String.IsNullOrEmpty(bccInternal))));
                                    bool hasExternalRecipients = false;
                                    // External recipients are counted only for non-API sends with
                                    // the non-register options, or for Send-button sends with
                                    // internal sealing. In every other case
                                    // hasExternalRecipients stays false, even if the external
                                    // strings are set.
                                    if (!ExternalSendOptionsCallMade)
                                    {
                                        if ((MinoZoSettingsProvider.NonRegisterInternal) || (MinoZoSettingsProvider.NonRegisterInternalExtended) || ((_sendButtonClicked) && (MinoZoSettingsProvider.SendButtonSealInternal)))
                                        {
                                            hasExternalRecipients = ((!(String.IsNullOrEmpty(toExternal))) || (!(String.IsNullOrEmpty(ccExternal))) || (!(String.IsNullOrEmpty(bccExternal))));
                                        }
                                    }

                                    // Despite its name, this is true when either group has an
                                    // address. It is false only when no internal list has one and
                                    // external recipients are not counted, which leads to the
                                    // AllExtractedRecipientListsAreEmpty failure.
                                    bool hasBothInternalAndExternalRecipients = (hasInternalRecipients || hasExternalRecipients);
                                    if (hasBothInternalAndExternalRecipients)
                                    {
                                        // Both the Drafts folder and its hidden items collection
                                        // are needed. newMail is created in the hidden items,
                                        // while the internal copy is created in the normal Items.
                                        // A null at either level fails the send with its own
                                        // message in the else branches near the end.
                                        draftsFolder = Connect.Globals.DraftsFolder;
                                        if (draftsFolder != null)
                                        {
                                            // HiddenItems, not Items: newMail is created among the
                                            // folder's hidden items.
                                            draftsFolderItems = draftsFolder.HiddenItems;

                                            if (draftsFolderItems != null)
                                            {
                                                //check for HTML format type. If the body format is not HTML or default, then convert Draft to HTML when saving
                                                if ((_mail.BodyFormat == OlBodyFormat.olFormatHTML) || (_mail.BodyFormat == OlBodyFormat.olFormatUnspecified))
                                                {
                                                    // copyMail is switched to HTML when the Outlook body
                                                    // is HTML or has no format set. Plain text and other
                                                    // formats are left as they are.
                                                    RDOUtils.ForceHTMLFormat(ref copyMail);
                                                }

                                                // These values are gathered for SendOptionsFull and
                                                // the header builder. The three type flags come from
                                                // file extensions: origAttachmentsIncludedPDF from
                                                // the Word resources, origAttachmentsIncludedExcel
                                                // from the Excel resources and
                                                // origAttachmentsIncludedPPT from the PPT resources.
                                                int attachmentCount = 0;
                                                bool hasInternalTo = !(String.IsNullOrEmpty(toInternal));
                                                bool hasInternalCc = !(String.IsNullOrEmpty(ccInternal));
                                                bool hasInternalBcc = !(String.IsNullOrEmpty(bccInternal));
                                                bool origAttachmentsIncludedPDF = false;
                                                bool origAttachmentsIncludedExcel = false;
                                                bool origAttachmentsIncludedPPT = false;
                                                OSAttachments = copyMail.Attachments; //count the attachments properly for counting MIME encoded text files included in HTML body
                                                // The file names collected here are passed to
                                                // SendOptionsFull.
                                                System.Collections.Generic.List<string> origAttachmentNames = new System.Collections.Generic.List<string>();
                                                if ((OSAttachments != null) && (OSAttachments.Count > 0))
                                                {//good, we have attachments to count and later to send when opening Register dialog.
                                                    // The count used by the e-sign checks is taken only
                                                    // for non-API sends; API sends leave it at 0.
                                                    if ((!ExternalSendOptionsCallMade))
                                                    {
                                                        officePDFAttachmentsCount = OfficePDFAttachmentsCount(OSAttachments);
                                                    }
                                                    attachmentCount = OSAttachments.Count;
                                                    // Attachments with an empty FileName are left out of
                                                    // the name list and the type flags. The type flags
                                                    // are set only for non-API sends.
                                                    for (int ix = 1; ix <= attachmentCount; ix++)
                                                    {
                                                        // attachment is reused on each pass; the last one is
                                                        // released in the finally block.
                                                        attachment = OSAttachments[ix];
                                                        if (!(String.IsNullOrEmpty(attachment.FileName)))
                                                        {
                                                            origAttachmentNames.Add(attachment.FileName);
                                                            if (!ExternalSendOptionsCallMade)
                                                            {
                                                                // Path.GetExtension keeps the leading dot and
                                                                // returns an empty string for a name without one;
                                                                // "report.DOCX" gives ".DOCX". The comparisons
                                                                // ignore case.
                                                                string extension = Path.GetExtension(attachment.FileName);
                                                                if (!(String.IsNullOrEmpty(extension)))
                                                                {
                                                                    if ((extension.Equals(Properties.Resources.WordDocExtension, StringComparison.CurrentCultureIgnoreCase)) || (extension.Equals(Properties.Resources.WordDocxExtension, StringComparison.CurrentCultureIgnoreCase)))
                                                                    { origAttachmentsIncludedPDF = true; }
                                                                    if ((extension.Equals(Properties.Resources.ExcelSheetExtension, StringComparison.CurrentCultureIgnoreCase)) || (extension.Equals(Properties.Resources.ExcelXSheetExtension, StringComparison.CurrentCultureIgnoreCase)))
                                                                    { origAttachmentsIncludedExcel = true; }
                                                                    if ((extension.Equals(Properties.Resources.PPTDocExtension, StringComparison.CurrentCultureIgnoreCase)) || (extension.Equals(Properties.Resources.PPTXDocExtension, StringComparison.CurrentCultureIgnoreCase)))
                                                                    { origAttachmentsIncludedPPT = true; }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                // The loop count is replaced by the count of
                                                // non-embedded attachments. This is the value shown
                                                // in SendOptionsFull and tested by the zip headers
                                                // later.
                                                attachmentCount = RDOUtils.NonEmbeddedAttachmentsCount(OSAttachments); //count the attachments properly for counting MIME encoded text files included in HTML body
                                                // Starts as OK, so that option paths which show no
                                                // dialog, such as SendRegisteredOnlyDefault or the
                                                // external-API branch, still continue to the send. A
                                                // cancelled dialog turns it into another value,
                                                // which stops the send further down.
                                                DialogResult result = DialogResult.OK;
                                                SendOptionsFull sendOptionsForm = null;
                                                StringBuilder xPostRegistrationHeader = null;
                                                // Registered is the fallback option. Paths that set
                                                // nothing keep it, such as a cancelled SecureFull
                                                // dialog or an API call marked without encryption or
                                                // e-sign.
                                                SendingOptions mailSendingOption = SendingOptions.Registered;
                                                string encryptionPassword = "";
                                                SendSecureOnlyGetPassword passwordForm = null;
                                                SecureFull secureFullForm = null;
                                                SendOptionsRegisteredSecureOnly registeredSecureOnlyForm = null;
                                                MarkedUnmarkedSecure markedUnmarkedForm = null;
                                                StringBuilder xRDocsSecurityHeaders = null;
                                                // Interactive and rules sends choose their option
                                                // here. The settings are tested in a fixed order,
                                                // and the first whose conditions hold wins:
                                                // MarkedUnmarkedSecure, the Send-button seal,
                                                // SendRegisteredOnlyDefault, SecureFull,
                                                // SendSecureOnly, e-sign only, RegisteredSecureOnly,
                                                // and finally the full options dialog. With no
                                                // internal recipients none of them runs and result
                                                // stays OK.
                                                if ((!ExternalSendOptionsCallMade))
                                                {//the auto secur registered SendMail method has no access to file paths
                                                    //so it should never need these features
                                                    if ((hasInternalRecipients))
                                                    {
                                                        // Marked/unmarked dialog path. It takes precedence
                                                        // over every later option setting.
                                                        if (MinoZoSettingsProvider.MarkedUnmarkedSecureEnabled)
                                                        {
                                                            // A RulesSendingOptions value of None means the rules
                                                            // did not change the option, so the dialog opens as
                                                            // not secure.
                                                            bool isSecure = RulesSendingOptions != SendingOptions.None; //unchanged by the Rules from the user
                                                            // Only Encrypt, Encrypt_MessageLevel,
                                                            // Encrypt_Transmission, Registered and Unmarked are
                                                            // passed to the dialog as its default. Any other
                                                            // rules option, such as EncryptProtect or an e-sign
                                                            // option, falls back to Registered.
                                                            SendingOptions defaultSendOptionUsed = SendingOptions.Registered;
                                                            if (RulesSendingOptions == SendingOptions.Encrypt || RulesSendingOptions == SendingOptions.Encrypt_MessageLevel || RulesSendingOptions == SendingOptions.Encrypt_Transmission || RulesSendingOptions == SendingOptions.Registered || RulesSendingOptions == SendingOptions.Unmarked)
                                                            {
                                                                defaultSendOptionUsed = RulesSendingOptions;
                                                            }
                                                            // isSecure and the chosen default preset the dialog;
                                                            // the dialog's answer replaces both.
                                                            markedUnmarkedForm = new MarkedUnmarkedSecure(defaultSendOptionUsed, isSecure);
                                                            result = markedUnmarkedForm.ShowDialog(_win);
                                                            // On OK the chosen password and option are kept. The
                                                            // password is stored in Connect.Globals only with
                                                            // RememberPassword and a non-empty value. Both
                                                            // auto-password defaults are then cleared in memory,
                                                            // not saved here, so code later in this call that
                                                            // reads them sees them off.
                                                            if (result == DialogResult.OK)
                                                            {
                                                                encryptionPassword = markedUnmarkedForm.Password;
                                                                if (MinoZoSettingsProvider.RememberPassword && !string.IsNullOrEmpty(encryptionPassword))
                                                                {//if store encryption password, just store it
                                                                    Connect.Globals.Password = encryptionPassword;
                                                                }
                                                                mailSendingOption = markedUnmarkedForm.SendOptionSelected;


                                                                MinoZoSettingsProvider.AutoPasswordDefault = false;
                                                                MinoZoSettingsProvider.SystemGeneratedPasswordDefault = false;
                                                            }
                                                            else
                                                            {
                                                                // Cancelling clears the password and sets the option
                                                                // to None. result is no longer OK, so no copy is
                                                                // built; no internal mail was sent either, so the
                                                                // method ends false.
                                                                encryptionPassword = "";
                                                                mailSendingOption = SendingOptions.None;
                                                            }
                                                        }
                                                        else if ((MinoZoSettingsProvider.SendButtonSeal) && (_sendButtonClicked) && (!(AdvancedSending)))
                                                        {//pop up pricing dialog, if needed
                                                            // The Send-button seal path shows the pricing dialog
                                                            // only when ShowPricingInformationDialog is on;
                                                            // otherwise result stays OK. SendButtonSealBanner
                                                            // picks Registered, otherwise Unmarked. A cancelled
                                                            // pricing dialog leaves the option Registered but
                                                            // stops the send through result.
                                                            if (MinoZoSettingsProvider.ShowPricingInformationDialog)
                                                            {
                                                                LanmeLioCost pricingDialog = new LanmeLioCost();
                                                                result = pricingDialog.ShowDialog(_win);
                                                            }
                                                            if (result == DialogResult.OK)
                                                            {
                                                                if (MinoZoSettingsProvider.SendButtonSealBanner)
                                                                {//use default from normal registration when Registered is default
                                                                    mailSendingOption = SendingOptions.Registered;
                                                                }
                                                                else
                                                                { mailSendingOption = SendingOptions.Unmarked; }
                                                            }
                                                        }
                                                        else if (MinoZoSettingsProvider.SendRegisteredOnlyDefault)
                                                        {//send registered default
                                                            // No dialog on this path: Unmarked when
                                                            // UnmarkedPreselectDefault is on, otherwise
                                                            // Registered, and result stays OK.
                                                            if (MinoZoSettingsProvider.UnmarkedPreselectDefault)
                                                            {
                                                                mailSendingOption = SendingOptions.Unmarked;
                                                            }
                                                            else
                                                            {
                                                                mailSendingOption = SendingOptions.Registered;
                                                            }
                                                        }
                                                        else if (MinoZoSettingsProvider.SecureFullEnabled && !(AdvancedSending))
                                                        {//fullsecure
                                                            // On OK, SecureFull supplies its own password and
                                                            // the option becomes Encrypt. On cancel the password
                                                            // is cleared, the option stays Registered, and
                                                            // result stops the send.
                                                            secureFullForm = new SecureFull();

                                                            result = secureFullForm.ShowDialog(_win);
                                                            if (result == DialogResult.OK)
                                                            {
                                                                encryptionPassword = secureFullForm.Password;

                                                                mailSendingOption = SendingOptions.Encrypt; //doesn't matter for IMAP or GMAIL on Outlook 2007/2010 (32bit) so just pick a default for now
                                                            }
                                                            else
                                                            {
                                                                encryptionPassword = "";
                                                            }
                                                        }
                                                        else if (MinoZoSettingsProvider.SendSecureOnlyDefault && !(AdvancedSending))
                                                        {//send secure only
                                                            // With a system-generated password no dialog
                                                            // appears. A random password is made, the option is
                                                            // Encrypt, and the session receive option is set
                                                            // from SecurMailAdvancedTLSDefault: on gives
                                                            // Encrypt_Transmission, off gives
                                                            // Encrypt_Message_Level.
                                                            if (MinoZoSettingsProvider.SystemGeneratedPasswordDefault)
                                                            {
                                                                // GetRandomPassword supplies the password; unlike
                                                                // the dialog branch below, nothing is stored in
                                                                // Connect.Globals.Password on this branch.
                                                                mailSendingOption = SendingOptions.Encrypt;
                                                                encryptionPassword = Utilities.GetRandomPassword();
                                                                if (MinoZoSettingsProvider.SecurMailAdvancedTLSDefault)
                                                                { //return tls value
                                                                    Connect.Globals.EncryptionReceiveOptions = EncryptReceiveOptions.Encrypt_Transmission;
                                                                }
                                                                else
                                                                {
                                                                    Connect.Globals.EncryptionReceiveOptions = EncryptReceiveOptions.Encrypt_Message_Level;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // SendSecureOnlyGetPassword receives _id. On OK it
                                                                // supplies the option and the password, and a
                                                                // non-empty password is kept in Connect.Globals. On
                                                                // cancel the option stays Registered and result
                                                                // stops the send.
                                                                passwordForm = new SendSecureOnlyGetPassword(_id);

                                                                result = passwordForm.ShowDialog(_win);
                                                                if (result == DialogResult.OK)
                                                                {
                                                                    mailSendingOption = passwordForm.SendOptionSelected;
                                                                    encryptionPassword = passwordForm.Password;
                                                                    if (!string.IsNullOrEmpty(encryptionPassword))
                                                                    { Connect.Globals.Password = encryptionPassword; }
                                                                }
                                                            }
                                                        }
                                                        else if (MinoZoSettingsProvider.eSignOffOnlyEnabled && !(String.IsNullOrEmpty(MinoZoSettingsProvider.eSignOffOnlyService)))
                                                        {
                                                            // The service name is matched case-insensitively
                                                            // against three resources; an unknown name leaves
                                                            // the option Registered. When
                                                            // eSignOffNeedsAttachment is on,
                                                            // officePDFAttachmentsCount must be above 0: a count
                                                            // of 0 shows EsignoffNeedsAttachment and fails the
                                                            // send. With the setting off, the count is not
                                                            // checked.
                                                            if (((MinoZoSettingsProvider.eSignOffNeedsAttachment) && (officePDFAttachmentsCount > 0))
                                                                || (!MinoZoSettingsProvider.eSignOffNeedsAttachment))
                                                            {
                                                                if (MinoZoSettingsProvider.eSignOffOnlyService.Equals(Properties.Resources.ServiceHandSign, StringComparison.CurrentCultureIgnoreCase))
                                                                {
                                                                    mailSendingOption = SendingOptions.Esign_Hand;
                                                                }
                                                                else if (MinoZoSettingsProvider.eSignOffOnlyService.Equals(Properties.Resources.ServiceEmailSign, StringComparison.CurrentCultureIgnoreCase))
                                                                {
                                                                    mailSendingOption = SendingOptions.Esign_Email;
                                                                }
                                                                else if (MinoZoSettingsProvider.eSignOffOnlyService.Equals(Properties.Resources.ServiceTagSign, StringComparison.CurrentCultureIgnoreCase))
                                                                {
                                                                    mailSendingOption = SendingOptions.Esign_Tags;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                MessageBox.Show(_win, Properties.Resources.EsignoffNeedsAttachment, Properties.Resources.MinoZo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                                result = DialogResult.Cancel;
                                                                _noCancelDialog = true;
                                                                returnValue = false;
                                                            }
                                                        }
                                                        else if ((MinoZoSettingsProvider.SendRegisteredSecureOnlyDefault) && !(AdvancedSending))
                                                        {
                                                            // RegisteredSecureOnly dialog path; the form is
                                                            // disposed with the others after the send.
                                                            registeredSecureOnlyForm = new SendOptionsRegisteredSecureOnly();
                                                            result = registeredSecureOnlyForm.ShowDialog(_win);

                                                            // The option is read from the form even if it was
                                                            // cancelled; the cancelled result still stops the
                                                            // send. For Encrypt, the password is kept globally
                                                            // unless passwords are system-generated.
                                                            mailSendingOption = registeredSecureOnlyForm.SendOptionSelected;
                                                            if (mailSendingOption == SendingOptions.Encrypt)
                                                            {
                                                                encryptionPassword = registeredSecureOnlyForm.Password;
                                                                if ((!MinoZoSettingsProvider.SystemGeneratedPasswordDefault) && (!string.IsNullOrEmpty(encryptionPassword)))
                                                                { Connect.Globals.Password = encryptionPassword; }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            //pricing dialog, requested in options
                                                                if (MinoZoSettingsProvider.ShowPricingInformationDialog && !(AdvancedSending))
                                                                {
                                                                    LanmeLioCost pricingDialog = new LanmeLioCost();
                                                                    result = pricingDialog.ShowDialog(_win);
                                                                }
                                                                // SendOptionsFull is shown only when the pricing
                                                                // dialog was not shown or returned OK, and never for
                                                                // an advanced send. An advanced send shows neither
                                                                // dialog, keeps result OK and takes its option from
                                                                // RulesSendingOptions below.
                                                                if (result == DialogResult.OK && (!(AdvancedSending)))
                                                                {
                                                                    // toList.Count is the Outlook recipient count,
                                                                    // attachmentCount the non-embedded count, and
                                                                    // bodyAndSmallAttachmentsSize the _mail.Size taken
                                                                    // earlier. copyMail is handed to the form as well.
                                                                    sendOptionsForm = new SendOptionsFull(toList.Count, hasInternalTo, hasInternalCc, hasInternalBcc, origAttachmentsIncludedPDF, origAttachmentsIncludedExcel, origAttachmentsIncludedPPT, attachmentCount, _id, bodyAndSmallAttachmentsSize, origAttachmentNames, copyMail);
                                                                    result = sendOptionsForm.ShowDialog(_win);
                                                                }
                                                            if (result == DialogResult.OK)
                                                            {
                                                                // Advanced and rules sends take the option from
                                                                // RulesSendingOptions and the password from
                                                                // Connect.Globals.Password. This holds even for a
                                                                // rules send that is not advanced and has just seen
                                                                // SendOptionsFull; that form's option and password
                                                                // are then not used here.
                                                                if ((AdvancedSending) || (RulesSending))
                                                                {
                                                                    // The session receive option comes from
                                                                    // ReceiveOption when it is set. Otherwise
                                                                    // SecurMailAdvancedTLSDefault decides: on gives
                                                                    // Encrypt_Transmission, off gives
                                                                    // Encrypt_Message_Level.
                                                                    mailSendingOption = RulesSendingOptions;
                                                                    encryptionPassword = Connect.Globals.Password;
                                                                    //set the session variables, for normal/rules sending only
                                                                    if (ReceiveOption != EncryptReceiveOptions.None)
                                                                    {
                                                                        Connect.Globals.EncryptionReceiveOptions = ReceiveOption; //from advanced sending, when Advanced Sending is false, it is set in the "else" block below
                                                                    }
                                                                    else if (MinoZoSettingsProvider.SecurMailAdvancedTLSDefault)
                                                                    { //return tls value
                                                                        Connect.Globals.EncryptionReceiveOptions = EncryptReceiveOptions.Encrypt_Transmission;
                                                                    }
                                                                    else
                                                                    {
                                                                        Connect.Globals.EncryptionReceiveOptions = EncryptReceiveOptions.Encrypt_Message_Level;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // From the full dialog, its option, password and
                                                                    // receive option replace the defaults. ReceiveOption
                                                                    // is updated as well as the session value.
                                                                    mailSendingOption = sendOptionsForm.SendOptionSelected;
                                                                    encryptionPassword = sendOptionsForm.Password;

                                                                    ReceiveOption = sendOptionsForm.EncryptReceiveOptions;
                                                                    Connect.Globals.EncryptionReceiveOptions = ReceiveOption;

                                                                    //allow MinoZoSettings so it will persist each time you send a registered message. Allows default by MinoZoSettings
                                                                    if (!sendOptionsForm.SystemGeneratedPassword && ((MinoZoSettingsProvider.EncryptionPasswordRetention) && (!string.IsNullOrEmpty(encryptionPassword))))
                                                                    {
                                                                        // A typed password, not a system-generated one, is
                                                                        // kept for later sends only with
                                                                        // EncryptionPasswordRetention. It goes into
                                                                        // Connect.Globals and, after Crypto.RSAEncrypt, into
                                                                        // SecurMailCustomPassword, and the settings are
                                                                        // saved.
                                                                        Connect.Globals.Password = encryptionPassword;
                                                                        Crypto csp = new Crypto();
                                                                        MinoZoSettingsProvider.SecurMailCustomPassword = csp.RSAEncrypt(Connect.Globals.Password);
                                                                        MinoZoSettingsProvider.Save();
                                                                    }
                                                                    // A non-empty client reference code becomes the
                                                                    // default for the next send and is saved at once.
                                                                    if (!(String.IsNullOrEmpty(sendOptionsForm.ClientReferenceCode)))
                                                                    {
                                                                        MinoZoSettingsProvider.ClientCodeDefault = sendOptionsForm.ClientReferenceCode;
                                                                        MinoZoSettingsProvider.Save();
                                                                    }

                                                                    //cancel the whole sending thing if they need the attachments. Hits this for first mail send
                                                                    if (((mailSendingOption == SendingOptions.Esign_Email) || (mailSendingOption == SendingOptions.Esign_Hand) || (mailSendingOption == SendingOptions.Esign_Tags)) &&
                                                                        ((MinoZoSettingsProvider.eSignOffNeedsAttachment) && (officePDFAttachmentsCount == 0)))
                                                                    {
                                                                        // Choosing an e-sign option in the dialog while
                                                                        // eSignOffNeedsAttachment is on and
                                                                        // officePDFAttachmentsCount is 0 shows the same
                                                                        // warning as the e-sign-only path and stops the
                                                                        // send.
                                                                        MessageBox.Show(_win, Properties.Resources.EsignoffNeedsAttachment, Properties.Resources.MinoZo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                                        result = DialogResult.Cancel;
                                                                        _noCancelDialog = true;
                                                                        returnValue = false;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {//do the external caller setup, which is much simpler
                                                    // API sends map SendRegisteredOptions directly, with
                                                    // no dialog. Marked and encrypted gives Encrypt with
                                                    // the API password; marked with ESign gives
                                                    // Esign_Hand; marked with neither keeps Registered;
                                                    // unmarked gives Unmarked with no password. Without
                                                    // internal recipients nothing is set and the option
                                                    // stays Registered.
                                                    if (hasInternalRecipients)
                                                    {
                                                        if (this.SendRegisteredOptions.SendMarked)
                                                        {//registered, check other options
                                                            if (this.SendRegisteredOptions.Encrypted)
                                                            {
                                                                mailSendingOption = SendingOptions.Encrypt;
                                                                encryptionPassword = this.SendRegisteredOptions.APIEncryptionSettings.Password;
                                                                if (!string.IsNullOrEmpty(encryptionPassword))
                                                                {
                                                                    Connect.Globals.Password = encryptionPassword;
                                                                }
                                                            }
                                                            else if (this.SendRegisteredOptions.ESign)
                                                            {
                                                                mailSendingOption = SendingOptions.Esign_Hand; //cannot differentiate between hand and email from the API
                                                            }
                                                        }
                                                        else
                                                        {
                                                            encryptionPassword = "";
                                                            mailSendingOption = SendingOptions.Unmarked;
                                                        }
                                                    }
                                                }

                                                // Holds the answer from
                                                // LargeMailInternalMailWarningForm; Yes is the
                                                // default when that form is not shown. Cancel stops
                                                // the whole send, Ignore folds the external lists
                                                // into the internal ones, and OK makes the internal
                                                // copy below go out without attachments.
                                                DialogResult moreToDoResult = DialogResult.Yes;
                                                if ((RulesSending) || ((!ExternalSendOptionsCallMade) && (!AdvancedSending)))
                                                {
                                                    // Ticking large mail in SendOptionsFull with at
                                                    // least one file chosen also switches to the
                                                    // large-mail branch.
                                                    if ((sendOptionsForm != null) && (result == DialogResult.OK) && (sendOptionsForm.LargeMail) && (sendOptionsForm.LargeMailFiles.Count > 0))
                                                    { useLargeMail = true; }

                                                    //this is not in extended mode, and we do have our own large files
                                                    if (useLargeMail)
                                                    {
                                                        // The warning appears when large mail is in use and
                                                        // counted external recipients exist under one of the
                                                        // three settings.
                                                        if (((MinoZoSettingsProvider.NonRegisterInternal) && (hasExternalRecipients)) ||
                                                            ((MinoZoSettingsProvider.SendButtonSealInternal) && (hasExternalRecipients)) ||
                                                            ((MinoZoSettingsProvider.NonRegisterInternalExtended) && (hasExternalRecipients)))
                                                        {//dialog
                                                            // The form's Result property, not the ShowDialog
                                                            // return value, is read as the answer.
                                                            LargeMailInternalMailWarningForm lmWarningForm = new LargeMailInternalMailWarningForm();
                                                            lmWarningForm.ShowDialog(_win);
                                                            moreToDoResult = lmWarningForm.Result;
                                                            lmWarningForm.Dispose();
                                                            lmWarningForm = null;

                                                            // Cancel marks result Cancel. Neither the internal
                                                            // copy nor the main send happens, and the final else
                                                            // ends the method false with _invalidRecips cleared.
                                                            if (moreToDoResult == DialogResult.Cancel)
                                                            {
                                                                hasBothInternalAndExternalRecipients = false;
                                                                result = DialogResult.Cancel;
                                                            }
                                                            else if (moreToDoResult == DialogResult.Ignore)
                                                            {
                                                                // Ignore merges the external lists into new internal
                                                                // lists. Outside extended mode, the merged lists
                                                                // replace the internal ones and the external ones
                                                                // are cleared, so the internal copy below is then
                                                                // sent only when BccSender is on. In extended mode
                                                                // the merge result is discarded and the lists stay
                                                                // as they were.
                                                                string newInternalToRecips;
                                                                string newInternalCcRecips;
                                                                string newInternalBccRecips;
                                                                MergeInternalAndExternalRecipsStrings(toInternal, ccInternal, bccInternal,
                                                                                                        toExternal, ccExternal, bccExternal,
                                                                                                        out newInternalToRecips, out newInternalCcRecips, out newInternalBccRecips);
                                                                if (!(MinoZoSettingsProvider.NonRegisterInternalExtended))
                                                                {
                                                                    toInternal = newInternalToRecips;
                                                                    ccInternal = newInternalCcRecips;
                                                                    bccInternal = newInternalBccRecips;

                                                                    //clear the original external recipients
                                                                    toExternal = "";
                                                                    ccExternal = "";
                                                                    bccExternal = "";
                                                                    hasExternalRecipients = false;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                //if you have selected large mail, size warnings are not an issue, as the file is not actually going to be sent
                                                if ((RulesSending) || ((!ExternalSendOptionsCallMade) && (!AdvancedSending)))
                                                {
                                                    // Reached after the dialogs when SendOptionsFull
                                                    // returned OK without large mail, the attachments
                                                    // exceed the limit and large mail is enabled.
                                                    // useLargeMail was already set at the size check
                                                    // whenever LargeMailAutosendDefault and
                                                    // largerThanMax both held. The autosend branch here
                                                    // is therefore reached only when
                                                    // BrandPulldownEnabled cleared it.
                                                    if (((result == DialogResult.OK) && (!(useLargeMail)) && ((sendOptionsForm != null) && (!(sendOptionsForm.LargeMail)))) && (largerThanMax && (MinoZoSettingsProvider.LargeMailEnabled)))
                                                    {//don't do the warning dialog, since we just did one, and we don't need it anyway
                                                        if (MinoZoSettingsProvider.LargeMailAutosendDefault)
                                                        {//if we have decided to send it, then send it
                                                            useLargeMail = true; //no warning anymore, since we have the default set to send it

                                                        }
                                                        else
                                                        {
                                                            // Without autosend, the size warning cancels the
                                                            // send. _noCancelDialog and returnValue change, and
                                                            // result becomes Cancel, so both send branches are
                                                            // skipped.
                                                            PKIWarningForm attachSizeWarning = new PKIWarningForm(Properties.Resources.MessageSizeWarningHTML, Properties.Resources.MessageSizeWarningCaption, Properties.Resources.MessageSizeWarningInfoURL);
                                                            attachSizeWarning.ShowDialog(_win);
                                                            attachSizeWarning.Dispose();
                                                            attachSizeWarning = null;
                                                            _noCancelDialog = true;
                                                            returnValue = false;
                                                            result = DialogResult.Cancel;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    if (largerThanMax)
                                                    {
                                                        PKIWarningForm attachSizeWarning = new PKIWarningForm(Properties.Resources.MessageSizeWarningHTML, Properties.Resources.MessageSizeWarningCaption, Properties.Resources.MessageSizeWarningInfoURL);
                                                        attachSizeWarning.Dispose();
                                                        attachSizeWarning = null;
                                                        _noCancelDialog = true;
                                                        returnValue = false;
                                                        result = DialogResult.Cancel;
                                                        this.SendRegisteredReturn.ErrorMessage = Properties.Resources.MessageSizeTooLarge;
                                                    }
                                                }

                                                if ((RulesSending) || ((!ExternalSendOptionsCallMade) && (!AdvancedSending)))
                                                {
                                                    if (result == DialogResult.OK)
                                                    {
                                                        // A separate plain copy is sent from Drafts when
                                                        // BccSender is on. It is also sent when counted
                                                        // external recipients exist under
                                                        // NonRegisterInternal, under
                                                        // NonRegisterInternalExtended, or under
                                                        // SendButtonSealInternal on a Send-button send. It
                                                        // is built only after the dialogs returned OK.
                                                        if ((MinoZoSettingsProvider.BccSender) || ((MinoZoSettingsProvider.NonRegisterInternal) && (hasExternalRecipients)) || ((MinoZoSettingsProvider.NonRegisterInternalExtended) && (hasExternalRecipients)) || ((MinoZoSettingsProvider.SendButtonSealInternal) && (hasExternalRecipients) && (_sendButtonClicked)))
                                                        {
                                                            // The internal copy is created in the normal Drafts
                                                            // Items, not in the hidden items used for newMail.
                                                            // The local draftsItems reference serves only to add
                                                            // it.
                                                            Redemption.RDOItems draftsItems = draftsFolder.Items;
                                                            internalMail = draftsItems.Add();
                                                            draftsItems = null;

                                                            if (internalMail != null)
                                                            {
                                                                // The internal copy starts as a full copy of
                                                                // copyMail before its recipients are replaced.
                                                                copyMail.CopyTo(internalMail);

                                                                // ReplaceInternalRecips is given the external lists.
                                                                // If it fails, the copy is soft-deleted and result
                                                                // and moreToDoResult both become Cancel. The main
                                                                // send is then skipped and the method ends false
                                                                // with _invalidRecips cleared.
                                                                if (ReplaceInternalRecips(ref internalMail, toExternal, ccExternal, bccExternal))
                                                                {
                                                                    //do the header stuff
                                                                    string routingText = "";
                                                                    string subjectHeader = "";
                                                                    // routingText and subjectHeader are chosen by mode.
                                                                    // Extended mode fills both only with
                                                                    // NonRegisterInternalHeaders. NonRegisterInternal
                                                                    // fills routingText only with
                                                                    // NonRegisterInternalExtendedHeaders, using the
                                                                    // securely-sent text when logos are hidden and
                                                                    // SecureFull is on. SendButtonSealInternal and
                                                                    // BccSender each set one fixed text.
                                                                    if (MinoZoSettingsProvider.NonRegisterInternalExtended)
                                                                    {
                                                                        if (MinoZoSettingsProvider.NonRegisterInternalHeaders)
                                                                        {
                                                                            routingText = Properties.Resources.MessageSentInternally; //- message sent internally
                                                                            subjectHeader = Properties.Resources.MessageSentRegistered; //- message registered
                                                                        }
                                                                    }
                                                                    else if (MinoZoSettingsProvider.NonRegisterInternal)
                                                                    {
                                                                        if (MinoZoSettingsProvider.NonRegisterInternalExtendedHeaders)
                                                                        {
                                                                            if ((!MinoZoSettingsProvider.ShowMinoZoLogoOnForms) && (MinoZoSettingsProvider.SecureFullEnabled))
                                                                            {
                                                                                routingText = Properties.Resources.MessageSentSecurely; //- message sent securely since Secure and Register both are off, and you are using logo free mode
                                                                            }
                                                                            else
                                                                            {
                                                                                routingText = Properties.Resources.MessageSentRegistered; //- message sent registered
                                                                            }
                                                                        }
                                                                    }
                                                                    else if (MinoZoSettingsProvider.SendButtonSealInternal)
                                                                    {
                                                                        routingText = Properties.Resources.MessageSentSealed; //- message sent sealed
                                                                    }
                                                                    else if (MinoZoSettingsProvider.BccSender)
                                                                    {
                                                                        routingText = Properties.Resources.MessageSentRegistered; //- message sent registered
                                                                    }
                                                                    // Lists the internal To and Cc recipients for the
                                                                    // note inserted into the internal copy; Bcc is left
                                                                    // out. Newlines become the HTML newline resource:
                                                                    // "a@x" + Environment.NewLine + "b@x" becomes "a@x",
                                                                    // the HTML newline, then "b@x".
                                                                    string toListString = "";
                                                                    if (!string.IsNullOrEmpty(toInternal))
                                                                    {
                                                                        toListString = (Properties.Resources.ToList + toInternal.Replace(Environment.NewLine, Properties.Resources.HTMLNewline) + Properties.Resources.HTMLNewline);
                                                                    }
                                                                    if (!string.IsNullOrEmpty(ccInternal))
                                                                    {
                                                                        toListString = toListString + (Properties.Resources.CcList + ccInternal.Replace(Environment.NewLine, Properties.Resources.HTMLNewline) + Properties.Resources.HTMLNewline);
                                                                    }
                                                                    // In extended mode the external To and Cc lists are
                                                                    // also listed, in the same format; Bcc is again left
                                                                    // out.
                                                                    string skippedExternalRecipients = "";
                                                                    if (MinoZoSettingsProvider.NonRegisterInternalExtended)
                                                                    {
                                                                        if (!string.IsNullOrEmpty(toExternal))
                                                                        {
                                                                            skippedExternalRecipients = (Properties.Resources.ToList + toExternal.Replace(Environment.NewLine, Properties.Resources.HTMLNewline) + Properties.Resources.HTMLNewline);
                                                                        }
                                                                        if (!string.IsNullOrEmpty(ccExternal))
                                                                        {
                                                                            skippedExternalRecipients = (skippedExternalRecipients + Properties.Resources.CcList + ccExternal.Replace(Environment.NewLine, Properties.Resources.HTMLNewline) + Properties.Resources.HTMLNewline);
                                                                        }
                                                                    }

                                                                    // The note text is built only when the matching
                                                                    // header setting is on:
                                                                    // NonRegisterInternalExtendedHeaders in extended
                                                                    // mode, NonRegisterInternalHeaders otherwise. An
                                                                    // empty result leaves the body untouched.
                                                                    string routingHTMLText = "";
                                                                    if (MinoZoSettingsProvider.NonRegisterInternalExtended)
                                                                    {
                                                                        if (MinoZoSettingsProvider.NonRegisterInternalExtendedHeaders)
                                                                        {
                                                                            // Extended layout: subject header, internal list,
                                                                            // routing text and the skipped external list,
                                                                            // separated by HTML newlines and closed by two more.
                                                                            routingHTMLText = Properties.Resources.HTMLNewline + subjectHeader + Properties.Resources.HTMLNewline + toListString + Properties.Resources.HTMLNewline + routingText + Properties.Resources.HTMLNewline + skippedExternalRecipients + Properties.Resources.HTMLNewline + Properties.Resources.HTMLNewline;
                                                                        }
                                                                    }
                                                                    else if (MinoZoSettingsProvider.NonRegisterInternalHeaders)
                                                                    {
                                                                        // Standard layout: routing text, then the internal
                                                                        // list, closed by two HTML newlines.
                                                                        routingHTMLText = Properties.Resources.HTMLNewline + routingText + Properties.Resources.HTMLNewline + toListString + Properties.Resources.HTMLNewline + Properties.Resources.HTMLNewline;
                                                                    }

                                                                    if (!string.IsNullOrEmpty(routingHTMLText))
                                                                    {
                                                                        //add routing and subject header info
                                                                        string replacementString = "";
                                                                        // InsertStringIntoHTMLBody returns the new body
                                                                        // through its out parameter and reports whether it
                                                                        // found a place to insert. On false the body is not
                                                                        // changed.
                                                                        bool routingReplaced = Utilities.InsertStringIntoHTMLBody(internalMail.HTMLBody, routingHTMLText, out replacementString);
                                                                        if (routingReplaced)
                                                                        { internalMail.HTMLBody = replacementString; }
                                                                    }
                                                                    //otherwise you get double sent items - one from the bcc send, and another copy from
                                                                    //it being preserved in OutBox, even when it wasn't sent
                                                                    if (((hasExternalRecipients) && (hasInternalRecipients)) || MinoZoSettingsProvider.BccSender)
                                                                    {
                                                                        // Set when both recipient groups exist or BccSender
                                                                        // is on. An all-external send without BccSender
                                                                        // leaves DeleteAfterSubmit at its default.
                                                                        internalMail.DeleteAfterSubmit = true;
                                                                    }
                                                                    // OK from the large-mail warning strips the
                                                                    // attachments from the internal copy. Removal runs
                                                                    // from the last index down to 1, because removing an
                                                                    // item shifts the later ones: with three attachments
                                                                    // it removes 3, then 2, then 1.
                                                                    if (moreToDoResult == DialogResult.OK)
                                                                    {//strip attachments
                                                                        OSAttachments = internalMail.Attachments;
                                                                        if (OSAttachments.Count > 0)
                                                                        {
                                                                            int finalAttachmentsCount = OSAttachments.Count;
                                                                            for (int attIndex = finalAttachmentsCount; attIndex >= 1; attIndex--)
                                                                            {
                                                                                OSAttachments.Remove(attIndex);
                                                                            }
                                                                        }
                                                                        OSAttachments = null;
                                                                    }
                                                                    // Once the copy is sent, internalMailSent is set.
                                                                    // When no recipient was internal and moreToDoResult
                                                                    // is still Yes, result becomes Cancel, since nobody
                                                                    // is left for the registered copy. The final else
                                                                    // then reports success because the internal mail
                                                                    // went out.
                                                                    internalMail.Send();
                                                                    internalMailSent = true;
                                                                    if ((moreToDoResult == DialogResult.Yes) && (!(hasInternalRecipients)))
                                                                    {
                                                                        result = DialogResult.Cancel;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    ((Redemption.IRDOMail)internalMail).Delete(Redemption.redDeleteFlags.dfSoftDelete);
                                                                    internalMail = null;
                                                                    internalMailSent = false;
                                                                    result = DialogResult.Cancel;
                                                                    moreToDoResult = DialogResult.Cancel;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                // The normal registered send runs when the dialogs
                                                // returned OK and large mail was not chosen by size
                                                // or in SendOptionsFull. OK with large mail goes to
                                                // the else-if branch further down; any other result
                                                // goes to the final else.
                                                if ((result == DialogResult.OK) && (!(useLargeMail)) && ((sendOptionsForm == null) || (!(sendOptionsForm.LargeMail))))
                                                {
                                                    //need try/catch here to handle COM failure
                                                    try
                                                    {
                                                        //check for embedded images
                                                        FixEmbeddedImages(ref copyMail);

                                                        // Embedded images are fixed on copyMail first, so
                                                        // newMail starts from the adjusted message. newMail
                                                        // is created in the hidden Drafts items and receives
                                                        // the recipients, headers and attachments. It is
                                                        // soft-deleted once its contents have been copied to
                                                        // the Outbox item.
                                                        newMail = draftsFolderItems.Add();
                                                        if (newMail != null)
                                                        {
                                                            copyMail.CopyTo(newMail);
                                                            // RDocs content is stripped when SendOptionsFull
                                                            // enabled RDocs control or, without that form, when
                                                            // the rules chose EncryptProtect.
                                                            bool stripRDocs = false;
                                                            if (sendOptionsForm != null)
                                                            { stripRDocs = sendOptionsForm.RDocsControlEnabled; }
                                                            else if (RulesSendingOptions == SendingOptions.EncryptProtect)
                                                            { stripRDocs = true; }

                                                            // ReplaceRecips is given the internal lists and the
                                                            // strip flag. On success the body is forced to HTML
                                                            // unless _mail is plain text, which also converts
                                                            // formats that the earlier HTML step on copyMail
                                                            // left alone.
                                                            if (ReplaceRecips(ref newMail, toInternal, ccInternal, bccInternal, stripRDocs))
                                                            {
                                                                if (_mail.BodyFormat != OlBodyFormat.olFormatPlain) //this did happen with GMail-Outlook accounts
                                                                { RDOUtils.ForceHTMLFormat(ref newMail); }

                                                                // A null Outbox folder fails the send. The
                                                                // returnValue checks below then skip the signature
                                                                // pad and the later send steps.
                                                                outboxFolder = Connect.Globals.OutboxFolder;
                                                                if (outboxFolder == null)
                                                                {
                                                                    Logger.LogInfo(eLogLevel.Error, Properties.Resources.OutboxIsNull);
                                                                    _invalidRecips = true;
                                                                    returnValue = false;
                                                                    if ((ExternalSendOptionsCallMade) || (AdvancedSending))
                                                                    {
                                                                        this.SendRegisteredReturn.ErrorMessage = Properties.Resources.OutboxIsNull;
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                Logger.LogInfo(eLogLevel.Error, Properties.Resources.ProblemInReplaceRecips);
                                                                _invalidRecips = true;
                                                                returnValue = false;
                                                                if ((ExternalSendOptionsCallMade) || (AdvancedSending))
                                                                {
                                                                    this.SendRegisteredReturn.ErrorMessage = Properties.Resources.ProblemInReplaceRecips;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            Logger.LogInfo(eLogLevel.Error, Properties.Resources.ProcessedMailNull);
                                                            returnValue = false;
                                                            _invalidRecips = true;
                                                            if ((ExternalSendOptionsCallMade) || (AdvancedSending))
                                                            {
                                                                this.SendRegisteredReturn.ErrorMessage = Properties.Resources.ProcessedMailNull;
                                                            }
                                                        }

                                                        // The signature pad image is added only while
                                                        // nothing has failed, and only for non-API sends.
                                                        if (returnValue)
                                                        {
                                                            OSAttachments = newMail.Attachments;

                                                            if (!ExternalSendOptionsCallMade)
                                                            {
                                                                //add the signature pad file
                                                                if (((sendOptionsForm != null) && (sendOptionsForm.UseSignaturePadFile) && (!(sendOptionsForm.RDocsControlEnabled))) || //only add a signature file if we aren't stripping the RDocs off
                                                                    ((sendOptionsForm == null) && (MinoZoSettingsProvider.SignaturePadEnabledDefault) && (MinoZoSettingsProvider.SignaturePadUsePreselectDefault)))
                                                                {
                                                                    // Two ways in: SendOptionsFull asked for the
                                                                    // signature pad with RDocs control off, or there is
                                                                    // no form and both signature pad defaults are on.
                                                                    // The saved image sits under the user's roaming
                                                                    // application data folder, in a folder named by the
                                                                    // MinoZo resource; a missing folder or file skips
                                                                    // the signature silently.
                                                                    string settingsFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Properties.Resources.MinoZo);
                                                                    if (Directory.Exists(settingsFolder))
                                                                    {
                                                                        string savedSignPadFile = Path.Combine(settingsFolder, Properties.Resources.LastSignaturePadImage);
                                                                        if (File.Exists(savedSignPadFile))
                                                                        {
                                                                            // DefaultEmailAddress is preferred; the SafeUser
                                                                            // address is used when it is null or empty.
                                                                            string safeAddressString = "";
                                                                            if (!(String.IsNullOrEmpty(Connect.Globals.DefaultEmailAddress)))
                                                                            { safeAddressString = Connect.Globals.DefaultEmailAddress; }
                                                                            else
                                                                            { safeAddressString = Connect.Globals.SafeUser.Address; }
                                                                            // The third argument is true here and false in the
                                                                            // large-mail branch. The returned path must be
                                                                            // non-empty and exist before it is used.
                                                                            string signatureFileString = SignaturePad.MakeFinalSignatureImageFile(savedSignPadFile, safeAddressString, true);
                                                                            if ((!string.IsNullOrEmpty(signatureFileString)) && (File.Exists(signatureFileString)))
                                                                            {
                                                                                string messageHTMLBody = newMail.HTMLBody; //copying here since it will crash if we try to assign the info directly (Outlook)
                                                                                string newHTMLBody = "";
                                                                                string mimeTag = "";
                                                                                // InsertSignaturePadImageIntoHTML returns the new
                                                                                // body and a MIME tag. The image is attached only
                                                                                // when the body tag was found.
                                                                                bool foundBodyTag = SignaturePad.InsertSignaturePadImageIntoHTML(messageHTMLBody, out newHTMLBody, out mimeTag);
                                                                                if (foundBodyTag)
                                                                                {
                                                                                    attachment = null;
                                                                                    newMail.HTMLBody = newHTMLBody;
                                                                                    // The attachment count is read before the image is
                                                                                    // added, so HidePaperClip is set only on a message
                                                                                    // with no other attachments.
                                                                                    if (OSAttachments.Count == 0) //hide the paper clip, to prevent a cover sheet with just a signature image
                                                                                    { newMail.HidePaperClip = true; }
                                                                                    attachment = OSAttachments.Add(signatureFileString, _missing, _missing, _missing);
                                                                                    if (attachment != null)
                                                                                    {
                                                                                        // The MIME tag and the content ID tie the attachment
                                                                                        // to the image reference inserted into the HTML.
                                                                                        attachment[RDOUtils.PR_ATTACH_MIME_TAG] = Properties.Resources.MIMETag;
                                                                                        attachment[RDOUtils.PR_ATTACH_CONTENT_ID] = mimeTag;
                                                                                        attachment = null;
                                                                                    }

                                                                                }
                                                                                // The generated image file is deleted after use,
                                                                                // whether or not the body tag was found.
                                                                                if (File.Exists(signatureFileString))
                                                                                { File.Delete(signatureFileString); } //shred it if we had to create it again
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    catch (System.Exception ex)
                                                    {
                                                        // An exception while building newMail fails the
                                                        // send. Its message text goes to
                                                        // SendRegisteredReturn for API and advanced sends.
                                                        returnValue = false;
                                                        Logger.LogException(ex, ex.Message);
                                                        if ((ExternalSendOptionsCallMade) || (AdvancedSending))
                                                        {
                                                            this.SendRegisteredReturn.ErrorMessage = ex.Message;
                                                        }
                                                    }

                                                    // The normal send finishes in one of three ways: the
                                                    // SecureFull subject-string path for non-API sends,
                                                    // the API path driven by SendRegisteredOptions, or
                                                    // the standard path that writes the full security
                                                    // headers.
                                                    if (returnValue)
                                                    {//do the system generated password notification subject line and security stuff
                                                        if (
                                                            ((!(ExternalSendOptionsCallMade)) && (MinoZoSettingsProvider.SecureFullEnabled) && (MinoZoSettingsProvider.UseSubjectStrings))
                                                            )
                                                        {
                                                            string encodingSubjectLine = "";
                                                            // The subject prefix is built from one of two format
                                                            // resources. With system-generated passwords the
                                                            // password is cleared before formatting. With
                                                            // AutoPasswordDefault the current password is
                                                            // formatted in. Otherwise the no-send-password
                                                            // template is used.
                                                            if (MinoZoSettingsProvider.SystemGeneratedPasswordDefault)
                                                            {
                                                                encryptionPassword = "";
                                                                encodingSubjectLine = string.Format(Properties.Resources.EncodeSubjectLineStringSendPassword, encryptionPassword);
                                                            }
                                                            else if (MinoZoSettingsProvider.AutoPasswordDefault)
                                                            {
                                                                encodingSubjectLine = string.Format(Properties.Resources.EncodeSubjectLineStringSendPassword, encryptionPassword);
                                                            }
                                                            else
                                                            {
                                                                encodingSubjectLine = string.Format(Properties.Resources.EncodeSubjectLineStringNoSendPassword, encryptionPassword);
                                                            }

                                                            // The prefix goes before the existing subject, with
                                                            // one space between them.
                                                            string newSubject = encodingSubjectLine + " " + newMail.Subject;

                                                            // newMail is copied into a new Outbox item and then
                                                            // soft-deleted. Its HTML body is read before the
                                                            // delete so that it can be put back on the Outbox
                                                            // item just before sending.
                                                            outboxItems = outboxFolder.Items;

                                                            mailForOutbox = outboxItems.Add();

                                                            newMail.Save(); //need to save after changing to HTML form
                                                            newMail.CopyTo(mailForOutbox);

                                                            string moreMailHTML = newMail.HTMLBody;
                                                            // The soft delete removes newMail from the hidden
                                                            // Drafts items once its content is in the Outbox
                                                            // item.
                                                            newMail.Delete(Redemption.redDeleteFlags.dfSoftDelete);

                                                            //make sure it has a ConversationIndex, or Ex2013/2015 may still not send it.
                                                            if (string.IsNullOrEmpty(mailForOutbox.ConversationIndex)) { mailForOutbox.CreateConversationIndex(); }
                                                            // The prefixed subject goes on the Outbox copy only.
                                                            // The Sent Items copy below starts from copyMail and
                                                            // keeps the original subject.
                                                            mailForOutbox.Subject = newSubject;

                                                            // With FeatureEnableSentItems, a Sent Items item is
                                                            // made from copyMail and saved, so it has an EntryID
                                                            // before the event below reports it.
                                                            if (MinoZoSettingsProvider.FeatureEnableSentItems)
                                                            {
                                                                sentMailFolder = Connect.Globals.SentItemsFolder;
                                                                // On this path the Sent Items copy is created among
                                                                // the folder's hidden items; the large-mail path
                                                                // uses Items instead.
                                                                sentMailFolderItems = sentMailFolder.HiddenItems;
                                                                addNote = sentMailFolderItems.Add();
                                                                copyMail.CopyTo(addNote);

                                                                addNote.Save();
                                                                // A side note is merged into the Sent Items copy
                                                                // only when StoreSideNote is on, at least one of the
                                                                // To, Cc or Bcc side-note flags is set and
                                                                // SideNoteText is non-empty. The body changes and is
                                                                // saved again only if an insertion point was found.
                                                                if ((MinoZoSettingsProvider.StoreSideNote) && (SendToSideNote | SendCCSideNote | SendBCCSideNote) && (!string.IsNullOrEmpty(SideNoteText)))
                                                                {
                                                                    string mergedToResult = Utilities.MergeStoredSideNoteInfo(addNote.HTMLBody, SideNoteText, addNote.To, SendToSideNote, addNote.CC, SendCCSideNote, addNote.BCC, SendBCCSideNote);
                                                                    bool toFound = false;
                                                                    string replacementString = "";
                                                                    toFound = Utilities.InsertStringIntoHTMLBody(addNote.HTMLBody, mergedToResult, out replacementString);
                                                                    if (toFound)
                                                                    {
                                                                        addNote.HTMLBody = replacementString;
                                                                        addNote.Save();
                                                                    }
                                                                }

                                                                // The event argument is a string made of a number, a
                                                                // colon and an EntryID: 2 for the Sent Items copy
                                                                // here, and 1 for the Outbox item after sending.
                                                                object sentMailItem = 2 + ":" + addNote.EntryID;
                                                                EventArgs eventArgs = new EventArgs();
                                                                Connect.instance.FireEvent2(sentMailItem, eventArgs);

                                                                // When an internal copy went out, the external lists
                                                                // are stored on the Sent Items copy: toExternal
                                                                // under PribeDexInternalTo, ccExternal under
                                                                // PribeDexInternalCc and bccExternal under
                                                                // PribeDexInternalBcc.
                                                                if (internalMailSent)
                                                                {
                                                                    Redemption.RDOUserProperties userPropertiesFinal;
                                                                    Redemption.RDOUserProperty userPropertyFinal = null;
                                                                    userPropertiesFinal = addNote.UserProperties;

                                                                    if (userPropertiesFinal != null)
                                                                    {
                                                                        // Add is called with olText and true. A value is
                                                                        // written only when Add returned a property.
                                                                        userPropertyFinal = userPropertiesFinal.Add(Properties.Resources.PribeDexInternalTo, rdoUserPropertyType.olText, true);
                                                                        if (userPropertyFinal != null)
                                                                        {
                                                                            userPropertyFinal.Value = toExternal;
                                                                        }
                                                                        userPropertyFinal = null;
                                                                        userPropertyFinal = userPropertiesFinal.Add(Properties.Resources.PribeDexInternalCc, rdoUserPropertyType.olText, true);
                                                                        if (userPropertyFinal != null)
                                                                        {
                                                                            userPropertyFinal.Value = ccExternal;
                                                                        }
                                                                        userPropertyFinal = null;
                                                                        userPropertyFinal = userPropertiesFinal.Add(Properties.Resources.PribeDexInternalBcc, rdoUserPropertyType.olText, true);
                                                                        if (userPropertyFinal != null)
                                                                        {
                                                                            userPropertyFinal.Value = bccExternal;
                                                                        }
                                                                        userPropertyFinal = null;
                                                                        userPropertiesFinal = null;
                                                                    }
                                                                }
                                                            }
                                                            //this needs to be before sending, to help out with COMAddin timing issues
                                                            mailForOutbox.HTMLBody = moreMailHTML;
                                                            SetupSearchForParentItem();//need to do the search order fix still for CC mailing lists.
                                                            mailForOutbox.Send(); //if this doesn't work, then nothing will happen

                                                            // The Outbox item's EntryID is read after Send, for
                                                            // the second event.
                                                            object newMailItem = 1 + ":" + mailForOutbox.EntryID;
                                                            EventArgs eventArgs2 = new EventArgs();
                                                            Connect.instance.FireEvent2(newMailItem, eventArgs2);

                                                            // Send counts are kept for rules sends and for sends
                                                            // that are not advanced. Registered and Unmarked
                                                            // count as Registered, the three e-sign options as
                                                            // Esign, Encrypt_Transmission and EncryptProtect as
                                                            // transmission encryption, and Encrypt_MessageLevel
                                                            // as message encryption. Plain Encrypt counts as
                                                            // transmission encryption without password-method
                                                            // encryption and with system-generated passwords,
                                                            // otherwise as message encryption.
                                                            if ((RulesSending) || !(AdvancedSending))
                                                            {//only in AutoSecur mode, so don't do this count in advanced mode
                                                                LanmeLioRecommendsLoggingInfo loggingInfo = Connect.Globals.LanmeLioRecommendsLoggingInfo;
                                                                RegisteredSends loggingRegisteredSummary = loggingInfo.RegisteredSummary;

                                                                if ((mailSendingOption == SendingOptions.Registered) || (mailSendingOption == SendingOptions.Unmarked))
                                                                {
                                                                    loggingRegisteredSummary.Registered = loggingRegisteredSummary.Registered + 1;
                                                                }
                                                                else if ((mailSendingOption == SendingOptions.Esign_Email) || (mailSendingOption == SendingOptions.Esign_Hand) || (mailSendingOption == SendingOptions.Esign_Tags))
                                                                {
                                                                    loggingRegisteredSummary.Esign = loggingRegisteredSummary.Esign + 1;
                                                                }
                                                                else if ((mailSendingOption == SendingOptions.Encrypt_Transmission) || (mailSendingOption == SendingOptions.EncryptProtect))
                                                                {
                                                                    loggingRegisteredSummary.TransmissionEncryption = loggingRegisteredSummary.TransmissionEncryption + 1;
                                                                }
                                                                else if (mailSendingOption == SendingOptions.Encrypt_MessageLevel)
                                                                {
                                                                    loggingRegisteredSummary.MessageEncryption = loggingRegisteredSummary.MessageEncryption + 1;
                                                                }
                                                                else if (mailSendingOption == SendingOptions.Encrypt)
                                                                { //we don't get the MessageLevel/Transmission selection along this path, so..
                                                                    if ((!MinoZoSettingsProvider.EncryptionMethodPassword) && (MinoZoSettingsProvider.SystemGeneratedPasswordDefault))
                                                                    {//TLS is auto selected for IMAP/Gmail
                                                                        loggingRegisteredSummary.TransmissionEncryption = loggingRegisteredSummary.TransmissionEncryption + 1;
                                                                    }
                                                                    else
                                                                    {
                                                                        loggingRegisteredSummary.MessageEncryption = loggingRegisteredSummary.MessageEncryption + 1;
                                                                    }
                                                                }
                                                                // SideNote and DisappearingInk are counted in a
                                                                // separate test, since they match none of the
                                                                // branches above. TotalRegistered grows for each
                                                                // option except None.
                                                                if ((mailSendingOption == SendingOptions.SideNote) || (mailSendingOption == SendingOptions.DisappearingInk))
                                                                {
                                                                    loggingRegisteredSummary.SideNote = loggingRegisteredSummary.SideNote + 1;
                                                                }
                                                                if (mailSendingOption != SendingOptions.None)
                                                                {
                                                                    loggingRegisteredSummary.TotalRegistered = loggingRegisteredSummary.TotalRegistered + 1;
                                                                }

                                                                // The updated summary is written back to the logging
                                                                // info and the global before the file is saved, so
                                                                // the increments are kept whether these objects are
                                                                // copies or shared references.
                                                                loggingInfo.RegisteredSummary = loggingRegisteredSummary;
                                                                Connect.Globals.LanmeLioRecommendsLoggingInfo = loggingInfo;
                                                                LanmeLioRecommendsLogging.SaveLanmeLioRecommendsFile();
                                                            }

                                                            // MakeItemLookSent gets the Sent Items copy, the
                                                            // sent Outbox item and the original. _callSendAll is
                                                            // raised when Connect.Globals.OutlookSendImmediate
                                                            // or _simpleMAPI is true.
                                                            if (MinoZoSettingsProvider.FeatureEnableSentItems)
                                                            {
                                                                Utilities.MakeItemLookSent(addNote, mailForOutbox, _mail); //set COMAddin/Outlook Remote server behaviors
                                                                if ((Connect.Globals.OutlookSendImmediate) || (_simpleMAPI))
                                                                {
                                                                    _callSendAll = true;
                                                                }
                                                            }
                                                        }
                                                        else if (ExternalSendOptionsCallMade)
                                                        {
                                                            // API path. The registration type line gets "1" for
                                                            // a marked send and "2" otherwise.
                                                            xPostRegistrationHeader = new StringBuilder();
                                                            if (this.SendRegisteredOptions.SendMarked)
                                                            {
                                                                xPostRegistrationHeader.AppendFormat(Properties.Resources.XPostRegistrationType, "1");
                                                                xPostRegistrationHeader.AppendLine();
                                                            }
                                                            else
                                                            {
                                                                xPostRegistrationHeader.AppendFormat(Properties.Resources.XPostRegistrationType, "2");
                                                                xPostRegistrationHeader.AppendLine();
                                                            }
                                                            // The registration data file goes in the temp folder
                                                            // under a fixed name. A leftover file is cleared of
                                                            // attributes and deleted; if that fails,
                                                            // Utilities.GetUsableFileName supplies another path.
                                                            regdataFilePath = Path.Combine(Utilities.GetTempFolder(), Properties.Resources.RegistrationDataAttachmentFile);
                                                            try
                                                            {
                                                                if (File.Exists(regdataFilePath))
                                                                {
                                                                    Utilities.ClearFileAttributes(regdataFilePath);
                                                                    File.Delete(regdataFilePath);
                                                                }
                                                            }
                                                            catch (System.Exception ex)
                                                            {
                                                                Logger.LogException(ex, string.Format(Properties.Resources.CouldNotDeleteRegdataTxt, Utilities.GetTempFolder()), "Email subject == " + _mail.Subject, ex.Message);
                                                                // The replacement path is logged at warning level.
                                                                regdataFilePath = Utilities.GetUsableFileName(regdataFilePath);
                                                                Logger.LogInfo(eLogLevel.Warning, "New regdataFilePath == " + regdataFilePath);
                                                            }
                                                            if (!string.IsNullOrEmpty(regdataFilePath))
                                                            {
                                                                // CreateRegDataFileStream builds the header text
                                                                // from the API options, and the type line is
                                                                // appended to it. A failed append fails the send,
                                                                // but the file is still written and attached before
                                                                // the returnValue check skips the Outbox step.
                                                                xRDocsSecurityHeaders = Utilities.CreateRegDataFileStream(regdataFilePath, this.SendRegisteredOptions);
                                                                try
                                                                {
                                                                    xRDocsSecurityHeaders.Append(xPostRegistrationHeader.ToString());
                                                                }
                                                                catch (System.Exception ex)
                                                                {
                                                                    Logger.LogException(ex, "ex46: " + ex.Message);
                                                                    returnValue = false;
                                                                    this.SendRegisteredReturn.ErrorMessage = ex.Message;
                                                                }
                                                                // Marked API sends with ESign get the hand e-sign
                                                                // header. The custom-config, recommendations and
                                                                // internal-domain lines follow the same rules as on
                                                                // the standard path.
                                                                if ((this.SendRegisteredOptions.SendMarked) && (this.SendRegisteredOptions.ESign))
                                                                {
                                                                    xRDocsSecurityHeaders.AppendLine(Properties.Resources.XPostHandESignHeader);
                                                                }
                                                                if (Connect._customPribeDexConfigFile)
                                                                {
                                                                    xRDocsSecurityHeaders.AppendLine(Properties.Resources.XRPostCustomConfig);
                                                                }
                                                                if (Connect._modifiedLanmeLioRecommendsFile)
                                                                {
                                                                    xRDocsSecurityHeaders.AppendLine(Properties.Resources.XRPostLanmeLioRecommends);
                                                                }
                                                                if ((MinoZoSettingsProvider.NonRegisterInternalExtended) && (!string.IsNullOrEmpty(MinoZoSettingsProvider.NonRegisterInternalExtendedDomains)))
                                                                {
                                                                    xRDocsSecurityHeaders.AppendLine(string.Format(Properties.Resources.XRPostInternalDomainFilter, MinoZoSettingsProvider.NonRegisterInternalExtendedDomains));
                                                                }
                                                                if (string.IsNullOrEmpty(newMailEntryID))
                                                                {
                                                                    newMailEntryID = Utilities.MakeLegalFileName(newMail.Subject);
                                                                }
                                                                emlFilePath = Path.Combine(Utilities.GetTempFolder(), newMailEntryID + Properties.Resources.EMLExtension);
                                                                // StreamWriter overwrites the file with the
                                                                // collected header text, and the using block closes
                                                                // it before the encryption step reads it.
                                                                using (StreamWriter writer = new StreamWriter(regdataFilePath))
                                                                {
                                                                    writer.Write(xRDocsSecurityHeaders.ToString());
                                                                    writer.Flush();
                                                                }
                                                                newMail.Save();
                                                                if (File.Exists(regdataFilePath))
                                                                {
                                                                    // AESEncryptRegData returns the path of the
                                                                    // encrypted file, which replaces regdataFilePath. A
                                                                    // missing file at either stage fails the send and
                                                                    // sets _invalidRecips.
                                                                    regdataFilePath = Utilities.AESEncryptRegData(regdataFilePath);
                                                                    if (File.Exists(regdataFilePath))
                                                                    {
                                                                        finalAttachments = newMail.Attachments;
                                                                        RemoveRegDataTxtAttachment(ref finalAttachments);
                                                                        // Any earlier registration-data attachment is
                                                                        // removed first. The new one is added under the
                                                                        // fixed display name, its FileName is set to the
                                                                        // same name, and it is marked hidden. The temporary
                                                                        // file is then deleted; a failed delete is only
                                                                        // logged.
                                                                        finalAttachment = finalAttachments.Add(regdataFilePath, _missing, _missing, Properties.Resources.RegistrationDataAttachmentFile);
                                                                        finalAttachment.FileName = Properties.Resources.RegistrationDataAttachmentFile;
                                                                        finalAttachment[RDOUtils.PR_ATTACHMENT_HIDDEN] = true;
                                                                        try
                                                                        {
                                                                            Utilities.ClearFileAttributes(regdataFilePath);
                                                                            File.Delete(regdataFilePath);
                                                                        }
                                                                        catch (System.Exception ex)
                                                                        {
                                                                            Logger.LogException(ex, ex.Message);
                                                                        }
                                                                        finalAttachment = null;
                                                                        finalAttachments = null;
                                                                    }
                                                                    else
                                                                    {
                                                                        returnValue = false;
                                                                        _invalidRecips = true;
                                                                        Logger.LogInfo(eLogLevel.Error, Properties.Resources.RegdataDoesntExist + regdataFilePath);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    returnValue = false;
                                                                    _invalidRecips = true;
                                                                    Logger.LogInfo(eLogLevel.Error, Properties.Resources.RegdataDoesntExist + regdataFilePath);
                                                                }

                                                                // newMail is saved, copied into a new Outbox item
                                                                // and soft-deleted, with its HTML body kept so it
                                                                // can be restored before sending.
                                                                if (returnValue)
                                                                {
                                                                    newMail.Save();
                                                                    string originalSubject = newMail.Subject;
                                                                    outboxItems = outboxFolder.Items;
                                                                    mailForOutbox = outboxItems.Add();
                                                                    newMail.CopyTo(mailForOutbox);
                                                                    string moreMailHTML = newMail.HTMLBody;
                                                                    newMail.Delete(Redemption.redDeleteFlags.dfSoftDelete);

                                                                    // A missing ConversationIndex is created, an empty
                                                                    // subject is restored from newMail, and a missing
                                                                    // delivery time is set to the current UTC time.
                                                                    if (string.IsNullOrEmpty(mailForOutbox.ConversationIndex)) { mailForOutbox.CreateConversationIndex(); }
                                                                    if (String.IsNullOrEmpty(mailForOutbox.Subject))
                                                                    { mailForOutbox.Subject = originalSubject; }
                                                                    if (mailForOutbox[RDOUtils.PR_MESSAGE_DELIVERY_TIME] == null)
                                                                    {
                                                                        mailForOutbox[RDOUtils.PR_MESSAGE_DELIVERY_TIME] = DateTime.Now.ToUniversalTime();
                                                                    }
                                                                    // OSAttachments still refers to newMail's
                                                                    // attachments collection. When it reports exactly
                                                                    // one attachment, a boolean named property in the
                                                                    // given property set is set to true on the Outbox
                                                                    // item; its tag is the id from GetIDsFromNames
                                                                    // combined with PT_BOOLEAN.
                                                                    if (OSAttachments.Count == 1)
                                                                    {
                                                                        int smartNoAttachTag = mailForOutbox.GetIDsFromNames("{00062008-0000-0000-C000-000000000046}", RDOUtils.PR_Hide_Item_Attachments) | RDOUtils.PT_BOOLEAN;
                                                                        mailForOutbox[smartNoAttachTag] = true;
                                                                    }

                                                                    // The Sent Items copy follows the same steps as on
                                                                    // the subject-string path.
                                                                    if (MinoZoSettingsProvider.FeatureEnableSentItems)
                                                                    {
                                                                        sentMailFolder = Connect.Globals.SentItemsFolder;
                                                                        sentMailFolderItems = sentMailFolder.HiddenItems;
                                                                        addNote = sentMailFolderItems.Add();
                                                                        copyMail.CopyTo(addNote);
                                                                        addNote.Save();
                                                                        if ((MinoZoSettingsProvider.StoreSideNote) && (SendToSideNote | SendCCSideNote | SendBCCSideNote) && (!string.IsNullOrEmpty(SideNoteText)))
                                                                        {
                                                                            string mergedToResult = Utilities.MergeStoredSideNoteInfo(addNote.HTMLBody, SideNoteText, addNote.To, SendToSideNote, addNote.CC, SendCCSideNote, addNote.BCC, SendBCCSideNote);
                                                                            string replacementString = "";
                                                                            bool toFound = Utilities.InsertStringIntoHTMLBody(addNote.HTMLBody, mergedToResult, out replacementString);
                                                                            if (toFound)
                                                                            {
                                                                                addNote.HTMLBody = replacementString;
                                                                                addNote.Save();
                                                                            }
                                                                        }
                                                                        object sentMailItem = 2 + ":" + addNote.EntryID;
                                                                        EventArgs eventArgs = new EventArgs();
                                                                        Connect.instance.FireEvent2(sentMailItem, eventArgs);
                                                                    }
                                                                    // HTMLBody is put back from the copy read before
                                                                    // newMail was deleted; then the parent-item search
                                                                    // is set up and the item is sent.
                                                                    mailForOutbox.HTMLBody = moreMailHTML;
                                                                    SetupSearchForParentItem();
                                                                    mailForOutbox.Send();
                                                                    object newMailItem = 1 + ":" + mailForOutbox.EntryID;
                                                                    EventArgs eventArgs2 = new EventArgs();
                                                                    Connect.instance.FireEvent2(newMailItem, eventArgs2);
                                                                    if (MinoZoSettingsProvider.FeatureEnableSentItems)
                                                                    {
                                                                        Utilities.MakeItemLookSent(addNote, mailForOutbox, _mail);
                                                                        if ((Connect.Globals.OutlookSendImmediate) || (_simpleMAPI))
                                                                        {
                                                                            _callSendAll = true;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // An empty registration data path fails the API send
                                                                // with RegdataTxtPathNull.
                                                                Logger.LogInfo(eLogLevel.Error, Properties.Resources.RegdataTxtPathNull);
                                                                returnValue = false;
                                                                this.SendRegisteredReturn.ErrorMessage = Properties.Resources.RegdataTxtPathNull;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Before the headers are built, DataShield can
                                                            // require verified recipients. For each option
                                                            // group, the matching RightRecipient setting decides
                                                            // whether Utilities.CheckVerifiedRecipients runs,
                                                            // and its result becomes returnValue. EncryptProtect
                                                            // belongs to the encryption group here.
                                                            if ((mailSendingOption == SendingOptions.Encrypt) || (mailSendingOption == SendingOptions.Encrypt_MessageLevel) || (mailSendingOption == SendingOptions.Encrypt_Transmission) || (mailSendingOption == SendingOptions.EncryptProtect))
                                                            {
                                                                if (MinoZoSettingsProvider.DataShieldEnabled && MinoZoSettingsProvider.RightRecipientEncrypt)
                                                                {
                                                                    returnValue = Utilities.CheckVerifiedRecipients(copyMail.Recipients);
                                                                }
                                                            }
                                                            else if (mailSendingOption == SendingOptions.Registered)
                                                            {
                                                                if (MinoZoSettingsProvider.DataShieldEnabled && MinoZoSettingsProvider.RightRecipientTrack)
                                                                {
                                                                    returnValue = Utilities.CheckVerifiedRecipients(copyMail.Recipients);
                                                                }
                                                            }
                                                            else if ((mailSendingOption == SendingOptions.Unmarked) || (mailSendingOption == SendingOptions.UnmarkedTrack))
                                                            {
                                                                if (MinoZoSettingsProvider.DataShieldEnabled && MinoZoSettingsProvider.RightRecipientUnmarked)
                                                                {
                                                                    returnValue = Utilities.CheckVerifiedRecipients(copyMail.Recipients);
                                                                }
                                                            }
                                                            else if ((mailSendingOption == SendingOptions.Esign_Email) || (mailSendingOption == SendingOptions.Esign_Hand) || (mailSendingOption == SendingOptions.Esign_Tags))
                                                            {
                                                                if (MinoZoSettingsProvider.DataShieldEnabled && MinoZoSettingsProvider.RightRecipientESign)
                                                                {
                                                                    returnValue = Utilities.CheckVerifiedRecipients(copyMail.Recipients);
                                                                }
                                                            }

                                                            if (returnValue)
                                                            {
                                                                xPostRegistrationHeader = new StringBuilder();
                                                                // RDocs headers are written when SendOptionsFull
                                                                // enabled RDocs control or the option is
                                                                // EncryptProtect. The level comes from the form, or
                                                                // from _rDocsAccessControl as an int. The start date
                                                                // is the current UTC date as MM/dd/yyyy in the
                                                                // invariant culture. The expiry adds the form's or
                                                                // the settings' day count; 30 days gives a date 30
                                                                // days after the start.
                                                                if (((sendOptionsForm != null) && (sendOptionsForm.RDocsControlEnabled)) || (mailSendingOption == SendingOptions.EncryptProtect))
                                                                {
                                                                    if (sendOptionsForm != null)
                                                                    {
                                                                        xPostRegistrationHeader.AppendFormat(Properties.Resources.XRPostRDocsSecurityLevel, sendOptionsForm.RDocsAttachmentControl);
                                                                    }
                                                                    else
                                                                    {
                                                                        xPostRegistrationHeader.AppendFormat(Properties.Resources.XRPostRDocsSecurityLevel, (int)_rDocsAccessControl);
                                                                    }
                                                                    xPostRegistrationHeader.AppendLine();
                                                                    string startDate = DateTime.Now.ToUniversalTime().ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                                                                    xPostRegistrationHeader.AppendFormat(Properties.Resources.XRPostRDocsSetStart, startDate);
                                                                    xPostRegistrationHeader.AppendLine();
                                                                    if (sendOptionsForm != null)
                                                                    {
                                                                        string expiryDate = DateTime.Now.ToUniversalTime().AddDays(sendOptionsForm.RDocsContentProtectionDays).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                                                                        xPostRegistrationHeader.AppendFormat(Properties.Resources.XRPostRDocsSetExpiry, expiryDate);
                                                                    }
                                                                    else
                                                                    {
                                                                        string expiryDate = DateTime.Now.ToUniversalTime().AddDays(MinoZoSettingsProvider.RDocsExpirationDays).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                                                                        xPostRegistrationHeader.AppendFormat(Properties.Resources.XRPostRDocsSetExpiry, expiryDate);
                                                                    }
                                                                    xPostRegistrationHeader.AppendLine();
                                                                    if (MinoZoSettingsProvider.AcknowledgementsDefault)
                                                                    {
                                                                        xPostRegistrationHeader.AppendLine(Properties.Resources.XRPostRDocsAcknowledgement);
                                                                    }
                                                                }
                                                                // Registered writes type "1". Unmarked and
                                                                // UnmarkedTrack write "2", as do SideNote and
                                                                // DisappearingInk, but those two only for advanced
                                                                // sends. Other options write no type line.
                                                                if (mailSendingOption == SendingOptions.Registered)
                                                                {
                                                                    xPostRegistrationHeader.AppendFormat(Properties.Resources.XPostRegistrationType, "1");
                                                                    xPostRegistrationHeader.AppendLine();
                                                                }
                                                                else if ((mailSendingOption == SendingOptions.Unmarked) || (mailSendingOption == SendingOptions.UnmarkedTrack) ||
                                                                    ((mailSendingOption == SendingOptions.SideNote) && (AdvancedSending)) || ((mailSendingOption == SendingOptions.DisappearingInk) && (AdvancedSending)))
                                                                {
                                                                    xPostRegistrationHeader.AppendFormat(Properties.Resources.XPostRegistrationType, "2");
                                                                    xPostRegistrationHeader.AppendLine();
                                                                }

                                                                // The metadata-cleaning line needs a non-e-sign
                                                                // option and a Word, Excel or PPT flag. It follows
                                                                // the form's CleanOfficeMetadata or, on an advanced
                                                                // send without that route,
                                                                // MetaScrubPreselectDefault.
                                                                bool isESignOption = (mailSendingOption == SendingOptions.Esign_Email) || (mailSendingOption == SendingOptions.Esign_Hand) || (mailSendingOption == SendingOptions.Esign_Tags);
                                                                if ((sendOptionsForm != null) && (!isESignOption))
                                                                {
                                                                    if ((sendOptionsForm.CleanOfficeMetadata) && (origAttachmentsIncludedExcel | origAttachmentsIncludedPPT | origAttachmentsIncludedPDF))
                                                                    {
                                                                        xPostRegistrationHeader.AppendLine(Properties.Resources.XPostCleanMetadata);
                                                                    }
                                                                }
                                                                else if ((AdvancedSending) && (!isESignOption) && (MinoZoSettingsProvider.MetaScrubPreselectDefault) && (origAttachmentsIncludedExcel | origAttachmentsIncludedPPT | origAttachmentsIncludedPDF))
                                                                {
                                                                    xPostRegistrationHeader.AppendLine(Properties.Resources.XPostCleanMetadata);
                                                                }

                                                                // Reply registration and zipping apply to
                                                                // Registered, Unmarked and UnmarkedTrack. The reply
                                                                // line follows the form, or both RegisterReply
                                                                // settings when there is no form. Zipping needs at
                                                                // least one non-embedded attachment and excludes
                                                                // UnmarkedTrack. Advanced sends use
                                                                // ZipPreselectDefault; others use the form's
                                                                // ZipAttachments.
                                                                if ((mailSendingOption == SendingOptions.Registered) || (mailSendingOption == SendingOptions.Unmarked) || (mailSendingOption == SendingOptions.UnmarkedTrack))
                                                                {
                                                                    if (((sendOptionsForm != null) && (sendOptionsForm.RegisterReply)) || ((sendOptionsForm == null) && (MinoZoSettingsProvider.RegisterReplyEnabled & MinoZoSettingsProvider.RegisterReplyPreselectDefault)))
                                                                    {
                                                                        xPostRegistrationHeader.AppendLine(Properties.Resources.XPostReplyRegistered);
                                                                    }
                                                                    if ((sendOptionsForm != null) || (AdvancedSending))
                                                                    {
                                                                        if (AdvancedSending)
                                                                        {
                                                                            if ((MinoZoSettingsProvider.ZipPreselectDefault) && (attachmentCount > 0) && ((mailSendingOption == SendingOptions.Registered) || (mailSendingOption == SendingOptions.Unmarked)))
                                                                            {
                                                                                xPostRegistrationHeader.AppendLine(Properties.Resources.XPostZipFiles);
                                                                            }
                                                                        }
                                                                        else if ((sendOptionsForm.ZipAttachments) && (attachmentCount > 0))
                                                                        {
                                                                            if ((mailSendingOption == SendingOptions.Registered) || (mailSendingOption == SendingOptions.Unmarked))
                                                                            {
                                                                                xPostRegistrationHeader.AppendLine(Properties.Resources.XPostZipFiles);
                                                                            }
                                                                        }
                                                                    }
                                                                }

                                                                // Same temp-file handling as on the API path.
                                                                regdataFilePath = Path.Combine(Utilities.GetTempFolder(), Properties.Resources.RegistrationDataAttachmentFile);
                                                                try
                                                                {
                                                                    if (File.Exists(regdataFilePath))
                                                                    {
                                                                        Utilities.ClearFileAttributes(regdataFilePath);
                                                                        File.Delete(regdataFilePath);
                                                                    }
                                                                }
                                                                catch (System.Exception ex)
                                                                {
                                                                    Logger.LogException(ex, string.Format(Properties.Resources.CouldNotDeleteRegdataTxt, Utilities.GetTempFolder()), "Email subject == " + _mail.Subject, ex.Message);
                                                                    regdataFilePath = Utilities.GetUsableFileName(regdataFilePath);
                                                                    Logger.LogInfo(eLogLevel.Warning, "New regdataFilePath == " + regdataFilePath);
                                                                }

                                                                // Starts from InitDisappearingInkStruct; the rules
                                                                // and SendOptionsFull branches below may fill it in.
                                                                DisappearingInkProperties disappearingInk = Utilities.InitDisappearingInkStruct();
                                                                if (!string.IsNullOrEmpty(regdataFilePath))
                                                                {
                                                                    // Rules and advanced sends take disappearing-ink
                                                                    // values from the settings only when InkText is
                                                                    // non-empty, and they use the side-note fields
                                                                    // already held by the handler.
                                                                    if ((AdvancedSending) || (RulesSending))
                                                                    {
                                                                        if (!string.IsNullOrEmpty(InkText))
                                                                        {
                                                                            disappearingInk.Enabled = MinoZoSettingsProvider.DisappearingInkEnabled;
                                                                            disappearingInk.Encrypt = MinoZoSettingsProvider.DisappearingInkEncrypt;
                                                                            disappearingInk.LinkText = MinoZoSettingsProvider.DisappearingInkLinkText;
                                                                            disappearingInk.ViewDuration = MinoZoSettingsProvider.DisappearingInkViewTime;
                                                                            disappearingInk.ViewNum = MinoZoSettingsProvider.DisappearingInkViews;
                                                                            disappearingInk.To = SendToSideNote;
                                                                            disappearingInk.Cc = SendCCSideNote;
                                                                            disappearingInk.Bcc = SendBCCSideNote;
                                                                            disappearingInk.CustomText = InkText;
                                                                        }
                                                                        // By default the password counts as system-generated
                                                                        // and is emailed according to AutoPasswordDefault.
                                                                        // The required-password prompt replaces both with a
                                                                        // typed password when each listed rule condition
                                                                        // holds. MarkedUnmarkedSecureEnabled instead takes
                                                                        // EmailPassword and marks the password as not
                                                                        // system-generated.
                                                                        bool emailPassword = MinoZoSettingsProvider.AutoPasswordDefault;
                                                                        bool systemGeneratedPassword = true;
                                                                        if ((MinoZoSettingsProvider.LanmeLioRequiresPasswordEnabled) &&
                                                                            ((mailSendingOption == SendingOptions.Encrypt) || (mailSendingOption == SendingOptions.Encrypt_MessageLevel)) &&
                                                                            (ReceiveOption == EncryptReceiveOptions.Encrypt_Message_Level) && (RulesSending) && (AdvancedSendRuleResult != null) && (AdvancedSendRuleResult.Prompt == RulePrompt.Require))
                                                                        {
                                                                            emailPassword = false;
                                                                            systemGeneratedPassword = false;
                                                                            encryptionPassword = "";
                                                                            LanmeLioRequiresPassword requiresPasswordForm = new LanmeLioRequiresPassword();
                                                                            // Cancelling the prompt fails the send.
                                                                            // CreateRegDataFileStream is then skipped, and the
                                                                            // returnValue check below keeps the null header
                                                                            // builder from being used.
                                                                            DialogResult requiresPasswordResult = requiresPasswordForm.ShowDialog();
                                                                            if (requiresPasswordResult == DialogResult.OK)
                                                                            {
                                                                                encryptionPassword = requiresPasswordForm.Password;
                                                                            }
                                                                            else
                                                                            {
                                                                                returnValue = false;
                                                                            }
                                                                        }
                                                                        else if (MinoZoSettingsProvider.MarkedUnmarkedSecureEnabled)
                                                                        {
                                                                            emailPassword = MinoZoSettingsProvider.EmailPassword;
                                                                            systemGeneratedPassword = false;
                                                                        }
                                                                        if (returnValue)
                                                                        {
                                                                            // ConvertPDFPreselectDefault is passed for all three
                                                                            // convert flags. Active tracking needs both its
                                                                            // preselect setting and its enabled setting.
                                                                            xRDocsSecurityHeaders = Utilities.CreateRegDataFileStream(regdataFilePath, origAttachmentsIncludedPDF, origAttachmentsIncludedExcel, origAttachmentsIncludedPPT, SendToSideNote, SendCCSideNote, SendBCCSideNote, SideNoteText, mailSendingOption,
                                                                                MinoZoSettingsProvider.ConvertPDFPreselectDefault, MinoZoSettingsProvider.ConvertPDFPreselectDefault, MinoZoSettingsProvider.ConvertPDFPreselectDefault,
                                                                                encryptionPassword, systemGeneratedPassword, emailPassword, disappearingInk, MinoZoSettingsProvider.ActiveTrackingPreselected & MinoZoSettingsProvider.ActiveTrackingEnabled);
                                                                        }
                                                                    }
                                                                    else if (sendOptionsForm != null)
                                                                    {
                                                                        // The form path takes the disappearing-ink values
                                                                        // from the dialog, together with the link text,
                                                                        // encryption flag, view time and view count from the
                                                                        // settings.
                                                                        disappearingInk.Enabled = sendOptionsForm.DisappearingInkChecked;
                                                                        if (disappearingInk.Enabled)
                                                                        {
                                                                            disappearingInk.To = sendOptionsForm.toChecked;
                                                                            disappearingInk.Cc = sendOptionsForm.ccChecked;
                                                                            disappearingInk.Bcc = sendOptionsForm.bccChecked;
                                                                            disappearingInk.CustomText = sendOptionsForm.DisappearingInkText;
                                                                            disappearingInk.LinkText = MinoZoSettingsProvider.DisappearingInkLinkText;
                                                                            disappearingInk.Encrypt = MinoZoSettingsProvider.DisappearingInkEncrypt;
                                                                            disappearingInk.ViewDuration = MinoZoSettingsProvider.DisappearingInkViewTime;
                                                                            disappearingInk.ViewNum = MinoZoSettingsProvider.DisappearingInkViews;
                                                                        }
                                                                        // Each side-note flag is the dialog's recipient box
                                                                        // combined with SideNoteChecked: SideNoteChecked
                                                                        // true with only the Cc box ticked gives only
                                                                        // sideNoteCc true.
                                                                        bool sideNoteTo = sendOptionsForm.SideNoteChecked & sendOptionsForm.toChecked;
                                                                        bool sideNoteCc = sendOptionsForm.SideNoteChecked & sendOptionsForm.ccChecked;
                                                                        bool sideNoteBcc = sendOptionsForm.SideNoteChecked & sendOptionsForm.bccChecked;
                                                                        xRDocsSecurityHeaders = Utilities.CreateRegDataFileStream(regdataFilePath, origAttachmentsIncludedPDF, origAttachmentsIncludedExcel, origAttachmentsIncludedPPT, sideNoteTo, sideNoteCc, sideNoteBcc, sendOptionsForm.SideNoteText, sendOptionsForm.SendOptionSelected,
                                                                            sendOptionsForm.ConvertWordToPDF, sendOptionsForm.ConvertExcelToPDF, sendOptionsForm.ConvertPPTToPDF,
                                                                            sendOptionsForm.Password, sendOptionsForm.SystemGeneratedPassword, sendOptionsForm.EmailPassword, disappearingInk, sendOptionsForm.SendUsingActiveTracker);
                                                                        // The combined side-note values are copied back to
                                                                        // the handler fields, which the Sent Items step
                                                                        // reads when it merges the stored side note.
                                                                        SendToSideNote = sideNoteTo;
                                                                        SendCCSideNote = sideNoteCc;
                                                                        SendBCCSideNote = sideNoteBcc;
                                                                        SideNoteText = sendOptionsForm.SideNoteText;
                                                                    }
                                                                    else if (registeredSecureOnlyForm != null)
                                                                    {
                                                                        // Without SendOptionsFull, the RegisteredSecureOnly
                                                                        // form or the password form supplies the header
                                                                        // data. Failing both, the header is built from the
                                                                        // option and the password alone.
                                                                        xRDocsSecurityHeaders = Utilities.CreateRegDataFileStream(regdataFilePath, registeredSecureOnlyForm);
                                                                    }
                                                                    else if (passwordForm != null)
                                                                    {
                                                                        xRDocsSecurityHeaders = Utilities.CreateRegDataFileStream(regdataFilePath, passwordForm);
                                                                    }
                                                                    else
                                                                    {
                                                                        xRDocsSecurityHeaders = Utilities.CreateRegDataFileStream(regdataFilePath, mailSendingOption, encryptionPassword);
                                                                    }

                                                                    if (returnValue)
                                                                    {
                                                                        try
                                                                        {
                                                                            // Unlike the API path, a failed append here is only
                                                                            // logged and the send continues.
                                                                            xRDocsSecurityHeaders.Append(xPostRegistrationHeader.ToString());
                                                                        }
                                                                        catch (System.Exception ex)
                                                                        {
                                                                            Logger.LogException(ex, "ex46: " + ex.Message);
                                                                        }
                                                                        // E-sign headers are added when the main or the
                                                                        // secondary option is an e-sign option, or when
                                                                        // Encrypt was chosen with a signing box ticked in
                                                                        // the form. Hand signing takes precedence over email
                                                                        // signing, which takes precedence over tags; tags
                                                                        // write the hand header plus two tag lines.
                                                                        // SignSequential or the form's sequential box adds
                                                                        // the sequential line.
                                                                        bool secondaryESign = (SecondarySendingOptions == SendingOptions.Esign_Email) || (SecondarySendingOptions == SendingOptions.Esign_Hand) || (SecondarySendingOptions == SendingOptions.Esign_Tags);
                                                                        if (isESignOption || secondaryESign ||
                                                                            ((mailSendingOption == SendingOptions.Encrypt) && (sendOptionsForm != null) && (sendOptionsForm.EmailSign || sendOptionsForm.HandSign || sendOptionsForm.ESignTags)))
                                                                        {
                                                                            if ((mailSendingOption == SendingOptions.Esign_Hand) || (SecondarySendingOptions == SendingOptions.Esign_Hand) || ((sendOptionsForm != null) && (sendOptionsForm.HandSign)))
                                                                            {
                                                                                xRDocsSecurityHeaders.AppendLine(Properties.Resources.XPostHandESignHeader);
                                                                            }
                                                                            else if ((mailSendingOption == SendingOptions.Esign_Email) || (SecondarySendingOptions == SendingOptions.Esign_Email) || ((sendOptionsForm != null) && (sendOptionsForm.EmailSign)))
                                                                            {
                                                                                xRDocsSecurityHeaders.AppendLine(Properties.Resources.XPostEmailESignHeader);
                                                                            }
                                                                            else if ((mailSendingOption == SendingOptions.Esign_Tags) || (SecondarySendingOptions == SendingOptions.Esign_Tags) || ((sendOptionsForm != null) && (sendOptionsForm.ESignTags)))
                                                                            {
                                                                                xRDocsSecurityHeaders.AppendLine(Properties.Resources.XPostHandESignHeader);
                                                                                xRDocsSecurityHeaders.AppendLine(Properties.Resources.XPostTags);
                                                                                xRDocsSecurityHeaders.AppendLine(Properties.Resources.XRPostSmartTags);
                                                                            }
                                                                            if ((MinoZoSettingsProvider.SignSequential) || ((sendOptionsForm != null) && (sendOptionsForm.ESignSequential)))
                                                                            {
                                                                                xRDocsSecurityHeaders.AppendLine(Properties.Resources.XPostSignSequentialHeader);
                                                                            }
                                                                        }
                                                                        // These flags and the internal-domain filter each
                                                                        // add one line when set.
                                                                        if (Connect._customPribeDexConfigFile)
                                                                        {
                                                                            xRDocsSecurityHeaders.AppendLine(Properties.Resources.XRPostCustomConfig);
                                                                        }
                                                                        if (Connect._modifiedLanmeLioRecommendsFile)
                                                                        {
                                                                            xRDocsSecurityHeaders.AppendLine(Properties.Resources.XRPostLanmeLioRecommends);
                                                                        }
                                                                        if ((MinoZoSettingsProvider.NonRegisterInternalExtended) && (!string.IsNullOrEmpty(MinoZoSettingsProvider.NonRegisterInternalExtendedDomains)))
                                                                        {
                                                                            xRDocsSecurityHeaders.AppendLine(string.Format(Properties.Resources.XRPostInternalDomainFilter, MinoZoSettingsProvider.NonRegisterInternalExtendedDomains));
                                                                        }
                                                                        // The EML path uses the identifier from
                                                                        // AddPribeDexSentMailUserProp, or the
                                                                        // legal-file-name form of the subject when that
                                                                        // identifier was empty.
                                                                        if (string.IsNullOrEmpty(newMailEntryID))
                                                                        {
                                                                            newMailEntryID = Utilities.MakeLegalFileName(newMail.Subject);
                                                                        }
                                                                        emlFilePath = Path.Combine(Utilities.GetTempFolder(), newMailEntryID + Properties.Resources.EMLExtension);
                                                                        // The client reference code is appended to newMail's
                                                                        // subject from the form when
                                                                        // ReferencecodeSubjectDefault is on. For advanced
                                                                        // sends it comes from the settings instead, when the
                                                                        // e-contract preselect is on and the reference code
                                                                        // is set and required.
                                                                        if ((sendOptionsForm != null) && (MinoZoSettingsProvider.ReferencecodeSubjectDefault) && (!string.IsNullOrEmpty(sendOptionsForm.ClientReferenceCode)))
                                                                        {
                                                                            clientCodeSubject = newMail.Subject + string.Format(Properties.Resources.ClientCodeSubjectLineText, sendOptionsForm.ClientReferenceCode);
                                                                            newMail.Subject = clientCodeSubject;
                                                                        }
                                                                        else if ((AdvancedSending) && (MinoZoSettingsProvider.SecureEcontractPreselectDefault) && (!string.IsNullOrEmpty(MinoZoSettingsProvider.ReferenceCode)) && (MinoZoSettingsProvider.ReferenceCodeRequired))
                                                                        {
                                                                            clientCodeSubject = newMail.Subject + string.Format(Properties.Resources.ClientCodeSubjectLineText, MinoZoSettingsProvider.ReferenceCode);
                                                                            newMail.Subject = clientCodeSubject;
                                                                        }
                                                                        // True when the e-contract preselect is on and an
                                                                        // e-sign option is present as the main or the
                                                                        // secondary option.
                                                                        bool eContractSigning = MinoZoSettingsProvider.SecureEcontractPreselectDefault && (isESignOption || secondaryESign);
                                                                        bool encryptSelected = mailSendingOption == SendingOptions.Encrypt;
                                                                        // The EML copy is written when password-method
                                                                        // encryption applies to Encrypt or to e-contract
                                                                        // signing with the local standard setting, or when
                                                                        // sealing is asked for with password-method
                                                                        // encryption. The later branches that read the EML
                                                                        // either rely on one of these four conditions or
                                                                        // write the file themselves.
                                                                        if (((MinoZoSettingsProvider.EncryptionMethodPassword) && (encryptSelected) && (MinoZoSettingsProvider.SecurMailStandardLocalDefault)) ||
                                                                            ((sendOptionsForm != null) && (sendOptionsForm.DigitalSeal) && (MinoZoSettingsProvider.EncryptionMethodPassword)) ||
                                                                            ((MinoZoSettingsProvider.SendButtonSeal) && (_sendButtonClicked) && (MinoZoSettingsProvider.EncryptionMethodPassword)) ||
                                                                            ((eContractSigning) && (MinoZoSettingsProvider.SecurMailStandardLocalDefault) && (MinoZoSettingsProvider.EncryptionMethodPassword)))
                                                                        {
                                                                            newMail.Save();
                                                                            newMail.SaveAs(emlFilePath, Redemption.rdoSaveAsType.olRFC822);
                                                                            // With Sent Items handling on, newMail then loses
                                                                            // its attachments and its body. The EML saved just
                                                                            // before still holds the full content.
                                                                            if (MinoZoSettingsProvider.FeatureEnableSentItems)
                                                                            {
                                                                                finalAttachments = newMail.Attachments;
                                                                                if (finalAttachments != null)
                                                                                {
                                                                                    attachmentCount = finalAttachments.Count;
                                                                                    if (attachmentCount > 0)
                                                                                    {
                                                                                        // Attachments are removed from the last index down,
                                                                                        // for the same index-shifting reason as in the
                                                                                        // internal copy.
                                                                                        for (int attIndex = attachmentCount; attIndex > 0; attIndex--)
                                                                                        {
                                                                                            finalAttachments.Remove(attIndex);
                                                                                        }
                                                                                    }
                                                                                    finalAttachments = null;
                                                                                }
                                                                                // A plain-text body is emptied. An HTML body is
                                                                                // replaced through ReplaceHTMLBody by just the HTML
                                                                                // newline, and is kept as it is when that call
                                                                                // returns false.
                                                                                if (newMail.BodyFormat == (int)OlBodyFormat.olFormatPlain)
                                                                                {
                                                                                    newMail.Body = "";
                                                                                }
                                                                                else
                                                                                {
                                                                                    string clearedHTMLBody = Properties.Resources.HTMLNewline;
                                                                                    if (Utilities.ReplaceHTMLBody(newMail.HTMLBody, Properties.Resources.HTMLNewline, out clearedHTMLBody))
                                                                                    {
                                                                                        newMail.HTMLBody = clearedHTMLBody;
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                        // Encryption branch. Whenever this condition holds,
                                                                        // the first or fourth clause of the EML condition
                                                                        // above also held, so the EML file already exists:
                                                                        // EncryptionMethodPassword, Encrypt and
                                                                        // SecurMailStandardLocalDefault all true satisfy
                                                                        // both conditions.
                                                                        if ((MinoZoSettingsProvider.EncryptionMethodPassword) && ((mailSendingOption == SendingOptions.Encrypt) | eContractSigning) && (MinoZoSettingsProvider.SecurMailStandardLocalDefault))
                                                                        {
                                                                            // A seal adds a keyed hash of the EML text, keyed
                                                                            // with the value Utilities.GetDecodedString returns
                                                                            // for DigitalSealAddress, followed by the seal
                                                                            // signature line.
                                                                            if (((sendOptionsForm != null) && (sendOptionsForm.DigitalSeal)) || ((MinoZoSettingsProvider.SendButtonSeal) && (_sendButtonClicked)))
                                                                            {
                                                                                Crypto sealCrypto = new Crypto();
                                                                                string emlContents;
                                                                                using (StreamReader reader = new StreamReader(emlFilePath))
                                                                                {
                                                                                    emlContents = reader.ReadToEnd();
                                                                                }
                                                                                string sealHash = sealCrypto.ComputeKeyedHashCode(emlContents, Utilities.GetDecodedString(MinoZoSettingsProvider.DigitalSealAddress));
                                                                                xRDocsSecurityHeaders.AppendLine(string.Format(Properties.Resources.XPostSealHash, sealHash));
                                                                                xRDocsSecurityHeaders.AppendLine(Properties.Resources.XPostSealSig);
                                                                            }
                                                                            // AESEncryptEml returns the encrypted file path and
                                                                            // a header line, and receives the header builder by
                                                                            // ref. The seal flag passed is the form's
                                                                            // DigitalSeal, or false without a form. Only when
                                                                            // both results are non-empty is the file attached
                                                                            // hidden, after attachments with the same extension
                                                                            // are removed, and the header line appended.
                                                                            string encryptionHeader = "";
                                                                            encryptedFilePath = "";
                                                                            if (sendOptionsForm != null)
                                                                            {
                                                                                encryptedFilePath = Utilities.AESEncryptEml(emlFilePath, ref xRDocsSecurityHeaders, sendOptionsForm.DigitalSeal, out encryptionHeader);
                                                                            }
                                                                            else
                                                                            {
                                                                                encryptedFilePath = Utilities.AESEncryptEml(emlFilePath, ref xRDocsSecurityHeaders, false, out encryptionHeader);
                                                                            }
                                                                            if ((!string.IsNullOrEmpty(encryptedFilePath)) && (!string.IsNullOrEmpty(encryptionHeader)))
                                                                            {
                                                                                finalAttachments = newMail.Attachments;
                                                                                RemoveDupeAtts(ref finalAttachments, Properties.Resources.SecureExtension);
                                                                                finalAttachment = finalAttachments.Add(encryptedFilePath, _missing, _missing, Path.GetFileName(encryptedFilePath));
                                                                                finalAttachment[RDOUtils.PR_ATTACHMENT_HIDDEN] = true;
                                                                                finalAttachment = null;
                                                                                finalAttachments = null;
                                                                                xRDocsSecurityHeaders.AppendLine(encryptionHeader);
                                                                            }
                                                                            // The header text is written after the encryption
                                                                            // header has been appended, so the registration data
                                                                            // file includes it.
                                                                            using (StreamWriter writer = new StreamWriter(regdataFilePath))
                                                                            {
                                                                                writer.Write(xRDocsSecurityHeaders.ToString());
                                                                                writer.Flush();
                                                                            }
                                                                        }
                                                                        else if (((sendOptionsForm != null) && (sendOptionsForm.DigitalSeal)) || ((MinoZoSettingsProvider.SendButtonSeal) && (_sendButtonClicked)))
                                                                        {
                                                                            // Seal without encryption. With password-method
                                                                            // encryption the EML was already written above;
                                                                            // without it, the EML is saved here first. The
                                                                            // sealed file is a copy of the EML with the sealed
                                                                            // extension, and its text is hashed as in the
                                                                            // encryption branch.
                                                                            Crypto sealCrypto = new Crypto();
                                                                            sealedFilePath = Path.ChangeExtension(emlFilePath, Properties.Resources.SealedExtension);
                                                                            if (!MinoZoSettingsProvider.EncryptionMethodPassword)
                                                                            {
                                                                                newMail.Save();
                                                                                newMail.SaveAs(emlFilePath, Redemption.rdoSaveAsType.olRFC822);
                                                                            }
                                                                            // File.Copy is called without overwrite, so an
                                                                            // existing file at sealedFilePath raises an
                                                                            // exception, which the outer catch turns into a
                                                                            // failed send.
                                                                            File.Copy(emlFilePath, sealedFilePath);
                                                                            string sealedContents;
                                                                            using (StreamReader reader = new StreamReader(sealedFilePath))
                                                                            {
                                                                                sealedContents = reader.ReadToEnd();
                                                                            }
                                                                            string sealHash = sealCrypto.ComputeKeyedHashCode(sealedContents, Utilities.GetDecodedString(MinoZoSettingsProvider.DigitalSealAddress));
                                                                            xRDocsSecurityHeaders.AppendLine(string.Format(Properties.Resources.XPostSealHash, sealHash));
                                                                            xRDocsSecurityHeaders.AppendLine(Properties.Resources.XPostSealSig);
                                                                            using (StreamWriter writer = new StreamWriter(regdataFilePath))
                                                                            {
                                                                                writer.Write(xRDocsSecurityHeaders.ToString());
                                                                                writer.Flush();
                                                                            }
                                                                            // The sealed copy is attached hidden after
                                                                            // attachments with the sealed extension are removed.
                                                                            // The header text, written just before, contains the
                                                                            // seal hash.
                                                                            finalAttachments = newMail.Attachments;
                                                                            RemoveDupeAtts(ref finalAttachments, Properties.Resources.SealedExtension);
                                                                            finalAttachment = finalAttachments.Add(sealedFilePath, _missing, _missing, Path.GetFileName(sealedFilePath));
                                                                            finalAttachment[RDOUtils.PR_ATTACHMENT_HIDDEN] = true;
                                                                            finalAttachment = null;
                                                                            finalAttachments = null;
                                                                        }
                                                                        else
                                                                        {
                                                                            // No seal and no encryption: only the collected
                                                                            // headers are written.
                                                                            using (StreamWriter writer = new StreamWriter(regdataFilePath))
                                                                            {
                                                                                writer.Write(xRDocsSecurityHeaders.ToString());
                                                                                writer.Flush();
                                                                            }
                                                                        }
                                                                        // As on the API path, the registration file is
                                                                        // encrypted and attached hidden in place of any
                                                                        // earlier one, and a missing file fails the send.
                                                                        newMail.Save();
                                                                        if (File.Exists(regdataFilePath))
                                                                        {
                                                                            regdataFilePath = Utilities.AESEncryptRegData(regdataFilePath);
                                                                            if (File.Exists(regdataFilePath))
                                                                            {
                                                                                finalAttachments = newMail.Attachments;
                                                                                RemoveRegDataTxtAttachment(ref finalAttachments);
                                                                                finalAttachment = finalAttachments.Add(regdataFilePath, _missing, _missing, Properties.Resources.RegistrationDataAttachmentFile);
                                                                                finalAttachment.FileName = Properties.Resources.RegistrationDataAttachmentFile;
                                                                                finalAttachment[RDOUtils.PR_ATTACHMENT_HIDDEN] = true;
                                                                                try
                                                                                {
                                                                                    Utilities.ClearFileAttributes(regdataFilePath);
                                                                                    File.Delete(regdataFilePath);
                                                                                }
                                                                                catch (System.Exception ex)
                                                                                {
                                                                                    Logger.LogException(ex, ex.Message);
                                                                                }
                                                                                finalAttachment = null;
                                                                                finalAttachments = null;
                                                                            }
                                                                            else
                                                                            {
                                                                                returnValue = false;
                                                                                _invalidRecips = true;
                                                                                Logger.LogInfo(eLogLevel.Error, Properties.Resources.RegdataDoesntExist + regdataFilePath);
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            returnValue = false;
                                                                            _invalidRecips = true;
                                                                            Logger.LogInfo(eLogLevel.Error, Properties.Resources.RegdataDoesntExist + regdataFilePath);
                                                                        }
                                                                    }

                                                                    // Final hand-off, as on the API path, with two
                                                                    // additions on the Sent Items copy: the client-code
                                                                    // subject and, after an internal send under
                                                                    // SendButtonSealInternal, the external recipient
                                                                    // lists stored as user properties.
                                                                    if (returnValue)
                                                                    {
                                                                        newMail.Save();
                                                                        string originalSubject = newMail.Subject;
                                                                        outboxItems = outboxFolder.Items;
                                                                        mailForOutbox = outboxItems.Add();
                                                                        newMail.CopyTo(mailForOutbox);
                                                                        string moreMailHTML = newMail.HTMLBody;
                                                                        newMail.Delete(Redemption.redDeleteFlags.dfSoftDelete);
                                                                        if (string.IsNullOrEmpty(mailForOutbox.ConversationIndex)) { mailForOutbox.CreateConversationIndex(); }
                                                                        if (String.IsNullOrEmpty(mailForOutbox.Subject))
                                                                        { mailForOutbox.Subject = originalSubject; }
                                                                        if (mailForOutbox[RDOUtils.PR_MESSAGE_DELIVERY_TIME] == null)
                                                                        {
                                                                            mailForOutbox[RDOUtils.PR_MESSAGE_DELIVERY_TIME] = DateTime.Now.ToUniversalTime();
                                                                        }
                                                                        if (OSAttachments.Count == 1)
                                                                        {
                                                                            int smartNoAttachTag = mailForOutbox.GetIDsFromNames("{00062008-0000-0000-C000-000000000046}", RDOUtils.PR_Hide_Item_Attachments) | RDOUtils.PT_BOOLEAN;
                                                                            mailForOutbox[smartNoAttachTag] = true;
                                                                        }

                                                                        if (MinoZoSettingsProvider.FeatureEnableSentItems)
                                                                        {
                                                                            sentMailFolder = Connect.Globals.SentItemsFolder;
                                                                            sentMailFolderItems = sentMailFolder.HiddenItems;
                                                                            addNote = sentMailFolderItems.Add();
                                                                            copyMail.CopyTo(addNote);
                                                                            addNote.Save();
                                                                            if ((MinoZoSettingsProvider.StoreSideNote) && (SendToSideNote | SendCCSideNote | SendBCCSideNote) && (!string.IsNullOrEmpty(SideNoteText)))
                                                                            {
                                                                                string mergedToResult = Utilities.MergeStoredSideNoteInfo(addNote.HTMLBody, SideNoteText, addNote.To, SendToSideNote, addNote.CC, SendCCSideNote, addNote.BCC, SendBCCSideNote);
                                                                                string replacementString = "";
                                                                                bool toFound = Utilities.InsertStringIntoHTMLBody(addNote.HTMLBody, mergedToResult, out replacementString);
                                                                                if (toFound)
                                                                                {
                                                                                    addNote.HTMLBody = replacementString;
                                                                                    addNote.Save();
                                                                                }
                                                                            }
                                                                            object sentMailItem = 2 + ":" + addNote.EntryID;
                                                                            EventArgs eventArgs = new EventArgs();
                                                                            Connect.instance.FireEvent2(sentMailItem, eventArgs);
                                                                            // The client-code subject is applied to the Sent
                                                                            // Items copy after its event has fired, and it is
                                                                            // not saved again at this point.
                                                                            if (!string.IsNullOrEmpty(clientCodeSubject))
                                                                            {
                                                                                addNote.Subject = clientCodeSubject;
                                                                            }
                                                                            if (MinoZoSettingsProvider.SendButtonSealInternal & internalMailSent)
                                                                            {
                                                                                Redemption.RDOUserProperties userPropertiesFinal = addNote.UserProperties;
                                                                                Redemption.RDOUserProperty userPropertyFinal = null;
                                                                                if (userPropertiesFinal != null)
                                                                                {
                                                                                    userPropertyFinal = userPropertiesFinal.Add(Properties.Resources.PribeDexInternalTo, rdoUserPropertyType.olText, true);
                                                                                    if (userPropertyFinal != null)
                                                                                    {
                                                                                        userPropertyFinal.Value = toExternal;
                                                                                    }
                                                                                    userPropertyFinal = null;
                                                                                    userPropertyFinal = userPropertiesFinal.Add(Properties.Resources.PribeDexInternalCc, rdoUserPropertyType.olText, true);
                                                                                    if (userPropertyFinal != null)
                                                                                    {
                                                                                        userPropertyFinal.Value = ccExternal;
                                                                                    }
                                                                                    userPropertyFinal = null;
                                                                                    userPropertyFinal = userPropertiesFinal.Add(Properties.Resources.PribeDexInternalBcc, rdoUserPropertyType.olText, true);
                                                                                    if (userPropertyFinal != null)
                                                                                    {
                                                                                        userPropertyFinal.Value = bccExternal;
                                                                                    }
                                                                                    userPropertyFinal = null;
                                                                                    userPropertiesFinal = null;
                                                                                }
                                                                            }
                                                                        }
                                                                        mailForOutbox.HTMLBody = moreMailHTML;
                                                                        SetupSearchForParentItem();
                                                                        mailForOutbox.Send();
                                                                        object newMailItem = 1 + ":" + mailForOutbox.EntryID;
                                                                        EventArgs eventArgs2 = new EventArgs();
                                                                        Connect.instance.FireEvent2(newMailItem, eventArgs2);
                                                                        if (MinoZoSettingsProvider.FeatureEnableSentItems)
                                                                        {
                                                                            Utilities.MakeItemLookSent(addNote, mailForOutbox, _mail);
                                                                            if ((Connect.Globals.OutlookSendImmediate) || (_simpleMAPI))
                                                                            {
                                                                                _callSendAll = true;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    Logger.LogInfo(eLogLevel.Error, Properties.Resources.RegdataTxtPathNull);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (result == DialogResult.OK)
                                                {
                                                    if (newMail != null)
                                                    {
                                                        newMail.Delete(Redemption.redDeleteFlags.dfSoftDelete);
                                                        Utilities.DisposeCOMObject(newMail);
                                                        newMail = null;
                                                    }

                                                    // Large-mail branch, reached with result OK when
                                                    // large mail was chosen by size or in the form. Each
                                                    // option group uses its own RightRecipient setting,
                                                    // and when no earlier test matched,
                                                    // RightRecipientFileShare decides. A failed check
                                                    // skips the hand-off, and the method ends false.
                                                    if (((mailSendingOption == SendingOptions.Encrypt) || (mailSendingOption == SendingOptions.Encrypt_MessageLevel) || (mailSendingOption == SendingOptions.Encrypt_Transmission)) &&
                                                        (MinoZoSettingsProvider.DataShieldEnabled && MinoZoSettingsProvider.RightRecipientEncrypt))
                                                    {
                                                        returnValue = Utilities.CheckVerifiedRecipients(copyMail.Recipients);
                                                    }
                                                    else if ((mailSendingOption == SendingOptions.Registered) && MinoZoSettingsProvider.DataShieldEnabled && MinoZoSettingsProvider.RightRecipientTrack)
                                                    {
                                                        returnValue = Utilities.CheckVerifiedRecipients(copyMail.Recipients);
                                                    }
                                                    else if ((mailSendingOption == SendingOptions.Unmarked) && MinoZoSettingsProvider.DataShieldEnabled && MinoZoSettingsProvider.RightRecipientUnmarked)
                                                    {
                                                        returnValue = Utilities.CheckVerifiedRecipients(copyMail.Recipients);
                                                    }
                                                    else if (((mailSendingOption == SendingOptions.Esign_Email) || (mailSendingOption == SendingOptions.Esign_Hand) || (mailSendingOption == SendingOptions.Esign_Tags)) &&
                                                        (MinoZoSettingsProvider.DataShieldEnabled && MinoZoSettingsProvider.RightRecipientESign))
                                                    {
                                                        returnValue = Utilities.CheckVerifiedRecipients(copyMail.Recipients);
                                                    }
                                                    else if(MinoZoSettingsProvider.DataShieldEnabled && MinoZoSettingsProvider.RightRecipientFileShare)
                                                    {
                                                        returnValue = Utilities.CheckVerifiedRecipients(copyMail.Recipients);
                                                    }

                                                    if (returnValue)
                                                    {
                                                        // The signature image is made with false as the
                                                        // third argument. Its path, which may be empty, is
                                                        // passed to LargeMailSendHandler.
                                                        string signatureFileString = "";
                                                        bool useAttachedSignatureFile = false;
                                                        if (sendOptionsForm != null)
                                                        { useAttachedSignatureFile = sendOptionsForm.UseSignaturePadFile; }
                                                        else if ((MinoZoSettingsProvider.SignaturePadEnabledDefault) && (MinoZoSettingsProvider.SignaturePadUsePreselectDefault))
                                                        { useAttachedSignatureFile = true; }
                                                        else { useAttachedSignatureFile = false; }
                                                        if (useAttachedSignatureFile)
                                                        {
                                                            string settingsFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Properties.Resources.MinoZo);
                                                            if (Directory.Exists(settingsFolder))
                                                            {
                                                                string savedSignPadFile = Path.Combine(settingsFolder, Properties.Resources.LastSignaturePadImage);
                                                                if (File.Exists(savedSignPadFile))
                                                                {
                                                                    string safeAddressString = "";
                                                                    if (!(String.IsNullOrEmpty(Connect.Globals.DefaultEmailAddress)))
                                                                    { safeAddressString = Connect.Globals.DefaultEmailAddress; }
                                                                    else
                                                                    { safeAddressString = Connect.Globals.SafeUser.Address; }
                                                                    signatureFileString = SignaturePad.MakeFinalSignatureImageFile(savedSignPadFile, safeAddressString, false);
                                                                }
                                                            }
                                                        }

                                                        // This Sent Items copy is created in the visible
                                                        // Items, not HiddenItems. It is built field by
                                                        // field: subject, recipients through
                                                        // AddLargeMailRecipients, embedded images from
                                                        // copyMail, and the Sent and UnRead flags so it
                                                        // looks sent.
                                                        sentMailFolder = Connect.Globals.SentItemsFolder;
                                                        sentMailFolderItems = sentMailFolder.Items;
                                                        addNote = sentMailFolderItems.Add();
                                                        addNote.Subject = copyMail.Subject;

                                                        AddLargeMailRecipients(ref addNote, copyMail);

                                                        LargeMailMessageProperties lmProps = new LargeMailMessageProperties();
                                                        FixEmbeddedImages(ref addNote, ref copyMail);
                                                        addNote.Sent = true; addNote.UnRead = false; //look sent
                                                        // A missing delivery time is set to the current UTC
                                                        // time.
                                                        if (addNote[RDOUtils.PR_MESSAGE_DELIVERY_TIME] == null)
                                                        {
                                                            addNote[RDOUtils.PR_MESSAGE_DELIVERY_TIME] = DateTime.Now.ToUniversalTime();
                                                        }

                                                        // RemoveExistingLargeMailAttachments returns the
                                                        // files taken from copyMail. Files chosen in
                                                        // SendOptionsFull are appended with an empty
                                                        // ContentID.
                                                        List<AttachmentProperties> largeMailAttachments = RemoveExistingLargeMailAttachments(ref copyMail);
                                                        if ((sendOptionsForm != null) && (sendOptionsForm.LargeMailFiles.Count > 0))
                                                        {
                                                            foreach (string filePath in sendOptionsForm.LargeMailFiles)
                                                            {
                                                                AttachmentProperties onefile = new AttachmentProperties();
                                                                onefile.ContentID = "";
                                                                onefile.FilePath = filePath;
                                                                largeMailAttachments.Add(onefile);
                                                            }
                                                        }

                                                        // Without a live large-mail session, the stored
                                                        // address and password are decrypted with
                                                        // Crypto.RSADecrypt and exchanged for a token, which
                                                        // is saved on success.
                                                        bool largeMailLoggedOn = Utilities.IsLargeMailLoggedOn();
                                                        if (!largeMailLoggedOn)
                                                        {
                                                            Crypto crypto = new Crypto();

                                                            string userName = crypto.RSADecrypt(MinoZoSettingsProvider.LargeMailEmailAddress);
                                                            string password = crypto.RSADecrypt(MinoZoSettingsProvider.LargeMailPassword);
                                                            largeMailLoggedOn = Connect.Globals.LargeMailAPI.GetToken(userName, password);
                                                            if (largeMailLoggedOn)
                                                            {//save token again intead of login, etc. too expensive otherwise
                                                                Utilities.SaveLargeMailToken();
                                                            }
                                                        }

                                                        // Both the sent-look step and the logon must
                                                        // succeed. Otherwise the method ends false,
                                                        // _sentUsingLargeMail is false and the error dialog
                                                        // below appears.
                                                        bool makeSentItemResult = MakeLargeMailItemLookSent(ref addNote, copyMail); //set COMAddin/Outlook Remote server behaviors

                                                        if ((makeSentItemResult) && (largeMailLoggedOn))
                                                        {
                                                            // The list of large-mail file names is appended at
                                                            // the end of the Sent Items body, with newlines
                                                            // turned into HTML newlines. The copy is saved
                                                            // before its event fires.
                                                            string attachmentListForBody = Utilities.BuildLargeMailFileNameAttachmentList(largeMailAttachments);

                                                            string replacementString = "";

                                                            string prependHTMLBody = Properties.Resources.HTMLNewline + attachmentListForBody.Replace(Environment.NewLine, Properties.Resources.HTMLNewline) + Properties.Resources.HTMLNewline;
                                                            bool foundBodyTag = Utilities.InsertStringIntoHTMLBodyEnd(addNote.HTMLBody, prependHTMLBody, out replacementString);
                                                            if (foundBodyTag)
                                                            { addNote.HTMLBody = replacementString; }
                                                            addNote.Save(); //do this before calling the onsent - ItemAdd op, LargeMail needs this before subject line set


                                                            object largeMailMoreoveritem = 2 + ":" + addNote.EntryID;
                                                            EventArgs eventArgsLargeMailMore = new EventArgs();
                                                            Connect.instance.FireEvent2(largeMailMoreoveritem, eventArgsLargeMailMore);


                                                            // The Outlook version and the add-in assembly
                                                            // version are sent with the properties.
                                                            string adminOutlookVersion = Connect.Globals.OlApplication.Version;
                                                            string addinVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

                                                            // Commas in the internal lists become semicolons:
                                                            // "a@x, b@x" becomes "a@x; b@x".
                                                            string ccListM = ccInternal.Replace(',', ';');
                                                            string bccListM = bccInternal.Replace(',', ';');
                                                            string toRecipsString = toInternal.Replace(',', ';');

                                                            lmProps.AddinVersion = addinVersion;
                                                            lmProps.OutlookVersion = adminOutlookVersion;
                                                            lmProps.Bcc = bccListM;
                                                            lmProps.Cc = ccListM;
                                                            lmProps.OriginalMailEntryID = _mail.EntryID;
                                                            lmProps.SentMailEntryID = addNote.EntryID;
                                                            // The body sent through large mail is converted from
                                                            // the inspector's Word editor document, not taken
                                                            // from the Sent Items copy.
                                                            Microsoft.Office.Interop.Word.Document wordDocument = _insp.WordEditor;
                                                            string htmlBody = Utilities.ConvertDocToHtml(wordDocument);
                                                            wordDocument = null;
                                                            lmProps.HTMLBody = htmlBody;
                                                            lmProps.Subject = addNote.Subject;
                                                            lmProps.To = toRecipsString;
                                                            // With SendOptionsFull, its choices fill the
                                                            // properties. TLS is true only for Encrypt with
                                                            // Encrypt_Transmission.
                                                            if (sendOptionsForm != null)
                                                            {
                                                                lmProps.SendOption = sendOptionsForm.SendOptionSelected;
                                                                if ((lmProps.SendOption == SendingOptions.Encrypt) && (sendOptionsForm.EncryptReceiveOptions == EncryptReceiveOptions.Encrypt_Transmission))
                                                                {
                                                                    lmProps.TLS = true;
                                                                }
                                                                else
                                                                {
                                                                    lmProps.TLS = false;
                                                                }
                                                                lmProps.AutoPassword = (sendOptionsForm.SystemGeneratedPassword);
                                                                lmProps.CcChecked = sendOptionsForm.ccChecked;
                                                                lmProps.BccChecked = sendOptionsForm.bccChecked;
                                                                lmProps.SideNoteText = sendOptionsForm.SideNoteText;
                                                                lmProps.ToChecked = sendOptionsForm.toChecked;
                                                                lmProps.DisappearingInk = default(DisappearingInkProperties);
                                                                lmProps.DisappearingInk.Enabled = sendOptionsForm.DisappearingInkChecked;
                                                                lmProps.DisappearingInk.Encrypt = MinoZoSettingsProvider.DisappearingInkEncrypt;
                                                                lmProps.DisappearingInk.LinkText = MinoZoSettingsProvider.DisappearingInkLinkText;
                                                                lmProps.DisappearingInk.ViewDuration = MinoZoSettingsProvider.DisappearingInkViewTime;
                                                                lmProps.DisappearingInk.ViewNum = MinoZoSettingsProvider.DisappearingInkViews;
                                                                lmProps.DisappearingInk.To = sendOptionsForm.toChecked;
                                                                lmProps.DisappearingInk.Cc = sendOptionsForm.ccChecked;
                                                                lmProps.DisappearingInk.Bcc = sendOptionsForm.bccChecked;
                                                                lmProps.DisappearingInk.CustomText = sendOptionsForm.DisappearingInkText;

                                                                lmProps.LargeMail = sendOptionsForm.LargeMail;
                                                                lmProps.RegisterReply = sendOptionsForm.RegisterReply;
                                                                lmProps.DigitalSeal = sendOptionsForm.DigitalSeal;
                                                                lmProps.Password = sendOptionsForm.Password;
                                                            }
                                                            else
                                                            {
                                                                // Without the form, defaults fill in. There is no
                                                                // side note or disappearing ink, LargeMail is true,
                                                                // and reply registration follows both settings. The
                                                                // digital seal needs a seal address and both seal
                                                                // settings. TLS is set only for Encrypt without
                                                                // password-method encryption and with
                                                                // system-generated passwords. The password is random
                                                                // when passwords are system-generated, otherwise
                                                                // encryptionPassword.
                                                                lmProps.SendOption = mailSendingOption;
                                                                if ((lmProps.SendOption == SendingOptions.Encrypt) && (!(MinoZoSettingsProvider.EncryptionMethodPassword)) && (MinoZoSettingsProvider.SystemGeneratedPasswordDefault))
                                                                {
                                                                    lmProps.TLS = true;
                                                                }
                                                                else
                                                                {
                                                                    lmProps.TLS = false;
                                                                }

                                                                lmProps.CcChecked = false;
                                                                lmProps.BccChecked = false;
                                                                lmProps.SideNoteText = "";
                                                                lmProps.ToChecked = false;
                                                                lmProps.DisappearingInk = default(DisappearingInkProperties);
                                                                lmProps.DisappearingInk.Enabled = false;
                                                                lmProps.DisappearingInk.Encrypt = false;
                                                                lmProps.DisappearingInk.Cc = false;
                                                                lmProps.DisappearingInk.Bcc = false;
                                                                lmProps.DisappearingInk.CustomText = "";
                                                                lmProps.DisappearingInk.LinkText = "";
                                                                lmProps.DisappearingInk.ViewDuration = 0;
                                                                lmProps.DisappearingInk.ViewNum = 0;

                                                                lmProps.LargeMail = true;
                                                                lmProps.RegisterReply = MinoZoSettingsProvider.RegisterReplyEnabled & MinoZoSettingsProvider.RegisterReplyPreselectDefault;
                                                                lmProps.DigitalSeal = (!string.IsNullOrEmpty(MinoZoSettingsProvider.DigitalSealAddress)) && MinoZoSettingsProvider.DigitalSealDefault && MinoZoSettingsProvider.DigitalSealPreselectDefault;
                                                                if (MinoZoSettingsProvider.SystemGeneratedPasswordDefault)
                                                                {
                                                                    lmProps.Password = Utilities.GetRandomPassword();
                                                                }
                                                                else
                                                                {
                                                                    lmProps.Password = encryptionPassword;
                                                                }
                                                            }

                                                            //do a test for no large email to recipients whatsoever, so we don't trigger a false start
                                                            if ((string.IsNullOrEmpty(lmProps.To)) && (string.IsNullOrEmpty(lmProps.Cc)) && (string.IsNullOrEmpty(lmProps.Bcc)))
                                                            { _sentUsingLargeMail = false; }
                                                            else
                                                            {
                                                                // A password that is blank after trimming is
                                                                // replaced by a random one; "   " becomes a
                                                                // generated password.
                                                                if (string.IsNullOrEmpty(lmProps.Password.Trim()))
                                                                {
                                                                    lmProps.Password = Utilities.GetRandomPassword();
                                                                }
                                                                // With StoreSideNote and a side note for some
                                                                // recipient group, the side note is merged into the
                                                                // Word-derived body held in lmProps. That result
                                                                // replaces the Sent Items copy's body, which is then
                                                                // saved.
                                                                if (MinoZoSettingsProvider.StoreSideNote && (lmProps.ToChecked | lmProps.CcChecked | lmProps.BccChecked) && (!string.IsNullOrEmpty(lmProps.SideNoteText)))
                                                                {//update the stored properties
                                                                    string mergedToResult = Utilities.MergeStoredSideNoteInfo(lmProps.HTMLBody, lmProps.SideNoteText, lmProps.To, lmProps.ToChecked, lmProps.Cc, lmProps.CcChecked, lmProps.Bcc, lmProps.BccChecked);
                                                                    bool toFound = false;
                                                                    string sideNoteReplacement = "";
                                                                    toFound = Utilities.InsertStringIntoHTMLBody(lmProps.HTMLBody, mergedToResult, out sideNoteReplacement);
                                                                    if (toFound)
                                                                    {
                                                                        addNote.HTMLBody = sideNoteReplacement;
                                                                        addNote.Save();
                                                                    }
                                                                }
                                                                // The handler is registered in LargeMailList under
                                                                // lmProps.GetHashCode(); an entry already under that
                                                                // key is removed first. The result of
                                                                // StartLargeMailHandler becomes _sentUsingLargeMail.
                                                                LargeMailSendHandler lmHandle = new LargeMailSendHandler(lmProps, ref largeMailAttachments, signatureFileString);
                                                                int hashCodeOfProps = lmProps.GetHashCode();
                                                                if (Connect.Globals.LargeMailList.ContainsKey(hashCodeOfProps))
                                                                {
                                                                    Connect.Globals.LargeMailList.Remove(hashCodeOfProps);
                                                                }
                                                                Connect.Globals.LargeMailList.Add(hashCodeOfProps, lmHandle);
                                                                _sentUsingLargeMail = lmHandle.StartLargeMailHandler();
                                                            }
                                                            // The method reports false even after a successful
                                                            // hand-off. The finally block then runs its failure
                                                            // cleanup, which keeps the Sent Items copy when
                                                            // _sentUsingLargeMail is true.
                                                            returnValue = false;
                                                        }
                                                        else
                                                        {
                                                            returnValue = false;
                                                            _sentUsingLargeMail = false;
                                                        }

                                                        // On failure, the handler entry is removed again by
                                                        // the same hash key. If that throws, the API error
                                                        // status is logged. The user then sees
                                                        // LargeMailSendingProblem.
                                                        if (!(_sentUsingLargeMail))
                                                        {
                                                            try
                                                            {
                                                                Connect.Globals.LargeMailList.Remove(lmProps.GetHashCode());
                                                            }
                                                            catch (System.Exception ex)
                                                            {
                                                                Logger.LogException(ex, ex.Message);

                                                                Logger.LogInfo(eLogLevel.Error, Connect.Globals.LargeMailAPI.ErrorStatus.error_description);
                                                            }
                                                            MessageBox.Show(_win, Properties.Resources.LargeMailSendingProblem, Properties.Resources.LanmeLio, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        }
                                                        else
                                                        {
                                                            // A successful hand-off counts as FileShare and
                                                            // TotalRegistered, plus SideNote when side-note or
                                                            // disappearing-ink text is present.
                                                            LanmeLioRecommendsLoggingInfo loggingInfo = Connect.Globals.LanmeLioRecommendsLoggingInfo;
                                                            RegisteredSends loggingRegisteredSummary = loggingInfo.RegisteredSummary;

                                                            loggingRegisteredSummary.FileShare = loggingRegisteredSummary.FileShare + 1;

                                                            if (!(String.IsNullOrEmpty(lmProps.SideNoteText)) || !(String.IsNullOrEmpty(lmProps.DisappearingInk.CustomText))) //unlike normal sending, these are always counted as SideNote, and don't report DI as an operation
                                                            {
                                                                loggingRegisteredSummary.SideNote = loggingRegisteredSummary.SideNote + 1;
                                                            }
                                                            loggingRegisteredSummary.TotalRegistered = loggingRegisteredSummary.TotalRegistered + 1;

                                                            loggingInfo.RegisteredSummary = loggingRegisteredSummary;
                                                            Connect.Globals.LanmeLioRecommendsLoggingInfo = loggingInfo;
                                                            LanmeLioRecommendsLogging.SaveLanmeLioRecommendsFile();

                                                            // The Sent Items appendix is added to the subject
                                                            // once; the EndsWith check keeps it from being
                                                            // doubled.
                                                            if (!addNote.Subject.EndsWith(Properties.Resources.SentItemsSubjectAppendix, StringComparison.CurrentCultureIgnoreCase))
                                                            {
                                                                addNote.Subject = addNote.Subject + Properties.Resources.SentItemsSubjectAppendix;
                                                                addNote.Save();
                                                            }
                                                            SetupSearchForParentItem();
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Neither send branch ran. A Cancel from the
                                                    // large-mail warning or a failed internal copy ends
                                                    // false with _invalidRecips cleared. Yes with an
                                                    // internal copy sent, as when every recipient was
                                                    // external under NonRegisterInternal, counts as
                                                    // success. Anything else, such as a cancelled option
                                                    // dialog, ends false.
                                                    if (moreToDoResult == DialogResult.Cancel)
                                                    {
                                                        returnValue = false;
                                                        _invalidRecips = false;
                                                    }
                                                    else if ((moreToDoResult == DialogResult.Yes) && (internalMailSent))
                                                    {
                                                        returnValue = true;
                                                        result = DialogResult.OK;
                                                    }
                                                    else
                                                    {
                                                        returnValue = false;
                                                    }
                                                }

                                                // The dialogs are released after the send.
                                                // SendOptionsFull's CloseMessage closes the
                                                // inspector and discards the draft.
                                                if (sendOptionsForm != null)
                                                {
                                                    if (sendOptionsForm.CloseMessage)
                                                    {
                                                        _insp.Close(OlInspectorClose.olDiscard);
                                                    }
                                                    sendOptionsForm.Dispose();
                                                    sendOptionsForm = null;
                                                }
                                                if (registeredSecureOnlyForm != null)
                                                {
                                                    registeredSecureOnlyForm.Dispose();
                                                    registeredSecureOnlyForm = null;
                                                }
                                                if (passwordForm != null)
                                                {
                                                    passwordForm.Dispose();
                                                    passwordForm = null;
                                                }
                                                if (secureFullForm != null)
                                                {
                                                    secureFullForm.Dispose();
                                                    secureFullForm = null;
                                                }
                                                if (markedUnmarkedForm != null)
                                                {
                                                    markedUnmarkedForm.Dispose();
                                                    markedUnmarkedForm = null;
                                                }
                                            }
                                            else
                                            {
                                                // The hidden Drafts items are unavailable: the send
                                                // fails with DraftsHiddenItemsNull, and only API
                                                // sends get the error text.
                                                Logger.LogInfo(eLogLevel.Error, Properties.Resources.DraftsHiddenItemsNull);
                                                returnValue = false;
                                                _invalidRecips = true;
                                                if (ExternalSendOptionsCallMade)
                                                {
                                                    this.SendRegisteredReturn.ErrorMessage = Properties.Resources.DraftsHiddenItemsNull;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // No Drafts folder: the send fails in the same way
                                            // with FolderDraftsNull.
                                            Logger.LogInfo(eLogLevel.Error, Properties.Resources.FolderDraftsNull);
                                            returnValue = false;
                                            _invalidRecips = true;
                                            if (ExternalSendOptionsCallMade)
                                            {
                                                this.SendRegisteredReturn.ErrorMessage = Properties.Resources.FolderDraftsNull;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Every extracted list was empty, or only uncounted
                                        // external lists had addresses, so there is nobody to send
                                        // to.
                                        Logger.LogInfo(eLogLevel.Error, Properties.Resources.AllExtractedRecipientListsAreEmpty);
                                        returnValue = false;
                                        _invalidRecips = true;
                                        if (ExternalSendOptionsCallMade)
                                        {
                                            this.SendRegisteredReturn.ErrorMessage = Properties.Resources.AllExtractedRecipientListsAreEmpty;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // copyMail could not be opened from the saved EntryID.
                                _invalidRecips = true;
                                returnValue = false;
                                Logger.LogInfo(eLogLevel.Error, Properties.Resources.OriginalMailNull);
                                if (ExternalSendOptionsCallMade)
                                {
                                    this.SendRegisteredReturn.ErrorMessage = Properties.Resources.OriginalMailNull;
                                }
                            }
                        }
                        catch (System.Exception ex)
                        {
                            // Catches failures from the whole registered-send body. The subject
                            // goes into the log and, for API sends, into the error text.
                            Logger.LogException(ex, "Mail subject == " + _mail.Subject + " ex1: " + ex.Message);
                            returnValue = false;
                            if (ExternalSendOptionsCallMade)
                            {
                                this.SendRegisteredReturn.ErrorMessage = "Mail subject == " + _mail.Subject + " ex1: " + ex.Message;
                            }
                        }
                    }
                    else
                    {//we didn't find any external recips, so no need to select more
                        // Explains why the recipient check failed. More than 100 recipients shows
                        // an error naming the limit.
                        if (toList != null)
                        {
                            if (toList.Count > 100)
                            {
                                // TooManyRecipients is formatted with 100 for both placeholders.
                                string numberOfRecipsString = String.Format(Properties.Resources.TooManyRecipients, 100, 100);
                                Logger.LogInfo(eLogLevel.Error, numberOfRecipsString);

                                MessageBox.Show(_win, numberOfRecipsString, Properties.Resources.LanmeLio, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                _noCancelDialog = true;
                                if (ExternalSendOptionsCallMade)
                                {
                                    this.SendRegisteredReturn.ErrorMessage = numberOfRecipsString;
                                }
                            }
                            else
                            {
                                // Otherwise resolution failed. The saved state and the count are
                                // logged, and each recipient's name and address is logged at debug
                                // level.
                                Logger.LogInfo(eLogLevel.Error, Properties.Resources.CouldNotResolveRecipients + Environment.NewLine + Properties.Resources.MailItemSaved + _mail.Saved.ToString());
                                Logger.LogInfo(eLogLevel.Debug, Properties.Resources.MailItemRecipientsCount + toList.Count);
                                if (ExternalSendOptionsCallMade)
                                {
                                    this.SendRegisteredReturn.ErrorMessage = Properties.Resources.CouldNotResolveRecipients + Environment.NewLine + Properties.Resources.MailItemSaved + _mail.Saved.ToString() + Environment.NewLine + Properties.Resources.MailItemRecipientsCount + toList.Count;
                                }
                                if (toList.Count > 0)
                                {
                                    string[] recipsList = new string[toList.Count];
                                    // Outlook recipients are 1-based, so recipient ix goes into
                                    // array slot ix - 1.
                                    for (int ix = 1; ix <= toList.Count; ix++)
                                    {
                                        recipsList[ix - 1] = Properties.Resources.OLRecipName + toList[ix].Name + Properties.Resources.OLRecipAddress + toList[ix].Address;
                                    }
                                    Logger.LogInfo(eLogLevel.Debug, Properties.Resources.OLRecipsData, recipsList);
                                }
                            }
                        }

                        // Both failure cases end false with _invalidRecips set.
                        returnValue = false;
                        _invalidRecips = true;
                    }
                }
                catch (System.Exception ex)
                {
                    // Catches exceptions thrown outside the inner try, such as those from the
                    // Purview, attachment-word, subject and recipient checks.
                    Logger.LogException(ex, "ex: " + ex.Message);
                    if (ExternalSendOptionsCallMade)
                    {
                        this.SendRegisteredReturn.ErrorMessage = ex.Message;
                    }
                    returnValue = false;
                }
                finally
                {
                    // Failure cleanup runs only when returnValue is false. It undoes the user
                    // property, the temporary files and the items created during this call.
                    if (!returnValue)
                    {
                        try
                        {
                            // Exceptions from removing the user property are swallowed so that the
                            // rest of the cleanup still runs.
                            RemovePribeDexSentMailUserProp(); //must clean up.
                        }
                        catch { }
                        // Paths that were never set stay empty, and File.Exists returns false for
                        // them, so only files this call created are deleted. A failed delete is
                        // logged.
                        if (File.Exists(regdataFilePath))
                        {
                            try
                            {
                                Utilities.ClearFileAttributes(regdataFilePath);
                                File.Delete(regdataFilePath);
                            }
                            catch (System.Exception ex)
                            {
                                Logger.LogException(ex, "ex50: " + ex.Message);
                            }
                        }
                        if (File.Exists(emlFilePath))
                        {
                            try
                            {
                                Utilities.ClearFileAttributes(emlFilePath);
                                File.Delete(emlFilePath);
                            }
                            catch (System.Exception ex)
                            {
                                Logger.LogException(ex, "ex51: " + ex.Message);
                            }
                        }
                        if (File.Exists(sealedFilePath))
                        {
                            try
                            {
                                Utilities.ClearFileAttributes(sealedFilePath);
                                File.Delete(sealedFilePath);
                            }
                            catch (System.Exception ex)
                            {
                                Logger.LogException(ex, "ex52: " + ex.Message);
                            }
                        }
                        if (File.Exists(encryptedFilePath))
                        {
                            try
                            {
                                Utilities.ClearFileAttributes(encryptedFilePath);
                                File.Delete(encryptedFilePath);
                            }
                            catch (System.Exception ex)
                            {
                                Logger.LogException(ex, "ex53: " + ex.Message);
                            }
                        }
                        // The Outbox copy is soft-deleted when possible. During a sync callback
                        // (InSyncProcess) it is queued with AddItemToDeleteList instead, and a
                        // failed delete is queued the same way.
                        if (mailForOutbox != null)
                        {
                            if (!(Connect.Globals.InSyncProcess))
                            {
                                try
                                {
                                    mailForOutbox.Delete(Redemption.redDeleteFlags.dfSoftDelete);
                                }
                                catch (System.Exception ex)
                                {
                                    Logger.LogException(ex, "ex6: " + ex.Message);
                                    Connect.instance.AddItemToDeleteList(mailForOutbox.EntryID);
                                }
                            }
                            else
                            {//we are already being called back on change event from server, so don't delete here
                                try
                                {
                                    Connect.instance.AddItemToDeleteList(mailForOutbox.EntryID);
                                }
                                catch (System.Exception ex)
                                {
                                    Logger.LogException(ex, "ex7: " + ex.Message);
                                }
                            }
                        }

                        // The Sent Items copy is kept when the large-mail hand-off started, since
                        // that path reports false too.
                        if ((addNote != null) && (!_sentUsingLargeMail))
                        {
                            try
                            {//just fail out
                                addNote.Delete(Redemption.redDeleteFlags.dfSoftDelete);
                            }
                            catch (System.Exception ex)
                            {
                                Logger.LogException(ex, "ex8: " + ex.Message);
                                Connect.instance.AddItemToDeleteList(addNote.EntryID);
                            }
                        }
                        // A newMail still held when the send failed is soft-deleted, or queued for
                        // deletion if the delete throws.
                        if (newMail != null)
                        {
                            try
                            {//just fail out
                                newMail.Delete(Redemption.redDeleteFlags.dfSoftDelete);
                            }
                            catch (System.Exception ex)
                            {
                                Logger.LogException(ex, "ex9: " + ex.Message);
                                Connect.instance.AddItemToDeleteList(newMail.EntryID);
                            }
                        }
                    }

                    //cleanup
                    sentMailFolder = null;
                    draftsFolder = null;
                    outboxFolder = null;
                    copyMail = null;
                    // The remaining COM references are released through
                    // Utilities.DisposeCOMObject; the folder references above and copyMail are
                    // only set to null.
                    Utilities.DisposeCOMObject(userProperty);
                    userProperty = null;
                    Utilities.DisposeCOMObject(userProperties);
                    userProperties = null;
                    Utilities.DisposeCOMObject(attachment);
                    attachment = null;
                    Utilities.DisposeCOMObject(OSAttachments);
                    OSAttachments = null;
                    Utilities.DisposeCOMObject(finalAttachment);
                    finalAttachment = null;
                    Utilities.DisposeCOMObject(finalAttachments);
                    finalAttachments = null;
                    Utilities.DisposeCOMObject(addNote);
                    addNote = null;
                    Utilities.DisposeCOMObject(newMail);
                    newMail = null;
                    Utilities.DisposeCOMObject(toRecips);
                    toRecips = null;
                    Utilities.DisposeCOMObject(toList);
                    toList = null;
                    Utilities.DisposeCOMObject(draftsFolderItems);
                    draftsFolderItems = null;
                    Utilities.DisposeCOMObject(sentMailFolderItems);
                    sentMailFolderItems = null;
                    Utilities.DisposeCOMObject(outboxItems);
                    outboxItems = null;
                    Utilities.DisposeCOMObject(mailForOutbox);
                    mailForOutbox = null;
                    Utilities.DisposeCOMObject(internalMail);
                    internalMail = null;
                    // Cleared here on every exit from the try, and again after the if-else at the
                    // end of the method.
                    Connect.Globals.InSendRegistered = false;
                }
            }
            else
            {
                // Without a current message, the method returns false, and only API sends get the
                // MailIsNull text.
                Logger.LogInfo(eLogLevel.Error, Properties.Resources.MailIsNull);
                returnValue = false;
                if (ExternalSendOptionsCallMade)
                {
                    this.SendRegisteredReturn.ErrorMessage = Properties.Resources.MailIsNull;
                }
            }

            // Assigned only when control reaches the end of the method; the early returns inside
            // the try leave _deleteAfterClose as it was.
            _deleteAfterClose = returnValue;
            Connect.Globals.InSendRegistered = false;
            return returnValue;
        }
    }
}
