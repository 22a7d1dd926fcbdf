/*
 * Shows a dialog where the user picks how a message is sent: marked (Registered), unmarked, or
 * encrypted with a password. The constructor takes a preselected option and a rule flag.
 * InitSettings checks the matching radio button and fills the password box from the session
 * password, a configured prompt or a built-in placeholder, and only after that are the event
 * handlers attached. While the dialog is open, PasswordValidator enables Send only for a password
 * that Utilities.IsPasswordValid accepts, and PasswordHandler warns when the box loses focus. On
 * Send, SetSendingOptions maps the checked radio button to SendOptionSelected and Password, which
 * the caller reads after an OK close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MinoZo
{
    internal class MarkedUnmarkedSecure : Form
    {
        /// <summary>
        /// True while the password box shows its text in clear (PasswordChar '\0'); the eye icon
        /// and the masking are always set together with it.
        /// </summary>
        private bool _showEncryptionPassword;
        /// <summary>
        /// Only consulted for an encrypted start, where it locks the Registered and Unmarked
        /// choices so the user cannot leave encryption.
        /// </summary>
        private bool _fromRule;
        /// <summary>
        /// Set once in the constructor, for any of the three encrypt variants, and read only by
        /// InitSettings.
        /// </summary>
        private bool _encrypted;

        private System.ComponentModel.IContainer components;
        private Label labelLogo;
        private PictureBox pictureBoxLogo;
        private RadioButton radioButtonRegistered;
        private RadioButton radioButtonUnmarked;
        private RadioButton radioButtonEncrypt;
        private Label labelOptions;
        private Button buttonSend;
        private Button buttonCancel;
        private TextBox textBoxPassword;
        private Label labelVersion;
        private PictureBox pictureBoxHelp;
        private PictureBox pictureBoxEncryptionEye;

        /// <summary>
        /// Read by the caller after the dialog closes; after Send it holds Encrypt, Registered,
        /// Unmarked or None, never an encrypt sub-variant.
        /// </summary>
        internal SendingOptions SendOptionSelected => _sendingOptions;

        /// <summary>
        /// Empty unless Send was pressed with Encrypt checked; Cancel also clears it.
        /// </summary>
        internal string Password => _password;

        private string _password = "";
        /// <summary>
        /// Replaced by the constructor argument; on Cancel it keeps that argument unchanged.
        /// </summary>
        private SendingOptions _sendingOptions = SendingOptions.Registered;

        /// <summary>
        /// InitializeComponent must run first because it creates every control the later steps
        /// touch.
        /// </summary>
        internal MarkedUnmarkedSecure(SendingOptions options, bool fromRule)
        {
            InitializeComponent();

            AutoScaleDimensions = new SizeF(6F, 13F);
            _sendingOptions = options;
            _fromRule = fromRule;

            // Example: an incoming Encrypt_Transmission sets _encrypted, so the Encrypt radio is
            // checked, but a Send returns plain Encrypt.
            if (_sendingOptions == SendingOptions.Encrypt || _sendingOptions == SendingOptions.Encrypt_MessageLevel ||
                _sendingOptions == SendingOptions.Encrypt_Transmission)
            {
                _encrypted = true;
            }

            // Handlers are attached last, so setting Checked and Text during setup fires no
            // CheckedChanged or TextChanged; InitSettings calls SetupEncryptSettings itself to
            // cover this.
            InitLabels();
            InitSettings();
            InitEventHandlers();
        }

        /// <summary>
        /// These resource strings overwrite any text that ApplyResources set in
        /// InitializeComponent.
        /// </summary>
        private void InitLabels()
        {
            // form.
            Text = Properties.Resources.SendOptionsFormText;

            // logo
            pictureBoxLogo.Image = Properties.Resources.MinoZoOne_100x40;

            // buttons.
            buttonCancel.Text = Properties.Resources.Cancel;
            buttonSend.Text = Properties.Resources.Send;

            // labels.
            labelLogo.Text = Properties.Resources.SendOptionsLogoLabel;
            labelOptions.Text = Properties.Resources.SendOptionsOptionsLabel;

            // radio button groups.
            radioButtonRegistered.Text = Properties.Resources.AdvancedTrackAndProveMarked;
            radioButtonUnmarked.Text = Properties.Resources.AdvancedTrackAndProveUnmarked;
            radioButtonEncrypt.Text = Properties.Resources.SendOptionsEncryptRadioLabel;
        }

        /// <summary>
        /// The order is: pick the radio button, fill the password box, let SetupEncryptSettings fix
        /// the enabled states, and only then choose masking from the final text.
        /// </summary>
        private void InitSettings()
        {
            // version label.
            labelVersion.Text = string.Format(Properties.Resources.AddinVersion, AssemblyVersion);

            if (_encrypted) // encryption option.
            {
                radioButtonEncrypt.Checked = true;

                if (_fromRule)
                {
                    radioButtonRegistered.Enabled = false;
                    radioButtonUnmarked.Enabled = false;
                }

                // SetupEncryptSettings below runs PasswordValidator, which recomputes this; a
                // remembered valid session password re-enables Send.
                buttonSend.Enabled = false;
            }
            else if (_sendingOptions == SendingOptions.Unmarked) // unmarked option.
            {
                radioButtonUnmarked.Checked = true;
            }
            else // marked option.
            {
                radioButtonRegistered.Checked = true;
            }

            // password options.
            if (MinoZoSettingsProvider.RememberPassword) // user is asked to remember password
            {
                // Taken from the shared session state, so a password entered in an earlier dialog
                // is prefilled here.
                _password = Connect.Globals.Password;

                if (string.IsNullOrEmpty(_password)) // blank password session.
                {
                    if (!string.IsNullOrEmpty(MinoZoSettingsProvider.PasswordPrompt))
                    {
                        textBoxPassword.Text = MinoZoSettingsProvider.PasswordPrompt;
                    }
                    else
                    {
                        textBoxPassword.Text = Properties.Resources.InsertUniquePassword;
                    }
                }
                else // an existing password in session.
                {
                    textBoxPassword.Text = _password;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(MinoZoSettingsProvider.PasswordPrompt))
                {
                    textBoxPassword.Text = MinoZoSettingsProvider.PasswordPrompt;
                }
                else
                {
                    textBoxPassword.Text = Properties.Resources.InsertUniquePassword;
                }
            }


            // Needed because no CheckedChanged handler was attached when the radio button was
            // checked above.
            SetupEncryptSettings();

            // password character processing.
            if (textBoxPassword.Text.Equals(Properties.Resources.InsertUniquePassword,
               StringComparison.CurrentCultureIgnoreCase))
            {
                _showEncryptionPassword = true;
                pictureBoxEncryptionEye.Image = Properties.Resources.password_eye_icon_8;
                textBoxPassword.PasswordChar = '\0';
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

            radioButtonEncrypt.CheckedChanged += radioButtonEncrypt_CheckedChanged;
            textBoxPassword.Enter += textBoxPassword_Enter;
            textBoxPassword.Leave += textBoxPassword_Leave;
            textBoxPassword.TextChanged += textBoxPassword_TextChanged;
            pictureBoxLogo.Click += PictureBoxLogo_Click;
        }

        /// <summary>
        /// Any failure opening the browser is logged and does not reach the user.
        /// </summary>
        private void PictureBoxLogo_Click(object sender, EventArgs e)
        {
            try
            {
                var linkLocation = Properties.Resources.MinoZoONELink;
                Utilities.StartBrowser(linkLocation);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Flips the clear/masked state; the inner check stops the placeholder from ever being
        /// masked and forces the flag back to true.
        /// </summary>
        private void PictureBoxEncryptionEye_Click(object sender, EventArgs e)
        {
            try
            {
                _showEncryptionPassword = !_showEncryptionPassword;

                if (_showEncryptionPassword)
                {
                    textBoxPassword.PasswordChar = '\0';
                    pictureBoxEncryptionEye.Image = Properties.Resources.password_eye_icon_8;
                }
                else
                {
                    if (textBoxPassword.Text.Equals(Properties.Resources.InsertUniquePassword,
                       StringComparison.CurrentCultureIgnoreCase))
                    {
                        textBoxPassword.PasswordChar = '\0';
                        pictureBoxEncryptionEye.Image = Properties.Resources.password_eye_icon_8;
                        _showEncryptionPassword = true;
                    }
                    else
                    {
                        textBoxPassword.PasswordChar = '•';
                        pictureBoxEncryptionEye.Image = Properties.Resources.password_eye_icon_8___Strikethrough;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Fires on every text change, also when the code itself sets the text, so each assignment
        /// to textBoxPassword.Text re-evaluates Send.
        /// </summary>
        private void textBoxPassword_TextChanged(object sender, EventArgs e)
        {
            PasswordValidator();
        }

        /// <summary>
        /// Focus leaving the box is where an invalid password produces a warning box; typing only
        /// toggles Send.
        /// </summary>
        private void textBoxPassword_Leave(object sender, EventArgs e)
        {
            PasswordHandler();
        }

        /// <summary>
        /// Clears the built-in placeholder or the custom prompt (case-insensitive) so the user
        /// types into an empty box; the validation that follows then disables Send until real input
        /// arrives.
        /// </summary>
        private void textBoxPassword_Enter(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(textBoxPassword.Text))
                {
                    if (textBoxPassword.Text.Equals(Properties.Resources.InsertUniquePassword,
                       StringComparison.CurrentCultureIgnoreCase))
                    {
                        textBoxPassword.Text = "";
                    }
                    else if (!string.IsNullOrEmpty(MinoZoSettingsProvider.PasswordPrompt) &&
                            textBoxPassword.Text.Equals(MinoZoSettingsProvider.PasswordPrompt,
                                StringComparison.CurrentCultureIgnoreCase))
                    {
                        textBoxPassword.Text = "";
                    }
                }

                PasswordValidator();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
           }
	    }

	    /// <summary>
	    /// Runs for both checking and unchecking the Encrypt radio, since a radio button raises
	    /// CheckedChanged when it loses its check too.
	    /// </summary>
	    private void radioButtonEncrypt_CheckedChanged(object sender, EventArgs e)
        {
            SetupEncryptSettings();
        }

        /// <summary>
        /// The button's DialogResult is already Cancel from InitializeComponent; setting it here
        /// and calling Close keeps the result explicit.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            _password = "";

            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// With no radio button checked, SetSendingOptions yields None and the dialog simply stays
        /// open.
        /// </summary>
        private void buttonSend_Click(object sender, EventArgs e)
        {
            SetSendingOptions();

            if (_sendingOptions != SendingOptions.None)
            {
                // Only an Encrypt send has a password to remember. For marked or unmarked sends
                // _password was set to empty by SetSendingOptions, and the remembered one is kept.
                if (MinoZoSettingsProvider.RememberPassword && _sendingOptions == SendingOptions.Encrypt)
                {
                    Connect.Globals.Password = _password; // store pwd in session

                    Crypto crypto = new Crypto();
                    // The session copy stays in clear text; only the value passed through
                    // Crypto.RSAEncrypt is written to the settings and saved.
                    MinoZoSettingsProvider.SecurMailCustomPassword = crypto.RSAEncrypt(Connect.Globals.Password); // save encrypted pwd to config file
                    MinoZoSettingsProvider.Save();
                }

                // The caller sees OK and then reads SendOptionSelected and Password.
                DialogResult = DialogResult.OK;
                Cursor = Cursors.WaitCursor;
                Close();
            }
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            Utilities.StartBrowser(Properties.Resources.SupportLink);
        }

        /// <summary>
        /// Placeholder, prompt or empty text always disables Send; otherwise Send follows
        /// IsPasswordValid with the configured length and upper-case, number and symbol rules. It
        /// does not look at the radio buttons, so SetupEncryptSettings re-enables Send afterwards
        /// for non-encrypted sends.
        /// </summary>
        private void PasswordValidator()
        {
            try
            {
                if (!string.IsNullOrEmpty(textBoxPassword.Text) &&
                    !textBoxPassword.Text.Equals(Properties.Resources.InsertUniquePassword,
                       StringComparison.CurrentCultureIgnoreCase) &&
                    !textBoxPassword.Text.Equals(MinoZoSettingsProvider.PasswordPrompt,
                       StringComparison.CurrentCultureIgnoreCase))
                {
                    var isPWDValid = Utilities.IsPasswordValid(textBoxPassword.Text,
                        MinoZoSettingsProvider.PasswordLength, MinoZoSettingsProvider.PasswordUpperCase,
                        MinoZoSettingsProvider.PasswordNumber, MinoZoSettingsProvider.PasswordSymbol);

                    if (isPWDValid)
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
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Only warns; it never changes Send or the text. Example: length 8 with upper case and
        /// number required gives the minimum-length line, a "must contain" line and two requirement
        /// lines.
        /// </summary>
        private void PasswordHandler()
        {
            try
            {
                var isPWDValid = false;

                if (radioButtonEncrypt.Checked &&
                    !string.IsNullOrEmpty(textBoxPassword.Text) &&
                    !textBoxPassword.Text.Equals(Properties.Resources.InsertUniquePassword,
                       StringComparison.CurrentCultureIgnoreCase) &&
                    !textBoxPassword.Text.Equals(MinoZoSettingsProvider.PasswordPrompt,
                       StringComparison.CurrentCultureIgnoreCase))
                {
                    isPWDValid = Utilities.IsPasswordValid(textBoxPassword.Text,
                        MinoZoSettingsProvider.PasswordLength, MinoZoSettingsProvider.PasswordUpperCase,
                        MinoZoSettingsProvider.PasswordNumber, MinoZoSettingsProvider.PasswordSymbol);

                    if (!isPWDValid)
                    {
                        string pwdMessage = string.Format(Properties.Resources.PasswordMinimumCharacters,
                           MinoZoSettingsProvider.PasswordLength.ToString());

                        // The "must contain" heading is added only when at least one
                        // character-class rule is on; otherwise the message is just the length
                        // line.
                        if (MinoZoSettingsProvider.PasswordUpperCase ||
                           MinoZoSettingsProvider.PasswordNumber ||
                           MinoZoSettingsProvider.PasswordSymbol)
                        {
                            pwdMessage += Environment.NewLine + Properties.Resources.PasswordMustContain +
                               Environment.NewLine;

                            if (MinoZoSettingsProvider.PasswordUpperCase)
                                pwdMessage += string.Format(Properties.Resources.PasswordRequirement,
                               Properties.Resources.UpperCase) + Environment.NewLine;
                            if (MinoZoSettingsProvider.PasswordNumber)
                                pwdMessage += string.Format(Properties.Resources.PasswordRequirement,
                               Properties.Resources.Number) + Environment.NewLine;
                            if (MinoZoSettingsProvider.PasswordSymbol)
                                pwdMessage += string.Format(Properties.Resources.PasswordRequirement,
                               Properties.Resources.Symbol) + Environment.NewLine;
                        }

                        MessageBox.Show(this, pwdMessage, Properties.Resources.AddinName,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Keeps the box and eye usable only for encryption; for other choices it refills an empty
        /// box with the prompt or placeholder.
        /// </summary>
        private void SetupEncryptSettings()
        {
            try
            {
                if (radioButtonEncrypt.Checked) // encryption is true
                {
                    textBoxPassword.Enabled = true;
                    pictureBoxEncryptionEye.Enabled = true;

                    PasswordValidator();
                }
                else // encryption is false
                {
                    textBoxPassword.Enabled = false;
                    pictureBoxEncryptionEye.Enabled = false;

                    if (string.IsNullOrEmpty(textBoxPassword.Text))
                    {
                        if (!string.IsNullOrEmpty(MinoZoSettingsProvider.PasswordPrompt))
                        {
                            // This assignment fires TextChanged, whose validation disables Send,
                            // so the Enabled = true below must come after it.
                            textBoxPassword.Text = MinoZoSettingsProvider.PasswordPrompt;
                        }
                        else
                        {
                            textBoxPassword.Text = Properties.Resources.InsertUniquePassword;
                        }
                    }

                    buttonSend.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Detaches the same nine handlers that InitEventHandlers attaches; the two lists must be
        /// kept in step.
        /// </summary>
        private void RemoveEventHandlers()
        {
            pictureBoxLogo.Click -= PictureBoxLogo_Click;
            pictureBoxEncryptionEye.Click -= PictureBoxEncryptionEye_Click;
            buttonSend.Click -= buttonSend_Click;
            buttonCancel.Click -= buttonCancel_Click;
            pictureBoxHelp.Click -= buttonHelp_Click;

            radioButtonEncrypt.CheckedChanged -= radioButtonEncrypt_CheckedChanged;
            textBoxPassword.Enter -= textBoxPassword_Enter;
            textBoxPassword.Leave -= textBoxPassword_Leave;
            textBoxPassword.TextChanged -= textBoxPassword_TextChanged;
        }

        /// <summary>
        /// Checks Encrypt first, then Registered, then Unmarked; only Encrypt keeps the box text as
        /// the password, the others clear it.
        /// </summary>
        private void SetSendingOptions()
        {
            try
            {
                if (radioButtonEncrypt.Checked)
                {
                    _sendingOptions = SendingOptions.Encrypt;
                    _password = textBoxPassword.Text;
                }
                else if (radioButtonRegistered.Checked)
                {
                    _sendingOptions = SendingOptions.Registered;
                    _password = "";
                }
                else if (radioButtonUnmarked.Checked)
                {
                    _sendingOptions = SendingOptions.Unmarked;
                    _password = "";
                }
                else
                {
                    _sendingOptions = SendingOptions.None;
                    _password = "";
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Shown in labelVersion through the AddinVersion format string.
        /// </summary>
        private string AssemblyVersion => System.Reflection.Assembly.GetExecutingAssembly().GetName().Version
                                          .ToString();

        /// <summary>
        /// Disposes the designer container if it exists, then lets Form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and applies localized layout from the form's resources. Send is the
        /// AcceptButton and Cancel the CancelButton for Enter and Escape, and ControlBox is off, so
        /// the dialog has no title-bar close box.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(MarkedUnmarkedSecure));
            labelLogo = new Label();
            pictureBoxLogo = new PictureBox();
            radioButtonRegistered = new RadioButton();
            radioButtonUnmarked = new RadioButton();
            radioButtonEncrypt = new RadioButton();
            labelOptions = new Label();
            buttonSend = new Button();
            buttonCancel = new Button();
            textBoxPassword = new TextBox();
            labelVersion = new Label();
            pictureBoxHelp = new PictureBox();
            pictureBoxEncryptionEye = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)pictureBoxLogo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxHelp).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxEncryptionEye).BeginInit();
            SuspendLayout();
            //
            // labelLogo
            //
            resources.ApplyResources(labelLogo, "labelLogo");
            labelLogo.Name = "labelLogo";
            //
            // pictureBoxLogo
            //
            pictureBoxLogo.BackColor = Color.White;
            pictureBoxLogo.Cursor = Cursors.Hand;
            pictureBoxLogo.Image = Properties.Resources.MinoZoOne_100x40;
            pictureBoxLogo.InitialImage = Properties.Resources.MinoZoOne_100x40;
            resources.ApplyResources(pictureBoxLogo, "pictureBoxLogo");
            pictureBoxLogo.Name = "pictureBoxLogo";
            pictureBoxLogo.TabStop = false;
            //
            // radioButtonRegistered
            //
            resources.ApplyResources(radioButtonRegistered, "radioButtonRegistered");
            radioButtonRegistered.Name = "radioButtonRegistered";
            radioButtonRegistered.UseVisualStyleBackColor = true;
            //
            // radioButtonUnmarked
            //
            resources.ApplyResources(radioButtonUnmarked, "radioButtonUnmarked");
            radioButtonUnmarked.Name = "radioButtonUnmarked";
            radioButtonUnmarked.UseVisualStyleBackColor = true;
            //
            // radioButtonEncrypt
            //
            resources.ApplyResources(radioButtonEncrypt, "radioButtonEncrypt");
            radioButtonEncrypt.Name = "radioButtonEncrypt";
            radioButtonEncrypt.UseVisualStyleBackColor = true;
            //
            // labelOptions
            //
            resources.ApplyResources(labelOptions, "labelOptions");
            labelOptions.Name = "labelOptions";
            //
            // buttonSend
            //
            buttonSend.BackColor = Color.White;
            resources.ApplyResources(buttonSend, "buttonSend");
            buttonSend.Name = "buttonSend";
            buttonSend.UseVisualStyleBackColor = false;
            //
            // buttonCancel
            //
            buttonCancel.BackColor = Color.White;
            buttonCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.Name = "buttonCancel";
            buttonCancel.UseVisualStyleBackColor = false;
            //
            // textBoxPassword
            //
            textBoxPassword.BackColor = Color.White;
            textBoxPassword.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(textBoxPassword, "textBoxPassword");
            textBoxPassword.Name = "textBoxPassword";
            //
            // labelVersion
            //
            resources.ApplyResources(labelVersion, "labelVersion");
            labelVersion.ForeColor = SystemColors.ControlDark;
            labelVersion.Name = "labelVersion";
            //
            // pictureBoxHelp
            //
            pictureBoxHelp.BackColor = Color.White;
            pictureBoxHelp.Image = Properties.Resources.Question_Mark_24X24;
            resources.ApplyResources(pictureBoxHelp, "pictureBoxHelp");
            pictureBoxHelp.Name = "pictureBoxHelp";
            pictureBoxHelp.TabStop = false;
            //
            // pictureBoxEncryptionEye
            //
            pictureBoxEncryptionEye.BackColor = Color.White;
            pictureBoxEncryptionEye.BorderStyle = BorderStyle.FixedSingle;
            pictureBoxEncryptionEye.Image = Properties.Resources.password_eye_icon_8___Strikethrough;
            resources.ApplyResources(pictureBoxEncryptionEye, "pictureBoxEncryptionEye");
            pictureBoxEncryptionEye.Name = "pictureBoxEncryptionEye";
            pictureBoxEncryptionEye.TabStop = false;
            //
            // MarkedUnmarkedSecure
            //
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
            Controls.Add(labelOptions);
            Controls.Add(radioButtonEncrypt);
            Controls.Add(radioButtonUnmarked);
            Controls.Add(radioButtonRegistered);
            Controls.Add(pictureBoxLogo);
            Controls.Add(labelLogo);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "MarkedUnmarkedSecure";
            ((System.ComponentModel.ISupportInitialize)pictureBoxLogo).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxHelp).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxEncryptionEye).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
