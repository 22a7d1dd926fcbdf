/*
 * Loads the stored Active Tracker, RDocs and language settings from MinoZoSettingsProvider into
 * the options form's controls, and writes the Active Tracker and RDocs choices back. Each Init
 * method reads one group of settings and sets checkboxes, radio buttons or combo items. The
 * matching Save method reverses that. The two sides share fixed encodings: combo item order equals
 * the stored number, and the three alert colours pack into one code. InitRDocsControls calls
 * InitDaysCombo itself, and most methods log exceptions through Logger instead of rethrowing them.
 */
namespace MinoZo
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using static MinoZo.Connect;

    internal partial class GlobalOptionsForm : Form
    {
        /// <summary>
        /// Fills _optionsPanels with 18 localized pane titles from the resources, in the fixed
        /// order shown. If any resource lookup throws, the exception is logged and _optionsPanels
        /// keeps whatever it held before.
        /// </summary>
        private void InitOptionsPanelPanes()
        {
            try
            {
                _optionsPanels = new[]
                {
                    Properties.Resources.TrackAndProve,
                    Properties.Resources.Encrypt,
                    Properties.Resources.RDocsAttachmentControl,
                    Properties.Resources.FileShare,
                    Properties.Resources.ESign,
                    Properties.Resources.SideNotePlusInk,
                    Properties.Resources.AIRecommendsTM,
                    Properties.Resources.LookalikeDomain,
                    Properties.Resources.ActiveTracker,
                    Properties.Resources.ReplyHijack,
                    Properties.Resources.AttachmentOptions,
                    Properties.Resources.RegisterReply,
                    Properties.Resources.ClientReferenceCode,
                    Properties.Resources.DigitalSeal,
                    Properties.Resources.SignaturePad,
                    Properties.Resources.Languages,
                    Properties.Resources.Advanced,
                    Properties.Resources.MinoZoAccount
                };
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
            }
        }

        /// <summary>
        /// Enables or disables the ten Active Tracker option controls to follow
        /// checkBoxEnableActiveTracker. Their checked states and selections are left alone, so the
        /// user's values survive while the controls are greyed out. The enable checkbox is read at
        /// call time, so it must already hold its value when this runs.
        /// </summary>
        private void InitActiveTrackerControls()
        {
            try
            {
                if (checkBoxEnableActiveTracker.Checked)
                {
                    checkBoxPreselectActiveTracker.Enabled = true;
                    checkBoxGreen.Enabled = true;
                    checkBoxYellow.Enabled = true;
                    checkBoxRed.Enabled = true;
                    checkBoxUseActivitiesFolder.Enabled = true;
                    checkBoxRiskLevelGreen.Enabled = true;
                    checkBoxRiskLevelYellow.Enabled = true;
                    checkBoxRiskLevelRed.Enabled = true;
                    comboBoxSecurityThrottle.Enabled = true;
                    comboBoxNotificationOption.Enabled = true;
                }
                else
                {
                    checkBoxPreselectActiveTracker.Enabled = false;
                    checkBoxGreen.Enabled = false;
                    checkBoxYellow.Enabled = false;
                    checkBoxRed.Enabled = false;
                    checkBoxUseActivitiesFolder.Enabled = false;
                    checkBoxRiskLevelGreen.Enabled = false;
                    checkBoxRiskLevelYellow.Enabled = false;
                    checkBoxRiskLevelRed.Enabled = false;
                    comboBoxSecurityThrottle.Enabled = false;
                    comboBoxNotificationOption.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
            }
        }

        /// <summary>
        /// The codes handled here are the same ones SaveActiveTrackerSettings builds. For example,
        /// a stored 4 comes back as green and yellow checked, and 3 as yellow and red.
        /// </summary>
        private void InitActiveTrackIncludeAlert()
        {
            try
            {
                // Codes 0-6 each stand for one mix of green, yellow and red, and -1 for none. Any
                // other stored value shows all three as checked.
                switch (MinoZoSettingsProvider.ActiveTrackingIncludeAlert)
                {
                    case -1:
                        checkBoxGreen.Checked = false;
                        checkBoxYellow.Checked = false;
                        checkBoxRed.Checked = false;
                        break;

                    case 0:
                        checkBoxGreen.Checked = true;
                        checkBoxYellow.Checked = false;
                        checkBoxRed.Checked = false;
                        break;

                    case 1:
                        checkBoxGreen.Checked = false;
                        checkBoxYellow.Checked = true;
                        checkBoxRed.Checked = false;
                        break;

                    case 2:
                        checkBoxGreen.Checked = false;
                        checkBoxYellow.Checked = false;
                        checkBoxRed.Checked = true;
                        break;

                    case 3:
                        checkBoxGreen.Checked = false;
                        checkBoxYellow.Checked = true;
                        checkBoxRed.Checked = true;
                        break;

                    case 4:
                        checkBoxGreen.Checked = true;
                        checkBoxYellow.Checked = true;
                        checkBoxRed.Checked = false;
                        break;

                    case 5:
                        checkBoxGreen.Checked = true;
                        checkBoxYellow.Checked = false;
                        checkBoxRed.Checked = true;
                        break;

                    case 6:
                        checkBoxGreen.Checked = true;
                        checkBoxYellow.Checked = true;
                        checkBoxRed.Checked = true;
                        break;

                    default:
                        checkBoxGreen.Checked = true;
                        checkBoxYellow.Checked = true;
                        checkBoxRed.Checked = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
            }
        }

        /// <summary>
        /// Fills the throttle and notification combos and selects the stored choice. Item position
        /// is the stored number: Low is 0, Medium 1, High 2, and DoNotSend through NotifyByUniqueIP
        /// are 0 to 3. SaveActiveTrackerSettings writes SelectedIndex straight back, so the order
        /// of the Add calls and the stored codes must change together.
        /// </summary>
        private void InitActiveTrackerComboControls()
        {
            try
            {
                comboBoxSecurityThrottle.BeginUpdate();
                comboBoxSecurityThrottle.Items.Clear();
                // Sorting would reorder the items alphabetically by their localized text, and the
                // index would no longer equal the stored code.
                comboBoxSecurityThrottle.Sorted = false;
                comboBoxSecurityThrottle.Items.Add(Properties.Resources.Low);
                comboBoxSecurityThrottle.Items.Add(Properties.Resources.Medium);
                comboBoxSecurityThrottle.Items.Add(Properties.Resources.High);
                switch (MinoZoSettingsProvider.ActiveTrackingSecurityThrottle)
                {
                    case 0:
                        // Setting Text to an item's exact string selects that item, which is what
                        // makes SelectedIndex match the stored value later.
                        comboBoxSecurityThrottle.Text = Properties.Resources.Low;
                        break;

                    case 1:
                        comboBoxSecurityThrottle.Text = Properties.Resources.Medium;
                        break;

                    case 2:
                        comboBoxSecurityThrottle.Text = Properties.Resources.High;
                        break;

                    // An out-of-range throttle value shows as Medium, so saving without touching
                    // the combo stores 1.
                    default:
                        comboBoxSecurityThrottle.Text = Properties.Resources.Medium;
                        break;
                }
                comboBoxSecurityThrottle.EndUpdate();

                comboBoxNotificationOption.BeginUpdate();
                comboBoxNotificationOption.Items.Clear();
                comboBoxNotificationOption.Sorted = false;
                comboBoxNotificationOption.Items.Add(Properties.Resources.DoNotSend);
                comboBoxNotificationOption.Items.Add(Properties.Resources.NotifyOnFirstActivity);
                comboBoxNotificationOption.Items.Add(Properties.Resources.NotifyOnEveryActivity);
                comboBoxNotificationOption.Items.Add(Properties.Resources.NotifyByUniqueIP);
                switch (MinoZoSettingsProvider.ActiveTrackingNotification)
                {
                    case 0:
                        comboBoxNotificationOption.Text = Properties.Resources.DoNotSend;
                        break;

                    case 1:
                        comboBoxNotificationOption.Text = Properties.Resources.NotifyOnFirstActivity;
                        break;

                    case 2:
                        comboBoxNotificationOption.Text = Properties.Resources.NotifyOnEveryActivity;
                        break;

                    case 3:
                        comboBoxNotificationOption.Text = Properties.Resources.NotifyByUniqueIP;
                        break;

                    // An unknown notification value shows the same choice as code 3, and saving
                    // without a change stores 3.
                    default:
                        comboBoxNotificationOption.Text = Properties.Resources.NotifyByUniqueIP;
                        break;
                }
                comboBoxNotificationOption.EndUpdate();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
            }
        }

        /// <summary>
        /// Shows the stored RDocs access mode, expiration mode and file-share default. Access code
        /// 1 selects track views, 2 track readers and 3 limit readers. Any other value, including
        /// 0, falls back to track views, just like 1.
        /// </summary>
        private void InitRDocsControls()
        {
            try
            {
                switch (MinoZoSettingsProvider.RDocsAccessControl)
                {
                    case 1:
                        radioButtonTrackViews.Checked = true;
                        break;

                    case 2:
                        radioButtonTrackReaders.Checked = true;
                        break;

                    case 3:
                        radioButtonLimitReaders.Checked = true;
                        break;

                    default:
                        radioButtonTrackViews.Checked = true;
                        break;
                }
                if (MinoZoSettingsProvider.RDocsExpirationByDays)
                {
                    radioButtonExpirationByDays.Checked = true;
                    // The day count only matters for expiration by days, so choosing expiration by
                    // date greys out the combo.
                    comboBoxDays.Enabled = true;
                }
                else
                {
                    radioButtonExpirationByDate.Checked = true;
                    comboBoxDays.Enabled = false;
                }
                // Runs after the enabled state is set, and rebuilds the day list and its selection
                // on every call.
                InitDaysCombo();
                if (MinoZoSettingsProvider.RDocsSendByFileShare)
                {
                    checkBoxSendRDocsByFileShareDefault.Checked = true;
                }
                else
                {
                    checkBoxSendRDocsByFileShareDefault.Checked = false;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
            }
        }

        /// <summary>
        /// Lists the day choices from Globals.ContentDaysExpirationList in list order, then shows
        /// the stored day count as the combo text.
        /// </summary>
        private void InitDaysCombo()
        {
            comboBoxDays.BeginUpdate();
            comboBoxDays.Items.Clear();
            comboBoxDays.Sorted = false;
            try
            {
                List<string> contentDaysExpirationList = Globals.ContentDaysExpirationList;
                foreach (string days in contentDaysExpirationList)
                {
                    comboBoxDays.Items.Add(days);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
            }
            // Sits outside the try, so the stored count is still shown and EndUpdate still runs if
            // reading the list threw.
            comboBoxDays.Text = MinoZoSettingsProvider.RDocsExpirationDays.ToString();
            comboBoxDays.EndUpdate();
        }

        /// <summary>
        /// Copies the Active Tracker controls back into the settings, including the packed colour
        /// code read by InitActiveTrackIncludeAlert.
        /// </summary>
        private void SaveActiveTrackerSettings()
        {
            try
            {
                MinoZoSettingsProvider.ActiveTrackingEnabled = checkBoxEnableActiveTracker.Checked;
                MinoZoSettingsProvider.ActiveTrackingPreselected = checkBoxPreselectActiveTracker.Checked;
                // SelectedIndex is -1 when nothing is chosen. In that case the stored value is
                // kept instead of being overwritten with -1.
                if (comboBoxSecurityThrottle.SelectedIndex >= 0)
                {
                    MinoZoSettingsProvider.ActiveTrackingSecurityThrottle = comboBoxSecurityThrottle.SelectedIndex;
                }
                if (comboBoxNotificationOption.SelectedIndex >= 0)
                {
                    MinoZoSettingsProvider.ActiveTrackingNotification = comboBoxNotificationOption.SelectedIndex;
                }
                // Yellow adds 1, red adds 2, and green adds 3 only when yellow or red is also set.
                // For example, green+red gives 2+3=5. No colour at all is stored as -1.
                int includeAlert = (checkBoxGreen.Checked || checkBoxYellow.Checked || checkBoxRed.Checked) ? 0 : -1;
                // Green is only added inside the yellow and red branches. A lone green checkbox
                // therefore leaves the code at 0, which InitActiveTrackIncludeAlert reads as green
                // only.
                if (checkBoxYellow.Checked)
                {
                    includeAlert++;
                    if (checkBoxGreen.Checked)
                    {
                        includeAlert += 3;
                    }
                    if (checkBoxRed.Checked)
                    {
                        includeAlert += 2;
                    }
                }
                else if (checkBoxRed.Checked)
                {
                    // This branch is reached only when yellow is unchecked, so red alone gives 2
                    // and red with green gives 5.
                    includeAlert += 2;
                    if (checkBoxGreen.Checked)
                    {
                        includeAlert += 3;
                    }
                    if (checkBoxYellow.Checked)
                    {
                        includeAlert++;
                    }
                }
                MinoZoSettingsProvider.ActiveTrackingIncludeAlert = includeAlert;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
            }
        }

        /// <summary>
        /// Writes the RDocs controls back. Only the day parsing is inside a try, so a failure while
        /// writing the other settings reaches the caller.
        /// </summary>
        private void SaveRDocsSettings()
        {
            if (checkBoxSendRDocsByFileShareDefault.Checked)
            {
                MinoZoSettingsProvider.RDocsSendByFileShare = true;
            }
            else
            {
                MinoZoSettingsProvider.RDocsSendByFileShare = false;
            }
            // Track readers is tested first. If no access radio button is checked at all, the
            // stored access code is left unchanged.
            if (radioButtonTrackReaders.Checked)
            {
                MinoZoSettingsProvider.RDocsAccessControl = 2;
            }
            else if (radioButtonTrackViews.Checked)
            {
                MinoZoSettingsProvider.RDocsAccessControl = 1;
            }
            else if (radioButtonLimitReaders.Checked)
            {
                MinoZoSettingsProvider.RDocsAccessControl = 3;
            }
            // The day count is written only in by-days mode. Choosing by date keeps whatever day
            // count was stored before.
            if (radioButtonExpirationByDays.Checked)
            {
                // The mode is saved before the day text is parsed. A parse failure therefore still
                // stores by-days mode, together with the previous day count.
                MinoZoSettingsProvider.RDocsExpirationByDays = true;
                try
                {
                    // Uses SelectedItem, not Text. Text that matches no list item leaves nothing
                    // selected, and the stored day count is not changed.
                    if (comboBoxDays.SelectedItem != null)
                    {
                        string daysText = comboBoxDays.SelectedItem.ToString();
                        // Convert.ToInt32 throws FormatException on non-numeric text and
                        // OverflowException on values outside the int range. Both are caught and
                        // logged below.
                        int iNumOfDays = Convert.ToInt32(daysText);
                        MinoZoSettingsProvider.RDocsExpirationDays = iNumOfDays;
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex, new object[] { ex.Message });
                }
            }
            else
            {
                MinoZoSettingsProvider.RDocsExpirationByDays = false;
            }
        }

        /// <summary>
        /// Fills the language combo with the display names of the installed languages and fills
        /// _languagesList, keyed by language code with the display name as value. English is added
        /// when it is missing, and the current language is shown.
        /// </summary>
        private void InitLanguagesCombo()
        {
            comboBoxLanguageSelection.BeginUpdate();
            comboBoxLanguageSelection.Items.Clear();
            // With sorting on, items appear alphabetically, so their positions do not follow
            // _languagesList order. Lookups between the two must go by display name.
            comboBoxLanguageSelection.Sorted = true;
            bool englishListed = false;
            try
            {
                List<string> installedLanguagesList = Utilities.GetInstalledLanguagesList();
                if ((installedLanguagesList != null) && (installedLanguagesList.Count > 0))
                {
                    _languagesList = Utilities.GetInstalledLanguagesNames(installedLanguagesList);
                    if ((_languagesList != null) && (_languagesList.Count > 0))
                    {
                        // This enabling is temporary: at the end, the enabled state is overwritten
                        // with MinoZoSettingsProvider.LanguageEnabled whatever the list held.
                        comboBoxLanguageSelection.Enabled = true;
                        foreach (KeyValuePair<string, string> pair in _languagesList)
                        {
                            comboBoxLanguageSelection.Items.Add(pair.Value);
                            // Keys are compared to EnglishCode ignoring case, so a key that
                            // differs from it only in case still counts as English.
                            if (pair.Key.Equals(Properties.Resources.EnglishCode, StringComparison.CurrentCultureIgnoreCase))
                            {
                                englishListed = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
            }
            // A separate try, so an exception while adding English is logged on its own and the
            // text, enabled state and EndUpdate below still run.
            try
            {
                // When the installed-language lookup found nothing or threw, this makes English
                // the only entry.
                if (!englishListed)
                {
                    comboBoxLanguageSelection.Items.Add(Properties.Resources.English);
                    _languagesList.Add(Properties.Resources.EnglishCode, Properties.Resources.English);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
            }
            comboBoxLanguageSelection.Text = Globals.GetCurrentLanguageDisplayName;
            comboBoxLanguageSelection.Enabled = MinoZoSettingsProvider.LanguageEnabled;
            comboBoxLanguageSelection.EndUpdate();
        }

        /// <summary>
        /// Asks the service for the user's language and shows it in labelSelectServiceLanguage.
        /// Returns false when the service reports an error or an exception is thrown, and true
        /// otherwise.
        /// </summary>
        private bool InitServiceLanguage()
        {
            bool success = true;
            string serviceLanguage = "";
            try
            {
                string errorString = "";
                serviceLanguage = Globals.LargeMailAPI.GetUserApplicationSettings(out errorString);
                // On a reported error, a non-empty language returned along with it is shown as-is,
                // without trimming or display-name lookup, and is not saved.
                if (!string.IsNullOrEmpty(errorString))
                {
                    success = false;
                    Logger.LogInfo(eLogLevel.Error, errorString, new object[0]);
                    if (string.IsNullOrEmpty(serviceLanguage))
                    {
                        serviceLanguage = Properties.Resources.English;
                    }
                }
                else if (string.IsNullOrEmpty(serviceLanguage))
                {
                    // An empty reply without an error shows English, but ServiceLanguage is not
                    // written in this case.
                    serviceLanguage = Properties.Resources.English;
                }
                else
                {
                    // The text is cut at the first "(" and then at the first "-". For example,
                    // "en-US" becomes "en", and "fr (CA)" becomes "fr " with the trailing space
                    // kept.
                    if (serviceLanguage.Contains("("))
                    {
                        int index = serviceLanguage.IndexOf("(");
                        serviceLanguage = serviceLanguage.Substring(0, index);
                    }
                    if (serviceLanguage.Contains("-"))
                    {
                        int index = serviceLanguage.IndexOf("-");
                        serviceLanguage = serviceLanguage.Substring(0, index);
                    }
                    // This is the only path that stores ServiceLanguage, and only after the
                    // trimming and display-name lookup.
                    serviceLanguage = Utilities.GetLanguageDisplayName(serviceLanguage);
                    MinoZoSettingsProvider.ServiceLanguage = serviceLanguage;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
                // On any exception the label still gets set below, using English, and the method
                // reports failure.
                serviceLanguage = Properties.Resources.English;
                success = false;
            }
            // Every path reaches this line, so the label always shows some language: the service
            // value, English, or the unprocessed value that came with an error.
            labelSelectServiceLanguage.Text = string.Format(Properties.Resources.ServiceLanguageLabel, serviceLanguage);
            return success;
        }

        /// <summary>
        /// Follows the standard form pattern: the designer components container is disposed only
        /// when disposing is true, and base.Dispose always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
