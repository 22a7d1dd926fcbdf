/*
 * Shows a modal login dialog that takes an email address, password and display name, asks the API
 * for the account's status to decide which buttons and links are usable, and runs the token
 * request on a BackgroundWorker. The constructor picks the API, fills labels, loads and decrypts
 * stored settings, and only then wires event handlers. SetLoginButtonState caches the account
 * status in fields that ResetAccountStatus clears when the address changes or the registration
 * wizard runs. The login click copies the credentials into fields and starts the worker. DoWork
 * calls GetToken and returns a result string, and RunWorkerCompleted turns that string into
 * _success, _dialogResult and _errorMessage, saves encrypted settings or clears the token, shows a
 * message and closes only on success.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MinoZo
{
  /// <summary>
  /// The entered credentials and the outcome are exposed through the read-only properties at the
  /// end of the class.
  /// </summary>
  internal class LargeMailLogin : Form
	{
    #region Private Variables
    /// <summary>
    /// True while the password box shows plain text; PictureBoxEncryptionEye_Click flips it.
    /// </summary>
    private bool _showEncryptionPassword;
    /// <summary>
    /// These delegates wrap HideProgress, ShowError and LogError so they can be passed to
    /// Control.Invoke when a caller is not on the UI thread.
    /// </summary>
    private delegate void ProgressHider();
    private ProgressHider myProgressHider;
    private delegate void ErrorViewer();
    private ErrorViewer myErrorViewer;
    private delegate void ErrorLogger();
    private ErrorLogger myErrorLogger;
    /// <summary>
    /// Set while a login attempt runs; while true, SetLoginButtonState disables every action.
    /// </summary>
    private bool _working;
    private bool _success;
    /// <summary>
    /// Holds the exception that LogError logs, always assigned together with _errorMessage just
    /// before LogError is called.
    /// </summary>
    private Exception _ex;
    private REST_API _api;
    /// <summary>
    /// Cached account status for the current address; null means SetLoginButtonState must fetch it
    /// again.
    /// </summary>
    private AccountStatus _status;
    /// <summary>
    /// These flags are derived from _status and stay false until a fetch sets them.
    /// </summary>
    private bool _registered;
    private bool _validated;
    private bool _allowed;
    private bool _loggedIn;
    private bool _canResendValidation;
    private object _validatedTested;
    private ToolTip _toolTip;
    #endregion
    #region Private Variables
    /// <summary>
    /// Snapshot of the text boxes taken on the UI thread at the login click, so the worker thread
    /// reads fields and never touches controls.
    /// </summary>
    private string _userName = "";
		private string _userPwd = "";
    /// <summary>
    /// Filled by SetDisplayNameParts from the display name box.
    /// </summary>
    private string _firstName = "";
    private string _lastName = "";
    /// <summary>
    /// Outcome built by the worker handlers; it is copied to the form's DialogResult only on a
    /// successful login.
    /// </summary>
    private DialogResult _dialogResult = DialogResult.Cancel;
    /// <summary>
    /// Shared by logging and by the message shown after a login attempt; it also holds the success
    /// text.
    /// </summary>
    private string _errorMessage = "";
    /// <summary>
    /// ShowError reads these two fields; when the text is empty, no dialog appears.
    /// </summary>
    private string _messageText = "";
    private Image _messageIcon = MinoZo.Properties.Resources.information_icon;
    #endregion

    #region Construction
    /// <summary>
    /// A null api falls back to the global Connect.Globals.LargeMailAPI instance.
    /// </summary>
    internal LargeMailLogin(REST_API api)
    {
      InitializeComponent();

      // Sets the 6 by 13 font scaling base that goes with AutoScaleMode.Font.
      this.AutoScaleDimensions = new SizeF(6f, 13f);
      myProgressHider = new ProgressHider(HideProgress);
      myErrorViewer = new ErrorViewer(ShowError);
      myErrorLogger = new ErrorLogger(LogError);
      if (api != null) {
        _api = api;
      }
      else {
        _api = Connect.Globals.LargeMailAPI;
      }
      // _api must be assigned before InitSettings, because InitSettings calls SetLoginButtonState,
      // which queries the API. The handlers are wired last, so filling the text boxes in
      // InitSettings does not fire the TextChanged handlers.
      InitLabels();
      InitSettings();
      InitToolTips();
      InitEventHandlers();
    }

    /// <summary>
    /// Sets the control captions from resource strings. A failure is logged and not rethrown, so
    /// the dialog still opens.
    /// </summary>
    private void InitLabels()
    {
      try {
        this.Text = Properties.Resources.MinoZoONE;
        labelServiceLogin.Text = Properties.Resources.LoginRequiredForService;
        labelLargeMailEmailAddress.Text = Properties.Resources.EmailAddressColon;
        labelLargeMailPwd.Text = Properties.Resources.PasswordColon;
        labelDisplayName.Text = Properties.Resources.DisplayName;
        linkLabelRegister.Text = Properties.Resources.Register;
        linkLabelForgotPassword.Text = Properties.Resources.ForgotPassword;
        linkLabelResendValidation.Text = Properties.Resources.RegistrationResendActivation;
        buttonLoginLargeMail.Text = Properties.Resources.Login;
        buttonCancel.Text = Properties.Resources.Cancel;
      }
      catch (Exception ex) {
        _ex = ex;
        _errorMessage = ex.Message;
        // Control.Invoke runs the logger on the UI thread when the caller is on another thread.
        // Otherwise the logger is called directly.
        if (this.InvokeRequired) {
          this.Invoke(myErrorLogger);
        }
        else {
          LogError();
        }
      }
    }
    
    /// <summary>
    /// Restores the saved address, password and name. Each stored value is decrypted only when
    /// non-empty, and a failure anywhere is logged with the rest of the fields left unchanged.
    /// </summary>
    private void InitSettings()
    {
      try {
        _showEncryptionPassword = false;
        pictureBoxEncryptionEye.Image = Properties.Resources.password_eye_icon_8___Strikethrough;
        textBoxLargeMailPassword.PasswordChar = '•';
        // The refresh-address icon starts disabled; SetLoginButtonState enables it only for a
        // registered account that is not logged on.
        pictureBoxLanmeLioEmailAddress.Enabled = false;
        Crypto crypto = new Crypto();
        if (string.IsNullOrEmpty(MinoZoSettingsProvider.LargeMailFirstName)
          && string.IsNullOrEmpty(MinoZoSettingsProvider.LargeMailLastName)) {
          textBoxDisplayName.Text = "";
        }
        else {
          string firstName = MinoZoSettingsProvider.LargeMailFirstName;
          if (!string.IsNullOrEmpty(firstName)) {
            firstName = crypto.RSADecrypt(firstName);
          }
          string lastName = MinoZoSettingsProvider.LargeMailLastName;
          if (!string.IsNullOrEmpty(lastName)) {
            lastName = crypto.RSADecrypt(lastName);

          }
          // Example: first "Ann" and last "Lee" give "Ann Lee". First empty and last "Lee" give "
          // Lee" with a leading space, because name starts empty.
          string name = "";
          if (!string.IsNullOrEmpty(firstName)) {
            name = firstName;
          }
          if (!string.IsNullOrEmpty(lastName)) {
            name = name + " " + lastName;
          }
          textBoxDisplayName.Text = name;
        }
        // With no stored address, the global default address is used.
        if (string.IsNullOrEmpty(MinoZoSettingsProvider.LargeMailEmailAddress)) {
          textBoxLargeMailEmailAddress.Text = Connect.Globals.DefaultEmailAddress;
        }
        else {
          textBoxLargeMailEmailAddress.Text = crypto.RSADecrypt(MinoZoSettingsProvider.LargeMailEmailAddress);
        }
        if (string.IsNullOrEmpty(MinoZoSettingsProvider.LargeMailPassword)) {
          textBoxLargeMailPassword.Text = "";
        }
        else {
          textBoxLargeMailPassword.Text = crypto.RSADecrypt(MinoZoSettingsProvider.LargeMailPassword);
        }
        // This first call fetches the account status for the pre-filled address.
        SetLoginButtonState();
        // Cancellation must be supported, or buttonCancel_Click's CancelAsync call would throw.
        backgroundWorker1.WorkerSupportsCancellation = true;
        backgroundWorker1.WorkerReportsProgress = false;
      }
      catch (Exception ex) {
        _ex = ex;
        _errorMessage = ex.Message;
        if (this.InvokeRequired) {
          this.Invoke(myErrorLogger);
        }
        else {
          LogError();
        }
      }
    }

    /// <summary>
    /// Wires the control events after the initial values are set.
    /// </summary>
    private void InitEventHandlers()
    {
      try {
        pictureBoxEncryptionEye.Click += new EventHandler(PictureBoxEncryptionEye_Click);
        pictureBoxLanmeLioEmailAddress.Click += new EventHandler(pictureBoxLanmeLioEmailAddress_Click);
        buttonLoginLargeMail.Click += new EventHandler(buttonLoginLargeMail_Click);
        buttonCancel.Click += new EventHandler(buttonCancel_Click);
        linkLabelForgotPassword.Click += new EventHandler(linkLabelForgotPassword_Click);
        linkLabelRegister.Click += new EventHandler(linkLabelRegister_Click);
        linkLabelResendValidation.Click += new EventHandler(linkLabelResendValidation_Click);
        textBoxLargeMailEmailAddress.TextChanged += new EventHandler(textBoxLargeMailEmailAddress_TextChanged);
        textBoxLargeMailPassword.TextChanged += new EventHandler(textBoxLargeMailPassword_TextChanged);
        textBoxLargeMailPassword.Leave += new EventHandler(textBoxLargeMailPassword_Leave);
        textBoxLargeMailPassword.Enter += new EventHandler(this.textBoxLargeMailPassword_Enter);
        textBoxDisplayName.Leave += new EventHandler(this.TextBoxDisplayName_Leave);
        backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
        backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
        pictureBoxLogo.Click += new EventHandler(PictureBoxLogo_Click);
      }
      catch (Exception ex) {
        _ex = ex;
        _errorMessage = ex.Message;
        if (this.InvokeRequired) {
          this.Invoke(myErrorLogger);
        }
        else {
          LogError();
        }
      }
    }
    /// <summary>
    /// The delays are in milliseconds: 1000 before the tip appears, 5000 visible, 500 between tips.
    /// ShowAlways shows tips even when the form is inactive.
    /// </summary>
    private void InitToolTips()
    {
      _toolTip = new ToolTip();
      _toolTip.AutoPopDelay = 5000;
      _toolTip.InitialDelay = 1000;
      _toolTip.ReshowDelay = 500;
      _toolTip.ShowAlways = true;
      _toolTip.SetToolTip(textBoxLargeMailPassword, Properties.Resources.LanmeLioPasswordRequirements);
      _toolTip.SetToolTip(pictureBoxLanmeLioEmailAddress, Properties.Resources.RefreshLanmeLioDefaultEmailTooltip);
    }

    #endregion

    #region Event Handlers
    /// <summary>
    /// Opens the product link; a failure is logged directly through Logger.
    /// </summary>
    private void PictureBoxLogo_Click(object sender, EventArgs e)
    {
      try {
        Utilities.StartBrowser(Properties.Resources.MinoZoONELink);
      }
      catch (Exception ex) {
        Logger.LogException(ex, ex.Message);
      }
    }

    private void PictureBoxEncryptionEye_Click(object sender, EventArgs e)
    {
      try {
        _showEncryptionPassword = !_showEncryptionPassword;
        if (_showEncryptionPassword) {
          // A PasswordChar of '\0' turns masking off, so the text is shown as typed.
          textBoxLargeMailPassword.PasswordChar = '\0';
          pictureBoxEncryptionEye.Image = Properties.Resources.password_eye_icon_8;
        }
        else {
          textBoxLargeMailPassword.PasswordChar = '•';
          pictureBoxEncryptionEye.Image = Properties.Resources.password_eye_icon_8___Strikethrough;
        }
      }
      catch (Exception ex) {
        _ex = ex;
        _errorMessage = ex.Message;
        if (this.InvokeRequired) {
          this.Invoke(myErrorLogger);
        }
        else {
          LogError();
        }
      }
    }

    /// <summary>
    /// Resets the address to the global default. The stored setting is cleared in memory only;
    /// nothing here calls MinoZoSettingsProvider.Save.
    /// </summary>
    private void pictureBoxLanmeLioEmailAddress_Click(object sender, EventArgs e)
    {
      try {
        MinoZoSettingsProvider.LargeMailEmailAddress = "";
        textBoxLargeMailEmailAddress.Text = Connect.Globals.DefaultEmailAddress;
        // If the box already held the default address, TextChanged does not fire, so this call is
        // the only refresh in that case.
        SetLoginButtonState();
      }
      catch (Exception ex) {
        _ex = ex;
        _errorMessage = ex.Message;
        if (this.InvokeRequired) {
          this.Invoke(myErrorLogger);
        }
        else {
          LogError();
        }
      }
    }

    /// <summary>
    /// Asks the API to resend the activation link to Connect.Globals.DefaultEmailAddress, not to
    /// the address in the text box. On success the second registration wizard opens; otherwise the
    /// returned message is shown.
    /// </summary>
    private void linkLabelResendValidation_Click(object sender, EventArgs e)
    {
      string message = "";
      bool success = true;
      _messageIcon = Properties.Resources.information_icon;
      _messageText = "";
      try {
        success = _api.ResendActivationLink(Connect.Globals.DefaultEmailAddress, out message);
      }
      catch (Exception ex) {
        success = false;
        _ex = ex;
        _errorMessage = ex.Message;
        if (this.InvokeRequired) {
          this.Invoke(myErrorLogger);
        }
        else {
          LogError();
        }
        message = ex.Message;
        // The error icon is set only when an exception occurs; a plain false result keeps the
        // information icon.
        _messageIcon = Properties.Resources.Cancel64;
      }
      if (!success) {
        _messageText = message;
        if (this.InvokeRequired) {
          this.Invoke(myErrorViewer);
        }
        else {
          ShowError();
        }
      }
      else {
        FormRegistrationWizard2 frm = new FormRegistrationWizard2();
        frm.ShowDialog();
        frm.Dispose();
        frm = null;
      }
      SetLoginButtonState();
    }

    /// <summary>
    /// Runs the first registration wizard and, if it returns OK, the second. The forgot-password
    /// link stays disabled until SetLoginButtonState sets it again from _registered.
    /// </summary>
    private void linkLabelRegister_Click(object sender, EventArgs e)
    {
      try {
        linkLabelForgotPassword.Enabled = false;
        FormRegistrationWizard1 registration = new FormRegistrationWizard1();
        DialogResult result = registration.ShowDialog(this);
        registration.Dispose();
        registration = null;
        if (result == DialogResult.OK) {
          FormRegistrationWizard2 frm = new FormRegistrationWizard2();
          frm.ShowDialog();
          frm.Dispose();
          frm = null;
        }
        // Clearing the cache forces a fresh status fetch, so a new registration is picked up.
        ResetAccountStatus();
        SetLoginButtonState();
      }
      catch (Exception ex) {
        _ex = ex;
        _errorMessage = ex.Message;
        if (this.InvokeRequired) {
          this.Invoke(myErrorLogger);
        }
        else {
          LogError();
        }
      }
    }

    /// <summary>
    /// Requests a password reset for the address in the box, then always ends by showing a message
    /// unless that message is empty.
    /// </summary>
    private void linkLabelForgotPassword_Click(object sender, EventArgs e)
    {
      string message = "";
      Image icon = Properties.Resources.information_icon;
      _messageText = "";
      try {
        bool success = _api.ForgotPassword(textBoxLargeMailEmailAddress.Text, out message);
        if (success) {
          message = Properties.Resources.LookForChangePasswordLink;
          // After a successful reset request, the stored password, the password box and the saved
          // authentication token are all cleared, and the settings are persisted.
          MinoZoSettingsProvider.LargeMailPassword = "";
          MinoZoSettingsProvider.Save();
          textBoxLargeMailPassword.Text = "";
          Utilities.ClearLargeMailAuthenticationToken();
          // The TextChanged handler refreshes only for a valid password, so this explicit call
          // updates the buttons after the box is emptied.
          SetLoginButtonState();
        }
        else {
          icon = Properties.Resources.attention_icon;
          if (string.IsNullOrEmpty(message)) {
            // When the API gives no reason, the password requirements text is shown instead.
            message = Properties.Resources.LanmeLioPasswordRequirements;
          }
        }
      }
      catch (Exception ex) {
        _ex = ex;
        _errorMessage = ex.Message;
        if (this.InvokeRequired) {
          this.Invoke(myErrorLogger);
        }
        else {
          LogError();
        }
        message = ex.Message;
        icon = Properties.Resources.Cancel64;
      }
      _messageText = message;
      _messageIcon = icon;
      if (this.InvokeRequired) {
        this.Invoke(myErrorViewer);
      }
      else {
        ShowError();
      }
      SetLoginButtonState();
    }

    /// <summary>
    /// Turns the worker's outcome into _success, _dialogResult and _errorMessage. e.Error is
    /// checked first because reading e.Result after DoWork threw raises an exception.
    /// </summary>
    private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      try {
        _working = false;
        if (e.Error != null) {
          _success = false;
          _dialogResult = DialogResult.Cancel;
          _ex = e.Error;
          _errorMessage = e.Error.Message;
          if (this.InvokeRequired) {
            this.Invoke(myErrorLogger);
          }
          else {
            LogError();
          }
        }
        else if (e.Cancelled) {
          _success = false;
          // Once a failed attempt set Abort, later completions keep it and no longer overwrite the
          // message.
          if (_dialogResult != DialogResult.Abort) {
            _dialogResult = DialogResult.Cancel;
            _errorMessage = Properties.Resources.ProcessCanceledByUser;
          }
        }
        else {
          if (_dialogResult != DialogResult.Abort) {
            // The result is matched by comparing it with the OK and Cancel resource strings. Any
            // other string counts as a server error text.
            if (e.Result.ToString() == Properties.Resources.OK) {
              _success = true;
              _dialogResult = DialogResult.OK;
              _errorMessage = Properties.Resources.LargeMailLoginSuccess;
            }
            else if (e.Result.ToString() == Properties.Resources.Cancel) {
              _success = false;
              _dialogResult = DialogResult.Cancel;
              _errorMessage = Properties.Resources.ProcessCanceledByUser;
            }
            else {
              // An earlier message, such as the cancel text set by the Cancel button, takes
              // precedence over the result text.
              if (!string.IsNullOrEmpty(e.Result.ToString()) && string.IsNullOrEmpty(_errorMessage)) {
                _errorMessage = e.Result.ToString();
              }
              _success = false;
              _dialogResult = DialogResult.Abort;
            }
          }
          else {
            if (!string.IsNullOrEmpty(e.Result.ToString()) && string.IsNullOrEmpty(_errorMessage)) {
              _errorMessage = e.Result.ToString();
            }
            _success = false;
          }
        }
        // HideProgress runs before SaveSettings, so the re-enabled boxes still hold the submitted
        // values when they are encrypted.
        if (this.InvokeRequired) {
          this.Invoke(myProgressHider);
        }
        else {
          HideProgress();
        }
      }
      catch (Exception ex) {
        _ex = ex;
        _errorMessage = ex.Message;
        _success = false;
        _dialogResult = DialogResult.Cancel;
        if (this.InvokeRequired) {
          this.Invoke(myErrorLogger);
        }
        else {
          LogError();
        }
      }
      // A successful login persists the credentials; any other outcome drops the saved token.
      if (_success) {
        SaveSettings();
      }
      else {
        Utilities.ClearLargeMailAuthenticationToken();
      }
      if (!string.IsNullOrEmpty(_errorMessage)) {
        _messageText = _errorMessage;
        if (!_success) {
          // On success the current icon is kept, which is the information icon unless an earlier
          // handler changed it.
          _messageIcon = Properties.Resources.attention_icon;
        }
        if (this.InvokeRequired) {
          this.Invoke(myErrorViewer);
        }
        else {
          ShowError();
        }
      }
      // Only success closes the dialog; after a failure it stays open so the user can retry.
      if (_success) {
        DialogResult = _dialogResult;
        Close();
      }
    }

    /// <summary>
    /// Runs on the worker thread and reads only _userName and _userPwd. It hands the UI handler a
    /// result string: the OK resource, the Cancel resource, or an error text.
    /// </summary>
    private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
    {
      try {
				
				BackgroundWorker worker = sender as BackgroundWorker;
				_working = true;
        _success = false;
        _errorMessage = "";
        if (!worker.CancellationPending) {
          // Cancellation is checked before and after this call, but the call itself is not
          // interrupted.
          bool success = _api.GetToken(_userName, _userPwd);
          if (success && !worker.CancellationPending) {
            e.Result = Properties.Resources.OK;
            _dialogResult = DialogResult.OK;
            _success = true;
            _working = false;
          }
          else {
            // _errorMessage was cleared above, so it is non-empty here only if the UI thread set
            // it meanwhile, for example through a Cancel click.
            if (!string.IsNullOrEmpty(_errorMessage)) {
              e.Result = _errorMessage;
            }
            else if (!success) {
              // The error text is read from Connect.Globals.LargeMailAPI, which is the object that
              // made the call only if the constructor got that instance or null.
              e.Result = Connect.Globals.LargeMailAPI.ErrorStatus.error_description;
            }
            else {
              // GetToken succeeded, but cancellation was requested afterwards.
              e.Result = Properties.Resources.Cancel;
            }
            _success = false;
            _working = false;
          }
        }
        else {
          e.Result = Properties.Resources.Cancel;
          _dialogResult = DialogResult.Cancel;
          _errorMessage = Properties.Resources.ProcessCanceledByUser;
          _working = false;
          _success = false;
        }
      }
      catch (Exception ex) {
        _ex = ex;
        _errorMessage = ex.Message;
        // On the worker thread InvokeRequired is true, so logging is marshalled to the UI thread.
        if (this.InvokeRequired) {
          this.Invoke(myErrorLogger);
        }
        else {
          LogError();
        }
        e.Result = Properties.Resources.Cancel;
        _dialogResult = DialogResult.Cancel;
        _working = false;
        _success = false;
      }
    }

    /// <summary>
    /// The designer gives this button DialogResult.Cancel, so a click also closes the modal form. A
    /// running login is only asked to stop, with a wait of at most 30 × 10 ms = 300 ms on the UI
    /// thread.
    /// </summary>
    private void buttonCancel_Click(object sender, EventArgs e)
    {
      _working = false;
      if (backgroundWorker1.IsBusy) {
        backgroundWorker1.CancelAsync();
        int tryCount = 0;
        if (backgroundWorker1.IsBusy) {
          do {
            System.Threading.Thread.Sleep(10);
            tryCount++;
          } while ((tryCount < 30) && backgroundWorker1.IsBusy);
        }
        _success = false;
        _errorMessage = Properties.Resources.ProcessCanceledByUser;
        _dialogResult = DialogResult.Cancel;
        return;
      }
      _errorMessage = "";
      _dialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// As the form's AcceptButton, this also runs on Enter. A click while the worker is busy is
    /// ignored.
    /// </summary>
    private void buttonLoginLargeMail_Click(object sender, EventArgs e)
    {
      try {
				if (!backgroundWorker1.IsBusy) {
					progressBar1.Visible = true;
					_userName = textBoxLargeMailEmailAddress.Text;
					_userPwd = textBoxLargeMailPassword.Text;
					SetDisplayNameParts();
					// The inputs stay disabled until HideProgress re-enables them when the worker
					// completes.
					textBoxLargeMailEmailAddress.Enabled = false;
					textBoxLargeMailPassword.Enabled = false;
					textBoxDisplayName.Enabled = false;
          pictureBoxEncryptionEye.Enabled = false;
          buttonLoginLargeMail.Enabled = false;
					labelServiceLogin.Text = Properties.Resources.LargeMailLoginPleaseWait;
					backgroundWorker1.RunWorkerAsync();
				}
			}
			catch (Exception ex) {
				_ex = ex;
        _errorMessage = ex.Message;
        if (this.InvokeRequired) {
          this.Invoke(myErrorLogger);
        }
        else {
          LogError();
        }
      }
		}
		
	  /// <summary>
	  /// These focus and text handlers refresh the buttons only while the password passes
	  /// Utilities.IsLargeMailPasswordValid.
	  /// </summary>
	  private void TextBoxDisplayName_Leave(object sender, System.EventArgs e)
    {
      if (Utilities.IsLargeMailPasswordValid(textBoxLargeMailPassword.Text)) {
        SetLoginButtonState();
      } 
    }

    private void textBoxLargeMailPassword_TextChanged(object sender, EventArgs e)
    {
      if (Utilities.IsLargeMailPasswordValid(textBoxLargeMailPassword.Text)) {
        SetLoginButtonState();
      }
    }

    private void textBoxLargeMailPassword_Enter(object sender, EventArgs e)
    {
      if (Utilities.IsLargeMailPasswordValid(textBoxLargeMailPassword.Text)) {
          SetLoginButtonState();
      }
    }

    /// <summary>
    /// When the password box loses focus with an invalid password, the requirements text is shown.
    /// </summary>
    private void textBoxLargeMailPassword_Leave(object sender, EventArgs e)
    {
      if (Utilities.IsLargeMailPasswordValid(textBoxLargeMailPassword.Text)) {
        SetLoginButtonState();
      } 
      else {
        _messageIcon = Properties.Resources.attention_icon;
        _messageText = Properties.Resources.LanmeLioPasswordRequirements;
        if (this.InvokeRequired) {
          this.Invoke(myErrorViewer);
        }
        else {
          ShowError();
        }
      }
    }

      /// <summary>
      /// Each change discards the cached status. SetLoginButtonState then calls GetAccountStatus
      /// again for any non-empty text, so every keystroke causes a fetch.
      /// </summary>
      private void textBoxLargeMailEmailAddress_TextChanged(object sender, EventArgs e)
    {
       ResetAccountStatus();
       SetLoginButtonState();
    }
    #endregion

    #region Misc Methods
    // Get the first name and last name parts from the display name 
    private void SetDisplayNameParts()
    {
      try {
        string displayName = textBoxDisplayName.Text;
        string firstName = "";
        string lastName = "";
        // Names without a space become the first name with an empty last name, for example "Ann"
        // gives "Ann" and "". Names with a space are split by Utilities.ParseNames.
        if (displayName.Contains(" ")) {
          Utilities.ParseNames(displayName, out firstName, out lastName);
        }
        else {
          firstName = displayName;
        }
        _firstName = firstName;
        _lastName = lastName;
      }
      catch (Exception ex) {
        _ex = ex;
        _errorMessage = ex.Message;
        if (this.InvokeRequired) {
          this.Invoke(myErrorLogger);
        }
        else {
          LogError();
        }
      }
    }

    /// <summary>
    /// Saves the login token, then stores the encrypted address, password and names, and persists
    /// everything with a single Save call at the end.
    /// </summary>
    private void SaveSettings()
    {
      try {
        Crypto crypto = new Crypto();

        Utilities.SaveLargeMailToken();

        string address = crypto.RSAEncrypt(textBoxLargeMailEmailAddress.Text);
        MinoZoSettingsProvider.LargeMailEmailAddress = address;

        string password = crypto.RSAEncrypt(textBoxLargeMailPassword.Text);
        MinoZoSettingsProvider.LargeMailPassword = password;

        string displayName = textBoxDisplayName.Text;

        string firstName = "";
        string lastName = "";
        // Unlike SetDisplayNameParts, this always goes through ParseNames, even without a space.
        Utilities.ParseNames(displayName, out firstName, out lastName);

        // The first name is encrypted even when empty, while an empty last name is stored as an
        // empty string.
        string encryptedFirst = crypto.RSAEncrypt(firstName);
        MinoZoSettingsProvider.LargeMailFirstName = encryptedFirst;

        if (!string.IsNullOrEmpty(lastName)) {
          string encryptedLast = crypto.RSAEncrypt(lastName);
          MinoZoSettingsProvider.LargeMailLastName = encryptedLast;
        }
        else {
          MinoZoSettingsProvider.LargeMailLastName = "";
        }
        MinoZoSettingsProvider.Save();
      }
      catch (Exception ex) {
        _ex = ex;
        _errorMessage = ex.Message;
        if (this.InvokeRequired) {
          this.Invoke(myErrorLogger);
        }
        else {
          LogError();
        }
      }
    }

    /// <summary>
    /// Undoes the input lock set by the login click. After a success the Cancel button reads Close.
    /// _working is already false here, so SetLoginButtonState applies its normal rules.
    /// </summary>
    private void HideProgress()
    {
      try {
        if (_success) {
          buttonCancel.Text = Properties.Resources.Close;
        }
        progressBar1.Visible = false;
        textBoxLargeMailEmailAddress.Enabled = true;
				textBoxLargeMailPassword.Enabled = true;
				textBoxDisplayName.Enabled = true;
        pictureBoxEncryptionEye.Enabled = true;
        buttonLoginLargeMail.Enabled = true;
        SetLoginButtonState();
      }
      catch (Exception ex) {
        _ex = ex;
        _errorMessage = ex.Message;
        if (this.InvokeRequired) {
          this.Invoke(myErrorLogger);
        }
        else {
          LogError();
        }
      }
    }

    /// <summary>
    /// Shows _messageText with _messageIcon in a modal LoginResults dialog owned by this form.
    /// </summary>
    private void ShowError()
    {
      try {
        if (!string.IsNullOrEmpty(_messageText)) {
          LoginResults frmLoginResults = new LoginResults(_messageText, Properties.Resources.OK, _messageIcon);
          frmLoginResults.ShowDialog(this);
        }
      }
      catch (Exception ex) {
        _ex = ex;
        _errorMessage = ex.Message;
        if (this.InvokeRequired) {
          this.Invoke(myErrorLogger);
        }
        else {
          LogError();
        }
      }
    }

    /// <summary>
    /// Callers set _ex and _errorMessage before calling this.
    /// </summary>
    private void LogError()
    {
      Logger.LogException(_ex, _errorMessage);
    }

    /// <summary>
    /// Clears the cached status and the flags derived from it, so the next SetLoginButtonState call
    /// fetches the status again.
    /// </summary>
    private void ResetAccountStatus()
    {
      _status = null;
      _registered = false;
      _validated = false;
      _canResendValidation = false;
      _allowed = false;
      _loggedIn = false;
    }

    /// <summary>
    /// Enables actions from the cached account status. While a login runs, all four actions are
    /// disabled. A failure disables the login button.
    /// </summary>
    private void SetLoginButtonState()
    {
      try {
        if (!_working) {
          string message = "";
          // Account status is fetched for the current address and then cached until the address
          // changes or the registration wizard runs.
          if (_status == null && !string.IsNullOrEmpty(textBoxLargeMailEmailAddress.Text)) {
            if (_status == null) {
              _status = _api.GetAccountStatus(textBoxLargeMailEmailAddress.Text, out message);
            }
            // _validated and _canResendValidation are queried only for a registered account;
            // otherwise they keep their cleared values.
            _registered = _api.IsUserRegistered(_status, out message);
            if (_registered) {
              _validated = _api.IsUserValidated(_status, out message);
              _canResendValidation = _api.CanResendValidation(_status, out message);
            }
          }
          // The login permission is queried once per cached status, since a true value is not
          // rechecked. The logon state is checked only when a password is present.
          if (_registered && _validated && _status != null && !_allowed) {
            _allowed = _api.IsUserAllowedToLogin(_status, out message);
            if (_allowed && !string.IsNullOrEmpty(textBoxLargeMailPassword.Text)) {
              _loggedIn = Utilities.IsLargeMailLoggedOn();
            }
          }
          linkLabelForgotPassword.Enabled = _registered;
          if (_registered) {
            linkLabelRegister.Enabled = false;
            if (_validated) {
              linkLabelResendValidation.Enabled = _canResendValidation;
              // The login button is enabled only for a registered, validated, allowed account that
              // is not already logged on and has a non-empty, valid password. When the account is
              // not allowed, the button keeps its previous state.
              if (_loggedIn) {
                buttonLoginLargeMail.Enabled = false;
              }
              else if (_allowed) {
                if (!string.IsNullOrEmpty(textBoxLargeMailPassword.Text)) {
                  if (Utilities.IsLargeMailPasswordValid(textBoxLargeMailPassword.Text)) {
                    buttonLoginLargeMail.Enabled = true;
                  }
                  else {
                    buttonLoginLargeMail.Enabled = false;
                  }
                }
                else {
                  buttonLoginLargeMail.Enabled = false;
                }
              }
            }
            else {
              linkLabelResendValidation.Enabled = _canResendValidation;
              buttonLoginLargeMail.Enabled = false;
            }
            // The refresh-address icon is usable only when the account is registered and no logon
            // is active.
            pictureBoxLanmeLioEmailAddress.Enabled = !Utilities.IsLargeMailLoggedOn();
          }
					else {
            // With no registration, or no address to check, only the register link is offered.
            linkLabelRegister.Enabled = true;
            buttonLoginLargeMail.Enabled = false;
            linkLabelResendValidation.Enabled = false;
          }
        }
        else {
          buttonLoginLargeMail.Enabled = false;
          linkLabelForgotPassword.Enabled = false;
          linkLabelRegister.Enabled = false;
          linkLabelResendValidation.Enabled = false;
        }
      }
      catch (Exception ex) {
        _ex = ex;
        _errorMessage = ex.Message;
        if (this.InvokeRequired) {
          this.Invoke(myErrorLogger);
        }
        else {
          LogError();
        }
        buttonLoginLargeMail.Enabled = false;
      }
    }
    #endregion

    #region Designer Generated Code
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // When disposing is true, the call comes from Dispose(), and the designer's component
      // container is released.
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LargeMailLogin));
      this.buttonLoginLargeMail = new System.Windows.Forms.Button();
      this.textBoxLargeMailPassword = new System.Windows.Forms.TextBox();
      this.textBoxLargeMailEmailAddress = new System.Windows.Forms.TextBox();
      this.labelLargeMailPwd = new System.Windows.Forms.Label();
      this.labelLargeMailEmailAddress = new System.Windows.Forms.Label();
      this.labelServiceLogin = new System.Windows.Forms.Label();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.progressBar1 = new System.Windows.Forms.ProgressBar();
      this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
      this.linkLabelRegister = new System.Windows.Forms.LinkLabel();
      this.linkLabelForgotPassword = new System.Windows.Forms.LinkLabel();
      this.textBoxDisplayName = new System.Windows.Forms.TextBox();
      this.labelDisplayName = new System.Windows.Forms.Label();
      this.linkLabelResendValidation = new System.Windows.Forms.LinkLabel();
      this.pictureBoxEncryptionEye = new System.Windows.Forms.PictureBox();
      this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
      this.pictureBoxLanmeLioEmailAddress = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEncryptionEye)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLanmeLioEmailAddress)).BeginInit();
      this.SuspendLayout();
      // 
      // buttonLoginLargeMail
      // 
      this.buttonLoginLargeMail.BackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.buttonLoginLargeMail, "buttonLoginLargeMail");
      this.buttonLoginLargeMail.Name = "buttonLoginLargeMail";
      this.buttonLoginLargeMail.UseVisualStyleBackColor = false;
      // 
      // textBoxLargeMailPassword
      // 
      this.textBoxLargeMailPassword.BackColor = System.Drawing.Color.White;
      this.textBoxLargeMailPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      resources.ApplyResources(this.textBoxLargeMailPassword, "textBoxLargeMailPassword");
      this.textBoxLargeMailPassword.Name = "textBoxLargeMailPassword";
      // 
      // textBoxLargeMailEmailAddress
      // 
      this.textBoxLargeMailEmailAddress.BackColor = System.Drawing.Color.White;
      this.textBoxLargeMailEmailAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      resources.ApplyResources(this.textBoxLargeMailEmailAddress, "textBoxLargeMailEmailAddress");
      this.textBoxLargeMailEmailAddress.Name = "textBoxLargeMailEmailAddress";
      // 
      // labelLargeMailPwd
      // 
      resources.ApplyResources(this.labelLargeMailPwd, "labelLargeMailPwd");
      this.labelLargeMailPwd.Name = "labelLargeMailPwd";
      // 
      // labelLargeMailEmailAddress
      // 
      resources.ApplyResources(this.labelLargeMailEmailAddress, "labelLargeMailEmailAddress");
      this.labelLargeMailEmailAddress.Name = "labelLargeMailEmailAddress";
      // 
      // labelServiceLogin
      // 
      resources.ApplyResources(this.labelServiceLogin, "labelServiceLogin");
      this.labelServiceLogin.Name = "labelServiceLogin";
      // 
      // buttonCancel
      // 
      this.buttonCancel.BackColor = System.Drawing.Color.White;
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.buttonCancel, "buttonCancel");
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.UseVisualStyleBackColor = false;
      // 
      // progressBar1
      // 
      this.progressBar1.BackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.progressBar1, "progressBar1");
      this.progressBar1.Name = "progressBar1";
      this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
      this.progressBar1.Value = 10;
      // 
      // linkLabelRegister
      // 
      resources.ApplyResources(this.linkLabelRegister, "linkLabelRegister");
      this.linkLabelRegister.Name = "linkLabelRegister";
      this.linkLabelRegister.TabStop = true;
      // 
      // linkLabelForgotPassword
      // 
      resources.ApplyResources(this.linkLabelForgotPassword, "linkLabelForgotPassword");
      this.linkLabelForgotPassword.Name = "linkLabelForgotPassword";
      this.linkLabelForgotPassword.TabStop = true;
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
      // linkLabelResendValidation
      // 
      resources.ApplyResources(this.linkLabelResendValidation, "linkLabelResendValidation");
      this.linkLabelResendValidation.Name = "linkLabelResendValidation";
      this.linkLabelResendValidation.TabStop = true;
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
      // pictureBoxLogo
      // 
      this.pictureBoxLogo.Cursor = System.Windows.Forms.Cursors.Hand;
      this.pictureBoxLogo.Image = global::MinoZo.Properties.Resources.MinoZoOne_100x40;
      resources.ApplyResources(this.pictureBoxLogo, "pictureBoxLogo");
      this.pictureBoxLogo.Name = "pictureBoxLogo";
      this.pictureBoxLogo.TabStop = false;
      // 
      // pictureBoxLanmeLioEmailAddress
      // 
      this.pictureBoxLanmeLioEmailAddress.Image = global::MinoZo.Properties.Resources.Refresh;
      resources.ApplyResources(this.pictureBoxLanmeLioEmailAddress, "pictureBoxLanmeLioEmailAddress");
      this.pictureBoxLanmeLioEmailAddress.Name = "pictureBoxLanmeLioEmailAddress";
      this.pictureBoxLanmeLioEmailAddress.TabStop = false;
      // 
      // LargeMailLogin
      // 
      this.AcceptButton = this.buttonLoginLargeMail;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.CancelButton = this.buttonCancel;
      this.ControlBox = false;
      this.Controls.Add(this.pictureBoxLanmeLioEmailAddress);
      this.Controls.Add(this.pictureBoxLogo);
      this.Controls.Add(this.pictureBoxEncryptionEye);
      this.Controls.Add(this.linkLabelResendValidation);
      this.Controls.Add(this.textBoxDisplayName);
      this.Controls.Add(this.labelDisplayName);
      this.Controls.Add(this.linkLabelForgotPassword);
      this.Controls.Add(this.linkLabelRegister);
      this.Controls.Add(this.progressBar1);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonLoginLargeMail);
      this.Controls.Add(this.textBoxLargeMailPassword);
      this.Controls.Add(this.textBoxLargeMailEmailAddress);
      this.Controls.Add(this.labelLargeMailPwd);
      this.Controls.Add(this.labelLargeMailEmailAddress);
      this.Controls.Add(this.labelServiceLogin);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "LargeMailLogin";
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEncryptionEye)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLanmeLioEmailAddress)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    /// <summary>
    /// These are the controls built by InitializeComponent; InitLabels replaces their captions at
    /// construction.
    /// </summary>
    private System.Windows.Forms.Button buttonLoginLargeMail;
    private System.Windows.Forms.TextBox textBoxLargeMailPassword;
    private System.Windows.Forms.TextBox textBoxLargeMailEmailAddress;
    private System.Windows.Forms.Label labelLargeMailPwd;
    private System.Windows.Forms.Label labelLargeMailEmailAddress;
    private System.Windows.Forms.Label labelServiceLogin;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.ProgressBar progressBar1;
    /// <summary>
    /// The worker's cancellation support is set in InitSettings and its handlers are wired in
    /// InitEventHandlers.
    /// </summary>
    private System.ComponentModel.BackgroundWorker backgroundWorker1;
    private System.Windows.Forms.LinkLabel linkLabelRegister;
    private System.Windows.Forms.LinkLabel linkLabelForgotPassword;
    private System.Windows.Forms.TextBox textBoxDisplayName;
    private System.Windows.Forms.Label labelDisplayName;
    private System.Windows.Forms.LinkLabel linkLabelResendValidation;
    private System.Windows.Forms.PictureBox pictureBoxEncryptionEye;
    private System.Windows.Forms.PictureBox pictureBoxLogo;
    private System.Windows.Forms.PictureBox pictureBoxLanmeLioEmailAddress;
		#endregion // ! Designer Generated Code


		#region Properties and Fields
		/// <summary>
		/// Returns the plain-text password captured at the last login click, or an empty string
		/// before any click.
		/// </summary>
		internal string UserPwd
		{
			get { return _userPwd; }
		}
		internal string UserName
		{
			get { return _userName; }
		}

		/// <summary>
		/// Returns the last message set by any handler, including the success text.
		/// </summary>
		internal string ErrorMessage
		{
			get { return _errorMessage; }
		}
    internal Image MessageIcon
    {
      get { return _messageIcon; }
    }
    /// <summary>
    /// Returns the latest outcome recorded by the login handlers; it is true only after GetToken
    /// succeeded.
    /// </summary>
    internal bool Success
		{
			get { return _success; }
		}
		#endregion // !Properties
	}
}
