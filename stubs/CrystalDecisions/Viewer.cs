// Stands in for Crystal Reports (SAP Crystal Reports runtime for .NET), namespace CrystalDecisions.Windows.Forms:
// the report viewer control, just the members CALLAZA_ReportView uses. It is an empty WinForms UserControl that
// shows in the window it is put in; it renders nothing and keeps its settings as given.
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
    }
}
