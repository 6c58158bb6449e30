/*
 * One inventory count line: barcode and article, warehouse, counted quantity, stock date and
 * difference. It also carries descriptive names of the article, classification, location, units
 * and variants. Some strings require at least one character, while most only cap length.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOInventario
    {
        public int Id { get; set; }

        /// <summary>
        /// MinimumLength 1 rejects an empty string, but not null, which StringLength treats as
        /// valid. An empty Barcode fails with "Barcode -&gt; Lunghezza massima 30", quoting the
        /// maximum although the minimum was broken.
        /// </summary>
        [StringLength(30, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Barcode { get; set; }

        /// <summary>
        /// IdMagazzino is int?, so here Required does reject a null warehouse, unlike Required on a
        /// plain int.
        /// </summary>
        [Required]
        public int? IdMagazzino { get; set; }

        /// <summary>
        /// QtaInventario is decimal? while Differenza is double?, so deriving one from the other
        /// needs an explicit conversion.
        /// </summary>
        public decimal? QtaInventario { get; set; }

        public DateTime? DataGiacenza { get; set; }

        public double? Differenza { get; set; }

        public bool RigaModificata { get; set; }

        [StringLength(255, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CodiceArticolo { get; set; }

        public int? IdArticolo { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }
        [StringLength(1000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Magazzino { get; set; }
        [StringLength(4000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneArticolo { get; set; }
        [StringLength(1000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string NomeFamiglia { get; set; }
        [StringLength(1000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string NomeSottoFamiglia { get; set; }
        [StringLength(1000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string NomeCategoria { get; set; }
        [StringLength(1000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string NomeSottoCategoria { get; set; }
        [StringLength(1000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Ubicazione { get; set; }
        /// <summary>
        /// UM and UM2 also reject an empty string when present.
        /// </summary>
        [StringLength(1000, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UM { get; set; }
        [StringLength(1000, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UM2 { get; set; }
        [StringLength(1000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Variante1 { get; set; }
        [StringLength(1000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Variante2 { get; set; }
        [StringLength(1000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Variante3 { get; set; }
        /// <summary>
        /// The barcode's expiry date travels as a string of up to 1000 characters, not as a
        /// DateTime.
        /// </summary>
        [StringLength(1000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DataScadenzaTabBarcode { get; set; }
        public int? TipoUmMag { get; set; }
        public decimal? QtaMacchina { get; set; }
    }
}
