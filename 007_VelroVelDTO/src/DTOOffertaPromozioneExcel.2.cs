/*
 * Holds one promotion row read from a spreadsheet, with no validation attributes. Its number
 * fields are non-nullable doubles that read 0 until set, and DataScadenza stays text, so no date
 * parsing happens in this class.
 */
namespace VelroVel.DTO
{
    public class DTOOffertaPromozioneExcel
    {
        public string TipoPromozione { get; set; }
        public string CodiceArticolo { get; set; }
        public string Barcode { get; set; }
        public string TipoApplicazione { get; set; }
        public double PrendiM { get; set; }
        public double PaghiN { get; set; }
        public double PrezzoImposto { get; set; }
        public double ScontoPercentuale { get; set; }
        public double QuantitaMassima { get; set; }
        public string CodicePaniere { get; set; }
        public string DataScadenza { get; set; }
    }
}
