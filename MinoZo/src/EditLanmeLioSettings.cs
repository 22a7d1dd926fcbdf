/*
 * Edits the user's first and last name in a modal dialog. The names are decrypted from settings on
 * open, sent to the REST API on a BackgroundWorker when Submit is pressed, and encrypted and saved
 * back only after the server accepts them. Submit disables the inputs and starts the worker, and
 * DoWork calls UpdateUserAccount and reduces the outcome to a result string. RunWorkerCompleted
 * then turns that string into _success, _dialogResult and _errorMessage, saves, shows any message
 * and sets DialogResult. Those three fields are written from both the worker and the UI thread,
 * and callers read Success, UpdateResponse and ErrorMessage once the dialog has closed.
 */
#pragma warning disable CS1591

namespace MinoZo
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Threading;
	using System.Windows.Forms;

	internal class EditLanmeLioSettings : Form
	{
		#region Fields

		/// <summary>
		/// Delegates around HideProgress and ShowError; RunWorkerCompleted calls them instead of
		/// the methods directly when InvokeRequired is true.
		/// </summary>
		private ProgressHider myProgressHider;

		private ErrorViewer myErrorViewer;

		/// <summary>
		/// Becomes true only when the update reaches the OK path; it gates SaveSettings, picks the
		/// message box icon and changes the Close button caption.
		/// </summary>
		private bool _success = false;

		private REST_API _api = null;

		private UpdateDetailsResponse _updateDetailsResponse = null;

		private string _firstName = "";

		private string _lastName = "";

		/// <summary>
		/// Cancel by default; OK after a successful update, and Abort when the worker returned some
		/// other text, such as a server error. Once Abort is set, the cancellation and result
		/// branches of RunWorkerCompleted leave it and its message alone.
		/// </summary>
		private DialogResult _dialogResult = DialogResult.Cancel;

		/// <summary>
		/// One slot for both errors and the success notice: whatever it holds after a run is shown
		/// by ShowError, and an empty string means no message box.
		/// </summary>
		private string _errorMessage = "";

		private IContainer components = null;
		private Label labelEditSettings;
		private TextBox textBoxFirstName;
		private TextBox textBoxLastName;
		private Button buttonSubmit;
		private Button buttonClose;
		private Label labelFirstName;
		private Label labelLastName;
		private BackgroundWorker backgroundWorker1;
		private ProgressBar progressBar1;

		#endregion

		#region Delegates

		private delegate void ErrorViewer();

		private delegate void ProgressHider();

		#endregion

		#region Constructors
		internal EditLanmeLioSettings(REST_API api)
		{
			this.InitializeComponent();
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			// A null api falls back to the shared Connect.Globals.LargeMailAPI instance.
			if (api != null)
			{
				this._api = api;
			}
			else
			{
				this._api = Connect.Globals.LargeMailAPI;
			}
			this.myProgressHider = new ProgressHider(this.HideProgress);
			this.myErrorViewer = new ErrorViewer(this.ShowError);
			this.InitLabels();
			this.InitSettings();
			this.InitEventHandlers();
		}
		#endregion

		#region Properties

		internal UpdateDetailsResponse UpdateResponse
		{
			get { return this._updateDetailsResponse; }
		}

		internal string FirstName
		{
			get { return this._firstName; }
		}

		internal string LastName
		{
			get { return this._lastName; }
		}

		internal string ErrorMessage
		{
			get { return this._errorMessage; }

		}

		internal bool Success
		{
			get { return this._success; }
		}

		#endregion

		#region Members

		private void InitLabels()
		{
			try
			{
				this.Text = global::MinoZo.Properties.Resources.LanmeLioOffice;
				this.labelEditSettings.Text = global::MinoZo.Properties.Resources.EditLanmeLioDisplayName;
				this.labelFirstName.Text = global::MinoZo.Properties.Resources.FirstNameColon;
				this.labelLastName.Text = global::MinoZo.Properties.Resources.LastNameColon;
				this.buttonClose.Text = global::MinoZo.Properties.Resources.Cancel;
				this.buttonSubmit.Text = global::MinoZo.Properties.Resources.Submit;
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
				this.progressBar1.Visible = false;
				Crypto crypto = new Crypto();
				string encryptedFirstName = MinoZoSettingsProvider.LargeMailFirstName;
				// An empty stored value is not decrypted, so a name never saved leaves the text
				// box as the designer built it.
				if (!string.IsNullOrEmpty(encryptedFirstName))
				{
					this.textBoxFirstName.Text = crypto.RSADecrypt(encryptedFirstName);
				}
				string encryptedLastName = MinoZoSettingsProvider.LargeMailLastName;
				if (!string.IsNullOrEmpty(encryptedLastName))
				{
					this.textBoxLastName.Text = crypto.RSADecrypt(encryptedLastName);
				}
				// Cancellation support is required for the CancelAsync call in buttonCancel_Click,
				// which would otherwise throw InvalidOperationException.
				this.backgroundWorker1.WorkerSupportsCancellation = true;
				this.backgroundWorker1.WorkerReportsProgress = false;

				// Runs last so the Submit button reflects the first name just loaded.
				this.ButtonStateSetter();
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
				this.buttonSubmit.Click += new EventHandler(this.buttonSubmit_Click);
				this.buttonClose.Click += new EventHandler(this.buttonCancel_Click);
				this.textBoxFirstName.Leave += new EventHandler(this.textBoxFirstName_Leave);
				this.textBoxFirstName.TextChanged += new EventHandler(this.textBoxFirstName_TextChanged);
				this.textBoxLastName.Leave += new EventHandler(this.textBoxLastName_Leave);
				this.textBoxLastName.TextChanged += new EventHandler(this.textBoxLastName_TextChanged);
				this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
				this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}

		}

		#endregion

		#region Event Handlers

		private void textBoxLastName_TextChanged(object sender, EventArgs e)
		{
			this.ButtonStateSetter();
		}

		private void textBoxLastName_Leave(object sender, EventArgs e)
		{
			this.ButtonStateSetter();
		}

		private void textBoxFirstName_TextChanged(object sender, EventArgs e)
		{
			this.ButtonStateSetter();
		}

		private void textBoxFirstName_Leave(object sender, EventArgs e)
		{
			this.ButtonStateSetter();
		}


		private void buttonSubmit_Click(object sender, EventArgs e)
		{
			try
			{
				// RunWorkerAsync throws if the worker is already running, so a repeated Submit
				// while busy is ignored.
				if (!this.backgroundWorker1.IsBusy)
				{
                    // Inputs are disabled before the worker starts because DoWork reads both text
                    // boxes, so the names sent cannot change mid-request.
                    ShowProgress();
                    this.StartWorker();
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				this._errorMessage = ex.Message;
			}
		}

		/// <summary>
		/// Maps the worker's outcome to the dialog state. A result equal to the OK resource string
		/// gives _success true, OK and the AccountUpdated notice. The Cancel resource string gives
		/// Cancel with ProcessCanceledByUser. Any other string, such as server error text, gives
		/// Abort and keeps the message the worker left.
		/// </summary>
		private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				if (e.Error != null)
				{
					_success = false;
					this._dialogResult = DialogResult.Cancel;
					Logger.LogException(e.Error, e.Error.Message);
					this._errorMessage = e.Error.Message;
				}
				else if (e.Cancelled)
				{
					_success = false;
					if (this._dialogResult != DialogResult.Abort)
					{
						this._dialogResult = DialogResult.Cancel;
						this._errorMessage = global::MinoZo.Properties.Resources.ProcessCanceledByUser;
					}
				}
				else if (this._dialogResult != DialogResult.Abort)
				{
					if (e.Result.ToString() == global::MinoZo.Properties.Resources.OK)
					{
						this._success = true;
						this._dialogResult = DialogResult.OK;
						this._errorMessage = global::MinoZo.Properties.Resources.AccountUpdated;
					}
					else if (e.Result.ToString() == global::MinoZo.Properties.Resources.Cancel)
					{
						this._success = false;
						this._dialogResult = DialogResult.Cancel;
						this._errorMessage = global::MinoZo.Properties.Resources.ProcessCanceledByUser;
					}
					else
					{
						this._success = false;
						this._dialogResult = DialogResult.Abort;
					}
				}

			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				_success = false;
				this._dialogResult = DialogResult.Cancel;
				this._errorMessage = ex.Message;
			}

			// Settings are saved before the message box, so a save failure can replace the notice
			// in _errorMessage before it is shown.
			if (this._success)
			{
				this.SaveSettings();
			}
			if (!string.IsNullOrEmpty(this._errorMessage))
			{
				if (this.InvokeRequired)
				{
					this.myErrorViewer.Invoke();
				}
				else
				{
					this.ShowError();
				}
			}

			if (this.InvokeRequired)
			{
				this.myProgressHider.Invoke();
			}
			else
			{
				this.HideProgress();
			}
			// Assigning any value other than None closes a modally shown form, and every path
			// above leaves OK, Cancel or Abort here, so each completed run ends the dialog.
			this.DialogResult = this._dialogResult;
			if (this._success)
			{
				this.buttonClose.Text = global::MinoZo.Properties.Resources.Close;
			}
		}

		/// <summary>
		/// Runs on the worker thread. UpdateUserAccount writes any error text straight into
		/// _errorMessage through its out parameter, and the update counts only when a response came
		/// back and that text is empty. For example, a null response with error text E yields
		/// e.Result E, while one with no text yields the Cancel resource string.
		/// </summary>
		private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				BackgroundWorker worker = sender as BackgroundWorker;
				_success = false;
				this._errorMessage = "";
				bool bUpdated = false;
				if (!worker.CancellationPending)
				{
					UpdateDetailsResponse res = this._api.UpdateUserAccount(this.textBoxFirstName.Text, this.textBoxLastName.Text,"", out this._errorMessage);
					if (res != null && string.IsNullOrEmpty(this._errorMessage))
					{
						bUpdated = true;
					}

					// A cancellation requested during the API call discards an otherwise
					// successful response.
					if (bUpdated && !worker.CancellationPending)
					{
						e.Result = global::MinoZo.Properties.Resources.OK;
						this._updateDetailsResponse = res;
						this._dialogResult = DialogResult.OK;
                        this._success = true;
					}
					else
					{
						if (!string.IsNullOrEmpty(this._errorMessage))
						{
							e.Result = this._errorMessage;
						}
						else
						{
							e.Result = global::MinoZo.Properties.Resources.Cancel;
						}
						_success = false;
					}
				}
				else
				{
					e.Result = global::MinoZo.Properties.Resources.Cancel;
					this._dialogResult = DialogResult.Cancel;
					this._errorMessage = global::MinoZo.Properties.Resources.ProcessCanceledByUser;
					_success = false;
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				e.Result = global::MinoZo.Properties.Resources.Cancel;
				this._dialogResult = DialogResult.Cancel;
				this._errorMessage = ex.Message;
				_success = false;
			}
		}


		/// <summary>
		/// When the worker is busy, this requests cancellation, then polls IsBusy up to 30 times
		/// with 10 ms sleeps, about 300 ms in all, before recording the cancellation. The designer
		/// gives this button a DialogResult of Cancel, so the click also closes the modal dialog.
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			if (this.backgroundWorker1.IsBusy)
			{
				this.backgroundWorker1.CancelAsync();
				int iLoops = 0;
				if (this.backgroundWorker1.IsBusy)
				{
					do
					{
						System.Threading.Thread.Sleep(10);
						++iLoops;
					}
					while ((iLoops < 30) && (this.backgroundWorker1.IsBusy));
				}
				_success = false;
				this._errorMessage = global::MinoZo.Properties.Resources.ProcessCanceledByUser;
				this._dialogResult = DialogResult.Cancel;
			}
			else
			{
				this._errorMessage = "";
				this._dialogResult = DialogResult.Cancel;
			}
		}

		#endregion

		private void StartWorker()
		{
			try
			{
				if (!this.backgroundWorker1.IsBusy)
				{
					this.backgroundWorker1.RunWorkerAsync();
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				this._errorMessage = ex.Message;
			}
		}

		/// <summary>
		/// Submit is enabled only when the first name is non-empty; the last name is optional.
		/// Clearing _errorMessage here drops any message left from an earlier run.
		/// </summary>
		private void ButtonStateSetter()
		{
			try
			{
				// start clean
				this.buttonSubmit.Enabled = false;
				this._errorMessage = "";
				if (!string.IsNullOrEmpty(this.textBoxFirstName.Text))
				{
				    this.buttonSubmit.Enabled = true;
				}

			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		private void ShowProgress()
		{
			try
			{
				this.progressBar1.Visible = true;
				this.labelFirstName.Enabled = false;
				this.labelLastName.Enabled = false;
				this.textBoxFirstName.Enabled = false;
				this.textBoxLastName.Enabled = false;
				this.buttonSubmit.Enabled = false;
				this.buttonClose.Enabled = false;
				this.labelEditSettings.Text = global::MinoZo.Properties.Resources.LargeMailLoginPleaseWait;
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}

		}

		/// <summary>
		/// Restores every control ShowProgress disabled and, after a successful update, renames the
		/// cancel button to Close.
		/// </summary>
		private void HideProgress()
		{
			try
			{
				this.progressBar1.Visible = false;
				this.labelFirstName.Enabled = true;
				this.labelLastName.Enabled = true;
				this.textBoxFirstName.Enabled = true;
				this.textBoxLastName.Enabled = true;
				this.buttonSubmit.Enabled = true;
				this.buttonClose.Enabled = true;
				this.labelEditSettings.Text = global::MinoZo.Properties.Resources.EditLanmeLioDisplayName;
				if (this._success)
				{
					this.buttonClose.Text = global::MinoZo.Properties.Resources.Close;
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}

		}

		/// <summary>
		/// Because the same text slot carries the success notice, the icon is Asterisk after a
		/// success and Hand otherwise.
		/// </summary>
		private void ShowError()
		{
			try
			{
				MessageBoxIcon mi = MessageBoxIcon.Hand;
				if (this._success)
				{
					mi = MessageBoxIcon.Asterisk;
				}
				MessageBox.Show(this, this._errorMessage, global::MinoZo.Properties.Resources.LanmeLio, MessageBoxButtons.OK, mi);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}


		/// <summary>
		/// Each name is RSA-encrypted separately. An empty last name is stored as an empty string,
		/// which InitSettings then skips instead of decrypting. Any exception lands in
		/// _errorMessage so RunWorkerCompleted shows it.
		/// </summary>
		private void SaveSettings()
		{
			try
			{
				Crypto crypto = new Crypto();
				// Encrypt using RSA
				string fName = this.textBoxFirstName.Text;
				string lName = this.textBoxLastName.Text;

				string encryptedFName = crypto.RSAEncrypt(fName);
				MinoZoSettingsProvider.LargeMailFirstName = encryptedFName;
				if (!string.IsNullOrEmpty(lName))
				{
					string encryptedLName = crypto.RSAEncrypt(lName);
					MinoZoSettingsProvider.LargeMailLastName = encryptedLName;
				}
				else
				{
					MinoZoSettingsProvider.LargeMailLastName = "";
				}
				MinoZoSettingsProvider.Save();
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				this._errorMessage = ex.Message;
			}
		}

		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The marquee progress bar needs no progress reports. Enter triggers Submit and Escape
		/// triggers buttonClose, and ControlBox is off, so the title bar offers no close button.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(EditLanmeLioSettings));
			this.labelEditSettings = new Label();
			this.textBoxFirstName = new TextBox();
			this.textBoxLastName = new TextBox();
			this.buttonSubmit = new Button();
			this.buttonClose = new Button();
			this.labelFirstName = new Label();
			this.labelLastName = new Label();
			this.backgroundWorker1 = new BackgroundWorker();
			this.progressBar1 = new ProgressBar();
			this.SuspendLayout();
			// 
			// labelEditSettings
			// 
			resources.ApplyResources(this.labelEditSettings, "labelEditSettings");
			this.labelEditSettings.Name = "labelEditSettings";
			// 
			// textBoxFirstName
			// 
			this.textBoxFirstName.BackColor = Color.White;
			this.textBoxFirstName.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.textBoxFirstName, "textBoxFirstName");
			this.textBoxFirstName.Name = "textBoxFirstName";
			// 
			// textBoxLastName
			// 
			this.textBoxLastName.BackColor = Color.White;
			this.textBoxLastName.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.textBoxLastName, "textBoxLastName");
			this.textBoxLastName.Name = "textBoxLastName";
			// 
			// buttonSubmit
			// 
			resources.ApplyResources(this.buttonSubmit, "buttonSubmit");
			this.buttonSubmit.Name = "buttonSubmit";
			this.buttonSubmit.UseVisualStyleBackColor = false;
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = DialogResult.Cancel;
			resources.ApplyResources(this.buttonClose, "buttonClose");
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.UseVisualStyleBackColor = false;
			// 
			// labelFirstName
			// 
			resources.ApplyResources(this.labelFirstName, "labelFirstName");
			this.labelFirstName.Name = "labelFirstName";
			// 
			// labelLastName
			// 
			resources.ApplyResources(this.labelLastName, "labelLastName");
			this.labelLastName.Name = "labelLastName";
			// 
			// progressBar1
			// 
			resources.ApplyResources(this.progressBar1, "progressBar1");
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Style = ProgressBarStyle.Marquee;
			this.progressBar1.Value = 10;
			// 
			// EditLanmeLioSettings
			// 
			this.AcceptButton = this.buttonSubmit;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.CancelButton = this.buttonClose;
			this.ControlBox = false;
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.labelLastName);
			this.Controls.Add(this.labelFirstName);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonSubmit);
			this.Controls.Add(this.textBoxLastName);
			this.Controls.Add(this.textBoxFirstName);
			this.Controls.Add(this.labelEditSettings);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Name = "EditLanmeLioSettings";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
