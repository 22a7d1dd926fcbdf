/*
 * A modal warning for a large mail sent to internal recipients, offering three radio choices that
 * the OK button turns into a DialogResult. The choice is exposed through Result and also assigned
 * to the form's DialogResult, which closes the form. When NonRegisterInternalExtended is set, the
 * cancel-sending choice is hidden and disabled, leaving two.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MinoZo.Properties;

namespace MinoZo
{
    internal class LargeMailInternalMailWarningForm : System.Windows.Forms.Form
    {
        #region Internal Fields

        /// <summary>
        /// Ignore means send the attachment internally, OK means send only the message and Cancel
        /// means cancel sending. The value stays Ignore if the form is closed without pressing OK.
        /// </summary>
        internal System.Windows.Forms.DialogResult Result { get { return _result; } }

        #endregion Internal Fields

        #region Private Fields

        private DialogResult _result = DialogResult.Ignore;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelLargeMail;
        private System.Windows.Forms.RadioButton radioButtonSendLargeInternal;
        private System.Windows.Forms.RadioButton radioButtonNoSendInternal;
        private System.Windows.Forms.RadioButton radioButtonCancelSend;
        private System.Windows.Forms.Button buttonOK;

        #endregion Private Fields

        #region Internal Constructors

        internal LargeMailInternalMailWarningForm()
        {
            InitializeComponent();
            AutoScaleDimensions = new SizeF(6F, 13F);
            InitLabels();
            InitSettings();
            InitEventHandlers();
        }

        #endregion Internal Constructors

        #region Private Methods

        private void InitLabels()
        {
            try
            {
                Text = MinoZo.Properties.Resources.LargeMailInternalRecipients;
                // The resource holds line breaks as a backslash followed by n; these are turned
                // into real newlines here.
                labelLargeMail.Text = MinoZo.Properties.Resources.LargeMailInternalRecipientsWarningMessage.Replace("\\n", Environment.NewLine);
                buttonOK.Text = MinoZo.Properties.Resources.OK;
                radioButtonSendLargeInternal.Text = MinoZo.Properties.Resources.SendAttachmentInternally;
                radioButtonNoSendInternal.Text = MinoZo.Properties.Resources.SendOnlyMessageInternally;
                // The cancel option gets a caption only when it will be shown, because
                // InitSettings hides it otherwise.
                if (!MinoZoSettingsProvider.NonRegisterInternalExtended)
                {
                    radioButtonCancelSend.Text = MinoZo.Properties.Resources.CancelSendingThisEmail;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void InitSettings()
        {
            // Pre-selecting this option means that pressing OK, or Enter through AcceptButton,
            // without a choice gives the send-attachment outcome.
            radioButtonSendLargeInternal.Checked = true;
            if (MinoZoSettingsProvider.NonRegisterInternalExtended)
            {
                radioButtonCancelSend.Enabled = false;
                radioButtonCancelSend.Visible = false;
            }
        }

        private void InitEventHandlers()
        {
            try
            {
                buttonOK.Click += new EventHandler(buttonOK_Click);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// The final else covers the cancel option. An exception also maps to Cancel, so an error
        /// never lets the mail go out with the attachment.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (radioButtonSendLargeInternal.Checked) // send large mail
                {
                    _result = DialogResult.Ignore;
                }
                else
                if (radioButtonNoSendInternal.Checked)
                {
                    _result = DialogResult.OK;
                }
                else
                {
                    _result = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                _result = DialogResult.Cancel;
            }
            this.DialogResult = _result;
        }

        #endregion Private Methods


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form has AcceptButton but no CancelButton, so Enter presses OK and Escape does not
        /// close the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LargeMailInternalMailWarningForm));
            this.labelLargeMail = new System.Windows.Forms.Label();
            this.radioButtonSendLargeInternal = new System.Windows.Forms.RadioButton();
            this.radioButtonNoSendInternal = new System.Windows.Forms.RadioButton();
            this.radioButtonCancelSend = new System.Windows.Forms.RadioButton();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelLargeMail
            // 
            resources.ApplyResources(this.labelLargeMail, "labelLargeMail");
            this.labelLargeMail.Name = "labelLargeMail";
            // 
            // radioButtonSendLargeInternal
            // 
            resources.ApplyResources(this.radioButtonSendLargeInternal, "radioButtonSendLargeInternal");
            this.radioButtonSendLargeInternal.Name = "radioButtonSendLargeInternal";
            this.radioButtonSendLargeInternal.UseVisualStyleBackColor = true;
            // 
            // radioButtonNoSendInternal
            // 
            resources.ApplyResources(this.radioButtonNoSendInternal, "radioButtonNoSendInternal");
            this.radioButtonNoSendInternal.Name = "radioButtonNoSendInternal";
            this.radioButtonNoSendInternal.UseVisualStyleBackColor = true;
            // 
            // radioButtonCancelSend
            // 
            resources.ApplyResources(this.radioButtonCancelSend, "radioButtonCancelSend");
            this.radioButtonCancelSend.Name = "radioButtonCancelSend";
            this.radioButtonCancelSend.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = false;
            // 
            // LargeMailInternalMailWarningForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.radioButtonCancelSend);
            this.Controls.Add(this.radioButtonNoSendInternal);
            this.Controls.Add(this.radioButtonSendLargeInternal);
            this.Controls.Add(this.labelLargeMail);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LargeMailInternalMailWarningForm";
            this.ShowIcon = false;
            this.ResumeLayout(false);

        }
    }
}
