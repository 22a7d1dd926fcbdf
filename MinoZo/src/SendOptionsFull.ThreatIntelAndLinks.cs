/*
 * Sets the status images on the send-options form's threat-intelligence panel and handles most of
 * that form's clicks and checkbox changes. Each Init method maps either a
 * ThreatIntelligenceResponse's outlookButtonColor or local settings to one of three images
 * (enabled, partially enabled, disabled), and falls back to the disabled image when data is
 * missing or an exception is caught. A one-shot timer handler loads language and service data,
 * then detaches and disposes the timer. The remaining handlers open portal pages through the
 * shared REST_API, upload the current mail and close the form, and keep the password box,
 * email-password checkbox and Send button in step with the encryption choice, sharing form fields
 * such as _password, _closeMessage and _showEncryptionPassword.
 */
using System;
using System.Drawing;
using System.ServiceModel.Syndication;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using System.Diagnostics.Eventing.Reader;
using Microsoft.Win32;
using Redemption;
using System.Runtime.CompilerServices;
using Outlook = Microsoft.Office.Interop.Outlook;
using System.Diagnostics.Eventing;
using static MinoZo.LargeMailTray;
using RPdfPlugInType = MinoZoOutlookAddin.RPdfPlugInType;
using Utilities = MinoZo.Utilities;
using System.Drawing.Text;
using System.Diagnostics.CodeAnalysis;
using System.Media;
using System.Net.Http.Headers;
using static MinoZo.MinoZoSignatures;

namespace MinoZo
{
    internal partial class SendOptionsFull : Form
    {
        /// <summary>
        /// With a service response, the tracker checkbox is locked and follows the response's
        /// eavesdropping color: green gives the enabled image and checked, half green gives the
        /// partial image and checked, and any other color gives disabled and unchecked. Colors are
        /// compared case-insensitively by lowering both sides.
        /// </summary>
        private void InitEavesdropping(ThreatIntelligenceResponse response)
        {
            try
            {
                if ((response != null) && (response.resultContent != null) )
				{
                    // Disabling the checkbox before the color test means the response, not the
                    // user, decides the tracker state on this path.
                    checkBoxActiveTracker.Enabled = false;
                    if (response.resultContent.eavesDroppingInfo.outlookButtonColor.ToLower() == Properties.Resources.GreenAttributeName.ToLower())
                    {
                        pictureBoxEavesdropping.Image = Properties.Resources.ThreatIntelligenceEnabled;
                        checkBoxActiveTracker.Checked = true;
                    }
                    else if (response.resultContent.eavesDroppingInfo.outlookButtonColor.ToLower() == Properties.Resources.HalfGreenAttributeName.ToLower())
                    {
                        pictureBoxEavesdropping.Image = Properties.Resources.ThreatIntelligencePartiallyEnabled;
                        checkBoxActiveTracker.Checked = true;
                    }
                    else
                    {
                        pictureBoxEavesdropping.Image = Properties.Resources.ThreatIntelligenceDisabled;
                        checkBoxActiveTracker.Checked = false;
                    }
                }
                else
                {
                    checkBoxActiveTracker.Checked = (MinoZoSettingsProvider.ActiveTrackingPreselected) && (MinoZoSettingsProvider.ActiveTrackingEnabled);
                    Logger.LogInfo(eLogLevel.Info, "ActiveTrackingPreselected = " + MinoZoSettingsProvider.ActiveTrackingPreselected.ToString() +  "   ActiveTrackingEnabled = " + MinoZoSettingsProvider.ActiveTrackingEnabled.ToString());
                    checkBoxActiveTracker.Enabled = MinoZoSettingsProvider.ActiveTrackingEnabled;
                    // The image is derived from the checkbox just computed, so this path never
                    // shows the partial image.
                    if (checkBoxActiveTracker.Checked)
                    {
                        pictureBoxEavesdropping.Image = Properties.Resources.ThreatIntelligenceEnabled;
                    }
                    else
                    {
                        pictureBoxEavesdropping.Image = Properties.Resources.ThreatIntelligenceDisabled;
                    }

                }
            }
            catch(Exception ex)
            {
                // Only the image is reset here; the checkbox keeps whatever Enabled or Checked
                // value was set before the exception.
                Logger.LogException(ex, ex.Message);
                pictureBoxEavesdropping.Image = Properties.Resources.ThreatIntelligenceDisabled;
            }
        }
        /// <summary>
        /// The auto-lock image can be enabled or partial only when the response reports
        /// eavesdropping enabled and carries aiAutoLockInfo; its own color then picks the image.
        /// Every other path shows disabled, and unlike InitEavesdropping no checkbox is touched.
        /// </summary>
        private void InitAIAutoLock(ThreatIntelligenceResponse response)
        {
            try
            {
                if ((response != null) && (response.resultContent != null))
                {
                    if (response.resultContent.eavesDroppingInfo.eavesDroppingEnabled)
                    {
                        if (response.resultContent.aiAutoLockInfo != null)
                        {
                            if (response.resultContent.aiAutoLockInfo.outlookButtonColor.ToLower() == Properties.Resources.GreenAttributeName.ToLower())
                            {
                                pictureBoxAIAutoLock.Image = Properties.Resources.ThreatIntelligenceEnabled;
                            }
                            else if (response.resultContent.aiAutoLockInfo.outlookButtonColor.ToLower() == Properties.Resources.HalfGreenAttributeName.ToLower())
                            {
                                pictureBoxAIAutoLock.Image = Properties.Resources.ThreatIntelligencePartiallyEnabled;
                            }
                            else
                            {
                                pictureBoxAIAutoLock.Image = Properties.Resources.ThreatIntelligenceDisabled;
                            }
                        }
                        else
                        {
                            pictureBoxAIAutoLock.Image = Properties.Resources.ThreatIntelligenceDisabled;
                        }
                    }
                    else
                    {
                        pictureBoxAIAutoLock.Image = Properties.Resources.ThreatIntelligenceDisabled;
                    }
                }
                else
                {
                    pictureBoxAIAutoLock.Image = Properties.Resources.ThreatIntelligenceDisabled;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                pictureBoxAIAutoLock.Image = Properties.Resources.ThreatIntelligenceDisabled;
            }
        }
        /// <summary>
        /// Uses local settings only, not the service response. DataShieldEnabled off gives
        /// disabled; on with all five RightRecipient flags gives enabled; on with any flag off
        /// gives partial, e.g. four of five true shows the partial image.
        /// </summary>
        private void InitLookalikeDomain()
        {
            try
            {
                if(MinoZoSettingsProvider.DataShieldEnabled)
                {
                    if( (MinoZoSettingsProvider.RightRecipientEncrypt)  && (MinoZoSettingsProvider.RightRecipientESign) &&
                        (MinoZoSettingsProvider.RightRecipientTrack) && (MinoZoSettingsProvider.RightRecipientUnmarked) &&
                        (MinoZoSettingsProvider.RightRecipientFileShare) )
                    {
                        pictureBoxLookalikeDomain.Image = Properties.Resources.ThreatIntelligenceEnabled;
                    }
                    else
                    {
                        pictureBoxLookalikeDomain.Image = Properties.Resources.ThreatIntelligencePartiallyEnabled;
                    }
                }
                else
                {
                    pictureBoxLookalikeDomain.Image = Properties.Resources.ThreatIntelligenceDisabled;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                pictureBoxLookalikeDomain.Image = Properties.Resources.ThreatIntelligenceDisabled;
            }
        }
        /// <summary>
        /// Drives pictureBoxReplyHijack from the AntiWhalingPhishingAlert setting alone: true shows
        /// the enabled image, false the disabled one, so this picture never shows the partial
        /// state.
        /// </summary>
        private void InitAntiWhaling()
        {
            try
            {
                if(MinoZoSettingsProvider.AntiWhalingPhishingAlert)
                {
                    if (MinoZoSettingsProvider.AntiWhalingPhishingAlert)
                    {
                        pictureBoxReplyHijack.Image = Properties.Resources.ThreatIntelligenceEnabled;
                    }
                    else
                    {
                        pictureBoxReplyHijack.Image = Properties.Resources.ThreatIntelligenceDisabled;
                    }
                }
                else
                {
                    pictureBoxReplyHijack.Image = Properties.Resources.ThreatIntelligenceDisabled;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                pictureBoxReplyHijack.Image = Properties.Resources.ThreatIntelligenceDisabled;
            }
        }
        /// <summary>
        /// The all-four test must come before the any-of-four test, or all-true would fall into the
        /// partial branch. Example: only ESign and Track enabled fails the first test, passes the
        /// second and shows the partial image; none enabled shows disabled.
        /// </summary>
        private void InitAIRecommends()
        {
            try
            {
                if (     MinoZoSettingsProvider.RecommendsESignEnabled && MinoZoSettingsProvider.RecommendsEncryptEnabled &&
                         MinoZoSettingsProvider.RecommendsSideNoteEnabled && MinoZoSettingsProvider.RecommendsTrackEnabled)
                {
                    pictureBoxAIRecommends.Image = Properties.Resources.ThreatIntelligenceEnabled;
                }
                else if (MinoZoSettingsProvider.RecommendsESignEnabled || MinoZoSettingsProvider.RecommendsEncryptEnabled ||
                        MinoZoSettingsProvider.RecommendsSideNoteEnabled || MinoZoSettingsProvider.RecommendsTrackEnabled)
                {
                    pictureBoxAIRecommends.Image = Properties.Resources.ThreatIntelligencePartiallyEnabled;
                }
                else
                {
                    pictureBoxAIRecommends.Image = Properties.Resources.ThreatIntelligenceDisabled;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                pictureBoxAIRecommends.Image = Properties.Resources.ThreatIntelligenceDisabled;
            }
        }
        /// <summary>
        /// A null redactMaskData is treated like a missing response and shows disabled.
        /// </summary>
        private void InitRedactMaskData(ThreatIntelligenceResponse response)
        {
            try
            {
                if ((response != null) && (response.resultContent != null) && (response.resultContent.redactMaskData != null))
                {
                    // redactEnabled false wins over the color, so a green color with redactEnabled
                    // false still shows the disabled image.
                    if (!response.resultContent.redactMaskData.redactEnabled)
                    {
                        pictureBoxRedactMaskData.Image = Properties.Resources.ThreatIntelligenceDisabled;
                    }
                    else if (response.resultContent.redactMaskData.outlookButtonColor.ToLower() == Properties.Resources.GreenAttributeName.ToLower())
                    {
                        pictureBoxRedactMaskData.Image = Properties.Resources.ThreatIntelligenceEnabled;
                    }
                    else if (response.resultContent.redactMaskData.outlookButtonColor.ToLower() == Properties.Resources.HalfGreenAttributeName.ToLower())
                    {
                        pictureBoxRedactMaskData.Image = Properties.Resources.ThreatIntelligencePartiallyEnabled;
                    }
                    else
                    {
                        pictureBoxRedactMaskData.Image = Properties.Resources.ThreatIntelligenceDisabled;
                    }
                }
                else
                {
                    pictureBoxRedactMaskData.Image = Properties.Resources.ThreatIntelligenceDisabled;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                pictureBoxRedactMaskData.Image = Properties.Resources.ThreatIntelligenceDisabled;
            }
        }

        /// <summary>
        /// Runs once: the timer is stopped first so it cannot fire again while language and
        /// threat-intelligence loading run, then it is detached and disposed.
        /// </summary>
        private void _timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                _timer.Stop();
                InitLanguage();
                // If InitLanguage or this call throws, the outer catch logs it and the timer stays
                // stopped but is not detached or disposed.
                InitThreatIntelligenceFromService();
                try
                {
                    // A fresh delegate can be removed because delegate equality compares target
                    // and method, not instance.
                    _timer.Elapsed -= new System.Timers.ElapsedEventHandler(_timer_Elapsed);
                    _timer.Dispose();
                    _timer = null;
                }
                catch(Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                }
            }
            catch(Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }
        /// <summary>
        /// InitImages runs only once the form has first been displayed; failures are logged and the
        /// form stays open.
        /// </summary>
        private void SendOptionsFull_Shown(object sender, EventArgs e)
        {
            try
            {
                InitImages();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }
        private void PictureBoxWhalingIcon_Click(object sender, EventArgs e)
        {
            try
            {
                // Flips the anti-whaling setting and persists it at once with Save.
                MinoZoSettingsProvider.AntiWhalingPhishingAlert = (!MinoZoSettingsProvider.AntiWhalingPhishingAlert);
                MinoZoSettingsProvider.Save();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// On failure UserPortalAutoLogin returns false and ess carries the message, which is only
        /// logged at Error level.
        /// </summary>
        private void LabelUserDashboard_Click(object sender, EventArgs e)
        {
            try
            {
                string ess = "";
                REST_API api = Connect.Globals.LargeMailAPI;
                bool loggedIn = api.UserPortalAutoLogin(out ess, UserPortalLogins.Dashboard);
                if (!loggedIn)
                {
                    Logger.LogInfo(eLogLevel.Error, ess);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }
        /// <summary>
        /// Same flow as the dashboard link, but asks UserPortalLogins.Account.
        /// </summary>
        private void labelAccountWebsite_Click(object sender, EventArgs e)
        {
            try
            {
                string ess = "";
                REST_API api = Connect.Globals.LargeMailAPI;
                bool loggedIn = api.UserPortalAutoLogin(out ess, UserPortalLogins.Account);
                if (!loggedIn)
                {
                    Logger.LogInfo(eLogLevel.Error, ess);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Uploads the current mail with the chosen access control and, on success, opens the
        /// returned URL and closes the form. bContinue starts true so the upload proceeds when no
        /// unsupported features are reported.
        /// </summary>
        private void labelSendToRDocs_Click(object sender, EventArgs e)
        {
            bool bContinue = true;
            try
            {
                // Size gate: a body over 1024 characters or a subject over 100 blocks the upload,
                // e.g. a 101-character subject shows the too-long dialog and returns with the form
                // still open.
                if ((_originalMail.Body.Length > 1024) || (_originalMail.Subject.Length > 100))
                {
                    bContinue = false;
                    RSignFileTypes rDocsFileTypes = new RSignFileTypes(Properties.Resources.attention_icon, Properties.Resources.RDocsTooLong, Properties.Resources.RDocs, 
                            Properties.Resources.RDocs_Logo_150X150);
                    rDocsFileTypes.ShowDialog(this);
                    return;
                }
                string ess = "";
                // When unsupported options are selected, ess holds the warning text; OK continues
                // and any other answer stops the upload.
                if (HasRDocsUnsupportedFeaturesSelected(out ess))
                {

                    DialogResult dr = MessageBox.Show(this, ess, Properties.Resources.RDocs, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (dr == DialogResult.OK)
                    {
                        bContinue = true;
                    }
                    else
                    {
                        bContinue = false;
                    }
                }
                if (bContinue)
                { 
                    // TrackViews is the default when none of the three radio buttons is checked.
                    RDocsAccessControl dac = RDocsAccessControl.TrackViews;
                    if (radioButtonTrackViews.Checked)
                    {
                        dac = RDocsAccessControl.TrackViews;
                    }
                    else if (radioButtonTrackReaders.Checked)
                    {
                        dac = RDocsAccessControl.TrackReaders;
                    }
                    else if (radioButtonLimitReaders.Checked)
                    {
                        dac = RDocsAccessControl.LimitReaders;
                    }

                    // The progress window is modeless; UploadRDocsFiles has filled its out values
                    // by the time it returns, and the window is closed straight after.
                    RDocsUploading rDocsUploading = new RDocsUploading(Properties.Resources.RDocs, Properties.Resources.UploadingToRDocs);
                    rDocsUploading.Show(this);
                    rDocsUploading.BringToFront();
                    string essDummy = "";
                    string essUrl = "";
                    REST_API api = Connect.Globals.LargeMailAPI;
                    api.UploadRDocsFiles(dac, _originalMail, _RDocsContentProtectionDays, out essDummy, out essUrl);
                    rDocsUploading.Close();
                    rDocsUploading = null;
                    // Success is judged only by a non-empty essUrl; the essDummy output is not
                    // read on this path.
                    if (!String.IsNullOrEmpty(essUrl))
                    {
                        if (MinoZoSettingsProvider.ShowSendToRDocsWarning)
                        {
                            essDummy = MinoZo.Properties.Resources.SendToRDocsOK;
                            SendToRSign stRSign = new SendToRSign(MinoZo.Properties.Resources.OK32, essDummy, MinoZo.Properties.Resources.RDocs,
                                            MinoZo.Properties.Resources.RDocs_Logo_150X150, false);
                            DialogResult dr = stRSign.ShowDialog(this);
                            if (dr == DialogResult.OK)
                            {
                                stRSign.Close();
                                RSignFileTypes rDocsFileTypes = new RSignFileTypes(MinoZo.Properties.Resources.OK32, MinoZo.Properties.Resources.RDocsSuccess, MinoZo.Properties.Resources.RDocs,
                                            MinoZo.Properties.Resources.RDocs_Logo_150X150);
                                dr = rDocsFileTypes.ShowDialog(this);
                                // Soft delete through the Redemption delete flag runs before the
                                // browser opens; _closeMessage is set true only on the two paths
                                // that delete the mail.
                                _originalMail.Delete(redDeleteFlags.dfSoftDelete);
                                _password = "";
                                _closeMessage = true;
                                Utilities.StartBrowser(essUrl);
                                this.DialogResult = DialogResult.Cancel;
                                this.Close();
                            }
                            else
                            {
                                // Declining the confirmation closes the form without deleting the
                                // mail, even though the upload already returned a URL.
                                _password = "";
                                _closeMessage = false;
                                this.DialogResult = DialogResult.Cancel;
                                this.Close();
                            }
                        }
                        else
                        {
                            _originalMail.Delete(redDeleteFlags.dfSoftDelete);
                            _password = "";
                            _closeMessage = true;
                            Utilities.StartBrowser(essUrl);
                            this.DialogResult = DialogResult.Cancel;
                            this.Close();
                        }
                    }
                    else
                    {
                        // An empty URL still closes the form, with _closeMessage false.
                        _closeMessage = false;
                        this.DialogResult = DialogResult.Cancel;
                        this.Close();
                    }
                }
                else
                {
                    // Cancelling the unsupported-features warning also closes the form rather than
                    // returning to it.
                    _closeMessage = false;
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }
        /// <summary>
        /// Toggles the expiration label and the three access-control radio buttons as one group,
        /// then applies the matching settings routine.
        /// </summary>
        private void CheckBoxControlWithRDocs_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (checkBoxControlWithRDocs.Checked)
                {
                    labelRDocsExpiration.Enabled = true;
                    radioButtonTrackViews.Enabled = true;
                    radioButtonTrackReaders.Enabled = true;
                    radioButtonLimitReaders.Enabled = true;
                    RDocsEnabledSettings();
                    // _RDocsFileShare follows the checkbox only when the RDocsSendByFileShare
                    // setting is on; otherwise it keeps its current value.
                    if (MinoZoSettingsProvider.RDocsSendByFileShare)
                        _RDocsFileShare = true;
                }
                else
                {
                    labelRDocsExpiration.Enabled = false;
                    radioButtonTrackViews.Enabled = false;
                    radioButtonTrackReaders.Enabled = false;
                    radioButtonLimitReaders.Enabled = false;
                    RDocsDisabledSettings();
                    if (MinoZoSettingsProvider.RDocsSendByFileShare)
                        _RDocsFileShare = false;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }
        /// <summary>
        /// Each of these four link handlers passes one fixed resource address to
        /// Utilities.StartBrowser and, unlike the other handlers here, has no try/catch.
        /// </summary>
        private void labelRSignWebsite_Click(object sender, EventArgs e)
        {
            Utilities.StartBrowser(Properties.Resources.RSignWebSiteLink);
        }

        private void labelLanmeLioWebsite_Click(object sender, EventArgs e)
        {
            Utilities.StartBrowser(Properties.Resources.LanmeLioWebSiteLink);
        }

        private void labelRDocsWebsite_Click(object sender, EventArgs e)
        {
            Utilities.StartBrowser(Properties.Resources.RDocsWebSiteLink);
        }

        private void labelHelpCenterWebsite_Click(object sender, EventArgs e)
        {
            Utilities.StartBrowser(Properties.Resources.HelpCenterWebsiteLink);
        }

        private void buttonLanguage_Click(object sender, EventArgs e)
        {
            try
            {
                // LanguageSetter is shown modally, so the reload below starts only after it
                // closes.
                LanguageSetter languageSetter = new LanguageSetter();
                languageSetter.ShowDialog(this);
                // This runs whatever the language dialog returns. Handlers are removed before
                // InitForm builds the form again.
                InitLanguage();
                RemoveEventHandlers();
                InitForm();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }
        /// <summary>
        /// Opens the expiration dialog seeded with the current mode and day count; only an OK
        /// result copies the new values back, which later feed UploadRDocsFiles.
        /// </summary>
        private void labelRDocsExpiration_Click(object sender, EventArgs e)
        {
            try
            {
                RDocsContentProtection rDocsContentProtection = new RDocsContentProtection(_RDocsByDays, _RDocsContentProtectionDays);
                DialogResult dr = rDocsContentProtection.ShowDialog(this);
                if(dr == DialogResult.OK)
                {
                    _RDocsContentProtectionDays = rDocsContentProtection.ExpirationDays;
                    _RDocsByDays = rDocsContentProtection.ExpirationByDays;
                    rDocsContentProtection.Close();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }
        /// <summary>
        /// Each click flips the visibility flag. PasswordChar '\0' shows plain text, and the bullet
        /// masks it.
        /// </summary>
        private void PictureBoxEncryptionEye_Click(object sender, EventArgs e)
        {
            try
            {
                _showEncryptionPassword = !_showEncryptionPassword;
                if (_showEncryptionPassword)
                {
                    pictureBoxEncryptionEye.Image = Properties.Resources.password_eye_icon_8;
                    textBoxPassword.PasswordChar = '\0';
                }
                else
                {
                    // The placeholder text is never masked: hiding it is refused and the flag is
                    // forced back to true, so the next click is again a hide attempt. The
                    // comparison ignores case under the current culture.
                    if (textBoxPassword.Text.Equals(MinoZo.Properties.Resources.RandomPasswordEdit, (StringComparison.CurrentCultureIgnoreCase)))
                    {
                        pictureBoxEncryptionEye.Image = Properties.Resources.password_eye_icon_8;
                        textBoxPassword.PasswordChar = '\0';
                        _showEncryptionPassword = true;
                    }
                    else
                    {
                        textBoxPassword.PasswordChar = '•';
                        pictureBoxEncryptionEye.Image = Properties.Resources.password_eye_icon_8___Strikethrough;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }
        /// <summary>
        /// A non-empty ess counts as failure and the returned URI is ignored; otherwise the upgrade
        /// page opens and the cancel button's handler runs with null sender and arguments.
        /// </summary>
        private void linkLabelUpgrade_Click(object sender, EventArgs e)
        {
            try
            {
                REST_API api = Connect.Globals.LargeMailAPI;

                string ess = "";
                string uri = api.GetUpgradeURI(out ess);
                if (!String.IsNullOrEmpty(ess))
                {
                    MessageBox.Show(ess, Properties.Resources.AddinName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    Utilities.StartBrowser(uri);
                    buttonCancel_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                // Exceptions are shown to the user as well as logged, unlike most handlers in this
                // form.
                MessageBox.Show(ex.Message, Properties.Resources.AddinName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Lists the large-mail attachments and files in one message box, and shows nothing when
        /// both lists are empty.
        /// </summary>
        private void labelLargeMailFilesAdded_Click(object sender, EventArgs e)
        {
            int iCount = 0;
            try
            {
                if( (_largeMailAttachents.Count > 0) || (_largeMailFiles.Count > 0))
                {
                    StringBuilder stringBuilder = new StringBuilder();
                    stringBuilder.AppendLine(Properties.Resources.LargeMailAttachmentsListHeader);
                    stringBuilder.AppendLine();
                    if (_largeMailAttachents.Count > 0)
                    {
                        foreach (string file in _largeMailAttachents)
                        {
                            // An attachment is left out when any embedded attachment name contains
                            // it, ignoring case; e.g. logo.png is skipped if image001_logo.png is
                            // embedded.
                            bool bFound = _embeddedAttachments.Any(s => s.ToLower().Contains(file.ToLower())); 
                            if (!bFound)
                            {
                                stringBuilder.AppendLine(file);
                                ++iCount;
                            }
                        }
                    }
                    if (_largeMailFiles.Count > 0)
                    {
                        foreach (string file in _largeMailFiles)
                        {
                            stringBuilder.AppendLine(file);
                            ++iCount;
                        }
                    }
                    // iCount counts listed names only, so when every attachment is embedded and
                    // there are no extra files the NoFilesAdded line is added under the header.
                    if (iCount == 0)
                    {
                        stringBuilder.AppendLine(Properties.Resources.NoFilesAdded);
                    }
                    MessageBox.Show(this, stringBuilder.ToString(), Properties.Resources.MinoZoONE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Chooses the password source for encryption in a fixed order: the system-generated
        /// default, then a stored global password, then a new random one.
        /// </summary>
        private void EncryptRadioButtonChanged()
        {
            try
            {
                SetOptionsEncrypted();
                textBoxPassword.Enabled = true;
                checkBoxEmailPassword.Enabled = true;
                // This branch sets the placeholder and checks email-password but leaves _password
                // and _useSystemGeneratedPassword as they already were.
                if(MinoZoSettingsProvider.SystemGeneratedPasswordDefault)
                {
                    checkBoxEmailPassword.Checked = true;
                    textBoxPassword.Text = MinoZo.Properties.Resources.RandomPasswordEdit;
                }
                else if(!String.IsNullOrEmpty(Connect.Globals.Password))
                {
                    _useSystemGeneratedPassword = false;
                    textBoxPassword.Text = Connect.Globals.Password;
                    _password = Connect.Globals.Password;
                    checkBoxEmailPassword.Checked = MinoZoSettingsProvider.AutoPasswordDefault;
                }
                else
                {
                    // The random password is kept only in _password; the box shows the
                    // placeholder, so the real value is never displayed.
                    _useSystemGeneratedPassword = true;
                    _password = Utilities.GetRandomPassword();
                    textBoxPassword.Text = MinoZo.Properties.Resources.RandomPasswordEdit;
                    checkBoxEmailPassword.Checked = true;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }
        /// <summary>
        /// With encryption on, Send is enabled only when ValidateEncryptionPassword accepts the box
        /// text, which may be the placeholder, and messages are not used up.
        /// </summary>
        private void radioButtonEncryptCustom_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if(checkBoxEncrypt.Checked)
                {
                    EncryptRadioButtonChanged();
                    buttonSend.Enabled = ((Utilities.ValidateEncryptionPassword(textBoxPassword.Text)) && (!_outOfMessages));
                }
                else
                {
                    // Turning encryption off resets the box to the placeholder, clears _password,
                    // unmasks the text and unchecks email-password, so Send depends only on
                    // _outOfMessages.
                    textBoxPassword.Enabled = false;
                    textBoxPassword.Text = MinoZo.Properties.Resources.RandomPasswordEdit;
                    _password = "";
                    ShowPasswordNotObfuscated();
                    checkBoxEmailPassword.Enabled = false;
                    checkBoxEmailPassword.Checked = false;
                    buttonSend.Enabled = (!_outOfMessages);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }
        /// <summary>
        /// Sets icon, PasswordChar and flag together so the visible state matches
        /// _showEncryptionPassword and the next eye click will try to mask.
        /// </summary>
        private void ShowPasswordNotObfuscated()
        {
            try
            {
                pictureBoxEncryptionEye.Image = Properties.Resources.password_eye_icon_8;
                textBoxPassword.PasswordChar = '\0';
                _showEncryptionPassword = true;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }
        /// <summary>
        /// Same body as the custom handler, so both radio buttons recompute the password and the
        /// Send button in exactly the same way.
        /// </summary>
        private void radioButtonEncryptAutomatic_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (checkBoxEncrypt.Checked)
                {
                    EncryptRadioButtonChanged();
                    buttonSend.Enabled = ((Utilities.ValidateEncryptionPassword(textBoxPassword.Text)) && (!_outOfMessages));
                }
                else
                {
                    textBoxPassword.Enabled = false;
                    textBoxPassword.Text = MinoZo.Properties.Resources.RandomPasswordEdit;
                    _password = "";
                    ShowPasswordNotObfuscated();
                    checkBoxEmailPassword.Enabled = false;
                    checkBoxEmailPassword.Checked = false;
                    buttonSend.Enabled = (!_outOfMessages);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }
    }
}
