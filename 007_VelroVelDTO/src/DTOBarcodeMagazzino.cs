/*
 * Carries a required barcode and an optional warehouse id that is null when not given.
 */
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOBarcodeMagazzino
    {
        [Required]
        public string Barcode { get; set; }

        public int? IdMagazzino { get; set; }
    }
}
