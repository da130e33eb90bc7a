/*
 * Tests the helpers that need no database: URL building, random access codes, list-to-table
 * conversion, and the date-picker grid column driven through a form that is actually shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using InventoryManagement.Helper;
using Xunit;

namespace InventoryManagement.Tests
{
    public class HelperTests
    {
        [Fact]
        public void GetUrlAppendsEndpointToUrlApiSetting()
        {
            // Both slashes are kept, so the endpoint is appended exactly as given, with no
            // trimming.
            Assert.Equal("http://127.0.0.1:5080//HeldSale/Save", ApiHelper.GetUrl("/HeldSale/Save"));
        }

        [Fact]
        public void RandomStringGivesFourCharactersOfTheAlphabet()
        {
            string code = AccessCodeHelper.RandomString();
            Assert.Matches("^[A-Z0-9]{4}$", code);
        }

        private class Row
        {
            public string Name { get; set; }
            public int? Count { get; set; }
        }

        [Fact]
        public void ToDataTableAndToDataSetConvertLists()
        {
            var rows = new List<Row> { new Row { Name = "a", Count = 2 }, new Row { Name = null, Count = null } };
            var table = rows.ToDataTable();
            // A nullable int property gives an int column, and a null value is stored as DBNull.
            Assert.Equal(typeof(int), table.Columns["Count"].DataType);
            Assert.Equal(2, table.Rows[0]["Count"]);
            Assert.Equal(DBNull.Value, table.Rows[1]["Name"]);

            var set = new List<int> { 4, 5 }.ToDataSet("numbers");
            Assert.Equal("numbers", set.DataSetName);
            // A list of plain ints gives a single column named after the type, Int32.
            Assert.Equal(new object[] { 4, 5 }, set.Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => r["Int32"]));
        }

        [Fact]
        public void DateTimePickerColumnEditsTheCellValue()
        {
            using (var form = new Form())
            {
                // With no new-row line, the grid holds only the two rows added below.
                var grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false };
                grid.Columns.Add(new DataGridViewDateTimePickerColumn { Name = "When" });
                grid.Rows.Add();
                grid.Rows.Add();
                form.Controls.Add(grid);
                form.Show();
                // The form is shown and its messages are processed so the grid is live before any
                // edit starts.
                Application.DoEvents();

                // An empty cell opens the picker at now.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                Assert.True(grid.BeginEdit(false));
                var picker = Assert.IsType<DataGridViewDateTimePickerEditingControl>(grid.EditingControl);
                // The picker value must fall no more than one minute before now.
                Assert.InRange((DateTime.Now - picker.Value).TotalMinutes, 0, 1);
                grid.CancelEdit();
                // Cancelling first drops the picker's value, so the empty cell stays unchanged.
                grid.EndEdit();

                // A set cell opens on its value, and the value set in the picker lands in the cell.
                var start = new DateTime(2026, 3, 4, 5, 6, 7);
                grid.Rows[0].Cells[0].Value = start;
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Assert.True(grid.BeginEdit(false));
                picker = (DataGridViewDateTimePickerEditingControl)grid.EditingControl;
                Assert.Equal(start, picker.Value);
                // The new value is one day and two hours later, so both the date and the time
                // differ from the start.
                picker.Value = start.AddDays(1).AddHours(2);
                Assert.True(grid.EndEdit());
                Assert.Equal(start.AddDays(1).AddHours(2), grid.Rows[0].Cells[0].Value);
            }
        }
    }
}
