// Stand-in for the Stimulsoft report engine (no package is served): it reads a report template
// (.mrt XML), fills its {Source.Column} text expressions from the registered tables, repeats a
// band once a row of the table its DataSourceName names, and shows or prints the filled lines.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Stimulsoft.Report
{
    public class StiReport
    {
        XDocument template;
        readonly Dictionary<string, DataTable> data = new Dictionary<string, DataTable>();
        readonly List<string> RenderedLines = new List<string>();
        public event EventHandler Printed;

        public void Load(string path)
        {
            template = XDocument.Load(path);
        }

        /// <summary>
        /// This does nothing in this stub, while Stimulsoft's Compile compiles the report template
        /// into code before rendering.
        /// </summary>
        public void Compile()
        {
        }

        public void RegData(string name, DataTable table)
        {
            data[name] = table;
        }

        public void Render(bool showProgress)
        {
            RenderedLines.Clear();
            foreach (XElement band in template.Root.Element("Pages").Elements().SelectMany(p => p.Element("Components").Elements()))
            {
                DataTable source;
                data.TryGetValue((string)band.Element("DataSourceName") ?? "", out source);
                IEnumerable<DataRow> rows = source != null ? source.Rows.Cast<DataRow>() : new DataRow[] { null };
                foreach (DataRow row in rows)
                {
                    foreach (XElement text in band.Descendants("Text").Where(t => !t.HasElements))
                    {
                        RenderedLines.Add(Fill(text.Value, source, row));
                    }
                }
            }
        }

        string Fill(string expression, DataTable bandSource, DataRow bandRow)
        {
            return Regex.Replace(expression, @"\{(\w+)\.(\w+)\}", m =>
            {
                DataTable table;
                if (!data.TryGetValue(m.Groups[1].Value, out table) || !table.Columns.Contains(m.Groups[2].Value)) return "";
                DataRow row = table == bandSource ? bandRow : table.Rows.Cast<DataRow>().FirstOrDefault();
                return row == null ? "" : Convert.ToString(row[m.Groups[2].Value]);
            });
        }

        public void Show(bool dialog)
        {
            var viewer = new Form { Name = "StiReportViewer", Text = "Preview", Size = new Size(420, 600), RightToLeft = RightToLeft.Yes };
            viewer.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, Text = string.Join(Environment.NewLine, RenderedLines) });
            if (dialog) viewer.ShowDialog(); else viewer.Show();
        }

        /// <summary>
        /// showPrintDialog is ignored here, so no print dialog is ever shown, unlike Stimulsoft,
        /// which shows one when it is true.
        /// </summary>
        public void Print(bool showPrintDialog, PrinterSettings printerSettings)
        {
            using (var document = new PrintDocument { PrinterSettings = printerSettings })
            using (var font = new Font("Vazir FD", 10f))
            {
                document.PrintPage += (s, e) =>
                {
                    float y = e.MarginBounds.Top;
                    foreach (string line in RenderedLines)
                    {
                        e.Graphics.DrawString(line, font, Brushes.Black, e.MarginBounds.Left, y);
                        y += font.GetHeight(e.Graphics);
                    }
                };
                document.Print();
            }
            Printed?.Invoke(this, EventArgs.Empty);
        }
    }
}
