/*
 * Turns the recipients of an Outlook item, read through Redemption, into separator-joined address
 * strings for To, CC and BCC, and runs the timer-driven registered send. The three
 * ExtractRecipsString overloads share one per-recipient pipeline: resolve, expand distribution
 * lists, pick an address through a fallback chain, check it with Utilities.RFC5321, then append it
 * to the bucket for its recipient type. Two overloads also move addresses that match an
 * internal-domain list into separate internal buckets, which MergeInternalAndExternalRecipsStrings
 * can join back. _sendTimer_Elapsed marshals onto Connect.SyncContext before
 * RunSendRegisteredFromSend sends the item and closes the inspector.
 */
using System;
using System.Linq;
using System.Web;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Interop.Word;
using System.Reflection;
using System.Net.Http.Headers;
using System.ServiceModel;
using System.Timers;
using Redemption;
using MinoZo;

namespace MinoZo
{
    internal partial class BaseInspectorHandler
    {
        /// <summary>
        /// Type.Missing is the value COM interop reads as an omitted optional argument.
        /// </summary>
        protected readonly object _missing = Type.Missing;
        /// <summary>
        /// Starts at IntPtr.Zero, the value that stands for no native window handle.
        /// </summary>
        protected IntPtr _hWnd = IntPtr.Zero;
        /// <summary>
        /// Read once, when the instance is created, from the settings provider and cast to
        /// RDocsAccessControl.
        /// </summary>
        private RDocsAccessControl _rDocsAccessControl = (RDocsAccessControl)MinoZoSettingsProvider.RDocsAccessControl;
        /// <summary>
        /// Starts at DateTime.MinValue, so it compares earlier than any real timestamp until it is
        /// assigned.
        /// </summary>
        protected DateTime _lastActivate = DateTime.MinValue;
        protected OpenMessageType _messageType = OpenMessageType.None;

        protected string _buttonTag = "";
		protected string _mailEntryID = "";
		private string SideNoteText = "";
		private string InkText = "";
        protected bool _visible = true;

        /// <summary>
        /// Each accepted address is added as separator plus address, and the leading separator is
        /// stripped at the end. With a separator of ";" and To recipients a, b and c, strTo becomes
        /// "a;b;c". One address that fails RFC5321 empties all three outputs and ends the loop, so
        /// the caller gets every address or none. Any message from validation or from an exception
        /// is shown in the finally block.
        /// </summary>
        private void ExtractRecipsString( Redemption.RDORecipients recips, out string strTo, out string strCC, out string strBCC)
		{
			strTo = "";
			strCC = "";
			strBCC = "";
			Redemption.RDORecipient objRecip = null;
			Redemption.RDOAddressEntry objEntry = null;
			bool invalidRecip = false;
			string errorMessage = "";

			try
			{
				// The same resource string joins the addresses and is stripped from the front, so
				// both steps stay consistent if it changes.
				string separator = MinoZo.Properties.Resources.RecipientsSeparator;

				if ( recips != null && recips.Count > 0 )
				{
					// Redemption collections are 1-based, so the loop runs from 1 up to and
					// including Count.
					for ( int i = 1; i <= recips.Count; i++)
					{
						// Cleared on each pass so that only the last checked recipient's
						// validation message, or an exception message, reaches the finally block.
						errorMessage = "";

						string strAddress = "";
						objRecip = recips.Item(i);
						if ( objRecip != null )
						{
							// A failed resolve is logged but not fatal; the recipient goes on with
							// whatever address it already has.
							try
							{
								if (!objRecip.Resolved)
								{
									objRecip.Resolve(true, null);
								}
							}
							catch (Exception ex)
							{
								Logger.LogException(ex, ex.Message);
							}

							int displayType = objRecip.DisplayType;

							// A distribution list is not given a single address; the string that
							// RDOUtils builds for the list takes its place and is validated as a
							// whole.
							if (displayType == (int)OlDisplayType.olDistList)
							{
								strAddress = RDOUtils.ProcessGALDL(objRecip);
							}
							else if(displayType == (int)OlDisplayType.olPrivateDistList)
							{
								strAddress = RDOUtils.ProcessPDL(objRecip);
							}
							else
							{
								strAddress = "";

								// Fallback order: the SMTP address from Utilities, then the
								// address entry's Address only if its type equals
								// GoogleAppsEmailAddressType (case-insensitive, current culture),
								// then the recipient's raw Address.
								strAddress = Utilities.GetSMTPAddress(objRecip);

								if (String.IsNullOrEmpty( strAddress))
								{
									objEntry = objRecip.AddressEntry;

									if ( objEntry != null && objEntry.Type.Equals( MinoZo.Properties.Resources.GoogleAppsEmailAddressType, StringComparison.CurrentCultureIgnoreCase) )
									{
										strAddress = objEntry.Address;
									}
								}

								if (String.IsNullOrEmpty( strAddress))
								{
									strAddress = objRecip.Address;
								}
							}

							invalidRecip = !Utilities.RFC5321( strAddress, out errorMessage);

							if(!invalidRecip)
							{
								// A recipient type other than To, CC or BCC matches no case, so
								// its address is dropped without a message.
								switch (objRecip.Type)
								{
									case (int)OlMailRecipientType.olTo:
										strTo += separator + strAddress;
										break;

									case (int)OlMailRecipientType.olCC:
										strCC += separator + strAddress;
										break;

									case (int)OlMailRecipientType.olBCC:
										strBCC += separator + strAddress;
										break; 
								}
							}
							else
							{
								// Clearing everything collected so far makes one invalid address
								// produce three empty strings. This break leaves the for loop, and
								// errorMessage still holds the reason that is shown in finally.
								strTo = "";
								strCC = "";
								strBCC = "";
								break;
							}	
						}
					}
				}

				// The StartsWith guard makes the strip happen only when an address was actually
				// appended.
				if (!String.IsNullOrEmpty(strTo) && strTo.StartsWith(separator))
				{
					strTo = strTo.Substring(separator.Length);
				}

				if (!String.IsNullOrEmpty(strCC) && strCC.StartsWith(separator))
				{
					strCC = strCC.Substring(separator.Length);
				}

				if (!String.IsNullOrEmpty(strBCC) && strBCC.StartsWith(separator))
				{
					strBCC = strBCC.Substring(separator.Length);
				}				
			}
			catch (Exception ex)
			{
				// Any exception in the loop also empties every output, and its message is shown to
				// the user in finally.
				Logger.LogException(ex, ex.Message);
				errorMessage = ex.Message;
				strTo = "";
				strCC = "";
				strBCC = "";
			}
			finally
			{
				objRecip = null;
				objEntry = null;	

				// Showing the message here covers validation failures and exceptions in one place,
				// after the outputs have been set.
				if (!String.IsNullOrEmpty(errorMessage))
				{
					MessageBox.Show(_win, errorMessage, MinoZo.Properties.Resources.LanmeLio, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Same pipeline as the three-output overload, but also splits out internal addresses. The
		/// domain list comes from NonRegisterInternalDomains when NonRegisterInternal is on and
		/// that list is non-empty. Otherwise it comes from NonRegisterInternalExtendedDomains when
		/// the extended flag is on, so the first list wins when both flags are set.
		/// </summary>
		private void ExtractRecipsString( Redemption.RDORecipients recips, out string strTo, out string strCC, out string strBCC, 
														out string strInternalTo, out string strInternalCc, out string strInternalBcc)
        {
			bool ignoreSpecificDomains =  MinoZoSettingsProvider.NonRegisterInternal;
			bool ignoreExtendedSpecificDomains =  MinoZoSettingsProvider.NonRegisterInternalExtended;
            string[] domainArray = new string[] { };
            // -1 means that no list was loaded. A list of only commas splits to 0 entries, takes
            // the matching branch and matches nothing.
            int domainsCnt = -1;

            if (ignoreSpecificDomains && !String.IsNullOrEmpty(MinoZoSettingsProvider.NonRegisterInternalDomains))
            {
				string[] domainSeparators = new string[] {","};
                // "a.com, b.com" splits into "a.com" and " b.com"; the space is trimmed only at
                // match time.
                domainArray = MinoZoSettingsProvider.NonRegisterInternalDomains.Split(domainSeparators, StringSplitOptions.RemoveEmptyEntries);
                domainsCnt = domainArray.Length;
            }
            else if (ignoreExtendedSpecificDomains && !String.IsNullOrEmpty(MinoZoSettingsProvider.NonRegisterInternalExtendedDomains))
            {
				string[] domainSeparators = new string[] {","};
				domainArray = MinoZoSettingsProvider.NonRegisterInternalExtendedDomains.Split(domainSeparators, StringSplitOptions.RemoveEmptyEntries);
                domainsCnt = domainArray.Length;
            }

			strTo = "";
			strCC = "";
			strBCC = "";
			strInternalTo = "";
			strInternalCc = "";
			strInternalBcc = "";

			Redemption.RDORecipient objRecip = null; ;
			Redemption.RDOAddressEntry objEntry = null;
			bool invalidRecip = false;
			string errorMessage = "";

			try
			{
				string separator = MinoZo.Properties.Resources.RecipientsSeparator;

				if (recips != null && recips.Count > 0)
				{
					for (int i = 1; i <= recips.Count; i++)
					{
						string strAddress = "";
						errorMessage = "";
						objRecip = recips.Item(i);
						if (objRecip != null)
						{
							try
							{
								if (!objRecip.Resolved)
								{
									objRecip.Resolve(true, null);
								}
							}
							catch (Exception ex)
							{
								Logger.LogException(ex, ex.Message);
							}

							int displayType = objRecip.DisplayType;

							if (displayType == (int)OlDisplayType.olDistList)
							{
								strAddress = RDOUtils.ProcessGALDL(objRecip);
							}
							else if (displayType == (int)OlDisplayType.olPrivateDistList)
							{
								strAddress = RDOUtils.ProcessPDL(objRecip);
							}
							else
							{
								strAddress = "";

								strAddress = Utilities.GetSMTPAddress(objRecip);

								if (String.IsNullOrEmpty(strAddress))
								{
									objEntry = objRecip.AddressEntry;
									if (objEntry != null && objEntry.Type.Equals(MinoZo.Properties.Resources.GoogleAppsEmailAddressType, StringComparison.CurrentCultureIgnoreCase))
									{
										strAddress = objEntry.Address;
									}
								}

								if (String.IsNullOrEmpty(strAddress))
								{
									strAddress = objRecip.Address;
								}
							}

							invalidRecip = !Utilities.RFC5321(strAddress, out errorMessage);

							if (!invalidRecip)
							{
								switch (objRecip.Type)
								{
									case (int)OlMailRecipientType.olTo:
										bool toIsInternal = false;
										// The flags only open the check, and domainsCnt decides
										// it: a flag that is on with an empty list sends every
										// address to the external bucket.
										if (ignoreSpecificDomains || ignoreExtendedSpecificDomains)
										{
											if (domainsCnt > -1)
											{
												foreach (string splitStr in domainArray)
												{
													string domain = splitStr.Trim();
													if (strAddress.ToLower().Contains(domain.ToLower()))
													{
														strInternalTo += separator + strAddress;
														toIsInternal = true;
														break;
													}
												}

												// This break leaves the switch case, with the same
												// effect as the final break. An internal address
												// goes only into strInternalTo, never into strTo.
												if (toIsInternal)
													break;
												else
													strTo += separator + strAddress;
											}
											else
												strTo += separator + strAddress;
										}
										else
											strTo += separator + strAddress;
										break;

									case (int)OlMailRecipientType.olCC:
										bool ccIsInternal = false;
										if (ignoreSpecificDomains || ignoreExtendedSpecificDomains)
										{
											if (domainsCnt > -1)
											{
												foreach (string splitStr in domainArray)
												{
													string domain = splitStr.Trim();
													if (strAddress.ToLower().Contains(domain.ToLower()))
													{
														strInternalCc += separator + strAddress;
														ccIsInternal = true;
														break;
													}
												}

												if (ccIsInternal)
													break;
												else
													strCC += separator + strAddress;
											}
											else
												strCC += separator + strAddress;
										}
										else
											strCC += separator + strAddress;
										break;

									case (int)OlMailRecipientType.olBCC:
										bool bccIsInternal = false;
										if (ignoreSpecificDomains || ignoreExtendedSpecificDomains)
										{
											if (domainsCnt > -1)
											{
												foreach (string splitStr in domainArray)
												{
													string domain = splitStr.Trim();
													if (strAddress.ToLower().Contains(domain.ToLower()))
													{
														strInternalBcc += separator + strAddress;
														bccIsInternal = true;
														break;
													}
												}

												if (bccIsInternal)
													break;
												else
													strBCC += separator + strAddress;
											}
											else
												strBCC += separator + strAddress;
										}
										else
											strBCC += separator + strAddress;
										break;
								}
							}
							else
							{
								strTo = "";
								strCC = "";
								strBCC = "";
								strInternalTo = "";
								strInternalCc = "";
								strInternalBcc = "";
								break;
							}
						}
					}
				}


				if (!String.IsNullOrEmpty(strTo) && strTo.StartsWith(separator))
				{
					strTo = strTo.Substring(separator.Length);
				}

				if (!String.IsNullOrEmpty(strCC) && strCC.StartsWith(separator))
				{
					strCC = strCC.Substring(separator.Length);
				}

				if (!String.IsNullOrEmpty(strBCC) && strBCC.StartsWith(separator))
				{
					strBCC = strBCC.Substring(separator.Length);
				}

                // The internal strings are trimmed only when a flag is on. With both flags off,
                // nothing was ever appended to them.
                if(ignoreSpecificDomains || ignoreExtendedSpecificDomains)
                {
					if (!String.IsNullOrEmpty(strInternalTo) && strInternalTo.StartsWith(separator))
					{
						strInternalTo = strInternalTo.Substring(separator.Length);
					}

					if (!String.IsNullOrEmpty(strInternalCc) && strInternalCc.StartsWith(separator))
					{
						strInternalCc = strInternalCc.Substring(separator.Length);
					}

					if (!String.IsNullOrEmpty(strInternalBcc) && strInternalBcc.StartsWith(separator))
					{
						strInternalBcc = strInternalBcc.Substring(separator.Length);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				errorMessage = ex.Message;
				strTo = "";
				strCC = "";
				strBCC = "";
				strInternalTo = "";
				strInternalCc = "";
				strInternalBcc = "";
			}
			finally
			{
				objRecip = null;
				objEntry = null;
				if (!String.IsNullOrEmpty(errorMessage))
				{
					MessageBox.Show(_win, errorMessage, MinoZo.Properties.Resources.LanmeLio, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

        /// <summary>
        /// Same as the settings-driven overload, except the caller supplies the comma-separated
        /// domain list directly. Any non-empty list turns on the internal split, regardless of the
        /// settings flags.
        /// </summary>
        private void ExtractRecipsString(Redemption.RDORecipients recips, string domainList, out string strTo, out string strCC, out string strBCC,
                                                                out string strInternalTo, out string strInternalCc, out string strInternalBcc)
        {
            string[] domainArray = new string[] { };
            int domainsCnt = -1;

            if (!String.IsNullOrEmpty(domainList))
            {
                string[] domainSeparators = new string[] { "," };
                domainArray = domainList.Split(domainSeparators, StringSplitOptions.RemoveEmptyEntries);
                domainsCnt = domainArray.Length;
            }

            strTo = "";
            strCC = "";
            strBCC = "";
            strInternalTo = "";
            strInternalCc = "";
            strInternalBcc = "";

            Redemption.RDORecipient objRecip = null; ;
            Redemption.RDOAddressEntry objEntry = null;
            bool invalidRecip = false;
			string errorMessage = "";

			try
			{
				string separator = MinoZo.Properties.Resources.RecipientsSeparator;

				if (recips != null && recips.Count > 0)
				{
					for (int i = 1; i <= recips.Count; i++)
					{
						string strAddress = "";
						errorMessage = "";
						objRecip = recips.Item(i);
						if (objRecip != null)
						{
							try
							{
								if (!objRecip.Resolved)
								{
									objRecip.Resolve(true, null);
								}
							}
							catch (Exception ex)
							{
								Logger.LogException(ex, ex.Message);
							}

							int displayType = objRecip.DisplayType;

							if (displayType == (int)OlDisplayType.olDistList)
							{
								strAddress = RDOUtils.ProcessGALDL(objRecip);
							}
							else if (displayType == (int)OlDisplayType.olPrivateDistList)
							{
								strAddress = RDOUtils.ProcessPDL(objRecip);
							}
							else
							{
								strAddress = "";

								strAddress = Utilities.GetSMTPAddress(objRecip);

								if (String.IsNullOrEmpty(strAddress))
								{
									objEntry = objRecip.AddressEntry;
									if (objEntry != null && objEntry.Type.Equals(MinoZo.Properties.Resources.GoogleAppsEmailAddressType, StringComparison.CurrentCultureIgnoreCase))
									{
										strAddress = objEntry.Address;
									}
								}

								if (String.IsNullOrEmpty(strAddress))
								{
									strAddress = objRecip.Address;
								}
							}

							invalidRecip = !Utilities.RFC5321(strAddress, out errorMessage);

							if (!invalidRecip)
							{
								switch (objRecip.Type)
								{
									case (int)OlMailRecipientType.olTo:
										bool toIsInternal = false;
										if (domainsCnt > -1)
										{
											foreach (string splitStr in domainArray)
											{
												string domain = splitStr.Trim();
												if (strAddress.ToLower().Contains(domain.ToLower()))
												{
													strInternalTo += separator + strAddress;
													toIsInternal = true;
													break;
												}
											}

											if (toIsInternal)
												break;
											else
												strTo += separator + strAddress;
										}
										else
											strTo += separator + strAddress;
										break;

									case (int)OlMailRecipientType.olCC:
										bool ccIsInternal = false;
											if (domainsCnt > -1)
										{
											foreach (string splitStr in domainArray)
											{
												string domain = splitStr.Trim();
												if (strAddress.ToLower().Contains(domain.ToLower()))
												{
													strInternalCc += separator + strAddress;
													ccIsInternal = true;
													break;
												}
											}

											if (ccIsInternal)
												break;
											else
												strCC += separator + strAddress;
										}
										else
											strCC += separator + strAddress;
										break;

									case (int)OlMailRecipientType.olBCC:
										bool bccIsInternal = false;
											if (domainsCnt > -1)
										{
											foreach (string splitStr in domainArray)
											{
												string domain = splitStr.Trim();
												if (strAddress.ToLower().Contains(domain.ToLower()))
												{
													strInternalBcc += separator + strAddress;
													bccIsInternal = true;
													break;
												}
											}

											if (bccIsInternal)
												break;
											else
												strBCC += separator + strAddress;
										}
										else
											strBCC += separator + strAddress;
										break;
								}
							}
							else
							{
								strTo = "";
								strCC = "";
								strBCC = "";
								strInternalTo = "";
								strInternalCc = "";
								strInternalBcc = "";
								break;
							}
						}
					}
				}


				if (!String.IsNullOrEmpty(strTo) && strTo.StartsWith(separator))
				{
					strTo = strTo.Substring(separator.Length);
				}

				if (!String.IsNullOrEmpty(strCC) && strCC.StartsWith(separator))
				{
					strCC = strCC.Substring(separator.Length);
				}

				if (!String.IsNullOrEmpty(strBCC) && strBCC.StartsWith(separator))
				{
					strBCC = strBCC.Substring(separator.Length);
				}

				if (!String.IsNullOrEmpty(strInternalTo) && strInternalTo.StartsWith(separator))
				{
					strInternalTo = strInternalTo.Substring(separator.Length);
				}

				if (!String.IsNullOrEmpty(strInternalCc) && strInternalCc.StartsWith(separator))
				{
					strInternalCc = strInternalCc.Substring(separator.Length);
				}

				if (!String.IsNullOrEmpty(strInternalBcc) && strInternalBcc.StartsWith(separator))
				{
					strInternalBcc = strInternalBcc.Substring(separator.Length);
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				errorMessage = ex.Message;
				strTo = "";
				strCC = "";
				strBCC = "";
				strInternalTo = "";
				strInternalCc = "";
				strInternalBcc = "";
			}
			finally
			{
				objRecip = null;
				objEntry = null;
				if (!String.IsNullOrEmpty(errorMessage))
				{
					MessageBox.Show(_win, errorMessage, MinoZo.Properties.Resources.LanmeLio, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// For each type, the external part comes first and the internal part second, with a
		/// separator only when both are non-empty: To "a" plus internal "b" gives "a" + separator +
		/// "b", and an empty To gives just "b". The result is true on every path shown, because the
		/// catch only logs.
		/// </summary>
		private bool MergeInternalAndExternalRecipsStrings( string strTo, string strCC, string strBCC,
														string strInternalTo, string strInternalCc, string strInternalBcc,
														out string strMergedTo, out string strMergedCc, out string strMergedBcc)
		{
			strMergedTo = "";
			strMergedCc = "";
			strMergedBcc = "";
			bool result = true;

			try
			{
				if (!String.IsNullOrEmpty(strInternalTo))
				{
					if (!String.IsNullOrEmpty(strTo))
						strMergedTo = strTo + MinoZo.Properties.Resources.RecipientsSeparator + strInternalTo;
					else
						strMergedTo = strInternalTo;
				}
				else
					strMergedTo = strTo;

				if (!String.IsNullOrEmpty(strInternalCc))
				{
					if (!String.IsNullOrEmpty(strCC))
						strMergedCc = strCC + MinoZo.Properties.Resources.RecipientsSeparator + strInternalCc;
					else
						strMergedCc = strInternalCc;
				}
				else
					strMergedCc = strCC;

				if (!String.IsNullOrEmpty(strInternalBcc))
				{
					if (!String.IsNullOrEmpty(strBCC))
						strMergedBcc = strBCC + MinoZo.Properties.Resources.RecipientsSeparator + strInternalBcc;
					else
						strMergedBcc = strInternalBcc;
				}
				else
					strMergedBcc = strBCC;

			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Collects only the addresses that match a domain in internalList, with no RFC5321 check
		/// and no message box. It returns true when at least one recipient matched, with
		/// internalRecipsCount holding how many. An empty list returns false, "" and 0.
		/// </summary>
		private bool ExtractInternalRecipsString( Redemption.RDORecipients recips, string internalList, 
												out string strInternal, out int internalRecipsCount)
		{
			bool result = false;
			internalRecipsCount = 0;
			string[] splitArray = new string[]{};
			int splitArrayCnt = -1;

			if (!String.IsNullOrEmpty(internalList))
			{
				string[] domainSeparators = new string[] {","};
				splitArray = internalList.Split(domainSeparators, StringSplitOptions.RemoveEmptyEntries);
				splitArrayCnt = splitArray.Length;
			}

			strInternal = "";

			Redemption.RDORecipient objRecip = null;
			Redemption.RDOAddressEntry objEntry = null;

			try
			{
				string separator = MinoZo.Properties.Resources.RecipientsSeparator;

				if (recips != null && recips.Count > 0)
				{
					for (int i = 1; i <= recips.Count; i++)
					{
						string strAddress = "";
						objRecip = recips[i];
						if (objRecip != null)
						{
							try
							{
								if (!objRecip.Resolved)
								{
									objRecip.Resolve();
								}
							}
							catch (Exception ex)
							{
								Logger.LogException(ex, ex.Message);
							}

							int displayType = objRecip.DisplayType;

							if (displayType == (int)OlDisplayType.olDistList)
							{
								strAddress = RDOUtils.ProcessGALDL(objRecip);
							}
							else if (displayType == (int)OlDisplayType.olPrivateDistList)
							{
								strAddress = RDOUtils.ProcessPDL(objRecip);
							}
							else
							{
								strAddress = "";

								strAddress = Utilities.GetSMTPAddress(objRecip);

								if (String.IsNullOrEmpty(strAddress))
								{
									objEntry = objRecip.AddressEntry;

									if (objEntry != null && objEntry.Type.Equals(MinoZo.Properties.Resources.GoogleAppsEmailAddressType, StringComparison.CurrentCultureIgnoreCase))
									{
										strAddress = objEntry.Address;
									}
								}

								if (String.IsNullOrEmpty(strAddress))
								{
									strAddress = objRecip.Address;
								}
							}

							if (splitArrayCnt > -1)
							{
								foreach (string splitStr in splitArray)
								{
									string domain = splitStr.Trim();
									if (strAddress.ToLower().Contains(domain.ToLower()))
									{
										strInternal += separator + strAddress;
										result = true;
										// The break after a match keeps a recipient that matches
										// two domains from being counted twice. A distribution
										// list string counts as one.
										internalRecipsCount++;
										break;
									}
								}
							}
						}
					}
				}

				if (!String.IsNullOrEmpty(strInternal) && strInternal.StartsWith(separator))
				{
					strInternal = strInternal.Substring(separator.Length);
				}
			}
			catch (Exception ex)
			{
				// On an exception, strInternal, the count and the result keep whatever was built
				// before the failure.
				Logger.LogException(ex, ex.Message);
			}
			finally
			{
				objRecip = null;
				objEntry = null;
			}

			return result;
		}

		/// <summary>
		/// Checks the Outlook object-model recipients before a send. It returns false, with a
		/// warning, when there are none, or when ResolveAll fails; in that case only the first
		/// unresolved recipient is reported. An exception returns false with no message.
		/// </summary>
		private bool ValidateRecips(Microsoft.Office.Interop.Outlook.Recipients recipients)
		{
			Microsoft.Office.Interop.Outlook.Recipient recip = null;
			bool result = true;
			try
			{
				string strTitle = MinoZo.Properties.Resources.AppTitle;

                if (recipients.Count == 0) 
				{
					MessageBox.Show(_win, MinoZo.Properties.Resources.AtLeastOneInternetAddress, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					// Setting this flag makes RunSendRegisteredFromSend skip its generic
					// UnableToSend warning, since the user has already been warned here.
					_noCancelDialog = true;
					result = false;
				}
				else if (!recipients.ResolveAll()) 
				{
					string msg;

					for (int i = 1; i <= recipients.Count; i++)
					{
						recip = null;
						recip = recipients[i];

						if (recip != null)
						{
							if (recip.Resolved)
							{
								continue;
							}
							else
							{
								msg = string.Format(MinoZo.Properties.Resources.CouldNotResolveRecipient, recip.Address);
								MessageBox.Show(_win, msg, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
								result = false;
								break;
							}
						}
						else
						{
							// A null entry marks failure, but the loop keeps looking for an
							// unresolved recipient to report.
							result = false;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				result = false;
			}
			finally
			{
				recip = null;
			}
			return result;
		}

        /// <summary>
        /// The base class does nothing here; derived handlers override it.
        /// </summary>
        protected virtual void OnSendRegisteredClick()
        {

        }
        protected void _sendTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			try
			{
				// Stopping first keeps the timer from firing again while the send is still
				// running.
				_sendTimer.Stop();
				object[] args = { null };
				// SynchronizationContext.Send is synchronous, so the timer thread waits while
				// RunSendRegisteredFromSend runs on the context's thread. If SyncContext is null,
				// nothing is sent and nothing is logged.
				SendOrPostCallback callback = new SendOrPostCallback(RunSendRegisteredFromSend);

				if (callback != null)
				{
					SynchronizationContext syncContext = Connect.SyncContext;
					if (syncContext != null)
						syncContext.Send(callback, args);
				}
			}
			catch (Exception ex)
			{
                Logger.LogException(ex, ex.Message);
            }
		}
		private void RunSendRegisteredFromSend(Object State)
		{
			bool sent = false;
			try
			{
				Connect.Globals.DLLModeCallerName = "";
                // The send goes ahead only when MetaDataAssistantContinue returns true.
                // _sendButtonClicked is true only for the duration of DoSendRegistered.
                if (MetaDataAssistantContinue())
                {
                    _sendButtonClicked = true;
                    sent = DoSendRegistered();
				}
				_sendButtonClicked = false;

				if (sent)
				{
					try
					{
						// olDiscard closes the inspector without saving, after DoSendRegistered
						// reported success.
						_insp.Close(OlInspectorClose.olDiscard);
					}
					catch (Exception ex)
					{
						Logger.LogException(ex, ex.Message);
					}
                }
				else
				{
					// When the send did not go through but _sentUsingLargeMail is set, the
					// inspector is closed and the item is saved instead.
					if (_sentUsingLargeMail)
					{
						try
						{
							_insp.Close(OlInspectorClose.olSave);
						}
						catch (Exception ex)
						{
							Logger.LogException(ex, ex.Message);
						}
					}
					else
					{
						// The generic warning appears only for invalid recipients when no earlier
						// dialog, such as the one in ValidateRecips, has already told the user.
						if (!_noCancelDialog && _invalidRecips)
						{
							MessageBox.Show(_win, MinoZo.Properties.Resources.UnableToSend, MinoZo.Properties.Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}				
				}

			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}

			// This call is outside the try, so an exception from SendAll propagates through
			// SynchronizationContext.Send and is logged by the catch in _sendTimer_Elapsed.
			if (sent && _callSendAll)
				Utilities.SendAll();
		}
	}
}
