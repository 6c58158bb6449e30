/*
 * Carries an account record: name, optional type id and type description, three short keys,
 * optional last update time, last user, accounting code and an optional IdCDC. Its text fields are
 * length-checked through data annotations.
 */
using System;
using System.ComponentModel.DataAnnotations;
using VelroVel.ORM;

namespace VelroVel.DTO
{
    public class DTOConto
    {
        public int Id { get; set; }

        /// <summary>
        /// Conto is the only member marked Required, so null fails validation here. The other
        /// length-checked strings accept null and reject only empty or over-long text.
        /// </summary>
        [Required]
        [StringLength(50, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Conto { get; set; }
        public int? TipoConto { get; set; }

        
        [StringLength(4, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Chiave1 { get; set; }

        [StringLength(4, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Chiave2 { get; set; }

        [StringLength(4, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Chiave3 { get; set; }

        [StringLength(50, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneTipoConto { get; set; }

        public DateTime? DataAgg { get; set; }

        [StringLength(255, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }

        [StringLength(50, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CodiceContabilita { get; set; }

        public int? IdCDC { get; set; }


        public DTOConto()
        {
        }
    }
}
