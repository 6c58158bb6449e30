/*
 * Carries header fields for one operation: mostly optional ids, two Magazzino ids, IdFornitore, a
 * reference number and date, and free text. The StringLength limits apply only when a
 * DataAnnotations validator runs on the object; setting a property never checks them.
 */
using VelroVel.ORM;
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOEvasioneOrdineFornitoreTestata
    {
        public int? IdTestataOrdineFornitore { get; set; }
        public int? IdCausale { get; set; }
        public int? IdBollettario { get; set; }
        public int? IdUtente { get; set; }

        [ValidatoreMagazzino]
        [Required]
        public int IdMagazzinoPartenza { get; set; }

        [ValidatoreMagazzino]
        public int? IdMagazzinoDestinazione { get; set; }
        
        [ValidatoreFornitore]
        [Required]
        public int IdFornitore { get; set; }

        /// <summary>
        /// Null passes, an empty string fails the minimum of 1, and a 51-character value fails with
        /// "NumeroDocumentoRiferimento -&gt; Lunghezza massima 50", since {0} is the property name
        /// and {1} the maximum.
        /// </summary>
        [StringLength(50, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string NumeroDocumentoRiferimento { get; set; }
        public DateTime? DataDocumentoRiferimento { get; set; }

        [StringLength(3000, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Oggetto { get; set; }

        [StringLength(3000, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Note { get; set; }
    }
}
