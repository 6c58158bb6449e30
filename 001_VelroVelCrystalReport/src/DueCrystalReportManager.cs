/*
 * Wraps loose string arguments into a DTOConnToken and a PrintReportParameter, then hands them to
 * a new PrintReport for preview, direct printing or PDF export. Every public method returns true;
 * failures come out as exceptions from the called code, never as false.
 */
using VelroVel.ORM;

namespace VelroVel.CrystalReport
{
	/// <summary>
	/// Gestisce la stampa del report tramite Crystal Reports
	/// </summary>
	public class DueCrystalReportManager
	{
		private DTOConnToken MakeConnToken(string server, string username, string password, string dataBase)
		{
			return new DTOConnToken
			{
				DatabaseName = dataBase,
				Password = password,
				UserName = username,
				ServerName = server
			};
		}

		/// <summary>
		/// Margins are split on semicolons, not commas: "10;10;15;15" gives [10, 10, 15, 15],
		/// parsed with the current culture. Missing or unparsable entries stay 0, so LoadReport
		/// then skips margins entirely. A null margin string throws on Split.
		/// </summary>
		private PrintReportParameter MakeReportParameter(string report, string printer, string where, string marginiCommaSeparated, int NumCopie)
		{
			PrintReportParameter printReportParameter = new PrintReportParameter
			{
				NumberOfCopies = NumCopie,
				PrinterName = printer,
				ReportName = report,
				RecordSelectionFormula = where
			};
			string[] array = marginiCommaSeparated.Split(new char[]
			{
				';'
			});
			printReportParameter.Margins = new double[4];
			for (int i = 0; i < 4; i++)
			{
				bool flag = array.Length > i;
				if (flag)
				{
					double num = 0.0;
					bool flag2 = double.TryParse(array[i], out num);
					if (flag2)
					{
						printReportParameter.Margins[i] = num;
					}
				}
			}
			return printReportParameter;
		}

		/// <param name="report">indirizzo relativo del report dalla cartella RPT in poi, es.: GaranziaCessione.rpt</param>
		/// <param name="server">nome del server sql</param>
		public bool ShowReport(string report, string server, string username, string password, string database, string whereValue, string marginiCommaSeparated, string pathReportAndStatDiRete)
		{
			// Printer and copy count are unused by the preview path, so an empty name and 0 copies
			// are passed.
			new PrintReport().PreviewReport(this.MakeConnToken(server, username, password, database), this.MakeReportParameter(report, string.Empty, whereValue, marginiCommaSeparated, 0), pathReportAndStatDiRete);
			return true;
		}

		public bool PrintReport(string report, string server, string username, string password, string database, string whereValue, string marginiCommaSeparated, string printerName, int numCopie, string pathReportAndStatDiRete)
		{
			// A copy count of zero or less becomes 1.
			new PrintReport().StampaReport(this.MakeConnToken(server, username, password, database), this.MakeReportParameter(report, printerName, whereValue, marginiCommaSeparated, (numCopie <= 0) ? 1 : numCopie), pathReportAndStatDiRete);
			return true;
		}

		public bool ExportReport(string report, string server, string username, string password, string database, string whereValue, string marginiCommaSeparated, string pdfFullName, string pathReportAndStatDiRete)
		{
			// Export uses no printer, so an empty printer name and 0 copies are passed.
			new PrintReport().EsportaReport(this.MakeConnToken(server, username, password, database), this.MakeReportParameter(report, "", whereValue, marginiCommaSeparated, 0), pdfFullName, pathReportAndStatDiRete);
			return true;
		}
	}
}
