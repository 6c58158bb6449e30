/*
 * Carries one stock update: warehouse id, article id, barcode and new decimal quantity. Only
 * Barcode can fail its Required check, because the other three are value types and are never null.
 */
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOAggiornaGiacenza
    {
        [Required]
        public int IdMagazzino { get; set; }

        [Required]
        public int IdArticolo { get; set; }

        [Required]
        public string Barcode { get; set; }

        [Required]
        public decimal Giacenza { get; set; }
    }
}
