/*
 * Grid cell that stores DateTime values and shows them with a 12-hour date-and-time format. It is
 * edited through a date-time picker editing control, and new rows default to the current moment.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace InventoryManagement.Helper
{
    public class DataGridViewDateTimePickerCell: DataGridViewTextBoxCell
    {
        public DataGridViewDateTimePickerCell()
            : base()
        {
            // The same pattern is set on the editing control below, so displayed and edited text
            // match.
            this.Style.Format = "MM/dd/yyyy hh:mm:ss tt";
        }

        public override void InitializeEditingControl(int rowIndex, object
        initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue,
            dataGridViewCellStyle);
            // Mono's DataGridViewTextBoxCell puts a text box in as the editing control; the picker
            // that EditType names is put back in its place.
            if (!(DataGridView.EditingControl is DataGridViewDateTimePickerEditingControl))
            {
                typeof(DataGridView).GetProperty("EditingControlInternal", BindingFlags.Instance | BindingFlags.NonPublic)
                    .SetValue(DataGridView, Activator.CreateInstance(EditType));
            }
            DataGridViewDateTimePickerEditingControl ctl =
            DataGridView.EditingControl as DataGridViewDateTimePickerEditingControl;
            // An empty cell, such as a new row or a database null, opens the picker at the current
            // time instead of failing the DateTime conversion.
            if (this.Value == null || this.Value == DBNull.Value)
            {
                ctl.Value = DateTime.Now;
            }
            else
            {
                ctl.Value = Convert.ToDateTime(this.Value);
            }

            ctl.Format = DateTimePickerFormat.Custom;
            ctl.CustomFormat = "MM/dd/yyyy hh:mm:ss tt";
            // Spin buttons replace the drop-down calendar, so the time parts can be stepped as
            // well as the date.
            ctl.ShowUpDown = true;
        }
        public override Type EditType
        {
            get
            {
                return typeof(DataGridViewDateTimePickerEditingControl);
            }
        }

        public override Type ValueType
        {
            get
            {
                return typeof(DateTime);
            }
        }

        public override object DefaultNewRowValue
        {
            get
            {
                // The value is evaluated on each read, giving the time at which the grid asks for
                // it.
                return DateTime.Now;
            }
        }
    }
}
