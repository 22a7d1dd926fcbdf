/*
 * Runs a modal dialog that asks for a password, checks it live against length and character rules
 * from MinoZoSettingsProvider, and hands the accepted text back through Password. The constructor
 * pre-fills the box with a configured prompt or a resource placeholder. Enter clears that
 * pre-fill, TextChanged enables Send only for a valid entry, and Leave explains any rule that was
 * missed. An eye icon toggles masking, but the placeholder itself always stays readable. Send
 * copies the text into _password before closing. Cancel empties it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace MinoZo
{
    // ReSharper disable once InconsistentNaming
    internal class LanmeLioRequiresPassword : Form
    {
        /// <summary>
        /// True while the box shows its text unmasked. The eye image and PasswordChar are kept in
        /// step with it, and the placeholder forces it to true.
        /// </summary>
        private bool _showEncryptionPassword;
        /// <summary>
        /// Read by the caller through Password after the dialog closes. Only Send fills it and
        /// Cancel resets it, so it stays empty unless Send was clicked.
        /// </summary>
        private string _password = "";

        private IContainer components = null;
        private PictureBox pictureBoxHelp;
        private Label labelVersion;
        private TextBox textBoxPassword;
        private Button buttonCancel;
        private Button buttonSend;
        private RadioButton radioButtonEncrypt;
        private PictureBox pictureBoxLogo;
        private Label labelLogo;
        private PictureBox pictureBoxEncryptionEye;

        // ReSharper disable once InconsistentNaming
        internal LanmeLioRequiresPassword()
        {
            // Handlers are attached last, so the text InitSettings writes into the box raises no
            // TextChanged handling. InitSettings runs validation itself through
            // SetupEncryptSettings instead.
            InitializeComponent();
            AutoScaleDimensions = new SizeF(6F, 13F);
            InitLabels();
            InitSettings();
            InitEventHandlers();
        }

        private void InitLabels()
        {
            Text = Properties.Resources.SendOptionsFormText;
            pictureBoxLogo.Image = Properties.Resources.MinoZoOne_100x40;
            buttonCancel.Text = Properties.Resources.Cancel;
            buttonSend.Text = Properties.Resources.Send;
            labelLogo.Text = Properties.Resources.SendOptionsLogoLabel;
            radioButtonEncrypt.Text = Properties.Resources.SendOptionsEncryptRadioLabel;
            pictureBoxHelp.Image = Properties.Resources.Question_Mark_24X24;
        }

        /// <summary>
        /// Pre-fills the box with the configured prompt when one is set, otherwise with the
        /// placeholder resource. It then decides the starting mask from that text.
        /// </summary>
        private void InitSettings()
        {
            labelVersion.Text = string.Format(Properties.Resources.AddinVersion, AssemblyVersion);
            radioButtonEncrypt.Checked = true;
            // Send starts disabled, and the validation that follows keeps it so, because neither
            // the prompt nor the placeholder is ever accepted as a password.
            buttonSend.Enabled = false;
            if (!string.IsNullOrEmpty(MinoZoSettingsProvider.LanmeLioRequiresPasswordPrompt))
            {
                textBoxPassword.Text = MinoZoSettingsProvider.LanmeLioRequiresPasswordPrompt;
            }
            else
            {
                textBoxPassword.Text = Properties.Resources.InsertUniquePassword;
            }
            SetupEncryptSettings();
            // The placeholder is shown readable with the open-eye image. Any other pre-fill, the
            // configured prompt included, starts masked with the struck-through eye.
            if (textBoxPassword.Text.Equals(Properties.Resources.InsertUniquePassword, StringComparison.CurrentCultureIgnoreCase))
            {
                _showEncryptionPassword = true;
                pictureBoxEncryptionEye.Image = Properties.Resources.password_eye_icon_8;
                textBoxPassword.PasswordChar = '\x0';
            }
            else
            {
                _showEncryptionPassword = false;
                pictureBoxEncryptionEye.Image = Properties.Resources.password_eye_icon_8___Strikethrough;
                textBoxPassword.PasswordChar = '•';
            }
        }

        private void InitEventHandlers()
        {
            pictureBoxEncryptionEye.Click += PictureBoxEncryptionEye_Click;
            buttonSend.Click += buttonSend_Click;
            buttonCancel.Click += buttonCancel_Click;
            pictureBoxHelp.Click += buttonHelp_Click;
            textBoxPassword.Enter += textBoxPassword_Enter;
            textBoxPassword.Leave += textBoxPassword_Leave;
            textBoxPassword.TextChanged += textBoxPassword_TextChanged;
            pictureBoxLogo.Click += PictureBoxLogo_Click;
        }

        /// <summary>
        /// Opens a browser at the resource link. A failure is logged and not shown to the user.
        /// </summary>
        private void PictureBoxLogo_Click(object sender, EventArgs e)
        {
            try
            {
                Utilities.StartBrowser(Properties.Resources.MinoZoONELink);
            }
            catch (Exception x)
            {
                Logger.LogException(x, x.Message);
            }
        }

        /// <summary>
        /// Flips between shown and masked. A '\x0' PasswordChar turns masking off and '•' turns it
        /// on.
        /// </summary>
        private void PictureBoxEncryptionEye_Click(object sender, EventArgs e)
        {
            try
            {
                _showEncryptionPassword = !_showEncryptionPassword;
                if (_showEncryptionPassword)
                {
                    textBoxPassword.PasswordChar = '\x0';
                    pictureBoxEncryptionEye.Image = Properties.Resources.password_eye_icon_8;
                }
                else if (textBoxPassword.Text.Equals(Properties.Resources.InsertUniquePassword, StringComparison.CurrentCultureIgnoreCase))
                {
                    // Masking the placeholder would hide the hint, so while it is present the
                    // toggle is undone and the flag is forced back to true.
                    textBoxPassword.PasswordChar = '\x0';
                    pictureBoxEncryptionEye.Image = Properties.Resources.password_eye_icon_8;
                    _showEncryptionPassword = true;
                }
                else
                {
                    textBoxPassword.PasswordChar = '•';
                    pictureBoxEncryptionEye.Image = Properties.Resources.password_eye_icon_8___Strikethrough;
                }
            }
            catch (Exception x)
            {
                Logger.LogException(x, x.Message);
            }
        }

        /// <summary>
        /// Revalidates on every edit, so Send follows the text keystroke by keystroke.
        /// </summary>
        private void textBoxPassword_TextChanged(object sender, EventArgs e)
        {
            PasswordValidator();
        }

        /// <summary>
        /// Leaving the box reports unmet rules in a message box. Send itself is governed only by
        /// PasswordValidator.
        /// </summary>
        private void textBoxPassword_Leave(object sender, EventArgs e)
        {
            PasswordHandler();
        }

        /// <summary>
        /// On focus, removes the placeholder or the configured prompt (compared ignoring case) so
        /// the user types into an empty box. Afterwards it reapplies masking from
        /// _showEncryptionPassword.
        /// </summary>
        private void textBoxPassword_Enter(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(textBoxPassword.Text))
                {
                    if (textBoxPassword.Text.Equals(Properties.Resources.InsertUniquePassword, StringComparison.CurrentCultureIgnoreCase))
                    {
                        // Assigning Text here raises TextChanged, which validates the now empty
                        // box and disables Send.
                        textBoxPassword.Text = "";
                    }
                    else if (!string.IsNullOrEmpty(MinoZoSettingsProvider.LanmeLioRequiresPasswordPrompt)
                        && textBoxPassword.Text.Equals(MinoZoSettingsProvider.LanmeLioRequiresPasswordPrompt, StringComparison.CurrentCultureIgnoreCase))
                    {
                        textBoxPassword.Text = "";
                    }
                }
                if (_showEncryptionPassword)
                {
                    textBoxPassword.PasswordChar = '\x0';
                }
                else
                {
                    textBoxPassword.PasswordChar = '•';
                }
                PasswordValidator();
            }
            catch (Exception x)
            {
                Logger.LogException(x, x.Message);
            }
        }

        /// <summary>
        /// Empties _password so a cancelled dialog never returns text typed before cancelling.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            _password = "";
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// The password is captured before Close so it is already set when ShowDialog returns OK to
        /// the caller.
        /// </summary>
        private void buttonSend_Click(object sender, EventArgs e)
        {
            SetSendingOptions();
            DialogResult = DialogResult.OK;
            Cursor = Cursors.WaitCursor;
            Close();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            Utilities.StartBrowser(Properties.Resources.SupportLink);
        }

        /// <summary>
        /// Send is enabled only when the text is non-empty, differs from both the placeholder and
        /// the configured prompt, and passes Utilities.IsPasswordValid with the four rule settings.
        /// If an exception occurs, it is logged and Send keeps its previous state.
        /// </summary>
        private void PasswordValidator()
        {
            try
            {
                // For example, text that equals the configured prompt disables Send without
                // calling IsPasswordValid.
                if (!string.IsNullOrEmpty(textBoxPassword.Text)
                    && !textBoxPassword.Text.Equals(Properties.Resources.InsertUniquePassword, StringComparison.CurrentCultureIgnoreCase)
                    && !textBoxPassword.Text.Equals(MinoZoSettingsProvider.LanmeLioRequiresPasswordPrompt, StringComparison.CurrentCultureIgnoreCase))
                {
                    bool isValid = Utilities.IsPasswordValid(textBoxPassword.Text,
                        MinoZoSettingsProvider.LanmeLioRequiresPasswordLength,
                        MinoZoSettingsProvider.LanmeLioRequiresPasswordUpperCase,
                        MinoZoSettingsProvider.LanmeLioRequiresPasswordNumber,
                        MinoZoSettingsProvider.LanmeLioRequiresPasswordSymbol);
                    if (isValid)
                    {
                        buttonSend.Enabled = true;
                    }
                    else
                    {
                        buttonSend.Enabled = false;
                    }
                }
                else
                {
                    buttonSend.Enabled = false;
                }
            }
            catch (Exception x)
            {
                Logger.LogException(x, x.Message);
            }
        }

        /// <summary>
        /// Uses the same gate as PasswordValidator, so an empty box, the placeholder or the prompt
        /// produces no warning. Otherwise it shows a message listing the rules when the text fails
        /// them.
        /// </summary>
        private void PasswordHandler()
        {
            try
            {
                bool isValid = false;
                if (!string.IsNullOrEmpty(textBoxPassword.Text)
                    && !textBoxPassword.Text.Equals(Properties.Resources.InsertUniquePassword, StringComparison.CurrentCultureIgnoreCase)
                    && !textBoxPassword.Text.Equals(MinoZoSettingsProvider.LanmeLioRequiresPasswordPrompt, StringComparison.CurrentCultureIgnoreCase))
                {
                    isValid = Utilities.IsPasswordValid(textBoxPassword.Text,
                        MinoZoSettingsProvider.LanmeLioRequiresPasswordLength,
                        MinoZoSettingsProvider.LanmeLioRequiresPasswordUpperCase,
                        MinoZoSettingsProvider.LanmeLioRequiresPasswordNumber,
                        MinoZoSettingsProvider.LanmeLioRequiresPasswordSymbol);
                    if (!isValid)
                    {
                        // With a length of 8 and only the uppercase and symbol flags set, the
                        // message is the minimum-length line, then the "must contain" heading,
                        // then one line each for uppercase and symbol.
                        string errorMsg = string.Format(Properties.Resources.PasswordMinimumCharacters, MinoZoSettingsProvider.LanmeLioRequiresPasswordLength.ToString());
                        if (MinoZoSettingsProvider.LanmeLioRequiresPasswordUpperCase ||
                            MinoZoSettingsProvider.LanmeLioRequiresPasswordNumber ||
                            MinoZoSettingsProvider.LanmeLioRequiresPasswordSymbol)
                        {
                            errorMsg += Environment.NewLine + Properties.Resources.PasswordMustContain + Environment.NewLine;
                            if (MinoZoSettingsProvider.LanmeLioRequiresPasswordUpperCase)
                            {
                                errorMsg += string.Format(Properties.Resources.PasswordRequirement, Properties.Resources.UpperCase) + Environment.NewLine;
                            }
                            if (MinoZoSettingsProvider.LanmeLioRequiresPasswordNumber)
                            {
                                errorMsg += string.Format(Properties.Resources.PasswordRequirement, Properties.Resources.Number) + Environment.NewLine;
                            }
                            if (MinoZoSettingsProvider.LanmeLioRequiresPasswordSymbol)
                            {
                                errorMsg += string.Format(Properties.Resources.PasswordRequirement, Properties.Resources.Symbol) + Environment.NewLine;
                            }
                        }
                        MessageBox.Show(this, errorMsg, Properties.Resources.AddinName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception x)
            {
                Logger.LogException(x, x.Message);
            }
        }

        /// <summary>
        /// Enables the box and eye, then validates, so Send reflects the pre-filled text before any
        /// user input.
        /// </summary>
        private void SetupEncryptSettings()
        {
            try
            {
                textBoxPassword.Enabled = true;
                pictureBoxEncryptionEye.Enabled = true;
                PasswordValidator();
            }
            catch (Exception x)
            {
                Logger.LogException(x, x.Message);
            }
        }

        /// <summary>
        /// Detaches each of the eight handlers that InitEventHandlers attaches.
        /// </summary>
        private void RemoveEventHandlers()
        {
            pictureBoxLogo.Click -= PictureBoxLogo_Click;
            pictureBoxEncryptionEye.Click -= PictureBoxEncryptionEye_Click;
            buttonSend.Click -= buttonSend_Click;
            buttonCancel.Click -= buttonCancel_Click;
            pictureBoxHelp.Click -= buttonHelp_Click;
            textBoxPassword.Enter -= textBoxPassword_Enter;
            textBoxPassword.Leave -= textBoxPassword_Leave;
            textBoxPassword.TextChanged -= textBoxPassword_TextChanged;
        }

        private void SetSendingOptions()
        {
            try
            {
                _password = textBoxPassword.Text;
            }
            catch (Exception x)
            {
                Logger.LogException(x, x.Message);
            }
        }

        /// <summary>
        /// Full version of the executing assembly, shown in labelVersion through the AddinVersion
        /// format.
        /// </summary>
        private string AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        /// <summary>
        /// Empty until Send is clicked, and empty again after Cancel.
        /// </summary>
        internal string Password
        {
            get
            {
                return _password;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and applies localized layout from the form's resources. InitLabels
        /// later replaces texts and images. ControlBox is off, and buttonCancel carries
        /// DialogResult.Cancel as the CancelButton, so Escape closes the form with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LanmeLioRequiresPassword));
            pictureBoxHelp = new PictureBox();
            labelVersion = new Label();
            textBoxPassword = new TextBox();
            buttonCancel = new Button();
            buttonSend = new Button();
            radioButtonEncrypt = new RadioButton();
            pictureBoxLogo = new PictureBox();
            labelLogo = new Label();
            pictureBoxEncryptionEye = new PictureBox();
            ((ISupportInitialize)pictureBoxHelp).BeginInit();
            ((ISupportInitialize)pictureBoxLogo).BeginInit();
            ((ISupportInitialize)pictureBoxEncryptionEye).BeginInit();
            SuspendLayout();
            // pictureBoxHelp
            pictureBoxHelp.BackColor = Color.White;
            pictureBoxHelp.Image = Properties.Resources.Question_Mark_24X24;
            resources.ApplyResources(pictureBoxHelp, "pictureBoxHelp");
            pictureBoxHelp.Name = "pictureBoxHelp";
            pictureBoxHelp.TabStop = false;
            // labelVersion
            resources.ApplyResources(labelVersion, "labelVersion");
            labelVersion.ForeColor = SystemColors.ControlDark;
            labelVersion.Name = "labelVersion";
            // textBoxPassword
            textBoxPassword.BackColor = Color.White;
            textBoxPassword.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(textBoxPassword, "textBoxPassword");
            textBoxPassword.Name = "textBoxPassword";
            // buttonCancel
            buttonCancel.BackColor = Color.White;
            buttonCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.Name = "buttonCancel";
            buttonCancel.UseVisualStyleBackColor = false;
            // buttonSend
            buttonSend.BackColor = Color.White;
            resources.ApplyResources(buttonSend, "buttonSend");
            buttonSend.Name = "buttonSend";
            buttonSend.UseVisualStyleBackColor = false;
            // radioButtonEncrypt
            resources.ApplyResources(radioButtonEncrypt, "radioButtonEncrypt");
            radioButtonEncrypt.Name = "radioButtonEncrypt";
            radioButtonEncrypt.UseVisualStyleBackColor = true;
            // pictureBoxLogo
            pictureBoxLogo.BackColor = Color.White;
            pictureBoxLogo.Cursor = Cursors.Hand;
            pictureBoxLogo.Image = Properties.Resources.MinoZoOne_100x40;
            resources.ApplyResources(pictureBoxLogo, "pictureBoxLogo");
            pictureBoxLogo.InitialImage = Properties.Resources.MinoZoOne_100x40;
            pictureBoxLogo.Name = "pictureBoxLogo";
            pictureBoxLogo.TabStop = false;
            // labelLogo
            resources.ApplyResources(labelLogo, "labelLogo");
            labelLogo.Name = "labelLogo";
            // pictureBoxEncryptionEye
            pictureBoxEncryptionEye.BackColor = Color.White;
            pictureBoxEncryptionEye.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(pictureBoxEncryptionEye, "pictureBoxEncryptionEye");
            pictureBoxEncryptionEye.Image = Properties.Resources.password_eye_icon_8___Strikethrough;
            pictureBoxEncryptionEye.Name = "pictureBoxEncryptionEye";
            pictureBoxEncryptionEye.TabStop = false;
            // LanmeLioRequiresPassword
            AcceptButton = buttonSend;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            CancelButton = buttonCancel;
            ControlBox = false;
            Controls.Add(pictureBoxEncryptionEye);
            Controls.Add(pictureBoxHelp);
            Controls.Add(labelVersion);
            Controls.Add(textBoxPassword);
            Controls.Add(buttonCancel);
            Controls.Add(buttonSend);
            Controls.Add(radioButtonEncrypt);
            Controls.Add(pictureBoxLogo);
            Controls.Add(labelLogo);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "LanmeLioRequiresPassword";
            ((ISupportInitialize)pictureBoxHelp).EndInit();
            ((ISupportInitialize)pictureBoxLogo).EndInit();
            ((ISupportInitialize)pictureBoxEncryptionEye).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
