/*
 * Holds one causale record for DataAnnotations validation. Id is the [Key], several strings carry
 * [StringLength] limits, and the rest are flags and nullable settings with no logic. Non-nullable
 * bools read false on a new instance and nullable ones start null.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOCausale
    {
        public DTOCausale() { }

        [Key]
        public int Id { get; set; }
        /// <summary>
        /// StringLength skips null, so a null Causale passes. With MinimumLength = 1, both an empty
        /// string and one of 201 characters fail with the same message, where {0} is the property
        /// name and {1} is 200.
        /// </summary>
        [StringLength(200, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Causale { get; set; }
        [StringLength(200, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CausaleMovimentoSecondario { get; set; }
        [StringLength(60, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string TipoCausale { get; set; }
        /// <summary>
        /// Accepts only one or two characters, so a three-character value fails validation.
        /// </summary>
        [StringLength(2, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string TipoMovimento { get; set; }
        public string Memo { get; set; }
        public bool Gestionale { get; set; }
        public bool Ddt { get; set; }
        public bool Fatture { get; set; }
        public bool RiferimentoDDT { get; set; }
        public bool Magazzino { get; set; }
        public bool Cliente { get; set; }
        public bool FlagVendita { get; set; }
        public bool CausaleDiSistema { get; set; }
        /// <summary>
        /// Nullable shorts, so an unset statistic stays distinct from zero.
        /// </summary>
        public short? StatFatturato { get; set; }
        public short? StatVendutoCassa { get; set; }
        public short? StatAcquistato { get; set; }
        public bool? MovimentaDistinta { get; set; }
        public bool? IsMagDestinazionePrincipale { get; set; }
        public bool? AggiornaCosti { get; set; }
        public int? IdMagazzinoPartenza { get; set; }
        public int? IdMagazzinoDestinazione { get; set; }
        public DateTime? dataAgg { get; set; }
        public bool? Preventivo { get; set; }
        public bool? CausalePrincipale { get; set; }
        /// <summary>
        /// Must be 1 to 255 characters when set, so an empty string is rejected.
        /// </summary>
        [StringLength(255, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }
        public bool? isPredefinita { get; set; }
        [StringLength(2, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string GestioneVuoti { get; set; }
        public bool? AggiornaPrezziAcquisto { get; set; }
        public bool? Nascosta { get; set; }
        [StringLength(200, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CausaleEsterna { get; set; }
        [StringLength(200, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CausaleEsternaTrasporto { get; set; }
        public bool? isMovimentaCodiceSN { get; set; }
        public bool? OC { get; set; }
        public string TipoDocumentoPA { get; set; }
        public bool? ConcorrePMA { get; set; }

        /// <summary>
        /// Non-nullable, so it reads false unless it is set.
        /// </summary>
        public bool CausaleDiContoVendita { get; set; }

        public int? DescriptionID { get; set; }
        public string ReportPredefinito { get; set; }
    }
}
