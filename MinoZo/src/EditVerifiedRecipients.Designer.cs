namespace MinoZo
{
    internal partial class EditVerifiedRecipients
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.TextBox textBoxAddEmail;
        private System.Windows.Forms.Label labelAdd;
        private System.Windows.Forms.Label labelRecipientRefresh;
        private System.Windows.Forms.Label labelDays;
        private System.Windows.Forms.ComboBox comboBoxRefreshInterval;
        private System.Windows.Forms.Label labelEditVerifiedRecipients;
        private System.Windows.Forms.ListView listViewRecipientsList;
        private System.Windows.Forms.ColumnHeader Recipient;
        private System.Windows.Forms.ColumnHeader RefreshTime;
        private System.Windows.Forms.Label labelSizer;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditVerifiedRecipients));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.textBoxAddEmail = new System.Windows.Forms.TextBox();
            this.labelAdd = new System.Windows.Forms.Label();
            this.labelRecipientRefresh = new System.Windows.Forms.Label();
            this.labelDays = new System.Windows.Forms.Label();
            this.comboBoxRefreshInterval = new System.Windows.Forms.ComboBox();
            this.labelEditVerifiedRecipients = new System.Windows.Forms.Label();
            this.listViewRecipientsList = new System.Windows.Forms.ListView();
            this.Recipient = new System.Windows.Forms.ColumnHeader();
            this.RefreshTime = new System.Windows.Forms.ColumnHeader();
            this.labelSizer = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // buttonAdd
            // 
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.UseVisualStyleBackColor = false;
            // 
            // buttonRemove
            // 
            resources.ApplyResources(this.buttonRemove, "buttonRemove");
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.UseVisualStyleBackColor = false;
            // 
            // textBoxAddEmail
            // 
            this.textBoxAddEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxAddEmail, "textBoxAddEmail");
            this.textBoxAddEmail.Name = "textBoxAddEmail";
            // 
            // labelAdd
            // 
            resources.ApplyResources(this.labelAdd, "labelAdd");
            this.labelAdd.Name = "labelAdd";
            // 
            // labelRecipientRefresh
            // 
            resources.ApplyResources(this.labelRecipientRefresh, "labelRecipientRefresh");
            this.labelRecipientRefresh.Name = "labelRecipientRefresh";
            // 
            // labelDays
            // 
            resources.ApplyResources(this.labelDays, "labelDays");
            this.labelDays.Name = "labelDays";
            // 
            // comboBoxRefreshInterval
            // 
            this.comboBoxRefreshInterval.BackColor = System.Drawing.Color.White;
            this.comboBoxRefreshInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRefreshInterval.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.comboBoxRefreshInterval, "comboBoxRefreshInterval");
            this.comboBoxRefreshInterval.Items.AddRange(new object[] {
            resources.GetString("comboBoxRefreshInterval.Items"),
            resources.GetString("comboBoxRefreshInterval.Items1"),
            resources.GetString("comboBoxRefreshInterval.Items2"),
            resources.GetString("comboBoxRefreshInterval.Items3"),
            resources.GetString("comboBoxRefreshInterval.Items4"),
            resources.GetString("comboBoxRefreshInterval.Items5")});
            this.comboBoxRefreshInterval.Name = "comboBoxRefreshInterval";
            // 
            // labelEditVerifiedRecipients
            // 
            resources.ApplyResources(this.labelEditVerifiedRecipients, "labelEditVerifiedRecipients");
            this.labelEditVerifiedRecipients.Name = "labelEditVerifiedRecipients";
            // 
            // listViewRecipientsList
            // 
            this.listViewRecipientsList.BackColor = System.Drawing.Color.White;
            this.listViewRecipientsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Recipient,
            this.RefreshTime});
            this.listViewRecipientsList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.listViewRecipientsList.FullRowSelect = true;
            this.listViewRecipientsList.GridLines = true;
            this.listViewRecipientsList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewRecipientsList.HideSelection = false;
            resources.ApplyResources(this.listViewRecipientsList, "listViewRecipientsList");
            this.listViewRecipientsList.Name = "listViewRecipientsList";
            this.listViewRecipientsList.UseCompatibleStateImageBehavior = false;
            this.listViewRecipientsList.View = System.Windows.Forms.View.Details;
            // 
            // Recipient
            // 
            resources.ApplyResources(this.Recipient, "Recipient");
            // 
            // RefreshTime
            // 
            resources.ApplyResources(this.RefreshTime, "RefreshTime");
            // 
            // labelSizer
            // 
            resources.ApplyResources(this.labelSizer, "labelSizer");
            this.labelSizer.Name = "labelSizer";
            // 
            // EditVerifiedRecipients
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonCancel;
            this.ControlBox = false;
            this.Controls.Add(this.labelSizer);
            this.Controls.Add(this.listViewRecipientsList);
            this.Controls.Add(this.labelEditVerifiedRecipients);
            this.Controls.Add(this.comboBoxRefreshInterval);
            this.Controls.Add(this.labelDays);
            this.Controls.Add(this.labelRecipientRefresh);
            this.Controls.Add(this.labelAdd);
            this.Controls.Add(this.textBoxAddEmail);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditVerifiedRecipients";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
