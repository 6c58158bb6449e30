namespace VelroVel.DTO
{
    #region Using
    using System.ComponentModel.DataAnnotations;
    #endregion

    /// <summary>
    /// Stock-count entry. StringLength accepts a null Barcode, so only empty or over-30 values
    /// fail; Required on the nullable IdMagazzino rejects a missing warehouse, while a null
    /// QtaInventario passes validation.
    /// </summary>
    public class DTOInventarioLight
    {
        #region Vars

        /// <summary>
        /// Articolo del documento, rappresenta il barcode dell'articolo.
        /// </summary>
        [StringLength(30, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Barcode { get; set; }

        /// <summary>
        /// Magazzino in cui si e` inventariato l'articolo
        /// Obbligatorio
        /// </summary>
        [Required]
        public int? IdMagazzino { get; set; }
        
        /// <summary>
        /// Quantita` da inventariare
        /// Puo mancare
        /// </summary>
        public decimal? QtaInventario { get; set; }

        #endregion
    }
}
