/*
 * Opens a window at the top-left of the screen and fills its browser with an HTML form. The form
 * comes from a resource template filled with the URI, the default email address and the access
 * token, and it is submitted automatically shortly after loading. The constructor stores these
 * values and hooks Load and FormClosing. Load builds the page and schedules the submit, and
 * closing disposes the browser.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MinoZo
{
	internal partial class WebForm : Form
	{
        #region variables
		/// <summary>
		/// Stays empty when Globals.LargeMailToken is null, and the template then receives an empty
		/// token.
		/// </summary>
		private string _token = "";
		private string _email = "";
		private string _uri = "";
		#endregion variables

        public WebForm(string uri)
		{
            InitializeComponent();
            AutoScaleDimensions = new SizeF(6, 13);
            try
            {
                Load += WebForm_Load;
                FormClosing += WebForm_FormClosing;
                _uri = uri;
                _email = Connect.Globals.DefaultEmailAddress;
                if (Connect.Globals.LargeMailToken != null)
				{
					_token = Connect.Globals.LargeMailToken.AccessToken;
				}
				Text = Properties.Resources.MinoZo;
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		private void WebForm_Load(object sender, EventArgs e)
		{
			try
			{
				//set the dimensions and autoload options
				Width = 1325;
				Height = 725;
				StartPosition = FormStartPosition.Manual;

				Location = new Point(0, 0);
				webBrowser.ScriptErrorsSuppressed = true;
				webBrowser.AllowNavigation = true;
				webBrowser.IsWebBrowserContextMenuEnabled = true;
				webBrowser.ScrollBarsEnabled = true;
				webBrowser.WebBrowserShortcutsEnabled = true;
				//we need to navigate to about:blank so that we can
				//set the document text with the submit button

                var advancedUrlObjects = new object[] { _uri, _email, _token };
                // The placeholders {0}, {1} and {2} receive the URI, the email and the token in
                // that order.
                var formHtml = string.Format(Properties.Resources.AdvancedRSignLinkText, advancedUrlObjects);

                webBrowser.Navigate("about:blank");

                // OpenNew(true) gives a fresh document, and Write puts the filled template into
                // it.
                webBrowser.Document.OpenNew(true);

                //write the form markup
                webBrowser.Document.Write(formHtml);

                //auto-submit the form after a little bit of a delay to let the webcontrol and screen catch up

                Task.Factory.StartNew(() => { System.Threading.Thread.Sleep(100); })
                    .ContinueWith(prev =>
                    {
                        // The continuation runs on the UI context captured in Load, so the DOM is
                        // touched on the UI thread. If no element has the id rSignAdvancedForm,
                        // nothing is submitted. The form is hidden before submit so its markup
                        // does not show.
                        var formElement = webBrowser.Document.GetElementById("rSignAdvancedForm");
                        if (formElement != null)
                        {
                            formElement.Style = "display:none";
                            formElement.InvokeMember("submit");
                        }
                    }, TaskScheduler.FromCurrentSynchronizationContext());

            }
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		private void WebForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				// The browser is disposed and set to null while the form is closing.
				if (!webBrowser.IsDisposed)
				{
					webBrowser.Dispose();
					webBrowser = null;
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}
	}
}
