/*
 * The printing part of CommonServices: it needs the report engine (CrystalReportService).
 */
using System;
using System.Linq;
using VelroVel.CrystalReport;
using VelroVel.DTO.Documenti;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.Service
{
    public partial class CommonServices
    {
        /// <summary>
        /// Prints the created document with the report, printer and copies the request names
        /// (nothing when no print settings were sent or the printer is "Non stampare").
        /// </summary>
        public void StampaDocumento(DTOCreaDocumentoDaCollo dtoCreaDocumentoDaCollo, int? idDocumento, string[] infoDocumento)
        {
            var stampa = dtoCreaDocumentoDaCollo?.DtoStampaReport;
            if (stampa == null || !idDocumento.HasValue || stampa.NomeStampante == "Non stampare")
                return;
            try
            {
                var printReportParameter = new PrintReportParameter
                {
                    NumberOfCopies = stampa.NumeroCopie,
                    ReportName = stampa.NomeReport,
                    PrinterName = stampa.NomeStampante,
                    RecordSelectionFormula = ReportService.GetCrystalReportFilterByTipoDocumento(dtoCreaDocumentoDaCollo.TipoDocumento, idDocumento.Value)
                };
                new CrystalReportService(OptionManagerIdentifier).PrintReportDirect(printReportParameter);
            }
            catch (Exception ex)
            {
                throw new FwkException($"Il documento è stato creato ma non sono riuscito a stamparlo. {string.Join(" - ", (infoDocumento ?? new string[0]).Where(x => !string.IsNullOrEmpty(x)))}", ex, (int)ExceptionMessage.CrystalReportNonValido);
            }
        }
    }
}
