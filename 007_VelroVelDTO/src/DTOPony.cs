/*
 * Describes a delivery rider entry with a name, contact, delivery duration, maximum capacity,
 * staff id, and active, default and counter flags.
 */
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOPony
    {
        public DTOPony() { }

        /// <summary>
        /// Key marks Id as the identifier. Required adds nothing for an int, which is never null.
        /// </summary>
        [Key]
        [Required]
        public int Id { get; set; }

        [StringLength(200, MinimumLength = 0, ErrorMessage="{0} -> Lunghezza massima {1}")]
        public string Nome { get; set; }

        [StringLength(512, MinimumLength = 0, ErrorMessage="{0} -> Lunghezza massima {1}")]
        public string Contatto { get; set; }

        /// <summary>
        /// DurataConsegna and PortataMassima are plain ints with no range attribute, so zero or
        /// negative values pass validation.
        /// </summary>
        public int DurataConsegna { get; set; }

        public int PortataMassima { get; set; }

        public int idPersonale { get; set; }

        public bool IsAttivo { get; set; }

        public bool IsPredefinito { get; set; }

        public bool IsUsaPerBanco { get; set; }
    }
}
