/*
 * Runs a registration dialog that shows a read-only email address and collects a display name and
 * a password entered twice. Edits and focus changes re-check the fields, and the Next button is
 * enabled only when all four boxes are filled, the password passes
 * Utilities.IsLargeMailPasswordValid and both copies match. Next disables the inputs and starts a
 * BackgroundWorker that splits the name and calls RegisterUser. The completion handler maps the
 * outcome to a DialogResult, stores the encrypted credentials on success, clears the token
 * otherwise, shows any error and restores the inputs. The worker, the completion handler and the
 * Cancel handler all write the shared _success, _errorMessage and _dialogResult fields.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;

namespace MinoZo
{
    /// <summary>
    /// The form is expected to be shown as a dialog; callers read DialogResult, ErrorMessage and
    /// ShowAgain after it closes.
    /// </summary>
    internal class FormRegistrationWizard1 : Form
    {
        /// <summary>
        /// Holds the last message set by validation, the worker, the completion handler or Cancel,
        /// and "" when there is none. Every ButtonStateSetter call resets it, so it can change
        /// while the user types.
        /// </summary>
        internal string ErrorMessage
        {
            get { return _errorMessage; }
        }

        /// <summary>
        /// Read in the completion handler together with _success: when either is true, the form
        /// closes after the worker finishes.
        /// </summary>
        internal bool LoginNotRegister
        {
            get { return _loginNotRegister; }
        }

        /// <summary>
        /// Reads the check box live rather than a stored value, so it reflects the box at the
        /// moment it is read.
        /// </summary>
        internal bool ShowAgain
        {
            get { return checkBoxShowAgain.Checked; }
        }

        /// <summary>
        /// True while both password boxes show plain text; the eye icon click toggles it.
        /// </summary>
        private bool _showEncryptionPassword = false;
        /// <summary>
        /// Bound to HideProgress in the constructor and called instead of HideProgress when
        /// InvokeRequired is true.
        /// </summary>
        private ProgressHider myProgressHider;
        /// <summary>
        /// Bound to ShowError in the constructor; used the same way as myProgressHider.
        /// </summary>
        private ErrorViewer myErrorViewer;
        /// <summary>
        /// Captured from labelPassword's initial colour in InitSettings and used later to restore
        /// the label colours.
        /// </summary>
        private Color _textColor;
        /// <summary>
        /// Set by the worker and then re-derived in the completion handler; decides saving, token
        /// clearing, the Close caption and whether the form closes.
        /// </summary>
        private bool _success;
        /// <summary>
        /// True after Cancel is clicked while the worker is busy; in that case the Cancel handler
        /// does not close the form itself.
        /// </summary>
        private bool _cancelInProgress;

        private bool _loginNotRegister;
        private System.Windows.Forms.ToolTip _toolTip;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelPwdReqs;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelBegin;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button buttonNext;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label labelCompleteRegistration;
        private System.Windows.Forms.TextBox textBoxDisplayName;
        private System.Windows.Forms.Label labelDisplayName;
        private System.Windows.Forms.TextBox textBoxConfirmPassword;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Label labelConfirmPassword;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox textBoxEmailAddress;
        private System.Windows.Forms.Label labelEmailAddress;
        private System.Windows.Forms.Label labelNameExample;
        private System.Windows.Forms.Label labelEmailExplanation;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelWelcome;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBoxShowAgain;
        private System.Windows.Forms.PictureBox pictureBoxEncryptionEye;
        /// <summary>
        /// Starts as Cancel and is copied to the form's DialogResult only just before Close, so it
        /// has no effect until then.
        /// </summary>
        private DialogResult _dialogResult = DialogResult.Cancel;
        private string _errorMessage = "";
        /// <summary>
        /// _messageText and _messageIcon are the inputs to ShowError; each caller sets both before
        /// showing.
        /// </summary>
        private string _messageText = "";
        private MessageBoxIcon _messageIcon = MessageBoxIcon.Asterisk;


        #region "Constructor, Destructor"

        /// <summary>
        /// InitializeComponent must run first because every Init method touches the controls it
        /// creates.
        /// </summary>
        internal FormRegistrationWizard1()
        {
            InitializeComponent();

            // Sets the base font size that the Font AutoScaleMode, chosen in InitializeComponent,
            // scales from.
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);

            myProgressHider = HideProgress;
            myErrorViewer = ShowError;

            // InitSettings calls ButtonStateSetter(true) at the end. The confirm box is empty at
            // that point, so Next stays disabled and no message appears.
            InitLabels();
            InitSettings();
            InitToolTips();
            // Handlers are attached last, so the text that InitSettings puts into the boxes does
            // not fire TextChanged or validation.
            InitEventHandlers();
        }

        /// <summary>
        /// Disposes the designer components container before the base Form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion



        #region "Methods"

        /// <summary>
        /// Loads every caption and the logo from resources. A failure is only logged, so the form
        /// still opens with its designer text.
        /// </summary>
        private void InitLabels()
        {
            try
            {
                Text = Properties.Resources.MinoZoONE;

                pictureBoxLogo.Image = Properties.Resources.MinoZoOne_100x40;
                labelWelcome.Text = Properties.Resources.AccountActivation;
                labelBegin.Text = Properties.Resources.ThanksForSelectingLanmeLio;
                labelCompleteRegistration.Text = Properties.Resources.RegistrationText;
                labelEmailAddress.Text = Properties.Resources.EmailAddressColon;
                labelDisplayName.Text = Properties.Resources.YourNameColon;
                labelPassword.Text = Properties.Resources.PasswordColon;
                labelConfirmPassword.Text = Properties.Resources.ConfirmPasswordColon;
                labelEmailExplanation.Text = Properties.Resources.LanmeLioAlwaysSendsFromDefault;
                labelNameExample.Text = Properties.Resources.ExampleJaneSmith;
                labelPwdReqs.Text = Properties.Resources.SixCharMinimum;
                buttonCancel.Text = Properties.Resources.Cancel;
                buttonNext.Text = Properties.Resources.Next;
                checkBoxShowAgain.Text = Properties.Resources.ShowMeThisAgain;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Fills the boxes from the saved settings and resets the masking and the worker options.
        /// </summary>
        private void InitSettings()
        {
            try
            {
                pictureBoxEncryptionEye.Image = Properties.Resources.password_eye_icon_8___Strikethrough;
                _showEncryptionPassword = false;
                // The password starts masked, with the struck-through eye showing the hidden
                // state.
                textBoxPassword.UseSystemPasswordChar = true;

                _textColor = labelPassword.ForeColor;

                // Show existing credentials in the form, if any exist.
                Crypto crypto = new Crypto();

                // Stored values are RSA-encrypted strings. An empty saved email falls back to
                // Connect.Globals.DefaultEmailAddress.
                if (!string.IsNullOrEmpty(MinoZoSettingsProvider.LargeMailEmailAddress))
                    textBoxEmailAddress.Text = crypto.RSADecrypt(MinoZoSettingsProvider.LargeMailEmailAddress);
                else
                    textBoxEmailAddress.Text = Connect.Globals.DefaultEmailAddress;

                if (!string.IsNullOrEmpty(MinoZoSettingsProvider.LargeMailPassword))
                    textBoxPassword.Text = crypto.RSADecrypt(MinoZoSettingsProvider.LargeMailPassword);
                else
                    textBoxPassword.Text = "";

                // Joins the saved names: first "Jane" and last "Smith" give "Jane Smith", while a
                // last name alone gives " Smith".
                string displayName = "";
                if (!string.IsNullOrEmpty(MinoZoSettingsProvider.LargeMailFirstName))
                    displayName = crypto.RSADecrypt(MinoZoSettingsProvider.LargeMailFirstName);

                if (!string.IsNullOrEmpty(MinoZoSettingsProvider.LargeMailLastName))
                    displayName = displayName + " " + crypto.RSADecrypt(MinoZoSettingsProvider.LargeMailLastName);

                textBoxDisplayName.Text = displayName;

                // The confirm box always starts empty, so even saved credentials must be
                // re-entered before Next can be enabled.
                textBoxConfirmPassword.Text = "";

                progressBar1.Visible = false;

                // Cancellation is enabled for the Cancel button. No progress is reported; the bar
                // is a marquee.
                backgroundWorker1.WorkerSupportsCancellation = true;
                backgroundWorker1.WorkerReportsProgress = false;

                // Passing true lets validation messages appear, but none are produced while any
                // box is empty.
                ButtonStateSetter(true);

                // show check box
                checkBoxShowAgain.Checked = MinoZoSettingsProvider.ShowRegistrationWizard;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Wires the UI events and the worker events.
        /// </summary>
        private void InitEventHandlers()
        {
            try
            {
                // click logo
                pictureBoxLogo.Click += PictureBoxLogo_Click;
                
                // click eye
                pictureBoxEncryptionEye.Click += PictureBoxEncryptionEye_Click;

                // control text changed events
                textBoxDisplayName.TextChanged += textBoxDisplayName_TextChanged;
                // Leaving the name box checks that ParseNames finds both a first and a last name.
                textBoxDisplayName.Leave += textBoxDisplayName_Leave;

                // Password and confirm boxes re-check quietly on TextChanged, select their text
                // and restore the label colour on Enter, and re-check with messages on Leave.
                textBoxPassword.TextChanged += textBoxPassword_TextChanged;
                textBoxPassword.Enter += textBoxPassword_Enter;
                textBoxPassword.Leave += textBoxPassword_Leave;

                textBoxConfirmPassword.TextChanged += textBoxConfirmPassword_TextChanged;
                textBoxConfirmPassword.Leave += textBoxConfirmPassword_Leave;
                textBoxConfirmPassword.Enter += textBoxConfirmPassword_Enter;

                // click buttons
                buttonCancel.Click += buttonCancel_Click;
                // Next starts the worker, and Cancel either requests cancellation or closes the
                // form.
                buttonNext.Click += buttonNext_Click;

                // handle backgroundworker 
                backgroundWorker1.DoWork += backgroundWorker1_DoWork;
                backgroundWorker1.RunWorkerCompleted += backgroundWorker1_RunWorkerCompleted;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// The tooltip appears after 1 s, stays for 5 s and reappears after 0.5 s; ShowAlways shows
        /// it even when the form is inactive.
        /// </summary>
        private void InitToolTips()
        {
            // Add tooltip to the password requirements warning.
            _toolTip = new ToolTip {AutoPopDelay = 5000, InitialDelay = 1000, ReshowDelay = 500, ShowAlways = true};
            _toolTip.SetToolTip(textBoxPassword, Properties.Resources.LanmeLioPasswordRequirements);
        }

        // cleanup, raise errors on UIThread if necessary, set dialog result, close form as appropriate
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error is checked first, then Cancelled, and only then Result, because reading
            // RunWorkerCompletedEventArgs.Result throws when Error is set or the work was
            // cancelled.
            try
            {
                // first, check for an error and set success accordingly.
                if (e.Error != null)
                {
                    _success = false; _dialogResult = DialogResult.Abort;
                    // An exception that escaped DoWork becomes Abort, and its message is shown
                    // below.
                    Logger.LogException(e.Error, e.Error.Message);
                    _errorMessage = e.Error.Message;
                }
                else if (e.Cancelled)
                {
                    _success = false; _dialogResult = DialogResult.Cancel;
                }
                else // evaluate results
                {
                    // Result is one of the resource strings that DoWork writes: OK maps to OK,
                    // Error to Abort and Cancel to Cancel; any other value also maps to Abort.
                    if (e.Result.ToString() == Properties.Resources.OK)
                    {
                        _errorMessage = ""; _success = true; _dialogResult = DialogResult.OK;
                    }
                    else if (e.Result.ToString() == Properties.Resources.Error)
                    {
                        _success = false; _dialogResult = DialogResult.Abort;
                    }
                    else if (e.Result.ToString() == Properties.Resources.Cancel)
                    {
                        _success = false; _dialogResult = DialogResult.Cancel;
                    }
                    else { _success = false; _dialogResult = DialogResult.Abort; }
                }

                // did we succeed? save settings
                if (_success) SaveSettings();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                // A failure while evaluating or saving is also reported as Abort with its message.
                _errorMessage = ex.Message; _success = false; _dialogResult = DialogResult.Abort;
            }

            // We didn't succeed, so get rid of the token.
            if (!_success) Utilities.ClearLargeMailAuthenticationToken();

            // Now we'll check for error messages and handle progress bar.
            #region common message handling

            // display any error messages
            if (!String.IsNullOrEmpty(_errorMessage))
            {
                // Uses the Error icon here; validation messages use Exclamation. On success
                // _errorMessage is "", so nothing is shown.
                _messageIcon = MessageBoxIcon.Error;
                _messageText = _errorMessage;
                
                if (InvokeRequired) myErrorViewer.Invoke();
                else ShowError();
            }

            // hide progress bar
            if (InvokeRequired)
                myProgressHider.Invoke();
            else
                HideProgress();

            #endregion

            // close the form (return result)
            if (_loginNotRegister | _success)
            {
                DialogResult = _dialogResult;
                Close();
            }
        }

        /// <summary>
        /// Produces a Result string and sets the shared fields for the completion handler.
        /// Cancellation is checked before fetching the API object, before registering and after the
        /// response.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var worker = sender as BackgroundWorker;

                // Resets _success so a previous run cannot leak into this one.
                _success = false;

                if (worker.CancellationPending != true)
                {
                    var lm = Connect.Globals.LargeMailAPI;

                    if (worker.CancellationPending != true)
                    {
                        string fullName = textBoxDisplayName.Text;

                        string firstName = "";
                        string lastName = "";

                        // A name with a space goes through ParseNames; "Jane" alone becomes first
                        // name "Jane" with an empty last name.
                        if (fullName.Contains(" "))
                            Utilities.ParseNames(fullName, out firstName, out lastName);
                        else
                            firstName = fullName;

                        string message;
                        // RegisterUser returns success as a bool and any server text through
                        // message.
                        var response = lm.RegisterUser(textBoxEmailAddress.Text, textBoxPassword.Text, firstName, lastName, out message);

                        // A cancellation requested during the call wins over a successful
                        // response, so the run is reported as Cancel.
                        if (response && worker.CancellationPending != true)
                        {
                            e.Result = Properties.Resources.OK; _dialogResult = DialogResult.OK;
                            _success = true; _errorMessage = "";
                        }
                        else if (worker.CancellationPending == true)
                        {
                            e.Result = Properties.Resources.Cancel; _dialogResult = DialogResult.Cancel;
                            _success = false;
                            // Keeps an _errorMessage that is already set, for example by the
                            // Cancel handler. Otherwise it uses the server message, or the
                            // canceled-by-user text when that message is empty.
                            if (string.IsNullOrEmpty(_errorMessage))
                            {
                                if (string.IsNullOrEmpty(message))
                                    _errorMessage = Properties.Resources.ProcessCanceledByUser;
                                else
                                    _errorMessage = message;
                            }
                        }
                        else
                        {
                            // On failure the message from RegisterUser becomes the error shown to
                            // the user. It may be empty, in which case no box appears.
                            e.Result = Properties.Resources.Error; _dialogResult = DialogResult.Abort;
                            _success = false; _errorMessage = message;
                        }
                    }
                    else
                    {
                        e.Result = Properties.Resources.Cancel; _dialogResult = DialogResult.Cancel;
                        _errorMessage = Properties.Resources.ProcessCanceledByUser; _success = false;
                    }
                }
                else
                {
                    e.Result = Properties.Resources.Cancel; _dialogResult = DialogResult.Cancel;
                    _errorMessage = Properties.Resources.ProcessCanceledByUser; _success = false;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                // Any exception is reported as Error with its message.
                e.Result = Properties.Resources.Error; _dialogResult = DialogResult.Abort; _errorMessage = ex.Message; _success = false;
            }
        }

        #region "EventHandlers"

        /// <summary>
        /// Opens the link from the MinoZoONELink resource in a browser.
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
        /// Shows the icon for the new state (struck through means hidden) and toggles masking on
        /// both password boxes together.
        /// </summary>
        private void PictureBoxEncryptionEye_Click(object sender, EventArgs e)
        {
            try
            {
                if (_showEncryptionPassword == true)
                    pictureBoxEncryptionEye.Image = Properties.Resources.password_eye_icon_8___Strikethrough;
                else
                    pictureBoxEncryptionEye.Image = Properties.Resources.password_eye_icon_8;

                _showEncryptionPassword = !_showEncryptionPassword;

                if (_showEncryptionPassword == true)
                {
                    textBoxPassword.UseSystemPasswordChar = false;
                    textBoxConfirmPassword.UseSystemPasswordChar = false;
                }
                else
                {
                    // When hiding, a password equal to the RandomPasswordEdit resource text
                    // (case-insensitive) stays visible.
                    if (textBoxPassword.Text.Equals(Properties.Resources.RandomPasswordEdit, StringComparison.CurrentCultureIgnoreCase))
                    {
                        textBoxPassword.UseSystemPasswordChar = false;
                        textBoxConfirmPassword.UseSystemPasswordChar = false;

                    }
                    else
                    {
                        textBoxPassword.UseSystemPasswordChar = true;
                        textBoxConfirmPassword.UseSystemPasswordChar = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Passing false re-evaluates Next on every keystroke without showing messages.
        /// </summary>
        private void textBoxPassword_TextChanged(object sender, EventArgs e)
        {
            ButtonStateSetter(false);
        }

        private void textBoxPassword_Enter(object sender, EventArgs e)
        {
            try
            {
                // Selects the whole text so typing replaces it, and restores the label colour.
                textBoxPassword.SelectAll();
                labelPassword.ForeColor = _textColor;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Passing true shows the mismatch or requirements message on leaving the box, if either
        /// applies.
        /// </summary>
        private void textBoxPassword_Leave(object sender, EventArgs e)
        {
            ButtonStateSetter(true);
        }

        private void textBoxConfirmPassword_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ButtonStateSetter(false);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Changing the name only re-evaluates Next; the both-names rule is checked on Leave.
        /// </summary>
        private void textBoxDisplayName_TextChanged(object sender, EventArgs e)
        {
            ButtonStateSetter(false);
        }

        /// <summary>
        /// The name "Jane" leaves lastName empty and brings up the BothNamesRequired warning. That
        /// branch does not recompute Next, so Next keeps the state the last TextChanged set.
        /// </summary>
        private void textBoxDisplayName_Leave(object sender, EventArgs e)
        {
            string firstName;
            string lastName;

            Utilities.ParseNames(textBoxDisplayName.Text, out firstName, out lastName);

            if (!string.IsNullOrEmpty(firstName) && !string.IsNullOrEmpty(lastName)) 
                ButtonStateSetter(true);
            else
            {
                _messageText = Properties.Resources.BothNamesRequired;
                _messageIcon = MessageBoxIcon.Exclamation;

                if (InvokeRequired) myErrorViewer.Invoke();
                else ShowError();
            }
        }

        private void textBoxConfirmPassword_Enter(object sender, EventArgs e)
        {
            try
            {
                textBoxConfirmPassword.SelectAll();
                labelConfirmPassword.ForeColor = _textColor;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void textBoxConfirmPassword_Leave(object sender, EventArgs e)
        {
            try
            {
                ButtonStateSetter(true);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Disables the inputs first, so the user cannot edit the fields while the worker reads
        /// them.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            try
            {
                ShowProgress();
                StartWorker();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// While the worker is busy, this requests cancellation and waits up to 30 × 10 ms, about
        /// 300 ms, for IsBusy to clear, then marks the cancel as in progress.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (backgroundWorker1.IsBusy)
                {
                    _success = false;

                    backgroundWorker1.CancelAsync();
                    int i = 0;
                    if (backgroundWorker1.IsBusy)
                    {
                        do
                        {
                            Thread.Sleep(10);
                            i++;
                        } while (!(i >= 30 || !backgroundWorker1.IsBusy));
                    }

                    // Sets the message and result so the worker and completion handler see a user
                    // cancel.
                    _errorMessage = Properties.Resources.ProcessCanceledByUser; _dialogResult = DialogResult.Cancel;

                    _cancelInProgress = true;
                }
                else
                {
                    _cancelInProgress = false;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message); _errorMessage = ex.Message; _dialogResult = DialogResult.Cancel;
            }
            finally
            {
                // The finally block always restores the inputs and saves the show-again flag,
                // whether or not a worker was running.
                if (InvokeRequired)
                    myProgressHider.Invoke();
                else
                    HideProgress();

                MinoZoSettingsProvider.ShowRegistrationWizard = checkBoxShowAgain.Checked;
                MinoZoSettingsProvider.Save();

                // Closes only when no worker was running; otherwise closing is left to the
                // completion handler.
                if (!_cancelInProgress)
                {
                    DialogResult = _dialogResult;
                    Close();
                }
            }
        }

        #endregion

        /// <summary>
        /// The IsBusy guard matters because RunWorkerAsync throws when the worker is already
        /// running.
        /// </summary>
        private void StartWorker()
        {
            try
            {
                if (!backgroundWorker1.IsBusy)
                {
                    backgroundWorker1.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message); _errorMessage = ex.Message;
            }
        }

        /// <summary>
        /// Always disables Next and clears _errorMessage first. Next is enabled again only when all
        /// four boxes are filled, the password is valid and the two copies are equal. OnLeave
        /// decides whether a failing check produces a message; an empty box never does.
        /// </summary>
        private void ButtonStateSetter(bool OnLeave)
        {
            try
            {
                buttonNext.Enabled = false;
                _errorMessage = "";

                if (!String.IsNullOrEmpty(textBoxEmailAddress.Text) &&
                    !String.IsNullOrEmpty(textBoxDisplayName.Text) &&
                    !String.IsNullOrEmpty(textBoxPassword.Text) &&
                    !String.IsNullOrEmpty(textBoxConfirmPassword.Text))
                {
                    if (Utilities.IsLargeMailPasswordValid(textBoxPassword.Text))
                    {
                        // With "abc123" and "abc124", leaving a box shows PasswordsMustMatch,
                        // while typing shows nothing.
                        if (textBoxPassword.Text == textBoxConfirmPassword.Text)
                        {
                            labelConfirmPassword.ForeColor = _textColor;
                            labelPassword.ForeColor = _textColor;
                            buttonNext.Enabled = true;
                        }
                        else
                        {
                            if (OnLeave) _errorMessage = Properties.Resources.PasswordsMustMatch;
                        }
                    }
                    else
                        if (OnLeave)
                            _errorMessage = Properties.Resources.LanmeLioPasswordRequirements;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }

            // display any error messages
            if (!string.IsNullOrEmpty(_errorMessage))
            {
                // Shown with the Exclamation icon through the same path ShowError uses.
                _messageIcon = MessageBoxIcon.Exclamation;
                _messageText = _errorMessage;

                if (InvokeRequired) myErrorViewer.Invoke();
                else ShowError();
            }
        }

        /// <summary>
        /// Encrypts and saves the email, the password and the split names. An empty last name is
        /// stored as "" without encryption.
        /// </summary>
        private void SaveSettings()
        {
            try
            {
                Crypto crypto = new Crypto();


                MinoZoSettingsProvider.LargeMailEmailAddress = crypto.RSAEncrypt(textBoxEmailAddress.Text);
                MinoZoSettingsProvider.LargeMailPassword = crypto.RSAEncrypt(textBoxPassword.Text);

                string fullName = textBoxDisplayName.Text;

                string firstName = "";
                string lastName = "";

                if (fullName.Contains(" "))
                    Utilities.ParseNames(fullName, out firstName, out lastName);
                else
                    firstName = fullName;

                MinoZoSettingsProvider.LargeMailFirstName = crypto.RSAEncrypt(firstName);

                if (!string.IsNullOrEmpty(lastName))
                    MinoZoSettingsProvider.LargeMailLastName = crypto.RSAEncrypt(lastName);
                else
                    MinoZoSettingsProvider.LargeMailLastName = "";

                // Clears ShowRegistrationWizard after a successful registration regardless of the
                // check box.
                MinoZoSettingsProvider.ShowRegistrationWizard = false;

                MinoZoSettingsProvider.Save();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Hides the intro labels, shows the marquee and disables the editable inputs and Next
        /// while the worker runs.
        /// </summary>
        private void ShowProgress()
        {
            try
            {
                labelBegin.Visible = false;
                labelCompleteRegistration.Visible = false;

                progressBar1.Visible = true;
                groupBox1.Enabled = false;
                textBoxDisplayName.Enabled = false;
                textBoxPassword.Enabled = false;
                textBoxConfirmPassword.Enabled = false;
                buttonNext.Enabled = false;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Next is left disabled here and is enabled again only by the next ButtonStateSetter call.
        /// </summary>
        private void HideProgress()
        {
            try
            {
                progressBar1.Visible = false;

                labelBegin.Visible = true;
                labelCompleteRegistration.Visible = true;

                groupBox1.Enabled = true;
                textBoxDisplayName.Enabled = true;
                textBoxPassword.Enabled = true;
                textBoxConfirmPassword.Enabled = true;
                buttonNext.Enabled = false;

                // After a success the Cancel button reads Close, because the form may stay open
                // when _loginNotRegister is false.
                if (_success)
                    buttonCancel.Text = Properties.Resources.Close;

            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Shows a modal message box owned by this form; an empty _messageText shows nothing.
        /// </summary>
        private void ShowError()
        {
            try
            {
                if (!string.IsNullOrEmpty(_messageText))
                    MessageBox.Show(this, _messageText,
                        Properties.Resources.LanmeLio, MessageBoxButtons.OK, _messageIcon);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        #endregion



        #region "Component Designer generated code"



        /// <summary>
        /// Parameterless delegate whose signature matches ShowError and HideProgress.
        /// </summary>
        private delegate void ErrorViewer();

        private delegate void ProgressHider();

        /// <summary>
        /// Builds the controls and applies layout and text from the form's resources. Enter
        /// triggers Next (AcceptButton) and Esc triggers Cancel (CancelButton). The email box is
        /// read-only, both password boxes start masked and the progress bar uses Marquee style.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRegistrationWizard1));
            this.labelPwdReqs = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelBegin = new System.Windows.Forms.Label();
            this.buttonNext = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.labelCompleteRegistration = new System.Windows.Forms.Label();
            this.textBoxDisplayName = new System.Windows.Forms.TextBox();
            this.labelDisplayName = new System.Windows.Forms.Label();
            this.textBoxConfirmPassword = new System.Windows.Forms.TextBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.labelConfirmPassword = new System.Windows.Forms.Label();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxEmailAddress = new System.Windows.Forms.TextBox();
            this.labelEmailAddress = new System.Windows.Forms.Label();
            this.labelNameExample = new System.Windows.Forms.Label();
            this.labelEmailExplanation = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelWelcome = new System.Windows.Forms.Label();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxShowAgain = new System.Windows.Forms.CheckBox();
            this.pictureBoxEncryptionEye = new System.Windows.Forms.PictureBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEncryptionEye)).BeginInit();
            this.SuspendLayout();
            // 
            // labelPwdReqs
            // 
            resources.ApplyResources(this.labelPwdReqs, "labelPwdReqs");
            this.labelPwdReqs.Name = "labelPwdReqs";
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.Value = 10;
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.White;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // labelBegin
            // 
            resources.ApplyResources(this.labelBegin, "labelBegin");
            this.labelBegin.Name = "labelBegin";
            // 
            // buttonNext
            // 
            this.buttonNext.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonNext, "buttonNext");
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.UseVisualStyleBackColor = false;
            // 
            // labelCompleteRegistration
            // 
            resources.ApplyResources(this.labelCompleteRegistration, "labelCompleteRegistration");
            this.labelCompleteRegistration.Name = "labelCompleteRegistration";
            // 
            // textBoxDisplayName
            // 
            this.textBoxDisplayName.BackColor = System.Drawing.Color.White;
            this.textBoxDisplayName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxDisplayName, "textBoxDisplayName");
            this.textBoxDisplayName.Name = "textBoxDisplayName";
            // 
            // labelDisplayName
            // 
            resources.ApplyResources(this.labelDisplayName, "labelDisplayName");
            this.labelDisplayName.Name = "labelDisplayName";
            // 
            // textBoxConfirmPassword
            // 
            this.textBoxConfirmPassword.BackColor = System.Drawing.Color.White;
            this.textBoxConfirmPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxConfirmPassword, "textBoxConfirmPassword");
            this.textBoxConfirmPassword.Name = "textBoxConfirmPassword";
            this.textBoxConfirmPassword.UseSystemPasswordChar = true;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.BackColor = System.Drawing.Color.White;
            this.textBoxPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxPassword, "textBoxPassword");
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // labelConfirmPassword
            // 
            resources.ApplyResources(this.labelConfirmPassword, "labelConfirmPassword");
            this.labelConfirmPassword.Name = "labelConfirmPassword";
            // 
            // labelPassword
            // 
            resources.ApplyResources(this.labelPassword, "labelPassword");
            this.labelPassword.Name = "labelPassword";
            // 
            // textBoxEmailAddress
            // 
            this.textBoxEmailAddress.BackColor = System.Drawing.Color.White;
            this.textBoxEmailAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxEmailAddress, "textBoxEmailAddress");
            this.textBoxEmailAddress.Name = "textBoxEmailAddress";
            this.textBoxEmailAddress.ReadOnly = true;
            // 
            // labelEmailAddress
            // 
            resources.ApplyResources(this.labelEmailAddress, "labelEmailAddress");
            this.labelEmailAddress.Name = "labelEmailAddress";
            // 
            // labelNameExample
            // 
            resources.ApplyResources(this.labelNameExample, "labelNameExample");
            this.labelNameExample.Name = "labelNameExample";
            // 
            // labelEmailExplanation
            // 
            resources.ApplyResources(this.labelEmailExplanation, "labelEmailExplanation");
            this.labelEmailExplanation.Name = "labelEmailExplanation";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.labelWelcome);
            this.groupBox1.Controls.Add(this.pictureBoxLogo);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // labelWelcome
            // 
            resources.ApplyResources(this.labelWelcome, "labelWelcome");
            this.labelWelcome.Name = "labelWelcome";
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
            // groupBox2
            // 
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // checkBoxShowAgain
            // 
            resources.ApplyResources(this.checkBoxShowAgain, "checkBoxShowAgain");
            this.checkBoxShowAgain.Name = "checkBoxShowAgain";
            this.checkBoxShowAgain.UseVisualStyleBackColor = true;
            // 
            // pictureBoxEncryptionEye
            // 
            this.pictureBoxEncryptionEye.BackColor = System.Drawing.Color.White;
            this.pictureBoxEncryptionEye.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxEncryptionEye.Image = global::MinoZo.Properties.Resources.password_eye_icon_8___Strikethrough;
            resources.ApplyResources(this.pictureBoxEncryptionEye, "pictureBoxEncryptionEye");
            this.pictureBoxEncryptionEye.Name = "pictureBoxEncryptionEye";
            this.pictureBoxEncryptionEye.TabStop = false;
            // 
            // FormRegistrationWizard1
            // 
            this.AcceptButton = this.buttonNext;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.pictureBoxEncryptionEye);
            this.Controls.Add(this.checkBoxShowAgain);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelEmailExplanation);
            this.Controls.Add(this.labelNameExample);
            this.Controls.Add(this.textBoxDisplayName);
            this.Controls.Add(this.labelDisplayName);
            this.Controls.Add(this.textBoxConfirmPassword);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.labelConfirmPassword);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textBoxEmailAddress);
            this.Controls.Add(this.labelEmailAddress);
            this.Controls.Add(this.labelCompleteRegistration);
            this.Controls.Add(this.labelBegin);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.labelPwdReqs);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRegistrationWizard1";
            this.ShowIcon = false;
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEncryptionEye)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
