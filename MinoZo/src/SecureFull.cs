/*
 * Asks the user how a secure email's password is produced: a single-use system password, or a
 * password typed into the box. With a typed password, one of two further radio buttons is also
 * chosen. Construction runs InitializeComponent, InitLabels, InitSettings and InitEventHandlers in
 * that order. SetupEncryptSettings seeds the choices from MinoZoSettingsProvider and
 * Globals.Password, and the radio and text handlers then keep the enabled states and the Send
 * button in step. The box holds Resources.RandomPasswordEdit as placeholder text until it gets
 * focus. On Send, SetSendingOptions writes the choices back to the settings and fills Password,
 * which callers read together with SendOptionSelected once the dialog returns OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static MinoZo.Connect;
using MinoZo.Properties;

namespace MinoZo
{
    internal class SecureFull : Form
    {
        /// <summary>
        /// True while the box shows plain characters (PasswordChar '\0'); the eye icon always
        /// mirrors it.
        /// </summary>
        private bool _showEncryptionPassword;
        /// <summary>
        /// Starts as Encrypt, and SetSendingOptions assigns Encrypt again on Send.
        /// </summary>
        internal SendingOptions SendOptionSelected => _sendingOptions;
        internal string Password => _password;
        /// <summary>
        /// Copied from the box on every text change. It is emptied on Cancel and when the text is
        /// cleared, and replaced by a generated password on Send when the system option is chosen.
        /// </summary>
        private string _password = "";
        private SendingOptions _sendingOptions = SendingOptions.Encrypt;

        private IContainer components;
        private Label labelSendASecureEmail;
        private Label labelPasswordOptions;
        private Label labelSendEmailUsing;
        private RadioButton radioButtonSendSystemPassword;
        private RadioButton radioButtonPasswordBelow;
        private TextBox textBoxPassword;
        private GroupBox groupBox1;
        private RadioButton radioButtonManuallySendPassword;
        private RadioButton radioButtonSecureSendPassword;
        private Button buttonSend;
        private Button buttonCancel;
        private PictureBox pictureBoxLogo;
        private Label labelVersion;
        private PictureBox pictureBoxHelp;
        private PictureBox pictureBoxEncryptionEye;

        internal SecureFull()
        {
            InitializeComponent();
            AutoScaleDimensions = new SizeF(6F, 13F);
            // Text and Checked values are set before InitEventHandlers attaches the handlers, so
            // these programmatic changes do not trigger the TextChanged and CheckedChanged logic.
            InitLabels();
            InitSettings();
            InitEventHandlers();
        }

        private void InitLabels()
        {
            try
            {
                Text = Resources.SecureEmail;
                pictureBoxLogo.Image = Resources.MinoZoOne_100x40;
                pictureBoxHelp.Image = Resources.Question_Mark_24X24;
                labelSendASecureEmail.Text = Resources.SendASecureEmail;
                labelPasswordOptions.Text = Resources.PasswordOptions;
                labelSendEmailUsing.Text = Resources.SendThisEmailUsing;
                radioButtonSendSystemPassword.Text = Resources.ASingleUseSystemPassword;
                radioButtonPasswordBelow.Text = Resources.ThePasswordBelow;
                radioButtonSecureSendPassword.Text = Resources.SecurelySendPassword;
                radioButtonManuallySendPassword.Text = Resources.VerballyCommunicatePassword;
                textBoxPassword.Text = Resources.RandomPasswordEdit;
                buttonCancel.Text = Resources.Cancel;
                buttonSend.Text = Resources.Send;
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
                // AssemblyVersion is filled into the Resources.AddinVersion format string.
                labelVersion.Text = string.Format(Resources.AddinVersion, AssemblyVersion);

                if (!MinoZoSettingsProvider.ShowMinoZoLogoOnForms)
                {
                    ShowIcon = false;
                    Icon = null;
                }
                else
                {
                    ShowIcon = true;
                    Icon = Resources.MinoZo1;
                }

                // This may replace the placeholder with Globals.Password, so the check below sees
                // the final text.
                SetupEncryptSettings();

                // The placeholder is shown in clear so it stays readable, while a real password is
                // masked. For example, "abc" from Globals.Password gets '•' and the struck-through
                // eye.
                if (textBoxPassword.Text.Equals(Resources.RandomPasswordEdit,
                    StringComparison.CurrentCultureIgnoreCase))
                {
                    _showEncryptionPassword = true;
                    pictureBoxEncryptionEye.Image = Resources.password_eye_icon_8;
                    textBoxPassword.PasswordChar = '\0';
                }
                else
                {
                    _showEncryptionPassword = false;
                    pictureBoxEncryptionEye.Image = Resources.password_eye_icon_8___Strikethrough;
                    textBoxPassword.PasswordChar = '•';
                }

                // Called directly with nulls because the handler is not yet attached; it sets
                // Send's enabled state and _password for the initial text.
                textBoxPassword_TextChanged(null, null);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void InitEventHandlers()
        {
            try
            {
                pictureBoxEncryptionEye.Click += PictureBoxEncryptionEye_Click;
                buttonSend.Click += buttonSend_Click;
                buttonCancel.Click += buttonCancel_Click;
                radioButtonSendSystemPassword.CheckedChanged += radioButtonSendSystemPassword_CheckedChanged;
                radioButtonPasswordBelow.CheckedChanged += radioButtonPasswordBelow_CheckedChanged;
                textBoxPassword.TextChanged += textBoxPassword_TextChanged;
                textBoxPassword.Enter += textBoxPassword_Enter;
                pictureBoxHelp.Click += buttonHelp_Click;
                pictureBoxLogo.Click += PictureBoxLogo_Click;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void PictureBoxLogo_Click(object sender, EventArgs e)
        {
            try
            {
                Utilities.StartBrowser(Resources.MinoZoONELink);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            Utilities.StartBrowser(Resources.SupportLink);
        }

        /// <summary>
        /// Clears the placeholder when the box gains focus so the user types into an empty box. The
        /// clear fires TextChanged, which disables Send while the typed-password option is checked.
        /// </summary>
        private void textBoxPassword_Enter(object sender, EventArgs e)
        {
            try
            {
                if (textBoxPassword.Text.Equals(Resources.RandomPasswordEdit,
                    StringComparison.CurrentCultureIgnoreCase))
                {
                    textBoxPassword.Text = "";
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void radioButtonPasswordBelow_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The two delivery radio buttons are usable only while the typed-password option
                // is checked.
                if (radioButtonPasswordBelow.Checked)
                {
                    radioButtonSecureSendPassword.Enabled = true;
                    radioButtonManuallySendPassword.Enabled = true;
                }
                else
                {
                    radioButtonSecureSendPassword.Enabled = false;
                    radioButtonManuallySendPassword.Enabled = false;
                }

                // The two option radios share the form as their container, so switching between
                // them raises CheckedChanged on both. This method therefore runs twice, and it
                // gives the same result each time because it reads only the current control state.
                SetupEncryptSettingsDuringOperation();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void radioButtonSendSystemPassword_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioButtonSendSystemPassword.Checked)
                {
                    radioButtonSecureSendPassword.Enabled = false;
                    radioButtonManuallySendPassword.Enabled = false;
                }
                else
                {
                    radioButtonSecureSendPassword.Enabled = true;
                    radioButtonManuallySendPassword.Enabled = true;
                }

                SetupEncryptSettingsDuringOperation();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void PictureBoxEncryptionEye_Click(object sender, EventArgs e)
        {
            try
            {
                // If the user hides the text while the placeholder is shown, the flag is forced
                // back to true, so the placeholder is never masked.
                _showEncryptionPassword = !_showEncryptionPassword;

                if (_showEncryptionPassword)
                {
                    textBoxPassword.PasswordChar = '\0';
                    pictureBoxEncryptionEye.Image = Resources.password_eye_icon_8;
                }
                else if (textBoxPassword.Text.Equals(Resources.RandomPasswordEdit,
                    StringComparison.CurrentCultureIgnoreCase))
                {
                    textBoxPassword.PasswordChar = '\0';
                    pictureBoxEncryptionEye.Image = Resources.password_eye_icon_8;
                    _showEncryptionPassword = true;
                }
                else
                {
                    textBoxPassword.PasswordChar = '•';
                    pictureBoxEncryptionEye.Image = Resources.password_eye_icon_8___Strikethrough;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing the password means a caller reading Password after Cancel gets an empty
                // string.
                _password = "";
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            try
            {
                // SetSendingOptions logs its own exceptions, so DialogResult is still set to OK
                // even if saving the settings fails.
                SetSendingOptions();
                DialogResult = DialogResult.OK;
                Cursor = Cursors.WaitCursor;
                Close();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void textBoxPassword_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // With the typed-password option, Send is enabled only for real text: "" and the
                // placeholder disable it, while "abc" enables it. The system option always enables
                // Send.
                if (radioButtonPasswordBelow.Checked)
                {
                    if (!string.IsNullOrEmpty(textBoxPassword.Text))
                    {
                        if (textBoxPassword.Text.Equals(Resources.RandomPasswordEdit,
                            StringComparison.CurrentCultureIgnoreCase))
                        {
                            buttonSend.Enabled = false;
                        }
                        else
                        {
                            buttonSend.Enabled = true;
                        }
                    }
                    else
                    {
                        buttonSend.Enabled = false;
                    }
                }
                else
                {
                    buttonSend.Enabled = true;
                }

                // The placeholder text is copied too; SetSendingOptions turns it into an empty
                // password on Send.
                _password = textBoxPassword.Text;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void SetupEncryptSettings()
        {
            try
            {
                // The SecureFullSystemPassword setting picks the starting option. In the system
                // case the box and eye are disabled and both delivery radios are cleared.
                if (MinoZoSettingsProvider.SecureFullSystemPassword)
                {
                    radioButtonSendSystemPassword.Checked = true;
                    radioButtonPasswordBelow.Checked = false;

                    radioButtonSecureSendPassword.Checked = false;
                    radioButtonSecureSendPassword.Enabled = false;
                    radioButtonManuallySendPassword.Checked = false;
                    radioButtonManuallySendPassword.Enabled = false;

                    textBoxPassword.Enabled = false;
                    pictureBoxEncryptionEye.Enabled = false;

                    _password = "";
                }
                else
                {
                    radioButtonSendSystemPassword.Checked = false;
                    radioButtonPasswordBelow.Checked = true;

                    radioButtonSecureSendPassword.Enabled = true;
                    radioButtonManuallySendPassword.Enabled = true;

                    // Both delivery radios sit in groupBox1, so checking one unchecks the other.
                    if (MinoZoSettingsProvider.SecureFullEmailPassword)
                    {
                        radioButtonSecureSendPassword.Checked = true;
                    }
                    else
                    {
                        radioButtonManuallySendPassword.Checked = true;
                    }

                    textBoxPassword.Enabled = true;
                    pictureBoxEncryptionEye.Enabled = true;

                    // A password kept from an earlier Send is pre-filled; otherwise the box shows
                    // the placeholder.
                    if (!string.IsNullOrEmpty(Globals.Password))
                    {
                        textBoxPassword.Text = Globals.Password;
                        _password = textBoxPassword.Text;
                    }
                    else
                    {
                        textBoxPassword.Text = Resources.RandomPasswordEdit;
                        _password = "";
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Mirrors SetupEncryptSettings, but reads the option the user picked instead of the stored
        /// setting. It leaves the text and _password unchanged.
        /// </summary>
        private void SetupEncryptSettingsDuringOperation()
        {
            try
            {
                if (radioButtonSendSystemPassword.Checked)
                {
                    radioButtonSecureSendPassword.Checked = false;
                    radioButtonSecureSendPassword.Enabled = false;
                    radioButtonManuallySendPassword.Checked = false;
                    radioButtonManuallySendPassword.Enabled = false;

                    textBoxPassword.Enabled = false;
                    pictureBoxEncryptionEye.Enabled = false;
                }
                else
                {
                    radioButtonSecureSendPassword.Enabled = true;
                    radioButtonManuallySendPassword.Enabled = true;

                    // Each switch back to the typed-password option re-selects the delivery radio
                    // from SecureFullEmailPassword, which replaces any earlier manual choice.
                    if (MinoZoSettingsProvider.SecureFullEmailPassword)
                    {
                        radioButtonSecureSendPassword.Checked = true;
                    }
                    else
                    {
                        radioButtonManuallySendPassword.Checked = true;
                    }

                    textBoxPassword.Enabled = true;
                    pictureBoxEncryptionEye.Enabled = true;
                }

                // Applies the same Send enabling rule as textBoxPassword_TextChanged, because
                // changing the option alone fires no TextChanged.
                if (radioButtonPasswordBelow.Checked)
                {
                    if (!string.IsNullOrEmpty(textBoxPassword.Text))
                    {
                        if (textBoxPassword.Text.Equals(Resources.RandomPasswordEdit,
                            StringComparison.CurrentCultureIgnoreCase))
                        {
                            buttonSend.Enabled = false;
                        }
                        else
                        {
                            buttonSend.Enabled = true;
                        }
                    }
                    else
                    {
                        buttonSend.Enabled = false;
                    }
                }
                else
                {
                    buttonSend.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void RemoveEventHandlers()
        {
            try
            {
                // Detaches the logo, eye, Send, Cancel and TextChanged handlers.
                pictureBoxLogo.Click -= PictureBoxLogo_Click;
                pictureBoxEncryptionEye.Click -= PictureBoxEncryptionEye_Click;
                buttonSend.Click -= buttonSend_Click;
                buttonCancel.Click -= buttonCancel_Click;
                textBoxPassword.TextChanged -= textBoxPassword_TextChanged;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void SetSendingOptions()
        {
            try
            {
                // A fresh password is generated on every Send while the system option is checked,
                // and the typed text is ignored.
                if (radioButtonSendSystemPassword.Checked)
                {
                    MinoZoSettingsProvider.SystemGeneratedPasswordDefault = true;
                    _password = Utilities.GetRandomPassword();
                }
                else
                {
                    MinoZoSettingsProvider.SystemGeneratedPasswordDefault = false;

                    // The placeholder becomes an empty password, and real text is kept in
                    // Globals.Password so the next dialog pre-fills it. Empty text leaves
                    // _password as "" from the last TextChanged.
                    if (!string.IsNullOrEmpty(textBoxPassword.Text))
                    {
                        if (textBoxPassword.Text.Equals(Resources.RandomPasswordEdit,
                            StringComparison.CurrentCultureIgnoreCase))
                        {
                            textBoxPassword.Text = "";
                            _password = "";
                        }
                        else
                        {
                            Globals.Password = textBoxPassword.Text;
                            _password = textBoxPassword.Text;
                        }
                    }

                    // AutoPasswordDefault records which delivery radio was chosen.
                    if (radioButtonSecureSendPassword.Checked)
                    {
                        MinoZoSettingsProvider.AutoPasswordDefault = true;
                    }
                    else
                    {
                        MinoZoSettingsProvider.AutoPasswordDefault = false;
                    }
                }

                // Saves the default flags set above in one call, whichever option was chosen.
                MinoZoSettingsProvider.Save();
                _sendingOptions = SendingOptions.Encrypt;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// The four-part major.minor.build.revision version of the running assembly, shown in
        /// labelVersion.
        /// </summary>
        private string AssemblyVersion => System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

        /// <summary>
        /// Releases the designer container only on an explicit dispose, then lets the base Form
        /// free the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SecureFull));
            labelSendASecureEmail = new Label();
            labelPasswordOptions = new Label();
            labelSendEmailUsing = new Label();
            radioButtonSendSystemPassword = new RadioButton();
            radioButtonPasswordBelow = new RadioButton();
            textBoxPassword = new TextBox();
            groupBox1 = new GroupBox();
            radioButtonManuallySendPassword = new RadioButton();
            radioButtonSecureSendPassword = new RadioButton();
            buttonSend = new Button();
            buttonCancel = new Button();
            pictureBoxLogo = new PictureBox();
            labelVersion = new Label();
            pictureBoxHelp = new PictureBox();
            pictureBoxEncryptionEye = new PictureBox();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)pictureBoxLogo).BeginInit();
            ((ISupportInitialize)pictureBoxHelp).BeginInit();
            ((ISupportInitialize)pictureBoxEncryptionEye).BeginInit();
            SuspendLayout();
            // 
            // labelSendASecureEmail
            // 
            resources.ApplyResources(labelSendASecureEmail, "labelSendASecureEmail");
            labelSendASecureEmail.Name = "labelSendASecureEmail";
            // 
            // labelPasswordOptions
            // 
            resources.ApplyResources(labelPasswordOptions, "labelPasswordOptions");
            labelPasswordOptions.Name = "labelPasswordOptions";
            // 
            // labelSendEmailUsing
            // 
            labelSendEmailUsing.BackColor = Color.White;
            resources.ApplyResources(labelSendEmailUsing, "labelSendEmailUsing");
            labelSendEmailUsing.Name = "labelSendEmailUsing";
            // 
            // radioButtonSendSystemPassword
            // 
            resources.ApplyResources(radioButtonSendSystemPassword, "radioButtonSendSystemPassword");
            radioButtonSendSystemPassword.Name = "radioButtonSendSystemPassword";
            radioButtonSendSystemPassword.TabStop = true;
            radioButtonSendSystemPassword.UseVisualStyleBackColor = true;
            // 
            // radioButtonPasswordBelow
            // 
            resources.ApplyResources(radioButtonPasswordBelow, "radioButtonPasswordBelow");
            radioButtonPasswordBelow.Name = "radioButtonPasswordBelow";
            radioButtonPasswordBelow.TabStop = true;
            radioButtonPasswordBelow.UseVisualStyleBackColor = true;
            // 
            // textBoxPassword
            // 
            textBoxPassword.BackColor = Color.White;
            textBoxPassword.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(textBoxPassword, "textBoxPassword");
            textBoxPassword.Name = "textBoxPassword";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(radioButtonManuallySendPassword);
            groupBox1.Controls.Add(radioButtonSecureSendPassword);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // radioButtonManuallySendPassword
            // 
            resources.ApplyResources(radioButtonManuallySendPassword, "radioButtonManuallySendPassword");
            radioButtonManuallySendPassword.Name = "radioButtonManuallySendPassword";
            radioButtonManuallySendPassword.TabStop = true;
            radioButtonManuallySendPassword.UseVisualStyleBackColor = true;
            // 
            // radioButtonSecureSendPassword
            // 
            resources.ApplyResources(radioButtonSecureSendPassword, "radioButtonSecureSendPassword");
            radioButtonSecureSendPassword.Name = "radioButtonSecureSendPassword";
            radioButtonSecureSendPassword.TabStop = true;
            radioButtonSecureSendPassword.UseVisualStyleBackColor = true;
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
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.Name = "buttonCancel";
            buttonCancel.UseVisualStyleBackColor = false;
            // 
            // pictureBoxLogo
            // 
            pictureBoxLogo.BackColor = Color.White;
            pictureBoxLogo.Cursor = Cursors.Hand;
            pictureBoxLogo.Image = Resources.MinoZoOne_100x40;
            pictureBoxLogo.InitialImage = Resources.MinoZoOne_100x40;
            resources.ApplyResources(pictureBoxLogo, "pictureBoxLogo");
            pictureBoxLogo.Name = "pictureBoxLogo";
            pictureBoxLogo.TabStop = false;
            // 
            // labelVersion
            // 
            resources.ApplyResources(labelVersion, "labelVersion");
            labelVersion.ForeColor = SystemColors.ControlDark;
            labelVersion.Name = "labelVersion";
            // 
            // pictureBoxHelp
            // 
            pictureBoxHelp.Image = Resources.Question_Mark_24X24;
            resources.ApplyResources(pictureBoxHelp, "pictureBoxHelp");
            pictureBoxHelp.Name = "pictureBoxHelp";
            pictureBoxHelp.TabStop = false;
            // 
            // pictureBoxEncryptionEye
            // 
            pictureBoxEncryptionEye.BackColor = Color.White;
            pictureBoxEncryptionEye.BorderStyle = BorderStyle.FixedSingle;
            pictureBoxEncryptionEye.Image = Resources.password_eye_icon_8___Strikethrough;
            resources.ApplyResources(pictureBoxEncryptionEye, "pictureBoxEncryptionEye");
            pictureBoxEncryptionEye.Name = "pictureBoxEncryptionEye";
            pictureBoxEncryptionEye.TabStop = false;
            // 
            // SecureFull
            // 
            AcceptButton = buttonSend;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ControlBox = false;
            Controls.Add(pictureBoxEncryptionEye);
            Controls.Add(pictureBoxHelp);
            Controls.Add(labelVersion);
            Controls.Add(pictureBoxLogo);
            Controls.Add(buttonCancel);
            Controls.Add(buttonSend);
            Controls.Add(groupBox1);
            Controls.Add(textBoxPassword);
            Controls.Add(radioButtonPasswordBelow);
            Controls.Add(radioButtonSendSystemPassword);
            Controls.Add(labelSendEmailUsing);
            Controls.Add(labelPasswordOptions);
            Controls.Add(labelSendASecureEmail);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SecureFull";
            groupBox1.ResumeLayout(false);
            ((ISupportInitialize)pictureBoxLogo).EndInit();
            ((ISupportInitialize)pictureBoxHelp).EndInit();
            ((ISupportInitialize)pictureBoxEncryptionEye).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
