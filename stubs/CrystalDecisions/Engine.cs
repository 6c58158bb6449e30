// Stand-in for CrystalDecisions.CrystalReports.Engine (the Crystal Reports runtime engine, which no package
// serves): a report loaded from a file, its selection formula, table logon, margins, PDF export and printing
// to a spool folder, with only the members 001_VelroVelCrystalReport and 010's CrystalReportService call.
// It cannot read the Crystal .rpt design format: it reads a report file as text lines "Table=<location>",
// "Subreport=<name>" (the tables after it belong to that subreport) and "Formula=<selection formula>";
// anything else (e.g. a real binary .rpt) gives a report with no tables. It reads no data: a loaded report
// renders one page naming the report, its selection formula, its margins and its tables with their logon.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : IDisposable
    {
        private string fileName;

        public ReportDocument()
        {
            FormatEngine = new FormatEngine(this);
        }

        public string Name { get; private set; }
        public string RecordSelectionFormula { get; set; } = "";
        public Database Database { get; } = new Database();
        public Subreports Subreports { get; } = new Subreports();
        public PrintOptions PrintOptions { get; } = new PrintOptions();
        public ExportOptions ExportOptions { get; } = new ExportOptions();
        public FormatEngine FormatEngine { get; }

        internal bool IsLoaded => fileName != null;

        /// <summary>The stand-in reads no data: a loaded report counts as having records.</summary>
        public bool HasRecords => IsLoaded;

        public void Load(string filename)
        {
            if (!File.Exists(filename))
                throw new FileNotFoundException("Load report failed: file not found.", filename);
            Close();
            fileName = filename;
            Name = Path.GetFileNameWithoutExtension(filename);
            ReportDocument current = this;
            foreach (string line in File.ReadAllLines(filename))
            {
                if (line.StartsWith("Table="))
                    current.Database.Tables.Add(new Table(line.Substring(6)));
                else if (line.StartsWith("Subreport="))
                    Subreports.Add(current = new ReportDocument { fileName = filename, Name = line.Substring(10) });
                else if (line.StartsWith("Formula="))
                    current.RecordSelectionFormula = line.Substring(8);
            }
        }

        public ReportDocument OpenSubreport(string subreportName)
        {
            return Subreports.FirstOrDefault(s => s.Name == subreportName)
                ?? throw new ArgumentException("Subreport not found: " + subreportName);
        }

        /// <summary>Discards read data; the stand-in keeps none, the page is rendered on demand.</summary>
        public void Refresh()
        {
        }

        public void Export()
        {
            var disk = ExportOptions.DestinationOptions as DiskFileDestinationOptions;
            if (disk == null || string.IsNullOrEmpty(disk.DiskFileName))
                throw new InvalidOperationException("Export needs DiskFileDestinationOptions with a file name.");
            PdfWriter.Write(disk.DiskFileName, RenderLines());
        }

        public void PrintToPrinter(PrinterSettings printerSettings, PageSettings pageSettings, bool reformatReportPageSettings)
        {
            Spool(printerSettings.PrinterName, printerSettings.Copies);
        }

        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            Spool(PrintOptions.PrinterName, nCopies);
        }

        /// <summary>Writes the design back in the stand-in's text form (tables with their current locations).</summary>
        public void SaveAs(string filename, ReportFileFormat fileFormat)
        {
            var lines = new List<string>();
            foreach (ReportDocument r in new[] { this }.Concat(Subreports))
            {
                if (r != this) lines.Add("Subreport=" + r.Name);
                if (!string.IsNullOrEmpty(r.RecordSelectionFormula)) lines.Add("Formula=" + r.RecordSelectionFormula);
                lines.AddRange(r.Database.Tables.Select(t => "Table=" + t.Location));
            }
            File.WriteAllLines(filename, lines);
        }

        public void Close()
        {
            fileName = null;
            Name = null;
            RecordSelectionFormula = "";
            Database.Tables.Clear();
            Subreports.Clear();
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>A print job becomes a PDF in the spool folder (appSetting "CrystalDecisions.SpoolFolder").</summary>
        private void Spool(string printerName, int copies)
        {
            string folder = ConfigurationManager.AppSettings["CrystalDecisions.SpoolFolder"]
                ?? Path.Combine(Path.GetTempPath(), "CrystalSpool");
            Directory.CreateDirectory(folder);
            string printer = string.Concat((printerName ?? "").Select(c => Path.GetInvalidFileNameChars().Contains(c) || c == '\\' ? '_' : c));
            var lines = RenderLines();
            lines.Add("Printer: " + printerName + ", copies: " + copies);
            PdfWriter.Write(Path.Combine(folder, printer + "_" + Name + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".pdf"), lines);
        }

        internal List<string> RenderLines()
        {
            if (!IsLoaded)
                throw new InvalidOperationException("The report is not loaded.");
            var lines = new List<string> { "Report: " + Name + " (" + fileName + ")", "Selection formula: " + RecordSelectionFormula };
            PageMargins? m = PrintOptions.Margins;
            if (m != null)
                lines.Add(string.Format("Margins (twips): top {0}, bottom {1}, left {2}, right {3}", m.Value.topMargin, m.Value.bottomMargin, m.Value.leftMargin, m.Value.rightMargin));
            foreach (ReportDocument r in new[] { this }.Concat(Subreports))
                foreach (Table t in r.Database.Tables)
                    lines.Add((r == this ? "" : r.Name + ": ") + "Table " + t.Location + " on " + t.LogOnInfo.ConnectionInfo.ServerName + "/" + t.LogOnInfo.ConnectionInfo.DatabaseName);
            return lines;
        }
    }

    public class FormatEngine
    {
        private readonly ReportDocument report;

        internal FormatEngine(ReportDocument report)
        {
            this.report = report;
        }

        /// <summary>The stand-in renders a loaded report on one page.</summary>
        public int GetLastPageNumber(ReportPageRequestContext reqContext)
        {
            return report.IsLoaded ? 1 : 0;
        }
    }

    public class PrintOptions
    {
        internal PageMargins? Margins { get; private set; }

        public string PrinterName { get; set; }
        public CrystalDecisions.Shared.PaperSource PaperSource { get; set; }
        public System.Drawing.Printing.PaperSource CustomPaperSource { get; set; }

        public void ApplyPageMargins(PageMargins margins)
        {
            Margins = margins;
        }
    }

    public class Database
    {
        public Tables Tables { get; } = new Tables();
        public TableLinks Links { get; } = new TableLinks();
    }

    public class Tables : Collection<Table>
    {
    }

    /// <summary>The links between tables; the stand-in reads none from a report.</summary>
    public class TableLinks
    {
    }

    public class Subreports : Collection<ReportDocument>
    {
    }

    public class Table
    {
        private TableLogOnInfo logOnInfo = new TableLogOnInfo();

        internal Table(string location)
        {
            Location = location;
        }

        public string Location { get; set; }

        /// <summary>A copy of the logon info in force; ApplyLogOnInfo puts a changed one in force.</summary>
        public TableLogOnInfo LogOnInfo => new TableLogOnInfo { ConnectionInfo = logOnInfo.ConnectionInfo };

        public void ApplyLogOnInfo(TableLogOnInfo logonInfo)
        {
            logOnInfo = logonInfo;
        }

        /// <summary>The stand-in has no database driver: a table is reachable once logon info names a server and database.</summary>
        public bool TestConnectivity()
        {
            return !string.IsNullOrEmpty(logOnInfo.ConnectionInfo?.ServerName) && !string.IsNullOrEmpty(logOnInfo.ConnectionInfo.DatabaseName);
        }
    }
}
