/*
 * Imports rows from one sheet of an .xlsx workbook through NPOI and passes each row, as an array
 * of cell texts, to the subclass's ExcelImportBL. ImportExcel first calls BeforeImportExcel, then
 * reads the header row into colonneIntestazione, then walks the data rows from the start row to
 * the last row inclusive. Row, sheet and header indices are zero-based. By default, data starts at
 * row 1 of sheet 0 and the header is row 0.
 */
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace VelroVel.Service.Excel
{
    public abstract class BaseExcelImportService : BaseDALService
    {
        private readonly string _excelFile;
        private readonly int _sheetNumber;
        private readonly int _startRow;
        private readonly int _headerRow;

        protected string[] colonneIntestazione { get; private set; }

        protected BaseExcelImportService(OptionManagerIdentifier optionManagerIdentifier, string excelFile,
            int? startRow = null, int? sheetNumber = null, int? headerRow = null) : base(optionManagerIdentifier)
        {
            _excelFile = excelFile;
            _startRow = startRow ?? 1;
            _sheetNumber = sheetNumber ?? 0;
            _headerRow = headerRow ?? 0;
        }

        /// <summary>
        /// Opens the workbook on its own and returns the zero-based index of the sheet's last row,
        /// so a sheet with rows 0 to 50 gives 50.
        /// </summary>
        public int GetLastRowNum()
        {
            var wb = new XSSFWorkbook(_excelFile);
            var sheet = (XSSFSheet)wb.GetSheetAt(_sheetNumber);
            return sheet.LastRowNum;
        }

        protected abstract void ExcelImportBL(string[] fields);

        /// <summary>
        /// Runs once before the rows are read; subclasses prepare their state here.
        /// </summary>
        protected virtual void BeforeImportExcel()
        {
        }

        public void ImportExcel()
        {
                BeforeImportExcel();

                XSSFWorkbook wb = new XSSFWorkbook(_excelFile);


                var sheet = (XSSFSheet)wb.GetSheetAt(_sheetNumber);

                List<string> SrHeaderFields = new List<string>();

                var header = sheet.GetRow(_headerRow);
                // NPOI's LastCellNum is one past the last cell index, so this inclusive bound adds
                // one trailing empty string. Missing cells become empty strings so that positions
                // stay aligned with columns. The header row must exist, because GetRow returns
                // null otherwise.
                for (var j = 0; j <= header.LastCellNum; j++)
                {
                    var cell = header.GetCell(j);
                    if (cell == null)
                    {
                        SrHeaderFields.Add(string.Empty);
                    }
                    else
                    {
                        SrHeaderFields.Add(cell.ToString());
                    }
                }

                if (SrHeaderFields.Any())
                {
                    colonneIntestazione = SrHeaderFields.ToArray();
                }

                // Rows absent from the sheet are skipped. A row with no cells has LastCellNum -1,
                // yields no fields and is not passed on.
                for (int i = _startRow; i <= sheet.LastRowNum; i++)
                {
                    List<string> SrFields = new List<string>();
                    var row = sheet.GetRow(i);

                    if (row == null)
                        continue;

                    // lunghezza variabile per ogni riga: https://exceljet.net/glossary/last-cell-in-row
                    for (var j = 0; j <= row.LastCellNum; j++)
                    {
                        var cell = row.GetCell(j);
                        if (cell == null)
                        {
                            SrFields.Add(string.Empty);
                        }
                        else
                        {
                            SrFields.Add(cell.ToString());
                        }
                    }

                    if (SrFields.Any())
                    {
                        ExcelImportBL(SrFields.ToArray());
                    }
                }
        }
    }
}
