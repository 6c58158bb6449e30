/*
 * Associates one article id with a collection of DTOUbicazione entries.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOAssociaUbicazione
    {
        public DTOAssociaUbicazione()
        {
            this.DTOUbicazioni = new List<DTOUbicazione>();
        }

        [Required]
        public int IdArticolo { get; set; }

        /// <summary>
        /// Required only rejects null. The empty list set by the constructor passes, so a request
        /// with no entries is still valid.
        /// </summary>
        [Required]
        public ICollection<DTOUbicazione> DTOUbicazioni { get; set; }
    }
}
