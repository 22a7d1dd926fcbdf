/*
 * Drives the sending of one large mail. The constructor normalizes the To, Cc and Bcc lists and
 * wires up a LargeMailSendProgressForm. StartLargeMailHandler shows that form and starts the work.
 * The form's result event closes it, soft-deletes a stored message chosen by the outcome, and
 * removes the entry from Connect.Globals.LargeMailList. It then shows a success dialog or asks the
 * user whether to reopen the original mail.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MinoZo
{
	internal class LargeMailSendHandler
	{

		private LargeMailMessageProperties _largeMailMessageProps;
		private List<AttachmentProperties> _attsList;
		private LargeMailSendProgressForm _largeMailSendForm;
		private string _signatureFile = "";
		/// <summary>
		/// The attachment list is shared with the progress form, not copied. If anything here
		/// throws, the form field may stay null, and StartLargeMailHandler then returns false
		/// through its catch.
		/// </summary>
		internal LargeMailSendHandler(LargeMailMessageProperties MessageProps, ref List<AttachmentProperties> attsList, string sigFile)
		{
			try
			{
				_largeMailMessageProps = MessageProps;
				_largeMailMessageProps.To = RemoveSpacesInRecipsList(_largeMailMessageProps.To);
				_largeMailMessageProps.Cc = RemoveSpacesInRecipsList(_largeMailMessageProps.Cc);
				_largeMailMessageProps.Bcc = RemoveSpacesInRecipsList(_largeMailMessageProps.Bcc);

				_signatureFile = sigFile;
				_attsList = attsList;
				_largeMailSendForm = new LargeMailSendProgressForm(_largeMailMessageProps, ref _attsList, _signatureFile);
				// TopMost brings the form to the front when it is shown. StartLargeMailHandler
				// clears it after StartWork returns.
				_largeMailSendForm.TopMost = true;
				_largeMailSendForm.LargeMailResultEvent += new LargeMailResultEventHandler(_largeMailSendForm_LargeMailResultEvent);
			}

			catch(Exception ex)
			{
				Logger.LogException(ex, ex.Message);

			}
		}

		internal bool StartLargeMailHandler()
		{
			bool returnValue = false;
			try
			{
				_largeMailSendForm.Show();
				returnValue = _largeMailSendForm.StartWork();
				_largeMailSendForm.TopMost = false;
			}

			catch(Exception ex)
			{
				returnValue = false;
				Logger.LogException(ex, ex.Message);
			}
			return returnValue;
		}

		/// <summary>
		/// Trims whitespace around each semicolon-separated address and joins them again. For
		/// example, " a@x ; b@y " becomes "a@x;b@y". Empty entries are kept, so "a;" stays "a;".
		/// Null or empty input gives an empty string, and on an exception the input is returned
		/// unchanged.
		/// </summary>
		private string RemoveSpacesInRecipsList(string recipList)
		{
			string returnValue = "";
			try
			{
				if(!string.IsNullOrEmpty(recipList))
				{
					if(recipList.Contains(";"))
					{
						char[] saparator = { ';' };
						string[] addrArray = recipList.Split(saparator);
						foreach(string rec in addrArray)
						{
							string newRec = rec.Trim();
							returnValue = returnValue + ";" + newRec;
						}
						// Drops the ';' placed before the first entry by the loop.
						returnValue = returnValue.Substring(1);
					}
					else
					{
						returnValue = recipList.Trim();
					}
				}
			}

			catch(Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				returnValue = recipList;
			}
			return returnValue;
		}

		private void _largeMailSendForm_LargeMailResultEvent(object sender, LargeMailResultEventArgs e)
		{
			Redemption.RDOMail lanmelio = null;
			string message = "";
			try
			{
				_largeMailSendForm.Close();
				_largeMailSendForm = null;
				// Only events for this handler's own message are handled, matched by hash code.
				// The same hash code is the key removed from LargeMailList below.
				if(e.MessageProperties.GetHashCode() == this._largeMailMessageProps.GetHashCode())
				{
					DialogResult dr = e.Result;
					// On OK the original mail is fetched for deletion. On Ignore or any other
					// result the sent-mail entry is fetched instead, each case with its own
					// message text.
					if(dr == DialogResult.OK)
					{
						message = string.Format(Properties.Resources.LargeMailSuccess, this._largeMailMessageProps.Subject);
						try
						{
							lanmelio = Connect.Globals.RDOSession.GetMessageFromID(this._largeMailMessageProps.OriginalMailEntryID);
						}

						catch(Exception ex)
						{
							Logger.LogException(ex, ex.Message);
						}
					}
					else if(dr == DialogResult.Ignore)
					{
						message = string.Format(Properties.Resources.LargeMailFailureNoAttachments, this._largeMailMessageProps.Subject);
						try
						{
							lanmelio = Connect.Globals.RDOSession.GetMessageFromID(this._largeMailMessageProps.SentMailEntryID);
						}
						catch(Exception ex)
						{
							Logger.LogException(ex, ex.Message);
						}
					}
					else
					{
						message = string.Format(Properties.Resources.LargeMailFailure, this._largeMailMessageProps.Subject);
						try
						{
							lanmelio = Connect.Globals.RDOSession.GetMessageFromID(this._largeMailMessageProps.SentMailEntryID);
						}

						catch(Exception ex)
						{
							Logger.LogException(ex, ex.Message);
						}
					}

					if(lanmelio != null)
					{
						// Soft-deletes whichever item was fetched above. A lookup that threw
						// leaves the variable null, so nothing is deleted.
						lanmelio.Delete(Redemption.redDeleteFlags.dfSoftDelete);
					}
					Connect.Globals.LargeMailList.Remove(_largeMailMessageProps.GetHashCode());
					if(dr == DialogResult.OK)
					{
						FileShareSent fileSent = new FileShareSent(message);
						fileSent.ShowDialog();
						fileSent = null;
					}
					else
					{
						DialogResult reopenResult = MessageBox.Show(message, Properties.Resources.LanmeLio, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

						// Yes reopens the original mail by its entry ID. In these failure cases
						// the original was not deleted above, since only the sent-mail item was.
						if(reopenResult == DialogResult.Yes)
						{
							lanmelio = null;
							lanmelio = Connect.Globals.RDOSession.GetMessageFromID(this._largeMailMessageProps.OriginalMailEntryID);
							if(lanmelio != null)
							{
								lanmelio.Display();
							}
						}
					}

				}
			}

			catch(Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
			finally
			{
				// Releases the RDO item the variable holds at the end, whether the handler
				// completed or threw.
				if(lanmelio != null)
				{
					System.Runtime.InteropServices.Marshal.ReleaseComObject(lanmelio);
					lanmelio = null;
				}
			}
		}
	}
}
