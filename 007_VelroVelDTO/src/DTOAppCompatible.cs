/*
 * Pairs a client id string with an optional user id that stays null when absent. Neither field has
 * validation attributes.
 */
using static VelroVel.DTO.EnumeratoriDTO;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOAppCompatible
    {
        public int? IdUtente { get; set; }
        
        public string ClientId { get; set; }
    }
}
