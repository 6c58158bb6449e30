/*
 * Holds one ubicazione with a nullable id and ordering value. Ubicazione allows up to 100
 * characters and Locked up to 255, and with MinimumLength = 0 empty strings pass.
 */
using VelroVel.ORM.Interfaces;
using System.ComponentModel.DataAnnotations;
using System.Web;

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
