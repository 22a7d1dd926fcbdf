/*
 * Shows a modal warning with Continue and Cancel buttons and a "do not show again" check box. Each
 * button sets DialogResult, which closes the modal form. The caller reads the result and
 * DoNotShowAgain afterwards. Clicking the logo opens a resource link in a browser.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MinoZo
{
    // ReSharper disable once InconsistentNaming
    internal class RDocsFileTypes : Form
    {
        private IContainer components = null;
        private Button buttonContinue;
        private Label labelWarning;
        private PictureBox pictureBoxWarning;
        private PictureBox pictureBoxLogo;
        private Button buttonCancel;
        private CheckBox checkBoxDontShowAgain;

        // ReSharper disable once InconsistentNaming
        internal RDocsFileTypes()
        {
            InitializeComponent();
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            InitLabels();
            InitEventHandlers();
        }

        /// <summary>
        /// Replaces designer texts and images with resource values and shrinks the logo to 64 by 64
        /// with zoom scaling. Any failure is logged, and the designer values stay in place.
        /// </summary>
        private void InitLabels()
        {
            try
            {
                Text = Properties.Resources.RDocs;
                buttonContinue.Text = Properties.Resources.ContinueButton;
                buttonCancel.Text = Properties.Resources.Cancel;
                pictureBoxWarning.Image = Properties.Resources.attention_icon;
                pictureBoxLogo.Image = Properties.Resources.RDocs_Logo_150X150;
                pictureBoxLogo.InitialImage = Properties.Resources.RDocs_Logo_150X150;
                pictureBoxLogo.Size = new System.Drawing.Size(64, 64);
                pictureBoxLogo.SizeMode = PictureBoxSizeMode.Zoom;
                labelWarning.Text = Properties.Resources.RDocsFileTypesWarning;
                checkBoxDontShowAgain.Text = Properties.Resources.DoNotShowAgain;
            }
            catch (Exception x)
            {
                Logger.LogException(x, x.Message);
            }
        }

        /// <summary>
        /// Continue is wired to buttonOK_Click. Cancel gets a handler in addition to its designer
        /// DialogResult.
        /// </summary>
        private void InitEventHandlers()
        {
            try
            {
                buttonContinue.Click += buttonOK_Click;
                buttonCancel.Click += ButtonCancel_Click;
                pictureBoxLogo.Click += PictureBoxLogo_Click;
            }
            catch (Exception x)
            {
                Logger.LogException(x, x.Message);
            }
        }

        private void PictureBoxLogo_Click(object sender, EventArgs e)
        {
            try
            {
                Utilities.StartBrowser(Properties.Resources.LogosClickLink);
            }
            catch (Exception x)
            {
                Logger.LogException(x, x.Message);
            }
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it, so no Close call is needed.
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
            }
            catch (Exception x)
            {
                Logger.LogException(x, x.Message);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.OK;
            }
            catch (Exception x)
            {
                Logger.LogException(x, x.Message);
            }
        }

        /// <summary>
        /// Read after the dialog closes. It reflects the box whichever button was used.
        /// </summary>
        internal bool DoNotShowAgain
        {
            get
            {
                return checkBoxDontShowAgain.Checked;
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
        /// Builds the controls from localized resources. ControlBox is off, so the buttons or the
        /// Enter and Escape keys that map to them are the way to close the form.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RDocsFileTypes));
            buttonContinue = new Button();
            labelWarning = new Label();
            pictureBoxWarning = new PictureBox();
            pictureBoxLogo = new PictureBox();
            buttonCancel = new Button();
            checkBoxDontShowAgain = new CheckBox();
            ((ISupportInitialize)pictureBoxWarning).BeginInit();
            ((ISupportInitialize)pictureBoxLogo).BeginInit();
            SuspendLayout();
            // buttonContinue
            resources.ApplyResources(buttonContinue, "buttonContinue");
            buttonContinue.Name = "buttonContinue";
            buttonContinue.UseVisualStyleBackColor = true;
            // labelWarning
            resources.ApplyResources(labelWarning, "labelWarning");
            labelWarning.Name = "labelWarning";
            // pictureBoxWarning
            pictureBoxWarning.Image = Properties.Resources.attention_icon;
            resources.ApplyResources(pictureBoxWarning, "pictureBoxWarning");
            pictureBoxWarning.InitialImage = Properties.Resources.attention_icon;
            pictureBoxWarning.Name = "pictureBoxWarning";
            pictureBoxWarning.TabStop = false;
            // pictureBoxLogo
            pictureBoxLogo.Cursor = Cursors.Hand;
            pictureBoxLogo.Image = Properties.Resources.RDocs_Logo_150X150;
            pictureBoxLogo.InitialImage = Properties.Resources.RDocs_Logo_150X150;
            resources.ApplyResources(pictureBoxLogo, "pictureBoxLogo");
            pictureBoxLogo.Name = "pictureBoxLogo";
            pictureBoxLogo.TabStop = false;
            // buttonCancel
            buttonCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.Name = "buttonCancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // checkBoxDontShowAgain
            resources.ApplyResources(checkBoxDontShowAgain, "checkBoxDontShowAgain");
            checkBoxDontShowAgain.Name = "checkBoxDontShowAgain";
            checkBoxDontShowAgain.UseVisualStyleBackColor = true;
            // RDocsFileTypes
            AcceptButton = buttonContinue;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            CancelButton = buttonCancel;
            ControlBox = false;
            Controls.Add(checkBoxDontShowAgain);
            Controls.Add(buttonCancel);
            Controls.Add(pictureBoxLogo);
            Controls.Add(pictureBoxWarning);
            Controls.Add(labelWarning);
            Controls.Add(buttonContinue);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RDocsFileTypes";
            ((ISupportInitialize)pictureBoxWarning).EndInit();
            ((ISupportInitialize)pictureBoxLogo).EndInit();
            ResumeLayout(false);
        }
    }
}
