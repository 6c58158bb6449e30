/*
 * Waiter call from a table or a user, with a title, a subtitle, an origin enum and an optional
 * read flag.
 */
using System;
using System.ComponentModel.DataAnnotations;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.DTO
{
    public class DTOChiamataCameriere
    {
        public DTOChiamataCameriere()
        {

        }

        public int Id { get; set; }
        public int? IdUtente { get; set; }
        public int? IdTavolo { get; set; }
        /// <summary>
        /// MinimumLength 1 rejects an empty string as well as one over 30 characters; null is not
        /// length-checked.
        /// </summary>
        [StringLength(30, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public String TitoloMessaggio { get; set; }
        [StringLength(255, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public String SottotitoloMessaggio { get; set; }
        public TipoOrigineChiamataCameriere OrigineChiamataCameriere { get; set; }
        public bool? Letta { get; set; }
    }
}
