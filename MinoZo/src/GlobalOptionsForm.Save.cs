/*
 * Copies the options dialog's control state into MinoZoSettingsProvider, writes several rule and
 * list files to disk, and persists the settings with a single call at the end. SaveSettings drives
 * the work. A bSuccess gate decides up front whether any section runs. It then calls the section
 * helpers and copies many checkbox Checked/Enabled pairs straight into provider properties. Edited
 * rule lists are also placed in Connect.Globals so the running session uses them. Rule files are
 * rebuilt through a provider object: add the nodes, delete the old file, save. The remaining
 * helpers build the options tree and read or write the one-code-per-line client code text file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace MinoZo
{
    partial class GlobalOptionsForm : Form
    {
        #region Private Methods

        /// <summary>
        /// Builds the right-recipient rules file at Utilities.GetDefaultRightRecipientPath() from
        /// _rightRecipientRules. It returns false when the provider's Result is false or when an
        /// exception is logged. Otherwise it returns the value AddNodes gave, and Save still runs
        /// even if that value was false.
        /// </summary>
        private bool SaveRightRecipientRulesFile()
        {
            bool bSuccess = true;

            try
            {
                string filePath = Utilities.GetDefaultRightRecipientPath();
                // The provider gets a root name, a collection element name and an item element
                // name from resources, plus the target path. When its Result is false, the file on
                // disk is not touched.
                RulesFileProvider rulesfileObject = new RulesFileProvider(Properties.Resources.RightRecipientRules, Properties.Resources.RulesAttributeName, Properties.Resources.RuleAttributeName, filePath);
                if (rulesfileObject.Result)
                {
                    bSuccess = rulesfileObject.AddNodes(_rightRecipientRules);
                    // The existing file is removed before Save, so the new file holds only the
                    // nodes just added. If Save throws, the catch logs the exception and the
                    // method returns false.
                    if (File.Exists(filePath))
                        File.Delete(filePath);
                    rulesfileObject.Save();
                }
                else
                    bSuccess = false;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                bSuccess = false;
            }

            return bSuccess;
        }

        /// <summary>
        /// Uses the same add, delete, save sequence as SaveRightRecipientRulesFile. The differences
        /// are the target path and the root element name, which comes from
        /// SendByLanmeLioRulesAttributeName.
        /// </summary>
        private bool SaveSendByLanmeLioRulesfile()
        {
            bool bSuccess = true;
            try
            {
                string filePath = Utilities.GetDefaultRulesPath();
                // The full path is the default rules folder joined with the file-name resource
                // plus the XML extension resource.
                filePath = Path.Combine(filePath, Properties.Resources.SendByLanmeLioRulesFileName + Properties.Resources.XMLFileExtension);
                RulesFileProvider rulesfileObject = new RulesFileProvider(Properties.Resources.SendByLanmeLioRulesAttributeName, Properties.Resources.RulesAttributeName, Properties.Resources.RuleAttributeName, filePath);
                if (rulesfileObject.Result)
                {
                    bSuccess = rulesfileObject.AddNodes(_sendByLanmeLioRules);
                    if (File.Exists(filePath))
                        File.Delete(filePath);
                    rulesfileObject.Save();
                }
                else
                    bSuccess = false;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);                
                bSuccess = false;
            }

            return bSuccess;
        }

        /// <summary>
        /// Save all the GlobalOptions Options
        /// </summary>
        private void SaveSettings()
        {
            // bSuccess works only as a gate. Nothing in this method sets it back to true, so
            // either every guarded block below runs or none does.
            bool bSuccess = true;

            // Saving is skipped entirely when any of the three send-only defaults is set. Every
            // step below is guarded by bSuccess, so none of them runs. The final
            // MinoZoSettingsProvider.Save() and the ribbon refresh still run.
            if (MinoZoSettingsProvider.SendSecureOnlyDefault || MinoZoSettingsProvider.SendRegisteredOnlyDefault || MinoZoSettingsProvider.SendRegisteredSecureOnlyDefault)
                bSuccess = false;

            // The section helpers run in this fixed order before the direct property copies.
            // SaveActivities, and the receipts-folder option further down, can each trigger an
            // inbox scan during the same save.
            if (bSuccess)
                SaveActiveTrackerSettings();
            
            if (bSuccess)
                SaveRDocsSettings();

            if (bSuccess)
                MinoZoSettingsProvider.StoreSideNote = checkBoxStoreSideNote.Checked;

            if (bSuccess)
                SaveActivities();

            if (bSuccess)
                SaveInk();

            if (bSuccess)
                SaveDataShield();

            if (bSuccess)
            {
                // The == comparison is ordinal and case-sensitive against the localized
                // LanmeLioRecommendation resource, so any other combo text stores false.
                if (comboBoxLanmeLioRecommendsDefault.Text == Properties.Resources.LanmeLioRecommendation)
                    MinoZoSettingsProvider.LanmeLioRecommendsAsDefault = true;
                else
                    MinoZoSettingsProvider.LanmeLioRecommendsAsDefault = false;

                // Every recommendation kind below follows one pattern. Turning the option off
                // clears its reenable time. Turning it on clears the time only when the matching
                // _recommends...Changed flag is set, so an option that was already on keeps any
                // pending reenable time.
                MinoZoSettingsProvider.RecommendsTrackEnabled = checkBoxEnableRecommendsTrack.Checked;
                if (checkBoxEnableRecommendsTrack.Checked == false)
                    MinoZoSettingsProvider.RecommendsTrackReenableTime = DateTime.MinValue;
                else
                {
                    // if enabling, remove the reenable time
                    if (_recommendsTrackChanged)
                        MinoZoSettingsProvider.RecommendsTrackReenableTime = DateTime.MinValue;
                }

                MinoZoSettingsProvider.RecommendsEncryptEnabled = checkBoxEnableRecommendsEncrypt.Checked;
                if (checkBoxEnableRecommendsEncrypt.Checked == false)
                    MinoZoSettingsProvider.RecommendsEncryptMessageReenableTime = DateTime.MinValue;
                else
                {
                    // if enabling, remove the reenable time
                    if (_recommendsEncryptChanged)
                        MinoZoSettingsProvider.RecommendsEncryptMessageReenableTime = DateTime.MinValue;
                }

                // The eSign recommendation clears both the EPaper and the Tags reenable times
                // under the same on/off rule as the other kinds.
                MinoZoSettingsProvider.RecommendsESignEnabled = checkBoxLanmeLioRecommendsESign.Checked;
                if (checkBoxLanmeLioRecommendsESign.Checked == false)
                {
                    MinoZoSettingsProvider.RecommendsESignEPaperReenableTime = DateTime.MinValue;
                    MinoZoSettingsProvider.RecommendsESignTagsReenableTime = DateTime.MinValue;
                    MinoZoSettingsProvider.RecommendsESignTagsReenableTime = DateTime.MinValue;
                }
                else
                {
                    // if enabling, remove the reenable time
                    if (_recommendsESignChanged)
                    {
                        MinoZoSettingsProvider.RecommendsESignEPaperReenableTime = DateTime.MinValue;
                        MinoZoSettingsProvider.RecommendsESignTagsReenableTime = DateTime.MinValue;
                        MinoZoSettingsProvider.RecommendsESignTagsReenableTime = DateTime.MinValue;
                    }
                }

                MinoZoSettingsProvider.RecommendsSideNoteEnabled = checkBoxSideNote.Checked;
                if (checkBoxSideNote.Checked == false)
                    MinoZoSettingsProvider.RecommendsSideNoteReenableTime = DateTime.MinValue;
                else
                {
                    // if enabling, remove the reenable time
                    if (_recommendsSideNoteChanged)
                        MinoZoSettingsProvider.RecommendsSideNoteReenableTime = DateTime.MinValue;
                }

                // Each radio button's Checked state is stored as its own boolean, so the provider
                // holds one flag per choice rather than a single selected value.
                MinoZoSettingsProvider.AdvancedSendMarked = radioButtonAdvancedMarked.Checked;
                MinoZoSettingsProvider.AdvancedSendUnmarked = radioButtonAdvancedUnmarked.Checked;
                MinoZoSettingsProvider.AdvancedSendUnmarkedActiveTracker = radioButtonAdvancedActiveTrackerUnmarked.Checked;
                MinoZoSettingsProvider.AdvancedSendEncrypt = radioButtonAdvancedEncrypt.Checked;
                MinoZoSettingsProvider.AdvancedSendESign = radioButtonAdvancedESign.Checked;
                MinoZoSettingsProvider.ShowSendRegisteredButton = checkBoxDisplaySendRegisteredButton.Checked;
                MinoZoSettingsProvider.EncryptionMethodPassword = checkBoxAdvancedLocalEncryption.Checked;

                if (_mailRulesModified)
                {
                    // The in-memory list is swapped before the file is written. A failed write
                    // therefore still leaves the new rules active for this session, and the result
                    // of the write is not checked.
                    Connect.Globals.SendByLanmeLioRulesList = _sendByLanmeLioRules;
                    SaveSendByLanmeLioRulesfile();
                }

                if (_rightRecipientRulesModified)
                {
                    // The right-recipient rules follow the same order as the send rules: the list
                    // is published to Connect.Globals, then the file is rewritten.
                    Connect.Globals.RightRecipientRulesList = _rightRecipientRules;
                    SaveRightRecipientRulesFile();
                }


                // Inbox Folder Processing
                MinoZoSettingsProvider.FeatureEnableInbox = checkBoxAdvancedProcessInbox.Checked;
                // These three flags come straight from the checkboxes. FeatureEnableInbox, stored
                // just above, is read again later to gate the receipts-folder and Digital Seal
                // settings.
                MinoZoSettingsProvider.FeatureEnableSentItems = checkBoxAdvancedProcessSentItems.Checked;
                MinoZoSettingsProvider.FeatureEnableSimpleMAPI = checkBoxAdvancedProcessSimpleMAPI.Checked;

                MinoZoSettingsProvider.AcknowledgementsDefault = checkBoxAcknowledgement.Checked;
                // From here on, ...Default usually takes the control's Checked state and
                // ...Enabled its Enabled state. The stored pair records both the user's choice and
                // whether the control could be changed.
                MinoZoSettingsProvider.AcknowledgementsEnabled = checkBoxAcknowledgement.Enabled;

                MinoZoSettingsProvider.UseReceiptsFolder = checkBoxUseReceiptsFolder.Checked;
                // This branch reads the value just stored. When the receipts folder is on, the
                // inbox is scanned for receipts and activities as part of saving.
                if (MinoZoSettingsProvider.UseReceiptsFolder)
                    Utilities.ScanInboxForReceiptsAndActivities();

                // Inbox Folder Advanced Enables
                if (MinoZoSettingsProvider.FeatureEnableInbox)
                {
                    // These two values are updated only while inbox processing is on. With it off,
                    // both keep their previously stored values. LeaveDeliveryFailureReceipts is
                    // also skipped when the receipts checkbox is disabled.
                    MinoZoSettingsProvider.ReceiptsFolderEnabled = checkBoxUseReceiptsFolder.Enabled;
                    if (MinoZoSettingsProvider.ReceiptsFolderEnabled)
                        MinoZoSettingsProvider.LeaveDeliveryFailureReceipts = checkBoxLeaveReceiptNDR.Checked;
                }
            }

            if (bSuccess)
            {
                MinoZoSettingsProvider.SignaturePadName = textBoxSigningName.Text;

                // SignaturePadEnabledEnabled is written only while the box is checked, so
                // unchecking the box leaves the stored Enabled flag unchanged.
                if (checkBoxEnableSignaturePadOption.Checked)
                    MinoZoSettingsProvider.SignaturePadEnabledEnabled = checkBoxEnableSignaturePadOption.Enabled;

                MinoZoSettingsProvider.SignaturePadEnabledDefault = checkBoxEnableSignaturePadOption.Checked;
                MinoZoSettingsProvider.SignaturePadUsePreselectEnabled = checkBoxSignRegisteredEmails.Enabled;
                MinoZoSettingsProvider.SignaturePadUsePreselectDefault = checkBoxSignRegisteredEmails.Checked;

                MinoZoSettingsProvider.UnmarkedDefault = checkBoxNoBanners.Checked;
                MinoZoSettingsProvider.UnmarkedEnabled = checkBoxNoBanners.Enabled;
                MinoZoSettingsProvider.UnmarkedPreselectDefault = checkBoxUnmarkedDefault.Checked;
                MinoZoSettingsProvider.UnmarkedPreselectEnabled = checkBoxUnmarkedDefault.Enabled;

                MinoZoSettingsProvider.SideNoteDefault = checkBoxSideNoteEnabled.Checked;
                MinoZoSettingsProvider.SideNoteEnabled = checkBoxSideNoteEnabled.Enabled;

                MinoZoSettingsProvider.OfficePDFDefault = checkBoxConvertOfficeAttachments.Checked;
                MinoZoSettingsProvider.OfficePDFEnabled = checkBoxConvertOfficeAttachments.Enabled;
                MinoZoSettingsProvider.ConvertPDFPreselectDefault = checkBoxConvertPDFDefault.Checked;
                MinoZoSettingsProvider.ConvertPDFPreselectEnabled = checkBoxConvertPDFDefault.Enabled;

                MinoZoSettingsProvider.OfficeMetadataCleanDefault = checkBoxEnableCleanMetadata.Checked;
                MinoZoSettingsProvider.OfficeMetadataCleanEnabled = checkBoxEnableCleanMetadata.Enabled;
                MinoZoSettingsProvider.MetaScrubPreselectDefault = checkBoxCleanMetadataDefault.Checked;
                MinoZoSettingsProvider.MetaScrubPreselectEnabled = checkBoxCleanMetadataDefault.Enabled;

                MinoZoSettingsProvider.ZipDefault = checkBoxEnableZip.Checked;
                MinoZoSettingsProvider.ZipEnabled = checkBoxEnableZip.Enabled;
                MinoZoSettingsProvider.ZipPreselectDefault = checkBoxZipDefault.Checked;
                MinoZoSettingsProvider.ZipPreselectEnabled = checkBoxZipDefault.Enabled;

                MinoZoSettingsProvider.SecurMailStandardLocalDefault = checkBoxStandardEncryption.Checked;
                MinoZoSettingsProvider.SecurMailStandardLocalEnabled = checkBoxStandardEncryption.Enabled;
                MinoZoSettingsProvider.EncryptionPasswordRetention = checkBoxSavePassword.Checked;

                // There are three outcomes. A custom password that passes
                // ValidateEncryptionPassword becomes the session password and turns
                // system-generated passwords off. A password that fails validation, or text equal
                // to the RandomPasswordEdit placeholder (ignoring case), empties the session and
                // stored passwords and turns system-generated passwords on.
                if (!textBoxEncryptionCustomPassword.Text.Equals(Properties.Resources.RandomPasswordEdit, StringComparison.CurrentCultureIgnoreCase))
                {
                    if (Utilities.ValidateEncryptionPassword(textBoxEncryptionCustomPassword.Text))
                    {
                        Connect.Globals.Password = textBoxEncryptionCustomPassword.Text;
                        // EncryptionPasswordRetention was assigned from checkBoxSavePassword a few
                        // lines earlier, so that assignment must stay first. With retention on,
                        // the password is stored RSA-encrypted through Crypto. With it off, the
                        // stored copy is emptied.
                        if (MinoZoSettingsProvider.EncryptionPasswordRetention)
                        {
                            Crypto crypt = new Crypto();
                            MinoZoSettingsProvider.SecurMailCustomPassword = crypt.RSAEncrypt(Connect.Globals.Password);
                        }
                        else
                            MinoZoSettingsProvider.SecurMailCustomPassword = "";

                        MinoZoSettingsProvider.SystemGeneratedPasswordDefault = false;
                        MinoZoSettingsProvider.SystemGeneratedPasswordEnabled = false;
                    }
                    else
                    {
                        MinoZoSettingsProvider.SystemGeneratedPasswordDefault = true;
                        MinoZoSettingsProvider.SystemGeneratedPasswordEnabled = true;
                        Connect.Globals.Password = "";
                        MinoZoSettingsProvider.SecurMailCustomPassword = "";
                    }
                }
                else
                {
                    MinoZoSettingsProvider.SystemGeneratedPasswordDefault = true;
                    MinoZoSettingsProvider.SystemGeneratedPasswordEnabled = true;
                    Connect.Globals.Password = "";
                    MinoZoSettingsProvider.SecurMailCustomPassword = "";
                }

                MinoZoSettingsProvider.AutoPasswordDefault = checkBoxEmailCustomPassword.Checked;
                MinoZoSettingsProvider.AutoPasswordEnabled = checkBoxEmailCustomPassword.Enabled;
                MinoZoSettingsProvider.SecurMailPreselectDefault = checkBoxEncryptionDefault.Checked;
                MinoZoSettingsProvider.SecurMailPreselectEnabled = checkBoxEncryptionDefault.Enabled;
                MinoZoSettingsProvider.SecurMailAdvancedTLSDefault = radioButtonAutomaticEncryption.Checked;
                MinoZoSettingsProvider.SecurMailAdvancedTLSEnabled = radioButtonAutomaticEncryption.Enabled;

                // Special DataShield Options
                MinoZoSettingsProvider.AntiWhalingPhishingAlert = checkBoxPhishingAlerts.Checked;
                MinoZoSettingsProvider.ShowSafeSendersButton = checkBoxShowSafeSenderButton.Checked;
                // The files are moved only when the location changed and
                // SafeSendersFileLocationEdit is set. If the move fails, the old location stays
                // stored, an error box is shown and the save continues.
                if (_safeSendersFileLocationChanged == true)
                {
                    if (MinoZoSettingsProvider.SafeSendersFileLocationEdit)
                    {
                        // Move the rulesfiles to the new location and if successful save the new destination as default
                        string oldLocation = MinoZoSettingsProvider.SafeSendersFileLocation;
                        string newLocation = _safeSendersFileLocation;
                        bool bMoved = Utilities.MoveRulesFiles(oldLocation, newLocation);
                        if (bMoved)
                            MinoZoSettingsProvider.SafeSendersFileLocation = _safeSendersFileLocation;
                        else
                            MessageBox.Show(this, Properties.Resources.ErrorMovingFiles, Properties.Resources.AddinName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // Unlike the two rule-file helpers, this block has no try of its own. An exception
                // from the provider or the file calls here leaves SaveSettings before the
                // provider's final Save.
                if (_safeSendersListModified)
                {
                    Connect.Globals.SafeSendersList = _safeSendersRules;
                    // This file uses Senders/Sender element names where the rule files use
                    // Rules/Rule. The path comes from Utilities.GetSafeSendersFile(), which is
                    // called again for the delete.
                    RulesFileProvider rulesfileObject = new RulesFileProvider(Properties.Resources.SafeSenders, Properties.Resources.Senders, Properties.Resources.Sender, Utilities.GetSafeSendersFile());
                    if (rulesfileObject.Result)
                    { 
                        rulesfileObject.AddNodes(_safeSendersRules);
                        if (File.Exists(Utilities.GetSafeSendersFile()))
                            File.Delete(Utilities.GetSafeSendersFile());
                        rulesfileObject.Save();
                    }
                }

                MinoZoSettingsProvider.eSignOffCapabilityDefault = checkBoxEnableESignOff.Checked;
                MinoZoSettingsProvider.eSignOffCapabilityEnabled = checkBoxEnableESignOff.Enabled;
                MinoZoSettingsProvider.eSignOffHandSignDefault = checkBoxStandard.Checked;
                MinoZoSettingsProvider.eSignOffHandSignEnabled = checkBoxStandard.Enabled;
                MinoZoSettingsProvider.eSignOffMouseSignDefault = checkBoxXpress.Checked;
                MinoZoSettingsProvider.eSignOffMouseSignEnabled = checkBoxXpress.Enabled;
                MinoZoSettingsProvider.eSignOffTagSignDefault = checkBoxTags.Checked;
                MinoZoSettingsProvider.eSignOffTagSignEnabled = checkBoxTags.Enabled;

                MinoZoSettingsProvider.SecureEcontractPreselectDefault = checkBoxEsignEncryptDefault.Checked;
                MinoZoSettingsProvider.SecureEcontractPreselectEnabled = checkBoxEsignEncryptDefault.Enabled;

                MinoZoSettingsProvider.SignSequential = checkBoxSequentialSign.Checked;

                // ShowAdvancedESignLink is written only while the link option is visible.
                // Otherwise the stored value is left as it was.
                if (GetAdvancedESignLinkVisibility())
                    MinoZoSettingsProvider.ShowAdvancedESignLink = checkBoxAdvancedEsignLink.Checked;

                MinoZoSettingsProvider.UseContractsFolder = checkBoxUseContractsFolder.Checked;

                // The default signing method is recorded only when both the Standard and Xpress
                // boxes are checked. If none of the three radio buttons is checked,
                // eSignOffDefaultMethodSelection keeps its old value while all three per-method
                // flags are stored as false.
                if (checkBoxStandard.Checked && checkBoxXpress.Checked)
                {
                    if (radioButtonHandSign.Checked)
                        MinoZoSettingsProvider.eSignOffDefaultMethodSelection = Properties.Resources.HandSign;
                    else if (radioButtonEmailSign.Checked)
                        MinoZoSettingsProvider.eSignOffDefaultMethodSelection = Properties.Resources.Xpress;
                    else if (radioButtonTagSign.Checked)
                        MinoZoSettingsProvider.eSignOffDefaultMethodSelection = Properties.Resources.Tags;
                    MinoZoSettingsProvider.eSignOffDefaultHandSignDefault = radioButtonHandSign.Checked;
                    MinoZoSettingsProvider.eSignOffDefaultMouseSignDefault = radioButtonEmailSign.Checked;
                    MinoZoSettingsProvider.eSignOffDefaultTagSignDefault = radioButtonTagSign.Checked;
                }

                MinoZoSettingsProvider.eSignOffPreselectDefault = checkBoxESignDefault.Checked;
                MinoZoSettingsProvider.eSignOffPreselectEnabled = checkBoxESignDefault.Enabled;

                MinoZoSettingsProvider.RegisterReplyDefault = checkBoxEnableRegisterReply.Checked;
                MinoZoSettingsProvider.RegisterReplyEnabled = checkBoxEnableRegisterReply.Enabled;
                MinoZoSettingsProvider.RegisterReplyPreselectDefault = checkBoxRegisterReplyDefault.Checked;
                MinoZoSettingsProvider.RegisterReplyPreselectEnabled = checkBoxRegisterReplyDefault.Enabled;

                MinoZoSettingsProvider.DigitalSealDefault = checkBoxEnableDigitalSealService.Checked;
                // When either condition fails, the stored DigitalSealEnabled flag keeps its
                // previous value, while the Default and preselect values are still written.
                if (MinoZoSettingsProvider.FeatureEnableInbox && !_fromAdvancedInbox) // don't enable the Digital Seal option on advanced inbox page
                    MinoZoSettingsProvider.DigitalSealEnabled = checkBoxEnableDigitalSealService.Enabled;
                MinoZoSettingsProvider.DigitalSealPreselectDefault = checkBoxDigitalSealDefault.Checked;
                MinoZoSettingsProvider.DigitalSealPreselectEnabled = checkBoxDigitalSealDefault.Enabled;

                MinoZoSettingsProvider.ReferenceCodeDefault = checkBoxClientCodeEnable.Checked;
                MinoZoSettingsProvider.ReferenceCodeEnabled = checkBoxClientCodeEnable.Enabled;
                MinoZoSettingsProvider.ReferencecodeSubjectDefault = checkBoxClientCodeSubjectLine.Checked;
                MinoZoSettingsProvider.ReferenceCodeSubjectEnabled = checkBoxClientCodeSubjectLine.Enabled;
                MinoZoSettingsProvider.ReferenceCodeRequired = checkBoxClientCodeRequired.Checked;
                MinoZoSettingsProvider.ReferenceCodeFileLocation = textBoxClientCodeFileName.Text;
                // The codes file is rewritten only when a file name is present.
                // SaveClientCodesFile also returns early when the list box is empty.
                if (!String.IsNullOrEmpty(textBoxClientCodeFileName.Text))
                    SaveClientCodesFile();
            }

            if (bSuccess)
            {
                // set the secur/e language
                string selectedLanguage = comboBoxLanguageSelection.Text;
                // _languagesList maps a language key to its display text. ContainsValue checks the
                // exact text first, and the loop then finds the entry ignoring case. Only a key
                // that differs from the stored LanguageString triggers the language switch and the
                // forced rule refresh.
                if (_languagesList.ContainsValue(selectedLanguage))
                {
                    foreach (KeyValuePair<string, string> pair in _languagesList)
                    {
                        if (pair.Value.Equals(selectedLanguage, StringComparison.CurrentCultureIgnoreCase))
                        {
                            if (pair.Key.Equals(MinoZoSettingsProvider.LanguageString, StringComparison.CurrentCultureIgnoreCase)) // no change just exit foreach
                                break;
                            MinoZoSettingsProvider.LanguageString = pair.Key;
                            Utilities.SetAddinLanguage(); // reset the thread language, reinitialize the Resources, and refetch the rule and domain files in the selected language
                            Utilities.InitRuleAndDomainFiles(true); // force the rule refresh
                            break;
                        }
                    }
                }
            }
            // Large Email Attachment
            if (bSuccess)
            {
                MinoZoSettingsProvider.LargeMailAutosendEnabled = checkBoxLargeMailSize.Enabled;
                MinoZoSettingsProvider.LargeMailAutosendDefault = checkBoxLargeMailSize.Checked;
                // Convert.ToInt32 on a decimal rounds to the nearest integer with ties to even, so
                // 2.5 becomes 2 and 3.5 becomes 4.
                MinoZoSettingsProvider.LargeMailAutosendSize = Convert.ToInt32(numericUpDownLargeMailSize.Value);
                MinoZoSettingsProvider.LargeMailEnabled = checkBoxEnableLargeMail.Enabled;
                MinoZoSettingsProvider.LargeMailDefault = checkBoxEnableLargeMail.Checked;
                MinoZoSettingsProvider.LargeMailSendDialogPreselectEnabled = checkBoxLargeMailPreselect.Enabled;
                MinoZoSettingsProvider.LargeMailSendDialogPreselectDefault = checkBoxLargeMailPreselect.Checked;
            }

            // Save LargeMail login info just in case user entered password and didn't connect.
            if (_largeMailLoginSuccessful)
                SaveLargeMailSettings();

            // This is the only call to the provider's Save in this method. It runs after the
            // LargeMail credentials are assigned, so those are persisted in the same call.
            MinoZoSettingsProvider.Save();

            // If we're enabling or disabling the eSign Link, invalidate the task compose ribbon to get it to update.
            if (checkBoxAdvancedEsignLink.Checked != _esignLinkSet) {
                // The ribbon is invalidated only when the checkbox differs from _esignLinkSet and
                // a ribbon object exists.
                if (Connect.Globals.Ribbon != null) {  // reinvoke showing task ribbon onAction call
                    Connect.Globals.Ribbon.Invalidate();
                }
            }
        }

        /// <summary>
        /// Save DataShield related settings
        /// </summary>
        private void SaveDataShield()
        {
            // The try blocks are nested. A failure in the right-recipient assignments is logged on
            // its own. A failure earlier (timeout, interval or verified-list file) skips
            // everything after it, including DataShieldEnabled and the right-recipient flags.
            try
            {
                // Whois lookup timeout in seconds
                MinoZoSettingsProvider.WhoIsLookupTimeout = Convert.ToInt32(numericUpDownLookalikeTimeout.Value);

                // number of days before refreshing the Lookalike domain list
                int interval = GetDataShieldRefreshInterval();
                MinoZoSettingsProvider.RecipientListRefresh = interval;
                string filePath = Utilities.GetVerifiedRecipientsPath();
                // An interval of 0 deletes the verified recipients file and empties the in-memory
                // list. 0 comes from Continuous, from text with no leading number, or from a
                // failed parse. A nonzero interval writes the file only when the list has entries
                // and a path exists, so an empty list leaves any existing file in place.
                if (interval == 0)
                {
                    if (!String.IsNullOrEmpty(filePath) && File.Exists(filePath))
                        File.Delete(filePath);
                    Connect.Globals.VerifiedRecipientsList.Clear();
                }
                else if (Connect.Globals.VerifiedRecipientsList.Count > 0 && !String.IsNullOrEmpty(filePath))// write verified recipients list to its file
                {
                    // Element names come from resources, as with the rule files.
                    VerifiedRecipientProvider verifiedRecipObject = new VerifiedRecipientProvider(Properties.Resources.VerifiedRecipientsAttributeName, Properties.Resources.RecipientsAttributeName, Properties.Resources.RecipientAttributeName, filePath);
                    // AddNodes is called with a second argument of true. The file is saved only
                    // when AddNodes returns true.
                    if (verifiedRecipObject.AddNodes(Connect.Globals.VerifiedRecipientsList, true))
                        verifiedRecipObject.Save();
                    verifiedRecipObject = null;
                }
                MinoZoSettingsProvider.DataShieldEnabled = checkBoxEnableLookalikeDomain.Checked;

                try
                {
                    MinoZoSettingsProvider.RightRecipientEncrypt = checkBoxEncrypted.Checked;
                    MinoZoSettingsProvider.RightRecipientESign = checkBoxESign.Checked;
                    MinoZoSettingsProvider.RightRecipientTrack = checkBoxRegisteredMarked.Checked;
                    MinoZoSettingsProvider.RightRecipientUnmarked = checkBoxRegisteredUnmarked.Checked;
                    MinoZoSettingsProvider.RightRecipientFileShare = checkBoxFileShare.Checked;
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Reads the leading number from the combo text. For example, with text "7 days", IndexOf("
        /// ") is 1, Substring(0, 1) is "7", and the result is 7, which is also cached in
        /// _dataShieldRefresh. Text with no space, or starting with a space, returns 0. A
        /// non-numeric prefix throws inside Convert, is logged and also returns 0, and then
        /// _dataShieldRefresh is left unchanged.
        /// </summary>
        private int GetDataShieldRefreshInterval()
        {
            int refreshInterval = 0;
            try
            {
                // only Number of Days would be numeric
                int index = comboBoxDataShieldListRefresh.Text.IndexOf(" ");
                if (index > 0)
                {
                    string value = comboBoxDataShieldListRefresh.Text.Substring(0, index);
                    refreshInterval = Convert.ToInt32(value);
                    _dataShieldRefresh = refreshInterval;
                }
                else
                {
                    string value = comboBoxDataShieldListRefresh.Text;
                    if (value.Equals(Properties.Resources.Continuous, StringComparison.CurrentCultureIgnoreCase))
                        refreshInterval = 0;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }

            return refreshInterval;
        }

        /// <summary>
        /// Save LanmeLio Activities related settings
        /// </summary>
        private void SaveActivities()
        {
            try
            {
                // The activities flag and the three risk-level flags are stored first. Then either
                // the inbox is rescanned (activities on) or the cached
                // Connect.Globals.ActivitiesFolder is dropped (activities off).
                MinoZoSettingsProvider.LanmeLioActivitiesEnabled = checkBoxUseActivitiesFolder.Checked;
                MinoZoSettingsProvider.LanmeLioActivitiesGreen = checkBoxRiskLevelGreen.Checked;
                MinoZoSettingsProvider.LanmeLioActivitiesYellow = checkBoxRiskLevelYellow.Checked;
                MinoZoSettingsProvider.LanmeLioActivitiesRed = checkBoxRiskLevelRed.Checked;

                if (MinoZoSettingsProvider.LanmeLioActivitiesEnabled)
                {
                    Redemption.RDOFolder folder = Connect.Globals.ActivitiesFolder;
                    folder = null;
                    Utilities.ScanInboxForReceiptsAndActivities();
                }
                else
                    Connect.Globals.ActivitiesFolder = null;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Save Disappearing Ink options
        /// </summary>
        private void SaveInk()
        {
            try
            {
                // The comparison with the Yes resource ignores case. Any other text, including an
                // empty combo, stores false.
                if (comboBoxEncryptInk.Text.Equals(Properties.Resources.Yes, StringComparison.CurrentCultureIgnoreCase))
                    MinoZoSettingsProvider.DisappearingInkEncrypt = true;
                else
                    MinoZoSettingsProvider.DisappearingInkEncrypt = false;


                // The combo text maps to an (Enabled, Default) pair. Enable gives (true, false),
                // Disable gives (false, false) and Default gives (false, true). Unrecognized text
                // is treated the same as Enable.
                if (comboBoxInkEnable.Text.Equals(Properties.Resources.Enable, StringComparison.CurrentCultureIgnoreCase))
                {
                    MinoZoSettingsProvider.DisappearingInkEnabled = true;
                    MinoZoSettingsProvider.DisappearingInkDefault = false;
                }
                else if (comboBoxInkEnable.Text.Equals(Properties.Resources.Disable, StringComparison.CurrentCultureIgnoreCase))
                {
                    MinoZoSettingsProvider.DisappearingInkEnabled = false;
                    MinoZoSettingsProvider.DisappearingInkDefault = false;
                }
                else if (comboBoxInkEnable.Text.Equals(Properties.Resources.Default, StringComparison.CurrentCultureIgnoreCase))
                {
                    MinoZoSettingsProvider.DisappearingInkEnabled = false;
                    MinoZoSettingsProvider.DisappearingInkDefault = true;
                }
                else
                {
                    MinoZoSettingsProvider.DisappearingInkEnabled = true;
                    MinoZoSettingsProvider.DisappearingInkDefault = false;
                }

                // disappearing Ink Number of Views
                int views = 1;
                try
                {
                    // Empty or non-numeric text throws inside Convert. The exception is logged and
                    // the value falls back to 1 view.
                    views = Convert.ToInt32(comboBoxInkNumberViews.Text);
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                    views = 1;
                }
                MinoZoSettingsProvider.DisappearingInkViews = views;

                int viewTime = 5;
                try
                {
                    string time = comboBoxInkViewTime.Text;
                    // Only the text before the first space is parsed, so "10 minutes" gives 10.
                    // With no space, IndexOf returns -1 and Substring throws, so the value falls
                    // back to 5.
                    int index = time.IndexOf(" ");
                    time = time.Substring(0, index);
                    viewTime = Convert.ToInt32(time);
                 }
                catch (Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                    viewTime = 5;
                }

                MinoZoSettingsProvider.DisappearingInkViewTime = viewTime;
                // The link text is stored exactly as typed, with no trimming or validation.
                MinoZoSettingsProvider.DisappearingInkLinkText = textBoxInkLinkText.Text;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Nothing is stored unless the email address, password and display name are all non-empty.
        /// Each stored value is RSA-encrypted with a new Crypto instance.
        /// </summary>
        private void SaveLargeMailSettings()
        {
            try
            {
                if (!String.IsNullOrEmpty(textBoxLargeMailEmailAddress.Text) && !String.IsNullOrEmpty(textBoxLargeMailPassword.Text) && !String.IsNullOrEmpty(textBoxDisplayName.Text))
                {
                    Crypto crypt = new Crypto();

                    // Email address
                    MinoZoSettingsProvider.LargeMailEmailAddress = crypt.RSAEncrypt(textBoxLargeMailEmailAddress.Text);

                    // Password
                    MinoZoSettingsProvider.LargeMailPassword = crypt.RSAEncrypt(textBoxLargeMailPassword.Text);

                    // Name
                    string name = textBoxDisplayName.Text;
                    string firstName = "";
                    string lastName = "";
                    // ParseNames splits the display name into first and last names. The first name
                    // is encrypted even if it comes back empty. An empty last name is stored as an
                    // empty string instead of an encrypted value.
                    Utilities.ParseNames(name, out firstName, out lastName);
                    MinoZoSettingsProvider.LargeMailFirstName = crypt.RSAEncrypt(firstName);
                    if (!String.IsNullOrEmpty(lastName))
                    {
                        MinoZoSettingsProvider.LargeMailLastName = crypt.RSAEncrypt(lastName);
                    }
                    else
                        MinoZoSettingsProvider.LargeMailLastName = "";
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// An empty list box returns before the file is touched, so removing every code leaves the
        /// previous file contents on disk.
        /// </summary>
        private void SaveClientCodesFile() 
        {
            try
            {
                int nbrItems = listBoxClientCodes.Items.Count;
                if (nbrItems <= 0)
                    return;

                // SetupClientCodeFile turns the typed name into a full path and creates its
                // folder. An empty result means it logged an exception, and nothing is written.
                string clientCodeFile = SetupClientCodeFile(textBoxClientCodeFileName.Text); // create one if it doesn't exist
                if (string.IsNullOrEmpty(clientCodeFile))
                    return;

                // The false argument makes the writer overwrite the file. Only non-empty entries
                // that pass TestClientCodeFormat are written, each followed by
                // Environment.NewLine, so entries that fail the format check are left out of the
                // file.
                using (StreamWriter sw = new StreamWriter(clientCodeFile, false))
                {
                    for (int ii = 0; ii < nbrItems; ii++)
                    {
                        string code = listBoxClientCodes.Items[ii].ToString();
                        if (!String.IsNullOrEmpty(code) && Utilities.TestClientCodeFormat(code))
                            sw.Write(code + System.Environment.NewLine);
                    }
                    sw.Flush();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the options tree from _optionsPanels in array order and selects the first node.
        /// While inbox processing is off, the DigitalSeal panel is disabled. If _optionsPanels is
        /// empty, Nodes[0] throws and the exception is logged.
        /// </summary>
        private void SetTreeviewNodes()
        {
            try
            {
                treeViewOptions.Nodes.Clear();
                for (int ii = 0; ii < _optionsPanels.Length; ii++)
                {
                    string value = _optionsPanels.GetValue(ii).ToString();
                    AddOptionsNode(value);
                    if (!MinoZoSettingsProvider.FeatureEnableInbox && value.Equals(Properties.Resources.DigitalSeal, StringComparison.CurrentCultureIgnoreCase))
                        panelDigitalSealService.Enabled = false;

                }
                treeViewOptions.SelectedNode = treeViewOptions.Nodes[0];
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private TreeNode AddOptionsNode(string nodeName)
        {
            // The same string is used as key and text, so a node can later be looked up by its
            // name. TreeNodeCollection does not reject duplicate keys.
            return treeViewOptions.Nodes.Add(nodeName, nodeName);
        }

        /// <summary>
        /// Turns a user-entered path into a full file path. An empty path becomes the default
        /// client code file name inside the folder named by the MinoZo resource under roaming
        /// ApplicationData. A bare file name such as "codes.txt" gets that same folder. A path
        /// ending in a separator gets the default file name. The folder is created if missing. Any
        /// exception is logged and an empty string is returned.
        /// </summary>
        private string SetupClientCodeFile(string filePath)
        {
            string clientCodeFile = filePath;
            try
            {
                if (string.IsNullOrEmpty(clientCodeFile))
                {
                    string addinFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Properties.Resources.MinoZo);
                    if (!Directory.Exists(addinFolder))
                        Directory.CreateDirectory(addinFolder);
                    clientCodeFile = Path.Combine(addinFolder, Properties.Resources.ClientCodeDefaultFileName);
                }
                else // directory check
                {
                    string directory = Path.GetDirectoryName(clientCodeFile);
                    string file = Path.GetFileName(clientCodeFile);
                    if (String.IsNullOrEmpty(directory))
                        directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Properties.Resources.MinoZo);
                    if (!Directory.Exists(directory))
                        Directory.CreateDirectory(directory);
                    if (String.IsNullOrEmpty(file))
                        file = Properties.Resources.ClientCodeDefaultFileName;
                    clientCodeFile = Path.Combine(directory, file);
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
        /// Loads the codes from the file into listBoxClientCodes, keeping only non-empty entries
        /// that pass TestClientCodeFormat, then sorts the list. Returns true only when the file
        /// yielded at least one entry and no exception occurred. A null or empty array leaves the
        /// list box unchanged and returns false.
        /// </summary>
        private bool SetupClientCodeListBox(string clientCodeFile)
        {
            bool value = false;
            bool invalidEntries = false;

            try
            {
                string[] codesArray = Utilities.ReturnClientCodeFileEntryArray(clientCodeFile);
                if (codesArray != null && codesArray.Length > 0)
                {
                    // BeginUpdate and EndUpdate suspend repainting while all the items are
                    // replaced.
                    listBoxClientCodes.BeginUpdate();
                    listBoxClientCodes.Items.Clear();
                    for (int ii = 0; ii < codesArray.Length; ii++)
                    {
                        if (!String.IsNullOrEmpty(codesArray.GetValue(ii) as string))
                        {
                            if (Utilities.TestClientCodeFormat(codesArray.GetValue(ii) as string)) // valid format
                                listBoxClientCodes.Items.Add(codesArray.GetValue(ii));
                            else
                                invalidEntries = true;
                        }
                        else
                            invalidEntries = true;
                    }
                    listBoxClientCodes.Sorted = true;
                    listBoxClientCodes.Text = "";
                    listBoxClientCodes.EndUpdate();
                    value = true;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                value = false;
            }

            // invalidEntries is checked outside the try, so the warning still appears when loading
            // stopped partway. When ReturnClientCodeFormatSize is positive, the message includes
            // the expected size. Otherwise a generic format warning is shown.
            if (invalidEntries)
            {
                int clientCodeFormatSize = Utilities.ReturnClientCodeFormatSize();
                if (clientCodeFormatSize > 0)
                    MessageBox.Show(this, String.Format(Properties.Resources.EntriesNotCompliantWithClientCodeFormat, clientCodeFormatSize.ToString()), Properties.Resources.ClientCodeFormatError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    MessageBox.Show(this, Properties.Resources.ClientCodeFormatUnknownError, Properties.Resources.ClientCodeFormatError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return value;
        }
        #endregion
    }
}
