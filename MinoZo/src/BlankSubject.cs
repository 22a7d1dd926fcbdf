/*
 * Shows a fixed-size warning dialog that asks whether to send anyway, with the caller's prompt as
 * its message, and reports the choice through Result. The constructor builds the controls,
 * replaces their texts with strings from the project resources, shows or hides the
 * do-not-show-again box, then wires the two buttons. Each button handler records OK or Cancel in a
 * private field and also sets the form's DialogResult, which ends a modal ShowDialog call. The
 * caller then reads Result and DoNotShowAgain.
 */
namespace MinoZo
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;


    internal class BlankSubject : Form
    {
        #region Fields

        /// <summary>
        /// Starts as Cancel, so closing the dialog without pressing either button still reports
        /// Cancel through Result.
        /// </summary>
        private DialogResult _result = DialogResult.Cancel;

        private IContainer components = null;
        private PictureBox pictureBox1;
        private Label labelBlankSubject;
        private Button buttonDontSend;
        private Button buttonSendAnyway;
        private CheckBox checkBoxDontShowAgain;
        #endregion

        #region Constructors

        /// <summary>
        /// The order matters: the controls must exist before InitLabels, InitSettings and
        /// InitEventHandlers touch them.
        /// </summary>
        internal BlankSubject(string prompt, bool ShowDoNotShowAgain)
        {
            this.InitializeComponent();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.InitLabels(prompt);
            this.InitSettings(ShowDoNotShowAgain);
            this.InitEventHandlers();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Reads the box's Checked state even when InitSettings has hidden it.
        /// </summary>
        internal bool DoNotShowAgain
        {
            get { return this.checkBoxDontShowAgain.Checked; }
        }

        internal DialogResult Result
        {
            get { return this._result; }
        }
        #endregion

        #region Members

        private void InitLabels(string prompt)
        {
            this.pictureBox1.Image = global::MinoZo.Properties.Resources.attention_icon;
            this.Text = global::MinoZo.Properties.Resources.LanmeLioOffice;
            this.checkBoxDontShowAgain.Text = global::MinoZo.Properties.Resources.DoNotShowAgain;
            this.buttonDontSend.Text = global::MinoZo.Properties.Resources.DontSend;
            this.buttonSendAnyway.Text = global::MinoZo.Properties.Resources.SendAnyway;
            this.labelBlankSubject.Text = prompt;
        }

        private void InitSettings(bool ShowDoNotShowAgain)
        {
            // Hiding the box also removes it from the tab order, so keyboard focus cannot land on
            // an invisible control.
            if (ShowDoNotShowAgain)
            {
                this.checkBoxDontShowAgain.Visible = true;
                this.checkBoxDontShowAgain.TabStop = true;
            }
            else
            {
                this.checkBoxDontShowAgain.Visible = false;
                this.checkBoxDontShowAgain.TabStop = false;
            }
        }

        private void InitEventHandlers()
        {
            this.buttonDontSend.Click += new EventHandler(this.ButtonDontSend_Click);
            this.buttonSendAnyway.Click += new EventHandler(this.ButtonSendAnyway_Click);
        }

        #endregion Methods
        #region Event Handlers
        private void ButtonSendAnyway_Click(object sender, EventArgs e)
        {
            // OK is recorded only in this handler; the designer gives both buttons a DialogResult
            // of Cancel.
            this._result = DialogResult.OK;
            this.DialogResult = DialogResult.OK;
        }

        private void ButtonDontSend_Click( object sender, EventArgs e )
        {
            this._result = DialogResult.Cancel;
            this.DialogResult = DialogResult.Cancel;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BlankSubject));
            this.pictureBox1 = new PictureBox();
            this.labelBlankSubject = new Label();
            this.buttonDontSend = new Button();
            this.buttonSendAnyway = new Button();
            this.checkBoxDontShowAgain = new CheckBox();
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
            // labelBlankSubject
            // 
            this.labelBlankSubject.BackColor = Color.White;
            resources.ApplyResources(this.labelBlankSubject, "labelBlankSubject");
            this.labelBlankSubject.Name = "labelBlankSubject";
            // 
            // buttonDontSend
            // 
            this.buttonDontSend.BackColor = Color.White;
            this.buttonDontSend.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.buttonDontSend, "buttonDontSend");
            this.buttonDontSend.Name = "buttonDontSend";
            this.buttonDontSend.UseVisualStyleBackColor = false;
            // 
            // buttonSendAnyway
            // 
            this.buttonSendAnyway.BackColor = Color.White;
            this.buttonSendAnyway.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.buttonSendAnyway, "buttonSendAnyway");
            this.buttonSendAnyway.Name = "buttonSendAnyway";
            this.buttonSendAnyway.UseVisualStyleBackColor = false;
            // 
            // checkBoxDontShowAgain
            // 
            resources.ApplyResources(this.checkBoxDontShowAgain, "checkBoxDontShowAgain");
            this.checkBoxDontShowAgain.Name = "checkBoxDontShowAgain";
            this.checkBoxDontShowAgain.UseVisualStyleBackColor = true;
            // 
            // BlankSubject
            // 
            this.AcceptButton = this.buttonDontSend;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.buttonDontSend;
            this.Controls.Add(this.checkBoxDontShowAgain);
            this.Controls.Add(this.buttonSendAnyway);
            this.Controls.Add(this.buttonDontSend);
            this.Controls.Add(this.labelBlankSubject);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BlankSubject";
            this.ShowIcon = false;
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
