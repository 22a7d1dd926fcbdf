using System;
using System.Drawing;
using System.Windows.Forms;

namespace MinoZo
{
    /// <summary>
    /// Confirms a hand-over to RSign or RDocs. OK goes ahead, Cancel keeps the message. The
    /// "do not show again" choice turns off the warning setting of the service it was shown for.
    /// </summary>
    internal partial class SendToRSign : Form
    {
        /// <summary>
        /// True selects the RSign warning setting, false the RDocs one.
        /// </summary>
        private readonly bool _messageTypeRSign;

        internal SendToRSign(Bitmap image, string message, string caption, Bitmap logo, bool messageTypeRSign)
        {
            InitializeComponent();
            AutoScaleDimensions = new SizeF(6F, 13F);
            _messageTypeRSign = messageTypeRSign;
            try
            {
                Text = caption;
                pictureBoxImage.Image = image;
                pictureBoxLogo.Image = logo;
                labelMessage.Text = message;
                checkBoxDoNotShowAgain.Text = Properties.Resources.DoNotShowAgain;
                buttonOK.Text = Properties.Resources.OK;
                buttonCancel.Text = Properties.Resources.Cancel;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            // Handlers are attached after the try, so the buttons work even if setting the texts
            // failed.
            buttonOK.Click += buttonOK_Click;
            buttonCancel.Click += buttonCancel_Click;
            pictureBoxLogo.Click += PictureBoxLogo_Click;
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

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (checkBoxDoNotShowAgain.Checked)
                {
                    if (_messageTypeRSign)
                        MinoZoSettingsProvider.ShowSendToRSignWarning = false;
                    else
                        MinoZoSettingsProvider.ShowSendToRDocsWarning = false;
                    // Settings are saved only when the box is checked on OK; on Cancel the box is
                    // ignored.
                    MinoZoSettingsProvider.Save();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            // Set outside the try, so a failed save still lets the hand-over go ahead.
            DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The designer already gives this button DialogResult.Cancel, and Escape reaches it
            // through CancelButton.
            DialogResult = DialogResult.Cancel;
        }
    }
}
