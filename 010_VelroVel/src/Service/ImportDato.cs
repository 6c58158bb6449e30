/*
 * Key and text used to find or create one value row; all four properties must be present to pass
 * annotation validation.
 */
using System.ComponentModel.DataAnnotations;

namespace VelroVel.Service
{
    public class ImportDato
    {
        [Required]
        public int? IdRiferimento { get; set; }
        [Required]
        public int? IdTipoTabella { get; set; }
        [Required]
        public int? IdDefinizioneDatoUlteriore { get; set; }
        [Required]
        public string ValoreText { get; set; }
    }
}
