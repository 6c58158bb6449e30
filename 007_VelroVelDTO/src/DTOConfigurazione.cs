/*
 * Holds one configuration entry: a key and a description of up to 255 characters each, its option
 * area, and the value kept as a string next to a separate data-type string.
 */
using System.ComponentModel.DataAnnotations;
using VelroVel.ORM;

namespace VelroVel.DTO
{
    public class DTOConfigurazione
    {
        public DTOConfigurazione()
        {

        }

        [StringLength(255, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Chiave { get; set; }

        [StringLength(255, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Descrizione { get; set; }

        public EnumeratoriDTO.EnumAreaOpzioni Area { get; set; }

        public string Valore { get; set; }

        public string TipoDato { get; set; }
    }
}
