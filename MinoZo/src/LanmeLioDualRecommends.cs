/*
 * Shows a modal dialog where the user chooses how to send: the regular way, with a recommended
 * option, with both, or with a different feature. The user can also switch that recommendation off
 * for a while or for good. The constructor takes a primary and a secondary option type and checks
 * settings to decide whether switching off is offered. It then fills texts, default choices and
 * handlers, in that order. The OK handler turns the checkbox and chosen duration into enabled
 * flags and re-enable times in MinoZoSettingsProvider for the primary type and saves them. The
 * caller reads the user's choice through the read-only properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MinoZo
{
    internal partial class LanmeLioDualRecommends : Form
    {
        /// <summary>
        /// Drives only the extra label and the text of the both option; Unmarked hides that label.
        /// </summary>
        private SendingOptions _secondaryRecommendsType = SendingOptions.Unmarked;
        /// <summary>
        /// Selects the captions and which settings the OK handler writes, and is returned unchanged
        /// by RecommendationType.
        /// </summary>
        private SendingOptions _recommendsType = SendingOptions.Registered;
        /// <summary>
        /// Whether the switch-off checkbox and duration list are offered; it starts true, and only
        /// the constructor's switch can set it false.
        /// </summary>
        private bool _snoozeAllowed = true;

        internal LanmeLioDualRecommends(SendingOptions RecommendType, SendingOptions SecondaryRecommendType)
        {
            InitializeComponent();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);

            this._recommendsType = RecommendType;
            this._secondaryRecommendsType = SecondaryRecommendType;

            // For each family of types, a settings flag decides whether switching off is allowed:
            // a false flag clears _snoozeAllowed, and a true flag leaves the initial true.
            // Example: Esign_Tags with RecommendsSnoozeESign false later hides the checkbox and
            // the duration list.
            switch (this._recommendsType)
            {
                case SendingOptions.Registered:
                    if (MinoZoSettingsProvider.RecommendsSnoozeTrack == false)
                        this._snoozeAllowed = false;
                    break;

                case SendingOptions.Esign_Email:
                case SendingOptions.Esign_Hand:
                case SendingOptions.Esign_Tags:
                    if (MinoZoSettingsProvider.RecommendsSnoozeESign == false)
                        this._snoozeAllowed = false;
                    break;

                case SendingOptions.Encrypt:
                case SendingOptions.Encrypt_Transmission:
                case SendingOptions.Encrypt_MessageLevel:
                    if (MinoZoSettingsProvider.RecommendsSnoozeEncrypt == false)
                        this._snoozeAllowed = false;
                    break;

                // Types outside the three families, such as Unmarked, always allow switching off.
                default:
                    this._snoozeAllowed = true;
                    break;
            }

            // InitSettings and InitEventHandlers both read _snoozeAllowed, so the switch above
            // must finish first, and the checkbox handler is attached only after InitSettings has
            // picked the starting radio button.
            this.InitLabels();
            this.InitToolTips();
            this.InitSettings();
            this.InitEventHandlers();
        }




        private void InitLabels()
        {
            this.buttonOK.Text = Properties.Resources.OK;
            this.pictureBoxLogo.Image = Properties.Resources.MinoZoOne_100x40;

            // An empty or missing configured name falls back to the AI resource string, and the
            // result is the first format argument of every caption built below.
            string ServiceName = MinoZoSettingsProvider.RecommenderName;
            if (string.IsNullOrEmpty(ServiceName)) ServiceName = Properties.Resources.AI;

            // A listed secondary type shows an extra label naming its e-sign variant; the both
            // option gets a combined text only when the primary type is one of the two encryption
            // types, otherwise it keeps its designer text.
            switch (this._secondaryRecommendsType)
            {
                case SendingOptions.Unmarked:
                    this.labelAdditionalRecommendation.Visible = false;
                    break;

                case SendingOptions.Esign_Email:
                    this.labelAdditionalRecommendation.Visible = true;
                    this.labelAdditionalRecommendation.Text = String.Format(Properties.Resources.LanmeLioAlsoRecommends, ServiceName, Properties.Resources.OneClickESign);
                    if (this._recommendsType == SendingOptions.Encrypt_Transmission)
                    {
                        this.radioButtonSendBoth.Text = Properties.Resources.SendUsingTransmissionESignOneClick;
                    }
                    else if (this._recommendsType == SendingOptions.Encrypt_MessageLevel)
                    {
                        this.radioButtonSendBoth.Text = Properties.Resources.SendUsingMessageLevelESignOneClick;
                    }
                    break;

                case SendingOptions.Esign_Hand:
                    this.labelAdditionalRecommendation.Visible = true;
                    this.labelAdditionalRecommendation.Text = String.Format(Properties.Resources.LanmeLioAlsoRecommends, ServiceName, Properties.Resources.EPaperESign);
                    if (this._recommendsType == SendingOptions.Encrypt_Transmission)
                    {
                        this.radioButtonSendBoth.Text = Properties.Resources.SendUsingTransmissionESignEPaper;
                    }
                    else if (this._recommendsType == SendingOptions.Encrypt_MessageLevel)
                    {
                        this.radioButtonSendBoth.Text = Properties.Resources.SendUsingMessageLevelESignEPaper;
                    }
                    break;

                case SendingOptions.Esign_Tags:
                    this.labelAdditionalRecommendation.Visible = true;
                    this.labelAdditionalRecommendation.Text = String.Format(Properties.Resources.LanmeLioAlsoRecommends, ServiceName, Properties.Resources.SmartTagsESign);
                    if (this._recommendsType == SendingOptions.Encrypt_Transmission)
                    {
                        this.radioButtonSendBoth.Text = Properties.Resources.SendUsingTransmissionESignSmartTags;
                    }
                    else if (this._recommendsType == SendingOptions.Encrypt_MessageLevel)
                    {
                        this.radioButtonSendBoth.Text = Properties.Resources.SendUsingMessageLevelESignSmartTags;
                    }
                    break;

                // Any other secondary type makes the label visible without setting its text, so it
                // shows the designer's text.
                default:
                    this.labelAdditionalRecommendation.Visible = true;
                    break;
            }

            this.radioButtonSendRegular.Text = Properties.Resources.SendAsRegularEmail;
            this.radioButtonDifferentFeature.Text = Properties.Resources.SendUsingDifferentFeature;

            // Sets the window caption, main label, recommended option and checkbox texts from the
            // primary type; Encrypt and any type not listed here leave all four with their
            // designer texts.
            switch (this._recommendsType)
            {
                case SendingOptions.Registered:
                    this.Text = String.Format(Properties.Resources.LanmeLioRecommendsTrackDialogCaption, ServiceName);
                    this.labelLanmeLioRecommends.Text = String.Format(Properties.Resources.LanmeLioRecommendsTrackLabelCaption, ServiceName);
                    this.radioButtonSendRecommended.Text = Properties.Resources.SendUsingLanmeLioTrack;
                    this.checkBoxDisableRecommendation.Text = Properties.Resources.DisableLanmeLioTrackRecommendations;
                    break;

                case SendingOptions.Encrypt_Transmission:
                case SendingOptions.Encrypt_MessageLevel:
                    this.Text = String.Format(Properties.Resources.LanmeLioRecommendsEncryptionDialogCaption, ServiceName);
                    this.labelLanmeLioRecommends.Text = String.Format(Properties.Resources.LanmeLioRecommendsEncryptionLabelCaption, ServiceName);
                    if (this._recommendsType == SendingOptions.Encrypt_Transmission)
                    {
                        this.radioButtonSendRecommended.Text = Properties.Resources.SendUsingLanmeLioTransmissionEncryption;
                        this.checkBoxDisableRecommendation.Text = Properties.Resources.DisableLanmeLioTransmissionEncryptionRecommendations;
                    }
                    else
                    {
                        this.radioButtonSendRecommended.Text = Properties.Resources.SendUsingLanmeLioMessageLevelEncryption;
                        this.checkBoxDisableRecommendation.Text = Properties.Resources.DisableLanmeLioMessageLevelEncryptionRecommendations;
                    }
                    break;

                case SendingOptions.Esign_Hand:
                case SendingOptions.Esign_Email:
                case SendingOptions.Esign_Tags:
                    this.Text = String.Format(Properties.Resources.LanmeLioRecommendsESignDialogCaption, ServiceName);
                    this.labelLanmeLioRecommends.Text = String.Format(Properties.Resources.LanmeLioRecommendsESignLabelCaption, ServiceName);
                    // Esign_Hand reaches the final else branch and gets the e-paper texts.
                    if (this._recommendsType == SendingOptions.Esign_Tags)
                    {
                        this.radioButtonSendRecommended.Text = Properties.Resources.SendUsingESignSmartTags;
                        this.checkBoxDisableRecommendation.Text = Properties.Resources.DisableLanmeLioESignSmartTagsRecommendations;
                    }
                    else if (this._recommendsType == SendingOptions.Esign_Email)
                    {
                        this.radioButtonSendRecommended.Text = Properties.Resources.SendUsingESignOneClick;
                        this.checkBoxDisableRecommendation.Text = Properties.Resources.DisableLanmeLioESignOneClickRecommendations;
                    }
                    else
                    {
                        this.radioButtonSendRecommended.Text = Properties.Resources.SendUsingESignEPaper;
                        this.checkBoxDisableRecommendation.Text = Properties.Resources.DisableLanmeLioESignEPaperRecommendations;
                    }
                    break;
            }
        }

        private void InitToolTips()
        {
        }

        private void InitSettings()
        {
            // The starting choice follows the recommended-as-default setting; the both and
            // different-feature options are never preselected here.
            if (MinoZoSettingsProvider.LanmeLioRecommendsAsDefault)
                this.radioButtonSendRecommended.Checked = true;
            else
                this.radioButtonSendRegular.Checked = true;

            // The checkbox starts cleared and the duration list disabled; only the checkbox
            // handler enables the list.
            this.checkBoxDisableRecommendation.Checked = false;
            this.comboBoxDisableDuration.Enabled = false;

            // The designer's resource items are replaced with four duration strings, and
            // buttonOK_Click compares the chosen text with these same resource strings, so both
            // places must use identical values.
            this.comboBoxDisableDuration.Items.Clear();
            if (this._snoozeAllowed)
            {
                this.comboBoxDisableDuration.Items.Add(Properties.Resources.TwentyFourHours);
                this.comboBoxDisableDuration.Items.Add(Properties.Resources.SevenDays);
                this.comboBoxDisableDuration.Items.Add(Properties.Resources.FourteenDays);
                this.comboBoxDisableDuration.Items.Add(Properties.Resources.Permanently);
                // Preselects the first item by its text.
                this.comboBoxDisableDuration.Text = Properties.Resources.TwentyFourHours;
            }
            else
            {
                // When switching off is not allowed, both controls are hidden and the checkbox is
                // disabled, so DisableRecommendation stays false and buttonOK_Click records the
                // recommendation as enabled.
                this.comboBoxDisableDuration.Visible = false;
                this.checkBoxDisableRecommendation.Enabled = false;
                this.checkBoxDisableRecommendation.Visible = false;
            }
        }

        private void InitEventHandlers()
        {
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // The checkbox handler is attached only when switching off is allowed; otherwise the
            // checkbox is hidden and disabled anyway.
            if (this._snoozeAllowed)
                this.checkBoxDisableRecommendation.CheckedChanged += new EventHandler(this.checkBoxDisableRecommendation_CheckedChanged);

            this.pictureBoxLogo.Click += new EventHandler(this.PictureBoxLogo_Click);
        }

        private void PictureBoxLogo_Click(object sender, EventArgs e)
        {
            // A failure to open the browser is logged rather than thrown out of the click handler,
            // and the dialog stays open.
            try
            {
                MinoZo.Utilities.StartBrowser(MinoZo.Properties.Resources.MinoZoONELink);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Checking the box enables the duration list and moves the choice to regular sending;
        /// clearing it disables the list and moves the choice back to recommended, whatever the
        /// starting default was. Because all radio buttons share the form as their group, setting
        /// one of them also clears a both or different-feature choice.
        /// </summary>
        private void checkBoxDisableRecommendation_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxDisableRecommendation.Checked == true)
            {
                this.comboBoxDisableDuration.Enabled = true;

                radioButtonSendRecommended.Checked = false;
                radioButtonSendRegular.Checked = true;
            }
            else
            {
                this.comboBoxDisableDuration.Enabled = false;

                radioButtonSendRecommended.Checked = true;
                radioButtonSendRegular.Checked = false;
            }
        }

        /// <summary>
        /// Returns the primary type passed to the constructor; the dialog never changes it.
        /// </summary>
        internal SendingOptions RecommendationType
        {
            get
            {
                return this._recommendsType;
            }
        }

        /// <summary>
        /// These properties read the controls at the moment they are called, so after the dialog
        /// returns they reflect the user's final choice.
        /// </summary>
        internal bool SendRegular
        {
            get
            {
                return this.radioButtonSendRegular.Checked;
            }
        }

        internal bool SendRecommended
        {
            get
            {
                return this.radioButtonSendRecommended.Checked;
            }
        }

        internal bool SendBoth
        {
            get
            {
                return this.radioButtonSendBoth.Checked;
            }
        }

        internal bool SendOtherFeature
        {
            get
            {
                return this.radioButtonDifferentFeature.Checked;
            }
        }

        /// <summary>
        /// True when the user asked to switch the recommendation off; it stays false whenever
        /// switching off was not offered, since the checkbox is then disabled.
        /// </summary>
        internal bool DisableRecommendation
        {
            get
            {
                return this.checkBoxDisableRecommendation.Checked;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The defaults mean no end time and not permanent; only a checked box changes them.
            bool disablePermanently = false;
            DateTime reEnableTime = DateTime.MaxValue;
            if (this.checkBoxDisableRecommendation.Checked)
            {
                // The duration is found by comparing the list's text with the resource strings,
                // and text matching none of them leaves MaxValue with disablePermanently false.
                // Example: choosing seven days at 09:00 local time gives a re-enable time of 09:00
                // seven days later.
                string selectedValue = this.comboBoxDisableDuration.Text;
                if (selectedValue == Properties.Resources.TwentyFourHours)
                {
                    reEnableTime = DateTime.Now.AddHours(Convert.ToDouble(24));
                }
                else if (selectedValue == Properties.Resources.SevenDays)
                {
                    reEnableTime = DateTime.Now.AddDays(Convert.ToDouble(7));
                }
                else if (selectedValue == Properties.Resources.FourteenDays)
                {
                    reEnableTime = DateTime.Now.AddDays(Convert.ToDouble(14));
                }
                else if (selectedValue == Properties.Resources.Permanently)
                {
                    // Permanent keeps MaxValue as the re-enable time and, in the switch below,
                    // also clears the family-wide flag.
                    disablePermanently = true;
                    reEnableTime = DateTime.MaxValue;
                }
            }

            // Each primary type has its own timed flag and re-enable time: a checked box writes
            // false plus the computed time, and a cleared box writes true plus MinValue. Permanent
            // switch-off also clears a family flag, which both encryption types share and all
            // three e-sign types share. Types not listed here, such as Encrypt, write and save
            // nothing.
            switch (this._recommendsType)
            {
                case SendingOptions.Registered:
                    MinoZoSettingsProvider.RecommendsTrackTimedEnabled = !this.checkBoxDisableRecommendation.Checked;
                    if (this.checkBoxDisableRecommendation.Checked)
                    {
                        MinoZoSettingsProvider.RecommendsTrackReenableTime = reEnableTime;
                        if (disablePermanently)
                        {
                            MinoZoSettingsProvider.RecommendsTrackEnabled = false;
                        }
                    }
                    else
                    {
                        MinoZoSettingsProvider.RecommendsTrackReenableTime = DateTime.MinValue;
                    }
                    // Each case persists its own changes with Save before the dialog closes.
                    MinoZoSettingsProvider.Save();
                    break;

                case SendingOptions.Encrypt_MessageLevel:
                    MinoZoSettingsProvider.RecommendsEncryptMessageEnabled = !this.checkBoxDisableRecommendation.Checked;
                    if ((this.checkBoxDisableRecommendation.Checked))
                    {
                        MinoZoSettingsProvider.RecommendsEncryptMessageReenableTime = reEnableTime;
                        if (disablePermanently)
                        {
                            MinoZoSettingsProvider.RecommendsEncryptEnabled = false;
                        }
                    }
                    else
                    {
                        MinoZoSettingsProvider.RecommendsEncryptMessageReenableTime = DateTime.MinValue;
                    }
                    MinoZoSettingsProvider.Save();
                    break;

                case SendingOptions.Encrypt_Transmission:
                    MinoZoSettingsProvider.RecommendsEncryptTransmissionEnabled = !this.checkBoxDisableRecommendation.Checked;
                    if ((this.checkBoxDisableRecommendation.Checked))
                    {
                        MinoZoSettingsProvider.RecommendsEncryptTransmissionReenableTime = reEnableTime;
                        if (disablePermanently)
                        {
                            MinoZoSettingsProvider.RecommendsEncryptEnabled = false;
                        }
                    }
                    else
                    {
                        MinoZoSettingsProvider.RecommendsEncryptTransmissionReenableTime = DateTime.MinValue;
                    }
                    MinoZoSettingsProvider.Save();
                    break;

                case SendingOptions.Esign_Email:
                    MinoZoSettingsProvider.RecommendsESignOneClickEnabled = !this.checkBoxDisableRecommendation.Checked;
                    if ((this.checkBoxDisableRecommendation.Checked))
                    {
                        MinoZoSettingsProvider.RecommendsESignOneClickReenableTime = reEnableTime;
                        if (disablePermanently)
                        {
                            MinoZoSettingsProvider.RecommendsESignEnabled = false;
                        }
                    }
                    else
                    {
                        MinoZoSettingsProvider.RecommendsESignOneClickReenableTime = DateTime.MinValue;
                    }
                    MinoZoSettingsProvider.Save();
                    break;

                case SendingOptions.Esign_Hand:
                    MinoZoSettingsProvider.RecommendsESignEPaperEnabled = !this.checkBoxDisableRecommendation.Checked;
                    if ((this.checkBoxDisableRecommendation.Checked))
                    {
                        MinoZoSettingsProvider.RecommendsESignEPaperReenableTime = reEnableTime;
                        if (disablePermanently)
                        {
                            MinoZoSettingsProvider.RecommendsESignEnabled = false;
                        }
                    }
                    else
                    {
                        MinoZoSettingsProvider.RecommendsESignEPaperReenableTime = DateTime.MinValue;
                    }
                    MinoZoSettingsProvider.Save();
                    break;

                case SendingOptions.Esign_Tags:
                    MinoZoSettingsProvider.RecommendsESignTagsEnabled = !this.checkBoxDisableRecommendation.Checked;
                    if ((this.checkBoxDisableRecommendation.Checked))
                    {
                        MinoZoSettingsProvider.RecommendsESignTagsReenableTime = reEnableTime;
                        if (disablePermanently)
                        {
                            MinoZoSettingsProvider.RecommendsESignEnabled = false;
                        }
                    }
                    else
                    {
                        MinoZoSettingsProvider.RecommendsESignTagsReenableTime = DateTime.MinValue;
                    }
                    MinoZoSettingsProvider.Save();
                    break;
            }

            // Setting DialogResult closes the modal dialog with OK whichever option was chosen,
            // and the caller reads the choice from the properties.
            this.DialogResult = DialogResult.OK;
        }
    }
}
