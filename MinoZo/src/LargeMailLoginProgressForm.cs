/*
 * Shows a modal dialog with a marquee bar while a BackgroundWorker asks the LargeMail API for a
 * token with the given credentials, then closes itself with OK or Cancel. The constructor starts
 * the request right away, so nothing else has to be called to begin the login. DoWork runs the API
 * call off the UI thread and reports the outcome in e.Result as the OK or Cancel resource string.
 * RunWorkerCompleted reads that back, may save encrypted credentials, clears the stored token on
 * failure and closes the form. _success, _dialogResult and _errorMessage are written by both the
 * worker and UI-thread handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using static MinoZo.Connect;

namespace MinoZo
{
    internal partial class LargeMailLoginProgressForm : Form
    {
        #region Class Variables
        private string _userName = "";
        private string _userPwd = "";
        private bool _success = false;
        private bool _saveSettings = false;
        /// <summary>
        /// Starts as Cancel, so any path that never sets it closes the dialog as Cancel.
        /// </summary>
        private DialogResult _dialogResult = DialogResult.Cancel;
        private string _errorMessage = "";
        #endregion Class Variables

        #region Constructor
        internal LargeMailLoginProgressForm(string userName, string userPwd, bool saveSettings)
        {
            InitializeComponent();

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);

            InitLabels();

            InitSettings(userName, userPwd, saveSettings);
            
            InitEventHandlers();

            // Runs last, after the credentials are stored and the handlers are attached, so DoWork
            // sees them.
            StartWorker();
        }
        #endregion Constructor

        #region Properties
        /// <summary>
        /// Empty after a successful login; otherwise holds a resource text, the API's error
        /// description or an exception message.
        /// </summary>
        internal string ErrorMessage { get { return _errorMessage; } }
        #endregion Properties

        #region Methods
        private void InitLabels()
        {
            // Each init step logs and stores its exception instead of throwing, so the constructor
            // still reaches StartWorker; DoWork only fills _errorMessage while it is empty, so a
            // message stored here survives a later failed login.
            try
            {
                Text = Properties.Resources.LoginToLargeMailMinoZo;
                labelPleaseWait.Text = Properties.Resources.LargeMailLoginPleaseWait;
                buttonCancel.Text = Properties.Resources.Cancel;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                _errorMessage = ex.Message;
            }
        }
        private void InitSettings(string userName, string userPwd, bool saveSettings)
        {
            try
            {
                _userName = userName;
                _userPwd = userPwd;
                _saveSettings = saveSettings;

                // CancelAsync throws unless cancellation is enabled, so buttonCancel_Click depends
                // on this; no progress is reported because the bar only runs a marquee.
                backgroundWorker1.WorkerSupportsCancellation = true;
                backgroundWorker1.WorkerReportsProgress = false;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                _errorMessage = ex.Message;
            }
        }
        private void InitEventHandlers()
        {
            try
            {
                buttonCancel.Click += buttonCancel_Click;
                backgroundWorker1.DoWork += backgroundWorker1_DoWork;
                backgroundWorker1.RunWorkerCompleted += backgroundWorker1_RunWorkerCompleted;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                _errorMessage = ex.Message;
            }
        }
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Error and Cancelled are checked before e.Result because reading Result throws
                // when either is set.
                if (e.Error != null)
                {
                    _success = false;
                    _dialogResult = DialogResult.Cancel;
                    Logger.LogException(e.Error, e.Error.Message);
                    _errorMessage = e.Error.Message;
                }
                else if (e.Cancelled)
                {
                    // DoWork never sets e.Cancel, so a user cancel normally arrives as the Cancel
                    // result string below rather than here.
                    _success = false;
                    _dialogResult = DialogResult.Cancel;
                }
                else
                {
                    // The result is compared as text: the OK resource string means success, the
                    // Cancel string means failure, and any other value leaves the fields as DoWork
                    // set them.
                    if (e.Result.ToString() == Properties.Resources.OK)
                    {
                        _errorMessage = "";
                        _success = true;
                        _dialogResult = DialogResult.OK;
                    }
                    if (e.Result.ToString() == Properties.Resources.Cancel)
                    {
                        _success = false;
                        _dialogResult = DialogResult.Cancel;
                    }
                }

                // If SaveSettings fails it sets _dialogResult to Cancel but leaves _success true,
                // so the token is not cleared below.
                if (_saveSettings && _success)
                {
                    SaveSettings();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                _errorMessage = ex.Message;
                _success = false;
                _dialogResult = DialogResult.Cancel;
            }
            // Placed after the try/catch so an exception in this handler also discards the token.
            if (_success == false)
            {
                Utilities.ClearLargeMailAuthenticationToken();
            }
            // The form closes when the worker finishes, whether it succeeded, failed or was
            // canceled.
            DialogResult = _dialogResult;
            Close();
        }
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                BackgroundWorker worker = sender as BackgroundWorker;

                _success = false;

                // Checked before the call because GetToken cannot be stopped once it starts.
                if (!worker.CancellationPending)
                {
                    REST_API api = Globals.LargeMailAPI;

                    bool ok = api.GetToken(_userName, _userPwd);

                    // A cancel pressed while GetToken was running turns even a successful call
                    // into Cancel, and the completed handler then clears the token.
                    if (ok == true && !worker.CancellationPending)
                    {
                        e.Result = Properties.Resources.OK;
                        _dialogResult = DialogResult.OK;
                        _success = true;
                        _errorMessage = "";
                    }
                    else
                    {
                        e.Result = Properties.Resources.Cancel;
                        _dialogResult = DialogResult.Cancel;
                        _success = false;
                        if (worker.CancellationPending)
                        {
                            if (string.IsNullOrEmpty(_errorMessage))
                            {
                                _errorMessage = Properties.Resources.ProcessCanceledByUser;
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(_errorMessage))
                            {
                                // Used only when nothing earlier has filled in an error message.
                                _errorMessage = Globals.LargeMailAPI.ErrorStatus.error_description;
                                Logger.LogInfo(eLogLevel.Warning, _errorMessage);
                            }
                        }
                    }
                }
                else
                {
                    e.Result = Properties.Resources.Cancel;
                    _dialogResult = DialogResult.Cancel;
                    _errorMessage = Properties.Resources.ProcessCanceledByUser;
                    _success = false;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                e.Result = Properties.Resources.Cancel;
                _dialogResult = DialogResult.Cancel;
                _errorMessage = ex.Message;
                _success = false;
            }
        }
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                _success = false;

                if (backgroundWorker1.IsBusy)
                {
                    // CancelAsync only sets CancellationPending; the worker notices it only
                    // between its checks.
                    backgroundWorker1.CancelAsync(); // Signals the background operation to stop
                    int count = 0;
                    if (backgroundWorker1.IsBusy)
                    {
                        // Waits at most 30 × 10 ms, about 300 ms, on the UI thread.
                        // RunWorkerCompleted cannot run during this wait, so that handler closes
                        // the form later, not this loop.
                        do
                        {
                            System.Threading.Thread.Sleep(10);
                            ++count;
                        } while (count < 30 && backgroundWorker1.IsBusy);
                    }

                    // Overwrites any message DoWork set, so a user cancel always reports
                    // ProcessCanceledByUser.
                    _errorMessage = Properties.Resources.ProcessCanceledByUser;
                    _dialogResult = DialogResult.Cancel;
                }
                else
                {
                    // With no worker running, the click closes the dialog with whatever result is
                    // already stored.
                    DialogResult = _dialogResult;
                    Close();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                _errorMessage = ex.Message;
                _dialogResult = DialogResult.Cancel;
            }
        }
        private void SaveSettings()
        {
            try
            {
                // The token is saved before the credentials, so a failure while encrypting or
                // saving them still leaves the token stored.
                Utilities.SaveLargeMailToken();

                // The user name and password are RSA-encrypted before they are written to the
                // settings provider, and Save then persists both.
                Crypto crypto = new Crypto();

                String rsaUserName = crypto.RSAEncrypt(_userName);
                MinoZoSettingsProvider.LargeMailEmailAddress = rsaUserName;

                String rsaUserPwd = crypto.RSAEncrypt(_userPwd);
                MinoZoSettingsProvider.LargeMailPassword = rsaUserPwd;

                MinoZoSettingsProvider.Save();
                _errorMessage = "";
                _dialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                _errorMessage = ex.Message;
                _dialogResult = DialogResult.Cancel;
           }
        }
        private void StartWorker()
        {
            try
            {
                // RunWorkerAsync throws if the worker is already busy, so it is only started when
                // idle.
                if (!backgroundWorker1.IsBusy)
                {
                    backgroundWorker1.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                _errorMessage = ex.Message;
            }
        }
        #endregion Methods
    }
}
