/*
 * Runs one report request through a fresh CrystalReportService built from the token's connection
 * string and the report base path. Printing and export leave the ReportDocument to the service.
 * Preview creates the document itself and keeps it alive until the preview window closes.
 */
using VelroVel.CrystalReport;
using VelroVel.DTO;
using VelroVel.ORM;
using System.Data.OleDb;
using System.Drawing.Printing;

namespace VelroVel.CrystalReport
{
	public class PrintReport
	{
		/// <summary>
		/// One instance per PrintReport, shared by every service it creates.
		/// </summary>
		private OptionManagerIdentifier OptionManagerIdentifier { get; } = new OptionManagerIdentifier();

		/// <summary>
		/// Metodo diretto per fare la stampa, senza preview il metodo stampa direttamente il documento
		/// sulla stampante indicata o, se non indicata, sulla stampante predefinita di Windows
		/// </summary>
		public void StampaReport(DTOConnToken connection, PrintReportParameter parametri, string pathReportAndStatDiRete)
		{
			CrystalReportService crsrv = new CrystalReportService(OptionManagerIdentifier, connection.ConnectionString, pathReportAndStatDiRete);
			crsrv.PrintReportDirect(parametri);
		}
		public void EsportaReport(DTOConnToken connection, PrintReportParameter parametri, string pdfName, string pathReportAndStatDiRete)
		{
			CrystalReportService crsrv = new CrystalReportService(OptionManagerIdentifier, connection.ConnectionString, pathReportAndStatDiRete);
			crsrv.ExportReportToPdf(parametri, pdfName);
		}

		public void PreviewReport(DTOConnToken connection, PrintReportParameter parametri, string pathReportAndStatDiRete)
		{
			CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
			CrystalReportService crsrv = new CrystalReportService(OptionManagerIdentifier, connection.ConnectionString, pathReportAndStatDiRete);
			crsrv.LoadReport(parametri, rpt);
			// Show is non-modal and returns at once, so the document cannot sit in a using block;
			// both the document and the form are disposed only when the window closes.
			var frm = new frmReportPreveview(rpt);
			frm.Closed += (sender, e) =>
			{
				//cleanup
				rpt.Dispose();
				frm.Dispose();
			};
			frm.Show();
		}
	}
}
