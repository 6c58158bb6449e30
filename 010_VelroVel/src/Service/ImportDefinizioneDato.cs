/*
 * Input for finding or creating a definition inside a group; InsertDatoUlteriore fills every
 * property except ValoriCombobox, which stays null there.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.Service
{
    public class ImportDefinizioneDato
    {
        [Required]
        public int? IdGruppo { get; set; }
        /// <summary>
        /// StringLength alone lets a null DescrizioneCampo pass; in the message {0} becomes the
        /// field name and {1} the 255 limit.
        /// </summary>
        [StringLength(255, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneCampo { get; set; }
        [Required]
        public int? TipoCampo { get; set; }
        [Required]
        public int? TipoRappresentazione { get; set; }
        [Required]
        public int? TipoTabellaDato { get; set; }
        public List<string> ValoriCombobox { get; set; }
    }
}
