/*
 * Lets a grid cell edit a time with an up/down picker. The cell exchanges its value with the
 * picker as six-digit hhmmss text. The grid hosts the control through IDataGridViewEditingControl,
 * setting its grid and row index. The grid reads the edited value from
 * EditingControlFormattedValue, and each change of Value marks the current cell dirty through
 * OnValueChanged.
 */
using System;
using System.Windows.Forms;

namespace Bralarex.UserControls.Cs
{
    /// <summary>
    /// Editing control of DataGridBralarexTimeCell: a time picker (HH:mm:ss, up/down) whose
    /// formatted value is the hhmmss text the cell stores.
    /// </summary>
    public class CalendarEditingTimeControl : DateTimePicker, IDataGridViewEditingControl
    {
        private DataGridView dataGridView;
        /// <summary>
        /// Set on every value change; the grid reads it and resets it through
        /// EditingControlValueChanged.
        /// </summary>
        private bool valueChanged = false;
        private int rowIndex;

        public CalendarEditingTimeControl()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = "HH:mm:ss";
            ShowUpDown = true;
        }

        public object EditingControlFormattedValue
        {
            // Drops the date part; for example, 14:05:09 gives "140509".
            get { return Value.ToString("HHmmss"); }
            set
            {
                // A null, non-string or empty value leaves the picker as it was. Otherwise the
                // time is placed on today's date.
                string s = value as string;
                if (s != null && s.Length > 0)
                {
                    DalvoNor.DataItaliana d = new DalvoNor.DataItaliana();
                    DateTime oggi = DateTime.Now;
                    Value = new DateTime(oggi.Year, oggi.Month, oggi.Day, Convert.ToInt32(d.mostraOraItaliano(s)), Convert.ToInt32(d.mostraMinutiItaliano(s)), Convert.ToInt32(d.mostraSecondiItaliano(s)));
                }
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        /// <summary>
        /// Only the font and the drop-down calendar colours follow the cell style.
        /// </summary>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            CalendarForeColor = dataGridViewCellStyle.ForeColor;
            CalendarMonthBackground = dataGridViewCellStyle.BackColor;
        }

        public int EditingControlRowIndex
        {
            get { return rowIndex; }
            set { rowIndex = value; }
        }

        /// <summary>
        /// The picker keeps the keys it moves and changes the time with.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            switch (key & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.PageDown:
                case Keys.PageUp:
                    return true;
                default:
                    // Any other key goes to the picker unless the grid asks for it.
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        public bool RepositionEditingControlOnValueChange
        {
            // The picker keeps its size when the value changes, so the grid never moves it.
            get { return false; }
        }

        public DataGridView EditingControlDataGridView
        {
            get { return dataGridView; }
            set { dataGridView = value; }
        }

        public bool EditingControlValueChanged
        {
            get { return valueChanged; }
            set { valueChanged = value; }
        }

        public Cursor EditingPanelCursor
        {
            get { return base.Cursor; }
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            // Tells the grid the cell has changed, so the new time is committed.
            valueChanged = true;
            // Null until the grid attaches the control, so changes made before then only set the
            // flag.
            if (dataGridView != null)
                dataGridView.NotifyCurrentCellDirty(true);
            base.OnValueChanged(eventargs);
        }
    }
}
