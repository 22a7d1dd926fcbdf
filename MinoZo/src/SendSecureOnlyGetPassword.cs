using System;
using System.Drawing;
using System.Windows.Forms;

namespace MinoZo
{
    /// <summary>
    /// Password dialog of the secure-only configuration. After Send the caller reads
    /// SendOptionSelected and Password; the receive mode goes to Connect.Globals.
    /// </summary>
    internal partial class SendSecureOnlyGetPassword : Form
    {
        /// <summary>
        /// Always Encrypt here, because both the field default and Send set it to Encrypt.
        /// </summary>
        internal SendingOptions SendOptionSelected { get { return _sendingOptions; } }

        /// <summary>
        /// Empty after Cancel.
        /// </summary>
        internal string Password { get { return _password; } }

        private SendingOptions _sendingOptions = SendingOptions.Encrypt;
        private string _password = "";
        private bool _showEncryptionPassword;
        private int _id;

        internal SendSecureOnlyGetPassword(int id)
        {
            InitializeComponent();
            // The layout was designed for a font measuring 6 x 13 pixels. With AutoScaleMode.Font,
            // the form scales by the ratio to the current font, so a 7-wide font widens controls
            // by 7/6.
            AutoScaleDimensions = new SizeF(6F, 13F);
            _id = id;
            // Handlers are attached last, so setting up the controls raises none of them.
            InitLabels();
            InitSettings();
            InitEventHandlers();
        }

        private void InitLabels()
        {
            try
            {
                Text = Properties.Resources.SecureEmail;
                pictureBoxLogo.Image = Properties.Resources.MinoZoOne_100x40;
                pictureBoxHelp.Image = Properties.Resources.Question_Mark_24X24;
                labelSendASecureEmail.Text = Properties.Resources.SendASecureEmail;
                labelPassword.Text = Properties.Resources.PasswordColon;
                radioButtonTransmission.Text = Properties.Resources.TransmissionEncryption;
                radioButtonMessageLevel.Text = Properties.Resources.MessageLevelEncryption;
                buttonSend.Text = Properties.Resources.Send;
                buttonCancel.Text = Properties.Resources.Cancel;
                labelVersion.Text = string.Format(Properties.Resources.AddinVersion, Utilities.AssemblyVersion);
            }
            catch (Exception ex)
            {
                // A failure here is logged and the dialog still opens, possibly with some texts or
                // images missing.
                Logger.LogException(ex, ex.Message);
            }
        }

        private void InitSettings()
        {
            try
            {
                // The TLS default decides which radio button starts checked. When the TLS choice
                // is not enabled, both buttons are disabled and that default is what Send uses.
                radioButtonTransmission.Checked = MinoZoSettingsProvider.SecurMailAdvancedTLSDefault;
                radioButtonMessageLevel.Checked = !MinoZoSettingsProvider.SecurMailAdvancedTLSDefault;
                radioButtonTransmission.Enabled = MinoZoSettingsProvider.SecurMailAdvancedTLSEnabled;
                radioButtonMessageLevel.Enabled = MinoZoSettingsProvider.SecurMailAdvancedTLSEnabled;

                // A password kept from an earlier send is offered masked; otherwise the placeholder
                // is shown in plain text.
                if (!string.IsNullOrEmpty(Connect.Globals.Password))
                {
                    textBoxPassword.Text = Connect.Globals.Password;
                    _showEncryptionPassword = false;
                }
                else
                {
                    // While the placeholder is shown, Send stays disabled until a password is
                    // typed.
                    textBoxPassword.Text = Properties.Resources.RandomPasswordEdit;
                    _showEncryptionPassword = true;
                }
                ShowPasswordState();
                // Called directly because the TextChanged handler is not attached yet; this sets
                // the initial enabled state of Send.
                textBoxPassword_TextChanged(null, null);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void InitEventHandlers()
        {
            pictureBoxLogo.Click += PictureBoxLogo_Click;
            pictureBoxHelp.Click += pictureBoxHelp_Click;
            pictureBoxEncryptionEye.Click += PictureBoxEncryptionEye_Click;
            textBoxPassword.TextChanged += textBoxPassword_TextChanged;
            textBoxPassword.Enter += textBoxPassword_Enter;
            buttonSend.Click += buttonSend_Click;
            buttonCancel.Click += buttonCancel_Click;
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

        private void pictureBoxHelp_Click(object sender, EventArgs e)
        {
            Utilities.StartBrowser(Properties.Resources.SupportLink);
        }

        private void PictureBoxEncryptionEye_Click(object sender, EventArgs e)
        {
            // The placeholder is never masked.
            _showEncryptionPassword = !_showEncryptionPassword
                || textBoxPassword.Text.Equals(Properties.Resources.RandomPasswordEdit, StringComparison.CurrentCultureIgnoreCase);
            ShowPasswordState();
        }

        private void ShowPasswordState()
        {
            // '\0' turns masking off; any other character masks every typed character.
            textBoxPassword.PasswordChar = _showEncryptionPassword ? '\0' : '•';
            pictureBoxEncryptionEye.Image = _showEncryptionPassword
                ? Properties.Resources.password_eye_icon_8
                : Properties.Resources.password_eye_icon_8___Strikethrough;
        }

        private void textBoxPassword_Enter(object sender, EventArgs e)
        {
            // The placeholder is cleared so typing starts in an empty, masked box.
            if (textBoxPassword.Text.Equals(Properties.Resources.RandomPasswordEdit, StringComparison.CurrentCultureIgnoreCase))
            {
                // Clearing the text raises TextChanged, which disables Send until something is
                // typed.
                textBoxPassword.Text = "";
                _showEncryptionPassword = false;
                ShowPasswordState();
            }
        }

        /// <summary>
        /// Send needs typed text that is not the placeholder, as in the other secure dialogs.
        /// </summary>
        private void textBoxPassword_TextChanged(object sender, EventArgs e)
        {
            // The comparison ignores case, so text that differs from the placeholder only in case
            // also keeps Send disabled.
            buttonSend.Enabled = !string.IsNullOrEmpty(textBoxPassword.Text)
                && !textBoxPassword.Text.Equals(Properties.Resources.RandomPasswordEdit, StringComparison.CurrentCultureIgnoreCase);
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            try
            {
                _sendingOptions = SendingOptions.Encrypt;
                _password = textBoxPassword.Text;
                // The receive mode is written to the shared globals only on Send; Cancel leaves
                // the previous value in place.
                Connect.Globals.EncryptionReceiveOptions = radioButtonTransmission.Checked
                    ? EncryptReceiveOptions.Encrypt_Transmission
                    : EncryptReceiveOptions.Encrypt_Message_Level;
                DialogResult = DialogResult.OK;
                Cursor = Cursors.WaitCursor;
                Close();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // A cancelled dialog never hands a password to the caller.
            _password = "";
            // Escape also runs this handler, because the designer sets this button as
            // CancelButton.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
