using System;
using System.Drawing;
using System.Windows.Forms;

namespace MinoZo
{
    /// <summary>
    /// Recommends adding a side note or disappearing ink for the CC and BCC recipients before a
    /// message is sent. After it closes, the caller reads the choice, the recipient groups and the
    /// text.
    /// </summary>
    internal partial class LanmeLioRecommendsSideNote : Form
    {
        #region properties
        // The four choices read one radio group, so at most one of them is true.
        internal bool SendSideNote { get { return radioButtonSendSideNote.Checked; } }
        internal bool SendDisappearingInk { get { return radioButtonSendDisappearingInk.Checked; } }
        internal bool SendRegular { get { return radioButtonSendRegular.Checked; } }
        internal bool SendOtherFeature { get { return radioButtonDifferentFeature.Checked; } }

        /// <summary>
        /// Can be true only when snoozing is allowed, because the checkbox is disabled and hidden
        /// otherwise.
        /// </summary>
        internal bool DisableRecommendation { get { return checkBoxDisableRecommendation.Checked; } }

        internal bool To { get { return checkBoxTo.Checked; } }
        internal bool CC { get { return checkBoxCC.Checked; } }
        internal bool BCC { get { return checkBoxBCC.Checked; } }

        /// <summary>
        /// The note text, encoded like the send options dialog does; empty unless a side note is
        /// chosen and text was typed.
        /// </summary>
        internal string SideNoteText { get { return SendSideNote ? NoteText() : ""; } }

        internal string DisappearingInkText { get { return SendDisappearingInk ? NoteText() : ""; } }
        #endregion

        private bool _snoozeAllowed = true;
        private bool _cc;
        private bool _bcc;

        internal LanmeLioRecommendsSideNote(bool cc, bool bcc)
        {
            InitializeComponent();
            AutoScaleDimensions = new SizeF(6F, 13F);
            _snoozeAllowed = MinoZoSettingsProvider.RecommendsSnoozeSideNote;
            _cc = cc;
            _bcc = bcc;
            InitLabels();
            // Must run after _cc, _bcc and _snoozeAllowed are set, because it reads them. It must
            // also run before InitEventHandlers, so the Checked changes made here fire no
            // handlers.
            InitSettings();
            InitEventHandlers();
        }

        private void InitLabels()
        {
            try
            {
                string recommender = MinoZoSettingsProvider.RecommenderName;
                if (string.IsNullOrEmpty(recommender))
                {
                    // Falls back to the resource name when no recommender is set.
                    recommender = Properties.Resources.AI;
                }
                Text = string.Format(Properties.Resources.LanmeLioRecommendsSideNoteDialogCaption, recommender);
                labelLanmeLioRecommends.Text = string.Format(Properties.Resources.LanmeLioRecommendsSideNoteLabelCaption, recommender);
                pictureBoxLogo.Image = Properties.Resources.MinoZoOne_100x40;
                radioButtonSendSideNote.Text = Properties.Resources.SendUsingSideNote;
                radioButtonSendDisappearingInk.Text = Properties.Resources.SendUsingDisappearingInk;
                radioButtonSendRegular.Text = Properties.Resources.SendAsRegularEmail;
                radioButtonDifferentFeature.Text = Properties.Resources.SendUsingDifferentFeature;
                checkBoxTo.Text = Properties.Resources.To;
                checkBoxCC.Text = Properties.Resources.Cc;
                checkBoxBCC.Text = Properties.Resources.Bcc;
                checkBoxDisableRecommendation.Text = Properties.Resources.DisableLanmeLioSideNoteRecommendations;
                buttonOK.Text = Properties.Resources.OK;
            }
            catch (Exception ex)
            {
                // A failure leaves the remaining captions unset, but the dialog is still shown.
                Logger.LogException(ex, ex.Message);
            }
        }

        private void InitSettings()
        {
            try
            {
                // Each feature is offered only when it is switched on.
                radioButtonSendSideNote.Enabled = MinoZoSettingsProvider.SideNoteDefault;
                // Disappearing ink is offered when it is the default or enabled, but the side note
                // only when it is the default.
                radioButtonSendDisappearingInk.Enabled = MinoZoSettingsProvider.DisappearingInkDefault || MinoZoSettingsProvider.DisappearingInkEnabled;
                // A note is preselected only when recommending is the default and that feature is
                // enabled. Otherwise the regular send is checked.
                if (MinoZoSettingsProvider.LanmeLioRecommendsAsDefault && radioButtonSendSideNote.Enabled)
                    radioButtonSendSideNote.Checked = true;
                else if (MinoZoSettingsProvider.LanmeLioRecommendsAsDefault && radioButtonSendDisappearingInk.Enabled)
                    radioButtonSendDisappearingInk.Checked = true;
                else
                    radioButtonSendRegular.Checked = true;

                // The groups start from the recipients the message has.
                checkBoxCC.Checked = _cc;
                checkBoxBCC.Checked = _bcc;

                checkBoxDisableRecommendation.Checked = false;
                comboBoxDisableDuration.Enabled = false;
                comboBoxDisableDuration.Items.Clear();
                if (_snoozeAllowed)
                {
                    // buttonOK_Click compares the selected text with these values.
                    comboBoxDisableDuration.Items.Add(Properties.Resources.TwentyFourHours);
                    comboBoxDisableDuration.Items.Add(Properties.Resources.SevenDays);
                    comboBoxDisableDuration.Items.Add(Properties.Resources.FourteenDays);
                    comboBoxDisableDuration.Items.Add(Properties.Resources.Permanently);
                    // An item is always selected, so comboBoxDisableDuration.Text is never empty
                    // when the list is filled.
                    comboBoxDisableDuration.SelectedIndex = 0;
                }
                else
                {
                    // Without a snooze the checkbox stays unchecked and its handler is never
                    // attached, so no reenable time is set.
                    comboBoxDisableDuration.Visible = false;
                    checkBoxDisableRecommendation.Enabled = false;
                    checkBoxDisableRecommendation.Visible = false;
                }
                // Called directly because the handlers are not attached yet, so the enabled state
                // and prompt must be set here for the default choice.
                SetNoteControls();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void InitEventHandlers()
        {
            buttonOK.Click += buttonOK_Click;
            pictureBoxLogo.Click += PictureBoxLogo_Click;
            // Only the two note options are hooked. Any change to or from a note unchecks or
            // checks one of them, and that is all SetNoteControls depends on.
            radioButtonSendSideNote.CheckedChanged += radioButtons_CheckedChanged;
            radioButtonSendDisappearingInk.CheckedChanged += radioButtons_CheckedChanged;
            textBoxNote.Enter += textBoxNote_Enter;
            if (_snoozeAllowed)
            {
                checkBoxDisableRecommendation.CheckedChanged += checkBoxDisableRecommendation_CheckedChanged;
            }
        }

        private void PictureBoxLogo_Click(object sender, EventArgs e)
        {
            try
            {
                Utilities.StartBrowser(Properties.Resources.MinoZoONELink);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void radioButtons_CheckedChanged(object sender, EventArgs e)
        {
            SetNoteControls();
        }

        /// <summary>
        /// The recipient groups and the text apply only to a side note or disappearing ink; the box
        /// prompts for the chosen one while nothing is typed.
        /// </summary>
        private void SetNoteControls()
        {
            bool note = SendSideNote || SendDisappearingInk;
            checkBoxTo.Enabled = note;
            // CC and BCC can be picked only if the message has those recipients. To is always
            // available with a note.
            checkBoxCC.Enabled = note && _cc;
            checkBoxBCC.Enabled = note && _bcc;
            textBoxNote.Enabled = note;
            // Text the user typed is kept when the choice changes. Only an empty box or a prompt
            // is switched to the prompt for the current choice.
            if (string.IsNullOrEmpty(textBoxNote.Text) || IsPrompt(textBoxNote.Text))
            {
                textBoxNote.Text = SendDisappearingInk ? Properties.Resources.DisappearingInkInstructions : Properties.Resources.SideNotePromptText;
            }
        }

        private bool IsPrompt(string text)
        {
            // The match ignores case, so typed text that equals a prompt in any case is also
            // treated as empty.
            return text.Equals(Properties.Resources.SideNotePromptText, StringComparison.CurrentCultureIgnoreCase)
                || text.Equals(Properties.Resources.DisappearingInkInstructions, StringComparison.CurrentCultureIgnoreCase);
        }

        private void textBoxNote_Enter(object sender, EventArgs e)
        {
            // Clears the prompt on focus so the user types into an empty box.
            if (IsPrompt(textBoxNote.Text))
            {
                textBoxNote.Text = "";
            }
        }

        /// <summary>
        /// Newlines, commas and colons are replaced by their aliases, as in the send options dialog.
        /// </summary>
        private string NoteText()
        {
            string text = textBoxNote.Text;
            // The prompt counts as no text, so an untouched box triggers the blank-text warning in
            // buttonOK_Click.
            if (string.IsNullOrEmpty(text) || IsPrompt(text))
            {
                return "";
            }
            // Each Replace runs on the result of the previous one, so an alias that contains a
            // comma or colon would itself be replaced.
            return text.Replace(Environment.NewLine, Properties.Resources.NewlineAlias)
                .Replace(",", Properties.Resources.CommaAlias)
                .Replace(":", Properties.Resources.ColonAlias);
        }

        // Disabling the recommendation switches to the regular send, as in the other recommendations.
        private void checkBoxDisableRecommendation_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxDisableDuration.Enabled = checkBoxDisableRecommendation.Checked;
            if (checkBoxDisableRecommendation.Checked)
            {
                radioButtonSendRegular.Checked = true;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // A note needs text and at least one recipient group; the dialog stays open.
                if (SendSideNote || SendDisappearingInk)
                {
                    string warning = "";
                    // Recipients are checked before text, so only one warning shows at a time.
                    if (!checkBoxTo.Checked && !checkBoxCC.Checked && !checkBoxBCC.Checked)
                        warning = SendSideNote ? Properties.Resources.SelectSideNoteRecipients : Properties.Resources.SelectInkRecipients;
                    else if (string.IsNullOrEmpty(NoteText()))
                        warning = SendSideNote ? Properties.Resources.SideNoteTextBlank : Properties.Resources.DisappearingInkTextBlank;
                    if (!string.IsNullOrEmpty(warning))
                    {
                        MessageBox.Show(this, warning, Properties.Resources.MinoZoONE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                // The snooze is stored as in the other recommendation dialogs; Permanently also
                // switches the side note recommendation off.
                MinoZoSettingsProvider.RecommendsSideNoteTimedEnabled = !checkBoxDisableRecommendation.Checked;
                if (checkBoxDisableRecommendation.Checked)
                {
                    string duration = comboBoxDisableDuration.Text;
                    // Stays at MaxValue for Permanently and for any text that matches none of the
                    // items. For example, 24 hours chosen at 10:00 stores 10:00 the next day.
                    DateTime reenableTime = DateTime.MaxValue;
                    if (duration == Properties.Resources.TwentyFourHours)
                        reenableTime = DateTime.Now.AddHours(24);
                    else if (duration == Properties.Resources.SevenDays)
                        reenableTime = DateTime.Now.AddDays(7);
                    else if (duration == Properties.Resources.FourteenDays)
                        reenableTime = DateTime.Now.AddDays(14);
                    else if (duration == Properties.Resources.Permanently)
                        MinoZoSettingsProvider.RecommendsSideNoteEnabled = false;
                    // Stored for Permanently too, as MaxValue.
                    MinoZoSettingsProvider.RecommendsSideNoteReenableTime = reenableTime;
                }
                else
                {
                    // MinValue when the box is unchecked, so the recommendation is not snoozed.
                    MinoZoSettingsProvider.RecommendsSideNoteReenableTime = DateTime.MinValue;
                }
                MinoZoSettingsProvider.Save();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            // Runs even when saving the settings fails, so the dialog always closes here. Only the
            // warning above keeps it open, because it returns before DialogResult is set.
            DialogResult = DialogResult.OK;
        }
    }
}
