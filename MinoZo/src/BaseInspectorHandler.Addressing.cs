/*
 * Builds and rewrites Redemption (RDO) mail items for the inspector handler. It counts office and
 * PDF attachments, and copies recipients, a sender entry, conversation data and times onto a
 * separate large-mail item. It also saves that item's attachments out to temp files, and replaces
 * recipient lists with addresses parsed from comma-separated strings. A GUID user property on the
 * Outlook item, together with a suffix on its Mileage field, is added and removed as a matching
 * pair, and the send timer and send handler are created and torn down together. The methods catch
 * and log exceptions and report failure through a bool or an empty result rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Redemption;
using System.Timers;
using Exception = System.Exception;

namespace MinoZo
{
    partial class BaseInspectorHandler
    {
        /// <summary>
        /// Counts attachments whose file extension matches, ignoring case, one of the Word, Excel,
        /// PowerPoint or PDF extension strings held in resources. A null or empty collection gives
        /// 0, and attachments with no file name or no extension are skipped. On an exception the
        /// error is logged and the count gathered so far is returned, so a failure on the third of
        /// five attachments yields at most two.
        /// </summary>
        private int OfficePDFAttachmentsCount(RDOAttachments atts)
        {
            int count = 0;
            RDOAttachment att = null;

            try
            {
                if (atts != null)
                {
                    if (atts.Count > 0)
                    {
                        int atcount = atts.Count;
                        // RDO collections are 1-based, so the loop runs from 1 to Count inclusive;
                        // Count is read once before the loop starts.
                        for (int i = 1; i <= atcount; i++)
                        {
                            att = atts[i];
                            if (!String.IsNullOrEmpty(att.FileName))
                            {
                                string ext = Path.GetExtension(att.FileName);

                                if (!String.IsNullOrEmpty(ext))
                                {
                                    // The four checks are independent ifs: an extension equal to
                                    // any one of the listed resource strings adds one to the
                                    // count.
                                    if (ext.Equals(Properties.Resources.WordDocExtension, StringComparison.CurrentCultureIgnoreCase) ||
                                        ext.Equals(Properties.Resources.WordDocxExtension, StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        ++count;
                                    }

                                    if (ext.Equals(Properties.Resources.ExcelSheetExtension, StringComparison.CurrentCultureIgnoreCase) ||
                                        ext.Equals(Properties.Resources.ExcelXSheetExtension, StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        ++count;
                                    }

                                    if (ext.Equals(Properties.Resources.PPTDocExtension, StringComparison.CurrentCultureIgnoreCase) ||
                                        ext.Equals(Properties.Resources.PPTXDocExtension, StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        ++count;
                                    }

                                    if (ext.Equals(Properties.Resources.PDFExtension, StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        ++count;
                                    }
                                }
                            }

                            // The attachment reference is dropped at the end of each pass, so the
                            // local variable holds only the current attachment.
                            att = null;
                        }
                    }
                }
                return count;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                return count;
            }
            finally
            {
                att = null;
            }
        }

        /// <summary>
        /// Copies every recipient of the original item onto the sent item, one Add per recipient in
        /// index order. The sent item's recipients are not cleared first, so the copies are
        /// appended to any recipients already there. An exception is logged and stops the copy at
        /// the recipient that failed.
        /// </summary>
        private void AddLargeMailRecipients(ref RDOMail sentMail, RDOMail originalMail)
        {
            try
            {
                RDORecipients sentMailRecipients = sentMail.Recipients;
                RDORecipient recip_To = null;

                RDORecipients originalMailRecipients = originalMail.Recipients;
                RDORecipient recip_From = null;

                if(originalMailRecipients.Count > 0)
                {
                    int ocount = originalMailRecipients.Count;
                    for(int i = 1; i <= ocount; i++)
                    {
                        recip_From = originalMailRecipients[i];
                        // The recipient returned by Add is held in recip_To but not inspected
                        // further.
                        recip_To = sentMailRecipients.Add(recip_From);
                    }

                    sentMailRecipients = null;
                    recip_To = null;
                    originalMailRecipients = null;
                    recip_From = null;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Sets the sender of the large-mail copy to a one-off SMTP entry built from the current
        /// user's name and an address decrypted from settings, then gives the copy the original's
        /// conversation data and fresh send and delivery times. Returns false when the decrypted
        /// address or user name is empty, when no entry ID or address entry comes back, or on any
        /// exception outside the inner blocks. Failures while setting the two times are logged but
        /// leave the result true.
        /// </summary>
        private bool MakeLargeMailItemLookSent(ref RDOMail sentMail, RDOMail originalMail)
        {
            bool bRet = true;

            try
            {
                // The large-mail address is stored encrypted in settings and is decrypted here on
                // every call.
                Crypto cr = new Crypto();
                String email = cr.RSADecrypt(MinoZoSettingsProvider.LargeMailEmailAddress);
                String userName = Connect.Globals.SafeUser.Name;

                if (!String.IsNullOrEmpty(email) && (!String.IsNullOrEmpty(userName)))
                {
                    //build up the entryID of the sender address
                    RDOAddressBook newBook = Connect.Globals.RDOSession.AddressBook;
                    // A one-off entry ID carries the display name, address type and address
                    // itself, rather than pointing at an existing address-book entry.
                    string outEntryID = newBook.CreateOneOffEntryID(userName, Properties.Resources.SMTP, email, false, true);
                    newBook = null;

                    //Retrieve the sender's Address Entry
                    if (!String.IsNullOrEmpty(outEntryID))
                    {
                        RDOAddressEntry senderEntry = Connect.Globals.RDOSession.GetAddressEntryFromID(outEntryID, _missing);
                        if (senderEntry != null)
                        {
                            // Sender and SentOnBehalfOf get the same entry, so the two sender
                            // fields agree.
                            sentMail.Sender = senderEntry;
                            sentMail.SentOnBehalfOf = senderEntry;
                            senderEntry = null;
                        }
                        else
                            bRet = false;
                    }
                    else
                        bRet = false;

                    if(bRet)
                    {
                        // Copying ConversationIndex and ConversationTopic places the copy in the
                        // original's conversation. When the original has no index, a new one is
                        // created, and the topic is read from a named MAPI property of the
                        // original instead.
                        if (!String.IsNullOrEmpty(originalMail.ConversationIndex))
                        {
                            sentMail.ConversationIndex = originalMail.ConversationIndex;
                            sentMail.ConversationTopic = originalMail.ConversationTopic;
                        }
                        else
                        {
                            sentMail.CreateConversationIndex(sentMail, "");
                            sentMail.ConversationTopic = (string)originalMail["http://schemas.microsoft.com/mapi/proptag/0x0E1D001F"];
                        }

                        // Each time stamp is set inside its own try, so a failure on one does not
                        // skip the other or change the return value.
                        try
                        {
                            //don't use native mapi extended properties that define date user is supposed to see, just use the sentOn property
                            sentMail.SentOn = DateTime.Now;
                        }
                        catch (Exception ex)
                        {
                            string[] args = new string[] { "Error setting SentOn property", ex.Message };
                            Logger.LogException(ex, args);
                        }

                        try
                        {
                            //if it's null turn it into a current datetime
                            if (sentMail[RDOUtils.PR_MESSAGE_DELIVERY_TIME] == null)
                            {
                                // Only a missing delivery time is filled in, and it is written in
                                // UTC, while SentOn above takes local time.
                                sentMail[RDOUtils.PR_MESSAGE_DELIVERY_TIME] = DateTime.Now.ToUniversalTime();
                            }
                        }
                        catch (Exception ex)
                        {
                            string[] args = new string[] { "Error setting PR_MESSAGE_DELIVERY_TIME", ex.Message };
                            Logger.LogException(ex, args);
                        }
                    }
                    
                }
                else
                {
                    bRet = false;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Saves each attachment of the large-mail item to the temp folder, removes every
        /// attachment from the item, and returns a file path and content ID pair for each one
        /// saved. An attachment with an empty file name is removed without being saved or listed.
        /// On an exception the error is logged and the list built so far is returned, with the
        /// attachments not yet visited left on the item.
        /// </summary>
        private List<AttachmentProperties>
            RemoveExistingLargeMailAttachments(ref RDOMail largeMail)
        {
            List<AttachmentProperties> rdoAttachments =
                new List<AttachmentProperties>();

            try
            {
                RDOAttachments largeMailAtts = largeMail.Attachments;
                RDOAttachment att = null;

                if (largeMailAtts.Count > 0)
                {
                    string tempPath = Path.GetTempPath();
                    int acount = largeMailAtts.Count;
                    // Walking from Count down to 1 keeps indexes valid while removing: with three
                    // attachments, Remove(3), Remove(2) and Remove(1) never shift an index still
                    // to be visited. The returned list is therefore in reverse attachment order.
                    for (int i = acount; i >= 1; i--)
                    {
                        att = largeMailAtts[i];

                        string fileName = att.FileName;
                        if(!String.IsNullOrEmpty(fileName))
                        {
                            string filePath = Path.Combine(
                                tempPath, fileName);
                            
                            // When a file of the same name already exists in temp, the path is
                            // replaced by the one Utilities.GetUsableFileName returns before
                            // saving.
                            if(File.Exists(filePath))
                            {
                                filePath = Utilities.GetUsableFileName(filePath);
                            }
                            

                            att.SaveAsFile(filePath);

                            // The attachment's content ID is recorded together with the path it
                            // was saved to.
                            string ctID =
                                        att.ContentID;

                            AttachmentProperties props = new AttachmentProperties()
                            {
                                ContentID = ctID,
                                FilePath = filePath
                            };
                            
                            rdoAttachments.Add(props);
                        }

                        // Removal runs for every index, whether or not the attachment was saved.
                        largeMailAtts.Remove(i);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return rdoAttachments;
        }

        /// <summary>
        /// Marks the Outlook item by appending the Invalid resource suffix to its Mileage field,
        /// once, and by giving it a text user property that holds a GUID, which is returned. A
        /// non-empty existing value is reused, so repeated calls return the same GUID. The Mileage
        /// step and the property step sit in separate try blocks, so a failure in the first still
        /// lets the second run. A failure in the second is logged and returns whatever GUID was set
        /// so far, otherwise the empty string.
        /// </summary>
        private string AddPribeDexSentMailUserProp()
        {
            string guid = "";

            UserProperties mailProps = null;
            UserProperty mailProp = null;

            try
            {
                if (!String.IsNullOrEmpty(_mail.Mileage))
                {
                    // The EndsWith check keeps the suffix from being appended twice on repeated
                    // calls; an empty Mileage is left empty.
                    if (!_mail.Mileage.EndsWith(Properties.Resources.Invalid, StringComparison.CurrentCultureIgnoreCase))
                    {
                        _mail.Mileage = _mail.Mileage + Properties.Resources.Invalid;
                    }
                    
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }

            try
            {
                mailProps = _mail.UserProperties;

                mailProp = mailProps.Find(Properties.Resources.PribeDexSentMailGuid, true);

                if (mailProp == null)
                {
                    // The first Add passes true for adding the property to folder fields; if that
                    // throws, a second Add leaves that argument missing.
                    try
                    {
                        mailProp = mailProps.Add(Properties.Resources.PribeDexSentMailGuid,
                            OlUserPropertyType.olText, true, _missing);
                    }
                    catch
                    {
                        mailProp = mailProps.Add(Properties.Resources.PribeDexSentMailGuid,
                            OlUserPropertyType.olText, _missing, _missing);
                    }
                }

                if (mailProp != null)
                {
                    // An empty value means the property was just created or never filled, so a new
                    // GUID is generated; otherwise the stored one is returned unchanged.
                    if (String.IsNullOrEmpty(mailProp.Value.ToString()))
                    {
                        // Format "N" gives 32 hexadecimal digits with no hyphens.
                        guid = Guid.NewGuid().ToString("N");
                        mailProp.Value = guid;
                    }
                    else
                    {
                        guid = mailProp.Value.ToString();
                    }
                }

                return guid;
            }
            catch (Exception ex)
            {
                string[] args = new string[]
                {
                    Properties.Resources.ExceptionSavingMail, ex.Message
                };
                Logger.LogException(ex, args);
                return guid;
            }
            finally
            {
                mailProp = null;
                mailProps = null;
            }
        }

        

        /// <summary>
        /// Reverses AddPribeDexSentMailUserProp: strips one trailing Invalid suffix from Mileage
        /// and deletes the GUID property. Does nothing when _mail is null.
        /// </summary>
        private void RemovePribeDexSentMailUserProp()
        {
            if (_mail != null)
            {
                UserProperties mailProps = null;
                UserProperty mailProp = null;

                try
                {
                    //if its there remove invalid as well
                    if (!String.IsNullOrEmpty(_mail.Mileage))
                    {
                        if (_mail.Mileage.EndsWith(Properties.Resources.Invalid, StringComparison.CurrentCultureIgnoreCase))
                        {
                            // Cuts off exactly the suffix's length, so a Mileage of "12" followed
                            // by the suffix becomes "12". Because EndsWith ignores case, the
                            // suffix is also removed when stored in a different case.
                            _mail.Mileage = _mail.Mileage.Substring(0, _mail.Mileage.Length -
                                Properties.Resources.Invalid.Length);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                }

                try
                {
                    
                    
                    mailProps = _mail.UserProperties;

                    mailProp = mailProps.Find(Properties.Resources.PribeDexSentMailGuid, true);

                    if (mailProp != null)
                    {
                        try
                        {
                            // A failure to delete the property is swallowed without logging.
                            mailProp.Delete();
                        }
                        catch
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    string[] args = new string[]
                    {
                        Properties.Resources.ExceptionSavingMail, ex.Message
                    };
                    Logger.LogException(ex, args);
                }
                finally
                {
                    mailProp = null;
                    mailProps = null;
                }
            }
        }

        /// <summary>
        /// Closes the inspector and discards unsaved changes. The object parameter is not used; it
        /// only gives the method a signature that takes a state argument. Exceptions are logged.
        /// </summary>
        private void InspectorCloser(object State)
        {
            try
            {
                _insp.Close(OlInspectorClose.olDiscard);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Turns on send-button use, sets _visible from settings, hooks the send handler, then
        /// creates a stopped one-shot timer and clears _startup before asking the ribbon to
        /// refresh. KillSendTimerAndHandler undoes the timer and handler parts.
        /// </summary>
        private void InitSendTimerAndHandler()
        {
            try
            {
                _useSendButton = true;

                // _visible is true only when SendButtonSealInternal and SendButtonSeal are both on
                // and SendButtonSealDomains is non-empty.
                if(MinoZoSettingsProvider.SendButtonSealInternal
                    && MinoZoSettingsProvider.SendButtonSeal
                    && !String.IsNullOrEmpty(MinoZoSettingsProvider.SendButtonSealDomains))
                {
                    _visible = true;
                }
                else
                {
                    _visible = false;
                }

                InitSendHandler();

                // The timer is created disabled with AutoReset false, so once started it raises
                // Elapsed a single time, one second later. System.Timers.Timer raises Elapsed on a
                // thread-pool thread unless a synchronizing object is set.
                _sendTimer = new System.Timers.Timer();
                _sendTimer.Enabled = false;
                _sendTimer.AutoReset = false;
                _sendTimer.Interval = 1000; //1000 is 1 second
                _sendTimer.Elapsed +=
                    new ElapsedEventHandler(_sendTimer_Elapsed);

                _startup = false;

                // The ribbon refresh is requested only after the flags above are set, and is
                // skipped when no ribbon is held.
                if (Connect.Globals.Ribbon != null)
                    Connect.Globals.Ribbon.Invalidate();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Stops, unhooks and disposes the send timer when one exists, then releases the send
        /// handler.
        /// </summary>
        private void KillSendTimerAndHandler()
        {
            try
            {
                if (_sendTimer != null)
                {
                    _sendTimer.Stop();
                    // Removing a newly created delegate works because delegates compare equal when
                    // they wrap the same method on the same target.
                    _sendTimer.Elapsed -=
                        new System.Timers.ElapsedEventHandler(_sendTimer_Elapsed);
                    _sendTimer.Dispose();
                    _sendTimer = null;
                }
            }
            catch(Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }

            // KillSendHandler sits outside the try, so it still runs when stopping or disposing
            // the timer throws.
            KillSendHandler();
        }
        

        /// <summary>
        /// Clears all recipients of the item, then adds the To, CC and BCC lists in that order
        /// through AddCustomRecips. The result is true when at least one list is non-empty,
        /// whatever AddCustomRecips reports. With all lists empty the item is left with no
        /// recipients and false is returned. An exception is logged and returns false.
        /// </summary>
        private bool ReplaceRecips(ref RDOMail safMail, string recipsListTo, string recipsListCC, string recipsListBCC, bool RDocsSMTP)
        {
            bool bRet = false;

            RDORecipients recips = safMail.Recipients;

            try
            {
                // Clear runs before any list is checked, so passing three empty lists strips every
                // recipient.
                recips.Clear();

                if(!String.IsNullOrEmpty(recipsListTo))
                {
                    AddCustomRecips(ref safMail, recipsListTo, Convert.ToInt32(rdoMailRecipientType.olTo), RDocsSMTP);
                    bRet = true;
                }

                if (!String.IsNullOrEmpty(recipsListCC))
                {
                    AddCustomRecips(ref safMail, recipsListCC, Convert.ToInt32(rdoMailRecipientType.olCC), RDocsSMTP);
                    bRet = true;
                }

                if (!String.IsNullOrEmpty(recipsListBCC))
                {
                    AddCustomRecips(ref safMail, recipsListBCC, Convert.ToInt32(rdoMailRecipientType.olBCC), RDocsSMTP);
                    bRet = true;
                }

                return bRet;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                bRet = false;
                return bRet;
            }
            finally
            {
                recips = null;
            }
        }

        /// <summary>
        /// Splits a comma-separated list and adds each entry as an SMTP recipient of the given
        /// type, appending a domain suffix to entries that lack it. Empty entries, such as the
        /// middle one in "a,,b", are logged and skipped. An exception from AddEx stops the loop and
        /// returns false. A null result shows a warning box and moves on to the next entry, with
        /// false as the final result.
        /// </summary>
        private bool AddCustomRecips(ref RDOMail safMail, string recipsList, int recipType, bool RDocsSMTP)
        {
            bool bRet = true;
            StringBuilder sb = new StringBuilder();

            // The type label (To, Cc or Bcc from resources) is used only in log and message text;
            // any other type value gives an empty label.
            if (recipType == (int)rdoMailRecipientType.olTo)
            {
                sb.Append(Properties.Resources.To);
            }
            else if (recipType == (int)rdoMailRecipientType.olCC)
            {
                sb.Append(Properties.Resources.Cc);
            }
            else if (recipType == (int)rdoMailRecipientType.olBCC)
            {
                sb.Append(Properties.Resources.Bcc);
            }

            string recipTypeString = sb.ToString();

            string msgCap = Properties.Resources.AppTitle;

            RDORecipient recip = null;
            RDORecipients recips = null;

            try
            {
                recips = safMail.Recipients;
                if (recips != null)
                {
                    char[] delimiters = new char[] { ',' };

                    if (!String.IsNullOrEmpty(recipsList))
                    {
                        string[] listItems = recipsList.Split(delimiters);

                        if (listItems.Length > 0)
                        {
                            for (int i = 0; i < listItems.Length; i++)
                            {
                                string addr = "";
                                string entryItem = listItems.GetValue(i).ToString();

                                if (!String.IsNullOrEmpty(entryItem))
                                {
                                    // The suffix is chosen by priority: the RDocs suffix when
                                    // RDocsSMTP is set, else the DomainExtension setting when it
                                    // is non-empty, else the default resource suffix.
                                    string domainAppender = Properties.Resources.MinoZoEmailAppender;
                                    if (!String.IsNullOrEmpty(MinoZoSettingsProvider.DomainExtension))
                                        domainAppender = MinoZoSettingsProvider.DomainExtension;

                                    if (RDocsSMTP)
                                        domainAppender = Properties.Resources.RDocsEmailAppender;


                                    // Example: the entry "jdoe" with suffix S becomes "jdoe"
                                    // followed by S, then trimmed. An entry already ending in S,
                                    // ignoring case, is only trimmed. The EndsWith check runs on
                                    // the untrimmed entry.
                                    if (!entryItem.EndsWith(domainAppender, StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        addr = (entryItem + domainAppender).Trim();
                                    }
                                    else
                                    {
                                        addr = entryItem.Trim();
                                    }

                                    try
                                    {
                                        // AddEx receives the address as both display name and
                                        // address, with SMTP as the address type.
                                        recip = recips.AddEx(addr, addr, Properties.Resources.SMTP, recipType);
                                    }
                                    catch (Exception ex)
                                    {
                                        string[] args = new string[] { ex.Message, String.Format(Properties.Resources.CouldNotAddRecip,
                                            recipTypeString, addr) };
                                        Logger.LogException(ex, args);
                                        bRet = false;
                                        break;
                                    }

                                    if (recip == null)
                                    {
                                        String msg = String.Format(Properties.Resources.CouldNotAddRecip,
                                            recipTypeString, addr);

                                        Logger.LogInfo(eLogLevel.Error, msg);

                                        // The warning box is owned by _win.
                                        MessageBox.Show(_win, msg, msgCap, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                        bRet = false;
                                    }
                                }
                                else
                                {
                                    String msg = String.Format(Properties.Resources.ListEntryNull,
                                       recipTypeString, i.ToString(), safMail.Subject);

                                    Logger.LogInfo(eLogLevel.Error, msg);
                                }
                            }
                        }
                        else
                        {
                            Logger.LogInfo(eLogLevel.Error, String.Format(Properties.Resources.RecipsListEmpty, 
                                recipTypeString, safMail.Subject));
                        }
                    }
                }
                else
                {
                    String msg = String.Format(Properties.Resources.CouldNotRetrieveRecipients, safMail.Subject);
                    Logger.LogInfo(eLogLevel.Error, msg);
                }

                return bRet;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                bRet = false;
                return bRet;
            }
            finally
            {
                recip = null;
                recips = null;
            }
        }

        /// <summary>
        /// Works like ReplaceRecips, but adds entries through AddInternalRecips, which resolves
        /// them instead of building SMTP addresses. Afterwards it adds the configured BCC address
        /// when BccSender is on and BccAddress is set. That BCC step alone makes the result true,
        /// even when all three lists are empty.
        /// </summary>
        private bool ReplaceInternalRecips(ref RDOMail safMail, string recipsListTo, string recipsListCC, string recipsListBCC)
        {
            bool bRet = false;

            RDORecipients recips = safMail.Recipients;

            try
            {
                recips.Clear();

                if (!String.IsNullOrEmpty(recipsListTo))
                {
                    AddInternalRecips(ref safMail, recipsListTo, Convert.ToInt32(rdoMailRecipientType.olTo));
                    bRet = true;
                }

                if (!String.IsNullOrEmpty(recipsListCC))
                {
                    AddInternalRecips(ref safMail, recipsListCC, Convert.ToInt32(rdoMailRecipientType.olCC));
                    bRet = true;
                }

                if (!String.IsNullOrEmpty(recipsListBCC))
                {
                    AddInternalRecips(ref safMail, recipsListBCC, Convert.ToInt32(rdoMailRecipientType.olBCC));
                    bRet = true;
                }

                if (MinoZoSettingsProvider.BccSender
                    && !String.IsNullOrEmpty(MinoZoSettingsProvider.BccAddress))
                {
                    AddBccSender(ref safMail);

                    bRet = true;
                }

                return bRet;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                bRet = false;
                return bRet;
            }
            finally
            {
                recips = null;
            }
        }

        /// <summary>
        /// Adds BccAddress from settings as a BCC recipient and resolves it. An exception from Add,
        /// the type change or Resolve is logged and gives false. If Add itself throws, recip stays
        /// null, so the warning box is also shown.
        /// </summary>
        private bool AddBccSender(ref RDOMail safMail)
        {
            bool bRet = true;
            StringBuilder sb = new StringBuilder();

            
                sb.Append(Properties.Resources.Bcc);
            

            string recipTypeString = Properties.Resources.Bcc;

            string msgCap = Properties.Resources.AppTitle;

            RDORecipient recip = null;
            RDORecipients recips = null;

            try
            {
                recips = safMail.Recipients;
                if (recips != null)
                {
                    try
                    {
                        recip = recips.Add(MinoZoSettingsProvider.BccAddress);
                        // The recipient type is set after Add, because this Add call takes only
                        // the address.
                        recip.Type = Convert.ToInt32(rdoMailRecipientType.olBCC);
                        recip.Resolve();
                    }
                    catch (Exception ex)
                    {
                        string[] args = new string[] { ex.Message, String.Format(Properties.Resources.CouldNotAddRecip,
                                            recipTypeString, MinoZoSettingsProvider.BccAddress) };
                        Logger.LogException(ex, args);
                        bRet = false;

                    }

                    if (recip == null)
                    {
                        String msg = String.Format(Properties.Resources.CouldNotAddRecip,
                            recipTypeString, MinoZoSettingsProvider.BccAddress);

                        Logger.LogInfo(eLogLevel.Error, msg);

                        MessageBox.Show(_win, msg, msgCap, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        bRet = false;
                    }

                }
                else
                {
                    String msg = String.Format(Properties.Resources.CouldNotRetrieveRecipients, safMail.Subject);
                    Logger.LogInfo(eLogLevel.Error, msg);
                }

                return bRet;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                bRet = false;
                return bRet;
            }
            finally
            {
                recip = null;
                recips = null;
            }
        }

        

        /// <summary>
        /// Splits a comma-separated list, trims each entry and adds it as a recipient of the given
        /// type, resolving each one as it is added. Unlike AddCustomRecips, no domain suffix is
        /// appended, and whitespace-only entries count as empty because trimming comes first. An
        /// exception stops the loop with false; a null recipient shows a warning and the loop
        /// continues.
        /// </summary>
        private bool AddInternalRecips(ref RDOMail safMail, string recipsList, int recipType)
        {
            bool bRet = true;
            StringBuilder sb = new StringBuilder();

            if (recipType == (int)rdoMailRecipientType.olTo)
            {
                sb.Append(Properties.Resources.To);
            }
            else if (recipType == (int)rdoMailRecipientType.olCC)
            {
                sb.Append(Properties.Resources.Cc);
            }
            else if (recipType == (int)rdoMailRecipientType.olBCC)
            {
                sb.Append(Properties.Resources.Bcc);
            }

            string recipTypeString = sb.ToString();

            string msgCap = Properties.Resources.AppTitle;

            RDORecipient recip = null;
            RDORecipients recips = null;

            try
            {
                recips = safMail.Recipients;
                if (recips != null)
                {
                    char[] delimiters = new char[] { ',' };

                    if (!String.IsNullOrEmpty(recipsList))
                    {
                        string[] listItems = recipsList.Split(delimiters);

                        if (listItems.Length > 0)
                        {
                            for (int i = 0; i < listItems.Length; i++)
                            {
                                string addr = listItems.GetValue(i).ToString().Trim();

                                if (!String.IsNullOrEmpty(addr))
                                {
                                    try
                                    {
                                        recip = recips.Add(addr);
                                        recip.Type = recipType;
                                        // Resolve runs right after Add for each recipient; an
                                        // exception from it is handled the same way as a failed
                                        // Add and stops the loop.
                                        recip.Resolve();
                                    }
                                    catch (Exception ex)
                                    {
                                        string[] args = new string[] { ex.Message, String.Format(Properties.Resources.CouldNotAddRecip, 
                                            recipTypeString, addr) };
                                        Logger.LogException(ex, args);
                                        bRet = false;
                                        break;
                                    }

                                    if (recip == null)
                                    {
                                        String msg = String.Format(Properties.Resources.CouldNotAddRecip, 
                                            recipTypeString, addr);

                                        Logger.LogInfo(eLogLevel.Error, msg);

                                        MessageBox.Show(_win, msg, msgCap, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                        bRet = false;
                                    }
                                }
                                else
                                {
                                    String msg = String.Format(Properties.Resources.ListEntryNull, 
                                        recipTypeString, i.ToString(), safMail.Subject);

                                    Logger.LogInfo(eLogLevel.Error, msg);
                                }
                            }
                        }
                        else
                        {
                            Logger.LogInfo(eLogLevel.Error, String.Format(Properties.Resources.RecipsListEmpty, 
                                recipTypeString, safMail.Subject));
                        }
                    }
                }
                else
                {
                    String msg = String.Format(Properties.Resources.CouldNotRetrieveRecipients, safMail.Subject);
                    Logger.LogInfo(eLogLevel.Error, msg);
                }
                
                return bRet;
            }
            catch(Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                bRet = false;
                return bRet;
            }
            finally
            {
                recip = null;
                recips = null;
            }
        }
    }
}
