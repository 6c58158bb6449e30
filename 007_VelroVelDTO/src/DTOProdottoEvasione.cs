/*
 * Bundles a product with its ordered, arrived, fulfilled and picked quantities and its related
 * stock, article, barcode and retail price objects.
 */
using System.ComponentModel.DataAnnotations;


namespace VelroVel.DTO
{
    public class DTOProdottoEvasione
    {
        public DTOProdotto DtoProdotto { get; set; }
        /// <summary>
        /// QtaOrdinato is decimal while the other quantities are double, so mixing them in
        /// arithmetic needs an explicit conversion.
        /// </summary>
        public decimal? QtaOrdinato { get; set; }
        public double? QtaArrivato { get; set; }
        public double? QtaEvaso { get; set; }
        public double? QtaPicking { get; set; }
        public DTOGiacenza dtoGiacenza { get; set; }
        public DTOArticolo dtoArticolo { get; set; }
        public DTOBarcode dtoBarcode { get; set; }
        public DTOPrezzoVenditaRetail dtoPrezzoVenditaRetail { get; set; }
        [StringLength(50, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UM { get; set; }
    }
}
