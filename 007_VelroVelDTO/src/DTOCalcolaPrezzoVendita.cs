/*
 * Input for a sale price calculation: one article variant, an optional customer and price list, a
 * quantity and a document date.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOCalcolaPrezzoVendita
    {
        [Required]
        public int IdArticolo { get; set; }
        [Required]
        public int IdVariante1 { get; set; }
        [Required]
        public int IdVariante2 { get; set; }
        [Required]
        public int IdVariante3 { get; set; }
        public int? IdCliente { get; set; }
        public bool IsApplyFidelity { get; set; }
        [Required]
        public decimal Quantity { get; set; }
        /// <summary>
        /// Defaults to the local clock at the moment the object is created, not when it is used, so
        /// a reused instance keeps its old date.
        /// </summary>
        public DateTime DataDocumento { get; set; } = DateTime.Now;
        public bool IsCalcolaPartendoDaPrezzoLordo { get; set; } = true;
        public int? IdListino { get; set; }
    }
}
