/*
 * Shows a fixed dialog that asks whether to send a message with the recommended
 * encrypt-and-protect option, as a regular email or with a different feature, and which
 * access-control level to use. The constructor builds the controls, fills their texts, loads the
 * starting choices from MinoZoSettingsProvider and only then attaches the event handlers. The
 * handlers keep the access-control panel and the duration list in step with the send choice.
 * Clicking OK writes the disable choice and its re-enable time back to the settings, saves them
 * and sets DialogResult. The caller then reads the choices through the internal properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace MinoZo
{
    public class LanmeLioRecommendsRDocs : Form
    {
        private ToolTip _toolTip;
        private IContainer components;
        private RadioButton radioButtonDifferentFeature;
        private PictureBox pictureBoxLogo;
        private ComboBox comboBoxDisableDuration;
        private Button buttonOK;
        private CheckBox checkBoxDisableRecommendation;
        private RadioButton radioButtonSendRegular;
        private RadioButton radioButtonSendRecommended;
        private Label labelLanmeLioRecommends;
        /// <summary>
        /// Starts as EncryptProtect; the constructor replaces it with the caller's value.
        /// </summary>
        private SendingOptions _recommendsType = SendingOptions.EncryptProtect;
        private Panel panelRDocs;
        private RadioButton radioButtonLimitReaders;
        private RadioButton radioButtonTrackReaders;
        private RadioButton radioButtonTrackViews;
        private bool _hasPDFAttachment = true;
        /// <summary>
        /// When true, the duration list is filled and the checkbox handler is attached.
        /// </summary>
        private bool _snoozeAllowed = true;

        internal SendingOptions RecommendationType
        {
            get { return _recommendsType; }
        }

        internal RDocsAccessControl AccessControl
        {
            // The three buttons sit in panelRDocs, so they form their own radio group and are
            // checked in the order TrackViews, TrackReaders, LimitReaders. If none is checked,
            // TrackReaders is returned.
            get
            {
                if (radioButtonTrackViews.Checked) return RDocsAccessControl.TrackViews;
                if (radioButtonTrackReaders.Checked) return RDocsAccessControl.TrackReaders;
                if (radioButtonLimitReaders.Checked) return RDocsAccessControl.LimitReaders;
                return RDocsAccessControl.TrackReaders;
            }
        }

        /// <summary>
        /// These three buttons share the form itself as their container, so WinForms lets only one
        /// of them be checked at a time.
        /// </summary>
        internal bool SendRecommended
        {
            get { return radioButtonSendRecommended.Checked; }
        }

        internal bool SendRegular
        {
            get { return radioButtonSendRegular.Checked; }
        }

        internal bool SendOtherFeature
        {
            get { return radioButtonDifferentFeature.Checked; }
        }

        internal bool DisableRecommendation
        {
            get { return checkBoxDisableRecommendation.Checked; }
        }

        /// <summary>
        /// Settings are loaded before the handlers are attached, so the Checked values set in
        /// InitSettings run no handler. InitSettings therefore sets the panel's enabled state
        /// itself.
        /// </summary>
        internal LanmeLioRecommendsRDocs(SendingOptions RecommendType, bool hasPDFAttachment)
        {
            this.InitializeComponent();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);

            _recommendsType = RecommendType;
            _hasPDFAttachment = hasPDFAttachment;
            _snoozeAllowed = true;

            InitLabels();

            InitToolTips();

            InitSettings();

            InitEventHandlers();
        }

        private void InitLabels()
        {
            buttonOK.Text = Properties.Resources.OK;
            pictureBoxLogo.Image = Properties.Resources.MinoZoOne_100x40;
            string recommender = MinoZoSettingsProvider.RecommenderName;
            // A missing or empty recommender name falls back to a resource string, so the format
            // calls below always get a value.
            if (String.IsNullOrEmpty(recommender)) recommender = Properties.Resources.AI;
            radioButtonSendRegular.Text = Properties.Resources.SendAsRegularEmail;
            radioButtonDifferentFeature.Text = Properties.Resources.SendUsingDifferentFeature;
            Text = string.Format(Properties.Resources.LanmeLioRecommendsEncryptionDialogCaption, recommender);
            labelLanmeLioRecommends.Text = String.Format(Properties.Resources.LanmeLioRecommendsEncryptAndProtectLabelCaption,recommender);
            radioButtonSendRecommended.Text = Properties.Resources.SendUsingEncryptProtectRecommendation;
            checkBoxDisableRecommendation.Text = Properties.Resources.DisableEncryptProtectRecommendations;
            radioButtonTrackViews.Text = Properties.Resources.TrackViews;
            radioButtonTrackReaders.Text = Properties.Resources.TrackReaders;
            radioButtonLimitReaders.Text = Properties.Resources.LimitReaders;
        }

        private void InitToolTips()
        {

        }

        private void InitSettings()
        {
            if (MinoZoSettingsProvider.LanmeLioRecommendsAsDefault)
            {
                radioButtonSendRecommended.Checked = true;
            }
            else
            {
                radioButtonSendRegular.Checked = true;
            }
            checkBoxDisableRecommendation.Checked = false;
            comboBoxDisableDuration.Enabled = false;

            // Removes the designer's resource items and adds the same resource strings that
            // buttonOK_Click compares against, so the selected text can be matched exactly.
            comboBoxDisableDuration.Items.Clear();

            if (_snoozeAllowed)
            {
                comboBoxDisableDuration.Items.Add(Properties.Resources.TwentyFourHours);
                comboBoxDisableDuration.Items.Add(Properties.Resources.SevenDays);
                comboBoxDisableDuration.Items.Add(Properties.Resources.FourteenDays);
                comboBoxDisableDuration.Items.Add(Properties.Resources.Permanently);

                // With the DropDownList style, setting Text selects the matching item, so 24 hours
                // is the default duration.
                comboBoxDisableDuration.Text = Properties.Resources.TwentyFourHours;
            }

            // The stored integer is compared with the enum values. An unknown value checks
            // TrackViews, which differs from the TrackReaders fallback in the AccessControl
            // getter.
            if (MinoZoSettingsProvider.RDocsAccessControl == (int)RDocsAccessControl.TrackViews)
            {
                radioButtonTrackViews.Checked = true;
            }
            else if (MinoZoSettingsProvider.RDocsAccessControl == (int)RDocsAccessControl.LimitReaders)
            {
                radioButtonLimitReaders.Checked = true;
            }
            else if (MinoZoSettingsProvider.RDocsAccessControl == (int)RDocsAccessControl.TrackReaders)
            {
                radioButtonTrackReaders.Checked = true;
            }
            else
            {
                radioButtonTrackViews.Checked = true;
            }

            // The access-control choices only apply to a recommended send, so the panel is enabled
            // only while that option is checked.
            if (radioButtonSendRecommended.Checked)
            {
                panelRDocs.Enabled = true;
            }
            else
            {
                panelRDocs.Enabled = false;
            }
        }

        private void InitEventHandlers()
        {
            buttonOK.Click += new EventHandler(buttonOK_Click);

            if (_snoozeAllowed)
            {
                checkBoxDisableRecommendation.CheckedChanged += new EventHandler(checkBoxDisableRecommendation_CheckedChanged);
            }

            pictureBoxLogo.Click += new EventHandler(PictureBoxLogo_Click);

            radioButtonSendRecommended.CheckedChanged += new EventHandler(RadioButtonSendRecommended_CheckedChanged);

        }

        /// <summary>
        /// Runs on both checking and unchecking, because WinForms raises CheckedChanged on each
        /// change. Exceptions are logged and not rethrown, so the dialog stays open.
        /// </summary>
        private void RadioButtonSendRecommended_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if(radioButtonSendRecommended.Checked)
                {
                    panelRDocs.Enabled = true;
                }
                else
                {
                    panelRDocs.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// The logo is styled with a hand cursor and opens the resource link in a browser. Failures
        /// are logged only.
        /// </summary>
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

        /// <summary>
        /// Checking the box enables the duration list and moves the send choice to regular email.
        /// Unchecking it disables the list and returns to the recommended send. Setting
        /// radioButtonSendRecommended.Checked also fires its handler, which updates panelRDocs.
        /// </summary>
        private void checkBoxDisableRecommendation_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxDisableRecommendation.Checked)
            {
                comboBoxDisableDuration.Enabled = true;
                radioButtonSendRecommended.Checked = false;
                radioButtonSendRegular.Checked = true;
            }
            else
            {
                comboBoxDisableDuration.Enabled = false;
                radioButtonSendRecommended.Checked = true;
                radioButtonSendRegular.Checked = false;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            bool globalOptOut = false;
            // Stays MaxValue if the selected text matches none of the four durations, and also for
            // Permanently.
            DateTime ReenableTime = DateTime.MaxValue;
            if (checkBoxDisableRecommendation.Checked)
            {
                string strDisableRecommendationDuration = comboBoxDisableDuration.Text;

                // The duration is chosen by matching the selected text. For example, choosing
                // SevenDays at 09:00 on a Monday gives a re-enable time of 09:00 on the following
                // Monday, in local time.
                if (strDisableRecommendationDuration == Properties.Resources.TwentyFourHours)
                {
                    ReenableTime = DateTime.Now.AddHours(Convert.ToDouble(24));
                }
                else if (strDisableRecommendationDuration == Properties.Resources.SevenDays)
                {
                    ReenableTime = DateTime.Now.AddDays(Convert.ToDouble(7));
                }
                else if (strDisableRecommendationDuration == Properties.Resources.FourteenDays)
                {
                    ReenableTime = DateTime.Now.AddDays(Convert.ToDouble(14));
                }
                else if(strDisableRecommendationDuration == Properties.Resources.Permanently)
                {
                    // Permanently is the only choice that also turns off the separate
                    // RecommendsEncryptEnabled setting.
                    globalOptOut = true;
                    ReenableTime = DateTime.MaxValue;
                }

                MinoZoSettingsProvider.RecommendsEncryptProtectReenableTime = ReenableTime;

                if(globalOptOut)
                {
                    MinoZoSettingsProvider.RecommendsEncryptEnabled = false;
                }
            }
            else
            {
                // MinValue is a re-enable time already in the past, stored when the recommendation
                // is not being disabled.
                MinoZoSettingsProvider.RecommendsEncryptProtectReenableTime = DateTime.MinValue;
            }
            
            // This is set in both branches, so an unchecked box turns the recommendation back on.
            MinoZoSettingsProvider.RecommendsEncryptProtectEnabled = !checkBoxDisableRecommendation.Checked;

            // Saved once, after all the values above are set, so they are persisted together.
            MinoZoSettingsProvider.Save();

            // Setting DialogResult closes a form shown with ShowDialog and passes OK to the
            // caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary> <para>
        /// Dispose(disposing As Boolean) </para><para>
        /// Overrides Dispose(). </para><para>
        /// </para><para>
        /// Clean up any resources being used.</para>
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call and not during
            // finalization.
            if (disposing & components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> <para>
        /// InitializeComponent() </para><para>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.</para>
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanmeLioRecommendsRDocs));
            this.radioButtonDifferentFeature = new System.Windows.Forms.RadioButton();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.comboBoxDisableDuration = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.checkBoxDisableRecommendation = new System.Windows.Forms.CheckBox();
            this.radioButtonSendRegular = new System.Windows.Forms.RadioButton();
            this.radioButtonSendRecommended = new System.Windows.Forms.RadioButton();
            this.labelLanmeLioRecommends = new System.Windows.Forms.Label();
            this.panelRDocs = new System.Windows.Forms.Panel();
            this.radioButtonLimitReaders = new System.Windows.Forms.RadioButton();
            this.radioButtonTrackReaders = new System.Windows.Forms.RadioButton();
            this.radioButtonTrackViews = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.panelRDocs.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButtonDifferentFeature
            // 
            resources.ApplyResources(this.radioButtonDifferentFeature, "radioButtonDifferentFeature");
            this.radioButtonDifferentFeature.Name = "radioButtonDifferentFeature";
            this.radioButtonDifferentFeature.UseVisualStyleBackColor = true;
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxLogo.Image = global::MinoZo.Properties.Resources.MinoZoOne_100x40;
            resources.ApplyResources(this.pictureBoxLogo, "pictureBoxLogo");
            this.pictureBoxLogo.InitialImage = global::MinoZo.Properties.Resources.MinoZoOne_100x40;
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.TabStop = false;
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
            // buttonOK
            // 
            this.buttonOK.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = false;
            // 
            // checkBoxDisableRecommendation
            // 
            resources.ApplyResources(this.checkBoxDisableRecommendation, "checkBoxDisableRecommendation");
            this.checkBoxDisableRecommendation.Name = "checkBoxDisableRecommendation";
            this.checkBoxDisableRecommendation.UseVisualStyleBackColor = true;
            // 
            // radioButtonSendRegular
            // 
            resources.ApplyResources(this.radioButtonSendRegular, "radioButtonSendRegular");
            this.radioButtonSendRegular.Name = "radioButtonSendRegular";
            this.radioButtonSendRegular.UseVisualStyleBackColor = true;
            // 
            // radioButtonSendRecommended
            // 
            resources.ApplyResources(this.radioButtonSendRecommended, "radioButtonSendRecommended");
            this.radioButtonSendRecommended.Name = "radioButtonSendRecommended";
            this.radioButtonSendRecommended.UseVisualStyleBackColor = true;
            // 
            // labelLanmeLioRecommends
            // 
            resources.ApplyResources(this.labelLanmeLioRecommends, "labelLanmeLioRecommends");
            this.labelLanmeLioRecommends.Name = "labelLanmeLioRecommends";
            // 
            // panelRDocs
            // 
            this.panelRDocs.Controls.Add(this.radioButtonLimitReaders);
            this.panelRDocs.Controls.Add(this.radioButtonTrackReaders);
            this.panelRDocs.Controls.Add(this.radioButtonTrackViews);
            resources.ApplyResources(this.panelRDocs, "panelRDocs");
            this.panelRDocs.Name = "panelRDocs";
            this.panelRDocs.TabStop = true;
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
            resources.ApplyResources(this.radioButtonTrackViews, "radioButtonTrackViews");
            this.radioButtonTrackViews.Name = "radioButtonTrackViews";
            this.radioButtonTrackViews.TabStop = true;
            this.radioButtonTrackViews.UseVisualStyleBackColor = true;
            // 
            // LanmeLioRecommendsRDocs
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelRDocs);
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
            this.Name = "LanmeLioRecommendsRDocs";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.panelRDocs.ResumeLayout(false);
            this.ResumeLayout(false);
          
        }
    }
}
