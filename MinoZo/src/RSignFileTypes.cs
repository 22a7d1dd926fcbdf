/*
 * Shows a modal message dialog with a caption, message text, status image and logo that are all
 * passed in by the caller. The constructor builds the designer controls and stores the four
 * arguments. It then sets a flag by comparing the caption with two resource strings, copies the
 * stored values onto the controls, and attaches the click handlers. The OK button ends the dialog,
 * and clicking the logo opens a resource link in the browser. Each step logs its own exceptions
 * and swallows them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MinoZo.Properties;

namespace MinoZo
{
    internal class RSignFileTypes : Form
    {
        private readonly Bitmap image;
        private readonly Bitmap logoImage;

        /// <summary>
        /// True only when the caption equals Resources.RSign; any other caption, Resources.RDocs
        /// included, leaves it false.
        /// </summary>
        private bool _messageTypeRSign;
        private string caption = "";
        private string message = "";

        private IContainer components;
        private Button buttonOK;
        private Label labelWarning;
        private PictureBox pictureBox1;
        private PictureBox pictureBoxLogo;

        internal RSignFileTypes(Bitmap _image, string _message, string _caption, Bitmap _logoImage)
        {
            InitializeComponent();
            AutoScaleDimensions = new SizeF(6F, 13F);
            image = _image;
            logoImage = _logoImage;
            message = _message;
            caption = _caption;

            if (_caption == Resources.RSign)
            {
                _messageTypeRSign = true;
            }
            else if (_caption == Resources.RDocs)
            {
                _messageTypeRSign = false;
            }
            else
            {
                _messageTypeRSign = false;
            }

            // InitLabels reads the fields assigned above, so it must run after them.
            InitLabels();
            InitEventHandlers();
        }

        private void InitLabels()
        {
            try
            {
                Text = caption;
                buttonOK.Text = Resources.OK;
                pictureBox1.Image = image;
                // This fixed 64x64 size with Zoom replaces the designer size, so an image of any
                // size is scaled to fit and keeps its aspect ratio.
                pictureBox1.Size = new Size(64, 64);
                pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
                pictureBoxLogo.Image = logoImage;
                pictureBoxLogo.InitialImage = logoImage;
                pictureBoxLogo.Size = new Size(64, 64);
                pictureBoxLogo.SizeMode = PictureBoxSizeMode.Zoom;
                pictureBoxLogo.SizeMode = PictureBoxSizeMode.Zoom;
                labelWarning.Text = message;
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
                // The handlers are attached here rather than in InitializeComponent, so they exist
                // only once the controls are fully populated.
                buttonOK.Click += buttonOK_Click;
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

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // On a form shown with ShowDialog, setting DialogResult hides the form and returns
                // OK to the caller, so no Close call is needed.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RSignFileTypes));
            buttonOK = new Button();
            labelWarning = new Label();
            pictureBox1 = new PictureBox();
            pictureBoxLogo = new PictureBox();
            ((ISupportInitialize)pictureBox1).BeginInit();
            ((ISupportInitialize)pictureBoxLogo).BeginInit();
            SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.Name = "buttonOK";
            buttonOK.UseVisualStyleBackColor = true;
            // 
            // labelWarning
            // 
            resources.ApplyResources(labelWarning, "labelWarning");
            labelWarning.Name = "labelWarning";
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Resources.OK32;
            resources.ApplyResources(pictureBox1, "pictureBox1");
            pictureBox1.InitialImage = Resources.OK32;
            pictureBox1.Name = "pictureBox1";
            pictureBox1.TabStop = false;
            // 
            // pictureBoxLogo
            // 
            pictureBoxLogo.Cursor = Cursors.Hand;
            pictureBoxLogo.Image = Resources.RSign_Logo_150X150;
            resources.ApplyResources(pictureBoxLogo, "pictureBoxLogo");
            pictureBoxLogo.Name = "pictureBoxLogo";
            pictureBoxLogo.TabStop = false;
            // 
            // RSignFileTypes
            // 
            AcceptButton = buttonOK;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ControlBox = false;
            Controls.Add(pictureBoxLogo);
            Controls.Add(pictureBox1);
            Controls.Add(labelWarning);
            Controls.Add(buttonOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RSignFileTypes";
            ((ISupportInitialize)pictureBox1).EndInit();
            ((ISupportInitialize)pictureBoxLogo).EndInit();
            ResumeLayout(false);
        }
    }
}
