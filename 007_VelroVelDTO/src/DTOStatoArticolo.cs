/*
 * COM-visible record with id, Descrizione, the IsOFAbilitato flag and a ColoreHex string, reached
 * through IDTOStatoArticolo.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class DTOStatoArticolo : IDTOStatoArticolo
    {
        public int ID { get; set; }
        /// <summary>
        /// Null passes, an empty string fails because MinimumLength is 1, and anything over 50
        /// characters fails.
        /// </summary>
        [StringLength(50, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza minima {1}")]
        public string Descrizione { get; set; }
        public bool IsOFAbilitato { get; set; }
        public string ColoreHex { get; set; }
    }
}
