using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using MinoZo.Properties;

namespace MinoZo
{
    /// <summary>
    /// Control event handlers of the send options dialog that InitEventHandlers wires.
    /// </summary>
    internal partial class SendOptionsFull : Form
    {
        #region Panel and link handlers

        private void buttonMore_Click(object sender, EventArgs e)
        {
            try
            {
                // Switches between the full and the half width; the choice is remembered when the
                // dialog closes.
                _fullPage = !_fullPage;
                SetMoreButtonText();
                SetFormWidth();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void pictureBoxOptions_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalOptionsForm optionsForm = new GlobalOptionsForm(true);
                DialogResult result = optionsForm.ShowDialog(this);
                // Forms shown with ShowDialog are not disposed when they close, so this is done
                // here, after the result has been read.
                optionsForm.Dispose();
                optionsForm = null;

                // Saved options are applied to the dialog at once, as after a language change.
                if (result == DialogResult.OK)
                {
                    RemoveEventHandlers();
                    InitForm();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void labelAppsWebsite_Click(object sender, EventArgs e)
        {
            Utilities.StartBrowser(Resources.MinoZoAppsURL);
        }

        private void buttonLearnMore_Click(object sender, EventArgs e)
        {
            Utilities.StartBrowser(Resources.LanmeLioLearnMoreURL);
        }

        private void labelSendToRSign_Click(object sender, EventArgs e)
        {
            try
            {
                string message = "";
                // Options RSign cannot carry and embedded items are listed first; Cancel keeps the
                // dialog open.
                if (HasRSignUnsupportedFeaturesSelected(out message))
                {
                    if (MessageBox.Show(this, message, Resources.RSign, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                        return;
                }
                // Each warning can cancel on its own, and the confirmation below is shown only
                // while ShowSendToRSignWarning is set.
                if (_embeddedAttachments.Count > 0)
                {
                    if (MessageBox.Show(this, RSignEmbeddedAttachments(_embeddedAttachments), Resources.RSign, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                        return;
                }
                if (MinoZoSettingsProvider.ShowSendToRSignWarning)
                {
                    SendToRSign sendToRSign = new SendToRSign(Resources.OK32, Resources.SendToRSignOK, Resources.RSign, Resources.RSign_Logo_150X150, true);
                    DialogResult dr = sendToRSign.ShowDialog(this);
                    sendToRSign.Close();
                    if (dr != DialogResult.OK)
                        return;
                }

                // RSign takes the message over in the browser, so this dialog closes and the
                // message stays in place.
                Utilities.RSignButtonClick();
                _password = "";
                _closeMessage = false;
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        #endregion

        #region Encryption handlers

        private void checkBoxEncrypt_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // SetupEncryptSettings sets the radio buttons, the password box and the RDocs lock
                // for the new state.
                SetupEncryptSettings();
                if (checkBoxEncrypt.Checked)
                {
                    // The e-mail password option is offered only when automatic passwords are
                    // enabled; otherwise it is unticked, so a disabled box never stays ticked.
                    checkBoxEmailPassword.Enabled = MinoZoSettingsProvider.AutoPasswordEnabled;
                    if (!MinoZoSettingsProvider.AutoPasswordEnabled)
                    {
                        checkBoxEmailPassword.Checked = false;
                    }
                    labelSendToRDocs.Enabled = false;
                }
                else
                {
                    textBoxPassword.Enabled = false;
                    textBoxPassword.Text = Resources.RandomPasswordEdit;
                    // The stored password is dropped, so an unencrypted message carries none.
                    _password = "";
                    ShowPasswordNotObfuscated();
                    checkBoxEmailPassword.Enabled = false;
                    checkBoxEmailPassword.Checked = false;

                    // The attachment options and RDocs that encryption locked are offered again.
                    if (!checkBoxLargeMail.Checked)
                    {
                        SetOptionsEnableDisable(true);
                    }
                    if (radioButtonUnmarked.Checked)
                    {
                        // This runs after the general re-enable above, so the unmarked settings
                        // are the last ones set.
                        SetOptionsUnmarked(true);
                    }
                    // Recomputed now that encryption no longer locks RDocs.
                    _rdocs = InitRDocs();
                    InitRDocsControls();
                }
                // Called directly because assigning the placeholder while it is already shown
                // raises no TextChanged; this keeps Send in step with the new encryption state
                // either way.
                textBoxPassword_TextChanged(null, null);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Called directly with null arguments as well. Send needs a valid password while a typed
        /// one is in the box; the placeholder stands for a generated password.
        /// </summary>
        private void textBoxPassword_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The placeholder matches in any letter case, by the current culture. Send stays
                // disabled whenever _outOfMessages is set, whatever the password.
                if (checkBoxEncrypt.Checked && !string.IsNullOrEmpty(textBoxPassword.Text)
                    && !textBoxPassword.Text.Equals(Resources.RandomPasswordEdit, StringComparison.CurrentCultureIgnoreCase))
                {
                    buttonSend.Enabled = Utilities.ValidateEncryptionPassword(textBoxPassword.Text) && !_outOfMessages;
                }
                else
                {
                    buttonSend.Enabled = !_outOfMessages;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void textBoxPassword_Enter(object sender, EventArgs e)
        {
            try
            {
                // The placeholder is cleared so it is never taken as a typed password.
                if (textBoxPassword.Text.Equals(Resources.RandomPasswordEdit, StringComparison.CurrentCultureIgnoreCase))
                {
                    textBoxPassword.Text = "";
                }
                // '\0' shows the characters as typed; '•' masks them.
                textBoxPassword.PasswordChar = _showEncryptionPassword ? '\0' : '•';
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void textBoxPassword_Leave(object sender, EventArgs e)
        {
            try
            {
                // An emptied box goes back to the placeholder, shown unmasked. A typed password
                // that fails the rules only shows a warning.
                if (string.IsNullOrEmpty(textBoxPassword.Text))
                {
                    textBoxPassword.Text = Resources.RandomPasswordEdit;
                    ShowPasswordNotObfuscated();
                }
                else if (!Utilities.ValidateEncryptionPassword(textBoxPassword.Text))
                {
                    // The box keeps the rejected text, and TextChanged keeps Send disabled until
                    // the password passes.
                    MessageBox.Show(this, Resources.PasswordMinimumSize, Resources.MinoZoONE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        #endregion

        #region Side note and disappearing ink handlers

        private void checkBoxSideNote_Click(object sender, EventArgs e)
        {
            try
            {
                // Side note and disappearing ink exclude each other.
                if (checkBoxSideNote.Checked)
                {
                    // Setting Checked from code raises no Click, so the other box's handler does
                    // not run and the two handlers never call each other.
                    checkBoxDisappearingInk.Checked = false;
                }
                InitSideNoteAndInk(false);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void checkBoxDisappearingInk_Click(object sender, EventArgs e)
        {
            try
            {
                if (checkBoxDisappearingInk.Checked)
                {
                    checkBoxSideNote.Checked = false;
                }
                InitSideNoteAndInk(false);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void CheckBoxTo_Click(object sender, EventArgs e)
        {
            SideNoteRecipientClicked(checkBoxTo);
        }

        private void checkBoxCC_Click(object sender, EventArgs e)
        {
            SideNoteRecipientClicked(checkBoxCC);
        }

        private void checkBoxBCC_Click(object sender, EventArgs e)
        {
            SideNoteRecipientClicked(checkBoxBCC);
        }

        /// <summary>
        /// Ticking a recipient group for a note with no note feature chosen yet selects the side
        /// note, or the disappearing ink when only that is available.
        /// </summary>
        private void SideNoteRecipientClicked(CheckBox recipient)
        {
            try
            {
                if (recipient.Checked && !checkBoxSideNote.Checked && !checkBoxDisappearingInk.Checked)
                {
                    // When both are enabled, the side note is preferred over the disappearing ink.
                    if (checkBoxSideNote.Enabled)
                    {
                        // Setting Checked from code raises no Click, so InitSideNoteAndInk is
                        // called here directly instead of through the other handler.
                        checkBoxSideNote.Checked = true;
                    }
                    else if (checkBoxDisappearingInk.Enabled)
                    {
                        checkBoxDisappearingInk.Checked = true;
                    }
                    InitSideNoteAndInk(false);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void textBoxSideNote_Enter(object sender, EventArgs e)
        {
            // The prompt in any letter case counts as the prompt and is cleared.
            if (textBoxSideNote.Text.Equals(Resources.SideNotePromptText, StringComparison.CurrentCultureIgnoreCase))
            {
                textBoxSideNote.Text = "";
            }
        }

        private void textBoxSideNote_TextChanged(object sender, EventArgs e)
        {
            // An emptied note shows the prompt again, selected so typing replaces it; Send treats
            // the prompt as a blank note.
            if (string.IsNullOrEmpty(textBoxSideNote.Text))
            {
                // Assigning Text here raises TextChanged again, but the prompt is not empty, so
                // the nested call changes nothing and the recursion ends after one level.
                textBoxSideNote.Text = Resources.SideNotePromptText;
                textBoxSideNote.SelectAll();
            }
        }

        private void textBoxDisappearingInk_Enter(object sender, EventArgs e)
        {
            if (textBoxDisappearingInk.Text.Equals(Resources.DisappearingInkInstructions, StringComparison.CurrentCultureIgnoreCase))
            {
                textBoxDisappearingInk.Text = "";
            }
        }

        private void textBoxDisappearingInk_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(textBoxDisappearingInk.Text))
            {
                // As with the side note, an emptied box shows the instructions again, selected so
                // typing replaces them.
                textBoxDisappearingInk.Text = Resources.DisappearingInkInstructions;
                textBoxDisappearingInk.SelectAll();
            }
        }

        #endregion

        #region File Share handlers

        private void checkBoxLargeMail_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (checkBoxLargeMail.Checked)
                {
                    // File Share cannot be combined with the attachment options, e-sign, the
                    // digital seal, the signature pad or RDocs.
                    SetLargeMailCompatibilitySettings();
                    buttonAddFiles.Enabled = true;
                    FormatLargeMailAttachmentsCounter();
                    labelLargeMailFilesAdded.Visible = true;
                    // Unticked before it is disabled, so no seal stays chosen while File Share is
                    // on.
                    checkBoxDigitalSeal.Checked = false;
                    checkBoxDigitalSeal.Enabled = false;
                    labelDigitalSeal.Enabled = false;
                    EnableDisableSignaturePad(false);
                }
                else
                {
                    buttonAddFiles.Enabled = false;
                    labelLargeMailFilesAdded.Visible = false;
                    // While encryption is on, its own settings take the place of the general
                    // re-enable.
                    if (checkBoxEncrypt.Checked)
                    {
                        SetOptionsEncrypted();
                    }
                    else
                    {
                        SetOptionsEnableDisable(true);
                    }
                    // E-sign is re-enabled only with the default capability; otherwise it stays as
                    // File Share left it.
                    if (MinoZoSettingsProvider.eSignOffCapabilityDefault)
                    {
                        checkBoxEsign.Enabled = true;
                    }
                    labelSendToRSign.Enabled = true;
                    if (radioButtonUnmarked.Checked)
                    {
                        SetOptionsUnmarked(true);
                    }
                    SetDigitalSeal();
                    // Runs after SetDigitalSeal, so without the inbox feature the seal stays off
                    // whatever SetDigitalSeal chose.
                    if (!MinoZoSettingsProvider.FeatureEnableInbox)
                    {
                        checkBoxDigitalSeal.Checked = false;
                        checkBoxDigitalSeal.Enabled = false;
                        labelDigitalSeal.Enabled = false;
                    }
                    EnableDisableSignaturePad(true);
                }
                // CheckRDocsAttachments reports NoneOK while File Share is ticked.
                _rdocs = InitRDocs();
                InitRDocsControls();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void buttonAddFiles_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.Title = Resources.AddFiles;
                    // Several files can be picked at once, and the dialog refuses names of files
                    // that do not exist.
                    dialog.Multiselect = true;
                    dialog.CheckFileExists = true;
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // A file picked twice is listed once.
                        foreach (string file in dialog.FileNames)
                        {
                            if (!_largeMailFiles.Contains(file))
                            {
                                _largeMailFiles.Add(file);
                            }
                        }
                        // The counter is refreshed even when every pick was already listed.
                        FormatLargeMailAttachmentsCounter();
                        labelLargeMailFilesAdded.Visible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        #endregion

        #region Signature pad handlers

        private void buttonAddSignature_Click(object sender, EventArgs e)
        {
            // The pad image goes with this message; SetSendingOptions stores it as the last
            // signature.
            _addSignaturePad = true;
        }

        private void buttonSaveSignature_Click(object sender, EventArgs e)
        {
            try
            {
                // Saved as the default signature that later dialogs preselect.
                if (_signaturePadImage != null)
                {
                    SignaturePad.SaveSignaturePadImage(_signaturePadImage, true);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void buttonClearSignature_Click(object sender, EventArgs e)
        {
            MakeBlankSignaturePadImage();
            // The next press starts again from a blank image, and nothing is attached unless the
            // pad is signed again.
            _signatureStarted = false;
            _addSignaturePad = false;
        }

        private void buttonExpand_Click(object sender, EventArgs e)
        {
            try
            {
                ExpandedSignaturePadForm expanded = new ExpandedSignaturePadForm();
                DialogResult result = expanded.ShowDialog(this);
                // The dialog result is read before disposal, since forms shown with ShowDialog are
                // not disposed when they close.
                expanded.Dispose();

                // The enlarged pad saves the default signature on OK; it is shown here and goes
                // with the message.
                if (result == DialogResult.OK)
                {
                    Bitmap bitmap = SignaturePad.GetSignaturePadImage(true);
                    if (bitmap != null)
                    {
                        // White pixels become transparent, so the signature shows without a white
                        // box on the pad.
                        bitmap.MakeTransparent(Color.White);
                        pictureBoxSignaturePad.Image = bitmap;
                        _signaturePadImage = bitmap;
                        _signatureStarted = true;
                        _addSignaturePad = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void pictureBoxSignaturePad_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The first press starts on a blank image, so strokes never land on a loaded
                // signature.
                if (!_signatureStarted)
                {
                    _signaturePadImage = Resources.SignatureBlank;
                    _signatureStarted = true;
                }
                _signaturePadMouseDown = true;
                // Seeding the last point at the press makes the first segment start where the
                // button went down.
                _signaturePadLastX = e.X;
                _signaturePadLastY = e.Y;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void pictureBoxSignaturePad_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (_signaturePadMouseDown)
                {
                    if (_signaturePadImage == null)
                    {
                        // A new Bitmap starts fully transparent, so strokes land on a clear
                        // background the size of the pad.
                        _signaturePadImage = new Bitmap(pictureBoxSignaturePad.Width, pictureBoxSignaturePad.Height);
                    }
                    // Graphics and Pen hold GDI resources and are released after every segment.
                    using (Graphics graphics = Graphics.FromImage(_signaturePadImage))
                    using (Pen pen = new Pen(Color.Black, 2))
                    {
                        graphics.SmoothingMode = SmoothingMode.HighQuality;
                        graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        // Joining the last point to the current one leaves no gaps when the mouse
                        // moves quickly between events.
                        graphics.DrawLine(pen, _signaturePadLastX, _signaturePadLastY, e.X, e.Y);
                    }
                    // Reassigning the image makes the box show the new stroke.
                    pictureBoxSignaturePad.Image = _signaturePadImage;
                    _signaturePadLastX = e.X;
                    _signaturePadLastY = e.Y;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void pictureBoxSignaturePad_MouseUp(object sender, MouseEventArgs e)
        {
            // After release, moves draw nothing until the next press.
            _signaturePadMouseDown = false;
        }

        #endregion
    }
}
