/*
 * Carries one row of promotion data: the article's code or barcode, PrendiM and PaghiN counts, an
 * imposed price, a percent discount, a maximum quantity and a basket code.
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
        /// <summary>
        /// DataScadenza stays a string here, so a reader must parse it into a date.
        /// </summary>
        public string DataScadenza { get; set; }
    }
}
