// Stands in for Crystal Reports (SAP Crystal Reports runtime for .NET), namespace CrystalDecisions.CrystalReports.Engine:
// the report document, its tables, sections and subreports, just the members CALLAZA_ReportView uses.
// A real .rpt layout cannot be rendered here. The stand-in reads a report file as text, one entry a line
// ("#" starts a comment; lines with any other first word are skipped, so any existing file loads):
//     Table <name>                         a table of the report's database
//     Parameter <name> [<kind>]            a parameter field; kind: StringParameter (default), NumberParameter,
//                                          CurrencyParameter, DateParameter
//     Subreport <name> [<table> ...]       a subreport and the tables of its database
// Logon information, data sources and parameter values are kept as given; Export writes a one-page PDF that lists
// the report's file name and each parameter with its value.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>
    /// Load turns the report file's lines into one table list, one section holding the subreport
    /// objects, and one parameter list. Setting the path marks the document as loaded, and Close
    /// clears it again.
    /// </summary>
    public class ReportDocument : IDisposable
    {
        private string callaza_i_sPath;
        private Database callaza_i_database;
        private ReportDefinition callaza_i_definition;
        private ParameterFields callaza_i_parameters;
        private DataSet callaza_i_dataSource;

        public void Load(string filename)
        {
            if (string.IsNullOrEmpty(filename) || !File.Exists(filename))
                throw new FileNotFoundException("Load report failed. Invalid report file path: " + filename, filename);
            var tables = new Tables();
            var section = new Section();
            var parameters = new ParameterFields();
            foreach (string line in File.ReadAllLines(filename))
            {
                string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length < 2) continue;
                switch (words[0].ToLowerInvariant())
                {
                    case "table":
                        tables.Add(new Table(words[1]));
                        break;
                    case "parameter":
                        ParameterValueKind kind = words.Length > 2 ? (ParameterValueKind)Enum.Parse(typeof(ParameterValueKind), words[2], true) : ParameterValueKind.StringParameter;
                        parameters.Add(new ParameterField(words[1], kind));
                        break;
                    case "subreport":
                        var subreport = new ReportDocument { callaza_i_sPath = filename, callaza_i_database = new Database(), callaza_i_definition = new ReportDefinition(), callaza_i_parameters = parameters };
                        for (int i = 2; i < words.Length; i++) subreport.callaza_i_database.Tables.Add(new Table(words[i]));
                        section.ReportObjects.Add(new SubreportObject(words[1], subreport));
                        break;
                }
            }
            callaza_i_sPath = filename;
            callaza_i_database = new Database(tables);
            callaza_i_definition = new ReportDefinition();
            callaza_i_definition.Sections.Add(section);
            callaza_i_parameters = parameters;
        }

        private T Loaded<T>(T part)
        {
            if (callaza_i_sPath == null) throw new InvalidOperationException("Load report failed. No report is loaded.");
            return part;
        }

        public Database Database { get { return Loaded(callaza_i_database); } }
        public ReportDefinition ReportDefinition { get { return Loaded(callaza_i_definition); } }
        public ParameterFields ParameterFields { get { return Loaded(callaza_i_parameters); } }

        /// <summary>
        /// The data set is only stored and never read, unlike Crystal Reports, which fills the
        /// report from it.
        /// </summary>
        public void SetDataSource(DataSet dataSet) { Loaded(this).callaza_i_dataSource = dataSet; }

        public void Export(ExportOptions options)
        {
            Loaded(this);
            // Any format other than PDF, or any destination other than a disk file, throws here,
            // unlike Crystal Reports, which also exports to other formats and destinations.
            if (options.ExportFormatType != ExportFormatType.PortableDocFormat || options.ExportDestinationType != ExportDestinationType.DiskFile)
                throw new NotSupportedException("Export failed. The stand-in exports only PDF to a disk file.");
            string file = (options.ExportDestinationOptions as DiskFileDestinationOptions)?.DiskFileName;
            if (string.IsNullOrEmpty(file)) throw new ArgumentException("Export failed. No disk file name is given.");

            File.WriteAllBytes(file, Pdf(Listing()));
        }

        /// <summary>What the stand-in shows of a report (the PDF export and the viewer): the report file and each parameter with its value.</summary>
        internal List<string> Listing()
        {
            Loaded(this);
            var lines = new List<string> { "Report: " + Path.GetFileName(callaza_i_sPath), "Parameters:" };
            foreach (ParameterField field in callaza_i_parameters)
            {
                var values = new List<string>();
                foreach (ParameterDiscreteValue value in field.CurrentValues) values.Add(Text(value.Value));
                lines.Add("  " + field.Name + " = " + string.Join(", ", values));
            }
            if (callaza_i_parameters.Count == 0) lines.Add("  (none)");
            return lines;
        }

        private static string Text(object value)
        {
            if (value is DateTime date) return date.ToString(date.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
        }

        // One A4 page, Helvetica 10 pt, one text line under another (long lines wrapped, what does not fit is left out).
        private static byte[] Pdf(List<string> lines)
        {
            var content = new StringBuilder("BT /F1 10 Tf 14 TL 50 800 Td\n");
            int count = 0;
            foreach (string line in lines)
                for (int start = 0; (start == 0 || start < line.Length) && count < 55; start += 100, count++)
                    content.Append('(').Append(PdfString(line.Substring(start, Math.Min(100, line.Length - start)))).Append(") Tj T*\n");
            content.Append("ET");
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream",
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets) pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        // A PDF string in WinAnsi (Latin-1 part); other letters lose their accents, anything else becomes "?".
        private static string PdfString(string text)
        {
            var result = new StringBuilder();
            foreach (char c in text.Normalize(NormalizationForm.FormC))
            {
                char ch = c <= 255 ? c : c.ToString().Normalize(NormalizationForm.FormD)[0];
                if (ch > 255) ch = '?';
                if (ch < 32) ch = ' ';
                if (ch == '(' || ch == ')' || ch == '\\') result.Append('\\').Append(ch);
                else if (ch > 126) result.Append('\\').Append(Convert.ToString(ch, 8).PadLeft(3, '0'));
                else result.Append(ch);
            }
            return result.ToString();
        }

        public void Close()
        {
            callaza_i_sPath = null;
            callaza_i_database = null;
            callaza_i_definition = null;
            callaza_i_parameters = null;
            callaza_i_dataSource = null;
        }

        public void Dispose() { Close(); }
    }

    public class Database
    {
        internal Database() : this(new Tables()) { }
        internal Database(Tables tables) { Tables = tables; }
        public Tables Tables { get; }
    }

    public class Tables : IEnumerable
    {
        private readonly List<Table> callaza_i_items = new List<Table>();
        internal void Add(Table table) { callaza_i_items.Add(table); }
        public IEnumerator GetEnumerator() { return callaza_i_items.GetEnumerator(); }
    }

    public class Table
    {
        private TableLogOnInfo callaza_i_logOnInfo = new TableLogOnInfo();
        private DataTable callaza_i_dataSource;

        internal Table(string name) { Name = name; Location = name; }
        public string Name { get; }
        public string Location { get; set; }
        public TableLogOnInfo LogOnInfo { get { return callaza_i_logOnInfo; } }
        /// <summary>
        /// The logon information is only stored, unlike Crystal Reports, which uses it to log the
        /// table on to its database.
        /// </summary>
        public void ApplyLogOnInfo(TableLogOnInfo logOnInfo) { callaza_i_logOnInfo = logOnInfo; }
        /// <summary>
        /// The table is only stored and never read, unlike Crystal Reports, which takes the
        /// report's rows from it.
        /// </summary>
        public void SetDataSource(DataTable dataTable) { callaza_i_dataSource = dataTable; }
    }

    public class ReportDefinition
    {
        public Sections Sections { get; } = new Sections();
    }

    public class Sections : IEnumerable
    {
        private readonly List<Section> callaza_i_items = new List<Section>();
        internal void Add(Section section) { callaza_i_items.Add(section); }
        public IEnumerator GetEnumerator() { return callaza_i_items.GetEnumerator(); }
    }

    public class Section
    {
        public ReportObjects ReportObjects { get; } = new ReportObjects();
    }

    public class ReportObjects : IEnumerable
    {
        private readonly List<ReportObject> callaza_i_items = new List<ReportObject>();
        internal void Add(ReportObject reportObject) { callaza_i_items.Add(reportObject); }
        public IEnumerator GetEnumerator() { return callaza_i_items.GetEnumerator(); }
    }

    public abstract class ReportObject
    {
        public abstract ReportObjectKind Kind { get; }
    }

    public class SubreportObject : ReportObject
    {
        private readonly ReportDocument callaza_i_subreport;
        internal SubreportObject(string name, ReportDocument subreport) { SubreportName = name; callaza_i_subreport = subreport; }
        public override ReportObjectKind Kind { get { return ReportObjectKind.SubreportObject; } }
        public string SubreportName { get; }

        public ReportDocument OpenSubreport(string subreportName)
        {
            if (!string.Equals(subreportName, SubreportName, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Invalid subreport name: " + subreportName + ".");
            return callaza_i_subreport;
        }
    }
}
