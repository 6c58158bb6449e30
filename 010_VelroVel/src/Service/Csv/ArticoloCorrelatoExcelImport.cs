/*
 * Imports related-article links from spreadsheet rows. The base class hands each row to
 * ExcelImportBL, which first raises an event with the raw fields. It then looks up the article by
 * the code in column B. If that article exists and column E is not empty, it stores the
 * semicolon-separated codes in column E as the article's related articles. Both services are built
 * once in the constructor and reused for every row.
 */
using System;
using System.Linq;
using VelroVel.DTO;
using VelroVel.Service;
using VelroVel.Service.Excel;

namespace VelroVel.Service.Csv
{
    public class ArticoloCorrelatoExcelImport : BaseExcelImportService
    {
        private readonly ArticoloCorrelatoService _articoloCorrelatoService;
        private readonly ArticoloService _articoloService;

        public event EventHandler<string[]> ArticoloCorrelatoExcelImporting;
        public ArticoloCorrelatoExcelImport(OptionManagerIdentifier optionManagerIdentifier, string excelFile, int? startRow = null, int? sheetNumber = null) : base(optionManagerIdentifier, excelFile, startRow, sheetNumber)
        {
            _articoloService = new ArticoloService(OptionManagerIdentifier);
            _articoloCorrelatoService = new ArticoloCorrelatoService(OptionManagerIdentifier);
        }

        protected virtual void OnBeforeArticoloCorrelatoExcelImporting(string[] fields)
        {
            ArticoloCorrelatoExcelImporting?.Invoke(this, fields);
        }

        protected override void ExcelImportBL(string[] fields)
        {
            // The event fires before any check, so subscribers also see rows that are skipped
            // below.
            OnBeforeArticoloCorrelatoExcelImporting(fields);

            var codiceArticolo = fields[1]; // colonna B
            var codiceArticoloCorrelato = fields[4]; //Colonna E

            // Only the first article returned for the code is used, and a row with an unknown code
            // is skipped without error.
            var articolo = _articoloService.GetByCodice(codiceArticolo).FirstOrDefault();

            if (articolo == null)
                return;

            if(string.IsNullOrEmpty(codiceArticoloCorrelato))
                return;

            // Empty entries are dropped, so "A1;;B2;" yields the two codes A1 and B2.
            _articoloCorrelatoService.InsertByCodiciArticoloCorrelati(new ImportArticoliCorrelati()
            {
                IdArticolo = articolo.Id,
                CodiciArticoliCorrelati = codiceArticoloCorrelato.Split(";".ToCharArray(),StringSplitOptions.RemoveEmptyEntries).ToList()
            });
        }
    }
}
