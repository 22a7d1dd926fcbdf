namespace MinoZo
{
    partial class LanmeLioDualRecommends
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanmeLioDualRecommends));
            this.radioButtonDifferentFeature = new System.Windows.Forms.RadioButton();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.comboBoxDisableDuration = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.checkBoxDisableRecommendation = new System.Windows.Forms.CheckBox();
            this.radioButtonSendRegular = new System.Windows.Forms.RadioButton();
            this.radioButtonSendRecommended = new System.Windows.Forms.RadioButton();
            this.labelLanmeLioRecommends = new System.Windows.Forms.Label();
            this.labelAdditionalRecommendation = new System.Windows.Forms.Label();
            this.radioButtonSendBoth = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // radioButtonDifferentFeature
            // 
            resources.ApplyResources(this.radioButtonDifferentFeature, "radioButtonDifferentFeature");
            this.radioButtonDifferentFeature.Name = "radioButtonDifferentFeature";
            this.radioButtonDifferentFeature.UseVisualStyleBackColor = true;
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxLogo.Image = global::MinoZo.Properties.Resources.MinoZoOne_100x40;
            resources.ApplyResources(this.pictureBoxLogo, "pictureBoxLogo");
            this.pictureBoxLogo.InitialImage = global::MinoZo.Properties.Resources.MinoZoOne_100x40;
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.TabStop = false;
            // 
            // comboBoxDisableDuration
            // 
            this.comboBoxDisableDuration.BackColor = System.Drawing.Color.White;
            this.comboBoxDisableDuration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDisableDuration.ForeColor = System.Drawing.Color.Black;
            this.comboBoxDisableDuration.Items.AddRange(new object[] {
            resources.GetString("comboBoxDisableDuration.Items"),
            resources.GetString("comboBoxDisableDuration.Items1"),
            resources.GetString("comboBoxDisableDuration.Items2"),
            resources.GetString("comboBoxDisableDuration.Items3")});
            resources.ApplyResources(this.comboBoxDisableDuration, "comboBoxDisableDuration");
            this.comboBoxDisableDuration.Name = "comboBoxDisableDuration";
            // 
            // buttonOK
            // 
            this.buttonOK.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = false;
            // 
            // checkBoxDisableRecommendation
            // 
            resources.ApplyResources(this.checkBoxDisableRecommendation, "checkBoxDisableRecommendation");
            this.checkBoxDisableRecommendation.Name = "checkBoxDisableRecommendation";
            this.checkBoxDisableRecommendation.UseVisualStyleBackColor = true;
            // 
            // radioButtonSendRegular
            // 
            resources.ApplyResources(this.radioButtonSendRegular, "radioButtonSendRegular");
            this.radioButtonSendRegular.Name = "radioButtonSendRegular";
            this.radioButtonSendRegular.UseVisualStyleBackColor = true;
            // 
            // radioButtonSendRecommended
            // 
            resources.ApplyResources(this.radioButtonSendRecommended, "radioButtonSendRecommended");
            this.radioButtonSendRecommended.Name = "radioButtonSendRecommended";
            this.radioButtonSendRecommended.UseVisualStyleBackColor = true;
            // 
            // labelLanmeLioRecommends
            // 
            resources.ApplyResources(this.labelLanmeLioRecommends, "labelLanmeLioRecommends");
            this.labelLanmeLioRecommends.Name = "labelLanmeLioRecommends";
            // 
            // labelAdditionalRecommendation
            // 
            resources.ApplyResources(this.labelAdditionalRecommendation, "labelAdditionalRecommendation");
            this.labelAdditionalRecommendation.Name = "labelAdditionalRecommendation";
            // 
            // radioButtonSendBoth
            // 
            resources.ApplyResources(this.radioButtonSendBoth, "radioButtonSendBoth");
            this.radioButtonSendBoth.Name = "radioButtonSendBoth";
            this.radioButtonSendBoth.UseVisualStyleBackColor = true;
            // 
            // LanmeLioDualRecommends
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.radioButtonSendBoth);
            this.Controls.Add(this.labelAdditionalRecommendation);
            this.Controls.Add(this.radioButtonDifferentFeature);
            this.Controls.Add(this.pictureBoxLogo);
            this.Controls.Add(this.comboBoxDisableDuration);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkBoxDisableRecommendation);
            this.Controls.Add(this.radioButtonSendRegular);
            this.Controls.Add(this.radioButtonSendRecommended);
            this.Controls.Add(this.labelLanmeLioRecommends);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LanmeLioDualRecommends";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.RadioButton radioButtonDifferentFeature;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.ToolTip _toolTip;
        private System.Windows.Forms.ComboBox comboBoxDisableDuration;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.CheckBox checkBoxDisableRecommendation;
        private System.Windows.Forms.RadioButton radioButtonSendRegular;
        private System.Windows.Forms.RadioButton radioButtonSendRecommended;
        private System.Windows.Forms.Label labelLanmeLioRecommends;
        private System.Windows.Forms.Label labelAdditionalRecommendation;
        private System.Windows.Forms.RadioButton radioButtonSendBoth;
    }
}
