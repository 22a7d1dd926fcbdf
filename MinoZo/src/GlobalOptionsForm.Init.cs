/*
 * Fills the global options form with its localized text and its saved settings. InitLabels only
 * assigns captions, images and the version string from the project resources, with one call to
 * InitActiveTrackerComboControls partway through. InitSettings reads values from
 * MinoZoSettingsProvider and rule lists from Connect.Globals, then sets each control's Checked,
 * Text and Enabled state, often making one control's Enabled state follow another control set just
 * before it. Several private fields are filled before the Init* helper that follows them is
 * called. InitSettings ends by turning the Apply button off, so the form opens with no pending
 * changes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.ServiceModel;
using System.ComponentModel;
using System.Web;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;

namespace MinoZo
{
    internal partial class GlobalOptionsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sets the caption of every control group in the order of the option panes: rDocs, user
        /// interface, recommends, advanced, track and prove, side-note, attachments, data shield,
        /// encrypt, safe senders, sign, digital seal, register reply, language, client code,
        /// account, signature pad and large mail. It reads no saved settings, so running it again
        /// only rewrites the same resource text.
        /// </summary>
        void InitLabels()
        {
            this.Text = MinoZo.Properties.Resources.PropertyPageCaption;
            this.Icon = MinoZo.Properties.Resources.LanmeLio_Icon;
            buttonHelp.Image = MinoZo.Properties.Resources.Question_Mark_24X24;
            buttonPlayTutorial.Image = MinoZo.Properties.Resources.GradHatGif;
            this.buttonCancel.Text = MinoZo.Properties.Resources.Cancel;
            this.buttonOK.Text = MinoZo.Properties.Resources.OK;
            this.buttonApply.Text = MinoZo.Properties.Resources.Apply;
            this.buttonSupportRequest.Text = MinoZo.Properties.Resources.SupportRequest;
            this.buttonRestoreDefaults.Text = MinoZo.Properties.Resources.RestoreDefaults;
            // AddinVersion is a format string; the assembly version fills its placeholder, so the
            // resource must contain a {0} slot for the version to appear.
            this.labelVersion.Text = String.Format(MinoZo.Properties.Resources.AddinVersion, MinoZo.Utilities.AssemblyVersion);

            //rDocs controls
            this.buttonSynch.Text = MinoZo.Properties.Resources.Synch;
            // The rDocs captions only name the attachment, access-control and expiration choices;
            // which radio button is selected is set elsewhere.
            this.labelRDocsAttachment.Text = MinoZo.Properties.Resources.RDocsAttachmentControl;
            this.labelAccessControlDefault.Text = MinoZo.Properties.Resources.AccessControlDefault;
            this.radioButtonTrackViews.Text = MinoZo.Properties.Resources.TrackViews;
            this.radioButtonTrackReaders.Text = MinoZo.Properties.Resources.TrackReaders;
            radioButtonLimitReaders.Text = MinoZo.Properties.Resources.LimitReaders;
            this.buttonLogIntoRDocs.Text = MinoZo.Properties.Resources.LogIntoRDocs;
            this.labelDefaultRDocsExpirationOption.Text = MinoZo.Properties.Resources.DefaultExpirationOption;
            this.radioButtonExpirationByDate.Text = MinoZo.Properties.Resources.ExpirationByDate;
            this.labelDefaultRDocsDays.Text = MinoZo.Properties.Resources.DefaultExpirationIfSelected;
            this.radioButtonExpirationByDays.Text = MinoZo.Properties.Resources.ExpirationByDays;
            this.labelSendByFileShare.Text = MinoZo.Properties.Resources.SendByFileShare;
            this.checkBoxSendRDocsByFileShareDefault.Text = MinoZo.Properties.Resources.RDocsFileShareByDefault;

            //User Interface Controls
            this.labelActiveTrackerCaption.Text = MinoZo.Properties.Resources.ActiveTracker;
            this.labelUserInterfaceDefaultSettings.Text = MinoZo.Properties.Resources.UIDefaultSettings;
            this.checkBoxEnableActiveTracker.Text = MinoZo.Properties.Resources.EnableActiveTracker;
            this.checkBoxPreselectActiveTracker.Text = MinoZo.Properties.Resources.PreselectActiveTracker;
            this.labelNotificationOption.Text = MinoZo.Properties.Resources.NotificationOption;
            this.labelSecurityThrottle.Text = MinoZo.Properties.Resources.SecurityThrottle;
            this.labelAlertsToInclude.Text = MinoZo.Properties.Resources.AlertsToInclude;
            checkBoxGreen.Text = MinoZo.Properties.Resources.Green;
            checkBoxYellow.Text = MinoZo.Properties.Resources.Yellow;
            checkBoxRed.Text = MinoZo.Properties.Resources.Red;
            checkBoxUseActivitiesFolder.Text = MinoZo.Properties.Resources.UseLanmeLioActivitiesFolder;
            checkBoxRiskLevelGreen.Text = MinoZo.Properties.Resources.RiskLevelGreen;
            checkBoxRiskLevelYellow.Text = MinoZo.Properties.Resources.RiskLevelYellow;
            checkBoxRiskLevelRed.Text = MinoZo.Properties.Resources.RiskLevelRed;
            // This is the only helper call in this method; every other line is a plain resource
            // assignment.
            InitActiveTrackerComboControls();

            //recommends controls
            this.labelLanmeLioRecommends.Text = MinoZo.Properties.Resources.LanmeLioRecommendsTM;
            this.labelEnableLanmeLioRecommends.Text = MinoZo.Properties.Resources.EnableLanmeLioRecommends;
            this.labelResetSnooze.Text = MinoZo.Properties.Resources.ResetSnooze;
            // The four snooze reset buttons share one Reset caption, so they are told apart only
            // by their position beside their features.
            this.buttonResetEncryptSnooze.Text = MinoZo.Properties.Resources.Reset;
            this.buttonResetESignSnooze.Text = MinoZo.Properties.Resources.Reset;
            this.buttonResetSideNoteSnooze.Text = MinoZo.Properties.Resources.Reset;
            this.buttonResetTrackSnooze.Text = MinoZo.Properties.Resources.Reset;
            this.checkBoxEnableRecommendsTrack.Text = MinoZo.Properties.Resources.TrackAndProveOptions;
            this.checkBoxEnableRecommendsEncrypt.Text = MinoZo.Properties.Resources.Encrypt;
            this.checkBoxLanmeLioRecommendsESign.Text = MinoZo.Properties.Resources.ESign;
            this.checkBoxSideNote.Text = MinoZo.Properties.Resources.SideNotePlusInk;
            this.labelAlwaysSendLanmeLio.Text = MinoZo.Properties.Resources.AlwaysSendByLanmeLio;
            // This sets the combo's visible text to a prompt; it does not add a selectable item to
            // the list.
            comboBoxRecommendsDomain.Text = MinoZo.Properties.Resources.PleaseSelect;
            this.buttonAddLanmeLioDomain.Text = MinoZo.Properties.Resources.Add;
            this.buttonRemoveLanmeLioDomain.Text = MinoZo.Properties.Resources.Remove;
            this.labelLanmeLioDomainExample.Text = MinoZo.Properties.Resources.ExampleEmailOrDomain;
            this.labelLanmeLioRecommendsDefault.Text = MinoZo.Properties.Resources.DefaultColon;

            //advanced controls
            this.labelAdvanced.Text = MinoZo.Properties.Resources.Advanced;
            this.labelAdvancedDescription.Text = MinoZo.Properties.Resources.AdvancedTabDescription;

            // The advanced radio buttons name the send modes that InitSettings later restores from
            // the _advancedSend* fields.
            this.radioButtonAdvancedMarked.Text = MinoZo.Properties.Resources.AdvancedTrackAndProveMarked;
            this.radioButtonAdvancedUnmarked.Text = MinoZo.Properties.Resources.AdvancedTrackAndProveUnmarked;
            this.radioButtonAdvancedEncrypt.Text = MinoZo.Properties.Resources.Encrypt;
            this.radioButtonAdvancedESign.Text = MinoZo.Properties.Resources.ESign;
            this.radioButtonAdvancedActiveTrackerUnmarked.Text = MinoZo.Properties.Resources.AdvancedActiveTrackerUnmarked;
            this.checkBoxDisplaySendRegisteredButton.Text = MinoZo.Properties.Resources.DisplaySendRegisteredButton;
            this.buttonAdvancedClear.Text = MinoZo.Properties.Resources.Clear;

            this.labelAdvancedAppProcessing.Text = MinoZo.Properties.Resources.AdvancedAppProcessing;
            this.checkBoxAdvancedLocalEncryption.Text = MinoZo.Properties.Resources.AdvancedLocalEncryption;
            this.checkBoxAdvancedProcessInbox.Text = MinoZo.Properties.Resources.AdvancedInboxProcessing;
            this.checkBoxAdvancedProcessSentItems.Text = MinoZo.Properties.Resources.AdvancedSentItemsProcessing;
            this.checkBoxAdvancedProcessSimpleMAPI.Text = MinoZo.Properties.Resources.AdvancedSimpleMAPIProcessing;

            //track & prove options
            this.labelTrackAndProve.Text = MinoZo.Properties.Resources.TrackAndProveOptions;
            this.labelProofRecords.Text = MinoZo.Properties.Resources.ProofRecords;
            this.checkBoxAcknowledgement.Text = MinoZo.Properties.Resources.ReceiveAcknowledgements;
            this.checkBoxUseReceiptsFolder.Text = MinoZo.Properties.Resources.UseReceiptsFolder;
            this.checkBoxLeaveReceiptNDR.Text = MinoZo.Properties.Resources.LeaveDeliveryFailureReceipts;

            //unmarked options
            this.labelUnmarkedOptions.Text = MinoZo.Properties.Resources.UnmarkedOptions;
            this.checkBoxNoBanners.Text = MinoZo.Properties.Resources.UnmarkedNoBanner;
            checkBoxUnmarkedDefault.Text = MinoZo.Properties.Resources.UnmarkedPreSelected;

            // side-note controls
            this.labelSideNote.Text = MinoZo.Properties.Resources.SideNote;
            this.checkBoxSideNoteEnabled.Text = MinoZo.Properties.Resources.EnableSideNote;
            this.checkBoxStoreSideNote.Text = MinoZo.Properties.Resources.StoreSideNote;

            // disappearing ink controls
            this.labelDisappearingInk.Text = MinoZo.Properties.Resources.DisappearingInk;
            // Both disappearing-ink labels get the same text, one for each place the heading
            // appears.
            this.labelDisappearingInk2.Text = MinoZo.Properties.Resources.DisappearingInk;
            this.labelNumberViews.Text = MinoZo.Properties.Resources.NumberViews;
            this.labelViewLength.Text = MinoZo.Properties.Resources.TimePerView;
            this.labelViewingLinkText.Text = MinoZo.Properties.Resources.ViewingLinkText;
            this.labelEncryptInk.Text = MinoZo.Properties.Resources.EncryptDisappearingInk;

            // file attachment options
            this.labelAttachmentOptions.Text = MinoZo.Properties.Resources.AttachmentOptions;
            this.labelConvertToPDF.Text = MinoZo.Properties.Resources.ConvertToPDF;
            this.checkBoxConvertOfficeAttachments.Text = MinoZo.Properties.Resources.EnableConvertToPDFOfficeAttachments;
            this.checkBoxConvertPDFDefault.Text = MinoZo.Properties.Resources.ConvertToPDFDefaultToOn;
            this.labelMetadataCleaning.Text = MinoZo.Properties.Resources.MetadataCleaning;
            this.checkBoxEnableCleanMetadata.Text = MinoZo.Properties.Resources.EnableCleanMetadata;
            this.checkBoxCleanMetadataDefault.Text = MinoZo.Properties.Resources.CleanMetadataDefaultToOn;
            this.labelFileCompression.Text = MinoZo.Properties.Resources.FileCompression;
            this.checkBoxEnableZip.Text = MinoZo.Properties.Resources.EnableFileCompressionAttachments;
            this.checkBoxZipDefault.Text = MinoZo.Properties.Resources.AttachmentFileCompressionDefaultToOn;

            //right recipient controls
            this.labelDataShield.Text = MinoZo.Properties.Resources.LanmeLioDataShield;
            this.checkBoxEnableLookalikeDomain.Text = MinoZo.Properties.Resources.EnableDataShield;
            this.labelVerifiedRecipListRefresh.Text = MinoZo.Properties.Resources.VerifiedRecipListRefresh;
            this.buttonClearVerifiedRecips.Text = MinoZo.Properties.Resources.ClearVerifiedRecipients;
            this.buttonViewVerifiedRecips.Text = MinoZo.Properties.Resources.ViewVerifiedRecips;
            this.labelSeconds.Text = MinoZo.Properties.Resources.Seconds;
            this.labelRightRecipientEnabledFor.Text = MinoZo.Properties.Resources.LookalikeDomainFeatures;
            this.labelLookalikeTimeout.Text = MinoZo.Properties.Resources.VerifiedRecipientLookupTmeout;
            this.labelRRSafeAddress.Text = MinoZo.Properties.Resources.RightRecipientSafeSenders;
            // This reuses the same example text as the recommends domain list, because both lists
            // accept either an email address or a domain.
            this.labelRRSafeExamples.Text = MinoZo.Properties.Resources.ExampleEmailOrDomain;
            this.buttonAddRRSafeSender.Text = MinoZo.Properties.Resources.Add;
            this.buttonRemoveRRSafeSender.Text = MinoZo.Properties.Resources.Remove;
            this.labelRightRecipientEnabledFor.Text = MinoZo.Properties.Resources.LookalikeDomainFeatures;
            // These checkboxes name the sending modes the data shield check can apply to.
            this.checkBoxEncrypted.Text = MinoZo.Properties.Resources.Encrypted;
            this.checkBoxRegisteredMarked.Text = MinoZo.Properties.Resources.RegisteredMarked;
            this.checkBoxRegisteredUnmarked.Text = MinoZo.Properties.Resources.RegisteredUnmarked;
            this.checkBoxESign.Text = MinoZo.Properties.Resources.ESign;
            this.checkBoxFileShare.Text = MinoZo.Properties.Resources.FileShare;
            this.labelSeconds.Text = MinoZo.Properties.Resources.Seconds;
            this.labelLookalikeTimeout.Text = MinoZo.Properties.Resources.VerifiedRecipientLookupTmeout;

            //encrypt controls
            labelEncryptedEmailService.Text = MinoZo.Properties.Resources.Encrypt;
            labelEncryptUIDefaults.Text = MinoZo.Properties.Resources.UIDefaultSettings;
            checkBoxStandardEncryption.Text = MinoZo.Properties.Resources.EnableEncryptionOption;
            checkBoxEmailCustomPassword.Text = MinoZo.Properties.Resources.EmailCustomPassword;
            radioButtonAutomaticEncryption.Text = MinoZo.Properties.Resources.TransmissionEncryption;
            radioButtonCustomEncryption.Text = MinoZo.Properties.Resources.MessageLevelEncryption;
            checkBoxEncryptionDefault.Text = MinoZo.Properties.Resources.DefaultSecureEmailEncryption;
            checkBoxSavePassword.Text = MinoZo.Properties.Resources.SavePassword;

            //safesender controls
            labelSafeSender.Text = MinoZo.Properties.Resources.AntiWhalingDetection;
            labelSafeSenderUIDefaultSettings.Text = MinoZo.Properties.Resources.UIDefaultSettings;
            checkBoxPhishingAlerts.Text = MinoZo.Properties.Resources.AntiWhalingPhishingAlerts;
            checkBoxShowSafeSenderButton.Text = MinoZo.Properties.Resources.DisplaySafeSenderButton;
            labelSafeSenders.Text = MinoZo.Properties.Resources.AntiWhalingSafeSenders;
            buttonAddSafeSender.Text = MinoZo.Properties.Resources.Add;
            buttonRemoveSafeSender.Text = MinoZo.Properties.Resources.Remove;
            buttonBrowseSafeSenderFile.Text = MinoZo.Properties.Resources.Browse;
            labelSafeSenderFileLocation.Text = MinoZo.Properties.Resources.SafeSenderFileLocation;

            //sign controls
            labelESignOffService.Text = MinoZo.Properties.Resources.eContractService;
            labelUIDefaultSettings.Text = MinoZo.Properties.Resources.UIDefaultSettings;
            labelESignMethod.Text = MinoZo.Properties.Resources.DefaultESignMethod;
            checkBoxEnableESignOff.Text = MinoZo.Properties.Resources.EnableESignServices;
            checkBoxStandard.Text = MinoZo.Properties.Resources.StandardSignMethod;
            checkBoxXpress.Text = MinoZo.Properties.Resources.EmailSignMethod;
            checkBoxTags.Text = MinoZo.Properties.Resources.TagSignMethod;
            checkBoxESignDefault.Text = MinoZo.Properties.Resources.ESignPreSelected;
            // The three radio buttons choose the default signing method and line up with the
            // Standard, Xpress and Tags checkboxes just above.
            radioButtonHandSign.Text = MinoZo.Properties.Resources.EPaper;
            radioButtonEmailSign.Text = MinoZo.Properties.Resources.OneClick;
            radioButtonTagSign.Text = MinoZo.Properties.Resources.SmartTags;
            checkBoxEsignEncryptDefault.Text = MinoZo.Properties.Resources.AllEcontractEncryptedString;
            labelLanmeLioESignDefaultSettings.Text = MinoZo.Properties.Resources.LanmeLioESignDefaultSettings;
            checkBoxAdvancedEsignLink.Text = MinoZo.Properties.Resources.ShowAdvancedESignLink;
            checkBoxSequentialSign.Text = MinoZo.Properties.Resources.SequentialSigningOptionText;
            checkBoxUseContractsFolder.Text = MinoZo.Properties.Resources.UseContractsFolder;

            //digital seal controls
            labelDigitalSealService.Text = MinoZo.Properties.Resources.DigitalSealService;
            checkBoxEnableDigitalSealService.Text = MinoZo.Properties.Resources.DigitalServiceCheckboxText;
            checkBoxDigitalSealDefault.Text = MinoZo.Properties.Resources.DigitalSealPreselected;

            //register reply controls
            labelRegisterRecipientsReply.Text = MinoZo.Properties.Resources.RegisterReply;
            checkBoxEnableRegisterReply.Text = MinoZo.Properties.Resources.EnableReplyRegistered;
            checkBoxRegisterReplyDefault.Text = MinoZo.Properties.Resources.RegisterReplyOnByDefault;

            //application language controls
            labelLanguage.Text = MinoZo.Properties.Resources.Languages;
            labelLanguageSelection.Text = MinoZo.Properties.Resources.MinoZoONEAppLanguage;
            labelServiceLanguage.Text = MinoZo.Properties.Resources.MinoZoONEServiceLanguage;
            labelSelectAppLanguage.Text = MinoZo.Properties.Resources.SelectDesiredAppLanguage;
            labelSelectServiceLanguage.Text = MinoZo.Properties.Resources.SelectDesiredServiceLanguage;
            buttonChangeServiceLanguage.Text = MinoZo.Properties.Resources.UserAccount;

            // client code controls
            this.labelClientCode.Text = MinoZo.Properties.Resources.ClientReferenceCode;
            this.checkBoxClientCodeEnable.Text = MinoZo.Properties.Resources.EnableClientCode;
            this.labelClientCodeExplanation.Text = MinoZo.Properties.Resources.ClientCodeExplanation;
            this.checkBoxClientCodeSubjectLine.Text = MinoZo.Properties.Resources.ClientCodeEmailSubject;
            this.checkBoxClientCodeRequired.Text = MinoZo.Properties.Resources.AlwaysRequireClientCode;
            // Both group boxes get their captions through Text, just like the labels.
            this.groupBoxClientCodes.Text = MinoZo.Properties.Resources.ClientCodes;
            this.buttonAddClientCode.Text = MinoZo.Properties.Resources.Add;
            this.buttonRemoveClientCode.Text = MinoZo.Properties.Resources.Remove;
            this.groupBoxClientCodeFile.Text = MinoZo.Properties.Resources.ClientCodesFileLocation;
            this.buttonBrowseForClientCodes.Text = MinoZo.Properties.Resources.Browse;

            // account controls
            this.checkBoxLargeMailLoggedIn.Text = MinoZo.Properties.Resources.LoggedIn;
            this.labelMinoZoAccount.Text = MinoZo.Properties.Resources.MinoZoAccountHeader;
            this.labelReferenceOnly.Text = MinoZo.Properties.Resources.ReferenceOnly;
            this.labelDigitalSealAddress.Text = MinoZo.Properties.Resources.DigitalSealAuthenticatedAddress;
            this.labelUserAccount.Text = MinoZo.Properties.Resources.UserAccount;
            this.labelDistributorCode.Text = MinoZo.Properties.Resources.DistributorCode;

            // signature pad controls
            this.labelSignaturePad.Text = MinoZo.Properties.Resources.SignaturePad;
            this.checkBoxEnableSignaturePadOption.Text = MinoZo.Properties.Resources.EnableSignaturePad;
            this.checkBoxSignRegisteredEmails.Text = MinoZo.Properties.Resources.DefaultSignaturePad;
            this.labelDrawSignature.Text = MinoZo.Properties.Resources.DrawSignature;
            this.buttonSignatureSave.Text = MinoZo.Properties.Resources.Save;
            this.buttonSignatureDelete.Text = MinoZo.Properties.Resources.Delete;
            this.buttonSignatureClear.Text = MinoZo.Properties.Resources.Clear;
            this.buttonExpandSignature.Text = MinoZo.Properties.Resources.Expand;
            this.labelSigningName.Text = MinoZo.Properties.Resources.SignaturePadName;
            this.radioButtonDrawSignature.Text = MinoZo.Properties.Resources.DrawYourSignatureRadio;
            this.radioButtonSavedSignature.Text = MinoZo.Properties.Resources.AddPersonalSignatureFile;
            this.buttonBrowseForSignature.Text = MinoZo.Properties.Resources.Browse;
            this.labelSignatureFile.Text = MinoZo.Properties.Resources.SignatureFileLabel;
            // Starts the signature file box empty; InitSettings later disables it because drawing
            // is selected by default.
            this.textBoxSignatureFile.Text = "";

            // large message controls
            this.labelLargeMail.Text = MinoZo.Properties.Resources.LargeMail;
            this.checkBoxEnableLargeMail.Text = MinoZo.Properties.Resources.EnableLargeMailOption;
            this.checkBoxLargeMailPreselect.Text = MinoZo.Properties.Resources.PreselectLargeMailService;
            this.labelServiceLogin.Text = MinoZo.Properties.Resources.LoginRequiredForService;
            this.labelLargeMailEmailAddress.Text = MinoZo.Properties.Resources.EmailAddressColon;
            this.labelLargeMailPwd.Text = MinoZo.Properties.Resources.PasswordColon;
            this.buttonLoginLargeMail.Text = MinoZo.Properties.Resources.Login;
            this.buttonLogoutLargeMail.Text = MinoZo.Properties.Resources.Logout;
            this.buttonLargeMailRegister.Text = MinoZo.Properties.Resources.Register;
            this.labelAutomaticActivation.Text = MinoZo.Properties.Resources.AutomaticActivation;
            this.checkBoxLargeMailSize.Text = MinoZo.Properties.Resources.UseLargeMailAutomatically;
            // The size threshold is labelled in megabytes by the labelMB caption that follows.
            this.labelLargeMailSize.Text = MinoZo.Properties.Resources.WhenAttachmentSizeIsAbove;
            this.labelMB.Text = MinoZo.Properties.Resources.MBPeriod;
            this.buttonLearnMore.Text = MinoZo.Properties.Resources.LearnMore;
            this.buttonManageFiles.Text = MinoZo.Properties.Resources.ManageFiles;
            this.linkLabelResendActivationLink.Text = MinoZo.Properties.Resources.RegistrationResendActivation;
            this.labelDisplayName.Text = MinoZo.Properties.Resources.DisplayName;
            this.labelLanmeLioRecommends.Text = MinoZo.Properties.Resources.LanmeLioRecommendsTM;
            this.labelAdvanced.Text = MinoZo.Properties.Resources.Advanced;
        }

        /// <summary>
        /// Loads the saved options into the controls. The order of steps matters: layout comes
        /// first, each feature's Enabled state is set from the flag or checkbox set just before it,
        /// fields are assigned before the Init* helper that follows them, and the Apply button is
        /// turned off last.
        /// </summary>
        void InitSettings()
        {
            // Panes and tree nodes are set up before any values are loaded, so the controls filled
            // below already sit in their panes.
            InitOptionsPanelPanes();
            SetTreeviewNodes();

            InitRDocsControls();

            checkBoxStoreSideNote.Checked = MinoZoSettingsProvider.StoreSideNote;
            checkBoxEnableActiveTracker.Checked = MinoZoSettingsProvider.ActiveTrackingEnabled;
            checkBoxPreselectActiveTracker.Checked = MinoZoSettingsProvider.ActiveTrackingPreselected;
            // This reads the checkbox set two lines above, not the provider, so the two lines must
            // stay in this order. For example, ActiveTrackingEnabled false leaves the preselect
            // box greyed out even when ActiveTrackingPreselected is true.
            checkBoxPreselectActiveTracker.Enabled = checkBoxEnableActiveTracker.Checked;

            checkBoxUseActivitiesFolder.Checked = MinoZoSettingsProvider.LanmeLioActivitiesEnabled;
            checkBoxRiskLevelGreen.Checked = MinoZoSettingsProvider.LanmeLioActivitiesGreen;
            checkBoxRiskLevelYellow.Checked = MinoZoSettingsProvider.LanmeLioActivitiesYellow;
            checkBoxRiskLevelRed.Checked = MinoZoSettingsProvider.LanmeLioActivitiesRed;
            // All three risk-level boxes are usable only when the activities folder box is
            // checked. They keep their loaded Checked values while disabled.
            checkBoxRiskLevelGreen.Enabled = checkBoxUseActivitiesFolder.Checked;
            checkBoxRiskLevelYellow.Enabled = checkBoxUseActivitiesFolder.Checked;
            checkBoxRiskLevelRed.Enabled = checkBoxUseActivitiesFolder.Checked;

            // These two labels get their resource text again here, right before the active tracker
            // helpers run.
            labelSecurityThrottle.Text = MinoZo.Properties.Resources.SecurityThrottle;
            labelNotificationOption.Text = MinoZo.Properties.Resources.NotificationOption;
            InitActiveTrackIncludeAlert();
            InitActiveTrackerControls();

            // Both branches copy EncryptionPasswordRetention straight into the checkbox.
            if (MinoZoSettingsProvider.EncryptionPasswordRetention)
            {
                checkBoxSavePassword.Checked = true;
            }
            else
            {
                checkBoxSavePassword.Checked = false;
            }


            // enable/disable recommends checkboxes
            if (MinoZoSettingsProvider.eSignOffCapabilityEnabled)
            {
                checkBoxLanmeLioRecommendsESign.Enabled = true;
                checkBoxLanmeLioRecommendsESign.Checked = MinoZoSettingsProvider.RecommendsESignEnabled;
            }
            else
            {
                checkBoxLanmeLioRecommendsESign.Checked = false;
                checkBoxLanmeLioRecommendsESign.Enabled = false;
            }

            // The recommends-encrypt box depends on SecurMailStandardLocalEnabled. That same flag
            // also sets the Enabled state of the advanced local-encryption box and of the standard
            // encryption box.
            if (MinoZoSettingsProvider.SecurMailStandardLocalEnabled)
            {
                checkBoxEnableRecommendsEncrypt.Enabled = true;
                checkBoxEnableRecommendsEncrypt.Checked = MinoZoSettingsProvider.RecommendsEncryptEnabled;
            }
            else
            {
                checkBoxEnableRecommendsEncrypt.Checked = false;
                checkBoxEnableRecommendsEncrypt.Enabled = false;
            }

            // side-note checkbox
            if (MinoZoSettingsProvider.SideNoteEnabled)
            {
                if (MinoZoSettingsProvider.DisappearingInkDefault || MinoZoSettingsProvider.DisappearingInkEnabled)
                {
                    checkBoxSideNote.Enabled = true;
                    checkBoxSideNote.Checked = MinoZoSettingsProvider.RecommendsSideNoteEnabled;
                }
                else
                {
                    checkBoxSideNote.Checked = false;
                    checkBoxSideNote.Enabled = false;
                }
            }
            else
            {
                checkBoxSideNote.Checked = false;
                checkBoxSideNote.Enabled = false;
            }
            // Runs after the side-note box is set, so the ink controls are initialized with the
            // recommends state already in place.
            InitInk();

            // advanced tab
            checkBoxAdvancedProcessInbox.Checked = MinoZoSettingsProvider.FeatureEnableInbox;
            checkBoxAdvancedProcessSentItems.Checked = MinoZoSettingsProvider.FeatureEnableSentItems;
            checkBoxAdvancedProcessSimpleMAPI.Checked = MinoZoSettingsProvider.FeatureEnableSimpleMAPI;

            // advanced encryption, enable only if local encryption is enabled
            checkBoxAdvancedLocalEncryption.Checked = MinoZoSettingsProvider.EncryptionMethodPassword;
            checkBoxAdvancedLocalEncryption.Enabled = MinoZoSettingsProvider.SecurMailStandardLocalEnabled;

            // track and prove options
            checkBoxAcknowledgement.Checked = MinoZoSettingsProvider.AcknowledgementsDefault;
            checkBoxAcknowledgement.Enabled = MinoZoSettingsProvider.AcknowledgementsEnabled;

            checkBoxUnmarkedDefault.Checked = MinoZoSettingsProvider.UnmarkedPreselectDefault;
            checkBoxUnmarkedDefault.Enabled = MinoZoSettingsProvider.UnmarkedPreselectEnabled;

            checkBoxNoBanners.Checked = MinoZoSettingsProvider.UnmarkedDefault;
            checkBoxNoBanners.Enabled = MinoZoSettingsProvider.UnmarkedEnabled;

            // Keeps the banner checkbox's Enabled state as it was at load time, in a field.
            _currentNoBannersEnabled = checkBoxNoBanners.Enabled;

            // Receipt folder options exist only when inbox processing is on. In both branches, the
            // NDR box's Enabled state follows the receipts folder box set just before it.
            if (MinoZoSettingsProvider.FeatureEnableInbox)
            {
                checkBoxUseReceiptsFolder.Checked = MinoZoSettingsProvider.UseReceiptsFolder;
                checkBoxUseReceiptsFolder.Enabled = MinoZoSettingsProvider.ReceiptsFolderEnabled;
                checkBoxLeaveReceiptNDR.Checked = MinoZoSettingsProvider.LeaveDeliveryFailureReceipts;
                checkBoxLeaveReceiptNDR.Enabled = checkBoxUseReceiptsFolder.Enabled;
            }
            else
            {
                // With inbox processing off, the receipts box is forced off and disabled, so the
                // NDR box is disabled too. The NDR box's Checked value is not changed in this
                // branch.
                checkBoxUseReceiptsFolder.Checked = false;
                checkBoxUseReceiptsFolder.Enabled = false;
                checkBoxLeaveReceiptNDR.Enabled = checkBoxUseReceiptsFolder.Enabled;
            }

            // register reply check boxes
            checkBoxRegisterReplyDefault.Checked = MinoZoSettingsProvider.RegisterReplyPreselectDefault;
            checkBoxRegisterReplyDefault.Enabled = MinoZoSettingsProvider.RegisterReplyPreselectEnabled;
            checkBoxEnableRegisterReply.Checked = MinoZoSettingsProvider.RegisterReplyDefault;
            checkBoxEnableRegisterReply.Enabled = MinoZoSettingsProvider.RegisterReplyEnabled;

            // The app language combo starts disabled here, before InitLanguagesCombo and
            // InitServiceLanguage run.
            comboBoxLanguageSelection.Enabled = false;
            InitLanguagesCombo();
            InitServiceLanguage();

            // populate client codes
            buttonAddClientCode.Enabled = false;
            buttonRemoveClientCode.Enabled = false;
            // When SetupClientCodeFile returns null or an empty string, the file name box and the
            // code list are not touched.
            string csvPath = Utilities.SetupClientCodeFile();
            if (!String.IsNullOrEmpty(csvPath))
            {
                textBoxClientCodeFileName.Text = csvPath;
                SetupClientCodeListBox(csvPath);  // check the file structure to ensure it is a valid file
            }

            // populate safe senders
            checkBoxPhishingAlerts.Checked = MinoZoSettingsProvider.AntiWhalingPhishingAlert;
            checkBoxShowSafeSenderButton.Checked = MinoZoSettingsProvider.ShowSafeSendersButton;
            // As with client codes, the safe-sender Add and Remove buttons start disabled.
            buttonAddSafeSender.Enabled = false;
            buttonRemoveSafeSender.Enabled = false;
            // The field is given the global safe-senders list before InitSafeSendersRules is
            // called.
            _safeSendersRules = Connect.Globals.SafeSendersList;
            InitSafeSendersRules();

            // safe senders file location
            if (!String.IsNullOrEmpty(MinoZoSettingsProvider.SafeSendersFileLocation))
            {
                _safeSendersFileLocation = MinoZoSettingsProvider.SafeSendersFileLocation;
            }
            else
            {
                _safeSendersFileLocation = Utilities.GetDefaultSafeSendersPath();
            }
            this.textBoxSafeSenderFileLocation.Text = _safeSendersFileLocation;
            // The location box is left out of the Tab order. Only the Browse button offers a way
            // to change the path, and that button is enabled only when SafeSendersFileLocationEdit
            // allows it.
            this.textBoxSafeSenderFileLocation.TabStop = false;
            buttonBrowseSafeSenderFile.Enabled = MinoZoSettingsProvider.SafeSendersFileLocationEdit;

            // signature pad
            if (!String.IsNullOrEmpty(MinoZoSettingsProvider.SignaturePadName))
            {
                textBoxSigningName.Text = MinoZoSettingsProvider.SignaturePadName;
            }
            else
            {
                textBoxSigningName.Text = "";
            }
            // When no stored signature image comes back, MakeBlankSignaturePadImage sets up the
            // pad instead. Otherwise, white pixels are made transparent with
            // Bitmap.MakeTransparent before the image is shown in the pad.
            _signaturePadImage = SignaturePad.GetSignaturePadImage(true);
            if (_signaturePadImage != null)
            {
                _signaturePadImage.MakeTransparent(System.Drawing.Color.White);
                pictureBoxSignaturePad.Image = _signaturePadImage;
            }
            else
            {
                MakeBlankSignaturePadImage();
            }
            // The form always opens in draw mode, whatever signature source was used before. The
            // drawing controls are enabled and the saved-file controls are disabled.
            radioButtonDrawSignature.Checked = true;
            labelDrawSignature.Enabled = true;
            pictureBoxSignaturePad.Enabled = true;
            buttonSignatureSave.Enabled = true;
            buttonSignatureDelete.Enabled = true;
            buttonExpandSignature.Enabled = true;
            buttonSignatureClear.Enabled = true;
            labelSigningName.Enabled = true;
            textBoxSigningName.Enabled = true;
            // The saved-signature radio button, file label, file box and Browse button are all
            // turned off together, matching the draw mode chosen above.
            radioButtonSavedSignature.Checked = false;
            labelSignatureFile.Enabled = false;
            textBoxSignatureFile.Enabled = false;
            buttonBrowseForSignature.Enabled = false;

            // large mail options
            SetLargeMailOptions(true);

            // right recipient rules
            numericUpDownLookalikeTimeout.Value = System.Convert.ToDecimal(MinoZoSettingsProvider.WhoIsLookupTimeout);
            // The global right-recipient rules list is assigned before InitDataShieldRefresh and
            // InitRightRecipientRules are called.
            _rightRecipientRules = Connect.Globals.RightRecipientRulesList;
            checkBoxEnableLookalikeDomain.Checked = MinoZoSettingsProvider.DataShieldEnabled;
            InitDataShieldRefresh();
            InitRightRecipientRules();

            // normal (check specialized), set encryption option
            if (MinoZoSettingsProvider.SendSecureOnlyDefault || MinoZoSettingsProvider.SendRegisteredOnlyDefault || MinoZoSettingsProvider.SendRegisteredSecureOnlyDefault)
            {
                SetSpecializedConfigurationOptions();
            }
            else
            {
                // Checked comes from SecurMailStandardLocalDefault and Enabled from
                // SecurMailStandardLocalEnabled, the same split as the other options.
                checkBoxStandardEncryption.Checked = MinoZoSettingsProvider.SecurMailStandardLocalDefault;
                checkBoxStandardEncryption.Enabled = MinoZoSettingsProvider.SecurMailStandardLocalEnabled;
                SetNormalOptions();
                // The radio button handler is called directly, with a null sender, so the controls
                // that depend on it are set for the loaded state without a user click. The handler
                // must therefore work without using its sender.
                radioButtonAutomaticEncryption_CheckedChanged(null, new EventArgs());
            }

            // digital seal access
            if (!String.IsNullOrEmpty(MinoZoSettingsProvider.DigitalSealAddress))
            {
                textBoxAuthenticatedAddress.Text = Utilities.GetDecodedString(MinoZoSettingsProvider.DigitalSealAddress);
            }
            else
            {
                textBoxAuthenticatedAddress.Text = MinoZo.Properties.Resources.AddressInsertedAfterAuthorization;
            }
            // The user account works like the digital seal address: decoded when present,
            // otherwise explanatory resource text in the box.
            if (!String.IsNullOrEmpty(MinoZoSettingsProvider.UserAccount))
            {
                textBoxUserAccount.Text = Utilities.GetDecodedString(MinoZoSettingsProvider.UserAccount);
            }
            else
            {
                textBoxUserAccount.Text = MinoZo.Properties.Resources.NumberInsertedForCertainAccounts;
            }
            // Unlike the two boxes above, an empty distributor code leaves the box blank rather
            // than showing placeholder text.
            if (!String.IsNullOrEmpty(MinoZoSettingsProvider.DistributorCode))
            {
                textBoxDistributorCode.Text = Utilities.GetDecodedString(MinoZoSettingsProvider.DistributorCode);
            }
            else
            {
                textBoxDistributorCode.Text = "";
            }

            // The four recommends flags are copied into fields before InitLanmeLioRecommends, which
            // builds its controls from those fields.
            _recommendsTrackEnabled = MinoZoSettingsProvider.RecommendsTrackEnabled;
            _recommendsEncryptEnabled = MinoZoSettingsProvider.RecommendsEncryptEnabled;
            _recommendsESignEnabled = MinoZoSettingsProvider.RecommendsESignEnabled;
            _recommendsSideNoteEnabled = MinoZoSettingsProvider.RecommendsSideNoteEnabled;
            InitLanmeLioRecommends();
            // Called after the recommends controls are built, so the snooze reset buttons are set
            // up once that pane is ready.
            SetResetSnoozeButtons();
            // The domain Add and Remove buttons start disabled, like the other list editors on
            // this form.
            buttonAddLanmeLioDomain.Enabled = false;
            buttonRemoveLanmeLioDomain.Enabled = false;
            // The global send-by-LanmeLio rules list is assigned before InitSendByLanmeLioRules is
            // called.
            _sendByLanmeLioRules = Connect.Globals.SendByLanmeLioRulesList;
            InitSendByLanmeLioRules();

            // advanced tab
            _advancedSendMarked = MinoZoSettingsProvider.AdvancedSendMarked;
            _advancedSendUnmarked = MinoZoSettingsProvider.AdvancedSendUnmarked;
            _advancedSendEncrypt = MinoZoSettingsProvider.AdvancedSendEncrypt;
            _advancedSendESign = MinoZoSettingsProvider.AdvancedSendESign;
            _advancedSendUnmarkedActiveTracker = MinoZoSettingsProvider.AdvancedSendUnmarkedActiveTracker;
            // The Send Registered button checkbox is set straight from the provider, before
            // InitAdvancedSending runs.
            checkBoxDisplaySendRegisteredButton.Checked = MinoZoSettingsProvider.ShowSendRegisteredButton;

            InitAdvancedSending();

            // Setting Checked, Text and Value in code raises the controls' change events, and
            // their handlers may turn Apply on. Turning it off as the very last step makes the
            // form open with nothing to apply, so any new loading step must come before this line.
            EnableApplyButton(false);
        }
    }
}
