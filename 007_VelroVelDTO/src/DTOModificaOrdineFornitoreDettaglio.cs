/*
 * Identifies one supplier order line by order and line id and gives its new quantity.
 */
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO {
    public class DTOModificaOrdineFornitoreDettaglio {
        [Required]
        public int IdOrdine { get; set; }
        [Required]
        public int IdRiga { get; set; }
        [Required]
        public double Quantita { get; set; }
    }
}
