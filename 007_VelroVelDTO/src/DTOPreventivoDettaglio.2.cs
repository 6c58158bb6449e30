/*
 * Describes one line of a quote: article and barcode, description, and quantities in two units of
 * measure. It also holds sale price, VAT and discounts, plus a parallel set of cost figures with
 * margin. Sale-side amounts are nullable doubles while cost and margin amounts are nullable
 * decimals, so arithmetic mixing the two needs an explicit conversion.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroVel.DTO.Annotations;

namespace VelroVel.DTO
{
    public class DTOPreventivoDettaglio
    {
        /// <summary>
        /// IdTestata and IdDettaglio together form a composite key, and Column(Order = 0) and
        /// Column(Order = 1) fix IdTestata as its first part, which a mapping with two key
        /// attributes needs to know the key order.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public int IdTestata { get; set; }

        [Key]
        [Column(Order = 1)]
        public int IdDettaglio { get; set; }

        [StringLength(30, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string Barcode { get; set; }

        public int? IdArticolo { get; set; }

        [StringLength(4000, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string Descrizione { get; set; }

        public double? Quantita { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string UM { get; set; }

        public double? PrezzoVenditaNettoIva { get; set; }

        public double? PrezzoVendita { get; set; }

        public double? AliquotaIva { get; set; }

        public double? Sconto1 { get; set; }

        public double? Sconto2 { get; set; }

        public double? Sconto3 { get; set; }

        public double? Sconto4 { get; set; }

        public double? ImponibileNettoSconti { get; set; }

        [StringLength(3000, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string Note { get; set; }

        public DateTime? DataCreaz { get; set; }

        public DateTime? OraCreaz { get; set; }

        /// <summary>
        /// Riga is a nullable int kept apart from the IdDettaglio key; the two are not tied
        /// together here.
        /// </summary>
        public int? Riga { get; set; }

        [StringLength(100, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string CodiceIva { get; set; }

        public double? TotaleNettoSconto { get; set; }

        public double? Imponibile { get; set; }

        public double? Iva { get; set; }

        /// <summary>
        /// UM2 allows only 8 characters while UM allows 50.
        /// </summary>
        [StringLength(8, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string UM2 { get; set; }

        public double? Quantita2 { get; set; }

        public DateTime? DataAgg { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string UtenteUltimoAccesso { get; set; }

        [StringLength(4000, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string Annotazioni { get; set; }

        public int? IdMultiRow { get; set; }

        public int? Accettazione { get; set; }

        public int? IdOrdine { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string OrdineRiferimento { get; set; }

        public double? Volume { get; set; }

        public double? Peso { get; set; }

        public decimal? CostoImponibile { get; set; }

        public decimal? CostoImporto { get; set; }

        [StringLength(10, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string CostoCodiceIva { get; set; }

        /// <summary>
        /// The four cost discount slots mirror Sconto1 to Sconto4 on the sale side, but as
        /// decimals.
        /// </summary>
        public decimal? CostoSconto1 { get; set; }

        public decimal? CostoSconto2 { get; set; }

        public decimal? CostoSconto3 { get; set; }

        public decimal? CostoSconto4 { get; set; }

        public decimal? CostoTotaleImponibile { get; set; }

        public decimal? CostoTotaleIva { get; set; }

        public decimal? CostoTotaleImporto { get; set; }

        /// <summary>
        /// Margin in currency and as a percentage are stored values; nothing here computes them
        /// from the sale and cost totals.
        /// </summary>
        public decimal? MarginalitaEuro { get; set; }

        public decimal? MarginalitaPercen { get; set; }
    }
}
