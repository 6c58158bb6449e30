/*
 * Loads a Crystal Reports file, applies margins and a record selection formula, and points every
 * table at the SQL Server database in the connection string, then prints it or exports it to PDF.
 * LoadReport is the shared pipeline: validation, load, margins, selection formula, Refresh, paper
 * source, then PreparaReport. PrintReportDirect and ExportReportToPdf each create and dispose
 * their own ReportDocument. LoadReport is public so a caller can fill a document it owns and must
 * dispose, as the preview path does.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using VelroVel.DTO;
using VelroVel.ORM;
using System;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.IO;
using System.Linq;

namespace VelroVel.CrystalReport
{
	public class CrystalReportService
	{
		/// <summary>
		/// Parsed by PreparaReport with SqlConnectionStringBuilder to get server, catalog, user and
		/// password for every report table.
		/// </summary>
		private readonly string _connectionString;

		/// <summary>
		/// Base folder; relative report names are looked up in its "RPT" subfolder.
		/// </summary>
		private readonly string _pathReportAndStatDiRete;

		private OptionManagerIdentifier optionManagerIdentifier;

		public CrystalReportService(OptionManagerIdentifier optionManagerIdentifier, string connectionString, string pathReportAndStatDiRete)
		{
			this._connectionString = connectionString;
			this._pathReportAndStatDiRete = pathReportAndStatDiRete;
			this.optionManagerIdentifier = optionManagerIdentifier;
		}

		public void PrintReportDirect(PrintReportParameter printReportParameter)
		{
			using (ReportDocument crystalReport = new ReportDocument())
			{
				this.LoadReport(printReportParameter, crystalReport);
				// Nothing is printed, and no exception is raised, when the report has no pages or
				// no records.
				bool flag = crystalReport.FormatEngine.GetLastPageNumber(new ReportPageRequestContext()) <= 0;
				if (!flag)
				{
					bool flag2 = !crystalReport.HasRecords;
					if (!flag2)
					{
						string text = printReportParameter.PrinterName;
						bool flag3 = string.IsNullOrEmpty(text);
						// An empty printer name falls back to the default printer that a new
						// PrinterSettings reports.
						if (flag3)
						{
							PrinterSettings printerSettings = new PrinterSettings();
							text = printerSettings.PrinterName;
						}
						crystalReport.PrintToPrinter(new PrinterSettings
						{
							Copies = (short)printReportParameter.NumberOfCopies,
							PrinterName = text,
							Collate = true
						}, new PageSettings(), false);
						crystalReport.Close();
						crystalReport.Dispose();
					}
				}
			}
		}

		public void ExportReportToPdf(PrintReportParameter printReportParameter, string outputFile)
		{
			// DirectoryName can be null for a bare root path, hence the null-or-empty test before
			// creating the folder.
			string directoryName = new FileInfo(outputFile).DirectoryName;
			bool flag = File.Exists(outputFile);
			if (flag)
			{
				// The old file is removed before loading, so if loading or export throws, no file
				// is left at that path.
				File.Delete(outputFile);
			}
			bool flag2 = !string.IsNullOrEmpty(directoryName) && !Directory.Exists(directoryName);
			if  (flag2)
			{
				Directory.CreateDirectory(directoryName);
			}
			using (ReportDocument crystalReport = new ReportDocument())
			{
				this.LoadReport(printReportParameter, crystalReport);
				DiskFileDestinationOptions diskFileDestinationOptions = new DiskFileDestinationOptions
				{
					DiskFileName = outputFile
				};
				crystalReport.ExportOptions.DestinationOptions = diskFileDestinationOptions;
				crystalReport.ExportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
				crystalReport.ExportOptions.ExportFormatType = ExportFormatType.PortableDocFormat;
				crystalReport.Export();
			}
		}

		private void InputValidation(PrintReportParameter printReportParameter)
		{
			bool flag = string.IsNullOrEmpty(printReportParameter.ReportName);
			if (flag)
			{
				throw new Exception("Nome report non valorizzato.");
			}
			// Path.Combine discards the base when ReportName is rooted, so an absolute name is
			// checked as given.
			string text = Path.Combine(this._pathReportAndStatDiRete, "RPT", printReportParameter.ReportName);
			bool flag2 = !File.Exists(text);
			if (flag2)
			{
				throw new Exception(string.Format("Il report specificato non esiste: {0}", text));
			}
		}

		public void LoadReport(PrintReportParameter printReportParameter, ReportDocument crystalReport)
		{
			this.InputValidation(printReportParameter);
			string text = string.Empty;
			// ReportName is used as-is only when it has a backslash and contains "rpt" in any
			// case; "GaranziaCessione.rpt" becomes base\RPT\GaranziaCessione.rpt.
			bool flag = !printReportParameter.ReportName.Contains("\\") || !printReportParameter.ReportName.ToLower().Contains("rpt");
			if (flag)
			{
				text = Path.Combine(this._pathReportAndStatDiRete, "RPT", printReportParameter.ReportName);
			}
			else
			{
				text = printReportParameter.ReportName;
			}
			crystalReport.Load(text);
			PageMargins margins = default(PageMargins);
			// Margins are millimetres in the order top, bottom, left, right, converted to twips
			// (1440 per inch, 25.4 mm per inch): 10 mm gives 1440*10/25.4 = 566.9, truncated to
			// 566. If any of the first four is zero or negative, none are applied and the report
			// keeps its own margins.
			bool flag2 = printReportParameter.Margins.Length >= 4;
			if (flag2)
			{
				bool flag3 = printReportParameter.Margins.Take(4).Any((double x) => x <= 0.0);
				if (!flag3)
				{
					margins.topMargin = (int)(1440.0 * printReportParameter.Margins[0] / 25.4);
					margins.bottomMargin = (int)(1440.0 * printReportParameter.Margins[1] / 25.4);
					margins.leftMargin = (int)(1440.0 * printReportParameter.Margins[2] / 25.4);
					margins.rightMargin = (int)(1440.0 * printReportParameter.Margins[3] / 25.4);
					crystalReport.PrintOptions.ApplyPageMargins(margins);
				}
			}
			// When setting "AddSWConditionToCR" in tabImpostazioni equals "1", the caller's
			// formula is ANDed onto the report's own. Otherwise the report's formula is replaced
			// by the caller's, even when that is empty.
			bool addSWCondition = false;
			using (VelroVelModelContext velroVelModelContext = GlobalSettings.GetVelroVelModelContext(null))
			{
				string value = (from x in velroVelModelContext.tabImpostazioni
				where x.descrizione == "AddSWConditionToCR"
				select x.Valore).FirstOrDefault<string>();
				bool flag4 = value != null && value == "1";
				if (flag4)
				{
					addSWCondition = true;
				}
			}
			if (addSWCondition)
			{
				bool flag5 =  !string.IsNullOrEmpty(printReportParameter.RecordSelectionFormula);
				if (flag5)
				{
					// With no formula saved in the report, the caller's formula is used alone,
					// avoiding a leading " AND ".
					bool flag6 = crystalReport.RecordSelectionFormula == "";
					if (flag6)
					{
						crystalReport.RecordSelectionFormula = printReportParameter.RecordSelectionFormula;
					}
					else
					{
						// Example: "{T.a} = 1" and "{T.b} = 2" give "{T.a} = 1 AND {T.b} = 2".
						crystalReport.RecordSelectionFormula = crystalReport.RecordSelectionFormula + " AND " + printReportParameter.RecordSelectionFormula;
					}
				}
			}
			else
			{
				crystalReport.RecordSelectionFormula = printReportParameter.RecordSelectionFormula;
			}
			crystalReport.Refresh();
			crystalReport.PrintOptions.CustomPaperSource = new System.Drawing.Printing.PaperSource
			{
				RawKind = 15
			};
			// Runs after the formula is set; PreparaReport changes the logon of every table and
			// refreshes again.
			this.PreparaReport(crystalReport);
		}

		/// <summary>
		/// Applies one ConnectionInfo built from the connection string to every table of the main
		/// report and of each subreport, and returns the same document. When a table's connectivity
		/// test passes, its Location keeps only the part after the last dot, e.g. "Db.dbo.Clienti"
		/// becomes "Clienti". A name without a dot stays whole, because LastIndexOf gives -1 and
		/// Substring starts at 0.
		/// </summary>
		private ReportDocument PreparaReport(ReportDocument rpt)
		{
			SqlConnectionStringBuilder sqlConnectionStringBuilder = new SqlConnectionStringBuilder(this._connectionString);
			string dataSource = sqlConnectionStringBuilder.DataSource;
			string initialCatalog = sqlConnectionStringBuilder.InitialCatalog;
			string userID = sqlConnectionStringBuilder.UserID;
			string password = sqlConnectionStringBuilder.Password;
			Database database = rpt.Database;
			Tables tables = database.Tables;
			TableLinks links = database.Links;
			TableLogOnInfo tableLogOnInfo = null;
			ConnectionInfo connectionInfo = new ConnectionInfo
			{
				ServerName = dataSource,
				Password = password,
				UserID = userID,
				DatabaseName = initialCatalog
			};
			for (int i = 0; i < tables.Count; i++)
			{
				Table table = tables[i];
				tableLogOnInfo = table.LogOnInfo;
				tableLogOnInfo.ConnectionInfo = connectionInfo;
				table.ApplyLogOnInfo(tableLogOnInfo);
				bool flag = table.TestConnectivity();
				if (flag)
				{
					table.Location = table.Location.Substring(table.Location.LastIndexOf(".") + 1);
				}
			}
			for (int j = 0; j < rpt.Subreports.Count; j++)
			{
				// Each subreport is opened by name and its tables replace the main report's in the
				// loop variable.
				tables = rpt.OpenSubreport(rpt.Subreports[j].Name).Database.Tables;
				foreach (Table table2 in tables)
				{
					tableLogOnInfo = table2.LogOnInfo;
					tableLogOnInfo.ConnectionInfo = connectionInfo;
					table2.ApplyLogOnInfo(tableLogOnInfo);
					bool flag2 = table2.TestConnectivity();
					if (flag2)
					{
						table2.Location = table2.Location.Substring(table2.Location.LastIndexOf(".") + 1);
					}
				}
			}
			// Final refresh so data is read through the new logon information.
			rpt.Refresh();
			return rpt;
		}
	}
}
