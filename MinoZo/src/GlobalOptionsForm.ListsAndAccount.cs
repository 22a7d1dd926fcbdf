/*
 * Event handlers for the global options form's data shield, recommendation, safe-sender,
 * domain-rule, encryption-password and large-mail account controls. Most handlers call
 * EnableApplyButton(true) and then set the Enabled and Checked state of dependent controls, often
 * reloading defaults from MinoZoSettingsProvider. The three rule lists (_safeSendersRules,
 * _sendByLanmeLioRules, _rightRecipientRules) are edited in memory: a handler changes the list,
 * sets its modified flag and calls the matching Init...Rules method to redraw it, and the saving
 * happens elsewhere. Some handlers act at once instead of waiting for Apply, such as deleting the
 * verified-recipients file, clearing and saving the large-mail password, or calling the
 * LargeMailAPI. Most bodies catch every exception and pass it to Logger.LogException, so a failure
 * does not leave the UI event.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Linq.Expressions;

using System.Collections.Generic;
using Newtonsoft.Json;
using System.ComponentModel;
using MinoZo.Properties;
using System.Linq;


namespace MinoZo
{
    internal partial class GlobalOptionsForm : Form
	{
		/// <summary>
		/// The interval returned by GetDataShieldRefreshInterval decides whether the
		/// verified-recipient buttons can be used. A value of 0 disables both View and Clear, and
		/// any other value, such as 5, enables both.
		/// </summary>
		private void ComboBoxDataShieldListRefresh_SelectedValueChanged(object sender, EventArgs e)
		{
			    try
			    {
				    EnableApplyButton(true);
				int refreshValue = GetDataShieldRefreshInterval();
				if (refreshValue == 0)
				{
					buttonViewVerifiedRecips.Enabled = false;
					buttonClearVerifiedRecips.Enabled = false;
				}
				else
				{
					buttonViewVerifiedRecips.Enabled = true;
					buttonClearVerifiedRecips.Enabled = true;
				}

			
			  
			}
			    catch (Exception ex)
			    {
				    Logger.LogException(ex, ex.Message);
			    }
		}

		/// <summary>
		/// Marks the form as changed and leaves the enabling or disabling of the data shield
		/// controls to DataShieldEnableDisable.
		/// </summary>
		private void checkBoxEnableDataShield_CheckedChanged(object sender, EventArgs e)
		{
			    EnableApplyButton(true);
				DataShieldEnableDisable();
			
		}

		/// <summary>
		/// Opens the verified-recipients editor as a modal dialog owned by this form; any exception
		/// from it is logged.
		/// </summary>
		private void buttonViewVerifiedRecips_Click(object sender, EventArgs e)
		{
			try
			{
				EditVerifiedRecipients frmEditVerifiedRecipients = new EditVerifiedRecipients();
				frmEditVerifiedRecipients.ShowDialog(this);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}
		/// <summary>
		/// Takes effect at once, not on Apply, and does not enable Apply. It deletes the file at
		/// the Utilities path only when the path is non-empty and the file exists, then empties the
		/// in-memory global list. If File.Delete throws, control jumps to the catch and the global
		/// list keeps its entries.
		/// </summary>
		private void buttonClearVerifiedRecips_Click(object sender, EventArgs e)
		{
			try
			{
				string path = Utilities.GetVerifiedRecipientsPath();

				if (!string.IsNullOrEmpty(path) && File.Exists(path))
				{
					File.Delete(path);
				}

				Connect.Globals.VerifiedRecipientsList.Clear();

			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		//// Recommends track
		private void recommendsTrackChanged(object sender, EventArgs e)
		{
			try
			{
			    EnableApplyButton(true);

				// The value and the changed flag are kept in fields, so the setting is saved only
				// on Apply; InitLanmeLioRecommends refreshes the dependent controls.
				_recommendsTrackEnabled = checkBoxEnableRecommendsTrack.Checked;
				_recommendsTrackChanged = true;

				InitLanmeLioRecommends();
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		//// Recommends encrypt
		private void recommendsEncryptChanged(object sender, EventArgs e)
		{
			try
			{
			    EnableApplyButton(true);

				// Follows the same field-and-flag pattern as the track handler, for the encrypt
				// recommendation.
				_recommendsEncryptEnabled = checkBoxEnableRecommendsEncrypt.Checked;
				_recommendsEncryptChanged = true;

				InitLanmeLioRecommends();
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		//// Recommends ESign
		private void recommendsESignChanged(object sender, EventArgs e)
		{
			try
			{
			    EnableApplyButton(true);

				// The same pattern for the e-sign recommendation, read from
				// checkBoxLanmeLioRecommendsESign.
				_recommendsESignEnabled = checkBoxLanmeLioRecommendsESign.Checked;
				_recommendsESignChanged = true;

				InitLanmeLioRecommends();
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		//// Recommends Send SideNote
		private void recommendsSideNoteChanged(object sender, EventArgs e)
		{
			try
			{
			    EnableApplyButton(true);

				// The same pattern for the SideNote recommendation, read from checkBoxSideNote.
				_recommendsSideNoteEnabled = checkBoxSideNote.Checked;
				_recommendsSideNoteChanged = true;

				InitLanmeLioRecommends();
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		//// Email Sign
		private void radioButtonEmailSign_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
			    EnableApplyButton(true);
				// Choosing email signing resets the sequential-sign box to the saved
				// SignSequential value, so an unsaved tick made before this event is replaced, and
				// makes the box editable.
				checkBoxSequentialSign.Checked = MinoZoSettingsProvider.SignSequential;
				checkBoxSequentialSign.Enabled = true;
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		/// <summary>
		/// Shares its body with comboBoxInkEnableSelectedValueChanged: both pass false to
		/// InkEnableDisable after marking the form changed.
		/// </summary>
		private void InkChanged(object sender, EventArgs e)
		{
			    EnableApplyButton(true);
				InkEnableDisable(false);
		}


		private void checkBoxStoreSideNote_CheckedChanged(object sender, EventArgs e)
		{
			    // Only marks the form as changed; the checkbox value is read when the settings are
			    // applied.
			    EnableApplyButton(true);
				
		}

		private void checkBoxSideNoteEnabled_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
			    EnableApplyButton(true);
				// Rebuilds the recommendation controls through InitLanmeLioRecommends, like the
				// four recommends...Changed handlers, but records no field or changed flag.
				InitLanmeLioRecommends();
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		private void checkBoxStandard_CheckedChanged(object sender, EventArgs e)
		{
			    EnableApplyButton(true);
				// The standard, tags and xpress checkboxes all route to SetESignOptions(false), so
				// the e-sign option layout is kept in that one method.
				SetESignOptions(false);
			
		}

		private void AdvancedInboxProcessingChanged(object sender, EventArgs e)
		{
			try
			{
			    EnableApplyButton(true);
				// Enabling and disabling of the advanced inbox controls is left to
				// SetInboxProcessingOptions.
				SetInboxProcessingOptions();
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		private void checkBoxTags_CheckedChanged(object sender, EventArgs e)
		{
			    EnableApplyButton(true);
				SetESignOptions(false);
			
		}

		private void checkBoxXpress_CheckedChanged(object sender, EventArgs e)
		{
				EnableApplyButton(true);
				SetESignOptions(false);
			
		}

		private void comboBoxInkEnableSelectedValueChanged(object sender, EventArgs e)
		{
			EnableApplyButton(true);
			InkEnableDisable(false);
		}

		private void checkBoxUseReceiptsFolder_CheckedChanged(object sender, EventArgs e)
		{
			EnableApplyButton(true);
		}

		/// <summary>
		/// In both branches the add and remove buttons start disabled. They are enabled again only
		/// by textBoxAddSafeSender_TextChanged (valid address typed) and
		/// listBoxSafeSenders_SelectedIndexChanged (an item selected).
		/// </summary>
		private void checkBoxPhishingAlerts_CheckedChanged(object sender, EventArgs e)
		{
			 EnableApplyButton(true);
			if (checkBoxPhishingAlerts.Checked)
			{
			    // Turning alerts on restores the saved ShowSafeSendersButton value rather than
			    // keeping the box's last state.
			    checkBoxShowSafeSenderButton.Checked = MinoZoSettingsProvider.ShowSafeSendersButton;
				checkBoxShowSafeSenderButton.Enabled = true;
				labelSafeSenders.Enabled = true;
				labelSafeSenderFileLocation.Enabled = true;
				                       
				buttonAddSafeSender.Enabled = false;
				buttonRemoveSafeSender.Enabled = false;

				textBoxSafeSenderFileLocation.Enabled = true;
				textBoxSafeSenderFileLocation.TabStop = true;
				// The browse button is usable only when the SafeSendersFileLocationEdit setting
				// allows the location to be changed.
				buttonBrowseSafeSenderFile.Enabled = MinoZoSettingsProvider.SafeSendersFileLocationEdit;

			}
			else
			{
				// Turning alerts off unchecks and disables everything in the group. TabStop is
				// cleared so the disabled location box is taken out of the tab order.
				checkBoxShowSafeSenderButton.Checked = false;
				checkBoxShowSafeSenderButton.Enabled = false;
				labelSafeSenders.Enabled = false;
				labelSafeSenderFileLocation.Enabled = false;
				                         
				buttonAddSafeSender.Enabled = false;
				buttonRemoveSafeSender.Enabled = false;

				textBoxSafeSenderFileLocation.Enabled = false;
				textBoxSafeSenderFileLocation.TabStop = false;
				buttonBrowseSafeSenderFile.Enabled = false;

			}
		}

		private void checkBoxClientCodeEnable_CheckedChanged(object sender, EventArgs e)
		{
			    EnableApplyButton(true);
				if (checkBoxClientCodeEnable.Checked)
				{
					// The subject-line option is further gated by the ReferenceCodeSubjectEnabled
					// setting, so enabling client codes can still leave it disabled.
					checkBoxClientCodeSubjectLine.Enabled = MinoZoSettingsProvider.ReferenceCodeSubjectEnabled;
					checkBoxClientCodeRequired.Enabled = true;
					groupBoxClientCodes.Enabled = true;
					groupBoxClientCodeFile.Enabled = true;
				}
				else
				{
					checkBoxClientCodeSubjectLine.Enabled = false;
					checkBoxClientCodeRequired.Enabled = false;
					groupBoxClientCodes.Enabled = false;
					groupBoxClientCodeFile.Enabled = false;
				}
			
		}

		private void buttonSynch_Click(object sender, EventArgs e)
		{
			try
			{
				// Runs the sent-items synchronisation right away through Utilities and does not
				// touch the Apply button.
				Utilities.SynchSentItemsEncryptedItems();
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		private void textBoxAddSafeSender_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Add is enabled only for non-empty text that passes Utilities.IsValidEmailFormat.
				// An exception from the check also leaves it disabled.
				if (!string.IsNullOrEmpty(textBoxAddSafeSender.Text))
				{
					if (Utilities.IsValidEmailFormat(textBoxAddSafeSender.Text))
					{
						buttonAddSafeSender.Enabled = true;
					}
					else
					{
						buttonAddSafeSender.Enabled = false;
					}
				}
				else
				{
					buttonAddSafeSender.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				buttonAddSafeSender.Enabled = false;
			}
		}

		private void listBoxSafeSenders_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
			    // Any change of selection marks the form as changed, even before anything is
			    // removed.
			    EnableApplyButton(true);
				if (listBoxSafeSenders.SelectedItems.Count > 0)
				{
					buttonRemoveSafeSender.Enabled = true;
				}
				else
				{
					buttonRemoveSafeSender.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		/// <summary>
		/// Each selected entry is lower-cased, and every rule whose Email equals it ignoring case
		/// is removed, so duplicates of one address all go. The inner loop runs from the end so
		/// that Remove does not shift the indices still to be visited. The list is redrawn only
		/// when at least one rule was removed.
		/// </summary>
		private void buttonRemoveSafeSender_Click(object sender, EventArgs e)
		{
			try
			{
			     EnableApplyButton(true);
				bool foundRule = false;
				string email = "";

				if (listBoxSafeSenders.SelectedItems.Count >= 0)
				{
					for (int i = 0; i < listBoxSafeSenders.SelectedItems.Count; i++)
					{
						email = listBoxSafeSenders.SelectedItems[i].ToString().ToLower();
						for (int j = _safeSendersRules.Count - 1; j >= 0; j--)
						{
							SafeSenderRule safeSenderRule = _safeSendersRules[j];
							if (safeSenderRule.Email.Equals(email, StringComparison.CurrentCultureIgnoreCase))
							{
								_safeSendersRules.Remove(safeSenderRule);
								foundRule = true;
								_safeSendersListModified = true;
							}
						}
					}

					if (foundRule)
					{
						InitSafeSendersRules();
					}
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		/// <summary>
		/// Apply is enabled before validation, so an invalid entry still marks the form as changed.
		/// The address is checked again here with IsValidEmailFormat. Invalid text shows a
		/// Hand-icon message, and an exception is only logged; in both cases nothing is added.
		/// </summary>
		private void buttonAddSafeSender_Click(object sender, EventArgs e)
		{
            EnableApplyButton(true);
			bool validInput = true;
			SafeSenderRule safeSenderRule = new SafeSenderRule();

			try
			{
				if (Utilities.IsValidEmailFormat(textBoxAddSafeSender.Text))
				{
					safeSenderRule.Email = textBoxAddSafeSender.Text;
				}
				else
				{
					validInput = false;
					MessageBox.Show(Resources.EnterValidEmailAddress, Resources.AddinName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			catch(Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				validInput = false;

			}

			if (validInput)
			{
				// The rule is appended without checking for an existing rule with the same
				// address. Clearing the text box afterwards fires TextChanged, which disables the
				// add button again.
				_safeSendersRules.Add(safeSenderRule);
				_safeSendersListModified = true;
				InitSafeSendersRules();
				textBoxAddSafeSender.Text = "";
			}
		}

		private void buttonBrowseSafeSenderFile_Click(object sender, EventArgs e)
		{
			try
			{	
	
				// The chosen folder is held in fields until Apply. When no location is set, the
				// dialog starts in the common application data folder under the LanmeLio resource
				// name. The dialog is not disposed when ShowDialog throws.
				_folderDialog = new FolderBrowserDialog();
                _folderDialog.Description = Resources.SelectSafeSendersFileLocation;
				_folderDialog.ShowNewFolderButton = true;
				DialogResult dlgResult;
				if (string.IsNullOrEmpty(MinoZoSettingsProvider.SafeSendersFileLocation))
				{
					string commonAppDataFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
					_folderDialog.SelectedPath = Path.Combine(commonAppDataFolderPath, Resources.LanmeLio);
				}
				else
				{
					_folderDialog.SelectedPath = MinoZoSettingsProvider.SafeSendersFileLocation;
				}

				dlgResult = _folderDialog.ShowDialog(this);

				if (dlgResult == DialogResult.OK)
				{
					// Only the fields are updated; the location in MinoZoSettingsProvider stays as
					// it is until the form's apply logic uses _safeSendersFileLocation.
					_safeSendersFileLocation = _folderDialog.SelectedPath;
					_safeSendersFileLocationChanged = true;
				}

				_folderDialog.Dispose();
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		private void listViewLanmeLioDomain_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			try
			{
				// Remove is enabled whenever at least one domain entry is selected, including when
				// several are.
				if (listViewLanmeLioDomain.SelectedItems.Count > 0)
				{
					buttonRemoveLanmeLioDomain.Enabled = true;
				}
				else
				{
					buttonRemoveLanmeLioDomain.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		private void textBoxAddLanmeLioDomain_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Any non-empty text enables Add; the domain format is checked only in
				// buttonAddLanmeLioDomain_Click.
				if (!string.IsNullOrEmpty(textBoxAddLanmeLioDomain.Text))
				{
						buttonAddLanmeLioDomain.Enabled = true;
				}
				else
				{
					buttonAddLanmeLioDomain.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				buttonAddLanmeLioDomain.Enabled = false;
			}
		}

		private void buttonRemoveLanmeLioDomain_Click(object sender, EventArgs e)
		{
			try
			{
				//// Look for rule to remove.
				bool validRule = true;
				string emailDomain = "";
				string email = "";

				if (listViewLanmeLioDomain.SelectedItems.Count >= 0)
				{
					for (int i = 0; i < listViewLanmeLioDomain.SelectedItems.Count; i++)
					{
						validRule = true;
						email = "";
						emailDomain = listViewLanmeLioDomain.SelectedItems[i].Text.ToLower();
						if (emailDomain.Contains("@"))
						{
							string[] splitText = emailDomain.Split('@');
							if (splitText[1].Contains("."))
							{
								email = splitText[0];
								emailDomain = splitText[1];
							}
							else
							{
								validRule = false;
							}

						}
						else if (!emailDomain.Contains("."))
						{
							validRule = false;
						}

						if (validRule)
						{
							validRule = false;
							for (int j = _sendByLanmeLioRules.Count - 1; j >= 0; j--)
							{
								SendByLanmeLioRule sendByLanmeLioRule = _sendByLanmeLioRules[j];
								if (sendByLanmeLioRule.Email.Equals(email, StringComparison.CurrentCultureIgnoreCase)
									&& sendByLanmeLioRule.Domain.Equals(emailDomain, StringComparison.CurrentCultureIgnoreCase))
								{
									_sendByLanmeLioRules.Remove(sendByLanmeLioRule);
									validRule = true;
									_mailRulesModified = true;
								}
							}
						}
					}

                }

                // _mailRulesModified is a form field, so once an earlier add or remove has set it,
                // this redraw and Apply also happen when this click removed nothing.
                if (_mailRulesModified)
                {
                    InitSendByLanmeLioRules();
                    EnableApplyButton(true);
                }

			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		/// <summary>
		/// The action is chosen by comparing the combo box text with resource strings. Text that
		/// matches none of the four leaves validInput false, and no rule is added and no message is
		/// shown.
		/// </summary>
		private void buttonAddLanmeLioDomain_Click(object sender, EventArgs e)
		{

			bool validInput = true;
			SendByLanmeLioRule sendByLanmeLioRule = new SendByLanmeLioRule();
			try
			{
				RuleAction actionValue = RuleAction.None;
				string actionColumnText = "";
				if (comboBoxRecommendsDomain.Text == Resources.TrackAndProve)
				{
					// Action holds the enum, and ActionString holds the shorter label shown in the
					// list's action column. Selecting TrackAndProve, for example, stores
					// RuleAction.Track with the Track label.
					actionValue = RuleAction.Track;
					actionColumnText = Resources.Track;
				}
				else if (comboBoxRecommendsDomain.Text == Resources.EncryptTransmission)
				{
					actionValue = RuleAction.EncryptTransmission;
					actionColumnText = Resources.EncryptTrans;
				}
				else if (comboBoxRecommendsDomain.Text == Resources.EncryptMessageLevel)
				{
					actionValue = RuleAction.EncryptMessage;
					actionColumnText = Resources.EncryptML;
				}
				else if (comboBoxRecommendsDomain.Text == Resources.ESign)
				{
					actionValue = RuleAction.ESign;
					actionColumnText = Resources.ESign;
				}
				else
				{
					validInput = false;
				}


				if (validInput)
				{
					sendByLanmeLioRule.Action = actionValue;
					sendByLanmeLioRule.ActionString = actionColumnText;


					if (textBoxAddLanmeLioDomain.Text.Contains("@"))
					{
						string[] splitText = textBoxAddLanmeLioDomain.Text.Split('@');
						if (splitText[1].Contains("."))
						{
							sendByLanmeLioRule.Email = splitText[0];
							sendByLanmeLioRule.Domain = splitText[1];
						}
						else
						{
							validInput = false;
							MessageBox.Show(Resources.MustEnterDomain, Resources.AddinName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}

					}
					else if (textBoxAddLanmeLioDomain.Text.Contains("."))
					{
						sendByLanmeLioRule.Domain = textBoxAddLanmeLioDomain.Text;
					}
					else
					{
						validInput = false;
						MessageBox.Show(Resources.MustEnterDomain, Resources.AddinName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				validInput = false;
			}

			if (validInput)
			{
				// The new rule is appended without a duplicate check, and Apply is enabled only
				// after a successful add.
				_sendByLanmeLioRules.Add(sendByLanmeLioRule);
				_mailRulesModified = true;
				InitSendByLanmeLioRules();
				textBoxAddLanmeLioDomain.Text = "";
			    EnableApplyButton(true);
			}
		}
        
		/// <summary>
		/// Uses the same parsing and match on email plus domain as the LanmeLio domain removal,
		/// applied to _rightRecipientRules and its own modified flag.
		/// </summary>
		private void buttonRemoveRRSafeSender_Click(object sender, EventArgs e)
		{
			try
			{

				bool validRule = true;
				string emailDomain = "";
				string email = "";

				if (listViewRRSafeSenders.SelectedItems.Count >= 0)
				{
					for (int i = 0; i < listViewRRSafeSenders.SelectedItems.Count; i++)
					{
						validRule = true;
						email = "";
						emailDomain = listViewRRSafeSenders.SelectedItems[i].Text.ToLower();
						if (emailDomain.Contains("@"))
						{
							string[] splitText = emailDomain.Split('@');
							if (splitText[1].Contains("."))
							{
								email = splitText[0];
								emailDomain = splitText[1];
							}
							else
							{
								validRule = false;
							}

						}
						else if (!emailDomain.Contains("."))
						{
							validRule = false;
						}

						if (validRule)
						{
							validRule = false;
							for (int j = _rightRecipientRules.Count - 1; j >= 0; j--)
							{
								RightRecipientRule rightRecipientRule = _rightRecipientRules[j];
								if (rightRecipientRule.Email.Equals(email, StringComparison.CurrentCultureIgnoreCase)
									&& rightRecipientRule.Domain.Equals(emailDomain, StringComparison.CurrentCultureIgnoreCase))
								{
									_rightRecipientRules.Remove(rightRecipientRule);
									validRule = true;
									_rightRecipientRulesModified = true;
								}
							}
						}
					}

				}

                if (_rightRecipientRulesModified)
                {
                    InitRightRecipientRules();
                    EnableApplyButton(true);
                }

			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		/// <summary>
		/// Parses the entry like the LanmeLio domain add, but a right-recipient rule carries no
		/// action. Only invalid domain text is reported to the user; an exception is only logged.
		/// </summary>
		private void buttonAddRRSafeSender_Click(object sender, EventArgs e)
		{
			bool validInput = true;
			RightRecipientRule rightRecipientRule = new RightRecipientRule();
			try
			{
				if (validInput)
				{
					if (textBoxRRSafeSender.Text.Contains("@"))
					{
						string[] splitText = textBoxRRSafeSender.Text.Split('@');
						if (splitText[1].Contains("."))
						{
							rightRecipientRule.Email = splitText[0];
							rightRecipientRule.Domain = splitText[1];
						}
						else
						{
							validInput = false;
							MessageBox.Show(Resources.MustEnterDomain, Resources.AddinName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}

					}
					else if (textBoxRRSafeSender.Text.Contains("."))
					{
						rightRecipientRule.Domain = textBoxRRSafeSender.Text;
					}
					else
					{
						validInput = false;
						MessageBox.Show(Resources.MustEnterDomain, Resources.AddinName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				validInput = false;
			}

			if (validInput)
			{
				_rightRecipientRules.Add(rightRecipientRule);
				_rightRecipientRulesModified = true;
				InitRightRecipientRules();
				textBoxRRSafeSender.Text = "";
				EnableApplyButton(true);
			}
		}

		private void textBoxRRSafeSender_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Any non-empty text enables Add; the format is checked only on click.
				if (!string.IsNullOrEmpty(textBoxRRSafeSender.Text))
				{
					buttonAddRRSafeSender.Enabled = true;
				}
				else
				{
					buttonAddRRSafeSender.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				buttonAddRRSafeSender.Enabled = false;
			}
		}

		private void listViewRRSafeSenders_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			try
			{
				// Remove is enabled whenever at least one entry is selected.
				if (listViewRRSafeSenders.SelectedItems.Count > 0)
				{
					buttonRemoveRRSafeSender.Enabled = true;
				}
				else
				{
					buttonRemoveRRSafeSender.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		private void buttonAdvancedClear_Click(object sender, EventArgs e)
		{
			try
			{
                EnableApplyButton(true);
				// Unchecks all five advanced send radio buttons and clears the five fields that
				// mirror them, so none of those modes stays selected.
				radioButtonAdvancedMarked.Checked = false;
				radioButtonAdvancedUnmarked.Checked = false;
				radioButtonAdvancedEncrypt.Checked = false;
                radioButtonAdvancedESign.Checked = false;
				radioButtonAdvancedActiveTrackerUnmarked.Checked = false;

				_advancedSendMarked = false;
				_advancedSendUnmarked = false;
				_advancedSendEncrypt = false;
                _advancedSendESign = false;
				_advancedSendUnmarkedActiveTracker = false;

				// With no advanced mode chosen, the send-registered button option is forced on and
				// locked.
				checkBoxDisplaySendRegisteredButton.Checked = true;
				checkBoxDisplaySendRegisteredButton.Enabled = false;

			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		private void linkLabelOTPLink_Click(object sender, EventArgs e)
		{
			try
			{
				// Opens the OTP messaging link from resources through Utilities.StartBrowser.
				string otpLink = Resources.OTPMessagingLink;
				Utilities.StartBrowser(otpLink);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		private void buttonLanmeLioEmailAddress_Click(object sender, EventArgs e)
		{
			try
			{
                EnableApplyButton(true);
				// The stored large-mail address is cleared on the settings provider right away,
				// not on Apply. The box then shows the default account address, and
				// SetLargeMailOptions(true) redraws the dependent controls.
				MinoZoSettingsProvider.LargeMailEmailAddress = "";
				textBoxLargeMailEmailAddress.Text = Connect.Globals.DefaultEmailAddress;
				SetLargeMailOptions(true);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		/// <summary>
		/// This body is the same as radioButtonAutomaticEncryption_CheckedChanged. CheckedChanged
		/// fires on both checking and unchecking, so switching between the two radios runs both
		/// handlers. The box shows the current global password, or the RandomPasswordEdit
		/// placeholder when that password is empty.
		/// </summary>
		private void radioButtonCustomEncryption_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
                EnableApplyButton(true);
				textBoxEncryptionCustomPassword.Enabled = true;
				if (!string.IsNullOrEmpty(Connect.Globals.Password))
				{
					textBoxEncryptionCustomPassword.Text = Connect.Globals.Password;
				}
				else
				{
					textBoxEncryptionCustomPassword.Text = Resources.RandomPasswordEdit;
				}
				// The auto-password checkbox is enabled and preset only from the
				// AutoPasswordEnabled and AutoPasswordDefault settings.
				checkBoxEmailCustomPassword.Enabled = MinoZoSettingsProvider.AutoPasswordEnabled;
				checkBoxEmailCustomPassword.Checked = MinoZoSettingsProvider.AutoPasswordDefault;
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		private void radioButtonAutomaticEncryption_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
                EnableApplyButton(true);
				textBoxEncryptionCustomPassword.Enabled = true;
				if (!string.IsNullOrEmpty(Connect.Globals.Password))
				{
					textBoxEncryptionCustomPassword.Text = Connect.Globals.Password;
				}
				else
				{
					textBoxEncryptionCustomPassword.Text = Resources.RandomPasswordEdit;
				}
				checkBoxEmailCustomPassword.Enabled = MinoZoSettingsProvider.AutoPasswordEnabled;
				checkBoxEmailCustomPassword.Checked = MinoZoSettingsProvider.AutoPasswordDefault;
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		private void textBoxEncryptionCustomPassword_Enter(object sender, EventArgs e)
		{
			try
			{
				// On focus the placeholder text is cleared, so the user types into an empty box. A
				// real password already in the box is kept.
				if (!string.IsNullOrEmpty(textBoxEncryptionCustomPassword.Text)
				&& textBoxEncryptionCustomPassword.Text.Equals(Resources.RandomPasswordEdit, StringComparison.CurrentCultureIgnoreCase))
				{
					textBoxEncryptionCustomPassword.Text = "";
				}
				// PasswordChar '\0' shows the text plainly, and '•' masks it;
				// _showEncryptionPassword selects between them.
				if (_showEncryptionPassword)
				{
					textBoxEncryptionCustomPassword.PasswordChar = '\0';
				}
				else
				{
					textBoxEncryptionCustomPassword.PasswordChar = '•';
				}

			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}

		}


		private void textBoxEncryptionCustomPassword_Leave(object sender, EventArgs e)
		{
			try
			{
				// An emptied box falls back to the placeholder, shown unmasked with the eye icon
				// reset, and the global password is cleared. Because the text is now the
				// placeholder, the else branch below then enables Apply.
				if (string.IsNullOrEmpty(textBoxEncryptionCustomPassword.Text))
				{
					textBoxEncryptionCustomPassword.PasswordChar = '\0';
					pictureBoxEncryptionEye.Image = Resources.password_eye_icon_8;
					textBoxEncryptionCustomPassword.Text = Resources.RandomPasswordEdit;
					Connect.Globals.Password = "";
				}
				if (!textBoxEncryptionCustomPassword.Text.Equals(Resources.RandomPasswordEdit, StringComparison.CurrentCultureIgnoreCase))
				{
					// A real password that fails Utilities.ValidateEncryptionPassword only shows
					// the minimum-size message. The text stays in the box and Apply is not enabled
					// by this handler.
					if (!Utilities.ValidateEncryptionPassword(textBoxEncryptionCustomPassword.Text))
					{
						MessageBox.Show(this, Resources.PasswordMinimumSize, Resources.AddinName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					else
					{
					    EnableApplyButton(true);
					}
				
				}
				else
				{
					textBoxEncryptionCustomPassword.PasswordChar = '\0';
					pictureBoxEncryptionEye.Image = Resources.password_eye_icon_8;
				    EnableApplyButton(true);
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		/// <summary>
		/// The account dialog gets the shared LargeMailAPI. On OK with an UpdateResponse, the
		/// display name is the first name plus the last name when there is one, so "Ann" and "Lee"
		/// give "Ann Lee", and "Ann" with an empty last name gives "Ann". The settings are then
		/// saved at once through SaveLargeMailSettings and MinoZoSettingsProvider.Save.
		/// </summary>
		private void buttonUpdateLanmeLioDisplayName_Click(object sender, EventArgs e)
		{
			DialogResult result = DialogResult.OK;
			try
			{
			    EnableApplyButton(true);
				EditLanmeLioSettings frmLanmeLioSettings = new EditLanmeLioSettings(Connect.Globals.LargeMailAPI);
				result = frmLanmeLioSettings.ShowDialog(this);
				if (result == DialogResult.OK && frmLanmeLioSettings.UpdateResponse != null)
				{
					string firstName = frmLanmeLioSettings.UpdateResponse.FirstName;
					string lastName = frmLanmeLioSettings.UpdateResponse.LastName;
					string displayName = firstName;
					if (!string.IsNullOrEmpty(lastName))
					{
						displayName += " " + lastName;
					}

					textBoxDisplayName.Text = displayName;

					SaveLargeMailSettings();
					MinoZoSettingsProvider.Save();
					frmLanmeLioSettings.Dispose();
					frmLanmeLioSettings = null;
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}

			// result starts as OK, so the large-mail controls are redrawn after OK, and also when
			// an exception is thrown before the dialog returns.
			if (result == DialogResult.OK)
			{
				SetLargeMailOptions(true);
			}
		}

		private void linkLabelResendActivationLink_Click(object sender, EventArgs e)
		{
			string errorText = "";
			bool success = true;
			MessageBoxIcon messageBoxIcon = MessageBoxIcon.Information;
			try
			{
				// The API reports success and fills errorText through its out parameter. A false
				// return without an exception shows that text with the Information icon.
				success = Connect.Globals.LargeMailAPI.ResendActivationLink(Connect.Globals.DefaultEmailAddress, out errorText);
			}
			catch(Exception ex)
			{
				// An exception is shown to the user with its message and the Error icon.
				success = false;
				Logger.LogException(ex, ex.Message);
				errorText = ex.Message;
				messageBoxIcon = MessageBoxIcon.Error;
			}

			if (!success)
			{
				MessageBox.Show(this, errorText, Resources.LanmeLio, MessageBoxButtons.OK, messageBoxIcon);
			}
			else
			{
				// After a successful resend, the registration wizard opens modally and is disposed
				// once it closes.
				Form frmRegistrationWizard = new FormRegistrationWizard2();
				frmRegistrationWizard.ShowDialog();
				frmRegistrationWizard.Dispose();
				frmRegistrationWizard = null;
			}
		}

		private void buttonLanmeLioUpdatePassword_Click(object sender, EventArgs e)
		{
		    string errorText = "";
            string emailAddress = "";
		    MessageBoxIcon messageBoxIcon = MessageBoxIcon.Information;

			try
			{
                // When no large-mail address has been saved, the default account address is used.
                // Otherwise the text box value is used, which may hold an edit that has not been
                // applied yet.
                if (string.IsNullOrEmpty(MinoZoSettingsProvider.LargeMailEmailAddress))
				{
					emailAddress = Connect.Globals.DefaultEmailAddress;
				}
				else
				{
					emailAddress = textBoxLargeMailEmailAddress.Text;
				}

				// An empty address skips the API call. errorText then stays empty and no message
				// appears.
				if (!string.IsNullOrEmpty(emailAddress))
				{
					bool success = Connect.Globals.LargeMailAPI.ForgotPassword(emailAddress, out errorText);
					if (success)
					{
						// On success, errorText is reused as the informational message. The stored
						// password is cleared and saved, the token is removed, and the form treats
						// the user as logged out.
						errorText = Resources.LookForChangePasswordLink;
				        MinoZoSettingsProvider.LargeMailPassword = "";
				        MinoZoSettingsProvider.Save();
				        textBoxLargeMailPassword.Text = "";
				        Utilities.ClearLargeMailAuthenticationToken();
				        _largeMailLoginSuccessful = false;
                        SetLargeMailOptions(true);
					}
					else
					{
						messageBoxIcon = MessageBoxIcon.Warning;
					}
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				errorText = ex.Message;
				messageBoxIcon = MessageBoxIcon.Error;
			}
			// A message is shown only when there is text. A failed call that returned empty error
			// text therefore shows nothing.
			if (!string.IsNullOrEmpty(errorText))
			{
				MessageBox.Show(this, errorText, Resources.LanmeLio, MessageBoxButtons.OK, messageBoxIcon);
			}
		}

		private void checkBoxUseContractsFolder_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
			    EnableApplyButton(true);
				// Checking the box writes UseContractsFolder to the settings provider at once;
				// unchecking does not change the stored value here.
				if (checkBoxUseContractsFolder.Checked)
				{
					MinoZoSettingsProvider.UseContractsFolder = true;
					Redemption.RDOFolder contractsFolder = Connect.Globals.ContractsFolder;
					contractsFolder = null;
				}
				
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}

		}

		private void buttonLogoutLargeMail_Click(object sender, EventArgs e)
		{
			try
			{

				// Logging out takes effect at once and does not enable Apply. The login button is
				// re-enabled only when Outlook is not offline, and the saved password and
				// authentication token are cleared before the options are redrawn.
				_largeMailLoginSuccessful = false;
				checkBoxLargeMailLoggedIn.Checked = false;
				if (!Utilities.IsOutlookOffline())
				{
					buttonLoginLargeMail.Enabled = true;
				}
				buttonLogoutLargeMail.Enabled = false;
				MinoZoSettingsProvider.LargeMailPassword = "";
				MinoZoSettingsProvider.Save();
				textBoxLargeMailPassword.Text = "";
				Utilities.ClearLargeMailAuthenticationToken();
			    SetLargeMailOptions(true);

			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		private void checkBoxEnableLargeMail_CheckedChanged(object sender, EventArgs e)
		{
		    EnableApplyButton(true);
			// Enabling large mail restores the auto-send size box from LargeMailAutosendDefault
			// and unchecks the e-sign-off and no-banners options. The preselect box keeps whatever
			// checked state it had.
			if (checkBoxEnableLargeMail.Checked)
			{
				checkBoxLargeMailPreselect.Enabled = true;
				checkBoxLargeMailSize.Enabled = true;
				checkBoxLargeMailSize.Checked = MinoZoSettingsProvider.LargeMailAutosendDefault;
				labelLargeMailSize.Enabled = true;
				textBoxLargeMailEmailAddress.Enabled = true;
				textBoxLargeMailPassword.Enabled = true;
				labelMB.Enabled = true;
				buttonLogoutLargeMail.Enabled = true;
				checkBoxEnableESignOff.Checked = false;
				checkBoxNoBanners.Checked = false;
			}
			else
			{
				// Disabling large mail unchecks the preselect and size options as well as
				// disabling the inputs, so enabling it again does not restore them.
				checkBoxLargeMailPreselect.Enabled = false;
				checkBoxLargeMailPreselect.Checked = false;
				checkBoxLargeMailSize.Enabled = false;
				checkBoxLargeMailSize.Checked = false;
				labelLargeMailSize.Enabled = false;
				labelMB.Enabled = false;
				textBoxLargeMailEmailAddress.Enabled = false;
				textBoxLargeMailPassword.Enabled = false;
				buttonLogoutLargeMail.Enabled = false;
			}
		}

	}
}
