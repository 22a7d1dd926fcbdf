using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MinoZo
{
    /// <summary>
    /// Uploads the files of one File Share message and sends it, on a BackgroundWorker so Outlook
    /// stays usable, then raises LargeMailResultEvent: OK when sent, Ignore when there was no file
    /// to share, Abort when an upload or the send failed.
    /// </summary>
    internal partial class LargeMailSendProgressForm : Form
    {
        internal event LargeMailResultEventHandler LargeMailResultEvent;

        private LargeMailMessageProperties _messageProps;
        private List<AttachmentProperties> _attachments;
        private string _signatureFile = "";
        private List<string> _files = new List<string>();
        private List<string> _fileLinks = new List<string>();

        internal LargeMailSendProgressForm(LargeMailMessageProperties messageProps, ref List<AttachmentProperties> attachments, string sigFile)
        {
            InitializeComponent();
            AutoScaleDimensions = new SizeF(6F, 13F);
            _messageProps = messageProps;
            // A null list becomes empty, so Count in StartWork and the loops over the attachments
            // never see null.
            _attachments = attachments ?? new List<AttachmentProperties>();
            _signatureFile = sigFile;
            try
            {
                Text = Properties.Resources.FileShare;
                labelProgress.Text = string.Format(Properties.Resources.LargeMailSendingPleaseWait, _messageProps.Subject);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.DoWork += backgroundWorker1_DoWork;
            backgroundWorker1.ProgressChanged += backgroundWorker1_ProgressChanged;
            backgroundWorker1.RunWorkerCompleted += backgroundWorker1_RunWorkerCompleted;
        }

        /// <summary>
        /// Returns whether the work could be started; the outcome arrives through the event.
        /// </summary>
        internal bool StartWork()
        {
            bool started = false;
            try
            {
                if (!backgroundWorker1.IsBusy)
                {
                    // One step per file and one for the send.
                    progressBar1.Minimum = 0;
                    // With 3 attachments and a signature file, the uploads report 1 to 4 and the
                    // send reports 5, which equals Maximum.
                    progressBar1.Maximum = _attachments.Count + 2;
                    progressBar1.Value = 0;
                    backgroundWorker1.RunWorkerAsync();
                    started = true;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return started;
        }

        /// <summary>
        /// Runs on the worker thread and touches no control; the result is a DialogResult.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            REST_API api = Connect.Globals.LargeMailAPI;
            List<string> files = new List<string>();
            foreach (AttachmentProperties attachment in _attachments)
            {
                if (attachment != null && !string.IsNullOrEmpty(attachment.FilePath))
                    files.Add(attachment.FilePath);
            }
            // This check runs before the signature is added, so a signature alone still gives
            // Ignore, and nothing is uploaded or sent.
            if (files.Count == 0)
            {
                e.Result = DialogResult.Ignore;
                return;
            }
            // The signature image goes with the files.
            if (!string.IsNullOrEmpty(_signatureFile) && File.Exists(_signatureFile))
                files.Add(_signatureFile);

            List<string> fileLinks = new List<string>();
            string errorMessage = "";
            for (int i = 0; i < files.Count; i++)
            {
                string fileLink;
                // The first failed upload ends the work with Abort; files uploaded before it are
                // not sent.
                if (!api.UploadLargeMailFile(files[i], out fileLink, out errorMessage))
                {
                    Logger.LogInfo(eLogLevel.Error, files[i] + Environment.NewLine + errorMessage);
                    e.Result = DialogResult.Abort;
                    return;
                }
                fileLinks.Add(fileLink);
                worker.ReportProgress(i + 1);
            }
            if (!api.SendLargeMailMessage(_messageProps, fileLinks, out errorMessage))
            {
                Logger.LogInfo(eLogLevel.Error, errorMessage);
                e.Result = DialogResult.Abort;
                return;
            }
            worker.ReportProgress(files.Count + 1);
            // The fields change only after a successful send, so AddLinksToSentCopy never pairs
            // names with links from a failed run.
            _files = files;
            _fileLinks = fileLinks;
            e.Result = DialogResult.OK;
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The clamp keeps Value in range, since the setter throws for values outside Minimum
            // to Maximum.
            progressBar1.Value = Math.Min(e.ProgressPercentage, progressBar1.Maximum);
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Abort is the result both for a worker exception and for a missing result. e.Result
            // is read only when Error is null, because reading it after a worker exception throws.
            DialogResult result = DialogResult.Abort;
            if (e.Error != null)
            {
                Logger.LogException(e.Error, e.Error.Message);
            }
            else if (e.Result is DialogResult)
            {
                result = (DialogResult)e.Result;
            }
            if (result == DialogResult.OK)
            {
                // The links go into the sent copy before the event, so the handler's success
                // dialog follows the finished copy.
                AddLinksToSentCopy();
            }
            // The send has ended: the copies RemoveExistingLargeMailAttachments saved in the temp
            // folder go, so that the next file of the same name keeps its name.
            foreach (AttachmentProperties attachment in _attachments)
            {
                try
                {
                    // Only files lying directly in the temp folder are deleted; attachments
                    // elsewhere and the signature file, which is not in this list, stay.
                    if (attachment != null && !string.IsNullOrEmpty(attachment.FilePath) && attachment.FilePath == Path.Combine(Path.GetTempPath(), Path.GetFileName(attachment.FilePath)))
                        File.Delete(attachment.FilePath);
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                }
            }
            try
            {
                // Raising the event is the last step because the handler closes and drops this
                // form.
                LargeMailResultEvent?.Invoke(this, new LargeMailResultEventArgs(result, _messageProps));
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// The Sent Items copy lists the shared files by name; each name becomes the link to its
        /// uploaded file.
        /// </summary>
        private void AddLinksToSentCopy()
        {
            Redemption.RDOMail sentCopy = null;
            try
            {
                sentCopy = Connect.Globals.RDOSession.GetMessageFromID(_messageProps.SentMailEntryID);
                string html = sentCopy.HTMLBody;
                string newline = Properties.Resources.HTMLNewline;
                // Both bounds are checked, so unequal counts pair only the leading entries. _files
                // also holds the signature file when one was sent.
                for (int i = 0; i < _files.Count && i < _fileLinks.Count; i++)
                {
                    string line = newline + Path.GetFileName(_files[i]) + newline;
                    // Each name is matched at its last occurrence. With HTMLNewline N and file
                    // a.pdf, the last "Na.pdfN" becomes "N<a href="link">a.pdf</a>N".
                    int at = html.LastIndexOf(line, StringComparison.Ordinal);
                    if (at >= 0)
                    {
                        html = html.Substring(0, at) + newline + "<a href=\"" + _fileLinks[i] + "\">" + Path.GetFileName(_files[i]) + "</a>" + newline + html.Substring(at + line.Length);
                    }
                }
                // The body is saved even when no name was found.
                sentCopy.HTMLBody = html;
                sentCopy.Save();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            finally
            {
                Utilities.DisposeCOMObject(sentCopy);
            }
        }
    }
}
