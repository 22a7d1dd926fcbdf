/*
 * Presents a modal send dialog where the user chooses Registered, Unmarked or Encrypt sending, and
 * for Encrypt a password; the caller reads the choice from SendOptionSelected and Password once
 * the dialog closes with OK. The constructor builds the controls, fills in text, applies settings,
 * and only then attaches event handlers, so the programmatic state changes made during setup raise
 * no events. The password box uses the RandomPasswordEdit resource as placeholder text meaning "no
 * custom password". Connect.Globals.Password carries a stored password that is decrypted from
 * settings and read back when Encrypt is chosen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace MinoZo
{
    internal class SendOptionsRegisteredSecureOnly : Form
    {
        /// <summary>
        /// True while the password box shows plain text; kept in step with
        /// textBoxPassword.PasswordChar and the eye image by the eye click handler and
        /// InitPasswordStuff.
        /// </summary>
        bool _showEncryptionPassword;

        private IContainer components;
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
        private Button buttonOptions;
        private PictureBox pictureBoxHelp;
        private PictureBox pictureBoxEncryptionEye;

        /// <summary>
        /// Holds Registered until Send is clicked, because only SetSendingOptions changes it.
        /// </summary>
        internal SendingOptions SendOptionSelected {  get { return _sendingOptions; } }
        internal string Password { get { return _password; } }

        /// <summary>
        /// Result password read by the caller; cleared by Cancel and by choosing a non-Encrypt
        /// option, and set live from the box while system-generated passwords are off.
        /// </summary>
        string _password = "";

        private SendingOptions _sendingOptions = SendingOptions.Registered;

        internal SendOptionsRegisteredSecureOnly()
        {
            InitializeComponent();

            // InitializeComponent sets AutoScaleMode.Font, so this is the font cell size the
            // layout was designed against and is used for scaling.
            AutoScaleDimensions = new SizeF(6f, 13f);
            InitLabels();
            InitSettings();
            InitEventHandlers();
        }

        void InitLabels()
        {
            Text = Properties.Resources.SendOptionsFormText;
            pictureBoxLogo.Image = Properties.Resources.MinoZoOne_100x40;
            buttonCancel.Text = Properties.Resources.Cancel;
            buttonSend.Text = Properties.Resources.Send;
            buttonOptions.Text = Properties.Resources.Options;
            labelLogo.Text = Properties.Resources.SendOptionsLogoLabel;
            labelOptions.Text = Properties.Resources.SendOptionsOptionsLabel;
            radioButtonRegistered.Text = Properties.Resources.SendOptionsRegisteredRadioLabel;
            radioButtonUnmarked.Text = Properties.Resources.SendOptionsUnmarkedRadioLabel;
            radioButtonEncrypt.Text = Properties.Resources.SendOptionsEncryptRadioLabel;
            pictureBoxHelp.Image = Properties.Resources.Question_Mark_24X24;
        }

        /// <summary>
        /// Rerun after the global options dialog returns OK, so every control state is set
        /// explicitly rather than assumed from a fresh form.
        /// </summary>
        void InitSettings()
        {
            buttonOptions.Visible = MinoZoSettingsProvider.OptionsPanelEnabled;

            labelVersion.Text = string.Format(Properties.Resources.AddinVersion, AssemblyVersion);

            // Starts from the placeholder; InitPasswordStuff below may replace it with a stored
            // password.
            textBoxPassword.Text = Properties.Resources.RandomPasswordEdit;

            if (MinoZoSettingsProvider.SecurMailStandardLocalEnabled)
            {
                radioButtonEncrypt.Enabled = true;
                pictureBoxEncryptionEye.Enabled = true;
            }
            else
            {
                radioButtonEncrypt.Enabled = false;
                pictureBoxEncryptionEye.Enabled = false;
            }

            if (MinoZoSettingsProvider.UnmarkedPreselectEnabled)
            {
                radioButtonUnmarked.Enabled = true;
            }
            else
            {
                radioButtonUnmarked.Enabled = false;
            }

            // Preselection order is Encrypt, then Unmarked, then Registered. The TextChanged
            // handler is called directly because no handlers are attached yet, so Send enablement
            // would otherwise stay stale.
            if (radioButtonEncrypt.Enabled && MinoZoSettingsProvider.SecurMailPreselectDefault)
            {
                radioButtonEncrypt.Checked = true;
                SetupEncryptSettings();
                textBoxPassword_TextChanged(null, null);
            }
            else if (MinoZoSettingsProvider.UnmarkedPreselectDefault)
            {
                textBoxPassword.Enabled = false;
                radioButtonUnmarked.Checked = true;
            }
            else
            {
                textBoxPassword.Enabled = false;
                radioButtonRegistered.Checked = true;
            }

            // May change the box text after the preselection, so Send enablement is recomputed
            // again for Encrypt.
            InitPasswordStuff();
            if (radioButtonEncrypt.Checked)
            {
                textBoxPassword_TextChanged(null, null);
            }
        }

        /// <summary>
        /// RemoveEventHandlers must mirror these subscriptions so a rerun after the options dialog
        /// does not attach handlers twice.
        /// </summary>
        void InitEventHandlers()
        {
            pictureBoxLogo.Click += PictureBoxLogo_Click;
            pictureBoxEncryptionEye.Click += PictureBoxEncryptionEye_Click;
            buttonSend.Click += buttonSend_Click;
            buttonCancel.Click += buttonCancel_Click;
            pictureBoxHelp.Click += buttonHelp_Click;

            if (MinoZoSettingsProvider.OptionsPanelEnabled)
            {
                buttonOptions.Click += buttonOptions_Click;
            }

            radioButtonEncrypt.CheckedChanged += radioButtonEncrypt_CheckedChanged;
            textBoxPassword.TextChanged += textBoxPassword_TextChanged;
            textBoxPassword.Enter += textBoxPassword_Enter;
        }

        void PictureBoxLogo_Click(object sender, EventArgs e)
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
        /// The placeholder is never masked. Trying to hide it puts the flag back to true and keeps
        /// the open eye.
        /// </summary>
        void PictureBoxEncryptionEye_Click(object sender, EventArgs e)
        {
            try
            {
                _showEncryptionPassword = !_showEncryptionPassword;

                if (_showEncryptionPassword)
                {
                    textBoxPassword.PasswordChar = '\0';
                    pictureBoxEncryptionEye.Image = Properties.Resources.password_eye_icon_8;
                }
                else if (textBoxPassword.Text.Equals(Properties.Resources.RandomPasswordEdit, StringComparison.CurrentCultureIgnoreCase))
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
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Clears the placeholder when the box gains focus so the user types into an empty field.
        /// Any other text is left as is.
        /// </summary>
        void textBoxPassword_Enter(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(textBoxPassword.Text) &&
                    textBoxPassword.Text.Equals(Properties.Resources.RandomPasswordEdit, StringComparison.CurrentCultureIgnoreCase))
                {
                    textBoxPassword.Text = "";
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// The options dialog is disposed before its result is used. On OK, handlers are detached
        /// first so the programmatic Checked and Text changes in InitSettings raise no events, and
        /// are then attached once again.
        /// </summary>
        void buttonOptions_Click(object sender, EventArgs e)
        {
            var optionsForm = new GlobalOptionsForm(true);
            DialogResult result = optionsForm.ShowDialog(this);
            optionsForm.Dispose();
            optionsForm = null;

            if (result == DialogResult.OK)
            {
                RemoveEventHandlers();
                InitSettings();
                InitEventHandlers();
            }
        }

        /// <summary>
        /// Send rules: with Encrypt checked, Send is enabled only when the box holds real text, not
        /// empty and not the placeholder. Otherwise Send is enabled when the box is empty or shows
        /// the placeholder, which is what SetupEncryptSettings leaves there in the non-Encrypt
        /// modes. Example: Encrypt checked and "abc" typed enables Send.
        /// </summary>
        void textBoxPassword_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(textBoxPassword.Text))
            {
                if (textBoxPassword.Text.Equals(Properties.Resources.RandomPasswordEdit, StringComparison.CurrentCultureIgnoreCase))
                {
                    if (radioButtonEncrypt.Checked)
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
                    if (radioButtonEncrypt.Checked)
                    {
                        buttonSend.Enabled = true;
                    }
                    else
                    {
                        buttonSend.Enabled = false;
                    }
                }
            }
            else
            {
                if (radioButtonEncrypt.Checked)
                {
                    buttonSend.Enabled = false;
                }
                else
                {
                    buttonSend.Enabled = true;
                }
            }

            // While system-generated passwords are off, typed text becomes the result password at
            // once; SetSendingOptions settles the final value on Send.
            if (!MinoZoSettingsProvider.SystemGeneratedPasswordDefault)
            {
                _password = textBoxPassword.Text;
            }
        }

        /// <summary>
        /// RadioButton raises CheckedChanged both when Encrypt is checked and when it is unchecked
        /// because another option was chosen, so this handler covers both directions.
        /// </summary>
        void radioButtonEncrypt_CheckedChanged(object sender, EventArgs e)
        {
            SetupEncryptSettings();
        }

        void buttonCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel and makes it the form's
            // CancelButton, so Escape ends up with the same result.
            _password = "";
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        void buttonSend_Click(object sender, EventArgs e)
        {
            // The outcome must be computed before Close, because the caller reads
            // SendOptionSelected and Password after the dialog returns.
            SetSendingOptions();
            this.DialogResult = DialogResult.OK;
            Cursor = Cursors.WaitCursor;
            Close();
        }       

        void buttonHelp_Click(object sender, EventArgs e)
        {
            Utilities.StartBrowser(Properties.Resources.SupportLink);
        }

        /// <summary>
        /// Runs only when settings hold an encrypted custom password. The decrypted value is stored
        /// in Connect.Globals.Password, which SetupEncryptSettings and SetSendingOptions later
        /// read. A real password is shown masked with the strikethrough eye; the placeholder is
        /// shown in plain text. Any exception, including one from decryption, is logged and the box
        /// keeps its current text.
        /// </summary>
        void InitPasswordStuff()
        {
            try
            {
                if (!string.IsNullOrEmpty(MinoZoSettingsProvider.SecurMailCustomPassword))
                {
                    var crypto = new Crypto();
                    Connect.Globals.Password = crypto.RSADecrypt(MinoZoSettingsProvider.SecurMailCustomPassword);
                    crypto = null;
                    if (!string.IsNullOrEmpty(Connect.Globals.Password))
                    {
                        textBoxPassword.Text = Connect.Globals.Password;
                    }
                    else
                    {
                        textBoxPassword.Text = Properties.Resources.RandomPasswordEdit;
                    }
                    if (textBoxPassword.Text.Equals(Properties.Resources.RandomPasswordEdit, StringComparison.CurrentCultureIgnoreCase))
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
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Setting Text here raises TextChanged once handlers are attached, which recomputes Send
        /// enablement for the new mode.
        /// </summary>
        void SetupEncryptSettings()
        {
            try
            {
                if (radioButtonEncrypt.Checked)
                {
                    // With system-generated passwords, the box only shows the placeholder, and
                    // _password is not touched here.
                    if (MinoZoSettingsProvider.SystemGeneratedPasswordDefault)
                    {
                        textBoxPassword.Text = Properties.Resources.RandomPasswordEdit;

                        textBoxPassword.Enabled = true;
                        
                        pictureBoxEncryptionEye.Enabled = true;
                    }
                    else
                    {
                        textBoxPassword.Enabled = true;

                        pictureBoxEncryptionEye.Enabled = true;

                        if (!string.IsNullOrEmpty(Connect.Globals.Password))
                        {
                            textBoxPassword.Text = Connect.Globals.Password;
                            _password = textBoxPassword.Text;
                        }
                        else
                        {
                            textBoxPassword.Text = "";
                            _password = "";
                        }
                    }
                }
                else
                {
                    // Leaving Encrypt resets the box to a disabled placeholder and clears the
                    // result password.
                    textBoxPassword.Text = Properties.Resources.RandomPasswordEdit;
                    textBoxPassword.Enabled = false;
                    pictureBoxEncryptionEye.Enabled = false;
                    _password = "";
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Enter is not detached here, unlike the other handlers attached in InitEventHandlers.
        /// </summary>
        void RemoveEventHandlers()
        {
            pictureBoxLogo.Click -= PictureBoxLogo_Click;
            pictureBoxEncryptionEye.Click -= PictureBoxEncryptionEye_Click;
            buttonSend.Click -= buttonSend_Click;
            buttonCancel.Click -= buttonCancel_Click;
            pictureBoxHelp.Click -= buttonHelp_Click;

            if (MinoZoSettingsProvider.OptionsPanelEnabled)
            {
                buttonOptions.Click -= buttonOptions_Click;
            }

            radioButtonEncrypt.CheckedChanged -= radioButtonEncrypt_CheckedChanged;
            textBoxPassword.TextChanged -= textBoxPassword_TextChanged;
        }

        /// <summary>
        /// Final decision on Send. For Encrypt with system-generated passwords, a random password
        /// is always used and typed text is ignored. Otherwise the placeholder falls back to the
        /// stored Connect.Globals.Password or, if that is empty, a random one, and any other text
        /// is used as typed. Example: custom mode, box shows the placeholder, no stored password,
        /// so GetRandomPassword is used. Registered and Unmarked always clear the password.
        /// </summary>
        void SetSendingOptions()
        {
            if (radioButtonEncrypt.Checked)
            {
                _sendingOptions = SendingOptions.Encrypt;

                if (!MinoZoSettingsProvider.SystemGeneratedPasswordDefault)
                {
                    if (textBoxPassword.Text.Equals(Properties.Resources.RandomPasswordEdit, StringComparison.CurrentCultureIgnoreCase))
                    {
                        if (!string.IsNullOrEmpty(Connect.Globals.Password))
                        {
                            textBoxPassword.Text = Connect.Globals.Password;
                            _password = textBoxPassword.Text;
                        }
                        else
                        {
                            _password = Utilities.GetRandomPassword();
                        }
                    }
                    else
                    {
                        _password = textBoxPassword.Text;
                    }
                }
                else
                {
                    _password = Utilities.GetRandomPassword();
                }             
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
                _sendingOptions = SendingOptions.Registered;
                _password = "";
            }
        }

        /// <summary>
        /// Version of the executing assembly, formatted into labelVersion through the AddinVersion
        /// resource.
        /// </summary>
        string AssemblyVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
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
        /// Layout and sizes come from the form's resource file via ApplyResources. Send is the
        /// AcceptButton, so Enter triggers it when it is enabled, and Cancel is the CancelButton.
        /// With ControlBox off there is no title-bar close button, so the dialog ends through Send
        /// or Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SendOptionsRegisteredSecureOnly));
            this.labelLogo = new Label();
            this.pictureBoxLogo = new PictureBox();
            this.radioButtonRegistered = new RadioButton();
            this.radioButtonUnmarked = new RadioButton();
            this.radioButtonEncrypt = new RadioButton();
            this.labelOptions = new Label();
            this.buttonSend = new Button();
            this.buttonCancel = new Button();
            this.textBoxPassword = new TextBox();
            this.labelVersion = new Label();
            this.buttonOptions = new Button();
            this.pictureBoxHelp = new PictureBox();
            this.pictureBoxEncryptionEye = new PictureBox();
            ((ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxHelp)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxEncryptionEye)).BeginInit();
            this.SuspendLayout();
            // 
            // labelLogo
            // 
            resources.ApplyResources(this.labelLogo, "labelLogo");
            this.labelLogo.Name = "labelLogo";
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.BackColor = Color.White;
            this.pictureBoxLogo.Cursor = Cursors.Hand;
            this.pictureBoxLogo.Image = Properties.Resources.MinoZoOne_100x40;
            this.pictureBoxLogo.InitialImage = Properties.Resources.MinoZoOne_100x40;
            resources.ApplyResources(this.pictureBoxLogo, "pictureBoxLogo");
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.TabStop = false;
            // 
            // radioButtonRegistered
            // 
            resources.ApplyResources(this.radioButtonRegistered, "radioButtonRegistered");
            this.radioButtonRegistered.Name = "radioButtonRegistered";
            this.radioButtonRegistered.TabStop = true;
            this.radioButtonRegistered.UseVisualStyleBackColor = true;
            // 
            // radioButtonUnmarked
            // 
            resources.ApplyResources(this.radioButtonUnmarked, "radioButtonUnmarked");
            this.radioButtonUnmarked.Name = "radioButtonUnmarked";
            this.radioButtonUnmarked.TabStop = true;
            this.radioButtonUnmarked.UseVisualStyleBackColor = true;
            // 
            // radioButtonEncrypt
            // 
            resources.ApplyResources(this.radioButtonEncrypt, "radioButtonEncrypt");
            this.radioButtonEncrypt.Name = "radioButtonEncrypt";
            this.radioButtonEncrypt.TabStop = true;
            this.radioButtonEncrypt.UseVisualStyleBackColor = true;
            // 
            // labelOptions
            // 
            resources.ApplyResources(this.labelOptions, "labelOptions");
            this.labelOptions.Name = "labelOptions";
            // 
            // buttonSend
            // 
            this.buttonSend.BackColor = Color.White;
            resources.ApplyResources(this.buttonSend, "buttonSend");
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.UseVisualStyleBackColor = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = Color.White;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.BackColor = Color.White;
            this.textBoxPassword.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxPassword, "textBoxPassword");
            this.textBoxPassword.Name = "textBoxPassword";
            // 
            // labelVersion
            // 
            resources.ApplyResources(this.labelVersion, "labelVersion");
            this.labelVersion.ForeColor = SystemColors.ControlDark;
            this.labelVersion.Name = "labelVersion";
            // 
            // buttonOptions
            // 
            this.buttonOptions.BackColor = Color.White;
            resources.ApplyResources(this.buttonOptions, "buttonOptions");
            this.buttonOptions.Name = "buttonOptions";
            this.buttonOptions.UseVisualStyleBackColor = false;
            // 
            // pictureBoxHelp
            // 
            this.pictureBoxHelp.BackColor = Color.White;
            this.pictureBoxHelp.Image = Properties.Resources.Question_Mark_24X24;
            resources.ApplyResources(this.pictureBoxHelp, "pictureBoxHelp");
            this.pictureBoxHelp.Name = "pictureBoxHelp";
            this.pictureBoxHelp.TabStop = false;
            // 
            // pictureBoxEncryptionEye
            // 
            this.pictureBoxEncryptionEye.BackColor = Color.White;
            this.pictureBoxEncryptionEye.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBoxEncryptionEye.Image = Properties.Resources.password_eye_icon_8___Strikethrough;
            resources.ApplyResources(this.pictureBoxEncryptionEye, "pictureBoxEncryptionEye");
            this.pictureBoxEncryptionEye.Name = "pictureBoxEncryptionEye";
            this.pictureBoxEncryptionEye.TabStop = false;
            // 
            // SendOptionsRegisteredSecureOnly
            // 
            this.AcceptButton = this.buttonSend;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.buttonCancel;
            this.ControlBox = false;
            this.Controls.Add(this.pictureBoxEncryptionEye);
            this.Controls.Add(this.pictureBoxHelp);
            this.Controls.Add(this.buttonOptions);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSend);
            this.Controls.Add(this.labelOptions);
            this.Controls.Add(this.radioButtonEncrypt);
            this.Controls.Add(this.radioButtonUnmarked);
            this.Controls.Add(this.radioButtonRegistered);
            this.Controls.Add(this.pictureBoxLogo);
            this.Controls.Add(this.labelLogo);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "SendOptionsRegisteredSecureOnly";
            ((ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            ((ISupportInitialize)(this.pictureBoxHelp)).EndInit();
            ((ISupportInitialize)(this.pictureBoxEncryptionEye)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
