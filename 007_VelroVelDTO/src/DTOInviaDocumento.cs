/*
 * Carries a request to send a document: its type, numeric id and report name, with type and report
 * name validated as required.
 */
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOInviaDocumento
    {
        [Required]
        public EnumeratoriDTO.TipoDocumento TipoDocumento { get; set; }
        /// <summary>
        /// Has no Required attribute, so when it is left unset it keeps the int default of 0.
        /// </summary>
        public int IdDocumento { get; set; }
        [Required]
        public string NomeReport { get; set; }
    }
}
