/*
 * Shows verified recipient email addresses, each with a refresh date, and lets the user add,
 * remove and save them. The constructor builds the designer controls, sets localized texts, fills
 * the refresh-interval combo box and the list from Connect.Globals.VerifiedRecipientsList, and
 * only then wires the event handlers. Add turns the combo choice into a future date and appends a
 * row. Remove deletes the selected rows. OK rebuilds a list from the rows, writes it with
 * Utilities.WriteVerifiedRecipients, and replaces the global list only when that write succeeds.
 * Result mirrors the DialogResult each handler sets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MinoZo
{
    internal partial class EditVerifiedRecipients : Form
    {
        /// <summary>
        /// Starts as OK, so Result reports OK unless a handler has set Cancel.
        /// </summary>
        private DialogResult _result = DialogResult.OK;

        internal DialogResult Result
        {
            get { return _result; }
        }

        internal EditVerifiedRecipients()
        {
            InitializeComponent();
            AutoScaleDimensions = new SizeF(6F, 13F);

            // Labels and contents are filled before handlers are attached, so populating the
            // controls runs no handler code.
            InitLabels();
            InitSetings();
            InitEventHandlers();
        }

        private void InitLabels()
        {
            Text = Properties.Resources.EditVerifiedRecipients;
            labelEditVerifiedRecipients.Text = Properties.Resources.EditVerifiedRecipients;
            labelAdd.Text = Properties.Resources.AddRecipient;
            labelDays.Text = Properties.Resources.Days;
            labelRecipientRefresh.Text = Properties.Resources.RecipientRefresh;
            buttonAdd.Text = Properties.Resources.Add;
            buttonRemove.Text = Properties.Resources.Remove;
            buttonOK.Text = Properties.Resources.OK;
            buttonCancel.Text = Properties.Resources.Cancel;
        }

        private void InitSetings()
        {
            try
            {
                // combo box
                comboBoxRefreshInterval.BeginUpdate();
                comboBoxRefreshInterval.Sorted = false;
                // Discards the six resource items loaded by InitializeComponent and replaces them
                // with the Properties.Resources strings below.
                comboBoxRefreshInterval.Items.Clear();

                comboBoxRefreshInterval.Items.Add(Properties.Resources.Continuous);
                comboBoxRefreshInterval.Items.Add(Properties.Resources.Thirty);
                comboBoxRefreshInterval.Items.Add(Properties.Resources.Sixty);
                comboBoxRefreshInterval.Items.Add(Properties.Resources.Ninety);
                comboBoxRefreshInterval.Items.Add(Properties.Resources.OneEighty);
                comboBoxRefreshInterval.Items.Add(Properties.Resources.ThreeSixtyFive);

                // A stored value of 0 means Continuous. Any other value is shown as its number
                // text, for example 30 becomes "30", which ButtonAdd_Click later reads back with
                // Convert.ToInt32.
                if (MinoZoSettingsProvider.RecipientListRefresh != 0)
                {
                    comboBoxRefreshInterval.Text = MinoZoSettingsProvider.RecipientListRefresh.ToString();
                }
                else
                {
                    comboBoxRefreshInterval.Text = Properties.Resources.Continuous;
                }
                comboBoxRefreshInterval.EndUpdate();

                //List View
                List<VerifiedRecipient> list = Connect.Globals.VerifiedRecipientsList;
                listViewRecipientsList.BeginUpdate();
                listViewRecipientsList.Items.Clear();
                listViewRecipientsList.Sorting = SortOrder.None;

                ColumnHeader recipientColumn = new ColumnHeader();
                ColumnHeader refreshColumn = new ColumnHeader();

                recipientColumn.Text = Properties.Resources.RecipientCapitalized;
                recipientColumn.TextAlign = HorizontalAlignment.Center;
                recipientColumn.Width = 200;

                refreshColumn.Text = Properties.Resources.RefreshCapitalized;
                refreshColumn.TextAlign = HorizontalAlignment.Center;
                refreshColumn.Width = 80;

                // ListView stuff
                listViewRecipientsList.Columns.Clear();
                // The columns were cleared first, so these two replace the designer's Recipient
                // and RefreshTime headers instead of being added after them.
                listViewRecipientsList.Columns.Add(recipientColumn);
                listViewRecipientsList.Columns.Add(refreshColumn);

                // columns to bold
                listViewRecipientsList.Columns[0].ListView.Font = new Font(listViewRecipientsList.Columns[0].ListView.Font, FontStyle.Bold);
                // Columns[0].ListView and Columns[1].ListView are the same control, so both lines
                // make the whole list's font bold. Each row then sets its own regular font when it
                // is added.
                listViewRecipientsList.Columns[1].ListView.Font = new Font(listViewRecipientsList.Columns[1].ListView.Font, FontStyle.Bold);

                //remove button
                // check for null list
                if (list == null || list.Count == 0)
                {
                    // create new list here
                    if (list == null)
                    {
                        list = new List<VerifiedRecipient>();
                    }
                    // With no recipients, the list and Remove are disabled. ButtonAdd_Click
                    // enables both again once a valid address is added.
                    listViewRecipientsList.Enabled = false;
                    buttonRemove.Enabled = false;
                }
                else
                {
                    foreach (VerifiedRecipient v in list)
                    {
                        // The date is shown in the current culture's short format. ButtonOK_Click
                        // parses this same text back with DateTime.TryParse.
                        string date = v.Date.ToShortDateString();
                        ListViewItem row = new ListViewItem(new string[] { v.Email, date });
                        row.Font = new Font(listViewRecipientsList.Font, FontStyle.Regular);
                        listViewRecipientsList.Items.Add(row);
                    }
                }
                listViewRecipientsList.EndUpdate();
            }
            catch (Exception e)
            {
                // A failure is only logged, and the dialog still opens with whatever was filled in
                // before the exception.
                Logger.LogException(e, e.Message);
            }
        }

        private void InitEventHandlers()
        {
            buttonCancel.Click += ButtonCancel_Click;
            buttonOK.Click += ButtonOK_Click;
            buttonAdd.Click += ButtonAdd_Click;
            buttonRemove.Click += ButtonRemove_Click;
            listViewRecipientsList.ItemSelectionChanged += ListViewRecipientsList_ItemSelectionChanged;
        }

        private void ListViewRecipientsList_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Remove is enabled only while at least one row is selected.
            if (listViewRecipientsList.SelectedItems.Count > 0)
            {
                buttonRemove.Enabled = true;
            }
            else
            {
                buttonRemove.Enabled = false;
            }
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // create a temp variable to store new list
                List<VerifiedRecipient> newList = new List<VerifiedRecipient>();
                // Each row becomes a VerifiedRecipient. A row whose date text does not parse is
                // dropped from the saved list. InitRecipient receives the date text, not
                // parsedDate.
                foreach (ListViewItem item in listViewRecipientsList.Items)
                {
                    VerifiedRecipient v = new VerifiedRecipient();
                    string email = item.SubItems[0].Text;
                    DateTime parsedDate;

                    bool success = DateTime.TryParse(item.SubItems[1].Text, out parsedDate);
                    if (success)
                    {
                        // create VerifiedRecipient
                        v.InitRecipient(email, item.SubItems[1].Text);
                        // add VerifiedRecipient to list
                        newList.Add(v);
                    }
                }
                //write settings
                bool saved = Utilities.WriteVerifiedRecipients(newList);

                // When the write fails, the global list keeps its old contents, but the result is
                // still OK.
                if (saved)
                {
                    Connect.Globals.VerifiedRecipientsList = newList;
                }
                _result = DialogResult.OK;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Any exception while building or saving ends the dialog as Cancel.
                Logger.LogException(ex, ex.Message);
                _result = DialogResult.Cancel;
                DialogResult = DialogResult.Cancel;
            }
            // close window
            Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // close the window
            _result = DialogResult.Cancel;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // get refresh time from combo box
                string refreshText = comboBoxRefreshInterval.Text;
                // Starts from the saved setting. Continuous maps to 0, any other text is parsed as
                // an integer, and a parse failure falls back to the saved setting.
                int refresh = MinoZoSettingsProvider.RecipientListRefresh;

                // convert combobox to integer
                try
                {
                    if (refreshText.Equals(Properties.Resources.Continuous, StringComparison.CurrentCultureIgnoreCase))
                    {
                        refresh = 0;
                    }
                    else
                    {
                        refresh = System.Convert.ToInt32(refreshText);
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                    // use default
                    refresh = MinoZoSettingsProvider.RecipientListRefresh;
                }

                DateTime myNewDate;
                DateTime myNow = DateTime.Now;
                // The current time is converted to UTC before the days are added. For example,
                // choosing 30 gives the UTC date 30 days ahead, and Continuous gives today's UTC
                // date.
                myNow = myNow.ToUniversalTime();
                myNewDate = myNow.AddDays(refresh);
                string date = myNewDate.ToShortDateString();

                string email = textBoxAddEmail.Text;
                // valid email
                if (Utilities.IsValidEmailFormat(email))
                {
                    // New rows are not checked against existing ones, so the same address can
                    // appear more than once.
                    ListViewItem row = new ListViewItem(new string[] { email, date });
                    listViewRecipientsList.Items.Add(row);
                    textBoxAddEmail.Text = "";
                    buttonRemove.Enabled = true;
                    listViewRecipientsList.Enabled = true;
                }
                else
                {
                    // An invalid address leaves the text box unchanged so the user can correct it.
                    MessageBox.Show(this, Properties.Resources.EnterValidEmailAddress, Properties.Resources.LanmeLio, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                // Setting DialogResult on a modally shown form closes it, so an error while adding
                // ends the dialog as cancelled.
                _result = DialogResult.Cancel;
                DialogResult = DialogResult.Cancel;
            }
        }

        private void ButtonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // The loop walks backwards so that removing a row does not shift the indexes of
                // rows still to be checked. For example, with rows 0 to 3 and rows 1 and 2
                // selected, row 2 is removed first and row 1 keeps its index.
                for (int i = listViewRecipientsList.Items.Count - 1; i >= 0; i--)
                {
                    if (listViewRecipientsList.Items[i].Selected)
                    {
                        listViewRecipientsList.Items[i].Remove();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }
    }
}
