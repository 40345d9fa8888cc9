// Stands in for Crystal Reports (SAP Crystal Reports runtime for .NET), namespace CrystalDecisions.Windows.Forms:
// the report viewer control, just the members CALLAZA_ReportView uses. It is an empty WinForms UserControl that
// shows in the window it is put in; it renders nothing and keeps its settings as given. When it is shown, it writes the
// report it shows and its parameter values to standard output (as the UI stand-in writes its message boxes), one line
// each, starting with "[ReportViewer]".
using System;
using System.Windows.Forms;

namespace CrystalDecisions.Windows.Forms
{
    public enum ToolPanelViewType { None = 0 }

    public class ExceptionEventArgs : EventArgs
    {
        public ExceptionEventArgs(Exception exception) { Exception = exception; }
        public Exception Exception { get; }
        public bool Handled { get; set; }
    }

    public delegate void ExceptionEventHandler(object source, ExceptionEventArgs e);

    public class CrystalReportViewer : UserControl
    {
        public int ActiveViewIndex { get; set; }
        public object ReportSource { get; set; }
        public bool ShowRefreshButton { get; set; } = true;
        public ToolPanelViewType ToolPanelView { get; set; }
        // Raised by the real viewer when a report fails to show; the empty stand-in never fails.
        public event ExceptionEventHandler Error;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var report = ReportSource as CrystalDecisions.CrystalReports.Engine.ReportDocument;
            if (report == null) return;
            foreach (string line in report.Listing()) Console.Out.WriteLine("[ReportViewer] " + line);
            Console.Out.Flush();
        }
    }
}
