using System;
using System.Drawing;
using System.Windows.Forms;

namespace MinoZo
{
    /// <summary>
    /// The notice shown after a Large Mail (File Share) message went out: the message text the
    /// caller passes and an OK button.
    /// </summary>
    internal class FileShareSent : Form
    {
        private Label labelMessage;
        private PictureBox pictureBoxLogo;
        private Button buttonOK;

        internal FileShareSent(string message)
        {
            InitializeComponent();
            // Runs after InitializeComponent because the controls must exist. A failed resource
            // lookup is logged and leaves the later texts unset.
            try
            {
                Text = Properties.Resources.FileShare;
                labelMessage.Text = message;
                buttonOK.Text = Properties.Resources.OK;
                pictureBoxLogo.Image = Properties.Resources.information_icon;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Enter and the OK button both close the dialog with DialogResult.OK.
        /// </summary>
        private void InitializeComponent()
        {
            labelMessage = new Label();
            pictureBoxLogo = new PictureBox();
            buttonOK = new Button();
            SuspendLayout();
            pictureBoxLogo.Location = new Point(12, 12);
            pictureBoxLogo.Size = new Size(48, 48);
            pictureBoxLogo.SizeMode = PictureBoxSizeMode.StretchImage;
            labelMessage.Location = new Point(72, 12);
            labelMessage.Size = new Size(300, 60);
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(297, 80);
            buttonOK.Size = new Size(75, 23);
            AcceptButton = buttonOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(384, 115);
            Controls.Add(labelMessage);
            Controls.Add(pictureBoxLogo);
            Controls.Add(buttonOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            ResumeLayout(false);
        }
    }
}
