/*
 * Carries a tag: an Id, a description capped at 1000 characters under DataAnnotations validation,
 * and colour and icon strings with no length limit.
 */
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO.Anagrafiche
{
    public class DTOTag
    {
        public int Id { get; set; }
        [StringLength(1000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Descrizione { get; set; }
        public string Colore { get; set; }
        public string Icona { get; set; }

        public DTOTag() { }
    }
}
