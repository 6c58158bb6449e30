/*
 * Request pairing a DTOCollo with DTOStampaReport settings and a document type; DataAnnotations
 * validation rejects a null for either object.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using VelroVel.DTO;
using VelroVel.DTO.Anagrafiche;
using VelroVel.DTO.Documenti;
using VelroVel.DTO.DatiUlteriori;

namespace VelroVel.DTO
{
    public class DTOColloSalvaConStampaInput
    {
        /// <summary>
        /// Not marked Required, and as a non-nullable enum it always holds a value, by default the
        /// enum's zero member.
        /// </summary>
        public EnumeratoriDTO.TipoDocumento TipoDocumento { get; set; }

        [Required]
        public DTOCollo DTOCollo { get; set; }

        [Required]
        public DTOStampaReport DTOStampaReport { get; set; }
    }
}
