/*
 * Loads Crystal Reports files and points every table in them and their subreports at the database
 * of a SQL Server connection string. The reports are then printed, exported to PDF or saved back
 * to disk. The connection string is fixed at construction, from a passed token or from the model
 * context. LoadReport is the shared path: it validates the name, resolves the file, applies
 * margins and a selection formula, refreshes, and calls PreparaReport. PreparaReport rewrites each
 * table's logon and location and refreshes again. PrintReportDirect and ExportReportToPdf create
 * their ReportDocument in a using block, so it is disposed when they finish.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using VelroVel.DTO;
using VelroVel.ORM;
using System.Data.SqlClient;
using T = VelroVel.CrystalReport.PrintReportParameter;

namespace VelroVel.Service
{
    public class CrystalReportService : BaseDALService
    {
        private readonly string connectionString;

        /// <summary>
        /// With this constructor connectionString stays null.
        /// </summary>
        protected CrystalReportService(OptionManagerIdentifier optionManagerIdentifier)
            : base(optionManagerIdentifier)
        {
        }

        /// <summary>
        /// Without a token the connection string is read from a model context opened only for that
        /// and disposed right after.
        /// </summary>
        public CrystalReportService(OptionManagerIdentifier optionManagerIdentifier, DTOConnToken connection = null)
            : base(optionManagerIdentifier)
        {
            if (connection == null)
            {
                using (var ctx = GetVelroVelModelContext())
                {
                    connectionString = ctx.Database.Connection.ConnectionString;
                }
            }
            else
            {
                connectionString = connection.ConnectionString;
            }
        }

        public void PrintReportDirect(CrystalReport.PrintReportParameter printReportParameter)
        {
            using (var crystalReport = new ReportDocument())
            {
                LoadReport(printReportParameter, crystalReport);
                var printerName = printReportParameter.PrinterName;
                // An empty PrinterName falls back to the system default printer reported by a new
                // PrinterSettings.
                if (string.IsNullOrEmpty(printerName))
                {
                    PrinterSettings ps = new PrinterSettings();
                    printerName = ps.PrinterName;
                }
                crystalReport.PrintOptions.PaperSource = CrystalDecisions.Shared.PaperSource.Auto;
                crystalReport.PrintOptions.PrinterName = printerName;
                // Prints the requested number of copies, collated; the 0, 0 page range asks for
                // all pages.
                crystalReport.PrintToPrinter(printReportParameter.NumberOfCopies, true, 0, 0);

            }
        }

        public ReportDocument PreparaReport(ReportDocument rpt)
        {
            // Server, database, user and password come from parsing connectionString; one
            // ConnectionInfo built from them is applied to every table.
            SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder(connectionString);
            string server = sb.DataSource;
            string database = sb.InitialCatalog;
            string user = sb.UserID;
            string password = sb.Password;

            Database crDatabase = rpt.Database;
            Tables crTables = crDatabase.Tables;
            var links = crDatabase.Links;

            TableLogOnInfo crTableLogonInfo = null;

            var cnInfo = new ConnectionInfo
            {
                ServerName = server,
                Password = password,
                UserID = user,
                DatabaseName = database
            };

            foreach (CrystalDecisions.CrystalReports.Engine.Table crTable in crTables)
            {
                crTableLogonInfo = crTable.LogOnInfo;
                crTableLogonInfo.ConnectionInfo = cnInfo;
                crTable.ApplyLogOnInfo(crTableLogonInfo);                            
                
                // workaround verify
                if(crTable.TestConnectivity())
                {
                    // When the table connects, Location is cut to the text after its last dot, so
                    // "Db.dbo.Ordini" becomes "Ordini"; a name with no dot stays whole because
                    // LastIndexOf returns -1.
                    crTable.Location = crTable.Location.Substring(crTable.Location.LastIndexOf(".") + 1);
                }
            }

            for (int i = 0; i < rpt.Subreports.Count; i++)
            {
                // Each subreport is opened by name and its tables get the same logon and location
                // treatment as the main report.
                crTables = rpt.OpenSubreport(rpt.Subreports[i].Name).Database.Tables;

                foreach (CrystalDecisions.CrystalReports.Engine.Table crTable in crTables)
                {
                    crTableLogonInfo = crTable.LogOnInfo;
                    crTableLogonInfo.ConnectionInfo = cnInfo;
                    crTable.ApplyLogOnInfo(crTableLogonInfo);


                    if (crTable.TestConnectivity())
                    {
                        crTable.Location = crTable.Location.Substring(crTable.Location.LastIndexOf(".") + 1);
                    }
                }
            }

            // Refreshes once all tables have been retargeted.
            rpt.Refresh();

            return rpt;
        }

        /// <summary>
        /// Funzione per aggiornare i percorsi delle tabelle nel file report
        /// </summary>
        public void PreparaReportToDisk(string reportPath)
        {
            // An empty path and a missing file both throw FwkException with code -75.
            if (String.IsNullOrEmpty(reportPath))
                throw new FwkException(string.Format("Il file {0} non esiste.", string.Empty), -75);

            if (!File.Exists(reportPath))
                throw new FwkException(string.Format("Il file {0} non esiste.", reportPath), -75);

            var rptDoc = new ReportDocument();
            rptDoc.Load(reportPath);
            // The prepared report is saved over the file it was loaded from.
            PreparaReport(rptDoc).SaveAs(reportPath, CrystalDecisions.Shared.ReportFileFormat.RptrFileFormat);

        }

        /// <summary>
        /// Esporta un report in formato Pdf.
        /// </summary>
        /// <param name="printReportParameter">Contiene tutti i parametri necessari alla stampa.</param>
        /// <param name="outputFile">Percorso di output del file pdf.</param>
        public void ExportReportToPdf(CrystalReport.PrintReportParameter printReportParameter, string outputFile)
        {
            // Any existing output file is deleted and a missing output directory is created before
            // the export starts.
            var dirName = new FileInfo(outputFile).DirectoryName;
            if (File.Exists(outputFile))
                File.Delete(outputFile);
            if (!string.IsNullOrEmpty(dirName) && !Directory.Exists(dirName))
                Directory.CreateDirectory(dirName);

            using (var crystalReport = new ReportDocument())
            {
                LoadReport(printReportParameter, crystalReport);
                // scrive il report in un file, in formato Pdf.
                var diskFileDestinationOptions = new DiskFileDestinationOptions();
                diskFileDestinationOptions.DiskFileName = outputFile;
                crystalReport.ExportOptions.DestinationOptions = diskFileDestinationOptions;
                crystalReport.ExportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
                crystalReport.ExportOptions.ExportFormatType = ExportFormatType.PortableDocFormat;
                crystalReport.Export();
            }
        }

        private void InputValidation(CrystalReport.PrintReportParameter printReportParameter)
        {
            if (string.IsNullOrEmpty(printReportParameter.ReportName))
                throw new FwkException("Nome report non valorizzato.", -27);
            
            // Checks the configured report folder plus RPT plus ReportName; if ReportName is an
            // absolute path, Path.Combine returns it unchanged, so a full path is checked as
            // given.
            var reportFile = Path.Combine(OptionManagerService.PathReportStatRete.OptionValue, "RPT", printReportParameter.ReportName);
            if(!File.Exists(reportFile))
                throw new FwkException(string.Format("Il report specificato non esiste: {0}",reportFile), -28);
            
        }

        public void LoadReport(CrystalReport.PrintReportParameter printReportParameter, ReportDocument crystalReport)
        {
            // input validation
            InputValidation(printReportParameter);
            var reportFile = string.Empty;
            // The configured folder is used unless the name contains both a backslash and "rpt" in
            // any case: "Fattura.rpt" resolves under the folder's RPT subfolder, while
            // "C:\Stampe\RPT\Fattura.rpt" is loaded as given.
            if (!printReportParameter.ReportName.Contains("\\") || !printReportParameter.ReportName.ToLower().Contains("RPT".ToLower()))
            {
                reportFile = Path.Combine(OptionManagerService.PathReportStatRete.OptionValue, "RPT", printReportParameter.ReportName);
            }
            else
            {
                reportFile = printReportParameter.ReportName;
            }
            // carica file stampa
            crystalReport.Load(reportFile);
            // se i quattro margini vengono passati, applicano i margini al report.
            PageMargins pageMargins = new PageMargins();

            // Margins are applied only when at least four values are given and the first four are
            // all positive, in the order top, bottom, left, right, converted from millimetres to
            // twips (1440 per inch, 25.4 mm per inch). For example, 10 mm gives 14400/25.4 =
            // 566.9, truncated to 566.
            if (printReportParameter.Margins.Length >= 4)
            {
                if (
                    !printReportParameter.Margins.Take(4).Any(x => x <= 0))
                {
                    // in millimeters.
                    pageMargins.topMargin = (int)((1440*printReportParameter.Margins[0])/25.4);
                    pageMargins.bottomMargin = (int)((1440 * printReportParameter.Margins[1]) / 25.4);
                    pageMargins.leftMargin = (int)((1440 * printReportParameter.Margins[2]) / 25.4);
                    pageMargins.rightMargin = (int)((1440 * printReportParameter.Margins[3]) / 25.4);

                    crystalReport.PrintOptions.ApplyPageMargins(pageMargins);
                }
            }
            // record selection formula.
            if (!string.IsNullOrEmpty(printReportParameter.RecordSelectionFormula))
            {
                // Only a non-empty formula replaces the one stored in the report.
                crystalReport.RecordSelectionFormula = printReportParameter.RecordSelectionFormula;
            }

            // aggiorna il report. Questo passaggio serve per bypassare eventuali errori di overflow della memoria.
            crystalReport.Refresh();
            crystalReport.PrintOptions.CustomPaperSource = new System.Drawing.Printing.PaperSource() { RawKind = 15 };

            // Retargeting runs last, after the paper source is set, and refreshes the report a
            // second time.
            PreparaReport(crystalReport);
        }
    }

}
