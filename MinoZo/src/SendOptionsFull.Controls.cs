/*
 * Sets up and reads back the send-options form. It loads and saves client reference codes in a
 * file that Utilities locates, and checks a code's length against the configured format size. It
 * enables, disables, checks and clears the encryption, e-sign, attachment and registered/unmarked
 * controls from MinoZoSettingsProvider values and from form fields such as _attsCount, _word,
 * _ppt, _excel, _startup and _useSystemGeneratedPassword. It turns the final control state into
 * _sendingOptions and _password, detaches the form's event handlers, and shows remaining-usage
 * counts. SetOptionsUnmarked(false) runs SetupEncryptSettings and then SetSigningRadioButtons, and
 * SetupEncryptSettings calls SetOptionsEncrypted, so these methods share and overwrite the same
 * control state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Web;
using System.Timers;
using MinoZo.Properties;
using static MinoZo.Connect;

namespace MinoZo
{
    /// <summary>
    /// ***************************************************************************
    /// ***************************************************************************
    /// Functions and methods related to setting the options for the send message
    /// ***************************************************************************
    /// ***************************************************************************
    /// </summary>
    internal partial class SendOptionsFull : Form
    {
        /// <summary>
        /// 1. When first installed, if there is no file
        /// present, create ClientCode file to store client code
        /// information. 
        /// </summary>
        private void SaveClientCodesToFile()
        {
            // Merges the codes already stored in the file with the combo box items and the typed
            // text, then rewrites the file with the merged list. If SetupClientCodeFile returns
            // null or empty, nothing is read or written.
            try
            {
                //**************************************************
                //Create file to save list of client codes
                //**************************************************
                string strCCFile = Utilities.SetupClientCodeFile();
                //**************************************************
                if (!String.IsNullOrEmpty(strCCFile))
                {
                    //**************************************************
                    //First pull in data from file and load into combobox
                    //**************************************************
                    try
                    {
                        //Fill box with previous client codes
                        string[] ccarrayfromfile = Utilities.ReturnClientCodeFileEntryArray(strCCFile);

                        // The null-conditional makes a null array compare as false against 0, so a
                        // missing or empty file adds nothing instead of throwing.
                        if (ccarrayfromfile?.Length > 0)
                        {
                            // Walks the array from its lower bound to its upper bound inclusive;
                            // for the usual zero-based array of length 3 that is indexes 0, 1 and
                            // 2.
                            for (int i = ccarrayfromfile.GetLowerBound(0); i <= ccarrayfromfile.GetUpperBound(0); i++)
                            {
                                // Skips blank lines and codes already in the list. Contains uses
                                // item equality, which for strings is case-sensitive, so "AB12"
                                // and "ab12" are both kept.
                                if (!String.IsNullOrEmpty(ccarrayfromfile[i]) && (!comboBoxClientCode.Items.Contains(ccarrayfromfile[i])))
                                {
                                    // The combo's Sorted property may be set elsewhere, so items
                                    // are not guaranteed to keep the file's order.
                                    comboBoxClientCode.Items.Add(ccarrayfromfile[i]);
                                }
                            }
                        }

                        //Add the current value to the list so that it can be save back
                        if (!String.IsNullOrEmpty(comboBoxClientCode.Text) && (!comboBoxClientCode.Items.Contains(comboBoxClientCode.Text)))
                        {
                            // Appends a code typed into the edit area but not yet in the list, so
                            // the save below also persists it.
                            comboBoxClientCode.Items.Add(comboBoxClientCode.Text);
                        }
                    }
                    catch (Exception ex1)
                    {
                        // A read failure is only logged; the save step still runs with whatever
                        // items the combo already holds.
                        Logger.LogException(ex1, "ex1", ex1.Message);
                    }
                    //**************************************************
                    try
                    {
                        //**************************************************
                        //Save back to file after adding new code
                        //**************************************************
                        if (comboBoxClientCode.Items.Count > 0)
                        {
                            //delete file if it exists
                            if (File.Exists(strCCFile))
                            {
                                // The delete runs inside the ex2 try, so if it throws, writing is
                                // skipped and the old file stays as it was.
                                File.Delete(strCCFile);
                            }
                            //proceed with userlistbox values
                            try
                            {
                                // StreamWriter on a path creates the file and writes UTF-8 text;
                                // each combo item becomes one line, in the combo's current item
                                // order.
                                using (var outfile = new StreamWriter(strCCFile))
                                {
                                    for (int i = 0; i < comboBoxClientCode.Items.Count; i++)
                                    {
                                        try
                                        {
                                            // ToString is used because combo items are objects;
                                            // the items added by this class are strings.
                                            outfile.WriteLine(comboBoxClientCode.Items[i].ToString());
                                        }
                                        catch (Exception ex4)
                                        {
                                            // A line that fails to write is logged and skipped,
                                            // and the loop goes on with the remaining items, so
                                            // the file can end up with some codes missing.
                                            Logger.LogException(ex4, "ex4", ex4.Message);
                                            continue;
                                        }
                                    }
                                    // Flushes buffered text before the using block disposes the
                                    // writer.
                                    outfile.Flush();
                                }
                            }
                            catch (Exception ex3)
                            {
                                // Logged only. The old file was deleted beforehand, so no code
                                // file remains until a later save succeeds.
                                Logger.LogException(ex3, "ex3", ex3.Message);
                            }
                        }
                    }
                    catch (Exception ex2)
                    {
                        // Catches failures in the delete or the count check so that the outer
                        // handler is not reached.
                        Logger.LogException(ex2, "ex2", ex2.Message);
                    }
                    //**************************************************
                }
            }
            catch (Exception ex)
            {
                // Last-resort handler, mainly for SetupClientCodeFile; the method never throws to
                // its caller.
                Logger.LogException(ex, "ex", ex.Message);
            }
        }
        //****************************************************
        private int GetReferenceCodeFormatNumber()
        {
            // Reads ReferenceCodeFormat as an integer and returns its absolute value: "-8" gives
            // 8, "12" gives 12, and empty or non-numeric text such as "abc" gives 0.
            var formatnum = 0;
            if (!String.IsNullOrEmpty(MinoZoSettingsProvider.ReferenceCodeFormat))
            {
                string formattext = MinoZoSettingsProvider.ReferenceCodeFormat;
                int formatint = 0;
                // TryParse leaves formatint at 0 on failure, but the parsed flag alone decides
                // whether formatnum changes.
                bool parsed = Int32.TryParse(formattext, out formatint);
                if (parsed)
                {
                    // Math.Abs throws OverflowException for "-2147483648", and this method has no
                    // try, so that exception reaches the caller.
                    formatnum = Math.Abs(formatint);
                }
            }
            // A return of 0 means no fixed format size was configured or the setting could not be
            // read.
            return formatnum;
        }
        //****************************************************
        private bool ValidateReferenceCode(string code)
        {
            // A code is valid when it is non-empty and, if a positive format size is configured,
            // exactly that long. For example, with size 6, "AB1234" passes and "AB123" fails; with
            // size 0, "x" passes and "" fails.
            bool valid = true;
            try
            {
                // The size comes from Utilities, not from GetReferenceCodeFormatNumber above.
                int formatInt = Utilities.ReturnClientCodeFormatSize();
                if (formatInt > 0)
                {
                    if (!String.IsNullOrEmpty(code))
                    {
                        // Length counts UTF-16 characters, including spaces, with no trimming, so
                        // " AB123" with a leading space has length 6.
                        if (formatInt != code.Length)
                        {
                            valid = false;
                        }
                    }
                    else
                    {
                        // A configured size always rejects an empty or null code.
                        valid = false;
                    }
                }
                else
                {
                    if (String.IsNullOrEmpty(code))
                    {
                        // With no size configured, only emptiness is rejected.
                        valid = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                // Any failure while checking, such as in ReturnClientCodeFormatSize, marks the
                // code invalid instead of letting it through.
                valid = false;
            }
            return valid;
        }
        //********************************************
        private void SetupEncryptSettings()
        {
            // Applies encryption defaults when checkBoxEncrypt is checked, then the digital seal
            // controls, then the password controls. The password part runs when encryption is
            // checked or preselected by settings.
            try
            {
                if (checkBoxEncrypt.Checked)
                {
                    // Both encryption-mode radio buttons share one enabled flag, taken from the
                    // advanced TLS setting.
                    radioButtonEncryptAutomatic.Enabled = MinoZoSettingsProvider.SecurMailAdvancedTLSEnabled;
                    radioButtonEncryptCustom.Enabled = MinoZoSettingsProvider.SecurMailAdvancedTLSEnabled;
                    // The default flag picks exactly one of the two modes: true checks automatic,
                    // false checks custom.
                    radioButtonEncryptAutomatic.Checked = MinoZoSettingsProvider.SecurMailAdvancedTLSDefault;
                    radioButtonEncryptCustom.Checked = !MinoZoSettingsProvider.SecurMailAdvancedTLSDefault;

                    // Each call with encryption checked resets checkBoxEmailPassword to the
                    // configured default, replacing the user's earlier choice.
                    checkBoxEmailPassword.Checked = MinoZoSettingsProvider.AutoPasswordDefault;

                    //Digital Seal
                    if (MinoZoSettingsProvider.SignaturePadEnabledDefault)
                    {
                        labelDigitalSeal.Enabled = true;
                    }
                    else
                    {
                        labelDigitalSeal.Enabled = false;
                    }
                }
                else
                {
                    // Unchecking encryption disables and clears both modes. checkBoxEmailPassword
                    // and the seal controls are left as they were here.
                    radioButtonEncryptAutomatic.Enabled = false;
                    radioButtonEncryptAutomatic.Checked = false;
                    radioButtonEncryptCustom.Enabled = false;
                    radioButtonEncryptCustom.Checked = false;
                }

                // The seal checkbox and label follow DigitalSealEnabled whether or not encryption
                // is checked, and this assignment runs after the branch above.
                checkBoxDigitalSeal.Enabled = MinoZoSettingsProvider.DigitalSealEnabled;
                labelDigitalSeal.Enabled = MinoZoSettingsProvider.DigitalSealEnabled;

                // SecurMailPreselectDefault alone is enough to enter this block, even when
                // checkBoxEncrypt is unchecked.
                if (checkBoxEncrypt.Checked || MinoZoSettingsProvider.SecurMailPreselectDefault)
                {
                    // The control-with-documents option is disabled and cleared whenever
                    // encryption is active or preselected.
                    checkBoxControlWithRDocs.Enabled = false;
                    checkBoxControlWithRDocs.Checked = false;

                    // SetOptionsEncrypted reads checkBoxEncrypt.Checked itself, so compression is
                    // disabled only when the box is actually checked, not when encryption is
                    // merely preselected.
                    SetOptionsEncrypted();

                    //Set password settings
                    if (_useSystemGeneratedPassword)
                    {
                        // In system-generated mode the textbox shows the placeholder resource text
                        // while _password holds a fresh random value. SetSendingOptions draws
                        // another random password at send time.
                        textBoxPassword.Text = Resources.RandomPasswordEdit;
                        textBoxPassword.Enabled = true;
                        _password = Utilities.GetRandomPassword();
                        pictureBoxEncryptionEye.Image = Resources.password_eye_icon_8;
                        pictureBoxEncryptionEye.Enabled = true;
                    }
                    else
                    {
                        // In the user-password path, the textbox and eye icon are editable only
                        // when encryption is really checked; preselection alone leaves them
                        // disabled.
                        if (checkBoxEncrypt.Checked)
                        {
                            textBoxPassword.Enabled = true;
                            pictureBoxEncryptionEye.Enabled = true;
                        }
                        else
                        {
                            textBoxPassword.Enabled = false;
                            pictureBoxEncryptionEye.Enabled = false;
                        }

                        // A password stored in Globals prefills the box and _password, and the eye
                        // icon is enabled even if the textbox was just disabled.
                        if (!String.IsNullOrEmpty(Globals.Password))
                        {
                            textBoxPassword.Text = Globals.Password;
                            _password = textBoxPassword.Text;
                            pictureBoxEncryptionEye.Enabled = true;
                        }
                        else
                        {
                            // With no stored password, the placeholder is shown and _password is
                            // emptied, so a placeholder is never taken as the password here.
                            textBoxPassword.Text = Resources.RandomPasswordEdit;
                            _password = "";
                            pictureBoxEncryptionEye.Enabled = false;
                        }
                    }
                }
                else
                {
                    // Neither checked nor preselected: the password UI is reset and disabled and
                    // _password is cleared.
                    textBoxPassword.Text = Resources.RandomPasswordEdit;
                    textBoxPassword.Enabled = false;
                    pictureBoxEncryptionEye.Enabled = false;
                    _password = "";
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }
        //********************************************
        private void SetOptionsEnableDisable(bool enabled)
        {
            // When enabled is true, the convert-to-PDF controls are turned on only if the PDF
            // setting is on, there is at least one attachment, and at least one Word, Excel or
            // PowerPoint file is present. Each checkbox is enabled only for its own file type. For
            // example, with _attsCount 2, _word true and _excel false, Word is enabled and Excel
            // is disabled.
            if (enabled)
            {
                //*******************************************
                //Set Attachment options
                //- pretense on is word, excel or ppt files attached
                //- set check boxes for "Convert to PDF" support based on config
                //  key in Extensions
                //- set check boxes for "Metadata Clean" support based on config
                //  key in Extensions
                //*******************************************
                if (MinoZoSettingsProvider.OfficePDFDefault && _attsCount > 0)
                {
                    if (_word || _ppt || _excel)
                    {
                        labelAttachments.Enabled = true;
                        labelConvertToPDF.Enabled = true;
                        checkBoxExcel.Enabled = _excel;
                        checkBoxPPT.Enabled = _ppt;
                        checkBoxWord.Enabled = _word;
                        // Preselection is applied only while _startup is set, so later calls do
                        // not override boxes the user has changed.
                        if (_startup)
                        {
                            checkBoxExcel.Checked = _excel && MinoZoSettingsProvider.ConvertPDFPreselectDefault;
                            checkBoxPPT.Checked = _ppt && MinoZoSettingsProvider.ConvertPDFPreselectDefault;
                            checkBoxWord.Checked = _word && MinoZoSettingsProvider.ConvertPDFPreselectDefault;
                        }
                    }
                    else
                    {
                        // This disabling path leaves each box's Checked state as it was, unlike
                        // the enabled == false branch at the end.
                        labelAttachments.Enabled = false;
                        labelConvertToPDF.Enabled = false;
                        checkBoxExcel.Enabled = false;
                        checkBoxPPT.Enabled = false;
                        checkBoxWord.Enabled = false;
                    }
                }
                else
                {
                    labelAttachments.Enabled = false;
                    labelConvertToPDF.Enabled = false;
                    checkBoxExcel.Enabled = false;
                    checkBoxPPT.Enabled = false;
                    checkBoxWord.Enabled = false;
                }

                // Metadata cleaning needs at least one attachment that is an Office type, and then
                // follows its own setting.
                if (_attsCount > 0 && (_word || _ppt || _excel))
                {
                    checkBoxMetadataClean.Enabled = MinoZoSettingsProvider.OfficeMetadataCleanEnabled;
                }
                else
                {
                    checkBoxMetadataClean.Enabled = false;
                }

                // Zip compression only needs attachments; when there are none it is also unchecked
                // so that no stale choice survives.
                if (_attsCount > 0)
                {
                    checkBoxZipCompress.Enabled = true;
                }
                else
                {
                    checkBoxZipCompress.Enabled = false;
                    checkBoxZipCompress.Checked = false;
                }
            }
            else
            {
                // Turning the options off disables and unchecks the PDF boxes and zip compression;
                // checkBoxMetadataClean is only disabled and keeps its Checked state.
                labelAttachments.Enabled = false;
                labelConvertToPDF.Enabled = false;
                checkBoxExcel.Enabled = false;
                checkBoxPPT.Enabled = false;
                checkBoxWord.Enabled = false;
                checkBoxExcel.Checked = false;
                checkBoxPPT.Checked = false;
                checkBoxWord.Checked = false;

                checkBoxMetadataClean.Enabled = false;
                checkBoxZipCompress.Enabled = false;
                checkBoxZipCompress.Checked = false;
            }
        }
        //********************************************
        private void SetOptionsEncrypted()
        {
            //*******************************************
            //Set Attachment options
            //- pretense on is word, excel or ppt files attached
            //- set check boxes for "Convert to PDF" support based on config
            //  key in Extensions
            //- set check boxes for "Metadata Clean" support based on config
            //  key in Extensions
            //*******************************************
            if (MinoZoSettingsProvider.OfficePDFDefault && _attsCount > 0)
            {
                // Same gating as SetOptionsEnableDisable, but with no startup preselection, and
                // every disabled PDF box is also unchecked.
                if (_word || _ppt || _excel)
                {
                    labelAttachments.Enabled = true;
                    labelConvertToPDF.Enabled = true;
                    checkBoxExcel.Enabled = _excel;
                    checkBoxPPT.Enabled = _ppt;
                    checkBoxWord.Enabled = _word;
                }
                else
                {
                    labelAttachments.Enabled = false;
                    labelConvertToPDF.Enabled = false;
                    checkBoxExcel.Enabled = false;
                    checkBoxExcel.Checked = false;
                    checkBoxPPT.Enabled = false;
                    checkBoxPPT.Checked = false;
                    checkBoxWord.Enabled = false;
                    checkBoxWord.Checked = false;
                }
            }
            else
            {
                labelAttachments.Enabled = false;
                labelConvertToPDF.Enabled = false;
                checkBoxExcel.Enabled = false;
                checkBoxExcel.Checked = false;
                checkBoxPPT.Enabled = false;
                checkBoxPPT.Checked = false;
                checkBoxWord.Enabled = false;
                checkBoxWord.Checked = false;
            }

            // Metadata cleaning uses the same attachment and Office-type test as in
            // SetOptionsEnableDisable.
            if (_attsCount > 0 && (_word || _ppt || _excel))
            {
                checkBoxMetadataClean.Enabled = MinoZoSettingsProvider.OfficeMetadataCleanEnabled;
            }
            else
            {
                checkBoxMetadataClean.Enabled = false;
            }

            //*******************************************
            //If there are attachments and encryption is requested
            //  disable/uncheck compression; compression is an option that pertains to attachments
            //  and is mutually exclusive with encryption.
            //  else, enable since it is optional
            //*******************************************

            if (_attsCount > 0)
            {
                // With attachments present, checking encryption forces compression off and clears
                // it; otherwise compression stays optional.
                if (checkBoxEncrypt.Checked)
                {
                    checkBoxZipCompress.Enabled = false;
                    checkBoxZipCompress.Checked = false;
                }
                else
                {
                    checkBoxZipCompress.Enabled = true;
                }
            }
            else
            {
                // With no attachments, compression is always disabled and cleared.
                checkBoxZipCompress.Enabled = false;
                checkBoxZipCompress.Checked = false;
            }
        }
        //********************************************
        private void SetOptionsUnmarked(bool enabled)
        {
            try
            {
                // true disables and clears the encryption and e-sign controls.
                // checkBoxESignSequential is only disabled and keeps its Checked state, and
                // radioButtonESignTags is not touched here.
                if (enabled)
                {
                    checkBoxEncrypt.Enabled = false;
                    checkBoxEncrypt.Checked = false;
                    radioButtonEncryptAutomatic.Enabled = false;
                    radioButtonEncryptAutomatic.Checked = false;
                    radioButtonEncryptCustom.Enabled = false;
                    radioButtonEncryptCustom.Checked = false;
                    textBoxPassword.Enabled = false;
                    checkBoxEmailPassword.Enabled = false;
                    checkBoxEmailPassword.Checked = false;

                    checkBoxEsign.Enabled = false;
                    checkBoxEsign.Checked = false;
                    radioButtonHandSign.Enabled = false;
                    radioButtonHandSign.Checked = false;
                    radioButtonEmailSign.Enabled = false;
                    radioButtonEmailSign.Checked = false;
                    checkBoxESignSequential.Enabled = false;

                    // The advanced e-sign link is always disabled here, and it is also hidden when
                    // ShowAdvancedESignLink is off; when that setting is on, it stays visible but
                    // disabled.
                    labelSendToRSign.Enabled = false;
                    if (!MinoZoSettingsProvider.ShowAdvancedESignLink)
                    {
                        labelSendToRSign.Visible = false;
                    }
                }
                else
                {
                    // false re-enables each top-level checkbox only if its setting allows it. The
                    // settings are then re-applied in order: encryption first, then signing.
                    if (MinoZoSettingsProvider.SecurMailStandardLocalDefault)
                    {
                        checkBoxEncrypt.Enabled = true;
                    }

                    if (MinoZoSettingsProvider.eSignOffCapabilityDefault)
                    {
                        checkBoxEsign.Enabled = true;
                    }

                    SetupEncryptSettings();
                    SetSigningRadioButtons();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Remove event handlers
        /// </summary>
        private void RemoveEventHandlers()
        {
            //Release
            if (_timer != null)
            {
                // Only a timer that exists has its handler removed. Each removal passes a new
                // delegate, which matches the attached one because delegate equality compares
                // target and method.
                _timer.Elapsed -= new ElapsedEventHandler(_timer_Elapsed);
            }
            //this events
            Shown -= new EventHandler(SendOptionsFull_Shown);
            //**************************************************
            //Controls based
            //**************************************************
            pictureBoxLogo.Click -= new EventHandler(PictureBoxLogo_Click);
            labelAccountWebsite.Click -= new EventHandler(labelAccountWebsite_Click);
            labelRDocsWebsite.Click -= new EventHandler(labelRDocsWebsite_Click);
            labelLanmeLioWebsite.Click -= new EventHandler(labelLanmeLioWebsite_Click);
            labelRSignWebsite.Click -= new EventHandler(labelRSignWebsite_Click);
            labelHelpCenterWebsite.Click -= new EventHandler(labelHelpCenterWebsite_Click);
            labelUserDashboard.Click -= new EventHandler(LabelUserDashboard_Click);
            // The conditional blocks read the settings at the time of the call; removing a handler
            // that is not attached does nothing.
            if (MinoZoSettingsProvider.ShowAppsButton)
            {
                labelAppsWebsite.Click -= new EventHandler(labelAppsWebsite_Click);
            }
            buttonLanguage.Click -= new EventHandler(buttonLanguage_Click);
            labelRDocsExpiration.Click -= new EventHandler(labelRDocsExpiration_Click);
            checkBoxControlWithRDocs.CheckedChanged -= new EventHandler(CheckBoxControlWithRDocs_CheckedChanged);
            labelSendToRDocs.Click -= new EventHandler(labelSendToRDocs_Click);
            pictureBoxEncryptionEye.Click -= new EventHandler(PictureBoxEncryptionEye_Click);
            buttonSend.Click -= new EventHandler(buttonSend_Click);
            buttonCancel.Click -= new EventHandler(buttonCancel_Click);
            pictureBoxHelp.Click -= new EventHandler(pictureBoxHelp_Click);
            labelSendToRSign.Click -= new EventHandler(labelSendToRSign_Click);
            // buttonMore's handler is removed only when reference codes are optional and the
            // expand option is editable.
            if (!MinoZoSettingsProvider.ReferenceCodeRequired && MinoZoSettingsProvider.SendOptionsExpandEditable)
            {
                buttonMore.Click -= new EventHandler(buttonMore_Click);
            }
            if (MinoZoSettingsProvider.OptionsPanelEnabled)
            {
                pictureBoxOptions.Click -= new EventHandler(pictureBoxOptions_Click);
            }
            //**************************************************
            //Event methods
            //**************************************************
            radioButtonEncryptAutomatic.CheckedChanged -= new EventHandler(radioButtonEncryptAutomatic_CheckedChanged);
            radioButtonEncryptCustom.CheckedChanged -= new EventHandler(radioButtonEncryptCustom_CheckedChanged);
            checkBoxEncrypt.CheckedChanged -= new EventHandler(checkBoxEncrypt_CheckedChanged);
            checkBoxEsign.CheckedChanged -= new EventHandler(checkBoxEsign_CheckedChanged);
            radioButtonEmailSign.CheckedChanged -= new EventHandler(radioButtonEmailSign_CheckedChanged);
            radioButtonRegistered.CheckedChanged -= new EventHandler(radioButtonRegistered_CheckedChanged);
            radioButtonUnmarked.CheckedChanged -= new EventHandler(radioButtonUnmarked_CheckedChanged);

            textBoxPassword.TextChanged -= new EventHandler(textBoxPassword_TextChanged);
            textBoxPassword.Enter -= new EventHandler(textBoxPassword_Enter);
            textBoxPassword.Leave -= new EventHandler(textBoxPassword_Leave);
            
            checkBoxCC.Click -= new EventHandler(checkBoxCC_Click);
            checkBoxBCC.Click -= new EventHandler(checkBoxBCC_Click);

            textBoxSideNote.Enter -= new EventHandler(textBoxSideNote_Enter);
            textBoxSideNote.TextChanged -= new EventHandler(textBoxSideNote_TextChanged);

            // The signature pad buttons and mouse handlers are removed only when the signature pad
            // setting is on.
            if (MinoZoSettingsProvider.SignaturePadEnabledDefault)
            {
                buttonSaveSignature.Click -= new EventHandler(buttonSaveSignature_Click);
                buttonAddSignature.Click -= new EventHandler(buttonAddSignature_Click);
                buttonClearSignature.Click -= new EventHandler(buttonClearSignature_Click);
                buttonExpand.Click -= new EventHandler(buttonExpand_Click);

                pictureBoxSignaturePad.MouseDown -= new MouseEventHandler(pictureBoxSignaturePad_MouseDown);
                pictureBoxSignaturePad.MouseMove -= new MouseEventHandler(pictureBoxSignaturePad_MouseMove);
                pictureBoxSignaturePad.MouseUp -= new MouseEventHandler(pictureBoxSignaturePad_MouseUp);
            }

            if (MinoZoSettingsProvider.ShowLanmeLioDialogBox)
            {
                buttonLearnMore.Click -= new EventHandler(buttonLearnMore_Click);
            }
            // The checkBoxLargeMail, labelLargeMailFilesAdded and buttonAddFiles handlers are
            // removed unconditionally.
            checkBoxLargeMail.CheckedChanged -= new EventHandler(checkBoxLargeMail_CheckedChanged);
            labelLargeMailFilesAdded.Click -= new EventHandler(labelLargeMailFilesAdded_Click);
            buttonAddFiles.Click -= new EventHandler(buttonAddFiles_Click);

            //**************************************************
        }
        //****************************************************
        private void InitClientCodes()
        {
            // Rebuilds the combo from the code file, keeping only entries that are non-empty and
            // pass TestClientCodeFormat. Entries that fail leave null slots at their own indexes
            // in _clientReferenceCodeList.
            try
            {
                //Get client code information
                comboBoxClientCode.Items.Clear();
                string strCCFile = Utilities.SetupClientCodeFile();
                string[] ccarrayfromfile = Utilities.ReturnClientCodeFileEntryArray(strCCFile);
                if (ccarrayfromfile?.Length > 0)
                {
                    // The array has the same length as the file's entry array, so a file with 3
                    // lines of which 1 is rejected gives 2 strings and 1 null.
                    _clientReferenceCodeList = new String[ccarrayfromfile.Length];
                    for (int i = 0; i < ccarrayfromfile.Length; i++)
                    {
                        if (!String.IsNullOrEmpty(ccarrayfromfile.GetValue(i) as String) && Utilities.TestClientCodeFormat(ccarrayfromfile.GetValue(i) as String))
                        {
                            _clientReferenceCodeList.SetValue(ccarrayfromfile.GetValue(i).ToString(), i);
                        }
                    }
                }
                // When the file yields no entries, the field is not reassigned above, so it keeps
                // whatever an earlier call left in it.
                if (_clientReferenceCodeList != null)
                {
                    // An array of length 0, or of length 1 whose only slot is null, counts as no
                    // codes and resets the list to null. Anything longer is added without the
                    // null slots left by rejected entries.
                    if (_clientReferenceCodeList.Length <= 1 && (_clientReferenceCodeList.Length != 1 || _clientReferenceCodeList[0] == null))
                    {
                        _clientReferenceCodeList = null;
                    }
                    else
                    {
                        // Example: a file whose 3 entries are all rejected gives a length-3 array
                        // of nulls. That array is not reset, and AddRange receives an empty array.
                        comboBoxClientCode.Items.AddRange(Array.FindAll(_clientReferenceCodeList, s => s != null));
                    }
                }
                // Sorting orders the items alphabetically. The cleared text means no code is
                // preselected.
                comboBoxClientCode.Sorted = true;
                comboBoxClientCode.Text = "";
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }
        //********************************************
        private void SetAdvancedLink()
        {
            // Shows the advanced e-sign link only when ShowAdvancedESignLink is on and the UI
            // language either matches Resources.EnglishCode or is not an installed language. For
            // example, with the setting on, installed "de" hides it and uninstalled "de" shows it.
            try
            {
                // This first assignment is overwritten by every branch below.
                labelSendToRSign.Visible = MinoZoSettingsProvider.ShowAdvancedESignLink;
                if (MinoZoSettingsProvider.ShowAdvancedESignLink)
                {
                    string strLanguage = MinoZoSettingsProvider.LanguageString;
                    if (String.IsNullOrEmpty(strLanguage))
                    {
                        // An empty language setting falls back to the system's two-letter ISO name
                        // from Utilities.
                        strLanguage = Utilities.GetTwoLetterISOLanguageName();
                    }
                    if (Utilities.IsLanguageInstalled(strLanguage))
                    {
                        // The comparison uses the current culture and ignores case, so "EN" and
                        // "en" both count as the English code.
                        if (strLanguage.Equals(Resources.EnglishCode, StringComparison.CurrentCultureIgnoreCase))
                        {
                            labelSendToRSign.Visible = true;
                        }
                        else
                        {
                            labelSendToRSign.Visible = false;
                        }
                    }
                    else
                    {
                        labelSendToRSign.Visible = true;
                    }
                }
                else
                {
                    labelSendToRSign.Visible = false;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                //in case of error, depend on configuration setting
                labelSendToRSign.Visible = true;
            }
        }
        //********************************************
        private string AliasDisappearingInkText()
        {
            // Replaces line breaks, commas and colons in the disappearing-ink text with alias
            // tokens from Resources, in that order, and returns "" for empty input or on error.
            string strInk = "";
            try
            {
                string text = textBoxDisappearingInk.Text;
                if (!String.IsNullOrEmpty(text))
                {
                    // Only the exact Environment.NewLine sequence is replaced; a bare "\n" is left
                    // as it is. Each later Replace runs on the previous result, so any comma or
                    // colon inside NewlineAlias would also be replaced.
                    string newlinesAliased = text.Replace(Environment.NewLine, Resources.NewlineAlias);
                    string commasAliased = newlinesAliased.Replace(",", Resources.CommaAlias);
                    strInk = commasAliased.Replace(":", Resources.ColonAlias);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return strInk;
        }
        //********************************************
        private string AliasSideNoteText()
        {
            // Same aliasing as AliasDisappearingInkText, applied to the side-note textbox.
            string strSide = "";
            try
            {
                string text = textBoxSideNote.Text;
                if (!String.IsNullOrEmpty(text))
                {
                    // The order is the same, newline then comma then colon, so both methods
                    // produce the same aliasing for the same text.
                    string newlinesAliased = text.Replace(Environment.NewLine, Resources.NewlineAlias);
                    string commasAliased = newlinesAliased.Replace(",", Resources.CommaAlias);
                    strSide = commasAliased.Replace(":", Resources.ColonAlias);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return strSide;
        }
        //********************************************
        private void SetSigningRadioButtons()
        {
            // With e-sign checked, sequential signing is offered only when there is more than one
            // recipient. Each method radio button follows its setting, and one default method is
            // selected.
            if (checkBoxEsign.Checked)
            {
                if (_recipientsCount > 1)
                {
                    checkBoxESignSequential.Enabled = true;
                }
                else
                {
                    checkBoxESignSequential.Enabled = false;
                }
                // Enabling is independent of the selection below, so the default radio can be
                // checked while it is disabled.
                radioButtonHandSign.Enabled = MinoZoSettingsProvider.eSignOffHandSignDefault;
                radioButtonEmailSign.Enabled = MinoZoSettingsProvider.eSignOffMouseSignDefault;
                radioButtonESignTags.Enabled = MinoZoSettingsProvider.eSignOffTagSignDefault;

                // An empty or unknown default method falls back to hand sign. The comparisons
                // ignore case, so "tags" matches Resources.Tags when the texts differ only in
                // case.
                if (String.IsNullOrEmpty(MinoZoSettingsProvider.eSignOffDefaultMethodSelection))
                {
                    radioButtonHandSign.Checked = true;
                }
                else if (MinoZoSettingsProvider.eSignOffDefaultMethodSelection.Equals(Resources.HandSign, StringComparison.CurrentCultureIgnoreCase))
                {
                    radioButtonHandSign.Checked = true;
                }
                else if (MinoZoSettingsProvider.eSignOffDefaultMethodSelection.Equals(Resources.Xpress, StringComparison.CurrentCultureIgnoreCase))
                {
                    radioButtonEmailSign.Checked = true;
                }
                else if (MinoZoSettingsProvider.eSignOffDefaultMethodSelection.Equals(Resources.Tags, StringComparison.CurrentCultureIgnoreCase))
                {
                    radioButtonESignTags.Checked = true;
                }
                else
                {
                    radioButtonHandSign.Checked = true;
                }

                // The link is made visible in both branches when its setting is on, but this
                // method never hides it.
                if (MinoZoSettingsProvider.ShowAdvancedESignLink)
                {
                    labelSendToRSign.Visible = true;
                }
            }
            else
            {
                // Unchecking e-sign clears and disables all three method buttons and disables
                // sequential signing.
                checkBoxESignSequential.Enabled = false;
                if (MinoZoSettingsProvider.ShowAdvancedESignLink)
                {
                    labelSendToRSign.Visible = true;
                }
                radioButtonHandSign.Checked = false;
                radioButtonHandSign.Enabled = false;
                radioButtonEmailSign.Checked = false;
                radioButtonEmailSign.Enabled = false;
                radioButtonESignTags.Checked = false;
                radioButtonESignTags.Enabled = false;
            }
        }
        //********************************************
        private void SetFormWidth()
        {
            // Reference-code mode always uses the full width; otherwise _fullPage picks between
            // the two stored widths.
            if (!MinoZoSettingsProvider.ReferenceCodeRequired)
            {
                if (!_fullPage)
                {
                    Width = _halfFormSize;
                }
                else
                {
                    Width = _fullFormSize;
                }
            }
            else
            {
                Width = _fullFormSize;
            }
        }
        //********************************************
        private void SetMoreButtonText()
        {
            // Swaps the text and image alignment so that the icon sits on the opposite side of the
            // label in the expanded and collapsed states.
            if (_fullPage)
            {
                buttonMore.TextAlign = ContentAlignment.MiddleRight;
                buttonMore.Text = Resources.Less;
                buttonMore.ImageAlign = ContentAlignment.MiddleLeft;
                buttonMore.Image = Resources.Contract_24X24;
            }
            else
            {
                buttonMore.TextAlign = ContentAlignment.MiddleLeft;
                buttonMore.Text = Resources.More;
                buttonMore.ImageAlign = ContentAlignment.MiddleRight;
                buttonMore.Image = Resources.Expand_24X24;
            }
        }
        //********************************************
        private void SetSendingOptions()
        {
            // First saves the drawn signature or deletes the stored one, then picks the sending
            // option. The order of precedence is Encrypt, then e-sign, then Registered, then
            // Unmarked, then Registered as the fallback, so with both encrypt and e-sign checked
            // the result is Encrypt.
            if (_addSignaturePad)
            {
                // In signature-pad mode with no image, nothing is saved and an existing stored
                // image is not deleted.
                if (_signaturePadImage != null)
                {
                    SignaturePad.SaveSignaturePadImage(_signaturePadImage, false);
                }
            }
            else
            {
                SignaturePad.DeleteSignaturePadImage(false);
            }

            if (checkBoxEncrypt.Checked)
            {
                _sendingOptions = SendingOptions.Encrypt;
                // In system-generated mode this draws a new random password, replacing any value
                // that SetupEncryptSettings set earlier.
                if (!_useSystemGeneratedPassword)
                {
                    _password = textBoxPassword.Text;
                }
                else
                {
                    _password = Utilities.GetRandomPassword();
                }
            }
            else if (checkBoxEsign.Checked)
            {
                // If none of the three method radios is checked, _sendingOptions keeps its
                // previous value.
                if (radioButtonEmailSign.Checked)
                {
                    _sendingOptions = SendingOptions.Esign_Email;
                }
                else if (radioButtonHandSign.Checked)
                {
                    _sendingOptions = SendingOptions.Esign_Hand;
                }
                else if (radioButtonESignTags.Checked)
                {
                    _sendingOptions = SendingOptions.Esign_Tags;
                }
                _password = "";
                // E-sign messages get a password only when the secure-contract preselect setting
                // is on; otherwise _password stays empty.
                if (MinoZoSettingsProvider.SecureEcontractPreselectDefault)
                {
                    if (!_useSystemGeneratedPassword)
                    {
                        _password = textBoxPassword.Text;
                    }
                    else
                    {
                        _password = Utilities.GetRandomPassword();
                    }
                }
            }
            else if (radioButtonRegistered.Checked)
            {
                _sendingOptions = SendingOptions.Registered;
                _password = "";
            }
            else if (radioButtonUnmarked.Checked)
            {
                _sendingOptions = SendingOptions.Unmarked;
                _password = "";
            }
            else
            {
                // Reached when no option is checked at all, which defaults the message to
                // Registered.
                _sendingOptions = SendingOptions.Registered;
                _password = "";
            }
        }
        //******************************************
        private void MakeBlankSignaturePadImage()
        {
            // Puts the blank signature resource on both the pad and the stored image field; any
            // exception is ignored.
            try
            {
                pictureBoxSignaturePad.Image = Resources.SignatureBlank;
                _signaturePadImage = Resources.SignatureBlank;
            }
            catch
            {
            }
        }
        //********************************************
        private void SetLargeMailCompatibilitySettings()
        {
            try
            {
                // With the brand pulldown off, attachment options are turned off and cleared, and
                // e-sign is unchecked and disabled along with its link.
                if (!MinoZoSettingsProvider.BrandPulldownEnabled)
                {
                    SetOptionsEnableDisable(false);
                    checkBoxEsign.Checked = false;
                    checkBoxEsign.Enabled = false;
                    labelSendToRSign.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }
        //****************************************
        private void SetMessagesRemainingMessage()
        {
            // Runs only when the MessagesRemaining setting is on. When EnterpriseDeployment is on,
            // the user must also be registered; IsUserRegistered is called only in that case
            // because of short-circuiting.
            if (MinoZoSettingsProvider.MessagesRemaining)
            {
                string defaultemailaddress;
                if (!MinoZoSettingsProvider.EnterpriseDeployment || Globals.LargeMailAPI.IsUserRegistered(Connect.Globals.DefaultEmailAddress, out defaultemailaddress))
                {
                    labelMessagesRemaining.Text = "";
                    labelRSignMessagesRemaining.Text = "";
                    labelRDocsMessagesRemaining.Text = "";
                    try
                    {
                        // When Outlook is offline, only "Offline" is shown and _outOfMessages is
                        // set; no usage calls are made.
                        if (Connect.Globals.OlNameSpace.Offline)
                        {
                            labelMessagesRemaining.Text = Resources.Offline;
                            _outOfMessages = true;
                        }
                        else if (Connect.Globals.LargeMailAPI != null)
                        {
                            UsageRemaining result = Connect.Globals.LargeMailAPI.GetUsageRemaining();
                            if (result != null)
                            {
                                // Plans of type "Shared" are skipped, leaving the label empty and
                                // the send button unchanged.
                                if (result.UsageRemainingResultContent.PlanType != "Shared")
                                {
                                    int numUnitsRemaining = 0;
                                    // Missing units, or units equal to NullAttributeName, count as
                                    // 0. Non-numeric text makes Convert.ToInt32 throw, which jumps
                                    // to the catch and skips the per-product checks below.
                                    if (!String.IsNullOrEmpty(result.UsageRemainingResultContent.UnitsRemaining) && !result.UsageRemainingResultContent.UnitsRemaining.Equals(Resources.NullAttributeName, StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        numUnitsRemaining = Convert.ToInt32(result.UsageRemainingResultContent.UnitsRemaining);
                                    }
                                    // The count is shown only at 5 or below, so "7" leaves the
                                    // label empty while "3" shows 3.
                                    if (numUnitsRemaining <= 5)
                                    {
                                        labelMessagesRemaining.Text = (string.Format(Resources.MessagesRemaining, numUnitsRemaining.ToString()));
                                        MinoZoSettingsProvider.UpgradeLink.ToString();
                                    }
                                    // Zero units turn the label red, mark the user as out of
                                    // messages, disable Send, and put plan-range tooltips on Send
                                    // and on the label.
                                    if (numUnitsRemaining == 0)
                                    {
                                        labelMessagesRemaining.ForeColor = Color.Red;
                                        _outOfMessages = true;
                                        buttonSend.Enabled = false;

                                        string strPlanRange = "";
                                        if (!String.IsNullOrEmpty(result.UsageRemainingResultContent.PlanRange))
                                        {
                                            strPlanRange = result.UsageRemainingResultContent.PlanRange.ToLower();
                                        }
                                        // The lower-cased plan range fills both placeholders of
                                        // the tooltip format.
                                        string toolTipMsg = string.Format(Resources.NoMessagesRemainingTooltip, strPlanRange, strPlanRange);
                                        _toolTip.SetToolTip(buttonSend, toolTipMsg);

                                        string labelToolTipMsg = string.Format(Resources.ProductsMessagesRemaining, numUnitsRemaining.ToString(), Resources.MinoZoONE, strPlanRange);
                                        _toolTip.SetToolTip(labelMessagesRemaining, labelToolTipMsg);
                                    }
                                    else
                                    {
                                        // A non-zero count clears the Send tooltip, and this
                                        // branch does not change buttonSend.Enabled.
                                        labelMessagesRemaining.ForeColor = Color.Black;
                                        _outOfMessages = false;
                                        _toolTip.SetToolTip(buttonSend, null);
                                    }
                                }
                            }
                            // Per-product usage is requested whether or not the main usage result
                            // was null or shared.
                            ProductLinesUsageRemaining productsUsage = Connect.Globals.LargeMailAPI.GetProductsUsageRemaining();
                            if (productsUsage != null)
                            {
                                // For the non-shared plan the count is always shown, not only at 5
                                // or below. Zero turns it red, adds a tooltip and disables
                                // panelRDocs; any other count re-enables the panel.
                                if (productsUsage.ResultContent.RDocsUsage.PlanType != "Shared")
                                {
                                    int numUnitsRemaining = 0;
                                    if (!String.IsNullOrEmpty(productsUsage.ResultContent.RDocsUsage.UnitsRemaining) && !productsUsage.ResultContent.RDocsUsage.UnitsRemaining.Equals(Resources.NullAttributeName, StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        numUnitsRemaining = Convert.ToInt32(productsUsage.ResultContent.RDocsUsage.UnitsRemaining);
                                    }
                                    labelRDocsMessagesRemaining.Text = string.Format(Resources.MessagesRemaining, numUnitsRemaining.ToString());

                                    if (numUnitsRemaining == 0)
                                    {
                                        labelRDocsMessagesRemaining.ForeColor = Color.Red;

                                        string strPlanRange = "";
                                        if (!String.IsNullOrEmpty(productsUsage.ResultContent.RDocsUsage.PlanRange))
                                        {
                                            strPlanRange = productsUsage.ResultContent.RDocsUsage.PlanRange.ToLower();
                                        }
                                        string strPlanName = productsUsage.ResultContent.RDocsUsage.PlanName;
                                        string labelToolTipMsg = string.Format(Resources.ProductsMessagesRemaining, numUnitsRemaining.ToString(), strPlanName, strPlanRange);
                                        _toolTip.SetToolTip(labelRDocsMessagesRemaining, labelToolTipMsg);

                                        panelRDocs.Enabled = false;
                                    }
                                    else
                                    {
                                        labelRDocsMessagesRemaining.ForeColor = Color.Black;
                                        panelRDocs.Enabled = true;
                                    }
                                }
                                else
                                {
                                    // A shared plan re-enables panelRDocs and leaves its label
                                    // empty.
                                    panelRDocs.Enabled = true;
                                }

                                // Same rules as above, applied to the RSign usage and
                                // panelEContract.
                                if (productsUsage.ResultContent.RSignUsage.PlanType != "Shared")
                                {
                                    int numUnitsRemaining = 0;
                                    if (!String.IsNullOrEmpty(productsUsage.ResultContent.RSignUsage.UnitsRemaining) && !productsUsage.ResultContent.RSignUsage.UnitsRemaining.Equals(Resources.NullAttributeName, StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        numUnitsRemaining = Convert.ToInt32(productsUsage.ResultContent.RSignUsage.UnitsRemaining);
                                    }
                                    labelRSignMessagesRemaining.Text = string.Format(Resources.MessagesRemaining, numUnitsRemaining.ToString());

                                    if (numUnitsRemaining == 0)
                                    {
                                        labelRSignMessagesRemaining.ForeColor = Color.Red;

                                        string strPlanRange = "";
                                        if (!String.IsNullOrEmpty(productsUsage.ResultContent.RSignUsage.PlanRange))
                                        {
                                            strPlanRange = productsUsage.ResultContent.RSignUsage.PlanRange.ToLower();
                                        }
                                        string strPlanName = productsUsage.ResultContent.RSignUsage.PlanName;
                                        string labelToolTipMsg = string.Format(Resources.ProductsMessagesRemaining, numUnitsRemaining.ToString(), strPlanName, strPlanRange);
                                        _toolTip.SetToolTip(labelRSignMessagesRemaining, labelToolTipMsg);

                                        panelEContract.Enabled = false;
                                    }
                                    else
                                    {
                                        labelRSignMessagesRemaining.ForeColor = Color.Black;
                                        panelEContract.Enabled = true;
                                    }
                                }
                                else
                                {
                                    // A shared plan re-enables panelEContract and leaves its label
                                    // empty.
                                    panelEContract.Enabled = true;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logged only; labels and panels set before the failure keep their values.
                        Logger.LogException(ex, ex.Message);
                    }
                }
            }
        }
    }
}
