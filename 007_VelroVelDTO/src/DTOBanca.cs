/*
 * Carries one bank record of a customer. Its DataAnnotations limits report through the format "{0}
 * -> Lunghezza massima {1}", which fills in the property name and then the maximum length.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelroVel.DTO
{
    public class DTOBanca
    {
        /// <summary>
        /// Required only rejects null, and an int is never null, so an unset IdCliente or IdBanca
        /// still passes validation as 0.
        /// </summary>
        [Required]
        public int IdCliente { get; set; }
        [Required]

        public int IdBanca { get; set; }
        /// <summary>
        /// With MinimumLength 0 only the maximum is enforced. A 256-character NomeBanca fails with
        /// "NomeBanca -&gt; Lunghezza massima 255", while null or empty passes.
        /// </summary>
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string NomeBanca { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string FilialeBanca { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ABI { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CAB { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ContoCorrente { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CIN { get; set; }
        /// <summary>
        /// SIA has the tightest limit in the class, five characters.
        /// </summary>
        [StringLength(5, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string SIA { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Locked { get; set; }
        public DateTime? DataAgg { get; set; }
        /// <summary>
        /// This StringLength has no ErrorMessage, so a failure uses the attribute's default text
        /// rather than the class's usual format.
        /// </summary>
        [StringLength(255)]
        public string UtenteUltimoAccesso { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string IBAN { get; set; }
        /// <summary>
        /// Bloccata and Predefinita are bool?, so callers must tell unset apart from false.
        /// </summary>
        public bool? Bloccata { get; set; }
        public bool? Predefinita { get; set; }
        public int? CodiceBanca { get; set; }
        [StringLength(254, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Swift { get; set; }
    }
}
