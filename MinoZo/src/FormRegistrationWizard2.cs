using System;
using System.Drawing;
using System.Windows.Forms;

namespace MinoZo
{
    /// <summary>
    /// Second registration page, for an account that is registered but not yet activated: it can
    /// send the activation link again, or log in once the account is activated.
    /// </summary>
    internal partial class FormRegistrationWizard2 : Form
    {
        internal FormRegistrationWizard2()
        {
            InitializeComponent();
            AutoScaleDimensions = new SizeF(6F, 13F);
            InitLabels();
            InitEventHandlers();
        }

        private void InitLabels()
        {
            try
            {
                Text = Properties.Resources.MinoZoONE;
                pictureBoxLogo.Image = Properties.Resources.MinoZoOne_100x40;
                labelWelcome.Text = Properties.Resources.AccountActivation;
                // The resource is a format string, and {0} receives the mailbox's default address.
                labelActivation.Text = string.Format(Properties.Resources.RegistrationActivationText, Connect.Globals.DefaultEmailAddress);
                linkLabelResendActivation.Text = Properties.Resources.RegistrationResendActivation;
                buttonLogin.Text = Properties.Resources.Login;
                buttonClose.Text = Properties.Resources.Close;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void InitEventHandlers()
        {
            pictureBoxLogo.Click += PictureBoxLogo_Click;
            linkLabelResendActivation.Click += linkLabelResendActivation_Click;
            buttonLogin.Click += buttonLogin_Click;
            buttonClose.Click += buttonClose_Click;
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

        /// <summary>
        /// The link always goes to the default address of the mailbox, which is the registered one.
        /// </summary>
        private void linkLabelResendActivation_Click(object sender, EventArgs e)
        {
            string message = "";
            MessageBoxIcon icon = MessageBoxIcon.Information;
            try
            {
                Cursor = Cursors.WaitCursor;
                // A failure shows the service's message as a warning, or nothing if the service
                // sent none. A success without a message repeats the activation hint.
                if (!Connect.Globals.LargeMailAPI.ResendActivationLink(Connect.Globals.DefaultEmailAddress, out message))
                {
                    icon = MessageBoxIcon.Warning;
                }
                else if (string.IsNullOrEmpty(message))
                {
                    message = labelActivation.Text;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                // The exception text is shown with an error icon.
                message = ex.Message;
                icon = MessageBoxIcon.Error;
            }
            // Reached on every path, since all exceptions are caught above.
            Cursor = Cursors.Default;
            if (!string.IsNullOrEmpty(message))
            {
                MessageBox.Show(this, message, Properties.Resources.LanmeLio, MessageBoxButtons.OK, icon);
            }
        }

        /// <summary>
        /// Login is possible only once the account is activated. The credentials stored by the
        /// registration are tried first; without them, or if they are refused, the login dialog
        /// asks for them.
        /// </summary>
        private void buttonLogin_Click(object sender, EventArgs e)
        {
            string message = "";
            bool validated = false;
            bool loggedIn = false;
            REST_API api = Connect.Globals.LargeMailAPI;
            try
            {
                Cursor = Cursors.WaitCursor;
                // If this throws, validated stays false and the warning below shows the exception
                // text.
                validated = api.IsUserValidated(Connect.Globals.DefaultEmailAddress, out message);
                // Stored credentials are tried only when both are present. They are kept
                // RSA-encrypted in the settings.
                if (validated && !string.IsNullOrEmpty(MinoZoSettingsProvider.LargeMailEmailAddress)
                    && !string.IsNullOrEmpty(MinoZoSettingsProvider.LargeMailPassword))
                {
                    Crypto crypto = new Crypto();
                    loggedIn = api.GetToken(crypto.RSADecrypt(MinoZoSettingsProvider.LargeMailEmailAddress),
                        crypto.RSADecrypt(MinoZoSettingsProvider.LargeMailPassword));
                    if (loggedIn)
                    {
                        // The token is saved only after GetToken accepted the credentials.
                        Utilities.SaveLargeMailToken();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                message = ex.Message;
            }
            Cursor = Cursors.Default;

            try
            {
                if (!validated)
                {
                    // Not activated yet: the service's reason, or the activation hint.
                    MessageBox.Show(this, string.IsNullOrEmpty(message) ? labelActivation.Text : message,
                        Properties.Resources.LanmeLio, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The success notice is shown only for the stored-credentials path. No notice
                // follows the login dialog.
                if (loggedIn)
                {
                    MessageBox.Show(this, Properties.Resources.LargeMailLoginSuccess, Properties.Resources.LanmeLio,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Reached when the stored credentials are missing, refused, or failed to
                    // decrypt.
                    LargeMailLogin login = new LargeMailLogin(api);
                    loggedIn = login.ShowDialog(this) == DialogResult.OK;
                    // A form shown with ShowDialog is not disposed on close, so it is disposed
                    // here.
                    login.Dispose();
                }
                if (loggedIn)
                {
                    // The caller sees OK only after a successful login. Otherwise this page stays
                    // open.
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Gives the same result as Escape, since this button is the CancelButton.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
