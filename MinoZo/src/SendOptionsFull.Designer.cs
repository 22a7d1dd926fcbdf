namespace MinoZo
{
    partial class SendOptionsFull
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendOptionsFull));
            this.buttonSend = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxDivider = new System.Windows.Forms.GroupBox();
            this.pictureBoxHelp = new System.Windows.Forms.PictureBox();
            this.pictureBoxOptions = new System.Windows.Forms.PictureBox();
            this.panelLargeMail = new System.Windows.Forms.Panel();
            this.buttonAddFiles = new System.Windows.Forms.Button();
            this.labelLargeMailFilesAdded = new System.Windows.Forms.Label();
            this.checkBoxLargeMail = new System.Windows.Forms.CheckBox();
            this.panelEncrypt = new System.Windows.Forms.Panel();
            this.labelEmailPassword = new System.Windows.Forms.Label();
            this.pictureBoxEncryptionEye = new System.Windows.Forms.PictureBox();
            this.checkBoxEncrypt = new System.Windows.Forms.CheckBox();
            this.radioButtonEncryptCustom = new System.Windows.Forms.RadioButton();
            this.radioButtonEncryptAutomatic = new System.Windows.Forms.RadioButton();
            this.checkBoxEmailPassword = new System.Windows.Forms.CheckBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.panelEContract = new System.Windows.Forms.Panel();
            this.checkBoxESignSequential = new System.Windows.Forms.CheckBox();
            this.labelRSignMessagesRemaining = new System.Windows.Forms.Label();
            this.labelSendToRSign = new System.Windows.Forms.LinkLabel();
            this.radioButtonESignTags = new System.Windows.Forms.RadioButton();
            this.checkBoxEsign = new System.Windows.Forms.CheckBox();
            this.radioButtonEmailSign = new System.Windows.Forms.RadioButton();
            this.radioButtonHandSign = new System.Windows.Forms.RadioButton();
            this.labelESignSequential = new System.Windows.Forms.Label();
            this.panelAttachments = new System.Windows.Forms.Panel();
            this.checkBoxZipCompress = new System.Windows.Forms.CheckBox();
            this.checkBoxMetadataClean = new System.Windows.Forms.CheckBox();
            this.checkBoxPPT = new System.Windows.Forms.CheckBox();
            this.checkBoxExcel = new System.Windows.Forms.CheckBox();
            this.checkBoxWord = new System.Windows.Forms.CheckBox();
            this.labelConvertToPDF = new System.Windows.Forms.Label();
            this.labelAttachments = new System.Windows.Forms.Label();
            this.panelLanmeLio = new System.Windows.Forms.Panel();
            this.buttonLearnMore = new System.Windows.Forms.Button();
            this.labelLanmeLioFeatureList = new System.Windows.Forms.Label();
            this.labelLanmeLio = new System.Windows.Forms.Label();
            this.panelRDocs = new System.Windows.Forms.Panel();
            this.labelRDocsMessagesRemaining = new System.Windows.Forms.Label();
            this.labelSendToRDocs = new System.Windows.Forms.LinkLabel();
            this.labelRDocsExpiration = new System.Windows.Forms.Label();
            this.radioButtonLimitReaders = new System.Windows.Forms.RadioButton();
            this.radioButtonTrackReaders = new System.Windows.Forms.RadioButton();
            this.radioButtonTrackViews = new System.Windows.Forms.RadioButton();
            this.checkBoxControlWithRDocs = new System.Windows.Forms.CheckBox();
            this.panelSideNote = new System.Windows.Forms.Panel();
            this.checkBoxDisappearingInk = new System.Windows.Forms.CheckBox();
            this.checkBoxSideNote = new System.Windows.Forms.CheckBox();
            this.checkBoxTo = new System.Windows.Forms.CheckBox();
            this.checkBoxBCC = new System.Windows.Forms.CheckBox();
            this.checkBoxCC = new System.Windows.Forms.CheckBox();
            this.textBoxNoInkOrSideNote = new System.Windows.Forms.TextBox();
            this.textBoxSideNote = new System.Windows.Forms.TextBox();
            this.textBoxDisappearingInk = new System.Windows.Forms.TextBox();
            this.panelHeaderBrands = new System.Windows.Forms.Panel();
            this.labelHeaderBrands = new System.Windows.Forms.Label();
            this.comboBoxHeaderBrands = new System.Windows.Forms.ComboBox();
            this.panelWebSites = new System.Windows.Forms.Panel();
            this.labelUserDashboard = new System.Windows.Forms.Label();
            this.labelRDocsWebsite = new System.Windows.Forms.Label();
            this.labelRSignWebsite = new System.Windows.Forms.Label();
            this.labelLanmeLioWebsite = new System.Windows.Forms.Label();
            this.labelHelpCenterWebsite = new System.Windows.Forms.Label();
            this.labelAppsWebsite = new System.Windows.Forms.Label();
            this.labelMinoZoWebSites = new System.Windows.Forms.Label();
            this.labelAccountWebsite = new System.Windows.Forms.Label();
            this.panelRegisterReply = new System.Windows.Forms.Panel();
            this.textBoxRegisterReply1 = new System.Windows.Forms.TextBox();
            this.labelRegisterReply = new System.Windows.Forms.Label();
            this.checkBoxRegisterReply = new System.Windows.Forms.CheckBox();
            this.panelClientCode = new System.Windows.Forms.Panel();
            this.comboBoxClientCode = new System.Windows.Forms.ComboBox();
            this.labelClientCode = new System.Windows.Forms.Label();
            this.panelSignaturePad = new System.Windows.Forms.Panel();
            this.checkBoxDigitalSeal = new System.Windows.Forms.CheckBox();
            this.buttonExpand = new System.Windows.Forms.Button();
            this.labelDrawYourSignature = new System.Windows.Forms.Label();
            this.buttonAddSignature = new System.Windows.Forms.Button();
            this.buttonClearSignature = new System.Windows.Forms.Button();
            this.buttonSaveSignature = new System.Windows.Forms.Button();
            this.labelDigitalSeal = new System.Windows.Forms.Label();
            this.pictureBoxSignaturePad = new System.Windows.Forms.PictureBox();
            this.panelTrackAndProve = new System.Windows.Forms.Panel();
            this.checkBoxActiveTracker = new System.Windows.Forms.CheckBox();
            this.labelTrackAndProve = new System.Windows.Forms.Label();
            this.labelMessagesRemaining = new System.Windows.Forms.Label();
            this.radioButtonUnmarked = new System.Windows.Forms.RadioButton();
            this.radioButtonRegistered = new System.Windows.Forms.RadioButton();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.labelVersion = new System.Windows.Forms.Label();
            this.buttonMore = new System.Windows.Forms.Button();
            this.panelThreatIntelligence = new System.Windows.Forms.Panel();
            this.labelRedactMaskData = new System.Windows.Forms.Label();
            this.pictureBoxRedactMaskData = new System.Windows.Forms.PictureBox();
            this.labelAIRecommends = new System.Windows.Forms.Label();
            this.pictureBoxAIRecommends = new System.Windows.Forms.PictureBox();
            this.labelLookalikeDomain = new System.Windows.Forms.Label();
            this.pictureBoxLookalikeDomain = new System.Windows.Forms.PictureBox();
            this.labelReplyHijack = new System.Windows.Forms.Label();
            this.pictureBoxReplyHijack = new System.Windows.Forms.PictureBox();
            this.labelEavesdropping = new System.Windows.Forms.Label();
            this.pictureBoxEavesdropping = new System.Windows.Forms.PictureBox();
            this.labelAIAutoLock = new System.Windows.Forms.Label();
            this.pictureBoxAIAutoLock = new System.Windows.Forms.PictureBox();
            this.labelThreatIntelligence = new System.Windows.Forms.Label();
            this.buttonLanguage = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOptions)).BeginInit();
            this.panelLargeMail.SuspendLayout();
            this.panelEncrypt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEncryptionEye)).BeginInit();
            this.panelEContract.SuspendLayout();
            this.panelAttachments.SuspendLayout();
            this.panelLanmeLio.SuspendLayout();
            this.panelRDocs.SuspendLayout();
            this.panelSideNote.SuspendLayout();
            this.panelHeaderBrands.SuspendLayout();
            this.panelWebSites.SuspendLayout();
            this.panelRegisterReply.SuspendLayout();
            this.panelClientCode.SuspendLayout();
            this.panelSignaturePad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSignaturePad)).BeginInit();
            this.panelTrackAndProve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.panelThreatIntelligence.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRedactMaskData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAIRecommends)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLookalikeDomain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxReplyHijack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEavesdropping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAIAutoLock)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonSend
            // 
            this.buttonSend.BackColor = System.Drawing.Color.DodgerBlue;
            this.buttonSend.FlatAppearance.BorderColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonSend, "buttonSend");
            this.buttonSend.ForeColor = System.Drawing.Color.White;
            this.buttonSend.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.UseVisualStyleBackColor = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.White;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.ForeColor = System.Drawing.Color.Black;
            this.buttonCancel.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // groupBoxDivider
            // 
            resources.ApplyResources(this.groupBoxDivider, "groupBoxDivider");
            this.groupBoxDivider.Name = "groupBoxDivider";
            this.groupBoxDivider.TabStop = false;
            // 
            // pictureBoxHelp
            // 
            this.pictureBoxHelp.BackColor = System.Drawing.Color.White;
            this.pictureBoxHelp.Image = global::MinoZo.Properties.Resources.Help_Fill_Icon_16X16;
            resources.ApplyResources(this.pictureBoxHelp, "pictureBoxHelp");
            this.pictureBoxHelp.Name = "pictureBoxHelp";
            this.pictureBoxHelp.TabStop = false;
            // 
            // pictureBoxOptions
            // 
            this.pictureBoxOptions.Image = global::MinoZo.Properties.Resources.Settings_Fill_Icon_16X16;
            resources.ApplyResources(this.pictureBoxOptions, "pictureBoxOptions");
            this.pictureBoxOptions.Name = "pictureBoxOptions";
            this.pictureBoxOptions.TabStop = false;
            // 
            // panelLargeMail
            // 
            this.panelLargeMail.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelLargeMail.Controls.Add(this.buttonAddFiles);
            this.panelLargeMail.Controls.Add(this.labelLargeMailFilesAdded);
            this.panelLargeMail.Controls.Add(this.checkBoxLargeMail);
            resources.ApplyResources(this.panelLargeMail, "panelLargeMail");
            this.panelLargeMail.Name = "panelLargeMail";
            this.panelLargeMail.TabStop = true;
            // 
            // buttonAddFiles
            // 
            this.buttonAddFiles.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.buttonAddFiles, "buttonAddFiles");
            this.buttonAddFiles.Name = "buttonAddFiles";
            this.buttonAddFiles.UseVisualStyleBackColor = true;
            // 
            // labelLargeMailFilesAdded
            // 
            this.labelLargeMailFilesAdded.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelLargeMailFilesAdded, "labelLargeMailFilesAdded");
            this.labelLargeMailFilesAdded.ForeColor = System.Drawing.Color.ForestGreen;
            this.labelLargeMailFilesAdded.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            this.labelLargeMailFilesAdded.Name = "labelLargeMailFilesAdded";
            // 
            // checkBoxLargeMail
            // 
            resources.ApplyResources(this.checkBoxLargeMail, "checkBoxLargeMail");
            this.checkBoxLargeMail.ForeColor = System.Drawing.Color.Black;
            this.checkBoxLargeMail.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            this.checkBoxLargeMail.Name = "checkBoxLargeMail";
            this.checkBoxLargeMail.UseVisualStyleBackColor = true;
            // 
            // panelEncrypt
            // 
            this.panelEncrypt.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelEncrypt.Controls.Add(this.labelEmailPassword);
            this.panelEncrypt.Controls.Add(this.pictureBoxEncryptionEye);
            this.panelEncrypt.Controls.Add(this.checkBoxEncrypt);
            this.panelEncrypt.Controls.Add(this.radioButtonEncryptCustom);
            this.panelEncrypt.Controls.Add(this.radioButtonEncryptAutomatic);
            this.panelEncrypt.Controls.Add(this.checkBoxEmailPassword);
            this.panelEncrypt.Controls.Add(this.textBoxPassword);
            resources.ApplyResources(this.panelEncrypt, "panelEncrypt");
            this.panelEncrypt.Name = "panelEncrypt";
            this.panelEncrypt.TabStop = true;
            // 
            // labelEmailPassword
            // 
            this.labelEmailPassword.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelEmailPassword.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelEmailPassword, "labelEmailPassword");
            this.labelEmailPassword.Name = "labelEmailPassword";
            // 
            // pictureBoxEncryptionEye
            // 
            this.pictureBoxEncryptionEye.BackColor = System.Drawing.SystemColors.Info;
            this.pictureBoxEncryptionEye.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBoxEncryptionEye, "pictureBoxEncryptionEye");
            this.pictureBoxEncryptionEye.Image = global::MinoZo.Properties.Resources.password_eye_icon_8___Strikethrough;
            this.pictureBoxEncryptionEye.Name = "pictureBoxEncryptionEye";
            this.pictureBoxEncryptionEye.TabStop = false;
            // 
            // checkBoxEncrypt
            // 
            resources.ApplyResources(this.checkBoxEncrypt, "checkBoxEncrypt");
            this.checkBoxEncrypt.ForeColor = System.Drawing.Color.Black;
            this.checkBoxEncrypt.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            this.checkBoxEncrypt.Name = "checkBoxEncrypt";
            this.checkBoxEncrypt.UseVisualStyleBackColor = true;
            // 
            // radioButtonEncryptCustom
            // 
            resources.ApplyResources(this.radioButtonEncryptCustom, "radioButtonEncryptCustom");
            this.radioButtonEncryptCustom.ForeColor = System.Drawing.Color.Black;
            this.radioButtonEncryptCustom.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            this.radioButtonEncryptCustom.Name = "radioButtonEncryptCustom";
            this.radioButtonEncryptCustom.TabStop = true;
            this.radioButtonEncryptCustom.UseVisualStyleBackColor = true;
            // 
            // radioButtonEncryptAutomatic
            // 
            this.radioButtonEncryptAutomatic.Checked = true;
            resources.ApplyResources(this.radioButtonEncryptAutomatic, "radioButtonEncryptAutomatic");
            this.radioButtonEncryptAutomatic.ForeColor = System.Drawing.Color.Black;
            this.radioButtonEncryptAutomatic.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            this.radioButtonEncryptAutomatic.Name = "radioButtonEncryptAutomatic";
            this.radioButtonEncryptAutomatic.TabStop = true;
            this.radioButtonEncryptAutomatic.UseVisualStyleBackColor = true;
            // 
            // checkBoxEmailPassword
            // 
            resources.ApplyResources(this.checkBoxEmailPassword, "checkBoxEmailPassword");
            this.checkBoxEmailPassword.ForeColor = System.Drawing.Color.Black;
            this.checkBoxEmailPassword.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            this.checkBoxEmailPassword.Name = "checkBoxEmailPassword";
            this.checkBoxEmailPassword.UseVisualStyleBackColor = true;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.BackColor = System.Drawing.SystemColors.Info;
            this.textBoxPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxPassword, "textBoxPassword");
            this.textBoxPassword.ForeColor = System.Drawing.Color.Black;
            this.textBoxPassword.Name = "textBoxPassword";
            // 
            // panelEContract
            // 
            this.panelEContract.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelEContract.Controls.Add(this.checkBoxESignSequential);
            this.panelEContract.Controls.Add(this.labelRSignMessagesRemaining);
            this.panelEContract.Controls.Add(this.labelSendToRSign);
            this.panelEContract.Controls.Add(this.radioButtonESignTags);
            this.panelEContract.Controls.Add(this.checkBoxEsign);
            this.panelEContract.Controls.Add(this.radioButtonEmailSign);
            this.panelEContract.Controls.Add(this.radioButtonHandSign);
            this.panelEContract.Controls.Add(this.labelESignSequential);
            resources.ApplyResources(this.panelEContract, "panelEContract");
            this.panelEContract.Name = "panelEContract";
            this.panelEContract.TabStop = true;
            // 
            // checkBoxESignSequential
            // 
            resources.ApplyResources(this.checkBoxESignSequential, "checkBoxESignSequential");
            this.checkBoxESignSequential.ForeColor = System.Drawing.Color.Black;
            this.checkBoxESignSequential.Name = "checkBoxESignSequential";
            this.checkBoxESignSequential.UseVisualStyleBackColor = true;
            // 
            // labelRSignMessagesRemaining
            // 
            this.labelRSignMessagesRemaining.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelRSignMessagesRemaining, "labelRSignMessagesRemaining");
            this.labelRSignMessagesRemaining.Name = "labelRSignMessagesRemaining";
            // 
            // labelSendToRSign
            // 
            this.labelSendToRSign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelSendToRSign.ForeColor = System.Drawing.Color.MediumBlue;
            resources.ApplyResources(this.labelSendToRSign, "labelSendToRSign");
            this.labelSendToRSign.Name = "labelSendToRSign";
            this.labelSendToRSign.TabStop = true;
            // 
            // radioButtonESignTags
            // 
            resources.ApplyResources(this.radioButtonESignTags, "radioButtonESignTags");
            this.radioButtonESignTags.ForeColor = System.Drawing.Color.Black;
            this.radioButtonESignTags.Name = "radioButtonESignTags";
            this.radioButtonESignTags.TabStop = true;
            this.radioButtonESignTags.UseVisualStyleBackColor = true;
            // 
            // checkBoxEsign
            // 
            resources.ApplyResources(this.checkBoxEsign, "checkBoxEsign");
            this.checkBoxEsign.ForeColor = System.Drawing.Color.Black;
            this.checkBoxEsign.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            this.checkBoxEsign.Name = "checkBoxEsign";
            this.checkBoxEsign.UseVisualStyleBackColor = true;
            // 
            // radioButtonEmailSign
            // 
            resources.ApplyResources(this.radioButtonEmailSign, "radioButtonEmailSign");
            this.radioButtonEmailSign.ForeColor = System.Drawing.Color.Black;
            this.radioButtonEmailSign.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            this.radioButtonEmailSign.Name = "radioButtonEmailSign";
            this.radioButtonEmailSign.TabStop = true;
            this.radioButtonEmailSign.UseVisualStyleBackColor = true;
            // 
            // radioButtonHandSign
            // 
            this.radioButtonHandSign.Checked = true;
            resources.ApplyResources(this.radioButtonHandSign, "radioButtonHandSign");
            this.radioButtonHandSign.ForeColor = System.Drawing.Color.Black;
            this.radioButtonHandSign.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            this.radioButtonHandSign.Name = "radioButtonHandSign";
            this.radioButtonHandSign.TabStop = true;
            this.radioButtonHandSign.UseVisualStyleBackColor = true;
            // 
            // labelESignSequential
            // 
            this.labelESignSequential.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelESignSequential, "labelESignSequential");
            this.labelESignSequential.Name = "labelESignSequential";
            // 
            // panelAttachments
            // 
            this.panelAttachments.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelAttachments.Controls.Add(this.checkBoxZipCompress);
            this.panelAttachments.Controls.Add(this.checkBoxMetadataClean);
            this.panelAttachments.Controls.Add(this.checkBoxPPT);
            this.panelAttachments.Controls.Add(this.checkBoxExcel);
            this.panelAttachments.Controls.Add(this.checkBoxWord);
            this.panelAttachments.Controls.Add(this.labelConvertToPDF);
            this.panelAttachments.Controls.Add(this.labelAttachments);
            resources.ApplyResources(this.panelAttachments, "panelAttachments");
            this.panelAttachments.Name = "panelAttachments";
            this.panelAttachments.TabStop = true;
            // 
            // checkBoxZipCompress
            // 
            this.checkBoxZipCompress.ForeColor = System.Drawing.Color.Black;
            this.checkBoxZipCompress.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            resources.ApplyResources(this.checkBoxZipCompress, "checkBoxZipCompress");
            this.checkBoxZipCompress.Name = "checkBoxZipCompress";
            this.checkBoxZipCompress.UseVisualStyleBackColor = true;
            // 
            // checkBoxMetadataClean
            // 
            this.checkBoxMetadataClean.ForeColor = System.Drawing.Color.Black;
            this.checkBoxMetadataClean.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            resources.ApplyResources(this.checkBoxMetadataClean, "checkBoxMetadataClean");
            this.checkBoxMetadataClean.Name = "checkBoxMetadataClean";
            this.checkBoxMetadataClean.UseVisualStyleBackColor = true;
            // 
            // checkBoxPPT
            // 
            this.checkBoxPPT.ForeColor = System.Drawing.Color.Black;
            this.checkBoxPPT.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            resources.ApplyResources(this.checkBoxPPT, "checkBoxPPT");
            this.checkBoxPPT.Name = "checkBoxPPT";
            this.checkBoxPPT.UseVisualStyleBackColor = true;
            // 
            // checkBoxExcel
            // 
            this.checkBoxExcel.ForeColor = System.Drawing.Color.Black;
            this.checkBoxExcel.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            resources.ApplyResources(this.checkBoxExcel, "checkBoxExcel");
            this.checkBoxExcel.Name = "checkBoxExcel";
            this.checkBoxExcel.UseVisualStyleBackColor = true;
            // 
            // checkBoxWord
            // 
            this.checkBoxWord.ForeColor = System.Drawing.Color.Black;
            this.checkBoxWord.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            resources.ApplyResources(this.checkBoxWord, "checkBoxWord");
            this.checkBoxWord.Name = "checkBoxWord";
            this.checkBoxWord.UseVisualStyleBackColor = true;
            // 
            // labelConvertToPDF
            // 
            this.labelConvertToPDF.ForeColor = System.Drawing.Color.Black;
            this.labelConvertToPDF.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            resources.ApplyResources(this.labelConvertToPDF, "labelConvertToPDF");
            this.labelConvertToPDF.Name = "labelConvertToPDF";
            // 
            // labelAttachments
            // 
            resources.ApplyResources(this.labelAttachments, "labelAttachments");
            this.labelAttachments.ForeColor = System.Drawing.Color.Black;
            this.labelAttachments.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            this.labelAttachments.Name = "labelAttachments";
            // 
            // panelLanmeLio
            // 
            this.panelLanmeLio.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelLanmeLio.Controls.Add(this.buttonLearnMore);
            this.panelLanmeLio.Controls.Add(this.labelLanmeLioFeatureList);
            this.panelLanmeLio.Controls.Add(this.labelLanmeLio);
            resources.ApplyResources(this.panelLanmeLio, "panelLanmeLio");
            this.panelLanmeLio.Name = "panelLanmeLio";
            this.panelLanmeLio.TabStop = true;
            // 
            // buttonLearnMore
            // 
            this.buttonLearnMore.ForeColor = System.Drawing.Color.Black;
            this.buttonLearnMore.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            resources.ApplyResources(this.buttonLearnMore, "buttonLearnMore");
            this.buttonLearnMore.Name = "buttonLearnMore";
            this.buttonLearnMore.UseVisualStyleBackColor = true;
            // 
            // labelLanmeLioFeatureList
            // 
            this.labelLanmeLioFeatureList.ForeColor = System.Drawing.Color.Black;
            this.labelLanmeLioFeatureList.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            resources.ApplyResources(this.labelLanmeLioFeatureList, "labelLanmeLioFeatureList");
            this.labelLanmeLioFeatureList.Name = "labelLanmeLioFeatureList";
            // 
            // labelLanmeLio
            // 
            resources.ApplyResources(this.labelLanmeLio, "labelLanmeLio");
            this.labelLanmeLio.ForeColor = System.Drawing.Color.Black;
            this.labelLanmeLio.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            this.labelLanmeLio.Name = "labelLanmeLio";
            // 
            // panelRDocs
            // 
            this.panelRDocs.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelRDocs.Controls.Add(this.labelRDocsMessagesRemaining);
            this.panelRDocs.Controls.Add(this.labelSendToRDocs);
            this.panelRDocs.Controls.Add(this.labelRDocsExpiration);
            this.panelRDocs.Controls.Add(this.radioButtonLimitReaders);
            this.panelRDocs.Controls.Add(this.radioButtonTrackReaders);
            this.panelRDocs.Controls.Add(this.radioButtonTrackViews);
            this.panelRDocs.Controls.Add(this.checkBoxControlWithRDocs);
            resources.ApplyResources(this.panelRDocs, "panelRDocs");
            this.panelRDocs.Name = "panelRDocs";
            this.panelRDocs.TabStop = true;
            // 
            // labelRDocsMessagesRemaining
            // 
            this.labelRDocsMessagesRemaining.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelRDocsMessagesRemaining, "labelRDocsMessagesRemaining");
            this.labelRDocsMessagesRemaining.Name = "labelRDocsMessagesRemaining";
            // 
            // labelSendToRDocs
            // 
            this.labelSendToRDocs.ForeColor = System.Drawing.Color.MediumBlue;
            resources.ApplyResources(this.labelSendToRDocs, "labelSendToRDocs");
            this.labelSendToRDocs.Name = "labelSendToRDocs";
            this.labelSendToRDocs.TabStop = true;
            // 
            // labelRDocsExpiration
            // 
            this.labelRDocsExpiration.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelRDocsExpiration, "labelRDocsExpiration");
            this.labelRDocsExpiration.ForeColor = System.Drawing.Color.Black;
            this.labelRDocsExpiration.Name = "labelRDocsExpiration";
            // 
            // radioButtonLimitReaders
            // 
            this.radioButtonLimitReaders.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.radioButtonLimitReaders, "radioButtonLimitReaders");
            this.radioButtonLimitReaders.Name = "radioButtonLimitReaders";
            this.radioButtonLimitReaders.TabStop = true;
            this.radioButtonLimitReaders.UseVisualStyleBackColor = true;
            // 
            // radioButtonTrackReaders
            // 
            this.radioButtonTrackReaders.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.radioButtonTrackReaders, "radioButtonTrackReaders");
            this.radioButtonTrackReaders.Name = "radioButtonTrackReaders";
            this.radioButtonTrackReaders.TabStop = true;
            this.radioButtonTrackReaders.UseVisualStyleBackColor = true;
            // 
            // radioButtonTrackViews
            // 
            this.radioButtonTrackViews.Checked = true;
            resources.ApplyResources(this.radioButtonTrackViews, "radioButtonTrackViews");
            this.radioButtonTrackViews.ForeColor = System.Drawing.Color.Black;
            this.radioButtonTrackViews.Name = "radioButtonTrackViews";
            this.radioButtonTrackViews.TabStop = true;
            this.radioButtonTrackViews.UseVisualStyleBackColor = true;
            // 
            // checkBoxControlWithRDocs
            // 
            resources.ApplyResources(this.checkBoxControlWithRDocs, "checkBoxControlWithRDocs");
            this.checkBoxControlWithRDocs.ForeColor = System.Drawing.Color.Black;
            this.checkBoxControlWithRDocs.Name = "checkBoxControlWithRDocs";
            this.checkBoxControlWithRDocs.UseVisualStyleBackColor = true;
            // 
            // panelSideNote
            // 
            this.panelSideNote.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelSideNote.Controls.Add(this.checkBoxDisappearingInk);
            this.panelSideNote.Controls.Add(this.checkBoxSideNote);
            this.panelSideNote.Controls.Add(this.checkBoxTo);
            this.panelSideNote.Controls.Add(this.checkBoxBCC);
            this.panelSideNote.Controls.Add(this.checkBoxCC);
            this.panelSideNote.Controls.Add(this.textBoxNoInkOrSideNote);
            this.panelSideNote.Controls.Add(this.textBoxSideNote);
            this.panelSideNote.Controls.Add(this.textBoxDisappearingInk);
            resources.ApplyResources(this.panelSideNote, "panelSideNote");
            this.panelSideNote.Name = "panelSideNote";
            this.panelSideNote.TabStop = true;
            // 
            // checkBoxDisappearingInk
            // 
            resources.ApplyResources(this.checkBoxDisappearingInk, "checkBoxDisappearingInk");
            this.checkBoxDisappearingInk.ForeColor = System.Drawing.Color.Black;
            this.checkBoxDisappearingInk.Name = "checkBoxDisappearingInk";
            this.checkBoxDisappearingInk.UseVisualStyleBackColor = true;
            // 
            // checkBoxSideNote
            // 
            resources.ApplyResources(this.checkBoxSideNote, "checkBoxSideNote");
            this.checkBoxSideNote.ForeColor = System.Drawing.Color.Black;
            this.checkBoxSideNote.Name = "checkBoxSideNote";
            this.checkBoxSideNote.UseVisualStyleBackColor = true;
            // 
            // checkBoxTo
            // 
            this.checkBoxTo.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.checkBoxTo, "checkBoxTo");
            this.checkBoxTo.Name = "checkBoxTo";
            this.checkBoxTo.UseVisualStyleBackColor = true;
            // 
            // checkBoxBCC
            // 
            this.checkBoxBCC.ForeColor = System.Drawing.Color.Black;
            this.checkBoxBCC.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            resources.ApplyResources(this.checkBoxBCC, "checkBoxBCC");
            this.checkBoxBCC.Name = "checkBoxBCC";
            this.checkBoxBCC.UseVisualStyleBackColor = true;
            // 
            // checkBoxCC
            // 
            this.checkBoxCC.ForeColor = System.Drawing.Color.Black;
            this.checkBoxCC.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            resources.ApplyResources(this.checkBoxCC, "checkBoxCC");
            this.checkBoxCC.Name = "checkBoxCC";
            this.checkBoxCC.UseVisualStyleBackColor = true;
            // 
            // textBoxNoInkOrSideNote
            // 
            this.textBoxNoInkOrSideNote.BackColor = System.Drawing.Color.White;
            this.textBoxNoInkOrSideNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxNoInkOrSideNote, "textBoxNoInkOrSideNote");
            this.textBoxNoInkOrSideNote.ForeColor = System.Drawing.Color.Black;
            this.textBoxNoInkOrSideNote.Name = "textBoxNoInkOrSideNote";
            this.textBoxNoInkOrSideNote.ReadOnly = true;
            // 
            // textBoxSideNote
            // 
            this.textBoxSideNote.AcceptsReturn = true;
            this.textBoxSideNote.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.textBoxSideNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxSideNote, "textBoxSideNote");
            this.textBoxSideNote.Name = "textBoxSideNote";
            // 
            // textBoxDisappearingInk
            // 
            this.textBoxDisappearingInk.AcceptsReturn = true;
            this.textBoxDisappearingInk.BackColor = System.Drawing.Color.LightGray;
            this.textBoxDisappearingInk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxDisappearingInk, "textBoxDisappearingInk");
            this.textBoxDisappearingInk.Name = "textBoxDisappearingInk";
            // 
            // panelHeaderBrands
            // 
            this.panelHeaderBrands.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelHeaderBrands.Controls.Add(this.labelHeaderBrands);
            this.panelHeaderBrands.Controls.Add(this.comboBoxHeaderBrands);
            resources.ApplyResources(this.panelHeaderBrands, "panelHeaderBrands");
            this.panelHeaderBrands.Name = "panelHeaderBrands";
            this.panelHeaderBrands.TabStop = true;
            // 
            // labelHeaderBrands
            // 
            resources.ApplyResources(this.labelHeaderBrands, "labelHeaderBrands");
            this.labelHeaderBrands.ForeColor = System.Drawing.Color.Black;
            this.labelHeaderBrands.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            this.labelHeaderBrands.Name = "labelHeaderBrands";
            // 
            // comboBoxHeaderBrands
            // 
            this.comboBoxHeaderBrands.BackColor = System.Drawing.Color.White;
            this.comboBoxHeaderBrands.DropDownWidth = 250;
            this.comboBoxHeaderBrands.ForeColor = System.Drawing.Color.Black;
            this.comboBoxHeaderBrands.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxHeaderBrands, "comboBoxHeaderBrands");
            this.comboBoxHeaderBrands.Name = "comboBoxHeaderBrands";
            // 
            // panelWebSites
            // 
            this.panelWebSites.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelWebSites.Controls.Add(this.labelUserDashboard);
            this.panelWebSites.Controls.Add(this.labelRDocsWebsite);
            this.panelWebSites.Controls.Add(this.labelRSignWebsite);
            this.panelWebSites.Controls.Add(this.labelLanmeLioWebsite);
            this.panelWebSites.Controls.Add(this.labelHelpCenterWebsite);
            this.panelWebSites.Controls.Add(this.labelAppsWebsite);
            this.panelWebSites.Controls.Add(this.labelMinoZoWebSites);
            this.panelWebSites.Controls.Add(this.labelAccountWebsite);
            resources.ApplyResources(this.panelWebSites, "panelWebSites");
            this.panelWebSites.Name = "panelWebSites";
            this.panelWebSites.TabStop = true;
            // 
            // labelUserDashboard
            // 
            this.labelUserDashboard.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelUserDashboard, "labelUserDashboard");
            this.labelUserDashboard.ForeColor = System.Drawing.Color.Black;
            this.labelUserDashboard.Name = "labelUserDashboard";
            // 
            // labelRDocsWebsite
            // 
            this.labelRDocsWebsite.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelRDocsWebsite, "labelRDocsWebsite");
            this.labelRDocsWebsite.ForeColor = System.Drawing.Color.Black;
            this.labelRDocsWebsite.Name = "labelRDocsWebsite";
            // 
            // labelRSignWebsite
            // 
            this.labelRSignWebsite.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelRSignWebsite, "labelRSignWebsite");
            this.labelRSignWebsite.ForeColor = System.Drawing.Color.Black;
            this.labelRSignWebsite.Name = "labelRSignWebsite";
            // 
            // labelLanmeLioWebsite
            // 
            this.labelLanmeLioWebsite.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelLanmeLioWebsite, "labelLanmeLioWebsite");
            this.labelLanmeLioWebsite.ForeColor = System.Drawing.Color.Black;
            this.labelLanmeLioWebsite.Name = "labelLanmeLioWebsite";
            // 
            // labelHelpCenterWebsite
            // 
            this.labelHelpCenterWebsite.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelHelpCenterWebsite, "labelHelpCenterWebsite");
            this.labelHelpCenterWebsite.ForeColor = System.Drawing.Color.Black;
            this.labelHelpCenterWebsite.Name = "labelHelpCenterWebsite";
            // 
            // labelAppsWebsite
            // 
            this.labelAppsWebsite.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelAppsWebsite, "labelAppsWebsite");
            this.labelAppsWebsite.ForeColor = System.Drawing.Color.Black;
            this.labelAppsWebsite.Name = "labelAppsWebsite";
            // 
            // labelMinoZoWebSites
            // 
            resources.ApplyResources(this.labelMinoZoWebSites, "labelMinoZoWebSites");
            this.labelMinoZoWebSites.ForeColor = System.Drawing.Color.Black;
            this.labelMinoZoWebSites.Name = "labelMinoZoWebSites";
            // 
            // labelAccountWebsite
            // 
            this.labelAccountWebsite.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelAccountWebsite, "labelAccountWebsite");
            this.labelAccountWebsite.ForeColor = System.Drawing.Color.Black;
            this.labelAccountWebsite.Name = "labelAccountWebsite";
            // 
            // panelRegisterReply
            // 
            this.panelRegisterReply.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelRegisterReply.Controls.Add(this.textBoxRegisterReply1);
            this.panelRegisterReply.Controls.Add(this.labelRegisterReply);
            this.panelRegisterReply.Controls.Add(this.checkBoxRegisterReply);
            resources.ApplyResources(this.panelRegisterReply, "panelRegisterReply");
            this.panelRegisterReply.Name = "panelRegisterReply";
            this.panelRegisterReply.TabStop = true;
            // 
            // textBoxRegisterReply1
            // 
            this.textBoxRegisterReply1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxRegisterReply1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxRegisterReply1.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.textBoxRegisterReply1, "textBoxRegisterReply1");
            this.textBoxRegisterReply1.Name = "textBoxRegisterReply1";
            this.textBoxRegisterReply1.ReadOnly = true;
            this.textBoxRegisterReply1.TabStop = false;
            // 
            // labelRegisterReply
            // 
            resources.ApplyResources(this.labelRegisterReply, "labelRegisterReply");
            this.labelRegisterReply.ForeColor = System.Drawing.Color.Black;
            this.labelRegisterReply.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            this.labelRegisterReply.Name = "labelRegisterReply";
            // 
            // checkBoxRegisterReply
            // 
            this.checkBoxRegisterReply.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            resources.ApplyResources(this.checkBoxRegisterReply, "checkBoxRegisterReply");
            this.checkBoxRegisterReply.Name = "checkBoxRegisterReply";
            this.checkBoxRegisterReply.UseVisualStyleBackColor = true;
            // 
            // panelClientCode
            // 
            this.panelClientCode.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelClientCode.Controls.Add(this.comboBoxClientCode);
            this.panelClientCode.Controls.Add(this.labelClientCode);
            resources.ApplyResources(this.panelClientCode, "panelClientCode");
            this.panelClientCode.Name = "panelClientCode";
            this.panelClientCode.TabStop = true;
            // 
            // comboBoxClientCode
            // 
            this.comboBoxClientCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxClientCode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxClientCode.BackColor = System.Drawing.Color.White;
            this.comboBoxClientCode.ForeColor = System.Drawing.Color.Black;
            this.comboBoxClientCode.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxClientCode, "comboBoxClientCode");
            this.comboBoxClientCode.Name = "comboBoxClientCode";
            // 
            // labelClientCode
            // 
            resources.ApplyResources(this.labelClientCode, "labelClientCode");
            this.labelClientCode.ForeColor = System.Drawing.Color.Black;
            this.labelClientCode.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            this.labelClientCode.Name = "labelClientCode";
            // 
            // panelSignaturePad
            // 
            this.panelSignaturePad.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelSignaturePad.Controls.Add(this.checkBoxDigitalSeal);
            this.panelSignaturePad.Controls.Add(this.buttonExpand);
            this.panelSignaturePad.Controls.Add(this.labelDrawYourSignature);
            this.panelSignaturePad.Controls.Add(this.buttonAddSignature);
            this.panelSignaturePad.Controls.Add(this.buttonClearSignature);
            this.panelSignaturePad.Controls.Add(this.buttonSaveSignature);
            this.panelSignaturePad.Controls.Add(this.labelDigitalSeal);
            this.panelSignaturePad.Controls.Add(this.pictureBoxSignaturePad);
            resources.ApplyResources(this.panelSignaturePad, "panelSignaturePad");
            this.panelSignaturePad.Name = "panelSignaturePad";
            this.panelSignaturePad.TabStop = true;
            // 
            // checkBoxDigitalSeal
            // 
            this.checkBoxDigitalSeal.ForeColor = System.Drawing.Color.Black;
            this.checkBoxDigitalSeal.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            resources.ApplyResources(this.checkBoxDigitalSeal, "checkBoxDigitalSeal");
            this.checkBoxDigitalSeal.Name = "checkBoxDigitalSeal";
            this.checkBoxDigitalSeal.UseVisualStyleBackColor = true;
            // 
            // buttonExpand
            // 
            this.buttonExpand.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonExpand, "buttonExpand");
            this.buttonExpand.ForeColor = System.Drawing.Color.Black;
            this.buttonExpand.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            this.buttonExpand.Name = "buttonExpand";
            this.buttonExpand.UseVisualStyleBackColor = false;
            // 
            // labelDrawYourSignature
            // 
            this.labelDrawYourSignature.ForeColor = System.Drawing.Color.Black;
            this.labelDrawYourSignature.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            resources.ApplyResources(this.labelDrawYourSignature, "labelDrawYourSignature");
            this.labelDrawYourSignature.Name = "labelDrawYourSignature";
            // 
            // buttonAddSignature
            // 
            this.buttonAddSignature.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonAddSignature, "buttonAddSignature");
            this.buttonAddSignature.ForeColor = System.Drawing.Color.Black;
            this.buttonAddSignature.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            this.buttonAddSignature.Name = "buttonAddSignature";
            this.buttonAddSignature.UseVisualStyleBackColor = false;
            // 
            // buttonClearSignature
            // 
            this.buttonClearSignature.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonClearSignature, "buttonClearSignature");
            this.buttonClearSignature.ForeColor = System.Drawing.Color.Black;
            this.buttonClearSignature.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            this.buttonClearSignature.Name = "buttonClearSignature";
            this.buttonClearSignature.UseVisualStyleBackColor = false;
            // 
            // buttonSaveSignature
            // 
            this.buttonSaveSignature.BackColor = System.Drawing.Color.White;
            this.buttonSaveSignature.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.buttonSaveSignature, "buttonSaveSignature");
            this.buttonSaveSignature.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            this.buttonSaveSignature.Name = "buttonSaveSignature";
            this.buttonSaveSignature.UseVisualStyleBackColor = false;
            // 
            // labelDigitalSeal
            // 
            resources.ApplyResources(this.labelDigitalSeal, "labelDigitalSeal");
            this.labelDigitalSeal.ForeColor = System.Drawing.Color.Black;
            this.labelDigitalSeal.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            this.labelDigitalSeal.Name = "labelDigitalSeal";
            // 
            // pictureBoxSignaturePad
            // 
            this.pictureBoxSignaturePad.BackColor = System.Drawing.Color.White;
            this.pictureBoxSignaturePad.BackgroundImage = global::MinoZo.Properties.Resources.SignatureBlank;
            resources.ApplyResources(this.pictureBoxSignaturePad, "pictureBoxSignaturePad");
            this.pictureBoxSignaturePad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxSignaturePad.Cursor = System.Windows.Forms.Cursors.Cross;
            this.pictureBoxSignaturePad.ErrorImage = global::MinoZo.Properties.Resources.SignatureBlank;
            this.pictureBoxSignaturePad.Image = global::MinoZo.Properties.Resources.SignatureBlank;
            this.pictureBoxSignaturePad.InitialImage = global::MinoZo.Properties.Resources.SignatureBlank;
            this.pictureBoxSignaturePad.Name = "pictureBoxSignaturePad";
            this.pictureBoxSignaturePad.TabStop = false;
            // 
            // panelTrackAndProve
            // 
            this.panelTrackAndProve.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelTrackAndProve.Controls.Add(this.checkBoxActiveTracker);
            this.panelTrackAndProve.Controls.Add(this.labelTrackAndProve);
            this.panelTrackAndProve.Controls.Add(this.labelMessagesRemaining);
            this.panelTrackAndProve.Controls.Add(this.radioButtonUnmarked);
            this.panelTrackAndProve.Controls.Add(this.radioButtonRegistered);
            this.panelTrackAndProve.Controls.Add(this.pictureBoxLogo);
            resources.ApplyResources(this.panelTrackAndProve, "panelTrackAndProve");
            this.panelTrackAndProve.Name = "panelTrackAndProve";
            this.panelTrackAndProve.TabStop = true;
            // 
            // checkBoxActiveTracker
            // 
            this.checkBoxActiveTracker.Checked = true;
            this.checkBoxActiveTracker.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBoxActiveTracker, "checkBoxActiveTracker");
            this.checkBoxActiveTracker.ForeColor = System.Drawing.Color.Black;
            this.checkBoxActiveTracker.Name = "checkBoxActiveTracker";
            this.checkBoxActiveTracker.UseVisualStyleBackColor = true;
            // 
            // labelTrackAndProve
            // 
            resources.ApplyResources(this.labelTrackAndProve, "labelTrackAndProve");
            this.labelTrackAndProve.ForeColor = System.Drawing.Color.Black;
            this.labelTrackAndProve.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            this.labelTrackAndProve.Name = "labelTrackAndProve";
            // 
            // labelMessagesRemaining
            // 
            resources.ApplyResources(this.labelMessagesRemaining, "labelMessagesRemaining");
            this.labelMessagesRemaining.ForeColor = System.Drawing.Color.Black;
            this.labelMessagesRemaining.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            this.labelMessagesRemaining.Name = "labelMessagesRemaining";
            // 
            // radioButtonUnmarked
            // 
            resources.ApplyResources(this.radioButtonUnmarked, "radioButtonUnmarked");
            this.radioButtonUnmarked.ForeColor = System.Drawing.Color.Black;
            this.radioButtonUnmarked.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            this.radioButtonUnmarked.Name = "radioButtonUnmarked";
            this.radioButtonUnmarked.TabStop = true;
            this.radioButtonUnmarked.UseVisualStyleBackColor = true;
            // 
            // radioButtonRegistered
            // 
            this.radioButtonRegistered.Checked = true;
            resources.ApplyResources(this.radioButtonRegistered, "radioButtonRegistered");
            this.radioButtonRegistered.ForeColor = System.Drawing.Color.Black;
            this.radioButtonRegistered.ImageKey = global::MinoZo.Properties.Resources.MessageSizeWarningHTML;
            this.radioButtonRegistered.Name = "radioButtonRegistered";
            this.radioButtonRegistered.TabStop = true;
            this.radioButtonRegistered.UseVisualStyleBackColor = true;
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pictureBoxLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxLogo.Image = global::MinoZo.Properties.Resources.MinoZoOne_100x40;
            resources.ApplyResources(this.pictureBoxLogo, "pictureBoxLogo");
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.TabStop = false;
            // 
            // labelVersion
            // 
            resources.ApplyResources(this.labelVersion, "labelVersion");
            this.labelVersion.ForeColor = System.Drawing.Color.Black;
            this.labelVersion.Name = "labelVersion";
            // 
            // buttonMore
            // 
            resources.ApplyResources(this.buttonMore, "buttonMore");
            this.buttonMore.ForeColor = System.Drawing.Color.Black;
            this.buttonMore.Image = global::MinoZo.Properties.Resources.Expand_24X24;
            this.buttonMore.Name = "buttonMore";
            this.buttonMore.UseVisualStyleBackColor = true;
            // 
            // panelThreatIntelligence
            // 
            this.panelThreatIntelligence.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelThreatIntelligence.Controls.Add(this.labelRedactMaskData);
            this.panelThreatIntelligence.Controls.Add(this.pictureBoxRedactMaskData);
            this.panelThreatIntelligence.Controls.Add(this.labelAIRecommends);
            this.panelThreatIntelligence.Controls.Add(this.pictureBoxAIRecommends);
            this.panelThreatIntelligence.Controls.Add(this.labelLookalikeDomain);
            this.panelThreatIntelligence.Controls.Add(this.pictureBoxLookalikeDomain);
            this.panelThreatIntelligence.Controls.Add(this.labelReplyHijack);
            this.panelThreatIntelligence.Controls.Add(this.pictureBoxReplyHijack);
            this.panelThreatIntelligence.Controls.Add(this.labelEavesdropping);
            this.panelThreatIntelligence.Controls.Add(this.pictureBoxEavesdropping);
            this.panelThreatIntelligence.Controls.Add(this.labelAIAutoLock);
            this.panelThreatIntelligence.Controls.Add(this.pictureBoxAIAutoLock);
            this.panelThreatIntelligence.Controls.Add(this.labelThreatIntelligence);
            resources.ApplyResources(this.panelThreatIntelligence, "panelThreatIntelligence");
            this.panelThreatIntelligence.Name = "panelThreatIntelligence";
            // 
            // labelRedactMaskData
            // 
            this.labelRedactMaskData.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelRedactMaskData, "labelRedactMaskData");
            this.labelRedactMaskData.Name = "labelRedactMaskData";
            // 
            // pictureBoxRedactMaskData
            // 
            this.pictureBoxRedactMaskData.Image = global::MinoZo.Properties.Resources.ThreatIntelligenceDisabled;
            resources.ApplyResources(this.pictureBoxRedactMaskData, "pictureBoxRedactMaskData");
            this.pictureBoxRedactMaskData.Name = "pictureBoxRedactMaskData";
            this.pictureBoxRedactMaskData.TabStop = false;
            // 
            // labelAIRecommends
            // 
            this.labelAIRecommends.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelAIRecommends, "labelAIRecommends");
            this.labelAIRecommends.Name = "labelAIRecommends";
            // 
            // pictureBoxAIRecommends
            // 
            this.pictureBoxAIRecommends.Image = global::MinoZo.Properties.Resources.ThreatIntelligenceDisabled;
            resources.ApplyResources(this.pictureBoxAIRecommends, "pictureBoxAIRecommends");
            this.pictureBoxAIRecommends.Name = "pictureBoxAIRecommends";
            this.pictureBoxAIRecommends.TabStop = false;
            // 
            // labelLookalikeDomain
            // 
            this.labelLookalikeDomain.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelLookalikeDomain, "labelLookalikeDomain");
            this.labelLookalikeDomain.Name = "labelLookalikeDomain";
            // 
            // pictureBoxLookalikeDomain
            // 
            this.pictureBoxLookalikeDomain.Image = global::MinoZo.Properties.Resources.ThreatIntelligenceEnabled;
            resources.ApplyResources(this.pictureBoxLookalikeDomain, "pictureBoxLookalikeDomain");
            this.pictureBoxLookalikeDomain.Name = "pictureBoxLookalikeDomain";
            this.pictureBoxLookalikeDomain.TabStop = false;
            // 
            // labelReplyHijack
            // 
            this.labelReplyHijack.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelReplyHijack, "labelReplyHijack");
            this.labelReplyHijack.Name = "labelReplyHijack";
            // 
            // pictureBoxReplyHijack
            // 
            this.pictureBoxReplyHijack.Image = global::MinoZo.Properties.Resources.ThreatIntelligencePartiallyEnabled;
            resources.ApplyResources(this.pictureBoxReplyHijack, "pictureBoxReplyHijack");
            this.pictureBoxReplyHijack.Name = "pictureBoxReplyHijack";
            this.pictureBoxReplyHijack.TabStop = false;
            // 
            // labelEavesdropping
            // 
            this.labelEavesdropping.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelEavesdropping, "labelEavesdropping");
            this.labelEavesdropping.Name = "labelEavesdropping";
            // 
            // pictureBoxEavesdropping
            // 
            this.pictureBoxEavesdropping.Image = global::MinoZo.Properties.Resources.ThreatIntelligenceEnabled;
            resources.ApplyResources(this.pictureBoxEavesdropping, "pictureBoxEavesdropping");
            this.pictureBoxEavesdropping.Name = "pictureBoxEavesdropping";
            this.pictureBoxEavesdropping.TabStop = false;
            // 
            // labelAIAutoLock
            // 
            this.labelAIAutoLock.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelAIAutoLock, "labelAIAutoLock");
            this.labelAIAutoLock.Name = "labelAIAutoLock";
            // 
            // pictureBoxAIAutoLock
            // 
            this.pictureBoxAIAutoLock.Image = global::MinoZo.Properties.Resources.ThreatIntelligencePartiallyEnabled;
            resources.ApplyResources(this.pictureBoxAIAutoLock, "pictureBoxAIAutoLock");
            this.pictureBoxAIAutoLock.Name = "pictureBoxAIAutoLock";
            this.pictureBoxAIAutoLock.TabStop = false;
            // 
            // labelThreatIntelligence
            // 
            resources.ApplyResources(this.labelThreatIntelligence, "labelThreatIntelligence");
            this.labelThreatIntelligence.ForeColor = System.Drawing.Color.Black;
            this.labelThreatIntelligence.Name = "labelThreatIntelligence";
            // 
            // buttonLanguage
            // 
            resources.ApplyResources(this.buttonLanguage, "buttonLanguage");
            this.buttonLanguage.ForeColor = System.Drawing.Color.Black;
            this.buttonLanguage.Name = "buttonLanguage";
            this.buttonLanguage.UseVisualStyleBackColor = true;
            // 
            // SendOptionsFull
            // 
            this.AcceptButton = this.buttonSend;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonCancel;
            this.ControlBox = false;
            this.Controls.Add(this.panelRegisterReply);
            this.Controls.Add(this.panelClientCode);
            this.Controls.Add(this.buttonLanguage);
            this.Controls.Add(this.panelThreatIntelligence);
            this.Controls.Add(this.buttonMore);
            this.Controls.Add(this.panelWebSites);
            this.Controls.Add(this.panelSignaturePad);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.panelTrackAndProve);
            this.Controls.Add(this.pictureBoxHelp);
            this.Controls.Add(this.pictureBoxOptions);
            this.Controls.Add(this.panelRDocs);
            this.Controls.Add(this.panelEContract);
            this.Controls.Add(this.panelEncrypt);
            this.Controls.Add(this.panelLargeMail);
            this.Controls.Add(this.groupBoxDivider);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSend);
            this.Controls.Add(this.panelSideNote);
            this.Controls.Add(this.panelHeaderBrands);
            this.Controls.Add(this.panelAttachments);
            this.Controls.Add(this.panelLanmeLio);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SendOptionsFull";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOptions)).EndInit();
            this.panelLargeMail.ResumeLayout(false);
            this.panelEncrypt.ResumeLayout(false);
            this.panelEncrypt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEncryptionEye)).EndInit();
            this.panelEContract.ResumeLayout(false);
            this.panelAttachments.ResumeLayout(false);
            this.panelLanmeLio.ResumeLayout(false);
            this.panelRDocs.ResumeLayout(false);
            this.panelSideNote.ResumeLayout(false);
            this.panelSideNote.PerformLayout();
            this.panelHeaderBrands.ResumeLayout(false);
            this.panelHeaderBrands.PerformLayout();
            this.panelWebSites.ResumeLayout(false);
            this.panelWebSites.PerformLayout();
            this.panelRegisterReply.ResumeLayout(false);
            this.panelRegisterReply.PerformLayout();
            this.panelClientCode.ResumeLayout(false);
            this.panelSignaturePad.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSignaturePad)).EndInit();
            this.panelTrackAndProve.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.panelThreatIntelligence.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRedactMaskData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAIRecommends)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLookalikeDomain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxReplyHijack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEavesdropping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAIAutoLock)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
