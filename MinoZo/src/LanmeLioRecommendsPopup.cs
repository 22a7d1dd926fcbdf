/*
 * Asks, before a message is sent, whether to use a recommended sending feature, send normally or
 * pick another feature, and lets the user snooze or turn off that recommendation. The constructor
 * stores the recommendation type and derives _snoozeAllowed from the snooze setting of the type's
 * group. InitLabels, InitSettings and InitEventHandlers then read both values to choose the
 * captions and the preselected radio button, and to decide whether the snooze controls appear. The
 * checkbox handler keeps the radio choice and the duration list in step, and the OK handler turns
 * the chosen duration into a re-enable time that it saves to MinoZoSettingsProvider.
 */
using System;
using System.Windows.Forms;

namespace MinoZo {
  // popup recommending a sending feature before a message is sent
  internal class LanmeLioRecommendsPopup : Form {

    #region " properties "
    // recommendation type
    internal SendingOptions RecommendationType {
      get {
        return _recommendsType;
      }
    }

    // send recommended version
    internal bool SendRecommended {
      get {
        // These properties read the radio buttons live, so they give the user's final choice when
        // queried after OK.
        return radioButtonSendRecommended.Checked;
      }
    }

    // send regular version
    internal bool SendRegular {
      get {
        return radioButtonSendRegular.Checked;
      }
    }

    // send using different feature
    internal bool SendOtherFeature {
      get {
        // Nothing in this form checks this button, so it is true only if the user selected it.
        return radioButtonDifferentFeature.Checked;
      }
    }

    internal bool DisableRecommendation {
      get {
        // If InitSettings hid the box, it was also set unchecked there, so this stays false.
        return checkBoxDisableRecommendation.Checked;
      }
    }
    #endregion


    #region " private vars"
    /// <summary>
    /// Overwritten by the constructor argument before any Init method reads it.
    /// </summary>
    private SendingOptions _recommendsType = SendingOptions.Registered;
    #endregion


    private ToolTip _toolTip;
    private System.ComponentModel.IContainer components = null;
    private Label labelLanmeLioRecommends;
    private RadioButton radioButtonSendRecommended;
    private RadioButton radioButtonSendRegular;
    private CheckBox checkBoxDisableRecommendation;
    private Button buttonOK;
    private ComboBox comboBoxDisableDuration;
    private PictureBox pictureBoxLogo;
    private RadioButton radioButtonDifferentFeature;

    /// <summary>
    /// Set once in the constructor; InitSettings uses it to fill or hide the duration list, and
    /// InitEventHandlers uses it to decide whether the checkbox handler is attached.
    /// </summary>
    private bool _snoozeAllowed = true;           // show "disable this recommendation for a period of time?" checkbox
    private bool _sendRecommendedAsDefault = true;


    internal LanmeLioRecommendsPopup(
      SendingOptions RecommendType
    ) {
      InitializeComponent();

      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);

      // Must be stored before the switch and the Init calls below, all of which branch on it.
      _recommendsType = RecommendType;

      // init snoozeable recommendation
      switch (_recommendsType) {
        // A group turns snoozing off only when its own snooze setting is false; for example,
        // Esign_Email with RecommendsSnoozeESign false gives _snoozeAllowed false, and the other
        // groups' settings are not consulted.
        case SendingOptions.Registered:         // track
          if (!MinoZoSettingsProvider.RecommendsSnoozeTrack) {
            _snoozeAllowed = false;
          }
          break;

        case SendingOptions.Esign_Hand:         // e-paper
        case SendingOptions.Esign_Email:        // one click
        case SendingOptions.Esign_Tags:         // smart tags
          if (!MinoZoSettingsProvider.RecommendsSnoozeESign) {
            _snoozeAllowed = false;
          }
          break;

        case SendingOptions.Encrypt:            // encryption
        case SendingOptions.Encrypt_Transmission:
        case SendingOptions.Encrypt_MessageLevel:
          if (!MinoZoSettingsProvider.RecommendsSnoozeEncrypt) {
            _snoozeAllowed = false;
          }
          break;

        // Any other type, EncryptProtect among them, keeps snoozing allowed.
        default:
          _snoozeAllowed = true;
          break;
      }


      // All four calls read _recommendsType and _snoozeAllowed, so they run only after both are
      // final.
      InitLabels();
      InitToolTips();
      InitSettings();
      InitEventHandlers();
    }


    #region " private methods "
    private void InitLabels() {
      buttonOK.Text = MinoZo.Properties.Resources.OK;
      pictureBoxLogo.Image = MinoZo.Properties.Resources.MinoZoOne_100x40;

      // default recommender name when none is configured
      string recommender = MinoZoSettingsProvider.RecommenderName;
      // A null or empty name falls back to the Resources.AI text, which is passed as the format
      // argument to each caption and label below.
      if (string.IsNullOrEmpty(recommender)) {
        recommender = MinoZo.Properties.Resources.AI;
      }

      radioButtonSendRegular.Text = MinoZo.Properties.Resources.SendAsRegularEmail;
      radioButtonDifferentFeature.Text = MinoZo.Properties.Resources.SendUsingDifferentFeature;

      // Types not listed in this switch, such as Encrypt or EncryptProtect, keep the window,
      // label, radio and checkbox texts that InitializeComponent applied.
      switch (_recommendsType) {
        case SendingOptions.Registered:       // track
          Text = string.Format(
            MinoZo.Properties.Resources.LanmeLioRecommendsTrackDialogCaption,
            recommender
          );
          labelLanmeLioRecommends.Text = string.Format(
            MinoZo.Properties.Resources.LanmeLioRecommendsTrackLabelCaption,
            recommender
          );
          radioButtonSendRecommended.Text = MinoZo.Properties.Resources.SendUsingLanmeLioTrack;
          checkBoxDisableRecommendation.Text = MinoZo.Properties.Resources.DisableLanmeLioTrackRecommendations;
          break;

        case SendingOptions.Encrypt_Transmission:        // encryption
        case SendingOptions.Encrypt_MessageLevel:        // encryption
          Text = string.Format(
            MinoZo.Properties.Resources.LanmeLioRecommendsEncryptionDialogCaption,
            recommender
          );
          labelLanmeLioRecommends.Text = string.Format(
            MinoZo.Properties.Resources.LanmeLioRecommendsEncryptionLabelCaption,
            recommender
          );
          // Both encryption types share one caption and label; only the radio and checkbox wording
          // differs.
          if (_recommendsType == SendingOptions.Encrypt_Transmission) {
            radioButtonSendRecommended.Text = MinoZo.Properties.Resources.SendUsingLanmeLioTransmissionEncryption;
            checkBoxDisableRecommendation.Text = MinoZo.Properties.Resources.DisableLanmeLioTransmissionEncryptionRecommendations;
          }
          else {  // encrypt_messagelevel
            radioButtonSendRecommended.Text = MinoZo.Properties.Resources.SendUsingLanmeLioMessageLevelEncryption;
            checkBoxDisableRecommendation.Text = MinoZo.Properties.Resources.DisableLanmeLioMessageLevelEncryptionRecommendations;
          }
          break;

        case SendingOptions.Esign_Hand:         // e-paper
        case SendingOptions.Esign_Email:        // one click
        case SendingOptions.Esign_Tags:         // smart tags
          Text = string.Format(
            MinoZo.Properties.Resources.LanmeLioRecommendsESignDialogCaption,
            recommender
          );
          labelLanmeLioRecommends.Text = string.Format(
            MinoZo.Properties.Resources.LanmeLioRecommendsESignLabelCaption,
            recommender
          );
          // Anything in this group that is neither Esign_Tags nor Esign_Email gets the e-paper
          // wording, which here means Esign_Hand.
          if (_recommendsType == SendingOptions.Esign_Tags) {
            radioButtonSendRecommended.Text = MinoZo.Properties.Resources.SendUsingESignSmartTags;
            checkBoxDisableRecommendation.Text = MinoZo.Properties.Resources.DisableLanmeLioESignSmartTagsRecommendations;
          }
          else if (_recommendsType == SendingOptions.Esign_Email) {
            radioButtonSendRecommended.Text = MinoZo.Properties.Resources.SendUsingESignOneClick;
            checkBoxDisableRecommendation.Text = MinoZo.Properties.Resources.DisableLanmeLioESignOneClickRecommendations;
          }
          // epaper
          else {
            radioButtonSendRecommended.Text = MinoZo.Properties.Resources.SendUsingESignEPaper;
            checkBoxDisableRecommendation.Text = MinoZo.Properties.Resources.DisableLanmeLioESignEPaperRecommendations;
          }
          break;
      }
    }

    private void InitToolTips() {

    }

    private void InitSettings() {
      // recommendation default
      if (MinoZoSettingsProvider.LanmeLioRecommendsAsDefault) {
        // Only one radio button is set here; radioButtonDifferentFeature is never preselected.
        radioButtonSendRecommended.Checked = true;
      }
      else {
        radioButtonSendRegular.Checked = true;
      }

      // disable checkbox is unchecked by default
      checkBoxDisableRecommendation.Checked = false;

      // disable dropdown is disabled by default
      comboBoxDisableDuration.Enabled = false;
      // Clearing drops the four items the designer loaded, so the list holds exactly these
      // resource strings, which buttonOK_Click compares against.
      comboBoxDisableDuration.Items.Clear();
      if (_snoozeAllowed) {
        comboBoxDisableDuration.Items.Add(MinoZo.Properties.Resources.TwentyFourHours);
        comboBoxDisableDuration.Items.Add(MinoZo.Properties.Resources.SevenDays);
        comboBoxDisableDuration.Items.Add(MinoZo.Properties.Resources.FourteenDays);
        comboBoxDisableDuration.Items.Add(MinoZo.Properties.Resources.Permanently);
        // With the DropDownList style, setting Text selects the matching item, so 24 hours starts
        // out selected.
        comboBoxDisableDuration.Text = MinoZo.Properties.Resources.TwentyFourHours;
      }
      // not allowed to snooze
      else {
        // hide snooze drop-down
        comboBoxDisableDuration.Visible = false;

        // hide "disable this recommendation" checkbox, unless this is encrypt protect
        if (_recommendsType != SendingOptions.EncryptProtect) {
          // For EncryptProtect the checkbox stays visible and usable, while the list is hidden and
          // no CheckedChanged handler is attached.
          checkBoxDisableRecommendation.Enabled = false;
          checkBoxDisableRecommendation.Visible = false;
        }
      }
    }

    private void InitEventHandlers() {
      buttonOK.Click += new EventHandler(buttonOK_Click); 

      // When snoozing is not allowed the checkbox has no handler, so ticking it neither enables
      // the list nor changes the radio selection.
      if (_snoozeAllowed) {    // can disable
        checkBoxDisableRecommendation.CheckedChanged += new EventHandler(checkBoxDisableRecommendation_CheckedChanged);
      }

      // show logo link
      pictureBoxLogo.Click += new EventHandler(PictureBoxLogo_Click);
    }

    private void PictureBoxLogo_Click(object sender, EventArgs e) {
      try {
        // Failures are logged rather than allowed to escape the click handler.
        Utilities.StartBrowser(MinoZo.Properties.Resources.MinoZoONELink);
      }
      // log any errors opening link
      catch (Exception ex) {
        Logger.LogException(ex, ex.Message);
      }
    }

    // if disable is selected, switch to sending the regular version
    private void checkBoxDisableRecommendation_CheckedChanged(object sender, EventArgs e) {
      // enable duration combo box
      if (checkBoxDisableRecommendation.Checked) {
        // Ticking enables the duration list and switches to the regular send, so a disabled
        // recommendation is not applied to this message.
        comboBoxDisableDuration.Enabled = true;

        // send regular version
        radioButtonSendRecommended.Checked = false;
        radioButtonSendRegular.Checked = true;
      }
      else {
        // Unchecking always reselects the recommended option, even when InitSettings started on
        // the regular one because LanmeLioRecommendsAsDefault was off.
        comboBoxDisableDuration.Enabled = false;

        // send recommended version
        radioButtonSendRecommended.Checked = true;
        radioButtonSendRegular.Checked = false;
      }
    }

    // handle user selection
    private void buttonOK_Click(object sender, EventArgs e) {
      // disable option chosen, save setting
      bool disablePermanently = false;
      // MaxValue stays in place when the box is ticked but the text matches none of the four
      // strings, as happens when the list was cleared and hidden.
      DateTime reenabledTime = DateTime.MaxValue;

      if (checkBoxDisableRecommendation.Checked) {
        string duration = comboBoxDisableDuration.Text;

        // 24 hours
        if (duration == MinoZo.Properties.Resources.TwentyFourHours) {
          // For example, at 10:00, 24 hours gives 10:00 the next day, and the 7 and 14 day choices
          // give the same time of day that many days later.
          reenabledTime = DateTime.Now.AddHours(Convert.ToDouble(24));
        }
        // 7 days
        else if (duration == MinoZo.Properties.Resources.SevenDays) {
          reenabledTime = DateTime.Now.AddDays(Convert.ToDouble(7));
        }
        // 14 days
        else if (duration == MinoZo.Properties.Resources.FourteenDays) {
          reenabledTime = DateTime.Now.AddDays(Convert.ToDouble(14));
        }
        // permanently
        else if (duration == MinoZo.Properties.Resources.Permanently) {
          // Permanently also clears the group-wide enabled flag in the switch below, while the
          // re-enable time stays MaxValue.
          disablePermanently = true;
          reenabledTime = DateTime.MaxValue;
        }
      }

      // save disable recommendation settings
      switch (_recommendsType) {
        case SendingOptions.Registered:     // track
          MinoZoSettingsProvider.RecommendsTrackTimedEnabled = !checkBoxDisableRecommendation.Checked;
          if (checkBoxDisableRecommendation.Checked) {
            MinoZoSettingsProvider.RecommendsTrackReenableTime = reenabledTime;

            if (disablePermanently) {
              // Only the permanent choice touches this flag, and an unticked box does not set it
              // back to true.
              MinoZoSettingsProvider.RecommendsTrackEnabled = false;
            }
          }
          // unset reenable time
          else {
            MinoZoSettingsProvider.RecommendsTrackReenableTime = DateTime.MinValue;
          }

          // Each case saves on its own, so the settings are stored before the dialog result is
          // set.
          MinoZoSettingsProvider.Save();
          break;

        case SendingOptions.Encrypt_MessageLevel:    // encryption -> message level
          MinoZoSettingsProvider.RecommendsEncryptMessageEnabled = !checkBoxDisableRecommendation.Checked;
          if (checkBoxDisableRecommendation.Checked) {
            MinoZoSettingsProvider.RecommendsEncryptMessageReenableTime = reenabledTime;

            if (disablePermanently) {
              // Both encryption types write RecommendsEncryptEnabled, so permanently disabling
              // either one clears the same flag.
              MinoZoSettingsProvider.RecommendsEncryptEnabled = false;
            }
          }
          // unset reenable time
          else {
            MinoZoSettingsProvider.RecommendsEncryptMessageReenableTime = DateTime.MinValue;
          }

          MinoZoSettingsProvider.Save();
          break;

        case SendingOptions.Encrypt_Transmission:    // encryption -> transmission
          MinoZoSettingsProvider.RecommendsEncryptTransmissionEnabled = !checkBoxDisableRecommendation.Checked;
          if (checkBoxDisableRecommendation.Checked) {
            MinoZoSettingsProvider.RecommendsEncryptTransmissionReenableTime = reenabledTime;

            if (disablePermanently) {
              MinoZoSettingsProvider.RecommendsEncryptEnabled = false;
            }
          }
          // unset reenable time
          else {
            MinoZoSettingsProvider.RecommendsEncryptTransmissionReenableTime = DateTime.MinValue;
          }

          MinoZoSettingsProvider.Save();
          break;

        case SendingOptions.Esign_Email:        // esign -> one click
          MinoZoSettingsProvider.RecommendsESignOneClickEnabled = !checkBoxDisableRecommendation.Checked;
          if (checkBoxDisableRecommendation.Checked) {
            MinoZoSettingsProvider.RecommendsESignOneClickReenableTime = reenabledTime;

            if (disablePermanently) {
              // All three e-sign types clear the shared RecommendsESignEnabled flag on a permanent
              // choice.
              MinoZoSettingsProvider.RecommendsESignEnabled = false;
            }
          }
          // unset reenable time
          else {
            MinoZoSettingsProvider.RecommendsESignOneClickReenableTime = DateTime.MinValue;
          }

          MinoZoSettingsProvider.Save();
          break;

        case SendingOptions.Esign_Hand:         // esign -> epaper
          MinoZoSettingsProvider.RecommendsESignEPaperEnabled = !checkBoxDisableRecommendation.Checked;
          if (checkBoxDisableRecommendation.Checked) {
            MinoZoSettingsProvider.RecommendsESignEPaperReenableTime = reenabledTime;

            if (disablePermanently) {
              MinoZoSettingsProvider.RecommendsESignEnabled = false;
            }
          }
          // unset reenable time
          else {
            MinoZoSettingsProvider.RecommendsESignEPaperReenableTime = DateTime.MinValue;
          }

          MinoZoSettingsProvider.Save();
          break;

        case SendingOptions.Esign_Tags:        // esign -> smart tags
          MinoZoSettingsProvider.RecommendsESignTagsEnabled = !checkBoxDisableRecommendation.Checked;
          if (checkBoxDisableRecommendation.Checked) {
            MinoZoSettingsProvider.RecommendsESignTagsReenableTime = reenabledTime;

            if (disablePermanently) {
              MinoZoSettingsProvider.RecommendsESignEnabled = false;
            }
          }
          // unset reenable time
          else {
            MinoZoSettingsProvider.RecommendsESignTagsReenableTime = DateTime.MinValue;
          }

          MinoZoSettingsProvider.Save();
          break;
      }

      // On a form shown with ShowDialog, setting DialogResult closes it, so no Close call follows.
      DialogResult = DialogResult.OK;
    }
    #endregion


    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }

      base.Dispose(disposing);
    }


    #region " generated code "
    /// <summary>
    /// Creates the controls and applies their layout and designer texts from the form's resources;
    /// the Init methods run afterwards and replace the texts and the combo items.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanmeLioRecommendsPopup));
      this.labelLanmeLioRecommends = new System.Windows.Forms.Label();
      this.radioButtonSendRecommended = new System.Windows.Forms.RadioButton();
      this.radioButtonSendRegular = new System.Windows.Forms.RadioButton();
      this.checkBoxDisableRecommendation = new System.Windows.Forms.CheckBox();
      this.buttonOK = new System.Windows.Forms.Button();
      this.comboBoxDisableDuration = new System.Windows.Forms.ComboBox();
      this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
      this.radioButtonDifferentFeature = new System.Windows.Forms.RadioButton();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
      this.SuspendLayout();
      // 
      // labelLanmeLioRecommends
      // 
      resources.ApplyResources(this.labelLanmeLioRecommends, "labelLanmeLioRecommends");
      this.labelLanmeLioRecommends.Name = "labelLanmeLioRecommends";
      // 
      // radioButtonSendRecommended
      // 
      resources.ApplyResources(this.radioButtonSendRecommended, "radioButtonSendRecommended");
      this.radioButtonSendRecommended.Name = "radioButtonSendRecommended";
      this.radioButtonSendRecommended.UseVisualStyleBackColor = true;
      // 
      // radioButtonSendRegular
      // 
      resources.ApplyResources(this.radioButtonSendRegular, "radioButtonSendRegular");
      this.radioButtonSendRegular.Name = "radioButtonSendRegular";
      this.radioButtonSendRegular.UseVisualStyleBackColor = true;
      // 
      // checkBoxDisableRecommendation
      // 
      resources.ApplyResources(this.checkBoxDisableRecommendation, "checkBoxDisableRecommendation");
      this.checkBoxDisableRecommendation.Name = "checkBoxDisableRecommendation";
      this.checkBoxDisableRecommendation.UseVisualStyleBackColor = true;
      // 
      // buttonOK
      // 
      this.buttonOK.BackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.UseVisualStyleBackColor = false;
      // 
      // comboBoxDisableDuration
      // 
      this.comboBoxDisableDuration.BackColor = System.Drawing.Color.White;
      this.comboBoxDisableDuration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxDisableDuration.ForeColor = System.Drawing.Color.Black;
      this.comboBoxDisableDuration.Items.AddRange(new object[] {
            resources.GetString("comboBoxDisableDuration.Items"),
            resources.GetString("comboBoxDisableDuration.Items1"),
            resources.GetString("comboBoxDisableDuration.Items2"),
            resources.GetString("comboBoxDisableDuration.Items3")});
      resources.ApplyResources(this.comboBoxDisableDuration, "comboBoxDisableDuration");
      this.comboBoxDisableDuration.Name = "comboBoxDisableDuration";
      // 
      // pictureBoxLogo
      // 
      this.pictureBoxLogo.Cursor = System.Windows.Forms.Cursors.Hand;
      this.pictureBoxLogo.Image = global::MinoZo.Properties.Resources.MinoZoOne_100x40;
      this.pictureBoxLogo.InitialImage = global::MinoZo.Properties.Resources.MinoZoOne_100x40;
      resources.ApplyResources(this.pictureBoxLogo, "pictureBoxLogo");
      this.pictureBoxLogo.Name = "pictureBoxLogo";
      this.pictureBoxLogo.TabStop = false;
      // 
      // radioButtonDifferentFeature
      // 
      resources.ApplyResources(this.radioButtonDifferentFeature, "radioButtonDifferentFeature");
      this.radioButtonDifferentFeature.Name = "radioButtonDifferentFeature";
      this.radioButtonDifferentFeature.UseVisualStyleBackColor = true;
      // 
      // LanmeLioRecommendsPopup
      // 
      this.AcceptButton = this.buttonOK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.Controls.Add(this.radioButtonDifferentFeature);
      this.Controls.Add(this.pictureBoxLogo);
      this.Controls.Add(this.comboBoxDisableDuration);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.checkBoxDisableRecommendation);
      this.Controls.Add(this.radioButtonSendRegular);
      this.Controls.Add(this.radioButtonSendRecommended);
      this.Controls.Add(this.labelLanmeLioRecommends);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "LanmeLioRecommendsPopup";
      this.ShowIcon = false;
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
