/*
 * Reads and writes Excel workbooks with NPOI, and exports SQL query results as workbooks or CSV.
 * GetDTOFromFile maps a sheet's header row onto DTO properties by name. GetExcelFromDTO writes
 * each DTO property as a column. Both go through the Converters table, which only knows bool,
 * string and double, and ValidaTipoDTO rejects any other property type first. GetExcelFromSql and
 * GetCsvFromSql split a batch on #GO# and run each part on one SqlConnection, opening and closing
 * it around each query. FillReport chains GetExcelFromSql, CreateFile and optionally EseguiMacro,
 * which drives an installed Excel through COM.
 */
using VelroVel.DTO;
using NPOI.POIFS.FileSystem;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using static VelroVel.DTO.EnumeratoriDTO;
using System.IO;
using System.Linq;

namespace VelroVel.Service
{
    /// <summary>
    /// GetVelroVelModelContext supplies the default connection string whenever a SQL method gets no
    /// connectionString.
    /// </summary>
    public class ExcelService : BaseDALService
    {
        /// <summary>
        /// Leaves _templateExcel and _memoryStreamForExcel null and _startSheet at 1, so FillReport
        /// on an instance built here starts from an empty workbook.
        /// </summary>
        public ExcelService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        private readonly string _templateExcel;
        private readonly MemoryStream _memoryStreamForExcel;
        /// <summary>
        /// One-based index of the first sheet GetExcelFromSql fills; it stays 1 unless the other
        /// constructor parses a positive tbTags.
        /// </summary>
        private readonly int _startSheet = 1;

        /// <summary>
        /// Service for the scheduled reports: the template (a file, or the workbook in
        /// MemoryStreamforExcell) is filled from the start sheet given in tbTags (one-based).
        /// </summary>
        public ExcelService(string templateExcel, MemoryStream MemoryStreamforExcell = null, string tbTags = "1") : base()
        {
            _templateExcel = templateExcel;
            _memoryStreamForExcel = MemoryStreamforExcell;
            // A tbTags that is not an integer, or is zero or negative, keeps the default of 1; "3"
            // makes the first query fill the third sheet (index 2).
            if (int.TryParse(tbTags, out var startSheet) && startSheet > 0)
                _startSheet = startSheet;
        }

        /// <summary>
        /// Fills the template with one sheet per query, saves it as savePath\fileName and, when
        /// asked, runs its auto macros. Nothing is saved when no query returns rows.
        /// </summary>
        public void FillReport(List<string> sqls, bool runMacro, string savePath, string fileName)
        {
            var template = _templateExcel;
            if (_memoryStreamForExcel != null)
            {
                // A workbook passed in memory is written to a temporary file, because
                // GetExcelFromSql opens a template only by path.
                template = Path.GetTempFileName();
                CreateFile(_memoryStreamForExcel, template);
            }
            // Joins the queries with the same #GO# separator that GetQueryBySeparator splits on,
            // so each list entry gets its own sheet slot; the null connection string selects the
            // default from the model context.
            var excel = GetExcelFromSql(string.Join("#GO#", sqls), null, template, _startSheet);
            // Null means every query returned no rows; in that case no file is written and no
            // macro runs.
            if (excel == null)
                return;
            var pathFile = Path.Combine(savePath, fileName);
            CreateFile(excel, pathFile);
            // EseguiMacro opens the saved file by path, so it must run after CreateFile.
            if (runMacro)
                EseguiMacro(pathFile);
        }

        /// <summary>
        ///     estrapola da unn file Excel passato come parametro la lista dei Dto passato come parametro
        /// </summary>
        /// <typeparam name="T">Tipo del DTO </typeparam>
        /// <param name="filename">Path con nome e Estensione</param>
        /// <returns></returns>
        public List<T> GetDTOFromFile<T>(string filename, int numeroSheet) where T : new()
        {
            // Fails before the file is opened if any DTO property type has no converter.
            ValidaTipoDTO(typeof(T));

            if (!File.Exists(filename))
                throw new ArgumentException(FwkMessage.FileNonValido);


            using (var fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                var listaDto = new List<T>();
                var listaParametri = new List<string>();
                var workbook = WorkbookFactory.Create(fileStream);

                // numeroSheet is zero-based: with 3 sheets, 0 to 2 pass and 3 throws.
                if (numeroSheet + 1 > workbook.NumberOfSheets)
                    throw new ArgumentException(FwkMessage.SheetNonValido);

                var sheet = workbook.GetSheetAt(numeroSheet);

                if (sheet.PhysicalNumberOfRows <= 0)
                    throw new ArgumentException(FwkMessage.SheetNonHaRighe);

                //Determina Parametri
                var parentRow = sheet.GetRow(0);
                // Row 0 is the header; its text values are the property names that the columns map
                // to.
                if (parentRow.PhysicalNumberOfCells <= 0)
                    throw new ArgumentException(FwkMessage.SheetNonHaRighe);
                for (var i = 0; i < parentRow.PhysicalNumberOfCells; i++)
                {
                    // Empty header cells are skipped, but the list index j is later used as the
                    // column index, so the headers are expected to run contiguously from the first
                    // column.
                    var cell = parentRow.GetCell(i).StringCellValue;
                    if (!string.IsNullOrEmpty(cell))
                        listaParametri.Add(cell);
                }

                if (!listaParametri.Any())
                    throw new ArgumentException(FwkMessage.SheetNonHaRighe);

                // Each row from 1 to PhysicalNumberOfRows-1 becomes one DTO, in sheet order.
                for (var i = 1; i < sheet.PhysicalNumberOfRows; i++)
                {
                    var row = sheet.GetRow(i);


                    var newDto = new T();

                    for (var j = 0; j < listaParametri.Count; j++)
                    {
                        var currentCell = row.GetCell(j);

                        // Header text must match a public property name exactly; a column with no
                        // matching property is ignored.
                        var propertyInfo = typeof(T).GetProperty(listaParametri[j]);
                        //verifica se il dto ha un parametro relativo alla colonna corrente del excel
                        if (propertyInfo == null) continue;


                        // The converter is found by exact property type, and ValidaTipoDTO has
                        // already checked the type names, so this finds the bool, string or double
                        // entry.
                        var converter =
                            Converters.FirstOrDefault(x => x.TipoCampo == propertyInfo.PropertyType);
                        if (converter == null) throw new ArgumentException();

                        // The converter reads the cell as text through GetStringValue and parses
                        // it. A bool or double cell that does not parse leaves the property at its
                        // default, while a string property receives the text even when it is
                        // empty.
                        converter.SetDtoProperty(newDto, listaParametri[j], converter, currentCell, typeof(T));
                    }

                    listaDto.Add(newDto);
                }


                return listaDto;
            }
        }

        /// <summary>
        ///     Restituisce un file Excel valorizzato di dati passati come parametro sottoforma di DTO
        /// </summary>
        /// <typeparam name="T"> Tipo del DTO con cui è stato chiamato il metodo </typeparam>
        /// <param name="ListOfDTO"> lista di DTO convertiti in Excel </param>
        /// <returns></returns>
        public MemoryStream GetExcelFromDTO<T>(List<T> ListOfDTO)
        {
            // Same check as in GetDTOFromFile: only bool, string and double properties pass,
            // compared by type name.
            ValidaTipoDTO(typeof(T));


            // AllowClose is false while NPOI writes, so a Close during Write is ignored and the
            // stream stays usable; it is set back to true before returning.
            var memoryStream = new NpoiMemoryStream
            {
                AllowClose = false
            };


            XSSFWorkbook hssfworkbook = new XSSFWorkbook();
            // All DTOs go on one sheet named Dati: row 0 holds property names and row j holds
            // ListOfDTO[j-1].
            var sheet1 = hssfworkbook.CreateSheet("Dati");

            var row = sheet1?.CreateRow(0);

            // Column order follows the order that GetProperties returns.
            var allProperties = typeof(T).GetProperties().ToArray();

            for (var i = 0; i < allProperties.Length; i++)
            {
                row.CreateCell(i).SetCellValue(allProperties[i].Name);

                for (var j = 1; j <= ListOfDTO.Count; j++)
                {
                    // Data rows are created only while filling the first column, and later columns
                    // reach them with GetRow. An empty list yields only the header row.
                    if (i == 0)
                        sheet1.CreateRow(j);
                    var cell = sheet1.GetRow(j).CreateCell(i);

                    //Prendo il valore della proprietà del valore dell'item corrente dalla lista
                    var ValoreProprieta = ListOfDTO[j - 1].GetPropertyValue(allProperties[i].Name);

                    // Matched by type name rather than by type, the same way ValidaTipoDTO checks.
                    var convert = Converters.FirstOrDefault(x => x.TipoCampo.Name.Equals(allProperties[i].PropertyType.Name));
                    if (convert == null) throw new ArgumentException();

                    // A null value still sets the cell type but writes no value.
                    convert.SetCellValue(cell, convert, ValoreProprieta);
                }
            }


            hssfworkbook.Write(memoryStream);
            memoryStream.Flush();
            // Rewinding lets the caller read the workbook from the start, and restoring AllowClose
            // lets the caller dispose the stream normally.
            memoryStream.Seek(0, SeekOrigin.Begin);
            memoryStream.AllowClose = true;

            return memoryStream;
        }

        /// <summary>
        /// Runs each #GO#-separated query and writes its rows to a sheet, starting at the one-based
        /// startSheet of the template or of a new workbook. Returns null when no query returned
        /// rows, otherwise a rewound stream holding the workbook.
        /// </summary>
        public MemoryStream GetExcelFromSql(string sql, string connectionString = null, string templateExcel = null, int startSheet = 1)
        {
            using (var connection = new SqlConnection(connectionString ?? GetVelroVelModelContext().Database.Connection.ConnectionString))
            {
                var memoryStream = new NpoiMemoryStream
                {
                    AllowClose = false
                };

                // A template is opened by file path; without one the workbook starts with no
                // sheets.
                var excel = string.IsNullOrEmpty(templateExcel) ? new XSSFWorkbook() : new XSSFWorkbook(templateExcel);

                var queries = GetQueryBySeparator(sql);
                var countSheet = 0;
                var oneSheet = false;
                // The styles are created once per workbook and shared by every data cell of every
                // sheet.
                var csNumeri = excel.CreateCellStyle();
                csNumeri.DataFormat = excel.CreateDataFormat().GetFormat("#,##0.#0");
                var csInteri = excel.CreateCellStyle();
                csInteri.DataFormat = excel.CreateDataFormat().GetFormat("#,##0");
                var csDate = excel.CreateCellStyle();
                csDate.DataFormat = excel.CreateDataFormat().GetFormat("dd-MM-yyyy");
                
                foreach (var query in queries)
                {
                    // countSheet grows for every query, including empty ones, so an empty result
                    // still uses up its sheet slot. With startSheet 2, the third query goes to
                    // index 1+2=3 even if the second returned nothing.
                    countSheet++;
                    var cmd = new SqlCommand(query, connection);
                    // A timeout of 0 lets a query run with no time limit.
                    cmd.CommandTimeout = 0;
                    var dt = new DataTable();
                    var da = new SqlDataAdapter(cmd);
                    // The connection is opened and closed around each Fill, so the same
                    // SqlConnection serves every query in turn.
                    connection.Open();
                    da.Fill(dt);
                    connection.Close();
                    var rowCount = dt.Rows.Count;
                    var columnCount = dt.Columns.Count;
                    if (rowCount != 0)
                    {
                        oneSheet = true;
                        XSSFSheet sheet = null;
                        // Zero-based sheet index: startSheet 1 and the first query give 0.
                        var indexSheetCount = startSheet - 1 + (countSheet - 1);
                        // Existing template sheets are written over in place. Past the last sheet,
                        // new sheets are named Dati plus the query's position, such as Dati3.
                        if (indexSheetCount < excel.NumberOfSheets)
                        {
                            sheet = (XSSFSheet)excel.GetSheetAt(indexSheetCount);
                        }
                        else
                        {
                            sheet = (XSSFSheet)excel.CreateSheet("Dati" + countSheet);
                        }
                        var row1 = sheet?.GetRow(0);
                        if (row1 == null) row1 = sheet?.CreateRow(0);
                        for (var j = 0; j < columnCount; j++)
                        {
                            // Cells already in the template are reused, so header cells keep their
                            // template style.
                            var cell = row1.GetCell(j) ?? row1.CreateCell(j);
                            cell.SetCellValue(dt?.Columns[j].ColumnName);
                        }

                        for (var i = 0; i < rowCount; i++)
                        {
                            var r = dt.Rows[i];
                            var row = sheet?.GetRow(i + 1);
                            if (row == null) row = sheet?.CreateRow(i + 1);
                            for (var j = 0; j < columnCount; j++)
                            {
                                // A null value leaves the template cell as it is, or leaves no
                                // cell at all.
                                if (Convert.IsDBNull(r[j])) continue;
                                var cell = row.GetCell(j) ?? row.CreateCell(j);
                                // Byte, SByte and Single are in neither numeric test and fall
                                // through to the date or text branches.
                                if (IsIntType(r[j]?.GetType()))
                                {
                                    cell.CellStyle = csInteri;
                                    cell.SetCellType(CellType.Numeric);
                                    cell.SetCellValue(Convert.ToDouble(r[j]));
                                }
                                else if (IsVirgolaType(r[j]?.GetType()))
                                {
                                    cell.CellStyle = csNumeri;
                                    cell.SetCellType(CellType.Numeric);
                                    cell.SetCellValue(Convert.ToDouble(r[j]));
                                }
                                else if (IsDate(r[j]?.ToString()) || Type.GetTypeCode(r[j]?.GetType()) ==
                                    System.TypeCode.DateTime)
                                {
                                    cell.CellStyle = csDate;
                                    // A DateTime is turned into text with the current culture, so
                                    // it is written only if that text fits one of the two fixed
                                    // patterns; any other text throws and aborts the whole export.
                                    if (DateTime.TryParseExact(r[j].ToString(),
                                        "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture,
                                        DateTimeStyles.None, out DateTime dt2))
                                    {
                                        cell.SetCellValue(dt2);
                                    }
                                    else if (DateTime.TryParseExact(r[j].ToString(),
                                        "yyyy/MM/dd", CultureInfo.InvariantCulture,
                                        DateTimeStyles.None, out DateTime dt3))
                                    {
                                        cell.SetCellValue(dt3);
                                    }
                                    else
                                    {
                                        throw new FwkException("Excel non installato. Formato data non riconosciuto.", (int)DTO.Enumeratori.FwkErrorType.GENERIC);
                                    }
                                }
                                else
                                {
                                    // Everything else, booleans included, is written as text.
                                    cell.SetCellValue(r[j].ToString());
                                }
                            }
                        }
                        // Autosizing loops over every existing row and over each of its cell
                        // positions, so the same column can be sized once per row.
                        var rowCountsheet = sheet.PhysicalNumberOfRows;
                        for (var i = 0; i < rowCountsheet; i++)
                        {
                            var cellCountRow = sheet.GetRow(i).PhysicalNumberOfCells;
                            for (var j = 0; j < cellCountRow; j++)
                            {
                                sheet.AutoSizeColumn(j);
                                GC.Collect();
                            }
                        }
                    }
                }

                // oneSheet records whether any query had at least one row.
                if (!oneSheet)
                    return null;

                excel.Write(memoryStream);
                memoryStream.Flush();
                memoryStream.Seek(0, SeekOrigin.Begin);
                memoryStream.AllowClose = true;

                return memoryStream;
            }
        }
        /// <summary>
        /// Richiama le macro dell'excel
        /// </summary>
        /// <param name="pathFile"></param>
        /// <param name="excelXlRunAutoMacro"></param>
        public void EseguiMacro(string pathFile, ExcelXlRunAutoMacro excelXlRunAutoMacro = ExcelXlRunAutoMacro.xlAutoOpen)
        {
            if (string.IsNullOrEmpty(pathFile))
                throw new FwkException("Specificare il file.", (int)DTO.Enumeratori.FwkErrorType.EXCEL_FILE_NOT_FOUND);

            //Start Excel and get Application object.
            Type typeExcel = Type.GetTypeFromProgID("Excel.Application");
            // GetTypeFromProgID returns null when the Excel COM class is not registered on the
            // machine.
            if (typeExcel == null)
                throw new FwkException("Excel non installato. Funzionalità non disponibile.", (int)DTO.Enumeratori.FwkErrorType.EXCEL_NOT_INSTALL);

            // dynamic binds the COM members at run time, so no Excel interop types are needed at
            // compile time.
            dynamic excel = Activator.CreateInstance(typeExcel);

            // Type.Missing fills the optional parameters of Workbooks.Open after the path.
            dynamic workbook = excel.Workbooks.Open(pathFile,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            //E.XlRunautomacros => parameter 1 = XlRunautomacros, 2 = XlAutomacros.
            workbook.RunAutoMacros((int)excelXlRunAutoMacro);

            //Save the workbook and quit Excel.
            workbook.Save();
            // The workbook is saved before Close, so the changes made by the auto macros stay in
            // the file.
            workbook.Close();
            excel.Quit();

            excel = null;
            workbook = null;

            // After Quit, every EXCEL process without a main window title is ended, which can
            // include hidden Excel instances not started by this call.
            foreach (var t in Process.GetProcessesByName("EXCEL"))
            {
                if (t.MainWindowTitle.Length == 0)
                {
                    t.Kill();
                }
            }
        }

        /// <summary>
        /// Returns one CSV stream per #GO#-separated query, in query order; an empty result still
        /// gives a header-only stream. Values are written with ToString and joined by separator
        /// without quoting, and nulls become empty fields.
        /// </summary>
        public List<MemoryStream> GetCsvFromSql(string sql, string separator = ",", string connectionString = null)
        {
            var files = new List<MemoryStream>();
            using (var connection = new SqlConnection(connectionString ?? GetVelroVelModelContext().Database.Connection.ConnectionString))
            {
                var queries = GetQueryBySeparator(sql);
                foreach (string query in queries)
                {
                    var cmd = new SqlCommand(query, connection);
                    cmd.CommandTimeout = 0;
                    var dt = new DataTable();
                    var da = new SqlDataAdapter(cmd);
                    connection.Open();
                    da.Fill(dt);
                    connection.Close();
                    var memoryStream = new MemoryStream();
                    var writer = new StreamWriter(memoryStream);
                    var ncol = dt.Columns.Count;
                    for (int j = 0; j < ncol; j++)
                    {
                        writer.Write(dt.Columns[j]);
                        if (j < ncol - 1)
                        {
                            writer.Write(separator);
                        }
                    }
                    // NewLine is the writer's line terminator, which ends the header and each data
                    // row.
                    writer.Write(writer.NewLine);
                    foreach (DataRow r in dt.Rows)
                    {
                        for (int j = 0; j < ncol; j++)
                        {
                            if (!Convert.IsDBNull(r[j]))
                                writer.Write(r[j].ToString());
                            if (j < ncol - 1)
                            {
                                writer.Write(separator);
                            }
                        }
                        writer.Write(writer.NewLine);
                    }
                    // Flush moves the buffered text into the stream. The writer is not disposed,
                    // so the stream stays open but is left positioned at its end; CreateFile seeks
                    // to the start before copying.
                    writer.Flush();
                    files.Add(memoryStream);
                }
                return files;
            }
        }

        /// <summary>
        /// Rewinds the source first, so it works on streams that were just written or already read.
        /// The target file is created or overwritten.
        /// </summary>
        public void CreateFile(MemoryStream fileStream, string pathFileAndName)
        {
            using (FileStream file = File.Create(pathFileAndName))
            {
                fileStream.Seek(0, SeekOrigin.Begin);
                fileStream.CopyTo(file);
            }
        }
        /// <summary>
        /// Without a separator it splits on #GO#. StringSplitOptions.None keeps empty parts, so a
        /// trailing #GO# yields an empty query string.
        /// </summary>
        private static IEnumerable<string> GetQueryBySeparator(string queries, string[] separator = null)
        {
            if (separator == null)
                separator = new[] { "#GO#" };
            return queries.Split(separator, StringSplitOptions.None);
        }

        /// <summary>
        /// Turns a cell into text for the converters. A null cell, or a formula, blank or error
        /// cell, gives an empty string. Numbers use the current culture's ToString, which
        /// double.TryParse then reads back with the same culture.
        /// </summary>
        private static string GetStringValue(ICell cella)
        {
            if (cella == null)
                return string.Empty;

            switch (cella.CellType)
            {
                case CellType.Boolean:
                    {
                        return cella.BooleanCellValue.ToString();
                    }
                case CellType.Numeric:
                    {
                        return cella.NumericCellValue.ToString();
                    }
                case CellType.String:
                    {
                        return cella.StringCellValue;
                    }
                default:
                    {
                        return string.Empty;
                    }
            }
        }

        #region METODI PRIVATI

        /// <summary>
        /// Built anew on every access. Each entry pairs an NPOI cell type with a property type:
        /// SetCellValue writes a DTO value into a cell, and SetDtoProperty parses a cell into the
        /// DTO property found by name.
        /// </summary>
        private static IEnumerable<ConvertionClass> Converters => new List<ConvertionClass>
        {
            new ConvertionClass
            {
                TipoCella = CellType.Boolean,
                TipoCampo = typeof(bool),

                //Viene chiamato quando si vuole scrivere una property sulla cella del Excel
                SetCellValue = (cella, tipo, value) =>
                {
                    cella.SetCellType(tipo.TipoCella);
                    if (value != null)
                    {
                        cella.SetCellValue((bool)value);
                    }
                },

                //Viene chiamato quando si vuole leggere il valore di una cella Excel e va a popolare un dto
                SetDtoProperty = (DTO, NomeProprieta, tipo, value, tipoDTO) =>
                {
                    var celVal = GetStringValue(value);
                    // bool.TryParse ignores case, so "TRUE" and "true" both work; any other text
                    // leaves the property unchanged.
                    if (!bool.TryParse(celVal, out var valore)) return;

                    var objProp = tipoDTO.GetProperties().FirstOrDefault(x => x.Name == NomeProprieta);
                    objProp?.SetValue(DTO, valore);
                }
            },
            new ConvertionClass
            {
                TipoCella = CellType.String,
                TipoCampo = typeof(string),
                SetCellValue = (cella, tipo, value) =>
                {
                    cella.SetCellType(tipo.TipoCella);
                    if (value != null) cella.SetCellValue((string)value);
                },
                SetDtoProperty = (DTO, NomeProprieta, tipo, value, tipoDTO) =>
                {
                    var celVal = GetStringValue(value);
                    // Strings need no parsing, so an empty or missing cell sets the property to an
                    // empty string.
                    var valore = celVal;

                    var objProp = tipoDTO.GetProperties().FirstOrDefault(x => x.Name == NomeProprieta);
                    objProp?.SetValue(DTO, valore);
                }
            },
            new ConvertionClass
            {
                TipoCella = CellType.Numeric,
                TipoCampo = typeof(double),
                SetCellValue = (cella, tipo, value) =>
                {
                    cella.SetCellType(tipo.TipoCella);
                    if (value != null) cella.SetCellValue((double)value);
                },
                SetDtoProperty = (DTO, NomeProprieta, tipo, value, tipoDTO) =>
                {
                    var celVal = GetStringValue(value);
                    // Text that does not parse as a double, an empty cell included, leaves the
                    // property unchanged.
                    if (!double.TryParse(celVal, out var valore)) return;

                    var objProp = tipoDTO.GetProperties().FirstOrDefault(x => x.Name == NomeProprieta);
                    objProp?.SetValue(DTO, valore);
                }
            }
        };


        private static bool IsNumericType(Type type)
        {
            var typeCode = Type.GetTypeCode(type);
            switch (typeCode)
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.UInt16:
                case TypeCode.UInt32:
                case TypeCode.UInt64:
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:
                case TypeCode.Decimal:
                case TypeCode.Double:
                case TypeCode.Single:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Signed and unsigned integers of 16, 32 and 64 bits.
        /// </summary>
        private static bool IsIntType(Type type)
        {
            var typeCode = Type.GetTypeCode(type);
            switch (typeCode)
            {
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:
                case TypeCode.UInt16:
                case TypeCode.UInt32:
                case TypeCode.UInt64:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Double and Decimal get the decimal style; Single is not included.
        /// </summary>
        private static bool IsVirgolaType(Type type)
        {
            var typeCode = Type.GetTypeCode(type);
            switch (typeCode)
            {
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// GetExcelFromSql calls this on every non-integer, non-decimal value, so any text that
        /// parses as a date in the current culture takes the date branch.
        /// </summary>
        private static bool IsDate(string inputString)
        {
            return DateTime.TryParse(inputString, out DateTime dt);
        }

        /// <summary>
        /// Compares property type names, so any property whose type name is not Boolean, String or
        /// Double throws, including a nullable one (named Nullable`1).
        /// </summary>
        private void ValidaTipoDTO(Type TipoDto)
        {
            var DtoProperties = TipoDto.GetProperties();

            foreach (var item in DtoProperties)
            {
                var nomeDelTipoDelParametro = item.PropertyType.Name;

                if (Converters.Any(x => nomeDelTipoDelParametro.Equals(x.TipoCampo.Name))) continue;
                throw new ArgumentException(FwkMessage.DTOPerExcelNonValido);
            }
        }

        #endregion
    }
}
