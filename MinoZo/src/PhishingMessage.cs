/*
 * Shows a message with an image and OK, Cancel and optional safe-sender buttons, and records which
 * button closed the dialog. The constructor stores the text and image, fills the controls, shows
 * or hides the safe-sender button from settings, and then wires the three click handlers. Each
 * handler sets _dialogResult and copies it into the form's DialogResult, which closes the modal
 * dialog; the caller reads Result and AddToSafeSenders afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MinoZo
{
    internal partial class PhishingMessage : Form
    {
        private string _message = "";
        private System.Drawing.Bitmap _image = null;
        /// <summary>
        /// Set only by the safe-sender button, which also closes with OK, so this flag is how
        /// callers tell it apart from a plain OK.
        /// </summary>
        private bool _addToSafeSenders = false;
        /// <summary>
        /// Starts as OK and changes only in the Cancel handler; Result returns it.
        /// </summary>
        System.Windows.Forms.DialogResult _dialogResult = System.Windows.Forms.DialogResult.OK;

        internal bool AddToSafeSenders
        {
            get { return this._addToSafeSenders; }
        }

        internal System.Windows.Forms.DialogResult Result
        {
            get { return this._dialogResult; }
        }

        internal PhishingMessage(string message, System.Drawing.Bitmap image)
        {
            InitializeComponent();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this._message = message;
            this._image = image;
            this.InitLabels();
            this.InitSettings();
            this.InitEventHandlers();
        }

        private void InitLabels()
        {
            // Exceptions while filling the controls are logged, and the dialog still opens with
            // whatever was set before the failure.
            try
            {
                this.Text = Properties.Resources.LanmeLioOffice;
                this.buttonOK.Text = Properties.Resources.OK;
                this.buttonCancel.Text = Properties.Resources.Cancel;
                this.buttonSafeSender.Text = Properties.Resources.SafeSender;
                this.pictureBox1.Image = this._image;
                // Any image is stretched to a fixed 64 by 64 pixels, whatever its own size.
                this.pictureBox1.Size = new System.Drawing.Size(64, 64);
                this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
                this.labelMessage.Text = this._message;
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
                // Hiding the button also disables it and removes it from the tab order, so neither
                // a mouse click nor the keyboard can reach it.
                if (MinoZoSettingsProvider.ShowSafeSendersButton)
                {
                    this.buttonSafeSender.Visible = true;
                    this.buttonSafeSender.Enabled = true;
                    this.buttonSafeSender.TabStop = true;
                }
                else
                {
                    this.buttonSafeSender.Enabled = false;
                    this.buttonSafeSender.Visible = false;
                    this.buttonSafeSender.TabStop = false;
                }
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
                this.buttonOK.Click += new EventHandler(buttonOK_Click);
                this.buttonCancel.Click += new EventHandler(buttonCancel_Click);
                this.buttonSafeSender.Click += new EventHandler(buttonSafeSender_Click);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        #region Button Events

        /// <summary>
        /// The designer also gives this button DialogResult.Cancel and makes it the form's
        /// CancelButton, so pressing Escape clicks it too.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this._dialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            // Copying the result into the form's DialogResult closes the modal dialog with that
            // value.
            this.DialogResult = this._dialogResult;
        }

        private void buttonSafeSender_Click(object sender, EventArgs e)
        {
            try
            {
                this._addToSafeSenders = true;
                this._dialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            this.DialogResult = this._dialogResult;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                this._dialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            this.DialogResult = this._dialogResult;
        }

        #endregion Button Events
    }
}
