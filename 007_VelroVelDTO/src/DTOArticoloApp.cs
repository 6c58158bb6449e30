/*
 * Carries an article's barcode and description. Required rejects null, empty or whitespace-only
 * text in either field.
 */
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOArticoloApp
    {
        [Required]
        public string Barcode { get; set; }

        [Required]
        public string Descrizione { get; set; }
    }
}
