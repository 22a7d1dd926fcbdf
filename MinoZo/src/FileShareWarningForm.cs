/*
 * Shows an HTML warning in a web browser control and asks the user to answer Yes or No. The
 * constructor runs the designer setup, then sets the title and button labels, then wires the
 * events, and loads the HTML last. Once the page has loaded, navigation is switched on so that a
 * link click reaches the Navigating handler. That handler cancels the navigation and opens the URL
 * given to the constructor in an outside browser instead. Escape on the form or on the browser
 * gives the same No result as the No button.
 */
using System;
using System.Windows.Forms;

namespace MinoZo
{
    internal partial class FileShareWarningForm : Form
    {
        #region Variables
        /// <summary>
        /// URL opened outside the form when the user follows a link in the page. If it is null or
        /// empty, link clicks are cancelled and the form stays open.
        /// </summary>
        private string _navigationURL = "";
        #endregion Variables

        #region Constructors
        internal FileShareWarningForm(string htmlDoc, string dialogTitle, string navigationURL)
        {
            InitializeComponent();
            // Base font size of 6 by 13 that the designer's Font scaling mode scales the layout
            // from.
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            _navigationURL = navigationURL;
            InitLabels(dialogTitle);
            InitEventHandlers();
            // The HTML is loaded after InitEventHandlers, so the DocumentCompleted handler is
            // already attached when the load finishes.
            InitBrowserProperties(htmlDoc);
        }
        private void InitLabels(string dialogTitle)
        {
            try
            {
                // Each init step catches and logs its own errors. A failure there still leaves the
                // form usable with whatever was set before it.
                Text = dialogTitle;
                buttonYes.Text = Properties.Resources.Yes;
                buttonNo.Text = Properties.Resources.No;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }
        private void InitEventHandlers()
        {
            try
            {
                webBrowser1.DocumentCompleted += webBrowser1_DocumentCompleted;
                webBrowser1.PreviewKeyDown += webBrowser1_PreviewKeyDown;
                PreviewKeyDown += FileShareWarningForm_PreviewKeyDown;
                buttonYes.Click += buttonYes_Click;
                buttonNo.Click += buttonNo_Click;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }
        private void InitBrowserProperties(string htmlDoc)
        {
            try
            {
                // Navigation stays off, as the designer left it, until
                // webBrowser1_DocumentCompleted turns it on.
                webBrowser1.DocumentText = htmlDoc;
                webBrowser1.AllowWebBrowserDrop = false;
                webBrowser1.IsWebBrowserContextMenuEnabled = false;
                webBrowser1.ScrollBarsEnabled = false;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        #endregion Constructors

        #region Control Events

        private void buttonYes_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Yes;
            Close();
        }
        private void buttonNo_Click(object sender, System.EventArgs e)
        {
            // Sets No over the Cancel result that the designer gives buttonNo, so the caller gets
            // No from this button.
            DialogResult = DialogResult.No;
            Close();
        }

        private void webBrowser1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            CloseMeOnEscape(e);
        }

        private void FileShareWarningForm_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            CloseMeOnEscape(e);
        }
        /// <summary>
        /// A non-empty HTML title replaces the dialog title passed to the constructor. Navigation
        /// is allowed and hooked only after this first load, so loading the warning itself is not
        /// cancelled.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (!string.IsNullOrEmpty(webBrowser1.DocumentTitle))
            {
                Text = webBrowser1.DocumentTitle;
            }

            webBrowser1.AllowNavigation = true;
            webBrowser1.Navigating += webBrowser1_Navigating;
        }

        private void webBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // Every navigation is cancelled, so the warning page is never replaced. With no URL
            // the form just stays open. With a URL, the form closes without setting DialogResult
            // in this handler.
            e.Cancel = true;
            if (!string.IsNullOrEmpty(_navigationURL))
            {
                Utilities.StartBrowser(_navigationURL);
                Close();
            }
        }

        private void CloseMeOnEscape(PreviewKeyDownEventArgs e)
        {
            // Escape counts as No, which is the same result as the No button gives.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.No;
                Close();
            }
        }

        #endregion Control Events
    }
}
