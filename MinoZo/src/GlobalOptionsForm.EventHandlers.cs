/*
 * Wires the options form's controls to handlers and holds those handlers, which mostly mark the
 * form as having unsaved edits and switch dependent controls on or off. InitEventHandlers attaches
 * everything; most change events fall through to EnableApplyButton, which only enables
 * buttonApply, while others also toggle related inputs or act at once on MinoZoSettingsProvider,
 * as the snooze reset buttons do. Clicking Apply takes the handlers off, saves, reloads settings
 * into the controls and reattaches, so loading values does not itself count as an edit. A few
 * buttons leave the form, logging into a web portal or opening a browser. InitToolTips sets hover
 * help on a handful of controls.
 */
using System;
using System.Windows.Forms;
using MinoZo.Properties;

namespace MinoZo
{
	/// <summary>
	/// Summary description for GlobalOptionsForm.
	/// </summary>
	internal partial class GlobalOptionsForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Subscribes with +=, so each call adds one more subscription per control;
		/// buttonApply_Click calls it again only after RemoveEventHandlers, and repeating it
		/// without that step would make every handler run an extra time per event.
		/// </summary>
		private void InitEventHandlers()
		{
			// Clicking buttonChangeServiceLanguage opens the account portal through the same
			// handler, ButtonUserAccount.
			buttonChangeServiceLanguage.Click += ButtonUserAccount; 

			buttonPlayTutorial.Click += ButtonPlayTutorial_Click;
			buttonLogIntoRDocs.Click += ButtonLogIntoRDocs_Click;
			radioButtonExpirationByDays.CheckedChanged += RadioButtonExpirationByDays_CheckedChanged;
			radioButtonExpirationByDate.CheckedChanged += RadioButtonExpirationByDate_CheckedChanged;
			radioButtonLimitReaders.CheckedChanged += RadioButtonLimitReaders_CheckedChanged;
			radioButtonTrackReaders.CheckedChanged += RadioButtonTrackReaders_CheckedChanged;
			radioButtonTrackViews.CheckedChanged += RadioButtonTrackViews_CheckedChanged;
			comboBoxDays.SelectedIndexChanged += ComboBoxDays_SelectedIndexChanged;
			checkBoxSendRDocsByFileShareDefault.CheckedChanged += CheckBoxSendRDocsByFileShareDefaultCheckedChanged;
			checkBoxEnableActiveTracker.CheckedChanged += CheckBoxEnableActiveTracker_CheckedChanged;
			// Checkboxes and combo boxes whose only effect is an edit flag go straight to the
			// two-argument EnableApplyButton, which only sets buttonApply.Enabled.
			checkBoxPreselectActiveTracker.CheckedChanged += EnableApplyButton;
			checkBoxGreen.CheckedChanged += EnableApplyButton;
			checkBoxYellow.CheckedChanged += EnableApplyButton;
			checkBoxRed.CheckedChanged += EnableApplyButton;
			checkBoxRiskLevelGreen.CheckedChanged += EnableApplyButton;
			checkBoxRiskLevelYellow.CheckedChanged += EnableApplyButton;
			checkBoxRiskLevelRed.CheckedChanged += EnableApplyButton;
			comboBoxNotificationOption.SelectedIndexChanged += ComboBoxNotificationOption_SelectedIndexChanged;
			comboBoxSecurityThrottle.SelectedIndexChanged += ComboBoxSecurityThrottle_SelectedIndexChanged;
			buttonResetTrackSnooze.Click += ButtonResetTrackSnooze_Click;
			buttonResetEncryptSnooze.Click += ButtonResetEncryptSnooze_Click;
			buttonResetESignSnooze.Click += ButtonResetESignSnooze_Click;
			buttonResetSideNoteSnooze.Click += ButtonResetSideNoteSnooze_Click;
			checkBoxSavePassword.CheckedChanged += CheckBoxSavePassword_CheckedChanged;
			checkBoxUseActivitiesFolder.CheckedChanged += CheckBoxUseActivitiesFolder_CheckedChanged;
			pictureBoxEncryptionEye.Click += PictureBoxEncryptionEye_Click;

			buttonApply.Click += buttonApply_Click;

			checkBoxAcknowledgement.CheckedChanged += EnableApplyButton;
			// All five advanced radio buttons share one handler; switching between two of them
			// raises CheckedChanged on both, so InitDisplaySendRegisteredButton runs twice per
			// click.
			radioButtonAdvancedMarked.CheckedChanged += RadioButtonsAdvanced_CheckedChanged;
			radioButtonAdvancedUnmarked.CheckedChanged += RadioButtonsAdvanced_CheckedChanged;
			radioButtonAdvancedEncrypt.CheckedChanged += RadioButtonsAdvanced_CheckedChanged;
			radioButtonAdvancedESign.CheckedChanged += RadioButtonsAdvanced_CheckedChanged;
			radioButtonAdvancedActiveTrackerUnmarked.CheckedChanged += RadioButtonsAdvanced_CheckedChanged;
			checkBoxDisplaySendRegisteredButton.CheckedChanged += CheckBoxDisplaySendRegisteredButton_CheckedChanged;
			checkBoxAdvancedProcessInbox.CheckedChanged += AdvancedInboxProcessingChanged;
			comboBoxInkEnable.SelectedValueChanged += comboBoxInkEnableSelectedValueChanged;
			comboBoxEncryptInk.SelectedValueChanged += InkChanged;
			comboBoxInkNumberViews.SelectedValueChanged += InkChanged;
			comboBoxInkViewTime.SelectedValueChanged += InkChanged;
			numericUpDownLookalikeTimeout.ValueChanged += LookalikeTimeoutValueChanged;
			comboBoxDataShieldListRefresh.SelectedValueChanged += ComboBoxDataShieldListRefresh_SelectedValueChanged;
			buttonClearVerifiedRecips.Click += buttonClearVerifiedRecips_Click;
			buttonViewVerifiedRecips.Click += buttonViewVerifiedRecips_Click;
			checkBoxEncrypted.CheckedChanged += EnableApplyButton;
			checkBoxRegisteredMarked.CheckedChanged += EnableApplyButton;
			checkBoxRegisteredUnmarked.CheckedChanged += EnableApplyButton;
			checkBoxESign.CheckedChanged += EnableApplyButton;
			checkBoxFileShare.CheckedChanged += EnableApplyButton;
			buttonAddRRSafeSender.Click += buttonAddRRSafeSender_Click;
			buttonRemoveRRSafeSender.Click += buttonRemoveRRSafeSender_Click;
			textBoxRRSafeSender.TextChanged += textBoxRRSafeSender_TextChanged;
			listViewRRSafeSenders.ItemSelectionChanged += listViewRRSafeSenders_ItemSelectionChanged;
			buttonSynch.Click += buttonSynch_Click; 

			// The safe sender file browse button gets a click handler only when
			// MinoZoSettingsProvider.SafeSendersFileLocationEdit is true at wiring time; otherwise
			// clicking it does nothing.
			if (MinoZoSettingsProvider.SafeSendersFileLocationEdit)
			{
				buttonBrowseSafeSenderFile.Click += buttonBrowseSafeSenderFile_Click;
			}
			buttonAddSafeSender.Click += buttonAddSafeSender_Click;
			buttonRemoveSafeSender.Click += buttonRemoveSafeSender_Click;
			listBoxSafeSenders.SelectedIndexChanged += listBoxSafeSenders_SelectedIndexChanged;
			textBoxAddSafeSender.TextChanged += textBoxAddSafeSender_TextChanged;
			buttonAddLanmeLioDomain.Click += buttonAddLanmeLioDomain_Click;
			buttonRemoveLanmeLioDomain.Click += buttonRemoveLanmeLioDomain_Click;
			textBoxAddLanmeLioDomain.TextChanged += textBoxAddLanmeLioDomain_TextChanged;
			listViewLanmeLioDomain.ItemSelectionChanged += listViewLanmeLioDomain_ItemSelectionChanged;
			checkBoxEnableRecommendsTrack.CheckedChanged += recommendsTrackChanged;
			checkBoxEnableRecommendsEncrypt.CheckedChanged += recommendsEncryptChanged;
			checkBoxLanmeLioRecommendsESign.CheckedChanged += recommendsESignChanged;
			checkBoxSideNote.CheckedChanged += recommendsSideNoteChanged;
			comboBoxLanmeLioRecommendsDefault.SelectedIndexChanged += EnableApplyButton;
			comboBoxRecommendsDomain.SelectedIndexChanged += EnableApplyButton;

			buttonAdvancedClear.Click += buttonAdvancedClear_Click;

			buttonCancel.Click += buttonCancel_Click;
			buttonHelp.Click += buttonHelp_Click;
			buttonOK.Click += buttonOK_Click;
			buttonRestoreDefaults.Click += buttonRestoreDefaults_Click;
			buttonSupportRequest.Click += buttonSupportRequest_Click;
			buttonAddClientCode.Click += buttonAddClientCode_Click;
			buttonRemoveClientCode.Click += buttonRemoveClientCode_Click;
			buttonBrowseForClientCodes.Click += buttonBrowseForClientCodes_Click;
			textBoxAddClientCode.TextChanged += textBoxAddClientCode_TextChanged;
			listBoxClientCodes.SelectedIndexChanged += listBoxClientCodes_SelectedIndexChanged;
			checkBoxEnableESignOff.CheckedChanged += checkBoxEnableESignOff_CheckedChanged;
			checkBoxESignDefault.CheckedChanged += checkBoxESignDefault_CheckedChanged;
			radioButtonEmailSign.CheckedChanged += radioButtonEmailSign_CheckedChanged;
			checkBoxEmailCustomPassword.CheckedChanged += checkBoxEmailCustomPassword_CheckedChanged;
			checkBoxEncryptionDefault.CheckedChanged += checkBoxEncryptionDefault_CheckedChanged;
			checkBoxUnmarkedDefault.CheckedChanged += checkBoxUnmarkedDefault_CheckedChanged;
			checkBoxNoBanners.CheckedChanged += checkBoxNoBanners_CheckedChanged;
			checkBoxEnableRegisterReply.CheckedChanged += checkBoxEnableRegisterReply_CheckedChanged;
			checkBoxConvertOfficeAttachments.CheckedChanged += checkBoxConvertOfficeAttachments_CheckedChanged;
			checkBoxEnableCleanMetadata.CheckedChanged += checkBoxEnableCleanMetadata_CheckedChanged;
			checkBoxEnableZip.CheckedChanged += checkBoxEnableZip_CheckedChanged;
			checkBoxZipDefault.CheckedChanged += EnableApplyButton;
			checkBoxConvertPDFDefault.CheckedChanged += EnableApplyButton;
			checkBoxCleanMetadataDefault.CheckedChanged += EnableApplyButton;
			treeViewOptions.AfterSelect += treeViewOptions_AfterSelect;
			checkBoxEnableDigitalSealService.CheckedChanged += checkBoxEnableDigitalSealService_CheckedChanged;
			buttonSignatureClear.Click += buttonSignatureClear_Click;
			buttonSignatureDelete.Click += buttonSignatureDelete_Click;
			buttonSignatureSave.Click += buttonSignatureSave_Click;
			buttonExpandSignature.Click += buttonExpandSignaure_Click;
			pictureBoxSignaturePad.MouseDown += pictureBoxSignaturePad_MouseDown;
			pictureBoxSignaturePad.MouseUp += pictureBoxSignaturePad_MouseUp;
			pictureBoxSignaturePad.MouseMove += pictureBoxSignaturePad_MouseMove;
			buttonBrowseForSignature.Click += buttonBrowseForSignature_Click;
			radioButtonDrawSignature.CheckedChanged += radioButtonDrawSignature_CheckedChanged;
			radioButtonSavedSignature.CheckedChanged += radioButtonSavedSignature_CheckedChanged;
			textBoxLargeMailEmailAddress.TextChanged += textBoxLargeMailEmailAddress_TextChanged;
			textBoxLargeMailPassword.TextChanged += textBoxLargeMailPassword_TextChanged;
			textBoxDisplayName.TextChanged += textBoxDisplayName_TextChanged;
			buttonManageFiles.Click += buttonManageFiles_Click;
			buttonLoginLargeMail.Click += buttonLoginLargeMail_Click;
			buttonLogoutLargeMail.Click += buttonLogoutLargeMail_Click;
			buttonLearnMore.Click += buttonLearnMore_Click;
			buttonLargeMailRegister.Click += buttonLargeMailRegister_Click;
			buttonLanmeLioUpdatePassword.Click += buttonLanmeLioUpdatePassword_Click;
			linkLabelResendActivationLink.Click += linkLabelResendActivationLink_Click;
			buttonLanmeLioEmailAddress.Click += buttonLanmeLioEmailAddress_Click;
			checkBoxEnableLargeMail.CheckedChanged += checkBoxEnableLargeMail_CheckedChanged;
			buttonUpdateLanmeLioDisplayName.Click += buttonUpdateLanmeLioDisplayName_Click;
			checkBoxUseContractsFolder.CheckedChanged += checkBoxUseContractsFolder_CheckedChanged;
			textBoxEncryptionCustomPassword.Enter += textBoxEncryptionCustomPassword_Enter;
			textBoxEncryptionCustomPassword.Leave += textBoxEncryptionCustomPassword_Leave;
			radioButtonAutomaticEncryption.CheckedChanged += radioButtonAutomaticEncryption_CheckedChanged;
			radioButtonCustomEncryption.CheckedChanged += radioButtonCustomEncryption_CheckedChanged;
			checkBoxSideNoteEnabled.CheckedChanged += checkBoxSideNoteEnabled_CheckedChanged;
			checkBoxStoreSideNote.CheckedChanged += checkBoxStoreSideNote_CheckedChanged;
			checkBoxEnableLookalikeDomain.CheckedChanged += checkBoxEnableDataShield_CheckedChanged;
			checkBoxStandardEncryption.CheckedChanged += checkBoxStandardEncryption_CheckedChanged;
			checkBoxTags.CheckedChanged += checkBoxTags_CheckedChanged;
			checkBoxXpress.CheckedChanged += checkBoxXpress_CheckedChanged;
			checkBoxStandard.CheckedChanged += checkBoxStandard_CheckedChanged;
			checkBoxClientCodeEnable.CheckedChanged += checkBoxClientCodeEnable_CheckedChanged;
			checkBoxEnableSignaturePadOption.CheckedChanged += checkBoxEnableSignaturePadOption_CheckedChanged;
			checkBoxPhishingAlerts.CheckedChanged += checkBoxPhishingAlerts_CheckedChanged;
			checkBoxUseReceiptsFolder.CheckedChanged += checkBoxUseReceiptsFolder_CheckedChanged;
			checkBoxClientCodeSubjectLine.CheckedChanged += EnableApplyButton;
			checkBoxClientCodeRequired.CheckedChanged += EnableApplyButton;
			comboBoxLanguageSelection.SelectedIndexChanged += EnableApplyButton;
			checkBoxDigitalSealDefault.CheckedChanged += EnableApplyButton;
			checkBoxRegisterReplyDefault.CheckedChanged += EnableApplyButton;
			checkBoxLargeMailPreselect.CheckedChanged += EnableApplyButton;
			numericUpDownLargeMailSize.ValueChanged += numericUpDownLargeMailSize_ValueChanged;
			checkBoxLargeMailSize.CheckedChanged += CheckBoxLargeMailSize_CheckedChanged;
			textBoxInkLinkText.Enter += TextBoxInkLinkText_Enter;
			textBoxInkLinkText.Leave += TextBoxInkLinkText_Leave;
			checkBoxSignRegisteredEmails.CheckedChanged += EnableApplyButton;
			checkBoxAdvancedLocalEncryption.CheckedChanged += EnableApplyButton;
			checkBoxAdvancedProcessSentItems.CheckedChanged += EnableApplyButton;
			checkBoxAdvancedProcessSimpleMAPI.CheckedChanged += EnableApplyButton;
			checkBoxShowSafeSenderButton.CheckedChanged += EnableApplyButton;
			checkBoxAdvancedEsignLink.CheckedChanged += EnableApplyButton;
			checkBoxSequentialSign.CheckedChanged += EnableApplyButton;
			checkBoxEsignEncryptDefault.CheckedChanged += EnableApplyButton;
			radioButtonTagSign.CheckedChanged += EnableApplyButton;
			radioButtonHandSign.CheckedChanged += EnableApplyButton;
			checkBoxLeaveReceiptNDR.CheckedChanged += EnableApplyButton;
			// checkBoxLargeMailSize already has CheckBoxLargeMailSize_CheckedChanged above; this
			// adds EnableApplyButton as a second subscriber, and both run on each toggle.
			checkBoxLargeMailSize.CheckedChanged += EnableApplyButton; 
		}

		/// <summary>
		/// Builds a new ToolTip on each call and stores it in _toolTip. Delays are in milliseconds:
		/// text appears after 1000 ms of hovering, stays for 5000 ms, and takes 500 ms to appear
		/// when the pointer moves to another control.
		/// </summary>
		private void InitToolTips()
		{
			_toolTip = new System.Windows.Forms.ToolTip();
			// Set up the delays for the ToolTip.
			_toolTip.AutoPopDelay = 5000;
			_toolTip.InitialDelay = 1000;
			_toolTip.ReshowDelay = 500;
			// Force the ToolTip text to be displayed whether or not the form is active.
			_toolTip.ShowAlways = true;
			// Set up the ToolTip text for the Button and Checkbox.
			_toolTip.SetToolTip(buttonManageFiles, Resources.ManageFilesTooltip);
			_toolTip.SetToolTip(comboBoxSecurityThrottle, Resources.SecurityThrottleTooltip);
			_toolTip.SetToolTip(buttonLanmeLioEmailAddress, Resources.RefreshLanmeLioDefaultEmailTooltip);
			_toolTip.SetToolTip(buttonLanmeLioUpdatePassword, Resources.ResetLanmeLioPasswordTooltip);
			_toolTip.SetToolTip(buttonUpdateLanmeLioDisplayName, Resources.EditLanmeLioDisplayNameTooltip);
			_toolTip.SetToolTip(buttonSynch, Resources.LanmeLioSyncTooltip);
			_toolTip.SetToolTip(buttonPlayTutorial, Resources.PlayTutorialTooltip);
			_toolTip.SetToolTip(buttonHelp, Resources.GlobalOptionsHelpTooltip);
		}

		/// <summary>
		/// Asks LargeMailAPI to sign the user into the web portal on its Account page. A false
		/// return is logged at Error level with the message the API supplied, and any exception is
		/// caught and logged, so no dialog is shown from here.
		/// </summary>
		private void ButtonUserAccount(object sender, EventArgs e)
		{
			try
			{
				string errorMessage = "";
				// errorMessage is filled by the API through the out parameter and is only read
				// when the call returns false.
				bool loggedIn = Connect.Globals.LargeMailAPI.UserPortalAutoLogin(out errorMessage, UserPortalLogins.Account);
				if (!loggedIn)
				{
					Logger.LogInfo(eLogLevel.Error, errorMessage);
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		private void LookalikeTimeoutValueChanged(object sender, EventArgs e)
		{
			EnableApplyButton(true);
		}

		/// <summary>
		/// Marks an edit, then makes the size box usable only while the size limit checkbox is
		/// ticked; numericUpDownLargeMailSize_ValueChanged relies on the same checkbox to decide
		/// whether a value change counts.
		/// </summary>
		private void CheckBoxLargeMailSize_CheckedChanged(object sender, EventArgs e)
		{
			EnableApplyButton(true);
			try
			{
				if (checkBoxLargeMailSize.Checked)
				{
					numericUpDownLargeMailSize.Enabled = true;
				}
				else
				{
					numericUpDownLargeMailSize.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		/// <summary>
		/// Same portal login flow as ButtonUserAccount but aimed at UserPortalLogins.FileShare; a
		/// failure is only logged.
		/// </summary>
		private void buttonManageFiles_Click(object sender, EventArgs e)
		{
			try
			{
				string errorMessage = "";
				bool loggedIn = Connect.Globals.LargeMailAPI.UserPortalAutoLogin(out errorMessage, UserPortalLogins.FileShare);
				if (!loggedIn)
				{
					Logger.LogInfo(eLogLevel.Error, errorMessage);
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		private void ComboBoxRecommendsDomain_SelectedIndexChanged(object sender, EventArgs e)
		{
			EnableApplyButton(true);
		}

		/// <summary>
		/// A value change counts as an edit only while checkBoxLargeMailSize is ticked; a change
		/// made while it is unticked leaves Apply as it was.
		/// </summary>
		private void numericUpDownLargeMailSize_ValueChanged(object sender, EventArgs e)
		{
			if (checkBoxLargeMailSize.Checked)
			{
				EnableApplyButton(true);
			}
		}

		private void CheckBoxDisplaySendRegisteredButton_CheckedChanged(object sender, EventArgs e)
		{
			EnableApplyButton(true);
		}
		
		/// <summary>
		/// Hands the new choice to InitDisplaySendRegisteredButton; unlike most handlers here it
		/// does not call EnableApplyButton itself.
		/// </summary>
		private void RadioButtonsAdvanced_CheckedChanged(object sender, EventArgs e)
		{
			InitDisplaySendRegisteredButton();
		}

		private void ButtonPlayTutorial_Click(object sender, EventArgs e)
		{
			Utilities.StartBrowser(Resources.TutorialURL);
		}

		private void ComboBoxSecurityThrottle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			EnableApplyButton(true);
		}

		private void ComboBoxNotificationOption_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			EnableApplyButton(true);
		}

		private void ComboBoxDays_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			EnableApplyButton(true);
		}

		private void RadioButtonTrackViews_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableApplyButton(true);
		}

		private void RadioButtonTrackReaders_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableApplyButton(true);
		}

		private void RadioButtonLimitReaders_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableApplyButton(true);
		}

		/// <summary>
		/// Both expiration radio handlers read radioButtonExpirationByDays.Checked, so whichever of
		/// the pair raises the event, the days combo box ends up enabled exactly when expiry by
		/// days is chosen. Example: clicking By Date unchecks By Days and fires both handlers; each
		/// sees By Days as false and disables comboBoxDays.
		/// </summary>
		private void RadioButtonExpirationByDate_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				EnableApplyButton(true);

				if (radioButtonExpirationByDays.Checked)
				{
					comboBoxDays.Enabled = true;
				}
				else
				{
					comboBoxDays.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		private void RadioButtonExpirationByDays_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				EnableApplyButton(true);

				if (radioButtonExpirationByDays.Checked)
				{
					comboBoxDays.Enabled = true;
				}
				else
				{
					comboBoxDays.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		private void CheckBoxSendRDocsByFileShareDefaultCheckedChanged(object sender, System.EventArgs e)
		{
			EnableApplyButton(true);
		}

		/// <summary>
		/// After marking an edit, InitActiveTrackerControls is called for the new checkbox state;
		/// an exception from either step is logged and swallowed.
		/// </summary>
		private void CheckBoxEnableActiveTracker_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				EnableApplyButton(true);
				InitActiveTrackerControls(); 
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		/// <summary>
		/// Acts only when LargeMailAPI exists and GetToken returns true; otherwise the click does
		/// nothing and nothing is logged.
		/// </summary>
		private void ButtonLogIntoRDocs_Click(object sender, EventArgs e)
		{
			try
			{
				if(Connect.Globals.LargeMailAPI != null && Connect.Globals.LargeMailAPI.GetToken())
				{
					// The query parameters carry the default email address and the current access
					// token, formatted by the resource template, then passed through
					// Crypto.EncryptStringData with Resources.RDocsAppKey before being appended to
					// the base URL.
					var qsParms = string.Format(Resources.LogIntoRDocsQueryStringParameters, Connect.Globals.DefaultEmailAddress, Connect.Globals.LargeMailToken.AccessToken);
					var crypto = new Crypto();
					var encryptedqsParms = crypto.EncryptStringData(qsParms, Resources.RDocsAppKey);
					var url = Resources.LogIntoRDocsQueryString + encryptedqsParms;
					Utilities.StartBrowser(url);
				}
			}
			catch (Exception ex)
			{
				// Unlike the portal handlers, a failure here is shown to the user in a message box
				// titled Resources.RDocs as well as being logged.
				Logger.LogException(ex, ex.Message);
				MessageBox.Show(this, ex.Message, Resources.RDocs, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Snooze resets write straight to MinoZoSettingsProvider at click time rather than waiting
		/// for Apply or OK; Apply is still enabled so the form reads as edited, and the button
		/// disables itself after one use.
		/// </summary>
		private void ButtonResetSideNoteSnooze_Click(object sender, EventArgs e)
		{
			try
			{
				EnableApplyButton(true);

				// Reset the Side Note Snooze
				MinoZoSettingsProvider.RecommendsSideNoteReenableTime = DateTime.MinValue; 
				// DateTime.MinValue is earlier than any real time, so a re-enable time set to it
				// has already passed when checked against now.
				MinoZoSettingsProvider.RecommendsSideNoteTimedEnabled = true;
				MinoZoSettingsProvider.RecommendsSideNoteEnabled = true;
				MinoZoSettingsProvider.RecommendsSnoozeSideNote = true;
				buttonResetSideNoteSnooze.Enabled = false;
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		/// <summary>
		/// ESign has three separate snooze timers, for tags, one-click and e-paper; each gets its
		/// time cleared and its enabled flag set, alongside the shared RecommendsSnoozeESign flag.
		/// </summary>
		private void ButtonResetESignSnooze_Click(object sender, EventArgs e)
		{
			try
			{
				EnableApplyButton(true);

				// Reset the ESign Snooze
				MinoZoSettingsProvider.RecommendsSnoozeESign = true;

				MinoZoSettingsProvider.RecommendsESignTagsReenableTime = DateTime.MinValue;
				MinoZoSettingsProvider.RecommendsESignTagsEnabled = true;

				MinoZoSettingsProvider.RecommendsESignOneClickReenableTime = DateTime.MinValue;
				MinoZoSettingsProvider.RecommendsESignOneClickEnabled = true;

				MinoZoSettingsProvider.RecommendsESignEPaperReenableTime = DateTime.MinValue;
				MinoZoSettingsProvider.RecommendsESignEPaperEnabled = true;
				buttonResetESignSnooze.Enabled = false;
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		/// <summary>
		/// Encrypt has two timers, message and transmission, which are cleared together with the
		/// overall encrypt flags.
		/// </summary>
		private void ButtonResetEncryptSnooze_Click(object sender, EventArgs e)
		{
			try
			{
				EnableApplyButton(true);

				// Reset the Encrypt Snooze
				MinoZoSettingsProvider.RecommendsEncryptMessageReenableTime = DateTime.MinValue;
				MinoZoSettingsProvider.RecommendsEncryptMessageEnabled = true;

				MinoZoSettingsProvider.RecommendsEncryptTransmissionReenableTime = DateTime.MinValue;
				MinoZoSettingsProvider.RecommendsEncryptTransmissionEnabled = true;

				MinoZoSettingsProvider.RecommendsEncryptEnabled = true;
				MinoZoSettingsProvider.RecommendsSnoozeEncrypt = true;
				buttonResetEncryptSnooze.Enabled = false;
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		/// <summary>
		/// Track keeps one timer plus its enabled, timed and snooze flags, and all four are reset
		/// together.
		/// </summary>
		private void ButtonResetTrackSnooze_Click(object sender, EventArgs e)
		{
			try
			{
				EnableApplyButton(true);

				// Reset the Track Snooze
				MinoZoSettingsProvider.RecommendsTrackReenableTime = DateTime.MinValue;
				MinoZoSettingsProvider.RecommendsTrackEnabled = true;
				MinoZoSettingsProvider.RecommendsSnoozeTrack = true;
				MinoZoSettingsProvider.RecommendsTrackTimedEnabled = true;
				buttonResetTrackSnooze.Enabled = false;
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		private void CheckBoxSavePassword_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				EnableApplyButton(true);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		/// <summary>
		/// The three risk level checkboxes follow the activities folder checkbox: ticking it
		/// enables them, unticking disables them, and their checked states are left as they were.
		/// </summary>
		private void CheckBoxUseActivitiesFolder_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				EnableApplyButton(true);
				checkBoxRiskLevelGreen.Enabled = checkBoxUseActivitiesFolder.Checked;
				checkBoxRiskLevelYellow.Enabled = checkBoxUseActivitiesFolder.Checked;
				checkBoxRiskLevelRed.Enabled = checkBoxUseActivitiesFolder.Checked;
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		/// <summary>
		/// Toggles between showing and masking the custom password; a PasswordChar of (char)0 shows
		/// plain text and '•' masks it, with the eye icon swapped to match.
		/// </summary>
		private void PictureBoxEncryptionEye_Click(object sender, EventArgs e)
		{
			try
			{
				_showEncryptionPassword = !_showEncryptionPassword;

				if (_showEncryptionPassword)
				{
					textBoxEncryptionCustomPassword.PasswordChar = (char)0;
					pictureBoxEncryptionEye.Image = Properties.Resources.password_eye_icon_8;
				}
				else
				{
					// While the box holds Resources.RandomPasswordEdit, masking is refused: the
					// text stays visible and _showEncryptionPassword is forced back to true.
					// Trace: flag true, click flips it to false, this branch sets it true again,
					// so every click lands here until that text changes.
					if (textBoxEncryptionCustomPassword.Text.Equals(Resources.RandomPasswordEdit, StringComparison.CurrentCultureIgnoreCase))
					{
						textBoxEncryptionCustomPassword.PasswordChar = (char)0;
						pictureBoxEncryptionEye.Image = Properties.Resources.password_eye_icon_8;
						_showEncryptionPassword = true;
					}
					else
					{
						textBoxEncryptionCustomPassword.PasswordChar = '•';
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
		/// Matches the EventHandler signature so it can be attached directly to any control's
		/// change event; it only ever sets Enabled to true.
		/// </summary>
		private void EnableApplyButton(object sender, System.EventArgs e)
		{
			buttonApply.Enabled = true;
		}		

		/// <summary>
		/// Remembers the selected options page by its index so the same page can be reselected
		/// after the reload. If no node is selected, selectedNode is null, the next line throws,
		/// and the catch logs it before anything is saved.
		/// </summary>
		private void buttonApply_Click(object sender, System.EventArgs e)
		{
			try
			{
				TreeNode selectedNode = treeViewOptions.SelectedNode;
				int selectedNodeIndex = selectedNode.Index;

				// Order matters: handlers come off before InitSettings writes saved values back
				// into the controls, so those writes do not reach the change handlers and re-mark
				// edits; InitEventHandlers then attaches them once again.
				RemoveEventHandlers();
				SaveSettings();
				InitSettings();
				InitEventHandlers();

				// Set the tree to the tab the user was on
				treeViewOptions.Select();
				// The index is applied to the root Nodes collection, so the page is restored by
				// its position among top-level nodes. Example: the third top-level page has Index
				// 2, and Nodes[2] is selected again.
				treeViewOptions.SelectedNode = treeViewOptions.Nodes[selectedNodeIndex];
				treeViewOptions.Focus();
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		/// <summary>
		/// On leaving the link text box, an empty entry is refilled with the saved link text, or
		/// with Resources.ClickToViewPrivateText when nothing is saved; refilling does not count as
		/// an edit.
		/// </summary>
		private void TextBoxInkLinkText_Leave(object sender, EventArgs e)
		{
			try
			{
				if (string.IsNullOrEmpty(textBoxInkLinkText.Text))
				{
					if (!string.IsNullOrEmpty(MinoZoSettingsProvider.DisappearingInkLinkText))
					{
						textBoxInkLinkText.Text = MinoZoSettingsProvider.DisappearingInkLinkText;
					}
					else
					{
						textBoxInkLinkText.Text = Resources.ClickToViewPrivateText;
					}
				}
				else if (!textBoxInkLinkText.Text.Equals(MinoZoSettingsProvider.DisappearingInkLinkText, StringComparison.CurrentCultureIgnoreCase) && !textBoxInkLinkText.Text.Equals(Resources.ClickToViewPrivateText, StringComparison.CurrentCultureIgnoreCase))
				{
					// Apply is enabled only for text that differs, ignoring case under the current
					// culture, from both the saved text and the default. Example: with "View file"
					// saved, typing "view FILE" is no edit, while typing "Open" enables Apply.
					buttonApply.Enabled = true;
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		/// <summary>
		/// Entering the box clears it when it still shows the saved text or the default, so the
		/// user starts from empty; TextBoxInkLinkText_Leave puts that text back if nothing is
		/// typed.
		/// </summary>
		private void TextBoxInkLinkText_Enter(object sender, EventArgs e)
		{
			try
			{
				if (textBoxInkLinkText.Text.Equals(MinoZoSettingsProvider.DisappearingInkLinkText, StringComparison.CurrentCultureIgnoreCase) || textBoxInkLinkText.Text.Equals(Resources.ClickToViewPrivateText, StringComparison.CurrentCultureIgnoreCase))
				{
					// We should be able to modify the text
					textBoxInkLinkText.Text = "";
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}


	}
}
