/*
 * Shows a fixed-size warning that no attachments were added, with a single button that closes the
 * dialog with Cancel. That button is both AcceptButton and CancelButton, so Enter, Escape and a
 * click all give Cancel.
 */
#pragma warning disable CS1591

namespace MinoZo
{

    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class NoAttachments : Form
    {
        #region Fields

        private IContainer components = null;
        private PictureBox pictureBox1;
        private Label labelNoAttachmentsAdded;
        private Button buttonCancelSend;

        #endregion

        #region Constructors

        internal  NoAttachments()
        {
            this.InitializeComponent();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.InitLabels();
            this.InitEventHandlers();
        }

        #endregion

        #region Members

        /// <summary>
        /// Unlike BlankSubject, the message text is fixed by the resources rather than passed in by
        /// the caller.
        /// </summary>
        private void InitLabels()
        {
            this.pictureBox1.Image = global::MinoZo.Properties.Resources.attention_icon;
            this.Text = global::MinoZo.Properties.Resources.LanmeLioOffice;
            this.buttonCancelSend.Text = global::MinoZo.Properties.Resources.CancelSend;
            this.labelNoAttachmentsAdded.Text = global::MinoZo.Properties.Resources.NoAttachmentsAdded;
        }

        private void InitEventHandlers()
        {
            this.buttonCancelSend.Click += new EventHandler(this.ButtonDontSend_Click);
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// Setting DialogResult already ends a modal ShowDialog call; Close also ends a modelessly
        /// shown form, where DialogResult alone would not.
        /// </summary>
        private void ButtonDontSend_Click( object sender, EventArgs e )
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NoAttachments));
            this.pictureBox1 = new PictureBox();
            this.labelNoAttachmentsAdded = new Label();
            this.buttonCancelSend = new Button();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.White;
            this.pictureBox1.Image = global::MinoZo.Properties.Resources.attention_icon;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // labelNoAttachmentsAdded
            // 
            this.labelNoAttachmentsAdded.BackColor = Color.White;
            resources.ApplyResources(this.labelNoAttachmentsAdded, "labelNoAttachmentsAdded");
            this.labelNoAttachmentsAdded.Name = "labelNoAttachmentsAdded";
            // 
            // buttonCancelSend
            // 
            this.buttonCancelSend.BackColor = Color.White;
            this.buttonCancelSend.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancelSend, "buttonCancelSend");
            this.buttonCancelSend.Name = "buttonCancelSend";
            this.buttonCancelSend.UseVisualStyleBackColor = false;
            // 
            // NoAttachments
            // 
            this.AcceptButton = this.buttonCancelSend;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.buttonCancelSend;
            this.Controls.Add(this.buttonCancelSend);
            this.Controls.Add(this.labelNoAttachmentsAdded);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NoAttachments";
            this.ShowIcon = false;
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
