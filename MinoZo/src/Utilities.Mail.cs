using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using Redemption;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace MinoZo
{
    /// <summary>
    /// Utilities, mail piece: addresses and domains, HTML bodies, sent copies, phishing and
    /// right-recipient checks, COM objects.
    /// </summary>
    internal static partial class Utilities
    {
        private static readonly char[] AddressSeparators = new char[] { ',', ';' };

        #region Addresses and domains

        /// <summary>
        /// The SMTP address of the recipient's address entry (its own address when the entry is of
        /// type SMTP); "" when there is none, and the callers fall back to other addresses.
        /// </summary>
        internal static string GetSMTPAddress(RDORecipient recipient)
        {
            string address = "";
            try
            {
                RDOAddressEntry entry = recipient.AddressEntry;
                if (entry != null)
                {
                    address = entry.SMTPAddress;
                    if (string.IsNullOrEmpty(address) && Properties.Resources.SMTP.Equals(entry.Type, StringComparison.CurrentCultureIgnoreCase))
                    {
                        address = entry.Address;
                    }
                    entry = null;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                address = "";
            }
            return address ?? "";
        }

        /// <summary>
        /// The part after the last "@", trimmed and lower-cased; "" when there is none.
        /// </summary>
        internal static string GetDomainFromAddress(string emailAddress)
        {
            string domain = "";
            try
            {
                if (!string.IsNullOrEmpty(emailAddress))
                {
                    string address = emailAddress.Trim().Trim('<', '>', '"', '\'');
                    int at = address.LastIndexOf('@');
                    if (at >= 0 && at < address.Length - 1)
                    {
                        domain = address.Substring(at + 1).Trim().ToLowerInvariant();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                domain = "";
            }
            return domain;
        }

        /// <summary>
        /// The domains of a ',' or ';' separated address list, each led by a comma (",a.com,b.com")
        /// so the result can be appended straight to a domain list, as ConstructInternalRecipsList
        /// does.
        /// </summary>
        internal static string GetDomainsFromAddresses(string addresses)
        {
            StringBuilder domains = new StringBuilder();
            try
            {
                if (!string.IsNullOrEmpty(addresses))
                {
                    foreach (string address in addresses.Split(AddressSeparators, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string domain = GetDomainFromAddress(address);
                        if (!string.IsNullOrEmpty(domain))
                        {
                            domains.Append(',').Append(domain);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return domains.ToString();
        }

        /// <summary>
        /// Keeps the entries of a ',' or ';' separated domain list that are host names with a dot
        /// (a leading "@" is dropped), lower-cased and joined by commas; "" when none is left.
        /// </summary>
        internal static string CheckInternalDomains(string domains)
        {
            List<string> valid = new List<string>();
            try
            {
                if (!string.IsNullOrEmpty(domains))
                {
                    foreach (string entry in domains.Split(AddressSeparators, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string domain = entry.Trim().TrimStart('@').ToLowerInvariant();
                        if (domain.Contains(".") && Uri.CheckHostName(domain) == UriHostNameType.Dns && !valid.Contains(domain))
                        {
                            valid.Add(domain);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return string.Join(",", valid);
        }

        internal static bool IsValidEmailFormat(string emailAddress)
        {
            if (string.IsNullOrEmpty(emailAddress))
            {
                return false;
            }
            return Regex.IsMatch(emailAddress.Trim(), @"^[^@\s,;<>""]+@[^@\s,;<>""]+\.[^@\s,;<>""]+$");
        }

        /// <summary>
        /// Checks each address of the text (one address, or the RecipientsSeparator-joined members
        /// of an expanded list) against RFC 5321: local part of 1 to 64 characters as a dot-string
        /// or a quoted string, a domain of host labels or an address literal of at most 255
        /// characters, and a whole path of at most 254. The first failing address is named in
        /// errorMessage.
        /// </summary>
        internal static bool RFC5321(string addresses, out string errorMessage)
        {
            errorMessage = "";
            try
            {
                string[] separators = new string[] { Properties.Resources.RecipientsSeparator, ",", ";" };
                string[] list = string.IsNullOrEmpty(addresses) ? new string[0] : addresses.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                if (list.Length == 0)
                {
                    errorMessage = Properties.Resources.EnterValidEmailAddress;
                    return false;
                }
                foreach (string entry in list)
                {
                    string address = entry.Trim();
                    if (!IsRFC5321Address(address))
                    {
                        errorMessage = Properties.Resources.EnterValidEmailAddress + Environment.NewLine + address;
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                errorMessage = ex.Message;
                return false;
            }
            return true;
        }

        private static bool IsRFC5321Address(string address)
        {
            if (string.IsNullOrEmpty(address) || address.Length > 254)
            {
                return false;
            }
            int at = address.LastIndexOf('@');
            if (at < 1 || at == address.Length - 1)
            {
                return false;
            }
            string local = address.Substring(0, at);
            string domain = address.Substring(at + 1);
            if (local.Length > 64 || domain.Length > 255)
            {
                return false;
            }
            const string atext = @"[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+";
            bool localOK = Regex.IsMatch(local, "^" + atext + @"(\." + atext + ")*$")
                || Regex.IsMatch(local, @"^""([\x20-\x21\x23-\x5B\x5D-\x7E]|\\[\x20-\x7E])*""$");
            if (!localOK)
            {
                return false;
            }
            if (domain.StartsWith("[") && domain.EndsWith("]"))
            {
                System.Net.IPAddress ip;
                string literal = domain.Substring(1, domain.Length - 2);
                if (literal.StartsWith("IPv6:", StringComparison.OrdinalIgnoreCase))
                {
                    literal = literal.Substring(5);
                }
                return System.Net.IPAddress.TryParse(literal, out ip);
            }
            return Regex.IsMatch(domain, @"^[A-Za-z0-9]([A-Za-z0-9-]{0,61}[A-Za-z0-9])?(\.[A-Za-z0-9]([A-Za-z0-9-]{0,61}[A-Za-z0-9])?)*$");
        }

        /// <summary>
        /// Splits a display name at its first space: "Jane van Dyke" gives "Jane" and "van Dyke";
        /// a name without a space is all first name.
        /// </summary>
        internal static void ParseNames(string fullName, out string firstName, out string lastName)
        {
            firstName = "";
            lastName = "";
            try
            {
                string name = (fullName ?? "").Trim();
                int space = name.IndexOf(' ');
                if (space > 0)
                {
                    firstName = name.Substring(0, space);
                    lastName = name.Substring(space + 1).Trim();
                }
                else
                {
                    firstName = name;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// The property tag (PT_UNICODE) of Outlook's account stamp (PSETID_Common 0x8581), the
        /// named property that selects the sending account, in the default store; 0 when it
        /// cannot be resolved yet.
        /// </summary>
        internal static int AltSenderEmailAddressTag()
        {
            int tag = 0;
            try
            {
                RDOFolder drafts = Connect.Globals.DraftsFolder;
                if (drafts != null)
                {
                    tag = RDOUtils.GetPropTag(drafts, 0x8581, RDOUtils.PropType.PT_UNICODE, RDOUtils.PS_OL_GENERAL);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                tag = 0;
            }
            return tag;
        }
        #endregion

        #region HTML bodies

        /// <summary>
        /// Inserts the text right after the opening body tag. False (and the body unchanged in
        /// result) when there is no body tag.
        /// </summary>
        internal static bool InsertStringIntoHTMLBody(string htmlBody, string insertText, out string result)
        {
            result = htmlBody ?? "";
            try
            {
                int bodyStart = FindBodyContentStart(result);
                if (bodyStart >= 0)
                {
                    result = result.Insert(bodyStart, insertText ?? "");
                    return true;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                result = htmlBody ?? "";
            }
            return false;
        }

        /// <summary>
        /// Inserts the text right before the closing body tag. False when there is none.
        /// </summary>
        internal static bool InsertStringIntoHTMLBodyEnd(string htmlBody, string insertText, out string result)
        {
            result = htmlBody ?? "";
            try
            {
                int bodyEnd = result.LastIndexOf("</body", StringComparison.OrdinalIgnoreCase);
                if (bodyEnd >= 0)
                {
                    result = result.Insert(bodyEnd, insertText ?? "");
                    return true;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                result = htmlBody ?? "";
            }
            return false;
        }

        /// <summary>
        /// Replaces everything between the body tags with the text, keeping the head and the body
        /// tag's attributes. False when the body tags are not found.
        /// </summary>
        internal static bool ReplaceHTMLBody(string htmlBody, string newContent, out string result)
        {
            result = htmlBody ?? "";
            try
            {
                int bodyStart = FindBodyContentStart(result);
                int bodyEnd = result.LastIndexOf("</body", StringComparison.OrdinalIgnoreCase);
                if (bodyStart >= 0 && bodyEnd >= bodyStart)
                {
                    result = result.Substring(0, bodyStart) + (newContent ?? "") + result.Substring(bodyEnd);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                result = htmlBody ?? "";
            }
            return false;
        }

        /// <summary>
        /// Index just after the '>' of the opening body tag, or -1.
        /// </summary>
        private static int FindBodyContentStart(string html)
        {
            Match match = Regex.Match(html, @"<body(\s[^>]*)?>", RegexOptions.IgnoreCase);
            return match.Success ? match.Index + match.Length : -1;
        }

        /// <summary>
        /// The HTML of the Word editor's document: its text with paragraphs as line breaks.
        /// </summary>
        internal static string ConvertDocToHtml(object wordDocument)
        {
            string html = "";
            try
            {
                Microsoft.Office.Interop.Word.Document document = wordDocument as Microsoft.Office.Interop.Word.Document;
                if (document != null)
                {
                    string text = document.Content.Text ?? "";
                    string encoded = HttpUtility.HtmlEncode(text).Replace("\r\n", "\r").Replace("\n", "\r").Replace("\r", Properties.Resources.HTMLNewline);
                    html = "<html><body>" + encoded + "</body></html>";
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                html = "";
            }
            return html;
        }

        /// <summary>
        /// The SideNote block kept at the top of the stored sent copy: the SideNote heading, the
        /// To, Cc and Bcc lists it went to, then the note text (turned back from the dialog's wire
        /// form, whose aliases stand for ':', ',' and line breaks, then HTML-encoded, line breaks kept).
        /// </summary>
        internal static string MergeStoredSideNoteInfo(string htmlBody, string sideNoteText, object to, bool toChecked, object cc, bool ccChecked, object bcc, bool bccChecked)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                string newline = Properties.Resources.HTMLNewline;
                sb.Append("<p><b>").Append(HttpUtility.HtmlEncode(Properties.Resources.SideNoteLabel)).Append("</b>").Append(newline);
                string toList = Convert.ToString(to);
                string ccList = Convert.ToString(cc);
                string bccList = Convert.ToString(bcc);
                if (toChecked && !string.IsNullOrEmpty(toList))
                {
                    sb.Append(HttpUtility.HtmlEncode(Properties.Resources.ToList + toList)).Append(newline);
                }
                if (ccChecked && !string.IsNullOrEmpty(ccList))
                {
                    sb.Append(HttpUtility.HtmlEncode(Properties.Resources.CcList + ccList)).Append(newline);
                }
                if (bccChecked && !string.IsNullOrEmpty(bccList))
                {
                    sb.Append(HttpUtility.HtmlEncode(Properties.Resources.Bcc + ": " + bccList)).Append(newline);
                }
                string typed = (sideNoteText ?? "").Replace(Properties.Resources.ColonAlias, ":").Replace(Properties.Resources.CommaAlias, ",").Replace(Properties.Resources.NewlineAlias, Environment.NewLine);
                string text = HttpUtility.HtmlEncode(typed).Replace("\r\n", "\n").Replace("\n", newline);
                sb.Append(text).Append("</p>").Append(newline);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return sb.ToString();
        }

        /// <summary>
        /// The list of Large Mail files added to the stored copy's body: the list header, a blank
        /// line, then one file name per line (the caller turns line breaks into HTML breaks).
        /// </summary>
        internal static string BuildLargeMailFileNameAttachmentList(List<AttachmentProperties> attachments)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendLine(Properties.Resources.LargeMailAttachmentsListHeader);
                sb.AppendLine();
                if (attachments != null)
                {
                    foreach (AttachmentProperties attachment in attachments)
                    {
                        if (attachment != null && !string.IsNullOrEmpty(attachment.FilePath))
                        {
                            sb.AppendLine(Path.GetFileName(attachment.FilePath));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return sb.ToString();
        }

        /// <summary>
        /// True when a Purview sensitivity label of Globals.PurviewLabels appears in the body
        /// (ignoring case); false when none does or no label is configured.
        /// </summary>
        internal static bool FindPurviewLabelsInMailBody(object mailBody)
        {
            try
            {
                string body = Convert.ToString(mailBody) ?? "";
                string[] labels = Connect.Globals.PurviewLabels;
                if (labels != null)
                {
                    foreach (string label in labels)
                    {
                        string trimmed = (label ?? "").Trim();
                        if (trimmed.Length > 0 && body.IndexOf(trimmed, StringComparison.CurrentCultureIgnoreCase) >= 0)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return false;
        }

        internal static bool IsRDocsFileTypeOK(string fileName)
        {
            try
            {
                string extension = Path.GetExtension(fileName ?? "");
                string[] supported = new string[]
                {
                    Properties.Resources.PDFExtension,
                    Properties.Resources.WordDocExtension, Properties.Resources.WordDocxExtension,
                    Properties.Resources.ExcelSheetExtension, Properties.Resources.ExcelXSheetExtension,
                    Properties.Resources.PPTDocExtension, Properties.Resources.PPTXDocExtension
                };
                return !string.IsNullOrEmpty(extension) && supported.Any(s => s.Equals(extension, StringComparison.CurrentCultureIgnoreCase));
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return false;
        }
        #endregion

        #region Sent copies and sending

        /// <summary>
        /// Turns the hidden Sent Items copy into a sent-looking message: the PribeDexSentMail tag
        /// carries the message's GUID (its user property, so the sweep can match the copy with the
        /// delivered message), the conversation of the queued message, the sender, sent and read
        /// state and the times. False when the copy cannot be marked.
        /// </summary>
        internal static bool MakeItemLookSent(RDOMail sentCopy, RDOMail queuedMail, Outlook.MailItem originalMail)
        {
            bool result = false;
            try
            {
                if (sentCopy == null)
                {
                    return false;
                }
                string guid = "";
                try
                {
                    Outlook.UserProperty guidProperty = originalMail.UserProperties.Find(Properties.Resources.PribeDexSentMailGuid, true);
                    if (guidProperty != null && guidProperty.Value != null)
                    {
                        guid = guidProperty.Value.ToString();
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                }
                int tag = RDOUtils.MinoZo_Property_Tag(Connect.Globals.SentItemsFolder);
                if (tag != 0 && !string.IsNullOrEmpty(guid))
                {
                    sentCopy[tag] = guid;
                }
                try
                {
                    if (queuedMail != null && !string.IsNullOrEmpty(queuedMail.ConversationIndex))
                    {
                        sentCopy.ConversationIndex = queuedMail.ConversationIndex;
                        sentCopy.ConversationTopic = queuedMail.ConversationTopic;
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                }
                RDOAddressEntry sender = Connect.Globals.SafeUser;
                if (sender != null)
                {
                    sentCopy.Sender = sender;
                    sentCopy.SentOnBehalfOf = sender;
                }
                sentCopy.Sent = true;
                sentCopy.UnRead = false;
                sentCopy.SentOn = DateTime.Now;
                if (sentCopy[RDOUtils.PR_MESSAGE_DELIVERY_TIME] == null)
                {
                    sentCopy[RDOUtils.PR_MESSAGE_DELIVERY_TIME] = DateTime.Now.ToUniversalTime();
                }
                sentCopy.Save();
                result = true;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Outlook's Send/Receive of all accounts (the first sync object), so queued messages leave
        /// the Outbox now. False when there is nothing to start.
        /// </summary>
        internal static bool SendAll()
        {
            bool started = false;
            try
            {
                Outlook.SyncObjects syncObjects = Connect.Globals.OlNameSpace.SyncObjects;
                if (syncObjects != null && syncObjects.Count > 0)
                {
                    Outlook.SyncObject syncObject = syncObjects[1];
                    syncObject.Start();
                    started = true;
                    DisposeCOMObject(syncObject);
                }
                DisposeCOMObject(syncObjects);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                started = false;
            }
            return started;
        }

        /// <summary>
        /// Releases a COM object's runtime wrapper; objects that are not COM objects are left alone.
        /// </summary>
        internal static void DisposeCOMObject(object obj)
        {
            try
            {
                if (obj != null && Marshal.IsComObject(obj))
                {
                    Marshal.ReleaseComObject(obj);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// The same inspector: one object, or COM wrappers of the same object.
        /// </summary>
        internal static bool CompareInspectors(ref Outlook.Inspector first, ref Outlook.Inspector second)
        {
            bool same = false;
            try
            {
                if (first != null && second != null)
                {
                    same = ReferenceEquals(first, second) || first.Equals(second);
                    if (!same && Marshal.IsComObject(first) && Marshal.IsComObject(second))
                    {
                        IntPtr one = Marshal.GetIUnknownForObject(first);
                        IntPtr two = Marshal.GetIUnknownForObject(second);
                        same = (one == two);
                        Marshal.Release(one);
                        Marshal.Release(two);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                same = false;
            }
            return same;
        }

        /// <summary>
        /// For an inspector reached from outside (GetItemFromID(...).GetInspector): the same
        /// inspector, or an inspector showing the item with the same entry ID.
        /// </summary>
        internal static bool CompareInspectorsFromOutside(ref Outlook.Inspector outside, ref Outlook.Inspector wrapped)
        {
            bool same = CompareInspectors(ref outside, ref wrapped);
            try
            {
                if (!same && outside != null && wrapped != null)
                {
                    Outlook.MailItem outsideItem = outside.CurrentItem as Outlook.MailItem;
                    Outlook.MailItem wrappedItem = wrapped.CurrentItem as Outlook.MailItem;
                    if (outsideItem != null && wrappedItem != null)
                    {
                        string outsideID = outsideItem.EntryID;
                        same = !string.IsNullOrEmpty(outsideID) && outsideID.Equals(wrappedItem.EntryID, StringComparison.OrdinalIgnoreCase);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                same = false;
            }
            return same;
        }
        #endregion

        #region Phishing and right recipients

        /// <summary>
        /// Rates the sender of a message by the age of its domain (WHOIS, WhoIsLookupTimeout
        /// seconds at most): a young or abused domain (alarm) is Warning, an unknown or less than a
        /// year old one (warn) Caution, others and senders of the user's own domain NA.
        /// </summary>
        internal static PhishingMessageReturn IsMailItemAWhale(Outlook.MailItem mailItem)
        {
            PhishingMessageReturn result = new PhishingMessageReturn();
            try
            {
                string sender = "";
                RDOMail rdoMail = Connect.Globals.RDOSession.GetRDOObjectFromOutlookObject(mailItem) as RDOMail;
                if (rdoMail != null)
                {
                    RDOAddressEntry senderEntry = rdoMail.Sender;
                    if (senderEntry != null)
                    {
                        sender = senderEntry.SMTPAddress;
                    }
                    if (string.IsNullOrEmpty(sender))
                    {
                        sender = rdoMail.SenderEmailAddress;
                    }
                }
                result.Email = sender ?? "";
                string domain = GetDomainFromAddress(result.Email);
                if (!string.IsNullOrEmpty(domain) && !domain.Equals(GetDomainFromAddress(Connect.Globals.DefaultEmailAddress), StringComparison.OrdinalIgnoreCase))
                {
                    Ages age;
                    LookupDomainAge(result.Email, out age);
                    if (age == Ages.alarm)
                    {
                        result.Status = PhishingMessageStatus.Warning;
                    }
                    else if (age == Ages.warn)
                    {
                        result.Status = PhishingMessageStatus.Caution;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                result.Status = PhishingMessageStatus.NA;
            }
            return result;
        }

        /// <summary>
        /// Shows the phishing notice (PhishingMessage) and returns its result (OK or Cancel). The
        /// Safe Sender button adds the address to the safe senders and writes their file.
        /// </summary>
        internal static DialogResult ShowPhishingMessage(string message, Bitmap icon, object emailAddress)
        {
            DialogResult result = DialogResult.OK;
            try
            {
                using (PhishingMessage notice = new PhishingMessage(message, icon))
                {
                    notice.ShowDialog();
                    result = notice.Result;
                    string email = Convert.ToString(emailAddress);
                    if (notice.AddToSafeSenders && !string.IsNullOrEmpty(email))
                    {
                        AddSafeSender(email);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return result;
        }

        private static void AddSafeSender(string email)
        {
            try
            {
                List<SafeSenderRule> safeSenders = Connect.Globals.SafeSendersList;
                if (!safeSenders.Any(s => email.Equals(s.Email, StringComparison.CurrentCultureIgnoreCase)))
                {
                    safeSenders.Add(new SafeSenderRule { Email = email.ToLower() });
                }
                string filePath = GetSafeSendersFile();
                RulesFileProvider rulesfileObject = new RulesFileProvider(Properties.Resources.SafeSenders, Properties.Resources.Senders, Properties.Resources.Sender, filePath);
                if (rulesfileObject.Result && rulesfileObject.AddNodes(safeSenders))
                {
                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }
                    rulesfileObject.Save();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Data Shield's right-recipient check before a send. Recipients that a right-recipient rule
        /// covers, or that are verified and not aged out, pass. For the others the domain age is
        /// looked up; young, abused or unknown domains are listed in a warning and the send goes on
        /// only if the user agrees. Recipients that passed this way are then kept as verified for
        /// RecipientListRefresh days (none when that is 0).
        /// </summary>
        internal static bool CheckVerifiedRecipients(RDORecipients recipients)
        {
            bool result = true;
            try
            {
                List<string> newRecipients = new List<string>();
                StringBuilder warnings = new StringBuilder();
                List<VerifiedRecipient> verified = Connect.Globals.VerifiedRecipientsList;
                for (int i = 1; recipients != null && i <= recipients.Count; i++)
                {
                    RDORecipient recipient = recipients[i];
                    string address = GetSMTPAddress(recipient);
                    if (string.IsNullOrEmpty(address))
                    {
                        address = recipient.Address;
                    }
                    if (!IsValidEmailFormat(address) || RulesProvider.ApplyRightRecipientRules(address))
                    {
                        continue;
                    }
                    VerifiedRecipient known = verified.Find(v => address.Equals(v.Email, StringComparison.CurrentCultureIgnoreCase));
                    if (known != null && !known.IsAgedOut())
                    {
                        continue;
                    }
                    Ages age;
                    string ageText = LookupDomainAge(address, out age);
                    if (age != Ages.ok)
                    {
                        warnings.AppendLine(address + " (" + GetDomainFromAddress(address) + ": " + ageText.Trim() + ")");
                    }
                    newRecipients.Add(address);
                }
                if (warnings.Length > 0)
                {
                    string text = Properties.Resources.LookalikeDomainTooltip + Environment.NewLine + Environment.NewLine + warnings.ToString() + Environment.NewLine + Properties.Resources.Continue;
                    result = MessageBox.Show(text, Properties.Resources.LanmeLioDataShield, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
                }
                if (result && newRecipients.Count > 0 && MinoZoSettingsProvider.RecipientListRefresh > 0)
                {
                    foreach (string address in newRecipients)
                    {
                        VerifiedRecipient known = verified.Find(v => address.Equals(v.Email, StringComparison.CurrentCultureIgnoreCase));
                        if (known != null)
                        {
                            known.UpdateRecipient();
                        }
                        else
                        {
                            VerifiedRecipient added = new VerifiedRecipient();
                            if (added.InitRecipient(address.ToLower()))
                            {
                                verified.Add(added);
                            }
                        }
                    }
                    WriteVerifiedRecipients(verified);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Writes the verified recipients file (Base64 XML through VerifiedRecipientProvider); an
        /// empty list deletes it. True when the file is as the list says.
        /// </summary>
        internal static bool WriteVerifiedRecipients(List<VerifiedRecipient> recipients)
        {
            bool written = false;
            try
            {
                string filePath = GetVerifiedRecipientsPath();
                if (!string.IsNullOrEmpty(filePath))
                {
                    if (recipients == null || recipients.Count == 0)
                    {
                        if (File.Exists(filePath))
                        {
                            File.Delete(filePath);
                        }
                        written = true;
                    }
                    else
                    {
                        VerifiedRecipientProvider provider = new VerifiedRecipientProvider(Properties.Resources.VerifiedRecipientsAttributeName, Properties.Resources.RecipientsAttributeName, Properties.Resources.RecipientAttributeName, filePath);
                        if (provider.Result && provider.AddNodes(recipients, true))
                        {
                            written = provider.Save();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                written = false;
            }
            return written;
        }

        /// <summary>
        /// WhoIsLookup.DoWhoIsLookup, waited for WhoIsLookupTimeout seconds at most; a lookup
        /// that does not finish counts as Inaccessible (warn).
        /// </summary>
        private static string LookupDomainAge(string emailAddress, out Ages age)
        {
            age = Ages.warn;
            string ageText = Properties.Resources.Inaccessible;
            try
            {
                int timeout = MinoZoSettingsProvider.WhoIsLookupTimeout;
                if (timeout <= 0)
                {
                    timeout = 3;
                }
                Task<Tuple<string, Ages>> lookup = Task.Run(() =>
                {
                    DomainAgeList list;
                    Ages category;
                    string text = WhoIsLookup.DoWhoIsLookup(emailAddress, out list, out category);
                    return Tuple.Create(text, category);
                });
                if (lookup.Wait(TimeSpan.FromSeconds(timeout)))
                {
                    ageText = lookup.Result.Item1;
                    age = lookup.Result.Item2;
                }
                else
                {
                    Logger.LogInfo(eLogLevel.Info, "WHOIS lookup timed out for " + emailAddress);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return ageText;
        }
        #endregion
    }
}
