/*
 * Decides which protection actions (message encryption, transmission encryption, e-signing,
 * tracking, and side notes or disappearing ink) to suggest for an outgoing Outlook mail, and
 * answers per-address lookups against recipient and safe-sender lists. The recommendation path
 * first returns nothing when every recipient domain is exempt. Otherwise it walks rule groups A to
 * E, matching each rule's word, number format or mail property against the subject, body,
 * attachment names or types. Each match is then gated through MinoZoSettingsProvider switches,
 * including timed disables that are re-enabled and saved once they expire. The per-recipient path
 * maps recipient addresses to configured actions without those switches. Both paths use the same
 * per-call flags and end with a pass that removes weaker results once a stronger action is chosen;
 * the static _mail field is set when an Apply method starts so the text helpers can put the mail's
 * subject in their log lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Office.Interop.Outlook;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MinoZo.Properties;
using System.Web.Script.Serialization;
using Exception = System.Exception;

namespace MinoZo
{
    /// <summary>
    /// Static helpers and string extension methods for rule evaluation. All state apart from _mail
    /// is local to each call, and the rule lists themselves are read from Connect.Globals.
    /// </summary>
    internal static class RulesProvider
    {
        /// <summary>
        /// Anchored check run on an SSN candidate that _ContainsSSN has already found. It accepts
        /// dashed, spaced or unbroken 3-2-4 digit groups. It rejects a first group of 000, 666 or 9
        /// followed by two digits, a middle group of 00, a last group of 0000, and the two fixed
        /// numbers written in each form.
        /// </summary>
        private const string _ssnExpression = @"^((?!219-09-9999|078-05-1120)(?!666|000|9\d{2})\d{3}-(?!00)\d{2}-(?!0{4})\d{4})|((?!219 09 9999|078 05 1120)(?!666|000|9\d{2})\d{3} (?!00)\d{2} (?!0{4})\d{4})|((?!219099999|078051120)(?!666|000|9\d{2})\d{3}(?!00)\d{2}(?!0{4})\d{4})$";
        /// <summary>
        /// Unanchored search pattern for the first dashed or spaced 3-2-4 digit run. Because there
        /// are no anchors, the run can sit inside a longer digit string: "1123-45-67890" yields
        /// "123-45-6789".
        /// </summary>
        private const string _ContainsSSN = @"(\d{3}-\d{2}-\d{4})|(\d{3} \d{2} \d{4})";
        /// <summary>
        /// Anchored card-number check applied after separators are removed. It only accepts the
        /// digit prefixes and total lengths listed in the alternatives, for example 4 followed by
        /// 12 or 15 more digits.
        /// </summary>
        private const string _ccExpression = @"^(?:4[0-9]{12}(?:[0-9]{3})?|[25][1-7][0-9]{14}|6(?:011|5[0-9][0-9])[0-9]{12}|3[47][0-9]{13}|3(?:0[0-5]|[68][0-9])[0-9]{11}|(?:2131|1800|35\d{3})\d{11})$";
        /// <summary>
        /// Search pattern for card candidates: four groups of four digits joined by dashes or by
        /// spaces, or 16 digits in a row.
        /// </summary>
        private const string ContainsCCExpression = @"(\d{4}-\d{4}-\d{4}-\d{4})|(\d{4} \d{4} \d{4} \d{4})|(\d{16})";
        /// <summary>
        /// Anchored 15-digit number starting with 34 or 37.
        /// </summary>
        private const string _amexExpression = @"^3[47][0-9]{13}$";
        /// <summary>
        /// Search pattern for a 15-digit number starting with 34 or 37, either unbroken or grouped
        /// 4-6-5 with dashes or spaces.
        /// </summary>
        private const string _ContainsAmex = @"(3[47][0-9]{13})|(3[47][0-9]{2}-\d{6}-\d{5})|(3[47][0-9]{2} \d{6} \d{5})";
        /// <summary>
        /// Format template: string.Format puts the rule word in place of {0} unescaped, so any
        /// regex syntax in the word is active. The leading [^ ]* may match nothing, so in effect
        /// the word must be bounded by word boundaries on both sides.
        /// </summary>
        private const string _ContainsWord = @"[^ ]*\b{0}\b";
        private const string _ContainsWord1 = @".*\b{0}\b";
        /// <summary>
        /// Format template that requires the rule word at the very start of the text, followed by a
        /// word boundary.
        /// </summary>
        private const string _StartsWithWord = @"^\b{0}\b";
        /// <summary>
        /// The mail currently being evaluated. The Apply methods set it so that StartsWithWord,
        /// ContainsWord, Matches and ContainsMatch can put its Subject in error logs. If those
        /// helpers log while it is null, the resulting exception is caught and they return false or
        /// "".
        /// </summary>
        private static MailItem _mail = null;


        #region Exempt recips methods

        /// <summary>
        /// Returns true only when the mail has at least one resolvable recipient domain and every
        /// domain is in Connect.Globals.LanmeLioRecommendsExemptDomainsList.
        /// ApplyLanmeLioRecommendsRules returns an empty result list when this is true.
        /// </summary>
        static bool HasOnlyExemptRecips(MailItem mail)
        {
            // Starts false, so every path that never reaches the domain check counts as not
            // exempt.
            var isAllExempt = false;

            // Recipient SMTP addresses are read through the Redemption RDO wrapper of the Outlook
            // item, obtained from the session held in Connect.Globals.
            Redemption.RDOMail mailItem = Connect.Globals.RDOSession.GetRDOObjectFromOutlookObject(mail) as Redemption.RDOMail;
            Redemption.RDORecipients recipients = mailItem.Recipients;
            Redemption.RDORecipient recipt = null;
            try
            {
                // gather valid recipient email addresses into a comma separated string
                string emailAddresses = "";
                // The recipients collection is 1-based, so the index runs from 1 to Count
                // inclusive.
                for (int i = 1; i <= recipients.Count; i++)
                {
                    recipt = recipients[i];
                    emailAddresses = emailAddresses + recipt.SMTPAddress + ",";
                }
                if (emailAddresses.EndsWith(","))
                {
                    emailAddresses = emailAddresses.Substring(0, emailAddresses.Length - 1);
                }

                // The helper's result is treated below as a comma-separated domain list.
                string domains = Utilities.GetDomainsFromAddresses(emailAddresses);
                // With no recipients, or no domain found, isAllExempt stays false, so the mail
                // still goes through the rules.
                if (!string.IsNullOrEmpty(domains))
                {
                    // Assumes exempt until a domain outside the list is found.
                    isAllExempt = true;
                    // for each domain check if it is in the exempt list
                    char[] delimiterChars = { ',' };
                    string[] domainList = domains.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
                    if (domainList.Length > 0)
                    {
                        foreach (string domain in domainList)
                        {
                            // The first domain missing from the list settles the answer, so the
                            // remaining domains are not checked.
                            if (!Connect.Globals.LanmeLioRecommendsExemptDomainsList.Contains(domain))
                            {
                                isAllExempt = false;
                                break; // break out of the foreach loop - breaking at a point where it is determmined that this mail infact has one recip whose domain is not in the exempt list
                            }
                        }
                    }
                    else
                    {
                        // A domain string made only of commas splits into nothing and is treated
                        // as not exempt.
                        isAllExempt = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading recipients is logged and counts as not exempt, so the
                // rules still run.
                Logger.LogException(ex, ex.Message);
                isAllExempt = false;
            }
            finally
            {
                // Drops the references to the RDO objects once the check is done.
                recipt = null;
                recipients = null;
                mailItem = null;
            }

            return isAllExempt;
        }
        #endregion

        /// <summary>
        /// Determine actions to be taken on this email message, based on defined rules.
        /// </summary>
        /// <param name="mail">outlook email item.</param>
        /// <returns>each action that is triggered, with its data.</returns>
        internal static List<RuleResult> ApplyLanmeLioRecommendsRules(MailItem mail)
        {
            // Must be set before any text helper runs, because their error logs read
            // _mail.Subject.
            _mail = mail;
            // The *Applied flags record that an action has been used or ruled out for this mail.
            // Once one is set, later matches for the same action are suppressed and some group
            // loops stop early.
            bool encryptionMessageApplied = false;
            bool encryptionApplied = false;
            bool eSignApplied = false;
            bool trackApplied = false;
            bool sideNoteApplied = false;
            // The *Processed flags record that an action really produced a result. The suppression
            // step inside the loop and the clean-up pass after it use them to drop weaker actions.
            bool encryptionMessageProcessed = false;
            bool encryptionProcessed = false;
            bool eSignProcessed = false;
            bool trackProcessed = false;
            // Set when a rule word contains an unescaped '#', which switches matching from plain
            // substring or prefix checks to the regex helpers.
            bool hasWildcard = false;

            // Collects at most one RuleResult per pass of the priority loop. The list is returned
            // even when an exception cuts the loop short.
            var results = new List<RuleResult>();
            try
            {
                #region exempt recips
                /** RM-45 -  do not open MinoZo smart badging dialog when all recipient email domains match list of approved/white-listed domains. */
                if (HasOnlyExemptRecips(mail))
                {
                    // Returns an empty list, so nothing is suggested for a mail whose recipient
                    // domains are all exempt.
                    return results;
                }
                #endregion

                // cc and bcc are read here once and tested later only for being non-empty. subject
                // and body are read again per rule from the mail itself.
                var subject = mail.Subject;
                var body = mail.Body;
                var cc = mail.CC;
                var bcc = mail.BCC;

                var attachmentName = "";
                var attachmentType = "";
                // Builds two ';'-joined lists, one of attachment extensions and one of base file
                // names, so that AttachmentType and AttachmentName rules can match against a
                // single string each.
                Attachments attachments = mail.Attachments;
                Attachment doc = null;
                if (attachments.Count > 0)
                {
                    // The Outlook Attachments collection is 1-based.
                    for (var i = 1; i <= attachments.Count; i++)
                    {
                        doc = attachments[i];
                        // TrimStart strips the leading dot. A file name without an extension
                        // gives "" here.
                        string extension = Path.GetExtension(doc.FileName).TrimStart('.'); // we want without '.'
                        // An empty extension is still appended once the list has started: "a.pdf"
                        // then "notes" gives "pdf;". An empty first entry is dropped instead:
                        // "notes" then "a.pdf" gives "pdf".
                        if (!string.IsNullOrEmpty(attachmentType))
                        {
                            attachmentType = attachmentType + ";" + extension;
                        }
                        else
                        {
                            attachmentType = extension;
                        }

                        // The name is taken without its extension, so "report.final.docx"
                        // contributes "report.final".
                        string fileName = Path.GetFileNameWithoutExtension(doc.FileName);
                        if (!string.IsNullOrEmpty(attachmentName))
                        {
                            attachmentName = attachmentName + ";" + fileName;
                        }
                        else
                        {
                            attachmentName = fileName;
                        }
                    }
                }


                // Rules come from the shared list in Connect.Globals, and each pass of the loop
                // below looks only at the rules of one priority group.
                var rulesList = Connect.Globals.RulesList;
                RuleResult r;
                // Walks the groups in order from A to E, so stronger actions are settled first and
                // can block weaker ones through the shared flags.
                for (var rulePriority = RulePriority.A; rulePriority <= RulePriority.E; rulePriority++)
                {
                    // The wildcard flag is cleared once per group, not once per rule.
                    hasWildcard = false;
                    var matches = false;
                    // One result object per group. It is filled from each rule in turn, and the
                    // last values written stand when it is added to the list.
                    r = new RuleResult();
                    r.Success = false;
                    // FindAll returns the rules of this group in list order, and that order
                    // decides which matching rule wins within the group.
                    var priorityRules = rulesList.FindAll(rule => rule.Priority.Equals(rulePriority));
                    if (priorityRules.Count > 0)
                    {
                        var text = "";
                        foreach (var rule in priorityRules)
                        {
                            matches = false; // resting the value to not match. Set to true if and when the matching is validated.
                            #region Frame Match condition
                            // Picks the text the rule's word or format is tested against.
                            // Properties with no text of their own get "" and so fall through to
                            // the property checks further down.
                            switch (rule.Property)
                            {
                                case RuleProperty.Body:
                                    text = mail.Body;
                                    break;
                                case RuleProperty.Subject:
                                    text = mail.Subject;
                                    break;
                                case RuleProperty.AttachmentName:
                                    text = attachmentName;
                                    break;
                                case RuleProperty.AttachmentType:
                                    text = attachmentType;
                                    break;
                                case RuleProperty.HasAttachment:
                                    text = "";
                                    break;
                                default:
                                    text = "";
                                    break;
                            }
                            #endregion
                            #region Match Rule1
                            // Temporary prompt text. It is replaced with the Recommend or Require
                            // resource once the action gets a priority other than None.
                            r.PromptString = rule.Name;

                            // Word matching applies only when both the word and the text are
                            // non-empty. Otherwise the else-if chain below tries format,
                            // importance, CC, BCC and attachment checks in that order.
                            if (!string.IsNullOrEmpty(rule.Word) && !string.IsNullOrEmpty(text))
                            {
                                var word = rule.Word;
                                // '#' stands for any one digit and becomes the regex class \d,
                                // while "\#" is kept as a literal '#'. For example, "ID\#12#"
                                // becomes "ID~~~~12#", then "ID~~~~12\d", then "ID#12\d", with the
                                // wildcard flag set.
                                if (word.IndexOf("#") >= 0)
                                {
                                    // With no escaped '#', every '#' is a digit wildcard: "###"
                                    // becomes "\d\d\d".
                                    if (!word.Contains(@"\#"))
                                    {
                                        word = word.Replace("#", @"\d");
                                        hasWildcard = true;
                                    }
                                    else
                                    {
                                        // The escaped form is parked under a placeholder so the
                                        // wildcard replacement leaves it alone. If only escaped
                                        // '#' signs exist, the wildcard flag stays off and "A\#1"
                                        // is matched as the plain text "A#1".
                                        word = word.Replace(@"\#", "~~~~");
                                        if (word.Contains("#"))
                                        {
                                            hasWildcard = true;
                                        }
                                        word = word.Replace("#", @"\d");
                                        word = word.Replace("~~~~", "#");
                                    }

                                }
                                // Contains with a wildcard uses the regex helper, which needs word
                                // boundaries. Without a wildcard it uses a plain case-insensitive
                                // substring search, so "cat" matches "concatenate".
                                if (rule.Where == RuleWhere.Contains)
                                {
                                    if (hasWildcard)
                                    {
                                        if (text.ContainsWord1(word))
                                        {
                                            matches = true;
                                        }
                                        else
                                        {
                                            matches = false;
                                        }
                                    }
                                    else if (text.ContainsWord(word))
                                    {
                                        matches = true;
                                    }
                                    else
                                    { matches = false; }
                                }
                                else if (rule.Where == RuleWhere.Start)
                                {
                                    // Start with a wildcard uses an anchored regex with a trailing
                                    // word boundary. Without a wildcard it uses a plain
                                    // case-insensitive prefix test, so "conf" matches
                                    // "Confidential".
                                    if (hasWildcard)
                                    {
                                        if (text.StartsWithWord1(word))
                                        {
                                            matches = true;
                                        }
                                        else
                                        {
                                            matches = false;
                                        }
                                    }
                                    else if (text.StartsWithWord(word))
                                    {
                                        matches = true;
                                    }
                                    else
                                    {
                                        matches = false;
                                    }
                                }
                            }
                            #endregion
                            else if (rule.Format != RuleFormat.None)
                            {
                                #region Match Format
                                // Format rules run on the chosen text and match when the helper
                                // returns a non-empty number. Properties whose text is "" never
                                // match here.
                                if (rule.Format == RuleFormat.SocialSecurity)
                                {
                                    if (!string.IsNullOrEmpty(text.ContainsValidSSN()))
                                    {
                                        matches = true;
                                    }
                                }
                                else if (rule.Format == RuleFormat.CreditCard)
                                {
                                    if (!string.IsNullOrEmpty(text.ContainsValidCCNumber()))
                                    {
                                        matches = true;
                                    }
                                }
                                else if (rule.Format == RuleFormat.Amex)
                                {
                                    if (!string.IsNullOrEmpty(text.ContainsValidAmexNumber()))
                                    {
                                        matches = true;
                                    }
                                }
                                #endregion
                            }
                            else if (rule.Property == RuleProperty.Importance)
                            {
                                #region Match Property
                                // Matches only when the mail's importance is set to High.
                                matches = HasHighImportance(mail);
                                #endregion
                            }
                            else if (rule.Property == RuleProperty.CC)
                            {
                                // Any non-empty CC line matches, whatever the addresses are.
                                if (!string.IsNullOrEmpty(cc))
                                {
                                    matches = true;
                                }
                            }
                            else if (rule.Property == RuleProperty.BCC)
                            {
                                // Any non-empty BCC line matches, whatever the addresses are.
                                if (!string.IsNullOrEmpty(bcc))
                                {
                                    matches = true;
                                }
                            }
                            else if (rule.Property == RuleProperty.HasAttachment)
                            {
                                // Counted again from the mail, so any attachment at all makes this
                                // rule match.
                                if (mail.Attachments.Count > 0)
                                {
                                    matches = true;
                                }
                            }
                            
                            // The rule's data is copied whether or not it matched, which
                            // overwrites anything left in r by the previous rule of the group.
                            r.Action = rule.Action;
                            r.Priority = rule.Priority;
                            r.Prompt = rule.Prompt;
                            r.Word = rule.Word;
                            r.Where = rule.Where;
                            r.Name = rule.Name;
                            // From here a match is turned into a result. The action, not the
                            // rule's group, decides the priority: EncryptMessage is A,
                            // EncryptTransmission B, ESign C, Track D, and SideNote or
                            // DisappearingInk E.
                            if (matches)
                            {
                                // Each case follows the same ladder. If the feature is off, the
                                // action is marked applied and dropped. If it is on but in a timed
                                // disable that is still running, the same happens. If that disable
                                // has run out, the flag is switched back on and saved, and the
                                // action proceeds. A proceeding action is used once and later
                                // duplicates are dropped.
                                switch (r.Action)
                                {
                                    case RuleAction.EncryptMessage:
                                        if (MinoZoSettingsProvider.RecommendsEncryptEnabled)
                                        {
                                            if (MinoZoSettingsProvider.RecommendsEncryptMessageEnabled)
                                            {
                                                // Only the first matching message-encryption rule
                                                // counts. Later ones get priority None and no
                                                // result.
                                                if (encryptionMessageApplied == false)
                                                {
                                                    r.Priority = RulePriority.A;
                                                    encryptionMessageProcessed = true;
                                                    encryptionMessageApplied = true;
                                                }
                                                else
                                                {
                                                    r.Priority = RulePriority.None;
                                                    matches = false;
                                                }
                                            }
                                            else
                                            {
                                                // A re-enable time of now or earlier ends the timed
                                                // disable. The time is reset to DateTime.MinValue
                                                // and the flag is restored and saved before this
                                                // match is used.
                                                if (TimedDisableOver(MinoZoSettingsProvider.RecommendsEncryptMessageReenableTime))
                                                {
                                                    MinoZoSettingsProvider.RecommendsEncryptMessageReenableTime = DateTime.MinValue;
                                                    MinoZoSettingsProvider.RecommendsEncryptMessageEnabled = true;
                                                    MinoZoSettingsProvider.Save();
                                                    if (encryptionMessageApplied == false)
                                                    {
                                                        r.Priority = RulePriority.A;
                                                        encryptionMessageProcessed = true;
                                                        encryptionMessageApplied = true;
                                                    }
                                                    else
                                                    {
                                                        r.Priority = RulePriority.None;
                                                        matches = false;
                                                    }
                                                }
                                                else
                                                {
                                                    // While the timed disable runs, the action is marked
                                                    // applied, so the group A loop stops and later
                                                    // groups treat message encryption as taken.
                                                    encryptionMessageApplied = true;
                                                    r.Priority = RulePriority.None;
                                                    matches = false;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // With encryption switched off entirely, message
                                            // encryption is also marked applied, which stops the
                                            // group A scan and blocks side notes.
                                            encryptionMessageApplied = true;
                                            r.Priority = RulePriority.None;
                                            matches = false;
                                        }
                                        break;
                                    // Same ladder as message encryption, using the
                                    // transmission-specific enable flag and re-enable time, and
                                    // giving priority B.
                                    case RuleAction.EncryptTransmission:
                                        if (MinoZoSettingsProvider.RecommendsEncryptEnabled)
                                        {
                                            if (MinoZoSettingsProvider.RecommendsEncryptTransmissionEnabled)
                                            {
                                                if (encryptionApplied == false)
                                                {
                                                    r.Priority = RulePriority.B;
                                                    encryptionProcessed = true;
                                                    encryptionApplied = true;
                                                }
                                                else
                                                {
                                                    r.Priority = RulePriority.None;
                                                    matches = false;
                                                }
                                            }
                                            else
                                            {
                                                if (TimedDisableOver(MinoZoSettingsProvider.RecommendsEncryptTransmissionReenableTime))
                                                {
                                                    MinoZoSettingsProvider.RecommendsEncryptTransmissionReenableTime = DateTime.MinValue;
                                                    MinoZoSettingsProvider.RecommendsEncryptTransmissionEnabled = true;
                                                    MinoZoSettingsProvider.Save();
                                                    if (encryptionApplied == false)
                                                    {
                                                        r.Priority = RulePriority.B;
                                                        encryptionProcessed = true;
                                                        encryptionApplied = true;
                                                    }
                                                    else
                                                    {
                                                        r.Priority = RulePriority.None;
                                                        matches = false;
                                                    }
                                                }
                                                else
                                                {
                                                    encryptionApplied = true;
                                                    r.Priority = RulePriority.None;
                                                    matches = false;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            encryptionApplied = true;
                                            r.Priority = RulePriority.None;
                                            matches = false;
                                        }
                                        break;
                                    // E-signing is gated by the enable flag that matches the
                                    // default method selection. HandSign and Xpress are compared
                                    // exactly, Tags ignoring case.
                                    case RuleAction.ESign:
                                        if (MinoZoSettingsProvider.RecommendsESignEnabled)
                                        {
                                            // HandSign selection: uses the EPaper enable flag and
                                            // its re-enable time.
                                            if (MinoZoSettingsProvider.eSignOffDefaultMethodSelection == Resources.HandSign)
                                            {
                                                if (MinoZoSettingsProvider.RecommendsESignEPaperEnabled)
                                                {
                                                    if (eSignApplied == false)
                                                    {
                                                        r.Priority = RulePriority.C;
                                                        eSignProcessed = true;
                                                        eSignApplied = true;
                                                    }
                                                    else
                                                    {
                                                        r.Priority = RulePriority.None;
                                                        matches = false;
                                                    }
                                                }
                                                else
                                                {
                                                    if (TimedDisableOver(MinoZoSettingsProvider.RecommendsESignEPaperReenableTime))
                                                    {
                                                        MinoZoSettingsProvider.RecommendsESignEPaperReenableTime = DateTime.MinValue;
                                                        MinoZoSettingsProvider.RecommendsESignEPaperEnabled = true;
                                                        MinoZoSettingsProvider.Save();
                                                        if (eSignApplied == false)
                                                        {
                                                            r.Priority = RulePriority.C;
                                                            eSignProcessed = true;
                                                            eSignApplied = true;
                                                        }
                                                        else
                                                        {
                                                            r.Priority = RulePriority.None;
                                                            matches = false;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        eSignApplied = true;
                                                        r.Priority = RulePriority.None;
                                                        matches = false;
                                                    }
                                                }
                                            }
                                            else if (MinoZoSettingsProvider.eSignOffDefaultMethodSelection == Resources.Xpress)
                                            {
                                                // Xpress selection: uses the OneClick enable flag
                                                // and its re-enable time.
                                                if (MinoZoSettingsProvider.RecommendsESignOneClickEnabled)
                                                {
                                                    if (eSignApplied == false)
                                                    {
                                                        r.Priority = RulePriority.C;
                                                        eSignProcessed = true;
                                                        eSignApplied = true;
                                                    }
                                                    else
                                                    {
                                                        r.Priority = RulePriority.None;
                                                        matches = false;
                                                    }
                                                }
                                                else
                                                {
                                                    if (TimedDisableOver(MinoZoSettingsProvider.RecommendsESignOneClickReenableTime))
                                                    {
                                                        MinoZoSettingsProvider.RecommendsESignOneClickReenableTime = DateTime.MinValue;
                                                        MinoZoSettingsProvider.RecommendsESignOneClickEnabled = true;
                                                        MinoZoSettingsProvider.Save();
                                                        if (eSignApplied == false)
                                                        {
                                                            r.Priority = RulePriority.C;
                                                            eSignProcessed = true;
                                                            eSignApplied = true;
                                                        }
                                                        else
                                                        {
                                                            r.Priority = RulePriority.None;
                                                            matches = false;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        eSignApplied = true;
                                                        r.Priority = RulePriority.None;
                                                        matches = false;
                                                    }
                                                }
                                            }
                                            else if (MinoZoSettingsProvider.eSignOffDefaultMethodSelection.Equals(Resources.Tags, StringComparison.CurrentCultureIgnoreCase))
                                            {
                                                // Tags selection: uses the Tags enable flag and its
                                                // re-enable time.
                                                if (MinoZoSettingsProvider.RecommendsESignTagsEnabled)
                                                {
                                                    if (eSignApplied == false)
                                                    {
                                                        r.Priority = RulePriority.C;
                                                        eSignProcessed = true;
                                                        eSignApplied = true;
                                                    }
                                                    else
                                                    {
                                                        r.Priority = RulePriority.None;
                                                        matches = false;
                                                    }
                                                }
                                                else
                                                {
                                                    if (TimedDisableOver(MinoZoSettingsProvider.RecommendsESignTagsReenableTime))
                                                    {
                                                        MinoZoSettingsProvider.RecommendsESignTagsReenableTime = DateTime.MinValue;
                                                        MinoZoSettingsProvider.RecommendsESignTagsEnabled = true;
                                                        MinoZoSettingsProvider.Save();
                                                        if (eSignApplied == false)
                                                        {
                                                            r.Priority = RulePriority.C;
                                                            eSignProcessed = true;
                                                            eSignApplied = true;
                                                        }
                                                        else
                                                        {
                                                            r.Priority = RulePriority.None;
                                                            matches = false;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        eSignApplied = true;
                                                        r.Priority = RulePriority.None;
                                                        matches = false;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // With e-signing switched off, it is marked applied so
                                            // the group C loop stops after this rule.
                                            eSignApplied = true;
                                            r.Priority = RulePriority.None;
                                            matches = false;
                                        }
                                        break;
                                    // Tracking uses the same ladder with the Track flags and gives
                                    // priority D.
                                    case RuleAction.Track:
                                        if (MinoZoSettingsProvider.RecommendsTrackEnabled)
                                        {
                                            if (MinoZoSettingsProvider.RecommendsTrackTimedEnabled)
                                            {
                                                if (trackApplied == false)
                                                {
                                                    r.Priority = RulePriority.D;
                                                    trackProcessed = true;
                                                    trackApplied = true;
                                                }
                                                else
                                                {
                                                    r.Priority = RulePriority.None;
                                                    matches = false;
                                                }
                                            }
                                            else
                                            {
                                                if (TimedDisableOver(MinoZoSettingsProvider.RecommendsTrackReenableTime))
                                                {
                                                    MinoZoSettingsProvider.RecommendsTrackReenableTime = DateTime.MinValue;
                                                    MinoZoSettingsProvider.RecommendsTrackTimedEnabled = true;
                                                    MinoZoSettingsProvider.Save();
                                                    if (trackApplied == false)
                                                    {
                                                        r.Priority = RulePriority.D;
                                                        trackProcessed = true;
                                                        trackApplied = true;
                                                    }
                                                    else
                                                    {
                                                        r.Priority = RulePriority.None;
                                                        matches = false;
                                                    }
                                                }
                                                else
                                                {
                                                    trackApplied = true;
                                                    r.Priority = RulePriority.None;
                                                    matches = false;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            trackApplied = true;
                                            r.Priority = RulePriority.None;
                                            matches = false;
                                        }
                                        break;
                                    // Side notes and disappearing ink share one slot. Either
                                    // setting being on lets them through, but only while no other
                                    // action has been applied or ruled out and no side note has
                                    // been used yet.
                                    case RuleAction.SideNote:
                                    case RuleAction.DisappearingInk:
                                        if (MinoZoSettingsProvider.RecommendsSideNoteEnabled || MinoZoSettingsProvider.DisappearingInkEnabled)
                                        {
                                            // For example, once message encryption is applied in
                                            // group A, a side-note match in group E gets priority
                                            // None and adds nothing.
                                            if ((encryptionMessageApplied == false) && (encryptionApplied == false) && (eSignApplied == false) && (trackApplied == false) && (sideNoteApplied == false))
                                            {
                                                // The timed flag alone decides here. If its disable
                                                // has run out, the flag is restored and saved, and
                                                // the side note gets priority E.
                                                if (MinoZoSettingsProvider.RecommendsSideNoteTimedEnabled)
                                                {
                                                    r.Priority = RulePriority.E;
                                                    sideNoteApplied = true;
                                                }
                                                else
                                                {
                                                    if (TimedDisableOver(MinoZoSettingsProvider.RecommendsSideNoteReenableTime))
                                                    {
                                                        MinoZoSettingsProvider.RecommendsSideNoteReenableTime = DateTime.MinValue;
                                                        MinoZoSettingsProvider.RecommendsSideNoteTimedEnabled = true;
                                                        MinoZoSettingsProvider.Save();
                                                        r.Priority = RulePriority.E;
                                                        sideNoteApplied = true;
                                                    }
                                                    else
                                                    {
                                                        sideNoteApplied = true;
                                                        r.Priority = RulePriority.None;
                                                        matches = false;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                r.Priority = RulePriority.None;
                                                matches = false;
                                            }
                                        }
                                        else
                                        {
                                            sideNoteApplied = true;
                                            r.Priority = RulePriority.None;
                                            matches = false;
                                        }
                                        break;
                                    default:

                                        r.Priority = RulePriority.None;
                                        break;
                                }

                                // Checks run after the priority is settled. Transmission
                                // encryption yields to message encryption. Tracking and side notes
                                // yield to either encryption or e-signing, and are then marked
                                // applied so they are not tried again.
                                if (r.Priority != RulePriority.None)
                                {
                                    // Marking transmission encryption applied here keeps later
                                    // group B rules from producing a result.
                                    if (encryptionMessageProcessed && (r.Priority == RulePriority.B))
                                    {
                                        matches = false;
                                        encryptionProcessed = false;
                                        encryptionApplied = true;
                                    }

                                    if (encryptionMessageProcessed || encryptionProcessed || eSignProcessed)
                                    {
                                        if (r.Priority == RulePriority.D)
                                        {
                                            matches = false;
                                            trackProcessed = false;
                                            trackApplied = true;
                                        }
                                        if (r.Priority == RulePriority.E)
                                        {
                                            matches = false;
                                            sideNoteApplied = true;
                                        }
                                    }
                                    // Success is set even when the checks above have just cleared
                                    // matches. Such an r is not added to the list.
                                    r.Success = true;

                                    // A Recommend or None prompt both show the Recommend resource
                                    // text.
                                    if ((rule.Prompt == RulePrompt.Recommend) || (rule.Prompt == RulePrompt.None))
                                    {
                                        r.PromptString = Resources.Recommend;
                                    }
                                    else if (rule.Prompt == RulePrompt.Require)
                                    {
                                        r.PromptString = Resources.Require;
                                    }
                                }

                                // The first surviving match ends the scan of this group, so each
                                // group adds at most one result.
                                if (matches)
                                {
                                    results.Add(r);
                                    break;
                                }
                            }

                            if (matches)
                            {
                                break;
                            }

                            // Rules in a group that did not produce a result can still end the
                            // group's scan early, once the relevant actions are taken or ruled
                            // out. For example, in group C any e-signing decision stops further C
                            // rules.
                            if (rulePriority == RulePriority.A)
                            {
                                if (encryptionMessageApplied)
                                {
                                    break;
                                }
                            }
                            else if (rulePriority == RulePriority.B)
                            {
                                if (encryptionMessageApplied || encryptionApplied)
                                {
                                    break;
                                }
                            }
                            else if (rulePriority == RulePriority.C)
                            {
                                if (eSignApplied)
                                {
                                    break;
                                }
                            }
                            else if (rulePriority == RulePriority.D)
                            {
                                // Groups D and E stop as soon as any of encryption, e-signing or
                                // tracking has been applied or ruled out.
                                if (encryptionMessageApplied || encryptionApplied || eSignApplied || trackApplied)
                                {
                                    break;
                                }
                            }
                            else if (rulePriority == RulePriority.E)
                            {
                                if (encryptionMessageApplied || encryptionApplied || eSignApplied || trackApplied)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure stops rule evaluation. The results gathered so far still go through
                // the clean-up pass and are returned.
                Logger.LogException(ex, ex.Message);
            }

            // The clean-up pass removes results outranked by a stronger action. Results for C are
            // never removed, so e-signing can sit beside either kind of encryption: [A, C] stays
            // [A, C].
            try
            {
                // Message encryption removes transmission encryption, tracking and side-note
                // results, and clears their processed flags so the next steps see nothing to do.
                if (encryptionMessageProcessed)
                {
                    results.RemoveAll(r => r.Priority.Equals(RulePriority.B));
                    results.RemoveAll(r => r.Priority.Equals(RulePriority.D));
                    results.RemoveAll(r => r.Priority.Equals(RulePriority.E));
                    encryptionProcessed = false;
                    trackProcessed = false;
                }

                // Transmission encryption removes tracking and side-note results.
                if (encryptionProcessed)
                {
                    results.RemoveAll(r => r.Priority.Equals(RulePriority.D));
                    results.RemoveAll(r => r.Priority.Equals(RulePriority.E));
                    trackProcessed = false;
                }

                // E-signing also removes tracking and side-note results.
                if (eSignProcessed)
                {
                    results.RemoveAll(r => r.Priority.Equals(RulePriority.D));
                    results.RemoveAll(r => r.Priority.Equals(RulePriority.E));
                    trackProcessed = false;
                }
                // Tracking alone removes only side-note results.
                if (trackProcessed)
                {
                    results.RemoveAll(r => r.Priority.Equals(RulePriority.E));
                    trackProcessed = false;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            finally
            {
                // Clears the shared mail reference once evaluation ends.
                _mail = null;
            }
            return results;
        }
        /// <summary>
        /// Maps each recipient address to configured actions. A rule can name a full address (its
        /// Email holds the local part and its Domain the domain) or a whole domain. The same
        /// one-use flags, priorities and clean-up pass as the recommendation path apply, but no
        /// settings gates.
        /// </summary>
        internal static List<SendByLanmeLioRuleResult> ApplySendByLanmeLioRules(MailItem mail)
        {
            // Set so the helpers' error logs can name the mail. It is cleared in the final finally
            // block.
            _mail = mail;
            bool encryptionMessageApplied = false;
            bool encryptionApplied = false;
            bool eSignApplied = false;
            bool trackApplied = false;
            bool sideNoteApplied = false;
            bool encryptionMessageProcessed = false;
            bool encryptionProcessed = false;
            bool eSignProcessed = false;
            bool trackProcessed = false;


            // Unlike the recommendation path, this list can hold results from several recipients,
            // but each action is still used at most once per mail.
            var results = new List<SendByLanmeLioRuleResult>();

            AddressEntry recipientAddressEntry = null;
            ExchangeUser excUser = null;
            Recipients mailRecipientsCol = null;
            Recipient mailRecipient = null;
            // A null mail gives an empty list.
            if (mail != null)
            {
                mailRecipientsCol = mail.Recipients;
            }
            else
                return results;
            try
            {
                var SendByLanmeLioRulesList = Connect.Globals.SendByLanmeLioRulesList;
                // With no rules configured or no recipients, the result is an empty list.
                if (SendByLanmeLioRulesList.Count == 0 || mailRecipientsCol.Count == 0)
                {
                    return results;
                }
                bool ruleFound = false;
                // Outlook collections are 1-based. Every recipient is examined, whether To, CC or
                // BCC.
                for (int i = 1; i <= mailRecipientsCol.Count; i++)
                {
                    mailRecipient = mailRecipientsCol[i];
                    recipientAddressEntry = mailRecipient.AddressEntry;
                    // A recipient without an address entry is passed over.
                    if (recipientAddressEntry != null)
                    {
                        string domain = "";
                        string email = "";
                        // Domain determination - switch based on type
                        if (recipientAddressEntry.AddressEntryUserType == OlAddressEntryUserType.olExchangeUserAddressEntry ||
                            recipientAddressEntry.AddressEntryUserType == OlAddressEntryUserType.olExchangeRemoteUserAddressEntry)
                        {
                            excUser = recipientAddressEntry as ExchangeUser;
                            var atChar = excUser.PrimarySmtpAddress.IndexOf("@") + 1;
                            domain = excUser.PrimarySmtpAddress.Substring(atChar).ToLower();
                            email = excUser.PrimarySmtpAddress.Substring(0, atChar - 1).ToLower();
                        }
                        else if (recipientAddressEntry.AddressEntryUserType == OlAddressEntryUserType.olSmtpAddressEntry ||
                            recipientAddressEntry.AddressEntryUserType == OlAddressEntryUserType.olOutlookContactAddressEntry)
                        {
                            // SMTP and contact entries already hold an SMTP address in Address,
                            // which is split at '@' the same way.
                            var atChar = recipientAddressEntry.Address.IndexOf("@") + 1;
                            domain = recipientAddressEntry.Address.Substring(atChar).ToLower();
                            email = recipientAddressEntry.Address.Substring(0, atChar - 1).ToLower();

                        }
                        else
                        {
                            // Other entry types are read through the MAPI SMTP address property by
                            // proptag.
                            var pa = recipientAddressEntry.PropertyAccessor;
                            const string PR_SMTP_ADDRESS = "http://schemas.microsoft.com/mapi/proptag/0x39FE001E";
                            string recipientSmtpAddress = pa.GetProperty(PR_SMTP_ADDRESS);
                            pa = null;
                            // Recipients without a readable SMTP address are skipped, and so is an
                            // address with no '@' (IndexOf gives -1, so atIndex is 0).
                            if (string.IsNullOrEmpty(recipientSmtpAddress))
                            {
                                continue;
                            }
                            var atIndex = recipientSmtpAddress.IndexOf("@") + 1;
                            if (atIndex > 0)
                            {
                                domain = recipientSmtpAddress.Substring(atIndex).ToLower();
                                email = recipientSmtpAddress.Substring(0, atIndex - 1).ToLower();
                            }
                            else
                            {
                                continue;
                            }
                        }
                        // email holds only the local part, lowercased. Both parts must be
                        // non-empty for rules to be looked up.
                        if (!string.IsNullOrEmpty(email) && !string.IsNullOrEmpty(domain))
                        {
                            var rules = SendByLanmeLioRulesList.FindAll(r => r.Email.Equals(email, StringComparison.CurrentCultureIgnoreCase) || r.Domain.Equals(domain, StringComparison.CurrentCultureIgnoreCase));
                            if (rules.Count > 0)
                            {
                                foreach (var rule in rules) //loop is for each tag value for searched email/domain
                                {
                                    var res = new SendByLanmeLioRuleResult();
                                    res.Success = false;
                                    // Reset per rule, so one rule's outcome does not carry into
                                    // the next.
                                    ruleFound = false;
                                    // A rule with an Email matches only when both the local part
                                    // and the domain agree, ignoring case.
                                    if (!string.IsNullOrEmpty(rule.Email))
                                    {
                                        if (email.Equals(rule.Email, StringComparison.CurrentCultureIgnoreCase) && domain.Equals(rule.Domain, StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            ruleFound = true;
                                            res.Domain = rule.Domain;
                                            res.Email = rule.Email;
                                            res.Action = rule.Action;
                                            res.Success = true;
                                        }
                                    }
                                    else if (!string.IsNullOrEmpty(rule.Domain) && rule.Domain == domain)
                                    {
                                        // A rule without an Email matches the whole domain. The ==
                                        // comparison is exact, and domain is lowercased, so the
                                        // rule's Domain must be lowercase to match.
                                        ruleFound = true;
                                        res.Email = "";
                                        res.Domain = domain;
                                        res.Action = rule.Action;
                                        res.Success = true;

                                    }
                                    if (ruleFound)
                                    {
                                        // Same priorities and one-use flags as the recommendation
                                        // path. No enable switches or timed disables are checked
                                        // here.
                                        switch (res.Action)
                                        {
                                            case RuleAction.EncryptMessage:
                                                if (encryptionMessageApplied == false)
                                                {
                                                    res.Priority = RulePriority.A;
                                                    encryptionMessageProcessed = true;
                                                    encryptionMessageApplied = true;
                                                }
                                                else
                                                {
                                                    res.Priority = RulePriority.None;
                                                    ruleFound = false;
                                                }
                                                break;
                                            case RuleAction.EncryptTransmission:
                                                if (encryptionApplied == false)
                                                {
                                                    res.Priority = RulePriority.B;
                                                    encryptionProcessed = true;
                                                    encryptionApplied = true;
                                                }
                                                else
                                                {
                                                    res.Priority = RulePriority.None;
                                                    ruleFound = false;
                                                }
                                                break;
                                            case RuleAction.ESign:
                                                if (eSignApplied == false)
                                                {
                                                    res.Priority = RulePriority.C;
                                                    eSignProcessed = true;
                                                    eSignApplied = true;
                                                }
                                                else
                                                {
                                                    res.Priority = RulePriority.None;
                                                    ruleFound = false;
                                                }
                                                break;
                                            case RuleAction.Track:
                                                if (trackApplied == false)
                                                {
                                                    res.Priority = RulePriority.D;
                                                    trackProcessed = true;
                                                    trackApplied = true;
                                                }
                                                else
                                                {
                                                    res.Priority = RulePriority.None;
                                                    ruleFound = false;
                                                }
                                                break;
                                            case RuleAction.SideNote:
                                            case RuleAction.DisappearingInk:
                                                // A side note is allowed only while no other action
                                                // and no earlier side note has been taken for this
                                                // mail.
                                                if ((encryptionMessageApplied == false) && (encryptionApplied == false) && (eSignApplied == false) && (trackApplied == false) && (sideNoteApplied == false))
                                                {
                                                    res.Priority = RulePriority.E;
                                                    sideNoteApplied = true;
                                                }
                                                else
                                                {
                                                    res.Priority = RulePriority.None;
                                                    ruleFound = false;
                                                }
                                                break;
                                            default:
                                                res.Priority = RulePriority.None;
                                                break;
                                        }
                                        if (res.Priority != RulePriority.None) //Priority is only None when the action is inapplicable
                                        {
                                            // The same yield rules as in the recommendation path:
                                            // transmission encryption gives way to message
                                            // encryption, and tracking and side notes give way to
                                            // either encryption or e-signing.
                                            if (encryptionMessageProcessed && (res.Priority == RulePriority.B))
                                            {
                                                ruleFound = false;
                                                encryptionProcessed = false;
                                                encryptionApplied = true;
                                            }

                                            if (encryptionMessageProcessed || encryptionProcessed || eSignProcessed)
                                            {
                                                if (res.Priority == RulePriority.D)
                                                {
                                                    ruleFound = false;
                                                    trackProcessed = false;
                                                    trackApplied = true;
                                                }
                                                if (res.Priority == RulePriority.E)
                                                {
                                                    ruleFound = false;
                                                    sideNoteApplied = true;
                                                }
                                            }
                                            // Added only when the match survived all the checks
                                            // above.
                                            if (ruleFound)
                                            {
                                                results.Add(res);
                                            }
                                        }
                                    }
                                }
                            }

                            // Drops this recipient's Outlook object references before moving to
                            // the next one.
                            excUser = null;
                            recipientAddressEntry = null;
                            mailRecipient = null;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Logged with a marker so this catch can be told apart from the one after the
                // clean-up pass.
                string[] strings = { "At first Catch" };
                Logger.LogException(ex, ex.Message, strings);
            }

            // Drops all remaining Outlook object references whether or not the loop finished.
            excUser = null;
            recipientAddressEntry = null;
            mailRecipient = null;
            mailRecipientsCol = null;

            // The same clean-up as in the recommendation path. C results always stay, and stronger
            // actions remove B, D or E results.
            try
            {
                if (encryptionMessageProcessed)
                {
                    results.RemoveAll(r => r.Priority.Equals(RulePriority.B));
                    results.RemoveAll(r => r.Priority.Equals(RulePriority.D));
                    results.RemoveAll(r => r.Priority.Equals(RulePriority.E));
                    encryptionProcessed = false;
                    trackProcessed = false;
                }

                if (encryptionProcessed)
                {
                    results.RemoveAll(r => r.Priority.Equals(RulePriority.D));
                    results.RemoveAll(r => r.Priority.Equals(RulePriority.E));
                    trackProcessed = false;
                }

                if (eSignProcessed)
                {
                    results.RemoveAll(r => r.Priority.Equals(RulePriority.D));
                    results.RemoveAll(r => r.Priority.Equals(RulePriority.E));
                    trackProcessed = false;
                }
                if (trackProcessed)
                {
                    results.RemoveAll(r => r.Priority.Equals(RulePriority.E));
                    trackProcessed = false;
                }
            }
            catch (Exception ex)
            {
                string[] strings = { "At second Catch" };
                Logger.LogException(ex, ex.Message, strings);
            }
            finally
            {
                _mail = null;
            }
            return results;
        }


        /// <summary>
        /// Returns true when the full address matches any rule in the right-recipient list, either
        /// exactly (Email + "@" + Domain) or through a rule with no Email whose Domain matches.
        /// Comparisons ignore case. An empty list or any exception gives false.
        /// </summary>
        internal static bool ApplyRightRecipientRules(string email)
        {
            string domain;
            var returnValue = false;
            try
            {
                var RightRecipientRulesList = Connect.Globals.RightRecipientRulesList;
                if ((RightRecipientRulesList.Count != 0))
                {
                    // The domain is taken from the address by the shared utility and is used only
                    // for domain-wide rules.
                    domain = Utilities.GetDomainFromAddress(email);
                    var rules = RightRecipientRulesList.FindAll(r => (r.Email + "@" + r.Domain).Equals(email, StringComparison.CurrentCultureIgnoreCase) || (string.IsNullOrEmpty(r.Email) && r.Domain.Equals(domain, StringComparison.CurrentCultureIgnoreCase)));
                    if (rules.Count > 0)
                    {
                        returnValue = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                returnValue = false;
            }

            return returnValue;
        }

        internal static bool ApplySafeSendersRules(string email)
        {
            var returnValue = false;
            try
            {
                var lowercaseEmail = email.ToLower();
                var rules = Connect.Globals.SafeSendersList;
                foreach (var rule in rules)
                {
                    // The entry is read from rule.Email and can hold a full address or just part
                    // of one, because a substring test is used.
                    var lowercaseDomain = rule.Email.ToLower();
                    if (lowercaseEmail.Contains(lowercaseDomain))
                    {
                        returnValue = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// True only for High importance. Normal, Low and any read failure give false.
        /// </summary>
        internal static bool HasHighImportance(MailItem item)
        {
            bool returnValue = false;
            try
            {
                if (item.Importance == OlImportance.olImportanceHigh)
                {
                    returnValue = true;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Plain case-insensitive prefix test under the current culture, with no word boundary:
        /// "Confidential" starts with "conf". Empty text or word gives false and is logged with the
        /// current mail's subject.
        /// </summary>
        internal static bool StartsWithWord(this string text, string word)
        {
            var returnValue = false;
            try
            {
                if (!string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(word))
                    returnValue = text.StartsWith(word, StringComparison.CurrentCultureIgnoreCase);
                else
                {
                   
                    returnValue = false;
                    // Reads _mail.Subject, so it expects to run while an Apply method has set
                    // _mail. Otherwise the exception is caught below and false is returned.
                    Logger.LogInfo(eLogLevel.Error, "Mail item - " + _mail.Subject + Environment.NewLine + "text or word is null: " + Environment.NewLine + "text == " + text + Environment.NewLine + Environment.NewLine + "word == " + word);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Regex prefix test used for wildcard words. "\d\d\d" matches "123 Main" but not "1234
        /// Main", because a digit follows and gives no word boundary. Empty text gives false
        /// without logging.
        /// </summary>
        internal static bool StartsWithWord1(this string text, string word)
        {
            var returnValue = false;
            try
            {
                if (!string.IsNullOrEmpty(text))
                {
                    // The word goes into the pattern unescaped. A malformed pattern makes the
                    // regex engine throw, and Matches catches that and returns false.
                    var exp = string.Format(_StartsWithWord, word);
                    returnValue = Matches(text, exp);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Plain case-insensitive substring search under the current culture, so the word can sit
        /// inside a longer word. A lone "^" word has its own rule. Empty text or word gives false
        /// and is logged with the mail's subject.
        /// </summary>
        internal static bool ContainsWord(this string text, string word)
        {
            bool returnValue = false;
            try
            {
                if (!string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(word))
                {
                    // For the word "^" the text must contain at least two carets: "a^b^c" matches
                    // and "a^b" does not.
                    if(word=="^")
                    {
                        int firstCaret = text.IndexOf("^");
                        if (firstCaret >= 0)
                        {
                            int secondCaret = text.IndexOf("^", firstCaret + 1);
                            if (secondCaret != -1)
                            {
                                returnValue = true;
                                return returnValue;
                            }
                            else
                            {
                                returnValue = false;
                                return returnValue;
                            }
                        }
                        else
                        {
                            returnValue = false;
                            return returnValue;
                        }
                    }
                    text.ContainsWord1(word);
                    // IndexOf with a case-insensitive comparison returns -1 when the word is
                    // absent, so any position from 0 up counts as found.
                    int position = text.IndexOf(word, 0, StringComparison.CurrentCultureIgnoreCase);
                    if (position >= 0)
                        returnValue = true;
                }
                else
                {
                    returnValue = false;
                    Logger.LogInfo(eLogLevel.Error, "Mail item - " + _mail.Subject + Environment.NewLine + "text or word is null: " + Environment.NewLine + "text == " + text + Environment.NewLine + Environment.NewLine + "word == " + word);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                returnValue = false;
            }

            return returnValue;

        }

        /// <summary>
        /// Regex search used for wildcard Contains rules, built from _ContainsWord. "\d\d\d"
        /// matches "ref 123." but not "12345". Empty text gives false.
        /// </summary>
        internal static bool ContainsWord1(this string text, string word)
        {
            var returnValue = false;
            try
            {
                if (!string.IsNullOrEmpty(text))
                {
                    // The word is inserted unescaped, so regex syntax in a rule word is active.
                    var exp = string.Format(_ContainsWord, word);
                    returnValue = Matches(text, exp);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                returnValue = false;
            }

            return returnValue;
        }
        /// <summary>
        /// Returns the first SSN-shaped run in the text if it passes _ssnExpression, and ""
        /// otherwise.
        /// </summary>
        internal static string ContainsValidSSN(this string value)
        {
            var returnValue = "";
            try
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // Regex.Match finds only the first candidate, and that candidate alone is
                    // checked.
                    returnValue = ContainsMatch(value, _ContainsSSN);
                    if (!string.IsNullOrEmpty(returnValue))
                    {
                        // For example, "000-12-3456" is found by the search but rejected by the
                        // anchored check, so the result is "".
                        if (!returnValue.IsValidSSN())
                        {
                            returnValue = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                returnValue = "";
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the first 16-digit card-shaped run if it passes _ccExpression after its
        /// separators are removed, and "" otherwise. Only the first candidate is checked.
        /// </summary>
        internal static string ContainsValidCCNumber(this string value)
        {
            var returnValue = "";
            try
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // The returned value keeps any dashes or spaces. Only the validation works on
                    // the stripped digits.
                    returnValue = ContainsMatch(value, ContainsCCExpression);
                    if (!string.IsNullOrEmpty(returnValue))
                    {
                        // For example, "1234-5678-9012-3456" is found, stripped to
                        // "1234567890123456", and rejected because no allowed prefix fits, so ""
                        // is returned.
                        if (!returnValue.IsValidCCNumber())
                        {
                            returnValue = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                returnValue = "";
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the first 15-digit run starting with 34 or 37 (unbroken, dashed or spaced), with
        /// no second validation step. No match or an error gives "".
        /// </summary>
        internal static string ContainsValidAmexNumber(this string value)
        {
            var returnValue = "";
            try
            {
                if (!string.IsNullOrEmpty(value))
                {
                    returnValue = ContainsMatch(value, _ContainsAmex);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                returnValue = "";
            }

            return returnValue;
        }

        /// <summary>
        /// True when the re-enable time is now or already past. DateTime.MinValue, which callers
        /// store after re-enabling, therefore always counts as over.
        /// </summary>
        static bool TimedDisableOver(System.DateTime reEnableTime)
        {
            bool returnValue = false;
            try
            {
                // DateTime.Compare works on ticks alone. A time one second in the future gives a
                // positive result, so the disable is still running.
                int comparison = DateTime.Compare(reEnableTime, DateTime.Now);
                if (comparison <= 0)
                {
                    returnValue = true;
                }
                else
                {
                    returnValue = false;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Anchored SSN check used by ContainsValidSSN. Empty input gives false.
        /// </summary>
        private static bool IsValidSSN(this string value)
        {
            var returnValue = false;
            try
            {
                if (!string.IsNullOrEmpty(value))
                {
                    returnValue = Matches(value, _ssnExpression);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Removes dashes and spaces, then applies the anchored card pattern: "1234 5678 9012 3456"
        /// is tested as "1234567890123456".
        /// </summary>
        private static bool IsValidCCNumber(this string value)
        {
            bool returnValue = false;
            try
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // The separators have to go because _ccExpression expects digits only from
                    // start to end.
                    value = value.Replace("-", "");
                    value = value.Replace(" ", "");
                    returnValue = Matches(value, _ccExpression);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Removes dashes and spaces, then requires exactly 15 digits starting with 34 or 37: "3712
        /// 345678 90123" becomes "371234567890123" and passes.
        /// </summary>
        private static bool IsValidAmexNumber(this string value)
        {
            bool returnValue = false;
            try
            {
                if (!string.IsNullOrEmpty(value))
                {
                    value = value.Replace("-", "");
                    value = value.Replace(" ", "");
                    returnValue = Matches(value, _amexExpression);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Case-insensitive Regex.IsMatch. An empty value or expression is logged with the mail's
        /// subject and gives false, and so does any regex exception.
        /// </summary>
        private static bool Matches(this string value, string expression)
        {

            try
            {
                if (!string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(expression))
                {
                    // IgnoreCase has no effect on the digit patterns, but it makes literal letters
                    // in rule words match regardless of case.
                    var returnValue = Regex.IsMatch(value, expression, RegexOptions.IgnoreCase | RegexOptions.Compiled);
                    return returnValue;
                }
                else
                {
                    // Reads _mail.Subject, so it expects to run during an Apply call. A null _mail
                    // throws here, and the catch below returns false.
                    Logger.LogInfo(eLogLevel.Error, "Mail item - " + _mail.Subject + Environment.NewLine + "value or expression is null: " + Environment.NewLine + "value == " + value + Environment.NewLine + Environment.NewLine + "expression == " + expression);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the text of the first match of the expression, or "" when the value or
        /// expression is empty, when nothing matches, or when the regex throws.
        /// </summary>
        private static string ContainsMatch(this string value, string expression)
        {
            try
            {
                if (!string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(expression))
                {
                    // Regex.Match returns a Match object even on failure, and its Value is then
                    // empty, so the caller sees "" for no match.
                    Match match = Regex.Match(value, expression, RegexOptions.IgnoreCase | RegexOptions.Compiled);
                    if (match != null)
                    {
                        return match.Value;
                    }
                    else
                    {
                        Logger.LogInfo(eLogLevel.Error, "Mail item - " + _mail.Subject + Environment.NewLine + "value or expression is null: " + Environment.NewLine + "value == " + value + Environment.NewLine + Environment.NewLine + "expression == " + expression);
                        return "";
                    }

                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                return "";
            }
        }
    }
}
