using System;
using System.Drawing;
using System.Windows.Forms;

namespace MinoZo
{
    /// <summary>
    /// Pricing information shown before a sealed send. OK continues the send, Cancel stops it.
    /// </summary>
    internal partial class LanmeLioCost : Form
    {
        internal LanmeLioCost()
        {
            InitializeComponent();
            // InitializeComponent sets only AutoScaleMode. These are the base dimensions that font
            // scaling measures against.
            AutoScaleDimensions = new SizeF(6F, 13F);
            InitLabels();
            InitSettings();
            InitEventHandlers();
        }

        private void InitLabels()
        {
            // A failure here is only logged. The dialog still shows with whatever texts were set
            // before the failure.
            try
            {
                Text = Properties.Resources.MinoZoONE;
                pictureBoxLogo.Image = Properties.Resources.MinoZoOne_100x40;
                // The administrator's text, or the built-in one when none is configured.
                labelPricing.Text = string.IsNullOrEmpty(MinoZoSettingsProvider.PricingInformationDialogText)
                    ? Properties.Resources.PricingInformationDialogDefaultText
                    : MinoZoSettingsProvider.PricingInformationDialogText;
                checkBoxShowAgain.Text = Properties.Resources.ShowMeThisAgain;
                buttonOK.Text = Properties.Resources.OK;
                buttonCancel.Text = Properties.Resources.Cancel;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void InitSettings()
        {
            try
            {
                // The administrator decides whether the user may stop the dialog from showing.
                checkBoxShowAgain.Visible = MinoZoSettingsProvider.PricingDialogShowAgain;
                // Checked by default, so pressing OK without touching the box keeps the dialog
                // showing next time.
                checkBoxShowAgain.Checked = true;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void InitEventHandlers()
        {
            buttonOK.Click += buttonOK_Click;
            buttonCancel.Click += buttonCancel_Click;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // A hidden box never turns the dialog off. The setting is only ever switched to
                // false here, never back to true.
                if (checkBoxShowAgain.Visible && !checkBoxShowAgain.Checked)
                {
                    MinoZoSettingsProvider.ShowPricingInformationDialog = false;
                    // Saved only when the setting actually changes.
                    MinoZoSettingsProvider.Save();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            // OK is returned even if saving failed, so the send still continues.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
