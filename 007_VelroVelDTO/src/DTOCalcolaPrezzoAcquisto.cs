/*
 * Input for a purchase price calculation: one article variant, an optional supplier, a quantity
 * and an optional date range.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOCalcolaPrezzoAcquisto
    {
        /// <summary>
        /// On non-nullable int and decimal properties [Required] cannot fail, since they are never
        /// null, so 0 passes validation.
        /// </summary>
        [Required]
        public int IdArticolo { get; set; }
        [Required]
        public int IdVariante1 { get; set; }
        [Required]
        public int IdVariante2 { get; set; }
        [Required]
        public int IdVariante3 { get; set; }
        public int? IdFornitore { get; set; }
        public bool IsApplyFidelity { get; set; }
        [Required]
        public decimal Quantity { get; set; }
        public DateTime? DataInizio { get; set; }
        public DateTime? DataFine { get; set; }
        public bool IsCalcolaPartendoDaPrezzoLordo { get; set; } = true;
    }
}
