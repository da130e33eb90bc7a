// Stand-in for the Crystal Reports runtime (CrystalDecisions.*), which can't be had here.
// It reads no .rpt file: it keeps the report's bound data and text objects, and PrintToPrinter
// writes them as plain text to standard output in place of a printer.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CrystalDecisions.Shared
{
    public enum PaperOrientation
    {
        DefaultPaperOrientation = 0,
        Portrait = 1,
        Landscape = 2
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    using CrystalDecisions.Shared;

    public class ReportObject
    {
        public string Name { get; internal set; }
    }

    public class TextObject : ReportObject
    {
        public string Text { get; set; }
    }

    /// <summary>
    /// The report's named objects; without a .rpt to read, a name is a text object from its
    /// first use.
    /// </summary>
    public class ReportObjects
    {
        private readonly Dictionary<string, ReportObject> objects = new Dictionary<string, ReportObject>();

        public ReportObject this[string name]
        {
            get
            {
                if (!objects.TryGetValue(name, out ReportObject obj))
                {
                    obj = new TextObject { Name = name };
                    objects.Add(name, obj);
                }
                return obj;
            }
        }

        internal IEnumerable<ReportObject> All
        {
            get { return objects.Values; }
        }
    }

    public class ReportDefinition
    {
        public ReportObjects ReportObjects { get; } = new ReportObjects();
    }

    public class PrintOptions
    {
        public PaperOrientation PaperOrientation { get; set; }
    }

    public class ReportDocument : IDisposable
    {
        private DataSet data = new DataSet();

        public string FileName { get; private set; }

        public ReportDefinition ReportDefinition { get; } = new ReportDefinition();

        public PrintOptions PrintOptions { get; } = new PrintOptions();

        public void Load(string filename)
        {
            FileName = filename;
        }

        public void SetDataSource(DataSet dataSet)
        {
            data = dataSet;
        }

        /// <summary>
        /// Writes the report as plain text to standard output: its file, its orientation, its
        /// text objects, then every row of every bound table.
        /// </summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            var output = Console.Out;
            output.WriteLine("Report: " + FileName + " (" + PrintOptions.PaperOrientation + ")");
            foreach (TextObject text in ReportDefinition.ReportObjects.All.OfType<TextObject>())
            {
                output.WriteLine(text.Name + ": " + text.Text);
            }
            foreach (DataTable table in data.Tables)
            {
                output.WriteLine("Table: " + table.TableName + " (" + table.Rows.Count + " rows)");
                foreach (DataRow row in table.Rows)
                {
                    output.WriteLine(string.Join(" | ", table.Columns.Cast<DataColumn>()
                        .Select(c => c.ColumnName + "=" + row[c])));
                }
            }
            output.Flush();
        }

        public void Dispose()
        {
            data.Dispose();
        }
    }
}
