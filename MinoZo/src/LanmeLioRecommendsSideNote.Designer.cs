namespace MinoZo
{
    partial class LanmeLioRecommendsSideNote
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
            this.labelLanmeLioRecommends = new System.Windows.Forms.Label();
            this.radioButtonSendSideNote = new System.Windows.Forms.RadioButton();
            this.radioButtonSendDisappearingInk = new System.Windows.Forms.RadioButton();
            this.radioButtonSendRegular = new System.Windows.Forms.RadioButton();
            this.radioButtonDifferentFeature = new System.Windows.Forms.RadioButton();
            this.checkBoxTo = new System.Windows.Forms.CheckBox();
            this.checkBoxCC = new System.Windows.Forms.CheckBox();
            this.checkBoxBCC = new System.Windows.Forms.CheckBox();
            this.textBoxNote = new System.Windows.Forms.TextBox();
            this.checkBoxDisableRecommendation = new System.Windows.Forms.CheckBox();
            this.comboBoxDisableDuration = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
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
            // labelLanmeLioRecommends
            // 
            this.labelLanmeLioRecommends.Location = new System.Drawing.Point(124, 12);
            this.labelLanmeLioRecommends.Name = "labelLanmeLioRecommends";
            this.labelLanmeLioRecommends.Size = new System.Drawing.Size(304, 48);
            // 
            // radioButtonSendSideNote
            // 
            this.radioButtonSendSideNote.AutoSize = true;
            this.radioButtonSendSideNote.Location = new System.Drawing.Point(16, 70);
            this.radioButtonSendSideNote.Name = "radioButtonSendSideNote";
            this.radioButtonSendSideNote.TabIndex = 0;
            this.radioButtonSendSideNote.UseVisualStyleBackColor = true;
            // 
            // radioButtonSendDisappearingInk
            // 
            this.radioButtonSendDisappearingInk.AutoSize = true;
            this.radioButtonSendDisappearingInk.Location = new System.Drawing.Point(16, 94);
            this.radioButtonSendDisappearingInk.Name = "radioButtonSendDisappearingInk";
            this.radioButtonSendDisappearingInk.TabIndex = 1;
            this.radioButtonSendDisappearingInk.UseVisualStyleBackColor = true;
            // 
            // checkBoxTo
            // 
            this.checkBoxTo.AutoSize = true;
            this.checkBoxTo.Location = new System.Drawing.Point(36, 122);
            this.checkBoxTo.Name = "checkBoxTo";
            this.checkBoxTo.TabIndex = 2;
            this.checkBoxTo.UseVisualStyleBackColor = true;
            // 
            // checkBoxCC
            // 
            this.checkBoxCC.AutoSize = true;
            this.checkBoxCC.Location = new System.Drawing.Point(116, 122);
            this.checkBoxCC.Name = "checkBoxCC";
            this.checkBoxCC.TabIndex = 3;
            this.checkBoxCC.UseVisualStyleBackColor = true;
            // 
            // checkBoxBCC
            // 
            this.checkBoxBCC.AutoSize = true;
            this.checkBoxBCC.Location = new System.Drawing.Point(196, 122);
            this.checkBoxBCC.Name = "checkBoxBCC";
            this.checkBoxBCC.TabIndex = 4;
            this.checkBoxBCC.UseVisualStyleBackColor = true;
            // 
            // textBoxNote
            // 
            this.textBoxNote.BackColor = System.Drawing.Color.White;
            this.textBoxNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxNote.Location = new System.Drawing.Point(36, 148);
            this.textBoxNote.Multiline = true;
            this.textBoxNote.Name = "textBoxNote";
            this.textBoxNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxNote.Size = new System.Drawing.Size(392, 64);
            this.textBoxNote.TabIndex = 5;
            // 
            // radioButtonSendRegular
            // 
            this.radioButtonSendRegular.AutoSize = true;
            this.radioButtonSendRegular.Location = new System.Drawing.Point(16, 222);
            this.radioButtonSendRegular.Name = "radioButtonSendRegular";
            this.radioButtonSendRegular.TabIndex = 6;
            this.radioButtonSendRegular.UseVisualStyleBackColor = true;
            // 
            // radioButtonDifferentFeature
            // 
            this.radioButtonDifferentFeature.AutoSize = true;
            this.radioButtonDifferentFeature.Location = new System.Drawing.Point(16, 246);
            this.radioButtonDifferentFeature.Name = "radioButtonDifferentFeature";
            this.radioButtonDifferentFeature.TabIndex = 7;
            this.radioButtonDifferentFeature.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisableRecommendation
            // 
            this.checkBoxDisableRecommendation.AutoSize = true;
            this.checkBoxDisableRecommendation.Location = new System.Drawing.Point(16, 280);
            this.checkBoxDisableRecommendation.Name = "checkBoxDisableRecommendation";
            this.checkBoxDisableRecommendation.TabIndex = 8;
            this.checkBoxDisableRecommendation.UseVisualStyleBackColor = true;
            // 
            // comboBoxDisableDuration
            // 
            this.comboBoxDisableDuration.BackColor = System.Drawing.Color.White;
            this.comboBoxDisableDuration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDisableDuration.Location = new System.Drawing.Point(36, 304);
            this.comboBoxDisableDuration.Name = "comboBoxDisableDuration";
            this.comboBoxDisableDuration.Size = new System.Drawing.Size(160, 21);
            this.comboBoxDisableDuration.TabIndex = 9;
            // 
            // buttonOK
            // 
            this.buttonOK.BackColor = System.Drawing.Color.White;
            this.buttonOK.Location = new System.Drawing.Point(338, 302);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(90, 26);
            this.buttonOK.TabIndex = 10;
            this.buttonOK.UseVisualStyleBackColor = false;
            // 
            // LanmeLioRecommendsSideNote
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(440, 340);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.comboBoxDisableDuration);
            this.Controls.Add(this.checkBoxDisableRecommendation);
            this.Controls.Add(this.radioButtonDifferentFeature);
            this.Controls.Add(this.radioButtonSendRegular);
            this.Controls.Add(this.textBoxNote);
            this.Controls.Add(this.checkBoxBCC);
            this.Controls.Add(this.checkBoxCC);
            this.Controls.Add(this.checkBoxTo);
            this.Controls.Add(this.radioButtonSendDisappearingInk);
            this.Controls.Add(this.radioButtonSendSideNote);
            this.Controls.Add(this.labelLanmeLioRecommends);
            this.Controls.Add(this.pictureBoxLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LanmeLioRecommendsSideNote";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.Label labelLanmeLioRecommends;
        private System.Windows.Forms.RadioButton radioButtonSendSideNote;
        private System.Windows.Forms.RadioButton radioButtonSendDisappearingInk;
        private System.Windows.Forms.RadioButton radioButtonSendRegular;
        private System.Windows.Forms.RadioButton radioButtonDifferentFeature;
        private System.Windows.Forms.CheckBox checkBoxTo;
        private System.Windows.Forms.CheckBox checkBoxCC;
        private System.Windows.Forms.CheckBox checkBoxBCC;
        private System.Windows.Forms.TextBox textBoxNote;
        private System.Windows.Forms.CheckBox checkBoxDisableRecommendation;
        private System.Windows.Forms.ComboBox comboBoxDisableDuration;
        private System.Windows.Forms.Button buttonOK;
    }
}
