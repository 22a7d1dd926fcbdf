/*
 * Shows a warning caption and two lines of text from resources, with a single OK button and no
 * close box. OK, which is also the Enter key, closes the dialog with DialogResult.Cancel, so
 * callers always see Cancel as the result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MinoZo
{
    public partial class PurviewLabelWarning : Form
    {
        public PurviewLabelWarning()
        {
            InitializeComponent();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.InitLabels();
            this.InitEventHandlers();
        }

        private void InitLabels()
        {
            this.label1.Text = Properties.Resources.PurviewWarningCaption;
            this.label2.Text = Properties.Resources.PurviewWarningText1;
            this.label3.Text = Properties.Resources.PurviewWarningText2;
            this.buttonOK.Text = Properties.Resources.OK;
        }

        private void InitEventHandlers()
        {
            this.buttonOK.Click += new EventHandler(ButtonOK_Click);
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }


    }
}
