/*
 * Handles the control events and helper logic of the send-options dialog. Check boxes and radio
 * buttons switch dependent controls on and off: signing mode, sequential signing, digital seal,
 * large mail, encryption, side note or disappearing ink, and the signature pad. Their states come
 * from MinoZoSettingsProvider and from the recipient and attachment counts kept in fields of this
 * class. The Send button runs a chain of validation stages, each gated by one readyToClose flag,
 * and only when all pass does it store the options and close with OK. Helpers read the original
 * message's attachments through Redemption, classify them for RDocs, collect embedded items and
 * build warning texts listing options that RSign or RDocs do not support. Most helpers catch and
 * log exceptions through Logger instead of rethrowing, so a failure leaves the form in whatever
 * partial state it reached.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static MinoZo.Connect;
using Microsoft.Win32;
using Redemption;


namespace MinoZo
{
    internal partial class SendOptionsFull : Form
    {

        #region Form_Events

        /// <summary>
        /// CheckedChanged fires both when this button becomes checked and when it is cleared. When
        /// checked, it re-enables the option controls, applies the unmarked layout, refreshes
        /// digital-seal availability and reapplies large-mail restrictions. When cleared, it only
        /// reverts the unmarked layout.
        /// </summary>
        private void radioButtonUnmarked_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonUnmarked.Checked)
            {
                SetOptionsEnableDisable(true);
                SetOptionsUnmarked(true);
                // The digital seal controls are touched only when the inbox feature is on and a
                // seal address is configured; otherwise they keep whatever state earlier code gave
                // them. Only Enabled is set here, from DigitalSealDefault, never Checked.
                if (MinoZoSettingsProvider.FeatureEnableInbox && !string.IsNullOrEmpty(MinoZoSettingsProvider.DigitalSealAddress))
                {
                    labelDigitalSeal.Enabled = MinoZoSettingsProvider.DigitalSealDefault;
                    checkBoxDigitalSeal.Enabled = MinoZoSettingsProvider.DigitalSealDefault;
                }

                // Runs after SetOptionsEnableDisable(true) so that the large-mail settings are
                // applied last in this handler and are not undone by the general enabling above.
                if(checkBoxLargeMail.Checked)
                {                   
                    SetLargeMailCompatibilitySettings();
                }
            }                
            else
            {
                SetOptionsUnmarked(false);
            }
        }

        /// <summary>
        /// Both branches give the same result, whether this button was checked or cleared.
        /// Sequential signing is available only with more than one recipient. For example,
        /// _recipientsCount 1 disables it and 2 enables it.
        /// </summary>
        private void radioButtonEmailSign_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonEmailSign.Checked)
            {
                if(_recipientsCount>1)
                {
                    checkBoxESignSequential.Enabled = true;
                }
                else
                {
                    checkBoxESignSequential.Enabled = false;
                }
            }
            else
            {                
                if(_recipientsCount>1)
                {
                    checkBoxESignSequential.Enabled = true;                    
                }
                else
                {
                    checkBoxESignSequential.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Refreshes the signing radio buttons first. When e-sign is turned on, RDocs control is
        /// switched off and disabled, a default signing mode is chosen from settings, encryption
        /// may be preselected and large mail is forced off. When e-sign is turned off,
        /// InitSettings(false) rebuilds the defaults. InitRDocsSettings runs in both cases.
        /// </summary>
        private void checkBoxEsign_CheckedChanged(object sender, EventArgs e)
        {
            SetSigningRadioButtons();
            if (checkBoxEsign.Checked)
            {
                checkBoxControlWithRDocs.Enabled = false;
                checkBoxControlWithRDocs.Checked = false;
                labelSendToRDocs.Enabled = false;
                // The three default-mode settings are tested in the order mouse, hand, tag. If
                // more than one is true, the later assignment runs last and decides the selected
                // radio button. Each branch sets sequential signing the same way: enabled and
                // taken from SignSequential with more than one recipient, otherwise disabled and
                // cleared.
                if (MinoZoSettingsProvider.eSignOffDefaultMouseSignDefault)
                {
                    radioButtonEmailSign.Checked = true;
                    if (_recipientsCount > 1)
                    {
                        checkBoxESignSequential.Enabled = true;
                        checkBoxESignSequential.Checked = MinoZoSettingsProvider.SignSequential;
                    }
                    else
                    {
                        checkBoxESignSequential.Enabled = false;
                        checkBoxESignSequential.Checked = false;
                    }                    
                }                
                if (MinoZoSettingsProvider.eSignOffDefaultHandSignDefault)
                {
                    radioButtonHandSign.Checked = true;
                    if (_recipientsCount > 1)
                    {
                        checkBoxESignSequential.Enabled = true;
                        checkBoxESignSequential.Checked = MinoZoSettingsProvider.SignSequential;
                    }
                    else
                    {
                        checkBoxESignSequential.Enabled = false;
                        checkBoxESignSequential.Checked = false;
                    }                    
                }                
                if (MinoZoSettingsProvider.eSignOffDefaultTagSignDefault)
                {
                    radioButtonESignTags.Checked = true;
                    if (_recipientsCount > 1)
                    {
                        checkBoxESignSequential.Enabled = true;
                        checkBoxESignSequential.Checked = MinoZoSettingsProvider.SignSequential;
                    }
                    else
                    {
                        checkBoxESignSequential.Enabled = false;
                        checkBoxESignSequential.Checked = false;
                    }                    
                }
                
                // With the secure eContract preselect on, encryption is checked and its controls
                // are set up. The password text handler is then invoked directly with null for
                // both sender and args, so that handler must not rely on them.
                if (MinoZoSettingsProvider.SecureEcontractPreselectDefault)
                {
                    checkBoxEncrypt.Checked = true;
                    SetupEncryptSettings();
                    textBoxPassword_TextChanged(null, null);
                }
                else
                {
                    // Without the encryption preselect, the option controls are disabled while
                    // e-sign is active.
                    SetOptionsEnableDisable(false);
                }

                //always preset the LargeMail edit box to off and disable it
                checkBoxLargeMail.Checked = false;
                checkBoxLargeMail.Enabled = false;
                // Same digital-seal refresh as in the radio handlers. It only applies when the
                // inbox feature is on and a seal address exists.
                if (MinoZoSettingsProvider.FeatureEnableInbox && !string.IsNullOrEmpty(MinoZoSettingsProvider.DigitalSealAddress))
                {
                    labelDigitalSeal.Enabled = MinoZoSettingsProvider.DigitalSealDefault;
                    checkBoxDigitalSeal.Enabled = MinoZoSettingsProvider.DigitalSealDefault;
                }
            }
            else
            {
                // Turning e-sign off restores the defaults. Large mail becomes selectable again
                // according to its preselect setting.
                InitSettings(false);
                checkBoxLargeMail.Enabled = MinoZoSettingsProvider.LargeMailSendDialogPreselectEnabled;
                // Encryption is only cleared here when the preselect setting is on, which mirrors
                // the checked branch that turned it on for that same setting.
                if (MinoZoSettingsProvider.SecureEcontractPreselectDefault)
                {
                    checkBoxEncrypt.Checked = false;
                    textBoxPassword.Enabled = false;
                }
                SetOptionsEnableDisable(true);
            }

            // Runs after either branch, so the RDocs controls reflect the final e-sign state.
            InitRDocsSettings();
        }

        /// <summary>
        /// Unlike the unmarked handler, nothing happens when this button is cleared. When it is
        /// checked, options are re-enabled, seal availability is refreshed and large-mail
        /// restrictions are reapplied last.
        /// </summary>
        private void radioButtonRegistered_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonRegistered.Checked)
            {                
                SetOptionsEnableDisable(true);
                if (MinoZoSettingsProvider.FeatureEnableInbox && !string.IsNullOrEmpty(MinoZoSettingsProvider.DigitalSealAddress))
                {
                    labelDigitalSeal.Enabled = MinoZoSettingsProvider.DigitalSealDefault;
                    checkBoxDigitalSeal.Enabled = MinoZoSettingsProvider.DigitalSealDefault;
                }

                if (checkBoxLargeMail.Checked)
                {
                    SetLargeMailCompatibilitySettings();
                }
            }
        }

        /// <summary>
        /// Cancel stores the expanded or collapsed page state unless reference codes are required.
        /// It also clears any chosen password before closing with DialogResult.Cancel.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (!MinoZoSettingsProvider.ReferenceCodeRequired)
            {
                MinoZoSettingsProvider.SendOptionsExpanded = _fullPage;
            }

            _password = "";

            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Validation runs in stages: large-mail attachments, RDocs file types, encryption
        /// password, side note or ink recipients and text, and reference code. Each stage runs only
        /// while readyToClose is still true. Which warning is shown depends on the two flags. For
        /// example, a custom password rejected by ValidateEncryptionPassword leaves readyToClose
        /// false and flag_PasswordLength true, so the final else-if shows PasswordMinimumSize and
        /// focuses the password box.
        /// </summary>
        private void buttonSend_Click(object sender, EventArgs e)
        {
            // Separates the two side-note or ink failures: the text was never changed from its
            // prompt (true), versus no recipient group was selected (false).
            bool flag_SideNoteCheckMessge = false;
            bool flag_PasswordLength = false;
            try
            {
                // The wait cursor is restored to _cursor on every exit path below, including the
                // outer catch.
                this.Cursor = Cursors.WaitCursor;
                bool readyToClose = true;

                // flag_PasswordLength is set true only when a custom password fails validation,
                // which selects the minimum-size warning at the end of this method.
                if(checkBoxLargeMail.Checked)
                {
                    //Check if any attachments to send. If none preset a warning.
                    if(_largeMailAttachents.Count>0 || _largeMailFiles.Count>0)
                    {
                        // The send is blocked when the large-mail items are counted the same as
                        // the embedded attachments. For example, 1 attachment plus 1 added file
                        // makes 2; with 2 embedded items, the NoAttachments dialog is shown and
                        // the form stays open. No further message is shown for this case, because
                        // flag_PasswordLength is false.
                        int totalFiles = _largeMailAttachents.Count + _largeMailFiles.Count;
                        if (totalFiles == _embeddedAttachments.Count)
                        {
                            readyToClose = false;
                            flag_PasswordLength = false;
                            NoAttachments noAttachments = new NoAttachments();
                            noAttachments.ShowDialog(this);
                            noAttachments = null;                            
                        }
                    }
                }

                if(readyToClose)
                {
                    // Only a mixed result (SomeOK) stops for confirmation. AllOK, NoneOK and
                    // NoAttachments all pass through this stage unchanged.
                    if (checkBoxControlWithRDocs.Checked) //Control With RDocs was selected
                    {
                        string message = "";
                        if (CheckRDocsAttachments() == RDocsAttachments.SomeOK)
                        {
                            RDocsFileTypes fileTypes = new RDocsFileTypes();
                            // The result of this dialog decides whether sending continues. Its
                            // DoNotShowAgain box is stored inverted into
                            // ShowRDocsFileTypesWarning.
                            DialogResult dr = fileTypes.ShowDialog();
                            if (dr == DialogResult.OK)
                            {
                                readyToClose = true;
                                if (fileTypes.DoNotShowAgain)
                                {
                                    MinoZoSettingsProvider.ShowRDocsFileTypesWarning = false;
                                }
                                else
                                {
                                    MinoZoSettingsProvider.ShowRDocsFileTypesWarning = true;
                                }

                            }
                            else
                            {
                                // Declining the file-types dialog keeps the form open without any
                                // further warning.
                                readyToClose = false;
                                flag_PasswordLength = false;
                            }
                            fileTypes.Close();
                            fileTypes = null;
                        }
                    }
                }

                // The password is only resolved here, into _password and
                // _useSystemGeneratedPassword. It is consumed later by SetSendingOptions or the
                // caller.
                if (readyToClose) //Validate custom password here            
                {
                    //Check to see if encryption was selected and password entered
                    if (checkBoxEncrypt.Checked)
                    {
                        //Check for generated or created custom password
                        if (radioButtonEncryptCustom.Checked) //Custom password entered
                        {
                            // If the box still holds the random-password placeholder text
                            // (compared case-insensitively in the current culture), a generated
                            // password is used even though the custom radio button is selected.
                            if (textBoxPassword.Text.Equals(MinoZo.Properties.Resources.RandomPasswordEdit, StringComparison.CurrentCultureIgnoreCase))
                            {
                                readyToClose = true; //randompassword should be used
                                _useSystemGeneratedPassword = true;
                                _password = Utilities.GetRandomPassword();
                            }
                            else
                            {
                                // A rejected custom password is the only path that sets
                                // flag_PasswordLength to true.
                                readyToClose = Utilities.ValidateEncryptionPassword(textBoxPassword.Text);
                                if (readyToClose)
                                {
                                    _useSystemGeneratedPassword = false;
                                    _password = textBoxPassword.Text;
                                }
                                else
                                {
                                    flag_PasswordLength = true;
                                }
                            }
                        }
                        else
                        {
                            //Use system generated password
                            _useSystemGeneratedPassword = true;
                            // The generate option ignores the text box entirely.
                            _password = Utilities.GetRandomPassword();
                        }
                    }
                }

                // The side-note and disappearing-ink checks run only when one of those boxes is
                // checked. Any later failure is reported by the inner else branch, not by the
                // password warning.
                if (readyToClose)
                {
                    //Check for side note/Disappering Ink
                    if (checkBoxSideNote.Checked || checkBoxDisappearingInk.Checked)
                    {
                        // At least one of To, CC or BCC must be chosen. This failure leaves
                        // flag_SideNoteCheckMessge false, which selects the "select recipients"
                        // message below.
                        if (!checkBoxTo.Checked && !checkBoxCC.Checked && !checkBoxBCC.Checked)
                        {
                            readyToClose = false;
                            flag_PasswordLength = false;
                        }

                        // Text left equal to the prompt resource counts as blank and selects the
                        // "text blank" message. The disappearing-ink check below works the same
                        // way.
                        if (checkBoxSideNote.Checked && textBoxSideNote.Text.Equals(MinoZo.Properties.Resources.SideNotePromptText, StringComparison.CurrentCultureIgnoreCase))
                        {
                            flag_SideNoteCheckMessge = true;
                            readyToClose = false;
                            flag_PasswordLength = false;
                        }

                        if (checkBoxDisappearingInk.Checked && textBoxDisappearingInk.Text.Equals(MinoZo.Properties.Resources.DisappearingInkInstructions, StringComparison.CurrentCultureIgnoreCase))
                        {
                            flag_SideNoteCheckMessge = true;
                            readyToClose = false;
                            flag_PasswordLength = false;
                        }
                    }

                    if (readyToClose)
                    {
                        //Check if Client Code is blank and code is required
                        if (MinoZoSettingsProvider.ReferenceCodeRequired || GetReferenceCodeFormatNumber() > 0)
                        {
                            readyToClose = ValidateReferenceCode(comboBoxClientCode.Text);

                            if (!readyToClose)
                            {
                                flag_PasswordLength = false;
                            }
                        }

                        if (readyToClose)
                        {
                            try
                            {
                                // The selected brand is looked up in BrandsHeaders. When the brand
                                // is found, SelectedBrandsHeader becomes its header, or an empty
                                // string if that header is empty. When it is not found, the
                                // previous SelectedBrandsHeader stays as it was.
                                if (MinoZoSettingsProvider.BrandPulldownEnabled && comboBoxHeaderBrands.SelectedItem != null)
                                {
                                    string brand = comboBoxHeaderBrands.SelectedItem.ToString();
                                    if (!string.IsNullOrEmpty(brand))
                                    {
                                        string header = "";
                                        if (Connect.Globals.BrandsHeaders.TryGetValue(brand, out header))
                                        {
                                            if (!string.IsNullOrEmpty(header))
                                            {
                                                Connect.Globals.SelectedBrandsHeader = header;
                                            }
                                            else
                                            {
                                                Connect.Globals.SelectedBrandsHeader = "";
                                            }
                                        }
                                    }
                                }

                                //Don't remember full page state if reference codes required
                                if (!MinoZoSettingsProvider.ReferenceCodeRequired)
                                {
                                    MinoZoSettingsProvider.SendOptionsExpanded = _fullPage;
                                }

                                // SetSendingOptions and SaveClientCodesToFile run before
                                // DialogResult is set. If either throws, the catch logs the error
                                // and the dialog stays open with no result.
                                SetSendingOptions();

                                SaveClientCodesToFile();

                                DialogResult = DialogResult.OK;
                                Close();
                                this.Cursor = _cursor;
                            }
                            catch (Exception ex)
                            {
                                Logger.LogException(ex, ex.Message);
                            }
                            this.Cursor = _cursor;
                        }
                        else
                        {
                            // With a required code length, for example 6, the formatted message
                            // names that length. A length of 0 or below selects the plain "insert
                            // client code" message.
                            this.Cursor = _cursor;
                            string message;
                            int referenceCodeRequiredLength = Utilities.ReturnClientCodeFormatSize();
                            if (referenceCodeRequiredLength > 0)
                            {
                                message = String.Format(Properties.Resources.PleaseInsertClientCodeWithCodeLength, referenceCodeRequiredLength);
                            }
                            else
                            {
                                message = Properties.Resources.PleaseInsertClientCode;
                            }

                            MessageBox.Show(this, message, Properties.Resources.MinoZoONE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            comboBoxClientCode.Focus();
                        }
                    }
                    else
                    {
                        // Side note is tested before disappearing ink when choosing the message.
                        // Focus moves to the To box in every case, including when neither box is
                        // checked.
                        if (checkBoxSideNote.Checked)
                        {
                            if (!flag_SideNoteCheckMessge)
                            {
                                MessageBox.Show(this, MinoZo.Properties.Resources.SelectSideNoteRecipients, MinoZo.Properties.Resources.MinoZoONE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                MessageBox.Show(this, MinoZo.Properties.Resources.SideNoteTextBlank, MinoZo.Properties.Resources.MinoZoONE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else if (checkBoxDisappearingInk.Checked)
                        {
                            if (!flag_SideNoteCheckMessge)
                            {
                                MessageBox.Show(this, MinoZo.Properties.Resources.SelectInkRecipients, MinoZo.Properties.Resources.MinoZoONE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                MessageBox.Show(this, MinoZo.Properties.Resources.DisappearingInkTextBlank, MinoZo.Properties.Resources.MinoZoONE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }

                        checkBoxTo.Focus();
                    }
                }
                else if (flag_PasswordLength)
                {
                    MessageBox.Show(this,  MinoZo.Properties.Resources.PasswordMinimumSize, MinoZo.Properties.Resources.MinoZoONE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    textBoxPassword.Focus();
                }
                this.Cursor = _cursor;
            }
            catch (Exception ex)
            {
                // Any exception not caught by the inner handler is logged and the form stays open
                // with the normal cursor.
                Logger.LogException(ex, ex.Message);
                this.Cursor = _cursor;
            }
        }

        /// <summary>
        /// Opens the link held in the MinoZoONELink resource through Utilities.StartBrowser.
        /// </summary>
        private void PictureBoxLogo_Click(object sender, EventArgs e)
        {
            Utilities.StartBrowser(Properties.Resources.MinoZoONELink);
        }
        
        /// <summary>
        /// Opens the support link resource through the same browser helper.
        /// </summary>
        private void pictureBoxHelp_Click(object sender, EventArgs e)
        {
            Utilities.StartBrowser(Properties.Resources.SupportLink);
        }

        #endregion Form_Events

        #region Form_Helpers

        /// <summary>
        /// Adds to _embeddedAttachments the file name of each attachment that is an embedded item
        /// or an OLE object. Redemption collections are 1-based, so the loop runs from 1 to Count
        /// inclusive. The list is not cleared first, so each call appends. An exception stops the
        /// loop but keeps the names already added.
        /// </summary>
        private void ListEmbeddedAttachments()
        {
            Redemption.RDOAttachments attachments = _originalMail.Attachments;
            RDOAttachment attachment = null;
            if (attachments.Count > 0)
            {
                try
                {
                    for (int i = 1; i <= attachments.Count; i++)
                    {
                        attachment = attachments[i];

                        if (attachment.AttachmentType == rdoAttachmentType.rdoEmbeddeditem || attachment.AttachmentType == rdoAttachmentType.rdoOLE)
                        {
                            _embeddedAttachments.Add(attachment.FileName);
                        }
                        attachment = null;
                    }
                }
                catch (System.Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                }
            }
            attachment = null;
            attachments = null;
        }

        /// <summary>
        /// Classifies the original message's attachments for RDocs by counting the file names that
        /// Utilities.IsRDocsFileTypeOK accepts. For example, with 3 attachments: 0 accepted gives
        /// NoneOK, 3 gives AllOK and 2 gives SomeOK. When _attsCount is 0 or less the result is
        /// NoAttachments. A checked large mail box overrides every result with NoneOK, and so does
        /// any exception.
        /// </summary>
        private RDocsAttachments CheckRDocsAttachments()
        {
            RDocsAttachments RDocsAttachments = RDocsAttachments.NoneOK;
            RDOAttachment attachment = null;
            Redemption.RDOAttachments attachments = _originalMail.Attachments;
            try
            {
                // Whether to scan is decided by the _attsCount field, but the loop and the AllOK
                // comparison use the live attachments.Count from Redemption.
                if (_attsCount > 0)
                {
                    int validAttCount = 0; //used to count supported file types

                    // The count is read once into l before the loop starts.
                    for (int i = 1, l = attachments.Count; i <= l; i++)
                    {
                        attachment = attachments[i];
                        string fileName = attachment.FileName;
                        if (Utilities.IsRDocsFileTypeOK(fileName))
                        {
                            validAttCount++;
                        }
                    }

                    if (validAttCount == 0)
                    {
                        RDocsAttachments = RDocsAttachments.NoneOK;
                    }
                    else if (validAttCount == attachments.Count)
                    {
                        RDocsAttachments = RDocsAttachments.AllOK;
                    }
                    else
                    {
                        RDocsAttachments = RDocsAttachments.SomeOK;
                    }
                }
                else
                {
                    RDocsAttachments = RDocsAttachments.NoAttachments;
                }

                if (checkBoxLargeMail.Checked)
                {
                    RDocsAttachments = RDocsAttachments.NoneOK;
                }

            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                RDocsAttachments = RDocsAttachments.NoneOK;
            }
            finally
            {
                attachment = null;
                attachments = null;
            }
            return RDocsAttachments;
        }

        /// <summary>
        /// Used when RDocs control is on. It clears and disables e-sign, encryption, attachment
        /// conversion, metadata cleaning and zipping, and disables every signature-pad control. If
        /// the CheckedChanged handlers are attached, setting a checked box to false runs them; for
        /// checkBoxEsign that means its unchecked branch, including InitSettings(false).
        /// </summary>
        private void RDocsEnabledSettings()
        {
            try
            {
                checkBoxEsign.Checked = false;
                panelEContract.Enabled = false;
                checkBoxEncrypt.Checked = false;
                panelEncrypt.Enabled = false;
                labelSendToRDocs.Enabled = true;
                checkBoxWord.Checked = false;
                checkBoxExcel.Checked = false;
                checkBoxPPT.Checked = false;
                checkBoxMetadataClean.Checked = false;
                checkBoxZipCompress.Checked = false;
                panelAttachments.Enabled = false;
                labelDrawYourSignature.Enabled = false;
                pictureBoxSignaturePad.Enabled = false;
                buttonAddSignature.Enabled = false;
                buttonSaveSignature.Enabled = false;
                buttonExpand.Enabled = false;
                buttonClearSignature.Enabled = false;
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }
        /// <summary>
        /// Returning from RDocs mode rebuilds the default control state through
        /// InitSettings(false), logging any exception.
        /// </summary>
        private void RDocsDisabledSettings()
        {
            try
            {
                InitSettings(false);
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Builds the embedded-attachment notice for RSign: a header line, one line per name, a
        /// blank line, then the Continue prompt. For example, ["a.msg"] gives header, "a.msg",
        /// blank line, Continue. An empty list still yields the header and the prompt. On an
        /// exception the result is an empty string.
        /// </summary>
        private string RSignEmbeddedAttachments(List<string> attsList)
        {
            string ret = Properties.Resources.RSignEmbeddedAttachmentMessage + Environment.NewLine;
            try
            {
                foreach (string file in attsList)
                {
                    ret += file + Environment.NewLine;
                }
                ret += Environment.NewLine + Properties.Resources.Continue + Environment.NewLine;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                ret = "";
            }
            return ret;
        }

        /// <summary>
        /// Lists each selected option that RSign does not handle as one bullet line under a header,
        /// then appends the Continue prompt and returns true. When nothing is selected, message
        /// becomes empty and the result is false. For example, side note plus zip gives the header,
        /// two bullets and the prompt. On an exception the result is false, but message may hold a
        /// partly built list.
        /// </summary>
        private bool HasRSignUnsupportedFeaturesSelected(out string message)
        {
            bool ret = false;
            bool anyUnsupported = false;
            message = Properties.Resources.UnsupportedByRSign + Environment.NewLine;
            try
            {
                if (SideNoteChecked)
                {
                    message += Properties.Resources.BulletPoint + Properties.Resources.SideNote + Environment.NewLine;
                    anyUnsupported = true;
                }

                if (DisappearingInkChecked)
                {
                    message += Properties.Resources.BulletPoint + Properties.Resources.DisappearingInk + Environment.NewLine;
                    anyUnsupported = true;
                }

                if (LargeMail)
                {
                    message += Properties.Resources.BulletPoint + Properties.Resources.FileShare + Environment.NewLine;
                    anyUnsupported = true;
                }

                if (CleanOfficeMetadata)
                {
                    message += Properties.Resources.BulletPoint + Properties.Resources.CleanOfficeMetadata + Environment.NewLine;
                    anyUnsupported = true;
                }

                if (ZipAttachments)
                {
                    message += Properties.Resources.BulletPoint + Properties.Resources.ZipAttachments + Environment.NewLine;
                    anyUnsupported = true;
                }

                if (DigitalSeal)
                {
                    message += Properties.Resources.BulletPoint + Properties.Resources.DigitalSeal + Environment.NewLine;
                    anyUnsupported = true;
                }

                if (RegisterReply)
                {
                    message += Properties.Resources.BulletPoint + Properties.Resources.RegisterReply + Environment.NewLine;
                    anyUnsupported = true;
                }

                if (UseSignaturePadFile)
                {
                    message += Properties.Resources.BulletPoint + Properties.Resources.MinoZoInk + Environment.NewLine;
                    anyUnsupported = true;
                }

                // The three PDF conversions share a single bullet, so any combination of them adds
                // one line.
                if (ConvertWordToPDF || ConvertExcelToPDF || ConvertPPTToPDF)
                {
                    message += Properties.Resources.BulletPoint + Properties.Resources.ConvertToPDF + Environment.NewLine;  
                    anyUnsupported = true;
                }

                // Any non-empty text in the client code combo counts as an unsupported feature for
                // RSign.
                if (!string.IsNullOrEmpty(comboBoxClientCode.Text))
                {
                    message += Properties.Resources.BulletPoint + Properties.Resources.ClientReferenceCode + Environment.NewLine;
                    anyUnsupported = true;
                }

                if (anyUnsupported)
                {
                    message += Environment.NewLine + Properties.Resources.Continue + Environment.NewLine;
                    ret = true;
                }
                else
                {
                    message = "";
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// Works the same way as the RSign check, but for RDocs: encryption, e-sign and large mail
        /// each add a bullet. Metadata cleaning, zipping and all PDF conversions together add a
        /// single attachment-options bullet.
        /// </summary>
        private bool HasRDocsUnsupportedFeaturesSelected(out string message)
        {
            bool ret = false;
            bool anyUnsupported = false;
            message = Properties.Resources.UnsupportedByRDocs + Environment.NewLine;
            try
            {
                if (Encryption)
                {
                    message += Properties.Resources.BulletPoint + Properties.Resources.Encryption + Environment.NewLine;
                    anyUnsupported = true;
                }

                if (ESign)
                {
                    message += Properties.Resources.BulletPoint + Properties.Resources.eContractService + Environment.NewLine;
                    anyUnsupported = true;
                }

                if (LargeMail)
                {
                    message += Properties.Resources.BulletPoint + Properties.Resources.FileShare + Environment.NewLine;
                    anyUnsupported = true;
                }

                if(CleanOfficeMetadata || ZipAttachments || ConvertWordToPDF || ConvertExcelToPDF || ConvertPPTToPDF)     
                {
                    message += Properties.Resources.BulletPoint + Properties.Resources.AttachmentOptions + Environment.NewLine;
                    anyUnsupported = true;
                }

                if (anyUnsupported)
                {
                    message += Environment.NewLine + Properties.Resources.Continue + Environment.NewLine;
                    ret = true;
                }
                else
                {
                    message = "";
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// Only acts when a stored custom password exists. The stored value is RSA-decrypted into
        /// Connect.Globals.Password, which other code can read, and shown in the text box. An empty
        /// decryption result falls back to the random-password placeholder. The placeholder is
        /// shown unmasked with the plain eye icon (PasswordChar '\0' turns masking off). A real
        /// password is masked with '•' and the struck-through icon.
        /// </summary>
        private void InitPasswordStuff()
        {
            try
            {
                //Setup encryption eye password and encryption text box.
                if (!string.IsNullOrEmpty(MinoZoSettingsProvider.SecurMailCustomPassword))
                {
                    Crypto crypto = new Crypto();
                    Connect.Globals.Password = crypto.RSADecrypt(MinoZoSettingsProvider.SecurMailCustomPassword);
                    crypto = null;
                    if (!string.IsNullOrEmpty(Connect.Globals.Password))
                    {
                        textBoxPassword.Text = Connect.Globals.Password;
                    }
                    else
                    {
                        textBoxPassword.Text = MinoZo.Properties.Resources.RandomPasswordEdit; //if empty use system generated
                    }

                    if (textBoxPassword.Text.Equals(MinoZo.Properties.Resources.RandomPasswordEdit, StringComparison.CurrentCultureIgnoreCase))
                    {
                        _showEncryptionPassword = true;
                        pictureBoxEncryptionEye.Image = MinoZo.Properties.Resources.password_eye_icon_8;
                        textBoxPassword.PasswordChar = '\0';
                    }
                    else
                    {
                        _showEncryptionPassword = false;
                        pictureBoxEncryptionEye.Image = MinoZo.Properties.Resources.password_eye_icon_8___Strikethrough;
                        textBoxPassword.PasswordChar = '•';
                    }

                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Large mail and the digital seal cannot be combined, so large mail forces the seal off
        /// and disables it. Otherwise a configured seal address makes availability follow
        /// DigitalSealDefault and the checked state follow DigitalSealPreselectDefault.
        /// </summary>
        private void SetDigitalSeal()
        {
            try
            {
                //if large mail selected this must be deselected and disabled.
                //Large mail can not be combined with digital seal
                if (checkBoxLargeMail.Checked)
                {
                    checkBoxDigitalSeal.Enabled = false;
                    checkBoxDigitalSeal.Checked = false;
                    labelDigitalSeal.Enabled = false;
                }
                else
                {
                    if (!string.IsNullOrEmpty(MinoZoSettingsProvider.DigitalSealAddress))
                    {
                        labelDigitalSeal.Enabled = MinoZoSettingsProvider.DigitalSealDefault;
                        checkBoxDigitalSeal.Enabled = MinoZoSettingsProvider.DigitalSealDefault;

                        labelDigitalSeal.Enabled = MinoZoSettingsProvider.DigitalSealDefault;
                        checkBoxDigitalSeal.Checked = MinoZoSettingsProvider.DigitalSealPreselectDefault;
                    }
                    else
                    {
                        // Without a seal address the seal check box is always disabled and
                        // cleared. Its label's Enabled state follows the signature-pad setting
                        // instead, as in EnableDisableSignaturePad, which also enables this label.
                        if (MinoZoSettingsProvider.SignaturePadEnabledDefault)
                        {
                            labelDigitalSeal.Enabled = true;
                        }
                        else
                        {
                            labelDigitalSeal.Enabled = false;
                        }
                        checkBoxDigitalSeal.Enabled = false;
                        checkBoxDigitalSeal.Checked = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Sets the side-note and disappearing-ink controls. With the brand pulldown on, everything
        /// is disabled and all three text boxes are hidden. With it off and any side-note or ink
        /// setting on, startup applies defaults and later calls mirror the current check boxes.
        /// With all those settings off, the controls are disabled and only the "no ink or side
        /// note" box is shown.
        /// </summary>
        private void InitSideNoteAndInk(bool startup)
        {
            try
            {
                if (!MinoZoSettingsProvider.BrandPulldownEnabled)
                {
                    if (MinoZoSettingsProvider.SideNoteDefault || MinoZoSettingsProvider.DisappearingInkDefault || MinoZoSettingsProvider.DisappearingInkEnabled)
                    {
                        // On startup the recipient boxes follow _to, _cc and _bcc, and the prompt
                        // texts are loaded; the Send checks later compare against these same
                        // texts. Disappearing ink starts checked only when its default setting is
                        // on. Side note never starts checked, only enabled.
                        if (startup)
                        {
                            checkBoxTo.Enabled = _to;
                            checkBoxCC.Enabled = _cc;
                            checkBoxBCC.Enabled = _bcc;
                            textBoxSideNote.Text = Properties.Resources.SideNotePromptText;
                            textBoxDisappearingInk.Text = Properties.Resources.DisappearingInkInstructions;
                            textBoxNoInkOrSideNote.Text = Properties.Resources.NoInkOrSideNote;
                            textBoxNoInkOrSideNote.Visible = true;
                            textBoxNoInkOrSideNote.BringToFront();
                            checkBoxSideNote.Enabled = MinoZoSettingsProvider.SideNoteDefault;
                            checkBoxDisappearingInk.Enabled = MinoZoSettingsProvider.DisappearingInkDefault || MinoZoSettingsProvider.DisappearingInkEnabled;
                            if (MinoZoSettingsProvider.DisappearingInkDefault)
                            {
                                checkBoxDisappearingInk.Checked = true;
                                textBoxDisappearingInk.Enabled = true;
                                textBoxNoInkOrSideNote.Visible = false;
                                textBoxNoInkOrSideNote.SendToBack();

                                textBoxSideNote.Visible = false;
                                textBoxSideNote.SendToBack();

                                textBoxDisappearingInk.Visible = true;
                                textBoxDisappearingInk.BringToFront();

                            }
                            else
                            {
                                checkBoxDisappearingInk.Checked = false;
                                textBoxDisappearingInk.Enabled = false;
                                checkBoxSideNote.Checked = false;
                                textBoxSideNote.Enabled = false;

                                textBoxSideNote.Visible = false;
                                textBoxSideNote.SendToBack();

                                textBoxDisappearingInk.Visible = false;
                                textBoxDisappearingInk.SendToBack();

                                textBoxNoInkOrSideNote.Visible = true;
                                textBoxNoInkOrSideNote.BringToFront();
                            }
                        }
                        else if (checkBoxDisappearingInk.Checked)
                        {
                            checkBoxSideNote.Checked = false;
                            textBoxSideNote.Enabled = false;
                            textBoxDisappearingInk.Enabled = true;
                            textBoxNoInkOrSideNote.Visible = false;
                            textBoxNoInkOrSideNote.SendToBack();

                            textBoxSideNote.Visible = false;
                            textBoxSideNote.SendToBack();

                            textBoxDisappearingInk.Visible = true;
                            textBoxDisappearingInk.BringToFront();

                        }
                        else if (checkBoxSideNote.Checked)
                        {
                            checkBoxDisappearingInk.Checked = false;
                            textBoxSideNote.Enabled = true;
                            textBoxDisappearingInk.Enabled = false;

                            textBoxNoInkOrSideNote.Visible = false;
                            textBoxNoInkOrSideNote.SendToBack();

                            textBoxSideNote.Visible = true;
                            textBoxSideNote.BringToFront();

                            textBoxDisappearingInk.Visible = false;
                            textBoxDisappearingInk.SendToBack();
                        }
                        else
                        {
                            checkBoxDisappearingInk.Checked = false;
                            checkBoxSideNote.Checked = false;
                            textBoxSideNote.Enabled = false;
                            textBoxDisappearingInk.Enabled = false;

                            textBoxNoInkOrSideNote.Visible = true;
                            textBoxNoInkOrSideNote.BringToFront();

                            textBoxSideNote.Visible = false;
                            textBoxSideNote.SendToBack();

                            textBoxDisappearingInk.Visible = false;
                            textBoxDisappearingInk.SendToBack();
                        }

                    }
                    else
                    {
                        if (startup)
                        {
                            textBoxSideNote.Text = Properties.Resources.SideNotePromptText;
                            textBoxDisappearingInk.Text = Properties.Resources.DisappearingInkInstructions;
                            textBoxNoInkOrSideNote.Text = Properties.Resources.NoInkOrSideNote;

                        }
                        checkBoxTo.Enabled = false;
                        checkBoxCC.Enabled = false;
                        checkBoxBCC.Enabled = false;
                        checkBoxSideNote.Enabled = false;
                        textBoxSideNote.Enabled = false;
                        checkBoxDisappearingInk.Enabled = false;
                        textBoxDisappearingInk.Enabled = false;

                        textBoxSideNote.Visible = false;
                        textBoxSideNote.SendToBack();

                        textBoxDisappearingInk.Visible = false;
                        textBoxDisappearingInk.SendToBack();

                        textBoxNoInkOrSideNote.Visible = true;
                        textBoxNoInkOrSideNote.BringToFront();
                    }
                }
                else
                {
                    if (startup)
                    {
                        textBoxSideNote.Text = Properties.Resources.SideNotePromptText;
                        textBoxDisappearingInk.Text = Properties.Resources.DisappearingInkInstructions;
                        textBoxNoInkOrSideNote.Text = Properties.Resources.NoInkOrSideNote;

                    }

                    checkBoxTo.Enabled = false;
                    checkBoxCC.Enabled = false;
                    checkBoxBCC.Enabled = false;
                    textBoxSideNote.Enabled = false;
                    checkBoxSideNote.Enabled = false;
                    textBoxDisappearingInk.Enabled = false;
                    checkBoxDisappearingInk.Enabled = false;

                    textBoxSideNote.Visible = false;
                    textBoxSideNote.SendToBack();

                    textBoxDisappearingInk.Visible = false;
                    textBoxDisappearingInk.SendToBack();

                    textBoxNoInkOrSideNote.Visible = false;
                    textBoxNoInkOrSideNote.SendToBack();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// With enable false, every pad control is disabled, the image is reset to blank and
        /// _addSignaturePad is cleared. With enable true, the SignaturePadEnabledDefault setting
        /// still decides. When it is on, the controls and the seal label are enabled, and with
        /// preselect a saved image is loaded. When it is off, the pad stays disabled.
        /// </summary>
        private void EnableDisableSignaturePad(bool enable)
        {
            try
            {
                if (!enable)
                {
                    pictureBoxSignaturePad.Enabled = enable;
                    labelDrawYourSignature.Enabled = enable;
                    buttonClearSignature.Enabled = enable;
                    buttonAddSignature.Enabled = enable;
                    buttonSaveSignature.Enabled = enable;
                    buttonExpand.Enabled = enable;
                    MakeBlankSignaturePadImage();
                    _addSignaturePad = false;
                }
                else
                {
                    //Enable or disable only
                    if (MinoZoSettingsProvider.SignaturePadEnabledDefault)
                    {
                        pictureBoxSignaturePad.Enabled = true;
                        labelDrawYourSignature.Enabled = true;
                        buttonClearSignature.Enabled = true;
                        buttonAddSignature.Enabled = true;
                        buttonSaveSignature.Enabled = true;
                        buttonExpand.Enabled = true;
                        labelDigitalSeal.Enabled = true;

                        try
                        {
                            //If Pad preselect is on then attempt to read in a pad image.
                            if (MinoZoSettingsProvider.SignaturePadUsePreselectDefault)
                            {
                                // The image matching the true flag (the CSV-only signature) is
                                // preferred, and the false lookup is used only when that one is
                                // missing.
                                Bitmap bitmap = null;
                                if (SignaturePad.SignaturePadImageExists(true)) //check for CSV only sig
                                {
                                    bitmap = SignaturePad.GetSignaturePadImage(true);
                                }
                                else
                                {
                                    if (SignaturePad.SignaturePadImageExists(false)) //check for any sig
                                    {
                                        bitmap = SignaturePad.GetSignaturePadImage(false);
                                    }
                                }

                                // White is made transparent before display. With no saved image
                                // only _signaturePadImage is reset to the blank resource; the
                                // picture box image and _addSignaturePad keep their previous
                                // values. Any exception while loading is caught and ignored,
                                // leaving the controls enabled.
                                if (bitmap != null)
                                {
                                    bitmap.MakeTransparent(System.Drawing.Color.White);
                                    pictureBoxSignaturePad.Image = bitmap;
                                    _signaturePadImage = bitmap;
                                    _addSignaturePad = true;
                                }
                                else
                                {
                                    _signaturePadImage = MinoZo.Properties.Resources.SignatureBlank;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    else //else if the sig pad is not enabled
                    {
                        // Even when the caller asks to enable, a disabled pad setting keeps the
                        // pad off and clears _addSignaturePad. Unlike the enable-false path, the
                        // image is not blanked.
                        pictureBoxSignaturePad.Enabled = false;
                        labelDrawYourSignature.Enabled = false;
                        buttonClearSignature.Enabled = false;
                        buttonAddSignature.Enabled = false;
                        buttonSaveSignature.Enabled = false;
                        buttonExpand.Enabled = false;
                        _addSignaturePad = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Fills the brand combo only when brands are configured and BrandsHeaders has entries.
        /// Keys are added in the order the collection enumerates them, and sorting is turned off so
        /// that order stays. Items[0] cannot be out of range here because the count was checked
        /// above. The first key becomes the shown text.
        /// </summary>
        private void PopulateBrandsDropDown()
        {
            try
            {
                //Set contents of brands dropdown
                if (!string.IsNullOrEmpty(MinoZoSettingsProvider.BrandPulldownBrands) && Connect.Globals.BrandsHeaders.Count > 0)
                {
                    comboBoxHeaderBrands.Items.Clear();
                    foreach (KeyValuePair<string, string> kp in Connect.Globals.BrandsHeaders)
                    {
                        comboBoxHeaderBrands.Items.Add(kp.Key);
                    }

                    comboBoxHeaderBrands.Sorted = false;
                    comboBoxHeaderBrands.Text = comboBoxHeaderBrands.Items[0].ToString();

                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// The total is _attsCount plus the large-mail files the user added. For example, 2 + 1
        /// gives the plural text formatted with "3". Only a total of exactly 1 uses the singular
        /// resource, so 0 also uses the plural form.
        /// </summary>
        private void FormatLargeMailAttachmentsCounter()
        {
            try
            {
                int totalAttachmentCount = _attsCount + _largeMailFiles.Count;

                if (totalAttachmentCount == 1)
                {
                    labelLargeMailFilesAdded.Text = Properties.Resources.LargeMailAttachmentCount;
                }
                else
                {
                    labelLargeMailFilesAdded.Text = String.Format(Properties.Resources.LargeMailAttachmentsCount, totalAttachmentCount.ToString());
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        #endregion Form_Helpers

    }
}
