/*
 * Lets a DataGridView host a DateTimePicker as its cell editor. The grid fills in the grid and row
 * properties and moves the value as text through EditingControlFormattedValue. The valueChanged
 * flag and the dirty notice in OnValueChanged are how the grid learns that an edit happened.
 */
using System;
using System.Windows.Forms;

namespace InventoryManagement.Helper
{
    /// <summary>
    /// The date and time picker that edits a DataGridViewDateTimePickerCell; it tells the grid
    /// when the user changes the value, so the value lands in the cell.
    /// </summary>
    public class DataGridViewDateTimePickerEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        private bool valueChanged;

        public DataGridView EditingControlDataGridView { get; set; }

        public object EditingControlFormattedValue
        {
            // Always formats with CustomFormat, whatever the picker's Format setting is.
            get { return Value.ToString(CustomFormat); }
            set
            {
                // A value that is not a string, or text that does not parse as a date, is ignored,
                // and the picker keeps its current value.
                if (value is string text && DateTime.TryParse(text, out DateTime parsed))
                {
                    Value = parsed;
                }
            }
        }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlValueChanged
        {
            get { return valueChanged; }
            set { valueChanged = value; }
        }

        public Cursor EditingPanelCursor
        {
            get { return base.Cursor; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
        }

        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // Arrow, Home, End and page keys always stay with the picker so the user can move
            // within the date. Any other key goes to the picker only when the grid does not want
            // it.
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
                    return !dataGridViewWantsInputKey;
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            // The flag is set before notifying so that the grid sees the edit when it asks. With
            // no grid attached, only the flag is set.
            valueChanged = true;
            EditingControlDataGridView?.NotifyCurrentCellDirty(true);
            base.OnValueChanged(eventargs);
        }
    }
}
