using System;
using System.Drawing;
using System.Windows.Forms;

namespace MinoZo
{
    /// <summary>
    /// Shows the outcome of a service login or account request with its icon; the caller chooses
    /// the button text.
    /// </summary>
    internal partial class LoginResults : Form
    {
        internal LoginResults(string message, string buttonText, Image icon)
        {
            InitializeComponent();
            AutoScaleDimensions = new SizeF(6F, 13F);
            try
            {
                Text = Properties.Resources.MinoZoONE;
                labelMessage.Text = message;
                buttonOK.Text = buttonText;
                pictureBoxIcon.Image = icon;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            buttonOK.Click += buttonOK_Click;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
