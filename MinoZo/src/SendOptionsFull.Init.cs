/*
 * Brings the full send-options dialog to its starting state by copying values from
 * MinoZoSettingsProvider and Connect.Globals onto its panels, check boxes and radio buttons, and
 * wires the dialog's event handlers. The parameterless InitSettings is the complete pass: it
 * stores the RDocs attachment status in _rdocs, then settles encryption, eSign, marking, panel
 * layout, brands, side notes, signing-method buttons, digital seal, client codes, signature pad,
 * large mail and threat intelligence, and sizes the form last. Later steps overwrite some controls
 * set by earlier ones, so the order of steps decides the final state. InitSettings(bool) is a
 * shorter re-pass that reuses the stored _rdocs and keeps some check states the user already set.
 * InitRDocsControls and InitRDocsSettings share _rdocs and the _RDocsFileShare flag, the eSign
 * branches read _recipientsCount, and the image and threat-intelligence methods log any exception
 * instead of letting it escape.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Management;
using System.Windows.Forms;

namespace MinoZo
{
    /// <summary>
    /// Form displays all available secureMAIL send options
    /// </summary>
    internal partial class SendOptionsFull : Form
    {
        #region initialization functions.

        /// <summary>
        /// Internal initialization of settings.  Set the send dialog UI 
        /// to preset states using MinoZoSettings.ini values. 
        /// </summary>
        private void InitSettings()
        {
            // Copies the RDocs expiration settings into the form's fields; the copy is skipped
            // when Connect.Globals is null.
            if (Connect.Globals != null)
            {
                _RDocsContentProtectionDays = MinoZoSettingsProvider.RDocsExpirationDays;
                _RDocsByDays = MinoZoSettingsProvider.RDocsExpirationByDays;
            }

            InitLanguage();

            radioButtonRegistered.Enabled = true;

            // Every panel starts enabled, so later steps only have to disable what the settings
            // forbid; InitRDocsControls, for one, can switch panelRDocs back off.
            panelEncrypt.Enabled = true;
            panelEContract.Enabled = true;
            panelLargeMail.Enabled = true;
            panelSideNote.Enabled = true;
            panelAttachments.Enabled = true;
            panelClientCode.Enabled = true;
            panelRDocs.Enabled = true;
            panelRegisterReply.Enabled = true;
            panelLanmeLio.Enabled = true;
            panelTrackAndProve.Enabled = true;
            panelWebSites.Enabled = true;
            panelSignaturePad.Enabled = true;
            panelThreatIntelligence.Enabled = true;

            // Controlled RDocs sending starts unchecked with its access-mode buttons disabled.
            // InitRDocsSettings, reached through InitRDocsControls below, clears all three mode
            // buttons again while the box stays unchecked.
            checkBoxControlWithRDocs.Checked = false;
            labelRDocsExpiration.Enabled = false;
            radioButtonTrackViews.Checked = true;
            radioButtonLimitReaders.Enabled = false;
            radioButtonTrackViews.Enabled = false;
            radioButtonTrackReaders.Enabled = false;

            // _rdocs must be set before InitRDocsControls runs, because that method picks its
            // branch from this value. InitSettings(bool) uses the value stored here instead of
            // recomputing it.
            _rdocs = InitRDocs();
            InitRDocsControls();
            // The More button is shown only when expanding is editable, and is usable only when no
            // reference code is required.
            buttonMore.Visible = MinoZoSettingsProvider.SendOptionsExpandEditable;
            buttonMore.Enabled = !MinoZoSettingsProvider.ReferenceCodeRequired;

            // The options icon is hidden whenever the options panel setting is off.
            pictureBoxOptions.Visible = MinoZoSettingsProvider.OptionsPanelEnabled;

            // The version label is built by inserting the assembly version into the AddinVersion
            // resource format string.
            labelVersion.Text = string.Format(Properties.Resources.AddinVersion, Utilities.AssemblyVersion);

            // The hex string is parsed by ColorConverter into a Color, which becomes the password
            // box background.
            ColorConverter colorConverter = new ColorConverter();
            Color yellow = (Color)colorConverter.ConvertFromString("#ffff99");
            textBoxPassword.BackColor = yellow;

            SetAdvancedLink();

            //Encrypt Options Pane
            if (MinoZoSettingsProvider.SecurMailStandardLocalDefault)
            {
                // With standard local encryption allowed, only the check box is enabled here;
                // whether it starts checked is decided further down together with
                // SecurMailPreselectDefault.
                checkBoxEncrypt.Enabled = true;
            }
            else
            {
                // Without the encryption capability, the box and both TLS mode buttons are
                // disabled and unchecked. That also sends the preselect test below to its else
                // path, because that test requires checkBoxEncrypt.Enabled.
                checkBoxEncrypt.Enabled = false;
                radioButtonEncryptAutomatic.Enabled = false;
                radioButtonEncryptCustom.Enabled = false;
                radioButtonEncryptAutomatic.Checked = false;
                radioButtonEncryptCustom.Checked = false;
            }

            // The eSign box's enabled state follows the capability setting alone; it is checked
            // further down only when the preselect setting also holds.
            if (MinoZoSettingsProvider.eSignOffCapabilityDefault)
            {
                checkBoxEsign.Enabled = true;
            }
            else
            {
                checkBoxEsign.Enabled = false;
            }

            // Only the Enabled state of the Unmarked option is set here; UnmarkedPreselectDefault
            // decides later whether it is selected.
            if (MinoZoSettingsProvider.UnmarkedPreselectEnabled)
            {
                radioButtonUnmarked.Enabled = true;
            }
            else
            {
                radioButtonUnmarked.Enabled = false;
            }

            // Encryption is preselected only when the box was enabled above and the preselect
            // setting is on. For example, capability on and preselect off takes the else path and
            // leaves an enabled but unchecked box with all its sub-options disabled.
            if (checkBoxEncrypt.Enabled && MinoZoSettingsProvider.SecurMailPreselectDefault)
            {
                checkBoxEncrypt.Checked = true;

                // The e-mail password option is usable, and takes AutoPasswordDefault, only when
                // AutoPasswordEnabled is set; otherwise it is unchecked as well as disabled.
                checkBoxEmailPassword.Enabled = MinoZoSettingsProvider.AutoPasswordEnabled;
                if (MinoZoSettingsProvider.AutoPasswordEnabled)
                {
                    checkBoxEmailPassword.Checked = MinoZoSettingsProvider.AutoPasswordDefault;
                }
                else
                {
                    checkBoxEmailPassword.Checked = false;
                }

                // Both TLS mode buttons follow one setting, so they are either both usable or both
                // disabled.
                radioButtonEncryptAutomatic.Enabled = MinoZoSettingsProvider.SecurMailAdvancedTLSEnabled;
                radioButtonEncryptCustom.Enabled = MinoZoSettingsProvider.SecurMailAdvancedTLSEnabled;

                // When the password is not system generated, the custom password from settings is
                // RSA-decrypted through Crypto and stored in Connect.Globals.Password before
                // SetupEncryptSettings runs.
                if (!_useSystemGeneratedPassword)
                {
                    Crypto crypto = new Crypto();

                    Connect.Globals.Password = crypto.RSADecrypt(MinoZoSettingsProvider.SecurMailCustomPassword);
                }

                SetupEncryptSettings();

                // The TextChanged handler is invoked directly to run its logic once for the
                // current password text; it must therefore accept null for both sender and
                // arguments.
                textBoxPassword_TextChanged(null, null);

            }
            else  // Encrypt not allowed, greyed out.  
            {
                // Encryption not preselected: every encryption sub-control, including the password
                // box and the e-mail password option, ends up unchecked and disabled.
                checkBoxEncrypt.Checked = false;
                radioButtonEncryptAutomatic.Enabled = false;
                radioButtonEncryptCustom.Enabled = false;
                radioButtonEncryptAutomatic.Checked = false;
                radioButtonEncryptCustom.Checked = false;
                textBoxPassword.Enabled = false;
                checkBoxEmailPassword.Checked = false;
                checkBoxEmailPassword.Enabled = false;
            }

            // InitPasswordStuff runs after both branches, so it sees the encryption state just
            // settled.
            InitPasswordStuff();

            // Esign - Set from ini file - doesn't depend on Encrypt setting.
            // also checks user role setting of eSign=super and sets accordingly

            if (MinoZoSettingsProvider.eSignOffCapabilityDefault && MinoZoSettingsProvider.eSignOffPreselectDefault)
            {
                // This branch runs only with both eSign capability and preselect on. Inside it,
                // SecureEcontractPreselectDefault chooses between a plain preselect and one that
                // also selects a signing method and turns encryption on.
                if (MinoZoSettingsProvider.SecureEcontractPreselectDefault == false)
                {
                    // The RSign link is hidden here when the advanced link setting is off; its
                    // visibility is set once more near the end of this method.
                    if (!MinoZoSettingsProvider.ShowAdvancedESignLink)
                    {
                        labelSendToRSign.Visible = false;
                    }

                    SetOptionsEnableDisable(false);
                }
                else  // SecureEcontract PreselectDefault is true  (can ignore ini setting EContractSendEnabled. The true state is gated on the Env table value in the Admin Portal.)
                {
                    if (!MinoZoSettingsProvider.ShowAdvancedESignLink)
                    {
                        labelSendToRSign.Visible = false;
                    }

                    // Each signing method's button is enabled from its own setting, independently
                    // of which one gets checked below.
                    radioButtonHandSign.Enabled = MinoZoSettingsProvider.eSignOffHandSignEnabled;
                    radioButtonEmailSign.Enabled = MinoZoSettingsProvider.eSignOffMouseSignEnabled;
                    radioButtonESignTags.Enabled = MinoZoSettingsProvider.eSignOffTagSignEnabled;

                    // Handle three choices
                    if (MinoZoSettingsProvider.eSignOffHandSignDefault && MinoZoSettingsProvider.eSignOffMouseSignDefault && MinoZoSettingsProvider.eSignOffTagSignDefault)
                    {
                        // With all three method defaults on, the configured default method name
                        // picks the button. Hand Sign and Xpress are compared with case-sensitive
                        // string equality, Tags ignoring case under the current culture; a name
                        // matching none leaves all three unchecked.
                        if (MinoZoSettingsProvider.eSignOffDefaultMethodSelection == Properties.Resources.HandSign)
                        {
                            radioButtonHandSign.Checked = true;
                            // Sequential signing is offered only with more than one recipient: two
                            // recipients enable the box, one or zero disable it.
                            if (_recipientsCount > 1)
                            {
                                checkBoxESignSequential.Enabled = true;
                            }
                            else
                            {
                                checkBoxESignSequential.Enabled = false;
                            }
                        }
                        else if (MinoZoSettingsProvider.eSignOffDefaultMethodSelection == Properties.Resources.Xpress)
                        {
                            radioButtonEmailSign.Checked = true;
                            if (_recipientsCount > 1)
                            {
                                checkBoxESignSequential.Enabled = true;
                            }
                            else
                            {
                                checkBoxESignSequential.Enabled = false;
                            }
                        }
                        else if (MinoZoSettingsProvider.eSignOffDefaultMethodSelection.Equals(Properties.Resources.Tags, StringComparison.CurrentCultureIgnoreCase))
                        {
                            radioButtonESignTags.Checked = true;
                            if (_recipientsCount > 1)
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
                            radioButtonHandSign.Checked = false;
                            radioButtonEmailSign.Checked = false;
                            radioButtonESignTags.Checked = false;
                        }
                    }
                    else if (MinoZoSettingsProvider.eSignOffHandSignDefault)  // if handSign OK
                    {
                        // When not all three defaults are on, the first default that is on, in the
                        // order Hand, Mouse, Tags, is checked; for example Hand off with Mouse and
                        // Tags on selects the email sign button.
                        radioButtonHandSign.Checked = true;
                        if (_recipientsCount > 1)
                        {
                            checkBoxESignSequential.Enabled = true;
                        }
                        else
                        {
                            checkBoxESignSequential.Enabled = false;
                        }
                    }
                    else if (MinoZoSettingsProvider.eSignOffMouseSignDefault)  // if mouseSign OK
                    {
                        radioButtonEmailSign.Checked = true;
                        if (_recipientsCount > 1)
                        {
                            checkBoxESignSequential.Enabled = true;
                        }
                        else
                        {
                            checkBoxESignSequential.Enabled = false;
                        }
                    }
                    else if (MinoZoSettingsProvider.eSignOffTagSignDefault)  // if tagSign OK
                    {
                        radioButtonESignTags.Checked = true;
                        if (_recipientsCount > 1)
                        {
                            checkBoxESignSequential.Enabled = true;
                        }
                        else
                        {
                            checkBoxESignSequential.Enabled = false;
                        }
                    }
                    else // No Sign checkboxes enabled for use, disable the areas
                    {
                        // No method default is on, so no method is selected and sequential signing
                        // stays disabled.
                        radioButtonHandSign.Checked = false;
                        radioButtonEmailSign.Checked = false;
                        radioButtonESignTags.Checked = false;
                        checkBoxESignSequential.Enabled = false;
                    }

                    //preselect encrypt when esign preselected.
                    checkBoxEncrypt.Checked = true;

                    // Encryption was just forced on, so the encryption setup and the password
                    // refresh are repeated for that state, even when the encrypt preselect test
                    // above took its else path.
                    SetupEncryptSettings();

                    textBoxPassword_TextChanged(null, null);
                }

                // Both preselect variants end with the eSign box checked.
                checkBoxEsign.Checked = true;
            }
            else // not greyed - just hidden
            {
                // eSign not preselected: only the RSign link visibility is adjusted here; the
                // method buttons are settled by the capability block further down.
                if (!MinoZoSettingsProvider.ShowAdvancedESignLink)
                {
                    labelSendToRSign.Visible = false;
                }
            }

            // Unmarked preselected: the password box is disabled and Unmarked selected before
            // SetOptionsEnableDisable(true) and SetOptionsUnmarked(true) run; otherwise Registered
            // is selected. Both paths call SetOptionsEnableDisable(true), after any false call
            // made in the eSign branch.
            if (MinoZoSettingsProvider.UnmarkedPreselectDefault)
            {
                textBoxPassword.Enabled = false;
                radioButtonUnmarked.Checked = true;
                SetOptionsEnableDisable(true);
                SetOptionsUnmarked(true);
            }
            else
            {
                radioButtonRegistered.Checked = true;
                SetOptionsEnableDisable(true);
            }

            // Register Reply is checked from its preselect setting; the same value is assigned
            // again after SetDigitalSeal.
            if (MinoZoSettingsProvider.RegisterReplyPreselectDefault)
            {
                checkBoxRegisterReply.Checked = true;
            }
            else
            {
                checkBoxRegisterReply.Checked = false;
            }

            // LanmeLio and Attachments occupy the same place: ShowLanmeLioDialogBox decides which
            // one is brought to the front and shown while the other is sent back and hidden.
            if (MinoZoSettingsProvider.ShowLanmeLioDialogBox)
            {
                panelAttachments.SendToBack();
                panelLanmeLio.BringToFront();
                panelAttachments.Visible = false;
                panelLanmeLio.Visible = true;
            }
            else
            {
                panelLanmeLio.SendToBack();
                panelAttachments.BringToFront();
                panelLanmeLio.Visible = false;
                panelAttachments.Visible = true;
            }

            Connect.Globals.SelectedBrandsHeader = "";
            // The brand drop-down and the side note share a place the same way. With brands on,
            // the combo box and its label are enabled and the list is filled; otherwise both are
            // disabled and the side note is shown.
            if (MinoZoSettingsProvider.BrandPulldownEnabled)
            {
                // show the drop down.  For now, put it in "Settings" location so no changes to size.
                // if we move back to having brands and legacy any details on these two panels, we will need to move this logic into the settings logic for that dialog.
                panelSideNote.SendToBack();
                panelHeaderBrands.BringToFront();
                panelSideNote.Visible = false;
                panelHeaderBrands.Visible = true;
                comboBoxHeaderBrands.Enabled = true;
                labelHeaderBrands.Enabled = true;

                PopulateBrandsDropDown();
                
            }
            else
            {
                // show side note 
                panelHeaderBrands.SendToBack();
                panelSideNote.BringToFront();
                panelHeaderBrands.Visible = false;
                panelSideNote.Visible = true;
                comboBoxHeaderBrands.Enabled = false;
                labelHeaderBrands.Enabled = false;
            }

            // InitSideNoteAndInk runs after the side-note panel's visibility has been decided.
            InitSideNoteAndInk(true);

            // On this full pass metadata scrubbing and ZIP compression are checked straight from
            // their preselect settings, unlike InitSettings(bool), which clears them only when
            // called with startup true.
            if (MinoZoSettingsProvider.MetaScrubPreselectDefault)
            {
                checkBoxMetadataClean.Checked = true;
            }
            else
            {
                checkBoxMetadataClean.Checked = false;
            }

            if (MinoZoSettingsProvider.ZipPreselectDefault)
            {
                checkBoxZipCompress.Checked = true;
            }
            else
            {
                checkBoxZipCompress.Checked = false;
            }

            // Second pass over the signing-method buttons, keyed on whether eSign ended up
            // checked; its result overrides the choices made in the preselect branch. Worked
            // cases: eSign checked with Hand and Mouse defaults on enables those two buttons and
            // leaves the choice to SetSigningRadioButtons; with only Mouse on, all three buttons
            // are disabled and email sign is checked.
            if (MinoZoSettingsProvider.eSignOffCapabilityDefault)
            {
                // eSign unchecked: every method button is disabled and cleared, and sequential
                // signing is disabled.
                if (!checkBoxEsign.Checked)
                {
                    radioButtonHandSign.Enabled = false;
                    radioButtonHandSign.Checked = false;
                    radioButtonEmailSign.Enabled = false;
                    radioButtonEmailSign.Checked = false;
                    radioButtonESignTags.Enabled = false;
                    radioButtonESignTags.Checked = false;
                    checkBoxESignSequential.Enabled = false;
                }
                else if (checkBoxEsign.Checked && MinoZoSettingsProvider.eSignOffHandSignDefault && MinoZoSettingsProvider.eSignOffMouseSignDefault)
                {
                    // Only the Hand and Email buttons are enabled here; the Tags button keeps
                    // whatever Enabled state earlier steps gave it.
                    radioButtonHandSign.Enabled = true;
                    radioButtonEmailSign.Enabled = true;

                    SetSigningRadioButtons();
                }
                else if (checkBoxEsign.Checked && MinoZoSettingsProvider.eSignOffMouseSignDefault)
                {
                    // A single available method is selected but locked: its button is checked
                    // while all three stay disabled, so the user cannot switch methods.
                    radioButtonHandSign.Enabled = false;
                    radioButtonEmailSign.Enabled = false;
                    radioButtonESignTags.Enabled = false;
                    if (_recipientsCount > 1)
                    {
                        checkBoxESignSequential.Enabled = true;
                    }
                    else
                    {
                        checkBoxESignSequential.Enabled = false;
                    }

                    radioButtonEmailSign.Checked = true;
                }
                else if (checkBoxEsign.Checked && MinoZoSettingsProvider.eSignOffHandSignDefault)
                {
                    // Reached only when the Mouse default is off, because the Mouse-only test
                    // comes first; Hand Sign is then checked and locked.
                    radioButtonHandSign.Enabled = false;
                    radioButtonEmailSign.Enabled = false;
                    radioButtonESignTags.Enabled = false;
                    if (_recipientsCount > 1)
                    {
                        checkBoxESignSequential.Enabled = true;
                    }
                    else
                    {
                        checkBoxESignSequential.Enabled = false;
                    }

                    radioButtonHandSign.Checked = true;
                }
                else if (checkBoxEsign.Checked && MinoZoSettingsProvider.eSignOffTagSignDefault)
                {
                    // Tags is reached only when both the Hand and Mouse defaults are off.
                    radioButtonHandSign.Enabled = false;
                    radioButtonEmailSign.Enabled = false;
                    radioButtonESignTags.Enabled = false;
                    if (_recipientsCount > 1)
                    {
                        checkBoxESignSequential.Enabled = true;
                    }
                    else
                    {
                        checkBoxESignSequential.Enabled = false;
                    }

                    radioButtonESignTags.Checked = true;
                }
                else
                {
                    // eSign checked but no method default on: nothing is selectable or selected.
                    radioButtonHandSign.Enabled = false;
                    radioButtonEmailSign.Enabled = false;
                    radioButtonESignTags.Enabled = false;
                    checkBoxESignSequential.Enabled = false;
                    radioButtonHandSign.Checked = false;
                    radioButtonEmailSign.Checked = false;
                    radioButtonESignTags.Checked = false;
                }
            }
            else
            {
                // Without eSign capability all method controls are disabled and cleared, whatever
                // earlier steps set.
                radioButtonHandSign.Enabled = false;
                radioButtonEmailSign.Enabled = false;
                radioButtonESignTags.Enabled = false;
                checkBoxESignSequential.Enabled = false;
                radioButtonHandSign.Checked = false;
                radioButtonEmailSign.Checked = false;
                radioButtonESignTags.Checked = false;
            }

            // SetDigitalSeal applies the seal settings first, so the large-mail and
            // FeatureEnableInbox checks below can still force the seal off afterward.
            SetDigitalSeal(); // .ini Settings


            // Register Reply's enabled state and final check value come from settings here,
            // replacing the value assigned earlier in this method.
            checkBoxRegisterReply.Enabled = MinoZoSettingsProvider.RegisterReplyDefault;
            textBoxRegisterReply1.Enabled = MinoZoSettingsProvider.RegisterReplyDefault;
            checkBoxRegisterReply.Checked = MinoZoSettingsProvider.RegisterReplyPreselectDefault;  // hardens state to loaded from ini


            // clientCode
            comboBoxClientCode.Enabled = MinoZoSettingsProvider.ReferenceCodeDefault;
            labelClientCode.Enabled = MinoZoSettingsProvider.ReferenceCodeDefault;
            // Client codes are loaded only when reference codes are enabled; otherwise the combo
            // box and its label are just disabled.
            if (MinoZoSettingsProvider.ReferenceCodeDefault)
            {
                InitClientCodes();
            }

            //new Signature pad

            MakeBlankSignaturePadImage();

            // A blank signature image is made before the pad is enabled; the pad is disabled again
            // below if large mail ends up checked.
            EnableDisableSignaturePad(true);

            // Large mail is settled in three tiers, and BrandPulldownEnabled turns it off in all
            // of them. LargeMailSendNeeded forces the box checked and disables it so it cannot be
            // unchecked; otherwise the dialog preselect checks it but leaves it changeable;
            // otherwise LargeMailDefault only makes it available, unchecked. Example: send not
            // needed, preselect on, brands off gives an enabled, checked box with Add Files
            // usable.
            if (Connect.Globals.LargeMailSendNeeded && !MinoZoSettingsProvider.BrandPulldownEnabled)
            {
                SetLargeMailCompatibilitySettings();
                checkBoxLargeMail.Enabled = false;
                checkBoxLargeMail.Checked = true;
                buttonAddFiles.Enabled = true;
            }
            else
            {
                if (MinoZoSettingsProvider.LargeMailSendDialogPreselectDefault && !MinoZoSettingsProvider.BrandPulldownEnabled)
                {

                    SetLargeMailCompatibilitySettings();
                    checkBoxLargeMail.Enabled = true;
                    checkBoxLargeMail.Checked = true;
                    buttonAddFiles.Enabled = true;
                }
                else
                {
                    if (MinoZoSettingsProvider.LargeMailDefault && !MinoZoSettingsProvider.BrandPulldownEnabled)
                    {
                        checkBoxLargeMail.Enabled = true;
                        checkBoxLargeMail.Checked = false;
                        buttonAddFiles.Enabled = false;
                    }
                    else
                    {
                        // Large mail unavailable: the box and Add Files are disabled and the box
                        // cleared.
                        checkBoxLargeMail.Enabled = false;
                        checkBoxLargeMail.Checked = false;
                        buttonAddFiles.Enabled = false;
                    }
                }
            }

            // With large mail checked, the attachment counter label is formatted and shown, and
            // the digital seal is disabled and cleared, overriding SetDigitalSeal.
            if (checkBoxLargeMail.Checked)
            {
                FormatLargeMailAttachmentsCounter();
                labelLargeMailFilesAdded.Visible = true;

                // also disable digital seal
                labelDigitalSeal.Enabled = false;
                checkBoxDigitalSeal.Enabled = false;
                checkBoxDigitalSeal.Checked = false;
                labelDigitalSeal.Enabled = false;
            }
            else
            {
                labelLargeMailFilesAdded.Visible = false;
            }

            // set signaturePad when (large mail off) but make sure the Attachments panel is displayed
            if (checkBoxLargeMail.Checked)
            {
                // Large mail also turns the signature pad off, reversing the
                // EnableDisableSignaturePad(true) call above.
                EnableDisableSignaturePad(false);
            }

            // If FeatureEnableInbox is false, diabled digital seal by default as it is no longer 
            // supported when Large send is disabled.  
            if (MinoZoSettingsProvider.FeatureEnableInbox == false)
            {
                checkBoxDigitalSeal.Checked = false;
                checkBoxDigitalSeal.Enabled = false;
                labelDigitalSeal.Enabled = false;
            }

            // esign
            if (checkBoxEsign.Checked)
            {
                // Both branches give the same result: the RSign link is visible exactly when
                // ShowAdvancedESignLink is on, whether or not eSign is checked, which replaces any
                // earlier hiding in this method.
                if (MinoZoSettingsProvider.ShowAdvancedESignLink)
                {
                    labelSendToRSign.Visible = true;
                }
                else
                {
                    labelSendToRSign.Visible = false;
                }
            }
            else // esign is not checked
            {
                if (MinoZoSettingsProvider.ShowAdvancedESignLink)
                {
                    labelSendToRSign.Visible = true;
                }
                else
                {
                    labelSendToRSign.Visible = false;
                }
            }

            //threat intelligence
            InitThreatIntelligence();

            // Form width is computed last, after every panel's visibility has been settled.
            SetFormWidth();
        }

        /// <summary>
        /// Internal initialization of settings while connect is already running.  Set the send dialog UI 
        /// to preset states using MinoZoSettings.ini values.
        /// </summary>
        private void InitSettings(bool startup)
        {
            // This re-pass does not call InitRDocs, InitLanguage, the encrypt setup, the brand or
            // side-note setup, SetDigitalSeal, InitThreatIntelligence or SetFormWidth, so controls
            // those steps set keep their current state.
            if (Connect.Globals != null)
            {
                _RDocsContentProtectionDays = MinoZoSettingsProvider.RDocsExpirationDays;
                _RDocsByDays = MinoZoSettingsProvider.RDocsExpirationByDays;
            }

            // InitRDocsControls reads the _rdocs value stored by the last full pass, so the
            // attachment status is not rechecked here.
            InitRDocsControls();
            // InitRDocsSettings only clears the access-mode buttons while controlled sending is
            // off; this step also disables them and the expiration label.
            if (!checkBoxControlWithRDocs.Checked)
            {   // if controlled sending is not checked
                labelRDocsExpiration.Enabled = false;
                radioButtonLimitReaders.Enabled = false;
                radioButtonTrackViews.Enabled = false;
                radioButtonTrackReaders.Enabled = false;
            }

            // all boxes are enabled by default
            panelEContract.Enabled = true;
            // Four panels are re-enabled; the others keep the enabled state they already have.
            panelEncrypt.Enabled = true;
            panelLargeMail.Enabled = true;
            panelAttachments.Enabled = true;

            // Esign - Set from ini file - doesn't depend on Encrypt setting.
            // also checks user role setting of eSign=super and sets accordingly
            if (MinoZoSettingsProvider.eSignOffCapabilityDefault)
            {
                // On this pass a checked large-mail box blocks eSign: with capability on and large
                // mail checked, eSign is disabled and unchecked, a test the full pass does not
                // make.
                if (!checkBoxLargeMail.Checked)
                {
                    checkBoxEsign.Enabled = true;
                }
                else
                {
                    checkBoxEsign.Enabled = false;
                    checkBoxEsign.Checked = false;
                }

            }
            else
            {
                checkBoxEsign.Enabled = false;
            }

            // A preselect setting that is on checks its box on every call; one that is off clears
            // the box only when startup is true, so with startup false the user's earlier choice
            // is kept.
            if (MinoZoSettingsProvider.MetaScrubPreselectDefault)
            {
                checkBoxMetadataClean.Checked = true;
            }
            else if (startup)
            {
                checkBoxMetadataClean.Checked = false;
            }

            if (MinoZoSettingsProvider.ZipPreselectDefault)
            {
                checkBoxZipCompress.Checked = true;
            }
            else if (startup)
            {
                checkBoxZipCompress.Checked = false;
            }

            // Same signing-method pass as in the full initialization, keyed on the eSign state
            // settled just above.
            if (MinoZoSettingsProvider.eSignOffCapabilityDefault)
            {
                if (!checkBoxEsign.Checked)
                {
                    radioButtonHandSign.Enabled = false;
                    radioButtonHandSign.Checked = false;
                    radioButtonEmailSign.Enabled = false;
                    radioButtonEmailSign.Checked = false;
                    radioButtonESignTags.Enabled = false;
                    radioButtonESignTags.Checked = false;
                    checkBoxESignSequential.Enabled = false;
                }
                else if (checkBoxEsign.Checked && MinoZoSettingsProvider.eSignOffHandSignDefault && MinoZoSettingsProvider.eSignOffMouseSignDefault)
                {
                    radioButtonHandSign.Enabled = true;
                    radioButtonEmailSign.Enabled = true;

                    SetSigningRadioButtons();
                }
                else if (checkBoxEsign.Checked && MinoZoSettingsProvider.eSignOffMouseSignDefault)
                {
                    radioButtonHandSign.Enabled = false;
                    radioButtonEmailSign.Enabled = false;
                    radioButtonESignTags.Enabled = false;
                    if (_recipientsCount > 1)
                    {
                        checkBoxESignSequential.Enabled = true;
                    }
                    else
                    {
                        checkBoxESignSequential.Enabled = false;
                    }
                    radioButtonEmailSign.Checked = true;
                }
                else if (checkBoxEsign.Checked && MinoZoSettingsProvider.eSignOffHandSignDefault)
                {
                    radioButtonHandSign.Enabled = false;
                    radioButtonEmailSign.Enabled = false;
                    radioButtonESignTags.Enabled = false;
                    if (_recipientsCount > 1)
                    {
                        checkBoxESignSequential.Enabled = true;
                    }
                    else
                    {
                        checkBoxESignSequential.Enabled = false;
                    }
                    radioButtonHandSign.Checked = true;
                }
                else if (checkBoxEsign.Checked && MinoZoSettingsProvider.eSignOffTagSignDefault)
                {
                    radioButtonHandSign.Enabled = false;
                    radioButtonEmailSign.Enabled = false;
                    radioButtonESignTags.Enabled = false;
                    if (_recipientsCount > 1)
                    {
                        checkBoxESignSequential.Enabled = true;
                    }
                    else
                    {
                        checkBoxESignSequential.Enabled = false;
                    }
                    radioButtonESignTags.Checked = true;
                }
                else
                {
                    radioButtonHandSign.Enabled = false;
                    radioButtonEmailSign.Enabled = false;
                    radioButtonESignTags.Enabled = false;
                    checkBoxESignSequential.Enabled = false;
                    radioButtonHandSign.Checked = false;
                    radioButtonEmailSign.Checked = false;
                    radioButtonESignTags.Checked = false;
                }
            }
            else
            {
                radioButtonHandSign.Enabled = false;
                radioButtonEmailSign.Enabled = false;
                radioButtonESignTags.Enabled = false;
                checkBoxESignSequential.Enabled = false;
                radioButtonHandSign.Checked = false;
                radioButtonEmailSign.Checked = false;
                radioButtonESignTags.Checked = false;
            }


            // Register Reply is reset to its settings on every re-pass, discarding any change the
            // user made.
            checkBoxRegisterReply.Enabled = MinoZoSettingsProvider.RegisterReplyDefault;
            textBoxRegisterReply1.Enabled = MinoZoSettingsProvider.RegisterReplyDefault;
            checkBoxRegisterReply.Checked = MinoZoSettingsProvider.RegisterReplyPreselectDefault;  // hardens state to loaded from ini

            // The pad is enabled first and disabled again below when large mail ends up checked.
            EnableDisableSignaturePad(true); // signaturePad

            // Here a forced large-mail send checks and locks the box but, unlike the full pass,
            // leaves the Add Files button as it is.
            if (Connect.Globals.LargeMailSendNeeded && !MinoZoSettingsProvider.BrandPulldownEnabled)
            {
                SetLargeMailCompatibilitySettings();
                checkBoxLargeMail.Enabled = false;
                checkBoxLargeMail.Checked = true;
            }
            else
            {
                if (MinoZoSettingsProvider.LargeMailDefault && !MinoZoSettingsProvider.BrandPulldownEnabled)
                {
                    // When large mail is available, the box is changeable only if
                    // LargeMailSendDialogPreselectEnabled is set. An already checked box stays
                    // checked; an unchecked one takes LargeMailSendDialogPreselectDefault, so an
                    // unchecked box with that default on becomes checked.
                    checkBoxLargeMail.Enabled = MinoZoSettingsProvider.LargeMailSendDialogPreselectEnabled;

                    if (!checkBoxLargeMail.Checked)
                    {
                        checkBoxLargeMail.Checked = MinoZoSettingsProvider.LargeMailSendDialogPreselectDefault;
                    }
                }
                else
                {
                    checkBoxLargeMail.Enabled = false;
                    checkBoxLargeMail.Checked = false;
                }

            }

            // Same follow-up as the full pass: a checked box shows the file counter and forces the
            // digital seal off.
            if (checkBoxLargeMail.Checked)
            {
                FormatLargeMailAttachmentsCounter();
                labelLargeMailFilesAdded.Visible = true;

                // also disable digital seal
                labelDigitalSeal.Enabled = false;
                checkBoxDigitalSeal.Enabled = false;
                checkBoxDigitalSeal.Checked = false;
                labelDigitalSeal.Enabled = false;
            }
            else
            {
                labelLargeMailFilesAdded.Visible = false;
            }

            // set signaturePad when (large mail off) but make sure the Attachments panel is displayed
            if (checkBoxLargeMail.Checked)
            {
                EnableDisableSignaturePad(false);
            }

            // If FeatureEnableInbox is false, diabled digital seal by default as it is no longer
            // supported when Large send is disabled.  
            if (!MinoZoSettingsProvider.FeatureEnableInbox)
            {
                checkBoxDigitalSeal.Checked = false;
                checkBoxDigitalSeal.Enabled = false;
                labelDigitalSeal.Enabled = false;
            }

            // esign
            if (checkBoxEsign.Checked)
            {
                // As in the full pass, the RSign link's visibility ends up equal to
                // ShowAdvancedESignLink.
                if (MinoZoSettingsProvider.ShowAdvancedESignLink)
                {
                    labelSendToRSign.Visible = true;
                }
                else
                {
                    labelSendToRSign.Visible = false;
                }
            }
            else // esign is not checked
            {
                if (MinoZoSettingsProvider.ShowAdvancedESignLink)
                {
                    labelSendToRSign.Visible = true;
                }
                else
                {
                    labelSendToRSign.Visible = false;
                }
            }
        }

        private void InitLanguage()
        {
        }

        /// <summary>
        /// Get the ini settings to correctly display value to user and set send switches
        /// </summary>
        private void InitRDocsSettings()
        {
            // An access mode is chosen only while controlled sending is checked; otherwise all
            // three mode buttons are cleared.
            if (checkBoxControlWithRDocs.Checked)
            {
                // RDocsAccessControl maps 1 to Track Views, 2 to Track Readers and 3 to Limit
                // Readers; any other value, such as 0 or 4, falls back to Track Views.
                if (MinoZoSettingsProvider.RDocsAccessControl == 1)
                {
                    radioButtonTrackViews.Checked = true;
                }
                else if (MinoZoSettingsProvider.RDocsAccessControl == 2)
                {
                    radioButtonTrackReaders.Checked = true;
                }
                else if (MinoZoSettingsProvider.RDocsAccessControl == 3)
                {
                    radioButtonLimitReaders.Checked = true;
                }
                else
                {
                    radioButtonTrackViews.Checked = true;
                }

                // With file-share sending configured and _RDocsFileShare set, large mail is
                // checked once and the flag cleared, so later calls no longer force large mail on.
                // If the large-mail CheckedChanged handler is attached and the box was unchecked,
                // this assignment raises it.
                if (MinoZoSettingsProvider.RDocsSendByFileShare && _RDocsFileShare == true)
                {
                    checkBoxLargeMail.Checked = true;
                    _RDocsFileShare = false; // set state to later check when users degenerates as past "file share" override
                }
            }
            else
            {
                radioButtonTrackViews.Checked = false;
                radioButtonTrackReaders.Checked = false;
                radioButtonLimitReaders.Checked = false;
            }
        }

        /// <summary>
        /// Determine the state of the rdocs section based on attachment compatibility and 
        /// user settings
        /// </summary>
        private void InitRDocsControls()
        {
            // Check whether the server supports RDocs at all.  
            if (_rdocs == RDocsAttachments.NoneOK || _rdocs == RDocsAttachments.NotAvailable)
            {
                // No qualifying attachments, or RDocs unavailable: the checkbox, the Send to RDocs
                // link and the whole panel are disabled and the mode buttons cleared.
                checkBoxControlWithRDocs.Enabled = false;
                radioButtonTrackViews.Checked = false;
                radioButtonTrackReaders.Checked = false;
                radioButtonLimitReaders.Checked = false;
                labelSendToRDocs.Enabled = false;
                panelRDocs.Enabled = false;
            }
            else if (_rdocs == RDocsAttachments.SomeOK)
            {
                // Only some attachments qualify: controlled sending stays available but the direct
                // Send to RDocs link is disabled.
                checkBoxControlWithRDocs.Enabled = true;
                labelSendToRDocs.Enabled = false;
            }
            else if (_rdocs == RDocsAttachments.AllOK)
            {
                // All attachments qualify: the Send to RDocs link is enabled only while encryption
                // is unchecked, read at call time; in the full pass this runs before encryption is
                // preselected.
                checkBoxControlWithRDocs.Enabled = true;

                if (checkBoxEncrypt.Checked)
                {
                    labelSendToRDocs.Enabled = false;
                }
                else
                {
                    labelSendToRDocs.Enabled = true;
                }
            }

            // InitRDocsSettings runs after every branch, including an _rdocs value that matches
            // none of them.
            InitRDocsSettings();
        }

        /// <summary>
        /// Get the status of the rdocs attachment state based on MIME types
        /// </summary>
        private RDocsAttachments InitRDocs()
        {
            // Returns CheckRDocsAttachments' result unchanged; InitSettings stores it in _rdocs.
            return CheckRDocsAttachments();
        }

        /// <summary>
        /// The UI is alreay hooked through the designer.  Keep all the event handlers together.
        /// If new controls are added, refer to the event client names in the designer under the
        /// events tab
        /// </summary>
        private void InitEventHandlers()
        {
            // display all controls after the form is loaded and displayed
            Shown += SendOptionsFull_Shown;
            // control panel links - WebSites
            pictureBoxLogo.Click += PictureBoxLogo_Click;
            // Like every subscription in this method, these add to any handlers already attached,
            // so calling InitEventHandlers twice would run each handler twice per event.
            labelAccountWebsite.Click += labelAccountWebsite_Click;
            labelRDocsWebsite.Click += labelRDocsWebsite_Click;
            labelLanmeLioWebsite.Click += labelLanmeLioWebsite_Click;
            labelRSignWebsite.Click += labelRSignWebsite_Click;
            labelHelpCenterWebsite.Click += labelHelpCenterWebsite_Click;
            labelUserDashboard.Click += LabelUserDashboard_Click;
            // The apps link, the More button, the options icon, the signature pad and the LanmeLio
            // learn-more button get handlers only when their settings allow them. A control that
            // is shown without its setting does nothing when clicked.
            if (MinoZoSettingsProvider.ShowAppsButton)
            {
                labelAppsWebsite.Click += labelAppsWebsite_Click;
            }

            //language buttons
            buttonLanguage.Click += buttonLanguage_Click;

            //RDocs Buttons
            labelSendToRDocs.Click += labelSendToRDocs_Click;
            checkBoxControlWithRDocs.CheckedChanged += CheckBoxControlWithRDocs_CheckedChanged;

            labelRDocsExpiration.Click += labelRDocsExpiration_Click;

            //encryption event handlers
            pictureBoxEncryptionEye.Click += PictureBoxEncryptionEye_Click;

            //buttons
            buttonSend.Click += buttonSend_Click;
            buttonCancel.Click += buttonCancel_Click;

            //help (?) button
            pictureBoxHelp.Click += pictureBoxHelp_Click;

            //escorptionDialog
            labelSendToRSign.Click += labelSendToRSign_Click;


            // The More button's handler is attached under the same two settings that decide its
            // visibility and enabled state in InitSettings.
            if (MinoZoSettingsProvider.ReferenceCodeRequired == false && MinoZoSettingsProvider.SendOptionsExpandEditable == true)
            {
                buttonMore.Click += buttonMore_Click;
            }


            // The options icon's handler follows OptionsPanelEnabled, the setting that also
            // decides whether the icon is visible.
            if (MinoZoSettingsProvider.OptionsPanelEnabled)
            {
                pictureBoxOptions.Click += pictureBoxOptions_Click;
            }

            // Once these CheckedChanged handlers are attached, every programmatic Checked change
            // made by InitSettings also runs them.
            radioButtonEncryptAutomatic.CheckedChanged += radioButtonEncryptAutomatic_CheckedChanged;
            radioButtonEncryptCustom.CheckedChanged += radioButtonEncryptCustom_CheckedChanged;

            //panel encryption
            checkBoxEncrypt.CheckedChanged += checkBoxEncrypt_CheckedChanged;

            //panel econtract
            checkBoxEsign.CheckedChanged += checkBoxEsign_CheckedChanged;
            radioButtonEmailSign.CheckedChanged += radioButtonEmailSign_CheckedChanged;

            //panel encryption
            radioButtonRegistered.CheckedChanged += radioButtonRegistered_CheckedChanged;
            radioButtonUnmarked.CheckedChanged += radioButtonUnmarked_CheckedChanged;
            // This is the same handler InitSettings calls directly with null arguments after
            // setting up encryption.
            textBoxPassword.TextChanged += textBoxPassword_TextChanged;
            textBoxPassword.Enter += textBoxPassword_Enter;
            textBoxPassword.Leave += textBoxPassword_Leave;

            //panel registerReply
            checkBoxCC.Click += checkBoxCC_Click;
            checkBoxBCC.Click += checkBoxBCC_Click;
            checkBoxTo.Click += CheckBoxTo_Click;

            //panel attachments
            checkBoxSideNote.Click += checkBoxSideNote_Click;
            checkBoxDisappearingInk.Click += checkBoxDisappearingInk_Click;
            textBoxSideNote.Enter += textBoxSideNote_Enter;
            textBoxSideNote.TextChanged += textBoxSideNote_TextChanged;
            textBoxDisappearingInk.Enter += textBoxDisappearingInk_Enter;
            textBoxDisappearingInk.TextChanged += textBoxDisappearingInk_TextChanged;

            //panel signaturePad
            if (MinoZoSettingsProvider.SignaturePadEnabledDefault)
            {
                // All pad buttons and the three mouse events are attached only when
                // SignaturePadEnabledDefault is set, so with it off the pad ignores clicks and
                // strokes.
                buttonSaveSignature.Click += buttonSaveSignature_Click;
                buttonAddSignature.Click += buttonAddSignature_Click;
                buttonClearSignature.Click += buttonClearSignature_Click;
                buttonExpand.Click += buttonExpand_Click;
                pictureBoxSignaturePad.MouseDown += pictureBoxSignaturePad_MouseDown;
                pictureBoxSignaturePad.MouseMove += pictureBoxSignaturePad_MouseMove;
                pictureBoxSignaturePad.MouseUp += pictureBoxSignaturePad_MouseUp;
            }

            //panel LanmeLio
            if (MinoZoSettingsProvider.ShowLanmeLioDialogBox)
            {
                buttonLearnMore.Click += buttonLearnMore_Click;
            }

            //panel LargeMail
            checkBoxLargeMail.CheckedChanged += checkBoxLargeMail_CheckedChanged;
            // The large-mail handlers are attached unconditionally, unlike the pad and LanmeLio
            // ones.
            labelLargeMailFilesAdded.Click += labelLargeMailFilesAdded_Click;
            buttonAddFiles.Click += buttonAddFiles_Click;
        }

        /// <summary>
        /// Grab images from resource file rather than storing them in files
        /// </summary>
        private void InitImages()
        {
            #region Initialize Images

            // Each icon comes from the compiled resources; if one access throws, the exception is
            // logged, the icons after it stay unset, and initialization continues.
            try
            {
                pictureBoxHelp.Image = Properties.Resources.Question_Mark_20X20;
                pictureBoxOptions.Image = Properties.Resources.Settings_Icon_20x20;
                pictureBoxLogo.Image = Properties.Resources.MinoZoOne_100x40;
            }
            catch (Exception error)
            {
                Logger.LogException(error, error.Message);
            }

            #endregion
        }

        private void InitThreatIntelligence()
        {
            // The three initializers share one try block, so an exception in the anti-whaling
            // setup skips the lookalike-domain and AI recommendation setup; the error is logged
            // rather than rethrown.
            try
            {
                InitAntiWhaling(); // gets from ini settings
                InitLookalikeDomain(); // gets from ini settings
                InitAIRecommends();  // gets from ini settings
            }
            catch(Exception error)
            {
                Logger.LogException(error, error.Message);
            }
        }

        private void InitThreatIntelligenceFromService() 
        {
            try
            {
                // The service call assigns both out parameters, so these initial values are
                // replaced whether it succeeds or not.
                ThreatIntelligenceResponse threatIntelligence = new ThreatIntelligenceResponse();
                string responseMessage = "";

                // The threat-intelligence request goes through the LargeMailAPI client held in
                // Connect.Globals.
                REST_API restApi = Connect.Globals.LargeMailAPI;
                bool returnval = true;

                returnval = restApi.GetThreatIntelligenceInformation(out responseMessage, out threatIntelligence);

                // A true result feeds the response to the three plan-based initializers; a false
                // result shows the disabled image on all three icons instead.
                if (returnval)
                {
                    InitAIAutoLock(threatIntelligence); // set default based on ini override, based on plan.  
                    InitEavesdropping(threatIntelligence); // set default based on ini override, based on plan.
                    InitRedactMaskData(threatIntelligence);  // set default based on ini override, based on plan. 
                }
                else
                {
                    pictureBoxEavesdropping.Image = MinoZo.Properties.Resources.ThreatIntelligenceDisabled;
                    pictureBoxAIAutoLock.Image = MinoZo.Properties.Resources.ThreatIntelligenceDisabled;
                    pictureBoxRedactMaskData.Image = MinoZo.Properties.Resources.ThreatIntelligenceDisabled;
               }

            }
            catch (Exception error)
            {
                // An exception, for example from the service call, is logged and the three icons
                // keep whatever image they already had.
                Logger.LogException(error, error.Message);
            }
        }







        #endregion


    }
}
