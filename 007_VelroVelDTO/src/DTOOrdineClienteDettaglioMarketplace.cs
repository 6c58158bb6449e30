/*
 * One marketplace order line: barcode, quantity, unit, VAT-inclusive price, discount percent and
 * VAT rate. Required takes effect only on the two strings, because the numeric fields are value
 * types and pass at 0.
 */
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOOrdineClienteDettaglioMarketplace
    {
        [Required]
        public string Barcode { get; set; }

        [Required]
        public decimal Qta { get; set; }

        [Required]
        public string UM { get; set; }

        [Required]
        public double PrezzoConIva { get; set; }

        [Required]
        public double PercentualeSconto { get; set; }

        [Required]
        public double AliquotaIva { get; set; }
        
        public string Annotazioni { get; set; }
    }
}
