/*
 * A storage location with an optional id and sort order, where Locked is a string of up to 255
 * characters rather than a flag.
 */
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOUbicazione
    {
        public int? IdUbicazione { get; set; }

        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Ubicazione { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Locked { get; set; }
        public int? Ordinamento { get; set; }
    }
}
