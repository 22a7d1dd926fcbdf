namespace MinoZo
{
    partial class SendSecureOnlyGetPassword
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.pictureBoxHelp = new System.Windows.Forms.PictureBox();
            this.labelSendASecureEmail = new System.Windows.Forms.Label();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.pictureBoxEncryptionEye = new System.Windows.Forms.PictureBox();
            this.radioButtonTransmission = new System.Windows.Forms.RadioButton();
            this.radioButtonMessageLevel = new System.Windows.Forms.RadioButton();
            this.labelVersion = new System.Windows.Forms.Label();
            this.buttonSend = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEncryptionEye)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxLogo.Location = new System.Drawing.Point(12, 12);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(100, 40);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxLogo.TabStop = false;
            // 
            // pictureBoxHelp
            // 
            this.pictureBoxHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxHelp.Location = new System.Drawing.Point(344, 12);
            this.pictureBoxHelp.Name = "pictureBoxHelp";
            this.pictureBoxHelp.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxHelp.TabStop = false;
            // 
            // labelSendASecureEmail
            // 
            this.labelSendASecureEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.labelSendASecureEmail.Location = new System.Drawing.Point(12, 62);
            this.labelSendASecureEmail.Name = "labelSendASecureEmail";
            this.labelSendASecureEmail.Size = new System.Drawing.Size(356, 22);
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new System.Drawing.Point(12, 97);
            this.labelPassword.Name = "labelPassword";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.BackColor = System.Drawing.Color.White;
            this.textBoxPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPassword.Location = new System.Drawing.Point(100, 94);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(238, 20);
            this.textBoxPassword.TabIndex = 0;
            // 
            // pictureBoxEncryptionEye
            // 
            this.pictureBoxEncryptionEye.BackColor = System.Drawing.Color.White;
            this.pictureBoxEncryptionEye.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxEncryptionEye.Location = new System.Drawing.Point(344, 94);
            this.pictureBoxEncryptionEye.Name = "pictureBoxEncryptionEye";
            this.pictureBoxEncryptionEye.Size = new System.Drawing.Size(24, 20);
            this.pictureBoxEncryptionEye.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxEncryptionEye.TabStop = false;
            // 
            // radioButtonTransmission
            // 
            this.radioButtonTransmission.AutoSize = true;
            this.radioButtonTransmission.Location = new System.Drawing.Point(100, 124);
            this.radioButtonTransmission.Name = "radioButtonTransmission";
            this.radioButtonTransmission.TabIndex = 1;
            this.radioButtonTransmission.UseVisualStyleBackColor = true;
            // 
            // radioButtonMessageLevel
            // 
            this.radioButtonMessageLevel.AutoSize = true;
            this.radioButtonMessageLevel.Location = new System.Drawing.Point(100, 148);
            this.radioButtonMessageLevel.Name = "radioButtonMessageLevel";
            this.radioButtonMessageLevel.TabIndex = 2;
            this.radioButtonMessageLevel.UseVisualStyleBackColor = true;
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.labelVersion.Location = new System.Drawing.Point(12, 190);
            this.labelVersion.Name = "labelVersion";
            // 
            // buttonSend
            // 
            this.buttonSend.BackColor = System.Drawing.Color.White;
            this.buttonSend.Location = new System.Drawing.Point(182, 184);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(90, 26);
            this.buttonSend.TabIndex = 3;
            this.buttonSend.UseVisualStyleBackColor = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.White;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(278, 184);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 26);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // SendSecureOnlyGetPassword
            // 
            this.AcceptButton = this.buttonSend;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(380, 222);
            this.ControlBox = false;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSend);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.radioButtonMessageLevel);
            this.Controls.Add(this.radioButtonTransmission);
            this.Controls.Add(this.pictureBoxEncryptionEye);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.labelSendASecureEmail);
            this.Controls.Add(this.pictureBoxHelp);
            this.Controls.Add(this.pictureBoxLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SendSecureOnlyGetPassword";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEncryptionEye)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.PictureBox pictureBoxHelp;
        private System.Windows.Forms.Label labelSendASecureEmail;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.PictureBox pictureBoxEncryptionEye;
        private System.Windows.Forms.RadioButton radioButtonTransmission;
        private System.Windows.Forms.RadioButton radioButtonMessageLevel;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.Button buttonCancel;
    }
}
