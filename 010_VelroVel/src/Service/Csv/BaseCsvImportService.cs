/*
 * Reads a delimited text file line by line with TextFieldParser and passes each line's fields to
 * CsvImportBL, which subclasses implement. By default the delimiter is a semicolon, fields may be
 * enclosed in quotes, and lines starting with the comment token are skipped.
 */
using VelroVel.DTO;
using VelroVel.Service;
using Microsoft.VisualBasic.FileIO;

namespace VelroVel.Service.Csv
{
    public abstract class BaseCsvImportService : BaseDALService
    {
        private readonly string _csvFile;
        private readonly string[] _commentTokens;
        private readonly string[] _setDelimiters;
        private readonly bool _hasFieldsEnclosedInQuotes;

        protected BaseCsvImportService(OptionManagerIdentifier optionManagerIdentifier, string csvFile,
            string[] commentTokens = null, string[] setDelimiters = null, bool hasFieldsEnclosedInQuotes = true) :
            base(optionManagerIdentifier)
        {
            _csvFile = csvFile;
            _commentTokens = commentTokens ?? new string[] {"#COMMENTO#"};
            _setDelimiters = setDelimiters ?? new string[] {";"};
            _hasFieldsEnclosedInQuotes = hasFieldsEnclosedInQuotes;
        }

        public void ImportCsv()
        {
            // The using block closes the file even when CsvImportBL throws, and an exception from
            // CsvImportBL ends the import at that row.
            using (TextFieldParser parser = new TextFieldParser(_csvFile))
            {
                parser.CommentTokens = _commentTokens;

                // Set delimiter characters
                parser.SetDelimiters(_setDelimiters);

                //Set true if the file contains field enclosed double quotes
                parser.HasFieldsEnclosedInQuotes = _hasFieldsEnclosedInQuotes;

                //readLine
                parser.ReadLine();

                // Processing row
                while (!parser.EndOfData)
                {
                    //Read the field of a line
                    string[] fields = parser.ReadFields();
                    // The first line was read and discarded before the loop, so a header line
                    // never reaches here.
                    CsvImportBL(fields);
                }
            }
        }
        /// <summary>
        /// Called once per data row, in file order. The array length is whatever that row contains,
        /// so implementations must handle short rows themselves.
        /// </summary>
        protected abstract void CsvImportBL(string[] fields);
    }
}
