using System;
using System.Drawing;
using System.Windows.Forms;

namespace MinoZo
{
    /// <summary>
    /// Asks how long an RDocs document stays available: a number of days, or until a date.
    /// OK returns the choice through ExpirationByDays and ExpirationDays (days from today).
    /// </summary>
    internal class RDocsContentProtection : Form
    {
        private RadioButton radioButtonByDays;
        private RadioButton radioButtonByDate;
        private NumericUpDown numericUpDownDays;
        private DateTimePicker dateTimePickerDate;
        private Button buttonOK;
        private Button buttonCancel;
        private int _expirationDays;
        private bool _expirationByDays;

        internal RDocsContentProtection(bool expirationByDays, int expirationDays)
        {
            _expirationByDays = expirationByDays;
            // NumericUpDown has a minimum of 1 and the date picker's earliest date is tomorrow, so
            // a value of 0 or less is raised to 1. Setting either control below its limit would
            // throw.
            _expirationDays = Math.Max(1, expirationDays);
            // The controls exist only after this call, so every line that sets them has to follow
            // it.
            InitializeComponent();
            radioButtonByDays.Checked = expirationByDays;
            radioButtonByDate.Checked = !expirationByDays;
            // Values above the control's maximum of 3650 are kept in the field but capped for
            // display. Setting Value above Maximum would throw.
            numericUpDownDays.Value = Math.Min(numericUpDownDays.Maximum, _expirationDays);
            // Shows the same span as a date; today plus 7 days gives the date one week ahead.
            dateTimePickerDate.Value = DateTime.Today.AddDays(_expirationDays);
            SetControlState();
        }

        internal bool ExpirationByDays
        {
            get { return _expirationByDays; }
        }

        internal int ExpirationDays
        {
            get { return _expirationDays; }
        }

        private void InitializeComponent()
        {
            radioButtonByDays = new RadioButton { Text = Properties.Resources.ExpirationByDays, Location = new Point(12, 12), AutoSize = true };
            numericUpDownDays = new NumericUpDown { Minimum = 1, Maximum = 3650, Location = new Point(200, 10), Width = 80 };
            radioButtonByDate = new RadioButton { Text = Properties.Resources.ExpirationByDate, Location = new Point(12, 44), AutoSize = true };
            dateTimePickerDate = new DateTimePicker { Format = DateTimePickerFormat.Short, MinDate = DateTime.Today.AddDays(1), Location = new Point(200, 42), Width = 120 };
            buttonOK = new Button { Text = Properties.Resources.OK, Location = new Point(164, 84), DialogResult = DialogResult.OK };
            buttonCancel = new Button { Text = Properties.Resources.Cancel, Location = new Point(245, 84), DialogResult = DialogResult.Cancel };
            radioButtonByDays.CheckedChanged += (s, e) => SetControlState();
            buttonOK.Click += ButtonOK_Click;
            Controls.AddRange(new Control[] { radioButtonByDays, numericUpDownDays, radioButtonByDate, dateTimePickerDate, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            Text = Properties.Resources.SetExpiration;
            ClientSize = new Size(334, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        private void SetControlState()
        {
            numericUpDownDays.Enabled = radioButtonByDays.Checked;
            dateTimePickerDate.Enabled = !radioButtonByDays.Checked;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                _expirationByDays = radioButtonByDays.Checked;
                if (_expirationByDays)
                {
                    _expirationDays = (int)numericUpDownDays.Value;
                }
                else
                {
                    // Whole days from today to the picked date; a date five days ahead gives 5.
                    // The picker's earliest date keeps this at 1 or more.
                    _expirationDays = (int)(dateTimePickerDate.Value.Date - DateTime.Today).TotalDays;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }
    }
}
