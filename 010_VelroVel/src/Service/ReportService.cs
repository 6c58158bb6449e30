/*
 * Maps document types to report file prefixes and Crystal Reports record-selection formulas, and
 * lists the report files available for a document type. The causale-based methods load the causale
 * through CausaleService. They resolve it to DDT when its Ddt flag is set, to Fattura when Fatture
 * is set, and otherwise return an empty string. GetReportsByTipoDocumento scans the RPT folder
 * under the configured report path and pairs each file with the printers StampanteService
 * associates with it, falling back to the system printers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.Service
{
    public class ReportService : BaseDALService
    {
        private readonly DTOStampanteReportInput _dtoStampanteReportInput;
        private readonly CausaleService _causaleService;

        public ReportService(OptionManagerIdentifier optionManagerIdentifier, DTOStampanteReportInput dtoStampanteReportInput) : base(optionManagerIdentifier)
        {
            _causaleService = new CausaleService(optionManagerIdentifier);
            _dtoStampanteReportInput = dtoStampanteReportInput;
        }

        /// <summary>
        /// Any type not listed, or any type added to the enum later, throws NotImplemented.
        /// </summary>
        public static string GetPrefissoModelliReport(TipoDocumento tipoDocumento)
        {
            switch (tipoDocumento)
            {
                case TipoDocumento.DDT:
                    return "DD";
                case TipoDocumento.Fattura:
                    return "FV";
                case TipoDocumento.MovimentoMagazzino:
                case TipoDocumento.MovimentoMagazzinoAutomatico:
                    return "MM";
                case TipoDocumento.Etichette:
                    return "ETICH";
                case TipoDocumento.PackingList:
                    return "PR";
                case TipoDocumento.OrdineCliente:
                    return "OC";
                case TipoDocumento.OrdineFornitore:
                    return "OF";
                default:
                    throw new FwkException(tipoDocumento + " non implementato in funzione - GetPrefissoModelliReport -", (int)EnumeratoriDTO.EnumErrorDtoService.NotImplemented);
            }
        }

        public string GetPrefissoModelliReportFromCausale(int idCausale)
        {
            var dtoCausale = _causaleService.GetById(idCausale);

            if (dtoCausale == null)
            {
                throw new FwkException($"Causale non trovata in anagrafica. id: {idCausale}", (int)EnumeratoriDTO.EnumErrorDtoService.CausaleNotFound);
            }

            // Ddt is checked first, so a causale flagged both Ddt and Fatture yields the DDT
            // prefix "DD".
            if (dtoCausale.Ddt)
            {
                return GetPrefissoModelliReport(TipoDocumento.DDT);
            }
            else if (dtoCausale.Fatture)
            {
                return GetPrefissoModelliReport(TipoDocumento.Fattura);
            }

            return string.Empty;
        }

        public static string GetDescrizioneReportFromName(string reportName, TipoDocumento tipoDocumento)
        {
            // Strips the prefix with its underscore and the extension. For example,
            // "FV_Standard.2rpt" with Fattura becomes "Standard". Replace removes every
            // occurrence, not only the leading one.
            return reportName.Replace($"{GetPrefissoModelliReport(tipoDocumento)}_", "").Replace(".2rpt", "");
        }

        public string GetDisplayName(string reportName)
        {
            if (reportName == null) return null;
            // Keeps the text after the first underscore and drops its last five characters. For
            // example, "FV_Standard.2rpt" becomes "Standard.2rpt" and then "Standard". A name with
            // no underscore is kept whole, because IndexOf returns -1 and adding 1 gives index 0.
            var fileName = reportName?.Substring(reportName.IndexOf("_", StringComparison.Ordinal) + 1);
            fileName = fileName?.Remove(fileName.Length - 5);
            return fileName;
        }

        public List<DTOReport> GetReportsByTipoDocumento(TipoDocumento tipoDocumento)
        {
            var listDtoReport = new List<DTOReport>();
            string prefissoModelli = GetPrefissoModelliReport(tipoDocumento);

            string path = Path.Combine(OptionManagerService.PathReportStatRete.OptionValue, "RPT");
            
            if (!Directory.Exists(path))
            {
                throw new FwkException($"La directory dei report non esiste: {path}",
                    (int)EnumeratoriDTO.EnumErrorDtoService.OptionRptReportPathIsNullOrEmpty);
            }

            // The wildcard pattern requires the prefix followed by an underscore. The extension is
            // then checked with a case-sensitive EndsWith.
            var files = Directory.EnumerateFiles(path, prefissoModelli + "_*", SearchOption.TopDirectoryOnly)
                                        .Where(s => s.EndsWith(".2rpt"))
                                        .Select(fullFilename => Path.GetFileName(fullFilename));

            // The system printer list is fetched once and assigned to every report that has no
            // printers of its own.
            var listStampantiSO = new StampanteService(OptionManagerIdentifier).GetStampantiSO();

            foreach (var file in files)
            {
                var listDTOStampanteBackOffice =
                    new StampanteService(OptionManagerIdentifier).GetStampantiReport(file, _dtoStampanteReportInput);

                if (!listDTOStampanteBackOffice.Any())
                {
                    listDTOStampanteBackOffice = listStampantiSO;
                }

                var dtoReport = new DTOReport()
                {
                    NomeReport = file,
                    DescrizioneReport = GetDescrizioneReportFromName(file, tipoDocumento),
                    DTOStampantiAssociate = listDTOStampanteBackOffice 
                };

                listDtoReport.Add(dtoReport);
            }

            return listDtoReport;
        }

        public static string GetCrystalReportFilterByTipoDocumento(TipoDocumento tipoDocumento, int filterId)
        {
            switch (tipoDocumento)
            {
                case TipoDocumento.DDT:
                case TipoDocumento.MovimentoMagazzino:
                case TipoDocumento.MovimentoMagazzinoAutomatico:
                    // DDT and both warehouse-movement types filter on the warehouse header table.
                    // For example, DDT with filterId 42 gives "{tabTestateMagazzino.IdTestata} =
                    // 42".
                    return "{tabTestateMagazzino.IdTestata} = " + filterId;
                case TipoDocumento.Fattura:
                    return "{tabTestateFatture.IdTestata} = " + filterId;
                case TipoDocumento.Etichette:
                    return "{TabGridEtichette.IdUtente} = " + filterId;
                case TipoDocumento.OrdineFornitore:
                    return "{tabTestateOrdiniFornitore.idOrdine} = " + filterId;
                // PackingList and OrdineCliente have a file prefix but no filter here, so they
                // throw.
                default:
                    throw new FwkException($@"{tipoDocumento} non implementato in funzione - GetPrefissoModelliReport -", (int)EnumeratoriDTO.EnumErrorDtoService.NotImplemented);
            }
        }

        public string GetCrystalReportFilterByCausale(int idCausale, int filterId)
        {
            var dtoCausale = _causaleService.GetById(idCausale);

            if (dtoCausale == null)
            {
                throw new FwkException($"Causale non trovata in anagrafica. id: {idCausale}", (int)EnumeratoriDTO.EnumErrorDtoService.CausaleNotFound);
            }

            // Resolves the causale the same way as GetPrefissoModelliReportFromCausale: Ddt first,
            // then Fatture, otherwise an empty string.
            if (dtoCausale.Ddt)
            {
                return GetCrystalReportFilterByTipoDocumento(TipoDocumento.DDT, filterId);
            }
            else if (dtoCausale.Fatture)
            {
                return GetCrystalReportFilterByTipoDocumento(TipoDocumento.Fattura, filterId);
            }

            return string.Empty;
        }
    }

}
