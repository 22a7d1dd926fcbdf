using Circle.Suggest.Views;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using MinoZo.SafeSendersLibrary;

namespace MinoZo
{
    internal partial class GlobalOptionsForm : Form
    {
        /// <summary>
        /// Starts false, so the form opens with this flag off until code elsewhere changes it.
        /// </summary>
        private bool _showEncryptionPassword = false;
        /// <summary>
        /// Starts at 30 unless something overwrites it. No unit or range is enforced where the
        /// field is declared.
        /// </summary>
        private int _dataShieldRefresh = 30;
        /// <summary>
        /// These four Recommends flags all start true. Each pairs with a matching *Changed flag
        /// declared further down.
        /// </summary>
        private bool _recommendsTrackEnabled = true;
        private bool _recommendsEncryptEnabled = true;
        private bool _recommendsESignEnabled = true;
        private bool _recommendsSideNoteEnabled = true;
        /// <summary>
        /// Starts as an empty string, not null, so string operations on it will not throw before a
        /// location is set. _safeSendersFileLocationChanged is the separate flag for a change to
        /// this location.
        /// </summary>
        private string _safeSendersFileLocation = "";

        private Dictionary<string, string> _languagesList;
        private string[] _optionsPanels;
        private bool _duringSend;
        private OpenFileDialog _dialog;
        private FolderBrowserDialog _folderDialog;
        private bool _currentNoBannersEnabled;
        private bool _largeMailLoginSuccessful;

        /// <summary>
        /// These fields hold state for pictureBoxSignaturePad: a last X/Y point, a bitmap, a
        /// mouse-down flag and a started flag. All are unset until code elsewhere assigns them.
        /// </summary>
        private int _signaturePadLastX;
        private int _signaturePadLastY;
        private Bitmap _signaturePadImage;
        private bool _signaturePadMouseDown;
        private bool _signatureStarted;

        /// <summary>
        /// Two separate flags, one for the large mail name and one for the password, so each can be
        /// tracked on its own.
        /// </summary>
        private bool _largeMailNameBlank;
        private bool _largeMailPasswordBlank;

        private ToolTip _toolTip;

        /// <summary>
        /// The rules list and its _rightRecipientRulesModified flag are separate fields. Replacing
        /// the list does not by itself mark it modified.
        /// </summary>
        private List<RightRecipientRule> _rightRecipientRules;
        private bool _rightRecipientRulesModified;

        /// <summary>
        /// Pairs with _mailRulesModified in the same way that the recipient rules pair with their
        /// own flag.
        /// </summary>
        private List<SendByLanmeLioRule> _sendByLanmeLioRules;
        private bool _mailRulesModified;

        /// <summary>
        /// One changed flag per Recommends option, matching _recommendsTrackEnabled through
        /// _recommendsSideNoteEnabled above. Keep the two sets in step when adding or removing an
        /// option.
        /// </summary>
        private bool _recommendsTrackChanged;
        private bool _recommendsEncryptChanged;
        private bool _recommendsESignChanged;
        private bool _recommendsSideNoteChanged;

        /// <summary>
        /// Membership edits (_safeSendersListModified) and a file location change
        /// (_safeSendersFileLocationChanged) are tracked as two independent flags.
        /// </summary>
        private bool _safeSendersListModified;
        private bool _safeSendersFileLocationChanged;
        private List<SafeSenderRule> _safeSendersRules;

        /// <summary>
        /// One flag per advanced send mode, matching radioButtonAdvancedMarked, Unmarked, Encrypt,
        /// ESign and ActiveTrackerUnmarked.
        /// </summary>
        private bool _advancedSendMarked;
        private bool _advancedSendUnmarked;
        private bool _advancedSendEncrypt;
        private bool _advancedSendESign;
        private bool _advancedSendUnmarkedActiveTracker;

        private bool _esignLinkSet;

        private bool _fromAdvancedInbox;

        private IContainer components;
        private Panel panelTreeNodes;
        private TreeView treeViewOptions;
        private Panel panelTrackAndProve;
        private CheckBox checkBoxUnmarkedDefault;
        private CheckBox checkBoxNoBanners;
        private Label labelUnmarkedOptions;
        private CheckBox checkBoxUseReceiptsFolder;
        private CheckBox checkBoxAcknowledgement;
        private Label labelProofRecords;
        private Button buttonOK;
        private Button buttonCancel;
        private Panel panelAttachments;
        private Label labelConvertToPDF;
        private CheckBox checkBoxZipDefault;
        private CheckBox checkBoxEnableZip;
        private Label labelFileCompression;
        private CheckBox checkBoxCleanMetadataDefault;
        private CheckBox checkBoxEnableCleanMetadata;
        private Label labelMetadataCleaning;
        private CheckBox checkBoxConvertPDFDefault;
        private CheckBox checkBoxConvertOfficeAttachments;
        private Panel panelEncryption;
        private Label labelEncryptedEmailService;
        private CheckBox checkBoxEncryptionDefault;
        private CheckBox checkBoxStandardEncryption;
        private Panel panelESignatures;
        private CheckBox checkBoxXpress;
        private CheckBox checkBoxStandard;
        private CheckBox checkBoxEnableESignOff;
        private Label labelESignOffService;
        private Panel panelLanguage;
        private Panel panelClientCode;
        private ComboBox comboBoxLanguageSelection;
        private Label labelLanguageSelection;
        private CheckBox checkBoxESignDefault;
        private Label labelClientCode;
        private Panel panelLanmeLioAccount;
        private Label labelReferenceOnly;
        private Label labelMinoZoAccount;
        private Label labelDistributorCode;
        private Label labelUserAccount;
        private Label labelDigitalSealAddress;
        private TextBox textBoxDistributorCode;
        private TextBox textBoxUserAccount;
        private TextBox textBoxAuthenticatedAddress;
        private Panel panelDigitalSealService;
        private CheckBox checkBoxEnableDigitalSealService;
        private Label labelDigitalSealService;
        private CheckBox checkBoxDigitalSealDefault;
        private CheckBox checkBoxClientCodeEnable;
        private GroupBox groupBoxClientCodes;
        private GroupBox groupBoxClientCodeFile;
        private TextBox textBoxClientCodeFileName;
        private Button buttonBrowseForClientCodes;
        private Button buttonRemoveClientCode;
        private Button buttonAddClientCode;
        private ListBox listBoxClientCodes;
        private TextBox textBoxAddClientCode;
        private CheckBox checkBoxClientCodeRequired;
        private Label labelClientCodeExplanation;
        private Panel panelRegisterReply;
        private CheckBox checkBoxRegisterReplyDefault;
        private CheckBox checkBoxEnableRegisterReply;
        private Label labelRegisterRecipientsReply;
        private CheckBox checkBoxClientCodeSubjectLine;
        private Panel panelSignaturePad;
        private Button buttonSignatureClear;
        private Button buttonSignatureDelete;
        private Button buttonSignatureSave;
        private CheckBox checkBoxSignRegisteredEmails;
        private CheckBox checkBoxEnableSignaturePadOption;
        private Label labelDrawSignature;
        private Label labelSignaturePad;
        private PictureBox pictureBoxSignaturePad;
        private TextBox textBoxSigningName;
        private Label labelSigningName;
        private Button buttonExpandSignature;
        private CheckBox checkBoxEsignEncryptDefault;
        private RadioButton radioButtonSavedSignature;
        private RadioButton radioButtonDrawSignature;
        private Button buttonBrowseForSignature;
        private TextBox textBoxSignatureFile;
        private Label labelSignatureFile;
        private Panel panelSideNote;
        private Label labelLargeMailSize;
        private Button buttonLearnMore;
        private Label labelMB;
        private NumericUpDown numericUpDownLargeMailSize;
        private CheckBox checkBoxLargeMailSize;
        private Label labelAutomaticActivation;
        private CheckBox checkBoxLargeMailPreselect;
        private CheckBox checkBoxEnableLargeMail;
        private Label labelLargeMail;
        private CheckBox checkBoxAdvancedEsignLink;
        private CheckBox checkBoxUseContractsFolder;
        private TextBox textBoxDisplayName;
        private Label labelDisplayName;
        private Button buttonLogoutLargeMail;
        private CheckBox checkBoxLargeMailLoggedIn;
        private Button buttonLargeMailRegister;
        private Button buttonLoginLargeMail;
        private TextBox textBoxLargeMailPassword;
        private TextBox textBoxLargeMailEmailAddress;
        private Label labelLargeMailPwd;
        private Label labelLargeMailEmailAddress;
        private Label labelServiceLogin;
        private LinkLabel linkLabelResendActivationLink;
        private Button buttonUpdateLanmeLioDisplayName;
        private Button buttonLanmeLioUpdatePassword;
        private Button buttonLanmeLioEmailAddress;
        private Label labelServiceLanguage;
        private Button buttonSupportRequest;
        private Button buttonRestoreDefaults;
        private Label labelVersion;
        private Button buttonHelp;
        private GroupBox groupBox1;
        private Panel panelLargeMail;
        private Panel panelSafeSender;
        private Panel panelAdvanced;
        private Panel panelLanmeLioRecommends;
        private CheckBox checkBoxSideNoteEnabled;
        private Label labelSideNote;
        private CheckBox checkBoxPhishingAlerts;
        private Label labelTrackAndProve;
        private Label labelLanmeLioRecommends;
        private Label labelAdvanced;
        private Label labelSafeSender;
        private Label labelAttachmentOptions;
        private Label labelLanguage;
        private Label labelUIDefaultSettings;
        private RadioButton radioButtonEmailSign;
        private RadioButton radioButtonHandSign;
        private Label labelESignMethod;
        private Label labelLanmeLioESignDefaultSettings;
        private CheckBox checkBoxSequentialSign;
        private Label labelSafeSenderUIDefaultSettings;
        private CheckBox checkBoxShowSafeSenderButton;
        private Button buttonBrowseSafeSenderFile;
        private TextBox textBoxSafeSenderFileLocation;
        private Label labelSafeSenderFileLocation;
        private ListBox listBoxSafeSenders;
        private Button buttonRemoveSafeSender;
        private Button buttonAddSafeSender;
        private TextBox textBoxAddSafeSender;
        private Label labelSafeSenders;
        private Label labelEncryptUIDefaults;
        private CheckBox checkBoxEmailCustomPassword;
        private TextBox textBoxEncryptionCustomPassword;
        private RadioButton radioButtonCustomEncryption;
        private RadioButton radioButtonAutomaticEncryption;
        private CheckBox checkBoxAdvancedProcessSimpleMAPI;
        private CheckBox checkBoxAdvancedProcessSentItems;
        private CheckBox checkBoxAdvancedProcessInbox;
        private CheckBox checkBoxAdvancedLocalEncryption;
        private Label labelAdvancedAppProcessing;
        private Button buttonAdvancedClear;
        private RadioButton radioButtonAdvancedESign;
        private RadioButton radioButtonAdvancedEncrypt;
        private RadioButton radioButtonAdvancedUnmarked;
        private RadioButton radioButtonAdvancedMarked;
        private Label labelAdvancedDescription;
        private Button buttonRemoveLanmeLioDomain;
        private Label labelLanmeLioDomainExample;
        private Button buttonAddLanmeLioDomain;
        private TextBox textBoxAddLanmeLioDomain;
        private ComboBox comboBoxRecommendsDomain;
        private Label labelAlwaysSendLanmeLio;
        private CheckBox checkBoxLanmeLioRecommendsESign;
        private CheckBox checkBoxEnableRecommendsEncrypt;
        private CheckBox checkBoxEnableRecommendsTrack;
        private Label labelEnableLanmeLioRecommends;
        private CheckBox checkBoxSideNote;
        private ListView listViewLanmeLioDomain;
        private Button buttonSynch;
        private RadioButton radioButtonTagSign;
        private CheckBox checkBoxTags;
        /// <summary>
        /// These are designer-created dialogs. They are distinct from the _dialog and _folderDialog
        /// fields declared above.
        /// </summary>
        private OpenFileDialog openFileDialog1;
        private FolderBrowserDialog folderBrowserDialog1;
        private ComboBox comboBoxInkViewTime;
        private ComboBox comboBoxInkNumberViews;
        private ComboBox comboBoxInkEnable;
        private Label labelViewingLinkText;
        private Label labelViewLength;
        private Label labelNumberViews;
        private Label labelDisappearingInk2;
        private Label labelDisappearingInk;
        private TextBox textBoxInkLinkText;
        private Label labelEncryptInk;
        private ComboBox comboBoxEncryptInk;
        private Panel panelRightRecipient;
        private Button buttonViewVerifiedRecips;
        private Button buttonClearVerifiedRecips;
        private ComboBox comboBoxDataShieldListRefresh;
        private Label labelVerifiedRecipListRefresh;
        private CheckBox checkBoxEnableLookalikeDomain;
        private Label labelDataShield;
        private Label labelRightRecipientEnabledFor;
        private CheckBox checkBoxFileShare;
        private CheckBox checkBoxESign;
        private CheckBox checkBoxRegisteredUnmarked;
        private CheckBox checkBoxRegisteredMarked;
        private CheckBox checkBoxEncrypted;
        private Button buttonApply;
        private PictureBox pictureBoxEncryptionEye;
        private CheckBox checkBoxSavePassword;
        private CheckBox checkBoxStoreSideNote;
        private Label labelResetSnooze;
        private Button buttonResetSideNoteSnooze;
        private Button buttonResetESignSnooze;
        private Button buttonResetEncryptSnooze;
        private Button buttonResetTrackSnooze;
        private ListView listViewRRSafeSenders;
        private Button buttonRemoveRRSafeSender;
        private Label labelRRSafeExamples;
        private Button buttonAddRRSafeSender;
        private TextBox textBoxRRSafeSender;
        private Label labelRRSafeAddress;
        private CheckBox checkBoxLeaveReceiptNDR;
        private Panel panelActiveTracker;
        private ComboBox comboBoxSecurityThrottle;
        private Label labelSecurityThrottle;
        private CheckBox checkBoxRed;
        private CheckBox checkBoxYellow;
        private CheckBox checkBoxGreen;
        private Label labelAlertsToInclude;
        private ComboBox comboBoxNotificationOption;
        private Label labelNotificationOption;
        private CheckBox checkBoxPreselectActiveTracker;
        private CheckBox checkBoxEnableActiveTracker;
        private Label labelUserInterfaceDefaultSettings;
        private Label labelActiveTrackerCaption;
        private Panel panelRDocs;
        private Button buttonLogIntoRDocs;
        private RadioButton radioButtonLimitReaders;
        private RadioButton radioButtonTrackReaders;
        private RadioButton radioButtonTrackViews;
        private Label labelAccessControlDefault;
        private Label labelRDocsAttachment;
        private CheckBox checkBoxRiskLevelRed;
        private CheckBox checkBoxRiskLevelYellow;
        private CheckBox checkBoxRiskLevelGreen;
        private CheckBox checkBoxUseActivitiesFolder;
        private Panel panel1;
        private RadioButton radioButtonExpirationByDays;
        private RadioButton radioButtonExpirationByDate;
        private ComboBox comboBoxDays;
        private Label labelDefaultRDocsDays;
        private GroupBox groupBox2;
        private Label labelDefaultRDocsExpirationOption;
        private Label labelLanmeLioRecommendsDefault;
        private ComboBox comboBoxLanmeLioRecommendsDefault;
        private RadioButton radioButtonAdvancedActiveTrackerUnmarked;
        private Label labelSelectAppLanguage;
        private CheckBox checkBoxDisplaySendRegisteredButton;
        private Button buttonManageFiles;
        private PictureBox buttonPlayTutorial;
        private Label labelSeconds;
        private NumericUpDown numericUpDownLookalikeTimeout;
        private Label labelLookalikeTimeout;
        private Button buttonChangeServiceLanguage;
        private Label labelChangeServiceLanguage;
        private Label labelSelectServiceLanguage;
        private CheckBox checkBoxSendRDocsByFileShareDefault;
        private GroupBox groupBox3;
        private Label labelSendByFileShare;

        /// <summary>
        /// Runs once per form instance. duringSend is whatever the caller passes; the constructor
        /// stores it without checking it.
        /// </summary>
        internal GlobalOptionsForm(bool duringSend)
        {
            InitializeComponent();
            // Set after InitializeComponent, so this 6x13 base replaces any AutoScaleDimensions
            // value the designer code assigned. Moving it above InitializeComponent would let the
            // designer value win.
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);

            // Assigned before the Init calls, so any of them that reads _duringSend sees the
            // caller's value rather than the default false.
            _duringSend = duringSend;
            InitLabels();
            InitToolTips();
            // InitSettings runs before InitEventHandlers. Any control values it sets therefore
            // raise no handler attached in InitEventHandlers, since those handlers are not wired
            // yet.
            InitSettings();
            // Kept last so the handlers it attaches see a form whose labels, tooltips and settings
            // are already in place.
            InitEventHandlers();
        }
    }
}
