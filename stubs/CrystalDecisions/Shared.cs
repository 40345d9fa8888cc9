// Stands in for Crystal Reports (SAP Crystal Reports runtime for .NET), namespace CrystalDecisions.Shared:
// connection and logon information, parameter values and export options, just the members CALLAZA_ReportView uses.
// Values are kept as given; nothing connects to a database.
using System.Collections;

namespace CrystalDecisions.Shared
{
    public class ConnectionInfo
    {
        public string ServerName { get; set; } = "";
        public string DatabaseName { get; set; } = "";
        public string UserID { get; set; } = "";
        public string Password { get; set; } = "";
        public bool IntegratedSecurity { get; set; }
        public bool AllowCustomConnection { get; set; }
    }

    public class TableLogOnInfo
    {
        public ConnectionInfo ConnectionInfo { get; set; } = new ConnectionInfo();
    }

    public class TableLogOnInfos : CollectionBase
    {
        public int Add(TableLogOnInfo value) { return List.Add(value); }
    }

    // Numeric values as in Crystal Reports; the caller compares the names (ToString()).
    public enum ParameterValueKind
    {
        NumberParameter = 0,
        CurrencyParameter = 1,
        DateParameter = 3,
        StringParameter = 4,
    }

    public class ParameterDiscreteValue
    {
        public object Value { get; set; }
    }

    public class ParameterValues : CollectionBase
    {
        public int Add(ParameterDiscreteValue value) { return List.Add(value); }
    }

    public class ParameterField
    {
        internal ParameterField(string name, ParameterValueKind kind) { Name = name; ParameterValueType = kind; }
        internal string Name { get; }
        public ParameterValueKind ParameterValueType { get; }
        public ParameterValues CurrentValues { get; set; } = new ParameterValues();
    }

    public class ParameterFields : CollectionBase
    {
        internal void Add(ParameterField field) { List.Add(field); }

        // Parameter names are matched without regard to case, as in Crystal Reports; a name the report does not define is an error.
        public ParameterField this[string name]
        {
            get
            {
                foreach (ParameterField field in List)
                    if (string.Equals(field.Name, name, System.StringComparison.OrdinalIgnoreCase)) return field;
                throw new System.ArgumentException("Invalid parameter field name: " + name + ".");
            }
        }
    }

    // Numeric values as in Crystal Reports.
    public enum ReportObjectKind { SubreportObject = 5 }
    public enum ExportFormatType { PortableDocFormat = 5 }
    public enum ExportDestinationType { DiskFile = 1 }

    public class PdfRtfWordFormatOptions { }

    public class DiskFileDestinationOptions
    {
        public string DiskFileName { get; set; } = "";
    }

    public class ExportOptions
    {
        public static DiskFileDestinationOptions CreateDiskFileDestinationOptions() { return new DiskFileDestinationOptions(); }
        public object FormatOptions { get; set; }
        public ExportFormatType ExportFormatType { get; set; }
        public object ExportDestinationOptions { get; set; }
        public ExportDestinationType ExportDestinationType { get; set; }
    }
}
