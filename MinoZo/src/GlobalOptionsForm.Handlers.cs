using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using MinoZo.Properties;

namespace MinoZo
{
	/// <summary>
	/// Button, check box and text handlers of the options dialog, and the helpers that fill its
	/// panes from the settings.
	/// </summary>
	internal partial class GlobalOptionsForm : Form
	{
		#region Dialog buttons

		/// <summary>
		/// A save that throws is logged, and the dialog still closes with OK.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				SaveSettings();
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			Utilities.StartBrowser(Resources.MinoZoHelpLink);
		}

		private void buttonSupportRequest_Click(object sender, EventArgs e)
		{
			Utilities.StartBrowser(Resources.SupportLink);
		}

		/// <summary>
		/// Resets the stored settings to their defaults at once and reloads every pane. The service
		/// account and the service addresses are kept, so the add-in stays signed in and connected.
		/// </summary>
		private void buttonRestoreDefaults_Click(object sender, EventArgs e)
		{
			try
			{
				// Every account and address value is read before ResetUserSettings, which would
				// otherwise return them to their defaults; they are written back right after the
				// reset.
				string emailAddress = MinoZoSettingsProvider.LargeMailEmailAddress;
				string password = MinoZoSettingsProvider.LargeMailPassword;
				string firstName = MinoZoSettingsProvider.LargeMailFirstName;
				string lastName = MinoZoSettingsProvider.LargeMailLastName;
				string token = MinoZoSettingsProvider.LargeMailAuthenticationToken;
				string largeMailEndpoint = MinoZoSettingsProvider.LargeMailEndpointAddress;
				string apiEndpoint = MinoZoSettingsProvider.RESTAPIEndpointAddress;
				string passwordEndpoint = MinoZoSettingsProvider.RESTPasswordEndpointAddress;
				string userSettingsEndpoint = MinoZoSettingsProvider.RESTUserSettingsEndpointAddress;
				string autoLoginEndpoint = MinoZoSettingsProvider.RESTAccountAutoLoginEndpointAddress;
				string rDocsEndpoint = MinoZoSettingsProvider.RESTSendToRDocsEndpointAddress;

				// Handlers come off before the reset so that InitSettings can set every control
				// without firing change events, such as the recommendation change flags or the
				// Apply button.
				RemoveEventHandlers();
				MinoZoSettingsProvider.ResetUserSettings();

				MinoZoSettingsProvider.LargeMailEmailAddress = emailAddress;
				MinoZoSettingsProvider.LargeMailPassword = password;
				MinoZoSettingsProvider.LargeMailFirstName = firstName;
				MinoZoSettingsProvider.LargeMailLastName = lastName;
				MinoZoSettingsProvider.LargeMailAuthenticationToken = token;
				MinoZoSettingsProvider.LargeMailEndpointAddress = largeMailEndpoint;
				MinoZoSettingsProvider.RESTAPIEndpointAddress = apiEndpoint;
				MinoZoSettingsProvider.RESTPasswordEndpointAddress = passwordEndpoint;
				MinoZoSettingsProvider.RESTUserSettingsEndpointAddress = userSettingsEndpoint;
				MinoZoSettingsProvider.RESTAccountAutoLoginEndpointAddress = autoLoginEndpoint;
				MinoZoSettingsProvider.RESTSendToRDocsEndpointAddress = rDocsEndpoint;
				// The restored account and address values are persisted together with the
				// defaults.
				MinoZoSettingsProvider.Save();

				// Pending edits of the old values are dropped with them.
				_recommendsTrackChanged = false;
				_recommendsEncryptChanged = false;
				_recommendsESignChanged = false;
				_recommendsSideNoteChanged = false;
				_safeSendersFileLocationChanged = false;
				// InitLanmeLioRecommends loads the stored default choice only while nothing is
				// selected, so clearing the selection makes it read the restored value.
				comboBoxLanmeLioRecommendsDefault.SelectedIndex = -1;

				InitSettings();
				// Handlers go back on only after every pane holds the restored values.
				InitEventHandlers();
				// InitSettings selected the first node while the tree handler was detached.
				treeViewOptions_AfterSelect(treeViewOptions, null);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		/// <summary>
		/// Detaches every handler InitEventHandlers attaches, so the panes can be reloaded without
		/// their change events firing.
		/// </summary>
		private void RemoveEventHandlers()
		{
			buttonChangeServiceLanguage.Click -= ButtonUserAccount;
			buttonPlayTutorial.Click -= ButtonPlayTutorial_Click;
			buttonLogIntoRDocs.Click -= ButtonLogIntoRDocs_Click;
			radioButtonExpirationByDays.CheckedChanged -= RadioButtonExpirationByDays_CheckedChanged;
			radioButtonExpirationByDate.CheckedChanged -= RadioButtonExpirationByDate_CheckedChanged;
			radioButtonLimitReaders.CheckedChanged -= RadioButtonLimitReaders_CheckedChanged;
			radioButtonTrackReaders.CheckedChanged -= RadioButtonTrackReaders_CheckedChanged;
			radioButtonTrackViews.CheckedChanged -= RadioButtonTrackViews_CheckedChanged;
			comboBoxDays.SelectedIndexChanged -= ComboBoxDays_SelectedIndexChanged;
			checkBoxSendRDocsByFileShareDefault.CheckedChanged -= CheckBoxSendRDocsByFileShareDefaultCheckedChanged;
			checkBoxEnableActiveTracker.CheckedChanged -= CheckBoxEnableActiveTracker_CheckedChanged;
			checkBoxPreselectActiveTracker.CheckedChanged -= EnableApplyButton;
			checkBoxGreen.CheckedChanged -= EnableApplyButton;
			checkBoxYellow.CheckedChanged -= EnableApplyButton;
			checkBoxRed.CheckedChanged -= EnableApplyButton;
			checkBoxRiskLevelGreen.CheckedChanged -= EnableApplyButton;
			checkBoxRiskLevelYellow.CheckedChanged -= EnableApplyButton;
			checkBoxRiskLevelRed.CheckedChanged -= EnableApplyButton;
			comboBoxNotificationOption.SelectedIndexChanged -= ComboBoxNotificationOption_SelectedIndexChanged;
			comboBoxSecurityThrottle.SelectedIndexChanged -= ComboBoxSecurityThrottle_SelectedIndexChanged;
			buttonResetTrackSnooze.Click -= ButtonResetTrackSnooze_Click;
			buttonResetEncryptSnooze.Click -= ButtonResetEncryptSnooze_Click;
			buttonResetESignSnooze.Click -= ButtonResetESignSnooze_Click;
			buttonResetSideNoteSnooze.Click -= ButtonResetSideNoteSnooze_Click;
			checkBoxSavePassword.CheckedChanged -= CheckBoxSavePassword_CheckedChanged;
			checkBoxUseActivitiesFolder.CheckedChanged -= CheckBoxUseActivitiesFolder_CheckedChanged;
			pictureBoxEncryptionEye.Click -= PictureBoxEncryptionEye_Click;
			buttonApply.Click -= buttonApply_Click;
			checkBoxAcknowledgement.CheckedChanged -= EnableApplyButton;
			radioButtonAdvancedMarked.CheckedChanged -= RadioButtonsAdvanced_CheckedChanged;
			radioButtonAdvancedUnmarked.CheckedChanged -= RadioButtonsAdvanced_CheckedChanged;
			radioButtonAdvancedEncrypt.CheckedChanged -= RadioButtonsAdvanced_CheckedChanged;
			radioButtonAdvancedESign.CheckedChanged -= RadioButtonsAdvanced_CheckedChanged;
			radioButtonAdvancedActiveTrackerUnmarked.CheckedChanged -= RadioButtonsAdvanced_CheckedChanged;
			checkBoxDisplaySendRegisteredButton.CheckedChanged -= CheckBoxDisplaySendRegisteredButton_CheckedChanged;
			checkBoxAdvancedProcessInbox.CheckedChanged -= AdvancedInboxProcessingChanged;
			comboBoxInkEnable.SelectedValueChanged -= comboBoxInkEnableSelectedValueChanged;
			comboBoxEncryptInk.SelectedValueChanged -= InkChanged;
			comboBoxInkNumberViews.SelectedValueChanged -= InkChanged;
			comboBoxInkViewTime.SelectedValueChanged -= InkChanged;
			numericUpDownLookalikeTimeout.ValueChanged -= LookalikeTimeoutValueChanged;
			comboBoxDataShieldListRefresh.SelectedValueChanged -= ComboBoxDataShieldListRefresh_SelectedValueChanged;
			buttonClearVerifiedRecips.Click -= buttonClearVerifiedRecips_Click;
			buttonViewVerifiedRecips.Click -= buttonViewVerifiedRecips_Click;
			checkBoxEncrypted.CheckedChanged -= EnableApplyButton;
			checkBoxRegisteredMarked.CheckedChanged -= EnableApplyButton;
			checkBoxRegisteredUnmarked.CheckedChanged -= EnableApplyButton;
			checkBoxESign.CheckedChanged -= EnableApplyButton;
			checkBoxFileShare.CheckedChanged -= EnableApplyButton;
			buttonAddRRSafeSender.Click -= buttonAddRRSafeSender_Click;
			buttonRemoveRRSafeSender.Click -= buttonRemoveRRSafeSender_Click;
			textBoxRRSafeSender.TextChanged -= textBoxRRSafeSender_TextChanged;
			listViewRRSafeSenders.ItemSelectionChanged -= listViewRRSafeSenders_ItemSelectionChanged;
			buttonSynch.Click -= buttonSynch_Click;
			// Removing a handler that was never added does nothing, so this one is removed
			// whatever SafeSendersFileLocationEdit holds now.
			buttonBrowseSafeSenderFile.Click -= buttonBrowseSafeSenderFile_Click;
			buttonAddSafeSender.Click -= buttonAddSafeSender_Click;
			buttonRemoveSafeSender.Click -= buttonRemoveSafeSender_Click;
			listBoxSafeSenders.SelectedIndexChanged -= listBoxSafeSenders_SelectedIndexChanged;
			textBoxAddSafeSender.TextChanged -= textBoxAddSafeSender_TextChanged;
			buttonAddLanmeLioDomain.Click -= buttonAddLanmeLioDomain_Click;
			buttonRemoveLanmeLioDomain.Click -= buttonRemoveLanmeLioDomain_Click;
			textBoxAddLanmeLioDomain.TextChanged -= textBoxAddLanmeLioDomain_TextChanged;
			listViewLanmeLioDomain.ItemSelectionChanged -= listViewLanmeLioDomain_ItemSelectionChanged;
			checkBoxEnableRecommendsTrack.CheckedChanged -= recommendsTrackChanged;
			checkBoxEnableRecommendsEncrypt.CheckedChanged -= recommendsEncryptChanged;
			checkBoxLanmeLioRecommendsESign.CheckedChanged -= recommendsESignChanged;
			checkBoxSideNote.CheckedChanged -= recommendsSideNoteChanged;
			comboBoxLanmeLioRecommendsDefault.SelectedIndexChanged -= EnableApplyButton;
			comboBoxRecommendsDomain.SelectedIndexChanged -= EnableApplyButton;
			buttonAdvancedClear.Click -= buttonAdvancedClear_Click;
			buttonCancel.Click -= buttonCancel_Click;
			buttonHelp.Click -= buttonHelp_Click;
			buttonOK.Click -= buttonOK_Click;
			buttonRestoreDefaults.Click -= buttonRestoreDefaults_Click;
			buttonSupportRequest.Click -= buttonSupportRequest_Click;
			buttonAddClientCode.Click -= buttonAddClientCode_Click;
			buttonRemoveClientCode.Click -= buttonRemoveClientCode_Click;
			buttonBrowseForClientCodes.Click -= buttonBrowseForClientCodes_Click;
			textBoxAddClientCode.TextChanged -= textBoxAddClientCode_TextChanged;
			listBoxClientCodes.SelectedIndexChanged -= listBoxClientCodes_SelectedIndexChanged;
			checkBoxEnableESignOff.CheckedChanged -= checkBoxEnableESignOff_CheckedChanged;
			checkBoxESignDefault.CheckedChanged -= checkBoxESignDefault_CheckedChanged;
			radioButtonEmailSign.CheckedChanged -= radioButtonEmailSign_CheckedChanged;
			checkBoxEmailCustomPassword.CheckedChanged -= checkBoxEmailCustomPassword_CheckedChanged;
			checkBoxEncryptionDefault.CheckedChanged -= checkBoxEncryptionDefault_CheckedChanged;
			checkBoxUnmarkedDefault.CheckedChanged -= checkBoxUnmarkedDefault_CheckedChanged;
			checkBoxNoBanners.CheckedChanged -= checkBoxNoBanners_CheckedChanged;
			checkBoxEnableRegisterReply.CheckedChanged -= checkBoxEnableRegisterReply_CheckedChanged;
			checkBoxConvertOfficeAttachments.CheckedChanged -= checkBoxConvertOfficeAttachments_CheckedChanged;
			checkBoxEnableCleanMetadata.CheckedChanged -= checkBoxEnableCleanMetadata_CheckedChanged;
			checkBoxEnableZip.CheckedChanged -= checkBoxEnableZip_CheckedChanged;
			checkBoxZipDefault.CheckedChanged -= EnableApplyButton;
			checkBoxConvertPDFDefault.CheckedChanged -= EnableApplyButton;
			checkBoxCleanMetadataDefault.CheckedChanged -= EnableApplyButton;
			treeViewOptions.AfterSelect -= treeViewOptions_AfterSelect;
			checkBoxEnableDigitalSealService.CheckedChanged -= checkBoxEnableDigitalSealService_CheckedChanged;
			buttonSignatureClear.Click -= buttonSignatureClear_Click;
			buttonSignatureDelete.Click -= buttonSignatureDelete_Click;
			buttonSignatureSave.Click -= buttonSignatureSave_Click;
			buttonExpandSignature.Click -= buttonExpandSignaure_Click;
			pictureBoxSignaturePad.MouseDown -= pictureBoxSignaturePad_MouseDown;
			pictureBoxSignaturePad.MouseUp -= pictureBoxSignaturePad_MouseUp;
			pictureBoxSignaturePad.MouseMove -= pictureBoxSignaturePad_MouseMove;
			buttonBrowseForSignature.Click -= buttonBrowseForSignature_Click;
			radioButtonDrawSignature.CheckedChanged -= radioButtonDrawSignature_CheckedChanged;
			radioButtonSavedSignature.CheckedChanged -= radioButtonSavedSignature_CheckedChanged;
			textBoxLargeMailEmailAddress.TextChanged -= textBoxLargeMailEmailAddress_TextChanged;
			textBoxLargeMailPassword.TextChanged -= textBoxLargeMailPassword_TextChanged;
			textBoxDisplayName.TextChanged -= textBoxDisplayName_TextChanged;
			buttonManageFiles.Click -= buttonManageFiles_Click;
			buttonLoginLargeMail.Click -= buttonLoginLargeMail_Click;
			buttonLogoutLargeMail.Click -= buttonLogoutLargeMail_Click;
			buttonLearnMore.Click -= buttonLearnMore_Click;
			buttonLargeMailRegister.Click -= buttonLargeMailRegister_Click;
			buttonLanmeLioUpdatePassword.Click -= buttonLanmeLioUpdatePassword_Click;
			linkLabelResendActivationLink.Click -= linkLabelResendActivationLink_Click;
			buttonLanmeLioEmailAddress.Click -= buttonLanmeLioEmailAddress_Click;
			checkBoxEnableLargeMail.CheckedChanged -= checkBoxEnableLargeMail_CheckedChanged;
			buttonUpdateLanmeLioDisplayName.Click -= buttonUpdateLanmeLioDisplayName_Click;
			checkBoxUseContractsFolder.CheckedChanged -= checkBoxUseContractsFolder_CheckedChanged;
			textBoxEncryptionCustomPassword.Enter -= textBoxEncryptionCustomPassword_Enter;
			textBoxEncryptionCustomPassword.Leave -= textBoxEncryptionCustomPassword_Leave;
			radioButtonAutomaticEncryption.CheckedChanged -= radioButtonAutomaticEncryption_CheckedChanged;
			radioButtonCustomEncryption.CheckedChanged -= radioButtonCustomEncryption_CheckedChanged;
			checkBoxSideNoteEnabled.CheckedChanged -= checkBoxSideNoteEnabled_CheckedChanged;
			checkBoxStoreSideNote.CheckedChanged -= checkBoxStoreSideNote_CheckedChanged;
			checkBoxEnableLookalikeDomain.CheckedChanged -= checkBoxEnableDataShield_CheckedChanged;
			checkBoxStandardEncryption.CheckedChanged -= checkBoxStandardEncryption_CheckedChanged;
			checkBoxTags.CheckedChanged -= checkBoxTags_CheckedChanged;
			checkBoxXpress.CheckedChanged -= checkBoxXpress_CheckedChanged;
			checkBoxStandard.CheckedChanged -= checkBoxStandard_CheckedChanged;
			checkBoxClientCodeEnable.CheckedChanged -= checkBoxClientCodeEnable_CheckedChanged;
			checkBoxEnableSignaturePadOption.CheckedChanged -= checkBoxEnableSignaturePadOption_CheckedChanged;
			checkBoxPhishingAlerts.CheckedChanged -= checkBoxPhishingAlerts_CheckedChanged;
			checkBoxUseReceiptsFolder.CheckedChanged -= checkBoxUseReceiptsFolder_CheckedChanged;
			checkBoxClientCodeSubjectLine.CheckedChanged -= EnableApplyButton;
			checkBoxClientCodeRequired.CheckedChanged -= EnableApplyButton;
			comboBoxLanguageSelection.SelectedIndexChanged -= EnableApplyButton;
			checkBoxDigitalSealDefault.CheckedChanged -= EnableApplyButton;
			checkBoxRegisterReplyDefault.CheckedChanged -= EnableApplyButton;
			checkBoxLargeMailPreselect.CheckedChanged -= EnableApplyButton;
			numericUpDownLargeMailSize.ValueChanged -= numericUpDownLargeMailSize_ValueChanged;
			checkBoxLargeMailSize.CheckedChanged -= CheckBoxLargeMailSize_CheckedChanged;
			textBoxInkLinkText.Enter -= TextBoxInkLinkText_Enter;
			textBoxInkLinkText.Leave -= TextBoxInkLinkText_Leave;
			checkBoxSignRegisteredEmails.CheckedChanged -= EnableApplyButton;
			checkBoxAdvancedLocalEncryption.CheckedChanged -= EnableApplyButton;
			checkBoxAdvancedProcessSentItems.CheckedChanged -= EnableApplyButton;
			checkBoxAdvancedProcessSimpleMAPI.CheckedChanged -= EnableApplyButton;
			checkBoxShowSafeSenderButton.CheckedChanged -= EnableApplyButton;
			checkBoxAdvancedEsignLink.CheckedChanged -= EnableApplyButton;
			checkBoxSequentialSign.CheckedChanged -= EnableApplyButton;
			checkBoxEsignEncryptDefault.CheckedChanged -= EnableApplyButton;
			radioButtonTagSign.CheckedChanged -= EnableApplyButton;
			radioButtonHandSign.CheckedChanged -= EnableApplyButton;
			checkBoxLeaveReceiptNDR.CheckedChanged -= EnableApplyButton;
			// checkBoxLargeMailSize has two CheckedChanged handlers, and each is removed on its
			// own.
			checkBoxLargeMailSize.CheckedChanged -= EnableApplyButton;
		}

		private void EnableApplyButton(bool enable)
		{
			buttonApply.Enabled = enable;
		}

		#endregion

		#region Option tree

		/// <summary>
		/// The tree is built from _optionsPanels, so a node's index picks the pane in the same
		/// order.
		/// </summary>
		private void treeViewOptions_AfterSelect(object sender, TreeViewEventArgs e)
		{
			try
			{
				Panel[] panes = new Panel[]
				{
					panelTrackAndProve, panelEncryption, panelRDocs, panelLargeMail, panelESignatures,
					panelSideNote, panelLanmeLioRecommends, panelRightRecipient, panelActiveTracker,
					panelSafeSender, panelAttachments, panelRegisterReply, panelClientCode,
					panelDigitalSealService, panelSignaturePad, panelLanguage, panelAdvanced,
					panelLanmeLioAccount
				};
				// A direct call passes null for e, so the tree's current selection is used. With
				// no node selected, the first pane is shown.
				TreeNode node = (e != null && e.Node != null) ? e.Node : treeViewOptions.SelectedNode;
				int index = (node != null) ? node.Index : 0;
				for (int i = 0; i < panes.Length; i++)
				{
					panes[i].Visible = (i == index);
				}
				// An index beyond the list leaves every pane hidden and brings none to the front.
				if (index >= 0 && index < panes.Length)
				{
					panes[index].BringToFront();
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		/// <summary>
		/// InitSettings selects the first node before the tree handler is attached, so the pane of
		/// the selected node is shown once the form loads.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// This runs after base.OnLoad, so the Load event handlers have already run.
			treeViewOptions_AfterSelect(treeViewOptions, null);
		}

		#endregion

		#region Pane setup from the settings

		/// <summary>
		/// Fills the encryption, e-sign, attachment, side note, signature pad, digital seal and client
		/// code panes for the normal configuration.
		/// </summary>
		private void SetNormalOptions()
		{
			try
			{
				// encryption
				checkBoxEncryptionDefault.Checked = MinoZoSettingsProvider.SecurMailPreselectDefault;
				// A preselect box is usable only when policy allows it and its parent option is
				// checked; the same pattern is used for every default box below.
				checkBoxEncryptionDefault.Enabled = MinoZoSettingsProvider.SecurMailPreselectEnabled && checkBoxStandardEncryption.Checked;
				radioButtonAutomaticEncryption.Checked = MinoZoSettingsProvider.SecurMailAdvancedTLSDefault;
				radioButtonCustomEncryption.Checked = !MinoZoSettingsProvider.SecurMailAdvancedTLSDefault;
				radioButtonAutomaticEncryption.Enabled = MinoZoSettingsProvider.SecurMailAdvancedTLSEnabled && checkBoxStandardEncryption.Checked;
				radioButtonCustomEncryption.Enabled = radioButtonAutomaticEncryption.Enabled;
				// The stored custom password is decrypted only when system-generated passwords are
				// not the default and a password is stored. Otherwise Connect.Globals.Password
				// keeps what it holds.
				if (!MinoZoSettingsProvider.SystemGeneratedPasswordDefault && !string.IsNullOrEmpty(MinoZoSettingsProvider.SecurMailCustomPassword))
				{
					Crypto crypto = new Crypto();
					Connect.Globals.Password = crypto.RSADecrypt(MinoZoSettingsProvider.SecurMailCustomPassword);
				}
				// A stored password starts masked; the placeholder is shown in plain text.
				_showEncryptionPassword = string.IsNullOrEmpty(Connect.Globals.Password);
				// A PasswordChar of '\0' shows the text unmasked.
				textBoxEncryptionCustomPassword.PasswordChar = _showEncryptionPassword ? '\0' : '•';
				pictureBoxEncryptionEye.Image = _showEncryptionPassword ? Resources.password_eye_icon_8 : Resources.password_eye_icon_8___Strikethrough;

				SetESignOptions(true);

				// attachments
				checkBoxConvertOfficeAttachments.Checked = MinoZoSettingsProvider.OfficePDFDefault;
				checkBoxConvertOfficeAttachments.Enabled = MinoZoSettingsProvider.OfficePDFEnabled;
				checkBoxConvertPDFDefault.Checked = MinoZoSettingsProvider.ConvertPDFPreselectDefault;
				checkBoxConvertPDFDefault.Enabled = MinoZoSettingsProvider.ConvertPDFPreselectEnabled && checkBoxConvertOfficeAttachments.Checked;
				checkBoxEnableCleanMetadata.Checked = MinoZoSettingsProvider.OfficeMetadataCleanDefault;
				checkBoxEnableCleanMetadata.Enabled = MinoZoSettingsProvider.OfficeMetadataCleanEnabled;
				checkBoxCleanMetadataDefault.Checked = MinoZoSettingsProvider.MetaScrubPreselectDefault;
				checkBoxCleanMetadataDefault.Enabled = MinoZoSettingsProvider.MetaScrubPreselectEnabled && checkBoxEnableCleanMetadata.Checked;
				checkBoxEnableZip.Checked = MinoZoSettingsProvider.ZipDefault;
				checkBoxEnableZip.Enabled = MinoZoSettingsProvider.ZipEnabled;
				checkBoxZipDefault.Checked = MinoZoSettingsProvider.ZipPreselectDefault;
				checkBoxZipDefault.Enabled = MinoZoSettingsProvider.ZipPreselectEnabled && checkBoxEnableZip.Checked;

				// side note
				checkBoxSideNoteEnabled.Checked = MinoZoSettingsProvider.SideNoteDefault;
				checkBoxSideNoteEnabled.Enabled = MinoZoSettingsProvider.SideNoteEnabled;

				// signature pad
				checkBoxEnableSignaturePadOption.Checked = MinoZoSettingsProvider.SignaturePadEnabledDefault;
				checkBoxEnableSignaturePadOption.Enabled = MinoZoSettingsProvider.SignaturePadEnabledEnabled;
				checkBoxSignRegisteredEmails.Checked = MinoZoSettingsProvider.SignaturePadUsePreselectDefault;
				checkBoxSignRegisteredEmails.Enabled = MinoZoSettingsProvider.SignaturePadUsePreselectEnabled && checkBoxEnableSignaturePadOption.Checked;

				// digital seal
				checkBoxEnableDigitalSealService.Checked = MinoZoSettingsProvider.DigitalSealDefault;
				checkBoxEnableDigitalSealService.Enabled = MinoZoSettingsProvider.DigitalSealEnabled;
				checkBoxDigitalSealDefault.Checked = MinoZoSettingsProvider.DigitalSealPreselectDefault;
				checkBoxDigitalSealDefault.Enabled = MinoZoSettingsProvider.DigitalSealPreselectEnabled && checkBoxEnableDigitalSealService.Checked;

				// client reference code
				checkBoxClientCodeEnable.Checked = MinoZoSettingsProvider.ReferenceCodeDefault;
				checkBoxClientCodeEnable.Enabled = MinoZoSettingsProvider.ReferenceCodeEnabled;
				checkBoxClientCodeSubjectLine.Checked = MinoZoSettingsProvider.ReferencecodeSubjectDefault;
				checkBoxClientCodeSubjectLine.Enabled = MinoZoSettingsProvider.ReferenceCodeSubjectEnabled && checkBoxClientCodeEnable.Checked;
				checkBoxClientCodeRequired.Checked = MinoZoSettingsProvider.ReferenceCodeRequired;
				checkBoxClientCodeRequired.Enabled = checkBoxClientCodeEnable.Checked;
				groupBoxClientCodes.Enabled = checkBoxClientCodeEnable.Checked;
				groupBoxClientCodeFile.Enabled = checkBoxClientCodeEnable.Checked;
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		/// <summary>
		/// A send-only configuration fixes the sending mode, and SaveSettings keeps none of the
		/// pane values, so the encryption pane only shows what that mode uses.
		/// </summary>
		private void SetSpecializedConfigurationOptions()
		{
			try
			{
				// This is set before SetNormalOptions because that method reads
				// checkBoxStandardEncryption.Checked to decide which encryption controls are
				// enabled.
				checkBoxStandardEncryption.Checked = MinoZoSettingsProvider.SendSecureOnlyDefault || MinoZoSettingsProvider.SendRegisteredSecureOnlyDefault;
				checkBoxStandardEncryption.Enabled = false;
				SetNormalOptions();
				// This overrides the preselect value that SetNormalOptions just loaded from the
				// normal settings.
				checkBoxEncryptionDefault.Checked = MinoZoSettingsProvider.SendSecureOnlyDefault;
				radioButtonAutomaticEncryption_CheckedChanged(null, EventArgs.Empty);
				// A disabled panel disables all of its child controls, whatever their own Enabled
				// value.
				panelEncryption.Enabled = false;
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		/// <summary>
		/// With initialize the e-sign pane is loaded from the settings; the controls that depend on
		/// the e-sign service and its methods are set in either case.
		/// </summary>
		private void SetESignOptions(bool initialize)
		{
			try
			{
				if (initialize)
				{
					checkBoxEnableESignOff.Checked = MinoZoSettingsProvider.eSignOffCapabilityDefault;
					checkBoxEnableESignOff.Enabled = MinoZoSettingsProvider.eSignOffCapabilityEnabled;
					checkBoxStandard.Checked = MinoZoSettingsProvider.eSignOffHandSignDefault;
					checkBoxXpress.Checked = MinoZoSettingsProvider.eSignOffMouseSignDefault;
					checkBoxTags.Checked = MinoZoSettingsProvider.eSignOffTagSignDefault;
					checkBoxESignDefault.Checked = MinoZoSettingsProvider.eSignOffPreselectDefault;
					checkBoxEsignEncryptDefault.Checked = MinoZoSettingsProvider.SecureEcontractPreselectDefault;
					checkBoxSequentialSign.Checked = MinoZoSettingsProvider.SignSequential;
					checkBoxUseContractsFolder.Checked = MinoZoSettingsProvider.UseContractsFolder;
					radioButtonHandSign.Checked = MinoZoSettingsProvider.eSignOffDefaultHandSignDefault;
					radioButtonEmailSign.Checked = MinoZoSettingsProvider.eSignOffDefaultMouseSignDefault;
					radioButtonTagSign.Checked = MinoZoSettingsProvider.eSignOffDefaultTagSignDefault;
					// SaveSettings compares against this to refresh the ribbon when the link changes.
					_esignLinkSet = MinoZoSettingsProvider.ShowAdvancedESignLink;
					checkBoxAdvancedEsignLink.Checked = _esignLinkSet;
					checkBoxAdvancedEsignLink.Visible = GetAdvancedESignLinkVisibility();
				}

				bool eSignOn = checkBoxEnableESignOff.Checked;
				// When called from the check box handler (initialize false), the policy Enabled
				// flags are not consulted, and each box follows only the e-sign box.
				checkBoxStandard.Enabled = eSignOn && (!initialize || MinoZoSettingsProvider.eSignOffHandSignEnabled);
				checkBoxXpress.Enabled = eSignOn && (!initialize || MinoZoSettingsProvider.eSignOffMouseSignEnabled);
				checkBoxTags.Enabled = eSignOn && (!initialize || MinoZoSettingsProvider.eSignOffTagSignEnabled);
				checkBoxESignDefault.Enabled = eSignOn && (!initialize || MinoZoSettingsProvider.eSignOffPreselectEnabled);
				checkBoxEsignEncryptDefault.Enabled = eSignOn && (!initialize || MinoZoSettingsProvider.SecureEcontractPreselectEnabled);
				checkBoxSequentialSign.Enabled = eSignOn;
				checkBoxUseContractsFolder.Enabled = eSignOn;
				checkBoxAdvancedEsignLink.Enabled = eSignOn;
				// A signing method can be the default only while it is offered.
				radioButtonHandSign.Enabled = eSignOn && checkBoxStandard.Checked;
				radioButtonEmailSign.Enabled = eSignOn && checkBoxXpress.Checked;
				radioButtonTagSign.Enabled = eSignOn && checkBoxTags.Checked;
				labelESignMethod.Enabled = eSignOn;
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		/// <summary>
		/// The advanced e-sign link is offered only in English, or when the chosen language is not
		/// installed, as in the send options dialog.
		/// </summary>
		private bool GetAdvancedESignLinkVisibility()
		{
			bool visible = true;
			try
			{
				string language = MinoZoSettingsProvider.LanguageString;
				// An empty setting falls back to the operating system language.
				if (string.IsNullOrEmpty(language))
				{
					language = Utilities.GetTwoLetterISOLanguageName();
				}
				// A language that is not installed leaves the link visible.
				if (Utilities.IsLanguageInstalled(language))
				{
					visible = language.Equals(Resources.EnglishCode, StringComparison.CurrentCultureIgnoreCase);
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				// On error the link is shown.
				visible = true;
			}
			return visible;
		}

		/// <summary>
		/// Receipts and the digital seal rely on inbox processing. Turning it on here does not turn
		/// the digital seal service on (see SaveSettings).
		/// </summary>
		private void SetInboxProcessingOptions()
		{
			_fromAdvancedInbox = true;
			bool inbox = checkBoxAdvancedProcessInbox.Checked;
			checkBoxUseReceiptsFolder.Enabled = inbox && MinoZoSettingsProvider.ReceiptsFolderEnabled;
			// Turning inbox processing off also clears the receipts folder box, not only disables
			// it.
			checkBoxUseReceiptsFolder.Checked = inbox && MinoZoSettingsProvider.UseReceiptsFolder;
			checkBoxLeaveReceiptNDR.Enabled = checkBoxUseReceiptsFolder.Enabled;
			if (!inbox)
			{
				// The digital seal pane is only disabled here; turning inbox processing back on
				// does not re-enable it.
				panelDigitalSealService.Enabled = false;
			}
		}

		/// <summary>
		/// Loads the File Share pane (when loadSettings is set) and always the service account pane
		/// from the stored values.
		/// </summary>
		private void SetLargeMailOptions(bool loadSettings)
		{
			try
			{
				if (loadSettings)
				{
					checkBoxEnableLargeMail.Checked = MinoZoSettingsProvider.LargeMailDefault;
					checkBoxEnableLargeMail.Enabled = MinoZoSettingsProvider.LargeMailEnabled;
					checkBoxLargeMailPreselect.Checked = MinoZoSettingsProvider.LargeMailSendDialogPreselectDefault;
					checkBoxLargeMailPreselect.Enabled = MinoZoSettingsProvider.LargeMailSendDialogPreselectEnabled && checkBoxEnableLargeMail.Checked;
					checkBoxLargeMailSize.Checked = MinoZoSettingsProvider.LargeMailAutosendDefault;
					checkBoxLargeMailSize.Enabled = MinoZoSettingsProvider.LargeMailAutosendEnabled && checkBoxEnableLargeMail.Checked;
					decimal size = MinoZoSettingsProvider.LargeMailAutosendSize;
					// NumericUpDown.Value throws ArgumentOutOfRangeException outside
					// Minimum..Maximum, so the stored size is clamped first. For example, a stored
					// 500 with a Maximum of 100 shows 100.
					numericUpDownLargeMailSize.Value = Math.Max(numericUpDownLargeMailSize.Minimum, Math.Min(numericUpDownLargeMailSize.Maximum, size));
					numericUpDownLargeMailSize.Enabled = checkBoxLargeMailSize.Enabled && checkBoxLargeMailSize.Checked;
					labelLargeMailSize.Enabled = checkBoxEnableLargeMail.Checked;
					labelMB.Enabled = checkBoxEnableLargeMail.Checked;
				}

				// The stored account values are RSA-encrypted; empty means nothing is stored.
				Crypto crypto = new Crypto();
				// An empty stored address shows the default address rather than a decrypted value.
				if (string.IsNullOrEmpty(MinoZoSettingsProvider.LargeMailEmailAddress))
					textBoxLargeMailEmailAddress.Text = Connect.Globals.DefaultEmailAddress;
				else
					textBoxLargeMailEmailAddress.Text = crypto.RSADecrypt(MinoZoSettingsProvider.LargeMailEmailAddress);

				string password = "";
				if (!string.IsNullOrEmpty(MinoZoSettingsProvider.LargeMailPassword))
					password = crypto.RSADecrypt(MinoZoSettingsProvider.LargeMailPassword);
				// The account password is always masked, unlike the encryption password.
				textBoxLargeMailPassword.PasswordChar = '•';
				textBoxLargeMailPassword.Text = password;

				string displayName = "";
				if (!string.IsNullOrEmpty(MinoZoSettingsProvider.LargeMailFirstName))
					displayName = crypto.RSADecrypt(MinoZoSettingsProvider.LargeMailFirstName);
				// The last name is appended after a space only when one is stored.
				if (!string.IsNullOrEmpty(MinoZoSettingsProvider.LargeMailLastName))
					displayName = displayName + " " + crypto.RSADecrypt(MinoZoSettingsProvider.LargeMailLastName);
				textBoxDisplayName.Text = displayName;

				// These flags record whether the name and the password start out empty.
				_largeMailNameBlank = string.IsNullOrEmpty(textBoxDisplayName.Text);
				_largeMailPasswordBlank = string.IsNullOrEmpty(textBoxLargeMailPassword.Text);

				textBoxLargeMailEmailAddress.Enabled = checkBoxEnableLargeMail.Checked;
				textBoxLargeMailPassword.Enabled = checkBoxEnableLargeMail.Checked;
				checkBoxLargeMailLoggedIn.Checked = Utilities.IsLargeMailLoggedOn();
				// The box only shows the signed-in state and is never edited by the user.
				checkBoxLargeMailLoggedIn.Enabled = false;
				SetLargeMailLoginButtonState();
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		/// <summary>
		/// Login needs an address and a password that meets the service rules; the account buttons
		/// follow the logged-in state. Nothing that reaches the service is offered offline.
		/// </summary>
		private void SetLargeMailLoginButtonState()
		{
			bool online = !Utilities.IsOutlookOffline();
			bool loggedIn = checkBoxLargeMailLoggedIn.Checked;
			// Login is offered only online, while signed out, and with an address and a password
			// that the service would accept.
			buttonLoginLargeMail.Enabled = online && !loggedIn && !string.IsNullOrEmpty(textBoxLargeMailEmailAddress.Text)
				&& Utilities.IsLargeMailPasswordValid(textBoxLargeMailPassword.Text);
			// Logging out is not gated on being online, unlike the buttons that reach the service.
			buttonLogoutLargeMail.Enabled = loggedIn;
			buttonLargeMailRegister.Enabled = online && !loggedIn;
			linkLabelResendActivationLink.Enabled = online && !loggedIn;
		}

		/// <summary>
		/// Fills the disappearing ink pane from the settings, with the enable and encrypt choices
		/// built from resource texts.
		/// </summary>
		private void InitInk()
		{
			try
			{
				// SaveInk compares the selected texts with these resources, so they replace the
				// designer items.
				comboBoxInkEnable.Items.Clear();
				comboBoxInkEnable.Items.AddRange(new object[] { Resources.Enable, Resources.Disable, Resources.Default });
				// Default takes precedence over Enable. When neither flag is set, Disable is
				// selected.
				string enable = Resources.Disable;
				if (MinoZoSettingsProvider.DisappearingInkDefault)
					enable = Resources.Default;
				else if (MinoZoSettingsProvider.DisappearingInkEnabled)
					enable = Resources.Enable;
				comboBoxInkEnable.SelectedIndex = comboBoxInkEnable.FindStringExact(enable);

				comboBoxEncryptInk.Items.Clear();
				comboBoxEncryptInk.Items.AddRange(new object[] { Resources.Yes, Resources.No });
				// Index 0 is Yes and index 1 is No, in the order the items were just added.
				comboBoxEncryptInk.SelectedIndex = MinoZoSettingsProvider.DisappearingInkEncrypt ? 0 : 1;

				// A stored value that matches no item leaves the current selection as it is.
				int index = FindItemByNumber(comboBoxInkNumberViews, MinoZoSettingsProvider.DisappearingInkViews);
				if (index >= 0)
					comboBoxInkNumberViews.SelectedIndex = index;
				index = FindItemByNumber(comboBoxInkViewTime, MinoZoSettingsProvider.DisappearingInkViewTime);
				if (index >= 0)
					comboBoxInkViewTime.SelectedIndex = index;

				if (!string.IsNullOrEmpty(MinoZoSettingsProvider.DisappearingInkLinkText))
					textBoxInkLinkText.Text = MinoZoSettingsProvider.DisappearingInkLinkText;
				else
					textBoxInkLinkText.Text = Resources.ClickToViewPrivateText;

				InkEnableDisable(true);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		/// <summary>
		/// The view options apply only while disappearing ink is not disabled. A change made by the
		/// user also refreshes the side note recommendation, which depends on ink.
		/// </summary>
		private void InkEnableDisable(bool initialize)
		{
			try
			{
				// Any text other than the Disable resource counts as on, including empty text when
				// nothing is selected.
				bool inkOn = !comboBoxInkEnable.Text.Equals(Resources.Disable, StringComparison.CurrentCultureIgnoreCase);
				comboBoxEncryptInk.Enabled = inkOn;
				labelEncryptInk.Enabled = inkOn;
				comboBoxInkNumberViews.Enabled = inkOn;
				labelNumberViews.Enabled = inkOn;
				comboBoxInkViewTime.Enabled = inkOn;
				labelViewLength.Enabled = inkOn;
				textBoxInkLinkText.Enabled = inkOn;
				labelViewingLinkText.Enabled = inkOn;
				if (!initialize)
				{
					InitLanmeLioRecommends();
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		/// <summary>
		/// Shows the recommendation choices kept in the _recommends fields. The side note
		/// recommendation needs the side note service, and side notes or disappearing ink on.
		/// </summary>
		private void InitLanmeLioRecommends()
		{
			try
			{
				checkBoxEnableRecommendsTrack.Checked = _recommendsTrackEnabled;
				// The encrypt and e-sign boxes take the stored choice only while enabled; a
				// disabled box keeps its current state.
				if (checkBoxEnableRecommendsEncrypt.Enabled)
					checkBoxEnableRecommendsEncrypt.Checked = _recommendsEncryptEnabled;
				if (checkBoxLanmeLioRecommendsESign.Enabled)
					checkBoxLanmeLioRecommendsESign.Checked = _recommendsESignEnabled;

				bool inkOn = !comboBoxInkEnable.Text.Equals(Resources.Disable, StringComparison.CurrentCultureIgnoreCase);
				// The side note recommendation is offered when the side note box is enabled and
				// either side notes or disappearing ink are on.
				bool sideNoteAvailable = checkBoxSideNoteEnabled.Enabled && (checkBoxSideNoteEnabled.Checked || inkOn);
				checkBoxSideNote.Enabled = sideNoteAvailable;
				checkBoxSideNote.Checked = sideNoteAvailable && _recommendsSideNoteEnabled;

				bool anyRecommendation = checkBoxEnableRecommendsTrack.Checked || checkBoxEnableRecommendsEncrypt.Checked
					|| checkBoxLanmeLioRecommendsESign.Checked || checkBoxSideNote.Checked;
				comboBoxLanmeLioRecommendsDefault.Enabled = anyRecommendation;
				labelLanmeLioRecommendsDefault.Enabled = anyRecommendation;

				// The default choice is loaded once; later calls keep what the user picked.
				if (comboBoxLanmeLioRecommendsDefault.SelectedIndex < 0 && comboBoxLanmeLioRecommendsDefault.Items.Count > 0)
				{
					int recommended = comboBoxLanmeLioRecommendsDefault.FindStringExact(Resources.LanmeLioRecommendation);
					// For example, if the recommendation item is at index 0 and the setting is
					// off, index 1 is chosen. If the item is not found and the setting is on, the
					// index is -1 and the range check leaves the selection empty.
					int index = MinoZoSettingsProvider.LanmeLioRecommendsAsDefault ? recommended : (recommended == 0 ? 1 : 0);
					if (index >= 0 && index < comboBoxLanmeLioRecommendsDefault.Items.Count)
						comboBoxLanmeLioRecommendsDefault.SelectedIndex = index;
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		/// <summary>
		/// A reset button is offered while its recommendation is snoozed, i.e. a re-enable time is
		/// pending or a timed flag is off.
		/// </summary>
		private void SetResetSnoozeButtons()
		{
			try
			{
				// DateTime.MinValue means no re-enable time is pending.
				buttonResetTrackSnooze.Enabled = !MinoZoSettingsProvider.RecommendsTrackTimedEnabled
					|| MinoZoSettingsProvider.RecommendsTrackReenableTime != DateTime.MinValue;
				buttonResetEncryptSnooze.Enabled = !MinoZoSettingsProvider.RecommendsEncryptMessageEnabled
					|| !MinoZoSettingsProvider.RecommendsEncryptTransmissionEnabled
					|| MinoZoSettingsProvider.RecommendsEncryptMessageReenableTime != DateTime.MinValue
					|| MinoZoSettingsProvider.RecommendsEncryptTransmissionReenableTime != DateTime.MinValue;
				buttonResetESignSnooze.Enabled = !MinoZoSettingsProvider.RecommendsESignOneClickEnabled
					|| !MinoZoSettingsProvider.RecommendsESignEPaperEnabled
					|| !MinoZoSettingsProvider.RecommendsESignTagsEnabled
					|| MinoZoSettingsProvider.RecommendsESignOneClickReenableTime != DateTime.MinValue
					|| MinoZoSettingsProvider.RecommendsESignEPaperReenableTime != DateTime.MinValue
					|| MinoZoSettingsProvider.RecommendsESignTagsReenableTime != DateTime.MinValue;
				buttonResetSideNoteSnooze.Enabled = !MinoZoSettingsProvider.RecommendsSideNoteTimedEnabled
					|| MinoZoSettingsProvider.RecommendsSideNoteReenableTime != DateTime.MinValue;
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		private void InitSendByLanmeLioRules()
		{
			try
			{
				// The rule text is what the remove handler parses back into address and domain; the
				// action shows in a second column.
				PrepareRuleList(listViewLanmeLioDomain);
				listViewLanmeLioDomain.BeginUpdate();
				listViewLanmeLioDomain.Items.Clear();
				if (_sendByLanmeLioRules != null)
				{
					foreach (SendByLanmeLioRule rule in _sendByLanmeLioRules)
					{
						ListViewItem item = new ListViewItem(RuleText(rule.Email, rule.Domain));
						item.SubItems.Add(rule.ActionString);
						listViewLanmeLioDomain.Items.Add(item);
					}
				}
				listViewLanmeLioDomain.EndUpdate();
				buttonRemoveLanmeLioDomain.Enabled = false;
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		private void InitRightRecipientRules()
		{
			try
			{
				listViewRRSafeSenders.BeginUpdate();
				listViewRRSafeSenders.Items.Clear();
				if (_rightRecipientRules != null)
				{
					foreach (RightRecipientRule rule in _rightRecipientRules)
					{
						listViewRRSafeSenders.Items.Add(RuleText(rule.Email, rule.Domain));
					}
				}
				listViewRRSafeSenders.EndUpdate();
				buttonRemoveRRSafeSender.Enabled = false;
				buttonAddRRSafeSender.Enabled = !string.IsNullOrEmpty(textBoxRRSafeSender.Text);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		private void InitSafeSendersRules()
		{
			try
			{
				listBoxSafeSenders.BeginUpdate();
				listBoxSafeSenders.Items.Clear();
				if (_safeSendersRules != null)
				{
					foreach (SafeSenderRule rule in _safeSendersRules)
					{
						listBoxSafeSenders.Items.Add(rule.Email);
					}
				}
				listBoxSafeSenders.EndUpdate();
				buttonRemoveSafeSender.Enabled = false;
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		/// <summary>
		/// "name@domain" for an address rule, the domain alone for a domain rule.
		/// </summary>
		private static string RuleText(string email, string domain)
		{
			return string.IsNullOrEmpty(email) ? domain : email + "@" + domain;
		}

		/// <summary>
		/// One row per rule, with the address or domain and the action side by side.
		/// </summary>
		private static void PrepareRuleList(ListView list)
		{
			list.View = View.Details;
			// Columns are added only on the first call, so reloading the rules does not add them
			// again.
			if (list.Columns.Count == 0)
			{
				// The width is shared two thirds to one third after a small margin, with a floor
				// of 100. For example, a client width of 304 gives 300, split into columns of 200
				// and 100; a narrow list gives 100, split into 66 and 33.
				int width = Math.Max(list.ClientSize.Width - 4, 100);
				list.Columns.Add("", width * 2 / 3);
				list.Columns.Add("", width / 3);
			}
		}

		/// <summary>
		/// Loads the Data Shield refresh interval and the message types it applies to, then sets
		/// what is enabled.
		/// </summary>
		private void InitDataShieldRefresh()
		{
			try
			{
				// A refresh of 0 stands for continuous, which has its own item rather than a
				// number.
				int refresh = MinoZoSettingsProvider.RecipientListRefresh;
				int index = (refresh == 0)
					? comboBoxDataShieldListRefresh.FindStringExact(Resources.Continuous)
					: FindItemByNumber(comboBoxDataShieldListRefresh, refresh);
				if (index >= 0)
					comboBoxDataShieldListRefresh.SelectedIndex = index;
				// _dataShieldRefresh keeps the last non-zero interval, so continuous does not
				// overwrite it.
				if (refresh > 0)
					_dataShieldRefresh = refresh;

				checkBoxEncrypted.Checked = MinoZoSettingsProvider.RightRecipientEncrypt;
				checkBoxESign.Checked = MinoZoSettingsProvider.RightRecipientESign;
				checkBoxRegisteredMarked.Checked = MinoZoSettingsProvider.RightRecipientTrack;
				checkBoxRegisteredUnmarked.Checked = MinoZoSettingsProvider.RightRecipientUnmarked;
				checkBoxFileShare.Checked = MinoZoSettingsProvider.RightRecipientFileShare;

				DataShieldEnableDisable();
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		/// <summary>
		/// Every Data Shield option follows the enable box. The verified recipient buttons also need
		/// a refresh interval other than continuous.
		/// </summary>
		private void DataShieldEnableDisable()
		{
			try
			{
				bool on = checkBoxEnableLookalikeDomain.Checked;
				labelVerifiedRecipListRefresh.Enabled = on;
				comboBoxDataShieldListRefresh.Enabled = on;
				// The view and clear buttons stay off while the refresh interval is continuous
				// (0).
				buttonViewVerifiedRecips.Enabled = on && GetDataShieldRefreshInterval() != 0;
				buttonClearVerifiedRecips.Enabled = buttonViewVerifiedRecips.Enabled;
				labelLookalikeTimeout.Enabled = on;
				numericUpDownLookalikeTimeout.Enabled = on;
				labelSeconds.Enabled = on;
				labelRightRecipientEnabledFor.Enabled = on;
				checkBoxEncrypted.Enabled = on;
				checkBoxRegisteredMarked.Enabled = on;
				checkBoxRegisteredUnmarked.Enabled = on;
				checkBoxESign.Enabled = on;
				checkBoxFileShare.Enabled = on;
				labelRRSafeAddress.Enabled = on;
				labelRRSafeExamples.Enabled = on;
				textBoxRRSafeSender.Enabled = on;
				listViewRRSafeSenders.Enabled = on;
				buttonAddRRSafeSender.Enabled = on && !string.IsNullOrEmpty(textBoxRRSafeSender.Text);
				// The remove button needs a selected rule as well as Data Shield being on.
				buttonRemoveRRSafeSender.Enabled = on && listViewRRSafeSenders.SelectedItems.Count > 0;
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		/// <summary>
		/// Index of the first item whose leading number (the text before the first space, or the
		/// whole text) equals number, or -1.
		/// </summary>
		private static int FindItemByNumber(ComboBox comboBox, int number)
		{
			for (int i = 0; i < comboBox.Items.Count; i++)
			{
				string text = comboBox.Items[i].ToString().Trim();
				int space = text.IndexOf(' ');
				int value;
				// The item text is trimmed, so a space is never at index 0. For example, "15
				// minutes" parses as 15, "30" parses as 30, and text with no leading number never
				// matches.
				if (int.TryParse(space > 0 ? text.Substring(0, space) : text, out value) && value == number)
					return i;
			}
			return -1;
		}

		private void InitAdvancedSending()
		{
			try
			{
				radioButtonAdvancedMarked.Checked = _advancedSendMarked;
				radioButtonAdvancedUnmarked.Checked = _advancedSendUnmarked;
				radioButtonAdvancedEncrypt.Checked = _advancedSendEncrypt;
				radioButtonAdvancedESign.Checked = _advancedSendESign;
				radioButtonAdvancedActiveTrackerUnmarked.Checked = _advancedSendUnmarkedActiveTracker;
				InitDisplaySendRegisteredButton();
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		/// <summary>
		/// With no advanced sending mode chosen the Send Registered button must stay, so its box is
		/// checked and locked, as buttonAdvancedClear_Click does.
		/// </summary>
		private void InitDisplaySendRegisteredButton()
		{
			EnableApplyButton(true);
			// Any chosen advanced sending mode leaves the box free to change.
			if (radioButtonAdvancedMarked.Checked || radioButtonAdvancedUnmarked.Checked || radioButtonAdvancedEncrypt.Checked
				|| radioButtonAdvancedESign.Checked || radioButtonAdvancedActiveTrackerUnmarked.Checked)
			{
				checkBoxDisplaySendRegisteredButton.Enabled = true;
			}
			else
			{
				checkBoxDisplaySendRegisteredButton.Checked = true;
				checkBoxDisplaySendRegisteredButton.Enabled = false;
			}
		}

		#endregion

		#region Option check boxes

		/// <summary>
		/// A "preselect" box is only meaningful while its option is on, so it follows the option.
		/// </summary>
		private void SetDependentOption(CheckBox option, CheckBox dependent)
		{
			EnableApplyButton(true);
			// Only the option's state is checked here, not the policy flag consulted when the pane
			// is filled.
			dependent.Enabled = option.Checked;
			// Unchecking the option clears the dependent box; checking it again does not restore
			// the dependent box.
			if (!option.Checked)
			{
				dependent.Checked = false;
			}
		}

		private void checkBoxConvertOfficeAttachments_CheckedChanged(object sender, EventArgs e)
		{
			SetDependentOption(checkBoxConvertOfficeAttachments, checkBoxConvertPDFDefault);
		}

		private void checkBoxEnableCleanMetadata_CheckedChanged(object sender, EventArgs e)
		{
			SetDependentOption(checkBoxEnableCleanMetadata, checkBoxCleanMetadataDefault);
		}

		private void checkBoxEnableZip_CheckedChanged(object sender, EventArgs e)
		{
			SetDependentOption(checkBoxEnableZip, checkBoxZipDefault);
		}

		private void checkBoxEnableRegisterReply_CheckedChanged(object sender, EventArgs e)
		{
			SetDependentOption(checkBoxEnableRegisterReply, checkBoxRegisterReplyDefault);
		}

		private void checkBoxEnableDigitalSealService_CheckedChanged(object sender, EventArgs e)
		{
			SetDependentOption(checkBoxEnableDigitalSealService, checkBoxDigitalSealDefault);
		}

		private void checkBoxEnableSignaturePadOption_CheckedChanged(object sender, EventArgs e)
		{
			SetDependentOption(checkBoxEnableSignaturePadOption, checkBoxSignRegisteredEmails);
		}

		private void checkBoxNoBanners_CheckedChanged(object sender, EventArgs e)
		{
			SetDependentOption(checkBoxNoBanners, checkBoxUnmarkedDefault);
		}

		private void checkBoxUnmarkedDefault_CheckedChanged(object sender, EventArgs e)
		{
			EnableApplyButton(true);
		}

		private void checkBoxEncryptionDefault_CheckedChanged(object sender, EventArgs e)
		{
			EnableApplyButton(true);
		}

		private void checkBoxEmailCustomPassword_CheckedChanged(object sender, EventArgs e)
		{
			EnableApplyButton(true);
		}

		private void checkBoxESignDefault_CheckedChanged(object sender, EventArgs e)
		{
			EnableApplyButton(true);
		}

		private void checkBoxEnableESignOff_CheckedChanged(object sender, EventArgs e)
		{
			EnableApplyButton(true);
			SetESignOptions(false);
		}

		/// <summary>
		/// The encryption options are offered only while the encryption service is on.
		/// </summary>
		private void checkBoxStandardEncryption_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				EnableApplyButton(true);
				bool on = checkBoxStandardEncryption.Checked;
				labelEncryptUIDefaults.Enabled = on;
				checkBoxEncryptionDefault.Enabled = on;
				if (!on)
				{
					checkBoxEncryptionDefault.Checked = false;
				}
				radioButtonAutomaticEncryption.Enabled = on;
				radioButtonCustomEncryption.Enabled = on;
				textBoxEncryptionCustomPassword.Enabled = on;
				pictureBoxEncryptionEye.Enabled = on;
				checkBoxSavePassword.Enabled = on;
				// Emailing the custom password also requires the AutoPasswordEnabled policy.
				checkBoxEmailCustomPassword.Enabled = on && MinoZoSettingsProvider.AutoPasswordEnabled;
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		#endregion

		#region Client reference codes

		private void textBoxAddClientCode_TextChanged(object sender, EventArgs e)
		{
			// Text made only of whitespace keeps Add disabled.
			buttonAddClientCode.Enabled = !string.IsNullOrEmpty(textBoxAddClientCode.Text.Trim());
		}

		private void listBoxClientCodes_SelectedIndexChanged(object sender, EventArgs e)
		{
			buttonRemoveClientCode.Enabled = listBoxClientCodes.SelectedItems.Count > 0;
		}

		private void buttonAddClientCode_Click(object sender, EventArgs e)
		{
			try
			{
				string code = textBoxAddClientCode.Text.Trim();
				// Codes are checked against the configured format, as when the file is loaded.
				if (Utilities.TestClientCodeFormat(code))
				{
					// A duplicate code is skipped without a message, but the text box is still
					// cleared.
					if (!listBoxClientCodes.Items.Contains(code))
					{
						listBoxClientCodes.Items.Add(code);
					}
					textBoxAddClientCode.Text = "";
					EnableApplyButton(true);
				}
				else
				{
					int codeLength = Utilities.ReturnClientCodeFormatSize();
					// A format size of 0 or less gives the message without a length.
					string message = (codeLength > 0)
						? string.Format(Resources.PleaseInsertClientCodeWithCodeLength, codeLength)
						: Resources.PleaseInsertClientCode;
					MessageBox.Show(this, message, Resources.ClientCodeFormatError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		private void buttonRemoveClientCode_Click(object sender, EventArgs e)
		{
			try
			{
				// Walks backwards so removing an item does not shift the ones still to visit.
				for (int i = listBoxClientCodes.SelectedIndices.Count - 1; i >= 0; i--)
				{
					// SelectedIndices lists indices in ascending order, so this removes from the
					// highest index down.
					listBoxClientCodes.Items.RemoveAt(listBoxClientCodes.SelectedIndices[i]);
				}
				buttonRemoveClientCode.Enabled = false;
				EnableApplyButton(true);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		/// <summary>
		/// A file that does not exist yet is accepted; SaveSettings creates it with the listed
		/// codes.
		/// </summary>
		private void buttonBrowseForClientCodes_Click(object sender, EventArgs e)
		{
			try
			{
				_dialog = new OpenFileDialog();
				_dialog.Title = Resources.SelectClientCodesFileLocation;
				// CheckFileExists is off so that a new file name can be typed.
				_dialog.CheckFileExists = false;
				// The dialog opens at the current file's folder and name when one is set.
				if (!string.IsNullOrEmpty(textBoxClientCodeFileName.Text))
				{
					_dialog.InitialDirectory = Path.GetDirectoryName(textBoxClientCodeFileName.Text);
					_dialog.FileName = Path.GetFileName(textBoxClientCodeFileName.Text);
				}
				if (_dialog.ShowDialog(this) == DialogResult.OK)
				{
					textBoxClientCodeFileName.Text = _dialog.FileName;
					// Only an existing file reloads the list; a new name keeps the codes already
					// listed.
					if (File.Exists(_dialog.FileName))
					{
						SetupClientCodeListBox(_dialog.FileName);
					}
					EnableApplyButton(true);
				}
				_dialog.Dispose();
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		#endregion

		#region Signature pad

		private void MakeBlankSignaturePadImage()
		{
			try
			{
				_signaturePadImage = Resources.SignatureBlank;
				pictureBoxSignaturePad.Image = _signaturePadImage;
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
				// The first press starts on a blank image, so strokes never land on the loaded
				// signature.
				if (!_signatureStarted)
				{
					_signaturePadImage = Resources.SignatureBlank;
					_signatureStarted = true;
				}
				_signaturePadMouseDown = true;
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
					// With no image yet, strokes go onto a new bitmap the size of the pad.
					if (_signaturePadImage == null)
					{
						_signaturePadImage = new Bitmap(pictureBoxSignaturePad.Width, pictureBoxSignaturePad.Height);
					}
					using (Graphics graphics = Graphics.FromImage(_signaturePadImage))
					using (Pen pen = new Pen(Color.Black, 2))
					{
						graphics.SmoothingMode = SmoothingMode.HighQuality;
						graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
						// Each move draws a segment from the last point, so a stroke is drawn as a
						// chain of short lines.
						graphics.DrawLine(pen, _signaturePadLastX, _signaturePadLastY, e.X, e.Y);
					}
					// Reassigning the image makes the picture box show the new stroke.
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
			_signaturePadMouseDown = false;
		}

		private void buttonSignatureClear_Click(object sender, EventArgs e)
		{
			MakeBlankSignaturePadImage();
		}

		/// <summary>
		/// The pad holds the default signature, which the send dialogs preselect.
		/// </summary>
		private void buttonSignatureSave_Click(object sender, EventArgs e)
		{
			try
			{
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

		private void buttonSignatureDelete_Click(object sender, EventArgs e)
		{
			try
			{
				SignaturePad.DeleteSignaturePadImage(true);
				MakeBlankSignaturePadImage();
				// The next press on the pad starts again from a blank image.
				_signatureStarted = false;
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		private void buttonExpandSignaure_Click(object sender, EventArgs e)
		{
			try
			{
				ExpandedSignaturePadForm expanded = new ExpandedSignaturePadForm();
				DialogResult result = expanded.ShowDialog(this);
				expanded.Dispose();
				// The enlarged pad saves the default signature on OK, so the pad shows it again.
				if (result == DialogResult.OK)
				{
					LoadDefaultSignature();
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		/// <summary>
		/// A picture file becomes the default signature, scaled to the pad.
		/// </summary>
		private void buttonBrowseForSignature_Click(object sender, EventArgs e)
		{
			try
			{
				_dialog = new OpenFileDialog();
				_dialog.Title = Resources.SelectJPGSignatureFile;
				_dialog.CheckFileExists = true;
				if (_dialog.ShowDialog(this) == DialogResult.OK)
				{
					textBoxSignatureFile.Text = _dialog.FileName;
					Bitmap signature;
					// Image.FromFile keeps the file locked until disposed, so the picture is
					// copied into a bitmap at the pad's size and the source is released.
					using (Image image = Image.FromFile(_dialog.FileName))
					{
						signature = new Bitmap(image, pictureBoxSignaturePad.Width, pictureBoxSignaturePad.Height);
					}
					// The pad is reloaded only when the save reports success.
					if (SignaturePad.SaveSignaturePadImage(signature, true))
					{
						LoadDefaultSignature();
					}
				}
				_dialog.Dispose();
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		private void LoadDefaultSignature()
		{
			Bitmap signature = SignaturePad.GetSignaturePadImage(true);
			if (signature != null)
			{
				// White becomes transparent so the signature shows without its background.
				signature.MakeTransparent(Color.White);
				_signaturePadImage = signature;
				pictureBoxSignaturePad.Image = signature;
				// Clearing the flag makes the next press start a blank image instead of drawing
				// over the loaded signature.
				_signatureStarted = false;
			}
		}

		private void radioButtonDrawSignature_CheckedChanged(object sender, EventArgs e)
		{
			SetSignatureSource();
		}

		private void radioButtonSavedSignature_CheckedChanged(object sender, EventArgs e)
		{
			SetSignatureSource();
		}

		/// <summary>
		/// Either the pad and its buttons or the signature file controls are usable.
		/// </summary>
		private void SetSignatureSource()
		{
			bool draw = radioButtonDrawSignature.Checked;
			labelDrawSignature.Enabled = draw;
			pictureBoxSignaturePad.Enabled = draw;
			buttonSignatureSave.Enabled = draw;
			buttonSignatureDelete.Enabled = draw;
			buttonExpandSignature.Enabled = draw;
			buttonSignatureClear.Enabled = draw;
			labelSigningName.Enabled = draw;
			textBoxSigningName.Enabled = draw;
			labelSignatureFile.Enabled = !draw;
			textBoxSignatureFile.Enabled = !draw;
			buttonBrowseForSignature.Enabled = !draw;
		}

		#endregion

		#region Service account and File Share

		private void textBoxLargeMailEmailAddress_TextChanged(object sender, EventArgs e)
		{
			EnableApplyButton(true);
			SetLargeMailLoginButtonState();
		}

		private void textBoxLargeMailPassword_TextChanged(object sender, EventArgs e)
		{
			EnableApplyButton(true);
			// This keeps the blank flag in step with the box as the user types.
			_largeMailPasswordBlank = string.IsNullOrEmpty(textBoxLargeMailPassword.Text);
			SetLargeMailLoginButtonState();
		}

		private void textBoxDisplayName_TextChanged(object sender, EventArgs e)
		{
			EnableApplyButton(true);
			_largeMailNameBlank = string.IsNullOrEmpty(textBoxDisplayName.Text);
		}

		/// <summary>
		/// Signs in with the typed credentials; on success the token and the credentials are kept,
		/// as the login dialog does.
		/// </summary>
		private void buttonLoginLargeMail_Click(object sender, EventArgs e)
		{
			string message = "";
			MessageBoxIcon icon = MessageBoxIcon.Information;
			try
			{
				Cursor = Cursors.WaitCursor;
				REST_API api = Connect.Globals.LargeMailAPI;
				// On failure, the error description comes from api.ErrorStatus.
				if (api.GetToken(textBoxLargeMailEmailAddress.Text, textBoxLargeMailPassword.Text))
				{
					Utilities.SaveLargeMailToken();
					_largeMailLoginSuccessful = true;
					// The typed credentials are stored and saved only after the service has
					// accepted them.
					SaveLargeMailSettings();
					MinoZoSettingsProvider.Save();
					checkBoxLargeMailLoggedIn.Checked = true;
					message = Resources.LargeMailLoginSuccess;
				}
				else
				{
					// A failed login clears any stored token and marks the account as signed out.
					Utilities.ClearLargeMailAuthenticationToken();
					_largeMailLoginSuccessful = false;
					checkBoxLargeMailLoggedIn.Checked = false;
					message = api.ErrorStatus.error_description;
					icon = MessageBoxIcon.Warning;
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				message = ex.Message;
				icon = MessageBoxIcon.Error;
			}
			// The cursor and the button state are restored on success, failure and error.
			Cursor = Cursors.Default;
			SetLargeMailLoginButtonState();
			if (!string.IsNullOrEmpty(message))
			{
				MessageBox.Show(this, message, Resources.LanmeLio, MessageBoxButtons.OK, icon);
			}
		}

		private void buttonLargeMailRegister_Click(object sender, EventArgs e)
		{
			try
			{
				// The activation page follows only a completed registration, as in the login dialog.
				FormRegistrationWizard1 registration = new FormRegistrationWizard1();
				DialogResult result = registration.ShowDialog(this);
				registration.Dispose();
				if (result == DialogResult.OK)
				{
					FormRegistrationWizard2 activation = new FormRegistrationWizard2();
					activation.ShowDialog(this);
					activation.Dispose();
				}
				// The account pane is reloaded however the wizard ended, since registration may
				// have stored new values.
				SetLargeMailOptions(true);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		private void buttonLearnMore_Click(object sender, EventArgs e)
		{
			Utilities.StartBrowser(Resources.LanmeLioLearnMoreURL);
		}

		#endregion
	}
}
