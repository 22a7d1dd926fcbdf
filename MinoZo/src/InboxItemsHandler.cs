/*
 * Watches the Inbox through Redemption and sorts each new mail item. Receipts go to the Receipts
 * folder, contract mail goes to Contracts, and activity notices go to Activities depending on
 * their colour. The tests run in that order, each is gated by its settings flag, and the first
 * match stops the later ones. Mail from a sender whose address contains the Acknowledge or Admin
 * text, and that matched none of the tests, has its body scanned for the RPAuth and RPAccount
 * values, which are stored in settings. The constructor subscribes to ItemAdd, Dispose
 * unsubscribes, and the COM wrappers of each item are released after it is handled.
 */
using System;
using Redemption;
using MinoZo.Properties;

namespace MinoZo
{
	internal partial class InboxItemsHandler : IDisposable
	{
		#region variables
		/// <summary>
		/// Target folders for Move. Each may be null while its feature is off; the settings checks
		/// in _items_ItemAdd are what keep a null folder from being used.
		/// </summary>
		private Redemption.RDOFolder _activities = null;
		private Redemption.RDOFolder _receipts = null;
		private Redemption.RDOFolder _contracts = null;
		private Redemption.RDOFolder _inbox = null;
		/// <summary>
		/// Kept so that Dispose unsubscribes from the same Items object the constructor subscribed
		/// to.
		/// </summary>
		private Redemption.RDOItems _items = null;
		private bool _disposed;
		private readonly object _missing;
		#endregion variables

		//MAPI tag of the transport message headers (unicode)
		private const int PrTransportMessageHeaders = 0x007D001F;

		/// <summary>
		/// Takes the Inbox and the Receipts, Contracts and Activities folders from Globals (each
		/// null while its feature is off) and handles every item that arrives in the Inbox.
		/// </summary>
		internal InboxItemsHandler()
		{
			_missing = Type.Missing;
			try
			{
				_inbox = Connect.Globals.InboxFolder;
				_receipts = Connect.Globals.ReceiptsFolder;
				_contracts = Connect.Globals.ContractsFolder;
				_activities = Connect.Globals.ActivitiesFolder;
				// If InboxFolder is null, this line throws. The exception is logged and no handler
				// is attached, while the folder fields already read stay set.
				_items = _inbox.Items;
				_items.ItemAdd += _items_ItemAdd;
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		#region  Disposers

		//this destructor will run only if the Dispose method
		//does not get called.
		~InboxItemsHandler()
		{
			// Passing false skips unhooking the event and only clears the fields.
			Dispose(false);
		}

		//implement IDisposable.
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				// The event is unhooked only on an explicit Dispose. The _disposed flag makes
				// repeated calls do nothing.
				if (disposing && _items != null)
				{
					try
					{
						_items.ItemAdd -= _items_ItemAdd;
					}
					catch (Exception ex)
					{
						Logger.LogException(ex, ex.Message);
					}
				}
				_items = null;
				_inbox = null;
				_receipts = null;
				_contracts = null;
				_activities = null;
				_disposed = true;
			}
		}
		#endregion Disposers

		/// <summary>
		/// handles a newly arrived inbox item
		/// </summary>
		/// <param name="Item"></param>
		private void _items_ItemAdd(object Item)
		{
			// movedMail holds the object that Move returns. Both wrappers are released in finally
			// whether or not the item was handled.
			RDOMail newMail = null;
			RDOMail movedMail = null;
			bool handled = false;
			try
			{
				string messageClass = "";
				try
				{
					// If reading the class fails, messageClass stays empty and the item is
					// ignored.
					object messageClassProp = OLObject.GetProperty(ref Item, Resources.MessageClass);
					if (messageClassProp != null)
					{
						messageClass = messageClassProp.ToString();
						messageClassProp = null;
					}
				}
				catch (Exception exClass)
				{
					messageClass = "";
					Logger.LogException(exClass, exClass.Message);
				}

				// Only items whose class starts with the email class, ignoring case, and that have
				// a sender address, go any further.
				if (!string.IsNullOrEmpty(messageClass) && messageClass.StartsWith(Resources.EmailMessageClass, StringComparison.CurrentCultureIgnoreCase))
				{
					newMail = Item as RDOMail;
					if (newMail != null && !string.IsNullOrEmpty(newMail.SenderEmailAddress))
					{
						string senderEmail = newMail.SenderEmailAddress.ToLower();
						// Receipts are tested first. For example, a sender that matches both the
						// receipt and the contract rules, with both folders enabled, goes to
						// Receipts only, because handled then blocks the later tests.
						if (MinoZoSettingsProvider.UseReceiptsFolder && Utilities.IsEmailReceiptEmail(senderEmail, newMail.Subject))
						{
							movedMail = newMail.Move(_receipts);
							handled = true;
						}

						if (!handled && MinoZoSettingsProvider.UseContractsFolder && Utilities.IsEmailContractEmail(senderEmail))
						{
							movedMail = newMail.Move(_contracts);
							handled = true;
						}

						// Errors here are logged with the EX2 tag. If the throw comes before
						// handled is set, the item still reaches the body scan below.
						try
						{
							if (!handled && MinoZoSettingsProvider.LanmeLioActivitiesEnabled)
							{
								bool isGreen = false, isYellow = false, isRed = false;
								string headers = "";
								try
								{
									// Reads the transport headers by their MAPI tag. On failure,
									// headers stays empty and the activity test still runs.
									headers = newMail[PrTransportMessageHeaders];
								}
								catch (Exception exHeaders)
								{
									Logger.LogException(exHeaders, "EX3" + Environment.NewLine + exHeaders.Message);
								}

								// The first true colour flag decides, tested as green, then
								// yellow, then red. handled is set for any activity mail, moved or
								// not. For example, a yellow mail while LanmeLioActivitiesYellow
								// is off stays in the Inbox and is not body-scanned.
								if (Utilities.IsEmailActivitiesEmail(senderEmail, headers, out isGreen, out isYellow, out isRed))
								{
									bool moveToActivity = false;
									if (isGreen)
									{
										if (MinoZoSettingsProvider.LanmeLioActivitiesGreen)
											moveToActivity = true;
									}
									else if (isYellow)
									{
										if (MinoZoSettingsProvider.LanmeLioActivitiesYellow)
											moveToActivity = true;
									}
									else if (isRed && MinoZoSettingsProvider.LanmeLioActivitiesRed)
									{
										moveToActivity = true;
									}
									if (moveToActivity)
									{
										movedMail = newMail.Move(_activities);
									}
									handled = true;
								}
							}
						}
						catch (Exception exActivity)
						{
							Logger.LogException(exActivity, "EX2" + Environment.NewLine + exActivity.Message);
						}

						if (!handled)
						{
							// senderEmail is lower-cased and Contains is case-sensitive, so only
							// lower-case text in Acknowledge or Admin can match.
							if (senderEmail.Contains(Resources.Acknowledge) || senderEmail.Contains(Resources.Admin))
							{
								if (!string.IsNullOrEmpty(newMail.Body))
								{
									string body = newMail.Body;
									if (!string.IsNullOrEmpty(body))
										ParseDigitalSealAuthAndUserAcct(body);
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				if (newMail != null)
				{
					Logger.LogException(ex, ex.Message
										, Resources.ExceptionBeforeSealCheck
										, Resources.ItemEqual + newMail.Subject
										, Resources.BodyEqual + newMail.Body);
				}
				else
				{
					Logger.LogException(ex, ex.Message
										, Resources.ExceptionBeforeSealCheck
										, Resources.NewMailIsNull);
				}
			}
			finally
			{
				// Both wrappers are released here even if an exception was logged.
				if (movedMail != null)
				{
					System.Runtime.InteropServices.Marshal.ReleaseComObject(movedMail);
					movedMail = null;
				}
				if (newMail != null)
				{
					System.Runtime.InteropServices.Marshal.ReleaseComObject(newMail);
					newMail = null;
				}
			}
		}

		/// <summary>
		/// The two scans have separate try blocks, so a failure in the first does not stop the
		/// second. Both find their marker ignoring case.
		/// </summary>
		private void ParseDigitalSealAuthAndUserAcct(string itemBody)
		{
			try
			{
				int rPAuthIndex = itemBody.IndexOf(Resources.RPAuth, StringComparison.CurrentCultureIgnoreCase);
				if (rPAuthIndex >= 0)
				{
					rPAuthIndex += Resources.RPAuth.Length;
					// The text after the marker is trimmed and its first 40 characters are kept. A
					// shorter remainder is skipped and the stored value is left unchanged.
					string body1 = itemBody.Substring(rPAuthIndex).Trim();
					if (body1.Length >= 40)
					{
						string encodedDigitalSealAddress = body1.Substring(0, 40);
						if (!string.IsNullOrEmpty(encodedDigitalSealAddress))
						{
							// Save is not called in this block. If no RPAccount marker follows,
							// this value is set but not saved by this method.
							MinoZoSettingsProvider.DigitalSealAddress = Utilities.GetEncodedString(encodedDigitalSealAddress);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex);
			}
			try
			{
				int rPAccountIndex = itemBody.IndexOf(Resources.RPAccount, StringComparison.CurrentCultureIgnoreCase);
				if (rPAccountIndex >= 0)
				{
					rPAccountIndex += Resources.RPAccount.Length;
					// The value ends at the first newline, or else at the first period, or else at
					// the end of the body, and is then trimmed. When a newline exists, a period is
					// not looked for, so "abc.def\r\nbye" yields "abc.def".
					string body = itemBody.Substring(rPAccountIndex);

					string encodedrPAccountAddress = "";
					if (body.Contains(Environment.NewLine))
					{
						int newlineindex = body.IndexOf(Environment.NewLine);
						encodedrPAccountAddress = body.Substring(0, newlineindex).Trim();
					}
					else if (body.Contains("."))
					{
						int newlineindex = body.IndexOf(".");
						encodedrPAccountAddress = body.Substring(0, newlineindex).Trim();
					}
					else
					{
						encodedrPAccountAddress = body.Trim();
					}
					//save in database
					MinoZoSettingsProvider.UserAccount = Utilities.GetEncodedString(encodedrPAccountAddress);
					// Persists both values set in this call.
					MinoZoSettingsProvider.Save();
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex);
			}
		}
	}
}
