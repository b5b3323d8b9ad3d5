// Stand-in for FastReport (report designer/renderer; not served by NuGet here).
// Only the members the lib calls (lorvilioLib.Helpers.cs FastYazdir/FastYazdirDs). It renders no
// report layout: it keeps the template file name, the data and the parameters it is given and
// writes them as plain text to the chosen output (printer, text export, preview window).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using FastReport.Export;

namespace FastReport
{
    public class Report : IDisposable
    {
        private readonly List<KeyValuePair<string, object>> data = new List<KeyValuePair<string, object>>();
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        private string fileName = "";
        private string prepared;

        public ReportDictionary Dictionary { get; } = new ReportDictionary();

        public PrintSettings PrintSettings { get; } = new PrintSettings();

        public void Clear()
        {
            data.Clear();
            parameters.Clear();
            Dictionary.Connections.Clear();
            fileName = "";
            prepared = null;
        }

        /// <summary>Takes the template file; it must exist.</summary>
        public void Load(string file)
        {
            if (!File.Exists(file)) throw new FileNotFoundException("Report file not found", file);
            fileName = file;
            prepared = null;
        }

        /// <summary>Writes an empty template, so that a later Load finds the file.</summary>
        public void Save(string file)
        {
            string dir = Path.GetDirectoryName(file);
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<Report/>\r\n");
            fileName = file;
        }

        public void RegisterData(DataSet dataSet, string name)
        {
            data.Add(new KeyValuePair<string, object>(name, dataSet));
            prepared = null;
        }

        public void RegisterData(DataTable table, string name)
        {
            data.Add(new KeyValuePair<string, object>(name, table));
            prepared = null;
        }

        public void SetParameterValue(string name, object value)
        {
            parameters[name] = value;
            prepared = null;
        }

        /// <summary>Builds the text: the template name, the parameters, then every table given, row by row.</summary>
        public bool Prepare()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(Path.GetFileName(fileName));
            foreach (KeyValuePair<string, object> p in parameters)
                sb.AppendLine(p.Key + " = " + Convert.ToString(p.Value));
            foreach (KeyValuePair<string, object> item in data)
            {
                DataSet ds = item.Value as DataSet;
                if (ds != null)
                    foreach (DataTable t in ds.Tables) AppendTable(sb, item.Key + "." + t.TableName, t);
                else
                    AppendTable(sb, item.Key, (DataTable)item.Value);
            }
            prepared = sb.ToString();
            return true;
        }

        private static void AppendTable(StringBuilder sb, string name, DataTable table)
        {
            sb.AppendLine();
            sb.AppendLine("[" + name + "]");
            if (table == null) return;
            List<string> cells = new List<string>();
            foreach (DataColumn c in table.Columns) cells.Add(c.ColumnName);
            sb.AppendLine(string.Join("\t", cells));
            foreach (DataRow r in table.Rows)
            {
                if (r.RowState == DataRowState.Deleted) continue;
                cells.Clear();
                foreach (DataColumn c in table.Columns) cells.Add(Convert.ToString(r[c]));
                sb.AppendLine(string.Join("\t", cells));
            }
        }

        internal string PreparedText
        {
            get
            {
                if (prepared == null) Prepare();
                return prepared;
            }
        }

        public void Export(ExportBase export, string file)
        {
            export.Export(this, file);
        }

        /// <summary>Prints the text on PrintSettings.Printer (or the printer picked when ShowDialog).</summary>
        public void Print()
        {
            string[] lines = PreparedText.Replace("\r", "").Split('\n');
            using (PrintDocument doc = new PrintDocument())
            {
                if (!string.IsNullOrEmpty(PrintSettings.Printer)) doc.PrinterSettings.PrinterName = PrintSettings.Printer;
                doc.PrinterSettings.Copies = (short)Math.Max(1, PrintSettings.Copies);
                doc.DocumentName = Path.GetFileName(fileName);
                if (PrintSettings.ShowDialog)
                    using (PrintDialog dlg = new PrintDialog { Document = doc })
                        if (dlg.ShowDialog() != DialogResult.OK) return;
                int next = 0;
                Font font = new Font(FontFamily.GenericMonospace, 8F);
                doc.PrintPage += (s, e) =>
                {
                    float y = e.MarginBounds.Top;
                    while (next < lines.Length && y + font.Height <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines[next++], font, Brushes.Black, e.MarginBounds.Left, y);
                        y += font.Height;
                    }
                    e.HasMorePages = next < lines.Length;
                };
                doc.Print();
                font.Dispose();
            }
        }

        /// <summary>Shows the text in a read-only window.</summary>
        public void Show(bool modal)
        {
            Form preview = new Form { Text = Path.GetFileName(fileName), Width = 640, Height = 480, StartPosition = FormStartPosition.CenterScreen };
            preview.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9F), Text = PreparedText });
            if (modal)
                using (preview) preview.ShowDialog();
            else
                preview.Show();
        }

        /// <summary>No designer is available: shows the data the template would receive.</summary>
        public void Design()
        {
            Design(true);
        }

        public void Design(bool modal)
        {
            Show(modal);
        }

        public void Dispose()
        {
            Clear();
        }
    }

    public class PrintSettings
    {
        public string Printer { get; set; } = "";
        public bool ShowDialog { get; set; }
        public int Copies { get; set; } = 1;
    }

    public class ReportDictionary
    {
        public ConnectionCollection Connections { get; } = new ConnectionCollection();
    }

    public class ConnectionCollection : IEnumerable
    {
        private readonly List<Data.DataConnectionBase> items = new List<Data.DataConnectionBase>();

        public void Add(Data.DataConnectionBase connection)
        {
            items.Add(connection);
        }

        public void Clear()
        {
            items.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}

namespace FastReport.Data
{
    public class DataConnectionBase
    {
        public string Name { get; set; } = "";
        public string ConnectionString { get; set; } = "";
    }

    public class MsSqlDataConnection : DataConnectionBase
    {
    }
}

namespace FastReport.Utils
{
    public static class Config
    {
        public static ReportSettings ReportSettings { get; } = new ReportSettings();
    }

    public class ReportSettings
    {
        public bool ShowProgress { get; set; }
    }
}

namespace FastReport.Export
{
    public abstract class ExportBase
    {
        internal abstract void Export(Report report, string file);
    }
}

namespace FastReport.Export.Text
{
    /// <summary>Writes the report text to a file in the chosen encoding.</summary>
    public class TextExport : ExportBase
    {
        public bool EmptyLines { get; set; } = true;
        public Encoding Encoding { get; set; } = Encoding.UTF8;
        public string PrinterName { get; set; } = "";

        internal override void Export(Report report, string file)
        {
            string text = report.PreparedText;
            if (!EmptyLines)
            {
                List<string> kept = new List<string>();
                foreach (string line in text.Replace("\r", "").Split('\n'))
                    if (line.Trim().Length > 0) kept.Add(line);
                text = string.Join(Environment.NewLine, kept) + Environment.NewLine;
            }
            File.WriteAllText(file, text, Encoding);
        }
    }
}
