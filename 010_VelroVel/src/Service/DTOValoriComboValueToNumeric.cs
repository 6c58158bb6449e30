/*
 * Holds an id and description pair, both marked Required, for annotation-based validation.
 */
using System.ComponentModel.DataAnnotations;

namespace VelroVel.Service
{
    public class DTOValoriComboValueToNumeric
    {
        [Required]
        public int Id { get; set; }

        [Required]
        public string Descrizione { get; set; }
    }
}
