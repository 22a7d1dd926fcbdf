/*
 * Shows the offline warning in a fixed white dialog, with the message rendered as HTML in an
 * embedded browser, plus an OK button and a "do not show again" checkbox. The constructor builds
 * the controls, then fills the texts, then sets up the checkbox from ShowOfflineDialog, and
 * finally hooks OK. On OK, the checkbox choice is written back to that setting and saved before
 * the form closes.
 */
using System;
using System.Windows.Forms;

namespace MinoZo {
  // Dialog lets user know when Outlook is offline, warning that messages could be stored
  // in the sent box even if there is no internet connectivity
  internal class LanmeLioOffline : Form {
    private System.ComponentModel.IContainer components = null;
    private WebBrowser webBrowser1;
    private Button buttonOK;
    private CheckBox checkBoxDoNotShowAgain;
    /// <summary>
    /// Holds the message after XML unescaping and line-break conversion; it stays empty until
    /// InitLabels runs.
    /// </summary>
    private string dialogString = "";

    public LanmeLioOffline() {
      InitializeComponent();

      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);

      InitLabels();
      InitSettings();
      InitEventHandlers();
    }

    private void InitLabels() {
      Text = MinoZo.Properties.Resources.LanmeLio;
      buttonOK.Text = MinoZo.Properties.Resources.OK;
      checkBoxDoNotShowAgain.Text = MinoZo.Properties.Resources.DoNotShowAgain;

      // replace CRLF chars with <br/> HTML line break tags
      dialogString = XMLUtilities.XMLUnescape(
        MinoZo.Properties.Resources.OfflineMessage
      ).Replace(
        Environment.NewLine,
        "<br/>"
      );

      // build document text from embedded HTML skeleton resource
      string documentText = string.Format(
        MinoZo.Properties.Resources.HTMLSkeleton,
        MinoZo.Properties.Resources.WarningOutlookOffline,
        dialogString
      );

      webBrowser1.DocumentText = documentText;
    }

    private void InitSettings() {
      // show "don't show this dialog again" checkbox?
      if (MinoZoSettingsProvider.ShowOfflineDialog) {
        checkBoxDoNotShowAgain.Visible = true;
        // Left unchecked, so accepting with OK or Enter keeps this dialog on unless the user
        // checks the box first.
        checkBoxDoNotShowAgain.Checked = false;
      }
      else {
        // With the setting already off, the box is hidden and buttonOK_Click writes nothing back.
        checkBoxDoNotShowAgain.Visible = false;
      }
    }

    private void InitEventHandlers() {
      // ok clicked - merely close dialog
      buttonOK.Click += new EventHandler(buttonOK_Click);
    }

    private void buttonOK_Click(object sender, EventArgs e) {
      DialogResult = DialogResult.OK;

      // save checkbox state
      if (MinoZoSettingsProvider.ShowOfflineDialog) {
        // The setting is read again at click time, so this runs only while it is still true, the
        // same case in which InitSettings showed the box. A ticked box stores false and an
        // unticked one keeps true.
        MinoZoSettingsProvider.ShowOfflineDialog = !checkBoxDoNotShowAgain.Checked;
        MinoZoSettingsProvider.Save();
      }

      Close();
    }

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the controls and applies their layout from the form's resources; the Init methods
    /// run afterwards and overwrite the texts.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanmeLioOffline));
      this.webBrowser1 = new System.Windows.Forms.WebBrowser();
      this.buttonOK = new System.Windows.Forms.Button();
      this.checkBoxDoNotShowAgain = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      // 
      // webBrowser1
      // 
      this.webBrowser1.AllowNavigation = false;
      this.webBrowser1.AllowWebBrowserDrop = false;
      resources.ApplyResources(this.webBrowser1, "webBrowser1");
      this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
      this.webBrowser1.Name = "webBrowser1";
      this.webBrowser1.ScrollBarsEnabled = false;
      this.webBrowser1.WebBrowserShortcutsEnabled = false;
      // 
      // buttonOK
      // 
      this.buttonOK.BackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.UseVisualStyleBackColor = false;
      // 
      // checkBoxDoNotShowAgain
      // 
      resources.ApplyResources(this.checkBoxDoNotShowAgain, "checkBoxDoNotShowAgain");
      this.checkBoxDoNotShowAgain.Name = "checkBoxDoNotShowAgain";
      this.checkBoxDoNotShowAgain.UseVisualStyleBackColor = true;
      // 
      // LanmeLioOffline
      // 
      this.AcceptButton = this.buttonOK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.ControlBox = false;
      this.Controls.Add(this.checkBoxDoNotShowAgain);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.webBrowser1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "LanmeLioOffline";
      this.ResumeLayout(false);
    }
  }
}
