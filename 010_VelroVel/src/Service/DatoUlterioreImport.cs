/*
 * Carries one imported value plus what is needed to find or create its group and definition;
 * annotation validation checks the Required properties before the import runs.
 */
using System.ComponentModel.DataAnnotations;

namespace VelroVel.Service
{
    public class DatoUlterioreImport
    {
        [Required]
        public string DescrizioneGruppoDefinizioneDato { get; set; }

        [Required]
        public int? TipoCampoDefinizioneDato { get; set; }

        [Required]
        public int? TipoRappresentazioneDefinizioneDato { get; set; }

        [Required]
        public int? TipoTabellaDato { get; set; }

        [Required]
        public int? IdRiferimento { get; set; }

        /// <summary>
        /// Not Required here, yet an empty value makes the import return null.
        /// </summary>
        public string DescrizioneDefinizioneDato { get; set; }
        public string ValoreText { get; set; }
    }
}
