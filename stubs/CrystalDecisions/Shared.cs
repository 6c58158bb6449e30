// Stand-in for CrystalDecisions.Shared (part of the Crystal Reports runtime, which no package serves):
// the logon, margin and export option types that 001_VelroVelCrystalReport and 010's CrystalReportService use.
namespace CrystalDecisions.Shared
{
    public class ConnectionInfo
    {
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
    }

    public class TableLogOnInfo
    {
        public ConnectionInfo ConnectionInfo { get; set; } = new ConnectionInfo();
    }

    /// <summary>Page margins in twips (1/1440 inch).</summary>
    public struct PageMargins
    {
        public int topMargin;
        public int bottomMargin;
        public int leftMargin;
        public int rightMargin;
    }

    public class DiskFileDestinationOptions
    {
        public string DiskFileName { get; set; }
    }

    public class ExportOptions
    {
        public object DestinationOptions { get; set; }
        public ExportDestinationType ExportDestinationType { get; set; }
        public ExportFormatType ExportFormatType { get; set; }
    }

    public enum ExportDestinationType { DiskFile }

    public enum ExportFormatType { PortableDocFormat }

    public enum ReportFileFormat { RptrFileFormat }

    public enum PaperSource { Auto }

    public class ReportPageRequestContext
    {
    }
}
