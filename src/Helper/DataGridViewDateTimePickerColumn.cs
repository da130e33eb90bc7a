/*
 * Grid column whose cells are date-time picker cells. It starts with one as its template and
 * refuses templates that fail its type check.
 */
using System;
using System.Windows.Forms;

namespace InventoryManagement.Helper
{
    public class DataGridViewDateTimePickerColumn : DataGridViewColumn
    {
        public DataGridViewDateTimePickerColumn()
            : base(new DataGridViewDateTimePickerCell())
        { }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // A null template is let through. Any other template must pass the type check, or
                // an InvalidCastException is thrown.
                if (value != null &&
                    !value.GetType().IsAssignableFrom(typeof(DataGridViewDateTimePickerCell)))
                {
                    throw new InvalidCastException("Must be a DataGridViewDateTimePickerCell");
                }
                base.CellTemplate = value;
            }
        }
    }
}
