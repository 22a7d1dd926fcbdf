namespace MinoZo
{
    partial class GlobalOptionsForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalOptionsForm));
            this.panelTreeNodes = new System.Windows.Forms.Panel();
            this.treeViewOptions = new System.Windows.Forms.TreeView();
            this.panelTrackAndProve = new System.Windows.Forms.Panel();
            this.checkBoxLeaveReceiptNDR = new System.Windows.Forms.CheckBox();
            this.labelTrackAndProve = new System.Windows.Forms.Label();
            this.checkBoxUnmarkedDefault = new System.Windows.Forms.CheckBox();
            this.checkBoxNoBanners = new System.Windows.Forms.CheckBox();
            this.labelUnmarkedOptions = new System.Windows.Forms.Label();
            this.checkBoxUseReceiptsFolder = new System.Windows.Forms.CheckBox();
            this.checkBoxAcknowledgement = new System.Windows.Forms.CheckBox();
            this.labelProofRecords = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panelAttachments = new System.Windows.Forms.Panel();
            this.labelAttachmentOptions = new System.Windows.Forms.Label();
            this.checkBoxZipDefault = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableZip = new System.Windows.Forms.CheckBox();
            this.labelFileCompression = new System.Windows.Forms.Label();
            this.checkBoxCleanMetadataDefault = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableCleanMetadata = new System.Windows.Forms.CheckBox();
            this.labelMetadataCleaning = new System.Windows.Forms.Label();
            this.checkBoxConvertPDFDefault = new System.Windows.Forms.CheckBox();
            this.checkBoxConvertOfficeAttachments = new System.Windows.Forms.CheckBox();
            this.labelConvertToPDF = new System.Windows.Forms.Label();
            this.panelEncryption = new System.Windows.Forms.Panel();
            this.checkBoxSavePassword = new System.Windows.Forms.CheckBox();
            this.pictureBoxEncryptionEye = new System.Windows.Forms.PictureBox();
            this.checkBoxEmailCustomPassword = new System.Windows.Forms.CheckBox();
            this.textBoxEncryptionCustomPassword = new System.Windows.Forms.TextBox();
            this.radioButtonCustomEncryption = new System.Windows.Forms.RadioButton();
            this.radioButtonAutomaticEncryption = new System.Windows.Forms.RadioButton();
            this.labelEncryptUIDefaults = new System.Windows.Forms.Label();
            this.checkBoxEncryptionDefault = new System.Windows.Forms.CheckBox();
            this.checkBoxStandardEncryption = new System.Windows.Forms.CheckBox();
            this.labelEncryptedEmailService = new System.Windows.Forms.Label();
            this.panelESignatures = new System.Windows.Forms.Panel();
            this.checkBoxTags = new System.Windows.Forms.CheckBox();
            this.radioButtonTagSign = new System.Windows.Forms.RadioButton();
            this.checkBoxSequentialSign = new System.Windows.Forms.CheckBox();
            this.labelLanmeLioESignDefaultSettings = new System.Windows.Forms.Label();
            this.labelESignMethod = new System.Windows.Forms.Label();
            this.radioButtonEmailSign = new System.Windows.Forms.RadioButton();
            this.radioButtonHandSign = new System.Windows.Forms.RadioButton();
            this.labelUIDefaultSettings = new System.Windows.Forms.Label();
            this.checkBoxAdvancedEsignLink = new System.Windows.Forms.CheckBox();
            this.checkBoxEsignEncryptDefault = new System.Windows.Forms.CheckBox();
            this.checkBoxESignDefault = new System.Windows.Forms.CheckBox();
            this.checkBoxXpress = new System.Windows.Forms.CheckBox();
            this.checkBoxStandard = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableESignOff = new System.Windows.Forms.CheckBox();
            this.labelESignOffService = new System.Windows.Forms.Label();
            this.checkBoxUseContractsFolder = new System.Windows.Forms.CheckBox();
            this.panelLanguage = new System.Windows.Forms.Panel();
            this.buttonChangeServiceLanguage = new System.Windows.Forms.Button();
            this.labelChangeServiceLanguage = new System.Windows.Forms.Label();
            this.labelSelectServiceLanguage = new System.Windows.Forms.Label();
            this.labelSelectAppLanguage = new System.Windows.Forms.Label();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.labelLanguageSelection = new System.Windows.Forms.Label();
            this.labelServiceLanguage = new System.Windows.Forms.Label();
            this.comboBoxLanguageSelection = new System.Windows.Forms.ComboBox();
            this.panelClientCode = new System.Windows.Forms.Panel();
            this.checkBoxClientCodeSubjectLine = new System.Windows.Forms.CheckBox();
            this.labelClientCodeExplanation = new System.Windows.Forms.Label();
            this.checkBoxClientCodeRequired = new System.Windows.Forms.CheckBox();
            this.groupBoxClientCodes = new System.Windows.Forms.GroupBox();
            this.buttonRemoveClientCode = new System.Windows.Forms.Button();
            this.buttonAddClientCode = new System.Windows.Forms.Button();
            this.listBoxClientCodes = new System.Windows.Forms.ListBox();
            this.textBoxAddClientCode = new System.Windows.Forms.TextBox();
            this.checkBoxClientCodeEnable = new System.Windows.Forms.CheckBox();
            this.labelClientCode = new System.Windows.Forms.Label();
            this.groupBoxClientCodeFile = new System.Windows.Forms.GroupBox();
            this.textBoxClientCodeFileName = new System.Windows.Forms.TextBox();
            this.buttonBrowseForClientCodes = new System.Windows.Forms.Button();
            this.panelLanmeLioAccount = new System.Windows.Forms.Panel();
            this.buttonLanmeLioUpdatePassword = new System.Windows.Forms.Button();
            this.buttonLanmeLioEmailAddress = new System.Windows.Forms.Button();
            this.buttonUpdateLanmeLioDisplayName = new System.Windows.Forms.Button();
            this.linkLabelResendActivationLink = new System.Windows.Forms.LinkLabel();
            this.textBoxDisplayName = new System.Windows.Forms.TextBox();
            this.labelDisplayName = new System.Windows.Forms.Label();
            this.buttonLogoutLargeMail = new System.Windows.Forms.Button();
            this.checkBoxLargeMailLoggedIn = new System.Windows.Forms.CheckBox();
            this.buttonLargeMailRegister = new System.Windows.Forms.Button();
            this.buttonLoginLargeMail = new System.Windows.Forms.Button();
            this.textBoxLargeMailPassword = new System.Windows.Forms.TextBox();
            this.textBoxLargeMailEmailAddress = new System.Windows.Forms.TextBox();
            this.labelLargeMailPwd = new System.Windows.Forms.Label();
            this.labelLargeMailEmailAddress = new System.Windows.Forms.Label();
            this.labelServiceLogin = new System.Windows.Forms.Label();
            this.textBoxDistributorCode = new System.Windows.Forms.TextBox();
            this.textBoxUserAccount = new System.Windows.Forms.TextBox();
            this.textBoxAuthenticatedAddress = new System.Windows.Forms.TextBox();
            this.labelDistributorCode = new System.Windows.Forms.Label();
            this.labelUserAccount = new System.Windows.Forms.Label();
            this.labelDigitalSealAddress = new System.Windows.Forms.Label();
            this.labelReferenceOnly = new System.Windows.Forms.Label();
            this.labelMinoZoAccount = new System.Windows.Forms.Label();
            this.panelDigitalSealService = new System.Windows.Forms.Panel();
            this.checkBoxEnableDigitalSealService = new System.Windows.Forms.CheckBox();
            this.labelDigitalSealService = new System.Windows.Forms.Label();
            this.checkBoxDigitalSealDefault = new System.Windows.Forms.CheckBox();
            this.panelRegisterReply = new System.Windows.Forms.Panel();
            this.checkBoxRegisterReplyDefault = new System.Windows.Forms.CheckBox();
            this.labelRegisterRecipientsReply = new System.Windows.Forms.Label();
            this.checkBoxEnableRegisterReply = new System.Windows.Forms.CheckBox();
            this.panelSignaturePad = new System.Windows.Forms.Panel();
            this.labelSignatureFile = new System.Windows.Forms.Label();
            this.textBoxSignatureFile = new System.Windows.Forms.TextBox();
            this.buttonBrowseForSignature = new System.Windows.Forms.Button();
            this.radioButtonSavedSignature = new System.Windows.Forms.RadioButton();
            this.radioButtonDrawSignature = new System.Windows.Forms.RadioButton();
            this.buttonExpandSignature = new System.Windows.Forms.Button();
            this.textBoxSigningName = new System.Windows.Forms.TextBox();
            this.labelSigningName = new System.Windows.Forms.Label();
            this.pictureBoxSignaturePad = new System.Windows.Forms.PictureBox();
            this.buttonSignatureClear = new System.Windows.Forms.Button();
            this.buttonSignatureDelete = new System.Windows.Forms.Button();
            this.buttonSignatureSave = new System.Windows.Forms.Button();
            this.checkBoxSignRegisteredEmails = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableSignaturePadOption = new System.Windows.Forms.CheckBox();
            this.labelDrawSignature = new System.Windows.Forms.Label();
            this.labelSignaturePad = new System.Windows.Forms.Label();
            this.panelSideNote = new System.Windows.Forms.Panel();
            this.checkBoxStoreSideNote = new System.Windows.Forms.CheckBox();
            this.labelEncryptInk = new System.Windows.Forms.Label();
            this.comboBoxEncryptInk = new System.Windows.Forms.ComboBox();
            this.textBoxInkLinkText = new System.Windows.Forms.TextBox();
            this.comboBoxInkViewTime = new System.Windows.Forms.ComboBox();
            this.comboBoxInkNumberViews = new System.Windows.Forms.ComboBox();
            this.comboBoxInkEnable = new System.Windows.Forms.ComboBox();
            this.labelViewingLinkText = new System.Windows.Forms.Label();
            this.labelViewLength = new System.Windows.Forms.Label();
            this.labelNumberViews = new System.Windows.Forms.Label();
            this.labelDisappearingInk2 = new System.Windows.Forms.Label();
            this.labelDisappearingInk = new System.Windows.Forms.Label();
            this.checkBoxSideNoteEnabled = new System.Windows.Forms.CheckBox();
            this.labelSideNote = new System.Windows.Forms.Label();
            this.labelLargeMailSize = new System.Windows.Forms.Label();
            this.buttonLearnMore = new System.Windows.Forms.Button();
            this.labelMB = new System.Windows.Forms.Label();
            this.numericUpDownLargeMailSize = new System.Windows.Forms.NumericUpDown();
            this.checkBoxLargeMailSize = new System.Windows.Forms.CheckBox();
            this.labelAutomaticActivation = new System.Windows.Forms.Label();
            this.checkBoxLargeMailPreselect = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableLargeMail = new System.Windows.Forms.CheckBox();
            this.labelLargeMail = new System.Windows.Forms.Label();
            this.buttonSupportRequest = new System.Windows.Forms.Button();
            this.buttonRestoreDefaults = new System.Windows.Forms.Button();
            this.labelVersion = new System.Windows.Forms.Label();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonPlayTutorial = new System.Windows.Forms.PictureBox();
            this.panelLargeMail = new System.Windows.Forms.Panel();
            this.buttonManageFiles = new System.Windows.Forms.Button();
            this.panelSafeSender = new System.Windows.Forms.Panel();
            this.buttonBrowseSafeSenderFile = new System.Windows.Forms.Button();
            this.textBoxSafeSenderFileLocation = new System.Windows.Forms.TextBox();
            this.labelSafeSenderFileLocation = new System.Windows.Forms.Label();
            this.listBoxSafeSenders = new System.Windows.Forms.ListBox();
            this.buttonRemoveSafeSender = new System.Windows.Forms.Button();
            this.buttonAddSafeSender = new System.Windows.Forms.Button();
            this.textBoxAddSafeSender = new System.Windows.Forms.TextBox();
            this.labelSafeSenders = new System.Windows.Forms.Label();
            this.checkBoxShowSafeSenderButton = new System.Windows.Forms.CheckBox();
            this.labelSafeSenderUIDefaultSettings = new System.Windows.Forms.Label();
            this.labelSafeSender = new System.Windows.Forms.Label();
            this.checkBoxPhishingAlerts = new System.Windows.Forms.CheckBox();
            this.panelAdvanced = new System.Windows.Forms.Panel();
            this.checkBoxDisplaySendRegisteredButton = new System.Windows.Forms.CheckBox();
            this.radioButtonAdvancedActiveTrackerUnmarked = new System.Windows.Forms.RadioButton();
            this.buttonSynch = new System.Windows.Forms.Button();
            this.labelAdvancedDescription = new System.Windows.Forms.Label();
            this.checkBoxAdvancedProcessSimpleMAPI = new System.Windows.Forms.CheckBox();
            this.checkBoxAdvancedProcessSentItems = new System.Windows.Forms.CheckBox();
            this.checkBoxAdvancedProcessInbox = new System.Windows.Forms.CheckBox();
            this.checkBoxAdvancedLocalEncryption = new System.Windows.Forms.CheckBox();
            this.labelAdvancedAppProcessing = new System.Windows.Forms.Label();
            this.buttonAdvancedClear = new System.Windows.Forms.Button();
            this.radioButtonAdvancedESign = new System.Windows.Forms.RadioButton();
            this.radioButtonAdvancedEncrypt = new System.Windows.Forms.RadioButton();
            this.radioButtonAdvancedUnmarked = new System.Windows.Forms.RadioButton();
            this.radioButtonAdvancedMarked = new System.Windows.Forms.RadioButton();
            this.labelAdvanced = new System.Windows.Forms.Label();
            this.panelLanmeLioRecommends = new System.Windows.Forms.Panel();
            this.labelLanmeLioRecommendsDefault = new System.Windows.Forms.Label();
            this.comboBoxLanmeLioRecommendsDefault = new System.Windows.Forms.ComboBox();
            this.labelResetSnooze = new System.Windows.Forms.Label();
            this.buttonResetSideNoteSnooze = new System.Windows.Forms.Button();
            this.buttonResetESignSnooze = new System.Windows.Forms.Button();
            this.buttonResetEncryptSnooze = new System.Windows.Forms.Button();
            this.buttonResetTrackSnooze = new System.Windows.Forms.Button();
            this.listViewLanmeLioDomain = new System.Windows.Forms.ListView();
            this.checkBoxSideNote = new System.Windows.Forms.CheckBox();
            this.buttonRemoveLanmeLioDomain = new System.Windows.Forms.Button();
            this.labelLanmeLioDomainExample = new System.Windows.Forms.Label();
            this.buttonAddLanmeLioDomain = new System.Windows.Forms.Button();
            this.textBoxAddLanmeLioDomain = new System.Windows.Forms.TextBox();
            this.comboBoxRecommendsDomain = new System.Windows.Forms.ComboBox();
            this.labelAlwaysSendLanmeLio = new System.Windows.Forms.Label();
            this.checkBoxLanmeLioRecommendsESign = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableRecommendsEncrypt = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableRecommendsTrack = new System.Windows.Forms.CheckBox();
            this.labelEnableLanmeLioRecommends = new System.Windows.Forms.Label();
            this.labelLanmeLioRecommends = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.panelRightRecipient = new System.Windows.Forms.Panel();
            this.labelSeconds = new System.Windows.Forms.Label();
            this.numericUpDownLookalikeTimeout = new System.Windows.Forms.NumericUpDown();
            this.labelLookalikeTimeout = new System.Windows.Forms.Label();
            this.listViewRRSafeSenders = new System.Windows.Forms.ListView();
            this.buttonRemoveRRSafeSender = new System.Windows.Forms.Button();
            this.labelRRSafeExamples = new System.Windows.Forms.Label();
            this.buttonAddRRSafeSender = new System.Windows.Forms.Button();
            this.textBoxRRSafeSender = new System.Windows.Forms.TextBox();
            this.labelRRSafeAddress = new System.Windows.Forms.Label();
            this.labelRightRecipientEnabledFor = new System.Windows.Forms.Label();
            this.checkBoxFileShare = new System.Windows.Forms.CheckBox();
            this.checkBoxESign = new System.Windows.Forms.CheckBox();
            this.checkBoxRegisteredUnmarked = new System.Windows.Forms.CheckBox();
            this.checkBoxRegisteredMarked = new System.Windows.Forms.CheckBox();
            this.checkBoxEncrypted = new System.Windows.Forms.CheckBox();
            this.buttonViewVerifiedRecips = new System.Windows.Forms.Button();
            this.buttonClearVerifiedRecips = new System.Windows.Forms.Button();
            this.comboBoxDataShieldListRefresh = new System.Windows.Forms.ComboBox();
            this.labelVerifiedRecipListRefresh = new System.Windows.Forms.Label();
            this.checkBoxEnableLookalikeDomain = new System.Windows.Forms.CheckBox();
            this.labelDataShield = new System.Windows.Forms.Label();
            this.buttonApply = new System.Windows.Forms.Button();
            this.panelActiveTracker = new System.Windows.Forms.Panel();
            this.checkBoxRiskLevelRed = new System.Windows.Forms.CheckBox();
            this.checkBoxRiskLevelYellow = new System.Windows.Forms.CheckBox();
            this.checkBoxRiskLevelGreen = new System.Windows.Forms.CheckBox();
            this.checkBoxUseActivitiesFolder = new System.Windows.Forms.CheckBox();
            this.comboBoxSecurityThrottle = new System.Windows.Forms.ComboBox();
            this.labelSecurityThrottle = new System.Windows.Forms.Label();
            this.checkBoxRed = new System.Windows.Forms.CheckBox();
            this.checkBoxYellow = new System.Windows.Forms.CheckBox();
            this.checkBoxGreen = new System.Windows.Forms.CheckBox();
            this.labelAlertsToInclude = new System.Windows.Forms.Label();
            this.comboBoxNotificationOption = new System.Windows.Forms.ComboBox();
            this.labelNotificationOption = new System.Windows.Forms.Label();
            this.checkBoxPreselectActiveTracker = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableActiveTracker = new System.Windows.Forms.CheckBox();
            this.labelUserInterfaceDefaultSettings = new System.Windows.Forms.Label();
            this.labelActiveTrackerCaption = new System.Windows.Forms.Label();
            this.panelRDocs = new System.Windows.Forms.Panel();
            this.labelSendByFileShare = new System.Windows.Forms.Label();
            this.checkBoxSendRDocsByFileShareDefault = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.comboBoxDays = new System.Windows.Forms.ComboBox();
            this.labelDefaultRDocsDays = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelDefaultRDocsExpirationOption = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButtonExpirationByDays = new System.Windows.Forms.RadioButton();
            this.radioButtonExpirationByDate = new System.Windows.Forms.RadioButton();
            this.buttonLogIntoRDocs = new System.Windows.Forms.Button();
            this.radioButtonLimitReaders = new System.Windows.Forms.RadioButton();
            this.radioButtonTrackReaders = new System.Windows.Forms.RadioButton();
            this.radioButtonTrackViews = new System.Windows.Forms.RadioButton();
            this.labelAccessControlDefault = new System.Windows.Forms.Label();
            this.labelRDocsAttachment = new System.Windows.Forms.Label();
            this.panelTreeNodes.SuspendLayout();
            this.panelTrackAndProve.SuspendLayout();
            this.panelAttachments.SuspendLayout();
            this.panelEncryption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEncryptionEye)).BeginInit();
            this.panelESignatures.SuspendLayout();
            this.panelLanguage.SuspendLayout();
            this.panelClientCode.SuspendLayout();
            this.groupBoxClientCodes.SuspendLayout();
            this.groupBoxClientCodeFile.SuspendLayout();
            this.panelLanmeLioAccount.SuspendLayout();
            this.panelDigitalSealService.SuspendLayout();
            this.panelRegisterReply.SuspendLayout();
            this.panelSignaturePad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSignaturePad)).BeginInit();
            this.panelSideNote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLargeMailSize)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPlayTutorial)).BeginInit();
            this.panelLargeMail.SuspendLayout();
            this.panelSafeSender.SuspendLayout();
            this.panelAdvanced.SuspendLayout();
            this.panelLanmeLioRecommends.SuspendLayout();
            this.panelRightRecipient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLookalikeTimeout)).BeginInit();
            this.panelActiveTracker.SuspendLayout();
            this.panelRDocs.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTreeNodes
            // 
            this.panelTreeNodes.BackColor = System.Drawing.Color.White;
            this.panelTreeNodes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTreeNodes.Controls.Add(this.treeViewOptions);
            resources.ApplyResources(this.panelTreeNodes, "panelTreeNodes");
            this.panelTreeNodes.Name = "panelTreeNodes";
            // 
            // treeViewOptions
            // 
            this.treeViewOptions.BackColor = System.Drawing.Color.White;
            this.treeViewOptions.FullRowSelect = true;
            this.treeViewOptions.HideSelection = false;
            resources.ApplyResources(this.treeViewOptions, "treeViewOptions");
            this.treeViewOptions.Name = "treeViewOptions";
            this.treeViewOptions.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewOptions.Nodes"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewOptions.Nodes1"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewOptions.Nodes2"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewOptions.Nodes3"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewOptions.Nodes4"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewOptions.Nodes5"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewOptions.Nodes6"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewOptions.Nodes7"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewOptions.Nodes8"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewOptions.Nodes9"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewOptions.Nodes10"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewOptions.Nodes11"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewOptions.Nodes12"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewOptions.Nodes13"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewOptions.Nodes14"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewOptions.Nodes15"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewOptions.Nodes16"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewOptions.Nodes17")))});
            this.treeViewOptions.ShowRootLines = false;
            // 
            // panelTrackAndProve
            // 
            this.panelTrackAndProve.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTrackAndProve.Controls.Add(this.checkBoxLeaveReceiptNDR);
            this.panelTrackAndProve.Controls.Add(this.labelTrackAndProve);
            this.panelTrackAndProve.Controls.Add(this.checkBoxUnmarkedDefault);
            this.panelTrackAndProve.Controls.Add(this.checkBoxNoBanners);
            this.panelTrackAndProve.Controls.Add(this.labelUnmarkedOptions);
            this.panelTrackAndProve.Controls.Add(this.checkBoxUseReceiptsFolder);
            this.panelTrackAndProve.Controls.Add(this.checkBoxAcknowledgement);
            this.panelTrackAndProve.Controls.Add(this.labelProofRecords);
            resources.ApplyResources(this.panelTrackAndProve, "panelTrackAndProve");
            this.panelTrackAndProve.Name = "panelTrackAndProve";
            // 
            // checkBoxLeaveReceiptNDR
            // 
            this.checkBoxLeaveReceiptNDR.Checked = true;
            this.checkBoxLeaveReceiptNDR.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBoxLeaveReceiptNDR, "checkBoxLeaveReceiptNDR");
            this.checkBoxLeaveReceiptNDR.Name = "checkBoxLeaveReceiptNDR";
            this.checkBoxLeaveReceiptNDR.UseVisualStyleBackColor = true;
            // 
            // labelTrackAndProve
            // 
            resources.ApplyResources(this.labelTrackAndProve, "labelTrackAndProve");
            this.labelTrackAndProve.Name = "labelTrackAndProve";
            // 
            // checkBoxUnmarkedDefault
            // 
            resources.ApplyResources(this.checkBoxUnmarkedDefault, "checkBoxUnmarkedDefault");
            this.checkBoxUnmarkedDefault.Name = "checkBoxUnmarkedDefault";
            this.checkBoxUnmarkedDefault.UseVisualStyleBackColor = true;
            // 
            // checkBoxNoBanners
            // 
            resources.ApplyResources(this.checkBoxNoBanners, "checkBoxNoBanners");
            this.checkBoxNoBanners.Name = "checkBoxNoBanners";
            this.checkBoxNoBanners.UseVisualStyleBackColor = true;
            // 
            // labelUnmarkedOptions
            // 
            resources.ApplyResources(this.labelUnmarkedOptions, "labelUnmarkedOptions");
            this.labelUnmarkedOptions.Name = "labelUnmarkedOptions";
            // 
            // checkBoxUseReceiptsFolder
            // 
            resources.ApplyResources(this.checkBoxUseReceiptsFolder, "checkBoxUseReceiptsFolder");
            this.checkBoxUseReceiptsFolder.Name = "checkBoxUseReceiptsFolder";
            this.checkBoxUseReceiptsFolder.UseVisualStyleBackColor = true;
            // 
            // checkBoxAcknowledgement
            // 
            resources.ApplyResources(this.checkBoxAcknowledgement, "checkBoxAcknowledgement");
            this.checkBoxAcknowledgement.Name = "checkBoxAcknowledgement";
            this.checkBoxAcknowledgement.UseVisualStyleBackColor = true;
            // 
            // labelProofRecords
            // 
            resources.ApplyResources(this.labelProofRecords, "labelProofRecords");
            this.labelProofRecords.Name = "labelProofRecords";
            // 
            // buttonOK
            // 
            this.buttonOK.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.White;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // panelAttachments
            // 
            this.panelAttachments.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelAttachments.Controls.Add(this.labelAttachmentOptions);
            this.panelAttachments.Controls.Add(this.checkBoxZipDefault);
            this.panelAttachments.Controls.Add(this.checkBoxEnableZip);
            this.panelAttachments.Controls.Add(this.labelFileCompression);
            this.panelAttachments.Controls.Add(this.checkBoxCleanMetadataDefault);
            this.panelAttachments.Controls.Add(this.checkBoxEnableCleanMetadata);
            this.panelAttachments.Controls.Add(this.labelMetadataCleaning);
            this.panelAttachments.Controls.Add(this.checkBoxConvertPDFDefault);
            this.panelAttachments.Controls.Add(this.checkBoxConvertOfficeAttachments);
            this.panelAttachments.Controls.Add(this.labelConvertToPDF);
            resources.ApplyResources(this.panelAttachments, "panelAttachments");
            this.panelAttachments.Name = "panelAttachments";
            // 
            // labelAttachmentOptions
            // 
            resources.ApplyResources(this.labelAttachmentOptions, "labelAttachmentOptions");
            this.labelAttachmentOptions.Name = "labelAttachmentOptions";
            // 
            // checkBoxZipDefault
            // 
            resources.ApplyResources(this.checkBoxZipDefault, "checkBoxZipDefault");
            this.checkBoxZipDefault.Name = "checkBoxZipDefault";
            this.checkBoxZipDefault.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableZip
            // 
            resources.ApplyResources(this.checkBoxEnableZip, "checkBoxEnableZip");
            this.checkBoxEnableZip.Name = "checkBoxEnableZip";
            this.checkBoxEnableZip.UseVisualStyleBackColor = true;
            // 
            // labelFileCompression
            // 
            resources.ApplyResources(this.labelFileCompression, "labelFileCompression");
            this.labelFileCompression.Name = "labelFileCompression";
            // 
            // checkBoxCleanMetadataDefault
            // 
            resources.ApplyResources(this.checkBoxCleanMetadataDefault, "checkBoxCleanMetadataDefault");
            this.checkBoxCleanMetadataDefault.Name = "checkBoxCleanMetadataDefault";
            this.checkBoxCleanMetadataDefault.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableCleanMetadata
            // 
            resources.ApplyResources(this.checkBoxEnableCleanMetadata, "checkBoxEnableCleanMetadata");
            this.checkBoxEnableCleanMetadata.Name = "checkBoxEnableCleanMetadata";
            this.checkBoxEnableCleanMetadata.UseVisualStyleBackColor = true;
            // 
            // labelMetadataCleaning
            // 
            resources.ApplyResources(this.labelMetadataCleaning, "labelMetadataCleaning");
            this.labelMetadataCleaning.Name = "labelMetadataCleaning";
            // 
            // checkBoxConvertPDFDefault
            // 
            resources.ApplyResources(this.checkBoxConvertPDFDefault, "checkBoxConvertPDFDefault");
            this.checkBoxConvertPDFDefault.Name = "checkBoxConvertPDFDefault";
            this.checkBoxConvertPDFDefault.UseVisualStyleBackColor = true;
            // 
            // checkBoxConvertOfficeAttachments
            // 
            resources.ApplyResources(this.checkBoxConvertOfficeAttachments, "checkBoxConvertOfficeAttachments");
            this.checkBoxConvertOfficeAttachments.Name = "checkBoxConvertOfficeAttachments";
            this.checkBoxConvertOfficeAttachments.UseVisualStyleBackColor = true;
            // 
            // labelConvertToPDF
            // 
            resources.ApplyResources(this.labelConvertToPDF, "labelConvertToPDF");
            this.labelConvertToPDF.Name = "labelConvertToPDF";
            // 
            // panelEncryption
            // 
            this.panelEncryption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEncryption.Controls.Add(this.checkBoxSavePassword);
            this.panelEncryption.Controls.Add(this.pictureBoxEncryptionEye);
            this.panelEncryption.Controls.Add(this.checkBoxEmailCustomPassword);
            this.panelEncryption.Controls.Add(this.textBoxEncryptionCustomPassword);
            this.panelEncryption.Controls.Add(this.radioButtonCustomEncryption);
            this.panelEncryption.Controls.Add(this.radioButtonAutomaticEncryption);
            this.panelEncryption.Controls.Add(this.labelEncryptUIDefaults);
            this.panelEncryption.Controls.Add(this.checkBoxEncryptionDefault);
            this.panelEncryption.Controls.Add(this.checkBoxStandardEncryption);
            this.panelEncryption.Controls.Add(this.labelEncryptedEmailService);
            resources.ApplyResources(this.panelEncryption, "panelEncryption");
            this.panelEncryption.Name = "panelEncryption";
            // 
            // checkBoxSavePassword
            // 
            this.checkBoxSavePassword.Checked = true;
            this.checkBoxSavePassword.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBoxSavePassword, "checkBoxSavePassword");
            this.checkBoxSavePassword.Name = "checkBoxSavePassword";
            this.checkBoxSavePassword.UseVisualStyleBackColor = true;
            // 
            // pictureBoxEncryptionEye
            // 
            this.pictureBoxEncryptionEye.BackColor = System.Drawing.SystemColors.Info;
            this.pictureBoxEncryptionEye.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxEncryptionEye.Image = global::MinoZo.Properties.Resources.password_eye_icon_8___Strikethrough;
            resources.ApplyResources(this.pictureBoxEncryptionEye, "pictureBoxEncryptionEye");
            this.pictureBoxEncryptionEye.Name = "pictureBoxEncryptionEye";
            this.pictureBoxEncryptionEye.TabStop = false;
            // 
            // checkBoxEmailCustomPassword
            // 
            this.checkBoxEmailCustomPassword.Checked = true;
            this.checkBoxEmailCustomPassword.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBoxEmailCustomPassword, "checkBoxEmailCustomPassword");
            this.checkBoxEmailCustomPassword.Name = "checkBoxEmailCustomPassword";
            this.checkBoxEmailCustomPassword.UseVisualStyleBackColor = true;
            // 
            // textBoxEncryptionCustomPassword
            // 
            this.textBoxEncryptionCustomPassword.BackColor = System.Drawing.SystemColors.Info;
            this.textBoxEncryptionCustomPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxEncryptionCustomPassword, "textBoxEncryptionCustomPassword");
            this.textBoxEncryptionCustomPassword.Name = "textBoxEncryptionCustomPassword";
            // 
            // radioButtonCustomEncryption
            // 
            resources.ApplyResources(this.radioButtonCustomEncryption, "radioButtonCustomEncryption");
            this.radioButtonCustomEncryption.Name = "radioButtonCustomEncryption";
            this.radioButtonCustomEncryption.TabStop = true;
            this.radioButtonCustomEncryption.UseVisualStyleBackColor = true;
            // 
            // radioButtonAutomaticEncryption
            // 
            this.radioButtonAutomaticEncryption.Checked = true;
            resources.ApplyResources(this.radioButtonAutomaticEncryption, "radioButtonAutomaticEncryption");
            this.radioButtonAutomaticEncryption.Name = "radioButtonAutomaticEncryption";
            this.radioButtonAutomaticEncryption.TabStop = true;
            this.radioButtonAutomaticEncryption.UseVisualStyleBackColor = true;
            // 
            // labelEncryptUIDefaults
            // 
            resources.ApplyResources(this.labelEncryptUIDefaults, "labelEncryptUIDefaults");
            this.labelEncryptUIDefaults.Name = "labelEncryptUIDefaults";
            // 
            // checkBoxEncryptionDefault
            // 
            resources.ApplyResources(this.checkBoxEncryptionDefault, "checkBoxEncryptionDefault");
            this.checkBoxEncryptionDefault.Name = "checkBoxEncryptionDefault";
            this.checkBoxEncryptionDefault.UseVisualStyleBackColor = true;
            // 
            // checkBoxStandardEncryption
            // 
            this.checkBoxStandardEncryption.Checked = true;
            this.checkBoxStandardEncryption.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBoxStandardEncryption, "checkBoxStandardEncryption");
            this.checkBoxStandardEncryption.Name = "checkBoxStandardEncryption";
            this.checkBoxStandardEncryption.UseVisualStyleBackColor = true;
            // 
            // labelEncryptedEmailService
            // 
            resources.ApplyResources(this.labelEncryptedEmailService, "labelEncryptedEmailService");
            this.labelEncryptedEmailService.Name = "labelEncryptedEmailService";
            // 
            // panelESignatures
            // 
            this.panelESignatures.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelESignatures.Controls.Add(this.checkBoxTags);
            this.panelESignatures.Controls.Add(this.radioButtonTagSign);
            this.panelESignatures.Controls.Add(this.checkBoxSequentialSign);
            this.panelESignatures.Controls.Add(this.labelLanmeLioESignDefaultSettings);
            this.panelESignatures.Controls.Add(this.labelESignMethod);
            this.panelESignatures.Controls.Add(this.radioButtonEmailSign);
            this.panelESignatures.Controls.Add(this.radioButtonHandSign);
            this.panelESignatures.Controls.Add(this.labelUIDefaultSettings);
            this.panelESignatures.Controls.Add(this.checkBoxAdvancedEsignLink);
            this.panelESignatures.Controls.Add(this.checkBoxEsignEncryptDefault);
            this.panelESignatures.Controls.Add(this.checkBoxESignDefault);
            this.panelESignatures.Controls.Add(this.checkBoxXpress);
            this.panelESignatures.Controls.Add(this.checkBoxStandard);
            this.panelESignatures.Controls.Add(this.checkBoxEnableESignOff);
            this.panelESignatures.Controls.Add(this.labelESignOffService);
            this.panelESignatures.Controls.Add(this.checkBoxUseContractsFolder);
            resources.ApplyResources(this.panelESignatures, "panelESignatures");
            this.panelESignatures.Name = "panelESignatures";
            // 
            // checkBoxTags
            // 
            this.checkBoxTags.Checked = true;
            this.checkBoxTags.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBoxTags, "checkBoxTags");
            this.checkBoxTags.Name = "checkBoxTags";
            this.checkBoxTags.UseVisualStyleBackColor = true;
            // 
            // radioButtonTagSign
            // 
            resources.ApplyResources(this.radioButtonTagSign, "radioButtonTagSign");
            this.radioButtonTagSign.Name = "radioButtonTagSign";
            this.radioButtonTagSign.TabStop = true;
            this.radioButtonTagSign.UseVisualStyleBackColor = true;
            // 
            // checkBoxSequentialSign
            // 
            resources.ApplyResources(this.checkBoxSequentialSign, "checkBoxSequentialSign");
            this.checkBoxSequentialSign.Name = "checkBoxSequentialSign";
            this.checkBoxSequentialSign.UseVisualStyleBackColor = true;
            // 
            // labelLanmeLioESignDefaultSettings
            // 
            resources.ApplyResources(this.labelLanmeLioESignDefaultSettings, "labelLanmeLioESignDefaultSettings");
            this.labelLanmeLioESignDefaultSettings.Name = "labelLanmeLioESignDefaultSettings";
            // 
            // labelESignMethod
            // 
            resources.ApplyResources(this.labelESignMethod, "labelESignMethod");
            this.labelESignMethod.Name = "labelESignMethod";
            // 
            // radioButtonEmailSign
            // 
            resources.ApplyResources(this.radioButtonEmailSign, "radioButtonEmailSign");
            this.radioButtonEmailSign.Name = "radioButtonEmailSign";
            this.radioButtonEmailSign.TabStop = true;
            this.radioButtonEmailSign.UseVisualStyleBackColor = true;
            // 
            // radioButtonHandSign
            // 
            this.radioButtonHandSign.Checked = true;
            resources.ApplyResources(this.radioButtonHandSign, "radioButtonHandSign");
            this.radioButtonHandSign.Name = "radioButtonHandSign";
            this.radioButtonHandSign.TabStop = true;
            this.radioButtonHandSign.UseVisualStyleBackColor = true;
            // 
            // labelUIDefaultSettings
            // 
            resources.ApplyResources(this.labelUIDefaultSettings, "labelUIDefaultSettings");
            this.labelUIDefaultSettings.Name = "labelUIDefaultSettings";
            // 
            // checkBoxAdvancedEsignLink
            // 
            resources.ApplyResources(this.checkBoxAdvancedEsignLink, "checkBoxAdvancedEsignLink");
            this.checkBoxAdvancedEsignLink.Checked = true;
            this.checkBoxAdvancedEsignLink.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAdvancedEsignLink.Name = "checkBoxAdvancedEsignLink";
            this.checkBoxAdvancedEsignLink.UseVisualStyleBackColor = true;
            // 
            // checkBoxEsignEncryptDefault
            // 
            resources.ApplyResources(this.checkBoxEsignEncryptDefault, "checkBoxEsignEncryptDefault");
            this.checkBoxEsignEncryptDefault.Name = "checkBoxEsignEncryptDefault";
            this.checkBoxEsignEncryptDefault.UseVisualStyleBackColor = true;
            // 
            // checkBoxESignDefault
            // 
            resources.ApplyResources(this.checkBoxESignDefault, "checkBoxESignDefault");
            this.checkBoxESignDefault.Name = "checkBoxESignDefault";
            this.checkBoxESignDefault.UseVisualStyleBackColor = true;
            // 
            // checkBoxXpress
            // 
            resources.ApplyResources(this.checkBoxXpress, "checkBoxXpress");
            this.checkBoxXpress.Checked = true;
            this.checkBoxXpress.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxXpress.Name = "checkBoxXpress";
            this.checkBoxXpress.UseVisualStyleBackColor = true;
            // 
            // checkBoxStandard
            // 
            resources.ApplyResources(this.checkBoxStandard, "checkBoxStandard");
            this.checkBoxStandard.Checked = true;
            this.checkBoxStandard.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxStandard.Name = "checkBoxStandard";
            this.checkBoxStandard.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableESignOff
            // 
            resources.ApplyResources(this.checkBoxEnableESignOff, "checkBoxEnableESignOff");
            this.checkBoxEnableESignOff.Checked = true;
            this.checkBoxEnableESignOff.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEnableESignOff.Name = "checkBoxEnableESignOff";
            this.checkBoxEnableESignOff.UseVisualStyleBackColor = true;
            // 
            // labelESignOffService
            // 
            resources.ApplyResources(this.labelESignOffService, "labelESignOffService");
            this.labelESignOffService.Name = "labelESignOffService";
            // 
            // checkBoxUseContractsFolder
            // 
            resources.ApplyResources(this.checkBoxUseContractsFolder, "checkBoxUseContractsFolder");
            this.checkBoxUseContractsFolder.Checked = true;
            this.checkBoxUseContractsFolder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUseContractsFolder.Name = "checkBoxUseContractsFolder";
            this.checkBoxUseContractsFolder.UseVisualStyleBackColor = true;
            // 
            // panelLanguage
            // 
            this.panelLanguage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLanguage.Controls.Add(this.buttonChangeServiceLanguage);
            this.panelLanguage.Controls.Add(this.labelChangeServiceLanguage);
            this.panelLanguage.Controls.Add(this.labelSelectServiceLanguage);
            this.panelLanguage.Controls.Add(this.labelSelectAppLanguage);
            this.panelLanguage.Controls.Add(this.labelLanguage);
            this.panelLanguage.Controls.Add(this.labelLanguageSelection);
            this.panelLanguage.Controls.Add(this.labelServiceLanguage);
            this.panelLanguage.Controls.Add(this.comboBoxLanguageSelection);
            resources.ApplyResources(this.panelLanguage, "panelLanguage");
            this.panelLanguage.Name = "panelLanguage";
            // 
            // buttonChangeServiceLanguage
            // 
            resources.ApplyResources(this.buttonChangeServiceLanguage, "buttonChangeServiceLanguage");
            this.buttonChangeServiceLanguage.Name = "buttonChangeServiceLanguage";
            this.buttonChangeServiceLanguage.UseVisualStyleBackColor = true;
            // 
            // labelChangeServiceLanguage
            // 
            resources.ApplyResources(this.labelChangeServiceLanguage, "labelChangeServiceLanguage");
            this.labelChangeServiceLanguage.Name = "labelChangeServiceLanguage";
            // 
            // labelSelectServiceLanguage
            // 
            resources.ApplyResources(this.labelSelectServiceLanguage, "labelSelectServiceLanguage");
            this.labelSelectServiceLanguage.Name = "labelSelectServiceLanguage";
            // 
            // labelSelectAppLanguage
            // 
            resources.ApplyResources(this.labelSelectAppLanguage, "labelSelectAppLanguage");
            this.labelSelectAppLanguage.Name = "labelSelectAppLanguage";
            // 
            // labelLanguage
            // 
            resources.ApplyResources(this.labelLanguage, "labelLanguage");
            this.labelLanguage.Name = "labelLanguage";
            // 
            // labelLanguageSelection
            // 
            resources.ApplyResources(this.labelLanguageSelection, "labelLanguageSelection");
            this.labelLanguageSelection.Name = "labelLanguageSelection";
            // 
            // labelServiceLanguage
            // 
            resources.ApplyResources(this.labelServiceLanguage, "labelServiceLanguage");
            this.labelServiceLanguage.Name = "labelServiceLanguage";
            // 
            // comboBoxLanguageSelection
            // 
            this.comboBoxLanguageSelection.BackColor = System.Drawing.Color.White;
            this.comboBoxLanguageSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxLanguageSelection, "comboBoxLanguageSelection");
            this.comboBoxLanguageSelection.ForeColor = System.Drawing.Color.Black;
            this.comboBoxLanguageSelection.FormattingEnabled = true;
            this.comboBoxLanguageSelection.Name = "comboBoxLanguageSelection";
            // 
            // panelClientCode
            // 
            this.panelClientCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelClientCode.Controls.Add(this.checkBoxClientCodeSubjectLine);
            this.panelClientCode.Controls.Add(this.labelClientCodeExplanation);
            this.panelClientCode.Controls.Add(this.checkBoxClientCodeRequired);
            this.panelClientCode.Controls.Add(this.groupBoxClientCodes);
            this.panelClientCode.Controls.Add(this.checkBoxClientCodeEnable);
            this.panelClientCode.Controls.Add(this.labelClientCode);
            this.panelClientCode.Controls.Add(this.groupBoxClientCodeFile);
            resources.ApplyResources(this.panelClientCode, "panelClientCode");
            this.panelClientCode.Name = "panelClientCode";
            // 
            // checkBoxClientCodeSubjectLine
            // 
            resources.ApplyResources(this.checkBoxClientCodeSubjectLine, "checkBoxClientCodeSubjectLine");
            this.checkBoxClientCodeSubjectLine.Name = "checkBoxClientCodeSubjectLine";
            this.checkBoxClientCodeSubjectLine.UseVisualStyleBackColor = true;
            // 
            // labelClientCodeExplanation
            // 
            resources.ApplyResources(this.labelClientCodeExplanation, "labelClientCodeExplanation");
            this.labelClientCodeExplanation.Name = "labelClientCodeExplanation";
            // 
            // checkBoxClientCodeRequired
            // 
            resources.ApplyResources(this.checkBoxClientCodeRequired, "checkBoxClientCodeRequired");
            this.checkBoxClientCodeRequired.Name = "checkBoxClientCodeRequired";
            this.checkBoxClientCodeRequired.UseVisualStyleBackColor = true;
            // 
            // groupBoxClientCodes
            // 
            this.groupBoxClientCodes.Controls.Add(this.buttonRemoveClientCode);
            this.groupBoxClientCodes.Controls.Add(this.buttonAddClientCode);
            this.groupBoxClientCodes.Controls.Add(this.listBoxClientCodes);
            this.groupBoxClientCodes.Controls.Add(this.textBoxAddClientCode);
            resources.ApplyResources(this.groupBoxClientCodes, "groupBoxClientCodes");
            this.groupBoxClientCodes.Name = "groupBoxClientCodes";
            this.groupBoxClientCodes.TabStop = false;
            // 
            // buttonRemoveClientCode
            // 
            resources.ApplyResources(this.buttonRemoveClientCode, "buttonRemoveClientCode");
            this.buttonRemoveClientCode.Name = "buttonRemoveClientCode";
            this.buttonRemoveClientCode.UseVisualStyleBackColor = false;
            // 
            // buttonAddClientCode
            // 
            resources.ApplyResources(this.buttonAddClientCode, "buttonAddClientCode");
            this.buttonAddClientCode.Name = "buttonAddClientCode";
            this.buttonAddClientCode.UseVisualStyleBackColor = false;
            // 
            // listBoxClientCodes
            // 
            this.listBoxClientCodes.BackColor = System.Drawing.Color.White;
            this.listBoxClientCodes.FormattingEnabled = true;
            resources.ApplyResources(this.listBoxClientCodes, "listBoxClientCodes");
            this.listBoxClientCodes.Name = "listBoxClientCodes";
            this.listBoxClientCodes.Sorted = true;
            // 
            // textBoxAddClientCode
            // 
            this.textBoxAddClientCode.BackColor = System.Drawing.Color.White;
            this.textBoxAddClientCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxAddClientCode, "textBoxAddClientCode");
            this.textBoxAddClientCode.Name = "textBoxAddClientCode";
            // 
            // checkBoxClientCodeEnable
            // 
            resources.ApplyResources(this.checkBoxClientCodeEnable, "checkBoxClientCodeEnable");
            this.checkBoxClientCodeEnable.Name = "checkBoxClientCodeEnable";
            this.checkBoxClientCodeEnable.UseVisualStyleBackColor = true;
            // 
            // labelClientCode
            // 
            resources.ApplyResources(this.labelClientCode, "labelClientCode");
            this.labelClientCode.Name = "labelClientCode";
            // 
            // groupBoxClientCodeFile
            // 
            this.groupBoxClientCodeFile.Controls.Add(this.textBoxClientCodeFileName);
            this.groupBoxClientCodeFile.Controls.Add(this.buttonBrowseForClientCodes);
            resources.ApplyResources(this.groupBoxClientCodeFile, "groupBoxClientCodeFile");
            this.groupBoxClientCodeFile.Name = "groupBoxClientCodeFile";
            this.groupBoxClientCodeFile.TabStop = false;
            // 
            // textBoxClientCodeFileName
            // 
            this.textBoxClientCodeFileName.BackColor = System.Drawing.Color.White;
            this.textBoxClientCodeFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxClientCodeFileName, "textBoxClientCodeFileName");
            this.textBoxClientCodeFileName.Name = "textBoxClientCodeFileName";
            this.textBoxClientCodeFileName.ReadOnly = true;
            this.textBoxClientCodeFileName.TabStop = false;
            // 
            // buttonBrowseForClientCodes
            // 
            resources.ApplyResources(this.buttonBrowseForClientCodes, "buttonBrowseForClientCodes");
            this.buttonBrowseForClientCodes.Name = "buttonBrowseForClientCodes";
            this.buttonBrowseForClientCodes.UseVisualStyleBackColor = false;
            // 
            // panelLanmeLioAccount
            // 
            this.panelLanmeLioAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLanmeLioAccount.Controls.Add(this.buttonLanmeLioUpdatePassword);
            this.panelLanmeLioAccount.Controls.Add(this.buttonLanmeLioEmailAddress);
            this.panelLanmeLioAccount.Controls.Add(this.buttonUpdateLanmeLioDisplayName);
            this.panelLanmeLioAccount.Controls.Add(this.linkLabelResendActivationLink);
            this.panelLanmeLioAccount.Controls.Add(this.textBoxDisplayName);
            this.panelLanmeLioAccount.Controls.Add(this.labelDisplayName);
            this.panelLanmeLioAccount.Controls.Add(this.buttonLogoutLargeMail);
            this.panelLanmeLioAccount.Controls.Add(this.checkBoxLargeMailLoggedIn);
            this.panelLanmeLioAccount.Controls.Add(this.buttonLargeMailRegister);
            this.panelLanmeLioAccount.Controls.Add(this.buttonLoginLargeMail);
            this.panelLanmeLioAccount.Controls.Add(this.textBoxLargeMailPassword);
            this.panelLanmeLioAccount.Controls.Add(this.textBoxLargeMailEmailAddress);
            this.panelLanmeLioAccount.Controls.Add(this.labelLargeMailPwd);
            this.panelLanmeLioAccount.Controls.Add(this.labelLargeMailEmailAddress);
            this.panelLanmeLioAccount.Controls.Add(this.labelServiceLogin);
            this.panelLanmeLioAccount.Controls.Add(this.textBoxDistributorCode);
            this.panelLanmeLioAccount.Controls.Add(this.textBoxUserAccount);
            this.panelLanmeLioAccount.Controls.Add(this.textBoxAuthenticatedAddress);
            this.panelLanmeLioAccount.Controls.Add(this.labelDistributorCode);
            this.panelLanmeLioAccount.Controls.Add(this.labelUserAccount);
            this.panelLanmeLioAccount.Controls.Add(this.labelDigitalSealAddress);
            this.panelLanmeLioAccount.Controls.Add(this.labelReferenceOnly);
            this.panelLanmeLioAccount.Controls.Add(this.labelMinoZoAccount);
            resources.ApplyResources(this.panelLanmeLioAccount, "panelLanmeLioAccount");
            this.panelLanmeLioAccount.Name = "panelLanmeLioAccount";
            // 
            // buttonLanmeLioUpdatePassword
            // 
            resources.ApplyResources(this.buttonLanmeLioUpdatePassword, "buttonLanmeLioUpdatePassword");
            this.buttonLanmeLioUpdatePassword.Image = global::MinoZo.Properties.Resources.PasswordReset;
            this.buttonLanmeLioUpdatePassword.Name = "buttonLanmeLioUpdatePassword";
            this.buttonLanmeLioUpdatePassword.TabStop = false;
            this.buttonLanmeLioUpdatePassword.UseVisualStyleBackColor = false;
            // 
            // buttonLanmeLioEmailAddress
            // 
            this.buttonLanmeLioEmailAddress.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonLanmeLioEmailAddress, "buttonLanmeLioEmailAddress");
            this.buttonLanmeLioEmailAddress.Image = global::MinoZo.Properties.Resources.Refresh;
            this.buttonLanmeLioEmailAddress.Name = "buttonLanmeLioEmailAddress";
            this.buttonLanmeLioEmailAddress.TabStop = false;
            this.buttonLanmeLioEmailAddress.UseVisualStyleBackColor = false;
            // 
            // buttonUpdateLanmeLioDisplayName
            // 
            this.buttonUpdateLanmeLioDisplayName.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonUpdateLanmeLioDisplayName, "buttonUpdateLanmeLioDisplayName");
            this.buttonUpdateLanmeLioDisplayName.Image = global::MinoZo.Properties.Resources.Edit;
            this.buttonUpdateLanmeLioDisplayName.Name = "buttonUpdateLanmeLioDisplayName";
            this.buttonUpdateLanmeLioDisplayName.TabStop = false;
            this.buttonUpdateLanmeLioDisplayName.UseVisualStyleBackColor = false;
            // 
            // linkLabelResendActivationLink
            // 
            resources.ApplyResources(this.linkLabelResendActivationLink, "linkLabelResendActivationLink");
            this.linkLabelResendActivationLink.Name = "linkLabelResendActivationLink";
            this.linkLabelResendActivationLink.TabStop = true;
            // 
            // textBoxDisplayName
            // 
            this.textBoxDisplayName.BackColor = System.Drawing.Color.White;
            this.textBoxDisplayName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxDisplayName, "textBoxDisplayName");
            this.textBoxDisplayName.Name = "textBoxDisplayName";
            // 
            // labelDisplayName
            // 
            this.labelDisplayName.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.labelDisplayName, "labelDisplayName");
            this.labelDisplayName.Name = "labelDisplayName";
            // 
            // buttonLogoutLargeMail
            // 
            this.buttonLogoutLargeMail.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonLogoutLargeMail, "buttonLogoutLargeMail");
            this.buttonLogoutLargeMail.Name = "buttonLogoutLargeMail";
            this.buttonLogoutLargeMail.UseVisualStyleBackColor = false;
            // 
            // checkBoxLargeMailLoggedIn
            // 
            this.checkBoxLargeMailLoggedIn.AutoCheck = false;
            resources.ApplyResources(this.checkBoxLargeMailLoggedIn, "checkBoxLargeMailLoggedIn");
            this.checkBoxLargeMailLoggedIn.Name = "checkBoxLargeMailLoggedIn";
            this.checkBoxLargeMailLoggedIn.UseVisualStyleBackColor = true;
            // 
            // buttonLargeMailRegister
            // 
            this.buttonLargeMailRegister.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonLargeMailRegister, "buttonLargeMailRegister");
            this.buttonLargeMailRegister.Name = "buttonLargeMailRegister";
            this.buttonLargeMailRegister.UseVisualStyleBackColor = false;
            // 
            // buttonLoginLargeMail
            // 
            this.buttonLoginLargeMail.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonLoginLargeMail, "buttonLoginLargeMail");
            this.buttonLoginLargeMail.Name = "buttonLoginLargeMail";
            this.buttonLoginLargeMail.UseVisualStyleBackColor = false;
            // 
            // textBoxLargeMailPassword
            // 
            this.textBoxLargeMailPassword.BackColor = System.Drawing.Color.White;
            this.textBoxLargeMailPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxLargeMailPassword, "textBoxLargeMailPassword");
            this.textBoxLargeMailPassword.Name = "textBoxLargeMailPassword";
            // 
            // textBoxLargeMailEmailAddress
            // 
            this.textBoxLargeMailEmailAddress.BackColor = System.Drawing.Color.White;
            this.textBoxLargeMailEmailAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxLargeMailEmailAddress, "textBoxLargeMailEmailAddress");
            this.textBoxLargeMailEmailAddress.Name = "textBoxLargeMailEmailAddress";
            // 
            // labelLargeMailPwd
            // 
            resources.ApplyResources(this.labelLargeMailPwd, "labelLargeMailPwd");
            this.labelLargeMailPwd.Name = "labelLargeMailPwd";
            // 
            // labelLargeMailEmailAddress
            // 
            resources.ApplyResources(this.labelLargeMailEmailAddress, "labelLargeMailEmailAddress");
            this.labelLargeMailEmailAddress.Name = "labelLargeMailEmailAddress";
            // 
            // labelServiceLogin
            // 
            resources.ApplyResources(this.labelServiceLogin, "labelServiceLogin");
            this.labelServiceLogin.Name = "labelServiceLogin";
            // 
            // textBoxDistributorCode
            // 
            this.textBoxDistributorCode.BackColor = System.Drawing.Color.White;
            this.textBoxDistributorCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxDistributorCode, "textBoxDistributorCode");
            this.textBoxDistributorCode.Name = "textBoxDistributorCode";
            this.textBoxDistributorCode.TabStop = false;
            // 
            // textBoxUserAccount
            // 
            this.textBoxUserAccount.BackColor = System.Drawing.Color.White;
            this.textBoxUserAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxUserAccount, "textBoxUserAccount");
            this.textBoxUserAccount.Name = "textBoxUserAccount";
            this.textBoxUserAccount.TabStop = false;
            // 
            // textBoxAuthenticatedAddress
            // 
            this.textBoxAuthenticatedAddress.BackColor = System.Drawing.Color.White;
            this.textBoxAuthenticatedAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxAuthenticatedAddress, "textBoxAuthenticatedAddress");
            this.textBoxAuthenticatedAddress.Name = "textBoxAuthenticatedAddress";
            this.textBoxAuthenticatedAddress.TabStop = false;
            // 
            // labelDistributorCode
            // 
            resources.ApplyResources(this.labelDistributorCode, "labelDistributorCode");
            this.labelDistributorCode.Name = "labelDistributorCode";
            // 
            // labelUserAccount
            // 
            resources.ApplyResources(this.labelUserAccount, "labelUserAccount");
            this.labelUserAccount.Name = "labelUserAccount";
            // 
            // labelDigitalSealAddress
            // 
            resources.ApplyResources(this.labelDigitalSealAddress, "labelDigitalSealAddress");
            this.labelDigitalSealAddress.Name = "labelDigitalSealAddress";
            // 
            // labelReferenceOnly
            // 
            resources.ApplyResources(this.labelReferenceOnly, "labelReferenceOnly");
            this.labelReferenceOnly.Name = "labelReferenceOnly";
            // 
            // labelMinoZoAccount
            // 
            resources.ApplyResources(this.labelMinoZoAccount, "labelMinoZoAccount");
            this.labelMinoZoAccount.Name = "labelMinoZoAccount";
            // 
            // panelDigitalSealService
            // 
            this.panelDigitalSealService.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelDigitalSealService.Controls.Add(this.checkBoxEnableDigitalSealService);
            this.panelDigitalSealService.Controls.Add(this.labelDigitalSealService);
            this.panelDigitalSealService.Controls.Add(this.checkBoxDigitalSealDefault);
            resources.ApplyResources(this.panelDigitalSealService, "panelDigitalSealService");
            this.panelDigitalSealService.Name = "panelDigitalSealService";
            // 
            // checkBoxEnableDigitalSealService
            // 
            resources.ApplyResources(this.checkBoxEnableDigitalSealService, "checkBoxEnableDigitalSealService");
            this.checkBoxEnableDigitalSealService.Name = "checkBoxEnableDigitalSealService";
            this.checkBoxEnableDigitalSealService.UseVisualStyleBackColor = true;
            // 
            // labelDigitalSealService
            // 
            resources.ApplyResources(this.labelDigitalSealService, "labelDigitalSealService");
            this.labelDigitalSealService.Name = "labelDigitalSealService";
            // 
            // checkBoxDigitalSealDefault
            // 
            resources.ApplyResources(this.checkBoxDigitalSealDefault, "checkBoxDigitalSealDefault");
            this.checkBoxDigitalSealDefault.Name = "checkBoxDigitalSealDefault";
            this.checkBoxDigitalSealDefault.UseVisualStyleBackColor = true;
            // 
            // panelRegisterReply
            // 
            this.panelRegisterReply.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelRegisterReply.Controls.Add(this.checkBoxRegisterReplyDefault);
            this.panelRegisterReply.Controls.Add(this.labelRegisterRecipientsReply);
            this.panelRegisterReply.Controls.Add(this.checkBoxEnableRegisterReply);
            resources.ApplyResources(this.panelRegisterReply, "panelRegisterReply");
            this.panelRegisterReply.Name = "panelRegisterReply";
            // 
            // checkBoxRegisterReplyDefault
            // 
            resources.ApplyResources(this.checkBoxRegisterReplyDefault, "checkBoxRegisterReplyDefault");
            this.checkBoxRegisterReplyDefault.Name = "checkBoxRegisterReplyDefault";
            this.checkBoxRegisterReplyDefault.UseVisualStyleBackColor = true;
            // 
            // labelRegisterRecipientsReply
            // 
            this.labelRegisterRecipientsReply.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.labelRegisterRecipientsReply, "labelRegisterRecipientsReply");
            this.labelRegisterRecipientsReply.Name = "labelRegisterRecipientsReply";
            // 
            // checkBoxEnableRegisterReply
            // 
            resources.ApplyResources(this.checkBoxEnableRegisterReply, "checkBoxEnableRegisterReply");
            this.checkBoxEnableRegisterReply.Name = "checkBoxEnableRegisterReply";
            this.checkBoxEnableRegisterReply.UseVisualStyleBackColor = true;
            // 
            // panelSignaturePad
            // 
            this.panelSignaturePad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSignaturePad.Controls.Add(this.labelSignatureFile);
            this.panelSignaturePad.Controls.Add(this.textBoxSignatureFile);
            this.panelSignaturePad.Controls.Add(this.buttonBrowseForSignature);
            this.panelSignaturePad.Controls.Add(this.radioButtonSavedSignature);
            this.panelSignaturePad.Controls.Add(this.radioButtonDrawSignature);
            this.panelSignaturePad.Controls.Add(this.buttonExpandSignature);
            this.panelSignaturePad.Controls.Add(this.textBoxSigningName);
            this.panelSignaturePad.Controls.Add(this.labelSigningName);
            this.panelSignaturePad.Controls.Add(this.pictureBoxSignaturePad);
            this.panelSignaturePad.Controls.Add(this.buttonSignatureClear);
            this.panelSignaturePad.Controls.Add(this.buttonSignatureDelete);
            this.panelSignaturePad.Controls.Add(this.buttonSignatureSave);
            this.panelSignaturePad.Controls.Add(this.checkBoxSignRegisteredEmails);
            this.panelSignaturePad.Controls.Add(this.checkBoxEnableSignaturePadOption);
            this.panelSignaturePad.Controls.Add(this.labelDrawSignature);
            this.panelSignaturePad.Controls.Add(this.labelSignaturePad);
            resources.ApplyResources(this.panelSignaturePad, "panelSignaturePad");
            this.panelSignaturePad.Name = "panelSignaturePad";
            // 
            // labelSignatureFile
            // 
            resources.ApplyResources(this.labelSignatureFile, "labelSignatureFile");
            this.labelSignatureFile.Name = "labelSignatureFile";
            // 
            // textBoxSignatureFile
            // 
            this.textBoxSignatureFile.BackColor = System.Drawing.Color.White;
            this.textBoxSignatureFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxSignatureFile, "textBoxSignatureFile");
            this.textBoxSignatureFile.Name = "textBoxSignatureFile";
            this.textBoxSignatureFile.ReadOnly = true;
            // 
            // buttonBrowseForSignature
            // 
            resources.ApplyResources(this.buttonBrowseForSignature, "buttonBrowseForSignature");
            this.buttonBrowseForSignature.Name = "buttonBrowseForSignature";
            this.buttonBrowseForSignature.UseVisualStyleBackColor = false;
            // 
            // radioButtonSavedSignature
            // 
            resources.ApplyResources(this.radioButtonSavedSignature, "radioButtonSavedSignature");
            this.radioButtonSavedSignature.Name = "radioButtonSavedSignature";
            this.radioButtonSavedSignature.TabStop = true;
            this.radioButtonSavedSignature.UseVisualStyleBackColor = true;
            // 
            // radioButtonDrawSignature
            // 
            this.radioButtonDrawSignature.Checked = true;
            resources.ApplyResources(this.radioButtonDrawSignature, "radioButtonDrawSignature");
            this.radioButtonDrawSignature.Name = "radioButtonDrawSignature";
            this.radioButtonDrawSignature.TabStop = true;
            this.radioButtonDrawSignature.UseVisualStyleBackColor = true;
            // 
            // buttonExpandSignature
            // 
            resources.ApplyResources(this.buttonExpandSignature, "buttonExpandSignature");
            this.buttonExpandSignature.Name = "buttonExpandSignature";
            this.buttonExpandSignature.UseVisualStyleBackColor = false;
            // 
            // textBoxSigningName
            // 
            this.textBoxSigningName.BackColor = System.Drawing.Color.White;
            this.textBoxSigningName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxSigningName, "textBoxSigningName");
            this.textBoxSigningName.Name = "textBoxSigningName";
            // 
            // labelSigningName
            // 
            resources.ApplyResources(this.labelSigningName, "labelSigningName");
            this.labelSigningName.Name = "labelSigningName";
            // 
            // pictureBoxSignaturePad
            // 
            this.pictureBoxSignaturePad.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBoxSignaturePad, "pictureBoxSignaturePad");
            this.pictureBoxSignaturePad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxSignaturePad.Cursor = System.Windows.Forms.Cursors.Cross;
            this.pictureBoxSignaturePad.Name = "pictureBoxSignaturePad";
            this.pictureBoxSignaturePad.TabStop = false;
            // 
            // buttonSignatureClear
            // 
            resources.ApplyResources(this.buttonSignatureClear, "buttonSignatureClear");
            this.buttonSignatureClear.Name = "buttonSignatureClear";
            this.buttonSignatureClear.UseVisualStyleBackColor = false;
            // 
            // buttonSignatureDelete
            // 
            resources.ApplyResources(this.buttonSignatureDelete, "buttonSignatureDelete");
            this.buttonSignatureDelete.Name = "buttonSignatureDelete";
            this.buttonSignatureDelete.UseVisualStyleBackColor = false;
            // 
            // buttonSignatureSave
            // 
            resources.ApplyResources(this.buttonSignatureSave, "buttonSignatureSave");
            this.buttonSignatureSave.Name = "buttonSignatureSave";
            this.buttonSignatureSave.UseVisualStyleBackColor = false;
            // 
            // checkBoxSignRegisteredEmails
            // 
            resources.ApplyResources(this.checkBoxSignRegisteredEmails, "checkBoxSignRegisteredEmails");
            this.checkBoxSignRegisteredEmails.Name = "checkBoxSignRegisteredEmails";
            this.checkBoxSignRegisteredEmails.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableSignaturePadOption
            // 
            resources.ApplyResources(this.checkBoxEnableSignaturePadOption, "checkBoxEnableSignaturePadOption");
            this.checkBoxEnableSignaturePadOption.Name = "checkBoxEnableSignaturePadOption";
            this.checkBoxEnableSignaturePadOption.UseVisualStyleBackColor = true;
            // 
            // labelDrawSignature
            // 
            resources.ApplyResources(this.labelDrawSignature, "labelDrawSignature");
            this.labelDrawSignature.Name = "labelDrawSignature";
            // 
            // labelSignaturePad
            // 
            resources.ApplyResources(this.labelSignaturePad, "labelSignaturePad");
            this.labelSignaturePad.Name = "labelSignaturePad";
            // 
            // panelSideNote
            // 
            this.panelSideNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSideNote.Controls.Add(this.checkBoxStoreSideNote);
            this.panelSideNote.Controls.Add(this.labelEncryptInk);
            this.panelSideNote.Controls.Add(this.comboBoxEncryptInk);
            this.panelSideNote.Controls.Add(this.textBoxInkLinkText);
            this.panelSideNote.Controls.Add(this.comboBoxInkViewTime);
            this.panelSideNote.Controls.Add(this.comboBoxInkNumberViews);
            this.panelSideNote.Controls.Add(this.comboBoxInkEnable);
            this.panelSideNote.Controls.Add(this.labelViewingLinkText);
            this.panelSideNote.Controls.Add(this.labelViewLength);
            this.panelSideNote.Controls.Add(this.labelNumberViews);
            this.panelSideNote.Controls.Add(this.labelDisappearingInk2);
            this.panelSideNote.Controls.Add(this.labelDisappearingInk);
            this.panelSideNote.Controls.Add(this.checkBoxSideNoteEnabled);
            this.panelSideNote.Controls.Add(this.labelSideNote);
            resources.ApplyResources(this.panelSideNote, "panelSideNote");
            this.panelSideNote.Name = "panelSideNote";
            // 
            // checkBoxStoreSideNote
            // 
            resources.ApplyResources(this.checkBoxStoreSideNote, "checkBoxStoreSideNote");
            this.checkBoxStoreSideNote.Name = "checkBoxStoreSideNote";
            this.checkBoxStoreSideNote.UseVisualStyleBackColor = true;
            // 
            // labelEncryptInk
            // 
            resources.ApplyResources(this.labelEncryptInk, "labelEncryptInk");
            this.labelEncryptInk.Name = "labelEncryptInk";
            // 
            // comboBoxEncryptInk
            // 
            this.comboBoxEncryptInk.BackColor = System.Drawing.Color.White;
            this.comboBoxEncryptInk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEncryptInk.ForeColor = System.Drawing.Color.Black;
            this.comboBoxEncryptInk.Items.AddRange(new object[] {
            resources.GetString("comboBoxEncryptInk.Items"),
            resources.GetString("comboBoxEncryptInk.Items1")});
            resources.ApplyResources(this.comboBoxEncryptInk, "comboBoxEncryptInk");
            this.comboBoxEncryptInk.Name = "comboBoxEncryptInk";
            // 
            // textBoxInkLinkText
            // 
            this.textBoxInkLinkText.BackColor = System.Drawing.Color.White;
            this.textBoxInkLinkText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxInkLinkText, "textBoxInkLinkText");
            this.textBoxInkLinkText.Name = "textBoxInkLinkText";
            // 
            // comboBoxInkViewTime
            // 
            this.comboBoxInkViewTime.BackColor = System.Drawing.Color.White;
            this.comboBoxInkViewTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInkViewTime.ForeColor = System.Drawing.Color.Black;
            this.comboBoxInkViewTime.Items.AddRange(new object[] {
            resources.GetString("comboBoxInkViewTime.Items"),
            resources.GetString("comboBoxInkViewTime.Items1"),
            resources.GetString("comboBoxInkViewTime.Items2"),
            resources.GetString("comboBoxInkViewTime.Items3"),
            resources.GetString("comboBoxInkViewTime.Items4"),
            resources.GetString("comboBoxInkViewTime.Items5"),
            resources.GetString("comboBoxInkViewTime.Items6"),
            resources.GetString("comboBoxInkViewTime.Items7")});
            resources.ApplyResources(this.comboBoxInkViewTime, "comboBoxInkViewTime");
            this.comboBoxInkViewTime.Name = "comboBoxInkViewTime";
            // 
            // comboBoxInkNumberViews
            // 
            this.comboBoxInkNumberViews.BackColor = System.Drawing.Color.White;
            this.comboBoxInkNumberViews.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInkNumberViews.ForeColor = System.Drawing.Color.Black;
            this.comboBoxInkNumberViews.Items.AddRange(new object[] {
            resources.GetString("comboBoxInkNumberViews.Items"),
            resources.GetString("comboBoxInkNumberViews.Items1"),
            resources.GetString("comboBoxInkNumberViews.Items2"),
            resources.GetString("comboBoxInkNumberViews.Items3"),
            resources.GetString("comboBoxInkNumberViews.Items4")});
            resources.ApplyResources(this.comboBoxInkNumberViews, "comboBoxInkNumberViews");
            this.comboBoxInkNumberViews.Name = "comboBoxInkNumberViews";
            // 
            // comboBoxInkEnable
            // 
            this.comboBoxInkEnable.BackColor = System.Drawing.Color.White;
            this.comboBoxInkEnable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInkEnable.ForeColor = System.Drawing.Color.Black;
            this.comboBoxInkEnable.Items.AddRange(new object[] {
            resources.GetString("comboBoxInkEnable.Items"),
            resources.GetString("comboBoxInkEnable.Items1"),
            resources.GetString("comboBoxInkEnable.Items2")});
            resources.ApplyResources(this.comboBoxInkEnable, "comboBoxInkEnable");
            this.comboBoxInkEnable.Name = "comboBoxInkEnable";
            // 
            // labelViewingLinkText
            // 
            resources.ApplyResources(this.labelViewingLinkText, "labelViewingLinkText");
            this.labelViewingLinkText.Name = "labelViewingLinkText";
            // 
            // labelViewLength
            // 
            resources.ApplyResources(this.labelViewLength, "labelViewLength");
            this.labelViewLength.Name = "labelViewLength";
            // 
            // labelNumberViews
            // 
            resources.ApplyResources(this.labelNumberViews, "labelNumberViews");
            this.labelNumberViews.Name = "labelNumberViews";
            // 
            // labelDisappearingInk2
            // 
            resources.ApplyResources(this.labelDisappearingInk2, "labelDisappearingInk2");
            this.labelDisappearingInk2.Name = "labelDisappearingInk2";
            // 
            // labelDisappearingInk
            // 
            resources.ApplyResources(this.labelDisappearingInk, "labelDisappearingInk");
            this.labelDisappearingInk.Name = "labelDisappearingInk";
            // 
            // checkBoxSideNoteEnabled
            // 
            resources.ApplyResources(this.checkBoxSideNoteEnabled, "checkBoxSideNoteEnabled");
            this.checkBoxSideNoteEnabled.Name = "checkBoxSideNoteEnabled";
            this.checkBoxSideNoteEnabled.UseVisualStyleBackColor = true;
            // 
            // labelSideNote
            // 
            resources.ApplyResources(this.labelSideNote, "labelSideNote");
            this.labelSideNote.Name = "labelSideNote";
            // 
            // labelLargeMailSize
            // 
            resources.ApplyResources(this.labelLargeMailSize, "labelLargeMailSize");
            this.labelLargeMailSize.Name = "labelLargeMailSize";
            // 
            // buttonLearnMore
            // 
            resources.ApplyResources(this.buttonLearnMore, "buttonLearnMore");
            this.buttonLearnMore.Name = "buttonLearnMore";
            this.buttonLearnMore.UseVisualStyleBackColor = false;
            // 
            // labelMB
            // 
            resources.ApplyResources(this.labelMB, "labelMB");
            this.labelMB.Name = "labelMB";
            // 
            // numericUpDownLargeMailSize
            // 
            this.numericUpDownLargeMailSize.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.numericUpDownLargeMailSize, "numericUpDownLargeMailSize");
            this.numericUpDownLargeMailSize.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDownLargeMailSize.Name = "numericUpDownLargeMailSize";
            this.numericUpDownLargeMailSize.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // checkBoxLargeMailSize
            // 
            this.checkBoxLargeMailSize.Checked = true;
            this.checkBoxLargeMailSize.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBoxLargeMailSize, "checkBoxLargeMailSize");
            this.checkBoxLargeMailSize.Name = "checkBoxLargeMailSize";
            this.checkBoxLargeMailSize.UseVisualStyleBackColor = true;
            // 
            // labelAutomaticActivation
            // 
            resources.ApplyResources(this.labelAutomaticActivation, "labelAutomaticActivation");
            this.labelAutomaticActivation.Name = "labelAutomaticActivation";
            // 
            // checkBoxLargeMailPreselect
            // 
            resources.ApplyResources(this.checkBoxLargeMailPreselect, "checkBoxLargeMailPreselect");
            this.checkBoxLargeMailPreselect.Name = "checkBoxLargeMailPreselect";
            this.checkBoxLargeMailPreselect.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableLargeMail
            // 
            resources.ApplyResources(this.checkBoxEnableLargeMail, "checkBoxEnableLargeMail");
            this.checkBoxEnableLargeMail.Name = "checkBoxEnableLargeMail";
            this.checkBoxEnableLargeMail.UseVisualStyleBackColor = true;
            // 
            // labelLargeMail
            // 
            resources.ApplyResources(this.labelLargeMail, "labelLargeMail");
            this.labelLargeMail.Name = "labelLargeMail";
            // 
            // buttonSupportRequest
            // 
            this.buttonSupportRequest.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonSupportRequest, "buttonSupportRequest");
            this.buttonSupportRequest.Name = "buttonSupportRequest";
            this.buttonSupportRequest.UseVisualStyleBackColor = false;
            // 
            // buttonRestoreDefaults
            // 
            this.buttonRestoreDefaults.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonRestoreDefaults, "buttonRestoreDefaults");
            this.buttonRestoreDefaults.Name = "buttonRestoreDefaults";
            this.buttonRestoreDefaults.UseVisualStyleBackColor = false;
            // 
            // labelVersion
            // 
            resources.ApplyResources(this.labelVersion, "labelVersion");
            this.labelVersion.Name = "labelVersion";
            // 
            // buttonHelp
            // 
            this.buttonHelp.BackColor = System.Drawing.Color.White;
            this.buttonHelp.Image = global::MinoZo.Properties.Resources.Question_Mark_24X24;
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonPlayTutorial);
            this.groupBox1.Controls.Add(this.buttonSupportRequest);
            this.groupBox1.Controls.Add(this.labelVersion);
            this.groupBox1.Controls.Add(this.buttonHelp);
            this.groupBox1.Controls.Add(this.buttonRestoreDefaults);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // buttonPlayTutorial
            // 
            this.buttonPlayTutorial.Image = global::MinoZo.Properties.Resources.GradHatGif;
            resources.ApplyResources(this.buttonPlayTutorial, "buttonPlayTutorial");
            this.buttonPlayTutorial.Name = "buttonPlayTutorial";
            this.buttonPlayTutorial.TabStop = false;
            // 
            // panelLargeMail
            // 
            this.panelLargeMail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLargeMail.Controls.Add(this.buttonManageFiles);
            this.panelLargeMail.Controls.Add(this.labelLargeMailSize);
            this.panelLargeMail.Controls.Add(this.buttonLearnMore);
            this.panelLargeMail.Controls.Add(this.labelMB);
            this.panelLargeMail.Controls.Add(this.numericUpDownLargeMailSize);
            this.panelLargeMail.Controls.Add(this.checkBoxLargeMailSize);
            this.panelLargeMail.Controls.Add(this.labelAutomaticActivation);
            this.panelLargeMail.Controls.Add(this.checkBoxLargeMailPreselect);
            this.panelLargeMail.Controls.Add(this.checkBoxEnableLargeMail);
            this.panelLargeMail.Controls.Add(this.labelLargeMail);
            resources.ApplyResources(this.panelLargeMail, "panelLargeMail");
            this.panelLargeMail.Name = "panelLargeMail";
            // 
            // buttonManageFiles
            // 
            resources.ApplyResources(this.buttonManageFiles, "buttonManageFiles");
            this.buttonManageFiles.Name = "buttonManageFiles";
            this.buttonManageFiles.UseVisualStyleBackColor = true;
            // 
            // panelSafeSender
            // 
            this.panelSafeSender.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSafeSender.Controls.Add(this.buttonBrowseSafeSenderFile);
            this.panelSafeSender.Controls.Add(this.textBoxSafeSenderFileLocation);
            this.panelSafeSender.Controls.Add(this.labelSafeSenderFileLocation);
            this.panelSafeSender.Controls.Add(this.listBoxSafeSenders);
            this.panelSafeSender.Controls.Add(this.buttonRemoveSafeSender);
            this.panelSafeSender.Controls.Add(this.buttonAddSafeSender);
            this.panelSafeSender.Controls.Add(this.textBoxAddSafeSender);
            this.panelSafeSender.Controls.Add(this.labelSafeSenders);
            this.panelSafeSender.Controls.Add(this.checkBoxShowSafeSenderButton);
            this.panelSafeSender.Controls.Add(this.labelSafeSenderUIDefaultSettings);
            this.panelSafeSender.Controls.Add(this.labelSafeSender);
            this.panelSafeSender.Controls.Add(this.checkBoxPhishingAlerts);
            resources.ApplyResources(this.panelSafeSender, "panelSafeSender");
            this.panelSafeSender.Name = "panelSafeSender";
            // 
            // buttonBrowseSafeSenderFile
            // 
            this.buttonBrowseSafeSenderFile.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonBrowseSafeSenderFile, "buttonBrowseSafeSenderFile");
            this.buttonBrowseSafeSenderFile.Name = "buttonBrowseSafeSenderFile";
            this.buttonBrowseSafeSenderFile.UseVisualStyleBackColor = false;
            // 
            // textBoxSafeSenderFileLocation
            // 
            this.textBoxSafeSenderFileLocation.BackColor = System.Drawing.Color.White;
            this.textBoxSafeSenderFileLocation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxSafeSenderFileLocation, "textBoxSafeSenderFileLocation");
            this.textBoxSafeSenderFileLocation.Name = "textBoxSafeSenderFileLocation";
            this.textBoxSafeSenderFileLocation.ReadOnly = true;
            this.textBoxSafeSenderFileLocation.TabStop = false;
            // 
            // labelSafeSenderFileLocation
            // 
            resources.ApplyResources(this.labelSafeSenderFileLocation, "labelSafeSenderFileLocation");
            this.labelSafeSenderFileLocation.Name = "labelSafeSenderFileLocation";
            // 
            // listBoxSafeSenders
            // 
            this.listBoxSafeSenders.BackColor = System.Drawing.Color.White;
            this.listBoxSafeSenders.FormattingEnabled = true;
            resources.ApplyResources(this.listBoxSafeSenders, "listBoxSafeSenders");
            this.listBoxSafeSenders.Name = "listBoxSafeSenders";
            this.listBoxSafeSenders.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            // 
            // buttonRemoveSafeSender
            // 
            this.buttonRemoveSafeSender.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonRemoveSafeSender, "buttonRemoveSafeSender");
            this.buttonRemoveSafeSender.Name = "buttonRemoveSafeSender";
            this.buttonRemoveSafeSender.UseVisualStyleBackColor = false;
            // 
            // buttonAddSafeSender
            // 
            this.buttonAddSafeSender.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonAddSafeSender, "buttonAddSafeSender");
            this.buttonAddSafeSender.Name = "buttonAddSafeSender";
            this.buttonAddSafeSender.UseVisualStyleBackColor = false;
            // 
            // textBoxAddSafeSender
            // 
            this.textBoxAddSafeSender.BackColor = System.Drawing.Color.White;
            this.textBoxAddSafeSender.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxAddSafeSender, "textBoxAddSafeSender");
            this.textBoxAddSafeSender.Name = "textBoxAddSafeSender";
            // 
            // labelSafeSenders
            // 
            resources.ApplyResources(this.labelSafeSenders, "labelSafeSenders");
            this.labelSafeSenders.Name = "labelSafeSenders";
            // 
            // checkBoxShowSafeSenderButton
            // 
            resources.ApplyResources(this.checkBoxShowSafeSenderButton, "checkBoxShowSafeSenderButton");
            this.checkBoxShowSafeSenderButton.Name = "checkBoxShowSafeSenderButton";
            this.checkBoxShowSafeSenderButton.UseVisualStyleBackColor = true;
            // 
            // labelSafeSenderUIDefaultSettings
            // 
            resources.ApplyResources(this.labelSafeSenderUIDefaultSettings, "labelSafeSenderUIDefaultSettings");
            this.labelSafeSenderUIDefaultSettings.Name = "labelSafeSenderUIDefaultSettings";
            // 
            // labelSafeSender
            // 
            resources.ApplyResources(this.labelSafeSender, "labelSafeSender");
            this.labelSafeSender.Name = "labelSafeSender";
            // 
            // checkBoxPhishingAlerts
            // 
            this.checkBoxPhishingAlerts.Checked = true;
            this.checkBoxPhishingAlerts.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBoxPhishingAlerts, "checkBoxPhishingAlerts");
            this.checkBoxPhishingAlerts.Name = "checkBoxPhishingAlerts";
            this.checkBoxPhishingAlerts.UseVisualStyleBackColor = true;
            // 
            // panelAdvanced
            // 
            this.panelAdvanced.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelAdvanced.Controls.Add(this.checkBoxDisplaySendRegisteredButton);
            this.panelAdvanced.Controls.Add(this.radioButtonAdvancedActiveTrackerUnmarked);
            this.panelAdvanced.Controls.Add(this.buttonSynch);
            this.panelAdvanced.Controls.Add(this.labelAdvancedDescription);
            this.panelAdvanced.Controls.Add(this.checkBoxAdvancedProcessSimpleMAPI);
            this.panelAdvanced.Controls.Add(this.checkBoxAdvancedProcessSentItems);
            this.panelAdvanced.Controls.Add(this.checkBoxAdvancedProcessInbox);
            this.panelAdvanced.Controls.Add(this.checkBoxAdvancedLocalEncryption);
            this.panelAdvanced.Controls.Add(this.labelAdvancedAppProcessing);
            this.panelAdvanced.Controls.Add(this.buttonAdvancedClear);
            this.panelAdvanced.Controls.Add(this.radioButtonAdvancedESign);
            this.panelAdvanced.Controls.Add(this.radioButtonAdvancedEncrypt);
            this.panelAdvanced.Controls.Add(this.radioButtonAdvancedUnmarked);
            this.panelAdvanced.Controls.Add(this.radioButtonAdvancedMarked);
            this.panelAdvanced.Controls.Add(this.labelAdvanced);
            resources.ApplyResources(this.panelAdvanced, "panelAdvanced");
            this.panelAdvanced.Name = "panelAdvanced";
            // 
            // checkBoxDisplaySendRegisteredButton
            // 
            resources.ApplyResources(this.checkBoxDisplaySendRegisteredButton, "checkBoxDisplaySendRegisteredButton");
            this.checkBoxDisplaySendRegisteredButton.Name = "checkBoxDisplaySendRegisteredButton";
            this.checkBoxDisplaySendRegisteredButton.UseVisualStyleBackColor = true;
            // 
            // radioButtonAdvancedActiveTrackerUnmarked
            // 
            resources.ApplyResources(this.radioButtonAdvancedActiveTrackerUnmarked, "radioButtonAdvancedActiveTrackerUnmarked");
            this.radioButtonAdvancedActiveTrackerUnmarked.Name = "radioButtonAdvancedActiveTrackerUnmarked";
            this.radioButtonAdvancedActiveTrackerUnmarked.TabStop = true;
            this.radioButtonAdvancedActiveTrackerUnmarked.UseVisualStyleBackColor = true;
            // 
            // buttonSynch
            // 
            this.buttonSynch.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonSynch, "buttonSynch");
            this.buttonSynch.Name = "buttonSynch";
            this.buttonSynch.UseVisualStyleBackColor = false;
            // 
            // labelAdvancedDescription
            // 
            resources.ApplyResources(this.labelAdvancedDescription, "labelAdvancedDescription");
            this.labelAdvancedDescription.Name = "labelAdvancedDescription";
            // 
            // checkBoxAdvancedProcessSimpleMAPI
            // 
            resources.ApplyResources(this.checkBoxAdvancedProcessSimpleMAPI, "checkBoxAdvancedProcessSimpleMAPI");
            this.checkBoxAdvancedProcessSimpleMAPI.Name = "checkBoxAdvancedProcessSimpleMAPI";
            this.checkBoxAdvancedProcessSimpleMAPI.UseVisualStyleBackColor = true;
            // 
            // checkBoxAdvancedProcessSentItems
            // 
            resources.ApplyResources(this.checkBoxAdvancedProcessSentItems, "checkBoxAdvancedProcessSentItems");
            this.checkBoxAdvancedProcessSentItems.Name = "checkBoxAdvancedProcessSentItems";
            this.checkBoxAdvancedProcessSentItems.UseVisualStyleBackColor = true;
            // 
            // checkBoxAdvancedProcessInbox
            // 
            resources.ApplyResources(this.checkBoxAdvancedProcessInbox, "checkBoxAdvancedProcessInbox");
            this.checkBoxAdvancedProcessInbox.Name = "checkBoxAdvancedProcessInbox";
            this.checkBoxAdvancedProcessInbox.UseVisualStyleBackColor = true;
            // 
            // checkBoxAdvancedLocalEncryption
            // 
            resources.ApplyResources(this.checkBoxAdvancedLocalEncryption, "checkBoxAdvancedLocalEncryption");
            this.checkBoxAdvancedLocalEncryption.Name = "checkBoxAdvancedLocalEncryption";
            this.checkBoxAdvancedLocalEncryption.UseVisualStyleBackColor = true;
            // 
            // labelAdvancedAppProcessing
            // 
            resources.ApplyResources(this.labelAdvancedAppProcessing, "labelAdvancedAppProcessing");
            this.labelAdvancedAppProcessing.Name = "labelAdvancedAppProcessing";
            // 
            // buttonAdvancedClear
            // 
            this.buttonAdvancedClear.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonAdvancedClear, "buttonAdvancedClear");
            this.buttonAdvancedClear.Name = "buttonAdvancedClear";
            this.buttonAdvancedClear.UseVisualStyleBackColor = false;
            // 
            // radioButtonAdvancedESign
            // 
            resources.ApplyResources(this.radioButtonAdvancedESign, "radioButtonAdvancedESign");
            this.radioButtonAdvancedESign.Name = "radioButtonAdvancedESign";
            this.radioButtonAdvancedESign.TabStop = true;
            this.radioButtonAdvancedESign.UseVisualStyleBackColor = true;
            // 
            // radioButtonAdvancedEncrypt
            // 
            resources.ApplyResources(this.radioButtonAdvancedEncrypt, "radioButtonAdvancedEncrypt");
            this.radioButtonAdvancedEncrypt.Name = "radioButtonAdvancedEncrypt";
            this.radioButtonAdvancedEncrypt.TabStop = true;
            this.radioButtonAdvancedEncrypt.UseVisualStyleBackColor = true;
            // 
            // radioButtonAdvancedUnmarked
            // 
            resources.ApplyResources(this.radioButtonAdvancedUnmarked, "radioButtonAdvancedUnmarked");
            this.radioButtonAdvancedUnmarked.Name = "radioButtonAdvancedUnmarked";
            this.radioButtonAdvancedUnmarked.TabStop = true;
            this.radioButtonAdvancedUnmarked.UseVisualStyleBackColor = true;
            // 
            // radioButtonAdvancedMarked
            // 
            resources.ApplyResources(this.radioButtonAdvancedMarked, "radioButtonAdvancedMarked");
            this.radioButtonAdvancedMarked.Name = "radioButtonAdvancedMarked";
            this.radioButtonAdvancedMarked.TabStop = true;
            this.radioButtonAdvancedMarked.UseVisualStyleBackColor = true;
            // 
            // labelAdvanced
            // 
            resources.ApplyResources(this.labelAdvanced, "labelAdvanced");
            this.labelAdvanced.Name = "labelAdvanced";
            // 
            // panelLanmeLioRecommends
            // 
            this.panelLanmeLioRecommends.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLanmeLioRecommends.Controls.Add(this.labelLanmeLioRecommendsDefault);
            this.panelLanmeLioRecommends.Controls.Add(this.comboBoxLanmeLioRecommendsDefault);
            this.panelLanmeLioRecommends.Controls.Add(this.labelResetSnooze);
            this.panelLanmeLioRecommends.Controls.Add(this.buttonResetSideNoteSnooze);
            this.panelLanmeLioRecommends.Controls.Add(this.buttonResetESignSnooze);
            this.panelLanmeLioRecommends.Controls.Add(this.buttonResetEncryptSnooze);
            this.panelLanmeLioRecommends.Controls.Add(this.buttonResetTrackSnooze);
            this.panelLanmeLioRecommends.Controls.Add(this.listViewLanmeLioDomain);
            this.panelLanmeLioRecommends.Controls.Add(this.checkBoxSideNote);
            this.panelLanmeLioRecommends.Controls.Add(this.buttonRemoveLanmeLioDomain);
            this.panelLanmeLioRecommends.Controls.Add(this.labelLanmeLioDomainExample);
            this.panelLanmeLioRecommends.Controls.Add(this.buttonAddLanmeLioDomain);
            this.panelLanmeLioRecommends.Controls.Add(this.textBoxAddLanmeLioDomain);
            this.panelLanmeLioRecommends.Controls.Add(this.comboBoxRecommendsDomain);
            this.panelLanmeLioRecommends.Controls.Add(this.labelAlwaysSendLanmeLio);
            this.panelLanmeLioRecommends.Controls.Add(this.checkBoxLanmeLioRecommendsESign);
            this.panelLanmeLioRecommends.Controls.Add(this.checkBoxEnableRecommendsEncrypt);
            this.panelLanmeLioRecommends.Controls.Add(this.checkBoxEnableRecommendsTrack);
            this.panelLanmeLioRecommends.Controls.Add(this.labelEnableLanmeLioRecommends);
            this.panelLanmeLioRecommends.Controls.Add(this.labelLanmeLioRecommends);
            resources.ApplyResources(this.panelLanmeLioRecommends, "panelLanmeLioRecommends");
            this.panelLanmeLioRecommends.Name = "panelLanmeLioRecommends";
            // 
            // labelLanmeLioRecommendsDefault
            // 
            resources.ApplyResources(this.labelLanmeLioRecommendsDefault, "labelLanmeLioRecommendsDefault");
            this.labelLanmeLioRecommendsDefault.Name = "labelLanmeLioRecommendsDefault";
            // 
            // comboBoxLanmeLioRecommendsDefault
            // 
            this.comboBoxLanmeLioRecommendsDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanmeLioRecommendsDefault.FormattingEnabled = true;
            this.comboBoxLanmeLioRecommendsDefault.Items.AddRange(new object[] {
            resources.GetString("comboBoxLanmeLioRecommendsDefault.Items"),
            resources.GetString("comboBoxLanmeLioRecommendsDefault.Items1")});
            resources.ApplyResources(this.comboBoxLanmeLioRecommendsDefault, "comboBoxLanmeLioRecommendsDefault");
            this.comboBoxLanmeLioRecommendsDefault.Name = "comboBoxLanmeLioRecommendsDefault";
            // 
            // labelResetSnooze
            // 
            resources.ApplyResources(this.labelResetSnooze, "labelResetSnooze");
            this.labelResetSnooze.Name = "labelResetSnooze";
            // 
            // buttonResetSideNoteSnooze
            // 
            resources.ApplyResources(this.buttonResetSideNoteSnooze, "buttonResetSideNoteSnooze");
            this.buttonResetSideNoteSnooze.Name = "buttonResetSideNoteSnooze";
            this.buttonResetSideNoteSnooze.UseVisualStyleBackColor = true;
            // 
            // buttonResetESignSnooze
            // 
            resources.ApplyResources(this.buttonResetESignSnooze, "buttonResetESignSnooze");
            this.buttonResetESignSnooze.Name = "buttonResetESignSnooze";
            this.buttonResetESignSnooze.UseVisualStyleBackColor = true;
            // 
            // buttonResetEncryptSnooze
            // 
            resources.ApplyResources(this.buttonResetEncryptSnooze, "buttonResetEncryptSnooze");
            this.buttonResetEncryptSnooze.Name = "buttonResetEncryptSnooze";
            this.buttonResetEncryptSnooze.UseVisualStyleBackColor = true;
            // 
            // buttonResetTrackSnooze
            // 
            resources.ApplyResources(this.buttonResetTrackSnooze, "buttonResetTrackSnooze");
            this.buttonResetTrackSnooze.Name = "buttonResetTrackSnooze";
            this.buttonResetTrackSnooze.UseVisualStyleBackColor = true;
            // 
            // listViewLanmeLioDomain
            // 
            this.listViewLanmeLioDomain.BackColor = System.Drawing.Color.White;
            this.listViewLanmeLioDomain.FullRowSelect = true;
            this.listViewLanmeLioDomain.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewLanmeLioDomain.HideSelection = false;
            resources.ApplyResources(this.listViewLanmeLioDomain, "listViewLanmeLioDomain");
            this.listViewLanmeLioDomain.Name = "listViewLanmeLioDomain";
            this.listViewLanmeLioDomain.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewLanmeLioDomain.UseCompatibleStateImageBehavior = false;
            // 
            // checkBoxSideNote
            // 
            this.checkBoxSideNote.Checked = true;
            this.checkBoxSideNote.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBoxSideNote, "checkBoxSideNote");
            this.checkBoxSideNote.Name = "checkBoxSideNote";
            this.checkBoxSideNote.UseVisualStyleBackColor = true;
            // 
            // buttonRemoveLanmeLioDomain
            // 
            this.buttonRemoveLanmeLioDomain.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonRemoveLanmeLioDomain, "buttonRemoveLanmeLioDomain");
            this.buttonRemoveLanmeLioDomain.Name = "buttonRemoveLanmeLioDomain";
            this.buttonRemoveLanmeLioDomain.UseVisualStyleBackColor = false;
            // 
            // labelLanmeLioDomainExample
            // 
            resources.ApplyResources(this.labelLanmeLioDomainExample, "labelLanmeLioDomainExample");
            this.labelLanmeLioDomainExample.Name = "labelLanmeLioDomainExample";
            // 
            // buttonAddLanmeLioDomain
            // 
            this.buttonAddLanmeLioDomain.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonAddLanmeLioDomain, "buttonAddLanmeLioDomain");
            this.buttonAddLanmeLioDomain.Name = "buttonAddLanmeLioDomain";
            this.buttonAddLanmeLioDomain.UseVisualStyleBackColor = false;
            // 
            // textBoxAddLanmeLioDomain
            // 
            this.textBoxAddLanmeLioDomain.BackColor = System.Drawing.Color.White;
            this.textBoxAddLanmeLioDomain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxAddLanmeLioDomain, "textBoxAddLanmeLioDomain");
            this.textBoxAddLanmeLioDomain.Name = "textBoxAddLanmeLioDomain";
            // 
            // comboBoxRecommendsDomain
            // 
            this.comboBoxRecommendsDomain.BackColor = System.Drawing.Color.White;
            this.comboBoxRecommendsDomain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRecommendsDomain.ForeColor = System.Drawing.Color.Black;
            this.comboBoxRecommendsDomain.FormattingEnabled = true;
            this.comboBoxRecommendsDomain.Items.AddRange(new object[] {
            resources.GetString("comboBoxRecommendsDomain.Items"),
            resources.GetString("comboBoxRecommendsDomain.Items1"),
            resources.GetString("comboBoxRecommendsDomain.Items2"),
            resources.GetString("comboBoxRecommendsDomain.Items3")});
            resources.ApplyResources(this.comboBoxRecommendsDomain, "comboBoxRecommendsDomain");
            this.comboBoxRecommendsDomain.Name = "comboBoxRecommendsDomain";
            // 
            // labelAlwaysSendLanmeLio
            // 
            resources.ApplyResources(this.labelAlwaysSendLanmeLio, "labelAlwaysSendLanmeLio");
            this.labelAlwaysSendLanmeLio.Name = "labelAlwaysSendLanmeLio";
            // 
            // checkBoxLanmeLioRecommendsESign
            // 
            this.checkBoxLanmeLioRecommendsESign.Checked = true;
            this.checkBoxLanmeLioRecommendsESign.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBoxLanmeLioRecommendsESign, "checkBoxLanmeLioRecommendsESign");
            this.checkBoxLanmeLioRecommendsESign.Name = "checkBoxLanmeLioRecommendsESign";
            this.checkBoxLanmeLioRecommendsESign.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableRecommendsEncrypt
            // 
            this.checkBoxEnableRecommendsEncrypt.Checked = true;
            this.checkBoxEnableRecommendsEncrypt.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBoxEnableRecommendsEncrypt, "checkBoxEnableRecommendsEncrypt");
            this.checkBoxEnableRecommendsEncrypt.Name = "checkBoxEnableRecommendsEncrypt";
            this.checkBoxEnableRecommendsEncrypt.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableRecommendsTrack
            // 
            this.checkBoxEnableRecommendsTrack.Checked = true;
            this.checkBoxEnableRecommendsTrack.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBoxEnableRecommendsTrack, "checkBoxEnableRecommendsTrack");
            this.checkBoxEnableRecommendsTrack.Name = "checkBoxEnableRecommendsTrack";
            this.checkBoxEnableRecommendsTrack.UseVisualStyleBackColor = true;
            // 
            // labelEnableLanmeLioRecommends
            // 
            resources.ApplyResources(this.labelEnableLanmeLioRecommends, "labelEnableLanmeLioRecommends");
            this.labelEnableLanmeLioRecommends.Name = "labelEnableLanmeLioRecommends";
            // 
            // labelLanmeLioRecommends
            // 
            resources.ApplyResources(this.labelLanmeLioRecommends, "labelLanmeLioRecommends");
            this.labelLanmeLioRecommends.Name = "labelLanmeLioRecommends";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // panelRightRecipient
            // 
            this.panelRightRecipient.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelRightRecipient.Controls.Add(this.labelSeconds);
            this.panelRightRecipient.Controls.Add(this.numericUpDownLookalikeTimeout);
            this.panelRightRecipient.Controls.Add(this.labelLookalikeTimeout);
            this.panelRightRecipient.Controls.Add(this.listViewRRSafeSenders);
            this.panelRightRecipient.Controls.Add(this.buttonRemoveRRSafeSender);
            this.panelRightRecipient.Controls.Add(this.labelRRSafeExamples);
            this.panelRightRecipient.Controls.Add(this.buttonAddRRSafeSender);
            this.panelRightRecipient.Controls.Add(this.textBoxRRSafeSender);
            this.panelRightRecipient.Controls.Add(this.labelRRSafeAddress);
            this.panelRightRecipient.Controls.Add(this.labelRightRecipientEnabledFor);
            this.panelRightRecipient.Controls.Add(this.checkBoxFileShare);
            this.panelRightRecipient.Controls.Add(this.checkBoxESign);
            this.panelRightRecipient.Controls.Add(this.checkBoxRegisteredUnmarked);
            this.panelRightRecipient.Controls.Add(this.checkBoxRegisteredMarked);
            this.panelRightRecipient.Controls.Add(this.checkBoxEncrypted);
            this.panelRightRecipient.Controls.Add(this.buttonViewVerifiedRecips);
            this.panelRightRecipient.Controls.Add(this.buttonClearVerifiedRecips);
            this.panelRightRecipient.Controls.Add(this.comboBoxDataShieldListRefresh);
            this.panelRightRecipient.Controls.Add(this.labelVerifiedRecipListRefresh);
            this.panelRightRecipient.Controls.Add(this.checkBoxEnableLookalikeDomain);
            this.panelRightRecipient.Controls.Add(this.labelDataShield);
            resources.ApplyResources(this.panelRightRecipient, "panelRightRecipient");
            this.panelRightRecipient.Name = "panelRightRecipient";
            // 
            // labelSeconds
            // 
            resources.ApplyResources(this.labelSeconds, "labelSeconds");
            this.labelSeconds.Name = "labelSeconds";
            // 
            // numericUpDownLookalikeTimeout
            // 
            this.numericUpDownLookalikeTimeout.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.numericUpDownLookalikeTimeout, "numericUpDownLookalikeTimeout");
            this.numericUpDownLookalikeTimeout.Name = "numericUpDownLookalikeTimeout";
            this.numericUpDownLookalikeTimeout.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // labelLookalikeTimeout
            // 
            resources.ApplyResources(this.labelLookalikeTimeout, "labelLookalikeTimeout");
            this.labelLookalikeTimeout.Name = "labelLookalikeTimeout";
            // 
            // listViewRRSafeSenders
            // 
            this.listViewRRSafeSenders.BackColor = System.Drawing.Color.White;
            this.listViewRRSafeSenders.FullRowSelect = true;
            this.listViewRRSafeSenders.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewRRSafeSenders.HideSelection = false;
            resources.ApplyResources(this.listViewRRSafeSenders, "listViewRRSafeSenders");
            this.listViewRRSafeSenders.Name = "listViewRRSafeSenders";
            this.listViewRRSafeSenders.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewRRSafeSenders.UseCompatibleStateImageBehavior = false;
            // 
            // buttonRemoveRRSafeSender
            // 
            this.buttonRemoveRRSafeSender.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonRemoveRRSafeSender, "buttonRemoveRRSafeSender");
            this.buttonRemoveRRSafeSender.Name = "buttonRemoveRRSafeSender";
            this.buttonRemoveRRSafeSender.UseVisualStyleBackColor = false;
            // 
            // labelRRSafeExamples
            // 
            resources.ApplyResources(this.labelRRSafeExamples, "labelRRSafeExamples");
            this.labelRRSafeExamples.Name = "labelRRSafeExamples";
            // 
            // buttonAddRRSafeSender
            // 
            this.buttonAddRRSafeSender.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonAddRRSafeSender, "buttonAddRRSafeSender");
            this.buttonAddRRSafeSender.Name = "buttonAddRRSafeSender";
            this.buttonAddRRSafeSender.UseVisualStyleBackColor = false;
            // 
            // textBoxRRSafeSender
            // 
            this.textBoxRRSafeSender.BackColor = System.Drawing.Color.White;
            this.textBoxRRSafeSender.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxRRSafeSender, "textBoxRRSafeSender");
            this.textBoxRRSafeSender.Name = "textBoxRRSafeSender";
            // 
            // labelRRSafeAddress
            // 
            resources.ApplyResources(this.labelRRSafeAddress, "labelRRSafeAddress");
            this.labelRRSafeAddress.Name = "labelRRSafeAddress";
            // 
            // labelRightRecipientEnabledFor
            // 
            resources.ApplyResources(this.labelRightRecipientEnabledFor, "labelRightRecipientEnabledFor");
            this.labelRightRecipientEnabledFor.Name = "labelRightRecipientEnabledFor";
            // 
            // checkBoxFileShare
            // 
            this.checkBoxFileShare.Checked = true;
            this.checkBoxFileShare.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBoxFileShare, "checkBoxFileShare");
            this.checkBoxFileShare.Name = "checkBoxFileShare";
            this.checkBoxFileShare.UseVisualStyleBackColor = true;
            // 
            // checkBoxESign
            // 
            this.checkBoxESign.Checked = true;
            this.checkBoxESign.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBoxESign, "checkBoxESign");
            this.checkBoxESign.Name = "checkBoxESign";
            this.checkBoxESign.UseVisualStyleBackColor = true;
            // 
            // checkBoxRegisteredUnmarked
            // 
            this.checkBoxRegisteredUnmarked.Checked = true;
            this.checkBoxRegisteredUnmarked.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBoxRegisteredUnmarked, "checkBoxRegisteredUnmarked");
            this.checkBoxRegisteredUnmarked.Name = "checkBoxRegisteredUnmarked";
            this.checkBoxRegisteredUnmarked.UseVisualStyleBackColor = true;
            // 
            // checkBoxRegisteredMarked
            // 
            this.checkBoxRegisteredMarked.Checked = true;
            this.checkBoxRegisteredMarked.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBoxRegisteredMarked, "checkBoxRegisteredMarked");
            this.checkBoxRegisteredMarked.Name = "checkBoxRegisteredMarked";
            this.checkBoxRegisteredMarked.UseVisualStyleBackColor = true;
            // 
            // checkBoxEncrypted
            // 
            this.checkBoxEncrypted.Checked = true;
            this.checkBoxEncrypted.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBoxEncrypted, "checkBoxEncrypted");
            this.checkBoxEncrypted.Name = "checkBoxEncrypted";
            this.checkBoxEncrypted.UseVisualStyleBackColor = true;
            // 
            // buttonViewVerifiedRecips
            // 
            resources.ApplyResources(this.buttonViewVerifiedRecips, "buttonViewVerifiedRecips");
            this.buttonViewVerifiedRecips.Name = "buttonViewVerifiedRecips";
            this.buttonViewVerifiedRecips.UseVisualStyleBackColor = false;
            // 
            // buttonClearVerifiedRecips
            // 
            resources.ApplyResources(this.buttonClearVerifiedRecips, "buttonClearVerifiedRecips");
            this.buttonClearVerifiedRecips.Name = "buttonClearVerifiedRecips";
            this.buttonClearVerifiedRecips.UseVisualStyleBackColor = false;
            // 
            // comboBoxDataShieldListRefresh
            // 
            this.comboBoxDataShieldListRefresh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataShieldListRefresh.ForeColor = System.Drawing.Color.Black;
            this.comboBoxDataShieldListRefresh.FormattingEnabled = true;
            this.comboBoxDataShieldListRefresh.Items.AddRange(new object[] {
            resources.GetString("comboBoxDataShieldListRefresh.Items"),
            resources.GetString("comboBoxDataShieldListRefresh.Items1"),
            resources.GetString("comboBoxDataShieldListRefresh.Items2"),
            resources.GetString("comboBoxDataShieldListRefresh.Items3"),
            resources.GetString("comboBoxDataShieldListRefresh.Items4"),
            resources.GetString("comboBoxDataShieldListRefresh.Items5")});
            resources.ApplyResources(this.comboBoxDataShieldListRefresh, "comboBoxDataShieldListRefresh");
            this.comboBoxDataShieldListRefresh.Name = "comboBoxDataShieldListRefresh";
            // 
            // labelVerifiedRecipListRefresh
            // 
            resources.ApplyResources(this.labelVerifiedRecipListRefresh, "labelVerifiedRecipListRefresh");
            this.labelVerifiedRecipListRefresh.Name = "labelVerifiedRecipListRefresh";
            // 
            // checkBoxEnableLookalikeDomain
            // 
            this.checkBoxEnableLookalikeDomain.Checked = true;
            this.checkBoxEnableLookalikeDomain.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBoxEnableLookalikeDomain, "checkBoxEnableLookalikeDomain");
            this.checkBoxEnableLookalikeDomain.Name = "checkBoxEnableLookalikeDomain";
            this.checkBoxEnableLookalikeDomain.UseVisualStyleBackColor = true;
            // 
            // labelDataShield
            // 
            resources.ApplyResources(this.labelDataShield, "labelDataShield");
            this.labelDataShield.Name = "labelDataShield";
            // 
            // buttonApply
            // 
            resources.ApplyResources(this.buttonApply, "buttonApply");
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.UseVisualStyleBackColor = true;
            // 
            // panelActiveTracker
            // 
            this.panelActiveTracker.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelActiveTracker.Controls.Add(this.checkBoxRiskLevelRed);
            this.panelActiveTracker.Controls.Add(this.checkBoxRiskLevelYellow);
            this.panelActiveTracker.Controls.Add(this.checkBoxRiskLevelGreen);
            this.panelActiveTracker.Controls.Add(this.checkBoxUseActivitiesFolder);
            this.panelActiveTracker.Controls.Add(this.comboBoxSecurityThrottle);
            this.panelActiveTracker.Controls.Add(this.labelSecurityThrottle);
            this.panelActiveTracker.Controls.Add(this.checkBoxRed);
            this.panelActiveTracker.Controls.Add(this.checkBoxYellow);
            this.panelActiveTracker.Controls.Add(this.checkBoxGreen);
            this.panelActiveTracker.Controls.Add(this.labelAlertsToInclude);
            this.panelActiveTracker.Controls.Add(this.comboBoxNotificationOption);
            this.panelActiveTracker.Controls.Add(this.labelNotificationOption);
            this.panelActiveTracker.Controls.Add(this.checkBoxPreselectActiveTracker);
            this.panelActiveTracker.Controls.Add(this.checkBoxEnableActiveTracker);
            this.panelActiveTracker.Controls.Add(this.labelUserInterfaceDefaultSettings);
            this.panelActiveTracker.Controls.Add(this.labelActiveTrackerCaption);
            resources.ApplyResources(this.panelActiveTracker, "panelActiveTracker");
            this.panelActiveTracker.Name = "panelActiveTracker";
            // 
            // checkBoxRiskLevelRed
            // 
            this.checkBoxRiskLevelRed.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.checkBoxRiskLevelRed, "checkBoxRiskLevelRed");
            this.checkBoxRiskLevelRed.Name = "checkBoxRiskLevelRed";
            this.checkBoxRiskLevelRed.UseVisualStyleBackColor = false;
            // 
            // checkBoxRiskLevelYellow
            // 
            this.checkBoxRiskLevelYellow.BackColor = System.Drawing.Color.White;
            this.checkBoxRiskLevelYellow.Checked = true;
            this.checkBoxRiskLevelYellow.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBoxRiskLevelYellow, "checkBoxRiskLevelYellow");
            this.checkBoxRiskLevelYellow.Name = "checkBoxRiskLevelYellow";
            this.checkBoxRiskLevelYellow.UseVisualStyleBackColor = false;
            // 
            // checkBoxRiskLevelGreen
            // 
            this.checkBoxRiskLevelGreen.BackColor = System.Drawing.Color.White;
            this.checkBoxRiskLevelGreen.Checked = true;
            this.checkBoxRiskLevelGreen.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBoxRiskLevelGreen, "checkBoxRiskLevelGreen");
            this.checkBoxRiskLevelGreen.Name = "checkBoxRiskLevelGreen";
            this.checkBoxRiskLevelGreen.UseVisualStyleBackColor = false;
            // 
            // checkBoxUseActivitiesFolder
            // 
            this.checkBoxUseActivitiesFolder.Checked = true;
            this.checkBoxUseActivitiesFolder.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBoxUseActivitiesFolder, "checkBoxUseActivitiesFolder");
            this.checkBoxUseActivitiesFolder.Name = "checkBoxUseActivitiesFolder";
            this.checkBoxUseActivitiesFolder.UseVisualStyleBackColor = true;
            // 
            // comboBoxSecurityThrottle
            // 
            this.comboBoxSecurityThrottle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSecurityThrottle.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxSecurityThrottle, "comboBoxSecurityThrottle");
            this.comboBoxSecurityThrottle.Name = "comboBoxSecurityThrottle";
            // 
            // labelSecurityThrottle
            // 
            resources.ApplyResources(this.labelSecurityThrottle, "labelSecurityThrottle");
            this.labelSecurityThrottle.Name = "labelSecurityThrottle";
            // 
            // checkBoxRed
            // 
            this.checkBoxRed.Checked = true;
            this.checkBoxRed.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBoxRed, "checkBoxRed");
            this.checkBoxRed.Name = "checkBoxRed";
            this.checkBoxRed.UseVisualStyleBackColor = true;
            // 
            // checkBoxYellow
            // 
            this.checkBoxYellow.Checked = true;
            this.checkBoxYellow.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBoxYellow, "checkBoxYellow");
            this.checkBoxYellow.Name = "checkBoxYellow";
            this.checkBoxYellow.UseVisualStyleBackColor = true;
            // 
            // checkBoxGreen
            // 
            this.checkBoxGreen.Checked = true;
            this.checkBoxGreen.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBoxGreen, "checkBoxGreen");
            this.checkBoxGreen.Name = "checkBoxGreen";
            this.checkBoxGreen.UseVisualStyleBackColor = true;
            // 
            // labelAlertsToInclude
            // 
            resources.ApplyResources(this.labelAlertsToInclude, "labelAlertsToInclude");
            this.labelAlertsToInclude.Name = "labelAlertsToInclude";
            // 
            // comboBoxNotificationOption
            // 
            this.comboBoxNotificationOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNotificationOption.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxNotificationOption, "comboBoxNotificationOption");
            this.comboBoxNotificationOption.Name = "comboBoxNotificationOption";
            // 
            // labelNotificationOption
            // 
            resources.ApplyResources(this.labelNotificationOption, "labelNotificationOption");
            this.labelNotificationOption.Name = "labelNotificationOption";
            // 
            // checkBoxPreselectActiveTracker
            // 
            this.checkBoxPreselectActiveTracker.Checked = true;
            this.checkBoxPreselectActiveTracker.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBoxPreselectActiveTracker, "checkBoxPreselectActiveTracker");
            this.checkBoxPreselectActiveTracker.Name = "checkBoxPreselectActiveTracker";
            this.checkBoxPreselectActiveTracker.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableActiveTracker
            // 
            this.checkBoxEnableActiveTracker.Checked = true;
            this.checkBoxEnableActiveTracker.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBoxEnableActiveTracker, "checkBoxEnableActiveTracker");
            this.checkBoxEnableActiveTracker.Name = "checkBoxEnableActiveTracker";
            this.checkBoxEnableActiveTracker.UseVisualStyleBackColor = true;
            // 
            // labelUserInterfaceDefaultSettings
            // 
            resources.ApplyResources(this.labelUserInterfaceDefaultSettings, "labelUserInterfaceDefaultSettings");
            this.labelUserInterfaceDefaultSettings.Name = "labelUserInterfaceDefaultSettings";
            // 
            // labelActiveTrackerCaption
            // 
            resources.ApplyResources(this.labelActiveTrackerCaption, "labelActiveTrackerCaption");
            this.labelActiveTrackerCaption.Name = "labelActiveTrackerCaption";
            // 
            // panelRDocs
            // 
            this.panelRDocs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelRDocs.Controls.Add(this.labelSendByFileShare);
            this.panelRDocs.Controls.Add(this.checkBoxSendRDocsByFileShareDefault);
            this.panelRDocs.Controls.Add(this.groupBox3);
            this.panelRDocs.Controls.Add(this.comboBoxDays);
            this.panelRDocs.Controls.Add(this.labelDefaultRDocsDays);
            this.panelRDocs.Controls.Add(this.groupBox2);
            this.panelRDocs.Controls.Add(this.labelDefaultRDocsExpirationOption);
            this.panelRDocs.Controls.Add(this.panel1);
            this.panelRDocs.Controls.Add(this.buttonLogIntoRDocs);
            this.panelRDocs.Controls.Add(this.radioButtonLimitReaders);
            this.panelRDocs.Controls.Add(this.radioButtonTrackReaders);
            this.panelRDocs.Controls.Add(this.radioButtonTrackViews);
            this.panelRDocs.Controls.Add(this.labelAccessControlDefault);
            this.panelRDocs.Controls.Add(this.labelRDocsAttachment);
            resources.ApplyResources(this.panelRDocs, "panelRDocs");
            this.panelRDocs.Name = "panelRDocs";
            // 
            // labelSendByFileShare
            // 
            resources.ApplyResources(this.labelSendByFileShare, "labelSendByFileShare");
            this.labelSendByFileShare.Name = "labelSendByFileShare";
            // 
            // checkBoxSendRDocsByFileShareDefault
            // 
            resources.ApplyResources(this.checkBoxSendRDocsByFileShareDefault, "checkBoxSendRDocsByFileShareDefault");
            this.checkBoxSendRDocsByFileShareDefault.Name = "checkBoxSendRDocsByFileShareDefault";
            this.checkBoxSendRDocsByFileShareDefault.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // comboBoxDays
            // 
            this.comboBoxDays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDays.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxDays, "comboBoxDays");
            this.comboBoxDays.Name = "comboBoxDays";
            // 
            // labelDefaultRDocsDays
            // 
            resources.ApplyResources(this.labelDefaultRDocsDays, "labelDefaultRDocsDays");
            this.labelDefaultRDocsDays.Name = "labelDefaultRDocsDays";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // labelDefaultRDocsExpirationOption
            // 
            resources.ApplyResources(this.labelDefaultRDocsExpirationOption, "labelDefaultRDocsExpirationOption");
            this.labelDefaultRDocsExpirationOption.Name = "labelDefaultRDocsExpirationOption";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButtonExpirationByDays);
            this.panel1.Controls.Add(this.radioButtonExpirationByDate);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.panel1.TabStop = true;
            // 
            // radioButtonExpirationByDays
            // 
            resources.ApplyResources(this.radioButtonExpirationByDays, "radioButtonExpirationByDays");
            this.radioButtonExpirationByDays.Name = "radioButtonExpirationByDays";
            this.radioButtonExpirationByDays.UseVisualStyleBackColor = true;
            // 
            // radioButtonExpirationByDate
            // 
            this.radioButtonExpirationByDate.Checked = true;
            resources.ApplyResources(this.radioButtonExpirationByDate, "radioButtonExpirationByDate");
            this.radioButtonExpirationByDate.Name = "radioButtonExpirationByDate";
            this.radioButtonExpirationByDate.TabStop = true;
            this.radioButtonExpirationByDate.UseVisualStyleBackColor = true;
            // 
            // buttonLogIntoRDocs
            // 
            resources.ApplyResources(this.buttonLogIntoRDocs, "buttonLogIntoRDocs");
            this.buttonLogIntoRDocs.Name = "buttonLogIntoRDocs";
            this.buttonLogIntoRDocs.UseVisualStyleBackColor = true;
            // 
            // radioButtonLimitReaders
            // 
            resources.ApplyResources(this.radioButtonLimitReaders, "radioButtonLimitReaders");
            this.radioButtonLimitReaders.Name = "radioButtonLimitReaders";
            this.radioButtonLimitReaders.TabStop = true;
            this.radioButtonLimitReaders.UseVisualStyleBackColor = true;
            // 
            // radioButtonTrackReaders
            // 
            resources.ApplyResources(this.radioButtonTrackReaders, "radioButtonTrackReaders");
            this.radioButtonTrackReaders.Name = "radioButtonTrackReaders";
            this.radioButtonTrackReaders.TabStop = true;
            this.radioButtonTrackReaders.UseVisualStyleBackColor = true;
            // 
            // radioButtonTrackViews
            // 
            this.radioButtonTrackViews.Checked = true;
            resources.ApplyResources(this.radioButtonTrackViews, "radioButtonTrackViews");
            this.radioButtonTrackViews.Name = "radioButtonTrackViews";
            this.radioButtonTrackViews.TabStop = true;
            this.radioButtonTrackViews.UseVisualStyleBackColor = true;
            // 
            // labelAccessControlDefault
            // 
            resources.ApplyResources(this.labelAccessControlDefault, "labelAccessControlDefault");
            this.labelAccessControlDefault.Name = "labelAccessControlDefault";
            // 
            // labelRDocsAttachment
            // 
            resources.ApplyResources(this.labelRDocsAttachment, "labelRDocsAttachment");
            this.labelRDocsAttachment.Name = "labelRDocsAttachment";
            // 
            // GlobalOptionsForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.panelTreeNodes);
            this.Controls.Add(this.panelRDocs);
            this.Controls.Add(this.panelLanguage);
            this.Controls.Add(this.panelDigitalSealService);
            this.Controls.Add(this.panelRightRecipient);
            this.Controls.Add(this.panelRegisterReply);
            this.Controls.Add(this.panelLargeMail);
            this.Controls.Add(this.panelSideNote);
            this.Controls.Add(this.panelSignaturePad);
            this.Controls.Add(this.panelLanmeLioRecommends);
            this.Controls.Add(this.panelAdvanced);
            this.Controls.Add(this.panelActiveTracker);
            this.Controls.Add(this.panelSafeSender);
            this.Controls.Add(this.panelESignatures);
            this.Controls.Add(this.panelEncryption);
            this.Controls.Add(this.panelAttachments);
            this.Controls.Add(this.panelClientCode);
            this.Controls.Add(this.panelTrackAndProve);
            this.Controls.Add(this.panelLanmeLioAccount);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GlobalOptionsForm";
            this.Tag = resources.GetString("$this.Tag");
            this.panelTreeNodes.ResumeLayout(false);
            this.panelTrackAndProve.ResumeLayout(false);
            this.panelAttachments.ResumeLayout(false);
            this.panelEncryption.ResumeLayout(false);
            this.panelEncryption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEncryptionEye)).EndInit();
            this.panelESignatures.ResumeLayout(false);
            this.panelLanguage.ResumeLayout(false);
            this.panelClientCode.ResumeLayout(false);
            this.groupBoxClientCodes.ResumeLayout(false);
            this.groupBoxClientCodes.PerformLayout();
            this.groupBoxClientCodeFile.ResumeLayout(false);
            this.groupBoxClientCodeFile.PerformLayout();
            this.panelLanmeLioAccount.ResumeLayout(false);
            this.panelLanmeLioAccount.PerformLayout();
            this.panelDigitalSealService.ResumeLayout(false);
            this.panelRegisterReply.ResumeLayout(false);
            this.panelSignaturePad.ResumeLayout(false);
            this.panelSignaturePad.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSignaturePad)).EndInit();
            this.panelSideNote.ResumeLayout(false);
            this.panelSideNote.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLargeMailSize)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonPlayTutorial)).EndInit();
            this.panelLargeMail.ResumeLayout(false);
            this.panelSafeSender.ResumeLayout(false);
            this.panelSafeSender.PerformLayout();
            this.panelAdvanced.ResumeLayout(false);
            this.panelLanmeLioRecommends.ResumeLayout(false);
            this.panelLanmeLioRecommends.PerformLayout();
            this.panelRightRecipient.ResumeLayout(false);
            this.panelRightRecipient.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLookalikeTimeout)).EndInit();
            this.panelActiveTracker.ResumeLayout(false);
            this.panelRDocs.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel panelTreeNodes;
        private System.Windows.Forms.TreeView treeViewOptions;
        public System.Windows.Forms.Panel panelTrackAndProve;
        private System.Windows.Forms.CheckBox checkBoxLeaveReceiptNDR;
        private System.Windows.Forms.Label labelTrackAndProve;
        private System.Windows.Forms.CheckBox checkBoxUnmarkedDefault;
        private System.Windows.Forms.CheckBox checkBoxNoBanners;
        private System.Windows.Forms.Label labelUnmarkedOptions;
        private System.Windows.Forms.CheckBox checkBoxUseReceiptsFolder;
        private System.Windows.Forms.CheckBox checkBoxAcknowledgement;
        private System.Windows.Forms.Label labelProofRecords;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        public System.Windows.Forms.Panel panelAttachments;
        private System.Windows.Forms.Label labelAttachmentOptions;
        private System.Windows.Forms.CheckBox checkBoxZipDefault;
        private System.Windows.Forms.CheckBox checkBoxEnableZip;
        private System.Windows.Forms.Label labelFileCompression;
        private System.Windows.Forms.CheckBox checkBoxCleanMetadataDefault;
        private System.Windows.Forms.CheckBox checkBoxEnableCleanMetadata;
        private System.Windows.Forms.Label labelMetadataCleaning;
        private System.Windows.Forms.CheckBox checkBoxConvertPDFDefault;
        private System.Windows.Forms.CheckBox checkBoxConvertOfficeAttachments;
        private System.Windows.Forms.Label labelConvertToPDF;
        public System.Windows.Forms.Panel panelEncryption;
        private System.Windows.Forms.CheckBox checkBoxSavePassword;
        private System.Windows.Forms.PictureBox pictureBoxEncryptionEye;
        private System.Windows.Forms.CheckBox checkBoxEmailCustomPassword;
        private System.Windows.Forms.TextBox textBoxEncryptionCustomPassword;
        private System.Windows.Forms.RadioButton radioButtonCustomEncryption;
        private System.Windows.Forms.RadioButton radioButtonAutomaticEncryption;
        private System.Windows.Forms.Label labelEncryptUIDefaults;
        private System.Windows.Forms.CheckBox checkBoxEncryptionDefault;
        private System.Windows.Forms.CheckBox checkBoxStandardEncryption;
        private System.Windows.Forms.Label labelEncryptedEmailService;
        public System.Windows.Forms.Panel panelESignatures;
        private System.Windows.Forms.CheckBox checkBoxTags;
        private System.Windows.Forms.RadioButton radioButtonTagSign;
        private System.Windows.Forms.CheckBox checkBoxSequentialSign;
        private System.Windows.Forms.Label labelLanmeLioESignDefaultSettings;
        private System.Windows.Forms.Label labelESignMethod;
        private System.Windows.Forms.RadioButton radioButtonEmailSign;
        private System.Windows.Forms.RadioButton radioButtonHandSign;
        private System.Windows.Forms.Label labelUIDefaultSettings;
        private System.Windows.Forms.CheckBox checkBoxAdvancedEsignLink;
        private System.Windows.Forms.CheckBox checkBoxEsignEncryptDefault;
        private System.Windows.Forms.CheckBox checkBoxESignDefault;
        private System.Windows.Forms.CheckBox checkBoxXpress;
        private System.Windows.Forms.CheckBox checkBoxStandard;
        private System.Windows.Forms.CheckBox checkBoxEnableESignOff;
        private System.Windows.Forms.Label labelESignOffService;
        private System.Windows.Forms.CheckBox checkBoxUseContractsFolder;
        public System.Windows.Forms.Panel panelLanguage;
        private System.Windows.Forms.Button buttonChangeServiceLanguage;
        private System.Windows.Forms.Label labelChangeServiceLanguage;
        private System.Windows.Forms.Label labelSelectServiceLanguage;
        private System.Windows.Forms.Label labelSelectAppLanguage;
        private System.Windows.Forms.Label labelLanguage;
        private System.Windows.Forms.Label labelLanguageSelection;
        private System.Windows.Forms.Label labelServiceLanguage;
        private System.Windows.Forms.ComboBox comboBoxLanguageSelection;
        public System.Windows.Forms.Panel panelClientCode;
        private System.Windows.Forms.CheckBox checkBoxClientCodeSubjectLine;
        private System.Windows.Forms.Label labelClientCodeExplanation;
        private System.Windows.Forms.CheckBox checkBoxClientCodeRequired;
        private System.Windows.Forms.GroupBox groupBoxClientCodes;
        private System.Windows.Forms.Button buttonRemoveClientCode;
        private System.Windows.Forms.Button buttonAddClientCode;
        private System.Windows.Forms.ListBox listBoxClientCodes;
        private System.Windows.Forms.TextBox textBoxAddClientCode;
        private System.Windows.Forms.CheckBox checkBoxClientCodeEnable;
        private System.Windows.Forms.Label labelClientCode;
        private System.Windows.Forms.GroupBox groupBoxClientCodeFile;
        private System.Windows.Forms.TextBox textBoxClientCodeFileName;
        private System.Windows.Forms.Button buttonBrowseForClientCodes;
        public System.Windows.Forms.Panel panelLanmeLioAccount;
        private System.Windows.Forms.Button buttonLanmeLioUpdatePassword;
        private System.Windows.Forms.Button buttonLanmeLioEmailAddress;
        private System.Windows.Forms.Button buttonUpdateLanmeLioDisplayName;
        private System.Windows.Forms.LinkLabel linkLabelResendActivationLink;
        private System.Windows.Forms.TextBox textBoxDisplayName;
        private System.Windows.Forms.Label labelDisplayName;
        private System.Windows.Forms.Button buttonLogoutLargeMail;
        private System.Windows.Forms.CheckBox checkBoxLargeMailLoggedIn;
        private System.Windows.Forms.Button buttonLargeMailRegister;
        private System.Windows.Forms.Button buttonLoginLargeMail;
        private System.Windows.Forms.TextBox textBoxLargeMailPassword;
        private System.Windows.Forms.TextBox textBoxLargeMailEmailAddress;
        private System.Windows.Forms.Label labelLargeMailPwd;
        private System.Windows.Forms.Label labelLargeMailEmailAddress;
        private System.Windows.Forms.Label labelServiceLogin;
        private System.Windows.Forms.TextBox textBoxDistributorCode;
        private System.Windows.Forms.TextBox textBoxUserAccount;
        private System.Windows.Forms.TextBox textBoxAuthenticatedAddress;
        private System.Windows.Forms.Label labelDistributorCode;
        private System.Windows.Forms.Label labelUserAccount;
        private System.Windows.Forms.Label labelDigitalSealAddress;
        private System.Windows.Forms.Label labelReferenceOnly;
        private System.Windows.Forms.Label labelMinoZoAccount;
        public System.Windows.Forms.Panel panelDigitalSealService;
        private System.Windows.Forms.CheckBox checkBoxEnableDigitalSealService;
        private System.Windows.Forms.Label labelDigitalSealService;
        private System.Windows.Forms.CheckBox checkBoxDigitalSealDefault;
        public System.Windows.Forms.Panel panelRegisterReply;
        private System.Windows.Forms.CheckBox checkBoxRegisterReplyDefault;
        private System.Windows.Forms.Label labelRegisterRecipientsReply;
        private System.Windows.Forms.CheckBox checkBoxEnableRegisterReply;
        private System.Windows.Forms.Panel panelSignaturePad;
        private System.Windows.Forms.Label labelSignatureFile;
        private System.Windows.Forms.TextBox textBoxSignatureFile;
        private System.Windows.Forms.Button buttonBrowseForSignature;
        private System.Windows.Forms.RadioButton radioButtonSavedSignature;
        private System.Windows.Forms.RadioButton radioButtonDrawSignature;
        private System.Windows.Forms.Button buttonExpandSignature;
        private System.Windows.Forms.TextBox textBoxSigningName;
        private System.Windows.Forms.Label labelSigningName;
        private System.Windows.Forms.PictureBox pictureBoxSignaturePad;
        private System.Windows.Forms.Button buttonSignatureClear;
        private System.Windows.Forms.Button buttonSignatureDelete;
        private System.Windows.Forms.Button buttonSignatureSave;
        private System.Windows.Forms.CheckBox checkBoxSignRegisteredEmails;
        private System.Windows.Forms.CheckBox checkBoxEnableSignaturePadOption;
        private System.Windows.Forms.Label labelDrawSignature;
        private System.Windows.Forms.Label labelSignaturePad;
        public System.Windows.Forms.Panel panelSideNote;
        private System.Windows.Forms.CheckBox checkBoxStoreSideNote;
        private System.Windows.Forms.Label labelEncryptInk;
        private System.Windows.Forms.ComboBox comboBoxEncryptInk;
        private System.Windows.Forms.TextBox textBoxInkLinkText;
        private System.Windows.Forms.ComboBox comboBoxInkViewTime;
        private System.Windows.Forms.ComboBox comboBoxInkNumberViews;
        private System.Windows.Forms.ComboBox comboBoxInkEnable;
        private System.Windows.Forms.Label labelViewingLinkText;
        private System.Windows.Forms.Label labelViewLength;
        private System.Windows.Forms.Label labelNumberViews;
        private System.Windows.Forms.Label labelDisappearingInk2;
        private System.Windows.Forms.Label labelDisappearingInk;
        private System.Windows.Forms.CheckBox checkBoxSideNoteEnabled;
        private System.Windows.Forms.Label labelSideNote;
        private System.Windows.Forms.Label labelLargeMailSize;
        private System.Windows.Forms.Button buttonLearnMore;
        private System.Windows.Forms.Label labelMB;
        private System.Windows.Forms.NumericUpDown numericUpDownLargeMailSize;
        private System.Windows.Forms.CheckBox checkBoxLargeMailSize;
        private System.Windows.Forms.Label labelAutomaticActivation;
        private System.Windows.Forms.CheckBox checkBoxLargeMailPreselect;
        private System.Windows.Forms.CheckBox checkBoxEnableLargeMail;
        private System.Windows.Forms.Label labelLargeMail;
        private System.Windows.Forms.Button buttonSupportRequest;
        private System.Windows.Forms.Button buttonRestoreDefaults;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.Panel panelLargeMail;
        private System.Windows.Forms.Button buttonManageFiles;
        public System.Windows.Forms.Panel panelSafeSender;
        private System.Windows.Forms.Button buttonBrowseSafeSenderFile;
        private System.Windows.Forms.TextBox textBoxSafeSenderFileLocation;
        private System.Windows.Forms.Label labelSafeSenderFileLocation;
        private System.Windows.Forms.ListBox listBoxSafeSenders;
        private System.Windows.Forms.Button buttonRemoveSafeSender;
        private System.Windows.Forms.Button buttonAddSafeSender;
        private System.Windows.Forms.TextBox textBoxAddSafeSender;
        private System.Windows.Forms.Label labelSafeSenders;
        private System.Windows.Forms.CheckBox checkBoxShowSafeSenderButton;
        private System.Windows.Forms.Label labelSafeSenderUIDefaultSettings;
        private System.Windows.Forms.Label labelSafeSender;
        private System.Windows.Forms.CheckBox checkBoxPhishingAlerts;
        public System.Windows.Forms.Panel panelAdvanced;
        private System.Windows.Forms.CheckBox checkBoxDisplaySendRegisteredButton;
        private System.Windows.Forms.RadioButton radioButtonAdvancedActiveTrackerUnmarked;
        private System.Windows.Forms.Button buttonSynch;
        private System.Windows.Forms.Label labelAdvancedDescription;
        private System.Windows.Forms.CheckBox checkBoxAdvancedProcessSimpleMAPI;
        private System.Windows.Forms.CheckBox checkBoxAdvancedProcessSentItems;
        private System.Windows.Forms.CheckBox checkBoxAdvancedProcessInbox;
        private System.Windows.Forms.CheckBox checkBoxAdvancedLocalEncryption;
        private System.Windows.Forms.Label labelAdvancedAppProcessing;
        private System.Windows.Forms.Button buttonAdvancedClear;
        private System.Windows.Forms.RadioButton radioButtonAdvancedESign;
        private System.Windows.Forms.RadioButton radioButtonAdvancedEncrypt;
        private System.Windows.Forms.RadioButton radioButtonAdvancedUnmarked;
        private System.Windows.Forms.RadioButton radioButtonAdvancedMarked;
        private System.Windows.Forms.Label labelAdvanced;
        public System.Windows.Forms.Panel panelLanmeLioRecommends;
        private System.Windows.Forms.Label labelLanmeLioRecommendsDefault;
        private System.Windows.Forms.ComboBox comboBoxLanmeLioRecommendsDefault;
        private System.Windows.Forms.Label labelResetSnooze;
        private System.Windows.Forms.Button buttonResetSideNoteSnooze;
        private System.Windows.Forms.Button buttonResetESignSnooze;
        private System.Windows.Forms.Button buttonResetEncryptSnooze;
        private System.Windows.Forms.Button buttonResetTrackSnooze;
        private System.Windows.Forms.ListView listViewLanmeLioDomain;
        private System.Windows.Forms.CheckBox checkBoxSideNote;
        private System.Windows.Forms.Button buttonRemoveLanmeLioDomain;
        private System.Windows.Forms.Label labelLanmeLioDomainExample;
        private System.Windows.Forms.Button buttonAddLanmeLioDomain;
        private System.Windows.Forms.TextBox textBoxAddLanmeLioDomain;
        private System.Windows.Forms.ComboBox comboBoxRecommendsDomain;
        private System.Windows.Forms.Label labelAlwaysSendLanmeLio;
        private System.Windows.Forms.CheckBox checkBoxLanmeLioRecommendsESign;
        private System.Windows.Forms.CheckBox checkBoxEnableRecommendsEncrypt;
        private System.Windows.Forms.CheckBox checkBoxEnableRecommendsTrack;
        private System.Windows.Forms.Label labelEnableLanmeLioRecommends;
        private System.Windows.Forms.Label labelLanmeLioRecommends;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        public System.Windows.Forms.Panel panelRightRecipient;
        private System.Windows.Forms.Label labelSeconds;
        private System.Windows.Forms.NumericUpDown numericUpDownLookalikeTimeout;
        private System.Windows.Forms.Label labelLookalikeTimeout;
        private System.Windows.Forms.ListView listViewRRSafeSenders;
        private System.Windows.Forms.Button buttonRemoveRRSafeSender;
        private System.Windows.Forms.Label labelRRSafeExamples;
        private System.Windows.Forms.Button buttonAddRRSafeSender;
        private System.Windows.Forms.TextBox textBoxRRSafeSender;
        private System.Windows.Forms.Label labelRRSafeAddress;
        private System.Windows.Forms.Label labelRightRecipientEnabledFor;
        private System.Windows.Forms.CheckBox checkBoxFileShare;
        private System.Windows.Forms.CheckBox checkBoxESign;
        private System.Windows.Forms.CheckBox checkBoxRegisteredUnmarked;
        private System.Windows.Forms.CheckBox checkBoxRegisteredMarked;
        private System.Windows.Forms.CheckBox checkBoxEncrypted;
        private System.Windows.Forms.Button buttonViewVerifiedRecips;
        private System.Windows.Forms.Button buttonClearVerifiedRecips;
        private System.Windows.Forms.ComboBox comboBoxDataShieldListRefresh;
        private System.Windows.Forms.Label labelVerifiedRecipListRefresh;
        private System.Windows.Forms.CheckBox checkBoxEnableLookalikeDomain;
        private System.Windows.Forms.Label labelDataShield;
        private System.Windows.Forms.Button buttonApply;
        public System.Windows.Forms.Panel panelActiveTracker;
        private System.Windows.Forms.CheckBox checkBoxRiskLevelRed;
        private System.Windows.Forms.CheckBox checkBoxRiskLevelYellow;
        private System.Windows.Forms.CheckBox checkBoxRiskLevelGreen;
        private System.Windows.Forms.CheckBox checkBoxUseActivitiesFolder;
        private System.Windows.Forms.ComboBox comboBoxSecurityThrottle;
        private System.Windows.Forms.Label labelSecurityThrottle;
        private System.Windows.Forms.CheckBox checkBoxRed;
        private System.Windows.Forms.CheckBox checkBoxYellow;
        private System.Windows.Forms.CheckBox checkBoxGreen;
        private System.Windows.Forms.Label labelAlertsToInclude;
        private System.Windows.Forms.ComboBox comboBoxNotificationOption;
        private System.Windows.Forms.Label labelNotificationOption;
        private System.Windows.Forms.CheckBox checkBoxPreselectActiveTracker;
        private System.Windows.Forms.CheckBox checkBoxEnableActiveTracker;
        private System.Windows.Forms.Label labelUserInterfaceDefaultSettings;
        private System.Windows.Forms.Label labelActiveTrackerCaption;
        public System.Windows.Forms.Panel panelRDocs;
        private System.Windows.Forms.Label labelSendByFileShare;
        private System.Windows.Forms.CheckBox checkBoxSendRDocsByFileShareDefault;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox comboBoxDays;
        private System.Windows.Forms.Label labelDefaultRDocsDays;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label labelDefaultRDocsExpirationOption;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButtonExpirationByDays;
        private System.Windows.Forms.RadioButton radioButtonExpirationByDate;
        private System.Windows.Forms.Button buttonLogIntoRDocs;
        private System.Windows.Forms.RadioButton radioButtonLimitReaders;
        private System.Windows.Forms.RadioButton radioButtonTrackReaders;
        private System.Windows.Forms.RadioButton radioButtonTrackViews;
        private System.Windows.Forms.Label labelAccessControlDefault;
        private System.Windows.Forms.Label labelRDocsAttachment;
        private System.Windows.Forms.PictureBox buttonPlayTutorial;
    }
}
