/*
 * A Windows Forms dialog that collects the sending choices for one outgoing mail item: registered
 * or unmarked, encryption, e-signing, PDF conversion and attachment handling, side notes,
 * large-file sharing and document control. The constructor stores facts about the message supplied
 * by the caller, such as recipient and attachment counts, attachment kinds, size and the mail
 * item, and decides whether the full-width layout applies. It then runs InitForm, which sets label
 * text, tooltips, the remaining-messages text, settings, the embedded attachment list, event
 * handlers and a one-shot timer, in that order. Most internal properties read checkbox or radio
 * state at the moment they are queried. A few, such as Password, SendOptionSelected and FullPage,
 * return fields instead.
 */
using Microsoft.Win32;
using Redemption;
using MinoZo.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.Web;
using System.Windows.Forms;
using static MinoZo.SendOptionsFull;
using Timer = System.Timers.Timer;

namespace MinoZo
{
	internal partial class SendOptionsFull : Form
	{
		/// <summary>
		/// System.Timers.Timer, not the Forms timer: without a SynchronizingObject its Elapsed
		/// event is raised on a thread-pool thread rather than the UI thread.
		/// </summary>
		private Timer _timer;
		private RDocsAttachments _rdocs;
		private bool _RDocsFileShare = false;
		private bool _showEncryptionPassword = false;
		private int _recipientsCount = 0;
		private bool _outOfMessages = false;
		private bool _outOfRDocsMessages = false;
		private bool _outOfRSignMessages = false;
		private Cursor _cursor;
		private bool _cc;
		private bool _bcc;
		private bool _word;
		private bool _excel;
		private bool _ppt;
		private int _attsCount;
		private bool _closeMessage;
		/// <summary>
		/// Starts empty, so Password returns an empty string until this field is assigned.
		/// </summary>
		private string _password = "";

		private IContainer components;
		private Button buttonSend;
		private Button buttonCancel;
		private GroupBox groupBoxDivider;
		private PictureBox pictureBoxHelp;
		private PictureBox pictureBoxOptions;
		private Panel panelLargeMail;
		private Label labelLargeMailFilesAdded;
		private CheckBox checkBoxLargeMail;
		private Panel panelEncrypt;
		private PictureBox pictureBoxEncryptionEye;
		private CheckBox checkBoxEncrypt;
		private RadioButton radioButtonEncryptCustom;
		private RadioButton radioButtonEncryptAutomatic;
		private CheckBox checkBoxEmailPassword;
		private TextBox textBoxPassword;
		private Panel panelEContract;
		private CheckBox checkBoxESignSequential;
		private RadioButton radioButtonESignTags;
		private CheckBox checkBoxEsign;
		private RadioButton radioButtonEmailSign;
		private RadioButton radioButtonHandSign;
		private Panel panelAttachments;
		private CheckBox checkBoxZipCompress;
		private CheckBox checkBoxMetadataClean;
		private CheckBox checkBoxPPT;
		private CheckBox checkBoxExcel;
		private CheckBox checkBoxWord;
		private Label labelConvertToPDF;
		private Label labelAttachments;
		private Panel panelLanmeLio;
		private Button buttonLearnMore;
		private Label labelLanmeLioFeatureList;
		private Label labelLanmeLio;
		private Panel panelRDocs;
		private RadioButton radioButtonLimitReaders;
		private RadioButton radioButtonTrackReaders;
		private RadioButton radioButtonTrackViews;
		private CheckBox checkBoxControlWithRDocs;
		private Panel panelSideNote;
		private CheckBox checkBoxDisappearingInk;
		private CheckBox checkBoxSideNote;
		private CheckBox checkBoxTo;
		private CheckBox checkBoxBCC;
		private CheckBox checkBoxCC;
		private TextBox textBoxSideNote;
		private TextBox textBoxDisappearingInk;
		private Panel panelHeaderBrands;
		private Label labelHeaderBrands;
		private ComboBox comboBoxHeaderBrands;
		private Label labelRDocsExpiration;
		private Panel panelWebSites;
		private Label labelMinoZoWebSites;
		private Panel panelRegisterReply;
		private TextBox textBoxRegisterReply1;
		private Label labelRegisterReply;
		private CheckBox checkBoxRegisterReply;
		private Panel panelClientCode;
		private ComboBox comboBoxClientCode;
		private Label labelClientCode;
		private Panel panelSignaturePad;
		private CheckBox checkBoxDigitalSeal;
		private Button buttonExpand;
		private Label labelDrawYourSignature;
		private Button buttonAddSignature;
		private Button buttonClearSignature;
		private Button buttonSaveSignature;
		private Label labelDigitalSeal;
		private PictureBox pictureBoxSignaturePad;
		private Panel panelTrackAndProve;
		private CheckBox checkBoxActiveTracker;
		private Label labelTrackAndProve;
		private Label labelMessagesRemaining;
		private RadioButton radioButtonUnmarked;
		private RadioButton radioButtonRegistered;
		private PictureBox pictureBoxLogo;
		private Label labelVersion;
		private Label labelHelpCenterWebsite;
		private Label labelAppsWebsite;
		private Label labelAccountWebsite;
		private Button buttonMore;
		private Panel panelThreatIntelligence;
		private Label labelThreatIntelligence;
		private Label labelRSignWebsite;
		private Label labelLanmeLioWebsite;
		private Label labelRDocsWebsite;
		private Label labelRedactMaskData;
		private PictureBox pictureBoxRedactMaskData;
		private Label labelAIRecommends;
		private PictureBox pictureBoxAIRecommends;
		private Label labelLookalikeDomain;
		private PictureBox pictureBoxLookalikeDomain;
		private Label labelReplyHijack;
		private PictureBox pictureBoxReplyHijack;
		private Label labelEavesdropping;
		private PictureBox pictureBoxEavesdropping;
		private Label labelAIAutoLock;
		private PictureBox pictureBoxAIAutoLock;
		private LinkLabel labelSendToRSign;
		private LinkLabel labelSendToRDocs;
		private Button buttonAddFiles;
		private Label labelUserDashboard;
		private Label labelRSignMessagesRemaining;
		private Label labelRDocsMessagesRemaining;
		private Button buttonLanguage;
		private TextBox textBoxNoInkOrSideNote;
		private Label labelEmailPassword;
		private Label labelESignSequential;

		internal bool RDocsControlEnabled
		{
			get { return checkBoxControlWithRDocs.Checked; }
		}

		/// <summary>
		/// The radio buttons are tested in order: track views, then track readers, then limit
		/// readers. If none is checked the getter falls back to TrackViewsControl, so the result is
		/// always one of these three enum values cast to int.
		/// </summary>
		internal int RDocsAttachmentControl
		{
			get
			{
				if (radioButtonTrackViews.Checked) return (int)RDocsControlTypes.TrackViewsControl;
				if (radioButtonTrackReaders.Checked) return (int)RDocsControlTypes.TrackReadersControl;
				if (radioButtonLimitReaders.Checked) return (int)RDocsControlTypes.LimitNumberOfReaders;
				return (int)RDocsControlTypes.TrackViewsControl;
			}
		}

		/// <summary>
		/// Returns the field declared further down, which starts at 30, not a control value.
		/// </summary>
		internal int RDocsContentProtectionDays
		{
			get { return _RDocsContentProtectionDays; }
		}

		internal bool SendUsingActiveTracker
		{
			get { return checkBoxActiveTracker.Checked; }
		}

		internal bool CloseMessage { get { return _closeMessage; } }

		/// <summary>
		/// Encryption is off unless checkBoxEncrypt is checked, and then the radio buttons are
		/// ignored entirely. With the box checked, only the automatic radio gives transmission
		/// encryption. The custom radio, or neither radio, gives message-level encryption.
		/// </summary>
		internal EncryptReceiveOptions EncryptReceiveOptions
		{
			get
			{
				if (checkBoxEncrypt.Checked)
				{
					if (radioButtonEncryptAutomatic.Checked) return MinoZo.EncryptReceiveOptions.Encrypt_Transmission;
					else return MinoZo.EncryptReceiveOptions.Encrypt_Message_Level;
				}
				else
				{
					return MinoZo.EncryptReceiveOptions.None;
				}
			}
		}

		/// <summary>
		/// ReferenceCodeRequired is checked on every read and overrides _fullPage. If that setting
		/// is on, the result is true even when _fullPage is false.
		/// </summary>
		internal bool FullPage
		{
			get
			{
				if (MinoZoSettingsProvider.ReferenceCodeRequired) return true;
				return _fullPage;
			}
		}

		internal bool SideNoteChecked { get { return checkBoxSideNote.Checked; } }

		internal bool DisappearingInkChecked { get { return checkBoxDisappearingInk.Checked; } }
		internal bool toChecked { get { return checkBoxTo.Checked; } }
		internal bool ccChecked { get { return checkBoxCC.Checked; } }
		internal bool bccChecked { get { return checkBoxBCC.Checked; } }

		/// <summary>
		/// Returns an empty string when the box is empty or still holds the prompt text
		/// Resources.SideNotePromptText, so the prompt is never sent as a note. Otherwise it
		/// returns the result of AliasSideNoteText, not the raw box text.
		/// </summary>
		internal string SideNoteText
		{
			get
			{
				string ret = "";
				if (!string.IsNullOrEmpty(textBoxSideNote.Text) && textBoxSideNote.Text != Resources.SideNotePromptText)
				{
					ret = AliasSideNoteText();
				}
				return ret;
			}
		}


		/// <summary>
		/// Works like SideNoteText: an empty box or the instruction text
		/// Resources.DisappearingInkInstructions gives an empty string, and anything else goes
		/// through AliasDisappearingInkText.
		/// </summary>
		internal string DisappearingInkText
		{
			get
			{
				string ret = "";
				if (!string.IsNullOrEmpty(textBoxDisappearingInk.Text) && textBoxDisappearingInk.Text != Resources.DisappearingInkInstructions)
				{
					ret = AliasDisappearingInkText();
				}
				return ret;
			}
		}

		/// <summary>
		/// Each signing-mode property requires checkBoxEsign, so a sub-option left checked is
		/// ignored while e-signing is off. For example, with checkBoxESignSequential checked and
		/// checkBoxEsign unchecked, this returns false.
		/// </summary>
		internal bool ESignSequential
		{
			get { return checkBoxEsign.Checked && checkBoxESignSequential.Checked; }
		}

		internal bool ESignTags
		{
			get { return checkBoxEsign.Checked && radioButtonESignTags.Checked; }
		}

		internal bool ESign
		{
			get { return checkBoxEsign.Checked; }
		}

		internal bool HandSign
		{
			get { return checkBoxEsign.Checked && radioButtonHandSign.Checked; }
		}

		internal bool EmailSign
		{
			get { return checkBoxEsign.Checked && radioButtonEmailSign.Checked; }
		}

		/// <summary>
		/// Reads the checkbox on its own, without checking whether encryption is enabled.
		/// </summary>
		internal bool EmailPassword { get { return checkBoxEmailPassword.Checked; } }

		internal bool SystemGeneratedPassword { get { return _useSystemGeneratedPassword; } }

		internal SendingOptions SendOptionSelected { get { return _sendingOptions; } }
		internal string Password { get { return _password; } }
		/// <summary>
		/// Default content-protection period of 30, returned unchanged by
		/// RDocsContentProtectionDays.
		/// </summary>
		private int _RDocsContentProtectionDays = 30;
		private bool _RDocsByDays = true;

		internal bool ConvertWordToPDF { get { return checkBoxWord.Checked; } }
		internal bool ConvertExcelToPDF { get { return checkBoxExcel.Checked; } }
		internal bool ConvertPPTToPDF { get { return checkBoxPPT.Checked; } }
		internal bool CleanOfficeMetadata { get { return checkBoxMetadataClean.Checked; } }
		internal bool ZipAttachments { get { return checkBoxZipCompress.Checked; } }
		internal bool DigitalSeal { get { return checkBoxDigitalSeal.Checked; } }
		internal bool RegisterReply { get { return checkBoxRegisterReply.Checked; } }
		/// <summary>
		/// Returns whatever text the combo box holds, typed or selected, which may be an empty
		/// string.
		/// </summary>
		internal string ClientReferenceCode { get { return comboBoxClientCode.Text; } }
		internal bool UseSignaturePadFile { get { return _addSignaturePad; } }

		internal bool LargeMail { get { return checkBoxLargeMail.Checked; } }
		internal List<string> LargeMailFiles { get { return _largeMailFiles; } }
		internal bool Encryption { get { return checkBoxEncrypt.Checked; } }



		/// <summary>
		/// The sending mode starts as Registered and is returned by SendOptionSelected.
		/// </summary>
		private SendingOptions _sendingOptions = SendingOptions.Registered;


		private bool _to = true;
		/// <summary>
		/// True from construction until InitForm has returned, marking the setup phase.
		/// </summary>
		private bool _startup = true;
		private ToolTip _toolTip;
		/// <summary>
		/// Both widths are captured in the constructor from the designer width, before InitForm
		/// runs.
		/// </summary>
		private int _fullFormSize;
		private int _halfFormSize;

		private bool _fullPage = true;
		private int _key;
		/// <summary>
		/// These lists start empty. The constructor replaces _largeMailAttachents with the caller's
		/// list reference.
		/// </summary>
		private List<string> _largeMailFiles = new List<string>();
		private List<string> _largeMailAttachents = new List<string>();
		private List<string> _embeddedAttachments = new List<string>();

		// Signature Canvas implmentation:
		private int _signaturePadLastX;
		/// <summary>
		/// Pointer position and state for drawing on pictureBoxSignaturePad into
		/// _signaturePadImage.
		/// </summary>
		private int _signaturePadLastY;
		private Bitmap _signaturePadImage;
		private bool _signaturePadMouseDown = false;
		private bool _signatureStarted = false;

		/// <summary>
		/// Returned by UseSignaturePadFile and starts false.
		/// </summary>
		private bool _addSignaturePad = false;
		private bool _useSystemGeneratedPassword = false;
		private int _mailSize = 0;
		private Redemption.RDOMail _originalMail = null;
		private string[] _clientReferenceCodeList;

		/// <summary>
		/// Every argument is stored in a field before InitForm runs, so the initialisation steps
		/// can use the recipient, attachment and size data. attsList is kept by reference, not
		/// copied, so later changes to the caller's list show up in _largeMailAttachents.
		/// </summary>
		internal SendOptionsFull(int recipientsCount, bool to, bool cc, bool bcc, bool word, bool excel, bool ppt, int attCount, int key, int mailSize, List<string> attsList, Redemption.RDOMail originalMail)
		{
			InitializeComponent();

			AutoScaleDimensions = new SizeF(6F, 13F);

			_originalMail = originalMail;

			_recipientsCount = recipientsCount;
			_startup = true;
			_to = to;
			_cc = cc;
			_bcc = bcc;
			_excel = excel;
			_ppt = ppt;
			_word = word;
			_attsCount = attCount;
			_mailSize = mailSize;
			_key = key;
			// The system-generated-password flag starts from the configured default, and
			// SystemGeneratedPassword returns this field.
			_useSystemGeneratedPassword = MinoZoSettingsProvider.SystemGeneratedPasswordDefault;
			_largeMailAttachents = attsList;

			// _halfFormSize is half the designer width plus 15, using integer division. For
			// example, a width of 801 gives 400 + 15 = 415.
			_fullFormSize = this.Width;
			_halfFormSize = (_fullFormSize / 2) + 15;

			// A required reference code forces the full layout. Otherwise the layout follows the
			// expanded-options setting.
			if (MinoZoSettingsProvider.ReferenceCodeRequired)
			{
				_fullPage = true;
			}
			else
			{
				_fullPage = MinoZoSettingsProvider.SendOptionsExpanded;
			}

			// _startup stays true while InitForm runs and is cleared only after it returns, so code
			// running during setup can tell it apart from user changes.
			InitForm();
			// The form's current cursor is saved once setup is complete.
			_cursor = Cursor;
			_startup = false;
		}

		/// <summary>
		/// The steps run in a fixed order inside one try block. If a step throws, the exception is
		/// logged and swallowed, so the remaining steps are skipped while the form is still
		/// constructed. For example, an exception in InitSettings means ListEmbeddedAttachments,
		/// InitEventHandlers and InitTimer never run.
		/// </summary>
		private void InitForm()
		{
			try
			{
				InitLabels();
				InitToolTips();
				SetMessagesRemainingMessage();
				InitSettings();
				ListEmbeddedAttachments();
				InitEventHandlers();
				// Focus goes to the client-code combo box only when a reference code is required.
				if (MinoZoSettingsProvider.ReferenceCodeRequired) comboBoxClientCode.Focus();
				InitTimer();
			}
			catch (Exception exc)
			{
				Logger.LogException(exc, exc.Message);
			}
		}

		/// <summary>
		/// The timer is created only if none exists yet. AutoReset is false, so Elapsed fires once,
		/// about 1000 ms after Start. Start sets Enabled back to true after the line that sets it
		/// false.
		/// </summary>
		private void InitTimer()
		{
			if (_timer == null)
			{
				_timer = new Timer();
			}
			_timer.Enabled = false;
			_timer.AutoReset = false;
			_timer.Interval = 1000;        // 1 second
			_timer.Elapsed += _timer_Elapsed;
			_timer.Start();
		}

		/// <summary>
		/// Assigns localized text from Resources to the form title and to every captioned control.
		/// The button text comes from SetMoreButtonText.
		/// </summary>
		private void InitLabels()
		{
			Text = Resources.MinoZoOneForOutlook;
			labelThreatIntelligence.Text = Resources.ThreatIntelligence;
			labelAIAutoLock.Text = Resources.AIAutoLock;
			labelLookalikeDomain.Text = Resources.LookalikeDomain;
			labelEavesdropping.Text = Resources.Eavesdropping;
			labelAIRecommends.Text = Resources.ThreatIntelligenceAIRecommends;
			labelReplyHijack.Text = Resources.ReplyHijack;
			labelRedactMaskData.Text = Resources.RedactMaskData;

			labelMinoZoWebSites.Text = Resources.Websites;
			labelLanmeLioWebsite.Text = Resources.MinoZo;
			labelRSignWebsite.Text = Resources.RSign;
			labelRDocsWebsite.Text = Resources.RDocsNoTM;
			labelHelpCenterWebsite.Text = Resources.HelpCenter;
			labelAppsWebsite.Text = Resources.Apps;
			labelAccountWebsite.Text = Resources.Account;
			labelUserDashboard.Text = Resources.UserDashboard;

			checkBoxActiveTracker.Text = Resources.ActiveTracker;
			buttonCancel.Text = Resources.Cancel;
			buttonSend.Text = Resources.Send;

			SetMoreButtonText();

			labelTrackAndProve.Text = Resources.TrackAndProveOptions;

			// The brand label is set only when the brand pull-down is enabled. It uses the
			// configured label unless that is null or empty, and then the resource default.
			if (MinoZoSettingsProvider.BrandPulldownEnabled)
			{
				labelHeaderBrands.Text = string.IsNullOrEmpty(MinoZoSettingsProvider.BrandPulldownLabel) ? Resources.BrandDropDownLabelText : MinoZoSettingsProvider.BrandPulldownLabel;
			}
			checkBoxSideNote.Text = Resources.SideNoteLabel;
			checkBoxDisappearingInk.Text = Resources.DisappearingInk;
			labelAttachments.Text = Resources.Attachments;
			labelClientCode.Text = Resources.ClientReferenceCode;
			labelConvertToPDF.Text = Resources.ConvertToPDF;
			labelDigitalSeal.Text = Resources.SenderSignatureAuthentication;
			labelRegisterReply.Text = Resources.RegisterReply;

			radioButtonRegistered.Text = Resources.SendOptionsRegisteredRadioLabel;
			radioButtonUnmarked.Text = Resources.SendOptionsUnmarkedRadioLabel;
			checkBoxEsign.Text = Resources.SendOptionsEsignRadioLabel;
			checkBoxEncrypt.Text = Resources.EncryptPrimaryExperience;
			radioButtonEncryptAutomatic.Text = Resources.TransmissionEncryption;
			radioButtonEncryptCustom.Text = Resources.MessageLevelEncryption;
			textBoxPassword.Text = Resources.RandomPasswordEdit;
			labelEmailPassword.Text = Resources.EmailCustomPassword;
			radioButtonHandSign.Text = Resources.EPaper;
			radioButtonESignTags.Text = Resources.SmartTags;
			radioButtonEmailSign.Text = Resources.OneClick;
			labelESignSequential.Text = Resources.SignSequentially;
			checkBoxBCC.Text = Resources.Bcc;
			checkBoxCC.Text = Resources.Cc;
			checkBoxTo.Text = Resources.To;
			checkBoxDigitalSeal.Text = Resources.SignWithDigitalSeal;
			checkBoxExcel.Text = Resources.Excel;
			checkBoxPPT.Text = Resources.PowerPoint;
			checkBoxWord.Text = Resources.Word;
			checkBoxMetadataClean.Text = Resources.CleanHiddenMetadata;

			// The register-reply checkbox has no caption of its own. Its meaning is shown in
			// textBoxRegisterReply1 next to it.
			checkBoxRegisterReply.Text = "";
			textBoxRegisterReply1.Text = Resources.ReplyWillBeRegistered;

			checkBoxZipCompress.Text = Resources.ZipCompressAttachments;
			labelDrawYourSignature.Text = Resources.IncludeHandWrittenSignature;
			buttonAddSignature.Text = Resources.Add;
			buttonClearSignature.Text = Resources.Clear;
			buttonSaveSignature.Text = Resources.Save;
			buttonExpand.Text = Resources.Expand;
			buttonLearnMore.Text = Resources.LearnMore;

			labelLanmeLio.Text = Resources.LanmeLioDidYouKnow;

			// The three feature strings are joined with Environment.NewLine, and a newline also
			// follows the last one.
			labelLanmeLioFeatureList.Text = Resources.LanmeLioFeatures1 + Environment.NewLine + Resources.LanmeLioFeatures2 + Environment.NewLine + Resources.LanmeLioFeatures3 + Environment.NewLine;

			checkBoxControlWithRDocs.Text = Resources.ControlAttachmentsWithRDocs;
			radioButtonTrackViews.Text = Resources.TrackViews;
			radioButtonTrackReaders.Text = Resources.TrackReaders;
			radioButtonLimitReaders.Text = Resources.LimitReaders;
			labelRDocsExpiration.Text = Resources.SetExpiration;

			labelSendToRDocs.Text = Resources.SendToRDocs;
			checkBoxLargeMail.Text = Resources.FileShareUpTo;
			buttonAddFiles.Text = Resources.AddFiles;
			labelSendToRSign.Text = Resources.SendToRSign;

		}

		/// <summary>
		/// Builds a single ToolTip for the form. The delays are in milliseconds: a tip appears
		/// after 1 s, stays 5 s, and takes 0.5 s to reappear when moving between controls.
		/// ShowAlways lets tips show even when the form is not active.
		/// </summary>
		private void InitToolTips()
		{
			_toolTip = new ToolTip();
			_toolTip.AutoPopDelay = 5000;
			_toolTip.InitialDelay = 1000;
			_toolTip.ReshowDelay = 500;
			_toolTip.ForeColor = Color.Black;
			_toolTip.BackColor = Color.White;
			_toolTip.ShowAlways = true;
			_toolTip.SetToolTip(pictureBoxLogo, Resources.MinoZoONETooltip);
			_toolTip.SetToolTip(pictureBoxHelp, Resources.HelpToooltip);
			_toolTip.SetToolTip(labelAccountWebsite, Resources.AccountLoginTooltip);
			_toolTip.SetToolTip(labelAppsWebsite, Resources.MinoZoAppsTooltip);
			_toolTip.SetToolTip(buttonLanguage, Resources.SelectLanguageTooltip);
			// Each threat-intelligence item sets the same text on its icon and its label, so
			// hovering either one shows the tip.
			_toolTip.SetToolTip(pictureBoxAIAutoLock, Resources.AIAutoLockTooltip);
			_toolTip.SetToolTip(labelAIAutoLock, Resources.AIAutoLockTooltip);
			_toolTip.SetToolTip(pictureBoxEavesdropping, Resources.EavesdroppingTooltip);
			_toolTip.SetToolTip(labelEavesdropping, Resources.EavesdroppingTooltip);
			_toolTip.SetToolTip(pictureBoxReplyHijack, Resources.ReplyHijackTooltip);
			_toolTip.SetToolTip(labelReplyHijack, Resources.ReplyHijackTooltip);
			_toolTip.SetToolTip(pictureBoxLookalikeDomain, Resources.LookalikeDomainTooltip);
			_toolTip.SetToolTip(labelLookalikeDomain, Resources.LookalikeDomainTooltip);
			_toolTip.SetToolTip(pictureBoxAIRecommends, Resources.AIRecommendsTooltip);
			_toolTip.SetToolTip(labelAIRecommends, Resources.AIRecommendsTooltip);
			_toolTip.SetToolTip(pictureBoxRedactMaskData, Resources.RedactMaskDataTooltip);
			_toolTip.SetToolTip(labelRedactMaskData, Resources.RedactMaskDataTooltip);
			_toolTip.SetToolTip(checkBoxActiveTracker, Resources.ActiveTrackerTooltip);
			_toolTip.SetToolTip(pictureBoxOptions, Resources.LanmeLioOptionsTooltip);
			_toolTip.SetToolTip(buttonMore, Resources.SendingOptionsMoreTooltip);
			_toolTip.SetToolTip(radioButtonRegistered, Resources.SendRegisteredToolTip);
			_toolTip.SetToolTip(radioButtonUnmarked, Resources.SendUnmarkedTooltip);
			_toolTip.SetToolTip(checkBoxEncrypt, Resources.SendEncryptedToolTip);
			_toolTip.SetToolTip(radioButtonEncryptAutomatic, Resources.AutomaticEncryptedTooltip);
			_toolTip.SetToolTip(radioButtonEncryptCustom, Resources.CustomEncryptedTooltip);
			_toolTip.SetToolTip(textBoxPassword, Resources.SendOptionsPasswordTooltip);
			_toolTip.SetToolTip(checkBoxEsign, Resources.ESignTooltip);
			_toolTip.SetToolTip(radioButtonHandSign, Resources.SendESignEPaperTooltip);
			_toolTip.SetToolTip(radioButtonEmailSign, Resources.SendESignOneClickTooltip);
			_toolTip.SetToolTip(radioButtonESignTags, Resources.SendESignTagsTooltip);
			_toolTip.SetToolTip(checkBoxESignSequential, Resources.SendESignSequentialTooltip);
			_toolTip.SetToolTip(checkBoxLargeMail, Resources.LargeMailToolTip);
			// The document-control checkbox, the send-to link and the expiration label all share
			// Resources.RDocsTooltip.
			_toolTip.SetToolTip(checkBoxControlWithRDocs, Resources.RDocsTooltip);
			_toolTip.SetToolTip(labelSendToRDocs, Resources.RDocsTooltip);
			_toolTip.SetToolTip(labelRDocsExpiration, Resources.RDocsTooltip);
			_toolTip.SetToolTip(checkBoxSideNote, Resources.SideNoteTooltip);
			_toolTip.SetToolTip(checkBoxDisappearingInk, Resources.DisappearingInkTooltip);

		}
	}
}
