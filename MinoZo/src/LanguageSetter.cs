/*
 * A modal dialog where the user picks the add-in's display language from a combo box and sees the
 * language the remote service reports for the account. The constructor builds the controls, sets
 * captions from resources and loads both languages before attaching the click handlers. OK stores
 * a changed app language, reloads the service language and saves the settings, while Cancel closes
 * without saving. _languagesList maps language keys to display names and is how the combo's
 * visible text is turned back into a key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MinoZo;
using MinoZo.Properties;
namespace MinoZo
{
    internal class LanguageSetter : System.Windows.Forms.Form
    {
        #region Private Fields
        /// <summary>
        /// Maps a language key, the form compared against LanguageString and EnglishCode, to the
        /// display name shown in the combo. InitLanguagesCombo fills it and SaveLanguages searches
        /// it by value. It stays null until InitLanguagesCombo either loads installed languages or
        /// adds the English fallback.
        /// </summary>
        private Dictionary<string, string> _languagesList;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelLanguageSelection;
        private System.Windows.Forms.Label labelServiceLanguage;
        private System.Windows.Forms.ComboBox comboBoxLanguageSelection;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.PictureBox pictureBoxMinoZoONELogo;
        private System.Windows.Forms.Label labelSelectServiceLanguage;
        private System.Windows.Forms.Label labelSelectAppLanguage;
        private System.Windows.Forms.Label labelChangeServiceLanguage;
        private System.Windows.Forms.Button buttonChangeServiceLanguage;
        #endregion Private Fields

        #region Internal Constructors

        internal LanguageSetter()
        {
            InitializeComponent();
            // Sets the 6 by 13 font unit that AutoScaleMode.Font scales the layout against.
            AutoScaleDimensions = new SizeF(6F, 13F);
            InitLabels();
            // Runs synchronously in the constructor and calls the service, so the dialog waits for
            // that call before it can be shown; exceptions there are caught and logged.
            InitSettings();
            InitEventHandlers();
        }

        #endregion Internal Constructors

        #region Private Methods

        private void InitLabels()
        {
            Text = MinoZo.Properties.Resources.LanmeLioOffice;
            pictureBoxMinoZoONELogo.Image = MinoZo.Properties.Resources.MinoZoOne_100x40;
            labelLanguageSelection.Text = MinoZo.Properties.Resources.MinoZoONEAppLanguage;
            labelSelectAppLanguage.Text = MinoZo.Properties.Resources.SelectDesiredAppLanguage;
            labelServiceLanguage.Text = MinoZo.Properties.Resources.MinoZoONEServiceLanguage;
            labelChangeServiceLanguage.Text = MinoZo.Properties.Resources.ChangeServiceLanguage;
            // The button takes the UserAccount caption because its handler calls
            // UserPortalAutoLogin with UserPortalLogins.Account.
            buttonChangeServiceLanguage.Text = MinoZo.Properties.Resources.UserAccount;
            buttonOK.Text = MinoZo.Properties.Resources.OK;
            buttonCancel.Text = MinoZo.Properties.Resources.Cancel;
        }

        private void InitSettings()
        {
            // Its final state is set from LanguageEnabled at the end of InitLanguagesCombo, which
            // overrides both this value and the enabling done while items are added.
            comboBoxLanguageSelection.Enabled = false; // will be reenabled
            InitLanguagesCombo();
            InitServiceLanguage();
        }

        private void InitEventHandlers()
        {
            buttonOK.Click += ButtonOK_Click;
            buttonCancel.Click += ButtonCancel_Click;
            pictureBoxMinoZoONELogo.Click += PictureBoxLogo_Click;
            buttonChangeServiceLanguage.Click += ButtonChangeServiceLanguage_Click;
        }

        /// <summary>
        /// A failed login is logged at Error level with the message the API returns, and exceptions
        /// are logged as well; in neither case does the user see an error.
        /// </summary>
        private void ButtonChangeServiceLanguage_Click(object sender, EventArgs e)
        {
            try
            {
                string errorMessage = "";
                var restApi = Connect.Globals.LargeMailAPI;
                bool succeeded = restApi.UserPortalAutoLogin(out errorMessage, UserPortalLogins.Account);
                if (!succeeded)
                {
                    Logger.LogInfo(MinoZo.eLogLevel.Error, errorMessage);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Any failure to start the browser is only logged.
        /// </summary>
        private void PictureBoxLogo_Click(object sender, EventArgs e)
        {
            try
            {
                Utilities.StartBrowser(MinoZo.Properties.Resources.MinoZoONELink);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// SaveLanguages runs before DialogResult is set, because assigning DialogResult closes a
        /// modally shown form.
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            SaveLanguages();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// No settings are written, so a language picked in the combo is discarded.
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Fetches the account's settings string, cuts it down to a base language code and shows
        /// its display name in labelSelectServiceLanguage. Example: "pt-BR(x)" is cut at '(' to
        /// "pt-BR", then at '-' to "pt". Only this success path stores the name in
        /// MinoZoSettingsProvider.ServiceLanguage. On the fallbacks the English resource is shown
        /// but never stored. The method returns false on a reported error or an exception, and
        /// neither caller reads the result.
        /// </summary>
        private bool InitServiceLanguage()
        {
            bool succeeded = true;
            string serviceLanguage = "";

            try
            {
                string errorString = "";
                serviceLanguage = Connect.Globals.LargeMailAPI.GetUserApplicationSettings(out errorString);
                // A non-empty error string counts as failure even when a language also came back;
                // that value is then shown as it is, without being trimmed or stored.
                if (!String.IsNullOrEmpty(errorString))
                {
                    succeeded = false;
                    Logger.LogInfo(eLogLevel.Error, errorString);
                    if (String.IsNullOrEmpty(serviceLanguage))
                        serviceLanguage = MinoZo.Properties.Resources.English;
                }
                else if (String.IsNullOrEmpty(serviceLanguage))
                {
                    serviceLanguage = MinoZo.Properties.Resources.English;
                }
                else
                {
                    if (serviceLanguage.Contains("("))
                    {
                        var indx = serviceLanguage.IndexOf("(");
                        serviceLanguage = serviceLanguage.Substring(0, indx);
                    }
                    if (serviceLanguage.Contains("-"))
                    {
                        var indx = serviceLanguage.IndexOf("-");
                        serviceLanguage = serviceLanguage.Substring(0, indx);
                    }
                    // The display name is what gets stored, not the code.
                    serviceLanguage = Utilities.GetLanguageDisplayName(serviceLanguage);
                    MinoZoSettingsProvider.ServiceLanguage = serviceLanguage;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                serviceLanguage = MinoZo.Properties.Resources.English;
                succeeded = false;
            }
            // The {0} in ServiceLanguageLabel receives the language name. This line runs on every
            // path, including after an exception.
            labelSelectServiceLanguage.Text = String.Format(MinoZo.Properties.Resources.ServiceLanguageLabel, serviceLanguage);

            return succeeded;
        }

        /// <summary>
        /// Maps the combo's text back to a key through _languagesList. If the key differs from
        /// LanguageString, it stores the key, reapplies the add-in language and rebuilds the rule
        /// and domain files; re-picking the current language skips all three. The service language
        /// is then reloaded and the settings are saved even when nothing changed.
        /// </summary>
        private void SaveLanguages()
        {
            string displayName = comboBoxLanguageSelection.Text;
            // get the name of the selcted language
            if (_languagesList.ContainsValue(displayName))
            {
                foreach (var item in _languagesList)
                {
                    if (item.Value.Equals(displayName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        // The comparison ignores case, so a key that differs from LanguageString
                        // only in letter case counts as unchanged.
                        if (!item.Key.Equals(MinoZoSettingsProvider.LanguageString, StringComparison.CurrentCultureIgnoreCase))
                        {
                            MinoZoSettingsProvider.LanguageString = item.Key;
                            Utilities.SetAddinLanguage();
                            Utilities.InitRuleAndDomainFiles(true);
                        }
                        // The first entry with a matching display name wins, and later entries are
                        // not examined.
                        break;
                    }
                }
            }
            // next the language of the service
            InitServiceLanguage();

            MinoZoSettingsProvider.Save();
        }

        /// <summary>
        /// Fills the combo from the installed languages, makes sure an English entry exists in both
        /// the combo and _languagesList, then selects the entry for the current LanguageString.
        /// Sorted orders the entries by display name, whatever the dictionary order is. BeginUpdate
        /// and EndUpdate hold back redrawing while the items change.
        /// </summary>
        private void InitLanguagesCombo()
        {
            bool languageFound = false;
            comboBoxLanguageSelection.BeginUpdate();
            comboBoxLanguageSelection.Items.Clear();
            comboBoxLanguageSelection.Sorted = true;
            try
            {
                var languageSetList = MinoZo.Utilities.GetInstalledLanguagesList();
                if (languageSetList != null && languageSetList.Count > 0)
                {
                    _languagesList = MinoZo.Utilities.GetInstalledLanguagesNames(languageSetList);
                    if (_languagesList != null && _languagesList.Count > 0)
                    {
                        comboBoxLanguageSelection.Enabled = true;
                        foreach (var item in _languagesList)
                        {
                            comboBoxLanguageSelection.Items.Add(item.Value);
                            // Records only whether English is among the keys; this flag decides
                            // whether the fallback below adds it.
                            if (item.Key.Equals(MinoZo.Properties.Resources.EnglishCode, StringComparison.CurrentCultureIgnoreCase))
                            {
                                languageFound = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            // Kept in a separate try so the English fallback still runs when loading the installed
            // languages failed. If that list was empty or unreadable, English becomes the only
            // entry.
            try
            {
                if (!languageFound)
                {
                    if (_languagesList == null)
                        _languagesList = new Dictionary<string, string>();
                    comboBoxLanguageSelection.Items.Add(MinoZo.Properties.Resources.English);
                    _languagesList.Add(MinoZo.Properties.Resources.EnglishCode, MinoZo.Properties.Resources.English);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            // A code of zero or below is treated as unset and replaced by the default before the
            // selection below.
            if (MinoZoSettingsProvider.LanguageCode <= 0)
            {
                MinoZoSettingsProvider.LanguageCode = Connect.Globals.GetDefaultLanguageCode;
            }
            // Because the combo uses DropDownList style, assigning Text selects the item whose
            // text matches this display name.
            comboBoxLanguageSelection.Text = Utilities.GetLanguageDisplayName(MinoZoSettingsProvider.LanguageString);
            comboBoxLanguageSelection.Enabled = MinoZoSettingsProvider.LanguageEnabled;
            comboBoxLanguageSelection.EndUpdate();
        }

        #endregion Private Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and applies their sizes and positions from the form's resources.
        /// The constructor's later steps then replace the visible texts. CancelButton makes Escape
        /// act as Cancel, and ControlBox false removes the title-bar close button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanguageSetter));
            this.labelLanguageSelection = new System.Windows.Forms.Label();
            this.labelServiceLanguage = new System.Windows.Forms.Label();
            this.comboBoxLanguageSelection = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.pictureBoxMinoZoONELogo = new System.Windows.Forms.PictureBox();
            this.labelSelectServiceLanguage = new System.Windows.Forms.Label();
            this.labelSelectAppLanguage = new System.Windows.Forms.Label();
            this.labelChangeServiceLanguage = new System.Windows.Forms.Label();
            this.buttonChangeServiceLanguage = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinoZoONELogo)).BeginInit();
            this.SuspendLayout();
            // 
            // labelLanguageSelection
            // 
            resources.ApplyResources(this.labelLanguageSelection, "labelLanguageSelection");
            this.labelLanguageSelection.Name = "labelLanguageSelection";
            // 
            // labelServiceLanguage
            // 
            resources.ApplyResources(this.labelServiceLanguage, "labelServiceLanguage");
            this.labelServiceLanguage.Name = "labelServiceLanguage";
            // 
            // comboBoxLanguageSelection
            // 
            this.comboBoxLanguageSelection.BackColor = System.Drawing.Color.White;
            this.comboBoxLanguageSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxLanguageSelection, "comboBoxLanguageSelection");
            this.comboBoxLanguageSelection.ForeColor = System.Drawing.Color.Black;
            this.comboBoxLanguageSelection.FormattingEnabled = true;
            this.comboBoxLanguageSelection.Name = "comboBoxLanguageSelection";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // pictureBoxMinoZoONELogo
            // 
            this.pictureBoxMinoZoONELogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxMinoZoONELogo.Image = global::MinoZo.Properties.Resources.MinoZoOne_100x40;
            resources.ApplyResources(this.pictureBoxMinoZoONELogo, "pictureBoxMinoZoONELogo");
            this.pictureBoxMinoZoONELogo.Name = "pictureBoxMinoZoONELogo";
            this.pictureBoxMinoZoONELogo.TabStop = false;
            // 
            // labelSelectServiceLanguage
            // 
            resources.ApplyResources(this.labelSelectServiceLanguage, "labelSelectServiceLanguage");
            this.labelSelectServiceLanguage.Name = "labelSelectServiceLanguage";
            // 
            // labelSelectAppLanguage
            // 
            resources.ApplyResources(this.labelSelectAppLanguage, "labelSelectAppLanguage");
            this.labelSelectAppLanguage.Name = "labelSelectAppLanguage";
            // 
            // labelChangeServiceLanguage
            // 
            resources.ApplyResources(this.labelChangeServiceLanguage, "labelChangeServiceLanguage");
            this.labelChangeServiceLanguage.Name = "labelChangeServiceLanguage";
            // 
            // buttonChangeServiceLanguage
            // 
            resources.ApplyResources(this.buttonChangeServiceLanguage, "buttonChangeServiceLanguage");
            this.buttonChangeServiceLanguage.Name = "buttonChangeServiceLanguage";
            this.buttonChangeServiceLanguage.UseVisualStyleBackColor = true;
            // 
            // LanguageSetter
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonCancel;
            this.ControlBox = false;
            this.Controls.Add(this.buttonChangeServiceLanguage);
            this.Controls.Add(this.labelChangeServiceLanguage);
            this.Controls.Add(this.labelSelectAppLanguage);
            this.Controls.Add(this.labelSelectServiceLanguage);
            this.Controls.Add(this.pictureBoxMinoZoONELogo);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelLanguageSelection);
            this.Controls.Add(this.labelServiceLanguage);
            this.Controls.Add(this.comboBoxLanguageSelection);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LanguageSetter";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinoZoONELogo)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
